/*
 * Represents a reference by a single user ID on top of ReferenceIDInfo, and picks those entries
 * out of mixed ReferenceIDInfo lists; GetDistinctList also drops duplicates using
 * ReferenceIDInfoComparer.
 */
using System.Collections.Generic;
using System.Linq;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    class UsersReferenceIDInfo : ReferenceIDInfo
    {
        #region I/F
        public ushort UserID
        {
            // Element 0 of the base ID array, which both constructors fill with the single userID.
            get { return m_referenceIDInfo[0]; }
        }

        public UsersReferenceIDInfo(ushort userID)
            : base(new ushort[] { userID })
        {
        }

        public UsersReferenceIDInfo(ushort userID, string columnName)
            : base(new ushort[] { userID }, columnName)
        {
        }

        public static List<UsersReferenceIDInfo> GetList(List<ReferenceIDInfo> infos)
        {
            List<UsersReferenceIDInfo> ret = new List<UsersReferenceIDInfo>();

            foreach (ReferenceIDInfo info in infos)
            {
                // The type test skips null entries and entries of other ReferenceIDInfo kinds.
                if (info is UsersReferenceIDInfo)
                {
                    ret.Add(info as UsersReferenceIDInfo);
                }
            }

            return ret;
        }

        public static List<UsersReferenceIDInfo> GetDistinctList(List<ReferenceIDInfo> infos)
        {
            List<ReferenceIDInfo> prevList = GetList(infos).ToList<ReferenceIDInfo>();
            // Distinct keeps the first entry of each group the comparer treats as equal, in list
            // order.
            IEnumerable<ReferenceIDInfo> workinfos = prevList.Distinct(new ReferenceIDInfoComparer());

            List<UsersReferenceIDInfo> ret = new List<UsersReferenceIDInfo>();
            // The cast cannot fail, because every element came from GetList.
            foreach (UsersReferenceIDInfo info in workinfos)
            {
                ret.Add(info);
            }

            return ret;
        }
        #endregion
    }
}
