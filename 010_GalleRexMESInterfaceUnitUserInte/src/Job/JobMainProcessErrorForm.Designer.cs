using System;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    public partial class JobMainProcessErrorForm
    {
        private System.ComponentModel.IContainer components = null;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobMainProcessErrorControl m_mainProcessErrorControl;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_mainProcessErrorControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobMainProcessErrorControl();
            this.SuspendLayout();
            // 
            // MainProcessErroControl
            //
            this.m_mainProcessErrorControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_mainProcessErrorControl.ID = 0;
            this.m_mainProcessErrorControl.Location = new System.Drawing.Point(0, 0);
            this.m_mainProcessErrorControl.Name = "m_mainProcessErrorControl";
            this.m_mainProcessErrorControl.Size = new System.Drawing.Size(800, 370);
            this.m_mainProcessErrorControl.TabIndex = 0;
            this.m_mainProcessErrorControl.PageClosed += new System.EventHandler(this.PageClosedMainProcessErrorControl);
            //
            //JobMainProcessErrorForm
            //
            this.ClientSize = new System.Drawing.Size(800, 370);
            this.Controls.Add(this.m_mainProcessErrorControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JobMainProcessErrorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingMainProcessErrorForm);
            this.Load += new System.EventHandler(this.LoadMainProcessErrorForm);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
