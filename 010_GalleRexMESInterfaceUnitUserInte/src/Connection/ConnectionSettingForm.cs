/*
 * Hosts one connection settings control in a fixed-size dialog and hands it the dialog's accept
 * and cancel buttons, its UI strings and the start of its page when the form loads. Closing
 * depends on the control: if it refuses to leave its page, the close is cancelled; otherwise its
 * page result becomes the dialog result and the control is released. Because PageClosed calls
 * Close, closing from inside the control goes through the same check. Moving or deactivating the
 * form hides the control's balloon.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Connection
{
    /// <summary>
    /// 通信設定フォーム
    /// </summary>
    public partial class ConnectionSettingForm : DialogForm
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ConnectionSettingForm()
        {
            InitializeComponent();
            // The buttons belong to the embedded control, so Enter and Escape on the form press
            // the control's own buttons.
            this.AcceptButton = m_connectionSettingControl.AcceptButton;
            this.CancelButton = m_connectionSettingControl.CancelButton;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// リソースファイルからUIで使用する文字列を読込む
        /// </summary>
        public override void LoadResource()
        {
            ResourceManager resources = Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(resources, this);
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// フォームのロード処理
        /// </summary>
        /// <param name="sender">イベント起動元</param>
        /// <param name="e">イベント引数</param>
        private void LoadConnectionSettingForm(object sender, System.EventArgs e)
        {
            this.LoadResource();

            m_connectionSettingControl.EnterPage(null);
        }

        /// <summary>
        /// フォームの閉じる処理のイベント
        /// </summary>
        /// <param name="sender">イベント起動元</param>
        /// <param name="e">イベント引数</param>
        private void FormClosingConnectionSettingForm(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // When the control rejects its input, the else branch sets e.Cancel, so the dialog
            // stays open for correction.
            Boolean bRet = m_connectionSettingControl.CanLeavePage(null);
            if (bRet)
            {
                m_connectionSettingControl.LeavePage(null);
                // Any page result other than PageResult.OK is reported to the caller as Cancel.
                if (PageResult.OK == m_connectionSettingControl.PageResult)
                {
                    // OK
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    // NG
                    DialogResult = DialogResult.Cancel;
                }

                if (m_connectionSettingControl != null)
                {
                    // Once the field is set to null below, this handler also unsubscribes from
                    // FormClosing, so a later closing event does not reach the null field.
                    m_connectionSettingControl.PageClosed -= new System.EventHandler(this.PageClosedConnectionSettingControl);
                    m_connectionSettingControl.Dispose();
                    m_connectionSettingControl = null;
                    this.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(this.FormClosingConnectionSettingForm);
                }
            }
            else
            {
                // 入力チェックNG
                e.Cancel = true;
            }
        }

        /// <summary>
        /// ページ閉じる処理のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント起動元</param>
        /// <param name="e">イベント引数</param>
        private void PageClosedConnectionSettingControl(object sender, System.EventArgs e)
        {
            // Close raises FormClosing, so a close requested by the control still runs the leave
            // check and result mapping.
            this.Close();
        }

        /// <summary>
        /// 通信番号
        /// </summary>
        public UInt16 ID
        {
            // ID reads the control directly, so it can be used only until closing has released the
            // control.
            get { return m_connectionSettingControl.ID; }
            set { m_connectionSettingControl.ID = value; }
        }

        /// <summary>
        /// フォーム移動時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント起動元</param>
        /// <param name="e">イベント引数</param>
        private void MoveForm(object sender, EventArgs e)
        {
            m_connectionSettingControl.HideBalloon();
        }

        /// <summary>
        /// 非アクティブになったときのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント起動元</param>
        /// <param name="e">イベント引数</param>
        private void DeactivateForm(object sender, System.EventArgs e)
        {
            // The control is set to null during closing, so this handler checks it before hiding
            // the balloon.
            if (m_connectionSettingControl != null)
            {
                m_connectionSettingControl.HideBalloon();
            }
        }
        #endregion
    }
}
