/*
 * Builds the unit diagnosis page: a one-row read-only grid of unit information, two tabs (current
 * errors and error log), each hosting a DiagnosePage, and buttons that open modal diagnosis forms.
 * The page passes its own page lifecycle (EnterPage, CanLeavePage, LeavePage) on to whichever tab
 * page is selected, which GetSelectedPage finds. The current-error page fills the grid through the
 * UpdateUnitInfo callback wired up in the constructor. CommonConnectionReconnected is handed to
 * each tab page or form before it loads, and read back after a form closes, so the reconnect state
 * follows the user across tabs and forms.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// ユニット診断のメイン画面：ユニット情報、現在エラー・エラーログのタブ、各診断画面の起動ボタン
    /// </summary>
    public class DiagnoseMainControl : DiagnosePage
    {
        #region フィールド
        private Label m_diagnoseOutline;
        /// <summary>
        /// Grid whose single row is added in the constructor and overwritten by UpdateUnitInfo; its
        /// five columns are addressed by Index, so reordering them in InitializeComponent does not
        /// break the cell writes.
        /// </summary>
        private DataGridView m_unitInformationDataGridView;
        private DataGridViewTextBoxColumn m_columnDiagnoseMainNumber;
        private DataGridViewTextBoxColumn m_columnDiagnoseMainType;
        private DataGridViewTextBoxColumn m_columnDiagnoseMainFirmware;
        private DataGridViewTextBoxColumn m_columnDiagnoseMainProject;
        private DataGridViewTextBoxColumn m_columnDiagnoseMainRenewTime;
        private GroupTitleLabel m_unitStateTitle;
        private TabControl m_diagnoseTab;
        private TabPage m_nowError;
        private TabPage m_errorLog;
        /// <summary>
        /// Pages hosted in the two tabs; GetSelectedPage and SelectingDiagnoseTab choose between
        /// them by comparing a TabPage with m_errorLog, so any other tab maps to the current-error
        /// page.
        /// </summary>
        private DiagnoseNowErrorControl m_diagnoseNowErrorControl;
        private DiagnoseErrorLog m_diagnoseErrorLog;
        private Button m_jobButton;
        private Button m_dbBufButton;
        private Button m_serverAccessButton;
        private Button m_deviceAccess;
        private Button m_triggerBuf;
        private Button m_sdMemoryButton;
        private Button m_closeButton;
        #endregion

        #region イニシャライズ コンポーネント
        /// <summary>
        /// イニシャライズ コンポーネント
        /// </summary>
        private void InitializeComponent()
        {
            this.m_diagnoseOutline = new Label();
            this.m_unitInformationDataGridView = new DataGridView();
            this.m_columnDiagnoseMainNumber = new DataGridViewTextBoxColumn();
            this.m_columnDiagnoseMainType = new DataGridViewTextBoxColumn();
            this.m_columnDiagnoseMainFirmware = new DataGridViewTextBoxColumn();
            this.m_columnDiagnoseMainProject = new DataGridViewTextBoxColumn();
            this.m_columnDiagnoseMainRenewTime = new DataGridViewTextBoxColumn();
            this.m_unitStateTitle = new GroupTitleLabel();
            this.m_diagnoseTab = new TabControl();
            this.m_nowError = new TabPage();
            this.m_errorLog = new TabPage();
            this.m_diagnoseNowErrorControl = new DiagnoseNowErrorControl();
            this.m_diagnoseErrorLog = new DiagnoseErrorLog();
            this.m_jobButton = new Button();
            this.m_dbBufButton = new Button();
            this.m_serverAccessButton = new Button();
            this.m_deviceAccess = new Button();
            this.m_triggerBuf = new Button();
            this.m_sdMemoryButton = new Button();
            this.m_closeButton = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_unitInformationDataGridView)).BeginInit();
            this.m_diagnoseTab.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_diagnoseOutline
            // 
            this.m_diagnoseOutline.Location = new Point(10, 10);
            this.m_diagnoseOutline.Name = "m_diagnoseOutline";
            this.m_diagnoseOutline.Size = new Size(830, 20);
            // 
            // m_unitInformationDataGridView
            // 
            this.m_unitInformationDataGridView.AllowUserToAddRows = false;
            this.m_unitInformationDataGridView.AllowUserToDeleteRows = false;
            this.m_unitInformationDataGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.m_columnDiagnoseMainNumber,
                this.m_columnDiagnoseMainType,
                this.m_columnDiagnoseMainFirmware,
                this.m_columnDiagnoseMainProject,
                this.m_columnDiagnoseMainRenewTime});
            this.m_unitInformationDataGridView.Location = new Point(10, 35);
            this.m_unitInformationDataGridView.Name = "m_unitInformationDataGridView";
            this.m_unitInformationDataGridView.ReadOnly = true;
            this.m_unitInformationDataGridView.RowHeadersWidth = 120;
            this.m_unitInformationDataGridView.Size = new Size(830, 50);
            this.m_unitInformationDataGridView.TabIndex = 1;
            this.m_columnDiagnoseMainNumber.Name = "m_columnDiagnoseMainNumber";
            this.m_columnDiagnoseMainType.Name = "m_columnDiagnoseMainType";
            this.m_columnDiagnoseMainFirmware.Name = "m_columnDiagnoseMainFirmware";
            this.m_columnDiagnoseMainProject.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDiagnoseMainProject.Name = "m_columnDiagnoseMainProject";
            this.m_columnDiagnoseMainRenewTime.Name = "m_columnDiagnoseMainRenewTime";
            this.m_columnDiagnoseMainRenewTime.Width = 140;
            // 
            // m_unitStateTitle
            // 
            this.m_unitStateTitle.Location = new Point(10, 95);
            this.m_unitStateTitle.Name = "m_unitStateTitle";
            this.m_unitStateTitle.Size = new Size(830, 20);
            this.m_unitStateTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_diagnoseTab
            // 
            this.m_diagnoseTab.Controls.Add(this.m_nowError);
            this.m_diagnoseTab.Controls.Add(this.m_errorLog);
            this.m_diagnoseTab.Location = new Point(10, 120);
            this.m_diagnoseTab.Name = "m_diagnoseTab";
            this.m_diagnoseTab.Size = new Size(680, 525);
            this.m_diagnoseTab.TabIndex = 2;
            this.m_diagnoseTab.Selecting += new TabControlCancelEventHandler(this.SelectingDiagnoseTab);
            this.m_nowError.Controls.Add(this.m_diagnoseNowErrorControl);
            this.m_nowError.Name = "m_nowError";
            this.m_errorLog.Controls.Add(this.m_diagnoseErrorLog);
            this.m_errorLog.Name = "m_errorLog";
            this.m_diagnoseNowErrorControl.Location = new Point(0, 0);
            this.m_diagnoseNowErrorControl.Name = "m_diagnoseNowErrorControl";
            this.m_diagnoseErrorLog.Location = new Point(0, 0);
            this.m_diagnoseErrorLog.Name = "m_diagnoseErrorLog";
            // 
            // buttons
            // 
            SetButton(this.m_jobButton, "m_jobButton", 142, 3, this.ClickJobButton);
            SetButton(this.m_dbBufButton, "m_dbBufButton", 192, 4, this.ClickDBBufButton);
            SetButton(this.m_serverAccessButton, "m_serverAccessButton", 242, 5, this.ClickServerAccessButton);
            SetButton(this.m_deviceAccess, "m_deviceAccess", 292, 6, this.ClickDeviceAccess);
            SetButton(this.m_triggerBuf, "m_triggerBuf", 342, 7, this.ClickTriggerBuf);
            SetButton(this.m_sdMemoryButton, "m_sdMemoryButton", 392, 8, this.ClickSDMemoryButton);
            SetButton(this.m_closeButton, "m_closeButton", 605, 9, this.ClickCloseButton);
            // 
            // DiagnoseMainControl
            // 
            this.Controls.Add(this.m_diagnoseOutline);
            this.Controls.Add(this.m_unitInformationDataGridView);
            this.Controls.Add(this.m_unitStateTitle);
            this.Controls.Add(this.m_diagnoseTab);
            this.Controls.Add(this.m_jobButton);
            this.Controls.Add(this.m_dbBufButton);
            this.Controls.Add(this.m_serverAccessButton);
            this.Controls.Add(this.m_deviceAccess);
            this.Controls.Add(this.m_triggerBuf);
            this.Controls.Add(this.m_sdMemoryButton);
            this.Controls.Add(this.m_closeButton);
            this.Name = "DiagnoseMainControl";
            this.Size = new Size(850, 650);
            ((System.ComponentModel.ISupportInitialize)(this.m_unitInformationDataGridView)).EndInit();
            this.m_diagnoseTab.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 右側の起動ボタンを配置する
        /// </summary>
        private static void SetButton(Button button, string name, int top, int tabIndex, EventHandler click)
        {
            // Every launcher button sits at x 700 and is 140 x 40, so only the top differs; tops
            // step by 50 (142, 192, ... 392), which leaves 10 pixels between buttons, and the
            // close button stands apart at 605.
            button.Location = new Point(700, top);
            button.Name = name;
            button.Size = new Size(140, 40);
            button.TabIndex = tabIndex;
            button.UseVisualStyleBackColor = true;
            button.Click += click;
        }
        #endregion

        #region 構築
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DiagnoseMainControl()
        {
            this.InitializeComponent();
            // Enter and Esc both trigger the close button, which raises OnPageClosed.
            this.AcceptButton = this.m_closeButton;
            this.CancelButton = this.m_closeButton;

            // Users cannot add rows to the grid, so this is its only row; UpdateUnitInfo writes
            // into Rows[0] and would fail without it.
            this.m_unitInformationDataGridView.Rows.Add();
            // The current-error page holds this DiagnoseInformation and gets UpdateUnitInfo as a
            // callback, so the grid is filled from this object.
            this.m_diagnoseNowErrorControl.DiagnoseInfomation = new DiagnoseInformation();
            this.m_diagnoseNowErrorControl.UpdateUnitInfo = this.UpdateUnitInfo;
            this.m_diagnoseNowErrorControl.ParentDiagnosePage = this;
            this.m_diagnoseErrorLog.ParentDiagnosePage = this;
        }
        #endregion

        #region ページ処理
        /// <summary>
        /// リソース類の読込
        /// </summary>
        public override void LoadResource()
        {
            ResourceHelper.LoadResource(Resources.ResourceManager, this);
            // The top-left header cell gets its text separately, in addition to the generic
            // resource pass over the controls.
            this.m_unitInformationDataGridView.TopLeftHeaderCell.Value = Resources.DiagnoseMainControl_m_unitInformationDataGridView_TopLeft;
        }

        /// <summary>
        /// 最初に表示する現在エラーのタブを読み込む
        /// </summary>
        public override bool LoadPageData(ContainerControl owner)
        {
            // EnterPage runs first, so both tabs carry this page's ConnectionID before the
            // current-error page starts loading.
            EnterPage(null);
            // Passes back the monitor status that LeavePage stored on the last exit, so leaving
            // and re-entering keeps it.
            this.m_diagnoseNowErrorControl.SetMonitorStatus(GetMonitorStatus());
            this.m_diagnoseNowErrorControl.CommonConnectionReconnected = this.CommonConnectionReconnected;
            // Only the current-error page loads here because its tab is the one shown first; the
            // error-log page loads when its tab is selected. That load result becomes this page's
            // result.
            return this.m_diagnoseNowErrorControl.LoadPageData(owner);
        }

        /// <summary>
        /// 各タブへ接続IDを設定する
        /// </summary>
        public override void EnterPage(PageData pageData)
        {
            this.m_diagnoseNowErrorControl.ConnectionID = this.ConnectionID;
            this.m_diagnoseErrorLog.ConnectionID = this.ConnectionID;
        }

        /// <summary>
        /// 表示中のタブのページを抜ける
        /// </summary>
        public override bool CanLeavePage(PageData pageData)
        {
            // Only the visible tab page is asked, because the hidden one was already left on the
            // last tab change or has not been loaded.
            return GetSelectedPage().CanLeavePage(null);
        }

        /// <summary>
        /// 表示中のタブのページを抜け、モニタ状態を保持する
        /// </summary>
        public override void LeavePage(PageData pageData)
        {
            GetSelectedPage().LeavePage(null);
            // The monitor status always comes from the current-error page, even while the
            // error-log tab is shown, and is stored for LoadPageData to restore.
            SetMonitorStatus(this.m_diagnoseNowErrorControl.GetMonitorStatus());
            this.PageResult = PageResult.OK;
        }

        /// <summary>
        /// 表示中のタブのページ
        /// </summary>
        private DiagnosePage GetSelectedPage()
        {
            // Any selection other than the error-log tab, including none, maps to the
            // current-error page.
            return (this.m_errorLog == this.m_diagnoseTab.SelectedTab)
                ? this.m_diagnoseErrorLog : this.m_diagnoseNowErrorControl;
        }
        #endregion

        #region イベント
        /// <summary>
        /// 現在エラーのタブが取得したユニット情報を一覧に反映する
        /// </summary>
        private void UpdateUnitInfo()
        {
            DiagnoseInformation info = this.m_diagnoseNowErrorControl.DiagnoseInfomation;
            DataGridViewRow row = this.m_unitInformationDataGridView.Rows[0];
            // Each cell is found by its column's Index, and the values from DiagnoseInfomation are
            // written as they are.
            row.Cells[this.m_columnDiagnoseMainNumber.Index].Value = info.Number;
            row.Cells[this.m_columnDiagnoseMainType.Index].Value = info.TypeName;
            row.Cells[this.m_columnDiagnoseMainFirmware.Index].Value = info.FirmwareVersion;
            row.Cells[this.m_columnDiagnoseMainProject.Index].Value = info.ProjectName;
            row.Cells[this.m_columnDiagnoseMainRenewTime.Index].Value = info.UpdateTime;
        }

        /// <summary>
        /// タブ切替：前のタブを抜けて、新しいタブを読み込む（読み込めなければ切り替えない）
        /// </summary>
        private void SelectingDiagnoseTab(object sender, TabControlCancelEventArgs e)
        {
            DiagnosePage pageLeave = GetSelectedPage();
            DiagnosePage pageEnter = (this.m_errorLog == e.TabPage)
                ? this.m_diagnoseErrorLog : this.m_diagnoseNowErrorControl;
            // Selecting the page that is already shown needs no leave-and-load cycle.
            if (pageLeave == pageEnter)
            {
                return;
            }
            pageLeave.CanLeavePage(null);
            pageLeave.LeavePage(null);
            // The entering page gets the latest reconnect state before it loads.
            pageEnter.CommonConnectionReconnected = this.CommonConnectionReconnected;
            if (!pageEnter.LoadPageData(this))
            {
                // If the new page cannot load, cancelling keeps the previous tab selected.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 診断画面をモーダルで開き、再接続の状態を引き継ぐ
        /// </summary>
        private void ShowDiagnose(DiagnoseForm form)
        {
            // The tab's monitor shares the unit connection and the BL's history data with the
            // opened screen, so it rests (as on a tab change) while that screen is open.
            DiagnosePage page = GetSelectedPage();
            page.CanLeavePage(null);
            // The using block disposes the form once ShowDiagnoseForm returns.
            using (form)
            {
                form.ConnectionReconnected = this.CommonConnectionReconnected;
                form.ShowDiagnoseForm(this);
                // Reading the state back after the modal form returns carries over any reconnect
                // that happened inside the form.
                this.CommonConnectionReconnected = form.ConnectionReconnected;
            }
            page.CommonConnectionReconnected = this.CommonConnectionReconnected;
            // Reloading the tab page with the updated reconnect state resumes it after the form
            // closes.
            page.LoadPageData(this);
        }

        private void ClickJobButton(object sender, EventArgs e)
        {
            // Each launcher creates a new form carrying this page's ConnectionID; ShowDiagnose
            // takes it over and disposes it.
            ShowDiagnose(new DiagnoseJobForm() { ConnectionID = this.ConnectionID });
        }

        private void ClickDBBufButton(object sender, EventArgs e)
        {
            ShowDiagnose(new DiagnoseDBBufForm() { ConnectionID = this.ConnectionID });
        }

        private void ClickServerAccessButton(object sender, EventArgs e)
        {
            ShowDiagnose(new DiagnoseServerAccessForm() { ConnectionID = this.ConnectionID });
        }

        private void ClickDeviceAccess(object sender, EventArgs e)
        {
            ShowDiagnose(new DiagnoseDeviceAccessForm() { ConnectionID = this.ConnectionID });
        }

        private void ClickTriggerBuf(object sender, EventArgs e)
        {
            ShowDiagnose(new PerformanceStateForm() { ConnectionID = this.ConnectionID });
        }

        private void ClickSDMemoryButton(object sender, EventArgs e)
        {
            ShowDiagnose(new DiagnoseSDForm() { ConnectionID = this.ConnectionID });
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private void ClickCloseButton(object sender, EventArgs e)
        {
            this.OnPageClosed(EventArgs.Empty);
        }
        #endregion
    }
}
