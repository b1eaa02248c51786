namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    partial class DiagnoseDetailErrorControl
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
            this.m_closeButton = new System.Windows.Forms.Button();
            this.m_diagnoseErrorInfoControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.DiagnoseErrorInfoControl();
            this.m_errorInfoTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomLabel();
            this.SuspendLayout();
            // 
            // m_closeButton
            // 
            this.m_closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_closeButton.Location = new System.Drawing.Point(562, 387);
            this.m_closeButton.Name = "m_closeButton";
            this.m_closeButton.Size = new System.Drawing.Size(100, 40);
            this.m_closeButton.TabIndex = 2;
            this.m_closeButton.Text = "Close";
            this.m_closeButton.UseVisualStyleBackColor = true;
            this.m_closeButton.Click += new System.EventHandler(this.ClickCloseButton);
            // 
            // m_diagnoseErrorInfoControl
            // 
            this.m_diagnoseErrorInfoControl.Location = new System.Drawing.Point(0, 40);
            this.m_diagnoseErrorInfoControl.Name = "m_diagnoseErrorInfoControl";
            this.m_diagnoseErrorInfoControl.ShowDetailLog = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.DiagnoseCommon.ShowDetailLog.OneShot;
            this.m_diagnoseErrorInfoControl.Size = new System.Drawing.Size(672, 342);
            this.m_diagnoseErrorInfoControl.TabIndex = 1;
            // 
            // m_errorInfoTitle
            // 
            this.m_errorInfoTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_errorInfoTitle.BackColor = System.Drawing.Color.DimGray;
            this.m_errorInfoTitle.ForeColor = System.Drawing.Color.White;
            this.m_errorInfoTitle.GradientBackColor = System.Drawing.Color.Gainsboro;
            this.m_errorInfoTitle.Location = new System.Drawing.Point(15, 15);
            this.m_errorInfoTitle.Name = "m_errorInfoTitle";
            this.m_errorInfoTitle.Size = new System.Drawing.Size(642, 19);
            this.m_errorInfoTitle.TabIndex = 0;
            this.m_errorInfoTitle.Text = "ErrorInfo";
            this.m_errorInfoTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DiagnoseDetailErrorControl
            // 
            this.Controls.Add(this.m_errorInfoTitle);
            this.Controls.Add(this.m_diagnoseErrorInfoControl);
            this.Controls.Add(this.m_closeButton);
            this.Name = "DiagnoseDetailErrorControl";
            this.Size = new System.Drawing.Size(672, 437);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button m_closeButton;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.DiagnoseErrorInfoControl m_diagnoseErrorInfoControl;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomLabel m_errorInfoTitle;
    }
}
