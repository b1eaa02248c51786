/*
 * Hosts a single ActionZeroNumberControl that fills the form, and forwards nearly all work to it.
 * The ID and type properties pass straight through to the control, and LoadForm applies resource
 * strings before entering the page. Closing can start from the control's PageClosed event or from
 * the user closing the window. Either way, FormClosing asks the control whether it may leave, runs
 * LeavePage, and turns the control's PageResult into the dialog's DialogResult. Moving or
 * deactivating the form hides the control's balloon.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// ZERO号機編集画面の定義。
    /// </summary>
    public partial class ActionZeroNumberForm : DialogForm
    {
        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public ActionZeroNumberForm()
        {
            // InitializeComponent must run first because it creates m_actionZeroNumberControl; the
            // next two lines read that control's buttons.
            InitializeComponent();

            // Borrowing the control's buttons makes Enter and Esc on the form click the control's
            // own accept and cancel buttons.
            this.AcceptButton = this.m_actionZeroNumberControl.AcceptButton;
            this.CancelButton = this.m_actionZeroNumberControl.CancelButton;
        }

        #region 公共関数

        #region public override void LoadResource()

        /// <summary>
        /// リソースファイルを読み込む
        /// </summary>		
        public override void LoadResource()
        {
            // リソースファイル格納マネージャーを準備
            System.Resources.ResourceManager res = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;

            // リソースファイルから文字列などを取得し、各コントロールに割り当てる
            ResourceHelper.LoadResource(res, this);
        }

        #endregion

        #region public void LoadActionZeroNumberForm(object sender, EventArgs e)

        /// <summary>
        /// Form_Loadイベントの定義
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void LoadActionZeroNumberForm(object sender, EventArgs e)
        {  
        }

        #endregion

        #region public void FormClosingActionZeroNumberForm(object sender, FormClosingEventArgs e)

        /// <summary>
        /// FormClosingイベントの定義
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FormClosingActionZeroNumberForm(object sender, FormClosingEventArgs e)
        {
            //検査リーブ前処理
            bool bResult = this.m_actionZeroNumberControl.CanLeavePage(null);
            // When CanLeavePage returns false, the else branch sets e.Cancel, so the form stays
            // open and LeavePage is not called.
            if (bResult)
            {
                //リーブ処理
                this.m_actionZeroNumberControl.LeavePage(null);

                // Only PageResult.OK gives DialogResult.OK; any other page result maps to Cancel,
                // so a ShowDialog caller sees OK only when the control reported OK.
                if (PageResult.OK == this.m_actionZeroNumberControl.PageResult)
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
                //ウィンドウを閉じない。
                e.Cancel = true;
            }
        }

        #endregion

        #region private void PageClosedActionZeroNumberControl(object sender, EventArgs e)

        /// <summary>
        /// PageClosedイベントの定義
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageClosedActionZeroNumberControl(object sender, EventArgs e)
        {
            // Close raises FormClosing, so closing from the control still goes through the leave
            // check and DialogResult mapping above.
            this.Close();
        }
        #endregion

        #region public ushort ActionID

        /// <summary>
        /// 動作ID
        /// </summary>
        public ushort ActionID
        {
            // The form keeps no copy of ActionID; reads and writes go straight to the control, so
            // a read always returns the control's current value. JobID, RoutineType and DBComType
            // below work the same way.
            get
            {
                return this.m_actionZeroNumberControl.ActionID;
            }
            set
            {
                this.m_actionZeroNumberControl.ActionID = value;
            }
        }
        #endregion

        #region public ushort JobID

        /// <summary>
        /// 作業ID。
        /// </summary>
        public ushort JobID
        {
            get
            {
                return this.m_actionZeroNumberControl.JobID;
            }
            set
            {
                this.m_actionZeroNumberControl.JobID = value;
            }
        }
        #endregion

        #region public ushort RoutineType

        /// <summary>
        /// 工程種別
        /// </summary>
        public ushort RoutineType
        {
            get
            {
                return this.m_actionZeroNumberControl.RoutineType;
            }
            set
            {
                this.m_actionZeroNumberControl.RoutineType = value;
            }
        }
        #endregion

        #region public ushort DBComType

        /// <summary>
        /// データベース通信種別
        /// </summary>
        public ushort DBComType
        {
            get
            {
                return this.m_actionZeroNumberControl.DBComType;
            }
            set
            {
                this.m_actionZeroNumberControl.DBComType = value;
            }
        }
        #endregion

        #region public override List<PageControl> GetPageControlList()
        /// <summary>
        /// ページコントロールを取得する。
        /// </summary>
        /// <returns></returns>
        public override List<PageControl> GetPageControlList()
        {
            // The page list is whatever the control's GetPageData returns; the form adds no pages
            // of its own.
            return this.m_actionZeroNumberControl.GetPageData();
        }
        #endregion

        #region public override void LoadForm()
        /// <summary>
        /// ページコントロールロードする。
        /// </summary>
        public override void LoadForm()
        {
            // Resources are assigned to this form's controls before EnterPage, so the page is
            // entered with its texts already in place.
            LoadResource();
            this.m_actionZeroNumberControl.EnterPage(null);
        }
        #endregion

        #region private void MoveActionZeroNumberForm(object sender, EventArgs e)

        /// <summary>
        /// Moveイベント実行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MoveActionZeroNumberForm(object sender, EventArgs e)
        {
            // Any balloon shown by the control is hidden whenever the form moves; nothing here
            // moves the balloon along with the form.
            this.m_actionZeroNumberControl.HideBalloon();
        }
        #endregion

        #region private void DeactivateActionZeroNumberForm(object sender, EventArgs e)

        /// <summary>
        /// Deactivateイベント実行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeactivateActionZeroNumberForm(object sender, EventArgs e)
        {
            // Unlike the Move handler, this one checks the field for null before calling
            // HideBalloon.
            if (this.m_actionZeroNumberControl != null)
            {
                this.m_actionZeroNumberControl.HideBalloon();
            }
        }
        #endregion

        #endregion
    }
}
#pragma warning restore 1591
