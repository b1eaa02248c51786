namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable
{
    partial class DBTableBrowseForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DBTableBrowseControl m_dbTableBrowseControl;// DBテーブル表示ページコントロール

        /// <summary>
        /// 使用されているリソースに対してクリーンアップを実行します。
        /// </summary>
        /// <param name="disposing">マネージリソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_dbTableBrowseControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable.DBTableBrowseControl();
            this.SuspendLayout();
            // 
            // m_dbTableBrowseControl
            // 
            this.m_dbTableBrowseControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dbTableBrowseControl.Location = new System.Drawing.Point(0, 0);
            this.m_dbTableBrowseControl.Name = "m_dbTableBrowseControl";
            this.m_dbTableBrowseControl.Size = new System.Drawing.Size(500, 460);
            this.m_dbTableBrowseControl.TabIndex = 0;
            this.m_dbTableBrowseControl.PageClosed += new System.EventHandler(this.PageClosedDBTableBrowseControl);
            // 
            // DBTableBrowseForm
            // 
            this.ClientSize = new System.Drawing.Size(500, 460);
            this.Controls.Add(this.m_dbTableBrowseControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DBTableBrowseForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingDBTableBrowseForm);
            this.Load += new System.EventHandler(this.LoadDBTableBrowseForm);
            this.Shown += new System.EventHandler(this.ShownDBTableBrowseForm);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
