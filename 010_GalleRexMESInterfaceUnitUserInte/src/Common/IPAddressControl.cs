/*
 * Edits an IPv4 address as four digit-only text boxes of up to three characters, separated by dot
 * labels, and offers static helpers that parse addresses and check address classes and subnet
 * masks. Each box's TextChanging handler admits digits, forces an over-range octet to "255" and
 * moves focus forward when the box is full. The PreviewKeyDown handlers move between boxes on
 * arrows, period, space, Home, End and Backspace, and the Validated handlers normalise the text
 * through an integer round-trip. The joined text is captured in m_lastIPText on entry and compared
 * in OnValidating, which raises IPTextValidating and restores the old text if a handler cancels.
 * Focus jumps raised during key handling are posted with BeginInvoke so they run after the current
 * keystroke has been processed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
	/// <summary>
	/// IPアドレスを扱うユーザコントロールクラスです。
	/// </summary>
	/// <remarks>
	/// IPアドレスの入力補助を行います。<br/>
	/// IPv4アドレスの形式のみ扱います。
	/// </remarks>
	public class IPAddressControl : UserControl
	{
		#region フィールド

		/// <summary>
		/// コンポーネントのコンテナです。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 構成コントロールを配置するテーブルレイアウトパネルです。
		/// </summary>
		private TableLayoutPanel m_tableLayoutPanel;

		/// <summary>
		/// 1 つめのテキストボックスです。
		/// </summary>
		private CustomTextBox m_text1;

		/// <summary>
		/// 1 つめの区切りラベルです。
		/// </summary>
		private Label m_label1;

		/// <summary>
		/// 2 つめのテキストボックスです。
		/// </summary>
		private CustomTextBox m_text2;

		/// <summary>
		/// 2 つめの区切りラベルです。
		/// </summary>
		private Label m_label2;

		/// <summary>
		/// 3 つめのテキストボックスです。
		/// </summary>
		private CustomTextBox m_text3;

		/// <summary>
		/// 3 つめの区切りラベルです。
		/// </summary>
		private Label m_label3;

		/// <summary>
		/// 4 つめのテキストボックスです。
		/// </summary>
		private CustomTextBox m_text4;

		/// <summary>
		/// 最後に確定したIPアドレスの文字列です。
		/// </summary>
		private string m_lastIPText;

		/// <summary>
		/// 検証処理中かどうかを表します。
		/// </summary>
		private bool m_changing;

		/// <summary>
		/// ツールチップです。
		/// </summary>
		private ToolTip m_toolTip;

		#endregion

		#region イベント:p IPAddressControl.IPTextValidating

		/// <summary>
		/// <see cref="IPAddressControl"/> の<see cref="IPAddressControl.IPText"/> の値が検証されようとしているときに発生させるデリゲートを表します。
		/// </summary>
		/// <param name="sender">
		/// イベントを発生させた <see cref="IPAddressControl"/> インスタンスです。
		/// </param>
		/// <param name="e">
		/// <see cref="IPAddressControlIPTextValidatingEventArgs"/> イベントのデータを格納しているイベント データです。
		/// </param>
		public delegate void IPTextValidatingEventHandler(object sender, IPAddressControlIPTextValidatingEventArgs e);

		/// <summary>
		/// <see cref="IPAddressControl"/> の<see cref="IPAddressControl.IPText"/> の値が検証されようとしているときに発生します。
		/// </summary>
		/// <remarks>
		/// これにより、<see cref="IPAddressControl.IPText"/> の値をチェックして再度変更することができます。
		/// </remarks>
		public event IPTextValidatingEventHandler IPTextValidating; 

		#endregion

		#region デリゲート:p IPAddressControl.SetFocusDelegate 

		/// <summary>
		/// <see cref="Control"/> にフォーカスを設定するための研ゲートを表します。
		/// </summary>
		/// <param name="control">
		/// フォーカスを設定する <see cref="Control"/> インスタンスです。
		/// </param>
		private delegate void SetFocusDelegate(Control control);		

		#endregion

		#region プロパティ:p IPAddressControl.ValidatingCanceled

		/// <summary>
		/// <see cref="IPAddressControl"/> の<see cref="OnValidating"/> でキャンセルしたかどうかを取得、設定します。
		/// </summary>
		/// <value>
		/// キャンセルした場合は<c>true</c>、しなかった場合は<c>false</c>です。
		/// </value>
		public static bool ValidatingCanceled { get; set; }

		#endregion

		#region 公開メソッド:p IPAddressControl.IPAddressControl

		/// <summary>
		/// <see cref="IPAddressControl"/> クラスの新しいインスタンスを初期化します。
		/// </summary>
		public IPAddressControl()
		{
			// InitializeComponent must run first because Initialize writes to the text boxes,
			// which exist only after it has created them and wired their handlers.
			InitializeComponent();

			// 初期化
			Initialize();
		}

		#region デストラクタ:d IPAdressControl.Dispose

		/// <summary>
		/// デストラクタです。
		/// </summary>
		/// <param name="disposing">
		/// マネージ リソースとアンマネージ リソースの両方を解放する場合は<c>true</c>
		/// マネージ リソースだけを解放する場合は<c>false</c>です。
		/// </param>
		protected override void Dispose(bool disposing)
		{
			// Only the container is released explicitly here; the base call disposes the child
			// controls added to Controls.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			// Runs whether or not disposing is true, so base cleanup is never skipped.
			base.Dispose(disposing);
		}

		#endregion 

		#endregion

		#region 非公開メソッド:m IPAddressControl.InitializeComponent()

		/// <summary>
		/// IPアドレスを扱うユーザコントロールクラスを構築します。
		/// </summary>
		private void InitializeComponent()
		{
			this.m_tableLayoutPanel = new TableLayoutPanel();
			this.m_label1 = new Label();
			this.m_label2 = new Label();
			this.m_label3 = new Label();
			this.m_text1 = new CustomTextBox();
			this.m_text2 = new CustomTextBox();
			this.m_text3 = new CustomTextBox();
			this.m_text4 = new CustomTextBox();
			this.m_tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();

			// 
			// m_tableLayoutPanel
			// 
			this.m_tableLayoutPanel.ColumnCount = 8;
			this.m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.m_tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			this.m_tableLayoutPanel.Controls.Add(this.m_text1, 0, 0);
			this.m_tableLayoutPanel.Controls.Add(this.m_label1, 1, 0);
			this.m_tableLayoutPanel.Controls.Add(this.m_text2, 2, 0);
			this.m_tableLayoutPanel.Controls.Add(this.m_label2, 3, 0);
			this.m_tableLayoutPanel.Controls.Add(this.m_text3, 4, 0);
			this.m_tableLayoutPanel.Controls.Add(this.m_label3, 5, 0);
			this.m_tableLayoutPanel.Controls.Add(this.m_text4, 6, 0);
			this.m_tableLayoutPanel.Location = new Point(0, 0);
			this.m_tableLayoutPanel.Name = "m_tableLayoutPanel";
			this.m_tableLayoutPanel.RowCount = 2;
			this.m_tableLayoutPanel.RowStyles.Add(new RowStyle());
			this.m_tableLayoutPanel.RowStyles.Add(new RowStyle());
			this.m_tableLayoutPanel.Size = new Size(190, 20);
			this.m_tableLayoutPanel.TabIndex = 0;

			// 
			// m_label1
			// 
			this.m_label1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.m_label1.AutoSize = true;
			this.m_label1.Location = new Point(41, 0);
			this.m_label1.Margin = new Padding(0, 0, 0, 0);
			this.m_label1.Name = "m_label1";
			this.m_label1.Size = new Size(7, 18);
			this.m_label1.TabIndex = 4;
			this.m_label1.Text = ".";
			this.m_label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			// 
			// m_label2
			// 
			this.m_label2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.m_label2.AutoSize = true;
			this.m_label2.Location = new Point(89, 0);
			this.m_label2.Margin = new Padding(0, 0, 0, 0);
			this.m_label2.Name = "m_label2";
			this.m_label2.Size = new Size(7, 18);
			this.m_label2.TabIndex = 5;
			this.m_label2.Text = ".";
			this.m_label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			// 
			// m_label3
			// 
			this.m_label3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.m_label3.AutoSize = true;
			this.m_label3.Location = new Point(137, 0);
			this.m_label3.Margin = new Padding(0, 0, 0, 0);
			this.m_label3.Name = "m_label3";
			this.m_label3.Size = new Size(7, 18);
			this.m_label3.TabIndex = 6;
			this.m_label3.Text = ".";
			this.m_label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

			// 
			// m_text1
			// 
			this.m_text1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.m_text1.BorderStyle = BorderStyle.None;
			this.m_text1.Location = new Point(3, 3);
			this.m_text1.MaxLength = 3;
			this.m_text1.Name = "m_text1";
			this.m_text1.Size = new Size(35, 12);
			this.m_text1.TabIndex = 0;
			this.m_text1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_text1.TextChanging += new Common.CustomTextBox.TextChangingEventHandler(this.TextChangingText1);
			this.m_text1.TextValidating += new Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingText1);
			this.m_text1.PreviewKeyDown += new PreviewKeyDownEventHandler(this.PreviewKeyDownText1);
			this.m_text1.Validated += new EventHandler(this.ValidatedText1);

			// 
			// m_text2
			// 
			this.m_text2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.m_text2.BorderStyle = BorderStyle.None;
			this.m_text2.Location = new Point(51, 3);
			this.m_text2.MaxLength = 3;
			this.m_text2.Name = "m_text2";
			this.m_text2.Size = new Size(35, 12);
			this.m_text2.TabIndex = 1;
			this.m_text2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_text2.TextChanging += new Common.CustomTextBox.TextChangingEventHandler(this.TextChangingText2);
			this.m_text2.TextValidating += new Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingText2);
			this.m_text2.PreviewKeyDown += new PreviewKeyDownEventHandler(this.PreviewKeyDownText2);
			this.m_text2.Validated += new EventHandler(this.ValidatedText2);

			// 
			// m_text3
			// 
			this.m_text3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.m_text3.BorderStyle = BorderStyle.None;
			this.m_text3.Location = new Point(99, 3);
			this.m_text3.MaxLength = 3;
			this.m_text3.Name = "m_text3";
			this.m_text3.Size = new Size(35, 12);
			this.m_text3.TabIndex = 2;
			this.m_text3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_text3.TextChanging += new Common.CustomTextBox.TextChangingEventHandler(this.TextChangingText3);
			this.m_text3.TextValidating += new Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingText3);
			this.m_text3.PreviewKeyDown += new PreviewKeyDownEventHandler(this.PreviewKeyDownText3);
			this.m_text3.Validated += new EventHandler(this.ValidatedText3);

			// 
			// m_text4
			// 
			this.m_text4.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.m_text4.BorderStyle = BorderStyle.None;
			this.m_text4.Location = new Point(147, 3);
			this.m_text4.MaxLength = 3;
			this.m_text4.Name = "m_text4";
			this.m_text4.Size = new Size(35, 12);
			this.m_text4.TabIndex = 3;
			this.m_text4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.m_text4.TextChanging += new Common.CustomTextBox.TextChangingEventHandler(this.TextChangingText4);
			this.m_text4.TextValidating += new Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingText4);
			this.m_text4.PreviewKeyDown += new PreviewKeyDownEventHandler(this.PreviewKeyDownText4);
			this.m_text4.Validated += new EventHandler(this.ValidatedText4);

			// 
			// IPAddressControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Controls.Add(this.m_tableLayoutPanel);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Name = "IPAddressControl";
			this.Size = new Size(190, 20);
			this.m_tableLayoutPanel.ResumeLayout(false);
			this.m_tableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);

		} 
		#endregion

		#region 非公開メソッド:m IPAddressControl.Initialize()

		/// <summary>
		/// <see cref="IPAddressControl"/> の各プロパティを初期化します。
		/// </summary>
		private void Initialize()
		{
			// 各テキストボックスに空値を設定する
			this.m_text1.Text = string.Empty;
			this.m_text2.Text = string.Empty;
			this.m_text3.Text = string.Empty;
			this.m_text4.Text = string.Empty;

			// フィールドを初期化する
			this.m_lastIPText = string.Empty;
			// Starting false lets the first OnValidating run its comparison instead of passing
			// straight through.
			this.m_changing = false;
			this.m_toolTip = new ToolTip();
		}

		#endregion

		#region オーバーライドメソッド:o IPAddressControl.OnEnter() *

		/// <summary>
		/// フォーカスを受け取るときに発生します。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnEnter(EventArgs e)
		{
			// The base runs first so Enter subscribers fire before the snapshot is taken.
			base.OnEnter(e);

			// This is the baseline that OnValidating compares against; with all boxes empty it is
			// "...", the separators alone.
			this.m_lastIPText = this.IPText;
		}

		#endregion 

		#region オーバーライドメソッド:o IPAddressControl.OnValidating() *

		/// <summary>
		/// フォーカスがほかの <see cref="Control"/> に変わるとき発生します。
		/// </summary>
		/// <param name="e"></param>
		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			// Re-entrancy guard: while this block runs, a nested OnValidating call on the same
			// instance, for example one caused by rewriting IPText below, skips the comparison and
			// goes straight to the base call.
			if( false == this.m_changing )
			{
				this.m_changing = true;

				// The event is raised only on a real change, so entering and leaving without edits
				// raises nothing.
				if( this.m_lastIPText != this.IPText )
				{
					// A handler can read both texts and can replace PrevIPText, which becomes the
					// restored value if it cancels.
					IPAddressControlIPTextValidatingEventArgs ex = new IPAddressControlIPTextValidatingEventArgs();
					ex.PrevIPText = this.m_lastIPText;
					ex.NextIPText = this.IPText;

					// With no subscriber, ex.Cancel is never set here, so the change is accepted.
					this.OnIPTextValidating(ex);

					if(ex.Cancel)
					{
						// Both the baseline and the visible boxes take the value returned in
						// PrevIPText, so the next comparison starts from the restored text.
						this.m_lastIPText = ex.PrevIPText;
						this.IPText = this.m_lastIPText;
						// Cancelling the CancelEventArgs keeps focus inside this control.
						e.Cancel = true;

						// "..." means every box is empty; focus is then posted to the first box so
						// input restarts at the left, deferred until validation has finished.
						if( this.IPText.Equals("...") )
						{
							this.BeginInvoke(new SetFocusDelegate(SetControlFocus), this.m_text1);
						}
						// フォーカス遷移がキャンセルされた
						ValidatingCanceled = true;
					}
					else
					{
						// The accepted text becomes the new baseline.
						this.m_lastIPText = this.IPText;
					}
				}

				this.m_changing = false;
			}

			// Reached on every path, including nested and cancelled ones, so Validating
			// subscribers still see the final e.Cancel.
			base.OnValidating(e);
		}

		#endregion 

		#region 非公開メソッド:m IPAddressControl.PreviewKeyDownText1() *

		/// <summary>
		/// フォーカスが 1 つめのテキストボックス (<see cref="IPAddressControl.m_text1"/> 上でプレビューキーが押されたときに発生します。
		/// </summary>
		/// <param name="sender">
		/// イベントを発生させた <see cref="IPAddressControl"/> インスタンスです。
		/// </param>
		/// <param name="e">
		/// <see cref="PreviewKeyDownEventArgs"/> イベントのデータを格納しているイベント データです。
		/// </param>
		private void PreviewKeyDownText1(object sender, PreviewKeyDownEventArgs e)
		{
			// Called on every key before any navigation, whatever key was pressed.
			this.SwitchPageShowBalloon();

			// Right or Down leaves the first box either with Ctrl alone or when the caret is past
			// the last character: text "12" with the caret at 2 gives 3 > 2 and moves; with the
			// caret at 1, 2 > 2 fails and the caret moves normally.
			if (Keys.Right == e.KeyCode ||
				Keys.Down == e.KeyCode)
			{
				// Equality means Ctrl with no other modifier; Ctrl+Shift+Right does not take this
				// branch.
				if (Keys.Control == e.Modifiers)
				{
					this.m_text2.Focus();
					return;
				}

				if (this.m_text1.SelectionStart + 1 > this.m_text1.TextLength)
				{
					this.m_text2.Focus();
					// The caret is placed at the start of the next box so typing continues from
					// its left.
					this.m_text2.Select(0, 0);
					return;
				}
			}
			else if (IsKeyPeriod(e.KeyCode, e.Modifiers) ||
					 Keys.Space == e.KeyCode)
			{
				// A period or space advances only when at least one character precedes the caret
				// and nothing is selected, so a period in an empty box stays put. Whether the
				// character itself is inserted is decided by TextChangingText1, which rejects
				// non-digits.
				if (0 < this.m_text1.SelectionStart &&
					0 == this.m_text1.SelectionLength)
				{
					this.m_text2.Focus();
					return;
				}
			}
			else if (Keys.End == e.KeyCode)
			{
				// End jumps to the last box and puts the caret after its text; the first box has
				// no Home branch because it is already the first.
				this.m_text4.Focus();
				this.m_text4.SelectionStart = this.m_text4.Text.Length;
			}

		}

		#endregion 

		#region 非公開メソッド:m IPAddressControl.PreviewKeyDownText2() *

		/// <summary>
		/// フォーカスが 2 つめのテキストボックス (<see cref="IPAddressControl.m_text2"/> 上でプレビューキーが押されたときに発生します。
		/// </summary>
		/// <param name="sender">
		/// イベントを発生させた <see cref="IPAddressControl"/> インスタンスです。
		/// </param>
		/// <param name="e">
		/// <see cref="PreviewKeyDownEventArgs"/> イベントのデータを格納しているイベント データです。
		/// </param>
		private void PreviewKeyDownText2(object sender, PreviewKeyDownEventArgs e)
		{
			this.SwitchPageShowBalloon();

			if (Keys.Left == e.KeyCode ||
				Keys.Up == e.KeyCode)
			{
				if (Keys.Control == e.Modifiers)
				{
					this.m_text1.Focus();
					return;
				}

				// Left or Up goes back only from position 0 with no selection; Select(3, 0) asks
				// for position 3, the end of a full box, since MaxLength is 3.
				if (0 == this.m_text2.SelectionStart &&
					0 == this.m_text2.SelectionLength)
				{
					this.m_text1.Focus();
					this.m_text1.Select(3, 0);
					return;
				}
			}
			else if (Keys.Right == e.KeyCode ||
					 Keys.Down == e.KeyCode)
			{
				if (Keys.Control == e.Modifiers)
				{
					this.m_text3.Focus();
					return;
				}

				// Same end-of-text test as in the first box: caret position plus one must exceed
				// the text length.
				if (this.m_text2.SelectionStart + 1 > this.m_text2.TextLength)
				{
					this.m_text3.Focus();
					this.m_text3.Select(0, 0);
					return;
				}
			}
			else if (IsKeyPeriod(e.KeyCode, e.Modifiers) ||
					 Keys.Space == e.KeyCode)
			{
				// Same rule as in the first box: only a non-empty prefix before the caret and no
				// selection advance to the next box.
				if (0 < this.m_text2.SelectionStart &&
					0 == this.m_text2.SelectionLength)
				{
					this.m_text3.Focus();
					return;
				}
			}
			else if( Keys.Home == e.KeyCode )
			{
				// Home goes to the first box and clears any selection there; the caret position is
				// left as the focus change sets it.
				this.m_text1.Focus();
				this.m_text1.SelectionLength = 0;
				return;
			}
			else if (Keys.End == e.KeyCode)
			{
				this.m_text4.Focus();
				this.m_text4.SelectionStart = this.m_text4.Text.Length;
				return;
			}
			else if( Keys.Back == e.KeyCode &&
					 0 == this.m_text2.SelectionLength &&
					 0 == this.m_text2.SelectionStart )
			{// 選択長が 0 でカーソル位置がテキストの先頭位置にある場合, バックスペースキーが押されたときの処理
				// Backspace at the very start of a box steps back into the previous box and
				// deletes that box's last character: "192" becomes "19", "5" becomes "". An empty
				// previous box only receives focus. Each branch selects the final character and
				// replaces it with "".
				this.m_text1.Focus();

				if( 3 == this.m_text1.TextLength )
				{
					this.m_text1.Select(2, 1);
					this.m_text1.SelectedText = "";
				}
				else if( 2 == this.m_text1.TextLength )
				{
					this.m_text1.Select(1, 1);
					this.m_text1.SelectedText = "";
				}
				else if( 1 == this.m_text1.TextLength )
				{
					this.m_text1.Select(0, 1);
					this.m_text1.SelectedText = "";
				}
			}
		}

		#endregion 

		#region 非公開メソッド:m IPAddressControl.PreviewKeyDownText3() *

		/// <summary>
		/// フォーカスが 3 つめのテキストボックス (<see cref="IPAddressControl.m_text3"/> 上でプレビューキーが押されたときに発生します。
		/// </summary>
		/// <param name="sender">
		/// イベントを発生させた <see cref="IPAddressControl"/> インスタンスです。
		/// </param>
		/// <param name="e">
		/// <see cref="PreviewKeyDownEventArgs"/> イベントのデータを格納しているイベント データです。
		/// </param>
		private void PreviewKeyDownText3(object sender, PreviewKeyDownEventArgs e)
		{
			// The third box mirrors the second, with the second box behind it and the fourth box
			// ahead.
			this.SwitchPageShowBalloon();

			if (Keys.Left == e.KeyCode ||
				Keys.Up == e.KeyCode)
			{
				if (Keys.Control == e.Modifiers)
				{
					this.m_text2.Focus();
					return;
				}

				// Back to the second box, with the caret at its end.
				if (0 == this.m_text3.SelectionStart &&
					0 == this.m_text3.SelectionLength)
				{
					this.m_text2.Focus();
					this.m_text2.Select(3, 0);
					return;
				}
			}
			else if (Keys.Right == e.KeyCode ||
					 Keys.Down == e.KeyCode)
			{
				if (Keys.Control == e.Modifiers)
				{
					this.m_text4.Focus();
					return;
				}

				// Forward to the fourth box once the caret is past the last character.
				if (this.m_text3.SelectionStart + 1 > this.m_text3.TextLength)
				{
					this.m_text4.Focus();
					this.m_text4.Select(0, 0);
					return;
				}
			}
			else if (IsKeyPeriod(e.KeyCode, e.Modifiers) ||
					 Keys.Space == e.KeyCode)
			{
				if (0 < this.m_text3.SelectionStart &&
					0 == this.m_text3.SelectionLength)
				{
					this.m_text4.Focus();
					return;
				}
			}
			else if (Keys.Home == e.KeyCode)
			{
				this.m_text1.Focus();
				this.m_text1.SelectionLength = 0;
				return;
			}
			else if (Keys.End == e.KeyCode)
			{
				this.m_text4.Focus();
				this.m_text4.SelectionStart = this.m_text4.Text.Length;
				return;
			}
			else if( Keys.Back == e.KeyCode &&
					 0 == this.m_text3.SelectionLength &&
					 0 == this.m_text3.SelectionStart )
			{// 選択長が 0 でカーソル位置がテキストの先頭位置にある場合, バックスペースキーが押されたときの処理
				// Deletes the second box's last character, as described for the second box.
				this.m_text2.Focus();

				if (3 == this.m_text2.TextLength)
				{
					this.m_text2.Select(2, 1);
					this.m_text2.SelectedText = "";
				}
				else if (2 == this.m_text2.TextLength)
				{
					this.m_text2.Select(1, 1);
					this.m_text2.SelectedText = "";
				}
				else if (1 == this.m_text2.TextLength)
				{
					this.m_text2.Select(0, 1);
					this.m_text2.SelectedText = "";
				}
			}
		}

		#endregion 

		#region 非公開メソッド:m IPAddressControl.PreviewKeyDownText4() *

		/// <summary>
		/// フォーカスが 4 つめのテキストボックス (<see cref="IPAddressControl.m_text4"/> 上でプレビューキーが押されたときに発生します。
		/// </summary>
		/// <param name="sender">
		/// イベントを発生させた <see cref="IPAddressControl"/> インスタンスです。
		/// </param>
		/// <param name="e">
		/// <see cref="PreviewKeyDownEventArgs"/> イベントのデータを格納しているイベント データです。
		/// </param>
		private void PreviewKeyDownText4(object sender, PreviewKeyDownEventArgs e)
		{
			// The last box has no Right, Down, period or End handling, so those keys act only
			// inside it.
			this.SwitchPageShowBalloon();

			if (Keys.Left == e.KeyCode ||
				Keys.Up == e.KeyCode)
			{
				if (Keys.Control == e.Modifiers)
				{
					this.m_text3.Focus();
					return;
				}

				if (0 == this.m_text4.SelectionStart &&
					0 == this.m_text4.SelectionLength)
				{
					// Back to the third box, with the caret at its end.
					this.m_text3.Focus();
					this.m_text3.Select(3, 0);
					return;
				}
			}
			else if (Keys.Home == e.KeyCode)
			{
				this.m_text1.Focus();
				this.m_text1.SelectionLength = 0;
				return;
			}
			else if( Keys.Back == e.KeyCode &&
					 0 == this.m_text4.SelectionLength &&
					 0 == this.m_text4.SelectionStart )
			{// 選択長が 0 でカーソル位置がテキストの先頭位置にある場合, バックスペースキーが押されたときの処理
				// Deletes the third box's last character; with the caret elsewhere, Backspace acts
				// normally inside the fourth box.
				this.m_text3.Focus();

				if( 3 == this.m_text3.TextLength )
				{
					this.m_text3.Select(2, 1);
					this.m_text3.SelectedText = "";
				}
				else if (2 == this.m_text3.TextLength)
				{
					this.m_text3.Select(1, 1);
					this.m_text3.SelectedText = "";
				}
				else if (1 == this.m_text3.TextLength)
				{
					this.m_text3.Select(0, 1);
					this.m_text3.SelectedText = "";
				}
			}
		}
		
		#endregion 

		#region 非公開メソッド:m IPAddressControl.IsKeyPeriod

		/// <summary>
		/// 指定されたキーがピリオドキーであるかどうか判定します。
		/// </summary>
		/// <param name="keyCode">
		/// 押されたキーのキーコードです。
		/// </param>
		/// <param name="modifiers">
		/// 押された修飾キーの値です。
		/// </param>
		/// <returns>
		/// 指定されたキーがピリオドキーの場合は<c>true</c> でない場合は<c>false</c> です。
		/// </returns>
		private static bool IsKeyPeriod(Keys keyCode, Keys modifiers)
		{
			bool b = false;

			// Only an unmodified key counts: Shift+period or Ctrl+period return false, as does any
			// other key.
			if (Keys.OemPeriod == keyCode && 0 == (int)modifiers)
			{// 半角ピリオド
				b = true;
			}
			else if (Keys.Decimal == keyCode && 0 == (int)modifiers)
			{// テンキーの.
				b = true;
			}

			return b;
		}

		#endregion 

		#region 非公開メソッド:m IPAddressControl.IsLastPosition

		/// <summary>
		/// カーソルが <see cref="TextBox"/> のテキストの最終桁にあるかを判定します。
		/// </summary>
		/// <param name="textBox">
		/// カーソルがテキストの最終桁にあるか判定する <see cref="TextBox"/> インスタンスです。
		/// </param>
		/// <returns>
		/// カーソルが最終桁にある場合は<c>true</c> 、 ない場合は<c>false</c>です。
		/// </returns>
		private bool IsLastPosition(TextBox textBox)
		{
			bool b = false;

			// True only when the caret or selection reaches the end of the current text and the
			// caret sits at MaxLength - 1 or later. With MaxLength 3, text "19" and the caret at
			// 2: 2 + 0 >= 2 and 2 + 1 >= 3, so true; with the caret at 1 it is false.
			if (textBox.SelectionStart + textBox.SelectionLength >= textBox.Text.Length)
			{
				if (textBox.SelectionStart + 1 >= textBox.MaxLength)
				{// テキストが最大文字数値に達った場合
					b = true;
				}
			}

			return b;
		}

		#endregion 

		#region 非公開メソッド:m IPAddressControl.TextChangingText1

		/// <summary>
		/// テキストボックス <see cref="IPAddressControl.m_text1"/> のテキストの内容を変更する直前に発生します。
		/// </summary>
		/// <param name="sender">
		/// イベントを発生させた <see cref="IPAddressControl"/> インスタンスです。
		/// </param>
		/// <param name="e">
		/// <see cref="CustomTextBoxTextChangingEventArgs"/> イベントのデータを格納しているイベント データです。
		/// </param>
		private void TextChangingText1(object sender, CustomTextBoxTextChangingEventArgs e)
		{
			// Any character outside '0'–'9' cancels the change, so letters, periods and spaces
			// never enter a box through this path.
			if ('0' <= e.KeyChar &&
				'9' >= e.KeyChar)
			{
				bool isResult = true;

				// CheckText runs only on candidates of at most three characters; a longer
				// candidate keeps isResult true here.
				if (3 >= e.NextText.Length)
				{
					isResult = this.CheckText(e.NextText);
				}

				// An out-of-range octet such as "300" is replaced by "255" and the caret goes to
				// the start; the change itself is not cancelled.
				if( false == isResult )
				{
					this.m_text1.Text = "255";
					this.m_text1.SelectionStart = 0;
					this.m_text1.SelectionLength = 0;
				}
				else
				{
					if (true == this.IsLastPosition(this.m_text1))
					{// カーソルが最終位置にある場合
						// When the box is full, focus to the next box is posted rather than set
						// directly, so the move happens after the current keystroke has been
						// processed.
						this.BeginInvoke(new SetFocusDelegate(this.SetControlFocus), this.m_text2);
					}
				}
			}
			else
			{
				e.Cancel = true;
			}
		}

		#endregion 

		#region 非公開メソッド:m IPAddressControl.TextChangingText2

		/// <summary>
		/// テキストボックス <see cref="IPAddressControl.m_text2"/> のテキストの内容を変更する直前に発生します。
		/// </summary>
		/// <param name="sender">
		/// イベントを発生させた <see cref="IPAddressControl"/> インスタンスです。
		/// </param>
		/// <param name="e">
		/// <see cref="CustomTextBoxTextChangingEventArgs"/> イベントのデータを格納しているイベント データです。
		/// </param>
		private void TextChangingText2(object sender, CustomTextBoxTextChangingEventArgs e)
		{
			// Same digit filter and range handling as the first box; it auto-advances to the third
			// box.
			if ('0' <= e.KeyChar &&
				'9' >= e.KeyChar)
			{
				bool isResult = true;

				if (3 >= e.NextText.Length)
				{
					isResult = this.CheckText(e.NextText);
				}

				if( false == isResult )
				{
					this.m_text2.Text = "255";
					this.m_text2.SelectionStart = 0;
					this.m_text2.SelectionLength = 0;
				}
				else
				{
					if (true == this.IsLastPosition(this.m_text2))
					{// カーソルが最終位置にある場合
						this.BeginInvoke(new SetFocusDelegate(this.SetControlFocus), this.m_text3);
					}
				}
			}
			else
			{
				e.Cancel = true;
			}
		}

		#endregion 

		#region 非公開メソッド:m IPAddressControl.TextChangingText3

		/// <summary>
		/// テキストボックス <see cref="IPAddressControl.m_text3"/> のテキストの内容を変更する直前に発生します。
		/// </summary>
		/// <param name="sender">
		/// イベントを発生させた <see cref="IPAddressControl"/> インスタンスです。
		/// </param>
		/// <param name="e">
		/// <see cref="CustomTextBoxTextChangingEventArgs"/> イベントのデータを格納しているイベント データです。
		/// </param>
		private void TextChangingText3(object sender, CustomTextBoxTextChangingEventArgs e)
		{
			// Same digit filter and range handling as the first box; it auto-advances to the
			// fourth box.
			if ('0' <= e.KeyChar &&
				'9' >= e.KeyChar)
			{
				bool isResult = true;

				if (3 >= e.NextText.Length)
				{
					isResult = this.CheckText(e.NextText);
				}

				if (false == isResult)
				{
					this.m_text3.Text = "255";
					this.m_text3.SelectionStart = 0;
					this.m_text3.SelectionLength = 0;
				}
				else
				{
					if (true == this.IsLastPosition(this.m_text3))
					{// カーソルが最終位置にある場合
						this.BeginInvoke(new SetFocusDelegate(this.SetControlFocus), this.m_text4);
					}
				}
			}
			else
			{
				e.Cancel = true;
			}
		}

		#endregion

		#region 非公開メソッド:m IPAddressControl.TextChangingText4

		/// <summary>
		/// テキストボックス <see cref="IPAddressControl.m_text4"/> のテキストの内容を変更する直前に発生します。
		/// </summary>
		/// <param name="sender">
		/// イベントを発生させた <see cref="IPAddressControl"/> インスタンスです。
		/// </param>
		/// <param name="e">
		/// <see cref="CustomTextBoxTextChangingEventArgs"/> イベントのデータを格納しているイベント データです。
		/// </param>
		private void TextChangingText4(object sender, CustomTextBoxTextChangingEventArgs e)
		{
			// Same digit filter and clamp to "255" as the other boxes, but with no auto-advance
			// because there is no box after the fourth.
			if ('0' <= e.KeyChar &&
				'9' >= e.KeyChar)
			{
				bool isResult = true;

				if (3 >= e.NextText.Length)
				{
					isResult = this.CheckText(e.NextText);
				}

				if (false == isResult)
				{
					this.m_text4.Text = "255";
					this.m_text4.SelectionStart = 0;
					this.m_text4.SelectionLength = 0;
				}
			}
			else
			{
				e.Cancel = true;
			}
		}

		#endregion

		#region 非公開メソッド:m IPAddressControl.TextValidatingText1

		/// <summary>
		/// テキストボックス <see cref="IPAddressControl.m_text1"/> のテキストの内容が検証要求時に発生します。
		/// </summary>
		/// <param name="sender">
		/// イベントを発生させた <see cref="IPAddressControl"/> インスタンスです。
		/// </param>
		/// <param name="e">
		/// <see cref="CustomTextBoxTextValidatingEventArgs"/> イベントのデータを格納しているイベント データです。
		/// </param>
		private void TextValidatingText1(object sender, CustomTextBoxTextValidatingEventArgs e)
		{
			// Any text CheckText rejects cancels validation of this box, for example a value above
			// 255 or more than three characters.
			bool b = this.CheckText(e.NextText);
			if (false == b)
			{
				e.Cancel = true;
			}
		}

		#endregion 

		#region 非公開メソッド:m IPAddressControl.TextValidatingText2

		/// <summary>
		/// テキストボックス <see cref="IPAddressControl.m_text2"/> のテキストの内容が検証要求時に発生します。
		/// </summary>
		/// <param name="sender">
		/// イベントを発生させた <see cref="IPAddressControl"/> インスタンスです。
		/// </param>
		/// <param name="e">
		/// <see cref="CustomTextBoxTextValidatingEventArgs"/> イベントのデータを格納しているイベント データです。
		/// </param>
		private void TextValidatingText2(object sender, CustomTextBoxTextValidatingEventArgs e)
		{
			// Same check as for the first box.
			bool b = this.CheckText(e.NextText);
			if (false == b)
			{
				e.Cancel = true;
			}
		}

		#endregion 

		#region 非公開メソッド:m IPAddressControl.TextValidatingText3

		/// <summary>
		/// テキストボックス <see cref="IPAddressControl.m_text3"/> のテキストの内容が検証要求時に発生します。
		/// </summary>
		/// <param name="sender">
		/// イベントを発生させた <see cref="IPAddressControl"/> インスタンスです。
		/// </param>
		/// <param name="e">
		/// <see cref="CustomTextBoxTextValidatingEventArgs"/> イベントのデータを格納しているイベント データです。
		/// </param>
		private void TextValidatingText3(object sender, CustomTextBoxTextValidatingEventArgs e)
		{
			// Same check as for the first box.
			bool b = this.CheckText(e.NextText);
			if (false == b)
			{
				e.Cancel = true;
			}
		}

		#endregion 

		#region 非公開メソッド:m IPAddressControl.TextValidatingText4

		/// <summary>
		/// テキストボックス <see cref="IPAddressControl.m_text4"/> のテキストの内容が検証要求時に発生します。
		/// </summary>
		/// <param name="sender">
		/// イベントを発生させた <see cref="IPAddressControl"/> インスタンスです。
		/// </param>
		/// <param name="e">
		/// <see cref="CustomTextBoxTextValidatingEventArgs"/> イベントのデータを格納しているイベント データです。
		/// </param>
		private void TextValidatingText4(object sender, CustomTextBoxTextValidatingEventArgs e)
		{
			// Same check as for the first box.
			bool b = this.CheckText(e.NextText);
			if (false == b)
			{
				e.Cancel = true;
			}
		}

		#endregion 

		#region 非公開メソッド:m IPAddressControl.ValidatedText1

		/// <summary>
		/// テキストボックス <see cref="IPAddressControl.m_text1"/> が検証を正常に終了した直後に発生します。
		/// </summary>
		/// <param name="sender">
		/// イベントを発生させた <see cref="IPAddressControl"/> インスタンスです。
		/// </param>
		/// <param name="e">
		/// <see cref="EventArgs"/> イベントのデータを格納しているイベント データです。
		/// </param>
		private void ValidatedText1(object sender, EventArgs e)
		{
			// Non-empty text is rewritten through an integer round-trip, so "007" becomes "7" and
			// "000" becomes "0"; text that fails to parse becomes "0". An empty box stays empty.
			if (string.Empty != this.m_text1.Text)
			{
				int value = 0;
				int.TryParse(this.m_text1.Text, out value);
				this.m_text1.Text = value.ToString();
			}
		}

		#endregion 

		#region 非公開メソッド:m IPAddressControl.ValidatedText2

		/// <summary>
		/// テキストボックス <see cref="IPAddressControl.m_text2"/> が検証を正常に終了した直後に発生します。
		/// </summary>
		/// <param name="sender">
		/// イベントを発生させた <see cref="IPAddressControl"/> インスタンスです。
		/// </param>
		/// <param name="e">
		/// <see cref="EventArgs"/> イベントのデータを格納しているイベント データです。
		/// </param>
		private void ValidatedText2(object sender, EventArgs e)
		{
			// Same normalisation as the first box.
			if( string.Empty != this.m_text2.Text )
			{
				int value = 0;
				int.TryParse(this.m_text2.Text, out value);
				this.m_text2.Text = value.ToString();
			}
		}

		#endregion 

		#region 非公開メソッド:m IPAddressControl.ValidatedText3

		/// <summary>
		/// テキストボックス <see cref="IPAddressControl.m_text3"/> が検証を正常に終了した直後に発生します。
		/// </summary>
		/// <param name="sender">
		/// イベントを発生させた <see cref="IPAddressControl"/> インスタンスです。
		/// </param>
		/// <param name="e">
		/// <see cref="EventArgs"/> イベントのデータを格納しているイベント データです。
		/// </param>
		private void ValidatedText3(object sender, EventArgs e)
		{
			// Same normalisation as the first box.
			if (string.Empty != this.m_text3.Text)
			{
				int value = 0;
				int.TryParse(this.m_text3.Text, out value);
				this.m_text3.Text = value.ToString();
			}
		}

		#endregion 

		#region 非公開メソッド:m IPAddressControl.ValidatedText4

		/// <summary>
		/// テキストボックス <see cref="IPAddressControl.m_text4"/> が検証を正常に終了した直後に発生します。
		/// </summary>
		/// <param name="sender">
		/// イベントを発生させた <see cref="IPAddressControl"/> インスタンスです。
		/// </param>
		/// <param name="e">
		/// <see cref="EventArgs"/> イベントのデータを格納しているイベント データです。
		/// </param>
		private void ValidatedText4(object sender, EventArgs e)
		{
			// Same normalisation as the first box.
			if (string.Empty != this.m_text4.Text)
			{
				int value = 0;
				int.TryParse(this.m_text4.Text, out value);
				this.m_text4.Text = value.ToString();
			}
		}

		#endregion 

		#region 非公開メソッド:m IPAddressControl.CheckText

		/// <summary>
		/// 引数で渡された文字列がIPアドレスの数値として正しいか検証します。
		/// </summary>
		/// <param name="text">
		/// 検証する文字列です。
		/// </param>
		/// <returns>
		/// 正しい場合は<c>true</c> 、正しくない場合は<c>false</c> です。
		/// </returns>
		private bool CheckText(string text)
		{
			bool b = true;

			// Empty text counts as valid, so an unfilled box never fails this check.
			if (string.Empty != text)
			{
				int i = 0;

				// int.TryParse uses the default integer style, which also accepts a sign and
				// surrounding whitespace, so the range and length tests below do the remaining
				// rejection.
				bool parseResult = int.TryParse(text, out i);

				if (false == parseResult)
				{// 数値に変換できない場合
					b = false;
				}
				else if (0 > i || 255 < i)
				{
					b = false;
				}
				else if( 3 < text.Length )
				{// 桁数が大きい場合
					b = false;
				}
			}

			return b;
		}

		#endregion 

		#region 非公開メソッド:m IPAddressControl.OnIPTextValidating
		/// <summary>
		/// <see cref="IPAddressControl.IPTextValidating"/> イベントを発生させます。
		/// </summary>
		/// <param name="e">
		/// <see cref="IPAddressControlIPTextValidatingEventArgs"/> イベントのデータを格納イベントデータです。
		/// </param>
		private void OnIPTextValidating(IPAddressControlIPTextValidatingEventArgs e)
		{
			// With no subscribers, nothing is invoked and e is returned unchanged.
			if( null != this.IPTextValidating )
			{
				this.IPTextValidating(this, e);
			}
		}
		#endregion 

		#region プロパティ:p IPAddressControl.IPText

		/// <summary>
		/// IPアドレスの値を取得、設定します。
		/// </summary>
		/// <value>
		/// IPアドレスの値です。
		/// </value>
		public string IPText
		{
			get
			{
				// The boxes are always joined with three dots, even when empty, so a blank control
				// reads "..." and a half-filled one reads, for example, "10.0..".
				return this.m_text1.Text + "." + this.m_text2.Text + "." + this.m_text3.Text + "." + this.m_text4.Text;
			}
			set
			{
				// A null value throws here. Parts are copied without any check and bypass the
				// digit filter, so text longer than three characters or non-numeric text can be
				// placed in a box this way.
				string[] arr = value.Split('.');

				int l = arr.GetLength(0);

				// Missing parts clear their boxes and parts beyond the fourth are ignored:
				// "10.0.1" fills "10", "0", "1" and leaves the fourth box empty.
				if( 1 <= l )
				{
					this.m_text1.Text = arr[0];
				}
				else
				{
					this.m_text1.Text = string.Empty;
				}

				if( 2 <= l )
				{
					this.m_text2.Text = arr[1];
				}
				else
				{
					this.m_text2.Text = string.Empty;
				}

				if( 3 <= l )
				{
					this.m_text3.Text = arr[2];
				}
				else
				{
					this.m_text3.Text = string.Empty;
				}

				if( 4 <= l )
				{
					this.m_text4.Text = arr[3];
				}
				else
				{
					this.m_text4.Text = string.Empty;
				}
			}
		}
		#endregion

		#region メソッド:m IPAddressControl.IsBlank

		/// <summary>
		/// 指定した IP アドレスの文字列が未入力状態か判定します。
		/// </summary>
		/// <param name="ipAddress">
		/// 入力状態を調べるIPアドレスの文字列です。
		/// </param>
		/// <returns>
		/// 未入力状態ならば<c>true</c>、入力状態ならば<c>false</c>
		/// </returns>
		/// <example>
		/// "...", ", .,"などは未入力値と判定し、"255.255.255.255"などは未入力値ではないと判定します。
		/// </example>
		public static bool IsBlank(string ipAddress)
		{
			bool isResult = false;

			string pattern = @"^\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}$";

			Regex regex = new Regex(pattern, RegexOptions.IgnoreCase);
			// A null ipAddress makes Regex.Match throw ArgumentNullException.
			Match match = regex.Match(ipAddress);

			if (false == match.Success)
			{
				isResult = true;
			}

			return isResult;
		}

		#endregion 

		#region メソッド:m IPAddressControl.SwitchPageShowBalloon

		/// <summary>
		/// ハンドルを持っている親コントロールに<see cref="PageControl"/>があればバルーン表示を切り替えます。
		/// </summary>
		private void SwitchPageShowBalloon()
		{
			PageControl pageControl = null;
			// Walks up the parent chain from this control and stops at the nearest PageControl
			// ancestor; if none exists, nothing happens.
			for (Control control = this; control.Parent != null; control = control.Parent)
			{
				if (control.Parent is PageControl)
				{
					pageControl = control.Parent as PageControl;
					break;
				}
			}

			if (pageControl != null)
			{
				pageControl.SwitchShowBalloon();
			}
		}

		#endregion 

		#region メソッド:m IPAddressControl.CheckIPAddress()

		/// <summary>
		/// IPアドレスが適正か検証します。
		/// </summary>
		/// <param name="str">
		/// 検証するIPアドレスです。
		/// </param>
		/// <returns>
		/// 正しければ<c>true</c>、不正であれば<c>false</c>
		/// </returns>
		/// <remarks>
		/// 検証はA〜Cクラスネットワークで各クラスの最小値・最大値で行います。
		/// <list type="table">
		/// <listheader>
		/// <description>ネットワーククラス</description>
		/// <description>範囲</description>
		/// </listheader>
		/// <item>
		/// <description>A</description>
		/// <description>1.0.0.0～126.255.255.255</description>
		/// </item>
		/// <item>
		/// <description>B</description>
		/// <description>128.0.0.0～191.255.255.255</description>
		/// </item>
		/// <item>
		/// <description>C</description>
		/// <description>192.0.0.0～223.255.255.255</description>
		/// </item>
		/// </list>
		/// </remarks>
		public static bool CheckIPAddress(string str)
		{
			int[] values;

			// The parse result is not used. When a part fails to parse, its slot holds 0, so
			// "x.1.1.1" checks as 0 in the first octet and returns false.
			ParseIPAddress(str, out values);

			return CheckIPAddress(values);
		}

		#endregion 

		#region メソッド:m IPAddressControl.CheckIPAddress()

		/// <summary>
		/// IPアドレスの各桁が配列で渡され、それが適正か検証します。
		/// </summary>
		/// <param name="values">
		/// IPアドレスの各桁が入った配列です。
		/// </param>
		/// <returns>
		/// 正しければ<c>true</c>、不正であれば<c>false</c>
		/// </returns>
		/// <remarks>
		/// 検証はA〜Cクラスネットワークで各クラスの最小値・最大値で行います。
		/// <list type="table">
		/// <listheader>
		/// <description>ネットワーククラス</description>
		/// <description>範囲</description>
		/// </listheader>
		/// <item>
		/// <description>A</description>
		/// <description>1.0.0.0～126.255.255.255</description>
		/// </item>
		/// <item>
		/// <description>B</description>
		/// <description>128.0.0.0～191.255.255.255</description>
		/// </item>
		/// <item>
		/// <description>C</description>
		/// <description>192.0.0.0～223.255.255.255</description>
		/// </item>
		/// </list>
		/// </remarks>
		public static bool CheckIPAddress(int[] values)
		{
			bool isResult = false;

			if (0 <= values[0] &&
				126 >= values[0])
			{
				if (0 != values[0])
				{
					isResult = true;
				}
			}
			else if (128 <= values[0] &&
					 191 >= values[0])
			{
				isResult = true;
			}
			else if (192 <= values[0] &&
					 223 >= values[0])
			{
				isResult = true;
			}

			return isResult;
		}

		#endregion 

		#region メソッド:m IPAddressControl.CheckSubnetMask()

		/// <summary>
		/// 引数で渡されたサブネットマスクの文字列を検証します。
		/// </summary>
		/// <param name="str">
		/// 検証するサブネットマスクの文字列です。
		/// </param>
		/// <returns>
		/// サブネットマスクの値として正しい場合は<c>true</c>、正しくない場合は<c>false</c> 
		/// </returns>
		public static bool CheckSubnetMask(string str)
		{
			int[] values;

			// As with CheckIPAddress, parse failure is ignored and failed parts count as 0.
			ParseIPAddress(str, out values);
			
			return CheckSubnetMask(values);
		}

		#endregion 

		#region メソッド:m IPAddressControl.CheckSubnetMask()

		/// <summary>
		/// 引数で渡されたサブネットマスクの値を検証します。
		/// </summary>
		/// <param name="values">
		/// 検証するサブネットマスクの値です。
		/// </param>
		/// <returns>
		/// サブネットマスクの値として正しい場合は<c>true</c>、正しくない場合は<c>false</c> 
		/// </returns>
		public static bool CheckSubnetMask(int[] values)
		{
			bool result = false;

			int subnetMask = 0;

			subnetMask = values[3];
			subnetMask |= values[2] << 8;
			subnetMask |= values[1] << 16;
			subnetMask |= values[0] << 24;

			int left = 0;
			// Counts zero bits from bit 0 upward until the first one bit; for 0xFFFFFF00 this
			// gives 8.
			for (int i = 0; i <= 31; i++)
			{
				int digit = 0x1 << (int)i;

				var and = subnetMask & digit;
				if (0 != and)
				{
					break;
				}
				left += 1;
			}

			int right = 0;
			// Counts one bits from bit 31 downward until the first zero bit; for 0xFFFFFF00 this
			// gives 24.
			for (int i = 31; i >= 0; i--)
			{
				int digit = 0x01 << (int)i;

				var and = subnetMask & digit;
				if (0 == and)
				{
					break;
				}
				right += 1;
			}

			if (32 == (left + right) && 0 < left && 0 < right)
			{
				result = true;
			}

			return result;
		}

		#endregion 

		#region メソッド:m IPAddressControl.ParseIPAddress()

		/// <summary>
		/// 引数で渡されたIPアドレスの文字列をアドレスの各桁の値に変換して返します。
		/// </summary>
		/// <param name="text">
		/// 変換するIPアドレスの文字列です。
		/// </param>
		/// <param name="values">
		/// 返却する値を格納します。
		/// </param>
		/// <returns>
		/// 変換できた場合は<c>true</c> 、できなかった場合は<c>false</c> 
		/// </returns>
		public static bool ParseIPAddress(string text, out int[] values)
		{
			bool result = false;

			string[] arr;

			// The array is always allocated with four slots, so callers get zeros rather than null
			// when parsing fails.
			values = new int[4];

			arr = text.Split('.');

			// Exactly four dot-separated parts are required; "1.2.3" returns false with all values
			// 0.
			if( 4 == arr.Length )
			{
				result = int.TryParse(arr[0], out values[0]);
				result &= int.TryParse(arr[1], out values[1]);
				result &= int.TryParse(arr[2], out values[2]);
				result &= int.TryParse(arr[3], out values[3]);

			}

			return result;
		}

		#endregion 

		#region メソッド:m IPAddressControl.SetControlFocus()

		/// <summary>
		/// 指定したコントロールにフォーカスを移します。
		/// </summary>
		/// <param name="control">
		/// フォーカスを設定する <see cref="Control"/> インスタンスです。
		/// </param>
		private void SetControlFocus(Control control)
		{
			// Target of the BeginInvoke calls, so the focus change runs on the UI thread once the
			// current message has been handled.
			control.Focus();
		}

		#endregion

		#region メソッド:m IPAddressControl.SetBalloon()

		/// <summary>
		/// IPアドレスコントロールの構成コントロールに指定したツールチップを適用します。
		/// </summary>
		/// <param name="toolTip">
		/// 構成コントロールに適用するツールチップです。
		/// </param>
		/// <param name="message">
		/// ツールチップに表示するメッセージです。
		/// </param>
		public void SetBalloon(ToolTip toolTip, string message)
		{
			// Uses the caller's ToolTip, not m_toolTip, and covers the four boxes and three dot
			// labels but not the panel or the control itself.
			toolTip.SetToolTip(this.m_text1, message);
			toolTip.SetToolTip(this.m_text2, message);
			toolTip.SetToolTip(this.m_text3, message);
			toolTip.SetToolTip(this.m_text4, message);
			toolTip.SetToolTip(this.m_label1, message);
			toolTip.SetToolTip(this.m_label2, message);
			toolTip.SetToolTip(this.m_label3, message);
		}

		#endregion

		#region メソッド:m IPAddressControl.RemoveBalloon()

		/// <summary>
		/// IPアドレスコントロールの構成コントロールからツールチップを削除します。
		/// </summary>
		/// <param name="toolTip">
		/// 構成コントロールから削除するツールチップです。
		/// </param>
		public void RemoveBalloon(ToolTip toolTip)
		{
			// Clears the captions on the same seven child controls that SetBalloon covers, using
			// the ToolTip the caller passes in.
			toolTip.SetToolTip(this.m_text1, string.Empty);
			toolTip.SetToolTip(this.m_text2, string.Empty);
			toolTip.SetToolTip(this.m_text3, string.Empty);
			toolTip.SetToolTip(this.m_text4, string.Empty);
			toolTip.SetToolTip(this.m_label1, string.Empty);
			toolTip.SetToolTip(this.m_label2, string.Empty);
			toolTip.SetToolTip(this.m_label3, string.Empty);
		} 

		#endregion 
	}
}
