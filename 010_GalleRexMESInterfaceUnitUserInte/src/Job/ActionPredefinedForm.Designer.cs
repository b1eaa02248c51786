namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    partial class ActionPredefinedForm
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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.m_actionPredefinedControl = new ActionPredefinedControl();
            this.SuspendLayout();
            // 
            // m_actionPredefinedControl
            // 
            this.m_actionPredefinedControl.Location = new System.Drawing.Point(0, 0);
            this.m_actionPredefinedControl.Name = "m_actionPredefinedControl";
            this.m_actionPredefinedControl.Size = new System.Drawing.Size(802, 548);
            this.m_actionPredefinedControl.TabIndex = 0;
            this.m_actionPredefinedControl.PageClosed += new System.EventHandler(this.PageClosedActionPredefinedControl);
            // 
            // ActionPredefinedForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 550);
            this.Controls.Add(this.m_actionPredefinedControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActionPredefinedForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingActionPredefinedForm);
            this.Load += new System.EventHandler(this.LoadActionPredefinedForm);
            this.ResumeLayout(false);
        }

        #endregion

        private ActionPredefinedControl m_actionPredefinedControl;
    }
}
