/*
 * Serves a job's pre-routine form on top of ProjectDataManager and its category helpers. GetData
 * gathers the job, its PRE-routine actions, operations and external communications, plus server
 * and access-table name lists, into named display tables. SetData writes edited job and action
 * tables back, and Commit does the same writes before committing the project data transaction.
 * Cancel rolls the transaction back instead, and both Commit and Cancel reset the job-info
 * counters. The check methods forward to CommonCheckIF.
 */
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Process;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    public static class PreRoutineFormIF
    {
        /// <summary>
        /// Returns ten tables in this order: JOBS_INFO, JOBS_ROUTINE, JOBS_FAILED_PRE, ACT, OP,
        /// EXT_COM, EXTERNAL_RESULT, EXTERNAL_BASELINE, SERVER_NAME_LIST, TABLE_NAME_LIST.
        /// </summary>
        public static bool GetData(ushort jobID, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            JobsHelper helperJob = new JobsHelper(manager);
            ActionsHelper helperAct = new ActionsHelper(manager);
            OperationsHelper helperOp = new OperationsHelper(manager);
            ExternalCommunicationsHelper helperExCom = new ExternalCommunicationsHelper(manager);
            ServersHelper helperSv = new ServersHelper(manager);
            AccessTablesHelper helperTb = new AccessTablesHelper(manager);

            #region 表示データ取得

            // dt is overwritten by each helper's out parameter, so every display table built after
            // a helper call is filled from that call's result.
            DataTable dt = new DataTable();
            DataTable dv = new DataTable();

            helperJob.GetJobData(jobID, out dt);
            TableDefinition.CreateDataTable((ushort)TdConstant.BLINTERFACE_GETDATA, "JOBS_INFO", out dv);
            BLInterfaceHelper.CommonConvert(dt, ref dv);
            ds.Tables.Add(dv.Copy());

            // JOBS_ROUTINE and JOBS_FAILED_PRE come from the same job table as JOBS_INFO; each is
            // a separately named display table filled from that one source.
            TableDefinition.CreateDataTable((ushort)TdConstant.BLINTERFACE_GETDATA, "JOBS_ROUTINE", out dv);
            BLInterfaceHelper.CommonConvert(dt, ref dv);
            ds.Tables.Add(dv.Copy());

            TableDefinition.CreateDataTable((ushort)TdConstant.BLINTERFACE_GETDATA, "JOBS_FAILED_PRE", out dv);
            BLInterfaceHelper.CommonConvert(dt, ref dv);
            ds.Tables.Add(dv.Copy());

            // Actions, operations and external communications are read only for this job's PRE
            // routine type.
            helperAct.GetActionData(jobID, (ushort)RoutineTypeCode.PRE, out dt);
            TableDefinition.CreateDataTable((ushort)TdConstant.BLINTERFACE_GETDATA, "ACT", out dv);
            BLInterfaceHelper.CommonConvert(dt, ref dv);
            ds.Tables.Add(dv.Copy());


            helperOp.GetOperationData(jobID, (ushort)RoutineTypeCode.PRE, out dt);
            TableDefinition.CreateDataTable((ushort)TdConstant.BLINTERFACE_GETDATA, "OP", out dv);
            BLInterfaceHelper.CommonConvert(dt, ref dv);
            ds.Tables.Add(dv.Copy());


            helperExCom.GetExternalCommunicationData(jobID, (ushort)RoutineTypeCode.PRE, out dt);
            TableDefinition.CreateDataTable((ushort)TdConstant.BLINTERFACE_GETDATA, "EXT_COM", out dv);
            BLInterfaceHelper.CommonConvert(dt, ref dv);
            ds.Tables.Add(dv.Copy());

            // EXTERNAL_RESULT and EXTERNAL_BASELINE are both filled from the
            // external-communication data still held in dt.
            TableDefinition.CreateDataTable((ushort)TdConstant.BLINTERFACE_GETDATA, "EXTERNAL_RESULT", out dv);
            BLInterfaceHelper.CommonConvert(dt, ref dv);
            ds.Tables.Add(dv.Copy());

            TableDefinition.CreateDataTable((ushort)TdConstant.BLINTERFACE_GETDATA, "EXTERNAL_BASELINE", out dv);
            BLInterfaceHelper.CommonConvert(dt, ref dv);
            ds.Tables.Add(dv.Copy());

            // The server and access-table lists are read without jobID, so they are the same for
            // every job.
            helperSv.GetServerData(out dt);
            TableDefinition.CreateDataTable((ushort)TdConstant.BLINTERFACE_GETDATA, "SERVER_NAME_LIST", out dv);
            BLInterfaceHelper.CommonConvert(dt, ref dv);
            ds.Tables.Add(dv.Copy());


            helperTb.GetAccessTableData(out dt);
            TableDefinition.CreateDataTable((ushort)TdConstant.BLINTERFACE_GETDATA, "TABLE_NAME_LIST", out dv);
            BLInterfaceHelper.CommonConvert(dt, ref dv);
            ds.Tables.Add(dv.Copy());

            #endregion

            return true;
        }

        /// <summary>
        /// Writes back JOBS_INFO, JOBS_ROUTINE and ACT, sending both job tables through SetJobData,
        /// and commits nothing. The other tables in ds, such as OP or EXT_COM, are not written
        /// here.
        /// </summary>
        public static bool SetData(ushort jobID, DataSet ds)
        {
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            JobsHelper helperJob = new JobsHelper(manager);
            ActionsHelper helperAct = new ActionsHelper(manager);

            #region 更新データのセット

            DataTable dt = new DataTable();

            // The DataSet indexer gives null for a name that is not present, and that null goes
            // straight to the helper.
            dt = ds.Tables["JOBS_INFO"];
            helperJob.SetJobData(dt);

            dt = ds.Tables["JOBS_ROUTINE"];
            helperJob.SetJobData(dt);

            dt = ds.Tables["ACT"];
            helperAct.SetActionData(dt);

            #endregion

            return true;
        }

        /// <summary>
        /// Repeats SetData's three writes, then commits the transaction, stamps the last-updated
        /// date when the update is approved, and resets the job-info counter fields.
        /// </summary>
        public static bool Commit(ushort jobID, DataSet ds)
        {
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            JobsHelper helperJ = new JobsHelper(manager);
            ActionsHelper helperAc = new ActionsHelper(manager);
            ProjectDataHelper helperP = new ProjectDataHelper(manager);

            #region 更新データのセット

            DataTable dt = new DataTable();

            dt = ds.Tables["JOBS_INFO"];
            helperJ.SetJobData(dt);

            dt = ds.Tables["JOBS_ROUTINE"];
            helperJ.SetJobData(dt);

            dt = ds.Tables["ACT"];
            helperAc.SetActionData(dt);

            #endregion

            #region コミット

            // isDataUpdateApproved ends up holding the value set by the later of the two commit
            // calls.
            bool isDataUpdateApproved;

            //マスターデータのトランザクションに対してコミット
            manager.CommitProjectDataTransaction(out isDataUpdateApproved);

            manager.CommitProjectDataTransaction(out isDataUpdateApproved);
            // The last-updated date changes only when the commit reports the update as approved.
            if (true == isDataUpdateApproved)
                helperP.SetLastUpdatedDate();

            // 件数取得フィールドを初期化する
            manager.DataCounter.initializeJobsInfo();

            #endregion

            // True is returned whatever the approval result was.
            return true;
        }

        /// <summary>
        /// Rolls back the project data transaction and resets the job-info counters the same way
        /// Commit does, so the counters are cleared after either outcome.
        /// </summary>
        public static bool Cancel()
        {
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;

            #region ロールバック

            //マスターデータのトランザクションをロールバック
            manager.RollbackProjectDataTransaction();
            manager.RollbackProjectDataTransaction();

            // 件数取得フィールドを初期化する
            manager.DataCounter.initializeJobsInfo();

            #endregion

            return true;
        }

        /// <summary>
        /// The remaining checks forward unchanged to CommonCheckIF, so this form reaches the shared
        /// validations through its own class.
        /// </summary>
        public static bool IsUpdatedTransactionData()
        {
            return(CommonCheckIF.IsUpdatedTransactionData());
        }

        public static bool IsDeletePostActionNum(ushort jobID, ushort jobActionNum)
        {
            return(CommonCheckIF.IsDeletePostActionNum(jobID, jobActionNum));
        }

        public static bool CheckJobNameDuplicate(out DataSet ds)
        {
            return(CommonCheckIF.CheckJobNameDuplicate(out ds));
        }

        public static bool CheckValidTriggerBuffering(ushort jobID, out DataSet ds)
        {
            return(CommonCheckIF.CheckValidTriggerBuffering(jobID, out ds));
        }

        public static bool CheckTriggerAccessTypeCode(ushort jobID, out DataSet ds)
        {
            return(CommonCheckIF.CheckTriggerAccessTypeCode(jobID, out ds));
        }

        public static bool CheckJobStatusInfo(ushort jobID, out DataSet ds)
        {
            return(CommonCheckIF.CheckJobStatusInfo(jobID, out ds));
        }
    }
}
