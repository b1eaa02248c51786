/*
 * Shows up to 64 access table definitions in a virtual-mode grid, one fixed slot per order number,
 * and lets the user edit, delete, copy and reorder them. m_table always holds 64 slot rows.
 * DataToView refills them from the dataset returned by TableListFormIF.GetData, placing each
 * non-deleted row at the slot its ODR names and keeping a reference to the source row in the ROW
 * column. The grid reads every cell through m_view, so the view's sort order is the display order
 * and a grid row index is a view index. Deletes and moves write back through those source rows and
 * TableListFormIF.SetData, and every change ends in DoChangePage with the affected order.
 * m_pageChanging and m_ignoreSelectionChanged stop the control's own navigation and programmatic
 * selection changes from setting off further page changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable
{
    /// <summary>
    /// アクセステーブル一覧ページコントロール
    /// </summary>
    public partial class AccessTableSummaryControl : PageControl
    {
        #region フィールド

        /// <summary>
        /// データセット
        /// </summary>
        private DataSet m_dataSet;

        /// <summary>
        /// グリッドデータテーブル
        /// </summary>
        private DataTable m_table;

        /// <summary>
        /// グリッド用データビュー
        /// </summary>
        private DataView m_view;

        /// <summary>
        /// グリッド支援オブジェクト
        /// </summary>
        private CustomDataGridViewAssist m_gridAssist;

        /// <summary>
        /// 読込済フラグ
        /// </summary>
        private bool m_loaded;

        /// <summary>
        /// ページ切替中フラグ
        /// </summary>
        private bool m_pageChanging;

        /// <summary>
        /// 選択変更無視フラグ
        /// </summary>
        private bool m_ignoreSelectionChanged;

        /// <summary>
        /// 要求順
        /// </summary>
        private ushort m_requestedOrder;

        /// <summary>
        /// 選択順
        /// </summary>
        private ushort m_selectedOrder;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AccessTableSummaryControl()
        {
            // InitializeComponent must run first, because InitializeGrid sets properties on the
            // grid and columns it creates.
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// 初期化する
        /// </summary>
        private void Initialize()
        {
            // m_loaded false makes the first EnterPage build and load the 64 slots; an order of 0
            // means no single row is selected or requested.
            m_loaded = false;
            m_pageChanging = false;
            m_ignoreSelectionChanged = false;
            m_requestedOrder = 0;
            m_selectedOrder = 0;

            // The backing table and view are built only once; DoEnterPage clears and refills this
            // same table, so m_gridAssist keeps working on the same m_view.
            InitializeGrid();
        }

        /// <summary>
        /// グリッドを初期化する
        /// </summary>
        private void InitializeGrid()
        {
            // アクセステーブル区分
            AccessTableCommon.SetComboAccessTableType(m_columnAccessTableType);

            // データプロパティ名
            m_columnOrder.DataPropertyName = "ODR";
            // These names must match the m_table column names below, because CellValueNeededGrid
            // looks up each cell's value by the column's DataPropertyName.
            m_columnValid.DataPropertyName = "VALID";
            m_columnAccessTableName.DataPropertyName = "TBL_NM";
            m_columnComment.DataPropertyName = "CMMNT";
            // The server and table-type columns are combo columns that receive numeric IDs; how
            // those IDs are displayed depends on the item lists AccessTableCommon sets on these
            // columns.
            m_columnAccessServerName.DataPropertyName = "SRV_ID";
            m_columnAccessTableType.DataPropertyName = "TBL_TYP_CD";
            m_columnDBTableName.DataPropertyName = "DB_TBL_NM";

            // データテーブル
            m_table = new DataTable();
            // ODR must stay the first column: SwapRow keeps ItemArray index 0 as the slot number,
            // and EraseData and DataToView fill ItemArray by position in this exact column order.
            m_table.Columns.Add("ODR", typeof(ushort));   // 順
            // ROW holds the source DataRow from the dataset's TABLES_LIST, or DBNull for an empty
            // slot; deletes and moves write through this reference.
            m_table.Columns.Add("ROW", typeof(DataRow));
            // VALID is 1 for a filled slot and 0 for an empty one; column-header sorting passes
            // this column with a descending direction to m_gridAssist.
            m_table.Columns.Add("VALID", typeof(ushort));
            m_table.Columns.Add("TBL_NM", typeof(string));
            m_table.Columns.Add("CMMNT", typeof(string));
            m_table.Columns.Add("SRV_ID", typeof(ushort));
            m_table.Columns.Add("TBL_TYP_CD", typeof(ushort));
            m_table.Columns.Add("DB_TBL_NM", typeof(string));
            // TBL_ID is not shown in the grid; 0 marks an empty slot, which PrepareDeleteRow and
            // CanCopyRow use to leave out slots with no table.
            m_table.Columns.Add("TBL_ID", typeof(ushort));

            // データビュー
            m_view = new DataView(m_table);

            // グリッド支援オブジェクト
            m_gridAssist = new CustomDataGridViewAssist(m_grid, m_view);
            m_gridAssist.ColumnOrder = m_columnOrder;
            // SwapRow is handed to m_gridAssist as its row-swap handler; it exchanges slot
            // contents while each slot keeps its number.
            m_gridAssist.SwapRow = SwapRow;   // 行入替えハンドラ

            // ヘッダセル書式
            m_grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            // Row headers show the slot numbers written by SetRowHeader, aligned to the right.
            m_grid.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        #endregion

        #region リソース

        /// <summary>
        /// リソースを読み込む
        /// </summary>
        public override void LoadResource()
        {
            // リソースマネージャー
            System.Resources.ResourceManager resources
                = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;

            // リソースを読み込む
            ResourceHelper.LoadResource(resources, this);
            // The context menu is not among this control's child controls, so it is passed to the
            // resource loader separately.
            ResourceHelper.LoadResource(resources, this, m_menu);

            // 見出し
            m_grid.TopLeftHeaderCell.Value = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.AccessTableSummaryControl_m_grid_TopLeft;
        }

        #endregion

        #region ページ遷移

        /// <summary>
        /// ページに入る
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void EnterPage(PageData pageData)
        {
            // If EnterPage is called while DoChangePage or an earlier EnterPage is running, the
            // reload and reselection are skipped; the requested order is still recorded for
            // EnterGrid.
            if (!m_pageChanging)
            {
                m_pageChanging = true;

                DoEnterPage(pageData);

                m_pageChanging = false;
            }

            // 要求順
            m_requestedOrder = pageData.Order;
        }

        /// <summary>
        /// ページに入る
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        private void DoEnterPage(PageData pageData)
        {
            // ページ理由
            if (!m_loaded || PageReason.Update == pageData.Reason)
            {
                // データを取得する
                m_table.Rows.Clear();     // 変更前にクリアする
                // Resetting the sort to slot order ascending before the rows are added makes the
                // fresh grid show slots 1 to 64 in order.
                m_gridAssist.Sort(m_columnOrder, System.ComponentModel.ListSortDirection.Ascending);   // 既定は順の昇順
                // CreateData must run before DataToView, because EraseData indexes the 64 slot
                // rows directly and would fail on an empty table.
                CreateData();
                DataToView();

                // Later EnterPage calls whose reason is not Update keep the loaded data and only
                // move the selection.
                m_loaded = true;
            }

            // 順序
            ChangeCurrentCell(pageData.Order);

            // 選択順
            m_selectedOrder = GetSelectedOrder();
        }

        /// <summary>
        /// 現在セルを変更する
        /// </summary>
        /// <param name="pageOrder">ページ順</param>
        private void ChangeCurrentCell(ushort pageOrder)
        {
            // An order of 0 requests no row, so the selection is left as it is. For example,
            // pageOrder 12 selects the slot whose ODR is 12 wherever the current sort has put it.
            if (0 < pageOrder)
            {
                // 非表示行も含め行を検索し、該当した場合は現在セルを変更する
                foreach (DataGridViewRow row in m_grid.Rows)
                {
                    // 順
                    DataGridViewCell cell = row.Cells[m_columnOrder.Index];
                    // In virtual mode reading cell.Value raises CellValueNeeded, which returns the
                    // boxed ODR of the view row at this index; the cast unboxes it, so the ODR
                    // column must stay ushort.
                    if (pageOrder == (ushort)cell.Value)
                    {
                        // 列
                        DataGridViewCell currentCell = m_grid.CurrentCell;
                        // The user's current column is kept if there is one; otherwise the visible
                        // table name column is used, since the hidden ODR and VALID columns cannot
                        // hold the current cell.
                        int colIndex = m_columnAccessTableName.Index;
                        if (currentCell != null)
                        {
                            colIndex = currentCell.ColumnIndex;
                        }

                        // 現在セルを変更する
                        m_ignoreSelectionChanged = true;     // 無視を始める
                        // Clearing first makes the next assignment a real change; with the ignore
                        // flag set, SelectionChangedGrid does nothing, so this selection starts no
                        // page change.
                        m_grid.CurrentCell = null;           // SelectionChangedが発生しない場合のために未選択にする
                        m_grid.CurrentCell = m_grid[colIndex, row.Index];
                        m_ignoreSelectionChanged = false;    // 無視を終える

                        // 各ボタン
                        m_buttonEdit.Enabled = CanEditRow();
                        // Button states are set by hand here because SelectionChangedGrid was
                        // suppressed during the move.
                        m_buttonDelete.Enabled = CanDeleteRow();
                        m_buttonUp.Enabled = m_gridAssist.CanUpRow();
                        m_buttonDown.Enabled = m_gridAssist.CanDownRow();

                        // Each slot number occurs once in m_table, so the search stops at the
                        // first match.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// データを作成する
        /// </summary>
        private void CreateData()
        {
            // The count of 64 is repeated in EraseData, which indexes rows 0 to 63 directly; both
            // must change together. Only ODR, ROW and VALID are given here; the other columns stay
            // DBNull until EraseData fills them.
            for (int icnt = 0; icnt < 64; icnt++)
            {
                // Slot numbers start at 1, so the row at index i holds ODR i + 1.
                ushort odr = (ushort)(icnt + 1);

                // 行
                m_table.Rows.Add(
                    odr,     // 順
                    DBNull.Value,
                    (ushort)0);
            }

            // 行数を設定する
            m_grid.RowCount = m_table.Rows.Count;
        }
        
        /// <summary>
        /// データを消去する
        /// </summary>
        private void EraseData()
        {
            // Resets every slot to an empty state while keeping its slot number.
            for (int icnt = 0; icnt < 64; icnt++)
            {
                ushort odr = (ushort)(icnt + 1);

                DataRow row = m_table.Rows[icnt];
                // Empty strings and zero IDs instead of DBNull let the ushort casts and
                // Field<ushort> calls elsewhere read an empty slot without throwing.
                row.ItemArray = new object[]{
                    odr,                  // 順
                    DBNull.Value,         // 行
                    (ushort)0,            // 妥当
                    string.Empty,         // アクセステーブル名
                    string.Empty,         // コメント
                    (ushort)0,            // アクセスサーバID
                    (ushort)0,            // アクセステーブル区分コード
                    string.Empty,         // DB定義テーブル名
                    (ushort)0,            // アクセステーブルID
                };
            }
        }

        /// <summary>
        /// データをビューに設定する
        /// </summary>
        private void DataToView()
        {
            // データを消去する
            EraseData();

            // データを取得する
            TableListFormIF.GetData(out m_dataSet);

            // アクセスサーバ名リスト
            DataToViewAccessServer();

            // テーブルデータ
            DataTable dt1 = m_dataSet.Tables["TABLES_LIST"];
            // Rows with a nonzero DLT_FG are skipped, so a slot whose table was marked deleted
            // stays empty after the reload.
            foreach (DataRow row1 in dt1.Rows)
            {
                // 削除フラグ
                ushort DLT_FG = (ushort)row1["DLT_FG"];

                // 削除分は表示しない
                if (0 == DLT_FG)
                {
                    // 行番号
                    int ROW_NO = (ushort)row1["ODR"] - 1;

                    // DataTableのインデックスへ設定する
                    DataRow row2 = m_table.Rows[ROW_NO];
                    // Each source row lands at index ODR - 1; for example a row with ODR 5 fills
                    // slot row 4, and an ODR outside 1 to 64 has no slot and makes the row lookup
                    // throw. The source row itself is stored in ROW so later deletes and moves can
                    // write back to it.
                    row2.ItemArray = new object[]{
                        row1["ODR"],           // 順
                        row1,                  // 行
                        (ushort)1,             // 妥当
                        row1["TBL_NM"],        // アクセステーブル名
                        row1["CMMNT"],         // コメント
                        row1["SRV_ID"],        // アクセスサーバID
                        row1["TBL_TYP_CD"],    // アクセステーブル区分コード
                        row1["DB_TBL_NM"],     // DB定義テーブル名
                        row1["TBL_ID"],        // アクセステーブルID
                    };
                }
            }

            // 行ヘッダ（有効データだけをDataViewに入れただけでは再度並べ替えたときに行ヘッダ表示が狂ってしまう）
            SetRowHeader();

            // ボタン状態
            m_buttonEdit.Enabled = CanEditRow();
            // Buttons are recomputed after each reload so they match the selection the grid now
            // shows.
            m_buttonDelete.Enabled = CanDeleteRow();
            m_buttonUp.Enabled = m_gridAssist.CanUpRow();
            m_buttonDown.Enabled = m_gridAssist.CanDownRow();

            // 描画依頼
            m_grid.Invalidate();
        }

        /// <summary>
        /// アクセスサーバ名データをビューに設定する
        /// </summary>
        private void DataToViewAccessServer()
        {
            // アクセスサーバ名リスト
            DataTable dt = m_dataSet.Tables["SERVER_NAME_LIST"];
            // The server list comes from the dataset just fetched in DataToView, so this must run
            // after GetData.
            AccessTableCommon.SetComboAccessServer(m_columnAccessServerName, dt);
        }

        /// <summary>
        /// 表示データをデータに設定する
        /// </summary>
        private void ViewToData()
        {
            // Sends the whole dataset back, including DLT_FG and ODR values changed through the
            // ROW references.
            TableListFormIF.SetData(m_dataSet);
        }

        #endregion

        #region ページ切替

        /// <summary>
        /// ページを抜けることができるか
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        /// <returns>抜けられる場合はtrue</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            // ページを抜けられる
            return true;
        }

        /// <summary>
        /// ページを抜ける
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void LeavePage(PageData pageData)
        {
            // 何もしない
        }

        #endregion

        #region ボタン押下時の処理

        /// <summary>
        /// ボタンホーム(←)クリック
        /// </summary>
        private void ClickButtonHome(object sender, EventArgs e)
        {
            ChangePageHome();
        }

        /// <summary>
        /// ESCキー押下
        /// </summary>
        public override void ParentKeyDownEsc()
        {
            // Escape acts like the Home button.
            ChangePageHome();
        }

        /// <summary>
        /// ホーム画面へ
        /// </summary>
        private void ChangePageHome()
        {
            // Goes to the home page with order 1.
            PageData data = new PageData(PageCategory.Home, 1);
            ChangePage(data);
        }

        /// <summary>
        /// ボタン編集クリック
        /// </summary>
        private void ClickButtonEdit(object sender, EventArgs e)
        {
            EditRow();
        }

        /// <summary>
        /// 行を編集する
        /// </summary>
        private void EditRow()
        {
            // Enter, double-click, the Edit button and the menu item all come through here, and
            // editing needs exactly one selected row.
            bool isCan = CanEditRow();
            if (isCan)
            {
                DoEditRow();
            }
        }

        /// <summary>
        /// 行を編集できるか
        /// </summary>
        /// <returns>できる場合はtrue</returns>
        private bool CanEditRow()
        {
            bool ret = true;

            // 単一行選択のみ
            if (1 != m_grid.SelectedRows.Count) { ret = false; }

            return ret;
        }

        /// <summary>
        /// 行を編集する
        /// </summary>
        private void DoEditRow()
        {
            // 行
            DataGridViewRow dataGridRow = m_grid.SelectedRows[0];

            // ビューのインデックスではなくグリッドのインデックスを取得する
            // ビューのインデックスは表示順と必ずしも一致するとは限らない
            DataRowView dataRowView = m_view[dataGridRow.Index];

            // テーブル
            DataRow valueRow = dataRowView.Row;

            // アクセステーブルID
            ushort tableID = (ushort)valueRow["TBL_ID"];

            // アクセステーブル順
            ushort tableOrder = (ushort)valueRow["ODR"];

            // The settings dialog is disposed when it closes; an empty slot passes ID 0 together
            // with its slot order.
            using (AccessTableSettingForm f = new AccessTableSettingForm())
            {
                f.ID = tableID;
                f.Order = tableOrder;

                // Only OK reloads the slots, reselects the edited order and changes page with
                // reason Update; any other result leaves the grid unchanged.
                DialogResult result = f.ShowDialogEx(this);
                if (DialogResult.OK == result)
                {
                    // 更新
                    DataToView();

                    // 変更後の順
                    ChangeCurrentCell(tableOrder);

                    // アクセステーブル設定ページへ
                    DoChangePage(tableOrder, PageReason.Update); 
                }
            }
        }

        /// <summary>
        /// ボタン削除クリック
        /// </summary>
        private void ClickButtonDelete(object sender, EventArgs e)
        {
            DeleteRow();
        }

        /// <summary>
        /// 行を削除する
        /// </summary>
        private void DeleteRow()
        {
            // At least one row must be selected; PrepareDeleteRow can still return false when no
            // selected slot holds a table or the deletion check fails.
            bool isCan = CanDeleteRow();
            if (isCan)
            {
                List<DataRow> deletingRows;
                bool isContinue = PrepareDeleteRow(out deletingRows);
                if (isContinue)
                {
                    DoDeleteRow(deletingRows);
                }
            }
        }

        /// <summary>
        /// 行を削除できるか
        /// </summary>
        /// <returns>できる場合はtrue</returns>
        private bool CanDeleteRow()
        {
            bool ret = true;

            // 一つ以上の行が選択されている
            if (m_grid.SelectedRows.Count < 1) { ret = false; }

            return ret;
        }

        /// <summary>
        /// 行の削除の準備をする
        /// </summary>
        /// <param name="deletingRows">削除するデータ行のリスト</param>
        /// <returns>削除する行がある場合にtrue</returns>
        private bool PrepareDeleteRow(out List<DataRow> deletingRows)
        {
            deletingRows = new List<DataRow>();

            // ソートに備えて昇順にする
            // 選択順に元データの削除非同期が起こらないように、リストに入れておく
            System.Collections.Generic.SortedSet<int> rowIndexArray = new System.Collections.Generic.SortedSet<int>();
            // Grid indexes are collected into a SortedSet, which orders them ascending and drops
            // duplicates before any row is read; selecting rows 7, 2 and 5 gives 2, 5, 7.
            foreach (DataGridViewRow r in m_grid.SelectedRows)
            {
                // ビューのインデックスではなくグリッドのインデックスを取得する
                // ビューのインデックスは表示順と必ずしも一致するとは限らない
                rowIndexArray.Add(r.Index);
            }

            // アクセステーブルID配列
            List<ushort> tableIDArray = new List<ushort>();
            foreach (int rowIndex in rowIndexArray)
            {
                // The grid row index is used as the view index, since the virtual grid draws
                // m_view rows in view order.
                DataRowView dataRowView = m_view[rowIndex];
                DataRow valueRow = dataRowView.Row;

                // アクセステーブルID
                ushort tableID = (ushort)valueRow["TBL_ID"];

                // 更新の場合
                if (0 < tableID)
                {
                    // Empty slots have TBL_ID 0 and are left out, so selecting only empty slots
                    // deletes nothing.
                    tableIDArray.Add(tableID);
                    deletingRows.Add(valueRow);
                }
            }

            // 行が選択されている場合
            if (0 < deletingRows.Count)
            {
                // アクセステーブルID配列
                ushort[] tableIDs = tableIDArray.ToArray();

                // アクセステーブル設定削除確認
                DataSet ds;
                // All selected IDs are checked in one call; when the check fails, ds is shown with
                // the error message and the list is cleared, so none of the selected tables is
                // deleted.
                bool isOK = TableListFormIF.CheckTableDelete(tableIDs, out ds);
                if (!isOK)
                {
                    // エラー内容
                    string text = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.AccessTableSummaryControl_CannotDelete;
                    MessageHelper.ShowError(this, ds, text);
                    deletingRows.Clear(); 
                }
            }

            // 行が選択されているか
            return 0 < deletingRows.Count;
        }

        /// <summary>
        /// 行を削除する
        /// </summary>
        /// <param name="deletingRows">削除するデータ行のリスト</param>
        private void DoDeleteRow(List<DataRow> deletingRows)
        {
            // 確認
            string message = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.AccessTableSummaryControl_ConfirmDelete;
            // Button2 makes Cancel the default, so pressing Enter on the prompt does not delete.
            DialogResult result = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

            // 削除
            if (DialogResult.OK == result)
            {
                // Deleting only sets DLT_FG on the source rows, and DataToView then leaves those
                // slots empty. This loop must come before DataToView, whose EraseData overwrites
                // the ROW references in these slot rows.
                foreach (DataRow deletingRow in deletingRows)
                {
                    // Every row here has a TBL_ID above 0, so its ROW column holds a source row
                    // and not DBNull.
                    DataRow valueRow = (DataRow)deletingRow["ROW"];
                    valueRow["DLT_FG"] = 1m;
                }

                // 表示データを設定する
                ViewToData();
                    
                // 更新
                DataToView();

                // 削除後の順
                ushort order = GetSelectedOrder();

                // アクセステーブル設定ページへ
                DoChangePage(order, PageReason.Update);
            }
        }

        /// <summary>
        /// 行を複写する
        /// </summary>
        private void CopyRow()
        {
            bool isCan = CanCopyRow();
            if (isCan)
            {
                DoCopyRow(); 
            }
        }

        /// <summary>
        /// 行を複写できるか
        /// </summary>
        private bool CanCopyRow()
        {
            // Copy needs exactly one selected row whose slot holds a table; the same check enables
            // the context menu item.
            bool ret = true;

            // 単一行選択のみ
            if (1 != m_grid.SelectedRows.Count) { ret = false; }

            if (ret)
            {
                // 行
                DataGridViewRow dataGridRow = m_grid.SelectedRows[0];

                // ビューのインデックスではなくグリッドのインデックスを取得する
                // ビューのインデックスは表示順と必ずしも一致するとは限らない
                DataRowView dataRowView = m_view[dataGridRow.Index];

                // テーブル
                DataRow valueRow = dataRowView.Row;

                // アクセステーブルID
                ushort tableID = valueRow.Field<ushort>("TBL_ID");

                // 追加はできない
                if (0 >= tableID) { ret = false; }
            }

            return ret;
        }
        
        /// <summary>
        /// 行を複写する
        /// </summary>
        private void DoCopyRow()
        {
            // アクセステーブル設定エディタ
            AccessTableEditor editor = new AccessTableEditor(this);

            // 追加分の順
            ushort newOrder = 0;

            // 確実に成功すべきであり、万一失敗した場合にはここで終了する
            bool isSucceed = true;

            // 選択行
            foreach (DataGridViewRow dataGridRow in m_grid.SelectedRows)
            {
                // ビューのインデックスではなくグリッドのインデックスを取得する
                // ビューのインデックスは表示順と必ずしも一致するとは限らない
                DataRowView dataRowView = m_view[dataGridRow.Index];

                // テーブル
                DataRow valueRow = dataRowView.Row;

                // 順
                ushort order = (ushort)valueRow["ODR"];

                // 一時保存
                if (!editor.AddCopy(order, out newOrder))
                {
                    // 失敗
                    isSucceed = false;
                    // The first failed AddCopy stops the loop and skips the reload and page
                    // change; on success newOrder is the order of the added copy, which is then
                    // selected.
                    break;
                }
            }

            // 成功した場合
            if (isSucceed)
            {
                // 更新
                DataToView();

                // 変更後の順
                ChangeCurrentCell(newOrder);

                // アクセステーブル設定ページへ
                DoChangePage(newOrder, PageReason.Update); 
            }
        }
      
        /// <summary>
        /// 行入替えハンドラ
        /// </summary>
        /// <param name="row1">行</param>
        /// <param name="row2">行</param>
        private void SwapRow(DataRow row1, DataRow row2)
        {
            // 複製
            object[] dim1 = (object[])row2.ItemArray.Clone();
            // Both arrays are built before either row is written, so each row is set from the
            // other's original values.
            object[] dim2 = (object[])row1.ItemArray.Clone();
            // Every column except ODR is exchanged, so content moves while each slot keeps its
            // number: slot 3 holding table A and slot 4 holding table B become slot 3 with B and
            // slot 4 with A.
            dim1[0] = row1.ItemArray[0];   // 順はスワップしない
            dim2[0] = row2.ItemArray[0];   // 順はスワップしない

            // 入替
            row1.ItemArray = dim1;
            row2.ItemArray = dim2;
        }

        /// <summary>
        /// ボタン↑クリック時処理
        /// </summary>
        private void ClickButtonUp(object sender, EventArgs e)
        {
            // The flag stops SelectionChangedGrid from starting a page change while the move
            // shifts the selection.
            m_ignoreSelectionChanged = true;     // 無視を始める
            m_gridAssist.UpRow();
            m_ignoreSelectionChanged = false;    // 無視を終える

            // Must follow the move, because it copies each slot's new ODR into its source row and
            // saves the dataset.
            SetUpDownData();

            // 選択は行が変わるので再度ボタンの活性を見直す
            m_buttonEdit.Enabled = CanEditRow();
            m_buttonDelete.Enabled = CanDeleteRow();
            m_buttonUp.Enabled = m_gridAssist.CanUpRow();
            m_buttonDown.Enabled = m_gridAssist.CanDownRow();

            // 順
            ushort order = GetSelectedOrder();

            // アクセステーブル設定ページへ（変更有無にかかわらず変更が反映される）
            DoChangePage(order, PageReason.Update);
        }

        /// <summary>
        /// ボタン↓クリック時処理
        /// </summary>
        private void ClickButtonDown(object sender, EventArgs e)
        {
            // Mirrors ClickButtonUp, moving the row down instead.
            m_ignoreSelectionChanged = true;     // 無視を始める
            m_gridAssist.DownRow();
            m_ignoreSelectionChanged = false;    // 無視を終える

            SetUpDownData();

            // 選択は行が変わるので再度ボタンの活性を見直す
            m_buttonEdit.Enabled = CanEditRow();
            m_buttonDelete.Enabled = CanDeleteRow();
            m_buttonUp.Enabled = m_gridAssist.CanUpRow();
            m_buttonDown.Enabled = m_gridAssist.CanDownRow();

            // 順
            ushort order = GetSelectedOrder();

            // アクセステーブル設定ページへ（変更有無にかかわらず変更が反映される）
            DoChangePage(order, PageReason.Update);
        }

        /// <summary>
        /// SwapRowにより変更した順を、データに反映する
        /// </summary>
        private void SetUpDownData()
        {
            // すべてのデータへ順の変更を反映する
            foreach (DataRow clientRow in m_table.Rows)
            {
                // 行が存在する場合
                if (DBNull.Value != clientRow["ROW"])
                {
                    // Continuing the SwapRow example, table A now sits in slot 4, so its source
                    // row's ODR becomes 4; every filled slot is rewritten, whether it moved or
                    // not.
                    DataRow serverRow = (DataRow)clientRow["ROW"];
                    // データテーブルの順を変更順へ変更する
                    serverRow["ODR"] = clientRow["ODR"];
                }
            }

            // 表示データをデータに設定する
            ViewToData();
        }

        #endregion

        #region グリッドイベント

        /// <summary>
        /// セルの値を取得する
        /// </summary>
        private void CellValueNeededGrid(object sender, DataGridViewCellValueEventArgs e)
        {
            // テーブル
            DataRowView dataRow = m_view[e.RowIndex];
            // e.RowIndex is used directly as the view index, so the view's sort decides which slot
            // each grid line shows.
            DataRow valueRow = dataRow.Row;

            // The column's DataPropertyName selects the m_table column; the hidden ODR and VALID
            // columns are read the same way, which ChangeCurrentCell and SetRowHeader rely on.
            e.Value = valueRow[m_grid.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// 列ヘッダクリック時処理
        /// </summary>
        private void ColumnHeaderMouseClickGrid(object sender, DataGridViewCellMouseEventArgs e)
        {
            // 列を取得する
            DataGridViewColumn column = m_grid.Columns[e.ColumnIndex];

            // 列を並べ替える
            m_gridAssist.Sort(column, m_columnValid, System.ComponentModel.ListSortDirection.Descending, m_columnOrder);
            // Row headers are rewritten after sorting so each line keeps showing its own slot
            // number.
            SetRowHeader();

            // 各ボタン
            m_buttonEdit.Enabled = CanEditRow();
            m_buttonDelete.Enabled = CanDeleteRow();
            m_buttonUp.Enabled = m_gridAssist.CanUpRow();
            m_buttonDown.Enabled = m_gridAssist.CanDownRow();
        }

        /// <summary>
        /// 行ヘッダを設定する
        /// </summary>
        private void SetRowHeader()
        {
            // Grid column 0 is the hidden ODR column; "{0,4}" pads the number to four characters,
            // so order 7 shows as "   7".
            for (int i = 0; i < m_grid.Rows.Count; i++)
            {
                m_grid.Rows[i].HeaderCell.Value = string.Format("{0,4}", (ushort)m_grid.Rows[i].Cells[0].Value);
            }
        }

        /// <summary>
        /// セルの選択変更時処理
        /// </summary>
        private void SelectionChangedGrid(object sender, EventArgs e)
        {
            // Selection changes made by ChangeCurrentCell and the up/down handlers are ignored
            // entirely; those callers set the buttons themselves.
            if (!m_ignoreSelectionChanged)
            {
                // ボタンの活性状態更新
                m_buttonEdit.Enabled = CanEditRow();
                m_buttonDelete.Enabled = CanDeleteRow();
                m_buttonUp.Enabled = m_gridAssist.CanUpRow();
                m_buttonDown.Enabled = m_gridAssist.CanDownRow();

                // During the control's own page changes the buttons are still updated, but no
                // further page change is started.
                if (!m_pageChanging)
                {
                    // 順を取得する
                    ushort order = GetSelectedOrder();
                    // GetSelectedOrder returns 0 for zero or several selected rows, so widening
                    // one selected row to several changes the order to 0 and signals a page change
                    // with order 0.
                    if (m_selectedOrder != order)
                    {
                        // ページを遷移する
                        DoChangePage(order, PageReason.None);
                    }
                }
            }
        }

        /// <summary>
        /// 選択中の順を取得する
        /// </summary>
        /// <returns>順</returns>
        private ushort GetSelectedOrder()
        {
            // 0 is returned unless exactly one row is selected; an empty slot still returns its
            // slot number.
            ushort ret = 0;

            // 単一行選択のみ
            if (1 == m_grid.SelectedRows.Count)
            {
                // 行
                DataGridViewRow dataGridRow = m_grid.SelectedRows[0];

                // ビューのインデックスではなくグリッドのインデックスを取得する
                // ビューのインデックスは表示順と必ずしも一致するとは限らない
                DataRowView dataRowView = m_view[dataGridRow.Index];

                // テーブル
                DataRow valueRow = dataRowView.Row;

                // 順
                ret = valueRow.Field<ushort>("ODR");
            }

            return ret;
        }

        /// <summary>
        /// ページを切り替える
        /// </summary>
        /// <param name="order">順</param>
        /// <param name="pageReason">ページ理由</param>
        private void DoChangePage(ushort order, PageReason pageReason)
        {
            // The flag stays set through ChangePage, so any EnterPage or SelectionChangedGrid call
            // made meanwhile skips its own reload and page change.
            m_pageChanging = true;      // 切換始
            {
                // アクセステーブル設定ページへ
                PageData data = new PageData(PageCategory.AccessTableSummary, order);
                // In this control's own DoEnterPage, Update forces a reload, while other reasons
                // only reselect the order.
                data.Reason = pageReason;
                ChangePage(data);

                // 選択順
                m_selectedOrder = data.Order;
            }
            m_pageChanging = false;     // 切換終
        }

        /// <summary>
        /// グリッドに入る
        /// </summary>
        private void EnterGrid(object sender, EventArgs e)
        {
            // When focus enters the grid and the selected order differs from the one last
            // requested through EnterPage, the selection is announced again; requested 5 with slot
            // 7 selected gives DoChangePage(7, None).
            if (m_selectedOrder != m_requestedOrder)
            {
                // 要求順と選択順が異なる場合は、選択順へ遷移する
                DoChangePage(m_selectedOrder, PageReason.None);
            }
        }

        /// <summary>
        /// キー押下時処理
        /// </summary>
        private void KeyDownGrid(object sender, KeyEventArgs e)
        {
            // Delete removes the selected rows and Return edits the single selected row, with the
            // same checks as the buttons.
            if (Keys.Delete == e.KeyCode)
            {
                DeleteRow();
            }
            else if (Keys.Return == e.KeyCode)
            {
                EditRow();
            }
        }

        /// <summary>
        /// ボタンマウスダウン処理
        /// </summary>
        private void CellMouseDownGrid(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Index -1 marks a header cell, so headers are excluded. A right click on an
            // unselected cell moves the current cell there so the menu acts on that row; a right
            // click inside the selection keeps a multi-row selection.
            if ((MouseButtons.Right == e.Button)
                && (0 <= e.ColumnIndex && 0 <= e.RowIndex)
                && (!m_grid.Rows[e.RowIndex].Selected))
            {
                // 右ボタンでは選択が行われないので現在セルを移動する
                m_grid.CurrentCell = m_grid[e.ColumnIndex, e.RowIndex];
            }
        }

        /// <summary>
        /// マウスダブルクリック時処理
        /// </summary>
        private void CellMouseDoubleClickGrid(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a left double-click on an already selected data cell edits; header cells fail
            // the index checks.
            if ((MouseButtons.Left == e.Button)
                && (0 <= e.ColumnIndex && 0 <= e.RowIndex)
                && (m_grid.Rows[e.RowIndex].Selected))
            {
                // 行を編集する
                EditRow();
            }
        }

        /// <summary>
        /// セルのコンテキストメニューストリップ必要
        /// </summary>
        private void CellContextMenuStripNeededGrid(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // Column header cells have row index -1 and get no menu; data cells and row headers
            // get it.
            if (0 <= e.RowIndex)
            {
                e.ContextMenuStrip = m_menu;
            }
        }

        #endregion
       
        #region メニューイベント

        /// <summary>
        /// オープニング
        /// </summary>
        private void OpeningMenu(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // 編集
            m_menuEdit.Enabled = CanEditRow();

            // 削除
            m_menuDelete.Enabled = CanDeleteRow();

            // 追加複写
            m_menuAddCopy.Enabled = CanCopyRow();
        }

        /// <summary>
        /// メニュー編集クリック
        /// </summary>
        private void ClickMenuEdit(object sender, EventArgs e)
        {
            EditRow();
        }
        
        /// <summary>
        /// メニュー削除クリック
        /// </summary>
        private void ClickMenuDelete(object sender, EventArgs e)
        {
            DeleteRow();
        }

        /// <summary>
        /// メニュー追加複写クリック
        /// </summary>
        private void ClickMenuAddCopy(object sender, EventArgs e)
        {
            // Copy is reached only from the context menu, whose Opening handler enables it through
            // CanCopyRow; CopyRow checks again before copying.
            CopyRow();
        }
        
        #endregion
    }
}
