/*
 * Records old-to-new ID pairs produced when IDs are renumbered, and answers lookups on them. The
 * abstract base keeps a dictionary from ReferenceIDInfo to ReferenceIDInfo. Search stores a hit in
 * NewID, so a derived class must call Search first and read NewID afterwards, as
 * TriggerConditionsChangedIDInfo.GetNewID does. The trigger-condition subclass builds its keys
 * from a job ID and a condition ID and exposes the condition ID it found as a property.
 */
namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    using System.Collections.Generic;

    /// <summary>
    /// 変更されたIDの情報
    /// </summary>
    internal abstract class ChangedIDInfo
    {
        /// <summary>
        /// Holds the result of the last successful Search; a failed search leaves the previous
        /// value in place.
        /// </summary>
        private ReferenceIDInfo m_newID;

        /// <summary>
        /// 新しいID
        /// </summary>
        protected ReferenceIDInfo NewID
        {
            get { return m_newID; }
        }

        /// <summary>
        /// 変更IDの対応表
        /// </summary>
        Dictionary<ReferenceIDInfo, ReferenceIDInfo> m_changeID =
            new Dictionary<ReferenceIDInfo, ReferenceIDInfo>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ChangedIDInfo()
        {
        }

        /// <summary>
        /// 変更IDの検索
        /// </summary>
        /// <param name="nowID">変更参照ID</param>
        /// <returns>true：検索成功、false：検索失敗</returns>
        public bool Search(ReferenceIDInfo nowID)
        {
            // Keys are matched through ReferenceIDInfo's Equals and GetHashCode, because the
            // dictionary uses the default comparer.
            bool result = m_changeID.ContainsKey(nowID);
            if (result)
            {
                m_newID = m_changeID[nowID];
            }

            return result;
        }

        /// <summary>
        /// 新旧IDの対応を登録する。
        /// </summary>
        /// <param name="nowID">変更前ID</param>
        /// <param name="newID">変更後ID</param>
        protected void Add(ReferenceIDInfo nowID, ReferenceIDInfo newID)
        {
            // Dictionary.Add throws ArgumentException if nowID is already registered, so each old
            // ID can be mapped only once.
            m_changeID.Add(nowID, newID);
        }
    }

    /// <summary>
    /// トリガ条件の変更IDの対応情報
    /// </summary>
    internal class TriggerConditionsChangedIDInfo : ChangedIDInfo
    {
        /// <summary>
        /// 新トリガ条件ＩＤ
        /// </summary>
        private ushort m_newTriggerConditionID;
        
        /// <summary>
        /// 新トリガ条件ＩＤ（プロパティ）
        /// </summary>
        public ushort NewTrigerConditionID
        {
            get { return m_newTriggerConditionID; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TriggerConditionsChangedIDInfo()
        {
        }

        /// <summary>
        /// 新旧IDの対応を登録する。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="nowTriggerConditionID">変更前トリガ条件ＩＤ</param>
        /// <param name="newTriggerConditionID">変更後トリガ条件ＩＤ</param>
        public void Add(
            ushort jobID,
            ushort nowTriggerConditionID,
            ushort newTriggerConditionID)
        {
            Add(new TriggerConditionsReferenceIDInfo(jobID, nowTriggerConditionID), 
                new TriggerConditionsReferenceIDInfo(jobID, newTriggerConditionID));
        }
        
        /// <summary>
        /// 参照情報の検索
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">変更前トリガ条件ＩＤ</param>
        /// <returns>true：検索成功、false：検索失敗</returns>
        public bool GetNewID(ushort jobID, ushort conditionID)
        {
            TriggerConditionsReferenceIDInfo changeInfo =
                new TriggerConditionsReferenceIDInfo(jobID, conditionID);

            bool isSuccessful =
                Search(changeInfo);

            if (isSuccessful)
            {
                // The cast holds for every pair this class adds, because its Add stores only
                // TriggerConditionsReferenceIDInfo values. On a miss the property keeps its
                // previous value.
                m_newTriggerConditionID =
                    ((TriggerConditionsReferenceIDInfo)this.NewID).TriggerConditionID;
            }

            return isSuccessful;
        }

        /// <summary>
        /// トリガ条件ＩＤの変更ＩＤ情報を取得する。
        /// </summary>
        /// <param name="infos">対象ＩＤ</param>
        /// <returns>トリガ条件ＩＤの変更ＩＤ情報</returns>
        public static TriggerConditionsChangedIDInfo GetTriggerConditionsChangedIDInfo(
            List<ChangedIDInfo> infos)
        {
            TriggerConditionsChangedIDInfo ret = null;

            //トリガ条件の変更IDのみ取得
            foreach (ChangedIDInfo info in infos)
            {
                // Returns the first trigger-condition map in the list, or null when there is none.
                if (info is TriggerConditionsChangedIDInfo)
                {
                    ret = (TriggerConditionsChangedIDInfo)info;
                    break;
                }
            }

            return ret;
        }
    }
}
