/*
 * Wraps a DiagnoseDetailFailLogControl in a fixed 850×500 dialog that relies on its DiagnoseForm
 * base for closing. The constructor registers the control as DiagnosePage, so the base
 * DiagnoseFormClosing handler wired in InitializeComponent consults that control and disposes it.
 * The control's PageClosed event calls Close to start that path. DetailLogID passes straight
 * through to the control.
 */
using System;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// フォーム：診断詳細メッセージ画面
    /// </summary>
    public class DiagnoseDetailFailLogForm : DiagnoseForm
    {
        /// <summary>
        /// フォームのデストラクタ
        /// </summary>
        /// <param name="disposing">デザイナリソースが破棄される場合はtrue、それ以外の場合はfalse</param>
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
            // コントロールのインスタンス化
            m_detailFailLogControl = new DiagnoseDetailFailLogControl();
            this.SuspendLayout();

            // 
            // m_detailFailLogControl
            // 
            m_detailFailLogControl.CommonConnectionReconnected = false;
            m_detailFailLogControl.ConnectionID = ((ushort)(0));
            m_detailFailLogControl.DetailLogID = 0;
            m_detailFailLogControl.Location = new System.Drawing.Point(0, 0);
            m_detailFailLogControl.Name = "m_detailFailLogControl";
            m_detailFailLogControl.ParentDiagnosePage = null;
            m_detailFailLogControl.Size = new System.Drawing.Size(850, 500);
            m_detailFailLogControl.TabIndex = 0;
            m_detailFailLogControl.PageClosed += new System.EventHandler(this.PageClosedDiagnoseDetailFailLogForm);

            // 
            // DiagnoseDetailFailLogForm
            // 
            this.ClientSize = new System.Drawing.Size(850, 500);
            this.Controls.Add(m_detailFailLogControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DiagnoseDetailFailLogForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DiagnoseFormClosing);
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
        public DiagnoseDetailFailLogForm()
        {
            InitializeComponent();

            // These lines read the control that InitializeComponent creates, so they can only
            // follow that call. Without DiagnosePage set, the base closing handler has no page to
            // ask.
            this.AcceptButton = m_detailFailLogControl.AcceptButton;
            this.CancelButton = m_detailFailLogControl.CancelButton;
            this.DiagnosePage = this.m_detailFailLogControl;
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
        /// 診断詳細メッセージ画面表示後画面クローズ処理のイベントハンドラです。
        /// </summary>
        /// <param name="sender">このイベントを呼び出したオブジェクト</param>
        /// <param name="e">表示後画面クローズ処理のイベントの引数</param>
        private void PageClosedDiagnoseDetailFailLogForm(object sender, EventArgs e)
        {
            // Close raises FormClosing, which runs the base handler's leave check against the
            // page.
            this.Close();
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 詳細ログID
        /// </summary>
        /// <value>詳細ログID</value>
        /// <remarks>何もしない</remarks>
        public int DetailLogID
        {
            // The form keeps no copy of this value; reads and writes go directly to the control.
            set { m_detailFailLogControl.DetailLogID = value; }
            get { return m_detailFailLogControl.DetailLogID; }
        }

        #endregion

        #region メンバ変数宣言（フィールド）

        /// <summary>
        /// コンポーネントデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 診断機能詳細メッセージ表示画面
        /// </summary>
        private DiagnoseDetailFailLogControl m_detailFailLogControl;

        #endregion
    }
}
