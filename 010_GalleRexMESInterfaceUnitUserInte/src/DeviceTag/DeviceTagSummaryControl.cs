/*
 * Shows the device tags whose delete flag is 0 in a read-only grid ordered by ODR, and lets the
 * user edit, delete or copy-add the selected tags through buttons, a context menu or a
 * double-click. EnterPage rebuilds the bound m_table through DataToView and then selects the row
 * whose ODR matches the page data. SelectionChangedGrid keeps the buttons and menu items enabled
 * to match the selection. Each edit, delete or copy that succeeds goes through DoChangePage, which
 * asks for this summary page again with an Update reason and the order to select.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.DeviceTag
{
    /// <summary>
    /// デバイスタグ一覧画面
    /// </summary>
    public class DeviceTagSummaryControl : PageControl
    {
        #region フィールド
        private System.ComponentModel.IContainer components;
        private CustomButton m_buttonHome;
        private Label m_labelIcon;
        private Label m_labelTitle;
        private GroupTitleLabel m_labelSection;
        private Label m_labelCaption;
        private DataGridView m_grid;
        private DataGridViewTextBoxColumn m_columnDeviceTagName;
        private DataGridViewTextBoxColumn m_columnComment;
        private DataGridViewCheckBoxColumn m_columnWriteProtect;
        private DataGridViewTextBoxColumn m_columnArrayType;
        private DataGridViewTextBoxColumn m_columnArraySize;
        private Button m_buttonEdit;
        private Button m_buttonDelete;
        private ContextMenuStrip m_menu;
        private ToolStripMenuItem m_menuEdit;
        private ToolStripMenuItem m_menuDelete;
        private ToolStripMenuItem m_menuAddCopy;

        /// <summary>一覧の表示データ（ODR 順）</summary>
        private DataTable m_table;
        #endregion

        #region イニシャライズ コンポーネント
        /// <summary>
        /// イニシャライズ コンポーネント
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_buttonHome = new CustomButton();
            this.m_labelIcon = new Label();
            this.m_labelTitle = new Label();
            this.m_labelSection = new GroupTitleLabel();
            this.m_labelCaption = new Label();
            this.m_grid = new DataGridView();
            this.m_columnDeviceTagName = new DataGridViewTextBoxColumn();
            this.m_columnComment = new DataGridViewTextBoxColumn();
            this.m_columnWriteProtect = new DataGridViewCheckBoxColumn();
            this.m_columnArrayType = new DataGridViewTextBoxColumn();
            this.m_columnArraySize = new DataGridViewTextBoxColumn();
            this.m_buttonEdit = new Button();
            this.m_buttonDelete = new Button();
            this.m_menu = new ContextMenuStrip(this.components);
            this.m_menuEdit = new ToolStripMenuItem();
            this.m_menuDelete = new ToolStripMenuItem();
            this.m_menuAddCopy = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).BeginInit();
            this.m_menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_buttonHome
            // 
            this.m_buttonHome.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.m_buttonHome.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.Home_32;
            this.m_buttonHome.ImageAlign = ContentAlignment.MiddleLeft;
            this.m_buttonHome.Location = new Point(620, 10);
            this.m_buttonHome.Name = "m_buttonHome";
            this.m_buttonHome.Size = new Size(120, 40);
            this.m_buttonHome.TabIndex = 4;
            this.m_buttonHome.Click += new EventHandler(this.ClickButtonHome);
            // 
            // m_labelIcon / m_labelTitle / m_labelSection / m_labelCaption
            // 
            this.m_labelIcon.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.DeviceTag_32;
            this.m_labelIcon.Location = new Point(10, 10);
            this.m_labelIcon.Name = "m_labelIcon";
            this.m_labelIcon.Size = new Size(40, 40);
            this.m_labelTitle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_labelTitle.Location = new Point(60, 10);
            this.m_labelTitle.Name = "m_labelTitle";
            this.m_labelTitle.Size = new Size(550, 40);
            this.m_labelTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.m_labelSection.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_labelSection.Location = new Point(10, 60);
            this.m_labelSection.Name = "m_labelSection";
            this.m_labelSection.Size = new Size(730, 20);
            this.m_labelSection.TextAlign = ContentAlignment.MiddleLeft;
            this.m_labelCaption.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_labelCaption.Location = new Point(10, 90);
            this.m_labelCaption.Name = "m_labelCaption";
            this.m_labelCaption.Size = new Size(730, 30);
            // 
            // m_grid
            // 
            this.m_grid.AllowUserToAddRows = false;
            this.m_grid.AllowUserToDeleteRows = false;
            this.m_grid.AllowUserToResizeRows = false;
            this.m_grid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.m_grid.AutoGenerateColumns = false;
            this.m_grid.Columns.AddRange(new DataGridViewColumn[] {
                this.m_columnDeviceTagName,
                this.m_columnComment,
                this.m_columnWriteProtect,
                this.m_columnArrayType,
                this.m_columnArraySize});
            this.m_grid.ContextMenuStrip = this.m_menu;
            this.m_grid.Location = new Point(10, 130);
            this.m_grid.Name = "m_grid";
            this.m_grid.ReadOnly = true;
            this.m_grid.RowHeadersWidth = 60;
            this.m_grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_grid.Size = new Size(730, 410);
            this.m_grid.TabIndex = 1;
            this.m_grid.CellDoubleClick += new DataGridViewCellEventHandler(this.CellDoubleClickGrid);
            this.m_grid.SelectionChanged += new EventHandler(this.SelectionChangedGrid);
            this.m_columnDeviceTagName.DataPropertyName = "TG_NM";
            this.m_columnDeviceTagName.Name = "m_columnDeviceTagName";
            this.m_columnDeviceTagName.Width = 200;
            this.m_columnComment.DataPropertyName = "CMMNT";
            this.m_columnComment.Name = "m_columnComment";
            this.m_columnComment.Width = 200;
            this.m_columnWriteProtect.DataPropertyName = "WRITE_PROTECT";
            this.m_columnWriteProtect.Name = "m_columnWriteProtect";
            this.m_columnWriteProtect.Width = 80;
            this.m_columnArrayType.DataPropertyName = "ARRAY_TYPE";
            this.m_columnArrayType.Name = "m_columnArrayType";
            this.m_columnArrayType.Width = 120;
            this.m_columnArraySize.DataPropertyName = "ARRAY_SIZE";
            this.m_columnArraySize.Name = "m_columnArraySize";
            this.m_columnArraySize.Width = 80;
            // 
            // m_buttonEdit / m_buttonDelete
            // 
            this.m_buttonEdit.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.m_buttonEdit.Location = new Point(10, 550);
            this.m_buttonEdit.Name = "m_buttonEdit";
            this.m_buttonEdit.Size = new Size(100, 40);
            this.m_buttonEdit.TabIndex = 2;
            this.m_buttonEdit.Click += new EventHandler(this.ClickButtonEdit);
            this.m_buttonDelete.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.m_buttonDelete.Location = new Point(120, 550);
            this.m_buttonDelete.Name = "m_buttonDelete";
            this.m_buttonDelete.Size = new Size(100, 40);
            this.m_buttonDelete.TabIndex = 3;
            this.m_buttonDelete.Click += new EventHandler(this.ClickButtonDelete);
            // 
            // m_menu
            // 
            this.m_menu.Items.AddRange(new ToolStripItem[] { this.m_menuEdit, this.m_menuDelete, this.m_menuAddCopy });
            this.m_menu.Name = "m_menu";
            this.m_menuEdit.Name = "m_menuEdit";
            this.m_menuEdit.Click += new EventHandler(this.ClickButtonEdit);
            this.m_menuDelete.Name = "m_menuDelete";
            this.m_menuDelete.Click += new EventHandler(this.ClickButtonDelete);
            this.m_menuAddCopy.Name = "m_menuAddCopy";
            this.m_menuAddCopy.Click += new EventHandler(this.ClickMenuAddCopy);
            // 
            // DeviceTagSummaryControl
            // 
            this.Controls.Add(this.m_buttonHome);
            this.Controls.Add(this.m_labelIcon);
            this.Controls.Add(this.m_labelTitle);
            this.Controls.Add(this.m_labelSection);
            this.Controls.Add(this.m_labelCaption);
            this.Controls.Add(this.m_grid);
            this.Controls.Add(this.m_buttonEdit);
            this.Controls.Add(this.m_buttonDelete);
            this.Name = "DeviceTagSummaryControl";
            this.Size = new Size(750, 600);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).EndInit();
            this.m_menu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components only holds the context menu, because m_menu was created with it as
            // container, so this releases the menu; the controls added to Controls are released by
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 構築
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceTagSummaryControl()
        {
            this.InitializeComponent();
            // The table columns match the grid columns' DataPropertyName values, and
            // AutoGenerateColumns is false, so ODR has no visible column; it is kept so that a
            // grid row can be mapped back to its device tag order.
            this.m_table = new DataTable();
            this.m_table.Columns.Add("ODR", typeof(ushort));
            this.m_table.Columns.Add("TG_NM", typeof(string));
            this.m_table.Columns.Add("CMMNT", typeof(string));
            this.m_table.Columns.Add("WRITE_PROTECT", typeof(bool));
            this.m_table.Columns.Add("ARRAY_TYPE", typeof(string));
            this.m_table.Columns.Add("ARRAY_SIZE", typeof(string));
            // The table is bound only after all its columns exist, so every grid column finds its
            // data property.
            this.m_grid.DataSource = this.m_table;
        }
        #endregion

        #region ページ処理
        /// <summary>
        /// リソース類の読込
        /// </summary>
        public override void LoadResource()
        {
            ResourceHelper.LoadResource(Resources.ResourceManager, this);
            // Menu items are not part of the Controls collection, so the context menu gets its own
            // resource pass.
            ResourceHelper.LoadResource(Resources.ResourceManager, this, this.m_menu);
            this.m_grid.TopLeftHeaderCell.Value = Resources.DeviceTagSummaryControl_m_grid_TopLeft;
        }

        /// <summary>
        /// 一覧を読み込み、指定の順番の行を選択する
        /// </summary>
        public override void EnterPage(PageData pageData)
        {
            // The list must be loaded first, because ChangeCurrentCell searches the rows that
            // DataToView has just added; if no row matches, the current cell stays as the grid
            // left it.
            DataToView();
            ChangeCurrentCell(pageData.Order);
        }

        /// <summary>
        /// Escキー：ホームへ
        /// </summary>
        public override void ParentKeyDownEsc()
        {
            // Esc goes to the same Home page, with order 1, as the Home button.
            ChangePage(new PageData(PageCategory.Home, 1));
        }

        /// <summary>
        /// デバイスタグ一覧を表示データに展開する
        /// </summary>
        private void DataToView()
        {
            DataSet ds;
            DeviceTagListFormIF.GetData(out ds);
            // The rows are cleared before the refill, so calling EnterPage again does not
            // duplicate them.
            this.m_table.Rows.Clear();
            // This keeps only the rows whose delete column is 0 and sorts them by ODR ascending;
            // for example, ODR 3, 1 and 2 with 2 marked deleted are shown as 1, 3.
            DataRow[] rows = ds.Tables[BLColumn.DeviceTag.TableDeviceTagList].Select(
                string.Format("{0}=0", BLColumn.DeviceTag.ColumnDelete), "ODR");
            foreach (DataRow row in rows)
            {
                // The flags are stored as ushort, and only the value 1 counts as true; the
                // unboxing cast needs a boxed ushort.
                bool useArray = (1 == (ushort)row[BLColumn.DeviceTag.ColumnUseArray]);
                // The size column shows the formatted array size only when an array is used;
                // otherwise it shows the fixed not-used text.
                this.m_table.Rows.Add(row["ODR"], row[BLColumn.DeviceTag.ColumnDeviceTagName], row[BLColumn.DeviceTag.ColumnComment],
                    1 == (ushort)row[BLColumn.DeviceTag.ColumnWriteProtect], GetArrayTypeText(useArray, row),
                    useArray ? string.Format(Resources.DeviceTagSummaryControl_ArraySize_Use, row[BLColumn.DeviceTag.ColumnArraySize])
                             : Resources.DeviceTagSummaryControl_ArraySize_NotUse);
            }
            // Row headers show the ODR value, taken from the table row with the same index as the
            // grid row.
            for (int index = 0; index < this.m_grid.Rows.Count; index++)
            {
                this.m_grid.Rows[index].HeaderCell.Value = this.m_table.Rows[index]["ODR"].ToString();
            }
            // The button and menu enabling is refreshed for the new rows directly, without waiting
            // for a SelectionChanged event.
            SelectionChangedGrid(this, EventArgs.Empty);
        }

        /// <summary>
        /// 配列種別の表示文字列
        /// </summary>
        private static string GetArrayTypeText(bool useArray, DataRow row)
        {
            // The not-used text is what is returned when useArray is false.
            string text = Resources.DeviceTagSummaryControl_ArrayType_NotUse;
            if (useArray)
            {
                ushort arrayType = (ushort)row[BLColumn.DeviceTag.ColumnArrayType];
                // The continuous type takes precedence. Any other type is shown as block, and the
                // block size appears only when the UseArrayBlockSize flag is 1.
                if (Common.CommonDefine.ArrayType.Continuous == arrayType)
                {
                    text = Resources.DeviceTagSummaryControl_ArrayType_Continuous;
                }
                else if (1 == (ushort)row[BLColumn.DeviceTag.ColumnUseArrayBlockSize])
                {
                    text = string.Format(Resources.DeviceTagSummaryControl_ArrayType_BlockSize, row[BLColumn.DeviceTag.ColumnArrayBlockSize]);
                }
                else
                {
                    text = Resources.DeviceTagSummaryControl_ArrayType_Block;
                }
            }
            return text;
        }

        /// <summary>
        /// 指定の順番の行を選択する
        /// </summary>
        private void ChangeCurrentCell(ushort order)
        {
            // This is a linear search; the first row with a matching ODR becomes current and the
            // search stops.
            foreach (DataGridViewRow row in this.m_grid.Rows)
            {
                if (order == (ushort)this.m_table.Rows[row.Index]["ODR"])
                {
                    // With FullRowSelect, making the name cell current selects the whole row and
                    // scrolls it into view.
                    this.m_grid.CurrentCell = row.Cells[this.m_columnDeviceTagName.Index];
                    break;
                }
            }
        }

        /// <summary>
        /// 選択中の行の順番（未選択は0）
        /// </summary>
        private ushort GetSelectedOrder()
        {
            // 0 means no current row, and every caller checks that the order is greater than 0
            // before acting.
            ushort order = 0;
            if (null != this.m_grid.CurrentRow)
            {
                // CurrentRow is the focused row. Edit and copy are enabled only when exactly one
                // row is selected, so it is then that row.
                order = (ushort)this.m_table.Rows[this.m_grid.CurrentRow.Index]["ODR"];
            }
            return order;
        }

        /// <summary>
        /// 変更を一覧とツリーに反映する
        /// </summary>
        private void DoChangePage(ushort order)
        {
            // The page for the changed order is requested again, and EnterPage reloads the list
            // and selects that order.
            PageData pageData = new PageData(PageCategory.DeviceTagSummary, order);
            pageData.Reason = PageReason.Update;
            ChangePage(pageData);
        }
        #endregion

        #region イベント
        private void ClickButtonHome(object sender, EventArgs e)
        {
            ChangePage(new PageData(PageCategory.Home, 1));
        }

        private void SelectionChangedGrid(object sender, EventArgs e)
        {
            // Delete works on any number of selected rows, while edit and copy-add need exactly
            // one.
            bool selected = (0 < this.m_grid.SelectedRows.Count);
            this.m_buttonEdit.Enabled = (1 == this.m_grid.SelectedRows.Count);
            this.m_buttonDelete.Enabled = selected;
            this.m_menuEdit.Enabled = this.m_buttonEdit.Enabled;
            this.m_menuDelete.Enabled = selected;
            this.m_menuAddCopy.Enabled = this.m_buttonEdit.Enabled;
        }

        private void CellDoubleClickGrid(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the column header, so a double-click there does not start an
            // edit.
            if (0 <= e.RowIndex)
            {
                ClickButtonEdit(sender, e);
            }
        }

        /// <summary>
        /// 選択中のデバイスタグを編集する
        /// </summary>
        private void ClickButtonEdit(object sender, EventArgs e)
        {
            ushort order = GetSelectedOrder();
            // The short circuit means no editor is created without a current row, and the page
            // refreshes only when EditByOrder returns true.
            if (0 < order && new DeviceTagEditor(this).EditByOrder(order))
            {
                DoChangePage(order);
            }
        }

        /// <summary>
        /// 選択中のデバイスタグを削除する
        /// </summary>
        private void ClickButtonDelete(object sender, EventArgs e)
        {
            bool deleted = false;
            // One editor serves all selected rows, and the results are ORed, so the page refreshes
            // if at least one delete succeeded. Order 0 is passed because the deleted rows no
            // longer exist.
            DeviceTagEditor editor = new DeviceTagEditor(this);
            foreach (DataGridViewRow row in this.m_grid.SelectedRows)
            {
                // m_table is not changed inside this loop, so each row index still maps to the
                // right ODR.
                deleted |= editor.DeleteByOrder((ushort)this.m_table.Rows[row.Index]["ODR"]);
            }
            if (deleted)
            {
                DoChangePage(0);
            }
        }

        /// <summary>
        /// 選択中のデバイスタグを複写して追加する
        /// </summary>
        private void ClickMenuAddCopy(object sender, EventArgs e)
        {
            ushort order;
            ushort copyOrder = GetSelectedOrder();
            // AddCopy returns the new tag's order through the out parameter, so after a refresh
            // the copy becomes the selected row.
            if (0 < copyOrder && new DeviceTagEditor(this).AddCopy(copyOrder, out order))
            {
                DoChangePage(order);
            }
        }
        #endregion
    }
}
