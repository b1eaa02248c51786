namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    partial class PerformanceStateControl
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomLabel m_performanceStateTitle;
        private System.Windows.Forms.Label m_performanceStateOutline;
        private System.Windows.Forms.TabControl m_performanceTab;
        private System.Windows.Forms.TabPage m_deviceAccessTime;
        private System.Windows.Forms.TabPage m_severAccessTime;
        private System.Windows.Forms.Button m_closeButton;
        private DiagnoseAccessDeviceTime m_diagnoseAccessDeviceTime;
        private DiagnoseAccessServerTime m_diagnoseAccessServerTime;
        private System.Windows.Forms.TabPage m_triggerBufferState;
        private DiagnoseAccessTriggerBufferState m_diagnoseAccessTriggerBufferState;

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_performanceStateTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomLabel();
            this.m_performanceStateOutline = new System.Windows.Forms.Label();
            this.m_performanceTab = new System.Windows.Forms.TabControl();
            this.m_deviceAccessTime = new System.Windows.Forms.TabPage();
            this.m_diagnoseAccessDeviceTime = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.DiagnoseAccessDeviceTime();
            this.m_severAccessTime = new System.Windows.Forms.TabPage();
            this.m_diagnoseAccessServerTime = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.DiagnoseAccessServerTime();
            this.m_triggerBufferState = new System.Windows.Forms.TabPage();
            this.m_diagnoseAccessTriggerBufferState = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.DiagnoseAccessTriggerBufferState();
            this.m_closeButton = new System.Windows.Forms.Button();
            this.m_performanceTab.SuspendLayout();
            this.m_deviceAccessTime.SuspendLayout();
            this.m_severAccessTime.SuspendLayout();
            this.m_triggerBufferState.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_performanceStateTitle
            // 
            this.m_performanceStateTitle.BackColor = System.Drawing.Color.DimGray;
            this.m_performanceStateTitle.ForeColor = System.Drawing.Color.White;
            this.m_performanceStateTitle.GradientBackColor = System.Drawing.Color.Gainsboro;
            this.m_performanceStateTitle.Location = new System.Drawing.Point(15, 15);
            this.m_performanceStateTitle.Name = "m_performanceStateTitle";
            this.m_performanceStateTitle.Size = new System.Drawing.Size(930, 19);
            this.m_performanceStateTitle.TabIndex = 0;
            this.m_performanceStateTitle.Text = "PerformanceState";
            this.m_performanceStateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_performanceStateOutline
            // 
            this.m_performanceStateOutline.AutoSize = true;
            this.m_performanceStateOutline.Location = new System.Drawing.Point(15, 45);
            this.m_performanceStateOutline.Name = "m_performanceStateOutline";
            this.m_performanceStateOutline.Size = new System.Drawing.Size(132, 12);
            this.m_performanceStateOutline.TabIndex = 0;
            this.m_performanceStateOutline.Text = "PerformanceStateOutline";
            // 
            // m_performanceTab
            // 
            this.m_performanceTab.Controls.Add(this.m_deviceAccessTime);
            this.m_performanceTab.Controls.Add(this.m_severAccessTime);
            this.m_performanceTab.Controls.Add(this.m_triggerBufferState);
            this.m_performanceTab.Location = new System.Drawing.Point(15, 75);
            this.m_performanceTab.Name = "m_performanceTab";
            this.m_performanceTab.SelectedIndex = 0;
            this.m_performanceTab.Size = new System.Drawing.Size(940, 526);
            this.m_performanceTab.TabIndex = 1;
            this.m_performanceTab.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.SelectingPerformanceTab);
            // 
            // m_deviceAccessTime
            // 
            this.m_deviceAccessTime.BackColor = System.Drawing.SystemColors.Control;
            this.m_deviceAccessTime.Controls.Add(this.m_diagnoseAccessDeviceTime);
            this.m_deviceAccessTime.Location = new System.Drawing.Point(4, 22);
            this.m_deviceAccessTime.Name = "m_deviceAccessTime";
            this.m_deviceAccessTime.Padding = new System.Windows.Forms.Padding(3);
            this.m_deviceAccessTime.Size = new System.Drawing.Size(932, 500);
            this.m_deviceAccessTime.TabIndex = 0;
            this.m_deviceAccessTime.Text = "DeviceAccessTime";
            // 
            // m_diagnoseAccessDeviceTime
            // 
            this.m_diagnoseAccessDeviceTime.ConnectionID = ((ushort)(0));
            this.m_diagnoseAccessDeviceTime.DeviceID = ((ushort)(0));
            this.m_diagnoseAccessDeviceTime.JobID = ((ushort)(0));
            this.m_diagnoseAccessDeviceTime.Location = new System.Drawing.Point(0, 0);
            this.m_diagnoseAccessDeviceTime.Name = "m_diagnoseAccessDeviceTime";
            this.m_diagnoseAccessDeviceTime.ParentDiagnosePage = null;
            this.m_diagnoseAccessDeviceTime.CommonConnectionReconnected = false;
            this.m_diagnoseAccessDeviceTime.ServerID = ((ushort)(0));
            this.m_diagnoseAccessDeviceTime.Size = new System.Drawing.Size(932, 500);
            this.m_diagnoseAccessDeviceTime.TabIndex = 0;
            // 
            // m_severAccessTime
            // 
            this.m_severAccessTime.BackColor = System.Drawing.SystemColors.Control;
            this.m_severAccessTime.Controls.Add(this.m_diagnoseAccessServerTime);
            this.m_severAccessTime.Location = new System.Drawing.Point(4, 22);
            this.m_severAccessTime.Name = "m_severAccessTime";
            this.m_severAccessTime.Padding = new System.Windows.Forms.Padding(3);
            this.m_severAccessTime.Size = new System.Drawing.Size(932, 500);
            this.m_severAccessTime.TabIndex = 1;
            this.m_severAccessTime.Text = "ServerAccessTime";
            // 
            // m_diagnoseAccessServerTime
            // 
            this.m_diagnoseAccessServerTime.ConnectionID = ((ushort)(0));
            this.m_diagnoseAccessServerTime.DeviceID = ((ushort)(0));
            this.m_diagnoseAccessServerTime.JobID = ((ushort)(0));
            this.m_diagnoseAccessServerTime.Location = new System.Drawing.Point(0, 0);
            this.m_diagnoseAccessServerTime.Name = "m_diagnoseAccessServerTime";
            this.m_diagnoseAccessServerTime.ParentDiagnosePage = null;
            this.m_diagnoseAccessServerTime.CommonConnectionReconnected = false;
            this.m_diagnoseAccessServerTime.ServerID = ((ushort)(0));
            this.m_diagnoseAccessServerTime.Size = new System.Drawing.Size(932, 500);
            this.m_diagnoseAccessServerTime.TabIndex = 0;
            // 
            // m_triggerBufferState
            // 
            this.m_triggerBufferState.BackColor = System.Drawing.SystemColors.Control;
            this.m_triggerBufferState.Controls.Add(this.m_diagnoseAccessTriggerBufferState);
            this.m_triggerBufferState.Location = new System.Drawing.Point(4, 22);
            this.m_triggerBufferState.Name = "m_triggerBufferState";
            this.m_triggerBufferState.Padding = new System.Windows.Forms.Padding(3);
            this.m_triggerBufferState.Size = new System.Drawing.Size(932, 500);
            this.m_triggerBufferState.TabIndex = 2;
            this.m_triggerBufferState.Text = "TriggerBufferState";
            // 
            // m_diagnoseAccessTriggerBufferState
            // 
            this.m_diagnoseAccessTriggerBufferState.ConnectionID = ((ushort)(0));
            this.m_diagnoseAccessTriggerBufferState.DeviceID = ((ushort)(0));
            this.m_diagnoseAccessTriggerBufferState.JobID = ((ushort)(0));
            this.m_diagnoseAccessTriggerBufferState.Location = new System.Drawing.Point(0, 0);
            this.m_diagnoseAccessTriggerBufferState.Name = "m_diagnoseAccessTriggerBufferState";
            this.m_diagnoseAccessTriggerBufferState.ParentDiagnosePage = null;
            this.m_diagnoseAccessTriggerBufferState.CommonConnectionReconnected = false;
            this.m_diagnoseAccessTriggerBufferState.ServerID = ((ushort)(0));
            this.m_diagnoseAccessTriggerBufferState.Size = new System.Drawing.Size(932, 500);
            this.m_diagnoseAccessTriggerBufferState.TabIndex = 0;
            // 
            // m_closeButton
            // 
            this.m_closeButton.Location = new System.Drawing.Point(845, 605);
            this.m_closeButton.Name = "m_closeButton";
            this.m_closeButton.Size = new System.Drawing.Size(100, 40);
            this.m_closeButton.TabIndex = 1001;
            this.m_closeButton.Text = "Close";
            this.m_closeButton.UseVisualStyleBackColor = true;
            this.m_closeButton.Click += new System.EventHandler(this.ClickCloseButton);
            // 
            // PerformanceStateControl
            // 
            this.Controls.Add(this.m_closeButton);
            this.Controls.Add(this.m_performanceTab);
            this.Controls.Add(this.m_performanceStateOutline);
            this.Controls.Add(this.m_performanceStateTitle);
            this.Name = "PerformanceStateControl";
            this.Size = new System.Drawing.Size(970, 650);
            this.m_performanceTab.ResumeLayout(false);
            this.m_deviceAccessTime.ResumeLayout(false);
            this.m_severAccessTime.ResumeLayout(false);
            this.m_triggerBufferState.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
