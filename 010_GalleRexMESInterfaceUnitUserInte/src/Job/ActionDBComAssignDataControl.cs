/*
 * Edits the assignment data of one DB communication action in a virtual-mode grid whose slots,
 * 1024 or 256 for kind 6, live in a local DataTable and link through its ROW column to rows of the
 * ALLOC table in a DataSet read and saved through DBCommunicationActionFormIF. DataToView reloads
 * that DataSet and fills slots by ODR. Edits, pastes, clears, deletes, moves and sum inserts write
 * into linked ALLOC rows, and ViewToData prunes blank slots and saves. For kinds 5 and 7 a tag
 * manager tracks which slots hold tag data. CreateDataAssign must make the slots before DataToView
 * runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BLInterface = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using Common = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using Data = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using Properties = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;


namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// [CS00000134][0000000000][UI][作　成]指定したコントロールを配置して、割当データのコントロールを提供する
    /// </summary>
    public class ActionDBComAssignDataControl : ActionDBComChildControl
    {
        #region プロパティ

        /// <summary>処理ID</summary>
        public ushort ActionID
        {
            // Together with JobID and RoutineType, keys every GetData, SetData and check call on
            // DBCommunicationActionFormIF, and is written as ACT_ID into each ALLOC row that
            // SetDataTargetRowAssign fills.
            get;
            set;
        }

        /// <summary>順序</summary>
        public ushort Order
        {
            get;
            set;
        }

        /// <summary>ジョブID</summary>
        public ushort JobID
        {
            // Also feeds both error keys built by GetErrorFromData and the JB_ID of every ALLOC
            // row written by SetDataTargetRowAssign or added during a paste rollback.
            get;
            set;
        }

        /// <summary>ルーチンタイプ</summary>
        public ushort RoutineType
        {
            // Passed to GetActionErrorNote for the first error key and written as RTN_TYP_CD into
            // ALLOC rows, as part of the same key as JobID and ActionID.
            get;
            set;
        }

        /// <summary>DB通信種別を取得するデリゲート</summary>
        public ActionCommon.GetDBComKind GetDBComKind;

        #endregion

        #region メンバ変数

        /// <summary>コンポーネントコンテナ</summary>
        private System.ComponentModel.IContainer components;

        /// <summary>割当データ概要</summary>
        private System.Windows.Forms.Label m_assignDataOutline;

        /// <summary>割当データ一覧</summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_gridAssign;

        /// <summary>SUMINSERTボタン</summary>
        private System.Windows.Forms.Button m_sumInsertButton;

        /// <summary>削除ボタン</summary>
        private System.Windows.Forms.Button m_deleteButton;

        /// <summary>上へボタン</summary>
        private System.Windows.Forms.Button m_upButton;

        /// <summary>下へボタン</summary>
        private System.Windows.Forms.Button m_downButton;

        /// <summary>割当コンテキストメニュー</summary>
        private System.Windows.Forms.ContextMenuStrip m_menuAssign;

        /// <summary>割当コンテキストメニュー　編集</summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuEditAssign;

        /// <summary>割当コンテキストメニュー　コピー</summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuCopyAssign;

        /// <summary>割当コンテキストメニュー　貼り付け</summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuPasteAssign;

        /// <summary>割当コンテキストメニュー　クリア</summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuClearAssign;

        /// <summary>割当コンテキストメニュー　削除</summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuDeleteAssign;

        /// <summary>割当データタイトル</summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_assignDataTitle;

        /// <summary>順序カラム</summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnActionAssignOrder;

        /// <summary>ソートカラム</summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnActionAssignSort;

        /// <summary>参照場所カラム</summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn m_columnActionAssignAccessFieldName;

        /// <summary>参照場所データタイプカラム</summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnActionAssignAccessFieldDataType;

        /// <summary>割当方向カラム</summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn m_columnActionAssignAssignDirection;

        /// <summary>割当データカラム</summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn m_columnActionAssignMESData;

        /// <summary>割当データタイプカラム</summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnActionAssignMESDataType;

        /// <summary>ダイアログ独自のデータセットを保有</summary>
        private DataSet m_dataSet;

        /// <summary>割当データ用DataTable</summary>
        private DataTable m_tableAssign;

        /// <summary>割当データ用DataView</summary>
        private DataView m_viewAssign;

        /// <summary>割当データ用DataGridView補助クラス</summary>
        private Common.CustomDataGridViewAssist m_gridAssistAssign;

        /// <summary>選択セル変更によるコントロール値変更を無視するフラグ</summary>
        private bool m_ignoreSelectionChanged;

        /// <summary>コピー＆貼り付け／切り取り＆貼り付け／クリアの途中でデータ反映処理を省略するためのフラグ</summary>
        private bool m_clearFlag;

        /// <summary>DB通信参照フィールド情報</summary>
        private List<ActionCommon.AccessFieldInfo> m_fieldList;

        /// <summary>データ情報ヘルパー</summary>
        private Data.DataHelper m_dataHelper;

        /// <summary>検索複数行挿入タグなど管理クラス</summary>
        private ActionDBComAssignTagManager m_multiSelectTagManager;

        /// <summary>更新フラグ</summary>
        private bool m_editing;
        #endregion

        #region メソッド（パブリック）

        /// <summary>
        /// デザイナで作成したオブジェクトが使用しているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">リソースを破棄する場合は true。破棄しない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the helper currently held is disposed here; every earlier instance was disposed
            // when DataToView, PasteAssign, DoSumInsertAssign or CellValidatingGridAssign replaced
            // it. Setting the field to null makes a second Dispose call skip it.
            if (disposing && (null != m_dataHelper))
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }

            // The context menu was created with this container in InitializeComponent, so
            // disposing the container also disposes the menu.
            if (disposing && (null != this.components))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designerサポートに必要なメソッド - コード エディターで変更しないでください 
        /// このメソッドの内容を変更しないでください。
        /// </summary>
        /// <remarks>処理概要　デザインされた配色や配置に基づいて、コントロールの作成や初期化を行である。 </remarks>
        /// <remarks>特記事項　特になし</remarks>
        /// <remarks>制約事項　特になし</remarks>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_assignDataOutline = new System.Windows.Forms.Label();
            this.m_gridAssign = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_sumInsertButton = new System.Windows.Forms.Button();
            this.m_deleteButton = new System.Windows.Forms.Button();
            this.m_upButton = new System.Windows.Forms.Button();
            this.m_downButton = new System.Windows.Forms.Button();
            this.m_assignDataTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_menuAssign = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_menuEditAssign = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuCopyAssign = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuPasteAssign = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuClearAssign = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuDeleteAssign = new System.Windows.Forms.ToolStripMenuItem();
            this.m_columnActionAssignOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnActionAssignSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnActionAssignAccessFieldName = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn();
            this.m_columnActionAssignAccessFieldDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnActionAssignAssignDirection = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn();
            this.m_columnActionAssignMESData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
            this.m_columnActionAssignMESDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridAssign)).BeginInit();
            this.m_menuAssign.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_assignDataOutline
            // 
            this.m_assignDataOutline.Location = new System.Drawing.Point(10, 40);
            this.m_assignDataOutline.Name = "m_assignDataOutline";
            this.m_assignDataOutline.Size = new System.Drawing.Size(750, 30);
            this.m_assignDataOutline.TabIndex = 0;
            this.m_assignDataOutline.Text = "AssignDataOutline";
            // 
            // m_gridAssign
            // 
            this.m_gridAssign.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_gridAssign.ColumnHeadersHeight = 20;
            this.m_gridAssign.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_gridAssign.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnActionAssignOrder,
            this.m_columnActionAssignSort,
            this.m_columnActionAssignAccessFieldName,
            this.m_columnActionAssignAccessFieldDataType,
            this.m_columnActionAssignAssignDirection,
            this.m_columnActionAssignMESData,
            this.m_columnActionAssignMESDataType});
            this.m_gridAssign.Location = new System.Drawing.Point(40, 75);
            this.m_gridAssign.Name = "m_gridAssign";
            this.m_gridAssign.RowHeadersWidth = 60;
            this.m_gridAssign.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_gridAssign.RowTemplate.Height = 20;
            this.m_gridAssign.Size = new System.Drawing.Size(690, 265);
            this.m_gridAssign.TabIndex = 1;
            this.m_gridAssign.VirtualMode = true;
            this.m_gridAssign.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.CellBeginEditGridAssign);
            this.m_gridAssign.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGridAssign);
            this.m_gridAssign.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingGridAssign);
            this.m_gridAssign.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGridAssign);
            this.m_gridAssign.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedGridAssign);
            this.m_gridAssign.SelectionChanged += new System.EventHandler(this.SelectionChangedGridAssign);
            this.m_gridAssign.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownGridAssign);
            // 
            // m_sumInsertButton
            // 
            this.m_sumInsertButton.Location = new System.Drawing.Point(40, 345);
            this.m_sumInsertButton.Name = "m_sumInsertButton";
            this.m_sumInsertButton.Size = new System.Drawing.Size(100, 40);
            this.m_sumInsertButton.TabIndex = 2;
            this.m_sumInsertButton.Text = "SumInsert";
            this.m_sumInsertButton.UseVisualStyleBackColor = true;
            this.m_sumInsertButton.Click += new System.EventHandler(this.ClickSumInsertButton);
            // 
            // m_deleteButton
            // 
            this.m_deleteButton.Location = new System.Drawing.Point(150, 345);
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
            this.m_upButton.Location = new System.Drawing.Point(640, 345);
            this.m_upButton.Name = "m_upButton";
            this.m_upButton.Size = new System.Drawing.Size(40, 40);
            this.m_upButton.TabIndex = 4;
            this.m_upButton.UseVisualStyleBackColor = true;
            this.m_upButton.Click += new System.EventHandler(this.ClickUpButton);
            // 
            // m_downButton
            // 
            this.m_downButton.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.ArrowDown_32;
            this.m_downButton.Location = new System.Drawing.Point(690, 345);
            this.m_downButton.Name = "m_downButton";
            this.m_downButton.Size = new System.Drawing.Size(40, 40);
            this.m_downButton.TabIndex = 5;
            this.m_downButton.UseVisualStyleBackColor = true;
            this.m_downButton.Click += new System.EventHandler(this.ClickDownButton);
            // 
            // m_assignDataTitle
            // 
            this.m_assignDataTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_assignDataTitle.Location = new System.Drawing.Point(10, 10);
            this.m_assignDataTitle.Name = "m_assignDataTitle";
            this.m_assignDataTitle.Size = new System.Drawing.Size(750, 20);
            this.m_assignDataTitle.TabIndex = 0;
            this.m_assignDataTitle.Text = "AssignData";
            this.m_assignDataTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_menuAssign
            // 
            this.m_menuAssign.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuEditAssign,
            this.m_menuCopyAssign,
            this.m_menuPasteAssign,
            this.m_menuClearAssign,
            this.m_menuDeleteAssign});
            this.m_menuAssign.Name = "m_menuAssign";
            this.m_menuAssign.Size = new System.Drawing.Size(69, 114);
            this.m_menuAssign.Opening += new System.ComponentModel.CancelEventHandler(this.OpeningMenuAssign);
            // 
            // m_menuEditAssign
            // 
            this.m_menuEditAssign.Name = "m_menuEditAssign";
            this.m_menuEditAssign.Size = new System.Drawing.Size(68, 22);
            this.m_menuEditAssign.Click += new System.EventHandler(this.ClickMenuEditAssign);
            // 
            // m_menuCopyAssign
            // 
            this.m_menuCopyAssign.Name = "m_menuCopyAssign";
            this.m_menuCopyAssign.Size = new System.Drawing.Size(68, 22);
            this.m_menuCopyAssign.Click += new System.EventHandler(this.ClickMenuCopyAssign);
            // 
            // m_menuPasteAssign
            // 
            this.m_menuPasteAssign.Name = "m_menuPasteAssign";
            this.m_menuPasteAssign.Size = new System.Drawing.Size(68, 22);
            this.m_menuPasteAssign.Click += new System.EventHandler(this.ClickMenuPasteAssign);
            // 
            // m_menuClearAssign
            // 
            this.m_menuClearAssign.Name = "m_menuClearAssign";
            this.m_menuClearAssign.Size = new System.Drawing.Size(68, 22);
            this.m_menuClearAssign.Click += new System.EventHandler(this.ClickMenuClearAssign);
            // 
            // m_menuDeleteAssign
            // 
            this.m_menuDeleteAssign.Name = "m_menuDeleteAssign";
            this.m_menuDeleteAssign.Size = new System.Drawing.Size(68, 22);
            this.m_menuDeleteAssign.Click += new System.EventHandler(this.ClickMenuDeleteAssign);
            // 
            // m_columnActionAssignOrder
            // 
            this.m_columnActionAssignOrder.HeaderText = "XX";
            this.m_columnActionAssignOrder.Name = "m_columnActionAssignOrder";
            this.m_columnActionAssignOrder.ReadOnly = true;
            this.m_columnActionAssignOrder.Visible = false;
            // 
            // m_columnActionAssignSort
            // 
            this.m_columnActionAssignSort.HeaderText = "Sort";
            this.m_columnActionAssignSort.Name = "m_columnActionAssignSort";
            this.m_columnActionAssignSort.ReadOnly = true;
            this.m_columnActionAssignSort.Visible = false;
            // 
            // m_columnActionAssignAccessFieldName
            // 
            this.m_columnActionAssignAccessFieldName.FillWeight = 160F;
            this.m_columnActionAssignAccessFieldName.HeaderText = "AccessFieldName";
            this.m_columnActionAssignAccessFieldName.Name = "m_columnActionAssignAccessFieldName";
            this.m_columnActionAssignAccessFieldName.ReadOnly = true;
            this.m_columnActionAssignAccessFieldName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnActionAssignAccessFieldName.Width = 180;
            // 
            // m_columnActionAssignAccessFieldDataType
            // 
            this.m_columnActionAssignAccessFieldDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnActionAssignAccessFieldDataType.FillWeight = 80F;
            this.m_columnActionAssignAccessFieldDataType.HeaderText = "DataType";
            this.m_columnActionAssignAccessFieldDataType.Name = "m_columnActionAssignAccessFieldDataType";
            this.m_columnActionAssignAccessFieldDataType.ReadOnly = true;
            this.m_columnActionAssignAccessFieldDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnActionAssignAccessFieldDataType.Width = 90;
            // 
            // m_columnActionAssignAssignDirection
            // 
            this.m_columnActionAssignAssignDirection.FillWeight = 70F;
            this.m_columnActionAssignAssignDirection.HeaderText = "AssignDirection";
            this.m_columnActionAssignAssignDirection.Name = "m_columnActionAssignAssignDirection";
            this.m_columnActionAssignAssignDirection.ReadOnly = true;
            this.m_columnActionAssignAssignDirection.Width = 71;
            // 
            // m_columnActionAssignMESData
            // 
            this.m_columnActionAssignMESData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.DBActAllocateSelect;
            this.m_columnActionAssignMESData.FillWeight = 170F;
            this.m_columnActionAssignMESData.HeaderText = "Data(MESInterfaceUnit)";
            this.m_columnActionAssignMESData.Name = "m_columnActionAssignMESData";
            this.m_columnActionAssignMESData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnActionAssignMESData.ShowDeviceTag = true;
            this.m_columnActionAssignMESData.ShowVariableGlobal = true;
            this.m_columnActionAssignMESData.ShowVariableLocal = true;
            this.m_columnActionAssignMESData.ShowVariableSystem = true;
            this.m_columnActionAssignMESData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_columnActionAssignMESData.Width = 180;
            // 
            // m_columnActionAssignMESDataType
            // 
            this.m_columnActionAssignMESDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnActionAssignMESDataType.FillWeight = 80F;
            this.m_columnActionAssignMESDataType.HeaderText = "DataType";
            this.m_columnActionAssignMESDataType.Name = "m_columnActionAssignMESDataType";
            this.m_columnActionAssignMESDataType.ReadOnly = true;
            this.m_columnActionAssignMESDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnActionAssignMESDataType.Width = 90;
            // 
            // ActionDBComAssignDataControl
            // 
            this.Controls.Add(this.m_downButton);
            this.Controls.Add(this.m_upButton);
            this.Controls.Add(this.m_deleteButton);
            this.Controls.Add(this.m_sumInsertButton);
            this.Controls.Add(this.m_gridAssign);
            this.Controls.Add(this.m_assignDataTitle);
            this.Controls.Add(this.m_assignDataOutline);
            this.Name = "ActionDBComAssignDataControl";
            this.Size = new System.Drawing.Size(770, 390);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridAssign)).EndInit();
            this.m_menuAssign.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]DB通信設定の割当データ設定画面のUIを構築する
        /// </summary>
        public ActionDBComAssignDataControl()
        {
            // InitializeComponent must run first, because Initialize sets DataPropertyName on the
            // columns it creates and wraps m_gridAssign in the assist.
            InitializeComponent();
            Initialize();
        }

        #endregion


        #region メソッド（プライベート）

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]DB通信設定の割当データ設定画面の各コンポーネントを初期化する。
        /// </summary>
        private void Initialize()
        {
            // SelectionChangedGridAssign updates the button states unless this flag is raised.
            // Starting false lets it react from the first selection. Only the up and down handlers
            // raise it, and only for the duration of a move.
            m_ignoreSelectionChanged = false;
            
            // ヘッダは折り返さない
            m_gridAssign.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            // 行ヘッダは中央に表示
            m_gridAssign.RowHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            // カラム定義
            m_columnActionAssignOrder.DataPropertyName = "ODR";
            // The hidden Sort column shows VALID. CreateDataAssign and EraseDataAssign set VALID
            // to 0, and DataToView sets it to 1 for slots filled from a live ALLOC row.
            m_columnActionAssignSort.DataPropertyName = "VALID";
            //!< 参照場所
            m_columnActionAssignAccessFieldName.DataPropertyName = "FLD_ID";
            // Each DataPropertyName is also the lookup key used by CellValueNeededGridAssign and
            // CellValuePushedGridAssign, so it must match a column name added to m_tableAssign
            // below.
            m_columnActionAssignAccessFieldDataType.DataPropertyName = "DB_DT_TYP_CD";
            //!< 割当方向
            m_columnActionAssignAssignDirection.DataPropertyName = "UI_ALLOCATE_DIRECTION_CODE";
            //!< データ
            m_columnActionAssignMESData.DataPropertyName = "UI_ALLOCATE_DATA";
            m_columnActionAssignMESDataType.DataPropertyName = "UI_ALLOCATE_DATA_TYPE";

            // データの定義
            m_tableAssign = new DataTable();
            // The columns are positional. EraseDataAssign, DataToView and SwapRowAssign build or
            // edit ItemArray by index: 0 is ODR, 1 ROW, 2 VALID, 3 FLD_ID, 4 DB_DT_TYP_CD, 5
            // direction, 6 allocate data, 7 its display type and 8 ALLOC_ID. Adding or reordering
            // columns means changing all three.
            m_tableAssign.Columns.Add("ODR", typeof(ushort));
            // ROW holds the ALLOC DataRow this slot edits, or DBNull when there is none yet.
            // GetDataTargetRowAssign creates and links a row on the first write, and
            // DeleteBlankRowAssign unlinks it again when the slot becomes blank.
            m_tableAssign.Columns.Add("ROW", typeof(DataRow));
            m_tableAssign.Columns.Add("VALID", typeof(ushort));
            m_tableAssign.Columns.Add("FLD_ID", typeof(ushort));
            m_tableAssign.Columns.Add("DB_DT_TYP_CD", typeof(ushort));
            m_tableAssign.Columns.Add("UI_ALLOCATE_DIRECTION_CODE", typeof(ushort));
            // Holds a Data.Data object rather than a code. Throughout the class, comparing this
            // value with Data.Data.Empty decides whether a slot is in use.
            m_tableAssign.Columns.Add("UI_ALLOCATE_DATA", typeof(Data.Data));
            m_tableAssign.Columns.Add("UI_ALLOCATE_DATA_TYPE", typeof(ushort));
            // Copied from the ALLOC row by DataToView. EraseDataAssign resets it to 0, and
            // PasteCompleteAssign uses a value of 0 or less to spot linked slots whose ALLOC row
            // has no ID in the view yet.
            m_tableAssign.Columns.Add("ALLOC_ID", typeof(ushort));
            // The grid runs in virtual mode and reads cells through this view by row index, so the
            // view's order, not the table's order, decides which slot a grid row shows.
            m_viewAssign = new DataView(m_tableAssign);

            // The assist drives edit, copy, paste, clear, sort and row moves on the grid through
            // this view, and calls back into the handlers assigned below.
            m_gridAssistAssign = new Common.CustomDataGridViewAssist(m_gridAssign, m_viewAssign);

            // 現在の並び順のカラムを設定する
            m_gridAssistAssign.ColumnOrder = m_columnActionAssignOrder;

            // 行入替ハンドラを設定する
            m_gridAssistAssign.SwapRow = new Common.CustomDataGridViewAssist.SwapRowHandler(this.SwapRowAssign);

            // 貼付けハンドラを設定する
            m_gridAssistAssign.PasteCell = new Common.CustomDataGridViewAssist.PasteCellHandler(this.PasteCellAssign);
            // PasteCompleteAssign receives the outcome of the per-cell PasteCellAssign calls
            // through e.Result and then either keeps or rolls back what they wrote.
            m_gridAssistAssign.PasteComplete = new Common.CustomDataGridViewAssist.PasteCompleteHandler(this.PasteCompleteAssign);

            // クリアハンドラを設定する
            m_gridAssistAssign.ClearCell = new Common.CustomDataGridViewAssist.ClearCellHandler(this.ClearCellAssign);
            // Clear completion reuses the paste completion handler, so a failed clear is rolled
            // back the same way as a failed paste.
            m_gridAssistAssign.ClearComplete = new Common.CustomDataGridViewAssist.ClearCompleteHandler(this.PasteCompleteAssign);

            // 参照場所リスト
            m_fieldList = new List<ActionCommon.AccessFieldInfo>();
            // The field list is still empty here, and SetColumnsValue passes null for the field
            // choices. DataToView loads the real choices once the DataSet has been read.
            SetColumnsValue();
                        
            //フラグの初期化
            m_clearFlag = false;

            // 画面遷移イベントが取得するコントロールマッピング情報の初期化
            m_control = new List<Common.PageControl.ControlField>
            {
                new Common.PageControl.ControlField("", m_gridAssign)
            };

            //検索複数行挿入タグなど管理クラスを作る
            m_multiSelectTagManager = new ActionDBComAssignTagManager();
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]コントロールの初期化
        /// </summary>
        private void SetColumnsValue()
        {
            //!< 参照場所
            ActionCommon.SetSettingComboField(m_columnActionAssignAccessFieldName, null);
            // The data type, direction and value type combos get their item lists here.
            // CreateDataAssign later relabels two rows of the data type list according to the DB
            // communication kind.
            ActionCommon.SetComboDBAccessDataFieldType(m_columnActionAssignAccessFieldDataType);
            //!< 割当方向
            ActionCommon.SetComboDBDataDirection(m_columnActionAssignAssignDirection);
            //!< データタイプ
            ActionCommon.SetComboDBAllocateValueType(m_columnActionAssignMESDataType);
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]リソースのロードを行う
        /// </summary>
        public override void LoadResource()
        {
            System.Resources.ResourceManager resources = Properties.Resources.ResourceManager;
            // The context menu is loaded in a call of its own because it is not one of this
            // control's child controls.
            Common.ResourceHelper.LoadResource(resources, this);
            Common.ResourceHelper.LoadResource(resources, this, m_menuAssign);
            // The top-left header cell has no designer text, so its caption is set directly from
            // the resources.
            m_gridAssign.TopLeftHeaderCell.Value = Properties.Resources.ActionDBComAssignDataControl_m_gridAssign_TopLeft;
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]コントロールの初期化
        /// </summary>
        /// <param name="pageData">画面間データ</param>
        public override void EnterPage(Common.PageData pageData)
        {
            // Old slots are dropped before CreateDataAssign adds a fresh set, so entering the page
            // again never doubles the row count.
            m_tableAssign.Rows.Clear();
            //ソートのデフォルトに戻す
            m_gridAssistAssign.Sort(m_columnActionAssignOrder, ListSortDirection.Ascending);
            // Slots are created in ascending ODR after the sort is reset, which keeps view index i
            // on the slot with ODR i+1. DataToView writes by table index and the grid reads by
            // view index, and these agree only in this order.
            CreateDataAssign();
            // DataToView overwrites the slots created just above. It needs them to exist because
            // EraseDataAssign indexes them directly.
            DataToView();

            //SUMINSERTボタンを復帰
            m_sumInsertButton.Enabled = CanSumInsertAssign();
            
            //更新フラグ
            m_editing = false;
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]割当するテーブルのデータ作成
        /// </summary>
        private void CreateDataAssign()
        { 
            /* 割当行数 デフォルト*/
            int tempAssingRow = 1024;
            // The kind decides both the slot count and the data type labels. It is read through
            // the GetDBComKind delegate, which must be set before the page is entered.
            ushort tempDBComKind = GetDBComKind();
            // Kind 6 makes 256 slots instead of 1024, and rows 3 and 2 of the data type combo's
            // table get the _SP String and Real label resources. Other kinds write the plain
            // resources back, so each page entry relabels the shared list for the current kind.
            if (6 == tempDBComKind) //!< ストアドプロシージャ実行
            {
                #region ストアドプロシージャ実行の場合
                tempAssingRow = 256;
                // The cast requires SetComboDBAccessDataFieldType to have bound a DataTable with
                // at least four rows and with DISPLAY and RESOURCE columns.
                DataTable dt = (DataTable)m_columnActionAssignAccessFieldDataType.DataSource;
                dt.Rows[3].SetField("DISPLAY", Properties.Resources.CommonDefine_DBDataType_String_SP);
                dt.Rows[3].SetField("RESOURCE", "CommonDefine_DBDataType_String_SP");
                dt.Rows[2].SetField("DISPLAY", Properties.Resources.CommonDefine_DBDataType_Real_SP);
                dt.Rows[2].SetField("RESOURCE", "CommonDefine_DBDataType_Real_SP");
                #endregion
            }
            else
            {
                #region ストアドプロシージャ実行以外の場合
                DataTable dt = (DataTable)m_columnActionAssignAccessFieldDataType.DataSource;
                dt.Rows[3].SetField("DISPLAY", Properties.Resources.CommonDefine_DBDataType_String);
                dt.Rows[3].SetField("RESOURCE", "CommonDefine_DBDataType_String");
                dt.Rows[2].SetField("DISPLAY", Properties.Resources.CommonDefine_DBDataType_Real);
                dt.Rows[2].SetField("RESOURCE", "CommonDefine_DBDataType_Real");
                #endregion
            }

            // Each slot starts with ODR i+1, no linked ALLOC row and VALID 0. Columns not given
            // here stay DBNull until EraseDataAssign fills them. For example, i = 0 gives ODR 1,
            // and the last of 256 slots gets ODR 256.
            for (int i = 0; i < tempAssingRow; i++)
            {
                #region DataRow準備
                
                ushort tempOrder = (ushort)(i+1);
                m_tableAssign.Rows.Add(tempOrder, DBNull.Value, (ushort)0);
                #endregion
            }
            // In virtual mode the grid keeps no rows of its own, so its row count has to be set by
            // hand to match the slot count.
            m_gridAssign.RowCount = m_tableAssign.Rows.Count;
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]割当するテーブルのデータクリア
        /// </summary>
        private void EraseDataAssign()
        {
            /* 割当行数 デフォルト*/
            int tempAssingRow = 1024;
            // Uses the same slot count rule as CreateDataAssign. The count must not exceed the
            // number of slots actually created, because Rows[i] is read for every i below it.
            ushort tempDBComKind = GetDBComKind();
            if (6 == tempDBComKind) //!< ストアドプロシージャ実行
            {
                tempAssingRow = 256;
            }

            for (int i = 0; i < tempAssingRow; i++)
            {
                #region DataRow準備

                ushort tempOrder = (ushort)(i + 1);
                DataRow tempRow = m_tableAssign.Rows[i];
                // Resets the slot: it keeps the ODR, unlinks the ALLOC row and zeros every code.
                // Data.Data.Empty goes into the data column, so later Empty checks treat the slot
                // as free.
                tempRow.ItemArray = new object[9]{ tempOrder, DBNull.Value, (ushort)0, (ushort)0, 
                                                         (ushort)0, (ushort)0, Data.Data.Empty, (ushort)0, (ushort)0};
                #endregion
            }
            
            //データが全て消えたので、タグを消す
            m_multiSelectTagManager.Clear();
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]DataSetからView表示用のDataTableへデータ接続
        /// </summary>
        private void DataToView()
        {
            //データ読み込み
            LoadDataSet();

            //!!テーブルクリア
            EraseDataAssign();
            //!< 参照場所のヘッダー変更
            ChangeHeaderText();

            // A fresh helper is built on every reload after the old one is disposed. MakeData and
            // GetDisplayDataType below use this new instance.
            if (null != m_dataHelper)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            m_dataHelper = new Data.DataHelper();

            // Only ALLOC and FIELD_NAME_LIST survive LoadDataSet, so a DataSet with no ALLOC table
            // leaves every slot erased.
            DataTable tableAssign = this.m_dataSet.Tables["ALLOC"];
            if (null != tableAssign)
            {
                //表示を戻すようにする
                if (!m_clearFlag)
                {
                    // Paste, clear, cell validation and LoadChildData raise m_clearFlag, which
                    // skips this block. Otherwise the scroll position is saved and the row count
                    // is dropped to zero while the field combo is refilled from m_fieldList. With
                    // no rows, no cell is read while the combo's items are replaced. Both are then
                    // restored.
                    int scrollingRow = m_gridAssign.FirstDisplayedScrollingRowIndex;
                    int scrollingCol = m_gridAssign.FirstDisplayedScrollingColumnIndex;

                    //参照場所コンボの組み立て
                    m_gridAssign.RowCount = 0;
                    ActionCommon.SetSettingComboField(m_columnActionAssignAccessFieldName, m_fieldList.ToArray());
                    m_gridAssign.RowCount = m_tableAssign.Rows.Count;

                    // Restoring the saved scroll indices returns the user to the same place after
                    // the rows are recreated.
                    m_gridAssign.FirstDisplayedScrollingRowIndex = scrollingRow;
                    m_gridAssign.FirstDisplayedScrollingColumnIndex = scrollingCol;
                }

                //データセット読み込みで、DataViewが破壊されるので注意
                ushort tempDBComKind = GetDBComKind();
                // Each ALLOC row with DLT_FG 0 is copied into the slot at index ODR - 1; for
                // example, an ALLOC row with ODR 3 fills slot index 2. Rows whose ODR is past the
                // slot count are ignored, and logically deleted rows are skipped.
                foreach (DataRow tempRow in tableAssign.Rows)
                {
                    // These unboxing casts require the ALLOC columns to hold ushort values
                    // exactly, and the string cast requires ALLOC_CNST to hold a string.
                    ushort tempDeleteFlag = (ushort)tempRow["DLT_FG"];
                    if (tempDeleteFlag == 0)
                    {
                        ushort tempAllocOrder = tempRow.Field<ushort>("ODR");
                        int ViewRowIndex = tempAllocOrder - 1;
                        if (m_tableAssign.Rows.Count > ViewRowIndex)
                        {
                            #region データ設定
                            DataRow viewRow = m_tableAssign.Rows[ViewRowIndex];

                            ushort tempCategory = (ushort)tempRow["ALLOC_CLS_CD"];
                            ushort tempTag = (ushort)tempRow["ALLOC_DT_TG_ID"];
                            ushort tempDataId = (ushort)tempRow["ALLOC_DT_ID"];
                            ushort tempType = (ushort)tempRow["ALLOC_DT_TYP_CD"];
                            string tempValue = (string)tempRow["ALLOC_CNST"];

                            // MakeData rebuilds the Data.Data object from the category, tag, ID,
                            // type code and constant stored in the row. GetDisplayDataType then
                            // derives the type shown in the last grid column.
                            Data.Data tempAllocData = m_dataHelper.MakeData(tempCategory, tempTag, tempDataId, tempType, tempValue);
                            ushort tempDisplayDataType = m_dataHelper.GetDisplayDataType(tempAllocData, 0);
                            //存在したものも、存在しないものも、色々な情報は変更する
                            ushort tempFieldType = (ushort)tempRow["FLD_ID"];
                            // Field data type and direction are recomputed on every load from the
                            // current field list and kind rather than read from the row, so a
                            // change of table or kind shows up here.
                            ushort tempInfoDataType = GetDataType(tempFieldType);
                            ushort tempDirection = GetDirection(tempDBComKind, tempFieldType);

                            // VALID becomes 1 and the ALLOC row itself is stored in ROW, so later
                            // edits to this slot go straight into that row.
                            viewRow.ItemArray = new object[9] { tempAllocOrder, tempRow, (ushort)1, tempFieldType, 
                                                                tempInfoDataType, tempDirection, 
                                                                tempAllocData, tempDisplayDataType, tempRow["ALLOC_ID"]};

                            //複数行挿入タグ管理クラスへ組み込む
                            if ((5 == tempDBComKind)
                                || (7 == tempDBComKind))
                            {
                                // For kinds 5 and 7, each loaded slot is registered with the tag
                                // manager under its order. This rebuilds the state that
                                // EraseDataAssign cleared.
                                m_multiSelectTagManager.SetData(tempAllocData, tempAllocOrder);
                            }
                            #endregion
                        }
                    }
                }
            }

            //!< 行ヘッダ表示
            SetRowHeaderAssign();
            // In virtual mode the grid must be repainted before it asks for the new slot values.
            m_gridAssign.Invalidate();
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]共通化のため、参照場所のヘッダテキストを変更する
        /// </summary>
        private void ChangeHeaderText()
        {
            //!< 参照場所カラムの共通化のため
            ushort tempDBComKind = GetDBComKind();
            // The field column header depends on the kind, because kind 6 uses a separate resource
            // text for the same column.
            if (6 == tempDBComKind) //!< ストアドプロシージャ実行
            {
                #region ストアドプロシージャ実行の場合
                //マニュアルに記載しているヘッダテキストに設定
                m_columnActionAssignAccessFieldName.HeaderText = Properties.Resources.ActionDBComAssignDataControl_m_columnActionAssignAccessFieldName_HeaderText_StoredProcedure;
                #endregion
            }
            else
            {
                #region ストアドプロシージャ実行以外の場合
                m_columnActionAssignAccessFieldName.HeaderText = Properties.Resources.ActionDBComAssignDataControl_m_columnActionAssignAccessFieldName_HeaderText;
                #endregion
            }
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]DataSetから対象データを取得する
        /// </summary>
        private void LoadDataSet()
        {
            // GetData replaces m_dataSet with a new DataSet. ALLOC rows still linked from slots
            // belong to the old one until EraseDataAssign unlinks them and the load relinks them.
            BLInterface.DBCommunicationActionFormIF.GetData(JobID, RoutineType, ActionID, out m_dataSet);

            //参照先リストを読み込んでおく
            DataTable tableDbCom = m_dataSet.Tables["DB_COM"];
            // Row 0 of DB_COM must exist. Its TBL_ID decides which fields ActionCommon.GetFields
            // returns for the field list.
            DataRow rowDbCom = tableDbCom.Rows[0];
            ushort tableID = (ushort)rowDbCom["TBL_ID"];
            m_fieldList = new List<ActionCommon.AccessFieldInfo>(ActionCommon.GetFields(m_dataSet, tableID));

            //!< 割当とフィールド名一覧以外のテーブルを取り除く
            List<DataTable> deleteTableList = new List<DataTable>();
            // Tables are collected first and removed afterwards, because removing from the
            // collection while enumerating it would break the foreach.
            foreach (DataTable tempTable in m_dataSet.Tables)
            {
                if ((tempTable.TableName != "ALLOC")
                    && (tempTable.TableName != "FIELD_NAME_LIST"))
                {
                    deleteTableList.Add(tempTable);
                }
            }

            foreach (DataTable tempTable in deleteTableList)
            {
                m_dataSet.Tables.Remove(tempTable);
            }
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]DB通信参照フィールドの情報より定義されたデータタイプを取得する
        /// </summary>
        /// <param name="fieldID">参照フィールド</param>
        /// <returns>定義データタイプ</returns>
        private ushort GetDataType(ushort fieldID)
        {
            ushort tempDataType = 0;
            if (0 != fieldID)
            {
                // First throws InvalidOperationException when no field in m_fieldList has this ID,
                // so every nonzero FLD_ID in ALLOC must belong to the current table's field list.
                // Field 0 gives type 0.
                tempDataType = m_fieldList.First(info => info.ID == fieldID).TypeCode;
            }
            return tempDataType;
        }

        /// <summary>
        /// Derives a slot's direction from the kind and field. Field 0 gives 0; kind 6 takes the
        /// field's own Direction; kinds 1 and 5 give 1; kinds 2, 3 and 7 give 2; any other kind
        /// gives 0. For example, kind 7 with field 12 yields 2.
        /// </summary>
        private ushort GetDirection(ushort dbComKind, ushort fieldID)
        {
            ushort tempDirection = 0;
            if (0 != fieldID)
            {
                //ストアドプロシージャ実行
                if (6 == dbComKind)
                {
                    // Uses the same lookup as GetDataType, so an unknown field ID throws here too.
                    tempDirection = m_fieldList.First(info => info.ID == fieldID).Direction;
                }
                else if ((1 == dbComKind)
                    || (5 == dbComKind))
                {
                    tempDirection = 1;
                }
                else if ((2 == dbComKind)
                        || (3 == dbComKind)
                        || (7 == dbComKind))
                {
                    tempDirection = 2;
                }
            }
            return tempDirection;
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]DataSetの内容を反映する
        /// </summary>
        private void ViewToData()
        {
            //空行を消す
            DeleteBlankRowAssign();
            // Blank slots are pruned first, so SetData receives the DataSet with their ALLOC rows
            // already flagged DLT_FG and unlinked from the view.
            BLInterface.DBCommunicationActionFormIF.SetData(JobID, RoutineType, ActionID, m_dataSet);
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]空データの行を削除する
        /// </summary>
        private void DeleteBlankRowAssign()
        {
            // Only linked slots are examined. A slot is blank when its field is 0 and its data is
            // Empty; its ALLOC row is then flagged deleted and the link is dropped, so the next
            // write creates a new row.
            foreach (DataRow tempRow in m_tableAssign.Rows)
            {
                if (DBNull.Value != tempRow["ROW"])
                {
                    bool isDelete = true;
                    //参照場所が未設定の場合
                    ushort tempFieldType = (ushort)tempRow["FLD_ID"];
                    Data.Data tempAllocData = (Data.Data)tempRow["UI_ALLOCATE_DATA"];
                    if (0 != tempFieldType)
                    {
                        isDelete = false;
                    }
                    else if (Data.Data.Empty != tempAllocData)
                    {
                        isDelete = false;
                    }

                    if (isDelete)
                    {
                        //データベースにあるものを論理削除にする
                        DataRow targetRow = (DataRow)tempRow["ROW"];
                        targetRow["DLT_FG"] = 1m;
                        //データベースにないものを削除する
                        tempRow["ROW"] = DBNull.Value;
                    }
                }
            }
        }
        
        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]ページを離れていいか判断する
        ///　例外：ExceptionManager
        /// </summary>
        /// <param name="pageData">画面間データ</param>
        /// <returns>ページを離れる:true、ページを離れない:false</returns>
        public override bool CanLeavePage(Common.PageData pageData)
        {
            bool isOK = true;

            // The view is saved even when the page result is not OK. The checks run only for an OK
            // result, and any other result lets the page be left.
            ViewToData();

            //サーバチェックを含めた実行結果がOKの場合
            if (Common.PageResult.OK == this.PageResult)
            {
                isOK = CanLeavePageOK();
            }
            return isOK;
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]エラー登録の時に使うのデータ集合を返す
        /// </summary>
        /// <returns>エラーデータ集合</returns>
        public override List<Common.PageControl.FormKeys> GetErrorFromData()
        {
            // The first part of each key is formatted in hexadecimal through {0,0:X}. The job key
            // therefore formats 256 as 100, so JobID 5 gives 100_5.
            return new List<Common.PageControl.FormKeys>()
            { 
                //自分のデータ
                new Common.PageControl.FormKeys(string.Format("{0,0:X}_{1}_{2}_{3}", GetActionErrorNote(RoutineType), JobID, RoutineType, ActionID)),
                //ジョブのデータ
                new Common.PageControl.FormKeys(string.Format("{0,0:X}_{1}", 256, JobID))
            };
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]ページを離れていいか判断する（チェック正常の時）
        /// </summary>
        /// <returns>ページを離れる:true、ページを離れない:false</returns>
        private bool CanLeavePageOK()
        {
            bool isOK = true;

            //エラーセット情報
            DataSet errorSet;
            // The checks run in order and stop at the first failure: the local field check, the
            // local data check, then three BL checks on the data CanLeavePage has just saved. The
            // failing check's error set is shown and then passed to SetFocus.
            if (!CheckAssignField(out errorSet))
            {
                #region 割当種別未設定時
                Common.MessageHelper.ShowError(this, errorSet);
                isOK = false;
                #endregion
            }
            else if (!CheckAssignRow(out errorSet))
            {
                Common.MessageHelper.ShowError(this, errorSet);
                isOK = false;
            }
            //データ割当チェック
            else if (!BLInterface.DBCommunicationActionFormIF.CheckAllocation(JobID, RoutineType, ActionID, out errorSet))
            {
                Common.MessageHelper.ShowError(this, errorSet, Properties.Messages.DefaultToolErrorMsg_0033);
                isOK = false;
            }
            //割当の重複チェック
            else if (!BLInterface.DBCommunicationActionFormIF.CheckDuplicateAllocation(JobID, RoutineType, ActionID, out errorSet))
            {
                Common.MessageHelper.ShowError(this, errorSet, Properties.Messages.DefaultToolErrorMsg_0034);
                isOK = false;
            }
            else if (!BLInterface.DBCommunicationActionFormIF.CheckActionDBComStatusInfo(JobID, RoutineType, ActionID, out errorSet))
            {
                //ステータス情報機能使用可否チェック
                Common.MessageHelper.ShowError(this, errorSet, Properties.Messages.DefaultToolErrorMsg_0084);
                isOK = false;
            }

            if (!isOK)
            {
                SetFocus(errorSet);
            }
            return isOK;
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]割当設定の情報に割当フィールドが設定されているかをチェックする
        /// </summary>
        /// <param name="es">エラーデータブルを受け取るデータセット</param>
        /// <returns>true:チェック正常 false:チェック異常</returns>
        private bool CheckAssignField(out DataSet es)
        {
            es = new DataSet();
            bool isOK = true;

            // tempRow is advanced before the test, so after the break it holds the index of the
            // first linked slot with no field. The error is placed in the MES data column of that
            // row.
            int tempError = -1;
            int tempRow = -1;
            foreach (DataRow row in m_tableAssign.Rows)
            {
                tempRow++;
                //ページ初期化で画面初期の行は消して、何かしらのデータを入れてあるので
                if (DBNull.Value != row["ROW"])
                {
                    ushort fieldType = (ushort)row["FLD_ID"];
                    if (0 == fieldType) //!< 参照場所未設定
                    {
                        tempError = m_columnActionAssignMESData.Index;
                        isOK = false;
                        break;
                    }
                }
            }

            if (!isOK)
            {
                //エラーフォーカス
                if (6 == GetDBComKind()) //!< ストアドプロシージャ実行
                {
                    // The message code depends only on whether the kind is 6.
                    es = Common.MessageHelper.MakeErrorSet(21762, 0);
                }
                else
                {
                    es = Common.MessageHelper.MakeErrorSet(21761, 0);
                }
                // Clearing the current cell first makes the next assignment move to the error cell
                // even when that cell was already current.
                m_gridAssign.CurrentCell = null;
                m_gridAssign.CurrentCell = m_gridAssign[tempError, tempRow];
                m_gridAssign.Focus();
            }
            return isOK;
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]入力行で最低限、割当設定で値が設定されているかをチェック
        /// </summary>
        /// <param name="es">エラーデータテーブルを受け取るデータセット</param>
        /// <returns>true:チェック正常 false:チェック異常</returns>
        private bool CheckAssignRow(out DataSet es)
        {
            es = new DataSet();
            bool isOK = false;

            // The error cell is always in the MES data column; only the row index depends on the
            // kind.
            int tempError = m_columnActionAssignMESData.Index;
            int tempRow = 0;

            ushort tempDBComKind = GetDBComKind();
            // Kind 6 requires every linked slot to hold data and fails at the first one that does
            // not. Other kinds pass as soon as any linked slot holds data and fail only when none
            // does; in that case tempRow stays 0, so focus goes to the first row.
            if (6 == tempDBComKind) //!< ストアドプロシージャ実行
            {
                #region ストアドプロシージャ実行の場合

                //全行から入力行(DeleteRowは除く)を見て、割当データを最低限１つ設定されているかを確認
                //全て未設定の場合はエラーで赤下線を引く

                isOK = true;
                
                foreach (DataRow row in m_tableAssign.Rows)
                {
                    //ページ初期化で画面初期の行は消して、何かしらのデータを入れてあるので
                    if (DBNull.Value != row["ROW"])
                    {
                        Data.Data tempAllocData = (Data.Data)row["UI_ALLOCATE_DATA"];
                        if (Data.Data.Empty == tempAllocData)
                        {
                            isOK = false;
                            break;
                        }
                    }
                    // tempRow is advanced after the test, so on a break it is the failing slot's
                    // index. For example, if slot 4 is the first linked slot with Empty data,
                    // focus goes to row 4.
                    tempRow++;
                }

                if (!isOK)
                {
                    #region エラー時の処理
                    //割当データ未設定エラー
                    es = Common.MessageHelper.MakeErrorSet(21771, 0);
                    #endregion
                }
                #endregion
            }
            else
            {
                #region ストアドプロシージャ実行以外の場合
                //全行から入力行(DeleteRowは除く)を見て、割当データを最低限１つ設定されているかを確認
                //全て未設定の場合はエラーで赤下線を引く

                isOK = false;

                foreach (DataRow row in m_tableAssign.Rows)
                {
                    //ページ初期化で画面初期の行は消して、何かしらのデータを入れてあるので
                    if (DBNull.Value != row["ROW"])
                    {
                        Data.Data tempAllocData = (Data.Data)row["UI_ALLOCATE_DATA"];
                        if (Data.Data.Empty != tempAllocData)
                        {
                            isOK = true;
                            break;
                        }
                    }
                }

                if (!isOK)
                {
                    //割当データ未設定エラー
                    es = Common.MessageHelper.MakeErrorSet(21770, 0);
                }
                #endregion
            }
            
            if (!isOK)
            {
                //エラーフォーカス
                m_gridAssign.CurrentCell = null;
                m_gridAssign.CurrentCell = m_gridAssign[tempError, tempRow];
                m_gridAssign.Focus();
            }
            return isOK;
        }

        /// <summary>
        /// [CS00000296][0000000000][UI][作　成]画面に情報変更がないか
        /// </summary>
        /// <returns>true:入力中 false:未入力</returns>
        public override bool IsEditing()
        {
            // Only EnterPage clears this flag. A successful cell write, delete, move or sum insert
            // sets it.
            return m_editing;
        }
        #endregion

        #region イベント処理(ActionDBComChildControl)

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]テーブルが変更される場合の再表示
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        public override void ChangeTable(ushort tableID)
        {
            //データセット読み込み
            DataToView();
        }
        
        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]子画面再描画処理（DataSetへ反映）
        /// </summary>
        public override void FlushChildData()
        {
            ViewToData();
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]子画面再描画処理（ViewModelへ反映）
        /// </summary>
        public override void LoadChildData()
        {
            // Raising m_clearFlag makes DataToView skip the field combo rebuild and scroll restore
            // during this reload.
            m_clearFlag = true;
            DataToView();
            m_clearFlag = false;
        }
        #endregion

        #region イベント処理(割当)
        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]行削除
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ClickDeleteButton(object sender, EventArgs e)
        {
            DeleteRowAssign();
        }
        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]行削除用
        /// </summary>
        private void DeleteRowAssign()
        {
            //判定
            if (CanDeleteRowAssign())
            {
                //行削除の前捜査
                List<DataRow> deletingRows;
                // Deletion goes ahead only when at least one selected row holds data. Rows that
                // are already Empty are left out, so a selection that is all empty does nothing
                // and asks nothing.
                bool canDelete = PrepareDeleteRowAssign(out deletingRows);
                if (canDelete)
                {
                    //削除する
                    DoDeleteRowAssign(deletingRows, true);
                }
            }
        }
        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]行削除用判定
        /// </summary>
        /// <returns>true:行削除できる false:行削除できない</returns>
        private bool CanDeleteRowAssign()
        {
            bool isOK = true;

            if ((m_gridAssign.Rows.Count < 1) || (m_gridAssign.SelectedCells.Count < 1))
            {
                isOK = false;
            }

            return isOK;
        }
        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]行削除用の前捜査
        /// </summary>
        /// <param name="deletingRows">行削除用のデータ行</param>
        /// <returns>true:削除できる false:削除できない</returns>
        private bool PrepareDeleteRowAssign(out List<DataRow> deletingRows)
        {
            deletingRows = new List<DataRow>();

            //同じ行で複数選択の場合は１つにまとめる
            SortedSet<int> rowIndexSet = new SortedSet<int>(); 
            // Several selected cells on one row collapse to a single index, and the sorted set
            // processes the rows from top to bottom.
            foreach (DataGridViewCell cell in m_gridAssign.SelectedCells)
            {
                rowIndexSet.Add(cell.RowIndex);
            }

            foreach (int rowIndex in rowIndexSet)
            {
                // The indices come from the grid, so they are resolved through the view to match
                // what the user sees.
                DataRowView viewRow = m_viewAssign[rowIndex];
                DataRow row = viewRow.Row;
                object allocateData = row["UI_ALLOCATE_DATA"];
                if (Data.Data.Empty != allocateData)
                {
                    deletingRows.Add(row);
                }
            }

            // True only when at least one selected row holds data.
            return (0 < deletingRows.Count);
        }
        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]行削除用の本命
        /// </summary>
        /// <param name="deletingRows">行削除用のデータ行</param>
        /// <param name="confirm">確認するフラグ</param>
        private void DoDeleteRowAssign(List<DataRow> deletingRows, bool confirm)
        {
            bool doIt = true;
            if (confirm)
            {
                //確認メッセージ
                string message = Properties.Messages.ActionDBComAssignDataControl_ConfirmDelete;
                // The OK/Cancel prompt defaults to Cancel, and any answer but OK leaves the rows
                // untouched.
                DialogResult dialogResult = Common.MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (DialogResult.OK != dialogResult)
                {
                    doIt = false;
                }
            }

            if (doIt)
            {
                ushort tempDBComKind = GetDBComKind();

                foreach (DataRow tempRow in deletingRows)
                {
                    #region nullで設定する
                    // Only the data parts of the linked ALLOC row are reset, to the parts of
                    // Data.Data.Empty. The row keeps its FLD_ID and stays linked, so it is pruned
                    // only once DeleteBlankRowAssign also finds its field is 0.
                    var tempDataRow = (DataRow)tempRow["ROW"];
                    tempDataRow["ALLOC_CLS_CD"] = Data.Data.Empty.Category;  //!<割当データ区分
                    tempDataRow["ALLOC_DT_ID"] = Data.Data.Empty.ID;         //!<割当データID
                    tempDataRow["ALLOC_DT_TG_ID"] = Data.Data.Empty.Tag;     //!<割当データタグID
                    tempDataRow["ALLOC_CNST"] = Data.Data.Empty.Value;       //!<割当データ定数
                    tempDataRow["ALLOC_DT_TYP_CD"] = Data.Data.Empty.ConstDataType; //!<割当データ型
                    tempRow["UI_ALLOCATE_DATA"] = Data.Data.Empty; //!<割当データ
                    tempRow["UI_ALLOCATE_DATA_TYPE"] = (ushort)0; //!<表示型
                    //複数行挿入タグ管理クラス削除のため、Noを探す
                    if ((5 == tempDBComKind)
                        || (7 == tempDBComKind))
                    {
                        // Registers Empty under this order with the tag manager, the same way
                        // SetUpDownDataAssign registers each slot's data after a move.
                        ushort tempAllocOrder = tempRow.Field<ushort>("ODR");
                        m_multiSelectTagManager.SetData(Data.Data.Empty, tempAllocOrder);
                    }
                    #endregion
                }

                //リフレッシュ
                m_gridAssign.Invalidate();

                //フラッシュ
                DoFlushData();
                //!< ADONET更新
                DoUpdateSQL();

                //更新
                m_editing = true;
            }
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]行入替のイベントハンドラ
        /// </summary>
        /// <param name="row1">セルを入れ替える行データ1</param>
        /// <param name="row2">セルを入れ替える行データ2</param>
        private void SwapRowAssign(DataRow row1, DataRow row2)
        {
            // The clones keep every other column of each row as it was. A move therefore swaps
            // only the data and its display type between the two slots, while ODR, link, field,
            // field type and direction stay in place.
            object[] tempReplaceRow1 = (object[])row1.ItemArray.Clone();
            object[] tempReplaceRow2 = (object[])row2.ItemArray.Clone();
            //ODR, ROW IDx.0とIDx.1は入れ替えなし
            //割当データ(IDx.6)と表示型(IDx.7)を入れ替える
            tempReplaceRow1[6]
                = row2.ItemArray[6];
            tempReplaceRow2[6]
                = row1.ItemArray[6];
            tempReplaceRow1[7]
                = row2.ItemArray[7];
            tempReplaceRow2[7]
                = row1.ItemArray[7];

            row1.ItemArray = tempReplaceRow1;
            row2.ItemArray = tempReplaceRow2;
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]上へボタンを押下時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ClickUpButton(object sender, EventArgs e)
        {
            //Actionで位置が変わるときの対応として削除すかす
            m_ignoreSelectionChanged = true;
            // The flag mutes SelectionChangedGridAssign while the assist moves the selection. The
            // button states are then computed once below.
            m_gridAssistAssign.UpRow();
            m_ignoreSelectionChanged = false;

            
            //Top~Bottomに適応する為。
            SetUpDownDataAssign();

            //各ボタンの状態を変更する必要がある為。
            m_sumInsertButton.Enabled = CanSumInsertAssign();
            m_deleteButton.Enabled = CanDeleteRowAssign();
            m_upButton.Enabled = m_gridAssistAssign.CanUpRow();
            m_downButton.Enabled = m_gridAssistAssign.CanDownRow();
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]下へボタンを押下時の処理
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ClickDownButton(object sender, EventArgs e)
        {
            //Actionで位置が変わるときの対応として削除すかす
            m_ignoreSelectionChanged = true;
            // Same sequence as the up button: mute the selection handler, move, write the data
            // back, then refresh the four button states.
            m_gridAssistAssign.DownRow();
            m_ignoreSelectionChanged = false;

            //Top~Bottomに適応する為。
            SetUpDownDataAssign();

            //各ボタンの状態を変更する必要がある為。
            m_sumInsertButton.Enabled = CanSumInsertAssign();
            m_deleteButton.Enabled = CanDeleteRowAssign();
            m_upButton.Enabled = m_gridAssistAssign.CanUpRow();
            m_downButton.Enabled = m_gridAssistAssign.CanDownRow();
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]上下ボタン押下時の体制に復帰するための共通処理
        /// </summary>
        private void SetUpDownDataAssign()
        {
            ushort tempDBComKind = GetDBComKind();

            // After a swap the data has moved between slots but the ALLOC rows have not, so every
            // slot is written back. Linked slots copy their ODR and data parts into their ALLOC
            // row, and unlinked slots that now hold data get a new ALLOC row through
            // SetDataTargetRowAssign.
            foreach (DataRow allocateRow in m_tableAssign.Rows)
            {
                ushort tempOrder = (ushort)allocateRow["ODR"];
                Data.Data allocateData = allocateRow.Field<Data.Data>("UI_ALLOCATE_DATA");
                if (DBNull.Value != allocateRow["ROW"])
                {
                    DataRow dbRow = (DataRow)allocateRow["ROW"];
                    dbRow["ODR"] = tempOrder;
                    dbRow["ALLOC_CLS_CD"] = allocateData.Category;
                    dbRow["ALLOC_DT_ID"] = allocateData.ID;
                    dbRow["ALLOC_DT_TG_ID"] = allocateData.Tag;
                    dbRow["ALLOC_CNST"] = allocateData.Value;
                    dbRow["ALLOC_DT_TYP_CD"] = Data.DataHelper.GetConstDataType(allocateData, 0); 
                }
                else if (Data.Data.Empty != allocateData)
                { 
                    SetDataTargetRowAssign(allocateRow);
                }

                //複数行挿入タグ管理クラスのODRを更新する
                if ((5 == tempDBComKind)
                    || (7 == tempDBComKind))
                {
                    // For kinds 5 and 7, each slot's data is registered again under its order, so
                    // the manager follows the new positions.
                    m_multiSelectTagManager.SetData(allocateData, tempOrder);
                }
            }

            //フラッシュ
            DoFlushData();
            //!< ADONET更新
            DoUpdateSQL();

            //更新
            m_editing = true;
        }


        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]Suminsertボタンを押下
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ClickSumInsertButton(object sender, EventArgs e)
        {
            //判定
            bool canSumInsert = CanSumInsertAssign();
            // DoSumInsertAssign reads SelectedCells[0], so the single-row selection rule is
            // checked again here before any dialog opens.
            if (!canSumInsert)
            {
                return;
            }

            using (var dialog = new Data.DataMultiSelectionForm())
            {
                ushort tempDBComKind = GetDBComKind();
                // Kinds 5 and 7 show only the device tag tree and limit the choice to one tag;
                // they differ only in DBComTypeMultiInsert. Other kinds show all four trees with
                // no tag limit.
                if (5 == tempDBComKind)
                {
                    dialog.ShowDeviceTag = true;       //!< デバイスタグの左ツリー表示
                    dialog.UniqueTag = true;           //!< 同じTAGからの挿入しかできないようにする
                    dialog.DBComTypeMultiInsert = false; //!< DBSELECT多行の制約
                }
                else if (7 == tempDBComKind)
                {
                    dialog.ShowDeviceTag = true;       //!< デバイスタグの左ツリー表示
                    dialog.UniqueTag = true;           //!< 同じTAGからの挿入しかできないようにする
                    dialog.DBComTypeMultiInsert = true; //!< DBINSERT多行の制約
                }
                else
                {
                    dialog.ShowDeviceTag = true;       //!< デバイスタグの左ツリー表示
                    dialog.ShowVariableLocal = true;   //!< ローカル変数の左ツリー表示
                    dialog.ShowVariableGlobal = true;  //!< グローバル変数の左ツリー表示
                    dialog.ShowVariableSystem = true;  //!< システム変数の左ツリー表示
                    dialog.UniqueTag = false;           //!< TAG縛りなし
                    dialog.DBComTypeMultiInsert = false; //!< 制約なし
                }
                DialogResult result = dialog.ShowDialogEx(this);
                // Nothing happens on Cancel, and the using block disposes the dialog in both
                // cases.
                if (DialogResult.OK == result) //!< 選択された場合のみ
                {
                    IList<Data.Data> selectedDataList = dialog.GetSelectedData();
                    DoSumInsertAssign(selectedDataList);

                    //フラッシュ
                    DoFlushData();
                    //!< ADONET更新
                    DoUpdateSQL();
                }
            }
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]Suminsertの本命
        /// </summary>
        /// <param name="selectedDataList">選択されたデータリスト</param>
        private void DoSumInsertAssign(IList<Data.Data> selectedDataList)
        {
            //表示をTableに戻しておく
            if (null != m_dataHelper)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            // This new helper serves GetDisplayDataType below and ClearAllocateData.
            m_dataHelper = new Data.DataHelper();

            // SUMINSERTの先頭行
            int rowIndex = m_gridAssign.SelectedCells[0].RowIndex;

            // doIt carries a cancel through the three prompts. clearCell records that the user
            // agreed to empty the slots held under another tag.
            bool doIt = true;
            bool clearCell = false; //!< セルクリアをするフラグ

            // どういう種別のDBComで分岐
            string message = string.Empty;
            ushort tempDBComKind = GetDBComKind();
            if ((5 == tempDBComKind)
                || (7 == tempDBComKind))
            {
                /* DBSELECT、DBINSERT*/
                if (1 <= selectedDataList.Count)
                {
                    // Only the first selected item's tag is compared with the manager's tag, and a
                    // manager tag of 0 skips the check. For example, manager tag 3 with a first
                    // item of tag 5 prompts to clear, while manager tag 0 accepts any tag.
                    ushort tagID = selectedDataList[0].Tag;
                    //1つでも、ごっちゃ混ぜになっていたら防止する
                    if ((m_multiSelectTagManager.TagID != tagID)
                        && (0 != m_multiSelectTagManager.TagID))
                    {
                        if (5 == tempDBComKind)
                        {
                            message = Properties.Messages.ActionDBComAssignDataControl_ConfirmClear_MultiSELECT;
                        }
                        else
                        {
                            message = Properties.Messages.ActionDBComAssignDataControl_ConfirmClear_MultiINSERT;
                        }
                        DialogResult dialogResult = Common.MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                        if (DialogResult.OK != dialogResult)
                        {
                            doIt = false;
                        }
                        else
                        {
                            //SUMINSERTで全部上書きしますので、必ずクリアします。
                            clearCell = true;
                        }
                    }
                }
            }

            if (doIt)
            {
                // Too many items for the remaining slots asks for confirmation. Example: with 1024
                // slots, a start at row 1020 and 10 items, 1024 - 1020 = 4 < 10, so the user is
                // asked, and only 4 items will be written.
                if (m_gridAssign.RowCount - rowIndex < selectedDataList.Count)
                {
                    message = Properties.Messages.ActionDBComAssignDataControl_ConfirmInsert;
                    DialogResult dialogResult = Common.MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                    if (DialogResult.OK != dialogResult)
                    {
                        doIt = false;
                    }
                }
            }

            if (doIt)
            {
                // Only the first occupied target slot triggers the overwrite prompt: OK stops the
                // scan and overwrites everything, Cancel aborts. The scan reads m_tableAssign by
                // index, which matches the grid only while the view is in ODR order.
                int lastRow = rowIndex + selectedDataList.Count - 1;
                for (int tableRow = rowIndex; tableRow <= lastRow; tableRow++)
                {
                    if ((m_gridAssign.RowCount - 1 < tableRow))
                    {
                        break;
                    }
                    DataRow allocateRow = m_tableAssign.Rows[tableRow];
                    Data.Data allocateData = (Data.Data)allocateRow["UI_ALLOCATE_DATA"];
                    if (Data.Data.Empty != allocateData)
                    {
                        message = Properties.Messages.ActionDBComAssignDataControl_ConfirmInsert_Overwrite;
                        DialogResult dialogResult = Common.MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                        if (DialogResult.OK == dialogResult)
                        {
                            break; //!< 上書きする場合の無限ループ抜け
                        }
                        doIt = false;
                        break;
                    }
                }
            }
            if (doIt)
            {
                //DBINSERT、DBSELECTでタグが違うので、全てクリアする
                if (clearCell)
                {
                    // ClearAllocateData empties every slot the manager holds before the new data
                    // is written, so slots under the old tag are not left beside the new tag.
                    ClearAllocateData();
                }
                foreach (Data.Data selectedData in selectedDataList)
                {
                    if (m_gridAssign.RowCount <= rowIndex)
                    {
                        break; //!< 既存の行より明らかにオーバーするのは止める
                    }
                    // Writes go through the view, like the rest of the grid.
                    // SetDataTargetRowAssign then creates or updates each slot's ALLOC row.
                    var viewRow = m_viewAssign[rowIndex];
                    var row = viewRow.Row;
                    row["UI_ALLOCATE_DATA"] = selectedData;
                    row["UI_ALLOCATE_DATA_TYPE"] = m_dataHelper.GetDisplayDataType(selectedData, 0);

                    SetDataTargetRowAssign(row);
                    ++rowIndex;
                }
                ViewToData();       //!< SUMINSERTが終わったら、設定された値をDataRowへ値を戻しておく
                // For kinds 5 and 7 the reload also registers the written slots with the tag
                // manager again.
                DataToView();       //!< SUMINSERTが終わった後、不要な行を削除しておく
  
                //SUMINSERTボタンを復帰
                m_sumInsertButton.Enabled = CanSumInsertAssign();
                m_gridAssign.Invalidate();

                //SUMINSERTが終わったら、最後のMESデータのセルにフォーカスを設定する
                if (rowIndex >= m_gridAssign.RowCount)
                {
                    // rowIndex ends one past the last written slot. For example, 3 items written
                    // from row 10 leave rowIndex at 13, and a batch that ended at the last slot is
                    // clamped to RowCount - 1.
                    rowIndex = m_gridAssign.RowCount - 1;
                }
                m_gridAssign.CurrentCell = m_gridAssign[m_columnActionAssignMESData.Index, rowIndex];

                //更新
                m_editing = true;
            }
        }
        #endregion

        #region イベント処理(割当DataGridView)
        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]割当DataGridView CellValueNeeded
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void CellValueNeededGridAssign(object sender, DataGridViewCellValueEventArgs e)
        {
            // Virtual mode asks for each cell here. The row comes from the view by grid index, and
            // the column is found by its DataPropertyName.
            var viewRow = m_viewAssign[e.RowIndex];
            DataRow row = viewRow.Row;
            string columnName = m_gridAssign.Columns[e.ColumnIndex].DataPropertyName;
            e.Value = row[columnName];
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]割当DataGridView CellValuePushed
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void CellValuePushedGridAssign(object sender, DataGridViewCellValueEventArgs e)
        {
            var viewRow = m_viewAssign[e.RowIndex];
            DataRow row = viewRow.Row;
            string columnName = m_gridAssign.Columns[e.ColumnIndex].DataPropertyName;
            // The pushed value is stored in the slot unchanged. The header refresh and repaint
            // that follow keep the order labels current.
            row[columnName] = e.Value;
            //!<行ヘッダ表示
            SetRowHeaderAssign();
            m_gridAssign.Invalidate();
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]割当DataGridView行ヘッダ表示
        /// </summary>
        private void SetRowHeaderAssign()
        {
            // Each header shows the hidden order column (cell 0) padded to four characters; for
            // example, ODR 7 gives "   7". Reading Cells[0].Value raises CellValueNeeded, so this
            // walks every slot, up to 1024.
            for (int rowIndex = 0; rowIndex < m_gridAssign.Rows.Count; rowIndex++)
            {
                m_gridAssign.Rows[rowIndex].HeaderCell.Value = string.Format("{0,4}", m_gridAssign.Rows[rowIndex].Cells[0].Value);
            }
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]割当DataGridView SelectionChanged
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void SelectionChangedGridAssign(object sender, EventArgs e)
        {
            if (!m_ignoreSelectionChanged)
            {
                m_sumInsertButton.Enabled = CanSumInsertAssign();
                m_upButton.Enabled = m_gridAssistAssign.CanUpRow();
                m_downButton.Enabled = m_gridAssistAssign.CanDownRow();
            }
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]DataGridView on KeyDown
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void KeyDownGridAssign(object sender, KeyEventArgs e)
        {
            // Delete clears the selected cells rather than removing rows. The Control test masks
            // the modifiers, so Ctrl+Shift+V also pastes.
            if (Keys.Delete == e.KeyCode)
            {
                ClearAssign();
            }
            else if ((Keys.Control == (e.Modifiers & Keys.Control)) && (Keys.V == e.KeyCode))
            {
                PasteAssign();
            }
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]割当DataGridView CellContextMenuStripNeeded
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void CellContextMenuStripNeededGridAssign(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // Header events arrive with RowIndex -1, and no menu is offered while a cell is being
            // edited.
            if ((0 <= e.RowIndex) && (!m_gridAssign.IsCurrentCellInEditMode))
            {
                e.ContextMenuStrip = m_menuAssign;
            }
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]割当コンテキストメニュー　開く
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void OpeningMenuAssign(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]割当コンテキストメニュー　編集
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ClickMenuEditAssign(object sender, EventArgs e)
        {
            m_gridAssistAssign.Edit();
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]割当コンテキストメニュー　コピー
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ClickMenuCopyAssign(object sender, EventArgs e)
        {
            // Copy goes straight to the assist with no callback here, whereas paste and clear go
            // through PasteAssign and ClearAssign.
            m_gridAssistAssign.Copy();
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]割当コンテキストメニュー　貼り付け
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ClickMenuPasteAssign(object sender, EventArgs e)
        {
            PasteAssign();
        }
        
        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]貼り付け用
        /// </summary>
        private void PasteAssign()
        {
            //表示をTableに戻しておく
            if (null != m_dataHelper)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            // PasteCellAssign uses this fresh helper to parse the pasted text into data.
            m_dataHelper = new Data.DataHelper();

            //フラグON
            m_clearFlag = true;
            // AcceptChanges makes the current DataSet the baseline, so RejectChanges in
            // PasteCompleteAssign undoes only what this paste wrote. The raised clear flag makes
            // reloads during the paste skip the field combo rebuild.
            m_dataSet.AcceptChanges();
            m_gridAssistAssign.Paste();
            //フラグOFF
            m_clearFlag = false;

            //変更を反映する
            DoFlushData();
            DoUpdateSQL();
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]割当貼付けハンドラ
        /// </summary>
        /// <param name="e">貼付けセルイベントパラメータ</param>
        private void PasteCellAssign(Common.PasteCellEventArgs e)
        {
            // Columns other than MES data are reported as handled without change, so a pasted
            // multi-column block does not fail on the read-only columns.
            if (!IsEnabledCellAssign(e.ColumnIndex, e.Row))
            {
                e.Result = true;
                return;
            }

            bool isOK = true;

            //入力値
            object value = e.Value;
            //!< 割当データの場合に、文字列を変換しておく
            if (m_columnActionAssignMESData.Index == e.ColumnIndex)
            {
                Data.Data tempData;
                DataSet tempDataSet;
                // TryParse turns the pasted text into a Data.Data. On failure the error is shown
                // only for the last cell of the paste, so earlier cells add no message.
                bool isCell = m_dataHelper.TryParse(e.Value, out tempData, out tempDataSet);
                if (!isCell)
                {
                    if (e.IsLast)
                    {
                        Common.MessageHelper.ShowError(this, tempDataSet);
                    }
                    isOK = false;
                }
                else
                {
                    value = tempData;
                }
            }

            if (isOK)
            {
                //セルの更新カスタマイズ動作を設定する
                ActionCellSettingInformation settingInfo = new ActionCellSettingInformation(
                    withCheck: true, isLump: true, isLast: e.IsLast);

                // withCheck runs the category check. isLump stops SetCellAssign from saving and
                // reloading after each cell and leaves that to PasteCompleteAssign.
                isOK = SetCellAssign(e.ColumnIndex, e.Row, value, settingInfo);
                //!< 連続以外でも連続処理を使うため、最後のカラムだけはフォーカスを戻すイベントを流す
                if (!isOK && e.IsLast && !settingInfo.ErrorShown)
                {
                    // A generic rejection naming the column header and the raw pasted text is
                    // shown only when CanSetAllocateData has not already shown its own error.
                    string rejectReason = Common.MessageHelper.MakeErrorNote(
                        m_gridAssign.Columns[e.ColumnIndex].HeaderText, e.Value);

                    using (DataSet errorSet = Common.MessageHelper.MakeErrorSet(21764, 0, 0, string.Empty, rejectReason))
                    {
                        Common.MessageHelper.ShowError(this, errorSet); 
                    }
                }
            }

            e.Result = isOK;
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]割当貼付けハンドラ・完了
        /// </summary>
        /// <param name="e">貼付け完了イベントパラメータ</param>
        private void PasteCompleteAssign(Common.PasteCompleteEventArgs e)
        {
            // On a first attempt, linked slots whose ALLOC_ID is 0 or less are noted before
            // saving; in the view, their ALLOC rows carry no saved ID.
            if (!e.IsRetry)
            {
                #region 貼付けを始める前のViewデータ値待退避

                var deleteList = new List<DataRow>();

                //DBにないデータを探す;
                foreach (var tempRow in e.TargetRowList)
                {
                    if (!tempRow.IsNull("ROW"))
                    {
                        ushort tempAlloc = tempRow.Field<ushort>("ALLOC_ID");
                        //待避しないものを見つける
                        if (0 >= tempAlloc)
                        {
                            deleteList.Add(tempRow);
                        }
                    }
                }

                // Saving here lets the loop below read each linked ALLOC row's ALLOC_ID as the
                // save left it.
                ViewToData();

                #endregion
                //Viewを作り直すため
                var tempTableIDList = new List<ushort>();
                foreach (var tempRow in deleteList)
                {
                    if (!tempRow.IsNull("ROW"))
                    {
                        DataRow dbRow = tempRow.Field<DataRow>("ROW");
                        ushort tempAlloc = dbRow.Field<ushort>("ALLOC_ID");
                        tempTableIDList.Add(tempAlloc);
                    }
                }

                #region Rejectする場合
                if (!e.Result)
                {
                    // RejectChanges returns the DataSet to the baseline set in PasteAssign or
                    // ClearAssign. For each noted ID, a new ALLOC row with DLT_FG 1 is then added
                    // under this job, routine and action, and the result is saved and reloaded.
                    m_dataSet.RejectChanges();

                    DataTable tempTable = m_dataSet.Tables["ALLOC"];
                    foreach (ushort tempAlloc in tempTableIDList)
                    {
                        //ALLOC_IDで探し直しで消す
                        DataRow rowAlloc = tempTable.NewRow();
                        rowAlloc.SetField("JB_ID", JobID);
                        rowAlloc.SetField("RTN_TYP_CD", RoutineType);
                        rowAlloc.SetField("ACT_ID", ActionID);
                        rowAlloc.SetField("ALLOC_ID", tempAlloc);
                        rowAlloc.SetField("DLT_FG", (ushort)1);
                        tempTable.Rows.Add(rowAlloc);
                    }

                    ViewToData();
                    DataToView();
                }
                #endregion
            }
            else
            {
                #region 貼付けの前のViewデータ値破棄
                ViewToData();
                // On a retry the paste is saved and treated as successful, whatever result came
                // in.
                e.Result = true;
                #endregion
            }

            if (e.Result)
            {
                // A successful outcome reloads the slots and moves the current cell to the last
                // pasted cell, whose row index is looked up through the assist.
                DataToView();
                //!<行ヘッダ表示
                SetRowHeaderAssign();
                m_gridAssign.Invalidate();

                if (null != e.LastRow)
                {
                    int tempCol = e.LastColumnIndex;
                    int tempRow = m_gridAssistAssign.GetRowIndex(e.LastRow);
                    m_gridAssign.CurrentCell = m_gridAssign[tempCol, tempRow];
                }
            }
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]割当コンテキストメニュー　クリア
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ClickMenuClearAssign(object sender, EventArgs e)
        {
            ClearAssign();
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]クリア削除用
        /// </summary>
        private void ClearAssign()
        {
            m_clearFlag = true;
            // Same baseline and flag handling as PasteAssign, so PasteCompleteAssign rolls back a
            // failed clear the same way.
            m_dataSet.AcceptChanges();
            m_gridAssistAssign.ClearEx();
            m_clearFlag = false;

            //変更を反映する
            DoFlushData();
            DoUpdateSQL();
        }


        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]割当クリアハンドラ
        /// </summary>
        /// <param name="e">クリアセルイベントパラメータ</param>
        private void ClearCellAssign(Common.ClearCellEventArgs e)
        {
            // Unlinked slots have nothing to clear and report success. For linked slots only the
            // MES data column is set, to Empty, without the category check.
            if (e.Row.IsNull("ROW"))
            {
                e.Result = true;
                return;
            }

            bool isOK = true;

            if (m_columnActionAssignMESData.Index == e.ColumnIndex)
            {
                //セルの更新カスタマイズ動作を設定する
                ActionCellSettingInformation settingInfo = new ActionCellSettingInformation(
                    withCheck: false, isLump: true, isLast: e.IsLast);

                isOK = SetCellAssign(e.ColumnIndex, e.Row, Data.Data.Empty, settingInfo);
            }
            e.Result = isOK;
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]割当コンテキストメニュー　削除
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void ClickMenuDeleteAssign(object sender, EventArgs e)
        {
            DeleteRowAssign();
        }
        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]編集開始時のデータ設定AssignDataGridView CellBeginEdit
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void CellBeginEditGridAssign(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Before the selection editor opens, the cell's trees are set from the kind and the
            // slot's direction, using the same helpers as CheckItemGridAssign.
            if (m_columnActionAssignMESData.Index == e.ColumnIndex)
            {
                // 変更前データを取得
                var viewRow = m_viewAssign[e.RowIndex];
                DataRow row = viewRow.Row;
                ushort tempDBComKind = GetDBComKind();
                ushort tempDirection = (ushort)row["UI_ALLOCATE_DIRECTION_CODE"];

                //!< 表示設定を変更
                Data.DataSelectionCell cell = (Data.DataSelectionCell)m_gridAssign[e.ColumnIndex, e.RowIndex];
                cell.ShowDeviceTag = true;
                cell.ShowVariableLocal = GetShowVariableLocal(tempDBComKind);
                cell.ShowVariableGlobal = GetShowVariableGlobal(tempDBComKind);
                cell.ShowVariableSystem = GetShowVariableSystem(tempDBComKind);
                cell.ShowConstMacro = GetShowConstMacro(tempDBComKind, tempDirection);
                cell.ShowDateTimeElem = false;
                cell.ShowPrecision = false;
                // The column type is worked out per cell because, for kind 6, it depends on the
                // slot's direction.
                cell.ColumnType = GetColumnType(tempDBComKind, tempDirection);
                //検索複数行挿入のタブ開き時の初期化
                if ((5 == tempDBComKind)
                    || (7 == tempDBComKind))
                {
                    // For kinds 5 and 7 the tree opens at the device tag held by the tag manager;
                    // other kinds open with no preset node.
                    cell.InitialSetNode = new Data.DataTreeNodeData(Data.DataTreeCategory.DeviceTag
                                        , m_multiSelectTagManager.TagID, 0
                                        , 0);
                }
                else
                {
                    cell.InitialSetNode = null;
                }
            }
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]ローカル変数表示可否
        /// </summary>
        /// <param name="dbComKind">DB通信種別</param>
        /// <returns>true:ローカル変数ツリー表示する false:ローカル変数ツリー表示しない</returns>
        private bool GetShowVariableLocal(ushort dbComKind)
        {
            // Variables are offered for every kind except 5 and 7, and the global and system
            // variants below give the same answer.
            bool isShow = false;
            if ((5 != dbComKind)
                && (7 != dbComKind))
            {
                isShow = true;
            }
            return isShow;
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]グローバル変数表示可否
        /// </summary>
        /// <param name="dbComKind">DB通信種別</param>
        /// <returns>true:グローバル変数ツリー表示する false:グローバル変数ツリー表示しない</returns>
        private bool GetShowVariableGlobal(ushort dbComKind)
        {
            return GetShowVariableLocal(dbComKind);
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]システム変数変数表示可否
        /// </summary>
        /// <param name="dbComKind">DB通信種別</param>
        /// <returns>true:システム変数ツリー表示する false:システム変数ツリー表示しない</returns>
        private bool GetShowVariableSystem(ushort dbComKind)
        {
            return GetShowVariableLocal(dbComKind);
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]定数マクロ表示可否
        /// </summary>
        /// <param name="dbComKind">DB通信種別</param>
        /// <param name="direction">割当方向</param>
        /// <returns>true:定数マクロツリー表示する false:定数マクロツリー表示しない</returns>
        private bool GetShowConstMacro(ushort dbComKind, ushort direction)
        {
            // Kinds 2 and 3 always allow constants and macros. Kind 6 allows them only for
            // direction 2 or 0, and every other kind refuses. For example, kind 6 with direction 1
            // gives false.
            bool isShow = false;
            if ((2 == dbComKind)
                || (3 == dbComKind))
            {
                isShow = true;
            }
            else if (6 == dbComKind)
            {
                if ((2 == direction)
                    || (0 == direction))
                {
                    isShow = true;
                }
            }
            return isShow;
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]広域Editorを起動するセル種別
        /// </summary>
        /// <param name="dbComKind">実行種別</param>
        /// <param name="direction">割当方向</param>
        /// <returns>広域Editorが呼ばれるセル種別</returns> 
        private Data.DataCommon.UsableData.TYPE GetColumnType(ushort dbComKind, ushort direction)
        {
            // Maps the kind to the editor type: 1 Select, 2 Insert, 3 Update, 4 WatchTarget, 5
            // Multi. Kind 6 picks StoredIN for direction 2, StoredOUT for 1, StoredIO for 3 and
            // StoredIN for any other direction. Every other kind, including 7, falls back to
            // Select.
            switch (dbComKind)
            {
                case 1:
                    return Data.DataCommon.UsableData.TYPE.DBActAllocateSelect;

                case 2:
                    return Data.DataCommon.UsableData.TYPE.DBActAllocateInsert;

                case 3:
                    return Data.DataCommon.UsableData.TYPE.DBActAllocateUpdate;

                case 5:
                    return Data.DataCommon.UsableData.TYPE.DBActAllocateMulti;

                case 6:
                    switch(direction)
                    {
                        case 2:
                            return Data.DataCommon.UsableData.TYPE.DBActAllocateStoredIN;

                        case 1:
                            return Data.DataCommon.UsableData.TYPE.DBActAllocateStoredOUT;

                        case 3:
                            return Data.DataCommon.UsableData.TYPE.DBActAllocateStoredIO;

                        default:
                            //ここに来るのは不具合
                            return Data.DataCommon.UsableData.TYPE.DBActAllocateStoredIN;
                    }

                case 4:
                    return Data.DataCommon.UsableData.TYPE.WatchTarget;
            }
            return Data.DataCommon.UsableData.TYPE.DBActAllocateSelect;
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]入力中の割当検証前フック
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメータ</param>
        private void CellValidatingGridAssign(object sender, DataGridViewCellValidatingEventArgs e)
        {
            //フラグONで、multiSelectTagManagerで無効な操作と判定された時の再度呼ばれるのを防ぐ
            m_clearFlag = true;

            //変更があるかを確認
            if (m_gridAssign.IsCurrentCellDirty)
            {
                //表示を戻すようにする
                if (null != m_dataHelper)
                {
                    m_dataHelper.Dispose();
                    m_dataHelper = null;
                }
                // Only a changed cell is processed. Its formatted value goes through the full
                // SetCellAssign with checks and without lump mode, which saves and reloads the
                // slots itself before the flush below.
                m_dataHelper = new Data.DataHelper();

                var viewRow = m_viewAssign[e.RowIndex];
                var row = viewRow.Row;

                //セルの更新カスタマイズ動作を設定する
                ActionCellSettingInformation settingInfo = new ActionCellSettingInformation(
                    withCheck: true, isLump: false, isLast: false);
                bool isOK = SetCellAssign(e.ColumnIndex, row, e.FormattedValue, settingInfo);

                if (!isOK)
                {
                    // Cancelling keeps the grid in the cell with the rejected value, so the user
                    // has to correct or cancel the edit.
                    e.Cancel = true;
                }
                else
                {
                    //フラッシュ
                    DoFlushData();
                    //!< ADONET更新
                    DoUpdateSQL();
                }
            }
            //フラグOFF
            m_clearFlag = false;
        }


        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]割当データ設定
        /// </summary>
        /// <param name="columnIndex">カラムインデックス</param>
        /// <param name="row">DataRow</param>
        /// <param name="formattedValue">検証済みの値</param>
        /// <param name="settingInfo">セルの更新カスタマイズ動作を設定する</param>
        /// <returns>true:OK false:NG</returns>
        private bool SetCellAssign(int columnIndex, DataRow row, object formattedValue, ActionCellSettingInformation settingInfo)
        {
            //検証不要のセルの場合は何もしないことを明示してtrueで帰る
            if (!IsEnabledCellAssign(columnIndex, row))
            {
                return true;
            }

            bool isOK;

            //時間が掛かるチェック
            if (settingInfo.WithCheck)
            {
                // The category check runs first when requested. ClearCellAssign skips it, because
                // Empty always passes.
                isOK = CheckItemGridAssign(formattedValue, columnIndex, row);
                if (!isOK)
                {
                    return false;
                }
            }

            //データ設定可否
            isOK = CanSetCellAssign(columnIndex, row, formattedValue, settingInfo);
            if (!isOK)
            {
                return false;
            }

            //複数入力やSUMINSERTなどで、新しく値が設定されたときの動作
            //なかなかセルに値が設定されないので、ここに処理があります
            //設定データがDataの場合
            if ((m_columnActionAssignMESData.Index == columnIndex)
                && (formattedValue is Data.Data))
            {
                // Only a Data.Data value is written into the slot. For any other value,
                // SetDataTargetRowAssign copies the slot's existing data to the ALLOC row.
                Data.Data tempData = (Data.Data)formattedValue;
                row["UI_ALLOCATE_DATA"] = tempData;
                row["UI_ALLOCATE_DATA_TYPE"] = m_dataHelper.GetDisplayDataType(tempData, 0);
            }
            // Every accepted call rewrites the linked ALLOC row and sets its DLT_FG back to 0,
            // even when the value has not changed.
            SetDataTargetRowAssign(row);

            // Outside a batch, the slot is saved and the page reloaded at once. Batch callers save
            // once at the end instead.
            if (!settingInfo.IsLump)
            {
                ViewToData();
                DataToView();
            }

            //更新
            m_editing = true;
            return true;
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]割当データ設定可否
        /// </summary>
        /// <param name="columnIndex">カラムインデックス</param>
        /// <param name="row">DataRow</param>
        /// <param name="formattedValue">検証済みの値</param>
        /// <param name="settingInfo">セルの更新カスタマイズ動作を設定する</param>
        /// <returns>true:OK false:NG</returns>
        private bool CanSetCellAssign(int columnIndex, DataRow row, object formattedValue, ActionCellSettingInformation settingInfo)
        {
            bool isOK = true;

            // 対象カラムが割当データの場合
            if (m_columnActionAssignMESData.Index == columnIndex)
            {
                // Only the MES data column has a rule, so other columns always pass.
                isOK = CanSetAllocateData(row, formattedValue, settingInfo);
            }
            return isOK;
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]割当データ設定可否
        /// </summary>
        /// <param name="row">DataRow</param>
        /// <param name="formattedValue">検証済みの値</param>
        /// <param name="settingInfo">セルの更新カスタマイズ動作を設定する</param>
        /// <returns>true:セットできる false:セットできない</returns>
        private bool CanSetAllocateData(DataRow row, object formattedValue, ActionCellSettingInformation settingInfo)
        {
            bool isOK = true;
            ushort tempDBComKind = GetDBComKind();

            // For kind 5, the tag manager records the value under the slot's order and refuses it
            // when its tag rule fails. In a single edit the user may confirm, which empties every
            // held slot; in a batch the value is refused and the error is shown only on the last
            // cell.
            if (5 == tempDBComKind)
            {
                //DBSELECTの複数行挿入の制約
                //割当データがデバイスタグであること
                //割当データがすべて同じTAG設定機器であること
                if (formattedValue is Data.Data)
                {
                    Data.Data tempData = (Data.Data)formattedValue;
                    ushort tempOrder = row.Field<ushort>("ODR");
                    bool isOK2 = m_multiSelectTagManager.SetData(tempData, tempOrder);
                    if (!isOK2)
                    {
                        if (!settingInfo.IsLump)
                        {
                            //確認のみ出す
                            string message = Properties.Messages.ActionDBComAssignDataControl_ConfirmClear_MultiSELECT;
                            DialogResult dialogResult = Common.MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                            if (DialogResult.OK != dialogResult)
                            {
                                isOK = false;
                            }
                            //!< 変更するTAGが違う場合は、言った通りにすべてのMacroデバイスは消します
                            else
                            {
                                ClearAllocateData();
                            }
                        }
                        else
                        {
                            //エラーだけ表示して残りはキャンセルする
                            if (settingInfo.IsLast)
                            {
                                using (DataSet errorSet = Common.MessageHelper.MakeErrorSet(20844, 0))
                                {
                                    Common.MessageHelper.ShowError(this, errorSet);
                                }
                                // ErrorShown tells PasteCellAssign not to add its own generic
                                // message for the same cell.
                                settingInfo.ErrorShown = true;
                            }
                            isOK = false;
                        }
                    }
                }
            }
            else if (7 == tempDBComKind)
            {
                //DBINSERTの複数行挿入の制約
                //割当データがデバイスタグであること
                //割当データがすべて同じTAG設定機器であること
                //割当データがすべて連続した機器で、MInsertの設定サイズに整合が取れていること
                if (formattedValue is Data.Data)
                {
                    Data.Data tempData = (Data.Data)formattedValue;
                    decimal tempFillSize;
                    // For kind 7, the manager also reports a fill size. In a single edit a size
                    // above 1000 is refused outright, while a failure within that limit can be
                    // confirmed, which clears every held slot.
                    decimal tempMaxFillSize = 1000;

                    ushort tempOrder = row.Field<ushort>("ODR");
                    bool isOK2 = m_multiSelectTagManager.SetMInsertData(tempData, tempOrder, out tempFillSize);
                    if (!isOK2)
                    {
                        if (!settingInfo.IsLump)
                        {
                            if (tempMaxFillSize < tempFillSize)
                            {
                                using (DataSet errorSet = Common.MessageHelper.MakeErrorSet(20869, 0))
                                {
                                    Common.MessageHelper.ShowError(this, errorSet);
                                }
                                isOK = false;
                            }
                            else
                            {
                                //警告だけ出して、記憶してあるデータを破壊してしまう
                                string message = Properties.Messages.ActionDBComAssignDataControl_ConfirmClear_MultiINSERT;
                                DialogResult dialogResult = Common.MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                                if (DialogResult.OK != dialogResult)
                                {
                                    isOK = false;
                                }
                                else
                                {
                                    ClearAllocateData();
                                }
                            }
                        }
                        else
                        {
                            //エラーだけ表示して残りはキャンセルする
                            if (settingInfo.IsLast)
                            {
                                using (DataSet errorSet = Common.MessageHelper.MakeErrorSet(20870, 
                                                                    0))
                                {
                                    Common.MessageHelper.ShowError(this, errorSet);
                                }
                                // As for kind 5, ErrorShown stops PasteCellAssign from showing a
                                // second message for this cell.
                                settingInfo.ErrorShown = true;
                            }
                            isOK = false;
                        }
                    }
                }
            }
            return isOK;
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]MダイレクトAllocateデバイスのクリア画面のみ
        /// </summary>
        private void ClearAllocateData()
        {
            // Each order held by the manager maps to slot index order - 1; for example, order 5
            // maps to index 4. Each of those slots gets Empty data and its ALLOC row is rewritten.
            // m_dataHelper is never null once DataToView has run.
            HashSet<ushort> tempTagOrderSet = m_multiSelectTagManager.TagOrderSet;
            foreach (ushort tagOrder in tempTagOrderSet)
            {
                int index = tagOrder - 1;
                DataRow row = m_tableAssign.Rows[index];
                Data.Data data = Data.Data.Empty;
                row["UI_ALLOCATE_DATA"] = data;
                row["UI_ALLOCATE_DATA_TYPE"] = m_dataHelper.GetDisplayDataType(data, 0);
                SetDataTargetRowAssign(row);
            }
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]セルが検証対象かを調べる（非対象はtrueを返す）
        /// </summary>
        /// <param name="columnIndex">DataGridView枠のカラムインデックス</param>
        /// <param name="row">DataRow</param>
        /// <returns>true:セル検証する false:セル検証しない</returns>
        private bool IsEnabledCellAssign(int columnIndex, DataRow row)
        {
            // Only the MES data column is handled by these handlers; the row argument does not
            // affect the result.
            bool result = false;

            if (m_columnActionAssignMESData.Index == columnIndex)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]割当一覧のセル状態のチェック
        /// </summary>
        /// <param name="value">対象となるセルの入力値</param>
        /// <param name="columnIndex">DataGridView枠のカラムインデックス</param>
        /// <param name="row">DataRow</param>
        /// <returns>true:OK false:NG</returns>
        private bool CheckItemGridAssign(object value, int columnIndex, DataRow row)
        {
            bool isOK = true;

            if (m_columnActionAssignMESData.Index == columnIndex)
            {
                // The cast requires a Data.Data value, and Empty always passes.
                Data.Data tempData = (Data.Data)value;
                if (Data.Data.Empty != tempData)
                {
                    #region Dataセルの場合
                    ushort tempDBComKind = GetDBComKind();
                    ushort tempDirection = (ushort)row["UI_ALLOCATE_DIRECTION_CODE"];
                    //任意文字列 全て
                    if (1 == tempData.Category)
                    {
                        // Category 1 is accepted for every kind. Categories 4, 2 and 3 follow the
                        // variable rules, 101 and macro categories follow the constant and macro
                        // rule, and any other category is refused. For example, a category 4 value
                        // with kind 5 is refused.
                        isOK = true;
                    }
                    //ローカル変数
                    else if (4 == tempData.Category)
                    {
                        isOK = GetShowVariableLocal(tempDBComKind);
                    }
                    //グローバル変数
                    else if (2 == tempData.Category)
                    {
                        isOK = GetShowVariableGlobal(tempDBComKind);
                    }
                    //システム変数
                    else if (3 == tempData.Category)
                    {
                        isOK = GetShowVariableSystem(tempDBComKind);
                    }
                    //定数・マクロ・シンボリックマクロ
                    else if (101 == tempData.Category)
                    {
                        isOK = GetShowConstMacro(tempDBComKind, tempDirection);
                    }
                    else if (GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCategory.IsMacro(tempData.Category))
                    {
                        isOK = GetShowConstMacro(tempDBComKind, tempDirection);
                    }
                    else
                    {
                        isOK = false;
                    }
                    #endregion 
                }
            }
            return isOK;
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]割当データ行で共通編集となるDataRowへ値を設定する
        /// </summary>
        /// <param name="row">割当DataRow</param>
        private void SetDataTargetRowAssign(DataRow row)
        {
            // All key and data columns are rewritten on each call, including ODR from the slot, so
            // the ALLOC row matches its slot afterwards. Setting DLT_FG to 0 also restores a row
            // flagged deleted earlier.
            DataRow rowAlloc = GetDataTargetRowAssign(row);
            
            Data.Data data = (Data.Data)row["UI_ALLOCATE_DATA"];
            rowAlloc["FLD_ID"] = row["FLD_ID"];                     //!< 参照場所
            rowAlloc["ALLOC_CLS_CD"] = data.Category;               //!< 割当データ区分
            rowAlloc["ALLOC_DT_ID"] = data.ID;                      //!< 割当データID
            rowAlloc["ALLOC_DT_TG_ID"] = data.Tag;                  //!< 割当データタグID
            rowAlloc["ALLOC_CNST"] = data.Value;                    //!< 割当データ定数
            // The stored type code comes from GetConstDataType, not from the slot's display type
            // column.
            rowAlloc["ALLOC_DT_TYP_CD"] = Data.DataHelper.GetConstDataType(data, 0); //!< 割当データ型
            rowAlloc["JB_ID"] = JobID;                              //!< ジョブID
            rowAlloc["RTN_TYP_CD"] = RoutineType;                   //!< ルーチンタイプ
            rowAlloc["ACT_ID"] = ActionID;                          //!< アクションID
            rowAlloc["ODR"] = row["ODR"];                           //!< 行番号
            rowAlloc["DLT_FG"] = (ushort)0;                         //!< 削除フラグ(OFF)
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]割当データ行で共通編集となるDataRow取得
        /// </summary>
        /// <param name="row">割当DataRow</param>
        /// <returns>DataRow</returns>
        private DataRow GetDataTargetRowAssign(DataRow row)
        {
            DataRow rowAlloc = null;

            //データベースに存在しない可能性があるので、
            //一時的な行を作る

            if (DBNull.Value == row["ROW"])
            {
                // A new ALLOC row gets ALLOC_ID 0 and is added to the table at once, so ViewToData
                // sends it with the DataSet. Storing it in ROW makes later calls reuse it instead
                // of adding another.
                DataTable tempTable = m_dataSet.Tables["ALLOC"];
                rowAlloc = tempTable.NewRow();
                rowAlloc["ALLOC_ID"] = (ushort)0;                       //!< 割当ID(ページを繋げるには必要)
                tempTable.Rows.Add(rowAlloc);
                row["ROW"] = rowAlloc;
            }
            else
            {
                rowAlloc = (DataRow)row["ROW"];
            }

            return rowAlloc;
        }

        /// <summary>
        /// [CS00000134][0000000000][UI][作　成]SUM INSERTの可否
        /// </summary>
        /// <returns>true:SUM INSERT可能 false:SUM INSERT不可能</returns>
        private bool CanSumInsertAssign()
        {
            // Sum insert needs at least one selected cell, with all selected cells on a single
            // row.
            bool isOK = (0 < m_gridAssign.SelectedCells.Count);

            // 行の選択切り替わり
            var selectedRows = new HashSet<int>();
            foreach (DataGridViewCell selectedCell in m_gridAssign.SelectedCells)
            {
                selectedRows.Add(selectedCell.RowIndex);
                // The loop stops at the second distinct row, so any number of cells on a single
                // row keeps the result true.
                if (1 < selectedRows.Count) // 複数行をまたいだセルが選択されている
                {
                    isOK = false;
                    break;
                }
            }
            return isOK;
        }
        #endregion
    }
}
