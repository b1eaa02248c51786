namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
	partial class JobPostProcessErrorForm
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージリソースを破棄する場合は true、破棄しない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.m_postProcessErrorControl = new JobPostProcessErrorControl();
			this.SuspendLayout();
			// 
			// m_postProcessErrorControl
			// 
			this.m_postProcessErrorControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.m_postProcessErrorControl.ID = ((ushort)(0));
			this.m_postProcessErrorControl.Location = new System.Drawing.Point(0, 0);
			this.m_postProcessErrorControl.Name = "m_postProcessErrorControl";
			this.m_postProcessErrorControl.Size = new System.Drawing.Size(800, 280);
			this.m_postProcessErrorControl.TabIndex = 0;
			this.m_postProcessErrorControl.PageClosed += new System.EventHandler(this.PageClosedPostProcessErrorControl);
			// 
			// JobPostProcessErrorForm
			// 
			this.ClientSize = new System.Drawing.Size(800, 280);
			this.Controls.Add(this.m_postProcessErrorControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "JobPostProcessErrorForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			// 
			// フォーム終了時のイベント
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingPostProcessErrorForm);
			// 
			// フォーム起動時のイベント
			this.Load += new System.EventHandler(this.LoadPostProcessErrorForm);
			this.ResumeLayout(false);

		}

		#endregion

		#region Variables

		/// <summary>後処理エラーコントロール</summary>
		private JobPostProcessErrorControl m_postProcessErrorControl;

		#endregion
	}
}
