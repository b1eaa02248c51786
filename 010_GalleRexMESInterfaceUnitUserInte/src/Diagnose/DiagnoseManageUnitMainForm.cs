/*
 * Hosts the unit-management diagnose control in a fixed-size dialog and turns the control's page
 * flow into a form dialog result. When the control raises PageClosed, the form calls Close. The
 * closing handler then asks the control whether it may leave, calls LeavePage, and maps the
 * control's PageResult to OK or Cancel, or cancels the close when leaving is refused. ConnectionID
 * only forwards to the embedded control.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// ユニット情報管理画面のフォームクラスです。
    /// </summary>
    public partial class DiagnoseManageUnitMainForm : DiagnoseForm
    {
        /// <summary>
        /// 通信コネクション番号プロパティ
        /// </summary>
        public ushort ConnectionID
        {
            get { return m_diagnoseManageUnitMainControl.ConnectionID; }
            set { m_diagnoseManageUnitMainControl.ConnectionID = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DiagnoseManageUnitMainForm()
        {
            InitializeComponent();

            // The control is created in InitializeComponent, so that call must come first before
            // its AcceptButton and CancelButton can be copied onto the form.
            this.AcceptButton = m_diagnoseManageUnitMainControl.AcceptButton;
            this.CancelButton = m_diagnoseManageUnitMainControl.CancelButton;

            this.DiagnosePage = m_diagnoseManageUnitMainControl;
        }

        /// <summary>
        /// リソースの読込を行います。
        /// </summary>
        public override void LoadResource()
        {
            ResourceManager resources = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(resources, this);
        }

        /// <summary>
        /// 画面を閉じるイベント
        /// </summary>
        /// <param name="sender">このイベントのソース</param>
        /// <param name="e">イベント引数</param>
        public void FormClosingDiagnoseManageUnitForm(object sender, FormClosingEventArgs e)
        {
            // No page data is passed; the control decides from its own state whether the page may
            // be left.
            bool b_result = m_diagnoseManageUnitMainControl.CanLeavePage(null);

            if (b_result)
            {
                m_diagnoseManageUnitMainControl.LeavePage(null);

                // Any PageResult other than OK becomes Cancel, so the caller of the dialog only
                // sees these two outcomes.
                if (PageResult.OK == m_diagnoseManageUnitMainControl.PageResult)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                // Cancelling the closing event keeps the form and its control open in their
                // current state.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// ページクローズイベント
        /// </summary>
        /// <remarks>
        /// ページのクローズ要求がでた場合にページクローズイベントを実行します。
        /// </remarks>
        /// <param name="sender">このイベントのソース</param>
        /// <param name="e">イベント引数</param>
        void PageClosedDiagnoseManageUnitMainForm(object sender, EventArgs e)
        {
            // Close raises FormClosing, so a close started from the page goes through the same
            // leave check as closing the window itself.
            Close();
        }
    }
}
