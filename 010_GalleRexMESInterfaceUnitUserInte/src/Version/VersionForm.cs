/*
 * Wraps the version page in a fixed-size dialog with no icon, taskbar entry or minimize and
 * maximize boxes. On load it loads resources and enters the page. When the page raises its closed
 * event, the form closes. The closing handler asks the page whether it may leave, calls LeavePage
 * and maps the page result to the dialog result: OK becomes DialogResult.OK and anything else
 * becomes Cancel. Closing from the title bar before OK is clicked leaves the page result at None,
 * which yields Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using UIProperty = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Version
{
    public class VersionForm : DialogForm
    {
        //***************************************************************************************
        // 公開メソッド
        //***************************************************************************************
        #region 公開メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VersionForm()
        {
            InitializeComponent();
            // Copied after InitializeComponent, when the page has already pointed both at its OK
            // button, so Enter and Escape in the dialog click OK.
            AcceptButton = m_versionControl.AcceptButton;
            CancelButton = m_versionControl.CancelButton;
        }

        public override void LoadResource()
        {
            System.Resources.ResourceManager objResourceManager = UIProperty::Resources.ResourceManager;
            ResourceHelper.LoadResource(objResourceManager, this);
        }

        #endregion

        //***************************************************************************************
        // 非公開メソッド
        //***************************************************************************************
        #region 非公開メソッド

        /// <summary>
        /// リソースの破棄
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_versionControl = new VersionControl();
            this.SuspendLayout();
            // 
            // m_versionControl
            // 
            this.m_versionControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_versionControl.Location = new System.Drawing.Point(0, 0);
            this.m_versionControl.Name = "m_versionControl";
            this.m_versionControl.Size = new System.Drawing.Size(364, 342);
            this.m_versionControl.TabIndex = 0;
            this.m_versionControl.PageClosed += new System.EventHandler(this.PageClosedVersionControl);
            // 
            // VersionForm
            // 
            this.ClientSize = new System.Drawing.Size(364, 342);
            this.Controls.Add(this.m_versionControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VersionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingVersionForm);
            this.Load += new System.EventHandler(this.LoadVersionForm);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private VersionControl m_versionControl;
        #endregion

        /// <summary>
        /// フォームのロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadVersionForm(object sender, EventArgs e)
        {
            LoadResource();
            // The page does not read its argument, so null is passed; the page's data is written
            // after the resource load.
            m_versionControl.EnterPage(null);
        }

        /// <summary>
        /// フォームのクローズ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormClosingVersionForm(object sender, FormClosingEventArgs e)
        {
            // If the page refuses to leave, the close is cancelled and the form stays open with no
            // dialog result set.
            bool bCanLeave = m_versionControl.CanLeavePage(null);
            if (bCanLeave)
            {
                m_versionControl.LeavePage(null);
                // Only an explicit OK from the page yields DialogResult.OK; None, the designer
                // default, gives Cancel.
                if (PageResult.OK == m_versionControl.PageResult)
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
                e.Cancel = true;
            }
        }

        /// <summary>
        /// バージョン情報コントロールページが閉じられた時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageClosedVersionControl(object sender, EventArgs e)
        {
            // Close raises FormClosing, which maps the page result that was set just before this
            // event was raised.
            Close();
        }

        #endregion
    }
}
