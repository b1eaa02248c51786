/*
 * Diagnoses and maintains a connected unit through MESIFUnitAccessIf and turns the raw results
 * into display tables by resolving IDs to names. Most public methods call CheckUnitConnect, which
 * connects only while m_connectId is -1, and many call DisconnectUnit afterwards only if they
 * opened the connection. Names come from m_nameLog, which GetProjectDataWithNameLogID sets from
 * m_nameLogId to the one-shot configuration or an entry of m_nameLogList, or leaves unchanged.
 * GetUnitInformation for the event or fail log must run before GetDetailLog, which reads the
 * m_dAEventLog, m_dAFailLog and m_nameLogList it stores. The database list caches are loaded from,
 * and written back to, the shared Server object on every list call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Net;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using GalleRex.MESInterfaceUnit.DataAccessLayer.DataAccessIF;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process
{
    /// <summary>
    /// ユニット診断処理クラス
    /// </summary>
    internal class UnitDiagnosis
    {
        /// <summary>
        /// 診断項目の履歴最大個数
        /// </summary>
        private const int MaxHistoryAge = 2;

        /// <summary>
        /// ユニットプロジェクト情報
        /// </summary>
        private ProjectDataManager m_unitProjectDataManager = null;

        /// <summary>
        /// Connection ID currently held, or -1 when no unit connection is open. CheckUnitConnect
        /// sets it only after ConnectUnit succeeds, and DisconnectUnit resets it only after a
        /// successful disconnect. Many methods read it before connecting to decide whether they
        /// must disconnect when they finish.
        /// </summary>
        private short m_connectId = -1;
        /// <summary>
        /// 接続情報
        /// </summary>
        private DataSet m_connectInfo = null;

        /// <summary>
        /// 検索結果
        /// </summary>
        private DataSet m_unitLookUpInfo = null;

        /// <summary>
        /// 試験ログ情報
        /// </summary>
        private DataSet m_dAEventLog = null;

        /// <summary>
        /// 異常ログ情報
        /// </summary>
        private DataSet m_dAFailLog = null;

        /// <summary>
        /// ユニットから読み込んだ試験ログ＋異常ログの名称情報
        /// </summary>
        private DataSet m_nameLog = null;

        /// <summary>
        /// ユニットから読み込んだプロジェクト情報(1つ以上の要素しか持ちない)
        /// </summary>
        private List<DataSet> m_nameLogList = null;
        /// <summary>
        /// 名称ログのID
        /// </summary>
        private int m_nameLogId = -1;

        /// <summary>
        /// ユニットログ解析用のプロジェクト名称情報
        /// </summary>
        private DataSet m_OneShotDs = null;

        /// <summary>
        /// Cached field list for table m_tableName on server m_serverId. It is refreshed from the
        /// Server object at the start of each list call and written back at the end, so the cache
        /// outlives this instance.
        /// </summary>
        private DataTable m_dtFieldList = null;

        /// <summary>
        /// Cached argument list for procedure m_procedureName on server m_serverId. It is kept in
        /// step with the Server object in the same way as the other list caches.
        /// </summary>
        private DataTable m_dtProcedureArgs = null;

        /// <summary>
        /// Cached procedure list for server m_serverId. It is dropped when another list call
        /// switches to a different server.
        /// </summary>
        private DataTable m_dtProcedureList = null;

        /// <summary>
        /// Cached table list for server m_serverId. It is dropped when another list call switches
        /// to a different server.
        /// </summary>
        private DataTable m_dtTableList = null;

        /// <summary>
        /// Maps a key built as DETAIL_INFO_ID, DISP_NO and CATEGORY joined by underscores to a tag
        /// ID. CreateDicTagID rebuilds it before each error-detail conversion. GetErrDataString
        /// reads it for component entries, whose names are unique only within a tag, so a component
        /// entry needs a tag entry with the same key.
        /// </summary>
        private Dictionary<string, ushort> m_tagIdDic = new Dictionary<string, ushort>();

        /// <summary>
        /// ユニットプロジェクト要求
        /// </summary>
        internal bool IsNeedGetProject = true;

        /// <summary>
        /// Connection path used for the last successful table list fetch. Server.IsUnitRouteChange
        /// compares it with the path of a new request to decide whether the cached table list must
        /// be thrown away.
        /// </summary>
        private ushort m_prevTableConnectionPath;

        /// <summary>
        /// Connection path used for the last successful field list fetch. It is compared with the
        /// new path in the same way to invalidate the field cache.
        /// </summary>
        private ushort m_prevFieldConnectionPath;

        /// <summary>
        /// Connection path used for the last successful procedure list fetch. It drives
        /// invalidation of the procedure cache.
        /// </summary>
        private ushort m_prevProcConnectionPath;

        /// <summary>
        /// Connection path used for the last successful argument list fetch. It drives invalidation
        /// of the argument cache.
        /// </summary>
        private ushort m_prevProcArgsConnectionPath;

        /// <summary>
        /// Procedure whose arguments are cached. It is empty when the argument cache was discarded
        /// or belongs to no procedure.
        /// </summary>
        private string m_procedureName = string.Empty;

        /// <summary>
        /// Server that the cached lists belong to. It is set to -1 when the table or procedure
        /// cache is discarded, which makes every later server comparison count as a change.
        /// </summary>
        private short m_serverId = -1;

        /// <summary>
        /// Table whose fields are cached. It is empty when the field cache was discarded.
        /// </summary>
        private string m_tableName = string.Empty;

        /// <summary>
        /// Copy of the ERROR_INFO table produced by the last table list call. It is returned
        /// alongside cached results so the caller still sees the last error state.
        /// </summary>
        private DataTable m_EL_Table;

        /// <summary>
        /// Copy of the ERROR_INFO table from the last field list call, returned with cached field
        /// results.
        /// </summary>
        private DataTable m_EL_Field;

        /// <summary>
        /// Copy of the ERROR_INFO table from the last procedure list call, returned with cached
        /// procedure results.
        /// </summary>
        private DataTable m_EL_Proc;

        /// <summary>
        /// Copy of the ERROR_INFO table from the last argument list call, returned with cached
        /// argument results.
        /// </summary>
        private DataTable m_EL_Argument;

        /// <summary>
        /// Copy of the DB_ERROR_INFO table from the last successful table list fetch. It is
        /// replayed when a later fetch fails or is skipped.
        /// </summary>
        private DataTable m_dbErrInfo_Table;

        /// <summary>
        /// Copy of the DB_ERROR_INFO table from the last successful field list fetch, replayed on
        /// failure or when the cache is reused.
        /// </summary>
        private DataTable m_dbErrInfo_Field;

        /// <summary>
        /// Copy of the DB_ERROR_INFO table from the last successful procedure list fetch, replayed
        /// on failure or when the cache is reused.
        /// </summary>
        private DataTable m_dbErrInfo_Proc;

        /// <summary>
        /// Copy of the DB_ERROR_INFO table from the last successful argument list fetch, replayed
        /// on failure or when the cache is reused.
        /// </summary>
        private DataTable m_dbErrInfo_Argument;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UnitDiagnosis()
        {            
        }

        #endregion

        #region ワンショット解析結果取得

        /// <summary>
        /// ワンショット解析
        /// </summary>
        /// <param name="jobId">ジョブＩＤ</param>
        /// <param name="ds">結果格納先</param>
        /// <returns>関数戻り値：正常完了(true)/異常完了(false)</returns>
        public bool ExecOneShot(ushort jobId, out DataSet ds)
        {
            // Carries the outcome of each stage in turn: connection lookup, connection check,
            // configuration write, then the detail log build, which can still turn it to false.
            bool retBool = false;
            // Cleared first so a failed configuration step cannot leave an older one-shot
            // configuration behind. GetProjectDataWithNameLogID falls back to this field whenever
            // a log row carries NAME_LOG_ID -1.
            m_OneShotDs = null;
            // This set is only a placeholder. The connection check, and later GetDetailLog, each
            // replace ds with a new set through their out parameters.
            ds = new DataSet();

            // 接続ID取得
            BusinessManager businessMgr = BusinessManager.Instance();
            ProjectDataManager projectDataMgr = businessMgr.ProjectDataManager;
            // The helper reads the connection definitions of the shared project held by
            // BusinessManager, not of the unit project.
            ConnectionsHelper conHelper = new ConnectionsHelper(projectDataMgr);
            DataTable csvConTable;
            // Without a connection ID, the call returns all connection rows. Only the first row is
            // used below.
            retBool = conHelper.GetConnectionData(out csvConTable);
            if (retBool == false)
            {
                // With no connection data, ds gets one empty unnamed table and the method returns
                // false without connecting or disconnecting.
                DataTable createTable = new DataTable();
                ds.Tables.Add(createTable);
            }
            else
            {
                // Unboxing to ushort only succeeds when CNCT_ID holds a ushort value. Any other
                // stored type throws here.
                ushort conId = (ushort)csvConTable.Rows[0]["CNCT_ID"];

                // 接続確認
                retBool = this.CheckUnitConnect(conId, out ds);
                // On a failed connection check, no one-shot run happens, but Disconnect below
                // still runs. It returns at once because m_connectInfo is null when no connection
                // was ever made.
                if (retBool)
                {
                    // システム構成を取得
                    ProjectFile projectFile = new ProjectFile(projectDataMgr);
                    // The job ID is copied because WriteUnitFileForOneshot takes it by ref and may
                    // change it. The changed value is what gets stamped onto the event rows and
                    // used to look up the job order.
                    ushort tmpJobId = jobId;
                    // Besides writing the unit file, this fills m_OneShotDs with the system
                    // configuration that later supplies job, action and variable names for the
                    // one-shot result.
                    retBool = projectFile.WriteUnitFileForOneshot(ref  tmpJobId, out  m_OneShotDs);
                    // On failure, any ERROR_INFO carried by m_OneShotDs replaces the error
                    // information in ds.
                    if (retBool)
                    {
                        // ワンショット取得
                        DataSet dsAcsErr = new DataSet();
                        // Access errors from ExecuteOneshot go into their own set, which is merged
                        // into ds with ErrorInfo.Copy on success or ErrorInfo.Replace on failure.
                        DataTable dtAcsErr = null;
                        TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                                                        TableDefinition.TABLE_NAME_ERROR_INFO, out dtAcsErr);
                        dsAcsErr.Tables.Add(dtAcsErr);


                        DataSet dsReturn = new DataSet();
                        // The nine result tables follow the same layout as the event log history,
                        // plus the two unit error tables. GetDetailLog later reads EVENT_LOG,
                        // DETAIL_LOG, DB_ACTION_LOG, AP_ACTION_LOG, OP_ACTION_LOG and VALUE_LOG by
                        // name.
                        DataTable[] dtArray = new DataTable[9];
                        TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                                                        TableDefinition.TABLE_NAME_EVENT_LOG, out dtArray[0]);
                        TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                                                        TableDefinition.TABLE_NAME_DETAIL_LOG, out dtArray[1]);
                        TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                                                        TableDefinition.TABLE_NAME_DB_ACTION_LOG, out dtArray[2]);
                        TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                                                        TableDefinition.TABLE_NAME_AP_ACTION_LOG, out dtArray[3]);
                        TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                                                        TableDefinition.TABLE_NAME_OP_ACTION_LOG, out dtArray[4]);
                        TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                                                        TableDefinition.TABLE_NAME_VALUE_LOG, out dtArray[5]);
                        TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                                                        TableDefinition.TABLE_NAME_NAME_LOG, out dtArray[6]);
                        TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                                                        TableDefinition.TABLE_NAME_UNIT_ERROR_INFO, out dtArray[7]);
                        TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                                                        TableDefinition.TABLE_NAME_UNIT_ERROR_DETAIL_INFO, out dtArray[8]);


                        // The tables are added in array order. Every later access uses table
                        // names, not positions.
                        dsReturn.Tables.AddRange(dtArray);

                        // ExecuteOneshot fills the prepared tables of dsReturn and records access
                        // errors in dsAcsErr.
                        ushort result = MESIFUnitAccessIf.ExecuteOneshot(ref dsReturn, ref dsAcsErr);

                        if (result == AddinLayer.AMInterface.AMAccessDebugAddinIF.AMOK)
                        {
                            // A copy is kept in m_dAEventLog because GetDetailLog only reads logs
                            // from that field and m_dAFailLog.
                            this.m_dAEventLog = dsReturn.Copy();

                            // Every event row is stamped with the possibly updated job ID.
                            // GetDetailLog reads JB_ID to name the job and to find its actions.
                            foreach (DataRow row in m_dAEventLog.Tables[TableDefinition.TABLE_NAME_EVENT_LOG].Rows)
                            {
                                row["JB_ID"] = tmpJobId;
                            }

                            // 詳細ログ取得
                            if (0 < m_dAEventLog.Tables[TableDefinition.TABLE_NAME_EVENT_LOG].Rows.Count)
                            {
                                // Only the first event row is examined. A DETAIL_FLAG of 0 leaves
                                // detailLogId at 0.
                                ushort detailFlag = m_dAEventLog.Tables[TableDefinition.TABLE_NAME_EVENT_LOG].Rows[0].Field<ushort>("DETAIL_FLAG");
                                int detailLogId = 0;

                                // A detail ID of 0 makes GetDetailLog take its event branch, which
                                // looks the row up by eventId and builds only the title row. A
                                // non-zero ID selects the full action breakdown keyed by
                                // DETAIL_LOG_ID.
                                if (detailFlag != 0)
                                {
                                    detailLogId = m_dAEventLog.Tables[TableDefinition.TABLE_NAME_EVENT_LOG].Rows[0].Field<int>("DETAIL_LOG_ID");

                                }
                                // The event row's own ID is passed so the event branch can find it
                                // again with an ID filter.
                                int eventId = m_dAEventLog.Tables[TableDefinition.TABLE_NAME_EVENT_LOG].Rows[0].Field<int>("ID");

                                // GetDetailLog ignores its connectId argument. It replaces ds with
                                // its five display tables, or with an ERROR_INFO table when the
                                // row cannot be found, and its result becomes the method result.
                                retBool = GetDetailLog(1, detailLogId, 1, out ds, eventId);
                                // Cleared straight afterwards, so later GetDetailLog calls that
                                // use the event log find null and return only an error table until
                                // GetUnitInformation loads the history again.
                                m_dAEventLog = null;
                            }

                            // エラー詳細情報変換
                            {
                                // The job ID is the default. When the configuration has a JOB row
                                // for it, that row's ODR is used instead, so error entries that
                                // name a job show its display order.
                                ushort refJobOrder = tmpJobId;
                                DataRow[] jobRows = m_OneShotDs.Tables["JOB"].Select("JB_ID = " + tmpJobId);
                                if (0 < jobRows.Length)
                                {
                                    refJobOrder = jobRows[0].Field<ushort>("ODR");
                                }

                                // Copies are added because a DataTable can belong to only one
                                // DataSet at a time, and dsReturn still owns the originals.
                                DataSet tmpDs = new DataSet();
                                tmpDs.Tables.Add(dsReturn.Tables["UNIT_ERROR_INFO"].Copy());
                                tmpDs.Tables.Add(dsReturn.Tables["UNIT_ERROR_DETAIL_INFO"].Copy());
                                // ChangeErrorDetailData appends the unit error table and the
                                // converted detail table to ds. Each detail row's NAME_LOG_ID
                                // picks which name set labels it.
                                this.ChangeErrorDetailData(tmpDs, ref ds, refJobOrder);
                                // Access errors are merged only after the result tables are in
                                // place, so ds holds both the results and any warnings.
                                ErrorInfo.Copy(dsAcsErr, ds);
                            }
                        }
                        else
                        {
                            // On a failed run, the access errors replace whatever error
                            // information ds held from the connection check.
                            ErrorInfo.Replace(dsAcsErr, ds);
                            retBool = false;
                        }
                    }
                    else
                    {
                        if (m_OneShotDs.Tables.Contains(TableDefinition.TABLE_NAME_ERROR_INFO))
                        {
                            ErrorInfo.Replace(m_OneShotDs, ds);
                        }
                    }
                }
                // The connection is closed whenever a connection ID was found, even if the
                // connection check failed or the run returned an error.
                Disconnect();
            }
            return retBool;
        }

        #endregion

        #region 性能診断情報取得

        /// <summary>
        /// 性能診断情報取得
        /// </summary>
        /// <param name="connectId">接続ＩＤ</param>
        /// <param name="kind">性能診断に取得する種別</param>
        /// <param name="ds">性能診断結果情報</param>
        /// <returns>実行結果　成功：true 失敗：false</returns>
        /// <remarks>
        /// ・種別単位で結果を返却する
        /// ・結果が1種類の場合、戻り値の配列は0番目のみ使用する
        /// </remarks>
        public bool GetPerformanceInfo(ushort connectId, ushort kind, out DataSet ds)
        {
            // Set by the connection check and project load, then decided by the unit return code.
            bool ret = false;
            ds = new DataSet();

            // 接続確認
            DataSet plDs;
            // plDs collects access errors for the whole method and is merged into ds at every
            // exit.
            ret = CheckUnitConnect(connectId, out plDs);
            if (ret == false)
            {
                ErrorInfo.Copy(plDs, ds);
                return false;
            }

            // ユニットプロジェクト取得
            DataSet prjDs = null;
            // GetUnitProject reads the unit project only once per connection and returns its
            // tables. The JOB, DEV and SRV tables supply the names joined in below.
            ret = GetUnitProject(out prjDs, ref plDs);
            if (ret == false)
            {
                ErrorInfo.Copy(plDs, ds);
                return false;
            }

            // テーブル定義
            DataSet[] dsResArray = new DataSet[(int)TablePerformance.NumberOfTable];
            // For the ALL kind, every result slot except the last gets an ACCESS_TIME_DIAGNOSIS
            // table. The last slot stays null but is still passed by ref to GetPerformance.
            if (ConstKind.GET_PERFORMANCE_ALL == kind)
            {
                DataTable[] resDtArray = new DataTable[(int)TablePerformance.NumberOfTable - 1];
                // The slots are indexed by TablePerformance values, so the loop relies on those
                // values numbering the slots from zero.
                for (int i = 0; i < (int)TablePerformance.NumberOfTable - 1; i++)
                {
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                                                    TableDefinition.TABLE_NAME_ACCESS_TIME_DIAGNOSIS, out resDtArray[i]);
                    dsResArray[i] = new DataSet();
                    dsResArray[i].Tables.Add(resDtArray[i]);

                }
            }
            else if (ConstKind.GET_PERFORMANCE_DEVICE == kind)
            {
                // For the DEVICE kind, only the first NumberOfDeviceTable slots get tables. The
                // rest stay null.
                DataTable[] resDtArray = new DataTable[(int)TablePerformance.NumberOfDeviceTable];
                for (int i = 0; i < (int)TablePerformance.NumberOfDeviceTable; i++)
                {
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                                                    TableDefinition.TABLE_NAME_ACCESS_TIME_DIAGNOSIS, out resDtArray[i]);
                    dsResArray[i] = new DataSet();
                    dsResArray[i].Tables.Add(resDtArray[i]);
                }
            }
            else if (ConstKind.GET_PERFORMANCE_TRG_MEMORY == kind)
            {
                // For trigger memory, only the TrgBufTable slot is filled, with a TRGBUF_DIAGNOSIS
                // table. For any other kind, all slots stay null.
                DataTable[] resDtArray = new DataTable[1];
                TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                                                TableDefinition.TABLE_NAME_TRGBUF_DIAGNOSIS, out resDtArray[0]);
                dsResArray[(int)TablePerformance.TrgBufTable] = new DataSet();
                dsResArray[(int)TablePerformance.TrgBufTable].Tables.Add(resDtArray[0]);
            }

            // 性能診断情報取得
            ushort mesAcsRet = MESIFUnitAccessIf.GetPerformance(kind,
                                                                ref dsResArray[(int)TablePerformance.JobAccsTimeTable],
                                                                ref dsResArray[(int)TablePerformance.DevAccsTimeTable],
                                                                ref dsResArray[(int)TablePerformance.JobSummaryTable],
                                                                ref dsResArray[(int)TablePerformance.DevSummaryTable],
                                                                ref dsResArray[(int)TablePerformance.TrgBufTable],
                                                                ref plDs);
            // Only UNIT_DIAG_OK counts as success. Any other code returns false after merging the
            // error information.
            if (mesAcsRet == UnitAddInConf.UNIT_DIAG_OK)
            {
                ret = true;
                if (ConstKind.GET_PERFORMANCE_ALL == kind)
                {
                    // Two output tables are built, one for jobs and one for devices. Each pairs
                    // the current and maximum times from the access time table with those from the
                    // summary table under OTHER_ columns.
                    DataTable dtJob;
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                                                    TableDefinition.TABLE_NAME_PERFORMANCE_DEVICE_JOB, out dtJob);
                    DataTable dtDev;
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                                                    TableDefinition.TABLE_NAME_PERFORMANCE_DEVICE_DEVICE, out dtDev);

                    // IDが同じ者同士を自分が境界ログ情報の場合とユニットから取得した情報の場合に入れ替えて
                    // 画面出力用に格納する
                    // ジョブの場合
                    foreach (DataRow row in dsResArray[(int)TablePerformance.JobAccsTimeTable].Tables[0].Rows)
                    {
                        // A job row is emitted only when both the project JOB row with the same
                        // JB_ID and the summary row with the same ID exist. For example, ID 3 with
                        // JOB row JB_ID 3 and summary row ID 3 gives one row.
                        DataRow[] localNameRows = prjDs.Tables[TableDefinition.TABLE_NAME_JOB].Select("JB_ID =" + row["ID"].ToString());
                        DataRow[] unitAccsRows = dsResArray[(int)TablePerformance.JobSummaryTable].Tables[0].Select("ID =" + row["ID"].ToString());
                        // Rows missing from either source are skipped silently, so the output may
                        // have fewer rows than the unit returned.
                        if (0 < localNameRows.Length && 0 < unitAccsRows.Length)
                        {
                            // Name and display order come from the project, and the times come
                            // from the unit tables.
                            DataRow newRow = dtJob.NewRow();
                            newRow["JB_NM"] = localNameRows[0]["JB_NM"];
                            newRow["ODR"] = localNameRows[0]["ODR"];
                            newRow["CURRENT_TIME"] = row["CURRENT_TIME"];
                            newRow["MAX_TIME"] = row["MAX_TIME"];
                            newRow["OTHER_CURRENT_TIME"] = unitAccsRows[0]["CURRENT_TIME"];
                            newRow["OTHER_MAX_TIME"] = unitAccsRows[0]["MAX_TIME"];
                            dtJob.Rows.Add(newRow);

                        }
                    }
                    // デバイスの場合
                    foreach (DataRow row in dsResArray[(int)TablePerformance.DevAccsTimeTable].Tables[0].Rows)
                    {
                        // Device rows are matched the same way, with the project DEV table on
                        // DEV_ID and the device summary table on ID.
                        DataRow[] localNameRows = prjDs.Tables[TableDefinition.TABLE_NAME_DEV].Select("DEV_ID =" + row["ID"].ToString());
                        DataRow[] unitAccsRows = dsResArray[(int)TablePerformance.DevSummaryTable].Tables[0].Select("ID =" + row["ID"].ToString());

                        if (0 < localNameRows.Length && 0 < unitAccsRows.Length)
                        {
                            DataRow newRow = dtDev.NewRow();
                            newRow["DEV_NM"] = localNameRows[0]["DEV_NM"];
                            newRow["ODR"] = localNameRows[0]["ODR"];
                            newRow["CURRENT_TIME"] = row["CURRENT_TIME"];
                            newRow["MAX_TIME"] = row["MAX_TIME"];
                            newRow["OTHER_CURRENT_TIME"] = unitAccsRows[0]["CURRENT_TIME"];
                            newRow["OTHER_MAX_TIME"] = unitAccsRows[0]["MAX_TIME"];
                            dtDev.Rows.Add(newRow);
                        }
                    }

                    // Only the two joined tables go to ds. The raw unit tables are dropped.
                    ds.Tables.Add(dtJob);
                    ds.Tables.Add(dtDev);
                }
                else if (ConstKind.GET_PERFORMANCE_DEVICE == kind)
                {
                    // For the DEVICE kind, the job and device slots are joined with project names
                    // only, since no summary tables are filled for this kind.
                    DataTable dtJob;
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                                                    TableDefinition.TABLE_NAME_PERFORMANCE_SERVER_JOB, out dtJob);
                    DataTable dtDev;
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                                                    TableDefinition.TABLE_NAME_PERFORMANCE_SERVER_SERVER, out dtDev);

                    // IDが同じ者同士を自分が境界ログ情報の場合とユニットから取得した情報の場合に入れ替えて
                    // 画面出力用に格納する
                    // ジョブの場合
                    foreach (DataRow row in dsResArray[(int)TablePerformance.JobAccsTimeTable].Tables[0].Rows)
                    {
                        // Job rows without a matching project JOB row are dropped.
                        DataRow[] localNameRows = prjDs.Tables[TableDefinition.TABLE_NAME_JOB].Select("JB_ID =" + row["ID"].ToString());
                        if (0 < localNameRows.Length)
                        {
                            DataRow newRow = dtJob.NewRow();
                            newRow["JB_NM"] = localNameRows[0]["JB_NM"];
                            newRow["ODR"] = localNameRows[0]["ODR"];
                            newRow["CURRENT_TIME"] = row["CURRENT_TIME"];
                            newRow["MAX_TIME"] = row["MAX_TIME"];
                            dtJob.Rows.Add(newRow);
                        }
                    }
                    // デバイスの場合
                    foreach (DataRow row in dsResArray[(int)TablePerformance.DevAccsTimeTable].Tables[0].Rows)
                    {
                        // For this kind, the device access time slot holds per-server rows, which
                        // are matched against the project SRV table on SRV_ID and named with
                        // SRV_NM.
                        DataRow[] localNameRows = prjDs.Tables[TableDefinition.TABLE_NAME_SRV].Select("SRV_ID =" + row["ID"].ToString());

                        if (0 < localNameRows.Length)
                        {
                            DataRow newRow = dtDev.NewRow();
                            newRow["SRV_NM"] = localNameRows[0]["SRV_NM"];
                            newRow["ODR"] = localNameRows[0]["ODR"];
                            newRow["CURRENT_TIME"] = row["CURRENT_TIME"];
                            newRow["MAX_TIME"] = row["MAX_TIME"];
                            dtDev.Rows.Add(newRow);
                        }
                    }
                    // The server timings are returned in the table named
                    // TABLE_NAME_PERFORMANCE_SERVER_SERVER.
                    ds.Tables.Add(dtJob);
                    ds.Tables.Add(dtDev);
                }
                else if (ConstKind.GET_PERFORMANCE_TRG_MEMORY == kind)
                {
                    // トリガーメモリの使用量情報
                    ds.Tables.Add(dsResArray[(int)TablePerformance.TrgBufTable].Tables[TableDefinition.TABLE_NAME_TRGBUF_DIAGNOSIS].Copy());
                }
            }
            else
            {
                // A unit error leaves ds without result tables. Only the error information is
                // merged below.
                ret = false;
            }
            // Error information is merged on success as well, so warnings reach the caller.
            ErrorInfo.Copy(plDs, ds);
            return ret;
        }

        #endregion

        #region 詳細ログ取得

        /// <summary>
        /// 詳細ログ取得
        /// </summary>
        /// <param name="connectId">接続ＩＤ</param>
        /// <param name="detailId">詳細ログＩＤ</param>
        /// <param name="historyId">履歴ＩＤ</param>
        /// <param name="eventId">選択した行</param>
        /// 1:履歴表示により表示された行から詳細ログを呼び出す場合
        /// 2:履歴表示付属の詳細ログログ画面から詳細ログを呼び出し場合
        /// 3:異常発生履歴表示により表示された行から詳細ログを呼び出す場合
        /// 4:異常発生履歴表示付属の詳細ログログ画面から詳細ログを呼び出し場合
        /// <param name="ds">詳細ログ情報格納先</param>
        /// <returns>実行結果　成功：true 失敗：false</returns>
        public bool GetDetailLog(ushort connectId, int detailId, ushort historyId, out DataSet ds, int eventId = 0)
        {
            // This method does not read connectId at all. It works purely on data already stored
            // by GetUnitInformation or ExecOneShot.
            bool ret = false;
            ds = new DataSet();

            // 詳細ログ取得対象の試験ログデータセットからデータを取得する
            DataSet localAllLog = null;
            string tableName = string.Empty;
            // The fail history reads m_dAFailLog and its FAIL_LOG table. Every other history ID
            // reads m_dAEventLog and its EVENT_LOG table.
            if (MES_IF_BL_UnitDiagnosticsDataController.UNIT_DIAGNOSIS_HISTORY_FAIL == historyId)
            {
                localAllLog = m_dAFailLog;
                tableName = TableDefinition.TABLE_NAME_FAIL_LOG;
            }
            else
            {
                localAllLog = m_dAEventLog;
                tableName = TableDefinition.TABLE_NAME_EVENT_LOG;
            }

            // 試験ログデータセットが未格納(NULL)の場合
            if (null == localAllLog)
            {
                // Without stored log data, ds gets only an ERROR_INFO table and false is returned.
                DataTable errFmt = null;
                TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                                                TableDefinition.TABLE_NAME_ERROR_INFO, out errFmt);
                ds.Tables.Add(errFmt);
                return ret;
            }

            // 詳細ログ画面格納用のテーブルを作成
            DataTable logFmt = null;
            // Five display tables: the title row, one action row per step, the step result, DB
            // allocation details and operation details.
            TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                                            TableDefinition.TABLE_NAME_DETAIL_LOG_INFO, out logFmt);
            DataTable actFmt = null;
            TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                                            TableDefinition.TABLE_NAME_ACTION_LIST, out actFmt);
            DataTable jobFmt = null;
            TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                                            TableDefinition.TABLE_NAME_ACTION_DETAIL, out jobFmt);
            DataTable dbFmt = null;
            TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                                            TableDefinition.TABLE_NAME_DB_ACTION_DETAIL, out dbFmt);
            DataTable opeFmt = null;
            TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                                            TableDefinition.TABLE_NAME_OP_ACTION_DETAIL, out opeFmt);

            // The tables are added before any lookup, so an early return still hands back the
            // empty layout, plus an ERROR_INFO table on lookup failure.
            ds.Tables.Add(logFmt);
            ds.Tables.Add(actFmt);
            ds.Tables.Add(jobFmt);
            ds.Tables.Add(dbFmt);
            ds.Tables.Add(opeFmt);

            // (イベントログ試験)詳細ログ取得要求の場合
            if (0 == detailId)
            {
                // 詳細ログ一覧にて参照したログIDに該当する行数情報を取得する
                DataRow[] logRows = localAllLog.Tables[tableName].Select("ID=" + eventId);

                // データ取得できない場合
                if ((logRows.Length < 1))
                {
                    // An unknown event ID adds ERROR_INFO to the five empty tables and returns
                    // false.
                    DataTable tblErr = null;
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                                                    TableDefinition.TABLE_NAME_ERROR_INFO, out tblErr);
                    ds.Tables.Add(tblErr);
                    return ret;
                }

                // The row's NAME_LOG_ID decides which name data set m_nameLog points at. For
                // example, -1 selects the one-shot configuration and 2 selects m_nameLogList[1].
                this.m_nameLogId = logRows[0].Field<int>("NAME_LOG_ID");
                // プロジェクト名称情報取得
                ret = GetProjectDataWithNameLogID();
                // When no name data set is available, the method stops with the empty tables and
                // returns false.
                if (ret == false) return ret;

                // JB_ID must hold a ushort for this unboxing to succeed.
                ushort jobId = logRows[0].Field<ushort>("JB_ID");
                // The event branch produces just this title row. The action tables stay empty.
                DataRow logTitleInfo = logFmt.NewRow();

                logTitleInfo["DETAIL_ID"] = detailId;
                logTitleInfo["JB_NM"] = ChangeJobName(jobId);
                logTitleInfo["DATETIME"] = logRows[0]["DATETIME"];
                logTitleInfo["NANOSEC"] = logRows[0]["NANOSEC"];
                // RESULT defaults to 0 and is copied only when the source table has a RESULT
                // column.
                logTitleInfo["RESULT"] = 0;

                // 試験ログの場合
                if (logRows[0].Table.Columns.Contains("RESULT"))
                {
                    logTitleInfo["RESULT"] = logRows[0]["RESULT"];
                }
                logFmt.Rows.Add(logTitleInfo);
            }
            // 詳細ログ要求の場合
            else
            {
                // 詳細ログ一覧にて参照したログIDに該当する行数情報を取得する
                string findCond = "DETAIL_LOG_ID =" + detailId.ToString();
                // The main log row for a detail ID gives the job, the timestamp and the name log
                // to use.
                DataRow[] logRows = localAllLog.Tables[tableName].Select(findCond);

                // データ取得できない場合
                if (0 == logRows.Length)
                {
                    // A detail ID not present in the main log adds ERROR_INFO and returns false.
                    DataTable tblErr = null;
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                                                    TableDefinition.TABLE_NAME_ERROR_INFO, out tblErr);
                    ds.Tables.Add(tblErr);
                    return ret;
                }

                // ユニットから読み込んだプロジェクト名称情報を参照するかを確認
                this.m_nameLogId = logRows[0].Field<int>("NAME_LOG_ID");
                // プロジェクト名称情報取得
                ret = GetProjectDataWithNameLogID();
                if (ret == false) return ret;

                // The job ID from the main log row scopes every ACT, DB_COM, ALLOC and WHR_CND
                // lookup below.
                ushort jobId = logRows[0].Field<ushort>("JB_ID");
                DataRow logTitleInfo = logFmt.NewRow();

                logTitleInfo["DETAIL_ID"] = detailId;
                logTitleInfo["JB_NM"] = ChangeJobName(jobId);
                logTitleInfo["DATETIME"] = logRows[0]["DATETIME"];
                logTitleInfo["NANOSEC"] = logRows[0]["NANOSEC"];
                logTitleInfo["RESULT"] = 0;

                // 試験ログの場合
                if (logRows[0].Table.Columns.Contains("RESULT"))
                {
                    logTitleInfo["RESULT"] = logRows[0]["RESULT"];
                }
                logFmt.Rows.Add(logTitleInfo);

                // logRows is reused for the DETAIL_LOG rows with this ID. Each row describes one
                // executed action of the job.
                findCond = "ID = " + detailId.ToString();
                logRows = localAllLog.Tables[TableDefinition.TABLE_NAME_DETAIL_LOG].Select(findCond);

                // The filter selects every ACT row of the job, whatever its routine type.
                string findJobCond = "JB_ID = " + jobId.ToString();

                // Counts the job's actions of the shuseiji routine type. Together with the
                // rollback count, it converts the unit's ACT_ID into an index into the sorted
                // action list.
                int logTmpCnt = m_nameLog.Tables[TableDefinition.TABLE_NAME_ACT].Select("JB_ID = " + jobId + " and RTN_TYP_CD = " + ((int)PrjConf.ACT_RTN_TYP.ACT_RTN_TYP_shuseiji)).Length;
                int logRtnCnt = m_nameLog.Tables[TableDefinition.TABLE_NAME_ACT].Select("JB_ID = " + jobId + " and RTN_TYP_CD = " + ((int)PrjConf.ACT_RTN_TYP.ACT_RTN_TYP_rollback)).Length;
                // With 3 shuseiji and 2 rollback actions, rollbackCorrection1 is 7 and
                // rollbackCorrection2 is 4.
                int rollbackCorrection1 = logTmpCnt + logRtnCnt + 2;
                int rollbackCorrection2 = logTmpCnt + 1;

                // Sorting by RTN_TYP_CD, ACT_ID, ODR fixes the positions that actIndex points
                // into.
                DataRow[] actRow = m_nameLog.Tables[TableDefinition.TABLE_NAME_ACT].Select(findJobCond, "RTN_TYP_CD,ACT_ID,ODR");

                // The loop counter is a ushort, so it assumes fewer than 65,536 detail rows for
                // one ID.
                for (ushort dLCnt = 0; dLCnt < logRows.Length; dLCnt++)
                {
                    // ACT_ID here is the unit's sequential action number, not the project ACT_ID.
                    ushort actId = logRows[dLCnt].Field<ushort>("ACT_ID");

                    DataRow actInfo = actFmt.NewRow();

                    actInfo["DETAIL_ID"] = detailId;
                    actInfo["ACT_ID"] = actId;

                    // Without rollback actions, the index equals the unit ACT_ID. Otherwise, using
                    // the counts above, actId 2 stays 2, actId 5 becomes 4 and actId 8 becomes 6.
                    int actIndex = actId;
                    if (logRtnCnt != 0)
                    {
                        if (actId >= rollbackCorrection1)
                        {
                            actIndex = actId - 2;
                        }
                        else if (actId >= rollbackCorrection2)
                        {
                            actIndex = actId - 1;
                        }
                    }

                    // actIndex must lie inside actRow. An action number beyond the job's ACT rows
                    // throws here.
                    actInfo["RTN_TYP_CD"] = actRow[actIndex]["RTN_TYP_CD"];
                    actInfo["ACT_TYP_CD"] = actRow[actIndex]["ACT_TYP_CD"];
                    actInfo["ODR"] = actRow[actIndex]["ODR"];
                    DataRow jobDtlInfo = jobFmt.NewRow();

                    // RESULT and EXCEPTION must hold ushort values. An EXCEPTION of 1 also feeds
                    // the upsert check below.
                    ushort jobResult = (ushort)logRows[dLCnt]["RESULT"];
                    ushort jobError = (ushort)logRows[dLCnt]["EXCEPTION"];
                    // Set when an UPDATE with NO_TRGT_INS_FG 1 failed with exception 1. The SQL
                    // text is then built from the insert template, and the WHERE fields are shown
                    // as inserted values.
                    bool bool_nullTargetInsertError = false;

                    jobDtlInfo["DETAIL_ID"] = detailId;
                    jobDtlInfo["ACT_ID"] = actId;
                    jobDtlInfo["RESULT"] = jobResult;
                    jobDtlInfo["EXCEPTION"] = jobError;
                    // Every display column gets a default, so AP, OP and unknown action types
                    // still produce a complete row.
                    jobDtlInfo["UPSERT_FLG"] = 0;

                    jobDtlInfo["REQUEST_RCD_NUM"] = 0;
                    jobDtlInfo["TARGET_RCD_NUM"] = 0;
                    jobDtlInfo["GET_RCD_NUM"] = 0;
                    jobDtlInfo["SQLCODE"]= string.Empty;
                    jobDtlInfo["RETURN"]= string.Empty;
                    jobDtlInfo["COMPARE"]= string.Empty;
                    jobDtlInfo["COMMAND"]= string.Empty;
                    jobDtlInfo["EXPECTED_VALUE"]= string.Empty;
                    jobDtlInfo["DB_ERR_NO"]= string.Empty;
                    jobDtlInfo["DB_ERR_MSG"]= string.Empty;

                    // ACT結果取得
                    ushort valueNum = 0;
                    // These hold values from the DB_COM, EXT_COM and ACS_TBL lookups. They keep
                    // their zero defaults for action types that skip those lookups.
                    ushort whereNum = 0;
                    ushort targetNameType = 0;
                    ushort sqlCommandType = 0;
                    ushort actType = 0;
                    ushort actActId = 0;
                    ushort tableId = 0;
                    ushort srvId = 0;
                    string strFieldName;
                    ushort usFieldType;
                    ushort usAccessFieldDir;
                    string strTagName;
                    string strDataName;
                    ushort usDataType;

                    // The routine type and project ACT_ID of the mapped action identify its
                    // DB_COM, ALLOC, WHR_CND, EXT_COM and OP rows.
                    sqlCommandType = (ushort)actRow[actIndex]["RTN_TYP_CD"];
                    actActId = (ushort)actRow[actIndex]["ACT_ID"];

                    // The DLT_FG = 0 filter is used for ALLOC, WHR_CND, EXT_COM and OP rows.
                    // DB_COM is looked up with the unfiltered condition below.
                    string dbComCond = string.Format("JB_ID = {0} and RTN_TYP_CD = {1} and ACT_ID = {2} and DLT_FG = 0", jobId, sqlCommandType, actActId);
                    string dbComCondAll = string.Format("JB_ID = {0} and RTN_TYP_CD = {1} and ACT_ID = {2}", jobId, sqlCommandType, actActId);

                    // DB actions fill record counts, error info, allocations and a reconstructed
                    // SQL statement.
                    if ((byte)PrjConf.ACT_TYP.ACT_TYP_DB == (ushort)actInfo["ACT_TYP_CD"])
                    {
                        // DB実行ログ取得
                        uint actionLogId = logRows[dLCnt].Field<uint>("ACTION_LOG_ID");
                        // ACTION_LOG_ID links the detail row to its DB action log and value log
                        // entries.
                        DataRow[] dbActLogRows = localAllLog.Tables[TableDefinition.TABLE_NAME_DB_ACTION_LOG].Select("ID =" + actionLogId);

                        if (0 < dbActLogRows.Length)
                        {
                            // The counts are copied first. The SELECT handling below may replace
                            // them with "-".
                            jobDtlInfo["REQUEST_RCD_NUM"] = dbActLogRows[0]["REQUEST_RCD_NUM"];
                            jobDtlInfo["TARGET_RCD_NUM"] = dbActLogRows[0]["TARGET_RCD_NUM"];
                            jobDtlInfo["GET_RCD_NUM"] = dbActLogRows[0]["GET_RCD_NUM"];

                            // VALUE_NUM and WHERE_NUM limit how many value log rows the allocation
                            // loop consumes from each list.
                            valueNum = dbActLogRows[0].Field<ushort>("VALUE_NUM");
                            whereNum = dbActLogRows[0].Field<ushort>("WHERE_NUM");

                            // An empty or null DB error number or message is shown as "-".
                            if(string.IsNullOrEmpty(dbActLogRows[0].Field<string>("DB_ERR_NO")))
                            {
                                jobDtlInfo["DB_ERR_NO"] = "-";
                            }
                            else 
                            {
                                jobDtlInfo["DB_ERR_NO"] = dbActLogRows[0]["DB_ERR_NO"];
                            }

                            if (string.IsNullOrEmpty(dbActLogRows[0].Field<string>("DB_ERR_MSG")))
                            {
                                jobDtlInfo["DB_ERR_MSG"] = "-";
                            }
                            else 
                            {
                                jobDtlInfo["DB_ERR_MSG"] = dbActLogRows[0]["DB_ERR_MSG"];
                            }
                        }
                        // When no DB_COM row exists, actType, tableId and targetNameType stay 0.
                        DataRow[] dbComRows = m_nameLog.Tables[TableDefinition.TABLE_NAME_DB_COM].Select(dbComCondAll);

                        if (0 < dbComRows.Length)
                        {
                            actType = dbComRows[0].Field<ushort>("COM_TYP_CD");
                            tableId = dbComRows[0].Field<ushort>("TBL_ID");
                            targetNameType = dbComRows[0].Field<ushort>("TRGT_NM_FG");
                            // For SELECT statements, a TRGT_NM_DT_ID of 0 shows TARGET_RCD_NUM as
                            // "-" and zeroes targetNameType, which disables the target-name
                            // insertion during SQL building.
                            if ((ushort)TblProc.SQL_TYPE_SELECT == actType ||
                                (ushort)TblProc.SQL_TYPE_SELECT_DYN == actType) 
                            {
                                if (dbComRows[0].Field<ushort>("TRGT_NM_DT_ID") == 0) 
                                {
                                    jobDtlInfo["TARGET_RCD_NUM"] = "-";
                                    targetNameType = 0;
                                }
                                else
                                {
                                    jobDtlInfo["TARGET_RCD_NUM"] = dbActLogRows[0]["TARGET_RCD_NUM"];
                                }

                                // Only dynamic SELECT hides GET_RCD_NUM, and only when
                                // SLCT_NM_DT_ID is 0. Plain SELECT always shows it.
                                if ((ushort)TblProc.SQL_TYPE_SELECT_DYN == actType && dbComRows[0].Field<ushort>("SLCT_NM_DT_ID") == 0) 
                                {
                                    jobDtlInfo["GET_RCD_NUM"] = "-";
                                }
                                else
                                {
                                    jobDtlInfo["GET_RCD_NUM"] = dbActLogRows[0]["GET_RCD_NUM"];
                                }
                            }
                            else
                            {
                                // Non-SELECT statements never report fetched records.
                                jobDtlInfo["GET_RCD_NUM"] = "-";
                            }

                            // All three conditions must hold: UPDATE, NO_TRGT_INS_FG 1 and
                            // exception 1.
                            if ((ushort)TblProc.SQL_TYPE_UPDATE == actType && dbComRows[0].Field<ushort>("NO_TRGT_INS_FG") == 1 && 1 == jobError) 
                            {
                                bool_nullTargetInsertError = true;
                                jobDtlInfo["UPSERT_FLG"] = 1;
                            }

                            // For procedures with a stored-value data ID, the return value comes
                            // from the value log row of type rvl.
                            if ((ushort)TblProc.SQL_TYPE_PROCEDURE == actType) 
                            {
                                if (dbComRows[0].Field<ushort>("STRD_VL_DT_ID") == 0)
                                {
                                    jobDtlInfo["RETURN"] = "-";
                                }
                                else
                                {
                                    string value_cond = "ACTION_LOG_ID = "
                                        + logRows[dLCnt]["ACTION_LOG_ID"].ToString()
                                        + "and VALUE_TYPE = "
                                        + (ushort)PrjConf.DB_VL_TYP.DB_VL_TYP_rvl;
                                    DataRow[] valueRows = localAllLog.Tables[TableDefinition.TABLE_NAME_VALUE_LOG].Select(value_cond);

                                    if (0 < valueRows.Length)
                                    {
                                        jobDtlInfo["RETURN"] = valueRows[0].Field<string>("VALUE");
                                    }
                                    else
                                    {
                                        jobDtlInfo["RETURN"] = "-";
                                    }
                                }
                            }
                        }
                        DataRow[] wrkAllctRow;

                        List<ushort> fldIdList = new List<ushort>();
                        // Value log rows of type ls fill the value slots, and rows of type st fill
                        // the WHERE slots, procedure outputs and the insert values of an upsert.
                        string allocCond = "ACTION_LOG_ID = " + logRows[dLCnt]["ACTION_LOG_ID"].ToString() + "and VALUE_TYPE = " + ((byte)PrjConf.DB_VL_TYP.DB_VL_TYP_ls).ToString();
                        string allocCond2 = "ACTION_LOG_ID = " + logRows[dLCnt]["ACTION_LOG_ID"].ToString() + "and VALUE_TYPE = " + ((byte)PrjConf.DB_VL_TYP.DB_VL_TYP_st).ToString();
                        DataRow[] allValueRows = localAllLog.Tables[TableDefinition.TABLE_NAME_VALUE_LOG].Select(allocCond);
                        DataRow[] allWhereRows = localAllLog.Tables[TableDefinition.TABLE_NAME_VALUE_LOG].Select(allocCond2);
                        List<string> actTemplateItemList;
                        List<string> wTemplate;
                        List<string> tTemplate;
                        List<string> tTemplateIns;
                        string multiInsertElement;
                        decimal dbTypeCd;

                        List<string> insItemList = new List<string>();

                        // getTemplate splits the statement into fixed text pieces held in
                        // actTemplateItemList. The following calls supply the value slots, the
                        // WHERE slots and the insert template. The statement is rebuilt by
                        // interleaving pieces with values.
                        SQLTemplateIf.getTemplate(jobId, sqlCommandType, actActId, m_nameLog
                                                  , out actTemplateItemList, (ushort)PrjConf.LDB_HOST_VLB.LDB_NONE);
                        SQLTemplateIf.getElement(out tTemplate, out wTemplate, out dbTypeCd);
                        SQLTemplateIf.getMultiInsertElement(out multiInsertElement);
                        SQLTemplateIf.getTemplateInsert(out tTemplateIns);

                        // The database type from getElement is discarded and taken from the server
                        // that owns the accessed table instead. It is set only when exactly one
                        // ACS_TBL and SRV pair matches. This lookup reads dbComRows[0], so it
                        // needs a DB_COM row.
                        dbTypeCd = 0;
                        var col = from a in m_nameLog.Tables["ACS_TBL"].AsEnumerable()
                                  join b in m_nameLog.Tables["SRV"].AsEnumerable()
                                  on a.Field<ushort>("SRV_ID") equals b.Field<ushort>("SRV_ID")
                                  where (a.Field<ushort>("TBL_ID") == dbComRows[0].Field<ushort>("TBL_ID"))
                                  select new { DbType = b.Field<decimal>("DB_TYP_CD") };
                        if (1 == col.Count())
                        {
                            dbTypeCd = col.ElementAt(0).DbType;
                        }
                        // tIndex walks the value slots. Only procedures write values back into
                        // tTemplate.
                        int tIndex = 0;

                        // For procedures, the logged return value fills the first slot. The slot
                        // is skipped when the procedure has a stored-value data ID, so arguments
                        // start at the second slot.
                        if ((ushort)TblProc.SQL_TYPE_PROCEDURE == actType) 
                        {
                            if ("-" != jobDtlInfo["RETURN"].ToString())
                            {
                                tTemplate[tIndex] = jobDtlInfo["RETURN"].ToString();
                            }
                            if (dbComRows[0].Field<ushort>("STRD_VL_DT_ID") != 0)
                            {
                                tIndex++;
                            }
                        }

                        // Allocations are listed for every statement except a SELECT whose fetched
                        // record count is "0".
                        if (((ushort)TblProc.SQL_TYPE_SELECT != actType && (ushort)TblProc.SQL_TYPE_SELECT_DYN != actType)
                            || "0" != dbActLogRows[0]["GET_RCD_NUM"].ToString())
                        {
                            // Only allocations with a data ID, a data type or one of the listed
                            // class codes are shown, ordered by ODR.
                            wrkAllctRow = m_nameLog.Tables[TableDefinition.TABLE_NAME_ALLOC].Select(dbComCond + " and (ALLOC_DT_ID <> 0 or ALLOC_DT_TYP_CD <> 0 or ALLOC_CLS_CD = 203 or ALLOC_CLS_CD = 204 or ALLOC_CLS_CD = 205 or ALLOC_CLS_CD = 207)", "ODR");
                            // vl indexes the ls value rows and ret_vl the st rows. Each advances
                            // only when a value is consumed or a constant or blank procedure
                            // argument takes a slot.
                            int alID = 1;
                            int vl = 0;
                            int ret_vl = 0;

                            foreach (DataRow dr in wrkAllctRow)
                            {
                                alID = dr.Field<ushort>("ALLOC_ID");

                                DataRow dbActDtlRow = dbFmt.NewRow();

                                dbActDtlRow["DETAIL_ID"] = detailId;
                                dbActDtlRow["ACT_ID"] = actId;
                                dbActDtlRow["ALLOC_ID"] = alID;

                                // The field name, type and direction come from the FLD table of
                                // m_nameLog for the accessed table.
                                GetFieldName(tableId, dr.Field<ushort>("FLD_ID"),
                                             out strFieldName, out usFieldType, out usAccessFieldDir);

                                // Fields shown here are remembered so the upsert pass below does
                                // not list them again.
                                fldIdList.Add(dr.Field<ushort>("FLD_ID"));

                                dbActDtlRow["FLD_NM"] = strFieldName;
                                dbActDtlRow["FIELD_DATA_TYPE"] = usFieldType;
                                // The direction is 1 for SELECT and 2 for INSERT, UPDATE and
                                // multi-insert. A procedure uses the field's own direction, with 3
                                // shown as 2 here and given a separate output row below.
                                dbActDtlRow["ALLOCATE_DIRECTION"] = 0;
                                if ((ushort)TblProc.SQL_TYPE_SELECT == actType
                                    || (ushort)TblProc.SQL_TYPE_SELECT_DYN == actType)
                                {
                                    dbActDtlRow["ALLOCATE_DIRECTION"] = 1;
                                }
                                else if ((ushort)TblProc.SQL_TYPE_INSERT == actType
                                        || (ushort)TblProc.SQL_TYPE_UPDATE == actType
                                        || (ushort)TblProc.SQL_TYPE_MULTI_INSERT == actType)
                                {
                                    dbActDtlRow["ALLOCATE_DIRECTION"] = 2;
                                }
                                else if ((ushort)TblProc.SQL_TYPE_PROCEDURE == actType)
                                {
                                    if (3 == usAccessFieldDir)
                                    {
                                        dbActDtlRow["ALLOCATE_DIRECTION"] = 2;
                                    }
                                    else
                                    {
                                        dbActDtlRow["ALLOCATE_DIRECTION"] = usAccessFieldDir;
                                    }
                                }
                                dbActDtlRow["ALLOC_CLS_CD"] = dr.Field<ushort>("ALLOC_CLS_CD");
                                // A constant shows its literal as both value and data name. For
                                // procedures, the matching counter is still advanced so later
                                // variable arguments stay paired with the right logged value.
                                if ((byte)PrjConf.ALLOC_CLS.ALLOC_CLS_cnst == dr.Field<ushort>("ALLOC_CLS_CD"))
                                {

                                    dbActDtlRow["VALUE"] = dr.Field<string>("ALLOC_CNST");
                                    dbActDtlRow["ALLOCATE_TAG_NAME"] = String.Empty;
                                    dbActDtlRow["ALLOCATE_DATA_NAME"] = dr.Field<string>("ALLOC_CNST");
                                    dbActDtlRow["ALLOCATE_DATA_TYPE"] = dr.Field<ushort>("ALLOC_DT_TYP_CD");
                                    
                                    if ((ushort)TblProc.SQL_TYPE_PROCEDURE == actType)
                                    {
                                        if (2 == usAccessFieldDir || 3 == usAccessFieldDir)
                                        {
                                            vl++;
                                        }
                                        else
                                        {
                                            ret_vl++;
                                        }
                                    }
                                }
                                else if ((byte)PrjConf.ALLOC_CLS.ALLOC_CLS_blank == dr.Field<ushort>("ALLOC_CLS_CD"))
                                {
                                    // A blank allocation shows no value but still advances the
                                    // procedure counters, for the same reason as constants.
                                    dbActDtlRow["VALUE"] = string.Empty;

                                    dbActDtlRow["ALLOCATE_TAG_NAME"] = String.Empty;
                                    dbActDtlRow["ALLOCATE_DATA_NAME"] = String.Empty;

                                    dbActDtlRow["ALLOCATE_DATA_TYPE"] = dr.Field<ushort>("ALLOC_DT_TYP_CD");
                                    if ((ushort)TblProc.SQL_TYPE_PROCEDURE == actType)
                                    {
                                        if (2 == usAccessFieldDir || 3 == usAccessFieldDir)
                                        {
                                            vl++;
                                        }
                                        else
                                        {
                                            ret_vl++;
                                        }
                                    }
                                }
                                else
                                {
                                    dbActDtlRow["VALUE"] = string.Empty;

                                    // Input-side allocations read the next ls row only when its
                                    // VALUE_ID equals this ALLOC_ID. On a mismatch the value stays
                                    // empty and vl does not move.
                                    if ((ushort)TblProc.SQL_TYPE_PROCEDURE != actType || 2 == usAccessFieldDir || 3 == usAccessFieldDir)
                                    {
                                        if (vl < valueNum)
                                        {
                                            if (alID == allValueRows[vl].Field<ushort>("VALUE_ID"))
                                            {
                                                dbActDtlRow["VALUE"] = allValueRows[vl].Field<string>("VALUE");
                                                vl++;
                                            }

                                            // Procedure input values are also written into the
                                            // current slot so the reconstructed call shows them.
                                            if ((ushort)TblProc.SQL_TYPE_PROCEDURE == actType)
                                            {
                                                tTemplate[tIndex] = dbActDtlRow["VALUE"].ToString();
                                            }
                                        }
                                    }
                                    else if (ret_vl < whereNum)
                                    {
                                        // 戻り値の取得
                                        dbActDtlRow["VALUE"] = allWhereRows[ret_vl++].Field<string>("VALUE");
                                    }
                                    // Only variable allocations advance tIndex. Constants and
                                    // blanks leave the slot to the template's own text.
                                    tIndex++;
                                    // 値取得

                                    GetAllocData((ushort)dr.Field<ushort>("ALLOC_CLS_CD"), (ushort)dr.Field<ushort>("ALLOC_DT_TG_ID"),
                                                  (ushort)dr.Field<ushort>("ALLOC_DT_ID"), out strTagName, out strDataName, out usDataType);
                                    dbActDtlRow["ALLOCATE_TAG_NAME"] = strTagName;
                                    dbActDtlRow["ALLOCATE_DATA_NAME"] = strDataName;
                                    dbActDtlRow["ALLOCATE_DATA_TYPE"] = usDataType;

                                    // For the current-value class, the data name shows ALLOC_CNST
                                    // instead of the looked-up name.
                                    if ((byte)PrjConf.ALLOC_CLS.ALLOC_CLS_crrnt == dr.Field<ushort>("ALLOC_CLS_CD"))
                                    {
                                        dbActDtlRow["ALLOCATE_DATA_NAME"] = dr.Field<string>("ALLOC_CNST");
                                    }

                                }
                                
                                // The allocation row is added before any output row, so an in/out
                                // argument appears as input, then output.
                                dbActDtlRow["ODR"] = dr.Field<ushort>("ODR");

                                dbFmt.Rows.Add(dbActDtlRow);

                                // 入出力引数の場合は出力側の行を追加
                                if (3 == usAccessFieldDir)
                                {
                                    // An in/out field gets a second row with the same columns, the
                                    // next st value and direction 1.
                                    DataRow outArgRow = dbFmt.NewRow();
                                    outArgRow.ItemArray = dbActDtlRow.ItemArray;
                                    if (ret_vl < whereNum)
                                    {
                                        outArgRow["VALUE"] = allWhereRows[ret_vl++].Field<string>("VALUE");
                                    }
                                    else
                                    {
                                        outArgRow["VALUE"] = string.Empty;
                                    }
                                    outArgRow["ALLOCATE_DIRECTION"] = 1;
                                    dbFmt.Rows.Add(outArgRow);
                                }
                            }

                            // In the upsert case, insItemList starts with all ls values in log
                            // order and then gains the WHERE values, matching the insert
                            // template's slots.
                            if (bool_nullTargetInsertError)
                            {
                                for (int i = 0; i < allValueRows.Length; i++)
                                {
                                    insItemList.Add(allValueRows[i].Field<string>("VALUE"));
                                }
                                // WHERE conditions are scanned in ODR order, and vl is reused from
                                // 0 as the index into the st rows.
                                DataRow[] forWhereRow = m_nameLog.Tables[TableDefinition.TABLE_NAME_WHR_CND].Select(dbComCond, "ODR");
                                vl = 0;
                                ret_vl = 0;
                                foreach (DataRow dr in forWhereRow)
                                {
                                    // Only field comparisons on fields not already listed become
                                    // extra rows, shown as inserted with direction 2.
                                    if ((byte)PrjConf.CMPRNG_TYP.CMPRNG_TYP_fld == dr.Field<ushort>("CMPRNG_TYP_CD") && !fldIdList.Contains(dr.Field<ushort>("FLD_ID")))
                                    {
                                        DataRow dbActDtlRow = dbFmt.NewRow();
                                        dbActDtlRow["DETAIL_ID"] = detailId;
                                        dbActDtlRow["ACT_ID"] = actId;
                                        dbActDtlRow["ALLOC_ID"] = 0;
                                        // ALLOC_ID is taken from the first allocation on the same
                                        // field when one exists. Otherwise it stays 0.
                                        DataRow[] allocRow = m_nameLog.Tables[TableDefinition.TABLE_NAME_ALLOC].Select(dbComCond + " and (FLD_ID = " + dr.Field<ushort>("FLD_ID") + " )", "ODR");
                                        if (0 < allocRow.Length)
                                        {
                                            dbActDtlRow["ALLOC_ID"] = allocRow[0].Field<ushort>("ALLOC_ID");
                                        }
                                        GetFieldName(tableId, dr.Field<ushort>("FLD_ID"),
                                                     out strFieldName, out usFieldType, out usAccessFieldDir);
                                        fldIdList.Add(dr.Field<ushort>("FLD_ID"));

                                        dbActDtlRow["FLD_NM"] = strFieldName;
                                        dbActDtlRow["FIELD_DATA_TYPE"] = usFieldType;
                                        dbActDtlRow["ALLOCATE_DIRECTION"] = 2;

                                        dbActDtlRow["ALLOC_CLS_CD"] = dr.Field<ushort>("CMPRNG_CLS_CD");
                                        if ((ushort)CmpRngClsCd.CMPRNG_CLS_cnst == dr.Field<ushort>("CMPRNG_CLS_CD"))
                                        {
                                            dbActDtlRow["VALUE"] = dr.Field<string>("CMPRNG_CNST");
                                            dbActDtlRow["ALLOCATE_TAG_NAME"] = String.Empty;
                                            dbActDtlRow["ALLOCATE_DATA_NAME"] = dr.Field<string>("CMPRNG_CNST");

                                            dbActDtlRow["ALLOCATE_DATA_TYPE"] = dr.Field<ushort>("CMPRNG_DT_TYP_CD");
                                        }
                                        else if ((byte)CmpRngClsCd.CMPRNG_CLS_blank == dr.Field<ushort>("CMPRNG_CLS_CD"))
                                        {
                                            dbActDtlRow["VALUE"] = string.Empty;

                                            dbActDtlRow["ALLOCATE_TAG_NAME"] = string.Empty;
                                            dbActDtlRow["ALLOCATE_DATA_NAME"] = string.Empty;
                                            dbActDtlRow["ALLOCATE_DATA_TYPE"] = dr.Field<ushort>("CMPRNG_DT_TYP_CD");
                                        }
                                        else
                                        {
                                            // Variable comparison values come from the st rows in
                                            // order. Only values actually read are added to the
                                            // insert list.
                                            if (vl < whereNum)
                                            {
                                                dbActDtlRow["VALUE"] = allWhereRows[vl++].Field<string>("VALUE");
                                                insItemList.Add(dbActDtlRow["VALUE"].ToString());
                                            }
                                            else
                                            {
                                                dbActDtlRow["VALUE"] = "";
                                            }

                                            GetAllocData(dr.Field<ushort>("CMPRNG_CLS_CD"), dr.Field<ushort>("CMPRNG_DT_TG_ID"),
                                                          dr.Field<ushort>("CMPRNG_DT_ID"), out strTagName, out strDataName, out usDataType);
                                            dbActDtlRow["ALLOCATE_TAG_NAME"] = strTagName;
                                            dbActDtlRow["ALLOCATE_DATA_NAME"] = strDataName;
                                            dbActDtlRow["ALLOCATE_DATA_TYPE"] = usDataType;
                                            if ((byte)CmpRngClsCd.CMPRNG_CLS_crrnt == dr.Field<ushort>("CMPRNG_CLS_CD"))
                                            {
                                                dbActDtlRow["ALLOCATE_DATA_NAME"] = dr.Field<string>("CMPRNG_CNST");
                                            }
                                        }
                                        dbActDtlRow["ODR"] = 0;
                                        // ODR comes from the field definition when one exists,
                                        // otherwise 0.
                                        if (0 < m_nameLog.Tables[TableDefinition.TABLE_NAME_FLD].Select("TBL_ID = " + tableId + "and FLD_ID = " + dr.Field<ushort>("FLD_ID")).Length)
                                        {
                                            dbActDtlRow["ODR"] = m_nameLog.Tables[TableDefinition.TABLE_NAME_FLD].Select("TBL_ID = " + tableId + "and FLD_ID = " + dr.Field<ushort>("FLD_ID"))[0]["ODR"];
                                        }

                                        dbFmt.Rows.Add(dbActDtlRow);
                                    }
                                }
                            }
                        }

                        // 戻り値がない DBの受け渡し変数文を作成
                        string query = string.Empty;
                        // Procedure calls interleave pieces with slot values, then with WHERE
                        // parts. Pieces A, B, C with slots [x, y] and WHERE [w] give "AxByCw".
                        if ((ushort)TblProc.SQL_TYPE_PROCEDURE == actType)
                        {
                            query = string.Empty;
                            int cnt_1 = 0;
                            for (int i = 0; i < actTemplateItemList.Count; i++)
                            {
                                query += actTemplateItemList[i];
                                if (tTemplate.Count > i)
                                {
                                    query += tTemplate[i];
                                }
                                else if (wTemplate.Count > cnt_1)
                                {
                                    query += wTemplate[cnt_1];
                                    cnt_1++;
                                }
                            }
                        }
                        else if (bool_nullTargetInsertError)
                        {
                            // The upsert statement pairs each insert template piece with the
                            // insert value at the same position. Pieces with no value are appended
                            // alone.
                            for (int i = 0; i < tTemplateIns.Count; i++)
                            {
                                query += tTemplateIns[i];
                                if (insItemList.Count > i)
                                {
                                    query += insItemList[i];
                                }
                            }
                        }
                        else if ((ushort)TblProc.SQL_TYPE_MULTI_INSERT == actType)
                        {
                            // ユニットが記録したSQL文をそのまま使用
                            query = dbActLogRows[0].Field<string>("SQLCODE");
                        }
                        else
                        {
                            // Other statements fill value slots from the ls rows by position, then
                            // WHERE slots from the st rows in order. A missing st row leaves cnt_1
                            // unchanged, so the next WHERE slot gets nothing.
                            int cnt_1 = 0;
                            for (int i = 0; i < actTemplateItemList.Count; i++)
                            {
                                query += actTemplateItemList[i];
                                if (tTemplate.Count > i)
                                {
                                    if (allValueRows.Length > i)
                                    {
                                        query += allValueRows[i].Field<string>("VALUE");
                                    }
                                }
                                else if (wTemplate.Count > cnt_1)
                                {
                                    if (allWhereRows.Length > cnt_1)
                                    {
                                        query += allWhereRows[cnt_1].Field<string>("VALUE");
                                        cnt_1++;
                                    }
                                }
                                else if (0 < targetNameType)
                                {
                                    if ((ushort)TblProc.SQL_TYPE_SELECT == actType
                                        || (ushort)TblProc.SQL_TYPE_SELECT_DYN == actType)
                                    {
                                        // After the WHERE slots, a SELECT with target-name parts
                                        // restarts at the first st value for each. For example,
                                        // pieces P0 to P3, one value slot, one WHERE slot,
                                        // targetNameType 1 and st [w0] give "P0 v0 P1 w0 P2 w0
                                        // P3".
                                        targetNameType--;
                                        cnt_1 = 0;
                                        if (allWhereRows.Length > cnt_1)
                                        {
                                            query += allWhereRows[cnt_1].Field<string>("VALUE");
                                            cnt_1++;
                                        }
                                    }
                                }
                            }
                        }

                        // For these three database types, empty-string comparisons after the first
                        // "WHERE" are rewritten. Text before it, such as inserted values, is
                        // untouched.
                        if (((ushort)PrjConf.PCS_TYP.PCS_TYP_5_33 == dbTypeCd) ||
                            ((ushort)PrjConf.PCS_TYP.PCS_TYP_5_40 == dbTypeCd) ||
                            ((ushort)PrjConf.PCS_TYP.PCS_TYP_RD1000 == dbTypeCd))
                        {
                            int whereInd = query.IndexOf("WHERE");
                            if (-1 != whereInd)
                            {
                                string query1_where = query.Substring(0, whereInd);
                                string query2_where = query.Substring(whereInd);
                                // The negated forms are replaced first, then the equality forms,
                                // then any remaining empty literal. N'' is always handled before
                                // '', or the bare replacement would leave a stray N. "WHERE A = ''
                                // AND B != N''" becomes "WHERE A IS NULL AND B IS NOT NULL".
                                query2_where = query2_where.Replace("!= N''", "IS NOT NULL");
                                query2_where = query2_where.Replace("!= ''", "IS NOT NULL");

                                query2_where = query2_where.Replace(" = N''", " IS NULL");
                                query2_where = query2_where.Replace(" = ''", " IS NULL");

                                // Empty literals left after the comparisons, such as in IN lists,
                                // become NULL.
                                query2_where = query2_where.Replace("N''", "NULL");
                                query2_where = query2_where.Replace("''", "NULL");
                                query = query1_where + query2_where;
                            }

                        }

                        // The rebuilt statement replaces the SQL default set earlier.
                        jobDtlInfo["SQLCODE"] = query;
                    }
                    else if (2 == (ushort)actInfo["ACT_TYP_CD"])
                    {
                        // AP実行ログ取得
                        DataRow[] extRows = m_nameLog.Tables[TableDefinition.TABLE_NAME_EXT_COM].Select(dbComCond);
                        if (0 < extRows.Length)
                        {
                            // The server from EXT_COM is used for the server name unless the table
                            // lookup below finds an ACS_TBL row. tableId stays 0 on this path.
                            srvId = extRows[0].Field<ushort>("SRV_ID");
                        }
                        uint actionLogId = logRows[dLCnt].Field<uint>("ACTION_LOG_ID");
                        // Return, command and expected values are filled only when both the AP
                        // action log row and the EXT_COM row exist.
                        DataRow[] apActLogRows = localAllLog.Tables[TableDefinition.TABLE_NAME_AP_ACTION_LOG].Select("ID =" + actionLogId);

                        if (0 < apActLogRows.Length && 0 < extRows.Length)
                        {

                            // The AP details are read only when an EXT_COM row exists.
                            if (extRows[0].Field<ushort>("RSLT_DT_ID") == 0)
                            {
                                // With no result data ID, the return value is shown as "-".
                                // Otherwise the logged return is shown, or "-" when it is empty.
                                jobDtlInfo["RETURN"] = "-";
                            }
                            else
                            {
                                String retStr = (String)apActLogRows[0]["RETURN"];
                                if (String.IsNullOrEmpty(retStr))
                                {
                                    jobDtlInfo["RETURN"] = "-";
                                }
                                else
                                {
                                    jobDtlInfo["RETURN"] = retStr;
                                }
                            }
                            // The command line is always taken from the AP action log.
                            jobDtlInfo["COMMAND"] = apActLogRows[0]["COMMAND"];
                            // With no baseline data ID, a constant baseline shows its literal and
                            // any other class shows "-". Otherwise the logged comparison value is
                            // used, or "-" when it is empty.
                            if (extRows[0].Field<ushort>("BSLN_DT_ID") == 0)
                            {
                                if ((byte)PrjConf.BSLN_CLS.BSLN_CLS_cnst == extRows[0].Field<ushort>("BSLN_CLS_CD"))
                                {
                                    jobDtlInfo["EXPECTED_VALUE"] = extRows[0].Field<string>("BSLN_CNST");
                                }
                                else
                                {
                                    jobDtlInfo["EXPECTED_VALUE"] = "-";
                                }
                            }
                            else
                            {
                                String retStr = (String)apActLogRows[0]["COMPARE"];
                                if (String.IsNullOrEmpty(retStr))
                                {
                                    jobDtlInfo["EXPECTED_VALUE"] = "-";
                                }
                                else
                                {
                                    jobDtlInfo["EXPECTED_VALUE"] = retStr;
                                }
                            }
                        }
                    }
                    else if (3 == (ushort)actInfo["ACT_TYP_CD"])
                    {
                        DataRow[] opActLogRows;
                        ushort torg_num;
                        DataRow[] forValueRow;
                        string valueFindCond;
                        DataRow[] allValueRows;
                        DataRow[] logValueRows;
                        DataRow[] allSubValueRows;

                        // OP実行ログ取得
                        uint actionLogId = logRows[dLCnt].Field<uint>("ACTION_LOG_ID");
                        opActLogRows = localAllLog.Tables[TableDefinition.TABLE_NAME_OP_ACTION_LOG].Select("ID =" + actionLogId);
                        // OP_NUM caps the number of operation rows. Without an OP action log row,
                        // the cap is 0 and no rows are built.
                        torg_num = 0;
                        if (0 < opActLogRows.Length)
                        {
                            torg_num = opActLogRows[0].Field<ushort>("OP_NUM");
                        }
                        // Operation definitions are taken in ODR order. The nth definition pairs
                        // with the nth value of each value list.
                        forValueRow = m_nameLog.Tables[TableDefinition.TABLE_NAME_OP].Select(dbComCond, "ODR");

                        // 値情報取得
                        valueFindCond = "ACTION_LOG_ID = " + logRows[dLCnt]["ACTION_LOG_ID"].ToString();
                        // The three value lists are the assignment target values, the first source
                        // values and the second source values. All are indexed by logCnt.
                        allValueRows = localAllLog.Tables[TableDefinition.TABLE_NAME_VALUE_LOG].Select(valueFindCond + " and VALUE_TYPE = " + ((byte)PrjConf.VL_TYPE.VL_TYPE_op_sub).ToString());
                        logValueRows = localAllLog.Tables[TableDefinition.TABLE_NAME_VALUE_LOG].Select(valueFindCond + " and VALUE_TYPE = " + ((byte)PrjConf.VL_TYPE.VL_TYPE_src1).ToString());
                        allSubValueRows = localAllLog.Tables[TableDefinition.TABLE_NAME_VALUE_LOG].Select(valueFindCond + " and VALUE_TYPE = " + ((byte)PrjConf.VL_TYPE.VL_TYPE_src2).ToString());

                        ushort opCnt = 1;
                        int logCnt = 0;
                        foreach (DataRow local_drRow in forValueRow)
                        {
                            if (logCnt >= torg_num)
                            {
                                break;
                            }

                            DataRow opDtlInfo = opeFmt.NewRow();
                            opDtlInfo["DETAIL_ID"] = detailId;
                            opDtlInfo["ACT_ID"] = actId;
                            // OP_ID is numbered from 1 in display order, not taken from the
                            // project.
                            opDtlInfo["OP_ID"] = opCnt++;
                            opDtlInfo["SUB_CLS_CD"] = local_drRow["SUB_CLS_CD"];
                            GetAllocData(local_drRow.Field<ushort>("SUB_CLS_CD"),
                                          local_drRow.Field<ushort>("SUB_DT_TG_ID"),
                                          local_drRow.Field<ushort>("SUB_DT_ID"),
                                          out strTagName, out strDataName, out usDataType);
                            opDtlInfo["SUB_DATA_TAG_NAME"] = strTagName;
                            opDtlInfo["SUB_DATA_NAME"] = strDataName;
                            opDtlInfo["SUB_DATA_TYPE"] = usDataType;
                            // The target value assumes the value log holds at least OP_NUM rows of
                            // this type.
                            opDtlInfo["SUB_VALUE"] = allValueRows[logCnt].Field<string>("VALUE"); // 代入先値

                            opDtlInfo["SRC1_CLS_CD"] = local_drRow["SRC1_CLS_CD"];
                            // A constant first source shows its literal as both name and value.
                            // Otherwise the name is resolved and the value is taken from the log.
                            if ((byte)PrjConf.SRC_CLS.SRC_CLS_cnst == local_drRow.Field<ushort>("SRC1_CLS_CD"))
                            {
                                opDtlInfo["SRC1_DATA_TAG_NAME"] = String.Empty;
                                opDtlInfo["SRC1_DATA_NAME"] = local_drRow["SRC1_CNST"];

                                opDtlInfo["SRC1_DATA_TYPE"] = local_drRow["SRC1_DT_TYP_CD"];
                                opDtlInfo["SRC1_VALUE"] = local_drRow["SRC1_CNST"];
                            }
                            else
                            {

                                GetAllocData(local_drRow.Field<ushort>("SRC1_CLS_CD"),
                                              local_drRow.Field<ushort>("SRC1_DT_TG_ID"),
                                              local_drRow.Field<ushort>("SRC1_DT_ID"),
                                              out strTagName, out strDataName, out usDataType);
                                opDtlInfo["SRC1_DATA_TAG_NAME"] = strTagName;
                                opDtlInfo["SRC1_DATA_NAME"] = strDataName;
                                opDtlInfo["SRC1_DATA_TYPE"] = usDataType;
                                opDtlInfo["SRC1_VALUE"] = logValueRows[logCnt].Field<string>("VALUE");
                                // For the current-value class, the data name shows SRC1_CNST
                                // instead of the looked-up name.
                                if ((byte)PrjConf.SRC_CLS.SRC_CLS_crrnt == local_drRow.Field<ushort>("SRC1_CLS_CD"))
                                {
                                    opDtlInfo["SRC1_DATA_NAME"] = local_drRow["SRC1_CNST"];
                                }
                            }

                            opDtlInfo["OP_TYP_CD"] = local_drRow["OP_TYP_CD"];

                            opDtlInfo["SRC2_CLS_CD"] = local_drRow["SRC2_CLS_CD"];
                            // The second source handles three cases: a constant literal, the fv
                            // class, and a resolved data item with a logged value.
                            if ((byte)PrjConf.SRC_CLS.SRC_CLS_cnst == local_drRow.Field<ushort>("SRC2_CLS_CD"))
                            {
                                opDtlInfo["SRC2_DATA_TAG_NAME"] = String.Empty;
                                opDtlInfo["SRC2_DATA_NAME"] = local_drRow["SRC2_CNST"];
                                opDtlInfo["SRC2_DATA_TYPE"] = local_drRow["SRC2_DT_TYP_CD"];
                                opDtlInfo["SRC2_VALUE"] = local_drRow["SRC2_CNST"];
                            }
                            else if ((byte)PrjConf.SRC_CLS.SRC_CLS_fv == local_drRow.Field<ushort>("SRC2_CLS_CD"))
                            {
                                // For the fv class, the data ID itself is shown as the data name,
                                // with type 0 and no value.
                                opDtlInfo["SRC2_DATA_TAG_NAME"] = String.Empty;
                                opDtlInfo["SRC2_DATA_NAME"] = local_drRow["SRC2_DT_ID"].ToString();
                                opDtlInfo["SRC2_DATA_TYPE"] = 0;
                                opDtlInfo["SRC2_VALUE"] = String.Empty;
                            }
                            else
                            {
                                GetAllocData(local_drRow.Field<ushort>("SRC2_CLS_CD"),
                                              local_drRow.Field<ushort>("SRC2_DT_TG_ID"),
                                              local_drRow.Field<ushort>("SRC2_DT_ID"),
                                              out strTagName, out strDataName, out usDataType);
                                opDtlInfo["SRC2_DATA_TAG_NAME"] = strTagName;
                                opDtlInfo["SRC2_DATA_NAME"] = strDataName;
                                opDtlInfo["SRC2_DATA_TYPE"] = usDataType;
                                // 値取得
                                opDtlInfo["SRC2_VALUE"] = allSubValueRows[logCnt].Field<string>("VALUE");
                                if ((byte)PrjConf.SRC_CLS.SRC_CLS_crrnt == local_drRow.Field<ushort>("SRC2_CLS_CD"))
                                {
                                    opDtlInfo["SRC2_DATA_NAME"] = local_drRow["SRC2_CNST"];
                                }
                            }

                            // 配列数取得
                            ushort usArySize1;
                            // The array size is non-zero only for component tags flagged as
                            // arrays.
                            usArySize1 = GetArraySize(local_drRow.Field<ushort>("SUB_CLS_CD"), local_drRow.Field<ushort>("SUB_DT_TG_ID"));
                            opDtlInfo["ARY_SZ"] = usArySize1;

                            opDtlInfo["ODR"] = local_drRow["ODR"];
                            opeFmt.Rows.Add(opDtlInfo);
                            // logCnt counts emitted operations, so the loop stops after OP_NUM
                            // rows or at the end of the definitions.
                            logCnt++;
                        }
                    }

                    // COM_TYP_CD stays 0 for non-DB actions and for DB actions without a DB_COM
                    // row.
                    actInfo["COM_TYP_CD"] = actType;

                    // The table name comes from ACS_TBL. A match also replaces srvId with the
                    // table's server.
                    DataRow[] tableInfo = m_nameLog.Tables[TableDefinition.TABLE_NAME_ACS_TBL].Select("TBL_ID =" + tableId.ToString());

                    if (0 < tableInfo.Length)
                    {
                        actInfo["TBL_NM"] = tableInfo[0]["TBL_NM"];
                        srvId = tableInfo[0].Field<ushort>("SRV_ID");
                    }
                    else
                    {
                        actInfo["TBL_NM"] = String.Empty;
                    }

                    // サーバ名取得
                    DataRow[] serverInfo = m_nameLog.Tables[TableDefinition.TABLE_NAME_SRV].Select("SRV_ID =" + srvId.ToString());

                    // The server name is empty when no SRV row matches, which includes srvId 0.
                    if (0 < serverInfo.Length)
                    {
                        actInfo["SRV_NM"] = serverInfo[0]["SRV_NM"];
                    }
                    else
                    {
                        actInfo["SRV_NM"] = String.Empty;
                    }

                    // Both rows are added only after every field is set, keeping the action and
                    // step tables aligned row for row.
                    jobFmt.Rows.Add(jobDtlInfo);
                    actFmt.Rows.Add(actInfo);
                }
            }
            // Reaching the end always returns true, even when individual actions found no matching
            // rows.
            return true;
        }

        #endregion

        #region ユニット情報取得

        /// <summary>
        /// ユニット情報取得
        /// </summary>
        /// <param name="connectId">接続ＩＤ</param>
        /// <param name="kind">取得種別</param>
        /// <param name="ds">ユニット情報格納先</param>
        /// <returns>実行結果　成功：true 失敗：false</returns>
        public bool GetUnitInformation(ushort connectId, ushort kind, out DataSet ds)
        {
            // Starts false and becomes true after the connection check. The unit return code can
            // still turn it to false.
            bool ret = false;
            // dsInfo receives tables that are converted or filtered before they reach ds: the unit
            // diagnosis and error detail tables.
            DataSet dsInfo = new DataSet();
            ds = new DataSet();

            //接続確認
            DataSet plDs;
            // plDs collects access errors for the whole call and is merged into ds at the end.
            ret = CheckUnitConnect(connectId, out plDs);
            if (ret == false)
            {
                ErrorInfo.Copy(plDs, ds);
                return false;
            }

            // ユニットプロジェクト取得
            if (IsNeedGetProject || m_unitProjectDataManager == null)
            {
                // The unit project is reread when IsNeedGetProject is set or no manager exists. A
                // fresh manager is created each time, so earlier unit project data is dropped.
                m_unitProjectDataManager = new ProjectDataManager();
                m_unitProjectDataManager.Initialize();

                ProjectFile prjFile = new ProjectFile(m_unitProjectDataManager);
                ret = prjFile.ReadUnitFile(ref plDs, true);
                if (ret)
                {
                    // After a successful read, later calls reuse the loaded project until
                    // something sets the flag again.
                    IsNeedGetProject = false;
                }
                else
                {
                    // プロジェクト取得に失敗しても、異常診断は続行
                    IsNeedGetProject = true;
                    // IsContinueUnitDiagnosis decides from the error contents whether diagnosis
                    // may go on without the project. If it may, names simply come from the empty,
                    // freshly initialised project.
                    bool isCntContinue = ErrorInfo.IsContinueUnitDiagnosis(plDs);
                    if (isCntContinue)
                    {
                        ret = true;
                    }
                    else
                    {
                        ErrorInfo.Copy(plDs, ds);
                        return false;
                    }
                }
            }
            // tmpDs holds the unit project's name tables for the server, DB buffer, device, test
            // setting and unit cases below.
            ProjectDataHelper tmpPjDtHelper = new ProjectDataHelper(m_unitProjectDataManager);
            DataSet tmpDs = null;
            tmpPjDtHelper.GetData(out tmpDs);

            // A new list is created on every call, so name data from an earlier history fetch is
            // dropped here. GetHistory fills this list through the ref parameter.
            m_nameLogList = new List<DataSet>();

            // テーブル定義
            DataTable[] dtArray;
            // With an unrecognised kind, the code stays AMNG and the method returns false.
            ushort mesAcsRet = AMAccessDebugAddinIF.AMNG;
            DataSet[] dsArray2;
            switch (kind)
            {
                // ユニット診断項目の場合
                case MES_IF_BL_UnitDiagnosticsDataController.UNIT_NFORMATION_UNIT:
                    // The unit case fetches into dsInfo. Only product info and diagnosis are
                    // copied to ds, and the error tables are converted separately.
                    dtArray = new DataTable[4];
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                        TableDefinition.TABLE_NAME_UNIT_PRODUCT_INFO, out dtArray[0]);
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                        TableDefinition.TABLE_NAME_UNIT_DIAGNOSIS, out dtArray[1]);
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                        TableDefinition.TABLE_NAME_UNIT_ERROR_INFO, out dtArray[2]);
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                        TableDefinition.TABLE_NAME_UNIT_ERROR_DETAIL_INFO, out dtArray[3]);

                    dsInfo.Tables.AddRange(dtArray);

                    mesAcsRet = MESIFUnitAccessIf.GetDiagnosis(MSTConf.MSTSYS_MES_DIAG_TYPE_UNIT, ref dsInfo, ref plDs);
                    break;
                // サーバ診断項目の場合
                case MES_IF_BL_UnitDiagnosticsDataController.UNIT_NFORMATION_SERVER:
                    dtArray = new DataTable[1];
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                        TableDefinition.TABLE_NAME_SERVER_DIAGNOSIS, out dtArray[0]);
                    // The server, DB buffer, SD card, device and test setting kinds fetch straight
                    // into ds and are then annotated in place.
                    ds.Tables.AddRange(dtArray);

                    mesAcsRet = MESIFUnitAccessIf.GetDiagnosis(MSTConf.MSTSYS_MES_DIAG_TYPE_SRV, ref ds, ref plDs);                    
                    break;
                // DBバッファ診断項目の場合
                case MES_IF_BL_UnitDiagnosticsDataController.UNIT_NFORMATION_DBBUFFER:
                    dtArray = new DataTable[1];
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                        TableDefinition.TABLE_NAME_DBBUF_DIAGNOSIS, out dtArray[0]);
                    ds.Tables.AddRange(dtArray);

                    mesAcsRet = MESIFUnitAccessIf.GetDiagnosis(MSTConf.MSTSYS_MES_DIAG_TYPE_DBbuf, ref ds, ref plDs);                    
                    break;
                // SDカード診断項目の場合
                case MES_IF_BL_UnitDiagnosticsDataController.UNIT_NFORMATION_SDCARD:
                    dtArray = new DataTable[1];
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                        TableDefinition.TABLE_NAME_SDCARD_DIAGNOSIS, out dtArray[0]);
                    ds.Tables.AddRange(dtArray);

                    mesAcsRet = MESIFUnitAccessIf.GetDiagnosis(MSTConf.MSTSYS_MES_DIAG_TYPE_SD, ref ds, ref plDs);
                    break;
                // 詳細ログ診断項目の場合
                case MES_IF_BL_UnitDiagnosticsDataController.UNIT_NFORMATION_DETAIL_LOG:
                    // The detail log kind fetches only the two unit error tables, using the
                    // eventlog history condition. One empty UNIT_PROJECT set is placed first in
                    // the name list.
                    dtArray = new DataTable[2];
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                        TableDefinition.TABLE_NAME_UNIT_ERROR_INFO, out dtArray[0]);
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                        TableDefinition.TABLE_NAME_UNIT_ERROR_DETAIL_INFO, out dtArray[1]);
                    dsInfo.Tables.AddRange(dtArray);
                    // The name list starts with one empty project set. GetHistory fills it through
                    // the ref list.
                    dsArray2 = new DataSet[1];
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_UNIT_PROJECT, out dsArray2[0]);
                    this.m_nameLogList.AddRange(dsArray2);

                    mesAcsRet = MESIFUnitAccessIf.GetHistory(MESIFUnitAccessIf.HIST_COND_eventlog, ref dsInfo, ref m_nameLogList, ref plDs);
                    break;
                // 操作ログ診断項目の場合
                case MES_IF_BL_UnitDiagnosticsDataController.UNIT_NFORMATION_EVENTLOG:
                    // The event log kind fetches the seven history tables with the detaillog
                    // condition and seeds the name list with one empty project set.
                    dtArray = new DataTable[7];
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                        TableDefinition.TABLE_NAME_EVENT_LOG, out dtArray[0]);
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                        TableDefinition.TABLE_NAME_DETAIL_LOG, out dtArray[1]);
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                        TableDefinition.TABLE_NAME_DB_ACTION_LOG, out dtArray[2]);
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                        TableDefinition.TABLE_NAME_AP_ACTION_LOG, out dtArray[3]);
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                        TableDefinition.TABLE_NAME_OP_ACTION_LOG, out dtArray[4]);
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                        TableDefinition.TABLE_NAME_VALUE_LOG, out dtArray[5]);
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                        TableDefinition.TABLE_NAME_NAME_LOG, out dtArray[6]);
                    ds.Tables.AddRange(dtArray);
                    dsArray2 = new DataSet[1];
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_UNIT_PROJECT, out dsArray2[0]);
                    this.m_nameLogList.AddRange(dsArray2);

                    mesAcsRet = MESIFUnitAccessIf.GetHistory(MESIFUnitAccessIf.HIST_COND_detaillog, ref ds, ref m_nameLogList, ref plDs);

                    // On success the whole result is copied to m_dAEventLog for GetDetailLog. On
                    // failure it is cleared, so GetDetailLog returns an error set.
                    if (mesAcsRet == PrjConf.UNIT_DIAG_NORMAL_END)
                    {
                        m_dAEventLog = ds.Copy();
                    }
                    else
                    {
                        m_dAEventLog = null;
                    }
                    break;
                // デバイス診断項目の場合
                case MES_IF_BL_UnitDiagnosticsDataController.UNIT_NFORMATION_DEVICE:
                    dtArray = new DataTable[1];
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                        TableDefinition.TABLE_NAME_DEVICE_DIAGNOSIS, out dtArray[0]);
                    ds.Tables.AddRange(dtArray);

                    mesAcsRet = MESIFUnitAccessIf.GetDiagnosis(MSTConf.MSTSYS_MES_DIAG_TYPE_DEV, ref ds, ref plDs);
                    break;
                // テスト設定診断項目の場合
                case MES_IF_BL_UnitDiagnosticsDataController.UNIT_NFORMATION_TEST_SETTING:
                    dtArray = new DataTable[1];
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                        TableDefinition.TABLE_NAME_TEST_SETTING, out dtArray[0]);
                    ds.Tables.AddRange(dtArray);

                    mesAcsRet = MESIFUnitAccessIf.GetTestSetting(ref ds, ref plDs);                    
                    break;
                // 異常ログ情報の場合
                case MES_IF_BL_UnitDiagnosticsDataController.UNIT_NFORMATION_FAIL_LOG:
                    // The fail log kind fetches the fail log and its supporting tables. On success
                    // the copy goes to m_dAFailLog, otherwise it is cleared.
                    dtArray = new DataTable[5];
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                        TableDefinition.TABLE_NAME_FAIL_LOG, out dtArray[0]);
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                        TableDefinition.TABLE_NAME_DETAIL_LOG, out dtArray[1]);
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                        TableDefinition.TABLE_NAME_DB_ACTION_LOG, out dtArray[2]);
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                        TableDefinition.TABLE_NAME_VALUE_LOG, out dtArray[3]);
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                        TableDefinition.TABLE_NAME_NAME_LOG, out dtArray[4]);
                    ds.Tables.AddRange(dtArray);
                    dsArray2 = new DataSet[1];
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_UNIT_PROJECT, out dsArray2[0]);
                    this.m_nameLogList.AddRange(dsArray2);
                    mesAcsRet = MESIFUnitAccessIf.GetHistory(MESIFUnitAccessIf.HIST_COND_faillog, ref ds, ref m_nameLogList, ref plDs);

                    if (mesAcsRet == PrjConf.UNIT_DIAG_NORMAL_END)
                    {
                        m_dAFailLog = ds.Copy();
                    }
                    else
                    {
                        m_dAFailLog = null;
                    }
                    break;
            }

            if (mesAcsRet == PrjConf.UNIT_DIAG_NORMAL_END)
            {
                switch (kind)
                {
                    // ユニット診断項目の場合
                    case MES_IF_BL_UnitDiagnosticsDataController.UNIT_NFORMATION_UNIT:
                        // Copies go into ds because dsInfo still owns these tables.
                        ds.Tables.Add(dsInfo.Tables[TableDefinition.TABLE_NAME_UNIT_PRODUCT_INFO].Copy());
                        ds.Tables.Add(dsInfo.Tables[TableDefinition.TABLE_NAME_UNIT_DIAGNOSIS].Copy());

                        // tmpDs serves as the name source for error detail rows whose NAME_LOG_ID
                        // is 0. Other IDs switch to their own set during the conversion.
                        this.m_nameLog = tmpDs;
                        // エラー詳細情報変換
                        this.ChangeErrorDetailData(dsInfo, ref ds);
                        break;
                    // サーバ診断項目の場合
                    case MES_IF_BL_UnitDiagnosticsDataController.UNIT_NFORMATION_SERVER:
                        // Each server row gets its name, type, database type and order from the
                        // unit project. Unmatched rows get empty or zero values, and ODR is left
                        // as returned.
                        foreach (DataRow dr in ds.Tables[TableDefinition.TABLE_NAME_SERVER_DIAGNOSIS].Rows)
                        {
                            string findCond = TableDefinition.COLUMN_NAME_SRV_ID + " = " + dr.Field<ushort>("ID").ToString();
                            DataRow[] serverInfo = tmpDs.Tables[TableDefinition.TABLE_NAME_SRV].Select(findCond);

                            if (0 < serverInfo.Length)
                            {
                                dr[TableDefinition.COLUMN_NAME_SRV_NM] = serverInfo[0][TableDefinition.COLUMN_NAME_SRV_NM];
                                dr[TableDefinition.COLUMN_NAME_SRV_TYP_CD] = serverInfo[0][TableDefinition.COLUMN_NAME_SRV_TYP_CD];
                                dr[TableDefinition.COLUMN_NAME_DB_TYP_CD] = serverInfo[0][TableDefinition.COLUMN_NAME_DB_TYP_CD];
                                dr[TableDefinition.COLUMN_NAME_ODR] = serverInfo[0][TableDefinition.COLUMN_NAME_ODR];
                            }
                            else
                            {
                                dr[TableDefinition.COLUMN_NAME_SRV_NM] = string.Empty;
                                dr[TableDefinition.COLUMN_NAME_SRV_TYP_CD] = 0;
                                dr[TableDefinition.COLUMN_NAME_DB_TYP_CD] = 0;

                            }
                        }
                        break;
                    // DBバッファ診断項目の場合
                    case MES_IF_BL_UnitDiagnosticsDataController.UNIT_NFORMATION_DBBUFFER:
                        // DB buffer rows get their names from the DB_BUF table, or an empty name
                        // when unmatched.
                        foreach (DataRow dr in ds.Tables[TableDefinition.TABLE_NAME_DBBUF_DIAGNOSIS].Rows)
                        {
                            string findCond = TableDefinition.COLUMN_NAME_DB_BUF_ID + " = " + dr.Field<ushort>("ID").ToString();
                            DataRow[] dbbufInfo = tmpDs.Tables[TableDefinition.TABLE_NAME_DB_BUF].Select(findCond);

                            if (0 < dbbufInfo.Length)
                            {
                                dr[TableDefinition.COLUMN_NAME_DB_BUF_NM] = dbbufInfo[0][TableDefinition.COLUMN_NAME_DB_BUF_NM];
                            }
                            else
                            {
                                dr[TableDefinition.COLUMN_NAME_DB_BUF_NM] = string.Empty;

                            }
                        }
                        break;
                    // 詳細ログ診断項目の場合
                    case MES_IF_BL_UnitDiagnosticsDataController.UNIT_NFORMATION_DETAIL_LOG:
                        // With m_nameLog null, detail rows with NAME_LOG_ID 0 show raw numbers,
                        // except the result categories, which need no names.
                        this.m_nameLog = null;

                        // エラー詳細情報変換
                        this.ChangeErrorDetailData(dsInfo, ref ds);
                        break;
                    // 操作ログ診断項目の場合
                    case MES_IF_BL_UnitDiagnosticsDataController.UNIT_NFORMATION_EVENTLOG:
                        // 名称情報付加
                        int rowCnt = ds.Tables[TableDefinition.TABLE_NAME_EVENT_LOG].Rows.Count;
                        // The loop runs backwards so RemoveAt does not shift rows that have not
                        // been visited yet.
                        for (int trsCnt = rowCnt - 1; trsCnt >= 0; trsCnt--)
                        {
                            DataRow row = ds.Tables[TableDefinition.TABLE_NAME_EVENT_LOG].Rows[trsCnt];
                            int nameLogId = row.Field<int>("NAME_LOG_ID");
                            // NAME_LOG_ID is a 1-based index into m_nameLogList and must lie
                            // between the two controller constants. For example, 2 reads
                            // m_nameLogList[1]. Rows outside the range are removed.
                            if (MES_IF_BL_UnitDiagnosticsDataController.UNIT_DIAGNOSIS_INI_SYSTEM <= nameLogId
                                && MES_IF_BL_UnitDiagnosticsDataController.UNIT_DIAGNOSIS_HISTORY_FAIL >= nameLogId
                                && m_nameLogList.Count >= nameLogId)
                            {
                                // The name and comment are cleared first, so rows whose job is not
                                // in the project keep empty values instead of values from the
                                // unit.
                                row[MES_IF_BL_UnitDiagnosticsDataController.UNIT_DIAGNOSIS_COLUMNS_NM_JB_NM] = string.Empty;
                                row[MES_IF_BL_UnitDiagnosticsDataController.UNIT_DIAGNOSIS_COLUMNS_NM_CMMNT] = string.Empty;
                                if (null != m_nameLogList[nameLogId - 1])
                                {
                                    string findCond = TableDefinition.COLUMN_NAME_JB_ID + " = " + row.Field<ushort>(TableDefinition.COLUMN_NAME_JB_ID).ToString();
                                    DataRow[] jobRows = m_nameLogList[nameLogId - 1].Tables[TableDefinition.TABLE_NAME_JOB].Select(findCond);

                                    if (0 < jobRows.Length)
                                    {
                                        row[MES_IF_BL_UnitDiagnosticsDataController.UNIT_DIAGNOSIS_COLUMNS_NM_JB_NM] =
                                            jobRows[0][MES_IF_BL_UnitDiagnosticsDataController.UNIT_DIAGNOSIS_COLUMNS_NM_JB_NM];
                                        row[MES_IF_BL_UnitDiagnosticsDataController.UNIT_DIAGNOSIS_COLUMNS_NM_CMMNT] =
                                            jobRows[0][MES_IF_BL_UnitDiagnosticsDataController.UNIT_DIAGNOSIS_COLUMNS_NM_CMMNT];
                                    }
                                }
                                else
                                {
                                    // プロジェクトを破棄した場合は異常の発生履歴に適用外の試験履歴情報が取得される
                                    ds.Tables[TableDefinition.TABLE_NAME_EVENT_LOG].Rows.RemoveAt(trsCnt);
                                }
                            }
                            else
                            {
                                // Rows whose name log ID is out of range or beyond the list are
                                // dropped from the event log.
                                ds.Tables[TableDefinition.TABLE_NAME_EVENT_LOG].Rows.RemoveAt(trsCnt);
                            }
                        }
                        break;
                    // デバイス診断項目の場合
                    case MES_IF_BL_UnitDiagnosticsDataController.UNIT_NFORMATION_DEVICE:
                        // Device rows get name, type and order. The network type is chosen by
                        // device kind first, then by the project flags.
                        foreach (DataRow dr in ds.Tables[TableDefinition.TABLE_NAME_DEVICE_DIAGNOSIS].Rows)
                        {
                            string findCond = TableDefinition.COLUMN_NAME_DEV_ID + " = " + dr.Field<ushort>("ID").ToString();
                            DataRow[] deviceInfo = tmpDs.Tables[TableDefinition.TABLE_NAME_DEV].Select(findCond);

                            if (deviceInfo.Length > 0)
                            {
                                dr[TableDefinition.COLUMN_NAME_DEV_NM] = deviceInfo[0][TableDefinition.COLUMN_NAME_DEV_NM];
                                dr[TableDefinition.COLUMN_NAME_DEV_TYP_CD] = deviceInfo[0][TableDefinition.COLUMN_NAME_DEV_TYP_CD];
                                dr[TableDefinition.COLUMN_NAME_ODR] = deviceInfo[0][TableDefinition.COLUMN_NAME_ODR];
                                ushort device_type = deviceInfo[0].Field<ushort>(TableDefinition.COLUMN_NAME_DEV_TYP_CD);

                                // RALLEVIK devices are always reported as serial, because their network
                                // type is not in the system configuration.
                                if ((AMValue.RallevikDeviceKindBase <= device_type) && (device_type <= AMValue.RallevikDeviceKindMax))
                                {
                                    //*** OPDデバイスのネットワーク形式はシステム構成情報に無いので決めうち
                                    dr["NETWORK_TYPE"] = TableDefinition.SERIAL_COMMUNICATION;
                                }
                                else if (1 == deviceInfo[0].Field<ushort>(TableDefinition.COLUMN_NAME_DF_NET_FG))
                                {
                                    // A DF_NET_FG of 1 takes precedence over a SNGL_NET_FG of 1. A
                                    // device with neither flag is marked as not a diagnosis
                                    // target.
                                    dr["NETWORK_TYPE"] = TableDefinition.NETWORK;
                                }
                                else if (1 == deviceInfo[0].Field<ushort>(TableDefinition.COLUMN_NAME_SNGL_NET_FG))
                                {
                                    dr["NETWORK_TYPE"] = TableDefinition.SERIAL_COMMUNICATION;
                                }
                                else
                                {
                                    dr["NETWORK_TYPE"] = TableDefinition.NO_DIAGNOSIS_TARGET;
                                }
                            }
                        }
                        break;
                    // テスト設定項目の場合
                    case MES_IF_BL_UnitDiagnosticsDataController.UNIT_NFORMATION_TEST_SETTING:
                        // Test setting rows get their job names from the unit project and keep
                        // what the unit returned when no job matches.
                        foreach (DataRow dr in ds.Tables[TableDefinition.TABLE_NAME_TEST_SETTING].Rows)
                        {
                            string findCond = TableDefinition.COLUMN_NAME_JB_ID + " = " + dr.Field<ushort>(TableDefinition.COLUMN_NAME_JB_ID).ToString();
                            DataRow[] jobInfo = tmpDs.Tables[TableDefinition.TABLE_NAME_JOB].Select(findCond);

                            if (0 < jobInfo.Length)
                            {
                                dr[TableDefinition.COLUMN_NAME_JB_NM] = jobInfo[0][TableDefinition.COLUMN_NAME_JB_NM];
                            }

                        }
                        break;
                    // 異常ログ情報の場合
                    case MES_IF_BL_UnitDiagnosticsDataController.UNIT_NFORMATION_FAIL_LOG:
                        // SetFailLogTable resolves job, action, command type, table and server
                        // names from m_nameLogList and drops rows it cannot place.
                        SetFailLogTable(ref ds);
                        break;
                }

            }
            else
            {
                // A failed access leaves ds with whatever tables were prepared, plus the merged
                // error information.
                ret = false;
            }

            // エラーコード情報確定
            ErrorInfo.Copy(plDs, ds);
            return ret;
        }

        #endregion

        #region ユニット検索

        /// <summary>
        /// ユニット検索
        /// </summary>
        /// <param name="watTime">応答待ち時間</param>
        /// <param name="ds">ユニット情報</param>
        /// <returns>実行結果　成功：true 失敗：false</returns>
        public bool GetUnitList(ushort watTime, out DataSet ds)
        {
            bool ret = false;
            // The lookup result is kept in m_unitLookUpInfo because ConfirmUnit later searches it
            // by IP address.
            m_unitLookUpInfo = new DataSet();
            DataTable dtUnitLookup = null;
            TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                TableDefinition.TABLE_NAME_UNIT_LOOKUP_INFO, out dtUnitLookup);
            m_unitLookUpInfo.Tables.Add(dtUnitLookup);
            // Access errors have their own set, which is merged into the returned copy.
            DataSet dsAcsErr = new DataSet();
            DataTable dtAcsErr = null;
            TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                TableDefinition.TABLE_NAME_ERROR_INFO, out dtAcsErr);
            dsAcsErr.Tables.Add(dtAcsErr);

            ushort retUShort = MESIFUnitAccessIf.LookupUnit(ref m_unitLookUpInfo, watTime, ref dsAcsErr);

            // The copy and the error information are returned even when the lookup failed.
            ds = m_unitLookUpInfo.Copy();
            ErrorInfo.Copy(dsAcsErr, ds);
            // Only AMOK counts as success.
            if (retUShort == AMAccessDebugAddinIF.AMOK)
            {
                ret = true;
            }
            return ret;
        }
        #endregion

        #region ユニット確認

        /// <summary>
        /// ユニット確認
        /// </summary>
        /// <param name="ipAddr">IPアドレス</param>
        /// <param name="watTime">応答待ち時間</param>
        /// <param name="ds">ユニット情報</param>
        /// <returns>実行結果　成功：true 失敗：false</returns>
        public bool ConfirmUnit(string ipAddr, ushort watTime, out DataSet ds)
        {
            bool ret = false;
            DataSet accsDs = new DataSet();
            ds = new DataSet();
            // This needs an earlier GetUnitList call, since m_unitLookUpInfo is null until then.
            foreach (DataRow dr in m_unitLookUpInfo.Tables[TableDefinition.TABLE_NAME_UNIT_LOOKUP_INFO].Rows)
            {
                // The addresses are compared as exact strings. Only the first matching row is
                // confirmed.
                if (ipAddr == dr["IP_ADDR"].ToString())
                {
                    // A clone of the lookup table holding just the matching row is passed to the
                    // unit.
                    DataTable unitLookup = dr.Table.Clone();
                    unitLookup.Rows.Add(dr.ItemArray);
                    accsDs.Tables.Add(unitLookup);

                    DataTable dtErrInfo = null;
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                        TableDefinition.TABLE_NAME_ERROR_INFO, out dtErrInfo);
                    // ERROR_INFO is added only when a match is found, so an unknown address
                    // returns an empty ds and false.
                    ds.Tables.Add(dtErrInfo);

                    ushort retUShort = MESIFUnitAccessIf.ConfirmUnit(ref accsDs, watTime, ref ds);

                    // A non-AMOK return leaves ret false. The loop ends either way after the first
                    // match.
                    if (retUShort != AMAccessDebugAddinIF.AMOK)
                        break;

                    ret = true;
                    break;
                }
            }
            return ret;
        }

        #endregion

        #region ユニット操作

        /// <summary>
        /// ユニット操作
        /// </summary>
        /// <param name="connectId">接続Id</param>
        /// <param name="opeType">操作種別</param>
        /// <param name="ds">操作後の情報</param>
        /// <returns>実行結果　成功：true 失敗：false</returns>
        /// <remarks>
        /// 1.プロジェクトファイル読み込み
        /// 2.プロジェクトファイル書き出し
        /// 3.ユニット動作停止
        /// 4.ユニット動作開始
        /// </remarks>
        public bool OperationUnit(ushort connectId, ushort opeType, out  DataSet ds, bool isForce = false)
        {
            bool ret = false;
            ushort retUShort = AMAccessDebugAddinIF.AMNG;
            BusinessManager busMg;
            ProjectDataManager prjDtMg;
            ProjectFile prjFile;

            // Recorded before the connection check, so the method disconnects afterwards only if
            // this call made the connection.
            bool connectFlag = false;
            // 接続ID不一致、接続追加が登録されていない場合
            if (m_connectId == -1)
            {
                connectFlag = true;
            }
            //接続確認
            ret = this.CheckUnitConnect(connectId, out ds);
            // On a failed check, ret stays false and retUShort stays AMNG, so false is returned
            // without disconnecting.
            if (ret)
            {
                // Reset so each operation below decides the result itself.
                ret = false;
                switch (opeType)
                {
                    // プロジェクト情報読込
                    case MES_IF_BL_UnitDiagnosticsDataController.OPE_TYP_READ:
                        // Reading and writing go through the shared project, and their result
                        // comes from ProjectFile. retUShort stays AMNG, so the check at the end
                        // leaves ret unchanged.
                        busMg = BusinessManager.Instance();
                        prjDtMg = busMg.ProjectDataManager;
                        prjFile = new ProjectFile(prjDtMg);
                        ret = prjFile.ReadUnitFile(ref  ds, false);

                        break;
                    // プロジェクト情報書込
                    case MES_IF_BL_UnitDiagnosticsDataController.OPE_TYP_WRITE:
                        busMg = BusinessManager.Instance();
                        prjDtMg = busMg.ProjectDataManager;
                        prjFile = new ProjectFile(prjDtMg);
                        ret = prjFile.WriteUnitFile(ref  ds);

                        break;
                    // 停止
                    case MES_IF_BL_UnitDiagnosticsDataController.OPE_TYP_STOP:
                        // Stop, start, update and clear-log return unit codes. Success is set only
                        // by the AMOK check at the end.
                        retUShort = MESIFUnitAccessIf.StopUnitBehavior(ref ds);
                        break;
                    // 開始
                    case MES_IF_BL_UnitDiagnosticsDataController.OPE_TYP_START:
                        retUShort = MESIFUnitAccessIf.StartUnitBehavior(ref  ds);
                        break;
                    // メモリ切替/消去
                    case MES_IF_BL_UnitDiagnosticsDataController.OPE_TYP_UPDATE:
                        // isForce is passed only to the memory switch and erase operation.
                        retUShort = MESIFUnitAccessIf.UpdateUnitProject(isForce, ref ds);
                        break;
                    // 操作ログ、異常ログクリア
                    case MES_IF_BL_UnitDiagnosticsDataController.OPE_TYP_CLEAR_LOG:
                        retUShort = MESIFUnitAccessIf.ClearErrorInfo(ref ds);
                        break;
                    // Kinds without a unit request, such as the connection test (7), return the
                    // connection check result.
                    default:
                        ret = true;
                        break;
                }

                if (connectFlag)
                {
                    // Any disconnect error is written into the same ds the caller receives.
                    DisconnectUnit(ref ds);
                }
            }
                        
            // Any AMOK unit code turns the result to true.
            if (retUShort == AMAccessDebugAddinIF.AMOK)
            {
                ret = true;
            }
            return ret;
        }

        #endregion

        #region SDカードフォーマット実行

        /// <summary>
        /// SDカードフォーマット実行
        /// </summary>
        /// <param name="connectId">接続ＩＤ</param>
        /// <param name="ds">結果情報</param>
        /// <returns>実行結果　成功：true 失敗：false</returns>
        public bool SetSDFormatExecution(ushort connectId, out DataSet ds)
        {
            bool ret = false;
            // 接続確認
            ret = CheckUnitConnect(connectId, out ds);
            // The SD card is formatted only after a successful connection check. This method does
            // not disconnect afterwards.
            if (ret)
            {
                ushort usRet = MESIFUnitAccessIf.OperateSDMemory(DataControllerCommon.CAHNGE_SD_FORMAT, ref ds);
                // Only a normal-end code counts as success.
                if (usRet == PrjConf.UNIT_DIAG_NORMAL_END)
                {
                    ret = true;
                }
            }
            return ret;
        }

        #endregion

        #region データベースバッファ切替と初期化

        /// <summary>
        /// データベースバッファ切替と初期化
        /// </summary>
        /// <param name="connectId">接続ＩＤ</param>
        /// <param name="dbBuuferId">DＢバッファＩＤ</param>
        /// <param name="opeType">操作種別</param>
        /// <param name="ds">結果情報</param>
        /// <returns>実行結果　成功：true 失敗：false</returns>
        public bool OperateDBBuffer(ushort connectId, ushort dbBuuferId, ushort opeType, out DataSet ds)
        {
            bool ret = false;
            // 接続確認
            ret = CheckUnitConnect(connectId, out ds);
            if (ret)
            {
                // Only AMNG counts as failure. Any other code keeps ret true.
                ushort usRet = MESIFUnitAccessIf.OperateDBBuffer(dbBuuferId, opeType, ref ds);
                if (usRet == AMAccessDebugAddinIF.AMNG)
                {
                    ret = false;
                }
            }
            return ret;
        }

        #endregion

        #region データアクセス中断

        /// <summary>
        /// データアクセス中断
        /// </summary>
        /// <param name="dsErr">結果情報</param>
        /// <returns>実行結果　成功：true 失敗：false</returns>
        public bool AbortDataAccess(out DataSet dsErr)
        {
            bool ret = false;

            // No connection check is made. The abort goes straight to the data access control
            // interface with ERROR_INFO ready for its errors.
            dsErr = new DataSet();
            DataTable dtErrInfo = null;
            TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                TableDefinition.TABLE_NAME_ERROR_INFO, out dtErrInfo);
            dsErr.Tables.Add(dtErrInfo);

            ushort retUShort = DataAccessControlIf.AbortMESIFUnitAccess(ref dsErr, true);
            if (retUShort == AMAccessDebugAddinIF.AMOK)
            {
                // Only AMOK counts as success.
                ret = true;
            }
            return ret;
        }

        #endregion

        #region データアクセス進捗率情報取得

        /// <summary>
        /// データアクセス進捗率情報取得
        /// </summary>
        /// <param name="ds">データアクセス進捗率情報</param>
        /// <returns>実行結果　成功：true 失敗：false</returns>
        public bool GetProgress(out DataSet ds)
        {
            bool ret = false;
            // The progress and error tables live in separate sets. The returned set starts as a
            // copy of the error set.
            DataSet resDs = new DataSet();
            DataSet accsDs = new DataSet();
            DataTable dtProgInfo = null;
            TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                TableDefinition.TABLE_NAME_PROGRESS_INFO, out dtProgInfo);
            DataTable dtErrInfo = null;
            TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                TableDefinition.TABLE_NAME_ERROR_INFO, out dtErrInfo);
            resDs.Tables.Add(dtProgInfo);
            accsDs.Tables.Add(dtErrInfo);

            ushort retUShort = DataAccessControlIf.GetProgressMESIFUnitAccess(ref resDs, ref accsDs);
            ds = accsDs.Copy();
            if (retUShort == AMAccessDebugAddinIF.AMOK)
            {
                // The progress table is added only on success, so on failure the caller gets the
                // error information alone.
                ds.Tables.Add(resDs.Tables[TableDefinition.TABLE_NAME_PROGRESS_INFO].Copy());
                ret = true;
            }
            return ret;
        }

        #endregion

        #region 履歴、トリガー動作情報クリア

        /// <summary>
        /// 履歴、トリガー動作情報クリア
        /// </summary>
        /// <param name="connectId">接続ＩＤ</param>
        /// <param name="type">取得種別</param>
        /// <param name="dsErr">結果情報</param>
        /// <returns>実行結果　成功：true 失敗：false</returns>
        public bool ClearHistory(ushort connectId, ushort type, out DataSet dsErr)
        {
            bool ret = false;

            // The history is cleared only after a successful connection check. Any code other than
            // AMOK turns the result to false.
            ret = CheckUnitConnect(connectId, out dsErr);
            if (ret)
            {
                ushort retUShort = MESIFUnitAccessIf.ClearHistory(type, ref dsErr);
                if (retUShort != AMAccessDebugAddinIF.AMOK)
                {
                    ret = false;
                }
            }
            return ret;
        }

        #endregion

        #region トリガー動作情報ピーク値クリア

        /// <summary>
        /// トリガー動作情報ピーク値クリア
        /// </summary>
        /// <param name="connectId">接続ＩＤ</param>
        /// <param name="dsErr">結果情報</param>
        /// <returns>実行結果　成功：true 失敗：false</returns>
        public bool ClearPerformanceTrigger(ushort connectId, out DataSet dsErr)
        {
            bool ret = false;

            ret = CheckUnitConnect(connectId, out dsErr);
            if (ret)
            {
                // Trigger buffer peaks are cleared for all targets, passing TARGET_ID_UNIT_ALL_LOG
                // and 0 in the type and target slots.
                ushort retUShort = MESIFUnitAccessIf.ClearPeakValue(MSTConf.MSTSYS_MES_DIAG_TYPE_TRGBUF, TableDefinition.TARGET_ID_UNIT_ALL_LOG, 0, ref dsErr);
                if (retUShort != AMAccessDebugAddinIF.AMOK)
                {
                    ret = false;
                }
            }
            return ret;
        }

        #endregion

        #region サーバの性能情報ピーク値クリア

        /// <summary>
        /// サーバの性能情報ピーク値クリア
        /// </summary>
        /// <param name="connectId">接続ＩＤ</param>
        /// <param name="type">取得種別</param>
        /// <param name="target">対象</param>
        /// <param name="dsErr">結果情報</param>
        /// <returns>実行結果　成功：true 失敗：false</returns>
        public bool ClearPerformanceServer(ushort connectId, ushort type, ushort target, out DataSet dsErr)
        {
            bool ret = false;

            ret = CheckUnitConnect(connectId, out dsErr);
            if (ret)
            {
                // The type and target are passed unchanged for server peak values.
                ushort retUShort = MESIFUnitAccessIf.ClearPeakValue(MSTConf.MSTSYS_MES_DIAG_TYPE_SRV, type, target, ref dsErr);
                if (retUShort != AMAccessDebugAddinIF.AMOK)
                {
                    ret = false;
                }
            }
            return ret;
        }

        #endregion

        #region デバイスの性能情報ピーク値クリア

        /// <summary>
        /// デバイスの性能情報ピーク値クリア
        /// </summary>
        /// <param name="connectId">接続ＩＤ</param>
        /// <param name="type">取得種別</param>
        /// <param name="target">対象</param>
        /// <param name="dsErr">結果情報</param>
        /// <returns>実行結果　成功：true 失敗：false</returns>
        public bool ClearPerformanceDevice(ushort connectId, ushort type, ushort target, out DataSet dsErr)
        {
            bool ret = false;

            ret = CheckUnitConnect(connectId, out dsErr);
            if (ret)
            {
                // The type and target are passed unchanged for device peak values.
                ushort retUShort = MESIFUnitAccessIf.ClearPeakValue(MSTConf.MSTSYS_MES_DIAG_TYPE_DEV, type, target, ref dsErr);
                if (retUShort != AMAccessDebugAddinIF.AMOK)
                {
                    ret = false;
                }
            }
            return ret;
        }

        #endregion

        #region DBバッファの性能情報ピーク値クリア

        /// <summary>
        /// DBバッファの性能情報ピーク値クリア
        /// </summary>
        /// <param name="connectId">接続ＩＤ</param>
        /// <param name="dbbufferId">DBバッファＩＤ</param>
        /// <param name="target">対象</param>
        /// <param name="dsErr">結果情報</param>
        /// <returns>実行結果　成功：true 失敗：false</returns>
        public bool ClearDBBuffer(ushort connectId, ushort dbbufferId, ushort target, out DataSet dsErr)
        {
            bool ret = false;

            ret = CheckUnitConnect(connectId, out dsErr);
            if (ret)
            {
                // For DB buffers, target goes in the slot the server and device variants use for
                // type, and dbbufferId in their target slot.
                ushort retUShort = MESIFUnitAccessIf.ClearPeakValue(MSTConf.MSTSYS_MES_DIAG_TYPE_DBbuf, target, dbbufferId, ref dsErr);
                if (retUShort != AMAccessDebugAddinIF.AMOK)
                {
                    ret = false;
                }
            }
            return ret;
        }

        #endregion

        #region テスト判定情報設定変更

        /// <summary>
        /// テスト判定情報設定変更
        /// </summary>
        /// <param name="connectId">接続ＩＤ</param>
        /// <param name="ds">テスト判定情報</param>
        /// <param name="dsErr">結果情報</param>
        /// <returns>実行結果　成功：true 失敗：false</returns>
        public bool ChangeTestSetting(ushort connectId, DataSet ds, out DataSet dsErr)
        {
            bool ret = false;
            ret = CheckUnitConnect(connectId, out dsErr);
            if (ret)
            {
                // The test settings in ds are sent to the unit by ref, so the unit layer may
                // change the caller's set.
                ushort retUShort = MESIFUnitAccessIf.ChangeTestSetting(ref ds, ref dsErr);
                if (retUShort != AMAccessDebugAddinIF.AMOK)
                {
                    ret = false;
                }
            }
            return ret;
        }

        #endregion

        #region 切断

        /// <summary>
        /// 切断
        /// </summary>
        public void Disconnect()
        {
            // Any disconnect errors land in this throwaway set and are not reported.
            DataSet ds = new DataSet();
            this.DisconnectUnit(ref ds);
        }

        #endregion

        #region 診断データファイルを作成

        /// <summary>
        /// 診断データファイルを作成
        /// </summary>
        /// <param name="filePath">ファイルパス（ファイル名を含むパス、もしくはフォルダのみのパス）</param>
        /// <param name="ds">結果</param>
        /// <returns>実行結果	成功：true 失敗：false</returns>
        public bool CreateDiagnoseFile(string filePath, ref DataSet ds)
        {
            bool ret = false;
            string fileName;
            string path;
            // A path with no extension is treated as a folder with an empty file name. For
            // example, "out/diag.dat" splits into "diag.dat" and "out", while a folder such as
            // "out/v1.2" counts as a file because GetExtension returns ".2".
            if (string.IsNullOrEmpty(System.IO.Path.GetExtension(filePath)))
            {
                fileName = string.Empty;
                path = filePath;
            }
            else
            {
                fileName = System.IO.Path.GetFileName(filePath);
                path = System.IO.Path.GetDirectoryName(filePath);
            }
            DataSet accDs = new DataSet();
            // accDs gets the USER_DAT layout that WriteFile writes with the msrp data type.
            TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_DAT,
                                            out accDs);

            DataTable dtErrInfo = null;
            TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                TableDefinition.TABLE_NAME_ERROR_INFO, out dtErrInfo);
            // ds must already exist, since the ERROR_INFO table is added to the caller's set.
            ds.Tables.Add(dtErrInfo);
            ushort retUshort = ProjectDataAccessIf.WriteFile((ushort)PrjConf.USR_DAT_TYP.USR_DAT_TYP_msrp, fileName, path, accDs, ref ds);
            if (retUshort == AMAccessDebugAddinIF.AMOK)
            {
                ret = true;
            }
            else
            {
                ret = false;
            }

            return ret;
        }

        #endregion

        #region ユニット接続状態確認

        /// <summary>
        /// ユニットと接続していない場合、ユニットと接続してHEADS情報を取得する
        /// </summary>
        /// <param name="connectId">接続ＩＤ</param>
        /// <param name="ds">結果</param>
        /// <returns>戻り値：true(正常)/false(異常)</returns>
        internal bool CheckUnitConnect(ushort connectId, out DataSet ds)
        {
            // ret starts true, so an already open connection passes without contacting the unit.
            bool ret = true;
            // A new set with only ERROR_INFO is returned, replacing any set the caller had.
            ds = new DataSet();
            DataTable dtErrInfo = null;
            TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                TableDefinition.TABLE_NAME_ERROR_INFO, out dtErrInfo);
            ds.Tables.Add(dtErrInfo);
            // ②接続情報から接続先情報を取得し、IPアドレスを取得
            if (m_connectId == -1)
            {
                // This branch runs only while no connection is held. When already connected, a
                // different connectId is not checked against m_connectId.
                BusinessManager busMg = BusinessManager.Instance();
                ProjectDataManager projectDataMgr = busMg.ProjectDataManager;
                ConnectionsHelper conHelper = new ConnectionsHelper(projectDataMgr);
                DataTable csvConTable;
                // Without a matching connection row, an empty unnamed table is added and false is
                // returned.
                ret = conHelper.GetConnectionData(connectId, out csvConTable);
                if (ret == false)
                {
                    DataTable createTable = new DataTable();
                    ds.Tables.Add(createTable);
                }
                else
                {
                    // The connection info set is created once and reused. Later connects clear its
                    // row and write the new one.
                    if (m_connectInfo == null)
                    {
                        m_connectInfo = new DataSet();
                        DataTable dtConInfo = null;
                        TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                            TableDefinition.TABLE_NAME_UNIT_CONNECT_INFO, out dtConInfo);
                        m_connectInfo.Tables.Add(dtConInfo);
                    }
                    else
                    {
                        m_connectInfo.Tables[TableDefinition.TABLE_NAME_UNIT_CONNECT_INFO].Rows.Clear();
                    }
                    DataRow dr = m_connectInfo.Tables[TableDefinition.TABLE_NAME_UNIT_CONNECT_INFO].NewRow();
                    // Only the first connection row is used.
                    dr["CONNECT_TYPE"] = csvConTable.Rows[0]["CNCT_TYP_CD"];
                    IPAddress ipAddress;
                    if (!IPAddress.TryParse((string)csvConTable.Rows[0]["IP_ADDR"], out ipAddress))
                    {
                        ipAddress = new IPAddress(0);
                    }
                    dr["IP_ADDR"] = ipAddress;
                    // The user name and password are copied only when the auth flag requires
                    // authentication. Otherwise they are empty.
                    if ((ushort)SystemConf.AUTH_FG.AUTH_FG_auth == csvConTable.Rows[0].Field<ushort>("AUTH_FG"))
                    {
                        dr["USR_NM"] = csvConTable.Rows[0]["USR_NM"];
                        dr["PSW"] = csvConTable.Rows[0]["PSW"];
                    }
                    else
                    {
                        dr["USR_NM"] = string.Empty;
                        dr["PSW"] = string.Empty;
                    }
                    dr["AUTH_FG"] = csvConTable.Rows[0].Field<ushort>("AUTH_FG");
                    m_connectInfo.Tables[TableDefinition.TABLE_NAME_UNIT_CONNECT_INFO].Rows.Add(dr);

                    // ConnectUnit reads the connection row and reports errors into ds.
                    ushort retUShort = MESIFUnitAccessIf.ConnectUnit(ref m_connectInfo, ref ds);
                    if (retUShort == AMAccessDebugAddinIF.AMOK)
                    {
                        // The connection ID is remembered only on success. A failed connect leaves
                        // m_connectId at -1, so the next call tries again.
                        m_connectId = (short)connectId;
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }
                }
            }
            return ret;
        }

        #endregion

        #region ユニットプロジェクト取得

        /// <summary>
        /// ユニットプロジェクト取得
        /// 読込済であれば再読込はしない
        /// </summary>
        /// <param name="ds">プロジェクト情報格納先</param>
        /// <returns>戻り値：true(正常)/false(異常)</returns>
        private bool GetUnitProject(out DataSet ds, ref DataSet dsErr)
        {
            // The unit file is read only when no manager exists. DisconnectUnit clears the
            // manager, so each new connection reads it afresh.
            if (m_unitProjectDataManager == null)
            {
                m_unitProjectDataManager = new ProjectDataManager();
                m_unitProjectDataManager.Initialize();

                ProjectFile prjFile = new ProjectFile(m_unitProjectDataManager);
                bool ret = prjFile.ReadUnitFile(ref dsErr, true);
                if (!ret)
                {
                    ds = new DataSet();
                    return false;
                }
            }
            // The project's name tables are returned, such as JOB, DEV and SRV, which
            // GetPerformanceInfo joins against.
            ProjectDataHelper tmpPjDtHelper = new ProjectDataHelper(m_unitProjectDataManager);
            tmpPjDtHelper.GetData(out ds);

            return true;
        }

        #endregion

        #region ユニットから取得した一部解析用のプロジェクト名称情報を使用するかを判断

        /// <summary>
        /// ユニットから取得した一部解析用のプロジェクト名称情報を使用するかを判断
        /// </summary>
        /// <returns>名称情報有無(true:有/false:無)</returns>
        private bool GetProjectDataWithNameLogID()
        {
            bool ret = false;
            // -1 marks data from the one-shot run, so the configuration written by ExecOneShot is
            // used.
            if (-1 == m_nameLogId)
            {
                m_nameLog = m_OneShotDs;
                ret = true;
            }
            else if (0 == m_nameLogId)
            {
                // 0 keeps the current m_nameLog, succeeding only if one is already set, such as
                // tmpDs in the unit case.
                if (null != m_nameLog)
                {
                    ret = true;
                }
            }
            else if (MES_IF_BL_UnitDiagnosticsDataController.UNIT_DIAGNOSIS_INI_SYSTEM <= m_nameLogId
                && MES_IF_BL_UnitDiagnosticsDataController.UNIT_DIAGNOSIS_HISTORY_FAIL >= m_nameLogId
                && m_nameLogList.Count >= m_nameLogId)
            {
                // A valid ID N selects m_nameLogList[N - 1]. For example, ID 1 reads the first
                // entry. A null entry clears m_nameLog and fails.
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
                // Any other ID clears m_nameLog, so later lookups must handle a null name set.
                m_nameLog = null;
            }
            return ret;
        }

        #endregion

        #region ジョブ名変換

        /// <summary>
        /// ジョブ名変換
        /// </summary>
        /// <param name="id">ジョブＩＤ</param>
        private string ChangeJobName(int id)
        {
            string jobName = string.Empty;
            string findCond = TableDefinition.COLUMN_NAME_JB_ID + " = " + id.ToString();
            // The lookup needs m_nameLog to be set. An unknown job gives an empty name.
            DataRow[] jobName_drRow = m_nameLog.Tables[TableDefinition.TABLE_NAME_JOB].Select(findCond);
            if (0 < jobName_drRow.Length)
            {
                jobName = jobName_drRow[0].Field<string>(TableDefinition.COLUMN_NAME_JB_NM);
            }
            return jobName;
        }

        #endregion

        #region フィールド名取得

        /// <summary>
        /// フィールド名取得
        /// </summary>
        /// <param name="tableId">テーブルＩＤ</param>
        /// <param name="fieldId">フィールドＩＤ</param>
        /// <param name="fieldName">フィールド名</param>
        /// <param name="fieldType">フィールドの種別</param>
        /// <param name="direction">アクセス方向</param>
        private void GetFieldName(ushort tableId, ushort fieldId, out string fieldName, out ushort fieldType, out ushort direction)
        {
            fieldName = string.Empty;
            fieldType = 0;
            direction = 0;
            // Missing field definitions leave the empty name and zero type and direction.
            string tableCond = "TBL_ID = " + tableId + "and FLD_ID = " + fieldId;
            DataRow[] fldinformationRow = m_nameLog.Tables["FLD"].Select(tableCond);
            if (0 < fldinformationRow.Length)
            {
                fieldName = fldinformationRow[0].Field<string>("FLD_NM");
                fieldType = fldinformationRow[0].Field<ushort>("DB_DT_TYP_CD");
                direction = fldinformationRow[0].Field<ushort>("FLD_DIRC_CD");
            }
        }

        #endregion

        #region データ名称情報取得

        /// <summary>
        /// データ名称情報取得
        /// </summary>
        /// <param name="classCode">項目種別</param>
        /// <param name="tagId">項目IDへの参照情報(タグＩＤ)</param>
        /// <param name="dataId">項目IDへの参照情報(データＩＤorOP取得データＩＤ)</param>
        /// <param name="tagName">タグ名</param>
        /// <param name="dataName">データ名称</param>
        /// <param name="dataType">データ型</param>
        private void GetAllocData(ushort classCode, ushort tagId, ushort dataId, out string tagName, out string dataName, out ushort dataType)
        {
            // Defaults are returned for unknown class codes and for IDs with no matching row.
            tagName = string.Empty;
            dataName = string.Empty;
            dataType = 0;
            string findCond;

            // 項目種別=コンポーネント変数
            if ((byte)PrjConf.ALLOC_CLS.ALLOC_CLS_cmpnt == classCode)
            {
                // A component needs its device tag first. The same TG_ID condition, extended with
                // CMPNT_ID, then finds the component.
                findCond = "TG_ID = " + tagId.ToString();

                DataRow[] tblRows = m_nameLog.Tables["DEV_TAG"].Select(findCond);
                if (0 < tblRows.Length)
                {
                    findCond = findCond + " and CMPNT_ID = " + dataId.ToString();
                    DataRow[] fldRows = m_nameLog.Tables["CMPNT"].Select(findCond);

                    if (0 < fldRows.Length)
                    {
                        // The names and type are set only when both the tag and the component
                        // exist.
                        tagName = tblRows[0].Field<string>("TG_NM");
                        dataName = fldRows[0].Field<string>("CMPNT_NM");
                        dataType = fldRows[0].Field<ushort>("DT_TYP_CD");
                    }
                }
            }
            // 項目種別=グローバル変数
            else if ((byte)PrjConf.ALLOC_CLS.ALLOC_CLS_global == classCode)
            {
                // Global, system and local variables are found by their own ID columns. They have
                // no tag name.
                findCond = "GLBL_VAR_ID = " + dataId.ToString();
                DataRow[] tblRows = m_nameLog.Tables["GLBL_VAR"].Select(findCond);
                if (0 < tblRows.Length)
                {
                    dataName = tblRows[0].Field<string>("GLBL_VAR_NM");
                    dataType = tblRows[0].Field<ushort>("DT_TYP_CD");
                }
            }
            // 項目種別=システム変数
            else if ((byte)PrjConf.ALLOC_CLS.ALLOC_CLS_sys == classCode)
            {
                findCond = "SYS_VAR_ID = " + dataId.ToString();
                DataRow[] tblRows = m_nameLog.Tables["SYS_VAR"].Select(findCond);
                if (0 < tblRows.Length)
                {
                    dataName = tblRows[0].Field<string>("SYS_VAR_NM");
                    dataType = tblRows[0].Field<ushort>("DT_TYP_CD");
                }
            }
            // 項目種別=ローカル変数
            else if ((byte)PrjConf.ALLOC_CLS.ALLOC_CLS_local == classCode)
            {
                findCond = "LCL_VAR_ID = " + dataId.ToString();
                DataRow[] tblRows = m_nameLog.Tables["LCL_VAR"].Select(findCond);
                if (0 < tblRows.Length)
                {
                    dataName = tblRows[0].Field<string>("LCL_VAR_NM");
                    dataType = tblRows[0].Field<ushort>("DT_TYP_CD");
                }
            }
            // 項目種別=PC LS関連
            else if ((byte)PrjConf.ALLOC_CLS.ALLOC_CLS_andw == classCode
                || (byte)PrjConf.ALLOC_CLS.ALLOC_CLS_orw == classCode
                || (byte)PrjConf.ALLOC_CLS.ALLOC_CLS_lsadw == classCode)
            {
                // These class codes carry no name lookup, only a fixed string data type.
                dataType = (ushort)PrjConf.DATA_TYP.DATA_TYP_STRING;
            }
            // 項目種別=現在値
            else if ((byte)PrjConf.ALLOC_CLS.ALLOC_CLS_crrnt == classCode)
            {
                // The current-value class is typed as a number and gets its display name from the
                // caller.
                dataType = (ushort)PrjConf.DATA_TYP.DATA_TYP_NUMBER;
            }
        }

        #endregion

        #region ユニット切断

        /// <summary>
        /// ユニット切断
        /// </summary>
        /// <param name="ds">戻り値</param>
        /// <returns>戻り値：true(正常)/false(異常)</returns>
        internal bool DisconnectUnit(ref DataSet ds)
        {
            bool ret = false;
            // Without connection info there is nothing to close, and the call counts as success.
            if (null != m_connectInfo)
            {
                // ERROR_INFO is added only if the caller's set lacks it, so reusing a set from an
                // earlier call does not add it twice.
                if (!ds.Tables.Contains(TableDefinition.TABLE_NAME_ERROR_INFO))
                {
                    DataTable dtErrInfo = null;
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                        TableDefinition.TABLE_NAME_ERROR_INFO, out dtErrInfo);
                    ds.Tables.Add(dtErrInfo);
                }
                ushort retUShort = MESIFUnitAccessIf.DisconnectUnit(ref m_connectInfo, ref ds);
                if (retUShort == AMAccessDebugAddinIF.AMOK)
                {
                    ret = true;
                    // On success the unit project manager is dropped so the next connection reads
                    // the unit project again, and m_connectId returns to -1.
                    m_unitProjectDataManager = null;
                    m_connectId = -1;
                }
            }
            else
            {
                // A failed disconnect keeps m_connectId and the manager, so later calls treat the
                // connection as still open.
                ret = true;
            }
            return ret;
        }

        #endregion

        #region 接続IDの設定

        /// <summary>
        /// Setting this directly changes whether CheckUnitConnect reconnects and whether callers
        /// disconnect afterwards.
        /// </summary>
        internal short ConnectId
        {
            set { m_connectId = value; }
            get { return m_connectId; }
        }
        #endregion

        #region エラー詳細情報変換

        /// <summary>
        /// エラー詳細情報変換
        /// </summary>
        /// <param name="dsErrInfo">ACCESSより取得したエラー情報</param>
        /// <param name="ds">変換後エラー詳細情報</param>
        /// <param name="jobOrder">ジョブの順序</param>
        private void ChangeErrorDetailData(DataSet dsErrInfo, ref DataSet ds, ushort jobOrder = 0)
        {
            // A copy of the error info is returned in ds, since dsErrInfo keeps the original.
            DataTable u = dsErrInfo.Tables[TableDefinition.TABLE_NAME_UNIT_ERROR_INFO].Copy();
            DataTable ud;
            // The converted detail table uses the user_acs layout.
            TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_user_acs,
                TableDefinition.TABLE_NAME_UNIT_ERROR_DETAIL_INFO, out ud);

            DataView uinfoView = u.DefaultView;
            // FindRows needs a sorted view, so the copy is sorted by DETAIL_INFO_ID before rows
            // are looked up.
            uinfoView.Sort = TableDefinition.COLUMN_NAME_DETAIL_INFO_ID;
            DataView uDetailinfoView = dsErrInfo.Tables[TableDefinition.TABLE_NAME_UNIT_ERROR_DETAIL_INFO].DefaultView;

            // キー付きタグID情報生成
            CreateDicTagID(uDetailinfoView, uinfoView);

            // Each detail row must have an error info row with the same DETAIL_INFO_ID. Its
            // NAME_LOG_ID switches m_nameLog before the data is formatted.
            foreach (DataRow dr in dsErrInfo.Tables[TableDefinition.TABLE_NAME_UNIT_ERROR_DETAIL_INFO].Rows)
            {
                DataRow uDrRow = ud.NewRow();
                DataRowView[] finddrview = uinfoView.FindRows(dr[TableDefinition.COLUMN_NAME_DETAIL_INFO_ID]);
                this.m_nameLogId = (int)finddrview[0]["NAME_LOG_ID"];
                GetProjectDataWithNameLogID();

                uDrRow[TableDefinition.COLUMN_NAME_DETAIL_INFO_ID] = dr[TableDefinition.COLUMN_NAME_DETAIL_INFO_ID];
                uDrRow[TableDefinition.COLUMN_NAME_DISP_NO] = dr[TableDefinition.COLUMN_NAME_DISP_NO];
                uDrRow[TableDefinition.COLUMN_NAME_CATEGORY] = dr[TableDefinition.COLUMN_NAME_CATEGORY];
                uDrRow[TableDefinition.COLUMN_NAME_SUBCATEGORY] = dr[TableDefinition.COLUMN_NAME_SUBCATEGORY];
                // Only the DATA column is converted to display text. The other columns are copied
                // as they are.
                uDrRow[TableDefinition.COLUMN_NAME_DATA] = GetErrDataString(dr, jobOrder);

                ud.Rows.Add(uDrRow);
            }

            // The error info copy and the converted details are appended to the caller's set.
            ds.Tables.Add(u);
            ds.Tables.Add(ud);
        }

        /// <summary>
        /// エラー詳細文字列取得
        /// </summary>
        /// <param name="row">詳細コードを含んだレコード</param>
        /// <param name="jobOrder">ジョブの順序</param>
        private string GetErrDataString(DataRow row, ushort jobOrder = 0)
        {
            string returnString = string.Empty;

            ushort category = 0;
            category = row.Field<ushort>(ServerColumns.COLUMN_NAME_CATEGORY);
            ushort subcategory = 0;
            subcategory = row.Field<ushort>(ServerColumns.COLUMN_NAME_SUBCATEGORY);
            ushort modifyData = 0;
            modifyData = row.Field<ushort>(TableDefinition.COLUMN_NAME_DATA);

            // The raw number is the default text. Names are appended as "number:name", so DATA 3
            // matching job order 3 named JobA gives "3:JobA".
            returnString = modifyData.ToString();

            // Without name data, only the three result categories go on, since they need no names.
            // All others return the raw number.
            if (null == m_nameLog)
            {
                if (TableDefinition.ASSIGN_RESULT_INFO != category
                    && TableDefinition.CONSC_CHK_RESULT_INFO != category
                    && TableDefinition.TESTITEM_RESULT_INFO != category)
                {
                    return returnString;
                }
            }

            switch (category)
            {
                // デバイス診断
                case ServerValues.CATEGORY_DEV:
                    // Subcategory codes repeat across categories, for example 0 is the job in all
                    // four, so each category has its own switch.
                    switch (subcategory)
                    {
                        // ジョブ名
                        case ServerValues.DEV_JOB:
                            // A non-zero jobOrder, supplied by the one-shot run, replaces the
                            // logged value before the job is looked up by order.
                            if (0 != jobOrder)
                            {
                                modifyData = jobOrder;
                                returnString = modifyData.ToString();
                            }
                            DataRow[] jobRows = m_nameLog.Tables[ServerTable.TABLE_NAME_JOB].Select(ServerColumns.COLUMN_NAME_ODR + "=" + modifyData);
                            if (0 < jobRows.Length)
                            {
                                returnString = returnString + ":" + jobRows[0].Field<string>(ServerColumns.COLUMN_NAME_JB_NM);
                            }
                            break;
                        // デバイス名
                        case ServerValues.DEV_DEVICE:
                            DataRow[] devRows = m_nameLog.Tables[ServerTable.TABLE_NAME_DEV].Select(ServerColumns.COLUMN_NAME_ODR + "=" + modifyData);
                            if (0 < devRows.Length)
                            {
                                returnString = returnString + ":" + devRows[0].Field<string>(ServerColumns.COLUMN_NAME_DEV_NM);
                            }
                            break;
                        // タグ名
                        case ServerValues.DEV_TAG:
                            DataRow[] tagRows = m_nameLog.Tables[ServerTable.TABLE_NAME_DEV_TAG].Select(ServerColumns.COLUMN_NAME_ODR + "=" + modifyData);
                            if (0 < tagRows.Length)
                            {
                                returnString = returnString + ":" + tagRows[0].Field<string>(ServerColumns.COLUMN_NAME_TG_NM);
                            }
                            break;
                        // コンポーネント名
                        case ServerValues.DEV_CMPNT:
                            // The key matches one stored by CreateDicTagID for the tag entry with
                            // the same detail ID, display number and category. The component is
                            // then found by tag and order.
                            string key = row[TableDefinition.COLUMN_NAME_DETAIL_INFO_ID] + "_"
                                        + row[TableDefinition.COLUMN_NAME_DISP_NO] + "_"
                                        + row[TableDefinition.COLUMN_NAME_CATEGORY];
                            // The dictionary indexer throws when no tag entry produced this key.
                            ushort localTagId = this.m_tagIdDic[key];
                            DataRow[] cmpRows = m_nameLog.Tables[ServerTable.TABLE_NAME_CMPNT].Select(ServerColumns.COLUMN_NAME_TG_ID + " = " + localTagId + " and " + ServerColumns.COLUMN_NAME_ODR + "=" + modifyData);
                            if (0 < cmpRows.Length)
                            {
                                returnString = returnString + ":" + cmpRows[0].Field<string>(ServerColumns.COLUMN_NAME_CMPNT_NM);
                            }
                            break;
                    }
                    break;
                // タイムゾーン詳細
                case ServerValues.CATEGORY_TZD:
                    // Time zone detail adds local variables, global variables, devices and
                    // servers, all looked up by ODR.
                    switch (subcategory)
                    {
                        // ジョブ名
                        case ServerValues.TZD_JOB:
                            if (0 != jobOrder)
                            {
                                modifyData = jobOrder;
                                returnString = modifyData.ToString();
                            }
                            DataRow[] jobRows = m_nameLog.Tables[ServerTable.TABLE_NAME_JOB].Select(ServerColumns.COLUMN_NAME_ODR + "=" + modifyData);
                            if (0 < jobRows.Length)
                            {
                                returnString = returnString + ":" + jobRows[0].Field<string>(ServerColumns.COLUMN_NAME_JB_NM);
                            }
                            break;
                        // タグ名
                        case ServerValues.TZD_TAG:
                            DataRow[] tagRows = m_nameLog.Tables[ServerTable.TABLE_NAME_DEV_TAG].Select(ServerColumns.COLUMN_NAME_ODR + "=" + modifyData);
                            if (0 < tagRows.Length)
                            {
                                returnString = returnString + ":" + tagRows[0].Field<string>(ServerColumns.COLUMN_NAME_TG_NM);
                            }
                            break;
                        // コンポーネント名
                        case ServerValues.TZD_CMPNT:
                            string key = row[TableDefinition.COLUMN_NAME_DETAIL_INFO_ID] + "_"
                                        + row[TableDefinition.COLUMN_NAME_DISP_NO] + "_"
                                        + row[TableDefinition.COLUMN_NAME_CATEGORY];
                            ushort localTagId = this.m_tagIdDic[key];
                            DataRow[] cmpRows = m_nameLog.Tables[ServerTable.TABLE_NAME_CMPNT].Select(ServerColumns.COLUMN_NAME_TG_ID + " = " + localTagId + " and " + ServerColumns.COLUMN_NAME_ODR + "=" + modifyData);
                            if (0 < cmpRows.Length)
                            {
                                returnString = returnString + ":" + cmpRows[0].Field<string>(ServerColumns.COLUMN_NAME_CMPNT_NM);
                            }
                            break;
                        // ローカル変数
                        case ServerValues.TZD_LV:
                            DataRow[] lvRows = m_nameLog.Tables[ServerTable.TABLE_NAME_LCL_VAR].Select(ServerColumns.COLUMN_NAME_ODR + "=" + modifyData);
                            if (0 < lvRows.Length)
                            {
                                returnString = returnString + ":" + lvRows[0].Field<string>(ServerColumns.COLUMN_NAME_LCL_VAR_NM);
                            }
                            break;
                        // グローバル変数
                        case ServerValues.TZD_GV:
                            DataRow[] gvRows = m_nameLog.Tables[ServerTable.TABLE_NAME_GLBL_VAR].Select(ServerColumns.COLUMN_NAME_ODR + "=" + modifyData);
                            if (0 < gvRows.Length)
                            {
                                returnString = returnString + ":" + gvRows[0].Field<string>(ServerColumns.COLUMN_NAME_GLBL_VAR_NM);
                            }
                            break;
                        // デバイス名
                        case ServerValues.TZD_DEVICE:
                            DataRow[] devRows = m_nameLog.Tables[ServerTable.TABLE_NAME_DEV].Select(ServerColumns.COLUMN_NAME_ODR + "=" + modifyData);
                            if (0 < devRows.Length)
                            {
                                returnString = returnString + ":" + devRows[0].Field<string>(ServerColumns.COLUMN_NAME_DEV_NM);
                            }
                            break;
                        // サーバ名
                        case ServerValues.TZD_SERVER:
                            DataRow[] agentRows = m_nameLog.Tables[ServerTable.TABLE_NAME_SRV].Select(ServerColumns.COLUMN_NAME_ODR + "=" + modifyData);
                            if (0 < agentRows.Length)
                            {
                                returnString = returnString + ":" + agentRows[0].Field<string>(ServerColumns.COLUMN_NAME_SRV_NM);
                            }
                            break;
                    }
                    break;
                // 動作動作回数詳細
                case ServerValues.CATEGORY_SUD:
                    // Operation count details name only jobs and variables.
                    switch (subcategory)
                    {
                        // ジョブ名
                        case ServerValues.SUD_JOB:
                            if (0 != jobOrder)
                            {
                                modifyData = jobOrder;
                                returnString = modifyData.ToString();
                            }
                            DataRow[] jobRows = m_nameLog.Tables[ServerTable.TABLE_NAME_JOB].Select(ServerColumns.COLUMN_NAME_ODR + "=" + modifyData);
                            if (0 < jobRows.Length)
                            {
                                returnString = returnString + ":" + jobRows[0].Field<string>(ServerColumns.COLUMN_NAME_JB_NM);
                            }
                            break;
                        // ローカル変数
                        case ServerValues.SUD_LV:
                            DataRow[] lvRows = m_nameLog.Tables[ServerTable.TABLE_NAME_LCL_VAR].Select(ServerColumns.COLUMN_NAME_ODR + "=" + modifyData);
                            if (0 < lvRows.Length)
                            {
                                returnString = returnString + ":" + lvRows[0].Field<string>(ServerColumns.COLUMN_NAME_LCL_VAR_NM);
                            }
                            break;
                        // グローバル変数
                        case ServerValues.SUD_GV:
                            DataRow[] gvRows = m_nameLog.Tables[ServerTable.TABLE_NAME_GLBL_VAR].Select(ServerColumns.COLUMN_NAME_ODR + "=" + modifyData);
                            if (0 < gvRows.Length)
                            {
                                returnString = returnString + ":" + gvRows[0].Field<string>(ServerColumns.COLUMN_NAME_GLBL_VAR_NM);
                            }
                            break;
                    }
                    break;
                // トリガーブロック詳細
                case ServerValues.CATEGORY_TBD:
                    // Trigger block details use the same tag and component pairing as device
                    // diagnosis.
                    switch (subcategory)
                    {
                        // ジョブ名
                        case ServerValues.TBD_JOB:
                            if (0 != jobOrder)
                            {
                                modifyData = jobOrder;
                                returnString = modifyData.ToString();
                            }
                            DataRow[] jobRows = m_nameLog.Tables[ServerTable.TABLE_NAME_JOB].Select(ServerColumns.COLUMN_NAME_ODR + "=" + modifyData);
                            if (0 < jobRows.Length)
                            {
                                returnString = returnString + ":" + jobRows[0].Field<string>(ServerColumns.COLUMN_NAME_JB_NM);
                            }
                            break;
                        // タグ名
                        case ServerValues.TBD_TAG:
                            DataRow[] tagRows = m_nameLog.Tables[ServerTable.TABLE_NAME_DEV_TAG].Select(ServerColumns.COLUMN_NAME_ODR + "=" + modifyData);
                            if (0 < tagRows.Length)
                            {
                                returnString = returnString + ":" + tagRows[0].Field<string>(ServerColumns.COLUMN_NAME_TG_NM);
                            }
                            break;
                        // コンポーネント名
                        case ServerValues.TBD_CMPNT:
                            string key = row[TableDefinition.COLUMN_NAME_DETAIL_INFO_ID] + "_"
                                        + row[TableDefinition.COLUMN_NAME_DISP_NO] + "_"
                                        + row[TableDefinition.COLUMN_NAME_CATEGORY];
                            ushort localTagId = this.m_tagIdDic[key];
                            DataRow[] cmpRows = m_nameLog.Tables[ServerTable.TABLE_NAME_CMPNT].Select(ServerColumns.COLUMN_NAME_TG_ID + " = " + localTagId + " and " + ServerColumns.COLUMN_NAME_ODR + "=" + modifyData);
                            if (0 < cmpRows.Length)
                            {
                                returnString = returnString + ":" + cmpRows[0].Field<string>(ServerColumns.COLUMN_NAME_CMPNT_NM);
                            }
                            break;
                        // ローカル変数
                        case ServerValues.TBD_LV:
                            DataRow[] lvRows = m_nameLog.Tables[ServerTable.TABLE_NAME_LCL_VAR].Select(ServerColumns.COLUMN_NAME_ODR + "=" + modifyData);
                            if (0 < lvRows.Length)
                            {
                                returnString = returnString + ":" + lvRows[0].Field<string>(ServerColumns.COLUMN_NAME_LCL_VAR_NM);
                            }
                            break;
                        // グローバル変数
                        case ServerValues.TBD_GV:
                            DataRow[] gvRows = m_nameLog.Tables[ServerTable.TABLE_NAME_GLBL_VAR].Select(ServerColumns.COLUMN_NAME_ODR + "=" + modifyData);
                            if (0 < gvRows.Length)
                            {
                                returnString = returnString + ":" + gvRows[0].Field<string>(ServerColumns.COLUMN_NAME_GLBL_VAR_NM);
                            }
                            break;
                        // デバイス名
                        case ServerValues.TBD_DEVICE:
                            DataRow[] devRows = m_nameLog.Tables[ServerTable.TABLE_NAME_DEV].Select(ServerColumns.COLUMN_NAME_ODR + "=" + modifyData);
                            if (0 < devRows.Length)
                            {
                                returnString = returnString + ":" + devRows[0].Field<string>(ServerColumns.COLUMN_NAME_DEV_NM);
                            }
                            break;
                    }
                    break;
                // エラーが発生した検査結果情報の登録先テーブル：エラーがあった場合のみ
                case TableDefinition.ASSIGN_RESULT_INFO:
                // 整合性チェックのNG種別：エラーがあった場合のみその値を出力する
                case TableDefinition.CONSC_CHK_RESULT_INFO:
                // テスト項目実行チェック処理のNG種別：エラーがあった場合のみその値を出力する
                case TableDefinition.TESTITEM_RESULT_INFO:
                    // For result categories, job and unit test subcategories are shown as
                    // four-digit hex. For example, 255 becomes "00FF". Other subcategories keep
                    // the decimal number.
                    switch (subcategory)
                    {
                        case TablePrjDiag.TABLENM_JOB:
                        case TablePrjDiag.TABLENM_UNITTEST:
                            returnString = modifyData.ToString("X4");
                            break;
                        default:
                            break;
                    }
                    break;
            }
            return returnString;
        }

        #region "名称情報テーブル定数クラス"

        /// <summary>
        /// 名称情報テーブル定数クラス
        /// </summary>
        private class ServerTable
        {
            /// <summary>
            /// Table names of the name data sets that GetErrDataString searches.
            /// </summary>
            public const string TABLE_NAME_DEV = "DEV";
            public const string TABLE_NAME_DEV_TAG = "DEV_TAG";
            public const string TABLE_NAME_CMPNT = "CMPNT";
            public const string TABLE_NAME_LCL_VAR = "LCL_VAR";
            public const string TABLE_NAME_GLBL_VAR = "GLBL_VAR";
            public const string TABLE_NAME_JOB = "JOB";
            public const string TABLE_NAME_SRV = "SRV";
        }

        #endregion

        #region "名称情報テーブルフィールド定数クラス"

        /// <summary>
        /// 名称情報テーブルフィールド定数クラス
        /// </summary>
        private class ServerColumns
        {
            /// <summary>
            /// Column names read from those tables. ODR is the display order that the logged
            /// numbers refer to.
            /// </summary>
            public const string COLUMN_NAME_ODR = "ODR";
            public const string COLUMN_NAME_JB_NM = "JB_NM";
            public const string COLUMN_NAME_DEV_NM = "DEV_NM";
            public const string COLUMN_NAME_TG_NM = "TG_NM";
            public const string COLUMN_NAME_TG_ID = "TG_ID";
            public const string COLUMN_NAME_CMPNT_NM = "CMPNT_NM";
            public const string COLUMN_NAME_LCL_VAR_NM = "LCL_VAR_NM";
            public const string COLUMN_NAME_GLBL_VAR_NM = "GLBL_VAR_NM";
            public const string COLUMN_NAME_SRV_NM = "SRV_NM";
            public const string COLUMN_NAME_CATEGORY = "CATEGORY";
            public const string COLUMN_NAME_SUBCATEGORY = "SUBCATEGORY";
        }

        #endregion

        #region "エラー詳細情報カテゴリコード"

        /// <summary>
        /// エラー詳細情報カテゴリコード
        /// </summary>
        /// <remarks>Unitaccess_addin.hに合わせる</remarks>
        private class ServerValues
        {
            /// <summary>
            /// Category codes of unit error details. CreateDicTagID checks the same values through
            /// ConstETailCategory.
            /// </summary>
            public const ushort CATEGORY_DEV = 101;
            public const ushort CATEGORY_TZD = 102;
            public const ushort CATEGORY_SUD = 103;
            public const ushort CATEGORY_TBD = 104;

            // ↓デバイス診断 ここから ------------------------------------------//
            // デバイス診断 サブカテゴリコード
            public const ushort DEV_JOB = 0; // ジョブ情報
            /// <summary>
            /// Device diagnosis subcategories. Tag code 2 is the one CreateDicTagID records.
            /// </summary>
            public const ushort DEV_DEVICE = 1; // デバイス情報
            public const ushort DEV_TAG = 2; // デバイスタグ情報
            public const ushort DEV_CMPNT = 3; // コンポーネント情報(コンポーネントID)
            // ↑デバイス診断 ここまで ------------------------------------------//
            // ↓TZ詳細診断 ここから ------------------------------------------//
            // TZ詳細診断 サブカテゴリコード
            public const ushort TZD_JOB = 0; // ジョブ情報
            /// <summary>
            /// Time zone detail subcategories. Tag code 5 is the one CreateDicTagID records.
            /// </summary>
            public const ushort TZD_TAG = 5; // デバイスタグ情報
            public const ushort TZD_CMPNT = 6; // コンポーネント情報(コンポーネントID)
            public const ushort TZD_LV = 7; // ローカル変数情報(ローカル変数ID)
            public const ushort TZD_GV = 8; // グローバル変数情報(グローバル変数ID)
            public const ushort TZD_DEVICE = 9; // デバイス情報
            public const ushort TZD_SERVER = 10; // サーバ情報
            // ↑TZ詳細診断 ここまで ------------------------------------------//
            // ↓動作動作回数詳細診断 ここから ---------------------------------//
            // 動作動作回数詳細診断 サブカテゴリコード
            public const ushort SUD_JOB = 0; // ジョブ情報
            /// <summary>
            /// Operation count detail subcategories.
            /// </summary>
            public const ushort SUD_LV = 1; // ローカル変数情報(ローカル変数ID)
            public const ushort SUD_GV = 2; // グローバル変数情報(グローバル変数ID)
            // ↑動作動作回数詳細診断 ここまで ---------------------------------//
            // ↓トリガーブロック詳細診断 ここから -----------------------------//
            // トリガーブロック詳細診断 サブカテゴリコード
            public const ushort TBD_JOB = 0; // ジョブ情報
            /// <summary>
            /// Trigger block detail subcategories. Tag code 2 is the one CreateDicTagID records.
            /// </summary>
            public const ushort TBD_TAG = 2; // デバイスタグ情報
            public const ushort TBD_CMPNT = 3; // コンポーネント情報(コンポーネントID)
            public const ushort TBD_LV = 4; // ローカル変数情報(ローカル変数ID)
            public const ushort TBD_GV = 5; // グローバル変数情報(グローバル変数ID)
            public const ushort TBD_DEVICE = 6; // デバイス情報
            // ↑トリガーブロック詳細診断 ここまで -----------------------------//
        }

        #region "プロジェクト情報 テーブル名称定義"

        /// <summary>
        /// プロジェクト情報テーブル名称定義
        /// </summary>
        private class TablePrjDiag
        {
            /// <summary>
            /// Subcategories that GetErrDataString formats as hex for the result categories.
            /// </summary>
            public const ushort TABLENM_JOB = 0; // ジョブ情報
            public const ushort TABLENM_UNITTEST = 1; // ユニットテスト情報
        }

        #endregion

        #endregion

        #endregion

        #region キー付きタグID情報生成

        /// <summary>
        /// キー付きタグID情報生成
        /// </summary>
        /// <param name="dv">アクセスログ</param>
        private void CreateDicTagID(DataView dv, DataView dErrView)
        {
            // 辞書クリア
            this.m_tagIdDic.Clear();
            foreach (DataRowView row in dv)
            {
                // Each detail row's identifiers are unboxed to their exact column types, int for
                // the detail ID and ushort for the rest.
                int marge = (int)row[TableDefinition.COLUMN_NAME_DETAIL_INFO_ID];
                ushort dispNo = (ushort)row[TableDefinition.COLUMN_NAME_DISP_NO];
                ushort data = (ushort)row[TableDefinition.COLUMN_NAME_DATA];
                ushort category = (ushort)row[TableDefinition.COLUMN_NAME_CATEGORY];
                ushort subcategory = (ushort)row[TableDefinition.COLUMN_NAME_SUBCATEGORY];
                ushort tagId = 0;

                // デバイス診断の場合
                if (ConstETailCategory.CATEGORY_DEV == category && 2 == subcategory
                    || ConstETailCategory.CATEGORY_TZD == category && 5 == subcategory
                    || ConstETailCategory.CATEGORY_TBD == category && 2 == subcategory)
                {
                    // Tag entries look up their parent error info row to switch m_nameLog to the
                    // right project before the tag is resolved.
                    DataRowView[] finddrview = dErrView.FindRows(row[TableDefinition.COLUMN_NAME_DETAIL_INFO_ID]);
                    this.m_nameLogId = (int)finddrview[0]["NAME_LOG_ID"];
                    GetProjectDataWithNameLogID();

                    // The key omits the subcategory, so a tag entry and a component entry with the
                    // same detail ID, display number and category share it. For example,
                    // "5_2_101".
                    string key = marge + "_"
                                + dispNo + "_"
                                + category;
                    // Only the first tag entry for a key is kept. Later duplicates are ignored.
                    if (!m_tagIdDic.ContainsKey(key))
                    {
                        if (null != m_nameLog)
                        {
                            // The tag is found by its display order, DATA. The ID stays 0 when no
                            // name data or row exists.
                            DataRow[] tagRow = m_nameLog.Tables[ConstTableName.TABLE_NAME_DEV_TAG].Select(ConstColumnName.COLUMN_NAME_ODR + "=" + data);
                            if (0 < tagRow.Length)
                            {
                                tagId = tagRow[0].Field<ushort>(TableDefinition.COLUMN_NAME_TG_ID);
                            }
                        }
                        this.m_tagIdDic.Add(key, tagId);
                    }
                }
            }
        }

        #region "名称情報テーブル名定義"

        /// <summary>
        /// 名称情報テーブル名定義
        /// </summary>
        private class ConstTableName
        {
            /// <summary>
            /// The device tag table name used by CreateDicTagID.
            /// </summary>
            public static readonly string TABLE_NAME_DEV_TAG = "DEV_TAG";
        }

        #endregion

        #region "名称情報テーブルフィールド名定義"

        /// <summary>
        /// 名称情報テーブルフィールド名定義
        /// </summary>
        private class ConstColumnName
        {
            /// <summary>
            /// The order column used to match DATA against tags.
            /// </summary>
            public static readonly string COLUMN_NAME_ODR = "ODR";
        }

        #endregion

        #region "エラー詳細情報カテゴリコード"

        /// <summary>
        /// エラー詳細情報カテゴリコード
        /// </summary>
        /// <remarks>Unitaccess_addin.hに合わせる</remarks>
        private class ConstETailCategory
        {
            /// <summary>
            /// The categories that carry tag entries. Their values equal the matching ServerValues
            /// constants.
            /// </summary>
            public static readonly ushort CATEGORY_DEV = 101;
            public static readonly ushort CATEGORY_TZD = 102;
            public static readonly ushort CATEGORY_TBD = 104;
        }

        #endregion

        #endregion

        #region 設定操作実行

        /// <summary>
        /// 通信確認試験の実施
        /// </summary>
        /// <param name="connectId">接続ID</param>
        /// <param name="opeType">操作種別フラグ</param>
        /// <param name="id">デバイスIDまたはサーバID</param>
        /// <param name="ds">操作後の情報</param>
        /// <returns>戻り値：true(正常)/false(異常)</returns>
        public bool OperationCommuTest(ushort connectId, ushort opeType, ushort id, out  DataSet ds)
        {
            bool ret = false;
            // Stays AMNG unless a test actually runs, so an unknown type or incomplete data
            // returns false.
            ushort errCode = AMAccessDebugAddinIF.AMNG;
            // 通信可能確認試験結果情報構造定義
            DataTable dtCmuStRes;
            TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                TableDefinition.TABLE_NAME_COMMTESTRES, out dtCmuStRes);

            BusinessManager busMg;
            // Recorded before connecting, so only a connection made here is closed afterwards.
            bool tmpsts = (-1 == this.m_connectId);
            //接続確認
            ret = CheckUnitConnect(connectId, out ds);
            if (ret)
            {
                //デバイスデータの取得
                DataSet devDataParam = new DataSet();
                DataTable dTable;
                DevicesHelper devHelp;
                DevicesColumnsData devData;
                DataVersion dataVersion;
                switch (opeType)
                {
                    case (ushort)MSTConf.DIAG_DEVICE_CTEST:
                        busMg = BusinessManager.Instance();
                        devHelp = new DevicesHelper(busMg.ProjectDataManager);
                        devHelp.GetDeviceData(id, out dTable);
                        // The device test runs only when the device query returns exactly
                        // VDEV_FULL rows. Otherwise nothing is sent and the result is false.
                        if (((ushort)TableDefinition.VDEV_FULL == dTable.Rows.Count))
                        {
                            // The first device row is optimised and given order 1 before its data
                            // version is taken for the test request.
                            devData = DevicesColumnsData.GetLists(dTable)[0];
                            devData.OptimaizeData();
                            devData.Order = 1;
                            dataVersion = devData.GetDataVersion();
                            devDataParam.Tables.Add(dTable);
                            // The result table is added just before the test, so ds holds it only
                            // when a test runs.
                            ds.Tables.Add(dtCmuStRes);
                            errCode = MESIFUnitAccessIf.ExecuteDeviceCommuTest(devDataParam, dataVersion, ref ds);
                        }
                        break;
                    case (ushort)MSTConf.DIAG_SYSTEM_CTEST:
                        busMg = BusinessManager.Instance();
                        ServersHelper srvHelp = new ServersHelper(busMg.ProjectDataManager);
                        srvHelp.GetServerData(id, out dTable);
                        // The server test needs exactly VSRV_FULL rows. The first server row
                        // supplies the data version.
                        if (((ushort)TableDefinition.VSRV_FULL == dTable.Rows.Count))
                        {
                            List<ServersColumnsData> ServData = ServersColumnsData.GetLists(dTable, null);
                            ServersColumnsData serData = ServData[0];
                            serData.OptimaizeData();
                            DataVersion dataVersion2 = serData.GetDataVersion();
                            devDataParam.Tables.Add(dTable);
                            ds.Tables.Add(dtCmuStRes);
                            errCode = MESIFUnitAccessIf.ExecuteServerCommuTest(devDataParam, dataVersion2, ref ds);
                        }
                        break;
                    default:
                        break;
                }
                // Disconnects only if this call opened the connection. Errors go into ds.
                if (tmpsts)
                {
                    DisconnectUnit(ref ds);
                }
            }
            // The result depends only on the test's return code. A failed connection check leaves
            // it AMNG.
            if (errCode == AMAccessDebugAddinIF.AMOK)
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
        /// OPD通信テストの実施
        /// </summary>
        /// <param name="connectId">接続ID</param>
        /// <param name="id">OPD用デバイスID</param>
        /// <param name="ds">OPD通信テスト結果情報</param>
        /// <returns>実行結果　成功：true 失敗：false</returns>
        public bool OperationCommuTestRallevik(ushort connectId, ushort id, out DataSet ds)
        {
            bool ret = false;
            // Stays AMNG unless the test runs, so a failed connection or setting lookup returns
            // false.
            ushort errCode = AMAccessDebugAddinIF.AMNG;
            DataTable dtCmuStRes;
            TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                TableDefinition.TABLE_NAME_COMMTESTRES, out dtCmuStRes);
            bool tmpsts = (-1 == this.m_connectId);
            ret = CheckUnitConnect(connectId, out ds);
            byte[] data = null;
            if (ret)
            {
                // The setting data for the device is read into the byte array that
                // ExecuteCommTestRallevik sends.
                ret = AMAddinDataIF.GetRallevikSettingInfoForComTest(id, ref data, ref ds, default(TAUse));
                if (ret)
                {
                    ds.Tables.Add(dtCmuStRes);
                    errCode = MESIFUnitAccessIf.ExecuteCommTestRallevik(id, data, ref ds);
                    DataTable dTable = null;
                    ProjectDataManager prjDtMg = BusinessManager.Instance().ProjectDataManager;
                    DevicesHelper devHelp = new DevicesHelper(prjDtMg);
                    devHelp.GetDeviceData(id, out dTable);
                    // The project device type is written into the first result row, provided both
                    // the device and a result row exist.
                    if (0 < dTable.Rows.Count && 0 < ds.Tables["COMMUTESTRES"].Rows.Count)
                    {
                        ushort devType = dTable.Rows[0].Field<ushort>("DEV_TYP_CD");
                        ds.Tables["COMMUTESTRES"].Rows[0]["DEVTYPE"] = devType;
                    }
                    if (tmpsts)
                    {
                        DisconnectUnit(ref ds);
                    }
                }
            }
            if (errCode == AMAccessDebugAddinIF.AMOK)
            {
                ret = true;
            }
            else
            {
                ret = false;
            }
            return ret;
        }

        #endregion

        #region テーブル一覧取得

        /// <summary>
        /// テーブル一覧取得
        /// </summary>
        /// <param name="serverId">サーバ情報ID</param>
        /// <param name="ds">テーブル一覧取得データセット</param>
        /// <returns>
        /// 実行結果
        ///  true：正常終了
        ///  false：エラー終了
        /// </returns>
        public bool GetTableList(ushort serverId, bool force, ushort connectionPath, out DataSet ds)
        {
            // The result is decided at the end by whether any table list is cached, not by this
            // variable.
            bool ret = false;

            ds = new DataSet();

            // 画面スレッドからの情報取得
            this.CopyDBRetainingDataFromServer();

            // 強制更新かIDが違うか、キャッシュが無ければ処理実行
            if (force || this.m_serverId != serverId || this.m_dtTableList == null)
            {
                // IDが一致しない、もしくは、パスの状態が違う場合、前回情報破棄
                if (this.m_serverId != serverId
                    || Server.IsUnitRouteChange(this.m_prevTableConnectionPath, connectionPath))
                {
                    // A server switch or route change discards the table cache and resets the
                    // server ID to -1. A plain forced refresh keeps the old cache to fall back on.
                    this.m_serverId = (short)(-1);
                    this.m_dtTableList = null;
                    this.m_EL_Table = null;
                    this.m_dbErrInfo_Table = null;
                }

                bool tmpsts = (-1 == this.m_connectId);
                // Connection ID 1 is always used here, whatever the caller's connection.
                ret = CheckUnitConnect(1, out ds);
                if (false == ret)
                {
                    return false;
                }

                BusinessManager busMg = BusinessManager.Instance();
                ProjectDataManager projectDataMgr = busMg.ProjectDataManager;
                ServersHelper srvHelp = new ServersHelper(projectDataMgr);

                DataTable srvTable = null;

                // Without server data, only cached results and the last errors are returned.
                ret = srvHelp.GetServerData(serverId, out srvTable);
                if (ret == true)
                {
                    // 接続先情報
                    DataSet req = new DataSet();
                    req.Tables.Add(srvTable);

                    DataTable resTable = null;
                    DataTable resErrorTable = null;
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN, TableDefinition.TABLE_NAME_DB_TABLE_INFO, out resTable);
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN, TableDefinition.TABLE_NAME_DB_ERROR_INFO, out resErrorTable);
                    DataSet res = new DataSet();
                    res.Tables.Add(resTable);
                    res.Tables.Add(resErrorTable);

                    ushort retUShort = MESIFUnitAccessIf.GetTableList(req, ref res, ref ds);

                    if (retUShort == AMAccessDebugAddinIF.AMOK)
                    {
                        DataTable outDtTable = res.Tables[TableDefinition.TABLE_NAME_DB_TABLE_INFO].Copy();
                        ds.Tables.Add(outDtTable);

                        DataTable errDtTable = res.Tables[TableDefinition.TABLE_NAME_DB_ERROR_INFO].Copy();
                        ds.Tables.Add(errDtTable);


                        // Copies are cached so later calls can return new copies of them without
                        // another request.
                        this.m_dtTableList = outDtTable.Copy();
                        this.m_EL_Table = ds.Tables[TableDefinition.TABLE_NAME_ERROR_INFO].Copy();
                        this.m_dbErrInfo_Table = res.Tables[TableDefinition.TABLE_NAME_DB_ERROR_INFO].Copy();

                        // The procedure list, field list and arguments cached for another server
                        // are dropped.
                        if (serverId != this.m_serverId)
                        {
                            // The server ID comparison also succeeds after the discard above set
                            // it to -1. Every switch therefore clears the procedure cache and the
                            // table and procedure names.
                            this.m_dtProcedureList = null;
                            this.m_tableName = string.Empty;
                            this.m_procedureName = string.Empty;
                        }
                        this.m_serverId = (short)serverId;
                        // The path is recorded only after a successful fetch, so a failed fetch
                        // keeps the earlier path for the next comparison.
                        this.m_prevTableConnectionPath = connectionPath;
                    }
                    else
                    {
                        // EL_Errはエラーの可能性があるため格納しておく
                        if (m_dtTableList != null)
                        {
                            // On a failed fetch, the previous list and DB errors are returned with
                            // the fresh ERROR_INFO, which is also remembered.
                            ds.Tables.Add(this.m_dtTableList.Copy());
                        }
                        if (this.m_dbErrInfo_Table != null)
                        {
                            ds.Tables.Add(this.m_dbErrInfo_Table.Copy());
                        }
                        this.m_EL_Table = ds.Tables[TableDefinition.TABLE_NAME_ERROR_INFO].Copy();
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

                    if (this.m_dbErrInfo_Table != null)
                    {
                        ds.Tables.Add(this.m_dbErrInfo_Table.Copy());
                    }
                }
                // Disconnects only if this call made the connection.
                if (tmpsts)
                {
                    DisconnectUnit(ref ds);
                }
            }
            else
            {
                // 前の結果を格納する
                if (m_dtTableList != null)
                {
                    // Cache hit: copies of the list and both error tables are returned without
                    // contacting the unit.
                    ds.Tables.Add(this.m_dtTableList.Copy());
                }
                if (this.m_EL_Table != null)
                {
                    ds.Tables.Add(this.m_EL_Table.Copy());
                }
                if (this.m_dbErrInfo_Table != null)
                {
                    ds.Tables.Add(this.m_dbErrInfo_Table.Copy());
                }
            }

            // スレッドに戻る情報をセット
            this.CopyDBRetainingDataToServer();

            // Returns true whenever a table list is cached, even after a failed refresh.
            if (null == this.m_dtTableList)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region テーブル定義一覧取得

        /// <summary>
        /// テーブル定義一覧取得
        /// </summary>
        /// <param name="serverId">サーバ情報ID</param>
        /// <param name="tableName">テーブル名</param>
        /// <param name="ds">テーブル定義一覧取得データセット</param>
        /// <returns>
        /// 実行結果
        ///  true：正常終了
        ///  false：エラー終了
        /// </returns>
        public bool GetFieldList(ushort serverId, string tableName, bool force, ushort connectionPath, out DataSet ds)
        {
            // The result is decided by whether a field list is cached.
            bool ret = false;

            ds = new DataSet();

            // 画面スレッドからの情報取得
            this.CopyDBRetainingDataFromServer();

            // 強制更新かIDが違えば処理実行
            if (force || this.m_serverId != serverId || this.m_tableName != tableName)
            {
                // IDが一致しない、もしくは、パスの状態が違う場合、前回情報破棄

                if (this.m_serverId != serverId || this.m_tableName != tableName || Server.IsUnitRouteChange(this.m_prevFieldConnectionPath, connectionPath))
                {
                    // A change of server, table or route discards the field cache. The server ID
                    // is kept, so later code can still detect a server change.
                    this.m_tableName = string.Empty;
                    this.m_dtFieldList = null;
                    this.m_EL_Field = null;
                    this.m_dbErrInfo_Field = null;
                }

                bool tmpsts = (-1 == this.m_connectId);
                // Connection ID 1 is always used for the field request.
                ret = CheckUnitConnect(1, out ds);
                if (false == ret)
                {
                    return false;
                }

                BusinessManager busMg = BusinessManager.Instance();
                ProjectDataManager projectDataMgr = busMg.ProjectDataManager;
                ServersHelper srvHelp = new ServersHelper(projectDataMgr);

                DataTable srvTable = null;

                ret = srvHelp.GetServerData(serverId, out srvTable);
                if (ret == true)
                {
                    // 接続先情報
                    DataSet req = new DataSet();
                    req.Tables.Add(srvTable);

                    DataTable resTable = null;
                    DataTable resErrorTable = null;
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN, TableDefinition.TABLE_NAME_DB_FIELD_INFO, out resTable);
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN, TableDefinition.TABLE_NAME_DB_ERROR_INFO, out resErrorTable);
                    DataSet res = new DataSet();
                    res.Tables.Add(resTable);
                    res.Tables.Add(resErrorTable);

                    ushort retUShort = MESIFUnitAccessIf.GetFieldList(req, tableName, ref res, ref ds);

                    if (retUShort == AMAccessDebugAddinIF.AMOK)
                    {
                        DataTable outDtTable = res.Tables[TableDefinition.TABLE_NAME_DB_FIELD_INFO].Copy();
                        ds.Tables.Add(outDtTable);

                        DataTable errDtTable = res.Tables[TableDefinition.TABLE_NAME_DB_ERROR_INFO].Copy();
                        ds.Tables.Add(errDtTable);


                        // The field list, its error tables and the table name are cached for the
                        // next call with the same server and table.
                        this.m_dtFieldList = outDtTable.Copy();
                        this.m_EL_Field = ds.Tables[TableDefinition.TABLE_NAME_ERROR_INFO].Copy();
                        this.m_dbErrInfo_Field = res.Tables[TableDefinition.TABLE_NAME_DB_ERROR_INFO].Copy();

                        // Table and procedure lists and arguments cached for another server are
                        // dropped.
                        if (serverId != this.m_serverId)
                        {
                            // On a server change, the table and procedure lists and the procedure
                            // name are dropped.
                            this.m_dtTableList = null;
                            this.m_dtProcedureList = null;
                            this.m_procedureName = string.Empty;
                        }
                        this.m_serverId = (short)serverId;
                        this.m_tableName = tableName;
                        this.m_prevFieldConnectionPath = connectionPath;
                    }
                    else
                    {
                        // EL_Errはエラーの可能性があるため格納しておく
                        if (m_dtFieldList != null)
                        {
                            // On failure, the previous field list and DB errors are returned with
                            // the new ERROR_INFO.
                            ds.Tables.Add(this.m_dtFieldList.Copy());
                        }
                        if (this.m_dbErrInfo_Field != null)
                        {
                            ds.Tables.Add(this.m_dbErrInfo_Field.Copy());
                        }
                        this.m_EL_Field = ds.Tables[TableDefinition.TABLE_NAME_ERROR_INFO].Copy();
                    }
                }
                else
                {
                    if (this.m_dtFieldList != null)
                    {
                        ds.Tables.Add(this.m_dtFieldList.Copy());
                    }

                    if (this.m_EL_Field != null)
                    {
                        ds.Tables.Add(this.m_EL_Field.Copy());
                    }

                    if (this.m_dbErrInfo_Field != null)
                    {
                        ds.Tables.Add(this.m_dbErrInfo_Field.Copy());
                    }
                }

                if (tmpsts)
                {
                    DisconnectUnit(ref ds);
                }
            }
            else
            {
                // 前の結果を格納する
                if (m_dtFieldList != null)
                {
                    // Same server and table with no force reuse the cache. If the cache is empty,
                    // ds stays without a list and false is returned.
                    ds.Tables.Add(this.m_dtFieldList.Copy());
                }

                if (this.m_EL_Field != null)
                {
                    ds.Tables.Add(this.m_EL_Field.Copy());
                }
                if (this.m_dbErrInfo_Field != null)
                {
                    ds.Tables.Add(this.m_dbErrInfo_Field.Copy());
                }
            }

            // スレッドに戻る情報をセット
            this.CopyDBRetainingDataToServer();

            // Returns true whenever a field list is cached.
            if (null == this.m_dtFieldList)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region プロシージャ一覧取得

        /// <summary>
        /// プロシージャ一覧取得
        /// </summary>
        /// <param name="serverId">サーバ情報ID</param>
        /// <param name="ds">プロシージャ一覧取得データセット</param>
        /// <returns>
        /// 実行結果
        ///  true：正常終了
        ///  false：エラー終了
        /// </returns>
        public bool GetProcedureList(ushort serverId, bool force, ushort connectionPath, out DataSet ds)
        {
            // The result is decided by whether a procedure list is cached.
            bool ret = false;

            ds = new DataSet();

            // 画面スレッドからの情報取得
            this.CopyDBRetainingDataFromServer();

            // 強制更新かIDが違うか、キャッシュが無ければ処理実行
            if (force || this.m_serverId != serverId || this.m_dtProcedureList == null)
            {
                // IDが一致しない、もしくは、パスの状態が違う場合、前回情報破棄
                if (this.m_serverId != serverId
                    || Server.IsUnitRouteChange(this.m_prevProcConnectionPath, connectionPath))
                {
                    // A server or route change discards the procedure cache and resets the server
                    // ID to -1, so the server comparison below always clears the other caches.
                    this.m_serverId = (short)(-1);
                    this.m_dtProcedureList = null;
                    this.m_EL_Proc = null;
                    this.m_dbErrInfo_Proc = null;
                }

                bool tmpsts = (-1 == this.m_connectId);
                // Connection ID 1 is always used for the procedure request.
                ret = CheckUnitConnect(1, out ds);
                if (false == ret)
                {
                    return false;
                }

                BusinessManager busMg = BusinessManager.Instance();
                ProjectDataManager projectDataMgr = busMg.ProjectDataManager;
                ServersHelper srvHelp = new ServersHelper(projectDataMgr);

                DataTable srvTable = null;

                ret = srvHelp.GetServerData(serverId, out srvTable);
                if (ret == true)
                {
                    // 接続先情報
                    DataSet req = new DataSet();
                    req.Tables.Add(srvTable);

                    DataTable resTable = null;
                    DataTable resErrorTable = null;
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN, TableDefinition.TABLE_NAME_DB_PROC_INFO, out resTable);
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN, TableDefinition.TABLE_NAME_DB_ERROR_INFO, out resErrorTable);
                    DataSet res = new DataSet();
                    res.Tables.Add(resTable);
                    res.Tables.Add(resErrorTable);

                    ushort retUShort = MESIFUnitAccessIf.GetProcList(req, ref res, ref ds);

                    if (retUShort == AMAccessDebugAddinIF.AMOK)
                    {
                        DataTable outDtTable = res.Tables[TableDefinition.TABLE_NAME_DB_PROC_INFO].Copy();
                        ds.Tables.Add(outDtTable);

                        DataTable errDtTable = res.Tables[TableDefinition.TABLE_NAME_DB_ERROR_INFO].Copy();
                        ds.Tables.Add(errDtTable);


                        // The procedure list and its error tables are cached for calls with the
                        // same server.
                        this.m_dtProcedureList = outDtTable.Copy();
                        this.m_EL_Proc = ds.Tables[TableDefinition.TABLE_NAME_ERROR_INFO].Copy();
                        this.m_dbErrInfo_Proc = res.Tables[TableDefinition.TABLE_NAME_DB_ERROR_INFO].Copy();

                        // The table list, field list and arguments cached for another server are
                        // dropped.
                        if (serverId != this.m_serverId)
                        {
                            // On a server change, the table list, table name and procedure name
                            // are dropped.
                            this.m_dtTableList = null;
                            this.m_tableName = string.Empty;
                            this.m_procedureName = string.Empty;
                        }
                        this.m_serverId = (short)serverId;
                        this.m_prevProcConnectionPath = connectionPath;
                    }
                    else
                    {
                        // On failure, the previous procedure list and DB errors are returned with
                        // the new ERROR_INFO.
                        if (this.m_dtProcedureList != null)
                        {
                            ds.Tables.Add(this.m_dtProcedureList.Copy());
                        }

                        if (this.m_dbErrInfo_Proc != null)
                        {
                            ds.Tables.Add(this.m_dbErrInfo_Proc.Copy());
                        }
                        this.m_EL_Proc = ds.Tables[TableDefinition.TABLE_NAME_ERROR_INFO].Copy();
                    }
                }
                else
                {
                    if (this.m_dtProcedureList != null)
                    {
                        ds.Tables.Add(this.m_dtProcedureList.Copy());
                    }

                    if (this.m_EL_Proc != null)
                    {
                        ds.Tables.Add(this.m_EL_Proc.Copy());
                    }

                    if (this.m_dbErrInfo_Proc != null)
                    {
                        ds.Tables.Add(this.m_dbErrInfo_Proc.Copy());
                    }
                }
                if (tmpsts)
                {
                    DisconnectUnit(ref ds);
                }
            }
            else
            {
                // 前の結果を格納する
                if (this.m_dtProcedureList != null)
                {
                    // Cache hit: copies are returned without contacting the unit.
                    ds.Tables.Add(this.m_dtProcedureList.Copy());
                }

                if (this.m_EL_Proc != null)
                {
                    ds.Tables.Add(this.m_EL_Proc.Copy());
                }
                if (this.m_dbErrInfo_Proc != null)
                {
                    ds.Tables.Add(this.m_dbErrInfo_Proc.Copy());
                }
            }

            // スレッドに戻る情報をセット
            this.CopyDBRetainingDataToServer();

            // Returns true whenever a procedure list is cached.
            if (null == this.m_dtProcedureList)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region プロシージャ引数一覧取得

        /// <summary>
        /// プロシージャ引数一覧取得
        /// </summary>
        /// <param name="serverId">サーバ情報ID</param>
        /// <param name="procedureName">プロシージャ名</param>
        /// <param name="ds">プロシージャ引数一覧取得データセット</param>
        /// <returns>
        /// 実行結果
        ///  true：正常終了
        ///  false：エラー終了
        /// </returns>
        public bool GetProcedureArgs(ushort serverId, string procedureName, bool force, ushort connectionPath, out DataSet ds)
        {
            // The result is decided by whether an argument list is cached.
            bool ret = false;

            ds = new DataSet();

            // 画面スレッドからの情報取得
            this.CopyDBRetainingDataFromServer();

            // 強制更新かIDが違えば処理実行
            if (force || this.m_serverId != serverId || this.m_procedureName != procedureName)
            {
                // IDが一致しない、もしくは、パスの状態が違う場合、前回情報破棄
                if (this.m_serverId != serverId || this.m_procedureName != procedureName
                    || Server.IsUnitRouteChange(this.m_prevProcArgsConnectionPath, connectionPath))
                {
                    // A change of server, procedure or route discards the argument cache but keeps
                    // the server ID.
                    this.m_procedureName = string.Empty;
                    this.m_dtProcedureArgs = null;
                    this.m_EL_Argument = null;
                    this.m_dbErrInfo_Argument = null;
                }

                bool tmpsts = (-1 == this.m_connectId);
                // Connection ID 1 is always used for the argument request.
                ret = CheckUnitConnect(1, out ds);
                if (false == ret)
                {
                    return false;
                }

                BusinessManager busMg = BusinessManager.Instance();
                ProjectDataManager projectDataMgr = busMg.ProjectDataManager;
                ServersHelper srvHelp = new ServersHelper(projectDataMgr);

                DataTable srvTable = null;

                ret = srvHelp.GetServerData(serverId, out srvTable);
                if (ret == true)
                {
                    // 接続先情報
                    DataSet req = new DataSet();
                    req.Tables.Add(srvTable);

                    DataTable resTable = null;
                    DataTable resErrorTable = null;
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN, TableDefinition.TABLE_NAME_DB_PARAM_INFO, out resTable);
                    TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN, TableDefinition.TABLE_NAME_DB_ERROR_INFO, out resErrorTable);
                    DataSet res = new DataSet();
                    res.Tables.Add(resTable);
                    res.Tables.Add(resErrorTable);

                    ushort retUShort = MESIFUnitAccessIf.GetProcParamList(req, procedureName, ref res, ref ds);

                    if (retUShort == AMAccessDebugAddinIF.AMOK)
                    {
                        DataTable outDtTable = res.Tables[TableDefinition.TABLE_NAME_DB_PARAM_INFO].Copy();
                        ds.Tables.Add(outDtTable);

                        DataTable errDtTable = res.Tables[TableDefinition.TABLE_NAME_DB_ERROR_INFO].Copy();
                        ds.Tables.Add(errDtTable);


                        // The arguments, their error tables and the procedure name are cached for
                        // the next call with the same server and procedure.
                        this.m_dtProcedureArgs = outDtTable.Copy();
                        this.m_EL_Argument = ds.Tables[TableDefinition.TABLE_NAME_ERROR_INFO].Copy();
                        this.m_dbErrInfo_Argument = res.Tables[TableDefinition.TABLE_NAME_DB_ERROR_INFO].Copy();

                        // Table and procedure lists and the field list cached for another server
                        // are dropped.
                        if (serverId != this.m_serverId)
                        {
                            // On a server change, the table and procedure lists and the table name
                            // are dropped.
                            this.m_dtTableList = null;
                            this.m_dtProcedureList = null;
                            this.m_tableName = string.Empty;
                        }
                        this.m_serverId = (short)serverId;
                        this.m_procedureName = procedureName;

                        this.m_prevProcArgsConnectionPath = connectionPath;
                    }
                    else
                    {
                        // On failure, the previous argument list and DB errors are returned with
                        // the new ERROR_INFO.
                        if (this.m_dtProcedureArgs != null)
                        {
                            ds.Tables.Add(this.m_dtProcedureArgs.Copy());
                        }

                        if (this.m_dbErrInfo_Argument != null)
                        {
                            ds.Tables.Add(this.m_dbErrInfo_Argument.Copy());
                        }
                        this.m_EL_Argument = ds.Tables[TableDefinition.TABLE_NAME_ERROR_INFO].Copy();
                    }
                }
                else
                {
                    if (this.m_dtProcedureArgs != null)
                    {
                        ds.Tables.Add(this.m_dtProcedureArgs.Copy());
                    }

                    if (this.m_EL_Argument != null)
                    {
                        ds.Tables.Add(this.m_EL_Argument.Copy());
                    }

                    if (this.m_dbErrInfo_Argument != null)
                    {
                        ds.Tables.Add(this.m_dbErrInfo_Argument.Copy());
                    }
                }
                if (tmpsts)
                {
                    DisconnectUnit(ref ds);
                }
            }
            else
            {
                // 前の結果を格納する
                if (this.m_dtProcedureArgs != null)
                {
                    // Same server and procedure with no force reuse the cache, even when it is
                    // empty.
                    ds.Tables.Add(this.m_dtProcedureArgs.Copy());
                }

                if (this.m_EL_Argument != null)
                {
                    ds.Tables.Add(this.m_EL_Argument.Copy());
                }
                if (this.m_dbErrInfo_Argument != null)
                {
                    ds.Tables.Add(this.m_dbErrInfo_Argument.Copy());
                }
            }

            // スレッドに戻る情報をセット
            this.CopyDBRetainingDataToServer();

            // Returns true whenever an argument list is cached.
            if (null == this.m_dtProcedureArgs)
            {
                return false;
            }

            return true;
        }
        #endregion

        #region 異常ログのテーブルのJB_NM、ACT_NO、DETAIL_TYPE、TBL_PRC_NM、SRV_NMをセットする
        /// <summary>
        /// 異常ログのテーブルのJB_NM、ACT_NO、DETAIL_TYPE、TBL_PRC_NM、SRV_NMをセットする
        /// </summary>
        /// <param name="ds">異常ログのテーブル</param>
        public void SetFailLogTable(ref DataSet ds)
        {
            int rowCnt = ds.Tables[TableDefinition.TABLE_NAME_FAIL_LOG].Rows.Count;
            // The loop runs backwards so removing a row does not skip the next one.
            for (int trsCnt = rowCnt - 1; trsCnt >= 0; trsCnt--)
            {
                DataRow row = ds.Tables[TableDefinition.TABLE_NAME_FAIL_LOG].Rows[trsCnt];
                int nameLogId = row.Field<int>("NAME_LOG_ID");
                // NAME_LOG_ID must be a 1-based index into m_nameLogList that GetHistory filled in
                // the same GetUnitInformation call. Other rows are removed.
                if (MES_IF_BL_UnitDiagnosticsDataController.UNIT_DIAGNOSIS_INI_SYSTEM <= nameLogId
                    && MES_IF_BL_UnitDiagnosticsDataController.UNIT_DIAGNOSIS_HISTORY_FAIL >= nameLogId
                    && m_nameLogList.Count >= nameLogId)
                {
                    // The display columns are cleared or zeroed first. A failed step leaves later
                    // columns at these defaults while keeping the names already found.
                    row[MES_IF_BL_UnitDiagnosticsDataController.UNIT_DIAGNOSIS_COLUMNS_NM_JB_NM] = string.Empty;
                    row[MES_IF_BL_UnitDiagnosticsDataController.UNIT_DIAGNOSIS_COLUMNS_NM_ACT_NO] = 0;
                    row[MES_IF_BL_UnitDiagnosticsDataController.UNIT_DIAGNOSIS_COLUMNS_NM_DETAIL_TYPE] = 0;
                    row[MES_IF_BL_UnitDiagnosticsDataController.UNIT_DIAGNOSIS_COLUMNS_NM_TBL_PRC_NM] = string.Empty;
                    row[MES_IF_BL_UnitDiagnosticsDataController.UNIT_DIAGNOSIS_COLUMNS_NM_SRV_NM] = string.Empty;
                    if (null != m_nameLogList[nameLogId - 1])
                    {
                        // 1つでも解析できなかった場合、詳細は登録しない
                        bool tranResult = true;

                        // ジョブ情報(表示時以降はジョブ順序)
                        ushort jobId = row.Field<ushort>(TableDefinition.COLUMN_NAME_JB_ID);
                        // Each step runs only while every earlier lookup succeeded, so the first
                        // missing row stops the chain.
                        if (tranResult)
                        {
                            // ジョブ情報(表示時以降はジョブ順序)
                            string findCond = TableDefinition.COLUMN_NAME_JB_ID + " = " + jobId.ToString();
                            DataRow[] jobRows = m_nameLogList[nameLogId - 1].Tables[TableDefinition.TABLE_NAME_JOB].Select(findCond);

                            if (0 < jobRows.Length)
                            {
                                row[MES_IF_BL_UnitDiagnosticsDataController.UNIT_DIAGNOSIS_COLUMNS_NM_JB_NM] =
                                    jobRows[0][MES_IF_BL_UnitDiagnosticsDataController.UNIT_DIAGNOSIS_COLUMNS_NM_JB_NM];
                            }
                            else
                            {
                                tranResult = false;
                            }
                        }

                        // 詳細情報取得
                        int detailLogId = row.Field<int>(TableDefinition.COLUMN_NAME_DETAIL_LOG_ID);

                        int actId = 0;
                        if (tranResult)
                        {
                            // 詳細情報を取得
                            string findCond = TableDefinition.COLUMN_NAME_ID + " = " + detailLogId.ToString();
                            // The detail log row with this row's DETAIL_LOG_ID gives the unit's
                            // ACT_ID for the failing action.
                            DataRow[] detailRows = ds.Tables[TableDefinition.TABLE_NAME_DETAIL_LOG].Select(findCond);

                            if (0 < detailRows.Length)
                            {
                                actId = detailRows[0].Field<ushort>(TableDefinition.COLUMN_NAME_ACT_ID);
                            }
                            else
                            {
                                tranResult = false;
                            }
                        }

                        // Subtracting the job's shuseiji action count turns the unit ACT_ID into
                        // the rollback ACT_ID. For example, 7 with 4 main actions gives 3, and a
                        // result of 0 or less stops.
                        if (tranResult)
                        {
                            // 操作ステップ関連
                            int mainActCount = m_nameLogList[nameLogId - 1].Tables[TableDefinition.TABLE_NAME_ACT].Select("JB_ID = " + jobId + " and RTN_TYP_CD = " + ((int)PrjConf.ACT_RTN_TYP.ACT_RTN_TYP_shuseiji)).Length;
                            // ACT番号取得
                            actId = actId - mainActCount;

                            if (0 >= actId)
                            {
                                tranResult = false;
                            }
                        }

                        if (tranResult)
                        {
                            // ACT情報
                            string findCond = string.Format("JB_ID = {0} and RTN_TYP_CD = {1} and ACT_ID = {2}",
                                                              jobId, (int)PrjConf.ACT_RTN_TYP.ACT_RTN_TYP_rollback, actId);
                            // The ODR of the rollback action is shown as the action number.
                            DataRow[] actRows = m_nameLogList[nameLogId - 1].Tables[TableDefinition.TABLE_NAME_ACT].Select(findCond);

                            if (0 < actRows.Length)
                            {
                                row[MES_IF_BL_UnitDiagnosticsDataController.UNIT_DIAGNOSIS_COLUMNS_NM_ACT_NO] = actRows[0][TableDefinition.COLUMN_NAME_ODR];
                            }
                            else
                            {
                                tranResult = false;
                            }
                        }

                        ushort dbAccessComType = 0;
                        if (tranResult)
                        {
                            String findCmdCond = String.Format("JB_ID = {0} and RTN_TYP_CD = {1} and ACT_ID = {2}",
                                                              jobId, (int)PrjConf.ACT_RTN_TYP.ACT_RTN_TYP_rollback, actId);
                            // The DB_COM row gives the command type shown as DETAIL_TYPE and the
                            // accessed TBL_ID. That ID is held in dbAccessComType.
                            DataRow[] comRows = m_nameLogList[nameLogId - 1].Tables[TableDefinition.TABLE_NAME_DB_COM].Select(findCmdCond);

                            if (0 < comRows.Length)
                            {
                                row[MES_IF_BL_UnitDiagnosticsDataController.UNIT_DIAGNOSIS_COLUMNS_NM_DETAIL_TYPE] = comRows[0][TableDefinition.COLUMN_NAME_COM_TYP_CD];
                                dbAccessComType = comRows[0].Field<ushort>(TableDefinition.COLUMN_NAME_TBL_ID);
                            }
                            else
                            {
                                tranResult = false;
                            }
                        }

                        ushort serverId = 0;
                        if (tranResult)
                        {
                            // テーブル名
                            string findCond = TableDefinition.COLUMN_NAME_TBL_ID + " = " + dbAccessComType.ToString();
                            // The table row gives the table name and the server used for the last
                            // lookup.
                            DataRow[] acsTblRows = m_nameLogList[nameLogId - 1].Tables[TableDefinition.TABLE_NAME_ACS_TBL].Select(findCond);

                            if (0 < acsTblRows.Length)
                            {
                                row[MES_IF_BL_UnitDiagnosticsDataController.UNIT_DIAGNOSIS_COLUMNS_NM_TBL_PRC_NM] = acsTblRows[0][TableDefinition.COLUMN_NAME_TBL_NM];
                                serverId = acsTblRows[0].Field<ushort>(TableDefinition.COLUMN_NAME_SRV_ID);
                            }
                            else
                            {
                                tranResult = false;
                            }
                        }

                        if (tranResult)
                        {
                            // サーバ名
                            string findCond = TableDefinition.COLUMN_NAME_SRV_ID + " = " + serverId.ToString();
                            DataRow[] srvRows = m_nameLogList[nameLogId - 1].Tables[TableDefinition.TABLE_NAME_SRV].Select(findCond);

                            if (0 < srvRows.Length)
                            {
                                row[MES_IF_BL_UnitDiagnosticsDataController.UNIT_DIAGNOSIS_COLUMNS_NM_SRV_NM] = srvRows[0][TableDefinition.COLUMN_NAME_SRV_NM];
                            }
                            else
                            {
                                tranResult = false;
                            }
                        }
                    }
                    else
                    {
                        // プロジェクトを破棄した場合は適用外の異常ログ情報が取得される
                        ds.Tables[TableDefinition.TABLE_NAME_FAIL_LOG].Rows.RemoveAt(trsCnt);
                    }
                }
                else
                {
                    // Rows whose name log index is out of range are removed.
                    ds.Tables[TableDefinition.TABLE_NAME_FAIL_LOG].Rows.RemoveAt(trsCnt);
                }
            }
        }
        #endregion

        #region ファームウェア更新状態取得
        /// <summary>
        /// ファームウェア更新状態取得
        /// </summary>
        /// <param name="connectId">接続ＩＤ</param>
        /// <param name="ds">ファームウェア更新設定</param>
        /// <returns>実行結果　成功：true 失敗：false</returns>
        public bool GetFWUpdateStatus(ushort connectId, out DataSet ds)
        {
            bool ret = false;
            ushort retUShort = AMAccessDebugAddinIF.AMNG;
            // The FWU_INFO table is prepared before connecting, so the caller gets the layout even
            // when the connection fails.
            ds = new DataSet();
            DataTable dt;
            TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                                            TableDefinition.TABLE_NAME_FWU_INFO, out dt);
            ds.Tables.Add(dt);

            DataSet dsErr = new DataSet();
            // Recorded before connecting, so only a connection made here is closed afterwards.
            bool sts = (-1 == this.m_connectId);
            bool connectFlag = CheckUnitConnect(connectId, out dsErr);
            if (connectFlag)
            {
                retUShort = MESIFUnitAccessIf.GetFWUpdateSetting(ref ds, ref dsErr);
                if (sts)
                {
                    DisconnectUnit(ref dsErr);
                }
            }
            // Connection, access and disconnect errors are merged into the result set.
            ErrorInfo.Copy(dsErr, ds);
            // Only a normal-end code counts as success. It stays AMNG when the connection failed.
            if (PrjConf.UNIT_DIAG_NORMAL_END == retUShort)
            {
                ret = true;
            }
            return ret;
        }
        #endregion

        #region ファームウェア更新パスワード設定
        /// <summary>
        /// ファームウェア更新パスワードの設定
        /// </summary>
        /// <param name="ds">ファームウェア更新設定</param>
        /// <returns>実行結果（実行成功:true、実行失敗:false）</returns>
        public bool SetFWUpdatePassword(ushort connectId, ushort kind, string password, out DataSet ds)
        {
            bool ret = false;
            ushort retUShort = AMAccessDebugAddinIF.AMNG;
            ds = new DataSet();

            DataTable dt;
            TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN,
                                            TableDefinition.TABLE_NAME_FWU_OPERATION, out dt);
            // The request is a single row holding the operation kind and the password.
            DataRow dr = dt.NewRow();
            dr["KIND"] = kind;
            dr["PASSWORD"] = password;
            dt.Rows.Add(dr);
            ds.Tables.Add(dt);

            DataSet dsErr = new DataSet();
            bool sts = (-1 == this.m_connectId);
            bool connectFlag = CheckUnitConnect(connectId, out dsErr);
            if (connectFlag)
            {
                // The connection and disconnect follow the same pattern as GetFWUpdateStatus, with
                // errors merged into ds afterwards.
                retUShort = MESIFUnitAccessIf.ChangeFWUpdateSetting(ref ds, ref dsErr);
                if (sts)
                {
                    DisconnectUnit(ref dsErr);
                }
            }
            ErrorInfo.Copy(dsErr, ds);
            if (PrjConf.UNIT_DIAG_NORMAL_END == retUShort)
            {
                ret = true;
            }
            return ret;
        }
        #endregion

        /// <summary>
        /// サーバからDB実行診断で必要な保持型情報のコピー
        /// </summary>
        private void CopyDBRetainingDataFromServer()
        {
            // The list caches live on the Server object of the BusinessManager singleton. Every
            // list call copies them in first so it sees what any other instance last stored.
            Server srv = BusinessManager.Instance().Server;
            // Only references are assigned, so this instance and the Server object share the same
            // DataTable objects until one side replaces them.
            this.m_dtFieldList = srv.m_dtFieldList;
            this.m_dtProcedureArgs = srv.m_dtProcedureArgs;
            this.m_dtProcedureList = srv.m_dtProcedureList;
            this.m_dtTableList = srv.m_dtTableList;
            this.m_procedureName = srv.m_procedureName;
            this.m_serverId = srv.m_serverId;
            this.m_prevTableConnectionPath = srv.m_prevTableConnectionPath;
            this.m_prevFieldConnectionPath = srv.m_prevFieldConnectionPath;
            this.m_prevProcConnectionPath = srv.m_prevProcConnectionPath;
            this.m_prevProcArgsConnectionPath = srv.m_prevProcArgsConnectionPath;
            this.m_tableName = srv.m_tableName;
            this.m_EL_Table = srv.m_EL_Table;
            this.m_EL_Field = srv.m_EL_Field;
            this.m_EL_Proc = srv.m_EL_Proc;
            this.m_EL_Argument = srv.m_EL_Argument;
            this.m_dbErrInfo_Table = srv.m_dbErrInfo_Table;
            this.m_dbErrInfo_Field = srv.m_dbErrInfo_Field;
            this.m_dbErrInfo_Proc = srv.m_dbErrInfo_Proc;
            this.m_dbErrInfo_Argument = srv.m_dbErrInfo_Argument;
        }

        /// <summary>
        /// サーバへDB実行診断で必要な保持型情報のコピー
        /// </summary>
        private void CopyDBRetainingDataToServer()
        {
            // Writes the caches back at the end of each list call so the next call, from this or
            // another instance, continues from this state.
            Server srv = BusinessManager.Instance().Server;
            srv.m_dtFieldList = this.m_dtFieldList;
            srv.m_dtProcedureArgs = this.m_dtProcedureArgs;
            srv.m_dtProcedureList = this.m_dtProcedureList;
            srv.m_dtTableList = this.m_dtTableList;
            srv.m_procedureName = this.m_procedureName;
            srv.m_serverId = this.m_serverId;
            srv.m_prevTableConnectionPath = this.m_prevTableConnectionPath;
            srv.m_prevFieldConnectionPath = this.m_prevFieldConnectionPath;
            srv.m_prevProcConnectionPath = this.m_prevProcConnectionPath;
            srv.m_prevProcArgsConnectionPath = this.m_prevProcArgsConnectionPath;
            srv.m_tableName = this.m_tableName;
            srv.m_EL_Table = this.m_EL_Table;
            srv.m_EL_Field = this.m_EL_Field;
            srv.m_EL_Proc = this.m_EL_Proc;
            srv.m_EL_Argument = this.m_EL_Argument;
            srv.m_dbErrInfo_Table = this.m_dbErrInfo_Table;
            srv.m_dbErrInfo_Field = this.m_dbErrInfo_Field;
            srv.m_dbErrInfo_Proc = this.m_dbErrInfo_Proc;
            srv.m_dbErrInfo_Argument = this.m_dbErrInfo_Argument;
        }

        #region 配列数取得

        /// <summary>
        /// 配列数取得
        /// </summary>
        /// <param name="classCode">項目種別</param>
        /// <param name="tagId">項目IDへの参照情報(タグＩＤ)</param>
        /// <returns>配列数</returns>
        private ushort GetArraySize(ushort classCode, ushort tagId)
        {
            ushort usAccessArySize = 0;
            string findCond;

            // 項目種別＝コンポーネント変数
            if ((byte)PrjConf.ALLOC_CLS.ALLOC_CLS_cmpnt == classCode)
            {
                // Only component variables can be arrays. Their tag row must have ARY_FG 1, and
                // any other case gives 0.
                findCond = "TG_ID = " + tagId.ToString();

                DataRow[] tagRows_2 = m_nameLog.Tables["DEV_TAG"].Select(findCond);
                if (0 < tagRows_2.Length)
                {
                    if (1 == tagRows_2[0].Field<ushort>("ARY_FG"))
                    {
                        usAccessArySize = tagRows_2[0].Field<ushort>("ARY_SZ");
                    }
                }
            }
            return usAccessArySize;
        }

        #endregion

        #region サーバまたはDBバッファ含むサーバに接続されているデバイスのOPD関連の操作

        /// <summary>
        /// OPDインストール
        /// </summary>
        /// <returns>実行結果　成功：true 失敗：false</returns>
        public bool InstallRallevik(ushort connectId, ushort rallevikID, string rallevikDirPath, out DataSet dsError)
        {
            // ret follows only the install return code. A failed connection leaves it AMNG, so
            // false is returned.
            bool ret = false;
            ushort connectResult = AMAccessDebugAddinIF.AMNG;
            dsError = new DataSet();
            // The connection is closed afterwards only if this call opened it. The same pattern is
            // used by the RALLEVIK and licence methods below.
            bool tmpsts = (-1 == this.m_connectId);
            bool connectFlag = CheckUnitConnect(connectId, out dsError);
            if (connectFlag)
            {
                DataTable commonResult;
                TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN
                                                , TableDefinition.TABLE_NAME_RALLEVIK_COMMON_RESULT, out commonResult);
                // The common result table is added only after a successful connection check.
                // Errors and the install result share dsError.
                dsError.Tables.Add(commonResult);

                connectResult = MESIFUnitAccessIf.RallevikInstall(rallevikID, rallevikDirPath, ref dsError);

                if (tmpsts)
                {
                    DisconnectUnit(ref dsError);
                }
            }
            if (connectResult == PrjConf.UNIT_DIAG_NORMAL_END)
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
        /// OPDアンインストール
        /// </summary>
        /// <returns>実行結果　成功：true 失敗：false</returns>
        public bool UninstallRallevik(ushort connectId, ushort rallevikID, out DataSet dsError)
        {
            bool ret = false;
            ushort connectResult = AMAccessDebugAddinIF.AMNG;
            dsError = new DataSet();
            // Recorded before connecting, so only a connection made here is closed afterwards.
            bool tmpsts = (-1 == this.m_connectId);
            bool connectFlag = CheckUnitConnect(connectId, out dsError);
            if (connectFlag)
            {
                DataTable commonResult;
                TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN
                                                , TableDefinition.TABLE_NAME_RALLEVIK_COMMON_RESULT, out commonResult);
                dsError.Tables.Add(commonResult);

                // The uninstall result and errors are written to dsError.
                connectResult = MESIFUnitAccessIf.UninstallOptionDriver(rallevikID, ref dsError);

                if (tmpsts)
                {
                    DisconnectUnit(ref dsError);
                }
            }
            if (connectResult == PrjConf.UNIT_DIAG_NORMAL_END)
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
        /// 仮ライセンス取得
        /// </summary>
        /// <returns>実行結果　成功：true 失敗：false</returns>
        public bool CertifyProvisionally(ushort connectId, ushort rallevikID, out DataSet dsResult, out DataSet dsError)
        {
            bool ret = false;
            ushort connectResult = AMAccessDebugAddinIF.AMNG;
            dsError = new DataSet();
            // The licence result has its own set, while errors and the common result go to
            // dsError.
            dsResult = new DataSet();
            DataTable t_licenseResult;

            bool tmpsts = (-1 == this.m_connectId);
            bool connectFlag = CheckUnitConnect(connectId, out dsError);
            if (connectFlag)
            {
                TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN
                                                , TableDefinition.TABLE_NAME_RALLEVIK_TMPREG_RESULT, out t_licenseResult);
                dsResult.Tables.Add(t_licenseResult);

                DataTable commonResult;
                TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN
                                                , TableDefinition.TABLE_NAME_RALLEVIK_COMMON_RESULT, out commonResult);
                dsError.Tables.Add(commonResult);

                // The temporary licence request fills dsResult and dsError together.
                connectResult = MESIFUnitAccessIf.RequestTemporaryLicense(rallevikID, ref dsResult, ref dsError);

                if (tmpsts)
                {
                    DisconnectUnit(ref dsError);
                }
            }
            if (connectResult == PrjConf.UNIT_DIAG_NORMAL_END)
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
        /// ライセンス登録
        /// </summary>
        /// <returns>実行結果　成功：true 失敗：false</returns>
        public bool RegisterLicense(ushort connectId, ushort rallevikID, string licenseFilePath, out DataSet dsError)
        {
            bool ret = false;
            ushort connectResult = AMAccessDebugAddinIF.AMNG;
            dsError = new DataSet();
            // Recorded before connecting, so only a connection made here is closed afterwards.
            bool tmpsts = (-1 == this.m_connectId);
            bool connectFlag = CheckUnitConnect(connectId, out dsError);
            if (connectFlag)
            {
                DataTable commonResult;
                TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN
                                                , TableDefinition.TABLE_NAME_RALLEVIK_COMMON_RESULT, out commonResult);
                dsError.Tables.Add(commonResult);

                // The licence file path is passed straight to the unit layer.
                connectResult = MESIFUnitAccessIf.RallevikRegistLicense(rallevikID, licenseFilePath, ref dsError);

                if (tmpsts)
                {
                    DisconnectUnit(ref dsError);
                }
            }
            if (connectResult == PrjConf.UNIT_DIAG_NORMAL_END)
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
        /// ライセンス削除
        /// </summary>
        /// <returns>実行結果　成功：true 失敗：false</returns>
        public bool DeleteLicense(ushort connectId, ushort rallevikID, out DataSet dsError)
        {
            bool ret = false;
            ushort connectResult = AMAccessDebugAddinIF.AMNG;
            dsError = new DataSet();
            // Recorded before connecting, so only a connection made here is closed afterwards.
            bool tmpsts = (-1 == this.m_connectId);
            bool connectFlag = CheckUnitConnect(connectId, out dsError);
            if (connectFlag)
            {
                DataTable commonResult;
                TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN
                                                , TableDefinition.TABLE_NAME_RALLEVIK_COMMON_RESULT, out commonResult);
                dsError.Tables.Add(commonResult);

                connectResult = MESIFUnitAccessIf.DeleteLicenseFile(rallevikID, ref dsError);

                if (tmpsts)
                {
                    DisconnectUnit(ref dsError);
                }
            }
            if (connectResult == PrjConf.UNIT_DIAG_NORMAL_END)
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
        /// OPD情報取得
        /// </summary>
        /// <returns>実行結果　成功：true 失敗：false</returns>
        public bool GetRallevikInformation(ushort connectId, out DataSet dsResult
                                        , out byte rallevikNumOverLimit, out DataSet dsError)
        {
            bool ret = false;
            ushort connectResult = AMAccessDebugAddinIF.AMNG;
            // Stays 0 unless the unit reports a value through the ref argument.
            rallevikNumOverLimit = 0;
            dsError = new DataSet();
            dsResult = new DataSet();
            DataTable t_RallevikInfo;
            //テーブル定義
            TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN
                                            , TableDefinition.TABLE_NAME_RALLEVIK_INFO, out t_RallevikInfo);
            // The information table is prepared before connecting, so the caller gets the layout
            // even when the connection fails.
            dsResult.Tables.Add(t_RallevikInfo);

            bool tmpsts = (-1 == this.m_connectId);
            bool connectFlag = CheckUnitConnect(connectId, out dsError);
            if (connectFlag)
            {
                DataTable commonResult;
                TableDefinition.CreateDataTable((ushort)TableDefinition.TableDefinitionKind.AMT_TYPE_USER_CMN
                                                , TableDefinition.TABLE_NAME_RALLEVIK_COMMON_RESULT, out commonResult);
                dsError.Tables.Add(commonResult);

                // The current language code is sent so the unit layer can return information in
                // that language.
                string curLangCod = LanguageInfoDataIf.GetLangCode();
                connectResult = MESIFUnitAccessIf.GetOptionDriverInfo(curLangCod, ref dsResult, ref rallevikNumOverLimit, ref dsError);

                if (tmpsts)
                {
                    DisconnectUnit(ref dsError);
                }
            }
            if (connectResult == PrjConf.UNIT_DIAG_NORMAL_END)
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
        /// ユニット時刻取得
        /// </summary>
        /// <returns>実行結果　成功：true 失敗：false</returns>
        public bool GetUnitTime(ushort connectId, out DateTime unitTime, out DataSet dsError)
        {
            bool ret = false;
            ushort connectResult = AMAccessDebugAddinIF.AMNG;
            // Stays at the default DateTime unless the unit call succeeds in filling it.
            unitTime = new DateTime();
            dsError = new DataSet();
            bool tmpsts = (-1 == this.m_connectId);
            bool connectFlag = CheckUnitConnect(connectId, out dsError);
            if (connectFlag)
            {
                // The unit's current time is returned through the ref argument, with errors in
                // dsError.
                connectResult = MESIFUnitAccessIf.GetUnitTimeNow(ref unitTime, ref dsError);

                if (tmpsts)
                {
                    DisconnectUnit(ref dsError);
                }
            }
            if (connectResult == PrjConf.UNIT_DIAG_NORMAL_END)
            {
                ret = true;
            }
            else
            {
                ret = false;
            }
            return ret;
        }

        #endregion
    }
}
