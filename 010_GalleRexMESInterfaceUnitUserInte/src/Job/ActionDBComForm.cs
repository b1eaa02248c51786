/*
 * Hosts one ActionDBComControl and serves as its status manager. ActionID, Order, JobID and
 * RoutineType pass straight through to the control, and DbComKind is read from it. The constructor
 * builds a StatusBarAssist over the four status labels and a StatusBarViewAssist on top of it, and
 * SetStatusBarInfo and SetStatus forward to that view helper. Callers set the IDs and then call
 * LoadForm, which hands the form to the control as status manager, loads resources and enters the
 * page. On closing, the control decides whether the page may be left, and its PageResult becomes
 * the DialogResult.
 */
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    using System;
    using System.Collections.Generic;
    using System.Resources;
    using System.Windows.Forms;
    using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
    using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
    using GalleRex.MESInterfaceUnit.UserInterfaceLayer;

    /// <summary>
    /// DB/COM確認フォームクラス
    /// </summary>
    public partial class ActionDBComForm : DialogForm, IStatusManager
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ActionDBComForm()
        {
            this.InitializeComponent();
            // The Enter and Esc keys map to buttons exposed by the hosted control, so these can
            // only be read after InitializeComponent has created it.
            this.AcceptButton = this.m_actionDBComControl.AcceptButton;
            this.CancelButton = this.m_actionDBComControl.CancelButton;

            // ステータスバーの設定
            this.m_status.Padding = new Padding(PaddingWidth, this.m_status.Padding.Top, PaddingWidth, this.m_status.Padding.Bottom);
            // Clears the designer placeholder text so the bar starts empty until a status arrives.
            this.m_textStatus.Text = string.Empty;
            this.m_textStatusValue.Text = string.Empty;
            this.m_textStatus2.Text = string.Empty;
            this.m_textStatusValue2.Text = string.Empty;

            // ステータスバー補助クラス作成
            StatusStripInfo[] infos = new StatusStripInfo[] 
                                          { 
                                              new StatusStripInfo(this.m_textStatus), 
                                              new StatusStripInfo(this.m_textStatusValue), 
                                              new StatusStripInfo(this.m_textStatus2),
                                              new StatusStripInfo(this.m_textStatusValue2) 
                                          };
                                          
            // 初期値はブランク
            for (int i = 0; i < infos.Length; i++)
            {
                infos[i].StripItem.Text = string.Empty;
            }

            // The labels are handed over in the order label, value, label 2, value 2. The
            // LayoutChanged handler is attached straight after creation so that every later layout
            // change reaches the tooltip toggle.
            this.m_statusBarAssist = new StatusBarAssist(this.m_status, this.m_labelBlank, 0, infos);
            this.m_statusBarAssist.LayoutChanged += this.LayoutChangedStatusBarAssist;
            // The view assist wraps this same StatusBarAssist instance, so both must exist before
            // SetStatusBarInfo or SetStatus is called.
            this.m_statusBarViewAssist = new StatusBarViewAssist(this.m_statusBarAssist);
        }

        #endregion コンストラクタ

        #region プロパティ

        /// <summary>
        /// アクションIDを取得または設定する
        /// </summary>
        public ushort ActionID
        {
            get
            {
                // The value lives only in the hosted control. The form keeps no copy, so a read
                // returns whatever the control currently holds.
                return this.m_actionDBComControl.ActionID;
            }

            set
            {
                this.m_actionDBComControl.ActionID = value;
            }
        }

        /// <summary>
        /// 順序を取得または設定する
        /// </summary>
        public ushort Order
        {
            get
            {
                return this.m_actionDBComControl.Order;
            }

            set
            {
                this.m_actionDBComControl.Order = value;
            }
        }

        /// <summary>
        /// ジョブIDを取得または設定する
        /// </summary>
        public ushort JobID
        {
            get
            {
                return this.m_actionDBComControl.JobID;
            }

            set
            {
                this.m_actionDBComControl.JobID = value;
            }
        }

        /// <summary>
        /// ルーチン種類を取得または設定する
        /// </summary>
        public ushort RoutineType
        {
            get
            {
                return this.m_actionDBComControl.RoutineType;
            }

            set
            {
                this.m_actionDBComControl.RoutineType = value;
            }
        }

        /// <summary>
        /// DB/COM種類を取得する
        /// </summary>
        public ushort DbComKind
        {
            get
            {
                // Read-only here, so the value can only come from the control's own state.
                return this.m_actionDBComControl.DbComKind;
            }
        }

        #endregion プロパティ

        #region メソッド

        /// <summary>
        /// ステータスバーの設定を行います
        /// </summary>
        /// <param name="statusBarKind">ステータスバー種別</param>
        /// <param name="groupInfoList">ステータスグループ情報リスト</param>
        /// <param name="supportVisibleChange">可変ステータスバーの場合に valid オプションの設定を有効にするか</param>
        public void SetStatusBarInfo(ushort statusBarKind, IList<StatusGroupInfo> groupInfoList, bool supportVisibleChange)
        {
            // Forwards unchanged. The chosen kind and groups are kept by the view assist, and
            // later SetStatus calls use them.
            this.m_statusBarViewAssist.SetStatusBarInfo(statusBarKind, groupInfoList, supportVisibleChange);
        }

        /// <summary>
        /// ステータスバーに各ステータスのラベルを表示する
        /// </summary>
        /// <param name="infoArray">ステータス情報群</param>
        public void SetStatus(StatusInfo[] infoArray)
        {
            // The array is stored before the redraw, so UpdateStatusBar works from this new set of
            // statuses.
            this.m_statusBarViewAssist.InfoArray = infoArray;
            this.m_statusBarViewAssist.UpdateStatusBar();
        }

        /// <summary>レイアウト変更によるステータスバー情報を更新する</summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void LayoutChangedStatusBarAssist(object sender, StatusBarLayoutChangedEventArgs e)
        {
            // ToolTip の表示非表示に関する処理
            this.m_statusBarViewAssist.ChangeToolTipVisible(e.DisplayedAll);
        }

        /// <summary>
        /// ステータスバーの Tool-Tip に表示される文字列を設定する
        /// </summary>
        /// <param name="infoArray">ステータス情報</param>
        private void SetStatusBarToolTipText(StatusInfo[] infoArray)
        {
            // Joins every non-empty ContentNum with no separator, so "12" and "3" give "123". Null
            // or empty entries are skipped, and an empty array leaves the tooltip blank.
            string toolTipStatus = string.Empty;

            // detailIDを一つにする
            foreach (var info in infoArray)
            {
                if (!string.IsNullOrEmpty(info.ContentNum))
                {
                    toolTipStatus += info.ContentNum;
                }
            }

            // ツールチップの設定
            this.m_textStatus.ToolTipText = toolTipStatus;
            // All four labels get the same text, so hovering over any part of the bar shows the
            // whole joined string.
            this.m_textStatusValue.ToolTipText = toolTipStatus;
            this.m_textStatus2.ToolTipText = toolTipStatus;
            this.m_textStatusValue2.ToolTipText = toolTipStatus;
        }

        /// <summary>
        /// フォームが閉じるときのイベントの処理
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">フォームクローズイベントデータ</param>
        public void FormClosingActionDBComForm(object sender, FormClosingEventArgs e)
        {
            // 次ページに遷移可能かどうか調べる
            bool ret = this.m_actionDBComControl.CanLeavePage(null);

            // 次ページに進めない時は終了する
            if (!ret)
            {
                // Cancelling keeps the form open. Returning early skips LeavePage, so the page is
                // left as it was.
                e.Cancel = true;
                return;
            }

            // LeavePage runs before PageResult is read, because the result is checked straight
            // after it.
            this.m_actionDBComControl.LeavePage(null);

            // Only OK gives DialogResult.OK. Every other PageResult closes the dialog as Cancel.
            if (PageResult.OK == this.m_actionDBComControl.PageResult)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// ロードイベント処理
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">イベントデータ</param>
        public void LoadActionDBComForm(object sender, EventArgs e)
        {
        }

        /// <summary>リソースをロードします</summary>
        public override void LoadResource()
        {
            // Resources are applied to the form and then separately to m_menuStatus.
            ResourceManager resources = Resources.ResourceManager;
            ResourceHelper.LoadResource(resources, this);
            ResourceHelper.LoadResource(resources, this, this.m_menuStatus);
        }

        /// <summary>
        /// ActionControlページ離脱後の確認処理を行います
        /// </summary>
        /// <param name="sender">送信元のオブジェクト</param>
        /// <param name="e">PageClosedイベントデータ</param>
        private void PageClosedActionDBComControl(object sender, EventArgs e)
        {
            // レイアウト変更によるステータスバー情報更新イベントを解除する
            this.m_statusBarAssist.LayoutChanged -= this.LayoutChangedStatusBarAssist;
            // Close below still raises FormClosing, so CanLeavePage is asked again before the form
            // actually closes.
            this.m_statusBarAssist.Dispose();

            // フォームクローズ
            this.Close();
        }

        #endregion メソッド

        /// <summary>
        /// ページリストを取得する
        /// </summary>
        /// <returns>マッピング確認ウィザードの各PageControl</returns>
        public override List<PageControl> GetPageControlList()
        {
            // The page list comes entirely from the hosted control.
            return this.m_actionDBComControl.GetPageData();
        }

        /// <summary>
        /// このフォームに関する処理を行う
        /// </summary>
        public override void LoadForm()
        {
            // The status manager is set before EnterPage, so status calls made while the page is
            // entered reach this form. LoadResource also runs before EnterPage.
            this.m_actionDBComControl.SetStatusManager(this);
            this.LoadResource();
            this.m_actionDBComControl.EnterPage(null);
        }
    }
}
