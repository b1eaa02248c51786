namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess
{
    /// <summary>
    /// 接続状態
    /// ※MESインタフェースユニット_通信プロトコル仕様書（SQL）(2.3.6.1章)　に定義されてるConnectStatus定数と同定義
    /// </summary>
    enum ConnectStatus
    {
        /// <summary>
        /// 切断
        /// </summary>
        DISCONNECT,
        /// <summary>
        /// 接続
        /// </summary>
        CONNECT,
    }
}
