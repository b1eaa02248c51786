/*
 * Hosts the FW update prohibit/release control as a fixed-size modal dialog, exposing its ID,
 * ProhibitedStatus and Password. Resources are loaded and the page is entered in the Load event
 * itself. On closing, the control decides whether its page may be left and its PageResult becomes
 * the DialogResult. The control is disposed only for Cancel, so after OK the caller can still read
 * the entered values through the properties. The control's PageClosed event calls Close, sending a
 * close requested from inside the control through the same check.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// [FW更新禁止/解除]ダイアログフォーム
    /// </summary>
    public partial class DiagnoseFWUpdateProhibitDlgForm : Common.DialogForm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DiagnoseFWUpdateProhibitDlgForm()
        {
            InitializeComponent();

            // Mapped after InitializeComponent, once the control exists, so Enter and Esc press
            // the control's own buttons.
            AcceptButton = m_diagnoseFWUpdateProhibitDlgControl.AcceptButton;
            CancelButton = m_diagnoseFWUpdateProhibitDlgControl.CancelButton;
        }
        #region メソッド
        /// <summary>
        /// リソースの読込みを行います
        /// </summary>
        public override void LoadResource()
        {
            ResourceManager resource = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;
            Common.ResourceHelper.LoadResource(resource, this);
        }


        #endregion

        #region イベント
        /// <summary>
        /// [FW更新禁止/解除]ダイアログFormLoadイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadDiagnoseFWUpdateProhibitDlgForm(object sender, EventArgs e)
        {
            //リソースを読み込む
            LoadResource();
            // Load runs before the form is first shown, so values the caller set through ID,
            // ProhibitedStatus and Password are already in the control when its page is entered.
            m_diagnoseFWUpdateProhibitDlgControl.EnterPage(null);
        }
        /// <summary>
        /// [FW更新禁止/解除]ダイアログFormClosingイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormClosingDiagnoseFWUpdateProhibitDlgForm(object sender, FormClosingEventArgs e)
        {
            // Null is passed as the argument; a false result keeps the dialog open through
            // e.Cancel below.
            bool pageResult = m_diagnoseFWUpdateProhibitDlgControl.CanLeavePage(null);
            if (true == pageResult)
            {
                m_diagnoseFWUpdateProhibitDlgControl.LeavePage(null);
                // Every result other than OK gives Cancel.
                if (Common.PageResult.OK == m_diagnoseFWUpdateProhibitDlgControl.PageResult)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                }

                // The Cancel condition keeps the control alive after OK, and the FormClosing
                // handler then stays hooked as well. Example: OK leaves the control in place and
                // Password still readable; Cancel disposes it and sets the field to null.
                if (null != m_diagnoseFWUpdateProhibitDlgControl && DialogResult.Cancel == this.DialogResult)
                {
                    m_diagnoseFWUpdateProhibitDlgControl.PageClosed -= PageClosedDiagnoseFWUpdateProhibitDlgControl;
                    m_diagnoseFWUpdateProhibitDlgControl.Dispose();
                    m_diagnoseFWUpdateProhibitDlgControl = null;
                    this.FormClosing -= FormClosingDiagnoseFWUpdateProhibitDlgForm;
                }
            }
            else
            {
                // Cancelling the close leaves both the form and the control as they were, so the
                // user can keep editing.
                e.Cancel = true;
            }
        }
        /// <summary>
        /// [FW更新禁止/解除]ダイアログControlPageClosedイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageClosedDiagnoseFWUpdateProhibitDlgControl(object sender, EventArgs e)
        {
            // Close raises FormClosing, so a close requested by the control is checked like a
            // close from the title bar.
            Close();
        }
        /// <summary>
        /// [FW更新禁止/解除]ダイアログウィンドウ移動イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveDiagnoseFWUpdateProhibitDlgForm(object sender, EventArgs e)
        {
            m_diagnoseFWUpdateProhibitDlgControl.HideBalloon();
        }
        /// <summary>
        /// [FW更新禁止/解除]ダイアログウィンドウが非アクティブになるとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeactivateDiagnoseFWUpdateProhibitDlgForm(object sender, EventArgs e)
        {
            // After a Cancel close the field is null, so the check skips the control in that case.
            if (null != m_diagnoseFWUpdateProhibitDlgControl)
            {
                m_diagnoseFWUpdateProhibitDlgControl.HideBalloon();
            }
        }
        #endregion

        #region プロパティ
        /// <summary>
        /// Getパラメータブロック番号
        /// </summary>
        /// <returns>パラメータブロック番号</returns>
        public ushort ID
        {
            get
            {
                return m_diagnoseFWUpdateProhibitDlgControl.ID;
            }
            set
            {
                m_diagnoseFWUpdateProhibitDlgControl.ID = value;
            }
        }
        /// <summary>
        /// 禁止状態
        /// </summary>
        public ushort ProhibitedStatus
        {
            get
            {
                // Reads the control's current value; after an OK close the control still exists,
                // so this returns what was left in the dialog.
                return m_diagnoseFWUpdateProhibitDlgControl.ProhibitedStatus;
            }
            set
            {
                m_diagnoseFWUpdateProhibitDlgControl.ProhibitedStatus = value;
            }
        }
        /// <summary>
        /// パスワード
        /// </summary>
        public string Password
        {
            get
            {
                return m_diagnoseFWUpdateProhibitDlgControl.Password;
            }
            set
            {
                m_diagnoseFWUpdateProhibitDlgControl.Password = value;
            }
        }
        #endregion
    }
}
