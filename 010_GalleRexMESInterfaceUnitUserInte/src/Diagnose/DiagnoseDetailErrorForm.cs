/*
 * Hosts a DiagnoseDetailErrorControl in a fixed-size dialog and maps the control's page lifecycle
 * onto form events. On load it applies resources and enters the page. On closing it asks the
 * control whether the page may be left, and the control's PageResult decides whether the dialog
 * returns OK or Cancel. The DataSet property passes straight through to the control, so it must be
 * set before the form is shown.
 */
using System;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// DiagnoseDetailError画面
    /// </summary>
    public partial class DiagnoseDetailErrorForm : DialogForm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DiagnoseDetailErrorForm()
        {
            InitializeComponent();

            // The dialog's Enter and Esc keys act on the control's own buttons. This must run
            // after InitializeComponent, because the control exists only from then.
            this.AcceptButton = m_diagnoseDetailErrorControl.AcceptButton;
            this.CancelButton = m_diagnoseDetailErrorControl.CancelButton;
        }

        /// <summary>
        /// 画面ロード時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public void LoadDiagnoseDetailErrorForm(object sender, EventArgs e)
        {
            LoadResource();
            // EnterPage gets null as page data, so the control works only from the DataSet given
            // before the form was shown.
            m_diagnoseDetailErrorControl.EnterPage(null);
        }
        
        #region リソース読み込み
        /// <summary>
        /// リソース読み込み
        /// </summary>
        public override void LoadResource()
        {
            // リソース読み込み。
            System.Resources.ResourceManager resources = Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(resources, this);
        }

        #endregion

        #region 画面クローズ処理
        /// <summary>
        /// 画面クローズ処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        public void FromClosingDiagnoseDetailErrorForm(object sender, FormClosingEventArgs e)
        {
            // If the control refuses, e.Cancel keeps the dialog open. Otherwise LeavePage runs
            // before PageResult is read, and any result other than PageResult.OK becomes
            // DialogResult.Cancel.
            bool ret = m_diagnoseDetailErrorControl.CanLeavePage(null);
            if (ret)
            {
                m_diagnoseDetailErrorControl.LeavePage(null);
                if (PageResult.OK == m_diagnoseDetailErrorControl.PageResult)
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
                e.Cancel = true;
            }
        }

        /// <summary>
        /// ページを閉じる時の処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void PageClosedDiagnoseDetailErrorForm(object sender, EventArgs e)
        {
            // Close raises FormClosing, so a close requested by the control still goes through the
            // CanLeavePage check above.
            this.Close();
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 検索結果
        /// </summary>
        public System.Data.DataSet DataSet
        {
            get { return m_diagnoseDetailErrorControl.DataSet; }
            set { m_diagnoseDetailErrorControl.DataSet = value; }
        }
        #endregion
    }
}
