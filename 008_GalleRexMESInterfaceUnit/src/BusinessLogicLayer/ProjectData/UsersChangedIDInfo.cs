/*
 * Maps old user IDs to new ones through the ChangedIDInfo base, storing each pair as
 * UsersReferenceIDInfo keys. The expected sequence is Add for each pair, GetNewID for a lookup,
 * and NewUserID only after GetNewID returned true. GetUserChangedIDInfo finds the users entry
 * among other change records in a list.
 */
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// ユーザIDの変更IDで参照される情報を保持するためのクラス
    /// </summary>
    internal class UsersChangedIDInfo : ChangedIDInfo
    {
        /// <summary>
        /// 変更後ユーザID
        /// </summary>
        private ushort m_newUserID;
        
        /// <summary>
        /// 新規ユーザID
        /// </summary>
        public ushort NewUserID
        {
            get
            {
                return m_newUserID;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UsersChangedIDInfo()
        {
        }

        /// <summary>
        /// ユーザIDの情報を追加する
        /// </summary>
        /// <param name="nowUserID">変更前ユーザID</param>
        /// <param name="newUserID">変更後ユーザID</param>
        public void Add(ushort nowUserID, ushort newUserID)
        {
            base.Add(new UsersReferenceIDInfo(nowUserID), new UsersReferenceIDInfo(newUserID));
        }

        /// <summary>
        /// ユーザIDを取得する
        /// </summary>
        /// <param name="userID">ユーザID</param>
        /// <returns>見つかったか判別</returns>
        public bool GetNewID(ushort userID)
        {
            UsersReferenceIDInfo useReferenceIDInfo = new UsersReferenceIDInfo(userID);

            bool result = Search(useReferenceIDInfo);
            if (result == true)
            {
                // Takes the UserID from the base NewID entry after the successful search.
                m_newUserID = ((UsersReferenceIDInfo)NewID).UserID;
            }
            return result;
        }

        /// <summary>
        /// ユーザIDの変更IDで参照される情報リストから、ユーザIDの変更IDの情報を取得する
        /// </summary>
        /// <param name="infos">情報リスト</param>
        /// <returns>ユーザIDの変更ID</returns>
        public static UsersChangedIDInfo GetUserChangedIDInfo(List<ChangedIDInfo> infos)
        {
            // The first matching entry wins; null comes back for an empty list or one with no
            // users entry.
            UsersChangedIDInfo result = null;
            foreach (ChangedIDInfo info in infos)
            {
                if (info is UsersChangedIDInfo)
                {
                    result = (UsersChangedIDInfo)info;
                    break;
                }
            }
            return result;
        }

    }
}
