using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;

using Properties = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable
{
    /// <summary>
    /// アクセステーブルのコントロールクラスです。
    /// </summary>
    public partial class AccessTableSettingControl : Common.PageControl
    {
        #region アクセス制御

        #region SP項目
        /// <summary>
        /// 上へボタンがクリックされた時に実行されるイベントハンドラです。
        /// 表示可能行を上に移動します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントを処理するために必要な情報</param>
        private void ClickButtonUpSPField(object sender, EventArgs e)
        {
            SwitchShowBalloon();

            // 最終行選択で下へから上への二重移動しないように行選択を無視したい
            m_ignoreSelectionChanged = true;
            // UpRow runs with m_ignoreSelectionChanged raised so that SelectionChangedGridSPField
            // skips its button refresh while the row is moving; the flag is cleared straight
            // after, and the buttons are recomputed once at the end of this method instead.
            m_gridAssistSPField.UpRow();
            m_ignoreSelectionChanged = false;
            // After the move, the new ODR values are copied to the data rows and the arguments are
            // renumbered before the headers are redrawn, because SetRowHeaderSPField reads the
            // first column of each grid row.
            SetUpDownDataSPField();
            SetArgumentNumber();
            SetRowHeaderSPField();

            // 状態更新
            m_buttonDeleteSPField.Enabled = CanDeleteRowSPField();
            // Up and down availability depends on where the selected row now sits, so both are
            // recomputed after the move rather than reused from before it.
            m_buttonUpSPField.Enabled = m_gridAssistSPField.CanUpRow();
            m_buttonDownSPField.Enabled = m_gridAssistSPField.CanDownRow();
        }

        /// <summary>
        /// 下へボタンがクリックされた時に実行されるイベントハンドラです。
        /// 表示可能行を下に移動します。
        /// </summary>
        /// <param name="sender">イベントを発生させたオブジェクト</param>
        /// <param name="e">イベントを処理するために必要な情報</param>
        private void ClickButtonDownSPField(object sender, EventArgs e)
        {
            SwitchShowBalloon();

            m_ignoreSelectionChanged = true;
            // Mirrors the up button: the selection-change handler is muted during DownRow, then
            // the data order, argument numbers and row headers are refreshed and the buttons
            // recomputed.
            m_gridAssistSPField.DownRow();
            m_ignoreSelectionChanged = false;
            SetUpDownDataSPField();
            SetArgumentNumber();
            SetRowHeaderSPField();

            // 状態更新
            m_buttonDeleteSPField.Enabled = CanDeleteRowSPField();
            m_buttonUpSPField.Enabled = m_gridAssistSPField.CanUpRow();
            m_buttonDownSPField.Enabled = m_gridAssistSPField.CanDownRow();
        }

        /// <summary>
        /// テーブル、ビュー及び有効なデータ行の優先順位を更新します。
        /// </summary>
        private void SetUpDownDataSPField()
        {
            DataRow row;
            // Walks every working row of the SP table and copies its ODR into the data row
            // referenced by its ROW column, so the order shown in the grid becomes the order held
            // in the data.
            foreach (DataRow target in m_tableSPField.Rows)
            {
                // Rows whose ROW is DBNull have no linked data row and are skipped; the DataRow
                // cast below would throw on DBNull.
                if (System.DBNull.Value != target["ROW"])
                {
                    row = (DataRow)target["ROW"];
                    row["ODR"] = target["ODR"];
                }
            }

            // The view is then written to the data set, and m_editing records that the page was
            // edited.
            ViewToData();
            m_editing = true;
        }

        /// <summary>
        /// セルの値が必要になった時に発生するイベントのイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベントデータを格納したオブジェクト</param>
        private void CellValueNeededGridSPField(object sender, DataGridViewCellValueEventArgs e)
        {
            // Virtual-mode lookup: the grid row index is used directly as an index into
            // m_viewSPField, so the grid's row count and order must stay aligned with the view,
            // and the column's DataPropertyName selects the field read from the underlying row.
            DataRowView view = m_viewSPField[e.RowIndex];
            DataRow row = view.Row;
            e.Value = row[m_gridSPField.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// データ ソースから DataGridView にセルの値がプッシュされた時に発生するイベントのイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベントデータを格納したオブジェクト</param>
        private void CellValuePushedGridSPField(object sender, DataGridViewCellValueEventArgs e)
        {
            // 参照のみのなので何もしない
        }

        /// <summary>
        /// ユーザーが列ヘッダー セルをマウスでクリックした時に発生するイベントのイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベントデータを格納したオブジェクト</param>
        private void ColumnHeaderMouseClickGridSPField(object sender, DataGridViewCellMouseEventArgs e)
        {
            // 編集中の場合は行の位置が変わるセル編集の終了処理で反映されません
            if (!m_gridSPField.IsCurrentCellInEditMode)
            {
                // 整列
                DataGridViewColumn column = m_gridSPField.Columns[e.ColumnIndex];
                // Sorting is skipped while a cell is in edit mode. The clicked column is passed
                // together with the valid column, a descending direction and the order column, and
                // the buttons are recomputed afterwards because the selected row may have changed
                // position.
                m_gridAssistSPField.Sort(column, m_columnSPValid, ListSortDirection.Descending, m_columnSPOrder);
                SetRowHeaderSPField();

                // 状態更新
                m_buttonDeleteSPField.Enabled = CanDeleteRowSPField();
                m_buttonUpSPField.Enabled = m_gridAssistSPField.CanUpRow();
                m_buttonDownSPField.Enabled = m_gridAssistSPField.CanDownRow();
            }
        }

        /// <summary>
        /// 行ヘッダを設定します。
        /// </summary>
        private void SetRowHeaderSPField()
        {
            for (int i = 0; i < m_gridSPField.Rows.Count; i++)
            {
                // The header shows the first column's value right-aligned to a width of 4, e.g. 7
                // becomes "   7"; the unboxing cast requires that value to be a boxed ushort,
                // otherwise an InvalidCastException is thrown.
                m_gridSPField.Rows[i].HeaderCell.Value = string.Format("{0,4}", (ushort)m_gridSPField.Rows[i].Cells[0].Value);
            }
        }

        /// <summary>
        /// セルを描画する必要がある時に発生するイベントのイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベントデータを格納したオブジェクト</param>
        private void CellPaintingGridSPField(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only data cells of the argument-number column are handled; column header cells have
            // RowIndex -1 and fall through to default painting.
            if ((e.RowIndex >= 0) && (e.ColumnIndex == m_columnSPArgumentNumber.Index))
            {
                bool isFix = false;

                // 固定はパラメータ番号欄の選択背景を描画しない
                DataGridViewCell fixCell = m_gridSPField[m_columnSPValid.Index, e.RowIndex];
                // The valid column's value is unboxed as ushort, and 0 marks the row as fixed.
                ushort fixValue = (ushort)fixCell.Value;
                if (fixValue == 0)
                {
                    isFix = true;
                }

                if (isFix)
                {
                    // For fixed rows the cell is painted with every part except the selection
                    // background, and Handled stops the grid from painting it again; all other
                    // rows keep the default painting.
                    m_gridSPField.PaintCell(e, (e.PaintParts & ~DataGridViewPaintParts.SelectionBackground));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 現在のセルが変更された時に発生するイベントのイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベントデータを格納したオブジェクト</param>
        private void SelectionChangedGridSPField(object sender, EventArgs e)
        {
            // During Up/Down moves this refresh is skipped, and the move handlers recompute the
            // three buttons themselves once the move is done.
            if (!m_ignoreSelectionChanged)
            {
            m_buttonDeleteSPField.Enabled = CanDeleteRowSPField();
            m_buttonUpSPField.Enabled = m_gridAssistSPField.CanUpRow();
            m_buttonDownSPField.Enabled = m_gridAssistSPField.CanDownRow();
            }
        }

        /// <summary>
        /// キーが押下されたときに発生するイベントのイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベントデータを格納したオブジェクト</param>
        private void KeyDownGridSPField(object sender, KeyEventArgs e)
        {
            // Delete clears the selected cells and Ctrl+V pastes. The Control test masks the
            // modifiers, so Ctrl+Shift+V or Ctrl+Alt+V also paste.
            if (Keys.Delete == e.KeyCode)
            {
                DeleteCellSPField();
            }
            else if (Keys.Control == (Keys.Control & e.Modifiers)
                && Keys.V == e.KeyCode
                )
            {
                PasteSPField();
            }
        }

        /// <summary>
        /// セルを右クリックしたときに発生するイベントのイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベントデータを格納したオブジェクト</param>
        private void CellContextMenuStripNeededGridSPField(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // 編集中やセルにオブジェクトを表示中は表示しない
            if (0 <= e.RowIndex && !m_gridSPField.IsCurrentCellInEditMode)
            {
                // The menu is attached only for data rows (RowIndex is -1 on the column header)
                // and only when no cell is being edited; leaving ContextMenuStrip unset shows no
                // menu.
                e.ContextMenuStrip = m_menuSPField;
            }
        }

        /// <summary>
        /// 右クリックメニューが表示される時に発生するイベントのイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベントデータを格納したオブジェクト</param>
        private void OpeningMenuSPField(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// 編集メニューがクリックされた時に発生するイベントのイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベントデータを格納したオブジェクト</param>
        private void ClickMenuEditSPField(object sender, EventArgs e)
        {
            m_gridAssistSPField.Edit();
            return;
        }

        /// <summary>
        /// コピーメニューがクリックされた時に発生するイベントのイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベントデータを格納したオブジェクト</param>
        private void ClickMenuCopySPField(object sender, EventArgs e)
        {
            m_gridAssistSPField.Copy();
        }

        /// <summary>
        /// 貼り付けメニューがクリックされた時に発生するイベントのイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベントデータを格納したオブジェクト</param>
        private void ClickMenuPasteSPField(object sender, EventArgs e)
        {
            // Shares PasteSPField with the Ctrl+V key path, so both start a paste the same way.
            PasteSPField();
        }

        /// <summary>
        /// 貼り付けを行います。
        /// </summary>
        private void PasteSPField()
        {
            // 下処理
            m_dataSet.AcceptChanges();                                // 削除行と非表示を決定
            // The data set has just been committed, which makes this state the baseline that a
            // later RejectChanges in PasteCompleteSPField returns to; any previous m_dataHelper is
            // disposed and replaced with a new one before the paste begins.
            if (null != m_dataHelper)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            m_dataHelper = new Data.DataHelper();

            // ペースト開始
            m_gridAssistSPField.Paste();
        }

        /// <summary>
        /// 貼り付けセル処理。
        /// </summary>
        /// <param name="e">貼り付けセルイベント引数</param>
        private void PasteCellSPField(PasteCellEventArgs e)
        {
            // Cells that may not be edited report success, so the paste carries on past them
            // without writing a value.
            if (!IsEnabledCellSPField(e.ColumnIndex, e.Row))
            {
                e.Result = true;
            }
            else
            {
                bool isPaste = true;
                // isPaste is true for every cell except the last one, so the last cell of the
                // paste is written with a different edit option than the rest.
                if (e.IsLast)
                {
                    isPaste = false;
                }

                Object value = e.Value;

                // 値をセットする
                e.Result = SetCellSPField(e.ColumnIndex, e.Row, value, new CellEditOption(true, isPaste, false, false));
            }
        }

        /// <summary>
        /// 貼り付けセル終了処理。
        /// </summary>
        /// <param name="e">貼り付けセル終了イベント引数</param>
        private void PasteCompleteSPField(PasteCompleteEventArgs e)
        {
            // A first completion validates the pasted rows with the business layer; a retry skips
            // validation and is accepted further down.
            if (!e.IsRetry)
            {
                List<ushort> checkSPIDs = new List<ushort>();                     // データチェックでチェックする要素ID
                List<DataRow> checkRows = new List<DataRow>();                  // データチェックでチェックする要素行
                List<DataRow> checkEmptyRows = new List<DataRow>();             // データチェックでチェックする要素から除外することになる空行
                DataRow row;
                ushort dtlFlag;
                // Only rows with a linked ROW are examined. Those with FLD_ID above 0 go into
                // checkRows, with their IDs collected for the update check; those with FLD_ID 0
                // are treated as rows that were emptied.
                foreach (DataRow target in e.TargetRowList)
                {
                    if (!target.IsNull("ROW"))
                    {
                        dtlFlag = target.Field<ushort>("FLD_ID");
                        if (0 < dtlFlag)
                        {
                            checkSPIDs.Add(dtlFlag);
                            checkRows.Add(target);
                        }
                        else
                        {
                            checkEmptyRows.Add(target);
                        }
                    }
                }

                // The view is written to the data set before the business-layer checks are run.
                ViewToData();

                // 空行判定
                // 全て削除した場合は、データチェックをせずに削除する
                List<ushort> emptyRowList = new List<ushort>();     // 全て削除した行の詳細IDリスト
                DataRow bufRow;
                ushort bufDtlFlag;
                // For each emptied row the ID is read from its linked data row, because the view
                // row's own FLD_ID is 0; e.g. a view row with FLD_ID 0 linked to a data row with
                // FLD_ID 12 adds 12 to emptyRowList.
                foreach (DataRow row2 in checkEmptyRows)
                {
                    if (!row2.IsNull("ROW"))
                    {
                        bufRow = row2.Field<DataRow>("ROW");
                        bufDtlFlag = bufRow.Field<ushort>("FLD_ID");
                        emptyRowList.Add(bufDtlFlag);
                    }
                }

                // 貼り付け成功かチェック
                DataSet check;
                bool isCheck;
                // errorColumn, errorRow and errorIndex receive the location found by GetErrorCell;
                // errorIndex is kept so the delete check below can compare its own index against
                // it.
                int errorColumn = -1;
                DataRow errorRow = null;
                ushort errorIndex = 0;

                // 項目
                isCheck = DeleteParentError(FormKeyList, BusinessLogicLayer.BLInterface.TableFormIF.CheckFieldUpdate(ID, checkSPIDs.ToArray(), out check), ref check);
                // When the update check fails, GetErrorCell searches checkRows for the cell to
                // report, starting from the first target column; if one is found it becomes the
                // paste's last position, and the paste is marked failed either way.
                if (!isCheck)
                {
                    // データチェック持出し
                    if (AccessTableCommon.GetErrorCell(check, 1072, checkRows, m_gridSPField, e.TargetColumnList[0], e.LastColumnIndex, ref errorColumn, ref errorRow, ref errorIndex))
                    {
                        // エラー発生箇所
                        e.LastColumnIndex = errorColumn;
                        e.LastRow = errorRow;
                    }
                    e.Result = false;
                }

                // The delete check runs on the IDs that AllEmptyRow returns for the checked IDs,
                // and it runs even when the update check has already failed, so errors from both
                // checks are weighed.
                List<ushort> emptyCheckList = AllEmptyRow(checkSPIDs);
                isCheck = BusinessLogicLayer.BLInterface.TableFormIF.CheckFieldDelete(ID, emptyCheckList.ToArray(), out check);
                if (!isCheck)
                {
                    // データチェック持出し
                    ushort deleteErrorIndex = 0;
                    // If both checks fail, the delete check's location replaces the update check's
                    // only when its index is smaller: update index 5 and delete index 3 gives 5 >
                    // 3, so the delete location wins; with 2 and 3 the update location stays. If
                    // the update check passed and e.Result is still true, the delete location is
                    // used.
                    if (AccessTableCommon.GetErrorCell(check, 1072, checkRows, m_gridSPField, e.TargetColumnList[0], e.LastColumnIndex, ref errorColumn, ref errorRow, ref deleteErrorIndex))
                    {
                        // エラー発生箇所最終値チェック
                        if (e.Result || (!e.Result && errorIndex > deleteErrorIndex))
                        {
                            // エラー発生箇所
                            e.LastColumnIndex = errorColumn;
                            e.LastRow = errorRow;
                        }
                    }
                    e.Result = false;
                }

                // 編集破棄判断(前のチェックでRejectした場合はEmptyRowに入っているので再度更新)
                if (!e.Result)
                {
                    // On failure the data set is rolled back to the state committed in
                    // PasteSPField, discarding the pasted values, and DataToView redraws the grid
                    // from that state.
                    m_dataSet.RejectChanges();
                    DataTable fieldTable = m_dataSet.Tables["FLD"];

                    // 前回empty行に入ったものはそのまま削除する
                    foreach (ushort target in emptyRowList)
                    {
                        row = fieldTable.NewRow();
                        row.SetField<ushort>("FLD_ID", target);
                        row.SetField<ushort>("DLT_FG", (ushort)1);   // 削除行
                    }
                    ViewToData();
                    DataToView();
                }
                else
                {
                    // On success the emptied rows are handled by SetEmptyRowDelete before the view
                    // is written back to the data.
                    SetEmptyRowDelete();
                    ViewToData();
                }
            }
            else
            {
                // リトライエラー
                SetEmptyRowDelete();
                ViewToData();
                // A retry is accepted without validation once the emptied rows have been
                // processed.
                e.Result = true;
            }

            if (e.Result)
            {
                // Only a successful paste refreshes here; the failure path has already reloaded
                // the view above.
                DataToView();

                // 行ヘッダのみで大丈夫
                SetRowHeaderSPField();

                // 再描画必要
                m_gridSPField.Invalidate();

                // エラー発生箇所を編集
                if (null != e.LastRow)
                {
                    // 編集時は選択以外でCurrentCellを動かせない事に注意
                    int columnIndex = e.LastColumnIndex;
                    // The last pasted or error row is turned back into a grid index so the current
                    // cell can be placed on it; per the note above, CurrentCell cannot be moved
                    // this way while a cell is being edited.
                    int rowIndex = m_gridAssistSPField.GetRowIndex(e.LastRow);
                    m_gridSPField.CurrentCell = m_gridSPField[columnIndex, rowIndex];
                }
            }
        }

        /// <summary>
        /// クリアメニューがクリックされた時に発生するイベントのイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベントデータを格納したオブジェクト</param>
        private void ClickMenuClearSPField(object sender, EventArgs e)
        {
            // セルを削除する
            // 行削除は空行になるだけなのでセル削除が本当の意味の削除です
            DeleteCellSPField();
        }

        /// <summary>
        /// 行削除メニューがクリックされた時に発生するイベントのイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベントデータを格納したオブジェクト</param>
        private void ClickMenuDeleteSPField(object sender, EventArgs e)
        {
            DeleteRowSPField();
        }

        /// <summary>
        /// セルを削除します。
        /// </summary>
        private void DeleteCellSPField()
        {
            // Clearing runs in three steps: a quick check for rows and a selection, gathering the
            // affected columns and non-empty rows, then the clear itself; nothing happens if a
            // step finds nothing to do.
            bool result = CanDeleteCellSPField();
            if (result)
            {
                List<int> preColumnIndexList;
                List<DataRow> preRowIndexList;
                bool isCanDeleteCell = PrepareDeleteCellSPField(out preColumnIndexList, out preRowIndexList);
                if (isCanDeleteCell)
                {
                    DoDeleteCellSPField(preColumnIndexList, preRowIndexList);
                }
            }
        }

        /// <summary>
        /// セルを削除できるかチェックします。
        /// </summary>
        /// <returns>true : 削除可能, false : 削除不可能</returns>
        private bool CanDeleteCellSPField()
        {
            bool result = true;

            // 行がないか、対象セルがなければ処理をしない
            if (m_gridSPField.Rows.Count < 1 || m_gridSPField.SelectedCells.Count < 1)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 削除するセルを確定します。
        /// </summary>
        /// <param name="deletingColumnIndexs">削除セルのカラムIndex</param>
        /// <param name="deletingRowIndexs">削除セルの行Index</param>
        /// <returns>true : 削除セルあり, false : 削除セルなし</returns>
        private bool PrepareDeleteCellSPField(out List<int> deletingColumnIndexs, out List<DataRow> deletingRowIndexs)
        {
            deletingRowIndexs = new List<DataRow>();
            deletingColumnIndexs = new List<int>();
            // SortedSets drop duplicates, because a block selection yields one entry per cell;
            // e.g. a 3 x 2 selection gives 6 cells but only 3 row indexes and 2 column indexes,
            // kept in ascending order.
            SortedSet<int> deleteColumnSet = new SortedSet<int>();
            SortedSet<int> deleteRowSet = new SortedSet<int>();

            // 削除対象のカラム、行を取得
            // 複数あった時は高速化を図りたいので重複を除くために行う
            foreach (DataGridViewCell target in m_gridSPField.SelectedCells)
            {
                deleteRowSet.Add(target.RowIndex);
                deleteColumnSet.Add(target.ColumnIndex);
            }

            foreach (int column in deleteColumnSet)
            {
                deletingColumnIndexs.Add(column);
            }

            // 行チェック
            DataRowView view;
            DataRow row;
            ushort dtlFld;
            foreach (int rowIndex in deleteRowSet)
            {
                view = m_viewSPField[rowIndex];
                row = view.Row;
                dtlFld = (ushort)row["FLD_ID"];
                // Rows whose FLD_ID is 0 are left out; if every selected row is like that, the
                // method returns false and nothing is cleared.
                if (0 < dtlFld)
                {
                    deletingRowIndexs.Add(row);
                }
            }

            return (0 < deletingRowIndexs.Count && 0 < deletingColumnIndexs.Count);
        }

        /// <summary>
        /// 実際にセルを削除します。
        /// </summary>
        /// <param name="deletingColumnIndexs">削除セルのカラムIndex</param>
        /// <param name="deletingRowIndexs">削除セルの行Index</param>
        private void DoDeleteCellSPField(List<int> deletingColumnIndexs, List<DataRow> deletingRowIndexs)
        {
            bool isNoError = true;
            if (isNoError)
            {
                // The data set is committed first, as in PasteSPField, then the grid helper's
                // ClearEx is called and m_editing is set.
                m_dataSet.AcceptChanges();
                m_gridAssistSPField.ClearEx();

                // 編集フラグON
                m_editing = true;
            }
        }

        /// <summary>
        /// クリアセル時に発生したイベントに対する処理を行います。
        /// </summary>
        /// <param name="e">クリアセルイベント引数</param>
        private void ClearCellSPField(ClearCellEventArgs e)
        {
            // Rows without a linked ROW, and cells that may not be edited, count as cleared so the
            // operation moves on to the next cell.
            if (e.Row.IsNull("ROW"))
            {
                e.Result = true;
            }
            else
            {
                if (!IsEnabledCellSPField(e.ColumnIndex, e.Row))
                {
                    e.Result = true;
                }
                else
                {
                    // As in PasteCellSPField, every cell except the last is cleared with isPaste
                    // true.
                    bool isPaste = true;
                    if (e.IsLast)
                    {
                        isPaste = false;
                    }

                    e.Result = DeleteCellSPField(e.ColumnIndex, e.Row, isPaste);
                }
            }
        }

        /// <summary>
        /// セルの値を削除します。
        /// </summary>
        /// <param name="columnIndex">カラムindex</param>
        /// <param name="row">行</param>
        /// <param name="isPaste">ペースト中フラグ <c>true</c>：ペースト中、<c>false</c>：ペースト中ではない</param>
        /// <returns><c>true</c>：削除に成功した場合、<c>false</c>：削除に失敗した場合</returns>
        private bool DeleteCellSPField(int columnIndex, DataRow row, bool isPaste)
        {
            bool result = true;
            // Only the parameter name, data type and in/out columns can be cleared; any other
            // column returns true without a change. The in/out column is cleared to string.Empty,
            // the other two to Data.Data.Empty.
            if (m_columnSPAccessParameterName.Index == columnIndex)
            {
                result = SetCellSPField(columnIndex, row, Data.Data.Empty, new CellEditOption(false, isPaste, false, true));
            }
            else if (m_columnSPDataType.Index == columnIndex)
            {
                result = SetCellSPField(columnIndex, row, Data.Data.Empty, new CellEditOption(false, isPaste, false, true));
            }
            else if (m_columnSPInOut.Index == columnIndex)
            {
                result = SetCellSPField(columnIndex, row, string.Empty, new CellEditOption(false, isPaste, false, true));
            }

            return result;
        }

        /// <summary>
        /// FLD行に初期値をセットします。
        /// </summary>
        /// <param name="blRow">FLD行</param>
        private void SetInitialValueSPField(DataRow blRow)
        {
            // Default values for a new FLD row: the name is the first free default name, FLD_ID is
            // 0 and DLT_FG is 0; elsewhere in this file only rows with FLD_ID above 0 count as set
            // fields, and only rows with DLT_FG 0 reserve a name.
            blRow["FLD_NM"] = GetPreferredSPFieldName();
            blRow["DB_FLD_NM"] = string.Empty;
            blRow["DB_DT_TYP_CD"] = 1;
            blRow["ACRCY_KP_FG"] = 0;
            blRow["DFLT_VL_FG"] = 0;
            blRow["DFLT_CLS_CD"] = 0;
            blRow["DFLT_CNST"] = string.Empty;
            blRow["DFLT_DT_TYP_CD"] = 0;
            blRow["FLD_DIRC_CD"] = 2;   // SP固定
            blRow["TBL_ID"] = ID;
            blRow["FLD_ID"] = 0;
            blRow["ODR"] = 0;
            blRow["DLT_FG"] = 0;
        }

        /// <summary>
        /// SP項目に登録できるフィールド名を作成します。
        /// </summary>
        /// <returns>フィールド名</returns>
        private string GetPreferredSPFieldName()
        {
            System.Collections.Generic.HashSet<string> fieldNameList = new HashSet<string>();

            DataTable fieldTable = m_dataSet.Tables["FLD"];
            ushort value;
            // Collects the names of every FLD row with DLT_FG 0, so names held only by rows whose
            // DLT_FG is not 0 can be reused; DLT_FG must be a boxed ushort and FLD_NM a string for
            // these casts to succeed.
            foreach (DataRow fieldRow in fieldTable.Rows)
            {
                value = (ushort)fieldRow["DLT_FG"];
                if (0 == value)
                {
                    fieldNameList.Add((string)fieldRow["FLD_NM"]);
                }
            }

            string result = string.Empty;

            // Formats the default name with the numbers 1 to 256 and stops at the first one not in
            // use; e.g. if the names for 1 and 2 exist, the name for 3 is returned. If all 256 are
            // taken, the loop ends and the 256th candidate is returned.
            for (int i = 0; i < 256; i++)
            {
                // 候補を作成
                result = string.Format(
                     Properties.Resources.AccessTableSettingControl_DefaultSPFieldName, (i + 1));

                // 一つでも使用していない名前が見つかったら終了
                if (!fieldNameList.Contains(result))
                {
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// アクセステーブルの編集チェック
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void TextChangingTextAccessTableName(object sender, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxTextChangingEventArgs e)
        {
            // データチェック
            bool isChecked = ItemHelper.CheckEditing("ACCESS_TABLE_NAME", e.NextText);
            // Cancel is set when the upcoming text fails the ACCESS_TABLE_NAME item check.
            if (!isChecked)
            {
                // フォーカスを変更させない
                e.Cancel = true;
            }
        }

        /// <summary>
        /// アクセステーブルの確定チェック
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void TextValidatingTextAccessTableName(object sender, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxTextValidatingEventArgs e)
        {
            // データチェック
            bool isChecked = ItemHelper.CheckEdited("ACCESS_TABLE_NAME", e.NextText);
            // A failed final check shows an error balloon on the box but does not cancel, so the
            // text is kept; a passing check clears the tooltip. m_editing is set in both cases.
            if (!isChecked)
            {
                string useColumn = MessageHelper.MakeErrorNote(m_labelAccessTableName.Text);
                using (DataSet messages = MessageHelper.MakeErrorSet(21766, 0, 0, string.Empty, useColumn))
                {
                    string title = Properties.Resources.AccessTableSettingControl_m_toolTipAccessTableName_Title;
                    MessageHelper.SetBalloon(m_textAccessTableName, m_toolTipAccessTableName, messages, title);
                }
            }
            else
            {
                m_toolTipAccessTableName.SetToolTip(m_textAccessTableName, string.Empty);
            }

            m_editing = true;
        }

        /// <summary>
        /// コメントの編集チェック
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void TextChangingTextComment(object sender, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxTextChangingEventArgs e)
        {
            // データチェック
            bool isChecked = ItemHelper.CheckEditing("ACCESSTABLE_COMMENT", e.NextText);
            if (!isChecked)
            {
                // フォーカスを変更させない
                e.Cancel = true;
            }
        }

        /// <summary>
        /// コメントの確定チェック
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void TextValidatingTextComment(object sender, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxTextValidatingEventArgs e)
        {
            // データチェック
            bool isChecked = ItemHelper.CheckEdited("ACCESSTABLE_COMMENT", e.NextText);
            // Unlike the access table name, a failed comment check cancels validation, and
            // m_editing is set only when the comment passes.
            if (!isChecked)
            {
                // フォーカスを変更させない
                e.Cancel = true;
            }
            else
            {
                m_editing = true;
            }
        }

        /// <summary>
        /// アクセスサーバの選択変更チェック
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void SelectionChangingComboAccessServer(object sender, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxSelectionChangingEventArgs e)
        {
            // 表示で今の内容が崩れたくないので除外
            if (!m_ignoreAccessServerChanged)
            {
                // 次に移動できるかチェック
                ushort nextValue = (ushort)e.NextSelectedValue;
                // NextSelectedValue is unboxed as ushort. If the candidate server fails
                // CanChangeAccessServer the selection change is cancelled; otherwise all three
                // connection flags are raised, the cached procedure name is dropped and the
                // connection path display follows the new server.
                bool isChecked = CanChangeAccessServer(nextValue);
                if (!isChecked)
                {
                    e.Cancel = true;
                }
                else
                {
                    m_needConnectionDBTable = true;
                    m_needConnectionDBField = true;
                    m_needConnectionProcedure = true;

                    m_cacheProcedureName = string.Empty;
                    SetConnectionPathView(nextValue);
                    m_editing = true;
                }
            }
        }

        /// <summary>
        /// 別のアクセスサーバに移動できるかチェックします。
        /// （検索に対してエラーや警告が出ないか）
        /// </summary>
        /// <param name="nextServerID">アクセスサーバID</param>
        /// <returns><c>true</c>：移動できる場合、<c>false</c>：移動できない場合</returns>
        private bool CanChangeAccessServer(ushort nextServerID)
        {
            // A server ID of 0 means the selection is being cleared and is accepted without any
            // check.
            bool result = true;

            // クリア時はチェックする必要なし
            if (0 != nextServerID)
            {
                // アプリケーション、データベースへの接続をチェックするために
                // 指定しているサーバIDで検索する。
                m_serverIDForCheck = nextServerID;
                // m_serverIDForCheck and m_useServerIDForCheck are set only around this ViewToData
                // call, so it is the one call that sees the candidate ID; the flag is cleared
                // again before CheckValidServer runs.
                m_useServerIDForCheck = true;
                ViewToData();
                m_useServerIDForCheck = false;

                DataSet checkMessages;
                // On failure the business-layer messages are shown and false is returned, which
                // lets the callers cancel the change or revert to the earlier server.
                if (!BusinessLogicLayer.BLInterface.TableFormIF.CheckValidServer(ID, out checkMessages))
                {
                    MessageHelper.ShowError(this, checkMessages, string.Empty);
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// アクセスサーバの編集ボタンをクリックした時の処理を行います。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void ClickButtonAccessServer(object sender, EventArgs e)
        {
            HideBalloon();

            // 編集時にもとに戻っても問題ないように現在のデータを保持しておく
            ViewToData();

            // The combo value is unboxed as ushort; above 0 the selected server is edited, while 0
            // opens the editor in add mode, which returns the ID to select. The view was saved to
            // the data just before, so the DataToView that follows a successful edit keeps the
            // page's current edits.
            ushort editedID = (ushort)m_comboAccessServer.SelectedValue;
            ushort selectID = editedID;
            bool result = false;
            AccessServer.AccessServerEditor editor = new AccessServer.AccessServerEditor(this);
            if (0 < editedID)
            {
                result = editor.EditByID(editedID);
            }
            else
            {
                ushort comboID;
                result = editor.Add(out comboID, out selectID);
            }

            if (result)
            {
                // After a successful edit the page is reloaded and the chosen server is checked;
                // if it fails, the selection falls back to the one shown before, e.g. adding
                // server 7 from an empty selection falls back to 0 when 7 fails, and 0 always
                // passes CanChangeAccessServer.
                DataToView();

                // 編集して表示した値を戻せない場合は行かせない。
                if (!CanChangeAccessServer(selectID))
                {
                    // 移動できない場合は戻す
                    selectID = editedID;
                }

                SetAccessServer(selectID);
                SetConnectionPathView(selectID);

                m_needConnectionDBTable = true;
                m_needConnectionDBField = true;
                m_needConnectionProcedure = true;

                m_cacheProcedureName = string.Empty;
                m_editing = true;
            }
        }

        /// <summary>
        /// テーブルアクセスラジオボタンの状態が変更された時の処理を行います。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void CheckedChangedRadioAccessTableTypeTable(object sender, EventArgs e)
        {
            if (!m_ignoreAccessTableTypeChanged)
            {
                // CheckedChanged is raised both for the button that becomes checked and for the
                // one that becomes unchecked, so the switch is handled only when this button
                // became checked.
                if (m_radioAccessTableTypeTable.Checked)
                {
                    bool result = true;

                    List<DataRow> detailRowList;
                    // Switching to table access discards the stored-procedure details. When a
                    // procedure name or any SP row with a field ID exists, the business layer must
                    // allow the table update and the user must confirm, with Cancel as the default
                    // button.
                    bool isHasDetail = HasDetailSettingSP(out detailRowList);
                    if (isHasDetail)
                    {
                        // テーブル更新可能かチェック
                        ViewToData();
                        DataSet checkMessages;
                        bool isOK = BusinessLogicLayer.BLInterface.TableFormIF.CheckTableUpdate(new ushort[] { ID }, out checkMessages);
                        if (!isOK)
                        {
                            // 変更不可のエラーを表示する
                            MessageHelper.ShowError(this, checkMessages, string.Empty);
                            result = false;
                        }

                        if (result)
                        {
                            string message = Properties.Messages.AccessTableSettingControl_ConfirmChangeAccessTableType_Table;
                            DialogResult dialogResult = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                            if (DialogResult.OK != dialogResult)
                            {
                                result = false;
                            }
                        }
                    }

                    if (result)
                    {
                        // When allowed, the SP rows are deleted (an empty list when there were
                        // none), the procedure name is cleared, every connection flag is raised
                        // and the path view follows the current server; otherwise the radio
                        // buttons are set back to procedure.
                        DoDeleteRowSPField(detailRowList, false);
                        m_textProcedureName.Text = string.Empty;

                        // テーブル変更したらDBコネクションはリトライ
                        m_needConnectionDBTable = true;
                        m_needConnectionDBField = true;
                        m_needConnectionProcedure = true;

                        m_cacheProcedureName = string.Empty;
                        SetAccessTableType(Common.CommonDefine.AccessTableType.Table);
                        ushort selectedServerID = (ushort)m_comboAccessServer.SelectedValue;
                        SetConnectionPathView(selectedServerID);
                    }
                    else
                    {
                        SetAccessTableType(Common.CommonDefine.AccessTableType.Procedure);
                    }
                }

                // m_editing is set whether the switch went through or was reverted.
                m_editing = true;
            }
        }

        /// <summary>
        /// 有効な詳細設定があるかを返します。（ストアドプロシージャの）
        /// </summary>
        /// <param name="validRows">有効な詳細行一覧</param>
        /// <returns>
        /// <c>true</c>：有効な設定がある場合<c>false</c> 有効な設定がない場合
        /// </returns>
        private bool HasDetailSettingSP(out List<DataRow> validRows)
        {
            bool result = false;
            validRows = new List<DataRow>();

            DataRowView view;
            DataRow row;
            ushort dtlFlag;
            // Grid row indexes are mapped to m_viewSPField by position. Rows with FLD_ID above 0
            // are always collected, so validRows is complete even when the procedure name alone
            // already makes the result true.
            foreach (DataGridViewRow target in m_gridSPField.Rows)
            {
                view = m_viewSPField[target.Index];
                row = view.Row;
                dtlFlag = (ushort)row["FLD_ID"];
                if (0 < dtlFlag)
                {
                    validRows.Add(row);
                }
            }

            if (m_textProcedureName.Text != string.Empty)
            {
                result = true;
            }
            else if (validRows.Count > 0)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// テーブルアクセスラジオボタンの状態が変更された時の処理を行います。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void CheckedChangedRadioAccessTableTypeProcedure(object sender, EventArgs e)
        {
            if (!m_ignoreAccessTableTypeChanged)
            {
                if (m_radioAccessTableTypeProcedure.Checked)
                {
                    ushort selectedServerID = (ushort)m_comboAccessServer.SelectedValue;
                    // The switch to procedure access first requires the current server to pass
                    // CanChangeAccessServer, then follows the table switch: DB details (a table
                    // name or DB rows with a field ID) need the update check and a confirmation
                    // before they are deleted.
                    bool result = CanChangeAccessServer(selectedServerID);
                    if (result)
                    {
                        List<DataRow> detailRowList;
                        bool isHasDetail = HasDetailSettingDB(out detailRowList);
                        if (isHasDetail)
                        {
                            // テーブル更新可能かチェック
                            ViewToData();
                            DataSet checkMessages;
                            bool isOK = BusinessLogicLayer.BLInterface.TableFormIF.CheckTableUpdate(new ushort[] { ID }, out checkMessages);
                            if (!isOK)
                            {
                                // 変更不可のエラーを表示する
                                MessageHelper.ShowError(this, checkMessages, string.Empty);
                                result = false;
                            }

                            if (result)
                            {
                                string message = Properties.Messages.AccessTableSettingControl_ConfirmChangeAccessTableType_Procedure;
                                DialogResult dialogResult = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                                if (DialogResult.OK != dialogResult)
                                {
                                    result = false;
                                }
                            }
                        }

                        if (result)
                        {
                            DoDeleteRowDBField(detailRowList, false);
                        }
                    }

                    // On success the DB table name is cleared, the connection flags are raised and
                    // the type becomes procedure; if the server check, the update check or the
                    // confirmation fails, the radio buttons go back to table.
                    if (result)
                    {
                        m_textDBTableName.Text = string.Empty;

                        // プロシージャ変更したらDBとプロシージャコネクションはリトライ
                        m_needConnectionDBTable = true;
                        m_needConnectionDBField = true;
                        m_needConnectionProcedure = true;

                        m_cacheProcedureName = string.Empty;
                        SetAccessTableType(Common.CommonDefine.AccessTableType.Procedure);
                        SetConnectionPathView(selectedServerID);
                    }
                    else
                    {
                        // 戻す
                        SetAccessTableType(Common.CommonDefine.AccessTableType.Table);
                    }

                }

                m_editing = true;
            }
        }

        /// <summary>
        /// 有効な詳細設定があるかを返します。（ＤＢ）
        /// </summary>
        /// <param name="validRows">有効な詳細行一覧</param>
        /// <returns>
        /// <c>true</c>：有効な設定がある場合<c>false</c> 有効な設定がない場合
        /// </returns>
        private bool HasDetailSettingDB(out List<DataRow> validRows)
        {
            bool result = false;
            validRows = new List<DataRow>();

            DataRowView view;
            DataRow row;
            ushort dtlFlag;
            // Same rule as HasDetailSettingSP, applied to the DB grid through m_viewDBField and to
            // the DB table name.
            foreach (DataGridViewRow target in m_gridDBField.Rows)
            {
                view = m_viewDBField[target.Index];
                row = view.Row;
                dtlFlag = (ushort)row["FLD_ID"];
                if (0 < dtlFlag)
                {
                    validRows.Add(row);
                }
            }

            if (m_textDBTableName.Text != string.Empty)
            {
                result = true;
            }
            else if (validRows.Count > 0)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// テーブル名の編集チェック
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void TextChangingTextDBTableName(object sender, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxTextChangingEventArgs e)
        {
            // データチェック
            bool isChecked = ItemHelper.CheckEditing("DB_TBL_NM", e.NextText);
            // Cancel is set when the upcoming text fails the DB_TBL_NM item check.
            if (!isChecked)
            {
                // フォーカスを変更させない
                e.Cancel = true;
            }
        }

        /// <summary>
        /// テーブル名の確定チェック
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void TextValidatingTextDBTableName(object sender, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxTextValidatingEventArgs e)
        {
            // データチェック
            bool isChecked = ItemHelper.CheckEdited("DB_TBL_NM", e.NextText);
            if (!isChecked)
            {
                string useColumn = MessageHelper.MakeErrorNote(m_labelDBTableName.Text);
                using (DataSet messages = MessageHelper.MakeErrorSet(21769, 0, 0, string.Empty, useColumn))
                {
                    string title = Properties.Resources.AccessTableSettingControl_m_toolTipDBTableName_Title;
                    MessageHelper.SetBalloon(m_textDBTableName, m_toolTipDBTableName, messages, title);
                }
            }
            else
            {
                m_toolTipDBTableName.SetToolTip(m_textDBTableName, string.Empty);
            }

            // m_editing is set and the DB field connection is flagged for another check whether or
            // not the name passed.
            m_editing = true;

            // DB詳細はリトライ
            m_needConnectionDBField = true;
        }

        /// <summary>
        /// プロシージャ名の編集チェック
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void TextChangingTextProcedureName(object sender, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxTextChangingEventArgs e)
        {
            // データチェック
            bool isChecked = ItemHelper.CheckEditing("DB_TBL_NM", e.NextText);
            // The procedure name is checked with the DB_TBL_NM item key, the same key used for the
            // DB table name.
            if (!isChecked)
            {
                // フォーカスを変更させない
                e.Cancel = true;
            }
        }

        /// <summary>
        /// プロシージャ名の確定チェック
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベントパラメータ</param>
        private void TextValidatingTextProcedureName(object sender, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxTextValidatingEventArgs e)
        {
            // データチェック
            bool isChecked = ItemHelper.CheckEdited("DB_TBL_NM", e.NextText);
            if (!isChecked)
            {
                string useColumn = MessageHelper.MakeErrorNote(m_labelProcedureName.Text);
                using (DataSet messages = MessageHelper.MakeErrorSet(21769, 0, 0, string.Empty, useColumn))
                {
                    string title = Properties.Resources.AccessTableSettingControl_m_toolTipProcedureName_Title;
                    MessageHelper.SetBalloon(m_textProcedureName, m_toolTipProcedureName, messages, title);
                }
            }
            else
            {
                m_toolTipProcedureName.SetToolTip(m_textProcedureName, string.Empty);
            }

            // As with the DB table name, m_editing and the DB field connection flag are set
            // whether or not the check passed; a failure only shows the balloon.
            m_editing = true;

            // DB詳細はリトライ
            m_needConnectionDBField = true;
        }
        #endregion
        #region DB項目
        /// <summary>
        /// テキストボックスに文字が入力される前に発生するイベントのイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベントデータを格納したオブジェクト</param>
        private void TextBoxTextChangingGridDBField(object sender, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridViewTextBoxTextChangingEventArgs e)
        {
            // Cancel is set when CheckItemGridDBField rejects the upcoming text for the edited
            // column.
            bool result = CheckItemGridDBField(e.NextText, e.ColumnIndex, false);
            if (!result)
            {
                // フォーカスを変更させない
                e.Cancel = true;
            }
        }

        /// <summary>
        /// ユーザーがセルの編集を終了すると発生するイベントのイベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントを送信したオブジェクト</param>
        /// <param name="e">イベントデータを格納したオブジェクト</param>
        private void CellEndEditGridDBField(object sender, DataGridViewCellEventArgs e)
        {
            // After a DB cell edit, the row headers and row data are refreshed before the browse,
            // delete, up and down buttons are recomputed, and the grid is invalidated so every
            // cell is repainted.
            SetRowHeaderDBField();
            SetRowDBField();

            // セル追加引数の変更だけではボタンの活性化される場所を通ってこないので、
            // ここで推奨動作として幾つかのボタンの活性状態を変更させておく。
            m_buttonBrowseDBField.Enabled = CanBrowseDBField();
            m_buttonDeleteDBField.Enabled = CanDeleteRowDBField();
            m_buttonUpDBField.Enabled = m_gridAssistDBField.CanUpRow();
            m_buttonDownDBField.Enabled = m_gridAssistDBField.CanDownRow();

            // セルの状態を最新にする
            m_gridDBField.Invalidate();
        }
        #endregion
        #endregion
    }
}
