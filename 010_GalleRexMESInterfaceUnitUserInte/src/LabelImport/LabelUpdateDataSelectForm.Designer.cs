namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.LabelImport
{
    partial class LabelUpdateDataSelectForm
    {
        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private LabelUpdateDataSelectControl m_labelUpdateDataSelectControl;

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
        /// デザイナ サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.m_labelUpdateDataSelectControl = new LabelUpdateDataSelectControl();
            this.SuspendLayout();
            // 
            // m_labelUpdateDataSelectControl
            // 
            this.m_labelUpdateDataSelectControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_labelUpdateDataSelectControl.Location = new System.Drawing.Point(12, 118);
            this.m_labelUpdateDataSelectControl.Name = "m_labelUpdateDataSelectControl";
            this.m_labelUpdateDataSelectControl.Size = new System.Drawing.Size(516, 228);
            this.m_labelUpdateDataSelectControl.TabIndex = 0;
            this.m_labelUpdateDataSelectControl.PageClosed += new System.EventHandler(this.PageClosedLabelUpdateDataSelectForm);
            // 
            // LabelUpdateDataSelectForm
            // 
            this.ClientSize = new System.Drawing.Size(600, 600);
            this.Controls.Add(this.m_labelUpdateDataSelectControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LabelUpdateDataSelectForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingLabelUpdateDataSelectForm);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
