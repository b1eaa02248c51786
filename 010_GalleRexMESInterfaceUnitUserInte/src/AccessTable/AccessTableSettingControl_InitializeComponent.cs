namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable {
    public partial class AccessTableSettingControl {
    #region InitializeComponent

    /// <summary>
    /// This method is required for Windows Forms designer support.<br />
    /// Do not change the contents of this method in the code editor.
    /// </summary>
    private void InitializeComponent() {
        this.components = new System.ComponentModel.Container();
        this.m_panelSeparator = new System.Windows.Forms.Panel();
        this.m_buttonOK = new System.Windows.Forms.Button();
        this.m_buttonCancel = new System.Windows.Forms.Button();
        this.m_labelAccessTableName = new System.Windows.Forms.Label();
        this.m_textAccessTableName = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
        this.m_labelComment = new System.Windows.Forms.Label();
        this.m_textComment = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
        this.m_labelSection = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
        this.m_labelCaption = new System.Windows.Forms.Label();
        this.m_labelAccessServer = new System.Windows.Forms.Label();
        this.m_comboAccessServer = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
        this.m_buttonAccessServer = new System.Windows.Forms.Button();
        this.m_labelAccessTableType = new System.Windows.Forms.Label();
        this.m_panelAccessTableType = new System.Windows.Forms.Panel();
        this.m_radioAccessTableTypeTable = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomRadioButton();
        this.m_radioAccessTableTypeProcedure = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomRadioButton();
        this.m_panelTable = new System.Windows.Forms.Panel();
        this.m_gridDBField = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
        this.m_columnDBOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.m_columnDBValid = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.m_columnDBAccessFieldName = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxColumn();
        this.m_columnDBFieldName = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxColumn();
        this.m_columnDBDataType = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn();
        this.m_columnDBPrecision = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn();
        this.m_columnDBUseDefaultValue = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn();
        this.m_columnDBDefaultValue = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
        this.m_labelSectionTable = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
        this.m_labelCaptionTable = new System.Windows.Forms.Label();
        this.m_buttonBrowseDBTable = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomButton();
        this.m_buttonBrowseDBField = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomButton();
        this.m_labelDBTableName = new System.Windows.Forms.Label();
        this.m_textDBTableName = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
        this.m_buttonDeleteDBField = new System.Windows.Forms.Button();
        this.m_buttonUpDBField = new System.Windows.Forms.Button();
        this.m_buttonDownDBField = new System.Windows.Forms.Button();
        this.m_groupTableConnectionPath = new System.Windows.Forms.GroupBox();
        this.m_radioTableRouteUnit = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomRadioButton();
        this.m_radioTableRouteTool = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomRadioButton();
        this.m_panelProcedure = new System.Windows.Forms.Panel();
        this.m_labelSectionProcedure = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
        this.m_labelCaptionProcedure = new System.Windows.Forms.Label();
        this.m_buttonBrowseProcedure = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomButton();
        this.m_labelProcedureName = new System.Windows.Forms.Label();
        this.m_textProcedureName = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
        this.m_buttonDeleteSPField = new System.Windows.Forms.Button();
        this.m_buttonUpSPField = new System.Windows.Forms.Button();
        this.m_buttonDownSPField = new System.Windows.Forms.Button();
        this.m_gridSPField = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
        this.m_columnSPOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.m_columnSPValid = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.m_columnSPAccessParameterName = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxColumn();
        this.m_columnSPArgumentNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.m_columnSPDataType = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn();
        this.m_columnSPInOut = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn();
        this.m_groupProcConnectionPath = new System.Windows.Forms.GroupBox();
        this.m_radioProcRouteUnit = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomRadioButton();
        this.m_radioProcRouteTool = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomRadioButton();
        this.m_menuDBField = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.m_menuEditDBField = new System.Windows.Forms.ToolStripMenuItem();
        this.m_menuCopyDBField = new System.Windows.Forms.ToolStripMenuItem();
        this.m_menuPasteDBField = new System.Windows.Forms.ToolStripMenuItem();
        this.m_menuClearDBField = new System.Windows.Forms.ToolStripMenuItem();
        this.m_menuDeleteDBField = new System.Windows.Forms.ToolStripMenuItem();
        this.m_menuSPField = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.m_menuEditSPField = new System.Windows.Forms.ToolStripMenuItem();
        this.m_menuCopySPField = new System.Windows.Forms.ToolStripMenuItem();
        this.m_menuPasteSPField = new System.Windows.Forms.ToolStripMenuItem();
        this.m_menuClearSPField = new System.Windows.Forms.ToolStripMenuItem();
        this.m_menuDeleteSPField = new System.Windows.Forms.ToolStripMenuItem();
        this.m_toolTipAccessTableName = new System.Windows.Forms.ToolTip(this.components);
        this.m_toolTipDBTableName = new System.Windows.Forms.ToolTip(this.components);
        this.m_toolTipProcedureName = new System.Windows.Forms.ToolTip(this.components);
        this.m_panelAccessTableType.SuspendLayout();
        this.m_panelTable.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_gridDBField)).BeginInit();
        this.m_groupTableConnectionPath.SuspendLayout();
        this.m_panelProcedure.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_gridSPField)).BeginInit();
        this.m_groupProcConnectionPath.SuspendLayout();
        this.m_menuDBField.SuspendLayout();
        this.m_menuSPField.SuspendLayout();
        this.SuspendLayout();
        // 
        // m_panelSeparator
        // 
        this.m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom 
                    | System.Windows.Forms.AnchorStyles.Left) 
                    | System.Windows.Forms.AnchorStyles.Right);
        this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.m_panelSeparator.Location = new System.Drawing.Point(10, 575);
        this.m_panelSeparator.Name = "m_panelSeparator";
        this.m_panelSeparator.Size = new System.Drawing.Size(780, 1);
        this.m_panelSeparator.TabIndex = 12;
        // 
        // m_buttonOK
        // 
        this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.m_buttonOK.Location = new System.Drawing.Point(580, 585);
        this.m_buttonOK.Name = "m_buttonOK";
        this.m_buttonOK.Size = new System.Drawing.Size(100, 40);
        this.m_buttonOK.TabIndex = 13;
        this.m_buttonOK.Click += new System.EventHandler(this.ClickButtonOK);
        // 
        // m_buttonCancel
        // 
        this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.m_buttonCancel.Location = new System.Drawing.Point(690, 585);
        this.m_buttonCancel.Name = "m_buttonCancel";
        this.m_buttonCancel.Size = new System.Drawing.Size(100, 40);
        this.m_buttonCancel.TabIndex = 14;
        this.m_buttonCancel.Click += new System.EventHandler(this.ClickButtonCancel);
        // 
        // m_labelAccessTableName
        // 
        this.m_labelAccessTableName.Location = new System.Drawing.Point(10, 5);
        this.m_labelAccessTableName.Name = "m_labelAccessTableName";
        this.m_labelAccessTableName.Size = new System.Drawing.Size(135, 30);
        this.m_labelAccessTableName.TabIndex = 0;
        this.m_labelAccessTableName.Text = "XXXXXXXXXXXX\r\nXXXXXXXXXXXX";
        this.m_labelAccessTableName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // m_textAccessTableName
        // 
        this.m_textAccessTableName.Location = new System.Drawing.Point(145, 10);
        this.m_textAccessTableName.Name = "m_textAccessTableName";
        this.m_textAccessTableName.Size = new System.Drawing.Size(234, 19);
        this.m_textAccessTableName.TabIndex = 1;
        this.m_textAccessTableName.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingTextAccessTableName);
        this.m_textAccessTableName.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingTextAccessTableName);
        // 
        // m_labelComment
        // 
        this.m_labelComment.Location = new System.Drawing.Point(395, 10);
        this.m_labelComment.Name = "m_labelComment";
        this.m_labelComment.Size = new System.Drawing.Size(65, 20);
        this.m_labelComment.TabIndex = 2;
        this.m_labelComment.Text = "XXXX";
        this.m_labelComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // m_textComment
        // 
        this.m_textComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_textComment.Location = new System.Drawing.Point(460, 10);
        this.m_textComment.Name = "m_textComment";
        this.m_textComment.Size = new System.Drawing.Size(330, 19);
        this.m_textComment.TabIndex = 3;
        this.m_textComment.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingTextComment);
        this.m_textComment.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingTextComment);
        // 
        // m_labelSection
        // 
        this.m_labelSection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_labelSection.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
        this.m_labelSection.Location = new System.Drawing.Point(10, 40);
        this.m_labelSection.Name = "m_labelSection";
        this.m_labelSection.Size = new System.Drawing.Size(780, 20);
        this.m_labelSection.TabIndex = 4;
        this.m_labelSection.Text = "XXXXXXXX";
        this.m_labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // m_labelCaption
        // 
        this.m_labelCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_labelCaption.Location = new System.Drawing.Point(10, 70);
        this.m_labelCaption.Name = "m_labelCaption";
        this.m_labelCaption.Size = new System.Drawing.Size(780, 20);
        this.m_labelCaption.TabIndex = 5;
        this.m_labelCaption.Text = "XXXXXXXX";
        // 
        // m_labelAccessServer
        // 
        this.m_labelAccessServer.Location = new System.Drawing.Point(30, 90);
        this.m_labelAccessServer.Name = "m_labelAccessServer";
        this.m_labelAccessServer.Size = new System.Drawing.Size(140, 20);
        this.m_labelAccessServer.TabIndex = 6;
        this.m_labelAccessServer.Text = "XXXXXXXXXXXX";
        this.m_labelAccessServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // m_comboAccessServer
        // 
        this.m_comboAccessServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.m_comboAccessServer.FormattingEnabled = true;
        this.m_comboAccessServer.Location = new System.Drawing.Point(180, 90);
        this.m_comboAccessServer.Name = "m_comboAccessServer";
        this.m_comboAccessServer.Size = new System.Drawing.Size(300, 20);
        this.m_comboAccessServer.TabIndex = 7;
        this.m_comboAccessServer.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingComboAccessServer);
        // 
        // m_buttonAccessServer
        // 
        this.m_buttonAccessServer.Location = new System.Drawing.Point(480, 90);
        this.m_buttonAccessServer.Name = "m_buttonAccessServer";
        this.m_buttonAccessServer.Size = new System.Drawing.Size(40, 20);
        this.m_buttonAccessServer.TabIndex = 8;
        this.m_buttonAccessServer.UseVisualStyleBackColor = true;
        this.m_buttonAccessServer.Click += new System.EventHandler(this.ClickButtonAccessServer);
        // 
        // m_labelAccessTableType
        // 
        this.m_labelAccessTableType.Location = new System.Drawing.Point(30, 120);
        this.m_labelAccessTableType.Name = "m_labelAccessTableType";
        this.m_labelAccessTableType.Size = new System.Drawing.Size(140, 20);
        this.m_labelAccessTableType.TabIndex = 9;
        this.m_labelAccessTableType.Text = "XXXXXXXXXXXX";
        this.m_labelAccessTableType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // m_panelAccessTableType
        // 
        this.m_panelAccessTableType.Controls.Add(this.m_radioAccessTableTypeTable);
        this.m_panelAccessTableType.Controls.Add(this.m_radioAccessTableTypeProcedure);
        this.m_panelAccessTableType.Location = new System.Drawing.Point(180, 120);
        this.m_panelAccessTableType.Name = "m_panelAccessTableType";
        this.m_panelAccessTableType.Size = new System.Drawing.Size(300, 20);
        this.m_panelAccessTableType.TabIndex = 10;
        // 
        // m_radioAccessTableTypeTable
        // 
        this.m_radioAccessTableTypeTable.Location = new System.Drawing.Point(0, 0);
        this.m_radioAccessTableTypeTable.Name = "m_radioAccessTableTypeTable";
        this.m_radioAccessTableTypeTable.Size = new System.Drawing.Size(150, 20);
        this.m_radioAccessTableTypeTable.TabIndex = 0;
        this.m_radioAccessTableTypeTable.TabStop = true;
        this.m_radioAccessTableTypeTable.Text = "XXXXXXXXXXXXXXXX";
        this.m_radioAccessTableTypeTable.UseVisualStyleBackColor = true;
        this.m_radioAccessTableTypeTable.CheckedChanged += new System.EventHandler(this.CheckedChangedRadioAccessTableTypeTable);
        this.m_radioAccessTableTypeTable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseDownRadioAccessTableTypeTable);
        // 
        // m_radioAccessTableTypeProcedure
        // 
        this.m_radioAccessTableTypeProcedure.Location = new System.Drawing.Point(150, 0);
        this.m_radioAccessTableTypeProcedure.Name = "m_radioAccessTableTypeProcedure";
        this.m_radioAccessTableTypeProcedure.Size = new System.Drawing.Size(150, 20);
        this.m_radioAccessTableTypeProcedure.TabIndex = 1;
        this.m_radioAccessTableTypeProcedure.TabStop = true;
        this.m_radioAccessTableTypeProcedure.Text = "XXXXXXXXXXXXXXXX";
        this.m_radioAccessTableTypeProcedure.UseVisualStyleBackColor = true;
        this.m_radioAccessTableTypeProcedure.CheckedChanged += new System.EventHandler(this.CheckedChangedRadioAccessTableTypeProcedure);
        this.m_radioAccessTableTypeProcedure.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MouseDownRadioAccessTableTypeProcedure);
        // 
        // m_panelTable
        // 
        this.m_panelTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_panelTable.Controls.Add(this.m_gridDBField);
        this.m_panelTable.Controls.Add(this.m_labelSectionTable);
        this.m_panelTable.Controls.Add(this.m_labelCaptionTable);
        this.m_panelTable.Controls.Add(this.m_buttonBrowseDBTable);
        this.m_panelTable.Controls.Add(this.m_buttonBrowseDBField);
        this.m_panelTable.Controls.Add(this.m_labelDBTableName);
        this.m_panelTable.Controls.Add(this.m_textDBTableName);
        this.m_panelTable.Controls.Add(this.m_buttonDeleteDBField);
        this.m_panelTable.Controls.Add(this.m_buttonUpDBField);
        this.m_panelTable.Controls.Add(this.m_buttonDownDBField);
        this.m_panelTable.Controls.Add(this.m_groupTableConnectionPath);
        this.m_panelTable.Location = new System.Drawing.Point(10, 150);
        this.m_panelTable.Name = "m_panelTable";
        this.m_panelTable.Size = new System.Drawing.Size(780, 415);
        this.m_panelTable.TabIndex = 11;
        // 
        // m_gridDBField
        // 
        this.m_gridDBField.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_gridDBField.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
        this.m_gridDBField.ColumnHeadersHeight = 20;
        this.m_gridDBField.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this.m_gridDBField.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnDBOrder,
            this.m_columnDBValid,
            this.m_columnDBAccessFieldName,
            this.m_columnDBFieldName,
            this.m_columnDBDataType,
            this.m_columnDBPrecision,
            this.m_columnDBUseDefaultValue,
            this.m_columnDBDefaultValue});
        this.m_gridDBField.Location = new System.Drawing.Point(20, 171);
        this.m_gridDBField.Name = "m_gridDBField";
        this.m_gridDBField.RowHeadersWidth = 60;
        this.m_gridDBField.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        this.m_gridDBField.RowTemplate.Height = 20;
        this.m_gridDBField.Size = new System.Drawing.Size(740, 190);
        this.m_gridDBField.TabIndex = 8;
        this.m_gridDBField.VirtualMode = true;
        this.m_gridDBField.TextBoxTextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView.TextBoxTextChangingEventHandler(this.TextBoxTextChangingGridDBField);
        this.m_gridDBField.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGridDBField);
        this.m_gridDBField.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellEndEditGridDBField);
        this.m_gridDBField.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.CellPaintingGridDBField);
        this.m_gridDBField.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingGridDBField);
        this.m_gridDBField.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGridDBField);
        this.m_gridDBField.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedGridDBField);
        this.m_gridDBField.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ColumnHeaderMouseClickGridDBField);
        this.m_gridDBField.SelectionChanged += new System.EventHandler(this.SelectionChangedGridDBField);
        this.m_gridDBField.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownGridDBField);
        // 
        // m_columnDBOrder
        // 
        this.m_columnDBOrder.Frozen = true;
        this.m_columnDBOrder.HeaderText = "XX";
        this.m_columnDBOrder.Name = "m_columnDBOrder";
        this.m_columnDBOrder.ReadOnly = true;
        this.m_columnDBOrder.Visible = false;
        // 
        // m_columnDBValid
        // 
        this.m_columnDBValid.Frozen = true;
        this.m_columnDBValid.HeaderText = "XX";
        this.m_columnDBValid.Name = "m_columnDBValid";
        this.m_columnDBValid.ReadOnly = true;
        this.m_columnDBValid.Visible = false;
        // 
        // m_columnDBAccessFieldName
        // 
        this.m_columnDBAccessFieldName.Frozen = true;
        this.m_columnDBAccessFieldName.HeaderText = "XX";
        this.m_columnDBAccessFieldName.Name = "m_columnDBAccessFieldName";
        this.m_columnDBAccessFieldName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        this.m_columnDBAccessFieldName.Width = 200;
        // 
        // m_columnDBFieldName
        // 
        this.m_columnDBFieldName.HeaderText = "XX";
        this.m_columnDBFieldName.Name = "m_columnDBFieldName";
        this.m_columnDBFieldName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        this.m_columnDBFieldName.Width = 200;
        // 
        // m_columnDBDataType
        // 
        this.m_columnDBDataType.HeaderText = "XX";
        this.m_columnDBDataType.Name = "m_columnDBDataType";
        this.m_columnDBDataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        this.m_columnDBDataType.Width = 195;
        // 
        // m_columnDBPrecision
        // 
        this.m_columnDBPrecision.HeaderText = "XX";
        this.m_columnDBPrecision.Name = "m_columnDBPrecision";
        this.m_columnDBPrecision.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        this.m_columnDBPrecision.Width = 105;
        // 
        // m_columnDBUseDefaultValue
        // 
        this.m_columnDBUseDefaultValue.HeaderText = "XX";
        this.m_columnDBUseDefaultValue.Name = "m_columnDBUseDefaultValue";
        this.m_columnDBUseDefaultValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        this.m_columnDBUseDefaultValue.Width = 140;
        // 
        // m_columnDBDefaultValue
        // 
        this.m_columnDBDefaultValue.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.FieldDefaultVal;
        this.m_columnDBDefaultValue.HeaderText = "XX";
        this.m_columnDBDefaultValue.Name = "m_columnDBDefaultValue";
        this.m_columnDBDefaultValue.ShowConstMacro = true;
        this.m_columnDBDefaultValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        this.m_columnDBDefaultValue.Width = 150;
        // 
        // m_labelSectionTable
        // 
        this.m_labelSectionTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_labelSectionTable.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
        this.m_labelSectionTable.Location = new System.Drawing.Point(0, 0);
        this.m_labelSectionTable.Name = "m_labelSectionTable";
        this.m_labelSectionTable.Size = new System.Drawing.Size(780, 20);
        this.m_labelSectionTable.TabIndex = 0;
        this.m_labelSectionTable.Text = "XXXXXXXX";
        this.m_labelSectionTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // m_labelCaptionTable
        // 
        this.m_labelCaptionTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_labelCaptionTable.Location = new System.Drawing.Point(0, 30);
        this.m_labelCaptionTable.Name = "m_labelCaptionTable";
        this.m_labelCaptionTable.Size = new System.Drawing.Size(780, 20);
        this.m_labelCaptionTable.TabIndex = 1;
        this.m_labelCaptionTable.Text = "XXXXXXXX";
        this.m_labelCaptionTable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // m_buttonBrowseDBTable
        // 
        this.m_buttonBrowseDBTable.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.DBTableBrowse;
        this.m_buttonBrowseDBTable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.m_buttonBrowseDBTable.Location = new System.Drawing.Point(20, 60);
        this.m_buttonBrowseDBTable.Name = "m_buttonBrowseDBTable";
        this.m_buttonBrowseDBTable.Size = new System.Drawing.Size(170, 40);
        this.m_buttonBrowseDBTable.TabIndex = 2;
        this.m_buttonBrowseDBTable.Click += new System.EventHandler(this.ClickButtonBrowseDBTable);
        // 
        // m_buttonBrowseDBField
        // 
        this.m_buttonBrowseDBField.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.DBFieldBrowse;
        this.m_buttonBrowseDBField.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.m_buttonBrowseDBField.Location = new System.Drawing.Point(200, 60);
        this.m_buttonBrowseDBField.Name = "m_buttonBrowseDBField";
        this.m_buttonBrowseDBField.Size = new System.Drawing.Size(170, 40);
        this.m_buttonBrowseDBField.TabIndex = 3;
        this.m_buttonBrowseDBField.Click += new System.EventHandler(this.ClickButtonBrowseDBField);
        // 
        // m_labelDBTableName
        // 
        this.m_labelDBTableName.Location = new System.Drawing.Point(20, 141);
        this.m_labelDBTableName.Name = "m_labelDBTableName";
        this.m_labelDBTableName.Size = new System.Drawing.Size(120, 20);
        this.m_labelDBTableName.TabIndex = 6;
        this.m_labelDBTableName.Text = "XXXXXXXXXXXX";
        this.m_labelDBTableName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // m_textDBTableName
        // 
        this.m_textDBTableName.Location = new System.Drawing.Point(140, 141);
        this.m_textDBTableName.Name = "m_textDBTableName";
        this.m_textDBTableName.Size = new System.Drawing.Size(300, 19);
        this.m_textDBTableName.TabIndex = 7;
        this.m_textDBTableName.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingTextDBTableName);
        this.m_textDBTableName.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingTextDBTableName);
        // 
        // m_buttonDeleteDBField
        // 
        this.m_buttonDeleteDBField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.m_buttonDeleteDBField.Location = new System.Drawing.Point(20, 371);
        this.m_buttonDeleteDBField.Name = "m_buttonDeleteDBField";
        this.m_buttonDeleteDBField.Size = new System.Drawing.Size(100, 40);
        this.m_buttonDeleteDBField.TabIndex = 9;
        this.m_buttonDeleteDBField.Click += new System.EventHandler(this.ClickButtonDeleteDBField);
        // 
        // m_buttonUpDBField
        // 
        this.m_buttonUpDBField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.m_buttonUpDBField.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.ArrowUp_32;
        this.m_buttonUpDBField.Location = new System.Drawing.Point(670, 371);
        this.m_buttonUpDBField.Name = "m_buttonUpDBField";
        this.m_buttonUpDBField.Size = new System.Drawing.Size(40, 40);
        this.m_buttonUpDBField.TabIndex = 10;
        this.m_buttonUpDBField.Click += new System.EventHandler(this.ClickButtonUpDBField);
        // 
        // m_buttonDownDBField
        // 
        this.m_buttonDownDBField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.m_buttonDownDBField.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.ArrowDown_32;
        this.m_buttonDownDBField.Location = new System.Drawing.Point(720, 371);
        this.m_buttonDownDBField.Name = "m_buttonDownDBField";
        this.m_buttonDownDBField.Size = new System.Drawing.Size(40, 40);
        this.m_buttonDownDBField.TabIndex = 11;
        this.m_buttonDownDBField.Click += new System.EventHandler(this.ClickButtonDownDBField);
        // 
        // m_groupTableConnectionPath
        // 
        this.m_groupTableConnectionPath.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_groupTableConnectionPath.Controls.Add(this.m_radioTableRouteUnit);
        this.m_groupTableConnectionPath.Controls.Add(this.m_radioTableRouteTool);
        this.m_groupTableConnectionPath.Location = new System.Drawing.Point(440, 60);
        this.m_groupTableConnectionPath.Name = "m_groupTableConnectionPath";
        this.m_groupTableConnectionPath.Size = new System.Drawing.Size(320, 60);
        this.m_groupTableConnectionPath.TabIndex = 4;
        this.m_groupTableConnectionPath.TabStop = false;
        this.m_groupTableConnectionPath.Text = "XXXXXXXX";
        // 
        // m_radioTableRouteUnit
        // 
        this.m_radioTableRouteUnit.Location = new System.Drawing.Point(30, 44);
        this.m_radioTableRouteUnit.Name = "m_radioTableRouteUnit";
        this.m_radioTableRouteUnit.Size = new System.Drawing.Size(250, 22);
        this.m_radioTableRouteUnit.TabIndex = 2;
        this.m_radioTableRouteUnit.TabStop = true;
        this.m_radioTableRouteUnit.Text = "XXXXXXXXXXXXXXXXXXXX";
        this.m_radioTableRouteUnit.UseVisualStyleBackColor = true;
        // 
        // m_radioTableRouteTool
        // 
        this.m_radioTableRouteTool.Location = new System.Drawing.Point(30, 18);
        this.m_radioTableRouteTool.Name = "m_radioTableRouteTool";
        this.m_radioTableRouteTool.Size = new System.Drawing.Size(250, 20);
        this.m_radioTableRouteTool.TabIndex = 1;
        this.m_radioTableRouteTool.TabStop = true;
        this.m_radioTableRouteTool.Text = "XXXXXXXXXXXXXXXXXXXX";
        this.m_radioTableRouteTool.UseVisualStyleBackColor = true;
        // 
        // m_panelProcedure
        // 
        this.m_panelProcedure.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_panelProcedure.Controls.Add(this.m_labelSectionProcedure);
        this.m_panelProcedure.Controls.Add(this.m_labelCaptionProcedure);
        this.m_panelProcedure.Controls.Add(this.m_buttonBrowseProcedure);
        this.m_panelProcedure.Controls.Add(this.m_labelProcedureName);
        this.m_panelProcedure.Controls.Add(this.m_textProcedureName);
        this.m_panelProcedure.Controls.Add(this.m_buttonDeleteSPField);
        this.m_panelProcedure.Controls.Add(this.m_buttonUpSPField);
        this.m_panelProcedure.Controls.Add(this.m_buttonDownSPField);
        this.m_panelProcedure.Controls.Add(this.m_gridSPField);
        this.m_panelProcedure.Controls.Add(this.m_groupProcConnectionPath);
        this.m_panelProcedure.Location = new System.Drawing.Point(10, 150);
        this.m_panelProcedure.Name = "m_panelProcedure";
        this.m_panelProcedure.Size = new System.Drawing.Size(780, 415);
        this.m_panelProcedure.TabIndex = 12;
        // 
        // m_labelSectionProcedure
        // 
        this.m_labelSectionProcedure.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_labelSectionProcedure.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
        this.m_labelSectionProcedure.Location = new System.Drawing.Point(0, 0);
        this.m_labelSectionProcedure.Name = "m_labelSectionProcedure";
        this.m_labelSectionProcedure.Size = new System.Drawing.Size(780, 20);
        this.m_labelSectionProcedure.TabIndex = 0;
        this.m_labelSectionProcedure.Text = "XXXXXXXX";
        this.m_labelSectionProcedure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // m_labelCaptionProcedure
        // 
        this.m_labelCaptionProcedure.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_labelCaptionProcedure.Location = new System.Drawing.Point(0, 30);
        this.m_labelCaptionProcedure.Name = "m_labelCaptionProcedure";
        this.m_labelCaptionProcedure.Size = new System.Drawing.Size(780, 20);
        this.m_labelCaptionProcedure.TabIndex = 1;
        this.m_labelCaptionProcedure.Text = "XXXXXXXX";
        this.m_labelCaptionProcedure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // m_buttonBrowseProcedure
        // 
        this.m_buttonBrowseProcedure.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.DBTableBrowse;
        this.m_buttonBrowseProcedure.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.m_buttonBrowseProcedure.Location = new System.Drawing.Point(20, 60);
        this.m_buttonBrowseProcedure.Name = "m_buttonBrowseProcedure";
        this.m_buttonBrowseProcedure.Size = new System.Drawing.Size(170, 40);
        this.m_buttonBrowseProcedure.TabIndex = 2;
        this.m_buttonBrowseProcedure.Click += new System.EventHandler(this.ClickButtonBrowseProcedure);
        // 
        // m_labelProcedureName
        // 
        this.m_labelProcedureName.Location = new System.Drawing.Point(20, 141);
        this.m_labelProcedureName.Name = "m_labelProcedureName";
        this.m_labelProcedureName.Size = new System.Drawing.Size(120, 20);
        this.m_labelProcedureName.TabIndex = 5;
        this.m_labelProcedureName.Text = "XXXXXXXXXXXX";
        this.m_labelProcedureName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // m_textProcedureName
        // 
        this.m_textProcedureName.Location = new System.Drawing.Point(140, 141);
        this.m_textProcedureName.Name = "m_textProcedureName";
        this.m_textProcedureName.Size = new System.Drawing.Size(300, 19);
        this.m_textProcedureName.TabIndex = 6;
        this.m_textProcedureName.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingTextProcedureName);
        this.m_textProcedureName.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingTextProcedureName);
        // 
        // m_buttonDeleteSPField
        // 
        this.m_buttonDeleteSPField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.m_buttonDeleteSPField.Location = new System.Drawing.Point(20, 371);
        this.m_buttonDeleteSPField.Name = "m_buttonDeleteSPField";
        this.m_buttonDeleteSPField.Size = new System.Drawing.Size(100, 40);
        this.m_buttonDeleteSPField.TabIndex = 8;
        this.m_buttonDeleteSPField.Click += new System.EventHandler(this.ClickButtonDeleteSPField);
        // 
        // m_buttonUpSPField
        // 
        this.m_buttonUpSPField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.m_buttonUpSPField.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.ArrowUp_32;
        this.m_buttonUpSPField.Location = new System.Drawing.Point(670, 371);
        this.m_buttonUpSPField.Name = "m_buttonUpSPField";
        this.m_buttonUpSPField.Size = new System.Drawing.Size(40, 40);
        this.m_buttonUpSPField.TabIndex = 9;
        this.m_buttonUpSPField.Click += new System.EventHandler(this.ClickButtonUpSPField);
        // 
        // m_buttonDownSPField
        // 
        this.m_buttonDownSPField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.m_buttonDownSPField.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.ArrowDown_32;
        this.m_buttonDownSPField.Location = new System.Drawing.Point(720, 371);
        this.m_buttonDownSPField.Name = "m_buttonDownSPField";
        this.m_buttonDownSPField.Size = new System.Drawing.Size(40, 40);
        this.m_buttonDownSPField.TabIndex = 10;
        this.m_buttonDownSPField.Click += new System.EventHandler(this.ClickButtonDownSPField);
        // 
        // m_gridSPField
        // 
        this.m_gridSPField.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_gridSPField.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
        this.m_gridSPField.ColumnHeadersHeight = 20;
        this.m_gridSPField.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        this.m_gridSPField.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnSPOrder,
            this.m_columnSPValid,
            this.m_columnSPAccessParameterName,
            this.m_columnSPArgumentNumber,
            this.m_columnSPDataType,
            this.m_columnSPInOut});
        this.m_gridSPField.Location = new System.Drawing.Point(20, 171);
        this.m_gridSPField.Name = "m_gridSPField";
        this.m_gridSPField.RowHeadersWidth = 60;
        this.m_gridSPField.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        this.m_gridSPField.RowTemplate.Height = 20;
        this.m_gridSPField.Size = new System.Drawing.Size(740, 190);
        this.m_gridSPField.TabIndex = 7;
        this.m_gridSPField.VirtualMode = true;
        this.m_gridSPField.TextBoxTextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView.TextBoxTextChangingEventHandler(this.TextBoxTextChangingGridSPField);
        this.m_gridSPField.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGridSPField);
        this.m_gridSPField.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellEndEditGridSPField);
        this.m_gridSPField.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.CellPaintingGridSPField);
        this.m_gridSPField.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingGridSPField);
        this.m_gridSPField.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGridSPField);
        this.m_gridSPField.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedGridSPField);
        this.m_gridSPField.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ColumnHeaderMouseClickGridSPField);
        this.m_gridSPField.SelectionChanged += new System.EventHandler(this.SelectionChangedGridSPField);
        this.m_gridSPField.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownGridSPField);
        // 
        // m_columnSPOrder
        // 
        this.m_columnSPOrder.Frozen = true;
        this.m_columnSPOrder.HeaderText = "XX";
        this.m_columnSPOrder.Name = "m_columnSPOrder";
        this.m_columnSPOrder.ReadOnly = true;
        this.m_columnSPOrder.Visible = false;
        // 
        // m_columnSPValid
        // 
        this.m_columnSPValid.Frozen = true;
        this.m_columnSPValid.HeaderText = "XX";
        this.m_columnSPValid.Name = "m_columnSPValid";
        this.m_columnSPValid.ReadOnly = true;
        this.m_columnSPValid.Visible = false;
        // 
        // m_columnSPAccessParameterName
        // 
        this.m_columnSPAccessParameterName.Frozen = true;
        this.m_columnSPAccessParameterName.HeaderText = "XX";
        this.m_columnSPAccessParameterName.Name = "m_columnSPAccessParameterName";
        this.m_columnSPAccessParameterName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        this.m_columnSPAccessParameterName.Width = 200;
        // 
        // m_columnSPArgumentNumber
        // 
        this.m_columnSPArgumentNumber.HeaderText = "XX";
        this.m_columnSPArgumentNumber.Name = "m_columnSPArgumentNumber";
        this.m_columnSPArgumentNumber.ReadOnly = true;
        this.m_columnSPArgumentNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        this.m_columnSPArgumentNumber.Width = 150;
        // 
        // m_columnSPDataType
        // 
        this.m_columnSPDataType.HeaderText = "XX";
        this.m_columnSPDataType.Name = "m_columnSPDataType";
        this.m_columnSPDataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        this.m_columnSPDataType.Width = 195;
        // 
        // m_columnSPInOut
        // 
        this.m_columnSPInOut.HeaderText = "XX";
        this.m_columnSPInOut.Name = "m_columnSPInOut";
        this.m_columnSPInOut.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
        this.m_columnSPInOut.Width = 141;
        // 
        // m_groupProcConnectionPath
        // 
        this.m_groupProcConnectionPath.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.m_groupProcConnectionPath.Controls.Add(this.m_radioProcRouteUnit);
        this.m_groupProcConnectionPath.Controls.Add(this.m_radioProcRouteTool);
        this.m_groupProcConnectionPath.Location = new System.Drawing.Point(440, 60);
        this.m_groupProcConnectionPath.Name = "m_groupProcConnectionPath";
        this.m_groupProcConnectionPath.Size = new System.Drawing.Size(320, 60);
        this.m_groupProcConnectionPath.TabIndex = 3;
        this.m_groupProcConnectionPath.TabStop = false;
        this.m_groupProcConnectionPath.Text = "XXXXXXXX";
        // 
        // m_radioProcRouteUnit
        // 
        this.m_radioProcRouteUnit.Location = new System.Drawing.Point(30, 44);
        this.m_radioProcRouteUnit.Name = "m_radioProcRouteUnit";
        this.m_radioProcRouteUnit.Size = new System.Drawing.Size(250, 22);
        this.m_radioProcRouteUnit.TabIndex = 2;
        this.m_radioProcRouteUnit.TabStop = true;
        this.m_radioProcRouteUnit.Text = "XXXXXXXXXXXXXXXXXXXX";
        this.m_radioProcRouteUnit.UseVisualStyleBackColor = true;
        // 
        // m_radioProcRouteTool
        // 
        this.m_radioProcRouteTool.Location = new System.Drawing.Point(30, 18);
        this.m_radioProcRouteTool.Name = "m_radioProcRouteTool";
        this.m_radioProcRouteTool.Size = new System.Drawing.Size(250, 20);
        this.m_radioProcRouteTool.TabIndex = 1;
        this.m_radioProcRouteTool.TabStop = true;
        this.m_radioProcRouteTool.Text = "XXXXXXXXXXXXXXXXXXXX";
        this.m_radioProcRouteTool.UseVisualStyleBackColor = true;
        // 
        // m_menuDBField
        // 
        this.m_menuDBField.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuEditDBField,
            this.m_menuCopyDBField,
            this.m_menuPasteDBField,
            this.m_menuClearDBField,
            this.m_menuDeleteDBField});
        this.m_menuDBField.Name = "m_menuDBField";
        this.m_menuDBField.Size = new System.Drawing.Size(69, 114);
        this.m_menuDBField.Opening += new System.ComponentModel.CancelEventHandler(this.OpeningMenuDBField);
        // 
        // m_menuEditDBField
        // 
        this.m_menuEditDBField.Name = "m_menuEditDBField";
        this.m_menuEditDBField.Size = new System.Drawing.Size(68, 22);
        this.m_menuEditDBField.Click += new System.EventHandler(this.ClickMenuEditDBField);
        // 
        // m_menuCopyDBField
        // 
        this.m_menuCopyDBField.Name = "m_menuCopyDBField";
        this.m_menuCopyDBField.Size = new System.Drawing.Size(68, 22);
        this.m_menuCopyDBField.Click += new System.EventHandler(this.ClickMenuCopyDBField);
        // 
        // m_menuPasteDBField
        // 
        this.m_menuPasteDBField.Name = "m_menuPasteDBField";
        this.m_menuPasteDBField.Size = new System.Drawing.Size(68, 22);
        this.m_menuPasteDBField.Click += new System.EventHandler(this.ClickMenuPasteDBField);
        // 
        // m_menuClearDBField
        // 
        this.m_menuClearDBField.Name = "m_menuClearDBField";
        this.m_menuClearDBField.Size = new System.Drawing.Size(68, 22);
        this.m_menuClearDBField.Click += new System.EventHandler(this.ClickMenuClearDBField);
        // 
        // m_menuDeleteDBField
        // 
        this.m_menuDeleteDBField.Name = "m_menuDeleteDBField";
        this.m_menuDeleteDBField.Size = new System.Drawing.Size(68, 22);
        this.m_menuDeleteDBField.Click += new System.EventHandler(this.ClickMenuDeleteDBField);
        // 
        // m_menuSPField
        // 
        this.m_menuSPField.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuEditSPField,
            this.m_menuCopySPField,
            this.m_menuPasteSPField,
            this.m_menuClearSPField,
            this.m_menuDeleteSPField});
        this.m_menuSPField.Name = "m_menuSPField";
        this.m_menuSPField.Size = new System.Drawing.Size(69, 114);
        this.m_menuSPField.Opening += new System.ComponentModel.CancelEventHandler(this.OpeningMenuSPField);
        // 
        // m_menuEditSPField
        // 
        this.m_menuEditSPField.Name = "m_menuEditSPField";
        this.m_menuEditSPField.Size = new System.Drawing.Size(68, 22);
        this.m_menuEditSPField.Click += new System.EventHandler(this.ClickMenuEditSPField);
        // 
        // m_menuCopySPField
        // 
        this.m_menuCopySPField.Name = "m_menuCopySPField";
        this.m_menuCopySPField.Size = new System.Drawing.Size(68, 22);
        this.m_menuCopySPField.Click += new System.EventHandler(this.ClickMenuCopySPField);
        // 
        // m_menuPasteSPField
        // 
        this.m_menuPasteSPField.Name = "m_menuPasteSPField";
        this.m_menuPasteSPField.Size = new System.Drawing.Size(68, 22);
        this.m_menuPasteSPField.Click += new System.EventHandler(this.ClickMenuPasteSPField);
        // 
        // m_menuClearSPField
        // 
        this.m_menuClearSPField.Name = "m_menuClearSPField";
        this.m_menuClearSPField.Size = new System.Drawing.Size(68, 22);
        this.m_menuClearSPField.Click += new System.EventHandler(this.ClickMenuClearSPField);
        // 
        // m_menuDeleteSPField
        // 
        this.m_menuDeleteSPField.Name = "m_menuDeleteSPField";
        this.m_menuDeleteSPField.Size = new System.Drawing.Size(68, 22);
        this.m_menuDeleteSPField.Click += new System.EventHandler(this.ClickMenuDeleteSPField);
        // 
        // m_toolTipAccessTableName
        // 
        this.m_toolTipAccessTableName.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        this.m_toolTipAccessTableName.IsBalloon = true;
        this.m_toolTipAccessTableName.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
        // 
        // m_toolTipDBTableName
        // 
        this.m_toolTipDBTableName.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        this.m_toolTipDBTableName.IsBalloon = true;
        this.m_toolTipDBTableName.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
        // 
        // m_toolTipProcedureName
        // 
        this.m_toolTipProcedureName.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        this.m_toolTipProcedureName.IsBalloon = true;
        this.m_toolTipProcedureName.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
        // 
        // AccessTableSettingControl
        // 
        this.Controls.Add(this.m_panelSeparator);
        this.Controls.Add(this.m_buttonOK);
        this.Controls.Add(this.m_buttonCancel);
        this.Controls.Add(this.m_labelAccessTableName);
        this.Controls.Add(this.m_textAccessTableName);
        this.Controls.Add(this.m_labelComment);
        this.Controls.Add(this.m_textComment);
        this.Controls.Add(this.m_labelSection);
        this.Controls.Add(this.m_labelCaption);
        this.Controls.Add(this.m_labelAccessServer);
        this.Controls.Add(this.m_comboAccessServer);
        this.Controls.Add(this.m_buttonAccessServer);
        this.Controls.Add(this.m_labelAccessTableType);
        this.Controls.Add(this.m_panelAccessTableType);
        this.Controls.Add(this.m_panelTable);
        this.Controls.Add(this.m_panelProcedure);
        this.Name = "AccessTableSettingControl";
        this.Size = new System.Drawing.Size(800, 635);
        this.m_panelAccessTableType.ResumeLayout(false);
        this.m_panelTable.ResumeLayout(false);
        this.m_panelTable.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_gridDBField)).EndInit();
        this.m_groupTableConnectionPath.ResumeLayout(false);
        this.m_panelProcedure.ResumeLayout(false);
        this.m_panelProcedure.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.m_gridSPField)).EndInit();
        this.m_groupProcConnectionPath.ResumeLayout(false);
        this.m_menuDBField.ResumeLayout(false);
        this.m_menuSPField.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion
}
}
