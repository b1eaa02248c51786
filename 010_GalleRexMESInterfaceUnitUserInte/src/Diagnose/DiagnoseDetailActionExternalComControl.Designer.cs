namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    partial class DiagnoseDetailActionExternalComControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false です。</param>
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
        /// デザイナ サポートに必要なメソッドです。 
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_actionResult = new System.Windows.Forms.Label();
            this.m_backValue = new System.Windows.Forms.Label();
            this.m_actionCommand = new System.Windows.Forms.Label();
            this.m_actionResultTextBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_backValueTextBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_actionCommandTextBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_hopeValueTextBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_hopeValue = new System.Windows.Forms.Label();
            this.m_actionExceptionTextBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_actionResultTextBoxInFile = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_backValueTextBoxInFile = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_actionCommandTextBoxInFile = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_hopeValueTextBoxInFile = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_actionExceptionTextBoxInFile = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_actionException = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_actionResult
            // 
            this.m_actionResult.AutoSize = true;
            this.m_actionResult.Location = new System.Drawing.Point(25, 10);
            this.m_actionResult.Name = "m_actionResult";
            this.m_actionResult.Size = new System.Drawing.Size(71, 12);
            this.m_actionResult.TabIndex = 0;
            this.m_actionResult.Text = "ActionResult";
            // 
            // m_backValue
            // 
            this.m_backValue.AutoSize = true;
            this.m_backValue.Location = new System.Drawing.Point(25, 76);
            this.m_backValue.Name = "m_backValue";
            this.m_backValue.Size = new System.Drawing.Size(60, 12);
            this.m_backValue.TabIndex = 0;
            this.m_backValue.Text = "BackValue";
            // 
            // m_actionCommand
            // 
            this.m_actionCommand.AutoSize = true;
            this.m_actionCommand.Location = new System.Drawing.Point(25, 142);
            this.m_actionCommand.Name = "m_actionCommand";
            this.m_actionCommand.Size = new System.Drawing.Size(88, 12);
            this.m_actionCommand.TabIndex = 0;
            this.m_actionCommand.Text = "ActionCommand";
            // 
            // m_actionResultTextBox
            // 
            this.m_actionResultTextBox.Location = new System.Drawing.Point(170, 7);
            this.m_actionResultTextBox.Name = "m_actionResultTextBox";
            this.m_actionResultTextBox.ReadOnly = true;
            this.m_actionResultTextBox.Size = new System.Drawing.Size(150, 19);
            this.m_actionResultTextBox.TabIndex = 1;
            // 
            // m_backValueTextBox
            // 
            this.m_backValueTextBox.Location = new System.Drawing.Point(170, 73);
            this.m_backValueTextBox.Name = "m_backValueTextBox";
            this.m_backValueTextBox.ReadOnly = true;
            this.m_backValueTextBox.Size = new System.Drawing.Size(150, 19);
            this.m_backValueTextBox.TabIndex = 3;
            // 
            // m_actionCommandTextBox
            // 
            this.m_actionCommandTextBox.Location = new System.Drawing.Point(170, 139);
            this.m_actionCommandTextBox.Multiline = true;
            this.m_actionCommandTextBox.Name = "m_actionCommandTextBox";
            this.m_actionCommandTextBox.ReadOnly = true;
            this.m_actionCommandTextBox.Size = new System.Drawing.Size(655, 85);
            this.m_actionCommandTextBox.TabIndex = 5;
            // 
            // m_hopeValueTextBox
            // 
            this.m_hopeValueTextBox.Location = new System.Drawing.Point(170, 106);
            this.m_hopeValueTextBox.Name = "m_hopeValueTextBox";
            this.m_hopeValueTextBox.ReadOnly = true;
            this.m_hopeValueTextBox.Size = new System.Drawing.Size(150, 19);
            this.m_hopeValueTextBox.TabIndex = 4;
            // 
            // m_hopeValue
            // 
            this.m_hopeValue.AutoSize = true;
            this.m_hopeValue.Location = new System.Drawing.Point(25, 109);
            this.m_hopeValue.Name = "m_hopeValue";
            this.m_hopeValue.Size = new System.Drawing.Size(60, 12);
            this.m_hopeValue.TabIndex = 0;
            this.m_hopeValue.Text = "HopeValue";
            // 
            // m_actionExceptionTextBox
            // 
            this.m_actionExceptionTextBox.Location = new System.Drawing.Point(170, 40);
            this.m_actionExceptionTextBox.Name = "m_actionExceptionTextBox";
            this.m_actionExceptionTextBox.ReadOnly = true;
            this.m_actionExceptionTextBox.Size = new System.Drawing.Size(150, 19);
            this.m_actionExceptionTextBox.TabIndex = 2;
            // 
            // m_actionResultTextBoxInFile
            // 
            this.m_actionResultTextBoxInFile.Location = new System.Drawing.Point(0, 0);
            this.m_actionResultTextBoxInFile.Name = "m_actionResultTextBoxInFile";
            this.m_actionResultTextBoxInFile.Size = new System.Drawing.Size(10, 10);
            this.m_actionResultTextBoxInFile.Visible = false;
            // 
            // m_backValueTextBoxInFile
            // 
            this.m_backValueTextBoxInFile.Location = new System.Drawing.Point(0, 0);
            this.m_backValueTextBoxInFile.Name = "m_backValueTextBoxInFile";
            this.m_backValueTextBoxInFile.Size = new System.Drawing.Size(10, 10);
            this.m_backValueTextBoxInFile.Visible = false;
            // 
            // m_actionCommandTextBoxInFile
            // 
            this.m_actionCommandTextBoxInFile.Location = new System.Drawing.Point(0, 0);
            this.m_actionCommandTextBoxInFile.Name = "m_actionCommandTextBoxInFile";
            this.m_actionCommandTextBoxInFile.Size = new System.Drawing.Size(10, 10);
            this.m_actionCommandTextBoxInFile.Visible = false;
            // 
            // m_hopeValueTextBoxInFile
            // 
            this.m_hopeValueTextBoxInFile.Location = new System.Drawing.Point(0, 0);
            this.m_hopeValueTextBoxInFile.Name = "m_hopeValueTextBoxInFile";
            this.m_hopeValueTextBoxInFile.Size = new System.Drawing.Size(10, 10);
            this.m_hopeValueTextBoxInFile.Visible = false;
            // 
            // m_actionExceptionTextBoxInFile
            // 
            this.m_actionExceptionTextBoxInFile.Location = new System.Drawing.Point(0, 0);
            this.m_actionExceptionTextBoxInFile.Name = "m_actionExceptionTextBoxInFile";
            this.m_actionExceptionTextBoxInFile.Size = new System.Drawing.Size(10, 10);
            this.m_actionExceptionTextBoxInFile.Visible = false;
            // 
            // m_actionException
            // 
            this.m_actionException.AutoSize = true;
            this.m_actionException.Location = new System.Drawing.Point(25, 43);
            this.m_actionException.Name = "m_actionException";
            this.m_actionException.Size = new System.Drawing.Size(86, 12);
            this.m_actionException.TabIndex = 0;
            this.m_actionException.Text = "actionException";
            // 
            // DiagnoseDetailActionExternalComControl
            // 
            this.Controls.Add(this.m_actionExceptionTextBox);
            this.Controls.Add(this.m_actionException);
            this.Controls.Add(this.m_hopeValueTextBox);
            this.Controls.Add(this.m_hopeValue);
            this.Controls.Add(this.m_actionCommandTextBox);
            this.Controls.Add(this.m_backValueTextBox);
            this.Controls.Add(this.m_actionResultTextBox);
            this.Controls.Add(this.m_actionCommand);
            this.Controls.Add(this.m_backValue);
            this.Controls.Add(this.m_actionResult);
            this.Controls.Add(this.m_actionExceptionTextBoxInFile);
            this.Controls.Add(this.m_hopeValueTextBoxInFile);
            this.Controls.Add(this.m_actionCommandTextBoxInFile);
            this.Controls.Add(this.m_backValueTextBoxInFile);
            this.Controls.Add(this.m_actionResultTextBoxInFile);
            this.Name = "DiagnoseDetailActionExternalComControl";
            this.Size = new System.Drawing.Size(850, 280);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label m_actionResult;
        private System.Windows.Forms.Label m_backValue;
        private System.Windows.Forms.Label m_actionCommand;
        private Common.CustomTextBox m_actionResultTextBox;
        private Common.CustomTextBox m_backValueTextBox;
        private Common.CustomTextBox m_actionCommandTextBox;
        private Common.CustomTextBox m_hopeValueTextBox;
        private System.Windows.Forms.Label m_hopeValue;
        private Common.CustomTextBox m_actionExceptionTextBox;
        private Common.CustomTextBox m_actionResultTextBoxInFile;
        private Common.CustomTextBox m_backValueTextBoxInFile;
        private Common.CustomTextBox m_actionCommandTextBoxInFile;
        private Common.CustomTextBox m_hopeValueTextBoxInFile;
        private Common.CustomTextBox m_actionExceptionTextBoxInFile;
        private System.Windows.Forms.Label m_actionException;
    }
}
