using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessServer
{
    partial class AccessServerSettingControl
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
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_panelSeparator = new System.Windows.Forms.Panel();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_labelAccessServerName = new System.Windows.Forms.Label();
            this.m_textAccessServerName = new CustomTextBox();
            this.m_labelComment = new System.Windows.Forms.Label();
            this.m_textComment = new CustomTextBox();
            this.m_labelSectionType = new GroupTitleLabel();
            this.m_labelCaptionType = new System.Windows.Forms.Label();
            this.m_labelServerType = new System.Windows.Forms.Label();
            this.m_comboServerType = new CustomComboBox();
            this.m_labelIPAddress = new System.Windows.Forms.Label();
            this.m_ipAddress = new IPAddressControl();
            this.m_labelPortNo = new System.Windows.Forms.Label();
            this.m_numericUpDownPortNo = new CustomTextBox();
            this.m_labelTimeout = new System.Windows.Forms.Label();
            this.m_numericUpDownTimeout = new CustomTextBox();
            this.m_labelTimeoutUnit = new System.Windows.Forms.Label();
            this.m_labelSectionDetail = new GroupTitleLabel();
            this.m_labelCaptionDetailDB = new System.Windows.Forms.Label();
            this.m_labelCaptionDetailApp = new System.Windows.Forms.Label();
            this.m_labelDataSourceName = new System.Windows.Forms.Label();
            this.m_textDataSourceName = new CustomTextBox();
            this.m_labelUserName = new System.Windows.Forms.Label();
            this.m_textUserName = new CustomTextBox();
            this.m_labelPassword = new System.Windows.Forms.Label();
            this.m_textPassword = new CustomTextBox();
            this.m_labelDBType = new System.Windows.Forms.Label();
            this.m_comboDBType = new CustomComboBox();
            this.m_labelSectionNotice = new GroupTitleLabel();
            this.m_labelNotice = new System.Windows.Forms.Label();
            this.m_textNotice = new CustomTextBox();
            this.m_buttonNotice = new System.Windows.Forms.Button();
            this.m_panelServer = new System.Windows.Forms.Panel();
            this.m_pictureDB = new System.Windows.Forms.PictureBox();
            this.m_pictureApp = new System.Windows.Forms.PictureBox();
            this.m_panelDBNote = new System.Windows.Forms.Panel();
            this.m_labelCaptionDatabaseType = new System.Windows.Forms.Label();
            this.m_buttonCommu = new System.Windows.Forms.Button();
            this.m_toolTipAccessServerName = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipIPAddress = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipPortNo = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipTimeout = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipDataSourceName = new System.Windows.Forms.ToolTip(this.components);
            this.m_labelDBTimeout = new System.Windows.Forms.Label();
            this.m_numericUpDownDBTimeout = new CustomTextBox();
            this.m_labelDBTimeoutUnit = new System.Windows.Forms.Label();
            this.m_labelAccessType = new System.Windows.Forms.Label();
            this.m_comboAccessType = new CustomComboBox();
            this.m_labelServiceDatabaseName = new System.Windows.Forms.Label();
            this.m_toolTipDBType = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipDBTimeout = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipAccessType = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipServiceDBName = new System.Windows.Forms.ToolTip(this.components);
            this.m_panelServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureDB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureApp)).BeginInit();
            this.m_panelDBNote.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelSeparator
            // 
            this.m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelSeparator.Location = new System.Drawing.Point(10, 600);
            this.m_panelSeparator.Name = "m_panelSeparator";
            this.m_panelSeparator.Size = new System.Drawing.Size(730, 1);
            this.m_panelSeparator.TabIndex = 0;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(530, 610);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(100, 40);
            this.m_buttonOK.TabIndex = 16;
            this.m_buttonOK.Click += new System.EventHandler(this.ClickButtonOK);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(640, 610);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(100, 40);
            this.m_buttonCancel.TabIndex = 17;
            this.m_buttonCancel.Click += new System.EventHandler(this.ClickButtonCancel);
            // 
            // m_labelAccessServerName
            // 
            this.m_labelAccessServerName.Location = new System.Drawing.Point(10, 10);
            this.m_labelAccessServerName.Name = "m_labelAccessServerName";
            this.m_labelAccessServerName.Size = new System.Drawing.Size(120, 20);
            this.m_labelAccessServerName.TabIndex = 0;
            this.m_labelAccessServerName.Text = "XXXXXXXXXXXXXXXX";
            this.m_labelAccessServerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textAccessServerName
            // 
            this.m_textAccessServerName.Location = new System.Drawing.Point(130, 10);
            this.m_textAccessServerName.Name = "m_textAccessServerName";
            this.m_textAccessServerName.Size = new System.Drawing.Size(200, 19);
            this.m_textAccessServerName.TabIndex = 1;
            this.m_textAccessServerName.TextChanging += new CustomTextBox.TextChangingEventHandler(this.TextChangingTextBoxAccessServerName);
            this.m_textAccessServerName.TextValidating += new CustomTextBox.TextValidatingEventHandler(this.TextValidatingTextBoxAccessServerName);
            // 
            // m_labelComment
            // 
            this.m_labelComment.Location = new System.Drawing.Point(340, 10);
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
            this.m_textComment.Location = new System.Drawing.Point(400, 10);
            this.m_textComment.Name = "m_textComment";
            this.m_textComment.Size = new System.Drawing.Size(340, 19);
            this.m_textComment.TabIndex = 2;
            this.m_textComment.TextChanging += new CustomTextBox.TextChangingEventHandler(this.TextChangingTextBoxComment);
            this.m_textComment.TextValidating += new CustomTextBox.TextValidatingEventHandler(this.TextValidatingTextBoxComment);
            // 
            // m_labelSectionType
            // 
            this.m_labelSectionType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelSectionType.GroupTitleKind = GroupTitleKind.Necessary;
            this.m_labelSectionType.Location = new System.Drawing.Point(10, 40);
            this.m_labelSectionType.Name = "m_labelSectionType";
            this.m_labelSectionType.Size = new System.Drawing.Size(730, 20);
            this.m_labelSectionType.TabIndex = 0;
            this.m_labelSectionType.Text = "XXXXXXXX";
            this.m_labelSectionType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaptionType
            // 
            this.m_labelCaptionType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelCaptionType.Location = new System.Drawing.Point(10, 70);
            this.m_labelCaptionType.Name = "m_labelCaptionType";
            this.m_labelCaptionType.Size = new System.Drawing.Size(540, 20);
            this.m_labelCaptionType.TabIndex = 0;
            this.m_labelCaptionType.Text = "XXXXXXXX";
            // 
            // m_labelServerType
            // 
            this.m_labelServerType.Location = new System.Drawing.Point(30, 100);
            this.m_labelServerType.Name = "m_labelServerType";
            this.m_labelServerType.Size = new System.Drawing.Size(185, 20);
            this.m_labelServerType.TabIndex = 0;
            this.m_labelServerType.Text = "XXXXXXXX";
            this.m_labelServerType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_comboServerType
            // 
            this.m_comboServerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboServerType.FormattingEnabled = true;
            this.m_comboServerType.Location = new System.Drawing.Point(215, 100);
            this.m_comboServerType.Name = "m_comboServerType";
            this.m_comboServerType.Size = new System.Drawing.Size(200, 20);
            this.m_comboServerType.TabIndex = 3;
            this.m_comboServerType.SelectionChanging += new CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingComboBoxServerType);
            // 
            // m_labelIPAddress
            // 
            this.m_labelIPAddress.Location = new System.Drawing.Point(30, 160);
            this.m_labelIPAddress.Name = "m_labelIPAddress";
            this.m_labelIPAddress.Size = new System.Drawing.Size(185, 20);
            this.m_labelIPAddress.TabIndex = 0;
            this.m_labelIPAddress.Text = "XXXXXXXX";
            this.m_labelIPAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ipAddress
            // 
            this.m_ipAddress.BackColor = System.Drawing.SystemColors.Window;
            this.m_ipAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ipAddress.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ipAddress.IPText = "...";
            this.m_ipAddress.Location = new System.Drawing.Point(215, 160);
            this.m_ipAddress.Name = "m_ipAddress";
            this.m_ipAddress.Size = new System.Drawing.Size(190, 20);
            this.m_ipAddress.TabIndex = 5;
            this.m_ipAddress.IPTextValidating += new IPAddressControl.IPTextValidatingEventHandler(this.IPTextValidatingIPAddress);
            // 
            // m_labelPortNo
            // 
            this.m_labelPortNo.Location = new System.Drawing.Point(30, 190);
            this.m_labelPortNo.Name = "m_labelPortNo";
            this.m_labelPortNo.Size = new System.Drawing.Size(185, 20);
            this.m_labelPortNo.TabIndex = 0;
            this.m_labelPortNo.Text = "XXXXXXXX";
            this.m_labelPortNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_numericUpDownPortNo
            // 
            this.m_numericUpDownPortNo.Location = new System.Drawing.Point(215, 190);
            this.m_numericUpDownPortNo.Name = "m_numericUpDownPortNo";
            this.m_numericUpDownPortNo.Size = new System.Drawing.Size(100, 19);
            this.m_numericUpDownPortNo.TabIndex = 6;
            this.m_numericUpDownPortNo.TextChanging += new CustomTextBox.TextChangingEventHandler(this.TextChangingPortNo);
            this.m_numericUpDownPortNo.TextValidating += new CustomTextBox.TextValidatingEventHandler(this.TextValidatingPortNo);
            // 
            // m_labelTimeout
            // 
            this.m_labelTimeout.Location = new System.Drawing.Point(30, 220);
            this.m_labelTimeout.Name = "m_labelTimeout";
            this.m_labelTimeout.Size = new System.Drawing.Size(185, 20);
            this.m_labelTimeout.TabIndex = 0;
            this.m_labelTimeout.Text = "XXXXXXXX";
            this.m_labelTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_numericUpDownTimeout
            // 
            this.m_numericUpDownTimeout.Location = new System.Drawing.Point(215, 220);
            this.m_numericUpDownTimeout.Name = "m_numericUpDownTimeout";
            this.m_numericUpDownTimeout.Size = new System.Drawing.Size(100, 19);
            this.m_numericUpDownTimeout.TabIndex = 7;
            this.m_numericUpDownTimeout.TextChanging += new CustomTextBox.TextChangingEventHandler(this.TextChangingTimeout);
            this.m_numericUpDownTimeout.TextValidating += new CustomTextBox.TextValidatingEventHandler(this.TextValidatingTimeout);
            // 
            // m_labelTimeoutUnit
            // 
            this.m_labelTimeoutUnit.Location = new System.Drawing.Point(315, 220);
            this.m_labelTimeoutUnit.Name = "m_labelTimeoutUnit";
            this.m_labelTimeoutUnit.Size = new System.Drawing.Size(50, 20);
            this.m_labelTimeoutUnit.TabIndex = 0;
            this.m_labelTimeoutUnit.Text = "XXXXXX";
            this.m_labelTimeoutUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelSectionDetail
            // 
            this.m_labelSectionDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelSectionDetail.GroupTitleKind = GroupTitleKind.Necessary;
            this.m_labelSectionDetail.Location = new System.Drawing.Point(10, 300);
            this.m_labelSectionDetail.Name = "m_labelSectionDetail";
            this.m_labelSectionDetail.Size = new System.Drawing.Size(730, 20);
            this.m_labelSectionDetail.TabIndex = 0;
            this.m_labelSectionDetail.Text = "XXXXXXXX";
            this.m_labelSectionDetail.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaptionDetailDB
            // 
            this.m_labelCaptionDetailDB.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelCaptionDetailDB.Location = new System.Drawing.Point(10, 330);
            this.m_labelCaptionDetailDB.Name = "m_labelCaptionDetailDB";
            this.m_labelCaptionDetailDB.Size = new System.Drawing.Size(730, 20);
            this.m_labelCaptionDetailDB.TabIndex = 0;
            this.m_labelCaptionDetailDB.Text = "XXXXXXXXXXXXXXXX";
            // 
            // m_labelCaptionDetailApp
            // 
            this.m_labelCaptionDetailApp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelCaptionDetailApp.Location = new System.Drawing.Point(10, 330);
            this.m_labelCaptionDetailApp.Name = "m_labelCaptionDetailApp";
            this.m_labelCaptionDetailApp.Size = new System.Drawing.Size(730, 20);
            this.m_labelCaptionDetailApp.TabIndex = 0;
            this.m_labelCaptionDetailApp.Text = "XXXXXXXXXXXXXXXX";
            // 
            // m_labelDataSourceName
            // 
            this.m_labelDataSourceName.Location = new System.Drawing.Point(30, 360);
            this.m_labelDataSourceName.Name = "m_labelDataSourceName";
            this.m_labelDataSourceName.Size = new System.Drawing.Size(185, 20);
            this.m_labelDataSourceName.TabIndex = 0;
            this.m_labelDataSourceName.Text = "XXXXXXXX";
            this.m_labelDataSourceName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textDataSourceName
            // 
            this.m_textDataSourceName.Location = new System.Drawing.Point(215, 360);
            this.m_textDataSourceName.Name = "m_textDataSourceName";
            this.m_textDataSourceName.Size = new System.Drawing.Size(300, 19);
            this.m_textDataSourceName.TabIndex = 9;
            this.m_textDataSourceName.TextChanging += new CustomTextBox.TextChangingEventHandler(this.TextChangingTextBoxDataSourceName);
            this.m_textDataSourceName.TextValidating += new CustomTextBox.TextValidatingEventHandler(this.TextValidatingTextBoxDataSourceName);
            // 
            // m_labelUserName
            // 
            this.m_labelUserName.Location = new System.Drawing.Point(30, 390);
            this.m_labelUserName.Name = "m_labelUserName";
            this.m_labelUserName.Size = new System.Drawing.Size(185, 20);
            this.m_labelUserName.TabIndex = 0;
            this.m_labelUserName.Text = "XXXXXXXX";
            this.m_labelUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textUserName
            // 
            this.m_textUserName.Location = new System.Drawing.Point(215, 390);
            this.m_textUserName.Name = "m_textUserName";
            this.m_textUserName.Size = new System.Drawing.Size(300, 19);
            this.m_textUserName.TabIndex = 10;
            this.m_textUserName.TextChanging += new CustomTextBox.TextChangingEventHandler(this.TextChangingTextBoxUserName);
            this.m_textUserName.TextValidating += new CustomTextBox.TextValidatingEventHandler(this.TextValidatingTextBoxUserName);
            // 
            // m_labelPassword
            // 
            this.m_labelPassword.Location = new System.Drawing.Point(30, 420);
            this.m_labelPassword.Name = "m_labelPassword";
            this.m_labelPassword.Size = new System.Drawing.Size(185, 20);
            this.m_labelPassword.TabIndex = 0;
            this.m_labelPassword.Text = "XXXXXXXX";
            this.m_labelPassword.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textPassword
            // 
            this.m_textPassword.Location = new System.Drawing.Point(215, 420);
            this.m_textPassword.Name = "m_textPassword";
            this.m_textPassword.Size = new System.Drawing.Size(300, 19);
            this.m_textPassword.TabIndex = 11;
            this.m_textPassword.UseSystemPasswordChar = true;
            this.m_textPassword.TextChanging += new CustomTextBox.TextChangingEventHandler(this.TextChangingTextBoxPassword);
            this.m_textPassword.TextValidating += new CustomTextBox.TextValidatingEventHandler(this.TextValidatingTextBoxPassword);
            // 
            // m_labelDBType
            // 
            this.m_labelDBType.Location = new System.Drawing.Point(30, 450);
            this.m_labelDBType.Name = "m_labelDBType";
            this.m_labelDBType.Size = new System.Drawing.Size(185, 20);
            this.m_labelDBType.TabIndex = 0;
            this.m_labelDBType.Text = "XXXXXXXX";
            this.m_labelDBType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_comboDBType
            // 
            this.m_comboDBType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboDBType.FormattingEnabled = true;
            this.m_comboDBType.Location = new System.Drawing.Point(215, 450);
            this.m_comboDBType.Name = "m_comboDBType";
            this.m_comboDBType.Size = new System.Drawing.Size(300, 20);
            this.m_comboDBType.TabIndex = 12;
            this.m_comboDBType.SelectionChanging += new CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingComboBoxDBType);
            // 
            // m_labelSectionNotice
            // 
            this.m_labelSectionNotice.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelSectionNotice.GroupTitleKind = GroupTitleKind.Optional;
            this.m_labelSectionNotice.Location = new System.Drawing.Point(10, 501);
            this.m_labelSectionNotice.Name = "m_labelSectionNotice";
            this.m_labelSectionNotice.Size = new System.Drawing.Size(730, 20);
            this.m_labelSectionNotice.TabIndex = 0;
            this.m_labelSectionNotice.Text = "XXXXXXXX";
            this.m_labelSectionNotice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelNotice
            // 
            this.m_labelNotice.Location = new System.Drawing.Point(30, 536);
            this.m_labelNotice.Name = "m_labelNotice";
            this.m_labelNotice.Size = new System.Drawing.Size(185, 20);
            this.m_labelNotice.TabIndex = 0;
            this.m_labelNotice.Text = "XXXXXXXXXXXXXXXXXXXX";
            this.m_labelNotice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_textNotice
            // 
            this.m_textNotice.Location = new System.Drawing.Point(215, 536);
            this.m_textNotice.Name = "m_textNotice";
            this.m_textNotice.ReadOnly = true;
            this.m_textNotice.Size = new System.Drawing.Size(220, 19);
            this.m_textNotice.TabIndex = 13;
            // 
            // m_buttonNotice
            // 
            this.m_buttonNotice.Location = new System.Drawing.Point(445, 535);
            this.m_buttonNotice.Name = "m_buttonNotice";
            this.m_buttonNotice.Size = new System.Drawing.Size(60, 20);
            this.m_buttonNotice.TabIndex = 14;
            this.m_buttonNotice.UseVisualStyleBackColor = true;
            this.m_buttonNotice.Click += new System.EventHandler(this.ClickButtonNotice);
            // 
            // m_panelServer
            // 
            this.m_panelServer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelServer.BackColor = System.Drawing.Color.White;
            this.m_panelServer.Controls.Add(this.m_pictureDB);
            this.m_panelServer.Controls.Add(this.m_pictureApp);
            this.m_panelServer.Location = new System.Drawing.Point(560, 100);
            this.m_panelServer.Name = "m_panelServer";
            this.m_panelServer.Size = new System.Drawing.Size(160, 160);
            this.m_panelServer.TabIndex = 0;
            // 
            // m_pictureDB
            // 
            this.m_pictureDB.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.ServerDB;
            this.m_pictureDB.Location = new System.Drawing.Point(10, 10);
            this.m_pictureDB.Name = "m_pictureDB";
            this.m_pictureDB.Size = new System.Drawing.Size(140, 140);
            this.m_pictureDB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_pictureDB.TabIndex = 0;
            this.m_pictureDB.TabStop = false;
            // 
            // m_pictureApp
            // 
            this.m_pictureApp.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.ServerApp;
            this.m_pictureApp.Location = new System.Drawing.Point(10, 10);
            this.m_pictureApp.Name = "m_pictureApp";
            this.m_pictureApp.Size = new System.Drawing.Size(140, 140);
            this.m_pictureApp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.m_pictureApp.TabIndex = 1;
            this.m_pictureApp.TabStop = false;
            // 
            // m_panelDBNote
            // 
            this.m_panelDBNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelDBNote.BackColor = System.Drawing.Color.White;
            this.m_panelDBNote.Controls.Add(this.m_labelCaptionDatabaseType);
            this.m_panelDBNote.Location = new System.Drawing.Point(560, 360);
            this.m_panelDBNote.Name = "m_panelDBNote";
            this.m_panelDBNote.Size = new System.Drawing.Size(160, 110);
            this.m_panelDBNote.TabIndex = 0;
            // 
            // m_labelCaptionDatabaseType
            // 
            this.m_labelCaptionDatabaseType.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelCaptionDatabaseType.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_labelCaptionDatabaseType.Location = new System.Drawing.Point(10, 10);
            this.m_labelCaptionDatabaseType.Name = "m_labelCaptionDatabaseType";
            this.m_labelCaptionDatabaseType.Size = new System.Drawing.Size(140, 90);
            this.m_labelCaptionDatabaseType.TabIndex = 0;
            this.m_labelCaptionDatabaseType.Text = "XXXXXXXX";
            // 
            // m_buttonCommu
            // 
            this.m_buttonCommu.Location = new System.Drawing.Point(12, 610);
            this.m_buttonCommu.Name = "m_buttonCommu";
            this.m_buttonCommu.Size = new System.Drawing.Size(100, 40);
            this.m_buttonCommu.TabIndex = 15;
            this.m_buttonCommu.UseVisualStyleBackColor = true;
            this.m_buttonCommu.Click += new System.EventHandler(this.ClickButtonCommu);
            // 
            // m_toolTipAccessServerName
            // 
            this.m_toolTipAccessServerName.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipAccessServerName.IsBalloon = true;
            this.m_toolTipAccessServerName.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipIPAddress
            // 
            this.m_toolTipIPAddress.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipIPAddress.IsBalloon = true;
            this.m_toolTipIPAddress.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipPortNo
            // 
            this.m_toolTipPortNo.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipPortNo.IsBalloon = true;
            this.m_toolTipPortNo.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipTimeout
            // 
            this.m_toolTipTimeout.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipTimeout.IsBalloon = true;
            this.m_toolTipTimeout.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipDataSourceName
            // 
            this.m_toolTipDataSourceName.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipDataSourceName.IsBalloon = true;
            this.m_toolTipDataSourceName.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_labelDBTimeout
            // 
            this.m_labelDBTimeout.Location = new System.Drawing.Point(30, 250);
            this.m_labelDBTimeout.Name = "m_labelDBTimeout";
            this.m_labelDBTimeout.Size = new System.Drawing.Size(185, 20);
            this.m_labelDBTimeout.TabIndex = 0;
            this.m_labelDBTimeout.Text = "XXXXXXXX";
            this.m_labelDBTimeout.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_numericUpDownDBTimeout
            // 
            this.m_numericUpDownDBTimeout.Location = new System.Drawing.Point(215, 250);
            this.m_numericUpDownDBTimeout.Name = "m_numericUpDownDBTimeout";
            this.m_numericUpDownDBTimeout.Size = new System.Drawing.Size(100, 19);
            this.m_numericUpDownDBTimeout.TabIndex = 8;
            this.m_numericUpDownDBTimeout.TextChanging += new CustomTextBox.TextChangingEventHandler(this.TextChangingDBTimeout);
            this.m_numericUpDownDBTimeout.TextValidating += new CustomTextBox.TextValidatingEventHandler(this.TextValidatingDBTimeout);
            // 
            // m_labelDBTimeoutUnit
            // 
            this.m_labelDBTimeoutUnit.Location = new System.Drawing.Point(315, 250);
            this.m_labelDBTimeoutUnit.Name = "m_labelDBTimeoutUnit";
            this.m_labelDBTimeoutUnit.Size = new System.Drawing.Size(50, 20);
            this.m_labelDBTimeoutUnit.TabIndex = 0;
            this.m_labelDBTimeoutUnit.Text = "XXXXXX";
            this.m_labelDBTimeoutUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelAccessType
            // 
            this.m_labelAccessType.Location = new System.Drawing.Point(30, 130);
            this.m_labelAccessType.Name = "m_labelAccessType";
            this.m_labelAccessType.Size = new System.Drawing.Size(185, 20);
            this.m_labelAccessType.TabIndex = 0;
            this.m_labelAccessType.Text = "XXXXXXXX";
            this.m_labelAccessType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_comboAccessType
            // 
            this.m_comboAccessType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboAccessType.FormattingEnabled = true;
            this.m_comboAccessType.Location = new System.Drawing.Point(215, 130);
            this.m_comboAccessType.Name = "m_comboAccessType";
            this.m_comboAccessType.Size = new System.Drawing.Size(200, 20);
            this.m_comboAccessType.TabIndex = 4;
            this.m_comboAccessType.SelectionChanging += new CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingComboBoxAccessType);
            // 
            // m_labelServiceDatabaseName
            // 
            this.m_labelServiceDatabaseName.Location = new System.Drawing.Point(30, 360);
            this.m_labelServiceDatabaseName.Name = "m_labelServiceDatabaseName";
            this.m_labelServiceDatabaseName.Size = new System.Drawing.Size(185, 20);
            this.m_labelServiceDatabaseName.TabIndex = 0;
            this.m_labelServiceDatabaseName.Text = "XXXXXXXX";
            this.m_labelServiceDatabaseName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_toolTipDBType
            // 
            this.m_toolTipDBType.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipDBType.IsBalloon = true;
            this.m_toolTipDBType.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipDBTimeout
            // 
            this.m_toolTipDBTimeout.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipDBTimeout.IsBalloon = true;
            this.m_toolTipDBTimeout.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipAccessType
            // 
            this.m_toolTipAccessType.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipAccessType.IsBalloon = true;
            this.m_toolTipAccessType.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipServiceDBName
            // 
            this.m_toolTipServiceDBName.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipServiceDBName.IsBalloon = true;
            this.m_toolTipServiceDBName.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // AccessServerSettingControl
            // 
            this.Controls.Add(this.m_labelServiceDatabaseName);
            this.Controls.Add(this.m_comboAccessType);
            this.Controls.Add(this.m_labelAccessType);
            this.Controls.Add(this.m_labelDBTimeoutUnit);
            this.Controls.Add(this.m_numericUpDownDBTimeout);
            this.Controls.Add(this.m_labelDBTimeout);
            this.Controls.Add(this.m_buttonCommu);
            this.Controls.Add(this.m_panelSeparator);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_labelAccessServerName);
            this.Controls.Add(this.m_textAccessServerName);
            this.Controls.Add(this.m_labelComment);
            this.Controls.Add(this.m_textComment);
            this.Controls.Add(this.m_labelSectionType);
            this.Controls.Add(this.m_labelCaptionType);
            this.Controls.Add(this.m_labelServerType);
            this.Controls.Add(this.m_comboServerType);
            this.Controls.Add(this.m_labelIPAddress);
            this.Controls.Add(this.m_ipAddress);
            this.Controls.Add(this.m_labelPortNo);
            this.Controls.Add(this.m_numericUpDownPortNo);
            this.Controls.Add(this.m_labelTimeout);
            this.Controls.Add(this.m_numericUpDownTimeout);
            this.Controls.Add(this.m_labelTimeoutUnit);
            this.Controls.Add(this.m_labelSectionDetail);
            this.Controls.Add(this.m_labelCaptionDetailDB);
            this.Controls.Add(this.m_labelCaptionDetailApp);
            this.Controls.Add(this.m_labelDataSourceName);
            this.Controls.Add(this.m_textDataSourceName);
            this.Controls.Add(this.m_labelUserName);
            this.Controls.Add(this.m_textUserName);
            this.Controls.Add(this.m_labelPassword);
            this.Controls.Add(this.m_textPassword);
            this.Controls.Add(this.m_labelDBType);
            this.Controls.Add(this.m_comboDBType);
            this.Controls.Add(this.m_labelSectionNotice);
            this.Controls.Add(this.m_labelNotice);
            this.Controls.Add(this.m_textNotice);
            this.Controls.Add(this.m_buttonNotice);
            this.Controls.Add(this.m_panelServer);
            this.Controls.Add(this.m_panelDBNote);
            this.Name = "AccessServerSettingControl";
            this.Size = new System.Drawing.Size(750, 660);
            this.m_panelServer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureDB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pictureApp)).EndInit();
            this.m_panelDBNote.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel m_panelSeparator;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Label m_labelAccessServerName;
        private CustomTextBox m_textAccessServerName;
        private System.Windows.Forms.Label m_labelComment;
        private CustomTextBox m_textComment;
        private GroupTitleLabel m_labelSectionType;
        private System.Windows.Forms.Label m_labelCaptionType;
        private System.Windows.Forms.Label m_labelServerType;
        private CustomComboBox m_comboServerType;
        private System.Windows.Forms.Label m_labelIPAddress;
        private IPAddressControl m_ipAddress;
        private System.Windows.Forms.Label m_labelPortNo;
        private CustomTextBox m_numericUpDownPortNo;
        private System.Windows.Forms.Label m_labelTimeout;
        private CustomTextBox m_numericUpDownTimeout;
        private System.Windows.Forms.Label m_labelTimeoutUnit;
        private GroupTitleLabel m_labelSectionDetail;
        private System.Windows.Forms.Label m_labelCaptionDetailDB;
        private System.Windows.Forms.Label m_labelCaptionDetailApp;
        private System.Windows.Forms.Label m_labelDataSourceName;
        private CustomTextBox m_textDataSourceName;
        private System.Windows.Forms.Label m_labelUserName;
        private CustomTextBox m_textUserName;
        private System.Windows.Forms.Label m_labelPassword;
        private CustomTextBox m_textPassword;
        private System.Windows.Forms.Label m_labelDBType;
        private CustomComboBox m_comboDBType;
        private GroupTitleLabel m_labelSectionNotice;
        private System.Windows.Forms.Label m_labelNotice;
        private CustomTextBox m_textNotice;
        private System.Windows.Forms.Button m_buttonNotice;
        private System.Windows.Forms.Panel m_panelServer;
        private System.Windows.Forms.PictureBox m_pictureDB;
        private System.Windows.Forms.PictureBox m_pictureApp;
        private System.Windows.Forms.Panel m_panelDBNote;
        private System.Windows.Forms.Label m_labelCaptionDatabaseType;
        private System.Windows.Forms.Button m_buttonCommu;
        private System.Windows.Forms.ToolTip m_toolTipAccessServerName;
        private System.Windows.Forms.ToolTip m_toolTipIPAddress;
        private System.Windows.Forms.ToolTip m_toolTipPortNo;
        private System.Windows.Forms.ToolTip m_toolTipTimeout;
        private System.Windows.Forms.ToolTip m_toolTipDataSourceName;
        private System.Windows.Forms.Label m_labelDBTimeout;
        private CustomTextBox m_numericUpDownDBTimeout;
        private System.Windows.Forms.Label m_labelDBTimeoutUnit;
        private System.Windows.Forms.Label m_labelAccessType;
        private CustomComboBox m_comboAccessType;
        private System.Windows.Forms.Label m_labelServiceDatabaseName;
        private System.Windows.Forms.ToolTip m_toolTipDBType;
        private System.Windows.Forms.ToolTip m_toolTipDBTimeout;
        private System.Windows.Forms.ToolTip m_toolTipAccessType;
        private System.Windows.Forms.ToolTip m_toolTipServiceDBName;
    }
}
