/*
 * Hosts the local-variable and global-variable child pages in two tabs and manages the page's
 * lifecycle around the VariablesFormIF business interface. EnterPage resets the variable data with
 * Init, enters both children, picks a tab from pageData.Order and builds the status bar. The OK
 * and Cancel buttons (and Esc) set m_workPageResult and then call ChangePage; CanLeavePage reads
 * that value to choose between validating and committing (OK) or confirming and discarding
 * (anything else). m_pageList must keep the same order as the tabs, because validation indexes it
 * by the selected tab index. The status bar is refreshed from the STATUS_CONTENT table once the
 * page has been entered.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Variable
{
    /// <summary>
    /// 変数設定のクラスです。
    /// </summary>
    public partial class VariableSettingControl : PageControl
    {
        #region フィールド
        /// <summary>
        /// Result chosen by the OK or Cancel handlers; CanLeavePage passes it to every child and
        /// branches on it, and LeavePage publishes it as PageResult. It is reset to None when
        /// leaving is refused.
        /// </summary>
        private PageResult m_workPageResult;
        /// <summary>
        /// Cleared on every EnterPage and combined with both children's editing state in IsEditing.
        /// </summary>
        private bool m_editing;
        /// <summary>
        /// Index 0 is the local control and index 1 the global control, matching the tab order and
        /// the TabPage values, so m_tabControl.SelectedIndex can index this list directly.
        /// </summary>
        private List<PageControl> m_pageList = new List<PageControl>();
        /// <summary>
        /// Stays false until the first EnterPage, so UpdateStatus does nothing when LoadResource or
        /// a child event fires before the page has been entered.
        /// </summary>
        private bool m_loaded;

        /// <summary>
        /// Maps an ERROR_CODE from the error check to the tab that owns it, e.g. 9089 → 1 (global)
        /// and 9105 → 0 (local). Any other code makes the indexer in CheckSetting throw
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<ulong, int> Error2SelectIndex = new Dictionary<ulong, int>
        {
            { 9089ul, (int)TabPage.VariableGlobal},
            { 9105ul, (int)TabPage.VariableLocal}
        };
        #endregion

        #region enum
        /// <summary>
        /// ページEnum
        /// </summary>
        private enum TabPage : int
        {
            /// <summary>
            /// 変数（ローカル）
            /// </summary>
            VariableLocal = 0,

            /// <summary>
            /// 変数（グローバル）
            /// </summary>
            VariableGlobal
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VariableSettingControl()
        {
            // Initialize must run after InitializeComponent, because it reads the child controls
            // and buttons created there.
            InitializeComponent();
            Initialize();
        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            this.AcceptButton = m_buttonOK;
            this.CancelButton = m_buttonCancel;

            // The order of these two Add calls must match the tab order; see m_pageList.
            m_pageList.Add(m_variableLocalControl);
            m_pageList.Add(m_variableGlobalControl);

            // A status change in either child refreshes this page's status bar.
            m_variableLocalControl.StatusChanged += new EventHandler(StatusChangedVariableLocalControl);
            m_variableGlobalControl.StatusChanged += new EventHandler(StatusChangedVariableGlobalControl);

            m_loaded = false;
        }

        /// <summary>
        /// リソース情報を再読込します。
        /// </summary>
        public override void LoadResource()
        {
            // リソースマネージャー
            ResourceManager rm = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;

            // リソース情報を再読込します。
            ResourceHelper.LoadResource(rm, this);

            // ステータスバーの情報更新
            this.UpdateStatus();
        }

        /// <summary>
        /// ページに入る前に呼ばれます。
        /// </summary>
        /// <param name="pageData">前ページから受け取ったデータ</param>
        public override void EnterPage(PageData pageData)
        {
            // 変数情報テーブルのクリア
            DataSet outParam;
            // Init runs before the children enter, so they start from the state Init produces.
            VariablesFormIF.Init(out outParam);

            foreach (PageControl ctrl in m_pageList)
            {
                // Children receive null page data; only this page interprets pageData.
                ctrl.EnterPage(null);
            }

            // Set before UpdateStatus below, so this refresh actually queries the status.
            m_loaded = true;

            // Order 2 opens the global tab and Order 1 the local tab; any other value leaves the
            // current selection unchanged.
            if (2 == pageData.Order)
            {
                m_tabControl.SelectedTab = m_tabPageVariableGlobal;
            }
            else if (1 == pageData.Order)
            {
                m_tabControl.SelectedTab = m_tabPageVariableLocal;
            }

            //ステータスバー情報表示
            List<StatusGroupInfo> statusGroupList = CreateStatusGroupList();
            // Registers the two status groups built below.
            base.SetStatusBarInfo(6, statusGroupList, false);

            //ステータスバー更新
            this.UpdateStatus();

            // 編集フラグ
            m_editing = false;
        }

        /// <summary>
        /// グリッド件数取得条件リストの作成
        /// </summary>
        /// <returns>グリッド件数取得条件リスト</returns>
        private List<StatusGroupInfo> CreateStatusGroupList()
        {
            // Group 1 gathers occurrence kinds 0 and 1, and group 2 gathers kinds 2 and 3.
            List<ushort> occurDivKind1List = new List<ushort>();
            occurDivKind1List.Add(0);
            occurDivKind1List.Add(1);
            StatusGroupInfo info1 = new StatusGroupInfo(1, occurDivKind1List);

            List<ushort> occurDivKind2List = new List<ushort>();
            occurDivKind2List.Add(2);
            occurDivKind2List.Add(3);
            StatusGroupInfo info2 = new StatusGroupInfo(2, occurDivKind2List);

            List<StatusGroupInfo> statusGroupList = new List<StatusGroupInfo> {
                info1,
                info2
            };

            return statusGroupList;
        }
        #endregion

        #region PageController メソッド
        /// <summary>
        /// ページに戻ってきた時に呼ばれます。
        /// </summary>
        public override void ReEnterPage(PageData pageData)
        {
            // 入る前の処理を呼ぶ。
            EnterPage(pageData);
        }

        /// <summary>
        /// ページでキャンセルがあったときに呼ばれます。
        /// </summary>
        public override void CancelPage()
        {
            // 変数情報テーブルのクリア
            VariablesFormIF.Cancel();
        }

        /// <summary>
        /// ページから離れる前に呼ばれます。
        /// </summary>
        public override bool CanLeavePage(PageData pageData)
        {
            // 画面の終了処理へ
            bool rtn = true;

            // Children receive the result first, so their own CanLeavePage calls in the branches
            // below can act on it.
            foreach (PageControl ctrl in m_pageList)
            {
                ctrl.PageResult = m_workPageResult;
            }

            // Only OK takes the commit path; Cancel and None both take the cancel path.
            if (PageResult.OK == m_workPageResult)
            {
                // OKの場合
                rtn = CanLeavePageOK();
            }
            else
            {
                // キャンセルの場合
                rtn = CanLeavePageCancel(pageData);
            }

            // A refused leave clears the result, so a later leave attempt that no button press
            // precedes takes the cancel path.
            if (!rtn)
            {
                m_workPageResult = PageResult.None;
            }

            return rtn;
        }

        /// <summary>ページ番号リスト</summary>
        public List<FormKeys> FormKeyList
        {
            // Both children receive the same list; the getter reads it back from the local control
            // alone.
            set
            {
                m_variableLocalControl.FormKeyList = value;
                m_variableGlobalControl.FormKeyList = value;
            }

            get
            {
                return m_variableLocalControl.FormKeyList;
            }
        }

        /// <summary>
        /// OKで画面離脱の場合の処理を行います。
        /// </summary>
        /// <returns>遷移可能か？ true:遷移可能 false:遷移不可能</returns>
        private bool CanLeavePageOK()
        {
            bool rtn;

            // 入力チェック
            rtn = CheckSetting();
            // Data is fetched and committed only after every check in CheckSetting has passed.
            if (!rtn)
            {
                return false;
            }

            // 入力データの取得
            DataSet claseData;
            // The input collected from the interface is passed unchanged to Commit.
            VariablesFormIF.GetData(out claseData);

            // 変数情報の更新
            VariablesFormIF.Commit(claseData);
            
            return rtn;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>チェック結果 true:入力OK false:入力NG</returns>
        private bool CheckSetting()
        {
            bool rtn;

            // The visible tab is validated first, so its own input errors are reported before any
            // cross-page check.
            rtn = m_pageList[m_tabControl.SelectedIndex].CanLeavePage(null);
            if (!rtn)
            {
                return false;
            }

            DataSet dsErrorData;
            // Rows in the ERROR table name the failing check by ERROR_CODE, which
            // Error2SelectIndex maps to a tab.
            VariablesFormIF.CheckVariableStatusInfo(out dsErrorData);
            if (dsErrorData != null)
            {
                var dataTable = dsErrorData.Tables["ERROR"];
                
                DataRow errorInPage = null;
                DataRow errorInOtherPage = null;

                if (dataTable != null)
                {
                    // Only the last matching row of each kind is kept. Example: with the local tab
                    // selected (0), rows 9105 and 9089 give errorInPage = the 9105 row and
                    // errorInOtherPage = the 9089 row.
                    foreach (System.Data.DataRow dataRow in dataTable.Rows)
                    {
                        ulong errorCode = (ulong)dataRow.Field<decimal>("ERROR_CODE");
                        if (m_tabControl.SelectedIndex == this.Error2SelectIndex[errorCode])
                        {
                            errorInPage = dataRow;
                        }
                        else
                        {
                            errorInOtherPage = dataRow;
                        }
                    }

                    // ページ内エラーとページ外エラーが同時に表示されることを防ぐ
                    if (errorInPage != null && errorInOtherPage != null)
                    {
                        // Removes the held other-page row so the dialog shows only the error on
                        // the visible tab.
                        dataTable.Rows.Remove(errorInOtherPage);
                    }
                }

                // An error on the visible tab is shown and keeps the user on that tab.
                if (errorInPage != null)
                {
                    MessageHelper.ShowError(this, dsErrorData, string.Empty);
                    return false;
                }

                int index;
                // The other tab index is the opposite of the current one: 0 gives 1 and 1 gives 0.
                if (m_tabControl.SelectedIndex == (int)TabPage.VariableLocal)
                {
                    index = (int)TabPage.VariableGlobal;
                }
                else
                {
                    index = (int)TabPage.VariableLocal;
                }

                // The other child's own checks run next; on failure its tab is selected and
                // focused so the user sees the problem.
                rtn = m_pageList[index].CanLeavePage(null);
                if (!rtn)
                {
                    m_tabControl.SelectedIndex = index;
                    m_pageList[index].SelectControlFocus();
                    return false;
                }
                
                // An error that belongs to the other tab is shown, then that tab is selected and
                // focused.
                if (errorInOtherPage != null)
                {
                    MessageHelper.ShowError(this, dsErrorData, string.Empty);

                    m_tabControl.SelectedIndex = index;
                    m_pageList[index].SelectControlFocus();
                    return false;
                }
            }

            DataSet dsErrorDataOther;
            // A final check against other forms; its result and the form keys go to
            // DeleteParentError, and a false return shows dsErrorDataOther and blocks leaving.
            bool beforePage = MESInterfaceUnit.BusinessLogicLayer.BLInterface.VariablesFormIF.CheckVariableStatusInfoOnOther(out dsErrorDataOther);

            if (!DeleteParentError(this.FormKeyList, beforePage, ref dsErrorDataOther))
            {
                MessageHelper.ShowError(this, dsErrorDataOther, string.Empty);
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// キャンセルで画面離脱の場合の処理を行います。
        /// </summary>
        /// <param name="pageData">前ページから受け取ったデータ</param>
        /// <returns>遷移可能か？ true:遷移可能 false:遷移不可能</returns>
        private bool CanLeavePageCancel(PageData pageData)
        {
            bool rtn = true;

            foreach (PageControl ctrl in m_pageList)
            {
                // Results are ignored, so children can run their own leave handling but cannot
                // block a cancel.
                ctrl.CanLeavePage(null);
            }

            // 画面の編集中チェック
            if ((null == pageData) || (PageReason.Cancel != pageData.Reason))
            {
                bool editing = this.IsEditing();
                if (editing)
                {
                    // 入力画面の編集中の場合
                    string result = Properties.Messages.VariableSettingControl_ConfirmCancel;
                    // Button2 (Cancel) is the default, so pressing Enter does not discard edits.
                    DialogResult res = MessageHelper.ShowConfirm(this, result, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                    // Closing the dialog or choosing Cancel keeps the user on the page, and the
                    // data is not discarded.
                    if (DialogResult.OK != res)
                    {
                        rtn = false;
                    }
                }
            }

            // キャンセルで出画面離脱の場合
            if (rtn)
            {
                // 変数情報テーブルのクリア
                VariablesFormIF.Cancel();
            }

            return rtn;
        }

        /// <summary>
        /// ページを出る時に呼ばれます。
        /// </summary>
        /// <param name="pageData">次ページに渡すデータ</param>
        public override void LeavePage(PageData pageData)
        {
            // Children leave first, and then this page publishes the stored result.
            foreach (PageControl ctrl in m_pageList)
            {
                ctrl.LeavePage(null);
            }

            PageResult = m_workPageResult;
        }

        /// <summary>
        /// ページが編集されているかを判定する
        /// </summary>
        /// <returns>編集判定 true:編集済 false:未編集</returns>
        public override bool IsEditing()
        {
            // Both children are always queried, because each call is stored before the OR.
            bool localEditting = m_variableLocalControl.IsEditing();
            bool globalEditting = m_variableGlobalControl.IsEditing();

            return (m_editing || localEditting || globalEditting);
        }
        #endregion

        #region ボタン押下イベント
        /// <summary>
        /// OKボタンを押した時
        /// </summary>
        private void ClickButtonOK(object sender, EventArgs e)
        {
            // OK時の結果を登録
            m_workPageResult = PageResult.OK;

            // ページを離れる前のイベント登録
            OnPageClosed(System.EventArgs.Empty);

            // ページ遷移、データもセット
            PageData pageData = new PageData(PageCategory.Home, (ushort)2);
            // OK records the result, raises PageClosed, then asks to move to the Home category
            // with order 2.
            ChangePage(pageData);
        }

        /// <summary>
        /// キャンセルボタンを押した時
        /// </summary>
        private void ClickButtonCancel(object sender, EventArgs e)
        {
            // The Cancel button and Esc share one path, so they always behave identically.
            ChangePageCancel();
        }

        /// <summary>
        /// キャンセル動作
        /// </summary>
        private void ChangePageCancel()
        {
            // キャンセル時の結果を登録
            m_workPageResult = PageResult.Cancel;

            // ページを離れる前のイベント登録
            OnPageClosed(System.EventArgs.Empty);

            // ページ遷移、データもセット
            PageData pageData = new PageData(PageCategory.Home, (ushort)2);
            ChangePage(pageData);
        }
        #endregion

        /// <summary>
        /// フォームが親をキーダウンしてるときかつキーがエスケープのときの処理
        /// </summary>
        public override void ParentKeyDownEsc()
        {
            ChangePageCancel();
        }

        /// <summary>
        /// [イベント]ステータス情報の状態変更
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void StatusChangedVariableLocalControl(object sender, System.EventArgs e)
        {
            // Both child handlers do the same refresh; the sender is not used.
            this.UpdateStatus();
        }

        /// <summary>
        /// [イベント]ステータス情報の状態変更
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void StatusChangedVariableGlobalControl(object sender, System.EventArgs e)
        {
            this.UpdateStatus();
        }

        /// <summary>
        /// ステータス情報更新
        /// </summary>
        private void UpdateStatus()
        {
            // Before the first EnterPage there is no data to check.
            if (!m_loaded)
            {
                return;
            }
            DataSet outParam;

            // The same check used for validation also supplies the STATUS_CONTENT table; the using
            // block disposes that table when the refresh ends.
            VariablesFormIF.CheckVariableStatusInfo(out outParam);
            using (DataTable stsDataTable = outParam.Tables["STATUS_CONTENT"])
            {
                // Slots 0 and 2 hold fixed resource texts marked as passed; slots 1 and 3 are
                // filled from rows below and stay default-constructed if no matching row exists.
                StatusInfo[] statusInfoArray = new StatusInfo[4];

                statusInfoArray[0] = new StatusInfo();
                statusInfoArray[0].ContentNum = Properties.Resources.VariableSettingControl_StatusBar_Text1;
                statusInfoArray[0].CheckResult = true;

                statusInfoArray[1] = new StatusInfo();
                
                statusInfoArray[2] = new StatusInfo();
                statusInfoArray[2].ContentNum = Properties.Resources.VariableSettingControl_StatusBar_Text3;
                statusInfoArray[2].CheckResult = true;

                statusInfoArray[3] = new StatusInfo();

                foreach (DataRow row in stsDataTable.Rows)
                {
                    // The unboxing cast needs the column to hold UInt16 values exactly; another
                    // numeric type throws InvalidCastException. Example: STATUS_CODE 10 with
                    // GET_CONTENT_NUM 3 puts Text2 formatted with "3" into slot 1.
                    if (10 == (ushort)row["STATUS_CODE"])
                    {
                        statusInfoArray[1].ContentNum = string.Format(Properties.Resources.VariableSettingControl_StatusBar_Text2, row["GET_CONTENT_NUM"].ToString());
                        statusInfoArray[1].CheckResult = (bool)row["CHECK_RESULT"];
                    }
                    else if (9 == (ushort)row["STATUS_CODE"])
                    {
                        statusInfoArray[3].ContentNum = string.Format(Properties.Resources.VariableSettingControl_StatusBar_Text4, row["GET_CONTENT_NUM"].ToString());
                        statusInfoArray[3].CheckResult = (bool)row["CHECK_RESULT"];
                    }
                }

                // The status bar receives all four slots in a fixed order.
                SetStatus(statusInfoArray);
            }
        }
    }
}
