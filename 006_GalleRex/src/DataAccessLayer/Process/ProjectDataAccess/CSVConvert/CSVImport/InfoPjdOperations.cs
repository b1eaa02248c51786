/*
 * Loads the operation CSV table and exposes one row at a time. InitInfo fetches the table for
 * CSVExDefine.FID.OPERATION and sets m_numOfRow to its row count. SetProperty then reads the row
 * at m_nowRowIndex, turns the job and action folder numbers into identifiers and wraps the three
 * operand cells in CData.
 */
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// 演算のブロック
    /// </summary>
    class InfoPjdOperations : InfoBase
    {
        /// <summary>
        /// 一時変数を管理しているデータテーブルの参照オブジェクト
        /// </summary>
        private DataTable m_dtOperation;

        #region プロパティ

        internal string JobId { get; private set; }
        internal string RoutineTypeCode { get; private set; }
        internal string ActionId { get; private set; }
        internal string OperationNo { get; private set; }
        internal CData SubstitutionItem { get; private set; }
        internal string Operator { get; private set; }
        internal CData FirstItem { get; private set; }
        internal CData SecondItem { get; private set; }

        #endregion

        #region メソッド

        /// <summary>
        /// 演算の情報を初期化
        /// </summary>
        internal override void InitInfo()
        {
            // 親クラスの初期化処理の実行
            base.InitInfo();

            // データテーブルを取得を取得
            CSVDataTableManager.Instance.
                GetCSVDataList(CSVExDefine.FID.OPERATION, out m_dtOperation);

            // 行数セット
            m_numOfRow = m_dtOperation.Rows.Count;
        }

        /// <summary>
        /// プロパティをセット
        /// </summary>
        internal override void SetProperty()
        {
            // The folder number columns must hold ushort values, because Field<ushort> throws on
            // DBNull or on a different type.
            JobId = m_dtOperation.Rows[m_nowRowIndex].Field<ushort>("COL JOB FOLDER NO").ToString();
            // The action folder number is read once and feeds both GetRoutineType and GetActionNo,
            // so the routine type code and the action identifier come from the same value.
            ushort folderValue = m_dtOperation.Rows[m_nowRowIndex].Field<ushort>("COL ACTION FOLDER NO");
            RoutineTypeCode = GetRoutineType(folderValue).ToString();
            ActionId = GetActionNo(folderValue).ToString();
            OperationNo = m_dtOperation.Rows[m_nowRowIndex]["OPERATION NO"].ToString();
            // The substitution item and both operands pass their cell text to CData, while the
            // operator stays a plain string.
            SubstitutionItem = new CData(m_dtOperation.Rows[m_nowRowIndex]["SUBSTITUTION ITEM"].ToString());
            Operator = m_dtOperation.Rows[m_nowRowIndex]["OPERATOR"].ToString();
            FirstItem = new CData(m_dtOperation.Rows[m_nowRowIndex]["FIRST ITEM"].ToString());
            SecondItem = new CData(m_dtOperation.Rows[m_nowRowIndex]["SECOND ITEM"].ToString());
        }

        #endregion
    }
}
