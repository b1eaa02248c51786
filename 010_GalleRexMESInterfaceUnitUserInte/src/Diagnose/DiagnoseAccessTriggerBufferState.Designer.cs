namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    partial class DiagnoseAccessTriggerBufferState
    {
        /// <summary>
        /// 必要なデザイナー変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップ
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.m_renewButton = new System.Windows.Forms.Button();
            this.m_triggerBufferStateTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_triggerBufferStateListDataGridView = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_triggerBufferStateOutline = new System.Windows.Forms.Label();
            this.m_columnDiagnoseAccessTriggerBufferStateNow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseAccessDeviceTimeTriggerBufferStateMax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseAccessDeviceTimeTriggerBufferStateMaxClear = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_triggerBufferStateListDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_renewButton
            // 
            this.m_renewButton.Location = new System.Drawing.Point(15, 80);
            this.m_renewButton.Name = "m_renewButton";
            this.m_renewButton.Size = new System.Drawing.Size(130, 40);
            this.m_renewButton.TabIndex = 1;
            this.m_renewButton.Text = "Renew";
            this.m_renewButton.UseVisualStyleBackColor = true;
            this.m_renewButton.Click += new System.EventHandler(this.ClickRenewButton);
            // 
            // m_triggerBufferStateTitle
            // 
            this.m_triggerBufferStateTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_triggerBufferStateTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_triggerBufferStateTitle.Location = new System.Drawing.Point(15, 15);
            this.m_triggerBufferStateTitle.Name = "m_triggerBufferStateTitle";
            this.m_triggerBufferStateTitle.Size = new System.Drawing.Size(902, 19);
            this.m_triggerBufferStateTitle.TabIndex = 0;
            this.m_triggerBufferStateTitle.Text = "TriggerBufferState";
            this.m_triggerBufferStateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_triggerBufferStateListDataGridView
            // 
            this.m_triggerBufferStateListDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_triggerBufferStateListDataGridView.ColumnHeadersHeight = 20;
            this.m_triggerBufferStateListDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_triggerBufferStateListDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnDiagnoseAccessTriggerBufferStateNow,
            this.m_columnDiagnoseAccessDeviceTimeTriggerBufferStateMax,
            this.m_columnDiagnoseAccessDeviceTimeTriggerBufferStateMaxClear});
            this.m_triggerBufferStateListDataGridView.Location = new System.Drawing.Point(15, 140);
            this.m_triggerBufferStateListDataGridView.Name = "m_triggerBufferStateListDataGridView";
            this.m_triggerBufferStateListDataGridView.ReadOnly = true;
            this.m_triggerBufferStateListDataGridView.RowHeadersVisible = false;
            this.m_triggerBufferStateListDataGridView.RowHeadersWidth = 60;
            this.m_triggerBufferStateListDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_triggerBufferStateListDataGridView.RowTemplate.Height = 20;
            this.m_triggerBufferStateListDataGridView.Size = new System.Drawing.Size(433, 42);
            this.m_triggerBufferStateListDataGridView.TabIndex = 2;
            this.m_triggerBufferStateListDataGridView.VirtualMode = true;
            this.m_triggerBufferStateListDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellContentClickTriggerBufferStateListDataGridView);
            this.m_triggerBufferStateListDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededNowErrorListDataGridView);
            // 
            // m_triggerBufferStateOutline
            // 
            this.m_triggerBufferStateOutline.AutoSize = true;
            this.m_triggerBufferStateOutline.Location = new System.Drawing.Point(15, 45);
            this.m_triggerBufferStateOutline.Name = "m_triggerBufferStateOutline";
            this.m_triggerBufferStateOutline.Size = new System.Drawing.Size(136, 12);
            this.m_triggerBufferStateOutline.TabIndex = 0;
            this.m_triggerBufferStateOutline.Text = "TriggerBufferStateOutline";
            // 
            // m_columnDiagnoseAccessTriggerBufferStateNow
            // 
            this.m_columnDiagnoseAccessTriggerBufferStateNow.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDiagnoseAccessTriggerBufferStateNow.HeaderText = "TriggerNow";
            this.m_columnDiagnoseAccessTriggerBufferStateNow.Name = "m_columnDiagnoseAccessTriggerBufferStateNow";
            this.m_columnDiagnoseAccessTriggerBufferStateNow.ReadOnly = true;
            // 
            // m_columnDiagnoseAccessDeviceTimeTriggerBufferStateMax
            // 
            this.m_columnDiagnoseAccessDeviceTimeTriggerBufferStateMax.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDiagnoseAccessDeviceTimeTriggerBufferStateMax.FillWeight = 105F;
            this.m_columnDiagnoseAccessDeviceTimeTriggerBufferStateMax.HeaderText = "TriggerMax";
            this.m_columnDiagnoseAccessDeviceTimeTriggerBufferStateMax.Name = "m_columnDiagnoseAccessDeviceTimeTriggerBufferStateMax";
            this.m_columnDiagnoseAccessDeviceTimeTriggerBufferStateMax.ReadOnly = true;
            // 
            // m_columnDiagnoseAccessDeviceTimeTriggerBufferStateMaxClear
            // 
            this.m_columnDiagnoseAccessDeviceTimeTriggerBufferStateMaxClear.HeaderText = "";
            this.m_columnDiagnoseAccessDeviceTimeTriggerBufferStateMaxClear.Name = "m_columnDiagnoseAccessDeviceTimeTriggerBufferStateMaxClear";
            this.m_columnDiagnoseAccessDeviceTimeTriggerBufferStateMaxClear.ReadOnly = true;
            this.m_columnDiagnoseAccessDeviceTimeTriggerBufferStateMaxClear.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnDiagnoseAccessDeviceTimeTriggerBufferStateMaxClear.Width = 40;
            // 
            // DiagnoseAccessTriggerBufferState
            // 
            this.Controls.Add(this.m_renewButton);
            this.Controls.Add(this.m_triggerBufferStateTitle);
            this.Controls.Add(this.m_triggerBufferStateListDataGridView);
            this.Controls.Add(this.m_triggerBufferStateOutline);
            this.Name = "DiagnoseAccessTriggerBufferState";
            this.Size = new System.Drawing.Size(932, 500);
            ((System.ComponentModel.ISupportInitialize)(this.m_triggerBufferStateListDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button m_renewButton;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_triggerBufferStateListDataGridView;
        private System.Windows.Forms.Label m_triggerBufferStateOutline;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_triggerBufferStateTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseAccessTriggerBufferStateNow;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseAccessDeviceTimeTriggerBufferStateMax;
        private System.Windows.Forms.DataGridViewButtonColumn m_columnDiagnoseAccessDeviceTimeTriggerBufferStateMaxClear;
    }
}
