/*
 * Records pairs of old and new parameter table IDs on top of the base change-record class, and
 * wraps each ID in an AccessTablesReferenceIDInfo for the base Add and Search. GetNewID stores the
 * found new ID in a field that NewTableID then exposes, so the two are called in that order.
 */
using System.Collections.Generic;
using GalleRex.MESInterfaceUnit.DataBaseAccessLayer.ProjectDataDataBase;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// ParameterTablesで定義されたテーブルの変更.
    /// </summary>
    internal class AccessTablesChangedIDInfo : ChangedIDInfo
    {
        /// <summary>新パラメータテーブルID</summary>
        private ushort m_newTableID = 0;

        /// <summary>
        /// 新パラメータテーブルIDプロパティ
        /// </summary>
        public ushort NewTableID
        {
            get
            {
                // Reflects only the last successful GetNewID, so read it after GetNewID returns
                // true.
                return m_newTableID;
            }
        }

        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public AccessTablesChangedIDInfo() { }

        /// <summary>
        /// 変更するIDと変更後のIDを登録する.
        /// </summary>
        /// <param name="nowTableID">変更するID</param>
        /// <param name="newTableID">変更後のID</param>
        public void Add(ushort nowTableID, ushort newTableID)
        {
            Add(new AccessTablesReferenceIDInfo(nowTableID), new AccessTablesReferenceIDInfo(newTableID));
        }

        /// <summary>
        /// 変更後のIDを取得する.
        /// </summary>
        /// <param name="tableID">変更するパラメータテーブルID</param>
        /// <returns>True：検索成功 False:検索失敗</returns>
        /// <remarks>変更後のIDが取得できない場合は変更後のパラメータテーブルIDは0.</remarks>
        public bool GetNewID(ushort tableID)
        {
            // On a hit the base class exposes the matched new ID through NewID, which is cast back
            // to the table-ID wrapper; on a miss the field is left as it was.
            AccessTablesReferenceIDInfo selID = new AccessTablesReferenceIDInfo(tableID);
            bool bRet = Search(selID);
            if (bRet)
            {
                m_newTableID = ((AccessTablesReferenceIDInfo)NewID).TableID;
            }
            return bRet;
        }

        #region Static Methods.

        /// <summary>
        /// AccessTablesChangedIDInfo取得.
        /// </summary>
        /// <param name="infos">参想定ID情報</param>
        /// <returns>AccessTablesChangedIDInfo</returns>
        public static AccessTablesChangedIDInfo GetAccessTablesChangedIDInfo(List<ChangedIDInfo> infos)
        {
            AccessTablesChangedIDInfo info = null;
            // Returns the first entry of this type, or null when the list has none; infos itself
            // must not be null.
            foreach (ChangedIDInfo item in infos)
            {
                // 設定判定
                if (item is AccessTablesChangedIDInfo)
                {
                    info = (AccessTablesChangedIDInfo)item;
                    break;
                }
            }
            return info;
        }
        #endregion Static Methods.
    }
}
