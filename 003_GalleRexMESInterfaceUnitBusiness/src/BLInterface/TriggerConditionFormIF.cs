/*
 * Loads and saves a job's trigger settings for a form, passing the job row, its condition list and
 * the per-type trigger tables as one DataSet of rigid tables. On load, stored codes are turned
 * into form codes: a TRIGGER_AND job with a valid handshake is given TRGHNDSHK, and in ORDER jobs
 * the handshake order becomes the second order. SetData and Commit turn these codes back before
 * writing. Both write into the ProjectDataManager's open transaction; Commit then commits and
 * resets the job change flags, and Cancel rolls back. IsValidAccessTypeCode with a DataSet tests
 * trial edits inside a transaction that it rolls back itself.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    public static class TriggerConditionFormIF
    {
        /// <summary>
        /// Requires the job to exist: Rows[0] of the job table is read without a check, so an empty
        /// result throws IndexOutOfRangeException.
        /// </summary>
        public static bool GetData(ushort jobID, out DataSet ds)
        {
            ds = new DataSet();

            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            JobsHelper jobHelper = new JobsHelper(manager);
            TriggerConditionsHelper tcHelper = new TriggerConditionsHelper(manager);

            DataTable sourceTable = new DataTable();
            DataTable jobTable = new DataTable();
            DataTable destTable = new DataTable();

            //JOB情報設定
            jobHelper.GetJobData(jobID, out jobTable);
            JobsColumnsData job = new JobsColumnsData(jobTable.Rows[0]);
            List<TriggerHandshakeColumnsData> handshakes = tcHelper.GetTriggerHandshakeValidData(jobID);
            // Only the first valid handshake is tested, and with an empty list the Count check
            // stops the index from being read. The code is changed on the job wrapper before
            // jobTable is converted below.
            if ((ushort)TriggerJobCombCode.TRIGGER_AND == job.TriggerCombinationCode && 0 < handshakes.Count
                && handshakes[0].IsValidData())
            {
                job.TriggerCombinationCode = (ushort)TriggerJobCombCode.TRGHNDSHK;
            }
            TableDefinition.CreateDataTable((ushort)TableType.Rigid, "JOBS_INFO", out destTable);
            BLInterfaceHelper.CommonConvert(jobTable, ref destTable);
            ds.Tables.Add(destTable.Copy());

            //JOB_CONDITION設定
            TableDefinition.CreateDataTable((ushort)TableType.Rigid, "JOBS_CONDITION", out destTable);
            // JOBS_CONDITION is built from the same job table as JOBS_INFO; only the template
            // differs.
            BLInterfaceHelper.CommonConvert(jobTable, ref destTable);
            ds.Tables.Add(destTable.Copy());

            //JOB_CONDITION_LIST設定
            tcHelper.GetTriggerConditionData(jobID, out sourceTable);
            TableDefinition.CreateDataTable((ushort)TableType.Rigid, "JOBS_CONDITION_LIST", out destTable);
            List<TriggerConditionsColumnsData> trgConditions = TriggerConditionsColumnsData.GetLists(sourceTable);
            // For ORDER jobs the handshake order is shown to the form as the second order, and
            // SetData turns Order_Second back into Order_Handshake. The change is made on the list
            // from GetLists before sourceTable is converted.
            if ((ushort)TriggerJobCombCode.ORDER == job.TriggerCombinationCode)
            {
                foreach (TriggerConditionsColumnsData trgCondition in trgConditions)
                {
                    if ((ushort)TriggerConditions.Order_Handshake == trgCondition.Order)
                    {
                        trgCondition.Order = (ushort)TriggerConditions.Order_Second;
                    }
                }
            }
            BLInterfaceHelper.CommonConvert(sourceTable, ref destTable);
            ds.Tables.Add(destTable.Copy());

            //TRG_MNTR設定
            tcHelper.GetTriggerMonitorData(jobID, out sourceTable);
            // Each trigger-type table from here on follows the same fetch, template, convert and
            // copy sequence, reusing sourceTable for every fetch.
            TableDefinition.CreateDataTable((ushort)TableType.Rigid, "TRG_MNTR", out destTable);
            BLInterfaceHelper.CommonConvert(sourceTable, ref destTable);
            ds.Tables.Add(destTable.Copy());

            //TRG_HNDSHK設定
            tcHelper.GetTriggerHandshakeData(jobID, out sourceTable);
            TableDefinition.CreateDataTable((ushort)TableType.Rigid, "TRG_HNDSHK", out destTable);
            BLInterfaceHelper.CommonConvert(sourceTable, ref destTable);
            ds.Tables.Add(destTable.Copy());

            //TRG_APPNT設定
            tcHelper.GetTriggerAppointData(jobID, out sourceTable);
            TableDefinition.CreateDataTable((ushort)TableType.Rigid, "TRG_APPNT", out destTable);
            BLInterfaceHelper.CommonConvert(sourceTable, ref destTable);
            ds.Tables.Add(destTable.Copy());

            //TRG_CYCL設定
            tcHelper.GetTriggerCycleData(jobID, out sourceTable);
            TableDefinition.CreateDataTable((ushort)TableType.Rigid, "TRG_CYCL", out destTable);
            BLInterfaceHelper.CommonConvert(sourceTable, ref destTable);
            ds.Tables.Add(destTable.Copy());

            //TRG_UNT設定
            tcHelper.GetTriggerUnitData(jobID, out sourceTable);
            TableDefinition.CreateDataTable((ushort)TableType.Rigid, "TRG_UNT", out destTable);
            BLInterfaceHelper.CommonConvert(sourceTable, ref destTable);
            ds.Tables.Add(destTable.Copy());

            //TRG_VLCG設定
            tcHelper.GetTriggerValueChangeData(jobID, out sourceTable);
            TableDefinition.CreateDataTable((ushort)TableType.Rigid, "TRG_VLCG", out destTable);
            BLInterfaceHelper.CommonConvert(sourceTable, ref destTable);
            ds.Tables.Add(destTable.Copy());

            return true;
        }
        /// <summary>
        /// Writes the form's tables into the open transaction without committing. JOBS_INFO,
        /// JOBS_CONDITION and JOBS_CONDITION_LIST must be present, and a missing condition list
        /// throws NullReferenceException at Copy. TRG_HNDSHK is optional.
        /// </summary>
        public static bool SetData(ushort jobID, DataSet ds)
        {
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            JobsHelper jobHelper = new JobsHelper(manager);
            TriggerConditionsHelper tcHelper = new TriggerConditionsHelper(manager);

            DataTable ddb = new DataTable();
            ddb = ds.Tables["JOBS_INFO"];
            jobHelper.SetJobData(ddb);

            ddb = ds.Tables["JOBS_CONDITION"];
            jobHelper.SetJobData(ddb);

            //とりあえずTRG_HNDSHKテーブルが存在するならば登録
            ddb = ds.Tables["TRG_HNDSHK"];
            if (null != ddb)
            {
                tcHelper.SetTriggerHandshakeData(ddb);
            }

            //JOBS_CONDITION_LIST設定
            ddb = ds.Tables["JOBS_CONDITION_LIST"];
            JobsHelper jobHelper2 = new JobsHelper(manager);
            DataTable ddb0 = new DataTable();
            // The job is read again through the manager after the JOBS_* writes above, and its
            // combination code decides how the condition list is translated.
            jobHelper2.GetJobData(jobID, out ddb0);
            JobsColumnsData job = new JobsColumnsData(ddb0.Rows[0]);
            // The translations below work on a copy, so the caller's JOBS_CONDITION_LIST keeps the
            // form's order values.
            DataTable ddbc = ddb.Copy();
            if ((ushort)TriggerJobCombCode.ORDER == job.TriggerCombinationCode)
            {
                foreach (DataRow row in ddbc.Rows)
                {
                    // row["ODR"] is unboxed straight to ushort, so the column must hold UInt16
                    // values; any other type, or DBNull, throws InvalidCastException.
                    if ((ushort)TriggerConditions.Order_Second == (ushort)row["ODR"])
                    {
                        row["ODR"] = (ushort)TriggerConditions.Order_Handshake;
                    }
                }
            }
            // Reverses GetData's form code: when the list holds at least one handshake condition
            // with DLT_FG 0, the job is stored as TRIGGER_AND. If every handshake row is flagged
            // deleted, the job keeps TRGHNDSHK.
            if ((ushort)TriggerJobCombCode.TRGHNDSHK == job.TriggerCombinationCode)
            {
                var y = from trg in ddbc.AsEnumerable()
                        where trg.Field<UInt16>("CND_TYP_CD") == (ushort)ConditionTypeCode.TRIGGER_HAND_SHAKE && trg.Field<UInt16>("DLT_FG") == 0
                        select trg;
                if (0 < y.Count())
                {
                    job.TriggerCombinationCode = (ushort)TriggerJobCombCode.TRIGGER_AND;
                    jobHelper.SetJobData(ddb0);
                }
            }
            // The translated copy, not the caller's table, is what reaches the helper.
            tcHelper.SetTriggerConditionData(ddbc);
            return true;
        }
        /// <summary>
        /// Runs the same writes and translations as SetData, then commits. The change flags are
        /// reset whether or not the commit reported changes.
        /// </summary>
        public static bool Commit(ushort jobID, DataSet ds)
        {
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            JobsHelper jobHelper = new JobsHelper(manager);
            TriggerConditionsHelper tcHelper = new TriggerConditionsHelper(manager);
            ProjectDataHelper pdHelper = new ProjectDataHelper(manager);

            DataTable ddb = new DataTable();
            ddb = ds.Tables["JOBS_INFO"];
            jobHelper.SetJobData(ddb);

            ddb = ds.Tables["JOBS_CONDITION"];
            jobHelper.SetJobData(ddb);

            //とりあえずTRG_HNDSHKテーブルが存在するならば登録
            ddb = ds.Tables["TRG_HNDSHK"];
            if (null != ddb)
            {
                tcHelper.SetTriggerHandshakeData(ddb);
            }

            //JOBS_CONDITION_LIST設定
            ddb = ds.Tables["JOBS_CONDITION_LIST"];
            JobsHelper jobHelper2 = new JobsHelper(manager);
            DataTable ddb0 = new DataTable();
            jobHelper2.GetJobData(jobID, out ddb0);
            JobsColumnsData job = new JobsColumnsData(ddb0.Rows[0]);
            DataTable ddbc = ddb.Copy();
            if ((ushort)TriggerJobCombCode.ORDER == job.TriggerCombinationCode)
            {
                foreach (DataRow row in ddbc.Rows)
                {
                    if ((ushort)TriggerConditions.Order_Second == (ushort)row["ODR"])
                    {
                        row["ODR"] = (ushort)TriggerConditions.Order_Handshake;
                    }
                }
            }
            if ((ushort)TriggerJobCombCode.TRGHNDSHK == job.TriggerCombinationCode)
            {
                var y = from trg in ddbc.AsEnumerable()
                        where trg.Field<UInt16>("CND_TYP_CD") == (ushort)ConditionTypeCode.TRIGGER_HAND_SHAKE && trg.Field<UInt16>("DLT_FG") == 0
                        select trg;
                if (0 < y.Count())
                {
                    job.TriggerCombinationCode = (ushort)TriggerJobCombCode.TRIGGER_AND;
                    jobHelper.SetJobData(ddb0);
                }
            }
            tcHelper.SetTriggerConditionData(ddbc);

            bool commit;
            manager.CommitProjectDataTransaction(out commit);
            manager.CommitProjectDataTransaction(out commit);       //明示的にコミットを2回呼びます。これはインタフェースを呼んだという証。
            // Only the flag from the second commit call decides whether the last-updated date is
            // set.
            if (commit)
            {
                pdHelper.SetLastUpdatedDate();
            }

            manager.DataCounter.initializeJobsInfo();       // 変更フラグの初期化
            return true;
        }
        /// <summary>
        /// Discards uncommitted writes and, like Commit, resets the job change flags. It returns
        /// true without reporting whether anything was rolled back.
        /// </summary>
        public static bool Cancel()
        {
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            manager.RollbackProjectDataTransaction();       //明示的にロールバック2回
            manager.RollbackProjectDataTransaction();       //明示的にロールバック2回

            manager.DataCounter.initializeJobsInfo();       // 変更フラグの初期化
            return true;
        }

        public static bool IsUpdatedTransactionData()
        {
            return CommonCheckIF.IsUpdatedTransactionData();
        }

        public static bool CheckJobNameDuplicate(out DataSet ds)
        {
            return CommonCheckIF.CheckJobNameDuplicate(out ds);
        }


        public static bool CheckValidTriggerBuffering(ushort jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckValidTriggerBuffering(jobID, out ds);
        }
        public static bool CheckTriggerAccessTypeCode(ushort jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckTriggerAccessTypeCode(jobID, out ds);
        }

        public static bool IsValidAccessTypeCode(ushort jobID)
        {
            return CommonCheckIF.IsValidAccessTypeCode(jobID);
        }
        /// <summary>
        /// Checks the access type against the form's unsaved edits: SetData applies ds inside a new
        /// transaction, the check runs, and the rollback discards the trial writes so the stored
        /// data is left as before. When ds is null, only the stored data is checked.
        /// </summary>
        public static bool IsValidAccessTypeCode(ushort jobID, DataSet ds)
        {
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            manager.BeginProjectDataTransaction();
            if (null != ds)
            {
                SetData(jobID, ds);
            }
            bool ret = CommonCheckIF.IsValidAccessTypeCode(jobID);
            manager.RollbackProjectDataTransaction();
            return ret;
        }

        public static bool IsTriggerJudgementDefault(ushort jobID)
        {
            return CommonCheckIF.IsTriggerJudgementDefault(jobID);
        }
        public static bool InitializeAccessTypeCode(ushort jobID)
        {
            return CommonCheckIF.InitializeAccessTypeCode(jobID);
        }
        public static bool UpdateTriggerAppointTypeCode(ushort jobID, ushort conditionID)
        {
            return false;
        }
        public static bool UpdateTriggerAppointDownOffTime(ushort jobID, ushort conditionID)
        {
            return false;
        }
        public static bool CheckJobStatusInfo(ushort jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckJobStatusInfo(jobID, out ds);
        }
        /// <summary>
        /// Adds a new condition for the job, reads it back by the returned ID, and marks it as a
        /// first-order handshake condition before writing it; nothing is committed here.
        /// GetLists(data)[0] assumes the read-back returns at least one row.
        /// </summary>
        public static bool CreateTriggerHandshake(ushort jobID, out ushort conditionID)
        {
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            TriggerConditionsHelper helper = new TriggerConditionsHelper(manager);
            helper.AddNewData(jobID, out conditionID);
            DataTable data;
            helper.GetTriggerConditionData(jobID, conditionID, out data);
            TriggerConditionsColumnsData trg = TriggerConditionsColumnsData.GetLists(data)[0];
            trg.ConditionTypeCode = (ushort)ConditionTypeCode.TRIGGER_HAND_SHAKE;
            trg.Order = (ushort)TriggerConditions.Order_First;
            helper.SetTriggerConditionData(data);
            return true;
        }
        /// <summary>
        /// Soft delete: each condition row for jobID and conditionID is flagged as deleted and
        /// written back rather than removed. With no matching rows the loop does nothing and true
        /// is still returned.
        /// </summary>
        public static bool DeleteTriggerHandshake(ushort jobID, ushort conditionID)
        {
            ProjectDataManager manager = BusinessManager.Instance().ProjectDataManager;
            TriggerConditionsHelper helper = new TriggerConditionsHelper(manager);
            DataTable data;
            helper.GetTriggerConditionData(jobID, conditionID, out data);
            List<TriggerConditionsColumnsData> trgs = TriggerConditionsColumnsData.GetLists(data);
            foreach (TriggerConditionsColumnsData trg in trgs)
            {
                trg.DeleteFlg = (ushort)DeleteFlags.Deleted;
            }            
            helper.SetTriggerConditionData(data);
            return true;
        }
        public static bool CheckConditionTypeDataAccess(ushort jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckConditionTypeDataAccess(jobID, out ds);
        }
        public static bool CheckTriggerHandShake(ushort jobID, ushort conditionID, out DataSet ds)
        {
            return CommonCheckIF.CheckTriggerHandShake(jobID, conditionID, out ds);
        }
    }
}
