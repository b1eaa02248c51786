/*
 * A fixed-size dialog holds one settings control that fills it, and forwards SelectedData,
 * DisableMacroSetting and Category straight to that control. On Load it reads resources and tells
 * the control its page is entered. When the dialog closes, it asks the control whether the page
 * may be left. If so, it turns the control's PageResult into the dialog's DialogResult; if not, it
 * cancels the close. The control's PageClosed event calls Close, so a close started inside the
 * control goes through the same check.
 */
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using System.Windows.Forms;
using System;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data
{
    /// <summary>
    ///     [概  要] 定数マクロ設定ダイアログ
    /// </summary>
    public class ConstMacroSettingForm : DialogForm
    {

        #region　Private変数

        /// <summary>
        ///     [概　要] 必須コンポーネント
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>定数マクロ設定コントロール</summary>
        private ConstMacroSettingControl m_constMacroSettingControl;

        #endregion

        #region  Constractor Dispose

        /// <summary>
        ///     [機  能] 定数マクロ設定ダイアログクラスのデフォルトコンストラクタ
        /// </summary>
        public ConstMacroSettingForm()
        {
            // コンポーネントのサイト・セットアップを行います。
            this.InitializeComponent();
            
            // Enter and Esc trigger the control's own buttons, because the form has none of its
            // own. This must follow InitializeComponent, which creates the control.
            this.AcceptButton = this.m_constMacroSettingControl.AcceptButton;
            this.CancelButton = this.m_constMacroSettingControl.CancelButton;

        }
        #endregion

		#region Method
        /// ---------------------------------------------------
        /// <summary>
        ///     Resourceの読み込み</summary>
        // ---------------------------------------------------
        public override void LoadResource()
        {
            // リソースを読み込む
            System.Resources.ResourceManager resources = Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(resources, this);
        }

        private void LoadConstMacroSettingForm(object sender, EventArgs e)
        {
            this.LoadResource();
            // This runs after LoadResource, so the control enters its page after the form's
            // resource texts have been applied.
            this.m_constMacroSettingControl.EnterPage(null);
        }

        private void FormClosingConstMacroSettingForm(object sender, FormClosingEventArgs e)
        {
            // The control decides whether the dialog may close. A false result cancels the close
            // below and leaves the dialog open.
            bool haveNextPage = this.m_constMacroSettingControl.CanLeavePage(null);
            if (haveNextPage)
            {
                this.m_constMacroSettingControl.LeavePage(null);
                // Any PageResult other than OK gives DialogResult.Cancel, not only an explicit
                // cancel.
                if (PageResult.OK == this.m_constMacroSettingControl.PageResult)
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
                // Setting e.Cancel keeps the form open, and DialogResult is left as it was.
                e.Cancel = true;
            }
        }

        private void PageClosedConstMacroSettingControl(object sender, EventArgs e)
        {
            // Close raises FormClosing, so a close asked for by the control still runs through
            // CanLeavePage.
            this.Close();
        }
        #endregion

        #region Property

        /// ---------------------------------------------------
        /// <summary>
        ///     定数マクロの選択データ</summary>
        /// <value>
        ///     定数マクロの選択データ</value>
        // ---------------------------------------------------
        public Data SelectedData
        {
            get
            {
                // The form stores no copy of this value. Reading it returns whatever the control
                // holds at that moment, including edits made while the dialog was open.
                return this.m_constMacroSettingControl.SelectedData;
            }
            set
            {
                this.m_constMacroSettingControl.SelectedData = value;
            }
        }

        /// ---------------------------------------------------
        /// <summary>
        ///     マクロ設定無効フラグ</summary>
        /// <value>
        ///     マクロ設定無効</value>
        // ---------------------------------------------------
        public bool DisableMacroSetting
        {
            get
            {
                return this.m_constMacroSettingControl.DisableMacroSetting;
            }
            set
            {
                this.m_constMacroSettingControl.DisableMacroSetting = value;
            }
        }

        /// ---------------------------------------------------
        /// <summary>
        ///     カテゴリー</summary>
        /// <value>
        ///     カテゴリー</value>
        // ---------------------------------------------------
        public DataTreeCategory Category
        {
            get
            {
                return this.m_constMacroSettingControl.Category;
            }
            set
            {
                // The designer sets the control's Category to DataTreeCategory.None, and a value
                // assigned here replaces it.
                this.m_constMacroSettingControl.Category = value;
            }
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_constMacroSettingControl = new ConstMacroSettingControl();
            this.SuspendLayout();
            // 
            // m_constMacroSettingControl
            // 
            this.m_constMacroSettingControl.Category = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataTreeCategory.None;
            this.m_constMacroSettingControl.DisableMacroSetting = false;
            this.m_constMacroSettingControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_constMacroSettingControl.Location = new System.Drawing.Point(0, 0);
            this.m_constMacroSettingControl.Name = "m_constMacroSettingControl";
            this.m_constMacroSettingControl.Size = new System.Drawing.Size(344, 155);
            this.m_constMacroSettingControl.TabIndex = 0;
            this.m_constMacroSettingControl.PageClosed += new System.EventHandler(this.PageClosedConstMacroSettingControl);
            // 
            // ConstMacroSettingForm
            // 
            this.ClientSize = new System.Drawing.Size(344, 155);
            this.Controls.Add(this.m_constMacroSettingControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConstMacroSettingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingConstMacroSettingForm);
            this.Load += new System.EventHandler(this.LoadConstMacroSettingForm);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Base disposal runs whether or not disposing is true, and releases the form along
            // with its child controls.
            base.Dispose(disposing);
        }
        #endregion
    }
}
