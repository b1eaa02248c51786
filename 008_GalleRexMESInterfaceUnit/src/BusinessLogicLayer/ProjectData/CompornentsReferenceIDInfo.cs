/*
 * Narrows a mixed list of reference ID entries to component references, which are pairs of a
 * device tag ID and a component ID. GetList keeps only entries of this type, and GetDistinctList
 * runs GetList and then drops entries that ReferenceIDInfoComparer treats as equal.
 */
using System.Collections.Generic;
using System.Linq;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    #region : コンポーネント参照情報
    /// <summary>
    /// コンポーネント参照情報
    /// </summary>
    internal class CompornentsReferenceIDInfo : ReferenceIDInfo
    {
        /// <summary>
        /// デバイスタグID
        /// </summary>
        public ushort DeviceTagID
        {
            // Both constructors pass the base an array with the device tag ID first and the
            // component ID second, and this getter reads position 0 of the base's stored array.
            get { return this.m_referenceIDInfo[0]; }
        }

        /// <summary>
        /// コンポーネントID
        /// </summary>
        public ushort ComponentID
        {
            // Reads position 1, which the constructors fill with the component ID.
            get { return this.m_referenceIDInfo[1]; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceTagID">デバイスタグID</param>
        /// <param name="compornentID">コンポーネントID</param>
        public CompornentsReferenceIDInfo(ushort deviceTagID, ushort compornentID)
            : base(new ushort[] { deviceTagID, compornentID })
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="deviceTagID">デバイスタグID</param>
        /// <param name="compornentID">コンポーネントID</param>
        /// <param name="columnName">カラム名</param>
        public CompornentsReferenceIDInfo(ushort deviceTagID, ushort compornentID, string columnName)
            : base(new ushort[] { deviceTagID, compornentID }, columnName)
        {
        }

        /// <summary>
        /// Keeps input order and skips every entry of another type. A null entry also fails the
        /// type test, so it is skipped. An empty input gives an empty list.
        /// </summary>
        public static List<CompornentsReferenceIDInfo> GetList(List<ReferenceIDInfo> infos)
        {
            List<CompornentsReferenceIDInfo> distinctInfos = new List<CompornentsReferenceIDInfo>();
            foreach (ReferenceIDInfo info in infos)
            {
                // The type test is done before the cast below, so that cast cannot fail.
                if (info is CompornentsReferenceIDInfo == false)
                {
                    continue;
                }
                distinctInfos.Add((CompornentsReferenceIDInfo)info);
            }

            return distinctInfos;
        }

        /// <summary>
        /// Example: the entries A(5,1), B(5,1) and C(5,2) give two results if the comparer treats A
        /// and B as equal. Distinct keeps the first entry of each equal group.
        /// </summary>
        public static List<CompornentsReferenceIDInfo> GetDistinctList(List<ReferenceIDInfo> infos)
        {
            // Widens the filtered list to the base type before Distinct is called with
            // ReferenceIDInfoComparer.
            List<ReferenceIDInfo> distinctInfos = GetList(infos).ToList<ReferenceIDInfo>();

            //重複IDの削除
            var resultInfos = distinctInfos.Distinct(new ReferenceIDInfoComparer());
            List<CompornentsReferenceIDInfo> retInfos = new List<CompornentsReferenceIDInfo>();
            foreach (var info in resultInfos)
            {
                // Every element came from GetList, so casting back to the component type cannot
                // fail.
                retInfos.Add((CompornentsReferenceIDInfo)info);
            }

            return retInfos;
        }
    }
    #endregion
}
