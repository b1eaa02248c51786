namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    partial class JobTriggerUnitStateTriggerControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_appointTimeDataGridView = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnJobTriggerUnitStateEvent = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.m_mesInterFaceUnitTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_mesInterFaceUnitOutline = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_appointTimeDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_appointTimeDataGridView
            // 
            this.m_appointTimeDataGridView.AllowUserToResizeColumns = false;
            this.m_appointTimeDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_appointTimeDataGridView.ColumnHeadersHeight = 20;
            this.m_appointTimeDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_appointTimeDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnJobTriggerUnitStateEvent});
            this.m_appointTimeDataGridView.HideSelection = true;
            this.m_appointTimeDataGridView.Location = new System.Drawing.Point(15, 70);
            this.m_appointTimeDataGridView.Name = "m_appointTimeDataGridView";
            this.m_appointTimeDataGridView.RowHeadersWidth = 355;
            this.m_appointTimeDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_appointTimeDataGridView.RowTemplate.Height = 20;
            this.m_appointTimeDataGridView.Size = new System.Drawing.Size(420, 62);
            this.m_appointTimeDataGridView.TabIndex = 1;
            this.m_appointTimeDataGridView.VirtualMode = true;
            this.m_appointTimeDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingAppointTimeDataGridView);
            this.m_appointTimeDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededUnitStateDataGridView);
            this.m_appointTimeDataGridView.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedUnitStateDataGridView);
            // 
            // m_columnJobTriggerUnitStateEvent
            // 
            this.m_columnJobTriggerUnitStateEvent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobTriggerUnitStateEvent.FillWeight = 62F;
            this.m_columnJobTriggerUnitStateEvent.HeaderText = "Event";
            this.m_columnJobTriggerUnitStateEvent.Name = "m_columnJobTriggerUnitStateEvent";
            this.m_columnJobTriggerUnitStateEvent.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // m_mesInterFaceUnitTitle
            // 
            this.m_mesInterFaceUnitTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_mesInterFaceUnitTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_mesInterFaceUnitTitle.Location = new System.Drawing.Point(0, 0);
            this.m_mesInterFaceUnitTitle.Name = "m_mesInterFaceUnitTitle";
            this.m_mesInterFaceUnitTitle.Size = new System.Drawing.Size(730, 20);
            this.m_mesInterFaceUnitTitle.TabIndex = 0;
            this.m_mesInterFaceUnitTitle.Text = "MESInterFaceUnit";
            this.m_mesInterFaceUnitTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_mesInterFaceUnitOutline
            // 
            this.m_mesInterFaceUnitOutline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_mesInterFaceUnitOutline.Location = new System.Drawing.Point(0, 30);
            this.m_mesInterFaceUnitOutline.Name = "m_mesInterFaceUnitOutline";
            this.m_mesInterFaceUnitOutline.Size = new System.Drawing.Size(730, 20);
            this.m_mesInterFaceUnitOutline.TabIndex = 0;
            this.m_mesInterFaceUnitOutline.Text = "MESInterFaceUnitOutline";
            // 
            // JobTriggerUnitStateTriggerControl
            // 
            this.Controls.Add(this.m_mesInterFaceUnitTitle);
            this.Controls.Add(this.m_mesInterFaceUnitOutline);
            this.Controls.Add(this.m_appointTimeDataGridView);
            this.Name = "JobTriggerUnitStateTriggerControl";
            this.Size = new System.Drawing.Size(730, 290);
            ((System.ComponentModel.ISupportInitialize)(this.m_appointTimeDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label m_mesInterFaceUnitOutline;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_appointTimeDataGridView;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_mesInterFaceUnitTitle;
        private System.Windows.Forms.DataGridViewCheckBoxColumn m_columnJobTriggerUnitStateEvent;
    }
}
