namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessDevice
{
    partial class AccessDeviceSettingControl
    {
        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_panelSeparator = new System.Windows.Forms.Panel();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_labelAccessDeviceName = new System.Windows.Forms.Label();
            this.m_textAccessDeviceName = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_panelComment = new System.Windows.Forms.Panel();
            this.m_labelComment = new System.Windows.Forms.Label();
            this.m_textComment = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_labelSection = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelCaption = new System.Windows.Forms.Label();
            this.m_panelDeviceType = new System.Windows.Forms.Panel();
            this.m_labelDeviceType = new System.Windows.Forms.Label();
            this.m_comboDeviceType = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_panelMultiCPU = new System.Windows.Forms.Panel();
            this.m_labelMultiCPU = new System.Windows.Forms.Label();
            this.m_comboMultiCPU = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_tabControl = new System.Windows.Forms.TabControl();
            this.m_tabPageNetworkSame = new System.Windows.Forms.TabPage();
            this.m_panelForMelsec = new System.Windows.Forms.Panel();
            this.m_checkNetworkSame = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
            this.m_panelNetworkSame = new System.Windows.Forms.Panel();
            this.m_labelSectionSrc = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_panelSrcUnitType = new System.Windows.Forms.Panel();
            this.m_labelSrcUnitType = new System.Windows.Forms.Label();
            this.m_comboSrcUnitType = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_panelSrcViaMethod = new System.Windows.Forms.Panel();
            this.m_labelSrcViaMethod = new System.Windows.Forms.Label();
            this.m_comboSrcViaMethod = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_panelSrcStationNumber = new System.Windows.Forms.Panel();
            this.m_labelSrcStationNumber = new System.Windows.Forms.Label();
            this.m_numericUpDownSrcStationNumber = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_panelSrcIOAddress = new System.Windows.Forms.Panel();
            this.m_labelSrcIOAddress = new System.Windows.Forms.Label();
            this.m_textSrcIOAddress = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_labelSectionVia = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_panelViaIPAddress = new System.Windows.Forms.Panel();
            this.m_labelViaIPAddress = new System.Windows.Forms.Label();
            this.m_ipAddressVia = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl();
            this.m_panelViaStationNumber = new System.Windows.Forms.Panel();
            this.m_labelViaStationNumber = new System.Windows.Forms.Label();
            this.m_numericUpDownViaStationNumber = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_panelViaNetworkNumber = new System.Windows.Forms.Panel();
            this.m_labelViaNetworkNumber = new System.Windows.Forms.Label();
            this.m_numericUpDownViaNetworkNumber = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_panelViaUnitType = new System.Windows.Forms.Panel();
            this.m_labelViaUnitType = new System.Windows.Forms.Label();
            this.m_comboViaUnitType = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_panelViaIOAddress = new System.Windows.Forms.Panel();
            this.m_labelViaIOAddress = new System.Windows.Forms.Label();
            this.m_textViaIOAddress = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_labelSectionDst = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_panelDstUnitType = new System.Windows.Forms.Panel();
            this.m_comboDstUnitType = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_labelDstUnitType = new System.Windows.Forms.Label();
            this.m_textDstOther = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_textDstOtherLCPU = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_textDstCCLink = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_textDstMESEthernet = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_textDstCPU = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_textDstCCLinkField = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_panelDstIPAddress = new System.Windows.Forms.Panel();
            this.m_labelDstIPAddress = new System.Windows.Forms.Label();
            this.m_ipAddressDst = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl();
            this.m_panelDstStationNumber = new System.Windows.Forms.Panel();
            this.m_labelDstStationNumber = new System.Windows.Forms.Label();
            this.m_numericUpDownDstStationNumber = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_panelDstNetworkNumber = new System.Windows.Forms.Panel();
            this.m_labelDstNetworkNumber = new System.Windows.Forms.Label();
            this.m_numericUpDownDstNetworkNumber = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_tabPageNetworkDiff = new System.Windows.Forms.TabPage();
            this.m_checkNetworkDiff = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
            this.m_panelNetworkDiff = new System.Windows.Forms.Panel();
            this.m_labelSectionRelay = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_panelRelayUnitType = new System.Windows.Forms.Panel();
            this.m_labelRelayUnitType = new System.Windows.Forms.Label();
            this.m_comboRelayUnitType = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_panelRelayIOAddress = new System.Windows.Forms.Panel();
            this.m_labelRelayIOAddress = new System.Windows.Forms.Label();
            this.m_textRelayIOAddress = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_labelSectionDiff = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_panelDiffUnitType = new System.Windows.Forms.Panel();
            this.m_labelDiffUnitType = new System.Windows.Forms.Label();
            this.m_textDiffOther = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_textDiffOtherLCPU = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_textDiffCCLink = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_textDiffCCLinkField = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_textDiffMESEthernet = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_panelDiffStationNumber = new System.Windows.Forms.Panel();
            this.m_labelDiffStationNumber = new System.Windows.Forms.Label();
            this.m_numericUpDownDiffStationNumber = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_panelDiffNetworkNumber = new System.Windows.Forms.Panel();
            this.m_labelDiffNetworkNumber = new System.Windows.Forms.Label();
            this.m_numericUpDownDiffNetworkNumber = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_panelPicture = new System.Windows.Forms.Panel();
            this.m_pictureRoute = new System.Windows.Forms.PictureBox();
            this.m_buttonCommu = new System.Windows.Forms.Button();
            this.m_toolTipAccessDeviceName = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipSrcStationNumber = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipIpAddressVia = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipViaNetworkNumber = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipViaStationNumber = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipIpAddressDst = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipDstNetworkNumber = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipDstStationNumber = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipDiffNetworkNumber = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipDiffStationNumber = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipRelayIOAddress = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipSrcIOAddress = new System.Windows.Forms.ToolTip(this.components);
            this.m_labelSectionGlobalLabel = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_checkLabelImportSource = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
            this.m_labelLabelImportSource = new System.Windows.Forms.Label();
            this.m_textImportSourcePath = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_buttonLabelImportSource = new System.Windows.Forms.Button();
            this.m_panelLabelImportSource = new System.Windows.Forms.Panel();
            this.m_panelComment.SuspendLayout();
            this.m_panelDeviceType.SuspendLayout();
            this.m_panelMultiCPU.SuspendLayout();
            this.m_tabControl.SuspendLayout();
            this.m_tabPageNetworkSame.SuspendLayout();
            this.m_panelForMelsec.SuspendLayout();
            this.m_panelNetworkSame.SuspendLayout();
            this.m_panelSrcUnitType.SuspendLayout();
            this.m_panelSrcViaMethod.SuspendLayout();
            this.m_panelSrcStationNumber.SuspendLayout();
            this.m_panelSrcIOAddress.SuspendLayout();
            this.m_panelViaIPAddress.SuspendLayout();
            this.m_panelViaStationNumber.SuspendLayout();
            this.m_panelViaNetworkNumber.SuspendLayout();
            this.m_panelViaUnitType.SuspendLayout();
            this.m_panelViaIOAddress.SuspendLayout();
            this.m_panelDstUnitType.SuspendLayout();
            this.m_panelDstIPAddress.SuspendLayout();
            this.m_panelDstStationNumber.SuspendLayout();
            this.m_panelDstNetworkNumber.SuspendLayout();
            this.m_tabPageNetworkDiff.SuspendLayout();
            this.m_panelNetworkDiff.SuspendLayout();
            this.m_panelRelayUnitType.SuspendLayout();
            this.m_panelRelayIOAddress.SuspendLayout();
            this.m_panelDiffUnitType.SuspendLayout();
            this.m_panelDiffStationNumber.SuspendLayout();
            this.m_panelDiffNetworkNumber.SuspendLayout();
            this.m_panelPicture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureRoute)).BeginInit();
            this.m_panelLabelImportSource.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelSeparator
            // 
            this.m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelSeparator.Location = new System.Drawing.Point(10, 670);
            this.m_panelSeparator.Name = "m_panelSeparator";
            this.m_panelSeparator.Size = new System.Drawing.Size(820, 1);
            this.m_panelSeparator.TabIndex = 9;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(620, 680);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(100, 40);
            this.m_buttonOK.TabIndex = 12;
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.ClickButtonOK);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(730, 680);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(100, 40);
            this.m_buttonCancel.TabIndex = 13;
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.ClickButtonCancel);
            // 
            // m_labelAccessDeviceName
            // 
            this.m_labelAccessDeviceName.Location = new System.Drawing.Point(10, 10);
            this.m_labelAccessDeviceName.Name = "m_labelAccessDeviceName";
            this.m_labelAccessDeviceName.Size = new System.Drawing.Size(120, 20);
            this.m_labelAccessDeviceName.TabIndex = 0;
            this.m_labelAccessDeviceName.Text = "XXXXXXXXXXXXXXXX";
            this.m_labelAccessDeviceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textAccessDeviceName
            // 
            this.m_textAccessDeviceName.Location = new System.Drawing.Point(130, 10);
            this.m_textAccessDeviceName.Name = "m_textAccessDeviceName";
            this.m_textAccessDeviceName.Size = new System.Drawing.Size(200, 19);
            this.m_textAccessDeviceName.TabIndex = 1;
            this.m_textAccessDeviceName.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingTextAccessDeviceName);
            this.m_textAccessDeviceName.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingTextAccessDeviceName);
            // 
            // m_panelComment
            // 
            this.m_panelComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelComment.Controls.Add(this.m_labelComment);
            this.m_panelComment.Controls.Add(this.m_textComment);
            this.m_panelComment.Location = new System.Drawing.Point(340, 10);
            this.m_panelComment.Name = "m_panelComment";
            this.m_panelComment.Size = new System.Drawing.Size(490, 20);
            this.m_panelComment.TabIndex = 2;
            // 
            // m_labelComment
            // 
            this.m_labelComment.Location = new System.Drawing.Point(0, 0);
            this.m_labelComment.Name = "m_labelComment";
            this.m_labelComment.Size = new System.Drawing.Size(60, 20);
            this.m_labelComment.TabIndex = 0;
            this.m_labelComment.Text = "XXXX";
            this.m_labelComment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textComment
            // 
            this.m_textComment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_textComment.Location = new System.Drawing.Point(60, 0);
            this.m_textComment.Name = "m_textComment";
            this.m_textComment.Size = new System.Drawing.Size(430, 19);
            this.m_textComment.TabIndex = 1;
            this.m_textComment.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingTextComment);
            this.m_textComment.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingTextComment);
            // 
            // m_labelSection
            // 
            this.m_labelSection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelSection.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSection.Location = new System.Drawing.Point(10, 40);
            this.m_labelSection.Name = "m_labelSection";
            this.m_labelSection.Size = new System.Drawing.Size(820, 20);
            this.m_labelSection.TabIndex = 3;
            this.m_labelSection.Text = "XXXXXXXX";
            this.m_labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaption
            // 
            this.m_labelCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelCaption.Location = new System.Drawing.Point(10, 70);
            this.m_labelCaption.Name = "m_labelCaption";
            this.m_labelCaption.Size = new System.Drawing.Size(820, 20);
            this.m_labelCaption.TabIndex = 4;
            this.m_labelCaption.Text = "XXXXXXXX";
            // 
            // m_panelDeviceType
            // 
            this.m_panelDeviceType.Controls.Add(this.m_labelDeviceType);
            this.m_panelDeviceType.Controls.Add(this.m_comboDeviceType);
            this.m_panelDeviceType.Location = new System.Drawing.Point(30, 100);
            this.m_panelDeviceType.Name = "m_panelDeviceType";
            this.m_panelDeviceType.Size = new System.Drawing.Size(350, 20);
            this.m_panelDeviceType.TabIndex = 5;
            // 
            // m_labelDeviceType
            // 
            this.m_labelDeviceType.Location = new System.Drawing.Point(0, 0);
            this.m_labelDeviceType.Name = "m_labelDeviceType";
            this.m_labelDeviceType.Size = new System.Drawing.Size(90, 20);
            this.m_labelDeviceType.TabIndex = 0;
            this.m_labelDeviceType.Text = "XXXXXXXX";
            this.m_labelDeviceType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_comboDeviceType
            // 
            this.m_comboDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboDeviceType.FormattingEnabled = true;
            this.m_comboDeviceType.Location = new System.Drawing.Point(90, 0);
            this.m_comboDeviceType.Name = "m_comboDeviceType";
            this.m_comboDeviceType.Size = new System.Drawing.Size(250, 20);
            this.m_comboDeviceType.TabIndex = 1;
            this.m_comboDeviceType.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingComboDeviceType);
            // 
            // m_panelMultiCPU
            // 
            this.m_panelMultiCPU.Controls.Add(this.m_labelMultiCPU);
            this.m_panelMultiCPU.Controls.Add(this.m_comboMultiCPU);
            this.m_panelMultiCPU.Location = new System.Drawing.Point(430, 100);
            this.m_panelMultiCPU.Name = "m_panelMultiCPU";
            this.m_panelMultiCPU.Size = new System.Drawing.Size(380, 20);
            this.m_panelMultiCPU.TabIndex = 6;
            // 
            // m_labelMultiCPU
            // 
            this.m_labelMultiCPU.Location = new System.Drawing.Point(0, 0);
            this.m_labelMultiCPU.Name = "m_labelMultiCPU";
            this.m_labelMultiCPU.Size = new System.Drawing.Size(130, 20);
            this.m_labelMultiCPU.TabIndex = 0;
            this.m_labelMultiCPU.Text = "XXXXXXXX";
            this.m_labelMultiCPU.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_comboMultiCPU
            // 
            this.m_comboMultiCPU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboMultiCPU.FormattingEnabled = true;
            this.m_comboMultiCPU.Location = new System.Drawing.Point(130, 0);
            this.m_comboMultiCPU.Name = "m_comboMultiCPU";
            this.m_comboMultiCPU.Size = new System.Drawing.Size(250, 20);
            this.m_comboMultiCPU.TabIndex = 1;
            this.m_comboMultiCPU.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingComboMultiCPU);
            // 
            // m_tabControl
            // 
            this.m_tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tabControl.Controls.Add(this.m_tabPageNetworkSame);
            this.m_tabControl.Controls.Add(this.m_tabPageNetworkDiff);
            this.m_tabControl.Location = new System.Drawing.Point(10, 130);
            this.m_tabControl.Name = "m_tabControl";
            this.m_tabControl.SelectedIndex = 0;
            this.m_tabControl.Size = new System.Drawing.Size(820, 330);
            this.m_tabControl.TabIndex = 7;
            this.m_tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.ChangingTabPage);
            this.m_tabControl.Click += new System.EventHandler(this.ClickTabControl);
            // 
            // m_tabPageNetworkSame
            // 
            this.m_tabPageNetworkSame.Controls.Add(this.m_panelForMelsec);
            this.m_tabPageNetworkSame.Location = new System.Drawing.Point(4, 22);
            this.m_tabPageNetworkSame.Name = "m_tabPageNetworkSame";
            this.m_tabPageNetworkSame.Size = new System.Drawing.Size(812, 304);
            this.m_tabPageNetworkSame.TabIndex = 0;
            this.m_tabPageNetworkSame.Text = "XXXXXXXX";
            // 
            // m_panelForMelsec
            // 
            this.m_panelForMelsec.Controls.Add(this.m_checkNetworkSame);
            this.m_panelForMelsec.Controls.Add(this.m_panelNetworkSame);
            this.m_panelForMelsec.Location = new System.Drawing.Point(0, 0);
            this.m_panelForMelsec.Name = "m_panelForMelsec";
            this.m_panelForMelsec.Size = new System.Drawing.Size(812, 304);
            this.m_panelForMelsec.TabIndex = 14;
            // 
            // m_checkNetworkSame
            // 
            this.m_checkNetworkSame.AutoSize = true;
            this.m_checkNetworkSame.Location = new System.Drawing.Point(10, 10);
            this.m_checkNetworkSame.Name = "m_checkNetworkSame";
            this.m_checkNetworkSame.Size = new System.Drawing.Size(80, 16);
            this.m_checkNetworkSame.TabIndex = 0;
            this.m_checkNetworkSame.Text = "XXXXXXXX";
            this.m_checkNetworkSame.UseVisualStyleBackColor = true;
            this.m_checkNetworkSame.CheckedChanged += new System.EventHandler(this.CheckedChangedCheckNetworkSame);
            // 
            // m_panelNetworkSame
            // 
            this.m_panelNetworkSame.Controls.Add(this.m_labelSectionSrc);
            this.m_panelNetworkSame.Controls.Add(this.m_panelSrcUnitType);
            this.m_panelNetworkSame.Controls.Add(this.m_panelSrcViaMethod);
            this.m_panelNetworkSame.Controls.Add(this.m_panelSrcStationNumber);
            this.m_panelNetworkSame.Controls.Add(this.m_panelSrcIOAddress);
            this.m_panelNetworkSame.Controls.Add(this.m_labelSectionVia);
            this.m_panelNetworkSame.Controls.Add(this.m_panelViaIPAddress);
            this.m_panelNetworkSame.Controls.Add(this.m_panelViaStationNumber);
            this.m_panelNetworkSame.Controls.Add(this.m_panelViaNetworkNumber);
            this.m_panelNetworkSame.Controls.Add(this.m_panelViaUnitType);
            this.m_panelNetworkSame.Controls.Add(this.m_panelViaIOAddress);
            this.m_panelNetworkSame.Controls.Add(this.m_labelSectionDst);
            this.m_panelNetworkSame.Controls.Add(this.m_panelDstUnitType);
            this.m_panelNetworkSame.Controls.Add(this.m_panelDstIPAddress);
            this.m_panelNetworkSame.Controls.Add(this.m_panelDstStationNumber);
            this.m_panelNetworkSame.Controls.Add(this.m_panelDstNetworkNumber);
            this.m_panelNetworkSame.Location = new System.Drawing.Point(10, 30);
            this.m_panelNetworkSame.Name = "m_panelNetworkSame";
            this.m_panelNetworkSame.Size = new System.Drawing.Size(790, 270);
            this.m_panelNetworkSame.TabIndex = 1;
            // 
            // m_labelSectionSrc
            // 
            this.m_labelSectionSrc.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSectionSrc.Location = new System.Drawing.Point(0, 0);
            this.m_labelSectionSrc.Name = "m_labelSectionSrc";
            this.m_labelSectionSrc.Size = new System.Drawing.Size(390, 20);
            this.m_labelSectionSrc.TabIndex = 0;
            this.m_labelSectionSrc.Text = "XXXXXXXX";
            this.m_labelSectionSrc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_panelSrcUnitType
            // 
            this.m_panelSrcUnitType.Controls.Add(this.m_labelSrcUnitType);
            this.m_panelSrcUnitType.Controls.Add(this.m_comboSrcUnitType);
            this.m_panelSrcUnitType.Location = new System.Drawing.Point(10, 30);
            this.m_panelSrcUnitType.Name = "m_panelSrcUnitType";
            this.m_panelSrcUnitType.Size = new System.Drawing.Size(370, 20);
            this.m_panelSrcUnitType.TabIndex = 1;
            // 
            // m_labelSrcUnitType
            // 
            this.m_labelSrcUnitType.Location = new System.Drawing.Point(0, 0);
            this.m_labelSrcUnitType.Name = "m_labelSrcUnitType";
            this.m_labelSrcUnitType.Size = new System.Drawing.Size(90, 20);
            this.m_labelSrcUnitType.TabIndex = 0;
            this.m_labelSrcUnitType.Text = "XXXXXXXX";
            this.m_labelSrcUnitType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_comboSrcUnitType
            // 
            this.m_comboSrcUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboSrcUnitType.FormattingEnabled = true;
            this.m_comboSrcUnitType.Location = new System.Drawing.Point(90, 0);
            this.m_comboSrcUnitType.Name = "m_comboSrcUnitType";
            this.m_comboSrcUnitType.Size = new System.Drawing.Size(280, 20);
            this.m_comboSrcUnitType.TabIndex = 1;
            this.m_comboSrcUnitType.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingComboSrcUnitType);
            // 
            // m_panelSrcViaMethod
            // 
            this.m_panelSrcViaMethod.Controls.Add(this.m_labelSrcViaMethod);
            this.m_panelSrcViaMethod.Controls.Add(this.m_comboSrcViaMethod);
            this.m_panelSrcViaMethod.Location = new System.Drawing.Point(10, 60);
            this.m_panelSrcViaMethod.Name = "m_panelSrcViaMethod";
            this.m_panelSrcViaMethod.Size = new System.Drawing.Size(370, 20);
            this.m_panelSrcViaMethod.TabIndex = 2;
            // 
            // m_labelSrcViaMethod
            // 
            this.m_labelSrcViaMethod.Location = new System.Drawing.Point(0, 0);
            this.m_labelSrcViaMethod.Name = "m_labelSrcViaMethod";
            this.m_labelSrcViaMethod.Size = new System.Drawing.Size(90, 20);
            this.m_labelSrcViaMethod.TabIndex = 0;
            this.m_labelSrcViaMethod.Text = "XXXXXXXX";
            this.m_labelSrcViaMethod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_comboSrcViaMethod
            // 
            this.m_comboSrcViaMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboSrcViaMethod.FormattingEnabled = true;
            this.m_comboSrcViaMethod.Location = new System.Drawing.Point(90, 0);
            this.m_comboSrcViaMethod.Name = "m_comboSrcViaMethod";
            this.m_comboSrcViaMethod.Size = new System.Drawing.Size(280, 20);
            this.m_comboSrcViaMethod.TabIndex = 1;
            this.m_comboSrcViaMethod.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingComboSrcViaMethod);
            // 
            // m_panelSrcStationNumber
            // 
            this.m_panelSrcStationNumber.Controls.Add(this.m_labelSrcStationNumber);
            this.m_panelSrcStationNumber.Controls.Add(this.m_numericUpDownSrcStationNumber);
            this.m_panelSrcStationNumber.Location = new System.Drawing.Point(10, 90);
            this.m_panelSrcStationNumber.Name = "m_panelSrcStationNumber";
            this.m_panelSrcStationNumber.Size = new System.Drawing.Size(370, 20);
            this.m_panelSrcStationNumber.TabIndex = 3;
            // 
            // m_labelSrcStationNumber
            // 
            this.m_labelSrcStationNumber.Location = new System.Drawing.Point(0, 0);
            this.m_labelSrcStationNumber.Name = "m_labelSrcStationNumber";
            this.m_labelSrcStationNumber.Size = new System.Drawing.Size(90, 20);
            this.m_labelSrcStationNumber.TabIndex = 0;
            this.m_labelSrcStationNumber.Text = "XXXXXXXX";
            this.m_labelSrcStationNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_numericUpDownSrcStationNumber
            // 
            this.m_numericUpDownSrcStationNumber.Location = new System.Drawing.Point(90, 0);
            this.m_numericUpDownSrcStationNumber.Name = "m_numericUpDownSrcStationNumber";
            this.m_numericUpDownSrcStationNumber.Size = new System.Drawing.Size(120, 19);
            this.m_numericUpDownSrcStationNumber.TabIndex = 1;
            this.m_numericUpDownSrcStationNumber.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingSrcStationNumber);
            this.m_numericUpDownSrcStationNumber.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingSrcStationNumber);
            this.m_numericUpDownSrcStationNumber.EnabledChanged += new System.EventHandler(this.EnabledChangedNumericUpDownSrcStationNumber);
            // 
            // m_panelSrcIOAddress
            // 
            this.m_panelSrcIOAddress.Controls.Add(this.m_labelSrcIOAddress);
            this.m_panelSrcIOAddress.Controls.Add(this.m_textSrcIOAddress);
            this.m_panelSrcIOAddress.Location = new System.Drawing.Point(10, 90);
            this.m_panelSrcIOAddress.Name = "m_panelSrcIOAddress";
            this.m_panelSrcIOAddress.Size = new System.Drawing.Size(370, 20);
            this.m_panelSrcIOAddress.TabIndex = 4;
            // 
            // m_labelSrcIOAddress
            // 
            this.m_labelSrcIOAddress.Location = new System.Drawing.Point(0, 0);
            this.m_labelSrcIOAddress.Name = "m_labelSrcIOAddress";
            this.m_labelSrcIOAddress.Size = new System.Drawing.Size(90, 20);
            this.m_labelSrcIOAddress.TabIndex = 0;
            this.m_labelSrcIOAddress.Text = "XXXXXXXX";
            this.m_labelSrcIOAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textSrcIOAddress
            // 
            this.m_textSrcIOAddress.Location = new System.Drawing.Point(90, 0);
            this.m_textSrcIOAddress.Name = "m_textSrcIOAddress";
            this.m_textSrcIOAddress.Size = new System.Drawing.Size(190, 19);
            this.m_textSrcIOAddress.TabIndex = 1;
            this.m_textSrcIOAddress.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingTextSrcIOAddress);
            this.m_textSrcIOAddress.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingTextSrcIOAddress);
            this.m_textSrcIOAddress.EnabledChanged += new System.EventHandler(this.EnabledChangedTextSrcIOAddress);
            // 
            // m_labelSectionVia
            // 
            this.m_labelSectionVia.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSectionVia.Location = new System.Drawing.Point(0, 120);
            this.m_labelSectionVia.Name = "m_labelSectionVia";
            this.m_labelSectionVia.Size = new System.Drawing.Size(390, 20);
            this.m_labelSectionVia.TabIndex = 5;
            this.m_labelSectionVia.Text = "XXXXXXXX";
            this.m_labelSectionVia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_panelViaIPAddress
            // 
            this.m_panelViaIPAddress.Controls.Add(this.m_labelViaIPAddress);
            this.m_panelViaIPAddress.Controls.Add(this.m_ipAddressVia);
            this.m_panelViaIPAddress.Location = new System.Drawing.Point(10, 150);
            this.m_panelViaIPAddress.Name = "m_panelViaIPAddress";
            this.m_panelViaIPAddress.Size = new System.Drawing.Size(370, 20);
            this.m_panelViaIPAddress.TabIndex = 6;
            // 
            // m_labelViaIPAddress
            // 
            this.m_labelViaIPAddress.Location = new System.Drawing.Point(0, 0);
            this.m_labelViaIPAddress.Name = "m_labelViaIPAddress";
            this.m_labelViaIPAddress.Size = new System.Drawing.Size(90, 20);
            this.m_labelViaIPAddress.TabIndex = 0;
            this.m_labelViaIPAddress.Text = "XXXXXXXX";
            this.m_labelViaIPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ipAddressVia
            // 
            this.m_ipAddressVia.BackColor = System.Drawing.SystemColors.Window;
            this.m_ipAddressVia.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ipAddressVia.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ipAddressVia.IPText = "...";
            this.m_ipAddressVia.Location = new System.Drawing.Point(90, 0);
            this.m_ipAddressVia.Name = "m_ipAddressVia";
            this.m_ipAddressVia.Size = new System.Drawing.Size(190, 20);
            this.m_ipAddressVia.TabIndex = 1;
            this.m_ipAddressVia.IPTextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl.IPTextValidatingEventHandler(this.IPTextValidatingIPAddressVia);
            // 
            // m_panelViaStationNumber
            // 
            this.m_panelViaStationNumber.Controls.Add(this.m_labelViaStationNumber);
            this.m_panelViaStationNumber.Controls.Add(this.m_numericUpDownViaStationNumber);
            this.m_panelViaStationNumber.Location = new System.Drawing.Point(10, 210);
            this.m_panelViaStationNumber.Name = "m_panelViaStationNumber";
            this.m_panelViaStationNumber.Size = new System.Drawing.Size(370, 20);
            this.m_panelViaStationNumber.TabIndex = 8;
            // 
            // m_labelViaStationNumber
            // 
            this.m_labelViaStationNumber.Location = new System.Drawing.Point(0, 0);
            this.m_labelViaStationNumber.Name = "m_labelViaStationNumber";
            this.m_labelViaStationNumber.Size = new System.Drawing.Size(90, 20);
            this.m_labelViaStationNumber.TabIndex = 0;
            this.m_labelViaStationNumber.Text = "XXXXXXXX";
            this.m_labelViaStationNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_numericUpDownViaStationNumber
            // 
            this.m_numericUpDownViaStationNumber.Location = new System.Drawing.Point(90, 0);
            this.m_numericUpDownViaStationNumber.Name = "m_numericUpDownViaStationNumber";
            this.m_numericUpDownViaStationNumber.Size = new System.Drawing.Size(120, 19);
            this.m_numericUpDownViaStationNumber.TabIndex = 1;
            this.m_numericUpDownViaStationNumber.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingViaStationNumber);
            this.m_numericUpDownViaStationNumber.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingViaStationNumber);
            this.m_numericUpDownViaStationNumber.EnabledChanged += new System.EventHandler(this.EnabledChangedNumericUpDownViaStationNumber);
            // 
            // m_panelViaNetworkNumber
            // 
            this.m_panelViaNetworkNumber.Controls.Add(this.m_labelViaNetworkNumber);
            this.m_panelViaNetworkNumber.Controls.Add(this.m_numericUpDownViaNetworkNumber);
            this.m_panelViaNetworkNumber.Location = new System.Drawing.Point(10, 180);
            this.m_panelViaNetworkNumber.Name = "m_panelViaNetworkNumber";
            this.m_panelViaNetworkNumber.Size = new System.Drawing.Size(370, 20);
            this.m_panelViaNetworkNumber.TabIndex = 7;
            // 
            // m_labelViaNetworkNumber
            // 
            this.m_labelViaNetworkNumber.Location = new System.Drawing.Point(0, 0);
            this.m_labelViaNetworkNumber.Name = "m_labelViaNetworkNumber";
            this.m_labelViaNetworkNumber.Size = new System.Drawing.Size(90, 20);
            this.m_labelViaNetworkNumber.TabIndex = 0;
            this.m_labelViaNetworkNumber.Text = "XXXXXXXX";
            this.m_labelViaNetworkNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_numericUpDownViaNetworkNumber
            // 
            this.m_numericUpDownViaNetworkNumber.Location = new System.Drawing.Point(90, 0);
            this.m_numericUpDownViaNetworkNumber.Name = "m_numericUpDownViaNetworkNumber";
            this.m_numericUpDownViaNetworkNumber.Size = new System.Drawing.Size(120, 19);
            this.m_numericUpDownViaNetworkNumber.TabIndex = 1;
            this.m_numericUpDownViaNetworkNumber.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingViaNetworkNumber);
            this.m_numericUpDownViaNetworkNumber.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingViaNetworkNumber);
            this.m_numericUpDownViaNetworkNumber.EnabledChanged += new System.EventHandler(this.EnabledChangedNumericUpDownViaNetworkNumber);
            // 
            // m_panelViaUnitType
            // 
            this.m_panelViaUnitType.Controls.Add(this.m_labelViaUnitType);
            this.m_panelViaUnitType.Controls.Add(this.m_comboViaUnitType);
            this.m_panelViaUnitType.Location = new System.Drawing.Point(10, 180);
            this.m_panelViaUnitType.Name = "m_panelViaUnitType";
            this.m_panelViaUnitType.Size = new System.Drawing.Size(370, 20);
            this.m_panelViaUnitType.TabIndex = 9;
            // 
            // m_labelViaUnitType
            // 
            this.m_labelViaUnitType.Location = new System.Drawing.Point(0, 0);
            this.m_labelViaUnitType.Name = "m_labelViaUnitType";
            this.m_labelViaUnitType.Size = new System.Drawing.Size(90, 20);
            this.m_labelViaUnitType.TabIndex = 0;
            this.m_labelViaUnitType.Text = "XXXXXXXX";
            this.m_labelViaUnitType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_comboViaUnitType
            // 
            this.m_comboViaUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboViaUnitType.FormattingEnabled = true;
            this.m_comboViaUnitType.Location = new System.Drawing.Point(90, 0);
            this.m_comboViaUnitType.Name = "m_comboViaUnitType";
            this.m_comboViaUnitType.Size = new System.Drawing.Size(280, 20);
            this.m_comboViaUnitType.TabIndex = 1;
            this.m_comboViaUnitType.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingComboViaUnitType);
            // 
            // m_panelViaIOAddress
            // 
            this.m_panelViaIOAddress.Controls.Add(this.m_labelViaIOAddress);
            this.m_panelViaIOAddress.Controls.Add(this.m_textViaIOAddress);
            this.m_panelViaIOAddress.Location = new System.Drawing.Point(10, 210);
            this.m_panelViaIOAddress.Name = "m_panelViaIOAddress";
            this.m_panelViaIOAddress.Size = new System.Drawing.Size(370, 20);
            this.m_panelViaIOAddress.TabIndex = 10;
            // 
            // m_labelViaIOAddress
            // 
            this.m_labelViaIOAddress.Location = new System.Drawing.Point(0, 0);
            this.m_labelViaIOAddress.Name = "m_labelViaIOAddress";
            this.m_labelViaIOAddress.Size = new System.Drawing.Size(90, 20);
            this.m_labelViaIOAddress.TabIndex = 0;
            this.m_labelViaIOAddress.Text = "XXXXXXXX";
            this.m_labelViaIOAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textViaIOAddress
            // 
            this.m_textViaIOAddress.Location = new System.Drawing.Point(90, 0);
            this.m_textViaIOAddress.Name = "m_textViaIOAddress";
            this.m_textViaIOAddress.Size = new System.Drawing.Size(190, 19);
            this.m_textViaIOAddress.TabIndex = 1;
            // 
            // m_labelSectionDst
            // 
            this.m_labelSectionDst.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSectionDst.Location = new System.Drawing.Point(400, 0);
            this.m_labelSectionDst.Name = "m_labelSectionDst";
            this.m_labelSectionDst.Size = new System.Drawing.Size(390, 20);
            this.m_labelSectionDst.TabIndex = 11;
            this.m_labelSectionDst.Text = "XXXXXXXX";
            this.m_labelSectionDst.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_panelDstUnitType
            // 
            this.m_panelDstUnitType.Controls.Add(this.m_comboDstUnitType);
            this.m_panelDstUnitType.Controls.Add(this.m_labelDstUnitType);
            this.m_panelDstUnitType.Controls.Add(this.m_textDstOther);
            this.m_panelDstUnitType.Controls.Add(this.m_textDstOtherLCPU);
            this.m_panelDstUnitType.Controls.Add(this.m_textDstCCLink);
            this.m_panelDstUnitType.Controls.Add(this.m_textDstMESEthernet);
            this.m_panelDstUnitType.Controls.Add(this.m_textDstCPU);
            this.m_panelDstUnitType.Controls.Add(this.m_textDstCCLinkField);
            this.m_panelDstUnitType.Location = new System.Drawing.Point(410, 30);
            this.m_panelDstUnitType.Name = "m_panelDstUnitType";
            this.m_panelDstUnitType.Size = new System.Drawing.Size(370, 80);
            this.m_panelDstUnitType.TabIndex = 12;
            // 
            // m_comboDstUnitType
            // 
            this.m_comboDstUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboDstUnitType.FormattingEnabled = true;
            this.m_comboDstUnitType.Location = new System.Drawing.Point(100, 0);
            this.m_comboDstUnitType.Name = "m_comboDstUnitType";
            this.m_comboDstUnitType.Size = new System.Drawing.Size(270, 20);
            this.m_comboDstUnitType.TabIndex = 7;
            this.m_comboDstUnitType.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingComboDstUnitType);
            // 
            // m_labelDstUnitType
            // 
            this.m_labelDstUnitType.Location = new System.Drawing.Point(0, 0);
            this.m_labelDstUnitType.Name = "m_labelDstUnitType";
            this.m_labelDstUnitType.Size = new System.Drawing.Size(100, 20);
            this.m_labelDstUnitType.TabIndex = 0;
            this.m_labelDstUnitType.Text = "XXXXXXXX";
            this.m_labelDstUnitType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textDstOther
            // 
            this.m_textDstOther.Location = new System.Drawing.Point(100, 0);
            this.m_textDstOther.Multiline = true;
            this.m_textDstOther.Name = "m_textDstOther";
            this.m_textDstOther.ReadOnly = true;
            this.m_textDstOther.Size = new System.Drawing.Size(270, 80);
            this.m_textDstOther.TabIndex = 1;
            // 
            // m_textDstOtherLCPU
            // 
            this.m_textDstOtherLCPU.Location = new System.Drawing.Point(100, 0);
            this.m_textDstOtherLCPU.Multiline = true;
            this.m_textDstOtherLCPU.Name = "m_textDstOtherLCPU";
            this.m_textDstOtherLCPU.ReadOnly = true;
            this.m_textDstOtherLCPU.Size = new System.Drawing.Size(270, 80);
            this.m_textDstOtherLCPU.TabIndex = 2;
            // 
            // m_textDstCCLink
            // 
            this.m_textDstCCLink.Location = new System.Drawing.Point(100, 0);
            this.m_textDstCCLink.Multiline = true;
            this.m_textDstCCLink.Name = "m_textDstCCLink";
            this.m_textDstCCLink.ReadOnly = true;
            this.m_textDstCCLink.Size = new System.Drawing.Size(270, 80);
            this.m_textDstCCLink.TabIndex = 3;
            // 
            // m_textDstMESEthernet
            // 
            this.m_textDstMESEthernet.Location = new System.Drawing.Point(100, 0);
            this.m_textDstMESEthernet.Multiline = true;
            this.m_textDstMESEthernet.Name = "m_textDstMESEthernet";
            this.m_textDstMESEthernet.ReadOnly = true;
            this.m_textDstMESEthernet.Size = new System.Drawing.Size(270, 80);
            this.m_textDstMESEthernet.TabIndex = 4;
            // 
            // m_textDstCPU
            // 
            this.m_textDstCPU.Location = new System.Drawing.Point(100, 0);
            this.m_textDstCPU.Multiline = true;
            this.m_textDstCPU.Name = "m_textDstCPU";
            this.m_textDstCPU.ReadOnly = true;
            this.m_textDstCPU.Size = new System.Drawing.Size(270, 80);
            this.m_textDstCPU.TabIndex = 5;
            // 
            // m_textDstCCLinkField
            // 
            this.m_textDstCCLinkField.Location = new System.Drawing.Point(100, 0);
            this.m_textDstCCLinkField.Multiline = true;
            this.m_textDstCCLinkField.Name = "m_textDstCCLinkField";
            this.m_textDstCCLinkField.ReadOnly = true;
            this.m_textDstCCLinkField.Size = new System.Drawing.Size(270, 80);
            this.m_textDstCCLinkField.TabIndex = 6;
            // 
            // m_panelDstIPAddress
            // 
            this.m_panelDstIPAddress.Controls.Add(this.m_labelDstIPAddress);
            this.m_panelDstIPAddress.Controls.Add(this.m_ipAddressDst);
            this.m_panelDstIPAddress.Location = new System.Drawing.Point(410, 120);
            this.m_panelDstIPAddress.Name = "m_panelDstIPAddress";
            this.m_panelDstIPAddress.Size = new System.Drawing.Size(370, 20);
            this.m_panelDstIPAddress.TabIndex = 13;
            // 
            // m_labelDstIPAddress
            // 
            this.m_labelDstIPAddress.Location = new System.Drawing.Point(0, 0);
            this.m_labelDstIPAddress.Name = "m_labelDstIPAddress";
            this.m_labelDstIPAddress.Size = new System.Drawing.Size(100, 20);
            this.m_labelDstIPAddress.TabIndex = 0;
            this.m_labelDstIPAddress.Text = "XXXXXXXX";
            this.m_labelDstIPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ipAddressDst
            // 
            this.m_ipAddressDst.BackColor = System.Drawing.SystemColors.Window;
            this.m_ipAddressDst.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ipAddressDst.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ipAddressDst.IPText = "...";
            this.m_ipAddressDst.Location = new System.Drawing.Point(100, 0);
            this.m_ipAddressDst.Name = "m_ipAddressDst";
            this.m_ipAddressDst.Size = new System.Drawing.Size(190, 20);
            this.m_ipAddressDst.TabIndex = 1;
            this.m_ipAddressDst.IPTextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.IPAddressControl.IPTextValidatingEventHandler(this.IPTextValidatingIPAddressDst);
            // 
            // m_panelDstStationNumber
            // 
            this.m_panelDstStationNumber.Controls.Add(this.m_labelDstStationNumber);
            this.m_panelDstStationNumber.Controls.Add(this.m_numericUpDownDstStationNumber);
            this.m_panelDstStationNumber.Location = new System.Drawing.Point(410, 180);
            this.m_panelDstStationNumber.Name = "m_panelDstStationNumber";
            this.m_panelDstStationNumber.Size = new System.Drawing.Size(370, 20);
            this.m_panelDstStationNumber.TabIndex = 15;
            // 
            // m_labelDstStationNumber
            // 
            this.m_labelDstStationNumber.Location = new System.Drawing.Point(0, 0);
            this.m_labelDstStationNumber.Name = "m_labelDstStationNumber";
            this.m_labelDstStationNumber.Size = new System.Drawing.Size(100, 20);
            this.m_labelDstStationNumber.TabIndex = 0;
            this.m_labelDstStationNumber.Text = "XXXXXXXX";
            this.m_labelDstStationNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_numericUpDownDstStationNumber
            // 
            this.m_numericUpDownDstStationNumber.Location = new System.Drawing.Point(100, 0);
            this.m_numericUpDownDstStationNumber.Name = "m_numericUpDownDstStationNumber";
            this.m_numericUpDownDstStationNumber.Size = new System.Drawing.Size(120, 19);
            this.m_numericUpDownDstStationNumber.TabIndex = 1;
            this.m_numericUpDownDstStationNumber.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingDstStationNumber);
            this.m_numericUpDownDstStationNumber.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingDstStationNumber);
            this.m_numericUpDownDstStationNumber.EnabledChanged += new System.EventHandler(this.EnabledChangedNumericUpDownDstStationNumber);
            // 
            // m_panelDstNetworkNumber
            // 
            this.m_panelDstNetworkNumber.Controls.Add(this.m_labelDstNetworkNumber);
            this.m_panelDstNetworkNumber.Controls.Add(this.m_numericUpDownDstNetworkNumber);
            this.m_panelDstNetworkNumber.Location = new System.Drawing.Point(410, 150);
            this.m_panelDstNetworkNumber.Name = "m_panelDstNetworkNumber";
            this.m_panelDstNetworkNumber.Size = new System.Drawing.Size(370, 20);
            this.m_panelDstNetworkNumber.TabIndex = 14;
            // 
            // m_labelDstNetworkNumber
            // 
            this.m_labelDstNetworkNumber.Location = new System.Drawing.Point(0, 0);
            this.m_labelDstNetworkNumber.Name = "m_labelDstNetworkNumber";
            this.m_labelDstNetworkNumber.Size = new System.Drawing.Size(100, 20);
            this.m_labelDstNetworkNumber.TabIndex = 0;
            this.m_labelDstNetworkNumber.Text = "XXXXXXXX";
            this.m_labelDstNetworkNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_numericUpDownDstNetworkNumber
            // 
            this.m_numericUpDownDstNetworkNumber.Location = new System.Drawing.Point(100, 0);
            this.m_numericUpDownDstNetworkNumber.Name = "m_numericUpDownDstNetworkNumber";
            this.m_numericUpDownDstNetworkNumber.Size = new System.Drawing.Size(120, 19);
            this.m_numericUpDownDstNetworkNumber.TabIndex = 1;
            this.m_numericUpDownDstNetworkNumber.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingDstNetworkNumber);
            this.m_numericUpDownDstNetworkNumber.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingDstNetworkNumber);
            this.m_numericUpDownDstNetworkNumber.EnabledChanged += new System.EventHandler(this.EnabledChangedNumericUpDownDstNetworkNumber);
            // 
            // m_tabPageNetworkDiff
            // 
            this.m_tabPageNetworkDiff.Controls.Add(this.m_checkNetworkDiff);
            this.m_tabPageNetworkDiff.Controls.Add(this.m_panelNetworkDiff);
            this.m_tabPageNetworkDiff.Location = new System.Drawing.Point(4, 22);
            this.m_tabPageNetworkDiff.Name = "m_tabPageNetworkDiff";
            this.m_tabPageNetworkDiff.Size = new System.Drawing.Size(812, 304);
            this.m_tabPageNetworkDiff.TabIndex = 1;
            this.m_tabPageNetworkDiff.Text = "XXXXXXXX";
            // 
            // m_checkNetworkDiff
            // 
            this.m_checkNetworkDiff.AutoSize = true;
            this.m_checkNetworkDiff.Location = new System.Drawing.Point(10, 10);
            this.m_checkNetworkDiff.Name = "m_checkNetworkDiff";
            this.m_checkNetworkDiff.Size = new System.Drawing.Size(80, 16);
            this.m_checkNetworkDiff.TabIndex = 0;
            this.m_checkNetworkDiff.Text = "XXXXXXXX";
            this.m_checkNetworkDiff.UseVisualStyleBackColor = true;
            this.m_checkNetworkDiff.CheckedChanged += new System.EventHandler(this.CheckedChangedCheckNetworkDiff);
            // 
            // m_panelNetworkDiff
            // 
            this.m_panelNetworkDiff.Controls.Add(this.m_labelSectionRelay);
            this.m_panelNetworkDiff.Controls.Add(this.m_panelRelayUnitType);
            this.m_panelNetworkDiff.Controls.Add(this.m_panelRelayIOAddress);
            this.m_panelNetworkDiff.Controls.Add(this.m_labelSectionDiff);
            this.m_panelNetworkDiff.Controls.Add(this.m_panelDiffUnitType);
            this.m_panelNetworkDiff.Controls.Add(this.m_panelDiffStationNumber);
            this.m_panelNetworkDiff.Controls.Add(this.m_panelDiffNetworkNumber);
            this.m_panelNetworkDiff.Location = new System.Drawing.Point(10, 30);
            this.m_panelNetworkDiff.Name = "m_panelNetworkDiff";
            this.m_panelNetworkDiff.Size = new System.Drawing.Size(790, 270);
            this.m_panelNetworkDiff.TabIndex = 1;
            // 
            // m_labelSectionRelay
            // 
            this.m_labelSectionRelay.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSectionRelay.Location = new System.Drawing.Point(0, 0);
            this.m_labelSectionRelay.Name = "m_labelSectionRelay";
            this.m_labelSectionRelay.Size = new System.Drawing.Size(390, 20);
            this.m_labelSectionRelay.TabIndex = 0;
            this.m_labelSectionRelay.Text = "XXXXXXXX";
            this.m_labelSectionRelay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_panelRelayUnitType
            // 
            this.m_panelRelayUnitType.Controls.Add(this.m_labelRelayUnitType);
            this.m_panelRelayUnitType.Controls.Add(this.m_comboRelayUnitType);
            this.m_panelRelayUnitType.Location = new System.Drawing.Point(10, 30);
            this.m_panelRelayUnitType.Name = "m_panelRelayUnitType";
            this.m_panelRelayUnitType.Size = new System.Drawing.Size(370, 20);
            this.m_panelRelayUnitType.TabIndex = 1;
            // 
            // m_labelRelayUnitType
            // 
            this.m_labelRelayUnitType.Location = new System.Drawing.Point(0, 0);
            this.m_labelRelayUnitType.Name = "m_labelRelayUnitType";
            this.m_labelRelayUnitType.Size = new System.Drawing.Size(90, 20);
            this.m_labelRelayUnitType.TabIndex = 0;
            this.m_labelRelayUnitType.Text = "XXXXXXXX";
            this.m_labelRelayUnitType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_comboRelayUnitType
            // 
            this.m_comboRelayUnitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboRelayUnitType.FormattingEnabled = true;
            this.m_comboRelayUnitType.Location = new System.Drawing.Point(90, 0);
            this.m_comboRelayUnitType.Name = "m_comboRelayUnitType";
            this.m_comboRelayUnitType.Size = new System.Drawing.Size(280, 20);
            this.m_comboRelayUnitType.TabIndex = 1;
            this.m_comboRelayUnitType.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingComboRelayUnitType);
            // 
            // m_panelRelayIOAddress
            // 
            this.m_panelRelayIOAddress.Controls.Add(this.m_labelRelayIOAddress);
            this.m_panelRelayIOAddress.Controls.Add(this.m_textRelayIOAddress);
            this.m_panelRelayIOAddress.Location = new System.Drawing.Point(10, 60);
            this.m_panelRelayIOAddress.Name = "m_panelRelayIOAddress";
            this.m_panelRelayIOAddress.Size = new System.Drawing.Size(370, 20);
            this.m_panelRelayIOAddress.TabIndex = 2;
            // 
            // m_labelRelayIOAddress
            // 
            this.m_labelRelayIOAddress.Location = new System.Drawing.Point(0, 0);
            this.m_labelRelayIOAddress.Name = "m_labelRelayIOAddress";
            this.m_labelRelayIOAddress.Size = new System.Drawing.Size(90, 20);
            this.m_labelRelayIOAddress.TabIndex = 0;
            this.m_labelRelayIOAddress.Text = "XXXXXXXX";
            this.m_labelRelayIOAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textRelayIOAddress
            // 
            this.m_textRelayIOAddress.Location = new System.Drawing.Point(90, 0);
            this.m_textRelayIOAddress.Name = "m_textRelayIOAddress";
            this.m_textRelayIOAddress.Size = new System.Drawing.Size(190, 19);
            this.m_textRelayIOAddress.TabIndex = 1;
            this.m_textRelayIOAddress.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingTextRelayIOAddress);
            this.m_textRelayIOAddress.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingTextRelayIOAddress);
            this.m_textRelayIOAddress.EnabledChanged += new System.EventHandler(this.EnabledChangedTextRelayIOAddress);
            // 
            // m_labelSectionDiff
            // 
            this.m_labelSectionDiff.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSectionDiff.Location = new System.Drawing.Point(400, 0);
            this.m_labelSectionDiff.Name = "m_labelSectionDiff";
            this.m_labelSectionDiff.Size = new System.Drawing.Size(390, 20);
            this.m_labelSectionDiff.TabIndex = 3;
            this.m_labelSectionDiff.Text = "XXXXXXXX";
            this.m_labelSectionDiff.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_panelDiffUnitType
            // 
            this.m_panelDiffUnitType.Controls.Add(this.m_labelDiffUnitType);
            this.m_panelDiffUnitType.Controls.Add(this.m_textDiffOther);
            this.m_panelDiffUnitType.Controls.Add(this.m_textDiffOtherLCPU);
            this.m_panelDiffUnitType.Controls.Add(this.m_textDiffCCLink);
            this.m_panelDiffUnitType.Controls.Add(this.m_textDiffCCLinkField);
            this.m_panelDiffUnitType.Controls.Add(this.m_textDiffMESEthernet);
            this.m_panelDiffUnitType.Location = new System.Drawing.Point(410, 30);
            this.m_panelDiffUnitType.Name = "m_panelDiffUnitType";
            this.m_panelDiffUnitType.Size = new System.Drawing.Size(370, 80);
            this.m_panelDiffUnitType.TabIndex = 4;
            // 
            // m_labelDiffUnitType
            // 
            this.m_labelDiffUnitType.Location = new System.Drawing.Point(0, 0);
            this.m_labelDiffUnitType.Name = "m_labelDiffUnitType";
            this.m_labelDiffUnitType.Size = new System.Drawing.Size(100, 20);
            this.m_labelDiffUnitType.TabIndex = 0;
            this.m_labelDiffUnitType.Text = "XXXXXXXX";
            this.m_labelDiffUnitType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textDiffOther
            // 
            this.m_textDiffOther.Location = new System.Drawing.Point(100, 0);
            this.m_textDiffOther.Multiline = true;
            this.m_textDiffOther.Name = "m_textDiffOther";
            this.m_textDiffOther.ReadOnly = true;
            this.m_textDiffOther.Size = new System.Drawing.Size(270, 80);
            this.m_textDiffOther.TabIndex = 1;
            // 
            // m_textDiffOtherLCPU
            // 
            this.m_textDiffOtherLCPU.Location = new System.Drawing.Point(100, 0);
            this.m_textDiffOtherLCPU.Multiline = true;
            this.m_textDiffOtherLCPU.Name = "m_textDiffOtherLCPU";
            this.m_textDiffOtherLCPU.ReadOnly = true;
            this.m_textDiffOtherLCPU.Size = new System.Drawing.Size(270, 80);
            this.m_textDiffOtherLCPU.TabIndex = 2;
            // 
            // m_textDiffCCLink
            // 
            this.m_textDiffCCLink.Location = new System.Drawing.Point(100, 0);
            this.m_textDiffCCLink.Multiline = true;
            this.m_textDiffCCLink.Name = "m_textDiffCCLink";
            this.m_textDiffCCLink.ReadOnly = true;
            this.m_textDiffCCLink.Size = new System.Drawing.Size(270, 80);
            this.m_textDiffCCLink.TabIndex = 3;
            // 
            // m_textDiffCCLinkField
            // 
            this.m_textDiffCCLinkField.Location = new System.Drawing.Point(100, 0);
            this.m_textDiffCCLinkField.Multiline = true;
            this.m_textDiffCCLinkField.Name = "m_textDiffCCLinkField";
            this.m_textDiffCCLinkField.ReadOnly = true;
            this.m_textDiffCCLinkField.Size = new System.Drawing.Size(270, 80);
            this.m_textDiffCCLinkField.TabIndex = 4;
            // 
            // m_textDiffMESEthernet
            // 
            this.m_textDiffMESEthernet.Location = new System.Drawing.Point(100, 0);
            this.m_textDiffMESEthernet.Multiline = true;
            this.m_textDiffMESEthernet.Name = "m_textDiffMESEthernet";
            this.m_textDiffMESEthernet.ReadOnly = true;
            this.m_textDiffMESEthernet.Size = new System.Drawing.Size(270, 80);
            this.m_textDiffMESEthernet.TabIndex = 5;
            // 
            // m_panelDiffStationNumber
            // 
            this.m_panelDiffStationNumber.Controls.Add(this.m_labelDiffStationNumber);
            this.m_panelDiffStationNumber.Controls.Add(this.m_numericUpDownDiffStationNumber);
            this.m_panelDiffStationNumber.Location = new System.Drawing.Point(410, 150);
            this.m_panelDiffStationNumber.Name = "m_panelDiffStationNumber";
            this.m_panelDiffStationNumber.Size = new System.Drawing.Size(370, 20);
            this.m_panelDiffStationNumber.TabIndex = 6;
            // 
            // m_labelDiffStationNumber
            // 
            this.m_labelDiffStationNumber.Location = new System.Drawing.Point(0, 0);
            this.m_labelDiffStationNumber.Name = "m_labelDiffStationNumber";
            this.m_labelDiffStationNumber.Size = new System.Drawing.Size(100, 20);
            this.m_labelDiffStationNumber.TabIndex = 0;
            this.m_labelDiffStationNumber.Text = "XXXXXXXX";
            this.m_labelDiffStationNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_numericUpDownDiffStationNumber
            // 
            this.m_numericUpDownDiffStationNumber.Location = new System.Drawing.Point(100, 0);
            this.m_numericUpDownDiffStationNumber.Name = "m_numericUpDownDiffStationNumber";
            this.m_numericUpDownDiffStationNumber.Size = new System.Drawing.Size(120, 19);
            this.m_numericUpDownDiffStationNumber.TabIndex = 1;
            this.m_numericUpDownDiffStationNumber.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingDiffStationNumber);
            this.m_numericUpDownDiffStationNumber.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingDiffStationNumber);
            this.m_numericUpDownDiffStationNumber.EnabledChanged += new System.EventHandler(this.EnabledChangedNumericUpDownDiffStationNumber);
            // 
            // m_panelDiffNetworkNumber
            // 
            this.m_panelDiffNetworkNumber.Controls.Add(this.m_labelDiffNetworkNumber);
            this.m_panelDiffNetworkNumber.Controls.Add(this.m_numericUpDownDiffNetworkNumber);
            this.m_panelDiffNetworkNumber.Location = new System.Drawing.Point(410, 120);
            this.m_panelDiffNetworkNumber.Name = "m_panelDiffNetworkNumber";
            this.m_panelDiffNetworkNumber.Size = new System.Drawing.Size(370, 20);
            this.m_panelDiffNetworkNumber.TabIndex = 5;
            // 
            // m_labelDiffNetworkNumber
            // 
            this.m_labelDiffNetworkNumber.Location = new System.Drawing.Point(0, 0);
            this.m_labelDiffNetworkNumber.Name = "m_labelDiffNetworkNumber";
            this.m_labelDiffNetworkNumber.Size = new System.Drawing.Size(100, 20);
            this.m_labelDiffNetworkNumber.TabIndex = 0;
            this.m_labelDiffNetworkNumber.Text = "XXXXXXXX";
            this.m_labelDiffNetworkNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_numericUpDownDiffNetworkNumber
            // 
            this.m_numericUpDownDiffNetworkNumber.Location = new System.Drawing.Point(100, 0);
            this.m_numericUpDownDiffNetworkNumber.Name = "m_numericUpDownDiffNetworkNumber";
            this.m_numericUpDownDiffNetworkNumber.Size = new System.Drawing.Size(120, 19);
            this.m_numericUpDownDiffNetworkNumber.TabIndex = 1;
            this.m_numericUpDownDiffNetworkNumber.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingDiffNetworkNumber);
            this.m_numericUpDownDiffNetworkNumber.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingDiffNetworkNumber);
            this.m_numericUpDownDiffNetworkNumber.EnabledChanged += new System.EventHandler(this.EnabledChangedNumericUpDownDiffNetworkNumber);
            // 
            // m_panelPicture
            // 
            this.m_panelPicture.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelPicture.BackColor = System.Drawing.Color.White;
            this.m_panelPicture.Controls.Add(this.m_pictureRoute);
            this.m_panelPicture.Location = new System.Drawing.Point(10, 470);
            this.m_panelPicture.Name = "m_panelPicture";
            this.m_panelPicture.Size = new System.Drawing.Size(820, 120);
            this.m_panelPicture.TabIndex = 8;
            // 
            // m_pictureRoute
            // 
            this.m_pictureRoute.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pictureRoute.Location = new System.Drawing.Point(10, 10);
            this.m_pictureRoute.Name = "m_pictureRoute";
            this.m_pictureRoute.Size = new System.Drawing.Size(800, 100);
            this.m_pictureRoute.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_pictureRoute.TabIndex = 0;
            this.m_pictureRoute.TabStop = false;
            // 
            // m_buttonCommu
            // 
            this.m_buttonCommu.Location = new System.Drawing.Point(10, 680);
            this.m_buttonCommu.Name = "m_buttonCommu";
            this.m_buttonCommu.Size = new System.Drawing.Size(100, 40);
            this.m_buttonCommu.TabIndex = 11;
            this.m_buttonCommu.UseVisualStyleBackColor = true;
            this.m_buttonCommu.Click += new System.EventHandler(this.ClickButtonCommu);
            // 
            // m_toolTipAccessDeviceName
            // 
            this.m_toolTipAccessDeviceName.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipAccessDeviceName.IsBalloon = true;
            this.m_toolTipAccessDeviceName.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipSrcStationNumber
            // 
            this.m_toolTipSrcStationNumber.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipSrcStationNumber.IsBalloon = true;
            this.m_toolTipSrcStationNumber.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipIpAddressVia
            // 
            this.m_toolTipIpAddressVia.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipIpAddressVia.IsBalloon = true;
            this.m_toolTipIpAddressVia.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipViaNetworkNumber
            // 
            this.m_toolTipViaNetworkNumber.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipViaNetworkNumber.IsBalloon = true;
            this.m_toolTipViaNetworkNumber.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipViaStationNumber
            // 
            this.m_toolTipViaStationNumber.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipViaStationNumber.IsBalloon = true;
            this.m_toolTipViaStationNumber.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipIpAddressDst
            // 
            this.m_toolTipIpAddressDst.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipIpAddressDst.IsBalloon = true;
            this.m_toolTipIpAddressDst.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipDstNetworkNumber
            // 
            this.m_toolTipDstNetworkNumber.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipDstNetworkNumber.IsBalloon = true;
            this.m_toolTipDstNetworkNumber.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipDstStationNumber
            // 
            this.m_toolTipDstStationNumber.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipDstStationNumber.IsBalloon = true;
            this.m_toolTipDstStationNumber.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipDiffNetworkNumber
            // 
            this.m_toolTipDiffNetworkNumber.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipDiffNetworkNumber.IsBalloon = true;
            this.m_toolTipDiffNetworkNumber.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipDiffStationNumber
            // 
            this.m_toolTipDiffStationNumber.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipDiffStationNumber.IsBalloon = true;
            this.m_toolTipDiffStationNumber.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipRelayIOAddress
            // 
            this.m_toolTipRelayIOAddress.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipRelayIOAddress.IsBalloon = true;
            this.m_toolTipRelayIOAddress.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipSrcIOAddress
            // 
            this.m_toolTipSrcIOAddress.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipSrcIOAddress.IsBalloon = true;
            this.m_toolTipSrcIOAddress.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_labelSectionGlobalLabel
            // 
            this.m_labelSectionGlobalLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_labelSectionGlobalLabel.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Optional;
            this.m_labelSectionGlobalLabel.Location = new System.Drawing.Point(10, 605);
            this.m_labelSectionGlobalLabel.Name = "m_labelSectionGlobalLabel";
            this.m_labelSectionGlobalLabel.Size = new System.Drawing.Size(820, 20);
            this.m_labelSectionGlobalLabel.TabIndex = 0;
            this.m_labelSectionGlobalLabel.Text = "XXXXXXXX";
            this.m_labelSectionGlobalLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_checkLabelImportSource
            // 
            this.m_checkLabelImportSource.AutoSize = true;
            this.m_checkLabelImportSource.Location = new System.Drawing.Point(6, 3);
            this.m_checkLabelImportSource.Name = "m_checkLabelImportSource";
            this.m_checkLabelImportSource.Size = new System.Drawing.Size(80, 16);
            this.m_checkLabelImportSource.TabIndex = 1;
            this.m_checkLabelImportSource.Text = "XXXXXXXX";
            this.m_checkLabelImportSource.UseVisualStyleBackColor = true;
            this.m_checkLabelImportSource.CheckedChanged += new System.EventHandler(this.CheckedChangedCheckLabelImportSource);
            // 
            // m_labelLabelImportSource
            // 
            this.m_labelLabelImportSource.Location = new System.Drawing.Point(20, 21);
            this.m_labelLabelImportSource.Name = "m_labelLabelImportSource";
            this.m_labelLabelImportSource.Size = new System.Drawing.Size(332, 18);
            this.m_labelLabelImportSource.TabIndex = 0;
            this.m_labelLabelImportSource.Text = "XXXXXXXX";
            this.m_labelLabelImportSource.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textImportSourcePath
            // 
            this.m_textImportSourcePath.Location = new System.Drawing.Point(358, 19);
            this.m_textImportSourcePath.Name = "m_textImportSourcePath";
            this.m_textImportSourcePath.ReadOnly = true;
            this.m_textImportSourcePath.Size = new System.Drawing.Size(412, 19);
            this.m_textImportSourcePath.TabIndex = 2;
            // 
            // m_buttonLabelImportSource
            // 
            this.m_buttonLabelImportSource.Location = new System.Drawing.Point(776, 19);
            this.m_buttonLabelImportSource.Name = "m_buttonLabelImportSource";
            this.m_buttonLabelImportSource.Size = new System.Drawing.Size(40, 20);
            this.m_buttonLabelImportSource.TabIndex = 3;
            this.m_buttonLabelImportSource.UseVisualStyleBackColor = true;
            this.m_buttonLabelImportSource.Click += new System.EventHandler(this.ClickButtonLabelImportSource);
            // 
            // m_panelLabelImportSource
            // 
            this.m_panelLabelImportSource.Controls.Add(this.m_buttonLabelImportSource);
            this.m_panelLabelImportSource.Controls.Add(this.m_textImportSourcePath);
            this.m_panelLabelImportSource.Controls.Add(this.m_checkLabelImportSource);
            this.m_panelLabelImportSource.Controls.Add(this.m_labelLabelImportSource);
            this.m_panelLabelImportSource.Location = new System.Drawing.Point(14, 628);
            this.m_panelLabelImportSource.Name = "m_panelLabelImportSource";
            this.m_panelLabelImportSource.Size = new System.Drawing.Size(816, 39);
            this.m_panelLabelImportSource.TabIndex = 10;
            // 
            // AccessDeviceSettingControl
            // 
            this.Controls.Add(this.m_labelSectionGlobalLabel);
            this.Controls.Add(this.m_buttonCommu);
            this.Controls.Add(this.m_panelSeparator);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_labelAccessDeviceName);
            this.Controls.Add(this.m_textAccessDeviceName);
            this.Controls.Add(this.m_panelComment);
            this.Controls.Add(this.m_labelSection);
            this.Controls.Add(this.m_labelCaption);
            this.Controls.Add(this.m_panelDeviceType);
            this.Controls.Add(this.m_panelMultiCPU);
            this.Controls.Add(this.m_tabControl);
            this.Controls.Add(this.m_panelPicture);
            this.Controls.Add(this.m_panelLabelImportSource);
            this.Name = "AccessDeviceSettingControl";
            this.Size = new System.Drawing.Size(840, 730);
            this.m_panelComment.ResumeLayout(false);
            this.m_panelComment.PerformLayout();
            this.m_panelDeviceType.ResumeLayout(false);
            this.m_panelMultiCPU.ResumeLayout(false);
            this.m_tabControl.ResumeLayout(false);
            this.m_tabPageNetworkSame.ResumeLayout(false);
            this.m_panelForMelsec.ResumeLayout(false);
            this.m_panelForMelsec.PerformLayout();
            this.m_panelNetworkSame.ResumeLayout(false);
            this.m_panelSrcUnitType.ResumeLayout(false);
            this.m_panelSrcViaMethod.ResumeLayout(false);
            this.m_panelSrcStationNumber.ResumeLayout(false);
            this.m_panelSrcStationNumber.PerformLayout();
            this.m_panelSrcIOAddress.ResumeLayout(false);
            this.m_panelSrcIOAddress.PerformLayout();
            this.m_panelViaIPAddress.ResumeLayout(false);
            this.m_panelViaStationNumber.ResumeLayout(false);
            this.m_panelViaStationNumber.PerformLayout();
            this.m_panelViaNetworkNumber.ResumeLayout(false);
            this.m_panelViaNetworkNumber.PerformLayout();
            this.m_panelViaUnitType.ResumeLayout(false);
            this.m_panelViaIOAddress.ResumeLayout(false);
            this.m_panelViaIOAddress.PerformLayout();
            this.m_panelDstUnitType.ResumeLayout(false);
            this.m_panelDstUnitType.PerformLayout();
            this.m_panelDstIPAddress.ResumeLayout(false);
            this.m_panelDstStationNumber.ResumeLayout(false);
            this.m_panelDstStationNumber.PerformLayout();
            this.m_panelDstNetworkNumber.ResumeLayout(false);
            this.m_panelDstNetworkNumber.PerformLayout();
            this.m_tabPageNetworkDiff.ResumeLayout(false);
            this.m_tabPageNetworkDiff.PerformLayout();
            this.m_panelNetworkDiff.ResumeLayout(false);
            this.m_panelRelayUnitType.ResumeLayout(false);
            this.m_panelRelayIOAddress.ResumeLayout(false);
            this.m_panelRelayIOAddress.PerformLayout();
            this.m_panelDiffUnitType.ResumeLayout(false);
            this.m_panelDiffUnitType.PerformLayout();
            this.m_panelDiffStationNumber.ResumeLayout(false);
            this.m_panelDiffStationNumber.PerformLayout();
            this.m_panelDiffNetworkNumber.ResumeLayout(false);
            this.m_panelDiffNetworkNumber.PerformLayout();
            this.m_panelPicture.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureRoute)).EndInit();
            this.m_panelLabelImportSource.ResumeLayout(false);
            this.m_panelLabelImportSource.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
