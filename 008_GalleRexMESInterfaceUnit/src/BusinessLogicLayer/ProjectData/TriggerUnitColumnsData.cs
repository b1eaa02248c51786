/*
 * Wraps one trigger-unit DataRow as typed ushort properties and remaps the IDs that row refers to.
 * Rows come either from a fresh row shaped by the TRG_UNT table definition or from an existing
 * table through GetLists. OptimaizeData resets the flags that do not apply to the current unit
 * state code, and falls back to InitializeData when the attached trigger condition data is not
 * valid. ChangeID rewrites condition and job IDs using the change records, which are built from
 * the record and key types defined below.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// トリガーユニット情報の各カラムデータを扱うクラス
    /// </summary>
    internal class TriggerUnitColumnsData : ColumnsData
    {
        /// <summary>
        /// Only the parameterless constructor fills this. A row wrapped by the DataRow constructor
        /// leaves it null until TriggerConditionsData is set, and IsValidData reads it directly.
        /// </summary>
        private TriggerConditionsColumnsData m_triggerConditionsData;

        /// <summary>
        /// トリガー条件カラムデータを取得・設定する
        /// </summary>
        public TriggerConditionsColumnsData TriggerConditionsData
        {
            get
            {
                return m_triggerConditionsData;
            }
            set
            {
                m_triggerConditionsData = value;
            }
        }

        public ushort JobId
        {
    　　　　get
            {
                return ToUInt16(m_row["JB_ID"]);　　
            }
            set
            {
                m_row["JB_ID"] = value;
            }
　　    }

        public ushort ConditionId
        {
            get
            {
                return ToUInt16(m_row["CND_ID"]);
            }
            set
            {
                m_row["CND_ID"] = value;
            }
        }

        public ushort UnitStateCode
        {
            get
            {
                return ToUInt16(m_row["UNT_STT_CD"]);
            }
            set
            {
                m_row["UNT_STT_CD"] = value;
            }
        }

        public ushort StartJobFlg
        {
            get
            {
                return ToUInt16(m_row["STRT_JB_FG"]);
            }
            set
            {
                m_row["STRT_JB_FG"] = value;
            }
        }

        public ushort RestartJobFlg
        {
            get
            {
                return ToUInt16(m_row["RSTRT_JB_FG"]);
            }
            set
            {
                m_row["RSTRT_JB_FG"] = value;
            }
        }

        public ushort ChangeStateCode
        {
            get
            {
                return ToUInt16(m_row["CHNG_STT_CD"]);
            }
            set
            {
                m_row["CHNG_STT_CD"] = value;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TriggerUnitColumnsData()
        {
            DataTable dataTable = new DataTable();
            // Builds an empty table with the TRG_UNT layout so that NewRow gives a row with the
            // right columns. The row is not added to that table.
            GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.TableDefinition.CreateDataTable(1, "TRG_UNT", out dataTable);
            Row = dataTable.NewRow();
            m_triggerConditionsData = new TriggerConditionsColumnsData();
        }

        public TriggerUnitColumnsData(DataRow row)
        {
            // Wraps the given row directly, so the property setters write into the caller's table
            // row.
            Row = row;
        }

        /// <summary>
        /// Returns one wrapper per row, in table order; an empty table gives an empty list.
        /// </summary>
        public static List<TriggerUnitColumnsData> GetLists(DataTable dt)
        {
            List<TriggerUnitColumnsData> data = new List<TriggerUnitColumnsData>();

            foreach(DataRow row in dt.Rows){
                data.Add(new TriggerUnitColumnsData(row));
            }

            return data;
        }

        /// <summary>
        /// Keeps the two IDs and sets the defaults: state code 1, start flag 1, restart flag 0 and
        /// change state code 1.
        /// </summary>
        public void InitializeData(ushort jobID, ushort conditionID)
        {
            JobId = jobID;
            ConditionId = conditionID;

            UnitStateCode = 1;
            StartJobFlg = 1;
            RestartJobFlg = 0;
            ChangeStateCode = 1;
        }

        /// <summary>
        /// カラムデータの整合性を取る。
        /// </summary>
        public override void OptimaizeData()
        {
            if (!IsValidData())//トリガー条件カラムデータ無効
            {
                // Falls back to full defaults while keeping the current job and condition IDs, and
                // skips the state-specific rules below.
                InitializeData(JobId, ConditionId);
                return;
            }

            //ユニット状態コードが1以外だったら、開始・再開フラグを初期化
            if (1 != UnitStateCode)
            {
                // For example, state code 2 resets the start and restart flags here but keeps
                // ChangeStateCode below. State code 1 keeps the flags but resets ChangeStateCode
                // to 1, and any other code resets both.
                StartJobFlg = 1;
                RestartJobFlg = 0;
            }

            //ユニット状態コードが2以外だったら、変化状態コードを初期化
            if (2 != UnitStateCode)
            {
                ChangeStateCode = 1;
            }
        }

        /// <summary>
        /// 各カラムデータの整合性を取るため、IDを変換する。
        /// ジョブ情報データ、トリガー条件情報データの変換に対応している。
        /// </summary>
        /// <param name="changeIDinfo"></param>
        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            //トリガー条件IDの変換
            TriggerConditionsChangedIDInfo triggerConditionsInfo = TriggerConditionsChangedIDInfo.GetTriggerConditionsChangedIDInfo(changeIDinfo);
            // The condition lookup runs before the job ID is replaced, so it is keyed by the job
            // ID the row held before conversion. Swapping the two blocks would look up the
            // condition under the new job ID.
            if (triggerConditionsInfo != null)
            {
                if (triggerConditionsInfo.GetNewID(JobId,ConditionId))
                {
                    ConditionId = triggerConditionsInfo.NewTrigerConditionID;
                }
            }

            //ジョブIDの変換
            JobsChangedIDInfo jobsInfo = JobsChangedIDInfo.GetJobsChangedIDInfo(changeIDinfo);
            // A missing record of this kind, or no match for the current job ID, leaves JobId
            // unchanged.
            if (jobsInfo != null)
            {
                if (jobsInfo.GetNewID(JobId))
                {
                    JobId = jobsInfo.NewJobID;
                }
            }
        }

        /// <summary>
        /// トリガー条件カラムデータの設定値が存在するかチェックするメソッド。
        /// </summary>
        public bool IsValidData()
        {
            // Passes the literal code 4 to the attached trigger condition data. The result decides
            // whether OptimaizeData keeps the row or resets it.
            return m_triggerConditionsData.IsValidConditionTypeCode(4);
        }
    }

    /// <summary>
    /// トリガー条件IDの変資料を記憶するためのクラス。
    /// TriggerConditionsChangedIDInfo (ushort) ジョブID (ushort) 変更前ID (ushort) 変更後ID
    /// </summary>
    internal class TriggerConditionsChangedIDInfo : ChangedIDInfo
    {
        /// <summary>
        /// Set only by a successful GetNewID, so after a call that returns false it still holds the
        /// previous match.
        /// </summary>
        ushort m_newTriggerConditionID;

        /// <summary>
        /// 変更後のトリガー条件IDを取得する
        /// </summary>
        public ushort NewTrigerConditionID
        {
            get
            {
                return m_newTriggerConditionID;
            }
        }

        public TriggerConditionsChangedIDInfo() { }

        public void Add(ushort jobID, ushort nowTriggerConditionID, ushort newTriggerConditionID)
        {
            // Both keys carry the same job ID, so a condition ID is remapped only within its own
            // job.
            Add(new TriggerConditionsReferenceIDInfo(jobID, nowTriggerConditionID), new TriggerConditionsReferenceIDInfo(jobID, newTriggerConditionID));
        }

        public Boolean GetNewID(ushort jobID, ushort conditionID)
        {
            TriggerConditionsReferenceIDInfo prevInfo = new TriggerConditionsReferenceIDInfo(jobID, conditionID);

            // When the base class's Search reports a match, NewID is read as a
            // TriggerConditionsReferenceIDInfo to get the new condition ID.
            if (Search(prevInfo))//IDが変わっていた
            {
                m_newTriggerConditionID = ((TriggerConditionsReferenceIDInfo)NewID).TriggerConditionID;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the first record of this type in the list, or null when there is none or the
        /// list is empty.
        /// </summary>
        public static TriggerConditionsChangedIDInfo GetTriggerConditionsChangedIDInfo(List<ChangedIDInfo> infos)
        {
            TriggerConditionsChangedIDInfo retInfo = null;

            foreach (ChangedIDInfo info in infos)
            {
                if (info is TriggerConditionsChangedIDInfo)
                {
                    retInfo = (TriggerConditionsChangedIDInfo)info;
                    break;
                }
            }
            return retInfo;
        }
    }

    /// <summary>
    /// Delegates to the key's own Equals and GetHashCode, so Distinct groups ReferenceIDInfo
    /// instances by those methods rather than by reference.
    /// </summary>
    internal class ReferenceIDInfoComparer : IEqualityComparer<ReferenceIDInfo>
    {
        public bool Equals(ReferenceIDInfo info1, ReferenceIDInfo info2)
        {
            return info1.Equals(info2);
        }
        public int GetHashCode(ReferenceIDInfo info)
        {
            return info.GetHashCode();
        }
    }

    internal class JobsReferenceIDInfo : ReferenceIDInfo
    {
        public ushort JobID
        {
            get
            {
                // The job ID is the only element of the key array that both constructors pass to
                // the base class.
                return base.m_referenceIDInfo[0];
            }
        }

        public JobsReferenceIDInfo(ushort jobID)
            : base(new ushort[] { jobID })
        {
        }

        public JobsReferenceIDInfo(ushort jobID, string columnName)
            : base(new ushort[] { jobID }, columnName)
        {
        }

        public static List<JobsReferenceIDInfo> GetList(List<ReferenceIDInfo> infos)
        {
            List<JobsReferenceIDInfo> retInfos = new List<JobsReferenceIDInfo>();

            foreach (ReferenceIDInfo info in infos)
            {
                if (info is JobsReferenceIDInfo)
                {
                    retInfos.Add((JobsReferenceIDInfo)info);
                }
            }
            return retInfos;
        }

        public static List<JobsReferenceIDInfo> GetDistinctList(List<ReferenceIDInfo> infos)
        {
            // Widens the filtered list to ReferenceIDInfo so that the comparer, which is typed on
            // the base class, can be used with Distinct.
            List<ReferenceIDInfo> tmpInfos = GetList(infos).ToList<ReferenceIDInfo>();
            IEnumerable<ReferenceIDInfo> disticntInfos = tmpInfos.Distinct(new ReferenceIDInfoComparer());
            List<JobsReferenceIDInfo> retInfos = new List<JobsReferenceIDInfo>();

            // The cast back is valid because every element came from GetList.
            foreach (JobsReferenceIDInfo info in disticntInfos)
            {
                retInfos.Add(info);
            }

            return retInfos;
        }
    }
}
