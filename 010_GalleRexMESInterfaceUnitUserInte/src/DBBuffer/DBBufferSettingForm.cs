/*
 * Hosts one DB buffer setting control that fills the dialog, and passes it the page list, form
 * keys and the Enter/Esc buttons. LoadForm loads resource strings, then enters the page with the
 * DBBufferSetting category and the Order value. When the control raises PageClosed, the form calls
 * Close. The FormClosing handler then asks the control whether the page may be left. If so, it
 * maps the page result to DialogResult and detaches and disposes the control; otherwise it cancels
 * the close. Moving or deactivating the form hides the control's balloon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.DBBuffer
{
    /// <summary>
    /// DBバッファ設定画面クラス
    /// </summary>
    public partial class DBBufferSettingForm : DialogForm
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DBBufferSettingForm()
        {
            // Must run first, since the Accept and Cancel buttons below are read from the control
            // created here.
            InitializeComponent();

            // Enterキー、Escキー
            AcceptButton = m_dbBufferSettingControl.AcceptButton;
            CancelButton = m_dbBufferSettingControl.CancelButton;

            // Default page order, passed to PageData in LoadForm unless a caller sets Order before
            // that.
            this.Order = 0;
        }
        #endregion

        #region 抽象メソッドのオーバーライド
        /// <summary>
        /// リソースファイルから文字列をロードする。
        /// </summary>
        public override void LoadResource()
        {
            // ResourceHelper applies strings from this project's resources to the form.
            System.Resources.ResourceManager res =
                Properties.Resources.ResourceManager;

            // リソースの文字列
            ResourceHelper.LoadResource(res, this);
        }
        #endregion

        #region イベント
        /// <summary>
        /// フォームロードイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void LoadDBBufferSettingForm(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// フォームクロージングイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void FormClosingDBBufferSettingForm(object sender, FormClosingEventArgs e)
        {
            // 画面を閉じた時の挙動
            if (this.m_dbBufferSettingControl.CanLeavePage(null))
            {
                // Runs only after CanLeavePage has agreed; both calls pass null as the target
                // page.
                this.m_dbBufferSettingControl.LeavePage(null);

                // この時点で、クローズ結果を反映しておく
                if (PageResult.OK == this.m_dbBufferSettingControl.PageResult)
                {
                    // Set before closing finishes, so the caller sees OK only for PageResult.OK;
                    // any other result becomes Cancel.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                }

                // PageClosedイベントをアンバインドする
                if (this.m_dbBufferSettingControl != null)
                {
                    // Removing a new delegate instance works because delegates compare equal by
                    // target and method.
                    this.m_dbBufferSettingControl.PageClosed -=
                        new EventHandler(this.PageClosedDBBufferSettingControl);
                    this.m_dbBufferSettingControl.Dispose();
                    this.m_dbBufferSettingControl = null;
                    // This handler uses the control without a null check, so it is removed once
                    // the control is set to null.
                    this.FormClosing -= new FormClosingEventHandler(this.FormClosingDBBufferSettingForm);
                }
            }
            else
            {
                // Keeps the form open with the control intact, so the user stays on the page.
                e.Cancel = true;
            }
        }
        /// <summary>
        /// DBバッファ設定コントロールページ終了イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void PageClosedDBBufferSettingControl(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the CanLeavePage check applies whether closing starts
            // from the page or the window.
            Close();
        }

        /// <summary>
        /// ページ表示順。
        /// </summary>
        public ushort Order { private get; set; }

        /// <summary>
        /// ページコントロールのリストを返す
        /// </summary>
        /// <returns>ページコントロールのリスト</returns>
        public override List<PageControl> GetPageControlList()
        {
            // The page list comes entirely from the hosted control.
            return this.m_dbBufferSettingControl.GetPageData();
        }

        /// <summary>
        /// Keeps the property out of the designer's grid and out of designer-generated code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override List<PageControl.FormKeys> GetFormKeyList
        {
            get
            {
                return this.m_dbBufferSettingControl.FormKeyList;
            }
            set
            {
                this.m_dbBufferSettingControl.FormKeyList = value;
            }
        }

        /// <summary>
        /// フォームの表示を行う
        /// </summary>
        public override void LoadForm()
        {
            this.LoadResource();
            // Page category is fixed to DBBufferSetting; Order is 0 unless it was set earlier.
            PageData pd = new PageData(PageCategory.DBBufferSetting, this.Order);
            m_dbBufferSettingControl.EnterPage(pd);
        }
        #endregion

        #region フォーム移動時のイベント
        /// <summary>
        /// フォームの位置が変更された時のイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void MoveDBBufferSettingForm(object sender, EventArgs e)
        {
            // The balloon is hidden every time the form's position changes.
            this.m_dbBufferSettingControl.HideBalloon();
        }

        /// <summary>
        /// 非アクティブ時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント情報</param>
        private void DeactivateDBBufferSettingForm(object sender, EventArgs e)
        {
            // The control is null once a close has succeeded, so it is checked here first.
            if (m_dbBufferSettingControl != null)
            {
                m_dbBufferSettingControl.HideBalloon();
            }
        }
        #endregion
    }
}
