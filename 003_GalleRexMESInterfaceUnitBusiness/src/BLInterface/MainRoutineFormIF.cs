/*
 * Connects the screen layer to the project data held by the shared ProjectDataManager. GetData
 * reads one job's job, action, DB-communication, allocation and operation rows, plus the server
 * and access-table master lists. It reshapes each set through a TableDefinition layout and returns
 * them as named tables in one DataSet. SetData writes the edited JOBS_INFO and ACT tables into the
 * working transaction only; Commit performs the same writes and then commits to the project
 * database, while Cancel rolls the working changes back. Both Commit and Cancel then reset the
 * data counter's job info, and the check methods pass straight through to CommonCheckIF.
 */
using System;
using System.Data;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using System.Data.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// 業務コントローラ用IFハンドラ
    /// </summary>
    public static class MainRoutineFormIF
    {
        #region 画面データ検索

        /// <summary>
        /// 画面表示データ取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">返却データセット(画面表示用)</param>
        /// <returns>処理結果</returns>
        public static bool GetData(UInt16 jobID, out DataSet ds)
        {
            // A new DataSet is assigned at once so the out parameter is set. Each table added
            // below is a Copy of dstDt, so ds holds its own table instances rather than the
            // working ones.
            ds = new DataSet();

            // プロジェクトデータ
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            JobsHelper jobsHelper = new JobsHelper(projectDataManager);
            ActionsHelper actionsHelper = new ActionsHelper(projectDataManager);
            DbCommunicationsHelper dbCommunicationsHelper = new DbCommunicationsHelper(projectDataManager);
            OperationsHelper operationsHelper = new OperationsHelper(projectDataManager);
            ServersHelper serversHelper = new ServersHelper(projectDataManager);
            AccessTablesHelper accessTablesHelper = new AccessTablesHelper(projectDataManager);

            // 作業用データ
            DataTable srcDt = new DataTable();
            DataTable dstDt = new DataTable();

            // ジョブ情報取得
            jobsHelper.GetJobData(jobID, out srcDt);
            // The job rows read above feed three screen tables in turn: JOBS_INFO,
            // JOBS_FAILED_MAIN and JOBS_DB_BUFFERING are each built from the same srcDt. The
            // layout is chosen by the table name together with the first argument 2, and
            // CommonConvert fills the new dstDt from srcDt.
            TableDefinition.CreateDataTable((UInt16)2, "JOBS_INFO", out dstDt);
            BLInterfaceHelper.CommonConvert(srcDt, ref dstDt);
            ds.Tables.Add(dstDt.Copy());
            
            // 保護モジュールエラー情報取得
            TableDefinition.CreateDataTable((UInt16)2, "JOBS_FAILED_MAIN", out dstDt);
            BLInterfaceHelper.CommonConvert(srcDt, ref dstDt);
            ds.Tables.Add(dstDt.Copy());

            // DBバッファリング情報取得
            TableDefinition.CreateDataTable((UInt16)2, "JOBS_DB_BUFFERING", out dstDt);
            BLInterfaceHelper.CommonConvert(srcDt, ref dstDt);
            ds.Tables.Add(dstDt.Copy());

            // アクション情報取得
            actionsHelper.GetActionData(jobID, (UInt16)2, out srcDt);
            // From here each detail query takes the job ID and the same value 2 that is passed
            // when the layouts are created. The server and access-table master lists further down
            // are read without the job ID.
            TableDefinition.CreateDataTable((UInt16)2, "ACT", out dstDt);
            BLInterfaceHelper.CommonConvert(srcDt, ref dstDt);
            ds.Tables.Add(dstDt.Copy());

            // 動作設定情報取得
            dbCommunicationsHelper.GetDbComunicationData(jobID, (UInt16)2, out srcDt);
            TableDefinition.CreateDataTable((UInt16)2, "DB_COMMUNICATIONS_LIST", out dstDt);
            BLInterfaceHelper.CommonConvert(srcDt, ref dstDt);
            ds.Tables.Add(dstDt.Copy());

            // キー項目設定情報取得
            dbCommunicationsHelper.GetDbAllocationDataByKey(jobID, (UInt16)2, out srcDt);
            TableDefinition.CreateDataTable((UInt16)2, "ALLOCATIONS_LIST", out dstDt);
            BLInterfaceHelper.CommonConvert(srcDt, ref dstDt);
            ds.Tables.Add(dstDt.Copy());

            // 演算情報取得
            operationsHelper.GetOperationData(jobID, (UInt16)2, out srcDt);
            TableDefinition.CreateDataTable((UInt16)2, "OP", out dstDt);
            BLInterfaceHelper.CommonConvert(srcDt, ref dstDt);
            ds.Tables.Add(dstDt.Copy());

            // サーバーマスタデータ取得
            serversHelper.GetServerData(out srcDt);
            TableDefinition.CreateDataTable((UInt16)2, "SERVER_NAME_LIST", out dstDt);
            BLInterfaceHelper.CommonConvert(srcDt, ref dstDt);
            ds.Tables.Add(dstDt.Copy());

            // アクセステーブルマスタデータ取得
            accessTablesHelper.GetAccessTableData(out srcDt);
            TableDefinition.CreateDataTable((UInt16)2, "TABLE_NAME_LIST", out dstDt);
            BLInterfaceHelper.CommonConvert(srcDt, ref dstDt);
            ds.Tables.Add(dstDt.Copy());

            // This must run after JOBS_DB_BUFFERING has been added to ds, because SetConvertTable
            // walks that table's rows and writes DB_BUF_SZ into them in place.
            SetConvertTable(ref ds);

            // The result is always true; none of the steps above reports a failure through this
            // value.
            return true;
        }
        #endregion

        #region 画面データ更新

        /// <summary>
        /// データ更新を行います
        /// データベースには影響を与えません
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">データ更新するジョブ情報とアクション情報を含んだデータ</param>
        /// <returns>処理結果</returns>
        public static bool SetData(UInt16 jobID, DataSet ds)
        {
            // プロジェクトデータ
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            JobsHelper jobsHelper = new JobsHelper(projectDataManager);
            ActionsHelper actionsHelper = new ActionsHelper(projectDataManager);

            // 作業用データ
            DataTable srcDt = new DataTable();

            // ジョブ情報を保存
            srcDt = ds.Tables["JOBS_INFO"];
            // Both writes change only the working transaction data, and nothing reaches the
            // project database until Commit. The tables are looked up by the same names GetData
            // gave them, so a DataSet from GetData can be passed back after editing.
            jobsHelper.SetJobData(srcDt);

            // アクション情報を保存
            srcDt = ds.Tables["ACT"];
            actionsHelper.SetActionData(srcDt);

            return true;
        }
        #endregion

        #region 更新データコミット

        /// <summary>
        /// トランザクションを設定された内容でコミットします
        /// プロジェクトデータベースが更新されます
        /// ステータスコードは整合性基準となります
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">データ更新するジョブ情報とアクション情報を含んだデータ</param>
        /// <returns>処理結果</returns>
        public static bool Commit(UInt16 jobID, DataSet ds)
        {
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            JobsHelper jobsHelper = new JobsHelper(projectDataManager);
            ActionsHelper actionsHelper = new ActionsHelper(projectDataManager);
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(projectDataManager);

            // 作業用データ
            DataTable srcDt = new DataTable();

            // ジョブ情報を保存
            srcDt = ds.Tables["JOBS_INFO"];
            // These are the same two writes as in SetData, so Commit also stores edits that were
            // never passed through SetData before committing.
            jobsHelper.SetJobData(srcDt);

            // アクション情報を保存
            srcDt = ds.Tables["ACT"];
            actionsHelper.SetActionData(srcDt);

            bool executeStatement;

            // 運用DBへコミット
            projectDataManager.CommitProjectDataTransaction(out executeStatement);

            projectDataManager.CommitProjectDataTransaction(out executeStatement);
            // The last-updated date is set only when the commit reports through executeStatement
            // that it executed a statement, so a commit with nothing to write leaves the date as
            // it was.
            if (executeStatement)
            {
                projectDataHelper.SetLastUpdatedDate();
            }

            //ジョブ情報初期化
            projectDataManager.DataCounter.initializeJobsInfo();
            return true;
        }
        #endregion

        #region 更新データキャンセル処理

        /// <summary>
        /// トランザクションをキャンセルします
        /// プロジェクトデータベースへの影響はありません
        /// </summary>
        /// <returns>処理結果</returns>
        public static bool Cancel()
        {
            // Changes stored by SetData since the last commit are discarded, and the project
            // database is untouched. The job info counter is then reset in the same way as after
            // Commit.
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            // 更新データを元に戻す
            // プロジェクトデータベースへのコミットの影響はなし
            projectDataManager.RollbackProjectDataTransaction();

            projectDataManager.RollbackProjectDataTransaction();

            //ジョブ情報初期化
            projectDataManager.DataCounter.initializeJobsInfo();
            return true;
        }
        #endregion

        #region データ更新チェック

        /// <summary>
        /// データ操作領域の更新チェックを行います。
        /// </summary>
        /// <returns>更新されているかそのままか true:更新、false:そのまま</returns>
        public static bool IsUpdatedTransactionData()
        {
            // The check methods from here down add no logic of their own. Each passes its
            // arguments to the CommonCheckIF method of the same name, and returns that method's
            // result together with the ds it fills.
            return CommonCheckIF.IsUpdatedTransactionData();
        }
        #endregion

        #region ジョブ名称重複チェック

        /// <summary>
        /// ジョブ名称が重複していないか重複チェックを行います。
        /// </summary>
        /// <returns>処理結果</returns>
        public static bool CheckJobNameDuplicate(out DataSet ds)
        {
            // Unlike the other checks, this one takes no job ID, so this call does not narrow the
            // duplicate check to one job.
            return CommonCheckIF.CheckJobNameDuplicate(out ds);
        }
        #endregion

        #region トリガ・バッファリング成立整合性チェック

        /// <summary>
        /// トリガ・バッファリング成立整合性チェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>真偽値 true：整合性OK false：整合性NG</returns>
        public static bool CheckValidTriggerBuffering(UInt16 jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckValidTriggerBuffering(jobID, out ds);
        }
        #endregion

        #region トリガのアクセスタイプの整合性のチェックを行います

        /// <summary>
        /// トリガのアクセスタイプの整合性のチェックを行います
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>真偽値 true：整合性OK false：整合性NG</returns>
        public static bool CheckTriggerAccessTypeCode(UInt16 jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckTriggerAccessTypeCode(jobID, out ds);
        }
        #endregion

        /// <summary>
        /// ジョブステータス整合性チェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>処理結果</returns>
        public static bool CheckJobStatusInfo(UInt16 jobID, out DataSet ds)
        {
            // DBから取得した情報に不整合が起こっている場合はNGを返却する
            return CommonCheckIF.CheckJobStatusInfo(jobID, out ds);
        }
        #region (アクション・ルーチンタイプ) 削除・実行できない

        /// <summary>
        /// (アクション・ルーチンタイプ) 削除・実行できないチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプ</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>処理結果</returns>
        public static bool CheckDeleteAction(UInt16 jobID, UInt16 routineTypeCode, UInt16[] actionID, out DataSet ds)
        {
            // The action IDs come as an array, so several actions of one routine type can be
            // checked in a single call.
            return CommonCheckIF.CheckDeleteAction(jobID, routineTypeCode, actionID, out ds);
        }
        #endregion

        /// <summary>
        /// 組立標準 整合性チェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>処理結果</returns>
        public static bool IsCompositionStandard(UInt16 jobID)
        {
            return CommonCheckIF.IsCompositionStandard(jobID);
        }


        /// <summary>
        /// DBバッファリング使用チェック
        /// </summary>
        /// <returns>処理結果</returns>
        public static bool CheckUseDbBuffering(UInt16 jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckUseDbBuffering(jobID, out ds);
        }

        /// <summary>
        /// アクション使用チェック
        /// </summary>
        /// <returns>処理結果</returns>
        public static bool CheckUseAction(UInt16 jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckUseAction(jobID, out ds);
        }

        /// <summary>
        /// Convertの情報をセットする
        /// </summary>
        /// <param name="dataSet">画面構成情報</param>
        /// <returns>成功時true、失敗時false</returns>
        private static bool SetConvertTable(ref DataSet dataSet)
        {
            // プロジェクトデータ
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            JobsHelper jobsHelper = new JobsHelper(projectDataManager);
            jobsHelper = new JobsHelper(projectDataManager);

            // The SQL creator is loaded with the project data before any sizing and cleared after
            // the loop. This means GetSqlCodeSize is only called between SetProjectData and
            // ClearProjectData.
            Process.SQLCreator sqlCreator = Process.SQLCreator.Instance();
            sqlCreator.SetProjectData();

            // 作業用データ
            DataTable srcDt;
            JobsColumnsData jobsColumnsData;
            Decimal dbBufSz;
            foreach (DataRow row in dataSet.Tables["JOBS_DB_BUFFERING"].Rows)
            {
                srcDt = new DataTable();
                jobsHelper.GetJobData((UInt16)row["JB_ID"], out srcDt);
                // Each JOBS_DB_BUFFERING row is wrapped in JobsColumnsData so the buffering flag
                // and the job ID are read from that row itself.
                jobsColumnsData = new JobsColumnsData(row, null);
                // Zero is the default: a job without DB buffering gets DB_BUF_SZ = 0. Only a
                // buffering job receives the size that GetSqlCodeSize returns.
                dbBufSz = new Decimal(0);

                if (jobsColumnsData.IsDbBuffering())
                {
                    // SQLコードサイズ取得
                    sqlCreator.GetSqlCodeSize(jobsColumnsData.JobId, out dbBufSz);
                }

                // Writing into the row changes the table that already sits inside dataSet, so the
                // caller's DataSet carries the sizes without being rebuilt.
                row["DB_BUF_SZ"] = dbBufSz;
            }

            sqlCreator.ClearProjectData();

            // The result is always true, whatever size was found.
            return true;
        }
    }
}
