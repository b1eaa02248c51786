/*
 * Helps a CustomDataGridView bound to a DataView move selected rows up or down, sort, copy, paste,
 * clear cells or rows, and decide whether deleting rows needs a confirmation. For moves, pastes
 * and clears, the data work is left to caller-set delegates (SwapRow, PasteCell, PasteComplete,
 * ClearCell, ClearComplete, ClearRow). This class picks the target DataRows and column indexes,
 * calls the delegates in order, stops at the first failure, and then restores the selection and
 * scroll position. Grid row indexes are used directly as DataView positions throughout. The last
 * sort applied through Sort is kept in two fields, and the move checks refuse to act unless that
 * sort is ascending on ColumnOrder or no sort was applied.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    public class CustomDataGridViewAssist
    {
        /// <summary>
        /// Grid and view are used as a pair: grid row n is always read as m_view[n], so both must
        /// list the rows in the same order.
        /// </summary>
        private CustomDataGridView m_grid;
        private DataView m_view;

        /// <summary>
        /// Column and direction of the last sort applied by Sort. They stay null and None until
        /// then, which the move checks treat as unsorted.
        /// </summary>
        private DataGridViewColumn m_sortedColumn;
        private SortOrder m_sortOrder;

        public CustomDataGridViewAssist(CustomDataGridView grid, DataView view)
        {
            m_grid = grid;
            m_view = view;

            m_sortedColumn = null;
            m_sortOrder = SortOrder.None;
        }

        /// <summary>
        /// Dispatches on the selection mode. In ColumnHeaderSelect or FullColumnSelect nothing
        /// moves, but the grid is still repainted.
        /// </summary>
        public void UpRow()
        {
            switch (m_grid.SelectionMode)
            {
                case DataGridViewSelectionMode.FullRowSelect:
                    UpRowFullRowSelect();
                    break;
                case DataGridViewSelectionMode.CellSelect:
                case DataGridViewSelectionMode.RowHeaderSelect:
                    UpRowCellSelect();
                    break;
            }
            m_grid.Invalidate();
        }

        /// <summary>
        /// Starts at true, so the column selection modes, which UpRow ignores, still report that a
        /// move is possible.
        /// </summary>
        public bool CanUpRow()
        {
            bool can = true;
            switch (m_grid.SelectionMode)
            {
                case DataGridViewSelectionMode.FullRowSelect:
                    can = CanUpRowFullRowSelect();
                    break;
                case DataGridViewSelectionMode.CellSelect:
                case DataGridViewSelectionMode.RowHeaderSelect:
                    can = CanUpRowCellSelect();
                    break;
            }
            return can;
        }

        /// <summary>
        /// Mirror of UpRow for the downward direction, with the same mode dispatch and the same
        /// unconditional repaint.
        /// </summary>
        public void DownRow()
        {
            switch (m_grid.SelectionMode)
            {
                case DataGridViewSelectionMode.FullRowSelect:
                    DownRowFullRowSelect();
                    break;
                case DataGridViewSelectionMode.CellSelect:
                case DataGridViewSelectionMode.RowHeaderSelect:
                    DownRowCellSelect();
                    break;
            }
            m_grid.Invalidate();
        }

        public bool CanDownRow()
        {
            bool can = true;
            switch (m_grid.SelectionMode)
            {
                case DataGridViewSelectionMode.FullRowSelect:
                    can = CanDownRowFullRowSelect();
                    break;
                case DataGridViewSelectionMode.CellSelect:
                case DataGridViewSelectionMode.RowHeaderSelect:
                    can = CanDownRowCellSelect();
                    break;
            }
            return can;
        }

        /// <summary>
        /// Moves every selected row up one place by swapping it with the row above through SwapRow.
        /// Without a SwapRow handler the data stays put, but the selection and scroll position
        /// still shift up one row.
        /// </summary>
        public void UpRowFullRowSelect()
        {
            bool can = CanUpRowFullRowSelect();
            if (can)
            {
                // rowList orders the selected rows by grid index. selectIndex holds each index
                // minus one, the rows the selection lands on after the move.
                SortedList<int, DataGridViewRow> rowList = new SortedList<int, DataGridViewRow>();
                SortedSet<int> selectIndex = new SortedSet<int>();
                foreach (DataGridViewRow dgvRow in m_grid.SelectedRows)
                {
                    rowList[dgvRow.Index] = dgvRow;
                    selectIndex.Add(dgvRow.Index - 1);
                }

                // Guards against row 0 being among the selection; CanUpRowFullRowSelect already
                // refuses this case.
                if (rowList.Keys[0] <= 0)
                {
                    return;
                }

                // The current cell is recorded before swapping so that it can follow its row
                // through the loop below.
                int currentRow = m_grid.CurrentCell.RowIndex;
                int currentColumn = m_grid.CurrentCell.ColumnIndex;
                DataTable table = m_view.Table;
                // Swaps run from the top selected row downward, which lets a block of adjacent
                // rows move as one when each swap reorders the view at once. With rows 3 and 4
                // selected, 3 swaps with 2, then 4 swaps with the row now at 3, leaving the
                // selected rows at 2 and 3 and the old row 2 at 4. Working bottom-up would first
                // swap the two selected rows with each other.
                for (int i = 0; i < rowList.Count; i++)
                {
                    int itemCntl = rowList.Keys[i];
                    // Rows are fetched by grid index through the view, so they match the displayed
                    // rows. Moves are refused under any sort other than ascending by ColumnOrder.
                    DataRow currentDataRow = m_view[itemCntl].Row;
                    DataRow replaceDataRow = m_view[itemCntl - 1].Row;
                    if (this.SwapRow != null)
                    {
                        this.SwapRow(currentDataRow, replaceDataRow);
                    }
                    // Keeps the current cell on the same data. A current row that moves up follows
                    // it, and an unselected current row just above a selected one is pushed down:
                    // with row 5 selected and current row 4, currentRow becomes 5.
                    if (itemCntl == currentRow)
                    {
                        currentRow--;
                    }
                    else if (itemCntl - 1 == currentRow)
                    {
                        currentRow++;
                    }
                }

                // The old selection is dropped and the shifted indexes are reselected, with the
                // current cell placed at currentRow in its original column.
                m_grid.ClearSelection();
                m_grid.SetSelectedRows(selectIndex, currentRow, currentColumn);

                //  グリッドの先頭位置制御
                int rowHeight = m_grid.RowTemplate.Height;
                // Counts the whole rows that fit after one row height is reserved at the top: a
                // 230-pixel display area with 22-pixel rows gives (230 - 22) / 22 = 9.
                int displayRows = (m_grid.DisplayRectangle.Height - rowHeight) / rowHeight;
                // Scrolls only when the new top selected row is above the first shown row, or at
                // or past first + displayRows, and then makes it the first shown row. Example:
                // first shown 10, displayRows 9, top selection 19 gives 10 + 9 <= 19, so row 19
                // becomes first.
                if (m_grid.FirstDisplayedScrollingRowIndex > selectIndex.Min
                    || m_grid.FirstDisplayedScrollingRowIndex + displayRows <= selectIndex.Min)
                {
                    m_grid.FirstDisplayedScrollingRowIndex = selectIndex.Min;
                }
            }
        }

        /// <summary>
        /// Checks in order: a sort on a column other than ColumnOrder, a descending sort, an empty
        /// grid or no selected row, and a selected first row each refuse the move. A recorded sort
        /// column with a null ColumnOrder also refuses, since the two then differ.
        /// </summary>
        private bool CanUpRowFullRowSelect()
        {
            bool can = true;
            if (m_sortedColumn != null && ColumnOrder != m_sortedColumn)
            {
                can = false;
            }
            else if (m_sortedColumn != null && SortOrder.Ascending != m_sortOrder)
            {
                can = false;
            }
            else if (m_grid.Rows.Count < 1 || m_grid.SelectedRows.Count < 1)
            {
                can = false;
            }
            else if (m_grid.Rows[0].Selected)
            {
                can = false;
            }
            return can;
        }

        /// <summary>
        /// Mirror of UpRowFullRowSelect: each selected row swaps with the row below, and the
        /// selection and current cell shift down one.
        /// </summary>
        private void DownRowFullRowSelect()
        {
            bool can = CanDownRowFullRowSelect();
            if (can)
            {
                SortedList<int, DataGridViewRow> rowList = new SortedList<int, DataGridViewRow>();
                SortedSet<int> selectIndex = new SortedSet<int>();
                foreach (DataGridViewRow dgvRow in m_grid.SelectedRows)
                {
                    rowList[dgvRow.Index] = dgvRow;
                    selectIndex.Add(dgvRow.Index + 1);
                }

                // Guards against the last grid row being selected; CanDownRowFullRowSelect already
                // refuses this case.
                if (rowList.Keys[rowList.Count - 1] >= (m_grid.Rows.Count - 1))
                {
                    return;
                }

                int currentRow = m_grid.CurrentCell.RowIndex;
                int currentColumn = m_grid.CurrentCell.ColumnIndex;
                DataTable table = m_view.Table;
                // Runs from the bottom selected row upward for the same reason the upward move
                // runs top-down. The leading row of a block moves first, so adjacent selected rows
                // never swap with each other.
                for (int i = rowList.Count - 1; i >= 0; i--)
                {
                    int itemCntl = rowList.Keys[i];
                    DataRow currentDataRow = m_view[itemCntl].Row;
                    DataRow replaceDataRow = m_view[itemCntl + 1].Row;
                    if (this.SwapRow != null)
                    {
                        this.SwapRow(currentDataRow, replaceDataRow);
                    }
                    // With row 5 selected and an unselected current row 6, the check below finds 5
                    // + 1 == 6 and pulls the current row up to 5, keeping it on the same data.
                    if (itemCntl == currentRow)
                    {
                        currentRow++;
                    }
                    else if (itemCntl + 1 == currentRow)
                    {
                        currentRow--;
                    }
                }

                m_grid.ClearSelection();
                m_grid.SetSelectedRows(selectIndex, currentRow, currentColumn);

                //  グリッドの先頭位置制御
                int rowHeight = m_grid.RowTemplate.Height;
                int displayRows = (m_grid.DisplayRectangle.Height - rowHeight) / rowHeight;
                // Unlike the upward move, one more row is dropped when the area ends in a partial
                // row: 230 % 22 = 10, so 9 becomes 8.
                if (m_grid.DisplayRectangle.Height % rowHeight != 0)
                {
                    displayRows--;
                }
                // Scrolls when the bottom selected row is above the view or more than displayRows
                // past the first shown row. It then places that row displayRows below the top,
                // clamped at 0. Example: first 0, displayRows 8, bottom selection 9 gives 0 + 8 <
                // 9, so the first shown row becomes 9 - 8 = 1.
                if (m_grid.FirstDisplayedScrollingRowIndex > selectIndex.Max
                    || m_grid.FirstDisplayedScrollingRowIndex + displayRows < selectIndex.Max)
                {
                    m_grid.FirstDisplayedScrollingRowIndex = Math.Max(0, selectIndex.Max - displayRows);
                }
            }
        }
        /// <summary>
        /// Same ordered checks as the upward version, except that a selected last row is what
        /// refuses the move.
        /// </summary>
        private bool CanDownRowFullRowSelect()
        {
            bool can = true;
            if (m_sortedColumn != null && ColumnOrder != m_sortedColumn)
            {
                can = false;
            }
            else if (m_sortedColumn != null && SortOrder.Ascending != m_sortOrder)
            {
                can = false;
            }
            else if (m_grid.Rows.Count < 1 || m_grid.SelectedRows.Count < 1)
            {
                can = false;
            }
            else if (m_grid.Rows[m_grid.Rows.Count - 1].Selected)
            {
                can = false;
            }
            return can;
        }

        /// <summary>
        /// Cell-selection variant: every row touched by a selected cell moves up one. Afterwards
        /// every visible cell of each moved row is selected, not only the cells that were selected
        /// before.
        /// </summary>
        private void UpRowCellSelect()
        {
            bool can = CanUpRowCellSelect();
            if (can)
            {
                // target keeps each touched row once, keyed and ordered by index, however many of
                // its cells are selected. selectIndex feeds only the scroll check.
                SortedList<int, DataGridViewRow> target = new SortedList<int, DataGridViewRow>();
                List<int[]> selectCell = new List<int[]>();
                SortedSet<int> selectIndex = new SortedSet<int>();
                foreach (DataGridViewCell selectedCell in m_grid.SelectedCells)
                {
                    if (!target.ContainsKey(selectedCell.RowIndex))
                    {
                        target[selectedCell.RowIndex] = m_grid.Rows[selectedCell.RowIndex];
                    }
                    selectIndex.Add(selectedCell.RowIndex - 1);
                }
                // Builds [row - 1, column] pairs for each visible column. With rows 4 and 6
                // touched and columns 0 to 2 visible, that gives 3/0, 3/1, 3/2, 5/0, 5/1 and 5/2.
                foreach (DataGridViewRow selected in target.Values)
                {
                    for (int i = 0; i < selected.DataGridView.ColumnCount; i++)
                    {
                        if (selected.Cells[i].Visible)
                        {
                            selectCell.Add(new int[] { selected.Index - 1, i });
                        }
                    }
                }
                // Guards against row 0 being touched; CanUpRowCellSelect already refuses this
                // case.
                if (target.Keys[0] <= 0)
                {
                    return;
                }

                int currentRow = m_grid.CurrentCell.RowIndex;
                int currentColumn = m_grid.CurrentCell.ColumnIndex;
                DataTable table = m_view.Table;
                // Same top-down swap order and current-row tracking as the full-row upward move.
                for (int i = 0; i < target.Count; i++)
                {
                    int itemCntl = target.Keys[i];
                    //Rowを取得して交換スワップ
                    DataRow currentDataRow = m_view[itemCntl].Row;
                    DataRow replaceDataRow = m_view[itemCntl - 1].Row;
                    if (this.SwapRow != null)
                    {
                        this.SwapRow(currentDataRow, replaceDataRow);
                    }
                    if (itemCntl == currentRow)
                    {
                        currentRow--;
                    }
                    else if (itemCntl - 1 == currentRow)
                    {
                        currentRow++;
                    }
                }

                m_grid.ClearSelection();
                // SetSelectedCells receives the pair list built above, so hidden columns stay
                // unselected after the move.
                m_grid.SetSelectedCells(selectCell, currentRow, currentColumn);

                //  グリッドの先頭位置制御
                int rowHeight = m_grid.RowTemplate.Height;
                // Same scroll rule as the full-row upward move, driven by the top touched row.
                int displayRows = (m_grid.DisplayRectangle.Height - rowHeight) / rowHeight;
                if (m_grid.FirstDisplayedScrollingRowIndex > selectIndex.Min
                    || m_grid.FirstDisplayedScrollingRowIndex + displayRows <= selectIndex.Min)
                {
                    m_grid.FirstDisplayedScrollingRowIndex = selectIndex.Min;
                }
            }
        }

        /// <summary>
        /// IsRowCellSelected(0) takes the place of the full-row first-row check, since selection
        /// here is counted in cells.
        /// </summary>
        private bool CanUpRowCellSelect()
        {
            bool can = true;
            if (m_sortedColumn != null && ColumnOrder != m_sortedColumn)
            {
                can = false;
            }
            else if (m_sortedColumn != null && SortOrder.Ascending != m_sortOrder)
            {
                can = false;
            }
            else if (m_grid.Rows.Count < 1 || m_grid.SelectedCells.Count < 1)
            {
                can = false;
            }
            else if (m_grid.IsRowCellSelected(0))
            {
                can = false;
            }
            return can;
        }

        /// <summary>
        /// Mirror of UpRowCellSelect for moving touched rows down one, using the bottom-up swap
        /// order of the full-row downward move.
        /// </summary>
        private void DownRowCellSelect()
        {
            bool can = CanDownRowCellSelect();
            if (can)
            {
                SortedList<int, DataGridViewRow> target = new SortedList<int, DataGridViewRow>();
                List<int[]> selectCell = new List<int[]>();
                SortedSet<int> selectIndex = new SortedSet<int>();
                foreach (DataGridViewCell selectedCell in m_grid.SelectedCells)
                {
                    if (!target.ContainsKey(selectedCell.RowIndex))
                    {
                        target[selectedCell.RowIndex] = m_grid.Rows[selectedCell.RowIndex];
                    }
                    selectIndex.Add(selectedCell.RowIndex + 1);
                }
                foreach (DataGridViewRow selected in target.Values)
                {
                    for (int i = 0; i < selected.DataGridView.ColumnCount; i++)
                    {
                        if (selected.Cells[i].Visible)
                        {
                            // Uses +1 here, so the selection ends on each visible cell of the row
                            // below each touched row.
                            selectCell.Add(new int[] { selected.Index + 1, i });
                        }
                    }
                }

                // Guards against the last grid row being touched; CanDownRowCellSelect already
                // refuses this case.
                if (target.Keys[target.Count - 1] >= (m_grid.Rows.Count - 1))
                {
                    return;
                }

                int currentRow = m_grid.CurrentCell.RowIndex;
                int currentColumn = m_grid.CurrentCell.ColumnIndex;
                DataTable table = m_view.Table;
                for (int i = target.Count - 1; i >= 0; i--)
                {
                    int itemCntl = target.Keys[i];
                    //Rowを取得して交換スワップ
                    DataRow currentDataRow = m_view[itemCntl].Row;
                    DataRow replaceDataRow = m_view[itemCntl + 1].Row;
                    if(this.SwapRow != null)
                    {
                        this.SwapRow(currentDataRow, replaceDataRow);
                    }
                    if (itemCntl == currentRow)
                    {
                        currentRow++;
                    }
                    else if (itemCntl + 1 == currentRow)
                    {
                        currentRow--;
                    }
                }

                m_grid.ClearSelection();
                m_grid.SetSelectedCells(selectCell, currentRow, currentColumn);

                //  グリッドの先頭位置制御
                int rowHeight = m_grid.RowTemplate.Height;
                // Same display-row count and partial-row adjustment as the full-row downward move.
                int displayRows = (m_grid.DisplayRectangle.Height - rowHeight) / rowHeight;
                if (m_grid.DisplayRectangle.Height % rowHeight != 0)
                {
                    displayRows--;
                }
                if (m_grid.FirstDisplayedScrollingRowIndex > selectIndex.Max
                    || m_grid.FirstDisplayedScrollingRowIndex + displayRows < selectIndex.Max)
                {
                    m_grid.FirstDisplayedScrollingRowIndex = Math.Max(0, selectIndex.Max - displayRows);
                }
            }
        }

        /// <summary>
        /// Refuses when the last grid row has a selected cell, on top of the shared sort and
        /// empty-grid checks.
        /// </summary>
        private bool CanDownRowCellSelect()
        {
            bool can = true;
            if (m_sortedColumn != null && ColumnOrder != m_sortedColumn)
            {
                can = false;
            }
            else if (m_sortedColumn != null && SortOrder.Ascending != m_sortOrder)
            {
                can = false;
            }
            else if (m_grid.Rows.Count < 1 || m_grid.SelectedCells.Count < 1)
            {
                can = false;
            }
            else if (m_grid.IsRowCellSelected(m_grid.Rows.Count - 1))
            {
                can = false;
            }
            return can;
        }

        /// <summary>
        /// Sorts the view by one column's DataPropertyName; a column bound to "Name" with
        /// Descending gives "Name DESC". The old column's glyph is cleared but none is set on the
        /// new one, so the three-way Sort below sees None on it next time and starts again from
        /// ascending.
        /// </summary>
        public void Sort(DataGridViewColumn dataGridViewColumn, ListSortDirection direction)
        {
            //  ソートのクリア
            if (m_sortedColumn != null)
            {
                m_sortedColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
            }

            //  ソート(引数から渡ってきたカラムでソート)
            m_view.Sort = string.Format("{0} {1}", dataGridViewColumn.DataPropertyName, ToSortOrderString(direction));

            //  Sortされているカラム情報を保存
            m_sortedColumn = dataGridViewColumn;
            m_sortOrder = ToSortOrder(direction);

            m_grid.Invalidate();
        }

        /// <summary>
        /// Acts only on columns whose SortMode is Programmatic; for any other mode the view and
        /// recorded sort stay as they are and the grid is just repainted. With a filterColumn, the
        /// filter key becomes the primary key and sortColumn the secondary, as in "Kind ASC, Name
        /// DESC".
        /// </summary>
        public void Sort(DataGridViewColumn sortColumn, ListSortDirection sortDirection, DataGridViewColumn filterColumn, ListSortDirection filterDirection)
        {
            //  Sortの設定に使用
            if (DataGridViewColumnSortMode.Programmatic == sortColumn.SortMode)
            {
                //  ソートのクリア
                if (m_sortedColumn != null)
                {
                    m_sortedColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
                }

                //  ソート(引数から渡ってきたカラムでソート)
                //ComboBoxの処理でフィルタに使用しているキーをソートのキーにも使用するため分ける
                if (filterColumn != null)
                {
                    m_view.Sort = string.Format("{0} {1}, {2} {3}", filterColumn.DataPropertyName, ToSortOrderString(filterDirection), sortColumn.DataPropertyName, ToSortOrderString(sortDirection));
                }
                else
                {
                    m_view.Sort = string.Format("{0} {1}", sortColumn.DataPropertyName, ToSortOrderString(sortDirection));
                }

                //  Sortされているカラム情報を保存
                m_sortedColumn = sortColumn;
                // Records sortColumn, not filterColumn, so the move checks compare ColumnOrder
                // against sortColumn only.
                m_sortOrder = ToSortOrder(sortDirection);

                //  ソートしているカラムのSort状態を設定
                m_sortedColumn.HeaderCell.SortGlyphDirection = m_sortOrder;
            }

            m_grid.Invalidate();
        }

        /// <summary>
        /// Cycles a Programmatic column through its header glyph. None leads to ascending and
        /// Ascending to descending; Descending switches to an ascending sort on keyColumn, which
        /// clears the sorted column's glyph. filterColumn and filterDirection apply to the first
        /// two steps only.
        /// </summary>
        public void Sort(DataGridViewColumn sortColumn, DataGridViewColumn filterColumn, ListSortDirection filterDirection, DataGridViewColumn keyColumn)
        {
            if (DataGridViewColumnSortMode.Programmatic == sortColumn.SortMode)
            {
                switch (sortColumn.HeaderCell.SortGlyphDirection)
                {
                    case SortOrder.None:
                        Sort(sortColumn, ListSortDirection.Ascending, filterColumn, filterDirection);
                        break;
                    case SortOrder.Ascending:
                        Sort(sortColumn, ListSortDirection.Descending, filterColumn, filterDirection);
                        break;
                    default:
                        Sort(keyColumn, ListSortDirection.Ascending);
                        break;
                }
            }

            m_grid.Invalidate();
        }

        /// <summary>
        /// Any value other than Descending maps to Ascending, so this never returns SortOrder.None.
        /// </summary>
        private SortOrder ToSortOrder(ListSortDirection direction)
        {
            SortOrder order = SortOrder.Ascending;
            if (ListSortDirection.Descending == direction)
            {
                order = SortOrder.Descending;
            }
            return order;
        }

        /// <summary>
        /// Gives the keyword that DataView.Sort expects after a column name.
        /// </summary>
        private string ToSortOrderString(ListSortDirection direction)
        {
            string order = "ASC";
            if (ListSortDirection.Descending == direction)
            {
                order = "DESC";
            }
            return order;
        }

        /// <summary>
        /// True only when a sort was applied on a column other than ColumnOrder. A descending sort
        /// on ColumnOrder counts as not sorted here, although the move checks still refuse it.
        /// </summary>
        public bool IsSorted()
        {
            bool ret = false;
            if (m_sortedColumn != null && ColumnOrder != m_sortedColumn)
            {
                ret = true;
            }
            return ret;
        }

        /// <summary>
        /// Called with the DataRow at a moving row's position and its neighbour. This class never
        /// changes rows itself, so the grid order only changes if the handler alters what the view
        /// is ordered by.
        /// </summary>
        public delegate void SwapRowHandler(DataRow row1, DataRow row2);
        public SwapRowHandler SwapRow;

        #region 編集・コピー・ペースト

        /// <summary>
        /// The column that row moves depend on. The move checks and IsSorted compare the recorded
        /// sort column with it by reference.
        /// </summary>
        public DataGridViewColumn ColumnOrder { get; set; }

        /// <summary>
        /// コピー
        /// </summary>
        public void Copy()
        {
            // When GetClipboardContent returns null, the clipboard is left untouched.
            if (m_grid != null)
            {
                DataObject dataObject = m_grid.GetClipboardContent();
                if (dataObject != null)
                {
                    Clipboard.SetDataObject(dataObject);
                }
            }
        }

        #region ペースト処理

        /// <summary>
        /// ペースト
        /// </summary>
        public void Paste()
        {
            // Pasting needs PasteCell, since every cell value goes through it. PasteComplete is
            // optional and only enables the result report and the retry pass.
            if (m_grid != null)
            {
                if (m_view != null)
                {
                    if (this.PasteCell != null)
                    {
                        this.DoPaste();
                    }
                }
            }
        }
        /// <summary>
        /// Receives one cell at a time (column index, DataRow, text and two retry flags) and
        /// answers through Result and IsCancel; a false Result stops the pass.
        /// </summary>
        public delegate void PasteCellHandler(PasteCellEventArgs e);
        public PasteCellHandler PasteCell;

        /// <summary>
        /// Called after each pass with the target columns and rows, the result, and the last cell
        /// reached. If Result is false and IsCancel is not set after it returns, one retry pass
        /// follows.
        /// </summary>
        public delegate void PasteCompleteHandler(PasteCompleteEventArgs e);
        public PasteCompleteHandler PasteComplete;

        /// <summary>
        /// ペースト処理
        /// </summary>
        private void DoPaste()
        {
            // カーソルを待機中にする
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            //  クリップボードのデータを取得
            string[][] textArray = Common.ClipboardHelper.GetClipboardText();

            // When GetClipboardText yields no lines, nothing is pasted and no callback runs.
            if (0 < textArray.Length)
            {
                this.DoPaste(textArray);
            }

            // カーソルを元に戻す
            Cursor.Current = currentCursor;
        }

        /// <summary>
        /// Paste starts at the current cell and maps clipboard line i to view position current row
        /// + i.
        /// </summary>
        private void DoPaste(string[][] textArray)
        {
            //  貼り付け開始位置を取得
            Point gridRowColumn = m_grid.CurrentCellAddress;
            // rowOffset holds X, the column index, and columnOffset holds Y, the row index.
            // DoPasteCell declares its parameters in the opposite order, so X arrives there as its
            // columnOffset.
            int rowOffset = gridRowColumn.X;
            int columnOffset = gridRowColumn.Y;

            List<DataRow> dataRowList = new List<DataRow>();
            int rowCount = textArray.Length;
            // Clipboard lines past the end of the view are dropped: from row 8 of a 10-row view, 4
            // lines fill rows 8 and 9 only. rowList can therefore be shorter than textArray, and
            // DoPasteCell iterates rowList.
            for (int i = 0; i < rowCount; i++)
            {
                int rowIndex = columnOffset + i;
                if (m_view.Count <= rowIndex)
                {
                    break;
                }
                DataRowView rowView = m_view[rowIndex];
                DataRow row = rowView.Row;
                dataRowList.Add(row);
            }

            //ペースト
            PasteCompleteEventArgs eComplete = new PasteCompleteEventArgs();
            DoPasteCell(textArray, rowOffset, columnOffset, dataRowList, ref eComplete);
            if (this.PasteComplete != null)
            {
                this.PasteComplete(eComplete);
                // One retry only: the whole paste is repeated from the start, with IsRetry set and
                // the failing cell copied so the handler can tell which cell failed. The second
                // PasteComplete result is not acted on.
                if (!eComplete.Result && !eComplete.IsCancel)
                {
                    //ペーストリトライ
                    PasteCompleteEventArgs eCompleteRetry = new PasteCompleteEventArgs();
                    eCompleteRetry.IsRetry = true;
                    eCompleteRetry.LastColumnIndex = eComplete.LastColumnIndex;
                    eCompleteRetry.LastRow = eComplete.LastRow;
                    DoPasteCell(textArray, rowOffset, columnOffset, dataRowList, ref eCompleteRetry);
                    this.PasteComplete(eCompleteRetry);
                }
            }
        }

        /// <summary>
        /// One paste pass that pairs rowList[i] with line i and text cell j with grid column
        /// columnOffset + j. Hidden columns and columns past the grid's end use up their text cell
        /// without a callback: from column 2 with column 3 hidden, "a", "b", "c" put "a" in column
        /// 2 and "c" in column 4.
        /// </summary>
        private void DoPasteCell(string[][] textArray, int columnOffset, int rowOffset, IList<DataRow> rowList, ref PasteCompleteEventArgs eComplete)
        {
            // eComplete arrives with IsRetry and the previous failure point already set by the
            // caller; only the result fields and target lists are reset here.
            eComplete.Result = true;
            eComplete.TargetColumnList = new List<int>();
            eComplete.TargetRowList = new List<DataRow>();
            eComplete.IsCancel = false;
            // These track the last cell handed to PasteCell. Because they are set before the call,
            // after a failure they name the failing cell; -1 remains when no visible column was
            // reached.
            int lastColumnIndex = -1;
            DataRow lastRow = null;

            // isBreak stays true while the pass continues and turns false on the first failure,
            // ending both loops.
            bool isBreak = true;
            int rowCount = rowList.Count;
            for (int i = 0; i < rowCount; i++)
            {
                DataRow row = rowList[i];
                string[] rowText = textArray[i];
                eComplete.TargetRowList.Add(row);
                lastRow = row;

                //  貼り付け
                int columnCount = rowText.Length;
                for (int j = 0; j < columnCount; j++)
                {
                    int columnIndex = columnOffset + j;
                    if (m_grid.ColumnCount > columnIndex)
                    {
                        DataGridViewColumn column = m_grid.Columns[columnIndex];
                        if (column.Visible == true)
                        {

                            // Target columns come from the first row only, so longer lines in
                            // later rows add no columns to the list.
                            if (i == 0)
                            {
                                eComplete.TargetColumnList.Add(columnIndex);
                            }

                            lastColumnIndex = columnIndex;

                            bool retry = false;
                            // In a retry pass, the retry flag is set on the recorded failing cell,
                            // or on every visible column of the recorded row when the failed pass
                            // reached no column (-1). Every other cell gets false.
                            if (eComplete.IsRetry == true && eComplete.LastRow == row)
                            {
                                if (-1 == eComplete.LastColumnIndex)
                                {
                                    //  リトライ
                                    retry = true;
                                }
                                else if (columnIndex == eComplete.LastColumnIndex)
                                {
                                    //  リトライ
                                    retry = true;
                                }
                            }


                            PasteCellEventArgs eCell = new PasteCellEventArgs(columnIndex, row, rowText[j], retry, eComplete.IsRetry);
                            this.PasteCell(eCell);
                            // イベントハンドラで取得した情報を返す
                            bool isSuc = eCell.Result;
                            if (!isSuc)
                            {
                                //  貼り付け終了
                                isBreak = false;
                                eComplete.Result = false;
                                // A handler that sets IsCancel along with a false Result prevents
                                // the retry in DoPaste.
                                eComplete.IsCancel = eCell.IsCancel;
                                break;
                            }
                        }
                    }
                }
                if (!isBreak)
                {
                    break;
                }
            }
            //リトライ用に記憶
            eComplete.LastColumnIndex = lastColumnIndex;
            eComplete.LastRow = lastRow;
        }

        #endregion

        #region クリア処理

        /// <summary>
        /// クリア
        /// </summary>
        public void ClearEx()
        {
            // ClearEx runs the clear through ClearCell with ClearComplete and its one retry. Clear
            // below runs a single pass with no completion callback.
            if (m_grid != null)
            {
                if (m_view != null)
                {
                    if (this.ClearCell != null)
                    {
                        this.DoClearCellEx();
                    }
                }
            }
        }

        /// <summary>
        /// クリア
        /// </summary>
        /// <param name="clearRow"></param>
        public void Clear(bool clearRow = false)
        {
            // A true clearRow hands whole rows to ClearRow; false clears selected cells through
            // ClearCell. Either path does nothing unless its delegate is set.
            if (clearRow == true)
            {
                if (m_grid != null)
                {
                    if (m_view != null)
                    {
                        if (this.ClearRow != null)
                        {
                            this.DoClearRow();
                        }
                    }
                }
            }
            else
            {
                if (m_grid != null)
                {
                    if (m_view != null)
                    {
                        if (this.ClearCell != null)
                        {
                            this.DoClearCell();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Called per cell with a column index, DataRow and flag. A false Result stops the clear.
        /// </summary>
        public delegate void ClearCellHandler(ClearCellEventArgs e);
        public ClearCellHandler ClearCell;

        /// <summary>
        /// Reuses PasteCompleteEventArgs and follows the same retry rule as PasteComplete.
        /// </summary>
        public delegate void ClearCompleteHandler(PasteCompleteEventArgs e);
        public ClearCompleteHandler ClearComplete;

        /// <summary>
        /// Returns false to stop clearing further rows. IsDeleteMessage also calls it on a fresh
        /// row to learn what a cleared row holds.
        /// </summary>
        public delegate bool ClearRowHandler(DataRow row);
        public ClearRowHandler ClearRow;

        /// <summary>
        /// クリア処理
        /// </summary>
        private void DoClearCell()
        {
            // カーソルを待機中にする
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Distinct row and column indexes are gathered separately, so every selected row is
            // cleared in every selected column. Selecting row 1 column 2 and row 3 column 4 clears
            // row 1 columns 2 and 4 and row 3 columns 2 and 4.
            SortedSet<int> selectedCellColumn = new SortedSet<int>();
            SortedSet<int> selectedCellRow = new SortedSet<int>();
            foreach (DataGridViewCell cell in m_grid.SelectedCells)
            {
                selectedCellColumn.Add(cell.ColumnIndex);
                selectedCellRow.Add(cell.RowIndex);
            }
            {
                // 選択されたデータレコードリスト
                List<DataRow> dataRowList = new List<DataRow>();
                // DataRows are captured before any handler runs, so each call still targets the
                // intended record even if a clear reorders the view.
                foreach (int rowIndex in selectedCellRow)
                {
                    DataRowView rowView = m_view[rowIndex];
                    DataRow row = rowView.Row;
                    dataRowList.Add(row);
                }
                // ユーザ定義セルデータクリア
                bool islast = true;
                foreach (DataRow row in dataRowList)
                {
                    {
                        // Unlike DoClearCellEx, columns are not checked for visibility or range
                        // here, and the flag argument is always true.
                        foreach (int columnIndex in selectedCellColumn)
                        {
                            ClearCellEventArgs e = new ClearCellEventArgs(columnIndex, row, true);
                            this.ClearCell(e);
                            // イベントハンドラで取得した情報を返す
                            bool suc = e.Result;
                            if (!suc)
                            {
                                //  処理終了
                                islast = false;
                                break;
                            }
                        }
                    }
                    if (!islast)
                    {
                        break;
                    }
                }
            }
            // カーソルを元に戻す
            Cursor.Current = currentCursor;
        }

        /// <summary>
        /// Gathers the same row and column sets as DoClearCell, then follows the paste flow: one
        /// pass, a ClearComplete report, and a single retry when the result is false and not
        /// cancelled.
        /// </summary>
        private void DoClearCellEx()
        {
            // カーソルを待機中にする
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            //  選択されているセルを取得
            SortedSet<int> selectedCellColumn = new SortedSet<int>();
            SortedSet<int> selectedCellRow = new SortedSet<int>();
            foreach (DataGridViewCell cell in m_grid.SelectedCells)
            {
                selectedCellColumn.Add(cell.ColumnIndex);
                selectedCellRow.Add(cell.RowIndex);
            }
            {
                //  選択されているセルが属するデータを取得
                List<DataRow> dataRowList = new List<DataRow>();
                foreach (int rowIndex in selectedCellRow)
                {
                    DataRowView rowView = m_view[rowIndex];
                    DataRow row = rowView.Row;
                    dataRowList.Add(row);
                }

                PasteCompleteEventArgs eComplete = new PasteCompleteEventArgs();
                DoClearCellEx(selectedCellColumn, dataRowList, ref eComplete);

                //  リトライ
                if (ClearComplete != null)
                {
                    ClearComplete(eComplete);

                    if (!eComplete.Result && !eComplete.IsCancel)
                    {
                        //クリアリトライ
                        PasteCompleteEventArgs eCompleteRetry = new PasteCompleteEventArgs();
                        eCompleteRetry.IsRetry = true;
                        eCompleteRetry.LastColumnIndex = eComplete.LastColumnIndex;
                        eCompleteRetry.LastRow = eComplete.LastRow;
                        DoClearCellEx(selectedCellColumn, dataRowList, ref eCompleteRetry);
                        ClearComplete(eCompleteRetry);
                    }
                }

                // カーソルを元に戻す
                Cursor.Current = currentCursor;
            }
        }

        /// <summary>
        /// A clear pass shaped like DoPasteCell. It walks each row in turn and each selected column
        /// in ascending order, skips hidden or out-of-range columns, records the first row's
        /// columns as targets, and keeps the last cell reached for a retry.
        /// </summary>
        private void DoClearCellEx(SortedSet<int> columnIndexSet, IList<DataRow> rowList, ref PasteCompleteEventArgs eComplete)
        {
            eComplete.Result = true;
            eComplete.IsCancel = false;
            eComplete.TargetColumnList = new List<int>();
            eComplete.TargetRowList = new List<DataRow>();
            int lastColumnIndex = -1;
            DataRow lastRow = null;

            bool isBreak = true;
            int rowCount = rowList.Count;
            for (int rowCnt = 0; rowCnt < rowCount; rowCnt++)
            {
                DataRow row = rowList[rowCnt];
                eComplete.TargetRowList.Add(row);
                lastRow = row;
                foreach (int columnIndex in columnIndexSet)
                {
                    if (m_grid.ColumnCount > columnIndex)
                    {
                        DataGridViewColumn column = m_grid.Columns[columnIndex];
                        if (column.Visible == true)
                        {
                            if (rowCnt == 0)
                            {
                                eComplete.TargetColumnList.Add(columnIndex);
                            }

                            lastColumnIndex = columnIndex;

                            bool retry = false;
                            // Same retry marking as the paste pass: the recorded cell, or the
                            // whole recorded row when no column was reached.
                            if (eComplete.IsRetry == true && eComplete.LastRow == row)
                            {
                                if (-1 == eComplete.LastColumnIndex)
                                {
                                    //  リトライ
                                    retry = true;
                                }
                                else if (columnIndex == eComplete.LastColumnIndex)
                                {
                                    //  リトライ
                                    retry = true;
                                }
                            }

                            ClearCellEventArgs e = new ClearCellEventArgs(columnIndex, row, retry);
                            this.ClearCell(e);
                            // イベントハンドラで取得した情報を返す
                            bool suc = e.Result;
                            if (!suc)
                            {
                                //  クリア終了
                                isBreak = false;
                                eComplete.Result = false;
                                eComplete.IsCancel = e.IsCancel;
                                break;
                            }
                        }
                    }
                }
                if (!isBreak)
                {
                    break;
                }
            }
            // These are recorded even after a full pass; DoClearCellEx only copies them into a
            // retry when Result is false.
            eComplete.LastColumnIndex = lastColumnIndex;
            eComplete.LastRow = lastRow;
        }
        /// <summary>
        /// クリア処理
        /// </summary>
        private void DoClearRow()
        {
            // カーソルを待機中にする
            Cursor currentCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // Only row indexes matter here, so each distinct row is passed once, in ascending grid
            // order.
            SortedSet<int> selectedCellRow = new SortedSet<int>();
            foreach (DataGridViewCell cell in m_grid.SelectedCells)
            {
                selectedCellRow.Add(cell.RowIndex);
            }
            {
                // 選択されたデータレコードリスト
                List<DataRow> dataRowList = new List<DataRow>();
                // Rows are captured up front so that ClearRow changes cannot shift which records
                // the later calls receive.
                foreach (int rowIndex in selectedCellRow)
                {
                    DataRowView rowView = m_view[rowIndex];
                    DataRow row = rowView.Row;
                    dataRowList.Add(row);
                }
                // ユーザ定義セルデータクリア
                foreach (DataRow row in dataRowList)
                {
                    // When ClearRow returns false, the loop stops and the rows after it stay as
                    // they are.
                    bool isLast = this.ClearRow(row);
                    if (!isLast)
                    {
                        //  処理終了
                        break;
                    }
                }
                // カーソルを元に戻す
                Cursor.Current = currentCursor;
            }
        }
        #endregion
        #endregion

        #region 行削除確認・編集

        /// <summary>
        /// 行削除メッセージ表示判断
        /// </summary>
        /// <returns>メッセージ表示要否</returns>
        public bool IsDeleteMessage()
        {
            // Returns true when any selected row differs from a freshly cleared row in a visible,
            // editable column that the table contains. Returns false when nothing is selected or
            // the grid or view is null.
            if (m_view != null && m_grid != null)
            {
                Dictionary<int, DataRow> rows = new Dictionary<int, DataRow>();
                foreach (DataGridViewCell cell in m_grid.SelectedCells)
                {
                    if (!rows.ContainsKey(cell.RowIndex))
                    {
                        // Looks rows up by grid index through the view, so the result matches the
                        // displayed rows.
                        rows.Add(cell.RowIndex, m_view[cell.RowIndex].Row);
                    }
                }
                // ユーザ定義セルデータクリア
                DataRow cleardRow = m_view.Table.NewRow();
                // NewRow builds a detached row with the table's defaults, and ClearRow then puts
                // it in the cleared state; that row is the reference for the comparison. ClearRow
                // must be set before this is called, and its return value is ignored here.
                this.ClearRow(cleardRow);

                //  行がクリアされてるか
                List<string> columnNames = new List<string>();
                // Only visible, non-read-only columns are compared; whether their DataPropertyName
                // is a table column is checked below.
                for (int columnCnt = 0; columnCnt < m_grid.Columns.Count; columnCnt++)
                {
                    if (!m_grid.Columns[columnCnt].ReadOnly && m_grid.Columns[columnCnt].Visible)
                    {
                        columnNames.Add(m_grid.Columns[columnCnt].DataPropertyName);
                    }
                }
                foreach (DataRow row in rows.Values)
                {
                    foreach (string columnName in columnNames)
                    {
                        if (m_view.Table.Columns.Contains(columnName))
                        {
                            // Object.Equals compares values, so DBNull matches DBNull. If the
                            // cleared row holds DBNull where a selected row holds 5, the method
                            // returns true.
                            if (!cleardRow[columnName].Equals(row[columnName]))
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 編集
        /// </summary>
        public void Edit()
        {
            // BeginEdit(false) starts editing the current cell without selecting all of its
            // content.
            if (m_grid != null)
            {
                m_grid.BeginEdit(false);
            }
        }

        #endregion

        /// <summary>
        /// 行インデックス取得
        /// </summary>
        public int GetRowIndex(DataRow row)
        {
            // Linear search of the view by reference. Returns the view position, which this class
            // uses as the grid row index, or -1 when the row is absent or the view is null.
            int rowIndex = -1;
            if (m_view != null)
            {
                int viewCount = m_view.Count;
                for (int i = 0; i < viewCount; i++)
                {
                    DataRowView rowView = m_view[i];
                    if (rowView.Row == row)
                    {
                        rowIndex = i;
                        break;
                    }
                }
            }
            return rowIndex;
        }
    }
}
