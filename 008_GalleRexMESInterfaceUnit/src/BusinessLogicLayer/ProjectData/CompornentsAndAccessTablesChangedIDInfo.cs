/*
 * Keeps old-to-new ID mappings for component numbers and access table numbers on top of the
 * inherited ChangedIDInfo store. Each class's Add wraps the raw IDs in reference objects before
 * storing them. Each GetNewID builds a search key of the same shape and calls the inherited
 * Search. On success it reads the inherited NewID and caches its ID in a field, which the New…ID
 * property then exposes. A caller should therefore read that property only after a GetNewID call
 * has returned true. The static getters pick the matching mapping object out of a mixed list of
 * ChangedIDInfo.
 */
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// コンポーネント番号の旧ID新IDを保持するクラス。
    /// </summary>
    internal class CompornentsChangedIDInfo : ChangedIDInfo
    {
        /// <summary>
        /// 新ID
        /// </summary>
        private ushort m_newCompornentID;
        /// <summary>
        /// 取得した新IDの読み取り専用プロパティ
        /// </summary>
        public ushort NewCompornentID
        {
            // Holds the result of the last successful GetNewID; it is 0 before any success and is
            // left unchanged by a failed lookup.
            get { return m_newCompornentID; }
        }

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public CompornentsChangedIDInfo()
            : base()
        {
        }

        /// <summary>
        /// コンポーネント番号の旧ID新IDを保存する。
        /// </summary>
        /// <param name="deviceTagID">デバイスタグID</param>
        /// <param name="nowCompornentID">旧ID</param>
        /// <param name="newCompornentID">新ID</param>
        public void Add(ushort deviceTagID, ushort nowCompornentID, ushort newCompornentID)
        {
            // Both the old and new entries carry the same device tag ID, so each pair is stored
            // per device tag.
            Add(new CompornentsReferenceIDInfo(deviceTagID, nowCompornentID),
                new CompornentsReferenceIDInfo(deviceTagID, newCompornentID));
        }

        /// <summary>
        /// 取得したコンポーネント番号に対応する新IDを取得する。
        /// </summary>
        /// <param name="deviceTagID">デバイスタグID</param>
        /// <param name="compornentID">取得したコンポーネント番号</param>
        /// <returns>検索成功判定（true:成功 false:失敗）</returns>
        public bool GetNewID(ushort deviceTagID, ushort compornentID)
        {
            // The key is built the same way as the old entry in Add, so a lookup can only match a
            // pair stored under the same device tag and component ID.
            CompornentsReferenceIDInfo searchInfo = new CompornentsReferenceIDInfo(deviceTagID, compornentID);
            bool isComplete = Search(searchInfo);
            if (isComplete == true)
            {
                // NewID is cast back to the reference type stored by Add; only the component part
                // is kept.
                m_newCompornentID = ((CompornentsReferenceIDInfo)NewID).ComponentID;
            }
            return isComplete;
        }
        /// <summary>
        /// 旧ID新IDを保持しているリストから、コンポーネント番号の旧ID新IDのクラスを取得する。
        /// </summary>
        /// <param name="infos">旧ID新IDを保持しているリスト。</param>
        /// <returns>コンポーネント番号の旧ID新IDのクラス</returns>
        public static CompornentsChangedIDInfo GetCompornentChangedIDInfo(List<ChangedIDInfo> infos)
        {
            CompornentsChangedIDInfo info = null;
            // Returns the first element of this type, or null if the list is empty or has none; a
            // null list throws when enumerated.
            foreach (ChangedIDInfo item in infos)
            {
                if (item is CompornentsChangedIDInfo)
                {  // 同じ型かチェックする
                    info = (CompornentsChangedIDInfo)item;
                    break;
                }
            }
            return info;
        }
    }

    /// <summary>
    /// アクセステーブル番号の旧ID新IDを保持するクラス。
    /// </summary>
    internal class AccessTablesChangedIDInfo : ChangedIDInfo
    {
        /// <summary>
        /// Holds the result of the last successful GetNewID; it is 0 before any success and is not
        /// reset on failure.
        /// </summary>
        private ushort m_newTableID;

        /// <summary>
        /// 取得した新IDの読み取り専用プロパティ
        /// </summary>
        public ushort NewTableID
        {
            get { return m_newTableID; }
        }
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public AccessTablesChangedIDInfo()
            : base()
        {
        }

        /// <summary>
        /// アクセステーブル番号の旧ID新IDを保存する。
        /// </summary>
        /// <param name="nowTableID">旧ID</param>
        /// <param name="newTableID">新ID</param>
        public void Add(ushort nowTableID, ushort newTableID)
        {
            // Unlike components, a table mapping has no device tag, so one table ID maps the same
            // way everywhere.
            Add(new AccessTablesReferenceIDInfo(nowTableID), new AccessTablesReferenceIDInfo(newTableID));
        }

        /// <summary>
        /// 取得したアクセステーブル番号に対応する新IDを取得する。
        /// </summary>
        /// <param name="tableID">取得したアクセステーブル番号</param>
        /// <returns>検索成功判定（true:成功 false:失敗）</returns>
        public bool GetNewID(ushort tableID)
        {
            // The key is built the same way as the old entry in Add, so Search can match it
            // against stored pairs.
            AccessTablesReferenceIDInfo searchInfo = new AccessTablesReferenceIDInfo(tableID);
            bool isComplete = Search(searchInfo);
            if (isComplete == true)
            {
                // On failure this assignment is skipped, so NewTableID still shows the earlier
                // result; check the return value first.
                m_newTableID = ((AccessTablesReferenceIDInfo)NewID).TableID;
            }
            return isComplete;
        }

        /// <summary>
        /// 旧ID新IDを保持しているリストから、アクセステーブル番号の旧ID新IDのクラスを取得する。
        /// </summary>
        /// <param name="infos">旧ID新IDを保持しているリスト。</param>
        /// <returns>アクセステーブル番号の旧ID新IDのクラス</returns>
        public static AccessTablesChangedIDInfo GetAccessTablesChangedIDInfo(List<ChangedIDInfo> infos)
        {
            AccessTablesChangedIDInfo info = null;
            // As with components, the first match wins, and null means no table mapping is
            // present.
            foreach (ChangedIDInfo item in infos)
            {
                if (item is AccessTablesChangedIDInfo)
                {  // 同じ型かチェックする
                    info = (AccessTablesChangedIDInfo)item;
                    break;
                }
            }
            return info;
        }
    }
}
