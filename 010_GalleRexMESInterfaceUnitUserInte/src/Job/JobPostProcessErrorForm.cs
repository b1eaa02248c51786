/*
 * Shows a post-process error page inside a dialog and turns the page's result into a DialogResult.
 * LoadForm applies resources and then enters the page. Every close, including one started by the
 * control's PageClosed event, passes through FormClosingPostProcessErrorForm. That handler asks
 * the page whether it may be left, cancels the close if not, and otherwise leaves the page and
 * maps PageResult.OK to OK and any other result to Cancel. The screen ID and page data are read
 * from or written to the control.
 */
using System;
using System.Collections.Generic;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
	/// <summary>
	/// 後処理エラー画面
	/// </summary>
	public partial class JobPostProcessErrorForm : DialogForm
	{
		#region Constructor

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public JobPostProcessErrorForm()
		{
			InitializeComponent();
			// Enter and Escape act on the control's own buttons, which exist only after
			// InitializeComponent.
			this.AcceptButton = this.m_postProcessErrorControl.AcceptButton;
			this.CancelButton = this.m_postProcessErrorControl.CancelButton;
		}

		#endregion

		#region Public Methods

		#region 内部イベント ####################

		/// <summary>
		/// フォーム終了処理
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">イベントデータ</param>
		public void FormClosingPostProcessErrorForm(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// 閉じても良いか確認
			if (!m_postProcessErrorControl.CanLeavePage(null))
			{
				// 閉じない
				e.Cancel = true;
				// The form stays open, LeavePage is not called, and DialogResult is left
				// unchanged.
				return;
			}

			// 閉じるイベント
			m_postProcessErrorControl.LeavePage(null);

			// This check runs after LeavePage, so it reads the result as it stands once the page
			// has been left.
			if (m_postProcessErrorControl.PageResult == PageResult.OK)
			{
				this.DialogResult = System.Windows.Forms.DialogResult.OK;
			}
			else
			{
				// Any PageResult other than OK ends the dialog as Cancel.
				this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			}
		}

		#region フォーム描画処理

		/// <summary>
		/// フォーム起動処理
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">イベントデータ</param>
		public void LoadPostProcessErrorForm(object sender, EventArgs e)
		{

		}
		#endregion フォーム描画処理

		/// <summary>
		/// 後処理エラーコントロールが閉じられた時の処理
		/// </summary>
		/// <param name="sender">送信元オブジェクト</param>
		/// <param name="e">イベントデータ</param>
		private void PageClosedPostProcessErrorControl(object sender, EventArgs e)
		{
			// Close raises FormClosing, so the page can still refuse to be left.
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

			ResourceHelper.LoadResource(hResouce, this);
		}

		#endregion リソース処理 --------------------

		#region プロパティ --------------------

		/// <summary>
		/// 後処理エラー画面の画面ID
		/// </summary>
		public ushort ID
		{
			get { return this.m_postProcessErrorControl.ID; }
			// The ID is stored only in the control; the designer sets it to 0 at start.
			set { this.m_postProcessErrorControl.ID = value; }
		}

		#endregion プロパティ --------------------

		#region IMainForm Members --------------------

		/// <summary>
		/// フォーム情報を取得する。
		/// </summary>
		/// <returns> 画面情報 </returns>
		public override List<PageControl> GetPageControlList()
		{
			// Returns the control's page data as this form's page list.
			return this.m_postProcessErrorControl.GetPageData();
		}

		/// <summary>
		/// フォーム情報を読み込む。
		/// </summary>
		public override void LoadForm()
		{
			LoadResource();

			// Called after LoadResource, so resources are applied before the page's EnterPage
			// runs.
			m_postProcessErrorControl.EnterPage(null);
		}

		#endregion IMainForm Members --------------------
		#endregion Public Methods
	}
}
