/*
 * Describes a reference to a global variable as a one-element ID array held by the ReferenceIDInfo
 * base. GetList filters a mixed list of references down to this type and keeps their order.
 * GetDistinctList goes on to drop duplicates as judged by ReferenceIDInfoComparer.
 */
using System.Collections.Generic;
using System.Linq;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// グローバル変数参照先の情報クラス
    /// </summary>
    class GlobalVariablesReferenceIDInfo : ReferenceIDInfo
    {
        /// <summary>
        /// グローバル変数ID　取得用プロパティ
        /// </summary>
        public ushort GlobalVariableID
        {
            // Reads element 0 of the base array, which holds the single ID that either constructor
            // passes in.
            get { return m_referenceIDInfo[0]; }
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="globalVariableID">グローバル変数ID</param>
        public GlobalVariablesReferenceIDInfo(ushort globalVariableID)
            : base(new ushort[] { globalVariableID })
        {
        }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="globalVariableID">グローバル変数ID</param>
        /// <param name="columnName">列名</param>
        public GlobalVariablesReferenceIDInfo(ushort globalVariableID, string columnName)
            : base(new ushort[] { globalVariableID }, columnName)
        {
        }



        /// <summary>
        /// グローバル変数参照先の情報クラス リストを取得
        /// </summary>
        /// <param name="infos">リファレンス情報 リスト</param>
        /// <returns>グローバル変数参照先の情報リスト</returns>
        public static List<GlobalVariablesReferenceIDInfo> GetList(List<ReferenceIDInfo> infos)
        {
            // Filters by runtime type with "is", so subclasses of this type would also be kept;
            // elements stay in input order.
            List<GlobalVariablesReferenceIDInfo> list = new List<GlobalVariablesReferenceIDInfo>();

            foreach (ReferenceIDInfo info in infos)
            {
                if (info is GlobalVariablesReferenceIDInfo)
                {
                    list.Add((GlobalVariablesReferenceIDInfo)info);
                }
            }

            return list;
        }

        /// <summary>
        /// グローバル変数参照先の情報クラス リストを取得
        /// </summary>
        /// <param name="infos">リファレンス情報 リスト</param>
        /// <returns>グローバル変数参照先の情報リスト</returns>
        public static List<GlobalVariablesReferenceIDInfo> GetDistinctList(List<ReferenceIDInfo> infos)
        {
            // The filtered list is widened to ReferenceIDInfo so that Distinct can use
            // ReferenceIDInfoComparer. Which references count as duplicates is decided by that
            // comparer.
            List<ReferenceIDInfo> list = new List<ReferenceIDInfo>(GetList(infos));
            IEnumerable<ReferenceIDInfo> noList = list.Distinct(new ReferenceIDInfoComparer());

            List<GlobalVariablesReferenceIDInfo> compList = new List<GlobalVariablesReferenceIDInfo>();

            // The foreach casts each element back; every element came from GetList, so each is a
            // GlobalVariablesReferenceIDInfo.
            foreach (GlobalVariablesReferenceIDInfo info in noList)
            {
                compList.Add(info);
            }

            return compList;
        }

    }
}
