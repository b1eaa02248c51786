/*
 * Base class for the UI layer's dialogs. It defines overridable hooks for resource loading, form
 * setup, page data and duplicate-check keys. ShowDialogEx runs LoadForm, then shows the dialog
 * modally while it is listed in a static list of open dialogs. The class also defers closes caused
 * by setting DialogResult: WndProc records when a close message is being processed, and
 * OnFormClosing cancels closes that do not come from one and stores the result. ClosePending,
 * posted with BeginInvoke, then reapplies that result after the current message, and the close
 * passes through OnFormClosing again.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// ユーザインターフェースレイヤーのダイアログの基底クラス
    /// </summary>
    public class DialogForm : Form
    {
        /// <summary>ShowDialogExで表示中のダイアログ</summary>
        private static readonly List<DialogForm> m_shownDialogForms = new List<DialogForm>();

        /// <summary>キー項目のリスト</summary>
        private List<PageControl.FormKeys> m_formKeyList = new List<PageControl.FormKeys>();

        /// <summary>閉じるのを待つダイアログ結果</summary>
        private DialogResult m_pendingResult = DialogResult.None;

        /// <summary>WM_CLOSE（Close）による終了処理中か</summary>
        private bool m_closeMessage;

        /// <summary>
        /// フォームのリソース適用
        /// </summary>
        public virtual void LoadResource()
        {
            ResourceHelper.LoadResource(Properties.Resources.ResourceManager, this);
        }

        /// <summary>
        /// ダイアログオープン時のフォーム状態設定を行います
        /// </summary>
        public virtual void LoadForm()
        {
        }

        /// <summary>
        /// ダイアログが持つページのリストを取得する
        /// </summary>
        /// <returns>ページのリスト</returns>
        public virtual List<PageControl> GetPageControlList()
        {
            return new List<PageControl>();
        }

        /// <summary>
        /// 重複チェックに用いるキー項目のリストを取得・設定する
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual List<PageControl.FormKeys> GetFormKeyList
        {
            get
            {
                return m_formKeyList;
            }
            set
            {
                m_formKeyList = value;
            }
        }

        /// <summary>
        /// このダイアログがメッセージボックスを表示するか
        /// </summary>
        protected virtual bool IsShownMsgBox()
        {
            return true;
        }

        /// <summary>
        /// LoadFormを行ってからモーダルで表示する
        /// </summary>
        /// <param name="owner">オーナー</param>
        /// <returns>ダイアログ結果</returns>
        public DialogResult ShowDialogEx(IWin32Window owner)
        {
            LoadForm();
            // The dialog is added after LoadForm, so a throwing LoadForm never leaves it listed,
            // and finally removes it even if ShowDialog throws.
            m_shownDialogForms.Add(this);
            try
            {
                return ShowDialog(owner);
            }
            finally
            {
                m_shownDialogForms.Remove(this);
            }
        }

        /// <summary>
        /// ウィンドウメッセージ処理：WM_CLOSE（Close）の処理中を記録する
        /// </summary>
        /// <param name="m">メッセージ</param>
        protected override void WndProc(ref Message m)
        {
            // The flag is saved and restored around base.WndProc, so nested messages see the outer
            // state. OR-ing keeps it true inside messages nested within a close.
            bool closeMessage = m_closeMessage;
            m_closeMessage |= (0x0010 == m.Msg);
            try
            {
                base.WndProc(ref m);
            }
            finally
            {
                m_closeMessage = closeMessage;
            }
        }

        /// <summary>
        /// FormClosingイベント発生：Monoではダイアログ結果の設定（結果を持つボタンではClickイベントより前）が
        /// その場でダイアログを閉じるので、.NETと同じく処理中のメッセージの後で閉じる。その間のCloseが拒否されたら閉じない
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only modal dialogs with a handle and a result set are deferred. For example, an OK
            // button sets DialogResult to OK; this cancels the close, stores OK and posts
            // ClosePending once. Later results within the same message only overwrite the stored
            // value.
            if (!m_closeMessage && Modal && IsHandleCreated && DialogResult.None != DialogResult)
            {
                if (DialogResult.None == m_pendingResult)
                {
                    BeginInvoke(new MethodInvoker(ClosePending));
                }
                m_pendingResult = DialogResult;
                e.Cancel = true;
                return;
            }
            if (DialogResult.None != m_pendingResult)
            {
                // When the real close arrives, the stored result is applied and then cleared, so
                // the dialog ends with it even if that close came from an ordinary Close call.
                DialogResult = m_pendingResult;
                m_pendingResult = DialogResult.None;
            }
            base.OnFormClosing(e);
        }

        /// <summary>
        /// 待っていたダイアログ結果で閉じる
        /// </summary>
        private void ClosePending()
        {
            DialogResult result = m_pendingResult;
            m_pendingResult = DialogResult.None;
            // Nothing happens if the result has already been used or the dialog was hidden in the
            // meantime. Setting m_closeMessage lets the close this assignment triggers pass the
            // deferral check in OnFormClosing.
            if (DialogResult.None != result && Visible)
            {
                m_closeMessage = true;
                DialogResult = result;
                m_closeMessage = false;
            }
        }

        /// <summary>
        /// ShowDialogExで表示中のダイアログを取得する
        /// </summary>
        /// <returns>表示中のダイアログ</returns>
        public static DialogForm[] GetShownDialogForms()
        {
            // Returns a copy, so callers can iterate over it while dialogs open or close.
            return m_shownDialogForms.ToArray();
        }
    }
}
