using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    partial class ActionDBComOptionSelectControl
    {
        private System.ComponentModel.IContainer components = null;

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

        // この部分を Visual Studio コード エディターで変更しないでください。フォームの変更は、フォーム デザイナーを使用して行います。
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_labelSectionTarget = new Common.GroupTitleLabel();
            this.m_labelCaptionTarget = new System.Windows.Forms.Label();
            this.m_checkTarget = new Common.CustomCheckBox();
            this.m_labelSectionNull = new Common.GroupTitleLabel();
            this.m_labelCaptionNull = new System.Windows.Forms.Label();
            this.m_checkSubstitution = new Common.CustomCheckBox();
            this.m_gridTarget = new Common.CustomDataGridView();
            this.m_columnTargetData = new DataSelectionColumn();
            this.m_columnTargetDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_menuTarget = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_menuEditTarget = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuCopyTarget = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuPasteTarget = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuClearTarget = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuDeleteTarget = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridTarget)).BeginInit();
            this.m_menuTarget.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelSectionTarget
            // 
            this.m_labelSectionTarget.GroupTitleKind = Common.GroupTitleKind.Necessary;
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
            // m_labelSectionNull
            // 
            this.m_labelSectionNull.GroupTitleKind = Common.GroupTitleKind.Necessary;
            this.m_labelSectionNull.Location = new System.Drawing.Point(10, 160);
            this.m_labelSectionNull.Name = "m_labelSectionNull";
            this.m_labelSectionNull.Size = new System.Drawing.Size(750, 20);
            this.m_labelSectionNull.TabIndex = 0;
            this.m_labelSectionNull.Text = "NullField";
            this.m_labelSectionNull.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaptionNull
            // 
            this.m_labelCaptionNull.Location = new System.Drawing.Point(10, 186);
            this.m_labelCaptionNull.Name = "m_labelCaptionNull";
            this.m_labelCaptionNull.Size = new System.Drawing.Size(750, 24);
            this.m_labelCaptionNull.TabIndex = 0;
            this.m_labelCaptionNull.Text = "NullFieldOutline";
            this.m_labelCaptionNull.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_checkSubstitution
            // 
            this.m_checkSubstitution.AutoSize = true;
            this.m_checkSubstitution.Location = new System.Drawing.Point(40, 215);
            this.m_checkSubstitution.Name = "m_checkSubstitution";
            this.m_checkSubstitution.Size = new System.Drawing.Size(122, 16);
            this.m_checkSubstitution.TabIndex = 3;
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
            this.m_columnTargetData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.DBActSelectNumDst;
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
            this.m_columnTargetDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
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
            // ActionDBComOptionSelectControl
            // 
            this.Controls.Add(this.m_labelSectionTarget);
            this.Controls.Add(this.m_labelCaptionTarget);
            this.Controls.Add(this.m_checkTarget);
            this.Controls.Add(this.m_labelSectionNull);
            this.Controls.Add(this.m_labelCaptionNull);
            this.Controls.Add(this.m_checkSubstitution);
            this.Controls.Add(this.m_gridTarget);
            this.Name = "ActionDBComOptionSelectControl";
            this.Size = new System.Drawing.Size(770, 390);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridTarget)).EndInit();
            this.m_menuTarget.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Common.CustomCheckBox m_checkTarget;
        private System.Windows.Forms.Label m_labelCaptionTarget;
        private Common.CustomCheckBox m_checkSubstitution;
        private System.Windows.Forms.Label m_labelCaptionNull;
        private Common.GroupTitleLabel m_labelSectionTarget;
        private Common.GroupTitleLabel m_labelSectionNull;
        private Common.CustomDataGridView m_gridTarget;
        private DataSelectionColumn m_columnTargetData;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnTargetDataType;
        private Common.CustomDataGridViewAssist m_gridAssistTarget;
        private System.Windows.Forms.ToolStripMenuItem m_menuClearTarget;
        private System.Windows.Forms.ToolStripMenuItem m_menuCopyTarget;
        private System.Windows.Forms.ToolStripMenuItem m_menuDeleteTarget;
        private System.Windows.Forms.ToolStripMenuItem m_menuEditTarget;
        private System.Windows.Forms.ToolStripMenuItem m_menuPasteTarget;
        private System.Windows.Forms.ContextMenuStrip m_menuTarget;

        private System.Data.DataSet m_dataSet;

    }
}
