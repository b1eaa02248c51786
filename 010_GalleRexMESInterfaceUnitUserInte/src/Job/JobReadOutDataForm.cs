/*
 * Wraps a JobReadOutDataControl in a fixed-size dialog and hands its page lifecycle to that
 * control. LoadForm loads the resources and then enters the page. On closing, the dialog asks the
 * control whether the page may be left, leaves it, and turns the control's PageResult into the
 * DialogResult. When the control raises PageClosed, Close is called, so the same closing check
 * runs. ID and JobSettingState are forwarded straight to the control.
 */
using System;
using System.Resources;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// 参照ダイアログ
    /// </summary>
    public partial class JobReadOutDataForm : DialogForm
    {
        public JobReadOutDataForm()
        {
            // コンポーネントの初期化
            InitializeComponent();
            // Enter and Esc press the control's own OK and cancel buttons, not buttons on the
            // form.
            AcceptButton = m_jobReadOutDataControl.AcceptButton;
            CancelButton = m_jobReadOutDataControl.CancelButton;
        }

        /// <summary>
        /// ダイアログが閉じる直前の処理
        /// </summary>
        public void FormClosingReadOutDataForm(object sender, FormClosingEventArgs e)
        {
            //OK可能ならば閉じる処理
            bool canLeavePage = m_jobReadOutDataControl.CanLeavePage(null);
            if (!canLeavePage)
            {
                // Cancelling keeps the dialog open, and LeavePage is not called.
                e.Cancel = true;
                return;
            }
            // LeavePage runs only after the check has passed.
            m_jobReadOutDataControl.LeavePage(null);

            //ダイアログの返却値を設定
            if (m_jobReadOutDataControl.PageResult == PageResult.OK)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                // Any PageResult other than OK is returned as Cancel.
                DialogResult = DialogResult.Cancel;
            }

        }

        /// <summary>
        /// 参照ダイアログ開始時
        /// </summary>
        public void LoadReadOutDataForm(object sender, EventArgs e)
        {
            // 処理なし
        }

        /// <summary>
        /// リソースの読み込みを行うメソッド。
        /// </summary>
        public override void LoadResource()
        {
            ResourceManager rm = Resources.ResourceManager;

            // リソースの読込み
            ResourceHelper.LoadResource(rm, this);
        }


        /// <summary>
        /// 親画面から子画面に閉じる要求（キャンセル）があった時の処理
        /// </summary>
        private void PageClosedJobReadOutDataControl(object sender, EventArgs e)
        {
            // ダイアログを閉じる
            Close();
        }


        /// <summary>
        /// 参照対象のID番号
        /// </summary>
        public ushort ID
        {
            get
            {
                return m_jobReadOutDataControl.ID;
            }
            set
            {
                m_jobReadOutDataControl.ID = value;
            }
        }

        /// <summary>
        /// Write-only: the value goes to the control's SettingState and cannot be read back here.
        /// </summary>
        public JobSettingState JobSettingState
        {
            set
            {
                m_jobReadOutDataControl.SettingState = value;
            }
        }

        /// <summary>
        /// フォーム開始時処理
        /// </summary>
        public override void LoadForm()
        {
            // リソースの読込み
            LoadResource();
            // The page is entered only after the resources are loaded.
            m_jobReadOutDataControl.EnterPage(null);
        }

        /// <summary>
        /// 使用しているリソースをすべて解放します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
