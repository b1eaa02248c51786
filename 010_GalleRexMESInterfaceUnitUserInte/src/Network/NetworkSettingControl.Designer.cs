namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Network
{
    partial class NetworkSettingControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary>
        /// フォーム作成項目
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_panelSeparator = new System.Windows.Forms.Panel();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_labelIcon = new System.Windows.Forms.Label();
            this.m_labelTitle = new System.Windows.Forms.Label();
            this.m_labelSection = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelCaption = new System.Windows.Forms.Label();
            this.m_checkUseCH1 = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
            this.m_checkUseCH2 = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
            this.m_groupCH2 = new System.Windows.Forms.GroupBox();
            this.m_labelIPAddress2 = new System.Windows.Forms.Label();
            this.m_ipAddress2 = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl();
            this.m_labelSubnetMask2 = new System.Windows.Forms.Label();
            this.m_subnetMask2 = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl();
            this.m_labelDefaultGateway2 = new System.Windows.Forms.Label();
            this.m_defaultGateway2 = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl();
            this.m_labelSecondaryGateway2 = new System.Windows.Forms.Label();
            this.m_secondaryGateway2 = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl();
            this.m_textHostName = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_labelNote = new System.Windows.Forms.Label();
            this.m_panelPort = new System.Windows.Forms.Panel();
            this.m_pictureNone = new System.Windows.Forms.PictureBox();
            this.m_pictureCH1 = new System.Windows.Forms.PictureBox();
            this.m_pictureCH2 = new System.Windows.Forms.PictureBox();
            this.m_pictureBoth = new System.Windows.Forms.PictureBox();
            this.m_secondaryGateway1 = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl();
            this.m_labelSecondaryGateway1 = new System.Windows.Forms.Label();
            this.m_defaultGateway1 = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl();
            this.m_labelDefaultGateway1 = new System.Windows.Forms.Label();
            this.m_subnetMask1 = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl();
            this.m_labelSubnetMask1 = new System.Windows.Forms.Label();
            this.m_ipAddress1 = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl();
            this.m_labelIPAddress1 = new System.Windows.Forms.Label();
            this.m_groupCH1 = new System.Windows.Forms.GroupBox();
            this.m_labelHostName = new System.Windows.Forms.Label();
            this.m_labelDefaultGateway = new System.Windows.Forms.Label();
            this.m_comboDefaultGateway = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_defaultGateway = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl();
            this.m_toolTipIpAddress1 = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipIpAddress2 = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipSubnetMask1 = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipSubnetMask2 = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipDefaultGateway = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipHostName = new System.Windows.Forms.ToolTip(this.components);
            this.m_groupCH2.SuspendLayout();
            this.m_panelPort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureNone)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureCH1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureCH2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoth)).BeginInit();
            this.m_groupCH1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelSeparator
            // 
            this.m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelSeparator.Location = new System.Drawing.Point(10, 540);
            this.m_panelSeparator.Name = "m_panelSeparator";
            this.m_panelSeparator.Size = new System.Drawing.Size(730, 1);
            this.m_panelSeparator.TabIndex = 14;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(530, 550);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(100, 40);
            this.m_buttonOK.TabIndex = 8;
            this.m_buttonOK.Click += new System.EventHandler(this.ClickButtonOK);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(640, 550);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(100, 40);
            this.m_buttonCancel.TabIndex = 9;
            this.m_buttonCancel.Click += new System.EventHandler(this.ClickButtonCancel);
            // 
            // m_labelIcon
            // 
            this.m_labelIcon.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.Network_32;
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
            this.m_labelCaption.Size = new System.Drawing.Size(730, 30);
            this.m_labelCaption.TabIndex = 0;
            this.m_labelCaption.Text = "XXXXXXXX\r\nXXXXXXXX";
            // 
            // m_checkUseCH1
            // 
            this.m_checkUseCH1.AutoSize = true;
            this.m_checkUseCH1.Location = new System.Drawing.Point(40, 130);
            this.m_checkUseCH1.Name = "m_checkUseCH1";
            this.m_checkUseCH1.Size = new System.Drawing.Size(80, 16);
            this.m_checkUseCH1.TabIndex = 1;
            this.m_checkUseCH1.Text = "XXXXXXXX";
            this.m_checkUseCH1.UseVisualStyleBackColor = true;
            this.m_checkUseCH1.CheckedChanged += new System.EventHandler(this.CheckedChangedCheckUseCH1);
            // 
            // m_checkUseCH2
            // 
            this.m_checkUseCH2.AutoSize = true;
            this.m_checkUseCH2.Location = new System.Drawing.Point(40, 250);
            this.m_checkUseCH2.Name = "m_checkUseCH2";
            this.m_checkUseCH2.Size = new System.Drawing.Size(80, 16);
            this.m_checkUseCH2.TabIndex = 3;
            this.m_checkUseCH2.Text = "XXXXXXXX";
            this.m_checkUseCH2.UseVisualStyleBackColor = true;
            this.m_checkUseCH2.CheckedChanged += new System.EventHandler(this.CheckedChangedCheckUseCH2);
            // 
            // m_groupCH2
            // 
            this.m_groupCH2.Controls.Add(this.m_labelIPAddress2);
            this.m_groupCH2.Controls.Add(this.m_ipAddress2);
            this.m_groupCH2.Controls.Add(this.m_labelSubnetMask2);
            this.m_groupCH2.Controls.Add(this.m_subnetMask2);
            this.m_groupCH2.Controls.Add(this.m_labelDefaultGateway2);
            this.m_groupCH2.Controls.Add(this.m_defaultGateway2);
            this.m_groupCH2.Controls.Add(this.m_labelSecondaryGateway2);
            this.m_groupCH2.Controls.Add(this.m_secondaryGateway2);
            this.m_groupCH2.Location = new System.Drawing.Point(30, 250);
            this.m_groupCH2.Name = "m_groupCH2";
            this.m_groupCH2.Size = new System.Drawing.Size(400, 100);
            this.m_groupCH2.TabIndex = 4;
            this.m_groupCH2.TabStop = false;
            // 
            // m_labelIPAddress2
            // 
            this.m_labelIPAddress2.Location = new System.Drawing.Point(30, 30);
            this.m_labelIPAddress2.Name = "m_labelIPAddress2";
            this.m_labelIPAddress2.Size = new System.Drawing.Size(120, 20);
            this.m_labelIPAddress2.TabIndex = 0;
            this.m_labelIPAddress2.Text = "XXXXXXXX";
            this.m_labelIPAddress2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ipAddress2
            // 
            this.m_ipAddress2.BackColor = System.Drawing.SystemColors.Window;
            this.m_ipAddress2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ipAddress2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ipAddress2.IPText = "...";
            this.m_ipAddress2.Location = new System.Drawing.Point(180, 30);
            this.m_ipAddress2.Name = "m_ipAddress2";
            this.m_ipAddress2.Size = new System.Drawing.Size(190, 20);
            this.m_ipAddress2.TabIndex = 1;
            this.m_ipAddress2.IPTextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl.IPTextValidatingEventHandler(this.IPTextValidatingIPAddress2);
            // 
            // m_labelSubnetMask2
            // 
            this.m_labelSubnetMask2.Location = new System.Drawing.Point(30, 60);
            this.m_labelSubnetMask2.Name = "m_labelSubnetMask2";
            this.m_labelSubnetMask2.Size = new System.Drawing.Size(120, 20);
            this.m_labelSubnetMask2.TabIndex = 0;
            this.m_labelSubnetMask2.Text = "XXXXXXXX";
            this.m_labelSubnetMask2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_subnetMask2
            // 
            this.m_subnetMask2.BackColor = System.Drawing.SystemColors.Window;
            this.m_subnetMask2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_subnetMask2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_subnetMask2.IPText = "...";
            this.m_subnetMask2.Location = new System.Drawing.Point(180, 60);
            this.m_subnetMask2.Name = "m_subnetMask2";
            this.m_subnetMask2.Size = new System.Drawing.Size(190, 20);
            this.m_subnetMask2.TabIndex = 2;
            this.m_subnetMask2.IPTextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl.IPTextValidatingEventHandler(this.IPTextValidatingSubnetMask2);
            // 
            // m_labelDefaultGateway2
            // 
            this.m_labelDefaultGateway2.Location = new System.Drawing.Point(30, 90);
            this.m_labelDefaultGateway2.Name = "m_labelDefaultGateway2";
            this.m_labelDefaultGateway2.Size = new System.Drawing.Size(120, 20);
            this.m_labelDefaultGateway2.TabIndex = 0;
            this.m_labelDefaultGateway2.Text = "XXXXXXXX";
            this.m_labelDefaultGateway2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_labelDefaultGateway2.Visible = false;
            // 
            // m_defaultGateway2
            // 
            this.m_defaultGateway2.BackColor = System.Drawing.SystemColors.Window;
            this.m_defaultGateway2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_defaultGateway2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_defaultGateway2.IPText = "...";
            this.m_defaultGateway2.Location = new System.Drawing.Point(180, 90);
            this.m_defaultGateway2.Name = "m_defaultGateway2";
            this.m_defaultGateway2.Size = new System.Drawing.Size(190, 20);
            this.m_defaultGateway2.TabIndex = 3;
            this.m_defaultGateway2.Visible = false;
            this.m_defaultGateway2.IPTextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl.IPTextValidatingEventHandler(this.IPTextValidatingDefaultGateway2);
            // 
            // m_labelSecondaryGateway2
            // 
            this.m_labelSecondaryGateway2.Location = new System.Drawing.Point(30, 120);
            this.m_labelSecondaryGateway2.Name = "m_labelSecondaryGateway2";
            this.m_labelSecondaryGateway2.Size = new System.Drawing.Size(120, 20);
            this.m_labelSecondaryGateway2.TabIndex = 0;
            this.m_labelSecondaryGateway2.Text = "XXXXXXXX";
            this.m_labelSecondaryGateway2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_labelSecondaryGateway2.Visible = false;
            // 
            // m_secondaryGateway2
            // 
            this.m_secondaryGateway2.BackColor = System.Drawing.SystemColors.Window;
            this.m_secondaryGateway2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_secondaryGateway2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_secondaryGateway2.IPText = "...";
            this.m_secondaryGateway2.Location = new System.Drawing.Point(180, 120);
            this.m_secondaryGateway2.Name = "m_secondaryGateway2";
            this.m_secondaryGateway2.Size = new System.Drawing.Size(190, 20);
            this.m_secondaryGateway2.TabIndex = 4;
            this.m_secondaryGateway2.Visible = false;
            this.m_secondaryGateway2.IPTextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl.IPTextValidatingEventHandler(this.IPTextValidatingSecondaryGateway2);
            // 
            // m_textHostName
            // 
            this.m_textHostName.Location = new System.Drawing.Point(210, 440);
            this.m_textHostName.Name = "m_textHostName";
            this.m_textHostName.Size = new System.Drawing.Size(270, 19);
            this.m_textHostName.TabIndex = 7;
            this.m_textHostName.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingTextBoxHostName);
            this.m_textHostName.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingTextBoxHostName);
            // 
            // m_labelNote
            // 
            this.m_labelNote.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_labelNote.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_labelNote.Location = new System.Drawing.Point(210, 480);
            this.m_labelNote.Name = "m_labelNote";
            this.m_labelNote.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.m_labelNote.Size = new System.Drawing.Size(390, 45);
            this.m_labelNote.TabIndex = 0;
            // 
            // m_panelPort
            // 
            this.m_panelPort.BackColor = System.Drawing.Color.White;
            this.m_panelPort.Controls.Add(this.m_pictureNone);
            this.m_panelPort.Controls.Add(this.m_pictureCH1);
            this.m_panelPort.Controls.Add(this.m_pictureCH2);
            this.m_panelPort.Controls.Add(this.m_pictureBoth);
            this.m_panelPort.Location = new System.Drawing.Point(600, 130);
            this.m_panelPort.Name = "m_panelPort";
            this.m_panelPort.Size = new System.Drawing.Size(120, 340);
            this.m_panelPort.TabIndex = 0;
            // 
            // m_pictureNone
            // 
            this.m_pictureNone.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.DeformUnit;
            this.m_pictureNone.Location = new System.Drawing.Point(10, 10);
            this.m_pictureNone.Name = "m_pictureNone";
            this.m_pictureNone.Size = new System.Drawing.Size(100, 320);
            this.m_pictureNone.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_pictureNone.TabIndex = 3;
            this.m_pictureNone.TabStop = false;
            // 
            // m_pictureCH1
            // 
            this.m_pictureCH1.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.PortCH1;
            this.m_pictureCH1.Location = new System.Drawing.Point(10, 10);
            this.m_pictureCH1.Name = "m_pictureCH1";
            this.m_pictureCH1.Size = new System.Drawing.Size(100, 320);
            this.m_pictureCH1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_pictureCH1.TabIndex = 0;
            this.m_pictureCH1.TabStop = false;
            // 
            // m_pictureCH2
            // 
            this.m_pictureCH2.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.PortCH2;
            this.m_pictureCH2.Location = new System.Drawing.Point(10, 10);
            this.m_pictureCH2.Name = "m_pictureCH2";
            this.m_pictureCH2.Size = new System.Drawing.Size(100, 320);
            this.m_pictureCH2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_pictureCH2.TabIndex = 1;
            this.m_pictureCH2.TabStop = false;
            // 
            // m_pictureBoth
            // 
            this.m_pictureBoth.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.PortCHBoth;
            this.m_pictureBoth.Location = new System.Drawing.Point(10, 10);
            this.m_pictureBoth.Name = "m_pictureBoth";
            this.m_pictureBoth.Size = new System.Drawing.Size(100, 320);
            this.m_pictureBoth.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_pictureBoth.TabIndex = 2;
            this.m_pictureBoth.TabStop = false;
            // 
            // m_secondaryGateway1
            // 
            this.m_secondaryGateway1.BackColor = System.Drawing.SystemColors.Window;
            this.m_secondaryGateway1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_secondaryGateway1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_secondaryGateway1.IPText = "...";
            this.m_secondaryGateway1.Location = new System.Drawing.Point(180, 120);
            this.m_secondaryGateway1.Name = "m_secondaryGateway1";
            this.m_secondaryGateway1.Size = new System.Drawing.Size(190, 20);
            this.m_secondaryGateway1.TabIndex = 4;
            this.m_secondaryGateway1.Visible = false;
            this.m_secondaryGateway1.IPTextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl.IPTextValidatingEventHandler(this.IPTextValidatingSecondaryGateway1);
            // 
            // m_labelSecondaryGateway1
            // 
            this.m_labelSecondaryGateway1.Location = new System.Drawing.Point(30, 120);
            this.m_labelSecondaryGateway1.Name = "m_labelSecondaryGateway1";
            this.m_labelSecondaryGateway1.Size = new System.Drawing.Size(120, 20);
            this.m_labelSecondaryGateway1.TabIndex = 0;
            this.m_labelSecondaryGateway1.Text = "XXXXXXXX";
            this.m_labelSecondaryGateway1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_labelSecondaryGateway1.Visible = false;
            // 
            // m_defaultGateway1
            // 
            this.m_defaultGateway1.BackColor = System.Drawing.SystemColors.Window;
            this.m_defaultGateway1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_defaultGateway1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_defaultGateway1.IPText = "...";
            this.m_defaultGateway1.Location = new System.Drawing.Point(180, 90);
            this.m_defaultGateway1.Name = "m_defaultGateway1";
            this.m_defaultGateway1.Size = new System.Drawing.Size(190, 20);
            this.m_defaultGateway1.TabIndex = 3;
            this.m_defaultGateway1.Visible = false;
            this.m_defaultGateway1.IPTextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl.IPTextValidatingEventHandler(this.IPTextValidatingDefaultGateway1);
            // 
            // m_labelDefaultGateway1
            // 
            this.m_labelDefaultGateway1.Location = new System.Drawing.Point(30, 90);
            this.m_labelDefaultGateway1.Name = "m_labelDefaultGateway1";
            this.m_labelDefaultGateway1.Size = new System.Drawing.Size(120, 20);
            this.m_labelDefaultGateway1.TabIndex = 0;
            this.m_labelDefaultGateway1.Text = "XXXXXXXX";
            this.m_labelDefaultGateway1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_labelDefaultGateway1.Visible = false;
            // 
            // m_subnetMask1
            // 
            this.m_subnetMask1.BackColor = System.Drawing.SystemColors.Window;
            this.m_subnetMask1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_subnetMask1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_subnetMask1.IPText = "...";
            this.m_subnetMask1.Location = new System.Drawing.Point(180, 60);
            this.m_subnetMask1.Name = "m_subnetMask1";
            this.m_subnetMask1.Size = new System.Drawing.Size(190, 20);
            this.m_subnetMask1.TabIndex = 2;
            this.m_subnetMask1.IPTextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl.IPTextValidatingEventHandler(this.IPTextValidatingSubnetMask1);
            // 
            // m_labelSubnetMask1
            // 
            this.m_labelSubnetMask1.Location = new System.Drawing.Point(30, 60);
            this.m_labelSubnetMask1.Name = "m_labelSubnetMask1";
            this.m_labelSubnetMask1.Size = new System.Drawing.Size(120, 20);
            this.m_labelSubnetMask1.TabIndex = 0;
            this.m_labelSubnetMask1.Text = "XXXXXXXX";
            this.m_labelSubnetMask1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ipAddress1
            // 
            this.m_ipAddress1.BackColor = System.Drawing.SystemColors.Window;
            this.m_ipAddress1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ipAddress1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ipAddress1.IPText = "...";
            this.m_ipAddress1.Location = new System.Drawing.Point(180, 30);
            this.m_ipAddress1.Name = "m_ipAddress1";
            this.m_ipAddress1.Size = new System.Drawing.Size(190, 20);
            this.m_ipAddress1.TabIndex = 1;
            this.m_ipAddress1.IPTextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl.IPTextValidatingEventHandler(this.IPTextValidatingIPAddress1);
            // 
            // m_labelIPAddress1
            // 
            this.m_labelIPAddress1.Location = new System.Drawing.Point(30, 30);
            this.m_labelIPAddress1.Name = "m_labelIPAddress1";
            this.m_labelIPAddress1.Size = new System.Drawing.Size(120, 20);
            this.m_labelIPAddress1.TabIndex = 0;
            this.m_labelIPAddress1.Text = "XXXXXXXX";
            this.m_labelIPAddress1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_groupCH1
            // 
            this.m_groupCH1.Controls.Add(this.m_labelIPAddress1);
            this.m_groupCH1.Controls.Add(this.m_ipAddress1);
            this.m_groupCH1.Controls.Add(this.m_labelSubnetMask1);
            this.m_groupCH1.Controls.Add(this.m_subnetMask1);
            this.m_groupCH1.Controls.Add(this.m_labelDefaultGateway1);
            this.m_groupCH1.Controls.Add(this.m_defaultGateway1);
            this.m_groupCH1.Controls.Add(this.m_labelSecondaryGateway1);
            this.m_groupCH1.Controls.Add(this.m_secondaryGateway1);
            this.m_groupCH1.Location = new System.Drawing.Point(30, 130);
            this.m_groupCH1.Name = "m_groupCH1";
            this.m_groupCH1.Size = new System.Drawing.Size(400, 100);
            this.m_groupCH1.TabIndex = 2;
            this.m_groupCH1.TabStop = false;
            // 
            // m_labelHostName
            // 
            this.m_labelHostName.Location = new System.Drawing.Point(30, 440);
            this.m_labelHostName.Name = "m_labelHostName";
            this.m_labelHostName.Size = new System.Drawing.Size(120, 20);
            this.m_labelHostName.TabIndex = 0;
            this.m_labelHostName.Text = "XXXXXXXX";
            this.m_labelHostName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelDefaultGateway
            // 
            this.m_labelDefaultGateway.Location = new System.Drawing.Point(30, 370);
            this.m_labelDefaultGateway.Name = "m_labelDefaultGateway";
            this.m_labelDefaultGateway.Size = new System.Drawing.Size(120, 20);
            this.m_labelDefaultGateway.TabIndex = 0;
            this.m_labelDefaultGateway.Text = "XXXXXXXX";
            this.m_labelDefaultGateway.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_comboDefaultGateway
            // 
            this.m_comboDefaultGateway.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboDefaultGateway.FormattingEnabled = true;
            this.m_comboDefaultGateway.Location = new System.Drawing.Point(210, 370);
            this.m_comboDefaultGateway.Name = "m_comboDefaultGateway";
            this.m_comboDefaultGateway.Size = new System.Drawing.Size(270, 20);
            this.m_comboDefaultGateway.TabIndex = 5;
            this.m_comboDefaultGateway.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingComboDefaultGateway);
            // 
            // m_defaultGateway
            // 
            this.m_defaultGateway.BackColor = System.Drawing.SystemColors.Window;
            this.m_defaultGateway.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_defaultGateway.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_defaultGateway.IPText = "...";
            this.m_defaultGateway.Location = new System.Drawing.Point(210, 396);
            this.m_defaultGateway.Name = "m_defaultGateway";
            this.m_defaultGateway.Size = new System.Drawing.Size(190, 20);
            this.m_defaultGateway.TabIndex = 6;
            this.m_defaultGateway.IPTextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl.IPTextValidatingEventHandler(this.IPTextValidatingDefaultGateway);
            // 
            // m_toolTipIpAddress1
            // 
            this.m_toolTipIpAddress1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipIpAddress1.IsBalloon = true;
            this.m_toolTipIpAddress1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipIpAddress2
            // 
            this.m_toolTipIpAddress2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipIpAddress2.IsBalloon = true;
            this.m_toolTipIpAddress2.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipSubnetMask1
            // 
            this.m_toolTipSubnetMask1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipSubnetMask1.IsBalloon = true;
            this.m_toolTipSubnetMask1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipSubnetMask2
            // 
            this.m_toolTipSubnetMask2.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipSubnetMask2.IsBalloon = true;
            this.m_toolTipSubnetMask2.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipDefaultGateway
            // 
            this.m_toolTipDefaultGateway.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipDefaultGateway.IsBalloon = true;
            this.m_toolTipDefaultGateway.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipHostName
            // 
            this.m_toolTipHostName.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipHostName.IsBalloon = true;
            this.m_toolTipHostName.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // NetworkSettingControl
            // 
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(750, 600);
            this.Controls.Add(this.m_comboDefaultGateway);
            this.Controls.Add(this.m_defaultGateway);
            this.Controls.Add(this.m_panelSeparator);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_labelIcon);
            this.Controls.Add(this.m_labelTitle);
            this.Controls.Add(this.m_labelSection);
            this.Controls.Add(this.m_labelCaption);
            this.Controls.Add(this.m_checkUseCH1);
            this.Controls.Add(this.m_groupCH1);
            this.Controls.Add(this.m_checkUseCH2);
            this.Controls.Add(this.m_groupCH2);
            this.Controls.Add(this.m_labelDefaultGateway);
            this.Controls.Add(this.m_labelHostName);
            this.Controls.Add(this.m_textHostName);
            this.Controls.Add(this.m_labelNote);
            this.Controls.Add(this.m_panelPort);
            this.Name = "NetworkSettingControl";
            this.Size = new System.Drawing.Size(750, 600);
            this.m_groupCH2.ResumeLayout(false);
            this.m_panelPort.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureNone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureCH1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureCH2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureBoth)).EndInit();
            this.m_groupCH1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel m_panelSeparator;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Label m_labelIcon;
        private System.Windows.Forms.Label m_labelTitle;
        private System.Windows.Forms.Label m_labelCaption;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox m_checkUseCH1;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox m_checkUseCH2;
        private System.Windows.Forms.GroupBox m_groupCH2;
        private System.Windows.Forms.Label m_labelIPAddress2;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl m_ipAddress2;
        private System.Windows.Forms.Label m_labelSubnetMask2;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl m_subnetMask2;
        private System.Windows.Forms.Label m_labelDefaultGateway2;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl m_defaultGateway2;
        private System.Windows.Forms.Label m_labelSecondaryGateway2;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl m_secondaryGateway2;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox m_textHostName;
        private System.Windows.Forms.Label m_labelNote;
        private System.Windows.Forms.Panel m_panelPort;
        private System.Windows.Forms.PictureBox m_pictureCH1;
        private System.Windows.Forms.PictureBox m_pictureCH2;
        private System.Windows.Forms.PictureBox m_pictureBoth;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl m_secondaryGateway1;
        private System.Windows.Forms.Label m_labelSecondaryGateway1;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl m_defaultGateway1;
        private System.Windows.Forms.Label m_labelDefaultGateway1;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl m_subnetMask1;
        private System.Windows.Forms.Label m_labelSubnetMask1;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl m_ipAddress1;
        private System.Windows.Forms.Label m_labelIPAddress1;
        private System.Windows.Forms.GroupBox m_groupCH1;
        private System.Windows.Forms.Label m_labelHostName;
        private System.Windows.Forms.PictureBox m_pictureNone;
        private System.Windows.Forms.Label m_labelDefaultGateway;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox m_comboDefaultGateway;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl m_defaultGateway;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_labelSection;
        private System.Windows.Forms.ToolTip m_toolTipIpAddress1;
        private System.Windows.Forms.ToolTip m_toolTipIpAddress2;
        private System.Windows.Forms.ToolTip m_toolTipSubnetMask1;
        private System.Windows.Forms.ToolTip m_toolTipSubnetMask2;
        private System.Windows.Forms.ToolTip m_toolTipDefaultGateway;
        private System.Windows.Forms.ToolTip m_toolTipHostName;
    }
}
