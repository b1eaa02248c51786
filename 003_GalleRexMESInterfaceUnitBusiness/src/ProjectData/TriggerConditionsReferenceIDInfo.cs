/*
 * Carries a job ID and a trigger condition ID in the ReferenceIDInfo base array. It also picks
 * objects of this type out of mixed reference lists, optionally keeping only one of each group
 * that ReferenceIDInfoComparer judges equal.
 */
using System.Collections.Generic;
using System.Linq;


namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// トリガー条件のリファレンス情報
    /// </summary>
    internal class TriggerConditionsReferenceIDInfo : ReferenceIDInfo
    {
        /// <summary>
        /// ジョブID
        /// </summary>
        public ushort JobID
        {
            // Indexes 0 and 1 follow the order in which the constructor puts jobID and
            // triggerConditionID into the base array.
            get { return m_referenceIDInfo[0]; }
        }

        /// <summary>
        /// トリガー条件ID
        /// </summary>
        public ushort TriggerConditionID
        {
            get { return m_referenceIDInfo[1]; }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="triggerConditionID">トリガー条件ID</param>
        public TriggerConditionsReferenceIDInfo(ushort jobID, ushort triggerConditionID)
            : base(new ushort[] { jobID, triggerConditionID })
        {
        }

        /// <summary>
        /// TriggerConditionsReferenceIDInfo型オブジェクトのリストを取得する
        /// </summary>
        /// <param name="infos">ReferenceIDInfo型オブジェクトのリスト</param>
        /// <returns>ReferenceIDInfo型オブジェクトからTriggerConditionsReferenceIDInfo型オブジェクトに変換したリスト</returns>
        public static List<TriggerConditionsReferenceIDInfo> GetList(List<ReferenceIDInfo> infos)
        {
            List<TriggerConditionsReferenceIDInfo> list = new List<TriggerConditionsReferenceIDInfo>();

            foreach (var info in infos)
            {
                // Entries of any other ReferenceIDInfo type are skipped, so the result keeps input
                // order but may be shorter than the input, or empty.
                if (info is TriggerConditionsReferenceIDInfo)
                {
                    list.Add((TriggerConditionsReferenceIDInfo)info);
                }
            }

            return list;
        }

        /// <summary>
        /// 重複を除外したTriggerConditionsReferenceIDInfo型オブジェクトのリスト
        /// </summary>
        /// <param name="infos">ReferenceIDInfo型オブジェクトのリスト</param>
        /// <returns>重複を除外したTriggerConditionsReferenceIDInfo型オブジェクトのリスト</returns>
        public static List<TriggerConditionsReferenceIDInfo> GetDistinctList(List<ReferenceIDInfo> infos)
        {
            // First filters to this type through GetList, then widens the list to ReferenceIDInfo
            // for the Distinct call.
            List<ReferenceIDInfo> list = TriggerConditionsReferenceIDInfo.GetList(infos).ToList<ReferenceIDInfo>();
            // Equality is decided by ReferenceIDInfoComparer, not by object reference, so two
            // separate objects it judges equal collapse to one.
            var distinctlist = list.Distinct(new ReferenceIDInfoComparer());

            List<TriggerConditionsReferenceIDInfo> ret = new List<TriggerConditionsReferenceIDInfo>();
            // Every element came from GetList, so the cast to TriggerConditionsReferenceIDInfo in
            // this loop succeeds.
            foreach (TriggerConditionsReferenceIDInfo info in distinctlist)
            {
                ret.Add(info);
            }
            return ret;
        }
    }
}
