/*
 * Shows an access error notice as a modal dialog whose behavior comes from one
 * AccessErrorNoticeControl that fills the client area. LoadForm loads resources and then enters
 * the page. When the page raises PageClosed, the form closes itself. The closing handler asks the
 * control whether it may leave, then maps the page result to the dialog result, or cancels the
 * close. ID and the form key list live on the control, and the form only forwards them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessServer
{
    /// <summary>
    /// AccessErrorNoticeクラスの定義を行います。
    /// </summary>
    public class AccessErrorNoticeForm : DialogForm
    {
        private IContainer components = null;
        private AccessErrorNoticeControl m_accessErrorNoticeControl;

        public AccessErrorNoticeForm()
        {
            InitializeComponent();

            // This must run after InitializeComponent, because that is where the control is
            // created; before it, the field is null.
            AcceptButton = m_accessErrorNoticeControl.AcceptButton;
            CancelButton = m_accessErrorNoticeControl.CancelButton;
            // The setter forwards to the control, so the control starts with an empty key list
            // rather than null.
            GetFormKeyList = new List<PageControl.FormKeys>();
        }

        /// <summary>
        /// リソース設定を行います。
        /// </summary>
        public override void LoadResource()
        {
            ResourceManager resources = Properties.Resources.ResourceManager; //リソースマネージャ格納

            ResourceHelper.LoadResource(resources, this);
        }

        /// <summary> フォームの読み込みを行います。</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadAccessErrorNoticeForm(object sender, System.EventArgs e)
        {
        }

        /// <summary> FormのFormClosingイベント </summary>  
        private void FormClosingAccessErrorNoticeForm(object sender, FormClosingEventArgs e)
        {
            // If the control refuses, the close is cancelled and the dialog stays open.
            bool closeFlag = m_accessErrorNoticeControl.CanLeavePage(null);

            if (closeFlag)
            {
                //ページの終了処理を行います。
                m_accessErrorNoticeControl.LeavePage(null);

                // Any page result other than OK, including an unset one, becomes Cancel.
                if (PageResult.OK == m_accessErrorNoticeControl.PageResult)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                //終了しない
                e.Cancel = true;
            }
        }

        /// <summary> ページがクローズされた時、Form自体をクローズします。 </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageClosedAccessErrorNoticeControl(object sender, System.EventArgs e)
        {
            // Close raises FormClosing, so a close started by the page still passes the
            // CanLeavePage check.
            Close();
        }

        public ushort ID
        {
            set { m_accessErrorNoticeControl.ID = value; }
            get { return m_accessErrorNoticeControl.ID; }
        }

        /// <summary>
        /// ページコントロール設定情報の取得を行います。
        /// </summary>
        /// <returns></returns>
        public override List<PageControl> GetPageControlList()
        {
            return m_accessErrorNoticeControl.GetPageData();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override List<PageControl.FormKeys> GetFormKeyList
        {
            set { m_accessErrorNoticeControl.FormKeyList = value; }
            get { return m_accessErrorNoticeControl.FormKeyList; }
        }

        /// <summary> 
        /// リソース読み込みとページの呼び出しを行います。
        /// </summary>
        public override void LoadForm()
        {
            // Resources are applied before EnterPage, so the page is entered with its texts
            // already loaded.
            LoadResource();

            m_accessErrorNoticeControl.EnterPage(null);
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check skips disposal when no component container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.m_accessErrorNoticeControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessServer.AccessErrorNoticeControl();
            this.SuspendLayout();
            // 
            // m_accessErrorNoticeControl
            // 
            this.m_accessErrorNoticeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_accessErrorNoticeControl.Location = new System.Drawing.Point(0, 0);
            this.m_accessErrorNoticeControl.Name = "m_accessErrorNoticeControl";
            this.m_accessErrorNoticeControl.Size = new System.Drawing.Size(600, 220);
            this.m_accessErrorNoticeControl.TabIndex = 0;
            this.m_accessErrorNoticeControl.PageClosed += new System.EventHandler(this.PageClosedAccessErrorNoticeControl);
            // 
            // AccessErrorNoticeForm
            // 
            this.ClientSize = new System.Drawing.Size(600, 220);
            this.Controls.Add(this.m_accessErrorNoticeControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccessErrorNoticeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingAccessErrorNoticeForm);
            this.Load += new System.EventHandler(this.LoadAccessErrorNoticeForm);
            this.ResumeLayout(false);
        }
    }
}
