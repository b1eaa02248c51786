namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess {
    /// <summary>
    /// 通信定数クラス
    /// </summary>
    internal class  CommunicationConst {
        /// <summary>
        /// Sleep時間
        /// </summary>
        internal const int WAIT_TIME = 100;
    }
}
