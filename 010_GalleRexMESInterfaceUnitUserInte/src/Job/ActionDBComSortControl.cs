/*
 * Edits up to eight sort conditions of a DB communication action in a virtual-mode grid and keeps
 * them in step with the intermediate data held by the business layer. A fixed table of eight slot
 * rows backs the grid, numbered 1–8 by ODR and viewed in that order. In its ROW column each slot
 * may hold a reference to the matching row of the ODR_BY_CND table, in the DataSet loaded for the
 * current job, routine type and action. DataToView reloads that DataSet and refills the slots,
 * while ViewToData flags emptied slots' rows as deleted and hands the DataSet back. Cell edits,
 * pastes, clears, deletes and row moves write through SetCellSort or the linked rows, then store,
 * reload and notify through DoFlushData and DoUpdateSQL; m_clearFlag and m_ignoreSelectionChanged
 * are raised around these steps so reloads and selection events do not interfere mid-operation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using ActionCommon = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job.ActionCommon;
using BL = GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using CL = GalleRex.MESInterfaceUnit.CommonLayer;
using Common = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using Props = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// DBコミュニケーションアクション処理設定 ソート設定コントロールクラス
    /// </summary>
    public class ActionDBComSortControl : ActionDBComChildControl
    {
        #region - 宣言 -

        /// <summary>
        /// DataSet
        /// </summary>
        private DataSet m_dataSet = null;

        /// <summary>
        /// Sort table
        /// </summary>
        private System.Data.DataTable m_tableSort = null;

        /// <summary>
        /// Sort View
        /// </summary>
        private DataView m_viewSort = null;

        /// <summary>
        /// DataGridView操作ヘルパ オブジェクト
        /// </summary>
        private Common.CustomDataGridViewAssist m_gridAssistSort = null;

        /// <summary>
        /// 行の移動を反映する際の選択変更通知(SelectionChanged)を無視するか否か
        /// </summary>
        private bool m_ignoreSelectionChanged = false;

        /// <summary>
        /// 貼付、消去を行っている際にCellValuePushedを抑止する為フラグを参照する
        /// </summary>
        private bool m_clearFlag = false;

        /// <summary>
        /// AccessFieldInfo を保持したリスト
        /// </summary>
        private List<ActionCommon.AccessFieldInfo> m_fieldList = null;

        /// <summary>
        /// 編集中かどうか
        /// </summary>
        private bool m_editing = false;
        #endregion

        #region - 初期化処理 -

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ActionDBComSortControl()
        {
            // Initialize Component
            this.InitializeComponent();

            // 初期化処理
            this.Initialize();
        }

        /// <summary>
        /// カスタムコントロールに初期化処理を行う。
        /// </summary>
        private void Initialize()
        {
            // Selection events start out honoured; ClickUpButton and ClickDownButton raise this
            // flag only for the length of a single row move.
            this.m_ignoreSelectionChanged = false;

            // DataGridViewの設定
            this.m_gridSort.ColumnHeadersDefaultCellStyle.WrapMode
                = DataGridViewTriState.False;
            this.m_gridSort.RowHeadersDefaultCellStyle.Alignment
                = DataGridViewContentAlignment.MiddleCenter;

            // Sort Table Schema
            this.m_columnActionSortNo.DataPropertyName = "ODR";
            // Each grid column is bound to a slot-table column by name, and
            // CellValueNeededGridSort and CellValuePushedGridSort read and write through these
            // DataPropertyName values, so a name changed here must match the columns added below.
            this.m_columnActionSortSort.DataPropertyName = "VALID";
            this.m_columnActionSortAccessFieldName.DataPropertyName = "FLD_ID";
            this.m_columnActionSortOrder.DataPropertyName = "ODR_TYP_CD";
            // Each slot row holds ODR, its fixed position 1–8, and ROW, the linked ODR_BY_CND
            // DataRow or DBNull when nothing is stored for it. VALID is 1 only for slots filled
            // from stored data, and the last three columns mirror the linked row's field,
            // sort-type code and id.
            this.m_tableSort = new System.Data.DataTable();
            this.m_tableSort.Columns.Add("ODR", typeof(ushort));
            this.m_tableSort.Columns.Add("ROW", typeof(System.Data.DataRow));
            this.m_tableSort.Columns.Add("VALID", typeof(ushort));
            this.m_tableSort.Columns.Add("FLD_ID", typeof(ushort));
            this.m_tableSort.Columns.Add("ODR_TYP_CD", typeof(ushort));
            this.m_tableSort.Columns.Add("ODR_BY_ID", typeof(ushort));
            // Grid row indexes are mapped through this view rather than the table; EnterPage has
            // the grid helper sort it by the No column, so grid rows follow ODR order.
            this.m_viewSort = new DataView(this.m_tableSort);

            // DataGridViewの操作ヘルパの生成
            this.m_gridAssistSort = new Common.CustomDataGridViewAssist(
                this.m_gridSort, this.m_viewSort);

            // ソート時の基準になる列を指定する。
            this.m_gridAssistSort.ColumnOrder = this.m_columnActionSortNo;

            // 行入れ替えの動作を補助するデリゲートを登録する。
            this.m_gridAssistSort.SwapRow
                = new Common.CustomDataGridViewAssist.SwapRowHandler(
                    this.SwapRowSort);

            // コピーした内容を貼付ける際の動作を補助するデリゲートを登録する。
            this.m_gridAssistSort.PasteCell
                = new Common.CustomDataGridViewAssist.PasteCellHandler(
                    this.PasteCellSort);
            // Paste completion goes through PasteCompleteSort, which either stores the pasted
            // state or rolls it back.
            this.m_gridAssistSort.PasteComplete
                = new Common.CustomDataGridViewAssist.PasteCompleteHandler(
                    this.PasteCompleteSort);
            this.m_gridAssistSort.ClearCell
                = new Common.CustomDataGridViewAssist.ClearCellHandler(
                    this.ClearCellSort);
            // Clear completion reuses PasteCompleteSort, so a failed clear is rolled back and a
            // successful one stored and reloaded exactly as a paste is.
            this.m_gridAssistSort.ClearComplete
                = new Common.CustomDataGridViewAssist.ClearCompleteHandler(
                    this.PasteCompleteSort);

            // AccessFieldInfo を保持したリスト
            this.m_fieldList = new List<ActionCommon.AccessFieldInfo>();

            // 各カラムのコンボボックスの値を設定する
            this.SetColumnsValue();

            // 貼付、消去を行っている際にセルの書き換えイベントの実行を抑止する為フラグをクリアする
            this.m_clearFlag = false;

            // ページコントロールの設定
            this.m_control = new List<Common.PageControl.ControlField>()
                {
                    new Common.PageControl.ControlField(string.Empty, this.m_gridSort)
                };
        }

        /// <summary>
        /// 各カラムのコンボボックスの値を設定する
        /// </summary>
        private void SetColumnsValue()
        {
            // 虫眼鏡 カラム
            ActionCommon.SetSettingComboField(
                this.m_columnActionSortAccessFieldName, null);

            // ソート順 カラム
            ActionCommon.SetComboDBSort(this.m_columnActionSortOrder);
        }
        #endregion

        #region - リソースの読み込み -

        /// <summary>
        /// リソースの読み込みを行う。
        /// </summary>
        public override void LoadResource()
        {
            // リソースマネージャの生成
            ResourceManager resources = Props.Resources.ResourceManager;

            // リソースの読み込み
            Common.ResourceHelper.LoadResource(resources, this);
            // A second call covers the context menu, which is not one of the control's child
            // controls.
            Common.ResourceHelper.LoadResource(resources, this, this.m_menuSort);

            // カスタムコントロール
            this.m_gridSort.TopLeftHeaderCell.Value
                = Props.Resources.ActionDBComSortControl_m_gridSort_TopLeft;
        }
        #endregion

        #region - StartUp処理系、イベントハンドラ -

        /// <summary>
        /// ページに遷移したときの処理を行う。
        /// </summary>
        /// <param name="pageData">遷移先ページに渡すデータ</param>
        public override void EnterPage(Common.PageData pageData)
        {
            // Old slots must go first: CreateDataSort appends eight rows on every call, while
            // EraseDataSort and DataToView only address indexes 0–7, so re-entering the page would
            // otherwise leave extra rows behind.
            this.m_tableSort.Rows.Clear();

            // ViewをNoカラム順に並び替える
            this.m_gridAssistSort.Sort(
                this.m_columnActionSortNo, ListSortDirection.Ascending);
            // The slots must exist before DataToView, which overwrites them by index rather than
            // adding rows.
            this.CreateDataSort();
            // Viewを更新する
            this.DataToView();
            // 各設定の保存済みフラグをたてる
            this.m_editing = false;
        }

        /// <summary>
        /// ソートデータ行を作成する
        /// </summary>
        private void CreateDataSort()
        {
            // Eight fixed slots, where slot i gets ODR i+1, so the first is 1 and the last 8. Only
            // ODR, ROW and VALID are supplied here; the other three columns stay DBNull until
            // EraseDataSort sets them to zero.
            for (int i = 0; i < 8; i++)
            {
                UInt16 order = (UInt16)(i + 1);
                this.m_tableSort.Rows.Add(order, DBNull.Value, (UInt16)0);
            }
            // In virtual mode the grid owns no row data, so its row count is kept equal to the
            // slot table's.
            this.m_gridSort.RowCount = this.m_tableSort.Rows.Count;
        }

        /// <summary>
        /// ソートデータ行の初期化を行う。
        /// </summary>
        private void EraseDataSort()
        {
            // ソートデータ初期化
            for (int i = 0; i < 8; i++)
            {
                UInt16 order = (UInt16)(i + 1);
                System.Data.DataRow foo = this.m_tableSort.Rows[i];

                // Every column of the slot is reset but its position number is kept, so a slot
                // with no stored row reads as blank (field 0, sort type 0, id 0) and unlinked.
                foo.ItemArray = new object[] 
                    { order, DBNull.Value, (UInt16)0, 0, 0, 0 };
            }
        }

        /// <summary>
        /// データをViewに変換する
        /// </summary>
        private void DataToView()
        {
            // ファイルプロパティ中間データの読込み
            this.LoadDataSet();

            // Erasing after the reload and before the refill leaves slots without a live stored
            // row blank, and drops links into the DataSet that LoadDataSet has just replaced.
            this.EraseDataSort();

            // After LoadDataSet this is the only table left in the DataSet; when it is absent
            // every slot simply stays blank.
            System.Data.DataTable tableSort = this.m_dataSet.Tables["ODR_BY_CND"];

            // Skipped while m_clearFlag is set, that is during paste, clear and cell validation,
            // so the grid rows are not torn down under an operation still in progress.
            if (tableSort != null && !this.m_clearFlag)
            {
                // The scroll position is saved first because the row count drops to zero while the
                // access-field combo items are rebuilt from m_fieldList, and it is restored once
                // the rows are back.
                int scrollingRowIndex = this.m_gridSort.FirstDisplayedScrollingRowIndex;
                int scrollingColumnIndex = this.m_gridSort.FirstDisplayedScrollingColumnIndex;
                this.m_gridSort.RowCount = 0;
                ActionCommon.SetSettingComboField(this.m_columnActionSortAccessFieldName, this.m_fieldList.ToArray());
                this.m_gridSort.RowCount = this.m_tableSort.Rows.Count;
                this.m_gridSort.FirstDisplayedScrollingRowIndex = scrollingRowIndex;
                this.m_gridSort.FirstDisplayedScrollingColumnIndex = scrollingColumnIndex;
            }

            // ソートデータ受け皿に格納
            if (tableSort != null)
            {
                foreach (System.Data.DataRow foo in tableSort.Rows)
                {
                    UInt16 deleteFlag = (UInt16)foo["DLT_FG"];

                    // Rows flagged for deletion, with a non-zero DLT_FG, do not fill any slot.
                    if (deleteFlag == 0)
                    {
                        // ODR is 1-based and selects the slot, so a stored row with ODR 3 fills
                        // slot index 2; stored ODR values are expected to lie within 1–8, matching
                        // the eight slots.
                        int index = (UInt16)foo["ODR"] -1;
                        System.Data.DataRow bar = this.m_tableSort.Rows[index];

                        // The slot keeps its position, links the stored row, is marked VALID and
                        // copies the field, sort-type code and id from it.
                        bar.ItemArray = new object[] 
                        { 
                            index + 1, foo, (UInt16)1, 
                            foo["FLD_ID"], foo["ODR_TYP_CD"],  foo["ODR_BY_ID"]
                        };
                    }

                }
            }

            // Row headers are rebuilt from the ODR values and the grid repainted so its
            // virtual-mode cells fetch the refreshed slot values.
            this.SetRowHeaderSort();
            this.m_gridSort.Invalidate();
        }

        /// <summary>
        /// ファイル情報中間DataSetを読み込む
        /// </summary>
        private void LoadDataSet()
        {
            // ファイルプロパティ中間データの読込み
            BL.BLInterface.DBCommunicationActionFormIF.GetData(this.JobID, this.RoutineType, this.ActionID, out this.m_dataSet);

            // アクセスフィールドコンボボックスの値を取得する為にDB_COMからテーブルIDを取得する
            DataTable DB_COM = this.m_dataSet.Tables["DB_COM"];
            // DB_COM is expected to have at least one row; its first row's TBL_ID chooses the
            // table whose access fields ActionCommon.GetFields puts into m_fieldList for the
            // combo.
            DataRow dbcomRow = DB_COM.Rows[0];
            ushort tableId = (ushort)dbcomRow["TBL_ID"];

            // 指定したテーブル及び結合のアクセスフィールドを取得する
            this.m_fieldList = new List<ActionCommon.AccessFieldInfo>(ActionCommon.GetFields(this.m_dataSet, tableId));


            // リレーションの整合性制約が掛かる為、それぞれのソート設定テーブルに関連する処理テーブルを除く
            List<DataTable> deleteTableList = new List<DataTable>();
            // Tables are collected first and removed in a second loop, because removing from
            // Tables while enumerating it would invalidate the enumerator. Only ODR_BY_CND
            // remains, and this trimmed DataSet is what ViewToData later hands back.
            foreach (DataTable table in this.m_dataSet.Tables)
            {
                if (table.TableName != "ODR_BY_CND")
                {
                    deleteTableList.Add(table);
                }
            }

            foreach (DataTable table in deleteTableList)
            {
                this.m_dataSet.Tables.Remove(table);
            }
        }

        /// <summary>
        /// Viewのデータを書き換えた後にデータとして一時格納するメソッド
        /// </summary>
        private void ViewToData()
        {
            // ソート設定の空白行を削除する
            this.DeleteBlankRowSort();

            // ファイル入出力情報中間データに格納
            BL.BLInterface.DBCommunicationActionFormIF.SetData(this.JobID, this.RoutineType, this.ActionID, this.m_dataSet);
        }

        /// <summary>
        /// ソート設定の空白行を削除する
        /// </summary>
        private void DeleteBlankRowSort()
        {
            // Only linked slots are examined. A linked slot whose field and sort-type code are
            // both 0 is blank, so its stored row is flagged deleted and the link cleared. For
            // example, FLD_ID 0 with ODR_TYP_CD 2 is kept, while FLD_ID 0 with ODR_TYP_CD 0 is
            // dropped.
            foreach (System.Data.DataRow foo in this.m_tableSort.Rows)
            {
                if (DBNull.Value != foo["ROW"])
                {
                    bool ignore = true;
                    UInt16 accessField = (UInt16)foo["FLD_ID"];
                    UInt16 sort = (UInt16)foo["ODR_TYP_CD"];

                    if (accessField != 0)
                    {
                        ignore = false;
                    }
                    else if (sort != 0)
                    {
                        ignore = false;
                    }

                    if (true == ignore)
                    {
                        DataRow bar = (DataRow)foo["ROW"];
                        // The stored row stays in its table carrying the delete flag, so the
                        // deletion travels with the DataSet to the business layer; once unlinked,
                        // the slot counts as empty in later passes.
                        bar["DLT_FG"] = 1m;
                        foo["ROW"] = DBNull.Value;
                    }
                }
            }
        }

        /// <summary>
        /// ページから離れる直前の処理を行う。
        /// </summary>
        /// <param name="pageData">遷移先ページに渡すデータ</param>
        /// <returns>trueの場合は、ページから離れます。falseの場合は、ページから離れません。</returns>
        public override bool CanLeavePage(Common.PageData pageData)
        {
            // ViewToData runs on every exit, whatever the page result, so the current grid state
            // is always handed back; validation runs only when the page is left with OK.
            bool canExit = true;

            // 次ページへ情報を送るため、データセットに格納
            this.ViewToData();

            if (Common.PageResult.OK == this.PageResult)
            {
                // 「設定」系ボタンが押下された時の処理
                canExit = this.CanLeavePageOK();
            }

            return canExit;
        }

        /// <summary>
        /// 「設定」系ボタンが押下された時の処理を行う
        /// </summary>
        /// <returns>trueの場合は、ページから離れます。falseの場合は、ページから離れません。</returns>
        private bool CanLeavePageOK()
        {
            bool canExit = true;

            // ファイルプロパティのバリデーション
            DataSet validationTable = new DataSet();
            // Validation is done by the business layer on the data it holds, which is why
            // CanLeavePage stores the page before calling this. On failure the returned error set
            // is both shown to the user and passed to SetFocus.
            if (!BL.BLInterface.DBCommunicationActionFormIF.CheckOrderByCondition(this.JobID, this.RoutineType, this.ActionID, out validationTable))
            {
                Common.MessageHelper.ShowError(this, validationTable,
                @Props.Messages.DefaultToolErrorMsg_0029);
                canExit = false;
            }

            if (!canExit)
            {
                // バリデーションエラーのあった行をフォーカス
                this.SetFocus(validationTable);
            }

            return canExit;
        }
        #endregion

        #region - 入力チェック -

        /// <summary>
        /// このページの入力チェックエラーによって発生するエラーを返す
        /// </summary>
        /// <returns>遷移先を示すキーリスト</returns>
        public override List<Common.PageControl.FormKeys> GetErrorFromData()
        {
            // Two keys are returned: the action's error-note value in hex followed by the job,
            // routine type and action IDs, and 0x100 in hex followed by the job ID. With JobID 5
            // the second key is "100_5"; the ",0" alignment adds no padding.
            return new List<Common.PageControl.FormKeys>()
                {
                    new Common.PageControl.FormKeys(string.Format("{0,0:X}_{1}_{2}_{3}",
                        this.GetActionErrorNote(this.RoutineType), 
                        this.JobID, this.RoutineType, this.ActionID)),
                    new Common.PageControl.FormKeys(
                        string.Format("{0,0:X}_{1}", 0x100,
                        this.JobID)),
                };
        }
        #endregion

        #region - 子コントロールへのイベントハンドラ利用 -

        /// <summary>
        /// 編集中かどうかを返す
        /// </summary>
        /// <returns>編集中かどうか</returns>
        public override bool IsEditing()
        {
            // Reset to false by EnterPage and set to true after any accepted cell edit, row delete
            // or row move.
            return this.m_editing;
        }

        /// <summary>
        /// 選択テーブル変更
        /// </summary>
        /// <param name="tableID">テーブルID</param>
        public override void ChangeTable(UInt16 tableID)
        {
            // Viewを更新する
            this.DataToView();
        }

        /// <summary>
        /// ファイル情報DataSetの作成
        /// </summary>
        public override void FlushChildData()
        {
            // Lets the parent push this page's slots into the business layer without leaving the
            // page.
            this.ViewToData();
        }

        /// <summary>
        /// ファイル情報読み込み
        /// </summary>
        public override void LoadChildData()
        {
            // Rebuilds the slots from whatever data the business layer currently holds for this
            // action.
            this.DataToView();
        }
        #endregion
        #region - ボタン部 -

        /// <summary>
        /// [削除(D)]ボタンについて、クリック時に行うイベントハンドラ。
        /// </summary>
        private void ClickDeleteButton(object sender, EventArgs e)
        {
            // 選択されたレコードの削除
            this.DeleteRowSort();
        }

        /// <summary>
        /// 表示されているレコードの削除を行う。
        /// </summary>
        private void DeleteRowSort()
        {
            // Deletion needs three things: something selected, at least one selected slot with a
            // stored id, and the user's confirmation.
            if (this.CanDeleteRowSort())
            {
                List<DataRow> deletingRows;

                // 削除準備
                bool confirm = this.PrepareDeleteRowSort(out deletingRows);

                // 削除実行
                if (confirm)
                {
                    this.DoDeleteRowSort(deletingRows, true);
                }
            }
        }

        /// <summary>
        /// Sortの削除可能判定を行う。
        /// </summary>
        /// <returns>true:削除可能</returns>
        private bool CanDeleteRowSort()
        {
            bool result = true;

            // 未選択時は、何もしない。
            if (this.m_gridSort.Rows.Count < 1
                || this.m_gridSort.SelectedCells.Count < 1)
            {
                // An empty grid or empty selection leaves the delete request with nothing to act
                // on.
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Sortの削除準備を行う。
        /// </summary>
        /// <param name="deletingRows">削除データ</param>
        /// <returns>true:削除確認画面表示</returns>
        private bool PrepareDeleteRowSort(out List<DataRow> deletingRows)
        {
            deletingRows = new List<DataRow>();

            // 選択行のインデックスをユニークな状態で記憶する。
            SortedSet<int> selectedRows = new SortedSet<int>();

            // Several selected cells in one row give a single index; the SortedSet removes
            // duplicates and yields indexes in ascending order.
            foreach (DataGridViewCell cell in this.m_gridSort.SelectedCells)
            {
                selectedRows.Add(cell.RowIndex);
            }

            foreach (int index in selectedRows)
            {
                // Grid row indexes map through the view to slot rows, as in
                // CellValueNeededGridSort.
                DataRowView sql = this.m_viewSort[index];
                DataRow rowData = sql.Row;
                // Only slots filled from stored data carry an id above 0; blank slots and rows
                // created by editing on this page, which start with id 0, are left out.
                UInt16 sortID = (UInt16)rowData["ODR_BY_ID"];

                // 未入力行は削除対象外
                if (0 < sortID)
                {
                    deletingRows.Add(rowData);
                }
            }

            // False when no selected slot qualifies, so no confirmation dialog is shown.
            return (0 < deletingRows.Count);
        }

        /// <summary>
        /// Sortの削除実行を行う。
        /// </summary>
        /// <param name="deletingRows">削除データ</param>
        /// <param name="confirm">確認ダイアログを表示する場合はtrue</param>
        private void DoDeleteRowSort(List<DataRow> deletingRows, bool confirm)
        {
            bool deletable = true;

            // 確認ダイアログの表示
            if (confirm)
            {

                string message = Props.Messages.ActionDBComSortControl_ConfirmDelete;
                // Cancel is the default button, so pressing Enter on the dialog does not delete.
                DialogResult result = Common.MessageHelper.ShowConfirm(
                    this, message,
                    MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (DialogResult.OK != result)
                {
                    deletable = false;
                }
            }

            // 削除実行
            if (deletable)
            {
                // 削除対象の行に削除フラグを立てる。
                foreach (DataRow sorted in deletingRows)
                {
                    // The delete flag goes on the linked stored row; the slot itself is cleared
                    // when DataToView reloads.
                    DataRow deleting = (DataRow)sorted["ROW"];

                    // 削除対象であることを表す。
                    deleting["DLT_FG"] = 1m;
                }

                // Stores the flagged rows, then reloads so the deleted rows no longer fill any
                // slot, before flushing and notifying the SQL side.
                this.ViewToData();
                this.DataToView();

                // 削除内容をフラッシュし、SQLに反映する。
                this.DoFlushData();

                // 処理SQL更新通知
                this.DoUpdateSQL();

                // 編集済みフラグをたてる
                this.m_editing = true;
            }
        }
        #endregion

        #region - DataGridViewの操作ヘルパ -

        /// <summary>
        /// 行が入れ替わるときの値の設定処理を行う。
        /// </summary>
        /// <param name="row1">移動元行(主キー：row1.ItemArray[0])</param>
        /// <param name="row2">移動先行(主キー：row2.ItemArray[0])</param>
        private void SwapRowSort(DataRow row1, DataRow row2)
        {
            // Swaps the slot contents but not the position numbers in column 0. For row1 with ODR
            // 2 and field A and row2 with ODR 3 and field B, afterwards ODR 2 holds B and ODR 3
            // holds A.
            object[] items2 = (object[])row2.ItemArray.Clone();
            object[] items1 = (object[])row1.ItemArray.Clone();

            // 行移動後の主キーを格納し直す
            items2[0] = row1.ItemArray[0];
            // Both position numbers are read before either row is reassigned below; reassigning
            // first would make the second read return the new value.
            items1[0] = row2.ItemArray[0];

            // Assigning the whole ItemArray also moves the ROW link, so each stored row follows
            // its content; SetUpDownDataSort then writes the new positions into those stored rows.
            row1.ItemArray = items2;
            row2.ItemArray = items1;
        }
        #endregion

        #region - DataGridView -
        #region - イベントハンドラ -

        /// <summary>
        /// 上移動ボタンのクリック時に行う。
        /// </summary>
        private void ClickUpButton(object sender, EventArgs e)
        {
            // 行移動イベントで選択の変更を反映する際の無限ループを防ぐ
            this.m_ignoreSelectionChanged = true;
            // Moving a row changes the selection; with the flag raised SelectionChangedGridSort
            // leaves the buttons alone mid-move, and they are recomputed once below.
            this.m_gridAssistSort.UpRow();
            this.m_ignoreSelectionChanged = false;

            // Pushes the new slot positions into the linked stored rows and stores them.
            this.SetUpDownDataSort();
            this.m_deleteButton.Enabled = this.CanDeleteRowSort();
            // Button states follow the new selection, which has moved along with the row.
            this.m_upButton.Enabled = this.m_gridAssistSort.CanUpRow();
            this.m_downButton.Enabled = this.m_gridAssistSort.CanDownRow();
        }

        /// <summary>
        /// 下移動ボタンのクリック時に行う。
        /// </summary>
        private void ClickDownButton(object sender, EventArgs e)
        {
            // 行移動イベントで選択の変更を反映する際の無限ループを防ぐ
            this.m_ignoreSelectionChanged = true;
            // Same sequence as the up move, flag raised only around the helper's move.
            this.m_gridAssistSort.DownRow();
            this.m_ignoreSelectionChanged = false;

            // Pushes the new slot positions into the linked stored rows and stores them.
            this.SetUpDownDataSort();
            this.m_deleteButton.Enabled = this.CanDeleteRowSort();
            this.m_upButton.Enabled = this.m_gridAssistSort.CanUpRow();
            this.m_downButton.Enabled = this.m_gridAssistSort.CanDownRow();
        }

        /// <summary>
        /// 上下移動を行う際に送信値に存在しているDataRowのODRを同時に変更する。
        /// </summary>
        private void SetUpDownDataSort()
        {
            // Only linked slots have a stored row to update; after a swap each stored row receives
            // the ODR of the slot it now occupies.
            foreach (DataRow foo in this.m_tableSort.Rows)
            {
                // 送信する可能性のあるDataRowのみ
                if (DBNull.Value != foo["ROW"])
                {
                    DataRow bar = (DataRow)foo["ROW"];

                    // ソート設定テーブルのODRの値をDataRowに反映
                    bar["ODR"] = foo["ODR"];
                }
            }

            // Flushes without going through ViewToData, so blank slots are not swept at this
            // point.
            this.DoFlushData();

            // 処理SQL更新通知
            this.DoUpdateSQL();

            // 編集済みフラグをたてる
            this.m_editing = true;
        }

        /// <summary>
        /// DataGridViewの値取得時の処理を行う。
        /// </summary>
        private void CellValueNeededGridSort(object sender, DataGridViewCellValueEventArgs e)
        {
            // In-Place Mode
            // セルが表示される際に値フィールドの値を利用するように要求する

            // DataRowViewの取得
            DataRowView rowv = this.m_viewSort[e.RowIndex];

            // DataRowの取得と値の格納
            System.Data.DataRow row = rowv.Row;
            // The grid row index goes through the view, then the column's DataPropertyName picks
            // the slot column; the access-field column, for instance, reads FLD_ID.
            e.Value = row[m_gridSort.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// DataGridViewの値設定時の処理を行う。
        /// </summary>
        private void CellValuePushedGridSort(object sender, DataGridViewCellValueEventArgs e)
        {
            // Out-Place Mode
            // セルの値の変更を値フィールドに反映する

            // DataRowViewの取得
            DataRowView rowv = this.m_viewSort[e.RowIndex];

            // DataRowで値を再設定
            System.Data.DataRow row = rowv.Row;
            // The committed value is written only into the slot row; the linked stored row is
            // updated by SetCellSort from CellValidatingGridSort.
            row[m_gridSort.Columns[e.ColumnIndex].DataPropertyName] = e.Value;

            this.SetRowHeaderSort();
            this.m_gridSort.Invalidate();
        }

        /// <summary>
        /// 行見出しの表示値を設定する。
        /// </summary>
        private void SetRowHeaderSort()
        {
            for (int rowIndex = 0; rowIndex < this.m_gridSort.Rows.Count; rowIndex++)
            {
                // Cells[0] is the hidden No column, so the header shows the slot's ODR
                // right-aligned in four characters: ODR 3 becomes "   3".
                this.m_gridSort.Rows[rowIndex].HeaderCell.Value
                    = string.Format("{0,4}", this.m_gridSort.Rows[rowIndex].Cells[0].Value);
            }
        }

        /// <summary>
        /// 選択状態の変更時に行うイベントハンドラ。
        /// </summary>
        private void SelectionChangedGridSort(object sender, EventArgs e)
        {
            // Skipped while a row move is in progress; the move handlers set the buttons
            // themselves afterwards.
            if (!this.m_ignoreSelectionChanged)
            {
                this.m_upButton.Enabled = this.m_gridAssistSort.CanUpRow();
                this.m_downButton.Enabled = this.m_gridAssistSort.CanDownRow();
            }
        }

        /// <summary>
        /// KeyDownイベントのハンドラ。
        /// </summary>
        private void KeyDownGridSort(object sender, KeyEventArgs e)
        {
            // Ctrl+C は既定の機能をそのまま用いる。

            if (Keys.Delete == e.KeyCode) // [Del]
            {
                //無条件で実行
                this.ClearSort();
            }
            else if ((Keys.Control == (Keys.Control & e.Modifiers)) // [Ctrl+V]
                && (Keys.V == e.KeyCode))
            {
                // Ctrl is tested with a mask, so Ctrl+V still pastes when Shift or Alt is also
                // held.
                this.PasteSort();
            }
        }
        #endregion

        #region - ContextMenuStrip -

        /// <summary>
        /// セルの右クリック時、DataGridViewのコンテキストメニュー(ContextMenuStrip)を取得する。
        /// </summary>
        private void CellContextMenuStripNeededGridSort(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // The column header row, with RowIndex -1, gets no menu, and neither does a cell while
            // it is being edited.
            if (0 <= e.RowIndex && !m_gridSort.IsCurrentCellInEditMode)
            {
                e.ContextMenuStrip = m_menuSort;
            }
        }

        /// <summary>
        /// 開く直前にコンテキストメニュー(ContextMenuStrip)が行うイベントハンドラ。
        /// </summary>
        private void OpeningMenuSort(object sender, CancelEventArgs e)
        {
            // ここでは何もしない。
        }

        /// <summary>
        /// メニュー:編集(E) -> CustomDataGridViewAssist.Edit
        /// </summary>
        private void ClickMenuEditSort(object sender, EventArgs e)
        {
            // Delegated to the grid helper.
            this.m_gridAssistSort.Edit();
        }

        /// <summary>
        /// メニュー:コピー(C) -> CustomDataGridViewAssist.Copy
        /// </summary>
        private void ClickMenuCopySort(object sender, EventArgs e)
        {
            // Delegated to the grid helper; Ctrl+C is left to the grid's default handling.
            this.m_gridAssistSort.Copy();
        }

        /// <summary>
        /// メニュー:貼付け(P) -> CustomDataGridViewAssist.Paste
        /// </summary>
        private void ClickMenuPasteSort(object sender, EventArgs e)
        {
            // Goes through PasteSort, the same path as Ctrl+V.
            this.PasteSort();
        }


        /// <summary>
        /// Sortの貼付を行う
        /// </summary>
        private void PasteSort()
        {
            // セルの値が書き換わってもCellValuePushedイベントの実行を抑止する
            this.m_clearFlag = true;
            // DataSetの変更履歴を削除する
            this.m_dataSet.AcceptChanges();
            // ペースト実行
            this.m_gridAssistSort.Paste();
            // セルの値が書き換わってもCellValuePushedイベントの実行を抑止するフラグを解除する
            this.m_clearFlag = false;
            // 更新内容をファイル情報に反映する。その後にSQL制御情報に通知する。
            this.DoFlushData();
            // The flush and SQL notice run whether or not the paste succeeded; any rollback has
            // already happened in PasteCompleteSort, returning to the AcceptChanges point taken
            // just before the paste.
            this.DoUpdateSQL();
        }

        /// <summary>
        /// 貼付け時のセル単位の処理を行う。
        /// </summary>
        /// <param name="e">貼付け時のセル単位の処理データ</param>
        private void PasteCellSort(Common.PasteCellEventArgs e)
        {
            // 無効な場合は処理を行わない。
            if (!this.IsEnabledCellSort(e.ColumnIndex, e.Row))
            {
                // Columns that cannot be edited count as pasted so the rest of the pasted block
                // carries on.
                e.Result = true;
                return;
            }

            // 貼付け実行
            bool result = true;
            object value = e.Value;

            // 書き込み実施
            result = this.SetCellSort(
                e.ColumnIndex, e.Row, value,
                new Common.CellEditOption(true, true, false, false));

            // 最後のセルで貼付けに失敗した場合
            if (!result && e.IsLast)
            {
                // エラー追加情報生成
                string errorNote = Common.MessageHelper.MakeErrorNote(
                    this.m_gridSort.Columns[e.ColumnIndex].HeaderText
                    , e.Value);

                // エラーメッセージ生成
                using (DataSet message = Common.MessageHelper.MakeErrorSet(
                    21764
                    , 0
                    , new object[]
                        {
                            0
                            , string.Empty
                            , errorNote
                        }))
                {
                    // Only a failure on the last cell is shown, with the column header and pasted
                    // value as its note; failures on earlier cells only set e.Result.
                    Common.MessageHelper.ShowError(
                        this, message, string.Empty);
                }
            }

            e.Result = result;
        }

        /// <summary>
        /// ペースト後に行う処理を行う。
        /// </summary>
        /// <param name="e">貼付け処理完了時のデータ</param>
        private void PasteCompleteSort(Common.PasteCompleteEventArgs e)
        {
            // On a first attempt, rows newly created by the paste are picked out first so that, if
            // the paste failed, their deletion can be stored after the rollback.
            if (!e.IsRetry)
            {
                List<DataRow> remainList = new List<DataRow>();

                // 受信側のDataRowがAcceptChangesされている場合はRejectChangesされる為、削除対象のみ抽出する
                foreach (DataRow target in e.TargetRowList)
                {
                    if (!target.IsNull("ROW"))
                    {
                        UInt16 id = target.Field<UInt16>("ODR_BY_ID");

                        // はじめからIDが無い(=新しい行として既にTableに登録済み）場合、もしくは削除される予定の場合のみ取り出す
                        if (0 >= id)
                        {
                            // A linked slot whose id is still 0 or less has a stored row that
                            // GetDataTargetRow created during this paste.
                            remainList.Add(target);
                        }
                    }
                }

                // Stores the pasted state; blank slots are unlinked here, so only rows still
                // linked afterwards contribute an id below.
                this.ViewToData();

                List<UInt16> idList = new List<ushort>();
                foreach (DataRow map in remainList)
                {
                    if (!map.IsNull("ROW"))
                    {
                        // 表示行を保持しているDataRowを取得する
                        DataRow targetRow = map.Field<DataRow>("ROW");
                        // The id read here is the one the stored row carries after ViewToData has
                        // handed it to the business layer.
                        UInt16 id = targetRow.Field<UInt16>("ODR_BY_ID");
                        idList.Add(id);
                    }
                }

                // エラーの場合は変更を取り消す
                if (!e.Result)
                {
                    // Returns the DataSet to the AcceptChanges point taken before the paste, which
                    // also removes rows added since then.
                    this.m_dataSet.RejectChanges();

                    DataTable sortTable = this.m_dataSet.Tables["ODR_BY_CND"];
                    foreach (UInt16 id in idList)
                    {
                        // For each recorded id a row with DLT_FG 1 is added under the same job,
                        // routine type and action, and the DataSet is then stored again together
                        // with these rows.
                        DataRow newRow = sortTable.NewRow();
                        newRow.SetField<UInt16>("JB_ID", this.JobID);
                        newRow.SetField<UInt16>("RTN_TYP_CD", this.RoutineType);
                        newRow.SetField<UInt16>("ACT_ID", this.ActionID);
                        newRow.SetField<UInt16>("ODR_BY_ID", id);
                        newRow.SetField<UInt16>("DLT_FG", 1);
                        sortTable.Rows.Add(newRow);
                    }

                    this.ViewToData();
                    // Reloads the slots from what was just stored.
                    this.DataToView();                    
                }
            }
            else
            {
                // リトライの場合は中間データに格納し、成功とする
                this.ViewToData();
                // A retry is stored as it stands and reported as success.
                e.Result = true;
            }

            // 更新内容をファイル情報に反映する。その後にSQL制御情報に通知する。
            if (e.Result)
            {
                // 中間データから画面に反映
                this.DataToView();
                // After a successful reload the headers and cells are refreshed from the new slot
                // values.
                this.SetRowHeaderSort();
                this.m_gridSort.Invalidate();

                // リトライ実行時はカーソル移動を行わない
                if (e.LastRow != null)
                {
                    // 選択位置を貼付け最終位置に移動
                    int columnIndex = e.LastColumnIndex;
                    // The grid row of the last pasted slot is looked up through the grid helper,
                    // and the current cell moves there.
                    int rowIndex = this.m_gridAssistSort.GetRowIndex(e.LastRow);
                    this.m_gridSort.CurrentCell = this.m_gridSort[columnIndex, rowIndex];
                }
            }
        }

        /// <summary>
        /// メニュー:削除(K) -> CustomDataGridViewAssist.Clear
        /// </summary>
        private void ClickMenuClearSort(object sender, EventArgs e)
        {
            // Same path as the Delete key.
            this.ClearSort();
        }

        /// <summary>
        /// Sortの消去を行う
        /// </summary>
        private void ClearSort()
        {
            // セルの値が書き換わってもCellValuePushedイベントの実行を抑止する
            this.m_clearFlag = true;
            // DataSetの変更履歴を削除する
            this.m_dataSet.AcceptChanges();

            // 削除実行
            this.m_gridAssistSort.ClearEx();

            // セルの値が書き換わってもCellValuePushedイベントの実行を抑止するフラグを解除する
            this.m_clearFlag = false;
            // 更新内容をファイル情報に反映する。その後にSQL制御情報に通知する。
            this.DoFlushData();
            // As in PasteSort, the AcceptChanges baseline lets PasteCompleteSort, which handles
            // clear completion too, roll back a failed clear; the flush and SQL notice follow
            // either way.
            this.DoUpdateSQL();
        }

        /// <summary>
        /// セルの消去時に行う処理を行う
        /// </summary>
        /// <param name="e">削除時、対象行の情報</param>
        private void ClearCellSort(Common.ClearCellEventArgs e)
        {
            // A slot with no stored row has nothing to clear and counts as done.
            if (e.Row.IsNull("ROW"))
            {
                e.Result = true;
                return;
            }

            bool result = true;
            bool selectedByUser = true;
            if (e.IsLast)
            {
                // Only the last cell of the clear is passed to SetCellSort as not selected by the
                // user; all earlier cells are passed as selected.
                selectedByUser = false;
            }

            // Only the two combo columns are cleared, by passing empty text through SetCellSort;
            // other columns are left untouched and report success.
            if (this.m_columnActionSortAccessFieldName.Index == e.ColumnIndex)
            {
                result = SetCellSort(e.ColumnIndex, e.Row, string.Empty,
                    new Common.CellEditOption(false, selectedByUser, false, false));

            }
            else if (this.m_columnActionSortOrder.Index == e.ColumnIndex)
            {
                result = SetCellSort(e.ColumnIndex, e.Row, string.Empty,
                    new Common.CellEditOption(false, selectedByUser, false, false));
            }

            e.Result = result;
        }

        /// <summary>
        /// メニュー:削除(D) -> CustomDataGridViewAssist.Delete
        /// </summary>
        private void ClickMenuDeleteSort(object sender, EventArgs e)
        {
            // Delete
            this.DeleteRowSort();
        }

        /// <summary>
        /// セル入力チェックのイベントハンドラ。
        /// </summary>
        private void CellValidatingGridSort(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // セルの値が書き換わってもCellValuePushedイベントの実行を抑止する
            this.m_clearFlag = true;

            // セルの編集(Commit)を行っている場合のみ
            if (this.m_gridSort.IsCurrentCellDirty)
            {
                // Viewの変更をTableに反映する。
                DataRowView rowv = this.m_viewSort[e.RowIndex];
                // m_clearFlag, raised above, makes the DataToView inside SetCellSort skip
                // rebuilding the grid rows while the grid is still validating this cell.
                DataRow rowt = rowv.Row;

                // EditedFormattedValue is the text still in the editor, not yet committed;
                // SetCellSort turns it into a combo key.
                bool retValue = this.SetCellSort(e.ColumnIndex, rowt, this.m_gridSort[e.ColumnIndex, e.RowIndex].EditedFormattedValue,
                    new Common.CellEditOption(true, false, false, false));

                if (!retValue)
                {
                    // Cancelling keeps the editor open on the rejected value.
                    e.Cancel = true;
                }
                else
                {
                    // 次の処理へ送る為に実行
                    this.DoFlushData();

                    // Only accepted edits are flushed and announced to the SQL side.
                    this.DoUpdateSQL(); 
                }
            }

            // セルの値が書き換わってもCellValuePushedイベントの実行を抑止するフラグを解除する
            this.m_clearFlag = false;
        }

        /// <summary>
        /// セルに値を格納する
        /// </summary>
        /// <param name="columnIndex">列</param>
        /// <param name="row">格納先のDataRow</param>
        /// <param name="formattedValue">格納データ</param>
        /// <returns>true:設定成功 false:設定失敗</returns>
        private bool SetCellSort(int columnIndex, DataRow row, object formattedValue, Common.CellEditOption editOption)
        {
            // 無効な場合は処理を行わない。
            if (!this.IsEnabledCellSort(columnIndex, row))
            {
                // Non-editable columns report success without touching any data.
                return true;
            }

            // 入力値のチェック
            bool retValue = false;
            if (editOption.WithCheck)
            {
                // When checking is requested, text matching no combo item fails before anything is
                // written.
                retValue = this.CheckItemGridSort(formattedValue, columnIndex);
                if (!retValue)
                {
                    return false;
                }
            }

            // コンボボックスのキーを取得し設定
            if (this.m_columnActionSortAccessFieldName.Index == columnIndex)
            {
                // The combo text is turned into its key and stored in the slot, so choosing the
                // item whose key is 5 sets FLD_ID to 5.
                UInt16 key = (UInt16)(Common.ResourceHelper.GetComboValue<
                    Common.CustomComboBoxColumn>(
                        this.m_columnActionSortAccessFieldName
                        , formattedValue.ToString()));
                row["FLD_ID"] = key;
            }
            else if (this.m_columnActionSortOrder.Index == columnIndex)
            {
                UInt16 key = (UInt16)(Common.ResourceHelper.GetComboValue<
                    Common.CustomComboBoxColumn>(
                        this.m_columnActionSortOrder
                        , formattedValue.ToString()));
                row["ODR_TYP_CD"] = key;
            }

            // 入力値が既定値となる場合、既定値を設定する
            bool setDefalutValue = this.CanSetDefaultValue(columnIndex, formattedValue);
            // Choosing a non-zero field for a slot whose sort-type code is still 0 sets that code
            // to 1 straight away: a blank slot given field key 5 ends up with FLD_ID 5 and
            // ODR_TYP_CD 1. Editing the sort-type column itself never applies this.
            if (setDefalutValue
                && this.m_columnActionSortOrder.Index != columnIndex
                && (UInt16)row["ODR_TYP_CD"] == 0) //虫メガネ列入力時に、既定値を先に設定させる
            {
                row["ODR_TYP_CD"] = (UInt16)1;
            }

            // データ格納元のListに格納
            this.SetDataTargetRowSort(row);

            // 貼付け中はViewに反映しない
            if (!editOption.IsPaste)
            {
                // 中間データから画面に反映
                this.ViewToData();
                // Outside a paste the edit is stored and reloaded at once; during a paste both are
                // left to PasteCompleteSort.
                this.DataToView();
            }

            // 編集済みフラグをたてる
            this.m_editing = true;

            // Reaching here means the value was stored, including the case where checking was not
            // requested.
            return true;
        }

        /// <summary>
        /// セルの入力可否判定を行う。
        /// </summary>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="row">行IDデータ</param>
        /// <returns>セルの入力可否判定 : true = 入力可 false = 入力不可</returns>
        private bool IsEnabledCellSort(int columnIndex, DataRow row)
        {
            bool result = false;

            // Only the access-field and sort-order columns accept input; the row argument is not
            // consulted.
            if (this.m_columnActionSortAccessFieldName.Index == columnIndex)
            {
                result = true;
            }
            else if (this.m_columnActionSortOrder.Index == columnIndex)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// DataGridViewの各コンボボックスの入力値のチェックを行う。
        /// </summary>
        /// <param name="value">入力値</param>
        /// <param name="columnIndex">列</param>
        /// <returns>チェックOK/NG判定</returns>
        private bool CheckItemGridSort(object value, int columnIndex)
        {
            if (this.m_columnActionSortAccessFieldName.Index == columnIndex)
            {
                object key = Common.ResourceHelper.GetComboValue<
                    Common.CustomComboBoxColumn>(
                        this.m_columnActionSortAccessFieldName, value.ToString());
                // A DBNull key is treated as no matching combo item, and the text is rejected.
                if (DBNull.Value == key) return false;
            }
            else if (this.m_columnActionSortOrder.Index == columnIndex)
            {
                object key = Common.ResourceHelper.GetComboValue<
                    Common.CustomComboBoxColumn>(
                        this.m_columnActionSortOrder, value.ToString());
                if (DBNull.Value == key) return false;
            }
            // Any other column passes the check.
            return true;
        }

        /// <summary>
        /// 既定値を設定する判定を行う
        /// </summary>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="formattedValue">設定値</param>
        /// <returns>true:設定する false:設定しない</returns>
        private bool CanSetDefaultValue(int columnIndex, object formattedValue)
        {
            bool result = true;

            if (this.m_columnActionSortAccessFieldName.Index == columnIndex)
            {
                UInt16 key = (UInt16)(Common.ResourceHelper.GetComboValue<
                    Common.CustomComboBoxColumn>(
                        this.m_columnActionSortAccessFieldName
                        , formattedValue.ToString()));
                // Only a field key of 0 blocks the default; every other column and key allow it.
                if (0 == key)
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// DataGridViewで格納した値を格納元のDataRowに設定する。
        /// </summary>
        /// <param name="row">ソート設定のDataRow</param>
        private void SetDataTargetRowSort(DataRow row)
        {
            // The stored row is created on the first edit of a blank slot.
            DataRow target = this.GetDataTargetRow(row);

            // Copies the slot's field, sort-type code and position and stamps the owning job,
            // routine type and action.
            target["FLD_ID"] = row["FLD_ID"];
            target["ODR_TYP_CD"] = row["ODR_TYP_CD"];
            target["JB_ID"] = this.JobID;
            target["RTN_TYP_CD"] = this.RoutineType;
            target["ACT_ID"] = this.ActionID;
            target["ODR"] = row["ODR"];
            // DLT_FG 0 also revives a stored row that an earlier blank-slot pass had flagged as
            // deleted.
            target["DLT_FG"] = 0;
        }

        /// <summary>
        /// グリッドのDataRowから格納先のデータリストを取得する。
        /// </summary>
        /// <param name="row">DataRow</param>
        /// <returns>格納先のデータリスト</returns>
        private DataRow GetDataTargetRow(DataRow row)
        {
            // 送信用ListのDataRowを返し格納する
            DataRow result = null;
            // A blank slot gets a new ODR_BY_CND row with id 0 on its first edit and is linked to
            // it; that id 0 is how PrepareDeleteRowSort and PasteCompleteSort tell rows made on
            // this page from stored ones.
            if (DBNull.Value == row["ROW"])
            {
                DataTable table = m_dataSet.Tables["ODR_BY_CND"];
                result = table.NewRow();
                result["ODR_BY_ID"] = 0;
                table.Rows.Add(result);
                row["ROW"] = result;
            }
            else
            {
                // An already linked slot keeps writing into the same stored row.
                result = (DataRow)row["ROW"];
            }

            return result;
        }
        #endregion
        #endregion
        #region - 定義 -

        /// <summary>
        /// アクションID
        /// </summary>
        public UInt16 ActionID { get; set; }

        /// <summary>
        /// 処理順番
        /// </summary>
        public UInt16 Order { get; set; }

        /// <summary>
        /// ジョブID
        /// </summary>
        public UInt16 JobID { get; set; }

        /// <summary>
        /// 処理タイプ
        /// </summary>
        public UInt16 RoutineType { get; set; }

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label m_sortDataOutline;
        private System.Windows.Forms.Button m_deleteButton;
        private System.Windows.Forms.Button m_upButton;
        private System.Windows.Forms.Button m_downButton;
        /// <summary>
        /// Runs in virtual mode: its four columns, the first two hidden and read-only, take their
        /// values from the slot table through CellValueNeededGridSort.
        /// </summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_gridSort;
        /// <summary>
        /// Offered only through CellContextMenuStripNeededGridSort, for data rows outside edit
        /// mode.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip m_menuSort;
        private System.Windows.Forms.ToolStripMenuItem m_menuEditSort;
        private System.Windows.Forms.ToolStripMenuItem m_menuCopySort;
        private System.Windows.Forms.ToolStripMenuItem m_menuPasteSort;
        private System.Windows.Forms.ToolStripMenuItem m_menuClearSort;
        private System.Windows.Forms.ToolStripMenuItem m_menuDeleteSort;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_sortDataTitle;
        /// <summary>
        /// Column 0 of the grid; SetRowHeaderSort reads it for the row header text.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnActionSortNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnActionSortSort;
        /// <summary>
        /// Its items are set by ActionCommon and rebuilt from m_fieldList on each full reload.
        /// </summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn m_columnActionSortAccessFieldName;
        /// <summary>
        /// Its items come from ActionCommon.SetComboDBSort; its key is stored as ODR_TYP_CD.
        /// </summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn m_columnActionSortOrder;

        /// <summary>
        /// 使用中のリソースをすべて解放する。
        /// </summary>
        /// <param name="disposing">マネージリソースが破棄される場合 true、破棄されない場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components, among them the context menu created with this
            // container, before the base control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネント デザイナでサポートされるメソッド - このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_sortDataTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_sortDataOutline = new System.Windows.Forms.Label();
            this.m_deleteButton = new System.Windows.Forms.Button();
            this.m_upButton = new System.Windows.Forms.Button();
            this.m_downButton = new System.Windows.Forms.Button();
            this.m_gridSort = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_menuSort = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_menuEditSort = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuCopySort = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuPasteSort = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuClearSort = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuDeleteSort = new System.Windows.Forms.ToolStripMenuItem();
            this.m_columnActionSortNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnActionSortSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnActionSortAccessFieldName = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn();
            this.m_columnActionSortOrder = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridSort)).BeginInit();
            this.m_menuSort.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_sortDataTitle
            // 
            this.m_sortDataTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_sortDataTitle.Location = new System.Drawing.Point(10, 10);
            this.m_sortDataTitle.Name = "m_sortDataTitle";
            this.m_sortDataTitle.Size = new System.Drawing.Size(750, 20);
            this.m_sortDataTitle.TabIndex = 0;
            this.m_sortDataTitle.Text = "SortData";
            this.m_sortDataTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_sortDataOutline
            // 
            this.m_sortDataOutline.Location = new System.Drawing.Point(10, 40);
            this.m_sortDataOutline.Name = "m_sortDataOutline";
            this.m_sortDataOutline.Size = new System.Drawing.Size(750, 30);
            this.m_sortDataOutline.TabIndex = 0;
            this.m_sortDataOutline.Text = "SortDataOutline";
            // 
            // m_deleteButton
            // 
            this.m_deleteButton.Location = new System.Drawing.Point(40, 265);
            this.m_deleteButton.Name = "m_deleteButton";
            this.m_deleteButton.Size = new System.Drawing.Size(100, 40);
            this.m_deleteButton.TabIndex = 2;
            this.m_deleteButton.Text = "Delete";
            this.m_deleteButton.UseVisualStyleBackColor = true;
            this.m_deleteButton.Click += new System.EventHandler(this.ClickDeleteButton);
            // 
            // m_upButton
            // 
            this.m_upButton.Image = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.ArrowUp_32;
            this.m_upButton.Location = new System.Drawing.Point(350, 265);
            this.m_upButton.Name = "m_upButton";
            this.m_upButton.Size = new System.Drawing.Size(40, 40);
            this.m_upButton.TabIndex = 3;
            this.m_upButton.UseVisualStyleBackColor = true;
            this.m_upButton.Click += new System.EventHandler(this.ClickUpButton);
            // 
            // m_downButton
            // 
            this.m_downButton.Image = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.ArrowDown_32;
            this.m_downButton.Location = new System.Drawing.Point(400, 265);
            this.m_downButton.Name = "m_downButton";
            this.m_downButton.Size = new System.Drawing.Size(40, 40);
            this.m_downButton.TabIndex = 4;
            this.m_downButton.UseVisualStyleBackColor = true;
            this.m_downButton.Click += new System.EventHandler(this.ClickDownButton);
            // 
            // m_gridSort
            // 
            this.m_gridSort.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_gridSort.ColumnHeadersHeight = 20;
            this.m_gridSort.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_gridSort.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnActionSortNo,
            this.m_columnActionSortSort,
            this.m_columnActionSortAccessFieldName,
            this.m_columnActionSortOrder});
            this.m_gridSort.Location = new System.Drawing.Point(40, 75);
            this.m_gridSort.Name = "m_gridSort";
            this.m_gridSort.RowHeadersWidth = 60;
            this.m_gridSort.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_gridSort.RowTemplate.Height = 20;
            this.m_gridSort.Size = new System.Drawing.Size(400, 182);
            this.m_gridSort.TabIndex = 1;
            this.m_gridSort.VirtualMode = true;
            this.m_gridSort.SelectionChanged += new System.EventHandler(this.SelectionChangedGridSort);
            this.m_gridSort.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGridSort);
            this.m_gridSort.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedGridSort);
            this.m_gridSort.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingGridSort);
            this.m_gridSort.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownGridSort);
            this.m_gridSort.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGridSort);
            // 
            // m_menuSort
            // 
            this.m_menuSort.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuEditSort,
            this.m_menuCopySort,
            this.m_menuPasteSort,
            this.m_menuClearSort,
            this.m_menuDeleteSort});
            this.m_menuSort.Name = "m_menuSort";
            this.m_menuSort.Size = new System.Drawing.Size(69, 114);
            this.m_menuSort.Opening += new System.ComponentModel.CancelEventHandler(this.OpeningMenuSort);
            // 
            // m_menuEditSort
            // 
            this.m_menuEditSort.Name = "m_menuEditSort";
            this.m_menuEditSort.Size = new System.Drawing.Size(68, 22);
            this.m_menuEditSort.Click += new System.EventHandler(this.ClickMenuEditSort);
            // 
            // m_menuCopySort
            // 
            this.m_menuCopySort.Name = "m_menuCopySort";
            this.m_menuCopySort.Size = new System.Drawing.Size(68, 22);
            this.m_menuCopySort.Click += new System.EventHandler(this.ClickMenuCopySort);
            // 
            // m_menuPasteSort
            // 
            this.m_menuPasteSort.Name = "m_menuPasteSort";
            this.m_menuPasteSort.Size = new System.Drawing.Size(68, 22);
            this.m_menuPasteSort.Click += new System.EventHandler(this.ClickMenuPasteSort);
            // 
            // m_menuClearSort
            // 
            this.m_menuClearSort.Name = "m_menuClearSort";
            this.m_menuClearSort.Size = new System.Drawing.Size(68, 22);
            this.m_menuClearSort.Click += new System.EventHandler(this.ClickMenuClearSort);
            // 
            // m_menuDeleteSort
            // 
            this.m_menuDeleteSort.Name = "m_menuDeleteSort";
            this.m_menuDeleteSort.Size = new System.Drawing.Size(68, 22);
            this.m_menuDeleteSort.Click += new System.EventHandler(this.ClickMenuDeleteSort);
            // 
            // m_columnActionSortNo
            // 
            this.m_columnActionSortNo.HeaderText = "No.";
            this.m_columnActionSortNo.Name = "m_columnActionSortNo";
            this.m_columnActionSortNo.ReadOnly = true;
            this.m_columnActionSortNo.Visible = false;
            // 
            // m_columnActionSortSort
            // 
            this.m_columnActionSortSort.HeaderText = "Sort";
            this.m_columnActionSortSort.Name = "m_columnActionSortSort";
            this.m_columnActionSortSort.ReadOnly = true;
            this.m_columnActionSortSort.Visible = false;
            // 
            // m_columnActionSortAccessFieldName
            // 
            this.m_columnActionSortAccessFieldName.FillWeight = 128F;
            this.m_columnActionSortAccessFieldName.HeaderText = "AccessFieldName";
            this.m_columnActionSortAccessFieldName.Name = "m_columnActionSortAccessFieldName";
            this.m_columnActionSortAccessFieldName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnActionSortAccessFieldName.Width = 219;
            // 
            // m_columnActionSortOrder
            // 
            this.m_columnActionSortOrder.FillWeight = 70F;
            this.m_columnActionSortOrder.HeaderText = "XX";
            this.m_columnActionSortOrder.Name = "m_columnActionSortOrder";
            this.m_columnActionSortOrder.Width = 119;
            // 
            // ActionDBComSortControl
            // 
            this.Controls.Add(this.m_gridSort);
            this.Controls.Add(this.m_downButton);
            this.Controls.Add(this.m_upButton);
            this.Controls.Add(this.m_deleteButton);
            this.Controls.Add(this.m_sortDataOutline);
            this.Controls.Add(this.m_sortDataTitle);
            this.Name = "ActionDBComSortControl";
            this.Size = new System.Drawing.Size(770, 390);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridSort)).EndInit();
            this.m_menuSort.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion


    }
}
