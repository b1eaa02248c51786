/*
 * Lists the current unit errors in a single-select, read-only grid in reverse source order, and
 * fills three read-only boxes with the information, cause and remedy for the selected error.
 * SetData copies the UNIT_ERROR_INFO rows into m_tableErrorList and keeps each source row in an
 * unbound ROW column, so ShowDetail can later read the raw ERROR_CODE. ShowDetail runs after every
 * refill, clear and selection change, and blanks the boxes first. EnterPage picks the heading from
 * ShowDetailLog and empties the list, so ShowDetailLog should be set before it runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// 現在エラー情報の一覧と、選択したエラーの情報・要因・処置を表示するコントロール
    /// </summary>
    public class DiagnoseErrorInfoControl : PageControl
    {
        #region フィールド
        private Label m_errorInfoTitle;
        private DataGridView m_nowErrorListDataGridView;
        private DataGridViewTextBoxColumn m_columnDiagnoseNowErrorOutbreakTime;
        private DataGridViewTextBoxColumn m_columnDiagnoseNowErrorAction;
        private DataGridViewTextBoxColumn m_columnDiagnoseNowErrorErrorCode;
        private DataGridViewTextBoxColumn m_columnDiagnoseNowErrorOutline;
        private Label m_info;
        private TextBox m_infoTextBox;
        private Label m_factor;
        private TextBox m_factorTextBox;
        private Label m_treatment;
        private TextBox m_treatmentTextBox;

        /// <summary>一覧の表示データ（ROW にユニットのエラー情報行）</summary>
        private DataTable m_tableErrorList;
        #endregion

        #region イニシャライズ コンポーネント
        /// <summary>
        /// イニシャライズ コンポーネント
        /// </summary>
        private void InitializeComponent()
        {
            this.m_errorInfoTitle = new GroupTitleLabel();
            this.m_nowErrorListDataGridView = new DataGridView();
            this.m_columnDiagnoseNowErrorOutbreakTime = new DataGridViewTextBoxColumn();
            this.m_columnDiagnoseNowErrorAction = new DataGridViewTextBoxColumn();
            this.m_columnDiagnoseNowErrorErrorCode = new DataGridViewTextBoxColumn();
            this.m_columnDiagnoseNowErrorOutline = new DataGridViewTextBoxColumn();
            this.m_info = new Label();
            this.m_infoTextBox = new TextBox();
            this.m_factor = new Label();
            this.m_factorTextBox = new TextBox();
            this.m_treatment = new Label();
            this.m_treatmentTextBox = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.m_nowErrorListDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_errorInfoTitle
            // 
            this.m_errorInfoTitle.Location = new Point(10, 0);
            this.m_errorInfoTitle.Name = "m_errorInfoTitle";
            this.m_errorInfoTitle.Size = new Size(652, 20);
            this.m_errorInfoTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_nowErrorListDataGridView
            // 
            this.m_nowErrorListDataGridView.AllowUserToAddRows = false;
            this.m_nowErrorListDataGridView.AllowUserToDeleteRows = false;
            this.m_nowErrorListDataGridView.AutoGenerateColumns = false;
            this.m_nowErrorListDataGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.m_columnDiagnoseNowErrorOutbreakTime,
                this.m_columnDiagnoseNowErrorAction,
                this.m_columnDiagnoseNowErrorErrorCode,
                this.m_columnDiagnoseNowErrorOutline});
            this.m_nowErrorListDataGridView.Location = new Point(10, 25);
            this.m_nowErrorListDataGridView.MultiSelect = false;
            this.m_nowErrorListDataGridView.Name = "m_nowErrorListDataGridView";
            this.m_nowErrorListDataGridView.ReadOnly = true;
            this.m_nowErrorListDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_nowErrorListDataGridView.Size = new Size(652, 150);
            this.m_nowErrorListDataGridView.TabIndex = 1;
            this.m_nowErrorListDataGridView.SelectionChanged += new EventHandler(this.SelectionChangedNowErrorList);
            this.m_columnDiagnoseNowErrorOutbreakTime.DataPropertyName = "DATETIME";
            this.m_columnDiagnoseNowErrorOutbreakTime.Name = "m_columnDiagnoseNowErrorOutbreakTime";
            this.m_columnDiagnoseNowErrorOutbreakTime.Width = 140;
            this.m_columnDiagnoseNowErrorAction.DataPropertyName = "ACTION";
            this.m_columnDiagnoseNowErrorAction.Name = "m_columnDiagnoseNowErrorAction";
            this.m_columnDiagnoseNowErrorErrorCode.DataPropertyName = "ERROR_CODE";
            this.m_columnDiagnoseNowErrorErrorCode.Name = "m_columnDiagnoseNowErrorErrorCode";
            this.m_columnDiagnoseNowErrorOutline.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDiagnoseNowErrorOutline.DataPropertyName = "OUTLINE";
            this.m_columnDiagnoseNowErrorOutline.Name = "m_columnDiagnoseNowErrorOutline";
            // 
            // m_info / m_factor / m_treatment
            // 
            SetDetailBox(this.m_info, "m_info", this.m_infoTextBox, "m_infoTextBox", 185, 2);
            SetDetailBox(this.m_factor, "m_factor", this.m_factorTextBox, "m_factorTextBox", 237, 3);
            SetDetailBox(this.m_treatment, "m_treatment", this.m_treatmentTextBox, "m_treatmentTextBox", 289, 4);
            // 
            // DiagnoseErrorInfoControl
            // 
            this.Controls.Add(this.m_errorInfoTitle);
            this.Controls.Add(this.m_nowErrorListDataGridView);
            this.Controls.Add(this.m_info);
            this.Controls.Add(this.m_infoTextBox);
            this.Controls.Add(this.m_factor);
            this.Controls.Add(this.m_factorTextBox);
            this.Controls.Add(this.m_treatment);
            this.Controls.Add(this.m_treatmentTextBox);
            this.Name = "DiagnoseErrorInfoControl";
            this.Size = new Size(672, 342);
            ((System.ComponentModel.ISupportInitialize)(this.m_nowErrorListDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// 詳細表示の見出しと読み取り専用テキストボックスを配置する
        /// </summary>
        private static void SetDetailBox(Label label, string labelName, TextBox textBox, string textBoxName, int top, int tabIndex)
        {
            // The label sits at x 10 and the box at x 140 on the same top. The callers use tops
            // 185, 237 and 289, which are 52 apart: the 46-pixel box height plus a 6-pixel gap.
            label.Location = new Point(10, top);
            label.Name = labelName;
            label.Size = new Size(120, 20);
            textBox.Location = new Point(140, top);
            textBox.Multiline = true;
            textBox.Name = textBoxName;
            textBox.ReadOnly = true;
            textBox.ScrollBars = ScrollBars.Vertical;
            textBox.Size = new Size(522, 46);
            textBox.TabIndex = tabIndex;
        }
        #endregion

        #region 構築
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DiagnoseErrorInfoControl()
        {
            this.InitializeComponent();
            this.m_tableErrorList = new DataTable();
            // No grid column binds ROW, so the source DataRow stays hidden but can still be
            // reached from the selected grid row.
            this.m_tableErrorList.Columns.Add("ROW", typeof(DataRow));
            this.m_tableErrorList.Columns.Add("DATETIME", typeof(string));
            this.m_tableErrorList.Columns.Add("ACTION", typeof(string));
            this.m_tableErrorList.Columns.Add("ERROR_CODE", typeof(string));
            this.m_tableErrorList.Columns.Add("OUTLINE", typeof(string));
            this.m_nowErrorListDataGridView.DataSource = this.m_tableErrorList;
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// 詳細ログの表示元（見出しの文言を切り替える）
        /// </summary>
        public DiagnoseCommon.ShowDetailLog ShowDetailLog { get; set; }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// リソース類の読込
        /// </summary>
        public override void LoadResource()
        {
            ResourceHelper.LoadResource(Resources.ResourceManager, this);
            this.m_nowErrorListDataGridView.TopLeftHeaderCell.Value = Resources.DiagnoseErrorInfoControl_m_nowErrorListDataGridView_TopLeft;
        }

        /// <summary>
        /// 表示元に合わせた見出しを設定し、一覧を空にする
        /// </summary>
        public override void EnterPage(PageData pageData)
        {
            // Only ActionLog selects the action heading; every other value, including the default,
            // uses the one-shot heading.
            this.m_errorInfoTitle.Text = (DiagnoseCommon.ShowDetailLog.ActionLog == this.ShowDetailLog)
                ? Resources.DiagnoseErrorInfoControl_m_errorInfoTitle_Action_Text
                : Resources.DiagnoseErrorInfoControl_m_errorInfoTitle_OneShot_Text;
            this.ClearGrid();
        }

        /// <summary>
        /// ユニットのエラー情報（UNIT_ERROR_INFO）を新しい順に一覧に表示する
        /// </summary>
        /// <param name="ds">ユニットの状態を保持したDataSet</param>
        public void SetData(DataSet ds)
        {
            this.ClearGrid();
            // A null DataSet or a missing table (the indexer returns null) leaves the list empty.
            DataTable errorTable = (null != ds) ? ds.Tables["UNIT_ERROR_INFO"] : null;
            if (null != errorTable)
            {
                // Walking backward shows the last source row first; for example, source rows A, B,
                // C are listed as C, B, A.
                for (int index = errorTable.Rows.Count - 1; 0 <= index; index--)
                {
                    DataRow error = errorTable.Rows[index];
                    // Rows without a DATETIME value are skipped entirely.
                    if (!error.IsNull("DATETIME"))
                    {
                        this.m_tableErrorList.Rows.Add(error, DiagnoseCommon.SetDateTime(error, "DATETIME"),
                            DiagnoseCommon.MakeAction(error), DiagnoseCommon.SetErrorCode(error), DiagnoseCommon.SetInformation(error));
                    }
                }
            }
            // The detail boxes are refreshed for whatever row is current after the refill.
            this.ShowDetail();
        }

        /// <summary>
        /// 一覧と詳細表示を空にする
        /// </summary>
        public void ClearGrid()
        {
            this.m_tableErrorList.Rows.Clear();
            this.ShowDetail();
        }
        #endregion

        #region イベント
        /// <summary>
        /// 選択行の変更
        /// </summary>
        private void SelectionChangedNowErrorList(object sender, EventArgs e)
        {
            this.ShowDetail();
        }

        /// <summary>
        /// 選択中のエラーの情報・要因・処置を表示する
        /// </summary>
        private void ShowDetail()
        {
            // The boxes are blanked first, so no earlier text remains when there is no current row
            // or the code is unknown.
            this.m_infoTextBox.Text = string.Empty;
            this.m_factorTextBox.Text = string.Empty;
            this.m_treatmentTextBox.Text = string.Empty;
            DataGridViewRow gridRow = this.m_nowErrorListDataGridView.CurrentRow;
            // CurrentRow is null when the list is empty.
            if (null == gridRow || null == gridRow.DataBoundItem)
            {
                return;
            }
            // The lookup goes from the grid row to its DataRowView, then to the list row, then to
            // the original error row stored in ROW.
            DataRow error = ((DataRowView)gridRow.DataBoundItem).Row.Field<DataRow>("ROW");
            // The raw code is read as UInt64 from the source row, not from the formatted text
            // shown in the grid.
            UInt64 errorCode = error.Field<UInt64>("ERROR_CODE");
            // For codes not in ECODE2INFO, the information box stays empty, and the cause and
            // remedy boxes get the fallback texts from UnitErrors.
            if (UnitErrorInfo.ECODE2INFO.ContainsKey(errorCode))
            {
                Tuple<string, string, string> errorInfo = UnitErrorInfo.ECODE2INFO[errorCode];
                this.m_infoTextBox.Text = errorInfo.Item1;
                this.m_factorTextBox.Text = errorInfo.Item2;
                this.m_treatmentTextBox.Text = errorInfo.Item3;
            }
            else
            {
                this.m_factorTextBox.Text = UnitErrors.ERRINFO_0x0000_INFO;
                this.m_treatmentTextBox.Text = UnitErrors.ERRINFO_0x0000_PLAN;
            }
        }
        #endregion
    }
}
