namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess
{
    /// <summary>
    /// DB関連定義
    /// ※MESインタフェースユニット_通信プロトコル仕様書（SQL）(2.2.2章)　に定義されているMESIF_DB定数と同定義
    /// </summary>
    enum MESIF_DB
    {
        /// <summary>
        /// Oracle
        /// </summary>
        ORACLE,
        /// <summary>
        /// Microsoft SQL Server
        /// </summary>
        SQLSV,
        /// <summary>
        /// Access
        /// </summary>
        ACCESS,
        /// <summary>
        /// MySQL
        /// </summary>
        MYSQL,
        /// <summary>
        /// PostgreSQL
        /// </summary>
        POSGRE
    }
}
