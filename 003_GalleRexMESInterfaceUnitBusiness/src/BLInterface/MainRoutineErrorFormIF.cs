/*
 * Backs the form that lists a job's main-routine error history. Init opens a project-data
 * transaction and a master text edit, then returns a DataSet with two tables: JOBS_FAILED_MAIN,
 * built from the job's data, and JOB_NTC, built from the job's notices. GetData builds the same
 * DataSet without opening anything. SetData and Commit write both tables back by name, and Commit
 * also commits the transaction and closes the edit. Cancel rolls the transaction back and cancels
 * the edit. The check methods forward unchanged to CommonCheckIF.
 */
using System.Data;

using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// メインルーチン異常履歴一覧のBL機能を提供します。
    /// </summary>
    public static class MainRoutineErrorFormIF
    {
        #region メインルーチン異常履歴一覧
        /// <summary>
        /// メインルーチン異常履歴一覧を初期表示します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">初期化したデータ</param>
        public static bool Init(ushort jobID, out DataSet ds)
        {
            // ds must be assigned because it is an out parameter; tables are then added in a fixed
            // order, JOBS_FAILED_MAIN first and JOB_NTC second.
            ds = new DataSet();

            // 編集開始
            ProjectDataManager projectDataManager =
                BusinessManager.Instance().ProjectDataManager;
            // The transaction and the edit opened here stay open after Init returns; only Commit
            // or Cancel closes them, so every Init needs one of those two calls afterwards.
            projectDataManager.BeginProjectDataTransaction();
            // テキスト文言編集用
            AMDataAddressIF.StartEdit(TAUse.MasterTA);

            // ヘルパ
            JobsHelper helper = new JobsHelper(projectDataManager);

            // 生成データ
            DataTable tmpData = new DataTable();
            DataTable filledData = new DataTable();

            // The empty table created above is replaced by the table GetJobData returns through
            // the out parameter.
            helper.GetJobData(jobID, out tmpData);
            // SetData and Commit later find this table by the name given here, so the two names
            // must stay identical.
            TableDefinition.CreateDataTable(2,
                "JOBS_FAILED_MAIN", out filledData);
            // CommonConvert fills the empty JOBS_FAILED_MAIN table from the raw job rows;
            // filledData is passed by ref.
            BLInterfaceHelper.CommonConvert(tmpData, ref filledData);
            // A DataTable can belong to only one DataSet, and Copy returns a duplicate with no
            // owner, so the copy is what gets added.
            ds.Tables.Add(filledData.Copy());

            // The same value 2 is passed to GetJobNoticeData here and to CreateDataTable below, so
            // keep the two calls in step.
            helper.GetJobNoticeData(jobID, 2, out tmpData);
            TableDefinition.CreateDataTable(2,
                "JOB_NTC", out filledData);
            BLInterfaceHelper.CommonConvert(tmpData, ref filledData);
            ds.Tables.Add(filledData.Copy());
            // Always returns true; the result does not reflect what the helpers did.
            return true;
        }

        /// <summary>
        /// DB更新されたメインルーチン異常履歴一覧データを初期表示します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">初期化したデータ</param>
        public static bool GetData(ushort jobID, out DataSet ds)
        {
            // GetData follows the same steps as Init but opens no transaction or edit, so no
            // Commit or Cancel needs to follow it.
            ds = new DataSet();

            // 編集開始せず
            ProjectDataManager projectDataManager =
                BusinessManager.Instance().ProjectDataManager;

            // ヘルパ
            JobsHelper helper = new JobsHelper(projectDataManager);

            // 生成データ
            DataTable tmpData = new DataTable();
            DataTable filledData = new DataTable();

            helper.GetJobData(jobID, out tmpData);
            TableDefinition.CreateDataTable(2,
                "JOBS_FAILED_MAIN", out filledData);
            BLInterfaceHelper.CommonConvert(tmpData, ref filledData);
            ds.Tables.Add(filledData.Copy());

            helper.GetJobNoticeData(jobID, 2, out tmpData);
            TableDefinition.CreateDataTable(2,
                "JOB_NTC", out filledData);
            BLInterfaceHelper.CommonConvert(tmpData, ref filledData);
            ds.Tables.Add(filledData.Copy());
            return true;
        }

        /// <summary>
        /// メインルーチン異常履歴一覧のデータを設定します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">設定するメインルーチン異常履歴一覧のデータ</param>
        public static bool SetData(ushort jobID, DataSet ds)
        {
            // ProjectDataManagerのインスタンスを取得
            ProjectDataManager projectDataManager = BusinessManager.Instance().
                ProjectDataManager;

            // ヘルパ
            JobsHelper helper = new JobsHelper(projectDataManager);

            // 設定するデータ
            DataTable newData = new DataTable();
            // The DataTableCollection indexer returns null when no table has this name; the table
            // created on the line above is discarded.
            newData = ds.Tables["JOBS_FAILED_MAIN"];
            helper.SetJobData(newData);

            // Job data is written before notices, the same order used in Commit.
            newData = ds.Tables["JOB_NTC"];
            helper.SetJobNoticeData(newData);
            return true;
        }

        /// <summary>
        /// トランザクションをコミットします。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">メインルーチン異常履歴一覧のデータ</param>
        public static bool Commit(ushort jobID, DataSet ds)
        {
            // ProjectDataManagerのインスタンスを取得
            ProjectDataManager projectDataManager = BusinessManager.Instance().
                ProjectDataManager;

            // ヘルパ
            JobsHelper helper = new JobsHelper(projectDataManager);
            // pHelper is used only to stamp the last-updated date after a commit that changed
            // data.
            ProjectDataHelper pHelper = new ProjectDataHelper(projectDataManager);

            DataTable newData = new DataTable();
            // データ更新
            newData = ds.Tables["JOBS_FAILED_MAIN"];
            // Both tables are written again here, so Commit works without a prior SetData call.
            helper.SetJobData(newData);

            newData = ds.Tables["JOB_NTC"];
            helper.SetJobNoticeData(newData);

            // commit
            bool bChanged;
            // The commit runs before FinishEdit below, which closes the edit that Init started.
            projectDataManager.CommitProjectDataTransaction(out bChanged);
            if (bChanged)
            {
                // Only a commit that reports changes updates the date; a commit with no changes
                // leaves it as it was.
                pHelper.SetLastUpdatedDate();
            }
            // 編集終了
            AMDataAddressIF.FinishEdit(TAUse.MasterTA);
            return true;
        }

        /// <summary>
        /// トランザクションをキャンセルします。
        /// </summary>
        public static bool Cancel()
        {
            // ProjectDataManagerのインスタンスを取得
            ProjectDataManager projectDataManager = BusinessManager.Instance().
                ProjectDataManager;

            // rollback
            projectDataManager.RollbackProjectDataTransaction();
            // 編集終了
            AMDataAddressIF.CancelEdit(TAUse.MasterTA);
            // Cancel rolls back, then cancels the edit, undoing both things Init opened; it needs
            // no job or table data.
            return true;
        }
        #endregion

        #region クリア処理可能かチェック

        /// <summary>
        /// メインルーチン異常非クリア対象が存在するかをチェックします。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">チェック結果を含むデータセット</param>
        public static bool CheckMainRoutineNotice(ushort jobID, out DataSet ds)
        {
            // Passes jobID through and returns whatever CommonCheckIF sets in ds and returns.
            return CommonCheckIF.CheckMainRoutineNotice(jobID, out ds);
        }

        /// <summary>
        /// トリガ受信バッファリングの有効値が存在するかをチェックします
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">チェック結果を含むデータセット</param>
        public static bool CheckValidTriggerBuffering(ushort jobID, out DataSet ds)
        {
            // Forwards unchanged to CommonCheckIF.
            return CommonCheckIF.CheckValidTriggerBuffering(jobID, out ds);
        }

        /// <summary>
        /// トリガ取込チェック中の値が存在するかをチェックします
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">チェック結果を含むデータセット</param>
        public static bool CheckTriggerAccessTypeCode(ushort jobID, out DataSet ds)
        {
            // Forwards unchanged to CommonCheckIF.
            return CommonCheckIF.CheckTriggerAccessTypeCode(jobID, out ds);
        }

        /// <summary>
        /// ジョブステータス情報データを収集します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">ジョブステータス情報データ</param>
        public static bool CheckJobStatusInfo(ushort jobID, out DataSet ds)
        {
            // Forwards unchanged to CommonCheckIF.
            return CommonCheckIF.CheckJobStatusInfo(jobID, out ds);
        }

        /// <summary>
        /// 対象のジョブが段取標準の加工条件組情報データを持つかをチェックします。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        public static bool IsCompositionStandard(ushort jobID)
        {
            // Returns CommonCheckIF's result unchanged.
            return CommonCheckIF.IsCompositionStandard(jobID);
        }

        /// <summary>
        /// 更新された取引データが存在するかチェックします。
        /// </summary>
        /// <returns>true：存在する　false：存在しない</returns>
        public static bool IsUpdatedTransactionData()
        {
            // Takes no job ID and returns CommonCheckIF's result unchanged.
            return CommonCheckIF.IsUpdatedTransactionData();
        }

        #endregion
    }
}
