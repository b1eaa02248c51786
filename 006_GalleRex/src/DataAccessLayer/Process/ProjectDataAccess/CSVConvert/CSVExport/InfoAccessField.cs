/*
 * Exposes each row of the project data's FIELDS table, one at a time, as properties for CSV export
 * of access fields. InitInfo builds a view of ACCESS_TABLES keyed on TBL_ID and fixes the
 * directory count at one. ChangeDirectory then sets the row count from FIELDS, and SetProperty
 * reads the row at the current row index. The calls must come in that order, because SetProperty
 * needs both the view and a row index below the count.
 */
using System;
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// =================================================
    /// <summary>
    /// アクセスフィールド
    /// </summary>
    /// =================================================
    internal class InfoAccessField : InfoBase
    {
        #region プロパティ
        /// <summary>アクセステーブル番号（出力順）</summary>
        internal UInt16 TableId { private set; get; }
        /// <summary>アクセステーブル種別コード</summary>
        internal UInt16 TableTypeCode { private set; get; }
        /// <summary>フィールド名</summary>
        internal string FieldName { private set; get; }
        /// <summary>DB列名</summary>
        internal string DbFieldName { private set; get; }
        /// <summary>DBデータ型コード</summary>
        internal UInt16 DbDataTypeCode { private set; get; }
        /// <summary>有効桁数保持フラグ</summary>
        internal UInt16 AccuracyKeepFlg { private set; get; }
        /// <summary>デフォルト値有無フラグ</summary>
        internal UInt16 DefaultValueFlg { private set; get; }
        /// <summary>デフォルト値クラスコード</summary>
        internal UInt16 DefaultClassCode { private set; get; }
        /// <summary>デフォルト値（固定値）</summary>
        internal string DefaultConst { private set; get; }
        /// <summary>デフォルト値データ型コード</summary>
        internal UInt16 DefaultDataTypeCode { private set; get; }
        /// <summary>入出力区分コード</summary>
        internal UInt16 FieldDirectionCode { private set; get; }
        /// <summary>表示順</summary>
        internal UInt16 Order { private set; get; }
        #endregion

        /// <summary>TBL_IDで引くアクセステーブルのビュー</summary>
        private DataView m_viewAccessTable;

        #region メソッド
        /// ----------------------------------
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="projectData">読込みﾌﾟﾛｼﾞｪｸﾄﾃﾞｰﾀ</param>
        /// ----------------------------------
        internal override void InitInfo(DataSet projectData)
        {
            base.InitInfo(projectData);

            // The view is sorted on TBL_ID so that FindRows in SetProperty can look up a field's
            // table by its raw ID.
            m_viewAccessTable = CreateView(PDTNAME.ACCESS_TABLES, "TBL_ID");

            //フォルダ階層を持たないため1を設定する
            m_numOfDir = 1;
        }

        /// ----------------------------------
        /// <summary>
        /// フォルダ階層変更初期処理
        /// </summary>
        /// ----------------------------------
        internal override string ChangeDirectory()
        {
            // All FIELDS rows fall in the single directory, so the row count is the whole table.
            m_numOfRow = m_projectData.Tables[PDTNAME.FIELDS].Rows.Count;

            //フォルダ階層を持たないためフォルダパスを返さない
            return MakeRelativePathRoot();
        }

        /// ----------------------------------
        /// <summary>
        /// プロパティ登録
        /// </summary>
        /// ----------------------------------
        internal override void SetProperty()
        {
            DataRow row = m_projectData.Tables[PDTNAME.FIELDS].Rows[m_nowRowIndex];

            // The raw TBL_ID is kept for the view lookup, while TableId holds the output order
            // returned by InfoID2Order.
            UInt16 tableId = row.Field<UInt16>("TBL_ID");
            TableId = InfoID2Order.GetTableOrder(tableId);
            DataRowView[] tables = m_viewAccessTable.FindRows(tableId);
            // A field whose table is missing from ACCESS_TABLES exports type code 0 instead of
            // failing. When several rows match, the first one is used.
            TableTypeCode = (tables.Length == 0) ? (UInt16)0 : tables[0].Row.Field<UInt16>("TBL_TYP_CD");
            // ToString turns a DBNull cell into empty text. Field<UInt16> on the code columns
            // throws on DBNull or on a value not stored as UInt16.
            FieldName = row["FLD_NM"].ToString();
            DbFieldName = row["DB_FLD_NM"].ToString();
            DbDataTypeCode = row.Field<UInt16>("DB_DT_TYP_CD");
            AccuracyKeepFlg = row.Field<UInt16>("ACRCY_KP_FG");
            DefaultValueFlg = row.Field<UInt16>("DFLT_VL_FG");
            DefaultClassCode = row.Field<UInt16>("DFLT_CLS_CD");
            DefaultConst = row["DFLT_CNST"].ToString();
            DefaultDataTypeCode = row.Field<UInt16>("DFLT_DT_TYP_CD");
            FieldDirectionCode = row.Field<UInt16>("FLD_DIRC_CD");
            Order = row.Field<UInt16>("ODR");
        }
        #endregion
    }
}
