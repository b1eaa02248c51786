/*
 * A TextBox that gives handlers a chance to reject an edit before it happens (TextChanging, per
 * typed or pasted character) and a changed value when focus leaves (TextValidating). Pastes are
 * caught in WndProc and applied by the control itself. Inside an IPAddressControl the whole
 * clipboard string is checked once; elsewhere each character is checked and inserted one at a
 * time. m_lastText holds the text captured on focus entry; validation compares against it and
 * restores it when a handler cancels, and m_changing keeps that step from re-entering. The file
 * also holds a tooltip for text too wide to show, a grid cell whose editor type is
 * CustomTextBoxEditingControl, and a CheckBox that, like the text box, tells the nearest
 * PageControl ancestor to switch its balloon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;


namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    #region CustomTextBox

    /// <summary>
    ///拡張されたTextBox
    /// </summary>
    public class CustomTextBox : TextBox
    {
        /// <summary>
        /// 貼付け操作を表すWINDOWSメッセージのコード
        /// </summary>
        private const int WM_PASTE = 0x0302;

        /// <summary>
        /// 前回のText
        /// </summary>
        private String             m_lastText;

        /// <summary>
        /// Text処理中フラグ
        /// </summary>
        private bool               m_changing;

        /// <summary>
        /// ツールチップ
        /// </summary>
        private ToolTip            m_toolTip;

        /// <summary>
        /// Text 変更前のイベントを経由するためのデリゲートを取得または設定
        /// </summary>
        public delegate void TextChangingEventHandler(object sender, CustomTextBoxTextChangingEventArgs e);

        /// <summary>
        /// Text 変更前のイベントを経由するインスタンスを取得または設定
        /// </summary>
        private TextChangingEventHandler m_textChangingHandler;

        /// <summary>
        /// Raised before a typed or pasted character is applied; a handler sets Cancel to block it.
        /// The accessors are written out by hand so subscribing and unsubscribing are atomic.
        /// </summary>
        public event TextChangingEventHandler TextChanging
        {
            add
            {
                TextChangingEventHandler handler = this.m_textChangingHandler;
                TextChangingEventHandler handler2;
                // Snapshot the current list, build the combined list, and store it only if the
                // field still holds the snapshot; otherwise retry with the newer value so a
                // concurrent change is not lost.
                do
                {
                    handler2 = handler;
                    TextChangingEventHandler handler3 = (TextChangingEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<TextChangingEventHandler>(ref this.m_textChangingHandler, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            // Mirrors add with Delegate.Remove; removing a handler that was never added leaves the
            // list as it is.
            remove
            {
                TextChangingEventHandler handler = this.m_textChangingHandler;
                TextChangingEventHandler handler2;
                do
                {
                    handler2 = handler;
                    TextChangingEventHandler handler3 = (TextChangingEventHandler)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<TextChangingEventHandler>(ref this.m_textChangingHandler, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }

        /// <summary>
        /// Text 確定前のイベントを経由するためのデリゲートを取得または設定
        /// </summary>
        public delegate void TextValidatingEventHandler(object sender, CustomTextBoxTextValidatingEventArgs e);

        /// <summary>
        /// Text 確定前のイベントを経由するインスタンスを取得または設定
        /// </summary>
        private TextValidatingEventHandler m_textValidatingHandler;

        /// <summary>
        /// Raised when focus leaves with text that differs from m_lastText, and for a whole-string
        /// paste inside an IPAddressControl.
        /// </summary>
        public event TextValidatingEventHandler TextValidating
        {
            add
            {
                TextValidatingEventHandler handler = this.m_textValidatingHandler;
                TextValidatingEventHandler handler2;
                do
                {
                    handler2 = handler;
                    TextValidatingEventHandler handler3 = (TextValidatingEventHandler)System.Delegate.Combine(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<TextValidatingEventHandler>(ref this.m_textValidatingHandler, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
            remove
            {
                TextValidatingEventHandler handler = this.m_textValidatingHandler;
                TextValidatingEventHandler handler2;
                do
                {
                    handler2 = handler;
                    TextValidatingEventHandler handler3 = (TextValidatingEventHandler)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<TextValidatingEventHandler>(ref this.m_textValidatingHandler, handler3, handler2);
                }
                while ((object)handler != (object)handler2);
            }
        }

        /// <summary>
        /// Text の 確定後 にキャンセルされたかどうか示すものを取得または設定
        /// </summary>
        public static bool ValidatingCanceled
        {
            // Static, so one value is shared by every instance; OnValidating sets it to true on
            // cancel, and this class never sets it back to false.
            set;
            get;
        }

        public CustomTextBox()
        {
            Initialize();
        }

        /// <summary>
        /// リソースを解放
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The tooltip is disposed only on the managed path and nulled so that a second Dispose
            // call skips it.
            if (disposing && m_toolTip != null)
            {
                m_toolTip.Dispose();
                m_toolTip = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            // Stays empty until the first OnEnter captures the real baseline.
            m_lastText = String.Empty;
            m_changing = false;

            // One tooltip per box, reused by the mouse enter and leave handlers and by
            // OnTextChanged.
            m_toolTip = new ToolTip();
        }

        /// <summary>
        /// WINDOWSメッセージをフック
        /// </summary>
        protected override void  WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_PASTE:
                    {
                        // The paste is taken from the clipboard here, so the control decides what
                        // is inserted instead of the default handler.
                        string pasteString = Clipboard.GetText();

                        // On a read-only box, or when no clipboard text is returned, the message
                        // goes on to the default handling below.
                        if (pasteString != null && !this.ReadOnly)
                        {
                            // IPAddressControl時かどうか
                            if (this.Parent.Parent is IPAddressControl)
                            {
                                // Here the whole pasted string is checked once through
                                // TextValidating, not character by character through TextChanging.
                                CustomTextBoxTextValidatingEventArgs ee = new CustomTextBoxTextValidatingEventArgs();
                                ee.PrevText = this.Text;
                                ee.NextText = GetNextString(pasteString);
                                OnTextValidating(ee);

                                // イベントをキャンセルしてるかどうかチェック
                                if (!ee.Cancel && ee.NextText.Length <= this.MaxLength)
                                {
                                    // カーソルポジション
                                    int selectionStart = this.SelectionStart;

                                    // 文字列を挿入
                                    this.Text = GetNextString(pasteString);

                                    // カーソル移動
                                    this.SelectionStart = selectionStart + pasteString.Length;
                                    // The caret goes to the end of the pasted text, using the
                                    // selection start read before Text was replaced, and the
                                    // selection is cleared.
                                    this.SelectionLength = 0;
                                }
                            }
                            else
                            {
                                // １文字ずつ check
                                char[] pasteCharArray = pasteString.ToCharArray();

                                // Each character is checked against the text as it stands after
                                // the previous accepted one, so a handler can accept some
                                // characters and drop others; rejected ones are skipped silently.
                                foreach (char ec in pasteCharArray)
                                {
                                    // コントロールチェック
                                    bool control = true;
                                    // In a single-line box, CR and LF are dropped without raising
                                    // any event.
                                    if (!Multiline)
                                    {
                                        if ('\r' == ec || '\n' == ec)
                                        {
                                            control = false;
                                        }
                                    }

                                    if (control)
                                    {
                                        // Same event arguments as for a typed key, so a single
                                        // TextChanging handler covers both typing and pasting.
                                        CustomTextBoxTextChangingEventArgs eee = new CustomTextBoxTextChangingEventArgs();
                                        eee.PrevText = this.Text;
                                        eee.NextText = GetNextString(ec);
                                        eee.KeyChar = ec;
                                        OnTextChanging(eee);

                                        // イベントをキャンセルしてるかどうかチェック
                                        if (!eee.Cancel && eee.NextText.Length <= this.MaxLength)
                                        {
                                            // カーソルポジション
                                            int eSelectionStart = this.SelectionStart;

                                            // 文字列を挿入
                                            this.Text = GetNextString(ec);

                                            // カーソル移動
                                            this.SelectionStart = eSelectionStart + 1;
                                            // Advancing the caret by one makes the next
                                            // GetNextString insert after this character, and
                                            // clearing the length means only the first accepted
                                            // character replaces the original selection.
                                            this.SelectionLength = 0;
                                        }
                                    }
                                }
                            }
                            // Returns without calling base.WndProc, so the default paste never
                            // runs and the text changes only through the assignments above.
                            return;
                        }
                        // When Clipboard.GetText returns null or the box is read-only, processing
                        // falls through to the default handling.
                        break;
                    }
                default:
                    break;
            }
            // Every message other than a handled paste reaches the base TextBox here.
            base.WndProc(ref m);
        }
        
        /// <summary>
        /// Enter イベント
        /// </summary>
        protected override void  OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            // 確定処理中以外
            if (!m_changing)
            {
                // m_lastText を保持して、範囲を全部選択
                m_lastText = this.Text;
                // The text on entry becomes the baseline for OnValidating. While validation is
                // running (m_changing), this is skipped so the baseline is not overwritten.
                this.SelectAll();
            }
        }

        /// <summary>
        /// マウスボタンが押された場合に発生
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Any click inside the box switches the page balloon.
            SwitchPageShowBalloon();
        }

        /// <summary>
        /// マウスポインタがコントロールの境界の内側に入った場合に発生
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Password boxes never get the tooltip, so their hidden text is not shown.
            if (!UseSystemPasswordChar && PasswordChar == '\0')
            {
                Size areaSize = ClientSize;
                // For example, text measuring 180 px wide in a 120 px client area cannot fit, so
                // the full text is set as the tooltip.
                Size viewSize = TextRenderer.MeasureText(Text, Font);

                // テキスト全体が描画できるか
                if (areaSize.Width < viewSize.Width || areaSize.Height < viewSize.Height)
                {
                    m_toolTip.SetToolTip(this, Text);
                }
            }
        }

        /// <summary>
        /// マウスポインタがコントロールの境界から出た場合に発生
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // The tooltip is cleared on leave so it does not appear again without being measured
            // anew on the next enter.
            m_toolTip.SetToolTip(this, string.Empty);
        }

        /// <summary>
        /// TextChangedイベントが発生したことを示す
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Any text change clears the tooltip, because its text may now be stale; the next
            // mouse enter measures again.
            m_toolTip.SetToolTip(this, string.Empty);
        }

        /// <summary>
        /// コントロールにフォーカスがある && キーが押された時に発生
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            // 文字列が押されたかどうか
            if (!Char.IsControl(e.KeyChar))
            {
                // A printable character is checked before the base TextBox inserts it.
                CustomTextBoxTextChangingEventArgs ee = new CustomTextBoxTextChangingEventArgs();
                ee.PrevText = this.Text;
                ee.NextText = GetNextString(e.KeyChar);
                ee.KeyChar = e.KeyChar;
                OnTextChanging(ee);

                // イベントをキャンセルしてるかどうかチェック
                if (ee.Cancel)
                {
                    // Setting Handled suppresses the character, so the text stays unchanged.
                    e.Handled = true;
                }
            }
            else  // 特殊キーが押された場合
            {
                // Enter キーかどうか
                if (('\n' == e.KeyChar || '\r' == e.KeyChar))
                {
                    // Multiline かどうかチェック
                    if (this.Multiline)
                    {
                        // Enter raises TextChanging only in a multiline box. Backspace and other
                        // control keys never raise it, so deletions pass unchecked until
                        // OnValidating.
                        CustomTextBoxTextChangingEventArgs eee = new CustomTextBoxTextChangingEventArgs();
                        eee.PrevText = this.Text;
                        eee.NextText = GetNextString(e.KeyChar);
                        eee.KeyChar = e.KeyChar;
                        OnTextChanging(eee);

                        // イベントをキャンセルしてるかどうかチェック
                        if (eee.Cancel)
                        {
                            e.Handled = true;
                        }
                    }
                }
            }

            // The balloon switches after every key press, whether or not it was cancelled.
            SwitchPageShowBalloon();
        }

        /// <summary>
        /// 文字列挿入後（事前）の文字列作成
        /// </summary>
        private string GetNextString(string keyString)
        {
            // Builds the text as it would look if keyString replaced the current selection: the
            // part before SelectionStart, the insert, then the part after the selection. Example:
            // Text "ABCDE", start 1, length 2, key "x" gives "A" + "x" + "DE" = "AxDE".
            StringBuilder str = new StringBuilder();
            str.Append(Text.Substring(0, this.SelectionStart));
            str.Append(keyString);
            if (this.SelectionLength > 0)
            {
                str.Append(Text.Substring(this.SelectionStart + this.SelectionLength));
            }
            else
            {
                // With a length of zero this equals the other branch (start plus 0), so both
                // branches keep the text that follows the caret.
                str.Append(Text.Substring(this.SelectionStart));
            }

            return str.ToString();
        }

        /// <summary>
        /// 文字列挿入後（事前）の文字列作成
        /// </summary>
        private string GetNextString(char keyChar)
        {
            // Same construction as the string overload, for a single character. Example: Text
            // "192", caret at 1 with no selection, key '0' gives "1" + "0" + "92" = "1092".
            StringBuilder str = new StringBuilder();
            str.Append(Text.Substring(0, this.SelectionStart));
            str.Append(keyChar);
            if (this.SelectionLength > 0)
            {
                str.Append(Text.Substring(this.SelectionStart + this.SelectionLength));
            }
            else
            {
                str.Append(Text.Substring(this.SelectionStart));
            }

            return str.ToString();
        }

        /// <summary>
        /// Validating イベント
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            // 確定処理中以外
            if (!m_changing)
            {
                // Marks validation in progress, so OnEnter keeps m_lastText and a nested
                // OnValidating skips this block.
                m_changing = true;

                // 前回の Text と現在の Text が不一致
                if (m_lastText != this.Text)
                {
                    // The event is raised only when the text differs from the value captured on
                    // entry or last accepted.
                    CustomTextBoxTextValidatingEventArgs ee;
                    ee = new CustomTextBoxTextValidatingEventArgs();
                    ee.PrevText = m_lastText;
                    ee.NextText = this.Text;
                    OnTextValidating(ee);

                    // イベントをキャンセルしてるかどうかチェック
                    if (ee.Cancel)
                    {
                        // 範囲を全部選択してフォーカスのキャンセル
                        this.Text = m_lastText;
                        // Restores the baseline and selects it; e.Cancel keeps focus in the box,
                        // so the user must correct the value before leaving.
                        this.SelectAll();
                        e.Cancel = true;

                        // 確定後でキャンセルされたことを示す
                        ValidatingCanceled = true;
                    }
                    else
                    {
                        // 前回の Text を更新
                        m_lastText = this.Text;
                    }
                }

                // Cleared on both outcomes, so the next focus change validates again.
                m_changing = false;
            }

            // Runs on every path, so ordinary Validating subscribers still see the e.Cancel set
            // above.
            base.OnValidating(e);
        }

        /// <summary>
        /// TextChangingイベント発生時に経由
        /// </summary>
        /// <param name="e">Text 変更前に関するイベント情報</param>
        private void OnTextChanging(CustomTextBoxTextChangingEventArgs e)
        {
            // With no subscribers nothing happens and Cancel keeps its default, so the edit goes
            // ahead.
            if (m_textChangingHandler != null)
            {
                m_textChangingHandler(this, e);
            }
        }

        /// <summary>
        /// TextValidatingイベント発生時に経由
        /// </summary>
        /// <param name="e">Text 確定前に関するイベント情報</param>
        private void OnTextValidating(CustomTextBoxTextValidatingEventArgs e)
        {
            if (m_textValidatingHandler != null)
            {
                m_textValidatingHandler(this, e);
            }
        }


        /// <summary>
        /// ページのバルーンを切り替える
        /// </summary>
        private void SwitchPageShowBalloon()
        {
            // Walks up the parent chain and stops at the nearest PageControl; with none above,
            // nothing happens.
            PageControl pageControl = null;
            for (Control c = this; c.Parent != null; c = c.Parent)
            {
                if (c.Parent is PageControl)
                {
                    pageControl = (PageControl)c.Parent;
                    break;
                }
            }
            if (pageControl != null)
            {
                pageControl.SwitchShowBalloon();
            }
        }
    }
    #endregion

    #region CustomTextBoxCell

    /// <summary>
    /// CustomTextBoxEditingControl を使用する DataGridView セル
    /// </summary>
    public class CustomTextBoxCell : DataGridViewTextBoxCell
    {
        public CustomTextBoxCell() : base() { }


        /// <summary>
        /// 編集モード使用時のコントロール タイプを取得
        /// </summary>
        public override Type EditType
        {
            // DataGridView creates this editor type when the cell enters edit mode.
            get
            {
                // CustomTextBoxEditingControl を返す
                return typeof(CustomTextBoxEditingControl);
            }
        }
    }
    #endregion

    #region CustomCheckBox

    /// <summary>
    /// バルーン対応CheckBox
    /// </summary>
    public class CustomCheckBox : CheckBox
    {
        public CustomCheckBox() : base() { }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            // Every change of the checked state switches the page balloon.
            SwitchPageShowBalloon();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Any key press also switches it, even one that does not change the checked state.
            SwitchPageShowBalloon();
        }

        /// <summary>
        /// ページのバルーンを切り替える
        /// </summary>
        private void SwitchPageShowBalloon()
        {
            // Same lookup as in CustomTextBox: the nearest PageControl ancestor, or nothing if
            // none exists.
            PageControl pageControl = null;
            for (Control c = this; c.Parent != null; c = c.Parent)
            {
                if (c.Parent is PageControl)
                {
                    pageControl = (PageControl)c.Parent;
                    break;
                }
            }
            if (pageControl != null)
            {
                pageControl.SwitchShowBalloon();
            }
        }
    }
    #endregion
}
