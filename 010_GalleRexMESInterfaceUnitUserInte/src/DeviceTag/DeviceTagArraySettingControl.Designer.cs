namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.DeviceTag
{
    partial class DeviceTagArraySettingControl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を破棄しない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && ( components != null ))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_panelSeparator = new System.Windows.Forms.Panel();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_labelSection = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelCaption = new System.Windows.Forms.Label();
            this.m_labelArraySize = new System.Windows.Forms.Label();
            this.m_numericUpDownArraySize = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_labelArrayType = new System.Windows.Forms.Label();
            this.m_comboArrayType = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_panelBlockArray = new System.Windows.Forms.Panel();
            this.m_checkUseArrayBlockSize = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
            this.m_panelArrayBlockSize = new System.Windows.Forms.Panel();
            this.m_labelArrayBlockSize = new System.Windows.Forms.Label();
            this.m_numericUpDownArrayBlockSize = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_toolTipArraySize = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipArrayBlockSize = new System.Windows.Forms.ToolTip(this.components);
            this.m_panelBlockArray.SuspendLayout();
            this.m_panelArrayBlockSize.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelSeparator
            // 
            this.m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelSeparator.Location = new System.Drawing.Point(10, 200);
            this.m_panelSeparator.Name = "m_panelSeparator";
            this.m_panelSeparator.Size = new System.Drawing.Size(380, 1);
            this.m_panelSeparator.TabIndex = 7;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(180, 210);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(100, 40);
            this.m_buttonOK.TabIndex = 8;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.ClickButtonOK);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(290, 210);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(100, 40);
            this.m_buttonCancel.TabIndex = 9;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.ClickButtonCancel);
            // 
            // m_labelSection
            // 
            this.m_labelSection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelSection.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSection.Location = new System.Drawing.Point(10, 10);
            this.m_labelSection.Name = "m_labelSection";
            this.m_labelSection.Size = new System.Drawing.Size(380, 20);
            this.m_labelSection.TabIndex = 0;
            this.m_labelSection.Text = "XXXXXXXX";
            this.m_labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaption
            // 
            this.m_labelCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelCaption.Location = new System.Drawing.Point(10, 40);
            this.m_labelCaption.Name = "m_labelCaption";
            this.m_labelCaption.Size = new System.Drawing.Size(380, 20);
            this.m_labelCaption.TabIndex = 1;
            this.m_labelCaption.Text = "XXXXXXXX";
            // 
            // m_labelArraySize
            // 
            this.m_labelArraySize.Location = new System.Drawing.Point(30, 70);
            this.m_labelArraySize.Name = "m_labelArraySize";
            this.m_labelArraySize.Size = new System.Drawing.Size(120, 20);
            this.m_labelArraySize.TabIndex = 2;
            this.m_labelArraySize.Text = "XXXXXXXX";
            this.m_labelArraySize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_numericUpDownArraySize
            // 
            this.m_numericUpDownArraySize.Location = new System.Drawing.Point(150, 70);
            this.m_numericUpDownArraySize.Name = "m_numericUpDownArraySize";
            this.m_numericUpDownArraySize.Size = new System.Drawing.Size(100, 19);
            this.m_numericUpDownArraySize.TabIndex = 3;
            this.m_numericUpDownArraySize.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingArraySize);
            this.m_numericUpDownArraySize.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingArraySize);
            // 
            // m_labelArrayType
            // 
            this.m_labelArrayType.Location = new System.Drawing.Point(30, 100);
            this.m_labelArrayType.Name = "m_labelArrayType";
            this.m_labelArrayType.Size = new System.Drawing.Size(120, 20);
            this.m_labelArrayType.TabIndex = 4;
            this.m_labelArrayType.Text = "XXXXXXXX";
            this.m_labelArrayType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_comboArrayType
            // 
            this.m_comboArrayType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboArrayType.FormattingEnabled = true;
            this.m_comboArrayType.Location = new System.Drawing.Point(150, 100);
            this.m_comboArrayType.Name = "m_comboArrayType";
            this.m_comboArrayType.Size = new System.Drawing.Size(200, 20);
            this.m_comboArrayType.TabIndex = 5;
            this.m_comboArrayType.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingComboArrayType);
            // 
            // m_panelBlockArray
            // 
            this.m_panelBlockArray.Controls.Add(this.m_checkUseArrayBlockSize);
            this.m_panelBlockArray.Controls.Add(this.m_panelArrayBlockSize);
            this.m_panelBlockArray.Location = new System.Drawing.Point(30, 130);
            this.m_panelBlockArray.Name = "m_panelBlockArray";
            this.m_panelBlockArray.Size = new System.Drawing.Size(340, 50);
            this.m_panelBlockArray.TabIndex = 6;
            // 
            // m_checkUseArrayBlockSize
            // 
            this.m_checkUseArrayBlockSize.Location = new System.Drawing.Point(0, 0);
            this.m_checkUseArrayBlockSize.Name = "m_checkUseArrayBlockSize";
            this.m_checkUseArrayBlockSize.Size = new System.Drawing.Size(340, 20);
            this.m_checkUseArrayBlockSize.TabIndex = 0;
            this.m_checkUseArrayBlockSize.Text = "XXXXXXXX";
            this.m_checkUseArrayBlockSize.UseVisualStyleBackColor = true;
            this.m_checkUseArrayBlockSize.CheckedChanged += new System.EventHandler(this.CheckedChangedCheckUseArrayBlockSize);
            // 
            // m_panelArrayBlockSize
            // 
            this.m_panelArrayBlockSize.Controls.Add(this.m_labelArrayBlockSize);
            this.m_panelArrayBlockSize.Controls.Add(this.m_numericUpDownArrayBlockSize);
            this.m_panelArrayBlockSize.Location = new System.Drawing.Point(0, 30);
            this.m_panelArrayBlockSize.Name = "m_panelArrayBlockSize";
            this.m_panelArrayBlockSize.Size = new System.Drawing.Size(340, 20);
            this.m_panelArrayBlockSize.TabIndex = 1;
            // 
            // m_labelArrayBlockSize
            // 
            this.m_labelArrayBlockSize.Location = new System.Drawing.Point(0, 0);
            this.m_labelArrayBlockSize.Name = "m_labelArrayBlockSize";
            this.m_labelArrayBlockSize.Size = new System.Drawing.Size(120, 20);
            this.m_labelArrayBlockSize.TabIndex = 0;
            this.m_labelArrayBlockSize.Text = "XXXXXXXX";
            this.m_labelArrayBlockSize.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_numericUpDownArrayBlockSize
            // 
            this.m_numericUpDownArrayBlockSize.Location = new System.Drawing.Point(120, 0);
            this.m_numericUpDownArrayBlockSize.Name = "m_numericUpDownArrayBlockSize";
            this.m_numericUpDownArrayBlockSize.Size = new System.Drawing.Size(100, 19);
            this.m_numericUpDownArrayBlockSize.TabIndex = 1;
            this.m_numericUpDownArrayBlockSize.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingArrayBlockSize);
            this.m_numericUpDownArrayBlockSize.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingArrayBlockSize);
            // 
            // m_toolTipArraySize
            // 
            this.m_toolTipArraySize.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipArraySize.IsBalloon = true;
            this.m_toolTipArraySize.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipArrayBlockSize
            // 
            this.m_toolTipArrayBlockSize.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipArrayBlockSize.IsBalloon = true;
            this.m_toolTipArrayBlockSize.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // DeviceTagArraySettingControl
            // 
            this.Controls.Add(this.m_panelSeparator);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_labelSection);
            this.Controls.Add(this.m_labelCaption);
            this.Controls.Add(this.m_labelArraySize);
            this.Controls.Add(this.m_numericUpDownArraySize);
            this.Controls.Add(this.m_labelArrayType);
            this.Controls.Add(this.m_comboArrayType);
            this.Controls.Add(this.m_panelBlockArray);
            this.Name = "DeviceTagArraySettingControl";
            this.Size = new System.Drawing.Size(400, 260);
            this.m_panelBlockArray.ResumeLayout(false);
            this.m_panelArrayBlockSize.ResumeLayout(false);
            this.m_panelArrayBlockSize.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        private System.Windows.Forms.Panel m_panelSeparator;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Label m_labelCaption;
        private System.Windows.Forms.Label m_labelArraySize;
        private Common.CustomTextBox m_numericUpDownArraySize;
        private System.Windows.Forms.Label m_labelArrayType;
        private Common.CustomComboBox m_comboArrayType;
        private System.Windows.Forms.Panel m_panelBlockArray;
        private Common.CustomCheckBox m_checkUseArrayBlockSize;
        private System.Windows.Forms.Panel m_panelArrayBlockSize;
        private System.Windows.Forms.Label m_labelArrayBlockSize;
        private Common.CustomTextBox m_numericUpDownArrayBlockSize;
        private Common.GroupTitleLabel m_labelSection;
        private System.Windows.Forms.ToolTip m_toolTipArraySize;
        private System.Windows.Forms.ToolTip m_toolTipArrayBlockSize;
    }
}
