/*
 * Hosts an AddinControl page in a fixed-size dialog and turns the page's life cycle into form
 * events. Load applies language resources and then enters the page. Shown shows an information
 * message when the stored add-in count is over the limit. A PageClosed raised by the page calls
 * Close, which runs FormClosing. FormClosing asks the page whether it may be left and cancels the
 * close if not; otherwise it leaves the page, maps its PageResult to DialogResult, and detaches
 * and disposes the control. Move and Deactivate hide the control's balloon.
 */
using System;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Addin
{
    /// <summary>
    /// フォーム：アドイン表示画面
    /// </summary>
    public class AddinForm : DialogForm
    {
        #region コンポーネントパーツ

        /// <summary>
        /// コンポーネントデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 自動生成の一覧画面
        /// </summary>
        private AddinControl m_addinsControl;

        /// <summary>
        /// フォームのデストラクタ
        /// </summary>
        /// <param name="disposing">デザイナリソースが破棄される場合はtrue、それ以外の場合はfalse</param>
        protected override void Dispose(bool disposing)
        {
            // components is only ever null in this class, so this branch does nothing here;
            // base.Dispose still runs and disposes the form's child controls.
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
            m_addinsControl = new AddinControl();
            this.SuspendLayout();

            // 
            // m_addinsControl
            // 
            m_addinsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            m_addinsControl.Location = new System.Drawing.Point(0, 0);
            m_addinsControl.Name = "m_addinsControl";
            m_addinsControl.Size = new System.Drawing.Size(450, 470);
            m_addinsControl.TabIndex = 0;
            m_addinsControl.PageClosed += new System.EventHandler(this.PageClosedAddinsControl);

            // 
            // AddinForm
            // 
            this.ClientSize = new System.Drawing.Size(450, 470);
            this.Controls.Add(m_addinsControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddinForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            // 通常、プログラム名を表示するのでハードコード
            this.Text = "XXXXXXX";
            this.Deactivate += new System.EventHandler(this.DeactivateForm);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingAddinsForm);
            this.Load += new System.EventHandler(this.LoadAddinsForm);
            this.Shown += new System.EventHandler(this.AddinsForm_Shown);
            this.Move += new System.EventHandler(this.MoveForm);
            this.ResumeLayout(false);
        }

        #endregion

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
        public AddinForm()
        {
            // InitializeComponent must run first because it creates m_addinsControl, which the
            // following lines read.
            InitializeComponent();

            // Taking the page's buttons makes Enter and Esc on the form trigger the control's own
            // accept and cancel buttons.
            this.AcceptButton = m_addinsControl.AcceptButton;
            this.CancelButton = m_addinsControl.CancelButton;
            // 通常、プログラム名を表示するのでハードコード
            this.Text = ResourcesForRALLEVIK.AddinForm_Text;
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
            // The project's Properties.Resources table is handed to ResourceHelper, which applies
            // its strings to this form's components; the Load handler calls this before the page
            // is entered.
            System.Resources.ResourceManager resource = Resources.ResourceManager;
            ResourceHelper.LoadResource(resource, this);
        }
        #endregion

        /// <summary>
        /// アドイン表示画面ロード時のイベントハンドラです。
        /// </summary>
        /// <param name="sender">このイベントを呼び出したオブジェクト</param>
        /// <param name="e">ロード時イベントの引数</param>
        private void LoadAddinsForm(object sender, EventArgs e)
        {
            // 言語リソースの読み込み(アドイン画面の見た目はこちらで直接操作する)
            this.LoadResource();

            // 入室時行動
            this.m_addinsControl.EnterPage(null);
        }

        /// <summary>
        /// アドイン表示画面終了時のイベントハンドラです。
        /// </summary>
        /// <param name="sender">このイベントを呼び出したオブジェクト</param>
        /// <param name="e">終了時イベントの引数</param>
        private void FormClosingAddinsForm(object sender, FormClosingEventArgs e)
        {
            // The page decides whether closing is allowed; when it refuses, e.Cancel keeps the
            // form open and none of the cleanup below runs.
            bool leavePageResult = this.m_addinsControl.CanLeavePage(null);
            if (leavePageResult)
            {
                // LeavePage runs before PageResult is read. PageResult.OK becomes DialogResult.OK
                // and every other value becomes Cancel.
                this.m_addinsControl.LeavePage(null);

                if(PageResult.OK == this.m_addinsControl.PageResult)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Cancel;
                }

                // フォームクローズイベントを解除
                if (this.m_addinsControl != null)
                {
                    // The PageClosed handler is detached, the control is disposed and the field is
                    // cleared. Removing this FormClosing handler keeps a later closing event from
                    // reaching code that dereferences the now-null field.
                    this.m_addinsControl.PageClosed -= new EventHandler(this.PageClosedAddinsControl);
                    this.m_addinsControl.Dispose();
                    this.m_addinsControl = null;
                    this.FormClosing -= new FormClosingEventHandler(this.FormClosingAddinsForm);
                }
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// アドイン表示画面表示後画面クローズ処理のイベントハンドラです。
        /// </summary>
        /// <param name="sender">このイベントを呼び出したオブジェクト</param>
        /// <param name="e">表示後画面クローズ処理のイベントの引数</param>
        private void PageClosedAddinsControl(object sender, EventArgs e)
        {
            // Close raises FormClosing, so a close requested by the page goes through the same
            // leave check as closing the window.
            this.Close();
        }

        /// <summary>
        /// フォーム移動時のイベントハンドラです。
        /// </summary>
        /// <param name="sender">このイベントを呼び出したオブジェクト</param>
        /// <param name="e">移動時イベントの引数</param>
        private void MoveForm(object sender, EventArgs e)
        {
            // Moving the window hides any balloon the control is showing.
            this.m_addinsControl.HideBalloon();
        }

        /// <summary>
        /// Deactivate時のイベントハンドラです。
        /// </summary>
        /// <param name="sender">このイベントを呼び出したオブジェクト</param>
        /// <param name="e">Deactivate時イベントの引数</param>
        private void DeactivateForm(object sender, EventArgs e)
        {
            // The field is set to null once a close has been accepted, so a Deactivate raised
            // after that must not touch it.
            if (this.m_addinsControl != null)
            {
                this.m_addinsControl.HideBalloon();
            }
        }

        private void AddinsForm_Shown(object sender, EventArgs e)
        {
            // Running in Shown lets the message box appear over the visible form, which is passed
            // as its owner.
            CheckAddinNumber();
        }
        #endregion

        #region ユーザ定義メソッド（プライベート）

        /// <summary>
        /// アドイン数の確認を行い、上限を超えている場合はインフォメーションを出力する
        /// </summary>
        private void CheckAddinNumber()
        {
            // When the stored add-in count is over the limit, AMValue.MaxAddinNum is inserted into
            // the resource format string and the result is shown as information; nothing else
            // changes.
            if (AMAddinInfoIF.IsStoredAddinNumOver())
            {
                String message =
                    String.Format(MessagesForRALLEVIK.AddinControl_InfomationOverAddin
                    , AMValue.MaxAddinNum);

                //上限を超えた場合は、インフォメーションを表示する
                MessageHelper.ShowInformation(this, message);
            }
        }

        #endregion
    }
}
