/*
 * Shows a page that lists table names fetched through DBTableNameFormIF.GetData and lets the user
 * pick one. The host sets ID, NeedConnection and ConnectionPath, and EnterPage then runs
 * UpdateList. UpdateList runs the fetch inside a modal ProgressForm, reports errors, can retry
 * after the connection settings dialog, and fills m_table with at most 1024 rows. The virtual-mode
 * grid reads each cell from m_view, which sets the row order. OK and Cancel only record
 * m_workPageResult and raise PageClosed; CanLeavePage builds SelectedData for OK, and LeavePage
 * publishes the result.
 */
#region Using phrase

using System;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Online;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

#endregion

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable
{ 
    /// <summary>
    /// DB別イレギュラーテーブル選択画面コントロールクラスです。
    /// </summary>
    /// <remarks>
    /// DB別イレギュラーテーブル選択画面コントロールクラスです。<br/>
    /// </remarks>
    public class DBTableBrowseControl : PageControl
    {
        #region フィールド

        /// <summary>
        /// コンポーネント デザイナを必要とする変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// セパレータ表示用のパネルです。
        /// </summary>
        private System.Windows.Forms.Panel m_panelSeparator;

        /// <summary>
        /// OKボタンです。
        /// </summary>
        private System.Windows.Forms.Button m_buttonOK;

        /// <summary>
        /// キャンセルボタンです。
        /// </summary>
        private System.Windows.Forms.Button m_buttonCancel;

        /// <summary>
        /// キャプションラベルです。
        /// </summary>
        private System.Windows.Forms.Label m_labelCaption;

        /// <summary>
        /// 参照ボタンです。
        /// </summary>
        private System.Windows.Forms.Button m_buttonUpdate;

        /// <summary>
        /// DB別イレギュラーテーブル一覧グリッドです。
        /// </summary>
        private CustomDataGridView m_grid;

        /// <summary>
        /// Noの列です。
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnOrder;

        /// <summary>
        /// DB別イレギュラーテーブル名の列です。
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDBTableName;

        /// <summary>
        /// 対象区分ラベルです。
        /// </summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_labelSection;

        /// <summary>
        /// 仕切りページの結果の値を設定するフィールドです。
        /// </summary>
        /// <remarks>
        /// 仕切りページの結果の値を設定するフィールドです。<br/>
        /// </remarks>
        private PageResult m_workPageResult;

        /// <summary>
        /// DB別イレギュラーテーブル一覧のデータです。
        /// </summary>
        private System.Data.DataTable m_table;

        /// <summary>
        /// DB別イレギュラーテーブル一覧のビューです。
        /// </summary>
        private System.Data.DataView m_view;

        /// <summary>
        /// DB別イレギュラーテーブル一覧グリッドの制御クラスです。
        /// </summary>
        private CustomDataGridViewAssist m_gridAssist;

        #endregion


        #region 破棄処理

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">
        /// 仕切りページのマネージ リソースが破棄される場合 true、破棄されない場合は false です。
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when called through Dispose(), not from a
            // finalizer; the PageControl base then releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。コードエディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonUpdate = new System.Windows.Forms.Button();
            this.m_grid = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDBTableName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_panelSeparator = new System.Windows.Forms.Panel();
            this.m_labelCaption = new System.Windows.Forms.Label();
            this.m_labelSection = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).BeginInit();
            this.SuspendLayout();
            // 
            // m_buttonUpdate
            // 
            this.m_buttonUpdate.Location = new System.Drawing.Point(10, 70);
            this.m_buttonUpdate.Name = "m_buttonUpdate";
            this.m_buttonUpdate.Size = new System.Drawing.Size(120, 40);
            this.m_buttonUpdate.TabIndex = 1;
            this.m_buttonUpdate.Click += new System.EventHandler(this.ClickButtonUpdate);
            // 
            // m_grid
            // 
            this.m_grid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_grid.ColumnHeadersHeight = 20;
            this.m_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnOrder,
            this.m_columnDBTableName});
            this.m_grid.Location = new System.Drawing.Point(10, 120);
            this.m_grid.MultiSelect = false;
            this.m_grid.Name = "m_grid";
            this.m_grid.ReadOnly = true;
            this.m_grid.RowHeadersWidth = 60;
            this.m_grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_grid.RowTemplate.Height = 20;
            this.m_grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_grid.Size = new System.Drawing.Size(480, 270);
            this.m_grid.TabIndex = 2;
            this.m_grid.VirtualMode = true;
            this.m_grid.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGrid);
            this.m_grid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ColumnHeaderMouseClickGrid);
            this.m_grid.SelectionChanged += new System.EventHandler(this.SelectionChangedGrid);
            // 
            // m_columnOrder
            // 
            this.m_columnOrder.Frozen = true;
            this.m_columnOrder.HeaderText = "XX";
            this.m_columnOrder.Name = "m_columnOrder";
            this.m_columnOrder.ReadOnly = true;
            this.m_columnOrder.Visible = false;
            // 
            // m_columnDBTableName
            // 
            this.m_columnDBTableName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDBTableName.HeaderText = "XX";
            this.m_columnDBTableName.Name = "m_columnDBTableName";
            this.m_columnDBTableName.ReadOnly = true;
            this.m_columnDBTableName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnDBTableName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(390, 410);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(100, 40);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Click += new System.EventHandler(this.ClickButtonCancel);
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(280, 410);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(100, 40);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Click += new System.EventHandler(this.ClickButtonOK);
            // 
            // m_panelSeparator
            // 
            this.m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelSeparator.Location = new System.Drawing.Point(10, 400);
            this.m_panelSeparator.Name = "m_panelSeparator";
            this.m_panelSeparator.Size = new System.Drawing.Size(480, 1);
            this.m_panelSeparator.TabIndex = 0;
            // 
            // m_labelCaption
            // 
            this.m_labelCaption.Location = new System.Drawing.Point(10, 40);
            this.m_labelCaption.Name = "m_labelCaption";
            this.m_labelCaption.Size = new System.Drawing.Size(480, 20);
            this.m_labelCaption.TabIndex = 0;
            this.m_labelCaption.Text = "XXXXXXXX";
            this.m_labelCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelSection
            // 
            this.m_labelSection.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSection.Location = new System.Drawing.Point(10, 10);
            this.m_labelSection.Name = "m_labelSection";
            this.m_labelSection.Size = new System.Drawing.Size(480, 20);
            this.m_labelSection.TabIndex = 0;
            this.m_labelSection.Text = "XXXXXXXX";
            this.m_labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DBTableBrowseControl
            // 
            this.Controls.Add(this.m_panelSeparator);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_labelSection);
            this.Controls.Add(this.m_labelCaption);
            this.Controls.Add(this.m_buttonUpdate);
            this.Controls.Add(this.m_grid);
            this.Name = "DBTableBrowseControl";
            this.Size = new System.Drawing.Size(500, 460);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// クラスのインスタンスを初期化します。
        /// </summary>
        /// <remarks>
        /// クラスのインスタンスを初期化します。<br/>
        /// </remarks>
        public DBTableBrowseControl()
        {
            // InitializeComponent must run first, because Initialize assigns m_buttonOK as accept
            // button and InitializeGrid configures m_grid and its columns, all created there.
            InitializeComponent();

            Initialize();
        }

        #endregion


        #region メソッド

        /// <summary>
        /// 仕切りページを初期化します。
        /// </summary>
        /// <remarks>
        /// 仕切りページを初期化します。<br/>
        /// 併せて、画面に表示される情報は空になります。<br/>
        /// </remarks>
        private void Initialize()
        {
            // Registers the OK and Cancel buttons with the PageControl base as the page's accept
            // and cancel buttons.
            AcceptButton = m_buttonOK;
            CancelButton = m_buttonCancel;

            // Resets fetch parameters and outputs so a new page starts empty; the host must set
            // ID, NeedConnection and ConnectionPath before EnterPage, since their getters are
            // private and only UpdateList reads them.
            ID = (ushort)0;
            NeedConnection = false;
            ConnectionPath = (ushort)0;
            IsError = false;
            SelectedData = null;

            InitializeGrid();
        }

        /// <summary>
        /// GUIを初期化します。
        /// </summary>
        /// <remarks>
        /// GUIを初期化します。<br/>
        /// DB別イレギュラーテーブル一覧グリッドを初期化します。<br/>
        /// </remarks>
        private void InitializeGrid()
        {
            // In virtual mode these names are not used for binding; CellValueNeededGrid uses them
            // as keys into m_table rows, so they must match the column names added below.
            m_columnOrder.DataPropertyName = "ODR";
            m_columnDBTableName.DataPropertyName = "DB_TBL_NM";

            m_table = new System.Data.DataTable();
            // ODR is typed ushort because SetRowHeader casts the order cell value to ushort; the
            // int rowNum + 1 added later is converted to this type by the DataTable.
            m_table.Columns.Add("ODR", typeof(ushort));
            m_table.Columns.Add("DB_TBL_NM", typeof(string));

            // m_view is the single source of row order: CellValueNeededGrid and CanLeavePageOK
            // index it by grid row index, so sorting the view reorders the display without moving
            // rows in m_table.
            m_view = new DataView(m_table);
            m_gridAssist = new CustomDataGridViewAssist(m_grid, m_view);
            // m_columnOrder is given to the assist as its order column; the same column is also
            // passed to the header-click sort.
            m_gridAssist.ColumnOrder = m_columnOrder;

            m_grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            m_grid.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// 仕切りページに表示する文言を再設定します。
        /// </summary>
        /// <remarks>
        /// 仕切りページに表示する文言を再設定します。<br/>
        /// </remarks>
        public override void LoadResource()
        {
            // ResourceHelper applies localized texts from the shared resource manager to this
            // control; the grid's top-left header cell is set separately below.
            ResourceManager res = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(res, this);

            m_grid.TopLeftHeaderCell.Value = Resources.DBTableBrowseControl_m_grid_TopLeft;
        }

        /// <summary>
        /// 仕切りページに遷移する前に呼ばれます。
        /// </summary>
        /// <remarks>
        /// 仕切りページに遷移する前に呼ばれます。<br/>
        /// 画面の項目を設定します。<br/>
        /// </remarks>
        /// <param name="pageData">仕切りページで使用するデータです。</param>
        public override void EnterPage(PageData pageData)
        {
            // OK starts enabled only if a row is already selected; SelectionChangedGrid keeps it
            // in step once the grid is refilled.
            m_buttonOK.Enabled = CanOK();

            // Fetches with the NeedConnection value the host set, or true if Refresh was clicked
            // earlier on this instance.
            UpdateList();
        }

        /// <summary>
        /// 仕切りページを遷移する時のチェックを行います。
        /// </summary>
        /// <remarks>
        /// 仕切りページを遷移する時のチェックを行います。<br/>
        /// </remarks>
        /// <param name="pageData">仕切りページで使用するデータです。</param>
        /// <returns>
        /// 問題がなければ true、問題があれば false です。
        /// </returns>
        public override bool CanLeavePage(PageData pageData)
        {
            bool result = true;

            // Only an OK result needs validation; Cancel or None always pass.
            if (PageResult.OK == m_workPageResult)
            {
                result = CanLeavePageOK();
            }

            // On a failed check the pending result drops back to None, so the page stays open
            // without an OK recorded.
            if (false == result)
            {
                m_workPageResult = PageResult.None;
            }

            return result;
        }

        /// <summary>
        /// 仕切りページを遷移する時のチェックを行います。
        /// 仕切りページの結果が PageResult.OK の場合に呼ばれます。
        /// </summary>
        /// <remarks>
        /// 仕切りページを遷移する時のチェックを行います。<br/>
        /// 仕切りページの結果が PageResult.OK の場合に呼ばれます。<br/>
        /// </remarks>
        /// <returns>
        /// 問題がなければ true、問題があれば false です。
        /// </returns>
        private bool CanLeavePageOK()
        {
            // Depends on OK being enabled only while a row is selected, and MultiSelect is false,
            // so at most one row is selected. The grid row index is a position in m_view: if
            // sorting put the name at m_table row 5 first, index 0 returns that row.
            DataGridViewRow selectedRow = m_grid.SelectedRows[0];
            DataRowView selectedRowView = m_view[selectedRow.Index];
            DataRow row = selectedRowView.Row;
            
            // DB別イレギュラーテーブル選択画面戻り情報
            System.Data.DataTable table = new System.Data.DataTable("DB_TABLE_INFO");
            // The returned DataSet holds a single table, DB_TABLE_INFO, with one column DB_TBL_NM
            // and exactly one row for the chosen name.
            table.Columns.Add("DB_TBL_NM", typeof(string));
            table.Rows.Add(new object[] { row["DB_TBL_NM"] });

            // Each validated OK replaces any DataSet built by an earlier OK.
            SelectedData = new System.Data.DataSet();
            SelectedData.Tables.Add(table);

            return true;
        }

        /// <summary>
        /// 仕切りページを遷移する時の終了処理を行います。
        /// </summary>
        /// <remarks>
        /// 仕切りページを遷移する時の終了処理を行います。<br/>
        /// </remarks>
        /// <param name="pageData">仕切りページで使用するデータです。</param>
        public override void LeavePage(PageData pageData)
        {
            // The public PageResult changes only here, after CanLeavePage has had the chance to
            // reset an OK to None.
            PageResult = m_workPageResult;
        }

        /// <summary>
        /// 「OK」ボタンクリック時の処理です。
        /// </summary>
        /// <remarks>
        /// 「OK」ボタンクリック時の処理です。<br/>
        /// フィールドの仕切りページの結果を PageResult.OK に設定して、Page.PageClosed イベントを発生させます。<br/>
        /// </remarks>
        /// <param name="sender">イベント引数です。</param>
        /// <param name="e">イベント引数です。</param>
        private void ClickButtonOK(object sender, EventArgs e)
        {
            // Stored in the working field rather than PageResult; it is published only when
            // LeavePage copies it.
            m_workPageResult = PageResult.OK;

            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// 「キャンセル」ボタンクリック時の処理です。
        /// </summary>
        /// <remarks>
        /// 「キャンセル」ボタンクリック時の処理です。<br/>
        /// フィールドの仕切りページの結果を PageResult.Cancel に設定して、Page.PageClosed イベントを発生させます。<br/>
        /// </remarks>
        /// <param name="sender">イベント引数です。</param>
        /// <param name="e">イベント引数です。</param>
        private void ClickButtonCancel(object sender, EventArgs e)
        {
            // Cancel skips CanLeavePageOK, so SelectedData keeps its previous value: null after
            // Initialize, or whatever an earlier OK built.
            m_workPageResult = PageResult.Cancel;

            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// 「参照」ボタンがクリックされた際のイベントハンドラです。
        /// </summary>
        /// <remarks>
        /// 「参照」ボタンがクリックされた際のイベントハンドラです。<br/>
        /// DB別イレギュラーテーブル一覧内容を更新します。<br/>
        /// </remarks>
        /// <param name="sender">イベント引数です。</param>
        /// <param name="e">イベント引数です。</param>
        private void ClickButtonUpdate(object sender, EventArgs e)
        {
            // Refresh forces a connection, and the flag stays true for later EnterPage calls on
            // this instance.
            NeedConnection = true;

            UpdateList();
        }

        /// <summary>
        /// セルの値が必要になった時に発生するイベントハンドラです。
        /// </summary>
        /// <remarks>
        /// セルの値が必要になった時に発生するイベントハンドラです。<br/>
        /// ビューの該当行から表示する値を設定します。<br/>
        /// </remarks>
        /// <param name="sender">イベント引数です。</param>
        /// <param name="e">イベント引数です。</param>
        private void CellValueNeededGrid(object sender, DataGridViewCellValueEventArgs e)
        {
            // The grid asks for each displayed cell. The row index selects a position in m_view
            // and the column's DataPropertyName selects the field, for example column index 1
            // gives "DB_TBL_NM".
            DataRowView rowView = m_view[e.RowIndex];
            DataRow row = rowView.Row;

            e.Value = row[m_grid.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// 列ヘッダーのセルがクリックされた時に発生するイベントハンドラです。
        /// </summary>
        /// <remarks>
        /// 列ヘッダーのセルがクリックされた時に発生するイベントハンドラです。<br/>
        /// クリックされた列で一覧を並べ替えます。<br/>
        /// </remarks>
        /// <param name="sender">イベント引数です。</param>
        /// <param name="e">イベント引数です。</param>
        private void ColumnHeaderMouseClickGrid(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewColumn column = m_grid.Columns[e.ColumnIndex];

            // The sort direction passed is always Ascending, so clicking the same header again
            // does not reverse it here.
            m_gridAssist.Sort(column, null, System.ComponentModel.ListSortDirection.Ascending, m_columnOrder);
            // Row headers show each row's ODR number, which moves with the row when the view is
            // re-sorted, so they must be rebuilt after every sort.
            SetRowHeader();
        }

        /// <summary>
        /// DB別イレギュラーテーブル一覧のヘッダーに表示する文字列を作成して設定します。
        /// </summary>
        /// <remarks>
        /// DB別イレギュラーテーブル一覧のヘッダーに表示する文字列を作成して設定します。<br/>
        /// </remarks>
        private void SetRowHeader()
        {
            // Reads cell 0, the hidden m_columnOrder column filled through CellValueNeededGrid,
            // and right-aligns it in four characters: 7 becomes "   7" and 1024 stays "1024".
            for (int rowIndex = 0; m_grid.Rows.Count > rowIndex; rowIndex++)
            {
                m_grid.Rows[rowIndex].HeaderCell.Value = String.Format("{0,4}", (ushort)m_grid.Rows[rowIndex].Cells[0].Value);
            }
        }

        /// <summary>
        /// 一覧の選択状態から、OKボタンを押下できるかどうかを判定します。
        /// </summary>
        /// <remarks>
        /// 一覧の選択状態から、OKボタンを押下できるかどうかを判定します。<br/>
        /// </remarks>
        /// <returns>
        /// 押下できる場合に trueを、押下できない場合は falseを戻します。<br/>
        /// </returns>
        private bool CanOK()
        {
            // With MultiSelect off this is true exactly when one row is selected.
            bool result = false;

            // 一覧未選択判定
            if (0 < m_grid.SelectedRows.Count)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// 行選択が変更された時に発生するイベントハンドラです。
        /// </summary>
        /// <remarks>
        /// 行選択が変更された時に発生するイベントハンドラです。<br/>
        /// OKボタンの活性/非活性を設定します。
        /// </remarks>
        /// <param name="sender">イベント引数です。</param>
        /// <param name="e">イベント引数です。</param>
        private void SelectionChangedGrid(object sender, EventArgs e)
        {
            // Keeps OK in step with the selection, which also changes when the grid is refilled.
            m_buttonOK.Enabled = CanOK();
        }

        /// <summary>
        /// DB別イレギュラーテーブル一覧内容を更新します。
        /// </summary>
        /// <remarks>
        /// DB別イレギュラーテーブル一覧内容を更新します。<br/>
        /// </remarks>
        /// <returns>
        /// true：更新成功
        /// false：更新失敗
        /// </returns>
        private bool UpdateList()
        {
            // result holds the last fetch's success flag; the loop repeats only when a connection
            // failure was reported and the user confirmed the connection settings dialog.
            bool result = false;
            bool updateDB = false;
            while (false == updateDB)
            {
                // Assumed final unless the connection-retry branch below clears it.
                updateDB = true;

                DataSet updateResultSet = null;
                // The parameters are packed into Argument in the order DoWorkUpdateList unpacks
                // them, and Result comes back as object[] { bool, DataSet }.
                using (ProgressForm progressForm = new ProgressForm())
                {
                    progressForm.Text = Resources.BaseForm_Text;
                    progressForm.Caption = Messages.DBTableBrowseControl_Browse_Executing;
                    progressForm.Argument = new object[] { 
                                ID,
                                NeedConnection,
                                ConnectionPath};

                    progressForm.DoWork += new System.ComponentModel.DoWorkEventHandler(DoWorkUpdateList);
                    progressForm.ShowDialog(this);

                    object[] methodResult = (object[])progressForm.Result;
                    result = (bool)methodResult[0];
                    updateResultSet = (DataSet)methodResult[1];
                }

                // Records whether an error was already shown, so the generic failure message below
                // is not shown a second time.
                bool isDisplayMessageBox = false;

                // 実行エラー判定
                if (updateResultSet.Tables.Contains("ERROR_INFO"))
                {
                    DataTable errorTable = updateResultSet.Tables["ERROR_INFO"];

                    // An ERROR_INFO table with no rows is not treated as an error.
                    if (0 < errorTable.Rows.Count)
                    {
                        MessageHelper.ShowError(this, updateResultSet, string.Empty);
                        isDisplayMessageBox = true;
                    }
                }

                // 最新DB接続の場合のみ
                if ((2 == ConnectionPath)
                   || (3 == ConnectionPath))
                {
                    // DB別イレギュラーテーブル情報設定DB接続エラー判定
                    DataAccessLayerMessage daMessage = DataAccessLayerMessage.GetMessage(updateResultSet);
                    // The connection-failure check applies only when ConnectionPath is 2 or 3.
                    if (daMessage != null && daMessage.IsConnectionFailed)
                    {
                        // If the settings dialog returns true, the loop fetches again with the
                        // same parameters; the rest of this pass (messages, grid refill) still
                        // runs first.
                        bool result2 = OnlineCommon.ShowConnectionSetting(this, true);
                        if (result2)
                        {
                            updateDB = false;
                        }
                    }
                }

                // エラー表示済みの場合
                if (isDisplayMessageBox)
                {
                    // On an error already shown, the grid is left untouched and keeps its previous
                    // rows.
                    IsError = true;
                }
                else
                {
                    // 情報設定DB接続成功
                    if (result)
                    {
                        // DB_TABLE_INFO supplies the rows shown in the list; it is read only when
                        // the fetch reported success.
                        DataTable selectionItemListTable = updateResultSet.Tables["DB_TABLE_INFO"];

                        // For ConnectionPath 1 the row count is checked directly: 0 rows shows
                        // message 25094, more than 1024 shows 25095. Other paths rely on flags in
                        // DB_ERROR_INFO. In every case the list is still refilled.
                        if (1 == ConnectionPath)
                        {
                            // 取得件数判定
                            int count = selectionItemListTable.Rows.Count;
                            if (0 >= count)
                            {
                                updateResultSet = MessageHelper.MakeErrorSet(25094, 0);
                                MessageHelper.ShowInformation(this, updateResultSet, string.Empty);
                            }
                            else if (1024 < count)
                            {
                                updateResultSet = MessageHelper.MakeErrorSet(25095, 0);
                                MessageHelper.ShowInformation(this, updateResultSet, string.Empty);
                            }
                        }
                        else
                        {
                            // 上限件数超過判定
                            DataTable errorTable = updateResultSet.Tables["DB_ERROR_INFO"];
                            // One information message is shown for each row flagged with
                            // IS_OVER_RECORD_NUM equal to 1, so several flagged rows give several
                            // messages.
                            foreach (DataRow row in errorTable.Rows)
                            {
                                if (1 == (ushort)row["IS_OVER_RECORD_NUM"])
                                {
                                    updateResultSet = MessageHelper.MakeErrorSet(25095, 0);
                                    MessageHelper.ShowInformation(this, updateResultSet, string.Empty);
                                }
                            }
                        }

                        // RowCount is zeroed before the table is cleared, so the grid does not
                        // request values for view positions that no longer exist. The sort is then
                        // reset to ODR ascending, so the view order matches insertion order.
                        m_grid.RowCount = 0;
                        m_table.Rows.Clear();
                        m_gridAssist.Sort(m_columnOrder, System.ComponentModel.ListSortDirection.Ascending);

                        // Counts the rows copied; it also serves as the 0-based index for the next
                        // ODR value.
                        int rowNum = 0;
                        // DB別イレギュラーテーブル一覧Rowの情報を表示順のデータテーブルに格納
                        foreach (DataRow row in selectionItemListTable.Rows)
                        {
                            // 上限件数分格納したら抜ける
                            if (1024 <= rowNum)
                            {
                                break;
                            }

                            // ODR is 1-based, so the first fetched name shows as row 1.
                            m_table.Rows.Add(new object[] {
                                rowNum + 1,                                                                        // No
                                row["DB_TBL_NM"] // DB別イレギュラーテーブル名
                                });
                            rowNum++;
                        }

                        // Set only after filling, so CellValueNeeded indices 0 to rowNum - 1 all
                        // fall inside m_view.
                        m_grid.RowCount = rowNum;

                        SetRowHeader();

                        // Clears any error flag from an earlier failed fetch on this instance.
                        IsError = false;
                    }
                    else
                    {
                        // 参照失敗メッセージ表示
                        string message = Messages.DBTableBrowseControl_BrowseFailed;
                        // Shows the generic browse-failed text together with any details in the
                        // result set; the grid keeps its previous rows.
                        MessageHelper.ShowError(this, updateResultSet, message);
                        IsError = true;
                    }
                }
            }

            // Returns the fetch flag; EnterPage and ClickButtonUpdate both ignore it.
            return result;
        }

        /// <summary>
        /// DoWorkイベントハンドラです。
        /// </summary>
        /// <remarks>
        /// DoWorkイベントハンドラです。<br/>
        /// DB別イレギュラーテーブル一覧のデータを取得します。<br/>
        /// </remarks>
        /// <param name="sender">送信元のオブジェクトです。</param>
        /// <param name="e">イベント引数です。</param>
        private void DoWorkUpdateList(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // イベント引数から抽出
            object[] argment = (object[])e.Argument;
            // The casts need the exact boxed types packed by UpdateList: ushort, bool, ushort.
            ushort id = (ushort)argment[0];
            bool needConnection = (bool)argment[1];
            ushort connectionPath = (ushort)argment[2];

            // データ取得
            DataSet updateResultSet;
            // The business-layer call fills updateResultSet through its out parameter.
            bool result = DBTableNameFormIF.GetData(id, needConnection, connectionPath,
                                                             out updateResultSet);

            // Packed as object[] so UpdateList can read the flag at index 0 and the DataSet at
            // index 1.
            e.Result = new object[] { result, updateResultSet };
        }
        #endregion


        #region プロパティ

        /// <summary>
        /// IDの値を設定するプロパティです。
        /// </summary>
        /// <remarks>
        /// IDの値を設定するプロパティです。<br/>
        /// </remarks>
        public ushort ID
        {
            // Settable by the host but readable only here, to pass to the fetch.
            private get;
            set;
        }

        /// <summary>
        /// DB別イレギュラーテーブル情報設定DBへの接続要否を設定するプロパティです。
        /// </summary>
        /// <remarks>
        /// DB別イレギュラーテーブル情報設定DBへの接続要否を設定するプロパティです。<br/>
        /// </remarks>
        public bool NeedConnection
        {
            // Set by the host and forced to true by Refresh; Initialize resets it to false.
            private get;
            set;
        }

        /// <summary>
        /// DB接続パスを設定するプロパティです。
        /// </summary>
        /// <remarks>
        /// DB接続パスを設定するプロパティです。<br/>
        /// </remarks>
        public ushort ConnectionPath
        {
            // UpdateList uses it to choose between the count check (1) and the flag check, and to
            // enable the connection retry for 2 and 3.
            private get;
            set;
        }

        /// <summary>
        /// 参照結果エラー有無を取得するプロパティです。
        /// </summary>
        /// <remarks>
        /// 参照結果エラー有無を取得するプロパティです。<br/>
        /// </remarks>
        public bool IsError
        {
            // True after a shown error or a failed fetch, false after a successful refill; the
            // host can read it after EnterPage.
            get;
            private set;
        }

        /// <summary>
        /// DB別イレギュラーテーブル一覧の選択内容を取得します。
        /// </summary>
        /// <remarks>
        /// DB別イレギュラーテーブル一覧の選択内容を取得します。<br/>
        /// </remarks>
        public DataSet SelectedData
        {
            // Null until an OK passes CanLeavePage; Cancel leaves it unchanged.
            get;
            private set;
        }
        #endregion
    }
}
