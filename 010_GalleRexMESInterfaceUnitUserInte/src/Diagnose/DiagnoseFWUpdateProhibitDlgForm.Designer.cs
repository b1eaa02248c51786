namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    partial class DiagnoseFWUpdateProhibitDlgForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合 true、破棄しない場合は false です。</param>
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
            this.m_diagnoseFWUpdateProhibitDlgControl = new DiagnoseFWUpdateProhibitDlgControl();
            this.SuspendLayout();
            // 
            // m_diagnoseFWUpdateProhibitDlgControl
            // 
            this.m_diagnoseFWUpdateProhibitDlgControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_diagnoseFWUpdateProhibitDlgControl.ID = ((ushort)(0));
            this.m_diagnoseFWUpdateProhibitDlgControl.Location = new System.Drawing.Point(0, 0);
            this.m_diagnoseFWUpdateProhibitDlgControl.Name = "m_diagnoseFWUpdateProhibitDlgControl";
            this.m_diagnoseFWUpdateProhibitDlgControl.Size = new System.Drawing.Size(500, 234);
            this.m_diagnoseFWUpdateProhibitDlgControl.TabIndex = 0;
            this.m_diagnoseFWUpdateProhibitDlgControl.PageClosed += new System.EventHandler(this.PageClosedDiagnoseFWUpdateProhibitDlgControl);
            // 
            // DiagnoseFWUpdateProhibitDlgForm
            // 
            this.ClientSize = new System.Drawing.Size(500, 234);
            this.Controls.Add(this.m_diagnoseFWUpdateProhibitDlgControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiagnoseFWUpdateProhibitDlgForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingDiagnoseFWUpdateProhibitDlgForm);
            this.Load += new System.EventHandler(this.LoadDiagnoseFWUpdateProhibitDlgForm);
            this.Move += new System.EventHandler(this.MoveDiagnoseFWUpdateProhibitDlgForm);
            this.Deactivate += new System.EventHandler(this.DeactivateDiagnoseFWUpdateProhibitDlgForm);
            this.ResumeLayout(false);
        }

        #endregion

        private DiagnoseFWUpdateProhibitDlgControl m_diagnoseFWUpdateProhibitDlgControl;
    }
}
