using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using System;
using System.Resources;
using System.Windows.Forms;
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// Diagnose Device Access Form
    /// </summary>
    public class DiagnoseDeviceAccessForm : DiagnoseForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Init Diagnose Device Access Form
        /// </summary>
        public DiagnoseDeviceAccessForm() 
        {
            InitializeComponent();
            // Set the Ok button of this form
            AcceptButton = m_diagnoseDeviceAccessControl.AcceptButton;
            // Set the Cancel button of this form
            CancelButton = m_diagnoseDeviceAccessControl.CancelButton;
            // Set 'DiagnoseDeviceAccessControl'
            this.DiagnosePage = m_diagnoseDeviceAccessControl;
        }


        /// <summary>
        /// Set the text and resource of the form
        /// </summary>
        public override void LoadResource()
        {
            ResourceManager resources = Resources.ResourceManager;
            ResourceHelper.LoadResource(resources, this);
        }

        /// <summary>
        /// Called when the form is loaded
        /// </summary>
        /// <param name="sender">Loaded object</param>
        /// <param name="e">Argument of the event</param>
        public void LoadDiagnoseDeviceAccessForm(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Called when the form is closing
        /// </summary>
        /// <param name="sender">Closing form</param>
        /// <param name="e">Argument of the event</param>
        public void FromClosingDiagnoseDeviceAccessForm(object sender, FormClosingEventArgs e)
        {
            //Determine whether can leave the page.
            bool bLeavePage = m_diagnoseDeviceAccessControl.CanLeavePage(null);
            if (bLeavePage)
            {
                m_diagnoseDeviceAccessControl.LeavePage(null);

                //Determine form dialog result value.
                if (PageResult.OK == m_diagnoseDeviceAccessControl.PageResult)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Called when the page is closed
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event argument</param>
        private void PageClosedDiagnoseDeviceAccessForm(object sender, System.EventArgs e)
        {
            //Close form
            Close();
        }
        /// <summary>
        /// Connection ID in current setting
        /// </summary>
        public UInt16 ConnectionID
        {
            get
            {
                return m_diagnoseDeviceAccessControl.ConnectionID;
            }
            set
            {
                m_diagnoseDeviceAccessControl.ConnectionID = value;
            }
        }
      
        /// <summary>
        /// Gets or set monitor state
        /// </summary>
        public bool MonitorState
        {
            get
            {
                return m_diagnoseDeviceAccessControl.GetMonitorStatus();
            }
            set
            {
                m_diagnoseDeviceAccessControl.SetMonitorStatus(value);
            }
        }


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

            this.m_diagnoseDeviceAccessControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.DiagnoseDeviceAccessControl();
            this.SuspendLayout();
            // 
            // m_diagnoseDeviceAccessControl
            // 
            this.m_diagnoseDeviceAccessControl.Location = new System.Drawing.Point(0, 0);
            this.m_diagnoseDeviceAccessControl.Name = "m_diagnoseDeviceAccessControl";
            this.m_diagnoseDeviceAccessControl.Size = new System.Drawing.Size(720, 590);
            this.m_diagnoseDeviceAccessControl.TabIndex = 0;
            this.m_diagnoseDeviceAccessControl.PageClosed += new System.EventHandler(this.PageClosedDiagnoseDeviceAccessForm);
            // 
            // DiagnoseDeviceAccessForm
            // 
            this.ClientSize = new System.Drawing.Size(720, 590);
            this.Controls.Add(this.m_diagnoseDeviceAccessControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiagnoseDeviceAccessForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FromClosingDiagnoseDeviceAccessForm);
            this.Load += new System.EventHandler(this.LoadDiagnoseDeviceAccessForm);
            this.ResumeLayout(false);

        }

        #endregion

        private DiagnoseDeviceAccessControl m_diagnoseDeviceAccessControl;

        // 診断：デバイスアクセス
    }
}
