/*
 * Identifies a system variable by a one-element ID array held in the ReferenceIDInfo base. An
 * optional column name records where that ID is stored. The static helpers pull this subtype out
 * of a mixed ReferenceIDInfo list, either with duplicates or without them.
 */
using System.Collections.Generic;
using System.Linq;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    ///-----------------------------
    /// <summary>
    /// SystemVariablesテーブルの変数ID変換情報クラス
    /// </summary>
    internal class SystemVariablesReferenceIDInfo : ReferenceIDInfo
    {
        /// <summary>
        /// システム変数IDを取得
        /// </summary>
        public ushort SystemVariableID { get { return m_referenceIDInfo[0]; } }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="SystemVariableID">システム変数ID</param>
        public SystemVariablesReferenceIDInfo(ushort SystemVariableID) : base(new ushort[] { SystemVariableID }) { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="SystemVariableID">システム変数ID</param>
        /// <param name="columnName">システム変数ID格納カラム名</param>
        public SystemVariablesReferenceIDInfo(ushort SystemVariableID, string columnName) : base(new ushort[] { SystemVariableID }, columnName) { }
        /// <summary>
        /// 与えられた変換情報リストから該当リストを取得
        /// </summary>
        /// <param name="infos">変数ID変換情報リスト</param>
        /// <returns>システム変数テーブル変数ID変換情報リスト</returns>
        static public List<SystemVariablesReferenceIDInfo> GetList(List<ReferenceIDInfo> infos)
        {
            // Keeps only instances of this type, in their original order, and leaves the input
            // list unchanged.
            List<SystemVariablesReferenceIDInfo> retList = new List<SystemVariablesReferenceIDInfo>();
            foreach (var info in infos)
            {
                if (info is SystemVariablesReferenceIDInfo)
                {
                    retList.Add((SystemVariablesReferenceIDInfo)info);
                }
            }
            return retList;
        }
        /// <summary>
        /// 与えられた変換情報リストから該当重複無しリストを取得
        /// </summary>
        /// <param name="infos">変数ID変換情報リスト</param>
        /// <returns>システム変数テーブル変数ID変換情報リスト</returns>
        static public List<SystemVariablesReferenceIDInfo> GetDistinctList(List<ReferenceIDInfo> infos)
        {
            // The list is upcast to ReferenceIDInfo so that Distinct can take
            // ReferenceIDInfoComparer, which decides what counts as a duplicate. Distinct keeps
            // the first occurrence of each.
            var list = GetList(infos).ToList<ReferenceIDInfo>();
            var info = list.Distinct(new ReferenceIDInfoComparer());

            List<SystemVariablesReferenceIDInfo> retList = new List<SystemVariablesReferenceIDInfo>();
            // The typed foreach casts each element back. Every element came from GetList, so each
            // one is a SystemVariablesReferenceIDInfo.
            foreach (SystemVariablesReferenceIDInfo systemVariableInfo in info)
            {
                retList.Add(systemVariableInfo);
            }
            return retList;
        }
    }
}
