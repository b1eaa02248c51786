/*
 * Dialog that hosts a single ActionExternalComControl, forwards the ID properties to it and turns
 * the control's page result into the form's DialogResult. The control's PageClosed event calls
 * Close. Closing first asks CanLeavePage and cancels when leaving is refused; otherwise it calls
 * LeavePage, maps the result, detaches the handlers and disposes the control. LoadForm loads
 * resources and then enters the page. Moving the form or losing focus hides the control's balloon.
 */
using System;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// 外部起動同期アクション詳細フォームクラス
    /// </summary>
    public class ActionExternalComForm : DialogForm
    {
        #region メンバ変数

        ///<summary>
        ///コンポーネント管理イテレータ
        ///</summary>
        private System.ComponentModel.IContainer components;

        ///<summary>
        ///アクション設定コントロール
        ///</summary>
        private ActionExternalComControl m_actionExternalComControl;

        #endregion
        #region 構築・破棄

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        ///<summary>
        ///コンストラクタ
        ///</summary>
        public ActionExternalComForm()
        {
            // フォーム設計者デザイン
            InitializeComponent();

            // デフォルトボタン指定
            AcceptButton = m_actionExternalComControl.AcceptButton;
            // These assignments must come after InitializeComponent, which creates the control;
            // with them, Enter and Esc press the control's own buttons.
            CancelButton = m_actionExternalComControl.CancelButton;
        }
        #endregion

        #region フォームイベントハンドラ

        ///<summary>
        /// Form.Closingイベントハンドラ処理
        ///</summary>
        ///<param name="sender">イベント発生元オブジェクト</param>
        ///<param name="e">イベント引数</param>
        public void FormClosingActionExternalComForm(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // ページ遷移可能かチェック
            bool canLeave = m_actionExternalComControl.CanLeavePage(null);
            // Setting Cancel keeps the dialog open and skips LeavePage, the result mapping and the
            // teardown below, so the user can keep editing the same control.
            if (canLeave == false)
            {
                e.Cancel = true;
                return;
            }

            // 各ページに遷移通知
            m_actionExternalComControl.LeavePage(null);

            // Only PageResult.OK gives DialogResult.OK; every other result becomes Cancel.
            if (PageResult.OK == m_actionExternalComControl.PageResult)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }

            //Close後にDispose済みのコントロールがイベントを参照しないよう、
            //イベントを解除してからコントロールを破棄する。
            if (this.m_actionExternalComControl != null)
            {
                // After this block the field is null, so ActionID, Order, JobID, RoutineType and
                // GetPageControlList throw NullReferenceException if they are used after the form
                // has closed; the Move and Deactivate handlers check for null for this reason.
                this.m_actionExternalComControl.PageClosed -= new EventHandler(this.PageClosedActionExternalComControl);
                this.m_actionExternalComControl.Dispose();
                this.m_actionExternalComControl = null;
                // The handler removes itself, so a later FormClosing event does not run it again
                // against the released, null control.
                this.FormClosing -= new System.Windows.Forms.FormClosingEventHandler(this.FormClosingActionExternalComForm);
            }

        }

        ///<summary>
        /// Form.Loadイベントハンドラ処理
        ///</summary>
        ///<param name="sender">イベント発生元オブジェクト</param>
        ///<param name="e">イベント引数</param>
        public void LoadActionExternalComForm(object sender, EventArgs e)
        {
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
        ///ページ遷移要求通知を受信する
        ///</summary>
        ///<param name="sender">イベント発生元オブジェクト</param>
        ///<param name="e">イベント引数</param>
        private void PageClosedActionExternalComControl(object sender, EventArgs e)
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
            // Each of these properties reads and writes the control directly and keeps no copy in
            // the form.
            get { return m_actionExternalComControl.ActionID; }
            set { m_actionExternalComControl.ActionID = value; }
        }

        ///<summary>
        /// オーダ情報
        ///</summary>
        public UInt16 Order
        {
            get { return m_actionExternalComControl.Order; }
            set { m_actionExternalComControl.Order = value; }
        }

        ///<summary>
        /// ジョブID
        ///</summary>
        public UInt16 JobID
        {
            get { return m_actionExternalComControl.JobID; }
            set { m_actionExternalComControl.JobID = value; }
        }

        ///<summary>
        /// ルーチン区分
        ///</summary>
        public UInt16 RoutineType
        {
            get { return m_actionExternalComControl.RoutineType; }
            set { m_actionExternalComControl.RoutineType = value; }
        }
        #endregion

        #region メソッド

        ///<summary>
        ///ページコントロールを返す
        ///</summary>
        ///<returns>コントロール</returns>
        public override System.Collections.Generic.List<PageControl> GetPageControlList()
        {
            // The page list comes entirely from the hosted control.
            return m_actionExternalComControl.GetPageData();
        }

        ///<summary>
        ///フォームを初期化
        ///</summary>
        public override void LoadForm()
        {
            //リソース更新
            LoadResource();
            //タブページ初期化
            m_actionExternalComControl.EnterPage(null);
        }

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_actionExternalComControl = new ActionExternalComControl();
            this.SuspendLayout();
            // 
            // m_actionExternalComControl
            // 
            this.m_actionExternalComControl.ActionID = ((ushort)(0));
            this.m_actionExternalComControl.JobID = ((ushort)(0));
            this.m_actionExternalComControl.Location = new System.Drawing.Point(0, 0);
            this.m_actionExternalComControl.Name = "m_actionExternalComControl";
            this.m_actionExternalComControl.Order = ((ushort)(0));
            this.m_actionExternalComControl.RoutineType = ((ushort)(0));
            this.m_actionExternalComControl.Size = new System.Drawing.Size(640, 600);
            this.m_actionExternalComControl.TabIndex = 0;
            this.m_actionExternalComControl.PageClosed += new System.EventHandler(this.PageClosedActionExternalComControl);
            // 
            // ActionExternalComForm
            // 
            this.ClientSize = new System.Drawing.Size(640, 600);
            this.Controls.Add(this.m_actionExternalComControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActionExternalComForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;

            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingActionExternalComForm);
            this.Load += new System.EventHandler(this.LoadActionExternalComForm);
            this.Move += new System.EventHandler(this.MoveActionExternalComForm);
            this.Deactivate += new System.EventHandler(this.DeactivateActionExternalComForm);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Form.Move イベント処理
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void MoveActionExternalComForm(object sender, System.EventArgs e)
        {
            // ファイル一覧画面表示中コントロールのバルーンをGridFile画面側から消去できないので
            // ActionExternalComFormのアクションによって消去できるようにし対応
            // なぜかFileControlにDeactivateが拾えなかった為Formイベント利用
            if (m_actionExternalComControl != null)
            {
                // The null guard is needed because the control is released during closing, while
                // Move can still fire afterwards.
                m_actionExternalComControl.HideBalloon();
            }
        }
        /// <summary>
        /// Form.Deactivateイベントで非表示
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void DeactivateActionExternalComForm(object sender, System.EventArgs e)
        {
            if (m_actionExternalComControl != null)
            {
                // Same null guard as in the Move handler; losing focus also hides the balloon.
                this.m_actionExternalComControl.HideBalloon();
            }
        }

        #endregion
    }
}
