/*
 * Records which component IDs have been renumbered. Each ID is stored together with the device tag
 * it belongs to. Add stores an old/new pair of reference keys in the ChangedIDInfo base class, and
 * GetNewID looks up an old key with the base Search. On a hit, GetNewID saves the matching new
 * component ID so the NewCompornentID property can return it. The static helper picks this kind of
 * entry out of a mixed list of change records.
 */
using System;
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// コンポーネント情報の変更前後の連番（和連番）を管理するクラス
    /// </summary>
    internal class CompornentsChangedIDInfo : ChangedIDInfo
    {

        /// <summary>
        /// Set only by a successful GetNewID. After a failed lookup it keeps the value from the
        /// previous hit, or 0 if there was none.
        /// </summary>
        private UInt16 m_newCompornentID;
        /// <summary>
        /// 新しいコンポーネントＩＤを取得する
        /// </summary>
        public UInt16 NewCompornentID
        {
            get { return m_newCompornentID; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CompornentsChangedIDInfo()
        {
        }

        /// <summary>
        /// 情報を追加する
        /// </summary>
        /// <param name="deviceTagID">デバイスＴＡＧＩＤ</param>
        /// <param name="nowCompornentID">現在のコンポーネントＩＤ</param>
        /// <param name="newCompornentID">コンポーネントＩＤ</param>
        public void Add(UInt16 deviceTagID, UInt16 nowCompornentID, UInt16 newCompornentID)
        {
            // Both keys share the same device tag ID, so only the component part is renumbered.
            // Example: Add(3, 10, 12) stores the key (3, 10) with the new key (3, 12).
            Add(new CompornentsReferenceIDInfo(deviceTagID, nowCompornentID),
                new CompornentsReferenceIDInfo(deviceTagID, newCompornentID));
        }

        /// <summary>
        /// 新しいコンポーネントＩＤを取得する
        /// </summary>
        /// <param name="deviceTagID">デバイスＴＡＧＩＤ</param>
        /// <param name="compornentID">コンポーネントＩＤ</param>
        /// <returns>成否</returns>
        public bool GetNewID(UInt16 deviceTagID, UInt16 compornentID)
        {
            // The search key is built from the tag and component IDs in the same way Add builds
            // its old key.
            CompornentsReferenceIDInfo info = new CompornentsReferenceIDInfo(deviceTagID, compornentID);
            bool bSuccess = Search(info);
            if (bSuccess)
            {
                // NewID is the new key found by Search, and this cast expects it to be a component
                // key. Continuing the example, GetNewID(3, 10) succeeding sets NewCompornentID to
                // 12.
                m_newCompornentID = ((CompornentsReferenceIDInfo)NewID).ComponentID;
            }
            return bSuccess;
        }

        /// <summary>
        /// コンポーネントの変更前後IDのキャッシュDictionaryを取得する
        /// </summary>
        /// <param name="infos">変更前後IDのキャッシュDictionary</param>
        /// <returns>コンポーネントの変更前後IDのキャッシュDictionary</returns>
        public static CompornentsChangedIDInfo GetCompornentChangedIDInfo(List<ChangedIDInfo> infos)
        {
            // Returns the first component entry in list order, or null when the list holds none.
            // An empty list also gives null.
            CompornentsChangedIDInfo compornentInfo = null;
            foreach (ChangedIDInfo info in infos)
            {
                if (info is CompornentsChangedIDInfo)
                {
                    compornentInfo = (CompornentsChangedIDInfo)info;
                    break;
                }
            }
            return compornentInfo;
        }
    }
}
