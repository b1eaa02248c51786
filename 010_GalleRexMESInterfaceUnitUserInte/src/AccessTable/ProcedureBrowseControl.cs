/*
 * A page control that lists stored procedure names in a virtual-mode grid, lets the user pick one,
 * and on OK fetches that procedure's parameters. EnterPage and the Update button call UpdateList,
 * which runs DoWorkUpdateList inside a ProgressForm, copies at most 1024 names into m_table, and
 * shows them through m_view. OK and Cancel only record m_workPageResult and raise PageClosed;
 * CanLeavePage then runs CanLeavePageOK for OK, which fills SelectedData through
 * DoWorkGetParameter, and LeavePage publishes the result. Both fetch loops retry when
 * ConnectionPath is 2 or 3, the result reports a failed connection, and the connection-setting
 * dialog returns true. The caller sets ID, NeedConnection, ConnectionPath and CacheName before the
 * page is entered, and reads IsError and SelectedData after it is left.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using ResourcesMessages = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages;
using ResourcesResources = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources;
using DataAccessLayerMessage = GalleRex.MESInterfaceUnit.DataAccessLayer.Common.DataAccessLayerMessage;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Online;
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable
{
    /// <summary>
    /// [フロント]プロシジャー参照画面です。<br/>
    /// [Front]It is Procedure reference control.
    /// </summary>
    public class ProcedureBrowseControl : PageControl
    {
        /// <summary>
        /// The page result.
        /// </summary>
        private PageResult m_workPageResult;

        /// <summary>
        /// [Front]The source for the information displayed on the grid.
        /// </summary>
        private DataTable m_table;
        /// <summary>
        /// Grid row indexes are used as indexes into this view in CellValueNeededGrid and
        /// CanLeavePageOK, so the view's current order is the order shown on screen.
        /// </summary>
        private DataView m_view;
        /// <summary>
        /// Sorting helper built over both the grid and m_view; its ColumnOrder is the hidden order
        /// column.
        /// </summary>
        private CustomDataGridViewAssist m_gridAssist;

        /// <summary>
        /// Uses it in order to hold the control designed with the designer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Designer-created controls; their layout and event wiring are set in InitializeComponent.
        /// </summary>
        private System.Windows.Forms.Panel m_panelSeparator;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Label m_labelCaption;
        private System.Windows.Forms.Button m_buttonUpdate;
        private CustomDataGridView m_grid;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnProcedureName;
        private GroupTitleLabel m_labelSection;

        /// <summary>
        /// [Front]Indicates the ID.
        /// </summary>
        public ushort ID { private get; set; }

        /// <summary>
        /// Indicates whether the connection to the host is needed.
        /// </summary>
        public bool NeedConnection { private get; set; }

        /// <summary>
        /// [Front]Indicates the connection path.
        /// </summary>
        public ushort ConnectionPath { private get; set; }

        /// <summary>
        /// [Front]Cache name.
        /// </summary>
        public string CacheName { private get; set; }

        /// <summary>
        /// [Front]Indicates whether an error has occurred.
        /// </summary>
        public bool IsError { get; private set; }

        /// <summary>
        /// [Front]Selected data.
        /// </summary>
        public DataSet SelectedData { get; private set; }

        /// <summary>
        /// 【ProcedureBrowseControlクラス】のインスタンスを初期化します。<br/>
        /// Instance of [ProcedureBrowseControl class] is initialized.
        /// </summary>
        public ProcedureBrowseControl()
        {
            // Must run first, because Initialize uses the buttons, grid and columns that this call
            // creates.
            InitializeComponent();

            Initialize();
        }

        /// <summary>
        /// [Front]ProcedureBrowseControl is initialized.
        /// </summary>
        private void Initialize()
        {
            // Exposed so that a hosting form can read them and use them as its own Enter and
            // Escape buttons.
            AcceptButton = m_buttonOK;
            CancelButton = m_buttonCancel;

            // Defaults only; the caller is expected to overwrite these between construction and
            // EnterPage, because UpdateList reads them.
            ID = 0;
            NeedConnection = false;
            ConnectionPath = 0;
            CacheName = string.Empty;
            IsError = false;
            SelectedData = null;

            // Builds the backing table here, once, so later reloads only clear and refill its
            // rows.
            InitializeGrid();
        }

        /// <summary>
        /// [Front]The grid is initialized.
        /// </summary>
        private void InitializeGrid()
        {
            // CellValueNeededGrid looks up the DataRow field by each column's DataPropertyName, so
            // these names must match the m_table column names added below.
            m_columnOrder.DataPropertyName = "ODR";
            m_columnProcedureName.DataPropertyName = "DB_PROC_NAME";

            m_table = new DataTable();
            // Must stay ushort: SetRowHeader unboxes the order cell with a (ushort) cast, which
            // throws for any other boxed type.
            m_table.Columns.Add("ODR", typeof(ushort));
            m_table.Columns.Add("DB_PROC_NAME", typeof(string));

            m_view = new DataView(m_table);
            m_gridAssist = new CustomDataGridViewAssist(m_grid, m_view);
            // Gives the helper the hidden order column, which holds the 1-based fetch order of
            // each name.
            m_gridAssist.ColumnOrder = m_columnOrder;

            m_grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            m_grid.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        /// <summary>
        /// Resources are loaded in each control.
        /// </summary>
        public override void LoadResource()
        {
            System.Resources.ResourceManager rm = ResourcesResources.ResourceManager;
            ResourceHelper.LoadResource(rm, this);

            // The top-left header text is assigned directly after the general resource load.
            m_grid.TopLeftHeaderCell.Value = ResourcesResources.ProcedureBrowseControl_m_grid_TopLeft;
        }

        /// <summary>
        /// [Front]Event generated when this page is entered.
        /// </summary>
        /// <param name="pageData">[Front]Page data.</param>
        public override void EnterPage(PageData pageData)
        {
            // Disables OK until a row is selected, and SelectionChangedGrid keeps it in step from
            // then on.
            m_buttonOK.Enabled = CanOK();

            // Reloads the list on every entry, using the NeedConnection value the caller set.
            UpdateList();
        }

        /// <summary>
        /// [Front]Event generated when leaving this page is attempted.
        /// </summary>
        /// <param name="pageData">[Front]Page data.</param>
        /// <returns>If true the page is left though the page is not left and it is false.</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            bool canLeavePage = true;

            // Only OK triggers the parameter fetch; Cancel and None leave without it.
            if (m_workPageResult == PageResult.OK)
            {
                canLeavePage = CanLeavePageOK();
            }

            if (!canLeavePage)
            {
                // Resets the pending result so that a later LeavePage does not publish OK for a
                // leave that was refused.
                m_workPageResult = PageResult.None;
            }

            return canLeavePage;
        }

        /// <summary>
        /// [Front]Event generated when leaving this page is attempted.
        /// </summary>
        /// <returns>If true the page is left.</returns>
        private bool CanLeavePageOK()
        {
            // OK is enabled only when a row is selected, and MultiSelect is false, so exactly one
            // row is expected here.
            DataGridViewRow row = m_grid.SelectedRows[0];

            // The grid row index is a position in m_view, not in m_table, so this stays correct
            // after a column sort.
            DataRowView drv = m_view[row.Index];
            DataRow dr = drv.Row;
            string procedureName = (string)dr["DB_PROC_NAME"];

            // SelectedData's first table holds the chosen name as a one-row key; the parameter
            // table is added to it later.
            DataTable pk = new DataTable("DB_PROC_INFO");
            pk.Columns.Add("DB_PROC_NAME", typeof(string));
            pk.Rows.Add(procedureName);

            SelectedData = new DataSet();
            SelectedData.Tables.Add(pk);

            // Forces a connection when the chosen name differs from CacheName, for example
            // CacheName "A" and selection "B" gives true even when NeedConnection is false.
            bool needConnection = NeedConnection;
            if (!needConnection)
            {
                if (procedureName != CacheName)
                {
                    needConnection = true;
                }
            }

            // doing starts false so that the loop runs at least once; it ends unless a connection
            // retry below sets doing back to false.
            bool flag = false;
            bool doing = false;
            while (!doing)
            {
                doing = true;

                DataSet dataSet = null;
                // ProgressForm runs DoWorkGetParameter while ShowDialog blocks, then exposes its
                // result as Result.
                using (ProgressForm pf = new ProgressForm())
                {
                    pf.Text = ResourcesResources.BaseForm_Text;
                    pf.Caption = ResourcesMessages.ProcedureBrowseControl_BrowseParameter_Executing;
                    pf.Argument = new object[] { ID, procedureName, needConnection, ConnectionPath };
                    pf.DoWork += this.DoWorkGetParameter;
                    pf.ShowDialog(this);

                    // Result is the array built in DoWorkGetParameter: index 0 is the success
                    // flag, index 1 is the returned DataSet.
                    object[] result = (object[])pf.Result;
                    flag = (bool)result[0];
                    dataSet = (DataSet)result[1];
                }

                bool isConnectionError = false;
                // A non-empty ERROR_INFO table is shown to the user and counts as an error,
                // whatever the flag says.
                if (dataSet.Tables.Contains("ERROR_INFO"))
                {
                    DataTable i = dataSet.Tables["ERROR_INFO"];
                    if (0 < i.Rows.Count)
                    {
                        MessageHelper.ShowError(this, dataSet);
                        isConnectionError = true;
                    }
                }

                // Connection-failure retry applies only to paths 2 and 3; on a retry the rest of
                // this pass still runs and sets IsError before the loop repeats.
                if (ConnectionPath == 2 || ConnectionPath == 3)
                {
                    DataAccessLayerMessage message = DataAccessLayerMessage.GetMessage(dataSet);
                    if (message != null)
                    {
                        if (message.IsConnectionFailed)
                        {
                            // If this dialog returns true, the fetch is repeated with the same
                            // arguments.
                            bool changeConnection = OnlineCommon.ShowConnectionSetting(this, true);
                            if (changeConnection)
                            {
                                doing = false;
                            }
                        }
                    }
                }

                if (isConnectionError)
                {
                    IsError = true;
                }
                else
                {
                    if (flag)
                    {
                        // The table is removed from the result before it is added, because a
                        // DataTable can belong to only one DataSet at a time.
                        DataTable dt = dataSet.Tables["DB_PARAM_INFO"];
                        dataSet.Tables.Remove(dt);
                        SelectedData.Tables.Add(dt);

                        IsError = false;
                    }
                    else
                    {
                        IsError = true;
                    }
                }
            }

            // Always allows leaving, even on failure; callers must check IsError to know whether
            // SelectedData holds parameters.
            return true;
        }

        /// <summary>
        /// [Front]Event generated when leaving this page is done.
        /// </summary>
        /// <param name="pageData">[Front]Page data.</param>
        public override void LeavePage(PageData pageData)
        {
            // PageResult is only published here, after CanLeavePage has accepted the leave.
            PageResult = m_workPageResult;
        }

        /// <summary>
        /// [Front]Event generated when the control is clicked OK button.
        /// </summary>
        /// <param name="sender">[Front]The source of the event.</param>
        /// <param name="e">[Front]An System.EventArgs that contains the event data.</param>
        private void ClickButtonOK(object sender, EventArgs e)
        {
            // The result must be set before OnPageClosed so that CanLeavePage sees OK and runs the
            // parameter fetch.
            m_workPageResult = PageResult.OK;
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// [Front]Event generated when the control is clicked Close button.
        /// </summary>
        /// <param name="sender">[Front]The source of the event.</param>
        /// <param name="e">[Front]An System.EventArgs that contains the event data.</param>
        private void ClickButtonCancel(object sender, EventArgs e)
        {
            // Cancel skips CanLeavePageOK, so SelectedData keeps its previous value.
            m_workPageResult = PageResult.Cancel;
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// [Front]Event generated when the control is clicked Update button.
        /// </summary>
        /// <param name="sender">[Front]The source of the event.</param>
        /// <param name="e">[Front]An System.EventArgs that contains the event data.</param>
        private void ClickButtonUpdate(object sender, EventArgs e)
        {
            // Stays true afterwards, so later reloads and CanLeavePageOK also force a connection.
            NeedConnection = true;
            UpdateList();
        }

        /// <summary>
        /// [Front]Event generated when the grid is needed a cell value.
        /// </summary>
        /// <param name="sender">[Front]The source of the event.</param>
        /// <param name="e">[Front]An System.EventArgs that contains the event data.</param>
        private void CellValueNeededGrid(object sender, DataGridViewCellValueEventArgs e)
        {
            // In virtual mode the grid holds no data and asks for each visible cell here, mapping
            // its row index through m_view.
            DataRowView drv = m_view[e.RowIndex];
            DataRow dr = drv.Row;
            e.Value = dr[m_grid.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// [Front]Event generated when the grid's column header is clicked.
        /// </summary>
        /// <param name="sender">[Front]The source of the event.</param>
        /// <param name="e">[Front]An System.EventArgs that contains the event data.</param>
        private void ColumnHeaderMouseClickGrid(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewColumn clickColumn = m_grid.Columns[e.ColumnIndex];
            // Re-sorts the view by the clicked column; the grid then shows rows in the new view
            // order.
            m_gridAssist.Sort(clickColumn, null, ListSortDirection.Ascending, m_columnOrder);

            // Row headers show each row's order number, so they must be rewritten after the view
            // order changes.
            SetRowHeader();
        }

        /// <summary>
        /// [Front]The row header is set.
        /// </summary>
        private void SetRowHeader()
        {
            for (int i = 0; i < m_grid.Rows.Count; i++)
            {
                // Cells[0] is the hidden order column; "{0,4}" right-aligns to width 4, so 7
                // becomes "   7".
                m_grid.Rows[i].HeaderCell.Value = string.Format("{0,4}", (ushort)m_grid.Rows[i].Cells[0].Value);
            }
        }

        /// <summary>
        /// [Front]Whether to be enabled OK button is confirmed.
        /// </summary>
        /// <returns>Whether to be enabled OK button is returned. True: Enabled OK button.</returns>
        private bool CanOK()
        {
            bool canExecute = false;

            // With MultiSelect false and full-row selection, this is true whenever one row is
            // selected.
            if (0 < m_grid.SelectedRows.Count)
            {
                canExecute = true;
            }

            return canExecute;
        }

        /// <summary>
        /// [Front]Event generated when the grid's selected row is changed.
        /// </summary>
        /// <param name="sender">[Front]The source of the event.</param>
        /// <param name="e">[Front]An System.EventArgs that contains the event data.</param>
        private void SelectionChangedGrid(object sender, EventArgs e)
        {
            m_buttonOK.Enabled = CanOK();
        }

        /// <summary>
        /// [Front]The procedure list is updated.
        /// </summary>
        /// <returns>Whether the procedure list is updated.</returns>
        private bool UpdateList()
        {
            // The returned flag reports whether the last pass fetched successfully; EnterPage and
            // ClickButtonUpdate ignore it.
            bool flag = false;
            bool doing = false;
            while (!doing)
            {
                doing = true;

                DataSet aimResult = null;
                using (ProgressForm pf = new ProgressForm())
                {
                    pf.Text = ResourcesResources.BaseForm_Text;
                    pf.Caption = ResourcesMessages.ProcedureBrowseControl_BrowseProcedure_Executing;
                    // The order and types here must match the unpacking in DoWorkUpdateList.
                    pf.Argument = new object[] { ID, NeedConnection, ConnectionPath };
                    pf.DoWork += this.DoWorkUpdateList;
                    pf.ShowDialog(this);

                    object[] result = (object[])pf.Result;
                    flag = (bool)result[0];
                    aimResult = (DataSet)result[1];
                }

                bool isConnectionError = false;
                // A non-empty ERROR_INFO table is shown and treated as an error, and the grid is
                // then left unchanged.
                if (aimResult.Tables.Contains("ERROR_INFO"))
                {
                    DataTable i = aimResult.Tables["ERROR_INFO"];
                    if (0 < i.Rows.Count)
                    {
                        MessageHelper.ShowError(this, aimResult);
                        isConnectionError = true;
                    }
                }

                // Same retry rule as in CanLeavePageOK: paths 2 and 3 repeat the fetch when the
                // connection dialog returns true.
                if (ConnectionPath == 2 || ConnectionPath == 3)
                {
                    DataAccessLayerMessage message = DataAccessLayerMessage.GetMessage(aimResult);
                    if (message != null)
                    {
                        if (message.IsConnectionFailed)
                        {
                            bool changeConnection = OnlineCommon.ShowConnectionSetting(this, true);
                            if (changeConnection)
                            {
                                doing = false;
                            }
                        }
                    }
                }

                if (isConnectionError)
                {
                    IsError = true;
                }
                else
                {
                    if (flag)
                    {
                        // Taken before aimResult is replaced by the message sets below, so the
                        // grid is still filled from the fetched names.
                        DataTable dbProcInfoTable = aimResult.Tables["DB_PROC_INFO"];

                        // 【記録し方】ファイルの場合、登録件数に検索上限はない。但し、表示件数は1024件が上限となる。<br/>
                        if (ConnectionPath == 1)
                        {
                            int rowCount = dbProcInfoTable.Rows.Count;

                            // ファイルの場合、アクセステーブル情報が1件も登録されていない状態でストアドプロシジャ名参照を行うとエラーメッセージを表示する。
                            if (rowCount <= 0)
                            {
                                // With no names, an informational message is shown and the grid is
                                // refilled empty below.
                                aimResult = MessageHelper.MakeErrorSet(25606UL, 0UL);
                                MessageHelper.ShowInformation(this, aimResult);
                            }
                            
                            // ファイルの場合、検索条件及び表示条件に該当する件数が、1024件を超えている場合は、1025個目以降のアクセステーブル情報を表示しない。尚、1025個目以降のアクセステーブル情報は取得する。
                            else if (rowCount > 1024)
                            {
                                // For example, 1500 names show this message, and only the first
                                // 1024 are copied into the grid below.
                                aimResult = MessageHelper.MakeErrorSet(25607UL, 0UL);
                                MessageHelper.ShowInformation(this, aimResult);
                            }
                        }
                        
                        // 【記録し方】データベースの場合、登録件数に検索上限はない。但し、表示件数は1024件が上限となる。<br/>
                        else
                        {
                            // On paths other than 1, the over-limit state comes from
                            // IS_OVER_RECORD_NUM in DB_ERROR_INFO; each row with value 1 shows the
                            // message again.
                            DataTable tableErrorInfo = aimResult.Tables["DB_ERROR_INFO"];
                            foreach (DataRow rowInfo in tableErrorInfo.Rows)
                            {
                                // データベースの場合、検索条件及び表示条件に該当する件数が、1024件を超えている場合は、1025個目以降のアクセステーブル情報を表示しない。尚、1025個目以降のアクセステーブル情報は取得する。
                                if ((ushort)rowInfo["IS_OVER_RECORD_NUM"] == 1)
                                {
                                    aimResult = MessageHelper.MakeErrorSet(25607UL, 0UL);
                                    MessageHelper.ShowInformation(this, aimResult);
                                }
                            }
                        }

                        // The virtual grid's row count is cleared before the table, so the grid
                        // does not ask CellValueNeededGrid for rows that no longer exist.
                        m_grid.RowCount = 0;
                        m_table.Rows.Clear();
                        // Resets the sort to ascending order numbers, so a reload always starts in
                        // fetch order.
                        m_gridAssist.Sort(m_columnOrder, ListSortDirection.Ascending);

                        int count = 0;
                        foreach (DataRow dr in dbProcInfoTable.Rows)
                        {
                            // The display cap: rows past 1024 are fetched but never copied into
                            // m_table.
                            if (1024 <= count)
                            {
                                break;
                            }

                            // Order numbers are 1-based in fetch order, for example the third name
                            // gets 3.
                            m_table.Rows.Add(count + 1, dr["DB_PROC_NAME"]);
                            count++;
                        }

                        // Setting RowCount tells the virtual grid how many rows to request; it
                        // must equal the number of rows in m_table.
                        m_grid.RowCount = count;
                        SetRowHeader();

                        IsError = false;
                    }
                    else
                    {
                        // A failed fetch with no ERROR_INFO rows is reported with a generic
                        // browse-failed text, and the existing rows stay in the grid.
                        string msg = ResourcesMessages.ProcedureBrowseControl_BrowseFailed;
                        MessageHelper.ShowError(this, aimResult, msg);

                        IsError = true;
                    }
                }
            }

            return flag;
        }

        /// <summary>
        /// [Front]Event generated when DoWork of BackgroundWorker component or ProgressForm form is occurred.
        /// </summary>
        /// <param name="sender">[Front]The source of the event.</param>
        /// <param name="e">[Front]Indicates the status of asynchronous operation.</param>
        private void DoWorkUpdateList(object sender, DoWorkEventArgs e)
        {
            // All inputs come from the argument array built in UpdateList; the unboxing casts
            // require exactly those types at those indexes.
            object[] inArg = (object[])e.Argument;
            ushort id = (ushort)inArg[0];
            bool needConnection = (bool)inArg[1];
            ushort connectionPath = (ushort)inArg[2];

            DataSet aimResult;
            // The success flag and the output DataSet are packed together as e.Result for
            // UpdateList to unpack.
            bool flag = BusinessLogicLayer.BLInterface.DBStoredProcedureFormIF.GetStoredName(id, needConnection, connectionPath, out aimResult);

            e.Result = new object[] { flag, aimResult };
        }

        /// <summary>
        /// [Front]Event generated when DoWork of BackgroundWorker component or ProgressForm form is occurred.
        /// </summary>
        /// <param name="sender">[Front]The source of the event.</param>
        /// <param name="e">[Front]Indicates the status of asynchronous operation.</param>
        private void DoWorkGetParameter(object sender, DoWorkEventArgs e)
        {
            // Indexes match the array built in CanLeavePageOK: id, procedure name, connection
            // flag, then connection path.
            object[] inArg = (object[])e.Argument;
            ushort id = (ushort)inArg[0];
            string procedureName = (string)inArg[1];
            bool needConnection = (bool)inArg[2];
            ushort connectionPath = (ushort)inArg[3];

            DataSet aimResult;
            // The returned DataSet is expected to hold DB_PARAM_INFO on success and may hold
            // ERROR_INFO on failure.
            bool flag = BusinessLogicLayer.BLInterface.DBStoredProcedureFormIF.GetStoredParameter(id, procedureName, needConnection, connectionPath, out aimResult);

            e.Result = new object[] { flag, aimResult };
        }

        /// <summary>
        /// Releases resource used for component where it is used.
        /// </summary>
        /// <param name="disposing">If managed resource is released true and unmanaged only please indicate false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when called from Dispose(); the base class handles
            // the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        // Method for the designer.
        private void InitializeComponent()
        {
            this.m_panelSeparator = new System.Windows.Forms.Panel();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_labelSection = new GroupTitleLabel();
            this.m_labelCaption = new System.Windows.Forms.Label();
            this.m_buttonUpdate = new System.Windows.Forms.Button();
            this.m_grid = new CustomDataGridView();
            this.m_columnOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnProcedureName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).BeginInit();
            this.SuspendLayout();
            // 
            // m_panelSeparator
            // 
            this.m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelSeparator.Location = new System.Drawing.Point(10, 400);
            this.m_panelSeparator.Name = "m_panelSeparator";
            this.m_panelSeparator.Size = new System.Drawing.Size(480, 1);
            this.m_panelSeparator.TabIndex = 4;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(280, 410);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(100, 40);
            this.m_buttonOK.TabIndex = 5;
            this.m_buttonOK.Click += new System.EventHandler(this.ClickButtonOK);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(390, 410);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(100, 40);
            this.m_buttonCancel.TabIndex = 6;
            this.m_buttonCancel.Click += new System.EventHandler(this.ClickButtonCancel);
            // 
            // m_labelSection
            // 
            this.m_labelSection.GroupTitleKind = GroupTitleKind.Necessary;
            this.m_labelSection.Location = new System.Drawing.Point(10, 10);
            this.m_labelSection.Name = "m_labelSection";
            this.m_labelSection.Size = new System.Drawing.Size(480, 20);
            this.m_labelSection.TabIndex = 0;
            this.m_labelSection.Text = "XXXXXXXX";
            this.m_labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaption
            // 
            this.m_labelCaption.Location = new System.Drawing.Point(10, 40);
            this.m_labelCaption.Name = "m_labelCaption";
            this.m_labelCaption.Size = new System.Drawing.Size(480, 20);
            this.m_labelCaption.TabIndex = 1;
            this.m_labelCaption.Text = "XXXXXXXX";
            this.m_labelCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_buttonUpdate
            // 
            this.m_buttonUpdate.Location = new System.Drawing.Point(10, 70);
            this.m_buttonUpdate.Name = "m_buttonUpdate";
            this.m_buttonUpdate.Size = new System.Drawing.Size(120, 40);
            this.m_buttonUpdate.TabIndex = 2;
            this.m_buttonUpdate.Click += new System.EventHandler(this.ClickButtonUpdate);
            // 
            // m_grid
            // 
            this.m_grid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_grid.ColumnHeadersHeight = 20;
            this.m_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnOrder,
            this.m_columnProcedureName});
            this.m_grid.Location = new System.Drawing.Point(10, 120);
            this.m_grid.MultiSelect = false;
            this.m_grid.Name = "m_grid";
            this.m_grid.ReadOnly = true;
            this.m_grid.RowHeadersWidth = 60;
            this.m_grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_grid.RowTemplate.Height = 20;
            this.m_grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_grid.Size = new System.Drawing.Size(480, 270);
            this.m_grid.TabIndex = 3;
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
            // m_columnProcedureName
            // 
            this.m_columnProcedureName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnProcedureName.HeaderText = "XX";
            this.m_columnProcedureName.Name = "m_columnProcedureName";
            this.m_columnProcedureName.ReadOnly = true;
            this.m_columnProcedureName.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnProcedureName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // ProcedureBrowseControl
            // 
            this.Controls.Add(this.m_panelSeparator);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_labelSection);
            this.Controls.Add(this.m_labelCaption);
            this.Controls.Add(this.m_buttonUpdate);
            this.Controls.Add(this.m_grid);
            this.Name = "ProcedureBrowseControl";
            this.Size = new System.Drawing.Size(500, 460);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
