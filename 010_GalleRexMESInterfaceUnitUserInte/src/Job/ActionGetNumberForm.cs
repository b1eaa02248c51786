/*
 * Hosts the numeric-input action page in a fixed-size dialog, and ties the dialog's lifecycle to
 * that page control, which fills the whole client area. LoadForm loads the language text and then
 * enters the page. The ActionID, JobID, RoutineType and DBComType properties pass straight through
 * to the control. Closing, whether the user starts it or the control's PageClosed event does,
 * first asks the control whether the page may be left, then commits the page and turns its
 * PageResult into the dialog's result. Moving or deactivating the form hides the control's
 * balloon.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    //****************************************
    // ActionGetNumberForm(アクション設定(数値入力))
    //****************************************
    public partial class ActionGetNumberForm : DialogForm
    {


        //---------- ---------- ----------

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ActionGetNumberForm()
        {
            InitializeComponent();
            // The embedded control is created inside InitializeComponent, so its buttons can only
            // be borrowed after that call; Enter then clicks the control's accept button and
            // Escape its cancel button.
            this.AcceptButton = m_actionGetNumberControl.AcceptButton;
            this.CancelButton = m_actionGetNumberControl.CancelButton;
        }
        #endregion

        #region DialogFormのres関連override
        /// <summary>
        /// リソース(言語)読み込み
        /// </summary>
        public override void LoadResource()
        {
            global::System.Resources.ResourceManager r = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(r, this);
        }
        #endregion


        #region イベントハンドラ

        /// <summary>
        /// 数値入力フォームロード
        /// </summary>
        /// <param name="sender">対象</param>
        /// <param name="e">イベントデータ</param>
        public void LoadActionGetNumberForm(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// 数値入力フォームクローズ
        /// </summary>
        /// <param name="sender">対象</param>
        /// <param name="e">イベントデータ</param>
        public void FormClosingActionGetNumberForm(object sender, FormClosingEventArgs e)
        {
            // The dialog cannot close until the page agrees; null is passed because no page data
            // is supplied here.
            bool canLeavePage = this.m_actionGetNumberControl.CanLeavePage(null);
            if ( canLeavePage )
            {
                // LeavePage runs only after the page has agreed, and PageResult is read after
                // LeavePage, so the order of these calls matters.
                this.m_actionGetNumberControl.LeavePage(null);

                // Only PageResult.OK gives DialogResult.OK; any other result maps to Cancel, and
                // that value is what ShowDialog hands back to the caller.
                if (PageResult.OK == this.m_actionGetNumberControl.PageResult)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                // Cancelling the event keeps the dialog open, so the page keeps its current input.
                e.Cancel = true;
            }
        }

    
        /// <summary>
        /// フォームクローズ通知
        /// </summary>
        /// <param name="sender">対象</param>
        /// <param name="e">イベントデータ</param>
        private void PageClosedActionGetNumberControl(object sender, EventArgs e)
        {
            // Close raises FormClosing, so a close requested by the control still goes through the
            // same leave check and result mapping.
            this.Close();
        }

        #endregion

        //---------- ---------- ----------



        #region 業務ロジック (データ群)

        /// <summary>
        /// アクション番号
        /// </summary>
        public UInt16 ActionID
        {
            // Each of these values is held only by the control; the form keeps no copy of its own.
            get { return m_actionGetNumberControl.ActionID; }
            set { m_actionGetNumberControl.ActionID = value;}
        }

        /// <summary>
        /// ジョブ番号
        /// </summary>
        public UInt16 JobID
        {
            get { return m_actionGetNumberControl.JobID; }
            set { m_actionGetNumberControl.JobID = value; }
        }

        /// <summary>
        /// 指令先号機データ種別
        /// </summary>
        public UInt16 RoutineType
        {
            get { return m_actionGetNumberControl.RoutineType; }
            set { m_actionGetNumberControl.RoutineType = value; }
        }


        /// <summary>
        /// DBアクセス種別
        /// </summary>
        public UInt16 DBComType
        {
            get { return m_actionGetNumberControl.DBComType; }
            set { m_actionGetNumberControl.DBComType = value; }
        }

        #endregion

        //---------- ---------- ----------

        #region 業務ロジック (判定)

        /// <summary>
        /// ページコントロールリストの取得
        /// </summary>
        /// <returns>処理対象のページコントロールリスト</returns>
        public override List<PageControl> GetPageControlList()
        {
            // The form's page list is whatever the control reports from GetPageData.
            return m_actionGetNumberControl.GetPageData();
        }
        #endregion

        //---------- ---------- ----------

        #region 業務ロジック (フォーム制御)

        /// <summary>
        /// フォーム初期化処理
        /// </summary>
        public override void LoadForm()
        {
            // Loads the form's language text first, then lets the control enter its page with no
            // page data.
            LoadResource();
            m_actionGetNumberControl.EnterPage(null);
        }


        #endregion

        //---------- ---------- ----------

        #region ニュートラルイベントハンドラ実装
        
        /// <summary>
        /// フォーム移動通知
        /// </summary>
        /// <param name="sender">対象</param>
        /// <param name="e">イベントデータ</param>
        private void MoveActionGetNumberForm(object sender, EventArgs e)
        {
            // Any balloon shown by the control is hidden whenever the dialog moves.
            this.m_actionGetNumberControl.HideBalloon();
        }

        /// <summary>
        /// 非アクティブ
        /// </summary>
        /// <param name="sender">対象</param>
        /// <param name="e">イベントデータ</param>
        private void DeactivateActionGetNumberForm(object sender, EventArgs e)
        {
            // The control is checked for null here before its balloon is hidden.
            if (this.m_actionGetNumberControl != null)
            {
                this.m_actionGetNumberControl.HideBalloon();
            }
        }
        #endregion
    }
}
