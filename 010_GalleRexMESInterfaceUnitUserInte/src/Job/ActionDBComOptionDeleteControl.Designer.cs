using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    partial class ActionDBComOptionDeleteControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private IContainer components;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を破棄しない場合は false を指定します。</param>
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.m_labelSectionTarget = new GroupTitleLabel();
            this.m_labelCaptionTarget = new Label();
            this.m_checkTarget = new CustomCheckBox();
            this.m_gridTarget = new CustomDataGridView();
            this.m_columnTargetData = new DataSelectionColumn();
            this.m_columnTargetDataType = new DataGridViewComboBoxColumn();
            this.m_menuTarget = new ContextMenuStrip(this.components);
            this.m_menuEditTarget = new ToolStripMenuItem();
            this.m_menuCopyTarget = new ToolStripMenuItem();
            this.m_menuPasteTarget = new ToolStripMenuItem();
            this.m_menuClearTarget = new ToolStripMenuItem();
            this.m_menuDeleteTarget = new ToolStripMenuItem();
            ((ISupportInitialize)(this.m_gridTarget)).BeginInit();
            this.m_menuTarget.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelSectionTarget
            // 
            this.m_labelSectionTarget.GroupTitleKind = GroupTitleKind.Necessary;
            this.m_labelSectionTarget.Location = new System.Drawing.Point(10, 10);
            this.m_labelSectionTarget.Name = "m_labelSectionTarget";
            this.m_labelSectionTarget.Size = new System.Drawing.Size(750, 20);
            this.m_labelSectionTarget.TabIndex = 0;
            this.m_labelSectionTarget.Text = "RecordNumber";
            this.m_labelSectionTarget.TextAlign = ContentAlignment.MiddleLeft;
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
            this.m_gridTarget.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_gridTarget.ColumnHeadersHeight = 20;
            this.m_gridTarget.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_gridTarget.Columns.AddRange(new DataGridViewColumn[] {this.m_columnTargetData, this.m_columnTargetDataType});
            this.m_gridTarget.Enabled = false;
            this.m_gridTarget.HideSelection = true;
            this.m_gridTarget.Location = new System.Drawing.Point(40, 85);
            this.m_gridTarget.Name = "m_gridTarget";
            this.m_gridTarget.RowHeadersVisible = false;
            this.m_gridTarget.RowHeadersWidth = 60;
            this.m_gridTarget.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_gridTarget.RowTemplate.Height = 20;
            this.m_gridTarget.Size = new System.Drawing.Size(403, 42);
            this.m_gridTarget.TabIndex = 2;
            this.m_gridTarget.VirtualMode = true;
            this.m_gridTarget.CellContextMenuStripNeeded += new DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGridTarget);
            this.m_gridTarget.CellValidating += new DataGridViewCellValidatingEventHandler(this.CellValidatingGridTarget);
            this.m_gridTarget.CellValueNeeded += new DataGridViewCellValueEventHandler(this.CellValueNeededGridTarget);
            this.m_gridTarget.CellValuePushed += new DataGridViewCellValueEventHandler(this.CellValuePushedGridTarget);
            this.m_gridTarget.KeyDown += new KeyEventHandler(this.KeyDownGridTarget);
            // 
            // m_columnTargetData
            // 
            this.m_columnTargetData.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnTargetData.ColumnType = DataCommon.UsableData.TYPE.DBActDeleteNumDst;
            this.m_columnTargetData.FillWeight = 250F;
            this.m_columnTargetData.HeaderText = "Data(NoticeData)";
            this.m_columnTargetData.Name = "m_columnTargetData";
            this.m_columnTargetData.Resizable = DataGridViewTriState.True;
            this.m_columnTargetData.ShowDeviceTag = true;
            this.m_columnTargetData.ShowVariableGlobal = true;
            this.m_columnTargetData.ShowVariableLocal = true;
            this.m_columnTargetData.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // m_columnTargetDataType
            // 
            this.m_columnTargetDataType.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnTargetDataType.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnTargetDataType.FillWeight = 150F;
            this.m_columnTargetDataType.HeaderText = "DataType";
            this.m_columnTargetDataType.Name = "m_columnTargetDataType";
            this.m_columnTargetDataType.ReadOnly = true;
            // 
            // m_menuTarget
            // 
            this.m_menuTarget.Items.AddRange(new ToolStripItem[] {this.m_menuEditTarget, this.m_menuCopyTarget, this.m_menuPasteTarget, this.m_menuClearTarget, this.m_menuDeleteTarget});
            this.m_menuTarget.Name = "m_menuTarget";
            this.m_menuTarget.Size = new Size(69, 114);
            this.m_menuTarget.Opening += new CancelEventHandler(this.OpeningMenuTarget);
            // 
            // m_menuEditTarget
            // 
            this.m_menuEditTarget.Name = "m_menuEditTarget";
            this.m_menuEditTarget.Size = new Size(68, 22);
            this.m_menuEditTarget.Click += new System.EventHandler(this.ClickMenuEditTarget);
            // 
            // m_menuCopyTarget
            // 
            this.m_menuCopyTarget.Name = "m_menuCopyTarget";
            this.m_menuCopyTarget.Size = new Size(68, 22);
            this.m_menuCopyTarget.Click += new System.EventHandler(this.ClickMenuCopyTarget);
            // 
            // m_menuPasteTarget
            // 
            this.m_menuPasteTarget.Name = "m_menuPasteTarget";
            this.m_menuPasteTarget.Size = new Size(68, 22);
            this.m_menuPasteTarget.Click += new System.EventHandler(this.ClickMenuPasteTarget);
            // 
            // m_menuClearTarget
            // 
            this.m_menuClearTarget.Name = "m_menuClearTarget";
            this.m_menuClearTarget.Size = new Size(68, 22);
            this.m_menuClearTarget.Click += new System.EventHandler(this.ClickMenuClearTarget);
            // 
            // m_menuDeleteTarget
            // 
            this.m_menuDeleteTarget.Name = "m_menuDeleteTarget";
            this.m_menuDeleteTarget.Size = new Size(68, 22);
            this.m_menuDeleteTarget.Click += new System.EventHandler(this.ClickMenuDeleteTarget);
            // 
            // ActionDBComOptionDeleteControl
            // 
            this.Controls.Add(this.m_labelSectionTarget);
            this.Controls.Add(this.m_labelCaptionTarget);
            this.Controls.Add(this.m_checkTarget);
            this.Controls.Add(this.m_gridTarget);
            this.Name = "ActionDBComOptionDeleteControl";
            this.Size = new System.Drawing.Size(770, 390);
            ((ISupportInitialize)(this.m_gridTarget)).EndInit();
            this.m_menuTarget.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private GroupTitleLabel m_labelSectionTarget;
        private Label m_labelCaptionTarget;
        private CustomCheckBox m_checkTarget;
        private CustomDataGridView m_gridTarget;
        private DataSelectionColumn m_columnTargetData;
        private DataGridViewComboBoxColumn m_columnTargetDataType;
        private ContextMenuStrip m_menuTarget;
        private ToolStripMenuItem m_menuEditTarget;
        private ToolStripMenuItem m_menuCopyTarget;
        private ToolStripMenuItem m_menuPasteTarget;
        private ToolStripMenuItem m_menuClearTarget;
        private ToolStripMenuItem m_menuDeleteTarget;
    }
}
