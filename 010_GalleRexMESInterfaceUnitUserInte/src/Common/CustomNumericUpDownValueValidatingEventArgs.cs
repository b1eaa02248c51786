/*
 * Event data for a CustomNumericUpDown value check; it carries the value before and after the
 * change, and a handler can set Cancel, inherited from CancelEventArgs.
 */
using System;
using System.ComponentModel;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// CustomNumericUpDownValueValidatingイベントに渡すパラメータクラスです。
    /// </summary>
    public class CustomNumericUpDownValueValidatingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// インスタンスを初期化するコンストラクタ
        /// </summary>
        public CustomNumericUpDownValueValidatingEventArgs()
        {
            // Both values start at zero until the raiser assigns them.
            PrevValue = new decimal(0);
            NextValue = new decimal(0);
        }

        /// <summary>
        /// 変更前の値を取得、または設定します。
        /// </summary>
        public Decimal PrevValue { get; set; }

        /// <summary>
        /// 変更後の値を取得、または設定します。
        /// </summary>
        public Decimal NextValue { get; set; }
    }
}
