namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// トリガ定義ページユーザコントロールクラス
    /// </summary>
    public class JobTriggerControl : GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageControl
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JobTriggerControl()
        {
            InitializeComponent();
            Initialize();
        }
        #endregion

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_triggerKindOutline = new System.Windows.Forms.Label();
            this.m_triggerKind = new System.Windows.Forms.Label();
            this.m_triggerKindExplanation = new System.Windows.Forms.Label();
            this.m_triggerListOutline = new System.Windows.Forms.Label();
            this.m_triggerListOutline_Handshake = new System.Windows.Forms.Label();
            this.m_editButton = new System.Windows.Forms.Button();
            this.m_deleteButton = new System.Windows.Forms.Button();
            this.m_upButton = new System.Windows.Forms.Button();
            this.m_downButton = new System.Windows.Forms.Button();
            this.m_triggerBufOutline = new System.Windows.Forms.Label();
            this.m_triggerBuf = new System.Windows.Forms.Label();
            this.m_triggerBufExplanation = new System.Windows.Forms.Label();
            this.m_gridTrigger = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnJobTriggerOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnJobTriggerSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnJobTriggerConditionKind = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnJobTriggerConditionDetail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnJobTriggerContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_comboCombinationType = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_gridHandshake = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnJobTriggerHandshakeStartReqData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
            this.m_columnJobTriggerHandshakeStartReqDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnJobTriggerHandshakeEndResData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
            this.m_columnJobTriggerHandshakeEndResDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_triggerBufferingComboBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_triggerKindTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_triggerTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_triggerTitle_Handshake = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_triggerBufferingTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_joinCondition = new System.Windows.Forms.Label();
            this.m_comboJoinCondition = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_panelTrigger = new System.Windows.Forms.Panel();
            this.m_TriggerPanel = new System.Windows.Forms.Panel();
            this.m_panelTrigger_Handshake = new System.Windows.Forms.Panel();
            this.m_TriggerPanel_Handshake = new System.Windows.Forms.Panel();
            this.m_andMultiPictureBox = new System.Windows.Forms.PictureBox();
            this.m_orMultiPictureBox = new System.Windows.Forms.PictureBox();
            this.m_singlePictureBox = new System.Windows.Forms.PictureBox();
            this.m_multiPictureBox = new System.Windows.Forms.PictureBox();
            this.m_orPictureBox = new System.Windows.Forms.PictureBox();
            this.m_andPictureBox = new System.Windows.Forms.PictureBox();
            this.m_singleHandshakePictureBox = new System.Windows.Forms.PictureBox();
            this.m_multiHandshakePictureBox = new System.Windows.Forms.PictureBox();
            this.m_menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_menuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuHandshake = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_menuEditHandshake = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuCopyHandshake = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuPasteHandshake = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuClearHandshake = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuDeleteHandshake = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridTrigger)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridHandshake)).BeginInit();
            this.m_panelTrigger.SuspendLayout();
            this.m_TriggerPanel.SuspendLayout();
            this.m_panelTrigger_Handshake.SuspendLayout();
            this.m_TriggerPanel_Handshake.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_andMultiPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_orMultiPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_singlePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_multiPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_orPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_andPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_singleHandshakePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_multiHandshakePictureBox)).BeginInit();
            this.m_menu.SuspendLayout();
            this.m_menuHandshake.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_triggerKindOutline
            // 
            this.m_triggerKindOutline.Location = new System.Drawing.Point(10, 30);
            this.m_triggerKindOutline.Name = "m_triggerKindOutline";
            this.m_triggerKindOutline.Size = new System.Drawing.Size(810, 16);
            this.m_triggerKindOutline.TabIndex = 0;
            this.m_triggerKindOutline.Text = "TriggerKindOutline";
            // 
            // m_triggerKind
            // 
            this.m_triggerKind.AutoSize = true;
            this.m_triggerKind.Location = new System.Drawing.Point(35, 55);
            this.m_triggerKind.Name = "m_triggerKind";
            this.m_triggerKind.Size = new System.Drawing.Size(68, 12);
            this.m_triggerKind.TabIndex = 0;
            this.m_triggerKind.Text = "Combination";
            // 
            // m_triggerKindExplanation
            // 
            this.m_triggerKindExplanation.BackColor = System.Drawing.Color.White;
            this.m_triggerKindExplanation.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_triggerKindExplanation.Location = new System.Drawing.Point(418, 28);
            this.m_triggerKindExplanation.Name = "m_triggerKindExplanation";
            this.m_triggerKindExplanation.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.m_triggerKindExplanation.Size = new System.Drawing.Size(395, 76);
            this.m_triggerKindExplanation.TabIndex = 0;
            this.m_triggerKindExplanation.Text = "TriggerKindExplanation";
            // 
            // m_triggerListOutline
            // 
            this.m_triggerListOutline.Location = new System.Drawing.Point(10, 30);
            this.m_triggerListOutline.Name = "m_triggerListOutline";
            this.m_triggerListOutline.Size = new System.Drawing.Size(810, 16);
            this.m_triggerListOutline.TabIndex = 0;
            this.m_triggerListOutline.Text = "TriggerListOutline";
            // 
            // m_editButton
            // 
            this.m_editButton.Location = new System.Drawing.Point(40, 236);
            this.m_editButton.Name = "m_editButton";
            this.m_editButton.Size = new System.Drawing.Size(100, 40);
            this.m_editButton.TabIndex = 2;
            this.m_editButton.Text = "Edit";
            this.m_editButton.UseVisualStyleBackColor = true;
            this.m_editButton.Click += new System.EventHandler(this.ClickEditButton);
            // 
            // m_deleteButton
            // 
            this.m_deleteButton.Location = new System.Drawing.Point(150, 236);
            this.m_deleteButton.Name = "m_deleteButton";
            this.m_deleteButton.Size = new System.Drawing.Size(100, 40);
            this.m_deleteButton.TabIndex = 3;
            this.m_deleteButton.Text = "Delete";
            this.m_deleteButton.UseVisualStyleBackColor = true;
            this.m_deleteButton.Click += new System.EventHandler(this.ClickDeleteButton);
            // 
            // m_upButton
            // 
            this.m_upButton.Image = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.ArrowUp_32;
            this.m_upButton.Location = new System.Drawing.Point(490, 236);
            this.m_upButton.Name = "m_upButton";
            this.m_upButton.Size = new System.Drawing.Size(40, 40);
            this.m_upButton.TabIndex = 4;
            this.m_upButton.UseVisualStyleBackColor = true;
            this.m_upButton.Click += new System.EventHandler(this.ClickUpButton);
            // 
            // m_downButton
            // 
            this.m_downButton.Image = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.ArrowDown_32;
            this.m_downButton.Location = new System.Drawing.Point(540, 236);
            this.m_downButton.Name = "m_downButton";
            this.m_downButton.Size = new System.Drawing.Size(40, 40);
            this.m_downButton.TabIndex = 5;
            this.m_downButton.UseVisualStyleBackColor = true;
            this.m_downButton.Click += new System.EventHandler(this.ClickDownButton);
            // 
            // m_triggerBufOutline
            // 
            this.m_triggerBufOutline.Location = new System.Drawing.Point(10, 423);
            this.m_triggerBufOutline.Name = "m_triggerBufOutline";
            this.m_triggerBufOutline.Size = new System.Drawing.Size(400, 24);
            this.m_triggerBufOutline.TabIndex = 0;
            this.m_triggerBufOutline.Text = "TriggerBufOutline";
            this.m_triggerBufOutline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_triggerBuf
            // 
            this.m_triggerBuf.AutoSize = true;
            this.m_triggerBuf.Location = new System.Drawing.Point(60, 452);
            this.m_triggerBuf.Name = "m_triggerBuf";
            this.m_triggerBuf.Size = new System.Drawing.Size(59, 12);
            this.m_triggerBuf.TabIndex = 0;
            this.m_triggerBuf.Text = "TriggerBuf";
            // 
            // m_triggerBufExplanation
            // 
            this.m_triggerBufExplanation.BackColor = System.Drawing.Color.White;
            this.m_triggerBufExplanation.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_triggerBufExplanation.Location = new System.Drawing.Point(418, 424);
            this.m_triggerBufExplanation.Name = "m_triggerBufExplanation";
            this.m_triggerBufExplanation.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.m_triggerBufExplanation.Size = new System.Drawing.Size(395, 50);
            this.m_triggerBufExplanation.TabIndex = 0;
            this.m_triggerBufExplanation.Text = "TriggerBufExplanation";
            // 
            // m_gridTrigger
            // 
            this.m_gridTrigger.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_gridTrigger.ColumnHeadersHeight = 20;
            this.m_gridTrigger.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_gridTrigger.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnJobTriggerOrder,
            this.m_columnJobTriggerSort,
            this.m_columnJobTriggerConditionKind,
            this.m_columnJobTriggerConditionDetail,
            this.m_columnJobTriggerContent});
            this.m_gridTrigger.Location = new System.Drawing.Point(40, 50);
            this.m_gridTrigger.Name = "m_gridTrigger";
            this.m_gridTrigger.ReadOnly = true;
            this.m_gridTrigger.RowHeadersWidth = 100;
            this.m_gridTrigger.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_gridTrigger.RowTemplate.Height = 20;
            this.m_gridTrigger.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_gridTrigger.Size = new System.Drawing.Size(540, 182);
            this.m_gridTrigger.TabIndex = 1;
            this.m_gridTrigger.VirtualMode = true;
            this.m_gridTrigger.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGrid);
            this.m_gridTrigger.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.CellMouseDoubleClickGrid);
            this.m_gridTrigger.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.CellMouseDownGrid);
            this.m_gridTrigger.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.CellPaintingGridTrigger);
            this.m_gridTrigger.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGridTrigger);
            this.m_gridTrigger.SelectionChanged += new System.EventHandler(this.SelectionChangedGrid);
            this.m_gridTrigger.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownGrid);
            // 
            // m_columnJobTriggerOrder
            // 
            this.m_columnJobTriggerOrder.Frozen = true;
            this.m_columnJobTriggerOrder.HeaderText = "XX";
            this.m_columnJobTriggerOrder.Name = "m_columnJobTriggerOrder";
            this.m_columnJobTriggerOrder.ReadOnly = true;
            this.m_columnJobTriggerOrder.Visible = false;
            // 
            // m_columnJobTriggerSort
            // 
            this.m_columnJobTriggerSort.Frozen = true;
            this.m_columnJobTriggerSort.HeaderText = "Sort";
            this.m_columnJobTriggerSort.Name = "m_columnJobTriggerSort";
            this.m_columnJobTriggerSort.ReadOnly = true;
            this.m_columnJobTriggerSort.Visible = false;
            // 
            // m_columnJobTriggerConditionKind
            // 
            this.m_columnJobTriggerConditionKind.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnJobTriggerConditionKind.HeaderText = "ConditionKind";
            this.m_columnJobTriggerConditionKind.Name = "m_columnJobTriggerConditionKind";
            this.m_columnJobTriggerConditionKind.ReadOnly = true;
            this.m_columnJobTriggerConditionKind.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobTriggerConditionKind.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_columnJobTriggerConditionKind.Width = 130;
            // 
            // m_columnJobTriggerConditionDetail
            // 
            this.m_columnJobTriggerConditionDetail.HeaderText = "ConditionDetail";
            this.m_columnJobTriggerConditionDetail.Name = "m_columnJobTriggerConditionDetail";
            this.m_columnJobTriggerConditionDetail.ReadOnly = true;
            this.m_columnJobTriggerConditionDetail.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobTriggerConditionDetail.Width = 130;
            // 
            // m_columnJobTriggerContent
            // 
            this.m_columnJobTriggerContent.HeaderText = "Content";
            this.m_columnJobTriggerContent.Name = "m_columnJobTriggerContent";
            this.m_columnJobTriggerContent.ReadOnly = true;
            this.m_columnJobTriggerContent.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobTriggerContent.Width = 177;
            // 
            // m_comboCombinationType
            // 
            this.m_comboCombinationType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboCombinationType.FormattingEnabled = true;
            this.m_comboCombinationType.Location = new System.Drawing.Point(190, 51);
            this.m_comboCombinationType.Name = "m_comboCombinationType";
            this.m_comboCombinationType.Size = new System.Drawing.Size(206, 20);
            this.m_comboCombinationType.TabIndex = 1;
            this.m_comboCombinationType.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingComboCombinationType);
            // 
            // m_gridHandshake
            // 
            this.m_gridHandshake.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_gridHandshake.ColumnHeadersHeight = 20;
            this.m_gridHandshake.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_gridHandshake.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnJobTriggerHandshakeStartReqData,
            this.m_columnJobTriggerHandshakeStartReqDataType,
            this.m_columnJobTriggerHandshakeEndResData,
            this.m_columnJobTriggerHandshakeEndResDataType});
            this.m_gridHandshake.HideSelection = true;
            this.m_gridHandshake.Location = new System.Drawing.Point(40, 50);
            this.m_gridHandshake.Name = "m_gridHandshake";
            this.m_gridHandshake.RowHeadersWidth = 110;
            this.m_gridHandshake.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_gridHandshake.RowTemplate.Height = 20;
            this.m_gridHandshake.Size = new System.Drawing.Size(540, 182);
            this.m_gridHandshake.TabIndex = 1;
            this.m_gridHandshake.VirtualMode = true;
            this.m_gridHandshake.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGridHandshake);
            this.m_gridHandshake.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingGridHandshake);
            this.m_gridHandshake.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGridHandshake);
            this.m_gridHandshake.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedGridHandshake);
            this.m_gridHandshake.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownGridHandshake);
            // 
            // m_columnJobTriggerHandshakeStartReqData
            // 
            this.m_columnJobTriggerHandshakeStartReqData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobTriggerHandshakeStartReqData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.PreRoutineFailedDst;
            this.m_columnJobTriggerHandshakeStartReqData.FillWeight = 103F;
            this.m_columnJobTriggerHandshakeStartReqData.HeaderText = "Data(NoticePoint)";
            this.m_columnJobTriggerHandshakeStartReqData.Name = "m_columnJobTriggerHandshakeStartReqData";
            this.m_columnJobTriggerHandshakeStartReqData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobTriggerHandshakeStartReqData.ShowDeviceTag = true;
            this.m_columnJobTriggerHandshakeStartReqData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_columnJobTriggerHandshakeStartReqDataType
            // 
            this.m_columnJobTriggerHandshakeStartReqDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobTriggerHandshakeStartReqDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnJobTriggerHandshakeStartReqDataType.FillWeight = 60F;
            this.m_columnJobTriggerHandshakeStartReqDataType.HeaderText = "DataType";
            this.m_columnJobTriggerHandshakeStartReqDataType.Name = "m_columnJobTriggerHandshakeStartReqDataType";
            this.m_columnJobTriggerHandshakeStartReqDataType.ReadOnly = true;
            this.m_columnJobTriggerHandshakeStartReqDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobTriggerHandshakeStartReqDataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_columnJobTriggerHandshakeEndResData
            // 
            this.m_columnJobTriggerHandshakeEndResData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobTriggerHandshakeEndResData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.PreRoutineFailedSrc;
            this.m_columnJobTriggerHandshakeEndResData.FillWeight = 127F;
            this.m_columnJobTriggerHandshakeEndResData.HeaderText = "Data(NoticeData)";
            this.m_columnJobTriggerHandshakeEndResData.Name = "m_columnJobTriggerHandshakeEndResData";
            this.m_columnJobTriggerHandshakeEndResData.ShowDeviceTag = true;
            // 
            // m_columnJobTriggerHandshakeEndResDataType
            // 
            this.m_columnJobTriggerHandshakeEndResDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobTriggerHandshakeEndResDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnJobTriggerHandshakeEndResDataType.FillWeight = 60F;
            this.m_columnJobTriggerHandshakeEndResDataType.HeaderText = "DataType";
            this.m_columnJobTriggerHandshakeEndResDataType.Name = "m_columnJobTriggerHandshakeEndResDataType";
            this.m_columnJobTriggerHandshakeEndResDataType.ReadOnly = true;
            this.m_columnJobTriggerHandshakeEndResDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobTriggerHandshakeEndResDataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_triggerBufferingComboBox
            // 
            this.m_triggerBufferingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_triggerBufferingComboBox.FormattingEnabled = true;
            this.m_triggerBufferingComboBox.Location = new System.Drawing.Point(190, 448);
            this.m_triggerBufferingComboBox.Name = "m_triggerBufferingComboBox";
            this.m_triggerBufferingComboBox.Size = new System.Drawing.Size(206, 20);
            this.m_triggerBufferingComboBox.TabIndex = 101;
            this.m_triggerBufferingComboBox.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingComboTriggerBuffering);
            // 
            // m_triggerKindTitle
            // 
            this.m_triggerKindTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_triggerKindTitle.Location = new System.Drawing.Point(10, 0);
            this.m_triggerKindTitle.Name = "m_triggerKindTitle";
            this.m_triggerKindTitle.Size = new System.Drawing.Size(810, 20);
            this.m_triggerKindTitle.TabIndex = 0;
            this.m_triggerKindTitle.Text = "TriggerKind";
            this.m_triggerKindTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_triggerTitle
            // 
            this.m_triggerTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_triggerTitle.Location = new System.Drawing.Point(10, 0);
            this.m_triggerTitle.Name = "m_triggerTitle";
            this.m_triggerTitle.Size = new System.Drawing.Size(810, 20);
            this.m_triggerTitle.TabIndex = 0;
            this.m_triggerTitle.Text = "Trigger";
            this.m_triggerTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_triggerBufferingTitle
            // 
            this.m_triggerBufferingTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Optional;
            this.m_triggerBufferingTitle.Location = new System.Drawing.Point(10, 397);
            this.m_triggerBufferingTitle.Name = "m_triggerBufferingTitle";
            this.m_triggerBufferingTitle.Size = new System.Drawing.Size(810, 20);
            this.m_triggerBufferingTitle.TabIndex = 0;
            this.m_triggerBufferingTitle.Text = "TriggerBuffering";
            this.m_triggerBufferingTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_joinCondition
            // 
            this.m_joinCondition.AutoSize = true;
            this.m_joinCondition.Location = new System.Drawing.Point(35, 85);
            this.m_joinCondition.Name = "m_joinCondition";
            this.m_joinCondition.Size = new System.Drawing.Size(75, 12);
            this.m_joinCondition.TabIndex = 0;
            this.m_joinCondition.Text = "JoinCondition";
            // 
            // m_comboJoinCondition
            // 
            this.m_comboJoinCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboJoinCondition.FormattingEnabled = true;
            this.m_comboJoinCondition.Location = new System.Drawing.Point(190, 81);
            this.m_comboJoinCondition.Name = "m_comboJoinCondition";
            this.m_comboJoinCondition.Size = new System.Drawing.Size(206, 20);
            this.m_comboJoinCondition.TabIndex = 2;
            this.m_comboJoinCondition.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingComboJoinCondition);
            // 
            // m_panelTrigger
            // 
            this.m_panelTrigger.Controls.Add(this.m_triggerTitle);
            this.m_panelTrigger.Controls.Add(this.m_triggerListOutline);
            this.m_panelTrigger.Controls.Add(this.m_gridTrigger);
            this.m_panelTrigger.Controls.Add(this.m_editButton);
            this.m_panelTrigger.Controls.Add(this.m_deleteButton);
            this.m_panelTrigger.Controls.Add(this.m_upButton);
            this.m_panelTrigger.Controls.Add(this.m_downButton);
            this.m_panelTrigger.Controls.Add(this.m_TriggerPanel);
            this.m_panelTrigger.Location = new System.Drawing.Point(0, 112);
            this.m_panelTrigger.Name = "m_panelTrigger";
            this.m_panelTrigger.Size = new System.Drawing.Size(830, 277);
            this.m_panelTrigger.TabIndex = 32;
            // 
            // m_TriggerPanel
            // 
            this.m_TriggerPanel.BackColor = System.Drawing.Color.White;
            this.m_TriggerPanel.Controls.Add(this.m_andMultiPictureBox);
            this.m_TriggerPanel.Controls.Add(this.m_orMultiPictureBox);
            this.m_TriggerPanel.Controls.Add(this.m_singlePictureBox);
            this.m_TriggerPanel.Controls.Add(this.m_multiPictureBox);
            this.m_TriggerPanel.Controls.Add(this.m_orPictureBox);
            this.m_TriggerPanel.Controls.Add(this.m_andPictureBox);
            this.m_TriggerPanel.Location = new System.Drawing.Point(586, 50);
            this.m_TriggerPanel.Name = "m_TriggerPanel";
            this.m_TriggerPanel.Size = new System.Drawing.Size(227, 225);
            this.m_TriggerPanel.TabIndex = 0;
            // 
            // m_andMultiPictureBox
            // 
            this.m_andMultiPictureBox.BackColor = System.Drawing.Color.White;
            this.m_andMultiPictureBox.Image = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.TriggerANDMulti;
            this.m_andMultiPictureBox.Location = new System.Drawing.Point(5, 13);
            this.m_andMultiPictureBox.Name = "m_andMultiPictureBox";
            this.m_andMultiPictureBox.Size = new System.Drawing.Size(218, 200);
            this.m_andMultiPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_andMultiPictureBox.TabIndex = 32;
            this.m_andMultiPictureBox.TabStop = false;
            // 
            // m_orMultiPictureBox
            // 
            this.m_orMultiPictureBox.BackColor = System.Drawing.Color.White;
            this.m_orMultiPictureBox.Image = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.TriggerORMulti;
            this.m_orMultiPictureBox.Location = new System.Drawing.Point(5, 13);
            this.m_orMultiPictureBox.Name = "m_orMultiPictureBox";
            this.m_orMultiPictureBox.Size = new System.Drawing.Size(218, 200);
            this.m_orMultiPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_orMultiPictureBox.TabIndex = 33;
            this.m_orMultiPictureBox.TabStop = false;
            // 
            // m_singlePictureBox
            // 
            this.m_singlePictureBox.BackColor = System.Drawing.Color.White;
            this.m_singlePictureBox.Image = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.TriggerSingle;
            this.m_singlePictureBox.Location = new System.Drawing.Point(5, 13);
            this.m_singlePictureBox.Name = "m_singlePictureBox";
            this.m_singlePictureBox.Size = new System.Drawing.Size(218, 207);
            this.m_singlePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_singlePictureBox.TabIndex = 28;
            this.m_singlePictureBox.TabStop = false;
            // 
            // m_multiPictureBox
            // 
            this.m_multiPictureBox.BackColor = System.Drawing.Color.White;
            this.m_multiPictureBox.Image = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.TriggerMulti;
            this.m_multiPictureBox.Location = new System.Drawing.Point(5, 13);
            this.m_multiPictureBox.Name = "m_multiPictureBox";
            this.m_multiPictureBox.Size = new System.Drawing.Size(218, 200);
            this.m_multiPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_multiPictureBox.TabIndex = 29;
            this.m_multiPictureBox.TabStop = false;
            // 
            // m_orPictureBox
            // 
            this.m_orPictureBox.BackColor = System.Drawing.Color.White;
            this.m_orPictureBox.Image = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.TriggerOR;
            this.m_orPictureBox.Location = new System.Drawing.Point(5, 13);
            this.m_orPictureBox.Name = "m_orPictureBox";
            this.m_orPictureBox.Size = new System.Drawing.Size(218, 200);
            this.m_orPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_orPictureBox.TabIndex = 31;
            this.m_orPictureBox.TabStop = false;
            // 
            // m_andPictureBox
            // 
            this.m_andPictureBox.BackColor = System.Drawing.Color.White;
            this.m_andPictureBox.Image = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.TriggerAND;
            this.m_andPictureBox.Location = new System.Drawing.Point(5, 13);
            this.m_andPictureBox.Name = "m_andPictureBox";
            this.m_andPictureBox.Size = new System.Drawing.Size(218, 200);
            this.m_andPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_andPictureBox.TabIndex = 30;
            this.m_andPictureBox.TabStop = false;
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
            this.m_menuEdit.Click += new System.EventHandler(this.ClickMenuEdit);
            // 
            // m_menuDelete
            // 
            this.m_menuDelete.Name = "m_menuDelete";
            this.m_menuDelete.Size = new System.Drawing.Size(68, 22);
            this.m_menuDelete.Click += new System.EventHandler(this.ClickMenuDelete);
            // 
            // m_panelTrigger_Handshake
            // 
            this.m_panelTrigger_Handshake.Controls.Add(this.m_triggerTitle_Handshake);
            this.m_panelTrigger_Handshake.Controls.Add(this.m_triggerListOutline_Handshake);
            this.m_panelTrigger_Handshake.Controls.Add(this.m_gridHandshake);
            this.m_panelTrigger_Handshake.Controls.Add(this.m_TriggerPanel_Handshake);
            this.m_panelTrigger_Handshake.Location = new System.Drawing.Point(0, 112);
            this.m_panelTrigger_Handshake.Name = "m_panelTrigger_Handshake";
            this.m_panelTrigger_Handshake.Size = new System.Drawing.Size(830, 277);
            this.m_panelTrigger_Handshake.TabIndex = 32;
            // 
            // m_triggerTitle_Handshake
            // 
            this.m_triggerTitle_Handshake.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_triggerTitle_Handshake.Location = new System.Drawing.Point(10, 0);
            this.m_triggerTitle_Handshake.Name = "m_triggerTitle_Handshake";
            this.m_triggerTitle_Handshake.Size = new System.Drawing.Size(810, 20);
            this.m_triggerTitle_Handshake.TabIndex = 0;
            this.m_triggerTitle_Handshake.Text = "Trigger";
            this.m_triggerTitle_Handshake.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_triggerListOutline_Handshake
            // 
            this.m_triggerListOutline_Handshake.Location = new System.Drawing.Point(10, 30);
            this.m_triggerListOutline_Handshake.Name = "m_triggerListOutline_Handshake";
            this.m_triggerListOutline_Handshake.Size = new System.Drawing.Size(810, 16);
            this.m_triggerListOutline_Handshake.TabIndex = 0;
            this.m_triggerListOutline_Handshake.Text = "TriggerListOutline_Handshake";
            // 
            // m_TriggerPanel_Handshake
            // 
            this.m_TriggerPanel_Handshake.BackColor = System.Drawing.Color.White;
            this.m_TriggerPanel_Handshake.Controls.Add(this.m_singleHandshakePictureBox);
            this.m_TriggerPanel_Handshake.Controls.Add(this.m_multiHandshakePictureBox);
            this.m_TriggerPanel_Handshake.Location = new System.Drawing.Point(586, 50);
            this.m_TriggerPanel_Handshake.Name = "m_TriggerPanel_Handshake";
            this.m_TriggerPanel_Handshake.Size = new System.Drawing.Size(227, 225);
            this.m_TriggerPanel_Handshake.TabIndex = 0;
            // 
            // m_singleHandshakePictureBox
            // 
            this.m_singleHandshakePictureBox.BackColor = System.Drawing.Color.White;
            this.m_singleHandshakePictureBox.Image = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.TriggerSingleHandshake;
            this.m_singleHandshakePictureBox.Location = new System.Drawing.Point(5, 13);
            this.m_singleHandshakePictureBox.Name = "m_singleHandshakePictureBox";
            this.m_singleHandshakePictureBox.Size = new System.Drawing.Size(218, 207);
            this.m_singleHandshakePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_singleHandshakePictureBox.TabIndex = 28;
            this.m_singleHandshakePictureBox.TabStop = false;
            // 
            // m_multiHandshakePictureBox
            // 
            this.m_multiHandshakePictureBox.BackColor = System.Drawing.Color.White;
            this.m_multiHandshakePictureBox.Image = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.TriggerMultiHandshake;
            this.m_multiHandshakePictureBox.Location = new System.Drawing.Point(5, 13);
            this.m_multiHandshakePictureBox.Name = "m_multiHandshakePictureBox";
            this.m_multiHandshakePictureBox.Size = new System.Drawing.Size(218, 207);
            this.m_multiHandshakePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_multiHandshakePictureBox.TabIndex = 29;
            this.m_multiHandshakePictureBox.TabStop = false;
            // 
            // m_menuHandshake
            // 
            this.m_menuHandshake.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuEditHandshake,
            this.m_menuCopyHandshake,
            this.m_menuPasteHandshake,
            this.m_menuClearHandshake,
            this.m_menuDeleteHandshake});
            this.m_menuHandshake.Name = "m_menuHandshake";
            this.m_menuHandshake.Size = new System.Drawing.Size(69, 114);
            this.m_menuHandshake.Opening += new System.ComponentModel.CancelEventHandler(this.OpeningMenuHandshake);
            // 
            // m_menuEditHandshake
            // 
            this.m_menuEditHandshake.Name = "m_menuEditHandshake";
            this.m_menuEditHandshake.Size = new System.Drawing.Size(68, 22);
            this.m_menuEditHandshake.Click += new System.EventHandler(this.ClickMenuEditHandshake);
            // 
            // m_menuCopyHandshake
            // 
            this.m_menuCopyHandshake.Name = "m_menuCopyHandshake";
            this.m_menuCopyHandshake.Size = new System.Drawing.Size(68, 22);
            this.m_menuCopyHandshake.Click += new System.EventHandler(this.ClickMenuCopyHandshake);
            // 
            // m_menuPasteHandshake
            // 
            this.m_menuPasteHandshake.Name = "m_menuPasteHandshake";
            this.m_menuPasteHandshake.Size = new System.Drawing.Size(68, 22);
            this.m_menuPasteHandshake.Click += new System.EventHandler(this.ClickMenuPasteHandshake);
            // 
            // m_menuClearHandshake
            // 
            this.m_menuClearHandshake.Name = "m_menuClearHandshake";
            this.m_menuClearHandshake.Size = new System.Drawing.Size(68, 22);
            this.m_menuClearHandshake.Click += new System.EventHandler(this.ClickMenuClearHandshake);
            // 
            // m_menuDeleteHandshake
            // 
            this.m_menuDeleteHandshake.Name = "m_menuDeleteHandshake";
            this.m_menuDeleteHandshake.Size = new System.Drawing.Size(68, 22);
            this.m_menuDeleteHandshake.Click += new System.EventHandler(this.ClickMenuDeleteHandshake);
            // 
            // JobTriggerControl
            // 
            this.Controls.Add(this.m_triggerBufExplanation);
            this.Controls.Add(this.m_triggerKindExplanation);
            this.Controls.Add(this.m_triggerKindTitle);
            this.Controls.Add(this.m_triggerKindOutline);
            this.Controls.Add(this.m_triggerKind);
            this.Controls.Add(this.m_comboCombinationType);
            this.Controls.Add(this.m_joinCondition);
            this.Controls.Add(this.m_comboJoinCondition);
            this.Controls.Add(this.m_triggerBufferingTitle);
            this.Controls.Add(this.m_triggerBufOutline);
            this.Controls.Add(this.m_panelTrigger);
            this.Controls.Add(this.m_panelTrigger_Handshake);
            this.Controls.Add(this.m_triggerBuf);
            this.Controls.Add(this.m_triggerBufferingComboBox);
            this.Name = "JobTriggerControl";
            this.Size = new System.Drawing.Size(830, 480);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridTrigger)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridHandshake)).EndInit();
            this.m_panelTrigger.ResumeLayout(false);
            this.m_TriggerPanel.ResumeLayout(false);
            this.m_panelTrigger_Handshake.ResumeLayout(false);
            this.m_TriggerPanel_Handshake.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_andMultiPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_orMultiPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_singlePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_multiPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_orPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_andPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_singleHandshakePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_multiHandshakePictureBox)).EndInit();
            this.m_menu.ResumeLayout(false);
            this.m_menuHandshake.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region メンバ変数

        /// <summary>
        /// トリガ定義情報として保持するデータセット
        /// </summary>
        private System.Data.DataSet m_dataSet = null;

        /// <summary>
        /// トリガ定義表示用のテーブル
        /// </summary>
        private System.Data.DataTable m_tableTrigger = null;

        /// <summary>
        /// トリガ定義表示用のデータセットビュー
        /// </summary>
        private System.Data.DataView m_viewTrigger = null;

        /// <summary>
        /// トリガ定義用グリッド支援クラス
        /// </summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridViewAssist m_gridAssistTrigger = null;

        /// <summary>
        /// データ支援クラス
        /// </summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataHelper m_dataHelper = null;

        /// <summary>
        /// 組み合わせ条件変更による選択変更イベントを考慮するかどうか
        /// </summary>
        private bool m_ignoreSelectionChanged = false;

        /// <summary>
        /// 「編集中」を判定するフラグ
        /// </summary>
        private bool m_editing = false;

        /// <summary>
        /// 組み合わせ条件
        /// </summary>
        private ushort m_combinationType;

        /// <summary>
        /// ハンドシェイクのトリガ定義表示用のテーブル
        /// </summary>
        private System.Data.DataTable m_tableHandshake = null;

        /// <summary>
        /// ハンドシェイクのトリガ定義表示用のデータセットビュー
        /// </summary>
        private System.Data.DataView m_viewHandshake = null;

        /// <summary>
        /// ハンドシェイクのトリガ定義用グリッド支援クラス
        /// </summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridViewAssist m_gridAssistHandshake = null;

        /// <summary>
        /// 選択変更中のトリガ動作の値（変更中でない場合はnull）
        /// </summary>
        private object m_nextTriggerBuffering = null;
        #endregion


        #region イベント

        /// <summary>
        /// 説明文表示依頼を行った際に対して発生するイベント
        /// </summary>
        public event SwitchShowBalloonJobSettingControlEventHandler SwitchShowBalloonJobSettingControl;

        /// <summary>
        /// 説明文非表示依頼を行った際に対して発生するイベント
        /// </summary>
        public event HideBalloonJobSettingControlEventHandler HideBalloonJobSettingControl;
        #endregion

        #region デリゲート宣言

        /// <summary>
        /// SwitchShowBalloonJobSettingControlイベントにバインドするメソッドの型を表すデリゲート
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        public delegate void SwitchShowBalloonJobSettingControlEventHandler(object sender, System.EventArgs e);

        /// <summary>
        /// HideBalloonJobSettingControlEventHandlerイベントにバインドするメソッドの型を表すデリゲート
        /// </summary>
        /// <param name="sender">イベント送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        public delegate void HideBalloonJobSettingControlEventHandler(object sender, System.EventArgs e);

        #endregion

        #region 公開プロパティ

        /// <summary>
        /// ジョブ基本情報を取得/設定します。
        /// </summary>
        public JobInfomation Infomation
        {
            get;
            set;
        }

        /// <summary>
        /// ハンドシェイクトリガ条件IDを取得/設定します。
        /// </summary>
        public ushort HandshakeConditionID
        {
            get;
            set;
        }

        /// <summary>
        /// このページを管理する画面部品の情報を管理者からセットされます。
        /// </summary>
        public System.Collections.Generic.List<GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageControl.ControlField> ControlField
        {
            set
            {
                m_control.AddRange(value);
            }
        }

        /// <summary>
        /// ジョブ設定ページ状態を設定します。
        /// </summary>
        public JobSettingState SettingState
        {
            private get;
            set;
        }
        #endregion

        #region 公開メソッド

        /// <summary>
        /// 説明文表示依頼
        /// </summary>
        public override void SwitchShowBalloon()
        {
            System.EventArgs e = new System.EventArgs();
            SwitchShowBalloonJobSettingControl(this, e);
        }

        /// <summary>
        /// 説明文非表示依頼
        /// </summary>
        public override void HideBalloon()
        {
            System.EventArgs e = new System.EventArgs();
            HideBalloonJobSettingControl(this, e);
        }

        /// <summary>
        /// モードレスポップアップ機能の画面項目へのカーソルポジション機能で必要となる構成要素からエラー箇所を検索するキーを生成します。
        /// </summary>
        /// <returns>モードレスポップアップ機能の画面項目へのカーソルポジション機能で必要となる検索キー</returns>
        public override System.Collections.Generic.List<GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageControl.FormKeys> GetErrorFromData()
        {
            return new System.Collections.Generic.List<GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageControl.FormKeys>
            {
                new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageControl.FormKeys(
                    string.Format(@"{0,0:X}_{1}_{2}", 272, Infomation.ID, HandshakeConditionID)),
                new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageControl.FormKeys(
                    string.Format(@"{0,0:X}_{1}", 256, Infomation.ID)),
             };
        }
        #endregion

        #region 保護されたメソッド

        /// <summary>
        /// 表示データ初期化
        /// </summary>
        private void Initialize()
        {
            m_ignoreSelectionChanged = false;

            // 組み合わせ条件コンボボックスリスト作成
            JobCommon.SetComboCombinationType(m_comboCombinationType);
            m_comboCombinationType.SelectedValue = (ushort)1;
            m_combinationType = 1;

            // 結合条件コンボボックスリスト作成
            JobCommon.SetComboJoinCondition(m_comboJoinCondition, 0);
            m_comboJoinCondition.SelectedValue = (ushort)1;

            // トリガ動作コンボボックスリスト作成
            JobCommon.SetSettingComboTriggerBuffering(m_triggerBufferingComboBox);
            m_triggerBufferingComboBox.SelectedValue = (ushort)0;

            // 条件の種別コンボボックスリスト作成
            JobCommon.SetComboConditionType(m_columnJobTriggerConditionKind);

            // トリガ定義用データの初期化
            this.InitializeGridTrigger();
  
            // ハンドシェイク用データの初期化
            this.InitializeGridHandshake();

            // 画面構成管理
            m_control = new System.Collections.Generic.List<GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageControl.ControlField>()
            {
                new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageControl.ControlField("TRG_BUF_FG", m_triggerBufferingComboBox),
                new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageControl.ControlField("TRG_CMBNTN_CD",m_comboCombinationType),
                new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageControl.ControlField("TRG_JN_CD",m_comboJoinCondition),
                new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageControl.ControlField(string.Empty,m_gridTrigger),
                new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageControl.ControlField(string.Empty,m_gridHandshake),
            };
        }

        /// <summary>
        /// トリガ定義表示用データ初期化
        /// </summary>
        private void InitializeGridTrigger()
        {
            // 表示項目設定
            // 非表示の項目
            m_columnJobTriggerOrder.DataPropertyName = "ODR";
            m_columnJobTriggerSort.DataPropertyName = "VALID";
            // 複雑な表示内容の項目
            m_columnJobTriggerConditionKind.DataPropertyName = "CND_TYP_CD";
            m_columnJobTriggerConditionDetail.DataPropertyName = "CONDITION_DETAIL";
            m_columnJobTriggerContent.DataPropertyName = "CONTENT";

            // テーブル準備
            m_tableTrigger = new System.Data.DataTable();
            // 非表示の項目
            m_tableTrigger.Columns.Add("ODR", typeof(System.UInt16));
            m_tableTrigger.Columns.Add("ROW", typeof(System.Data.DataRow));
            m_tableTrigger.Columns.Add("VALID", typeof(System.UInt16));
            // 複雑な表示内容の項目
            m_tableTrigger.Columns.Add("CND_TYP_CD", typeof(System.UInt16));
            m_tableTrigger.Columns.Add("CONDITION_DETAIL", typeof(System.String));
            m_tableTrigger.Columns.Add("CONTENT", typeof(System.String));
            m_tableTrigger.Columns.Add("CND_ID", typeof(System.UInt16));

            // ビューの初期化
            m_viewTrigger = new System.Data.DataView(m_tableTrigger);

            // データ支援クラス作成
            m_gridAssistTrigger = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridViewAssist(
                m_gridTrigger,
                m_viewTrigger);
            m_gridAssistTrigger.ColumnOrder = m_columnJobTriggerOrder;
            m_gridAssistTrigger.SwapRow = this.SwapRow;

            m_gridTrigger.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
        }

        /// <summary>
        /// 保持データから表示データに変換したものを取得します。
        /// </summary>
        public override void FlushData()
        {
            ViewToData();
        }

        /// <summary>
        /// データ取得時に表示を整えます。
        /// </summary>
        public override void LoadData()
        {
            DataToView();
        }

        /// <summary>
        /// ハンドシェイク用データの初期化
        /// </summary>
        private void InitializeGridHandshake()
        {
            m_gridHandshake.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;

            // 表示項目設定
            // アドレスと値型用の項目
            m_columnJobTriggerHandshakeStartReqData.DataPropertyName = "UI_STR_DATA";
            m_columnJobTriggerHandshakeStartReqDataType.DataPropertyName = "UI_STR_DATA_TYPE";
            m_columnJobTriggerHandshakeEndResData.DataPropertyName = "UI_END_DATA";
            m_columnJobTriggerHandshakeEndResDataType.DataPropertyName = "UI_END_DATA_TYPE";

            // テーブル準備
            m_tableHandshake = new System.Data.DataTable();
            // 非表示の項目
            m_tableHandshake.Columns.Add("ROW", typeof(System.Data.DataRow));
            // 複雑な表示内容の項目
            m_tableHandshake.Columns.Add("UI_STR_DATA", typeof(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data));
            m_tableHandshake.Columns.Add("UI_STR_DATA_TYPE", typeof(System.UInt16));
            m_tableHandshake.Columns.Add("UI_END_DATA", typeof(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data));
            m_tableHandshake.Columns.Add("UI_END_DATA_TYPE", typeof(System.UInt16));
            m_tableHandshake.Columns.Add("CND_ID", typeof(System.UInt16));

            // ビューの初期化
            m_viewHandshake = new System.Data.DataView(m_tableHandshake);

            // データ支援クラス作成
            m_gridAssistHandshake = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridViewAssist(
                m_gridHandshake,
                m_viewHandshake);

            m_gridAssistHandshake.PasteCell = this.PasteCellHandshake;
            m_gridAssistHandshake.ClearCell = this.ClearCellHandshake;
            m_gridAssistHandshake.ClearRow = this.ClearRowHandshake;

            // データの初期化
            m_tableHandshake.Rows.Add(new object[] { });
            m_tableHandshake.Rows.Add(new object[] { });
            m_gridHandshake.RowCount = m_tableHandshake.Rows.Count;

            // データコンボボックスのタイトル設定
            JobCommon.SetComboDataType(m_columnJobTriggerHandshakeEndResDataType);
            JobCommon.SetComboDataType(m_columnJobTriggerHandshakeStartReqDataType);

        }

        /// <summary>
        /// 文字列を表示器に設定します。
        /// </summary>
        /// <remarks>
        /// 文字列が追加された際には、このメソッドを実装することにより表示器で使われる文字列を変更できます。
        /// </remarks>
        public override void LoadResource()
        {
            System.Resources.ResourceManager rm = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;
            GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.ResourceHelper.LoadResource(rm, this);
            GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.ResourceHelper.LoadResource(rm, this, m_menu);
            m_gridTrigger.TopLeftHeaderCell.Value = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_m_gridTrigger_TopLeft;
            GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.ResourceHelper.LoadResource(rm, this, m_menuHandshake);
            ushort triggerType = (ushort)m_comboCombinationType.SelectedValue;
            ushort condition = (ushort)m_comboJoinCondition.SelectedValue;
            // 組み合わせ条件変更
            SetTriggerInfomation(triggerType, condition);
            ushort triggerBuffering = (ushort)m_triggerBufferingComboBox.SelectedValue;
            // トリガ動作情報変更
            this.SetTriggerBufExplanation(triggerBuffering);

            // 前提の画像設定
            m_orMultiPictureBox.Image = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.TriggerPremise1stLimit;
            m_andMultiPictureBox.Image = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.TriggerPremise1stLimit;
        }

        /// <summary>
        /// ページが表示される際この動作が実行される。
        /// </summary>
        /// <param name="pageData">引き継がれてきたデータ</param>
        public override void EnterPage(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageData pageData)
        {
            m_tableTrigger.Rows.Clear();
            // 条件リストの生成
            this.CreateDataTriggerList();

            // テーブル
            m_tableHandshake.Rows.Clear();
            // ハンドシェイクリストの生成
            this.CreateDataHandshakeList();

            DataToView();
            m_editing = false;
        }

        /// <summary>
        /// トリガ定義のデータリストを生成します
        /// </summary>
        private void CreateDataTriggerList()
        {
            for (int i = 0; i < 2; i++)
            {
                ushort order = (ushort)(i + 1);
                // 空行をテーブルへ格納
                m_tableTrigger.Rows.Add(new object[] { order, System.DBNull.Value, (ushort)0 });
            }

            // トリガ定義の行数の設定
            m_gridTrigger.RowCount = m_tableTrigger.Rows.Count;
        }

        /// <summary>
        /// トリガ定義の条件リストを初期値にします。
        /// </summary>
        private void EraseDataTriggerList()
        {
            for (int i = 0; i < 2; i++)
            {
                ushort order = (ushort)(i + 1);
                System.Data.DataRow row = m_tableTrigger.Rows[i];
                row.ItemArray = new object[] { order, System.DBNull.Value, (ushort)0, (ushort)65535, string.Empty, string.Empty, 0 };
            }
        }

        /// <summary>
        /// ハンドシェイクのデータリストを生成します
        /// </summary>
        private void CreateDataHandshakeList()
        {
            for (int i = 0; i < 2; i++)
            {
                // 空行をテーブルへ格納
                m_tableHandshake.Rows.Add(new object[] { });
            }

            // ハンドシェイクの行数の設定
            m_gridHandshake.RowCount = m_tableHandshake.Rows.Count;
        }

        /// <summary>
        /// ハンドシェイクのデータリストを初期値にします。
        /// </summary>
        private void EraseDataHandshake()
        {
            for (int i = 0; i < 2; i++)
            {
                System.Data.DataRow row = m_tableHandshake.Rows[i];
                row.ItemArray = new object[]
                    { 
                        System.DBNull.Value,
                        GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data.Empty,
                        (ushort)0,
                        GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data.Empty,
                        (ushort)0,
                        0,
                    };
            }
        }

        /// <summary>
        /// データを取得し表示用に変換します
        /// </summary>
        private void DataToView()
        {
            if (m_dataHelper != null)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }

            //データ支援クラス作成
            m_dataHelper = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataHelper();

            //データの取得
            GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.TriggerConditionFormIF.GetData(Infomation.ID, out m_dataSet);

            // 画面に設定する値の初期化
            this.EraseDataTriggerList();
            this.EraseDataHandshake();

            // ジョブ情報（ジョブ提供情報）
            System.Data.DataTable provisionData = m_dataSet.Tables[@"JOBS_INFO"];
            if (null != provisionData && 1 == provisionData.Rows.Count)
            {
                System.Data.DataRow provisionRow = provisionData.Rows[0];
                // ジョブ名称
                Infomation.JobName = (string)provisionRow["JB_NM"];
                // コメント
                Infomation.Comment = (string)provisionRow["CMMNT"];
            }

            // ジョブ情報（ジョブ条件情報）
            System.Data.DataTable conditionData = m_dataSet.Tables[@"JOBS_CONDITION"];
            if (null != conditionData && 1 == conditionData.Rows.Count)
            {
                System.Data.DataRow conditionRow = conditionData.Rows[0];
                // トリガ動作
                SetTriggerBuffer((ushort)conditionRow["TRG_BUF_FG"]);
                // 組み合わせ条件
                SetCombinationType((ushort)conditionRow["TRG_CMBNTN_CD"]);
                // 結合条件
                SetJoinCondition((ushort)conditionRow["TRG_JN_CD"]);
            }

            // ジョブ条件リスト
            System.Data.DataTable blTable = m_dataSet.Tables["JOBS_CONDITION_LIST"];
            if (null != blTable)
            {
                foreach (System.Data.DataRow blRow in blTable.Rows)
                {
                    ushort deleteFlag = (ushort)blRow["DLT_FG"];
                    if (0 != deleteFlag)
                    {
                        continue;
                    }

                    ushort blConditionType = (ushort)blRow["CND_TYP_CD"];

                    // ハンドシェイクの場合はトリガ定義に表示しない。
                    if (5 == blConditionType)
                    {
                        // ハンドシェイク
                        SetHandshake(blRow);
                    }
                    else
                    {
                        // トリガ定義
                        ushort order = (ushort)blRow["ODR"];
                        int rowIndex = order - 1;
                        System.Data.DataRow uiRow = m_tableTrigger.Rows[rowIndex];

                        // 条件の種別
                        ushort combinationType = (ushort)m_comboCombinationType.SelectedValue;
                        uiRow.ItemArray =
                            new object[] 
                            {                           
                                order,
                                blRow,
                                (ushort)1,
                                JobCommon.BL2UIConditionType(blConditionType, combinationType, order),
                                SetDetailType(blRow),
                                SetContent(blRow),
                                blRow["CND_ID"],
                            };
                    }
                }
            }

            // ヘッダ変更
            SetRowHeaderTrigger();
            // ヘッダ変更
            SetRowHeaderHandshake();
            m_gridTrigger.Invalidate();
            m_gridHandshake.Invalidate();
            // 移動ボタントの活性/非活性変更
            this.ChangeButtonEnable();
        }

        /// <summary>
        /// ハンドシェイク条件情報をUIテーブルに設定します
        /// </summary>
        /// <param name="blRow">ジョブ条件リスト情報</param>
        private void SetHandshake(System.Data.DataRow blRow)
        {
            ushort conditionID = (ushort)blRow["CND_ID"];

            System.Data.DataTable handShakeTable = m_dataSet.Tables["TRG_HNDSHK"];
            System.Data.DataRow[] rows = handShakeTable.Select(string.Format(@"{0}='{1}'", @"CND_ID", conditionID));
            if (1 == rows.Length)
            {
                System.Data.DataRow blHandshakeRow = rows[0];

                // ハンドシェイク条件IDを画面変数に設定
                this.HandshakeConditionID = conditionID;
                // 表示用変数(ハンドシェイクCommand)
                System.Data.DataRow uiHandShakeCommandRow = m_tableHandshake.Rows[0];

                // ハンドシェイク通信要求点データ
                ushort blStrReqClass = (ushort)blHandshakeRow["STRT_REQ_CLS_CD"];
                ushort blStrReqTag = (ushort)blHandshakeRow["STRT_REQ_DT_TG_ID"];
                ushort blStrReqDataNo = (ushort)blHandshakeRow["STRT_REQ_DT_ID"];
                GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data uiStrData = m_dataHelper.MakeData(blStrReqClass, blStrReqTag, blStrReqDataNo, 0, string.Empty);
                ushort uiStrType = m_dataHelper.GetDisplayDataType(uiStrData, 0);

                // ハンドシェイク通信応答点データ
                ushort blResClass = (ushort)blHandshakeRow["END_RES_CLS_CD"];
                ushort blResTag = (ushort)blHandshakeRow["END_RES_DT_TG_ID"];
                ushort blResDataNo = (ushort)blHandshakeRow["END_RES_DT_ID"];
                GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data uiEndData = m_dataHelper.MakeData(blResClass, blResTag, blResDataNo, 0, string.Empty);
                ushort uiEndType = m_dataHelper.GetDisplayDataType(uiEndData, 0);

                uiHandShakeCommandRow.ItemArray =
                            new object[] 
                            {                           
                                blRow,
                                uiStrData,
                                uiStrType,
                                uiEndData,
                                uiEndType,
                                conditionID,
                            };

                // 表示用変数(ハンドシェイクRobot)
                uiHandShakeCommandRow = m_tableHandshake.Rows[1];

                // ハンドシェイク通信要求点データ
                blStrReqClass = (ushort)blHandshakeRow["STRT_REQ2_CLS_CD"];
                blStrReqTag = (ushort)blHandshakeRow["STRT_REQ2_DT_TG_ID"];
                blStrReqDataNo = (ushort)blHandshakeRow["STRT_REQ2_DT_ID"];
                uiStrData = m_dataHelper.MakeData(blStrReqClass, blStrReqTag, blStrReqDataNo, 0, string.Empty);
                uiStrType = m_dataHelper.GetDisplayDataType(uiStrData, 0);

                // ハンドシェイク通信応答点データ
                blResClass = (ushort)blHandshakeRow["END_RES2_CLS_CD"];
                blResTag = (ushort)blHandshakeRow["END_RES2_DT_TG_ID"];
                blResDataNo = (ushort)blHandshakeRow["END_RES2_DT_ID"];
                uiEndData = m_dataHelper.MakeData(blResClass, blResTag, blResDataNo, 0, string.Empty);
                uiEndType = m_dataHelper.GetDisplayDataType(uiEndData, 0);

                uiHandShakeCommandRow.ItemArray =
                            new object[] 
                            {                           
                                blRow,
                                uiStrData,
                                uiStrType,
                                uiEndData,
                                uiEndType,
                                conditionID,
                            };
            }
        }

        /// <summary>
        /// 詳細欄を作成し設定します
        /// </summary>
        /// <param name="blRow">ファイル保持データ</param>
        /// <returns>作成した詳細欄値</returns>
        private string SetDetailType(System.Data.DataRow blRow)
        {
            string detailType = string.Empty;

            ushort conditionID = (ushort)blRow["CND_ID"];
            ushort conditionType = (ushort)blRow["CND_TYP_CD"];
            if (3 == conditionType)
            {
                System.Data.DataTable timerTable = m_dataSet.Tables["TRG_CYCL"];
                System.Data.DataRow[] timerRows = timerTable.Select(string.Format(@"{0}='{1}'", @"CND_ID", conditionID));
                if (1 == timerRows.Length)
                {
                    System.Data.DataRow timerRow = timerRows[0];
                    ushort cycleType = (ushort)timerRow["CYCL_TYP_CD"];
                    if (2 == cycleType)
                    {
                        // タイマ監視（時計）
                        detailType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_DetailType_Clock;
                    }
                    else
                    {
                        // タイマ監視（秒周期）
                        detailType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_DetailType_Timer;
                    }
                }
            }
            else if (4 == conditionType)
            {
                System.Data.DataTable timerTable = m_dataSet.Tables["TRG_UNT"];
                System.Data.DataRow[] timerRows = timerTable.Select(string.Format(@"{0}='{1}'", @"CND_ID", conditionID));
                if (1 == timerRows.Length)
                {
                    System.Data.DataRow timerRow = timerRows[0];
                    ushort unitState = (ushort)timerRow["UNT_STT_CD"];
                    if (2 == unitState)
                    {
                        // ユニット状態（CPU）
                        detailType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_DetailType_CPU;
                    }
                    else
                    {
                        // ユニット状態（MES）
                        detailType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_DetailType_MES;
                    }
                }
            }
            else
            {
                // 上記以外
                detailType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_DetailType_None;
            }

            return detailType;
        }

        /// <summary>
        /// 内容欄を作成し設定します
        /// </summary>
        /// <param name="blRow">ファイル保持データ</param>
        /// <returns>作成した内容欄値</returns>
        private string SetContent(System.Data.DataRow blRow)
        {
            string content = string.Empty;

            ushort conditionID = System.Data.DataRowExtensions.Field<ushort>(blRow, "CND_ID");
            ushort conditionType = System.Data.DataRowExtensions.Field<ushort>(blRow, "CND_TYP_CD");
            if (1 == conditionType)
            {
                // 監視
                content = MakeContentValueWatch(conditionID);
            }
            else if (6 == conditionType)
            {
                // 値変化
                content = MakeContentValueChanged(conditionID);
            }
            else if (2 == conditionType)
            {
                // 固定時刻
                bool result = JobCommon.IsEventRow((ushort)m_comboCombinationType.SelectedValue, (ushort)blRow["ODR"]);
                content = MakeContentFixedTime(conditionID, result);
            }
            else if (3 == conditionType)
            {
                // タイマ監視
                content = MakeContentCycle(conditionID);
            }
            else if (4 == conditionType)
            {
                // ユニット状態
                content = MakeContentUnitState(conditionID);
            }
            else if (5 == conditionType)
            {
                // ハンドシェイク
                content = MakeContentHandshake(conditionID);
            }

            return content;
        }

        /// <summary>
        /// 内容欄値を作成し監視値条件テーブルから取得したデータを設定します。
        /// </summary>
        /// <param name="conditionID">トリガ条件ID</param>
        /// <returns>生成した内容欄値</returns>
        private string MakeContentValueWatch(ushort conditionID)
        {
            string content = string.Empty;

            System.Data.DataTable valueWatchTable = m_dataSet.Tables["TRG_MNTR"];
            System.Data.DataRow[] valueWatchRows = valueWatchTable.Select(string.Format(@"{0}='{1}'", @"CND_ID", conditionID));
            if (1 == valueWatchRows.Length)
            {
                System.Data.DataRow valueWatchRow = valueWatchRows[0];
                ushort targetClassType = (ushort)valueWatchRow["TRGT_CLS_CD"];
                ushort targetTagID = (ushort)valueWatchRow["TRGT_DT_TG_ID"];
                ushort targetID = (ushort)valueWatchRow["TRGT_DT_ID"];
                GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data uitarget = m_dataHelper.MakeData(targetClassType, targetTagID, targetID, 0, string.Empty);

                // 比較対象データ
                ushort compareingClassType = (ushort)valueWatchRow["CMPRNG_CLS_CD"];
                ushort compareingTagID = (ushort)valueWatchRow["CMPRNG_DT_TG_ID"];
                ushort compareingDataNo = (ushort)valueWatchRow["CMPRNG_DT_ID"];
                ushort compareingArrayNo = (ushort)valueWatchRow["CMPRNG_DT_TYP_CD"];
                string compareingCnst = (string)valueWatchRow["CMPRNG_CNST"];
                GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data uiCompareingData = m_dataHelper.MakeData(compareingClassType, compareingTagID, compareingDataNo, compareingArrayNo, compareingCnst);

                // 比較方法
                string compareingType = string.Empty;
                ushort blCompareingType = (ushort)valueWatchRow["CMPRNG_TYP_CD"];
                if (1 == blCompareingType)
                {
                    // 比較条件（＝）
                    compareingType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_CompairingType_Equal;
                }
                else if (2 == blCompareingType)
                {
                    // 比較条件（≠）
                    compareingType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_CompairingType_NotEqual;
                }
                else if (3 == blCompareingType)
                {
                    // 比較条件（＞）
                    compareingType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_CompairingType_Greater;
                }
                else if (4 == blCompareingType)
                {
                    // 比較条件（＜）
                    compareingType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_CompairingType_Less;
                }
                else if (5 == blCompareingType)
                {
                    // 比較条件（≧）
                    compareingType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_CompairingType_GreaterEqual;
                }
                else if (6 == blCompareingType)
                {
                    // 比較条件（≦）
                    compareingType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_CompairingType_LessEqual;
                }

                content = string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_ValueWatch, uitarget, compareingType, uiCompareingData);
            }

            return content;
        }

        /// <summary>
        /// 値変化条件テーブルから取得したデータを設定します。
        /// </summary>
        /// <param name="conditionID">トリガ条件ID</param>
        /// <returns>生成した値変化</returns>
        private string MakeContentValueChanged(ushort conditionID)
        {
            string content = string.Empty;

            System.Data.DataTable valueChangedTable = m_dataSet.Tables["TRG_VLCG"];
            System.Data.DataRow[] valueChangedRows = valueChangedTable.Select(string.Format(@"{0}='{1}'", @"CND_ID", conditionID));
            if (1 == valueChangedRows.Length)
            {
                System.Data.DataRow valueChangedRow = valueChangedRows[0];
                ushort targetClassType = System.Data.DataRowExtensions.Field<ushort>(valueChangedRow, "TRGT_CLS_CD");
                ushort targetTagID = System.Data.DataRowExtensions.Field<ushort>(valueChangedRow, "TRGT_DT_TG_ID");
                ushort targetID = System.Data.DataRowExtensions.Field<ushort>(valueChangedRow, "TRGT_DT_ID");
                GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data uitarget = m_dataHelper.MakeData(targetClassType, targetTagID, targetID, 0, string.Empty);

                content = uitarget.ToString();
            }

            return content;
        }

        /// <summary>
        /// 固定時刻条件テーブルから取得したデータを設定します
        /// </summary>
        /// <param name="conditionID">トリガ条件ID</param>
        /// <param name="isEventLow">イベント判定</param>
        /// <returns>生成した固定時刻</returns>
        private string MakeContentFixedTime(ushort conditionID, bool isEventLow)
        {
            string content = string.Empty;

            System.Collections.Generic.List<string> parent = new System.Collections.Generic.List<string>();

            System.Data.DataTable fixedTimeTable = m_dataSet.Tables["TRG_APPNT"];
            System.Data.DataRow[] fixedTimeRows = fixedTimeTable.Select(string.Format(@"{0}='{1}'", @"CND_ID", conditionID));
            if (1 == fixedTimeRows.Length)
            {
                System.Data.DataRow fixedTimeRow = fixedTimeRows[0];
                ushort appointType = (ushort)fixedTimeRow["APP_TYP_CD"];
                if (2 != appointType)
                {
                    // 時分の開始
                    short startHour = (short)fixedTimeRow["UP_OFF_HR"];
                    short startMin = (short)fixedTimeRow["UP_OFF_MIN"];
                    short startSec = (short)fixedTimeRow["UP_OFF_SEC"];
                    string startTime = MakeContentTime(startHour, startMin, startSec);

                    if (isEventLow)
                    {
                        // イベントの場合
                        parent.Add(string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_FixedTime_Event, startTime));
                    }
                    else
                    {
                        // トリガ・前提
                        // 時分の終了
                        short endHour = (short)fixedTimeRow["DWN_OFF_HR"];
                        short endMin = (short)fixedTimeRow["DWN_OFF_MIN"];
                        short endSec = (short)fixedTimeRow["DWN_OFF_SEC"];
                        string endTime = MakeContentTime(endHour, endMin, endSec);

                        parent.Add(string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_FixedTime_Start, startTime));
                        parent.Add(string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_FixedTime_End, endTime));
                    }
                }

                // 月
                short blMonth = (short)fixedTimeRow["MNTH"];
                if (-1 != blMonth)
                {
                    parent.Add(string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_Month, blMonth));
                }

                // 日
                short blDay = (short)fixedTimeRow["DATE"];
                if (99 == blDay)
                {
                    parent.Add(string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_Day, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_Day_Last));
                }
                else if (-1 != blDay)
                {
                    parent.Add(string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_Day, blDay));
                }

                // 週
                short blWeek = (short)fixedTimeRow["WEEK"];
                if (-1 == blDay
                    && -1 != blWeek)
                {
                    parent.Add(string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_Week, MakeContentWeek(blWeek)));
                }

                // 曜日
                ushort blWeekdays = (ushort)fixedTimeRow["DAY"];
                if (-1 == blDay
                    && 0 < blWeekdays
                    && 127 != (blWeekdays & 127))
                {
                    parent.Add(string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_DayOfWeek, MakeContentDayOfWeek(blWeekdays)));
                }
            }

            foreach (string child in parent)
            {
                content = content + child + GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.String_Delimiter_Comma;
            }

            if (!string.IsNullOrEmpty(content))
            {
                // 上記処理で生成された最後のカンマを削除する
                content = content.TrimEnd(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.String_Delimiter_Comma.ToCharArray());
            }
            else
            {
                // 表示内容がない場合は「－」表示
                content = "-";
            }

            return content;
        }

        /// <summary>
        /// 生成した周期条件
        /// </summary>
        /// <param name="conditionID">トリガ条件ID</param>
        /// <returns>生成した内容欄値</returns>
        private string MakeContentCycle(ushort conditionID)
        {
            string content = string.Empty;

            System.Data.DataTable cycleTable = m_dataSet.Tables["TRG_CYCL"];
            System.Data.DataRow[] cycleRows = cycleTable.Select(string.Format(@"{0}='{1}'", @"CND_ID", conditionID));
            if (1 == cycleRows.Length)
            {
                System.Data.DataRow cycleRow = cycleRows[0];
                ushort cycleType = (ushort)cycleRow["CYCL_TYP_CD"];
                if (2 == cycleType)
                {
                    ushort intervalTime = (ushort)cycleRow["INTVL_TM"];
                    ushort intervalUnit = (ushort)cycleRow["INTVL_TM_CD"];
                    string interval = MakeContentInterval(intervalTime, intervalUnit);

                    short startHour = (short)(ushort)cycleRow["BS_HR"];
                    short startMin = (short)(ushort)cycleRow["BS_MIN"];
                    short startSec = (short)(ushort)cycleRow["BS_SEC"];
                    string start = MakeContentTime(startHour, startMin, startSec);

                    content = string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_Cycle_Clock, interval, start);
                }
                else
                {
                    ushort second = (ushort)cycleRow["CYCL_TM"];
                    string timer = string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_SecondCycle, second);
                    content = string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_Cycle_Timer, timer);
                }
            }

            return content;
        }

        /// <summary>
        /// 周期-インターバルの時間単位
        /// </summary>
        /// <param name="intervalTime">実行間隔時間</param>
        /// <param name="intervalUnit">実行間隔単位コード</param>
        /// <returns>実行間隔時間単位</returns>
        private string MakeContentInterval(ushort intervalTime, ushort intervalUnit)
        {
            string interval = string.Empty;

            if (3 == intervalUnit)
            {
                // 時指定
                interval = string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_HourCycle, intervalTime);
            }
            else if (2 == intervalUnit)
            {
                // 分指定
                interval = string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_MinuteCycle, intervalTime);
            }
            else
            {
                // 秒指定
                interval = string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_SecondCycle, intervalTime);
            }

            return interval;
        }

        /// <summary>
        /// 時分秒（表示形式変換）
        /// </summary>
        /// <param name="hour"> 時指定</param>
        /// <param name="minute"> 分指定</param>
        /// <param name="second"> 秒指定</param>
        /// <returns>表示形式に変換した内容欄の時間値</returns>
        private string MakeContentTime(short hour, short minute, short second)
        {
            string time = string.Empty;

            string startHour = string.Empty;
            if (-1 == hour)
            {
                startHour = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_Hour_Every;
            }
            else
            {
                startHour = hour.ToString(@"00");
            }

            string startMin = string.Empty;
            if (-1 == minute)
            {
                startMin = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_Minute_Every;
            }
            else
            {
                startMin = minute.ToString(@"00");
            }

            string startSec = second.ToString(@"00");

            time = string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_Time, startHour, startMin, startSec);

            return time;
        }

        /// <summary>
        /// ユニット状態条件テーブルから取得したデータを設定します
        /// </summary>
        /// <param name="conditionID">トリガ条件ID</param>
        /// <returns>生成した内容欄値</returns>
        private string MakeContentUnitState(ushort conditionID)
        {
            string content = string.Empty;

            System.Data.DataTable unitStateTable = m_dataSet.Tables["TRG_UNT"];
            System.Data.DataRow[] unitStateRows = unitStateTable.Select(string.Format(@"{0}='{1}'", @"CND_ID", conditionID));
            if (1 == unitStateRows.Length)
            {
                System.Data.DataRow unitStateRow = unitStateRows[0];
                ushort unitState = (ushort)unitStateRow["UNT_STT_CD"];
                if (2 == unitState)
                {
                    // CPU
                    string changeState;

                    ushort blChangeState = (ushort)unitStateRow["CHNG_STT_CD"];
                    if (2 == blChangeState)
                    {
                        changeState = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_Run;
                    }
                    else if (3 == blChangeState)
                    {
                        changeState = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_Pause;
                    }
                    else
                    {
                        changeState = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_Stop;
                    }

                    content = string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_UnitState_CPU, changeState);
                }
                else
                {
                    // MES
                    string stausStartJob;
                    if (1 != (ushort)unitStateRow["STRT_JB_FG"])
                    {
                        stausStartJob = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_MES_OFF;
                    }
                    else
                    {
                        stausStartJob = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_MES_ON;
                    }

                    string stausResumeJob;
                    if (1 != (ushort)unitStateRow["RSTRT_JB_FG"])
                    {
                        stausResumeJob = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_MES_OFF;
                    }
                    else
                    {
                        stausResumeJob = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_MES_ON;
                    }

                    content = string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_UnitState_MES, stausStartJob, stausResumeJob);
                }
            }

            return content;
        }

        /// <summary>
        /// ハンドシェイク条件テーブルから取得したデータを設定します
        /// </summary>
        /// <param name="conditionID">トリガ条件ID</param>
        /// <returns>生成した内容欄値</returns>
        private string MakeContentHandshake(ushort conditionID)
        {
            string content = string.Empty;

            System.Data.DataTable handShakeTable = m_dataSet.Tables["TRG_HNDSHK"];
            System.Data.DataRow[] handShakeRows = handShakeTable.Select(string.Format(@"{0}='{1}'", @"CND_ID", conditionID));
            if (1 == handShakeRows.Length)
            {
                System.Data.DataRow handShakeRow = handShakeRows[0];

                // 開始要求点
                ushort startReqClass = (ushort)handShakeRow["STRT_REQ_CLS_CD"];
                ushort startReqTag = (ushort)handShakeRow["STRT_REQ_DT_TG_ID"];
                ushort startReqDataNo = (ushort)handShakeRow["STRT_REQ_DT_ID"];
                GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data uiStartReqData = m_dataHelper.MakeData(startReqClass, startReqTag, startReqDataNo, 0, string.Empty);

                // 終了応答点
                ushort endResClass = (ushort)handShakeRow["END_RES_CLS_CD"];
                ushort endResTag = (ushort)handShakeRow["END_RES_DT_TG_ID"];
                ushort endResDataNo = (ushort)handShakeRow["END_RES_DT_ID"];

                GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data uiEndResData = m_dataHelper.MakeData(endResClass, endResTag, endResDataNo, 0, string.Empty);

                content = string.Format(
                         GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_Handshake,
                         uiStartReqData,
                         uiEndResData);

            }

            return content;
        }

        /// <summary>
        /// 週
        /// </summary>
        /// <param name="week">週</param>
        /// <returns>週データ</returns>
        private string MakeContentWeek(short week)
        {
            string content = string.Empty;

            if (1 == week)
            {
                content = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_Week_One;
            }
            else if (2 == week)
            {
                content = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_Week_Two;
            }
            else if (3 == week)
            {
                content = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_Week_Three;
            }
            else if (4 == week)
            {
                content = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_Week_Four;
            }
            else if (9 == week)
            {
                content = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_Week_Last;
            }

            return content;
        }

        /// <summary>
        /// 曜日
        /// </summary>
        /// <param name="dayOfWeek">曜日</param>
        /// <returns>生成した曜日</returns>
        private string MakeContentDayOfWeek(ushort dayOfWeek)
        {
            string content = string.Empty;

            int temp = dayOfWeek;
            if (System.Convert.ToBoolean(temp & 1))
            {
                content += GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_Week_Monday;
            }

            if (System.Convert.ToBoolean((temp >> 1) & 1))
            {
                content += GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_Week_Tuesday;
            }

            if (System.Convert.ToBoolean((temp >> 2) & 1))
            {
                content += GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_Week_Wednesday;
            }

            if (System.Convert.ToBoolean((temp >> 3) & 1))
            {
                content += GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_Week_Thursday;
            }

            if (System.Convert.ToBoolean((temp >> 4) & 1))
            {
                content += GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_Week_Friday;
            }

            if (System.Convert.ToBoolean((temp >> 5) & 1))
            {
                content += GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_Week_Saturday;
            }

            if (System.Convert.ToBoolean((temp >> 6) & 1))
            {
                content += GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_Content_Week_Sunday;
            }

            return content;
        }

        /// <summary>
        /// 画面の入力内容をデータに戻します。
        /// </summary>
        private void ViewToData()
        {
            // ジョブ情報（ジョブ提供情報）
            System.Data.DataTable provisionData = m_dataSet.Tables[@"JOBS_INFO"];
            if (null != provisionData && 1 == provisionData.Rows.Count)
            {
                System.Data.DataRow provisionRow = provisionData.Rows[0];
                // ジョブ名称
                provisionRow["JB_NM"] = Infomation.JobName;
                // コメント
                provisionRow["CMMNT"] = Infomation.Comment;
            }

            // ジョブ情報（ジョブ条件情報）
            System.Data.DataTable conditionData = m_dataSet.Tables[@"JOBS_CONDITION"];
            if (null != conditionData && 1 == conditionData.Rows.Count)
            {
                System.Data.DataRow conditionRow = conditionData.Rows[0];
                // トリガ動作
                conditionRow["TRG_BUF_FG"] = m_nextTriggerBuffering ?? m_triggerBufferingComboBox.SelectedValue;
                // 組み合わせ条件
                conditionRow["TRG_CMBNTN_CD"] = m_comboCombinationType.SelectedValue;
                // 結合条件
                conditionRow["TRG_JN_CD"] = m_comboJoinCondition.SelectedValue;
            }

            // ジョブ情報（トリガハンドシェイク情報）
            System.Data.DataTable handShakeTable = m_dataSet.Tables[@"TRG_HNDSHK"];
            if (null != handShakeTable && 1 == handShakeTable.Rows.Count)
            {
                System.Data.DataRow handShakeRow = handShakeTable.Rows[0];
                System.Data.DataRow modelHandShakeRow;

                // UIデータ保持部へ変更
                // 表示用変数(ハンドシェイクCommand)
                modelHandShakeRow = m_tableHandshake.Rows[0];

                // ハンドシェイク通信要求点データ
                GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data uiStrData = (GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data)modelHandShakeRow["UI_STR_DATA"];
                handShakeRow["STRT_REQ_CLS_CD"] = uiStrData.Category;
                handShakeRow["STRT_REQ_DT_TG_ID"] = uiStrData.Tag;
                handShakeRow["STRT_REQ_DT_ID"] = uiStrData.ID;

                // ハンドシェイク通信応答点データ
                GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data uiEndData = (GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data)modelHandShakeRow["UI_END_DATA"];
                handShakeRow["END_RES_CLS_CD"] = uiEndData.Category;
                handShakeRow["END_RES_DT_TG_ID"] = uiEndData.Tag;
                handShakeRow["END_RES_DT_ID"] = uiEndData.ID;

                // 表示用変数(ハンドシェイクRobot)
                modelHandShakeRow = m_tableHandshake.Rows[1];

                // ハンドシェイク通信要求点データ
                uiStrData = (GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data)modelHandShakeRow["UI_STR_DATA"];
                handShakeRow["STRT_REQ2_CLS_CD"] = uiStrData.Category;
                handShakeRow["STRT_REQ2_DT_TG_ID"] = uiStrData.Tag;
                handShakeRow["STRT_REQ2_DT_ID"] = uiStrData.ID;

                // ハンドシェイク通信応答点データ
                uiEndData = (GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data)modelHandShakeRow["UI_END_DATA"];
                handShakeRow["END_RES2_CLS_CD"] = uiEndData.Category;
                handShakeRow["END_RES2_DT_TG_ID"] = uiEndData.Tag;
                handShakeRow["END_RES2_DT_ID"] = uiEndData.ID;
            }

            GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.TriggerConditionFormIF.SetData(Infomation.ID, m_dataSet);
        }

        /// <summary>
        /// ページの移動が可能か判定し、可能な場合はデータ管理者に結果を教えます。
        /// </summary>
        /// <param name="pageData">引き継がれるデータ</param>
        /// <returns>移動可能であれば真、移動不可であれば偽</returns>
        public override bool CanLeavePage(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageData pageData)
        {
            // 移動結果
            bool result = true;
            // 入力Dataを投入
            this.ViewToData();

            if (null != pageData)
            {
                // ページ切替時
                result = CanLeavePageChange();
            }
            else
            {
                // OKボタン押下時
                if (GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageResult.OK == PageResult)
                {
                    result = CanLeavePageOK();
                }
                // Cancelボタン押下時
                else
                {
                    result = CanLeavePageCancel();
                }
            }

            return result;
        }

        /// <summary>
        /// ページ切替時の移動可能チェック
        /// </summary>
        /// <returns>データ設定OK</returns>
        private bool CanLeavePageChange()
        {
            bool result = true;

            result = this.CheckData();
            if (result)
            {
                JobPageState state = SettingState.GetPageState(JobCommon.JobPage.Trigger);
                state.Settled = true;

                SettingState.NotifyJobSettingStateChange();
            }

            return result;
        }

        /// <summary>
        /// OKボタン押下時の移動可能チェック
        /// </summary>
        /// <returns>データ設定OK</returns>
        private bool CanLeavePageOK()
        {
            bool result = true;

            result = this.CheckStatus();
            if (result)
            {
                result = this.CheckData();
            }

            if (result)
            {
                // 移動成功
                GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.TriggerConditionFormIF.Commit(Infomation.ID, m_dataSet);
            }

            return result;
        }

        /// <summary>
        /// Cancelボタン押下時の移動可能チェック
        /// </summary>
        /// <returns>データ設定OK</returns>
        private bool CanLeavePageCancel()
        {
            bool result = true;

            if (this.IsEditing())
            {
                string confirmMessage = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.JobTriggerControl_ConfirmCancel;
                System.Windows.Forms.DialogResult dialogResult = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowConfirm(this, confirmMessage, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxDefaultButton.Button2);
                if (System.Windows.Forms.DialogResult.OK != dialogResult)
                {
                    result = false;
                }
            }

            if (result)
            {
                GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.TriggerConditionFormIF.Cancel();
            }

            return result;
        }

        /// <summary>
        /// チェック
        /// </summary>
        /// <returns>true:正常 false:異常</returns>
        private bool CheckData()
        {
            bool result = true;
            System.Data.DataSet checkedResults;

            // ジョブ名重複チェック
            if (false == GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.TriggerConditionFormIF.CheckJobNameDuplicate(out checkedResults))
            {
                GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowError(this, checkedResults, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DefaultToolErrorMsg_0027);
                result = false;
            }
            // トリガバッファ整合性チェック
            else if (false == GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.TriggerConditionFormIF.CheckValidTriggerBuffering(Infomation.ID, out checkedResults))
            {
                GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowError(this, checkedResults,1, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DefaultToolErrorMsg_0040);
                result = false;
            }
            else if (false == GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.TriggerConditionFormIF.CheckTriggerAccessTypeCode(Infomation.ID, out checkedResults))
            {
                GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowError(this, checkedResults,1, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DefaultToolErrorMsg_0077);
                result = false;
            }

            if (m_panelTrigger_Handshake.Visible)
            {
                if (false == GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.TriggerConditionFormIF.CheckTriggerHandShake(Infomation.ID, this.HandshakeConditionID, out checkedResults))
                {
                    GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowError(this, checkedResults, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DefaultToolErrorMsg_0044);
                    result = false;
                }
                else if (!GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.TriggerConditionFormIF.CheckConditionTypeDataAccess(Infomation.ID, out checkedResults))
                {
                    GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowError(this, checkedResults, string.Empty);
                    result = false;
                }
            }

            // NGの場合フォーカスを移動させる
            if (!result)
            {
                this.SetFocus(checkedResults);
            }

            return result;
        }

        /// <summary>
        /// チェック
        /// </summary>
        /// <returns>true:OK false:NG</returns>
        private bool CheckStatus()
        {
            bool result = true;
            System.Data.DataSet checkedResults;

            if (false == GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.TriggerConditionFormIF.CheckJobStatusInfo(Infomation.ID, out checkedResults))
            {
                using (System.Data.DataTable contentTable = checkedResults.Tables["STATUS_CONTENT"])
                {
                    foreach (System.Data.DataRow dataRow in contentTable.Rows)
                    {
                        bool checkResult = (bool)dataRow["CHECK_RESULT"];

                        if (false == checkResult)
                        {
                            // エラーありの場合
                            if (1 == (ushort)dataRow["STATUS_CODE"])
                            {
                                GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowError(this, checkedResults, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DefaultToolErrorMsg_0022);
                                result = false;
                                break;
                            }
                            else if (2 == (ushort)dataRow["STATUS_CODE"])
                            {
                                GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowError(this, checkedResults, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DefaultToolErrorMsg_0023);
                                result = false;
                                break;
                            }
                            else if (15 == (ushort)dataRow["STATUS_CODE"])
                            {
                                GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowError(this, checkedResults, string.Empty);
                                result = false;
                                break;
                            }
                            else if (3 == (ushort)dataRow["STATUS_CODE"])
                            {
                                GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowError(this, checkedResults, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DefaultToolErrorMsg_0024);
                                result = false;
                                break;
                            }
                            else if (4 == (ushort)dataRow["STATUS_CODE"])
                            {
                                GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowError(this, checkedResults, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DefaultToolErrorMsg_0025);
                                result = false;
                                break;
                            }
                            else if (5 == (ushort)dataRow["STATUS_CODE"])
                            {
                                GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowError(this, checkedResults, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DefaultToolErrorMsg_0021);
                                result = false;
                                break;
                            }
                            else if (6 == (ushort)dataRow["STATUS_CODE"])
                            {
                                GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowError(this, checkedResults, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DefaultToolErrorMsg_0026);
                                result = false;
                                break;
                            }
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// ページ移動時に使い終わった資源を解放します。
        /// </summary>
        /// <param name="pageData">引き継がれるデータ</param>
        public override void LeavePage(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageData pageData)
        {
        }

        /// <summary>
        /// 編集中かどうかチェック
        /// </summary>
        /// <returns>「True」：編集中. 「False」：未編集</returns>
        public override bool IsEditing()
        {
            return m_editing | Infomation.IsEditingWizard | GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.TriggerConditionFormIF.IsUpdatedTransactionData();
        }

        /// <summary>
        /// トリガ動作の選択前イベント
        /// </summary>
        /// <param name="sender">イベントの発生基</param>
        /// <param name="e">イベント情報</param>
        private void SelectionChangingComboTriggerBuffering(object sender, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxSelectionChangingEventArgs e)
        {
            // トリガバッファ有効時のジョブ構成チェック
            m_nextTriggerBuffering = e.NextSelectedValue;
            bool result = this.CheckChangeTriggerBuffering();
            if (true == result)
            {
                ushort triggerBuffering = (ushort)e.NextSelectedValue;
                // トリガ動作情報変更
                this.SetTriggerBufExplanation(triggerBuffering);

                ViewToData();
                OnStatusChanged(System.EventArgs.Empty);
                m_editing = true;
            }
            else
            {
                m_nextTriggerBuffering = e.PrevSelectedValue;
                ViewToData();
                e.Cancel = true;
            }
            m_nextTriggerBuffering = null;
        }

        /// <summary>
        /// トリガバッファ変更時のチェックを行います
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckChangeTriggerBuffering()
        {
            bool result = true;

            ushort selectedTriggerBuffering = (ushort)(m_nextTriggerBuffering ?? m_triggerBufferingComboBox.SelectedValue);
            if (1 == selectedTriggerBuffering)
            {
                ViewToData();

                // 変更された値を反映させ、再チェックを行うため、
                // 変更された値を含んだデータから条件数を数えなおす
                System.Data.DataSet errors;
                if (!GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.TriggerConditionFormIF.CheckValidTriggerBuffering(Infomation.ID, out errors))
                {
                    // エラーダイアログ表示
                    GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowError(this, errors, 1, @"トリガバッファ有効時のジョブ構成不整合");
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// トリガ動作の値を設定します
        /// </summary>
        /// <param name="triggerBuffering">トリガ動作情報</param>
        private void SetTriggerBuffer(ushort triggerBuffering)
        {
            // トリガ動作を設定し、説明文を更新する
            m_triggerBufferingComboBox.SelectedValue = triggerBuffering;
            SetTriggerBufExplanation(triggerBuffering);
        }

        /// <summary>
        /// トリガ動作の項目からトリガ動作説明文を作成します
        /// </summary>
        /// <param name="triggerBuffering">トリガ動作</param>
        private void SetTriggerBufExplanation(ushort triggerBuffering)
        {
            if (1 == triggerBuffering)
            {
                // 有効
                m_triggerBufExplanation.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_m_triggerBufExplanationActive_Text;
            }
            else
            {
                // 無効
                m_triggerBufExplanation.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_m_triggerBufExplanationNonActive_Text;
            }
        }

        /// <summary>
        /// 組み合わせ条件の選択前イベント
        /// </summary>
        /// <param name="sender">イベントの発生基</param>
        /// <param name="e">イベント情報</param>
        private void SelectionChangingComboCombinationType(object sender, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxSelectionChangingEventArgs e)
        {
            if (!m_ignoreSelectionChanged)
            {
                ushort combinationType = (ushort)e.NextSelectedValue;
                ushort prevCombinationType = (ushort)e.PrevSelectedValue;

                // 組み合わせ変更の際トリガハンドシェイク条件データが設定出来ないならエラー
                bool setHandshakeResult = CheckHandshake(prevCombinationType, combinationType);
                if (setHandshakeResult)
                {
                    // 組み合わせ条件変更前チェック
                    bool result = this.CanChangeComboCombinationType(combinationType, prevCombinationType);
                    if (!result)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        // トリガハンドシェイク条件を設定する
                        CreateTrigerConditionData(prevCombinationType, combinationType, false);
                        // 組み合わせ条件情報変更
                        this.SetCombinationType(combinationType);
                        // トリガヘッダ値変更
                        this.SetRowHeaderTrigger();
                        // ハンドシェイクヘッダ値変更
                        this.SetRowHeaderHandshake();

                        m_editing = true;
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// ハンドシェイクの条件を作成します
        /// </summary>
        /// <param name="PrevCombinationType">前の組み合わせ条件</param>
        /// <param name="NextCombinationType">次の組み合わせ条件</param>
        /// <param name="isChecker">True=変更チェック.False=処理実行</param>
        /// <returns>判断結果</returns>
        private bool CreateTrigerConditionData(ushort PrevCombinationType, ushort NextCombinationType, bool isChecker)
        {
            bool result = false;

            bool isCommonPrev = false;
            bool isCommonNext = false;

            // 組み合わせ条件がハンドシェイク型系の場合は共通処理
            if ((5 == PrevCombinationType) ||
                 6 == PrevCombinationType)
            {
                isCommonPrev = true;
            }
            if ((5 == NextCombinationType) ||
                 6 == (NextCombinationType))
            {
                isCommonNext = true;
            }

            if (!isCommonPrev)
            {
                // 組み合わせ条件がハンドシェイク型系のみ処理
                if (isCommonNext)
                {

                    // ハンドシェイクを作成（条件データ管理番号を自動割り振り）
                    ushort handshakeID;
                    if (!GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.TriggerConditionFormIF.CreateTriggerHandshake(Infomation.ID, out handshakeID))
                    {
                        return false;
                    }

                    result = true;
                    HandshakeConditionID = handshakeID;

                    if (!isChecker)
                    {
                        // ビューにデータをセットする
                        DataToView();

                        ChangeEnableJobReadOutControl();

                    }
                }
            }

            return result;
        }

        /// <summary>
        /// ハンドシェイク設定可否のチェック
        /// </summary>
        /// <param name="PrevCombinationType">前の組み合わせ条件</param>
        /// <param name="NextCombinationType">次の組み合わせ条件</param>
        /// <returns>判断結果</returns>
        private bool CheckHandshake(ushort PrevCombinationType, ushort NextCombinationType)
        {
            bool result = true;

            if (CreateTrigerConditionData(PrevCombinationType, NextCombinationType, true))
            {
                ViewToData();

                System.Data.DataSet checkedResults = new System.Data.DataSet();

                // 不正な条件の種別が入っていないかチェック
                if (!GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.ConditionSetFormIF.CheckTriggerCombination(Infomation.ID, out checkedResults))
                {
                    GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowError(this, checkedResults, string.Empty);
                    result = false;
                }

                // ハンドシェイクを削除
                GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.TriggerConditionFormIF.DeleteTriggerHandshake(Infomation.ID, this.HandshakeConditionID);
                HandshakeConditionID = 0;
            }

            return result;
        }

        /// <summary>
        /// トリガ条件の変更前チェック
        /// </summary>
        /// <param name="combinationType">変更後の組み合わせ条件</param>
        /// <param name="preCombinationType">変更前の組み合わせ条件</param>
        /// <returns>「True」：変更可能. 「False」：変更不可</returns>
        private bool CanChangeComboCombinationType(ushort combinationType, ushort preCombinationType)
        {
            bool result = true;

            // 削除する行を記憶する変数
            System.Collections.Generic.List<System.Data.DataRow> deletingRows = new System.Collections.Generic.List<System.Data.DataRow>();
            System.Collections.Generic.List<System.Data.DataRow> deletingHandshakeRows = new System.Collections.Generic.List<System.Data.DataRow>();

            // 現在の画面上に表示されているトリガ条件のリストにフラグをセット
            // ①変更後の値に対して不正な値かチェックを行う。
            // ②不正な値の場合、トリガ条件を削除する
            foreach (System.Data.DataRow row in m_tableTrigger.Rows)
            {
                // 条件の種別
                ushort conditionType = (ushort)row["CND_TYP_CD"];

                // 現在のトリガ条件の順番
                ushort order = (ushort)row["ODR"];

                // ジョブ内のイベント判定
                bool isEvent = JobCommon.IsEventRow(combinationType, order);

                if ((1 == combinationType) &&
                    2 <= order &&
                    0 != (ushort)row["CND_ID"])
                {
                    // ②不正な値の場合、トリガ条件を削除する
                    // ・「単独」が選択されたがDBには2個以上のトリガ条件IDが登録されている
                    deletingRows.Add(row);
                    continue;
                }
                else
                {
                    if (5 == combinationType ||
                        6 == combinationType)
                    {
                        if (0 != (ushort)row["CND_ID"])
                        {
                            deletingRows.Add(row);
                            continue;
                        }
                    }

                    switch (conditionType)
                    {
                        case 20:
                            {
                                if (3 == combinationType ||
                                    (4 == combinationType && !isEvent))
                                {
                                    deletingRows.Add(row);
                                }
                                break;
                            }
                        case 21:
                            {
                                if (4 != combinationType || isEvent)
                                {
                                    deletingRows.Add(row);
                                }
                                break;
                            }
                        case 30:
                        case 60:
                            {
                                // イベントでない場合削除する。
                                if (!isEvent)
                                {
                                    deletingRows.Add(row);
                                }
                                break;
                            }
                        case 40:
                            {
                                if (1 != combinationType && 2 != combinationType)
                                {
                                    deletingRows.Add(row);
                                }
                                break;
                            }
                        case 50:
                            {
                                if (1 != combinationType)
                                {
                                    deletingRows.Add(row);
                                }
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                }
            }

            // ハンドシェイクの場合
            if (m_tableHandshake.Rows.Count > 0)
            {
                System.Data.DataRow row = m_tableHandshake.Rows[0];
                if (5 != combinationType &&
                    6 != combinationType &&
                    0 != (ushort)row["CND_ID"])
                {
                    deletingHandshakeRows.Add(row);
                }
            }

            // 不正な値の場合、トリガ条件を削除する
            result = DeleteTrigger(deletingRows, deletingHandshakeRows, combinationType, preCombinationType);

            return result;
        }

        /// <summary>
        /// トリガを削除します。
        /// </summary>
        /// <param name="deletingRows">削除対象</param>
        /// <param name="deletingHandshakeRows">削除対象のハンドシェイク</param>
        /// <param name="combinationType">組み合わせ条件</param>
        /// <param name="preCombinationType">変更前の組み合わせ条件</param>
        /// <returns>削除してＯＫであればTrue、ＮＧであればFalse</returns>
        private bool DeleteTrigger(System.Collections.Generic.List<System.Data.DataRow> deletingRows, System.Collections.Generic.List<System.Data.DataRow> deletingHandshakeRows, ushort combinationType, ushort preCombinationType)
        {
            bool result = true;

            // 確認メッセージ
            System.Collections.Generic.Dictionary<ushort, string> ORDERS = new System.Collections.Generic.Dictionary<ushort, string>();
            ORDERS.Add((ushort)1, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.JobConditionControl_ConfigrationChange_TriggerNo1);
            ORDERS.Add((ushort)2, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.JobConditionControl_ConfigrationChange_TriggerNo2);
            System.Text.StringBuilder message = new System.Text.StringBuilder();

            // 削除対象のフラグを立てる。
            bool delete = false;
            m_dataSet.AcceptChanges();

            // トリガ
            foreach (System.Data.DataRow deletingRow in deletingRows)
            {
                System.Data.DataRow row = System.Data.DataRowExtensions.Field<System.Data.DataRow>(deletingRow, "ROW");
                System.Data.DataRowExtensions.SetField<ushort>(row, "DLT_FG", (ushort)1);

                delete = true;

                // 削除対象の表示文を作成する。
                // メッセージ作成
                ushort order = System.Data.DataRowExtensions.Field<ushort>(deletingRow, "ODR");
                if (0 < message.Length)
                {
                    message.Append(System.Environment.NewLine);
                }
                message.Append(ORDERS[order]);
            }

            // ハンドシェイク
            foreach (System.Data.DataRow deletingHandshakeRow in deletingHandshakeRows)
            {
                System.Data.DataRow row = System.Data.DataRowExtensions.Field<System.Data.DataRow>(deletingHandshakeRow, "ROW");
                System.Data.DataRowExtensions.SetField<ushort>(row, "DLT_FG", (ushort)1);

                delete = true;

                // 削除対象の表示文を作成する。
                // メッセージ作成
                // メッセージ内容決定
                if (5 == preCombinationType)
                {
                    message.Append(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.JobConditionControl_ConfigrationChange_SingleHandshake);
                }else if (6 == preCombinationType)
                {

                    message.Append(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.JobConditionControl_ConfigrationChange_MultipleHandshake);
                }
            }


            // トリガ判定が不正にもかかわらず削除対象がない場合もNGとする
            // ハンドシェイクの場合は切り替えてOKと変更するため下記の精査を行わない
            bool IsHandshake = true;
            if (combinationType != 5 &&
                combinationType != 6)
            {
                IsHandshake = false;
            }

            bool isSwapping;
            if (!IsHandshake && !GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.TriggerConditionFormIF.IsValidAccessTypeCode(Infomation.ID, m_dataSet))
            {
                isSwapping = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.TriggerConditionFormIF.IsTriggerJudgementDefault(Infomation.ID);
                if (!isSwapping)
                {
                    delete = true;

                    if (0 < message.Length)
                    {
                        message.Append(System.Environment.NewLine);
                    }
                    message.Append(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.JobConditionControl_ConfigrationChange_TriggerJudgement);
                }
            }

            if (delete)
            {
                string confirmMessage = string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.JobConditionControl_ConfigrationChange, message);
                System.Windows.Forms.DialogResult confirmResult = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowConfirm(this, confirmMessage, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxDefaultButton.Button2);
                if (System.Windows.Forms.DialogResult.OK != confirmResult)
                {
                    // フラグを元に戻す
                    m_dataSet.RejectChanges();
                    result = false;
                }
                else
                {
                    HandshakeConditionID = 0;

                    // ビューにデータをセットする
                    ViewToData();

                    DataToView();
                    OnStatusChanged(System.EventArgs.Empty);

                    // 切り替えでなかった場合、リードアウトは、削除必要
                    if (!IsHandshake)
                    {
                        ChangeEnableJobReadOutControl();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 組み合わせ条件の値を設定します
        /// </summary>
        /// <param name="combinationType">組み合わせ条件値</param>
        private void SetCombinationType(ushort combinationType)
        {
            m_ignoreSelectionChanged = true;

            if (combinationType == 0)
            {
                combinationType = 1;
            }
            m_comboCombinationType.SelectedValue = combinationType;
            m_combinationType = combinationType;

            ushort joinCondition = 0;
            if (m_comboJoinCondition.SelectedValue != null)
            {
                joinCondition = (ushort)m_comboJoinCondition.SelectedValue;
            }
            // コンボボックスのリストを作成
            JobCommon.SetComboJoinCondition(m_comboJoinCondition, combinationType);
            System.Resources.ResourceManager rm = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;
            GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.ResourceHelper.LoadResource(rm, m_comboJoinCondition, this);
            m_comboJoinCondition.SelectedValue = joinCondition;

            this.SetTriggerInfomation(combinationType, joinCondition);

            switch (combinationType)
            {
                case 1: //単独
                    {
                        m_panelTrigger.Visible = true;
                        m_panelTrigger_Handshake.Visible = false;
                        m_gridTrigger.RowCount = 1;
                        m_triggerBufferingComboBox.Enabled = true;
                        m_triggerBufOutline.Enabled = true;
                        m_triggerBuf.Enabled = true;
                    }
                    break;
                case 5:    //ハンドシェイク
                    {
                        m_panelTrigger.Visible = false;
                        m_panelTrigger_Handshake.Visible = true;
                        m_gridHandshake.RowCount = 1;
                        m_triggerBufferingComboBox.Enabled = false;
                        m_triggerBufOutline.Enabled = false;
                        m_triggerBuf.Enabled = false;
                    }
                    break;
                case 6:    //ハンドシェイク（複数）
                    {
                        m_panelTrigger.Visible = false;
                        m_panelTrigger_Handshake.Visible = true;
                        m_gridHandshake.RowCount = 2;
                        m_triggerBufferingComboBox.Enabled = false;
                        m_triggerBufOutline.Enabled = false;
                        m_triggerBuf.Enabled = false;
                    }
                    break;
                default:
                    {
                        m_panelTrigger.Visible = true;
                        m_panelTrigger_Handshake.Visible = false;
                        m_triggerBufferingComboBox.Enabled = true;
                        m_triggerBufOutline.Enabled = true;
                        m_triggerBuf.Enabled = true;
                        m_gridTrigger.RowCount = 2;
                    }
                    break;
            }

            // 組み合わせ条件の前提を選んでいるとき、
            if (combinationType == 4)
            {
                // ヘッダーを左寄せにする
                m_gridTrigger.RowHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            }
            else
            {
                m_gridTrigger.RowHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            }

            // 再描画
            m_gridTrigger.Invalidate();
            m_gridHandshake.Invalidate();

            // 移動ボタントの活性/非活性変更
            this.ChangeButtonEnable();

            m_ignoreSelectionChanged = false;
        }

        /// <summary>
        /// 結合条件の選択前イベント
        /// </summary>
        /// <param name="sender">イベントの発生基</param>
        /// <param name="e">イベント情報</param>
        private void SelectionChangingComboJoinCondition(object sender, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxSelectionChangingEventArgs e)
        {
            if (!m_ignoreSelectionChanged)
            {
                SetJoinCondition((ushort)e.NextSelectedValue);
                m_editing = true;
            }
        }

        /// <summary>
        /// 結合条件を設定してUIの表示を更新します
        /// </summary>
        /// <param name="joinCondition">結合条件値</param>
        private void SetJoinCondition(ushort joinCondition)
        {
            m_ignoreSelectionChanged = true;
            if (joinCondition == 0)
            {
                joinCondition = 1; //結合条件のANDを設定
            }
            m_comboJoinCondition.SelectedValue = joinCondition;

            ushort combinationType = (ushort)m_comboCombinationType.SelectedValue;
            this.SetTriggerInfomation(combinationType, joinCondition);
            m_ignoreSelectionChanged = false;
        }

        /// <summary>
        /// 組み合わせ条件と結合条件から画面に表示する図と説明文等を変更する
        /// </summary>
        /// <param name="combinationType">組み合わせ条件</param>
        /// <param name="joinCondition">結合条件値</param>
        private void SetTriggerInfomation(ushort combinationType, ushort joinCondition)
        {
            m_singlePictureBox.Visible = false;
            m_multiPictureBox.Visible = false;
            m_andPictureBox.Visible = false;
            m_orPictureBox.Visible = false;
            m_andMultiPictureBox.Visible = false;
            m_orMultiPictureBox.Visible = false;
            m_singleHandshakePictureBox.Visible = false;
            m_multiHandshakePictureBox.Visible = false;

            // 図・説明文変更
            //　組み合わせ条件が直列だった場合、
            if (2 == combinationType)
            {
                m_triggerKindExplanation.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_m_triggerKindExplanationMulti_Text;
                m_comboJoinCondition.Enabled = false;
                m_joinCondition.Enabled = false;
                m_multiPictureBox.Visible = true;
            }
            //　組み合わせ条件が並列、結合条件ANDだった場合、
            else if (3 == combinationType && 1 == joinCondition)
            {
                m_triggerKindExplanation.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_m_triggerKindExplanationJoinAnd_Text;
                m_comboJoinCondition.Enabled = true;
                m_joinCondition.Enabled = true;
                m_andPictureBox.Visible = true;
            }
            //　組み合わせ条件が並列、結合条件ORだった場合、
            else if (3 == combinationType && 2 == joinCondition)
            {
                m_triggerKindExplanation.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_m_triggerKindExplanationJoinOr_Text;
                m_comboJoinCondition.Enabled = true;
                m_joinCondition.Enabled = true;
                m_orPictureBox.Visible = true;
            }
            //　組み合わせ条件が「前提」、結合条件ANDだった場合、
            else if (4 == combinationType && 1 == joinCondition)
            {
                m_triggerKindExplanation.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_m_triggerKindExplanationPremise1stLimit_Text;
                m_comboJoinCondition.Enabled = false;
                m_joinCondition.Enabled = false;
                m_andMultiPictureBox.Visible = true;
            }
            //　組み合わせ条件が「前提」、結合条件ORだった場合、
            else if (4 == combinationType && 2 == joinCondition)
            {
                m_triggerKindExplanation.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_m_triggerKindExplanationPremise1stLimit_Text;
                m_comboJoinCondition.Enabled = false;
                m_joinCondition.Enabled = false;
                m_orMultiPictureBox.Visible = true;
            }
            else if (5 == combinationType)
            {
                m_triggerKindExplanation.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_m_triggerKindExplanationHandshake_Text;
                m_comboJoinCondition.Enabled = false;
                m_joinCondition.Enabled = false;
                m_singleHandshakePictureBox.Visible = true;
            }
            else if (6 == combinationType)
            {
                m_triggerKindExplanation.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_m_triggerKindExplanationMultiHandshake_Text;
                m_comboJoinCondition.Enabled = false;
                m_joinCondition.Enabled = false;
                m_multiHandshakePictureBox.Visible = true;
            }
            //　上記以外の場合、
            else
            {
                m_triggerKindExplanation.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_m_triggerKindExplanationSingle_Text;
                m_comboJoinCondition.Enabled = false;
                m_joinCondition.Enabled = false;
                m_singlePictureBox.Visible = true;
            }
        }

        /// <summary>
        /// 編集ボタンClickイベント
        /// </summary>
        /// <param name="sender">コントロールのイベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickEditButton(object sender, System.EventArgs e)
        {
            HideBalloon();
            EditRow();
        }

        /// <summary>
        /// 編集
        /// </summary>
        private void EditRow()
        {
            bool result = this.CanEditRow();
            if (result)
            {
                DoEditRow();
            }
        }

        /// <summary>
        /// 編集が可能かチェックする。
        /// </summary>
        /// <returns>編集できるならtrue</returns>
        private bool CanEditRow()
        {
            bool result = true;

            // 選択行数が1以外の場合
            if (1 != m_gridTrigger.SelectedRows.Count)
            {
                result = false;
            }
            // 組み合わせ条件が「単独処理」選択中かつ、
            else if (1 == (ushort)m_comboCombinationType.SelectedValue)
            {
                // 編集行が1行目以外の場合
                if (0 != m_gridTrigger.SelectedRows[0].Index)
                {
                    // 編集不可
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// 表示しているデータを保持していたデータに戻し、編集画面を表示させる。
        /// </summary>
        private void DoEditRow()
        {
            this.ViewToData();

            // 編集対象に表示している行のデータをセットする。
            System.Windows.Forms.DataGridViewRow selectedRow = m_gridTrigger.SelectedRows[0];
            // 選択行が表示しているビューを取得する。
            System.Data.DataRowView selectedView = m_viewTrigger[selectedRow.Index];
            // ビューから行データへ変更する。
            System.Data.DataRow selectedDataRow = selectedView.Row;

            using (JobConditionForm conditionForm = new JobConditionForm())
            {
                // 編集対象の「条件ID」を投入
                conditionForm.ConditionID = (ushort)selectedDataRow["CND_ID"];
                // 編集対象の行番号
                conditionForm.Order = (ushort)selectedDataRow["ODR"];
                // ジョブＩＤ
                conditionForm.JobID = this.Infomation.ID;
                // 組み合わせ条件
                conditionForm.CombinationType = (ushort)m_comboCombinationType.SelectedValue;
                // ジョブ設定情報
                conditionForm.JobSettingState = this.SettingState;

                // 編集対象の条件を表示
                System.Windows.Forms.DialogResult result = conditionForm.ShowDialogEx(this);
                if (System.Windows.Forms.DialogResult.OK == result)
                {
                    DataToView();
                    // 変更時に選択しているセルを再選択する
                    ChangeCurrentCell(conditionForm.Order);
                    OnStatusChanged(System.EventArgs.Empty);
                    m_editing = true;
                }
            }
        }

        /// <summary>
        /// 指定した順番にカーソルを移動させます
        /// </summary>
        /// <param name="order">指定した順番</param>
        private void ChangeCurrentCell(ushort order)
        {
            if (order > 0)
            {
                foreach (System.Windows.Forms.DataGridViewRow row in m_gridTrigger.Rows)
                {
                    System.Windows.Forms.DataGridViewCell cell = row.Cells[m_columnJobTriggerOrder.Index];
                    if ((ushort)cell.Value == order)
                    {
                        // 選択状態の切り替えが行われないので一旦カーソルを外す
                        System.Windows.Forms.DataGridViewCell currentCell = m_gridTrigger.CurrentCell;
                        int currentCellColumnIndex = m_columnJobTriggerConditionKind.Index;
                        if (null != currentCell)
                        {
                            currentCellColumnIndex = currentCell.ColumnIndex;
                        }

                        m_gridTrigger.CurrentCell = null;
                        m_gridTrigger.CurrentCell = m_gridTrigger[currentCellColumnIndex, row.Index];
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 削除ボタンClickイベント
        /// </summary>
        /// <param name="sender">コントロールのイベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickDeleteButton(object sender, System.EventArgs e)
        {
            DeleteRow();
        }

        /// <summary>
        /// 削除
        /// </summary>
        private void DeleteRow()
        {
            // 説明文表示切替
            this.SwitchShowBalloon();

            bool result = this.CanDeleteRow();
            if (result)
            {
                // 削除可能かチェック
                System.Collections.Generic.List<System.Data.DataRow> deletingRows;
                result = this.PrepareDeleteRow(out deletingRows);
                if (result)
                {
                    // 削除を実行する
                    DoDeleteRow(deletingRows,true);
                }
            }
        }

        /// <summary>
        /// 削除が可能かチェックする。
        /// </summary>
        /// <returns>削除できるならtrue</returns>
        private bool CanDeleteRow()
        {
            bool result = true;

            // 何も選択されていない場合
            if ((m_gridTrigger.Rows.Count < 1) ||
                m_gridTrigger.SelectedCells.Count < 1)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 削除のための行をチェック
        /// </summary>
        /// <param name="deletingRows">削除対象の行のコレクション</param>
        /// <returns>削除の実施結果</returns>
        private bool PrepareDeleteRow(out System.Collections.Generic.List<System.Data.DataRow> deletingRows)
        {
            deletingRows = new System.Collections.Generic.List<System.Data.DataRow>();
            System.Collections.Generic.SortedSet<int> indexes = new System.Collections.Generic.SortedSet<int>();

            foreach (System.Windows.Forms.DataGridViewCell cell in m_gridTrigger.SelectedCells)
            {
                indexes.Add(cell.RowIndex);
            }

            foreach (int index in indexes)
            {
                System.Data.DataRowView rowView = m_viewTrigger[index];
                System.Data.DataRow row = rowView.Row;
                ushort conditionID = (ushort)row["CND_ID"];
                if (0 < conditionID)
                {
                    // 説明文を隠す
                    this.HideBalloon();
                    deletingRows.Add(row);
                }
            }

            return (deletingRows.Count > 0);
        }

        /// <summary>
        /// 削除を実行する
        /// </summary>
        /// <param name="deletingRows">削除対象の行のコレクション</param>
        /// <param name="confirm">削除確認するかどうか</param>
        private void DoDeleteRow(System.Collections.Generic.List<System.Data.DataRow> deletingRows, bool confirm)
        {
            bool result = true;

            // フラグを立てる。
            System.String confirmMessage = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.JobTriggerControl_ConfirmDelete;
            m_dataSet.AcceptChanges();
            foreach (System.Data.DataRow deletingRow in deletingRows)
            {
                System.Data.DataRow row = (System.Data.DataRow)deletingRow["ROW"];
                row["DLT_FG"] = 1m;
            }

            // 削除した後のトリガ判定状態が不正な場合でも削除できるようにする。
            // また、削除した後のトリガ判定状態が不正な時、不正状態を知らせ、正しい状態に矯正する。
            if (GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.TriggerConditionFormIF.IsValidAccessTypeCode(Infomation.ID, m_dataSet) == false)
            {
                if (GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.TriggerConditionFormIF.IsTriggerJudgementDefault(Infomation.ID) == false)
                {
                    confirmMessage = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.JobTriggerControl_ConfirmChange_Default;
                }
            }

            if (confirm)
            {
                System.Windows.Forms.DialogResult confirmResult = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowConfirm(this, confirmMessage, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxDefaultButton.Button2);
                if (System.Windows.Forms.DialogResult.OK != confirmResult)
                {
                    result = false;
                }
            }

            if (result)
            {
                // ビューにデータをセットする
                ViewToData();
                DataToView();

                OnStatusChanged(System.EventArgs.Empty);
                // リードアウトの設定可否を更新する
                ChangeEnableJobReadOutControl();

                m_editing = true;
            }
            else
            {
                // フラグを元に戻す
                m_dataSet.RejectChanges();
            } 
        }

        /// <summary>
        /// READOUT監視（状態監視）条件に起動条件情報をコピーして設定します
        /// </summary>
        private void ChangeEnableJobReadOutControl()
        {
            JobPageState state = SettingState.GetPageState(JobCommon.JobPage.ReadOut);

            // 状態監視を削除する際に、状態監視アクセス区分を無効にする
            // READOUT監視（状態監視）条件に起動条件情報をコピーして設定する
            if (false == GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.TriggerConditionFormIF.IsValidAccessTypeCode(Infomation.ID))
            {
                GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.TriggerConditionFormIF.InitializeAccessTypeCode(Infomation.ID);
                state.Possible = false;
                state.Settled = false;
            }
            else
            {
                state.Possible = true;
            }

            SettingState.NotifyJobSettingStateChange();
        }

        /// <summary>
        /// 上下移動時に表示データを入れ替える関数
        /// </summary>
        /// <param name="row1">入れ替えデータ1</param>
        /// <param name="row2">入れ替えデータ2</param>
        private void SwapRow(System.Data.DataRow row1, System.Data.DataRow row2)
        {
            System.Object[] newValue = (System.Object[])row2.ItemArray.Clone();
            System.Object[] oldValue = (System.Object[])row1.ItemArray.Clone();

            newValue[0] = row1.ItemArray[0];
            oldValue[0] = row2.ItemArray[0];

            row1.ItemArray = newValue;
            row2.ItemArray = oldValue;
        }

        /// <summary>
        /// ↑ボタンクリックイベント
        /// </summary>
        /// <param name="sender">コントロールのイベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickUpButton(object sender, System.EventArgs e)
        {
            // 説明文
            this.SwitchShowBalloon();

            bool result = this.CanUp();
            if (result)
            {
                // 上移動が可能かチェックする。
                result = this.CheckUpDown(true);
                if (result)
                {
                    // 再計算防止
                    m_ignoreSelectionChanged = true;

                    // 入替処理
                    m_gridAssistTrigger.UpRow();

                    // 入替後のデータ再調整
                    this.SetUpDownData();

                    // 表示再調整
                    this.ChangeButtonEnable();

                    // 再計算戻し
                    m_ignoreSelectionChanged = false;

                    DataToView();
                }
            }
        }

        /// <summary>
        /// ↓ボタンクリックイベント
        /// </summary>
        /// <param name="sender">コントロールのイベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void ClickDownButton(object sender, System.EventArgs e)
        {
            // 説明文
            this.SwitchShowBalloon();

            bool result = this.CanDown();
            if (result)
            {
                // 下移動が可能かチェックする。
                result = this.CheckUpDown(false);
                if (result)
                {
                    // 再計算防止
                    m_ignoreSelectionChanged = true;

                    // 入替処理
                    m_gridAssistTrigger.DownRow();

                    // 入替後のデータ再調整
                    this.SetUpDownData();

                    // 表示再調整
                    this.ChangeButtonEnable();

                    // 再計算戻し
                    m_ignoreSelectionChanged = false;

                    DataToView();
                }
            }
        }

        /// <summary>
        /// 上下移動データチェック
        /// </summary>
        /// <param name="upDown">上下の区分、True：上、False：下</param>
        /// <returns>整合性判定結果</returns>
        private bool CheckUpDown(bool upDown)
        {
            bool result = true;

            ushort blCombinationType = (ushort)m_comboCombinationType.SelectedValue;
            if (4 == blCombinationType)
            {
                result = CheckUpDownEvent(upDown);
            }

            return result;
        }

        /// <summary>
        /// 上下移動データチェック
        /// </summary>
        /// <param name="upDown">上下の区分、True：上、False：下</param>
        /// <returns>整合性判定結果</returns>
        private bool CheckUpDownEvent(bool upDown)
        {
            bool result = true;

            // トリガ条件種別を一旦記憶しておく変数のList
            System.Collections.Generic.List<Judge> triggerConditionTypes = new System.Collections.Generic.List<Judge>();

            // 組み合わせ条件
            ushort combinationType = (ushort)m_comboCombinationType.SelectedValue;

            // 現在の画面上に表示されているトリガ条件リストの条件作成リストを記憶する
            foreach (System.Data.DataRow rowData in m_tableTrigger.Rows)
            {
                Judge judge = Judge.None;
                ushort conditionType = System.Data.DataRowExtensions.Field<ushort>(rowData, "CND_TYP_CD");
                switch (conditionType)
                {
                    case 20:
                    case 30:
                    case 40:
                    case 60:
                        {
                            judge = Judge.Event;
                            break;
                        }
                    case 21:
                        {
                            judge = Judge.Condition;
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
                triggerConditionTypes.Add(judge);
            }

            // ユーザーインターフェースの選択行の判定
            System.Collections.Generic.SortedList<int, int> indexes = new System.Collections.Generic.SortedList<int, int>();
            foreach (System.Windows.Forms.DataGridViewRow row in m_gridTrigger.SelectedRows)
            {
                indexes.Add(row.Index, 0);
            }
            int selectedCount = indexes.Count;

            // 整合性チェック　上下移動時、整合性が取れなくなる場合はダイアログを表示して移動中止
            if (upDown)
            {
                for (int ii = 0; ii < selectedCount; ii++)
                {
                    int index = indexes.Keys[ii];
                    Judge work = triggerConditionTypes[index];
                    Judge work2 = triggerConditionTypes[index - 1];
                    triggerConditionTypes[index] = work2;
                    triggerConditionTypes[index - 1] = work;
                }
            }
            else
            {
                for (int ii = selectedCount - 1; ii >= 0; ii--)
                {
                    // 選択コレクションの最後尾から
                    int index = indexes.Keys[ii];
                    Judge work = triggerConditionTypes[index];
                    Judge work2 = triggerConditionTypes[index + 1];
                    triggerConditionTypes[index] = work2;
                    triggerConditionTypes[index + 1] = work;
                }
            }

            ushort order = 0;
            foreach (Judge triggerType in triggerConditionTypes)
            {
                order++;

                bool isEvent = JobCommon.IsEventRow(combinationType, order);
                if (isEvent)
                {
                    // イベント行に条件が入る場合は×
                    if (Judge.Condition == triggerType)
                    {
                        string message = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.JobTriggerControl_CannotMove_PeriodOfTime;
                        GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowError(this, message);

                        result = false;
                        break;
                    }
                }
                else
                {
                    // 条件行にイベントが入る場合は×
                    if (Judge.Event == triggerType)
                    {
                        string message = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.JobTriggerControl_CannotMove_Event;
                        GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowError(this, message);

                        result = false;
                        break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// 編集、削除、移動ボタンのEnable/Disable更新処理
        /// </summary>
        private void ChangeButtonEnable()
        {
            m_editButton.Enabled = this.CanEditRow();
            m_deleteButton.Enabled = this.CanDeleteRow();
            m_upButton.Enabled = this.CanUp();
            m_downButton.Enabled = this.CanDown();
        }

        /// <summary>
        /// 上移動が可能かチェックする。
        /// </summary>
        /// <returns>上移動可能ならtrue</returns>
        private bool CanUp()
        {
            bool result;

            // 組み合わせ条件が「単独処理」の場合
            if (1 == (ushort)m_comboCombinationType.SelectedValue)
            {
                // 移動不可
                result = false;
            }
            else
            {
                // 通常処理
                result = m_gridAssistTrigger.CanUpRow();
            }

            return result;
        }

        /// <summary>
        /// 下移動が可能かチェックする。
        /// </summary>
        /// <returns>下移動可能ならtrue</returns>
        private bool CanDown()
        {
            bool result;

            // 組み合わせ条件が「単独処理」の場合
            if (1 == (ushort)m_comboCombinationType.SelectedValue)
            {
                // 移動不可
                result = false;
            }
            else
            {
                // 通常処理
                result = m_gridAssistTrigger.CanDownRow();
            }

            return result;
        }

        /// <summary>
        /// 上下移動後の表示データに再調整する
        /// </summary>
        private void SetUpDownData()
        {
            // 画面上の順番を保持データに反映する
            foreach (System.Data.DataRow row in m_tableTrigger.Rows)
            {
                if (System.DBNull.Value != row["ROW"])
                {
                    System.Data.DataRow modelRow = (System.Data.DataRow)row["ROW"];
                    modelRow["ODR"] = row["ODR"];
                }
            }

            // ビューにデータをセットする
            this.ViewToData();

            m_editing = true;
        }

        /// <summary>
        /// グリッドのデータソース要求イベント
        /// </summary>
        /// <param name="sender">イベントの発生基</param>
        /// <param name="e">イベント情報</param>
        private void CellValueNeededGridTrigger(object sender, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            System.Data.DataRowView cellView = m_viewTrigger[e.RowIndex];
            System.Data.DataRow viewRow = cellView.Row;
            e.Value = viewRow[m_gridTrigger.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// ロウヘッダーを変更します
        /// </summary>
        private void SetRowHeaderTrigger()
        {
            if (null != m_comboCombinationType.SelectedValue)
            {
                ushort combinationType = (ushort)m_comboCombinationType.SelectedValue;

                if (4 == combinationType)
                {
                    for (int ii = 0; ii < m_gridTrigger.Rows.Count; ii++)
                    {
                        ushort order = (ushort)m_gridTrigger.Rows[ii].Cells[0].Value;
                        bool result = JobCommon.IsEventRow(combinationType, order);
                        if (result)
                        {
                            m_gridTrigger.Rows[ii].HeaderCell.Value = string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_m_gridTrigger_Event, (order - 1));
                        }
                        else
                        {
                            m_gridTrigger.Rows[ii].HeaderCell.Value = string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_m_gridTrigger_Premise, (order));
                        }
                    }
                    m_gridTrigger.Rows[0].HeaderCell.Value = string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_m_gridTrigger_Premise, "");
                    m_gridTrigger.Rows[1].HeaderCell.Value = string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControl_m_gridTrigger_Event, "");
                }
                else
                {
                    if (5 == combinationType)
                    {
                        return;
                    }
                    if (6 == combinationType)
                    {
                        return;
                    }
                    else
                    {
                        for (int ii = 0; ii < m_gridTrigger.Rows.Count; ii++)
                        {
                            m_gridTrigger.Rows[ii].HeaderCell.Value = string.Format(@"{0,4}", m_gridTrigger.Rows[ii].Cells[0].Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ロウヘッダーを変更します
        /// </summary>
        private void SetRowHeaderHandshake()
        {
            if (null != m_comboCombinationType.SelectedValue)
            {
                ushort combinationType = (ushort)m_comboCombinationType.SelectedValue;

                if (5 == combinationType)
                {
                    m_gridHandshake.Rows[0].HeaderCell.Value = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerHandShakeControl_m_gridHandshake_Row0;
                }
                else if (6 == combinationType)
                {
                    m_gridHandshake.Rows[0].HeaderCell.Value = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerHandShakeControl_m_gridHandshake_Row0;
                    m_gridHandshake.Rows[1].HeaderCell.Value = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerHandShakeControl_m_gridHandshake_Row1;
                }
            }
        }

        /// <summary>
        /// セルの描画が発生した際のイベント
        /// </summary>
        /// <param name="sender">イベントの発生基</param>
        /// <param name="e">イベント情報</param>
        private void CellPaintingGridTrigger(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            ushort combinationType = m_combinationType;

            if (4 == combinationType &&
                0 == e.RowIndex &&
                0 <= e.ColumnIndex)
            {
                // 通常の行は表示を行う
                m_gridTrigger.PaintCell(e, e.PaintParts);

                // 下線を描画する
                e.Graphics.DrawLine(
                    System.Drawing.SystemPens.WindowText,
                    e.CellBounds.Left,
                    e.CellBounds.Bottom - 1,
                    e.CellBounds.Right - 1,
                    e.CellBounds.Bottom - 1);

                // 他者に描画不要を知らせる
                e.Handled = true;
            }
        }

        /// <summary>
        /// トリガグリッドの選択状態変更イベントです
        /// </summary>
        /// <param name="sender">イベントの発生基</param>
        /// <param name="e">イベント情報</param>
        private void SelectionChangedGrid(object sender, System.EventArgs e)
        {
            // 移動ボタントの活性/非活性変更
            this.ChangeButtonEnable();
        }

        /// <summary>
        /// キー押下のイベント
        /// </summary>
        /// <param name="sender">イベントの発生基</param>
        /// <param name="e">イベント情報</param>
        private void KeyDownGrid(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (System.Windows.Forms.Keys.Delete == e.KeyCode)
            {
                this.DeleteRow();
            }
            else if (System.Windows.Forms.Keys.Return == e.KeyCode)
            {
                this.EditRow();
            }
        }

        /// <summary>
        /// セルのマウスのクリック時のイベントです
        /// </summary>
        /// <param name="sender">イベントの発生基</param>
        /// <param name="e">イベント情報</param>
        private void CellMouseDownGrid(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (System.Windows.Forms.MouseButtons.Right == e.Button &&
                0 <= e.ColumnIndex &&
                0 <= e.RowIndex &&
                false == m_gridTrigger.Rows[e.RowIndex].Selected)
            {
                m_gridTrigger.CurrentCell = m_gridTrigger[e.ColumnIndex, e.RowIndex];
            }
        }

        /// <summary>
        /// セルのマウスのダブルクリックイベント
        /// </summary>
        /// <param name="sender">イベントの発生基</param>
        /// <param name="e">イベント情報</param>
        private void CellMouseDoubleClickGrid(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
        {
            if (System.Windows.Forms.MouseButtons.Left == e.Button &&
                0 <= e.ColumnIndex &&
                0 <= e.RowIndex &&
                true == m_gridTrigger.Rows[e.RowIndex].Selected)
            {
                this.EditRow();
            }
        }

        /// <summary>
        /// セルのコンテキストメニュー取得イベント
        /// </summary>
        /// <param name="sender">イベントの発生基</param>
        /// <param name="e">イベント情報</param>
        private void CellContextMenuStripNeededGrid(object sender, System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            if (0 <= e.RowIndex)
            {
                e.ContextMenuStrip = m_menu;
            }
        }

        /// <summary>
        /// メニューを開くイベント
        /// </summary>
        /// <param name="sender">イベントの発生基</param>
        /// <param name="e">イベント情報</param>
        private void OpeningMenu(object sender, System.ComponentModel.CancelEventArgs e)
        {
            m_menuEdit.Enabled = CanEditRow();
            m_menuDelete.Enabled = CanDeleteRow();
        }

        /// <summary>
        /// 編集メニュークリックのイベント
        /// </summary>
        /// <param name="sender">イベントの発生基</param>
        /// <param name="e">イベント情報</param>
        private void ClickMenuEdit(object sender, System.EventArgs e)
        {
            HideBalloon();
            this.EditRow();
        }

        /// <summary>
        /// 削除メニュークリックのイベント
        /// </summary>
        /// <param name="sender">イベントの発生基</param>
        /// <param name="e">イベント情報</param>
        private void ClickMenuDelete(object sender, System.EventArgs e)
        {
            this.DeleteRow();
        }

        /// <summary>
        /// ハンドシェイクグリッドのセルのコンテキストメニュー取得イベント
        /// </summary>
        /// <param name="sender">イベントの発生基</param>
        /// <param name="e">イベント情報</param>
        private void CellContextMenuStripNeededGridHandshake(object sender, System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            if (0 <= e.RowIndex
                && false == m_gridHandshake.IsCurrentCellInEditMode)
            {
                e.ContextMenuStrip = m_menuHandshake;
            }
        }

        /// <summary>
        /// セルにある内容の正当性をチェックするイベント
        /// </summary>
        /// <param name="sender">イベントの発生基</param>
        /// <param name="e">イベント情報</param>
        private void CellValidatingGridHandshake(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
            // 変更されたことがあるならチェック
            if (m_gridHandshake.IsCurrentCellDirty)
            {
                if (m_dataHelper != null)
                {
                    m_dataHelper.Dispose();
                    m_dataHelper = null;
                }

                //データ支援クラス作成
                m_dataHelper = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataHelper();

                // 入力値の行データが表示しているビューを取得する。
                System.Windows.Forms.DataGridViewRow selectedRow = m_gridHandshake.Rows[e.RowIndex];
                System.Data.DataRowView selectedView = m_viewHandshake[selectedRow.Index];
                System.Data.DataRow selectedDataRow = selectedView.Row;

                // 値の設定
                bool result = this.SetCellHandshake(e.ColumnIndex, selectedDataRow, e.FormattedValue, true);
                if (!result)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// セルの値をセットする
        /// </summary>
        /// <param name="columnIndex">カラムインデックス</param>
        /// <param name="row">データ表</param>
        /// <param name="formattedValue">データ</param>
        /// <param name="withCheck">チェックをするかどうか</param> 
        /// <returns>セットしてもいいならtrue</returns>    
        private bool SetCellHandshake(int columnIndex, System.Data.DataRow row, object formattedValue, bool withCheck)
        {
            if (!IsEnabledCellHandshake(columnIndex))
            {
                return true;
            }

            if (withCheck)
            {
                // 範囲外チェック
                bool result = this.CheckItemGridHandshake(formattedValue, columnIndex);
                if (!result)
                {
                    return false;
                }
            }

            if (formattedValue is GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data)
            {
                GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data uiData = (GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data)formattedValue;

                if (m_columnJobTriggerHandshakeStartReqData.Index == columnIndex)
                {
                      row["UI_STR_DATA"] = uiData;
                      row["UI_STR_DATA_TYPE"] = m_dataHelper.GetDisplayDataType(uiData, 0);
                }
                if (m_columnJobTriggerHandshakeEndResData.Index == columnIndex)
                {
                    row["UI_END_DATA"] = uiData;
                    row["UI_END_DATA_TYPE"] = m_dataHelper.GetDisplayDataType(uiData, 0);
                }
            }
            // 外部に通知
            OnStatusChanged(System.EventArgs.Empty);
            m_editing = true;

            return true;
        }

        /// <summary>
        /// 列ごとのチェックをします。
        /// </summary>
        /// <param name="value">セルの値</param>
        /// <param name="columnIndex">列のインデックス</param>
        /// <returns>「TRUE」：OKだった場合、「FALSE」：範囲外だった場合</returns>
        private bool CheckItemGridHandshake(object value, int columnIndex)
        {
            if (m_columnJobTriggerHandshakeEndResData.Index == columnIndex)
            {
                // 終了応答点
                if (false == GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.CheckData(m_columnJobTriggerHandshakeEndResData, value))
                {
                    return false;
                }
            }
            else if (m_columnJobTriggerHandshakeStartReqData.Index == columnIndex)
            {
                // 開始要求点
                if (false == GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.CheckData(m_columnJobTriggerHandshakeStartReqData, value))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// セルの値が変更できるか
        /// </summary>
        /// <param name="columnIndex">カラムインデックス</param>
        /// <returns>変更できるならtrue</returns>
        private bool IsEnabledCellHandshake(int columnIndex)
        {
            bool result = false;
            if (m_columnJobTriggerHandshakeEndResData.Index == columnIndex)
            {
                // 終了応答点
                result = true;
            }
            else if (m_columnJobTriggerHandshakeStartReqData.Index == columnIndex)
            {
                // 開始要求点
                result = true;
            }

            return result;
        }

        /// <summary>
        /// グリッドのデータソース要求イベント
        /// </summary>
        /// <param name="sender">イベントの発生基</param>
        /// <param name="e">イベント情報</param>
        private void CellValueNeededGridHandshake(object sender, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            System.Data.DataRowView cellView = m_viewHandshake[e.RowIndex];
            System.Data.DataRow viewRow = cellView.Row;
            e.Value = viewRow[m_gridHandshake.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// セルの値変更要求イベント
        /// </summary>
        /// <param name="sender">イベントの発生基</param>
        /// <param name="e">イベント情報</param>
        private void CellValuePushedGridHandshake(object sender, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            System.Data.DataRowView cellView = m_viewHandshake[e.RowIndex];
            System.Data.DataRow viewRow = cellView.Row;
            viewRow[m_gridHandshake.Columns[e.ColumnIndex].DataPropertyName] = e.Value;
            // グリッド
            m_gridHandshake.Invalidate();
        }

        /// <summary>
        /// キー押下のイベント
        /// </summary>
        /// <param name="sender">イベントの発生基</param>
        /// <param name="e">イベント情報</param>
        private void KeyDownGridHandshake(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Deleteキー押下時はクリア
            if (System.Windows.Forms.Keys.Delete == e.KeyCode)
            {
                ClearHandshake();
            }
            // Ctrl+V時は貼り付け
            else if (System.Windows.Forms.Keys.Control == (System.Windows.Forms.Keys.Control & e.Modifiers) && System.Windows.Forms.Keys.V == e.KeyCode)
            {
                PasteHandshake();
            }
        }

        /// <summary>
        /// 右クリックしてメニューを表示した際の動作
        /// </summary>
        /// <param name="sender">イベントの発生基</param>
        /// <param name="e">イベント情報</param>
        private void OpeningMenuHandshake(object sender, System.ComponentModel.CancelEventArgs e)
        {
            m_menuEditHandshake.Enabled = true;
            m_menuCopyHandshake.Enabled = true;
            m_menuPasteHandshake.Enabled = true;
            m_menuClearHandshake.Enabled = true;
            m_menuDeleteHandshake.Enabled = true;
        }

        /// <summary>
        /// 右クリックメニューから編集をした場合の処理
        /// </summary>
        /// <param name="sender">イベントの発生基</param>
        /// <param name="e">イベント情報</param>
        private void ClickMenuEditHandshake(object sender, System.EventArgs e)
        {
            // 編集モードに設定する。
            m_gridAssistHandshake.Edit();
        }

        /// <summary>
        /// 右クリックメニューからコピーをした場合の処理
        /// </summary>
        /// <param name="sender">イベントの発生基</param>
        /// <param name="e">イベント情報</param>
        private void ClickMenuCopyHandshake(object sender, System.EventArgs e)
        {
            // グリッドビューの値を文字列形式でコピーする。
            m_gridAssistHandshake.Copy();
        }

        /// <summary>
        /// 右クリックメニューからペーストを行った際の処理
        /// </summary>
        /// <param name="sender">イベントの発生基</param>
        /// <param name="e">イベント情報</param>
        private void ClickMenuPasteHandshake(object sender, System.EventArgs e)
        {
            // コピーした文字列形式のデータをグリッドビューに貼り付ける。
            PasteHandshake();
        }

        /// <summary>
        /// ペーストを行った際の処理
        /// </summary>
        private void PasteHandshake()
        {
            if (m_dataHelper != null)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }

            //データ支援クラス作成
            m_dataHelper = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataHelper();

            // コピーした文字列形式のデータをグリッドビューに貼り付ける。
            m_gridAssistHandshake.Paste();
            // 再描画する。
            m_gridHandshake.Invalidate();
        }

        /// <summary>
        /// ペーストでカラムごとの処理を行った際の処理
        /// </summary>
        /// <param name="e">コピーした値のデータ</param>
        private void PasteCellHandshake(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PasteCellEventArgs e)
        {
            if (!IsEnabledCellHandshake(e.ColumnIndex))
            {
                e.Result = true;
                return;
            }

            bool ret = true;

            // 貼付け文字列
            object value = e.Value;

            if (m_columnJobTriggerHandshakeEndResData.Index == e.ColumnIndex ||
                m_columnJobTriggerHandshakeStartReqData.Index == e.ColumnIndex)
            {
                GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data uiData;
                System.Data.DataSet checkedResults;

                // 貼付け文字列取得
                if (!m_dataHelper.TryParse(e.Value, out uiData, out checkedResults))
                {
                    GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowError(this, checkedResults, string.Empty);
                    ret = false;
                }
                else
                {
                    value = uiData;
                }
            }
            if (ret)
            {
                // 文字チェック
                ret = this.SetCellHandshake(e.ColumnIndex, e.Row, value, true);
                if (!ret)
                {
                    string column = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.MakeErrorNote(m_gridHandshake.Columns[e.ColumnIndex].HeaderText, e.Value);
                    // エラーダイアログ表示
                    using (System.Data.DataSet errorDataSet = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.MakeErrorSet(21764UL, 0UL, 0, string.Empty, column))
                    {
                        GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowError(this, errorDataSet, string.Empty);
                    }
                }
            }

            // 結果を設定
            e.Result = ret;
        }

        /// <summary>
        /// 右クリックメニューからクリアをした場合の処理
        /// </summary>
        /// <param name="sender">イベントの発生基</param>
        /// <param name="e">イベント情報</param>
        private void ClickMenuClearHandshake(object sender, System.EventArgs e)
        {
            // データソースを初期化し直す。
            ClearHandshake();
        }

        /// <summary>
        /// データソースを初期化し直す。
        /// </summary>
        private void ClearHandshake()
        {
            m_gridAssistHandshake.Clear(false);
            // 再描画する。
            m_gridHandshake.Invalidate();
        }

        /// <summary>
        /// クリアでカラムごとの処理を行った際の処理
        /// </summary>
        /// <param name="e">クリアで削除を行ったデータ</param>
        private void ClearCellHandshake(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.ClearCellEventArgs e)
        {
            bool result = true;
            if (m_columnJobTriggerHandshakeEndResData.Index == e.ColumnIndex ||
                m_columnJobTriggerHandshakeStartReqData.Index == e.ColumnIndex)
            {
                // 空データを設定
                result = this.SetCellHandshake(e.ColumnIndex, e.Row, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data.Empty, false);
            }

            e.Result = result;
        }

        /// <summary>
        /// 右クリックメニューから削除をした場合の処理
        /// </summary>
        /// <param name="sender">イベントの発生基</param>
        /// <param name="e">イベント情報</param>
        private void ClickMenuDeleteHandshake(object sender, System.EventArgs e)
        {
            DeleteRowHandshake();
        }

        /// <summary>
        /// 選択している行の削除を行います
        /// </summary>
        private void DeleteRowHandshake()
        {
            if (m_gridAssistHandshake.IsDeleteMessage())
            {
                string message = Properties.Messages.Common_ConfirmDeleteRow;
                System.Windows.Forms.DialogResult result = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowConfirm(this, message, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxDefaultButton.Button2);
                if ((System.Windows.Forms.DialogResult.OK == result))
                {
                    m_gridAssistHandshake.Clear(true);
                    // 再描画する。
                    m_gridHandshake.Invalidate();
                }
            }
        }

        /// <summary>
        /// 削除対象データの行判定および整合性チェック
        /// </summary>
        /// <param name="row">削除対象行</param>
        /// <returns>整合性判定結果</returns>
        private bool ClearRowHandshake(System.Data.DataRow row)
        {
            bool result = true;
            result = SetCellHandshake(m_columnJobTriggerHandshakeEndResData.Index, row, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data.Empty, false);
            if (result)
            {
                result = SetCellHandshake(m_columnJobTriggerHandshakeStartReqData.Index, row, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data.Empty, false);
            }

            return result;
        }
        #endregion
        
        #region 非公開列挙型

        /// <summary>
        /// 条件か、イベントか
        /// </summary>
        private enum Judge
        {
            /// <summary>触れない</summary>
            None,
            /// <summary>イベント</summary>
            Event,
            /// <summary>条件</summary>
            Condition,
        };
        #endregion

        #region コンポーネント フィールド
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label m_triggerKindOutline;
        private System.Windows.Forms.Label m_triggerKind;
        private System.Windows.Forms.Label m_triggerListOutline;

        /// <summary>
        /// 編集ボタン
        /// </summary>
        private System.Windows.Forms.Button m_editButton;

        /// <summary>
        /// 削除ボタン
        /// </summary>
        private System.Windows.Forms.Button m_deleteButton;

        /// <summary>
        /// 上矢印ボタン
        /// </summary>
        private System.Windows.Forms.Button m_upButton;
        
        /// <summary>
        /// 下矢印ボタン
        /// </summary>
        private System.Windows.Forms.Button m_downButton;

        private System.Windows.Forms.Label m_triggerBufOutline;
        private System.Windows.Forms.Label m_triggerBuf;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_gridTrigger;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox m_comboCombinationType;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox m_triggerBufferingComboBox;
        private System.Windows.Forms.Label m_triggerKindExplanation;
        private System.Windows.Forms.Label m_triggerBufExplanation;
        private System.Windows.Forms.Label m_joinCondition;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox m_comboJoinCondition;
        private System.Windows.Forms.Panel m_panelTrigger;
        private System.Windows.Forms.PictureBox m_singlePictureBox;
        private System.Windows.Forms.PictureBox m_orMultiPictureBox;
        private System.Windows.Forms.PictureBox m_andMultiPictureBox;
        private System.Windows.Forms.PictureBox m_orPictureBox;
        private System.Windows.Forms.PictureBox m_andPictureBox;
        private System.Windows.Forms.PictureBox m_multiPictureBox;
        private System.Windows.Forms.ContextMenuStrip m_menu;
        private System.Windows.Forms.ToolStripMenuItem m_menuEdit;
        private System.Windows.Forms.ToolStripMenuItem m_menuDelete;
        private System.Windows.Forms.Panel m_TriggerPanel;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_triggerKindTitle;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_triggerBufferingTitle;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_triggerTitle;

        // 非表示の項目
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnJobTriggerOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnJobTriggerSort;
        // 実際のコンテンツを表示する項目
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnJobTriggerConditionKind;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnJobTriggerConditionDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnJobTriggerContent;

        private System.Windows.Forms.Label m_triggerListOutline_Handshake;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_gridHandshake;
        private System.Windows.Forms.Panel m_panelTrigger_Handshake;
        private System.Windows.Forms.PictureBox m_singleHandshakePictureBox;
        private System.Windows.Forms.PictureBox m_multiHandshakePictureBox;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_triggerTitle_Handshake;
        private System.Windows.Forms.Panel m_TriggerPanel_Handshake;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn m_columnJobTriggerHandshakeStartReqData;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnJobTriggerHandshakeStartReqDataType;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn m_columnJobTriggerHandshakeEndResData;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnJobTriggerHandshakeEndResDataType;
        private System.Windows.Forms.ContextMenuStrip m_menuHandshake;
        private System.Windows.Forms.ToolStripMenuItem m_menuEditHandshake;
        private System.Windows.Forms.ToolStripMenuItem m_menuCopyHandshake;
        private System.Windows.Forms.ToolStripMenuItem m_menuPasteHandshake;
        private System.Windows.Forms.ToolStripMenuItem m_menuClearHandshake;
        private System.Windows.Forms.ToolStripMenuItem m_menuDeleteHandshake;
        #endregion
    }
}
