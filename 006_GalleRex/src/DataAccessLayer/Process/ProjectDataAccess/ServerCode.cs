/*
 * Declares the code values stored in SRV_TYP_CD, ACS_TYP_CD and DB_TYP_CD as typed enums.
 */
namespace DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// サーバ種別(SRV_TYP_CD)
    /// </summary>
    internal enum ServerType : ushort
    {
        DATABASE = 1,
        APPLICATION = 2,
    }

    /// <summary>
    /// サーバへのアクセス方式(ACS_TYP_CD)
    /// </summary>
    internal enum AccessType : ushort
    {
        VIA_SERVICE = 1,
        DIRECT_DB = 2,
    }

    /// <summary>
    /// データベース製品タイプ(DB_TYP_CD)：製品系列と版を表すコード
    /// </summary>
    internal enum DbType : uint
    {
        /// <summary>
        /// Unlike the other two enums, this one is uint-based, so a stored code must be cast at
        /// that width. Values that share a leading digit belong to one family, as the member names
        /// show.
        /// </summary>
        ORACLE_11G = 11100,
        ORACLE_12C = 11200,
        ORACLE_18C = 11800,
        SQLSERVER_2008_R2 = 20802,
        SQLSERVER_2012 = 21200,
        SQLSERVER_2014 = 21400,
        SQLSERVER_2016 = 21600,
        SQLSERVER_2017 = 21700,
        OLEDB_2010 = 31000,
        OLEDB_2013 = 31200,
        OLEDB_2016 = 31600,
        MYSQL = 40000,
        POSTGRESQL = 50000,
    }
}
