/*
 * Holds one database server's connection settings together with the result tables for one metadata
 * request: tables, fields, procedures or procedure parameters. The constructor reads the first
 * DB_SERVER_INFO row and keeps the output table that matches the access type, plus the shared
 * error tables. GetODBCConnectionInfo turns the settings into the wrapper's connect structure.
 * SetRecords passes a returned list to the matching Set*List method, which validates each name or
 * type, appends rows and sets flags in the caller's DB_ERR array. Equals compares connection
 * identity only.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Text;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Values;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.Utility;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess
{
  /// <summary>
  /// DB検索条件に使用する情報クラス。
  /// </summary>
  internal class ServerAccessHelper
  {
    #region プロパティ
    internal string DbTableName   { get; set; }
    internal string DbProcedureName { get; set; }
    //
    internal ushort Port        { get; set; }
    internal IPAddress IpAddress  { get; set; }
    internal string UserName    { get; set; }
    internal string Password    { get; set; }
    internal MESIF_DB DbType    { get; set; }
    internal string DataSourceName  { get; set; }
    /// <summary>
    /// Stored as ten times the DB_SERVER_INFO value; GetODBCConnectionInfo divides it back by ten
    /// before handing it on.
    /// </summary>
    internal int ServerTimeout    { get; set; }
    internal int TotalRecordNum     { get; set; }
    //
    internal ACCESS_TYPE AccessType { get; set; }
    /// <summary>
    /// Keeps the DB_SERVER_INFO table from the constructor's serverInfo DataSet; only its first row
    /// is read.
    /// </summary>
    private DataTable ServerInfo { get; set; }
    internal DataTable ErrorInfo { get; set; }
    //
    internal DataTable DbTables { get; set; }
    internal DataTable DbFields { get; set; }
    internal DataTable DbProcedures { get; set; }
    internal DataTable DbParameters { get; set; }
    internal DataTable DbReferErrorInfo { get; set; }
    internal ushort ServerType { get; set; }
    internal bool DoRetry { get; set; }
    /// <summary>
    /// Not set by the constructor, so it stays 0 unless assigned; SetFieldList reads it to choose
    /// the MySQL result type at version 10 or above.
    /// </summary>
    internal ushort DbcVersion { get; set; }
    #endregion

    /// <summary>
    /// コンストラクタ。
    /// </summary>
    /// <param name="serverInfo">GetDbInfoのServerInfo</param>
    /// <param name="accessType">取得情報種別</param>
    /// <param name="targetName">テーブル名、プロシージャ名、対象無しならnull</param>
    internal ServerAccessHelper(ACCESS_TYPE accessType, DataSet serverInfo, string targetName, DataSet results, DataSet errorInfo)
    {
      // Only row 0 is read, so an empty table throws on Rows[0], and each direct cast throws
      // InvalidCastException if the stored type differs (IP_ADDR must hold an IPAddress object,
      // not a string).
      ServerInfo = serverInfo.Tables["DB_SERVER_INFO"];

      //ServerType, IpAddress, Port, UserName, Password, DbType, DataSourceName
      ServerType = (ushort)ServerInfo.Rows[0]["SERVER_TYPE"];
      IpAddress = (IPAddress)ServerInfo.Rows[0]["IP_ADDR"];
      Port = (ushort)ServerInfo.Rows[0]["PORT_NO"];
      UserName = (string)ServerInfo.Rows[0]["USR_NM"];
      Password = (string)ServerInfo.Rows[0]["PSW"];
      // DB_TYPEを10000で割った値が、1=Oracle、2=SQLServer、3=MS Access、4=MY SQL、5=PostgreSQL
      ushort db_type = (ushort)ServerInfo.Rows[0].Field<ulong>("DB_TYPE");
      switch ((ushort)(db_type / 10000))
      {
        case SV.DBType.Oracle:
          DbType = MESIF_DB.ORACLE;
          break;
        case SV.DBType.SQLServer:
          DbType = MESIF_DB.SQLSV;
          break;
        case SV.DBType.Access:
          DbType = MESIF_DB.ACCESS;
          break;
        case SV.DBType.MySQL:
          DbType = MESIF_DB.MYSQL;
          break;
        case SV.DBType.PostgreSQL:
          DbType = MESIF_DB.POSGRE;
          break;
        default:
          break;
      }
      DataSourceName = (string)ServerInfo.Rows[0]["DATA_SOURCE"];
      // The cast applies first and the multiply produces an int; e.g. a stored 3 becomes 30.
      ServerTimeout = (ushort)ServerInfo.Rows[0].Field<ulong>("SERVER_TIMEOUT") * 10;
      AccessType = accessType;

      // 目的に合わせて待避する
      switch(AccessType){
        // Only the table for this request is kept and the other Db* tables stay null, so
        // SetRecords must be called with the same access type; targetName is kept only for field
        // and parameter requests.
        case ACCESS_TYPE.GET_TABLES:
          DbTables = results.Tables["DB_TABLE_INFO"];
          break;
        case ACCESS_TYPE.GET_FIELDS:
          DbTableName = targetName;
          DbFields = results.Tables["DB_FIELD_INFO"];
          break;
        case ACCESS_TYPE.GET_PROCS:
          DbProcedures = results.Tables["DB_PROC_INFO"];
          break;
        case ACCESS_TYPE.GET_PARAMS:
          DbProcedureName = targetName;
          DbParameters = results.Tables["DB_PARAM_INFO"];
          break;
      }
      // API実行時エラー情報
      DbReferErrorInfo = results.Tables["DB_ERROR_INFO"];
      // 自身のエラー情報
      ErrorInfo = errorInfo.Tables["ERROR_INFO"];
    }

    /// <summary>
    /// CONNECT文用ODBC接続情報を取得
    /// </summary>
    /// <returns>ODBC接続情報</returns>
    internal CLRWrapperExportDLLOP.ConnectInfoODBC GetODBCConnectionInfo()
    {
      CLRWrapperExportDLLOP.ConnectInfoODBC conInfoODBC = new CLRWrapperExportDLLOP.ConnectInfoODBC();

      conInfoODBC.lSrvType = 1; // DB Server
      conInfoODBC.pchIpaddr = IpAddress.ToString();
      conInfoODBC.usPort = Port;
      conInfoODBC.pwchUser = UserName;
      conInfoODBC.pwchPass = Password;
      conInfoODBC.pwchDSN = DataSourceName;
      // Undoes the factor of ten applied in the constructor, e.g. 30 back to 3.
      conInfoODBC.lTimeout = ServerTimeout / 10;
      // The MESIF_DB value chosen in the constructor is passed as the numeric DB type.
      conInfoODBC.lDBType = (ushort)DbType;
      conInfoODBC.uchClientPrdctType = 2; // DB Client
      conInfoODBC.usClientSWVer = 1;  // 本バイナリのバージョンは本来必要なく固定値で良いがDll側のチェックの都合上1以上を入れること

      return conInfoODBC;
    }

    #region エラー情報設定

    /// <summary>
    /// テーブル・プロシージャ、または関連先のエラー情報にレコードを追加する。
    /// </summary>
    /// <param name="tmpDBError">エラー種別ごとのエラー有無</param>
    private void SetTblDBErrorInfo(DB_ERR[] tmpDBError)
    {
      // Writes one row with the five flags in array order, so tmpDBError needs at least five
      // entries; index 0 is the record-count flag that the Set*List methods raise when a list
      // passes its limit.
      DataRow row = this.DbReferErrorInfo.NewRow();

      // 各値をセット
      row.SetField("IS_OVER_RECORD_NUM", (ushort)tmpDBError[0]);
      row.SetField("IS_OVER_STRING_LENGTH", (ushort)tmpDBError[1]);
      row.SetField("IS_UNSUPPORT_FORMAT", (ushort)tmpDBError[2]);
      row.SetField("IS_UNSUPPORT_DB_TYPE", (ushort)tmpDBError[3]);
      row.SetField("IS_UNSUPPORT_DATA_TYPE", (ushort)tmpDBError[4]);

      this.DbReferErrorInfo.Rows.Add(row);
    }
    #endregion

    #region レコード設定
    /// <summary>
    /// DB取得結果のTotalをAddinLayer内dataに設定する。
    /// </summary>
    /// <param name="Total">List<object>のtotalリスト</param>
    /// <returns></returns>
    internal void SetRecords(List<object> Total, ref DB_ERR[] tmpDBError)
    {
      // Dispatches on the access type fixed in the constructor, so each Set*List writes into the
      // one table kept for that type; the methods here only set flags to EXIST and never clear
      // them, so flags accumulate across calls on the same array.
      switch (this.AccessType)
      {
        case ACCESS_TYPE.GET_TABLES:
          this.SetTableList(Total, ref tmpDBError);
          break;
        case ACCESS_TYPE.GET_FIELDS:
          this.SetFieldList(Total, ref tmpDBError);
          break;
        case ACCESS_TYPE.GET_PROCS:
          this.SetProcList(Total, ref tmpDBError);
          break;
        case ACCESS_TYPE.GET_PARAMS:
          this.SetProcParamList(Total, ref tmpDBError);
          break;
      }
    }
    #region テーブルレコードの設定
    /// <summary>
    /// テーブルDBレコードの設定
    /// </summary>
    /// <param name="Total"></param>
    /// <param name="tmpDBError"></param>
    private void SetTableList(List<object> Total, ref DB_ERR[] tmpDBError)
    {
      string tmpTableName;
      DB_ERR_TYPE errType;
      DataRow recordRow;

      // A foreach with an explicit element type casts each object, so an item that is not a
      // GetTableResult throws InvalidCastException.
      foreach (GetTableResult row in Total)
      {
        tmpTableName = DataConverter.GetUnicode(row.TABLE_NAME);

        // Pattern 1
        // テーブル一覧から読み込んでいく中でエラーが発生した場合
        errType = VerificationName(tmpTableName);
        // A rejected name sets the flag for its error type and is skipped, so the remaining names
        // are still loaded.
        if (DB_ERR_TYPE.NO_ERROR != errType)
        {
          // エラー発生を知らせる
          tmpDBError[(int)errType] = DB_ERR.EXIST;
          continue;
        }

        recordRow = this.DbTables.NewRow();
        recordRow.SetField("DB_TBL_NM", tmpTableName);
        DbTables.Rows.Add(recordRow);

        // テーブル数はデータセットorサーバ側の仕様から1,024となる（EX. Oracle）
        if (1024 < this.DbTables.Rows.Count)
        {
          // エラー発生を知らせる
          tmpDBError[0] = DB_ERR.EXIST;
          // The limit is checked after the add, so when more than 1,024 names arrive, the table
          // ends at 1,025 rows and later names are not read.
          break;
        }
      }
    }
    #endregion

    #region フィールドレコードの設定
    /// <summary>
    /// フィールドDBレコードの設定
    /// </summary>
    /// <param name="Total"></param>
    /// <param name="tmpDBError"></param>
    internal void SetFieldList(List<object> Total, ref DB_ERR[] tmpDBError)
    {
      string tmpChrSet, tmpFldName, tmpDataTypeName;    // gets
      int tmpScale, tmpPrecision;                       // gets
      Parser.MesIfType tmpDataType;                     // obj
      DB_ERR_TYPE errType;                              // error
      DataRow recordRow;

      foreach (object ctrl in Total)
      {
        // 返却
        tmpChrSet = string.Empty;
        tmpFldName = string.Empty;
        tmpDataTypeName = string.Empty;
        tmpScale = 0;
        tmpPrecision = 0;

        // Picks the result type: only MySQL with DbcVersion 10 or above yields GetFieldResult2,
        // which carries a character set; every other case uses GetFieldResult, and a mismatched
        // object throws on the cast.
        if (10 <= this.DbcVersion && MESIF_DB.MYSQL == this.DbType)
        {
          // GetFieldResult2にキャストする
          GetFieldResult2 tmp =(GetFieldResult2)ctrl ;
          tmpChrSet = DataConverter.GetUnicode(tmp.CHARACTER_SET);
          tmpFldName = DataConverter.GetUnicode(tmp.FIELD_NAME);
          tmpDataTypeName = DataConverter.GetUnicode(tmp.DATA_TYPE_NAME);
          tmpScale = tmp.SCALE;
          tmpPrecision = tmp.PRECISION;
        }
        else
        {
          // GetFieldResultにキャストする
          GetFieldResult tmp = (GetFieldResult)ctrl;
          tmpFldName = DataConverter.GetUnicode(tmp.FIELD_NAME);
          tmpDataTypeName = DataConverter.GetUnicode(tmp.DATA_TYPE_NAME);
          tmpScale = tmp.SCALE;
          tmpPrecision = tmp.PRECISION;

          // 文字セットは、MySQLのみ返却される。ただし、取得事自体はしていないため、仮実装に対応する
          // 都度取得による時間を考慮に入れた対応により、本来変更不要となるが、一応箇所を明記して実装とする
          if (MESIF_DB.MYSQL == this.DbType)
          {
            // Older MySQL results get a fixed character set so that ConvertDataType still receives
            // one; other databases pass an empty string.
            tmpChrSet = "utf8";
          }
        }

        // フィールドのDataType判定
        tmpDataType = Parser.ConvertDataType(this.DbType, tmpDataTypeName, tmpScale, tmpPrecision, tmpChrSet);

        // エラーチェック
        // PATTERN 1
        // テーブル一覧から読み込んでいく中でエラーが発生した場合
        errType = VerificationName(tmpFldName);
        // The type is already converted here, but a bad name is reported first and skips the type
        // check for that field, so only one flag is set per field.
        if (DB_ERR_TYPE.NO_ERROR != errType)
        {
          // エラー発生を知らせる
          tmpDBError[(int)errType] = DB_ERR.EXIST;
          continue;
        }

        // PATTERN 2
        // フィールドのDataType判定でエラーが発生した場合
        if (0 == (ushort)tmpDataType)
        {
          // エラー発生を知らせる
          tmpDBError[(int)DB_ERR_TYPE.IS_UNSUPPORT_DATA_TYPE] = DB_ERR.EXIST;
          // A converted type of 0 is treated as unsupported, so the field is skipped with the
          // data-type flag set.
          continue;
        }

        recordRow = this.DbFields.NewRow();
        recordRow.SetField("DB_FLD_NM", tmpFldName);
        recordRow.SetField("DB_FIELD_DATA_TYPE", tmpDataType);
        this.DbFields.Rows.Add(recordRow);

        // フィールド数はデータセットorサーバ側の仕様から1,024となる（EX. Oracle）
        if (1024 < this.DbFields.Rows.Count)
        {
          // エラー発生を知らせる
          tmpDBError[0] = DB_ERR.EXIST;
          // Same post-add 1,024 limit as the table list; the field that passes the limit stays in
          // DbFields.
          break;
        }
      }
    }
    #endregion
    
    #region プロシージャレコードの設定
    /// <summary>
    /// プロシージャDBレコードの設定
    /// </summary>
    /// <param name="Total"></param>
    /// <param name="tmpDBError"></param>
    internal void SetProcList(List<object> Total, ref DB_ERR[] tmpDBError)
    {
      string tmpProcName;
      DB_ERR_TYPE errType;
      DataRow recordRow;

      // Works like SetTableList, but for procedure names written to DbProcedures.
      foreach (GetProcResult row in Total)
      {
        tmpProcName = DataConverter.GetUnicode(row.PROC_NAME);

        // Pattern 1
        // テーブル一覧から読み込んでいく中でエラーが発生した場合
        errType = VerificationName(tmpProcName);
        if (DB_ERR_TYPE.NO_ERROR != errType)
        {
          // エラー発生を知らせる
          tmpDBError[(int)errType] = DB_ERR.EXIST;
          continue;
        }

        recordRow = this.DbProcedures.NewRow();
        recordRow.SetField("DB_PROC_NAME", tmpProcName);
        this.DbProcedures.Rows.Add(recordRow);

        // プロシージャ数はデータセットorサーバ側の仕様から1,024となる（EX. Oracle）
        if (1024 < this.DbProcedures.Rows.Count)
        {
          // エラー発生を知らせる
          tmpDBError[0] = DB_ERR.EXIST;
          // Same post-add 1,024 limit as the table list.
          break;
        }
      }
    }
    #endregion

    #region パラメータレコードの設定
    internal void SetProcParamList(List<object> Total, ref DB_ERR[] tmpDBError)
    {
      string tmpProcParamName, tmpParamDataTypeName;    // GetProcParamResult
      uint tmpParamDirection;                           // GetProcParamResult
      Parser.MesIfType tmpParamDataType;                // obj
      DataRow recordRow;

      foreach (GetProcParamResult row in Total)
      {
        tmpProcParamName = DataConverter.GetUnicode(row.PARAM_NAME);
        // Parameter names are reshaped rather than validated: unusable characters are dropped and
        // the result is cut to 32 characters, so no name error is raised here.
        ShapeParamName(ref tmpProcParamName);

        tmpParamDataTypeName = DataConverter.GetUnicode(row.DATA_TYPE_NAME);
        tmpParamDataType = Parser.ConvertDataType(this.DbType, tmpParamDataTypeName, row.SCALE, row.PRECISION, string.Empty);
        tmpParamDirection = (uint)row.DIRECTION;

        // 型の再設定
        if (Parser.MesIfType.UNI_CHAR == tmpParamDataType)
        {
          // UNI_CHAR and REAL_FIXED are folded into UNI and REAL before the check and before
          // storing.
          tmpParamDataType = Parser.MesIfType.UNI;
        }
        else if (Parser.MesIfType.REAL_FIXED == tmpParamDataType)
        {
          tmpParamDataType = Parser.MesIfType.REAL;
        }

        // Unlike the other lists, an unsupported type (0 or TIMEZONE) ends the whole loop with
        // break instead of skipping one entry, so the later parameters are not stored.
        if (0 == (ushort)tmpParamDataType
          || Parser.MesIfType.TIMEZONE == tmpParamDataType)
        {
          // エラー発生を知らせる
          tmpParamDataType = Parser.MesIfType.UNKNOWN;
          tmpDBError[(int)DB_ERR_TYPE.IS_UNSUPPORT_DATA_TYPE] = DB_ERR.EXIST;
          break;
        }

        recordRow = this.DbParameters.NewRow();
        // The position is 1-based from the current row count, e.g. the third row added gets 3,
        // which holds only if DbParameters starts empty.
        recordRow["POSITION_NO"] = this.DbParameters.Rows.Count + 1;                // DB I/F DD - 555(プロシージャ仕様取得処理)、項番25
        recordRow["PARAM_NAME"] = tmpProcParamName;                                 // DB I/F DD - 555(プロシージャ仕様取得処理)、項番26
        recordRow["PARAM_TYPE"] = tmpParamDataType;                                 // DB I/F DD - 555(プロシージャ仕様取得処理)、項番27
        // DIRECTION is shifted down by one, e.g. 1 becomes 0; the arithmetic is unsigned, so a
        // DIRECTION of 0 wraps to uint.MaxValue.
        recordRow["PARAM_IO"] = tmpParamDirection - 1;                              // DB I/F DD - 555(プロシージャ仕様取得処理)、項番29
        this.DbParameters.Rows.Add(recordRow);

        // プロシージャパラメータ数はデータセットorサーバ側の仕様から256となる（EX. Oracle）
        if (256 < this.DbParameters.Rows.Count)
        {
          // エラー発生を知らせる
          tmpDBError[0] = DB_ERR.EXIST;
          // Parameters are limited to 256, checked after the add like the other lists.
          break;
        }
      }

      return;
    }
    #endregion
    #endregion

    #region エラー項目の確認
    /// <summary>
    /// サーバ情報が指定の文字数以内かText型かを確認する。
    /// </summary>
    /// <param name="inputString">確認事項である文字列</param>
    /// <returns>
    /// NoError－エラー無し。
    /// IsOverStringLength－指定文字超。
    /// IsUnsupportFormat－Text型以外
    /// </returns>
    internal static DB_ERR_TYPE VerificationName(string inputString)
    {
      // The arguments mean little-endian UTF-16, with a byte-order mark, and throwing on invalid
      // data, so an unpaired surrogate raises EncoderFallbackException, which is reported as
      // IS_UNSUPPORT_FORMAT.
      UnicodeEncoding uniEncoding = new UnicodeEncoding(false, true, true);

      try
      {
        // Unicode形式でのbyte配列に変換して、読み込み文字数を取得する。
        byte[] bytes = new byte[uniEncoding.GetByteCount(inputString)];
        int byteCount;
        byteCount = uniEncoding.GetBytes(inputString, 0, inputString.Length, bytes, 0);

        // サイズチェック
        if (64 < byteCount)
        {
          // UTF-16 takes two bytes per char, so 64 bytes allows 32 chars; e.g. a 33-letter name
          // gives 66 bytes and fails.
          return DB_ERR_TYPE.IS_OVER_STRING_LENGTH;
        }

        // 文字判定
        char[] chars = uniEncoding.GetChars(bytes);
        bool isFirst = true;
        // Chars are tested in order; only the first one may not be a digit or underscore, and the
        // first unusable char ends the check.
        foreach (char ch in chars)
        {
          if (IsUsableChar(ch, isFirst) == false)
          {
            return DB_ERR_TYPE.IS_UNSUPPORT_FORMAT;
          }

          isFirst = false;
        }
      }
      catch (EncoderFallbackException)
      {
        return DB_ERR_TYPE.IS_UNSUPPORT_FORMAT;
      }
      catch (ArgumentException e)
      {
        // A null inputString makes GetByteCount throw ArgumentNullException, which is caught here
        // as an ArgumentException and reported as a format error.
        string log = e.Message;
        return DB_ERR_TYPE.IS_UNSUPPORT_FORMAT;
      }

      return DB_ERR_TYPE.NO_ERROR;
    }

    /// <summary>
    /// サーバ情報が指定の文字数以内になるよう成型する。
    /// </summary>
    /// <param name="inputString">確認事項である文字列</param>
    /// <returns>
    /// NoError－エラー無し。
    /// IsOverStringLength－指定文字超。
    /// IsUnsupportFormat－Text型以外
    /// </returns>
    internal static DB_ERR_TYPE ShapeParamName(ref string inputString)
    {
      UnicodeEncoding uniEncoding = new UnicodeEncoding(false, true, true);

      try
      {
        // Unicode形式でのbyte配列に変換して、読み込み文字数を取得する。
        byte[] bytes = new byte[uniEncoding.GetByteCount(inputString)];
        uniEncoding.GetBytes(inputString, 0, inputString.Length, bytes, 0);

        // 文字判定
        const int subArrayMaxLength = 32;
        char[] chars = uniEncoding.GetChars(bytes);
        bool isFirst = true;
        char[] subArray = new char[subArrayMaxLength];
        int subArrayIndex = 0;
        // Unusable chars are dropped, and isFirst stays true until a char has been kept, so
        // leading digits and underscores vanish; e.g. "_1ab_2" becomes "ab_2".
        foreach (char ch in chars)
        {
          if (IsUsableChar(ch, isFirst) == true)
          {
            subArray[subArrayIndex] = ch;
            ++subArrayIndex;
          }

          isFirst = subArrayIndex == 0;

          // Stops after 32 kept chars, the same 64-byte limit that VerificationName enforces.
          if (subArrayMaxLength <= subArrayIndex)
          {
            break;
          }
        }

        // inputString is replaced only when no exception occurred; on failure the caller's string
        // is left unchanged.
        inputString = new string(subArray, 0, subArrayIndex);
      }
      catch (EncoderFallbackException)
      {
        return DB_ERR_TYPE.IS_UNSUPPORT_FORMAT;
      }
      catch (ArgumentException e)
      {
        string log = e.Message;
        return DB_ERR_TYPE.IS_UNSUPPORT_FORMAT;
      }

      return DB_ERR_TYPE.NO_ERROR;
    }

    /// <summary>
    /// 使用可能な文字かを判定する。
    /// </summary>
    /// <param name="ch">判定事項の文字</param>
    /// <param name="isFirst">先頭文字かどうか</param>
    /// <returns>
    /// true－使用可能文字。
    /// false－使用不可能文字。
    /// </returns>
    private static bool IsUsableChar(char ch, bool isFirst)
    {
      // A-Z、a-z
      if ((ch >= 'A' && ch <= 'Z') || (ch >= 'a' && ch <= 'z'))
      {
        return true;
      }

      // 先頭以外なら、0-9、_
      if (isFirst == false)
      {
        if ((ch >= '0' && ch <= '9') || (ch == '_'))
        {
          return true;
        }
      }

      // 2バイト文字対応、Asc 0x80 以上は 2バイト文字扱い
      if (0x80 <= ch)
      {
        // Any char at 0x80 or above passes, even in first position, so non-ASCII names are
        // accepted without further checks.
        return true;
      }

      return false;
    }
    #endregion

    /// <summary>
    /// Equalsメソッドのオーバライド
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public override bool Equals(object obj)
    {
      if ((obj == null) || (this.GetType() != obj.GetType()))
      {
        return false;
      }

      ServerAccessHelper target = (ServerAccessHelper)obj;

      // Equality covers server, port, database type, data source and credentials only; access
      // type, target name and result tables are not compared.
      return (this.IpAddress.Equals(target.IpAddress) &&
              this.Port.Equals(target.Port) &&
              this.ServerType.Equals(target.ServerType) &&
              this.DbType.Equals(target.DbType) &&
              this.DataSourceName.Equals(target.DataSourceName) &&
              this.UserName.Equals(target.UserName) &&
              this.Password.Equals(target.Password));
    }

    /// <summary>
    /// GetHashCodeメソッドのオーバライド
    /// </summary>
    /// <returns></returns>
    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
  }
}
