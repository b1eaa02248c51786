namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    partial class ActionOverflowControl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.m_dataHelper != null)
            {
                this.m_dataHelper.Dispose();
                this.m_dataHelper = null;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_labelSectionNotice = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelSectionBehavior = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelCaptionNotice = new System.Windows.Forms.Label();
            this.m_labelCaptionBehavior = new System.Windows.Forms.Label();
            this.m_labelBehavior = new System.Windows.Forms.Label();
            this.m_checkNotice = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
            this.m_comboBehavior = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_cancelButton = new System.Windows.Forms.Button();
            this.m_okButton = new System.Windows.Forms.Button();
            this.m_labelSectionOption = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelCaptionOption = new System.Windows.Forms.Label();
            this.m_checkSelect = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
            this.m_gridNotice = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnNoticeDstData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
            this.m_columnNoticeDstDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnNoticeArrow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnNoticeSrcData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
            this.m_columnNoticeSrcDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_panelSeparator = new System.Windows.Forms.Panel();
            this.m_menuNotice = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_menuEditNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuCopyNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuPasteNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuClearNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuDeleteNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolTipBehavior = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipOption = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridNotice)).BeginInit();
            this.m_menuNotice.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelSectionNotice
            // 
            this.m_labelSectionNotice.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSectionNotice.Location = new System.Drawing.Point(10, 110);
            this.m_labelSectionNotice.Name = "m_labelSectionNotice";
            this.m_labelSectionNotice.Size = new System.Drawing.Size(780, 20);
            this.m_labelSectionNotice.TabIndex = 0;
            this.m_labelSectionNotice.Text = "Overflow";
            this.m_labelSectionNotice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelSectionBehavior
            // 
            this.m_labelSectionBehavior.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSectionBehavior.Location = new System.Drawing.Point(10, 10);
            this.m_labelSectionBehavior.Name = "m_labelSectionBehavior";
            this.m_labelSectionBehavior.Size = new System.Drawing.Size(780, 20);
            this.m_labelSectionBehavior.TabIndex = 0;
            this.m_labelSectionBehavior.Text = "OverflowAction";
            this.m_labelSectionBehavior.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaptionNotice
            // 
            this.m_labelCaptionNotice.Location = new System.Drawing.Point(10, 138);
            this.m_labelCaptionNotice.Name = "m_labelCaptionNotice";
            this.m_labelCaptionNotice.Size = new System.Drawing.Size(780, 24);
            this.m_labelCaptionNotice.TabIndex = 0;
            this.m_labelCaptionNotice.Text = "OverflowOutline";
            this.m_labelCaptionNotice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaptionBehavior
            // 
            this.m_labelCaptionBehavior.Location = new System.Drawing.Point(10, 40);
            this.m_labelCaptionBehavior.Name = "m_labelCaptionBehavior";
            this.m_labelCaptionBehavior.Size = new System.Drawing.Size(780, 20);
            this.m_labelCaptionBehavior.TabIndex = 0;
            this.m_labelCaptionBehavior.Text = "OverflowActionOutline";
            // 
            // m_labelBehavior
            // 
            this.m_labelBehavior.Location = new System.Drawing.Point(40, 70);
            this.m_labelBehavior.Name = "m_labelBehavior";
            this.m_labelBehavior.Size = new System.Drawing.Size(150, 20);
            this.m_labelBehavior.TabIndex = 0;
            this.m_labelBehavior.Text = "OverflowAction";
            this.m_labelBehavior.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_checkNotice
            // 
            this.m_checkNotice.AutoSize = true;
            this.m_checkNotice.Location = new System.Drawing.Point(40, 170);
            this.m_checkNotice.Name = "m_checkNotice";
            this.m_checkNotice.Size = new System.Drawing.Size(104, 16);
            this.m_checkNotice.TabIndex = 2;
            this.m_checkNotice.Text = "PresenceNotice";
            this.m_checkNotice.UseVisualStyleBackColor = true;
            this.m_checkNotice.CheckedChanged += new System.EventHandler(this.ChangeOverflowNotice);
            // 
            // m_comboBehavior
            // 
            this.m_comboBehavior.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBehavior.FormattingEnabled = true;
            this.m_comboBehavior.Location = new System.Drawing.Point(200, 70);
            this.m_comboBehavior.Name = "m_comboBehavior";
            this.m_comboBehavior.Size = new System.Drawing.Size(420, 20);
            this.m_comboBehavior.TabIndex = 1;
            this.m_comboBehavior.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingOverflowActionComboBox);
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.Location = new System.Drawing.Point(690, 350);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(100, 40);
            this.m_cancelButton.TabIndex = 6;
            this.m_cancelButton.Text = "Cancel";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            this.m_cancelButton.Click += new System.EventHandler(this.ClickCancelButton);
            // 
            // m_okButton
            // 
            this.m_okButton.Location = new System.Drawing.Point(580, 350);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(100, 40);
            this.m_okButton.TabIndex = 5;
            this.m_okButton.Text = "OK";
            this.m_okButton.UseVisualStyleBackColor = true;
            this.m_okButton.Click += new System.EventHandler(this.ClickOKButton);
            // 
            // m_labelSectionOption
            // 
            this.m_labelSectionOption.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSectionOption.Location = new System.Drawing.Point(10, 250);
            this.m_labelSectionOption.Name = "m_labelSectionOption";
            this.m_labelSectionOption.Size = new System.Drawing.Size(780, 20);
            this.m_labelSectionOption.TabIndex = 0;
            this.m_labelSectionOption.Text = "TopRecord";
            this.m_labelSectionOption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaptionOption
            // 
            this.m_labelCaptionOption.Location = new System.Drawing.Point(10, 280);
            this.m_labelCaptionOption.Name = "m_labelCaptionOption";
            this.m_labelCaptionOption.Size = new System.Drawing.Size(780, 20);
            this.m_labelCaptionOption.TabIndex = 0;
            this.m_labelCaptionOption.Text = "TopRecordOutline";
            // 
            // m_checkSelect
            // 
            this.m_checkSelect.AutoSize = true;
            this.m_checkSelect.Location = new System.Drawing.Point(40, 310);
            this.m_checkSelect.Name = "m_checkSelect";
            this.m_checkSelect.Size = new System.Drawing.Size(111, 16);
            this.m_checkSelect.TabIndex = 4;
            this.m_checkSelect.Text = "CheckTopRecord";
            this.m_checkSelect.UseVisualStyleBackColor = true;
            this.m_checkSelect.CheckedChanged += new System.EventHandler(this.CheckedChangedCheckTopRecord);
            // 
            // m_gridNotice
            // 
            this.m_gridNotice.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_gridNotice.ColumnHeadersHeight = 20;
            this.m_gridNotice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_gridNotice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnNoticeDstData,
            this.m_columnNoticeDstDataType,
            this.m_columnNoticeArrow,
            this.m_columnNoticeSrcData,
            this.m_columnNoticeSrcDataType});
            this.m_gridNotice.HideSelection = true;
            this.m_gridNotice.Location = new System.Drawing.Point(40, 190);
            this.m_gridNotice.Name = "m_gridNotice";
            this.m_gridNotice.RowHeadersVisible = false;
            this.m_gridNotice.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_gridNotice.RowTemplate.Height = 20;
            this.m_gridNotice.Size = new System.Drawing.Size(723, 40);
            this.m_gridNotice.TabIndex = 3;
            this.m_gridNotice.VirtualMode = true;
            this.m_gridNotice.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGridNotice);
            this.m_gridNotice.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingGridNotice);
            this.m_gridNotice.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGridNotice);
            this.m_gridNotice.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedGridNotice);
            this.m_gridNotice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownGridNotice);
            // 
            // m_columnNoticeDstData
            // 
            this.m_columnNoticeDstData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnNoticeDstData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.ActExceptionNoticeDst;
            this.m_columnNoticeDstData.FillWeight = 220F;
            this.m_columnNoticeDstData.HeaderText = "Data(NoticePoint)";
            this.m_columnNoticeDstData.Name = "m_columnNoticeDstData";
            this.m_columnNoticeDstData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnNoticeDstData.ShowDeviceTag = true;
            this.m_columnNoticeDstData.ShowVariableGlobal = true;
            this.m_columnNoticeDstData.ShowVariableSystem = true;
            this.m_columnNoticeDstData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_columnNoticeDstDataType
            // 
            this.m_columnNoticeDstDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnNoticeDstDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnNoticeDstDataType.FillWeight = 120F;
            this.m_columnNoticeDstDataType.HeaderText = "DataType";
            this.m_columnNoticeDstDataType.Name = "m_columnNoticeDstDataType";
            this.m_columnNoticeDstDataType.ReadOnly = true;
            // 
            // m_columnNoticeArrow
            // 
            this.m_columnNoticeArrow.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnNoticeArrow.FillWeight = 40F;
            this.m_columnNoticeArrow.HeaderText = "XX";
            this.m_columnNoticeArrow.Name = "m_columnNoticeArrow";
            this.m_columnNoticeArrow.ReadOnly = true;
            this.m_columnNoticeArrow.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnNoticeArrow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnNoticeSrcData
            // 
            this.m_columnNoticeSrcData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnNoticeSrcData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.ActExceptionNoticeSrc;
            this.m_columnNoticeSrcData.FillWeight = 220F;
            this.m_columnNoticeSrcData.HeaderText = "Data(NoticeData)";
            this.m_columnNoticeSrcData.Name = "m_columnNoticeSrcData";
            this.m_columnNoticeSrcData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnNoticeSrcData.ShowConstMacro = true;
            this.m_columnNoticeSrcData.ShowDeviceTag = true;
            this.m_columnNoticeSrcData.ShowVariableGlobal = true;
            this.m_columnNoticeSrcData.ShowVariableLocal = true;
            this.m_columnNoticeSrcData.ShowVariableSystem = true;
            this.m_columnNoticeSrcData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_columnNoticeSrcDataType
            // 
            this.m_columnNoticeSrcDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnNoticeSrcDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnNoticeSrcDataType.FillWeight = 120F;
            this.m_columnNoticeSrcDataType.HeaderText = "DataType";
            this.m_columnNoticeSrcDataType.Name = "m_columnNoticeSrcDataType";
            this.m_columnNoticeSrcDataType.ReadOnly = true;
            // 
            // m_panelSeparator
            // 
            this.m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelSeparator.Location = new System.Drawing.Point(10, 340);
            this.m_panelSeparator.Name = "m_panelSeparator";
            this.m_panelSeparator.Size = new System.Drawing.Size(780, 1);
            this.m_panelSeparator.TabIndex = 0;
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
            // m_toolTipBehavior
            // 
            this.m_toolTipBehavior.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipBehavior.IsBalloon = true;
            this.m_toolTipBehavior.Tag = "false";
            this.m_toolTipBehavior.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipOption
            // 
            this.m_toolTipOption.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipOption.IsBalloon = true;
            this.m_toolTipOption.Tag = "false";
            this.m_toolTipOption.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // ActionOverflowControl
            // 
            this.Controls.Add(this.m_panelSeparator);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_labelSectionBehavior);
            this.Controls.Add(this.m_labelCaptionBehavior);
            this.Controls.Add(this.m_labelBehavior);
            this.Controls.Add(this.m_comboBehavior);
            this.Controls.Add(this.m_labelSectionNotice);
            this.Controls.Add(this.m_labelCaptionNotice);
            this.Controls.Add(this.m_checkNotice);
            this.Controls.Add(this.m_labelSectionOption);
            this.Controls.Add(this.m_labelCaptionOption);
            this.Controls.Add(this.m_checkSelect);
            this.Controls.Add(this.m_gridNotice);
            this.Name = "ActionOverflowControl";
            this.Size = new System.Drawing.Size(800, 400);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridNotice)).EndInit();
            this.m_menuNotice.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label m_labelCaptionNotice;
        private System.Windows.Forms.Label m_labelCaptionBehavior;
        private System.Windows.Forms.Label m_labelBehavior;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox m_checkNotice;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox m_comboBehavior;
        private System.Windows.Forms.Button m_cancelButton;
        private System.Windows.Forms.Button m_okButton;
        private System.Windows.Forms.Label m_labelCaptionOption;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox m_checkSelect;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_gridNotice;
        private System.Windows.Forms.Panel m_panelSeparator;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn m_columnNoticeDstData;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnNoticeDstDataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnNoticeArrow;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn m_columnNoticeSrcData;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnNoticeSrcDataType;
        private System.Windows.Forms.ContextMenuStrip m_menuNotice;
        private System.Windows.Forms.ToolStripMenuItem m_menuEditNotice;
        private System.Windows.Forms.ToolStripMenuItem m_menuCopyNotice;
        private System.Windows.Forms.ToolStripMenuItem m_menuPasteNotice;
        private System.Windows.Forms.ToolStripMenuItem m_menuClearNotice;
        private System.Windows.Forms.ToolStripMenuItem m_menuDeleteNotice;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_labelSectionNotice;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_labelSectionBehavior;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_labelSectionOption;
        private System.Windows.Forms.ToolTip m_toolTipBehavior;
        private System.Windows.Forms.ToolTip m_toolTipOption;
    }
}
