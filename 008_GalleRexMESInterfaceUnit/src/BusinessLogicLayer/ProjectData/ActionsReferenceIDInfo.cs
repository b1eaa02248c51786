/*
 * Wraps a job ID, a routine type code and an action ID as one three-part reference key, stored in
 * the array held by the ReferenceIDInfo base. The static helpers take a mixed list of reference
 * infos, keep only the action keys and can drop duplicate keys, judged by ReferenceIDInfoComparer.
 */
using System.Collections.Generic;
using System.Linq;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    internal class ActionsReferenceIDInfo : ReferenceIDInfo
    {
        #region プロパティ
        public ushort JobID
        {
            get
            {
                // Slot 0 of the array passed to the base constructor; JobID, RoutineTypeCode and
                // ActionID read slots 0, 1 and 2 in the order the constructors build them.
                return m_referenceIDInfo[0];
            }
        }
        public ushort RoutineTypeCode
        {
            get
            {
                return m_referenceIDInfo[1];
            }
        }
        public ushort ActionID
        {
            get
            {
                return m_referenceIDInfo[2];
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="routineTypeCode"></param>
        /// <param name="actionID"></param>
        public ActionsReferenceIDInfo(ushort jobID, ushort routineTypeCode, ushort actionID)
                                                    : base(new ushort[] { jobID, routineTypeCode, actionID })
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ActionsReferenceIDInfo(ushort jobID, ushort routineTypeCode, ushort actionID, string columnName)
                                                    : base(new ushort[] { jobID, routineTypeCode, actionID }, columnName)
        {
        }
        #endregion

        #region List関連

        /// <summary>
        /// Keeps only the items whose runtime type is ActionsReferenceIDInfo, in input order. Other
        /// reference kinds are skipped, and an input with none gives an empty list.
        /// </summary>
        public static List<ActionsReferenceIDInfo> GetList(List<ReferenceIDInfo> infos)
        {
            List<ActionsReferenceIDInfo> idInfos = new List<ActionsReferenceIDInfo>();
            foreach (ReferenceIDInfo info in infos)
            {
                if (info is ActionsReferenceIDInfo)
                {
                    idInfos.Add((ActionsReferenceIDInfo)info);
                }
            }
            return idInfos;
        }

        /// <summary>
        /// 重複を除いたＩＤリストを返す
        /// </summary>
        /// <param name="infos"></param>
        /// <returns></returns>
        public static List<ActionsReferenceIDInfo> GetDistinctList(List<ReferenceIDInfo> infos)
        {
            // Widens the list back to the base type so that ReferenceIDInfoComparer, which
            // compares ReferenceIDInfo values, can be used with Distinct.
            List<ReferenceIDInfo> infoList = GetList(infos).ToList<ReferenceIDInfo>();
            var distinctinfo = infoList.Distinct(new ReferenceIDInfoComparer());

            List<ActionsReferenceIDInfo> idInfos = new List<ActionsReferenceIDInfo>();
            // The cast in this loop cannot fail, because every item passed through GetList's type
            // filter first.
            foreach (ActionsReferenceIDInfo info in distinctinfo)
            {
                idInfos.Add(info);
            }
            return idInfos;
        }
        #endregion
    }
}
