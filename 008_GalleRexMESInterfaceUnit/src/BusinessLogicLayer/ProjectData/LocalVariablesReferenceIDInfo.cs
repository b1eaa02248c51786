/*
 * Represents a reference to a local variable as a one-element ID array in the ReferenceIDInfo
 * base, optionally tagged with the name of the column that holds it. GetList filters a mixed list
 * of references down to the local-variable ones, and GetDistinctList then drops entries that
 * ReferenceIDInfoComparer treats as duplicates, so each referenced local variable appears once.
 */
using System.Collections.Generic;
using System.Linq;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    class LocalVariablesReferenceIDInfo : ReferenceIDInfo
    {
        #region プロパティ
        /// <summary>
        /// ローカル変数IDを返す
        /// </summary>
        public ushort LocalVariableID
        {
            // Both constructors store exactly one ID, so index 0 is always the local variable ID.
            get { return m_referenceIDInfo[0]; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="localVariableID">ローカル変数ID</param>
        public LocalVariablesReferenceIDInfo(ushort localVariableID)
            :
            base(new ushort[] { localVariableID })
        {

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="localVariableID">ローカル変数ID</param>
        /// <param name="columnName">列名</param>
        public LocalVariablesReferenceIDInfo(ushort localVariableID, string columnName)
            :
            base(new ushort[] { localVariableID }, columnName)
        {

        }
        #endregion

        #region メソッド

        /// <summary>
        /// 型がローカル変数であるリストを返す
        /// </summary>
        /// <param name="infos">参照IDのリスト</param>
        /// <returns>ローカル変数のリスト</returns>
        public static List<LocalVariablesReferenceIDInfo> GetList(List<ReferenceIDInfo> infos)
        {
            List<LocalVariablesReferenceIDInfo> rt = new List<LocalVariablesReferenceIDInfo>();

            foreach (ReferenceIDInfo info in infos)
            {
                // Keeps only local-variable entries, in their original order; every other
                // reference type is skipped.
                if (info is LocalVariablesReferenceIDInfo)
                {
                    rt.Add((LocalVariablesReferenceIDInfo)info);
                }
            }

            return rt;
        }

        public static List<LocalVariablesReferenceIDInfo> GetDistinctList(List<ReferenceIDInfo> infos)
        {
            // The list is widened to the base type so it can go through Distinct with
            // ReferenceIDInfoComparer; Distinct keeps the first occurrence of each duplicate
            // group, in input order.
            List<ReferenceIDInfo> localVariableRefInfos = GetList(infos).ToList<ReferenceIDInfo>();
            IEnumerable<ReferenceIDInfo> distinctLocalVariableRefinfos = localVariableRefInfos.Distinct(new ReferenceIDInfoComparer());

            List<LocalVariablesReferenceIDInfo> rt = new List<LocalVariablesReferenceIDInfo>();
            // Every element came from GetList, so the cast back to the local-variable type in this
            // loop cannot fail.
            foreach (LocalVariablesReferenceIDInfo info in distinctLocalVariableRefinfos)
            {
                rt.Add(info);
            }
            return rt;
        }
        #endregion
    }
}
