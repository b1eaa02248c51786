/*
 * Wraps one JobPreProcessErrorControl in a fixed-size dialog and ties the control's page lifecycle
 * to the form's lifecycle. LoadForm loads resources and then calls EnterPage on the control. When
 * the control raises PageClosed, the form closes itself. The closing handler then asks the control
 * whether it may leave, calls LeavePage, and turns the control's PageResult into the dialog
 * result. The ID property and the page list are passed straight through to the embedded control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    public class JobPreProcessErrorForm : DialogForm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JobPreProcessErrorForm()
        {
            // InitializeComponent must run first because it creates m_jobPreProcessErrorControl;
            // reading its buttons before that would throw a NullReferenceException.
            InitializeComponent();
            // ---------- コントロールの初期化処理
            // アクセプトボタン、キャンセルボタンを設定
            AcceptButton = m_jobPreProcessErrorControl.AcceptButton;
            CancelButton = m_jobPreProcessErrorControl.CancelButton;
        }

        /// <summary>
        /// プリプロセスエラーフォームを閉じる前に実行されます
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        public void FormClosingPreProcessErrorForm(object sender, FormClosingEventArgs e)
        {
            // コントロール終了処理
            // コントロールが終了出来るかを調べる
            bool canLeave = m_jobPreProcessErrorControl.CanLeavePage(null);		// true:終了可能
            // If the control refuses, setting Cancel keeps the form open and skips LeavePage, so
            // DialogResult is left unchanged.
            if (!canLeave)
            {   //終了不可
                e.Cancel = true;	// キャンセル
                return;
            }
            // 終了確認
            m_jobPreProcessErrorControl.LeavePage(null);
            // 戻り値の決定
            if (PageResult.OK == m_jobPreProcessErrorControl.PageResult)
            {   // OKボタンが押された
                DialogResult = DialogResult.OK;
            }
            else
            {   // キャンセルボタンが押された
                // Any result other than PageResult.OK yields DialogResult.Cancel, not only a press
                // of the cancel button.
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// プリプロセスエラーフォームが読み込まれる前に実行されます
        /// </summary>
        /// <param name="sender">イベント発生元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        public void LoadPreProcessErrorForm(object sender, EventArgs e)
        {
        }


        #region Windowsフォーム デザイナで生成されたコード

        /// <summary>
        /// そのフォームで使用され深リソースをすべて消去する
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Base disposal runs whether or not disposing is true.
            base.Dispose(disposing);
        }


        /// <summary>
        /// デザイナ サポートに必要なメソッド
        /// このメソッドの内容をコード エディタで変更しないでください
        /// </summary>
        private void InitializeComponent()
        {
            this.m_jobPreProcessErrorControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.JobPreProcessErrorControl();
            this.SuspendLayout();
            // 
            // m_jobPreProcessErrorControl
            // 
            this.m_jobPreProcessErrorControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_jobPreProcessErrorControl.ID = ((ushort)(0));
            this.m_jobPreProcessErrorControl.Location = new System.Drawing.Point(0, 0);
            this.m_jobPreProcessErrorControl.Name = "m_jobPreProcessErrorControl";
            this.m_jobPreProcessErrorControl.Size = new System.Drawing.Size(800, 280);
            this.m_jobPreProcessErrorControl.TabIndex = 0;
            this.m_jobPreProcessErrorControl.PageClosed += new System.EventHandler(this.PageClosedJobPreProcessErrorControl);
            // 
            // JobPreProcessErrorForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 280);
            this.Controls.Add(this.m_jobPreProcessErrorControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "JobPreProcessErrorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormClosingPreProcessErrorForm);
            this.Load += new System.EventHandler(this.LoadPreProcessErrorForm);
            this.ResumeLayout(false);

        }

        #endregion

        #region メンバ変数

        // コンポーネント
        private System.ComponentModel.IContainer components;
        // プリプロセスエラーコントロール
        private JobPreProcessErrorControl m_jobPreProcessErrorControl;

        #endregion

        #region プロパティ

        /// <summary>
        /// IDを取得 / 設定します
        /// </summary>
        public ushort ID
        {
            // ID is stored only on the embedded control, so the form holds no copy of its own.
            get { return m_jobPreProcessErrorControl.ID; }
            set { m_jobPreProcessErrorControl.ID = value; }
        }
        #endregion

        #region 公開メソッド
        /// <summary>
        /// リソースを読み込む
        /// </summary>
        public override void LoadResource()
        {
            // リソースファイルを読み込む
            ResourceManager resources = Properties.Resources.ResourceManager;
            // フォームのリソースを読み込む
            ResourceHelper.LoadResource(resources, this);
        }

        /// <summary>
        /// すべてのユーザコントロールを返します
        /// </summary>
        /// <returns> ユーザコントロールリスト </returns>
        public override System.Collections.Generic.List<PageControl> GetPageControlList()
        {
            // The list comes entirely from the control's GetPageData; the form adds no entries.
            return m_jobPreProcessErrorControl.GetPageData();
        }

        /// <summary>
        /// フォームを読み込む
        /// </summary>
        public override void LoadForm()
        {
            // Order matters: the form's resources are applied first, and only then does the
            // control's start-of-page initialization run.
            LoadResource();
            // コントロールの開始時初期化処理
            m_jobPreProcessErrorControl.EnterPage(null);
        }
        #endregion

        #region イベントハンドラ

        /// <summary>
        /// PageClosedJobPreProcessErrorControl イベントハンドラ
        /// </summary>
        /// <param name="sender"> イベント発生元オブジェクト </param>
        /// <param name="e"> イベントデータ </param>
        private void PageClosedJobPreProcessErrorControl(object sender, EventArgs e)
        {
            // Close raises FormClosing, which runs FormClosingPreProcessErrorForm; if CanLeavePage
            // returns false there, this Close is cancelled and the form stays open.
            Close();
        }

        #endregion
    }
}
