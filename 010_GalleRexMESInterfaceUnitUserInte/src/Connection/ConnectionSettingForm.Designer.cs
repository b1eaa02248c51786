namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Connection
{
    partial class ConnectionSettingForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合 true、破棄しない場合は false です。</param>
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
            this.m_connectionSettingControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Connection.ConnectionSettingControl();
            this.SuspendLayout();
            //
            // m_connectionSettingControl
            //
            this.m_connectionSettingControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_connectionSettingControl.ID = ((ushort)(0));
            this.m_connectionSettingControl.Location = new System.Drawing.Point(0, 0);
            this.m_connectionSettingControl.Name = "m_connectionSettingControl";
            this.m_connectionSettingControl.Size = new System.Drawing.Size(450, 370);
            this.m_connectionSettingControl.TabIndex = 0;
            this.m_connectionSettingControl.PageClosed += new System.EventHandler(this.PageClosedConnectionSettingControl);
            //
            // ConnectionSettingForm
            //
            this.ClientSize = new System.Drawing.Size(450, 370);
            this.Controls.Add(this.m_connectionSettingControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingConnectionSettingForm);
            this.Load += new System.EventHandler(this.LoadConnectionSettingForm);
            this.Move += new System.EventHandler(this.MoveForm);
            this.Deactivate += new System.EventHandler(this.DeactivateForm);
            this.ResumeLayout(false);

        }

        #endregion

        private ConnectionSettingControl m_connectionSettingControl;
    }
}
