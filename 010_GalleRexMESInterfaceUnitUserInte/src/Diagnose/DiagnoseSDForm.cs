/*
 * Hosts a wiring-diagnosis control that fills the form and lets it drive the window. The
 * constructor takes the form's default buttons from the control and registers it as the base
 * form's diagnose page. When the control raises PageClosed, the form closes itself. The connector
 * number is stored only in the control, and the form just passes it through.
 */
using System;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
	/// 配線診断画面
	/// </summary>
	public partial class DiagnoseSDForm : DiagnoseForm
	{
		#region Constructor

		/// <summary>
		/// コンストラクター
		/// </summary>
		public DiagnoseSDForm()
		{
			// Must run first, because it creates m_diagnoseSDControl, which the following lines
			// read.
			InitializeComponent();
			this.AcceptButton = this.m_diagnoseSDControl.AcceptButton;
			this.CancelButton = this.m_diagnoseSDControl.CancelButton;
			// Hands the control to the DiagnoseForm base as its page.
			this.DiagnosePage = m_diagnoseSDControl;
		}

		#endregion

		#region Public Methods

		#region 内部イベント ####################

		#region フォーム描画処理

		/// <summary>
		/// フォーム起動
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">LoadイベントのEventArgs</param>
		public void LoadDiagnoseSDForm(object sender, EventArgs e)
		{
		}

		#endregion フォーム描画処理

		/// <summary>
		/// 配線診断画面が閉じられた時の処理
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベントデータ</param>
		private void PageClosedDiagnoseSDForm(object sender, EventArgs e)
		{
			// Wired to the control's PageClosed event, so the page, not the form, decides when the
			// dialog ends.
			this.Close();
		}

		#endregion 内部イベント ####################

		#region リソース処理 --------------------

		/// <summary>
		/// リソースの適用
		/// </summary>
		public override void LoadResource()
		{
			System.Resources.ResourceManager hResouce =
				GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;

			// Applies strings from the project's resource manager to this form through
			// ResourceHelper.
			ResourceHelper.LoadResource(hResouce, this);
		}

		#endregion リソース処理 --------------------

		#region プロパティ --------------------

		/// <summary>
		/// コネクタ番号
		/// </summary>
		public ushort ConnectionID
		{
			get { return m_diagnoseSDControl.ConnectionID; }
			// The form keeps no copy of the value, so reads always return the control's current
			// value.
			set { m_diagnoseSDControl.ConnectionID = value; }
		}

		#endregion プロパティ --------------------
		#endregion Public Methods
	}
}
