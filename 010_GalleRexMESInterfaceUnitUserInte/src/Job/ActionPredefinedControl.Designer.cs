namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    partial class ActionPredefinedControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            this.m_quotationJobTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_quotationJobOutline = new System.Windows.Forms.Label();
            this.m_quotationJob = new System.Windows.Forms.Label();
            this.m_quotationJobComboBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_quotationActionTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_ActionTabControl = new System.Windows.Forms.TabControl();
            this.m_preProcessPage = new System.Windows.Forms.TabPage();
            this.m_preActionListDataGridView = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnJobPreProcessNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnJobPreProcessActionKind = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnJobPreProcessContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_mainProcessPage = new System.Windows.Forms.TabPage();
            this.m_mainActionListDataGridView = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnJobMainProcessNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnJobMainProcessActionKind = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnJobMainProcessContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_postProcess = new System.Windows.Forms.TabPage();
            this.m_postActionListDataGridView = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnJobPostProcessNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnJobPostProcessActionkind = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnJobPostProcessContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_okButton = new System.Windows.Forms.Button();
            this.m_cancelButton = new System.Windows.Forms.Button();
            this.m_quotationActionOutline = new System.Windows.Forms.Label();
            this.m_ActionTabControl.SuspendLayout();
            this.m_preProcessPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_preActionListDataGridView)).BeginInit();
            this.m_mainProcessPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_mainActionListDataGridView)).BeginInit();
            this.m_postProcess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_postActionListDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_quotationJobTitle
            // 
            this.m_quotationJobTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_quotationJobTitle.Location = new System.Drawing.Point(15, 15);
            this.m_quotationJobTitle.Name = "m_quotationJobTitle";
            this.m_quotationJobTitle.Size = new System.Drawing.Size(770, 19);
            this.m_quotationJobTitle.TabIndex = 0;
            this.m_quotationJobTitle.Text = "QuotationJob";
            this.m_quotationJobTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_quotationJobOutline
            // 
            this.m_quotationJobOutline.AutoSize = true;
            this.m_quotationJobOutline.Location = new System.Drawing.Point(18, 45);
            this.m_quotationJobOutline.Name = "m_quotationJobOutline";
            this.m_quotationJobOutline.Size = new System.Drawing.Size(109, 12);
            this.m_quotationJobOutline.TabIndex = 0;
            this.m_quotationJobOutline.Text = "QuotationJobOutline";
            // 
            // m_quotationJob
            // 
            this.m_quotationJob.AutoSize = true;
            this.m_quotationJob.Location = new System.Drawing.Point(60, 75);
            this.m_quotationJob.Name = "m_quotationJob";
            this.m_quotationJob.Size = new System.Drawing.Size(73, 12);
            this.m_quotationJob.TabIndex = 0;
            this.m_quotationJob.Text = "QuotationJob";
            // 
            // m_quotationJobComboBox
            // 
            this.m_quotationJobComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_quotationJobComboBox.FormattingEnabled = true;
            this.m_quotationJobComboBox.Location = new System.Drawing.Point(190, 72);
            this.m_quotationJobComboBox.Name = "m_quotationJobComboBox";
            this.m_quotationJobComboBox.Size = new System.Drawing.Size(420, 20);
            this.m_quotationJobComboBox.TabIndex = 1;
            this.m_quotationJobComboBox.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingQuotationJobComboBox);
            // 
            // m_quotationActionTitle
            // 
            this.m_quotationActionTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_quotationActionTitle.Location = new System.Drawing.Point(15, 120);
            this.m_quotationActionTitle.Name = "m_quotationActionTitle";
            this.m_quotationActionTitle.Size = new System.Drawing.Size(770, 19);
            this.m_quotationActionTitle.TabIndex = 0;
            this.m_quotationActionTitle.Text = "QuotationAction";
            this.m_quotationActionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ActionTabControl
            // 
            this.m_ActionTabControl.Controls.Add(this.m_preProcessPage);
            this.m_ActionTabControl.Controls.Add(this.m_mainProcessPage);
            this.m_ActionTabControl.Controls.Add(this.m_postProcess);
            this.m_ActionTabControl.Location = new System.Drawing.Point(20, 178);
            this.m_ActionTabControl.Multiline = true;
            this.m_ActionTabControl.Name = "m_ActionTabControl";
            this.m_ActionTabControl.SelectedIndex = 0;
            this.m_ActionTabControl.Size = new System.Drawing.Size(765, 300);
            this.m_ActionTabControl.TabIndex = 2;
            this.m_ActionTabControl.Selected += new System.Windows.Forms.TabControlEventHandler(this.SelectedActionTabControl);
            // 
            // m_preProcessPage
            // 
            this.m_preProcessPage.BackColor = System.Drawing.SystemColors.Control;
            this.m_preProcessPage.Controls.Add(this.m_preActionListDataGridView);
            this.m_preProcessPage.Location = new System.Drawing.Point(4, 22);
            this.m_preProcessPage.Name = "m_preProcessPage";
            this.m_preProcessPage.Padding = new System.Windows.Forms.Padding(3);
            this.m_preProcessPage.Size = new System.Drawing.Size(757, 274);
            this.m_preProcessPage.TabIndex = 0;
            this.m_preProcessPage.Text = "PreProcess";
            // 
            // m_preActionListDataGridView
            // 
            this.m_preActionListDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_preActionListDataGridView.ColumnHeadersHeight = 20;
            this.m_preActionListDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_preActionListDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnJobPreProcessNo,
            this.m_columnJobPreProcessActionKind,
            this.m_columnJobPreProcessContent});
            this.m_preActionListDataGridView.Location = new System.Drawing.Point(23, 36);
            this.m_preActionListDataGridView.MultiSelect = false;
            this.m_preActionListDataGridView.Name = "m_preActionListDataGridView";
            this.m_preActionListDataGridView.ReadOnly = true;
            this.m_preActionListDataGridView.RowHeadersWidth = 60;
            this.m_preActionListDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_preActionListDataGridView.RowTemplate.Height = 20;
            this.m_preActionListDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_preActionListDataGridView.Size = new System.Drawing.Size(710, 222);
            this.m_preActionListDataGridView.TabIndex = 0;
            this.m_preActionListDataGridView.VirtualMode = true;
            this.m_preActionListDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededPreActionListDataGridView);
            // 
            // m_columnJobPreProcessNo
            // 
            this.m_columnJobPreProcessNo.HeaderText = "No.";
            this.m_columnJobPreProcessNo.Name = "m_columnJobPreProcessNo";
            this.m_columnJobPreProcessNo.ReadOnly = true;
            this.m_columnJobPreProcessNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobPreProcessNo.Visible = false;
            // 
            // m_columnJobPreProcessActionKind
            // 
            this.m_columnJobPreProcessActionKind.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnJobPreProcessActionKind.FillWeight = 150F;
            this.m_columnJobPreProcessActionKind.HeaderText = "ActionKind";
            this.m_columnJobPreProcessActionKind.Name = "m_columnJobPreProcessActionKind";
            this.m_columnJobPreProcessActionKind.ReadOnly = true;
            this.m_columnJobPreProcessActionKind.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobPreProcessActionKind.Width = 148;
            // 
            // m_columnJobPreProcessContent
            // 
            this.m_columnJobPreProcessContent.FillWeight = 500F;
            this.m_columnJobPreProcessContent.HeaderText = "Content";
            this.m_columnJobPreProcessContent.Name = "m_columnJobPreProcessContent";
            this.m_columnJobPreProcessContent.ReadOnly = true;
            this.m_columnJobPreProcessContent.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobPreProcessContent.Width = 500;
            // 
            // m_mainProcessPage
            // 
            this.m_mainProcessPage.BackColor = System.Drawing.SystemColors.Control;
            this.m_mainProcessPage.Controls.Add(this.m_mainActionListDataGridView);
            this.m_mainProcessPage.Location = new System.Drawing.Point(4, 22);
            this.m_mainProcessPage.Name = "m_mainProcessPage";
            this.m_mainProcessPage.Padding = new System.Windows.Forms.Padding(3);
            this.m_mainProcessPage.Size = new System.Drawing.Size(757, 274);
            this.m_mainProcessPage.TabIndex = 1;
            this.m_mainProcessPage.Text = "MainProcess";
            // 
            // m_mainActionListDataGridView
            // 
            this.m_mainActionListDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_mainActionListDataGridView.ColumnHeadersHeight = 20;
            this.m_mainActionListDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_mainActionListDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnJobMainProcessNo,
            this.m_columnJobMainProcessActionKind,
            this.m_columnJobMainProcessContent});
            this.m_mainActionListDataGridView.Location = new System.Drawing.Point(23, 36);
            this.m_mainActionListDataGridView.MultiSelect = false;
            this.m_mainActionListDataGridView.Name = "m_mainActionListDataGridView";
            this.m_mainActionListDataGridView.ReadOnly = true;
            this.m_mainActionListDataGridView.RowHeadersWidth = 60;
            this.m_mainActionListDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_mainActionListDataGridView.RowTemplate.Height = 20;
            this.m_mainActionListDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_mainActionListDataGridView.Size = new System.Drawing.Size(710, 222);
            this.m_mainActionListDataGridView.TabIndex = 0;
            this.m_mainActionListDataGridView.VirtualMode = true;
            this.m_mainActionListDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededMainActionListDataGridView);
            // 
            // m_columnJobMainProcessNo
            // 
            this.m_columnJobMainProcessNo.HeaderText = "No.";
            this.m_columnJobMainProcessNo.Name = "m_columnJobMainProcessNo";
            this.m_columnJobMainProcessNo.ReadOnly = true;
            this.m_columnJobMainProcessNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobMainProcessNo.Visible = false;
            // 
            // m_columnJobMainProcessActionKind
            // 
            this.m_columnJobMainProcessActionKind.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnJobMainProcessActionKind.FillWeight = 150F;
            this.m_columnJobMainProcessActionKind.HeaderText = "ActionKind";
            this.m_columnJobMainProcessActionKind.Name = "m_columnJobMainProcessActionKind";
            this.m_columnJobMainProcessActionKind.ReadOnly = true;
            this.m_columnJobMainProcessActionKind.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobMainProcessActionKind.Width = 150;
            // 
            // m_columnJobMainProcessContent
            // 
            this.m_columnJobMainProcessContent.FillWeight = 500F;
            this.m_columnJobMainProcessContent.HeaderText = "Content";
            this.m_columnJobMainProcessContent.Name = "m_columnJobMainProcessContent";
            this.m_columnJobMainProcessContent.ReadOnly = true;
            this.m_columnJobMainProcessContent.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobMainProcessContent.Width = 480;
            // 
            // m_postProcess
            // 
            this.m_postProcess.BackColor = System.Drawing.SystemColors.Control;
            this.m_postProcess.Controls.Add(this.m_postActionListDataGridView);
            this.m_postProcess.Location = new System.Drawing.Point(4, 22);
            this.m_postProcess.Name = "m_postProcess";
            this.m_postProcess.Size = new System.Drawing.Size(757, 274);
            this.m_postProcess.TabIndex = 2;
            this.m_postProcess.Text = "PostProcess";
            // 
            // m_postActionListDataGridView
            // 
            this.m_postActionListDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_postActionListDataGridView.ColumnHeadersHeight = 20;
            this.m_postActionListDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_postActionListDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnJobPostProcessNo,
            this.m_columnJobPostProcessActionkind,
            this.m_columnJobPostProcessContent});
            this.m_postActionListDataGridView.Location = new System.Drawing.Point(23, 36);
            this.m_postActionListDataGridView.MultiSelect = false;
            this.m_postActionListDataGridView.Name = "m_postActionListDataGridView";
            this.m_postActionListDataGridView.ReadOnly = true;
            this.m_postActionListDataGridView.RowHeadersWidth = 60;
            this.m_postActionListDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_postActionListDataGridView.RowTemplate.Height = 20;
            this.m_postActionListDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_postActionListDataGridView.Size = new System.Drawing.Size(710, 222);
            this.m_postActionListDataGridView.TabIndex = 0;
            this.m_postActionListDataGridView.VirtualMode = true;
            this.m_postActionListDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededPostActionListDataGridView);
            // 
            // m_columnJobPostProcessNo
            // 
            this.m_columnJobPostProcessNo.HeaderText = "No.";
            this.m_columnJobPostProcessNo.Name = "m_columnJobPostProcessNo";
            this.m_columnJobPostProcessNo.ReadOnly = true;
            this.m_columnJobPostProcessNo.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobPostProcessNo.Visible = false;
            // 
            // m_columnJobPostProcessActionkind
            // 
            this.m_columnJobPostProcessActionkind.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnJobPostProcessActionkind.FillWeight = 150F;
            this.m_columnJobPostProcessActionkind.HeaderText = "ActionKind";
            this.m_columnJobPostProcessActionkind.Name = "m_columnJobPostProcessActionkind";
            this.m_columnJobPostProcessActionkind.ReadOnly = true;
            this.m_columnJobPostProcessActionkind.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobPostProcessActionkind.Width = 148;
            // 
            // m_columnJobPostProcessContent
            // 
            this.m_columnJobPostProcessContent.FillWeight = 500F;
            this.m_columnJobPostProcessContent.HeaderText = "Content";
            this.m_columnJobPostProcessContent.Name = "m_columnJobPostProcessContent";
            this.m_columnJobPostProcessContent.ReadOnly = true;
            this.m_columnJobPostProcessContent.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobPostProcessContent.Width = 500;
            // 
            // m_okButton
            // 
            this.m_okButton.Location = new System.Drawing.Point(575, 495);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(100, 40);
            this.m_okButton.TabIndex = 3;
            this.m_okButton.Text = "OK";
            this.m_okButton.UseVisualStyleBackColor = true;
            this.m_okButton.Click += new System.EventHandler(this.ClickOKButton);
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.Location = new System.Drawing.Point(685, 495);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(100, 40);
            this.m_cancelButton.TabIndex = 4;
            this.m_cancelButton.Text = "Cancel";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            this.m_cancelButton.Click += new System.EventHandler(this.ClickCancelButton);
            // 
            // m_quotationActionOutline
            // 
            this.m_quotationActionOutline.AutoSize = true;
            this.m_quotationActionOutline.Location = new System.Drawing.Point(18, 150);
            this.m_quotationActionOutline.Name = "m_quotationActionOutline";
            this.m_quotationActionOutline.Size = new System.Drawing.Size(123, 12);
            this.m_quotationActionOutline.TabIndex = 0;
            this.m_quotationActionOutline.Text = "QuotationActionOutline";
            // 
            // ActionPredefinedControl
            // 
            this.Controls.Add(this.m_quotationActionOutline);
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_ActionTabControl);
            this.Controls.Add(this.m_quotationActionTitle);
            this.Controls.Add(this.m_quotationJobComboBox);
            this.Controls.Add(this.m_quotationJob);
            this.Controls.Add(this.m_quotationJobOutline);
            this.Controls.Add(this.m_quotationJobTitle);
            this.Name = "ActionPredefinedControl";
            this.Size = new System.Drawing.Size(800, 550);
            this.m_ActionTabControl.ResumeLayout(false);
            this.m_preProcessPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_preActionListDataGridView)).EndInit();
            this.m_mainProcessPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_mainActionListDataGridView)).EndInit();
            this.m_postProcess.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_postActionListDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label m_quotationJobOutline;
        private System.Windows.Forms.Label m_quotationJob;
        private UserInterfaceLayer.Common.CustomComboBox m_quotationJobComboBox;
        private System.Windows.Forms.TabControl m_ActionTabControl;
        private System.Windows.Forms.TabPage m_preProcessPage;
        private System.Windows.Forms.TabPage m_mainProcessPage;
        private System.Windows.Forms.Button m_okButton;
        private System.Windows.Forms.Button m_cancelButton;
        private System.Windows.Forms.Label m_quotationActionOutline;
        private System.Windows.Forms.TabPage m_postProcess;
        private UserInterfaceLayer.Common.CustomDataGridView m_preActionListDataGridView;
        private UserInterfaceLayer.Common.CustomDataGridView m_mainActionListDataGridView;
        private UserInterfaceLayer.Common.CustomDataGridView m_postActionListDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnJobPreProcessNo;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnJobPreProcessActionKind;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnJobPreProcessContent;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnJobMainProcessNo;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnJobMainProcessActionKind;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnJobMainProcessContent;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnJobPostProcessNo;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnJobPostProcessActionkind;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnJobPostProcessContent;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_quotationJobTitle;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_quotationActionTitle;
        private System.Data.DataView m_viewPreActionList;
        private System.Data.DataTable m_tablePreActionList;
        private System.Data.DataView m_viewMainActionList;
        private System.Data.DataTable m_tableMainActionList;
        private System.Data.DataView m_viewPostActionList;
        private System.Data.DataTable m_tablePostActionList;
        private System.Data.DataSet m_dataSet;

        private UserInterfaceLayer.Common.CustomDataGridViewAssist m_gridAssist;

        private UserInterfaceLayer.Common.PageResult m_workPageResult;
    }
}
