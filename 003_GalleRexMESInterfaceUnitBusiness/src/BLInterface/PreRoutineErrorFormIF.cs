/*
 * Provides static entry points for a job's start/end error settings screen, all built on the
 * project data manager shared through BusinessManager. Init opens a project data transaction and
 * starts an edit session, then returns a DataSet with two tables for the job. GetData rebuilds the
 * same two tables without touching either the transaction or the edit session. SetData and Commit
 * write the JOBS_FAILED_PRE and JOB_NTC tables back through JobsHelper; Commit then commits the
 * transaction and finishes the edit, while Cancel rolls the transaction back and cancels the edit.
 * The check methods forward straight to CommonCheckIF.
 */
using System.Data;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// 起動時/終了時異常設定インターフェースクラス
    /// </summary>
    /// <remarks>
    /// 処理概要：起動時/終了時異常設定のビジネスロジックを提供するためのインターフェース<br/>
    /// 備考    ：<br/>
    /// </remarks>
    public static class PreRoutineErrorFormIF
    {
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">出力データセット</param>
        /// <returns>処理結果</returns>
        public static bool Init(ushort jobID, out DataSet ds)
        {
            // The out DataSet is created first, so the caller gets an object even before any table
            // is added. Tables are added in a fixed order: JOBS_FAILED_PRE, then JOB_NTC.
            ds = new DataSet();

            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            // The transaction and edit session opened here stay open after Init returns. Only
            // Commit (commit and FinishEdit) or Cancel (rollback and CancelEdit) closes them, so
            // every Init call needs one of those to follow.
            projectDataManager.BeginProjectDataTransaction();
            AMDataAddressIF.StartEdit(AddinLayer.Common.TAUse.Edit);

            // ジョブデータヘルパー
            JobsHelper jobsDataHelper = new JobsHelper(projectDataManager);

            // データテーブル
            DataTable getDataTable = new DataTable();   // 取得したデータテーブル
            DataTable setDataTable = new DataTable();   // 加工用データテーブル

            // 起動時/終了時異常促進用データテーブル
            //   ジョブデータ
            jobsDataHelper.GetJobData(jobID, out getDataTable);                                                 // ジョブデータ取得
            // The output table takes its columns from the COMMUNICATION table definition named
            // JOBS_FAILED_PRE, not from the fetched table. CommonConvert then fills it from the
            // raw job rows. SetData and Commit later look the table up by this same name.
            TableDefinition.CreateDataTable((ushort)Define.DB_FILE_NUMBER.COMMUNICATION, "JOBS_FAILED_PRE", out setDataTable);
            BLInterfaceHelper.CommonConvert(getDataTable, ref setDataTable);                                    // 出力用データテーブルへデータ挿入
            // Copy adds a duplicate of the structure and rows, so the DataSet holds its own table,
            // independent of setDataTable, which the next CreateDataTable call replaces.
            ds.Tables.Add(setDataTable.Copy());                                                                 // 起動時/終了時異常促進用データセットへ追加

            //   ジョブ画面情報
            jobsDataHelper.GetJobNoticeData(jobID, (ushort)Define.BUSSINESS_OBJECT.JUDGMENT, out getDataTable); // ジョブ画面情報取得
            // Job screen notice rows are fetched for the JUDGMENT business object only and shaped
            // into the JOB_NTC definition.
            TableDefinition.CreateDataTable((ushort)Define.DB_FILE_NUMBER.COMMUNICATION, "JOB_NTC", out setDataTable);
            BLInterfaceHelper.CommonConvert(getDataTable, ref setDataTable);                                    // 出力用データテーブルへデータ挿入
            ds.Tables.Add(setDataTable.Copy());                                                                 // 起動時/終了時異常促進用データセットへ追加

            // Always returns true; the result does not say whether any job rows were found.
            return true;
        }

        /// <summary>
        /// データ取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">出力データセット</param>
        /// <returns>処理結果</returns>
        public static bool GetData(ushort jobID, out DataSet ds)
        {
            // Builds the same two tables as Init, but opens no transaction or edit session, so it
            // reads through whatever state the shared manager currently holds.
            ds = new DataSet();

            // ProjectDataManager
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            // データヘルパー
            JobsHelper jobsDataHelper = new JobsHelper(projectDataManager);    // ジョブデータヘルパー

            // データテーブル
            DataTable getDataTable = new DataTable();   // 取得したデータテーブル
            DataTable setDataTable = new DataTable();   // 加工用データテーブル

            // 起動時/終了時異常促進用データテーブル
            // ・ジョブデータ
            jobsDataHelper.GetJobData(jobID, out getDataTable);                                                 // ジョブデータ取得
            TableDefinition.CreateDataTable((ushort)Define.DB_FILE_NUMBER.COMMUNICATION, "JOBS_FAILED_PRE", out setDataTable);
            BLInterfaceHelper.CommonConvert(getDataTable, ref setDataTable);                                    // 出力用データテーブルへデータ挿入
            ds.Tables.Add(setDataTable.Copy());                                                                 // 起動時/終了時異常促進用データセットへ追加

            // ・ジョブ画面情報
            jobsDataHelper.GetJobNoticeData(jobID, (ushort)Define.BUSSINESS_OBJECT.JUDGMENT, out getDataTable); // ジョブ画面情報取得
            TableDefinition.CreateDataTable((ushort)Define.DB_FILE_NUMBER.COMMUNICATION, "JOB_NTC", out setDataTable);
            BLInterfaceHelper.CommonConvert(getDataTable, ref setDataTable);                                    // 出力用データテーブルへデータ挿入
            ds.Tables.Add(setDataTable.Copy());                                                                 // 起動時/終了時異常促進用データセットへ追加

            return true;
        }

        /// <summary>
        /// データ設定
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">入力データセット</param>
        /// <returns>処理結果</returns>
        public static bool SetData(ushort jobID, DataSet ds)
        {
            // ProjectDataManager
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            // データヘルパー
            JobsHelper jobsDataHelper = new JobsHelper(projectDataManager);  // ジョブデータヘルパー

            // データテーブル
            DataTable setDataTable = new DataTable();   // 加工用データテーブル

            //   ジョブデータ
            setDataTable = ds.Tables["JOBS_FAILED_PRE"];
            // Tables are taken by name from the caller's DataSet, and the DataTableCollection
            // string indexer yields null when a name is absent. The DataSet must therefore carry
            // both names produced by Init or GetData. Writes go into the open transaction and are
            // not committed here.
            jobsDataHelper.SetJobData(setDataTable);                                     // ジョブデータへ保存
            //   ジョブ画面情報
            setDataTable = ds.Tables["JOB_NTC"];
            jobsDataHelper.SetJobNoticeData(setDataTable);                               // ジョブ画面情報へ保存
            return true;
        }

        /// <summary>
        /// コミット
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">入力データセット</param>
        /// <returns>処理結果</returns>
        public static bool Commit(ushort jobID, DataSet ds)
        {
            // ProjectDataManager
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            // データヘルパー
            JobsHelper jobsDataHelper = new JobsHelper(projectDataManager);     // ジョブデータヘルパー
            
            // Used only after a successful commit, to stamp the project's last updated date.
            ProjectDataHelper profectDatahelper = new ProjectDataHelper(projectDataManager);

            // データテーブル
            DataTable setDataTable = new DataTable();   // 加工用データテーブル

            //   ジョブデータ
            setDataTable = ds.Tables["JOBS_FAILED_PRE"];
            jobsDataHelper.SetJobData(setDataTable);                                     // ジョブデータへ保存
            //   ジョブ画面情報
            setDataTable = ds.Tables["JOB_NTC"];
            jobsDataHelper.SetJobNoticeData(setDataTable);                               // ジョブ画面情報へ保存

            bool isSuccess;
            // Both tables are written before the commit so they are part of it. isSuccess reports
            // the commit outcome.
            projectDataManager.CommitProjectDataTransaction(out isSuccess);

            if (isSuccess)
            {
                // The last updated date is set only when the commit succeeded.
                profectDatahelper.SetLastUpdatedDate();
            }

            // The edit session is finished whether or not the commit succeeded, and the method
            // returns true in both cases.
            AMDataAddressIF.FinishEdit(AddinLayer.Common.TAUse.Edit);

            return true;
        }

        /// <summary>
        /// キャンセル
        /// </summary>
        /// <returns>処理結果</returns>
        public static bool Cancel()
        {
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            // Rollback discards what was written since Init through SetData. The edit session is
            // then cancelled, in the same order Init opened them.
            projectDataManager.RollbackProjectDataTransaction();

            AMDataAddressIF.CancelEdit(AddinLayer.Common.TAUse.Edit);

            return true;
        }


        /// <summary>
        /// 関連整合性をチェックを行う
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">チェック異常情報データセット</param>
        /// <returns>True=チェック異常なし（ＯＫ) False=チェック異常あり（ＮＧ）</returns>
        /// <remarks>
        /// 引数のジョブIDと紐づいているデータのチェックを行う<br/>
        /// </remarks>
        public static bool CheckPreRoutineNotice(ushort jobID, out DataSet ds)
        {
            // All check methods pass the jobID to CommonCheckIF unchanged and return its result
            // and DataSet as they are.
            return CommonCheckIF.CheckPreRoutineNotice(jobID, out ds);
        }

        /// <summary>
        /// 関連整合性をチェックを行う
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">チェック異常情報データセット</param>
        /// <returns>True=チェック異常なし（ＯＫ) False=チェック異常あり（ＮＧ）</returns>
        /// <remarks>
        /// 引数のジョブIDと紐づいているデータのチェックを行う。トリガ条件（起動）の周期(圧縮)が指定された「起動時」ジョブで、<br/>
        /// バッファリングフラグのチェックを行う<br/>
        /// </remarks>
        public static bool CheckValidTriggerBuffering(ushort jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckValidTriggerBuffering(jobID, out ds);
        }

        /// <summary>
        /// 関連整合性をチェックを行う
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">チェック異常情報データセット</param>
        /// <returns>True=チェック異常なし（ＯＫ) False=チェック異常あり（ＮＧ）</returns>
        /// <remarks>
        /// 引数のジョブIDと紐づいているデータのチェックを行う。外部機器条件の対象が「アクセステーブル」で、<br/>
        /// サーバデバイスのアクセステーブルタイプが「行Ｎフィールド文字列挿入」「表形式格納」の場合、データベースレコードが「個別指定」であるかのチェックを行う<br/>
        /// </remarks>
        public static bool CheckTriggerAccessTypeCode(ushort jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckTriggerAccessTypeCode(jobID, out ds);
        }

        /// <summary>
        /// ジョブステータス情報を作成する。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">ジョブステータス情報を格納したデータセット</param>
        /// <returns>チェック結果</returns>
        /// <remarks>
        /// 処理概要：ジョブステータス情報を作成する。<br/>
        /// 備考    ：データなしの場合、False and データテーブル.Length=0 を返す。
        /// </remarks>
        public static bool CheckJobStatusInfo(ushort jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckJobStatusInfo(jobID, out ds);
        }

        /// <summary>
        /// トランザクション用データに更新があるかを確認する
        /// </summary>
        /// <returns>True=更新あり</returns>
        public static bool IsUpdatedTransactionData()
        {
            return CommonCheckIF.IsUpdatedTransactionData();
        }
    }
}
