// Replacement for the commercial tree grid C1.Win.C1FlexGrid, which cannot be had here: a small
// working grid over DataGridView with only the members that the label import screens call.
// Row 0 is the one fixed row; its cells are the column headers. The rows below are tree nodes: the
// tree column draws each row indented by its node level, with its check box (when the row has a
// check state) and its text. Clicking the check box, or Space on the current row, toggles it when
// the grid and the column allow editing, and raises AfterEdit. Cell text is not edited by the user.
// The settings that only tune the original grid's look (dragging, merging, sorting, draw mode,
// highlight, scroll options) are kept as given.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    /// <summary>
    /// Tree grid with check boxes.
    /// </summary>
    public class C1FlexGrid : Control, ISupportInitialize
    {
        /// <summary>Indent of one tree level in pixels</summary>
        private const int LevelIndent = 16;

        /// <summary>Size of the check box in pixels</summary>
        private const int CheckSize = 13;

        /// <summary>Grid that shows the cells</summary>
        private readonly DataGridView m_grid = new DataGridView();

        /// <summary>Last column takes the width left over</summary>
        private bool m_extendLastCol;

        /// <summary>Painting is on</summary>
        private bool m_redraw = true;

        /// <summary>
        /// Creates an empty grid.
        /// </summary>
        public C1FlexGrid()
        {
            Rows = new RowCollection(m_grid);
            Cols = new ColumnCollection(m_grid);
            Styles = new CellStyleCollection();
            Tree = new GridTree();
            m_grid.Dock = DockStyle.Fill;
            m_grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            m_grid.AllowUserToAddRows = false;
            m_grid.AllowUserToDeleteRows = false;
            m_grid.AllowUserToResizeRows = false;
            m_grid.RowHeadersVisible = false;
            m_grid.MultiSelect = false;
            m_grid.CellPainting += CellPaintingGrid;
            m_grid.CellMouseClick += CellMouseClickGrid;
            m_grid.KeyDown += KeyDownGrid;
            Controls.Add(m_grid);
        }

        /// <summary>Raised after the user changed a cell (here: its check box)</summary>
        public event RowColEventHandler AfterEdit;

        /// <summary>Rows, the fixed header row included</summary>
        public RowCollection Rows { get; private set; }

        /// <summary>Columns</summary>
        public ColumnCollection Cols { get; private set; }

        /// <summary>Named cell styles</summary>
        public CellStyleCollection Styles { get; private set; }

        /// <summary>Tree settings</summary>
        public GridTree Tree { get; private set; }

        /// <summary>The user may change cells (columns may still refuse)</summary>
        public bool AllowEditing { get; set; } = true;

        /// <summary>Dragging of rows and columns</summary>
        public AllowDraggingEnum AllowDragging { get; set; }

        /// <summary>Merging of equal cells</summary>
        public AllowMergingEnum AllowMerging { get; set; }

        /// <summary>Sorting by header clicks (the columns are never sorted)</summary>
        public AllowSortingEnum AllowSorting { get; set; }

        /// <summary>Owner drawing of cells</summary>
        public DrawModeEnum DrawMode { get; set; }

        /// <summary>When the selection is highlighted</summary>
        public HighLightEnum HighLight { get; set; }

        /// <summary>Scrolling behaviour</summary>
        public ScrollFlags ScrollOptions { get; set; }

        /// <summary>Selection unit</summary>
        public SelectionModeEnum SelectionMode
        {
            get
            {
                return SelectionModeEnum.Row;
            }
            set
            {
                m_grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
        }

        /// <summary>
        /// Column layout: "count,...,Columns:0{Width:220;AllowEditing:False;AllowResizing:False;
        /// Style:"TextAlign:LeftCenter;";StyleFixed:"TextAlign:CenterCenter;";}" with the columns
        /// separated by tabs. Replaces all columns.
        /// </summary>
        public string ColumnInfo
        {
            set
            {
                string[] parts = value.Split(new string[] { "Columns:" }, 2, StringSplitOptions.None);
                m_grid.Columns.Clear();
                for (int i = int.Parse(parts[0].Split(',')[0]); 0 < i; i--)
                {
                    m_grid.Columns.Add(new DataGridViewTextBoxColumn { SortMode = DataGridViewColumnSortMode.NotSortable });
                }

                foreach (Match column in Regex.Matches((1 < parts.Length) ? parts[1] : string.Empty, @"(\d+)\{([^{}]*)\}"))
                {
                    DataGridViewColumn gridColumn = m_grid.Columns[int.Parse(column.Groups[1].Value)];
                    Column col = new Column(gridColumn);
                    foreach (Match item in Regex.Matches(column.Groups[2].Value, "(\\w+):(\"[^\"]*\"|[^;]*);"))
                    {
                        string text = item.Groups[2].Value;
                        switch (item.Groups[1].Value)
                        {
                            case "Width":
                                col.Width = int.Parse(text);
                                break;
                            case "AllowEditing":
                                col.AllowEditing = bool.Parse(text);
                                break;
                            case "AllowResizing":
                                col.AllowResizing = bool.Parse(text);
                                break;
                            case "Style":
                                gridColumn.DefaultCellStyle.Alignment = ParseTextAlign(text);
                                break;
                            case "StyleFixed":
                                gridColumn.HeaderCell.Style.Alignment = ParseTextAlign(text);
                                break;
                        }
                    }
                }
                ExtendLastColumn();
            }
        }

        /// <summary>The last column takes the width that the others leave</summary>
        public bool ExtendLastCol
        {
            get
            {
                return m_extendLastCol;
            }
            set
            {
                m_extendLastCol = value;
                ExtendLastColumn();
            }
        }

        /// <summary>Painting is on; turn it off while many cells change</summary>
        public virtual bool Redraw
        {
            get
            {
                return m_redraw;
            }
            set
            {
                if (m_redraw == value)
                {
                    return;
                }
                m_redraw = value;
                if (m_redraw)
                {
                    m_grid.ResumeLayout();
                    m_grid.Invalidate();
                }
                else
                {
                    m_grid.SuspendLayout();
                }
            }
        }

        /// <summary>
        /// Cell value; the cells of the fixed row are the column headers.
        /// </summary>
        /// <param name="row">Row, the fixed row included</param>
        /// <param name="col">Column</param>
        public object this[int row, int col]
        {
            get
            {
                if (row < Rows.Fixed)
                {
                    return m_grid.Columns[col].HeaderText;
                }
                return GetCell(row, col).Value;
            }
            set
            {
                if (row < Rows.Fixed)
                {
                    m_grid.Columns[col].HeaderText = Convert.ToString(value);
                }
                else
                {
                    GetCell(row, col).Value = value;
                }
            }
        }

        /// <summary>
        /// Starts a batch of settings.
        /// </summary>
        public void BeginInit()
        {
            ((ISupportInitialize)m_grid).BeginInit();
        }

        /// <summary>
        /// Ends a batch of settings.
        /// </summary>
        public void EndInit()
        {
            ((ISupportInitialize)m_grid).EndInit();
        }

        /// <summary>
        /// Sets the check box of a cell (CheckEnum.None removes it).
        /// </summary>
        public void SetCellCheck(int row, int col, CheckEnum check)
        {
            GetCell(row, col).Tag = check;
            m_grid.InvalidateCell(col, row - Rows.Fixed);
        }

        /// <summary>
        /// Gets the check box state of a cell (CheckEnum.None when it has none).
        /// </summary>
        public CheckEnum GetCellCheck(int row, int col)
        {
            object check = GetCell(row, col).Tag;
            return (check is CheckEnum) ? (CheckEnum)check : CheckEnum.None;
        }

        /// <summary>
        /// Gives a cell the colours of a style.
        /// </summary>
        public void SetCellStyle(int row, int col, CellStyle style)
        {
            GetCell(row, col).Style = new DataGridViewCellStyle { ForeColor = style.ForeColor, BackColor = style.BackColor };
        }

        /// <summary>
        /// Sizes a column to its widest text (the tree column's indent and check box included).
        /// </summary>
        public void AutoSizeCol(int col)
        {
            int width = TextRenderer.MeasureText(m_grid.Columns[col].HeaderText, Font).Width;
            foreach (DataGridViewRow row in m_grid.Rows)
            {
                int textWidth = TextRenderer.MeasureText(Convert.ToString(row.Cells[col].Value), Font).Width;
                width = Math.Max(width, ((col == Tree.Column) ? GetTextLeft(row.Index) : 0) + textWidth);
            }
            m_grid.Columns[col].Width = width + 8;
        }

        /// <summary>
        /// Cell of the shown grid for a row of this grid.
        /// </summary>
        private DataGridViewCell GetCell(int row, int col)
        {
            return m_grid.Rows[row - Rows.Fixed].Cells[col];
        }

        /// <summary>
        /// Left of the check box in a tree cell (pixels from the cell's left).
        /// </summary>
        private int GetCheckLeft(int gridRow)
        {
            Row row = m_grid.Rows[gridRow].Tag as Row;
            return 2 + ((null != row && row.IsNode) ? row.Node.Level * LevelIndent : 0);
        }

        /// <summary>
        /// Left of the text in a tree cell (pixels from the cell's left).
        /// </summary>
        private int GetTextLeft(int gridRow)
        {
            bool hasCheck = CheckEnum.None != GetCellCheck(gridRow + Rows.Fixed, Tree.Column);
            return GetCheckLeft(gridRow) + (hasCheck ? CheckSize + 3 : 0);
        }

        /// <summary>
        /// Makes the last column fill the width left over (or not).
        /// </summary>
        private void ExtendLastColumn()
        {
            foreach (DataGridViewColumn column in m_grid.Columns)
            {
                bool fill = m_extendLastCol && (column.Index == m_grid.Columns.Count - 1);
                if (fill)
                {
                    column.MinimumWidth = column.Width;
                }
                column.AutoSizeMode = fill ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.None;
            }
        }

        /// <summary>
        /// Toggles the check box of a cell and reports the edit.
        /// </summary>
        private void ToggleCheck(int row, int col)
        {
            CheckEnum check = GetCellCheck(row, col);
            if (!AllowEditing || !Cols[col].AllowEditing || CheckEnum.None == check)
            {
                return;
            }
            SetCellCheck(row, col, (CheckEnum.TSChecked == check) ? CheckEnum.TSUnchecked : CheckEnum.TSChecked);
            AfterEdit?.Invoke(this, new RowColEventArgs(row, col));
        }

        /// <summary>
        /// Draws a tree cell: indent, check box and text.
        /// </summary>
        private void CellPaintingGrid(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if ((e.RowIndex < 0) || (e.ColumnIndex != Tree.Column))
            {
                return;
            }

            bool selected = DataGridViewElementStates.Selected == (e.State & DataGridViewElementStates.Selected);
            e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
            CheckEnum check = GetCellCheck(e.RowIndex + Rows.Fixed, e.ColumnIndex);
            if (CheckEnum.None != check)
            {
                Rectangle box = new Rectangle(e.CellBounds.Left + GetCheckLeft(e.RowIndex),
                                              e.CellBounds.Top + (e.CellBounds.Height - CheckSize) / 2, CheckSize, CheckSize);
                ButtonState state = (CheckEnum.TSUnchecked == check) ? ButtonState.Normal : ButtonState.Checked;
                ControlPaint.DrawCheckBox(e.Graphics, box, (CheckEnum.TSGrayed == check) ? state | ButtonState.Inactive : state);
            }

            int left = e.CellBounds.Left + GetTextLeft(e.RowIndex);
            Rectangle text = new Rectangle(left, e.CellBounds.Top, Math.Max(0, e.CellBounds.Right - left), e.CellBounds.Height);
            TextRenderer.DrawText(e.Graphics, Convert.ToString(e.Value), e.CellStyle.Font, text,
                                  selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                                  TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            e.Handled = true;
        }

        /// <summary>
        /// A click on a tree cell's check box toggles it.
        /// </summary>
        private void CellMouseClickGrid(object sender, DataGridViewCellMouseEventArgs e)
        {
            if ((MouseButtons.Left == e.Button) && (0 <= e.RowIndex) && (e.ColumnIndex == Tree.Column))
            {
                int left = GetCheckLeft(e.RowIndex);
                if ((left <= e.X) && (e.X < left + CheckSize))
                {
                    ToggleCheck(e.RowIndex + Rows.Fixed, e.ColumnIndex);
                }
            }
        }

        /// <summary>
        /// Space toggles the check box of the current row.
        /// </summary>
        private void KeyDownGrid(object sender, KeyEventArgs e)
        {
            if ((Keys.Space == e.KeyCode) && (null != m_grid.CurrentCell))
            {
                ToggleCheck(m_grid.CurrentCell.RowIndex + Rows.Fixed, Tree.Column);
                e.Handled = true;
            }
        }

        /// <summary>
        /// DataGridView alignment of a style text such as "TextAlign:LeftCenter;".
        /// </summary>
        private static DataGridViewContentAlignment ParseTextAlign(string style)
        {
            Match align = Regex.Match(style, "TextAlign:(Left|Center|Right)(Top|Center|Bottom)");
            if (!align.Success)
            {
                return DataGridViewContentAlignment.NotSet;
            }
            string vertical = ("Center" == align.Groups[2].Value) ? "Middle" : align.Groups[2].Value;
            return (DataGridViewContentAlignment)Enum.Parse(typeof(DataGridViewContentAlignment), vertical + align.Groups[1].Value);
        }
    }

    /// <summary>
    /// Rows of the grid; index 0 is the fixed header row.
    /// </summary>
    public class RowCollection
    {
        /// <summary>Grid that holds the rows below the fixed row</summary>
        private readonly DataGridView m_grid;

        internal RowCollection(DataGridView grid)
        {
            m_grid = grid;
        }

        /// <summary>Number of fixed rows</summary>
        public int Fixed
        {
            get
            {
                return 1;
            }
        }

        /// <summary>Number of rows, the fixed row included</summary>
        public int Count
        {
            get
            {
                return m_grid.RowCount + Fixed;
            }
            set
            {
                m_grid.RowCount = value - Fixed;
            }
        }

        /// <summary>Height of new rows</summary>
        public int DefaultSize
        {
            get
            {
                return m_grid.RowTemplate.Height;
            }
            set
            {
                m_grid.RowTemplate.Height = value;
            }
        }

        /// <summary>Row below the fixed row</summary>
        public Row this[int index]
        {
            get
            {
                DataGridViewRow row = m_grid.Rows[index - Fixed];
                if (null == row.Tag)
                {
                    row.Tag = new Row(row);
                }
                return (Row)row.Tag;
            }
        }
    }

    /// <summary>
    /// One row; as a tree node it has a level.
    /// </summary>
    public class Row
    {
        internal Row(DataGridViewRow gridRow)
        {
            GridRow = gridRow;
            Node = new Node(this);
        }

        /// <summary>The row is a tree node</summary>
        public bool IsNode { get; set; }

        /// <summary>Tree node of the row</summary>
        public Node Node { get; private set; }

        /// <summary>Shown row</summary>
        internal DataGridViewRow GridRow { get; private set; }

        /// <summary>Node level</summary>
        internal int Level { get; set; }
    }

    /// <summary>
    /// Tree node of a row. The nodes below a row with a higher level, up to the next row of its
    /// level or lower, are its descendants.
    /// </summary>
    public class Node
    {
        /// <summary>Row of the node</summary>
        private readonly Row m_row;

        internal Node(Row row)
        {
            m_row = row;
        }

        /// <summary>Level (0: top)</summary>
        public int Level
        {
            get
            {
                return m_row.Level;
            }
            set
            {
                m_row.Level = value;
                m_row.GridRow.DataGridView.InvalidateRow(m_row.GridRow.Index);
            }
        }

        /// <summary>Number of direct child nodes</summary>
        public int Children
        {
            get
            {
                int children = 0;
                DataGridViewRowCollection rows = m_row.GridRow.DataGridView.Rows;
                for (int i = m_row.GridRow.Index + 1; i < rows.Count; i++)
                {
                    Row row = rows[i].Tag as Row;
                    int level = (null != row) ? row.Level : 0;
                    if (level <= Level)
                    {
                        break;
                    }
                    if (level == Level + 1)
                    {
                        children++;
                    }
                }
                return children;
            }
        }
    }

    /// <summary>
    /// Columns of the grid.
    /// </summary>
    public class ColumnCollection
    {
        /// <summary>Grid that holds the columns</summary>
        private readonly DataGridView m_grid;

        internal ColumnCollection(DataGridView grid)
        {
            m_grid = grid;
        }

        /// <summary>Column</summary>
        public Column this[int index]
        {
            get
            {
                return new Column(m_grid.Columns[index]);
            }
        }
    }

    /// <summary>
    /// One column.
    /// </summary>
    public class Column
    {
        /// <summary>Shown column that keeps the settings</summary>
        private readonly DataGridViewColumn m_column;

        internal Column(DataGridViewColumn column)
        {
            m_column = column;
        }

        /// <summary>Width in pixels</summary>
        public int Width
        {
            get
            {
                return m_column.Width;
            }
            set
            {
                m_column.Width = value;
            }
        }

        /// <summary>The user may change the column's cells</summary>
        public bool AllowEditing
        {
            get
            {
                return !m_column.ReadOnly;
            }
            set
            {
                m_column.ReadOnly = !value;
            }
        }

        /// <summary>The user may resize the column</summary>
        public bool AllowResizing
        {
            get
            {
                return DataGridViewTriState.False != m_column.Resizable;
            }
            set
            {
                m_column.Resizable = value ? DataGridViewTriState.True : DataGridViewTriState.False;
            }
        }
    }

    /// <summary>
    /// Named cell styles.
    /// </summary>
    public class CellStyleCollection
    {
        /// <summary>
        /// Adds a style.
        /// </summary>
        /// <param name="name">Name of the style</param>
        public CellStyle Add(string name)
        {
            return new CellStyle();
        }
    }

    /// <summary>
    /// Colours of cells (Color.Empty: the grid's own).
    /// </summary>
    public class CellStyle
    {
        /// <summary>Text colour</summary>
        public Color ForeColor { get; set; }

        /// <summary>Background colour</summary>
        public Color BackColor { get; set; }
    }

    /// <summary>
    /// Tree settings.
    /// </summary>
    public class GridTree
    {
        /// <summary>Column that shows the tree</summary>
        public int Column { get; set; }
    }

    /// <summary>Handler of row/column events</summary>
    public delegate void RowColEventHandler(object sender, RowColEventArgs e);

    /// <summary>
    /// Cell of a row/column event.
    /// </summary>
    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col)
        {
            Row = row;
            Col = col;
        }

        /// <summary>Row</summary>
        public int Row { get; private set; }

        /// <summary>Column</summary>
        public int Col { get; private set; }
    }

    /// <summary>Check box state of a cell</summary>
    public enum CheckEnum
    {
        None,
        TSChecked,
        TSUnchecked,
        TSGrayed
    }

    /// <summary>Dragging of rows and columns</summary>
    public enum AllowDraggingEnum
    {
        None
    }

    /// <summary>Merging of equal cells</summary>
    public enum AllowMergingEnum
    {
        Custom,
        FixedOnly
    }

    /// <summary>Sorting by header clicks</summary>
    public enum AllowSortingEnum
    {
        None
    }

    /// <summary>Owner drawing of cells</summary>
    public enum DrawModeEnum
    {
        OwnerDraw
    }

    /// <summary>When the selection is highlighted</summary>
    public enum HighLightEnum
    {
        WithFocus
    }

    /// <summary>Scrolling behaviour</summary>
    [Flags]
    public enum ScrollFlags
    {
        ShowFocusCell = 1,
        ShowScrollTips = 2
    }

    /// <summary>Selection unit</summary>
    public enum SelectionModeEnum
    {
        Row
    }
}
