/*
 * Wraps one table ID as a one-element reference ID array in the base class, optionally with a
 * column name and a table type code. Static helpers pick this subtype out of a mixed list of
 * ReferenceIDInfo and then drop duplicates using ReferenceIDInfoComparer.
 */
using System.Collections.Generic;
using System.Linq;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// Dsgnテーブルの行番号情報クラス
    /// </summary>
    class AccessTablesReferenceIDInfo : ReferenceIDInfo
    {
        #region フィールド

        /// <summary>
        /// テーブル種別コード
        /// </summary>
        private ushort m_tableTypeCode;

        #endregion

        #region プロパティ

        /// <summary>
        /// テーブルID
        /// </summary>
        public ushort TableID
        {
            // Each constructor here passes a one-element array holding tableID to the base, so
            // index 0 is that ID.
            get { return m_referenceIDInfo[0]; }
        }

        /// <summary>
        /// テーブル種別コード
        /// </summary>
        public ushort TableTypeCode
        {
            // Stays 0 unless the three-argument constructor was used.
            get { return m_tableTypeCode; }
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        public AccessTablesReferenceIDInfo(ushort tableID)
            :base(new ushort[]{ tableID })
        {
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="columnName">ColumnName</param>
        public AccessTablesReferenceIDInfo(ushort tableID,string columnName)
            :base(new ushort[]{ tableID },columnName)
        {
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        /// <param name="columnName">ColumnName</param>
        /// <param name="tableTypeCode">テーブル種別コード</param>
        public AccessTablesReferenceIDInfo(ushort tableID, string columnName, ushort tableTypeCode)
            :base(new ushort[] { tableID }, columnName)
        {
            // Only this constructor sets the type code; the other two leave it at 0.
            m_tableTypeCode = tableTypeCode;
        }

        /// <summary>
        /// 参照情報リストからDsgnテーブル情報の参照情報リストを作成する
        /// </summary>
        /// <param name="infos">参照情報リスト</param>
        /// <returns>DsgnテーブルID情報の参照情報リスト</returns>
        public static List<AccessTablesReferenceIDInfo> GetList(List<ReferenceIDInfo> infos)
        {
            List<AccessTablesReferenceIDInfo> list = new List<AccessTablesReferenceIDInfo>();
            foreach (ReferenceIDInfo info in infos)
            {
                // Other ReferenceIDInfo subtypes and null entries fail this test and are skipped;
                // matching entries keep their input order.
                if (info is AccessTablesReferenceIDInfo)
                {
                    list.Add(info as AccessTablesReferenceIDInfo);
                }
            }
            // An empty input gives an empty list, while a null input list throws at the foreach.
            return list;
        }

        /// <summary>
        /// DsgnテーブルID情報の重複を削除した参照情報リストを取得
        /// </summary>
        /// <param name="infos">参照情報リスト</param>
        /// <returns>重複を削除した参照情報リスト</returns>
        public static List<AccessTablesReferenceIDInfo> GetDistinctList(List<ReferenceIDInfo> infos)
        {
            // The list is re-typed to the base type so that Distinct can take a comparer over
            // ReferenceIDInfo.
            List<ReferenceIDInfo> list = GetList(infos).ToList<ReferenceIDInfo>();
            // Distinct keeps the first of each group the comparer calls equal and runs lazily,
            // during the foreach below.
            IEnumerable<ReferenceIDInfo> distinctList = list.Distinct(new ReferenceIDInfoComparer());
            List<AccessTablesReferenceIDInfo> ret = new List<AccessTablesReferenceIDInfo>();
            // Every element came from GetList, so this cast back to the subtype cannot fail.
            foreach (AccessTablesReferenceIDInfo info in distinctList)
            {
                ret.Add(info);
            }
            return ret;
        }

        #endregion
    }
}
