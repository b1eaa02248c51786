/*
 * Supplies, one row at a time, the sort settings (field, order type, order) stored for each ID
 * triple taken from DB_COM. InitInfo builds the list of triples and two views over DB_COM and
 * ODR_BY_CND keyed by JB_ID, RTN_TYP_CD and ACT_ID. ChangeDirectory looks up both views for the
 * triple at m_nowDirIndex and returns that directory's relative path. SetProperty then fills the
 * three properties from the matched rows at m_nowRowIndex. The calls must come in this order,
 * since each reads what the previous one stored.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// ＤＢ検索条件順情報 管理クラス
    /// </summary>
    class InfoDbSortingOrder : InfoBase
    {
        #region メンバ変数 

        /// <summary>
        /// One entry per directory, each a (JB_ID, RTN_TYP_CD, ACT_ID) triple; its Count becomes
        /// m_numOfDir and m_nowDirIndex indexes into it.
        /// </summary>
        private List<Tuple<UInt16, UInt16, UInt16>> m_listIDSet;

        private DataView m_viewDBCom;
        private DataView m_viewDBSort;

        private DataRowView[] m_rowsDBCom;
        private DataRowView[] m_rowsDBSort;

        #endregion

        #region プロパティ 

        /// <summary>
        /// フィールドＩＤ
        /// </summary>
        internal UInt16 FieldId { get; private set; }

        /// <summary>
        /// 順序種別コード
        /// </summary>
        internal UInt16 OrderTypeCode { get; private set; }

        /// <summary>
        /// 順序
        /// </summary>
        internal UInt16 Order { get; private set; }

        #endregion

        #region メソッド 

        /// <summary>
        /// 情報クラスを使用する前に初期化
        /// </summary>
        /// <param name="projectData">ＰＪＤデータ</param>
        internal override void InitInfo(DataSet projectData)
        {
            base.InitInfo(projectData);

            m_listIDSet = GetListIDSetDBCom();
            m_numOfDir = m_listIDSet.Count;

            // ChangeDirectory passes its three key values to FindRows in this same column order,
            // for both views.
            m_viewDBCom = CreateView("DB_COM", new string[] { "JB_ID", "RTN_TYP_CD", "ACT_ID" });
            m_viewDBSort = CreateView("ODR_BY_CND", new string[] { "JB_ID", "RTN_TYP_CD", "ACT_ID" });
        }

        /// <summary>
        /// サブディレクトリを移動
        /// </summary>
        /// <returns>ディレクトリのパス部分</returns>
        internal override string ChangeDirectory()
        {
            // Both lookups use the triple at m_nowDirIndex, which must stay below m_numOfDir or
            // the list indexer throws.
            m_rowsDBCom
                = m_viewDBCom.FindRows(new object[]
                {
                    m_listIDSet[m_nowDirIndex].Item1, 
                    m_listIDSet[m_nowDirIndex].Item2,
                    m_listIDSet[m_nowDirIndex].Item3
                });

            m_rowsDBSort
                = m_viewDBSort.FindRows(new object[]
                {
                    m_listIDSet[m_nowDirIndex].Item1,
                    m_listIDSet[m_nowDirIndex].Item2,
                    m_listIDSet[m_nowDirIndex].Item3
                });

            // The row count comes from the ODR_BY_CND matches only, so a triple with no sort rows
            // gives 0 rows; the DB_COM matches are used just for the table ID.
            m_numOfRow = m_rowsDBSort.Count();

            return MakeRelativePathAction(
                m_listIDSet[m_nowDirIndex].Item1,
                m_listIDSet[m_nowDirIndex].Item2,
                m_listIDSet[m_nowDirIndex].Item3);
        }

        /// <summary>
        /// 順序情報を設定
        /// </summary>
        internal override void SetProperty()
        {
            // The table ID comes from the first DB_COM match; if ChangeDirectory found none,
            // indexing [0] throws, and a null cell makes Field<UInt16> throw.
            UInt16 tableId
                = m_rowsDBCom[0].Row.Field<UInt16>("TBL_ID");

            UInt16 fieldId
                = m_rowsDBSort[m_nowRowIndex].Row.Field<UInt16>("FLD_ID");

            // FieldId holds whatever GetFieldOrder returns for the (table, field) pair, not the
            // raw FLD_ID value.
            FieldId = InfoID2Order.GetFieldOrder(tableId, fieldId);

            OrderTypeCode
                = m_rowsDBSort[m_nowRowIndex].Row.Field<UInt16>("ODR_TYP_CD");

            Order
                = m_rowsDBSort[m_nowRowIndex].Row.Field<UInt16>("ODR");
        }

        #endregion

    }
}
