/*
 * Builds the DataSet for the job list screen and writes it back. GetData reads every job from the
 * project data and reshapes the rows into the "JOBS_LIST" table layout. SetConvertTable then fills
 * that table's display-only columns: two condition type codes and the DB buffering SQL size.
 * SetData takes the same "JOBS_LIST" table back inside a project-data transaction, saves it
 * through JobsHelper and commits. It stamps the last-updated date only when the commit reports a
 * change. All three methods work on the ProjectDataManager owned by the BusinessManager singleton.
 */
using System;
using System.Data;
using System.Collections.Generic;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
	/// -インターフェース クラス: 外部IF（ビジネスロジック層とのインターフェースI/F）
	/// -責務 : ジョブ設定一覧画面で必要な情報を提供
	/// </summary>
    public static class JobListFormIF
    {
        /// <summary>
        /// データ取得
        /// </summary>
        ///	<param name="ds">DataSet</param>
        ///	<returns>処理結果</returns>
        public static bool GetData(
            out DataSet ds)
        {
            // A fresh DataSet is always returned, holding a copy of the converted "JOBS_LIST"
            // table.
            ds = new DataSet();

            BusinessManager businessManager = BusinessManager.Instance();

            ProjectDataManager projectDataManager = businessManager.ProjectDataManager;
            JobsHelper helper = new JobsHelper(projectDataManager);
            TriggerConditionsHelper triggerHelper = new TriggerConditionsHelper(projectDataManager);
            DataTable dt = new DataTable();
            DataTable tableConvert = new DataTable();

            // プロジェクトデータを読み込む
            helper.GetJobData(out dt);
            // The raw job table is turned into typed rows here so that the trigger combination
            // code and job ID can be checked per job.
            List<JobsColumnsData> jobList = JobsColumnsData.GetLists(dt);
            List<TriggerHandshakeColumnsData> triggerHandshakeList;
            // トリガ情報テーブル右上部分情報のチェック
            foreach (JobsColumnsData data in jobList)
            {
                // The handshake list is looked up again for every job. Only its first entry is
                // checked, and an empty list never triggers the change.
                triggerHandshakeList = triggerHelper.GetTriggerHandshakeValidData(data.JobId);
                if (TriggerCombinationCodeDef.LevelTriger == data.TriggerCombinationCode &&
                    0 < triggerHandshakeList.Count && triggerHandshakeList[0].IsValidData())
                {
                    // グループBのジョブ情報テーブルのトリガ組み合わせに"01"が設定されていた場合は"05"に変更
                    data.TriggerCombinationCode = TriggerCombinationCodeDef.LevelTrigerGroupB;
                }
            }

            // Dtに変換
            TableDefinition.CreateDataTable((UInt16)OutType.Target, "JOBS_LIST", out tableConvert);

            // CommonConvert fills the target-layout table from the raw job table dt. The table
            // added to ds is a copy, so later reuse of tableConvert cannot change it.
            BLInterfaceHelper.CommonConvert(dt, ref tableConvert);

            ds.Tables.Add(tableConvert.Copy());

            // 表示用変換テーブルを作成
            SetConvertTable(ref ds);

            // The method reports success unconditionally. SetConvertTable's return value is not
            // checked.
            return true;
        }

        /// <summary>
        /// 登録処理
        /// </summary>
        ///	<param name="ds">DataSet</param>
        ///	<returns>処理結果</returns>
        public static bool SetData(
            DataSet ds)
        {
            BusinessManager businessManager = BusinessManager.Instance();

            ProjectDataManager projectDataManager = businessManager.ProjectDataManager;
            JobsHelper helper = new JobsHelper(projectDataManager);
            TriggerConditionsHelper triggerHelper = new TriggerConditionsHelper(projectDataManager);
            ProjectDataHelper projectDataHelper = new ProjectDataHelper(projectDataManager);

            // 通信の開始
            projectDataManager.BeginProjectDataTransaction();

            //テーブルにデータを格納
            DataTable dt = ds.Tables["JOBS_LIST"];

            // トリガ情報テーブル右上部分情報のチェック
            foreach (DataRow row in dt.Rows)
            {
                // Unboxing with (UInt16) needs DLT_FG to hold a UInt16 value. Any other stored
                // type throws InvalidCastException. Rows marked deleted skip the code check.
                if ((UInt16)row["DLT_FG"] == (UInt16)DataDefine.NON_DELETE)
                {
                    JobsColumnsData data = new JobsColumnsData(row);
                    List<TriggerHandshakeColumnsData> triggerHandshakeList = triggerHelper.GetTriggerHandshakeValidData(data.JobId);
                    // This reverses the mapping made in GetData. Code 05 (group B) is turned back
                    // into 01 when the job's first handshake entry is valid data.
                    if (TriggerCombinationCodeDef.LevelTrigerGroupB == data.TriggerCombinationCode &&
                        0 < triggerHandshakeList.Count && triggerHandshakeList[0].IsValidData())
                    {
                        // グループBのジョブ情報テーブルのトリガ組み合わせに"05"が設定されかつ、
                        // トリガ情報テーブル(ハンドシェイクルール)が存在し、コード指定の判定指定するデータタイプに
                        // タグ値 or 状態ビットが選択されている場合、トリガ情報テーブルのトリガ組み合わせに"01"を設定する
                        data.TriggerCombinationCode = TriggerCombinationCodeDef.LevelTriger;
                    }
                }
            }

            helper.SetJobData(dt);

            // プロジェクトデータの更新処理
            bool isUpdated;
            // isUpdated tells whether the commit changed anything. When it is false, the
            // last-updated date stays as it was.
            projectDataManager.CommitProjectDataTransaction(out isUpdated);
            if (isUpdated)
            {
                projectDataHelper.SetLastUpdatedDate();
            }

            return true;
        }

        /// <summary>
        /// 表示で使う変換テーブルを作成する
        /// </summary>
        /// <param name="ds">DataSet</param>
        /// <returns>処理結果</returns>
        private static bool SetConvertTable(ref DataSet ds)
        {
            BusinessManager businessManager = BusinessManager.Instance();

            ProjectDataManager projectDataManager = businessManager.ProjectDataManager;
            JobsHelper jobHelper = new JobsHelper(projectDataManager);
            TriggerConditionsHelper triggerHelper = new TriggerConditionsHelper(projectDataManager);

            // 各テーブルに入力されている情報から、条件第１,条件第２を算出し、表示調整を行う
            jobHelper = new JobsHelper(projectDataManager);
            // SQLCreator is a shared singleton. SetProjectData must run before any GetSqlCodeSize
            // call, and ClearProjectData at the end releases what it loaded.
            SQLCreator sql = SQLCreator.Instance();

            // SQLSizeを算出するメソッドを使用するための初期化処理
            sql.SetProjectData();

            // Each row is matched back to its job by JB_ID and given its display columns.
            foreach (DataRow row in ds.Tables["JOBS_LIST"].Rows)
            {
                DataTable dtJobData = new DataTable();
                DataTable dtTriggerData = new DataTable();

                // ジョブ情報テーブルからデータを取得
                jobHelper.GetJobData((UInt16)row["JB_ID"], out dtJobData);

                // This expects the job lookup to return at least one row. An empty table would
                // throw on Rows[0].
                JobsColumnsData jobData = new JobsColumnsData(dtJobData.Rows[0]);

                // Both codes start at 0, so a job with no matching non-deleted condition shows 0.
                row["NO1_CONDITION_TYPE_CODE"] = 0;
                row["NO2_CONDITION_TYPE_CODE"] = 0;

                triggerHelper.GetTriggerConditionData(jobData.JobId, out dtTriggerData);

                List<TriggerConditionsColumnsData> triggerData = TriggerConditionsColumnsData.GetLists(dtTriggerData);

                // Condition 1 always comes from order 1. Condition 2 comes from order 5 when the
                // job's combination code is 4, and from order 2 otherwise. Example: a code-4 job
                // with conditions at orders 1, 2 and 5 shows the codes of orders 1 and 5, and
                // order 2 is ignored. If two live conditions share an order, the later one in the
                // list wins.
                foreach (TriggerConditionsColumnsData data in triggerData)
                {
                    if (data.DeleteFlg == DataDefine.NON_DELETE)
                    {
                        if (1 == data.Order)
                        {
                            row["NO1_CONDITION_TYPE_CODE"] = data.ConditionTypeCode;
                        }

                        if (4 == jobData.TriggerCombinationCode)
                        {
                            if (5 == data.Order)
                            {
                                row["NO2_CONDITION_TYPE_CODE"] = data.ConditionTypeCode;
                            }
                        }
                        else
                        {
                            if (2 == data.Order)
                            {
                                row["NO2_CONDITION_TYPE_CODE"] = data.ConditionTypeCode;
                            }
                        }
                    }
                }

                // The size stays 0 unless the job uses DB buffering. Only then is the SQL code
                // size worked out for the job ID.
                decimal di = 0;
                if (jobData.IsDbBuffering())
                {
                    sql.GetSqlCodeSize(jobData.JobId, out di);
                }
                row["DB_BUF_SZ"] = di;
            }

            // 保持しているテーブルの解放
            sql.ClearProjectData();

            return true;
        }

    }   
}
