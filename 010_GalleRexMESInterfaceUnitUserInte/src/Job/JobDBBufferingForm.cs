/*
 * Shows one JobDBBufferingControl as a fixed-size modal dialog and turns the control's page
 * outcome into the form's DialogResult. LoadForm loads resources and then calls EnterPage on the
 * control. When the control raises PageClosed, the form closes itself. Any close of the form then
 * runs FormClosing, which asks CanLeavePage, then calls LeavePage and maps PageResult to
 * DialogResult. ID and page data are kept in the control and passed through unchanged.
 */
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
    using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

    /// <summary>
    /// DB向けバッファリング制御フォーム
    /// </summary>
    public class JobDBBufferingForm : DialogForm {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JobDBBufferingForm() {
            // InitializeComponent must run first because it creates m_dbBufferingControl, and the
            // button assignments below read from it.
            InitializeComponent();

            // ダイアログ ボタンを割り当て
            this.AcceptButton = m_dbBufferingControl.AcceptButton;
            // Enter and Escape press the control's own buttons, so these shortcuts follow the
            // control's page logic and not a separate path in the form.
            this.CancelButton = m_dbBufferingControl.CancelButton;
        }
        #endregion

        #region イベントハンドラ

        /// <summary>
        /// フォームClosingイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        /// <remarks>値制約チェックに問題があった場合にフォームクローズを抑止する</remarks>
        public void FormClosingDBBuffringForm(
            object sender,
            FormClosingEventArgs e) {

            // 状態チェック
            bool result = m_dbBufferingControl.CanLeavePage(null);
            // A false result keeps the form open: LeavePage is skipped and DialogResult keeps its
            // current value.
            if(!result) {
                // 処理中断
                e.Cancel = true;
                return;
            }

            // 終了処理
            m_dbBufferingControl.LeavePage(null);

            // Only PageResult.OK becomes DialogResult.OK, and every other value becomes Cancel, so
            // callers can treat anything but OK as abandoned.
            switch(m_dbBufferingControl.PageResult) {
                // OK
                case PageResult.OK:
                    this.DialogResult = DialogResult.OK;
                    break;
                // Cancel
                default:
                    this.DialogResult = DialogResult.Cancel;
                    break;
            }
        }

        /// <summary>
        /// フォームLoadイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        public void LoadDBBufferingForm(
            object sender,
            EventArgs e) {
        }

        #endregion

        #region オーバーライド

        /// <summary>
        /// リソース読み込み処理
        /// </summary>
        public override void LoadResource() {
            // システムリソースをロード
            var resources = Properties.Resources.ResourceManager;
            // Texts are applied from this assembly's resource manager to the form's controls.
            ResourceHelper.LoadResource(resources, this);
        }

        /// <summary>
        /// ページクローズイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void PageClosedDBBufferingControl(
            object sender,
            EventArgs e) {

            // フォームを閉じる
            this.Close();
        }

        /// <summary>
        /// DBバッファリング情報ID取得/設定プロパティ
        /// </summary>
        public ushort ID {
            // The value lives only in the control, which the designer code starts at 0; set it
            // before LoadForm so EnterPage sees it.
            get { return this.m_dbBufferingControl.ID; }
            set { this.m_dbBufferingControl.ID = value; }
        }

        #endregion

        #region リソース開放処理

        /// <summary>
        /// リソース開放
        /// </summary>
        /// <param name="disposing">
        /// 破棄中のマネージリソースが存在する時にはtrue(それ以外の場合はfalse)。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region コンポーネントデザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.m_dbBufferingControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobDBBufferingControl();
            this.SuspendLayout();
            // 
            // m_dbBufferingControl
            // 
            this.m_dbBufferingControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_dbBufferingControl.ID = ((ushort)(0));
            this.m_dbBufferingControl.Location = new System.Drawing.Point(0, 0);
            this.m_dbBufferingControl.Name = "m_dbBufferingControl";
            this.m_dbBufferingControl.Size = new System.Drawing.Size(800, 380);
            this.m_dbBufferingControl.TabIndex = 0;
            this.m_dbBufferingControl.PageClosed += new System.EventHandler(this.PageClosedDBBufferingControl);
            // 
            // JobDBBufferingForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 380);
            this.Controls.Add(this.m_dbBufferingControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JobDBBufferingForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingDBBuffringForm);
            this.Load += new System.EventHandler(this.LoadDBBufferingForm);
            this.ResumeLayout(false);

        }


        private System.ComponentModel.IContainer components;
        JobDBBufferingControl m_dbBufferingControl;
        #endregion

        /// <summary>
        /// プレゼンテーションレイヤエレメント一覧を取得
        /// </summary>
        /// <returns>プレゼンテーションレイヤエレメント一覧</returns>
        public override List<PageControl> GetPageControlList() {
            // The list comes straight from the control's GetPageData, so its contents depend on
            // the control's current page state.
            return m_dbBufferingControl.GetPageData();
        }

        /// <summary>
        /// フォームとサブコントロールを初期化して表示
        /// </summary>
        public override void LoadForm() {
            // フォームリソース設定
            this.LoadResource();

            // ファンクション開始前処理
            this.m_dbBufferingControl.EnterPage(null);
        }
    }
}
