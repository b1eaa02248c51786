namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    partial class JobMainProcessControl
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
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_mainProcessOutline = new System.Windows.Forms.Label();
            this.m_editButton = new System.Windows.Forms.Button();
            this.m_deleteButton = new System.Windows.Forms.Button();
            this.m_upButton = new System.Windows.Forms.Button();
            this.m_downButton = new System.Windows.Forms.Button();
            this.m_actionError = new System.Windows.Forms.Label();
            this.m_actionStop = new System.Windows.Forms.Label();
            this.m_changeErrorButton = new System.Windows.Forms.Button();
            this.m_dbBuffering = new System.Windows.Forms.Label();
            this.m_dbBufSize = new System.Windows.Forms.Label();
            this.m_changeDBBufButton = new System.Windows.Forms.Button();
            this.m_actionListDataGridView = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnJobMainProcessOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnJobMainProcessSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnJobMainProcessActionKind = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnJobMainProcessContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_actionErrorTextBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_actionStopextBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_dbBufferingTextBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_dbBufSizeTextBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_mainProcessTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_mainProcessErrorSettingTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_dbBufferingTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_menuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuDelete = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_actionListDataGridView)).BeginInit();
            this.m_menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_mainProcessOutline
            // 
            this.m_mainProcessOutline.Location = new System.Drawing.Point(10, 30);
            this.m_mainProcessOutline.Name = "m_mainProcessOutline";
            this.m_mainProcessOutline.Size = new System.Drawing.Size(810, 30);
            this.m_mainProcessOutline.TabIndex = 0;
            this.m_mainProcessOutline.Text = "MainProcessOutline";
            // 
            // m_editButton
            // 
            this.m_editButton.Location = new System.Drawing.Point(60, 310);
            this.m_editButton.Name = "m_editButton";
            this.m_editButton.Size = new System.Drawing.Size(100, 40);
            this.m_editButton.TabIndex = 2;
            this.m_editButton.Text = "Edit";
            this.m_editButton.UseVisualStyleBackColor = true;
            this.m_editButton.Click += new System.EventHandler(this.ClickEditButton);
            // 
            // m_deleteButton
            // 
            this.m_deleteButton.Location = new System.Drawing.Point(170, 310);
            this.m_deleteButton.Name = "m_deleteButton";
            this.m_deleteButton.Size = new System.Drawing.Size(100, 40);
            this.m_deleteButton.TabIndex = 3;
            this.m_deleteButton.Text = "Delete";
            this.m_deleteButton.UseVisualStyleBackColor = true;
            this.m_deleteButton.Click += new System.EventHandler(this.ClickDeleteButton);
            // 
            // m_upButton
            // 
            this.m_upButton.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.ArrowUp_32;
            this.m_upButton.Location = new System.Drawing.Point(680, 310);
            this.m_upButton.Name = "m_upButton";
            this.m_upButton.Size = new System.Drawing.Size(40, 40);
            this.m_upButton.TabIndex = 4;
            this.m_upButton.UseVisualStyleBackColor = true;
            this.m_upButton.Click += new System.EventHandler(this.ClickUpButton);
            // 
            // m_downButton
            // 
            this.m_downButton.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.ArrowDown_32;
            this.m_downButton.Location = new System.Drawing.Point(730, 310);
            this.m_downButton.Name = "m_downButton";
            this.m_downButton.Size = new System.Drawing.Size(40, 40);
            this.m_downButton.TabIndex = 5;
            this.m_downButton.UseVisualStyleBackColor = true;
            this.m_downButton.Click += new System.EventHandler(this.ClickDownButton);
            // 
            // m_actionError
            // 
            this.m_actionError.Location = new System.Drawing.Point(20, 404);
            this.m_actionError.Name = "m_actionError";
            this.m_actionError.Size = new System.Drawing.Size(90, 24);
            this.m_actionError.TabIndex = 0;
            this.m_actionError.Text = "ActionError";
            // 
            // m_actionStop
            // 
            this.m_actionStop.Location = new System.Drawing.Point(20, 439);
            this.m_actionStop.Name = "m_actionStop";
            this.m_actionStop.Size = new System.Drawing.Size(90, 24);
            this.m_actionStop.TabIndex = 0;
            this.m_actionStop.Text = "ActionStop";
            this.m_actionStop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_changeErrorButton
            // 
            this.m_changeErrorButton.Location = new System.Drawing.Point(380, 399);
            this.m_changeErrorButton.Name = "m_changeErrorButton";
            this.m_changeErrorButton.Size = new System.Drawing.Size(60, 20);
            this.m_changeErrorButton.TabIndex = 8;
            this.m_changeErrorButton.Text = "Change";
            this.m_changeErrorButton.UseVisualStyleBackColor = true;
            this.m_changeErrorButton.Click += new System.EventHandler(this.ClickMainProcessErrorChangeButton);
            // 
            // m_dbBuffering
            // 
            this.m_dbBuffering.Location = new System.Drawing.Point(460, 404);
            this.m_dbBuffering.Name = "m_dbBuffering";
            this.m_dbBuffering.Size = new System.Drawing.Size(110, 24);
            this.m_dbBuffering.TabIndex = 0;
            this.m_dbBuffering.Text = "DBBuffering";
            // 
            // m_dbBufSize
            // 
            this.m_dbBufSize.Location = new System.Drawing.Point(460, 439);
            this.m_dbBufSize.Name = "m_dbBufSize";
            this.m_dbBufSize.Size = new System.Drawing.Size(110, 24);
            this.m_dbBufSize.TabIndex = 0;
            this.m_dbBufSize.Text = "DBBufSize";
            this.m_dbBufSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_changeDBBufButton
            // 
            this.m_changeDBBufButton.Location = new System.Drawing.Point(760, 399);
            this.m_changeDBBufButton.Name = "m_changeDBBufButton";
            this.m_changeDBBufButton.Size = new System.Drawing.Size(60, 20);
            this.m_changeDBBufButton.TabIndex = 11;
            this.m_changeDBBufButton.Text = "Change";
            this.m_changeDBBufButton.UseVisualStyleBackColor = true;
            this.m_changeDBBufButton.Click += new System.EventHandler(this.ClickDBBufChangeButton);
            // 
            // m_actionListDataGridView
            // 
            this.m_actionListDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_actionListDataGridView.ColumnHeadersHeight = 20;
            this.m_actionListDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_actionListDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnJobMainProcessOrder,
            this.m_columnJobMainProcessSort,
            this.m_columnJobMainProcessActionKind,
            this.m_columnJobMainProcessContent});
            this.m_actionListDataGridView.Location = new System.Drawing.Point(60, 75);
            this.m_actionListDataGridView.Name = "m_actionListDataGridView";
            this.m_actionListDataGridView.ReadOnly = true;
            this.m_actionListDataGridView.RowHeadersWidth = 60;
            this.m_actionListDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_actionListDataGridView.RowTemplate.Height = 20;
            this.m_actionListDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_actionListDataGridView.Size = new System.Drawing.Size(710, 222);
            this.m_actionListDataGridView.TabIndex = 1;
            this.m_actionListDataGridView.VirtualMode = true;
            this.m_actionListDataGridView.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGrid);
            this.m_actionListDataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.CellMouseDoubleClickGrid);
            this.m_actionListDataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.CellMouseDownGrid);
            this.m_actionListDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingActionListDataGridView);
            this.m_actionListDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededActionListDataGridView);
            this.m_actionListDataGridView.SelectionChanged += new System.EventHandler(this.SelectionChangedGrid);
            this.m_actionListDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownGrid);
            // 
            // m_columnJobMainProcessOrder
            // 
            this.m_columnJobMainProcessOrder.Frozen = true;
            this.m_columnJobMainProcessOrder.HeaderText = "XX";
            this.m_columnJobMainProcessOrder.Name = "m_columnJobMainProcessOrder";
            this.m_columnJobMainProcessOrder.ReadOnly = true;
            this.m_columnJobMainProcessOrder.Visible = false;
            // 
            // m_columnJobMainProcessSort
            // 
            this.m_columnJobMainProcessSort.Frozen = true;
            this.m_columnJobMainProcessSort.HeaderText = "Sort";
            this.m_columnJobMainProcessSort.Name = "m_columnJobMainProcessSort";
            this.m_columnJobMainProcessSort.ReadOnly = true;
            this.m_columnJobMainProcessSort.Visible = false;
            // 
            // m_columnJobMainProcessActionKind
            // 
            this.m_columnJobMainProcessActionKind.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnJobMainProcessActionKind.HeaderText = "ActionKind";
            this.m_columnJobMainProcessActionKind.Name = "m_columnJobMainProcessActionKind";
            this.m_columnJobMainProcessActionKind.ReadOnly = true;
            this.m_columnJobMainProcessActionKind.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobMainProcessActionKind.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.m_columnJobMainProcessActionKind.Width = 200;
            // 
            // m_columnJobMainProcessContent
            // 
            this.m_columnJobMainProcessContent.HeaderText = "Content";
            this.m_columnJobMainProcessContent.Name = "m_columnJobMainProcessContent";
            this.m_columnJobMainProcessContent.ReadOnly = true;
            this.m_columnJobMainProcessContent.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobMainProcessContent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.m_columnJobMainProcessContent.Width = 431;
            // 
            // m_actionErrorTextBox
            // 
            this.m_actionErrorTextBox.Location = new System.Drawing.Point(100, 400);
            this.m_actionErrorTextBox.Multiline = true;
            this.m_actionErrorTextBox.Name = "m_actionErrorTextBox";
            this.m_actionErrorTextBox.ReadOnly = true;
            this.m_actionErrorTextBox.Size = new System.Drawing.Size(275, 30);
            this.m_actionErrorTextBox.TabIndex = 6;
            // 
            // m_actionStopextBox
            // 
            this.m_actionStopextBox.Location = new System.Drawing.Point(100, 441);
            this.m_actionStopextBox.Name = "m_actionStopextBox";
            this.m_actionStopextBox.ReadOnly = true;
            this.m_actionStopextBox.Size = new System.Drawing.Size(275, 19);
            this.m_actionStopextBox.TabIndex = 7;
            // 
            // m_dbBufferingTextBox
            // 
            this.m_dbBufferingTextBox.Location = new System.Drawing.Point(570, 400);
            this.m_dbBufferingTextBox.Name = "m_dbBufferingTextBox";
            this.m_dbBufferingTextBox.ReadOnly = true;
            this.m_dbBufferingTextBox.Size = new System.Drawing.Size(185, 19);
            this.m_dbBufferingTextBox.TabIndex = 9;
            // 
            // m_dbBufSizeTextBox
            // 
            this.m_dbBufSizeTextBox.Location = new System.Drawing.Point(570, 441);
            this.m_dbBufSizeTextBox.Name = "m_dbBufSizeTextBox";
            this.m_dbBufSizeTextBox.ReadOnly = true;
            this.m_dbBufSizeTextBox.Size = new System.Drawing.Size(185, 19);
            this.m_dbBufSizeTextBox.TabIndex = 10;
            // 
            // m_mainProcessTitle
            // 
            this.m_mainProcessTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_mainProcessTitle.Location = new System.Drawing.Point(10, 0);
            this.m_mainProcessTitle.Name = "m_mainProcessTitle";
            this.m_mainProcessTitle.Size = new System.Drawing.Size(810, 20);
            this.m_mainProcessTitle.TabIndex = 0;
            this.m_mainProcessTitle.Text = "MainProcess";
            this.m_mainProcessTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_mainProcessErrorSettingTitle
            // 
            this.m_mainProcessErrorSettingTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Optional;
            this.m_mainProcessErrorSettingTitle.Location = new System.Drawing.Point(10, 370);
            this.m_mainProcessErrorSettingTitle.Name = "m_mainProcessErrorSettingTitle";
            this.m_mainProcessErrorSettingTitle.Size = new System.Drawing.Size(430, 20);
            this.m_mainProcessErrorSettingTitle.TabIndex = 0;
            this.m_mainProcessErrorSettingTitle.Text = "MainProcessErrorSetting";
            this.m_mainProcessErrorSettingTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_dbBufferingTitle
            // 
            this.m_dbBufferingTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Optional;
            this.m_dbBufferingTitle.Location = new System.Drawing.Point(450, 370);
            this.m_dbBufferingTitle.Name = "m_dbBufferingTitle";
            this.m_dbBufferingTitle.Size = new System.Drawing.Size(370, 20);
            this.m_dbBufferingTitle.TabIndex = 0;
            this.m_dbBufferingTitle.Text = "DBBuffering";
            this.m_dbBufferingTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_menu
            // 
            this.m_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuEdit,
            this.m_menuDelete});
            this.m_menu.Name = "m_menu";
            this.m_menu.Size = new System.Drawing.Size(69, 48);
            this.m_menu.Opening += new System.ComponentModel.CancelEventHandler(this.OpeningMenu);
            // 
            // m_menuEdit
            // 
            this.m_menuEdit.Name = "m_menuEdit";
            this.m_menuEdit.Size = new System.Drawing.Size(68, 22);
            this.m_menuEdit.Click += new System.EventHandler(this.ClickEditButton);
            // 
            // m_menuDelete
            // 
            this.m_menuDelete.Name = "m_menuDelete";
            this.m_menuDelete.Size = new System.Drawing.Size(68, 22);
            this.m_menuDelete.Click += new System.EventHandler(this.ClickDeleteButton);
            // 
            // JobMainProcessControl
            // 
            this.Controls.Add(this.m_dbBufferingTitle);
            this.Controls.Add(this.m_mainProcessErrorSettingTitle);
            this.Controls.Add(this.m_mainProcessTitle);
            this.Controls.Add(this.m_dbBufSizeTextBox);
            this.Controls.Add(this.m_dbBufferingTextBox);
            this.Controls.Add(this.m_actionStopextBox);
            this.Controls.Add(this.m_actionErrorTextBox);
            this.Controls.Add(this.m_actionListDataGridView);
            this.Controls.Add(this.m_dbBufSize);
            this.Controls.Add(this.m_changeDBBufButton);
            this.Controls.Add(this.m_dbBuffering);
            this.Controls.Add(this.m_changeErrorButton);
            this.Controls.Add(this.m_actionStop);
            this.Controls.Add(this.m_actionError);
            this.Controls.Add(this.m_downButton);
            this.Controls.Add(this.m_upButton);
            this.Controls.Add(this.m_deleteButton);
            this.Controls.Add(this.m_editButton);
            this.Controls.Add(this.m_mainProcessOutline);
            this.Name = "JobMainProcessControl";
            this.Size = new System.Drawing.Size(830, 480);
            ((System.ComponentModel.ISupportInitialize)(this.m_actionListDataGridView)).EndInit();
            this.m_menu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label m_mainProcessOutline;
        private System.Windows.Forms.Button m_editButton;
        private System.Windows.Forms.Button m_deleteButton;
        private System.Windows.Forms.Button m_upButton;
        private System.Windows.Forms.Button m_downButton;
        private System.Windows.Forms.Label m_actionError;
        private System.Windows.Forms.Label m_actionStop;
        private System.Windows.Forms.Button m_changeErrorButton;
        private System.Windows.Forms.Label m_dbBuffering;
        private System.Windows.Forms.Label m_dbBufSize;
        private System.Windows.Forms.Button m_changeDBBufButton;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_actionListDataGridView;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox m_actionErrorTextBox;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox m_actionStopextBox;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox m_dbBufferingTextBox;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox m_dbBufSizeTextBox;
        private System.Windows.Forms.ContextMenuStrip m_menu;
        private System.Windows.Forms.ToolStripMenuItem m_menuEdit;
        private System.Windows.Forms.ToolStripMenuItem m_menuDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnJobMainProcessOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnJobMainProcessSort;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnJobMainProcessActionKind;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnJobMainProcessContent;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_mainProcessTitle;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_mainProcessErrorSettingTitle;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_dbBufferingTitle;
    }
}
