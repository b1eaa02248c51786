namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.DeviceTag
{
    partial class DeviceTagArraySettingForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナーサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_deviceTagArraySettingControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.DeviceTag.DeviceTagArraySettingControl();
            this.SuspendLayout();
            // 
            // m_deviceTagArraySettingControl
            // 
            this.m_deviceTagArraySettingControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_deviceTagArraySettingControl.ID = ((ushort)(0));
            this.m_deviceTagArraySettingControl.Location = new System.Drawing.Point(0, 0);
            this.m_deviceTagArraySettingControl.Name = "m_deviceTagArraySettingControl";
            this.m_deviceTagArraySettingControl.Order = ((ushort)(0));
            this.m_deviceTagArraySettingControl.Size = new System.Drawing.Size(400, 260);
            this.m_deviceTagArraySettingControl.TabIndex = 0;
            this.m_deviceTagArraySettingControl.PageClosed += new System.EventHandler(this.PageClosedDeviceTagArraySettingForm);
            // 
            // DeviceTagArraySettingForm
            // 
            this.ClientSize = new System.Drawing.Size(400, 260);
            this.Controls.Add(this.m_deviceTagArraySettingControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceTagArraySettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingDeviceTagArraySettingForm);
            this.Load += new System.EventHandler(this.LoadDeviceTagArraySettingForm);
            this.Move += new System.EventHandler(this.MoveDeviceTagSettingForm);
            this.Deactivate += new System.EventHandler(this.DeactivateDeviceTagSettingForm);
            this.ResumeLayout(false);

        }

        #endregion

        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.DeviceTag.DeviceTagArraySettingControl m_deviceTagArraySettingControl;
    }
}
