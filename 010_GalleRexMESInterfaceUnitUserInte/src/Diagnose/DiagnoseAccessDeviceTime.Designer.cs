namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    partial class DiagnoseAccessDeviceTime
    {
        /// <summary>必要なデザイナ変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>デザイナ サポートに必要なメソッドです。</summary>
        private void InitializeComponent()
        {
            this.m_accessDevicePerformanceStateListDataGridView = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnDiagnoseAccessDeviceTimeDeviceOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseAccessDeviceTimeAccessDevice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseAccessDeviceTimeToriggerNow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseAccessDeviceTimeToriggerMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseAccessDeviceTimeToriggerMaxClear = new System.Windows.Forms.DataGridViewButtonColumn();
            this.m_columnDiagnoseAccessDeviceTimeOthersNow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseAccessDeviceTimeOthersMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseAccessDeviceTimeOthersMaxClear = new System.Windows.Forms.DataGridViewButtonColumn();
            this.m_jobPerformanceStateListDataGridView = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnDiagnoseAccessDeviceTimeJobOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseAccessDeviceTimeJob = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseAccessDeviceTimeJobToriggerNow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseAccessDeviceTimeJobToriggerMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseAccessDeviceTimeJobToriggerMaxClear = new System.Windows.Forms.DataGridViewButtonColumn();
            this.m_columnDiagnoseAccessDeviceTimeJobOthersNow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseAccessDeviceTimeJobOthersMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseAccessDeviceTimeJobOthersMaxClear = new System.Windows.Forms.DataGridViewButtonColumn();
            this.m_deviceAccessTimeTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomLabel();
            this.m_jobAccessTimeTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomLabel();
            this.m_renewButton = new System.Windows.Forms.Button();
            this.m_jobAccessTimeOutline = new System.Windows.Forms.Label();
            this.m_deviceAccessTimeOutline = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_accessDevicePerformanceStateListDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_jobPerformanceStateListDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_accessDevicePerformanceStateListDataGridView
            // 
            this.m_accessDevicePerformanceStateListDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_accessDevicePerformanceStateListDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_accessDevicePerformanceStateListDataGridView.ColumnHeadersHeight = 20;
            this.m_accessDevicePerformanceStateListDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_accessDevicePerformanceStateListDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnDiagnoseAccessDeviceTimeDeviceOrder,
            this.m_columnDiagnoseAccessDeviceTimeAccessDevice,
            this.m_columnDiagnoseAccessDeviceTimeToriggerNow,
            this.m_columnDiagnoseAccessDeviceTimeToriggerMax,
            this.m_columnDiagnoseAccessDeviceTimeToriggerMaxClear,
            this.m_columnDiagnoseAccessDeviceTimeOthersNow,
            this.m_columnDiagnoseAccessDeviceTimeOthersMax,
            this.m_columnDiagnoseAccessDeviceTimeOthersMaxClear});
            this.m_accessDevicePerformanceStateListDataGridView.Location = new System.Drawing.Point(15, 340);
            this.m_accessDevicePerformanceStateListDataGridView.Name = "m_accessDevicePerformanceStateListDataGridView";
            this.m_accessDevicePerformanceStateListDataGridView.ReadOnly = true;
            this.m_accessDevicePerformanceStateListDataGridView.RowHeadersWidth = 60;
            this.m_accessDevicePerformanceStateListDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_accessDevicePerformanceStateListDataGridView.RowTemplate.Height = 20;
            this.m_accessDevicePerformanceStateListDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_accessDevicePerformanceStateListDataGridView.Size = new System.Drawing.Size(892, 142);
            this.m_accessDevicePerformanceStateListDataGridView.TabIndex = 3;
            this.m_accessDevicePerformanceStateListDataGridView.VirtualMode = true;
            this.m_accessDevicePerformanceStateListDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellContentClickAccessDevicePerformanceStateListDataGridView);
            this.m_accessDevicePerformanceStateListDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededAccessDevicePerformanceStateListDataGridView);
            // 
            // m_columnDiagnoseAccessDeviceTimeDeviceOrder
            // 
            this.m_columnDiagnoseAccessDeviceTimeDeviceOrder.HeaderText = "Order";
            this.m_columnDiagnoseAccessDeviceTimeDeviceOrder.Name = "m_columnDiagnoseAccessDeviceTimeDeviceOrder";
            this.m_columnDiagnoseAccessDeviceTimeDeviceOrder.ReadOnly = true;
            this.m_columnDiagnoseAccessDeviceTimeDeviceOrder.Visible = false;
            this.m_columnDiagnoseAccessDeviceTimeDeviceOrder.Width = 60;
            // 
            // m_columnDiagnoseAccessDeviceTimeAccessDevice
            // 
            this.m_columnDiagnoseAccessDeviceTimeAccessDevice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDiagnoseAccessDeviceTimeAccessDevice.HeaderText = "AccessDevice";
            this.m_columnDiagnoseAccessDeviceTimeAccessDevice.Name = "m_columnDiagnoseAccessDeviceTimeAccessDevice";
            this.m_columnDiagnoseAccessDeviceTimeAccessDevice.ReadOnly = true;
            // 
            // m_columnDiagnoseAccessDeviceTimeToriggerNow
            // 
            this.m_columnDiagnoseAccessDeviceTimeToriggerNow.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDiagnoseAccessDeviceTimeToriggerNow.FillWeight = 135F;
            this.m_columnDiagnoseAccessDeviceTimeToriggerNow.HeaderText = "ToriggerNow";
            this.m_columnDiagnoseAccessDeviceTimeToriggerNow.Name = "m_columnDiagnoseAccessDeviceTimeToriggerNow";
            this.m_columnDiagnoseAccessDeviceTimeToriggerNow.ReadOnly = true;
            // 
            // m_columnDiagnoseAccessDeviceTimeToriggerMax
            // 
            this.m_columnDiagnoseAccessDeviceTimeToriggerMax.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDiagnoseAccessDeviceTimeToriggerMax.FillWeight = 135F;
            this.m_columnDiagnoseAccessDeviceTimeToriggerMax.HeaderText = "TriggerMax";
            this.m_columnDiagnoseAccessDeviceTimeToriggerMax.Name = "m_columnDiagnoseAccessDeviceTimeToriggerMax";
            this.m_columnDiagnoseAccessDeviceTimeToriggerMax.ReadOnly = true;
            // 
            // m_columnDiagnoseAccessDeviceTimeToriggerMaxClear
            // 
            this.m_columnDiagnoseAccessDeviceTimeToriggerMaxClear.HeaderText = "";
            this.m_columnDiagnoseAccessDeviceTimeToriggerMaxClear.Name = "m_columnDiagnoseAccessDeviceTimeToriggerMaxClear";
            this.m_columnDiagnoseAccessDeviceTimeToriggerMaxClear.ReadOnly = true;
            this.m_columnDiagnoseAccessDeviceTimeToriggerMaxClear.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnDiagnoseAccessDeviceTimeToriggerMaxClear.Width = 40;
            // 
            // m_columnDiagnoseAccessDeviceTimeOthersNow
            // 
            this.m_columnDiagnoseAccessDeviceTimeOthersNow.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDiagnoseAccessDeviceTimeOthersNow.FillWeight = 150F;
            this.m_columnDiagnoseAccessDeviceTimeOthersNow.HeaderText = "OthersNow";
            this.m_columnDiagnoseAccessDeviceTimeOthersNow.Name = "m_columnDiagnoseAccessDeviceTimeOthersNow";
            this.m_columnDiagnoseAccessDeviceTimeOthersNow.ReadOnly = true;
            // 
            // m_columnDiagnoseAccessDeviceTimeOthersMax
            // 
            this.m_columnDiagnoseAccessDeviceTimeOthersMax.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDiagnoseAccessDeviceTimeOthersMax.FillWeight = 150F;
            this.m_columnDiagnoseAccessDeviceTimeOthersMax.HeaderText = "OthersMax";
            this.m_columnDiagnoseAccessDeviceTimeOthersMax.Name = "m_columnDiagnoseAccessDeviceTimeOthersMax";
            this.m_columnDiagnoseAccessDeviceTimeOthersMax.ReadOnly = true;
            // 
            // m_columnDiagnoseAccessDeviceTimeOthersMaxClear
            // 
            this.m_columnDiagnoseAccessDeviceTimeOthersMaxClear.HeaderText = "";
            this.m_columnDiagnoseAccessDeviceTimeOthersMaxClear.Name = "m_columnDiagnoseAccessDeviceTimeOthersMaxClear";
            this.m_columnDiagnoseAccessDeviceTimeOthersMaxClear.ReadOnly = true;
            this.m_columnDiagnoseAccessDeviceTimeOthersMaxClear.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnDiagnoseAccessDeviceTimeOthersMaxClear.Width = 40;
            // 
            // m_jobPerformanceStateListDataGridView
            // 
            this.m_jobPerformanceStateListDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_jobPerformanceStateListDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_jobPerformanceStateListDataGridView.ColumnHeadersHeight = 20;
            this.m_jobPerformanceStateListDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_jobPerformanceStateListDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnDiagnoseAccessDeviceTimeJobOrder,
            this.m_columnDiagnoseAccessDeviceTimeJob,
            this.m_columnDiagnoseAccessDeviceTimeJobToriggerNow,
            this.m_columnDiagnoseAccessDeviceTimeJobToriggerMax,
            this.m_columnDiagnoseAccessDeviceTimeJobToriggerMaxClear,
            this.m_columnDiagnoseAccessDeviceTimeJobOthersNow,
            this.m_columnDiagnoseAccessDeviceTimeJobOthersMax,
            this.m_columnDiagnoseAccessDeviceTimeJobOthersMaxClear});
            this.m_jobPerformanceStateListDataGridView.Location = new System.Drawing.Point(15, 125);
            this.m_jobPerformanceStateListDataGridView.Name = "m_jobPerformanceStateListDataGridView";
            this.m_jobPerformanceStateListDataGridView.ReadOnly = true;
            this.m_jobPerformanceStateListDataGridView.RowHeadersWidth = 60;
            this.m_jobPerformanceStateListDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_jobPerformanceStateListDataGridView.RowTemplate.Height = 20;
            this.m_jobPerformanceStateListDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_jobPerformanceStateListDataGridView.Size = new System.Drawing.Size(892, 142);
            this.m_jobPerformanceStateListDataGridView.TabIndex = 2;
            this.m_jobPerformanceStateListDataGridView.VirtualMode = true;
            this.m_jobPerformanceStateListDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellContentClickJobPerformanceStateListDataGridView);
            this.m_jobPerformanceStateListDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededJobPerformanceStateListDataGridView);
            // 
            // m_columnDiagnoseAccessDeviceTimeJobOrder
            // 
            this.m_columnDiagnoseAccessDeviceTimeJobOrder.HeaderText = "Order";
            this.m_columnDiagnoseAccessDeviceTimeJobOrder.Name = "m_columnDiagnoseAccessDeviceTimeJobOrder";
            this.m_columnDiagnoseAccessDeviceTimeJobOrder.ReadOnly = true;
            this.m_columnDiagnoseAccessDeviceTimeJobOrder.Visible = false;
            this.m_columnDiagnoseAccessDeviceTimeJobOrder.Width = 60;
            // 
            // m_columnDiagnoseAccessDeviceTimeJob
            // 
            this.m_columnDiagnoseAccessDeviceTimeJob.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDiagnoseAccessDeviceTimeJob.HeaderText = "Job";
            this.m_columnDiagnoseAccessDeviceTimeJob.Name = "m_columnDiagnoseAccessDeviceTimeJob";
            this.m_columnDiagnoseAccessDeviceTimeJob.ReadOnly = true;
            this.m_columnDiagnoseAccessDeviceTimeJob.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // m_columnDiagnoseAccessDeviceTimeJobToriggerNow
            // 
            this.m_columnDiagnoseAccessDeviceTimeJobToriggerNow.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDiagnoseAccessDeviceTimeJobToriggerNow.FillWeight = 135F;
            this.m_columnDiagnoseAccessDeviceTimeJobToriggerNow.HeaderText = "ToriggerNow";
            this.m_columnDiagnoseAccessDeviceTimeJobToriggerNow.Name = "m_columnDiagnoseAccessDeviceTimeJobToriggerNow";
            this.m_columnDiagnoseAccessDeviceTimeJobToriggerNow.ReadOnly = true;
            // 
            // m_columnDiagnoseAccessDeviceTimeJobToriggerMax
            // 
            this.m_columnDiagnoseAccessDeviceTimeJobToriggerMax.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDiagnoseAccessDeviceTimeJobToriggerMax.FillWeight = 135F;
            this.m_columnDiagnoseAccessDeviceTimeJobToriggerMax.HeaderText = "ToriggerMax";
            this.m_columnDiagnoseAccessDeviceTimeJobToriggerMax.Name = "m_columnDiagnoseAccessDeviceTimeJobToriggerMax";
            this.m_columnDiagnoseAccessDeviceTimeJobToriggerMax.ReadOnly = true;
            // 
            // m_columnDiagnoseAccessDeviceTimeJobToriggerMaxClear
            // 
            this.m_columnDiagnoseAccessDeviceTimeJobToriggerMaxClear.HeaderText = "";
            this.m_columnDiagnoseAccessDeviceTimeJobToriggerMaxClear.Name = "m_columnDiagnoseAccessDeviceTimeJobToriggerMaxClear";
            this.m_columnDiagnoseAccessDeviceTimeJobToriggerMaxClear.ReadOnly = true;
            this.m_columnDiagnoseAccessDeviceTimeJobToriggerMaxClear.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnDiagnoseAccessDeviceTimeJobToriggerMaxClear.Width = 40;
            // 
            // m_columnDiagnoseAccessDeviceTimeJobOthersNow
            // 
            this.m_columnDiagnoseAccessDeviceTimeJobOthersNow.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDiagnoseAccessDeviceTimeJobOthersNow.FillWeight = 150F;
            this.m_columnDiagnoseAccessDeviceTimeJobOthersNow.HeaderText = "OthersNow";
            this.m_columnDiagnoseAccessDeviceTimeJobOthersNow.Name = "m_columnDiagnoseAccessDeviceTimeJobOthersNow";
            this.m_columnDiagnoseAccessDeviceTimeJobOthersNow.ReadOnly = true;
            // 
            // m_columnDiagnoseAccessDeviceTimeJobOthersMax
            // 
            this.m_columnDiagnoseAccessDeviceTimeJobOthersMax.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDiagnoseAccessDeviceTimeJobOthersMax.FillWeight = 150F;
            this.m_columnDiagnoseAccessDeviceTimeJobOthersMax.HeaderText = "OthersMax";
            this.m_columnDiagnoseAccessDeviceTimeJobOthersMax.Name = "m_columnDiagnoseAccessDeviceTimeJobOthersMax";
            this.m_columnDiagnoseAccessDeviceTimeJobOthersMax.ReadOnly = true;
            // 
            // m_columnDiagnoseAccessDeviceTimeJobOthersMaxClear
            // 
            this.m_columnDiagnoseAccessDeviceTimeJobOthersMaxClear.HeaderText = "";
            this.m_columnDiagnoseAccessDeviceTimeJobOthersMaxClear.Name = "m_columnDiagnoseAccessDeviceTimeJobOthersMaxClear";
            this.m_columnDiagnoseAccessDeviceTimeJobOthersMaxClear.ReadOnly = true;
            this.m_columnDiagnoseAccessDeviceTimeJobOthersMaxClear.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnDiagnoseAccessDeviceTimeJobOthersMaxClear.Width = 40;
            // 
            // m_deviceAccessTimeTitle
            // 
            this.m_deviceAccessTimeTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_deviceAccessTimeTitle.BackColor = System.Drawing.Color.DimGray;
            this.m_deviceAccessTimeTitle.ForeColor = System.Drawing.Color.White;
            this.m_deviceAccessTimeTitle.GradientBackColor = System.Drawing.Color.Gainsboro;
            this.m_deviceAccessTimeTitle.Location = new System.Drawing.Point(15, 285);
            this.m_deviceAccessTimeTitle.Name = "m_deviceAccessTimeTitle";
            this.m_deviceAccessTimeTitle.Size = new System.Drawing.Size(892, 19);
            this.m_deviceAccessTimeTitle.TabIndex = 0;
            this.m_deviceAccessTimeTitle.Text = "DeviceAccessTime";
            this.m_deviceAccessTimeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_jobAccessTimeTitle
            // 
            this.m_jobAccessTimeTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_jobAccessTimeTitle.BackColor = System.Drawing.Color.DimGray;
            this.m_jobAccessTimeTitle.ForeColor = System.Drawing.Color.White;
            this.m_jobAccessTimeTitle.GradientBackColor = System.Drawing.Color.Gainsboro;
            this.m_jobAccessTimeTitle.Location = new System.Drawing.Point(15, 70);
            this.m_jobAccessTimeTitle.Name = "m_jobAccessTimeTitle";
            this.m_jobAccessTimeTitle.Size = new System.Drawing.Size(892, 19);
            this.m_jobAccessTimeTitle.TabIndex = 0;
            this.m_jobAccessTimeTitle.Text = "JobAccessTime";
            this.m_jobAccessTimeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_renewButton
            // 
            this.m_renewButton.Location = new System.Drawing.Point(15, 15);
            this.m_renewButton.Name = "m_renewButton";
            this.m_renewButton.Size = new System.Drawing.Size(130, 40);
            this.m_renewButton.TabIndex = 1;
            this.m_renewButton.Text = "Renew";
            this.m_renewButton.UseVisualStyleBackColor = true;
            this.m_renewButton.Click += new System.EventHandler(this.ClickRenewButton);
            // 
            // m_jobAccessTimeOutline
            // 
            this.m_jobAccessTimeOutline.AutoSize = true;
            this.m_jobAccessTimeOutline.Location = new System.Drawing.Point(15, 100);
            this.m_jobAccessTimeOutline.Name = "m_jobAccessTimeOutline";
            this.m_jobAccessTimeOutline.Size = new System.Drawing.Size(123, 12);
            this.m_jobAccessTimeOutline.TabIndex = 0;
            this.m_jobAccessTimeOutline.Text = "JobAccessTimeOutline";
            // 
            // m_deviceAccessTimeOutline
            // 
            this.m_deviceAccessTimeOutline.AutoSize = true;
            this.m_deviceAccessTimeOutline.Location = new System.Drawing.Point(15, 315);
            this.m_deviceAccessTimeOutline.Name = "m_deviceAccessTimeOutline";
            this.m_deviceAccessTimeOutline.Size = new System.Drawing.Size(139, 12);
            this.m_deviceAccessTimeOutline.TabIndex = 0;
            this.m_deviceAccessTimeOutline.Text = "DeviceAccessTimeOutline";
            // 
            // DiagnoseAccessDeviceTime
            // 
            this.Controls.Add(this.m_deviceAccessTimeOutline);
            this.Controls.Add(this.m_jobAccessTimeOutline);
            this.Controls.Add(this.m_renewButton);
            this.Controls.Add(this.m_jobAccessTimeTitle);
            this.Controls.Add(this.m_accessDevicePerformanceStateListDataGridView);
            this.Controls.Add(this.m_jobPerformanceStateListDataGridView);
            this.Controls.Add(this.m_deviceAccessTimeTitle);
            this.Name = "DiagnoseAccessDeviceTime";
            this.Size = new System.Drawing.Size(922, 500);
            ((System.ComponentModel.ISupportInitialize)(this.m_accessDevicePerformanceStateListDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_jobPerformanceStateListDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_accessDevicePerformanceStateListDataGridView;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_jobPerformanceStateListDataGridView;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomLabel m_deviceAccessTimeTitle;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomLabel m_jobAccessTimeTitle;
        private System.Windows.Forms.Button m_renewButton;
        private System.Windows.Forms.Label m_jobAccessTimeOutline;
        private System.Windows.Forms.Label m_deviceAccessTimeOutline;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseAccessDeviceTimeDeviceOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseAccessDeviceTimeAccessDevice;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseAccessDeviceTimeToriggerNow;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseAccessDeviceTimeToriggerMax;
        private System.Windows.Forms.DataGridViewButtonColumn m_columnDiagnoseAccessDeviceTimeToriggerMaxClear;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseAccessDeviceTimeOthersNow;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseAccessDeviceTimeOthersMax;
        private System.Windows.Forms.DataGridViewButtonColumn m_columnDiagnoseAccessDeviceTimeOthersMaxClear;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseAccessDeviceTimeJobOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseAccessDeviceTimeJob;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseAccessDeviceTimeJobToriggerNow;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseAccessDeviceTimeJobToriggerMax;
        private System.Windows.Forms.DataGridViewButtonColumn m_columnDiagnoseAccessDeviceTimeJobToriggerMaxClear;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseAccessDeviceTimeJobOthersNow;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseAccessDeviceTimeJobOthersMax;
        private System.Windows.Forms.DataGridViewButtonColumn m_columnDiagnoseAccessDeviceTimeJobOthersMaxClear;
    }
}
