/*
 * Shows the access-server list as 16 fixed, order-numbered slots in a read-only virtual grid and
 * lets the user edit, delete, copy, move and connection-test entries. DataToView fetches a dataset
 * from ServerListFormIF, resets the 16 rows of m_table and writes each server row whose DLT_FG is
 * 0 into slot ODR - 1, keeping the source row in the ROW column. The grid pulls each cell value
 * through the sortable m_view in CellValueNeededGrid. Deletes and moves write into those source
 * rows, send the dataset back with ViewToData and then reload it. EnterPage and DoChangePage share
 * m_pageChanging, m_selectedOrder and m_requestedOrder so that page changes raised from here do
 * not reload the grid, and m_ignoreSelectionChanged mutes SelectionChangedGrid while the code
 * moves the selection itself.
 */
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Online;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using Res = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources;
using Msg = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages;
using Icon = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessServer
{
    /// <summary>アクセスサーバ[Summary]</summary>
    public class AccessServerSummaryControl : PageControl
    {
        #region フィールド

        /// <summary>サーバ一覧のデータセット</summary>
        private DataSet m_dataSet;

        /// <summary>表示用テーブル</summary>
        private DataTable m_table;

        /// <summary>表示用ビュー</summary>
        private DataView m_view;

        /// <summary>データグリッドアシスト</summary>
        private CustomDataGridViewAssist m_gridAssist;

        /// <summary>初回ロードフラグ</summary>
        private bool m_loaded;

        /// <summary>ページ遷移中か</summary>
        private bool m_pageChanging;

        /// <summary>選択行変更の通知を無視するか</summary>
        private bool m_ignoreSelectionChanged;

        /// <summary>要求ページのオーダー</summary>
        private ushort m_requestedOrder;

        /// <summary>選択中のオーダー</summary>
        private ushort m_selectedOrder;

        /// <summary>
        /// Container that owns the context menu, so Dispose releases the menu through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CustomButton m_buttonHome;
        private Label m_labelIcon;
        private Label m_labelTitle;
        private Label m_labelCaption;
        private Button m_buttonEdit;
        private Button m_buttonDelete;
        private Button m_buttonUp;
        private Button m_buttonDown;
        /// <summary>
        /// Runs in virtual mode with one row per slot; cell values are pulled from m_view in
        /// CellValueNeededGrid rather than bound.
        /// </summary>
        private CustomDataGridView m_grid;
        private ContextMenuStrip m_menu;
        private ToolStripMenuItem m_menuEdit;
        private ToolStripMenuItem m_menuDelete;
        private ToolStripMenuItem m_menuAddCopy;
        private ToolStripMenuItem m_menuCommuTest;
        private GroupTitleLabel m_labelSection;
        /// <summary>
        /// Hidden, frozen column holding each slot's order 1–16; it is the first grid column, so
        /// SetRowHeader reads it as Cells[0], and the grid assist is given it as the order column.
        /// </summary>
        private DataGridViewTextBoxColumn m_columnOrder;
        private DataGridViewTextBoxColumn m_columnValid;
        private DataGridViewTextBoxColumn m_columnAccessServerName;
        private DataGridViewTextBoxColumn m_columnComment;
        private DataGridViewComboBoxColumn m_columnServerType;
        private DataGridViewTextBoxColumn m_columnAccessType;
        private DataGridViewTextBoxColumn m_columnIPAddress;

        #endregion フィールド

        #region 初期化

        /// <summary>コンストラクタ</summary>
        public AccessServerSummaryControl()
        {
            // The designer controls must exist before Initialize runs, because InitializeGrid
            // configures the columns and the grid created here.
            InitializeComponent();

            Initialize();
        }

        /// <summary>初期化</summary>
        private void Initialize()
        {
            // 初回ロードフラグ
            m_loaded = false;

            // ページ遷移中か
            m_pageChanging = false;

            // 選択行変更の通知を無視するか
            m_ignoreSelectionChanged = false;

            // 要求ページのオーダー
            m_requestedOrder = 0;

            // 選択中のオーダー
            m_selectedOrder = 0;

            // グリッドの初期化
            InitializeGrid();
        }

        /// <summary>グリッドの初期化</summary>
        private void InitializeGrid()
        {
            // サーバ種別
            AccessServerCommon.SetComboServerType(m_columnServerType);

            //
            // バインドするデータプロパティ名を決定
            // 
            m_columnOrder.DataPropertyName = "ODR";
            // CellValueNeededGrid looks up each cell by its column's DataPropertyName, so these
            // names must match the column names added to m_table below.
            m_columnValid.DataPropertyName = "VALID";
            m_columnAccessServerName.DataPropertyName = "SRV_NM";
            m_columnComment.DataPropertyName = "CMMNT";
            m_columnServerType.DataPropertyName = "SRV_TYP_CD";
            m_columnAccessType.DataPropertyName = "ACS_TYP_CD";
            m_columnIPAddress.DataPropertyName = "IP_ADDR";

            // テーブル作成
            m_table = new DataTable();
            // Column layout of the 16-slot display table. ROW holds the source DataRow from the
            // server list (DBNull for an empty slot) and SRV_ID is 0 for an empty slot; neither is
            // bound to a grid column. ACS_TYP_CD is a string here because it receives the text
            // built by MakeAccessTypeText.
            m_table.Columns.Add("ODR", typeof(System.UInt16));
            m_table.Columns.Add("ROW", typeof(System.Data.DataRow));
            m_table.Columns.Add("VALID", typeof(System.UInt16));
            m_table.Columns.Add("SRV_NM", typeof(System.String));
            m_table.Columns.Add("CMMNT", typeof(System.String));
            m_table.Columns.Add("SRV_TYP_CD", typeof(System.UInt16));
            m_table.Columns.Add("ACS_TYP_CD", typeof(System.String));
            m_table.Columns.Add("IP_ADDR", typeof(System.String));
            m_table.Columns.Add("SRV_ID", typeof(System.UInt16));

            // ビュー作成
            m_view = new DataView(m_table);

            // データグリッドアシスト
            m_gridAssist = new CustomDataGridViewAssist(m_grid, m_view);
            // The assist gets the order column and calls SwapRow when the up and down buttons move
            // a row, so that only row contents, not order numbers, are exchanged.
            m_gridAssist.ColumnOrder = m_columnOrder;
            m_gridAssist.SwapRow = new CustomDataGridViewAssist.SwapRowHandler(SwapRow);

            // ヘッダーセルの改行なし
            m_grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            // 行ヘッダーの文字寄せ
            m_grid.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        #endregion 初期化

        #region リソース読込

        /// <summary>リソース読込</summary>
        public override void LoadResource()
        {
            ResourceManager rm = Res.ResourceManager;

            // The second call applies the same resource manager to the context menu, which is not
            // added to this control's Controls collection.
            ResourceHelper.LoadResource(rm, this);
            ResourceHelper.LoadResource(rm, this, m_menu);

            // Topleft header cell
            m_grid.TopLeftHeaderCell.Value = Res.AccessServerSummaryControl_m_grid_TopLeft;
        }

        #endregion リソース読込

        #region ページ遷移

        /// <summary>ページ入場</summary>
        /// <param name="pageData">ページデータ</param>
        public override void EnterPage(PageData pageData)
        {
            // When EnterPage is reached while DoChangePage is raising a page change from this
            // control, the flag is already set, so the grid is neither reloaded nor reselected;
            // only the requested order below is recorded.
            if (!m_pageChanging)
            {
                // ページ遷移中
                m_pageChanging = true;

                // ページ入場
                DoEnterPage(pageData);

                // ページ遷移終了
                m_pageChanging = false;
            }

            // 要求ページのオーダー
            m_requestedOrder = pageData.Order;
        }

        /// <summary>ページ入場</summary>
        /// <param name="pageData">ページデータ</param>
        private void DoEnterPage(PageData pageData)
        {
            // ロード済みか／新規追加か
            if (!m_loaded || PageReason.Update == pageData.Reason)
            {
                // データテーブルのクリア
                m_table.Rows.Clear();

                // グリッド列ヘッダーの状態をデフォルトにする
                m_gridAssist.Sort(m_columnOrder, ListSortDirection.Ascending);

                // データ作成
                CreateData();

                // 表示データ
                DataToView();

                // Set only after a full load; later entries whose reason is not Update keep the
                // current table and only move the selection.
                m_loaded = true;
            }

            // 現在選択セルの変更
            ChangeCurrentCell(pageData.Order);

            // 選択中のオーダー
            m_selectedOrder = GetSelectedOrder();
        }

        /// <summary>
        ///     現在選択セルの変更<br />
        ///     ・選択する行は、引数ページデータのオーダーをキーにして決める。
        /// </summary>
        /// <param name="order">オーダー</param>
        private void ChangeCurrentCell(System.UInt16 order)
        {
            // Order 0 is what GetSelectedOrder returns when no single row is selected, so nothing
            // is reselected.
            if (0 < order)
            {
                foreach (DataGridViewRow dataGridViewRow in m_grid.Rows)
                {
                    // Reads the hidden order column; in virtual mode this value comes from
                    // CellValueNeededGrid, so it follows the current sort of m_view.
                    DataGridViewCell cell = dataGridViewRow.Cells[m_columnOrder.Index];

                    System.UInt16 compOrder = (System.UInt16)cell.Value;

                    // On a match, SelectionChangedGrid is muted while the current cell is cleared
                    // and set again, so this programmatic move raises no page change.
                    if (order == compOrder)
                    {
                        // 繰返し選択の場合は、現在選択セルを保存
                        DataGridViewCell curCell = m_grid.CurrentCell;
                        // Keeps the column the user was on so a repeated selection does not jump
                        // sideways; with no current cell the server name column is used.
                        int columnIndex = m_columnAccessServerName.Index;
                        if (null != curCell)
                        {
                            columnIndex = curCell.ColumnIndex;
                        }

                        // 選択行変更の通知を無視
                        m_ignoreSelectionChanged = true;

                        // n-1行目の選択解除
                        m_grid.CurrentCell = null;

                        // n  行目を選択
                        m_grid.CurrentCell = m_grid[columnIndex, dataGridViewRow.Index];

                        // 選択行変更の通知を無視を解除
                        m_ignoreSelectionChanged = false;

                        // ボタンの有効・無効設定
                        m_buttonEdit.Enabled = CanEditRow();
                        m_buttonDelete.Enabled = CanDeleteRow();
                        m_buttonUp.Enabled = m_gridAssist.CanUpRow();
                        m_buttonDown.Enabled = m_gridAssist.CanDownRow();

                        // Orders 1–16 each occur once in m_table, so at most one row can match.
                        break;
                    }
                }
            }
        }

        /// <summary>データ作成</summary>
        private void CreateData()
        {
            // N個の行を作成（初期状態）
            for (int iRow = 0; iRow < 16; iRow++)
            {
                // Slot index 0–15 maps to order 1–16; DataToView relies on this when it places a
                // server at Rows[ODR - 1].
                System.UInt16 order = (System.UInt16)(iRow + 1);

                // Only order, ROW and VALID are given; the remaining columns of the new row stay
                // DBNull until EraseData fills them.
                m_table.Rows.Add(new object[] { order, System.DBNull.Value, (System.UInt16)0 });
            }

            // 行数（データグリッドの RowCount プロパティを設定するとき、DB Null が含まれているとエラーになる不具合回避）
            m_grid.RowCount = m_table.Rows.Count;
        }

        /// <summary>データ削除</summary>
        private void EraseData()
        {
            // Resets all 16 slots to an empty state (ROW DBNull, VALID 0, empty texts, SRV_ID 0)
            // while keeping order = slot + 1, so servers no longer listed, such as deleted ones,
            // vanish from the grid. It needs the 16 rows made by CreateData.
            for (int iRow = 0; iRow < 16; iRow++)
            {
                System.UInt16 order = (System.UInt16)(iRow + 1);

                DataRow targetRow = m_table.Rows[iRow];

                // The array order follows the columns added in InitializeGrid; a change there must
                // be mirrored here and in DataToView.
                targetRow.ItemArray = new object[] { order,
                                                     System.DBNull.Value,
                                                     (System.UInt16)0,
                                                     string.Empty,
                                                     string.Empty,
                                                     (System.UInt16)0,
                                                     string.Empty,
                                                     string.Empty,
                                                     (System.UInt16)0 };
            }
        }

        /// <summary>表示データ</summary>
        private void DataToView()
        {
            // オーダー順に表示
            EraseData();

            // BL「サーバ一覧画面」クラス
            ServerListFormIF.GetData(out m_dataSet);
            // m_dataSet is kept so that changes written through the ROW references can be passed
            // back by ViewToData.
            DataTable servers = m_dataSet.Tables["SERVERS_LIST"];

            // 使用するサーバ情報を表示
            foreach (DataRow row in servers.Rows)
            {
                // 削除フラグ
                ushort delFlag = (System.UInt16)row["DLT_FG"];

                // Rows with a nonzero DLT_FG are skipped and their slots stay as EraseData left
                // them.
                if (0 == delFlag)
                {
                    // ODR is 1-based: ODR 5 fills m_table.Rows[4]. An ODR outside 1–16 would index
                    // past the 16 slots and throw.
                    int iRowTarget = (ushort)row["ODR"] - 1;
                    DataRow targetRow = m_table.Rows[iRowTarget];

                    // VALID is 1 for filled slots and 0 for empty ones; it is passed to the
                    // header-click sort. The source row itself goes into ROW so that later deletes
                    // and moves can write straight into it.
                    targetRow.ItemArray = new object[] { row["ODR"],
                                                         row,
                                                         (System.UInt16)1,  // データグリッド用
                                                         row["SRV_NM"],
                                                         row["CMMNT"],
                                                         row["SRV_TYP_CD"],
                                                         MakeAccessTypeText(row),  // 下記コードを編集して返す
                                                         row["IP_ADDR"],
                                                         row["SRV_ID"] };
                }
            }

            // 行ヘッダー文字列の準備
            SetRowHeader();

            // ボタンの有効・無効設定
            m_buttonEdit.Enabled = CanEditRow();
            m_buttonDelete.Enabled = CanDeleteRow();
            m_buttonUp.Enabled = m_gridAssist.CanUpRow();
            m_buttonDown.Enabled = m_gridAssist.CanDownRow();

            // 表示データの更新を通知
            m_grid.Invalidate();
        }

        /// <summary>テーブル更新</summary>
        private void ViewToData()
        {
            // Sends the whole dataset back, including every change made through ROW references
            // since the last GetData.
            ServerListFormIF.SetData(m_dataSet);
        }

        /// <summary>ページ退場可否を返す</summary>
        /// <param name="pageData">ページデータ</param>
        /// <returns>ページ退場可否</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            // Always true; deletes and moves are already sent with ViewToData when they are made.
            return true;
        }

        /// <summary>ページ退場</summary>
        /// <param name="pageData">ページデータ</param>
        public override void LeavePage(PageData pageData)
        {
        }

        #endregion ページ遷移

        #region ［各種処理］

        #region ［戻る］ボタン

        /// <summary>ホーム呼出</summary>
        private void ChangePageHome()
        {
            // Esc and the home button both lead here and open the home page with order 1.
            PageData pageData = new PageData(PageCategory.Home, (ushort)1);

            ChangePage(pageData);
        }

        /// <summary>［戻る］ボタン：クリック押下時</summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void ClickButtonHome(object sender, EventArgs e)
        {
            ChangePageHome();
        }

        /// <summary>［Esc］キー押下（親フォーム通知）</summary>
        public override void ParentKeyDownEsc()
        {
            ChangePageHome();
        }

        #endregion［戻る］ボタン

        #region ［編集］ボタン

        /// <summary>［編集］ボタン：クリック押下時</summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void ClickButtonEdit(object sender, EventArgs e)
        {
            EditRow();
        }

        /// <summary>行の編集</summary>
        private void EditRow()
        {
            // Shared by the edit button, the Enter key, double-click and the context menu; it does
            // nothing unless exactly one row is selected.
            bool canEdit = CanEditRow();

            if (canEdit)
            {
                DoEditRow();
            }
        }

        /// <summary>行の編集可否を返す</summary>
        /// <returns>編集可否</returns>
        private bool CanEditRow()
        {
            // With FullRowSelect, SelectedRows counts whole rows; zero or several selected rows
            // disable editing. Empty slots are not excluded here.
            bool canEdit = true;

            // 選択行の数
            if (1 != m_grid.SelectedRows.Count)
            {
                canEdit = false;
            }

            return canEdit;
        }

        /// <summary>行の編集実行</summary>
        private void DoEditRow()
        {
            // 選択行
            DataGridViewRow selectedRow = m_grid.SelectedRows[0];

            // ビューのインデックスに対応する DataRowView
            DataRowView targetRowView = m_view[selectedRow.Index];

            // テーブルの行
            DataRow targetRow = targetRowView.Row;

            // アクセスサーバ ID／オーダー
            ushort srvID = (ushort)targetRow["SRV_ID"];
            // Both values come from the slot behind the selected grid row via m_view, so they are
            // right even after a header-click sort. For an empty slot SRV_ID is 0.
            ushort order = (ushort)targetRow["ODR"];

            // アクセスサーバ設定
            using (AccessServerSettingForm frm = new AccessServerSettingForm())
            {
                // 設定したいデータ
                frm.ID = srvID;
                // After OK the list is reloaded from the server list, the same order is
                // reselected, and a page change with reason Update is raised.
                frm.Order = order;

                // ダイアログを表示
                DialogResult result = frm.ShowDialogEx(this);

                // OK のとき
                if (DialogResult.OK == result)
                {
                    // 表示データ
                    DataToView();

                    // 現在選択セルの変更
                    ChangeCurrentCell(order);

                    // ページ遷移イベント
                    DoChangePage(order, PageReason.Update);
                }
            }
        }

        #endregion ［編集］ボタン

        #region ［削除］ボタン

        /// <summary>［削除］ボタン：クリック押下時</summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void ClickButtonDelete(object sender, EventArgs e)
        {
            DeleteRow();
        }

        /// <summary>行の削除</summary>
        private void DeleteRow()
        {
            // 削除可能か
            bool canDelete = CanDeleteRow();

            // Deletion runs in three steps: at least one row must be selected, PrepareDeleteRow
            // filters the rows and checks their use, and DoDeleteRow asks for confirmation.
            if (canDelete)
            {
                // 削除対象の行（複数）
                List<DataRow> deletingRows = null;

                // ユーザーの行削除操作の準備（入力チェック）
                bool prepared = PrepareDeleteRow(out deletingRows);

                // False when only empty slots were selected or when the usage check refused; in
                // both cases nothing is asked or changed.
                if (prepared)
                {
                    // ユーザーの行削除操作の実行
                    DoDeleteRow(deletingRows);
                }
            }
        }

        /// <summary>行の削除可否を返す</summary>
        /// <returns>削除可否</returns>
        private bool CanDeleteRow()
        {
            // Unlike edit, several rows may be selected; empty slots are filtered out later in
            // PrepareDeleteRow.
            bool canDelete = true;

            // グリッドで選択した行が存在しないとき
            if (m_grid.SelectedRows.Count < 1)
            {
                canDelete = false;
            }

            return canDelete;
        }

        /// <summary>行の削除準備</summary>
        /// <param name="deletingRows">削除対象の行（複数）</param>
        /// <returns>行の削除準備完了可否</returns>
        private bool PrepareDeleteRow(out List<DataRow> deletingRows)
        {
            // The list is always created, so callers get an empty list rather than null when
            // nothing can be deleted.
            deletingRows = new List<DataRow>();

            // グリッドで選択した行（DataGridViewRow）の相対行番号を格納
            SortedSet<int> iRows = new SortedSet<int>();

            // SortedSet removes duplicates and sorts the indexes ascending, so rows are checked
            // from the top of the grid down.
            foreach (DataGridViewRow row in m_grid.SelectedRows)
            {
                iRows.Add(row.Index);
            }

            // アクセスサーバ ID
            List<System.UInt16> listSrvID = new List<System.UInt16>();

            // Each grid index goes through m_view to reach the slot row, which keeps the mapping
            // right when the grid is sorted.
            foreach (int iRow in iRows)
            {
                // ビューのインデックスに対応する DataRowView
                DataRowView targetRowView = m_view[iRow];

                // テーブルの行
                DataRow targetRow = targetRowView.Row;

                // アクセスサーバ ID
                ushort srvID = (ushort)targetRow["SRV_ID"];

                // Empty slots have SRV_ID 0 and are skipped; selecting grid rows 2 and 5 with
                // servers plus an empty row 9 yields two IDs and two rows.
                if (0 < srvID)
                {
                    // リストに追加する
                    listSrvID.Add(srvID);

                    // 削除対象に追加する
                    deletingRows.Add(targetRow);
                }
            }

            // 削除する行が存在するとき
            if (0 < deletingRows.Count)
            {
                // 削除対象のアクセスサーバ ID の一覧
                ushort[] target = listSrvID.ToArray();

                // 使用中のアクセスサーバが含まれているかチェック
                DataSet dataSet;
                // The business layer decides whether any of these servers is in use; on refusal
                // dataSet carries the details shown in the error.
                bool ok = ServerListFormIF.CheckServerDelete(target, out dataSet);

                // 削除不可を通知（エラーメッセージ表示）
                if (!ok)
                {
                    string caption = Msg.AccessServerSummaryControl_CannotDelete;
                    MessageHelper.ShowError(this, dataSet, caption);

                    // If any selected server is refused, none of the selection is deleted.
                    deletingRows.Clear();
                }
            }

            // True only when at least one filled slot passed the check.
            return 0 < deletingRows.Count;
        }

        /// <summary>行の削除実行</summary>
        /// <param name="deletingRows">削除対象の行（複数）</param>
        private void DoDeleteRow(List<DataRow> deletingRows)
        {
            // 確認メッセージ
            string text = Msg.AccessServerSummaryControl_ConfirmDelete;

            // 「OK」ボタンを選択したか
            DialogResult result = MessageHelper.ShowConfirm(this, text, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

            // The default button is Cancel (Button2), so pressing Enter at the prompt deletes
            // nothing.
            if (DialogResult.OK == result)
            {
                // 削除対象の行
                foreach (DataRow targetRow in deletingRows)
                {
                    // 削除フラグ
                    DataRow dataRow = (DataRow)targetRow["ROW"];
                    // Rows are flagged in the source dataset rather than removed; DataToView later
                    // shows only rows whose DLT_FG is 0.
                    dataRow["DLT_FG"] = 1m;
                }

                // テーブル更新
                ViewToData();

                // 表示データ
                DataToView();

                // 選択中のオーダー
                ushort order = GetSelectedOrder();

                // ページ遷移イベント
                DoChangePage(order, PageReason.Update);
            }
        }

        #endregion ［削除］ボタン

        #region ［追加コピー］ボタン

        /// <summary>行の複写</summary>
        private void CopyRow()
        {
            bool canCopy = CanCopyRow();

            if (canCopy)
            {
                DoCopyRow();
            }
        }

        /// <summary>行の複写可否を返す</summary>
        /// <returns>複写可否</returns>
        private bool CanCopyRow()
        {
            // Copying needs exactly one selected row that holds a server.
            bool canCopy = true;

            if (1 != m_grid.SelectedRows.Count)
            {
                canCopy = false;
            }
            else
            {
                DataGridViewRow selectedRow = m_grid.SelectedRows[0];

                DataRowView targetRowView = m_view[selectedRow.Index];

                DataRow targetRow = targetRowView.Row;

                ushort srvID = targetRow.Field<System.UInt16>("SRV_ID");

                // SRV_ID is unsigned, so this holds only for 0, the value of an empty slot.
                if (0 >= srvID)
                {
                    canCopy = false;
                }
            }

            return canCopy;
        }

        /// <summary>
        /// Copies the selected server through AccessServerEditor; AddCopy returns the new copy's
        /// order in order, which is then selected and reported as the page order.
        /// </summary>
        private void DoCopyRow()
        {
            AccessServerEditor editor = new AccessServerEditor(this);

            // 複写後のオーダー
            ushort order = 0;

            // Stays true when every AddCopy succeeds; a failure stops the loop and skips the
            // refresh. The loop visits each selected row, but CanCopyRow lets this run only with
            // one.
            bool copied = true;

            // 選択行すべて
            foreach (DataGridViewRow selectedRow in m_grid.SelectedRows)
            {
                // ビューのインデックスに対応する DataRowView
                DataRowView targetRowView = m_view[selectedRow.Index];

                // テーブルの行
                DataRow targetRow = targetRowView.Row;

                // 行の複写
                if (!editor.AddCopy((System.UInt16)targetRow["ODR"], out order))
                {
                    copied = false;

                    break;
                }
            }

            // 複写済みのとき
            if (copied)
            {
                // 表示データ
                DataToView();

                // 現在選択セルの変更
                ChangeCurrentCell(order);

                // ページ遷移イベント
                DoChangePage(order, PageReason.Update);
            }
        }

        #endregion ［追加コピー］ボタン

        #region ［上へ］ボタン／［下へ］ボタン

        /// <summary>オーダー交換</summary>
        /// <param name="row1">行1のデータ</param>
        /// <param name="row2">行2のデータ</param>
        private void SwapRow(DataRow row1, DataRow row2)
        {
            // Each row takes the other's cells while keeping its own ODR, so order numbers stay
            // fixed to slots and the contents move. Example: slot 2 holds server B and slot 3
            // server A; after the swap slot 2 holds A with ODR 2 and slot 3 holds B with ODR 3.
            object[] tmpRow1 = (object[])row2.ItemArray.Clone();
            object[] tmpRow2 = (object[])row1.ItemArray.Clone();

            // オーダーは交換しない
            tmpRow1[0] = row1.ItemArray[0];
            tmpRow2[0] = row2.ItemArray[0];

            // Assigning ItemArray writes all columns at once, including ROW, so each slot now
            // references the other source row; SetUpDownData then copies the slot orders into
            // those source rows.
            row1.ItemArray = tmpRow1;
            row2.ItemArray = tmpRow2;
        }

        /// <summary>［上へ］ボタン：クリック押下時</summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void ClickButtonUp(object sender, EventArgs e)
        {
            // 選択行変更の通知を無視
            m_ignoreSelectionChanged = true;

            // グリッドアシスト側でドキュメントビューの行移動を実行
            m_gridAssist.UpRow();

            // 選択行変更の通知を無視を解除
            m_ignoreSelectionChanged = false;

            // 現在選択している行（ドキュメントビューの行も含まれている）の情報を、テーブル側に設定する
            SetUpDownData();

            // ボタンの有効・無効設定
            m_buttonEdit.Enabled = CanEditRow();
            // The move changes the selected slot and its neighbours, so every button state is
            // recomputed after SetUpDownData.
            m_buttonDelete.Enabled = CanDeleteRow();
            m_buttonUp.Enabled = m_gridAssist.CanUpRow();
            m_buttonDown.Enabled = m_gridAssist.CanDownRow();

            // 選択中のオーダー
            ushort order = GetSelectedOrder();

            // ページ遷移イベント
            DoChangePage(order, PageReason.Update);
        }

        /// <summary>［下へ］ボタン：クリック押下時</summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void ClickButtonDown(object sender, EventArgs e)
        {
            // 選択行変更の通知を無視
            m_ignoreSelectionChanged = true;

            // グリッドアシスト側でドキュメントビューの行移動を実行
            m_gridAssist.DownRow();

            // 選択行変更の通知を無視を解除
            m_ignoreSelectionChanged = false;

            // 現在選択している行（ドキュメントビューの行も含まれている）の情報を、テーブル側に設定する
            SetUpDownData();

            // ボタンの有効・無効設定
            m_buttonEdit.Enabled = CanEditRow();
            // Same sequence as the up button in the other direction: the move runs with selection
            // notifications muted, slot orders are written to the source rows and saved, and the
            // new selected order is reported with reason Update.
            m_buttonDelete.Enabled = CanDeleteRow();
            m_buttonUp.Enabled = m_gridAssist.CanUpRow();
            m_buttonDown.Enabled = m_gridAssist.CanDownRow();

            // 選択中のオーダー
            ushort order = GetSelectedOrder();

            // ページ遷移イベント
            DoChangePage(order, PageReason.Update);
        }

        /// <summary>
        ///     オーダーが入れ替わった行（内部テーブル側）に対し、
        ///     オーダーのみを入れ替えて保存する。
        ///     それ以外のプロパティは元からオーダーを保持していない。
        /// </summary>
        private void SetUpDownData()
        {
            // テーブルの行数だけ繰り返し処理する
            foreach (DataRow row in m_table.Rows)
            {
                // private DataRow（ビューの行に対応する、内部テーブルの行への参照）
                // 未使用行は参照が null のまま
                if (DBNull.Value != row["ROW"])
                {
                    // 元テーブル側の行
                    DataRow target = (DataRow)row["ROW"];

                    // オーダー
                    target["ODR"] = row["ODR"];
                }
            }

            // 内部テーブルのデータ更新
            ViewToData();
        }

        #endregion［上へ］ボタン／［下へ］ボタン

        #region ［グリッドコントロール］

        /// <summary>グリッド：セルの内容について、値を求める必要が生じたときのイベント</summary>
        /// <param name="sender">Object</param>
        /// <param name="e">DataGridViewCellValueEventArgs</param>
        private void CellValueNeededGrid(object sender, DataGridViewCellValueEventArgs e)
        {
            // e.RowIndex is a grid row index; going through m_view applies the current sort, so
            // grid row 0 shows the first row of the sorted view, not necessarily slot 1.
            DataRowView rowView = m_view[e.RowIndex];

            DataRow row = rowView.Row;

            // The column's DataPropertyName from InitializeGrid selects the table column; the
            // server name column, for instance, reads SRV_NM.
            e.Value = row[m_grid.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// Builds the access type text for one server list row: empty for SRV_ID 0, the service or
        /// direct text for server type 1 with access type 1 or 2, empty for any other access type
        /// on type 1, and the none text for every other server type.
        /// </summary>
        private string MakeAccessTypeText(DataRow row)
        {
            string text = string.Empty;

            // サーバ ID の存在有無
            ushort srvID = (ushort)row["SRV_ID"];

            if (0 < srvID)
            {
                // サーバ種別
                ushort serverType = (ushort)row["SRV_TYP_CD"];

                // 種別が Access-C のとき
                if (1 == serverType)
                {
                    // アクセス種別
                    ushort accessType = (ushort)row["ACS_TYP_CD"];

                    // Example: SRV_TYP_CD 1 with ACS_TYP_CD 2 gives the direct text; ACS_TYP_CD 3
                    // falls to default and leaves the text empty.
                    switch (accessType)
                    {
                        case 1:     // サービス
                            text = Res.CommonDefine_AccessType_Service;
                            break;
                        case 2:      // 直接
                            text = Res.CommonDefine_AccessType_Direct;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // Server types other than 1 carry no access type and show the none text.
                    text = Res.CommonDefine_AccessType_None;
                }
            }

            return text;
        }

        /// <summary>グリッド：クリック時</summary>
        /// <param name="sender">Object</param>
        /// <param name="e">DataGridViewCellMouseEventArgs</param>
        private void ColumnHeaderMouseClickGrid(object sender, DataGridViewCellMouseEventArgs e)
        {
            // クリックされた列
            DataGridViewColumn column = m_grid.Columns[e.ColumnIndex];

            // 列ヘッダーマウスクリック
            m_gridAssist.Sort(column, m_columnValid, ListSortDirection.Descending, m_columnOrder);

            // 行ヘッダー文字列の準備
            SetRowHeader();

            // ボタンの有効・無効設定
            m_buttonEdit.Enabled = CanEditRow();
            // The sort reorders m_view, which changes both the row headers and the neighbours seen
            // by CanUpRow and CanDownRow, so both are refreshed here. The valid column,
            // descending, and the order column are passed with the clicked column.
            m_buttonDelete.Enabled = CanDeleteRow();
            m_buttonUp.Enabled = m_gridAssist.CanUpRow();
            m_buttonDown.Enabled = m_gridAssist.CanDownRow();
        }
        /// <summary>行ヘッダー文字列の準備</summary>
        private void SetRowHeader()
        {
            // Header text is the slot order right-aligned in four characters, so order 7 gives "
            // 7". Cells[0] is the hidden order column, so headers keep showing slot numbers after
            // a sort.
            for (int iRow = 0; iRow < m_grid.Rows.Count; iRow++)
            {
                // 行ヘッダーの文字を作成
                m_grid.Rows[iRow].HeaderCell.Value = string.Format("{0,4}", (ushort)m_grid.Rows[iRow].Cells[0].Value);
            }
        }

        /// <summary>選択した行の変更：選択行の通知</summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void SelectionChangedGrid(object sender, EventArgs e)
        {
            // 選択行変更の通知を無視
            if (!m_ignoreSelectionChanged)
            {
                // ボタンの有効・無効設定
                m_buttonEdit.Enabled = CanEditRow();
                // Reached only for user-driven changes; when the selected order differs from the
                // last reported one, a page change with reason None is raised, and None does not
                // make DoEnterPage reload.
                m_buttonDelete.Enabled = CanDeleteRow();
                m_buttonUp.Enabled = m_gridAssist.CanUpRow();
                m_buttonDown.Enabled = m_gridAssist.CanDownRow();

                // ページ遷移中ではないとき
                if (!m_pageChanging)
                {
                    // 選択中のオーダー
                    ushort orderSelected = GetSelectedOrder();

                    // 選択中のオーダーとページ遷移時のオーダーが異なるとき
                    if (m_selectedOrder != orderSelected)
                    {
                        // ページ遷移イベント
                        DoChangePage(orderSelected, PageReason.None);
                    }
                }
            }
        }

        /// <summary>選択中のオーダー</summary>
        /// <returns>オーダー</returns>
        private ushort GetSelectedOrder()
        {
            // Returns 0 unless exactly one row is selected; orders start at 1, so 0 means no
            // single selection.
            ushort order = 0;

            // 行が選択されているとき
            if (1 == m_grid.SelectedRows.Count)
            {
                DataGridViewRow selectedRow = m_grid.SelectedRows[0];

                // The view index maps the grid row to its slot regardless of the current sort.
                DataRowView targetRowView = m_view[selectedRow.Index];

                DataRow targetRow = targetRowView.Row;

                order = targetRow.Field<System.UInt16>("ODR");
            }

            // 選択が無いとき 0 になる
            return order;
        }

        /// <summary>ページ遷移イベント</summary>
        /// <param name="order">オーダー</param>
        /// <param name="pageReason">ページ遷移理由</param>
        private void DoChangePage(ushort order, PageReason pageReason)
        {
            // ページ遷移中
            m_pageChanging = true;

            // ページデータ
            PageData pageData = new PageData(PageCategory.AccessServerSummary, order);
            {
                // 直後にページ遷移イベントが発生した場合のページ遷移理由
                pageData.Reason = pageReason;
            }

            // ページ遷移イベント
            ChangePage(pageData);

            // 選択中のオーダー
            m_selectedOrder = pageData.Order;

            // ページ遷移終了
            m_pageChanging = false;
        }

        /// <summary>グリッド：入場</summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void EnterGrid(object sender, EventArgs e)
        {
            // When focus enters the grid and the selection differs from the order the page was
            // last entered with, the current selection is reported again so the page data matches
            // what is shown.
            if (m_selectedOrder != m_requestedOrder)
            {
                // ページ遷移イベント
                DoChangePage(m_selectedOrder, PageReason.None);
            }
        }

        /// <summary>グリッド：キー押下</summary>
        /// <param name="sender">Object</param>
        /// <param name="e">KeyEventArgs</param>
        private void KeyDownGrid(object sender, KeyEventArgs e)
        {
            // Delete returns at once; Enter opens the editor for a single selected row; all other
            // keys are left to the grid.
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    DeleteRow();
                    return;

                case Keys.Return:
                    EditRow();
                    break;

                default:
                    break;
            }
        }

        /// <summary>セルマウス押下</summary>
        /// <param name="sender">Object</param>
        /// <param name="e">イベントデータ</param>
        private void CellMouseDownGrid(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Right-clicking an unselected row first moves the current cell there so the context
            // menu acts on that row; right-clicking inside an existing selection keeps it,
            // allowing a multi-row delete.
            if (MouseButtons.Right == e.Button)
            {
                // 位置が有効か／行が未選択か
                if (0 <= e.ColumnIndex && 0 <= e.RowIndex && !m_grid.Rows[e.RowIndex].Selected)
                {
                    // 現在選択セルを設定
                    m_grid.CurrentCell = m_grid[e.ColumnIndex, e.RowIndex];
                }
            }
        }

        /// <summary>セルマウスダブルクリック</summary>
        /// <param name="sender">Object</param>
        /// <param name="e">イベントデータ</param>
        private void CellMouseDoubleClickGrid(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Editing starts only on a cell of a row that is already selected; headers give index
            // -1 and are ignored.
            if (MouseButtons.Left == e.Button)
            {
                // 位置が有効か／行が選択済みか
                if (0 <= e.ColumnIndex && 0 <= e.RowIndex && m_grid.Rows[e.RowIndex].Selected)
                {
                    // 編集
                    EditRow();
                }
            }
        }

        /// <summary>グリッド：セル右クリック時にコンテキストメニューを要求したタイミング</summary>
        /// <param name="sender">Object</param>
        /// <param name="e">DataGridViewCellContextMenuStripNeededEventArgs</param>
        private void CellContextMenuStripNeededGrid(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // 行ヘッダー以外の行
            if (0 <= e.RowIndex)
            {
                // コンテキストメニュー
                e.ContextMenuStrip = m_menu;
            }
        }

        #endregion［グリッドコントロール］

        #region ［右クリックメニュー］

        /// <summary>右クリックメニュー：オープン時</summary>
        /// <param name="sender">Object</param>
        /// <param name="e">CancelEventArgs</param>
        private void OpeningMenu(object sender, CancelEventArgs e)
        {
            // Items are enabled from the current selection each time the menu opens; copy and
            // connection test also require a row that holds a server.
            m_menuEdit.Enabled = CanEditRow();
            m_menuDelete.Enabled = CanDeleteRow();
            m_menuAddCopy.Enabled = CanCopyRow();
            m_menuCommuTest.Enabled = CanCommuTestRow();
        }

        /// <summary>［編集］メニュー：クリック時</summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void ClickMenuEdit(object sender, EventArgs e)
        {
            EditRow();
        }

        /// <summary>［削除］メニュー：クリック時</summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void ClickMenuDelete(object sender, EventArgs e)
        {
            DeleteRow();
        }

        /// <summary>［追加コピー］メニュー：クリック時</summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void ClickMenuAddCopy(object sender, EventArgs e)
        {
            CopyRow();
        }

        /// <summary>［疎通確認］メニュー：クリック時</summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void ClickMenuCommuTest(object sender, EventArgs e)
        {
            CommuTestRow();
        }

        /// <summary>行の疎通確認（開始）</summary>
        private void CommuTestRow()
        {
            bool canCommuTest = CanCommuTestRow();

            if (canCommuTest)
            {
                DoCommuTestRow();
            }
        }

        /// <summary>行の疎通確認可否を返す</summary>
        /// <returns>疎通確認（開始）可否</returns>
        private bool CanCommuTestRow()
        {
            // Same rule as copy: exactly one selected row with a nonzero SRV_ID.
            bool canCommuTest = true;

            if (1 != m_grid.SelectedRows.Count)
            {
                canCommuTest = false;
            }
            else
            {
                DataGridViewRow selectedRow = m_grid.SelectedRows[0];

                DataRowView targetRowView = m_view[selectedRow.Index];

                DataRow targetRow = targetRowView.Row;

                ushort srvID = targetRow.Field<System.UInt16>("SRV_ID");

                if (0 >= srvID)
                {
                    canCommuTest = false;
                }
            }

            return canCommuTest;
        }

        /// <summary>行の疎通確認</summary>
        private void DoCommuTestRow()
        {
            // 選択行
            DataGridViewRow selectedRow = m_grid.SelectedRows[0];

            // ビューのインデックスに対応する DataRowView
            DataRowView targetRowView = m_view[selectedRow.Index];

            // テーブルの行
            DataRow targetRow = targetRowView.Row;

            // アクセスサーバ ID
            ushort srvID = targetRow.Field<ushort>("SRV_ID");
            // Repeats the SRV_ID check of CanCommuTestRow, so an empty slot never starts a test.
            if (0 < srvID)
            {
                // アクセスサーバ名
                string srvNM = targetRow.Field<string>("SRV_NM");

                // IP アドレス
                string ipAddr = targetRow.Field<string>("IP_ADDR");

                // The call object is disposed as soon as the test call returns.
                using (OnlineActionCall call = new OnlineActionCall(this))
                {
                    // アクセスコール
                    call.serverCommuTest(srvID, srvNM);
                }
            }
        }
        #endregion［右クリックメニュー］

        #endregion ［各種処理］

        #region デザイナー

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the context menu, so disposing it releases the menu with the
            // control.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>コントロールの初期化</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_buttonHome = new CustomButton();
            this.m_labelIcon = new Label();
            this.m_labelTitle = new Label();
            this.m_labelSection = new GroupTitleLabel();
            this.m_labelCaption = new Label();
            this.m_buttonEdit = new Button();
            this.m_buttonDelete = new Button();
            this.m_buttonUp = new Button();
            this.m_buttonDown = new Button();
            this.m_grid = new CustomDataGridView();
            this.m_menu = new ContextMenuStrip(this.components);
            this.m_menuEdit = new ToolStripMenuItem();
            this.m_menuDelete = new ToolStripMenuItem();
            this.m_menuAddCopy = new ToolStripMenuItem();
            this.m_menuCommuTest = new ToolStripMenuItem();
            this.m_columnOrder = new DataGridViewTextBoxColumn();
            this.m_columnValid = new DataGridViewTextBoxColumn();
            this.m_columnAccessServerName = new DataGridViewTextBoxColumn();
            this.m_columnComment = new DataGridViewTextBoxColumn();
            this.m_columnServerType = new DataGridViewComboBoxColumn();
            this.m_columnAccessType = new DataGridViewTextBoxColumn();
            this.m_columnIPAddress = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).BeginInit();
            this.m_menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonHome
            // 
            this.m_buttonHome.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.m_buttonHome.Image = Icon.Home_32;
            this.m_buttonHome.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_buttonHome.Location = new System.Drawing.Point(620, 10);
            this.m_buttonHome.Name = "m_buttonHome";
            this.m_buttonHome.Size = new System.Drawing.Size(120, 40);
            this.m_buttonHome.TabIndex = 6;
            this.m_buttonHome.Click += new System.EventHandler(this.ClickButtonHome);
            // 
            // m_labelIcon
            // 
            this.m_labelIcon.Image = Icon.AccessServer_32;
            this.m_labelIcon.Location = new System.Drawing.Point(10, 10);
            this.m_labelIcon.Name = "m_labelIcon";
            this.m_labelIcon.Size = new System.Drawing.Size(40, 40);
            this.m_labelIcon.TabIndex = 0;
            // 
            // m_labelTitle
            // 
            this.m_labelTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_labelTitle.Location = new System.Drawing.Point(60, 10);
            this.m_labelTitle.Name = "m_labelTitle";
            this.m_labelTitle.Size = new System.Drawing.Size(550, 40);
            this.m_labelTitle.TabIndex = 0;
            this.m_labelTitle.Text = "XXXXXXXX";
            this.m_labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelSection
            // 
            this.m_labelSection.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_labelSection.GroupTitleKind = GroupTitleKind.Necessary;
            this.m_labelSection.Location = new System.Drawing.Point(10, 60);
            this.m_labelSection.Name = "m_labelSection";
            this.m_labelSection.Size = new System.Drawing.Size(730, 20);
            this.m_labelSection.TabIndex = 0;
            this.m_labelSection.Text = "XXXXXXXX";
            this.m_labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaption
            // 
            this.m_labelCaption.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_labelCaption.Location = new System.Drawing.Point(10, 90);
            this.m_labelCaption.Name = "m_labelCaption";
            this.m_labelCaption.Size = new System.Drawing.Size(730, 30);
            this.m_labelCaption.TabIndex = 0;
            this.m_labelCaption.Text = "XXXXXXXX\r\nXXXXXXXX";
            // 
            // m_buttonEdit
            // 
            this.m_buttonEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_buttonEdit.Location = new System.Drawing.Point(10, 550);
            this.m_buttonEdit.Name = "m_buttonEdit";
            this.m_buttonEdit.Size = new System.Drawing.Size(100, 40);
            this.m_buttonEdit.TabIndex = 2;
            this.m_buttonEdit.Click += new System.EventHandler(this.ClickButtonEdit);
            // 
            // m_buttonDelete
            // 
            this.m_buttonDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.m_buttonDelete.Location = new System.Drawing.Point(120, 550);
            this.m_buttonDelete.Name = "m_buttonDelete";
            this.m_buttonDelete.Size = new System.Drawing.Size(100, 40);
            this.m_buttonDelete.TabIndex = 3;
            this.m_buttonDelete.Click += new System.EventHandler(this.ClickButtonDelete);
            // 
            // m_buttonUp
            // 
            this.m_buttonUp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_buttonUp.Image = Icon.ArrowUp_32;
            this.m_buttonUp.Location = new System.Drawing.Point(650, 550);
            this.m_buttonUp.Name = "m_buttonUp";
            this.m_buttonUp.Size = new System.Drawing.Size(40, 40);
            this.m_buttonUp.TabIndex = 4;
            this.m_buttonUp.Click += new System.EventHandler(this.ClickButtonUp);
            // 
            // m_buttonDown
            // 
            this.m_buttonDown.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_buttonDown.Image = Icon.ArrowDown_32;
            this.m_buttonDown.Location = new System.Drawing.Point(700, 550);
            this.m_buttonDown.Name = "m_buttonDown";
            this.m_buttonDown.Size = new System.Drawing.Size(40, 40);
            this.m_buttonDown.TabIndex = 5;
            this.m_buttonDown.Click += new System.EventHandler(this.ClickButtonDown);
            // 
            // m_grid
            // 
            this.m_grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_grid.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_grid.ColumnHeadersHeight = 20;
            this.m_grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_grid.Columns.AddRange(new DataGridViewColumn[] {
                this.m_columnOrder,
                this.m_columnValid,
                this.m_columnAccessServerName,
                this.m_columnComment,
                this.m_columnServerType,
                this.m_columnAccessType,
                this.m_columnIPAddress});
            this.m_grid.Location = new System.Drawing.Point(10, 130);
            this.m_grid.Name = "m_grid";
            this.m_grid.ReadOnly = true;
            this.m_grid.RowHeadersWidth = 60;
            this.m_grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_grid.RowTemplate.Height = 20;
            this.m_grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_grid.Size = new System.Drawing.Size(730, 410);
            this.m_grid.TabIndex = 1;
            this.m_grid.VirtualMode = true;
            this.m_grid.CellContextMenuStripNeeded += new DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGrid);
            this.m_grid.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.CellMouseDoubleClickGrid);
            this.m_grid.CellMouseDown += new DataGridViewCellMouseEventHandler(this.CellMouseDownGrid);
            this.m_grid.CellValueNeeded += new DataGridViewCellValueEventHandler(this.CellValueNeededGrid);
            this.m_grid.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(this.ColumnHeaderMouseClickGrid);
            this.m_grid.SelectionChanged += new System.EventHandler(this.SelectionChangedGrid);
            this.m_grid.Enter += new System.EventHandler(this.EnterGrid);
            this.m_grid.KeyDown += new KeyEventHandler(this.KeyDownGrid);
            // 
            // m_menu
            // 
            this.m_menu.Items.AddRange(new ToolStripItem[] {
                this.m_menuEdit,
                this.m_menuDelete,
                this.m_menuAddCopy,
                this.m_menuCommuTest});
            this.m_menu.Name = "m_menu";
            this.m_menu.Size = new System.Drawing.Size(153, 92);
            this.m_menu.Opening += new CancelEventHandler(this.OpeningMenu);
            // 
            // m_menuEdit
            // 
            this.m_menuEdit.Name = "m_menuEdit";
            this.m_menuEdit.Size = new System.Drawing.Size(152, 22);
            this.m_menuEdit.Click += new System.EventHandler(this.ClickMenuEdit);
            // 
            // m_menuDelete
            // 
            this.m_menuDelete.Name = "m_menuDelete";
            this.m_menuDelete.Size = new System.Drawing.Size(152, 22);
            this.m_menuDelete.Click += new System.EventHandler(this.ClickMenuDelete);
            // 
            // m_menuAddCopy
            // 
            this.m_menuAddCopy.Name = "m_menuAddCopy";
            this.m_menuAddCopy.Size = new System.Drawing.Size(152, 22);
            this.m_menuAddCopy.Click += new System.EventHandler(this.ClickMenuAddCopy);
            // 
            // m_menuCommuTest
            // 
            this.m_menuCommuTest.Name = "m_menuCommuTest";
            this.m_menuCommuTest.Size = new System.Drawing.Size(155, 22);
            this.m_menuCommuTest.Click += new System.EventHandler(this.ClickMenuCommuTest);
            // 
            // m_columnOrder
            // 
            this.m_columnOrder.Frozen = true;
            this.m_columnOrder.HeaderText = "XX";
            this.m_columnOrder.Name = "m_columnOrder";
            this.m_columnOrder.ReadOnly = true;
            this.m_columnOrder.Visible = false;
            // 
            // m_columnValid
            // 
            this.m_columnValid.Frozen = true;
            this.m_columnValid.HeaderText = "XX";
            this.m_columnValid.Name = "m_columnValid";
            this.m_columnValid.ReadOnly = true;
            this.m_columnValid.Visible = false;
            // 
            // m_columnAccessServerName
            // 
            this.m_columnAccessServerName.Frozen = true;
            this.m_columnAccessServerName.HeaderText = "XX";
            this.m_columnAccessServerName.Name = "m_columnAccessServerName";
            this.m_columnAccessServerName.ReadOnly = true;
            this.m_columnAccessServerName.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.m_columnAccessServerName.Width = 200;
            // 
            // m_columnComment
            // 
            this.m_columnComment.HeaderText = "XX";
            this.m_columnComment.Name = "m_columnComment";
            this.m_columnComment.ReadOnly = true;
            this.m_columnComment.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.m_columnComment.Width = 200;
            // 
            // m_columnServerType
            // 
            this.m_columnServerType.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnServerType.HeaderText = "XX";
            this.m_columnServerType.Name = "m_columnServerType";
            this.m_columnServerType.ReadOnly = true;
            this.m_columnServerType.Resizable = DataGridViewTriState.True;
            this.m_columnServerType.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.m_columnServerType.Width = 150;
            // 
            // m_columnAccessType
            // 
            this.m_columnAccessType.HeaderText = "XX";
            this.m_columnAccessType.Name = "m_columnAccessType";
            this.m_columnAccessType.ReadOnly = true;
            this.m_columnAccessType.Resizable = DataGridViewTriState.True;
            this.m_columnAccessType.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.m_columnAccessType.Width = 150;
            // 
            // m_columnIPAddress
            // 
            this.m_columnIPAddress.HeaderText = "XX";
            this.m_columnIPAddress.Name = "m_columnIPAddress";
            this.m_columnIPAddress.ReadOnly = true;
            this.m_columnIPAddress.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.m_columnIPAddress.Width = 118;
            // 
            // AccessServerSummaryControl
            // 
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(750, 600);
            this.Controls.Add(this.m_buttonHome);
            this.Controls.Add(this.m_labelIcon);
            this.Controls.Add(this.m_labelTitle);
            this.Controls.Add(this.m_labelSection);
            this.Controls.Add(this.m_labelCaption);
            this.Controls.Add(this.m_buttonEdit);
            this.Controls.Add(this.m_buttonDelete);
            this.Controls.Add(this.m_buttonUp);
            this.Controls.Add(this.m_buttonDown);
            this.Controls.Add(this.m_grid);
            this.Name = "AccessServerSummaryControl";
            this.Size = new System.Drawing.Size(750, 600);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).EndInit();
            this.m_menu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion デザイナー
    }
}
