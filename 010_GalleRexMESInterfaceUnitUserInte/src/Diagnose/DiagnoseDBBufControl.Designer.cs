namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    partial class DiagnoseDBBufControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (m_monitorAssist != null)
            {
                m_monitorAssist.Dispose();
                m_monitorAssist = null;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_panelSeparator = new System.Windows.Forms.Panel();
            this.m_closeButton = new System.Windows.Forms.Button();
            this.m_dbBufStateTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_monitorState = new System.Windows.Forms.Label();
            this.m_stopMonitorButton = new System.Windows.Forms.Button();
            this.m_startMonitorButton = new System.Windows.Forms.Button();
            this.m_dbBufStateOutline = new System.Windows.Forms.Label();
            this.m_dbBufOperationOutline = new System.Windows.Forms.Label();
            this.m_dbBufOperationTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelTarget = new System.Windows.Forms.Label();
            this.m_dbBufStateDataGridView = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_dbBufStateDataGridView2 = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnWarning = new System.Windows.Forms.DataGridViewImageColumn();
            this.m_columnNowBuf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnMaxBuf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnMaxBafClear = new System.Windows.Forms.DataGridViewButtonColumn();
            this.m_columnCurrentUseBuf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnUseMaxBuf = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnUseMaxBufClear = new System.Windows.Forms.DataGridViewButtonColumn();
            this.m_columnResendingStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnResendingTiming = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnRestoreAction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnCapacity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_comboTarget = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_reSendingButton = new System.Windows.Forms.Button();
            this.m_stopButton = new System.Windows.Forms.Button();
            this.m_clearDBBufButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_dbBufStateDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dbBufStateDataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // m_panelSeparator
            // 
            this.m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelSeparator.Location = new System.Drawing.Point(10, 425);
            this.m_panelSeparator.Name = "m_panelSeparator";
            this.m_panelSeparator.Size = new System.Drawing.Size(860, 1);
            this.m_panelSeparator.TabIndex = 0;
            // 
            // m_closeButton
            // 
            this.m_closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_closeButton.Location = new System.Drawing.Point(770, 435);
            this.m_closeButton.Name = "m_closeButton";
            this.m_closeButton.Size = new System.Drawing.Size(100, 40);
            this.m_closeButton.TabIndex = 9;
            this.m_closeButton.Text = "Close";
            this.m_closeButton.UseVisualStyleBackColor = true;
            this.m_closeButton.Click += new System.EventHandler(this.ClickCloseButton);
            // 
            // m_dbBufStateTitle
            // 
            this.m_dbBufStateTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dbBufStateTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_dbBufStateTitle.Location = new System.Drawing.Point(10, 10);
            this.m_dbBufStateTitle.Name = "m_dbBufStateTitle";
            this.m_dbBufStateTitle.Size = new System.Drawing.Size(860, 20);
            this.m_dbBufStateTitle.TabIndex = 0;
            this.m_dbBufStateTitle.Text = "DBBufState";
            this.m_dbBufStateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_monitorState
            // 
            this.m_monitorState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_monitorState.Location = new System.Drawing.Point(30, 70);
            this.m_monitorState.Name = "m_monitorState";
            this.m_monitorState.Size = new System.Drawing.Size(120, 20);
            this.m_monitorState.TabIndex = 0;
            this.m_monitorState.Text = "Monitor State";
            this.m_monitorState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_stopMonitorButton
            // 
            this.m_stopMonitorButton.Location = new System.Drawing.Point(260, 70);
            this.m_stopMonitorButton.Name = "m_stopMonitorButton";
            this.m_stopMonitorButton.Size = new System.Drawing.Size(100, 20);
            this.m_stopMonitorButton.TabIndex = 2;
            this.m_stopMonitorButton.Text = "Stop Monitor";
            this.m_stopMonitorButton.UseVisualStyleBackColor = true;
            this.m_stopMonitorButton.Visible = false;
            this.m_stopMonitorButton.Click += new System.EventHandler(this.ClickMonitorStopButton);
            // 
            // m_startMonitorButton
            // 
            this.m_startMonitorButton.Location = new System.Drawing.Point(155, 70);
            this.m_startMonitorButton.Name = "m_startMonitorButton";
            this.m_startMonitorButton.Size = new System.Drawing.Size(100, 20);
            this.m_startMonitorButton.TabIndex = 1;
            this.m_startMonitorButton.Text = "Start Monitor\r\n";
            this.m_startMonitorButton.UseVisualStyleBackColor = true;
            this.m_startMonitorButton.Click += new System.EventHandler(this.ClickMonitorStartButton);
            // 
            // m_dbBufStateOutline
            // 
            this.m_dbBufStateOutline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dbBufStateOutline.Location = new System.Drawing.Point(10, 40);
            this.m_dbBufStateOutline.Name = "m_dbBufStateOutline";
            this.m_dbBufStateOutline.Size = new System.Drawing.Size(860, 20);
            this.m_dbBufStateOutline.TabIndex = 0;
            this.m_dbBufStateOutline.Text = "DBBufStateOutline";
            // 
            // m_dbBufOperationOutline
            // 
            this.m_dbBufOperationOutline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dbBufOperationOutline.Location = new System.Drawing.Point(10, 310);
            this.m_dbBufOperationOutline.Name = "m_dbBufOperationOutline";
            this.m_dbBufOperationOutline.Size = new System.Drawing.Size(860, 20);
            this.m_dbBufOperationOutline.TabIndex = 0;
            this.m_dbBufOperationOutline.Text = "DBBufOperationOutline";
            // 
            // m_dbBufOperationTitle
            // 
            this.m_dbBufOperationTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dbBufOperationTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_dbBufOperationTitle.Location = new System.Drawing.Point(10, 280);
            this.m_dbBufOperationTitle.Name = "m_dbBufOperationTitle";
            this.m_dbBufOperationTitle.Size = new System.Drawing.Size(860, 20);
            this.m_dbBufOperationTitle.TabIndex = 0;
            this.m_dbBufOperationTitle.Text = "DBBufOperation";
            this.m_dbBufOperationTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelTarget
            // 
            this.m_labelTarget.Location = new System.Drawing.Point(30, 340);
            this.m_labelTarget.Name = "m_labelTarget";
            this.m_labelTarget.Size = new System.Drawing.Size(100, 20);
            this.m_labelTarget.TabIndex = 0;
            this.m_labelTarget.Text = "Target";
            this.m_labelTarget.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_dbBufStateDataGridView
            // 
            this.m_dbBufStateDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_dbBufStateDataGridView.ColumnHeadersHeight = 32;
            this.m_dbBufStateDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dbBufStateDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnWarning,
            this.m_columnNowBuf,
            this.m_columnMaxBuf,
            this.m_columnMaxBafClear,
            this.m_columnCurrentUseBuf,
            this.m_columnUseMaxBuf,
            this.m_columnUseMaxBufClear,
            this.m_columnCapacity});
            this.m_dbBufStateDataGridView.Location = new System.Drawing.Point(30, 115);
            this.m_dbBufStateDataGridView.Name = "m_dbBufStateDataGridView";
            this.m_dbBufStateDataGridView.ReadOnly = true;
            this.m_dbBufStateDataGridView.RowHeadersWidth = 130;
            this.m_dbBufStateDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_dbBufStateDataGridView.RowTemplate.Height = 20;
            this.m_dbBufStateDataGridView.Size = new System.Drawing.Size(820, 74);
            this.m_dbBufStateDataGridView.TabIndex = 3;
            this.m_dbBufStateDataGridView.VirtualMode = true;
            this.m_dbBufStateDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellContentClickDBBufStateDataGridView);
            this.m_dbBufStateDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededDBBufStateDataGridView);
            // 
            // m_dbBufStateDataGridView2
            // 
            this.m_dbBufStateDataGridView2.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_dbBufStateDataGridView2.ColumnHeadersHeight = 20;
            this.m_dbBufStateDataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_dbBufStateDataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnResendingStatus,
            this.m_columnResendingTiming,
            this.m_columnRestoreAction});
            this.m_dbBufStateDataGridView2.Location = new System.Drawing.Point(30, 195);
            this.m_dbBufStateDataGridView2.Name = "m_dbBufStateDataGridView2";
            this.m_dbBufStateDataGridView2.ReadOnly = true;
            this.m_dbBufStateDataGridView2.RowHeadersWidth = 130;
            this.m_dbBufStateDataGridView2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_dbBufStateDataGridView2.RowTemplate.Height = 20;
            this.m_dbBufStateDataGridView2.Size = new System.Drawing.Size(820, 62);
            this.m_dbBufStateDataGridView2.TabIndex = 4;
            this.m_dbBufStateDataGridView2.VirtualMode = true;
            this.m_dbBufStateDataGridView2.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededDBBufStateDataGridView2);
            // 
            // m_columnWarning
            // 
            this.m_columnWarning.HeaderText = "XX";
            this.m_columnWarning.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.m_columnWarning.Name = "m_columnWarning";
            this.m_columnWarning.ReadOnly = true;
            this.m_columnWarning.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnWarning.Width = 30;
            // 
            // m_columnNowBuf
            // 
            this.m_columnNowBuf.HeaderText = "NowBuffering";
            this.m_columnNowBuf.Name = "m_columnNowBuf";
            this.m_columnNowBuf.ReadOnly = true;
            this.m_columnNowBuf.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnNowBuf.Width = 87;
            // 
            // m_columnMaxBuf
            // 
            this.m_columnMaxBuf.HeaderText = "MaxBuffering";
            this.m_columnMaxBuf.Name = "m_columnMaxBuf";
            this.m_columnMaxBuf.ReadOnly = true;
            this.m_columnMaxBuf.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnMaxBuf.Width = 87;
            // 
            // m_columnMaxBafClear
            // 
            this.m_columnMaxBafClear.HeaderText = "XX";
            this.m_columnMaxBafClear.Name = "m_columnMaxBafClear";
            this.m_columnMaxBafClear.ReadOnly = true;
            this.m_columnMaxBafClear.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnMaxBafClear.Width = 40;
            // 
            // m_columnCurrentUseBuf
            // 
            this.m_columnCurrentUseBuf.HeaderText = "UseCurrentBuf";
            this.m_columnCurrentUseBuf.Name = "m_columnCurrentUseBuf";
            this.m_columnCurrentUseBuf.ReadOnly = true;
            this.m_columnCurrentUseBuf.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnCurrentUseBuf.Width = 134;
            // 
            // m_columnUseMaxBuf
            // 
            this.m_columnUseMaxBuf.HeaderText = "UseMaxBuf";
            this.m_columnUseMaxBuf.Name = "m_columnUseMaxBuf";
            this.m_columnUseMaxBuf.ReadOnly = true;
            this.m_columnUseMaxBuf.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnUseMaxBuf.Width = 134;
            // 
            // m_columnUseMaxBufClear
            // 
            this.m_columnUseMaxBufClear.HeaderText = "XX";
            this.m_columnUseMaxBufClear.Name = "m_columnUseMaxBufClear";
            this.m_columnUseMaxBufClear.ReadOnly = true;
            this.m_columnUseMaxBufClear.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnUseMaxBufClear.Width = 40;
            // 
            // m_columnResendingStatus
            // 
            this.m_columnResendingStatus.HeaderText = "ResendingStatus";
            this.m_columnResendingStatus.Name = "m_columnResendingStatus";
            this.m_columnResendingStatus.ReadOnly = true;
            this.m_columnResendingStatus.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnResendingStatus.Width = 189;
            // 
            // m_columnResendingTiming
            // 
            this.m_columnResendingTiming.HeaderText = "ResendingTiming";
            this.m_columnResendingTiming.Name = "m_columnResendingTiming";
            this.m_columnResendingTiming.ReadOnly = true;
            this.m_columnResendingTiming.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnResendingTiming.Width = 189;
            // 
            // m_columnRestoreAction
            // 
            this.m_columnRestoreAction.HeaderText = "RestoreAction";
            this.m_columnRestoreAction.Name = "m_columnRestoreAction";
            this.m_columnRestoreAction.ReadOnly = true;
            this.m_columnRestoreAction.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnRestoreAction.Width = 310;
            // 
            // m_columnCapacity
            // 
            this.m_columnCapacity.HeaderText = "Capacity";
            this.m_columnCapacity.Name = "m_columnCapacity";
            this.m_columnCapacity.ReadOnly = true;
            this.m_columnCapacity.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnCapacity.Width = 136;
            // 
            // m_comboTarget
            // 
            this.m_comboTarget.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboTarget.FormattingEnabled = true;
            this.m_comboTarget.Location = new System.Drawing.Point(140, 340);
            this.m_comboTarget.Name = "m_comboTarget";
            this.m_comboTarget.Size = new System.Drawing.Size(420, 20);
            this.m_comboTarget.TabIndex = 5;
            this.m_comboTarget.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingComboTarget);
            // 
            // m_reSendingButton
            // 
            this.m_reSendingButton.Location = new System.Drawing.Point(140, 380);
            this.m_reSendingButton.Name = "m_reSendingButton";
            this.m_reSendingButton.Size = new System.Drawing.Size(100, 20);
            this.m_reSendingButton.TabIndex = 6;
            this.m_reSendingButton.Text = "ReSending";
            this.m_reSendingButton.UseVisualStyleBackColor = true;
            this.m_reSendingButton.Click += new System.EventHandler(this.ClickResendingStartButton);
            // 
            // m_stopButton
            // 
            this.m_stopButton.Location = new System.Drawing.Point(250, 380);
            this.m_stopButton.Name = "m_stopButton";
            this.m_stopButton.Size = new System.Drawing.Size(100, 20);
            this.m_stopButton.TabIndex = 7;
            this.m_stopButton.Text = "Stop";
            this.m_stopButton.UseVisualStyleBackColor = true;
            this.m_stopButton.Click += new System.EventHandler(this.ClickResendingStopButton);
            // 
            // m_clearDBBufButton
            // 
            this.m_clearDBBufButton.Location = new System.Drawing.Point(360, 380);
            this.m_clearDBBufButton.Name = "m_clearDBBufButton";
            this.m_clearDBBufButton.Size = new System.Drawing.Size(100, 20);
            this.m_clearDBBufButton.TabIndex = 8;
            this.m_clearDBBufButton.Text = "ClearDBBuf";
            this.m_clearDBBufButton.UseVisualStyleBackColor = true;
            this.m_clearDBBufButton.Click += new System.EventHandler(this.ClickDBBufButton);
            // 
            // DiagnoseDBBufControl
            // 
            this.Controls.Add(this.m_panelSeparator);
            this.Controls.Add(this.m_closeButton);
            this.Controls.Add(this.m_dbBufStateTitle);
            this.Controls.Add(this.m_dbBufStateOutline);
            this.Controls.Add(this.m_monitorState);
            this.Controls.Add(this.m_startMonitorButton);
            this.Controls.Add(this.m_stopMonitorButton);
            this.Controls.Add(this.m_dbBufOperationTitle);
            this.Controls.Add(this.m_dbBufOperationOutline);
            this.Controls.Add(this.m_labelTarget);
            this.Controls.Add(this.m_comboTarget);
            this.Controls.Add(this.m_reSendingButton);
            this.Controls.Add(this.m_stopButton);
            this.Controls.Add(this.m_clearDBBufButton);
            this.Controls.Add(this.m_dbBufStateDataGridView);
            this.Controls.Add(this.m_dbBufStateDataGridView2);
            this.Name = "DiagnoseDBBufControl";
            this.Size = new System.Drawing.Size(880, 485);
            ((System.ComponentModel.ISupportInitialize)(this.m_dbBufStateDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dbBufStateDataGridView2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel m_panelSeparator;
        private System.Windows.Forms.Button m_closeButton;
        private System.Windows.Forms.Label m_monitorState;
        private System.Windows.Forms.Button m_stopMonitorButton;
        private System.Windows.Forms.Button m_startMonitorButton;
        private System.Windows.Forms.Label m_dbBufStateOutline;
        private System.Windows.Forms.Label m_dbBufOperationOutline;
        private System.Windows.Forms.Label m_labelTarget;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_dbBufStateDataGridView;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_dbBufStateDataGridView2;
        private System.Windows.Forms.Button m_reSendingButton;
        private System.Windows.Forms.Button m_stopButton;
        private System.Windows.Forms.Button m_clearDBBufButton;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox m_comboTarget;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_dbBufStateTitle;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_dbBufOperationTitle;
        private System.Windows.Forms.DataGridViewImageColumn m_columnWarning;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnNowBuf;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnMaxBuf;
        private System.Windows.Forms.DataGridViewButtonColumn m_columnMaxBafClear;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnCurrentUseBuf;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnUseMaxBuf;
        private System.Windows.Forms.DataGridViewButtonColumn m_columnUseMaxBufClear;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnResendingStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnResendingTiming;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnRestoreAction;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnCapacity;
    }
}
