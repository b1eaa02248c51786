using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// ジョブタブ・PostProcessページコントロールクラスです。
    /// </summary>
    partial class JobPostProcessControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_postProcessOutline = new System.Windows.Forms.Label();
            this.m_editButton = new System.Windows.Forms.Button();
            this.m_deleteButton = new System.Windows.Forms.Button();
            this.m_postProcessLimit = new System.Windows.Forms.Label();
            this.m_max = new System.Windows.Forms.Label();
            this.m_piece = new System.Windows.Forms.Label();
            this.m_upButton = new System.Windows.Forms.Button();
            this.m_downButton = new System.Windows.Forms.Button();
            this.m_actionError = new System.Windows.Forms.Label();
            this.m_changeButton = new System.Windows.Forms.Button();
            this.m_actionListDataGridView = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnJobPostProcessOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnJobPostProcessSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnJobPostProcessActionkind = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnJobPostProcessContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_maxNumericUpDown = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_actionErrorTextBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_postProcessTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_postProcessErrorSettingTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_menu = new System.Windows.Forms.ContextMenuStrip( components );
            this.m_menuEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolTipMax = new System.Windows.Forms.ToolTip( this.components );
            ( (System.ComponentModel.ISupportInitialize)( this.m_actionListDataGridView ) ).BeginInit();
            this.m_menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_postProcessOutline
            // 
            this.m_postProcessOutline.Location = new System.Drawing.Point( 10, 30 );
            this.m_postProcessOutline.Name = "m_postProcessOutline";
            this.m_postProcessOutline.Size = new System.Drawing.Size( 810, 30 );
            this.m_postProcessOutline.TabIndex = 0;
            this.m_postProcessOutline.Text = "PostProcessOutline";
            // 
            // m_editButton
            // 
            this.m_editButton.Location = new System.Drawing.Point( 60, 310 );
            this.m_editButton.Name = "m_editButton";
            this.m_editButton.Size = new System.Drawing.Size( 100, 40 );
            this.m_editButton.TabIndex = 2;
            this.m_editButton.Text = "Edit";
            this.m_editButton.UseVisualStyleBackColor = true;
            this.m_editButton.Click += new System.EventHandler( this.ClickEditButton );
            // 
            // m_deleteButton
            // 
            this.m_deleteButton.Location = new System.Drawing.Point( 170, 310 );
            this.m_deleteButton.Name = "m_deleteButton";
            this.m_deleteButton.Size = new System.Drawing.Size( 100, 40 );
            this.m_deleteButton.TabIndex = 3;
            this.m_deleteButton.Text = "Delete";
            this.m_deleteButton.UseVisualStyleBackColor = true;
            this.m_deleteButton.Click += new System.EventHandler( this.ClickDeleteButton );
            // 
            // m_postProcessLimit
            // 
            this.m_postProcessLimit.Location = new System.Drawing.Point( 350, 320 );
            this.m_postProcessLimit.Name = "m_postProcessLimit";
            this.m_postProcessLimit.Size = new System.Drawing.Size( 135, 24 );
            this.m_postProcessLimit.TabIndex = 0;
            this.m_postProcessLimit.Text = "PostProcessLimit";
            this.m_postProcessLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_max
            // 
            this.m_max.AutoSize = true;
            this.m_max.Location = new System.Drawing.Point( 480, 326 );
            this.m_max.Name = "m_max";
            this.m_max.Size = new System.Drawing.Size( 26, 12 );
            this.m_max.TabIndex = 0;
            this.m_max.Text = "Max";
            // 
            // m_piece
            // 
            this.m_piece.AutoSize = true;
            this.m_piece.Location = new System.Drawing.Point( 580, 326 );
            this.m_piece.Name = "m_piece";
            this.m_piece.Size = new System.Drawing.Size( 33, 12 );
            this.m_piece.TabIndex = 0;
            this.m_piece.Text = "Piece";
            // 
            // m_upButton
            // 
            this.m_upButton.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.ArrowUp_32;
            this.m_upButton.Location = new System.Drawing.Point( 680, 310 );
            this.m_upButton.Name = "m_upButton";
            this.m_upButton.Size = new System.Drawing.Size( 40, 40 );
            this.m_upButton.TabIndex = 5;
            this.m_upButton.UseVisualStyleBackColor = true;
            this.m_upButton.Click += new System.EventHandler( this.ClickUpButton );
            // 
            // m_downButton
            // 
            this.m_downButton.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.ArrowDown_32;
            this.m_downButton.Location = new System.Drawing.Point( 730, 310 );
            this.m_downButton.Name = "m_downButton";
            this.m_downButton.Size = new System.Drawing.Size( 40, 40 );
            this.m_downButton.TabIndex = 6;
            this.m_downButton.UseVisualStyleBackColor = true;
            this.m_downButton.Click += new System.EventHandler( this.ClickDownButton );
            // 
            // m_actionError
            // 
            this.m_actionError.Location = new System.Drawing.Point( 20, 404 );
            this.m_actionError.Name = "m_actionError";
            this.m_actionError.Size = new System.Drawing.Size( 90, 24 );
            this.m_actionError.TabIndex = 0;
            this.m_actionError.Text = "ActionError";
            // 
            // m_changeButton
            // 
            this.m_changeButton.Location = new System.Drawing.Point( 380, 399 );
            this.m_changeButton.Name = "m_changeButton";
            this.m_changeButton.Size = new System.Drawing.Size( 60, 20 );
            this.m_changeButton.TabIndex = 8;
            this.m_changeButton.Text = "Change";
            this.m_changeButton.UseVisualStyleBackColor = true;
            this.m_changeButton.Click += new System.EventHandler( this.ClickPostProcessErrorChangeButton );
            // 
            // m_actionListDataGridView
            // 
            this.m_actionListDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_actionListDataGridView.ColumnHeadersHeight = 20;
            this.m_actionListDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_actionListDataGridView.Columns.AddRange( new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnJobPostProcessOrder,
            this.m_columnJobPostProcessSort,
            this.m_columnJobPostProcessActionkind,
            this.m_columnJobPostProcessContent} );
            this.m_actionListDataGridView.Location = new System.Drawing.Point( 60, 75 );
            this.m_actionListDataGridView.Name = "m_actionListDataGridView";
            this.m_actionListDataGridView.ReadOnly = true;
            this.m_actionListDataGridView.RowHeadersWidth = 60;
            this.m_actionListDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_actionListDataGridView.RowTemplate.Height = 20;
            this.m_actionListDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_actionListDataGridView.Size = new System.Drawing.Size( 710, 222 );
            this.m_actionListDataGridView.TabIndex = 1;
            this.m_actionListDataGridView.VirtualMode = true;
            this.m_actionListDataGridView.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler( this.CellContextMenuStripNeededGrid );
            this.m_actionListDataGridView.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler( this.CellMouseDoubleClickGrid );
            this.m_actionListDataGridView.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler( this.CellMouseDownGrid );
            this.m_actionListDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler( this.CellValueNeededActionListDataGridView );
            this.m_actionListDataGridView.SelectionChanged += new System.EventHandler( this.SelectionChangedGrid );
            this.m_actionListDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler( this.KeyDownGrid );
            // 
            // m_columnJobPostProcessOrder
            // 
            this.m_columnJobPostProcessOrder.Frozen = true;
            this.m_columnJobPostProcessOrder.HeaderText = "XX";
            this.m_columnJobPostProcessOrder.Name = "m_columnJobPostProcessOrder";
            this.m_columnJobPostProcessOrder.ReadOnly = true;
            this.m_columnJobPostProcessOrder.Visible = false;
            // 
            // m_columnJobPostProcessSort
            // 
            this.m_columnJobPostProcessSort.Frozen = true;
            this.m_columnJobPostProcessSort.HeaderText = "Sort";
            this.m_columnJobPostProcessSort.Name = "m_columnJobPostProcessSort";
            this.m_columnJobPostProcessSort.ReadOnly = true;
            this.m_columnJobPostProcessSort.Visible = false;
            // 
            // m_columnJobPostProcessActionkind
            // 
            this.m_columnJobPostProcessActionkind.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnJobPostProcessActionkind.HeaderText = "ActionKind";
            this.m_columnJobPostProcessActionkind.Name = "m_columnJobPostProcessActionkind";
            this.m_columnJobPostProcessActionkind.ReadOnly = true;
            this.m_columnJobPostProcessActionkind.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobPostProcessActionkind.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.m_columnJobPostProcessActionkind.Width = 200;
            // 
            // m_columnJobPostProcessContent
            // 
            this.m_columnJobPostProcessContent.HeaderText = "Content";
            this.m_columnJobPostProcessContent.Name = "m_columnJobPostProcessContent";
            this.m_columnJobPostProcessContent.ReadOnly = true;
            this.m_columnJobPostProcessContent.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobPostProcessContent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.m_columnJobPostProcessContent.Width = 448;
            // 
            // m_maxNumericUpDown
            // 
            this.m_maxNumericUpDown.Location = new System.Drawing.Point( 532, 323 );
            this.m_maxNumericUpDown.Name = "m_maxNumericUpDown";
            this.m_maxNumericUpDown.Size = new System.Drawing.Size( 42, 19 );
            this.m_maxNumericUpDown.TabIndex = 4;
            this.m_maxNumericUpDown.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler( this.TextChangingMax );
            this.m_maxNumericUpDown.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler( this.TextValidatingMax );
            // 
            // m_actionErrorTextBox
            // 
            this.m_actionErrorTextBox.Location = new System.Drawing.Point( 100, 400 );
            this.m_actionErrorTextBox.Multiline = true;
            this.m_actionErrorTextBox.Name = "m_actionErrorTextBox";
            this.m_actionErrorTextBox.ReadOnly = true;
            this.m_actionErrorTextBox.Size = new System.Drawing.Size( 275, 30 );
            this.m_actionErrorTextBox.TabIndex = 7;
            // 
            // m_postProcessTitle
            // 
            this.m_postProcessTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_postProcessTitle.Location = new System.Drawing.Point( 10, 0 );
            this.m_postProcessTitle.Name = "m_postProcessTitle";
            this.m_postProcessTitle.Size = new System.Drawing.Size( 810, 20 );
            this.m_postProcessTitle.TabIndex = 0;
            this.m_postProcessTitle.Text = "PostProcess";
            this.m_postProcessTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_postProcessErrorSettingTitle
            // 
            this.m_postProcessErrorSettingTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Optional;
            this.m_postProcessErrorSettingTitle.Location = new System.Drawing.Point( 10, 370 );
            this.m_postProcessErrorSettingTitle.Name = "m_postProcessErrorSettingTitle";
            this.m_postProcessErrorSettingTitle.Size = new System.Drawing.Size( 810, 20 );
            this.m_postProcessErrorSettingTitle.TabIndex = 0;
            this.m_postProcessErrorSettingTitle.Text = "PostProcessErrorSetting";
            this.m_postProcessErrorSettingTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_menu
            // 
            this.m_menu.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.m_menuEdit,
            this.m_menuDelete} );
            this.m_menu.Name = "m_menu";
            this.m_menu.Size = new System.Drawing.Size( 69, 48 );
            this.m_menu.Opening += new System.ComponentModel.CancelEventHandler( this.OpeningMenu );
            // 
            // m_menuEdit
            // 
            this.m_menuEdit.Name = "m_menuEdit";
            this.m_menuEdit.Size = new System.Drawing.Size( 68, 22 );
            this.m_menuEdit.Click += new System.EventHandler( this.ClickEditButton );
            // 
            // m_menuDelete
            // 
            this.m_menuDelete.Name = "m_menuDelete";
            this.m_menuDelete.Size = new System.Drawing.Size( 68, 22 );
            this.m_menuDelete.Click += new System.EventHandler( this.ClickDeleteButton );
            // 
            // m_toolTipMax
            // 
            this.m_toolTipMax.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipMax.IsBalloon = true;
            this.m_toolTipMax.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // JobPostProcessControl
            // 
            this.Controls.Add( this.m_postProcessErrorSettingTitle );
            this.Controls.Add( this.m_postProcessTitle );
            this.Controls.Add( this.m_actionErrorTextBox );
            this.Controls.Add( this.m_maxNumericUpDown );
            this.Controls.Add( this.m_actionListDataGridView );
            this.Controls.Add( this.m_changeButton );
            this.Controls.Add( this.m_actionError );
            this.Controls.Add( this.m_downButton );
            this.Controls.Add( this.m_upButton );
            this.Controls.Add( this.m_piece );
            this.Controls.Add( this.m_max );
            this.Controls.Add( this.m_postProcessLimit );
            this.Controls.Add( this.m_deleteButton );
            this.Controls.Add( this.m_editButton );
            this.Controls.Add( this.m_postProcessOutline );
            this.Name = "JobPostProcessControl";
            this.Size = new System.Drawing.Size( 830, 480 );
            ( (System.ComponentModel.ISupportInitialize)( this.m_actionListDataGridView ) ).EndInit();
            this.m_menu.ResumeLayout( false );
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// ポストプロセスの概要を表示するラベルのコントロールが格納されるフィールドです。
        /// </summary>
        private System.Windows.Forms.Label m_postProcessOutline;
        /// <summary>
        /// Editボタンのコントロールが格納されるフィールドです。
        /// </summary>
        private System.Windows.Forms.Button m_editButton;
        /// <summary>
        /// Deleteボタンのコントロールが格納されるフィールドです。
        /// </summary>
        private System.Windows.Forms.Button m_deleteButton;
        /// <summary>
        /// ポストプロセス最大値の制限を表示するラベルコントロールが格納されるフィールドです。
        /// </summary>
        private System.Windows.Forms.Label m_postProcessLimit;
        /// <summary>
        /// ユーザによって設定されたポストプロセス最大値を表示するラベルコントロールが格納されるフィールドです。
        /// </summary>
        private System.Windows.Forms.Label m_max;
        /// <summary>
        /// ポストプロセス最大値の単位を表示するラベルコントロールが格納されるフィールドです。
        /// </summary>
        private System.Windows.Forms.Label m_piece;
        /// <summary>
        /// Upボタンのコントロールが格納されるフィールドです。
        /// </summary>
        private System.Windows.Forms.Button m_upButton;
        /// <summary>
        /// Downボタンのコントロールが格納されるフィールドです。
        /// </summary>
        private System.Windows.Forms.Button m_downButton;
        /// <summary>
        /// ポストプロセスエラー時の連携動作設定を表示するラベルコントロールが格納されるフィールドです。
        /// </summary>
        private System.Windows.Forms.Label m_actionError;
        /// <summary>
        /// Changeボタンのコントロールが格納されるフィールドです。
        /// </summary>
        private System.Windows.Forms.Button m_changeButton;
        /// <summary>
        /// ポストプロセスの連携動作一覧を格納するフィールドです。
        /// </summary>
        private CustomDataGridView m_actionListDataGridView;
        /// <summary>
        /// ポストプロセス最大値を表示するテキストボックスのコントロールが格納されるフィールドです。
        /// </summary>
        private CustomTextBox m_maxNumericUpDown;
        /// <summary>
        /// ポストプロセスエラーの状態を表示するテキストボックスのコントロールが格納されるフィールドです。
        /// </summary>
        private CustomTextBox m_actionErrorTextBox;
        /// <summary>
        /// ポストプロセスの連携動作番号を格納するカラムのコントロールが格納されるフィールドです。
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnJobPostProcessOrder;
        /// <summary>
        /// ポストプロセスの連携動作有効/無効フラグを格納するカラムのコントロールが格納されるフィールドです。
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnJobPostProcessSort;
        /// <summary>
        /// ポストプロセスの連携動作種類を格納するカラムのコントロールが格納されるフィールドです。
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnJobPostProcessActionkind;
        /// <summary>
        /// ポストプロセスの連携動作内容を格納するカラムのコントロールが格納されるフィールドです。
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnJobPostProcessContent;
        /// <summary>
        /// ポストプロセスの連携動作が格納されたDataGridViewで使用されるコンテキストメニューのコントロールが格納されるフィールドです。
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip m_menu;
        /// <summary>
        /// コンテキストメニュー：編集メニューのコントロールが格納されるフィールドです。
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuEdit;
        /// <summary>
        /// コンテキストメニュー：削除 メニューのコントロールが格納されるフィールドです。
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuDelete;
        /// <summary>
        /// PostProcessErrorSettingControlのタイトルコントロールのフィールドです。
        /// </summary>
        private GroupTitleLabel m_postProcessErrorSettingTitle;
        /// <summary>
        /// PostProcessControlのタイトルコントロールのフィールドです。
        /// </summary>
        private GroupTitleLabel m_postProcessTitle;
        /// <summary>
        /// ポストプロセス最大値テキストボックスのValidating発生時に表示する吹き出しコントロールのフィールドです。
        /// </summary>
        private System.Windows.Forms.ToolTip m_toolTipMax;
    }
}
