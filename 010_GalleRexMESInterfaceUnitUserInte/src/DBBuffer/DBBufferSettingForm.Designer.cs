namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.DBBuffer
{
    partial class DBBufferSettingForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// DBバッファ設定コントロール
        /// </summary>
        private DBBufferSettingControl m_dbBufferSettingControl;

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
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_dbBufferSettingControl = new DBBufferSettingControl();
            this.SuspendLayout();
            // 
            // m_dbBufferSettingControl
            // 
            this.m_dbBufferSettingControl.AutoScroll = true;
            this.m_dbBufferSettingControl.AutoScrollMinSize = new System.Drawing.Size(750, 600);
            this.m_dbBufferSettingControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dbBufferSettingControl.Location = new System.Drawing.Point(0, 0);
            this.m_dbBufferSettingControl.Name = "m_dbBufferSettingControl";
            this.m_dbBufferSettingControl.Size = new System.Drawing.Size(750, 600);
            this.m_dbBufferSettingControl.TabIndex = 0;
            this.m_dbBufferSettingControl.PageClosed += new System.EventHandler(this.PageClosedDBBufferSettingControl);
            // 
            // DBBufferSettingForm
            // 
            this.ClientSize = new System.Drawing.Size(750, 600);
            this.Controls.Add(this.m_dbBufferSettingControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DBBufferSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingDBBufferSettingForm);
            this.Load += new System.EventHandler(this.LoadDBBufferSettingForm);
            this.Move += new System.EventHandler(this.MoveDBBufferSettingForm);
            this.Deactivate += new System.EventHandler(this.DeactivateDBBufferSettingForm);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
