/*
 * Keys a trigger condition by the pair of job ID and condition ID, stored in the base
 * ReferenceIDInfo array at index 0 and index 1, and filters mixed reference lists down to this
 * type. GetDistinctList builds on GetList and then drops entries that ReferenceIDInfoComparer
 * treats as equal.
 */
namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    using System.Collections.Generic;
    using System.Linq;
    /// <summary>
    /// データ参照情報を管理するクラスの派生クラスです。
    /// トリガー条件テーブルのデータ参照情報
    /// </summary>
    internal class TriggerConditionsReferenceIDInfo : ReferenceIDInfo
    {
        /// <summary>
        /// ジョブID
        /// </summary>
        public ushort JobID { get { return m_referenceIDInfo[0]; } }
        /// <summary>
        /// コンディション条件ID
        /// </summary>
        public ushort TriggerConditionID { get { return m_referenceIDInfo[1]; } }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="triggerConditionID">コンディション条件ID</param>
        public TriggerConditionsReferenceIDInfo(ushort jobID, ushort triggerConditionID)
            : base(new ushort[] { jobID, triggerConditionID })
        { }

        /// <summary>
        /// 指定したリストからキャスト可能なリストを取得します
        /// </summary>
        /// <param name="infos">変換したい参照情報リスト</param>
        /// <returns>データリスト</returns>
        public static List<TriggerConditionsReferenceIDInfo> GetList(List<ReferenceIDInfo> infos)
        {
            // Keeps order and duplicates; entries of other ReferenceIDInfo types are skipped, so
            // an input with none of this type yields an empty list.
            List<TriggerConditionsReferenceIDInfo> castList = new List<TriggerConditionsReferenceIDInfo>();

            foreach (ReferenceIDInfo item in infos)
            {
                if (item is TriggerConditionsReferenceIDInfo)
                {
                    castList.Add((TriggerConditionsReferenceIDInfo)item);
                }
            }

            return castList;
        }

        /// <summary>
        /// 指定したリストからキャスト可能な同一性のないリストを取得します
        /// </summary>
        /// <param name="infos">変換したい参照情報リスト</param>
        /// <returns>データリスト</returns>
        public static List<TriggerConditionsReferenceIDInfo> GetDistinctList(List<ReferenceIDInfo> infos)
        {
            // The list is widened to ReferenceIDInfo so that ReferenceIDInfoComparer, an equality
            // comparer over the base type, can be passed to Distinct.
            List<ReferenceIDInfo> referenceList = GetList(infos).ToList<ReferenceIDInfo>();

            IEnumerable<ReferenceIDInfo> query = referenceList.Distinct(new ReferenceIDInfoComparer());

            List<TriggerConditionsReferenceIDInfo> castList = new List<TriggerConditionsReferenceIDInfo>();

            // The typed foreach casts each item back; every item came from GetList, so each cast
            // succeeds.
            foreach (TriggerConditionsReferenceIDInfo item in query)
            {
                castList.Add(item);
            }

            return castList;
        }

    }
}
