/*
 * Backs the job-composition screen with an edit session on one job, following the device screen's
 * pattern but without the project-file edit calls. Init creates a job when jobID is 0, begins the
 * project-data transaction twice, and returns JOBS_INFO and JOBS_COMPOSITION tables that are both
 * filled from the same job table. SetData and Commit write both tables back, and Commit or Cancel
 * ends the transaction twice. Init, Commit and Cancel each reset the data counter's job
 * information. The action-deletion methods remove pre or post actions by order number, and the
 * remaining members forward to CommonCheckIF.
 */
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    public static class JobCompositionFormIF
    {
        public static bool Init(ushort jobID, out DataSet ds, string name, ushort order)
        {
            ds = new DataSet();

            ProjectDataManager projectDataMgr = BusinessManager.Instance().ProjectDataManager;
            projectDataMgr.BeginProjectDataTransaction();

            JobsHelper jobHelper = new JobsHelper(projectDataMgr);

            DataTable jobDataTable = new DataTable();
            DataTable outTable     = new DataTable();

            ushort newJobID = jobID;
            // A jobID of 0 requests a new job; name and order are applied only in this branch.
            if(newJobID == 0)
            {
                jobHelper.AddNewData(out newJobID);
                jobHelper.GetJobData(newJobID, out jobDataTable);

                // Index 0 assumes the new job's table has a row; the values set here are passed on
                // because the same jobDataTable then goes to SetJobData.
                JobsColumnsData newData = JobsColumnsData.GetLists(jobDataTable, null)[0];
                newData.JobName = name;
                newData.Order   = order;

                jobHelper.SetJobData(jobDataTable);
            }
            else
            {
                jobHelper.GetJobData(newJobID, out jobDataTable);
            }

            TableDefinition.CreateDataTable(2, "JOBS_INFO", out outTable);
            BLInterfaceHelper.CommonConvert(jobDataTable, ref outTable);
            ds.Tables.Add(outTable.Copy());

            // outTable is rebuilt with the JOBS_COMPOSITION layout and filled from the same
            // jobDataTable, so the two returned tables are two views of one job's rows.
            TableDefinition.CreateDataTable(2, "JOBS_COMPOSITION", out outTable);
            BLInterfaceHelper.CommonConvert(jobDataTable, ref outTable);
            ds.Tables.Add(outTable.Copy());

            // Second begin, balanced by the two commits in Commit or the two rollbacks in Cancel;
            // no project-file edit is started in this class.
            projectDataMgr.BeginProjectDataTransaction();

            //データカウンタの初期化
            projectDataMgr.DataCounter.initializeJobsInfo();

            // Returns true on every path, including when a new job was created.
            return true;
        }

        public static bool GetData(ushort jobID, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager projectDataMgr = BusinessManager.Instance().ProjectDataManager;

            JobsHelper jobHelper = new JobsHelper(projectDataMgr);

            DataTable jobDataTable = new DataTable();
            DataTable outTable = new DataTable();

            // Begins no transaction, so calling it between Init and Commit leaves the begin/commit
            // balance unchanged.
            jobHelper.GetJobData(jobID, out jobDataTable);

            TableDefinition.CreateDataTable(2, "JOBS_INFO", out outTable);
            BLInterfaceHelper.CommonConvert(jobDataTable, ref outTable);
            ds.Tables.Add(outTable.Copy());

            TableDefinition.CreateDataTable(2, "JOBS_COMPOSITION", out outTable);
            BLInterfaceHelper.CommonConvert(jobDataTable, ref outTable);
            ds.Tables.Add(outTable.Copy());

            return true;
        }

        public static bool SetData(ushort jobID, DataSet ds)
        {
            ProjectDataManager projectDataMgr = BusinessManager.Instance().ProjectDataManager;

            JobsHelper jobHelper = new JobsHelper(projectDataMgr);

            DataTable jobDataTable = new DataTable();

            // JOBS_INFO is written before JOBS_COMPOSITION, and both go through SetJobData into
            // the open transaction; a missing table name yields null.
            jobDataTable = ds.Tables["JOBS_INFO"];
            jobHelper.SetJobData(jobDataTable);

            jobDataTable = ds.Tables["JOBS_COMPOSITION"];
            jobHelper.SetJobData(jobDataTable);

            return true;
        }

        public static bool Commit(ushort jobID, DataSet ds)
        {
            ProjectDataManager projectDataMgr = BusinessManager.Instance().ProjectDataManager;

            JobsHelper jobHelper = new JobsHelper(projectDataMgr);
            ProjectDataHelper projectHelper = new ProjectDataHelper(projectDataMgr);

            DataTable jobDataTable = new DataTable();

            // Both tables are written again before committing, so edits not yet passed through
            // SetData are included.
            jobDataTable = ds.Tables["JOBS_INFO"];
            jobHelper.SetJobData(jobDataTable);

            jobDataTable = ds.Tables["JOBS_COMPOSITION"];

            jobHelper.SetJobData(jobDataTable);

            bool hasUpdateData;

            // Two commits match Init's two begins; hasUpdateData holds the second call's result.
            projectDataMgr.CommitProjectDataTransaction(out hasUpdateData);
            projectDataMgr.CommitProjectDataTransaction(out hasUpdateData);

            // The last-updated date is set only when the commit reports changed data.
            if (hasUpdateData)
            {
                projectHelper.SetLastUpdatedDate();
            }

            //データカウンタの初期化
            projectDataMgr.DataCounter.initializeJobsInfo();

            return true;
        }

        public static bool Cancel()
        {
            ProjectDataManager projectDataMgr = BusinessManager.Instance().ProjectDataManager;
            // Two rollbacks match Init's two begins; unlike the device screen, no edit is
            // cancelled here.
            projectDataMgr.RollbackProjectDataTransaction();
            projectDataMgr.RollbackProjectDataTransaction();

            //データカウンタの初期化
            projectDataMgr.DataCounter.initializeJobsInfo();

            return true;
        }

        public static bool IsUpdatedTransactionData()
        {
            return CommonCheckIF.IsUpdatedTransactionData();
        }

        /// <summary>
        /// ジョブ名称の重複チェックチェック
        /// </summary>
        /// <param name="ds">データセット</param>
		/// <returns>成功/失敗</returns>
        public static bool CheckJobNameDuplicate(out DataSet ds)
        {
            return CommonCheckIF.CheckJobNameDuplicate(out ds);
        }

        public static bool DeletePreAction(ushort jobID, ushort jobActionNum)
        {
            ProjectDataManager mgr = BusinessManager.Instance().ProjectDataManager;
            ActionsHelper helper = new ActionsHelper(mgr);

            ushort maxOrderNo = 0;
            // maxOrderNo starts at 0 and is passed by ref to GetMaxOrderNo, which supplies the
            // loop's upper bound for the job's Pre actions.
            helper.GetMaxOrderNo(jobID, (ushort)ActtionID.Pre, ref maxOrderNo);

            // The counter is incremented before each removal, so jobActionNum itself is kept: with
            // jobActionNum 2 and maxOrderNo 4, RemoveDataByOrderNo is called for 3, 4 and 5.
            while (jobActionNum <= maxOrderNo)
            {
                jobActionNum++;
                helper.RemoveDataByOrderNo(jobID, (ushort)ActtionID.Pre, jobActionNum);
            }

            return true;
        }

        public static bool DeletePostAction(ushort jobID, ushort jobActionNum)
        {
            ProjectDataManager mgr = BusinessManager.Instance().ProjectDataManager;
            ActionsHelper helper = new ActionsHelper(mgr);

            ushort maxOrderNo = 0;
            helper.GetMaxOrderNo(jobID, (ushort)ActtionID.Post, ref maxOrderNo);

            // Same loop as DeletePreAction, applied to the job's Post actions.
            while (jobActionNum <= maxOrderNo)
            {
                jobActionNum++;
                helper.RemoveDataByOrderNo(jobID, (ushort)ActtionID.Post, jobActionNum);
            }

            return true;
        }

        /// <summary>
        /// 初期实行
	    /// 全アクション削除後の実行
        /// </summary>
        /// <param name="jobID">対象のジョブID</param>
		/// <returns>成功/失敗</returns>
        public static bool InitializePreProccess(ushort jobID)
        {
            return CommonCheckIF.InitializePreProccess(jobID);
        }

        /// <summary>
        /// 結束实行
	    /// 全アクション削除後の実行
        /// </summary>
        /// <param name="jobID">対象のジョブID</param>
		/// <returns>成功/失敗</returns>
        public static bool InitializePostProccess(ushort jobID)
        {
            return CommonCheckIF.InitializePostProccess(jobID);
        }

        /// <summary>
        /// Forwards to CommonCheckIF and returns its result, as do the other query methods below.
        /// </summary>
        public static bool IsDeletePreActionNum(ushort jobID, ushort jobActionNum)
        {
            return CommonCheckIF.IsDeletePreActionNum(jobID, jobActionNum);
        }

        public static bool IsDeletePostActionNum(ushort jobID, ushort jobActionNum)
        {
            return CommonCheckIF.IsDeletePostActionNum(jobID, jobActionNum);
        }

        /// <summary>
        /// 初期实行デフォルト値確認
        /// </summary>
        /// <param name="jobID">対象のジョブID</param>
        /// <returns>デフォルト値/ユーザー設定</returns>
        public static bool IsPreProcessDefault(ushort jobID)
        {
            return CommonCheckIF.IsPreProcessDefault(jobID);
        }

        /// <summary>
        /// 結束实行デフォルト値確認
        /// </summary>
        /// <param name="jobID">対象のジョブID</param>
        /// <returns>デフォルト値/ユーザー設定</returns>
        public static bool IsPostProcessDefault(ushort jobID)
        {
            return CommonCheckIF.IsPostProcessDefault(jobID);
        }

        /// <summary>
        /// ds is declared ref but passed on as out, so whatever DataSet the caller supplied is
        /// replaced by the one CommonCheckIF returns.
        /// </summary>
        public static bool CheckTriggerAccessTypeCode(ushort jobID, ref DataSet ds)
        {
            return CommonCheckIF.CheckTriggerAccessTypeCode(jobID, out ds);
        }

        /// <summary>
        /// Same ref-to-out forwarding as CheckTriggerAccessTypeCode.
        /// </summary>
        public static bool CheckValidTriggerBuffering(ushort jobID, ref DataSet ds)
        {
            return CommonCheckIF.CheckValidTriggerBuffering(jobID, out ds);
        }

        public static bool IsValidAccessTypeCode(ushort jobID)
        {
            return CommonCheckIF.IsValidAccessTypeCode(jobID);
        }

        public static bool CheckJobStatusInfo(ushort jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckJobStatusInfo(jobID, out ds);
        }
    }
}
