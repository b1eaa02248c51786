/*
 * Wraps one system variable ID, optionally with a column name, as the single-element ID array of
 * ReferenceIDInfo; SystemVariableID reads it back from index 0. GetList filters a list of mixed
 * reference infos down to this type, in their original order with duplicates included.
 * GetDistinctList further drops entries that ReferenceIDInfoComparer treats as equal.
 */
using System.Collections.Generic;
using System.Linq;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// システム変数の参照ID情報
    /// </summary>
    internal class SystemVariablesReferenceIDInfo : ReferenceIDInfo
    {
        /// <summary>
        /// システム変数IDを取得する。
        /// </summary>
        public ushort SystemVariableID { get { return m_referenceIDInfo[0]; } }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="SystemVariableID">システム変数ID</param>
        public SystemVariablesReferenceIDInfo(ushort SystemVariableID)
            : base(new ushort[] { SystemVariableID })
        {

        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="SystemVariableID">システム変数ID</param>
        /// <param name="columnName">ユーザ用カラム名</param>
        public SystemVariablesReferenceIDInfo(ushort SystemVariableID, string columnName)
            : base(new ushort[] { SystemVariableID }, columnName)
        {

        }

        /// <summary>
        /// システム変数情報のリストを取得する
        /// </summary>
        /// <param name="infos">システム変数情報リスト</param>
        /// <returns>参照ID</returns>
        public static List<SystemVariablesReferenceIDInfo> GetList(List<ReferenceIDInfo> infos)
        {
            // Entries of other reference types are skipped. An empty or unmatched input gives an
            // empty list.
            List<SystemVariablesReferenceIDInfo> result = new List<SystemVariablesReferenceIDInfo>();

            foreach (ReferenceIDInfo info in infos)
            {
                if (info is SystemVariablesReferenceIDInfo)
                {
                    result.Add((SystemVariablesReferenceIDInfo)info);
                }
            }

            return result;
        }

        public static List<SystemVariablesReferenceIDInfo> GetDistinctList(List<ReferenceIDInfo> infos)
        {
            List<SystemVariablesReferenceIDInfo> result = new List<SystemVariablesReferenceIDInfo>();
            // Upcast to the base type so Distinct can use the comparer written for
            // ReferenceIDInfo.
            List<ReferenceIDInfo> baseList = GetList(infos).ToList<ReferenceIDInfo>();
            IEnumerable<ReferenceIDInfo> resultList = baseList.Distinct<ReferenceIDInfo>(new ReferenceIDInfoComparer());
            // Every element passed the type test in GetList, so the foreach cast back to
            // SystemVariablesReferenceIDInfo matches.
            foreach (SystemVariablesReferenceIDInfo info in resultList)
            {
                result.Add(info);
            }
            return result;
        }
    }
}
