namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess
{
    /// <summary>
    /// テーブル・フィールド一覧の取得条件
    /// ※MESインタフェースユニット_通信プロトコル仕様書（SQL）(2.4.5章)　に定義されてるACCESS_TYPE定数と同定義
    /// </summary>
    enum ACCESS_TYPE
    {
        /// <summary>
        /// テーブル名一覧
        /// </summary>
        GET_TABLES,
        /// <summary>
        /// フィールド一覧
        /// </summary>
        GET_FIELDS,
        /// <summary>
        /// プロシージャ一覧
        /// </summary>
        GET_PROCS,
        /// <summary>
        /// プロシージャのパラメータ一覧
        /// </summary>
        GET_PARAMS,
    }
}
