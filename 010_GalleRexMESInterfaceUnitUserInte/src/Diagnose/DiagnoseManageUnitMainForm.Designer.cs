namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    partial class DiagnoseManageUnitMainForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.m_diagnoseManageUnitMainControl = new global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.DiagnoseManageUnitMainControl();
            this.SuspendLayout();
            this.m_diagnoseManageUnitMainControl.CommonConnectionReconnected = false;
            this.m_diagnoseManageUnitMainControl.ConnectionID = ((ushort)(0));
            this.m_diagnoseManageUnitMainControl.Location = new System.Drawing.Point(0, 3);
            this.m_diagnoseManageUnitMainControl.Name = "m_diagnoseManageUnitMainControl";
            this.m_diagnoseManageUnitMainControl.ParentDiagnosePage = null;
            this.m_diagnoseManageUnitMainControl.Size = new System.Drawing.Size(704, 544);
            this.m_diagnoseManageUnitMainControl.TabIndex = 0;
            this.m_diagnoseManageUnitMainControl.PageClosed += new System.EventHandler(this.PageClosedDiagnoseManageUnitMainForm);
            this.ClientSize = new System.Drawing.Size(706, 571);
            this.Controls.Add(this.m_diagnoseManageUnitMainControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiagnoseManageUnitMainForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingDiagnoseManageUnitForm);
            this.ResumeLayout(false);
        }

        private DiagnoseManageUnitMainControl m_diagnoseManageUnitMainControl;
    }
}
