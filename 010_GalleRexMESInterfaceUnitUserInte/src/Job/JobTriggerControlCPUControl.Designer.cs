namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    partial class JobTriggerControlCPUControl
    {
        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.m_controlCPUUnitTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_controlCPUUnitOutline = new System.Windows.Forms.Label();
            this.m_grid = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnJobTriggerControlCPUUnitEvent = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).BeginInit();
            this.SuspendLayout();
            // 
            // m_controlCPUUnitTitle
            // 
            this.m_controlCPUUnitTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_controlCPUUnitTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_controlCPUUnitTitle.Location = new System.Drawing.Point(0, 0);
            this.m_controlCPUUnitTitle.Name = "m_controlCPUUnitTitle";
            this.m_controlCPUUnitTitle.Size = new System.Drawing.Size(730, 20);
            this.m_controlCPUUnitTitle.TabIndex = 0;
            this.m_controlCPUUnitTitle.Text = "ControlCPUUnit";
            this.m_controlCPUUnitTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_controlCPUUnitOutline
            // 
            this.m_controlCPUUnitOutline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_controlCPUUnitOutline.Location = new System.Drawing.Point(0, 30);
            this.m_controlCPUUnitOutline.Name = "m_controlCPUUnitOutline";
            this.m_controlCPUUnitOutline.Size = new System.Drawing.Size(730, 20);
            this.m_controlCPUUnitOutline.TabIndex = 0;
            this.m_controlCPUUnitOutline.Text = "ControlCPUUnitOutline";
            // 
            // m_grid
            // 
            this.m_grid.AllowUserToResizeColumns = false;
            this.m_grid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_grid.ColumnHeadersHeight = 20;
            this.m_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnJobTriggerControlCPUUnitEvent});
            this.m_grid.HideSelection = true;
            this.m_grid.Location = new System.Drawing.Point(15, 70);
            this.m_grid.Name = "m_grid";
            this.m_grid.RowHeadersWidth = 185;
            this.m_grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_grid.RowTemplate.Height = 20;
            this.m_grid.Size = new System.Drawing.Size(330, 42);
            this.m_grid.TabIndex = 1;
            this.m_grid.VirtualMode = true;
            this.m_grid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidating_ControlCPU);
            this.m_grid.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededControlCPUDataGridView);
            this.m_grid.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedControlCPUDataGridView);
            // 
            // m_columnJobTriggerControlCPUUnitEvent
            // 
            this.m_columnJobTriggerControlCPUUnitEvent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobTriggerControlCPUUnitEvent.FillWeight = 150F;
            this.m_columnJobTriggerControlCPUUnitEvent.HeaderText = "Event";
            this.m_columnJobTriggerControlCPUUnitEvent.Name = "m_columnJobTriggerControlCPUUnitEvent";
            this.m_columnJobTriggerControlCPUUnitEvent.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // JobTriggerControlCPUControl
            // 
            this.Controls.Add(this.m_grid);
            this.Controls.Add(this.m_controlCPUUnitTitle);
            this.Controls.Add(this.m_controlCPUUnitOutline);
            this.Name = "JobTriggerControlCPUControl";
            this.Size = new System.Drawing.Size(730, 290);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label m_controlCPUUnitOutline;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_grid;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn m_columnJobTriggerControlCPUUnitEvent;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_controlCPUUnitTitle;
    }
}
