namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    partial class JobReadOutDataForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_jobReadOutDataControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobReadOutDataControl();
            this.SuspendLayout();
            // 
            // m_jobReadOutDataControl
            // 
            this.m_jobReadOutDataControl.Location = new System.Drawing.Point(0, 0);
            this.m_jobReadOutDataControl.Name = "m_jobReadOutDataControl";
            this.m_jobReadOutDataControl.Size = new System.Drawing.Size(650, 280);
            this.m_jobReadOutDataControl.TabIndex = 0;
            this.m_jobReadOutDataControl.PageClosed += new System.EventHandler(this.PageClosedJobReadOutDataControl);
            // 
            // JobReadOutDataForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 280);
            this.Controls.Add(this.m_jobReadOutDataControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JobReadOutDataForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingReadOutDataForm);
            this.Load += new System.EventHandler(this.LoadReadOutDataForm);
            this.ResumeLayout(false);

        }
        private JobReadOutDataControl m_jobReadOutDataControl;
    }

}
