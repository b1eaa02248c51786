namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    partial class ActionDBComOptionMultiSelectControl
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
            if (disposing && (m_dataHelper != null))
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }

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
            this.components = new System.ComponentModel.Container();
            this.m_labelSectionTarget = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelCaptionTarget = new System.Windows.Forms.Label();
            this.m_checkTarget = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
            this.m_labelSectionMax = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelCaptionMax = new System.Windows.Forms.Label();
            this.m_checkMax = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
            this.m_labelSectionClear = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelCaptionClear = new System.Windows.Forms.Label();
            this.m_checkClear = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
            this.m_labelSectionNull = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelCaptionNull = new System.Windows.Forms.Label();
            this.m_checkSubstitution = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
            this.m_gridTarget = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnTargetData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
            this.m_columnTargetDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_gridMax = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnMaxData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
            this.m_columnMaxDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_menuTarget = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_menuEditTarget = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuCopyTarget = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuPasteTarget = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuClearTarget = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuDeleteTarget = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuMax = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_menuEditMax = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuCopyMax = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuPasteMax = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuClearMax = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuDeleteMax = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridMax)).BeginInit();
            this.m_menuTarget.SuspendLayout();
            this.m_menuMax.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelSectionTarget
            // 
            this.m_labelSectionTarget.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSectionTarget.Location = new System.Drawing.Point(10, 10);
            this.m_labelSectionTarget.Name = "m_labelSectionTarget";
            this.m_labelSectionTarget.Size = new System.Drawing.Size(750, 20);
            this.m_labelSectionTarget.TabIndex = 0;
            this.m_labelSectionTarget.Text = "RecordNumber";
            this.m_labelSectionTarget.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaptionTarget
            // 
            this.m_labelCaptionTarget.Location = new System.Drawing.Point(10, 38);
            this.m_labelCaptionTarget.Name = "m_labelCaptionTarget";
            this.m_labelCaptionTarget.Size = new System.Drawing.Size(750, 24);
            this.m_labelCaptionTarget.TabIndex = 0;
            this.m_labelCaptionTarget.Text = "RecordNumberOutline";
            this.m_labelCaptionTarget.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_checkTarget
            // 
            this.m_checkTarget.AutoSize = true;
            this.m_checkTarget.Location = new System.Drawing.Point(40, 65);
            this.m_checkTarget.Name = "m_checkTarget";
            this.m_checkTarget.Size = new System.Drawing.Size(131, 16);
            this.m_checkTarget.TabIndex = 1;
            this.m_checkTarget.Text = "CheckRecordNumber";
            this.m_checkTarget.UseVisualStyleBackColor = true;
            this.m_checkTarget.CheckedChanged += new System.EventHandler(this.CheckedChangedCheckTarget);
            // 
            // m_labelSectionMax
            // 
            this.m_labelSectionMax.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSectionMax.Location = new System.Drawing.Point(10, 160);
            this.m_labelSectionMax.Name = "m_labelSectionMax";
            this.m_labelSectionMax.Size = new System.Drawing.Size(750, 20);
            this.m_labelSectionMax.TabIndex = 0;
            this.m_labelSectionMax.Text = "MaxRecord";
            this.m_labelSectionMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaptionMax
            // 
            this.m_labelCaptionMax.Location = new System.Drawing.Point(10, 190);
            this.m_labelCaptionMax.Name = "m_labelCaptionMax";
            this.m_labelCaptionMax.Size = new System.Drawing.Size(750, 20);
            this.m_labelCaptionMax.TabIndex = 0;
            this.m_labelCaptionMax.Text = "MaxRecord";
            // 
            // m_checkMax
            // 
            this.m_checkMax.AutoSize = true;
            this.m_checkMax.Location = new System.Drawing.Point(40, 215);
            this.m_checkMax.Name = "m_checkMax";
            this.m_checkMax.Size = new System.Drawing.Size(152, 16);
            this.m_checkMax.TabIndex = 3;
            this.m_checkMax.Text = "CheckMaxRecordNumber";
            this.m_checkMax.UseVisualStyleBackColor = true;
            this.m_checkMax.CheckedChanged += new System.EventHandler(this.CheckedChangedCheckMax);
            // 
            // m_labelSectionClear
            // 
            this.m_labelSectionClear.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSectionClear.Location = new System.Drawing.Point(10, 290);
            this.m_labelSectionClear.Name = "m_labelSectionClear";
            this.m_labelSectionClear.Size = new System.Drawing.Size(390, 20);
            this.m_labelSectionClear.TabIndex = 0;
            this.m_labelSectionClear.Text = "NullField";
            this.m_labelSectionClear.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaptionClear
            // 
            this.m_labelCaptionClear.Location = new System.Drawing.Point(10, 320);
            this.m_labelCaptionClear.Name = "m_labelCaptionClear";
            this.m_labelCaptionClear.Size = new System.Drawing.Size(390, 40);
            this.m_labelCaptionClear.TabIndex = 0;
            this.m_labelCaptionClear.Text = "NullFieldOutline";
            // 
            // m_checkClear
            // 
            this.m_checkClear.AutoSize = true;
            this.m_checkClear.Location = new System.Drawing.Point(40, 365);
            this.m_checkClear.Name = "m_checkClear";
            this.m_checkClear.Size = new System.Drawing.Size(74, 16);
            this.m_checkClear.TabIndex = 5;
            this.m_checkClear.Text = "ZeroClear";
            this.m_checkClear.UseVisualStyleBackColor = true;
            this.m_checkClear.CheckedChanged += new System.EventHandler(this.CheckedChangedCheckClear);
            // 
            // m_labelSectionNull
            // 
            this.m_labelSectionNull.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSectionNull.Location = new System.Drawing.Point(410, 290);
            this.m_labelSectionNull.Name = "m_labelSectionNull";
            this.m_labelSectionNull.Size = new System.Drawing.Size(350, 20);
            this.m_labelSectionNull.TabIndex = 0;
            this.m_labelSectionNull.Text = "NullField";
            this.m_labelSectionNull.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaptionNull
            // 
            this.m_labelCaptionNull.Location = new System.Drawing.Point(410, 320);
            this.m_labelCaptionNull.Name = "m_labelCaptionNull";
            this.m_labelCaptionNull.Size = new System.Drawing.Size(350, 40);
            this.m_labelCaptionNull.TabIndex = 0;
            this.m_labelCaptionNull.Text = "NullFieldOutline";
            // 
            // m_checkSubstitution
            // 
            this.m_checkSubstitution.AutoSize = true;
            this.m_checkSubstitution.Location = new System.Drawing.Point(440, 365);
            this.m_checkSubstitution.Name = "m_checkSubstitution";
            this.m_checkSubstitution.Size = new System.Drawing.Size(122, 16);
            this.m_checkSubstitution.TabIndex = 6;
            this.m_checkSubstitution.Text = "CheckInsertDefault";
            this.m_checkSubstitution.UseVisualStyleBackColor = true;
            this.m_checkSubstitution.CheckedChanged += new System.EventHandler(this.CheckedChangedCheckSubstitution);
            // 
            // m_gridTarget
            // 
            this.m_gridTarget.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_gridTarget.ColumnHeadersHeight = 20;
            this.m_gridTarget.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_gridTarget.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnTargetData,
            this.m_columnTargetDataType});
            this.m_gridTarget.Enabled = false;
            this.m_gridTarget.HideSelection = true;
            this.m_gridTarget.Location = new System.Drawing.Point(40, 85);
            this.m_gridTarget.Name = "m_gridTarget";
            this.m_gridTarget.RowHeadersWidth = 200;
            this.m_gridTarget.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_gridTarget.RowTemplate.Height = 20;
            this.m_gridTarget.Size = new System.Drawing.Size(602, 62);
            this.m_gridTarget.TabIndex = 2;
            this.m_gridTarget.VirtualMode = true;
            this.m_gridTarget.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGridTarget);
            this.m_gridTarget.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingGridTarget);
            this.m_gridTarget.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGridTarget);
            this.m_gridTarget.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedGridTarget);
            this.m_gridTarget.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownGridTarget);
            // 
            // m_columnTargetData
            // 
            this.m_columnTargetData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnTargetData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.DBActTgtMultiNumDst;
            this.m_columnTargetData.FillWeight = 250F;
            this.m_columnTargetData.HeaderText = "Data(NoticeData)";
            this.m_columnTargetData.Name = "m_columnTargetData";
            this.m_columnTargetData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnTargetData.ShowDeviceTag = true;
            this.m_columnTargetData.ShowVariableGlobal = true;
            this.m_columnTargetData.ShowVariableLocal = true;
            this.m_columnTargetData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_columnTargetDataType
            // 
            this.m_columnTargetDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnTargetDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnTargetDataType.FillWeight = 150F;
            this.m_columnTargetDataType.HeaderText = "DataType";
            this.m_columnTargetDataType.Name = "m_columnTargetDataType";
            this.m_columnTargetDataType.ReadOnly = true;
            // 
            // m_gridMax
            // 
            this.m_gridMax.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_gridMax.ColumnHeadersHeight = 20;
            this.m_gridMax.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_gridMax.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnMaxData,
            this.m_columnMaxDataType});
            this.m_gridMax.Enabled = false;
            this.m_gridMax.HideSelection = true;
            this.m_gridMax.Location = new System.Drawing.Point(40, 235);
            this.m_gridMax.Name = "m_gridMax";
            this.m_gridMax.RowHeadersWidth = 200;
            this.m_gridMax.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_gridMax.RowTemplate.Height = 20;
            this.m_gridMax.Size = new System.Drawing.Size(602, 42);
            this.m_gridMax.TabIndex = 4;
            this.m_gridMax.VirtualMode = true;
            this.m_gridMax.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGridMax);
            this.m_gridMax.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingGridMax);
            this.m_gridMax.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGridMax);
            this.m_gridMax.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedGridMax);
            this.m_gridMax.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownGridMax);
            // 
            // m_columnMaxData
            // 
            this.m_columnMaxData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnMaxData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.DBActMaximumNumVal;
            this.m_columnMaxData.FillWeight = 250F;
            this.m_columnMaxData.HeaderText = "Data(NoticeData)";
            this.m_columnMaxData.Name = "m_columnMaxData";
            this.m_columnMaxData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnMaxData.ShowConstMacro = true;
            this.m_columnMaxData.ShowDeviceTag = true;
            this.m_columnMaxData.ShowVariableGlobal = true;
            this.m_columnMaxData.ShowVariableLocal = true;
            this.m_columnMaxData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_columnMaxDataType
            // 
            this.m_columnMaxDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnMaxDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnMaxDataType.FillWeight = 150F;
            this.m_columnMaxDataType.HeaderText = "DataType";
            this.m_columnMaxDataType.Name = "m_columnMaxDataType";
            this.m_columnMaxDataType.ReadOnly = true;
            // 
            // m_menuTarget
            // 
            this.m_menuTarget.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuEditTarget,
            this.m_menuCopyTarget,
            this.m_menuPasteTarget,
            this.m_menuClearTarget,
            this.m_menuDeleteTarget});
            this.m_menuTarget.Name = "m_menuTarget";
            this.m_menuTarget.Size = new System.Drawing.Size(69, 114);
            this.m_menuTarget.Opening += new System.ComponentModel.CancelEventHandler(this.OpeningMenuTarget);
            // 
            // m_menuEditTarget
            // 
            this.m_menuEditTarget.Name = "m_menuEditTarget";
            this.m_menuEditTarget.Size = new System.Drawing.Size(68, 22);
            this.m_menuEditTarget.Click += new System.EventHandler(this.ClickMenuEditTarget);
            // 
            // m_menuCopyTarget
            // 
            this.m_menuCopyTarget.Name = "m_menuCopyTarget";
            this.m_menuCopyTarget.Size = new System.Drawing.Size(68, 22);
            this.m_menuCopyTarget.Click += new System.EventHandler(this.ClickMenuCopyTarget);
            // 
            // m_menuPasteTarget
            // 
            this.m_menuPasteTarget.Name = "m_menuPasteTarget";
            this.m_menuPasteTarget.Size = new System.Drawing.Size(68, 22);
            this.m_menuPasteTarget.Click += new System.EventHandler(this.ClickMenuPasteTarget);
            // 
            // m_menuClearTarget
            // 
            this.m_menuClearTarget.Name = "m_menuClearTarget";
            this.m_menuClearTarget.Size = new System.Drawing.Size(68, 22);
            this.m_menuClearTarget.Click += new System.EventHandler(this.ClickMenuClearTarget);
            // 
            // m_menuDeleteTarget
            // 
            this.m_menuDeleteTarget.Name = "m_menuDeleteTarget";
            this.m_menuDeleteTarget.Size = new System.Drawing.Size(68, 22);
            this.m_menuDeleteTarget.Click += new System.EventHandler(this.ClickMenuDeleteTarget);
            // 
            // m_menuMax
            // 
            this.m_menuMax.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuEditMax,
            this.m_menuCopyMax,
            this.m_menuPasteMax,
            this.m_menuClearMax,
            this.m_menuDeleteMax});
            this.m_menuMax.Name = "m_menuMax";
            this.m_menuMax.Size = new System.Drawing.Size(69, 114);
            this.m_menuMax.Opening += new System.ComponentModel.CancelEventHandler(this.OpeningMenuMax);
            // 
            // m_menuEditMax
            // 
            this.m_menuEditMax.Name = "m_menuEditMax";
            this.m_menuEditMax.Size = new System.Drawing.Size(68, 22);
            this.m_menuEditMax.Click += new System.EventHandler(this.ClickMenuEditMax);
            // 
            // m_menuCopyMax
            // 
            this.m_menuCopyMax.Name = "m_menuCopyMax";
            this.m_menuCopyMax.Size = new System.Drawing.Size(68, 22);
            this.m_menuCopyMax.Click += new System.EventHandler(this.ClickMenuCopyMax);
            // 
            // m_menuPasteMax
            // 
            this.m_menuPasteMax.Name = "m_menuPasteMax";
            this.m_menuPasteMax.Size = new System.Drawing.Size(68, 22);
            this.m_menuPasteMax.Click += new System.EventHandler(this.ClickMenuPasteMax);
            // 
            // m_menuClearMax
            // 
            this.m_menuClearMax.Name = "m_menuClearMax";
            this.m_menuClearMax.Size = new System.Drawing.Size(68, 22);
            this.m_menuClearMax.Click += new System.EventHandler(this.ClickMenuClearMax);
            // 
            // m_menuDeleteMax
            // 
            this.m_menuDeleteMax.Name = "m_menuDeleteMax";
            this.m_menuDeleteMax.Size = new System.Drawing.Size(68, 22);
            this.m_menuDeleteMax.Click += new System.EventHandler(this.ClickMenuDeleteMax);
            // 
            // ActionDBComOptionMultiSelectControl
            // 
            this.Controls.Add(this.m_labelSectionTarget);
            this.Controls.Add(this.m_labelCaptionTarget);
            this.Controls.Add(this.m_checkTarget);
            this.Controls.Add(this.m_labelSectionMax);
            this.Controls.Add(this.m_labelCaptionMax);
            this.Controls.Add(this.m_checkMax);
            this.Controls.Add(this.m_labelSectionClear);
            this.Controls.Add(this.m_labelCaptionClear);
            this.Controls.Add(this.m_checkClear);
            this.Controls.Add(this.m_labelSectionNull);
            this.Controls.Add(this.m_labelCaptionNull);
            this.Controls.Add(this.m_checkSubstitution);
            this.Controls.Add(this.m_gridTarget);
            this.Controls.Add(this.m_gridMax);
            this.Name = "ActionDBComOptionMultiSelectControl";
            this.Size = new System.Drawing.Size(770, 390);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridMax)).EndInit();
            this.m_menuTarget.ResumeLayout(false);
            this.m_menuMax.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Common.GroupTitleLabel m_labelSectionTarget;
        private System.Windows.Forms.Label m_labelCaptionTarget;
        private Common.CustomCheckBox m_checkTarget;
        private Common.GroupTitleLabel m_labelSectionMax;
        private System.Windows.Forms.Label m_labelCaptionMax;
        private Common.CustomCheckBox m_checkMax;
        private Common.GroupTitleLabel m_labelSectionClear;
        private System.Windows.Forms.Label m_labelCaptionClear;
        private Common.CustomCheckBox m_checkClear;
        private Common.GroupTitleLabel m_labelSectionNull;
        private System.Windows.Forms.Label m_labelCaptionNull;
        private Common.CustomCheckBox m_checkSubstitution;
        private Common.CustomDataGridView m_gridTarget;
        private Common.CustomDataGridView m_gridMax;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn m_columnTargetData;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnTargetDataType;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn m_columnMaxData;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnMaxDataType;
        private System.Windows.Forms.ContextMenuStrip m_menuTarget;
        private System.Windows.Forms.ToolStripMenuItem m_menuEditTarget;
        private System.Windows.Forms.ToolStripMenuItem m_menuCopyTarget;
        private System.Windows.Forms.ToolStripMenuItem m_menuPasteTarget;
        private System.Windows.Forms.ToolStripMenuItem m_menuClearTarget;
        private System.Windows.Forms.ContextMenuStrip m_menuMax;
        private System.Windows.Forms.ToolStripMenuItem m_menuEditMax;
        private System.Windows.Forms.ToolStripMenuItem m_menuCopyMax;
        private System.Windows.Forms.ToolStripMenuItem m_menuPasteMax;
        private System.Windows.Forms.ToolStripMenuItem m_menuClearMax;
        private System.Windows.Forms.ToolStripMenuItem m_menuDeleteTarget;
        private System.Windows.Forms.ToolStripMenuItem m_menuDeleteMax;

    }
}
