namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    partial class ActionOperationForm
    {
        private System.ComponentModel.IContainer components = null;

        private ActionOperationControl m_actionOperationControl;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_actionOperationControl = new ActionOperationControl();
            this.SuspendLayout();
            // 
            // m_actionOperationControl
            // 
            this.m_actionOperationControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_actionOperationControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_actionOperationControl.Location = new System.Drawing.Point(0, 0);
            this.m_actionOperationControl.Name = "m_actionOperationControl";
            this.m_actionOperationControl.Size = new System.Drawing.Size(850, 670);
            this.m_actionOperationControl.TabIndex = 0;
            this.m_actionOperationControl.PageClosed += new System.EventHandler(this.PageClosedActionOperationControl);
            // 
            // ActionOperationForm
            // 
            this.ClientSize = new System.Drawing.Size(850, 670);
            this.Controls.Add(this.m_actionOperationControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActionOperationForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingActionOperationForm);
            this.Load += new System.EventHandler(this.LoadActionOperationForm);
            this.ResumeLayout(false);
        }
    }
}
