namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    partial class JobReadOutDataControl
    {
        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップ
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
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
        /// デザイナ サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.m_dataAccessSettingTitle = new Common.GroupTitleLabel();
            this.m_dataAccessSettingOutline = new System.Windows.Forms.Label();
            this.m_targetData = new System.Windows.Forms.Label();
            this.m_targetDataComboBox = new Common.CustomComboBox();
            this.m_dataAccessSettingExplanation = new System.Windows.Forms.Label();
            this.m_okButton = new System.Windows.Forms.Button();
            this.m_cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_dataAccessSettingTitle
            // 
            this.m_dataAccessSettingTitle.GroupTitleKind = Common.GroupTitleKind.Necessary;
            this.m_dataAccessSettingTitle.Location = new System.Drawing.Point(15, 15);
            this.m_dataAccessSettingTitle.Name = "m_dataAccessSettingTitle";
            this.m_dataAccessSettingTitle.Size = new System.Drawing.Size(620, 19);
            this.m_dataAccessSettingTitle.TabIndex = 0;
            this.m_dataAccessSettingTitle.Text = "DataAccessSetting";
            this.m_dataAccessSettingTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_dataAccessSettingOutline
            // 
            this.m_dataAccessSettingOutline.AutoSize = true;
            this.m_dataAccessSettingOutline.Location = new System.Drawing.Point(18, 45);
            this.m_dataAccessSettingOutline.Name = "m_dataAccessSettingOutline";
            this.m_dataAccessSettingOutline.Size = new System.Drawing.Size(139, 12);
            this.m_dataAccessSettingOutline.TabIndex = 0;
            this.m_dataAccessSettingOutline.Text = "DataAccessSettingOutline";
            // 
            // m_targetData
            // 
            this.m_targetData.AutoSize = true;
            this.m_targetData.Location = new System.Drawing.Point(60, 75);
            this.m_targetData.Name = "m_targetData";
            this.m_targetData.Size = new System.Drawing.Size(62, 12);
            this.m_targetData.TabIndex = 0;
            this.m_targetData.Text = "TargetData";
            // 
            // m_targetDataComboBox
            // 
            this.m_targetDataComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_targetDataComboBox.FormattingEnabled = true;
            this.m_targetDataComboBox.Location = new System.Drawing.Point(190, 71);
            this.m_targetDataComboBox.Name = "m_targetDataComboBox";
            this.m_targetDataComboBox.Size = new System.Drawing.Size(300, 20);
            this.m_targetDataComboBox.TabIndex = 1;
            this.m_targetDataComboBox.SelectionChanging += new Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingTargetDataComboBox);
            // 
            // m_dataAccessSettingExplanation
            // 
            this.m_dataAccessSettingExplanation.BackColor = System.Drawing.Color.White;
            this.m_dataAccessSettingExplanation.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_dataAccessSettingExplanation.Location = new System.Drawing.Point(60, 110);
            this.m_dataAccessSettingExplanation.Name = "m_dataAccessSettingExplanation";
            this.m_dataAccessSettingExplanation.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.m_dataAccessSettingExplanation.Size = new System.Drawing.Size(530, 100);
            this.m_dataAccessSettingExplanation.TabIndex = 0;
            this.m_dataAccessSettingExplanation.Text = "DataAccessSettingExplanation";
            // 
            // m_okButton
            // 
            this.m_okButton.Location = new System.Drawing.Point(426, 230);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(100, 40);
            this.m_okButton.TabIndex = 2;
            this.m_okButton.Text = "OK";
            this.m_okButton.UseVisualStyleBackColor = true;
            this.m_okButton.Click += new System.EventHandler(this.ClickOKButton);
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.Location = new System.Drawing.Point(536, 230);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(100, 40);
            this.m_cancelButton.TabIndex = 3;
            this.m_cancelButton.Text = "Cancel";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            this.m_cancelButton.Click += new System.EventHandler(this.ClickCancelButton);
            // 
            // JobReadOutDataControl
            // 
            this.Controls.Add(this.m_dataAccessSettingExplanation);
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_targetDataComboBox);
            this.Controls.Add(this.m_targetData);
            this.Controls.Add(this.m_dataAccessSettingOutline);
            this.Controls.Add(this.m_dataAccessSettingTitle);
            this.Name = "JobReadOutDataControl";
            this.Size = new System.Drawing.Size(650, 280);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label m_dataAccessSettingOutline;
        private System.Windows.Forms.Label m_targetData;
        private Common.CustomComboBox m_targetDataComboBox;
        private System.Windows.Forms.Button m_okButton;
        private System.Windows.Forms.Button m_cancelButton;
        private System.Windows.Forms.Label m_dataAccessSettingExplanation;
        private Common.GroupTitleLabel m_dataAccessSettingTitle;
    }
}
