namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.LabelImport {
    partial class LabelImportDataSelectForm {

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.m_LabelImportDataSelectControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.LabelImport.LabelImportDataSelectControl();
            this.SuspendLayout();
            // 
            // m_LabelImportDataSelectControl
            // 
            this.m_LabelImportDataSelectControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelImportDataSelectControl.Location = new System.Drawing.Point(12, 118);
            this.m_LabelImportDataSelectControl.Name = "m_LabelImportDataSelectControl";
            this.m_LabelImportDataSelectControl.Size = new System.Drawing.Size(516, 228);
            this.m_LabelImportDataSelectControl.TabIndex = 0;
            this.m_LabelImportDataSelectControl.PageClosed += new System.EventHandler(this.PageClosedLabelImportDataSelectForm);
            // 
            // LabelImportDataSelectForm
            // 
            this.ClientSize = new System.Drawing.Size(600, 600);
            this.Controls.Add(this.m_LabelImportDataSelectControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LabelImportDataSelectForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingLabelImportDataSelectForm);
            this.ResumeLayout(false);

        }

        #endregion

        private LabelImportDataSelectControl m_LabelImportDataSelectControl;
    }
}
