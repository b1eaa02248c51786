using System.Windows.Forms;


namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
	/// <summary>
	/// ユーザインターフェースレイヤー共通部品のツリー選択コントロールクラス。
	/// </summary>
	public class CustomTreeSelectionControl : UserControl
	{
		/// <summary>
		/// 開き終わったイベントの処理メソッドを表すデリゲート。
		/// </summary>
		/// <param name="sender">イベントのソース。</param>
		/// <param name="e">イベント データを格納しているイベント引数。</param>
		public delegate void TreeSelectionEndEditEventHandler(object sender, CustomTreeSelectionEndEditEventArgs e);

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CustomTreeSelectionControl()
		{
		}

		/// <summary>
		/// 開き終わったイベントを返します。
		/// </summary>
		/// <param name="e">開き終わったイベント引数</param>
		protected void OnEndEdit(CustomTreeSelectionEndEditEventArgs e)
		{
			// With no subscribers the event field is null, and invoking it would throw
			// NullReferenceException, so raising is skipped in that case.
			if (this.EndEdit != null)
			{
				// Handlers run synchronously in subscription order; the control itself is passed
				// as sender so a screen can tell which instance finished editing.
				this.EndEdit(this, e);
			}
		}

		/// <summary>
		/// 編集が終了したときに発生します。
		/// </summary>
		public event CustomTreeSelectionControl.TreeSelectionEndEditEventHandler EndEdit;
	}
}
