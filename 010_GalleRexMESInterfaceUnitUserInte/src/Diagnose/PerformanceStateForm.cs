/*
 * Shows performance information in a fixed-size 480x260 dialog, filled by one docked control. The
 * form keeps no ID state of its own: the four ushort ID properties read and write the control's
 * values directly, and the designer starts each at 0. The constructor wires Enter and Esc to the
 * control's buttons and registers the control as DiagnosePage with the DiagnoseForm base. When the
 * control raises PageClosed, the form closes, and FormClosing then goes to the base class's
 * DiagnoseFormClosing handler.
 */
using System;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// 性能情報一覧フォーム
    /// </summary>
    public class PerformanceStateForm : DiagnoseForm
    {
        #region 初期化

        /// <summary>
        /// 構造体
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 性能情報コントロール
        /// </summary>
	    private PerformanceStateControl1st m_performanceStateControl;

        /// <summary>
        /// オブジェクトを解放します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合 true。アンマネージ リソースのみを破棄する場合、false。</param>
        protected override void Dispose(bool disposing)
        {
            // Container-held components are released only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base dispose always runs, even when there is no components container.
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        
        /// <summary>
        /// データをフォームで初期化します。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_performanceStateControl = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose.PerformanceStateControl1st();
            this.SuspendLayout();
            // 
            // m_performanceStateControl
            // 
            this.m_performanceStateControl.ConnectionID = ((ushort)(0));
            this.m_performanceStateControl.DeviceID = ((ushort)(0));
            this.m_performanceStateControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_performanceStateControl.JobID = ((ushort)(0));
            this.m_performanceStateControl.Location = new System.Drawing.Point(0, 0);
            this.m_performanceStateControl.Name = "m_performanceStateControl";
            this.m_performanceStateControl.ParentDiagnosePage = null;
            this.m_performanceStateControl.CommonConnectionReconnected = false;
            this.m_performanceStateControl.ServerID = ((ushort)(0));
            this.m_performanceStateControl.Size = new System.Drawing.Size(480, 260);
            this.m_performanceStateControl.TabIndex = 0;
            this.m_performanceStateControl.PageClosed += new System.EventHandler(this.PageClosedPerformanceStateForm);
            // 
            // PerformanceStateForm
            // 
            this.ClientSize = new System.Drawing.Size(480, 260);
            this.Controls.Add(this.m_performanceStateControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PerformanceStateForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.LoadPerformanceStateForm);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DiagnoseFormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        #region 関数

        /// <summary>
		/// 性能情報一覧フォーム クラスのインスタンスを初期化します。
		/// </summary>
		public PerformanceStateForm()
		{
			// The control is created here, so this must come before its AcceptButton and
			// CancelButton are read below.
			InitializeComponent();

            // EnterキーとEscキーをセット
            this.AcceptButton = this.m_performanceStateControl.AcceptButton;
            // Esc then presses the control's cancel button, and Enter presses its accept button,
            // without the form needing its own buttons.
            this.CancelButton = this.m_performanceStateControl.CancelButton;
            // 遷移フラグをセット
            this.DiagnosePage = this.m_performanceStateControl;
        }

        /// <summary>
        /// 性能情報一覧フォームが閉じられたときに発生するイベント
        /// </summary> 
        /// <remarks>
        /// <para>【機能】 性能情報一覧フォームが閉じられたときに発生するイベント</para>
        /// <para>【備考】 フォームはボタンのクリックで閉じられる。</para>
        /// </remarks>
        public void FormClosingPerformanceStateForm()
        {
        }

        /// <summary>
        /// 性能情報一覧フォームが表示後に発生するイベント
        /// </summary>
        /// <remarks>
        /// <para>【機能】 性能情報一覧フォームが表示後に発生するイベント</para>
        /// <para>【備考】 </para>
        /// </remarks>
        /// <param name="sender">送信元</param>
        /// <param name="e">アクション指定</param>
        public void LoadPerformanceStateForm(object sender, EventArgs e)
        {
        }

        /// <summary>
		/// リソースの読み込みを行う。
		/// </summary>
		public override void LoadResource()
		{
			// リソース「Resources」クラスを取得します。
			System.Resources.ResourceManager resources = Properties.Resources.ResourceManager;

			// フォーム及びコントロールの Text プロパティに設定。
			ResourceHelper.LoadResource(resources, this);

			// フォームタイトル
            this.Text = Properties.Resources.PerformanceStateForm_Text_1st;
        }

        /// <summary>
        /// ページクローズイベントハンドラ
        /// </summary>
        /// <remarks>
        /// <para>【機能】 性能情報フォームを閉じるボタンが押されたときに発生するイベント</para>
        /// <para>【備考】 フォームを閉じる。</para>
        /// </remarks>
        /// <param name="sender">PerformanceStateTableControlからのPageClosedイベント の場合</param>
        /// <param name="e">アクション指定</param>
        private void PageClosedPerformanceStateForm(object sender, EventArgs e)
        {
            // Closing the form here raises FormClosing, which the designer code routes to
            // DiagnoseFormClosing.
            this.Close();
        }
        
        #endregion

        #region プロパティ
        /// <summary>
        /// コネクションIDを取得・設定します。
        /// </summary>
        public ushort ConnectionID
        {
            get
            {
                // There is no backing field, so this returns whatever the control holds at that
                // moment, which is 0 until a caller sets it.
                return m_performanceStateControl.ConnectionID;
            }
            set
            {
                // The value is written straight to the control, so it has no effect on the form
                // beyond what the control does with it.
                m_performanceStateControl.ConnectionID = value;
            }
        }

        /// <summary>
        /// ジョブIDを取得・設定します。
        /// </summary>
        public ushort JobID
        {
            get
            {
                // This reads the control's current job ID, which the designer sets to 0.
                return m_performanceStateControl.JobID;
            }
            set
            {
                // The job ID is forwarded to the control without any check.
                m_performanceStateControl.JobID = value;
            }
        }

        /// <summary>
        /// サーバーコールIDを取得・設定します。
        /// </summary>
        public ushort ServerID
        {
            get
            {
                // This reads the control's server ID, which starts at 0 from the designer code.
                return m_performanceStateControl.ServerID;
            }
            set
            {
                // The server ID is stored only in the control.
                m_performanceStateControl.ServerID = value;
            }
        }

        /// <summary>
        /// デバイスIDを取得・設定します。
        /// </summary>
        public ushort DeviceID
        {
            get
            {
                // This reads the control's device ID, which is 0 until a caller sets it.
                return m_performanceStateControl.DeviceID;
            }
            set
            {
                // The device ID is forwarded unchanged to the control, like the other three IDs.
                m_performanceStateControl.DeviceID = value;
            }
        }
		#endregion
	}
}
