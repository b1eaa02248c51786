/*
 * Shows the diagnose main page in a fixed 850×650 dialog. It exposes the connection ID and the
 * communication-monitor state as pass-through properties. The constructor registers the control as
 * DiagnosePage, but closing is handled by this class's own FormClosingDiagnoseForm. That handler
 * applies the leave check and result mapping and does not dispose the page. On Shown, the title is
 * formatted with the current connection address, or with the direct-connection label when there is
 * none. Per the property remarks, the initial monitor state is supplied before diagnosis starts
 * and the last state is read after closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Online;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// フォーム：診断機能主画面
    /// </summary>
    public class DiagnoseMainForm : DiagnoseForm
    {
        #region コンポーネントパーツ

        /// <summary>
        /// コンポーネントデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 診断機能主表示画面
        /// </summary>
        private DiagnoseMainControl m_diagnoseMainControl;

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
            m_diagnoseMainControl = new DiagnoseMainControl();
            this.SuspendLayout();

            // 
            // m_diagnoseMainControl
            // 
            m_diagnoseMainControl.Location = new System.Drawing.Point(0, 0);
            m_diagnoseMainControl.Name = "m_diagnoseMainControl";
            m_diagnoseMainControl.Size = new System.Drawing.Size(850, 650);
            m_diagnoseMainControl.TabIndex = 0;
            m_diagnoseMainControl.PageClosed += new System.EventHandler(this.PageClosedDiagnoseMainForm);

            // 
            // DiagnoseMainForm
            // 
            this.ClientSize = new System.Drawing.Size(850, 650);
            this.Controls.Add(m_diagnoseMainControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiagnoseMainForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingDiagnoseForm);
            this.Load += new System.EventHandler(this.LoadDiagnoseMainForm);
            this.Shown += new System.EventHandler(this.ShownDiagnoseMainForm);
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
        public DiagnoseMainForm()
        {
            InitializeComponent();

            // The control exists only after InitializeComponent. Its buttons become the form's
            // Enter and Esc targets, and it is registered as DiagnosePage for the base class.
            this.AcceptButton = m_diagnoseMainControl.AcceptButton;
            this.CancelButton = m_diagnoseMainControl.CancelButton;
            this.DiagnosePage = this.m_diagnoseMainControl;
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

        #region 画面操作発生のイベントハンドラ

        /// <summary>
        /// 診断機能主ロード時のイベントハンドラです。
        /// </summary>
        /// <param name="sender">このイベントを呼び出したオブジェクト</param>
        /// <param name="e">ロード時イベントの引数</param>
        public void LoadDiagnoseMainForm(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 診断機能主表示時のイベントハンドラです。
        /// </summary>
        /// <param name="sender">このイベントを呼び出したオブジェクト</param>
        /// <param name="e">表示時イベントの引数</param>
        private void ShownDiagnoseMainForm(object sender, EventArgs e)
        {
            //接続中のアドレス取得
            String address = OnlineCommon.GetIPAddress();
            //ダイレクト接続はアドレスがnullになる
            if (string.IsNullOrEmpty(address))
            {
                // For a direct connection GetIPAddress gives no address, so the direct-connection
                // label from the resources is placed into the title format instead.
                address = Resources.CommonDefine_ConnectionMethod_Direct;
            }
            //タイトル描画
            this.Text = string.Format(Resources.DiagnoseMainForm_Text, address);
        }

        /// <summary>
        /// 終了時のイベントハンドラです。
        /// </summary>
        /// <param name="sender">このイベントを呼び出したオブジェクト</param>
        /// <param name="e">終了時イベントの引数</param>
        public void FormClosingDiagnoseForm(object sender, FormClosingEventArgs e)
        {
            // When the page refuses, e.Cancel keeps the form open. Otherwise LeavePage runs first,
            // and then PageResult.OK maps to DialogResult.OK while every other value maps to
            // Cancel. The control is not disposed here and remains a child control of the form.
            bool leavePageResult = this.m_diagnoseMainControl.CanLeavePage(null);
            if (leavePageResult)
            {
                this.m_diagnoseMainControl.LeavePage(null);

                if (PageResult.OK == this.m_diagnoseMainControl.PageResult)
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
        /// 画面表示後画面クローズ処理のイベントハンドラです。
        /// </summary>
        /// <param name="sender">このイベントを呼び出したオブジェクト</param>
        /// <param name="e">表示後画面クローズ処理のイベントの引数</param>
        private void PageClosedDiagnoseMainForm(object sender, EventArgs e)
        {
            // Close raises FormClosing, so a close requested by the page still passes the leave
            // check.
            this.Close();
        }

        #endregion

        #endregion

        #region プロパティ

        #region Getter, Setterがある場合

        /// <summary>
        /// 対象接続ID
        /// </summary>
        /// <value>対象接続ID</value>
        /// <remarks>何もしない</remarks>
        public ushort ConnectionID
        {
            // The value lives only in the control; the form stores nothing.
            set { this.m_diagnoseMainControl.ConnectionID = value; }
            get { return this.m_diagnoseMainControl.ConnectionID; }
        }

        /// <summary>
        /// 通信モニタの初期表示状態
        /// </summary>
        /// <value>true 表示, false 非表示</value>
        /// <remarks>診断を起動する直前の状態を保存したものを使用</remarks>
        public Boolean InitialMonitorState
        {
            // This property is write-only and is applied at once through SetMonitorStatus. The
            // state is read back through LastMonitorState.
            set { this.m_diagnoseMainControl.SetMonitorStatus(value); }
        }

        /// <summary>
        /// 通信モニタの最終表示状態
        /// </summary>
        /// <value>true 表示, false 非表示</value>
        /// <remarks>診断を閉じた後に保存を行う用</remarks>
        public Boolean LastMonitorState
        {
            get
            {
                // The state is queried from the control on each access rather than cached, so it
                // reports the control's current monitor state.
                return this.m_diagnoseMainControl.GetMonitorStatus();

            }
        }

        #endregion
        #endregion
    }
}
