namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Security
{
    partial class AccountSettingForm
    {
        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private AccountSettingControl m_accountSettingControl;

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.m_accountSettingControl = new AccountSettingControl();
            this.SuspendLayout();
            // 
            // m_accountSettingControl
            // 
            this.m_accountSettingControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_accountSettingControl.ID = 0;
            this.m_accountSettingControl.Location = new System.Drawing.Point(0, 0);
            this.m_accountSettingControl.Name = "m_accountSettingControl";
            this.m_accountSettingControl.Order = 0;
            this.m_accountSettingControl.Size = new System.Drawing.Size(500, 290);
            this.m_accountSettingControl.TabIndex = 0;
            this.m_accountSettingControl.PageClosed += new System.EventHandler(this.PageClosedAccountSettingControl);
            // 
            // AccountSettingForm
            // 
            this.ClientSize = new System.Drawing.Size(500, 290);
            this.Controls.Add(this.m_accountSettingControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccountSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingAccountSettingForm);
            this.Load += new System.EventHandler(this.LoadAccountSettingForm);
            this.Move += new System.EventHandler(this.MoveAccountSettingForm);
            this.Deactivate += new System.EventHandler(this.DeactivateAccountSettingForm);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
