namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Home
{
    partial class HomeOptionControl
    {
        /// <summary>
        /// 必要なデザイナー変数です。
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelSection = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelCaption = new System.Windows.Forms.Label();
            this.m_buttonVariable = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomButton();
            this.m_buttonDBBuffer = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomButton();
            this.m_buttonSecurity = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomButton();
            this.m_buttonMatrixLED = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomButton();
            this.m_labelNote = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_labelSection
            // 
            this.m_labelSection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelSection.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSection.Location = new System.Drawing.Point(10, 10);
            this.m_labelSection.Name = "m_labelSection";
            this.m_labelSection.Size = new System.Drawing.Size(700, 20);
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
            this.m_labelCaption.Size = new System.Drawing.Size(700, 30);
            this.m_labelCaption.TabIndex = 0;
            this.m_labelCaption.Text = "XXXXXXXX\r\nXXXXXXXX";
            // 
            // m_buttonVariable
            // 
            this.m_buttonVariable.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.Variable_32;
            this.m_buttonVariable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_buttonVariable.Location = new System.Drawing.Point(45, 100);
            this.m_buttonVariable.Name = "m_buttonVariable";
            this.m_buttonVariable.Size = new System.Drawing.Size(150, 60);
            this.m_buttonVariable.TabIndex = 1;
            this.m_buttonVariable.UseVisualStyleBackColor = true;
            this.m_buttonVariable.Click += new System.EventHandler(this.ClickButtonVariable);
            this.m_buttonVariable.MouseEnter += new System.EventHandler(this.MouseEnterButtonVariable);
            this.m_buttonVariable.MouseLeave += new System.EventHandler(this.MouseLeaveButtonVariable);
            // 
            // m_buttonDBBuffer
            // 
            this.m_buttonDBBuffer.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.DBBuffer_32;
            this.m_buttonDBBuffer.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_buttonDBBuffer.Location = new System.Drawing.Point(285, 100);
            this.m_buttonDBBuffer.Name = "m_buttonDBBuffer";
            this.m_buttonDBBuffer.Size = new System.Drawing.Size(150, 60);
            this.m_buttonDBBuffer.TabIndex = 2;
            this.m_buttonDBBuffer.UseVisualStyleBackColor = true;
            this.m_buttonDBBuffer.Click += new System.EventHandler(this.ClickButtonDBBuffer);
            this.m_buttonDBBuffer.MouseEnter += new System.EventHandler(this.MouseEnterButtonDBBuffer);
            this.m_buttonDBBuffer.MouseLeave += new System.EventHandler(this.MouseLeaveButtonDBBuffer);
            // 
            // m_buttonSecurity
            // 
            this.m_buttonSecurity.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.Security_32;
            this.m_buttonSecurity.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_buttonSecurity.Location = new System.Drawing.Point(45, 180);
            this.m_buttonSecurity.Name = "m_buttonSecurity";
            this.m_buttonSecurity.Size = new System.Drawing.Size(150, 60);
            this.m_buttonSecurity.TabIndex = 3;
            this.m_buttonSecurity.UseVisualStyleBackColor = true;
            this.m_buttonSecurity.Click += new System.EventHandler(this.ClickButtonSecurity);
            this.m_buttonSecurity.MouseEnter += new System.EventHandler(this.MouseEnterButtonSecurity);
            this.m_buttonSecurity.MouseLeave += new System.EventHandler(this.MouseLeaveButtonSecurity);
            // 
            // m_buttonMatrixLED
            // 
            this.m_buttonMatrixLED.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.MatrixLED_32;
            this.m_buttonMatrixLED.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_buttonMatrixLED.Location = new System.Drawing.Point(285, 180);
            this.m_buttonMatrixLED.Name = "m_buttonMatrixLED";
            this.m_buttonMatrixLED.Size = new System.Drawing.Size(150, 60);
            this.m_buttonMatrixLED.TabIndex = 4;
            this.m_buttonMatrixLED.UseVisualStyleBackColor = true;
            this.m_buttonMatrixLED.Click += new System.EventHandler(this.ClickButtonMatrixLED);
            this.m_buttonMatrixLED.MouseEnter += new System.EventHandler(this.MouseEnterButtonMatrixLED);
            this.m_buttonMatrixLED.MouseLeave += new System.EventHandler(this.MouseLeaveButtonMatrixLED);
            // 
            // m_labelNote
            // 
            this.m_labelNote.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_labelNote.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_labelNote.Location = new System.Drawing.Point(30, 360);
            this.m_labelNote.Name = "m_labelNote";
            this.m_labelNote.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.m_labelNote.Size = new System.Drawing.Size(660, 60);
            this.m_labelNote.TabIndex = 0;
            // 
            // HomeOptionControl
            // 
            this.Controls.Add(this.m_labelSection);
            this.Controls.Add(this.m_labelCaption);
            this.Controls.Add(this.m_buttonVariable);
            this.Controls.Add(this.m_buttonDBBuffer);
            this.Controls.Add(this.m_buttonSecurity);
            this.Controls.Add(this.m_buttonMatrixLED);
            this.Controls.Add(this.m_labelNote);
            this.Name = "HomeOptionControl";
            this.Size = new System.Drawing.Size(720, 450);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label m_labelCaption;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomButton m_buttonVariable;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomButton m_buttonDBBuffer;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomButton m_buttonSecurity;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomButton m_buttonMatrixLED;
        private System.Windows.Forms.Label m_labelNote;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_labelSection;
    }
}
