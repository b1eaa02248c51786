using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using RM = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using System.Windows.Forms;
using System;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.DBBuffer
{
  public partial class DBBufferSettingControl
  {
    /// <summary>
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true、破棄しない場合は false。</param>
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
      this.m_panelSeparator = new System.Windows.Forms.Panel();
      this.m_buttonOK = new System.Windows.Forms.Button();
      this.m_buttonCancel = new System.Windows.Forms.Button();
      this.m_labelIcon = new System.Windows.Forms.Label();
      this.m_labelTitle = new System.Windows.Forms.Label();
      this.m_labelSection = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
      this.m_labelCaption = new System.Windows.Forms.Label();
      this.m_tabControl = new System.Windows.Forms.TabControl();
      this.m_tabPageDBBuffer1 = new System.Windows.Forms.TabPage();
      this.m_dbBufferConfigControl1 = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.DBBuffer.DBBufferConfigControl();
      this.m_tabPageDBBuffer2 = new System.Windows.Forms.TabPage();
      this.m_dbBufferConfigControl2 = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.DBBuffer.DBBufferConfigControl();
      this.m_tabControl.SuspendLayout();
      this.m_tabPageDBBuffer1.SuspendLayout();
      this.m_tabPageDBBuffer2.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_panelSeparator
      // 
      this.m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.m_panelSeparator.Location = new System.Drawing.Point(10, 540);
      this.m_panelSeparator.Name = "m_panelSeparator";
      this.m_panelSeparator.Size = new System.Drawing.Size(730, 1);
      this.m_panelSeparator.TabIndex = 0;
      // 
      // m_buttonOK
      // 
      this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.m_buttonOK.Location = new System.Drawing.Point(530, 550);
      this.m_buttonOK.Name = "m_buttonOK";
      this.m_buttonOK.Size = new System.Drawing.Size(100, 40);
      this.m_buttonOK.TabIndex = 2;
      this.m_buttonOK.Click += new System.EventHandler(this.ClickButtonOK);
      // 
      // m_buttonCancel
      // 
      this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.m_buttonCancel.Location = new System.Drawing.Point(640, 550);
      this.m_buttonCancel.Name = "m_buttonCancel";
      this.m_buttonCancel.Size = new System.Drawing.Size(100, 40);
      this.m_buttonCancel.TabIndex = 3;
      this.m_buttonCancel.Click += new System.EventHandler(this.ClickButtonCancel);
      // 
      // m_labelIcon
      // 
      this.m_labelIcon.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.DBBuffer_32;
      this.m_labelIcon.Location = new System.Drawing.Point(10, 10);
      this.m_labelIcon.Name = "m_labelIcon";
      this.m_labelIcon.Size = new System.Drawing.Size(40, 40);
      this.m_labelIcon.TabIndex = 0;
      // 
      // m_labelTitle
      // 
      this.m_labelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.m_labelTitle.Location = new System.Drawing.Point(60, 10);
      this.m_labelTitle.Name = "m_labelTitle";
      this.m_labelTitle.Size = new System.Drawing.Size(550, 40);
      this.m_labelTitle.TabIndex = 0;
      this.m_labelTitle.Text = "XXXXXXXX";
      this.m_labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // m_labelSection
      // 
      this.m_labelSection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.m_labelSection.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
      this.m_labelSection.Location = new System.Drawing.Point(10, 60);
      this.m_labelSection.Name = "m_labelSection";
      this.m_labelSection.Size = new System.Drawing.Size(730, 20);
      this.m_labelSection.TabIndex = 0;
      this.m_labelSection.Text = "XXXXXXXX";
      this.m_labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // m_labelCaption
      // 
      this.m_labelCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.m_labelCaption.Location = new System.Drawing.Point(10, 90);
      this.m_labelCaption.Name = "m_labelCaption";
      this.m_labelCaption.Size = new System.Drawing.Size(730, 20);
      this.m_labelCaption.TabIndex = 0;
      this.m_labelCaption.Text = "XXXXXXXX";
      // 
      // m_tabControl
      // 
      this.m_tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.m_tabControl.Controls.Add(this.m_tabPageDBBuffer1);
      this.m_tabControl.Controls.Add(this.m_tabPageDBBuffer2);
      this.m_tabControl.Location = new System.Drawing.Point(10, 110);
      this.m_tabControl.Name = "m_tabControl";
      this.m_tabControl.SelectedIndex = 0;
      this.m_tabControl.Size = new System.Drawing.Size(730, 420);
      this.m_tabControl.TabIndex = 1;
      this.m_tabControl.Click += new System.EventHandler(this.ClickTabControl);
      // 
      // m_tabPageDBBuffer1
      // 
      this.m_tabPageDBBuffer1.Controls.Add(this.m_dbBufferConfigControl1);
      this.m_tabPageDBBuffer1.Location = new System.Drawing.Point(4, 22);
      this.m_tabPageDBBuffer1.Name = "m_tabPageDBBuffer1";
      this.m_tabPageDBBuffer1.Size = new System.Drawing.Size(722, 394);
      this.m_tabPageDBBuffer1.TabIndex = 0;
      this.m_tabPageDBBuffer1.Text = "XXXXXXXX";
      // 
      // m_dbBufferConfigControl1
      // 
      this.m_dbBufferConfigControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_dbBufferConfigControl1.FormKeyList = null;
      this.m_dbBufferConfigControl1.ID = ((ushort)(1));
      this.m_dbBufferConfigControl1.Location = new System.Drawing.Point(0, 0);
      this.m_dbBufferConfigControl1.Name = "m_dbBufferConfigControl1";
      this.m_dbBufferConfigControl1.Size = new System.Drawing.Size(722, 394);
      this.m_dbBufferConfigControl1.TabIndex = 0;
      // 
      // m_tabPageDBBuffer2
      // 
      this.m_tabPageDBBuffer2.Controls.Add(this.m_dbBufferConfigControl2);
      this.m_tabPageDBBuffer2.Location = new System.Drawing.Point(4, 22);
      this.m_tabPageDBBuffer2.Name = "m_tabPageDBBuffer2";
      this.m_tabPageDBBuffer2.Size = new System.Drawing.Size(722, 394);
      this.m_tabPageDBBuffer2.TabIndex = 1;
      this.m_tabPageDBBuffer2.Text = "XXXXXXXX";
      // 
      // m_dbBufferConfigControl2
      // 
      this.m_dbBufferConfigControl2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.m_dbBufferConfigControl2.FormKeyList = null;
      this.m_dbBufferConfigControl2.ID = ((ushort)(2));
      this.m_dbBufferConfigControl2.Location = new System.Drawing.Point(0, 0);
      this.m_dbBufferConfigControl2.Name = "m_dbBufferConfigControl2";
      this.m_dbBufferConfigControl2.Size = new System.Drawing.Size(722, 394);
      this.m_dbBufferConfigControl2.TabIndex = 0;
      // 
      // DBBufferSettingControl
      // 
      this.AutoScroll = true;
      this.AutoScrollMinSize = new System.Drawing.Size(750, 600);
      this.Controls.Add(this.m_panelSeparator);
      this.Controls.Add(this.m_buttonOK);
      this.Controls.Add(this.m_buttonCancel);
      this.Controls.Add(this.m_labelIcon);
      this.Controls.Add(this.m_labelTitle);
      this.Controls.Add(this.m_labelSection);
      this.Controls.Add(this.m_labelCaption);
      this.Controls.Add(this.m_tabControl);
      this.Name = "DBBufferSettingControl";
      this.Size = new System.Drawing.Size(750, 600);
      this.m_tabControl.ResumeLayout(false);
      this.m_tabPageDBBuffer1.ResumeLayout(false);
      this.m_tabPageDBBuffer2.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.Panel m_panelSeparator;
    private System.Windows.Forms.Button m_buttonOK;
    private System.Windows.Forms.Button m_buttonCancel;
    private System.Windows.Forms.Label m_labelIcon;
    private System.Windows.Forms.Label m_labelTitle;
    private System.Windows.Forms.Label m_labelCaption;
    private System.Windows.Forms.TabControl m_tabControl;
    private System.Windows.Forms.TabPage m_tabPageDBBuffer1;
    private System.Windows.Forms.TabPage m_tabPageDBBuffer2;
    private GalleRex.MESInterfaceUnit.UserInterfaceLayer.DBBuffer.DBBufferConfigControl m_dbBufferConfigControl1;
    private GalleRex.MESInterfaceUnit.UserInterfaceLayer.DBBuffer.DBBufferConfigControl m_dbBufferConfigControl2;
    private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_labelSection;
  }
}
