namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    public partial class DiagnoseServerAccessControl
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
            if( m_monitorAssist != null )
            {
                m_monitorAssist.Dispose();
                m_monitorAssist = null;
            }

            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_closeButton = new System.Windows.Forms.Button();
            this.m_accessServerTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_monitorState = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.m_stopMonitorButton = new System.Windows.Forms.Button();
            this.m_startMonitorButton = new System.Windows.Forms.Button();
            this.m_accessServerOutline = new System.Windows.Forms.Label();
            this.m_accessServerListDataGridView = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnDiagnoseServerWarning = new System.Windows.Forms.DataGridViewImageColumn();
            this.m_columnDiagnoseServerNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseServerAccessServerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseServerServerKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseServerDBKind = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseServerState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_performanceStateTitleButton = new System.Windows.Forms.Button();
            this.m_performanceStateTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_accessServerListDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(10, 530);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(700, 1);
            this.panel2.TabIndex = 0;
            // 
            // m_closeButton
            // 
            this.m_closeButton.Location = new System.Drawing.Point(610, 540);
            this.m_closeButton.Name = "m_closeButton";
            this.m_closeButton.Size = new System.Drawing.Size(100, 40);
            this.m_closeButton.TabIndex = 5;
            this.m_closeButton.Text = "Close";
            this.m_closeButton.UseVisualStyleBackColor = true;
            this.m_closeButton.Click += new System.EventHandler(this.ClickCloseButton);
            // 
            // m_accessServerTitle
            // 
            this.m_accessServerTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_accessServerTitle.Location = new System.Drawing.Point(15, 15);
            this.m_accessServerTitle.Name = "m_accessServerTitle";
            this.m_accessServerTitle.Size = new System.Drawing.Size(690, 19);
            this.m_accessServerTitle.TabIndex = 0;
            this.m_accessServerTitle.Text = "AccessServer";
            this.m_accessServerTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_monitorState
            // 
            this.m_monitorState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_monitorState.Location = new System.Drawing.Point(25, 70);
            this.m_monitorState.Name = "m_monitorState";
            this.m_monitorState.Size = new System.Drawing.Size(120, 20);
            this.m_monitorState.TabIndex = 0;
            this.m_monitorState.Text = "Monitor State";
            this.m_monitorState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(361, 70);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(60, 40);
            this.pictureBox1.TabIndex = 44;
            this.pictureBox1.TabStop = false;
            // 
            // m_stopMonitorButton
            // 
            this.m_stopMonitorButton.Location = new System.Drawing.Point(255, 70);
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
            this.m_startMonitorButton.Location = new System.Drawing.Point(150, 70);
            this.m_startMonitorButton.Name = "m_startMonitorButton";
            this.m_startMonitorButton.Size = new System.Drawing.Size(100, 20);
            this.m_startMonitorButton.TabIndex = 1;
            this.m_startMonitorButton.Text = "Start Monitor";
            this.m_startMonitorButton.UseVisualStyleBackColor = true;
            this.m_startMonitorButton.Click += new System.EventHandler(this.ClickMonitorStartButton);
            // 
            // m_accessServerOutline
            // 
            this.m_accessServerOutline.AutoSize = true;
            this.m_accessServerOutline.Location = new System.Drawing.Point(25, 45);
            this.m_accessServerOutline.Name = "m_accessServerOutline";
            this.m_accessServerOutline.Size = new System.Drawing.Size(112, 12);
            this.m_accessServerOutline.TabIndex = 0;
            this.m_accessServerOutline.Text = "AccessServerOutline";
            // 
            // m_accessServerListDataGridView
            // 
            this.m_accessServerListDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_accessServerListDataGridView.ColumnHeadersHeight = 20;
            this.m_accessServerListDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_accessServerListDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnDiagnoseServerWarning,
            this.m_columnDiagnoseServerNo,
            this.m_columnDiagnoseServerAccessServerName,
            this.m_columnDiagnoseServerServerKind,
            this.m_columnDiagnoseServerDBKind,
            this.m_columnDiagnoseServerState});
            this.m_accessServerListDataGridView.Location = new System.Drawing.Point(25, 100);
            this.m_accessServerListDataGridView.Name = "m_accessServerListDataGridView";
            this.m_accessServerListDataGridView.ReadOnly = true;
            this.m_accessServerListDataGridView.RowHeadersVisible = false;
            this.m_accessServerListDataGridView.RowHeadersWidth = 40;
            this.m_accessServerListDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_accessServerListDataGridView.RowTemplate.Height = 20;
            this.m_accessServerListDataGridView.Size = new System.Drawing.Size(665, 342);
            this.m_accessServerListDataGridView.TabIndex = 3;
            this.m_accessServerListDataGridView.VirtualMode = true;
            this.m_accessServerListDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededAccessServerListDataGridView);
            // 
            // m_columnDiagnoseServerWarning
            // 
            this.m_columnDiagnoseServerWarning.FillWeight = 40F;
            this.m_columnDiagnoseServerWarning.HeaderText = "XX";
            this.m_columnDiagnoseServerWarning.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.m_columnDiagnoseServerWarning.Name = "m_columnDiagnoseServerWarning";
            this.m_columnDiagnoseServerWarning.ReadOnly = true;
            this.m_columnDiagnoseServerWarning.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnDiagnoseServerWarning.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_columnDiagnoseServerWarning.Width = 40;
            // 
            // m_columnDiagnoseServerNo
            // 
            this.m_columnDiagnoseServerNo.FillWeight = 40F;
            this.m_columnDiagnoseServerNo.HeaderText = "No.";
            this.m_columnDiagnoseServerNo.Name = "m_columnDiagnoseServerNo";
            this.m_columnDiagnoseServerNo.ReadOnly = true;
            this.m_columnDiagnoseServerNo.Width = 40;
            // 
            // m_columnDiagnoseServerAccessServerName
            // 
            this.m_columnDiagnoseServerAccessServerName.FillWeight = 152F;
            this.m_columnDiagnoseServerAccessServerName.HeaderText = "AccessServerName";
            this.m_columnDiagnoseServerAccessServerName.Name = "m_columnDiagnoseServerAccessServerName";
            this.m_columnDiagnoseServerAccessServerName.ReadOnly = true;
            this.m_columnDiagnoseServerAccessServerName.Width = 152;
            // 
            // m_columnDiagnoseServerServerKind
            // 
            this.m_columnDiagnoseServerServerKind.FillWeight = 152F;
            this.m_columnDiagnoseServerServerKind.HeaderText = "ServerKind";
            this.m_columnDiagnoseServerServerKind.Name = "m_columnDiagnoseServerServerKind";
            this.m_columnDiagnoseServerServerKind.ReadOnly = true;
            this.m_columnDiagnoseServerServerKind.Width = 152;
            // 
            // m_columnDiagnoseServerDBKind
            // 
            this.m_columnDiagnoseServerDBKind.FillWeight = 198F;
            this.m_columnDiagnoseServerDBKind.HeaderText = "DBKind";
            this.m_columnDiagnoseServerDBKind.Name = "m_columnDiagnoseServerDBKind";
            this.m_columnDiagnoseServerDBKind.ReadOnly = true;
            this.m_columnDiagnoseServerDBKind.Width = 198;
            // 
            // m_columnDiagnoseServerState
            // 
            this.m_columnDiagnoseServerState.FillWeight = 80F;
            this.m_columnDiagnoseServerState.HeaderText = "State";
            this.m_columnDiagnoseServerState.Name = "m_columnDiagnoseServerState";
            this.m_columnDiagnoseServerState.ReadOnly = true;
            this.m_columnDiagnoseServerState.Width = 80;
            // 
            // m_performanceStateTitleButton
            // 
            this.m_performanceStateTitleButton.Location = new System.Drawing.Point(25, 480);
            this.m_performanceStateTitleButton.Name = "m_performanceStateTitleButton";
            this.m_performanceStateTitleButton.Size = new System.Drawing.Size(130, 40);
            this.m_performanceStateTitleButton.TabIndex = 4;
            this.m_performanceStateTitleButton.Text = "PerformanceState\r\n";
            this.m_performanceStateTitleButton.UseVisualStyleBackColor = true;
            this.m_performanceStateTitleButton.Click += new System.EventHandler(this.ClickPerformanceStateButton);
            // 
            // m_performanceStateTitle
            // 
            this.m_performanceStateTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_performanceStateTitle.Location = new System.Drawing.Point(15, 455);
            this.m_performanceStateTitle.Name = "m_performanceStateTitle";
            this.m_performanceStateTitle.Size = new System.Drawing.Size(690, 19);
            this.m_performanceStateTitle.TabIndex = 0;
            this.m_performanceStateTitle.Text = "PerformanceState";
            this.m_performanceStateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DiagnoseServerAccessControl
            // 
            this.Controls.Add(this.m_performanceStateTitleButton);
            this.Controls.Add(this.m_performanceStateTitle);
            this.Controls.Add(this.m_accessServerListDataGridView);
            this.Controls.Add(this.m_accessServerOutline);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.m_closeButton);
            this.Controls.Add(this.m_accessServerTitle);
            this.Controls.Add(this.m_monitorState);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.m_stopMonitorButton);
            this.Controls.Add(this.m_startMonitorButton);
            this.Name = "DiagnoseServerAccessControl";
            this.Size = new System.Drawing.Size(720, 590);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_accessServerListDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button m_closeButton;
        private System.Windows.Forms.Label m_monitorState;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button m_stopMonitorButton;
        private System.Windows.Forms.Button m_startMonitorButton;
        private System.Windows.Forms.Label m_accessServerOutline;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_accessServerListDataGridView;
        private System.Windows.Forms.Button m_performanceStateTitleButton;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_accessServerTitle;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_performanceStateTitle;
        private System.Windows.Forms.DataGridViewImageColumn m_columnDiagnoseServerWarning;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseServerNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseServerAccessServerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseServerServerKind;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseServerDBKind;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseServerState;
    }
}
