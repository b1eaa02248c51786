namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.MatrixLED
{
    using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
    using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

    partial class MatrixLEDSettingControl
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

        #region Windows フォーム デザイナで生成されたコード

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
            this.m_labelDefaultDisplayMode = new System.Windows.Forms.Label();
            this.m_comboDefaultDisplayMode = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_checkForceChange = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
            this.m_checkHighlightDisplay = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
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
            this.m_panelSeparator.TabIndex = 0;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(530, 550);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(100, 40);
            this.m_buttonOK.TabIndex = 4;
            this.m_buttonOK.Click += new System.EventHandler(this.ClickButtonOK);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(640, 550);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(100, 40);
            this.m_buttonCancel.TabIndex = 5;
            this.m_buttonCancel.Click += new System.EventHandler(this.ClickButtonCancel);
            // 
            // m_labelIcon
            // 
            this.m_labelIcon.Image = Icons.MatrixLED_32;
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
            // m_labelDefaultDisplayMode
            // 
            this.m_labelDefaultDisplayMode.Location = new System.Drawing.Point(50, 130);
            this.m_labelDefaultDisplayMode.Name = "m_labelDefaultDisplayMode";
            this.m_labelDefaultDisplayMode.Size = new System.Drawing.Size(150, 20);
            this.m_labelDefaultDisplayMode.TabIndex = 0;
            this.m_labelDefaultDisplayMode.Text = "XXXXXXXX";
            this.m_labelDefaultDisplayMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_comboDefaultDisplayMode
            // 
            this.m_comboDefaultDisplayMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboDefaultDisplayMode.FormattingEnabled = true;
            this.m_comboDefaultDisplayMode.Location = new System.Drawing.Point(200, 130);
            this.m_comboDefaultDisplayMode.Name = "m_comboDefaultDisplayMode";
            this.m_comboDefaultDisplayMode.Size = new System.Drawing.Size(250, 20);
            this.m_comboDefaultDisplayMode.TabIndex = 1;
            this.m_comboDefaultDisplayMode.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingComboDefaultDisplayMode);
            // 
            // m_checkForceChange
            // 
            this.m_checkForceChange.Location = new System.Drawing.Point(200, 170);
            this.m_checkForceChange.Name = "m_checkForceChange";
            this.m_checkForceChange.Size = new System.Drawing.Size(500, 20);
            this.m_checkForceChange.TabIndex = 2;
            this.m_checkForceChange.Text = "XXXXXXXX";
            this.m_checkForceChange.UseVisualStyleBackColor = true;
            this.m_checkForceChange.CheckedChanged += new System.EventHandler(this.CheckedChangedCheckErrorCode);
            // 
            // m_checkHighlightDisplay
            // 
            this.m_checkHighlightDisplay.Location = new System.Drawing.Point(200, 210);
            this.m_checkHighlightDisplay.Name = "m_checkHighlightDisplay";
            this.m_checkHighlightDisplay.Size = new System.Drawing.Size(500, 20);
            this.m_checkHighlightDisplay.TabIndex = 3;
            this.m_checkHighlightDisplay.Text = "XXXXXXXX";
            this.m_checkHighlightDisplay.UseVisualStyleBackColor = true;
            this.m_checkHighlightDisplay.CheckedChanged += new System.EventHandler(this.CheckedChangedCheckHighlight);
            // 
            // MatrixLEDSettingControl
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
            this.Controls.Add(this.m_labelDefaultDisplayMode);
            this.Controls.Add(this.m_comboDefaultDisplayMode);
            this.Controls.Add(this.m_checkForceChange);
            this.Controls.Add(this.m_checkHighlightDisplay);
            this.Name = "MatrixLEDSettingControl";
            this.Size = new System.Drawing.Size(750, 600);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel m_panelSeparator;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Label m_labelIcon;
        private System.Windows.Forms.Label m_labelTitle;
        private System.Windows.Forms.Label m_labelCaption;
        private System.Windows.Forms.Label m_labelDefaultDisplayMode;
        private CustomComboBox m_comboDefaultDisplayMode;
        private CustomCheckBox m_checkForceChange;
        private CustomCheckBox m_checkHighlightDisplay;
        private GroupTitleLabel m_labelSection;
    }
}
