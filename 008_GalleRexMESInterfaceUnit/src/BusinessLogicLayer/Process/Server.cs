/*
 * Fetches table, stored-procedure, procedure-argument and field lists from a database server
 * configured in the project, and keeps the last result of each kind in public fields so that
 * repeated requests can be answered without a query. Each getter reads the server settings through
 * ServersHelper, builds a one-row DB_SERVER_INFO table, calls the matching ServerAccessIf query
 * and, on success, stores copies of the list and its error table along with the server, name and
 * connection path used. On a failed query the previous list is returned together with the new
 * error table. AbortDataAccess and GetProgress wrap the data access control calls, and the two
 * static helpers classify connection paths to decide when a cache must be dropped.
 */
using System;
using System.Data;
using System.Net;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccessIF;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process
{
  /// <summary>データベースの設定情報を提供するクラス</summary>
  internal class Server
  {
    #region "メンバー変数"

    /// <summary>
    /// The caches below share one m_serverId, so a successful fetch of any list changes the cache
    /// key that the other getters compare against; each list also keeps the server it was
    /// fetched for, so it is never answered for another server.
    /// </summary>
    public string m_procedureName = string.Empty;
    /// <summary>
    /// -1 means nothing is cached. Comparing it with a ushort server id widens both values to int,
    /// so -1 never equals a requested id.
    /// </summary>
    public short m_serverId = -1;
    /// <summary>
    /// Cached lists; null means no successful fetch is currently stored for that kind.
    /// </summary>
    public DataTable m_dtFieldList;
    public DataTable m_dtProcedureArgs;
    public DataTable m_dtProcedureList;
    public DataTable m_dtTableList;
    public string    m_tableName    = string.Empty;
    /// <summary>
    /// Server id of the last successful fetch of each list kind, or -1 after a reset.
    /// </summary>
    public short     m_tableListServerId = -1;
    public short     m_procListServerId = -1;
    public short     m_fieldListServerId = -1;
    public short     m_procArgsServerId = -1;
    /// <summary>
    /// Connection path recorded with each list on success. These start at 0, which
    /// IsUnitRouteChange treats as first use.
    /// </summary>
    public ushort    m_prevTableConnectionPath;
    public ushort    m_prevFieldConnectionPath;
    public ushort    m_prevProcConnectionPath;
    public ushort    m_prevProcArgsConnectionPath;
    /// <summary>
    /// Error tables from the last attempt of each list kind, failed attempts included; they are
    /// returned next to the cached list.
    /// </summary>
    public DataTable m_EL_Table;
    public DataTable m_EL_Field;
    public DataTable m_EL_Proc;
    public DataTable m_EL_Argument;
    public DataTable m_dbErrInfo_Table;
    public DataTable m_dbErrInfo_Field;
    public DataTable m_dbErrInfo_Proc;
    public DataTable m_dbErrInfo_Argument;
    #endregion

    #region "メソッド"

    /// <summary>フィールド情報を取得する。</summary>
    /// <param name="serverId">サーバーID</param>
    /// <param name="tableName">テーブル名または、ビュー名</param>
    /// <param name="force">強制取得フラグ</param>
    /// <param name="connectionPath">接続経路</param>
    /// <param name="ds">フィールド一覧データ</param>
    /// <returns>成功:true/失敗:false</returns>
    public bool GetFieldList(ushort serverId, string tableName, bool force, ushort connectionPath, out DataSet ds)
    {
      // ds is always a new DataSet; its tables depend on whether the cache is used and whether the
      // query succeeded.
      ds = new DataSet();

      // A query is made when forced, or when the server differs from either the shared id or this
      // list's own id, or when the table name differs. A change of connection path alone does not
      // trigger a query.
      if (force || serverId != m_serverId || serverId != m_fieldListServerId || tableName != m_tableName)
      {
        // The cache is cleared when the key changed or the route class changed. When force is the
        // only reason for the query, the old list is kept so it can still be returned if the new
        // query fails. Example: table "A" cached for server 3 on path 1; a forced call for "A" on
        // server 3 via path 2 counts as a route change, so the cache is cleared first.
        if (serverId != m_serverId || serverId != m_fieldListServerId || tableName != m_tableName || IsUnitRouteChange(m_prevFieldConnectionPath, connectionPath) == true)
        {
          m_fieldListServerId    = -1;
          m_tableName            = string.Empty;
          m_dtFieldList          = null;
          m_EL_Field             = null;
          m_dbErrInfo_Field      = null;
        }

        #region 受領データから引数情報の作成

        BusinessManager abm = BusinessManager.Instance();
        ProjectDataManager apdm = abm.ProjectDataManager;
        ServersHelper serverhepler = new ServersHelper(apdm);

        DataTable tableServerData = null;
        bool isgetServerData = false;

        // When the server cannot be found in the project, no query is made and the previous,
        // possibly just-cleared, cache is returned.
        isgetServerData =  serverhepler. GetServerData(serverId, out tableServerData);

        if (isgetServerData == true)
        {
          #region "System.Data.DataTable"

          DataSet dsParam_serverInfo = new DataSet();

          // DBサーバ情報テーブル
          DataTable dtServer;
          TableDefinition.CreateDataTable((UInt16)CommonDefine.TablePattern.AM, "DB_SERVER_INFO", out dtServer);
          dsParam_serverInfo.Tables.Add(dtServer);

          // DBサーバ情報の値を設定
          DataRow serverRow = dsParam_serverInfo.Tables["DB_SERVER_INFO"].NewRow();
          // The server type is set to SQL Server for every query, whatever the project data holds.
          serverRow["SERVER_TYPE"] = (UInt16)CommonDefine.DBServerType.SQLServer;
          // IP_ADDR is stored as text and parsed here; a malformed string makes IPAddress.Parse
          // throw.
          String ipstr = (String)tableServerData.Rows[0]["IP_ADDR"];
          System.Net.IPAddress ip = IPAddress.Parse(ipstr);
          serverRow["IP_ADDR"] = ip;
          serverRow["PORT_NO"] = tableServerData.Rows[0]["PRT_NO"];
          serverRow["USR_NM"] = tableServerData.Rows[0]["USR_NM"];
          serverRow["PSW"] = tableServerData.Rows[0]["PSW"];
          serverRow["DATA_SOURCE"] = tableServerData.Rows[0]["DT_SRC_NM"];
          // DB_TYP_CD is unboxed as Decimal before narrowing to UInt16, so the column has to hold
          // a Decimal value or the cast throws.
          serverRow["DB_TYPE"] = (UInt16)(Decimal)tableServerData.Rows[0]["DB_TYP_CD"];
          serverRow["SERVER_TIMEOUT"] = tableServerData.Rows[0]["TMOUT"];
          dsParam_serverInfo.Tables["DB_SERVER_INFO"].Rows.Add(serverRow);

          //結果用テーブル作成
          DataTable dtFieldInfo;
          TableDefinition.CreateDataTable((UInt16)CommonDefine.TablePattern.AM, "DB_FIELD_INFO", out dtFieldInfo);
          DataTable dtDbErrInfo;
          TableDefinition.CreateDataTable((UInt16)CommonDefine.TablePattern.AM, "DB_ERROR_INFO", out dtDbErrInfo);
          DataSet dsFieldInfo = new DataSet();
          dsFieldInfo.Tables.Add(dtFieldInfo);
          dsFieldInfo.Tables.Add(dtDbErrInfo);

          DataTable dtErrInfo;
          TableDefinition.CreateDataTable((UInt16)CommonDefine.TablePattern.AM, "ERROR_INFO", out dtErrInfo);
          DataSet dsResult = new DataSet();
          dsResult.Tables.Add(dtErrInfo);

          int errCode = 0;

          // dsParam_serverInfo:DBサーバ情報
          // tableName:テーブル名
          // dsFieldInfo:フィールド情報
          // dsResult:エラー情報(Na=エラー無し)

          UInt16 errcode = ServerAccessIf.GetFieldList(dsParam_serverInfo, tableName, out errCode, ref dsFieldInfo, ref dsResult);
          // On success the returned set holds the field list, the DB_ERROR_INFO table and the
          // ERROR_INFO table, in that order.
          if (errcode == (UInt16)CommonDefine.DB_ERROR_CODE.Ok)
          {
            //結果用テーブル作成
            DataTable dtFieldInfo_copy = dsFieldInfo.Tables["DB_FIELD_INFO"].Copy();
            // OutputTableからコピーしテーブル設定する

            DataTable dtDbErrInfo_copy = dsFieldInfo.Tables["DB_ERROR_INFO"].Copy();
            // OutputTableからコピーしテーブル設定する

            DataTable dtErrInfo_copy = dsResult.Tables["ERROR_INFO"].Copy();
            // OutputTableからコピーしテーブル設定する


            ds.Tables.Add(dtFieldInfo_copy);
            ds.Tables.Add(dtDbErrInfo_copy);
            ds.Tables.Add(dtErrInfo_copy);

            // The cache keeps its own copy, so changes a caller makes to the returned tables do
            // not reach it.
            m_dtFieldList = dtFieldInfo_copy.Copy();

            m_EL_Field = dsResult.Tables["ERROR_INFO"].Copy();
            m_serverId = (Int16)serverId;
            m_fieldListServerId = (Int16)serverId;
            m_tableName = tableName;
            // The path is recorded only on success, so a failed query leaves the old path for the
            // next route comparison.
            m_prevFieldConnectionPath = connectionPath;
          }
          else
          {
            // On failure the returned set holds the previous list, if any, plus only ERROR_INFO;
            // the new error replaces m_EL_Field, while the key fields keep their earlier values.
            if (m_dtFieldList != null)
            {
              ds.Tables.Add(m_dtFieldList.Copy());
            }
            // Tables[0] of dsResult is the ERROR_INFO table added above.
            ds.Tables.Add(dsResult.Tables[0].Copy());

            m_EL_Field = dsResult.Tables[0].Copy();
          }
          #endregion
        }
        else
        {
          // The server could not be read: return whatever list and error table are still cached.
          if (m_dtFieldList != null)
          {
            ds.Tables.Add(m_dtFieldList.Copy());
          }

          if (m_EL_Field != null)
          {
            ds.Tables.Add(m_EL_Field.Copy());
          }
        }

        #endregion
      }
      else
      {
        if (m_dtFieldList != null)
        {
          ds.Tables.Add(m_dtFieldList.Copy());
        }

        if (m_EL_Field != null)
        {
          ds.Tables.Add(m_EL_Field.Copy());
        }
      }

      // True whenever a list is cached, even if the latest query failed. A caller must read the
      // error table to tell a fresh result from a stale one.
      if (m_dtFieldList == null)
      {
        return false;
      }

      return true;
    }

    /// <summary>パラメーター（引数）情報を取得する。</summary>
    /// <param name="serverId">サーバーID</param>
    /// <param name="procedureName">ストアド・プロシージャ名</param>
    /// <param name="force">強制取得フラグ</param>
    /// <param name="connectionPath">接続経路</param>
    /// <param name="ds">引数情報データ</param>
    /// <returns>成功:true/失敗:false</returns>
    public bool GetProcedureArgs(ushort serverId, string procedureName, bool force, ushort connectionPath, out DataSet ds)
    {

      ds = new DataSet();

      // Same scheme as GetFieldList, with the procedure name as the second key part. For example,
      // arguments cached for "P1" on server 2 are returned without a query on an unforced repeat
      // for "P1" on server 2, as long as the shared id still holds 2. Asking for "P2" clears the
      // cache and queries.
      if (force || serverId != m_serverId || serverId != m_procArgsServerId || procedureName != m_procedureName)
      {
        // A route change resets the cache only when a query is already going to be made.
        if (serverId != m_serverId || serverId != m_procArgsServerId || procedureName != m_procedureName || IsUnitRouteChange(m_prevProcArgsConnectionPath, connectionPath) == true)
        {
          m_procArgsServerId = -1;
          m_procedureName = string.Empty;
          m_dtProcedureArgs = null;
          m_EL_Argument = null;
          m_dbErrInfo_Argument = null;
        }

        #region 受領データから引数情報の作成

        BusinessManager abm = BusinessManager.Instance();
        ProjectDataManager apdm = abm.ProjectDataManager;
        ServersHelper serverhepler = new ServersHelper(apdm);

        DataTable tableServerData = null;
        bool isgetServerData = false;

        isgetServerData = serverhepler.GetServerData(serverId, out tableServerData);

        if (isgetServerData == true)
        {
          #region "System.Data.DataTable"

          DataSet dsParam_serverInfo = new DataSet();

          // DBサーバ情報テーブル
          DataTable dtServer;
          TableDefinition.CreateDataTable((UInt16)CommonDefine.TablePattern.AM, "DB_SERVER_INFO", out dtServer);
          dsParam_serverInfo.Tables.Add(dtServer);

          // DBサーバ情報の値を設定
          DataRow serverRow = dsParam_serverInfo.Tables["DB_SERVER_INFO"].NewRow();
          serverRow["SERVER_TYPE"] = (UInt16)CommonDefine.DBServerType.SQLServer;
          String ipstr = (String)tableServerData.Rows[0]["IP_ADDR"];
          System.Net.IPAddress ip = IPAddress.Parse(ipstr);
          serverRow["IP_ADDR"] = ip;
          serverRow["PORT_NO"] = tableServerData.Rows[0]["PRT_NO"];
          serverRow["USR_NM"] = tableServerData.Rows[0]["USR_NM"];
          serverRow["PSW"] = tableServerData.Rows[0]["PSW"];
          serverRow["DATA_SOURCE"] = tableServerData.Rows[0]["DT_SRC_NM"];
          serverRow["DB_TYPE"] = (UInt16)(Decimal)tableServerData.Rows[0]["DB_TYP_CD"];
          serverRow["SERVER_TIMEOUT"] = tableServerData.Rows[0]["TMOUT"];
          dsParam_serverInfo.Tables["DB_SERVER_INFO"].Rows.Add(serverRow);

          // 結果用テーブル作成
          int errCode = 0;
          DataTable dtParamInfo = null;
          DataTable dtDbErrInfo = null;
          TableDefinition.CreateDataTable((UInt16)CommonDefine.TablePattern.AM, "DB_PARAM_INFO", out dtParamInfo);
          TableDefinition.CreateDataTable((UInt16)CommonDefine.TablePattern.AM, "DB_ERROR_INFO", out dtDbErrInfo);
          DataSet dsProcArgsInfo = new DataSet();
          dsProcArgsInfo.Tables.Add(dtParamInfo);
          dsProcArgsInfo.Tables.Add(dtDbErrInfo);

          DataTable dtErrInfo = null;
          TableDefinition.CreateDataTable((UInt16)CommonDefine.TablePattern.AM, "ERROR_INFO", out dtErrInfo);
          DataSet dsResult = new DataSet();
          dsResult.Tables.Add(dtErrInfo);

          // DBサーバへの問い合わせ
          UInt16 errcode = ServerAccessIf.GetProcParamList(dsParam_serverInfo, procedureName, out errCode, ref dsProcArgsInfo, ref dsResult);
          if (errcode == (UInt16)CommonDefine.DB_ERROR_CODE.Ok)
          {
            //結果用テーブル作成
            DataTable dtParamInfo_copy = dsProcArgsInfo.Tables["DB_PARAM_INFO"].Copy();
            // OutputTableからコピーしテーブル設定する

            DataTable dtDbErrInfo_copy = dsProcArgsInfo.Tables["DB_ERROR_INFO"].Copy();
            // OutputTableからコピーしテーブル設定する

            DataTable dtErrInfo_copy = dsResult.Tables["ERROR_INFO"].Copy();
            // OutputTableからコピーしテーブル設定する


            ds.Tables.Add(dtParamInfo_copy);
            ds.Tables.Add(dtDbErrInfo_copy);
            ds.Tables.Add(dtErrInfo_copy);

            m_dtProcedureArgs = dtParamInfo_copy.Copy();

            m_EL_Argument = dsResult.Tables["ERROR_INFO"].Copy();
            m_serverId = (Int16)serverId;
            m_procArgsServerId = (Int16)serverId;
            m_procedureName = procedureName;
            // Name, server and path are recorded together, so the next unforced call with the same
            // values uses this copy.
            m_prevProcArgsConnectionPath = connectionPath;
          }
          else
          {
            if (m_dtProcedureArgs != null)
            {
              ds.Tables.Add(m_dtProcedureArgs.Copy());
            }
            ds.Tables.Add(dsResult.Tables[0].Copy());

            // The failing error replaces the stored one even though the earlier argument list is
            // kept.
            m_EL_Argument = dsResult.Tables[0].Copy();
          }

          #endregion
        }
        else
        {
          if (m_dtProcedureArgs != null)
          {
            ds.Tables.Add(m_dtProcedureArgs.Copy());
          }

          if (m_EL_Argument != null)
          {
            ds.Tables.Add(m_EL_Argument.Copy());
          }
        }

        #endregion
      }
      else
      {
        if (m_dtProcedureArgs != null)
        {
          ds.Tables.Add(m_dtProcedureArgs.Copy());
        }

        if (m_EL_Argument != null)
        {
          ds.Tables.Add(m_EL_Argument.Copy());
        }
      }

      // The result reflects only whether an argument list is cached, not whether this call queried
      // successfully.
      if (m_dtProcedureArgs == null)
      {
        return false;
      }

      return true;
    }

    /// <summary>ストアド・プロシージャ一覧情報を取得する。</summary>
    /// <param name="serverId">サーバーID</param>
    /// <param name="force">強制取得フラグ</param>
    /// <param name="connectionPath">接続経路</param>
    /// <param name="ds">ストアド・プロシージャ一覧データ</param>
    /// <returns>成功:true/失敗:false</returns>
    public bool GetProcedureList(ushort serverId, bool force, ushort connectionPath, out DataSet ds)
    {
      ds = new DataSet();

      // For the procedure list the key is the server only.
      if (force || serverId != m_serverId || serverId != m_procListServerId)
      {
        // This reset clears the shared m_serverId but leaves m_procListServerId;
        // m_procListServerId changes only on a successful fetch.
        if (serverId != m_serverId || serverId != m_procListServerId || IsUnitRouteChange(m_prevProcConnectionPath, connectionPath) == true)
        {
          m_serverId = -1;
          m_dtProcedureList = null;
          m_EL_Proc = null;
          m_dbErrInfo_Proc = null;
        }

        #region 受領データから引数情報の作成

        BusinessManager abm = BusinessManager.Instance();
        ProjectDataManager apdm = abm.ProjectDataManager;
        ServersHelper serverhepler = new ServersHelper(apdm);

        DataTable tableServerData = null;
        bool isgetServerData = false;

        isgetServerData = serverhepler.GetServerData(serverId, out tableServerData);

        if (isgetServerData == true)
        {
          #region "System.Data.DataTable"

          DataSet dsParam_serverInfo = new DataSet();

          // DBサーバ情報テーブル
          DataTable dtServer;
          TableDefinition.CreateDataTable((UInt16)CommonDefine.TablePattern.AM, "DB_SERVER_INFO", out dtServer);
          dsParam_serverInfo.Tables.Add(dtServer);

          // DBサーバ情報の値を設定
          DataRow serverRow = dsParam_serverInfo.Tables["DB_SERVER_INFO"].NewRow();
          serverRow["SERVER_TYPE"] = (UInt16)CommonDefine.DBServerType.SQLServer;
          String ipstr = (String)tableServerData.Rows[0]["IP_ADDR"];
          System.Net.IPAddress ip = IPAddress.Parse(ipstr);
          serverRow["IP_ADDR"] = ip;
          serverRow["PORT_NO"] = tableServerData.Rows[0]["PRT_NO"];
          serverRow["USR_NM"] = tableServerData.Rows[0]["USR_NM"];
          serverRow["PSW"] = tableServerData.Rows[0]["PSW"];
          serverRow["DATA_SOURCE"] = tableServerData.Rows[0]["DT_SRC_NM"];
          serverRow["DB_TYPE"] = (UInt16)(Decimal)tableServerData.Rows[0]["DB_TYP_CD"];
          serverRow["SERVER_TIMEOUT"] = tableServerData.Rows[0]["TMOUT"];
          dsParam_serverInfo.Tables["DB_SERVER_INFO"].Rows.Add(serverRow);

          //結果用テーブル作成
          int errCode = 0;

          DataTable dtNameInfo = null;
          DataTable dtDbErrInfo = null;

          TableDefinition.CreateDataTable((UInt16)CommonDefine.TablePattern.AM, "DB_PROC_INFO", out dtNameInfo);
          TableDefinition.CreateDataTable((UInt16)CommonDefine.TablePattern.AM, "DB_ERROR_INFO", out dtDbErrInfo);
          DataSet dsNameInfo = new DataSet();
          dsNameInfo.Tables.Add(dtNameInfo);
          dsNameInfo.Tables.Add(dtDbErrInfo);

          DataTable dtErrInfo = null;

          TableDefinition.CreateDataTable((UInt16)CommonDefine.TablePattern.AM, "ERROR_INFO", out dtErrInfo);

          DataSet dsResult = new DataSet();
          dsResult.Tables.Add(dtErrInfo);

          // The list query takes only the server information; the names come back in DB_PROC_INFO.
          UInt16 errcode = ServerAccessIf.GetProcList(dsParam_serverInfo, out errCode, ref dsNameInfo, ref dsResult);
          if (errcode == (UInt16)CommonDefine.DB_ERROR_CODE.Ok)
          {
            //結果用テーブル作成
            DataTable dtNameInfo_copy = dsNameInfo.Tables["DB_PROC_INFO"].Copy();
            // OutputTableからコピーしテーブル設定する

            DataTable dtDbErrInfo_copy = dsNameInfo.Tables["DB_ERROR_INFO"].Copy();

            DataTable dtErrInfo_copy = dsResult.Tables["ERROR_INFO"].Copy();
            // OutputTableからコピーしテーブル設定する


            ds.Tables.Add(dtNameInfo_copy);
            ds.Tables.Add(dtDbErrInfo_copy);
            ds.Tables.Add(dtErrInfo_copy);

            m_dtProcedureList = dtNameInfo_copy.Copy();

            // Tables[0] of dsResult is the same ERROR_INFO table the other getters fetch by name.
            m_EL_Proc = dsResult.Tables[0].Copy();
            m_serverId = (Int16)serverId;
            m_procListServerId = (Int16)serverId;
            m_prevProcConnectionPath = connectionPath;
          }
          else
          {
            if (m_dtProcedureList != null)
            {
              ds.Tables.Add(m_dtProcedureList.Copy());
            }
            ds.Tables.Add(dsResult.Tables[0].Copy());

            // The stored list and m_procListServerId stay as they were; only the error table is
            // replaced.
            m_EL_Proc = dsResult.Tables[0].Copy();
          }
          #endregion
        }
        else
        {
          if (m_dtProcedureList != null)
          {
            ds.Tables.Add(m_dtProcedureList.Copy());
          }

          if (m_EL_Proc != null)
          {
            ds.Tables.Add(m_EL_Proc.Copy());
          }
        }

        #endregion
      }
      else
      {
        if (m_dtProcedureList != null)
        {
          ds.Tables.Add(m_dtProcedureList.Copy());
        }

        if (m_EL_Proc != null)
        {
          ds.Tables.Add(m_EL_Proc.Copy());
        }
      }

      // False only when no procedure list has ever been stored, or the reset above cleared it and
      // the query then failed.
      if (m_dtProcedureList == null)
      {
        return false;
      }

      return true;
    }

    /// <summary>テーブル一覧情報を取得する。</summary>
    /// <param name="serverId">サーバーID</param>
    /// <param name="force">強制取得フラグ</param>
    /// <param name="connectionPath">接続経路</param>
    /// <param name="ds">テーブル一覧データ</param>
    /// <returns>成功:true/失敗:false</returns>
    public bool GetTableList(ushort serverId, bool force, ushort connectionPath, out DataSet ds)
    {
      ds = new DataSet();

      // The cache key is the server only. m_tableListServerId keeps it apart from m_serverId,
      // which the other lists set as well.
      if (force || serverId != m_serverId || serverId != m_tableListServerId)
      {
        // Both ids are cleared here, so after a reset followed by a failed query nothing matches,
        // and the next unforced call queries again.
        if (serverId != m_serverId || serverId != m_tableListServerId || IsUnitRouteChange(m_prevTableConnectionPath, connectionPath) == true)
        {
          m_serverId = -1;
          m_tableListServerId = -1;
          m_dtTableList = null;
          m_EL_Table = null;
          m_dbErrInfo_Table = null;
        }

        #region 受領データから引数情報の作成

        BusinessManager abm = BusinessManager.Instance();
        ProjectDataManager apdm = abm.ProjectDataManager;
        ServersHelper serverhepler = new ServersHelper(apdm);

        DataTable tableServerData = null;
        bool isgetServerData = false;

        isgetServerData = serverhepler.GetServerData(serverId, out tableServerData);

        if (isgetServerData == true)
        {
          #region "System.Data.DataTable"

          DataSet dsParam_serverInfo = new DataSet();

          // DBサーバ情報テーブル
          DataTable dtServer;
          TableDefinition.CreateDataTable((UInt16)CommonDefine.TablePattern.AM, "DB_SERVER_INFO", out dtServer);
          dsParam_serverInfo.Tables.Add(dtServer);

          // DBサーバ情報の値を設定
          DataRow serverRow = dsParam_serverInfo.Tables["DB_SERVER_INFO"].NewRow();
          serverRow["SERVER_TYPE"] = (UInt16)CommonDefine.DBServerType.SQLServer;
          String ipstr = (String)tableServerData.Rows[0]["IP_ADDR"];
          System.Net.IPAddress ip = IPAddress.Parse(ipstr);
          serverRow["IP_ADDR"] = ip;
          serverRow["PORT_NO"] = tableServerData.Rows[0]["PRT_NO"];
          serverRow["USR_NM"] = tableServerData.Rows[0]["USR_NM"];
          serverRow["PSW"] = tableServerData.Rows[0]["PSW"];
          serverRow["DATA_SOURCE"] = tableServerData.Rows[0]["DT_SRC_NM"];
          serverRow["DB_TYPE"] = (UInt16)(Decimal)tableServerData.Rows[0]["DB_TYP_CD"];
          serverRow["SERVER_TIMEOUT"] = tableServerData.Rows[0]["TMOUT"];
          dsParam_serverInfo.Tables["DB_SERVER_INFO"].Rows.Add(serverRow);

          //結果用テーブル作成
          int errCode = 0;

          DataTable dtTableInfo = null;
          DataTable dtDbErrInfo = null;

          TableDefinition.CreateDataTable((UInt16)CommonDefine.TablePattern.AM, "DB_TABLE_INFO", out dtTableInfo);
          TableDefinition.CreateDataTable((UInt16)CommonDefine.TablePattern.AM, "DB_ERROR_INFO", out dtDbErrInfo);
          DataSet dsTableInfo = new DataSet();
          dsTableInfo.Tables.Add(dtTableInfo);
          dsTableInfo.Tables.Add(dtDbErrInfo);

          DataTable dtErrInfo = null;

          TableDefinition.CreateDataTable((UInt16)CommonDefine.TablePattern.AM, "ERROR_INFO", out dtErrInfo);

          DataSet dsResult = new DataSet();
          dsResult.Tables.Add(dtErrInfo);

          // The table query takes only the server information; the names come back in
          // DB_TABLE_INFO.
          UInt16 errcode = ServerAccessIf.GetTableList(dsParam_serverInfo, out errCode, ref dsTableInfo, ref dsResult);
          if (errcode == (UInt16)CommonDefine.DB_ERROR_CODE.Ok)
          {
            //結果用テーブル作成
            DataTable dtTableInfo_copy = dsTableInfo.Tables["DB_TABLE_INFO"].Copy();
            // OutputTableからコピーしテーブル設定する

            DataTable dtDbErrInfo_copy = dsTableInfo.Tables["DB_ERROR_INFO"].Copy();

            DataTable dtErrInfo_copy = dsResult.Tables["ERROR_INFO"].Copy();
            // OutputTableからコピーしテーブル設定する


            ds.Tables.Add(dtTableInfo_copy);
            ds.Tables.Add(dtDbErrInfo_copy);
            ds.Tables.Add(dtErrInfo_copy);

            m_dtTableList = dtTableInfo_copy.Copy();

            m_EL_Table = dsResult.Tables[0].Copy();
            m_serverId = (Int16)serverId;
            m_tableListServerId = (Int16)serverId;
            // Server and path are stored only when the query succeeds.
            m_prevTableConnectionPath = connectionPath;
          }
          else
          {
            if (m_dtTableList != null)
            {
              ds.Tables.Add(m_dtTableList.Copy());
            }
            ds.Tables.Add(dsResult.Tables[0].Copy());

            // After a failure the error is kept for unforced repeats, which return it together
            // with the older list.
            m_EL_Table = dsResult.Tables[0].Copy();
          }
          #endregion
        }
        else
        {
          if (m_dtTableList != null)
          {
            ds.Tables.Add(m_dtTableList.Copy());
          }

          if (m_EL_Table != null)
          {
            ds.Tables.Add(m_EL_Table.Copy());
          }
        }

        #endregion
      }
      else
      {
        if (m_dtTableList != null)
        {
          ds.Tables.Add(m_dtTableList.Copy());
        }

        if (m_EL_Table != null)
        {
          ds.Tables.Add(m_EL_Table.Copy());
        }
      }

      // False when no table list is held, for example after a reset followed by a failed query.
      if (m_dtTableList == null)
      {
        return false;
      }

      return true;
    }

    /// <summary>データアクセス中断（DB アクセス中断）</summary>
    /// <param name="dsErr">エラー情報データ</param>
    /// <returns>成功:true/失敗:false</returns>
    public bool AbortDataAccess(out DataSet dsErr)
    {
      bool retVal = false;
      dsErr = new DataSet();

      // ERROR_INFO テーブル生成
      DataTable tblError;
      // The ERROR_INFO table is created before the call because the set is passed to the data
      // access layer by ref.
      TableDefinition.CreateDataTable((UInt16)CommonDefine.TablePattern.AM, "ERROR_INFO", out tblError);
      dsErr.Tables.Add(tblError);

      ushort ret = DataAccessControlIf.AbortServerAccess(ref dsErr);
      // Only DB_ERROR_CODE.Ok counts as success; dsErr is returned in every case.
      if (ret == (ushort)CommonDefine.DB_ERROR_CODE.Ok) retVal = true;

      return retVal;
    }

    /// <summary>DBアクセスで通信中のデータ転送量を返す</summary>
    /// <param name="ds">進捗情報とエラー情報</param>
    /// <returns>成功:true/失敗:false</returns>
    public bool GetProgress(out DataSet ds)
    {
      bool retVal = false;

      DataSet dsProgressInfo = new DataSet();
      DataSet dsErr = new DataSet();        // DAの戻り値となる

      // PROGRESS_INFO テーブル生成
      DataTable dtProgress;
      TableDefinition.CreateDataTable((UInt16)CommonDefine.TablePattern.AM, "PROGRESS_INFO", out dtProgress);
      dsProgressInfo.Tables.Add(dtProgress);
      // ERROR_INFO テーブル生成
      DataTable dtErrorInfo;
      TableDefinition.CreateDataTable((UInt16)CommonDefine.TablePattern.AM, "ERROR_INFO", out dtErrorInfo);
      dsErr.Tables.Add(dtErrorInfo);

      UInt16 res = DataAccessControlIf.GetProgressServerAccess(ref dsProgressInfo, ref dsErr);

      // The error set is copied before the result is checked, so ds always carries ERROR_INFO;
      // PROGRESS_INFO is added only when the call returns Ok.
      ds = dsErr.Copy();

      if (res == (UInt16)CommonDefine.DB_ERROR_CODE.Ok)
      {
        ds.Tables.Add(dsProgressInfo.Tables["PROGRESS_INFO"].Copy());

        retVal = true;
      }

      return retVal;
    }

    /// <summary>接続経路がユニット走査であるかを判定する</summary>
    /// <param name="connectionPath">接続経路</param>
    /// <returns>[true:ユニット走査/false:ユニット非走査]</returns>
    public static bool IsUnitRouteConnectionPath(UInt16 connectionPath)
    {
      bool isUnitRoute = false;

      // Only path 1 counts as not a unit route; every other value, 0 included, counts as a unit
      // route.
      if (1 == connectionPath)
      {
        isUnitRoute = false;//非計算機リンク
      }
      else
      {
        isUnitRoute = true;//ユニット走査
      }
      return isUnitRoute;
    }

    /// <summary>接続経路の変化を判定する</summary>
    /// <param name="prevConnectionPath">変更前の接続経路</param>
    /// <param name="crntConnectionPath">変更後の接続経路</param>
    /// <returns>[true/false]</returns>
    public static bool IsUnitRouteChange(UInt16 prevConnectionPath, UInt16 crntConnectionPath)
    {
      bool isUnitRoute = false;

      // 0 is the starting value of the m_prev path fields, so the first check after construction
      // always reports a change.
      if (prevConnectionPath == 0)
      {//初回の場合は接続先を取得する
        isUnitRoute = true;
      }
      else if (false == IsUnitRouteConnectionPath(prevConnectionPath)
        && true == IsUnitRouteConnectionPath(crntConnectionPath))
      {//非計算機リンクからユニット走査に変更
        // Examples: previous 1 and current 3 gives true; previous 2 and current 5 gives false
        // because both are unit routes; previous 1 and current 1 gives false.
        isUnitRoute = true;
      }
      else if (true == IsUnitRouteConnectionPath(prevConnectionPath)
        && false == IsUnitRouteConnectionPath(crntConnectionPath))
      {//ユニット走査から非計算機リンクに変更
        isUnitRoute = true;
      }
      else
      {
        // No change in route class: the caller keeps its cached list.
        isUnitRoute = false;
      }

      return isUnitRoute;
    }

    #endregion
  }
}
