/*
 * Supplies the rows of the DB narrowing-down (WHR_CND) export, one directory per job, routine type
 * and action ID triple. InitInfo caches the triples from GetListIDSetDBCom and builds DB_COM and
 * WHR_CND views keyed on those three columns. ChangeDirectory then selects both row sets for the
 * triple at m_nowDirIndex and returns that action's relative path. SetProperty fills the
 * properties from the WHR_CND row at m_nowRowIndex. The three calls must run in that order,
 * because each one uses fields that the previous one sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// CSV出力用：DB絞込み
    /// </summary>
    internal class InfoDbNarrowingDown : InfoBase
    {
        #region プロパティ

        /// <summary>
        /// 結合種別コード
        /// </summary>
        internal UInt16 JoinTypeCode
        {
            get;
            private set;
        }

        /// <summary>
        /// フィールドID
        /// </summary>
        internal UInt16 FieldId
        {
            get;
            private set;
        }

        /// <summary>
        /// 比較方法分類コード
        /// </summary>
        internal UInt16 CmpairingTypeCode
        {
            get;
            private set;
        }

        /// <summary>
        /// 比較データ分類コード
        /// </summary>
        internal UInt16 ComparingClassCode
        {
            get;
            private set;
        }

        /// <summary>
        /// 比較データタグID
        /// </summary>
        internal UInt16 ComparingDataTagId
        {
            get;
            private set;
        }

        /// <summary>
        /// 比較データID
        /// </summary>
        internal UInt16 ComparingDataId
        {
            get;
            private set;
        }

        /// <summary>
        /// 比較文字列
        /// </summary>
        internal String ComparingConst
        {
            get;
            private set;
        }

        /// <summary>
        /// 比較データ型
        /// </summary>
        internal UInt16 ComparingDataTypeCode
        {
            get;
            private set;
        }

        /// <summary>
        /// 順番
        /// </summary>
        internal UInt16 Order
        {
            get;
            private set;
        }

        #endregion

        /// <summary>
        /// キャッシュしてあるID設定値
        /// </summary>
        private List<Tuple<UInt16, UInt16, UInt16>> m_listIDSet;

        /// <summary>
        /// DB_COMのDataView
        /// </summary>
        private DataView m_viewDBCom;

        /// <summary>
        /// WHR_CNDのDataView
        /// </summary>
        private DataView m_viewDBWhere;

        /// <summary>
        /// DB_COMのRow
        /// </summary>
        private DataRowView[] m_rowsDBCom;

        /// <summary>
        /// WHR_CNDのRow
        /// </summary>
        private DataRowView[] m_rowsDBWhere;

        /// <summary>
        /// 情報初期化
        /// </summary>
        /// <param name="projectData">プロじぇくとでーた</param>
        internal override void InitInfo(DataSet projectData)
        {
            base.InitInfo(projectData);
            // The number of cached triples becomes m_numOfDir, so each triple is one export
            // directory; an empty list yields zero directories.
            m_listIDSet = GetListIDSetDBCom();
            m_numOfDir = m_listIDSet.Count;
            // The key column order here must match the order of the values passed to FindRows in
            // ChangeDirectory, because DataView.FindRows compares the key by position against the
            // view's sort columns.
            m_viewDBCom = CreateView("DB_COM", new String[] { "JB_ID", "RTN_TYP_CD", "ACT_ID" });
            m_viewDBWhere = CreateView("WHR_CND", new String[] { "JB_ID", "RTN_TYP_CD", "ACT_ID" });
        }

        /// <summary>
        /// 情報更新
        /// </summary>
        /// <returns>エクスポート先パス</returns>
        internal override String ChangeDirectory()
        {
            m_rowsDBCom = m_viewDBCom.FindRows(new object[] { m_listIDSet[m_nowDirIndex].Item1, m_listIDSet[m_nowDirIndex].Item2, m_listIDSet[m_nowDirIndex].Item3 });
            m_rowsDBWhere = m_viewDBWhere.FindRows(new object[] { m_listIDSet[m_nowDirIndex].Item1, m_listIDSet[m_nowDirIndex].Item2, m_listIDSet[m_nowDirIndex].Item3 });
            // The row count comes from WHR_CND only, giving one output row per condition; DB_COM
            // rows serve only to supply the table ID in SetProperty, and an action with no
            // conditions yields zero rows.
            m_numOfRow = m_rowsDBWhere.Count();
            return MakeRelativePathAction(m_listIDSet[m_nowDirIndex].Item1, m_listIDSet[m_nowDirIndex].Item2, m_listIDSet[m_nowDirIndex].Item3);
        }

        /// <summary>
        /// プロパティ群をセット
        /// </summary>
        internal override void SetProperty()
        {
            JoinTypeCode = m_rowsDBWhere[m_nowRowIndex].Row.Field<UInt16>("JN_TYP_CD");
            // The table ID is read from the first DB_COM row of the action, so every condition of
            // that action is resolved against this one table; the index needs at least one DB_COM
            // row for the action.
            UInt16 checkTableId = m_rowsDBCom[0].Row.Field<UInt16>("TBL_ID");
            UInt16 checkFieldId = m_rowsDBWhere[m_nowRowIndex].Row.Field<UInt16>("FLD_ID");
            // Stored IDs are replaced by their positions from InfoID2Order, so the CSV holds
            // orders rather than raw IDs.
            FieldId = InfoID2Order.GetFieldOrder(checkTableId, checkFieldId);
            CmpairingTypeCode = m_rowsDBWhere[m_nowRowIndex].Row.Field<UInt16>("CMPRNG_TYP_CD");
            ComparingClassCode = m_rowsDBWhere[m_nowRowIndex].Row.Field<UInt16>("CMPRNG_CLS_CD");
            UInt16 checkComparingDataTagId = m_rowsDBWhere[m_nowRowIndex].Row.Field<UInt16>("CMPRNG_DT_TG_ID");
            ComparingDataTagId = InfoID2Order.GetTagOrder(checkComparingDataTagId);
            UInt16 checkComparingDataId = m_rowsDBWhere[m_nowRowIndex].Row.Field<UInt16>("CMPRNG_DT_ID");
            // GetDataOrder is given the class code and the raw tag ID read just above, not the
            // converted ComparingDataTagId.
            ComparingDataId = InfoID2Order.GetDataOrder(ComparingClassCode, checkComparingDataTagId, checkComparingDataId);
            // Indexed access with ToString keeps the constant as text, and a DBNull value becomes
            // an empty string.
            ComparingConst = m_rowsDBWhere[m_nowRowIndex].Row["CMPRNG_CNST"].ToString();
            ComparingDataTypeCode = m_rowsDBWhere[m_nowRowIndex].Row.Field<UInt16>("CMPRNG_DT_TYP_CD");
            Order = m_rowsDBWhere[m_nowRowIndex].Row.Field<UInt16>("ODR");
        }
    }
}
