/*
 * Connects the trigger judgement screen for one job to the job data. GetData reads the job through
 * JobsHelper and converts that one result into two tables, JOBS_INFO and TRIGGER_JUDGEMENT.
 * SetData and Commit write both tables back through SetJobData, and Commit then commits. Commit
 * and Cancel each end the transaction twice, committing or rolling back, and afterwards reset the
 * job-info counters in DataCounter. No transaction is begun in this class. The remaining methods
 * forward checks and initialisation to CommonCheckIF.
 */
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using System.Collections.Generic;                   //List
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// トリガー判定INIFファイル設定フォームから呼び出される
    /// 画面から呼び出されるメソッドはTron以外で呼ぶことはないため、Businessで矯正でチェックしても良い.
    /// </summary>
    public static class TriggerJudgementFormIF
    {
        /// <summary>
        /// 初期化処理.
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">データセット(出力) </param>
        /// <returns>true：成功、false＝失敗</returns>
        public static bool GetData(ushort jobID, out DataSet ds)
        {
            // The DataSet is created before any lookup, so the out parameter is set.
            ds = new DataSet();

            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            JobsHelper jobsHelper = new JobsHelper(projectDataManager);

            // ジョブ情報.
            DataTable dt = new DataTable();
            DataTable dtbl = new DataTable();
            // dt receives the data for the given jobID. Both tables below are built from this one
            // result, so no separate trigger file read takes place.
            jobsHelper.GetJobData(jobID, out dt);
            // BLからProcessに受け渡すデータは列名がpublic変数にできないため
            TableDefinition.CreateDataTable(GlobalConstant.DataMode.SETTING_DATA, "JOBS_INFO", out dtbl);

            BLInterfaceHelper.CommonConvert(dt, ref dtbl);

            // The JOBS_INFO copy is added before dtbl is replaced. The next CreateDataTable
            // returns a new TRIGGER_JUDGEMENT table, which takes the same job rows in its own
            // column layout.
            ds.Tables.Add(dtbl.Copy());

            // トリガーファイル情報
            TableDefinition.CreateDataTable(GlobalConstant.DataMode.SETTING_DATA, "TRIGGER_JUDGEMENT", out dtbl);
            // データ登録
            BLInterfaceHelper.CommonConvert(dt, ref dtbl);

            // テーブルを格納
            ds.Tables.Add(dtbl.Copy());

            return true;
        }

        /// <summary>
        /// データを設定する.
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">データセット</param>
        /// <returns>true＝成功、false＝失敗</returns>
        public static bool SetData(ushort jobID, DataSet ds)
        {
            // SetJobData writes both tables, JOBS_INFO first and TRIGGER_JUDGEMENT second, and
            // nothing is committed here; the writes stay pending until Commit or Cancel.
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            JobsHelper jobsHelper = new JobsHelper(projectDataManager);

            DataTable dt = new DataTable();
            //ジョブ情報(トリガー判定タブ)
            dt = ds.Tables["JOBS_INFO"];
            jobsHelper.SetJobData(dt);

            //トリガーファイル情報
            dt = ds.Tables["TRIGGER_JUDGEMENT"];
            jobsHelper.SetJobData(dt);

            return true;
        }

        /// <summary>
        /// コミットされたときの処理.
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">データセット</param>
        /// <returns>
        ///   true:成功
        ///   false:失敗
        /// </returns>
        public static bool Commit(ushort jobID, DataSet ds)
        {
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            JobsHelper jobsHelper = new JobsHelper(projectDataManager);
            ProjectData.ProjectDataHelper projectDataHelper = new ProjectData.ProjectDataHelper(projectDataManager);

            DataTable dt = new DataTable();
            //ジョブ情報(トリガー判定タブ)
            dt = ds.Tables["JOBS_INFO"];
            // Commit repeats SetData's writes, so the current screen contents are stored even
            // without a prior SetData call.
            jobsHelper.SetJobData(dt);

            //トリガーファイル情報
            dt = ds.Tables["TRIGGER_JUDGEMENT"];
            jobsHelper.SetJobData(dt);

            //トランザクションコミット
            bool isUpdated;
            // The value this call writes into isUpdated is replaced by the call on the next line
            // before it is read.
            projectDataManager.CommitProjectDataTransaction(out isUpdated);
            projectDataManager.CommitProjectDataTransaction(out isUpdated);
            // JobCompositionFormIF.Init opens two transactions, so both are committed here; the second,
            // outer commit reports whether data changed, and only then is the last-updated date recorded.
            if (isUpdated)
            {
                //プロジェクトに最終更新日時を記録する
                projectDataHelper.SetLastUpdatedDate();
            }

            //始終保持カウンタINIファイル設定フォームのカウント初期化
            projectDataManager.DataCounter.initializeJobsInfo();

            // This point is reached whatever isUpdated was, so the counters are reset and true is
            // returned even when nothing changed.
            return true;
        }

        /// <summary>
        /// キャンセルだったときは元に戻す.
        /// </summary>
        /// <returns>
        ///   true:成功
        ///   false:失敗
        /// </returns>
        public static bool Cancel()
        {
            ProjectDataManager projectDataManager = BusinessManager.Instance().ProjectDataManager;

            // Rolls back twice, matching the two commits in Commit, so both transaction levels are
            // discarded.
            projectDataManager.RollbackProjectDataTransaction();
            projectDataManager.RollbackProjectDataTransaction();
            //始終保持カウンタINIファイル設定フォームのカウント初期化
            projectDataManager.DataCounter.initializeJobsInfo();

            // The job-info counters are reset exactly as after a commit, so a cancelled edit
            // leaves them in the same state as a committed one.
            return true;
        }

        /// <summary>
        /// トランザクションデータが「変更あり」かどうかを返す
        /// </summary>
        /// <returns>更新データ。trueの場合は更新あり</returns>
        public static bool IsUpdatedTransactionData()
        {
            return CommonCheckIF.IsUpdatedTransactionData();
        }

        /// <summary>
        /// ジョブ名の重複チェック.
        /// </summary>
        /// <param name="ds">チェック結果(出力).</param>
        /// <returns>true:正常、false:異常</returns>
        public static bool CheckJobNameDuplicate(out DataSet ds)
        {
            return CommonCheckIF.CheckJobNameDuplicate(out ds);
        }

        /// <summary>
        /// トリガーバッファリング有の判定チェック.
        /// </summary>
        /// <param name="jobID">ジョブID(入力).</param>
        /// <param name="ds">チェック結果(出力).</param>
        /// <returns>true:正常、false:異常</returns>
        public static bool CheckValidTriggerBuffering(ushort jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckValidTriggerBuffering(jobID, out ds);
        }

        /// <summary>
        /// アクセスタイプコードチェック.
        /// </summary>
        /// <param name="jobID">ジョブID(入力).</param>
        /// <param name="ds">チェック結果(出力).</param>
        /// <returns>true:正常、false:異常</returns>
        public static bool CheckTriggerAccessTypeCode(ushort jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckTriggerAccessTypeCode(jobID, out ds);
        }

        /// <summary>
        /// アクセスタイプ無しの場合の初期化.
        /// </summary>
        /// <param name="jobID">ジョブID(入力).</param>
        /// <returns>true:正常、false:異常</returns>
        public static bool InitializeAccessTypeData(ushort jobID)
        {
            // Unlike the checks around it, this returns no DataSet; only CommonCheckIF's flag
            // comes back.
            return CommonCheckIF.InitializeAccessTypeData(jobID);
        }
        
        /// <summary>
        /// 条件種別がデータアクセスかどうかのチェック
        /// </summary>
        /// <param name="jobID">ジョブID(入力).</param>
        /// <param name="ds">チェック結果(出力).</param>
        /// <returns>true:正常、false:異常</returns>
        public static bool CheckConditionTypeDataAccess(ushort jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckConditionTypeDataAccess(jobID, out ds);
        }

        /// <summary>
        /// ジョブステータス情報のチェック
        /// </summary>
        /// <param name="jobID">ジョブID(入力).</param>
        /// <param name="ds">チェック結果(出力).</param>
        /// <returns>true:正常、false:異常</returns>
        public static bool CheckJobStatusInfo(ushort jobID, out DataSet ds)
        {
            // Like the other checks, this passes jobID and the out DataSet straight through, so
            // the result tables are whatever CommonCheckIF builds.
            return CommonCheckIF.CheckJobStatusInfo(jobID, out ds);
        }

    }
}
