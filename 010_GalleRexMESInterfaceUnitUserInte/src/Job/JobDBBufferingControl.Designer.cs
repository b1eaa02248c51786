namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    partial class JobDBBufferingControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing)
        {
            if ( disposing && m_dataHelper != null)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            if ( disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_dbBufferingTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_dbBufferingOutline = new System.Windows.Forms.Label();
            this.m_dbBuffering = new System.Windows.Forms.Label();
            this.m_dbBufferingComboBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_nextActionTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_nextActionOutline = new System.Windows.Forms.Label();
            this.m_nextAction = new System.Windows.Forms.Label();
            this.m_okButton = new System.Windows.Forms.Button();
            this.m_cancelButton = new System.Windows.Forms.Button();
            this.m_nextActionComboBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_nextActionPanel = new System.Windows.Forms.Panel();
            this.m_panelNotice = new System.Windows.Forms.Panel();
            this.m_gridNotice = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnJobDBBufOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnJobDBBufSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnJobDBBufNoticePointData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
            this.m_columnJobDBBufNoticePointDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnJobDBBufArrow = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxColumn();
            this.m_columnJobDBBufNoticeDataData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
            this.m_columnJobDBBufNoticeDataDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_notice = new System.Windows.Forms.Label();
            this.m_dbBufferingNotice = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
            this.m_openDBSettingFormButton = new System.Windows.Forms.Button();
            this.m_menuNotice = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_menuEditNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuCopyNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuPasteNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuClearNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuDeleteNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_nextActionPanel.SuspendLayout();
            this.m_panelNotice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridNotice)).BeginInit();
            this.m_menuNotice.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dbBufferingTitle
            // 
            this.m_dbBufferingTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dbBufferingTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_dbBufferingTitle.Location = new System.Drawing.Point(15, 15);
            this.m_dbBufferingTitle.Name = "m_dbBufferingTitle";
            this.m_dbBufferingTitle.Size = new System.Drawing.Size(770, 19);
            this.m_dbBufferingTitle.TabIndex = 0;
            this.m_dbBufferingTitle.Text = "DBBuffering";
            this.m_dbBufferingTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_dbBufferingOutline
            // 
            this.m_dbBufferingOutline.AutoSize = true;
            this.m_dbBufferingOutline.Location = new System.Drawing.Point(15, 45);
            this.m_dbBufferingOutline.Name = "m_dbBufferingOutline";
            this.m_dbBufferingOutline.Size = new System.Drawing.Size(104, 12);
            this.m_dbBufferingOutline.TabIndex = 0;
            this.m_dbBufferingOutline.Text = "DBBufferingOutline";
            // 
            // m_dbBuffering
            // 
            this.m_dbBuffering.AutoSize = true;
            this.m_dbBuffering.Location = new System.Drawing.Point(40, 75);
            this.m_dbBuffering.Name = "m_dbBuffering";
            this.m_dbBuffering.Size = new System.Drawing.Size(68, 12);
            this.m_dbBuffering.TabIndex = 0;
            this.m_dbBuffering.Text = "DBBuffering";
            // 
            // m_dbBufferingComboBox
            // 
            this.m_dbBufferingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_dbBufferingComboBox.FormattingEnabled = true;
            this.m_dbBufferingComboBox.Location = new System.Drawing.Point(135, 71);
            this.m_dbBufferingComboBox.Name = "m_dbBufferingComboBox";
            this.m_dbBufferingComboBox.Size = new System.Drawing.Size(500, 20);
            this.m_dbBufferingComboBox.TabIndex = 1;
            this.m_dbBufferingComboBox.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingDBBufferingComboBox);
            // 
            // m_nextActionTitle
            // 
            this.m_nextActionTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_nextActionTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_nextActionTitle.Location = new System.Drawing.Point(10, 13);
            this.m_nextActionTitle.Name = "m_nextActionTitle";
            this.m_nextActionTitle.Size = new System.Drawing.Size(770, 19);
            this.m_nextActionTitle.TabIndex = 0;
            this.m_nextActionTitle.Text = "NextAction";
            this.m_nextActionTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_nextActionOutline
            // 
            this.m_nextActionOutline.AutoSize = true;
            this.m_nextActionOutline.Location = new System.Drawing.Point(10, 43);
            this.m_nextActionOutline.Name = "m_nextActionOutline";
            this.m_nextActionOutline.Size = new System.Drawing.Size(98, 12);
            this.m_nextActionOutline.TabIndex = 0;
            this.m_nextActionOutline.Text = "NextActionOutline";
            // 
            // m_nextAction
            // 
            this.m_nextAction.AutoSize = true;
            this.m_nextAction.Location = new System.Drawing.Point(35, 73);
            this.m_nextAction.Name = "m_nextAction";
            this.m_nextAction.Size = new System.Drawing.Size(62, 12);
            this.m_nextAction.TabIndex = 0;
            this.m_nextAction.Text = "NextAction";
            // 
            // m_okButton
            // 
            this.m_okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_okButton.Location = new System.Drawing.Point(576, 330);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(100, 40);
            this.m_okButton.TabIndex = 4;
            this.m_okButton.Text = "OK";
            this.m_okButton.UseVisualStyleBackColor = true;
            this.m_okButton.Click += new System.EventHandler(this.ClickOKButton);
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cancelButton.Location = new System.Drawing.Point(686, 330);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(100, 40);
            this.m_cancelButton.TabIndex = 5;
            this.m_cancelButton.Text = "Cancel";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            this.m_cancelButton.Click += new System.EventHandler(this.ClickCancelButton);
            // 
            // m_nextActionComboBox
            // 
            this.m_nextActionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_nextActionComboBox.FormattingEnabled = true;
            this.m_nextActionComboBox.Location = new System.Drawing.Point(130, 69);
            this.m_nextActionComboBox.Name = "m_nextActionComboBox";
            this.m_nextActionComboBox.Size = new System.Drawing.Size(200, 20);
            this.m_nextActionComboBox.TabIndex = 1;
            this.m_nextActionComboBox.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingNextActionComboBox);
            // 
            // m_nextActionPanel
            // 
            this.m_nextActionPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_nextActionPanel.Controls.Add(this.m_panelNotice);
            this.m_nextActionPanel.Controls.Add(this.m_nextActionComboBox);
            this.m_nextActionPanel.Controls.Add(this.m_nextAction);
            this.m_nextActionPanel.Controls.Add(this.m_nextActionOutline);
            this.m_nextActionPanel.Controls.Add(this.m_nextActionTitle);
            this.m_nextActionPanel.Location = new System.Drawing.Point(5, 102);
            this.m_nextActionPanel.Name = "m_nextActionPanel";
            this.m_nextActionPanel.Size = new System.Drawing.Size(790, 210);
            this.m_nextActionPanel.TabIndex = 3;
            // 
            // m_panelNotice
            // 
            this.m_panelNotice.Controls.Add(this.m_gridNotice);
            this.m_panelNotice.Controls.Add(this.m_notice);
            this.m_panelNotice.Controls.Add(this.m_dbBufferingNotice);
            this.m_panelNotice.Location = new System.Drawing.Point(35, 106);
            this.m_panelNotice.Name = "m_panelNotice";
            this.m_panelNotice.Size = new System.Drawing.Size(743, 101);
            this.m_panelNotice.TabIndex = 4;
            // 
            // m_gridNotice
            // 
            this.m_gridNotice.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_gridNotice.ColumnHeadersHeight = 20;
            this.m_gridNotice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_gridNotice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnJobDBBufOrder,
            this.m_columnJobDBBufSort,
            this.m_columnJobDBBufNoticePointData,
            this.m_columnJobDBBufNoticePointDataType,
            this.m_columnJobDBBufArrow,
            this.m_columnJobDBBufNoticeDataData,
            this.m_columnJobDBBufNoticeDataDataType});
            this.m_gridNotice.Enabled = false;
            this.m_gridNotice.HideSelection = true;
            this.m_gridNotice.Location = new System.Drawing.Point(95, 31);
            this.m_gridNotice.Name = "m_gridNotice";
            this.m_gridNotice.RowHeadersWidth = 60;
            this.m_gridNotice.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_gridNotice.RowTemplate.Height = 20;
            this.m_gridNotice.Size = new System.Drawing.Size(640, 42);
            this.m_gridNotice.TabIndex = 3;
            this.m_gridNotice.VirtualMode = true;
            this.m_gridNotice.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGridNotice);
            this.m_gridNotice.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingGridNotice);
            this.m_gridNotice.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGridNotice);
            this.m_gridNotice.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedGridNotice);
            this.m_gridNotice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownGridNotice);
            // 
            // m_columnJobDBBufOrder
            // 
            this.m_columnJobDBBufOrder.HeaderText = "XX";
            this.m_columnJobDBBufOrder.Name = "m_columnJobDBBufOrder";
            this.m_columnJobDBBufOrder.ReadOnly = true;
            this.m_columnJobDBBufOrder.Visible = false;
            // 
            // m_columnJobDBBufSort
            // 
            this.m_columnJobDBBufSort.HeaderText = "Sort";
            this.m_columnJobDBBufSort.Name = "m_columnJobDBBufSort";
            this.m_columnJobDBBufSort.ReadOnly = true;
            this.m_columnJobDBBufSort.Visible = false;
            // 
            // m_columnJobDBBufNoticePointData
            // 
            this.m_columnJobDBBufNoticePointData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobDBBufNoticePointData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.DBBufferingNoticeDst;
            this.m_columnJobDBBufNoticePointData.FillWeight = 110F;
            this.m_columnJobDBBufNoticePointData.HeaderText = "Data(NoticePoint)";
            this.m_columnJobDBBufNoticePointData.Name = "m_columnJobDBBufNoticePointData";
            this.m_columnJobDBBufNoticePointData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobDBBufNoticePointData.ShowDeviceTag = true;
            this.m_columnJobDBBufNoticePointData.ShowVariableGlobal = true;
            this.m_columnJobDBBufNoticePointData.ShowVariableSystem = true;
            this.m_columnJobDBBufNoticePointData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_columnJobDBBufNoticePointDataType
            // 
            this.m_columnJobDBBufNoticePointDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobDBBufNoticePointDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnJobDBBufNoticePointDataType.FillWeight = 70F;
            this.m_columnJobDBBufNoticePointDataType.HeaderText = "DataType";
            this.m_columnJobDBBufNoticePointDataType.Name = "m_columnJobDBBufNoticePointDataType";
            this.m_columnJobDBBufNoticePointDataType.ReadOnly = true;
            this.m_columnJobDBBufNoticePointDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobDBBufNoticePointDataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_columnJobDBBufArrow
            // 
            this.m_columnJobDBBufArrow.FillWeight = 50F;
            this.m_columnJobDBBufArrow.HeaderText = "XX";
            this.m_columnJobDBBufArrow.Name = "m_columnJobDBBufArrow";
            this.m_columnJobDBBufArrow.ReadOnly = true;
            this.m_columnJobDBBufArrow.Width = 30;
            // 
            // m_columnJobDBBufNoticeDataData
            // 
            this.m_columnJobDBBufNoticeDataData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobDBBufNoticeDataData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.DBBufferingNoticeSrc;
            this.m_columnJobDBBufNoticeDataData.FillWeight = 110F;
            this.m_columnJobDBBufNoticeDataData.HeaderText = "Data(NoticeData)";
            this.m_columnJobDBBufNoticeDataData.Name = "m_columnJobDBBufNoticeDataData";
            this.m_columnJobDBBufNoticeDataData.ShowConstMacro = true;
            this.m_columnJobDBBufNoticeDataData.ShowDeviceTag = true;
            this.m_columnJobDBBufNoticeDataData.ShowVariableGlobal = true;
            this.m_columnJobDBBufNoticeDataData.ShowVariableLocal = true;
            this.m_columnJobDBBufNoticeDataData.ShowVariableSystem = true;
            // 
            // m_columnJobDBBufNoticeDataDataType
            // 
            this.m_columnJobDBBufNoticeDataDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobDBBufNoticeDataDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnJobDBBufNoticeDataDataType.FillWeight = 70F;
            this.m_columnJobDBBufNoticeDataDataType.HeaderText = "DataType";
            this.m_columnJobDBBufNoticeDataDataType.Name = "m_columnJobDBBufNoticeDataDataType";
            this.m_columnJobDBBufNoticeDataDataType.ReadOnly = true;
            this.m_columnJobDBBufNoticeDataDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // m_notice
            // 
            this.m_notice.AutoSize = true;
            this.m_notice.Location = new System.Drawing.Point(0, 0);
            this.m_notice.Name = "m_notice";
            this.m_notice.Size = new System.Drawing.Size(38, 12);
            this.m_notice.TabIndex = 0;
            this.m_notice.Text = "Notice";
            // 
            // m_dbBufferingNotice
            // 
            this.m_dbBufferingNotice.AutoSize = true;
            this.m_dbBufferingNotice.Location = new System.Drawing.Point(95, -1);
            this.m_dbBufferingNotice.Name = "m_dbBufferingNotice";
            this.m_dbBufferingNotice.Size = new System.Drawing.Size(120, 16);
            this.m_dbBufferingNotice.TabIndex = 2;
            this.m_dbBufferingNotice.Text = "DBBufferingNotice";
            this.m_dbBufferingNotice.UseVisualStyleBackColor = true;
            this.m_dbBufferingNotice.CheckedChanged += new System.EventHandler(this.ChangeNoticeCheck);
            // 
            // m_openDBSettingFormButton
            // 
            this.m_openDBSettingFormButton.Location = new System.Drawing.Point(641, 71);
            this.m_openDBSettingFormButton.Name = "m_openDBSettingFormButton";
            this.m_openDBSettingFormButton.Size = new System.Drawing.Size(40, 20);
            this.m_openDBSettingFormButton.TabIndex = 2;
            this.m_openDBSettingFormButton.Text = "…";
            this.m_openDBSettingFormButton.UseVisualStyleBackColor = true;
            this.m_openDBSettingFormButton.Click += new System.EventHandler(this.ClickOpenDBSettingFormButton);
            // 
            // m_menuNotice
            // 
            this.m_menuNotice.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuEditNotice,
            this.m_menuCopyNotice,
            this.m_menuPasteNotice,
            this.m_menuClearNotice,
            this.m_menuDeleteNotice});
            this.m_menuNotice.Name = "m_menuNotice";
            this.m_menuNotice.Size = new System.Drawing.Size(69, 114);
            this.m_menuNotice.Opening += new System.ComponentModel.CancelEventHandler(this.OpeningMenuNotice);
            // 
            // m_menuEditNotice
            // 
            this.m_menuEditNotice.Name = "m_menuEditNotice";
            this.m_menuEditNotice.Size = new System.Drawing.Size(68, 22);
            this.m_menuEditNotice.Click += new System.EventHandler(this.ClickMenuEditNotice);
            // 
            // m_menuCopyNotice
            // 
            this.m_menuCopyNotice.Name = "m_menuCopyNotice";
            this.m_menuCopyNotice.Size = new System.Drawing.Size(68, 22);
            this.m_menuCopyNotice.Click += new System.EventHandler(this.ClickMenuCopyNotice);
            // 
            // m_menuPasteNotice
            // 
            this.m_menuPasteNotice.Name = "m_menuPasteNotice";
            this.m_menuPasteNotice.Size = new System.Drawing.Size(68, 22);
            this.m_menuPasteNotice.Click += new System.EventHandler(this.ClickMenuPasteNotice);
            // 
            // m_menuClearNotice
            // 
            this.m_menuClearNotice.Name = "m_menuClearNotice";
            this.m_menuClearNotice.Size = new System.Drawing.Size(68, 22);
            this.m_menuClearNotice.Click += new System.EventHandler(this.ClickMenuClearNotice);
            // 
            // m_menuDeleteNotice
            // 
            this.m_menuDeleteNotice.Name = "m_menuDeleteNotice";
            this.m_menuDeleteNotice.Size = new System.Drawing.Size(68, 22);
            this.m_menuDeleteNotice.Click += new System.EventHandler(this.ClickMenuDeleteNotice);
            // 
            // JobDBBufferingControl
            // 
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_nextActionPanel);
            this.Controls.Add(this.m_openDBSettingFormButton);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_dbBufferingComboBox);
            this.Controls.Add(this.m_dbBuffering);
            this.Controls.Add(this.m_dbBufferingOutline);
            this.Controls.Add(this.m_dbBufferingTitle);
            this.Name = "JobDBBufferingControl";
            this.Size = new System.Drawing.Size(800, 380);
            this.m_nextActionPanel.ResumeLayout(false);
            this.m_nextActionPanel.PerformLayout();
            this.m_panelNotice.ResumeLayout(false);
            this.m_panelNotice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridNotice)).EndInit();
            this.m_menuNotice.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Common.GroupTitleLabel m_dbBufferingTitle;
        private System.Windows.Forms.Label m_dbBufferingOutline;
        private System.Windows.Forms.Label m_dbBuffering;
        private Common.CustomComboBox m_dbBufferingComboBox;
        private Common.GroupTitleLabel m_nextActionTitle;
        private System.Windows.Forms.Label m_nextActionOutline;
        private System.Windows.Forms.Label m_nextAction;
        private System.Windows.Forms.Button m_okButton;
        private System.Windows.Forms.Button m_cancelButton;
        private Common.CustomComboBox m_nextActionComboBox;
        private System.Windows.Forms.Panel m_nextActionPanel;
        private System.Windows.Forms.Button m_openDBSettingFormButton;
        private System.Windows.Forms.ContextMenuStrip m_menuNotice;
        private System.Windows.Forms.ToolStripMenuItem m_menuEditNotice;
        private System.Windows.Forms.ToolStripMenuItem m_menuCopyNotice;
        private System.Windows.Forms.ToolStripMenuItem m_menuPasteNotice;
        private System.Windows.Forms.ToolStripMenuItem m_menuClearNotice;
        private System.Windows.Forms.ToolStripMenuItem m_menuDeleteNotice;
        private System.Windows.Forms.Panel m_panelNotice;
        private Common.CustomDataGridView m_gridNotice;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnJobDBBufOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnJobDBBufSort;
        private Data.DataSelectionColumn m_columnJobDBBufNoticePointData;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnJobDBBufNoticePointDataType;
        private Common.CustomTextBoxColumn m_columnJobDBBufArrow;
        private Data.DataSelectionColumn m_columnJobDBBufNoticeDataData;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnJobDBBufNoticeDataDataType;
        private System.Windows.Forms.Label m_notice;
        private Common.CustomCheckBox m_dbBufferingNotice;
    }
}
