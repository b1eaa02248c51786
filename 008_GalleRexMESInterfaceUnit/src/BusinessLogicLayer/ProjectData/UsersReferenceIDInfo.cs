/*
 * Keys a reference on a single user ID, stored as a one-element ushort array in the
 * ReferenceIDInfo base. The two static helpers pick the user entries out of a mixed list of
 * ReferenceIDInfo. GetDistinctList also drops entries that ReferenceIDInfoComparer treats as
 * equal.
 */
using System.Collections.Generic;
using System.Linq;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// User data ID増減情報（ reference_id_info を継承 ）
    /// </summary>
    internal class UsersReferenceIDInfo : ReferenceIDInfo
    {
        /// <summary>
        /// ユーザーID
        /// </summary>
        public ushort UserID
        {
            // Both constructors build a one-element array, so index 0 always holds the user ID.
            get { return m_referenceIDInfo[0]; }
        }

        /// <summary>
        /// コンストラクタ（ユーザーID）
        /// </summary>
        /// <param name="userID">ユーザーID</param>
        public UsersReferenceIDInfo(ushort userID)
            : base(new ushort[] { userID }) { }

        /// <summary>
        /// コンストラクタ（ユーザーID、列名）
        /// </summary>
        /// <param name="userID">ユーザーID</param>
        /// <param name="columnName">列名</param>
        public UsersReferenceIDInfo(ushort userID, string columnName)
            : base(new ushort[] { userID }, columnName) { }

        /// <summary>
        /// ユーザー参照情報クラスリストを取得
        /// </summary>
        /// <param name="infos">ID増減情報</param>
        /// <returns>ユーザー参照情報クラスリスト</returns>
        public static List<UsersReferenceIDInfo> GetList(List<ReferenceIDInfo> infos)
        {
            var lists = new List<UsersReferenceIDInfo>();

            foreach (var info in infos)
            {
                // The type test also skips null entries, and the input order is kept.
                if (info is UsersReferenceIDInfo)
                {
                    lists.Add((UsersReferenceIDInfo)info);
                }
            }

            return lists;
        }

        /// <summary>
        /// 重複を排除した、ユーザー参照情報クラスリストを取得
        /// </summary>
        /// <param name="infos">ID増減情報</param>
        /// <returns>重複を排除した、ユーザー参照情報クラスリスト</returns>
        public static List<UsersReferenceIDInfo> GetDistinctList(List<ReferenceIDInfo> infos)
        {
            // The list is upcast so that ReferenceIDInfoComparer can compare its elements.
            // Distinct keeps the first of each equal group in input order, and the cast back
            // cannot fail because every element came from GetList.
            var infolists = GetList(infos).ToList<ReferenceIDInfo>();

            var distincts = infolists.Distinct(new ReferenceIDInfoComparer());

            var lists = new List<UsersReferenceIDInfo>();
            foreach (var dst in distincts)
            {
                lists.Add((UsersReferenceIDInfo)dst);
            }

            return lists;
        }
    }
}
