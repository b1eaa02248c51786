/*
 * Base class for ID remapping. Subclasses add old-to-new key pairs to a private dictionary, then
 * call Search, which remembers the matched new key in NewID for them to read.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// 再採番情報を保管するクラスの基底クラス
    /// </summary>
    abstract class ChangedIDInfo
    {
        /// <summary>
        /// Keys match through ReferenceIDInfo's equality and hash code.
        /// </summary>
        private Dictionary<ReferenceIDInfo, ReferenceIDInfo> m_changeID = new Dictionary<ReferenceIDInfo, ReferenceIDInfo>();
        private ReferenceIDInfo m_newID;
        protected ReferenceIDInfo NewID { get { return m_newID; } }
        public ChangedIDInfo()
        {
        }
        /// <summary>
        /// 参照IDかどうかを調べる
        /// </summary>
        /// <param name="nowID">変換前のID</param>
        /// <returns>変換情報が見つかった場合true</returns>
        public bool Search(ReferenceIDInfo nowID)
        {
            bool rc = false;

            rc = m_changeID.ContainsKey(nowID);
            if (rc)
            {
                // On a miss, m_newID keeps the previous match, so NewID is only reliable right
                // after Search returns true.
                m_newID = m_changeID[nowID];
            }

            return rc;
        }

        protected void Add(ReferenceIDInfo nowID, ReferenceIDInfo newID)
        {
            m_changeID.Add(nowID, newID);
        }
    }
}
