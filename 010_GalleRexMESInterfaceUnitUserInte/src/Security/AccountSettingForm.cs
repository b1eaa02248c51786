/*
 * Wraps one account setting control in a fixed-size dialog whose title shows the account's order,
 * and drives the control's page lifecycle from form events. Loading reads the resources, writes
 * the title and enters the page, so the inputs start cleared. Closing asks the control whether the
 * page may be left. If it may, the page is left, its PageResult is mapped to DialogResult, and the
 * control is disposed and dropped. ID and Order pass straight through to the control, and moving
 * or deactivating the dialog hides the control's balloon.
 */
using System;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Security
{
    /// <summary>
    /// クラス名                 ：アカウント設定ダイアログ
    /// クラス概要               ：アカウント設定ダイアログフォーム
    /// </summary>
    public partial class AccountSettingForm : DialogForm
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AccountSettingForm()
        {
            InitializeComponent();

            // These are read after InitializeComponent because the control is created there and
            // the field is null before that.
            AcceptButton = m_accountSettingControl.AcceptButton;
            CancelButton = m_accountSettingControl.CancelButton;
        }
        #endregion

        #region フォームのリソースを読込みを行うメソッド
        /// <summary>
        ///フォームのリソースを読込みを行うメソッド
        /// </summary>
        public override void LoadResource()
        {
            System.Resources.ResourceManager res = Resources.ResourceManager;
            ResourceHelper.LoadResource(res, this);

            //タイトルバーを設定する
            Text = string.Format("{0}[{1}]", Resources.AccountSettingForm_Text, Order);
        }
        #endregion

        #region フォームのロードイベント
        /// <summary>
        /// フォームのロードイベント
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">イベント引数</param>
        private void LoadAccountSettingForm(object sender, EventArgs e)
        {
            //画面リソースを読込を行う
            LoadResource();

            // アカウント設定は入力情報をクリアする。（変更前の値が出力されないように）
            m_accountSettingControl.EnterPage(null);
        }
        #endregion

        #region フォームのクローズイベント
        /// <summary>
        /// フォームのクローズイベント
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">イベント引数</param>
        private void FormClosingAccountSettingForm(object sender, FormClosingEventArgs e)
        {
            // フォーム終了時
            bool isCanLeave = m_accountSettingControl.CanLeavePage(null);

            if (isCanLeave)
            {
                m_accountSettingControl.LeavePage(null);

                // Only PageResult.OK gives DialogResult.OK, and anything else is reported as
                // Cancel.
                if (PageResult.OK == m_accountSettingControl.PageResult)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                }

                if (null != m_accountSettingControl)
                {
                    // The control is torn down only once the close is certain. Its PageClosed
                    // handler is removed first so that no later PageClosed reaches this form, then
                    // the control is disposed and the field is cleared.
                    m_accountSettingControl.PageClosed -= PageClosedAccountSettingControl;
                    m_accountSettingControl.Dispose();
                    m_accountSettingControl = null;

                    // 廃棄したらこれ以降の処理を実施しないように イベントの登録を解除
                    FormClosing -= FormClosingAccountSettingForm;
                }
            }
            else
            {
                // 画面を閉じない
                e.Cancel = true;
            }
        }
        #endregion

        #region ページがクローズされた時のイベント
        /// <summary>
        /// ページがクローズされた時のイベント
        /// </summary>
        /// <param name="sender">呼出し元</param>
        /// <param name="e">イベント引数</param>
        private void PageClosedAccountSettingControl(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region アカウントIDプロパティ
        /// <summary>
        /// アカウントIDプロパティ
        /// </summary>
        public ushort ID
        {
            set
            {
                m_accountSettingControl.ID = value;
            }
            get
            {
                return m_accountSettingControl.ID;
            }
        }
        #endregion

        #region アカウント順位プロパティ
        /// <summary>
        /// アカウント順位プロパティ
        /// </summary>
        public ushort Order
        {
            set
            {
                m_accountSettingControl.Order = value;
            }
            get
            {
                return m_accountSettingControl.Order;
            }
        }
        #endregion

        #region アカウント設定ダイアログ移動イベント
        /// <summary>
        /// アカウント設定ダイアログ移動イベント
        /// </summary>
        /// <param name="sender">ユーザーダイアログ</param>
        /// <param name="e">イベント引数</param>
        private void MoveAccountSettingForm(object sender, EventArgs e)
        {
            m_accountSettingControl.HideBalloon();
        }
        #endregion

        #region アカウント設定ダイアログ非アクティブイベント
        /// <summary>
        /// アカウント設定ダイアログ非アクティブイベント
        /// </summary>
        /// <param name="sender">ユーザーダイアログ</param>
        /// <param name="e">イベント引数</param>
        private void DeactivateAccountSettingForm(object sender, EventArgs e)
        {
            // The field is null after a completed close, and Deactivate may still fire while the
            // form is going away, so the balloon is hidden only while the control exists.
            if (null != m_accountSettingControl)
            {
                m_accountSettingControl.HideBalloon();
            }
        }
        #endregion

        #region Dispose処理
        /// <summary>
        /// Dispose処理
        /// </summary>
        /// <param name="disposing">マネージリソース Dispose フラグ</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here, because the hosted control is disposed
            // and released in the closing handler once a close goes through.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
