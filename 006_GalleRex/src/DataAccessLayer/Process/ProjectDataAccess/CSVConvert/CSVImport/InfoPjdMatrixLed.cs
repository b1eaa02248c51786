/*
 * Supplies the DOT_MATRIX_LED settings being imported, one table row at a time. InitInfo loads the
 * table from the CSVDataTableManager singleton and records its row count. SetProperty then copies
 * the DEFAULT MODE, SWITCH FORCIBLY and HIGHLIGHT DISPLAY cells of the row at m_nowRowIndex into
 * string properties, so InitInfo must run first.
 */
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

// 取込時のDOT_MATRIX_LED情報を提供するモジュール
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    // DOT_MATRIX_LEDの情報を提供するクラス
    internal class InfoPjdMatrixLed : InfoBase
    {
        #region メンバ

        /// <summary>
        /// Filled by InitInfo through the out parameter of GetCSVDataList.
        /// </summary>
        DataTable m_dtDotMatrixLed; // DOT_MATRIX_LEDの情報

        #endregion

        #region プロパティ

        internal string DefaultMode { get; private set; }         // DEFAULT MODE

        internal string SwitchForcibly { get; private set; }        // SWITCH FORCIBLY

        internal string HighlightDisplay { get; private set; }      // HIGHLIGHT DISPLAY

        #endregion

        #region メソッド

        // 初期化処理
        internal override void InitInfo()
        {
            base.InitInfo();

            // DOT_MATRIX_LEDの情報を取得
            CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.DOT_MATRIX_LED, out m_dtDotMatrixLed);

            // This row count is the bound that m_nowRowIndex must stay below for SetProperty to
            // read a valid row.
            m_numOfRow = m_dtDotMatrixLed.Rows.Count;
        }

        // DOT_MATRIX_LEDの各プロパティに値をセットします
        internal override void SetProperty()
        {
            // A DBNull cell becomes an empty string through ToString instead of throwing.
            DefaultMode = m_dtDotMatrixLed.Rows[m_nowRowIndex]["DEFAULT MODE"].ToString();

            SwitchForcibly = m_dtDotMatrixLed.Rows[m_nowRowIndex]["SWITCH FORCIBLY"].ToString();

            HighlightDisplay = m_dtDotMatrixLed.Rows[m_nowRowIndex]["HIGHLIGHT DISPLAY"].ToString();
        }

        #endregion
    }
}
