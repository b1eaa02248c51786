using System;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// ツリーイベント通知引数を表します。
    /// </summary>
    internal class OperationTreeEventArgs : EventArgs
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="value">値</param>
        public OperationTreeEventArgs(ushort value)
        {
            // The setter is private, so this is the only place Value is set; handlers cannot
            // change it, and it ranges 0 to 65535.
            Value = value;
        }

        /// <summary>
        /// 値を取得します。
        /// </summary>
        public ushort Value { get; private set; }
    }
}
