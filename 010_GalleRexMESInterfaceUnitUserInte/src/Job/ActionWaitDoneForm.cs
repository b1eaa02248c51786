/*
 * Dialog that hosts a single ActionWaitDoneControl, forwards ActionID, JobID and RoutineType to it
 * and turns the control's page result into the form's DialogResult. The control's PageClosed event
 * calls Close. Closing first asks CanLeavePage and cancels when leaving is refused; otherwise it
 * calls LeavePage and maps the result. LoadForm loads resources and then enters the page. The
 * closing handler neither detaches events nor clears the field, so the forwarding properties still
 * reach the same control after the form closes.
 */
using System;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// 終了確認フォームクラス
    /// </summary>
    public class ActionWaitDoneForm : DialogForm
    {
        #region メンバ変数

        ///<summary>
        ///コンポーネント管理イテレータ
        ///</summary>
        private System.ComponentModel.IContainer components;

        ///<summary>
        ///終了確認コントロール
        ///</summary>
        private ActionWaitDoneControl m_actionWaitDoneControl;

        #endregion

        #region 構築・破棄

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only components is disposed here; the hosted control is a child in Controls and is
            // released through base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        ///<summary>
        ///コンストラクタ
        ///</summary>
        public ActionWaitDoneForm()
        {
            // フォーム設計者デザイン
            InitializeComponent();

            // デフォルト
            AcceptButton = m_actionWaitDoneControl.AcceptButton;
            // These assignments need the control that InitializeComponent creates; with them,
            // Enter and Esc press the control's buttons.
            CancelButton = m_actionWaitDoneControl.CancelButton;
        }

        #endregion

        #region フォームイベントハンドラ

        ///<summary>
        /// Form.Closingイベントハンドラ
        ///</summary>
        ///<param name="sender">イベント発生元オブジェクト</param>
        ///<param name="e">イベント引数</param>
        public void FormClosingWaitDoneForm(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // ページ遷移可能かチェック
            bool canLeave = m_actionWaitDoneControl.CanLeavePage(null);
            // A refusal cancels the close and leaves the page untouched; LeavePage runs only when
            // leaving is allowed.
            if (canLeave == false)
            {
                e.Cancel = true;
                return;
            }

            // 各ページに遷移通知
            m_actionWaitDoneControl.LeavePage(null);

            // フォームの結果を設定
            if (PageResult.OK == m_actionWaitDoneControl.PageResult)
            {
                // Any result other than PageResult.OK maps to DialogResult.Cancel.
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
        }
        #endregion

        #region フォーム共通処理オーバーライド

        ///<summary>
        ///リソースの読込み
        ///このメソッドは、モードや言語の切替え時に呼び出される
        ///インスタンス生成時に呼び出される場合も有る
        ///</summary>
        public override void LoadResource()
        {
            // リソースデータを獲得
            System.Resources.ResourceManager resourceManager = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;

            // リソースの適用
            ResourceHelper.LoadResource(resourceManager, this);
        }

        #endregion

        #region コントロールイベントハンドラ

        ///<summary>
        /// Form.Loadイベントハンドラ
        ///</summary>
        ///<param name="sender">イベント発生元オブジェクト</param>
        ///<param name="e">イベント引数</param>
        public void LoadWaitDoneForm(object sender, EventArgs e)
        {
        }

        ///<summary>
        ///ページ遷移要求通知を受信する
        ///</summary>
        ///<param name="sender">イベント発生元オブジェクト</param>
        ///<param name="e">イベント引数</param>
        private void PageClosedActionWaitDoneControl(object sender, EventArgs e)
        {
            // フォームを閉じる
            Close();
        }

        #endregion

        #region プロパティ

        ///<summary>
        /// ActionID
        ///</summary>
        public UInt16 ActionID 
        {
            // These properties read and write the control directly, with no copy kept in the form;
            // this dialog exposes no Order.
            get { return m_actionWaitDoneControl.ActionID; }
            set { m_actionWaitDoneControl.ActionID = value; }
        }

        ///<summary>
        /// ジョブID
        ///</summary>
        public UInt16 JobID 
        {
            get { return m_actionWaitDoneControl.JobID; }
            set { m_actionWaitDoneControl.JobID = value; }
        }

        ///<summary>
        /// ルーチン区分
        ///</summary>
        public UInt16 RoutineType 
        {
            get { return m_actionWaitDoneControl.RoutineType; }
            set { m_actionWaitDoneControl.RoutineType = value; }
        }

        #endregion

        #region メソッド

        ///<summary>
        ///ページコントロールを返す
        ///</summary>
        ///<returns>コントロール</returns>
        public override System.Collections.Generic.List<PageControl> GetPageControlList()
        {
                // The page data is supplied wholly by the hosted control.
                return m_actionWaitDoneControl.GetPageData();
        }
        ///<summary>
        ///フォームを初期化
        ///</summary>
        public override void LoadForm()
        {
            //リソース更新
            LoadResource();
            //タブページ初期化
            m_actionWaitDoneControl.EnterPage(null);
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_actionWaitDoneControl = new ActionWaitDoneControl();
            this.SuspendLayout();
            // 
            // m_actionWaitDoneControl
            // 
            this.m_actionWaitDoneControl.Location = new System.Drawing.Point(0, 0);
            this.m_actionWaitDoneControl.Name = "m_actionWaitDoneControl";
            this.m_actionWaitDoneControl.Size = new System.Drawing.Size(650, 469);
            this.m_actionWaitDoneControl.TabIndex = 0;
            this.m_actionWaitDoneControl.PageClosed += new System.EventHandler(this.PageClosedActionWaitDoneControl);
            // 
            // ActionWaitDoneForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 468);
            this.Controls.Add(this.m_actionWaitDoneControl);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActionWaitDoneForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;

            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingWaitDoneForm);
            this.Load += new System.EventHandler(this.LoadWaitDoneForm);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
