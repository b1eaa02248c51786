using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    partial class DiagnoseManageUnitMainControl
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
	    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
	    /// コード エディタで変更しないでください。
	    /// </summary>
	    private void InitializeComponent()
	    {
            this.m_manageTab = new System.Windows.Forms.TabControl();
            this.m_fwUpdate = new System.Windows.Forms.TabPage();
            this.m_diagnosefwUpdateControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.DiagnoseFWUpdateManageControl();
            this.m_rallevikManage = new System.Windows.Forms.TabPage();
            this.m_diagnoseRALLEVIKManageControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.DiagnoseRALLEVIKManageControl();
            this.m_closeButton = new System.Windows.Forms.Button();
            this.m_panelSeparator = new System.Windows.Forms.Panel();
            this.m_manageTab.SuspendLayout();
            this.m_fwUpdate.SuspendLayout();
            this.m_rallevikManage.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_manageTab
            // 
            this.m_manageTab.Controls.Add(this.m_fwUpdate);
            this.m_manageTab.Controls.Add(this.m_rallevikManage);
            this.m_manageTab.Location = new System.Drawing.Point(11, 14);
            this.m_manageTab.Name = "m_manageTab";
            this.m_manageTab.SelectedIndex = 0;
            this.m_manageTab.Size = new System.Drawing.Size(680, 450);
            this.m_manageTab.TabIndex = 2;
            this.m_manageTab.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.SelectingManageTab);
            this.m_manageTab.Selected += new System.Windows.Forms.TabControlEventHandler(this.SelectedManageTab);
            // 
            // m_fwUpdate
            // 
            this.m_fwUpdate.BackColor = System.Drawing.SystemColors.Control;
            this.m_fwUpdate.Controls.Add(this.m_diagnosefwUpdateControl);
            this.m_fwUpdate.Location = new System.Drawing.Point(4, 22);
            this.m_fwUpdate.Name = "m_fwUpdate";
            this.m_fwUpdate.Padding = new System.Windows.Forms.Padding(3);
            this.m_fwUpdate.Size = new System.Drawing.Size(672, 424);
            this.m_fwUpdate.TabIndex = 0;
            this.m_fwUpdate.Text = "FirmwareUpdate";
            // 
            // m_diagnosefwUpdateControl
            // 
            this.m_diagnosefwUpdateControl.CommonConnectionReconnected = false;
            this.m_diagnosefwUpdateControl.ConnectionID = ((ushort)(0));
            this.m_diagnosefwUpdateControl.Location = new System.Drawing.Point(0, 10);
            this.m_diagnosefwUpdateControl.Name = "m_diagnosefwUpdateControl";
            this.m_diagnosefwUpdateControl.ParentDiagnosePage = null;
            this.m_diagnosefwUpdateControl.Password = Resources.DiagnoseDetailActionDBComControl_m_recordNum3_Text;
            this.m_diagnosefwUpdateControl.ProhibitedStatus = ((byte)(0));
            this.m_diagnosefwUpdateControl.Size = new System.Drawing.Size(672, 428);
            this.m_diagnosefwUpdateControl.TabIndex = 0;
            // 
            // m_rallevikManage
            // 
            this.m_rallevikManage.Controls.Add(this.m_diagnoseRALLEVIKManageControl);
            this.m_rallevikManage.Location = new System.Drawing.Point(4, 22);
            this.m_rallevikManage.Name = "m_rallevikManage";
            this.m_rallevikManage.Padding = new System.Windows.Forms.Padding(3);
            this.m_rallevikManage.Size = new System.Drawing.Size(672, 424);
            this.m_rallevikManage.TabIndex = 1;
            this.m_rallevikManage.Text = "OptionDriverManage";
            this.m_rallevikManage.UseVisualStyleBackColor = true;
            // 
            // m_diagnoseRALLEVIKManageControl
            // 
            this.m_diagnoseRALLEVIKManageControl.BackColor = System.Drawing.SystemColors.Control;
            this.m_diagnoseRALLEVIKManageControl.CommonConnectionReconnected = false;
            this.m_diagnoseRALLEVIKManageControl.ConnectionID = ((ushort)(0));
            this.m_diagnoseRALLEVIKManageControl.Location = new System.Drawing.Point(0, 0);
            this.m_diagnoseRALLEVIKManageControl.Name = "m_diagnoseRALLEVIKManageControl";
            this.m_diagnoseRALLEVIKManageControl.ParentDiagnosePage = null;
            this.m_diagnoseRALLEVIKManageControl.Size = new System.Drawing.Size(672, 428);
            this.m_diagnoseRALLEVIKManageControl.TabIndex = 0;
            // 
            // m_closeButton
            // 
            this.m_closeButton.Location = new System.Drawing.Point(591, 498);
            this.m_closeButton.Name = "m_closeButton";
            this.m_closeButton.Size = new System.Drawing.Size(100, 40);
            this.m_closeButton.TabIndex = 1010;
            this.m_closeButton.Text = "Close";
            this.m_closeButton.UseVisualStyleBackColor = true;
            this.m_closeButton.Click += new System.EventHandler(this.ClickCloseButton);
            // 
            // PanelSeparator
            // 
            this.m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelSeparator.Location = new System.Drawing.Point(15, 480);
            this.m_panelSeparator.Name = "m_panelSeparator";
            this.m_panelSeparator.Size = new System.Drawing.Size(679, 1);
            this.m_panelSeparator.TabIndex = 1011;
            // 
            // DiagnoseManageUnitMainControl
            // 
            this.Controls.Add(this.m_panelSeparator);
            this.Controls.Add(this.m_closeButton);
            this.Controls.Add(this.m_manageTab);
            this.Name = "DiagnoseManageUnitMainControl";
            this.Size = new System.Drawing.Size(704, 544);
            this.m_manageTab.ResumeLayout(false);
            this.m_fwUpdate.ResumeLayout(false);
            this.m_rallevikManage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

	    #endregion

        private System.Windows.Forms.TabControl m_manageTab;
        private System.Windows.Forms.TabPage m_fwUpdate;
        private System.Windows.Forms.Button m_closeButton;
        private DiagnoseFWUpdateManageControl m_diagnosefwUpdateControl;
        private System.Windows.Forms.Panel m_panelSeparator;
        private System.Windows.Forms.TabPage m_rallevikManage;
        private DiagnoseRALLEVIKManageControl m_diagnoseRALLEVIKManageControl;
    }
}
