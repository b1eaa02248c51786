/*
 * Shows a fixed-size dialog that hosts a single ActionMismatchControl and delegates almost
 * everything to it. The action, job and routine-type IDs pass straight through to the control, and
 * the page list comes from the control. LoadForm applies resources and then calls EnterPage. When
 * the control raises PageClosed, the form closes. During closing, the control's CanLeavePage can
 * veto the close; otherwise LeavePage runs and the control's PageResult becomes the DialogResult.
 */
using System.Collections.Generic;
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// アクション不一致画面
    /// </summary>
    public class ActionMismatchForm : DialogForm
    {
        /// <summary>
        /// The form keeps no page state of its own; every ID property reads and writes this
        /// control.
        /// </summary>
        private ActionMismatchControl m_actionMismatchControl;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// リソースを解放する。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The null check covers the case where the designer created no components; when
            // disposing is false, only the base class cleans up.
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// デザイナによって生成された初期化の具体的処理
        /// 内容はコードエディタで編集しないように。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_actionMismatchControl = new ActionMismatchControl();
            this.SuspendLayout();
            // 
            // m_actionMismatchControl
            // 
            this.m_actionMismatchControl.Location = new System.Drawing.Point( 0, 0 );
            this.m_actionMismatchControl.Name = "m_actionMismatchControl";
            this.m_actionMismatchControl.Size = new System.Drawing.Size( 650, 309 );
            this.m_actionMismatchControl.TabIndex = 0;
            this.m_actionMismatchControl.PageClosed += new System.EventHandler( this.PageClosedActionMismatchControl );
            // 
            // ActionMismatchForm
            // 
            this.ClientSize = new System.Drawing.Size( 650, 306 );
            this.Controls.Add( this.m_actionMismatchControl );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ActionMismatchForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.FormClosingActionMismatchForm );
            this.Load += new System.EventHandler( this.LoadActionMismatchForm );
            this.ResumeLayout( false );
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ActionMismatchForm()
        {
            // This must run first, because it creates m_actionMismatchControl; reading its buttons
            // earlier would dereference null.
            InitializeComponent();

            // Enter and Escape on the form act through the control's own accept and cancel
            // buttons.
            AcceptButton = m_actionMismatchControl.AcceptButton;
            CancelButton = m_actionMismatchControl.CancelButton;
        }

        /// <summary>
        /// 終了前のチェック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FormClosingActionMismatchForm( object sender, System.Windows.Forms.FormClosingEventArgs e )
        {
            // 退出処理が行われていなかったらイベントをキャンセルする
            bool action = m_actionMismatchControl.CanLeavePage(null);
            // When the control refuses, the close is cancelled and LeavePage is not called, so the
            // dialog stays open unchanged.
            if ( !action )
            {
                e.Cancel = true;
                return;
            }

            // 退出前処理
            m_actionMismatchControl.LeavePage(null);

            // 自画面の終了処理
            if( PageResult.OK == m_actionMismatchControl.PageResult )
            {
                // Only PageResult.OK maps to DialogResult.OK; any other result, including the
                // default, gives Cancel.
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        /// <summary>
        /// 起動前に行う処理
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        public void LoadActionMismatchForm( object sender, System.EventArgs e )
        {

        }

        /// <summary>
        /// リソース設定
        /// </summary>
        public override void LoadResource()
        {
            System.Resources.ResourceManager resource = Resources.ResourceManager;

            // The helper applies strings from the project's resource manager to this form.
            ResourceHelper.LoadResource( resource, this );
        }

        /// <summary>
        /// 子供のウインドウが閉じられた時に起こるイベントに従う操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageClosedActionMismatchControl( object sender, System.EventArgs e )
        {
            // フォームを閉じる
            Close();
        }

        /// <summary>
        /// アクションID
        /// </summary>
        public ushort ActionID
        {
            get
            {
                // The getter returns whatever the control currently holds, so a value set on the
                // control directly is seen here too.
                return m_actionMismatchControl.ActionID;
            }
            set
            {
                m_actionMismatchControl.ActionID = value;
            }
        }

        /// <summary>
        /// ジョブID
        /// </summary>
        public ushort JobID
        {
            get
            {
                return m_actionMismatchControl.JobID;
            }
            set
            {
                m_actionMismatchControl.JobID = value;
            }
        }

        /// <summary>
        /// ルーチン種別
        /// </summary>
        public ushort RoutineType
        {
            get
            {
                return m_actionMismatchControl.RoutineType;
            }
            set
            {
                m_actionMismatchControl.RoutineType = value;
            }
        }

        /// <summary>
        /// ページコントロールクラスリストを取得する
        /// </summary>
        /// <returns></returns>
        public override List<PageControl> GetPageControlList()
        {
            // The form reports the control's page data as its own page list.
            return m_actionMismatchControl.GetPageData();
        }

        /// <summary>
        /// 画面を描く
        /// </summary>
        public override void LoadForm()
        {
            // 各種表示用情報取得
            LoadResource();

            // 画面初期値設定
            m_actionMismatchControl.EnterPage(null);
        }
    }
}
