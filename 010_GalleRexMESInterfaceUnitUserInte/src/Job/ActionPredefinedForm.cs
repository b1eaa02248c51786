/*
 * Hosts a single ActionPredefinedControl in a fixed-size dialog and passes ActionID, Order, JobID,
 * RoutineType and PredefInfo straight through to it, so callers set inputs on the form and read
 * the result back from it. LoadForm loads resources, then calls the control's EnterPage with no
 * page data. When the control raises PageClosed the form calls Close, and FormClosing asks the
 * control whether it may be left: if not, the close is cancelled; otherwise LeavePage runs and the
 * control's PageResult becomes the form's DialogResult, OK only for PageResult.OK.
 */
using System;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// サブルーチン選択画面
    /// </summary>
    public partial class ActionPredefinedForm : Common.DialogForm
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ActionPredefinedForm()
        {

            //コンポーネント初期化
            InitializeComponent();

            // ボタン制御
            AcceptButton = m_actionPredefinedControl.AcceptButton;
            // The form reuses the control's own accept and cancel buttons, so Enter and Esc on the
            // form press them.
            CancelButton = m_actionPredefinedControl.CancelButton;

        }
        #endregion

        #region 各プロパティ
        #region ActionID
        /// <summary>
        /// アクションIDを設定
        /// </summary>
        public ushort ActionID
        {
            // None of these properties keeps state in the form: each reads or writes the control,
            // so values set before the form loads are what EnterPage then sees.
            get { return m_actionPredefinedControl.ActionID; }
            set { m_actionPredefinedControl.ActionID = value; }
        }
        #endregion

        #region ActionOrder
        /// <summary>
        /// アクションの順序を設定
        /// </summary>
        public ushort Order
        {
            get { return m_actionPredefinedControl.Order; }
            set { m_actionPredefinedControl.Order = value; }
        }
        #endregion

        #region JobID
        /// <summary>
        /// ジョブIDを設定
        /// </summary>
        public ushort JobID
        {
            get { return m_actionPredefinedControl.JobID; }
            set { m_actionPredefinedControl.JobID = value; }
        }
        #endregion

        #region 起動、終了判定
        /// <summary>
        /// 起動、終了判定
        /// </summary>
        public ushort RoutineType
        {
            get { return m_actionPredefinedControl.RoutineType; }
            set { m_actionPredefinedControl.RoutineType = value; }
        }
        #endregion

        #region サブルーチン選択後情報
        /// <summary>
        /// サブルーチン選択後情報を返す
        /// </summary>
        public ActionPredefinedInfo PredefInfo
        {
            // No setter: the selection result comes only from the control.
            get { return m_actionPredefinedControl.PredefInfo; }

        }
        #endregion
        #endregion

        #region 読み込み
        /// <summary>
        /// 初期化共通 リソース
        /// </summary>
        public override void LoadResource()
        {
            // リソース
            System.Resources.ResourceManager resources = Properties.Resources.ResourceManager;
            Common.ResourceHelper.LoadResource(resources, this);

        }

        /// <summary>
        /// ロード イベント
        /// </summary>
        public override void LoadForm()
        {
            // リソース
            LoadResource();
            // 画面上位処理をネスト呼び出し
            m_actionPredefinedControl.EnterPage(null);
        }

        /// <summary>
        /// ロード
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベント</param>
        public void LoadActionPredefinedForm(object sender, EventArgs e)
        {
        }
        #endregion

        #region 編集・離脱処理
        /// <summary>
        /// FormClosing
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベント</param>
        public void FormClosingActionPredefinedForm(object sender, FormClosingEventArgs e)
        {
            // 離脱可能性問い合わせ
            bool enabled = m_actionPredefinedControl.CanLeavePage(null);
            // 離脱不可の場合
            if (!enabled)
            {
                // Cancelling keeps the dialog open, and returning here skips LeavePage, so the
                // control's PageResult is not updated by this attempt.
                e.Cancel = true;
                return;
            }

            // ジョブ編集離脱共通
            m_actionPredefinedControl.LeavePage(null);

            // OKによる（終了）
            if (Common.PageResult.OK == m_actionPredefinedControl.PageResult)
            {
                // Setting DialogResult during FormClosing decides what ShowDialog returns to the
                // caller.
                DialogResult = DialogResult.OK;
            }
            // OKによらない
            else
            {
                // Any result other than OK, including a close not started by the control, is
                // reported as Cancel.
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// ページ終了ハンドラー
        /// </summary>
        /// <param name="sender">送信オブジェクト</param>
        /// <param name="e">イベント</param>
        private void PageClosedActionPredefinedControl(object sender, EventArgs e)
        {
            // Close raises FormClosing, so leaving still depends on CanLeavePage and may be
            // refused there.
            Close();
        }

        #endregion
    }
}
