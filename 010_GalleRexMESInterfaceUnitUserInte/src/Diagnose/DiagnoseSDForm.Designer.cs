namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
	partial class DiagnoseSDForm
	{
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージリソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region デザイナーで生成されたコード

		/// <summary>
		/// デザイナー サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディターで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.m_diagnoseSDControl = new DiagnoseSDControl();
			this.SuspendLayout();
			// 
			// m_diagnoseSDControl
			// 
			this.m_diagnoseSDControl.Location = new System.Drawing.Point(0, 0);
			this.m_diagnoseSDControl.Name = "m_diagnoseSDControl";
			this.m_diagnoseSDControl.Size = new System.Drawing.Size(720, 420);
			this.m_diagnoseSDControl.TabIndex = 0;
			this.m_diagnoseSDControl.PageClosed += new System.EventHandler(this.PageClosedDiagnoseSDForm);
			// 
			// DiagnoseSDForm
			// 
			this.ClientSize = new System.Drawing.Size(720, 425);
			this.Controls.Add(this.m_diagnoseSDControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DiagnoseSDForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			// 
			// フォーム起動
			this.Load += new System.EventHandler(this.LoadDiagnoseSDForm);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DiagnoseFormClosing);
			this.ResumeLayout(false);

		}

		#endregion

		#region Variables

		/// <summary>配線診断画面</summary>
		private DiagnoseSDControl m_diagnoseSDControl;

		#endregion
	}
}
