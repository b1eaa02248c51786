/*
 * Fetches table, field, stored procedure and procedure argument lists from a configured database
 * server, and keeps the last result of each in instance fields so that repeated requests can be
 * answered from memory. Each Get method looks up the server's connection settings in project data,
 * builds one DB_SERVER_INFO row and calls ServerAccessIf. On success it returns and caches copies
 * of the result tables; if the call fails it returns whatever list is still cached, together with
 * the error table. All four caches share one server ID, so a successful fetch for another server
 * clears the others. The connection path is never sent to the server: it only decides, through
 * IsUnitRouteChange, whether a cache is dropped.
 */
namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process
{
    using System;
    using System.Data;
    using System.Net;
    using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
    using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
    using GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccessIF;

    /// <summary>
    /// １．機能概要
    ///  サーバーからの情報取得を行う
    /// </summary>
    internal class Server
    {
        #region メンバー変数宣言
        /// <summary> テーブルリスト </summary>
        public DataTable m_dtTableList = null;

        /// <summary> フィールドリスト </summary>
        public DataTable m_dtFieldList = null;

        /// <summary> ストアドプロシージャリスト </summary>
        public DataTable m_dtProcedureList = null;

        /// <summary> ストアドプロシージャ引数リスト </summary>
        public DataTable m_dtProcedureArgs = null;

        /// <summary> 最終取得で使用したルーティング（Table取得の場合） </summary>
        public ushort m_prevTableConnectionPath = 0;

        /// <summary> 最終取得で使用したルーティング（Field取得の場合） </summary>
        public ushort m_prevFieldConnectionPath = 0;

        /// <summary> 最終取得で使用したルーティング（Proc取得の場合） </summary>
        public ushort m_prevProcConnectionPath = 0;

        /// <summary> 最終取得で使用したルーティング（ProcArgs取得の場合） </summary>
        public ushort m_prevProcArgsConnectionPath = 0;

        /// <summary> [EL_Table] テーブルリスト取得時のエラー情報 </summary>
        public DataTable m_EL_Table = null;

        /// <summary> [EL_Field] フィールドリスト取得時のエラー情報 </summary>
        public DataTable m_EL_Field = null;

        /// <summary> [EL_Proc] ストアドプロシージャリスト取得時のエラー情報 </summary>
        public DataTable m_EL_Proc = null;

        /// <summary> [EL_Argument] ストアドプロシージャ引数リスト取得時のエラー情報 </summary>
        public DataTable m_EL_Argument = null;

        /// <summary> [dbErrInfo_Table] テーブルリスト取得時の付加情報 </summary>
        public DataTable m_dbErrInfo_Table = null;

        /// <summary> [dbErrInfo_Field] フィールドリスト取得時の付加情報 </summary>
        public DataTable m_dbErrInfo_Field = null;

        /// <summary> [dbErrInfo_Proc] ストアドプロシージャリスト取得時の付加情報 </summary>
        public DataTable m_dbErrInfo_Proc = null;

        /// <summary> [dbErrInfo_Argument] ストアドプロシージャ引数リスト取得時の付加情報 </summary>
        public DataTable m_dbErrInfo_Argument = null;

        /// <summary> ストアドプロシージャ名 </summary>
        public string m_procedureName = string.Empty;

        /// <summary> サーバーＩＤ </summary>
        public Int16 m_serverId = -1;

        /// <summary> テーブル名 </summary>
        public string m_tableName = string.Empty;

        #endregion

        #region メンバー関数宣言

        /// <summary>
        /// フィールドリストを取得する
        /// </summary>
        /// <param name="serverId">対象サーバーのID</param>
        /// <param name="tableName">対象テーブル名</param>
        /// <param name="force">キャッシュ使用の有無</param>
        /// <param name="connectionPath">経由ルーティング情報</param>
        /// <param name="ds">取得した値を格納するDataSet</param>
        /// <returns>実行結果</returns>
        public bool GetFieldList(ushort serverId, string tableName, bool force, ushort connectionPath, out DataSet ds)
        {
            // DataSet（画面に返す値）に初回に値保存
            ds = new DataSet();

            // 要求してきた値がローカルに持ってたキャッシュの有無
            if (force || (serverId != m_serverId) || (tableName != this.m_tableName))
            {
                // サーバーID　or　テーブル名が異なるまたはルートが違った場合、キャッシュの作成
                if ((serverId != m_serverId) || (tableName != this.m_tableName) || IsUnitRouteChange(m_prevFieldConnectionPath, connectionPath) == true)
                {
                    // This block runs when the server or table name differs, or when the route
                    // kind changed since the last successful fetch. A refetch caused only by force
                    // skips it, so the old list survives and is still returned if the new call
                    // fails. m_serverId starts at -1, which no ushort equals, so the first call
                    // always gets here.
                    m_tableName = string.Empty;
                    m_dtFieldList = null;
                    m_EL_Field = null;
                    m_dbErrInfo_Field = null;
                }


                // 接続DB情報の取得
                BusinessManager blManager = BusinessManager.Instance();
                ProjectDataManager projectDataManager = blManager.ProjectDataManager;
                ServersHelper serversHelper = new ServersHelper(projectDataManager);
                DataTable dtServersInfo = null;
                bool blRet = false;

                // The server's stored settings are looked up by ID. When this returns true, row 0
                // is read below, so that row must exist.
                blRet = serversHelper.GetServerData(serverId, out dtServersInfo);

                if (blRet == true)
                {
                    // 接続サーバー情報のセット
                    DataSet dsDBInfo = new DataSet();
                    DataTable dtDBInfo = null;
                    TableDefinition.CreateDataTable(3, "DB_SERVER_INFO", out dtDBInfo);
                    dsDBInfo.Tables.Add(dtDBInfo);

                    DataRow dr = dsDBInfo.Tables["DB_SERVER_INFO"].NewRow();
                    string ipStr = (string)dtServersInfo.Rows[0]["IP_ADDR"];
                    // IPAddress.Parse throws FormatException when the stored text is not a valid
                    // address.
                    IPAddress ipAddr = IPAddress.Parse(ipStr);
                    dr["SERVER_TYPE"] = (byte)0x01;
                    dr["IP_ADDR"] = ipAddr;
                    // The stored row and DB_SERVER_INFO use different column names (PRT_NO to
                    // PORT_NO, DT_SRC_NM to DATA_SOURCE, DB_TYP_CD to DB_TYPE, TMOUT to
                    // SERVER_TIMEOUT). Apart from the address and the type, the values are copied
                    // as stored.
                    dr["PORT_NO"] = dtServersInfo.Rows[0]["PRT_NO"];
                    dr["USR_NM"] = dtServersInfo.Rows[0]["USR_NM"];
                    dr["PSW"] = dtServersInfo.Rows[0]["PSW"];
                    dr["DATA_SOURCE"] = dtServersInfo.Rows[0]["DT_SRC_NM"];
                    // The cell must hold a boxed Decimal, because unboxing straight to ushort
                    // would throw InvalidCastException. The decimal-to-ushort conversion drops any
                    // fraction (2.0 becomes 2) and throws OverflowException outside 0 to 65535.
                    dr["DB_TYPE"] = (ushort)(Decimal)dtServersInfo.Rows[0]["DB_TYP_CD"];
                    dr["SERVER_TIMEOUT"] = dtServersInfo.Rows[0]["TMOUT"];

                    dsDBInfo.Tables["DB_SERVER_INFO"].Rows.Add(dr);

                    // 取得したDataSetの作成
                    DataTable dtFieldDBInfo;
                    // The access call fills DB_FIELD_INFO and DB_ERROR_INFO, and both are read
                    // back by those names below.
                    TableDefinition.CreateDataTable(3, "DB_FIELD_INFO", out dtFieldDBInfo);
                    DataTable dtErrDBInfo;
                    TableDefinition.CreateDataTable(3, "DB_ERROR_INFO", out dtErrDBInfo);
                    DataSet dsFieldList = new DataSet();
                    dsFieldList.Tables.Add(dtFieldDBInfo);
                    dsFieldList.Tables.Add(dtErrDBInfo);

                    // エラーを返すためのテーブル
                    DataTable elTable;
                    // ERROR_INFO lives in its own DataSet, so it can be returned alone when the
                    // call fails.
                    TableDefinition.CreateDataTable(3, "ERROR_INFO", out elTable);
                    DataSet dsErr = new DataSet();
                    dsErr.Tables.Add(elTable);

                    // フィールドリストの取得
                    int mainDbErrCode = 0;
                    // A return code of 0 is the only case treated as success.
                    ushort retCode = ServerAccessIf.GetFieldList(dsDBInfo, tableName, ref mainDbErrCode, ref dsFieldList, ref dsErr);

                    if (retCode == 0)
                    {
                        // Copies are needed because a DataTable can belong to only one DataSet,
                        // and adding the original would throw. On success the caller receives
                        // three tables in this order: fields, DB_ERROR_INFO, ERROR_INFO.
                        DataTable dtResField = dsFieldList.Tables["DB_FIELD_INFO"].Copy();
                        ds.Tables.Add(dtResField);

                        DataTable dtResErrInfo = dsFieldList.Tables["DB_ERROR_INFO"].Copy();
                        ds.Tables.Add(dtResErrInfo);

                        DataTable dtResErr = dsErr.Tables["ERROR_INFO"].Copy();
                        ds.Tables.Add(dtResErr);

                        // 取得した値をキャッシュに保存する
                        m_dtFieldList = dtResField.Copy();
                        // The cached tables are copies separate from those placed in ds, so the
                        // caller can change its result without altering the cache.
                        m_EL_Field = dsErr.Tables["ERROR_INFO"].Copy();
                        // The server ID is shared by all four caches. When it changes here, the
                        // table and procedure list caches and the arguments belong to another
                        // server and are dropped.
                        // A value above
                        // Int16.MaxValue wraps negative in this cast and never matches the next
                        // request, so the cache is always rebuilt.
                        if (serverId != m_serverId)
                        {
                            m_dtTableList = null;
                            m_EL_Table = null;
                            m_dbErrInfo_Table = null;
                            m_dtProcedureList = null;
                            m_EL_Proc = null;
                            m_dbErrInfo_Proc = null;
                            m_procedureName = string.Empty;
                        }
                        // The shared ID, table name and route are recorded only after success. If
                        // a fetch for a new table name fails, m_tableName stays cleared from
                        // above, so the next call misses again and retries.
                        m_serverId = (Int16)serverId;
                        m_tableName = tableName;
                        m_prevFieldConnectionPath = connectionPath;
                    }
                    else
                    {
                        // On an access failure the caller gets the surviving list, if any, plus
                        // the new ERROR_INFO. DB_ERROR_INFO is not returned, so ds holds one or
                        // two tables instead of three.
                        if (m_dtFieldList != null)
                        {
                            ds.Tables.Add(m_dtFieldList.Copy());
                        }
                        ds.Tables.Add(dsErr.Tables[0].Copy());
                        // This error replaces the cached one, so a later cache hit returns the old
                        // list together with this error.
                        m_EL_Field = dsErr.Tables[0].Copy();
                    }
                }
                else
                {
                    // The settings lookup failed, so no access is attempted and no new error is
                    // produced; only what is cached is returned.
                    if (m_dtFieldList != null)
                    {
                        ds.Tables.Add(m_dtFieldList.Copy());
                    }
                    if (m_EL_Field != null)
                    {
                        ds.Tables.Add(m_EL_Field.Copy());
                    }
                }
            }
            else
            {
                // Cache hit: same server and table, and no force. The connection path is not
                // checked on this path, so a route change alone does not refresh the list.
                if (m_dtFieldList != null)
                {
                    ds.Tables.Add(m_dtFieldList.Copy());
                }
                if (m_EL_Field != null)
                {
                    ds.Tables.Add(m_EL_Field.Copy());
                }
            }

            // The result tells whether a field list is cached, not whether this call fetched one.
            // Example: a forced refetch that fails while an older list is cached still returns
            // true, with the error in ds.
            if (m_dtFieldList == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ストアドプロシージャ引数リストを取得する
        /// </summary>
        /// <param name="serverId">対象サーバーのID</param>
        /// <param name="procedureName">対象ストアドプロシージャ名</param>
        /// <param name="force">キャッシュ使用の有無</param>
        /// <param name="connectionPath">経由ルーティング情報</param>
        /// <param name="ds">取得した値を格納するDataSet</param>
        /// <returns>実行結果</returns>
        public bool GetProcedureArgs(ushort serverId, string procedureName, bool force, ushort connectionPath, out DataSet ds)
        {
            // 戻り値用DataSet初期化
            ds = new DataSet();

            // 要求してきた値がローカルに持ってたキャッシュの有無
            if (force || serverId != m_serverId || procedureName != m_procedureName)
            {

                // サーバーID　or　プロシージャ名が異なるまたはルートが違った場合、キャッシュの作成
                if ((serverId != m_serverId) || (procedureName != m_procedureName) || IsUnitRouteChange(m_prevProcArgsConnectionPath, connectionPath) == true)
                {
                    // The same invalidation rule as for the field list applies, keyed on the
                    // procedure name and the arguments' own route field.
                    m_procedureName = string.Empty;
                    m_dtProcedureArgs = null;
                    m_EL_Argument = null;
                    m_dbErrInfo_Argument = null;
                }

                // 接続DB情報の取得
                BusinessManager blManager = BusinessManager.Instance();
                ProjectDataManager projectDataManager = blManager.ProjectDataManager;
                ServersHelper serversHelper = new ServersHelper(projectDataManager);
                DataTable dtServersInfo = null;
                bool blRet = false;
                // Server settings are read again on every refetch; nothing from them is kept in
                // this class.
                blRet = serversHelper.GetServerData(serverId, out dtServersInfo);

                if (blRet == true)
                {
                    // サーバーに渡すデータの作成
                    DataSet dsDBInfo = new DataSet();
                    DataTable dtDBInfo = null;
                    TableDefinition.CreateDataTable(3, "DB_SERVER_INFO", out dtDBInfo);
                    dsDBInfo.Tables.Add(dtDBInfo);

                    DataRow dr = dsDBInfo.Tables["DB_SERVER_INFO"].NewRow();
                    string ipStr = (string)dtServersInfo.Rows[0]["IP_ADDR"];
                    IPAddress ipAddr = IPAddress.Parse(ipStr);
                    dr["SERVER_TYPE"] = (byte)0x01;
                    dr["IP_ADDR"] = ipAddr;
                    dr["PORT_NO"] = dtServersInfo.Rows[0]["PRT_NO"];
                    dr["USR_NM"] = dtServersInfo.Rows[0]["USR_NM"];
                    dr["PSW"] = dtServersInfo.Rows[0]["PSW"];
                    dr["DATA_SOURCE"] = dtServersInfo.Rows[0]["DT_SRC_NM"];
                    // The same Decimal unboxing rule as in GetFieldList applies here.
                    dr["DB_TYPE"] = (ushort)(Decimal)dtServersInfo.Rows[0]["DB_TYP_CD"];
                    dr["SERVER_TIMEOUT"] = dtServersInfo.Rows[0]["TMOUT"];

                    dsDBInfo.Tables["DB_SERVER_INFO"].Rows.Add(dr);

                    // 取得したDataSetの作成
                    Int32 mainDbErrCode = 0;
                    DataTable dtFieldDBInfo = null;
                    DataTable dtErrDBInfo = null;
                    TableDefinition.CreateDataTable(3, "DB_PARAM_INFO", out dtFieldDBInfo);
                    TableDefinition.CreateDataTable(3, "DB_ERROR_INFO", out dtErrDBInfo);
                    DataSet dsProcList = new DataSet();
                    dsProcList.Tables.Add(dtFieldDBInfo);
                    dsProcList.Tables.Add(dtErrDBInfo);

                    // エラーを返すためのテーブル
                    DataTable elTable = null;
                    TableDefinition.CreateDataTable(3, "ERROR_INFO", out elTable);
                    DataSet dsErr = new DataSet();
                    dsErr.Tables.Add(elTable);

                    // プロシージャ引数リストの取得
                    ushort retCode = ServerAccessIf.GetProcParamList(dsDBInfo, procedureName, ref mainDbErrCode, ref dsProcList, ref dsErr);

                    // Apart from its DB_PARAM_INFO result table, this success path matches
                    // GetFieldList.
                    if (retCode == 0)
                    {
                        DataTable dtResProcArgs = dsProcList.Tables["DB_PARAM_INFO"].Copy();
                        ds.Tables.Add(dtResProcArgs);
                        DataTable dtResErrInfo = dsProcList.Tables["DB_ERROR_INFO"].Copy();
                        ds.Tables.Add(dtResErrInfo);
                        DataTable dtResErr = dsErr.Tables["ERROR_INFO"].Copy();
                        ds.Tables.Add(dtResErr);

                        // 取得した値をキャッシュに保存する
                        m_dtProcedureArgs = dtResProcArgs.Copy();
                        m_EL_Argument = dsErr.Tables["ERROR_INFO"].Copy();
                        // Table and procedure lists and the field list cached for another server
                        // are dropped.
                        if (serverId != m_serverId)
                        {
                            m_dtTableList = null;
                            m_dtProcedureList = null;
                            // Clearing m_tableName makes the next GetFieldList call miss and,
                            // because the name then differs, drop its list. Unlike the two list
                            // methods, this method does not reset m_serverId above.
                            m_tableName = string.Empty;
                        }
                        m_serverId = (Int16)serverId;
                        m_procedureName = procedureName;
                        m_prevProcArgsConnectionPath = connectionPath;
                    }
                    else
                    {
                        // As with the field list, a failure returns the surviving arguments, if
                        // any, plus the new error table.
                        if (m_dtProcedureArgs != null)
                        {
                            ds.Tables.Add(m_dtProcedureArgs.Copy());
                        }
                        ds.Tables.Add(dsErr.Tables[0].Copy());
                        m_EL_Argument = dsErr.Tables[0].Copy();
                    }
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

            // True whenever arguments are cached, even after a failed fetch.
            if (m_dtProcedureArgs == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ストアドプロシージャリストを取得する
        /// </summary>
        /// <param name="serverId">対象サーバーのID</param>
        /// <param name="force">キャッシュ使用の有無</param>
        /// <param name="connectionPath">経由ルーティング情報</param>
        /// <param name="ds">取得した値を格納するDataSet</param>
        /// <returns>実行結果</returns>
        public bool GetProcedureList(ushort serverId, bool force, ushort connectionPath, out DataSet ds)
        {
            // DataSetに初回に値保存
            ds = new DataSet();

            // 要求してきた値がローカルに持ってたキャッシュの有無
            if (force || (serverId != m_serverId) || (this.m_dtProcedureList == null))
            {
                // サーバーIDが異なるまたはルートが違った場合、キャッシュの作成
                if ((serverId != m_serverId) || (IsUnitRouteChange(m_prevProcConnectionPath, connectionPath) == true))
                {
                    // Unlike the field and argument methods, this resets the shared server ID to
                    // -1. Every other Get method then sees a server mismatch on its next call, and
                    // the check below clears the other caches on success even when only the route
                    // changed. Example: server 5, route 1 then 3; the ID becomes -1, the fetch
                    // succeeds, 5 differs from -1, the table list is dropped, and the ID returns
                    // to 5.
                    this.m_serverId = -1;
                    this.m_dtProcedureList = null;
                    this.m_EL_Proc = null;
                    this.m_dbErrInfo_Proc = null;
                }

                // 接続DB情報の取得
                BusinessManager blManager = BusinessManager.Instance();
                ProjectDataManager projectDataManager = blManager.ProjectDataManager;
                ServersHelper serversHelper = new ServersHelper(projectDataManager);
                DataTable dtServersInfo = null;
                bool blRet = false;

                blRet = serversHelper.GetServerData(serverId, out dtServersInfo);

                if (blRet == true)
                {
                    // サーバーに渡すデータの作成
                    DataSet dsDBInfo = new DataSet();
                    DataTable dtDBInfo = null;
                    TableDefinition.CreateDataTable(3, "DB_SERVER_INFO", out dtDBInfo);
                    dsDBInfo.Tables.Add(dtDBInfo);

                    DataRow dr = dsDBInfo.Tables["DB_SERVER_INFO"].NewRow();
                    string ipStr = (string)dtServersInfo.Rows[0]["IP_ADDR"];
                    IPAddress ipAddr = IPAddress.Parse(ipStr);
                    dr["SERVER_TYPE"] = (byte)0x01;
                    dr["IP_ADDR"] = ipAddr;
                    dr["PORT_NO"] = dtServersInfo.Rows[0]["PRT_NO"];
                    dr["USR_NM"] = dtServersInfo.Rows[0]["USR_NM"];
                    dr["PSW"] = dtServersInfo.Rows[0]["PSW"];
                    dr["DATA_SOURCE"] = dtServersInfo.Rows[0]["DT_SRC_NM"];
                    dr["DB_TYPE"] = (ushort)(Decimal)dtServersInfo.Rows[0]["DB_TYP_CD"];
                    dr["SERVER_TIMEOUT"] = dtServersInfo.Rows[0]["TMOUT"];

                    dsDBInfo.Tables["DB_SERVER_INFO"].Rows.Add(dr);

                    // 取得したDataSetの作成
                    Int32 mainDbErrCode = 0;
                    DataTable dtFieldDBInfo = null;
                    DataTable dtErrDBInfo = null;
                    TableDefinition.CreateDataTable(3, "DB_PROC_INFO", out dtFieldDBInfo);
                    TableDefinition.CreateDataTable(3, "DB_ERROR_INFO", out dtErrDBInfo);
                    DataSet dsProcList = new DataSet();
                    dsProcList.Tables.Add(dtFieldDBInfo);
                    dsProcList.Tables.Add(dtErrDBInfo);

                    // エラーを返すためのテーブル
                    DataTable elTable = null;
                    TableDefinition.CreateDataTable(3, "ERROR_INFO", out elTable);
                    DataSet dsErr = new DataSet();
                    dsErr.Tables.Add(elTable);

                    // プロシージャリストの取得
                    ushort retCode = ServerAccessIf.GetProcList(dsDBInfo, ref mainDbErrCode, ref dsProcList, ref dsErr);

                    if (retCode == 0)
                    {
                        DataTable dtResProcList = dsProcList.Tables["DB_PROC_INFO"].Copy();
                        ds.Tables.Add(dtResProcList);
                        DataTable dtResErrInfo = dsProcList.Tables["DB_ERROR_INFO"].Copy();
                        ds.Tables.Add(dtResErrInfo);
                        DataTable dtResErr = dsErr.Tables["ERROR_INFO"].Copy();
                        ds.Tables.Add(dtResErr);

                        // 取得した値をキャッシュに保存する
                        this.m_dtProcedureList = dtResProcList.Copy();
                        this.m_EL_Proc = dsErr.Tables[0].Copy();
                        // The table list, field list and arguments cached for another server are
                        // dropped.
                        if (serverId != m_serverId)
                        {
                            this.m_dtTableList = null;
                            this.m_tableName = string.Empty;
                            // Clearing both names makes the next GetFieldList and GetProcedureArgs
                            // calls miss and drop their lists; the field and argument tables
                            // themselves stay until then.
                            this.m_procedureName = string.Empty;
                        }
                        this.m_serverId = (Int16)serverId;
                        // Only the procedure list's route is recorded; each other list keeps its
                        // own route field.
                        this.m_prevProcConnectionPath = connectionPath;
                    }
                    else
                    {
                        // A failed access keeps the old list only if the reset above did not run,
                        // that is, when the refetch came from force or an empty cache on the same
                        // server and route kind.
                        if (m_dtProcedureList != null)
                        {
                            ds.Tables.Add(this.m_dtProcedureList.Copy());
                        }
                        ds.Tables.Add(dsErr.Tables[0].Copy());
                        m_EL_Proc = dsErr.Tables[0].Copy();
                    }
                }
                else
                {
                    // The settings were not found. If the reset above ran, m_serverId stays -1 and
                    // the cached list and error are already null, so ds comes back empty and the
                    // result is false.
                    if (this.m_dtProcedureList != null)
                    {
                        ds.Tables.Add(this.m_dtProcedureList.Copy());
                    }
                    if (this.m_EL_Proc != null)
                    {
                        ds.Tables.Add(this.m_EL_Proc.Copy());
                    }
                }
            }
            else
            {
                // Cache hit: same server, a list already cached, and no force. As in GetFieldList,
                // the route is not checked on this path.
                if (this.m_dtProcedureList != null)
                {
                    ds.Tables.Add(this.m_dtProcedureList.Copy());
                }
                if (this.m_EL_Proc != null)
                {
                    ds.Tables.Add(this.m_EL_Proc.Copy());
                }
            }

            // True whenever a procedure list is cached, including when a forced refetch failed but
            // the old list survived.
            if (this.m_dtProcedureList == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// テーブルリストを取得する
        /// </summary>
        /// <param name="serverId">対象サーバーのID</param>
        /// <param name="force">キャッシュ使用の有無</param>
        /// <param name="connectionPath">経由ルーティング情報</param>
        /// <param name="ds">取得した値を格納するDataSet</param>
        /// <returns>実行結果</returns>
        public bool GetTableList(ushort serverId, bool force, ushort connectionPath, out DataSet ds)
        {
            // DataSetに初回に値保存
            ds = new DataSet();

            // 要求してきた値がローカルに持ってたキャッシュの有無
            if (force || (serverId != m_serverId) || (this.m_dtTableList == null))
            {
                // サーバーIDが異なるまたはルートが違った場合、キャッシュの作成
                if ((serverId != m_serverId) || (IsUnitRouteChange(m_prevTableConnectionPath, connectionPath) == true))
                {
                    // This mirrors GetProcedureList: the shared server ID is reset to -1 here as
                    // well, so a route change alone clears the procedure list when the fetch below
                    // succeeds.
                    this.m_serverId = -1;
                    this.m_dtTableList = null;
                    this.m_EL_Table = null;
                    this.m_dbErrInfo_Table = null;
                }

                // 接続DB情報の取得
                BusinessManager blManager = BusinessManager.Instance();
                ProjectDataManager projectDataManager = blManager.ProjectDataManager;
                ServersHelper serversHelper = new ServersHelper(projectDataManager);
                DataTable dtServersInfo = null;
                bool blRet = false;
                blRet = serversHelper.GetServerData(serverId, out dtServersInfo);

                if (blRet == true)
                {
                    // サーバーに渡すデータの作成
                    DataSet dsDBInfo = new DataSet();
                    DataTable dtDBInfo = null;
                    TableDefinition.CreateDataTable(3, "DB_SERVER_INFO", out dtDBInfo);
                    dsDBInfo.Tables.Add(dtDBInfo);

                    DataRow dr = dsDBInfo.Tables["DB_SERVER_INFO"].NewRow();
                    string ipStr = (string)dtServersInfo.Rows[0]["IP_ADDR"];
                    IPAddress ipAddr = IPAddress.Parse(ipStr);
                    dr["SERVER_TYPE"] = (byte)0x01;
                    dr["IP_ADDR"] = ipAddr;
                    dr["PORT_NO"] = dtServersInfo.Rows[0]["PRT_NO"];
                    dr["USR_NM"] = dtServersInfo.Rows[0]["USR_NM"];
                    dr["PSW"] = dtServersInfo.Rows[0]["PSW"];
                    dr["DATA_SOURCE"] = dtServersInfo.Rows[0]["DT_SRC_NM"];
                    dr["DB_TYPE"] = (ushort)(Decimal)dtServersInfo.Rows[0]["DB_TYP_CD"];
                    dr["SERVER_TIMEOUT"] = dtServersInfo.Rows[0]["TMOUT"];

                    dsDBInfo.Tables["DB_SERVER_INFO"].Rows.Add(dr);

                    // 取得したDataSetの作成
                    Int32 mainDbErrCode = 0;
                    DataTable dtFieldDBInfo = null;
                    DataTable dtErrDBInfo = null;
                    TableDefinition.CreateDataTable(3, "DB_TABLE_INFO", out dtFieldDBInfo);
                    TableDefinition.CreateDataTable(3, "DB_ERROR_INFO", out dtErrDBInfo);
                    DataSet dsTableList = new DataSet();
                    dsTableList.Tables.Add(dtFieldDBInfo);
                    dsTableList.Tables.Add(dtErrDBInfo);

                    // エラーを返すためのテーブル
                    DataTable elTable = null;
                    TableDefinition.CreateDataTable(3, "ERROR_INFO", out elTable);
                    DataSet dsErr = new DataSet();
                    dsErr.Tables.Add(elTable);

                    // テーブルリストの取得
                    ushort retCode = ServerAccessIf.GetTableList(dsDBInfo, ref mainDbErrCode, ref dsTableList, ref dsErr);

                    if (retCode == 0)
                    {
                        DataTable dtResTableList = dsTableList.Tables["DB_TABLE_INFO"].Copy();
                        ds.Tables.Add(dtResTableList);
                        DataTable dtResErrInfo = dsTableList.Tables["DB_ERROR_INFO"].Copy();
                        ds.Tables.Add(dtResErrInfo);
                        DataTable dtResErr = dsErr.Tables["ERROR_INFO"].Copy();
                        ds.Tables.Add(dtResErr);

                        // 取得した値をキャッシュに保存する
                        this.m_dtTableList = dtResTableList.Copy();
                        this.m_EL_Table = dsErr.Tables[0].Copy();
                        // The procedure list, field list and arguments cached for another server
                        // are dropped.
                        if (serverId != m_serverId)
                        {
                            this.m_dtProcedureList = null;
                            this.m_tableName = string.Empty;
                            // The procedure list is dropped directly. The field list and the
                            // arguments are dropped through their cleared names, which make their
                            // next calls miss.
                            this.m_procedureName = string.Empty;
                        }
                        this.m_serverId = (Int16)serverId;
                        this.m_prevTableConnectionPath = connectionPath;
                    }
                    else
                    {
                        // The old table list is still present here only if the reset above did not
                        // run.
                        if (m_dtTableList != null)
                        {
                            ds.Tables.Add(this.m_dtTableList.Copy());
                        }
                        ds.Tables.Add(dsErr.Tables[0].Copy());
                        m_EL_Table = dsErr.Tables[0].Copy();
                    }
                }
                else
                {
                    if (this.m_dtTableList != null)
                    {
                        ds.Tables.Add(this.m_dtTableList.Copy());
                    }
                    if (this.m_EL_Table != null)
                    {
                        ds.Tables.Add(this.m_EL_Table.Copy());
                    }
                }
            }
            else
            {
                if (this.m_dtTableList != null)
                {
                    ds.Tables.Add(this.m_dtTableList.Copy());
                }
                if (this.m_EL_Table != null)
                {
                    ds.Tables.Add(this.m_EL_Table.Copy());
                }
            }

            // True whenever a table list is cached, whether or not this call's fetch succeeded.
            if (this.m_dtTableList == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// サーバーへのアクセス停止を依頼する
        /// </summary>
        /// <param name="dsErr">エラー情報を格納したDataSet</param>
        /// <returns>実行結果</returns>
        public bool AbortDataAccess(out DataSet dsErr)
        {
            bool ret = false;
            dsErr = new DataSet();

            DataTable dtErrTable = null;
            // The empty ERROR_INFO table is passed by reference, so the DataSet returned is
            // whatever the data access layer leaves there.
            TableDefinition.CreateDataTable(3, "ERROR_INFO", out dtErrTable);
            dsErr.Tables.Add(dtErrTable);

            // Asks the data access layer to stop server access; none of the caches here are
            // touched.
            ushort retCode = DataAccessControlIf.AbortServerAccess(ref dsErr);

            if (retCode == 0)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 取得進捗率を取得する
        /// </summary>
        /// <param name="ds">取得した値が格納されたDataSet</param>
        /// <returns>実行結果</returns>
        public bool GetProgress(out DataSet ds)
        {
            bool ret = false;
            DataSet dsResInfo = new DataSet();
            DataSet dsResErr = new DataSet();

            DataTable dtResInfo;
            TableDefinition.CreateDataTable(3, "PROGRESS_INFO", out dtResInfo);
            DataTable dtResErr;
            TableDefinition.CreateDataTable(3, "ERROR_INFO", out dtResErr);
            dsResInfo.Tables.Add(dtResInfo);
            dsResErr.Tables.Add(dtResErr);

            ushort retCode = DataAccessControlIf.GetProgressServerAccess(ref dsResInfo, ref dsResErr);
            // ds starts as a copy of the error DataSet, so it always carries ERROR_INFO;
            // PROGRESS_INFO is added only when the code is 0.
            ds = dsResErr.Copy();

            if (retCode == 0)
            {
                // Copied because the table already belongs to dsResInfo.
                ds.Tables.Add(dsResInfo.Tables["PROGRESS_INFO"].Copy());
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// ユニット経由ルーティングかどうかを判断する
        /// </summary>
        /// <param name="connectionPath">経由ルーティング情報</param>
        /// <returns>true：ユニット経由ルーティング,false：他経由ルーティング</returns>
        public static bool IsUnitRouteConnectionPath(ushort connectionPath)
        {
            bool ret = false;

            // Only the value 1 counts as a route that is not through the unit; every other value,
            // 0 included, counts as unit routing.
            if (1 == connectionPath)
            {
                ret = false;
            }
            else
            {
                ret = true;
            }

            return ret;
        }


        /// <summary>
        /// ユニット経由ルーティングで設定が変化していないかどうかを判断する
        /// </summary>
        /// <param name="prevConnectionPath">前回取得時のルート情報</param>
        /// <param name="crntConnectionPath">今回取得時のルート情報</param>
        /// <returns>true：ユニット経由ルーティングの変更あり,false：ユニット経由ルーティングの変更なし</returns>
        public static bool IsUnitRouteChange(ushort prevConnectionPath, ushort crntConnectionPath)
        {
            bool ret = false;

            // The stored path fields start at 0 and are written only after a successful fetch, so
            // 0 means nothing has been fetched yet and always counts as a change.
            if (prevConnectionPath == 0)
            {
                ret = true;
            }
            else if ((IsUnitRouteConnectionPath(prevConnectionPath) == false)
                && (IsUnitRouteConnectionPath(crntConnectionPath) == true))
            {
                // Previous path 1 and current path anything else, for example 1 then 3.
                ret = true;
            }
            else if ((IsUnitRouteConnectionPath(prevConnectionPath) == true)
                && (IsUnitRouteConnectionPath(crntConnectionPath) == false))
            {
                ret = true;
            }
            else
            {
                // Both paths fall on the same side of the value 1, for example 2 then 3, so no
                // change is reported even though the value differs.
                ret = false;
            }

            return ret;
        }

        #endregion
    }
}
