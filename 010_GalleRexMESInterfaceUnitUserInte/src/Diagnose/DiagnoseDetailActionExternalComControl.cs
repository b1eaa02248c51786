/*
 * Shows the details of one external-communication action taken from a result DataSet, and builds
 * the title and value tables used when that action is written to a file. A caller sets
 * DetailDataSet and ActionID first. EnterPage then copies the matching ACTION_DETAIL row into the
 * visible read-only boxes, while GetCreateFileValueData copies the same row into hidden boxes and
 * reads the table values back from them. SetReturn and SetExpectedValue serve both paths, so the
 * screen and the file get the same text, including the hyphen shown for empty values. The title
 * and value tables share the same two schema helpers, so their columns line up one to one.
 */
using System;
using System.Windows.Forms;
using System.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer;
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// 診断 外部通信詳細表示
    /// </summary>
    public partial class DiagnoseDetailActionExternalComControl : PageControl
    {
        #region フィールド

        /// <summary>
        /// Not created here. It is filled only through DetailDataSet and must hold an
        /// "ACTION_DETAIL" table before EnterPage or file creation runs.
        /// </summary>
        private DataSet m_dataSet;                  // 検索結果データセット

        #endregion

        #region プロパティ

        /// <summary>
        /// 詳細リスト
        /// </summary>
        public DataSet DetailDataSet
        {
            get { return m_dataSet; }
            set { m_dataSet = value; }
        }
        /// <summary>
        /// アクションID
        /// </summary>
        public UInt16 ActionID { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DiagnoseDetailActionExternalComControl()
        {
            InitializeComponent();
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 入る時の処理
        /// </summary>
        /// <param name="pageData">画面に持ってパラメータ</param>
        public override void EnterPage(PageData pageData)
        {
            // The pageData argument is not used; what is shown comes wholly from DetailDataSet and
            // ActionID set beforehand.
            DataToView();
        }

        #region データを作成

        /// <summary>
        /// ファイルタイトルと内容データ作成
        /// </summary>
        /// <returns>ファイルタイトルと内容データ</returns>
        public override DataSet GetCreateFileTitleData()
        {
            DataSet createFileTitle = new DataSet();

            DataTable fix = GetCreateFileFixData();
            // The title row leaves ACT_ID as DBNull, because this schema is shared with the value
            // table, where ACT_ID is filled.
            fix.TableName = "DETAILED_EX_FIX_TITLE";

            // fixのタイトル
            DataRow fixRow = fix.NewRow();
            // Each heading is the same resource text as the matching on-screen label, passed
            // through DiagnoseCommon.SetCreateFileTitle.
            fixRow["RESULT"] = DiagnoseCommon.SetCreateFileTitle(Properties.Resources.DiagnoseDetailActionExternalComControl_m_actionResult_Text);
            fixRow["EXCEPTION"] = DiagnoseCommon.SetCreateFileTitle(Properties.Resources.DiagnoseDetailActionExternalComControl_m_actionException_Text);
            fixRow["RETURN"] = DiagnoseCommon.SetCreateFileTitle(Properties.Resources.DiagnoseDetailActionExternalComControl_m_backValue_Text);
            fixRow["EXPECTED_VALUE"] = DiagnoseCommon.SetCreateFileTitle(Properties.Resources.DiagnoseDetailActionExternalComControl_m_hopeValue_Text);
            fixRow["COMMAND"] = DiagnoseCommon.SetCreateFileTitle(Properties.Resources.DiagnoseDetailActionExternalComControl_m_actionCommand_Text);
            fix.Rows.Add(fixRow);

            // The rep table is added with its single ACT_ID column but no rows, both here and in
            // the value set.
            DataTable rep = GetCreateFileRepData();
            rep.TableName = "DETAILED_EX_REP_TITLE";

            createFileTitle.Tables.Add(fix);
            createFileTitle.Tables.Add(rep);
            return createFileTitle;
        }
        /// <summary>
        /// ファイル内容データ作成
        /// </summary>
        /// <param name="actionResult">アクション結果</param>
        /// <returns>ファイル内容データ</returns>
        public override DataSet GetCreateFileValueData(out string actionResult)
        {
            // Must run first: it refreshes the hidden InFile boxes from the row for the current
            // ActionID, and the lines below read only those boxes. If no row matches, the boxes
            // keep the text from an earlier call.
            DataToCreateFile();
            actionResult = string.Empty;
            DataSet createFileValue = new DataSet();

            DataTable fix = GetCreateFileFixData();
            fix.TableName = "DETAILED_EX_FIX_VALUE";

            DataRow fixRow = fix.NewRow();
            // ActionID is written as decimal text; for example, 12 becomes "12".
            fixRow["ACT_ID"] = ActionID.ToString();
            fixRow["RESULT"] = m_actionResultTextBoxInFile.Text;
            fixRow["EXCEPTION"] = m_actionExceptionTextBoxInFile.Text;
            fixRow["RETURN"] = m_backValueTextBoxInFile.Text;
            fixRow["EXPECTED_VALUE"] = m_hopeValueTextBoxInFile.Text;
            fixRow["COMMAND"] = m_actionCommandTextBoxInFile.Text;
            fix.Rows.Add(fixRow);

            // 兆候データ用
            DataTable rep = GetCreateFileRepData();
            rep.TableName = "DETAILED_EX_REP_VALUE";

            createFileValue.Tables.Add(fix);
            createFileValue.Tables.Add(rep);

            // The out value equals the RESULT column of the row just added, so the caller gets the
            // result without reading the table.
            actionResult = m_actionResultTextBoxInFile.Text;

            return createFileValue;
        }
        /// <summary>
        /// ファイル作成固定部データテーブル取得
        /// </summary>
        /// <returns>ファイル作成固定部データテーブル</returns>
        private DataTable GetCreateFileFixData()
        {
            // Every column is string-typed, so values from the hidden boxes and the titles go in
            // as text.
            return new DataTable
            {
                Columns = 
                    {
                        {"ACT_ID", typeof(string)},
                        {"RESULT", typeof(string)},
                        {"EXCEPTION", typeof(string)},
                        {"RETURN", typeof(string)},
                        {"EXPECTED_VALUE", typeof(string)},
                        {"COMMAND", typeof(string)}
                    }
            };
        }
        /// <summary>
        /// ファイル作成兆候部データテーブル取得
        /// </summary>
        /// <returns>ファイル作成兆候部データテーブル</returns>
        private DataTable GetCreateFileRepData()
        {
            return new DataTable
            {
                Columns = 
                    {
                        {"ACT_ID", typeof(string)}
                    }
            };
        }
        #endregion

        #region リソース読み込み

        /// <summary>
        /// リソース読み込み
        /// </summary>
        public override void LoadResource()
        {
            // リソース読み込み。
            System.Resources.ResourceManager resources = Properties.Resources.ResourceManager;
            // Passes this control together with the project's resource manager to
            // ResourceHelper.LoadResource.
            ResourceHelper.LoadResource(resources, this);
        }
        #endregion

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// データ画面セット
        /// </summary>
        private void DataToView()
        {
            // Rows are scanned without stopping at the first match. If two rows carry the same
            // ACT_ID, the later row's values are what remain in the boxes; if none match, the
            // boxes are left as they were. The cast below needs ACT_ID to hold a UInt16, or it
            // throws InvalidCastException.
            DataTable actionDetail = m_dataSet.Tables["ACTION_DETAIL"];
            foreach (DataRow blRow in actionDetail.Rows)
            {
                UInt16 actId = (UInt16)blRow["ACT_ID"];
                //選択行のインデックス
                if (ActionID == actId)
                {
                    m_actionResultTextBox.Text = DiagnoseCommon.SetActionResult(blRow);
                    m_actionExceptionTextBox.Text = DiagnoseCommon.SetActionException(blRow);
                    m_backValueTextBox.Text = this.SetReturn(blRow);
                    // COMMAND is shown as stored, without the hyphen substitution used for RETURN
                    // and EXPECTED_VALUE.
                    m_actionCommandTextBox.Text = blRow.Field<string>("COMMAND");
                    m_hopeValueTextBox.Text = this.SetExpectedValue(blRow);
                }
            }
        }
        /// <summary>
        /// Return値取得
        /// </summary>
        /// <param name="blRow">データのある行</param>
        /// <returns>Return値</returns>
        private string SetReturn(DataRow blRow)
        {
            string retVal = blRow.Field<string>("RETURN");
            m_backValueTextBox.Enabled = true;
            // Only an exact empty string is replaced by the hyphen resource; a null read from a
            // DBNull cell is returned unchanged. For example, "" becomes the hyphen text, while
            // "OK" stays "OK".
            if (string.Empty == retVal)
            {
                retVal = Properties.Resources.DiagnoseDetailActionExternalComControl_ColumnReturn_Hyphen;
            }    
            return retVal;
        }
        /// <summary>
        /// 期待値取得
        /// </summary>
        /// <param name="blRow">データのある行</param>
        /// <returns>期待値</returns>
        private string SetExpectedValue(DataRow blRow)
        {
            string retVal = blRow.Field<string>("EXPECTED_VALUE");
            m_backValueTextBox.Enabled = true;
            // Same rule as SetReturn, applied to the EXPECTED_VALUE column.
            if (string.Empty == retVal)
            {
                retVal = Properties.Resources.DiagnoseDetailActionExternalComControl_ColumnReturn_Hyphen;
            }
            return retVal;
        }
        /// <summary>
        /// ファイル出力処理のデータ
        /// </summary>
        private void DataToCreateFile()
        {
            // Mirrors DataToView step for step but writes to the hidden InFile boxes, so file
            // output gets the same text as the screen without changing the visible boxes.
            DataTable actionDetail = m_dataSet.Tables["ACTION_DETAIL"];
            foreach (DataRow blRow in actionDetail.Rows)
            {
                UInt16 actId = (UInt16)blRow["ACT_ID"];
                //選択行のインデックス
                if (ActionID == actId)
                {
                    m_actionResultTextBoxInFile.Text = DiagnoseCommon.SetActionResult(blRow);
                    m_actionExceptionTextBoxInFile.Text = DiagnoseCommon.SetActionException(blRow);
                    m_backValueTextBoxInFile.Text = this.SetReturn(blRow);
                    m_actionCommandTextBoxInFile.Text = blRow.Field<string>("COMMAND");
                    m_hopeValueTextBoxInFile.Text = this.SetExpectedValue(blRow);
                }
            }
        }

        #endregion
    }
}
