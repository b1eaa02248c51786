using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    partial class PerformanceStateControl1st
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_diagnoseAccessTriggerBufferState = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.DiagnoseAccessTriggerBufferState();
            this.m_closeButton = new System.Windows.Forms.Button();
            this.m_panelSeparator = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // m_diagnoseAccessTriggerBufferState
            // 
            this.m_diagnoseAccessTriggerBufferState.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_diagnoseAccessTriggerBufferState.ConnectionID = ((ushort)(0));
            this.m_diagnoseAccessTriggerBufferState.DeviceID = ((ushort)(0));
            this.m_diagnoseAccessTriggerBufferState.JobID = ((ushort)(0));
            this.m_diagnoseAccessTriggerBufferState.Location = new System.Drawing.Point(0, 0);
            this.m_diagnoseAccessTriggerBufferState.Name = "m_diagnoseAccessTriggerBufferState";
            this.m_diagnoseAccessTriggerBufferState.ParentDiagnosePage = null;
            this.m_diagnoseAccessTriggerBufferState.CommonConnectionReconnected = false;
            this.m_diagnoseAccessTriggerBufferState.ServerID = ((ushort)(0));
            this.m_diagnoseAccessTriggerBufferState.Size = new System.Drawing.Size(480, 200);
            this.m_diagnoseAccessTriggerBufferState.TabIndex = 0;
            // 
            // m_closeButton
            // 
            this.m_closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_closeButton.Location = new System.Drawing.Point(370, 210);
            this.m_closeButton.Name = "m_closeButton";
            this.m_closeButton.Size = new System.Drawing.Size(100, 40);
            this.m_closeButton.TabIndex = 1001;
            this.m_closeButton.Text = "Close";
            this.m_closeButton.UseVisualStyleBackColor = true;
            this.m_closeButton.Click += new System.EventHandler(this.ClickCloseButton);
            // 
            // m_panelSeparator
            // 
            this.m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelSeparator.Location = new System.Drawing.Point(10, 200);
            this.m_panelSeparator.Name = "m_panelSeparator";
            this.m_panelSeparator.Size = new System.Drawing.Size(460, 1);
            this.m_panelSeparator.TabIndex = 1002;
            // 
            // PerformanceStateControl1st
            // 
            this.Controls.Add(this.m_panelSeparator);
            this.Controls.Add(this.m_closeButton);
            this.Controls.Add(this.m_diagnoseAccessTriggerBufferState);
            this.Name = "PerformanceStateControl1st";
            this.Size = new System.Drawing.Size(480, 260);
            this.ResumeLayout(false);
        }

        #endregion

        private DiagnoseAccessTriggerBufferState m_diagnoseAccessTriggerBufferState;
        private Button m_closeButton;
        private Panel m_panelSeparator;
    }
}
