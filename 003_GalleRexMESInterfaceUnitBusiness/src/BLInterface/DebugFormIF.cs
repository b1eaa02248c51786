/*
 * Exposes the job debug edit screen's operations as static calls that all work on the one
 * ProjectDataManager held by BusinessManager. Init opens a project data transaction, reads the
 * rows for one job and converts them into two display tables, JOBS_INFO and JOBS_DEBUG, returned
 * together in a DataSet. SetData writes both tables back into the open transaction, and GetData
 * rereads and converts them again. Commit writes them once more, commits and refreshes the
 * last-updated date when there were changes, while Cancel rolls back; Init, Commit and Cancel each
 * reset DataCounter's job information. The check methods pass straight through to CommonCheckIF.
 */
using System.Data;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// No state is kept in this class; each call fetches the manager again, so an edit session is
    /// just the transaction left open in the manager between Init and Commit or Cancel.
    /// </summary>
    public static class DebugFormIF
    {
        /// <summary>
        /// JOBS情報及びJOBS_DEBUGを取得し、作業用テーブルの編集を開始する。
        /// </summary>
        /// <param name="jobID">取得するJOBID</param>
        /// <param name="ds">VM表示用テーブルが格納されたDataSet</param>
        /// <returns>常にtrue</returns>
        public static bool Init(ushort jobID, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            // The transaction begun here stays open after Init returns; in this class only Commit
            // and Cancel end it, so Init has to run before SetData, Commit or Cancel.
            projectDataManager.BeginProjectDataTransaction();
            // JOBS情報取得
            JobsHelper jobsHelper = new JobsHelper(projectDataManager);
            DataTable dt = new DataTable();
            DataTable resultDt = new DataTable();
            jobsHelper.GetJobData(jobID, out dt);
            TableDefinition.CreateDataTable((ushort)EditTable.JobsInfo, "JOBS_INFO", out resultDt);
            BLInterfaceHelper.CommonConvert(dt, ref resultDt);
            // CreateDataTable hands back a fresh table through resultDt each time, and a copy is
            // added, so the DataSet's table stays separate from the working variable that is
            // reused below.
            ds.Tables.Add(resultDt.Copy());
            // JOBS_DEBUG情報取得
            TableDefinition.CreateDataTable((ushort)EditTable.JobsInfo, "JOBS_DEBUG", out resultDt);
            BLInterfaceHelper.CommonConvert(dt, ref resultDt);
            ds.Tables.Add(resultDt.Copy());
            // 変数挿入用情報DataCounterへの保存
            projectDataManager.DataCounter.initializeJobsInfo();
            return true;
        }

        /// <summary>
        /// 作業用テーブルの編集保存されたJOBS情報の取得
        /// </summary>
        /// <param name="jobID">取得するJOBID</param>
        /// <param name="ds">VM表示用テーブルが格納されたDataSet</param>
        /// <returns>常にtrue</returns>
        public static bool GetData(ushort jobID, out DataSet ds)
        {
            // Unlike Init, this neither begins a transaction nor resets DataCounter; it only
            // rereads and reconverts the job rows into the same two tables.
            ds = new DataSet();
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            // JOBS情報取得
            JobsHelper jobsHelper = new JobsHelper(projectDataManager);
            DataTable dt = new DataTable();
            DataTable resultDt = new DataTable();
            jobsHelper.GetJobData(jobID, out dt);
            TableDefinition.CreateDataTable((ushort)EditTable.JobsInfo, "JOBS_INFO", out resultDt);
            BLInterfaceHelper.CommonConvert(dt, ref resultDt);
            ds.Tables.Add(resultDt.Copy());
            // JOBS_DEBUG情報取得
            TableDefinition.CreateDataTable((ushort)EditTable.JobsInfo, "JOBS_DEBUG", out resultDt);
            BLInterfaceHelper.CommonConvert(dt, ref resultDt);
            ds.Tables.Add(resultDt.Copy());
            return true;
        }

        /// <summary>
        /// 作業用テーブルに編集したJOBS情報の保存
        /// </summary>
        /// <param name="jobID">保存するJOBID</param>
        /// <param name="ds">VM表示用テーブルが格納されたDataSet</param>
        /// <returns>常にtrue</returns>
        public static bool SetData(ushort jobID, DataSet ds)
        {
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            // JOBS情報の保存
            JobsHelper jobsHelper = new JobsHelper(projectDataManager);
            DataTable saveDt = new DataTable();
            // JOBS情報の保存
            saveDt = ds.Tables["JOBS_INFO"];
            jobsHelper.SetJobData(saveDt);
            // JOBS_DEBUG情報の保存
            saveDt = ds.Tables["JOBS_DEBUG"];
            // Nothing is committed here; the writes stay inside the transaction until Commit or
            // Cancel.
            jobsHelper.SetJobData(saveDt);
            return true;
        }

        /// <summary>
        /// 編集した情報の反映
        /// </summary>
        /// <param name="jobID">保存するJOBID</param>
        /// <param name="ds">VM表示用テーブルが格納されたDataSet</param>
        /// <returns>常にtrue</returns>
        public static bool Commit(ushort jobID, DataSet ds)
        {
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            JobsHelper jobsHelper = new JobsHelper(projectDataManager);
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(projectDataManager);
            DataTable saveDt = new DataTable();
            // JOBS情報の保存
            saveDt = ds.Tables["JOBS_INFO"];
            // The form's current tables are written again before committing, so edits made since
            // the last SetData are included in the commit.
            jobsHelper.SetJobData(saveDt);
            // JOBS_DEBUG情報の保存
            saveDt = ds.Tables["JOBS_DEBUG"];
            jobsHelper.SetJobData(saveDt);
            bool hasChanges;
            projectDataManager.CommitProjectDataTransaction(out hasChanges);
            projectDataManager.CommitProjectDataTransaction(out hasChanges);
            // The hasChanges value tested here is the one set by the second commit call.
            if (hasChanges)
            {   // 最終更新日時の更新
                // The last-updated date changes only when the commit reports changes, so a session
                // with no edits leaves it as it was.
                projectDataHelper.SetLastUpdatedDate();
            }
            // 変数挿入用情報DataCounterへの保存
            projectDataManager.DataCounter.initializeJobsInfo();

            return true;
        }

        /// <summary>
        /// 編集時の元に戻す操作
        /// </summary>
        /// <returns>常にtrue</returns>
        public static bool Cancel()
        {
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;
            // 編集中のトランザクションをロールバック
            projectDataManager.RollbackProjectDataTransaction();
            // 健全性確保のため
            projectDataManager.RollbackProjectDataTransaction();
            // 変数挿入用情報DataCounterへの保存
            projectDataManager.DataCounter.initializeJobsInfo();
            return true;
        }

        /// <summary>
        /// 編集時に変更した内容が正常に格納されているかの確認
        /// </summary>
        /// <returns>確認結果</returns>
        public static bool IsUpdatedTransactionData()
        {
            // This and every check below return CommonCheckIF's result and DataSet unchanged.
            return CommonCheckIF.IsUpdatedTransactionData();
        }

        /// <summary>
        /// DEBUG情報のジョブ名重複確認
        /// </summary>
        /// <param name="ds">重複箇所の詳細情報</param>
        /// <returns>重複有無(true:重複なし,false:重複あり)</returns>
        public static bool CheckJobNameDuplicate(out DataSet ds)
        {
            return CommonCheckIF.CheckJobNameDuplicate(out ds);
        }

        /// <summary>
        /// ジョブコントロールに設定されているトリガー取込方法の妥当性を確認する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">重複箇所の詳細情報</param>
        /// <returns>重複有無(true:重複なし,false:重複あり)</returns>
        public static bool CheckValidTriggerBuffering(ushort jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckValidTriggerBuffering(jobID, out ds);
        }

        /// <summary>
        /// 全データパターンのトリガー取込方法の整合性をチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">重複箇所の詳細情報</param>
        /// <returns>重複有無(true:重複なし,false:重複あり)</returns>
        public static bool CheckTriggerAccessTypeCode(ushort jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckTriggerAccessTypeCode(jobID, out ds);
        }

        /// <summary>
        /// XSGデバッグでのジョブ状態（個数）チェック
        /// </summary>
        /// <param name="ds">ファンクション名が格納されたデータセット</param>
        /// <returns>設定なしの場合はtrue、設定した場合はfalseを返却</returns>
        public static bool CheckJobStatusInfo(ushort jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckJobStatusInfo(jobID, out ds);
        }

    }
}
