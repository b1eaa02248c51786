/*
 * Lets the user pick an existing action, from any job and from its pre-, main- or post-process
 * list, to copy into the place described by the JobID, RoutineType, ActionID and Order properties.
 * EnterPage rebuilds three fixed-size slot tables (10, 20 and 10 rows), loads m_dataSet through
 * SubRoutinesFormIF.Init and calls DataToView, which picks the initial job, tab and row. Every job
 * change goes through SetQuotationJobID, which blanks all slots and refills them from the ACT
 * table by ODR. The three grids run in virtual mode and read their cells from the DataViews in
 * CellValueNeeded. The OK and Cancel buttons record m_workPageResult; CanLeavePage then validates
 * the chosen row, has SubRoutinesFormIF check the copy, commits or cancels, and saves the
 * selection in PredefInfo for the next visit.
 */
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    using UserInterfaceLayer.Common;

    using BusinessLogicLayer.BLInterface;
    using UserInterfaceLayer.Data;

    /// <summary>
    /// 定型行動選択画面
    /// </summary>
    /// <remarks>
    /// 定型行動選択画面クラス
    /// </remarks>
    public partial class ActionPredefinedControl : UserInterfaceLayer.Common.PageControl
    {
        #region Initialize

        /// <summary>
        /// ActionPredefinedControl
        /// </summary>
        /// <remarks>new処理</remarks>
        public ActionPredefinedControl()
        {
            // Designer setup must run first, because the three Initialize methods below set
            // DataPropertyName on the column objects it creates.
            InitializeComponent();

            // Each call binds one grid's columns to a newly built slot table and view; the tables
            // stay without rows until EnterPage adds them.
            InitializePre();
            InitializeMain();
            InitializePost();

            // OK and Cancel are registered as the page's accept and cancel buttons; their click
            // handlers set m_workPageResult.
            AcceptButton = m_okButton;

            CancelButton = m_cancelButton;

            // DataToView uses the job ID and routine type held here only when they are above 0,
            // and CanLeavePage overwrites them after a successful commit.
            PredefInfo = new ActionPredefinedInfo();
        }

        #endregion

        #region InitializePre,Main,Post
        /// <summary>
        /// InitializePre
        /// </summary>
        /// <remarks>前処理グリッドの初期化</remarks>
        private void InitializePre()
        {
            // The action-kind combo column is set up through JobCommon, the same call used for the
            // main and post grids.
            Job.JobCommon.SetComboActionType(m_columnJobPreProcessActionKind);

            m_preActionListDataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            m_preActionListDataGridView.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // データバインド
            m_columnJobPreProcessNo.DataPropertyName = "ODR";
            // CellValueNeeded looks up each field by the column's DataPropertyName, so these names
            // must match the DataTable column names added below.
            m_columnJobPreProcessActionKind.DataPropertyName = "ACT_TYP_CD";
            m_columnJobPreProcessContent.DataPropertyName = "CONTENT";

            // テーブルを作成
            m_tablePreActionList = new DataTable();
            // Column order is part of the contract: SwapRow treats position 0 as ODR, and
            // EraseDataPre and SetQuotationJobID assign whole ItemArrays in exactly this order
            // (ODR, ACT_TYP_CD, CONTENT, JB_ID, RTN_TYP_CD, ACT_ID, DLT_FG).
            m_tablePreActionList.Columns.Add("ODR", typeof(System.UInt16));
            m_tablePreActionList.Columns.Add("ACT_TYP_CD", typeof(System.UInt16));
            m_tablePreActionList.Columns.Add("CONTENT", typeof(System.String));
            m_tablePreActionList.Columns.Add("JB_ID", typeof(System.UInt16));
            m_tablePreActionList.Columns.Add("RTN_TYP_CD", typeof(System.UInt16));
            m_tablePreActionList.Columns.Add("ACT_ID", typeof(System.UInt16));
            m_tablePreActionList.Columns.Add("DLT_FG", typeof(System.UInt16));

            // データビューを作成
            m_viewPreActionList = new DataView(m_tablePreActionList);

            // データ並び替えの仕組みを用意
            m_gridAssist = new CustomDataGridViewAssist(m_preActionListDataGridView, m_viewPreActionList);
            // The hidden No. column, bound to ODR, is handed to the assist as its ordering column.
            m_gridAssist.ColumnOrder = m_columnJobPreProcessNo;
            // When the assist exchanges two rows it calls SwapRow, which moves the action data but
            // leaves each row's ODR where it was.
            m_gridAssist.SwapRow = SwapRow;
        }

        /// <summary>
        /// データグリッドＶＩＥＷのCellValueNeeded
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントアーギュメント</param>
        private void CellValueNeededPreActionListDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            // In virtual mode every displayed cell is requested here; e.RowIndex indexes the
            // DataView rather than the table, and because EnterPage adds rows in ODR order, grid
            // row N shows slot N+1.
            DataRowView drv = m_viewPreActionList[e.RowIndex];
            DataRow dr = drv.Row;
            // The column's DataPropertyName picks the field, so the hidden No. column yields ODR,
            // ActionKind yields ACT_TYP_CD and Content yields CONTENT.
            e.Value = dr[m_preActionListDataGridView.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// setRowHeaderPreActionGridHandler
        /// </summary>
        /// <remarks>
        /// 前処理行動の行ヘッダを設定する
        /// </remarks>
        private void SetRowHeaderPreActionList()
        {
            // The row header shows the slot number: Cells[0] is the No. column bound to ODR, and
            // {0,4} right-aligns it in four characters, so ODR 7 becomes "   7".
            for (int ii = 0; ii < m_preActionListDataGridView.Rows.Count; ii++)
            {
                m_preActionListDataGridView.Rows[ii].HeaderCell.Value =
                    string.Format(
                        "{0,4}",
                        m_preActionListDataGridView.Rows[ii].Cells[0].Value);
            }
        }

        /// <summary>
        /// InitializeMain
        /// </summary>
        /// <remarks>本処理グリッドの初期化</remarks>
        private void InitializeMain()
        {
            // Same setup as InitializePre for the main-process grid; only the grid, its columns
            // and its table differ.
            Job.JobCommon.SetComboActionType(m_columnJobMainProcessActionKind);

            m_mainActionListDataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            m_mainActionListDataGridView.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // データバインド
            m_columnJobMainProcessNo.DataPropertyName = "ODR";
            m_columnJobMainProcessActionKind.DataPropertyName = "ACT_TYP_CD";
            m_columnJobMainProcessContent.DataPropertyName = "CONTENT";

            // テーブルを作成
            m_tableMainActionList = new DataTable();
            // Same seven-column layout as the pre-process table; positions must stay identical
            // because SwapRow, EraseDataMain and SetQuotationJobID write ItemArrays by position.
            m_tableMainActionList.Columns.Add("ODR", typeof(System.UInt16));
            m_tableMainActionList.Columns.Add("ACT_TYP_CD", typeof(System.UInt16));
            m_tableMainActionList.Columns.Add("CONTENT", typeof(System.String));
            m_tableMainActionList.Columns.Add("JB_ID", typeof(System.UInt16));
            m_tableMainActionList.Columns.Add("RTN_TYP_CD", typeof(System.UInt16));
            m_tableMainActionList.Columns.Add("ACT_ID", typeof(System.UInt16));
            m_tableMainActionList.Columns.Add("DLT_FG", typeof(System.UInt16));

            // データビューを作成
            m_viewMainActionList = new DataView(m_tableMainActionList);

            // データ並び替えの仕組みを用意
            m_gridAssist = new CustomDataGridViewAssist(m_mainActionListDataGridView, m_viewMainActionList);
            m_gridAssist.ColumnOrder = m_columnJobMainProcessNo;
            m_gridAssist.SwapRow = SwapRow;
        }

        /// <summary>
        /// データグリッドＶＩＥＷのCellValueNeeded
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントアーギュメント</param>
        private void CellValueNeededMainActionListDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            // Virtual-mode value supply for the main grid: the grid row index selects the view
            // row, the column's DataPropertyName selects the field.
            DataRowView drv = m_viewMainActionList[e.RowIndex];
            DataRow dr = drv.Row;
            e.Value = dr[m_mainActionListDataGridView.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// setRowHeaderMainActionListDataGridView
        /// </summary>
        /// <remarks>
        /// 本処理行動の行ヘッダを設定する
        /// </remarks>
        private void SetRowHeaderMainActionList()
        {
            // Each row header becomes the row's ODR padded to four characters, e.g. 12 becomes "
            // 12".
            for (int ii = 0; ii < m_mainActionListDataGridView.Rows.Count; ii++)
            {
                m_mainActionListDataGridView.Rows[ii].HeaderCell.Value =
                    string.Format(
                        "{0,4}",
                        m_mainActionListDataGridView.Rows[ii].Cells[0].Value);
            }
        }
        /// <summary>
        /// InitializePost
        /// </summary>
        /// <remarks>後処理グリッドの初期化</remarks>
        private void InitializePost()
        {
            // Post-process grid setup, mirroring InitializePre and InitializeMain.
            Job.JobCommon.SetComboActionType(m_columnJobPostProcessActionkind);

            m_postActionListDataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            m_postActionListDataGridView.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // データバインド
            m_columnJobPostProcessNo.DataPropertyName = "ODR";
            m_columnJobPostProcessActionkind.DataPropertyName = "ACT_TYP_CD";
            m_columnJobPostProcessContent.DataPropertyName = "CONTENT";

            // テーブルを作成
            m_tablePostActionList = new DataTable();
            // Same column positions as the other two tables, for the same ItemArray reasons.
            m_tablePostActionList.Columns.Add("ODR", typeof(System.UInt16));
            m_tablePostActionList.Columns.Add("ACT_TYP_CD", typeof(System.UInt16));
            m_tablePostActionList.Columns.Add("CONTENT", typeof(System.String));
            m_tablePostActionList.Columns.Add("JB_ID", typeof(System.UInt16));
            m_tablePostActionList.Columns.Add("RTN_TYP_CD", typeof(System.UInt16));
            m_tablePostActionList.Columns.Add("ACT_ID", typeof(System.UInt16));
            m_tablePostActionList.Columns.Add("DLT_FG", typeof(System.UInt16));

            // データビューを作成
            m_viewPostActionList = new DataView(m_tablePostActionList);

            // データ並び替えの仕組みを用意
            m_gridAssist = new CustomDataGridViewAssist(m_postActionListDataGridView, m_viewPostActionList);
            m_gridAssist.ColumnOrder = m_columnJobPostProcessNo;
            m_gridAssist.SwapRow = SwapRow;
        }

        /// <summary>
        /// データグリッドＶＩＥＷのCellValueNeeded
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントアーギュメント</param>
        private void CellValueNeededPostActionListDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            // Supplies post grid cells from m_viewPostActionList by the column's DataPropertyName.
            DataRowView drv = m_viewPostActionList[e.RowIndex];
            DataRow dr = drv.Row;
            e.Value = dr[m_postActionListDataGridView.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// setRowHeaderPostActionListDataGridView
        /// </summary>
        /// <remarks>
        /// 後処理行動の行ヘッダを設定する
        /// </remarks>
        private void SetRowHeaderPostActionList()
        {
            // Row headers show ODR padded to four characters, read from the hidden No. column.
            for (int ii = 0; ii < m_postActionListDataGridView.Rows.Count; ii++)
            {
                m_postActionListDataGridView.Rows[ii].HeaderCell.Value =
                    string.Format(
                        "{0,4}",
                        m_postActionListDataGridView.Rows[ii].Cells[0].Value);
            }
        }
        #endregion

        #region SwapRow
        /// <summary>
        /// 行を入れ替える.
        /// </summary>
        /// <param name="row1">行</param>
        /// <param name="row2">行</param>
        /// <remarks>
        /// </remarks>
        private void SwapRow(DataRow row1, DataRow row2)
        {
            // Both copies are taken before either row is written, so the second assignment still
            // uses the first row's original contents.
            object[] items2 = (object[])row2.ItemArray.Clone();
            object[] items1 = (object[])row1.ItemArray.Clone();

            // Position 0 is ODR; putting each row's own ODR back into the copy it receives means
            // only the action data moves. Example: row1 {1, A} and row2 {2, B} become row1 {1, B}
            // and row2 {2, A}.
            items2[0] = row1.ItemArray[0];
            items1[0] = row2.ItemArray[0];

            // Assigning ItemArray replaces every field of the row in one step.
            row1.ItemArray = items2;
            row2.ItemArray = items1;
        }

        #endregion

        #region 画面制御
        /// <summary>
        /// ページを離れてよいかどうかを取得する
        /// </summary>
        /// <param name="pageData">ページ間で共有するデータを格納する</param>
        /// <returns>ページを離れてよい場合にTrueを返す</returns>
        /// <remarks>
        /// ページを離れてよいかどうかを返す
        /// </remarks>
        public override bool CanLeavePage(PageData pageData)
        {
            // Starts as true, so the path without OK, which only calls Cancel, lets the page
            // close.
            bool result = true;

            // 処理結果がOKの場合 
            if (UserInterfaceLayer.Common.PageResult.OK == m_workPageResult)
            {
                // SelectedValue is cast straight to ushort, so the combo's values must be boxed
                // ushorts; this is the job chosen in this dialog.
                ushort jobID = (ushort)m_quotationJobComboBox.SelectedValue;
                // 1, 2 or 3 for the pre, main or post tab, the same codes used as RTN_TYP_CD when
                // the slots were loaded.
                ushort routineType = GetSelectedRoutineType();
                DataGridViewRow row;
                DataRowView drv;
                DataRow dr;
                if (routineType == 1)
                {
                    // MultiSelect is off and SelectionMode is FullRowSelect, so SelectedRows[0] is
                    // the one selected row; its grid index is mapped through the DataView to the
                    // slot's DataRow.
                    row = m_preActionListDataGridView.SelectedRows[0];
                    drv = m_viewPreActionList[row.Index];
                    dr = drv.Row;
                }
                else if (routineType == 2)
                {
                    row = m_mainActionListDataGridView.SelectedRows[0];
                    drv = m_viewMainActionList[row.Index];
                    dr = drv.Row;
                }
                else
                {
                    row = m_postActionListDataGridView.SelectedRows[0];
                    drv = m_viewPostActionList[row.Index];
                    dr = drv.Row;
                }

                // Unboxing to ushort works because the table columns are UInt16; slots without an
                // action hold ACT_ID 0 from the EraseData methods.
                ushort actionID = (ushort)dr["ACT_ID"];
                ushort actionType = (ushort)dr["ACT_TYP_CD"];

                // A non-zero ACT_ID means the chosen slot holds an action; a zero slot goes to the
                // else branch and is refused with a message.
                if (actionID > 0)
                {
                    // This is the RoutineType property set from outside, not the local routineType
                    // taken from the tab: under RoutineType 2 an action of type 2 is refused,
                    // under any other value an action of type 1 is refused.
                    if (2 == RoutineType)
                    {
                        if (2 == actionType)
                        {
                            result = false;
                            string fmt2 = UserInterfaceLayer.Properties.Messages.ActionPredefinedControl_CannotCopy_ExternalCom;

                            MessageHelper.ShowError(
                                this,
                                fmt2);
                        }
                    }
                    else
                    {
                        // Outside RoutineType 2 the refused action type is 1, reported with the
                        // DbCom message.
                        if (1 == actionType)
                        {
                            result = false;
                            string fmt2 = UserInterfaceLayer.Properties.Messages.ActionPredefinedControl_CannotCopy_DbCom;

                            MessageHelper.ShowError(
                                this,
                                fmt2);
                        }
                    }

                    // Only an action that passed the type rule is sent to the copy check.
                    if (result)
                    {
                        DataSet retDataSet;

                        // The first four arguments are this page's own JobID, RoutineType,
                        // ActionID and Order properties, the last three describe the row chosen
                        // here; on failure retDataSet carries the details shown to the user.
                        bool isCheck = SubRoutinesFormIF.CheckCopyData(
                                                        JobID,
                                                        RoutineType,
                                                        ActionID,
                                                        Order,
                                                        jobID,
                                                        routineType,
                                                        actionID,
                                                        out retDataSet);

                        // A failed check shows the returned data set as an error, refreshes the
                        // current cell and makes the result false, so the page stays open.
                        if (!isCheck)
                        {
                            MessageHelper.ShowError(
                                this,
                                retDataSet,
                                UserInterfaceLayer.Properties.Messages.DefaultToolErrorMsg_0002);

                            // 選択状態の更新
                            if (1 == routineType)
                            {
                                // Setting CurrentCell to null and then back re-selects the same
                                // cell, refreshing the grid's selection after the error dialog.
                                DataGridViewCell gridViewCell = m_preActionListDataGridView.CurrentCell;
                                m_preActionListDataGridView.CurrentCell = null;
                                m_preActionListDataGridView.CurrentCell = gridViewCell;
                            }
                            else if (2 == routineType)
                            {
                                DataGridViewCell gridViewCell = m_mainActionListDataGridView.CurrentCell;
                                m_mainActionListDataGridView.CurrentCell = null;
                                m_mainActionListDataGridView.CurrentCell = gridViewCell;
                            }
                            else
                            {
                                DataGridViewCell gridViewCell = m_postActionListDataGridView.CurrentCell;
                                m_postActionListDataGridView.CurrentCell = null;
                                m_postActionListDataGridView.CurrentCell = gridViewCell;
                            }

                            // Together with the reset at the end of the method, this keeps the
                            // page open with m_workPageResult back at None.
                            result = false;
                        }
                    }
                }
                else
                {
                    // Reached when the selected slot has ACT_ID 0, so there is nothing to copy.
                    string fmt4;

                    // 作業番号に空欄が入っている場合
                    if (m_quotationJobComboBox.SelectedIndex == 0)
                    {
                        // Index 0 of the job combo is the blank entry, so focus is sent back to
                        // the combo to pick a job first.
                        fmt4 = UserInterfaceLayer.Properties.Messages.ActionPredefinedControl_CannotLeavePage_Job;

                        m_quotationJobComboBox.Focus();
                    }
                    else
                    {
                        // セレクトメッセージの表示
                        fmt4 = UserInterfaceLayer.Properties.Messages.ActionPredefinedControl_ConfirmSelect;
                    }

                    MessageHelper.ShowError(
                        this,
                        fmt4);

                    result = false;
                }

                // 定型行動の場合
                if (result)
                {
                    // 処理の確定
                    SubRoutinesFormIF.Commit();

                    // 選択作業情報を設定する。
                    PredefInfo.InitialJobID = (ushort)m_quotationJobComboBox.SelectedValue;
                    // Saved only after SubRoutinesFormIF.Commit succeeded path; the job, tab and
                    // row kept in PredefInfo make the next DataToView reopen on the same
                    // selection.
                    PredefInfo.InitialRoutineType = GetSelectedRoutineType();
                    // Routine type 2 falls to default, so the main grid's row is saved;
                    // CurrentCell.RowIndex is the grid row, which equals the slot index because
                    // the view follows table order.
                    switch (PredefInfo.InitialRoutineType)
                    {
                        case 1:
                            PredefInfo.InitialActionRowIndex = m_preActionListDataGridView.CurrentCell.RowIndex;
                            break;
                        case 3:
                            PredefInfo.InitialActionRowIndex = m_postActionListDataGridView.CurrentCell.RowIndex;
                            break;
                        default:
                            PredefInfo.InitialActionRowIndex = m_mainActionListDataGridView.CurrentCell.RowIndex;
                            break;
                    }
                }
            }
            else
            {
                // 処理の取消
                SubRoutinesFormIF.Cancel();
            }

            // A refused leave resets the recorded result to None, so the OK outcome is not kept
            // while the page stays open.
            if (!result)
            {
                m_workPageResult = PageResult.None;
            }

            return result;
        }

        /// <summary>
        /// ルーチンタイプを取得します。
        /// </summary>
        /// <returns>選択中の生データ</returns>
        /// <remarks>
        /// </remarks>
        private ushort GetSelectedRoutineType()
        {
            ushort ret;
            // Tab index 0 maps to 1, 1 to 2 and anything else to 3, matching the RTN_TYP_CD values
            // used in SetQuotationJobID; the designer adds the tabs in pre, main, post order.
            if (m_ActionTabControl.SelectedIndex == 0)
            {
                ret = 1;
            }
            else if (1 == m_ActionTabControl.SelectedIndex)
            {
                ret = 2;
            }
            else
            {
                ret = 3;
            }

            return ret;
        }

        /// <summary>
        /// SelectionChangingQuotationJobComboBox
        /// </summary>
        /// <remarks>
        /// SelectionChangingQuotationJobComboBox
        /// </remarks>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントアーギュメント</param>
        private void SelectionChangingQuotationJobComboBox(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            // Runs while the selection is still changing and reloads all three grids for the next
            // job; the cast requires the combo value to be a ushort.
            SetQuotationJobID((ushort)e.NextSelectedValue);
        }

        /// <summary>
        /// ClickCancelButton
        /// </summary>
        /// <remarks>
        /// ClickCancelButton
        /// </remarks>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントアーギュメント</param>
        private void ClickCancelButton(object sender, EventArgs e)
        {
            // 処理結果をキャンセルとする
            m_workPageResult = UserInterfaceLayer.Common.PageResult.Cancel;

            // With Cancel recorded, CanLeavePage skips all checks and calls
            // SubRoutinesFormIF.Cancel, and LeavePage publishes Cancel as the page result.
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// okclickHandler
        /// </summary>
        /// <remarks>
        /// OKボタン
        /// </remarks>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントアーギュメント</param>
        private void ClickOKButton(object sender, EventArgs e)
        {
            // 処理結果をOKとする
            m_workPageResult = UserInterfaceLayer.Common.PageResult.OK;

            // With OK recorded, CanLeavePage runs the slot, type and copy checks before calling
            // Commit.
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// ページに入るときに実行されます。（通常は派生クラスでオーバーライドして使用します）
        /// </summary>
        /// <param name="pageData">ページ間で共有するデータを格納する</param>
        /// <remarks>
        /// ページに入るときに実行する
        /// </remarks>
        /// <remarks>派生クラスでオーバーライドします。</remarks>
        public override void EnterPage(PageData pageData)
        {
            // 作業グリッド初期化
            m_tablePreActionList.Rows.Clear();
            // Rows are cleared and rebuilt on every entry so the tables hold exactly 10, 20 and 10
            // slots; the EraseData methods and SetQuotationJobID index those rows directly.
            CreateDataPre();
            m_tableMainActionList.Rows.Clear();
            CreateDataMain();
            m_tablePostActionList.Rows.Clear();
            CreateDataPost();

            // m_dataSet must be loaded before DataToView, which reads the JOB_NAME_LIST and ACT
            // tables and the lookup tables used by SetContent.
            SubRoutinesFormIF.Init(out m_dataSet);

            // Chooses the job, fills the slots and selects the tab and current row from the loaded
            // data and PredefInfo.
            DataToView();
        }

        /// <summary>
        /// CreateDataPre
        /// </summary>
        /// <remarks>
        /// 前処理のデータ生成
        /// </remarks>
        private void CreateDataPre()
        {
            // Ten slots with ODR 1 to 10; Rows.Add with one value fills only the first column,
            // ODR, and EraseDataPre supplies the other fields later.
            for (int index = 0; index < 10; index++)
            {
                ushort order = (ushort)(index + 1);
                m_tablePreActionList.Rows.Add(order);
            }

            // In virtual mode the row count tells the grid how many rows to request through
            // CellValueNeeded.
            m_preActionListDataGridView.RowCount = m_tablePreActionList.Rows.Count;
        }

        /// <summary>
        /// CreateDataMain
        /// </summary>
        /// <remarks>
        /// 本処理のデータ生成
        /// </remarks>
        private void CreateDataMain()
        {
            // The main process has twenty slots, ODR 1 to 20, built the same way as the
            // pre-process table.
            for (int index = 0; index < 20; index++)
            {
                ushort order = (ushort)(index + 1);
                m_tableMainActionList.Rows.Add(order);
            }

            m_mainActionListDataGridView.RowCount = m_tableMainActionList.Rows.Count;
        }

        /// <summary>
        /// CreateDataPost
        /// </summary>
        /// <remarks>
        /// 後処理のデータ生成
        /// </remarks>
        private void CreateDataPost()
        {
            for (int index = 0; index < 10; index++)
            {
                ushort order = (ushort)(index + 1);
                m_tablePostActionList.Rows.Add(order);
            }

            m_postActionListDataGridView.RowCount = m_tablePostActionList.Rows.Count;
        }

        /// <summary>
        /// EraseDataPre
        /// </summary>
        /// <remarks>
        /// 前処理のデータ消去
        /// </remarks>
        private void EraseDataPre()
        {
            // Resets every pre slot to an empty action while keeping its ODR; the loop relies on
            // the ten rows created by CreateDataPre. Example: index 4 becomes ODR 5 with type 0,
            // empty content and all IDs 0.
            for (int index = 0; index < 10; index++)
            {
                ushort order = (ushort)(index + 1);

                DataRow dr = m_tablePreActionList.Rows[index];
                // ACT_ID 0 written here is what CanLeavePage reads as an empty slot.
                dr.ItemArray = new object[]{
                                        order,
                                        0,
                                        string.Empty,
                                        0,
                                        0,
                                        0,
                                        0,};

            }
        }

        /// <summary>
        /// EraseDataMain
        /// </summary>
        /// <remarks>
        /// 本処理のデータ消去
        /// </remarks>
        private void EraseDataMain()
        {
            // Twenty rows, matching CreateDataMain; each keeps ODR index+1.
            for (int index = 0; index < 20; index++)
            {
                ushort order = (ushort)(index + 1);

                DataRow dr = m_tableMainActionList.Rows[index];
                dr.ItemArray = new object[]{
                                        order,
                                        0,
                                        string.Empty,
                                        0,
                                        0,
                                        0,
                                        0,};

            }
        }

        /// <summary>
        /// EraseDataPost
        /// </summary>
        /// <remarks>
        /// 後処理のデータ消去
        /// </remarks>
        private void EraseDataPost()
        {
            // Ten rows, matching CreateDataPost; each slot keeps ODR index+1 and every other field
            // is zeroed or emptied.
            for (int index = 0; index < 10; index++)
            {
                ushort order = (ushort)(index + 1);

                DataRow dr = m_tablePostActionList.Rows[index];
                dr.ItemArray = new object[]{
                                        order,
                                        0,
                                        string.Empty,
                                        0,
                                        0,
                                        0,
                                        0,};

            }
        }
        /// <summary>
        /// DataToView
        /// </summary>
        /// <remarks>
        /// データ表示処理
        /// </remarks>
        private void DataToView()
        {
            // Blanks all slots before the combo is filled; SetQuotationJobID blanks them again
            // before loading the chosen job.
            EraseDataPre();
            EraseDataMain();
            EraseDataPost();

            // Stays 0 unless the combo setup or PredefInfo supplies a job.
            ushort initialJobID = 0;

            // 作業コンボボックスの設定
            DataTable blTable = m_dataSet.Tables["JOB_NAME_LIST"];
            // Without a JOB_NAME_LIST table the combo is not refilled and initialJobID stays 0
            // unless PredefInfo supplies one.
            if (blTable != null)
            {
                // initialJobID is passed by ref, so the combo helper can hand back a default job.
                ActionCommon.SetSettingComboJob(
                    m_quotationJobComboBox, blTable, ref initialJobID);

                ResourceHelper.LoadResource(
                    global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager,
                    this,
                    m_quotationJobComboBox);
            }

            // 選択作業の初期値を設定する。
            if (0 < PredefInfo.InitialJobID)
            {
                // A job remembered from the last successful commit overrides that default.
                initialJobID = PredefInfo.InitialJobID;
            }

            // Sets the combo and loads the three slot lists for the chosen job.
            SetQuotationJobID(initialJobID);

            // 表示するタブ、初期選択する行を指定する。
            ushort initialRoutineType = RoutineType;
            // The tab comes from the RoutineType property unless PredefInfo holds a routine type
            // above 0.
            if (0 < PredefInfo.InitialRoutineType)
            {
                initialRoutineType = PredefInfo.InitialRoutineType;
            }

            // 1 opens the pre tab, 3 the post tab, anything else (including 2 and 0) the main tab.
            // The current cell is set in column 1 because column 0 (No.) is hidden;
            // InitialActionRowIndex must be a row of the chosen grid, 0 to 9 for pre and post, 0
            // to 19 for main.
            switch (initialRoutineType)
            {
                case 1:
                    m_ActionTabControl.SelectedTab = m_preProcessPage;
                    m_preActionListDataGridView.CurrentCell =
                        m_preActionListDataGridView.Rows[PredefInfo.InitialActionRowIndex].Cells[1];
                    break;
                case 3:
                    m_ActionTabControl.SelectedTab = m_postProcess;
                    m_postActionListDataGridView.CurrentCell =
                        m_postActionListDataGridView.Rows[PredefInfo.InitialActionRowIndex].Cells[1];
                    break;
                default:
                    m_ActionTabControl.SelectedTab = m_mainProcessPage;
                    m_mainActionListDataGridView.CurrentCell =
                        m_mainActionListDataGridView.Rows[PredefInfo.InitialActionRowIndex].Cells[1];
                    break;
            }
        }

        /// <summary>
        /// SetQuotationJobID
        /// </summary>
        /// <param name="jobID">
        /// </param>
        /// <remarks>
        /// SetQuotationJobID
        /// </remarks>
        private void SetQuotationJobID(ushort jobID)
        {
            // 作業コンボボックスの選択を切り替え
            m_quotationJobComboBox.SelectedValue = jobID;

            // All slots are blanked first, so any slot without a matching ACT row shows empty for
            // the new job.
            EraseDataPre();
            EraseDataMain();
            EraseDataPost();

            // One DataHelper is passed to every SetContent call for this job and disposed when the
            // block ends.
            using (DataHelper dataHelper = new DataHelper())
            {
                // If the ACT table is missing the grids stay blank and only the row headers are
                // refreshed.
                DataTable blTable = m_dataSet.Tables["ACT"];

                if (blTable != null)
                {
                    // 選択された作業
                    string filter = string.Format("{0}='{1}' AND {2}='{3}'"
                        + "AND {4}='{5}'",
                                   "JB_ID",
                                   jobID,
                                   "RTN_TYP_CD",
                                   (ushort)1,
                                   "DLT_FG",
                                   (ushort)0);
                    // Keeps rows of this job with routine type 1 and DLT_FG 0; for job 5 the
                    // filter reads JB_ID='5' AND RTN_TYP_CD='1'AND DLT_FG='0'.
                    DataRow[] dataRow = blTable.Select(filter);
                    foreach (DataRow blRow in dataRow)
                    {
                        // ODR is 1-based and picks the slot, e.g. ODR 3 goes to row index 2, so it
                        // must lie in 1 to 10 here; if two rows share an ODR, the later one in the
                        // Select result remains.
                        int index = (ushort)blRow["ODR"] - 1;

                        DataRow dr = m_tablePreActionList.Rows[index];
                        string content = SetContent(blRow, dataHelper);

                        dr.ItemArray = new object[]{
                                        blRow["ODR"],
                                        blRow["ACT_TYP_CD"],
                                        content,
                                        blRow["JB_ID"],
                                        blRow["RTN_TYP_CD"],
                                        blRow["ACT_ID"],
                                        blRow["DLT_FG"],
                        };
                    }

                    filter = string.Format("{0}='{1}' AND {2}='{3}'"
                            + "AND {4}='{5}'",
                       "JB_ID",
                       jobID,
                       "RTN_TYP_CD",
                       (ushort)2,
                       "DLT_FG",
                       (ushort)0);

                    dataRow = blTable.Select(filter);
                    foreach (DataRow blRow in dataRow)
                    {
                        int index = (ushort)blRow["ODR"] - 1;

                        DataRow dr = m_tableMainActionList.Rows[index];

                        string content = SetContent(blRow, dataHelper);
                        // Main-process content longer than 32767 characters is cut to 32764 and
                        // gets "..." appended, ending at exactly 32767; the pre and post lists are
                        // not cut.
                        if (content.Length > 32767)
                        {
                            content = content.Remove(32767 - "...".Length);
                            content += "...";
                        }

                        dr.ItemArray = new object[]{
                                        blRow["ODR"],
                                        blRow["ACT_TYP_CD"],
                                        content,
                                        blRow["JB_ID"],
                                        blRow["RTN_TYP_CD"],
                                        blRow["ACT_ID"],
                                        blRow["DLT_FG"],
                        };
                    }

                    filter = string.Format("{0}='{1}' AND {2}='{3}'"
                            + "AND {4}='{5}'",
                       "JB_ID",
                       jobID,
                       "RTN_TYP_CD",
                       (ushort)3,
                       "DLT_FG",
                       (ushort)0);

                    dataRow = blTable.Select(filter);
                    foreach (DataRow blRow in dataRow)
                    {
                        // Same placement rule for post slots: ODR 1 to 10 maps to rows 0 to 9.
                        int index = (ushort)blRow["ODR"] - 1;

                        DataRow dr = m_tablePostActionList.Rows[index];
                        string content = SetContent(blRow, dataHelper);

                        dr.ItemArray = new object[]{
                                        blRow["ODR"],
                                        blRow["ACT_TYP_CD"],
                                        content,
                                        blRow["JB_ID"],
                                        blRow["RTN_TYP_CD"],
                                        blRow["ACT_ID"],
                                        blRow["DLT_FG"],
                        };
                    }
                }
            }
            // 行ヘッダの設定
            SetRowHeaderPreActionList();
            // The tables were changed directly, so Invalidate makes each virtual grid request its
            // cell values again; the headers were set just before from the refreshed ODR values.
            m_preActionListDataGridView.Invalidate();
            SetRowHeaderMainActionList();
            m_mainActionListDataGridView.Invalidate();
            SetRowHeaderPostActionList();
            m_postActionListDataGridView.Invalidate();

        }

        /// <summary>
        /// SetContent
        /// </summary>
        /// <param name="blRow">
        /// blRowd
        /// </param>
        /// <param name="dataHelper">
        /// dataHelper
        /// </param>
        /// <remarks>
        /// コンテント取得処理
        /// </remarks>
        private string SetContent(DataRow blRow, DataHelper dataHelper)
        {
            // Stays empty for any ACT_TYP_CD other than 1, 2 or 3.
            string contentData = string.Empty;
            ushort actionType = (ushort)blRow["ACT_TYP_CD"];

            // Type 1 content is built from the DB_COMMUNICATIONS_LIST, ALLOCATIONS_LIST and
            // TABLE_NAME_LIST tables of m_dataSet.
            if (1 == actionType)
            {
                DataTable dbComTable = m_dataSet.Tables["DB_COMMUNICATIONS_LIST"];
                DataTable allocationTable = m_dataSet.Tables["ALLOCATIONS_LIST"];
                DataTable tableTable = m_dataSet.Tables["TABLE_NAME_LIST"];
                contentData = JobCommon.MakeActionContentDBCom(blRow, dbComTable, allocationTable, tableTable, dataHelper);
            }
            else if (2 == actionType)
            {
                // Type 2 content uses the EXT_COM, EXTERNAL_RESULT, EXTERNAL_BASELINE and
                // SERVER_NAME_LIST tables.
                DataTable extComTabele = m_dataSet.Tables["EXT_COM"];
                DataTable externalResultTabele = m_dataSet.Tables["EXTERNAL_RESULT"];
                DataTable externalbaselineTabele = m_dataSet.Tables["EXTERNAL_BASELINE"];
                DataTable serverNameTable = m_dataSet.Tables["SERVER_NAME_LIST"];
                contentData = JobCommon.MakeActionContentExternalCom(
                        blRow, extComTabele, externalResultTabele, externalbaselineTabele, serverNameTable, dataHelper);
            }
            else if (3 == actionType)
            {
                // Type 3 content uses only the OP table.
                DataTable opTabele = m_dataSet.Tables["OP"];
                contentData = JobCommon.MakeActionContentOperation(blRow, opTabele, dataHelper);
            }

            // The returned text becomes the CONTENT field that the Content column displays.
            return contentData;
        }

        /// <summary>
        /// LeavePage
        /// </summary>
        /// <remarks>
        /// LeavePage
        /// </remarks>
        /// <param name="pageData">
        /// ページ間で共有するデータを格納する
        /// </param>
        public override void LeavePage(PageData pageData)
        {
            // Publishes the result recorded by the OK or Cancel handler as the page result.
            PageResult = m_workPageResult;
        }

        /// <summary>
        /// 各コントロールにリソース文字列を適用
        /// </summary>
        /// <remarks>
        /// 各コントロールにリソース文字列を適用
        /// </remarks>
        public override void LoadResource()
        {
            // Applies resource strings to the page's controls; the grids' top-left header cells
            // are then set one by one below.
            UserInterfaceLayer.Common.ResourceHelper.LoadResource(
                    global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager,
                    this);

            // データグリッドビューの左上部のテキストを個別に入力
            m_preActionListDataGridView.TopLeftHeaderCell.Value =
                global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ActionPredefinedControl_m_preActionListDataGridView_TopLeft;
            // Each grid gets its own top-left header text from the resources.
            m_mainActionListDataGridView.TopLeftHeaderCell.Value =
                global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ActionPredefinedControl_m_mainActionListDataGridView_TopLeft;
            m_postActionListDataGridView.TopLeftHeaderCell.Value =
                global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ActionPredefinedControl_m_postActionListDataGridView_TopLeft;
        }

        #endregion

        /// <summary>
        /// SelectedActionTabControl
        /// </summary>
        /// <remarks>
        /// SelectedActionTabControl
        /// </remarks>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントアーギュメント</param>
        private void SelectedActionTabControl(object sender, TabControlEventArgs e)
        {
        }

        /// <summary>
        /// 行動ID
        /// </summary>
        /// <remarks>
        /// 行動ID
        /// </remarks>
        public ushort ActionID
        {
            // Set from outside before entry; passed to CheckCopyData as the third argument.
            get;
            set;
        }

        /// <summary>
        /// 順番
        /// </summary>
        /// <remarks>
        /// 順番
        /// </remarks>
        public ushort Order
        {
            // Passed to CheckCopyData after JobID, RoutineType and ActionID.
            get;
            set;
        }

        /// <summary>
        /// 作業ID
        /// </summary>
        /// <remarks>
        /// 作業ID
        /// </remarks>
        public ushort JobID
        {
            // First argument of CheckCopyData; separate from the job picked in the combo, which is
            // passed later in the same call.
            get;
            set;
        }

        /// <summary>
        /// ルーチンタイプ
        /// </summary>
        /// <remarks>
        /// ルーチンタイプ
        /// </remarks>
        public ushort RoutineType
        {
            // Chooses the initial tab in DataToView unless PredefInfo overrides it, and decides in
            // CanLeavePage whether action type 2 or type 1 is refused.
            get;
            set;
        }

        /// <summary>
        /// 外側から初期値として与えるのもの
        /// </summary>
        public ActionPredefinedInfo PredefInfo
        {
            // Created once in the constructor; CanLeavePage writes the last committed job, routine
            // type and row, and DataToView reads them back on the next EnterPage.
            get;
            private set;
        }
    }
}
