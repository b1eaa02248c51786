/*
 * Static entry points for the screen that edits one job's post-routine error settings, held in the
 * JOBS_FAILED_POST table and the JOB_NTC notice table. Init opens two edits together: the
 * project-data transaction and an address edit through AMDataAddressIF in TAUse.ThisTime mode.
 * Commit finishes both and Cancel rolls back and cancels both, so one of them must follow Init.
 * GetData and SetData read and write the same two tables through JobsHelper within the open
 * transaction. The check methods pass through to CommonCheckIF.
 */
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    public static class PostRoutineErrorFormIF
    {
        #region Method

        /// <summary>
        /// メインルーチンエラー設定画面初期データを取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">メインルーチンエラー情報</param>
        /// <returns>true(処理成功)/false(処理失敗)</returns>
        public static bool Init(ushort jobID, out DataSet ds)
        {
            ds = new System.Data.DataSet();

            ProjectDataManager projectManager = BusinessManager.Instance().ProjectDataManager;
            // プロジェクトデータ取得トランザクション開始
            projectManager.BeginProjectDataTransaction();
            // The address edit is started after the transaction and closed by FinishEdit in Commit
            // or CancelEdit in Cancel, in the same TAUse.ThisTime mode.
            AddinLayer.AMInterface.AMDataAddressIF.StartEdit(TAUse.ThisTime);

            // ヘルパークラスの定義
            JobsHelper jobsHelper = new JobsHelper(projectManager);

            DataTable wTableJobs = new DataTable();
            DataTable wTable = new DataTable();
            // Fills wTableJobs through out, replacing the empty table created above, with the job
            // data for jobID.
            jobsHelper.GetJobData(jobID, out wTableJobs);


            // メインルーチンエラー設定情報
            TableDefinition.CreateDataTable(2, "JOBS_FAILED_POST", out wTable);
            // wTable is created empty with the JOBS_FAILED_POST definition, then passed by ref
            // with the helper's table to CommonConvert.
            BLInterfaceHelper.CommonConvert(wTableJobs, ref wTable);
            // A copy is added because wTable is reassigned for the next table, and a DataTable can
            // belong to only one DataSet.
            ds.Tables.Add(wTable.Copy());

            // The notice rows are read with the fixed value 3, the same value GetData passes.
            jobsHelper.GetJobNoticeData(jobID, 3, out wTableJobs);
            // メインルーチンエラー設定情報(通知情報)
            TableDefinition.CreateDataTable(2, "JOB_NTC", out wTable);
            BLInterfaceHelper.CommonConvert(wTableJobs, ref wTable);
            ds.Tables.Add(wTable.Copy());

            return true;
        }

        /// <summary>
        /// メインルーチンエラー設定画面データを取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">メインルーチンエラー情報</param>
        /// <returns>true(処理成功)/false(処理失敗)</returns>
        public static bool GetData(ushort jobID, out DataSet ds)
        {
            // Same loading as Init but without beginning the transaction or the address edit, so
            // it rereads data inside a session Init already opened.
            ds = new System.Data.DataSet();

            ProjectDataManager projectManager = BusinessManager.Instance().ProjectDataManager;

            // ヘルパークラスの定義
            JobsHelper jobsHelper = new JobsHelper(projectManager);

            DataTable wTableJobs = new DataTable();
            DataTable wTable = new DataTable();
            jobsHelper.GetJobData(jobID, out wTableJobs);


            // メインルーチンエラー設定情報
            TableDefinition.CreateDataTable(2, "JOBS_FAILED_POST", out wTable);
            BLInterfaceHelper.CommonConvert(wTableJobs, ref wTable);
            ds.Tables.Add(wTable.Copy());

            jobsHelper.GetJobNoticeData(jobID, 3, out wTableJobs);
            // メインルーチンエラー設定情報(通知情報)
            TableDefinition.CreateDataTable(2, "JOB_NTC", out wTable);
            BLInterfaceHelper.CommonConvert(wTableJobs, ref wTable);
            ds.Tables.Add(wTable.Copy());

            return true;
        }

        /// <summary>
        /// メインルーチンエラー設定情報を設定
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">設定情報</param>
        /// <returns>true(処理成功)/false(処理失敗)</returns>
        public static bool SetData(ushort jobID, DataSet ds)
        {
            ProjectDataManager projectManager = BusinessManager.Instance().ProjectDataManager;

            // ヘルパークラスの定義
            JobsHelper jobsHelper = new JobsHelper(projectManager);

            DataTable wTableJobs = new DataTable();
            // The DataSet indexer returns null for a missing table name, so ds must carry both
            // JOBS_FAILED_POST and JOB_NTC.
            wTableJobs = ds.Tables["JOBS_FAILED_POST"];
            jobsHelper.SetJobData(wTableJobs);

            wTableJobs = ds.Tables["JOB_NTC"];
            jobsHelper.SetJobNoticeData(wTableJobs);

            return true;
        }

        /// <summary>
        /// メインルーチンエラー設定のトランザクション確定
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">テーブル定義</param>
        /// <returns>true(処理成功)/false(処理失敗)</returns>
        public static bool Commit(ushort jobID, DataSet ds)
        {
            ProjectDataManager projectManager = BusinessManager.Instance().ProjectDataManager;

            // ヘルパークラスの定義
            JobsHelper jobsHelper = new JobsHelper(projectManager);
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(projectManager);

            DataTable wTableJobs = new DataTable();
            wTableJobs = ds.Tables["JOBS_FAILED_POST"];
            // Commit writes the same two tables as SetData before committing, so edits not yet
            // sent through SetData are still saved.
            jobsHelper.SetJobData(wTableJobs);

            wTableJobs = ds.Tables["JOB_NTC"];
            jobsHelper.SetJobNoticeData(wTableJobs);

            // プロジェクト取得トランザクションの確定処理
            bool result;
            // The date is stamped only when the project commit reports changed data.
            projectManager.CommitProjectDataTransaction(out result);
            // The last-updated date is stamped only when the flag is true; the address edit is
            // finished after this in both cases.
            if (result)
            {
                // プロジェクトの更新日時設定
                projectDataHelper.SetLastUpdatedDate();
            }
            // AddressInfo取得トランザクションの確定処理
            AddinLayer.AMInterface.AMDataAddressIF.FinishEdit(TAUse.ThisTime);
            // A commit does not fail; its flag only tells whether data changed, so this returns true.
            return true;
        }

        /// <summary>
        /// メインルーチンエラー設定のトランザクション取消
        /// </summary>
        /// <returns>true(処理成功)/false(処理失敗)</returns>
        public static bool Cancel()
        {
            ProjectDataManager projectManager = BusinessManager.Instance().ProjectDataManager;
            // プロジェクト取得トランザクションの取消処理
            projectManager.RollbackProjectDataTransaction();
            // Pairs with StartEdit in Init, so the address edit is abandoned together with the
            // project rollback.
            AddinLayer.AMInterface.AMDataAddressIF.CancelEdit(TAUse.ThisTime);

            return true;
        }

        /// <summary>
        /// メインルーチンエラー設定必須チェック
        /// </summary>
        /// <param name="jobID">対象ジョブID</param>
        /// <param name="ds">エラー情報</param>
        /// <returns>true(エラーなし)/false(エラー)</returns>
        public static bool CheckPostRoutineNotice(ushort jobID, out DataSet ds)
        {
            // This and the following checks need the job being edited and leave their error
            // information in ds for the screen.
            return CommonCheckIF.CheckPostRoutineNotice(jobID, out ds);
        }

        /// <summary>
        /// バッファリングトリガする際のチェック
        /// </summary>
        /// <param name="ds">チェック結果</param>
        /// <returns>(true:エラー無し/false:エラー有り)</returns>
        public static bool CheckValidTriggerBuffering(ushort jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckValidTriggerBuffering(jobID, out ds);
        }

        /// <summary>
        /// トリガアクセス種別が非同期アクセスの時、出力変数が非同期アクセスで呼び出されているライブラリ及び、そこから呼び出されているライブラリに含まれていないかチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">エラー情報</param>
        /// <returns>true(エラーなし)/false(エラー)</returns>
        public static bool CheckTriggerAccessTypeCode(ushort jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckTriggerAccessTypeCode(jobID, out ds);
        }

        /// <summary>
        /// エラートリガがTRUEを解除する条件設定有りの出力変数とライブラリの論理と同一であるかどうかチェック
        /// </summary>
        /// <param name="jobID">対象ジョブID</param>
        /// <param name="ds">エラー情報</param>
        /// <returns>true(エラーなし)/false(エラー)</returns>
        public static bool CheckJobStatusInfo(ushort jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckJobStatusInfo(jobID, out ds);
        }
        /// <summary>
        /// トランザクションで取得したデータが更新されているかどうかチェック
        /// </summary>
        /// <returns>true(未更新)/false(更新済)</returns>
        public static bool IsUpdatedTransactionData()
        {
            // The sense is inverted: true means the transaction's data has not been updated.
            return CommonCheckIF.IsUpdatedTransactionData();
        }
        #endregion
    }
}
