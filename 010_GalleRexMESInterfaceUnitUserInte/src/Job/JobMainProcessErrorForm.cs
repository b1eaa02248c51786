/*
 * Hosts one error-page control in a fixed-size dialog and turns the page's outcome into the dialog
 * result. The ID property is kept only on the control, and LoadForm loads resources, choosing the
 * title from that ID, before entering the page. When the page raises PageClosed the form calls
 * Close, and the closing handler first asks the page whether it may be left, cancelling the close
 * if not, then leaves the page and sets OK or Cancel from its PageResult.
 */
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// ジョブ主処理異常時フォーム
    /// </summary>
    public partial class JobMainProcessErrorForm : DialogForm
    {
        /// <summary>
        /// コンストラクタ処理
        /// </summary>
        public JobMainProcessErrorForm()
        {
            InitializeComponent();
            // Passes the control's buttons to the form so Enter and Esc act on the page's own
            // buttons.
            AcceptButton = m_mainProcessErrorControl.AcceptButton;
            CancelButton = m_mainProcessErrorControl.CancelButton;
        }

        #region コンポーネントからのイベント

        /// <summary>
        /// フォームが閉じられるときのイベント
        /// </summary>
        /// <param name="sender">送信元コンポーネント</param>
        /// <param name="e">イベントアーギュメント</param>
        public void FormClosingMainProcessErrorForm(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Every close path, including the title-bar button, is vetoed here while the page
            // refuses to be left.
            bool retChangePage = m_mainProcessErrorControl.CanLeavePage(null);
            if (retChangePage == false)
            {
                e.Cancel = true;
                return;
            }

            m_mainProcessErrorControl.LeavePage(null);

            // Any PageResult other than OK yields Cancel.
            if (PageResult.OK == m_mainProcessErrorControl.PageResult)
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        /// <summary>
        /// ジョブ主処理異常時フォームのロード
        /// </summary>
        /// <param name="sender">送信元コンポーネント</param>
        /// <param name="e">イベントアーギュメント</param>
        public void LoadMainProcessErrorForm(object sender, System.EventArgs e)
        {
        }
        #endregion

        #region メソッド

        /// <summary>
        /// リソースの読み込み
        /// </summary>
        public override void LoadResource()
        {
            System.Resources.ResourceManager resourceManager
                = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(resourceManager, this);
            // Set after the generic resource load so that, when the check on ID holds, this title
            // is the one that remains.
            if (MainRoutineErrorFormIF.IsCompositionStandard(ID))
            {
                Text = Properties.Resources.JobMainProcessErrorForm_Text_1st;
            }
        }

        /// <summary>
        /// ページが閉じられるときのイベント
        /// </summary>
        /// <param name="sender">送信元コンポーネント</param>
        /// <param name="e">イベントアーギュメント</param>
        private void PageClosedMainProcessErrorControl(object sender, System.EventArgs e)
        {
            // Goes through FormClosingMainProcessErrorForm, so the page can still cancel this
            // close.
            Close();
        }
        #endregion

        #region パブリックメソッド
        /// <summary>
        /// ホストIDプロパティ
        /// </summary>
        public ushort ID
        {
            get { return this.m_mainProcessErrorControl.ID; }
            set { this.m_mainProcessErrorControl.ID = value; }
        }

        /// <summary>
        /// ページコントロールリストの取得
        /// </summary>
        /// <returns></returns>
        public override System.Collections.Generic.List<PageControl> GetPageControlList()
        {
            return m_mainProcessErrorControl.GetPageData();
        }

        /// <summary>
        /// フォームの読み込み
        /// </summary>
        public override void LoadForm()
        {
            // Set ID before calling this, since LoadResource checks it to pick the title.
            LoadResource();
            this.m_mainProcessErrorControl.EnterPage(null);
        }

        #endregion

    }
}
