namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    partial class DiagnoseDetailErrorForm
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
            if(disposing && (components != null))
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
            this.m_diagnoseDetailErrorControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.DiagnoseDetailErrorControl();
            this.SuspendLayout();
            // 
            // m_diagnoseDetailErrorControl
            // 
            this.m_diagnoseDetailErrorControl.DataSet = null;
            this.m_diagnoseDetailErrorControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_diagnoseDetailErrorControl.Location = new System.Drawing.Point(0, 0);
            this.m_diagnoseDetailErrorControl.Name = "m_diagnoseDetailErrorControl";
            this.m_diagnoseDetailErrorControl.Size = new System.Drawing.Size(672, 437);
            this.m_diagnoseDetailErrorControl.TabIndex = 0;
            this.m_diagnoseDetailErrorControl.PageClosed += new System.EventHandler(this.PageClosedDiagnoseDetailErrorForm);
            // 
            // DiagnoseDetailErrorForm
            // 
            this.ClientSize = new System.Drawing.Size(672, 437);
            this.Controls.Add(this.m_diagnoseDetailErrorControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiagnoseDetailErrorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FromClosingDiagnoseDetailErrorForm);
            this.Load += new System.EventHandler(this.LoadDiagnoseDetailErrorForm);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// diagnoseDetailErrorControl
        /// </summary>
        private DiagnoseDetailErrorControl m_diagnoseDetailErrorControl;
    }
}
