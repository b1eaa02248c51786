/*
 * Loads the database narrowing-condition CSV table and exposes one condition row at a time.
 * InitInfo fetches the table for CSVExDefine.FID.DB_NARROWING_DOWN and sets m_numOfRow to its row
 * count. SetProperty then reads the row at m_nowRowIndex, derives the routine type and action
 * identifier from the action folder number and wraps the comparison target in CData.
 */
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// データベースの絞り込み条件のブロック
    /// </summary>
    class InfoPjdWhereConditions : InfoBase
    {
        /// <summary>
        /// 一時変数を管理しているデータテーブルの参照オブジェクト
        /// </summary>
        private DataTable m_dtDBNarrowingDown;

        #region プロパティ

        internal string JobId { get; private set; }
        internal string RoutineTypeCode { get; private set; }
        internal string ActionId { get; private set; }
        internal string NarrowingDownNo { get; private set; }
        internal string Combination { get; private set; }
        internal string AccessFieldNo { get; private set; }
        internal string Condition { get; private set; }
        internal CData ComparisonTarget { get; private set; }

        #endregion

        #region メソッド

        /// <summary>
        /// データベースの絞り込み条件の情報を初期化
        /// </summary>
        internal override void InitInfo()
        {
            // 親クラスの初期化処理の実行
            base.InitInfo();

            // データテーブルを取得を取得
            CSVDataTableManager.Instance.
                GetCSVDataList(CSVExDefine.FID.DB_NARROWING_DOWN, out m_dtDBNarrowingDown);

            // 行数セット
            m_numOfRow = m_dtDBNarrowingDown.Rows.Count;
        }

        /// <summary>
        /// プロパティをセット
        /// </summary>
        internal override void SetProperty()
        {
            // Job and action folder numbers must be ushort cells, because Field<ushort> throws on
            // DBNull or another type, unlike the string columns read with ToString.
            JobId = m_dtDBNarrowingDown.Rows[m_nowRowIndex].Field<ushort>("COL JOB FOLDER NO").ToString();
            // One action folder value feeds both GetRoutineType and GetActionNo, as in the
            // operation block, so both properties describe the same action folder.
            ushort folderValue = m_dtDBNarrowingDown.Rows[m_nowRowIndex].Field<ushort>("COL ACTION FOLDER NO");
            RoutineTypeCode = GetRoutineType(folderValue).ToString();
            ActionId = GetActionNo(folderValue).ToString();
            NarrowingDownNo = m_dtDBNarrowingDown.Rows[m_nowRowIndex]["NARROWING DOWN NO"].ToString();
            Combination = m_dtDBNarrowingDown.Rows[m_nowRowIndex]["COMBINATION"].ToString();
            // The combination, field number and condition are kept as raw cell text, with no
            // parsing or range check here.
            AccessFieldNo = m_dtDBNarrowingDown.Rows[m_nowRowIndex]["ACCESS FIELD NO"].ToString();
            Condition = m_dtDBNarrowingDown.Rows[m_nowRowIndex]["CONDITION"].ToString();
            ComparisonTarget = new CData(m_dtDBNarrowingDown.Rows[m_nowRowIndex]["COMPARISON TARGET"].ToString());
        }

        #endregion
    }
}
