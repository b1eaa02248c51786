namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    partial class ActionGetNumberForm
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

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.m_actionGetNumberControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.ActionGetNumberControl();
            this.SuspendLayout();
            // 
            // m_actionGetNumberControl
            // 
            this.m_actionGetNumberControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_actionGetNumberControl.Location = new System.Drawing.Point(0, 0);
            this.m_actionGetNumberControl.Name = "m_actionGetNumberControl";
            this.m_actionGetNumberControl.Size = new System.Drawing.Size(800, 400);
            this.m_actionGetNumberControl.TabIndex = 0;
            this.m_actionGetNumberControl.PageClosed += new System.EventHandler(this.PageClosedActionGetNumberControl);
            // 
            // ActionGetNumberForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 400);
            this.Controls.Add(this.m_actionGetNumberControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActionGetNumberForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingActionGetNumberForm);
            this.Load += new System.EventHandler(this.LoadActionGetNumberForm);
            this.Move += new System.EventHandler(this.MoveActionGetNumberForm);
            this.Deactivate += new System.EventHandler(this.DeactivateActionGetNumberForm);
            this.ResumeLayout(false);

        }

        #endregion

        private ActionGetNumberControl m_actionGetNumberControl;
    }
}
