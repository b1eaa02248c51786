namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    partial class DiagnoseJobControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_closeButton = new System.Windows.Forms.Button();
            this.m_jobTab = new System.Windows.Forms.TabControl();
            this.m_acionLog = new System.Windows.Forms.TabPage();
            this.m_labelHistoryNo = new System.Windows.Forms.Label();
            this.m_logCreate = new System.Windows.Forms.Button();
            this.m_comboLogListNum = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_actionLogTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_logClear = new System.Windows.Forms.Button();
            this.m_labelNote = new System.Windows.Forms.Label();
            this.m_performanceStateTitleButton = new System.Windows.Forms.Button();
            this.m_performanceStateTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_newestStateUpdateLog = new System.Windows.Forms.Button();
            this.m_actionLogListDataGridView = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnDiagnoseJobOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseJobWarning = new System.Windows.Forms.DataGridViewImageColumn();
            this.m_columnDiagnoseJobActionTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseJobJobName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseJobContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseJobComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseJobDetailLogButton = new System.Windows.Forms.DataGridViewButtonColumn();
            this.m_changeDebug = new System.Windows.Forms.TabPage();
            this.m_changeExplanation = new System.Windows.Forms.Label();
            this.m_debugDataGridView = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnDiagnoseJobControlNowSetting = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseJobControlChangeFlag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.m_columnDiagnoseJobControlChangedSetting = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_debugOutline = new System.Windows.Forms.Label();
            this.m_debugTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_selectJobOutline = new System.Windows.Forms.Label();
            this.m_selectJobTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_newestStateUpdateDebug = new System.Windows.Forms.Button();
            this.m_jobNameComboBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_changeButton = new System.Windows.Forms.Button();
            this.m_jobName = new System.Windows.Forms.Label();
            this.m_acionLogFail = new System.Windows.Forms.TabPage();
            this.m_labelHistoryNoFail = new System.Windows.Forms.Label();
            this.m_logCreateFail = new System.Windows.Forms.Button();
            this.m_comboLogListNumFail = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_actionLogTitleFail = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_logClearFail = new System.Windows.Forms.Button();
            this.m_labelNoteFail = new System.Windows.Forms.Label();
            this.m_newestStateUpdateLogFail = new System.Windows.Forms.Button();
            this.m_actionLogListDataGridViewFail = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_jobTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_columnDiagnoseJobOrderFail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseJobActionTimeFail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseJobJobNameFail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseJobActionNoFail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseJobDetailTypeFail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseJobTargetServerFail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseJobAccessTableProcedureFail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseJobDetailLogButtonFail = new System.Windows.Forms.DataGridViewButtonColumn();
            this.m_jobTab.SuspendLayout();
            this.m_acionLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_actionLogListDataGridView)).BeginInit();
            this.m_changeDebug.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_debugDataGridView)).BeginInit();
            this.m_acionLogFail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_actionLogListDataGridViewFail)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(10, 560);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(700, 1);
            this.panel2.TabIndex = 0;
            // 
            // m_closeButton
            // 
            this.m_closeButton.Location = new System.Drawing.Point(610, 570);
            this.m_closeButton.Name = "m_closeButton";
            this.m_closeButton.Size = new System.Drawing.Size(100, 40);
            this.m_closeButton.TabIndex = 2;
            this.m_closeButton.Text = "Close";
            this.m_closeButton.UseVisualStyleBackColor = true;
            this.m_closeButton.Click += new System.EventHandler(this.ClickCloseButton);
            // 
            // m_jobTab
            // 
            this.m_jobTab.Controls.Add(this.m_acionLog);
            this.m_jobTab.Controls.Add(this.m_changeDebug);
            this.m_jobTab.Controls.Add(this.m_acionLogFail);
            this.m_jobTab.Location = new System.Drawing.Point(15, 45);
            this.m_jobTab.Name = "m_jobTab";
            this.m_jobTab.SelectedIndex = 0;
            this.m_jobTab.Size = new System.Drawing.Size(690, 500);
            this.m_jobTab.TabIndex = 1;
            this.m_jobTab.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.SelectingJobTab);
            this.m_jobTab.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.DeselectingJobTab);
            // 
            // m_acionLog
            // 
            this.m_acionLog.BackColor = System.Drawing.SystemColors.Control;
            this.m_acionLog.Controls.Add(this.m_labelHistoryNo);
            this.m_acionLog.Controls.Add(this.m_logCreate);
            this.m_acionLog.Controls.Add(this.m_comboLogListNum);
            this.m_acionLog.Controls.Add(this.m_actionLogTitle);
            this.m_acionLog.Controls.Add(this.m_logClear);
            this.m_acionLog.Controls.Add(this.m_labelNote);
            this.m_acionLog.Controls.Add(this.m_performanceStateTitleButton);
            this.m_acionLog.Controls.Add(this.m_performanceStateTitle);
            this.m_acionLog.Controls.Add(this.m_newestStateUpdateLog);
            this.m_acionLog.Controls.Add(this.m_actionLogListDataGridView);
            this.m_acionLog.Location = new System.Drawing.Point(4, 22);
            this.m_acionLog.Name = "m_acionLog";
            this.m_acionLog.Padding = new System.Windows.Forms.Padding(3);
            this.m_acionLog.Size = new System.Drawing.Size(682, 474);
            this.m_acionLog.TabIndex = 0;
            this.m_acionLog.Text = "ActionLog";
            // 
            // m_labelHistoryNo
            // 
            this.m_labelHistoryNo.AutoSize = true;
            this.m_labelHistoryNo.Location = new System.Drawing.Point(471, 99);
            this.m_labelHistoryNo.Name = "m_labelHistoryNo";
            this.m_labelHistoryNo.Size = new System.Drawing.Size(76, 12);
            this.m_labelHistoryNo.TabIndex = 0;
            this.m_labelHistoryNo.Text = "No. of History";
            // 
            // m_logCreate
            // 
            this.m_logCreate.Location = new System.Drawing.Point(287, 85);
            this.m_logCreate.Name = "m_logCreate";
            this.m_logCreate.Size = new System.Drawing.Size(120, 40);
            this.m_logCreate.TabIndex = 3;
            this.m_logCreate.Text = "Create File";
            this.m_logCreate.UseVisualStyleBackColor = true;
            this.m_logCreate.Click += new System.EventHandler(this.ClickCreateFileButton);
            // 
            // m_comboLogListNum
            // 
            this.m_comboLogListNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboLogListNum.FormattingEnabled = true;
            this.m_comboLogListNum.Location = new System.Drawing.Point(572, 96);
            this.m_comboLogListNum.Name = "m_comboLogListNum";
            this.m_comboLogListNum.Size = new System.Drawing.Size(93, 20);
            this.m_comboLogListNum.TabIndex = 4;
            this.m_comboLogListNum.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingComboListNum);
            // 
            // m_actionLogTitle
            // 
            this.m_actionLogTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_actionLogTitle.Location = new System.Drawing.Point(15, 10);
            this.m_actionLogTitle.Name = "m_actionLogTitle";
            this.m_actionLogTitle.Size = new System.Drawing.Size(650, 19);
            this.m_actionLogTitle.TabIndex = 5;
            this.m_actionLogTitle.Text = "ActionLog";
            this.m_actionLogTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_logClear
            // 
            this.m_logClear.Location = new System.Drawing.Point(151, 85);
            this.m_logClear.Name = "m_logClear";
            this.m_logClear.Size = new System.Drawing.Size(130, 40);
            this.m_logClear.TabIndex = 2;
            this.m_logClear.Text = "LogClear";
            this.m_logClear.UseVisualStyleBackColor = true;
            this.m_logClear.Click += new System.EventHandler(this.ClickLogClearButton);
            // 
            // m_labelNote
            // 
            this.m_labelNote.BackColor = System.Drawing.SystemColors.Control;
            this.m_labelNote.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_labelNote.Location = new System.Drawing.Point(15, 29);
            this.m_labelNote.Name = "m_labelNote";
            this.m_labelNote.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.m_labelNote.Size = new System.Drawing.Size(650, 51);
            this.m_labelNote.TabIndex = 0;
            // 
            // m_performanceStateTitleButton
            // 
            this.m_performanceStateTitleButton.Location = new System.Drawing.Point(15, 425);
            this.m_performanceStateTitleButton.Name = "m_performanceStateTitleButton";
            this.m_performanceStateTitleButton.Size = new System.Drawing.Size(130, 40);
            this.m_performanceStateTitleButton.TabIndex = 6;
            this.m_performanceStateTitleButton.Text = "PerformanceState\r\n";
            this.m_performanceStateTitleButton.UseVisualStyleBackColor = true;
            this.m_performanceStateTitleButton.Click += new System.EventHandler(this.ClickPerformanceStateButton);
            // 
            // m_performanceStateTitle
            // 
            this.m_performanceStateTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_performanceStateTitle.Location = new System.Drawing.Point(15, 397);
            this.m_performanceStateTitle.Name = "m_performanceStateTitle";
            this.m_performanceStateTitle.Size = new System.Drawing.Size(650, 19);
            this.m_performanceStateTitle.TabIndex = 0;
            this.m_performanceStateTitle.Text = "PerformanceState";
            this.m_performanceStateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_newestStateUpdateLog
            // 
            this.m_newestStateUpdateLog.Location = new System.Drawing.Point(15, 85);
            this.m_newestStateUpdateLog.Name = "m_newestStateUpdateLog";
            this.m_newestStateUpdateLog.Size = new System.Drawing.Size(130, 40);
            this.m_newestStateUpdateLog.TabIndex = 1;
            this.m_newestStateUpdateLog.Text = "NewestState\r\nUpdate\r\n";
            this.m_newestStateUpdateLog.UseVisualStyleBackColor = true;
            this.m_newestStateUpdateLog.Click += new System.EventHandler(this.ClickNewestStateUpdateLog);
            // 
            // m_actionLogListDataGridView
            // 
            this.m_actionLogListDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_actionLogListDataGridView.ColumnHeadersHeight = 20;
            this.m_actionLogListDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_actionLogListDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnDiagnoseJobOrder,
            this.m_columnDiagnoseJobWarning,
            this.m_columnDiagnoseJobActionTime,
            this.m_columnDiagnoseJobJobName,
            this.m_columnDiagnoseJobContent,
            this.m_columnDiagnoseJobComment,
            this.m_columnDiagnoseJobDetailLogButton});
            this.m_actionLogListDataGridView.Location = new System.Drawing.Point(15, 131);
            this.m_actionLogListDataGridView.Name = "m_actionLogListDataGridView";
            this.m_actionLogListDataGridView.ReadOnly = true;
            this.m_actionLogListDataGridView.RowHeadersVisible = false;
            this.m_actionLogListDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_actionLogListDataGridView.Size = new System.Drawing.Size(650, 255);
            this.m_actionLogListDataGridView.TabIndex = 5;
            this.m_actionLogListDataGridView.VirtualMode = true;
            this.m_actionLogListDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellContentClickActinLogListDataGridView);
            this.m_actionLogListDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededActionLogListDataGridView);
            // 
            // m_columnDiagnoseJobOrder
            // 
            this.m_columnDiagnoseJobOrder.HeaderText = "Order";
            this.m_columnDiagnoseJobOrder.Name = "m_columnDiagnoseJobOrder";
            this.m_columnDiagnoseJobOrder.ReadOnly = true;
            this.m_columnDiagnoseJobOrder.Visible = false;
            // 
            // m_columnDiagnoseJobWarning
            // 
            this.m_columnDiagnoseJobWarning.FillWeight = 20F;
            this.m_columnDiagnoseJobWarning.HeaderText = "XX";
            this.m_columnDiagnoseJobWarning.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.m_columnDiagnoseJobWarning.Name = "m_columnDiagnoseJobWarning";
            this.m_columnDiagnoseJobWarning.ReadOnly = true;
            this.m_columnDiagnoseJobWarning.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnDiagnoseJobWarning.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_columnDiagnoseJobWarning.Width = 52;
            // 
            // m_columnDiagnoseJobActionTime
            // 
            this.m_columnDiagnoseJobActionTime.FillWeight = 60F;
            this.m_columnDiagnoseJobActionTime.HeaderText = "ActionTime";
            this.m_columnDiagnoseJobActionTime.Name = "m_columnDiagnoseJobActionTime";
            this.m_columnDiagnoseJobActionTime.ReadOnly = true;
            this.m_columnDiagnoseJobActionTime.Width = 150;
            // 
            // m_columnDiagnoseJobJobName
            // 
            this.m_columnDiagnoseJobJobName.FillWeight = 60F;
            this.m_columnDiagnoseJobJobName.HeaderText = "JobName";
            this.m_columnDiagnoseJobJobName.Name = "m_columnDiagnoseJobJobName";
            this.m_columnDiagnoseJobJobName.ReadOnly = true;
            this.m_columnDiagnoseJobJobName.Width = 150;
            // 
            // m_columnDiagnoseJobContent
            // 
            this.m_columnDiagnoseJobContent.FillWeight = 40F;
            this.m_columnDiagnoseJobContent.HeaderText = "Content";
            this.m_columnDiagnoseJobContent.Name = "m_columnDiagnoseJobContent";
            this.m_columnDiagnoseJobContent.ReadOnly = true;
            // 
            // m_columnDiagnoseJobComment
            // 
            this.m_columnDiagnoseJobComment.FillWeight = 40F;
            this.m_columnDiagnoseJobComment.HeaderText = "Comment";
            this.m_columnDiagnoseJobComment.Name = "m_columnDiagnoseJobComment";
            this.m_columnDiagnoseJobComment.ReadOnly = true;
            // 
            // m_columnDiagnoseJobDetailLogButton
            // 
            this.m_columnDiagnoseJobDetailLogButton.FillWeight = 30F;
            this.m_columnDiagnoseJobDetailLogButton.HeaderText = "DetailLog";
            this.m_columnDiagnoseJobDetailLogButton.Name = "m_columnDiagnoseJobDetailLogButton";
            this.m_columnDiagnoseJobDetailLogButton.ReadOnly = true;
            this.m_columnDiagnoseJobDetailLogButton.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnDiagnoseJobDetailLogButton.Width = 78;
            // 
            // m_changeDebug
            // 
            this.m_changeDebug.BackColor = System.Drawing.SystemColors.Control;
            this.m_changeDebug.Controls.Add(this.m_changeExplanation);
            this.m_changeDebug.Controls.Add(this.m_debugDataGridView);
            this.m_changeDebug.Controls.Add(this.m_debugOutline);
            this.m_changeDebug.Controls.Add(this.m_debugTitle);
            this.m_changeDebug.Controls.Add(this.m_selectJobOutline);
            this.m_changeDebug.Controls.Add(this.m_selectJobTitle);
            this.m_changeDebug.Controls.Add(this.m_newestStateUpdateDebug);
            this.m_changeDebug.Controls.Add(this.m_jobNameComboBox);
            this.m_changeDebug.Controls.Add(this.m_changeButton);
            this.m_changeDebug.Controls.Add(this.m_jobName);
            this.m_changeDebug.Location = new System.Drawing.Point(4, 22);
            this.m_changeDebug.Name = "m_changeDebug";
            this.m_changeDebug.Padding = new System.Windows.Forms.Padding(3);
            this.m_changeDebug.Size = new System.Drawing.Size(682, 474);
            this.m_changeDebug.TabIndex = 1;
            this.m_changeDebug.Text = "ChangeDebug";
            // 
            // m_changeExplanation
            // 
            this.m_changeExplanation.BackColor = System.Drawing.Color.White;
            this.m_changeExplanation.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_changeExplanation.Location = new System.Drawing.Point(17, 385);
            this.m_changeExplanation.Name = "m_changeExplanation";
            this.m_changeExplanation.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.m_changeExplanation.Size = new System.Drawing.Size(370, 38);
            this.m_changeExplanation.TabIndex = 0;
            this.m_changeExplanation.Text = "ChangeExplanation";
            // 
            // m_debugDataGridView
            // 
            this.m_debugDataGridView.ColumnHeadersHeight = 20;
            this.m_debugDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_debugDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnDiagnoseJobControlNowSetting,
            this.m_columnDiagnoseJobControlChangeFlag,
            this.m_columnDiagnoseJobControlChangedSetting});
            this.m_debugDataGridView.Location = new System.Drawing.Point(17, 250);
            this.m_debugDataGridView.Name = "m_debugDataGridView";
            this.m_debugDataGridView.RowHeadersWidth = 235;
            this.m_debugDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_debugDataGridView.RowTemplate.Height = 20;
            this.m_debugDataGridView.Size = new System.Drawing.Size(650, 122);
            this.m_debugDataGridView.TabIndex = 3;
            this.m_debugDataGridView.VirtualMode = true;
            this.m_debugDataGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellValueChangedDebugDataGridView);
            this.m_debugDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGridDebug);
            this.m_debugDataGridView.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedGridDebug);
            this.m_debugDataGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.CurrentCellDirtyStateChangedDebugDataGridView);
            // 
            // m_columnDiagnoseJobControlNowSetting
            // 
            this.m_columnDiagnoseJobControlNowSetting.HeaderText = "NowSetting";
            this.m_columnDiagnoseJobControlNowSetting.Name = "m_columnDiagnoseJobControlNowSetting";
            this.m_columnDiagnoseJobControlNowSetting.ReadOnly = true;
            this.m_columnDiagnoseJobControlNowSetting.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnDiagnoseJobControlNowSetting.Width = 148;
            // 
            // m_columnDiagnoseJobControlChangeFlag
            // 
            this.m_columnDiagnoseJobControlChangeFlag.HeaderText = "ChangeFlag";
            this.m_columnDiagnoseJobControlChangeFlag.Name = "m_columnDiagnoseJobControlChangeFlag";
            this.m_columnDiagnoseJobControlChangeFlag.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnDiagnoseJobControlChangeFlag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_columnDiagnoseJobControlChangeFlag.Width = 90;
            // 
            // m_columnDiagnoseJobControlChangedSetting
            // 
            this.m_columnDiagnoseJobControlChangedSetting.HeaderText = "ChangedSetting";
            this.m_columnDiagnoseJobControlChangedSetting.Name = "m_columnDiagnoseJobControlChangedSetting";
            this.m_columnDiagnoseJobControlChangedSetting.ReadOnly = true;
            this.m_columnDiagnoseJobControlChangedSetting.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnDiagnoseJobControlChangedSetting.Width = 175;
            // 
            // m_debugOutline
            // 
            this.m_debugOutline.AutoSize = true;
            this.m_debugOutline.Location = new System.Drawing.Point(15, 215);
            this.m_debugOutline.Name = "m_debugOutline";
            this.m_debugOutline.Size = new System.Drawing.Size(73, 12);
            this.m_debugOutline.TabIndex = 0;
            this.m_debugOutline.Text = "DebugOutline";
            // 
            // m_debugTitle
            // 
            this.m_debugTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_debugTitle.Location = new System.Drawing.Point(15, 185);
            this.m_debugTitle.Name = "m_debugTitle";
            this.m_debugTitle.Size = new System.Drawing.Size(650, 19);
            this.m_debugTitle.TabIndex = 0;
            this.m_debugTitle.Text = "DebugTitle";
            this.m_debugTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_selectJobOutline
            // 
            this.m_selectJobOutline.AutoSize = true;
            this.m_selectJobOutline.Location = new System.Drawing.Point(15, 105);
            this.m_selectJobOutline.Name = "m_selectJobOutline";
            this.m_selectJobOutline.Size = new System.Drawing.Size(92, 12);
            this.m_selectJobOutline.TabIndex = 0;
            this.m_selectJobOutline.Text = "SelectJobOutline";
            // 
            // m_selectJobTitle
            // 
            this.m_selectJobTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_selectJobTitle.Location = new System.Drawing.Point(15, 75);
            this.m_selectJobTitle.Name = "m_selectJobTitle";
            this.m_selectJobTitle.Size = new System.Drawing.Size(650, 19);
            this.m_selectJobTitle.TabIndex = 0;
            this.m_selectJobTitle.Text = "SelectJobTitle";
            this.m_selectJobTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_newestStateUpdateDebug
            // 
            this.m_newestStateUpdateDebug.Location = new System.Drawing.Point(15, 15);
            this.m_newestStateUpdateDebug.Name = "m_newestStateUpdateDebug";
            this.m_newestStateUpdateDebug.Size = new System.Drawing.Size(130, 40);
            this.m_newestStateUpdateDebug.TabIndex = 1;
            this.m_newestStateUpdateDebug.Text = "NewestState\r\nUpdate\r\n";
            this.m_newestStateUpdateDebug.UseVisualStyleBackColor = true;
            this.m_newestStateUpdateDebug.Click += new System.EventHandler(this.ClickNewestStateUpdateDebug);
            // 
            // m_jobNameComboBox
            // 
            this.m_jobNameComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_jobNameComboBox.FormattingEnabled = true;
            this.m_jobNameComboBox.Location = new System.Drawing.Point(127, 131);
            this.m_jobNameComboBox.Name = "m_jobNameComboBox";
            this.m_jobNameComboBox.Size = new System.Drawing.Size(420, 20);
            this.m_jobNameComboBox.TabIndex = 2;
            this.m_jobNameComboBox.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingComboJobName);
            // 
            // m_changeButton
            // 
            this.m_changeButton.Location = new System.Drawing.Point(569, 385);
            this.m_changeButton.Name = "m_changeButton";
            this.m_changeButton.Size = new System.Drawing.Size(100, 40);
            this.m_changeButton.TabIndex = 4;
            this.m_changeButton.Text = "Change";
            this.m_changeButton.UseVisualStyleBackColor = true;
            this.m_changeButton.Click += new System.EventHandler(this.ClickChangeButton);
            // 
            // m_jobName
            // 
            this.m_jobName.AutoSize = true;
            this.m_jobName.Location = new System.Drawing.Point(27, 135);
            this.m_jobName.Name = "m_jobName";
            this.m_jobName.Size = new System.Drawing.Size(53, 12);
            this.m_jobName.TabIndex = 1;
            this.m_jobName.Text = "JobName";
            // 
            // m_acionLogFail
            // 
            this.m_acionLogFail.BackColor = System.Drawing.SystemColors.Control;
            this.m_acionLogFail.Controls.Add(this.m_labelHistoryNoFail);
            this.m_acionLogFail.Controls.Add(this.m_logCreateFail);
            this.m_acionLogFail.Controls.Add(this.m_comboLogListNumFail);
            this.m_acionLogFail.Controls.Add(this.m_actionLogTitleFail);
            this.m_acionLogFail.Controls.Add(this.m_logClearFail);
            this.m_acionLogFail.Controls.Add(this.m_labelNoteFail);
            this.m_acionLogFail.Controls.Add(this.m_newestStateUpdateLogFail);
            this.m_acionLogFail.Controls.Add(this.m_actionLogListDataGridViewFail);
            this.m_acionLogFail.Location = new System.Drawing.Point(4, 22);
            this.m_acionLogFail.Name = "m_acionLogFail";
            this.m_acionLogFail.Padding = new System.Windows.Forms.Padding(3);
            this.m_acionLogFail.Size = new System.Drawing.Size(682, 474);
            this.m_acionLogFail.TabIndex = 0;
            this.m_acionLogFail.Text = "FailLog";
            // 
            // m_labelHistoryNoFail
            // 
            this.m_labelHistoryNoFail.AutoSize = true;
            this.m_labelHistoryNoFail.Location = new System.Drawing.Point(471, 121);
            this.m_labelHistoryNoFail.Name = "m_labelHistoryNoFail";
            this.m_labelHistoryNoFail.Size = new System.Drawing.Size(76, 12);
            this.m_labelHistoryNoFail.TabIndex = 0;
            this.m_labelHistoryNoFail.Text = "No. of History";
            // 
            // m_logCreateFail
            // 
            this.m_logCreateFail.Location = new System.Drawing.Point(287, 107);
            this.m_logCreateFail.Name = "m_logCreateFail";
            this.m_logCreateFail.Size = new System.Drawing.Size(120, 40);
            this.m_logCreateFail.TabIndex = 3;
            this.m_logCreateFail.Text = "Create File";
            this.m_logCreateFail.UseVisualStyleBackColor = true;
            this.m_logCreateFail.Click += new System.EventHandler(this.ClickCreateFailLogFileButton);
            // 
            // m_comboLogListNumFail
            // 
            this.m_comboLogListNumFail.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboLogListNumFail.FormattingEnabled = true;
            this.m_comboLogListNumFail.Location = new System.Drawing.Point(572, 118);
            this.m_comboLogListNumFail.Name = "m_comboLogListNumFail";
            this.m_comboLogListNumFail.Size = new System.Drawing.Size(93, 20);
            this.m_comboLogListNumFail.TabIndex = 4;
            this.m_comboLogListNumFail.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingComboListNumFail);
            // 
            // m_actionLogTitleFail
            // 
            this.m_actionLogTitleFail.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_actionLogTitleFail.Location = new System.Drawing.Point(15, 10);
            this.m_actionLogTitleFail.Name = "m_actionLogTitleFail";
            this.m_actionLogTitleFail.Size = new System.Drawing.Size(650, 19);
            this.m_actionLogTitleFail.TabIndex = 0;
            this.m_actionLogTitleFail.Text = "ActionLog";
            this.m_actionLogTitleFail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_logClearFail
            // 
            this.m_logClearFail.Location = new System.Drawing.Point(151, 107);
            this.m_logClearFail.Name = "m_logClearFail";
            this.m_logClearFail.Size = new System.Drawing.Size(130, 40);
            this.m_logClearFail.TabIndex = 2;
            this.m_logClearFail.Text = "LogClear";
            this.m_logClearFail.UseVisualStyleBackColor = true;
            this.m_logClearFail.Click += new System.EventHandler(this.ClickFailLogClearButton);
            // 
            // m_labelNoteFail
            // 
            this.m_labelNoteFail.BackColor = System.Drawing.SystemColors.Control;
            this.m_labelNoteFail.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_labelNoteFail.Location = new System.Drawing.Point(15, 29);
            this.m_labelNoteFail.Name = "m_labelNoteFail";
            this.m_labelNoteFail.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.m_labelNoteFail.Size = new System.Drawing.Size(650, 75);
            this.m_labelNoteFail.TabIndex = 0;
            // 
            // m_newestStateUpdateLogFail
            // 
            this.m_newestStateUpdateLogFail.Location = new System.Drawing.Point(15, 107);
            this.m_newestStateUpdateLogFail.Name = "m_newestStateUpdateLogFail";
            this.m_newestStateUpdateLogFail.Size = new System.Drawing.Size(130, 40);
            this.m_newestStateUpdateLogFail.TabIndex = 1;
            this.m_newestStateUpdateLogFail.Text = "NewestState\r\nUpdate\r\n";
            this.m_newestStateUpdateLogFail.UseVisualStyleBackColor = true;
            this.m_newestStateUpdateLogFail.Click += new System.EventHandler(this.ClickNewestStateUpdateFailLog);
            // 
            // m_actionLogListDataGridViewFail
            // 
            this.m_actionLogListDataGridViewFail.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_actionLogListDataGridViewFail.ColumnHeadersHeight = 20;
            this.m_actionLogListDataGridViewFail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_actionLogListDataGridViewFail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnDiagnoseJobOrderFail,
            this.m_columnDiagnoseJobActionTimeFail,
            this.m_columnDiagnoseJobJobNameFail,
            this.m_columnDiagnoseJobActionNoFail,
            this.m_columnDiagnoseJobDetailTypeFail,
            this.m_columnDiagnoseJobTargetServerFail,
            this.m_columnDiagnoseJobAccessTableProcedureFail,
            this.m_columnDiagnoseJobDetailLogButtonFail});
            this.m_actionLogListDataGridViewFail.Location = new System.Drawing.Point(15, 153);
            this.m_actionLogListDataGridViewFail.Name = "m_actionLogListDataGridViewFail";
            this.m_actionLogListDataGridViewFail.ReadOnly = true;
            this.m_actionLogListDataGridViewFail.RowHeadersVisible = false;
            this.m_actionLogListDataGridViewFail.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_actionLogListDataGridViewFail.Size = new System.Drawing.Size(650, 310);
            this.m_actionLogListDataGridViewFail.TabIndex = 5;
            this.m_actionLogListDataGridViewFail.VirtualMode = true;
            this.m_actionLogListDataGridViewFail.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellContentClickActionFailLogListDataGridView);
            this.m_actionLogListDataGridViewFail.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededActionFailLogListDataGridView);
            // 
            // m_jobTitle
            // 
            this.m_jobTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_jobTitle.Location = new System.Drawing.Point(15, 15);
            this.m_jobTitle.Name = "m_jobTitle";
            this.m_jobTitle.Size = new System.Drawing.Size(690, 19);
            this.m_jobTitle.TabIndex = 0;
            this.m_jobTitle.Text = "Job";
            this.m_jobTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_columnDiagnoseJobOrderFail
            // 
            this.m_columnDiagnoseJobOrderFail.HeaderText = "Order";
            this.m_columnDiagnoseJobOrderFail.Name = "m_columnDiagnoseJobOrderFail";
            this.m_columnDiagnoseJobOrderFail.ReadOnly = true;
            this.m_columnDiagnoseJobOrderFail.Visible = false;
            // 
            // m_columnDiagnoseJobActionTimeFail
            // 
            this.m_columnDiagnoseJobActionTimeFail.HeaderText = "ActionTime";
            this.m_columnDiagnoseJobActionTimeFail.Name = "m_columnDiagnoseJobActionTimeFail";
            this.m_columnDiagnoseJobActionTimeFail.ReadOnly = true;
            this.m_columnDiagnoseJobActionTimeFail.Width = 150;
            // 
            // m_columnDiagnoseJobJobNameFail
            // 
            this.m_columnDiagnoseJobJobNameFail.HeaderText = "JobName";
            this.m_columnDiagnoseJobJobNameFail.Name = "m_columnDiagnoseJobJobNameFail";
            this.m_columnDiagnoseJobJobNameFail.ReadOnly = true;
            this.m_columnDiagnoseJobJobNameFail.Width = 60;
            // 
            // m_columnDiagnoseJobActionNoFail
            // 
            this.m_columnDiagnoseJobActionNoFail.HeaderText = "ActionNo";
            this.m_columnDiagnoseJobActionNoFail.Name = "m_columnDiagnoseJobActionNoFail";
            this.m_columnDiagnoseJobActionNoFail.ReadOnly = true;
            this.m_columnDiagnoseJobActionNoFail.Width = 80;
            // 
            // m_columnDiagnoseJobDetailTypeFail
            // 
            this.m_columnDiagnoseJobDetailTypeFail.HeaderText = "DetailType";
            this.m_columnDiagnoseJobDetailTypeFail.Name = "m_columnDiagnoseJobDetailTypeFail";
            this.m_columnDiagnoseJobDetailTypeFail.ReadOnly = true;
            this.m_columnDiagnoseJobDetailTypeFail.Width = 80;
            // 
            // m_columnDiagnoseJobTargetServerFail
            // 
            this.m_columnDiagnoseJobTargetServerFail.HeaderText = "TargetServer";
            this.m_columnDiagnoseJobTargetServerFail.Name = "m_columnDiagnoseJobTargetServerFail";
            this.m_columnDiagnoseJobTargetServerFail.ReadOnly = true;
            this.m_columnDiagnoseJobTargetServerFail.Width = 80;
            // 
            // m_columnDiagnoseJobAccessTableProcedureFail
            // 
            this.m_columnDiagnoseJobAccessTableProcedureFail.HeaderText = "AccessTable/Procedure";
            this.m_columnDiagnoseJobAccessTableProcedureFail.Name = "m_columnDiagnoseJobAccessTableProcedureFail";
            this.m_columnDiagnoseJobAccessTableProcedureFail.ReadOnly = true;
            this.m_columnDiagnoseJobAccessTableProcedureFail.Width = 102;
            // 
            // m_columnDiagnoseJobDetailLogButtonFail
            // 
            this.m_columnDiagnoseJobDetailLogButtonFail.HeaderText = "DetailLog";
            this.m_columnDiagnoseJobDetailLogButtonFail.Name = "m_columnDiagnoseJobDetailLogButtonFail";
            this.m_columnDiagnoseJobDetailLogButtonFail.ReadOnly = true;
            this.m_columnDiagnoseJobDetailLogButtonFail.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnDiagnoseJobDetailLogButtonFail.Width = 78;
            // 
            // DiagnoseJobControl
            // 
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.m_closeButton);
            this.Controls.Add(this.m_jobTab);
            this.Controls.Add(this.m_jobTitle);
            this.Name = "DiagnoseJobControl";
            this.PageResult = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageResult.None;
            this.Size = new System.Drawing.Size(720, 620);
            this.m_jobTab.ResumeLayout(false);
            this.m_acionLog.ResumeLayout(false);
            this.m_acionLog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_actionLogListDataGridView)).EndInit();
            this.m_changeDebug.ResumeLayout(false);
            this.m_changeDebug.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_debugDataGridView)).EndInit();
            this.m_acionLogFail.ResumeLayout(false);
            this.m_acionLogFail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_actionLogListDataGridViewFail)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Data.DataSet m_dataSet;
        private System.Data.DataTable m_tableLogList;
        private System.Data.DataTable m_tableFailLogList;
        private System.Data.DataView m_viewLogList;
        private System.Data.DataView m_viewFailLogList;
        private int m_jobLogMax;
        private int m_failLogMax;
        private System.Data.DataTable m_tableDebugList;
        private System.Data.DataView m_viewDebugList;
        private string m_lastTargetJobName;
        private System.Collections.Generic.SortedList<ushort, string> m_actionLogList;
        private System.Collections.Generic.SortedList<ushort, string> m_detailLogList;
        private System.Collections.Generic.SortedList<ushort, string> m_inhibitOutputDeviceList;
        private System.Collections.Generic.SortedList<ushort, string> m_inhibitOutputDBList;
        private System.Collections.Generic.SortedList<ushort, string> m_inhibitJobList;
        private System.Collections.Generic.Dictionary<int, System.Collections.Generic.SortedList<ushort, string>> m_valueStringListMap;
        private System.Collections.Generic.Dictionary<int, string> m_blColumnNameList;
        private bool m_editing;
        private DiagnoseCommon.DiagnoseJobTab m_currentPage;
        private DiagnoseCommon.CreateFileHistoryType m_createFileHistoryType;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button m_closeButton;
        private System.Windows.Forms.TabControl m_jobTab;
        private System.Windows.Forms.TabPage m_acionLog;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_actionLogListDataGridView;
        private System.Windows.Forms.Button m_newestStateUpdateLog;
        private System.Windows.Forms.Button m_performanceStateTitleButton;
        private System.Windows.Forms.Label m_jobName;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox m_jobNameComboBox;
        private System.Windows.Forms.TabPage m_changeDebug;
        private System.Windows.Forms.Label m_changeExplanation;
        private System.Windows.Forms.TabPage m_deselectingTab;
        private System.Windows.Forms.Button m_changeButton;
        private System.Windows.Forms.Button m_newestStateUpdateDebug;
        private System.Windows.Forms.Label m_labelNote;
        private System.Windows.Forms.Button m_logClear;
        private System.Windows.Forms.Label m_selectJobOutline;
        private System.Windows.Forms.Label m_debugOutline;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_debugDataGridView;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_jobTitle;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_performanceStateTitle;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_selectJobTitle;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_debugTitle;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_actionLogTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseJobControlNowSetting;
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_columnDiagnoseJobControlChangeFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseJobControlChangedSetting;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseJobOrder;
        private System.Windows.Forms.DataGridViewImageColumn m_columnDiagnoseJobWarning;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseJobActionTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseJobJobName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseJobContent;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseJobComment;
        private System.Windows.Forms.DataGridViewButtonColumn m_columnDiagnoseJobDetailLogButton;
        private System.Windows.Forms.Label m_labelHistoryNo;
        private System.Windows.Forms.Button m_logCreate;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox m_comboLogListNum;
        private System.Windows.Forms.TabPage m_acionLogFail;
        private System.Windows.Forms.Label m_labelHistoryNoFail;
        private System.Windows.Forms.Button m_logCreateFail;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox m_comboLogListNumFail;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_actionLogTitleFail;
        private System.Windows.Forms.Button m_logClearFail;
        private System.Windows.Forms.Label m_labelNoteFail;
        private System.Windows.Forms.Button m_newestStateUpdateLogFail;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_actionLogListDataGridViewFail;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseJobOrderFail;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseJobActionTimeFail;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseJobJobNameFail;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseJobActionNoFail;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseJobDetailTypeFail;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseJobTargetServerFail;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseJobAccessTableProcedureFail;
        private System.Windows.Forms.DataGridViewButtonColumn m_columnDiagnoseJobDetailLogButtonFail;
    }
}
