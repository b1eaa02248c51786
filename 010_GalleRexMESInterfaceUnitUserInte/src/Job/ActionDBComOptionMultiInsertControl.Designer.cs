namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// DB複数挿入オプション設定 (ユーザ定義ブロック単位定期通信アクション向け)
    /// </summary>
    public partial class ActionDBComOptionMultiInsertControl
    {
        #region フィールド

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label m_labelCaptionTarget;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox m_checkTarget;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_gridTarget;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn m_columnTargetData;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnTargetDataType;
        private System.Windows.Forms.ContextMenuStrip m_menuTarget;
        private System.Windows.Forms.ToolStripMenuItem m_menuEditTarget;
        private System.Windows.Forms.ToolStripMenuItem m_menuCopyTarget;
        private System.Windows.Forms.ToolStripMenuItem m_menuPasteTarget;
        private System.Windows.Forms.ToolStripMenuItem m_menuClearTarget;
        private System.Windows.Forms.ToolStripMenuItem m_menuDeleteTarget;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_labelSectionTarget;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_labelSectionInsert;
        private System.Windows.Forms.Label m_labelCaptionInsert;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox m_checkInsert;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_gridInsert;
        private System.Windows.Forms.ContextMenuStrip m_menuInsert;
        private System.Windows.Forms.ToolStripMenuItem m_menuEditInsert;
        private System.Windows.Forms.ToolStripMenuItem m_menuCopyInsert;
        private System.Windows.Forms.ToolStripMenuItem m_menuPasteInsert;
        private System.Windows.Forms.ToolStripMenuItem m_menuClearInsert;
        private System.Windows.Forms.ToolStripMenuItem m_menuDeleteInsert;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn m_columnInsertData;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnInsertDataType;

        private System.Data.DataSet m_dataSet = null;

        private System.Data.DataTable m_tableTarget = null;
        private System.Data.DataView m_viewTarget = null;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridViewAssist m_gridAssistTarget = null;

        private System.Data.DataTable m_tableInsert = null;
        private System.Data.DataView m_viewInsert = null;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridViewAssist m_gridAssistInsert = null;

        /// <summary>データ編集時のフラグ</summary>
        private bool m_ignoreChangedTarget = false;

        /// <summary>データ編集時のフラグ</summary>
        private bool m_ignoreChangedInsert = false;

        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataHelper m_dataHelper = null;

        /// <summary>編集状態か否かを表すプロパティ</summary>
        private bool m_editing;

        #endregion

        #region ディスポーザ

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && m_dataHelper != null)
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

        #endregion

        #region 部品の初期化

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_labelSectionTarget = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelCaptionTarget = new System.Windows.Forms.Label();
            this.m_checkTarget = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
            this.m_gridTarget = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnTargetData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
            this.m_columnTargetDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_menuTarget = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_menuEditTarget = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuCopyTarget = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuPasteTarget = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuClearTarget = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuDeleteTarget = new System.Windows.Forms.ToolStripMenuItem();
            this.m_labelSectionInsert = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelCaptionInsert = new System.Windows.Forms.Label();
            this.m_checkInsert = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
            this.m_gridInsert = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnInsertData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
            this.m_columnInsertDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_menuInsert = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_menuEditInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuCopyInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuPasteInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuClearInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuDeleteInsert = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridTarget)).BeginInit();
            this.m_menuTarget.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridInsert)).BeginInit();
            this.m_menuInsert.SuspendLayout();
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
            this.m_labelCaptionTarget.Location = new System.Drawing.Point(10, 40);
            this.m_labelCaptionTarget.Name = "m_labelCaptionTarget";
            this.m_labelCaptionTarget.Size = new System.Drawing.Size(750, 20);
            this.m_labelCaptionTarget.TabIndex = 0;
            this.m_labelCaptionTarget.Text = "RecordNumberOutline";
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
            this.m_gridTarget.MuitiLineEnable = false;
            this.m_gridTarget.Name = "m_gridTarget";
            this.m_gridTarget.RowHeadersVisible = false;
            this.m_gridTarget.RowHeadersWidth = 60;
            this.m_gridTarget.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_gridTarget.RowTemplate.Height = 20;
            this.m_gridTarget.Size = new System.Drawing.Size(403, 42);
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
            this.m_columnTargetData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.DBActInsertNumDst;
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
            // m_menuTarget
            // 
            this.m_menuTarget.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuEditTarget,
            this.m_menuCopyTarget,
            this.m_menuPasteTarget,
            this.m_menuClearTarget,
            this.m_menuDeleteTarget});
            this.m_menuTarget.Name = "m_menuTarget";
            this.m_menuTarget.Size = new System.Drawing.Size(68, 114);
            this.m_menuTarget.Opening += new System.ComponentModel.CancelEventHandler(this.OpeningMenuTarget);
            // 
            // m_menuEditTarget
            // 
            this.m_menuEditTarget.Name = "m_menuEditTarget";
            this.m_menuEditTarget.Size = new System.Drawing.Size(67, 22);
            this.m_menuEditTarget.Click += new System.EventHandler(this.ClickMenuEditTarget);
            // 
            // m_menuCopyTarget
            // 
            this.m_menuCopyTarget.Name = "m_menuCopyTarget";
            this.m_menuCopyTarget.Size = new System.Drawing.Size(67, 22);
            this.m_menuCopyTarget.Click += new System.EventHandler(this.ClickMenuCopyTarget);
            // 
            // m_menuPasteTarget
            // 
            this.m_menuPasteTarget.Name = "m_menuPasteTarget";
            this.m_menuPasteTarget.Size = new System.Drawing.Size(67, 22);
            this.m_menuPasteTarget.Click += new System.EventHandler(this.ClickMenuPasteTarget);
            // 
            // m_menuClearTarget
            // 
            this.m_menuClearTarget.Name = "m_menuClearTarget";
            this.m_menuClearTarget.Size = new System.Drawing.Size(67, 22);
            this.m_menuClearTarget.Click += new System.EventHandler(this.ClickMenuClearTarget);
            // 
            // m_menuDeleteTarget
            // 
            this.m_menuDeleteTarget.Name = "m_menuDeleteTarget";
            this.m_menuDeleteTarget.Size = new System.Drawing.Size(67, 22);
            this.m_menuDeleteTarget.Click += new System.EventHandler(this.ClickMenuDeleteTarget);
            // 
            // m_labelSectionInsert
            // 
            this.m_labelSectionInsert.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSectionInsert.Location = new System.Drawing.Point(10, 137);
            this.m_labelSectionInsert.Name = "m_labelSectionInsert";
            this.m_labelSectionInsert.Size = new System.Drawing.Size(750, 20);
            this.m_labelSectionInsert.TabIndex = 0;
            this.m_labelSectionInsert.Text = "InsertRecord";
            this.m_labelSectionInsert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaptionInsert
            // 
            this.m_labelCaptionInsert.Location = new System.Drawing.Point(10, 167);
            this.m_labelCaptionInsert.Name = "m_labelCaptionInsert";
            this.m_labelCaptionInsert.Size = new System.Drawing.Size(750, 20);
            this.m_labelCaptionInsert.TabIndex = 3;
            this.m_labelCaptionInsert.Text = "InsertRecord";
            // 
            // m_checkInsert
            // 
            this.m_checkInsert.AutoSize = true;
            this.m_checkInsert.Location = new System.Drawing.Point(40, 192);
            this.m_checkInsert.Name = "m_checkInsert";
            this.m_checkInsert.Size = new System.Drawing.Size(160, 16);
            this.m_checkInsert.TabIndex = 4;
            this.m_checkInsert.Text = "CheckInsertRecordNumber";
            this.m_checkInsert.UseVisualStyleBackColor = true;
            this.m_checkInsert.CheckedChanged += new System.EventHandler(this.CheckedChangedCheckInsert);
            // 
            // m_gridInsert
            // 
            this.m_gridInsert.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_gridInsert.ColumnHeadersHeight = 20;
            this.m_gridInsert.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_gridInsert.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnInsertData,
            this.m_columnInsertDataType});
            this.m_gridInsert.Enabled = false;
            this.m_gridInsert.HideSelection = true;
            this.m_gridInsert.Location = new System.Drawing.Point(40, 212);
            this.m_gridInsert.MuitiLineEnable = false;
            this.m_gridInsert.Name = "m_gridInsert";
            this.m_gridInsert.RowHeadersWidth = 200;
            this.m_gridInsert.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_gridInsert.RowTemplate.Height = 20;
            this.m_gridInsert.Size = new System.Drawing.Size(602, 42);
            this.m_gridInsert.TabIndex = 5;
            this.m_gridInsert.VirtualMode = true;
            this.m_gridInsert.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGridInsert);
            this.m_gridInsert.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingGridInsert);
            this.m_gridInsert.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGridInsert);
            this.m_gridInsert.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedGridInsert);
            this.m_gridInsert.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownGridInsert);
            // 
            // m_columnInsertData
            // 
            this.m_columnInsertData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnInsertData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.DBActMaximumNumVal;
            this.m_columnInsertData.FillWeight = 250F;
            this.m_columnInsertData.HeaderText = "Data(NoticeData)";
            this.m_columnInsertData.Name = "m_columnInsertData";
            this.m_columnInsertData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnInsertData.ShowDeviceTag = true;
            this.m_columnInsertData.ShowVariableGlobal = true;
            this.m_columnInsertData.ShowConstMacro = true;
            this.m_columnInsertData.ShowVariableLocal = true;
            this.m_columnInsertData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_columnInsertDataType
            // 
            this.m_columnInsertDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnInsertDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnInsertDataType.FillWeight = 150F;
            this.m_columnInsertDataType.HeaderText = "DataType";
            this.m_columnInsertDataType.Name = "m_columnInsertDataType";
            this.m_columnInsertDataType.ReadOnly = true;
            // 
            // m_menuInsert
            // 
            this.m_menuInsert.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuEditInsert,
            this.m_menuCopyInsert,
            this.m_menuPasteInsert,
            this.m_menuClearInsert,
            this.m_menuDeleteInsert});
            this.m_menuInsert.Name = "m_menuMax";
            this.m_menuInsert.Size = new System.Drawing.Size(68, 114);
            // 
            // m_menuEditInsert
            // 
            this.m_menuEditInsert.Name = "m_menuEditInsert";
            this.m_menuEditInsert.Size = new System.Drawing.Size(67, 22);
            // 
            // m_menuCopyInsert
            // 
            this.m_menuCopyInsert.Name = "m_menuCopyInsert";
            this.m_menuCopyInsert.Size = new System.Drawing.Size(67, 22);
            // 
            // m_menuPasteInsert
            // 
            this.m_menuPasteInsert.Name = "m_menuPasteInsert";
            this.m_menuPasteInsert.Size = new System.Drawing.Size(67, 22);
            // 
            // m_menuClearInsert
            // 
            this.m_menuClearInsert.Name = "m_menuClearInsert";
            this.m_menuClearInsert.Size = new System.Drawing.Size(67, 22);
            // 
            // m_menuDeleteInsert
            // 
            this.m_menuDeleteInsert.Name = "m_menuDeleteInsert";
            this.m_menuDeleteInsert.Size = new System.Drawing.Size(67, 22);
            // 
            // ActionDBComOptionMultiInsertControl
            // 
            this.Controls.Add(this.m_labelSectionInsert);
            this.Controls.Add(this.m_labelCaptionInsert);
            this.Controls.Add(this.m_checkInsert);
            this.Controls.Add(this.m_gridInsert);
            this.Controls.Add(this.m_labelSectionTarget);
            this.Controls.Add(this.m_labelCaptionTarget);
            this.Controls.Add(this.m_checkTarget);
            this.Controls.Add(this.m_gridTarget);
            this.Name = "ActionDBComOptionMultiInsertControl";
            this.PageResult = Common.PageResult.None;
            this.Size = new System.Drawing.Size(770, 390);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridTarget)).EndInit();
            this.m_menuTarget.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridInsert)).EndInit();
            this.m_menuInsert.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
