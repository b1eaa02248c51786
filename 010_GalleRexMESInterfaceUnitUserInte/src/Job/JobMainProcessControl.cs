/*
 * Shows a job's main-process action list as 20 fixed slots in a read-only virtual-mode grid, with
 * read-only summaries of the error-behavior and DB buffering settings beside it. EnterPage
 * rebuilds the slot table, adjusts the layout depending on whether the job's composition is
 * standard, and calls DataToView. DataToView fetches a DataSet from MainRoutineFormIF and fills
 * the slots and text boxes from it. Editing, deleting, moving rows and the two settings dialogs
 * all change rows in that DataSet, push it back with ViewToData, reload with DataToView where
 * needed, and set m_editing. CanLeavePage then checks the data and either commits, cancels or only
 * marks the page settled, depending on how the page is being left.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// メイン動作機能設定コントロール クラス
    /// </summary>
    public partial class JobMainProcessControl : PageControl
    {
        #region "宣言"
        /// <summary>
        /// メイン動作機能設定画面表示/消去通知イベント ハンドラ デリゲート
        /// </summary>
        public delegate void SwitchShowBalloonJobSettingControlEventHandler(object sender, EventArgs e);

        /// <summary>
        /// メイン動作機能設定画面表示/消去通知イベント
        /// </summary>
        public event SwitchShowBalloonJobSettingControlEventHandler SwitchShowBalloonJobSettingControl;

        /// <summary>
        /// メイン動作機能設定画面消去通知イベント ハンドラ デリゲート
        /// </summary>
        public delegate void HideBalloonJobSettingControlEventHandler(object sender, EventArgs e);

        /// <summary>
        /// メイン動作機能設定画面消去通知イベント
        /// </summary>
        public event HideBalloonJobSettingControlEventHandler HideBalloonJobSettingControl;
        #endregion

        #region "変数"
        /// <summary>
        /// 画面で使用するデータ
        /// </summary>
        private DataSet m_dataSet = null;

        /// <summary>
        /// 行選択変更抑止
        /// </summary>
        private bool m_ignoreSelectionChanged = false;

        /// <summary>
        /// 操作内容グリッド操作補助
        /// </summary>
        private CustomDataGridViewAssist m_gridAssist = null;

        /// <summary>
        /// 操作内容一覧表示データビュー
        /// </summary>
        private DataView m_viewActionList = null;

        /// <summary>
        /// 操作内容一覧表示データテーブル
        /// </summary>
        private DataTable m_tableActionList = null;

        /// <summary>
        /// 編集中か
        /// </summary>
        private bool m_editing = false;
        #endregion

        #region "プロパティ"
        /// <summary>
        /// ジョブ情報プロパティ
        /// </summary>
        public JobInfomation Infomation
        {
            // ID, JobName, Comment, IsEditingWizard and PredefInfo are read from this object, so
            // it must be assigned before EnterPage runs; ComponentRelayout and DataToView both
            // dereference Infomation.ID.
            get;
            set;
        }

        /// <summary>
        /// コントロールフィールドプロパティ
        /// </summary>
        public List<ControlField> ControlField
        {
            // The setter appends to m_control instead of replacing it, so the grid entry added in
            // Initialize stays first and assigning the property twice adds the fields twice.
            set
            {
                // AddRange needs m_control to exist already, which Initialize guarantees because
                // the constructor calls it.
                m_control.AddRange(value);
            }
        }

        /// <summary>
        /// ページ状態プロパティ
        /// </summary>
        public JobSettingState SettingState
        {
            // Only CanLeavePageChange reads this, to mark the MainProcess page as settled, so it
            // must be set before the page is left by switching to another page.
            private get;
            set;
        }
        #endregion

        #region "コンストラクタ"
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JobMainProcessControl()
        {
            // Must run before Initialize, which sets up the grid columns, text boxes and menu that
            // InitializeComponent creates.
            InitializeComponent();
            // Builds the 20-slot backing table, its view and the grid assist that every later data
            // transfer depends on.
            Initialize();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            // 変数初期化
            m_ignoreSelectionChanged = false;

            // 操作内容種別
            JobCommon.SetComboActionType(m_columnJobMainProcessActionKind);

            // 操作内容リスト
            // 列ヘッダ折り返し無効化
            m_actionListDataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            // 行ヘッダテキストブレンディング無効化(中央表示優先)
            m_actionListDataGridView.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // 列データ
            m_columnJobMainProcessOrder.DataPropertyName = "ODR";
            // CellValueNeededActionListDataGridView looks up each grid cell by the column's
            // DataPropertyName, so these four names must match columns added to m_tableActionList
            // below.
            m_columnJobMainProcessSort.DataPropertyName = "VALID";
            // The combo column shows the stored action type code through the item list set by
            // SetComboActionType.
            m_columnJobMainProcessActionKind.DataPropertyName = "ACT_TYP_CD";
            // Holds the display text built by SetContent, cut to at most 32767 characters.
            m_columnJobMainProcessContent.DataPropertyName = "CONTENT";
            // 表示データ
            m_tableActionList = new DataTable();
            // Column order matters: EraseData and DataToViewAction assign all nine values by
            // position, and SwapRow keeps index 0 (ODR) with its slot while swapping everything
            // else.
            m_tableActionList.Columns.Add("ODR", typeof(ushort));
            // Holds a reference to the source ACT row in m_dataSet, or DBNull for an empty slot;
            // deleting and reordering write back to that row through this reference.
            m_tableActionList.Columns.Add("ROW", typeof(DataRow));
            // VALID is 1 for a slot filled from an undeleted ACT row and 0 for an empty slot.
            m_tableActionList.Columns.Add("VALID", typeof(ushort));
            // Typed as ushort so DoEditAction, PrepareDeleteRow and CheckDeleteAction can unbox
            // the stored codes directly.
            m_tableActionList.Columns.Add("ACT_TYP_CD", typeof(ushort));
            // The only string column; every other value is a number or the source row reference.
            m_tableActionList.Columns.Add("CONTENT", typeof(String));
            // The remaining columns copy key values from the ACT row; ACT_ID 0 marks a slot that
            // has no registered action yet.
            m_tableActionList.Columns.Add("JB_ID", typeof(ushort));
            // Copied from the ACT row in DataToViewAction and reset to 0 in EraseData.
            m_tableActionList.Columns.Add("RTN_TYP_CD", typeof(ushort));
            // DoEditAction and PrepareDeleteRow both branch on whether this value is 0.
            m_tableActionList.Columns.Add("ACT_ID", typeof(ushort));
            // Copied from the ACT row, so it is always 0 for a filled slot because
            // DataToViewAction skips deleted rows.
            m_tableActionList.Columns.Add("DLT_FG", typeof(ushort));
            // The grid reads through this view rather than through the table, and m_gridAssist
            // sorts it, so a grid row index is a view index, not a table index.
            m_viewActionList = new DataView(m_tableActionList);
            // グリッド操作補助
            m_gridAssist = new CustomDataGridViewAssist(m_actionListDataGridView, m_viewActionList);
            // Tells the assist which column holds the slot order used for sorting and moving rows.
            m_gridAssist.ColumnOrder = m_columnJobMainProcessOrder;
            // The assist calls SwapRow to exchange two slots' contents when a row is moved up or
            // down.
            m_gridAssist.SwapRow = new CustomDataGridViewAssist.SwapRowHandler(SwapRow);

            // コントロールフィールド
            m_control = new List<PageControl.ControlField>() {
                new PageControl.ControlField(string.Empty, m_actionListDataGridView)
            };
        }
        #endregion

        #region "画面"
        /// <summary>
        /// リソース読込処理
        /// </summary>
        public override void LoadResource()
        {
            // The resource manager is shared by both LoadResource calls below.
            ResourceManager resource = (ResourceManager)Properties.Resources.ResourceManager;

            // Applies localized texts to this control and its child controls.
            ResourceHelper.LoadResource(resource, this);
            // m_menu belongs to the components container rather than to Controls, so it and its
            // items are passed separately.
            ResourceHelper.LoadResource(resource, this, m_menu);

            // 操作内容リスト
            m_actionListDataGridView.TopLeftHeaderCell.Value = Properties.Resources.JobMainProcessControl_m_actionListDataGridView_TopLeft;
        }

        /// <summary>
        /// ページ入場通知処理
        /// </summary>
        /// <param name="pageData">ページ実行時データ</param>
        public override void EnterPage(PageData pageData)
        {
            // 操作内容リスト
            m_tableActionList.Rows.Clear();
            // Sorting by order ascending keeps view index i on the slot with order i+1, which
            // CellValueNeeded and the row headers depend on after rows are added or swapped.
            m_gridAssist.Sort(m_columnJobMainProcessOrder, ListSortDirection.Ascending);

            // データベースから取得したデータが0件の時
            // 操作内容設置件数で仮のデータを作成
            CreateData();

            // 規格外部仕様有無でのレイアウト設定
            ComponentRelayout();

            // Runs after ComponentRelayout so the error text built in CreateActionErrorText uses
            // the format that matches the layout just chosen.
            DataToView();

            // 編集中クリア
            m_editing = false;
        }

        /// <summary>
        /// データ作成
        /// </summary>
        private void CreateData()
        {
            // 操作内容リスト
            for (int i = 0; 20 > i; i++)
            {
                // Orders run 1 to 20; for example i = 0 gives order 1, which DataToViewAction
                // later fills from an ACT row whose ODR is 1.
                ushort order = (ushort)(i + 1);
                // Only ODR, ROW and VALID are given, so the other columns start empty until
                // EraseData fills them in DataToViewAction. Exactly 20 slots are created whatever
                // the ACT table holds, and EraseData and DataToViewAction index rows 0 to 19
                // directly.
                m_tableActionList.Rows.Add(
                    new object[] { order, DBNull.Value, (ushort)0 }
                );
            }
            // 行数を設定
            m_actionListDataGridView.RowCount = m_tableActionList.Rows.Count;
        }

        /// <summary>
        /// 規格外部仕様有無でのレイアウト設定
        /// </summary>
        private void ComponentRelayout()
        {
            // 規格外部仕様であるか
            bool isStandard = MainRoutineFormIF.IsCompositionStandard(Infomation.ID);
            // A standard composition hides the action-stop field and retitles the error group;
            // CreateActionErrorText checks the same flag again to choose between the short and
            // long summary formats.
            if (true == isStandard)
            {
                // 規格外部仕様有効の場合

                // 動作不正時の設定を、エラー動作通知のみに変更
                m_mainProcessErrorSettingTitle.Text = Properties.Resources.JobMainProcessControl_m_mainProcessErrorSettingTitle_Text_OnlyError;

                // アクション停止の設定を非表示にする
                m_actionStop.Visible = false;
                // Hidden together with its label so the stop setting takes no space when it does
                // not apply.
                m_actionStopextBox.Visible = false;
            } 
            else
            {
                // 規格外部仕様無効の場合

                // 動作不正時の設定
                m_mainProcessErrorSettingTitle.Text = Properties.Resources.JobMainProcessControl_m_mainProcessErrorSettingTitle_Text;

                // アクション停止の設定を表示する
                m_actionStop.Visible = true;
                // Made visible again because the same control instance can be entered for
                // different jobs.
                m_actionStopextBox.Visible = true;
            }
        }

        /// <summary>
        /// データ消去処理
        /// </summary>
        private void EraseData()
        {
            // 操作内容リスト
            for (int i = 0; 20 > i; i++)
            {
                // Each slot keeps its order number, so a slot's position does not change when it
                // is cleared.
                ushort order = (ushort)(i + 1);
                // Needs the 20 rows that CreateData added; with fewer rows this index throws.
                DataRow row = m_tableActionList.Rows[i];
                // Clears every slot before DataToViewAction refills it, so slots of deleted or
                // moved actions do not keep old content.
                row.ItemArray = new object[] {
                    order, DBNull.Value, (ushort)0, 0, String.Empty, 0, 0, 0, 0
                };
            }
        }

        /// <summary>
        /// データ→画面(設定状況)
        /// </summary>
        private void DataToView()
        {
            // BLデータ取得
            MainRoutineFormIF.GetData(Infomation.ID, out m_dataSet);

            // Each of the four steps reads one named table from the freshly fetched m_dataSet and
            // leaves its fields unchanged when that table is missing or does not hold exactly one
            // row.
            DataToViewJobInfo();
            // Fills both error-setting text boxes from the JOBS_FAILED_MAIN table.
            DataToViewFailed();
            // Fills the buffering type and size boxes from JOBS_DB_BUFFERING.
            DataToViewDBBuffring();
            // Refills the grid slots last and then refreshes the button states.
            DataToViewAction();
        }

        /// <summary>
        /// データ→(ジョブ情報)
        /// </summary>
        private void DataToViewJobInfo()
        {
            // ジョブ情報
            DataTable tableJobInfo = m_dataSet.Tables["JOBS_INFO"];
            // A missing table leaves the job name and comment held in Infomation as they were.
            if (null != tableJobInfo)
            {
                // Only a single job row is read; zero rows or several rows skip the copy.
                if (1 == tableJobInfo.Rows.Count)
                {
                    // JobName and Comment are held in Infomation, and ViewToData writes them back
                    // into this row before the DataSet is handed to MainRoutineFormIF.
                    DataRow rowJobInfo = tableJobInfo.Rows[0];
                    // ジョブ名
                    // 設置点数を画面で使用する為、ジョブ情報データはとっておく必要がある
                    Infomation.JobName = (string)rowJobInfo["JB_NM"];
                    // コメント
                    Infomation.Comment = (string)rowJobInfo["CMMNT"];
                }
            }
        }

        /// <summary>
        /// データ→(動作不正時)
        /// </summary>
        private void DataToViewFailed()
        {
            // 動作不正時
            DataTable tableFailed = m_dataSet.Tables["JOBS_FAILED_MAIN"];
            // Without this table both error-setting text boxes keep their previous text.
            if (null != tableFailed)
            {
                // The settings are read only when exactly one row is present.
                if (1 == tableFailed.Rows.Count)
                {
                    // The behavior and notice codes are unboxed as ushort, so the table must store
                    // those columns with that type.
                    DataRow rowFailed = tableFailed.Rows[0];

                    // エラー動作
                    ushort failedBehavior = (ushort)rowFailed["FLD_MN_BHVR_CD"];

                    // エラー通知
                    ushort failedNotice = (ushort)rowFailed["FLD_MN_NTC_FG"];

                    // 動作不正時設定を作成する
                    CreateActionErrorText(failedBehavior, failedNotice);

                    // 取消動作
                    ushort cancelBehavior = (ushort)rowFailed["CNCL_MN_BHVR_CD"];
                    // Only the ActionStop code shows the Action text; every other cancel code,
                    // including unknown ones, shows the End text.
                    if ((ushort)JobCommon.FailedBehaviorCancelMain.ActionStop == cancelBehavior)
                    {
                        // Text for the ActionStop cancel behavior.
                        m_actionStopextBox.Text = Properties.Resources.JobMainProcessControl_m_actionStopextBox_Action;
                    }
                    else
                    {
                        // Text for every other cancel behavior code.
                        m_actionStopextBox.Text = Properties.Resources.JobMainProcessControl_m_actionStopextBox_End;
                    }
                }
            }
        }

        /// <summary>
        /// データ→(DBバッファリング)
        /// </summary>
        private void DataToViewDBBuffring()
        {
            // Missing table or a row count other than one leaves both buffering boxes unchanged.
            DataTable tableLink = m_dataSet.Tables["JOBS_DB_BUFFERING"];
            if (null != tableLink)
            {
                // Only the single-row case is read.
                if (1 == tableLink.Rows.Count)
                {
                    // DB_BUF_CD picks the buffering type and DB_BUF_SZ gives its size.
                    DataRow rowLink = tableLink.Rows[0];

                    // 設置タイプ
                    ushort type = (ushort)rowLink["DB_BUF_CD"];
                    // Trigger and Always each fetch their own buffer definition from
                    // DBBufferFormIF and show its name in the same format; any other code shows
                    // the not-used text.
                    if ((ushort)JobCommon.DBBufferingType.Trigger == type)
                    {
                        // トリガ版
                        DataSet dsDBBuf;
                        // The buffer data for the trigger type is fetched separately from the
                        // job's own DataSet.
                        DBBufferFormIF.GetData((ushort)JobCommon.DBBufferingType.Trigger, out dsDBBuf);
                        // Only the first DB_BUF row is read; an empty table here makes Rows[0]
                        // throw.
                        DataRow rowDbBuf = dsDBBuf.Tables["DB_BUF"].Rows[0]; // DBバッファ名称は1つのみ
                        // ToString also copes with a DBNull name, which becomes an empty string.
                        string name = rowDbBuf["DB_BUF_NM"].ToString();
                        // The buffer name is inserted into the localized format for the buffering
                        // type.
                        m_dbBufferingTextBox.Text = string.Format(Properties.Resources.CommonDefine_DBBufferingType_Buf, name);
                    }
                    else if ((ushort)JobCommon.DBBufferingType.Always == type)
                    {
                        // 常設版
                        DataSet dsDBBuf;
                        // Same lookup as the trigger branch, but for the always-on buffer.
                        DBBufferFormIF.GetData((ushort)JobCommon.DBBufferingType.Always, out dsDBBuf);
                        // Again only the first row of DB_BUF is used.
                        DataRow rowDbBuf = dsDBBuf.Tables["DB_BUF"].Rows[0]; // DBバッファ名称は1つのみ
                        // ToString turns a DBNull name into an empty string.
                        string name = rowDbBuf["DB_BUF_NM"].ToString();
                        // Same display format as the trigger branch, with this buffer's name.
                        m_dbBufferingTextBox.Text = string.Format(Properties.Resources.CommonDefine_DBBufferingType_Buf, name);
                    }
                    else
                    {
                        // 使用しない
                        m_dbBufferingTextBox.Text = Properties.Resources.JobMainProcessControl_m_dbBufferingTextBox_Not;
                    }

                    // DBバッファ数
                    if (0 == type)
                    {
                        // DBバッファリング使用しない場合は"ー"で表示
                        m_dbBufSizeTextBox.Text = "-";
                    }
                    else
                    {
                        // Only a type of 0 shows "-"; any other type reads DB_BUF_SZ, which must
                        // be stored as decimal for this unbox to succeed.
                        decimal size = (decimal)rowLink["DB_BUF_SZ"];
                        // Shown with the default decimal formatting.
                        m_dbBufSizeTextBox.Text = size.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// データ→(操作内容)
        /// </summary>
        private void DataToViewAction()
        {
            // 消去
            EraseData();

            // One DataHelper serves every content string built in the loop and is disposed once
            // all slots are filled.
            using (DataHelper dataHelper = new DataHelper())
            {
                // 内容作成用データ
                DataTable tableAct = m_dataSet.Tables["ACT"];

                // Without an ACT table every slot stays in the empty state EraseData left it in.
                if (null != tableAct)
                {
                    // ACT rows may come in any order, because each one is placed by its own ODR
                    // rather than by its position in the table.
                    foreach (DataRow row in tableAct.Rows)
                    {
                        // 取り出し
                        ushort delete = (ushort)row["DLT_FG"];
                        // Rows with a nonzero delete flag are skipped, so a deleted action leaves
                        // its slot empty until the data is committed or cancelled.
                        if (0 == delete)
                        {
                            // 0=未削除
                            // "ODR"-1 は、配列の数である"1"に対し、開始番号が"0"である為。
                            int index = (ushort)row["ODR"] - 1;

                            // 格納
                            DataRow alRow = m_tableActionList.Rows[index];
                            // Builds the display text from the action type and the lookup tables
                            // in m_dataSet.
                            string content = SetContent(row, dataHelper);
                            // 32767 is the largest content length kept in the grid.
                            if ( 32767 < content.Length )
                            {
                                // 最大長を超える場合は制限する
                                content = content.Remove(32767 - "...".Length);
                                // Remove keeps 32764 characters and the three dots bring the total
                                // back to exactly 32767; for example, 40000 characters become
                                // 32764 characters plus "...".
                                content += "...";
                            }
                            // The nine values follow the column order set in Initialize; ROW
                            // stores the ACT row itself so later deletes and moves can write to
                            // it.
                            alRow.ItemArray = new object[] { 
                                row["ODR"],               // ODR
                                row,                        // ROW
                                (ushort)1,                 // VALID
                                row["ACT_TYP_CD"],    // ACT_TYP_CD
                                content,        // CONTENT
                                row["JB_ID"],          // JB_ID
                                row["RTN_TYP_CD"],  // RTN_TYP_CD
                                row["ACT_ID"],         // ACT_ID
                                row["DLT_FG"]          // DLT_FG
                            };
                        }
                    }
                }
            }

            // 行ヘッダに番号を設定
            SetRowHeaderActionList();
            // 再描画
            m_actionListDataGridView.Invalidate();

            // メニュー、ボタン有効無効
            m_editButton.Enabled = CanEditAction();
            // Delete needs only a selection; PrepareDeleteRow later drops empty slots.
            m_deleteButton.Enabled = CanDeleteRow();
            // The assist decides from the current selection whether a move up is possible.
            m_upButton.Enabled = m_gridAssist.CanUpRow();
            // Same check for a move down.
            m_downButton.Enabled = m_gridAssist.CanDownRow();
        }

        /// <summary>
        /// 画面→データ
        /// </summary>
        private void ViewToData()
        {
            // ジョブ情報
            DataTable tableJobInfo = m_dataSet.Tables["JOBS_INFO"];
            // Only the job name and comment are copied here; delete flags and orders are already
            // written straight into m_dataSet's ACT rows through the ROW references.
            if (null != tableJobInfo)
            {
                // The copy happens only when exactly one job row exists.
                if (1 == tableJobInfo.Rows.Count)
                {
                    // コントロールにデータをセットする場合は必要あり
                    DataRow rowJobInfo = tableJobInfo.Rows[0];
                    // ジョブ名
                    rowJobInfo["JB_NM"] = Infomation.JobName;
                    // コメント
                    rowJobInfo["CMMNT"] = Infomation.Comment;
                }
            }

            // BL連携
            MainRoutineFormIF.SetData(Infomation.ID, m_dataSet);
        }

        /// <summary>
        /// 動作不正時設定作成
        /// </summary>
        /// <param name="failedBehavior">メイン不正時動作</param>
        /// <param name="failedNotice">メイン不正時動作通知有無</param>
        private void CreateActionErrorText(ushort failedBehavior, ushort failedNotice)
        {
            // 動作
            string action;
            // Main, Post and End each map to their own text; any other behavior code returns at
            // once and leaves m_actionErrorTextBox with its previous text.
            if ((ushort)JobCommon.FailedBehaviorMain.Main == failedBehavior)
            {
                // Text for the Main behavior code.
                action = Properties.Resources.JobMainProcessControl_mainProcessError_Main;
            }
            else if ((ushort)JobCommon.FailedBehaviorMain.Post == failedBehavior)
            {
                // Text for the Post behavior code.
                action = Properties.Resources.JobMainProcessControl_mainProcessError_Post;
            }
            else if ((ushort)JobCommon.FailedBehaviorMain.End == failedBehavior)
            {
                // Text for the End behavior code.
                action = Properties.Resources.JobMainProcessControl_mainProcessError_End;
            }
            else
            {
                // 非表示
                return;
            }

            // 通知
            string notice;
            // Only the Use code shows the in-use text; every other value shows the not-used text.
            if ((ushort)JobCommon.FailedNoticeMain.Use == failedNotice)
            {
                // Text shown when the error notice is in use.
                notice = Properties.Resources.JobMainProcessControl_mainNotice_Use;
            }
            else
            {
                // Text shown for every notice code other than Use.
                notice = Properties.Resources.JobMainProcessControl_mainNotice_NotUse;
            }

            // 規格外部仕様であるか
            bool isStandard = MainRoutineFormIF.IsCompositionStandard(Infomation.ID);
            // A standard composition shows only the notice part, as "label: "notice""; otherwise
            // the text is "label: "action", label: "notice"".
            if (true == isStandard)
            {
                // 規格外部仕様有効の場合
                m_actionErrorTextBox.Text = string.Format("{0}: \"{1}\"",
                    Properties.Resources.JobMainProcessControl_m_actionErrorTextBox_Notice, notice);
            }
            else
            {
                // 規格外部仕様無効の場合
                m_actionErrorTextBox.Text = string.Format("{0}: \"{1}\", {2}: \"{3}\"",
                    Properties.Resources.JobMainProcessControl_m_actionErrorTextBox_Action, action, Properties.Resources.JobMainProcessControl_m_actionErrorTextBox_Notice, notice);
            }
        }

        /// <summary>
        /// 操作内容データ→表示内容データ
        /// </summary>
        /// <param name="blRow">操作内容設定行データ</param>
        /// <param name="dataHelper">データ仲介(ヘルパ)</param>
        /// <returns>表示内容</returns>
        private string SetContent(DataRow blRow, DataHelper dataHelper)
        {
            // Action kinds other than DBCom and OP keep this empty string as their content.
            string content = string.Empty;
            // ACT_TYP_CD must be stored as ushort for this unbox to succeed.
            ushort actionKind = (ushort)blRow["ACT_TYP_CD"];

            // Database communication content needs three lookup tables from m_dataSet.
            if ((ushort)JobCommon.ActionKind.DBCom == actionKind)
            {
                // データベース通信

                // データベース通信一覧
                DataTable tableLinkCom = m_dataSet.Tables["DB_COMMUNICATIONS_LIST"];
                // 配線設定一覧
                DataTable tableAllocations = m_dataSet.Tables["ALLOCATIONS_LIST"];
                // テーブル名一覧
                DataTable tableTableName = m_dataSet.Tables["TABLE_NAME_LIST"];

                // Any of the three lookup tables may be null when it is missing from m_dataSet.
                content = JobCommon.MakeActionContentDBCom(blRow, tableLinkCom, tableAllocations, tableTableName, dataHelper);
            }
            else if ((ushort)JobCommon.ActionKind.OP == actionKind)
            {
                // オペレーション

                // オペレーション一覧
                DataTable tableOperation = m_dataSet.Tables["OP"];

                // Operation content is looked up in the OP table.
                content = JobCommon.MakeActionContentOperation(blRow, tableOperation, dataHelper);
            }

            // The caller cuts the result to 32767 characters before storing it in the slot.
            return content;
        }
        #endregion

        #region "共通"
        /// <summary>
        /// ページ退出可否問合せ処理
        /// </summary>
        /// <param name="pageData">ページ実行時データ</param>
        /// <returns>true=退出可、false=退出不可</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            // Starts as true; each branch below replaces it.
            bool result = true;

            // 画面からデータ設定
            ViewToData();

            // A non-null pageData means the user is switching to another page; null means the
            // whole setting is being closed, and PageResult tells OK from Cancel.
            if (null != pageData)
            {
                // A page switch only checks the data and marks the page settled.
                result = CanLeavePageChange();
            }
            else
            {
                // Closing with OK checks status and data and then commits.
                if (PageResult.OK == PageResult)
                {
                    // Status and data checks, then commit on success.
                    result = CanLeavePageOK();
                }
                else
                {
                    // Any result other than OK is handled as a cancel.
                    result = CanLeavePageCancel();
                }
            }

            // false keeps the user on this page.
            return result;
        }

        /// <summary>
        /// ページ退出可否問合せ処理(ページ変更)
        /// </summary>
        /// <returns>true=退出可、false=退出不可</returns>
        private bool CanLeavePageChange()
        {
            // Replaced at once by the CheckData result.
            bool result = true;

            // データチェック
            result = CheckData();

            // ページ状態を設定
            if (result)
            {
                // Only a passing check marks the MainProcess page as settled.
                JobPageState state = SettingState.GetPageState(JobCommon.JobPage.MainProcess);
                // The settled flag is set before the change notification below, so listeners see
                // the new state.
                state.Settled = true;

                // 表示上のページ設定状態の変化を通知
                SettingState.NotifyJobSettingStateChange();
            }

            return result;
        }

        /// <summary>
        /// ページ退出可否問合せ処理(OK)
        /// </summary>
        /// <returns>true=退出可、false=退出不可</returns>
        private bool CanLeavePageOK()
        {
            // Replaced at once by the CheckStatus result.
            bool result = true;

            // ステータスチェック
            result = CheckStatus();

            // Data is checked only after status passes, so at most one error dialog appears.
            if (result)
            {
                // データチェック
                result = CheckData();
            }

            // BL連携
            if (result)
            {
                // 確定
                MainRoutineFormIF.Commit(Infomation.ID, m_dataSet);
            }

            // Commit has run only when this is true.
            return result;
        }

        /// <summary>
        /// ページ退出可否問合せ処理(キャンセル)
        /// </summary>
        /// <returns>true=退出可、false=退出不可</returns>
        private bool CanLeavePageCancel()
        {
            // Stays true unless the user declines the confirmation.
            bool result = true;

            // 編集中か
            bool isEditing = IsEditing();

            // Without unsaved changes the cancel goes ahead with no prompt.
            if (isEditing)
            {
                // Confirmation text for throwing away changes.
                string msg = Properties.Messages.JobMainProcessControl_ConfirmCancel;
                // Button2 makes Cancel the default, so pressing Enter keeps the changes.
                DialogResult res = MessageHelper.ShowConfirm(this, msg, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                // Anything but OK, including closing the dialog, keeps the page open and skips the
                // cancel call.
                if (DialogResult.OK != res)
                {
                    // Leaving is refused.
                    result = false;
                }
            }

            // BL連携
            if (result)
            {
                // キャンセル
                MainRoutineFormIF.Cancel();
            }

            // Cancel has run only when this is true.
            return result;
        }

        /// <summary>
        /// データチェック
        /// </summary>
        /// <returns>true=チェックOK、false=チェックNG</returns>
        private bool CheckData()
        {
            // Each check runs only if the previous one passed, so at most one error is shown.
            bool result = true;

            // ジョブ名重複チェック
            DataSet dsInfo;
            // dsInfo from whichever check failed is passed both to the error dialog and to
            // SetFocus.
            if (!MainRoutineFormIF.CheckJobNameDuplicate( out dsInfo ))
            {
                // 重複エラーメッセージ
                MessageHelper.ShowError(this, dsInfo, Properties.Messages.DefaultToolErrorMsg_0027);
                
                // A duplicate job name stops the remaining checks.
                result = false;
            }
            // トリガ版、常設版の設定
            else if (!MainRoutineFormIF.CheckValidTriggerBuffering(Infomation.ID, out dsInfo ))
            {
                // 重複エラーメッセージ
                MessageHelper.ShowError(this, dsInfo, Properties.Messages.DefaultToolErrorMsg_0040);

                // A trigger or always-on buffering setting that fails the check stops here.
                result = false;
            }
            // DBバッファリングの不正データチェックトリガ アクセス区分種別
            else if (!MainRoutineFormIF.CheckTriggerAccessTypeCode(Infomation.ID, out dsInfo))
            {
                // 重複エラーメッセージ
                MessageHelper.ShowError(this, dsInfo, 0, Properties.Messages.DefaultToolErrorMsg_0077);

                // This error call passes an extra 0 to MessageHelper, unlike the two calls above.
                result = false;
            }

            // 結果
            if (!result)
            {
                // フォーカスを移動する
                SetFocus(dsInfo);
            }
            // dsInfo has already been used to move focus when this is false.
            return result;
        }

        /// <summary>
        /// ステータスチェック
        /// </summary>
        /// <returns>true=チェックOK、false=チェックNG</returns>
        private bool CheckStatus()
        {
            // Stays true when the status check passes, or when no failing row has a known status
            // code.
            bool result = true;

            // ステータス情報
            DataSet dsJobStatusInfo;
            // Only a failed check walks the STATUS_CONTENT rows.
            if (!MainRoutineFormIF.CheckJobStatusInfo(Infomation.ID, out dsJobStatusInfo))
            {
                // The status table is disposed when the walk ends.
                using (DataTable tableStatusContent = dsJobStatusInfo.Tables["STATUS_CONTENT"])
                {
                    // The first failing row with a known status code shows its message and ends
                    // the loop.
                    foreach (DataRow rowStatusContent in tableStatusContent.Rows)
                    {
                        // Rows whose check passed are skipped.
                        if (!(bool)rowStatusContent["CHECK_RESULT"])
                        {
                            // Trigger status failure.
                            if ((ushort)JobCommon.CheckStatusKind.Trigger == (ushort)rowStatusContent["STATUS_CODE"])
                            {
                                // Shows the trigger status error.
                                MessageHelper.ShowError(this, dsJobStatusInfo, Properties.Messages.DefaultToolErrorMsg_0022);
                                // Leaving is refused.
                                result = false;
                                // Only the first failure is reported.
                                break;
                            }
                            else if ((ushort)JobCommon.CheckStatusKind.Action == (ushort)rowStatusContent["STATUS_CODE"])
                            {
                                // Shows the action status error.
                                MessageHelper.ShowError(this, dsJobStatusInfo, Properties.Messages.DefaultToolErrorMsg_0023);
                                // Leaving is refused.
                                result = false;
                                // Only the first failure is reported.
                                break;
                            }
                            else if ((ushort)JobCommon.CheckStatusKind.ActionInGroup == (ushort)rowStatusContent["STATUS_CODE"])
                            {
                                // An empty message string is passed, so the text comes only from
                                // dsJobStatusInfo.
                                MessageHelper.ShowError(this, dsJobStatusInfo, String.Empty );
                                // Leaving is refused.
                                result = false;
                                // Only the first failure is reported.
                                break;
                            }
                            else if ((ushort)JobCommon.CheckStatusKind.JobSettingEachDevice == (ushort)rowStatusContent["STATUS_CODE"])
                            {
                                // Shows the per-device job setting error.
                                MessageHelper.ShowError(this, dsJobStatusInfo, Properties.Messages.DefaultToolErrorMsg_0024);
                                // Leaving is refused.
                                result = false;
                                // Only the first failure is reported.
                                break;
                            }
                            else if ((ushort)JobCommon.CheckStatusKind.JobSettingInGroup == (ushort)rowStatusContent["STATUS_CODE"])
                            {
                                // Shows the in-group job setting error.
                                MessageHelper.ShowError(this, dsJobStatusInfo, Properties.Messages.DefaultToolErrorMsg_0025);
                                // Leaving is refused.
                                result = false;
                                // Only the first failure is reported.
                                break;
                            }
                            else if ((ushort)JobCommon.CheckStatusKind.Schedule == (ushort)rowStatusContent["STATUS_CODE"])
                            {
                                // Shows the schedule status error.
                                MessageHelper.ShowError(this, dsJobStatusInfo, Properties.Messages.DefaultToolErrorMsg_0021);
                                // Leaving is refused.
                                result = false;
                                // Only the first failure is reported.
                                break;
                            }
                            else if ((ushort)JobCommon.CheckStatusKind.AliveConfirmation == (ushort)rowStatusContent["STATUS_CODE"])
                            {
                                // Shows the alive confirmation error.
                                MessageHelper.ShowError(this, dsJobStatusInfo, Properties.Messages.DefaultToolErrorMsg_0026);
                                // Leaving is refused.
                                result = false;
                                // Only the first failure is reported.
                                break;
                            }
                        }
                    }
                }
            }
            // true when every failing row had a status code not listed above.
            return result;
        }

        /// <summary>
        /// ページ退出時処理
        /// </summary>
        /// <param name="pageData">ページ実行時データ</param>
        public override void LeavePage(PageData pageData)
        {
        }

        /// <summary>
        /// 編集中か
        /// </summary>
        /// <returns>true=編集中、false=未編集</returns>
        public override bool IsEditing()
        {
            // 配下 
            return m_editing | Infomation.IsEditingWizard | MainRoutineFormIF.IsUpdatedTransactionData();
        }

        /// <summary>
        /// 補足表示切替処理
        /// </summary>
        public override void SwitchShowBalloon()
        {
            // Event args carry no data.
            EventArgs e = new EventArgs();
            // Raised at the start of row deletion and of up/down moves.
            SwitchShowBalloonJobSettingControl(this, e);
        }

        /// <summary>
        /// 補足非表示処理
        /// </summary>
        public override void HideBalloon()
        {
            // Event args carry no data.
            EventArgs e = new EventArgs();
            // Raised before editing, before a delete actually runs and before either settings
            // dialog opens.
            HideBalloonJobSettingControl(this, e);
        }
        #endregion

        #region "イベント"
        /// <summary>
        /// 編集ボタンクリック処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void ClickEditButton(object sender, EventArgs e)
        {
            // Closes any supplementary display before the editor opens.
            HideBalloon();

            // Shared with the Enter key, double-click and the context menu's Edit item.
            EditAction();
        }

        /// <summary>
        /// 操作内容編集処理
        /// </summary>
        private void EditAction()
        {
            // Does nothing unless exactly one row is selected.
            bool can = CanEditAction();
            if (can)
            {
                // The result of DoEditAction is not used here.
                DoEditAction();
            }
        }

        /// <summary>
        /// 操作内容編集可否問い合わせ処理
        /// </summary>
        /// <returns>true=可能、false=不可</returns>
        private bool CanEditAction()
        {
            // Stays true only for exactly one selected row.
            bool result = true;

            // 選択1個未満
            if (1 != m_actionListDataGridView.SelectedRows.Count)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 操作内容編集処理
        /// </summary>
        /// <returns>true=OK、false=キャンセル</returns>
        private bool DoEditAction()
        {
            // 画面反映
            ViewToData();

            // 規格内新操作削除であるか
            DataSet info;
            // CanEditAction has ensured exactly one selected row, so index 0 is safe.
            DataGridViewRow row = m_actionListDataGridView.SelectedRows[0];
            // The grid row index is used as a view index, matching how CellValueNeeded maps rows.
            DataRowView bindRow = m_viewActionList[row.Index];
            // The slot row in m_tableActionList, not the source ACT row.
            DataRow dataRow = bindRow.Row;
            // The order is later used to select the same slot again after the reload.
            ushort order = (ushort)dataRow["ODR"];
            // ACT_ID 0 marks an empty slot, so saving here would add a new action.
            ushort actionID = (ushort)dataRow["ACT_ID"];
            // The current action type is passed to the editor.
            ushort actionKind = (ushort)dataRow["ACT_TYP_CD"];
            // 操作ID無しの場合のみチェックする
            if (0 == actionID)
            {
                // Checked only before a new action is added; editing an existing action skips this
                // check.
                bool result = MainRoutineFormIF.CheckUseAction(Infomation.ID, out info);
                // A failed check shows an error and the editor does not open.
                if (!result)
                {
                    // Error text comes only from info.
                    MessageHelper.ShowError(this, info, String.Empty);
                    // Returns as if the edit was cancelled.
                    return false;
                }
            }

            // 定義済み操作選択情報
            ActionPredefinedInfo predefInfo = Infomation.PredefInfo;

            // 操作編集画面
            ActionEditor form = new ActionEditor(this);
            // Edit returns true only when the user confirms, and the saved action is read back by
            // the DataToView below.
            bool isOK = form.Edit(Infomation.ID, Common.CommonDefine.RoutineType.Main, order, actionID, actionKind, predefInfo);
            // 入力キャンセル以外であるか
            if (isOK)
            {
                // Reloads all slots from a fresh DataSet so the edited action appears.
                DataToView();
                // Puts the selection back on the edited slot, which the reload does not keep.
                ChangeCurrentCell(order);

                // 状態変更を通知
                OnStatusChanged(EventArgs.Empty);
                // 編集中状態にする
                m_editing = true;
            }

            // false when the editor was cancelled.
            return isOK;
        }

        /// <summary>
        /// 現在セル変更処理
        /// </summary>
        /// <param name="order">順番</param>
        private void ChangeCurrentCell(ushort order)
        {
            // Order 0 does nothing; valid slot orders run 1 to 20.
            if (0 < order)
            {
                // Searches the grid rows for the cell whose order value matches.
                foreach (DataGridViewRow row in m_actionListDataGridView.Rows)
                {
                    // The order column is hidden but still holds a value through CellValueNeeded.
                    DataGridViewCell cell = row.Cells[m_columnJobMainProcessOrder.Index];
                    // The cell value is unboxed as ushort, matching the ODR column type.
                    if (order == (ushort)cell.Value)
                    {
                        // 現在位置
                        DataGridViewCell current = m_actionListDataGridView.CurrentCell;

                        // 現在のカラムから先頭回り
                        int column = m_columnJobMainProcessActionKind.Index;
                        // Keeps the column the user was in, or falls back to the action kind
                        // column when no cell is current.
                        if (null != current)
                        {
                            // Column of the current cell.
                            column = current.ColumnIndex;
                        }

                        // 一時抑止
                        m_ignoreSelectionChanged = true;

                        // 対象
                        m_actionListDataGridView.CurrentCell = null;
                        // Clearing CurrentCell first makes the assignment below always count as a
                        // change, even for the same cell.
                        m_actionListDataGridView.CurrentCell = m_actionListDataGridView[column, row.Index];

                        // 抑止解除
                        m_ignoreSelectionChanged = false;

                        // Slot orders are unique, so the search ends at the first match.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 削除ボタンクリック処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void ClickDeleteButton(object sender, EventArgs e)
        {
            // 行削除
            DeleteRow();
        }

        /// <summary>
        /// 行削除
        /// </summary>
        private void DeleteRow()
        {
            // 補足表示切替
            SwitchShowBalloon();

            // 操作選択中であるか
            bool can = CanDeleteRow();
            // Needs a non-empty grid with at least one selected cell.
            if (can)
            {
                // Filled only with slots that hold a registered action.
                List<DataRow> deletingRows;
                // false when every selected slot is empty, so nothing is deleted and no prompt
                // appears.
                bool result = PrepareDeleteRow(out deletingRows);
                if (result)
                {
                    // true asks the user to confirm before deleting.
                    DoDeleteRow(deletingRows, true);
                }
            }
        }

        /// <summary>
        /// 行削除可否問合せ処理
        /// </summary>
        /// <returns>true=可能、false=不可</returns>
        private bool CanDeleteRow()
        {
            // Stays true when the grid has rows and at least one cell is selected.
            bool result = true;

            // 空
            // 選択されていない
            if (1 > m_actionListDataGridView.Rows.Count || 1 > m_actionListDataGridView.SelectedCells.Count)
            {
                // Empty slots are still allowed here; PrepareDeleteRow removes them later.
                result = false;
            }

            // This result sets both the Delete button and the Delete menu item.
            return result;
        }

        /// <summary>
        /// 選択された行が削除使用中の値があるか
        /// </summary>
        /// <returns>true:削除OK/false:削除NG</returns>
        private bool CheckDeleteAction()
        {
            // Starts as true.
            bool result = true;

            // 選択単位
            SortedSet<int> indexs = new SortedSet<int>();
            // With full-row selection each row gives one cell per column, and the SortedSet
            // reduces them to distinct row indexes in ascending order.
            foreach (DataGridViewCell cell in m_actionListDataGridView.SelectedCells)
            {
                // Duplicate row indexes are ignored by the set.
                indexs.Add(cell.RowIndex);
            }
            // Sized to the number of distinct selected rows.
            UInt16[] actIDList = new UInt16[indexs.Count];
            // Position in actIDList.
            int idx = 0;
            // Visits rows in ascending index order.
            foreach (int index in indexs)
            {
                // Each row index is used as a view index.
                DataRowView bindRow = m_viewActionList[index];
                // The slot row behind this grid row.
                DataRow dataRow = bindRow.Row;
                // Stays 0 for an empty slot.
                ushort actionID = 0;
                // The IsNull check makes a slot with no ACT_ID count as 0 instead of failing the
                // unbox.
                if (!dataRow.IsNull("ACT_ID"))
                {
                    // ACT_ID is stored as ushort.
                    actionID = (ushort)dataRow["ACT_ID"];
                }

                // 0以下はデータベース未登録の為削除チェックを行わない
                if (0 < actionID)
                {
                    // Empty slots leave a 0 entry at their position in the array.
                    actIDList[idx] = actionID;
                }
                // Advances for every row, empty or not.
                idx++;
            }

            // Returned to the caller.
            return result;
        }

        /// <summary>
        /// 行削除準備処理
        /// </summary>
        /// <returns>true=準備可能、false=準備不可</returns>
        private bool PrepareDeleteRow(out List<DataRow> deletingRows)
        {
            // Always assigned, even when nothing qualifies.
            deletingRows = new List<DataRow>();
            // Reduces the selected cells to distinct row indexes; for example, 2 selected rows
            // with 4 columns each give 8 cells but 2 indexes.
            SortedSet<int> indexs = new SortedSet<int>();
            foreach (DataGridViewCell cell in m_actionListDataGridView.SelectedCells)
            {
                // Duplicate row indexes are ignored by the set.
                indexs.Add(cell.RowIndex);
            }
            // リスト追加
            foreach (int index in indexs)
            {
                // Each row index is used as a view index.
                DataRowView bindRow = m_viewActionList[index];
                // The slot row; its ROW column points to the source ACT row.
                DataRow dataRow = bindRow.Row;
                // Unlike CheckDeleteAction, this unboxes ACT_ID without a null check, relying on
                // EraseData having set it to 0 for empty slots.
                ushort actionID = (ushort)dataRow["ACT_ID"];

                // 0以下はデータベース未登録の為削除対象としない
                if (0 < actionID)
                {
                    // 補足表示中ならば非表示
                    HideBalloon();

                    // The slot row is kept, and DoDeleteRow follows its ROW reference to the ACT
                    // row.
                    deletingRows.Add(dataRow);
                }
            }

            // 削除可能件数が1以上であるか
            return (0 < deletingRows.Count);
        }

        /// <summary>
        /// 行削除処理
        /// </summary>
        /// <param name="deletingRows">削除対象行</param>
        /// <param name="confirm">true=確認する、false=確認しない</param>
        private void DoDeleteRow(List<DataRow> deletingRows, bool confirm)
        {
            // Without a confirmation request the delete goes ahead directly.
            bool yes = true;
            // The prompt is shown only when the caller asks for it.
            if (confirm)
            {
                // Confirmation text for deleting rows.
                string msg = Properties.Messages.JobMainProcessControl_ConfirmDelete;
                // Button2 makes Cancel the default answer.
                DialogResult res = MessageHelper.ShowConfirm(this, msg, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

                // Anything but OK cancels the delete.
                if (DialogResult.OK != res)
                {
                    // No row is changed.
                    yes = false;
                }
            }
            // All rows are flagged before a single push and reload.
            if (yes)
            {
                // 削除フラグ変更
                foreach (DataRow row in deletingRows)
                {
                    // ROW holds the ACT row in m_dataSet, so the flag is set on the data sent to
                    // MainRoutineFormIF.
                    DataRow dataRow = (DataRow)row["ROW"];
                    // The ACT row is flagged instead of removed, and DataToViewAction skips
                    // flagged rows so the slot shows empty after the reload.
                    dataRow["DLT_FG"] = 1m;
                }

                // 画面からデータへ変換
                ViewToData();
                // 画面へ反映
                DataToView();
                // 状態変更を通知
                OnStatusChanged(EventArgs.Empty);
                // 編集中状態にする
                m_editing = true;
            }
        }

        /// <summary>
        /// 行入替
        /// </summary>
        /// <param name="row1">入替対象行1</param>
        /// <param name="row2">入替対象行2</param>
        private void SwapRow(DataRow row1, DataRow row2)
        {
            // 列差異(0=順)は除外したデータ列
            object[] tmp1 = (object[])row2.ItemArray.Clone();
            // Each copy will receive the other row's content.
            object[] tmp2 = (object[])row1.ItemArray.Clone();

            // 列差異は退避先の値に変更する
            tmp1[0] = row1.ItemArray[0];
            // Index 0 is ODR; each row keeps its own order and takes the other's content. For
            // example, slot 2 with action A and slot 3 with action B end as slot 2 with B and slot
            // 3 with A.
            tmp2[0] = row2.ItemArray[0];

            // 交換
            row1.ItemArray = tmp1;
            // Both arrays are built before either assignment, so neither row sees the other's new
            // values.
            row2.ItemArray = tmp2;
        }
        
        /// <summary>
        /// 上へボタンクリック処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void ClickUpButton(object sender, EventArgs e)
        {
            // 補足表示切替
            SwitchShowBalloon();

            // 行上移動
            m_ignoreSelectionChanged = true;
            // The suppression stops SelectionChangedGrid from refreshing buttons while the assist
            // swaps rows and moves the selection.
            m_gridAssist.UpRow();
            // Selection events are handled again.
            m_ignoreSelectionChanged = false;
            // Copies each slot's order into its ACT row so the move reaches m_dataSet and
            // MainRoutineFormIF.
            SetUpDownData();

            // 編集、削除、上下、有効無効
            m_editButton.Enabled = CanEditAction();
            m_deleteButton.Enabled = CanDeleteRow();
            // Button states are refreshed once here instead of during the suppressed selection
            // changes.
            m_upButton.Enabled = m_gridAssist.CanUpRow();
            // Same refresh for the down button.
            m_downButton.Enabled = m_gridAssist.CanDownRow();
        }

        /// <summary>
        /// 下へボタンクリック処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void ClickDownButton(object sender, EventArgs e)
        {
            // 補足表示切替
            SwitchShowBalloon();

            // 行下移動
            m_ignoreSelectionChanged = true;
            // Same suppression as in ClickUpButton, around a move down.
            m_gridAssist.DownRow();
            // Selection events are handled again.
            m_ignoreSelectionChanged = false;
            // Writes the new orders back to the source rows.
            SetUpDownData();

            // 編集、削除、上下、有効無効
            m_editButton.Enabled = CanEditAction();
            m_deleteButton.Enabled = CanDeleteRow();
            // Button states for the new selection position.
            m_upButton.Enabled = m_gridAssist.CanUpRow();
            // Same refresh for the down button.
            m_downButton.Enabled = m_gridAssist.CanDownRow();
        }

        /// <summary>
        /// 上下データ設定処理
        /// </summary>
        private void SetUpDownData()
        {
            // Visits all 20 slots.
            foreach (DataRow row in m_tableActionList.Rows)
            {
                // Empty slots hold DBNull in ROW and have no source row to update.
                if ((object)DBNull.Value != row["ROW"])
                {
                    // The ACT row in m_dataSet that this slot shows.
                    DataRow dataRow = (DataRow)row["ROW"];
                    // After a swap each slot keeps its ODR but holds the other action's row, so
                    // that action takes the slot's order; for example, action A moved from slot 3
                    // to slot 2 gets ODR 2.
                    dataRow["ODR"] = row["ODR"];
                }
            }

            // 画面からデータへ変換
            ViewToData();

            // 編集中状態にする
            m_editing = true;
        }

        /// <summary>
        /// グリット セル内容取得要求イベント通知処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void CellValueNeededActionListDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            // Virtual mode: the grid row index is read as an index into the ODR-sorted view.
            DataRowView bindRow = m_viewActionList[e.RowIndex];
            // The slot row behind the view row.
            DataRow dataRow = bindRow.Row;
            // The column's DataPropertyName picks the matching column of the slot row.
            e.Value = dataRow[m_actionListDataGridView.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// 操作内容リスト用行ヘッダテキスト設定処理
        /// </summary>
        private void SetRowHeaderActionList()
        {
            // Covers every grid row, that is the 20 slots.
            for (int i = 0; i < m_actionListDataGridView.Rows.Count; i++)
            {
                // Cell 0 is the hidden order column; "{0,4}" pads it to four characters, so order
                // 7 shows as "   7".
                m_actionListDataGridView.Rows[i].HeaderCell.Value =
                    string.Format("{0,4}", m_actionListDataGridView.Rows[i].Cells[0].Value);
            }
        }

        /// <summary>
        /// 行選択変更処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void SelectionChangedGrid(object sender, EventArgs e)
        {
            // Skipped while a row move or ChangeCurrentCell changes the selection, so buttons are
            // refreshed once afterwards.
            if (!m_ignoreSelectionChanged)
            {
                // 上移動、下移動、編集、削除
                m_upButton.Enabled = m_gridAssist.CanUpRow();
                // Down-move availability from the assist.
                m_downButton.Enabled = m_gridAssist.CanDownRow();
                // Edit needs exactly one selected row.
                m_editButton.Enabled = CanEditAction();
                // Delete needs at least one selected cell.
                m_deleteButton.Enabled = CanDeleteRow();
            }
        }

        /// <summary>
        /// キー押下処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void KeyDownGrid(object sender, KeyEventArgs e)
        {
            // Delete key runs the same path as the Delete button; Enter runs the same path as
            // Edit.
            if (Keys.Delete == e.KeyCode)
            {
                // 行削除
                DeleteRow();
            }
            else if (Keys.Enter == e.KeyCode)
            {
                // 操作内容編集
                EditAction();
            }
        }

        /// <summary>
        /// セルマウスクリック処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void CellMouseDownGrid(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Right button on a data cell only; header cells have index -1 and are ignored.
            if (MouseButtons.Right == e.Button &&
                0 <= e.ColumnIndex && 0 <= e.RowIndex)
            {
                // 右クリック
                // 座標有効
                if (!m_actionListDataGridView.Rows[e.RowIndex].Selected)
                {
                    // 選択行外の位置で右クリックされた
                    m_actionListDataGridView.CurrentCell = m_actionListDataGridView[e.ColumnIndex, e.RowIndex];
                }
            }
        }

        /// <summary>
        /// セルマウスダブルクリック処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void CellMouseDoubleClickGrid(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Left double-click on a data cell only; headers have index -1.
            if (MouseButtons.Left == e.Button &&
                0 <= e.ColumnIndex && 0 <= e.RowIndex)
            {
                // 左ダブルクリック
                // 座標有効
                if (m_actionListDataGridView.Rows[e.RowIndex].Selected)
                {
                    // 選択行内の位置でダブルクリックされた
                    EditAction();
                }
            }
        }

        /// <summary>
        /// グリッド コンテキストメニューストリップ 要求イベント発生通知処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void CellContextMenuStripNeededGrid(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // 行内の任意の位置で行選択後に右クリックされた
            if (0 <= e.RowIndex)
            {
                // コンテキストメニュー設定
                e.ContextMenuStrip = m_menu;
            }
        }

        /// <summary>
        /// コンテキストメニュー オープン処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void OpeningMenu(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // 操作可否
            m_menuEdit.Enabled = CanEditAction();
            // Menu items are enabled by the same rules as the Edit and Delete buttons, checked
            // each time the menu opens.
            m_menuDelete.Enabled = CanDeleteRow();
        }

        /// <summary>
        /// 動作不正時設定ボタン クリック処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void ClickMainProcessErrorChangeButton(object sender, EventArgs e)
        {
            // 補足表示中ならば非表示
            HideBalloon();

            // 画面反映
            ViewToData();

            // The current job name and comment are pushed first so the dialog works on current
            // data; the form is disposed after it closes.
            using (JobMainProcessErrorForm form = new JobMainProcessErrorForm())
            {
                // The form is given the job ID.
                form.ID = Infomation.ID;
                // Shown modally over this control.
                DialogResult res = form.ShowDialogEx(this);
                // Only OK reloads the view and marks the page as edited.
                if (DialogResult.OK == res)
                {
                    // Reloads so the new error settings appear in the summary boxes.
                    DataToView();

                    // 状態変更を通知
                    OnStatusChanged(EventArgs.Empty);
                    // 編集中状態にする
                    m_editing = true;
                }
            }
        }

        /// <summary>
        /// DBバッファリング変更ボタン クリック処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void ClickDBBufChangeButton(object sender, EventArgs e)
        {
            // 補足表示中ならば非表示
            HideBalloon();

            // 画面反映
            ViewToData();

            // DBバッファリング使用有効のチェック
            DataSet info;
            // Buffering can be changed only when this check passes; otherwise its info drives an
            // error message.
            bool result = MainRoutineFormIF.CheckUseDbBuffering(Infomation.ID, out info);
            if (result)
            {
                // The form is disposed after it closes.
                using (JobDBBufferingForm form = new JobDBBufferingForm())
                {
                    // The form is given the job ID.
                    form.ID = Infomation.ID;
                    // Shown modally over this control.
                    DialogResult res = form.ShowDialogEx(this);
                    // Only OK reloads and marks the page as edited.
                    if (DialogResult.OK == res)
                    {
                        // Reloads so the new buffering type and size appear.
                        DataToView();

                        // 状態変更を通知
                        OnStatusChanged(EventArgs.Empty);
                        // 編集中状態にする
                        m_editing = true;
                    }
                }
            }
            else
            {
                // This error overload passes 1 and an empty message, so the text comes from info.
                MessageHelper.ShowError(this, info, 1, String.Empty);
            }
        }

        /// <summary>
        /// CellValidating is raised whenever a cell loses input focus, even in this read-only grid,
        /// so moving between cells also sets m_editing and makes a later cancel ask for
        /// confirmation.
        /// </summary>
        private void CellValidatingActionListDataGridView(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // 編集中状態にする
            m_editing = true;
        }
        #endregion
    }
}
