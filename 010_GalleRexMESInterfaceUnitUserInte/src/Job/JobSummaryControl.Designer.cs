namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    partial class JobSummaryControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) // コンポーネントがあるなら
            {
                components.Dispose(); // コンポーネントを開放
            }

            // 基本クラスへ指示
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
            this.m_menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_menuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuAddCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.m_menuOneShot = new System.Windows.Forms.ToolStripMenuItem();
            this.m_columnOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnValid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnJobName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnComposition = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnCondition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnTriggerBuffering = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnAccessType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnMonitorCycle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnReadTarget = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnDBBuffering = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDBBufferSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDebugSetting = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.m_buttonHome.TabIndex = 5;
            this.m_buttonHome.Click += new System.EventHandler(this.ClickButtonHome);
            // 
            // m_labelIcon
            // 
            this.m_labelIcon.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.Job_32;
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
            this.m_buttonEdit.TabIndex = 1;
            this.m_buttonEdit.Click += new System.EventHandler(this.ClickButtonEdit);
            // 
            // m_buttonDelete
            // 
            this.m_buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_buttonDelete.Location = new System.Drawing.Point(120, 550);
            this.m_buttonDelete.Name = "m_buttonDelete";
            this.m_buttonDelete.Size = new System.Drawing.Size(100, 40);
            this.m_buttonDelete.TabIndex = 2;
            this.m_buttonDelete.Click += new System.EventHandler(this.ClickButtonDelete);
            // 
            // m_buttonUp
            // 
            this.m_buttonUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonUp.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.ArrowUp_32;
            this.m_buttonUp.Location = new System.Drawing.Point(650, 550);
            this.m_buttonUp.Name = "m_buttonUp";
            this.m_buttonUp.Size = new System.Drawing.Size(40, 40);
            this.m_buttonUp.TabIndex = 3;
            this.m_buttonUp.Click += new System.EventHandler(this.ClickButtonUp);
            // 
            // m_buttonDown
            // 
            this.m_buttonDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonDown.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.ArrowDown_32;
            this.m_buttonDown.Location = new System.Drawing.Point(700, 550);
            this.m_buttonDown.Name = "m_buttonDown";
            this.m_buttonDown.Size = new System.Drawing.Size(40, 40);
            this.m_buttonDown.TabIndex = 4;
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
            this.m_columnJobName,
            this.m_columnComment,
            this.m_columnComposition,
            this.m_columnCondition,
            this.m_columnTriggerBuffering,
            this.m_columnAccessType,
            this.m_columnMonitorCycle,
            this.m_columnReadTarget,
            this.m_columnDBBuffering,
            this.m_columnDBBufferSize,
            this.m_columnDebugSetting});
            this.m_grid.Location = new System.Drawing.Point(10, 130);
            this.m_grid.Name = "m_grid";
            this.m_grid.ReadOnly = true;
            this.m_grid.RowHeadersWidth = 60;
            this.m_grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_grid.RowTemplate.Height = 20;
            this.m_grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_grid.Size = new System.Drawing.Size(730, 410);
            this.m_grid.TabIndex = 0;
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
            // m_menu
            // 
            this.m_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuEdit,
            this.m_menuDelete,
            this.m_menuAddCopy,
            this.m_menuSeparator,
            this.m_menuOneShot});
            this.m_menu.Name = "m_menu";
            this.m_menu.Size = new System.Drawing.Size(69, 76);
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
            // m_menuAddCopy
            // 
            this.m_menuAddCopy.Name = "m_menuAddCopy";
            this.m_menuAddCopy.Size = new System.Drawing.Size(152, 22);
            this.m_menuAddCopy.Click += new System.EventHandler(this.ClickMenuAddCopy);
            // 
            // m_menuSeparator
            // 
            this.m_menuSeparator.Name = "m_menuSeparator";
            this.m_menuSeparator.Size = new System.Drawing.Size(65, 6);
            // 
            // m_menuOneShot
            // 
            this.m_menuOneShot.Name = "m_menuOneShot";
            this.m_menuOneShot.Size = new System.Drawing.Size(68, 22);
            this.m_menuOneShot.Click += new System.EventHandler(this.ClickMenuOneShot);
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
            // m_columnJobName
            // 
            this.m_columnJobName.Frozen = true;
            this.m_columnJobName.HeaderText = "XX";
            this.m_columnJobName.Name = "m_columnJobName";
            this.m_columnJobName.ReadOnly = true;
            this.m_columnJobName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.m_columnJobName.Width = 200;
            // 
            // m_columnComment
            // 
            this.m_columnComment.HeaderText = "XX";
            this.m_columnComment.Name = "m_columnComment";
            this.m_columnComment.ReadOnly = true;
            this.m_columnComment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.m_columnComment.Width = 150;
            // 
            // m_columnComposition
            // 
            this.m_columnComposition.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnComposition.HeaderText = "XX";
            this.m_columnComposition.Name = "m_columnComposition";
            this.m_columnComposition.ReadOnly = true;
            this.m_columnComposition.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnComposition.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.m_columnComposition.Width = 150;
            // 
            // m_columnCondition
            // 
            this.m_columnCondition.HeaderText = "XX";
            this.m_columnCondition.Name = "m_columnCondition";
            this.m_columnCondition.ReadOnly = true;
            this.m_columnCondition.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnCondition.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.m_columnCondition.Width = 340;
            // 
            // m_columnTriggerBuffering
            // 
            this.m_columnTriggerBuffering.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnTriggerBuffering.HeaderText = "XX";
            this.m_columnTriggerBuffering.Name = "m_columnTriggerBuffering";
            this.m_columnTriggerBuffering.ReadOnly = true;
            this.m_columnTriggerBuffering.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnTriggerBuffering.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.m_columnTriggerBuffering.Width = 170;
            // 
            // m_columnAccessType
            // 
            this.m_columnAccessType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnAccessType.HeaderText = "XX";
            this.m_columnAccessType.Name = "m_columnAccessType";
            this.m_columnAccessType.ReadOnly = true;
            this.m_columnAccessType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnAccessType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.m_columnAccessType.Width = 150;
            // 
            // m_columnMonitorCycle
            // 
            this.m_columnMonitorCycle.HeaderText = "XX";
            this.m_columnMonitorCycle.Name = "m_columnMonitorCycle";
            this.m_columnMonitorCycle.ReadOnly = true;
            this.m_columnMonitorCycle.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.m_columnMonitorCycle.Width = 150;
            // 
            // m_columnReadTarget
            // 
            this.m_columnReadTarget.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnReadTarget.HeaderText = "XX";
            this.m_columnReadTarget.Name = "m_columnReadTarget";
            this.m_columnReadTarget.ReadOnly = true;
            this.m_columnReadTarget.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnReadTarget.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.m_columnReadTarget.Width = 200;
            // 
            // m_columnDBBuffering
            // 
            this.m_columnDBBuffering.HeaderText = "XX";
            this.m_columnDBBuffering.Name = "m_columnDBBuffering";
            this.m_columnDBBuffering.ReadOnly = true;
            this.m_columnDBBuffering.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnDBBuffering.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.m_columnDBBuffering.Width = 150;
            // 
            // m_columnDBBufferSize
            // 
            this.m_columnDBBufferSize.HeaderText = "XX";
            this.m_columnDBBufferSize.Name = "m_columnDBBufferSize";
            this.m_columnDBBufferSize.ReadOnly = true;
            this.m_columnDBBufferSize.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.m_columnDBBufferSize.Width = 150;
            // 
            // m_columnDebugSetting
            // 
            this.m_columnDebugSetting.HeaderText = "XX";
            this.m_columnDebugSetting.Name = "m_columnDebugSetting";
            this.m_columnDebugSetting.ReadOnly = true;
            this.m_columnDebugSetting.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnDebugSetting.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.m_columnDebugSetting.Width = 150;
            // 
            // JobSummaryControl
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
            this.Name = "JobSummaryControl";
            this.Size = new System.Drawing.Size(750, 600);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).EndInit();
            this.m_menu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// 「ホーム」ボタン
        /// </summary>
        private Common.CustomButton m_buttonHome;
        /// <summary>
        /// 「アイコン画像」ラベル
        /// </summary>
        private System.Windows.Forms.Label m_labelIcon;
        /// <summary>
        /// 「タイトル」ラベル
        /// </summary>
        private System.Windows.Forms.Label m_labelTitle;
        /// <summary>
        /// 「セクション項目名」ラベル
        /// </summary>
        private System.Windows.Forms.Label m_labelCaption;
        /// <summary>
        /// 「編集」ボタン
        /// </summary>
        private System.Windows.Forms.Button m_buttonEdit;
        /// <summary>
        /// 「削除」ボタン
        /// </summary>
        private System.Windows.Forms.Button m_buttonDelete;
        /// <summary>
        /// 「Ｕｐ」ボタン
        /// </summary>
        private System.Windows.Forms.Button m_buttonUp;
        /// <summary>
        /// 「Ｄｏｗｎ」ボタン
        /// </summary>
        private System.Windows.Forms.Button m_buttonDown;
        /// <summary>
        /// ジョブＤＧＶ
        /// </summary>
        private Common.CustomDataGridView m_grid;
        /// <summary>
        /// 右クリックメニュー
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip m_menu;
        /// <summary>
        /// 右クリックメニュー「編集」
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuEdit;
        /// <summary>
        /// 右クリックメニュー「削除」
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuDelete;
        /// <summary>
        /// 右クリックメニュー「追加複写」
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuAddCopy;
        /// <summary>
        /// 右クリックメニューセパレータ
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator m_menuSeparator;
        /// <summary>
        /// 右クリックメニュー「ワンショット起動」
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuOneShot;
        /// <summary>
        /// 「セクション」グループラベル
        /// </summary>
        private Common.GroupTitleLabel m_labelSection;
        /// <summary>
        /// 「ジョブＤＧＶ_ＯＲＤＥＲ」列
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnOrder;
        /// <summary>
        /// 「ジョブＤＧＶ_有効フラグ」列
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnValid;
        /// <summary>
        /// 「ジョブＤＧＶ_ジョブ名称」列
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnJobName;
        /// <summary>
        /// 「ジョブＤＧＶ_コメント」列
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnComment;
        /// <summary>
        /// 「ジョブＤＧＶ_ジョブ構成」列
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnComposition;
        /// <summary>
        /// 「ジョブＤＧＶ_トリガー条件」列
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnCondition;
        /// <summary>
        /// 「ジョブＤＧＶ_トリガー通知履歴バッファリング」列
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnTriggerBuffering;
        /// <summary>
        /// 「ジョブＤＧＶ_トリガーアクセスタイプ」列
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnAccessType;
        /// <summary>
        /// 「ジョブＤＧＶ_ジョブ監視周期」列
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnMonitorCycle;
        /// <summary>
        /// 「ジョブＤＧＶ_監視対象」列
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnReadTarget;
        /// <summary>
        /// 「ジョブＤＧＶ_ＤＢバッファリング」列
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDBBuffering;
        /// <summary>
        /// 「ジョブＤＧＶ_ＤＢバッファサイズ」列
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDBBufferSize;
        /// <summary>
        /// 「ジョブＤＧＶ_デバッグ設定」列
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDebugSetting;
    }
}
