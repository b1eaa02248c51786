namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.DeviceTag
{
  public partial class DeviceTagAddressSettingForm
  {
    #region Windows フォーム デザイナで生成されたコード

    /// <summary>
    /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。
    /// </summary>
    private void InitializeComponent()
    {
      this.m_panelControl = new System.Windows.Forms.Panel();
      this.m_panelSeparator = new System.Windows.Forms.Panel();
      this.m_buttonOK = new System.Windows.Forms.Button();
      this.m_buttonCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // m_panelControl
      // 
      this.m_panelControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.m_panelControl.Location = new System.Drawing.Point(10, 10);
      this.m_panelControl.Name = "m_panelControl";
      this.m_panelControl.Size = new System.Drawing.Size(450, 200);
      this.m_panelControl.TabIndex = 0;
      // 
      // m_panelSeparator
      // 
      this.m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.m_panelSeparator.Location = new System.Drawing.Point(10, 220);
      this.m_panelSeparator.Name = "m_panelSeparator";
      this.m_panelSeparator.Size = new System.Drawing.Size(445, 1);
      this.m_panelSeparator.TabIndex = 1;
      // 
      // m_buttonOK
      // 
      this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.m_buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.m_buttonOK.Location = new System.Drawing.Point(289, 227);
      this.m_buttonOK.Name = "m_buttonOK";
      this.m_buttonOK.Size = new System.Drawing.Size(80, 32);
      this.m_buttonOK.TabIndex = 2;
      this.m_buttonOK.Text = "OK";
      this.m_buttonOK.UseVisualStyleBackColor = true;
      this.m_buttonOK.Click += new System.EventHandler(this.ClickButtonOK);
      // 
      // m_buttonCancel
      // 
      this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.m_buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.m_buttonCancel.Location = new System.Drawing.Point(375, 227);
      this.m_buttonCancel.Name = "m_buttonCancel";
      this.m_buttonCancel.Size = new System.Drawing.Size(80, 32);
      this.m_buttonCancel.TabIndex = 3;
      this.m_buttonCancel.Text = "Cancel";
      this.m_buttonCancel.UseVisualStyleBackColor = true;
      this.m_buttonCancel.Click += new System.EventHandler(this.ClickButtonCancel);
      // 
      // DeviceTagAddressSettingForm
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(470, 271);
      this.Controls.Add(this.m_buttonCancel);
      this.Controls.Add(this.m_buttonOK);
      this.Controls.Add(this.m_panelSeparator);
      this.Controls.Add(this.m_panelControl);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "DeviceTagAddressSettingForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = "XXXXXX";
      this.Load += new System.EventHandler(this.LoadDeviceTagAddressSettingForm);
      this.ResumeLayout(false);
    }

    #endregion

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel m_panelControl;
    private System.Windows.Forms.Panel m_panelSeparator;
    private System.Windows.Forms.Button m_buttonOK;
    private System.Windows.Forms.Button m_buttonCancel;
  }
}
