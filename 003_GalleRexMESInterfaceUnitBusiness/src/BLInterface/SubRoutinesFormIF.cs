/*
 * Loads what the subroutine settings screen shows into one DataSet, saves or discards edits
 * through the project-data transaction that Init begins, and validates pasted actions. Init reads
 * all jobs, then for each job converts action, DB communication, allocation, operation and
 * external communication data into named tables merged into ds, so each name ends up as one table
 * holding rows for every job. The job, server and access-table name lists are added once, outside
 * the loop. Commit and Cancel close the transaction; CheckCopyData copies an action within it and,
 * when the copied data fails its check, rolls back and begins the transaction again.
 */
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    public static class SubRoutinesFormIF
    {
        #region Method

        /// <summary>
        /// サブルーチン設定画面データを取得
        /// </summary>
        /// <param name="ds">サブルーチン情報</param>
        /// <returns>true(処理成功)/false(処理失敗)</returns>
        public static bool Init(out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager projectManager = BusinessManager.Instance().ProjectDataManager;
            // プロジェクトデータ取得トランザクション開始
            projectManager.BeginProjectDataTransaction();

            // ヘルパークラスの定義
            JobsHelper jobsHelper = new JobsHelper(projectManager);
            ActionsHelper actionsHelper = new ActionsHelper(projectManager);
            DbCommunicationsHelper dbCommHelper = new DbCommunicationsHelper(projectManager);
            OperationsHelper operationsHelper = new OperationsHelper(projectManager);
            ExternalCommunicationsHelper externalCommHelper = new ExternalCommunicationsHelper(projectManager);
            ServersHelper serversHelper = new ServersHelper(projectManager);
            AccessTablesHelper accessTablesHelper = new AccessTablesHelper(projectManager);

            DataTable wTableJobs = new DataTable();
            DataTable wTable = new DataTable();
            // With no job ID, GetJobData reads the whole job table; GetLists turns it into the
            // list that drives the per-job loop below.
            jobsHelper.GetJobData(out wTableJobs);
            // ジョブ情報の抽出(サブルーチン情報はメインルーチン以下のジョブ情報)
            System.Collections.Generic.List<JobsColumnsData> jobs = JobsColumnsData.GetLists(wTableJobs, null);

            //ジョブ名一覧
            TableDefinition.CreateDataTable(2, "JOB_NAME_LIST", out wTable);
            // The job name list is converted once and added with Tables.Add; the per-job tables
            // below use Merge instead.
            BLInterfaceHelper.CommonConvert(wTableJobs, ref wTable);
            ds.Tables.Add(wTable.Copy());

            #region ジョブ情報の抽出
            foreach (JobsColumnsData job in jobs)
            {
                // アクションデータ取得
                actionsHelper.GetActionData(job.JobId, out wTableJobs);
                TableDefinition.CreateDataTable(2, "ACT", out wTable);
                BLInterfaceHelper.CommonConvert(wTableJobs, ref wTable);
                // Merge is needed because each job yields a table with the same name: the first
                // merge adds ACT, later merges add rows to it, whereas Tables.Add would throw on
                // the repeated name. With no jobs, ACT and the other per-job tables are absent
                // from ds.
                ds.Merge(wTable.Copy());

                // DB通信データ取得
                // 通信状態
                dbCommHelper.GetDbComunicationData(job.JobId, out wTableJobs);
                TableDefinition.CreateDataTable(2, "DB_COMMUNICATIONS_LIST", out wTable);
                BLInterfaceHelper.CommonConvert(wTableJobs, ref wTable);
                ds.Merge(wTable.Copy());

                // 処理指定
                dbCommHelper.GetDbAllocationDataByKey(job.JobId, out wTableJobs);
                TableDefinition.CreateDataTable(2, "ALLOCATIONS_LIST", out wTable);
                BLInterfaceHelper.CommonConvert(wTableJobs, ref wTable);
                ds.Merge(wTable.Copy());


                // 演算処理取得
                operationsHelper.GetOperationData(job.JobId, out wTableJobs);
                TableDefinition.CreateDataTable(2, "OP", out wTable);
                BLInterfaceHelper.CommonConvert(wTableJobs, ref wTable);
                ds.Merge(wTable.Copy());


                // 外部通信データ取得
                externalCommHelper.GetExternalCommunicationData(job.JobId, out wTableJobs);
                TableDefinition.CreateDataTable(2, "EXT_COM", out wTable);
                BLInterfaceHelper.CommonConvert(wTableJobs, ref wTable);
                ds.Merge(wTable.Copy());

                // 外部データ判定結果格納先
                TableDefinition.CreateDataTable(2, "EXTERNAL_RESULT", out wTable);
                // wTableJobs still holds the external communication data read above;
                // EXTERNAL_RESULT and EXTERNAL_BASELINE are each converted from that same source
                // into their own table definition.
                BLInterfaceHelper.CommonConvert(wTableJobs, ref wTable);
                ds.Merge(wTable.Copy());

                // 外部データ判定用基準値・周波数
                TableDefinition.CreateDataTable(2, "EXTERNAL_BASELINE", out wTable);
                BLInterfaceHelper.CommonConvert(wTableJobs, ref wTable);
                ds.Merge(wTable.Copy());
            }
            #endregion

            #region サーバー情報の抽出

            //サーバー名一覧
            serversHelper.GetServerData(out wTableJobs);
            // Read once after the loop; wTableJobs is reused here for server data, not job data.
            TableDefinition.CreateDataTable(2, "SERVER_NAME_LIST", out wTable);
            BLInterfaceHelper.CommonConvert(wTableJobs, ref wTable);
            ds.Tables.Add(wTable.Copy());

            //テーブル名一覧
            accessTablesHelper.GetAccessTableData(out wTableJobs);
            TableDefinition.CreateDataTable(2, "TABLE_NAME_LIST", out wTable);
            BLInterfaceHelper.CommonConvert(wTableJobs, ref wTable);
            ds.Tables.Add(wTable.Copy());

            #endregion

            // Always true; helper reads report no failure here.
            return true;
        }

        /// <summary>
        /// サブルーチン設定のトランザクション確定
        /// </summary>
        /// <returns>true(処理成功)/false(処理失敗)</returns>
        public static bool Commit()
        {
            ProjectDataManager projectManager = BusinessManager.Instance().ProjectDataManager;
            var helper = new ProjectDataHelper(projectManager);

            // プロジェクト取得トランザクションの確定処理
            bool result;
            // The last-updated date is stamped only when the commit reports changed data.
            projectManager.CommitProjectDataTransaction(out result);
            if (result)
            {
                // プロジェクトの更新日時設定
                helper.SetLastUpdatedDate();
            }
            // A commit does not fail; its flag only tells whether data changed, so this returns true.
            return true;
        }

        /// <summary>
        /// サブルーチン設定のトランザクション取消
        /// </summary>
        /// <returns>true(処理成功)/false(処理失敗)</returns>
        public static bool Cancel()
        {
            ProjectDataManager projectManager = BusinessManager.Instance().ProjectDataManager;
            // プロジェクト取得トランザクションの取消処理
            projectManager.RollbackProjectDataTransaction();

            // Only rolls back; no new transaction is begun, so Init must run again before further
            // edits.
            return true;
        }

        /// <summary>
        /// サブルーチン設定のコピー＆ペースト
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチン種別番号</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="orderNo">貼付番号</param>
        /// <param name="srcJobID">貼付元JobID</param>
        /// <param name="srcRoutineTypeCode">貼付元ルーチン種別番号</param>
        /// <param name="srcActionID">貼付元アクションID</param>
        /// <param name="ds">コピー結果</param>
        /// <returns>true(処理成功)/false(処理失敗)</returns>
        public static bool CheckCopyData(ushort jobID, ushort routineTypeCode, ushort actionID, ushort orderNo, ushort srcJobID, ushort srcRoutineTypeCode, ushort srcActionID, out DataSet ds)
        {
            // result starts true, so when CopyData returns false the method returns true with an
            // empty ds; only a failed CheckData after a successful copy returns false.
            bool result = true;
            ds = new System.Data.DataSet();

            // ヘルパークラスの定義
            ProjectDataManager projectManager = BusinessManager.Instance().ProjectDataManager;
            ActionsHelper helper = new ActionsHelper(projectManager);
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(projectManager);

            // The source job, routine type and action come first, then the target job, routine
            // type and paste position orderNo.
            if (helper.CopyData(srcJobID, srcRoutineTypeCode, srcActionID, jobID, routineTypeCode, orderNo) == true)
            {
                // CheckData is given the target jobID, and its error table is copied into ds only
                // on failure.
                result = projectDataHelper.CheckData(jobID);
                if (!result)
                {
                    ds.Merge(projectDataHelper.ErrorInfo.GetErrorTable());

                    // 一旦トランザクションを戻す
                    projectManager.RollbackProjectDataTransaction();
                    // Begun again at once so the screen keeps an open transaction for further
                    // edits, Commit or Cancel.
                    projectManager.BeginProjectDataTransaction();
                }
            }

            return result;
        }
        #endregion
    }
}
