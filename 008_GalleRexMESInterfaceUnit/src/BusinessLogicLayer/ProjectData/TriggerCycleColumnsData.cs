/*
 * Wraps one row of the TRG_CYCL table, which holds the timing of a trigger condition: a cycle
 * type, a cycle time, a base time and an interval with its unit code. The linked
 * TriggerConditionsColumnsData decides whether the row is in use at all, because IsValidData
 * accepts only condition type 3. OptimaizeData relies on that decision to reset the whole row or
 * to clear just the fields the chosen cycle type ignores. ChangeID follows the same job and
 * condition ID remapping as the condition class.
 */
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// トリガ条件／サイクルデータクラス
    /// </summary>
    internal class TriggerCycleColumnsData:ColumnsData
    {
        /// <summary>
        /// トリガ条件
        /// </summary>
        TriggerConditionsColumnsData m_triggerConditionsData;

        /// <summary>
        /// トリガ条件
        /// </summary>
        public TriggerConditionsColumnsData TriggerConditionsData
        {
            get { return m_triggerConditionsData; }
            set { m_triggerConditionsData = value; }
        }

        /// <summary>
        /// ジョブID
        /// </summary>
        public ushort JobId
        {
            // Every property reads and writes the wrapped row's column directly, with ToUInt16
            // converting the stored value.
            get { return ToUInt16(m_row["JB_ID"]); }
            set { m_row["JB_ID"] = value; }
        }

        /// <summary>
        /// 条件ID
        /// </summary>
        public ushort ConditionId
        {
            get { return ToUInt16(m_row["CND_ID"]); }
            set { m_row["CND_ID"] = value; }
        }

        /// <summary>
        /// サイクル起動方法区分
        /// </summary>
        public ushort CycleTypeCode
        {
            get { return ToUInt16(m_row["CYCL_TYP_CD"]); }
            set { m_row["CYCL_TYP_CD"] = value; }
        }

        /// <summary>
        /// サイクル時(1～32,767ms)
        /// </summary>
        public ushort CycleTime
        {
            get { return ToUInt16(m_row["CYCL_TM"]); }
            set { m_row["CYCL_TM"] = value; }
        }

        /// <summary>
        /// 基準時(時)
        /// </summary>
        public ushort BaseHour
        {
            get { return ToUInt16(m_row["BS_HR"]); }
            set { m_row["BS_HR"] = value; }
        }

        /// <summary>
        /// 基準時(分)
        /// </summary>
        public ushort BaseMinute
        {
            get { return ToUInt16(m_row["BS_MIN"]); }
            set { m_row["BS_MIN"] = value; }
        }

        /// <summary>
        /// 基準時(秒)
        /// </summary>
        public ushort BaseSecond
        {
            get { return ToUInt16(m_row["BS_SEC"]); }
            set { m_row["BS_SEC"] = value; }
        }

        /// <summary>
        /// 実行間隔時間
        /// </summary>
        public ushort IntervalTime
        {
            get { return ToUInt16(m_row["INTVL_TM"]); }
            set { m_row["INTVL_TM"] = value; }
        }

        /// <summary>
        /// 実行間隔時間単位区分
        /// </summary>
        public ushort IntervalTimeCode
        {
            get { return ToUInt16(m_row["INTVL_TM_CD"]); }
            set { m_row["INTVL_TM_CD"] = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TriggerCycleColumnsData()
        {
            DataTable dt;
            // Uses the same detached-row pattern as TriggerConditionsColumnsData, with the
            // TRG_CYCL schema.
            TableDefinition.CreateDataTable(1, "TRG_CYCL", out dt);
            Row = dt.NewRow();

            // Only this constructor creates the linked condition. The DataRow constructor leaves
            // it null, and IsValidData and OptimaizeData dereference it, so TriggerConditionsData
            // must be set first.
            m_triggerConditionsData = new TriggerConditionsColumnsData();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="row">行インスタンス</param>
        public TriggerCycleColumnsData(DataRow row)
        {
            Row = row;
        }

        /// <summary>
        /// TriggerCycleColumnsDataクラスのリストを作成（ staticメソッド ）
        /// </summary>
        /// <param name="dt">テーブルデータ</param>
        /// <returns>変換後のTriggerCycleColumnsDataクラスのリスト</returns>
        public static List<TriggerCycleColumnsData> GetLists(DataTable dt)
        {
            var lists = new List<TriggerCycleColumnsData>();
            foreach (DataRow row in dt.Rows)
            {
                lists.Add(new TriggerCycleColumnsData(row));
            }

            return lists;
        }

        /// <summary>
        /// データを初期化 
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">条件ID</param>
        public void InitializeData(ushort jobID, ushort conditionID)
        {
            // Sets the defaults: cycle type 1, cycle time 1, base time 0:00:00, interval 1 with
            // unit code 1. OptimaizeData resets fields to these same values.
            JobId = jobID;
            ConditionId = conditionID;
            CycleTypeCode = 1;
            CycleTime = 1;
            BaseHour = 0;
            BaseMinute = 0;
            BaseSecond = 0;
            IntervalTime = 1;
            IntervalTimeCode = 1;
        }

        /// <summary>
        /// データを最適化
        /// </summary>
        public override void OptimaizeData()
        {
            // If the linked condition is not type 3, every field except the two IDs returns to its
            // default and no further clearing is needed.
            if (!IsValidData())
            {
                InitializeData(JobId, ConditionId);
                return;
            }

            // Clears whichever fields the current cycle type does not use. Type 1 keeps CycleTime
            // and resets the base time and interval, type 2 keeps those and resets CycleTime to 1,
            // and any other type resets both groups.
            if (1 != CycleTypeCode)
            {
                CycleTime = 1;
            }
            if (2 != CycleTypeCode)
            {
                BaseHour = 0;
                BaseMinute = 0;
                BaseSecond = 0;
                IntervalTime = 1;
                IntervalTimeCode = 1;
            }
        }

        /// <summary>
        /// ID増減データ変更処理
        /// </summary>
        /// <param name="changeIDinfo">ID増減情報</param>
        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            TriggerConditionsChangedIDInfo triggerConditionsChangedInfo;
            // As in TriggerConditionsColumnsData, the condition is remapped with the old JobId
            // before the job ID itself changes, so the lookup uses the pair the mapping was built
            // from.
            triggerConditionsChangedInfo = TriggerConditionsChangedIDInfo.GetTriggerConditionsChangedIDInfo(changeIDinfo);
            if (null != triggerConditionsChangedInfo)
            {
                if (triggerConditionsChangedInfo.GetNewID(JobId, ConditionId))
                {
                    ConditionId = triggerConditionsChangedInfo.NewTrigerConditionID;
                }
            }

            JobsChangedIDInfo jobsChangedInfo;
            jobsChangedInfo = JobsChangedIDInfo.GetJobsChangedIDInfo(changeIDinfo);
            if (null != jobsChangedInfo)
            {
                if (jobsChangedInfo.GetNewID(JobId))
                {
                    JobId = jobsChangedInfo.NewJobID;
                }
            }
        }
        /// <summary>
        /// 利用可能なデータか?
        /// </summary>
        /// <returns>
        /// true:利用可能です
        /// </returns>
        public bool IsValidData()
        {
            // The row is usable only when the linked condition's type is 3.
            return m_triggerConditionsData.IsValidConditionTypeCode(3);
        }
    }
}
