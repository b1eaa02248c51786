namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    partial class ActionMismatchControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// リソースの破棄を行います。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.m_dataHelper != null)
                {
                    this.m_dataHelper.Dispose();
                    this.m_dataHelper = null;
                }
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
            this.m_exceptionBehaviorOutline = new System.Windows.Forms.Label();
            this.m_exceptionBehaviorTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_behavior = new System.Windows.Forms.Label();
            this.m_zeroNumberActionComboBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_exceptionNoticeTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_gridNotice = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnActionWaitDoneDestinationData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
            this.m_columnActionWaitDoneDestinationDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnActionWaitDoneArrow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnActionWaitDoneSourceData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
            this.m_columnActionWaitDoneSourceDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_exceptionNoticeOutline = new System.Windows.Forms.Label();
            this.m_presenceExceptionNotice = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
            this.m_cancelButton = new System.Windows.Forms.Button();
            this.m_okButton = new System.Windows.Forms.Button();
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
            // m_exceptionBehaviorOutline
            // 
            this.m_exceptionBehaviorOutline.AutoSize = true;
            this.m_exceptionBehaviorOutline.Location = new System.Drawing.Point(15, 43);
            this.m_exceptionBehaviorOutline.Name = "m_exceptionBehaviorOutline";
            this.m_exceptionBehaviorOutline.Size = new System.Drawing.Size(136, 12);
            this.m_exceptionBehaviorOutline.TabIndex = 0;
            this.m_exceptionBehaviorOutline.Text = "ExceptionBehaviorOutline";
            // 
            // m_exceptionBehaviorTitle
            // 
            this.m_exceptionBehaviorTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_exceptionBehaviorTitle.Location = new System.Drawing.Point(15, 13);
            this.m_exceptionBehaviorTitle.Name = "m_exceptionBehaviorTitle";
            this.m_exceptionBehaviorTitle.Size = new System.Drawing.Size(620, 19);
            this.m_exceptionBehaviorTitle.TabIndex = 0;
            this.m_exceptionBehaviorTitle.Text = "ExceptionBehavior";
            this.m_exceptionBehaviorTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_behavior
            // 
            this.m_behavior.Location = new System.Drawing.Point(40, 62);
            this.m_behavior.Name = "m_behavior";
            this.m_behavior.Size = new System.Drawing.Size(80, 24);
            this.m_behavior.TabIndex = 0;
            this.m_behavior.Text = "Behavior";
            this.m_behavior.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_zeroNumberActionComboBox
            // 
            this.m_zeroNumberActionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_zeroNumberActionComboBox.FormattingEnabled = true;
            this.m_zeroNumberActionComboBox.Location = new System.Drawing.Point(130, 65);
            this.m_zeroNumberActionComboBox.Name = "m_zeroNumberActionComboBox";
            this.m_zeroNumberActionComboBox.Size = new System.Drawing.Size(360, 20);
            this.m_zeroNumberActionComboBox.TabIndex = 1;
            this.m_zeroNumberActionComboBox.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingZeroNumberActionComboBox);
            // 
            // m_exceptionNoticeTitle
            // 
            this.m_exceptionNoticeTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_exceptionNoticeTitle.Location = new System.Drawing.Point(15, 108);
            this.m_exceptionNoticeTitle.Name = "m_exceptionNoticeTitle";
            this.m_exceptionNoticeTitle.Size = new System.Drawing.Size(620, 19);
            this.m_exceptionNoticeTitle.TabIndex = 0;
            this.m_exceptionNoticeTitle.Text = "ExceptionNotice";
            this.m_exceptionNoticeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_gridNotice
            // 
            this.m_gridNotice.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_gridNotice.ColumnHeadersHeight = 20;
            this.m_gridNotice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_gridNotice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnActionWaitDoneDestinationData,
            this.m_columnActionWaitDoneDestinationDataType,
            this.m_columnActionWaitDoneArrow,
            this.m_columnActionWaitDoneSourceData,
            this.m_columnActionWaitDoneSourceDataType});
            this.m_gridNotice.Enabled = false;
            this.m_gridNotice.HideSelection = true;
            this.m_gridNotice.Location = new System.Drawing.Point(40, 188);
            this.m_gridNotice.Name = "m_gridNotice";
            this.m_gridNotice.RowHeadersVisible = false;
            this.m_gridNotice.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_gridNotice.RowTemplate.Height = 20;
            this.m_gridNotice.Size = new System.Drawing.Size(570, 40);
            this.m_gridNotice.TabIndex = 3;
            this.m_gridNotice.VirtualMode = true;
            this.m_gridNotice.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGridNotice);
            this.m_gridNotice.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingGridNotice);
            this.m_gridNotice.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGridNotice);
            this.m_gridNotice.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedGridNotice);
            this.m_gridNotice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownGridNotice);
            // 
            // m_columnActionWaitDoneDestinationData
            // 
            this.m_columnActionWaitDoneDestinationData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnActionWaitDoneDestinationData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.ActExceptionNoticeDst;
            this.m_columnActionWaitDoneDestinationData.FillWeight = 120F;
            this.m_columnActionWaitDoneDestinationData.HeaderText = "Data(Destination)";
            this.m_columnActionWaitDoneDestinationData.Name = "m_columnActionWaitDoneDestinationData";
            this.m_columnActionWaitDoneDestinationData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnActionWaitDoneDestinationData.ShowDeviceTag = true;
            this.m_columnActionWaitDoneDestinationData.ShowVariableGlobal = true;
            this.m_columnActionWaitDoneDestinationData.ShowVariableSystem = true;
            this.m_columnActionWaitDoneDestinationData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_columnActionWaitDoneDestinationDataType
            // 
            this.m_columnActionWaitDoneDestinationDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnActionWaitDoneDestinationDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnActionWaitDoneDestinationDataType.FillWeight = 120F;
            this.m_columnActionWaitDoneDestinationDataType.HeaderText = "DataType(Destination)";
            this.m_columnActionWaitDoneDestinationDataType.Name = "m_columnActionWaitDoneDestinationDataType";
            this.m_columnActionWaitDoneDestinationDataType.ReadOnly = true;
            // 
            // m_columnActionWaitDoneArrow
            // 
            this.m_columnActionWaitDoneArrow.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnActionWaitDoneArrow.FillWeight = 90F;
            this.m_columnActionWaitDoneArrow.HeaderText = "⇔";
            this.m_columnActionWaitDoneArrow.Name = "m_columnActionWaitDoneArrow";
            this.m_columnActionWaitDoneArrow.ReadOnly = true;
            this.m_columnActionWaitDoneArrow.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnActionWaitDoneArrow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnActionWaitDoneSourceData
            // 
            this.m_columnActionWaitDoneSourceData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnActionWaitDoneSourceData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.ActExceptionNoticeSrc;
            this.m_columnActionWaitDoneSourceData.FillWeight = 120F;
            this.m_columnActionWaitDoneSourceData.HeaderText = "Data(Source)";
            this.m_columnActionWaitDoneSourceData.Name = "m_columnActionWaitDoneSourceData";
            this.m_columnActionWaitDoneSourceData.ShowConstMacro = true;
            this.m_columnActionWaitDoneSourceData.ShowDeviceTag = true;
            this.m_columnActionWaitDoneSourceData.ShowVariableGlobal = true;
            this.m_columnActionWaitDoneSourceData.ShowVariableLocal = true;
            this.m_columnActionWaitDoneSourceData.ShowVariableSystem = true;
            // 
            // m_columnActionWaitDoneSourceDataType
            // 
            this.m_columnActionWaitDoneSourceDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnActionWaitDoneSourceDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnActionWaitDoneSourceDataType.FillWeight = 120F;
            this.m_columnActionWaitDoneSourceDataType.HeaderText = "DataType(Source)";
            this.m_columnActionWaitDoneSourceDataType.Name = "m_columnActionWaitDoneSourceDataType";
            this.m_columnActionWaitDoneSourceDataType.ReadOnly = true;
            // 
            // m_exceptionNoticeOutline
            // 
            this.m_exceptionNoticeOutline.Location = new System.Drawing.Point(15, 132);
            this.m_exceptionNoticeOutline.Name = "m_exceptionNoticeOutline";
            this.m_exceptionNoticeOutline.Size = new System.Drawing.Size(620, 24);
            this.m_exceptionNoticeOutline.TabIndex = 0;
            this.m_exceptionNoticeOutline.Text = "ExceptionNoticeOutline";
            this.m_exceptionNoticeOutline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_presenceExceptionNotice
            // 
            this.m_presenceExceptionNotice.AutoSize = true;
            this.m_presenceExceptionNotice.Location = new System.Drawing.Point(40, 163);
            this.m_presenceExceptionNotice.Name = "m_presenceExceptionNotice";
            this.m_presenceExceptionNotice.Size = new System.Drawing.Size(154, 16);
            this.m_presenceExceptionNotice.TabIndex = 2;
            this.m_presenceExceptionNotice.Text = "PresenceExceptionNotice";
            this.m_presenceExceptionNotice.UseVisualStyleBackColor = true;
            this.m_presenceExceptionNotice.CheckedChanged += new System.EventHandler(this.CheckedChangedPresenceJudgeValue);
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.Location = new System.Drawing.Point(540, 258);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(100, 40);
            this.m_cancelButton.TabIndex = 5;
            this.m_cancelButton.Text = "Cancel";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            this.m_cancelButton.Click += new System.EventHandler(this.ClickCancelButton);
            // 
            // m_okButton
            // 
            this.m_okButton.Location = new System.Drawing.Point(430, 258);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(100, 40);
            this.m_okButton.TabIndex = 4;
            this.m_okButton.Text = "OK";
            this.m_okButton.UseVisualStyleBackColor = true;
            this.m_okButton.Click += new System.EventHandler(this.ClickOKButton);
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
            // ActionMismatchControl
            // 
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_presenceExceptionNotice);
            this.Controls.Add(this.m_exceptionNoticeOutline);
            this.Controls.Add(this.m_gridNotice);
            this.Controls.Add(this.m_exceptionNoticeTitle);
            this.Controls.Add(this.m_zeroNumberActionComboBox);
            this.Controls.Add(this.m_behavior);
            this.Controls.Add(this.m_exceptionBehaviorTitle);
            this.Controls.Add(this.m_exceptionBehaviorOutline);
            this.Name = "ActionMismatchControl";
            this.Size = new System.Drawing.Size(650, 309);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridNotice)).EndInit();
            this.m_menuNotice.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label m_exceptionBehaviorOutline;
        private System.Windows.Forms.Label m_behavior;
        private Common.CustomComboBox m_zeroNumberActionComboBox;
        private Common.CustomDataGridView m_gridNotice;
        private System.Windows.Forms.Label m_exceptionNoticeOutline;
        private Common.CustomCheckBox m_presenceExceptionNotice;
        private System.Windows.Forms.Button m_cancelButton;
        private System.Windows.Forms.Button m_okButton;
        private System.Windows.Forms.ContextMenuStrip m_menuNotice;
        private System.Windows.Forms.ToolStripMenuItem m_menuEditNotice;
        private System.Windows.Forms.ToolStripMenuItem m_menuCopyNotice;
        private System.Windows.Forms.ToolStripMenuItem m_menuPasteNotice;
        private System.Windows.Forms.ToolStripMenuItem m_menuClearNotice;
        private System.Windows.Forms.ToolStripMenuItem m_menuDeleteNotice;
        private Common.GroupTitleLabel m_exceptionBehaviorTitle;
        private Common.GroupTitleLabel m_exceptionNoticeTitle;
        private Data.DataSelectionColumn m_columnActionWaitDoneDestinationData;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnActionWaitDoneDestinationDataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnActionWaitDoneArrow;
        private Data.DataSelectionColumn m_columnActionWaitDoneSourceData;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnActionWaitDoneSourceDataType;
    }
}
