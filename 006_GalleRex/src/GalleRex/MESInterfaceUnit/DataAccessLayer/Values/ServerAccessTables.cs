/*
 * Holds string constants that name server-access tables and their columns. ServerAccessTables
 * lists the table names, and each table has a class of the same name whose constants give its
 * column header strings. Some constant names differ from their values, for example IP_ADDRESS
 * holds "IP_ADDR".
 */
namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Values
{
  /// <summary>
  /// 機能: DPRリストのCSVテーブル
  /// </summary>
  class ServerAccessTables
  {
    // 工連CSVテーブル
    // ----------------------------------------------
    // (DB)サーババインダーのファイナルコード(xls)に
    // 書かれているテーブル名と同一にする様に。
    // =>検索性向上
    // ----------------------------------------------
    internal const string DB_SERVER_INFO    = "DB_SERVER_INFO";
    /// <summary>
    /// Each value here equals the name of a column class below, so a table constant and its column
    /// class can be paired by name.
    /// </summary>
    internal const string DB_TABLE_INFO    = "DB_TABLE_INFO";
    internal const string DB_FIELD_INFO    = "DB_FIELD_INFO";
    internal const string DB_PROC_INFO     = "DB_PROC_INFO";
    internal const string DB_PARAM_INFO     = "DB_PARAM_INFO";
    internal const string DB_ERROR_INFO     = "DB_ERROR_INFO";

    // ステータコードテーブル
    internal const string ERROR_INFO       = "ERROR_INFO";
  }

  class DB_SERVER_INFO
  {
    //--------------------------- server -----------------------------------
    internal const string SERVER_TYPE = "SERVER_TYPE";
    internal const string ACCESS_TYPE = "ACCESS_TYPE";
    /// <summary>
    /// The name and the value differ: IP_ADDRESS gives the header "IP_ADDR", and PORT gives
    /// "PORT_NO".
    /// </summary>
    internal const string IP_ADDRESS  = "IP_ADDR";
    internal const string PORT        = "PORT_NO";
    /// <summary>
    /// USER and PASSWORD hold the same header strings, "USR_NM" and "PSW", that the SRV export
    /// reads.
    /// </summary>
    internal const string USER         = "USR_NM";
    internal const string PASSWORD     = "PSW";
    internal const string DB_TYPE = "DB_TYPE";

    // 将来的に機能しなくなる項目
    internal const string DATA_SOURCE     = "DATA_SOURCE";
    internal const string SERVER_TIMEOUT  = "SERVER_TIMEOUT";
    internal const string DB_TIMEOUT      = "DB_TIMEOUT";
  }

  class DB_TABLE_INFO
  {
    //--------------------------- データソース(Database table) ---------------------------
    internal const string NAME = "DB_TBL_NM";
  }

  class DB_FIELD_INFO
  {
    //--------------------------- データ項目(Database field) ---------------------
    internal const string NAME = "DB_FLD_NM";
    /// <summary>
    /// DATA_TYPE exists in both DB_FIELD_INFO and DB_PARAM_INFO with different values, so the class
    /// prefix decides which header is meant.
    /// </summary>
    internal const string DATA_TYPE = "DB_FIELD_DATA_TYPE";
  }

  class DB_PROC_INFO
  {
    //--------------------------- procedure -----------------------------------
    internal const string NAME = "DB_PROC_NAME";
  }

  class DB_PARAM_INFO
  {
    //--------------------------- parameter -----------------------------------
    internal const string POSITION = "POSITION_NO";
    internal const string PARAM_NAME = "PARAM_NAME";
    internal const string DATA_TYPE = "PARAM_TYPE";
    /// <summary>
    /// The header strings here ("POSITION_NO", "PARAM_NAME", "PARAM_TYPE", "PARAM_IO") are the
    /// values to match, not the constant names.
    /// </summary>
    internal const string DIRECTION = "PARAM_IO";
  }
}
