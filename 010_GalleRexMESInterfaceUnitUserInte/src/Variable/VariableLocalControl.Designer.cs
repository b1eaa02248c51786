namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Variable
{
	public partial class VariableLocalControl
	{
		
		private global::System.ComponentModel.IContainer components = null;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private global::System.Windows.Forms.Label m_labelCaption;
		
		private global::System.Windows.Forms.Button m_buttonDelete;
		
		private global::System.Windows.Forms.Button m_buttonUp;
		
		private global::System.Windows.Forms.Button m_buttonDown;
		
		private global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_grid;
		
		private global::System.Windows.Forms.ContextMenuStrip m_menu;
		
		private global::System.Windows.Forms.ToolStripMenuItem m_menuEdit;
		
		private global::System.Windows.Forms.ToolStripMenuItem m_menuCopy;
		
		private global::System.Windows.Forms.ToolStripMenuItem m_menuPaste;
		
		private global::System.Windows.Forms.ToolStripMenuItem m_menuClear;
		
		private global::System.Windows.Forms.ToolStripMenuItem m_menuDelete;
		
		private global::System.Windows.Forms.DataGridViewTextBoxColumn m_columnOrder;
		
		private global::System.Windows.Forms.DataGridViewTextBoxColumn m_columnValid;
		
		private global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxColumn m_columnVariableName;
		
		private global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxColumn m_columnComment;
		
		private global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn m_columnDataType;
		
		private global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxColumn m_columnStringSize;
		
		private global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxColumn m_columnDefaultValue;
		
		private global::System.Windows.Forms.DataGridViewTextBoxColumn m_columnUseJobName;
		
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			this.m_labelCaption = new global::System.Windows.Forms.Label();
			this.m_buttonDelete = new global::System.Windows.Forms.Button();
			this.m_buttonUp = new global::System.Windows.Forms.Button();
			this.m_buttonDown = new global::System.Windows.Forms.Button();
			this.m_grid = new global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
			this.m_columnOrder = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_columnValid = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_columnVariableName = new global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxColumn();
			this.m_columnComment = new global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxColumn();
			this.m_columnDataType = new global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn();
			this.m_columnStringSize = new global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxColumn();
			this.m_columnDefaultValue = new global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxColumn();
			this.m_columnUseJobName = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_menu = new global::System.Windows.Forms.ContextMenuStrip(this.components);
			this.m_menuEdit = new global::System.Windows.Forms.ToolStripMenuItem();
			this.m_menuCopy = new global::System.Windows.Forms.ToolStripMenuItem();
			this.m_menuPaste = new global::System.Windows.Forms.ToolStripMenuItem();
			this.m_menuClear = new global::System.Windows.Forms.ToolStripMenuItem();
			this.m_menuDelete = new global::System.Windows.Forms.ToolStripMenuItem();
			((global::System.ComponentModel.ISupportInitialize)(this.m_grid)).BeginInit();
			this.m_menu.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_labelCaption
			// 
			this.m_labelCaption.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left) 
			| global::System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelCaption.Location = new global::System.Drawing.Point(10, 10);
			this.m_labelCaption.Name = "m_labelCaption";
			this.m_labelCaption.Size = new global::System.Drawing.Size(700, 24);
			this.m_labelCaption.TabIndex = 0;
			this.m_labelCaption.Text = "XXXXXXXX";
			// 
			// m_buttonDelete
			// 
			this.m_buttonDelete.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
			this.m_buttonDelete.Location = new global::System.Drawing.Point(10, 370);
			this.m_buttonDelete.Name = "m_buttonDelete";
			this.m_buttonDelete.Size = new global::System.Drawing.Size(100, 40);
			this.m_buttonDelete.TabIndex = 2;
			this.m_buttonDelete.Click += new global::System.EventHandler(this.ClickButtonDelete);
			// 
			// m_buttonUp
			// 
			this.m_buttonUp.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonUp.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.ArrowUp_32;
			this.m_buttonUp.Location = new global::System.Drawing.Point(620, 370);
			this.m_buttonUp.Name = "m_buttonUp";
			this.m_buttonUp.Size = new global::System.Drawing.Size(40, 40);
			this.m_buttonUp.TabIndex = 3;
			this.m_buttonUp.Click += new global::System.EventHandler(this.ClickButtonUp);
			// 
			// m_buttonDown
			// 
			this.m_buttonDown.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonDown.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.ArrowDown_32;
			this.m_buttonDown.Location = new global::System.Drawing.Point(670, 370);
			this.m_buttonDown.Name = "m_buttonDown";
			this.m_buttonDown.Size = new global::System.Drawing.Size(40, 40);
			this.m_buttonDown.TabIndex = 4;
			this.m_buttonDown.Click += new global::System.EventHandler(this.ClickButtonDown);
			// 
			// m_grid
			// 
			this.m_grid.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
			| global::System.Windows.Forms.AnchorStyles.Left) 
			| global::System.Windows.Forms.AnchorStyles.Right)));
			this.m_grid.ClipboardCopyMode = global::System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.m_grid.ColumnHeadersHeight = 20;
			this.m_grid.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.m_grid.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] {
						this.m_columnOrder,
						this.m_columnValid,
						this.m_columnVariableName,
						this.m_columnComment,
						this.m_columnDataType,
						this.m_columnStringSize,
						this.m_columnDefaultValue,
						this.m_columnUseJobName});
			this.m_grid.Location = new global::System.Drawing.Point(10, 40);
			this.m_grid.Name = "m_grid";
			this.m_grid.RowHeadersWidth = 60;
			this.m_grid.RowHeadersWidthSizeMode = global::System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.m_grid.RowTemplate.Height = 20;
			this.m_grid.Size = new global::System.Drawing.Size(700, 320);
			this.m_grid.TabIndex = 1;
			this.m_grid.VirtualMode = true;
			this.m_grid.TextBoxTextChanging += new global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView.TextBoxTextChangingEventHandler(this.TextBoxTextChangingGrid);
			this.m_grid.CellContextMenuStripNeeded += new global::System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGrid);
			this.m_grid.CellEndEdit += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.CellEndEditGrid);
			this.m_grid.CellPainting += new global::System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.CellPaintingGrid);
			this.m_grid.CellValidating += new global::System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingGrid);
			this.m_grid.CellValueNeeded += new global::System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGrid);
			this.m_grid.CellValuePushed += new global::System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedGrid);
			this.m_grid.ColumnHeaderMouseClick += new global::System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ColumnHeaderMouseClickGrid);
			this.m_grid.SelectionChanged += new global::System.EventHandler(this.SelectionChangedGrid);
			this.m_grid.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.KeyDownGrid);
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
			// m_columnVariableName
			// 
			this.m_columnVariableName.Frozen = true;
			this.m_columnVariableName.HeaderText = "XX";
			this.m_columnVariableName.MaxInputLength = 32;
			this.m_columnVariableName.Name = "m_columnVariableName";
			this.m_columnVariableName.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.m_columnVariableName.Width = 150;
			// 
			// m_columnComment
			// 
			this.m_columnComment.HeaderText = "XX";
			this.m_columnComment.MaxInputLength = 100;
			this.m_columnComment.Name = "m_columnComment";
			this.m_columnComment.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.m_columnComment.Width = 150;
			// 
			// m_columnDataType
			// 
			this.m_columnDataType.HeaderText = "XX";
			this.m_columnDataType.Name = "m_columnDataType";
			this.m_columnDataType.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.m_columnDataType.Width = 250;
			// 
			// m_columnStringSize
			// 
			this.m_columnStringSize.HeaderText = "XX";
			this.m_columnStringSize.MaxInputLength = 3;
			this.m_columnStringSize.Name = "m_columnStringSize";
			this.m_columnStringSize.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.m_columnStringSize.Width = 73;
			// 
			// m_columnDefaultValue
			// 
			this.m_columnDefaultValue.HeaderText = "XX";
			this.m_columnDefaultValue.MaxInputLength = 255;
			this.m_columnDefaultValue.Name = "m_columnDefaultValue";
			this.m_columnDefaultValue.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.m_columnDefaultValue.Width = 150;
			// 
			// m_columnUseJobName
			// 
			this.m_columnUseJobName.Name = "m_columnUseJobName";
			this.m_columnUseJobName.ReadOnly = true;
			this.m_columnUseJobName.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.m_columnUseJobName.Width = 200;
			// 
			// m_menu
			// 
			this.m_menu.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
						this.m_menuEdit,
						this.m_menuCopy,
						this.m_menuPaste,
						this.m_menuClear,
						this.m_menuDelete});
			this.m_menu.Name = "m_menu";
			this.m_menu.Size = new global::System.Drawing.Size(69, 114);
			this.m_menu.Opening += new global::System.ComponentModel.CancelEventHandler(this.OpeningMenu);
			// 
			// m_menuEdit
			// 
			this.m_menuEdit.Name = "m_menuEdit";
			this.m_menuEdit.Size = new global::System.Drawing.Size(68, 22);
			this.m_menuEdit.Click += new global::System.EventHandler(this.ClickMenuEdit);
			// 
			// m_menuCopy
			// 
			this.m_menuCopy.Name = "m_menuCopy";
			this.m_menuCopy.Size = new global::System.Drawing.Size(68, 22);
			this.m_menuCopy.Click += new global::System.EventHandler(this.ClickMenuCopy);
			// 
			// m_menuPaste
			// 
			this.m_menuPaste.Name = "m_menuPaste";
			this.m_menuPaste.Size = new global::System.Drawing.Size(68, 22);
			this.m_menuPaste.Click += new global::System.EventHandler(this.ClickMenuPaste);
			// 
			// m_menuClear
			// 
			this.m_menuClear.Name = "m_menuClear";
			this.m_menuClear.Size = new global::System.Drawing.Size(68, 22);
			this.m_menuClear.Click += new global::System.EventHandler(this.ClickMenuClear);
			// 
			// m_menuDelete
			// 
			this.m_menuDelete.Name = "m_menuDelete";
			this.m_menuDelete.Size = new global::System.Drawing.Size(68, 22);
			this.m_menuDelete.Click += new global::System.EventHandler(this.ClickMenuDelete);
			// 
			// VariableLocalControl
			// 
			this.Controls.Add(this.m_labelCaption);
			this.Controls.Add(this.m_buttonDelete);
			this.Controls.Add(this.m_buttonUp);
			this.Controls.Add(this.m_buttonDown);
			this.Controls.Add(this.m_grid);
			this.Name = "VariableLocalControl";
			this.Size = new global::System.Drawing.Size(720, 420);
			((global::System.ComponentModel.ISupportInitialize)(this.m_grid)).EndInit();
			this.m_menu.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
