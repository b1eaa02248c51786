namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// WaitDone設定ページクラス。
    /// </summary>
    public partial class ActionWaitDoneControl
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_waitDoneTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_waitDoneOutline = new System.Windows.Forms.Label();
            this.m_okButton = new System.Windows.Forms.Button();
            this.m_cancelButton = new System.Windows.Forms.Button();
            this.m_checkBoxWaitDone = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
            this.m_returnNoticeValueTitleLbl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_returnNoticeValueOutlineLbl = new System.Windows.Forms.Label();
            this.m_presenceJudgeNoticeValueChk = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
            this.m_gridNotice = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnActionWaitDoneNoticeData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
            this.m_columnActionWaitDoneNoticeDatatype = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_noticeValuePanel = new System.Windows.Forms.Panel();
            this.m_valuePanel = new System.Windows.Forms.Panel();
            this.m_gridJudge = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnActionWaitDoneData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
            this.m_columnActionWaitDoneDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_returnValueChk = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
            this.m_returnValueOutLbl = new System.Windows.Forms.Label();
            this.m_returnValueLbl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_menuNotice = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_menuEditNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuCopyNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuPasteNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuClearNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuDeleteNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuJudge = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_menuEditJudge = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuCopyJudge = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuPasteJudge = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuClearJudge = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuDeleteJudge = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridNotice)).BeginInit();
            this.m_noticeValuePanel.SuspendLayout();
            this.m_valuePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridJudge)).BeginInit();
            this.m_menuNotice.SuspendLayout();
            this.m_menuJudge.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_waitDoneTitle
            // 
            this.m_waitDoneTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_waitDoneTitle.Location = new System.Drawing.Point(15, 15);
            this.m_waitDoneTitle.Name = "m_waitDoneTitle";
            this.m_waitDoneTitle.Size = new System.Drawing.Size(620, 19);
            this.m_waitDoneTitle.TabIndex = 0;
            this.m_waitDoneTitle.Text = "WaitDone";
            this.m_waitDoneTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_waitDoneOutline
            // 
            this.m_waitDoneOutline.AutoSize = true;
            this.m_waitDoneOutline.Location = new System.Drawing.Point(15, 45);
            this.m_waitDoneOutline.Name = "m_waitDoneOutline";
            this.m_waitDoneOutline.Size = new System.Drawing.Size(89, 12);
            this.m_waitDoneOutline.TabIndex = 0;
            this.m_waitDoneOutline.Text = "WaitDoneOutline";
            // 
            // m_okButton
            // 
            this.m_okButton.Location = new System.Drawing.Point(430, 414);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(100, 40);
            this.m_okButton.TabIndex = 4;
            this.m_okButton.Text = "OK";
            this.m_okButton.UseVisualStyleBackColor = true;
            this.m_okButton.Click += new System.EventHandler(this.ClickOKButton);
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.Location = new System.Drawing.Point(540, 414);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(100, 40);
            this.m_cancelButton.TabIndex = 5;
            this.m_cancelButton.Text = "Cancel";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            this.m_cancelButton.Click += new System.EventHandler(this.ClickCancelButton);
            // 
            // m_checkBoxWaitDone
            // 
            this.m_checkBoxWaitDone.AutoSize = true;
            this.m_checkBoxWaitDone.Location = new System.Drawing.Point(40, 70);
            this.m_checkBoxWaitDone.Name = "m_checkBoxWaitDone";
            this.m_checkBoxWaitDone.Size = new System.Drawing.Size(72, 16);
            this.m_checkBoxWaitDone.TabIndex = 1;
            this.m_checkBoxWaitDone.Text = "WaitDone";
            this.m_checkBoxWaitDone.UseVisualStyleBackColor = true;
            this.m_checkBoxWaitDone.CheckedChanged += new System.EventHandler(this.ChangeWaitDone);
            // 
            // m_returnNoticeValueTitleLbl
            // 
            this.m_returnNoticeValueTitleLbl.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_returnNoticeValueTitleLbl.Location = new System.Drawing.Point(15, 15);
            this.m_returnNoticeValueTitleLbl.Name = "m_returnNoticeValueTitleLbl";
            this.m_returnNoticeValueTitleLbl.Size = new System.Drawing.Size(620, 19);
            this.m_returnNoticeValueTitleLbl.TabIndex = 0;
            this.m_returnNoticeValueTitleLbl.Text = "ReturnNoticeValue";
            this.m_returnNoticeValueTitleLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_returnNoticeValueOutlineLbl
            // 
            this.m_returnNoticeValueOutlineLbl.AutoSize = true;
            this.m_returnNoticeValueOutlineLbl.Location = new System.Drawing.Point(15, 45);
            this.m_returnNoticeValueOutlineLbl.Name = "m_returnNoticeValueOutlineLbl";
            this.m_returnNoticeValueOutlineLbl.Size = new System.Drawing.Size(137, 12);
            this.m_returnNoticeValueOutlineLbl.TabIndex = 0;
            this.m_returnNoticeValueOutlineLbl.Text = "ReturnNoticeValueOutline";
            // 
            // m_presenceJudgeNoticeValueChk
            // 
            this.m_presenceJudgeNoticeValueChk.AutoSize = true;
            this.m_presenceJudgeNoticeValueChk.Location = new System.Drawing.Point(40, 70);
            this.m_presenceJudgeNoticeValueChk.Name = "m_presenceJudgeNoticeValueChk";
            this.m_presenceJudgeNoticeValueChk.Size = new System.Drawing.Size(131, 16);
            this.m_presenceJudgeNoticeValueChk.TabIndex = 1;
            this.m_presenceJudgeNoticeValueChk.Text = "PresenceJudgeValue";
            this.m_presenceJudgeNoticeValueChk.UseVisualStyleBackColor = true;
            this.m_presenceJudgeNoticeValueChk.CheckedChanged += new System.EventHandler(this.ChangeNoticeValueCheck);
            // 
            // m_gridNotice
            // 
            this.m_gridNotice.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_gridNotice.ColumnHeadersHeight = 20;
            this.m_gridNotice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_gridNotice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnActionWaitDoneNoticeData,
            this.m_columnActionWaitDoneNoticeDatatype});
            this.m_gridNotice.Enabled = false;
            this.m_gridNotice.HideSelection = true;
            this.m_gridNotice.Location = new System.Drawing.Point(40, 92);
            this.m_gridNotice.Name = "m_gridNotice";
            this.m_gridNotice.RowHeadersVisible = false;
            this.m_gridNotice.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_gridNotice.RowTemplate.Height = 20;
            this.m_gridNotice.Size = new System.Drawing.Size(300, 40);
            this.m_gridNotice.TabIndex = 2;
            this.m_gridNotice.VirtualMode = true;
            this.m_gridNotice.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGridNotice);
            this.m_gridNotice.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingGridNotice);
            this.m_gridNotice.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGrid);
            this.m_gridNotice.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedGrid);
            this.m_gridNotice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownGridNotice);
            // 
            // m_columnActionWaitDoneNoticeData
            // 
            this.m_columnActionWaitDoneNoticeData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnActionWaitDoneNoticeData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.ExtActReturnValDst;
            this.m_columnActionWaitDoneNoticeData.FillWeight = 150F;
            this.m_columnActionWaitDoneNoticeData.HeaderText = "Data";
            this.m_columnActionWaitDoneNoticeData.Name = "m_columnActionWaitDoneNoticeData";
            this.m_columnActionWaitDoneNoticeData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnActionWaitDoneNoticeData.ShowDeviceTag = true;
            this.m_columnActionWaitDoneNoticeData.ShowVariableGlobal = true;
            this.m_columnActionWaitDoneNoticeData.ShowVariableLocal = true;
            this.m_columnActionWaitDoneNoticeData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_columnActionWaitDoneNoticeDatatype
            // 
            this.m_columnActionWaitDoneNoticeDatatype.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnActionWaitDoneNoticeDatatype.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnActionWaitDoneNoticeDatatype.FillWeight = 150F;
            this.m_columnActionWaitDoneNoticeDatatype.HeaderText = "DataType";
            this.m_columnActionWaitDoneNoticeDatatype.Name = "m_columnActionWaitDoneNoticeDatatype";
            this.m_columnActionWaitDoneNoticeDatatype.ReadOnly = true;
            this.m_columnActionWaitDoneNoticeDatatype.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // m_noticeValuePanel
            // 
            this.m_noticeValuePanel.Controls.Add(this.m_gridNotice);
            this.m_noticeValuePanel.Controls.Add(this.m_presenceJudgeNoticeValueChk);
            this.m_noticeValuePanel.Controls.Add(this.m_returnNoticeValueOutlineLbl);
            this.m_noticeValuePanel.Controls.Add(this.m_returnNoticeValueTitleLbl);
            this.m_noticeValuePanel.Enabled = false;
            this.m_noticeValuePanel.Location = new System.Drawing.Point(0, 97);
            this.m_noticeValuePanel.Name = "m_noticeValuePanel";
            this.m_noticeValuePanel.Size = new System.Drawing.Size(650, 152);
            this.m_noticeValuePanel.TabIndex = 2;
            // 
            // m_valuePanel
            // 
            this.m_valuePanel.Controls.Add(this.m_gridJudge);
            this.m_valuePanel.Controls.Add(this.m_returnValueChk);
            this.m_valuePanel.Controls.Add(this.m_returnValueOutLbl);
            this.m_valuePanel.Controls.Add(this.m_returnValueLbl);
            this.m_valuePanel.Enabled = false;
            this.m_valuePanel.Location = new System.Drawing.Point(0, 255);
            this.m_valuePanel.Name = "m_valuePanel";
            this.m_valuePanel.Size = new System.Drawing.Size(650, 152);
            this.m_valuePanel.TabIndex = 3;
            // 
            // m_gridJudge
            // 
            this.m_gridJudge.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_gridJudge.ColumnHeadersHeight = 20;
            this.m_gridJudge.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_gridJudge.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnActionWaitDoneData,
            this.m_columnActionWaitDoneDataType});
            this.m_gridJudge.Enabled = false;
            this.m_gridJudge.HideSelection = true;
            this.m_gridJudge.Location = new System.Drawing.Point(40, 92);
            this.m_gridJudge.Name = "m_gridJudge";
            this.m_gridJudge.RowHeadersVisible = false;
            this.m_gridJudge.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_gridJudge.RowTemplate.Height = 20;
            this.m_gridJudge.Size = new System.Drawing.Size(300, 40);
            this.m_gridJudge.TabIndex = 2;
            this.m_gridJudge.VirtualMode = true;
            this.m_gridJudge.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGridJudge);
            this.m_gridJudge.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingGridJudge);
            this.m_gridJudge.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGrid);
            this.m_gridJudge.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedGrid);
            this.m_gridJudge.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownGridJudge);
            // 
            // m_columnActionWaitDoneData
            // 
            this.m_columnActionWaitDoneData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnActionWaitDoneData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.ExtActReturnValSrc;
            this.m_columnActionWaitDoneData.FillWeight = 150F;
            this.m_columnActionWaitDoneData.HeaderText = "Data";
            this.m_columnActionWaitDoneData.Name = "m_columnActionWaitDoneData";
            this.m_columnActionWaitDoneData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnActionWaitDoneData.ShowConstMacro = true;
            this.m_columnActionWaitDoneData.ShowDeviceTag = true;
            this.m_columnActionWaitDoneData.ShowVariableGlobal = true;
            this.m_columnActionWaitDoneData.ShowVariableLocal = true;
            this.m_columnActionWaitDoneData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_columnActionWaitDoneDataType
            // 
            this.m_columnActionWaitDoneDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnActionWaitDoneDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnActionWaitDoneDataType.FillWeight = 150F;
            this.m_columnActionWaitDoneDataType.HeaderText = "DataType";
            this.m_columnActionWaitDoneDataType.Name = "m_columnActionWaitDoneDataType";
            this.m_columnActionWaitDoneDataType.ReadOnly = true;
            // 
            // m_returnValueChk
            // 
            this.m_returnValueChk.AutoSize = true;
            this.m_returnValueChk.Location = new System.Drawing.Point(40, 70);
            this.m_returnValueChk.Name = "m_returnValueChk";
            this.m_returnValueChk.Size = new System.Drawing.Size(131, 16);
            this.m_returnValueChk.TabIndex = 1;
            this.m_returnValueChk.Text = "PresenceJudgeValue";
            this.m_returnValueChk.UseVisualStyleBackColor = true;
            this.m_returnValueChk.CheckedChanged += new System.EventHandler(this.ChangeValueCheck);
            // 
            // m_returnValueOutLbl
            // 
            this.m_returnValueOutLbl.AutoSize = true;
            this.m_returnValueOutLbl.Location = new System.Drawing.Point(15, 45);
            this.m_returnValueOutLbl.Name = "m_returnValueOutLbl";
            this.m_returnValueOutLbl.Size = new System.Drawing.Size(104, 12);
            this.m_returnValueOutLbl.TabIndex = 0;
            this.m_returnValueOutLbl.Text = "ReturnValueOutline";
            // 
            // m_returnValueLbl
            // 
            this.m_returnValueLbl.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_returnValueLbl.Location = new System.Drawing.Point(15, 15);
            this.m_returnValueLbl.Name = "m_returnValueLbl";
            this.m_returnValueLbl.Size = new System.Drawing.Size(620, 19);
            this.m_returnValueLbl.TabIndex = 0;
            this.m_returnValueLbl.Text = "ReturnValue";
            this.m_returnValueLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            // m_menuJudge
            // 
            this.m_menuJudge.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuEditJudge,
            this.m_menuCopyJudge,
            this.m_menuPasteJudge,
            this.m_menuClearJudge,
            this.m_menuDeleteJudge});
            this.m_menuJudge.Name = "m_menuJudge";
            this.m_menuJudge.Size = new System.Drawing.Size(69, 114);
            this.m_menuJudge.Opening += new System.ComponentModel.CancelEventHandler(this.OpeningMenuJudge);
            // 
            // m_menuEditJudge
            // 
            this.m_menuEditJudge.Name = "m_menuEditJudge";
            this.m_menuEditJudge.Size = new System.Drawing.Size(68, 22);
            this.m_menuEditJudge.Click += new System.EventHandler(this.ClickMenuEditJudge);
            // 
            // m_menuCopyJudge
            // 
            this.m_menuCopyJudge.Name = "m_menuCopyJudge";
            this.m_menuCopyJudge.Size = new System.Drawing.Size(68, 22);
            this.m_menuCopyJudge.Click += new System.EventHandler(this.ClickMenuCopyJudge);
            // 
            // m_menuPasteJudge
            // 
            this.m_menuPasteJudge.Name = "m_menuPasteJudge";
            this.m_menuPasteJudge.Size = new System.Drawing.Size(68, 22);
            this.m_menuPasteJudge.Click += new System.EventHandler(this.ClickMenuPasteJudge);
            // 
            // m_menuClearJudge
            // 
            this.m_menuClearJudge.Name = "m_menuClearJudge";
            this.m_menuClearJudge.Size = new System.Drawing.Size(68, 22);
            this.m_menuClearJudge.Click += new System.EventHandler(this.ClickMenuClearJudge);
            // 
            // m_menuDeleteJudge
            // 
            this.m_menuDeleteJudge.Name = "m_menuDeleteJudge";
            this.m_menuDeleteJudge.Size = new System.Drawing.Size(68, 22);
            this.m_menuDeleteJudge.Click += new System.EventHandler(this.ClickMenuDeleteJudge);
            // 
            // ActionWaitDoneControl
            // 
            this.Controls.Add(this.m_checkBoxWaitDone);
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_valuePanel);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_noticeValuePanel);
            this.Controls.Add(this.m_waitDoneOutline);
            this.Controls.Add(this.m_waitDoneTitle);
            this.Name = "ActionWaitDoneControl";
            this.Size = new System.Drawing.Size(650, 463);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridNotice)).EndInit();
            this.m_noticeValuePanel.ResumeLayout(false);
            this.m_noticeValuePanel.PerformLayout();
            this.m_valuePanel.ResumeLayout(false);
            this.m_valuePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridJudge)).EndInit();
            this.m_menuNotice.ResumeLayout(false);
            this.m_menuJudge.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// WaitDoneの概要
        /// </summary>
        private System.Windows.Forms.Label m_waitDoneOutline;

        /// <summary>
        /// OKボタン
        /// </summary>
        private System.Windows.Forms.Button m_okButton;

        /// <summary>
        /// Cancelボタン
        /// </summary>
        private System.Windows.Forms.Button m_cancelButton;

        /// <summary>
        /// WaitDoneチェック
        /// </summary>
        private Common.CustomCheckBox m_checkBoxWaitDone;

        /// <summary>
        /// ReturnNoticeValue
        /// </summary>
        private System.Windows.Forms.Label m_returnNoticeValueOutlineLbl;

        /// <summary>
        /// 渡すNoticeValue設定チェック
        /// </summary>
        private Common.CustomCheckBox m_presenceJudgeNoticeValueChk;

        /// <summary>
        /// 渡すNoticeValue設定パネル
        /// </summary>
        private System.Windows.Forms.Panel m_noticeValuePanel;

        /// <summary>
        /// 渡すNoticeValue設定グリッド
        /// </summary>
        private Common.CustomDataGridView m_gridNotice;

        /// <summary>
        /// ReturnValue設定パネル
        /// </summary>
        private System.Windows.Forms.Panel m_valuePanel;

        /// <summary>
        /// 使用するValue設定グリッド
        /// </summary>
        private Common.CustomDataGridView m_gridJudge;

        /// <summary>
        /// 使用するValue設定チェック
        /// </summary>
        private Common.CustomCheckBox m_returnValueChk;

        /// <summary>
        /// 使用する概要
        /// </summary>
        private System.Windows.Forms.Label m_returnValueOutLbl;

        /// <summary>
        /// 使用するValueのData列
        /// </summary>
        private Data.DataSelectionColumn m_columnActionWaitDoneData;

        /// <summary>
        /// 使用するValueのDataType列
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnActionWaitDoneDataType;

        /// <summary>
        /// 渡すNoticeValue設定グリッドのメニュー
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip m_menuNotice;

        /// <summary>
        /// 編集
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuEditNotice;

        /// <summary>
        /// コピー
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuCopyNotice;

        /// <summary>
        /// 貼り付け
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuPasteNotice;

        /// <summary>
        /// クリア
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuClearNotice;

        /// <summary>
        /// ReturnValue設定グリッドのメニュー
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip m_menuJudge;

        /// <summary>
        /// 編集
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuEditJudge;

        /// <summary>
        /// コピー
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuCopyJudge;

        /// <summary>
        /// 貼り付け
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuPasteJudge;

        /// <summary>
        /// クリア
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuClearJudge;

        /// <summary>
        /// 行削除
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuDeleteNotice;

        /// <summary>
        /// 行削除
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuDeleteJudge;

        /// <summary>
        /// 渡すNoticeValueのData列
        /// </summary>
        private Data.DataSelectionColumn m_columnActionWaitDoneNoticeData;

        /// <summary>
        /// 渡すNoticeValueのDataType列
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnActionWaitDoneNoticeDatatype;

        /// <summary>
        /// WaitDone設定のタイトル
        /// </summary>
        private Common.GroupTitleLabel m_waitDoneTitle;

        /// <summary>
        /// ReturnNoticeValue設定のタイトル
        /// </summary>
        private Common.GroupTitleLabel m_returnNoticeValueTitleLbl;

        /// <summary>
        /// ReturnValue設定のタイトル
        /// </summary>
        private Common.GroupTitleLabel m_returnValueLbl;
    }
}
