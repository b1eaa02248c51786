/*
 * Lists the database fields of one table in a read-only virtual grid and returns the rows the user
 * selects. EnterPage calls UpdateList, which passes ID, DBTableName, NeedConnection and
 * ConnectionPath through a ProgressForm to DoWorkUpdateList and
 * BLInterface.DBFieldNameFormIF.GetData, then copies at most 1024 returned rows into m_table. The
 * grid reads every cell from m_view in CellValueNeededGrid. OK and Cancel store a result in
 * m_workPageResult; CanLeavePage builds SelectedData from the selected rows when that result is
 * OK, and LeavePage copies the result into PageResult.
 */
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Online;
using BLInterface = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable
{
    public partial class DBFieldBrowseControl : PageControl
    {
        #region 宣言
        /// <summary>
        /// Result of the last OK or Cancel click, kept until LeavePage copies it into PageResult,
        /// and reset to None when CanLeavePage refuses to leave.
        /// </summary>
        private PageResult m_workPageResult;
        /// <summary>
        /// Holds one row per field with columns ODR (1-based original order), DB_FLD_NM and
        /// DB_FIELD_DATA_TYPE.
        /// </summary>
        private DataTable m_table;
        /// <summary>
        /// The grid is virtual, so grid row i is always m_view[i]; sorting changes the view order,
        /// never m_table.
        /// </summary>
        private DataView m_view;
        private CustomDataGridViewAssist m_gridAssist;
        #endregion

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public DBFieldBrowseControl()
        {
            InitializeComponent();
            // 初期設定
            Initialize();
        }

        #region 初期設定
        /// <summary>
        /// 初期設定を行う。
        /// </summary>
        private void Initialize()
        {
            AcceptButton = m_buttonOK;
            CancelButton = m_buttonCancel;

            // Defaults until a caller sets them; NeedConnection starts false, so the first load
            // from EnterPage passes false and only the update button changes it.
            ID = 0;
            DBTableName = string.Empty;
            NeedConnection = false;
            ConnectionPath = 0;
            IsError = false;
            SelectedData = null;

            InitializeGrid();
        }

        /// <summary>
        /// グリッドの初期設定を行う。
        /// </summary>
        private void InitializeGrid()
        {
            AccessTableCommon.SetComboBrowseDataType(m_columnDataType);

            // These names must match the m_table column names, because CellValueNeededGrid looks
            // up each cell value by the column's DataPropertyName.
            m_columnOrder.DataPropertyName = "ODR";
            m_columnDBFieldName.DataPropertyName = "DB_FLD_NM";
            m_columnDataType.DataPropertyName = "DB_FIELD_DATA_TYPE";

            m_table = new DataTable();
            // ODR is ushort because SetRowHeader casts cell 0 straight to ushort; changing the
            // type here breaks that cast.
            m_table.Columns.Add("ODR", typeof(ushort));
            m_table.Columns.Add("DB_FLD_NM", typeof(string));
            m_table.Columns.Add("DB_FIELD_DATA_TYPE", typeof(ushort));
            m_view = new DataView(m_table);
            m_gridAssist = new CustomDataGridViewAssist(m_grid, m_view);
            m_gridAssist.ColumnOrder = m_columnOrder;
            // ヘッダーがずれる不具合を回避する
            m_grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            // 右揃え
            m_grid.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
        #endregion

        #region 画面固有の必須メソッド

        /// <summary>
        /// 画面リソースを読み込み、コントロールに設定を行う。
        /// </summary>
        public override void LoadResource()
        {
            // ページリソースの読み込み(共通)
            ResourceHelper.LoadResource(Resources.ResourceManager, this);

            // リソースの読み込みだけではできないものについて行う
            m_grid.TopLeftHeaderCell.Value = Resources.DBFieldBrowseControl_m_grid_TopLeft;
        }

        /// <summary>
        /// ページ遷移時の前処理を行う。
        /// </summary>
        public override void EnterPage(PageData pageData)
        {
            // OK starts enabled only if a row is already selected; SelectionChangedGrid keeps it
            // in step afterwards.
            m_buttonOK.Enabled = CanOK();
            // 一覧更新
            UpdateList();
        }

        /// <summary>
        /// ページ遷移時の入力エラーが無いかを確認する。
        /// エラーの場合は他のページへの移動を無効とする。
        /// </summary>
        /// <param name="pageData">ページ受け渡しデータ</param> 
        /// <returns>false:入力エラーあり、true:入力エラーなし</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            bool ret = true;
            // Only an OK result builds SelectedData; Cancel or None leave it unchanged.
            if (PageResult.OK == m_workPageResult)
            {
                ret = CanLeavePageOK();
            }

            // 入力エラーの場合は遷移不可
            if (!ret)
            {
                // Clears the stored result so a refused OK is not reused on the next attempt to
                // leave.
                m_workPageResult = PageResult.None;
            }
            return ret;
        }

        private bool CanLeavePageOK()
        {
            // 選択行を格納する
            SortedList<int, DataRow> list = new SortedList<int, DataRow>();
            // Keys are grid row indexes, so the SortedList puts the chosen rows in display order
            // whatever order SelectedRows enumerates them in, e.g. picking rows 5 then 2 yields
            // row 2 first.
            foreach (DataGridViewRow row in m_grid.SelectedRows)
            {
                // Grid index goes through m_view, so the row taken follows the current sort order.
                DataRowView rv = m_view[row.Index];
                list[row.Index] = rv.Row;
            }

            // データテーブル作成
            DataTable dt = new DataTable("DB_FIELD_INFO");
            // The returned table keeps only the field name and data type; ODR is dropped.
            dt.Columns.Add("DB_FLD_NM", typeof(string));
            dt.Columns.Add("DB_FIELD_DATA_TYPE", typeof(ushort));

            // 行を追加
            foreach (DataRow row in list.Values)
            {
                dt.Rows.Add(row["DB_FLD_NM"], row["DB_FIELD_DATA_TYPE"]);
            }

            // Replaced on every OK, so callers read the selection from the latest OK only.
            SelectedData = new DataSet();
            SelectedData.Tables.Add(dt);
            return true;
        }

        /// <summary>
        /// ページ遷移時の後処理を行う。
        /// </summary>
        /// <param name="pageData">ページ受け渡しデータ</param>
        public override void LeavePage(PageData pageData)
        {
            // ページ遷移結果を保持
            this.PageResult = m_workPageResult;
        }
        #endregion

        #region イベント
        private void ClickButtonOK(object sender, System.EventArgs e)
        {
            m_workPageResult = PageResult.OK;
            // The result is stored before raising the close event so that CanLeavePage and
            // LeavePage read OK.
            OnPageClosed(System.EventArgs.Empty);
        }

        private void ClickButtonCancel(object sender, System.EventArgs e)
        {
            m_workPageResult = PageResult.Cancel;
            OnPageClosed(System.EventArgs.Empty);
        }

        private void ClickButtonUpdate(object sender, System.EventArgs e)
        {
            // Once set, NeedConnection stays true for any later UpdateList call.
            NeedConnection = true;
            UpdateList();
        }

        private void CellValueNeededGrid(object sender, DataGridViewCellValueEventArgs e)
        {
            // Values come from the sorted view by row index, so the display follows the view's
            // current sort.
            DataRowView rv = m_view[e.RowIndex];
            DataRow row = rv.Row;
            e.Value = row[m_grid.Columns[e.ColumnIndex].DataPropertyName];
        }

        private void ColumnHeaderMouseClickGrid(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewColumn column = m_grid.Columns[e.ColumnIndex];
            // Sorting reorders rows, so the row headers are rewritten afterwards to show each
            // row's ODR.
            m_gridAssist.Sort(column, null, ListSortDirection.Ascending, m_columnOrder);
            SetRowHeader();
        }

        private void SetRowHeader()
        {
            for (int i = 0; i < m_grid.Rows.Count; i++)
            {
                // Cell 0 is the hidden m_columnOrder column, the first one added to the grid;
                // {0,4} right-aligns to width four, e.g. ODR 7 shows as "   7".
                m_grid.Rows[i].HeaderCell.Value = string.Format("{0,4}", (ushort)m_grid.Rows[i].Cells[0].Value);
            }
        }

        private bool CanOK()
        {
            bool ret = false;
            if (0 < m_grid.SelectedRows.Count)
            {
                ret = true;
            }
            return ret;
        }

        private void SelectionChangedGrid(object sender, System.EventArgs e)
        {
            m_buttonOK.Enabled = CanOK();
        }
        #endregion

        #region 一覧取得
        /// <summary>
        /// 一覧を更新します。
        /// </summary>
        /// <returns>処理結果[true:正常終了、false:異常終了]</returns>
        private bool UpdateList()
        {
            bool ret = false;
            bool retry = false;

            #region リトライフローで
            // Retry loop: retry is set true at the start of each pass, so the body runs again only
            // if the connection settings dialog below returns true.
            while (!retry)
            {
                retry = true;

                // DB読出し画面でのデータ取得
                DataSet ds = null;
                using (ProgressForm progress = new ProgressForm())
                {
                    progress.Text = Resources.BaseForm_Text;
                    progress.Caption = Messages.DBFieldBrowseControl_Browse_Executing;
                    // Element order here must match the indexes read in DoWorkUpdateList: ID,
                    // table name, connection flag, path.
                    progress.Argument = new object[] { ID, DBTableName, NeedConnection, ConnectionPath };
                    progress.DoWork += DoWorkUpdateList;
                    progress.ShowDialog(this);

                    // 処理結果の取得
                    object[] resArray = (object[])progress.Result;
                    // DoWorkUpdateList returns an object array of the GetData result and its
                    // DataSet.
                    ret = (bool)resArray[0];
                    ds = (DataSet)resArray[1];
                }

                // エラー情報があれば表示
                bool hasError = false;
                if (ds.Tables.Contains("ERROR_INFO"))
                {
                    DataTable errorTable = ds.Tables["ERROR_INFO"];
                    if (0 < errorTable.Rows.Count)
                    {
                        MessageHelper.ShowError(this, ds, string.Empty);
                        hasError = true;
                    }
                }

                // サーバ接続画面表示
                if ((ConnectionPath == 2) || (ConnectionPath == 3))
                {
                    // For paths 2 and 3 a failed connection opens the connection settings; if
                    // accepted, the rest of this pass still runs and then the loop fetches again.
                    DataAccessLayerMessage message = DataAccessLayerMessage.GetMessage(ds);
                    if (((message != null) && (message.IsConnectionFailed)))
                    {
                        var result = OnlineCommon.ShowConnectionSetting(this, true);
                        if (result)
                        {
                            retry = false;
                        }
                    }
                }

                // Errors were already shown above, so only the flag is set and the grid keeps its
                // previous rows.
                if (hasError)
                {
                    IsError = true;
                }
                else if (ret)
                {
                    DataTable table = ds.Tables["DB_FIELD_INFO"];

                    // フィールド数の確認
                    if (1 == ConnectionPath)
                    {
                        // For path 1, zero fields shows message 25350 and more than 1024 shows
                        // 25351; both are informational, and loading goes on with the rows
                        // returned.
                        int fieldCount = table.Rows.Count;
                        if (0 >= fieldCount)
                        {
                            ds = MessageHelper.MakeErrorSet(25350, 0, new object[0]);
                            MessageHelper.ShowInformation(this, ds, string.Empty);
                        }
                        else if (1024 < fieldCount)
                        {
                            ds = MessageHelper.MakeErrorSet(25351, 0, new object[0]);
                            MessageHelper.ShowInformation(this, ds, string.Empty);
                        }
                    }
                    else
                    {
                        DataTable dbErrorTable = ds.Tables["DB_ERROR_INFO"];
                        foreach (DataRow errorRow in dbErrorTable.Rows)
                        {
                            // For other paths each DB_ERROR_INFO row flagged with
                            // IS_OVER_RECORD_NUM 1 shows message 25351.
                            if (1 == (ushort)errorRow["IS_OVER_RECORD_NUM"])
                            {
                                ds = MessageHelper.MakeErrorSet(25351, 0, new object[0]);
                                MessageHelper.ShowInformation(this, ds, string.Empty);
                            }
                        }
                    }

                    // 選択可能なフィールド数は 1024 まで
                    m_grid.RowCount = 0;
                    // Row count is zeroed first so the virtual grid stops asking for cells of rows
                    // being removed.
                    m_table.Rows.Clear();
                    // Resets the sort to the order column so new rows show in the order received.
                    m_gridAssist.Sort(m_columnOrder, ListSortDirection.Ascending);
                    int count = 0;
                    int maxRow = 1024;
                    foreach (DataRow row in table.Rows)
                    {
                        if (maxRow <= count)
                        {
                            break;
                        }
                        // ODR is 1-based, and the loop stops at 1024 rows, e.g. 1500 fields give
                        // rows numbered 1 to 1024.
                        m_table.Rows.Add(count + 1, row["DB_FLD_NM"], row["DB_FIELD_DATA_TYPE"]);
                        count++;
                    }

                    // Set only after m_table is filled, so every index the grid asks for exists in
                    // m_view.
                    m_grid.RowCount = count;
                    SetRowHeader();

                    IsError = false;
                }
                else
                {
                    // エラーの場合
                    string message = Messages.DBFieldBrowseControl_BrowseFailed;
                    // GetData reported failure, so its DataSet errors are shown with the general
                    // failure message.
                    MessageHelper.ShowError(this, ds, message);
                    IsError = true;
                }
            }
            #endregion

            return ret;
        }

        /// <summary>
        /// バックグラウンドの動作
        /// </summary>
        private void DoWorkUpdateList(object sender, DoWorkEventArgs e)
        {
            // 引数
            object[] panelArgument = (object[])e.Argument;
            // Indexes and types must match the Argument array built in UpdateList; ID and
            // ConnectionPath are unboxed as ushort.
            ushort id = (ushort)panelArgument[0];
            string dbTableName = (string)panelArgument[1];
            bool needConnection = (bool)panelArgument[2];
            ushort connectionPath = (ushort)panelArgument[3];

            // 一覧取得
            DataSet ret;
            // The result and DataSet are packed into an object array that UpdateList reads from
            // progress.Result.
            bool result = BLInterface.DBFieldNameFormIF.GetData(id, dbTableName, needConnection, connectionPath, out ret);

            // 処理結果
            e.Result = new object[] { result, ret };
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// グループ番号
        /// </summary>
        public ushort ID { private get; set; }

        /// <summary>
        /// DBテーブル名
        /// </summary>
        public string DBTableName { private get; set; }

        /// <summary>
        /// 接続実行要否
        /// </summary>
        public bool NeedConnection { private get; set; }

        /// <summary>
        /// 取得先パス
        /// </summary>
        public ushort ConnectionPath { private get; set; }

        /// <summary>
        /// 処理中にエラーがあったか
        /// </summary>
        public bool IsError { get; private set; }

        /// <summary>
        /// 処理で選択したデータ
        /// </summary>
        public DataSet SelectedData { get; private set; }

        #endregion

    }
}
