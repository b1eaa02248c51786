/*
 * Shows an ImportControl page in a fixed 800×600 dialog and opens it through ShowImportDialog.
 * That method records the owner form, applies language resources, enters the page, and shows the
 * dialog modally only if the control reports IsLoaded. If the control is not loaded, it returns
 * DialogResult.None without showing anything. TargetPath is forwarded to the control, so a value
 * set before ShowImportDialog is in place when the page is entered. When closing, the page can
 * refuse the close, and its PageResult becomes the dialog's result.
 */
using System;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Import
{
    /// <summary>
    /// フォーム：取込フォーム
    /// </summary>
    public class ImportForm : DialogForm
    {
        /// <summary>
        /// フォームのデストラクタ
        /// </summary>
        /// <param name="disposing">デザイナリソースが破棄される場合はtrue、それ以外の場合はfalse</param>
        protected override void Dispose(bool disposing)
        {
            // components is only ever null in this class, so only base.Dispose has an effect.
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
            // コントロールのインスタンス化
            m_importControl = new ImportControl();
            this.SuspendLayout();

            // 
            // m_importControl
            // 
            m_importControl.Dock = System.Windows.Forms.DockStyle.Fill;
            m_importControl.Location = new System.Drawing.Point(0, 0);
            m_importControl.Name = "m_importControl";
            m_importControl.Size = new System.Drawing.Size(800, 600);
            m_importControl.TabIndex = 0;
            m_importControl.TargetPath = null;
            m_importControl.PageClosed += new System.EventHandler(this.PageClosedImportControl);

            // 
            // ImportForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(m_importControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingImportForm);
            this.Load += new System.EventHandler(this.LoadImportForm);
            this.Shown += new System.EventHandler(this.ShownImportForm);
            this.ResumeLayout(false);
        }

        #endregion

        #region 定数定義

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Initialize instance
        /// インスタンスの初期化
        /// </summary>
        /// <returns>None なし</returns>
        /// <remarks>None なし</remarks>
        public ImportForm()
        {
            InitializeComponent();

            // These lines read the control that InitializeComponent creates. Enter and Esc on the
            // form then trigger the control's own buttons.
            this.AcceptButton = m_importControl.AcceptButton;
            this.CancelButton = m_importControl.CancelButton;
        }

        #endregion

        #region イベントハンドラ
        #region 抽象フォーム定義のオーバーライド
        /// <summary>
        /// LoadResource 言語リソースをコードから手動で取得してフォームのコンポーネントに適用します。
        /// </summary>
        /// <returns>なし</returns>
        public override void LoadResource()
        {
            // Strings come from the project's Properties.Resources table and ResourceHelper
            // applies them to this form's components.
            System.Resources.ResourceManager resource = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(resource, this);
        }

        #endregion

        /// <summary>
        /// 取込フォームロード時のイベントハンドラです。
        /// </summary>
        /// <param name="sender">このイベントを呼び出したオブジェクト</param>
        /// <param name="e">ロード時イベントの引数</param>
        private void LoadImportForm(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 取込フォーム表示時のイベントハンドラです。
        /// </summary>
        /// <param name="sender">このイベントを呼び出したオブジェクト</param>
        /// <param name="e">表示時イベントの引数</param>
        private void ShownImportForm(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 取込フォーム終了時のイベントハンドラです。
        /// </summary>
        /// <param name="sender">このイベントを呼び出したオブジェクト</param>
        /// <param name="e">終了時イベントの引数</param>
        private void FormClosingImportForm(object sender, FormClosingEventArgs e)
        {
            // When the page refuses, e.Cancel keeps the dialog open. Otherwise LeavePage runs
            // before PageResult is mapped: OK becomes DialogResult.OK and anything else becomes
            // Cancel.
            bool leavePageResult = this.m_importControl.CanLeavePage(null);
            if (leavePageResult)
            {
                this.m_importControl.LeavePage(null);

                if (PageResult.OK == this.m_importControl.PageResult)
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
        /// 取込画面表示後画面クローズ処理のイベントハンドラです。
        /// </summary>
        /// <param name="sender">このイベントを呼び出したオブジェクト</param>
        /// <param name="e">表示後画面クローズ処理のイベントの引数</param>
        private void PageClosedImportControl(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the page's own close request still passes the leave
            // check above.
            this.Close();
        }

        #endregion

        #region ユーザ定義メソッド（パブリック）

        /// <summary>
        /// ダイアログ表示用フォームです。
        /// </summary>
        /// <param name="owner">ダイアログの親コントロール</param>
        /// <returns>このダイアログの DialogResult プロパティの値</returns>
        public DialogResult ShowImportDialog(ContainerControl owner)
        {
            // owner must not be null, because FindForm is called on it. The order is owner,
            // resources, then EnterPage. None is returned unchanged when the page fails to load
            // and the dialog is never shown.
            DialogResult result = DialogResult.None;

            // 親フォームを保存
            this.Owner = owner.FindForm();

            // 言語リソースの読み込み
            this.LoadResource();

            // 入室時行動
            this.m_importControl.EnterPage(null);

            // 初期化に成功している場合のみ表示する
            if (this.m_importControl.IsLoaded)
            {
                // ShowDialog blocks until the form closes and returns the DialogResult that the
                // closing handler set from the page's result.
                result = this.ShowDialog(owner);
            }

            return result;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 搬送先Path
        /// </summary>
        /// <value>搬送先Path</value>
        /// <remarks>何もしない</remarks>
        public string TargetPath
        {
            // The form holds no copy of this value; it is stored only in the control.
            set { m_importControl.TargetPath = value; }
            get { return m_importControl.TargetPath; }
        }

        #endregion

        #region メンバ変数宣言（フィールド）

        /// <summary>
        /// コンポーネントデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 取込画面
        /// </summary>
        private ImportControl m_importControl;

        #endregion
    }
}
