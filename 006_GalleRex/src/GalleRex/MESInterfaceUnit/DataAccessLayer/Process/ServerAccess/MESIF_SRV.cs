namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess
{
    /// <summary>
    /// サーバ関連定義
    /// ※MESインタフェースユニット_通信プロトコル仕様書（SQL）(2.2.4章)　に定義されてるMESIF_SRV定数と同定義
    /// </summary>
    enum MESIF_SRV
    {
        /// <summary>
        /// DB
        /// </summary>
        DB = 1,
        /// <summary>
        /// エディット、コンフィグレーションツール
        /// </summary>
        APP
    }
}
