namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    partial class JobDebugControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を破棄しない場合は false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_jobStartingStop = new System.Windows.Forms.Label();
            this.m_logOutput = new System.Windows.Forms.Label();
            this.m_outputDataStop = new System.Windows.Forms.Label();
            this.m_jobStartingStopTrigger = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
            this.m_outputDataStopDeviceMemory = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
            this.m_outputDataStopDB = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
            this.m_jobStartingStopTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_actionLogTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_outputDataStopTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_actionLog = new System.Windows.Forms.Label();
            this.m_detailLog = new System.Windows.Forms.Label();
            this.m_actionLogComboBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_detailLogComboBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_detailLogPanel = new System.Windows.Forms.Panel();
            this.m_detailLogPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_jobStartingStop
            // 
            this.m_jobStartingStop.Location = new System.Drawing.Point(10, 350);
            this.m_jobStartingStop.Name = "m_jobStartingStop";
            this.m_jobStartingStop.Size = new System.Drawing.Size(810, 20);
            this.m_jobStartingStop.TabIndex = 0;
            this.m_jobStartingStop.Text = "JobStartingStop";
            // 
            // m_logOutput
            // 
            this.m_logOutput.Location = new System.Drawing.Point(10, 30);
            this.m_logOutput.Name = "m_logOutput";
            this.m_logOutput.Size = new System.Drawing.Size(810, 20);
            this.m_logOutput.TabIndex = 0;
            this.m_logOutput.Text = "LogOutput";
            // 
            // m_outputDataStop
            // 
            this.m_outputDataStop.Location = new System.Drawing.Point(10, 190);
            this.m_outputDataStop.Name = "m_outputDataStop";
            this.m_outputDataStop.Size = new System.Drawing.Size(810, 20);
            this.m_outputDataStop.TabIndex = 0;
            this.m_outputDataStop.Text = "OutputDataStop";
            // 
            // m_jobStartingStopTrigger
            // 
            this.m_jobStartingStopTrigger.AutoSize = true;
            this.m_jobStartingStopTrigger.Location = new System.Drawing.Point(60, 390);
            this.m_jobStartingStopTrigger.Name = "m_jobStartingStopTrigger";
            this.m_jobStartingStopTrigger.Size = new System.Drawing.Size(142, 16);
            this.m_jobStartingStopTrigger.TabIndex = 5;
            this.m_jobStartingStopTrigger.Text = "JobStartingStopTrigger";
            this.m_jobStartingStopTrigger.UseVisualStyleBackColor = true;
            this.m_jobStartingStopTrigger.CheckedChanged += new System.EventHandler(this.CheckedChangedJobStartingStopTrigger);
            // 
            // m_outputDataStopDeviceMemory
            // 
            this.m_outputDataStopDeviceMemory.AutoSize = true;
            this.m_outputDataStopDeviceMemory.Location = new System.Drawing.Point(60, 230);
            this.m_outputDataStopDeviceMemory.Name = "m_outputDataStopDeviceMemory";
            this.m_outputDataStopDeviceMemory.Size = new System.Drawing.Size(180, 16);
            this.m_outputDataStopDeviceMemory.TabIndex = 3;
            this.m_outputDataStopDeviceMemory.Text = "OutputDataStopDeviceMemory";
            this.m_outputDataStopDeviceMemory.UseVisualStyleBackColor = true;
            this.m_outputDataStopDeviceMemory.CheckedChanged += new System.EventHandler(this.CheckedChangedOutputDataStopDeviceMemory);
            // 
            // m_outputDataStopDB
            // 
            this.m_outputDataStopDB.AutoSize = true;
            this.m_outputDataStopDB.Location = new System.Drawing.Point(60, 270);
            this.m_outputDataStopDB.Name = "m_outputDataStopDB";
            this.m_outputDataStopDB.Size = new System.Drawing.Size(121, 16);
            this.m_outputDataStopDB.TabIndex = 4;
            this.m_outputDataStopDB.Text = "OutputDataStopDB";
            this.m_outputDataStopDB.UseVisualStyleBackColor = true;
            this.m_outputDataStopDB.CheckedChanged += new System.EventHandler(this.CheckedChangedOutputDataStopDB);
            // 
            // m_jobStartingStopTitle
            // 
            this.m_jobStartingStopTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Optional;
            this.m_jobStartingStopTitle.Location = new System.Drawing.Point(10, 320);
            this.m_jobStartingStopTitle.Name = "m_jobStartingStopTitle";
            this.m_jobStartingStopTitle.Size = new System.Drawing.Size(810, 20);
            this.m_jobStartingStopTitle.TabIndex = 0;
            this.m_jobStartingStopTitle.Text = "JobStartingStop";
            this.m_jobStartingStopTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_actionLogTitle
            // 
            this.m_actionLogTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Optional;
            this.m_actionLogTitle.Location = new System.Drawing.Point(10, 0);
            this.m_actionLogTitle.Name = "m_actionLogTitle";
            this.m_actionLogTitle.Size = new System.Drawing.Size(810, 20);
            this.m_actionLogTitle.TabIndex = 0;
            this.m_actionLogTitle.Text = "ActionLog";
            this.m_actionLogTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_outputDataStopTitle
            // 
            this.m_outputDataStopTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Optional;
            this.m_outputDataStopTitle.Location = new System.Drawing.Point(10, 160);
            this.m_outputDataStopTitle.Name = "m_outputDataStopTitle";
            this.m_outputDataStopTitle.Size = new System.Drawing.Size(810, 20);
            this.m_outputDataStopTitle.TabIndex = 0;
            this.m_outputDataStopTitle.Text = "OutputDataStop";
            this.m_outputDataStopTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_actionLog
            // 
            this.m_actionLog.AutoSize = true;
            this.m_actionLog.Location = new System.Drawing.Point(60, 70);
            this.m_actionLog.Name = "m_actionLog";
            this.m_actionLog.Size = new System.Drawing.Size(56, 12);
            this.m_actionLog.TabIndex = 0;
            this.m_actionLog.Text = "ActionLog";
            // 
            // m_detailLog
            // 
            this.m_detailLog.AutoSize = true;
            this.m_detailLog.Location = new System.Drawing.Point(30, 13);
            this.m_detailLog.Name = "m_detailLog";
            this.m_detailLog.Size = new System.Drawing.Size(53, 12);
            this.m_detailLog.TabIndex = 0;
            this.m_detailLog.Text = "DetailLog";
            // 
            // m_actionLogComboBox
            // 
            this.m_actionLogComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_actionLogComboBox.FormattingEnabled = true;
            this.m_actionLogComboBox.Location = new System.Drawing.Point(200, 66);
            this.m_actionLogComboBox.Name = "m_actionLogComboBox";
            this.m_actionLogComboBox.Size = new System.Drawing.Size(150, 20);
            this.m_actionLogComboBox.TabIndex = 1;
            this.m_actionLogComboBox.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingActionLogComboBox);
            // 
            // m_detailLogComboBox
            // 
            this.m_detailLogComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_detailLogComboBox.FormattingEnabled = true;
            this.m_detailLogComboBox.Location = new System.Drawing.Point(170, 9);
            this.m_detailLogComboBox.Name = "m_detailLogComboBox";
            this.m_detailLogComboBox.Size = new System.Drawing.Size(150, 20);
            this.m_detailLogComboBox.TabIndex = 1;
            this.m_detailLogComboBox.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingDetailLogComboBox);
            // 
            // m_detailLogPanel
            // 
            this.m_detailLogPanel.Controls.Add(this.m_detailLogComboBox);
            this.m_detailLogPanel.Controls.Add(this.m_detailLog);
            this.m_detailLogPanel.Enabled = false;
            this.m_detailLogPanel.Location = new System.Drawing.Point(30, 97);
            this.m_detailLogPanel.Name = "m_detailLogPanel";
            this.m_detailLogPanel.Size = new System.Drawing.Size(354, 40);
            this.m_detailLogPanel.TabIndex = 2;
            // 
            // JobDebugControl
            // 
            this.Controls.Add(this.m_detailLogPanel);
            this.Controls.Add(this.m_actionLogComboBox);
            this.Controls.Add(this.m_actionLog);
            this.Controls.Add(this.m_outputDataStopTitle);
            this.Controls.Add(this.m_actionLogTitle);
            this.Controls.Add(this.m_jobStartingStopTitle);
            this.Controls.Add(this.m_outputDataStopDB);
            this.Controls.Add(this.m_outputDataStopDeviceMemory);
            this.Controls.Add(this.m_jobStartingStopTrigger);
            this.Controls.Add(this.m_outputDataStop);
            this.Controls.Add(this.m_logOutput);
            this.Controls.Add(this.m_jobStartingStop);
            this.Name = "JobDebugControl";
            this.Size = new System.Drawing.Size(830, 480);
            this.m_detailLogPanel.ResumeLayout(false);
            this.m_detailLogPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label m_jobStartingStop;
        private System.Windows.Forms.Label m_logOutput;
        private System.Windows.Forms.Label m_outputDataStop;
        private UserInterfaceLayer.Common.CustomCheckBox m_jobStartingStopTrigger;
        private UserInterfaceLayer.Common.CustomCheckBox m_outputDataStopDeviceMemory;
        private UserInterfaceLayer.Common.CustomCheckBox m_outputDataStopDB;
        private System.Windows.Forms.Label m_actionLog;
        private System.Windows.Forms.Label m_detailLog;
        private UserInterfaceLayer.Common.CustomComboBox m_actionLogComboBox;
        private UserInterfaceLayer.Common.CustomComboBox m_detailLogComboBox;
        private System.Windows.Forms.Panel m_detailLogPanel;
        private UserInterfaceLayer.Common.GroupTitleLabel m_jobStartingStopTitle;
        private UserInterfaceLayer.Common.GroupTitleLabel m_actionLogTitle;
        private UserInterfaceLayer.Common.GroupTitleLabel m_outputDataStopTitle;

    }
}
