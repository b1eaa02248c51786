using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Security
{
	partial class AccountSettingControl
	{
		/// <summary>Dispose</summary>
		/// <param name="disposing">管理されたリソースを破棄する場合は true を指定します。それ以外の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary>デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。</summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_panelSeparator = new System.Windows.Forms.Panel();
			this.m_buttonOK = new System.Windows.Forms.Button();
			this.m_buttonCancel = new System.Windows.Forms.Button();
			this.m_labelSection = new GroupTitleLabel();
			this.m_labelCaption = new System.Windows.Forms.Label();
			this.m_labelUserName = new System.Windows.Forms.Label();
			this.m_textUserName = new CustomTextBox();
			this.m_labelPasswordOld = new System.Windows.Forms.Label();
			this.m_textPasswordOld = new CustomTextBox();
			this.m_labelPasswordNew = new System.Windows.Forms.Label();
			this.m_textPasswordNew = new CustomTextBox();
			this.m_labelPasswordConfirm = new System.Windows.Forms.Label();
			this.m_textPasswordConfirm = new CustomTextBox();
			this.m_toolTipPasswordNew = new System.Windows.Forms.ToolTip( this.components );
			this.m_toolTipUserName = new System.Windows.Forms.ToolTip( this.components );
			this.SuspendLayout();
			//
			// m_panelSeparator
			//
			this.m_panelSeparator.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left )
							| System.Windows.Forms.AnchorStyles.Right ) ) );
			this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_panelSeparator.Location = new System.Drawing.Point( 10, 230 );
			this.m_panelSeparator.Name = "m_panelSeparator";
			this.m_panelSeparator.Size = new System.Drawing.Size( 480, 1 );
			this.m_panelSeparator.TabIndex = 0;
			//
			// m_buttonOK
			//
			this.m_buttonOK.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.m_buttonOK.Location = new System.Drawing.Point( 280, 240 );
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size( 100, 40 );
			this.m_buttonOK.TabIndex = 5;
			this.m_buttonOK.Click += new System.EventHandler( this.ClickButtonOK );
			//
			// m_buttonCancel
			//
			this.m_buttonCancel.Anchor = ( (System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
			this.m_buttonCancel.Location = new System.Drawing.Point( 390, 240 );
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size( 100, 40 );
			this.m_buttonCancel.TabIndex = 6;
			this.m_buttonCancel.Click += new System.EventHandler( this.ClickButtonCancel );
			//
			// m_labelSection
			//
			this.m_labelSection.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
			this.m_labelSection.Location = new System.Drawing.Point( 10, 10 );
			this.m_labelSection.Name = "m_labelSection";
			this.m_labelSection.Size = new System.Drawing.Size( 480, 20 );
			this.m_labelSection.TabIndex = 0;
			this.m_labelSection.Text = "XXXXXXXX";
			this.m_labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// m_labelCaption
			//
			this.m_labelCaption.Location = new System.Drawing.Point( 10, 40 );
			this.m_labelCaption.Name = "m_labelCaption";
			this.m_labelCaption.Size = new System.Drawing.Size( 480, 20 );
			this.m_labelCaption.TabIndex = 0;
			this.m_labelCaption.Text = "XXXXXXXX";
			//
			// m_labelUserName
			//
			this.m_labelUserName.Location = new System.Drawing.Point( 50, 70 );
			this.m_labelUserName.Name = "m_labelUserName";
			this.m_labelUserName.Size = new System.Drawing.Size( 150, 20 );
			this.m_labelUserName.TabIndex = 0;
			this.m_labelUserName.Text = "XXXXXXXX";
			this.m_labelUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// m_textUserName
			//
			this.m_textUserName.Location = new System.Drawing.Point( 200, 70 );
			this.m_textUserName.Name = "m_textUserName";
			this.m_textUserName.Size = new System.Drawing.Size( 200, 19 );
			this.m_textUserName.TabIndex = 1;
			this.m_textUserName.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler( this.TextChangingTextBoxUserName );
			this.m_textUserName.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler( this.TextValidatingTextBoxUserName );
			//
			// m_labelPasswordOld
			//
			this.m_labelPasswordOld.Location = new System.Drawing.Point( 50, 110 );
			this.m_labelPasswordOld.Name = "m_labelPasswordOld";
			this.m_labelPasswordOld.Size = new System.Drawing.Size( 150, 20 );
			this.m_labelPasswordOld.TabIndex = 0;
			this.m_labelPasswordOld.Text = "XXXXXXXX";
			this.m_labelPasswordOld.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// m_textPasswordOld
			//
			this.m_textPasswordOld.Location = new System.Drawing.Point( 200, 111 );
			this.m_textPasswordOld.Name = "m_textPasswordOld";
			this.m_textPasswordOld.Size = new System.Drawing.Size( 200, 19 );
			this.m_textPasswordOld.TabIndex = 2;
			this.m_textPasswordOld.UseSystemPasswordChar = true;
			this.m_textPasswordOld.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler( this.TextChangingTextBoxPasswordOld );
			this.m_textPasswordOld.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler( this.TextValidatingTextBoxPasswordOld );
			//
			// m_labelPasswordNew
			//
			this.m_labelPasswordNew.Location = new System.Drawing.Point( 50, 150 );
			this.m_labelPasswordNew.Name = "m_labelPasswordNew";
			this.m_labelPasswordNew.Size = new System.Drawing.Size( 150, 20 );
			this.m_labelPasswordNew.TabIndex = 0;
			this.m_labelPasswordNew.Text = "XXXXXXXX";
			this.m_labelPasswordNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// m_textPasswordNew
			//
			this.m_textPasswordNew.Location = new System.Drawing.Point( 200, 150 );
			this.m_textPasswordNew.Name = "m_textPasswordNew";
			this.m_textPasswordNew.Size = new System.Drawing.Size( 200, 19 );
			this.m_textPasswordNew.TabIndex = 3;
			this.m_textPasswordNew.UseSystemPasswordChar = true;
			this.m_textPasswordNew.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler( this.TextChangingTextBoxPasswordNew );
			this.m_textPasswordNew.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler( this.TextValidatingTextBoxPasswordNew );
			//
			// m_labelPasswordConfirm
			//
			this.m_labelPasswordConfirm.Location = new System.Drawing.Point( 50, 188 );
			this.m_labelPasswordConfirm.Name = "m_labelPasswordConfirm";
			this.m_labelPasswordConfirm.Size = new System.Drawing.Size( 150, 24 );
			this.m_labelPasswordConfirm.TabIndex = 0;
			this.m_labelPasswordConfirm.Text = "XXXXXXXX";
			this.m_labelPasswordConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// m_textPasswordConfirm
			//
			this.m_textPasswordConfirm.Location = new System.Drawing.Point( 200, 190 );
			this.m_textPasswordConfirm.Name = "m_textPasswordConfirm";
			this.m_textPasswordConfirm.Size = new System.Drawing.Size( 200, 19 );
			this.m_textPasswordConfirm.TabIndex = 4;
			this.m_textPasswordConfirm.UseSystemPasswordChar = true;
			this.m_textPasswordConfirm.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler( this.TextChangingTextBoxPasswordConfirm );
			this.m_textPasswordConfirm.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler( this.TextValidatingTextBoxPasswordConfirm );
			//
			// m_toolTipPasswordNew
			//
			this.m_toolTipPasswordNew.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.m_toolTipPasswordNew.IsBalloon = true;
			this.m_toolTipPasswordNew.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
			//
			// m_toolTipUserName
			//
			this.m_toolTipUserName.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.m_toolTipUserName.IsBalloon = true;
			this.m_toolTipUserName.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
			//
			// AccountSettingControl
			//
			this.Controls.Add( this.m_panelSeparator );
			this.Controls.Add( this.m_buttonOK );
			this.Controls.Add( this.m_buttonCancel );
			this.Controls.Add( this.m_labelSection );
			this.Controls.Add( this.m_labelCaption );
			this.Controls.Add( this.m_labelUserName );
			this.Controls.Add( this.m_textUserName );
			this.Controls.Add( this.m_labelPasswordOld );
			this.Controls.Add( this.m_textPasswordOld );
			this.Controls.Add( this.m_labelPasswordNew );
			this.Controls.Add( this.m_textPasswordNew );
			this.Controls.Add( this.m_labelPasswordConfirm );
			this.Controls.Add( this.m_textPasswordConfirm );
			this.Name = "AccountSettingControl";
			this.Size = new System.Drawing.Size( 500, 290 );
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		#endregion

		private System.ComponentModel.IContainer components;
		private Panel m_panelSeparator;
		private Button m_buttonOK;
		private Button m_buttonCancel;
		private Label m_labelCaption;
		private Label m_labelUserName;
		private CustomTextBox m_textUserName;
		private Label m_labelPasswordOld;
		private CustomTextBox m_textPasswordOld;
		private Label m_labelPasswordNew;
		private CustomTextBox m_textPasswordNew;
		private Label m_labelPasswordConfirm;
		private CustomTextBox m_textPasswordConfirm;
		private GroupTitleLabel m_labelSection;
		private System.Windows.Forms.ToolTip m_toolTipPasswordNew;

		private System.Data.DataSet m_dataSet;
		private PageResult m_workPageResult;
		private bool m_editing;
		private System.Windows.Forms.ToolTip m_toolTipUserName;

		/// <summary>ID</summary>
		public ushort ID { get; set; }
		/// <summary>Order</summary>
		public ushort Order { get; set; }
		/// <summary>OldPassword</summary>
		private string OldPassword { get; set; }
		/// <summary>OldPasswordEnabled</summary>
		private bool OldPasswordEnabled
		{
			get
			{
				return m_textPasswordOld.Enabled;
			}
			set
			{
				m_textPasswordOld.Enabled = value;
				m_labelPasswordOld.Enabled = value;
			}
		}

		/// <summary>吹き出し表示切り替え</summary>
		/// <remarks>吹き出し表示がONなら、吹き出し表示OFF。その他の場合、吹き出し表示ON。</remarks>
		public override void SwitchShowBalloon()
		{
			MessageHelper.SwitchShowBalloon(m_textUserName, m_toolTipUserName);
			MessageHelper.SwitchShowBalloon(m_textPasswordNew, m_toolTipPasswordNew);
		}

		/// <summary>吹き出しを消去する</summary>
		public override void HideBalloon()
		{
			m_toolTipUserName.Tag = false;
			m_toolTipPasswordNew.Tag = false;
			SwitchShowBalloon();
		}
	}
}
