/*
 * Event data for a pending combo box selection change: the old and new index and value, with
 * Cancel from CancelEventArgs letting a handler refuse the change.
 */
using System.ComponentModel;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    public class CustomComboBoxSelectionChangingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CustomComboBoxSelectionChangingEventArgs()
        {
            // Both indexes start at -1 and both values at null, meaning no item, until they are
            // set.
            PrevSelectedIndex = -1;
            NextSelectedIndex = -1;
            PrevSelectedValue = null;
            NextSelectedValue = null;
        }

        /// <summary>
        /// 変更前の選択項目のインデックス
        /// </summary>
        public int PrevSelectedIndex { get; set; }

        /// <summary>
        /// 変更後の選択項目のインデックス
        /// </summary>
        public int NextSelectedIndex { get; set; }

        /// <summary>
        /// 変更前の選択項目の値
        /// </summary>
        public object PrevSelectedValue { get; set; }

        /// <summary>
        /// 変更後の選択項目の値
        /// </summary>
        public object NextSelectedValue { get; set; }

    }
}
