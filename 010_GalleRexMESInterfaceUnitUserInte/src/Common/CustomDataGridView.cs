/*
 * Extends the WinForms DataGridView with its own cell painting, keyboard, mouse and selection
 * rules, and with workarounds for the Mono runtime. Every data cell that no CellPainting handler
 * claims is drawn by PaintCell, which picks its colors from focus, the HideSelection flag and
 * read-only state; focus and enter/leave changes invalidate the grid so those colors follow. An
 * edit is tracked from begin to end: the begin-edit indices and the hooked editing control are
 * kept in fields, and events from the custom text box, combo box and tree editors become grid
 * actions or the TextBoxTextChanging event. When the cell edit ends, the hooks are released and
 * the bound DataRow's edit is ended. SetSelectedCells and SetSelectedRows rebuild a saved
 * selection, and key, mouse and text-change input ask the enclosing PageControl to switch its
 * balloon.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Data;
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    public class CustomDataGridView : DataGridView
    {
        private const Int32 WM_LBUTTONDOWN = 0x0201;
        private const Int32 WM_LBUTTONDBLCLK = 0x0203;
        private const Int32 MK_CONTROL = 0x0008;
        /// <summary>
        /// Only the two key-down messages are checked, in ProcessCmdKey, before Escape is handled.
        /// </summary>
        private const Int32 WM_KEYDOWN = 0x0100;
        private const Int32 WM_SYSKEYDOWN = 0x0104;
        /// <summary>
        /// Pixels kept free to the right of a frozen column when OnColumnWidthChanged caps its
        /// width.
        /// </summary>
        private const Int32 FrozenColumnMargin = 20;

        /// <summary>
        /// Editor fields: each holds the editing control hooked in OnEditingControlShowing so that
        /// OnCellEndEdit can unhook the same instance, and each is null while no editor of that
        /// kind is active.
        /// </summary>
        private CustomTextBox m_textBox = null;
        private CustomComboBox m_comboBox = null;
        private CustomTreeSelectionControl m_treeSelection = null;
        /// <summary>
        /// Set in OnCellBeginEdit only when the edit is not cancelled, and put back to -1 in
        /// OnCellEndEdit; TextChangingTextBox copies both into the event it raises, and
        /// OnCellEndEdit reads the row.
        /// </summary>
        private Int32 m_editingRowIndex = -1;
        private Int32 m_editingColumnIndex = -1;
        /// <summary>
        /// The grid's own horizontal scroll bar, found among its child controls at construction; it
        /// stays null if there is none, and then no handler is attached.
        /// </summary>
        private HScrollBar m_hScrollBar = null;
        /// <summary>
        /// Becomes true the first time the grid is shown, so that the first-show work in
        /// OnVisibleChanged runs only once per instance.
        /// </summary>
        private Boolean m_initializedVisibleChange = false;

        /// <summary>
        /// When true, PaintCell wraps cell text over several lines (WordBreak) instead of drawing
        /// one ellipsis-cut line.
        /// </summary>
        private Boolean m_multiLineEnable = false;
        public Boolean MuitiLineEnable
        {
            get { return m_multiLineEnable; }
            set { m_multiLineEnable = value; }
        }

        /// <summary>
        /// Static, so it is shared by every grid in the process; OnCellValidating sets it to true
        /// when a handler cancels validation, and nothing in this class sets it back to false.
        /// </summary>
        public static Boolean ValidatingCanceled { get; set; }

        /// <summary>
        /// Whether the current cell holds an uncommitted change. Mono never sets the grid's own mark (its
        /// NotifyCurrentCellDirty only repaints the cell): there the editing control's changed flag tells it,
        /// or, for a cell that edits itself (a check box), the cell's own.
        /// </summary>
        public new Boolean IsCurrentCellDirty
        {
            get
            {
                IDataGridViewEditingControl editing = this.EditingControl as IDataGridViewEditingControl;
                IDataGridViewEditingCell cell = this.CurrentCell as IDataGridViewEditingCell;
                return base.IsCurrentCellDirty || (this.IsCurrentCellInEditMode && null != editing && editing.EditingControlValueChanged)
                    || (null != cell && cell.EditingCellValueChanged);
            }
        }

        /// <summary>
        /// Mono's DataGridViewTextBoxCell.InitializeEditingControl puts its own text box in the grid in
        /// place of the editing control that the cell's EditType made (.NET only sets it up): text box
        /// cells with another editing control leave that call out there.
        /// </summary>
        public static readonly Boolean TextBoxCellReplacesEditingControl = (null != Type.GetType("Mono.Runtime"));

        public CustomDataGridView()
        {
            Initialize();
        }

        /// <summary>
        /// Sets the grid defaults that the DefaultValue attributes on the redeclared properties
        /// near the end of the class describe, so the designer treats those values as unchanged.
        /// </summary>
        private void Initialize()
        {
            // Rows made from the template after this point get a CustomDataGridViewRowHeaderCell
            // as their header cell.
            this.RowTemplate.HeaderCell = new CustomDataGridViewRowHeaderCell();
            this.AutoGenerateColumns = false;
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AllowUserToResizeRows = false;
            this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.EnableHeadersVisualStyles = true;
            this.StandardTab = true;
            this.HideSelection = false;
            this.m_ignoreColumnWidthChanged = false;

            // Looks for the horizontal scroll bar among the grid's child controls; its
            // VisibleChanged handler is removed again in Dispose.
            foreach (Control c in this.Controls)
            {
                if (c is HScrollBar)
                {
                    m_hScrollBar = (HScrollBar)c;
                    m_hScrollBar.VisibleChanged += new EventHandler(HScrollBarVisibleChanged);
                }
            }
        }

        /// <summary>
        /// The handler is removed with a new delegate instance, which works because delegates with
        /// the same target and method compare equal.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (m_hScrollBar != null)
            {
                m_hScrollBar.VisibleChanged -= new EventHandler(HScrollBarVisibleChanged);
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Repaints the whole grid as soon as the horizontal scroll bar is hidden; becoming visible
        /// needs no extra repaint here.
        /// </summary>
        private void HScrollBarVisibleChanged(Object sender, EventArgs e)
        {
            if (!m_hScrollBar.Visible)
            {
                this.Refresh();
            }
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }

        /// <summary>
        /// PaintCell takes its selection colors from Focused, so gaining or losing focus (and,
        /// below, entering or leaving) must repaint every cell.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            this.Invalidate();

            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            this.Invalidate();

            base.OnLostFocus(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            this.Invalidate();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);

            this.Invalidate();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // 必要な初期化が済んでいなく、コントロールが表示された場合
            if (!m_initializedVisibleChange && this.Visible)
            {
                // 表示レコードが見えるまでスクロールする
                if (1 < this.RowCount)
                {
                    // Only with more than one row: the grid is scrolled to the last visible row
                    // and then back to the saved first row, so the view ends where it started.
                    Int32 backup = this.FirstDisplayedScrollingRowIndex;
                    this.FirstDisplayedScrollingRowIndex = this.Rows.GetLastRow(DataGridViewElementStates.Visible);
                    this.FirstDisplayedScrollingRowIndex = backup;
                }
                // Mono rebinds the grid, ending its edit, when the page first makes its BindingContext,
                // e.g. for the data source of a combo box that edits a cell: it is made now instead.
                BindingContext context = this.BindingContext;

                // This is reached only while the grid is visible, so a grid created hidden does
                // this work on its first real show.
                m_initializedVisibleChange = true;
            }
        }

        /// <summary>
        /// Guards against re-entry: assigning Column.Width below raises ColumnWidthChanged again,
        /// and that inner call must not cap the width a second time.
        /// </summary>
        private Boolean m_ignoreColumnWidthChanged = false;
        /// <summary>
        /// Caps a frozen column at the display width less the row headers and FrozenColumnMargin,
        /// but never below the column's MinimumWidth. Example: display 500, row headers 41, so the
        /// cap is 500 - 41 - 20 = 439, and a column dragged to 600 is set to 439. With display 100,
        /// the cap 39 is below a MinimumWidth of 50, so 50 is used.
        /// </summary>
        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            Boolean doneRestrict = false;

            if (!m_ignoreColumnWidthChanged && e.Column.Frozen)
            {
                // コントロールの表示面積
                Int32 width1 = this.DisplayRectangle.Width;
                if (this.RowHeadersVisible)
                {
                    width1 -= this.RowHeadersWidth;
                }
                width1 -= FrozenColumnMargin;

                if (e.Column.MinimumWidth > width1)
                {
                    width1 = e.Column.MinimumWidth;
                }

                // コントロールの表示面積を超えるか
                if (e.Column.Width > width1)
                {
                    // The inner call made by this assignment skips the cap and runs the base, so
                    // the event is raised once, for the capped width.
                    m_ignoreColumnWidthChanged = true;
                    e.Column.Width = width1;
                    m_ignoreColumnWidthChanged = false;
                    doneRestrict = true;
                }
            }

            // Once the width has been capped, the base is not called for the uncapped width, so
            // handlers never see the wider value.
            if (!doneRestrict)
            {
                base.OnColumnWidthChanged(e);
            }
        }

        /// <summary>
        /// When the column is at least as wide as the control, the grid is scrolled to the first
        /// visible non-frozen column before the base auto-fits it, and then scrolled to the
        /// double-clicked column.
        /// </summary>
        protected override void OnColumnDividerDoubleClick(DataGridViewColumnDividerDoubleClickEventArgs e)
        {
            if (this.Columns[e.ColumnIndex].Width >= this.Width)
            {
                this.FirstDisplayedScrollingColumnIndex = this.Columns.GetFirstColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.Frozen).Index;
                base.OnColumnDividerDoubleClick(e);
                this.FirstDisplayedScrollingColumnIndex = e.ColumnIndex;
            }
            else
            {
                base.OnColumnDividerDoubleClick(e);
            }
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            // 日本語入力中だったら
            if (0xE5 == e.KeyValue)
            {
                // Starts the edit without selecting the cell's text, before the base processes the
                // key.
                this.BeginEdit(false);
            }
            base.OnPreviewKeyDown(e);
        }

        /// <summary>
        /// Shows a combo cell's value as the display text of its DataSource row (the cell's, else the
        /// column's). Mono's combo cell formats the raw value and does not look it up.
        /// </summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            // The shared row is used so that reading the cell does not unshare the row; header
            // cells (negative indices) give no combo cell.
            DataGridViewComboBoxCell cell = (0 <= e.ColumnIndex && 0 <= e.RowIndex) ? this.Rows.SharedRow(e.RowIndex).Cells[e.ColumnIndex] as DataGridViewComboBoxCell : null;
            DataGridViewComboBoxColumn column = (0 <= e.ColumnIndex) ? this.Columns[e.ColumnIndex] as DataGridViewComboBoxColumn : null;
            DataTable items = (cell != null) ? cell.DataSource as DataTable : null;
            // Value and display member names come from the cell when the cell has its own
            // DataTable, otherwise from the column, so they always belong to the table searched
            // below.
            string valueMember = (items != null) ? cell.ValueMember : (column != null) ? column.ValueMember : null;
            string displayMember = (items != null) ? cell.DisplayMember : (column != null) ? column.DisplayMember : null;
            items = items ?? ((column != null) ? column.DataSource as DataTable : null);
            if (items != null && e.Value != null
                && items.Columns.Contains(valueMember) && items.Columns.Contains(displayMember))
            {
                foreach (DataRow item in items.Rows)
                {
                    // object.Equals compares both type and value: an Int32 cell value of 1 does
                    // not match an Int64 1 in the table, and then the raw value is shown. When no
                    // row matches, e.Value is left unchanged.
                    if (object.Equals(item[valueMember], e.Value))
                    {
                        e.Value = item[displayMember];
                        e.FormattingApplied = true;
                        break;
                    }
                }
            }
            // Mono's image cell converts a DBNull or Icon value to Image and throws: DBNull shows no
            // image, an Icon its bitmap.
            if ((DBNull.Value == e.Value || e.Value is Icon) && 0 <= e.ColumnIndex && this.Columns[e.ColumnIndex] is DataGridViewImageColumn)
            {
                // DBNull becomes null here, and PaintCell then skips drawing an image for it.
                e.Value = (e.Value is Icon) ? ((Icon)e.Value).ToBitmap() : null;
                e.FormattingApplied = true;
            }
            base.OnCellFormatting(e);
        }

        /// <summary>
        /// The base raises CellPainting first, so a subscriber that sets Handled keeps its own
        /// drawing. Each other data cell is drawn by PaintCell with every requested part, and
        /// default painting is then suppressed.
        /// </summary>
        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);

            if (!e.Handled &&
                (0 <= e.RowIndex) && (0 <= e.ColumnIndex))
            {
                PaintCell(e, e.PaintParts);
                e.Handled = true;
            }

            // 列境界線を引く必要がある場合
            if ((0 <= e.ColumnIndex) && ((e.ColumnIndex + 1) < this.Columns.Count) &&
                this.Columns[e.ColumnIndex].Frozen && !this.Columns[e.ColumnIndex + 1].Frozen)
            {
                // The dividing line is drawn on the right edge of each frozen column whose next
                // column by index is not frozen. This also happens for its header cell and for
                // cells a subscriber has already handled.
                e.Graphics.DrawLine(SystemPens.WindowText,
                    e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
            }
        }

        /// <summary>
        /// Paints only the parts named in paintParts. Backgrounds and text colors come from system
        /// colors and the grid's state; of the cell style, only its Font and a BackColor equal to
        /// ControlDark are used. Border, content background, check boxes, buttons and images are
        /// left to e.Paint.
        /// </summary>
        public void PaintCell(DataGridViewCellPaintingEventArgs e, DataGridViewPaintParts paintParts)
        {
            // ヘッダー : https://msdn.microsoft.com/ja-jp/library/system.windows.forms.datagridviewheadercell.paint.aspx
            // 行ヘッダー : https://msdn.microsoft.com/ja-jp/library/system.windows.forms.datagridviewrowheadercell.paint.aspx
            // セル : https://msdn.microsoft.com/ja-jp/library/system.windows.forms.datagridviewcell.paint.aspx

            if ((DataGridViewPaintParts.SelectionBackground == (paintParts & DataGridViewPaintParts.SelectionBackground)) &&
                (DataGridViewElementStates.Selected == (e.State & DataGridViewElementStates.Selected)))
            {
                // 列の背景色に影響
                //  AlternatingRowsDefaultCellStyle.BackColor
                //  DefaultCellStyle.BackColor
                //  DefaultCellStyle.SelectionBackColor
                Color backColor = SystemColors.Control;
                // Selected-cell background, traced: enabled and focused gives Highlight; enabled
                // and unfocused gives darkened Control if HideSelection is false, Window if the
                // grid or the cell is editable-or-read-only as tested below, else Control.
                // Disabled gives darkened Control when HideSelection is false, else Control.
                if (this.Enabled)
                {
                    if (this.Focused)
                    {
                        backColor = SystemColors.Highlight;
                    }
                    else
                    {
                        if (!this.HideSelection)
                        {
                            backColor = ControlPaint.Dark(SystemColors.Control);
                        }
                        else if (this.ReadOnly)
                        {
                            backColor = SystemColors.Window;
                        }
                        else if (DataGridViewElementStates.ReadOnly != (e.State & DataGridViewElementStates.ReadOnly))
                        {
                            backColor = SystemColors.Window;
                        }
                    }
                }
                else if (!this.HideSelection)
                {
                    backColor = ControlPaint.Dark(SystemColors.Control);
                }

                // 列の背景色はセル本体以外にも影響
                if (e.CellStyle.BackColor == SystemColors.ControlDark)
                {
                    // A ControlDark style back color wins over every state, for selected and
                    // unselected cells alike.
                    backColor = SystemColors.ControlDark;
                }

                // A new brush is made for a computed color, so it is disposed here; the
                // SystemBrushes used below are shared and must not be disposed.
                using (Brush backBrush = new SolidBrush(backColor))
                {
                    e.Graphics.FillRectangle(backBrush, e.CellBounds);
                }
            }

            if ((DataGridViewPaintParts.Background == (paintParts & DataGridViewPaintParts.Background)) &&
                (DataGridViewElementStates.Selected != (e.State & DataGridViewElementStates.Selected)))
            {
                // 列の背景色に影響
                //  DefaultCellStyle.BackColor
                Brush backBrush = SystemBrushes.Control;
                // Unselected background: Control by default; when the grid is enabled it becomes
                // Window if the grid is read-only or the cell is not read-only. So an editable
                // grid shows its read-only cells in Control.
                if (this.Enabled)
                {
                    if (ReadOnly)
                    {
                        backBrush = SystemBrushes.Window;
                    }
                    else if (DataGridViewElementStates.ReadOnly != (e.State & DataGridViewElementStates.ReadOnly))
                    {
                        backBrush = SystemBrushes.Window;
                    }
                }

                // 列の背景色はセル本体以外にも影響
                if (e.CellStyle.BackColor == SystemColors.ControlDark)
                {
                    backBrush = SystemBrushes.ControlDark;
                }

                e.Graphics.FillRectangle(backBrush, e.CellBounds);
            }

            if (DataGridViewPaintParts.Border == (paintParts & DataGridViewPaintParts.Border))
            {
                // The grid's own border painting is used, clipped to the clip bounds of this paint
                // call.
                e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
            }

            // Combo box columns of the custom type get no content background from the base cell.
            if ((DataGridViewPaintParts.ContentBackground == (paintParts & DataGridViewPaintParts.ContentBackground)) &&
                !(this.Columns[e.ColumnIndex] is CustomComboBoxColumn))
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.ContentBackground);
            }

            if (DataGridViewPaintParts.ContentForeground == (paintParts & DataGridViewPaintParts.ContentForeground))
            {
                // Check box and button cells draw their own glyphs; image cells draw only when
                // there is a value, so null and DBNull leave the cell blank.
                if ((this.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) ||
                    (this.Columns[e.ColumnIndex] is DataGridViewButtonColumn))
                {
                    e.Paint(e.ClipBounds, DataGridViewPaintParts.ContentForeground);
                }
                else if (this.Columns[e.ColumnIndex] is DataGridViewImageColumn)
                {
                    if ((null != e.Value) && (DBNull.Value != e.Value))
                    {
                        e.Paint(e.ClipBounds, DataGridViewPaintParts.ContentForeground);
                    }
                }
                else
                {
                    // A null formatted value draws no text. The color is traced as: disabled gives
                    // GrayText; selected and either focused or HideSelection false gives
                    // HighlightText; otherwise WindowText.
                    if (null != e.FormattedValue)
                    {
                        Color foreColor = SystemColors.GrayText;
                        if (this.Enabled)
                        {
                            if (DataGridViewElementStates.Selected == (e.State & DataGridViewElementStates.Selected))
                            {
                                if (this.Focused)
                                {
                                    foreColor = SystemColors.HighlightText;
                                }
                                else
                                {
                                    if (!this.HideSelection)
                                    {
                                        foreColor = SystemColors.HighlightText;
                                    }
                                    else
                                    {
                                        foreColor = SystemColors.WindowText;
                                    }
                                }
                            }
                            else
                            {
                                foreColor = SystemColors.WindowText;
                            }
                        }

                        if (!m_multiLineEnable)
                        {
                            // Text is left-aligned and vertically centered over the whole cell
                            // bounds, whatever the style's alignment. NoPrefix shows '&' as it is,
                            // EndEllipsis cuts off long text, and PreserveGraphicsClipping keeps
                            // the text inside the grid's clip.
                            TextFormatFlags flags =
                                  TextFormatFlags.EndEllipsis |
                                  TextFormatFlags.NoPrefix |
                                  TextFormatFlags.SingleLine |
                                  TextFormatFlags.VerticalCenter |
                                  TextFormatFlags.PreserveGraphicsClipping;
                            TextRenderer.DrawText(e.Graphics, e.FormattedValue.ToString(), e.CellStyle.Font, e.CellBounds, foreColor, flags);
                        }
                        else
                        {
                            // As above, but WordBreak wraps the text across lines instead of
                            // SingleLine.
                            TextFormatFlags flags =
                                  TextFormatFlags.EndEllipsis |
                                  TextFormatFlags.NoPrefix |
                                  TextFormatFlags.VerticalCenter |
                                  TextFormatFlags.WordBreak |
                                  TextFormatFlags.PreserveGraphicsClipping;
                            TextRenderer.DrawText(e.Graphics, e.FormattedValue.ToString(), e.CellStyle.Font, e.CellBounds, foreColor, flags);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A right click focuses the grid and, on a data row, moves the current cell to it unless
        /// that keeps an existing selection; a right click on a row already selected leaves the
        /// selection alone. Other buttons get extra Shift/Ctrl handling in RowHeaderSelect mode.
        /// The base always runs last.
        /// </summary>
        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            if (MouseButtons.Right == e.Button)
            {
                this.Focus();

                if (0 <= e.RowIndex)
                {
                    // Outside FullRowSelect, nothing changes while a cell is being edited.
                    if (DataGridViewSelectionMode.FullRowSelect != this.SelectionMode)
                    {
                        if (!this.IsCurrentCellInEditMode)
                        {
                            DataGridViewRow dgvr = this.Rows[e.RowIndex];
                            if (!dgvr.Selected)
                            {
                                // A right click on the row header clears every selected cell and
                                // then selects the whole row.
                                if (-1 == e.ColumnIndex)
                                {
                                    foreach (DataGridViewCell c in this.SelectedCells)
                                    {
                                        c.Selected = false;
                                    }
                                    // The first cell shown on screen is made current, so setting
                                    // CurrentCell does not scroll the grid sideways.
                                    Int32 idx = 0;
                                    while (!dgvr.Cells[idx].Displayed)
                                    {
                                        ++idx;
                                    }
                                    this.CurrentCell = dgvr.Cells[idx];
                                    dgvr.Selected = true;
                                }
                                else
                                {
                                    // On a cell, an unselected cell becomes current; a selected
                                    // one keeps the current selection.
                                    DataGridViewCell c = this[e.ColumnIndex, e.RowIndex];
                                    if (!c.Selected)
                                    {
                                        this.CurrentCell = c;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // In FullRowSelect, a right click anywhere on an unselected row does the
                        // same as the row-header case above.
                        DataGridViewRow dgvr = this.Rows[e.RowIndex];
                        if (!dgvr.Selected)
                        {
                            foreach (DataGridViewCell c in this.SelectedCells)
                            {
                                c.Selected = false;
                            }
                            Int32 idx = 0;
                            while (!dgvr.Cells[idx].Displayed)
                            {
                                ++idx;
                            }
                            this.CurrentCell = dgvr.Cells[idx];
                            dgvr.Selected = true;
                        }
                    }
                }
            }
            else if (this.SelectionMode == DataGridViewSelectionMode.RowHeaderSelect)
            {
                // Shift on a row header turns each selected cell into a selection of its whole
                // row; Shift on a cell turns each selected row at or below the current row into
                // cells from column 0 to the current column.
                if (Keys.Shift == (ModifierKeys & Keys.Shift))
                {
                    if (-1 == e.ColumnIndex)
                    {
                        foreach (DataGridViewCell c in this.SelectedCells)
                        {
                            c.Selected = false;
                            this.Rows[c.RowIndex].Selected = true;
                        }
                    }
                    else
                    {
                        foreach (DataGridViewRow r in this.SelectedRows)
                        {
                            r.Selected = false;
                            if (null != CurrentCell && CurrentCell.RowIndex <= r.Index)
                            {
                                for (Int32 i = 0; i <= CurrentCell.ColumnIndex; ++i)
                                {
                                    this[i, r.Index].Selected = true;
                                }
                            }
                        }
                    }
                }
                else if (Keys.Control == (ModifierKeys & Keys.Control))
                {
                    // Ctrl clears the current cell before the base handles the click, unless the
                    // click hits the cell being edited.
                    Boolean doCancel = true;
                    if (null != CurrentCell &&
                        e.ColumnIndex == CurrentCell.ColumnIndex &&
                        e.RowIndex == CurrentCell.RowIndex &&
                        IsCurrentCellInEditMode)
                    {
                        doCancel = false;
                    }
                    if (doCancel)
                    {
                        CurrentCell = null;
                    }
                }
            }

            base.OnCellMouseDown(e);
        }

        // キーが押されたときの処理
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // In RowHeaderSelect, Ctrl+Home or Ctrl+End first clears every selected row, so the
            // base's move leaves just the cell selection.
            if (this.SelectionMode == DataGridViewSelectionMode.RowHeaderSelect &&
                Keys.Control == (ModifierKeys & Keys.Control))
            {
                if ((Keys.Home == (Keys.KeyCode & e.KeyCode)) ||
                   (Keys.End == (Keys.KeyCode & e.KeyCode)))
                {
                    foreach (DataGridViewRow row in this.SelectedRows)
                    {
                        row.Selected = false;
                    }
                }
            }

            base.OnKeyDown(e);

            // Runs after the base, so the balloon is switched after every key the grid receives.
            SwitchPageShowBalloon();
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            // Runs only when the grid has focus, there is a current cell and there is a scrolling
            // column. It then scrolls sideways until the new current cell is fully shown, and
            // afterwards realigns a first scrolling column that is partly hidden on the left.
            if (this.Focused &&
                (null != this.CurrentCell) &&
                (0 <= this.FirstDisplayedScrollingColumnIndex))
            {
                DataGridViewCell currentCell = this.CurrentCell;

                // セルが完全に表示できるかどうか
                Boolean repeat;
                do
                {
                    repeat = false;

                    // The second rectangle is cut to the visible area: a smaller width means the
                    // cell is clipped at the right, and two zero widths mean it is off screen.
                    Rectangle rNomal = this.GetCellDisplayRectangle(currentCell.ColumnIndex, currentCell.RowIndex, false);
                    Rectangle rCut = this.GetCellDisplayRectangle(currentCell.ColumnIndex, currentCell.RowIndex, true);
                    if ((rNomal.Width > rCut.Width) ||
                        ((0 == rNomal.Width) && (0 == rCut.Width)))
                    {
                        // スクロールして見えるようにする
                        if (this.Columns[this.FirstDisplayedScrollingColumnIndex].DisplayIndex < currentCell.ColumnIndex)
                        {
                            // Moves the first scrolling column to the next visible non-frozen
                            // column and checks again. Example: with columns 1 to 5 scrollable and
                            // 1 first, a clipped cell in column 5 makes 2, then 3, and so on
                            // first, until column 5 fits or no column is left.
                            Int32 firstDisplayedScrollingColumnIndex = this.FirstDisplayedScrollingColumnIndex;
                            ++firstDisplayedScrollingColumnIndex;
                            Boolean allHidden = true;
                            // 横スクロールする余地があるか
                            for (; this.Columns.Count > firstDisplayedScrollingColumnIndex; ++firstDisplayedScrollingColumnIndex)
                            {
                                if (!this.Columns[firstDisplayedScrollingColumnIndex].Frozen &&
                                    this.Columns[firstDisplayedScrollingColumnIndex].Visible)
                                {
                                    allHidden = false;
                                    break;
                                }
                            }
                            // 横スクロールする余地がある
                            if (!allHidden)
                            {
                                this.FirstDisplayedScrollingColumnIndex = firstDisplayedScrollingColumnIndex;
                                repeat = true;
                            }
                        }
                    }
                }
                while (repeat);

                // Second step: the current cell is itself the first scrolling column and part of
                // it is scrolled off to the left.
                if (!currentCell.OwningColumn.Frozen &&
                    (currentCell.ColumnIndex == this.FirstDisplayedScrollingColumnIndex) &&
                    (0 < this.FirstDisplayedScrollingColumnHiddenWidth))
                {
                    // Making a neighbouring column first and then the saved one again scrolls
                    // twice and ends with the saved column first.
                    Int32 backup = this.FirstDisplayedScrollingColumnIndex;

                    Int32 scrollableIndex = this.FirstDisplayedScrollingColumnIndex;
                    ++scrollableIndex;
                    Boolean allHidden = true;
                    // 横スクロールして見えるようにできる項目があるか
                    for (; this.Columns.Count > scrollableIndex; ++scrollableIndex)
                    {
                        if (!this.Columns[scrollableIndex].Frozen &&
                            this.Columns[scrollableIndex].Visible)
                        {
                            allHidden = false;
                            break;
                        }
                    }
                    // 横スクロールして見えるようにできる項目がある
                    if (!allHidden)
                    {
                        this.FirstDisplayedScrollingColumnIndex = scrollableIndex;
                    }

                    // 最初のセルより右側にスクロールした
                    if (backup != this.FirstDisplayedScrollingColumnIndex)
                    {
                        // If the grid did move to the right-hand neighbour, going back to the
                        // saved index finishes the round trip.
                        this.FirstDisplayedScrollingColumnIndex = backup;
                    }
                    else
                    {
                        // If it did not move, the nearest visible non-frozen column to the left is
                        // tried; with none on either side, the scroll bar value and the scrolling
                        // offset are set to 0 directly.
                        scrollableIndex = this.FirstDisplayedScrollingColumnIndex;
                        --scrollableIndex;
                        allHidden = true;
                        // 横スクロールして見えるようにできる項目があるか
                        for (; 0 <= scrollableIndex; --scrollableIndex)
                        {
                            if (!this.Columns[scrollableIndex].Frozen &&
                                this.Columns[scrollableIndex].Visible)
                            {
                                allHidden = false;
                                break;
                            }
                        }
                        // 横スクロールして見えるようにできる項目がある
                        if (!allHidden)
                        {
                            this.FirstDisplayedScrollingColumnIndex = scrollableIndex;
                            // セル全体が見えるよう列が表示されたのでスクロールを元に戻す
                            this.FirstDisplayedScrollingColumnIndex = backup;
                        }
                        else
                        {
                            // これ以上横にスクロールできないので直接変更する
                            this.HorizontalScrollBar.Value = 0;
                            this.HorizontalScrollingOffset = 0;
                        }
                    }
                }
            }

            base.OnCurrentCellChanged(e);
        }

        /// <summary>
        /// With an empty list nothing is selected and the current address is not touched. With one
        /// entry, that cell becomes current and the anchor. With more, the final call moves the
        /// current address to the given indices without moving the anchor, which stays on the last
        /// entry.
        /// </summary>
        public void SetSelectedCells(List<Int32[]> selectedCells, Int32 currentRowIndex, Int32 currentColumnIndex)
        {
            if (selectedCells.Count > 0)
            {
                // Each entry is {row, column}, as the callers build it, so columnIndex holds the
                // row and rowIndex the column. The last entry is selected first together with the
                // current address, and the remaining entries are added in reverse order.
                Int32 columnIndex = selectedCells[selectedCells.Count - 1][0];
                Int32 rowIndex = selectedCells[selectedCells.Count - 1][1];
                this.SetSelectedCellCore(rowIndex, columnIndex, true);
                this.SetCurrentCellAddressCore(rowIndex, columnIndex, true, false, true);
            }
            // Starts at Count - 2 because the last entry was already selected above.
            for (Int32 i = selectedCells.Count - 2; i >= 0; i--)
            {
                Int32 columnIndex = selectedCells[i][0];
                Int32 rowIndex = selectedCells[i][1];
                this.SetSelectedCellCore(rowIndex, columnIndex, true);
            }
            if (selectedCells.Count > 1)
            {
                this.SetCurrentCellAddressCore(currentColumnIndex, currentRowIndex, false, false, true);
            }
        }

        /// <summary>
        /// Splits the sorted row indices into runs of consecutive rows and selects the runs that do
        /// not contain currentRowIndex first, moving the current address along each row without
        /// setting the anchor. Then the run that contains the current row is selected last, so the
        /// anchor and current address end up in it.
        /// </summary>
        public void SetSelectedRows(SortedSet<Int32> selectedRowsSet, Int32 currentRowIndex, Int32 currentColumnIndex)
        {
            List<SortedSet<Int32>> selectedRowsList = new List<SortedSet<Int32>>();
            SortedSet<Int32> currentSelectedRows = null;
            // Example: {2, 3, 4, 7, 9, 10} gives the runs [2..4], [7] and [9..10]; SortedSet
            // enumerates in ascending order, so each row either extends the last run by one or
            // starts a new run.
            foreach (Int32 rowIndex in selectedRowsSet)
            {
                if (currentSelectedRows == null)
                {
                    currentSelectedRows = new SortedSet<Int32>();
                    selectedRowsList.Add(currentSelectedRows);
                }
                if (currentSelectedRows.Count == 0)
                {
                    currentSelectedRows.Add(rowIndex);
                }
                else
                {
                    if (rowIndex == currentSelectedRows.Max + 1)
                    {
                        currentSelectedRows.Add(rowIndex);
                    }
                    else
                    {
                        currentSelectedRows = new SortedSet<Int32>();
                        selectedRowsList.Add(currentSelectedRows);
                        currentSelectedRows.Add(rowIndex);
                    }
                }
            }
            currentSelectedRows = null;
            // Finds the run that holds currentRowIndex. If none holds it (that row is not
            // selected, or the set is empty), every run is selected and the final else branch sets
            // the current address alone, with the anchor.
            for (Int32 i = 0; i < selectedRowsList.Count; i++)
            {
                SortedSet<Int32> ss = selectedRowsList[i];
                if (currentRowIndex >= ss.Min && currentRowIndex <= ss.Max)
                {
                    currentSelectedRows = ss;
                    break;
                }
            }
            if (currentSelectedRows != null)
            {
                selectedRowsList.Remove(currentSelectedRows);
            }
            foreach (SortedSet<Int32> ss in selectedRowsList)
            {
                foreach (Int32 i in ss)
                {
                    this.SetSelectedRowCore(i, true);
                    this.SetCurrentCellAddressCore(currentColumnIndex, i, false, false, true);
                }
            }
            if (currentSelectedRows != null)
            {
                // When the current row opens its run, the anchor is put on the run's last row and
                // rows are then selected downward to the current row, which ends up current.
                // Example: run [9..10] with current 9 anchors at 10 and ends on 9.
                if (currentRowIndex == currentSelectedRows.Min)
                {
                    this.SetSelectedRowCore(currentSelectedRows.Max, true);
                    this.SetCurrentCellAddressCore(currentColumnIndex, currentSelectedRows.Max, true, false, true);
                    for (Int32 i = currentSelectedRows.Max - 1; i >= currentSelectedRows.Min; i--)
                    {
                        this.SetSelectedRowCore(i, true);
                        this.SetCurrentCellAddressCore(currentColumnIndex, i, false, false, true);
                    }
                }
                else
                {
                    // Otherwise the anchor is put on the run's last row and rows are selected from
                    // the first row upward, with the current address following each row up to the
                    // last.
                    this.SetSelectedRowCore(currentSelectedRows.Min, true);
                    this.SetCurrentCellAddressCore(currentColumnIndex, currentSelectedRows.Max, true, false, true);
                    for (Int32 i = currentSelectedRows.Min + 1; i <= currentSelectedRows.Max; i++)
                    {
                        this.SetSelectedRowCore(i, true);
                        this.SetCurrentCellAddressCore(currentColumnIndex, i, false, false, true);
                    }
                }
            }
            else
            {
                this.SetCurrentCellAddressCore(currentColumnIndex, currentRowIndex, true, false, true);
            }
        }

        /// <summary>
        /// True as soon as any cell of the row is selected; a grid with no columns gives false.
        /// </summary>
        public Boolean IsRowCellSelected(Int32 rowIndex)
        {
            Boolean selected = false;
            for (Int32 i = 0; i < this.ColumnCount; ++i)
            {
                if (this.Rows[rowIndex].Cells[i].Selected)
                {
                    selected = true;
                    break;
                }
            }
            return selected;
        }

        /// <summary>
        /// The base raises CellValidating first, so e.Cancel here reflects the handlers' decision.
        /// </summary>
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            base.OnCellValidating(e);

            // 編集をキャンセル
            if (e.Cancel)
            {
                ValidatingCanceled = true;
                this.CancelEdit();

                // For the tree editor, cancelling is followed by ending and restarting the edit,
                // which reopens the editor with the whole text selected.
                if (this.EditingControl is CustomTreeSelectionControl)
                {
                    this.EndEdit();
                    this.BeginEdit(true);
                }
            }
        }

        /// <summary>
        /// Runs only when there is a current cell. Return outside edit mode and F2 at any time
        /// start editing with the text selected, and their result is BeginEdit's. Alt+Up and
        /// Alt+Down with no other modifier are swallowed. Home or Ctrl+Left and End or Ctrl+Right
        /// first reset the horizontal scroll offset, and then the base still moves the cell.
        /// </summary>
        protected override Boolean ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (null != this.CurrentCell)
            {
                // Return and F2 open the editor on the current cell instead of moving to another
                // cell. A Return that ends an edit (Mono passes it here too) commits it as usual.
                if ((Keys.KeyCode & e.KeyCode) == Keys.Return && !this.IsCurrentCellInEditMode)
                {
                    // 編集モードにする
                    return this.BeginEdit(true);
                }
                else if ((Keys.KeyCode & e.KeyCode) == Keys.F2)
                {
                    return this.BeginEdit(true);
                }
                else if ((Keys.KeyCode & e.KeyCode) == Keys.Down || (Keys.KeyCode & e.KeyCode) == Keys.Up)
                {
                    // ALTキーが押されている場合は、上下キーの動作を無効化する
                    if (Keys.Alt == e.Modifiers)
                    {
                        return true;
                    }
                }

                if (IsScrollKeyLeft(e.KeyCode, e.Modifiers))
                {
                    this.HorizontalScrollingOffset = 0;
                }
                else if (IsScrollKeyRight(e.KeyCode, e.Modifiers))
                {
                    // Int32.MaxValue is asked for to reach the right end of the scroll range.
                    this.HorizontalScrollingOffset = Int32.MaxValue;
                }
            }

            return base.ProcessDataGridViewKey(e);
        }

        /// <summary>
        /// A left double click on the cell that is already current starts editing with its text
        /// selected, before the base raises the event.
        /// </summary>
        protected override void OnCellMouseDoubleClick(DataGridViewCellMouseEventArgs e)
        {
            if ((MouseButtons.Left == e.Button) &&
                (0 <= e.ColumnIndex) && (0 <= e.RowIndex))
            {
                DataGridViewCell c = this.CurrentCell;
                if ((null != c) && (e.ColumnIndex == c.ColumnIndex) && (e.RowIndex == c.RowIndex))
                {
                    this.BeginEdit(true);
                }
            }
            base.OnCellMouseDoubleClick(e);
        }

        /// <summary>
        /// Home counts with any modifiers, Left only when Control is among them; IsScrollKeyRight
        /// applies the same rule to End and Right.
        /// </summary>
        private static Boolean IsScrollKeyLeft(Keys keyCode, Keys modifiers)
        {
            Boolean leftKey = false;
            if (Keys.Home == keyCode)
            {
                leftKey = true;
            }
            else if (Keys.Left == keyCode)
            {
                if (Keys.Control == (Keys.Control & modifiers))
                {
                    leftKey = true;
                }
            }
            return leftKey;
        }

        private static Boolean IsScrollKeyRight(Keys keyCode, Keys modifiers)
        {
            Boolean rightKey = false;
            if (Keys.End == keyCode)
            {
                rightKey = true;
            }
            else if (Keys.Right == keyCode)
            {
                if (Keys.Control == (Keys.Control & modifiers))
                {
                    rightKey = true;
                }
            }
            return rightKey;
        }

        protected override Boolean ProcessDialogKey(Keys keyData)
        {
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Escape without modifiers on a key-down message cancels the edit and ends it, and the
        /// base is not called. The key counts as handled only if an editing control is still
        /// present after EndEdit; otherwise later key processing sees it too.
        /// </summary>
        protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((WM_KEYDOWN == msg.Msg) || (WM_SYSKEYDOWN == msg.Msg))
            {
                // セルの単一項目の編集途中に Escape キーが押されたら
                if (Keys.Escape == keyData)
                {
                    this.CancelEdit();
                    this.EndEdit();
                    Boolean result = (null != this.EditingControl);
                    return result;
                }
            }

            // Ctrl+PageUp and Ctrl+PageDown are swallowed while a cell is in edit mode, so the
            // base cannot move the current cell or page during an edit.
            switch (Keys.KeyCode & keyData)
            {
                case Keys.Prior:
                case Keys.Next:
                    // Ctrl キーが押されていたら処理しない
                    if (Keys.Control == (Keys.Control & keyData))
                    {
                        if (this.IsCurrentCellInEditMode)
                        {
                            return true;
                        }
                    }
                    break;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The indices are stored only after the base has raised CellBeginEdit, so an edit that a
        /// handler cancels is not recorded.
        /// </summary>
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            base.OnCellBeginEdit(e);

            if (!e.Cancel)
            {
                m_editingRowIndex = e.RowIndex;
                m_editingColumnIndex = e.ColumnIndex;
            }
        }

        /// <summary>
        /// The hook is made after the base has raised EditingControlShowing. Exactly one field is
        /// set, chosen by the editing control's type, and other editing controls are not tracked.
        /// </summary>
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            base.OnEditingControlShowing(e);

            if (e.Control is CustomTextBoxEditingControl)
            {
                m_textBox = e.Control as CustomTextBoxEditingControl;
                m_textBox.TextChanging += new CustomTextBox.TextChangingEventHandler(TextChangingTextBox);
            }
            else if (e.Control is CustomComboBoxEditingControll)
            {
                m_comboBox = e.Control as CustomComboBoxEditingControll;
                m_comboBox.DropDownClosedEx += new EventHandler<CustomComboBoxDropDownClosedEventArgs>(DropDownClosedComboBox);
            }
            else if (e.Control is CustomTreeSelectionControl)
            {
                m_treeSelection = e.Control as CustomTreeSelectionControl;
                m_treeSelection.EndEdit += new CustomTreeSelectionControl.TreeSelectionEndEditEventHandler(EndEditTreeSelection);
            }
        }

        /// <summary>
        /// Unhooks the first non-null editor field, checked in the order text box, combo box, tree.
        /// It reads Rows at the index stored by OnCellBeginEdit, so it relies on that index being
        /// set. The indices are reset before the base raises CellEndEdit, so the event's handlers
        /// see -1 in the fields.
        /// </summary>
        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            if (null != m_textBox)
            {
                m_textBox.TextChanging -= new CustomTextBox.TextChangingEventHandler(TextChangingTextBox);
                m_textBox = null;
            }
            else if (null != m_comboBox)
            {
                m_comboBox.DropDownClosedEx -= new EventHandler<CustomComboBoxDropDownClosedEventArgs>(DropDownClosedComboBox);
                m_comboBox = null;
            }
            else if (null != m_treeSelection)
            {
                m_treeSelection.EndEdit -= new CustomTreeSelectionControl.TreeSelectionEndEditEventHandler(EndEditTreeSelection);
                m_treeSelection = null;
            }

            // 原因不明だが、たまにチェックボックス列の値が変わったことが記録されない場合があるのでここで記録する
            DataRowView row = Rows[m_editingRowIndex].DataBoundItem as DataRowView;
            // Only a row bound to a DataRowView has its DataRow edit ended; unbound rows are left
            // as they are.
            if (null != row)
            {
                row.Row.EndEdit();
            }

            m_editingRowIndex = -1;
            m_editingColumnIndex = -1;

            base.OnCellEndEdit(e);
        }

        /// <summary>
        /// Closing the drop-down ends the edit unless the close came from Tab, which is left to
        /// normal Tab handling.
        /// </summary>
        private void DropDownClosedComboBox(Object sender, CustomComboBoxDropDownClosedEventArgs e)
        {
            if (!e.TabKeyDowned)
            {
                // BeginInvoke runs EndEditComboBox only after the current message has been
                // handled, so the combo box finishes closing before the edit ends.
                this.BeginInvoke(new EndEditComboBoxDelegate(EndEditComboBox));
            }
        }

        private delegate void EndEditComboBoxDelegate();
        /// <summary>
        /// Passes a Return through the grid's dialog-key handling, so the edit is committed as a
        /// typed Return would commit it. It does nothing if the edit has already ended in the
        /// meantime.
        /// </summary>
        private void EndEditComboBox()
        {
            if (IsCurrentCellInEditMode)
            {
                ProcessDialogKey(Keys.Return);
            }
        }

        /// <summary>
        /// A cancelled tree selection throws the edit away at once; an accepted one is ended later
        /// through BeginInvoke, in the same way as the combo box.
        /// </summary>
        private void EndEditTreeSelection(Object sender, CustomTreeSelectionEndEditEventArgs e)
        {
            if (e.Canceled)
            {
                this.CancelEdit();
                this.EndEdit();
                // CancelEdit does not take the focus back as EndEdit does; under Mono it stays on the tree in the closed
                // drop-down (Return there closes it as an item click), where the next key fails
                this.Focus();
            }
            else
            {
                this.BeginInvoke(new EndEditTreeSelectionDelegate(EndEditTreeSelection));
            }
        }

        private delegate void EndEditTreeSelectionDelegate();
        private void EndEditTreeSelection()
        {
            if (IsCurrentCellInEditMode)
            {
                ProcessDialogKey(Keys.Return);
            }
        }

        /// <summary>
        /// Raised for each text change in the custom text box editor; setting Cancel on the event
        /// arguments rejects the change.
        /// </summary>
        public delegate void TextBoxTextChangingEventHandler(Object sender, CustomDataGridViewTextBoxTextChangingEventArgs e);

        public event TextBoxTextChangingEventHandler TextBoxTextChanging;

        /// <summary>
        /// Wraps the text box change with the cell being edited and raises TextBoxTextChanging. The
        /// subscriber's Cancel is copied back, so the text box applies or rejects the change by it.
        /// </summary>
        private void TextChangingTextBox(Object sender, CustomTextBoxTextChangingEventArgs e)
        {
            CustomDataGridViewTextBoxTextChangingEventArgs eSend = new CustomDataGridViewTextBoxTextChangingEventArgs();
            eSend.RowIndex = m_editingRowIndex;
            eSend.ColumnIndex = m_editingColumnIndex;
            eSend.PrevText = e.PrevText;
            eSend.NextText = e.NextText;
            eSend.KeyChar = e.KeyChar;

            this.OnTextBoxKeyPress(eSend);
            e.Cancel = eSend.Cancel;

            // Unlike SwitchPageShowBalloon, this checks only the direct parent for a PageControl.
            if (this.Parent is PageControl)
            {
                PageControl pageControl = (PageControl)this.Parent;
                pageControl.SwitchShowBalloon();
            }
        }

        private void OnTextBoxKeyPress(CustomDataGridViewTextBoxTextChangingEventArgs e)
        {
            if (TextBoxTextChanging != null)
            {
                TextBoxTextChanging(this, e);
            }
        }

        /// <summary>
        /// The base content is built from the selected cells and passed through
        /// ClipboardHelper.MakeClipboardContent, and the result is what copying puts on the
        /// clipboard.
        /// </summary>
        public override DataObject GetClipboardContent()
        {
            DataObject dataObj = base.GetClipboardContent();
            return ClipboardHelper.MakeClipboardContent(dataObj);
        }

        /// <summary>
        /// These redeclarations only forward to the base and add DefaultValue attributes that match
        /// the values set in Initialize, so the designer does not write out settings left
        /// unchanged.
        /// </summary>
        [DefaultValue(false)]
        public new Boolean AllowUserToAddRows
        {
            get { return base.AllowUserToAddRows; }
            set { base.AllowUserToAddRows = value; }
        }

        [DefaultValue(false)]
        public new Boolean AllowUserToDeleteRows
        {
            get { return base.AllowUserToDeleteRows; }
            set { base.AllowUserToDeleteRows = value; }
        }

        [DefaultValue(false)]
        public new Boolean AllowUserToResizeRows
        {
            get { return base.AllowUserToResizeRows; }
            set { base.AllowUserToResizeRows = value; }
        }

        [DefaultValue(DataGridViewColumnHeadersHeightSizeMode.AutoSize)]
        public new DataGridViewColumnHeadersHeightSizeMode ColumnHeadersHeightSizeMode
        {
            get { return base.ColumnHeadersHeightSizeMode; }
            set { base.ColumnHeadersHeightSizeMode = value; }
        }

        [DefaultValue(true)]
        public new Boolean EnableHeadersVisualStyles
        {
            get { return base.EnableHeadersVisualStyles; }
            set { base.EnableHeadersVisualStyles = value; }
        }

        [DefaultValue(true)]
        public new Boolean StandardTab
        {
            get { return base.StandardTab; }
            set { base.StandardTab = value; }
        }

        /// <summary>
        /// After the base has handled the press, the enclosing PageControl is asked to switch its
        /// balloon.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            SwitchPageShowBalloon();
        }

        /// <summary>
        /// Walks up the parent chain to the nearest PageControl ancestor, and nothing happens when
        /// there is none.
        /// </summary>
        private void SwitchPageShowBalloon()
        {
            Control parent;
            PageControl pageControl = null;
            for (parent = this; parent.Parent != null; parent = parent.Parent)
            {
                if (parent.Parent is PageControl)
                {
                    pageControl = (PageControl)parent.Parent;
                    break;
                }
            }
            if (pageControl != null)
            {
                pageControl.SwitchShowBalloon();
            }
        }

        /// <summary>
        /// A plain stored flag, independent of any base member, that only PaintCell reads to pick
        /// selection colors when the grid has no focus.
        /// </summary>
        [DefaultValue(false)]
        public new Boolean HideSelection { get; set; }
    }
}
