namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable
{
    partial class AccessTableSummaryControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージおよびアンマネージ リソースを破棄する場合は true。それ以外の場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_buttonHome = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomButton();
            this.m_labelIcon = new System.Windows.Forms.Label();
            this.m_labelTitle = new System.Windows.Forms.Label();
            this.m_labelSection = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelCaption = new System.Windows.Forms.Label();
            this.m_buttonEdit = new System.Windows.Forms.Button();
            this.m_buttonDelete = new System.Windows.Forms.Button();
            this.m_buttonUp = new System.Windows.Forms.Button();
            this.m_buttonDown = new System.Windows.Forms.Button();
            this.m_grid = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnValid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnAccessTableName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnAccessServerName = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnAccessTableType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnDBTableName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_menuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuAddCopy = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).BeginInit();
            this.m_menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonHome
            // 
            this.m_buttonHome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonHome.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.Home_32;
            this.m_buttonHome.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_buttonHome.Location = new System.Drawing.Point(620, 10);
            this.m_buttonHome.Name = "m_buttonHome";
            this.m_buttonHome.Size = new System.Drawing.Size(120, 40);
            this.m_buttonHome.TabIndex = 6;
            this.m_buttonHome.Click += new System.EventHandler(this.ClickButtonHome);
            // 
            // m_labelIcon
            // 
            this.m_labelIcon.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.AccessTable_32;
            this.m_labelIcon.Location = new System.Drawing.Point(10, 10);
            this.m_labelIcon.Name = "m_labelIcon";
            this.m_labelIcon.Size = new System.Drawing.Size(40, 40);
            this.m_labelIcon.TabIndex = 0;
            // 
            // m_labelTitle
            // 
            this.m_labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelTitle.Location = new System.Drawing.Point(60, 10);
            this.m_labelTitle.Name = "m_labelTitle";
            this.m_labelTitle.Size = new System.Drawing.Size(550, 40);
            this.m_labelTitle.TabIndex = 0;
            this.m_labelTitle.Text = "XXXXXXXX";
            this.m_labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelSection
            // 
            this.m_labelSection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelSection.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSection.Location = new System.Drawing.Point(10, 60);
            this.m_labelSection.Name = "m_labelSection";
            this.m_labelSection.Size = new System.Drawing.Size(730, 20);
            this.m_labelSection.TabIndex = 0;
            this.m_labelSection.Text = "XXXXXXXX";
            this.m_labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaption
            // 
            this.m_labelCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelCaption.Location = new System.Drawing.Point(10, 90);
            this.m_labelCaption.Name = "m_labelCaption";
            this.m_labelCaption.Size = new System.Drawing.Size(730, 30);
            this.m_labelCaption.TabIndex = 0;
            this.m_labelCaption.Text = "XXXXXXXX\r\nXXXXXXXX";
            // 
            // m_buttonEdit
            // 
            this.m_buttonEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_buttonEdit.Location = new System.Drawing.Point(10, 550);
            this.m_buttonEdit.Name = "m_buttonEdit";
            this.m_buttonEdit.Size = new System.Drawing.Size(100, 40);
            this.m_buttonEdit.TabIndex = 2;
            this.m_buttonEdit.Click += new System.EventHandler(this.ClickButtonEdit);
            // 
            // m_buttonDelete
            // 
            this.m_buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_buttonDelete.Location = new System.Drawing.Point(120, 550);
            this.m_buttonDelete.Name = "m_buttonDelete";
            this.m_buttonDelete.Size = new System.Drawing.Size(100, 40);
            this.m_buttonDelete.TabIndex = 3;
            this.m_buttonDelete.Click += new System.EventHandler(this.ClickButtonDelete);
            // 
            // m_buttonUp
            // 
            this.m_buttonUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonUp.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.ArrowUp_32;
            this.m_buttonUp.Location = new System.Drawing.Point(650, 550);
            this.m_buttonUp.Name = "m_buttonUp";
            this.m_buttonUp.Size = new System.Drawing.Size(40, 40);
            this.m_buttonUp.TabIndex = 4;
            this.m_buttonUp.Click += new System.EventHandler(this.ClickButtonUp);
            // 
            // m_buttonDown
            // 
            this.m_buttonDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonDown.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.ArrowDown_32;
            this.m_buttonDown.Location = new System.Drawing.Point(700, 550);
            this.m_buttonDown.Name = "m_buttonDown";
            this.m_buttonDown.Size = new System.Drawing.Size(40, 40);
            this.m_buttonDown.TabIndex = 5;
            this.m_buttonDown.Click += new System.EventHandler(this.ClickButtonDown);
            // 
            // m_grid
            // 
            this.m_grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_grid.ColumnHeadersHeight = 20;
            this.m_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnOrder,
            this.m_columnValid,
            this.m_columnAccessTableName,
            this.m_columnComment,
            this.m_columnAccessServerName,
            this.m_columnAccessTableType,
            this.m_columnDBTableName});
            this.m_grid.Location = new System.Drawing.Point(10, 130);
            this.m_grid.Name = "m_grid";
            this.m_grid.ReadOnly = true;
            this.m_grid.RowHeadersWidth = 60;
            this.m_grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_grid.RowTemplate.Height = 20;
            this.m_grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_grid.Size = new System.Drawing.Size(730, 410);
            this.m_grid.TabIndex = 1;
            this.m_grid.VirtualMode = true;
            this.m_grid.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGrid);
            this.m_grid.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.CellMouseDoubleClickGrid);
            this.m_grid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.CellMouseDownGrid);
            this.m_grid.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGrid);
            this.m_grid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ColumnHeaderMouseClickGrid);
            this.m_grid.SelectionChanged += new System.EventHandler(this.SelectionChangedGrid);
            this.m_grid.Enter += new System.EventHandler(this.EnterGrid);
            this.m_grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownGrid);
            // 
            // m_columnOrder
            // 
            this.m_columnOrder.Frozen = true;
            this.m_columnOrder.HeaderText = "XX";
            this.m_columnOrder.Name = "m_columnOrder";
            this.m_columnOrder.ReadOnly = true;
            this.m_columnOrder.Visible = false;
            // 
            // m_columnValid
            // 
            this.m_columnValid.Frozen = true;
            this.m_columnValid.HeaderText = "XX";
            this.m_columnValid.Name = "m_columnValid";
            this.m_columnValid.ReadOnly = true;
            this.m_columnValid.Visible = false;
            // 
            // m_columnAccessTableName
            // 
            this.m_columnAccessTableName.Frozen = true;
            this.m_columnAccessTableName.HeaderText = "XX";
            this.m_columnAccessTableName.Name = "m_columnAccessTableName";
            this.m_columnAccessTableName.ReadOnly = true;
            this.m_columnAccessTableName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.m_columnAccessTableName.Width = 200;
            // 
            // m_columnComment
            // 
            this.m_columnComment.HeaderText = "XX";
            this.m_columnComment.Name = "m_columnComment";
            this.m_columnComment.ReadOnly = true;
            this.m_columnComment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.m_columnComment.Width = 200;
            // 
            // m_columnAccessServerName
            // 
            this.m_columnAccessServerName.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnAccessServerName.HeaderText = "XX";
            this.m_columnAccessServerName.Name = "m_columnAccessServerName";
            this.m_columnAccessServerName.ReadOnly = true;
            this.m_columnAccessServerName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnAccessServerName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.m_columnAccessServerName.Width = 150;
            // 
            // m_columnAccessTableType
            // 
            this.m_columnAccessTableType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnAccessTableType.HeaderText = "XX";
            this.m_columnAccessTableType.Name = "m_columnAccessTableType";
            this.m_columnAccessTableType.ReadOnly = true;
            this.m_columnAccessTableType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnAccessTableType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.m_columnAccessTableType.Width = 170;
            // 
            // m_columnDBTableName
            // 
            this.m_columnDBTableName.HeaderText = "XX";
            this.m_columnDBTableName.Name = "m_columnDBTableName";
            this.m_columnDBTableName.ReadOnly = true;
            this.m_columnDBTableName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.m_columnDBTableName.Width = 170;
            // 
            // m_menu
            // 
            this.m_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuEdit,
            this.m_menuDelete,
            this.m_menuAddCopy});
            this.m_menu.Name = "m_menu";
            this.m_menu.Size = new System.Drawing.Size(153, 92);
            this.m_menu.Opening += new System.ComponentModel.CancelEventHandler(this.OpeningMenu);
            // 
            // m_menuEdit
            // 
            this.m_menuEdit.Name = "m_menuEdit";
            this.m_menuEdit.Size = new System.Drawing.Size(152, 22);
            this.m_menuEdit.Click += new System.EventHandler(this.ClickMenuEdit);
            // 
            // m_menuDelete
            // 
            this.m_menuDelete.Name = "m_menuDelete";
            this.m_menuDelete.Size = new System.Drawing.Size(152, 22);
            this.m_menuDelete.Click += new System.EventHandler(this.ClickMenuDelete);
            // 
            // m_menuAddCopy
            // 
            this.m_menuAddCopy.Name = "m_menuAddCopy";
            this.m_menuAddCopy.Size = new System.Drawing.Size(152, 22);
            this.m_menuAddCopy.Click += new System.EventHandler(this.ClickMenuAddCopy);
            // 
            // AccessTableSummaryControl
            // 
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(750, 600);
            this.Controls.Add(this.m_buttonHome);
            this.Controls.Add(this.m_labelIcon);
            this.Controls.Add(this.m_labelTitle);
            this.Controls.Add(this.m_labelSection);
            this.Controls.Add(this.m_labelCaption);
            this.Controls.Add(this.m_buttonEdit);
            this.Controls.Add(this.m_buttonDelete);
            this.Controls.Add(this.m_buttonUp);
            this.Controls.Add(this.m_buttonDown);
            this.Controls.Add(this.m_grid);
            this.Name = "AccessTableSummaryControl";
            this.Size = new System.Drawing.Size(750, 600);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).EndInit();
            this.m_menu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Common.CustomButton m_buttonHome;
        private System.Windows.Forms.Label m_labelIcon;
        private System.Windows.Forms.Label m_labelTitle;
        private System.Windows.Forms.Label m_labelCaption;
        private System.Windows.Forms.Button m_buttonEdit;
        private System.Windows.Forms.Button m_buttonDelete;
        private System.Windows.Forms.Button m_buttonUp;
        private System.Windows.Forms.Button m_buttonDown;
        private Common.CustomDataGridView m_grid;
        private System.Windows.Forms.ContextMenuStrip m_menu;
        private System.Windows.Forms.ToolStripMenuItem m_menuEdit;
        private System.Windows.Forms.ToolStripMenuItem m_menuDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnValid;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnAccessTableName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnComment;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnAccessServerName;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnAccessTableType;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDBTableName;
        private Common.GroupTitleLabel m_labelSection;
        private System.Windows.Forms.ToolStripMenuItem m_menuAddCopy;
    }
}
