/*
 * Sends diagnosis, history, performance and maintenance requests to a control unit through
 * MESIFUnitAccessIf, then joins the raw, ID-keyed results with project data such as job, device,
 * server and variable names to build display DataSets. Most public methods first call
 * CheckUnitConnect, which opens a connection only while m_connectId is -1 and otherwise reuses the
 * open one; a successful DisconnectUnit resets that ID and drops the cached unit project.
 * GetUnitInformation kinds 6 and 11, or ExecOneShot, store the history snapshots and project areas
 * that GetDetailLog and SetFailLogTable read later, so those calls must come first. The four
 * database-information lists are cached on the shared Server object and copied in and out around
 * each request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccessIF;
using DataAccessIF = GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccessIF;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process
{
    /// <summary>
    /// 動作診断クラス
    /// </summary>
    class UnitDiagnosis
    {
        /// <summary>
        /// 制御装置操作の種別（OperationUnit の opeType）と通信テストの接続ID
        /// </summary>
        internal static class JobCategory
        {
            /// <summary>制御装置情報読出</summary>
            internal const ushort Read = 1;
            /// <summary>制御装置情報書込</summary>
            internal const ushort Write = 2;
            /// <summary>通信テスト（接続設定の接続ID）</summary>
            internal const ushort TestCommu = 1;
        }

        /// <summary>
        /// 取得範囲（制御装置メモリ上管理日数）
        /// </summary>
        private const int MaxHistoryAge = 2;

        /// <summary>プロジェクトデータ既存操作クラス</summary>
        private ProjectDataManager m_unitProjectDataManager = null;

        /// <summary>接続情報</summary>
        private System.Data.DataSet m_connectInfo = null;
        /// <summary>制御装置情報取得情報</summary>
        private System.Data.DataSet m_unitLookUpInfo = null;
        /// <summary>取得したイベント履歴</summary>
        private System.Data.DataSet m_dAEventLog = null;
        /// <summary>取得した失敗履歴</summary>
        private System.Data.DataSet m_dAFailLog = null;
        /// <summary>プロジェクトデータ</summary>
        private System.Data.DataSet m_nameLog = null;
        /// <summary>プロジェクトデータ（履歴・性能ログ用）</summary>
        private List<System.Data.DataSet> m_nameLogList = null;
        /// <summary>一斉診断情報</summary>
        private System.Data.DataSet m_OneShotDs = null;
        /// <summary>DB情報（キャッシュ）</summary>
        private System.Data.DataTable m_dtFieldList = null;
        /// <summary>
        /// These three caches hold the procedure argument, procedure and table lists last fetched
        /// by GetProcedureArgs, GetProcedureList and GetTableList. Like m_dtFieldList, they are
        /// overwritten from the shared Server object at the start of each of those calls and
        /// written back at the end. The values seen here are therefore whatever any UnitDiagnosis
        /// instance last stored there.
        /// </summary>
        private System.Data.DataTable m_dtProcedureArgs = null;
        private System.Data.DataTable m_dtProcedureList = null;
        private System.Data.DataTable m_dtTableList = null;

        /// <summary>前回取得時の接続経路</summary>
        private ushort m_prevTableConnectionPath = 0;
        /// <summary>
        /// These are the field, procedure and procedure-argument counterparts of
        /// m_prevTableConnectionPath. Each records the connection path of the last successful fetch
        /// of its list. It is passed to Server.IsUnitRouteChange together with the new path to
        /// decide whether that list's cache must be discarded.
        /// </summary>
        private ushort m_prevFieldConnectionPath = 0;
        private ushort m_prevProcConnectionPath = 0;
        private ushort m_prevProcArgsConnectionPath = 0;

        /// <summary>エラー情報(テーブル一覧)</summary>
        private System.Data.DataTable m_EL_Table = null;
        /// <summary>エラー情報(フィールド一覧)</summary>
        private System.Data.DataTable m_EL_Field = null;
        /// <summary>エラー情報(プロシージャ一覧)</summary>
        private System.Data.DataTable m_EL_Proc = null;
        /// <summary>エラー情報(プロシージャ引数一覧)</summary>
        private System.Data.DataTable m_EL_Argument = null;
        /// <summary>DataBase情報（テーブル一覧）</summary>
        private System.Data.DataTable m_dbErrInfo_Table = null;
        /// <summary>DataBase情報（フィールド一覧）</summary>
        private System.Data.DataTable m_dbErrInfo_Field = null;
        /// <summary>DataBase情報（プロシージャ一覧）</summary>
        private System.Data.DataTable m_dbErrInfo_Proc = null;
        /// <summary>DataBase情報（プロシージャ引数一覧）</summary>
        private System.Data.DataTable m_dbErrInfo_Argument = null;

        /// <summary>
        /// コネクション確立ID
        /// </summary>
        private short m_connectId = -1;

        /// <summary>
        /// プロジェクトデータ取得ID
        /// </summary>
        private int m_nameLogId = -1;

        /// <summary>
        /// 詳細エラータグ情報
        /// </summary>
        private Dictionary<string, ushort> m_tagIdDic = new Dictionary<string, ushort>();

        /// <summary>
        /// 制御装置からプロジェクトデータの再取得が必要か
        /// </summary>
        internal bool IsNeedGetProject = true;

        /// <summary>プロシージャ名</summary>
        private string m_procedureName = string.Empty;

        /// <summary>サーバーID</summary>
        private short m_serverId = -1;

        /// <summary>Server whose table list is cached</summary>
        private short m_tableListServerId = -1;

        /// <summary>Server whose procedure list is cached</summary>
        private short m_procListServerId = -1;

        /// <summary>Server whose field list is cached</summary>
        private short m_fieldListServerId = -1;

        /// <summary>Server whose procedure arguments are cached</summary>
        private short m_procArgsServerId = -1;

        /// <summary>テーブル名</summary>
        private string m_tableName = string.Empty;

        /// <summary>
        /// UnitDiagnosisコンストラクタ
        /// </summary>
        public UnitDiagnosis() 
        {
        }

        /// <summary>
        /// 一斉診断
        /// </summary>
        /// <param name="jobId">ジョブID</param>
        /// <param name="ds">エラー情報</param>
        /// <returns>処理結果</returns>
        public bool ExecOneShot(ushort jobId, out DataSet ds)
        {
            // Runs one job once on the unit and returns its result. The method connects, writes a
            // one-shot project through ProjectFile and executes it. It then reuses GetDetailLog on
            // the first event and ChangeErrorDetailData on the error tables, so the returned ds
            // mixes detail-log tables, unit error tables and ERROR_INFO rows. Every path that gets
            // past the connection lookup ends with a disconnect, even when the connection was
            // opened by an earlier call.
            bool ret = false;
            // This is cleared first because GetProjectDataWithNameLogID hands m_OneShotDs out for
            // NAME_LOG_ID -1. A failure below must not leave the project of an earlier one-shot in
            // place.
            m_OneShotDs = null;
            ds = new DataSet();
            BusinessManager businessManager = BusinessManager.Instance();
            ProjectDataManager projectDataManager = businessManager.ProjectDataManager;
            ConnectionsHelper connectionsHelper = new ConnectionsHelper(projectDataManager);

            DataTable dt;

            // The overload without an ID returns the stored connection settings. On failure, an
            // empty unnamed table is put in ds instead of ERROR_INFO and nothing has been
            // connected, so no disconnect follows.
            ret = connectionsHelper.GetConnectionData(out dt);
            if(false == ret)
            {
                DataTable errtable = new DataTable();
                ds.Tables.Add(errtable);
                return ret;
            }

            // Only the first connection row is used, so with several connection settings the
            // one-shot runs over the first one. The unboxing cast requires CNCT_ID to hold a
            // ushort.
            ushort connectId = (ushort)dt.Rows[0]["CNCT_ID"];

            // CheckUnitConnect replaces ds with a fresh DataSet holding ERROR_INFO. If a
            // connection is already open (m_connectId is not -1), it is reused without comparing
            // it with connectId.
            ret = CheckUnitConnect(connectId, out ds);
            if (ret == true)
            {
                ProjectFile projectFile = new ProjectFile(projectDataManager);
                ushort ijobId = jobId;
                // ijobId is passed by ref, so from here on the job ID is whatever
                // WriteUnitFileForOneshot leaves in it. m_OneShotDs receives the one-shot project
                // data, or the error table that is read below when writing fails.
                ret = projectFile.WriteUnitFileForOneshot(ref ijobId, out m_OneShotDs);

                if (ret == true)
                {
                    DataSet dsOut = new DataSet();
                    DataTable errtable;

                    // dsOut collects the errors of the execution request. Its ERROR_INFO is merged
                    // into ds by ErrorInfo.Copy on success or by ErrorInfo.Replace on failure.
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "ERROR_INFO", out errtable);

                    dsOut.Tables.Add(errtable);

                    DataSet dsNameLog = new DataSet();
                    // These nine empty tables are the shape ExecuteOneshot fills: event and detail
                    // history, the three action logs, the value log, the project-data log and the
                    // two unit error tables. Their names are the keys read back below.
                    DataTable[] dtArr = new DataTable[9];
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "EVENT_LOG", out dtArr[0]);       // イベントログ
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "DETAIL_LOG", out dtArr[1]);      // 詳細ログ
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "DB_ACTION_LOG", out dtArr[2]);   // データベース操作ログ
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "AP_ACTION_LOG", out dtArr[3]);   // 他アプリ操作ログ
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "OP_ACTION_LOG", out dtArr[4]);   // オブジェクト操作ログ
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "VALUE_LOG", out dtArr[5]);       // 操作値ログ
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "NAME_LOG", out dtArr[6]);       // プロジェクトデータ
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "UNIT_ERROR_INFO", out dtArr[7]); // エラー情報
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "UNIT_ERROR_DETAIL_INFO", out dtArr[8]); // エラー詳細情報
                    dsNameLog.Tables.AddRange(dtArr);

                    // Any return code other than MESIFReturn.NORMAL leaves the history unread and
                    // reports dsOut's errors.
                    ushort kekka = DataAccessIF.MESIFUnitAccessIf.ExecuteOneshot(ref dsNameLog, ref dsOut);
                    if (kekka == (ushort)MESIFReturn.NORMAL)
                    {
                        // The copy goes to m_dAEventLog because GetDetailLog reads event history
                        // from there for every historyId other than 2. Every event row is stamped
                        // with the job just executed, so the detail log names that job.
                        m_dAEventLog = dsNameLog.Copy();
                        foreach (DataRow row in m_dAEventLog.Tables["EVENT_LOG"].Rows)
                        {
                            row["JB_ID"] = ijobId;
                        }
                        // Only the first event row is examined. With DETAIL_FLAG 0, the detail log
                        // ID stays 0, which makes GetDetailLog find the event by its own ID rather
                        // than by DETAIL_LOG_ID and return only the summary row.
                        if (0 < m_dAEventLog.Tables["EVENT_LOG"].Rows.Count)
                        {
                            UInt16 detailFlag = m_dAEventLog.Tables["EVENT_LOG"].Rows[0].Field<UInt16>("DETAIL_FLAG");
                            int detialLogID = 0;
                            if (detailFlag != 0)
                            {
                                detialLogID = m_dAEventLog.Tables["EVENT_LOG"].Rows[0].Field<int>("DETAIL_LOG_ID");    // 詳細ログID
                            }
                            int rnum = m_dAEventLog.Tables["EVENT_LOG"].Rows[0].Field<int>("ID");                 // イベントログID

                            // GetDetailLog replaces ds, dropping the ERROR_INFO table made by
                            // CheckUnitConnect, and its result becomes this method's result.
                            // m_dAEventLog is cleared afterwards, so a later GetDetailLog for
                            // event history finds nothing until GetUnitInformation kind 6 fills it
                            // again.
                            ret = GetDetailLog(1, detialLogID, 1, out ds, rnum);

                            m_dAEventLog = null;
                        }

                        // jobOrder starts as the job ID and becomes that job's ODR when the
                        // one-shot project lists the job. ChangeErrorDetailData shows it in place
                        // of the reported code for JOB subcategories. For example, job ID 5 with
                        // ODR 2 is shown as 2 followed by the name of the job whose ODR is 2.
                        UInt16 jobOrder = ijobId;
                        DataRow[] rows = m_OneShotDs.Tables["JOB"].Select("JB_ID = " + ijobId);
                        if (0 < rows.Length)
                        {
                            // ジョブ順番
                            jobOrder = rows[0].Field<UInt16>("ODR");
                        }

                        // Copies are needed because a DataTable can belong to only one DataSet,
                        // and dsNameLog still owns the originals.
                        DataSet dsErrTem = new DataSet();
                        dsErrTem.Tables.Add(dsNameLog.Tables["UNIT_ERROR_INFO"].Copy());
                        dsErrTem.Tables.Add(dsNameLog.Tables["UNIT_ERROR_DETAIL_INFO"].Copy());

                        // ChangeErrorDetailData adds the converted UNIT_ERROR_INFO and
                        // UNIT_ERROR_DETAIL_INFO tables to ds. Each error row's NAME_LOG_ID picks
                        // the project data used for the names, with -1 meaning m_OneShotDs.
                        ChangeErrorDetailData(dsErrTem, ref ds, jobOrder);
                        ErrorInfo.Copy(dsOut, ds);
                    }
                    else
                    {
                        // Execution failed: the errors collected in dsOut go into ds, no history
                        // is stored, and the method reports false.
                        ErrorInfo.Replace(dsOut, ds);
                        ret = false;
                    }
                }
                else
                {
                    // WriteUnitFileForOneshot failed, and any error table it left in m_OneShotDs
                    // is moved into ds. Without such a table, ds keeps only the connection's
                    // ERROR_INFO.
                    if (true == m_OneShotDs.Tables.Contains("ERROR_INFO"))
                    {
                        //エラーDataSetをErrorInfoにコピー
                        ErrorInfo.Replace(m_OneShotDs, ds);
                    }
                }
            }

            // コネクションを切断
            Disconnect();

            return ret;
        }


        /// <summary>
        /// 性能情報取得
        /// </summary>
        /// <param name="connectId">ユーザ指定コネクション確立ID</param>
        /// <param name="kind">性能情報種別</param>
        /// <param name="ds">ユニット性能情報一覧DataSet</param>
        /// <returns>処理結果</returns>
        public bool GetPerformanceInfo(ushort connectId, ushort kind, out DataSet ds)
        {
            // Reads one kind of performance data and names its entries from the unit's project.
            // Kind 1 joins job and device timings, kind 2 joins job and server timings, and kind 3
            // returns the trigger buffer table as it is. The connection is left open after the
            // call.
            bool ret = false;
            ds = new DataSet();

            DataSet dsErr;
            // On a failed connection, only the errors are returned.
            ret = CheckUnitConnect(connectId, out dsErr);
            if (ret != true)
            {
                ErrorInfo.Copy(dsErr, ds);
                return false;
            }

            DataSet dsNeworkInfo;
            // GetUnitProject reads the project from the unit once per connection and returns it as
            // a DataSet; its JOB, DEV and SRV tables supply the names and orders below. Unlike
            // GetUnitInformation, it does not look at IsNeedGetProject.
            ret = GetUnitProject(out dsNeworkInfo, ref dsErr);
            if (ret != true)
            {
                ErrorInfo.Copy(dsErr, ds);
                return false;
            }

            // The slots of dsPer match the five DataSet arguments of GetPerformance. Kind 1
            // prepares slots 0 to 3, kind 2 prepares slots 0 and 1, and kind 3 prepares only slot
            // 4. The other slots stay null, and for any other kind all five are null.
            DataSet[] dsPer = new DataSet[5];

            if (1 == kind)
            {
                DataTable[] dt = new DataTable[4];

                for (int i = 0; i < 4; ++i)
                {
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "ACCESS_TIME_DIAGNOSIS", out dt[i]);

                    dsPer[i] = new DataSet();
                    dsPer[i].Tables.Add(dt[i]);
                }
            }
            else if (2 == kind)
            {
                DataTable[] dt = new DataTable[2];

                for (int i = 0; i < 2; ++i)
                {
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "ACCESS_TIME_DIAGNOSIS", out dt[i]);

                    dsPer[i] = new DataSet();
                    dsPer[i].Tables.Add(dt[i]);
                }
            }
            else if (3 == kind)
            {
                DataTable[] dt = new DataTable[1];

                TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "TRGBUF_DIAGNOSIS", out dt[0]);

                dsPer[4] = new DataSet();
                dsPer[4].Tables.Add(dt[0]);
            }


            // A return code of 0 counts as success. For kind 1, slots 0 and 1 give current and
            // maximum times per job and per device. Slots 2 and 3 give the values stored as
            // OTHER_CURRENT_TIME and OTHER_MAX_TIME for the same IDs.
            ushort kekka = DataAccessIF.MESIFUnitAccessIf.GetPerformance(kind, ref dsPer[0], ref dsPer[1], ref dsPer[2], ref dsPer[3], ref dsPer[4], ref dsErr);

            if (kekka == 0)
            {
                // Success with a kind other than 1, 2 or 3 returns true with no data table.
                ret = true;

                if (1 == kind)
                {
                    DataTable d_perJob;
                    DataTable d_perDev;
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "PERFORMANCE_DEVICE_JOB", out d_perJob);
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "PERFORMANCE_DEVICE_DEVICE", out d_perDev);
                    // The IDs are the targets of the pages' peak clear requests.
                    d_perJob.Columns.Add("JB_ID", typeof(ushort));
                    d_perDev.Columns.Add("DEV_ID", typeof(ushort));

                    // A job row is produced only when its ID is found both in the project's JOB
                    // table and in slot 2; otherwise the entry is dropped. For example, an entry
                    // with ID 3 becomes one row with JB_ID 3, the project's name and ODR, the
                    // times from slot 0 and the OTHER_ times from slot 2.
                    foreach (DataRow row in dsPer[0].Tables[0].Rows)
                    {
                        DataRow[] jslt = dsNeworkInfo.Tables["JOB"].Select("JB_ID =" + row["ID"].ToString());
                        DataRow[] org_jslt = dsPer[2].Tables[0].Select("ID =" + row["ID"].ToString());
                        if (jslt.Length > 0 && org_jslt.Length > 0)
                        {
                            DataRow jrow = d_perJob.NewRow();
                            jrow["JB_ID"] = row["ID"];
                            jrow["JB_NM"] = jslt[0]["JB_NM"];
                            jrow["ODR"] = jslt[0]["ODR"];
                            jrow["CURRENT_TIME"] = row["CURRENT_TIME"];
                            jrow["MAX_TIME"] = row["MAX_TIME"];

                            jrow["OTHER_CURRENT_TIME"] = org_jslt[0]["CURRENT_TIME"];
                            jrow["OTHER_MAX_TIME"] = org_jslt[0]["MAX_TIME"];
                            d_perJob.Rows.Add(jrow);
                        }
                    }

                    // Devices follow the same rule, matched against the project's DEV table and
                    // slot 3.
                    foreach (DataRow row in dsPer[1].Tables[0].Rows)
                    {
                        DataRow[] jslt = dsNeworkInfo.Tables["DEV"].Select("DEV_ID =" + row["ID"].ToString());
                        DataRow[] org_jslt = dsPer[3].Tables[0].Select("ID =" + row["ID"].ToString());
                        if (jslt.Length > 0 && org_jslt.Length > 0)
                        {
                            DataRow jrow = d_perDev.NewRow();
                            jrow["DEV_ID"] = row["ID"];
                            jrow["DEV_NM"] = jslt[0]["DEV_NM"];
                            jrow["ODR"] = jslt[0]["ODR"];
                            jrow["CURRENT_TIME"] = row["CURRENT_TIME"];
                            jrow["MAX_TIME"] = row["MAX_TIME"];

                            jrow["OTHER_CURRENT_TIME"] = org_jslt[0]["CURRENT_TIME"];
                            jrow["OTHER_MAX_TIME"] = org_jslt[0]["MAX_TIME"];
                            d_perDev.Rows.Add(jrow);
                        }
                    }
                    ds.Tables.Add(d_perJob);
                    ds.Tables.Add(d_perDev);
                }
                else if (2 == kind)
                {
                    DataTable d_perJob;
                    DataTable d_perSrv;
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "PERFORMANCE_SERVER_JOB", out d_perJob);
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "PERFORMANCE_SERVER_SERVER", out d_perSrv);
                    d_perJob.Columns.Add("JB_ID", typeof(ushort));
                    d_perSrv.Columns.Add("SRV_ID", typeof(ushort));


                    // Kind 2 has no second source, so a job is kept whenever the project lists it.
                    foreach (DataRow row in dsPer[0].Tables[0].Rows)
                    {
                        DataRow[] jslt = dsNeworkInfo.Tables["JOB"].Select("JB_ID =" + row["ID"].ToString());
                        if (jslt.Length > 0)
                        {
                            DataRow jrow = d_perJob.NewRow();
                            jrow["JB_ID"] = row["ID"];
                            jrow["JB_NM"] = jslt[0]["JB_NM"];
                            jrow["ODR"] = jslt[0]["ODR"];
                            jrow["CURRENT_TIME"] = row["CURRENT_TIME"];
                            jrow["MAX_TIME"] = row["MAX_TIME"];

                            d_perJob.Rows.Add(jrow);
                        }
                    }

                    // Server rows are matched against the SRV table by SRV_ID, and servers missing
                    // from the project are dropped.
                    foreach (DataRow row in dsPer[1].Tables[0].Rows)
                    {
                        DataRow[] jslt = dsNeworkInfo.Tables["SRV"].Select("SRV_ID =" + row["ID"].ToString());
                        if (jslt.Length > 0)
                        {
                            DataRow jrow = d_perSrv.NewRow();
                            jrow["SRV_ID"] = row["ID"];
                            jrow["SRV_NM"] = jslt[0]["SRV_NM"];
                            jrow["ODR"] = jslt[0]["ODR"];
                            jrow["CURRENT_TIME"] = row["CURRENT_TIME"];
                            jrow["MAX_TIME"] = row["MAX_TIME"];

                            d_perSrv.Rows.Add(jrow);
                        }
                    }

                    ds.Tables.Add(d_perJob);
                    ds.Tables.Add(d_perSrv);
                }
                else if (3 == kind)
                {
                    // The table is copied because it belongs to dsPer[4].
                    ds.Tables.Add(dsPer[4].Tables["TRGBUF_DIAGNOSIS"].Copy());
                }
            }
            else
            {
                // On failure, ds holds no data tables, only the error information copied next.
                ret = false;
            }

            // Whatever GetPerformance left in dsErr is merged whether or not the request
            // succeeded.
            ErrorInfo.Copy(dsErr, ds);
            return ret;
        }

        /// <summary>
        /// 詳細ログ取得(履歴イベントID指定用)
        /// </summary>
        /// <param name="connectId">コネクション確立ID</param>
        /// <param name="detailId">詳細ログID</param>
        /// <param name="historyId">履歴種別指定</param>
        /// <param name="ds">詳細ログ</param>
        /// <param name="eventId">イベントログID</param>
        /// <returns>処理結果</returns>
        public bool GetDetailLog(ushort connectId, int detailId, ushort historyId, out DataSet ds, int eventId = 0)
        {
            // Builds the detail view of one history entry from the snapshot stored by an earlier
            // history request. It produces a summary row, one ACTION_LIST and one ACTION_DETAIL
            // row per logged action, and rows for database allocations or object operations.
            // Names, orders and SQL text come from the project data chosen by the entry's
            // NAME_LOG_ID through m_nameLog, which stays set for later calls.
            bool ret = false;
            ds = new DataSet();
            DataSet dsDB = null;
            string TableName = string.Empty;
            // historyId 2 selects the failure history saved by GetUnitInformation kind 11. Any
            // other value selects the event history saved by kind 6 or by ExecOneShot.
            if (2 == historyId)
            {
                dsDB = this.m_dAFailLog;
                TableName = "FAIL_LOG";
            }
            else
            {
                dsDB = this.m_dAEventLog;
                TableName = "EVENT_LOG";
            }
            // No snapshot means nothing was requested or the last request failed. An empty
            // ERROR_INFO table is returned with false.
            if (dsDB == null)
            {
                DataTable dtEr;
                dtEr = null;
                TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "ERROR_INFO", out dtEr);
                ds.Tables.Add(dtEr);
                return ret;
            }

            // The five output tables are created and added before any lookup, so every later
            // failure returns them empty rather than missing.
            DataTable dtDetailLog;
            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "DETAIL_LOG_INFO", out dtDetailLog);
            DataTable dtActList;
            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "ACTION_LIST", out dtActList);
            DataTable dtActDetail;
            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "ACTION_DETAIL", out dtActDetail);
            DataTable dtDBActDetail;
            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "DB_ACTION_DETAIL", out dtDBActDetail);
            DataTable dtOPActDetail;
            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "OP_ACTION_DETAIL", out dtOPActDetail);

            ds.Tables.Add(dtDetailLog);
            ds.Tables.Add(dtActList);
            ds.Tables.Add(dtActDetail);
            ds.Tables.Add(dtDBActDetail);
            ds.Tables.Add(dtOPActDetail);

            // A detail log ID of 0 means the entry has no action details. The history row is found
            // by its own ID, and only the summary row is produced.
            if (detailId == 0)
            {
                string strCnd = "ID=" + eventId.ToString();
                DataRow[] rows = dsDB.Tables[TableName].Select(strCnd);
                if (rows.Length < 1)
                {
                    DataTable dtEr;
                    dtEr = null;
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "ERROR_INFO", out dtEr);
                    ds.Tables.Add(dtEr);
                    return ret;
                }
                // NAME_LOG_ID chooses the project data: -1 the one-shot project, 0 whatever
                // m_nameLog already holds, and 1 or 2 the areas saved in m_nameLogList. Any other
                // value, or an area that was not saved, ends the call with false and the tables
                // still empty.
                this.m_nameLogId = rows[0].Field<int>("NAME_LOG_ID");
                ret = GetProjectDataWithNameLogID();
                if (ret == false)
                {
                    return ret;
                }

                UInt16 jbId = rows[0].Field<UInt16>("JB_ID");

                DataRow dtrDetailLog = dtDetailLog.NewRow();
                dtrDetailLog["DETAIL_ID"] = detailId;
                // ChangeJobName reads the m_nameLog just selected, so it must follow
                // GetProjectDataWithNameLogID.
                dtrDetailLog["JB_NM"] = this.ChangeJobName(jbId);
                dtrDetailLog["DATETIME"] = rows[0]["DATETIME"];
                dtrDetailLog["NANOSEC"] = rows[0]["NANOSEC"];
                dtrDetailLog["RESULT"] = 0;
                // History tables without a RESULT column keep 0 in the summary.
                if (rows[0].Table.Columns.Contains("RESULT"))
                {
                    dtrDetailLog["RESULT"] = rows[0]["RESULT"];
                }
                dtDetailLog.Rows.Add(dtrDetailLog);
            }
            else
            {
                // When a detail log exists, the history row is found by DETAIL_LOG_ID, and only
                // the first match is used.
                string strCnd = "DETAIL_LOG_ID =" + detailId.ToString();
                DataRow[] rows = dsDB.Tables[TableName].Select(strCnd);
                if (rows.Length == 0)
                {
                    DataTable dtEr;
                    dtEr = null;
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "ERROR_INFO", out dtEr);
                    ds.Tables.Add(dtEr);
                    return ret;
                }
                
                this.m_nameLogId = rows[0].Field<int>("NAME_LOG_ID");
                ret = GetProjectDataWithNameLogID();
                if (ret == false)
                {
                    return ret;
                }

                UInt16 jbId = rows[0].Field<UInt16>("JB_ID");
                DataRow dtrDetailLog = dtDetailLog.NewRow();
                dtrDetailLog["DETAIL_ID"] = detailId;
                dtrDetailLog["JB_NM"] = this.ChangeJobName(jbId);
                dtrDetailLog["DATETIME"] = rows[0]["DATETIME"];
                dtrDetailLog["NANOSEC"] = rows[0]["NANOSEC"];
                dtrDetailLog["RESULT"] = 0;
                if (rows[0].Table.Columns.Contains("RESULT"))
                {
                    dtrDetailLog["RESULT"] = rows[0]["RESULT"];
                }
                dtDetailLog.Rows.Add(dtrDetailLog);

                // 依存関係をいれていく
                strCnd = "ID = " + detailId.ToString();
                // From here, rows holds the DETAIL_LOG entries of this detail ID, one per logged
                // action; the history row is no longer read.
                rows = dsDB.Tables["DETAIL_LOG"].Select(strCnd);
                string strCond = "JB_ID = " + jbId.ToString();

                // The logged ACT_ID is mapped to an index into rowsAct, which holds the job's
                // actions sorted by RTN_TYP_CD, ACT_ID and ODR. With exception actions present,
                // IDs from cntResult+1 shift down by one and IDs from cntResult+cntException+2
                // shift down by two. For example, with 3 result actions and 2 exception actions,
                // logged ID 3 stays index 3, 4 maps to 3, 5 maps to 4 and 7 maps to 5. Without
                // exception actions, the ID is used as it is.
                int cntResult = this.m_nameLog.Tables["ACT"].Select("JB_ID = " + jbId + " and RTN_TYP_CD = " + (ushort)ReturnType.RESULT).Length;
                int cntException = this.m_nameLog.Tables["ACT"].Select("JB_ID = " + jbId + " and RTN_TYP_CD = " + (ushort)ReturnType.EXCEPTION).Length;
                int excepErrActId = cntResult + cntException + 2;
                int excepActId = cntResult + 1;
                

                DataRow[] rowsAct = this.m_nameLog.Tables["ACT"].Select(strCond, "RTN_TYP_CD,ACT_ID,ODR");
                for (ushort i = 0; i < rows.Length; ++i)
                {
                    // アクション
                    ushort actId = rows[i].Field<UInt16>("ACT_ID");

                    DataRow dtrActList = dtActList.NewRow();
                    dtrActList["DETAIL_ID"] = detailId;
                    dtrActList["ACT_ID"] = actId;


                    int idxAct = actId;
                    
                    if (cntException != 0)
                    {
                        if (actId >= excepErrActId)
                        {
                            idxAct = actId - 2;
                        }
                        else if (actId >= excepActId)
                        {
                            idxAct = actId - 1;
                        }
                    }
                    dtrActList["RTN_TYP_CD"] = rowsAct[idxAct]["RTN_TYP_CD"];
                    dtrActList["ACT_TYP_CD"] = rowsAct[idxAct]["ACT_TYP_CD"];
                    dtrActList["ODR"] = rowsAct[idxAct]["ODR"];
                    
                    // Detail columns start as zero or empty strings, and only the branch for the
                    // action's type overwrites them.
                    DataRow dtrActDetail = dtActDetail.NewRow();
                    ushort ret1 = rows[i].Field<UInt16>("RESULT");
                    ushort excption = rows[i].Field<UInt16>("EXCEPTION");

                    bool DBError = false;

                    dtrActDetail["DETAIL_ID"] = detailId;
                    dtrActDetail["ACT_ID"] = actId;
                    dtrActDetail["RESULT"] = ret1;
                    dtrActDetail["EXCEPTION"] = excption;
                    dtrActDetail["UPSERT_FLG"] = 0;
                    dtrActDetail["REQUEST_RCD_NUM"] = 0;
                    dtrActDetail["TARGET_RCD_NUM"] = 0;
                    dtrActDetail["GET_RCD_NUM"] = 0;
                    dtrActDetail["SQLCODE"] = String.Empty;
                    dtrActDetail["RETURN"] = String.Empty;
                    dtrActDetail["COMPARE"] = String.Empty;
                    dtrActDetail["COMMAND"] = String.Empty;
                    dtrActDetail["EXPECTED_VALUE"] = String.Empty;
                    dtrActDetail["DB_ERR_NO"] = String.Empty;
                    dtrActDetail["DB_ERR_MSG"] = String.Empty;

                    // comType, tableId and targetNameClass are set only for database actions.
                    // serverId is set from EXT_COM for other-application actions or later from the
                    // table's server. filter, which adds DLT_FG = 0, is used on the ALLOC,
                    // WHR_CND, EXT_COM and OP tables; filter2, without that condition, is used on
                    // DB_COM.
                    ushort comType = 0;
                    ushort tableId = 0;
                    ushort targetNameClass = 0;
                    ushort rtnType = (ushort)rowsAct[idxAct]["RTN_TYP_CD"];
                    ushort actIndexId = (ushort)rowsAct[idxAct]["ACT_ID"];
                    ushort serverId = 0;
                    string filter = string.Format("JB_ID = {0} and RTN_TYP_CD = {1} and ACT_ID = {2} and DLT_FG = 0",
                        jbId, // ジョブID
                        rtnType, // 処理状態
                        actIndexId); // 操作ID
                    string filter2 = string.Format("JB_ID = {0} and RTN_TYP_CD = {1} and ACT_ID = {2}",
                        jbId, // ジョブID
                        rtnType, // 処理状態
                        actIndexId); // 操作ID
                    if ((ushort)ActionType.DBCOM == dtrActList.Field<ushort>("ACT_TYP_CD"))
                    {
                        ushort rnum = 0;
                        ushort dnum = 0;

                        // ACTION_LOG_ID links this action to its DB_ACTION_LOG row and its
                        // VALUE_LOG rows. rnum and dnum come from VALUE_NUM and WHERE_NUM and
                        // bound how many logged before and after values are consumed below. Both
                        // stay 0 when there is no log row.
                        uint actionId = rows[i].Field<UInt32>("ACTION_LOG_ID");
                        DataRow[] drss = dsDB.Tables["DB_ACTION_LOG"].Select("ID =" + actionId);
                        if (0 < drss.Length)
                        {
                            dtrActDetail["REQUEST_RCD_NUM"] = drss[0]["REQUEST_RCD_NUM"];
                            dtrActDetail["TARGET_RCD_NUM"] = drss[0]["TARGET_RCD_NUM"];
                            dtrActDetail["GET_RCD_NUM"] = drss[0]["GET_RCD_NUM"];
                            rnum = drss[0].Field<UInt16>("VALUE_NUM");
                            dnum = drss[0].Field<UInt16>("WHERE_NUM");
                            // Empty or null database error fields are shown as a dash.
                            if (String.IsNullOrEmpty(drss[0].Field<String>("DB_ERR_NO")))
                            {
                                dtrActDetail["DB_ERR_NO"] = "-";
                            }
                            else
                            {
                                dtrActDetail["DB_ERR_NO"] = drss[0]["DB_ERR_NO"];
                            }
                            if (String.IsNullOrEmpty(drss[0].Field<String>("DB_ERR_MSG")))
                            {
                                dtrActDetail["DB_ERR_MSG"] = "-";
                            }
                            else
                            {
                                dtrActDetail["DB_ERR_MSG"] = drss[0]["DB_ERR_MSG"];
                            }
                        }

                        // The project's DB_COM row supplies the command type, table and
                        // target-name flag. Without that row, comType stays 0 and none of the
                        // command-specific rules below apply.
                        DataRow[] drs3 = this.m_nameLog.Tables["DB_COM"].Select(filter2);
                        if (0 < drs3.Length)
                        {
                            comType = drs3[0].Field<UInt16>("COM_TYP_CD");
                            tableId = drs3[0].Field<UInt16>("TBL_ID");
                            targetNameClass = drs3[0].Field<UInt16>("TRGT_NM_FG");
                            // For INSERT and SELECT, a missing target data ID shows a dash and
                            // zeroes targetNameClass, so the SQL rebuild adds no target values. A
                            // SELECT without a select data ID shows a dash for retrieved rows, and
                            // every other command type shows a dash there too.
                            if ((ushort)ProcedureType.INSERT == comType || (ushort)ProcedureType.SELECT == comType)
                            {
                                // ターゲットのレコード
                                if (0 == drs3[0].Field<UInt16>("TRGT_NM_DT_ID"))
                                {
                                    dtrActDetail["TARGET_RCD_NUM"] = "-";
                                    targetNameClass = 0;
                                }
                                else
                                {
                                    dtrActDetail["TARGET_RCD_NUM"] = 0 < drss.Length ? drss[0]["TARGET_RCD_NUM"] : dtrActDetail["TARGET_RCD_NUM"];
                                }
                                // セレクトレコード
                                if ((ushort)ProcedureType.SELECT == comType && 0 == drs3[0].Field<UInt16>("SLCT_NM_DT_ID"))
                                {
                                    dtrActDetail["GET_RCD_NUM"] = "-";
                                }
                                else
                                {
                                    dtrActDetail["GET_RCD_NUM"] = 0 < drss.Length ? drss[0]["GET_RCD_NUM"] : dtrActDetail["GET_RCD_NUM"];
                                }
                            }
                            else
                            {
                                dtrActDetail["GET_RCD_NUM"] = "-";
                            }

                            // UPSERTフラグ
                            if ((ushort)ProcedureType.UPSERT == comType
                             && (ushort)Used.USED == drs3[0].Field<UInt16>("NO_TRGT_INS_FG")
                             && (ushort)UpsertFlag.ABNORMAL == excption )
                            {
                                // This UPSERT case, where the no-target insert option is used and
                                // the logged EXCEPTION equals UpsertFlag.ABNORMAL, sets DBError.
                                // DBError later switches the SQL rebuild to the insert template
                                // and adds the where-condition fields to the allocation rows.
                                DBError = true;
                                dtrActDetail["UPSERT_FLG"] = 1;
                            }

                            // ストアド実行の戻り値
                            if ((ushort)ProcedureType.PROCEDURE == comType)
                            {
                                // 格納値データID
                                if (0 == drs3[0].Field<UInt16>("STRD_VL_DT_ID"))
                                {
                                    // A stored procedure's return value is shown only when a
                                    // storage data ID is set. It is then the first VALUE_LOG row
                                    // of the return-value type for this action, or a dash when
                                    // none was logged.
                                    dtrActDetail["RETURN"] = "-";
                                }
                                else
                                {
                                    string cndOpVlog = "ACTION_LOG_ID = " + rows[i]["ACTION_LOG_ID"] + "and VALUE_TYPE = " + ((ushort)AMDataIdDefineLib.DBValueType.VALUETYPE_RETURN).ToString();
                                    DataRow[] drsArgWk = dsDB.Tables["VALUE_LOG"].Select(cndOpVlog);
                                    if (1 <= drsArgWk.Length)
                                    {
                                        dtrActDetail["RETURN"] = drsArgWk[0].Field<string>("VALUE");
                                    }
                                    else
                                    {
                                        dtrActDetail["RETURN"] = "-";
                                    }
                                }
                            }
                        }

                        // 操作値情報
                        List<UInt16> aList = new List<UInt16>();

                        // drs1 holds the logged before values and drs2 the after values of this
                        // action, each in the order the table returns them.
                        string cnd0 = "ACTION_LOG_ID = " + rows[i]["ACTION_LOG_ID"] + "and VALUE_TYPE = " + ((ushort)AMDataIdDefineLib.DBValueType.VALUETYPE_BEFORE).ToString();
                        string cnd1 = "ACTION_LOG_ID = " + rows[i]["ACTION_LOG_ID"] + "and VALUE_TYPE = " + ((ushort)AMDataIdDefineLib.DBValueType.VALUETYPE_AFTER).ToString();
                        DataRow[] drs1 = dsDB.Tables["VALUE_LOG"].Select(cnd0);
                        DataRow[] drs2 = dsDB.Tables["VALUE_LOG"].Select(cnd1);
                        
                        List<string> dbValues = new List<string>();
                        List<string> sqlStrings;
                        List<string> sqlParams;
                        List<string> sqlValues;
                        decimal dbType;
                        string sqlMultiInsertParam;
                        List<string> sqlStringsInsert;

                        // getTemplate builds the SQL template for this job, return type and action
                        // from m_nameLog. getElement, getMultiInsertElement and getTemplateInsert
                        // take no job or action keys and are called right after it. They supply
                        // the parameter slots, value slots and insert template that the SQL text
                        // is rebuilt from below.
                        SQLTemplateIf.getTemplate(jbId, rtnType, actIndexId, this.m_nameLog, out sqlStrings, 0);
                        SQLTemplateIf.getElement(out sqlParams, out sqlValues, out dbType);

                        SQLTemplateIf.getMultiInsertElement(out sqlMultiInsertParam);
                        SQLTemplateIf.getTemplateInsert(out sqlStringsInsert);

                        // The server's DB type is found by joining the table's ACS_TBL row with
                        // SRV on SRV_ID. It is used only when exactly one row matches; otherwise
                        // it stays 0 and no NULL rewriting happens.
                        decimal iDBTypeCd = 0;
                        var dbTypeList =
                                    from xxx in this.m_nameLog.Tables["ACS_TBL"].AsEnumerable()
                                        join yyy in this.m_nameLog.Tables["SRV"].AsEnumerable() on xxx.Field<UInt16>("SRV_ID") equals yyy.Field<UInt16>("SRV_ID")
                                        where (xxx.Field<UInt16>("TBL_ID") == drs3[0].Field<UInt16>("TBL_ID"))
                                        select new { DbType = yyy.Field<decimal>("DB_TYP_CD") };
                        if (dbTypeList.Count() == 1)
                        {
                            // DB種別取得
                            iDBTypeCd = dbTypeList.ElementAt(0).DbType;
                        }

                        // pos indexes sqlParams. For a stored procedure, the first slot takes the
                        // return value, and pos moves past it only when a storage data ID exists.
                        // For example, a return value of 5 with a storage data ID puts 5 at index
                        // 0 and the first argument at index 1.
                        int pos = 0;
                        if ((ushort)ProcedureType.PROCEDURE == comType)
                        {
                            if ("-" != dtrActDetail["RETURN"].ToString())
                            {
                                sqlParams[pos] = dtrActDetail["RETURN"].ToString();
                            }
                            // 格納値データID
                            if (0 != drs3[0].Field<UInt16>("STRD_VL_DT_ID"))
                            {
                                ++pos;
                            }
                        }


                        // && binds tighter than ||, so allocation rows are built for every command
                        // other than INSERT and SELECT. For those two, they are built only when a
                        // log row exists and its retrieved-row count is not 0.
                        if ((ushort)ProcedureType.INSERT != comType && (ushort)ProcedureType.SELECT != comType || (0 < drss.Length && "0" != drss[0]["GET_RCD_NUM"].ToString()))
                        {
                            // Only allocations bound to data or to a data type, or of the four
                            // confirm-row classes, are listed, in ODR order.
                            DataRow[] drTagAlloc = this.m_nameLog.Tables["ALLOC"].Select(filter + " and (ALLOC_DT_ID <> 0 or ALLOC_DT_TYP_CD <> 0 or ALLOC_CLS_CD = " + (ushort)ValueAllocType.CONFIRM_ROW_ACQUISITON_CONST + " or ALLOC_CLS_CD = " + (ushort)ValueAllocType.CONFIRM_ROW_COUNT_CONST + " or ALLOC_CLS_CD = " + (ushort)ValueAllocType.CONFIRM_ROW_ARRAY_CONST + " or ALLOC_CLS_CD = " + (ushort)ValueAllocType.CONFIRM_AFFECTED_ROW_CONST + ")", "ODR");
                            ushort allocId = 1;

                            // cnt walks the before values in drs1, and cnt2 walks the after values
                            // in drs2. For stored procedures, constant arguments also advance a
                            // counter: cnt when their field direction is Output or InputAndOutput,
                            // cnt2 otherwise, so both counters keep pace with the argument
                            // positions.
                            int cnt = 0;
                            int cnt2 = 0;

                            foreach (DataRow dttmrow in drTagAlloc)
                            {
                                allocId = dttmrow.Field<ushort>("ALLOC_ID");


                                DataRow drAlc = dtDBActDetail.NewRow();

                                drAlc["DETAIL_ID"] = detailId;
                                drAlc["ACT_ID"] = actId;
                                drAlc["ALLOC_ID"] = allocId;

                                // フィールド情報
                                string fieldName;
                                ushort fieldType;
                                ushort direction;
                                // GetFieldName returns an empty name and zero type and direction
                                // when the project has no such field.
                                GetFieldName(tableId, dttmrow.Field<ushort>("FLD_ID"), out fieldName, out fieldType, out direction);
                                // aList records each field already written as an allocation row,
                                // so the UPSERT pass below does not list it again.
                                aList.Add(dttmrow.Field<ushort>("FLD_ID"));
                                drAlc["FLD_NM"] = fieldName;
                                drAlc["FIELD_DATA_TYPE"] = fieldType;

                                // The shown direction is Input for INSERT and SELECT, and Output
                                // for UPDATE, UPSERT and SQL. For stored procedures it is the
                                // field's own direction, with InputAndOutput shown as Output and a
                                // second Input row added below. Any other command type shows 0.
                                drAlc["ALLOCATE_DIRECTION"] = 0;

                                // 操作値
                                if ((ushort)ProcedureType.INSERT == comType || (ushort)ProcedureType.SELECT == comType )
                                {
                                    drAlc["ALLOCATE_DIRECTION"] = (ushort)CrossDirection.Input;
                                }
                                else if ((ushort)ProcedureType.UPDATE == comType
                                      || (ushort)ProcedureType.UPSERT == comType 
                                      || (ushort)ProcedureType.SQL == comType)
                                {
                                    drAlc["ALLOCATE_DIRECTION"] = (ushort)CrossDirection.Output;
                                }
                                else if ((ushort)ProcedureType.PROCEDURE == comType)
                                {
                                    if ((ushort)CrossDirection.InputAndOutput == direction)
                                    {
                                        drAlc["ALLOCATE_DIRECTION"] = (ushort)CrossDirection.Output;
                                    }
                                    else
                                    {
                                        drAlc["ALLOCATE_DIRECTION"] = (ushort)direction;
                                    }
                                }

                                drAlc["ALLOC_CLS_CD"] = dttmrow["ALLOC_CLS_CD"];
                                // A fixed constant is shown as its own value and data name, with
                                // no tag.
                                if ((ushort)ValueAllocType.CONFIRM_TARGET_FIXED_CONST == dttmrow.Field<ushort>("ALLOC_CLS_CD"))
                                {
                                    drAlc["VALUE"] = dttmrow.Field<string>("ALLOC_CNST");
                                    drAlc["ALLOCATE_TAG_NAME"] = string.Empty;
                                    drAlc["ALLOCATE_DATA_NAME"] = dttmrow.Field<string>("ALLOC_CNST");
                                    drAlc["ALLOCATE_DATA_TYPE"] = dttmrow.Field<ushort>("ALLOC_DT_TYP_CD");

                                    if ((ushort)ProcedureType.PROCEDURE == comType)
                                    {
                                        // Out,InOutを格納変数と認識
                                        if ((ushort)CrossDirection.Output == direction || (ushort)CrossDirection.InputAndOutput == direction)
                                        {
                                            cnt++;
                                        }
                                        else
                                        {
                                            cnt2++;
                                        }
                                    }

                                }
                                else if ((ushort)ValueAllocType.CONFIRM_ROW_ARRAY_CONST == dttmrow.Field<ushort>("ALLOC_CLS_CD"))
                                {
                                    drAlc["VALUE"] = string.Empty;
                                    drAlc["ALLOCATE_TAG_NAME"] = string.Empty;
                                    drAlc["ALLOCATE_DATA_NAME"] = string.Empty;
                                    drAlc["ALLOCATE_DATA_TYPE"] = dttmrow.Field<ushort>("ALLOC_DT_TYP_CD");

                                    if ((ushort)ProcedureType.PROCEDURE == comType)
                                    {
                                        if ((ushort)CrossDirection.Output == direction || (ushort)CrossDirection.InputAndOutput == direction)
                                        {
                                            cnt++;
                                        }
                                        else
                                        {
                                            cnt2++;
                                        }
                                    }

                                }
                                else
                                {
                                    // Values of bound allocations come from the log. Except for
                                    // procedure input arguments, a before value is taken only
                                    // while cnt is below rnum and its VALUE_ID equals this
                                    // ALLOC_ID. A mismatch leaves VALUE empty and cnt unchanged,
                                    // so a later allocation can still pair with that value. For
                                    // example, with allocations 1, 2, 3 and logged VALUE_IDs 1 and
                                    // 3, allocation 2 stays empty and allocation 3 gets the second
                                    // value. Procedure input arguments take the next after value
                                    // while cnt2 is below dnum.
                                    drAlc["VALUE"] = string.Empty;

                                    // ストアド以外は処理変更
                                    if ((ushort)ProcedureType.PROCEDURE != comType || (ushort)CrossDirection.Output == direction || (ushort)CrossDirection.InputAndOutput == direction)
                                    {
                                        if (cnt < rnum)
                                        {
                                            // トランザクション操作増減で発生する破綻を防止する為、更新データが取得出来た場合のみ設定
                                            if (allocId == drs1[cnt].Field<ushort>("VALUE_ID"))
                                            {
                                                drAlc["VALUE"] = drs1[cnt].Field<string>("VALUE");
                                                cnt++;
                                            }

                                            // For a stored procedure, the value also fills its
                                            // parameter slot. pos advances for every bound
                                            // allocation, whether or not a value was found.
                                            if ((ushort)ProcedureType.PROCEDURE == comType)
                                            {
                                                sqlParams[pos] = drAlc["VALUE"].ToString();
                                            }
                                        }
                                    }
                                    else if (cnt2 < dnum)
                                    {
                                        drAlc["VALUE"] = drs2[cnt2++].Field<string>("VALUE");
                                    }
                                    pos++;

                                    // 対象データ情報
                                    GetAllocData(dttmrow.Field<ushort>("ALLOC_CLS_CD"), dttmrow.Field<ushort>("ALLOC_DT_TG_ID"), dttmrow.Field<ushort>("ALLOC_DT_ID"), out string tagName, out string dataName, out ushort dataType);
                                    // GetAllocData gives empty names and type 0 for classes it
                                    // does not resolve.
                                    drAlc["ALLOCATE_TAG_NAME"] = tagName;
                                    drAlc["ALLOCATE_DATA_NAME"] = dataName;
                                    drAlc["ALLOCATE_DATA_TYPE"] = dataType;
                                    // For a fixed-row constant, the data name shows the constant
                                    // text instead of the resolved name.
                                    if ((ushort)ValueAllocType.CONFIRM_ROW_FIXED_CONST == dttmrow.Field<ushort>("ALLOC_CLS_CD"))
                                    {
                                        drAlc["ALLOCATE_DATA_NAME"] = dttmrow.Field<string>("ALLOC_CNST");
                                    }
                                }
                                drAlc["ODR"] = dttmrow.Field<ushort>("ODR");
                                dtDBActDetail.Rows.Add(drAlc);

                                // A field whose direction is InputAndOutput gets a second row
                                // marked Input. That row carries the next after value, or an empty
                                // value once dnum values are used; the first row keeps its before
                                // value.
                                if ((ushort)CrossDirection.InputAndOutput == direction)
                                {
                                    DataRow drAlc2 = dtDBActDetail.NewRow();
                                    drAlc2.ItemArray = drAlc.ItemArray;
                                    if (cnt2 < dnum)
                                    {
                                        drAlc2["VALUE"] = drs2[cnt2++].Field<string>("VALUE");
                                    }
                                    else
                                    {
                                        drAlc2["VALUE"] = string.Empty;
                                    }
                                    drAlc2["ALLOCATE_DIRECTION"] = (ushort)CrossDirection.Input;
                                    dtDBActDetail.Rows.Add(drAlc2);
                                }
                            }
                            // UPSERT挿入漏れデータの取得
                            if (DBError)
                            {
                                // For a flagged UPSERT, dbValues collects every before value,
                                // followed by the after values of the where-condition fields added
                                // here, and then fills the insert template below. The after values
                                // are read again from the first one, counted by cnt.
                                for (int k = 0; k < drs1.Length; ++k)
                                {
                                    dbValues.Add(drs1[k].Field<string>("VALUE"));
                                }

                                // 条件情報
                                DataRow[] drTagWhere = this.m_nameLog.Tables["WHR_CND"].Select(filter, "ODR");
                                cnt = 0;
                                cnt2 = 0;
                                foreach (DataRow dttmrow in drTagWhere)
                                {
                                    // Only conditions whose CMPRNG_TYP_CD equals
                                    // CrossDirection.Input and whose field is not yet listed
                                    // become rows, and those rows are shown as Output.
                                    if ((ushort)CrossDirection.Input == dttmrow.Field<ushort>("CMPRNG_TYP_CD")
                                     && !aList.Contains(dttmrow.Field<ushort>("FLD_ID")))
                                    {
                                        DataRow drAlc = dtDBActDetail.NewRow();

                                        drAlc["DETAIL_ID"] = detailId;
                                        drAlc["ACT_ID"] = actId;
                                        // ALLOC_ID comes from the first allocation of the same
                                        // field, or is 0 when the field has no allocation.
                                        drAlc["ALLOC_ID"] = 0;
                                        DataRow[] drsAltmp = this.m_nameLog.Tables["ALLOC"].Select(filter + " and (FLD_ID = " + dttmrow.Field<ushort>("FLD_ID") + " )", "ODR");
                                        if (0 < drsAltmp.Length)
                                        {
                                            drAlc["ALLOC_ID"] = drsAltmp[0].Field<ushort>("ALLOC_ID");
                                        }

                                        // フィールド情報
                                        string fieldName;
                                        ushort fieldType;
                                        ushort direction;
                                        GetFieldName(tableId, dttmrow.Field<ushort>("FLD_ID"), out fieldName, out fieldType, out direction);
                                        aList.Add(dttmrow.Field<ushort>("FLD_ID"));

                                        drAlc["FLD_NM"] = fieldName;
                                        drAlc["FIELD_DATA_TYPE"] = fieldType;

                                        drAlc["ALLOCATE_DIRECTION"] = (ushort)CrossDirection.Output;

                                        drAlc["ALLOC_CLS_CD"] = dttmrow["CMPRNG_CLS_CD"];
                                        if ((ushort)CompareClassType.FixedConst == dttmrow.Field<ushort>("CMPRNG_CLS_CD"))
                                        {
                                            drAlc["VALUE"] = dttmrow.Field<string>("CMPRNG_CNST");
                                            drAlc["ALLOCATE_TAG_NAME"] = string.Empty;
                                            drAlc["ALLOCATE_DATA_NAME"] = dttmrow.Field<string>("CMPRNG_CNST");
                                            drAlc["ALLOCATE_DATA_TYPE"] = dttmrow.Field<ushort>("CMPRNG_DT_TYP_CD");
                                        }
                                        else if ((ushort)CompareClassType.RowArrayConst == dttmrow.Field<ushort>("CMPRNG_CLS_CD"))
                                        {
                                            drAlc["VALUE"] = string.Empty;
                                            drAlc["ALLOCATE_TAG_NAME"] = string.Empty;
                                            drAlc["ALLOCATE_DATA_NAME"] = string.Empty;
                                            drAlc["ALLOCATE_DATA_TYPE"] = dttmrow.Field<ushort>("CMPRNG_DT_TYP_CD");
                                        }
                                        else
                                        {
                                            if (cnt < dnum)
                                            {
                                                drAlc["VALUE"] = drs2[cnt++].Field<string>("VALUE");
                                                dbValues.Add(drAlc["VALUE"].ToString());
                                            }
                                            else
                                            {
                                                drAlc["VALUE"] = "";
                                            }
                                            // 対象データ情報
                                            GetAllocData(dttmrow.Field<ushort>("CMPRNG_CLS_CD"), dttmrow.Field<ushort>("CMPRNG_DT_TG_ID"), dttmrow.Field<ushort>("CMPRNG_DT_ID"), out string tagName, out string dataName, out ushort dataType);
                                            drAlc["ALLOCATE_TAG_NAME"] = tagName;
                                            drAlc["ALLOCATE_DATA_NAME"] = dataName;
                                            drAlc["ALLOCATE_DATA_TYPE"] = dataType;
                                            if ((ushort)CompareClassType.RowFixedConst == dttmrow.Field<ushort>("CMPRNG_CLS_CD"))
                                            {
                                                drAlc["ALLOCATE_DATA_NAME"] = dttmrow.Field<string>("CMPRNG_CNST");
                                            }
                                        }
                                        // The order shown is the field's ODR in the FLD table, or
                                        // 0 when the field is not found. Allocation rows, by
                                        // contrast, use the allocation's ODR.
                                        drAlc["ODR"] = 0;

                                        if (0 < this.m_nameLog.Tables["FLD"].Select("TBL_ID = " + tableId + "and FLD_ID = " + dttmrow.Field<ushort>("FLD_ID")).Length)
                                        {
                                            drAlc["ODR"] = this.m_nameLog.Tables["FLD"].Select("TBL_ID = " + tableId + "and FLD_ID = " + dttmrow.Field<ushort>("FLD_ID"))[0]["ODR"];
                                        }
                                        dtDBActDetail.Rows.Add(drAlc);
                                    }
                                }
                            }
                        }

                        // The executed SQL text is rebuilt by interleaving template fragments with
                        // logged values; which values are used depends on the command type.
                        string strSql = string.Empty;

                        // For a procedure, fragment n is followed by parameter slot n while
                        // parameter slots remain, then by the value slots in order. For example,
                        // fragments s0 s1 s2 with one parameter p0 and one value v0 give s0 p0 s1
                        // v0 s2.
                        if ((ushort)ProcedureType.PROCEDURE == comType)
                        {
                            strSql = string.Empty;
                            int cnt1 = 0;
                            for (int n = 0; n < sqlStrings.Count; ++n)
                            {
                                strSql += sqlStrings[n];
                                if (sqlParams.Count > n)
                                {
                                    strSql += sqlParams[n];
                                }
                                else if (sqlValues.Count > cnt1)
                                {
                                    strSql += sqlValues[cnt1];
                                    cnt1 ++;
                                }
                            }
                        }
                        else if (DBError)
                        {
                            // For a flagged UPSERT, the insert template fragments are interleaved
                            // with dbValues by position, and fragments past the last value get
                            // nothing appended.
                            for (int n = 0; n < sqlStringsInsert.Count; ++n)
                            {
                                strSql += sqlStringsInsert[n];
                                if (dbValues.Count > n)
                                {
                                    strSql += dbValues[n];
                                }
                            }
                        }
                        else if ((ushort)ProcedureType.SQL == comType)
                        {
                            // For an SQL command, the text logged in SQLCODE is used as it is, or
                            // stays empty without a log row.
                            strSql = 0 < drss.Length ? drss[0].Field<string>("SQLCODE") : strSql;
                        }
                        else
                        {						
                            // For other commands, a parameter slot takes the before value with the
                            // same index n, and a value slot takes the next after value. For
                            // INSERT and SELECT, each further fragment takes the first after value
                            // while targetNameClass lasts. For example, fragments s0 to s3 with
                            // one parameter slot, one value slot, before value b0, after values a0
                            // a1, and an INSERT with targetNameClass 1 give s0 b0 s1 a0 s2 a0 s3.
                            int target1 = 0;
                            for (int n = 0; n < sqlStrings.Count; ++n)
                            {
                                strSql += sqlStrings[n];
                                if (sqlParams.Count > n)
                                {
                                    if (drs1.Length > n)
                                    {
                                        strSql += drs1[n].Field<string>("VALUE");
                                    }
                                }
                                else if (sqlValues.Count > target1)
                                {
                                    if (drs2.Length > target1)
                                    {
                                        strSql += drs2[target1].Field<string>("VALUE");

                                        ++target1;
                                    }
                                }
                                else if (0 < targetNameClass)
                                {
                                    if ((ushort)ProcedureType.INSERT == comType || (ushort)ProcedureType.SELECT == comType)
                                    {
                                        targetNameClass--;

                                        target1 = 0;
                                        if (drs2.Length > target1)
                                        {
                                            strSql += drs2[target1].Field<string>("VALUE");
                                            ++target1;
                                        }
                                    }
                                }
                            }
                        }

                        // For these three DB type codes, empty-string comparisons after the first
                        // WHERE become NULL tests, and the text before WHERE is left alone. The
                        // longer patterns are replaced first, so WHERE A = '' AND B != N'' becomes
                        // WHERE A IS NULL AND B IS NOT NULL. The search is case-sensitive and acts
                        // only from the first WHERE onward.
                        if (11100 == iDBTypeCd || 11200 == iDBTypeCd || 11800 == iDBTypeCd)
                        {
                            // 空文字を取得できる形に修正
                            int intWhere = strSql.IndexOf("WHERE");
                            if (-1 != intWhere)
                            {
                                string strSqlTmp = strSql.Substring(0, intWhere);
                                string strSqlTmp2 = strSql.Substring(intWhere, strSql.Length - intWhere);

                                strSqlTmp2 = strSqlTmp2.Replace("!= N''", "IS NOT NULL");
                                strSqlTmp2 = strSqlTmp2.Replace("!= ''", "IS NOT NULL");
                                strSqlTmp2 = strSqlTmp2.Replace(" = N''", " IS NULL");
                                strSqlTmp2 = strSqlTmp2.Replace(" = ''", " IS NULL");
                                strSqlTmp2 = strSqlTmp2.Replace("N''", "NULL");
                                strSqlTmp2 = strSqlTmp2.Replace("''", "NULL");

                                strSql = strSqlTmp + strSqlTmp2;
                            }
                        }
                        dtrActDetail["SQLCODE"] = strSql;

                    }
                    else if ((ushort)ActionType.APCOM == dtrActList.Field<ushort>("ACT_TYP_CD"))
                    {
                        // serverId is taken from EXT_COM here. It is replaced after the type
                        // branches when ACS_TBL has a row for tableId, which stays 0 for this
                        // action type.
                        DataRow[] drse = this.m_nameLog.Tables["EXT_COM"].Select(filter);
                        if (0 < drse.Length)
                        {
                            serverId = drse[0].Field<UInt16>("SRV_ID");
                        }
                        uint actionId = rows[i].Field<UInt32>("ACTION_LOG_ID");
                        DataRow[] drss = dsDB.Tables["AP_ACTION_LOG"].Select("ID =" + actionId);

                        if (0 < drss.Length && 0 < drse.Length)
                        {
                            // The AP details are read only when an EXT_COM row exists.
                            if (0 == drse[0].Field<UInt16>("RSLT_DT_ID"))
                            {
                                // Without a result data ID, no return value is shown; otherwise
                                // the logged return value is shown, or a dash when it is empty.
                                dtrActDetail["RETURN"] = "-";
                            }
                            else
                            {
                                string strSql = (string)drss[0]["RETURN"];
                                if (string.IsNullOrEmpty(strSql))
                                {
                                    dtrActDetail["RETURN"] = "-";
                                }
                                else
                                {
                                    dtrActDetail["RETURN"] = strSql;
                                }
                            }

                            dtrActDetail["COMMAND"] = drss[0]["COMMAND"];

                            // For the expected value without a baseline data ID, a fixed-constant
                            // baseline shows its constant and any other class shows a dash. With a
                            // baseline data ID, the logged compare value is shown, or a dash when
                            // it is empty.
                            if (0 == drse[0].Field<UInt16>("BSLN_DT_ID"))
                            {
                                if ((ushort)ValueAllocType.CONFIRM_TARGET_FIXED_CONST == drse[0].Field<UInt16>("BSLN_CLS_CD"))
                                {
                                    dtrActDetail["EXPECTED_VALUE"] = drse[0].Field<string>("BSLN_CNST");
                                }
                                else
                                {
                                    dtrActDetail["EXPECTED_VALUE"] = "-";
                                }
                            }
                            else
                            {
                                string strSql = (string)drss[0]["COMPARE"];
                                if (string.IsNullOrEmpty(strSql))
                                {
                                    dtrActDetail["EXPECTED_VALUE"] = "-";
                                }
                                else
                                {
                                    dtrActDetail["EXPECTED_VALUE"] = strSql;
                                }
                            }
                        }
                    }
                    else if ((ushort)ActionType.OPERATION == dtrActList.Field<ushort>("ACT_TYP_CD"))
                    {
                        // For an object operation, OP_NUM from the log limits how many of the
                        // action's project operations are listed, in ODR order. Without a log row
                        // it is 0, and no operation is listed.
                        uint actionId = rows[i].Field<UInt32>("ACTION_LOG_ID");
                        DataRow[] drss = dsDB.Tables["OP_ACTION_LOG"].Select("ID =" + actionId);

                        ushort opnum = 0;
                        if (0 < drss.Length)
                        {
                            opnum = drss[0].Field<UInt16>("OP_NUM");
                        }

                        DataRow[] drse = this.m_nameLog.Tables["OP"].Select(filter, "ODR");

                        string strOpCnd = "ACTION_LOG_ID = " + rows[i]["ACTION_LOG_ID"];

                        // The logged before values of the destination, source 1 and source 2 are
                        // each read at the operation's position, cnt.
                        DataRow[] drsOp0 = dsDB.Tables["VALUE_LOG"].Select(strOpCnd + " and VALUE_TYPE = " + ((ushort)AMDataIdDefineLib.DBValueType.VALUETYPE_BEFORE_OP_SUB).ToString());
                        DataRow[] drsOp1 = dsDB.Tables["VALUE_LOG"].Select(strOpCnd + " and VALUE_TYPE = " + ((ushort)AMDataIdDefineLib.DBValueType.VALUETYPE_BEFORE_OP_SRC1).ToString());
                        DataRow[] drsOp2 = dsDB.Tables["VALUE_LOG"].Select(strOpCnd + " and VALUE_TYPE = " + ((ushort)AMDataIdDefineLib.DBValueType.VALUETYPE_BEFORE_OP_SRC2).ToString());

                        ushort opId = 1;
                        int cnt = 0;
                        foreach (DataRow dttmrow in drse)
                        {
                            if (cnt >= opnum)
                            {
                                break;
                            }

                            DataRow drAlc = dtOPActDetail.NewRow();

                            drAlc["DETAIL_ID"] = detailId;
                            drAlc["ACT_ID"] = actId;
                            // OP_ID numbers the listed operations from 1 in ODR order instead of
                            // repeating the project's IDs.
                            drAlc["OP_ID"] = opId++;
                            drAlc["SUB_CLS_CD"] = dttmrow.Field<ushort>("SUB_CLS_CD");

                            GetAllocData(dttmrow.Field<ushort>("SUB_CLS_CD"), dttmrow.Field<ushort>("SUB_DT_TG_ID"), dttmrow.Field<ushort>("SUB_DT_ID"), out string tagName, out string dataName, out ushort dataType);
                            drAlc["SUB_DATA_TAG_NAME"] = tagName;
                            drAlc["SUB_DATA_NAME"] = dataName;
                            drAlc["SUB_DATA_TYPE"] = dataType;

                            // The destination value is read from the first list at this
                            // operation's position for every operation.
                            drAlc["SUB_VALUE"] = drsOp0[cnt].Field<string>("VALUE");

                            drAlc["SRC1_CLS_CD"] = dttmrow.Field<ushort>("SRC1_CLS_CD");
                            // A fixed-constant source is not read from the log, and its constant
                            // is shown as both its name and its value.
                            if ((ushort)ValueAllocType.CONFIRM_TARGET_FIXED_CONST == dttmrow.Field<ushort>("SRC1_CLS_CD"))
                            {
                                drAlc["SRC1_DATA_TAG_NAME"] = string.Empty;
                                drAlc["SRC1_DATA_NAME"] = dttmrow.Field<string>("SRC1_CNST");
                                drAlc["SRC1_DATA_TYPE"] = dttmrow.Field<ushort>("SRC1_DT_TYP_CD");

                                drAlc["SRC1_VALUE"] = dttmrow.Field<string>("SRC1_CNST");
                            }
                            else
                            {
                                // 対象データ情報
                                GetAllocData(dttmrow.Field<ushort>("SRC1_CLS_CD"), dttmrow.Field<ushort>("SRC1_DT_TG_ID"), dttmrow.Field<ushort>("SRC1_DT_ID"), out tagName, out dataName, out dataType);
                                drAlc["SRC1_DATA_TAG_NAME"] = tagName;
                                drAlc["SRC1_DATA_NAME"] = dataName;
                                drAlc["SRC1_DATA_TYPE"] = dataType;

                                drAlc["SRC1_VALUE"] = drsOp1[cnt].Field<string>("VALUE");

                                if ((ushort)ValueAllocType.CONFIRM_ROW_FIXED_CONST == dttmrow.Field<ushort>("SRC1_CLS_CD"))
                                {
                                    drAlc["SRC1_DATA_NAME"] = dttmrow.Field<string>("SRC1_CNST");
                                }
                            }


                            drAlc["OP_TYP_CD"] = dttmrow.Field<ushort>("OP_TYP_CD");

                            drAlc["SRC2_CLS_CD"] = dttmrow.Field<ushort>("SRC2_CLS_CD");
                            if ((ushort)ValueAllocType.CONFIRM_TARGET_FIXED_CONST == dttmrow.Field<ushort>("SRC2_CLS_CD"))
                            {
                                drAlc["SRC2_DATA_TAG_NAME"] = string.Empty;
                                drAlc["SRC2_DATA_NAME"] = dttmrow.Field<string>("SRC2_CNST");
                                drAlc["SRC2_DATA_TYPE"] = dttmrow.Field<ushort>("SRC2_DT_TYP_CD");

                                drAlc["SRC2_VALUE"] = dttmrow.Field<string>("SRC2_CNST");
                            }
                            else if ((ushort)ValueAllocType.OP_WHERE_ANY_COND == dttmrow.Field<ushort>("SRC2_CLS_CD"))
                            {
                                // For this class, the source 2 data ID is shown as text in the
                                // name column, with no value and type 0.
                                drAlc["SRC2_DATA_TAG_NAME"] = string.Empty;
                                drAlc["SRC2_DATA_NAME"] = dttmrow.Field<UInt16>("SRC2_DT_ID").ToString();
                                drAlc["SRC2_DATA_TYPE"] = 0;

                                drAlc["SRC2_VALUE"] = string.Empty;
                            }
                            else
                            {
                                // 対象データ情報
                                GetAllocData(dttmrow.Field<ushort>("SRC2_CLS_CD"), dttmrow.Field<ushort>("SRC2_DT_TG_ID"), dttmrow.Field<ushort>("SRC2_DT_ID"), out tagName, out dataName, out dataType);
                                drAlc["SRC2_DATA_TAG_NAME"] = tagName;
                                drAlc["SRC2_DATA_NAME"] = dataName;
                                drAlc["SRC2_DATA_TYPE"] = dataType;

                                drAlc["SRC2_VALUE"] = drsOp2[cnt].Field<string>("VALUE");

                                if ((ushort)ValueAllocType.CONFIRM_ROW_FIXED_CONST == dttmrow.Field<ushort>("SRC2_CLS_CD"))
                                {
                                    drAlc["SRC2_DATA_NAME"] = dttmrow.Field<string>("SRC2_CNST");
                                }
                            }


                            // An array size is reported only for device-component destinations
                            // whose tag is flagged as an array; otherwise it is 0.
                            ushort arysz = GetArraySize(dttmrow.Field<ushort>("SUB_CLS_CD"), dttmrow.Field<ushort>("SUB_DT_TG_ID"));
                            drAlc["ARY_SZ"] = arysz;
                            drAlc["ODR"] = dttmrow.Field<ushort>("ODR");

                            dtOPActDetail.Rows.Add(drAlc);

                            ++cnt;
                        }

                    }

                    // For actions that are not database actions, comType and tableId are still 0
                    // here.
                    dtrActList["COM_TYP_CD"] = comType;

                    // The table name and server come from ACS_TBL by tableId. A match replaces
                    // serverId, even for other-application actions; no match shows an empty table
                    // name and keeps the earlier serverId.
                    DataRow[] drCom = this.m_nameLog.Tables["ACS_TBL"].Select("TBL_ID = " + tableId);
                    if (0 < drCom.Length)
                    {
                        dtrActList["TBL_NM"] = drCom[0]["TBL_NM"];

                        serverId = drCom[0].Field<UInt16>("SRV_ID");
                    }
                    else
                    {
                        dtrActList["TBL_NM"] = string.Empty;
                    }

                    // The server name is empty when serverId matches no SRV row.
                    DataRow[] drCom2 = this.m_nameLog.Tables["SRV"].Select("SRV_ID = " + serverId);
                    if (0 < drCom2.Length)
                    {
                        dtrActList["SRV_NM"] = drCom2[0]["SRV_NM"];
                    }
                    else
                    {
                        dtrActList["SRV_NM"] = string.Empty;
                    }

                    // One detail row and one list row are added for each DETAIL_LOG entry.
                    dtActDetail.Rows.Add(dtrActDetail);
                    dtActList.Rows.Add(dtrActList);
                }
            }

            // true is returned once the summary row exists, even when no DETAIL_LOG rows were
            // found.
            return true;
        }


        /// <summary>
        /// 制御装置動作情報取得
        /// </summary>
        /// <param name="connectId">ユーザ指定コネクション確立ID</param>
        /// <param name="kind">取得種別</param>
        /// <param name="ds">制御装置動作情報一覧DataSet</param>
        /// <returns>処理結果</returns>
        public bool GetUnitInformation(ushort connectId, ushort kind, out DataSet ds)
        {
            // Runs one diagnosis or history request chosen by kind and fills in names from the
            // unit's project. Kinds 6 and 11 also save their history for GetDetailLog and
            // SetFailLogTable, and kinds 5, 6 and 11 replace m_nameLogList. The connection is left
            // open for later calls.
            bool ret = false;
            // dsErrorInfo receives the tables that are converted before being returned, for kinds
            // 1 and 5; the other kinds are filled straight into ds.
            DataSet dsErrorInfo = new DataSet();
            ds = new DataSet();
            DataSet dsErr;


            ret = CheckUnitConnect(connectId, out dsErr);
            if (ret != true)
            {
                ErrorInfo.Copy(dsErr, ds);
                return false;
            }

            // The unit's project is read again when IsNeedGetProject is set or after a disconnect
            // has cleared the manager. Success clears the flag. On failure the flag stays set, and
            // ErrorInfo.IsContinueUnitDiagnosis decides whether the request still runs with
            // whatever the manager holds or stops with the errors.
            if (IsNeedGetProject || m_unitProjectDataManager == null)
            {
                m_unitProjectDataManager = new ProjectDataManager();
                m_unitProjectDataManager.Initialize();

                // プロジェクトデータの取得
                ProjectFile projectFile = new ProjectFile(m_unitProjectDataManager);
                ret = projectFile.ReadUnitFile(ref dsErr, true);
                if (ret == true)
                {
                    IsNeedGetProject = false;
                }
                else
                {
                    IsNeedGetProject = true;
                    bool isIgnore = ErrorInfo.IsContinueUnitDiagnosis(dsErr);
                    if (isIgnore == true)
                    {
                        // エラー無視の場合、結果をtrueにして処理継続
                        ret = true;
                    }
                    else
                    {
                        ErrorInfo.Copy(dsErr, ds);
                        return false;
                    }
                }
            }
            // dsnameLog is the project snapshot used below to name servers, DB buffers, devices
            // and jobs; for kind 1 it also becomes m_nameLog.
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(m_unitProjectDataManager);
            DataSet dsnameLog;
            projectDataHelper.GetData(out dsnameLog);
            // The fetch fills a list of its own: the state monitor calls this method at the same time.
            List<DataSet> nameLogList = new List<DataSet>();

            // kekka starts abnormal, so a kind the switch does not handle, such as 7 or 8, returns
            // false with only error information.
            ushort kekka = DataAccessResult.ABNORMAL;

            switch (kind)
            {
                case 1: //制御装置情報取得要求
                    {

                        // Kind 1 requests product information, unit diagnosis and both error
                        // tables in one call.
                        DataTable[] dtArr = new DataTable[4];

                        TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "UNIT_PRODUCT_INFO", out dtArr[0]);   // 制御装置情報
                        TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "UNIT_DIAGNOSIS", out dtArr[1]);      // 診断情報(制御装置)
                        TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "UNIT_ERROR_INFO", out dtArr[2]);     // エラー情報
                        TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "UNIT_ERROR_DETAIL_INFO", out dtArr[3]);   // エラー詳細情報
                        dsErrorInfo.Tables.AddRange(dtArr);

                        kekka = DataAccessIF.MESIFUnitAccessIf.GetDiagnosis((ushort)DiagnosisType.UNIT, ref dsErrorInfo, ref dsErr);
                    }
                    break;
                // Kinds 2, 3, 4, 9 and 10 each fill a single table in ds, which the second switch
                // completes with names; kind 4 needs no names.
                case 2: //サーバー情報取得要求
                    {
                        DataTable[] dtArr = new DataTable[1];

                        TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "SERVER_DIAGNOSIS", out dtArr[0]);     // 診断情報(サーバー)

                        ds.Tables.AddRange(dtArr);

                        kekka = DataAccessIF.MESIFUnitAccessIf.GetDiagnosis((ushort)DiagnosisType.SERVER, ref ds, ref dsErr);
                    }
                    break;
                case 3: //DBバッファ情報取得要求
                    {
                        DataTable[] dtArr = new DataTable[1];

                        TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "DBBUF_DIAGNOSIS", out dtArr[0]);    // 診断情報(DBバッファ)

                        ds.Tables.AddRange(dtArr);
                        kekka = DataAccessIF.MESIFUnitAccessIf.GetDiagnosis((ushort)DiagnosisType.DBBUF, ref ds, ref dsErr);
                    }
                    break;
                case 4: //SDメモリ情報取得要求
                    {
                        DataTable[] dtArr = new DataTable[1];

                        TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "SDCARD_DIAGNOSIS", out dtArr[0]);      // 診断情報(SDメモリ)

                        ds.Tables.AddRange(dtArr);
                        kekka = DataAccessIF.MESIFUnitAccessIf.GetDiagnosis((ushort)DiagnosisType.SDCARD, ref ds, ref dsErr);
                    }
                    break;
                case 5: //履歴情報取得要求（エラー履歴）
                    {

                        {
                            // Kind 5 is the error history, requested as GetHistory type 1.
                            DataTable[] dtArr = new DataTable[2];

                            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "UNIT_ERROR_INFO", out dtArr[0]);         // エラー情報
                            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "UNIT_ERROR_DETAIL_INFO", out dtArr[1]);  // エラー詳細情報

                            dsErrorInfo.Tables.AddRange(dtArr);

                            // An empty project data set is supplied here. The data access layer
                            // fills nameLogList with the project areas that the history refers
                            // to.
                            DataSet[] dsIni = new DataSet[1];
                            // 診断情報エラー情報用プロジェクトデータ
                            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.ProjectFile, out dsIni[0]);
                            nameLogList.AddRange(dsIni);

                        }

                        // The list, seeded with one empty project DataSet, is stored as
                        // m_nameLogList. NAME_LOG_ID 1 and 2 later index it as entries 0 and 1.
                        kekka = DataAccessIF.MESIFUnitAccessIf.GetHistory((ushort)1, ref dsErrorInfo, ref nameLogList, ref dsErr);
                        m_nameLogList = nameLogList;

                    }
                    break;
                case 6: //履歴情報取得要求（シナリオ履歴）
                    {
                        {
                            // Kind 6 is the scenario history; these are the event history tables
                            // that GetDetailLog later reads from m_dAEventLog.
                            DataTable[] dtArr = new DataTable[7];

                            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "EVENT_LOG", out dtArr[0]);       // イベントログ
                            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "DETAIL_LOG", out dtArr[1]);      // 詳細ログ
                            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "DB_ACTION_LOG", out dtArr[2]);   // データベース操作ログ
                            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "AP_ACTION_LOG", out dtArr[3]);   // 他アプリ操作ログ
                            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "OP_ACTION_LOG", out dtArr[4]);   // オブジェクト操作ログ
                            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "VALUE_LOG", out dtArr[5]);       // 操作値ログ
                            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "NAME_LOG", out dtArr[6]);       // プロジェクトデータ

                            ds.Tables.AddRange(dtArr);

                            DataSet[] dsIni = new DataSet[1];
                            // 診断情報エラー情報用プロジェクトデータ
                            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.ProjectFile, out dsIni[0]);
                            nameLogList.AddRange(dsIni);

                        }

                        kekka = DataAccessIF.MESIFUnitAccessIf.GetHistory((ushort)2, ref ds, ref nameLogList, ref dsErr);
                        m_nameLogList = nameLogList;

                        // A successful scenario history is copied for GetDetailLog. A failure
                        // clears the copy, so GetDetailLog returns its empty error result until
                        // the next success.
                        if (DataAccessResult.NORMAL == kekka)
                        {
                            m_dAEventLog = ds.Copy();
                        }
                        else
                        {
                            m_dAEventLog = null;
                        }
                    }
                    break;
                case 9: //診断情報取得要求（装置）
                    {
                        DataTable[] dtArr = new DataTable[1];

                        TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "DEVICE_DIAGNOSIS", out dtArr[0]);    // 診断情報(装置)

                        ds.Tables.AddRange(dtArr);
                        kekka = DataAccessIF.MESIFUnitAccessIf.GetDiagnosis((ushort)DiagnosisType.DEVICE, ref ds, ref dsErr);
                    }
                    break;
                case 10: //試験設定情報取得要求
                    {
                        DataTable[] dtArr = new DataTable[1];

                        TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "TEST_SETTING", out dtArr[0]);    // 試験設定

                        ds.Tables.AddRange(dtArr);
                        kekka = DataAccessIF.MESIFUnitAccessIf.GetTestSetting(ref ds, ref dsErr);
                    }
                    break;
                case 11: //履歴情報取得要求（失敗履歴）
                    {

                        {
                            // Kind 11 is the failure history, requested with five tables;
                            // SetFailLogTable later reads its FAIL_LOG and DETAIL_LOG tables.
                            DataTable[] dtArr = new DataTable[5];

                            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "FAIL_LOG", out dtArr[0]);       // 失敗ログ
                            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "DETAIL_LOG", out dtArr[1]);      // 詳細ログ
                            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "DB_ACTION_LOG", out dtArr[2]);   // データベース操作ログ
                            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "VALUE_LOG", out dtArr[3]);       // 操作値ログ
                            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "NAME_LOG", out dtArr[4]);       // プロジェクトデータ
                            ds.Tables.AddRange(dtArr);


                            DataSet[] dsIni = new DataSet[1];
                            // 診断情報エラー情報用プロジェクトデータ
                            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.ProjectFile, out dsIni[0]);
                            nameLogList.AddRange(dsIni);

                        }

                        kekka = DataAccessIF.MESIFUnitAccessIf.GetHistory((ushort)3, ref ds, ref nameLogList, ref dsErr);
                        m_nameLogList = nameLogList;

                        if (DataAccessResult.NORMAL == kekka)
                        {
                            // m_dAFailLog is what GetDetailLog reads for historyId 2.
                            m_dAFailLog = ds.Copy();
                        }
                        else
                        {
                            m_dAFailLog = null;
                        }
                    }
                    break;
            }

            //ファイルからエラー一覧情報に変換
            if (DataAccessResult.NORMAL == kekka)
            {

                switch (kind)
                {
                    case 1: //制御装置情報取得要求
                        {
                            // Copies are needed because the tables belong to dsErrorInfo.
                            ds.Tables.Add(dsErrorInfo.Tables["UNIT_PRODUCT_INFO"].Copy());
                            ds.Tables.Add(dsErrorInfo.Tables["UNIT_DIAGNOSIS"].Copy());

                            // The current project serves error rows whose NAME_LOG_ID is 0; rows
                            // with other IDs switch m_nameLog through GetProjectDataWithNameLogID.
                            m_nameLog = dsnameLog;
                            ChangeErrorDetailData(dsErrorInfo, ref ds);
                        }
                        break;
                    case 2: //サーバー情報取得要求
                        {
                            // A server missing from the project keeps its diagnosis values, with
                            // an empty name, types 0 and ODR untouched.
                            foreach (DataRow row in ds.Tables["SERVER_DIAGNOSIS"].Rows)
                            {
                                string strCond = "SRV_ID = " + row.Field<UInt16>("ID").ToString();
                                DataRow[] drs = dsnameLog.Tables["SRV"].Select(strCond);
                                if (0 < drs.Length)
                                {
                                    row["SRV_NM"] = drs[0]["SRV_NM"];
                                    row["SRV_TYP_CD"] = drs[0]["SRV_TYP_CD"];
                                    row["DB_TYP_CD"] = drs[0]["DB_TYP_CD"];
                                    row["ODR"] = drs[0]["ODR"];
                                }
                                else
                                {
                                    row["SRV_NM"] = string.Empty;
                                    row["SRV_TYP_CD"] = 0;
                                    row["DB_TYP_CD"] = 0;
                                }
                            }
                        }
                        break;
                    case 3: //DBバッファ情報取得要求
                        {
                            // DB buffers are named by DB_BUF_ID, and buffers not in the project
                            // get an empty name.
                            foreach (DataRow row in ds.Tables["DBBUF_DIAGNOSIS"].Rows)
                            {
                                string strCond = "DB_BUF_ID = " + row.Field<UInt16>("ID").ToString();
                                DataRow[] drs = dsnameLog.Tables["DB_BUF"].Select(strCond);
                                if (0 < drs.Length)
                                {
                                    row["DB_BUF_NM"] = drs[0]["DB_BUF_NM"];
                                }
                                else
                                {
                                    row["DB_BUF_NM"] = string.Empty;
                                }
                            }
                        }
                        break;
                    case 5: //履歴情報取得要求（エラー履歴）
                        {
                            // Error history gets no current project, so rows whose NAME_LOG_ID is
                            // 0 find no project data. For most categories, GetErrDataString then
                            // shows only the numeric code.
                            m_nameLog = null;
                            ChangeErrorDetailData(dsErrorInfo, ref ds);
                        }
                        break;
                    case 6: //履歴情報取得要求（シナリオ履歴）
                        // Rows are walked from the end so that RemoveAt does not shift rows not
                        // yet visited. Only entries from saved project areas 1 and 2 are kept and
                        // named. For example, with rows of NAME_LOG_ID 0, 1 and 2 and saved areas
                        // [data, null], the first and last rows are removed.
                        int tmpCount = ds.Tables["EVENT_LOG"].Rows.Count;
                        for (int i = tmpCount - 1; i >= 0; i--)
                        {
                            DataRow row = ds.Tables["EVENT_LOG"].Rows[i];
                            int nameLogId = row.Field<int>("NAME_LOG_ID");
                            // 詳細取得エリア（制御装置メモリ上にエリアがない場合、画面から表示できないため削除）
                            if (1 <= nameLogId && 2 >= nameLogId && m_nameLogList.Count >= nameLogId)
                            {
                                // Names are reset before the lookup, so a job absent from the area
                                // shows an empty name and comment.
                                row["JB_NM"] = string.Empty;
                                row["CMMNT"] = string.Empty;
                                if (null != m_nameLogList[nameLogId - 1])
                                {
                                    string strCond = "JB_ID = " + row.Field<UInt16>("JB_ID").ToString();
                                    DataRow[] strCondResult = m_nameLogList[nameLogId - 1].Tables["JOB"].Select(strCond);
                                    if (0 < strCondResult.Length)
                                    {
                                        // メモリ上にエリアが存在する場合は取得したプロジェクトを画面表示
                                        row["JB_NM"] = strCondResult[0]["JB_NM"];
                                        row["CMMNT"] = strCondResult[0]["CMMNT"];
                                    }
                                }
                                else
                                {
                                    // メモリ上にエリアが存在しなかった場合は削除
                                    ds.Tables["EVENT_LOG"].Rows.RemoveAt(i);
                                }
                            }
                            else
                            {
                                // System予約エリアには問い合わせしない               
                                ds.Tables["EVENT_LOG"].Rows.RemoveAt(i);
                            }
                        }
                        break;
                    case 9: //診断情報取得要求（装置）
                        {
                            // A device type within AMValue.RallevikDeviceKindBase to
                            // AMValue.RallevikDeviceKindMax is classified first. Otherwise
                            // DF_NET_FG decides, then SNGL_NET_FG, and a device with neither flag
                            // gets NOTOPD. Devices missing from the project keep the values the
                            // unit returned.
                            foreach (DataRow row in ds.Tables["DEVICE_DIAGNOSIS"].Rows)
                            {
                                string strCond = "DEV_ID = " + row.Field<UInt16>("ID").ToString();
                                DataRow[] drs = dsnameLog.Tables["DEV"].Select(strCond);
                                if (drs.Length > 0)
                                {
                                    row["DEV_NM"] = drs[0]["DEV_NM"];
                                    row["DEV_TYP_CD"] = drs[0]["DEV_TYP_CD"];
                                    row["ODR"] = drs[0]["ODR"];

                                    UInt16 devType = drs[0].Field<UInt16>("DEV_TYP_CD");
                                    if (AMValue.RallevikDeviceKindBase <= devType && devType <= AMValue.RallevikDeviceKindMax)
                                    {
                                        row["NETWORK_TYPE"] = (ushort)NetworkType.RALLEVIK_NORMAL;
                                    }
                                    else if ((ushort)IsDefault.OK == drs[0].Field<UInt16>("DF_NET_FG"))
                                    {
                                        row["NETWORK_TYPE"] = (ushort)NetworkType.DEFAULT;
                                    }
                                    else if ((ushort)IsDefault.OK == drs[0].Field<UInt16>("SNGL_NET_FG"))
                                    {
                                        row["NETWORK_TYPE"] = (ushort)NetworkType.RALLEVIK_NORMAL;
                                    }
                                    else
                                    {
                                        row["NETWORK_TYPE"] = (ushort)NetworkType.NOTOPD;
                                    }
                                }
                            }
                        }
                        break;
                    case 10: //試験設定情報取得要求
                        {
                            // Test settings only gain job names, and rows for unknown jobs are
                            // left as returned.
                            foreach (DataRow row in ds.Tables["TEST_SETTING"].Rows)
                            {
                                string strCond = "JB_ID = " + row.Field<UInt16>("JB_ID").ToString();
                                DataRow[] drs = dsnameLog.Tables["JOB"].Select(strCond);
                                if (0 < drs.Length)
                                {
                                    row["JB_NM"] = drs[0]["JB_NM"];
                                }
                            }
                        }
                        break;
                    case 11: //履歴情報取得要求（失敗履歴）
                        {
                            SetFailLogTable(ref ds);
                        }
                        break;
                }

            }
            else
            {
                // On failure, the tables already placed in ds stay there, empty or partly filled,
                // beside the errors.
                ret = false;
            }

            // Errors are merged on every path that reached the request.
            ErrorInfo.Copy(dsErr, ds);

            return ret;
        }

        /// <summary>
        /// 制御装置一覧情報
        /// </summary>
        /// <param name="watTime">検索待ち時間</param>
        /// <param name="ds">情報DataSet</param>
        /// <returns>処理結果</returns>
        public bool GetUnitList(ushort watTime, out DataSet ds)
        {
            bool ret = false;

            // m_unitLookUpInfo is replaced on every search, and it is what ConfirmUnit later
            // searches by IP address.
            m_unitLookUpInfo = new DataSet();
            DataTable dtuni;
            dtuni = null;
            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "UNIT_LOOKUP_INFO", out dtuni);
            m_unitLookUpInfo.Tables.Add(dtuni);

            DataSet dsErrInfo = new DataSet();
            DataTable dtErrInfo;
            dtErrInfo = null;
            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "ERROR_INFO", out dtErrInfo);
            dsErrInfo.Tables.Add(dtErrInfo);

            UInt16 kekka = DataAccessIF.MESIFUnitAccessIf.LookupUnit(ref m_unitLookUpInfo, watTime, ref dsErrInfo);

            // The caller receives a copy together with the errors, whether or not the search
            // succeeded.
            ds = m_unitLookUpInfo.Copy();
            ErrorInfo.Copy(dsErrInfo, ds);

            if (kekka == DataAccessResult.NORMAL)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 制御装置確認
        /// </summary>
        /// <param name="ipAddr">制御装置のIPアドレス</param>
        /// <param name="watTime">検索待ち時間</param>
        /// <param name="ds">エラー情報</param>
        /// <returns>処理結果</returns>
        public bool ConfirmUnit(string ipAddr, ushort watTime, out DataSet ds)
        {
            bool ret = false;
            DataSet dsUnitLookUpInfo = new DataSet();
            ds = new DataSet();
            // This requires an earlier GetUnitList, since m_unitLookUpInfo is only created there.
            // The first row whose IP_ADDR text equals ipAddr exactly is sent alone in a cloned
            // table. Without a match, ds stays empty and the result is false.
            foreach (DataRow row in m_unitLookUpInfo.Tables["UNIT_LOOKUP_INFO"].Rows)
            {
                if (ipAddr == row["IP_ADDR"].ToString())
                {
                    DataTable dtuni = row.Table.Clone();
                    dtuni.Rows.Add(row.ItemArray);
                    dsUnitLookUpInfo.Tables.Add(dtuni);

                    DataTable dtErrInfo = null;
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "ERROR_INFO", out dtErrInfo);
                    ds.Tables.Add(dtErrInfo);

                    // The loop ends after the first match, whatever the result.
                    UInt16 kekka = DataAccessIF.MESIFUnitAccessIf.ConfirmUnit(ref dsUnitLookUpInfo, watTime, ref ds);
                    if (kekka != DataAccessResult.NORMAL)
                    {
                        break;
                    }
                    else
                    {
                        ret = true;
                        break;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 制御装置操作
        /// </summary>
        /// <param name="connectId">ユーザ指定コネクション確立ID</param>
        /// <param name="opeType">操作種別</param>
        /// <param name="ds">制御装置操作情報一覧DataSet</param>
        /// <param name="isForce">強制実行</param>
        /// <returns>処理結果</returns>
        public bool OperationUnit(ushort connectId, ushort opeType, out DataSet ds, bool isForce = false)
        {
            // Runs one unit operation chosen by opeType. Cases 1 and 2 take their result from
            // ProjectFile and work on the application's shared project, not on
            // m_unitProjectDataManager. Cases 3, 4, 5 and 8 return the data access code.
            bool ret = false;
            ushort kekka = DataAccessResult.ABNORMAL;

            BusinessManager businessManager;
            ProjectDataManager projectDataManager;
            ProjectFile projectFile;

            // 今回の処理で接続した場合のみ切断する
            bool isProcessConnect = (-1 == m_connectId) ? true : false;
            
            // isProcessConnect was taken before connecting, so a connection opened by an earlier
            // call stays open and only one opened here is closed.
            ret = CheckUnitConnect(connectId, out ds);

            if (true == ret)
            {
                // ret is reset so that each case sets it; a normal kekka still forces true at the
                // end.
                ret = false;
                switch (opeType)
                {
                    case 1: //制御装置情報表示要求
                        businessManager = BusinessManager.Instance();
                        projectDataManager = businessManager.ProjectDataManager;
                        projectFile = new ProjectFile(projectDataManager);
                        ret = projectFile.ReadUnitFile(ref ds, false);
                        break;
                    case 2: //制御装置情報書込要求

                        businessManager = BusinessManager.Instance();
                        projectDataManager = businessManager.ProjectDataManager;
                        projectFile = new ProjectFile(projectDataManager);
                        ret = projectFile.WriteUnitFile(ref ds);

                        break;
                    case 3: //制御装置動作停止要求
                        kekka = DataAccessIF.MESIFUnitAccessIf.StopUnitBehavior(ref ds);
                        break;
                    case 4:	//制御装置動作開始要求
                        kekka = DataAccessIF.MESIFUnitAccessIf.StartUnitBehavior(ref ds);
                        break;
                    case 5: //制御装置取込み要求
                        // isForce is used only by this case.
                        kekka = DataAccessIF.MESIFUnitAccessIf.UpdateUnitProject(isForce, ref ds);
                        break;
                    case 8: //制御装置エラー情報クリア要求
                        kekka = DataAccessIF.MESIFUnitAccessIf.ClearErrorInfo(ref ds);
                        break;
                    // Kinds without a unit request, such as the connection test (7), return the
                    // connection check result.
                    default:
                        ret = true;
                        break;
                }

                if (isProcessConnect)
                {
                    //コネクションを切断する
                    DisconnectUnit(ref ds);
                }
            }

            // A normal data access code makes the result true even if the disconnect that follows
            // it failed. Cases 1 and 2 leave kekka abnormal and keep the ProjectFile result.
            if (kekka == DataAccessResult.NORMAL)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// SDフォーマット実行
        /// </summary>
        /// <param name="connectId">ユーザ指定コネクション確立ID</param>
        /// <param name="ds">制御装置操作情報一覧DataSet</param>
        /// <returns>処理結果</returns>
        public bool SetSDFormatExecution(ushort connectId, out DataSet ds)
        {
            bool ret = false;

            // The format request is sent only when connected, and the connection is left open.
            ret = CheckUnitConnect(connectId, out ds);
            if (true == ret)
            {
                UInt16 kekka = DataAccessIF.MESIFUnitAccessIf.OperateSDMemory((ushort)OpeType.SD_CARD_FILE_SYSTEM_FORMAT, ref ds);

                if (kekka == DataAccessResult.NORMAL)
                {
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// DBバッファ操作
        /// </summary>
        /// <param name="connectId">ユーザ指定コネクション確立ID</param>
        /// <param name="dbBuuferId">DBバッファID</param>
        /// <param name="opeType">操作種別</param>
        /// <param name="ds">制御装置操作情報一覧DataSet</param>
        /// <returns>処理結果</returns>
        public bool OperateDBBuffer(ushort connectId, ushort dbBuuferId, ushort opeType, out DataSet ds)
        {
            bool ret = false;
            // kekka starts normal, and only a return code of exactly 1 turns a connected call's
            // result to false.
            UInt16 kekka = DataAccessResult.NORMAL;

            ret = CheckUnitConnect(connectId, out ds);

            if (true == ret)
            {
                kekka = DataAccessIF.MESIFUnitAccessIf.OperateDBBuffer(dbBuuferId, opeType, ref ds);

                if (1 == kekka)
                {
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// 制御装置情報取得中止要求処理
        /// </summary>
        /// <returns>処理結果(falseの場合は処理失敗にかかわらずErrorInfoに失敗原因を格納して返す)</returns>
        public bool AbortDataAccess(out DataSet dsErr)
        {
            bool ret = false;
            dsErr = new DataSet();

            DataTable dtErrInfo;
            dtErrInfo = null;
            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "ERROR_INFO", out dtErrInfo);
            dsErr.Tables.Add(dtErrInfo);

            // No connection is needed. The request goes through DataAccessControlIf with the flag
            // set to true, and dsErr carries the ERROR_INFO table in every case.
            UInt16 kekka = DataAccessControlIf.AbortMESIFUnitAccess(ref dsErr, true);

            if (kekka == DataAccessResult.NORMAL)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 制御装置情報取得進捗取得要求処理
        /// </summary>
        /// <param name="ds">制御機具情報取得進捗取得DataSet(進捗情報、エラー情報)</param>
        /// <returns>処理結果(falseの場合は処理失敗にかかわらずErrorInfoに失敗原因を格納して返す)</returns>
        public bool GetProgress(out DataSet ds)
        {
            bool ret = false;
            DataSet dsProgress = new DataSet();
            DataSet dsErrInfo = new DataSet();

            DataTable dtProgress;
            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "PROGRESS_INFO", out dtProgress);
            DataTable dtErr;
            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "ERROR_INFO", out dtErr);
            dsProgress.Tables.Add(dtProgress);
            dsErrInfo.Tables.Add(dtErr);

            // ds holds a copy of the error table in every case; PROGRESS_INFO is added only when
            // the request succeeds.
            UInt16 kekka = DataAccessControlIf.GetProgressMESIFUnitAccess(ref dsProgress, ref dsErrInfo);

            ds = dsErrInfo.Copy();

            if (kekka == DataAccessResult.NORMAL)
            {
                ds.Tables.Add(dsProgress.Tables["PROGRESS_INFO"].Copy());
                ret = true;
            }

            return ret;
        }


        /// <summary>
        /// 制御装置履歴情報削除
        /// </summary>
        /// <param name="connectId">ユーザ指定コネクション確立ID</param>
        /// <param name="type">不要データの削除条件指定</param>
        /// <returns>処理結果</returns>
        public bool ClearHistory(ushort connectId, ushort type, out DataSet dsErr)
        {
            // type is passed on unchanged, and the connection is left open.
            bool ret = CheckUnitConnect(connectId, out dsErr);

            if (true == ret)
            {
                UInt16 kekka = DataAccessIF.MESIFUnitAccessIf.ClearHistory(type, ref dsErr);

                if (DataAccessResult.NORMAL != kekka)
                {
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// 性能情報ピーク値クリア要求（トリガ）
        /// </summary>
        /// <param name="connectId">接続先情報ID</param>
        /// <param name="dsErr">エラー出力用</param>
        /// <returns>処理結果</returns>
        public bool ClearPerformanceTrigger(ushort connectId, out DataSet dsErr)
        {
            // Trigger peaks are cleared as a whole, so type and target are sent as 0.
            bool ret = CheckUnitConnect(connectId, out dsErr);
            if (true == ret)
            {
                //クリアに必要な情報
                //性能情報種別 4：トリガバッファ
                //対象種別     今回はなし
                //対象格納DBバッファ識別ID
                UInt16 kekka = DataAccessIF.MESIFUnitAccessIf.ClearPeakValue((ushort)PerfIni.Trigger, 0, 0, ref dsErr);
                if (DataAccessResult.NORMAL != kekka)
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// 性能情報ピーク値クリア要求（サーバ）
        /// </summary>
        /// <param name="connectId">接続先情報ID</param>
        /// <param name="type">クリア対象種別</param>
        /// <param name="target">クリア対象サーバID</param>
        /// <param name="dsErr">エラー出力用</param>
        /// <returns>処理結果</returns>
        public bool ClearPerformanceServer(ushort connectId, ushort type, ushort target, out DataSet dsErr)
        {
            bool ret = CheckUnitConnect(connectId, out dsErr);
            if (true == ret)
            {
                //クリアに必要な情報
                //性能情報種別 2：サーバ
                //対象種別     0：一括/1：個別
                //対象格納DBバッファ識別ID
                UInt16 kekka = DataAccessIF.MESIFUnitAccessIf.ClearPeakValue((ushort)PerfIni.Srv, type, target, ref dsErr);
                if (DataAccessResult.NORMAL != kekka)
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// 性能情報ピーク値クリア要求（デバイス）
        /// </summary>
        /// <param name="connectId">接続先情報ID</param>
        /// <param name="type">クリア対象種別</param>
        /// <param name="target">クリア対象デバイスID</param>
        /// <param name="dsErr">エラー出力用</param>
        /// <returns>処理結果</returns>
        public bool ClearPerformanceDevice(ushort connectId, ushort type, ushort target, out DataSet dsErr)
        {
            bool ret = CheckUnitConnect(connectId, out dsErr);
            if (true == ret)
            {
                //クリアに必要な情報
                //性能情報種別 3：デバイス
                //対象種別     0：一括/1：個別
                //対象格納DBバッファ識別ID
                UInt16 kekka = DataAccessIF.MESIFUnitAccessIf.ClearPeakValue((ushort)PerfIni.Dev, type, target, ref dsErr);
                if (DataAccessResult.NORMAL != kekka)
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// 性能情報ピーク値クリア要求（DBバッファ）
        /// </summary>
        /// <param name="connectId">接続先情報ID</param>
        /// <param name="dbbufferId">クリア対象格納DBバッファ識別ID</param>
        /// <param name="target">クリア対象種別</param>
        /// <param name="dsErr">エラー出力用</param>
        /// <returns>処理結果</returns>
        public bool ClearDBBuffer(ushort connectId, ushort dbbufferId, ushort target, out DataSet dsErr)
        {
            // The argument order differs from the other clear methods: target is sent as the clear
            // type and dbbufferId as the target ID.
            bool ret = CheckUnitConnect(connectId, out dsErr);
            if (true == ret)
            {
                //クリアに必要な情報
                //性能情報種別 1：DBバッファ
                //対象種別     0：一括/1：個別
                //対象格納DBバッファ識別ID
                UInt16 kekka = DataAccessIF.MESIFUnitAccessIf.ClearPeakValue((ushort)PerfIni.DBBUF, target, dbbufferId, ref dsErr);
                if (DataAccessResult.NORMAL != kekka)
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// 試験設定変更
        /// </summary>
        /// <param name="connectId">接続先情報ID</param>
        /// <param name="ds">試験設定</param>
        /// <param name="dsErr">エラー出力用</param>
        /// <returns>処理結果</returns>
        public bool ChangeTestSetting(ushort connectId, DataSet ds, out DataSet dsErr)
        {
            bool ret = CheckUnitConnect(connectId, out dsErr);
            if (true == ret)
            {
                UInt16 kekka = DataAccessIF.MESIFUnitAccessIf.ChangeTestSetting(ref ds, ref dsErr);
                if (DataAccessResult.NORMAL != kekka)
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// 制御装置切断
        /// </summary>
        public void Disconnect()
        {
            // The disconnect errors go into a throwaway DataSet, so callers of this method do not
            // see them.
            DataSet ds = new DataSet();
            DisconnectUnit(ref ds);
        }

        /// <summary>
        /// 診断ファイル作成
        /// </summary>
        /// <param name="filePath">出力先パス</param>
        /// <param name="ds">エラー情報</param>
        /// <returns>処理結果</returns>
        public bool CreateDiagnoseFile(string filePath, ref DataSet ds)
        {
            bool ret = false;
            string fileName;
            string dirPath;
            // A path without an extension is taken as a directory with no file name; otherwise the
            // path is split. For example, C:\out gives directory C:\out, while C:\out\diag.csv
            // gives file diag.csv in C:\out.
            if (string.IsNullOrEmpty(Path.GetExtension(filePath)))
            {
                fileName = string.Empty;
                dirPath = filePath;
            }
            else
            {
                fileName = Path.GetFileName(filePath);
                dirPath = Path.GetDirectoryName(filePath);
            }

            DataSet dsProject = new DataSet();
            // An empty DataSet with the project-file layout is passed, and no connection is opened
            // here.
            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.ProjectFile, out dsProject);

            DataTable dtErr;
            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "ERROR_INFO", out dtErr);
            // The caller's ds must not already hold an ERROR_INFO table, because adding a second
            // table with the same name throws.
            ds.Tables.Add(dtErr);

            UInt16 kekka = DataAccessIF.ProjectDataAccessIf.WriteFile((ushort)ProjectFileType.DiagnoseFile, fileName, dirPath, dsProject, ref ds);
            if (kekka == DataAccessResult.NORMAL)
            {
                ret = true;
            }
            else
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 制御装置確立要求処理
        /// </summary>
        /// <returns>処理結果</returns>
        /// <remarks>制御装置との確立を要求する</remarks>
        internal bool CheckUnitConnect(ushort connectId, out DataSet ds)
        {
            // The connection is opened only when none is recorded. With one open, true is returned
            // at once, connectId is not checked, and ds holds only an empty ERROR_INFO.
            bool ret = true;
            ds = new DataSet();

            DataTable errTb;
            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "ERROR_INFO", out errTb);
            ds.Tables.Add(errTb);

            if (-1 == m_connectId)
            {
                BusinessManager businessManager = BusinessManager.Instance();
                ProjectDataManager projectDataManager = businessManager.ProjectDataManager;

                ConnectionsHelper connectionsHelper = new ConnectionsHelper(projectDataManager);

                DataTable dt;
                // For an unknown connection setting, an empty unnamed table is added next to
                // ERROR_INFO and false is returned.
                ret = connectionsHelper.GetConnectionData(connectId, out dt);
                if (false == ret)
                {
                    
                    DataTable errtable = new DataTable();
                    ds.Tables.Add(errtable);
                    return ret;
                }

                // コネクション識別IDのDataSetはかならず確保する
                DataTable dtConnect;
                // m_connectInfo is created once and reused. Clearing its rows keeps exactly one
                // connection row, which DisconnectUnit later sends.
                if (null == m_connectInfo)
                {
                    m_connectInfo = new DataSet();
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "UNIT_CONNECT_INFO", out dtConnect);
                    m_connectInfo.Tables.Add(dtConnect);
                }
                else
                {
                    m_connectInfo.Tables["UNIT_CONNECT_INFO"].Rows.Clear();
                }

                DataRow dtrDt = m_connectInfo.Tables["UNIT_CONNECT_INFO"].NewRow();
                    
                // コネクション情報から制御装置接続情報に変換
                // 接続種別
                dtrDt["CONNECT_TYPE"] = dt.Rows[0]["CNCT_TYP_CD"];

                IPAddress ipAddr;
                if (false == IPAddress.TryParse((string)dt.Rows[0]["IP_ADDR"], out ipAddr))
                {
                    ipAddr = new IPAddress(0);
                }
                dtrDt["IP_ADDR"] = ipAddr;

                //認証機能
                if (1 == dt.Rows[0].Field<UInt16>("AUTH_FG"))
                {
                    // あれば入力値を出力
                    dtrDt["USR_NM"] = dt.Rows[0]["USR_NM"];
                    dtrDt["PSW"] = dt.Rows[0]["PSW"];
                }
                else
                {
                    // なければ空白で
                    dtrDt["USR_NM"] = string.Empty;
                    dtrDt["PSW"] = string.Empty;
                }

                // Only AUTH_FG 1 sends the stored user name and password; any other value sends
                // empty ones, with the flag copied as it is.
                dtrDt["AUTH_FG"] = dt.Rows[0].Field<UInt16>("AUTH_FG");

                m_connectInfo.Tables["UNIT_CONNECT_INFO"].Rows.Add(dtrDt);    

                // m_connectId is set only on success, so a failed connect leaves -1 and the next
                // call tries again.
                UInt16 kekka = DataAccessIF.MESIFUnitAccessIf.ConnectUnit(ref m_connectInfo, ref ds);
                if (kekka == (ushort)MESIFReturn.NORMAL)
                {
                    m_connectId = (short)connectId;
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }
            return ret;
        }

        private bool GetUnitProject(out DataSet ds, ref DataSet dsErr)
        {
            DataSet dsProject;
            ProjectFile projectFile;
            bool ret;

            // The project is read once per connection. On a failed read the new manager is still
            // kept, so later calls skip the read until DisconnectUnit clears it.
            if (m_unitProjectDataManager == null)
            {
                m_unitProjectDataManager = new ProjectDataManager();
                m_unitProjectDataManager.Initialize();

                projectFile = new ProjectFile(m_unitProjectDataManager);
                ret = projectFile.ReadUnitFile(ref dsErr, true);
                if (false == ret)
                {
                    ds = new DataSet();
                    return false;
                }
            }


            // The returned DataSet is built from the manager on each call.
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(m_unitProjectDataManager);
            projectDataHelper.GetData(out dsProject);

            ds = dsProject;

            return true;

        }

        private bool GetProjectDataWithNameLogID()
        {
            // Selects m_nameLog from m_nameLogId and reports whether project data is available. -1
            // gives the one-shot project even when it is null, and 0 keeps the current m_nameLog
            // and succeeds only if it is set. 1 or 2 take that area of m_nameLogList when the area
            // is saved, and anything else clears m_nameLog. For example, ID 2 with a one-entry
            // list clears m_nameLog and returns false.
            bool ret = false;
            // 0：原因事象特定時に使う，1～2:詳細診断結果画面で取得した時，-1：初期化
            if (-1 == this.m_nameLogId)
            {
                m_nameLog = m_OneShotDs;

                ret = true;
            }
            else if (0 == this.m_nameLogId)
            {
                // 原因事象特定時に既に取得していた場合、原因事象特定時に取得した値を使用する
                if (null != this.m_nameLog)
                {
                    ret = true;
                }
            }
            else if (1 <= this.m_nameLogId && 2 >= m_nameLogId && m_nameLogList.Count >= m_nameLogId)
            {
                // 取得した番号1～2、その番号のプロジェクトデータが存在する場合のみ指定
                if (null != m_nameLogList[m_nameLogId - 1])
                {
                    m_nameLog = m_nameLogList[m_nameLogId - 1];
                    ret = true;
                }
                else
                {
                    m_nameLog = null;
                }
            }
            else
            {
                m_nameLog = null;
            }

            return ret;
        }


        private string ChangeJobName(int id)
        {
            // An empty name is returned when the job is not in m_nameLog, and m_nameLog must be
            // set before the call.
            string jobName = string.Empty;

            DataRow[] jobRows;
            string filter = "JB_ID = " + id.ToString();
            jobRows = this.m_nameLog.Tables["JOB"].Select(filter);
            if (0 < jobRows.Length)
            {
                jobName = jobRows[0].Field<String>("JB_NM");
            }

            return jobName;
        }

        /// <summary>
        /// フィールド名称取得
        /// </summary>
        /// <param name="tableId">テーブル</param>
        /// <param name="fieldId">フィールドID</param>
        /// <param name="fieldName">フィールド名称</param>
        /// <param name="fieldType">フィールド型</param>
        /// <param name="direction">フィールド方向</param>
        private void GetFieldName(ushort tableId, ushort fieldId, out string fieldName, out ushort fieldType, out ushort direction)
        {
            fieldName = string.Empty;
            fieldType = 0;
            direction = 0;

            string filter = "TBL_ID = " + tableId + "and FLD_ID = " + fieldId;

            // Only the first FLD row matching both the table and the field is used.
            DataRow[] drs = this.m_nameLog.Tables["FLD"].Select(filter);
            if (0 < drs.Length)
            {
                fieldName = drs[0].Field<String>("FLD_NM");
                fieldType = drs[0].Field<UInt16>("DB_DT_TYP_CD");
                direction = drs[0].Field<UInt16>("FLD_DIRC_CD");
            }

        }

        /// <summary>
        /// 対象データ情報取得
        /// </summary>
        /// <param name="classCode">対象データ種別</param>
        /// <param name="tagId">対象ID(装置タグ、その他系番)</param>
        /// <param name="dataId">対象データID</param>
        /// <param name="tagName">対象タグ名称</param>
        /// <param name="dataName">対象データ名称</param>
        /// <param name="dataType">対象データ型</param>
        /// <returns>なし</returns>
        private void GetAllocData(ushort classCode, ushort tagId, ushort dataId, out string tagName, out string dataName, out ushort dataType)
        {
            tagName = string.Empty;
            dataName = string.Empty;
            dataType = 0;

            string strCnd;
            DataRow[] drs;
            DataRow[] drs2;

            // Only DEV_CMP uses tagId. The device tag must exist, and a component with the same
            // TG_ID and CMPNT_ID must exist, or all outputs stay empty. The variable classes look
            // up their own tables by data ID.
            switch (classCode)
            {
                case ((ushort)ValueAllocType.DEV_CMP):
                    strCnd = "TG_ID = " + tagId.ToString();
                    drs = this.m_nameLog.Tables["DEV_TAG"].Select(strCnd);

                    if (0 < drs.Length)
                    {
                        //制御装置タグ検索
                        strCnd = strCnd + " and CMPNT_ID = " + dataId.ToString();
                        drs2 = this.m_nameLog.Tables["CMPNT"].Select(strCnd);

                        if (0 < drs2.Length)
                        {
                            tagName = drs[0].Field<String>("TG_NM");
                            dataName = drs2[0].Field<String>("CMPNT_NM");
                            dataType = drs2[0].Field<UInt16>("DT_TYP_CD");
                        }
                    }
                        break;
                case ((ushort)ValueAllocType.GLBL_VAR):
                    strCnd = "GLBL_VAR_ID = " + dataId.ToString();
                    drs = this.m_nameLog.Tables["GLBL_VAR"].Select(strCnd);

                    if (0 < drs.Length)
                    {
                        dataName = drs[0].Field<String>("GLBL_VAR_NM");
                        dataType = drs[0].Field<UInt16>("DT_TYP_CD");
                    }
                    break;
                case ((ushort)ValueAllocType.SYS_VAR):
                    strCnd = "SYS_VAR_ID = " + dataId.ToString();
                    drs = this.m_nameLog.Tables["SYS_VAR"].Select(strCnd);

                    if (0 < drs.Length)
                    {
                        dataName = drs[0].Field<String>("SYS_VAR_NM");
                        dataType = drs[0].Field<UInt16>("DT_TYP_CD");
                    }
                    break;
                case ((ushort)ValueAllocType.LCL_VAR):
                    strCnd = "LCL_VAR_ID = " + dataId.ToString();
                    drs = this.m_nameLog.Tables["LCL_VAR"].Select(strCnd);

                    if (0 < drs.Length)
                    {
                        dataName = drs[0].Field<String>("LCL_VAR_NM");
                        dataType = drs[0].Field<UInt16>("DT_TYP_CD");
                    }
                    break;
                case ((ushort)ValueAllocType.CONFIRM_ROW_ACQUISITON_CONST):
                case ((ushort)ValueAllocType.CONFIRM_ROW_COUNT_CONST):
                case ((ushort)ValueAllocType.CONFIRM_AFFECTED_ROW_CONST):
                    // Confirm-row classes have no names, only a fixed data type code.
                    dataType = 401;
                    break;
                case ((ushort)ValueAllocType.CONFIRM_ROW_FIXED_CONST):
                    dataType = 301;
                    break;
                default:
                    break;
            }


        }


        /// <summary>
        /// 制御装置切断要求処理
        /// </summary>
        /// <returns>処理結果</returns>
        /// <remarks>制御装置との切断要求</remarks>
        internal Boolean DisconnectUnit(ref DataSet ds)
        {
            bool ret = false;
            // Without connection information nothing was ever connected, and true is returned
            // without a request. m_connectInfo is kept after a disconnect, so a later call sends
            // another disconnect request.
            if (null != m_connectInfo)
            {

                DataTable dtErr;

                // ERROR_INFO is added when absent, so callers can pass any DataSet that is not
                // null.
                if (false == ds.Tables.Contains("ERROR_INFO"))
                {
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "ERROR_INFO", out dtErr);
                    ds.Tables.Add(dtErr);
                }
                
                UInt16 kekka = DataAccessIF.MESIFUnitAccessIf.DisconnectUnit(ref m_connectInfo, ref ds);
                // Only a successful disconnect forgets the connection ID and the unit project, so
                // the next request reconnects and rereads the project. A failed disconnect leaves
                // both in place.
                if (kekka == (ushort)MESIFReturn.NORMAL)
                {
                    ret = true;
                    m_unitProjectDataManager = null;
                    m_connectId = -1;
                }
            }
            else
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 接続ID
        /// </summary>
        /// <value>接続ID</value>
        internal short ConnectId
        {
            get
            {
                return this.m_connectId;
            }
            set
            {
                // Setting -1 makes the next CheckUnitConnect open a new connection; any other
                // value makes it treat the connection as already open.
                this.m_connectId = value;
            }
        }

        /// <summary>
        /// エラー一覧情報→エラー詳細情報返還
        /// </summary>
        /// <param name="dsErrInfo">エラー情報</param>
        /// <param name="ds">エラー結果</param>
        /// <param name="jobOrder">ジョブ順番</param>
        /// <returns>なし</returns>
        private void ChangeErrorDetailData(DataSet dsErrInfo, ref DataSet ds, ushort jobOrder = 0)
        {
            // Converts the unit's error detail rows into display rows whose DATA text names the
            // object they refer to. The view sorted on DETAIL_INFO_ID lets FindRows locate each
            // detail row's parent error row, whose NAME_LOG_ID selects the project data.
            // CreateDicTagID must run first, because component entries look up their tag in
            // m_tagIdDic.
            DataTable ttmpTable = dsErrInfo.Tables["UNIT_ERROR_INFO"].Copy();
            DataTable ttmpDetaiLtable;
            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.CommonDBDsvFile, "UNIT_ERROR_DETAIL_INFO", out ttmpDetaiLtable);

            DataView ttmpErrView = ttmpTable.DefaultView;
            ttmpErrView.Sort = "DETAIL_INFO_ID";

            DataView dv = dsErrInfo.Tables["UNIT_ERROR_DETAIL_INFO"].DefaultView;
            CreateDicTagID(dv, ttmpErrView );

            foreach (DataRow dr in dsErrInfo.Tables["UNIT_ERROR_DETAIL_INFO"].Rows)
            {
                DataRow Ttmpdr = ttmpDetaiLtable.NewRow();

                // rowView[0] requires a parent error row with the same DETAIL_INFO_ID.
                DataRowView[] rowView = ttmpErrView.FindRows(dr["DETAIL_INFO_ID"]);

                m_nameLogId = (int)rowView[0]["NAME_LOG_ID"];
                // Its result is not checked: when no project data is found, m_nameLog is null or
                // unchanged, and GetErrDataString falls back to the numeric code for most
                // categories when it is null.
                GetProjectDataWithNameLogID();
                Ttmpdr["DETAIL_INFO_ID"] = dr["DETAIL_INFO_ID"];
                Ttmpdr["DISP_NO"] = dr["DISP_NO"];
                Ttmpdr["CATEGORY"] = dr["CATEGORY"];
                Ttmpdr["SUBCATEGORY"] = dr["SUBCATEGORY"];
                Ttmpdr["DATA"] = GetErrDataString( dr, jobOrder);

                ttmpDetaiLtable.Rows.Add(Ttmpdr);
            }

            // Both tables are added to ds, so ds must not already hold tables with these names.
            ds.Tables.Add(ttmpTable);
            ds.Tables.Add(ttmpDetaiLtable);
        }

        /// <summary>
        /// エラー情報名称情報の変換
        /// </summary>
        /// <param name="row">エラー詳細情報行</param>
        /// <param name="jobOrder">ジョブ順番</param>
        /// <returns>エラー詳細情報</returns>
        private string GetErrDataString(DataRow row, ushort jobOrder = 0)
        {
            // The text starts as the DATA code in decimal, and a matching project row, looked up
            // by ODR, appends a colon and its name. For example, a DEV entry with DATA 4 and a
            // device of ODR 4 named Line1 gives 4:Line1. STATUS and RETURN_CODE entries are shown
            // as four upper-case hex digits, so 255 gives 00FF.
            string errMsg = string.Empty;

            ushort CategoryCode = (ushort)row.Field<UInt16>("CATEGORY");
            ushort SubcategoryCode = (ushort)row.Field<UInt16>("SUBCATEGORY");
            ushort DataCode = (ushort)row.Field<UInt16>("DATA");
            errMsg = DataCode.ToString();

            if (null == m_nameLog)
            {
                // Without project data, only categories 512 to 514 continue, and all others return
                // the bare code.
                if (512 > CategoryCode || 514 < CategoryCode)
                {
                    // ファイル判定エラー
                    return errMsg;
                }
            }

                DataRow[] drs;
                switch (CategoryCode)
                {
                    case (ushort)ErrorCode.SYSTEM_INFO:
                        switch (SubcategoryCode)
                        {
                            case (ushort)ErrInfDetCode.JOB:
                                if (0 != jobOrder)
                                {
                                    // ジョブ順番を表示する為に取得したジョブ番号に差し換える
                                    DataCode = (ushort)jobOrder;
                                    errMsg = DataCode.ToString();
                                }
                                
                                // When jobOrder is non-zero it has replaced the code above, and in
                                // either case the job is looked up by that order.
                                drs = this.m_nameLog.Tables["JOB"].Select("ODR =" + DataCode);
                                if (0 < drs.Length)
                                {
                                    errMsg = errMsg + ":" + drs[0].Field<String>("JB_NM");
                                }
                                break;
                            case (ushort)ErrInfDetCode.DEVICE:
                                drs = this.m_nameLog.Tables["DEV"].Select("ODR =" + DataCode);
                                if (0 < drs.Length)
                                {
                                    errMsg = errMsg + ":" + drs[0].Field<String>("DEV_NM");
                                }
                                break;
                            case (ushort)ErrInfDetCode.DEV_TAG:
                                drs = this.m_nameLog.Tables["DEV_TAG"].Select("ODR =" + DataCode);
                                if (0 < drs.Length)
                                {
                                    errMsg = errMsg + ":" + drs[0].Field<String>("TG_NM");
                                }
                                break;
                            case (ushort)ErrInfDetCode.DEV_COMPNT:
                                // The component's tag comes from m_tagIdDic, keyed by
                                // DETAIL_INFO_ID, DISP_NO and CATEGORY joined with underscores. A
                                // DEV_TAG entry with the same three values must therefore have
                                // been indexed by CreateDicTagID, or the dictionary lookup throws.
                                string tagkey = row["DETAIL_INFO_ID"] + "_" + row["DISP_NO"] + "_" + row["CATEGORY"];
                                UInt16 tagId = m_tagIdDic[tagkey];
                                drs = this.m_nameLog.Tables["CMPNT"].Select("TG_ID = " + tagId + " and ODR =" + DataCode);
                                if (0 < drs.Length)
                                {
                                    errMsg = errMsg + ":" + drs[0].Field<String>("CMPNT_NM");
                                }
                                break;
                            default:
                                break;
                        }

                        break;
                    case (ushort)ErrorCode.PROJECT_DATA:
                        switch (SubcategoryCode)
                        {
                            case (ushort)PrjErrDetCode.JOB:
                                if (0 != jobOrder)
                                {
                                    // ジョブ順番を表示する為に取得したジョブ番号に差し換える
                                    DataCode = (ushort)jobOrder;
                                    errMsg = DataCode.ToString();
                                }

                                drs = this.m_nameLog.Tables["JOB"].Select("ODR =" + DataCode);
                                if (0 < drs.Length)
                                {
                                    errMsg = errMsg + ":" + drs[0].Field<String>("JB_NM");
                                }
                                break;
                            case (ushort)PrjErrDetCode.DEV_TAG:
                                drs = this.m_nameLog.Tables["DEV_TAG"].Select("ODR =" + DataCode);
                                if (0 < drs.Length)
                                {
                                    errMsg = errMsg + ":" + drs[0].Field<String>("TG_NM");
                                }
                                break;
                            case (ushort)PrjErrDetCode.DEV_COMPNT:
                                string tagkey = row["DETAIL_INFO_ID"] + "_" + row["DISP_NO"] + "_" + row["CATEGORY"];
                                UInt16 tagId = m_tagIdDic[tagkey];
                                drs = this.m_nameLog.Tables["CMPNT"].Select("TG_ID = " + tagId + " and ODR =" + DataCode);
                                if (0 < drs.Length)
                                {
                                    errMsg = errMsg + ":" + drs[0].Field<String>("CMPNT_NM");
                                }
                                break;
                            case (ushort)PrjErrDetCode.LCL_VAR:
                                drs = this.m_nameLog.Tables["LCL_VAR"].Select("ODR =" + DataCode);
                                if (0 < drs.Length)
                                {
                                    errMsg = errMsg + ":" + drs[0].Field<String>("LCL_VAR_NM");
                                }
                                break;
                            case (ushort)PrjErrDetCode.GLBL_VAR:
                                drs = this.m_nameLog.Tables["GLBL_VAR"].Select("ODR =" + DataCode);
                                if (0 < drs.Length)
                                {
                                    errMsg = errMsg + ":" + drs[0].Field<String>("GLBL_VAR_NM");
                                }
                                break;
                            case (ushort)PrjErrDetCode.DEV:
                                drs = this.m_nameLog.Tables["DEV"].Select("ODR =" + DataCode);
                                if (0 < drs.Length)
                                {
                                    errMsg = errMsg + ":" + drs[0].Field<String>("DEV_NM");
                                }
                                break;
                            case (ushort)PrjErrDetCode.SRV:
                                drs = this.m_nameLog.Tables["SRV"].Select("ODR =" + DataCode);
                                if (0 < drs.Length)
                                {
                                    errMsg = errMsg + ":" + drs[0].Field<String>("SRV_NM");
                                }
                                break;
                            default:
                                break;
                        }

                        break;
                    case (ushort)ErrorCode.VARIABLE_INFO:
                        switch (SubcategoryCode)
                        {
                            case (ushort)VarErrDetCode.JOB:
                                if (0 != jobOrder)
                                {
                                    // ジョブ順番を表示する為に取得したジョブ番号に差し換える
                                    DataCode = (ushort)jobOrder;
                                    errMsg = DataCode.ToString();
                                }

                                drs = this.m_nameLog.Tables["JOB"].Select("ODR =" + DataCode);
                                if (0 < drs.Length)
                                {
                                    errMsg = errMsg + ":" + drs[0].Field<String>("JB_NM");
                                }
                                break;
                            case (ushort)VarErrDetCode.LCL_VAR:
                                drs = this.m_nameLog.Tables["LCL_VAR"].Select("ODR =" + DataCode);
                                if (0 < drs.Length)
                                {
                                    errMsg = errMsg + ":" + drs[0].Field<String>("LCL_VAR_NM");
                                }
                                break;
                            case (ushort)VarErrDetCode.GLBL_VAR:
                                drs = this.m_nameLog.Tables["GLBL_VAR"].Select("ODR =" + DataCode);
                                if (0 < drs.Length)
                                {
                                    errMsg = errMsg + ":" + drs[0].Field<String>("GLBL_VAR_NM");
                                }
                                break;
                            default:
                                break;
                        }

                        break;
                    case (ushort)ErrorCode.PERFORMANCE_INFO:
                        switch (SubcategoryCode)
                        {
                            case (ushort)PerfErrDetCode.JOB:
                                if (0 != jobOrder)
                                {
                                    // ジョブ順番を表示する為に取得したジョブ番号に差し換える
                                    DataCode = (ushort)jobOrder;
                                    errMsg = DataCode.ToString();
                                }

                                drs = this.m_nameLog.Tables["JOB"].Select("ODR =" + DataCode);
                                if (0 < drs.Length)
                                {
                                    errMsg = errMsg + ":" + drs[0].Field<String>("JB_NM");
                                }
                                break;
                            case (ushort)PerfErrDetCode.DEV_TAG:
                                drs = this.m_nameLog.Tables["DEV_TAG"].Select("ODR =" + DataCode);
                                if (0 < drs.Length)
                                {
                                    errMsg = errMsg + ":" + drs[0].Field<String>("TG_NM");
                                }
                                break;
                            case (ushort)PerfErrDetCode.DEV_COMPNT:
                                string tagkey = row["DETAIL_INFO_ID"] + "_" + row["DISP_NO"] + "_" + row["CATEGORY"];
                                UInt16 tagId = m_tagIdDic[tagkey];
                                drs = this.m_nameLog.Tables["CMPNT"].Select("TG_ID = " + tagId + " and ODR =" + DataCode);
                                if (0 < drs.Length)
                                {
                                    errMsg = errMsg + ":" + drs[0].Field<String>("CMPNT_NM");
                                }
                                break;
                            case (ushort)PerfErrDetCode.LCL_VAR:
                                drs = this.m_nameLog.Tables["LCL_VAR"].Select("ODR =" + DataCode);
                                if (0 < drs.Length)
                                {
                                    errMsg = errMsg + ":" + drs[0].Field<String>("LCL_VAR_NM");
                                }
                                break;
                            case (ushort)PerfErrDetCode.GLBL_VAR:
                                drs = this.m_nameLog.Tables["GLBL_VAR"].Select("ODR =" + DataCode);
                                if (0 < drs.Length)
                                {
                                    errMsg = errMsg + ":" + drs[0].Field<String>("GLBL_VAR_NM");
                                }
                                break;
                            case (ushort)PerfErrDetCode.DEV:
                                drs = this.m_nameLog.Tables["DEV"].Select("ODR =" + DataCode);
                                if (0 < drs.Length)
                                {
                                    errMsg = errMsg + ":" + drs[0].Field<String>("DEV_NM");
                                }
                                break;
                            default:
                                break;
                        }

                        break;
                    case (ushort)ErrorCode.FIXED_INFO_DETAIL:
                    case (ushort)ErrorCode.RETURN_CODE:
                    case (ushort)ErrorCode.RETURN_CODE_DETAIL:
                        switch (SubcategoryCode)
                        {
                            case (ushort)ErrInfDetCode.STATUS:
                            case (ushort)ErrInfDetCode.RETURN_CODE:
                                errMsg = DataCode.ToString("X4");
                                break;
                            default:
                                break;
                        }

                        break;
                    default:
                        break;
                }

            return errMsg;
        }

        /// <summary>
        /// 装置タグID取得用の辞書作成
        /// </summary>
        /// <param name="dv">エラー詳細情報</param>
        /// <param name="dErrView">エラー情報</param>
        /// <remarks>キー：DETAIL_INFO_ID + "_" + DISP_NO + "_" + CATEGORY、値：TG_ID</remarks>
        void CreateDicTagID(DataView dv, DataView dErrView)
        {
            // The dictionary is rebuilt on every conversion.
            m_tagIdDic.Clear();

            foreach (DataRowView row in dv)
            {
                int id = (int)row["DETAIL_INFO_ID"];
                UInt16 dispno = (ushort)row["DISP_NO"];
                UInt16 category = (ushort)row["CATEGORY"];
                UInt16 subcategory = (ushort)row["SUBCATEGORY"];
                UInt16 Data = (ushort)row["DATA"];
                UInt16 tagId = 0;

                // Only device-tag entries are indexed. Each resolves its tag ID from the DEV_TAG
                // row whose ODR equals DATA, in the project chosen by its parent's NAME_LOG_ID.
                // The first entry per key wins, and 0 is stored when no project data or row is
                // found. For example, DETAIL_INFO_ID 7 with DISP_NO 2 gives a key starting with
                // 7_2_. m_nameLogId and m_nameLog are left as set for the last entry processed.
                if ((((ushort)ErrorCode.SYSTEM_INFO) == category && (ushort)ErrInfDetCode.DEV_TAG == subcategory) ||
                    (((ushort)ErrorCode.PROJECT_DATA) == category && (ushort)PrjErrDetCode.DEV_TAG == subcategory) ||
                    (((ushort)ErrorCode.PERFORMANCE_INFO) == category && (ushort)PerfErrDetCode.DEV_TAG == subcategory))
                {
                    DataRowView[] rowView = dErrView.FindRows(row["DETAIL_INFO_ID"]);

                    m_nameLogId = (int)rowView[0]["NAME_LOG_ID"];
                    GetProjectDataWithNameLogID();
                    string tagkey = id + "_" + dispno + "_" + category;
                    if (false == m_tagIdDic.ContainsKey(tagkey))
                    {
                        if (null != m_nameLog)
                        {
                            DataRow[] tagRCond = m_nameLog.Tables["DEV_TAG"].Select("ODR =" + Data);
                            if (0 < tagRCond.Length)
                            {
                                tagId = tagRCond[0].Field<UInt16>("TG_ID");
                            }
                        }
                        m_tagIdDic.Add(tagkey, tagId);
                    }
                }

            }
        }


        /// <summary>
        /// 通信テストワーカー
        /// </summary>
        /// <param name="connectId">ユーザ指定コネクション確立ID</param>
        /// <param name="opeType">操作種別</param>
        /// <param name="id">対象ID</param>
        /// <param name="ds">制御装置操作情報一覧DataSet</param>
        /// <returns>処理結果</returns>
        public bool OperationCommuTest(ushort connectId, ushort opeType, ushort id, out DataSet ds)
        {
            // Tests communication with one device or server taken from the application's project.
            // The request is sent only for those two opeType values and only when exactly one row
            // is found; otherwise the result is false. A connection opened here is closed again.
            bool ret = false;
            UInt16 result = DataAccessResult.ABNORMAL;
            BusinessManager businessManager;

            DataTable CoumTestRes;
            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "COMMUTESTRES", out CoumTestRes);

            // 今回の処理で接続した場合のみ切断する
            bool isProcessConnect = (-1 == m_connectId) ? true : false;
            ret = CheckUnitConnect(connectId, out ds);
            if (true == ret)
            {
                DataSet dsDevice = new DataSet();
                DataTable device;
                switch (opeType)
                {
                    case (ushort)AMDataIdDefineLib.MESIF_TYPE.MESIF_CNST_COMMUTEST_DEVICE: //装置通信テスト 

                        // 通信テスト対象データ確認取得
                        {
                            businessManager = BusinessManager.Instance();
                            DevicesHelper devicesHelper = new DevicesHelper(businessManager.ProjectDataManager);
                            devicesHelper.GetDeviceData(id, out device);
                            if (1 == device.Rows.Count)
                            {
                                // 通信テストデータ
                                DevicesColumnsData deviceData = DevicesColumnsData.GetLists(device)[0];
                                // 最適化
                                deviceData.OptimaizeData();
                                // The device is sent with order 1, and its data version is taken
                                // after OptimaizeData.
                                deviceData.Order = 1;
                                DataVersion dataVersion = deviceData.GetDataVersion();
                                dsDevice.Tables.Add(device);
                                // COMMUTESTRES is added only when a test is sent, so otherwise ds
                                // holds only ERROR_INFO.
                                ds.Tables.Add(CoumTestRes);
                                result = DataAccessIF.MESIFUnitAccessIf.ExecuteDeviceCommuTest(dsDevice, dataVersion, ref ds);
                            }
                        }
                        break;
                    case (ushort)AMDataIdDefineLib.MESIF_TYPE.MESIF_CNST_COMMUTEST_SERVER: //サーバー通信テスト 
                        // 通信テスト対象データ確認取得
                        {
                            businessManager = BusinessManager.Instance();
                            ServersHelper serversHelper = new ServersHelper(businessManager.ProjectDataManager);
                            serversHelper.GetServerData(id, out device);
                            if (1 == device.Rows.Count)
                            {
                                // 通信テストデータ
                                ServersColumnsData serverData = ServersColumnsData.GetLists(device, null)[0];
                                // 最適化
                                serverData.OptimaizeData();
                                DataVersion ServerVersion = serverData.GetDataVersion();
                                dsDevice.Tables.Add(device);
                                ds.Tables.Add(CoumTestRes);
                                result = DataAccessIF.MESIFUnitAccessIf.ExecuteServerCommuTest(dsDevice, ServerVersion, ref ds);
                            }
                        }
                        break;
                }



                if (isProcessConnect)
                {
                    //コネクションを切断する
                    DisconnectUnit(ref ds);
                }
            }

            if (result == DataAccessResult.NORMAL)
            {
                ret = true;
            }
            else
            {
                ret = false;
            }
            return ret;
        }


        /// <summary>
        /// 通信テストワーカー（RALLEVIK）
        /// </summary>
        /// <param name="connectId">ユーザ指定コネクション確立ID</param>
        /// <param name="id">装置ID</param>
        /// <param name="ds">制御装置操作情報一覧DataSet</param>
        /// <returns>処理結果</returns>
        public bool OperationCommuTestRallevik(ushort connectId, ushort id, out DataSet ds)
        {
            // Tests communication for one device using settings read through AMAddinDataIF, then
            // stamps the device type from the application's project into the first result row. The
            // result is false when the settings cannot be read.
            bool ret = false;
            UInt16 result = DataAccessResult.ABNORMAL;
            DataTable dtCoumTestRes;

            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "COMMUTESTRES", out dtCoumTestRes);

            // 今回の処理で接続した場合のみ切断する
            bool isProcessConnect = (-1 == m_connectId) ? true : false;
            ret = CheckUnitConnect(connectId, out ds);
            if (true == ret)
            {
                byte[] rallevikInfoData;
                bool isGetRallevikInfo = AMAddinDataIF.GetRallevikSettingInfoForComTest(id, out rallevikInfoData, ref ds, TAUse.Ignore);
                if (true == isGetRallevikInfo)
                {
                    ds.Tables.Add(dtCoumTestRes);
                    result = DataAccessIF.MESIFUnitAccessIf.ExecuteCommTestRallevik(id, rallevikInfoData, ref ds);
                    BusinessManager businessManager = BusinessManager.Instance();
                    ProjectDataManager projectDataManager = businessManager.ProjectDataManager;

                    DevicesHelper devicesHelper = new DevicesHelper(projectDataManager);
                    DataTable dtDevice;

                    devicesHelper.GetDeviceData(id, out dtDevice);

                    // The type is written only when the device exists and the test returned a row,
                    // and only into the first result row.
                    if ((0 < dtDevice.Rows.Count) && (0 < ds.Tables["COMMUTESTRES"].Rows.Count))
                    {
                        ushort devType = dtDevice.Rows[0].Field<ushort>("DEV_TYP_CD");
                        ds.Tables["COMMUTESTRES"].Rows[0]["DEVTYPE"] = devType;
                    }

                    if (isProcessConnect)
                    {
                        //コネクションを切断する
                        DisconnectUnit(ref ds);
                    }
                }
            }

            if (result == DataAccessResult.NORMAL)
            {
                ret = true;
            }
            else
            {
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// DataBase情報テーブル一覧取得
        /// </summary>
        /// <param name="ds">取得情報</param>
        /// <returns>処理結果</returns>
        public bool GetTableList(ushort serverId, bool force, ushort connectionPath, out DataSet ds)
        {
            // Returns a server's database table list, fetched through the unit or taken from the
            // cache. The shared cache on the Server object is loaded first and written back at the
            // end, so other UnitDiagnosis instances see the result. An early return after a failed
            // connection skips that write-back. The result is true whenever a table list is
            // cached, even a stale one.
            bool ret = false;
            ds = new DataSet();

            CopyDBRetainingDataFromServer();

            // 初回、またはサーバー情報が変更されている場合だけ問い合わせ、それ以外はメモリ上の値を返却する
            if (true == force || serverId != m_serverId || serverId != m_tableListServerId)
            {
                // force alone refetches but keeps the cache as a fallback. A different server, or
                // a route change reported by Server.IsUnitRouteChange, drops the cache first. For
                // example, a cache for server 3 and a request for server 5 clear it, so a failed
                // fetch then returns false.
                if (serverId != m_serverId || serverId != m_tableListServerId || true == Server.IsUnitRouteChange(m_prevTableConnectionPath, connectionPath))
                {
                    m_serverId = -1;
                    m_tableListServerId = -1;
                    m_dtTableList = null;
                    m_EL_Table = null;
                    m_dbErrInfo_Table = null;
                }

                // 今回の処理で接続した場合のみ切断する
                bool isProcessConnect = (-1 == m_connectId) ? true : false;

                // The connection always uses connection ID 1, whatever the caller's settings.
                ret = CheckUnitConnect(1, out ds);
                if (false == ret)
                {
                    return false;
                }

                BusinessManager businessManager = BusinessManager.Instance();
                ProjectDataManager projectDataManager = businessManager.ProjectDataManager;
                ServersHelper serversHelper = new ServersHelper(projectDataManager);

                DataTable serverTable = null;
                // The server's settings come from the application's project, and an unknown server
                // returns the cached list and errors instead.
                ret = serversHelper.GetServerData(serverId, out serverTable);

                if (true == ret)
                {
                    // サーバー情報をテーブル情報取得の引数へ設定
                    DataSet dsSvInfo = new DataSet();
                    dsSvInfo.Tables.Add(serverTable);

                    DataTable dbTableTable = null;
                    DataTable dbErrInfo = null;
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "DB_TABLE_INFO", out dbTableTable);
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "DB_ERROR_INFO", out dbErrInfo);
                    DataSet dsDb = new DataSet();
                    dsDb.Tables.Add(dbTableTable);
                    dsDb.Tables.Add(dbErrInfo);

                    //取得結果はテーブル一覧、エラー情報(値)のみ返却する
                    UInt16 kekka = DataAccessIF.MESIFUnitAccessIf.GetTableList(dsSvInfo, ref dsDb, ref ds);
                    // On success, the list, unit errors and DB errors are cached together with the
                    // server and path they belong to.
                    if (kekka == (ushort)MESIFReturn.NORMAL)
                    {
                        //取得したテーブル一覧をrefで返却する
                        DataTable ttpmTable = dsDb.Tables["DB_TABLE_INFO"].Copy();
                        ds.Tables.Add(ttpmTable);

                        DataTable ttpmErrTable = dsDb.Tables["DB_ERROR_INFO"].Copy();
                        ds.Tables.Add(ttpmErrTable);

                        m_dtTableList = ttpmTable.Copy();
                        m_EL_Table = ds.Tables["ERROR_INFO"].Copy();
                        m_dbErrInfo_Table = dsDb.Tables["DB_ERROR_INFO"].Copy();

                        m_serverId = (short)serverId;
                        m_tableListServerId = (short)serverId;
                        m_prevTableConnectionPath = connectionPath;
                    }
                    else
                    {
                        // 取得に失敗した場合は前回取得時の値を返却する
                        if (null != m_dtTableList)
                        {
                            // A failed fetch returns the previous list and DB errors when present
                            // and stores the new unit errors in m_EL_Table.
                            ds.Tables.Add(m_dtTableList.Copy());
                        }
                        if (null != m_dbErrInfo_Table)
                        {
                            ds.Tables.Add(m_dbErrInfo_Table.Copy());
                        }
                        m_EL_Table = ds.Tables["ERROR_INFO"].Copy();
                    }
                }
                else
                {
                    // For a server not in the project, the cached tables, if any, are returned as
                    // they are.
                    if (null != m_dtTableList)
                    {
                        ds.Tables.Add(m_dtTableList.Copy());
                    }
                    if (null != m_EL_Table)
                    {
                        ds.Tables.Add(m_EL_Table.Copy());
                    }
                    if (null != m_dbErrInfo_Table)
                    {
                        ds.Tables.Add(m_dbErrInfo_Table.Copy());
                    }
                }
               
                if (isProcessConnect)
                {
                    //コネクションを切断する
                    DisconnectUnit(ref ds);
                }
                
            }
            else
            {
                // On a cache hit, copies are returned, so changes the caller makes do not reach
                // the cache.
                if (null != m_dtTableList)
                {
                    ds.Tables.Add(m_dtTableList.Copy());
                }
                if (null != m_EL_Table)
                {
                    ds.Tables.Add(m_EL_Table.Copy());
                }
                if (null != m_dbErrInfo_Table)
                {
                    ds.Tables.Add(m_dbErrInfo_Table.Copy());
                }
            }
            CopyDBRetainingDataToServer();

            if (null == m_dtTableList)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// DataBase情報フィールド一覧取得
        /// </summary>
        /// <param name="ds">取得情報</param>
        /// <returns>処理結果</returns>
        public bool GetFieldList(ushort serverId, string tableName, bool force, ushort connectionPath, out DataSet ds)
        {
            // This follows the same flow as GetTableList, keyed by server and table name. The name
            // comparison is ordinal and case-sensitive, so a name differing only in case is
            // fetched again.
            bool ret = false;
            ds = new DataSet();

            CopyDBRetainingDataFromServer();

            // 初回、またはサーバー情報/テーブル名が変更されている場合だけ問い合わせ、それ以外はメモリ上の値を返却する
            if (true == force || serverId != m_serverId || serverId != m_fieldListServerId || tableName != m_tableName)
            {
                if (serverId != m_serverId || serverId != m_fieldListServerId || tableName != m_tableName || true == Server.IsUnitRouteChange(m_prevFieldConnectionPath, connectionPath))
                {
                    // Only the field cache and its keys are cleared, while m_serverId stays. The
                    // server test above still triggers a query until a fetch succeeds.
                    m_fieldListServerId = -1;
                    m_tableName = string.Empty;
                    m_dtFieldList = null;
                    m_EL_Field = null;
                    m_dbErrInfo_Field = null;
                }

                // 今回の処理で接続した場合のみ切断する
                bool isProcessConnect = (-1 == m_connectId) ? true : false;

                // As for tables, connection ID 1 is used.
                ret = CheckUnitConnect(1, out ds);
                if (false == ret)
                {
                    return false;
                }

                BusinessManager businessManager = BusinessManager.Instance();
                ProjectDataManager projectDataManager = businessManager.ProjectDataManager;
                ServersHelper serversHelper = new ServersHelper(projectDataManager);

                DataTable serverTable = null;
                ret = serversHelper.GetServerData(serverId, out serverTable);

                if (true == ret)
                {
                    // サーバー情報をテーブル情報取得の引数へ設定
                    DataSet dsSvInfo = new DataSet();
                    dsSvInfo.Tables.Add(serverTable);

                    DataTable dbTableTable = null;
                    DataTable dbErrInfo = null;
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "DB_FIELD_INFO", out dbTableTable);
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "DB_ERROR_INFO", out dbErrInfo);
                    DataSet dsDb = new DataSet();
                    dsDb.Tables.Add(dbTableTable);
                    dsDb.Tables.Add(dbErrInfo);

                    //取得結果はフィールド一覧、エラー情報(値)のみ返却する
                    UInt16 kekka = DataAccessIF.MESIFUnitAccessIf.GetFieldList(dsSvInfo, tableName, ref dsDb, ref ds);
                    if (kekka == (ushort)MESIFReturn.NORMAL)
                    {
                        //取得したフィールド一覧をrefで返却する
                        DataTable ttpmTable = dsDb.Tables["DB_FIELD_INFO"].Copy();
                        ds.Tables.Add(ttpmTable);

                        DataTable ttpmErrTable = dsDb.Tables["DB_ERROR_INFO"].Copy();
                        ds.Tables.Add(ttpmErrTable);

                        m_dtFieldList = ttpmTable.Copy();
                        m_EL_Field = ds.Tables["ERROR_INFO"].Copy();
                        m_dbErrInfo_Field = dsDb.Tables["DB_ERROR_INFO"].Copy();

                        // Success also records m_serverId, which GetTableList and GetProcedureList
                        // compare with their own server IDs.
                        m_serverId = (short)serverId;
                        m_fieldListServerId = (short)serverId;
                        m_tableName = tableName;

                        m_prevFieldConnectionPath = connectionPath;
                    }
                    else
                    {
                        // 取得に失敗した場合は前回取得時の値を返却する
                        if (null != m_dtFieldList)
                        {
                            ds.Tables.Add(m_dtFieldList.Copy());
                        }
                        if (null != m_dbErrInfo_Field)
                        {
                            ds.Tables.Add(m_dbErrInfo_Field.Copy());
                        }
                        m_EL_Field = ds.Tables["ERROR_INFO"].Copy();
                    }
                }
                else
                {
                    if (null != m_dtFieldList)
                    {
                        ds.Tables.Add(m_dtFieldList.Copy());
                    }
                    if (null != m_EL_Field)
                    {
                        ds.Tables.Add(m_EL_Field.Copy());
                    }
                    if (null != m_dbErrInfo_Field)
                    {
                        ds.Tables.Add(m_dbErrInfo_Field.Copy());
                    }
                }

                if (isProcessConnect)
                {
                    //コネクションを切断する
                    DisconnectUnit(ref ds);
                }
                
            }
            else
            {
                if (null != m_dtFieldList)
                {
                    ds.Tables.Add(m_dtFieldList.Copy());
                }
                if (null != m_EL_Field)
                {
                    ds.Tables.Add(m_EL_Field.Copy());
                }
                if (null != m_dbErrInfo_Field)
                {
                    ds.Tables.Add(m_dbErrInfo_Field.Copy());
                }
            }
            CopyDBRetainingDataToServer();

            if (null == m_dtFieldList)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// DataBase情報プロシージャ一覧取得
        /// </summary>
        /// <param name="ds">取得情報</param>
        /// <returns>処理結果</returns>
        public bool GetProcedureList(ushort serverId, bool force, ushort connectionPath, out DataSet ds)
        {
            // This follows the same flow as GetTableList, for a server's procedure list.
            bool ret = false;
            ds = new DataSet();

            CopyDBRetainingDataFromServer();

            // 初回、またはサーバー情報が変更されている場合だけ問い合わせ、それ以外はメモリ上の値を返却する
            if (true == force || serverId != m_serverId || serverId != m_procListServerId)
            {
                // This invalidation mirrors the table list. m_serverId is shared by all four
                // caches, so a fetch for one server marks the other caches as stale;
                // m_procListServerId keeps the procedure list's own server apart from it.
                if (serverId != m_serverId || serverId != m_procListServerId || true == Server.IsUnitRouteChange(m_prevProcConnectionPath, connectionPath))
                {
                    m_serverId = -1;
                    m_procListServerId = -1;
                    m_dtProcedureList = null;
                    m_EL_Proc = null;
                    m_dbErrInfo_Proc = null;
                }

                // 今回の処理で接続した場合のみ切断する
                bool isProcessConnect = (-1 == m_connectId) ? true : false;

                ret = CheckUnitConnect(1, out ds);
                if (false == ret)
                {
                    return false;
                }

                BusinessManager businessManager = BusinessManager.Instance();
                ProjectDataManager projectDataManager = businessManager.ProjectDataManager;
                ServersHelper serversHelper = new ServersHelper(projectDataManager);

                DataTable serverTable = null;
                ret = serversHelper.GetServerData(serverId, out serverTable);

                if (true == ret)
                {
                    // サーバー情報をテーブル情報取得の引数へ設定
                    DataSet dsSvInfo = new DataSet();
                    dsSvInfo.Tables.Add(serverTable);

                    DataTable dbTableTable = null;
                    DataTable dbErrInfo = null;
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "DB_PROC_INFO", out dbTableTable);
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "DB_ERROR_INFO", out dbErrInfo);
                    DataSet dsDb = new DataSet();
                    dsDb.Tables.Add(dbTableTable);
                    dsDb.Tables.Add(dbErrInfo);

                    //取得結果はプロシージャ一覧、エラー情報(値)のみ返却する
                    UInt16 kekka = DataAccessIF.MESIFUnitAccessIf.GetProcList(dsSvInfo, ref dsDb, ref ds);
                    if (kekka == (ushort)MESIFReturn.NORMAL)
                    {
                        //取得したプロシージャ一覧をrefで返却する
                        DataTable ttpmTable = dsDb.Tables["DB_PROC_INFO"].Copy();
                        ds.Tables.Add(ttpmTable);

                        DataTable ttpmErrTable = dsDb.Tables["DB_ERROR_INFO"].Copy();
                        ds.Tables.Add(ttpmErrTable);

                        m_dtProcedureList = ttpmTable.Copy();
                        m_EL_Proc = ds.Tables["ERROR_INFO"].Copy();
                        m_dbErrInfo_Proc = dsDb.Tables["DB_ERROR_INFO"].Copy();

                        // m_serverId now names this server for all four lists.
                        m_serverId = (short)serverId;
                        m_procListServerId = (short)serverId;

                        m_prevProcConnectionPath = connectionPath;
                    }
                    else
                    {
                        // 取得に失敗した場合は前回取得時の値を返却する
                        if (null != m_dtProcedureList)
                        {
                            ds.Tables.Add(m_dtProcedureList.Copy());
                        }
                        if (null != m_dbErrInfo_Proc)
                        {
                            ds.Tables.Add(m_dbErrInfo_Proc.Copy());
                        }
                        m_EL_Proc = ds.Tables["ERROR_INFO"].Copy();
                    }
                }
                else
                {
                    if (null != m_dtProcedureList)
                    {
                        ds.Tables.Add(m_dtProcedureList.Copy());
                    }
                    if (null != m_EL_Proc)
                    {
                        ds.Tables.Add(m_EL_Proc.Copy());
                    }
                    if (null != m_dbErrInfo_Proc)
                    {
                        ds.Tables.Add(m_dbErrInfo_Proc.Copy());
                    }
                }

                if (isProcessConnect)
                {
                    //コネクションを切断する
                    DisconnectUnit(ref ds);
                }
                
            }
            else
            {
                if (null != m_dtProcedureList)
                {
                    ds.Tables.Add(m_dtProcedureList.Copy());
                }
                if (null != m_EL_Proc)
                {
                    ds.Tables.Add(m_EL_Proc.Copy());
                }
                if (null != m_dbErrInfo_Proc)
                {
                    ds.Tables.Add(m_dbErrInfo_Proc.Copy());
                }
            }
            CopyDBRetainingDataToServer();

            if (null == m_dtProcedureList)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// DataBase情報プロシージャ引数一覧取得
        /// </summary>
        /// <param name="ds">取得情報</param>
        /// <returns>処理結果</returns>
        public bool GetProcedureArgs(ushort serverId, string procedureName, bool force, ushort connectionPath, out DataSet ds)
        {
            // This follows the same flow as GetFieldList, keyed by server and procedure name. It
            // clears only its own cache and keys, not m_serverId.
            bool ret = false;
            ds = new DataSet();

            CopyDBRetainingDataFromServer();

            // 初回、またはサーバー情報/プロシージャ名が変更されている場合だけ問い合わせ、それ以外はメモリ上の値を返却する
            if (true == force || serverId != m_serverId || serverId != m_procArgsServerId || procedureName != m_procedureName)
            {
                if (serverId != m_serverId || serverId != m_procArgsServerId || procedureName != m_procedureName || true == Server.IsUnitRouteChange(m_prevProcArgsConnectionPath, connectionPath))
                {
                    m_procArgsServerId = -1;
                    m_procedureName = string.Empty;
                    m_dtProcedureArgs = null;
                    m_EL_Argument = null;
                    m_dbErrInfo_Argument = null;
                }

                // 今回の処理で接続した場合のみ切断する
                bool isProcessConnect = (-1 == m_connectId) ? true : false;

                ret = CheckUnitConnect(1, out ds);
                if (false == ret)
                {
                    return false;
                }

                BusinessManager businessManager = BusinessManager.Instance();
                ProjectDataManager projectDataManager = businessManager.ProjectDataManager;
                ServersHelper serversHelper = new ServersHelper(projectDataManager);

                DataTable serverTable = null;
                ret = serversHelper.GetServerData(serverId, out serverTable);

                if (true == ret)
                {
                    // サーバー情報をテーブル情報取得の引数へ設定
                    DataSet dsSvInfo = new DataSet();
                    dsSvInfo.Tables.Add(serverTable);

                    DataTable dbTableTable = null;
                    DataTable dbErrInfo = null;
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "DB_PARAM_INFO", out dbTableTable);
                    TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "DB_ERROR_INFO", out dbErrInfo);
                    DataSet dsDb = new DataSet();
                    dsDb.Tables.Add(dbTableTable);
                    dsDb.Tables.Add(dbErrInfo);

                    //取得結果は引数一覧、エラー情報(値)のみ返却する
                    UInt16 kekka = DataAccessIF.MESIFUnitAccessIf.GetProcParamList(dsSvInfo, procedureName, ref dsDb, ref ds);
                    if (kekka == (ushort)MESIFReturn.NORMAL)
                    {
                        //取得した引数一覧をrefで返却する
                        DataTable ttpmTable = dsDb.Tables["DB_PARAM_INFO"].Copy();
                        ds.Tables.Add(ttpmTable);

                        DataTable ttpmErrTable = dsDb.Tables["DB_ERROR_INFO"].Copy();
                        ds.Tables.Add(ttpmErrTable);

                        m_dtProcedureArgs = ttpmTable.Copy();
                        m_EL_Argument = ds.Tables["ERROR_INFO"].Copy();
                        m_dbErrInfo_Argument = dsDb.Tables["DB_ERROR_INFO"].Copy();

                        m_serverId = (short)serverId;
                        m_procArgsServerId = (short)serverId;
                        m_procedureName = procedureName;

                        m_prevProcArgsConnectionPath = connectionPath;
                    }
                    else
                    {
                        // 取得に失敗した場合は前回取得時の値を返却する
                        if (null != m_dtProcedureArgs)
                        {
                            ds.Tables.Add(m_dtProcedureArgs.Copy());
                        }
                        if (null != m_dbErrInfo_Argument)
                        {
                            ds.Tables.Add(m_dbErrInfo_Argument.Copy());
                        }
                        m_EL_Argument = ds.Tables["ERROR_INFO"].Copy();
                    }
                }
                else
                {
                    if (null != m_dtProcedureArgs)
                    {
                        ds.Tables.Add(m_dtProcedureArgs.Copy());
                    }
                    if (null != m_EL_Argument)
                    {
                        ds.Tables.Add(m_EL_Argument.Copy());
                    }
                    if (null != m_dbErrInfo_Argument)
                    {
                        ds.Tables.Add(m_dbErrInfo_Argument.Copy());
                    }
                }

                if (isProcessConnect)
                {
                    //コネクションを切断する
                    DisconnectUnit(ref ds);
                }
    
            }
            else
            {
                if (null != m_dtProcedureArgs)
                {
                    ds.Tables.Add(m_dtProcedureArgs.Copy());
                }
                if (null != m_EL_Argument)
                {
                    ds.Tables.Add(m_EL_Argument.Copy());
                }
                if (null != m_dbErrInfo_Argument)
                {
                    ds.Tables.Add(m_dbErrInfo_Argument.Copy());
                }
            }
            CopyDBRetainingDataToServer();

            if (null == m_dtProcedureArgs)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 失敗履歴情報に取得したプロジェクトの値を表示できるようにする
        /// </summary>
        /// <param name="ds">失敗履歴情報</param>
        public void SetFailLogTable(ref DataSet ds)
        {
            // Fills in names for failure history rows from the project areas in m_nameLogList, so
            // GetUnitInformation kind 11 must have run, and ds must hold FAIL_LOG and DETAIL_LOG.
            // Rows are walked backwards so that removals do not skip any row. Rows outside areas 1
            // and 2, or whose area was not saved, are removed.
            int tmpCount = ds.Tables["FAIL_LOG"].Rows.Count;
            for (int i = tmpCount - 1; i >= 0; i--)
            {
                DataRow row = ds.Tables["FAIL_LOG"].Rows[i];

                // プロジェクトデータ内にエリアが存在するかを判定（制御装置メモリ上にエリアがない場合はプロジェクトデータも取得できない、画面から表示できないため削除）
                int nameLogId = row.Field<int>("NAME_LOG_ID");

                // System予約エリアには問い合わせしない
                if (1 <= nameLogId && 2 >= nameLogId && m_nameLogList.Count >= nameLogId)
                {
                    // Display columns start empty or 0. Each following step runs only while every
                    // earlier lookup succeeded, so the first missing link leaves the remaining
                    // columns at these defaults.
                    row["JB_NM"] = string.Empty;
                    row["ACT_NO"] = 0;
                    row["DETAIL_TYPE"] = 0;
                    row["TBL_PRC_NM"] = string.Empty;
                    row["SRV_NM"] = string.Empty;
                    if (null != m_nameLogList[nameLogId - 1])
                    {
                        bool isExist = true;

                        // job idから情報取得
                        UInt16 jobId = row.Field<UInt16>("JB_ID");

                        // プロジェクトにエリアあり
                        if (true == isExist)
                        {
                            // セットアップ情報
                            string strCnd = "JB_ID = " + jobId.ToString();
                            DataRow[] strCndResult = m_nameLogList[nameLogId - 1].Tables["JOB"].Select(strCnd);
                            if (0 < strCndResult.Length)
                            {
                                row["JB_NM"] = strCndResult[0]["JB_NM"];
                            }
                            else
                            {
                                isExist = false;
                            }
                        }

                        int detailId = row.Field<int>("DETAIL_LOG_ID");
                        int actId = 0;
                        if (true == isExist)
                        {
                            // 詳細履歴情報
                            string strCnd = "ID = " + detailId.ToString();
                            DataRow[] rowsDetail = ds.Tables["DETAIL_LOG"].Select(strCnd);

                            if (0 < rowsDetail.Length)
                            {
                                actId = rowsDetail[0].Field<UInt16>("ACT_ID");
                            }
                            else
                            {
                                isExist = false;
                            }
                        }
                        if (true == isExist)
                        {
                            // 対象アクションIDの表示用に変換
                            string strCond = string.Format("JB_ID = {0} and RTN_TYP_CD = {1}",
                                jobId, // ジョブID
                                (ushort)ReturnType.RESULT); // 処理状態
                            DataRow[] rowsActList = m_nameLogList[nameLogId - 1].Tables["ACT"].Select(strCond);
                            int cntResult = rowsActList.Length;

                            // The logged ACT_ID counts result actions first, so subtracting their
                            // number gives the exception action ID. For example, ACT_ID 5 with 3
                            // result actions gives exception action 2, while an ACT_ID of 3 or
                            // less stops the lookup.
                            actId -= cntResult;

                            if (0 >= actId)
                            {
                                isExist = false;
                            }
                        }

                        if (true == isExist)
                        {
                            string strCond = string.Format("JB_ID = {0} and RTN_TYP_CD = {1} and ACT_ID = {2}",
                                jobId, // ジョブID
                                (ushort)ReturnType.EXCEPTION, // 処理状態
                                actId); // 操作ID
                            DataRow[] rowsActList = m_nameLogList[nameLogId - 1].Tables["ACT"].Select(strCond);

                            if (0 < rowsActList.Length)
                            {
                                row["ACT_NO"] = rowsActList[0]["ODR"];
                            }
                            else
                            {
                                isExist = false;
                            }
                        }

                        // 処理種別取得
                        ushort tableId = 0;

                        if (true == isExist)
                        {
                            string strCond = string.Format("JB_ID = {0} and RTN_TYP_CD = {1} and ACT_ID = {2}",
                                jobId, // ジョブID
                                (ushort)ReturnType.EXCEPTION, // 処理状態
                                actId); // 操作ID
                            // The exception action's DB_COM row gives the command type and table,
                            // and the table then gives its name and server.
                            DataRow[] rowCom = m_nameLogList[nameLogId - 1].Tables["DB_COM"].Select(strCond);
                            if (0 < rowCom.Length)
                            {
                                row["DETAIL_TYPE"] = rowCom[0]["COM_TYP_CD"];
                                tableId = rowCom[0].Field<UInt16>("TBL_ID");
                            }
                            else
                            {
                                isExist = false;
                            }
                        }

                        ushort serverId = 0;
                        // テーブル名取得
                        if (true == isExist)
                        {
                            string strCond = "TBL_ID = " + tableId.ToString();
                            DataRow[] rowTbl = m_nameLogList[nameLogId - 1].Tables["ACS_TBL"].Select(strCond);
                            if (0 < rowTbl.Length)
                            {
                                row["TBL_PRC_NM"] = rowTbl[0]["TBL_NM"];
                                serverId = rowTbl[0].Field<UInt16>("SRV_ID");
                            }
                            else
                            {
                                isExist = false;
                            }
                        }


                        // サーバー名取得 
                        if (true == isExist)
                        {
                            string strCond = "SRV_ID = " + serverId.ToString();
                            DataRow[] rowTbl = m_nameLogList[nameLogId - 1].Tables["SRV"].Select(strCond);
                            if (0 < rowTbl.Length)
                            {
                                row["SRV_NM"] = rowTbl[0]["SRV_NM"];
                            }
                            else
                            {
                                isExist = false;
                            }
                        }
                    }
                    else
                    {
                        // メモリ上にエリアが存在しなかった場合は削除
                        ds.Tables["FAIL_LOG"].Rows.RemoveAt(i);
                    }
                }
                else
                {
                    ds.Tables["FAIL_LOG"].Rows.RemoveAt(i);
                }
            }

        }

        /// <summary>
        /// FW更新設定情報取得
        /// </summary>
        /// <param name="connectId">ユーザ指定コネクション確立ID</param>
        /// <param name="ds">FW更新設定情報</param>
        /// <returns>処理結果</returns>
        public bool GetFWUpdateStatus(ushort connectId, out DataSet ds)
        {
            // ds carries FWU_INFO, filled by the request, together with the merged errors. A
            // connection opened here is closed, and its errors go into the same dsErr.
            bool ret = false;
            UInt16 result = DataAccessResult.ABNORMAL;
            ds = new DataSet();

            DataTable kind;
            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "FWU_INFO", out kind);

            ds.Tables.Add(kind);

            DataSet dsErr = new DataSet();

            // 今回の処理で接続した場合のみ切断する
            bool isProcessConnect = (-1 == m_connectId) ? true : false;
            bool connect = CheckUnitConnect(connectId, out dsErr);
            if (true == connect)
            {
                result = DataAccessIF.MESIFUnitAccessIf.GetFWUpdateSetting(ref ds, ref dsErr);
                if (isProcessConnect)
                {
                    //コネクションを切断する
                    DisconnectUnit(ref dsErr);
                }
            }
            ErrorInfo.Copy(dsErr, ds);
            if (result == DataAccessResult.NORMAL)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// FW更新設定情報変更
        /// </summary>
        /// <param name="connectId">ユーザ指定コネクション確立ID</param>
        /// <param name="kind">操作種別</param>
        /// <param name="password">パスワード</param>
        /// <param name="ds">FW更新設定情報</param>
        /// <returns>処理結果</returns>
        public bool SetFWUpdatePassword(ushort connectId, ushort kind, string password, out DataSet ds)
        {
            bool ret = false;
            UInt16 result = DataAccessResult.ABNORMAL;
            ds = new DataSet();

            DataTable fwu_operation;
            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "FWU_OPERATION", out fwu_operation);
            // One FWU_OPERATION row carries kind and password to ChangeFWUpdateSetting, and the
            // caller receives ds with this row and the merged errors.
            DataRow row = fwu_operation.NewRow();
            row["KIND"] = kind;
            row["PASSWORD"] = password;
            fwu_operation.Rows.Add(row);
            ds.Tables.Add(fwu_operation);

            DataSet dsErr = new DataSet();

            // 今回の処理で接続した場合のみ切断する
            bool isProcessConnect = (-1 == m_connectId) ? true : false;
            bool connect = CheckUnitConnect(connectId, out dsErr);
            if (true == connect)
            {
                result = DataAccessIF.MESIFUnitAccessIf.ChangeFWUpdateSetting(ref ds, ref dsErr);
                if (isProcessConnect)
                {
                    //コネクションを切断する
                    DisconnectUnit(ref dsErr);
                }
            }
            ErrorInfo.Copy(dsErr, ds);
            if (result == DataAccessResult.NORMAL)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// サーバーでキャッシュしているDB情報を、ユニットルート上ごとにインスタンスとして保持する
        /// </summary>
        private void CopyDBRetainingDataFromServer()
        {
            // Copies references, not tables, from the Server object held by BusinessManager. The
            // four DB-list methods call this first, so they start from the shared cache.
            Server server = BusinessManager.Instance().Server;

            m_dtFieldList = server.m_dtFieldList;
            m_dtProcedureArgs = server.m_dtProcedureArgs;
            m_dtProcedureList = server.m_dtProcedureList;
            m_dtTableList = server.m_dtTableList;
            m_procedureName = server.m_procedureName;
            m_serverId = server.m_serverId;
            m_tableListServerId = server.m_tableListServerId;
            m_procListServerId = server.m_procListServerId;
            m_fieldListServerId = server.m_fieldListServerId;
            m_procArgsServerId = server.m_procArgsServerId;
            m_prevTableConnectionPath = server.m_prevTableConnectionPath;
            m_prevFieldConnectionPath = server.m_prevFieldConnectionPath;
            m_prevProcConnectionPath = server.m_prevProcConnectionPath;
            m_prevProcArgsConnectionPath = server.m_prevProcArgsConnectionPath;
            m_tableName = server.m_tableName;

            m_EL_Table = server.m_EL_Table;
            m_EL_Field = server.m_EL_Field;
            m_EL_Proc = server.m_EL_Proc;
            m_EL_Argument = server.m_EL_Argument;

            m_dbErrInfo_Table = server.m_dbErrInfo_Table;
            m_dbErrInfo_Field = server.m_dbErrInfo_Field;
            m_dbErrInfo_Proc = server.m_dbErrInfo_Proc;
            m_dbErrInfo_Argument = server.m_dbErrInfo_Argument;
        }

        /// <summary>
        /// サーバーでキャッシュしているDB情報を、ユニットルート毎に保持しているものに書き換える
        /// </summary>
        private void CopyDBRetainingDataToServer()
        {
            // Writes the same references back. The DB-list methods call this last, after any
            // change to the cache or its keys.
            Server server = BusinessManager.Instance().Server;

            server.m_dtFieldList = m_dtFieldList;
            server.m_dtProcedureArgs = m_dtProcedureArgs;
            server.m_dtProcedureList = m_dtProcedureList;
            server.m_dtTableList = m_dtTableList;
            server.m_procedureName = m_procedureName;
            server.m_serverId = m_serverId;
            server.m_tableListServerId = m_tableListServerId;
            server.m_procListServerId = m_procListServerId;
            server.m_fieldListServerId = m_fieldListServerId;
            server.m_procArgsServerId = m_procArgsServerId;
            server.m_prevTableConnectionPath = m_prevTableConnectionPath;
            server.m_prevFieldConnectionPath = m_prevFieldConnectionPath;
            server.m_prevProcConnectionPath = m_prevProcConnectionPath;
            server.m_prevProcArgsConnectionPath = m_prevProcArgsConnectionPath;
            server.m_tableName = m_tableName;

            server.m_EL_Table = m_EL_Table;
            server.m_EL_Field = m_EL_Field;
            server.m_EL_Proc = m_EL_Proc;
            server.m_EL_Argument = m_EL_Argument;

            server.m_dbErrInfo_Table = m_dbErrInfo_Table;
            server.m_dbErrInfo_Field = m_dbErrInfo_Field;
            server.m_dbErrInfo_Proc = m_dbErrInfo_Proc;
            server.m_dbErrInfo_Argument = m_dbErrInfo_Argument;
        }

        /// <summary>
        /// アレイサイズ取得
        /// </summary>
        /// <param name="classCode">対象データ種別</param>
        /// <param name="tagId">対象ID(装置タグ、その他系番)</param>
        /// <returns>アレイサイズ</returns>
        private ushort GetArraySize(ushort classCode, ushort tagId)
        {
            // Only DEV_CMP has an array size; other classes and tags not flagged as arrays give 0.
            ushort arry_sz = 0;

            string strCnd;
            DataRow[] drs;

            switch (classCode)
            {
                case ((ushort)ValueAllocType.DEV_CMP):
                    strCnd = "TG_ID = " + tagId.ToString();
                    drs = this.m_nameLog.Tables["DEV_TAG"].Select(strCnd);

                    if (0 < drs.Length)
                    {
                        if ((ushort)AMDataIdDefineLib.ValueArrayFlag.ARRAY == drs[0].Field<ushort>("ARY_FG"))
                        {
                            arry_sz = drs[0].Field<ushort>("ARY_SZ");
                        }
                    }
                    break;
            }

            return arry_sz;
        }

        /// <summary>
        /// OPDのインストール
        /// </summary>
        /// <returns>処理結果</returns>
        public bool InstallRallevik(ushort connectId, ushort rallevikID, string rallevikDirPath, out DataSet dsError)
        {
            // Like the similar requests below, this connects if needed, adds
            // RALLEVIK_COMMON_RESULT to dsError for the request's result, and closes a connection
            // it opened. A failed connection returns false with the dsError from CheckUnitConnect.
            bool ret = false;
            ushort result = DataAccessResult.ABNORMAL;
            dsError = new DataSet();

            // 今回の処理で接続した場合のみ切断する
            bool isProcessConnect = (-1 == m_connectId) ? true : false;
            bool connect = CheckUnitConnect(connectId, out dsError);
            if (true == connect)
            {
                TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "RALLEVIK_COMMON_RESULT", out DataTable dtResult);

                dsError.Tables.Add(dtResult);

                result = DataAccessIF.MESIFUnitAccessIf.RallevikInstall(rallevikID, rallevikDirPath, ref dsError);
                if (isProcessConnect)
                {
                    //コネクションを切断する
                    DisconnectUnit(ref dsError);
                }
            }
            if (result == DataAccessResult.NORMAL)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// OPDのアンインストール　
        /// </summary>
        /// <returns>処理結果</returns>
        public bool UninstallRallevik(ushort connectId, ushort rallevikID, out DataSet dsError)
        {
            bool ret = false;
            ushort result = DataAccessResult.ABNORMAL;
            dsError = new DataSet();

            // 今回の処理で接続した場合のみ切断する
            bool isProcessConnect = (-1 == m_connectId) ? true : false;
            bool connect = CheckUnitConnect(connectId, out dsError);
            if (true == connect)
            {
                TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "RALLEVIK_COMMON_RESULT", out DataTable dtResult);

                dsError.Tables.Add(dtResult);

                result = DataAccessIF.MESIFUnitAccessIf.UninstallOptionDriver(rallevikID, ref dsError);
                if (isProcessConnect)
                {
                    //コネクションを切断する
                    DisconnectUnit(ref dsError);
                }
            }
            if (result == DataAccessResult.NORMAL)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// 暫定ライセンス申請
        /// </summary>
        /// <returns>処理結果</returns>
        public bool CertifyProvisionally(ushort connectId, ushort rallevikID, out DataSet dsResult, out DataSet dsError)
        {
            // dsResult gets RALLEVIK_TMPREG_RESULT and dsError gets RALLEVIK_COMMON_RESULT only
            // after connecting, so on a failed connection dsResult stays empty.
            bool ret = false;
            ushort result = DataAccessResult.ABNORMAL;
            dsError = new DataSet();
            dsResult = new DataSet();

            // 今回の処理で接続した場合のみ切断する
            bool isProcessConnect = (-1 == m_connectId) ? true : false;
            bool connect = CheckUnitConnect(connectId, out dsError);
            if (true == connect)
            {
                TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "RALLEVIK_TMPREG_RESULT", out DataTable dtResult);

                dsResult.Tables.Add(dtResult);

                TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "RALLEVIK_COMMON_RESULT", out DataTable dsError1);

                dsError.Tables.Add(dsError1);

                result = DataAccessIF.MESIFUnitAccessIf.RequestTemporaryLicense(rallevikID, ref dsResult, ref dsError);
                if (isProcessConnect)
                {
                    //コネクションを切断する
                    DisconnectUnit(ref dsError);
                }
            }
            if (result == DataAccessResult.NORMAL)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// ライセンス登録
        /// </summary>
        /// <returns>処理結果</returns>
        public bool RegisterLicense(ushort connectId, ushort rallevikID, string licenseFilePath, out DataSet dsError)
        {
            bool ret = false;
            ushort result = DataAccessResult.ABNORMAL;
            dsError = new DataSet();

            // 今回の処理で接続した場合のみ切断する
            bool isProcessConnect = (-1 == m_connectId) ? true : false;
            bool connect = CheckUnitConnect(connectId, out dsError);
            if (true == connect)
            {
                TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "RALLEVIK_COMMON_RESULT", out DataTable dtResult);

                dsError.Tables.Add(dtResult);

                result = DataAccessIF.MESIFUnitAccessIf.RallevikRegistLicense(rallevikID, licenseFilePath, ref dsError);
                if (isProcessConnect)
                {
                    //コネクションを切断する
                    DisconnectUnit(ref dsError);
                }
            }
            if (result == DataAccessResult.NORMAL)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// ライセンス削除
        /// </summary>
        /// <returns>処理結果</returns>
        public bool DeleteLicense(ushort connectId, ushort rallevikID, out DataSet dsError)
        {
            bool ret = false;
            ushort result = DataAccessResult.ABNORMAL;
            dsError = new DataSet();

            // 今回の処理で接続した場合のみ切断する
            bool isProcessConnect = (-1 == m_connectId) ? true : false;
            bool connect = CheckUnitConnect(connectId, out dsError);
            if (true == connect)
            {
                TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "RALLEVIK_COMMON_RESULT", out DataTable dtResult);

                dsError.Tables.Add(dtResult);

                result = DataAccessIF.MESIFUnitAccessIf.DeleteLicenseFile(rallevikID, ref dsError);
                if (isProcessConnect)
                {
                    //コネクションを切断する
                    DisconnectUnit(ref dsError);
                }
            }
            if (result == DataAccessResult.NORMAL)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// OPD情報取得
        /// </summary>
        /// <returns>処理結果</returns>
        public bool GetRallevikInformation(ushort connectId, out DataSet dsResult, out byte rallevikNumOverLimit, out DataSet dsError)
        {
            // dsResult gets RALLEVIK_INFO even when the connection fails, in which case
            // rallevikNumOverLimit stays 0. The current language code is sent with the request.
            bool ret = false;
            ushort result = DataAccessResult.ABNORMAL;
            rallevikNumOverLimit  = 0;
            dsError = new DataSet();
            dsResult = new DataSet();

            TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "RALLEVIK_INFO", out DataTable dtResult);

            dsResult.Tables.Add(dtResult);

            // 今回の処理で接続した場合のみ切断する
            bool isProcessConnect = (-1 == m_connectId) ? true : false;
            bool connect = CheckUnitConnect(connectId, out dsError);
            if (true == connect)
            {
                TableDefinition.CreateDataTable((ushort)ProjectFileCsvKind.NoType, "RALLEVIK_COMMON_RESULT", out DataTable dsError1);

                dsError.Tables.Add(dsError1);

                string langCode = LanguageInfoDataIf.GetLangCode();
                result = DataAccessIF.MESIFUnitAccessIf.GetOptionDriverInfo(langCode, ref dsResult, out rallevikNumOverLimit, ref dsError);
                if (isProcessConnect)
                {
                    //コネクションを切断する
                    DisconnectUnit(ref dsError);
                }
            }
            if (result == DataAccessResult.NORMAL)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// 制御装置時刻取得
        /// </summary>
        /// <returns>処理結果</returns>
        public bool GetUnitTime(ushort connectId, out DateTime unitTime, out DataSet dsError)
        {
            // unitTime stays default(DateTime) when the connection fails.
            bool ret = false;
            ushort result = DataAccessResult.ABNORMAL;
            unitTime = new DateTime();
            dsError = new DataSet();

            // 今回の処理で接続した場合のみ切断する
            bool isProcessConnect = (-1 == m_connectId) ? true : false;
            bool connect = CheckUnitConnect(connectId, out dsError);
            if (true == connect)
            {
                result = DataAccessIF.MESIFUnitAccessIf.GetUnitTimeNow(out unitTime, ref dsError);
                if (isProcessConnect)
                {
                    //コネクションを切断する
                    DisconnectUnit(ref dsError);
                }
            }
            if (result == DataAccessResult.NORMAL)
            {
                ret = true;
            }
            return ret;
        }
    }
}
