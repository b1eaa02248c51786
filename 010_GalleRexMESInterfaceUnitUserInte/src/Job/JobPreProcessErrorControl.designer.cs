namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// JobPreProcessErrorControlのデザイナクラス。
    /// </summary>
    public partial class JobPreProcessErrorControl
    {
        #region メンバ変数

        /// <summary>
        /// コンポーネント デザイナが使用します。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 組立前エラー通知枠外ラベル
        /// </summary>
        private System.Windows.Forms.Label m_preProcessErorrOutline;

        /// <summary>
        /// 実行コードラベル
        /// </summary>
        private System.Windows.Forms.Label m_nextAction;

        /// <summary>
        /// OKボタン
        /// </summary>
        private System.Windows.Forms.Button m_okButton;

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        private System.Windows.Forms.Button m_cancelButton;

        /// <summary>
        /// 実行コードコンボアイテム
        /// </summary>
        private Common.CustomComboBox m_nextActionComboBox;

        /// <summary>
        /// 組立前エラーチェック
        /// </summary>
        private Common.CustomCheckBox m_preProcessErrorNotice;

        /// <summary>
        /// 警告表示グリッド
        /// </summary>
        private Common.CustomDataGridView m_gridNotice;

        /// <summary>
        /// 警告ラベル
        /// </summary>
        private System.Windows.Forms.Label m_notice;

        /// <summary>
        /// 警告コンテキストメニュー
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip m_menuNotice;

        /// <summary>
        /// 警告編集メニュー
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuEditNotice;

        /// <summary>
        /// 警告コピーメニュー
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuCopyNotice;

        /// <summary>
        /// 警告貼付けメニュー
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuPasteNotice;

        /// <summary>
        /// 警告クリアメニュー
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuClearNotice;

        /// <summary>
        /// 警告削除メニュー
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuDeleteNotice;

        /// <summary>
        /// 表示データ(通知先)コラム
        /// </summary>
        private Data.DataSelectionColumn m_columnJobPreProcessErrorNoticePointData;

        /// <summary>
        /// データ種別(通知先)コラム
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnJobPreProcessErrorNoticePointDataType;

        /// <summary>
        /// 矢印コラム
        /// </summary>
        private Common.CustomTextBoxColumn m_columnJobPreProcessErrorArrow;

        /// <summary>
        /// 表示データ(通知データ)コラム
        /// </summary>
        private Data.DataSelectionColumn m_columnJobPreProcessErrorNoticeDataData;

        /// <summary>
        /// データ種別(通知データ)コラム
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnJobPreProcessErrorNoticeDataDataType;

        /// <summary>
        /// 組立前処理エラー通知ラベル
        /// </summary>
        private Common.GroupTitleLabel m_preProcessErorrTitle;

        #endregion // メンバ変数

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_preProcessErorrTitle = new Common.GroupTitleLabel();
            this.m_preProcessErorrOutline = new System.Windows.Forms.Label();
            this.m_nextAction = new System.Windows.Forms.Label();
            this.m_okButton = new System.Windows.Forms.Button();
            this.m_cancelButton = new System.Windows.Forms.Button();
            this.m_nextActionComboBox = new Common.CustomComboBox();
            this.m_preProcessErrorNotice = new Common.CustomCheckBox();
            this.m_gridNotice = new Common.CustomDataGridView();
            this.m_columnJobPreProcessErrorNoticePointData = new Data.DataSelectionColumn();
            this.m_columnJobPreProcessErrorNoticePointDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnJobPreProcessErrorArrow = new Common.CustomTextBoxColumn();
            this.m_columnJobPreProcessErrorNoticeDataData = new Data.DataSelectionColumn();
            this.m_columnJobPreProcessErrorNoticeDataDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_notice = new System.Windows.Forms.Label();
            this.m_menuNotice = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_menuEditNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuCopyNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuPasteNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuClearNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuDeleteNotice = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridNotice)).BeginInit();
            this.m_menuNotice.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_preProcessErorrTitle
            // 
            this.m_preProcessErorrTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_preProcessErorrTitle.GroupTitleKind = Common.GroupTitleKind.Necessary;
            this.m_preProcessErorrTitle.Location = new System.Drawing.Point(15, 15);
            this.m_preProcessErorrTitle.Name = "m_preProcessErorrTitle";
            this.m_preProcessErorrTitle.Size = new System.Drawing.Size(770, 19);
            this.m_preProcessErorrTitle.TabIndex = 0;
            this.m_preProcessErorrTitle.Text = "PreProcessErorr";
            this.m_preProcessErorrTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_preProcessErorrOutline
            // 
            this.m_preProcessErorrOutline.AutoSize = true;
            this.m_preProcessErorrOutline.Location = new System.Drawing.Point(15, 45);
            this.m_preProcessErorrOutline.Name = "m_preProcessErorrOutline";
            this.m_preProcessErorrOutline.Size = new System.Drawing.Size(124, 12);
            this.m_preProcessErorrOutline.TabIndex = 0;
            this.m_preProcessErorrOutline.Text = "PreProcessErorrOutline";
            // 
            // m_nextAction
            // 
            this.m_nextAction.AutoSize = true;
            this.m_nextAction.Location = new System.Drawing.Point(40, 75);
            this.m_nextAction.Name = "m_nextAction";
            this.m_nextAction.Size = new System.Drawing.Size(62, 12);
            this.m_nextAction.TabIndex = 0;
            this.m_nextAction.Text = "NextAction";
            // 
            // m_okButton
            // 
            this.m_okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_okButton.Location = new System.Drawing.Point(576, 230);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(100, 40);
            this.m_okButton.TabIndex = 4;
            this.m_okButton.Text = "OK";
            this.m_okButton.UseVisualStyleBackColor = true;
            this.m_okButton.Click += new System.EventHandler(this.ClickOKButton);
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cancelButton.Location = new System.Drawing.Point(686, 230);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(100, 40);
            this.m_cancelButton.TabIndex = 5;
            this.m_cancelButton.Text = "Cancel";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            this.m_cancelButton.Click += new System.EventHandler(this.ClickCancelButton);
            // 
            // m_nextActionComboBox
            // 
            this.m_nextActionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_nextActionComboBox.FormattingEnabled = true;
            this.m_nextActionComboBox.Location = new System.Drawing.Point(135, 71);
            this.m_nextActionComboBox.Name = "m_nextActionComboBox";
            this.m_nextActionComboBox.Size = new System.Drawing.Size(206, 20);
            this.m_nextActionComboBox.TabIndex = 1;
            this.m_nextActionComboBox.SelectionChanging += new Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingNextActionComboBox);
            // 
            // m_preProcessErrorNotice
            // 
            this.m_preProcessErrorNotice.AutoSize = true;
            this.m_preProcessErrorNotice.Location = new System.Drawing.Point(135, 107);
            this.m_preProcessErrorNotice.Name = "m_preProcessErrorNotice";
            this.m_preProcessErrorNotice.Size = new System.Drawing.Size(140, 16);
            this.m_preProcessErrorNotice.TabIndex = 2;
            this.m_preProcessErrorNotice.Text = "PreProcessErrorNotice";
            this.m_preProcessErrorNotice.UseVisualStyleBackColor = true;
            this.m_preProcessErrorNotice.CheckedChanged += new System.EventHandler(this.ChangeNoticeCheck);
            // 
            // m_gridNotice
            // 
            this.m_gridNotice.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_gridNotice.ColumnHeadersHeight = 20;
            this.m_gridNotice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_gridNotice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnJobPreProcessErrorNoticePointData,
            this.m_columnJobPreProcessErrorNoticePointDataType,
            this.m_columnJobPreProcessErrorArrow,
            this.m_columnJobPreProcessErrorNoticeDataData,
            this.m_columnJobPreProcessErrorNoticeDataDataType});
            this.m_gridNotice.Enabled = false;
            this.m_gridNotice.HideSelection = true;
            this.m_gridNotice.Location = new System.Drawing.Point(135, 139);
            this.m_gridNotice.Name = "m_gridNotice";
            this.m_gridNotice.RowHeadersWidth = 60;
            this.m_gridNotice.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_gridNotice.RowTemplate.Height = 20;
            this.m_gridNotice.Size = new System.Drawing.Size(640, 62);
            this.m_gridNotice.TabIndex = 3;
            this.m_gridNotice.VirtualMode = true;
            this.m_gridNotice.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGridNotice);
            this.m_gridNotice.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingGridNotice);
            this.m_gridNotice.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGridNotice);
            this.m_gridNotice.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedGridNotice);
            this.m_gridNotice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownGridNotice);
            // 
            // m_columnJobPreProcessErrorNoticePointData
            // 
            this.m_columnJobPreProcessErrorNoticePointData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobPreProcessErrorNoticePointData.ColumnType = Data.DataCommon.UsableData.TYPE.PreRoutineFailedDst;
            this.m_columnJobPreProcessErrorNoticePointData.FillWeight = 110F;
            this.m_columnJobPreProcessErrorNoticePointData.HeaderText = "Data(NoticePoint)";
            this.m_columnJobPreProcessErrorNoticePointData.Name = "m_columnJobPreProcessErrorNoticePointData";
            this.m_columnJobPreProcessErrorNoticePointData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobPreProcessErrorNoticePointData.ShowDeviceTag = true;
            this.m_columnJobPreProcessErrorNoticePointData.ShowVariableGlobal = true;
            this.m_columnJobPreProcessErrorNoticePointData.ShowVariableSystem = true;
            this.m_columnJobPreProcessErrorNoticePointData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_columnJobPreProcessErrorNoticePointDataType
            // 
            this.m_columnJobPreProcessErrorNoticePointDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobPreProcessErrorNoticePointDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnJobPreProcessErrorNoticePointDataType.FillWeight = 70F;
            this.m_columnJobPreProcessErrorNoticePointDataType.HeaderText = "DataType";
            this.m_columnJobPreProcessErrorNoticePointDataType.Name = "m_columnJobPreProcessErrorNoticePointDataType";
            this.m_columnJobPreProcessErrorNoticePointDataType.ReadOnly = true;
            this.m_columnJobPreProcessErrorNoticePointDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobPreProcessErrorNoticePointDataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_columnJobPreProcessErrorArrow
            // 
            this.m_columnJobPreProcessErrorArrow.FillWeight = 50F;
            this.m_columnJobPreProcessErrorArrow.HeaderText = "XX";
            this.m_columnJobPreProcessErrorArrow.Name = "m_columnJobPreProcessErrorArrow";
            this.m_columnJobPreProcessErrorArrow.ReadOnly = true;
            this.m_columnJobPreProcessErrorArrow.Width = 30;
            // 
            // m_columnJobPreProcessErrorNoticeDataData
            // 
            this.m_columnJobPreProcessErrorNoticeDataData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobPreProcessErrorNoticeDataData.ColumnType = Data.DataCommon.UsableData.TYPE.PreRoutineFailedSrc;
            this.m_columnJobPreProcessErrorNoticeDataData.FillWeight = 110F;
            this.m_columnJobPreProcessErrorNoticeDataData.HeaderText = "Data(NoticeData)";
            this.m_columnJobPreProcessErrorNoticeDataData.Name = "m_columnJobPreProcessErrorNoticeDataData";
            this.m_columnJobPreProcessErrorNoticeDataData.ShowConstMacro = true;
            this.m_columnJobPreProcessErrorNoticeDataData.ShowDeviceTag = true;
            this.m_columnJobPreProcessErrorNoticeDataData.ShowVariableGlobal = true;
            this.m_columnJobPreProcessErrorNoticeDataData.ShowVariableLocal = true;
            this.m_columnJobPreProcessErrorNoticeDataData.ShowVariableSystem = true;
            // 
            // m_columnJobPreProcessErrorNoticeDataDataType
            // 
            this.m_columnJobPreProcessErrorNoticeDataDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobPreProcessErrorNoticeDataDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnJobPreProcessErrorNoticeDataDataType.FillWeight = 70F;
            this.m_columnJobPreProcessErrorNoticeDataDataType.HeaderText = "DataType";
            this.m_columnJobPreProcessErrorNoticeDataDataType.Name = "m_columnJobPreProcessErrorNoticeDataDataType";
            this.m_columnJobPreProcessErrorNoticeDataDataType.ReadOnly = true;
            this.m_columnJobPreProcessErrorNoticeDataDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobPreProcessErrorNoticeDataDataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_notice
            // 
            this.m_notice.AutoSize = true;
            this.m_notice.Location = new System.Drawing.Point(40, 108);
            this.m_notice.Name = "m_notice";
            this.m_notice.Size = new System.Drawing.Size(38, 12);
            this.m_notice.TabIndex = 0;
            this.m_notice.Text = "Notice";
            // 
            // m_menuNotice
            // 
            this.m_menuNotice.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuEditNotice,
            this.m_menuCopyNotice,
            this.m_menuPasteNotice,
            this.m_menuClearNotice,
            this.m_menuDeleteNotice});
            this.m_menuNotice.Name = "m_menuNotice";
            this.m_menuNotice.Size = new System.Drawing.Size(69, 114);
            this.m_menuNotice.Opening += new System.ComponentModel.CancelEventHandler(this.OpeningMenuNotice);
            // 
            // m_menuEditNotice
            // 
            this.m_menuEditNotice.Name = "m_menuEditNotice";
            this.m_menuEditNotice.Size = new System.Drawing.Size(68, 22);
            this.m_menuEditNotice.Click += new System.EventHandler(this.ClickMenuEditNotice);
            // 
            // m_menuCopyNotice
            // 
            this.m_menuCopyNotice.Name = "m_menuCopyNotice";
            this.m_menuCopyNotice.Size = new System.Drawing.Size(68, 22);
            this.m_menuCopyNotice.Click += new System.EventHandler(this.ClickMenuCopyNotice);
            // 
            // m_menuPasteNotice
            // 
            this.m_menuPasteNotice.Name = "m_menuPasteNotice";
            this.m_menuPasteNotice.Size = new System.Drawing.Size(68, 22);
            this.m_menuPasteNotice.Click += new System.EventHandler(this.ClickMenuPasteNotice);
            // 
            // m_menuClearNotice
            // 
            this.m_menuClearNotice.Name = "m_menuClearNotice";
            this.m_menuClearNotice.Size = new System.Drawing.Size(68, 22);
            this.m_menuClearNotice.Click += new System.EventHandler(this.ClickMenuClearNotice);
            // 
            // m_menuDeleteNotice
            // 
            this.m_menuDeleteNotice.Name = "m_menuDeleteNotice";
            this.m_menuDeleteNotice.Size = new System.Drawing.Size(68, 22);
            this.m_menuDeleteNotice.Click += new System.EventHandler(this.ClickMenuDeleteNotice);
            // 
            // JobPreProcessErrorControl
            // 
            this.Controls.Add(this.m_notice);
            this.Controls.Add(this.m_gridNotice);
            this.Controls.Add(this.m_preProcessErrorNotice);
            this.Controls.Add(this.m_nextActionComboBox);
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_nextAction);
            this.Controls.Add(this.m_preProcessErorrOutline);
            this.Controls.Add(this.m_preProcessErorrTitle);
            this.Name = "JobPreProcessErrorControl";
            this.Size = new System.Drawing.Size(800, 280);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridNotice)).EndInit();
            this.m_menuNotice.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
