using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
	/// <summary>
	/// ステータスバー操作支援クラス。
	/// </summary>
	/// <para>
	/// ステータスバーに表示するアイテムの配置レイアウトを提供する。
	/// </para>
	/// <para>
	/// なお、本ステータスバー操作支援クラスを使用してステータスバーを操作する場合、
	/// ステータスバーのパディング情報（ Padding ）が変更されたか否かを
	/// 変更イベント（ PaddingChanged ）を認識できないにも関わらず、
	/// 若しくはPaddingに影響のない外部条件（画面のサイズ等）が変更されたにも関わらず、
	/// ステータスバーの表示を更新する為、明示的に変更処理（ ChangeLayout ）を
	/// 呼び出す必要がある。
	/// </para>
	public class StatusBarAssist : IDisposable
	{
		/// <summary>
		/// ステータスバー。
		/// </summary>
		private System.Windows.Forms.StatusStrip m_statusBar;
		/// <summary>
		/// 左端のラベル。
		/// </summary>
		private System.Windows.Forms.ToolStripItem m_leftStrip;
		/// <summary>
		/// 左端（左寄せ）のラベルに対して最低限必要なスペースを設定する。
		/// </summary>
		private int m_leftStripMinSize;
		/// <summary>
		/// 左寄せ以外のラベル配列。
		/// </summary>
		private StatusStripInfo[] m_infoArray;
		/// <summary>
		/// 画面レイアウトが変更された時に発生するイベントのデリゲート型を宣言します
		/// </summary>
		public delegate void LayoutChangedEventHandler(object sender, StatusBarLayoutChangedEventArgs e);
		/// <summary>
		/// 画面レイアウトが変更された時に発生します 
		/// </summary>
		public event LayoutChangedEventHandler LayoutChanged;
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="statusBar">
		/// ステータスバー。
		/// ステータスバーが保持する自動レイアウト機能（ Ｓｐｉｎｓ ）は無効に指定する必要がある。
		/// ステータスバーインスタンスの初期化時点では、呼出し側で
		/// Ｌａｙｏｕｔ, Ｒｅｓｉｚｅ イベントを削除する必要がある。
		/// </param>
		/// <param name="leftLabel">左揃えのラベル</param>
		/// <param name="leftLabelMinSize">左揃えのラベルの幅</param>
		/// <param name="statusLabelList">右端以外に表示するステータスバーラベル配列。右側から左側へと並べて表示する。</param>
		public StatusBarAssist(System.Windows.Forms.StatusStrip statusBar, System.Windows.Forms.ToolStripItem leftLabel, int leftLabelMinSize, StatusStripInfo[] statusLabelList)
		{
			m_statusBar = statusBar;
			m_leftStrip = leftLabel;
			m_leftStripMinSize = leftLabelMinSize;
			m_infoArray = statusLabelList;
			// SystemEvents is static, so this subscription keeps the instance reachable until
			// Dispose removes it. Call Dispose when the status bar is discarded.
			Microsoft.Win32.SystemEvents.UserPreferenceChanged += new Microsoft.Win32.UserPreferenceChangedEventHandler(UserPreferenceChanged);
		}
		/// <summary>
		/// 本クラスによるリソースの解放処理。
		/// </summary>
		/// <filterpriority>2</filterpriority>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// リソースの解放処理
		/// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// A new delegate for the same target and method compares equal, so this removes
				// the handler added in the constructor.
				Microsoft.Win32.SystemEvents.UserPreferenceChanged -= new Microsoft.Win32.UserPreferenceChangedEventHandler(UserPreferenceChanged);
			}
		}
		/// <summary>
		/// レイアウト変更。
		/// </summary>
		/// <para>
		/// 引数のステータスバーのレイアウトを変更する。
		/// </para>
		/// <para>
		/// 配置に関する変更は、下記２点について行われる。
		/// </para>
		/// <para>
		/// －Ｌａｙｏｕｔ イベント、Ｒｅｓｉｚｅ イベントが発生した場合
		/// </para>
		/// <para>
		/// －システム情報のユーザ好みに変更があった場合
		/// </para>
		public void ChangeLayout()
		{
			// No Layout or Resize handler is attached here, so the caller must invoke this after
			// size or padding changes.
			DoChangeLayout();
		}
		/// <summary>
		/// レイアウト変更。
		/// </summary>
		/// <para>
		/// ステータスバー操作支援クラス
		/// </para>
		private void DoChangeLayout()
		{
			/// アイテムの配置を維持したか否かを設定する
			bool IsSetLayout = true;

			// 残りの幅（余白）をバーの幅で初期化する。
			int restWidth = m_statusBar.ClientSize.Width;

			// 幅の一覧。最後の幅はパディング-Ｓｐｉｎｓの右幅
			List<int> widthList = new List<int>();
			int width;
			// ステータスアイテムの最小幅を取得する
			foreach (StatusStripInfo info in m_infoArray)
			{
				// アイテムの推奨サイズを取得する
				// （引数[0,0]の場合、自動サイジング制限サイズを2で除した値を返す）
				width = info.StripItem.GetPreferredSize(new System.Drawing.Size()).Width;
				// アイテムの表示／非表示により、
				if (false == info.Visible)
				{
					// 幅を「0」に設定すをことにより、非表示状態の変更を行う
					width = 0;
				}
				// Entries stay index-aligned with m_infoArray.
				widthList.Add(width);
			}
			// 右端(Spins時の右枠)幅の取得
			System.Windows.Forms.Padding widthPadding = m_statusBar.Padding;
			int paddingRight = widthPadding.Right;
			int sizeGripWidth = m_statusBar.SizeGripBounds.Width;
			// アイテムの表示範囲( 幅 )を算出する、バー全体から、余白、枠、
			if (paddingRight > sizeGripWidth)
			{
				// 枠を引いた幅
				restWidth -= (paddingRight + widthPadding.Left);
			}
			else
			{
				// Reserve whichever is larger, the right padding or the size grip, plus the left
				// padding. For example, width 600 with Padding.Right 14, grip 12 and Padding.Left
				// 1 leaves 585.
				restWidth -= (sizeGripWidth + widthPadding.Left);
			}
			// The left label's left margin is deducted before comparing against its minimum width,
			// so the minimum covers only the label itself.
			restWidth -= m_leftStrip.Margin.Left;

			// i is declared outside the loop so that afterwards it holds the index where placement
			// stopped. It equals Length when every item fitted.
			int i;
			// 左寄せラベル配置以降に使用できるスペースが、左寄せラベルの最低幅より狭い場合
			if (restWidth < m_leftStripMinSize)
			{
				// まず左寄せラベルの表示を実施する
				m_leftStrip.Size = new System.Drawing.Size(restWidth, m_leftStrip.Height);
			}
			else
			{
				// 左寄せラベルを表示した後、左から順にアイテムを表示する。
				restWidth -= m_leftStripMinSize;
				restWidth -= m_leftStrip.Margin.Right;

				// 右から左へ順にアイテムを表示する。
				for (i = 0; i < m_infoArray.Length; ++i)
				{
					// アイテムが表示できるかどうか判定する。
					if (widthList[i] < restWidth)
					{
						//  1.当該アイテムが表示できる場合
						// 　　アイテムの表示処理（アイテムの文字サイズの設定）。
						m_infoArray[i].StripItem.Size = new System.Drawing.Size(widthList[i], m_infoArray[i].StripItem.Height);
						// Hidden items have width 0, so no margins are deducted for them. They
						// still receive the right-border handling.
						if (0 < widthList[i])
						{
							//  アイテムが幅を持つ（非表示でない）場合、
							//  表示可能な幅を求める。
							restWidth -= widthList[i];
							// Continuing the example: 585, minus left margin 3, minimum 200 and
							// right margin 0, gives 382. An item of width 100 with margins 0 and 2
							// then leaves 280.
							restWidth -= m_infoArray[i].StripItem.Margin.Left;
							restWidth -= m_infoArray[i].StripItem.Margin.Right;
						}

						// 右側の枠線処理
						this.SetBorderSides(i, true);
					}
					else
					{
						// 2.当該アイテムが表示できない場合
						// 　　表示可能なスペースに文字を限定して表示する。
						m_infoArray[i].StripItem.Size = new System.Drawing.Size(restWidth, m_infoArray[i].StripItem.Height);
						// 右側の枠線処理
						this.SetBorderSides(i, false);

						// 表示可能なスペースを残すラベルスペースの幅にリバースする
						restWidth = 0;
						// アイテムの表示処理中止
						IsSetLayout = false;
						// restWidth is now 0, so the left label below receives exactly its minimum
						// width.
						break;
					}
				}

				// 続くラベルの表示幅を計算する
				// 中止していた場合は、保持している最小幅だけを使用して計算する。
				m_leftStrip.Size = new System.Drawing.Size(m_leftStripMinSize + restWidth, m_leftStrip.Height);
				// 続くのラベルにゼロを設定する
				for (int j = i + 1; j < m_infoArray.Length; ++j)
				{
					// Items after the one that did not fit are collapsed to width 0. When the loop
					// finished without stopping, this loop runs zero times.
					m_infoArray[j].StripItem.Size = new System.Drawing.Size(0, m_infoArray[j].StripItem.Height);
				}
			}

			// レイアウト変更イベント発行
			if (null != LayoutChanged)
			{
				// The flag is false only when an item had to be cut short. In the narrow branch
				// only the left label is resized, other items keep their previous sizes, and the
				// flag stays true.
				StatusBarLayoutChangedEventArgs e = new StatusBarLayoutChangedEventArgs(IsSetLayout);
				LayoutChanged(this, e);
			}
		}
		/// <summary>
		/// 罫線情報を設定する
		/// </summary>
		/// <param name="index">罫線情報を設定するラベルインデックス</param>
		/// <param name="displayed">ステータスバラベルの表示状態</param>
		/// <remarks>
		/// 利用時の注意点：
		/// 右側の罫線情報は、左側に表示されているラベルの罫線情報を編集してしまいます
		/// （罫線を右に追加し、更にその反対側を無しに設定する為）
		/// そのため、属性は主に左端（最後）のラベルに対し付与し、使用ラベルが一部の場合、
		/// 右側の罫線が点灯してしまうので注意してください
		/// </remarks>
		private void SetBorderSides(int index, bool displayed)
		{
			// アクセス対象のラベル情報を取得する
			StatusStripInfo info = m_infoArray[index];

			// 情報に罫線が右側に付与が指定され、指定されたラベルがステータスバーラベルの場合、以下を実施
			if ((ToolStripStatusLabelBorderSides.Right == (ToolStripStatusLabelBorderSides.Right & info.BorderSides)) 
				&& info.StripItem is System.Windows.Forms.ToolStripStatusLabel)
			{
				// 対象のラベルをアクセスするために変換する
				System.Windows.Forms.ToolStripStatusLabel statusLabel = ((System.Windows.Forms.ToolStripStatusLabel)info.StripItem);

				// ステータスラベル表示
				if (displayed)
				{
					// 罫線情報に右側罫線が付与されていない場合
					if (ToolStripStatusLabelBorderSides.Right != (ToolStripStatusLabelBorderSides.Right & statusLabel.BorderSides))
					{
						// 右側罫線フラグ付与
						statusLabel.BorderSides |= ToolStripStatusLabelBorderSides.Right;
					}
				}
				else
				{
					// 罫線情報に右側罫線が付与されている場合
					if (ToolStripStatusLabelBorderSides.Right == (ToolStripStatusLabelBorderSides.Right & statusLabel.BorderSides))
					{
						// 右側罫線フラグ除外
						statusLabel.BorderSides &= ~(ToolStripStatusLabelBorderSides.Right);
					}
				}
			}
		}
		/// <summary>
		/// システム情報ユーザ好み変更検出
		/// </summary>
		/// <param name="sender">使用しない。</param>
		/// <param name="e">システム情報ユーザ好み変更時の情報</param>
		private void UserPreferenceChanged(object sender, Microsoft.Win32.UserPreferenceChangedEventArgs e)
		{
			/// 以下に該当しない場合実装
			if (Microsoft.Win32.UserPreferenceCategory.Color != e.Category &&
				Microsoft.Win32.UserPreferenceCategory.Keyboard != e.Category &&
				Microsoft.Win32.UserPreferenceCategory.Mouse != e.Category &&
				Microsoft.Win32.UserPreferenceCategory.Policy != e.Category &&
				Microsoft.Win32.UserPreferenceCategory.Power != e.Category &&
				Microsoft.Win32.UserPreferenceCategory.Screensaver != e.Category)
			{
				// Layout is redone for every category except the six listed.
				DoChangeLayout();
			}
		}
		/// <summary>
		/// ステータスバーラベルの表示状態を指定
		/// </summary>
		/// <param name="index">変更対象のステータスバーラベルのインデックス</param>
		/// <param name="visible">変更後のステータスバーラベルの表示状態（ｔｒｕｅ：表示　ｆａｌｓｅ：非表示）</param>
		public void SetVisible(int index, bool visible)
		{
			// This does not relayout by itself. The change takes effect on the next ChangeLayout
			// or qualifying preference change.
			m_infoArray[index].Visible = visible;
		}
		/// <summary>
		/// ステータスバーを取得
		/// </summary>
		/// <returns>ステータスバー</returns>
		internal System.Windows.Forms.StatusStrip GetStatusBar()
		{
			return m_statusBar;
		}
		/// <summary>
		/// インデックスで指定したステータスバーラベルを取得
		/// </summary>
		/// <param name="index">取得対象のステータスバーラベルのインデックス</param>
		/// <returns>取得したステータスバーラベル</returns>
		public System.Windows.Forms.ToolStripItem GetStripItem(int index)
		{
			return m_infoArray[index].StripItem;
		}
		/// <summary>
		/// ステータスバーラベルにおける罫線情報を編集
		/// </summary>
		/// <param name="index">編集対象のステータスバーラベルのインデックス</param>
		/// <param name="borderSides">罫線情報</param>
		/// <remarks>
		/// 利用時の注意点：
		/// 右側の罫線情報は、左側に表示されているラベルの罫線情報を編集してしまいます
		/// （罫線を右に追加し、更にその反対側を無しに設定する為）
		/// そのため、属性は主に左端（最後）のラベルに対し付与し、使用ラベルが一部の場合、
		/// 右側の罫線が点灯してしまうので注意してください
		/// </remarks>
		public void SetBorderSides(int index, System.Windows.Forms.ToolStripStatusLabelBorderSides borderSides)
		{
			// Only the Right flag is read, and only during the next layout, when it toggles the
			// label's right border.
			m_infoArray[index].BorderSides = borderSides;
		}
	}
}
