/*
 * Loads the global-variable CSV table and exposes one row at a time as strings. InitInfo runs the
 * base initialization, fetches the table for CSVExDefine.FID.GLOBAL_VARIABLE from
 * CSVDataTableManager.Instance and sets m_numOfRow to its row count. It must therefore run before
 * SetProperty, which copies the row at m_nowRowIndex into the five properties.
 */
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// グローバル変数のブロック
    /// </summary>
    class InfoPjdGlobalVariables : InfoBase
    {
        /// <summary>
        /// 一時変数を管理しているデータテーブルの参照オブジェクト
        /// </summary>
        private DataTable m_dtGlobalVariable;

        #region プロパティ

        internal string VariableNo { get; private set; }
        internal string VariableName { get; private set; }
        internal string Comment { get; private set; }
        internal string DataType { get; private set; }
        internal string Length { get; private set; }

        #endregion

        #region メソッド

        /// <summary>
        /// グローバル変数の情報を初期化
        /// </summary>
        internal override void InitInfo()
        {
            // 親クラスの初期化処理の実行
            base.InitInfo();

            // データテーブルを取得を取得
            CSVDataTableManager.Instance.
                GetCSVDataList(CSVExDefine.FID.GLOBAL_VARIABLE, out m_dtGlobalVariable);

            // 行数セット
            m_numOfRow = m_dtGlobalVariable.Rows.Count;
        }

        /// <summary>
        /// プロパティをセット
        /// </summary>
        internal override void SetProperty()
        {
            // Each column is read by its header name through ToString, so DBNull becomes an empty
            // string, while a header missing from the table throws ArgumentException.
            VariableNo   = m_dtGlobalVariable.Rows[m_nowRowIndex]["VARIABLE NO"].ToString();
            VariableName = m_dtGlobalVariable.Rows[m_nowRowIndex]["VARIABLE NAME"].ToString();
            Comment      = m_dtGlobalVariable.Rows[m_nowRowIndex]["COMMENT"].ToString();
            DataType     = m_dtGlobalVariable.Rows[m_nowRowIndex]["DATA TYPE"].ToString();
            Length       = m_dtGlobalVariable.Rows[m_nowRowIndex]["LENGTH"].ToString();
        }

        #endregion
    }
}
