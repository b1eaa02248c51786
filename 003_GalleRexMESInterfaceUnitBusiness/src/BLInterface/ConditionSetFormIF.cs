/*
 * Backs the trigger-condition settings form. It loads one condition of a job as a DataSet of seven
 * named tables, takes edited tables back, and then commits or rolls back. Init opens the project
 * data transaction and the PLC data address edit twice each, and Commit or Cancel each close both
 * levels, so Init comes first and exactly one of those two ends the session. Tables go out through
 * TableDefinition.CreateDataTable and BLInterfaceHelper.CommonConvert, and SetData and Commit
 * write back whichever of the same names they find. For jobs whose trigger combination code is 4,
 * a stored order of 5 is shown as 2 and turned back into 5 when saved.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface
{
    /// <summary>
    /// トリガ条件設定フォームIF。
    /// </summary>
    public static class ConditionSetFormIF
    {
        /// <summary>
        /// トリガ条件でのデータセットを返します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">条件ID</param>
        /// <param name="ds">データセット</param>
        /// <param name="order">順序</param>
        /// <returns>true：成功、false：失敗</returns>
        public static bool Init(ushort jobID, ushort conditionID, out DataSet ds, ushort order)
        {
            ds = new DataSet();
            ProjectDataManager aPDManager = BusinessManager.Instance().ProjectDataManager;
            // First of the two transaction levels and PLC edit sessions that Init leaves open. The
            // second pair is opened just before returning, and Commit and Cancel each close two.
            aPDManager.BeginProjectDataTransaction();
            AMDataAddressIF.StartEdit(AddinLayer.Common.TAUse.PLCData);

            TriggerConditionsHelper aAccessor = new TriggerConditionsHelper(aPDManager);
            DataTable aOrgTable = new DataTable();
            DataTable aRetTable = new DataTable();
            DataTable aCndTable;
            // A working copy of the ID, so that a newly added condition's ID replaces 0 here and
            // every later read in this method uses it.
            ushort aCndID = conditionID;

            // 条件IDが0の場合は新規追加
            if (0 == aCndID)
            {
                // AddNewData hands back the new condition ID through aCndID. The order argument is
                // written only in this branch, so for an existing condition it has no effect.
                aAccessor.AddNewData(jobID, out aCndID);
                aAccessor.GetTriggerConditionData(jobID, aCndID, out aCndTable);
                // GetLists returns a List, so indexing [0] throws ArgumentOutOfRangeException if
                // the condition table has no rows.
                TriggerConditionsColumnsData aCondData = TriggerConditionsColumnsData.GetLists(aCndTable)[0];
                aCondData.Order = order;
                // The new order is saved back before any of the sections below read the condition.
                aAccessor.SetTriggerConditionData(aCndTable);
            }
            else
            {
                aAccessor.GetTriggerConditionData(jobID, aCndID, out aCndTable);
            }

            //--トリガ条件
            TableDefinition.CreateDataTable(2, "TRG_CND", out aRetTable);
            // Wrapper on the first condition row. It is used for the order remap below and later
            // attached to the appoint data.
            TriggerConditionsColumnsData aTrgCndClmnsData = TriggerConditionsColumnsData.GetLists(aCndTable)[0];

            // ジョブが状態遷移トリガの場合に順序の設定を変更する
            JobsHelper aJBHelper = new JobsHelper(aPDManager);
            DataTable aJobData = new DataTable();
            aJBHelper.GetJobData(jobID, out aJobData);
            // The job must exist, because Rows[0] on an empty job table throws
            // IndexOutOfRangeException.
            JobsColumnsData aJobcData = new JobsColumnsData(aJobData.Rows[0]);
            // With combination code 4, a stored order of 5 is handed to the form as 2, and SetData
            // and Commit turn 2 back into 5. Here only the first row is checked, whereas GetData
            // checks every row.
            if (4 == aJobcData.TriggerCombinationCode)
            {
                if (5 == aTrgCndClmnsData.Order)
                {
                    aTrgCndClmnsData.Order = 2;
                }
            }

            // The conversion runs after the remap, so the TRG_CND table handed out reflects the
            // adjusted order.
            BLInterfaceHelper.CommonConvert(aCndTable, ref aRetTable);
            // ds gets its own copy, because aRetTable is replaced by CreateDataTable in each
            // following section.
            ds.Tables.Add(aRetTable.Copy());

            //--モニタ条件
            aAccessor.GetTriggerMonitorData(jobID, aCndID, out aOrgTable);
            TableDefinition.CreateDataTable(2, "TRG_MNTR", out aRetTable);
            BLInterfaceHelper.CommonConvert(aOrgTable, ref aRetTable);
            ds.Tables.Add(aRetTable.Copy());

            //--データ受渡条件
            aAccessor.GetTriggerHandshakeData(jobID, aCndID, out aOrgTable);
            TableDefinition.CreateDataTable(2, "TRG_HNDSHK", out aRetTable);
            BLInterfaceHelper.CommonConvert(aOrgTable, ref aRetTable);
            ds.Tables.Add(aRetTable.Copy());

            //--指定時刻条件
            aAccessor.GetTriggerAppointData(jobID, aCndID, out aOrgTable);
            TableDefinition.CreateDataTable(2, "TRG_APPNT", out aRetTable);
            // The appoint table needs at least one row, or [0] throws.
            TriggerAppointColumnsData aTrgAppointData = TriggerAppointColumnsData.GetLists(aOrgTable)[0];
            // The condition data is attached before IsValidData is called on the next line.
            aTrgAppointData.TriggerConditionsData = aTrgCndClmnsData;
            // If the appoint data is not valid, or its type code is 2, all six offsets are
            // cleared. For example, an up offset of 1:30:00 with type code 2 becomes 0:00:00.
            if (!aTrgAppointData.IsValidData() || 2 == aTrgAppointData.AppointTypeCode)
            {
                aTrgAppointData.UpOffHour = 0;
                aTrgAppointData.UpOffMinute = 0;
                aTrgAppointData.UpOffSecond = 0;
                aTrgAppointData.DownOffHour = 0;
                aTrgAppointData.DownOffMinute = 0;
                aTrgAppointData.DownOffSecond = 0;
            }
            // Unlike the other sections, this one writes the normalized appoint row back into
            // project data. The write happens inside the transaction opened at the start of Init.
            aAccessor.SetTriggerAppointData(aOrgTable);
            BLInterfaceHelper.CommonConvert(aOrgTable, ref aRetTable);
            ds.Tables.Add(aRetTable.Copy());

            //--周期条件
            aAccessor.GetTriggerCycleData(jobID, aCndID, out aOrgTable);
            TableDefinition.CreateDataTable(2, "TRG_CYCL", out aRetTable);
            BLInterfaceHelper.CommonConvert(aOrgTable, ref aRetTable);
            ds.Tables.Add(aRetTable.Copy());

            //--単体条件
            aAccessor.GetTriggerUnitData(jobID, aCndID, out aOrgTable);
            TableDefinition.CreateDataTable(2, "TRG_UNT", out aRetTable);
            BLInterfaceHelper.CommonConvert(aOrgTable, ref aRetTable);
            ds.Tables.Add(aRetTable.Copy());

            //--値変化条件
            aAccessor.GetTriggerValueChangeData(jobID, aCndID, out aOrgTable);
            TableDefinition.CreateDataTable(2, "TRG_VLCG", out aRetTable);
            BLInterfaceHelper.CommonConvert(aOrgTable, ref aRetTable);
            ds.Tables.Add(aRetTable.Copy());

            // Second transaction level and edit session. Commit and Cancel close this pair along
            // with the one opened at the start.
            aPDManager.BeginProjectDataTransaction();
            AMDataAddressIF.StartEdit(AddinLayer.Common.TAUse.PLCData);

            // Every path returns true, so the false result described in the summary never occurs
            // here.
            return true;
        }

        /// <summary>
        /// トリガ条件でのデータセットを返します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">条件ID</param>
        /// <param name="ds">データセット</param>
        /// <returns>true：成功、false：失敗</returns>
        public static bool GetData(ushort jobID, ushort conditionID, out DataSet ds)
        {
            ds = new DataSet();
            ProjectDataManager aPDManager = BusinessManager.Instance().ProjectDataManager;

            // Reads without opening a transaction. It adds no new condition and leaves appoint
            // offsets as stored, unlike Init.
            TriggerConditionsHelper aAccessor = new TriggerConditionsHelper(aPDManager);
            DataTable aOrgTable = new DataTable();
            DataTable aRetTable = new DataTable();

            //--トリガ条件
            aAccessor.GetTriggerConditionData(jobID, conditionID, out aOrgTable);
            // The TRG_CND shape is created before the job lookup, and it is filled only after the
            // order remap.
            TableDefinition.CreateDataTable(2, "TRG_CND", out aRetTable);

            // ジョブが状態遷移トリガの場合に順序の設定を修正する
            JobsHelper aJBHelper = new JobsHelper(aPDManager);
            DataTable aJobData = new DataTable();
            aJBHelper.GetJobData(jobID, out aJobData);
            JobsColumnsData aJobcData = new JobsColumnsData(aJobData.Rows[0]);
            if (4 == aJobcData.TriggerCombinationCode)
            {
                // The remap runs over all condition rows. An empty table simply leaves nothing to
                // change, so no index error can occur here.
                List<TriggerConditionsColumnsData> aListTrgCndClmns = TriggerConditionsColumnsData.GetLists(aOrgTable);
                foreach (TriggerConditionsColumnsData aTrgCndClmnsData in aListTrgCndClmns)
                {
                    if (5 == aTrgCndClmnsData.Order)
                    {
                        aTrgCndClmnsData.Order = 2;
                    }
                }
            }

            // The conversion comes after the remap, so a stored order of 5 reaches the form as 2
            // for code-4 jobs.
            BLInterfaceHelper.CommonConvert(aOrgTable, ref aRetTable);

            ds.Tables.Add(aRetTable.Copy());

            //--モニタ条件
            aAccessor.GetTriggerMonitorData(jobID, conditionID, out aOrgTable);
            TableDefinition.CreateDataTable(2, "TRG_MNTR", out aRetTable);
            BLInterfaceHelper.CommonConvert(aOrgTable, ref aRetTable);

            ds.Tables.Add(aRetTable.Copy());

            //--データ受渡条件
            aAccessor.GetTriggerHandshakeData(jobID, conditionID, out aOrgTable);
            TableDefinition.CreateDataTable(2, "TRG_HNDSHK", out aRetTable);
            BLInterfaceHelper.CommonConvert(aOrgTable, ref aRetTable);

            ds.Tables.Add(aRetTable.Copy());

            //--指定時刻条件
            aAccessor.GetTriggerAppointData(jobID, conditionID, out aOrgTable);
            TableDefinition.CreateDataTable(2, "TRG_APPNT", out aRetTable);
            // Appoint data is converted as read, without the offset clearing that Init applies.
            BLInterfaceHelper.CommonConvert(aOrgTable, ref aRetTable);

            ds.Tables.Add(aRetTable.Copy());

            //--周期条件
            aAccessor.GetTriggerCycleData(jobID, conditionID, out aOrgTable);
            TableDefinition.CreateDataTable(2, "TRG_CYCL", out aRetTable);
            BLInterfaceHelper.CommonConvert(aOrgTable, ref aRetTable);

            ds.Tables.Add(aRetTable.Copy());

            //--単体条件
            aAccessor.GetTriggerUnitData(jobID, conditionID, out aOrgTable);
            TableDefinition.CreateDataTable(2, "TRG_UNT", out aRetTable);
            BLInterfaceHelper.CommonConvert(aOrgTable, ref aRetTable);

            ds.Tables.Add(aRetTable.Copy());

            //--値変化条件
            aAccessor.GetTriggerValueChangeData(jobID, conditionID, out aOrgTable);
            TableDefinition.CreateDataTable(2, "TRG_VLCG", out aRetTable);
            BLInterfaceHelper.CommonConvert(aOrgTable, ref aRetTable);

            ds.Tables.Add(aRetTable.Copy());
            // Every path returns true.
            return true;
        }

        /// <summary>
        /// トリガ条件でのデータセットを設定します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">条件ID</param>
        /// <param name="ds">データセット</param>
        /// <returns>true：成功、false：失敗</returns>
        public static bool SetData(ushort jobID, ushort conditionID, DataSet ds)
        {
            // Writes each table found in ds without committing, so the changes become final only
            // through Commit. A name missing from ds yields null from DataTableCollection and that
            // section is skipped.
            ProjectDataManager aPDManager = BusinessManager.Instance().ProjectDataManager;

            TriggerConditionsHelper aAccessor = new TriggerConditionsHelper(aPDManager);
            DataTable aOrgTable = new DataTable();

            //--トリガ条件
            aOrgTable = ds.Tables["TRG_CND"];
            if (aOrgTable != null)
            {
                // ジョブが状態遷移トリガの場合に順序の設定を変更する
                JobsHelper aJBHelper = new JobsHelper(aPDManager);
                DataTable aJobData;
                aJBHelper.GetJobData(jobID, out aJobData);
                JobsColumnsData aJobcData = new JobsColumnsData(aJobData.Rows[0]);
                // The remap is made on a copy, so the caller's TRG_CND table keeps showing 2 after
                // saving.
                DataTable aTmpTable = aOrgTable.Copy();
                if (4 == aJobcData.TriggerCombinationCode)
                {
                    foreach (DataRow aRow in aTmpTable.Rows)
                    {
                        // The cast needs ODR to hold a ushort. DBNull or any other stored type
                        // throws InvalidCastException.
                        if (2 == (ushort)aRow["ODR"])
                        {
                            // This reverses the read-side mapping. For example, a row with ODR 2
                            // in a code-4 job is stored as 5.
                            aRow["ODR"] = 5;
                        }
                    }
                }

                // The copy, not the caller's table, is what reaches project data.
                aAccessor.SetTriggerConditionData(aTmpTable);
            }

            //--モニタ条件
            aOrgTable = ds.Tables["TRG_MNTR"];
            if (aOrgTable != null)
            {
                aAccessor.SetTriggerMonitorData(aOrgTable);
            }

            //--データ受渡条件
            aOrgTable = ds.Tables["TRG_HNDSHK"];
            if (aOrgTable != null)
            {
                aAccessor.SetTriggerHandshakeData(aOrgTable);
            }

            //--指定時刻条件
            aOrgTable = ds.Tables["TRG_APPNT"];
            if (aOrgTable != null)
            {
                aAccessor.SetTriggerAppointData(aOrgTable);
            }

            //--周期条件
            aOrgTable = ds.Tables["TRG_CYCL"];
            if (aOrgTable != null)
            {
                aAccessor.SetTriggerCycleData(aOrgTable);
            }

            //--単体条件
            aOrgTable = ds.Tables["TRG_UNT"];
            if (aOrgTable != null)
            {
                aAccessor.SetTriggerUnitData(aOrgTable);
            }

            //--値変化条件
            aOrgTable = ds.Tables["TRG_VLCG"];
            if (aOrgTable != null)
            {
                aAccessor.SetTriggerValueChangeData(aOrgTable);
            }
            // Every path returns true, even when ds contains none of the seven tables.
            return true;
        }

        /// <summary>
        /// データセットのデータをコミットします。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">条件ID</param>
        /// <param name="ds">データセット</param>
        /// <returns>true:成功、false：失敗</returns>
        public static bool Commit(ushort jobID, ushort conditionID, DataSet ds)
        {
            // Repeats the writes of SetData for whichever tables are present, then commits both
            // transaction levels that Init opened.
            ProjectDataManager aPDManager = BusinessManager.Instance().ProjectDataManager;
            TriggerConditionsHelper aAccessor = new TriggerConditionsHelper(aPDManager);
            ProjectDataHelper aHelper = new ProjectDataHelper(aPDManager);

            DataTable aOrgTable = new DataTable();

            //--トリガ条件
            aOrgTable = ds.Tables["TRG_CND"];
            if (aOrgTable != null)
            {
                // ジョブが状態遷移トリガの場合に順序の設定を変更する
                JobsHelper aJBHelper = new JobsHelper(aPDManager);
                DataTable aJobData;
                aJBHelper.GetJobData(jobID, out aJobData);
                JobsColumnsData aJobcData = new JobsColumnsData(aJobData.Rows[0]);
                // As in SetData, the remap is applied to a copy, leaving the caller's table at 2.
                DataTable aTmpTable = aOrgTable.Copy();
                if (4 == aJobcData.TriggerCombinationCode)
                {
                    foreach (DataRow aRow in aTmpTable.Rows)
                    {
                        if (2 == (ushort)aRow["ODR"])
                        {
                            aRow["ODR"] = 5;
                        }
                    }
                }
                // The remapped copy is written before the commits below, so it is included in
                // them.
                aAccessor.SetTriggerConditionData(aTmpTable);
            }

            //--モニタ条件
            aOrgTable = ds.Tables["TRG_MNTR"];
            if (aOrgTable != null)
            {
                aAccessor.SetTriggerMonitorData(aOrgTable);
            }

            //--データ受渡条件
            aOrgTable = ds.Tables["TRG_HNDSHK"];
            if (aOrgTable != null)
            {
                aAccessor.SetTriggerHandshakeData(aOrgTable);
            }

            //--指定時刻条件
            aOrgTable = ds.Tables["TRG_APPNT"];
            if (aOrgTable != null)
            {
                aAccessor.SetTriggerAppointData(aOrgTable);
            }

            //--周期条件
            aOrgTable = ds.Tables["TRG_CYCL"];
            if (aOrgTable != null)
            {
                aAccessor.SetTriggerCycleData(aOrgTable);
            }

            //--単体条件
            aOrgTable = ds.Tables["TRG_UNT"];
            if (aOrgTable != null)
            {
                aAccessor.SetTriggerUnitData(aOrgTable);
            }

            //--値変化条件
            aOrgTable = ds.Tables["TRG_VLCG"];
            if (aOrgTable != null)
            {
                aAccessor.SetTriggerValueChangeData(aOrgTable);
            }

            bool bDataChanged;
            // bDataChanged from this first commit is overwritten by the second call.
            aPDManager.CommitProjectDataTransaction(out bDataChanged);
            // 呼び出し元の前のトランザクションを完結させる
            aPDManager.CommitProjectDataTransaction(out bDataChanged);
            // Only the second commit's flag decides whether the last-updated date is set.
            if (bDataChanged)
            {
                aHelper.SetLastUpdatedDate();
            }

            // Two FinishEdit calls match the two StartEdit calls made in Init.
            AMDataAddressIF.FinishEdit(AddinLayer.Common.TAUse.PLCData);

            // 呼び出し元の前のトランザクションを完結させる
            AMDataAddressIF.FinishEdit(AddinLayer.Common.TAUse.PLCData);

            // Every path returns true.
            return true;
        }

        /// <summary>
        /// ロールバックします。
        /// </summary>
        /// <returns>true:成功、false：失敗</returns>
        public static bool Cancel()
        {
            ProjectDataManager aPDManager = BusinessManager.Instance().ProjectDataManager;
            // Two rollbacks match the two transaction levels opened by Init. No tables are written
            // first, so edits written by Init or SetData are what is rolled back.
            aPDManager.RollbackProjectDataTransaction();
            // 呼び出し元の前のトランザクションを完結させる
            aPDManager.RollbackProjectDataTransaction();

            // Two CancelEdit calls match the two StartEdit calls from Init.
            AMDataAddressIF.CancelEdit(AddinLayer.Common.TAUse.PLCData);
            // 呼び出し元の前のトランザクションを完結させる
            AMDataAddressIF.CancelEdit(AddinLayer.Common.TAUse.PLCData);

            // Every path returns true.
            return true;
        }

        /// <summary>
        /// トリガー条件にモニタ条件が設定されているかをチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">条件ID</param>
        /// <param name="ds">チェック結果データ</param>
        /// <returns>true：チェックOK、false：チェックNG</returns>
        public static bool CheckTriggerMonitoring(ushort jobID, ushort conditionID, out DataSet ds)
        {
            // Forwards straight to CommonCheckIF. This and the other check methods below add no
            // logic of their own, and their results come entirely from CommonCheckIF.
            return CommonCheckIF.CheckTriggerMonitoring(jobID, conditionID, out ds);
        }

        /// <summary>
        /// トリガー条件に値変化条件が設定されているかをチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">条件ID</param>
        /// <param name="ds">チェック結果データ</param>
        /// <returns>true：チェックOK、false：チェックNG</returns>
        public static bool CheckTriggerValueChange(ushort jobID, ushort conditionID, out DataSet ds)
        {
            return CommonCheckIF.CheckTriggerValueChange(jobID, conditionID, out ds);
        }

        /// <summary>
        /// トリガー条件にデータ受渡条件が設定されているかをチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">条件ID</param>
        /// <param name="ds">チェック結果データ</param>
        /// <returns>true：チェックOK、false：チェックNG</returns>
        public static bool CheckTriggerHandShake(ushort jobID, ushort conditionID, out DataSet ds)
        {
            return CommonCheckIF.CheckTriggerHandShake(jobID, conditionID, out ds);
        }

        /// <summary>
        /// トリガー条件の組合せ設定を行うかチェックする
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">チェック結果データ</param>
        /// <returns>true：チェックOK、false：チェックNG</returns>
        public static bool CheckTriggerCombination(ushort jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckTriggerCombination(jobID, out ds);
        }

        /// <summary>
        /// トリガに設定出来る緩衝条件のチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">チェック結果データ</param>
        /// <returns>true：チェックOK、false：チェックNG</returns>
        public static bool CheckValidTriggerBuffering(ushort jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckValidTriggerBuffering(jobID, out ds);
        }

        /// <summary>
        /// トリガーのアクセス種別がビット、デバイアス種別がビットとなっているかのチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">チェック結果データ</param>
        /// <returns>true：チェックOK、false：チェックNG</returns>
        public static bool CheckTriggerAccessTypeCode(ushort jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckTriggerAccessTypeCode(jobID, out ds);
        }

        /// <summary>
        /// トリガー監視のアクセス種別がビットになっていないかをチェックする。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">チェック結果データ</param>
        /// <returns>true：チェックOK、false：チェックNG</returns>
        public static bool CheckConditionTypeDataAccess(ushort jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckConditionTypeDataAccess(jobID, out ds);
        }
        
        /// <summary>
        /// アクセス種別が不正になっていないかをチェックする。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>true：チェックOK、false：チェックNG</returns>
        public static bool IsValidAccessTypeCode(ushort jobID)
        {
            return CommonCheckIF.IsValidAccessTypeCode(jobID);
        }

        /// <summary>
        /// トリガ部を変更できるかを調べる。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>true：トリガ部は変更できる。false：トリガ部は変更できない。</returns>
        public static bool IsTriggerJudgementDefault(ushort jobID)
        {
            return CommonCheckIF.IsTriggerJudgementDefault(jobID);
        }

        /// <summary>
        /// アクセス種別を初期化する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>true：初期化OK、false：初期化NG</returns>
        public static bool InitializeAccessTypeCode(ushort jobID)
        {
            return CommonCheckIF.InitializeAccessTypeCode(jobID);
        }

        /// <summary>
        /// 全ジョブの状態情報が正しく設定されているかチェック
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="ds">チェック結果データ</param>
        /// <returns>true：チェックOK、false：チェックNG</returns>
        public static bool CheckJobStatusInfo(ushort jobID, out DataSet ds)
        {
            return CommonCheckIF.CheckJobStatusInfo(jobID, out ds);
        }

        /// <summary>
        /// トランザクションデータの情報が正しく設定されていればTrue
        /// </summary>
        /// <returns>true：トランザクションデータの情報が正しく設定 false：トランザクションデータの情報が不正</returns>
        public static bool IsUpdatedTransactionData()
        {
            return CommonCheckIF.IsUpdatedTransactionData();
        }

    }
}
