using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
	public partial class ActionOperationControl
	{
		// 内部変数定義(System)
		private System.ComponentModel.IContainer components;

		// フィールド定義(System)
		private System.Windows.Forms.Panel m_panelSeparator;
		private System.Windows.Forms.Button m_buttonOK;
		private System.Windows.Forms.Button m_buttonCancel;
		private System.Windows.Forms.Label m_labelCaption;
		private System.Windows.Forms.Label m_labelNote;
		private System.Windows.Forms.Button m_buttonDeleteOperation;
		private System.Windows.Forms.Button m_buttonUpOperation;
		private System.Windows.Forms.Button m_buttonDownOperation;
		private CustomDataGridView m_gridOperation;
		private System.Windows.Forms.ContextMenuStrip m_menuOperation;
		private System.Windows.Forms.ToolStripMenuItem m_menuEditOperation;

		private System.Windows.Forms.ToolStripMenuItem m_menuCopyOperation;
		private System.Windows.Forms.ToolStripMenuItem m_menuPasteOperation;
		private System.Windows.Forms.ToolStripMenuItem m_menuClearOperation;
		private System.Windows.Forms.ToolStripMenuItem m_menuDeleteOperation;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_columnOperationOrder;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_columnOperationValid;
		private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn m_columnOperationSubData;
		private System.Windows.Forms.DataGridViewComboBoxColumn m_columnOperationSubDataType;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_columnOperationArrow;
		private OperationSelectionColumn m_columnOperationOperationType;
		private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn m_columnOperationSrc1Data;
		private System.Windows.Forms.DataGridViewComboBoxColumn m_columnOperationSrc1DataType;
		private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn m_columnOperationSrc2Data;
		private System.Windows.Forms.DataGridViewComboBoxColumn m_columnOperationSrc2DataType;
		private GroupTitleLabel m_labelSection;

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (m_dataHelper != null)) {
				m_dataHelper.Dispose();
				m_dataHelper = null;
			}
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_panelSeparator = new System.Windows.Forms.Panel();
			this.m_buttonOK = new System.Windows.Forms.Button();
			this.m_buttonCancel = new System.Windows.Forms.Button();
			this.m_labelSection = new GroupTitleLabel();
			this.m_labelCaption = new System.Windows.Forms.Label();
			this.m_labelNote = new System.Windows.Forms.Label();
			this.m_buttonDeleteOperation = new System.Windows.Forms.Button();
			this.m_buttonUpOperation = new System.Windows.Forms.Button();
			this.m_buttonDownOperation = new System.Windows.Forms.Button();
			this.m_gridOperation = new CustomDataGridView();
			this.m_columnOperationOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_columnOperationValid = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_columnOperationSubData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
			this.m_columnOperationSubDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.m_columnOperationArrow = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_columnOperationOperationType = new OperationSelectionColumn();
			this.m_columnOperationSrc1Data = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
			this.m_columnOperationSrc1DataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.m_columnOperationSrc2Data = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
			this.m_columnOperationSrc2DataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.m_menuOperation = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.m_menuEditOperation = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuCopyOperation = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuPasteOperation = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuClearOperation = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuDeleteOperation = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.m_gridOperation)).BeginInit();
			this.m_menuOperation.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_panelSeparator
			// 
			this.m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_panelSeparator.Location = new System.Drawing.Point(10, 610);
			this.m_panelSeparator.Name = "m_panelSeparator";
			this.m_panelSeparator.Size = new System.Drawing.Size(830, 1);
			this.m_panelSeparator.TabIndex = 0;
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonOK.Location = new System.Drawing.Point(630, 620);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(100, 40);
			this.m_buttonOK.TabIndex = 5;
			this.m_buttonOK.Text = "OK";
			this.m_buttonOK.UseVisualStyleBackColor = true;
			this.m_buttonOK.Click += new System.EventHandler(ClickButtonOK);
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonCancel.Location = new System.Drawing.Point(740, 620);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(100, 40);
			this.m_buttonCancel.TabIndex = 6;
			this.m_buttonCancel.Text = "Cancel";
			this.m_buttonCancel.UseVisualStyleBackColor = true;
			this.m_buttonCancel.Click += new System.EventHandler(ClickButtonCancel);
			// 
			// m_labelSection
			// 
			this.m_labelSection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelSection.GroupTitleKind = GroupTitleKind.Necessary;
			this.m_labelSection.Location = new System.Drawing.Point(10, 10);
			this.m_labelSection.Name = "m_labelSection";
			this.m_labelSection.Size = new System.Drawing.Size(830, 20);
			this.m_labelSection.TabIndex = 0;
			this.m_labelSection.Text = "ActionOpration";
			this.m_labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_labelCaption
			// 
			this.m_labelCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelCaption.Location = new System.Drawing.Point(10, 40);
			this.m_labelCaption.Name = "m_labelCaption";
			this.m_labelCaption.Size = new System.Drawing.Size(370, 36);
			this.m_labelCaption.TabIndex = 0;
			this.m_labelCaption.Text = "ActionOprationOutline";
			// 
			// m_labelNote
			// 
			this.m_labelNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelNote.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.m_labelNote.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_labelNote.Location = new System.Drawing.Point(380, 35);
			this.m_labelNote.Name = "m_labelNote";
			this.m_labelNote.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
			this.m_labelNote.Size = new System.Drawing.Size(455, 70);
			this.m_labelNote.TabIndex = 0;
			this.m_labelNote.Text = "OperatorExplanation";
			// 
			// m_buttonDeleteOperation
			// 
			this.m_buttonDeleteOperation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.m_buttonDeleteOperation.Location = new System.Drawing.Point(10, 560);
			this.m_buttonDeleteOperation.Name = "m_buttonDeleteOperation";
			this.m_buttonDeleteOperation.Size = new System.Drawing.Size(100, 40);
			this.m_buttonDeleteOperation.TabIndex = 2;
			this.m_buttonDeleteOperation.Text = "Delete";
			this.m_buttonDeleteOperation.UseVisualStyleBackColor = true;
			this.m_buttonDeleteOperation.Click += new System.EventHandler(ClickButtonDelete);
			// 
			// m_buttonUpOperation
			// 
			this.m_buttonUpOperation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonUpOperation.Image = Icons.ArrowUp_32;
			this.m_buttonUpOperation.Location = new System.Drawing.Point(750, 560);
			this.m_buttonUpOperation.Name = "m_buttonUpOperation";
			this.m_buttonUpOperation.Size = new System.Drawing.Size(40, 40);
			this.m_buttonUpOperation.TabIndex = 3;
			this.m_buttonUpOperation.UseVisualStyleBackColor = true;
			this.m_buttonUpOperation.Click += new System.EventHandler(ClickButtonUp);
			// 
			// m_buttonDownOperation
			// 
			this.m_buttonDownOperation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonDownOperation.Image = Icons.ArrowDown_32;
			this.m_buttonDownOperation.Location = new System.Drawing.Point(800, 560);
			this.m_buttonDownOperation.Name = "m_buttonDownOperation";
			this.m_buttonDownOperation.Size = new System.Drawing.Size(40, 40);
			this.m_buttonDownOperation.TabIndex = 4;
			this.m_buttonDownOperation.UseVisualStyleBackColor = true;
			this.m_buttonDownOperation.Click += new System.EventHandler(ClickButtonDown);
			// 
			// m_gridOperation
			// 
			this.m_gridOperation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_gridOperation.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.m_gridOperation.ColumnHeadersHeight = 20;
			this.m_gridOperation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.m_gridOperation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnOperationOrder,
            this.m_columnOperationValid,
            this.m_columnOperationSubData,
            this.m_columnOperationSubDataType,
            this.m_columnOperationArrow,
            this.m_columnOperationOperationType,
            this.m_columnOperationSrc1Data,
            this.m_columnOperationSrc1DataType,
            this.m_columnOperationSrc2Data,
            this.m_columnOperationSrc2DataType});
			this.m_gridOperation.Location = new System.Drawing.Point(10, 110);
			this.m_gridOperation.Name = "m_gridOperation";
			this.m_gridOperation.RowHeadersWidth = 60;
			this.m_gridOperation.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.m_gridOperation.RowTemplate.Height = 20;
			this.m_gridOperation.Size = new System.Drawing.Size(830, 444);
			this.m_gridOperation.TabIndex = 1;
			this.m_gridOperation.VirtualMode = true;
			this.m_gridOperation.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(CellBeginEditGridOperation);
			this.m_gridOperation.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(CellContextMenuStripNeededGridOperation);
			this.m_gridOperation.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(CellValidatingGridOperation);
			this.m_gridOperation.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(CellValueNeededGridOperation);
			this.m_gridOperation.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(CellValuePushedGridOperation);
			this.m_gridOperation.SelectionChanged += new System.EventHandler(SelectionChangedGridOperation);
			this.m_gridOperation.KeyDown += new System.Windows.Forms.KeyEventHandler(KeyDownGrid);
			// 
			// m_columnOperationOrder
			// 
			this.m_columnOperationOrder.HeaderText = "XX";
			this.m_columnOperationOrder.Name = "m_columnOperationOrder";
			this.m_columnOperationOrder.ReadOnly = true;
			this.m_columnOperationOrder.Visible = false;
			// 
			// m_columnOperationValid
			// 
			this.m_columnOperationValid.HeaderText = "XX";
			this.m_columnOperationValid.Name = "m_columnOperationValid";
			this.m_columnOperationValid.ReadOnly = true;
			this.m_columnOperationValid.Visible = false;
			// 
			// m_columnOperationSubData
			// 
			this.m_columnOperationSubData.ColumnType = DataCommon.UsableData.TYPE.OPActSubstVal;
			this.m_columnOperationSubData.HeaderText = "Data(AssignValue)";
			this.m_columnOperationSubData.Name = "m_columnOperationSubData";
			this.m_columnOperationSubData.ShowDeviceTag = true;
			this.m_columnOperationSubData.ShowVariableGlobal = true;
			this.m_columnOperationSubData.ShowVariableLocal = true;
			this.m_columnOperationSubData.ShowVariableSystem = true;
			this.m_columnOperationSubData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.m_columnOperationSubData.Width = 200;
			// 
			// m_columnOperationSubDataType
			// 
			this.m_columnOperationSubDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.m_columnOperationSubDataType.HeaderText = "DataType";
			this.m_columnOperationSubDataType.Name = "m_columnOperationSubDataType";
			this.m_columnOperationSubDataType.ReadOnly = true;
			this.m_columnOperationSubDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.m_columnOperationSubDataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.m_columnOperationSubDataType.Width = 120;
			// 
			// m_columnOperationArrow
			// 
			this.m_columnOperationArrow.HeaderText = "Arrow";
			this.m_columnOperationArrow.Name = "m_columnOperationArrow";
			this.m_columnOperationArrow.ReadOnly = true;
			this.m_columnOperationArrow.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.m_columnOperationArrow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.m_columnOperationArrow.Width = 40;
			// 
			// m_columnOperationOperationType
			// 
			this.m_columnOperationOperationType.HeaderText = "OperationKind";
			this.m_columnOperationOperationType.Name = "m_columnOperationOperationType";
			this.m_columnOperationOperationType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.m_columnOperationOperationType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.m_columnOperationOperationType.Width = 80;
			// 
			// m_columnOperationSrc1Data
			// 
			this.m_columnOperationSrc1Data.ColumnType = DataCommon.UsableData.TYPE.OPActFirstVal;
			this.m_columnOperationSrc1Data.HeaderText = "Data(FirstValue)";
			this.m_columnOperationSrc1Data.Name = "m_columnOperationSrc1Data";
			this.m_columnOperationSrc1Data.ShowConstMacro = true;
			this.m_columnOperationSrc1Data.ShowDeviceTag = true;
			this.m_columnOperationSrc1Data.ShowVariableGlobal = true;
			this.m_columnOperationSrc1Data.ShowVariableLocal = true;
			this.m_columnOperationSrc1Data.ShowVariableSystem = true;
			this.m_columnOperationSrc1Data.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.m_columnOperationSrc1Data.Width = 200;
			// 
			// m_columnOperationSrc1DataType
			// 
			this.m_columnOperationSrc1DataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.m_columnOperationSrc1DataType.HeaderText = "DataType";
			this.m_columnOperationSrc1DataType.Name = "m_columnOperationSrc1DataType";
			this.m_columnOperationSrc1DataType.ReadOnly = true;
			this.m_columnOperationSrc1DataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.m_columnOperationSrc1DataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.m_columnOperationSrc1DataType.Width = 120;
			// 
			// m_columnOperationSrc2Data
			// 
			this.m_columnOperationSrc2Data.ColumnType = DataCommon.UsableData.TYPE.OPActSecondVal;
			this.m_columnOperationSrc2Data.HeaderText = "Data(SecondValue)";
			this.m_columnOperationSrc2Data.Name = "m_columnOperationSrc2Data";
			this.m_columnOperationSrc2Data.ShowDeviceTag = true;
			this.m_columnOperationSrc2Data.ShowVariableGlobal = true;
			this.m_columnOperationSrc2Data.ShowVariableLocal = true;
			this.m_columnOperationSrc2Data.ShowVariableSystem = true;
			this.m_columnOperationSrc2Data.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.m_columnOperationSrc2Data.Width = 200;
			// 
			// m_columnOperationSrc2DataType
			// 
			this.m_columnOperationSrc2DataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.m_columnOperationSrc2DataType.HeaderText = "DataType";
			this.m_columnOperationSrc2DataType.Name = "m_columnOperationSrc2DataType";
			this.m_columnOperationSrc2DataType.ReadOnly = true;
			this.m_columnOperationSrc2DataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.m_columnOperationSrc2DataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
			this.m_columnOperationSrc2DataType.Width = 120;
			// 
			// m_menuOperation
			// 
			this.m_menuOperation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuEditOperation,
            this.m_menuCopyOperation,
            this.m_menuPasteOperation,
            this.m_menuClearOperation,
            this.m_menuDeleteOperation});
			this.m_menuOperation.Name = "m_menuOperation";
			this.m_menuOperation.Size = new System.Drawing.Size(69, 114);
			this.m_menuOperation.Opening += new System.ComponentModel.CancelEventHandler(OpeningMenuOperation);
			// 
			// m_menuEditOperation
			// 
			this.m_menuEditOperation.Name = "m_menuEditOperation";
			this.m_menuEditOperation.Size = new System.Drawing.Size(68, 22);
			this.m_menuEditOperation.Click += new System.EventHandler(ClickMenuEditOperation);
			// 
			// m_menuCopyOperation
			// 
			this.m_menuCopyOperation.Name = "m_menuCopyOperation";
			this.m_menuCopyOperation.Size = new System.Drawing.Size(68, 22);
			this.m_menuCopyOperation.Click += new System.EventHandler(ClickMenuCopyOperation);
			// 
			// m_menuPasteOperation
			// 
			this.m_menuPasteOperation.Name = "m_menuPasteOperation";
			this.m_menuPasteOperation.Size = new System.Drawing.Size(68, 22);
			this.m_menuPasteOperation.Click += new System.EventHandler(ClickMenuPasteOperation);
			// 
			// m_menuClearOperation
			// 
			this.m_menuClearOperation.Name = "m_menuClearOperation";
			this.m_menuClearOperation.Size = new System.Drawing.Size(68, 22);
			this.m_menuClearOperation.Click += new System.EventHandler(ClickMenuClearOperation);
			// 
			// m_menuDeleteOperation
			// 
			this.m_menuDeleteOperation.Name = "m_menuDeleteOperation";
			this.m_menuDeleteOperation.Size = new System.Drawing.Size(68, 22);
			this.m_menuDeleteOperation.Click += new System.EventHandler(ClickMenuDeleteOperation);
			// 
			// ActionOperationControl
			// 
			this.Controls.Add(this.m_panelSeparator);
			this.Controls.Add(this.m_buttonOK);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_labelSection);
			this.Controls.Add(this.m_labelCaption);
			this.Controls.Add(this.m_buttonDeleteOperation);
			this.Controls.Add(this.m_buttonUpOperation);
			this.Controls.Add(this.m_buttonDownOperation);
			this.Controls.Add(this.m_labelNote);
			this.Controls.Add(this.m_gridOperation);
			this.Name = "ActionOperationControl";
			PageResult = PageResult.None;
			this.Size = new System.Drawing.Size(850, 670);
			((System.ComponentModel.ISupportInitialize)(this.m_gridOperation)).EndInit();
			this.m_menuOperation.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		// <--- ここに定義されているコード以外を絶対に書かないで下さい。

		#endregion
	}
}
