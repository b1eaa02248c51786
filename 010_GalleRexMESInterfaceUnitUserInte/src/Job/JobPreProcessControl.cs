/*
 * Provides a Windows Forms page for editing a job's pre-process actions: a numbered list of action
 * slots, the maximum slot count, and the behavior on failure. Data is fetched into m_dataSet
 * through PreRoutineFormIF.GetData, copied into the local m_tableActionList, and shown by a
 * virtual-mode grid that pulls cell values from m_viewActionList. Each filled slot keeps its
 * source DataRow in the ROW column, so deletes and reorders write straight back into that dataset.
 * After a change the page pushes the dataset with ViewToData and then rebuilds the list with
 * DataToView. Leaving the page runs checks and then marks the page settled, commits or cancels,
 * depending on the target page and PageResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// Page control for the pre-process step of the job wizard; it reports balloon toggling and
    /// hiding to its container through the two events below.
    /// </summary>
    public class JobPreProcessControl : PageControl
    {
        /// <summary>
        /// Raised by SwitchShowBalloon so the hosting settings control can toggle its own balloons
        /// together with this page's.
        /// </summary>
        public delegate void SwitchShowBalloonJobSettingControlEventHandler(object sender, EventArgs e);
        public event SwitchShowBalloonJobSettingControlEventHandler SwitchShowBalloonJobSettingControl;

        /// <summary>
        /// Raised by HideBalloon after this page has cleared and toggled its own balloon.
        /// </summary>
        public delegate void HideBalloonJobSettingControlEventHandler(object sender, EventArgs e);
        public event HideBalloonJobSettingControlEventHandler HideBalloonJobSettingControl;

        /// <summary>
        /// Used with BeginInvoke in TextValidatingMax so the up/down button states are refreshed
        /// after the current validation event has finished.
        /// </summary>
        private delegate void SetUpDownEnabledDelegate();

        /// <summary>
        /// Dataset returned by PreRoutineFormIF.GetData; it is replaced on every DataToView, and
        /// rows referenced from the ROW column belong to it.
        /// </summary>
        private DataSet m_dataSet;
        /// <summary>
        /// Helper that sorts, moves and swaps rows of the grid through m_viewActionList; it calls
        /// SwapRow when rows move.
        /// </summary>
        private CustomDataGridViewAssist m_gridAssist;
        /// <summary>
        /// Sorted view over m_tableActionList; grid row indexes map to this view, not to the table,
        /// so lookups by grid index must go through it.
        /// </summary>
        private DataView m_viewActionList;
        /// <summary>
        /// One row per action slot, numbered 1..max in ODR; its nine columns must stay in the same
        /// order as the ItemArray literals used in EraseData, ChangeRows and DataToViewAction.
        /// </summary>
        private DataTable m_tableActionList;
        /// <summary>
        /// Set while the code itself moves the current cell or rows, so SelectionChangedGrid skips
        /// recomputing button states mid-move.
        /// </summary>
        private bool m_ignoreSelectionChanged = false;
        /// <summary>
        /// True once the user has changed anything on this page since EnterPage; IsEditing combines
        /// it with wizard-wide and transaction state.
        /// </summary>
        private bool m_editing;

        /// <summary>
        /// The designer controls must exist before Initialize binds columns and builds the local
        /// table.
        /// </summary>
        public JobPreProcessControl()
        {
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Binds each grid column to a local table column by DataPropertyName, which
        /// CellValueNeededActionListDataGridView uses to read values, and hands the grid and view
        /// to the row-move helper.
        /// </summary>
        private void Initialize()
        {
            m_ignoreSelectionChanged = false;
            // Fills the action kind combo column with its selectable items so ACT_TYP_CD codes
            // display as text.
            JobCommon.SetComboActionType(m_columnJobPreProcessActionKind);

            m_actionListDataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            m_actionListDataGridView.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // These names must match the column names added to m_tableActionList below, or the
            // virtual grid shows nothing for that column.
            m_columnJobPreProcessOrder.DataPropertyName = "ODR";
            m_columnJobPreProcessSort.DataPropertyName = "VALID";
            m_columnJobPreProcessActionKind.DataPropertyName = "ACT_TYP_CD";
            m_columnJobPreProcessContent.DataPropertyName = "CONTENT";

            m_tableActionList = new DataTable();
            m_tableActionList.Columns.Add("ODR", typeof(ushort));
            // ROW holds the source DataRow from m_dataSet (or DBNull for an empty slot), linking
            // each slot to the data it edits.
            m_tableActionList.Columns.Add("ROW", typeof(DataRow));
            m_tableActionList.Columns.Add("VALID", typeof(ushort));
            m_tableActionList.Columns.Add("ACT_TYP_CD", typeof(ushort));
            m_tableActionList.Columns.Add("CONTENT", typeof(string));
            m_tableActionList.Columns.Add("JB_ID", typeof(ushort));
            m_tableActionList.Columns.Add("RTN_TYP_CD", typeof(ushort));
            m_tableActionList.Columns.Add("ACT_ID", typeof(ushort));
            m_tableActionList.Columns.Add("DLT_FG", typeof(ushort));

            // The view is created over the table once; later row changes in the table show through
            // it without rebinding.
            m_viewActionList = new DataView(m_tableActionList);
            m_gridAssist = new CustomDataGridViewAssist(m_actionListDataGridView, m_viewActionList);
            m_gridAssist.ColumnOrder = m_columnJobPreProcessOrder;
            // When the helper moves a row, SwapRow exchanges slot contents while each row keeps
            // its own order number.
            m_gridAssist.SwapRow = new CustomDataGridViewAssist.SwapRowHandler(SwapRow);

            // The text length limit for the max field comes from the item definition for
            // PRE-ROUTINE_NUMBER, the same key used by both validators.
            m_maxNumericUpDown.MaxLength = ItemHelper.GetMaxLength("PRE-ROUTINE_NUMBER");

            // Registers the controls this page exposes as fields; the grid is registered with an
            // empty column name, while the max field maps to the pre-routine number column.
            m_control = new List<ControlField>()
            {
                new ControlField(BLColumn.Job.ColumnPreRoutineNumber, m_maxNumericUpDown),
                new ControlField("", m_actionListDataGridView),
            };
        }

        /// <summary>
        /// Applies localized texts to this control and its context menu, then sets the grid's
        /// top-left header text, which is not covered by the generic loader.
        /// </summary>
        public override void LoadResource()
        {
            var resources = Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(resources, this);
            ResourceHelper.LoadResource(resources, this, m_menu);

            m_actionListDataGridView.TopLeftHeaderCell.Value = Resources.JobPreProcessControl_m_actionListDataGridView_TopLeft;
        }

        /// <summary>
        /// Rebuilds the page from scratch each time it is entered: old slots are cleared, the view
        /// is sorted ascending by order so view index matches slot number, and the data is
        /// reloaded; the page starts as not edited.
        /// </summary>
        public override void EnterPage(PageData pageData)
        {
            m_tableActionList.Rows.Clear();
            m_gridAssist.Sort(m_columnJobPreProcessOrder, ListSortDirection.Ascending);

            CreateData();
            DataToView();
            m_editing = false;
        }

        /// <summary>
        /// Adds ten slots with only order, ROW and VALID filled; DataToViewRoutine then trims or
        /// extends them to the stored pre-routine count and EraseData fills the remaining columns.
        /// </summary>
        private void CreateData()
        {
            // サーバ別小区分に持つ処理数は10固定なので、10行分を作成し、後から設定していく
            for (int i = 0; i < 10; i++)
            {
                ushort order = (ushort)(i + 1);

                m_tableActionList.Rows.Add(order, DBNull.Value, (ushort)0);
            }

            // In virtual mode the grid has no binding, so its row count must be set by hand to
            // match the table.
            m_actionListDataGridView.RowCount = m_tableActionList.Rows.Count;
        }

        /// <summary>
        /// Max指定された分の行のActIDを0で初期化する
        /// </summary>
        /// <param name="Rows">行数</param>
        private void EraseData(ushort Rows)
        {
            // Resets the first Rows slots to empty: order i+1, no source row and zero for every
            // code and ID; Rows must not exceed the table's row count.
            for (int i = 0; i < Rows; i++)
            {
                ushort order = (ushort)(i + 1);
                DataRow row = m_tableActionList.Rows[i];
                row.ItemArray = new object[] { order, DBNull.Value, (ushort)0, (ushort)0, string.Empty, (ushort)0, (ushort)0, (ushort)0, (ushort)0 };
            }
        }

        /// <summary>
        /// 指定された行数分に再定義する
        /// </summary>
        /// <param name="rowCount">行</param>
        private void ChangeRows(ushort rowCount)
        {
            // Trims from the end or appends blank slots so the table holds exactly rowCount rows
            // numbered 1..rowCount; for example 10 rows and rowCount 3 removes indexes 9 down to
            // 3.
            int currentRowCount = m_tableActionList.Rows.Count;
            if (currentRowCount > rowCount)
            {
                for (int i = currentRowCount - 1; i >= rowCount; i--)
                {
                    m_tableActionList.Rows.RemoveAt(i);
                }
            }
            else
            {
                for (int i = currentRowCount; i < rowCount; i++)
                {
                    ushort order = (ushort)(i + 1);
                    m_tableActionList.Rows.Add(order, DBNull.Value, (ushort)0, (ushort)0, string.Empty, (ushort)0, (ushort)0, (ushort)0, (ushort)0);
                }
            }

            // Keeps the virtual grid's row count and row headers in step with the resized table.
            m_actionListDataGridView.RowCount = m_tableActionList.Rows.Count;
            SetRowHeaderActionList();
        }

        /// <summary>
        /// Reloads m_dataSet for the current job and refreshes every part of the page; the routine
        /// step must run before the action step, because DataToViewAction parses the max field text
        /// that DataToViewRoutine sets.
        /// </summary>
        private void DataToView()
        {
            // The out parameter replaces m_dataSet, so ROW references held in old slots point into
            // the previous dataset until DataToViewAction overwrites them.
            PreRoutineFormIF.GetData(Infomation.ID, out m_dataSet);
            DataToViewJobInfo();
            DataToViewRoutine();
            DataToViewFailed();
            DataToViewAction();
        }

        /// <summary>
        /// Copies job name and comment into the shared Infomation object only when the job info
        /// table has exactly one row.
        /// </summary>
        private void DataToViewJobInfo()
        {
            DataTable tableJobInfo = m_dataSet.Tables[BLColumn.Job.TableJobInfo];
            if (null != tableJobInfo && 1 == tableJobInfo.Rows.Count)
            {
                DataRow rowJobInfo = tableJobInfo.Rows[0];
                Infomation.JobName = (string)rowJobInfo[BLColumn.Job.ColumnJobName];
                Infomation.Comment = (string)rowJobInfo[BLColumn.Job.ColumnComment];
            }
        }

        /// <summary>
        /// Shows the stored pre-routine count and resizes the slot table to it; nothing changes
        /// when the routine table is missing or has other than one row.
        /// </summary>
        private void DataToViewRoutine()
        {
            DataTable tableJobRoutine = m_dataSet.Tables[BLColumn.Job.TableJobsRoutine];
            if (null != tableJobRoutine && 1 == tableJobRoutine.Rows.Count)
            {
                DataRow rowJobRoutine = tableJobRoutine.Rows[0];
                m_maxNumericUpDown.Text = ((ushort)rowJobRoutine[BLColumn.Job.ColumnPreRoutineNumber]).ToString();
                ChangeRows((ushort)rowJobRoutine[BLColumn.Job.ColumnPreRoutineNumber]);
            }
        }

        /// <summary>
        /// Builds the failure summary text from the behavior and notice codes of the single
        /// pre-process row, if present.
        /// </summary>
        private void DataToViewFailed()
        {
            DataTable tableJobFailedPre = m_dataSet.Tables[BLColumn.Job.TablePreProcess];
            if (null != tableJobFailedPre && 1 == tableJobFailedPre.Rows.Count)
            {
                DataRow rowRoutineFailed = tableJobFailedPre.Rows[0];
                ushort failedBehavior = (ushort)rowRoutineFailed[BLColumn.Job.ColumnPreFailedBehavior];
                ushort failedNotice = (ushort)rowRoutineFailed[BLColumn.Job.ColumnPreFailedNotice];

                CreateActionErrorText(failedBehavior, failedNotice);
            }
        }

        /// <summary>
        /// Clears all slots up to the max, then places each non-deleted action at index order-1; a
        /// stored order must lie between 1 and the current slot count.
        /// </summary>
        private void DataToViewAction()
        {
            EraseData(ushort.Parse(m_maxNumericUpDown.Text));
            DataHelper dataHelper = new DataHelper();

            DataTable blTableAction = m_dataSet.Tables[BLColumn.Job.TableAction];
            if (null != blTableAction)
            {
                foreach (DataRow blRow in blTableAction.Rows)
                {
                    // Actions whose delete flag is nonzero, such as those marked by DoDeleteRow,
                    // are left out, so their slot shows as empty.
                    ushort delFlag = (ushort)blRow[BLColumn.Job.ColumnDelete];
                    if (0 == delFlag)
                    {
                        int order = (ushort)blRow[BLColumn.Action.ColumnOrder] - 1;

                        DataRow row = m_tableActionList.Rows[order];
                        string actionContent = SetContent(blRow, dataHelper);

                        // The order is written back unchanged, VALID becomes 1, and the source row
                        // itself goes into ROW so later deletes and moves can edit it directly.
                        row.ItemArray = new object[] {
                            blRow[BLColumn.Action.ColumnOrder],
                            blRow,
                            (ushort)1,
                            blRow[BLColumn.Job.ColumnActionType],
                            actionContent,
                            blRow[BLColumn.Job.ColumnJobID],
                            blRow[BLColumn.Job.ColumnRoutineType],
                            blRow[BLColumn.Job.ColumnActionID],
                            blRow[BLColumn.Job.ColumnDelete],
                        };
                    }
                }
            }

            SetRowHeaderActionList();
            m_actionListDataGridView.Invalidate();

            // Button states depend on the selection, which the reload may have changed.
            m_editButton.Enabled = CanEditAction();
            m_deleteButton.Enabled = CanDeleteRow();
            m_upButton.Enabled = m_gridAssist.CanUpRow();
            m_downButton.Enabled = m_gridAssist.CanDownRow();
        }

        /// <summary>
        /// Pushes header values back into m_dataSet and hands it to PreRoutineFormIF; action rows
        /// need no copying here because their edits were made on the dataset's own rows through
        /// ROW.
        /// </summary>
        private void ViewToData()
        {
            DataTable tableJobInfo = m_dataSet.Tables[BLColumn.Job.TableJobInfo];
            if (null != tableJobInfo && 1 == tableJobInfo.Rows.Count)
            {
                DataRow rowJobInfo = tableJobInfo.Rows[0];
                rowJobInfo[BLColumn.Job.ColumnJobName] = Infomation.JobName;
                rowJobInfo[BLColumn.Job.ColumnComment] = Infomation.Comment;
            }

            DataTable tableJobRoutine = m_dataSet.Tables[BLColumn.Job.TableJobsRoutine];
            if (null != tableJobRoutine && 1 == tableJobRoutine.Rows.Count)
            {
                DataRow rowJobRoutine = tableJobRoutine.Rows[0];
                // An empty max field leaves the stored pre-routine count unchanged instead of
                // failing to parse.
                if (!string.IsNullOrEmpty(m_maxNumericUpDown.Text))
                {
                    rowJobRoutine[BLColumn.Job.ColumnPreRoutineNumber] = ushort.Parse(m_maxNumericUpDown.Text);
                }
            }

            PreRoutineFormIF.SetData(Infomation.ID, m_dataSet);
        }

        /// <summary>
        /// Builds the read-only failure text; behavior codes 1 to 3 select a resource string, and
        /// any other code returns early, leaving the box's previous text.
        /// </summary>
        private void CreateActionErrorText(ushort failedBehavior, ushort failedNotice)
        {
            string action;
            if (1 == failedBehavior)
            {
                action = Properties.Resources.JobPreProcessControl_preProcessError_Main;
            }
            else if (2 == failedBehavior)
            {
                action = Properties.Resources.JobPreProcessControl_preProcessError_Post;
            }
            else if (3 == failedBehavior)
            {
                action = Properties.Resources.JobPreProcessControl_preProcessError_End;
            }
            else
            {
                return;
            }

            string notice;
            // Notice code 1 selects the "use" text; every other value, including 0, selects the
            // "not use" text.
            if (1 == failedNotice)
            {
                notice = Properties.Resources.JobPreProcessControl_preNotice_Use;
            }
            else
            {
                notice = Properties.Resources.JobPreProcessControl_preNotice_NotUse;
            }

            // Produces text of the form Label: "value", Label: "value", with both labels taken
            // from resources.
            m_actionErrorTextBox.Text = string.Format(
                "{0}: \"{1}\", {2}: \"{3}\"",
                Properties.Resources.JobPreProcessControl_m_actionErrorTextBox_Action,
                action,
                Properties.Resources.JobPreProcessControl_m_actionErrorTextBox_Notice,
                notice);
        }

        /// <summary>
        /// Builds the content column text for action types 2 and 3 from the related tables in
        /// m_dataSet; every other action type gets an empty string.
        /// </summary>
        private string SetContent(DataRow blRow, DataHelper dataHelper)
        {
            string content = string.Empty;
            ushort actionKind = (ushort)blRow[BLColumn.Job.ColumnActionType];

            if (2 == actionKind)
            {
                DataTable blTableExtCom = m_dataSet.Tables[BLColumn.Job.TableExternalCom];
                DataTable blTableExtResult = m_dataSet.Tables[BLColumn.Job.TableExternalResult];
                DataTable blTableExtBase = m_dataSet.Tables[BLColumn.Job.TableExternalBaseline];
                DataTable blTableServerList = m_dataSet.Tables[BLColumn.Job.TableServerNameList];
                content = JobCommon.MakeActionContentExternalCom(blRow, blTableExtCom, blTableExtResult, blTableExtBase, blTableServerList, dataHelper);
            }
            else if (3 == actionKind)
            {
                DataTable blTableOp = m_dataSet.Tables[BLColumn.Job.TableOparations];
                content = JobCommon.MakeActionContentOperation(blRow, blTableOp, dataHelper);
            }

            return content;
        }


        #region // Interface PageControl

        /// <summary>
        /// Pushes the current view into the dataset first so every check and commit sees it; a
        /// non-null pageData means moving to another wizard page, otherwise the wizard is closing
        /// with OK or another result.
        /// </summary>
        public override bool CanLeavePage(PageData pageData)
        {
            bool canLeave = true;
            ViewToData();

            if (null != pageData)
            {
                canLeave = CanLeavePageChange();
            }
            else if (PageResult.OK == PageResult)
            {
                canLeave = CanLeavePageOK();
            }
            else
            {
                canLeave = CanLeavePageCancel();
            }

            return canLeave;
        }

        /// <summary>
        /// Moving between pages only validates the data; on success this page is marked settled and
        /// the settings state is notified so the wizard can update its display.
        /// </summary>
        private bool CanLeavePageChange()
        {
            bool canLeave = true;

            canLeave = CheckData();
            if (canLeave)
            {
                JobPageState currentState = SettingState.GetPageState(JobCommon.JobPage.PreProcess);
                currentState.Settled = true;
                SettingState.NotifyJobSettingStateChange();
            }

            return canLeave;
        }

        /// <summary>
        /// Closing with OK checks the job's status first and its data second, and commits the
        /// dataset only when both pass.
        /// </summary>
        private bool CanLeavePageOK()
        {
            bool canLeave = true;

            canLeave = CheckStatus();
            if (canLeave)
            {
                canLeave = CheckData();
            }

            if (canLeave)
            {
                PreRoutineFormIF.Commit(Infomation.ID, m_dataSet);
            }

            return canLeave;
        }

        /// <summary>
        /// Closing otherwise asks for confirmation only when something was edited; the dialog
        /// defaults to the second button, and only OK proceeds to discard the pending changes.
        /// </summary>
        private bool CanLeavePageCancel()
        {
            bool canLeave = true;

            bool editing = IsEditing();
            if (editing)
            {
                string confirmCancel = Properties.Messages.JobPreProcessControl_ConfirmCancel;
                DialogResult confirm = MessageHelper.ShowConfirm(this, confirmCancel, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (DialogResult.OK != confirm)
                {
                    canLeave = false;
                }
            }

            if (canLeave)
            {
                PreRoutineFormIF.Cancel();
            }

            return canLeave;
        }

        /// <summary>
        /// Runs the checks in order and stops at the first failure, which shows its message; the
        /// max field blocks leaving while its balloon tooltip still holds an error text.
        /// </summary>
        private bool CheckData()
        {
            bool canLeave = true;

            DataSet alertSet;
            if (!PreRoutineFormIF.CheckJobNameDuplicate(out alertSet))
            {
                MessageHelper.ShowError(this, alertSet, Properties.Messages.DefaultToolErrorMsg_0027);
                canLeave = false;
            }
            else if (string.Empty != m_toolTipMax.GetToolTip(m_maxNumericUpDown))
            {
                MessageHelper.ShowError(this, m_toolTipMax.GetToolTip(m_maxNumericUpDown));
                m_maxNumericUpDown.Focus();
                canLeave = false;
            }
            else if (!PreRoutineFormIF.CheckValidTriggerBuffering(Infomation.ID, out alertSet))
            {
                MessageHelper.ShowError(this, alertSet, Properties.Messages.DefaultToolErrorMsg_0040);
                canLeave = false;
            }
            else if (!PreRoutineFormIF.CheckTriggerAccessTypeCode(Infomation.ID, out alertSet))
            {
                MessageHelper.ShowError(this, alertSet, 0, Properties.Messages.DefaultToolErrorMsg_0077);
                canLeave = false;
            }

            if (!canLeave)
            {
                // Moves focus to the field the alert dataset points to, so the user lands on the
                // failing input.
                SetFocus(alertSet);
            }

            return canLeave;
        }

        /// <summary>
        /// Looks at the STATUS_CONTENT rows of the returned alert set; the first failed row whose
        /// status code has a message shows it and blocks leaving, while failed rows with other
        /// codes are skipped and leave canLeave true.
        /// </summary>
        private bool CheckStatus()
        {
            bool canLeave = true;

            DataSet alertSet;
            if (!PreRoutineFormIF.CheckJobStatusInfo(Infomation.ID, out alertSet))
            {
                // The using block disposes the status table once it has been read.
                using (DataTable tableContentJob = alertSet.Tables["STATUS_CONTENT"])
                {
                    foreach (DataRow rowContentJob in tableContentJob.Rows)
                    {
                        if (!((bool)rowContentJob["CHECK_RESULT"]))
                        {
                            if (1 == (ushort)rowContentJob["STATUS_CODE"])    // 稼働中
                            {
                                MessageHelper.ShowError(this, alertSet, Properties.Messages.DefaultToolErrorMsg_0022);
                                canLeave = false;
                                break;
                            }
                            else if (2 == (ushort)rowContentJob["STATUS_CODE"])    // 編集ロック
                            {
                                MessageHelper.ShowError(this, alertSet, Properties.Messages.DefaultToolErrorMsg_0023);
                                canLeave = false;
                                break;
                            }
                            else if (15 == (ushort)rowContentJob["STATUS_CODE"])    // 同名ジョブ稼働中
                            {
                                MessageHelper.ShowError(this, alertSet, string.Empty);
                                canLeave = false;
                                break;
                            }
                            else if (3 == (ushort)rowContentJob["STATUS_CODE"])    // 別originのロック
                            {
                                MessageHelper.ShowError(this, alertSet, Properties.Messages.DefaultToolErrorMsg_0024);
                                canLeave = false;
                                break;
                            }
                            else if (4 == (ushort)rowContentJob["STATUS_CODE"])    // 別OLPからのアクセス
                            {
                                MessageHelper.ShowError(this, alertSet, Properties.Messages.DefaultToolErrorMsg_0025);
                                canLeave = false;
                                break;
                            }
                            else if (5 == (ushort)rowContentJob["STATUS_CODE"])    // 削除
                            {
                                MessageHelper.ShowError(this, alertSet, Properties.Messages.DefaultToolErrorMsg_0021);
                                canLeave = false;
                                break;
                            }
                            else if (6 == (ushort)rowContentJob["STATUS_CODE"])    // パージ
                            {
                                MessageHelper.ShowError(this, alertSet, Properties.Messages.DefaultToolErrorMsg_0026);
                                canLeave = false;
                                break;
                            }
                        }
                    }
                }
            }

            return canLeave;
        }

        public override void LeavePage(PageData pageData)
        {
        }

        /// <summary>
        /// Uses non-short-circuit |, so all three parts are evaluated on each call, including the
        /// transaction data query.
        /// </summary>
        public override bool IsEditing()
        {
            return m_editing
                | Infomation.IsEditingWizard
                | PreRoutineFormIF.IsUpdatedTransactionData();
        }

        #endregion // Interface PageControl

        #region // dataGridVIewEvent

        private void ClickEditButton(object sender, EventArgs e)
        {
            HideBalloon();
            EditAction();
        }
        /// <summary>
        /// Editing needs exactly one selected row; otherwise the request is ignored without a
        /// message.
        /// </summary>
        private void EditAction()
        {
            bool canEdit = CanEditAction();
            if (canEdit)
            {
                DoEditAction();
            }
        }
        private bool CanEditAction()
        {
            bool canEdit = true;

            if (1 != m_actionListDataGridView.SelectedRows.Count)
            {
                canEdit = false;
            }

            return canEdit;
        }
        /// <summary>
        /// Opens the action editor for the selected slot, using the view row under the grid index;
        /// when it reports a change the page reloads, reselects the same order number and marks
        /// itself edited.
        /// </summary>
        private bool DoEditAction()
        {
            DataGridViewRow rowGrid = m_actionListDataGridView.SelectedRows[0];
            DataRowView rowview = m_viewActionList[rowGrid.Index];
            DataRow rowData = rowview.Row;
            ushort order = (ushort)rowData[BLColumn.Action.ColumnOrder];
            ushort actionId = (ushort)rowData[BLColumn.Job.ColumnActionID];
            ushort actionType = (ushort)rowData[BLColumn.Job.ColumnActionType];
            ActionPredefinedInfo predefinedInfo = Infomation.PredefInfo;
            ActionEditor editor = new ActionEditor(this);
            bool change = editor.Edit(Infomation.ID, 1, order, actionId, actionType, predefinedInfo);
            if (change)
            {
                // The reload rebuilds every slot, so the selection is restored by order number
                // rather than by the old grid index.
                DataToView();
                ChangeCurrentCell(order);
                OnStatusChanged(EventArgs.Empty);
                m_editing = true;
            }

            return change;
        }
        /// <summary>
        /// Finds the grid row whose order cell equals order and makes it current, keeping the
        /// current column when there is one and using the action kind column otherwise; order 0 is
        /// ignored.
        /// </summary>
        private void ChangeCurrentCell(ushort order)
        {
            if (0 >= order)
            {
                return;
            }

            foreach (DataGridViewRow rowGrid in m_actionListDataGridView.Rows)
            {
                DataGridViewCell cell = rowGrid.Cells[m_columnJobPreProcessOrder.Index];
                if ((ushort)cell.Value == order)
                {
                    DataGridViewCell current = m_actionListDataGridView.CurrentCell;
                    int column = m_columnJobPreProcessActionKind.Index;
                    if (null != current)
                    {
                        column = current.ColumnIndex;
                    }

                    // The current cell is cleared and then set with selection events muted, so
                    // SelectionChangedGrid does not react to the intermediate null.
                    m_ignoreSelectionChanged = true;
                    m_actionListDataGridView.CurrentCell = null;
                    m_actionListDataGridView.CurrentCell = m_actionListDataGridView[column, rowGrid.Index];
                    m_ignoreSelectionChanged = false;

                    break;
                }
            }
        }

        private void ClickDeleteButton(object sender, EventArgs e)
        {
            DeleteRow();
        }
        /// <summary>
        /// Delete works on every selected row at once, after closing balloons and asking for
        /// confirmation.
        /// </summary>
        private void DeleteRow()
        {
            SwitchShowBalloon();

            bool canDelete = CanDeleteRow();
            if (canDelete)
            {
                List<DataRow> deletingRows;
                bool change = PrepareDeleteRow(out deletingRows);
                if (change)
                {
                    DoDeleteRow(deletingRows, true);
                }
            }
        }

        /// <summary>
        /// Only requires a row and a selected cell; empty slots are filtered later by
        /// PrepareDeleteRow.
        /// </summary>
        private bool CanDeleteRow()
        {
            bool canDelete = true;

            if (m_actionListDataGridView.Rows.Count < 1
                || m_actionListDataGridView.SelectedCells.Count < 1)
            {
                canDelete = false;
            }

            return canDelete;
        }

        /// <summary>
        /// Collects distinct selected row indexes in ascending order, because full-row selection
        /// yields several cells per row, and keeps only slots that hold an action (ACT_ID above 0);
        /// returns false when none remain.
        /// </summary>
        private bool PrepareDeleteRow(out List<DataRow> deletingRows)
        {
            deletingRows = new List<DataRow>();

            SortedSet<int> rowIndexes = new SortedSet<int>();
            foreach (DataGridViewCell cell in m_actionListDataGridView.SelectedCells)
            {
                rowIndexes.Add(cell.RowIndex);
            }

            foreach (int rowIndex in rowIndexes)
            {
                DataRowView rowview = m_viewActionList[rowIndex];
                DataRow rowData = rowview.Row;
                ushort id = (ushort)rowData[BLColumn.Job.ColumnActionID];
                if (0 >= id)
                {
                    continue;
                }

                HideBalloon();

                deletingRows.Add(rowData);
            }

            return deletingRows.Count > 0;
        }

        /// <summary>
        /// Marks each chosen slot's source row as deleted, then pushes and reloads so the slot
        /// shows as empty; with confirm set, anything other than OK cancels the delete.
        /// </summary>
        private void DoDeleteRow(List<DataRow> deletingRows, bool confirm)
        {
            bool canDelete = true;
            if (confirm)
            {
                string confirmDelete = Properties.Messages.JobPreProcessControl_ConfirmDelete;
                DialogResult confirmResult = MessageHelper.ShowConfirm(this, confirmDelete, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (DialogResult.OK != confirmResult)
                {
                    canDelete = false;
                }
            }

            if (canDelete)
            {
                foreach (DataRow rowView in deletingRows)
                {
                    // Items in deletingRows are slot rows of m_tableActionList; the dataset row to
                    // flag is the one stored in their ROW column.
                    DataRow rowData = (DataRow)rowView["ROW"];
                    rowData[BLColumn.Job.ColumnDelete] = (decimal)1;
                }

                ViewToData();
                DataToView();
                OnStatusChanged(EventArgs.Empty);
                m_editing = true;
            }
        }

        /// <summary>
        /// Exchanges slot contents while each row keeps its own order in column 0; for example,
        /// slot 2 holding action A and slot 3 holding action B end up as slot 2 with B and slot 3
        /// with A.
        /// </summary>
        private void SwapRow(DataRow row1, DataRow row2)
        {
            object[] row1Data = (object[])row2.ItemArray.Clone();
            object[] row2Data = (object[])row1.ItemArray.Clone();

            row1Data[0] = row1.ItemArray[0];
            row2Data[0] = row2.ItemArray[0];

            row1.ItemArray = row1Data;
            row2.ItemArray = row2Data;
        }

        /// <summary>
        /// The row move runs with selection events muted; SetUpDownData then writes the new order
        /// numbers into the dataset before the buttons are re-evaluated.
        /// </summary>
        private void ClickUpButton(object sender, EventArgs e)
        {
            SwitchShowBalloon();

            m_ignoreSelectionChanged = true;
            m_gridAssist.UpRow();
            m_ignoreSelectionChanged = false;

            SetUpDownData();

            m_editButton.Enabled = CanEditAction();
            m_deleteButton.Enabled = CanDeleteRow();
            m_upButton.Enabled = m_gridAssist.CanUpRow();
            m_downButton.Enabled = m_gridAssist.CanDownRow();
        }

        private void ClickDownButton(object sender, EventArgs e)
        {
            SwitchShowBalloon();

            m_ignoreSelectionChanged = true;
            m_gridAssist.DownRow();
            m_ignoreSelectionChanged = false;

            SetUpDownData();

            m_editButton.Enabled = CanEditAction();
            m_deleteButton.Enabled = CanDeleteRow();
            m_upButton.Enabled = m_gridAssist.CanUpRow();
            m_downButton.Enabled = m_gridAssist.CanDownRow();
        }

        /// <summary>
        /// After a swap the slot order and its source row's order no longer match, so each filled
        /// slot copies its ODR into its source row before the dataset is pushed.
        /// </summary>
        private void SetUpDownData()
        {
            foreach (DataRow row1 in m_tableActionList.Rows)
            {
                if (DBNull.Value != row1["ROW"])
                {
                    DataRow row2 = (DataRow)row1["ROW"];
                    row2[BLColumn.Action.ColumnOrder] = row1["ODR"];
                }
            }

            ViewToData();
            m_editing = true;
        }

        /// <summary>
        /// Supplies values for the virtual grid by reading the view row at the requested index
        /// through the column's DataPropertyName; indexes past the view's end get no value.
        /// </summary>
        private void CellValueNeededActionListDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < m_viewActionList.Count)
            {
                DataRowView rowview = m_viewActionList[e.RowIndex];
                DataRow row = rowview.Row;

                e.Value = row[m_actionListDataGridView.Columns[e.ColumnIndex].DataPropertyName];
            }
        }

        /// <summary>
        /// Row headers show the hidden order column's value right-aligned in four characters, for
        /// example 3 becomes "   3".
        /// </summary>
        private void SetRowHeaderActionList()
        {
            for (int i = 0; i < m_actionListDataGridView.Rows.Count; i++)
            {
                m_actionListDataGridView.Rows[i].HeaderCell.Value = string.Format("{0,4}", m_actionListDataGridView.Rows[i].Cells[0].Value);
            }
        }

        /// <summary>
        /// Ignored while code moves rows or the current cell, so button states are only recomputed
        /// after real user selection changes.
        /// </summary>
        private void SelectionChangedGrid(object sender, EventArgs e)
        {
            if (!m_ignoreSelectionChanged)
            {
                m_upButton.Enabled = m_gridAssist.CanUpRow();
                m_downButton.Enabled = m_gridAssist.CanDownRow();
                m_editButton.Enabled = CanEditAction();
                m_deleteButton.Enabled = CanDeleteRow();
            }
        }

        /// <summary>
        /// The Delete key deletes the selected slots and the Return key edits the selected slot,
        /// matching the buttons.
        /// </summary>
        private void KeyDownGrid(object sender, KeyEventArgs e)
        {
            if (Keys.Delete == e.KeyCode)
            {
                DeleteRow();
            }
            else if (Keys.Return == e.KeyCode)
            {
                EditAction();
            }
        }

        /// <summary>
        /// A right-click on an unselected cell makes it current first, so the context menu acts on
        /// the clicked row.
        /// </summary>
        private void CellMouseDownGrid(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (MouseButtons.Right == e.Button
                && e.ColumnIndex >= 0
                && e.RowIndex >= 0
                && !m_actionListDataGridView.Rows[e.RowIndex].Selected)
            {
                m_actionListDataGridView.CurrentCell = m_actionListDataGridView[e.ColumnIndex, e.RowIndex];
            }
        }

        /// <summary>
        /// Double-click edits only when the clicked row is already selected and is not a header
        /// cell.
        /// </summary>
        private void CellMouseDoubleClickGrid(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (MouseButtons.Left == e.Button
                && e.ColumnIndex >= 0
                && e.RowIndex >= 0
                && m_actionListDataGridView.Rows[e.RowIndex].Selected)
            {
                EditAction();
            }
        }

        /// <summary>
        /// The context menu is offered only for data rows, not for the column header row (index
        /// -1).
        /// </summary>
        private void CellContextMenuStripNeededGrid(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                e.ContextMenuStrip = m_menu;
            }
        }

        /// <summary>
        /// Menu items take the same enabled state as the matching buttons each time the menu opens.
        /// </summary>
        private void OpeningMenu(object sender, CancelEventArgs e)
        {
            m_menuEdit.Enabled = CanEditAction();
            m_menuDelete.Enabled = CanDeleteRow();
        }

        #endregion // dataGridVIewEvent

        /// <summary>
        /// The failure settings dialog reads the dataset by job ID, so the current view is pushed
        /// first; the page is reloaded and marked edited only when the dialog ends with OK.
        /// </summary>
        private void ClickPreProcessErrorChangeButton(object sender, EventArgs e)
        {
            HideBalloon();
            ViewToData();

            using (JobPreProcessErrorForm dlg = new JobPreProcessErrorForm())
            {
                dlg.ID = Infomation.ID;
                DialogResult result = dlg.ShowDialogEx(this);
                if (DialogResult.OK == result)
                {
                    DataToView();
                    OnStatusChanged(EventArgs.Empty);
                    m_editing = true;
                }
            }
        }


        #region validate

        /// <summary>
        /// Maxの入力前チェックを行います。(半角数字)
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void TextChangingMax(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            // Rejects a keystroke that would make the text invalid for the PRE-ROUTINE_NUMBER item
            // by cancelling it.
            bool change = ItemHelper.CheckEditing("PRE-ROUTINE_NUMBER", e.NextText);
            if (!change)
            {
                e.Cancel = true;
            }
        }


        /// <summary>
        /// Maxの入力後チェックを行います。(入力範囲チェック)
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void TextValidatingMax(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            // An empty previous or next text counts as 0.
            ushort prevMax = 0;
            if (string.Empty != e.PrevText)
            {
                prevMax = ushort.Parse(e.PrevText);
            }

            ushort nextMax = 0;
            if (string.Empty != e.NextText)
            {
                nextMax = ushort.Parse(e.NextText);
            }

            bool change = true;
            // Raising the max fails when pre and post counts together would exceed 10; for example
            // a post count of 4 and a new max of 7 gives 11 and is rejected.
            if (prevMax < nextMax)
            {
                ushort postProcessNum = GetPostProcessNum();

                ushort targetValue = (ushort)(postProcessNum + (nextMax));

                if (10 < targetValue)
                {
                    change = false;
                }

                if (!change)
                {
                    using (DataSet alertSet = MessageHelper.MakeErrorSet(20843, 0, new object[0]))
                    {
                        MessageHelper.ShowError(this, alertSet, string.Empty);
                    }
                }
            }
            else if (prevMax > nextMax)
            {
                ushort lastValidOrder = GetLastValidOrder();
                ushort targetValue = nextMax;

                if (lastValidOrder > targetValue)
                {
                    string message = string.Format(
                        Properties.Messages.JobPreProcessControl_CannotChange_MaxAction,
                        nextMax + 1);
                    MessageHelper.ShowError(this, message);
                    change = false;
                }
            }

            // On success the new count is stored and the slots are rebuilt; the up/down states are
            // deferred with BeginInvoke until after the event returns.
            if (change)
            {
                m_maxNumericUpDown.Text = nextMax.ToString();
                ViewToData();
                DataToView();
                this.BeginInvoke(new SetUpDownEnabledDelegate(SetUpDownEnabled));
            }
            else
            {
                e.Cancel = true;
                return;
            }

            // メッセージ表示
            bool editeable = ItemHelper.CheckEdited("PRE-ROUTINE_NUMBER", e.NextText);
            // Even a value the item definition accepts shows an error balloon when it is 0, since
            // no slot rows would exist.
            if (editeable)
            {
                if (1 > nextMax)
                {
                    // 0(行作成されないので、表示させてあげる)
                    editeable = false;
                }
            }

            // The balloon text stays on the tooltip and makes CheckData refuse to leave the page;
            // clearing the tooltip text removes that block.
            if (!editeable)
            {
                using (DataSet alertSet = MessageHelper.MakeErrorSet(22032, 0, new object[0]))
                {
                    string title = Properties.Resources.JobPreProcessControl_m_toolTipMax_Title;
                    MessageHelper.SetBalloon(m_maxNumericUpDown, m_toolTipMax, alertSet, title);
                }
            }
            else
            {
                m_toolTipMax.SetToolTip(m_maxNumericUpDown, string.Empty);
            }

            // Normalizes the shown text to its numeric form, for example "05" becomes "5".
            if (string.Empty != e.NextText)
            {
                ((CustomTextBox)sender).Text = ushort.Parse(e.NextText).ToString();
            }
            else
            {
                ((CustomTextBox)sender).Text = string.Empty;
            }

            m_editing = true;
        }

        private void SetUpDownEnabled()
        {
            m_upButton.Enabled = m_gridAssist.CanUpRow();
            m_downButton.Enabled = m_gridAssist.CanDownRow();
        }

        /// <summary>
        /// Returns the post-routine count from the single routine row, or 0 when the table is
        /// missing or has other than one row.
        /// </summary>
        private ushort GetPostProcessNum()
        {
            ushort value = 0;
            DataTable tableJobRoutine = m_dataSet.Tables[BLColumn.Job.TableJobsRoutine];
            if (null != tableJobRoutine && 1 == tableJobRoutine.Rows.Count)
            {
                DataRow rowJobRoutine = tableJobRoutine.Rows[0];
                value = (ushort)rowJobRoutine[BLColumn.Job.ColumnPostRoutineNumber];
            }

            return value;
        }

        /// <summary>
        /// Scans from the last slot upward and returns the order of the last slot holding an
        /// action, or 0 when every slot is empty.
        /// </summary>
        private ushort GetLastValidOrder()
        {
            ushort maxOrder = 0;
            for (int i = m_tableActionList.Rows.Count - 1; i >= 0; i--)
            {
                DataRow row = m_tableActionList.Rows[i];

                if (0 < (ushort)row["ACT_ID"])
                {
                    maxOrder = (ushort)row["ODR"];
                    break;
                }
            }

            return maxOrder;
        }

        #endregion // Validate


        #region // Property
        public JobInfomation Infomation { get; set; }

        /// <summary>
        /// Write-only; each assignment appends the given fields to those registered in Initialize
        /// rather than replacing them.
        /// </summary>
        public List<ControlField> ControlField
        {
            set
            {
                m_control.AddRange(value);
            }
        }

        /// <summary>
        /// Only this page reads it, to mark the pre-process page settled in CanLeavePageChange.
        /// </summary>
        public JobSettingState SettingState { private get; set; }
        #endregion // Property


        #region // Notice Ballon

        /// <summary>
        /// Toggles this page's max balloon and then raises the switch event so the container
        /// toggles its balloons too.
        /// </summary>
        public override void SwitchShowBalloon()
        {
            MessageHelper.SwitchShowBalloon(m_maxNumericUpDown, m_toolTipMax);

            EventArgs eParam = new EventArgs();

            SwitchShowBalloonJobSettingControl(this, eParam);
        }

        /// <summary>
        /// Toggles only this page's balloon, without notifying the container.
        /// </summary>
        public void SwitchShowBalloonThis()
        {
            MessageHelper.SwitchShowBalloon(m_maxNumericUpDown, m_toolTipMax);
        }

        /// <summary>
        /// The tooltip Tag is set to false before the shared toggle runs; this call therefore
        /// raises both the switch and the hide events to the container.
        /// </summary>
        public override void HideBalloon()
        {
            m_toolTipMax.Tag = false;

            SwitchShowBalloon();

            EventArgs eParam = new EventArgs();

            HideBalloonJobSettingControl(this, eParam);
        }

        #endregion // Notice Ballon

        #region // designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; the grid runs in virtual mode, which is why CellValueNeeded supplies
        /// every cell, and its order and sort columns are hidden; the context menu items reuse the
        /// Edit and Delete button handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_preProcessOutline = new Label();
            this.m_editButton = new Button();
            this.m_deleteButton = new Button();
            this.m_preProcessLimit = new Label();
            this.m_max = new Label();
            this.m_piece = new Label();
            this.m_upButton = new Button();
            this.m_downButton = new Button();
            this.m_actionError = new Label();
            this.m_changeButton = new Button();
            this.m_actionListDataGridView = new CustomDataGridView();
            this.m_columnJobPreProcessOrder = new DataGridViewTextBoxColumn();
            this.m_columnJobPreProcessSort = new DataGridViewTextBoxColumn();
            this.m_columnJobPreProcessActionKind = new DataGridViewComboBoxColumn();
            this.m_columnJobPreProcessContent = new DataGridViewTextBoxColumn();
            this.m_maxNumericUpDown = new CustomTextBox();
            this.m_actionErrorTextBox = new CustomTextBox();
            this.m_preProcessTitle = new GroupTitleLabel();
            this.m_preProcessErrorSettingTitle = new GroupTitleLabel();
            this.m_menu = new ContextMenuStrip(this.components);
            this.m_menuEdit = new ToolStripMenuItem();
            this.m_menuDelete = new ToolStripMenuItem();
            this.m_toolTipMax = new ToolTip(this.components);
            ((ISupportInitialize)(this.m_actionListDataGridView)).BeginInit();
            this.m_menu.SuspendLayout();
            this.SuspendLayout();
            //
            // m_preProcessOutline
            //
            this.m_preProcessOutline.Location = new Point(10, 30);
            this.m_preProcessOutline.Name = "m_preProcessOutline";
            this.m_preProcessOutline.Size = new Size(810, 30);
            this.m_preProcessOutline.TabIndex = 0;
            this.m_preProcessOutline.Text = "PreProcessOutline";
            //
            // m_editButton
            //
            this.m_editButton.Location = new Point(60, 310);
            this.m_editButton.Name = "m_editButton";
            this.m_editButton.Size = new Size(100, 40);
            this.m_editButton.TabIndex = 2;
            this.m_editButton.Text = "Edit";
            this.m_editButton.UseVisualStyleBackColor = true;
            this.m_editButton.Click += new EventHandler(this.ClickEditButton);
            //
            // m_deleteButton
            //
            this.m_deleteButton.Location = new Point(170, 310);
            this.m_deleteButton.Name = "m_deleteButton";
            this.m_deleteButton.Size = new Size(100, 40);
            this.m_deleteButton.TabIndex = 3;
            this.m_deleteButton.Text = "Delete";
            this.m_deleteButton.UseVisualStyleBackColor = true;
            this.m_deleteButton.Click += new EventHandler(this.ClickDeleteButton);
            //
            // m_preProcessLimit
            //
            this.m_preProcessLimit.Location = new Point(350, 320);
            this.m_preProcessLimit.Name = "m_preProcessLimit";
            this.m_preProcessLimit.Size = new Size(130, 24);
            this.m_preProcessLimit.TabIndex = 0;
            this.m_preProcessLimit.Text = "PreProcessLimit";
            this.m_preProcessLimit.TextAlign = ContentAlignment.MiddleLeft;
            //
            // m_max
            //
            this.m_max.AutoSize = true;
            this.m_max.Location = new Point(480, 326);
            this.m_max.Name = "m_max";
            this.m_max.Size = new Size(26, 12);
            this.m_max.TabIndex = 0;
            this.m_max.Text = "Max";
            //
            // m_piece
            //
            this.m_piece.AutoSize = true;
            this.m_piece.Location = new Point(580, 326);
            this.m_piece.Name = "m_piece";
            this.m_piece.Size = new Size(33, 12);
            this.m_piece.TabIndex = 0;
            this.m_piece.Text = "Piece";
            //
            // m_upButton
            //
            this.m_upButton.Image = Properties.Icons.ArrowUp_32;
            this.m_upButton.Location = new Point(680, 310);
            this.m_upButton.Name = "m_upButton";
            this.m_upButton.Size = new Size(40, 40);
            this.m_upButton.TabIndex = 5;
            this.m_upButton.UseVisualStyleBackColor = true;
            this.m_upButton.Click += new EventHandler(this.ClickUpButton);
            //
            // m_downButton
            //
            this.m_downButton.Image = Properties.Icons.ArrowDown_32;
            this.m_downButton.Location = new Point(730, 310);
            this.m_downButton.Name = "m_downButton";
            this.m_downButton.Size = new Size(40, 40);
            this.m_downButton.TabIndex = 6;
            this.m_downButton.UseVisualStyleBackColor = true;
            this.m_downButton.Click += new EventHandler(this.ClickDownButton);
            //
            // m_actionError
            //
            this.m_actionError.Location = new Point(20, 404);
            this.m_actionError.Name = "m_actionError";
            this.m_actionError.Size = new Size(90, 24);
            this.m_actionError.TabIndex = 0;
            this.m_actionError.Text = "ActionError";
            //
            // m_changeButton
            //
            this.m_changeButton.Location = new Point(380, 399);
            this.m_changeButton.Name = "m_changeButton";
            this.m_changeButton.Size = new Size(60, 20);
            this.m_changeButton.TabIndex = 8;
            this.m_changeButton.Text = "Change";
            this.m_changeButton.UseVisualStyleBackColor = true;
            this.m_changeButton.Click += new EventHandler(this.ClickPreProcessErrorChangeButton);
            //
            // m_actionListDataGridView
            //
            this.m_actionListDataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_actionListDataGridView.ColumnHeadersHeight = 20;
            this.m_actionListDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_actionListDataGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.m_columnJobPreProcessOrder,
                this.m_columnJobPreProcessSort,
                this.m_columnJobPreProcessActionKind,
                this.m_columnJobPreProcessContent});
            this.m_actionListDataGridView.Location = new Point(60, 75);
            this.m_actionListDataGridView.Name = "m_actionListDataGridView";
            this.m_actionListDataGridView.ReadOnly = true;
            this.m_actionListDataGridView.RowHeadersWidth = 60;
            this.m_actionListDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_actionListDataGridView.RowTemplate.Height = 20;
            this.m_actionListDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_actionListDataGridView.Size = new Size(710, 222);
            this.m_actionListDataGridView.TabIndex = 1;
            this.m_actionListDataGridView.VirtualMode = true;
            this.m_actionListDataGridView.CellContextMenuStripNeeded += new DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGrid);
            this.m_actionListDataGridView.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.CellMouseDoubleClickGrid);
            this.m_actionListDataGridView.CellMouseDown += new DataGridViewCellMouseEventHandler(this.CellMouseDownGrid);
            this.m_actionListDataGridView.CellValueNeeded += new DataGridViewCellValueEventHandler(this.CellValueNeededActionListDataGridView);
            this.m_actionListDataGridView.SelectionChanged += new EventHandler(this.SelectionChangedGrid);
            this.m_actionListDataGridView.KeyDown += new KeyEventHandler(this.KeyDownGrid);
            //
            // m_columnJobPreProcessOrder
            //
            this.m_columnJobPreProcessOrder.Frozen = true;
            this.m_columnJobPreProcessOrder.HeaderText = "XX";
            this.m_columnJobPreProcessOrder.Name = "m_columnJobPreProcessOrder";
            this.m_columnJobPreProcessOrder.ReadOnly = true;
            this.m_columnJobPreProcessOrder.Visible = false;
            //
            // m_columnJobPreProcessSort
            //
            this.m_columnJobPreProcessSort.Frozen = true;
            this.m_columnJobPreProcessSort.HeaderText = "Sort";
            this.m_columnJobPreProcessSort.Name = "m_columnJobPreProcessSort";
            this.m_columnJobPreProcessSort.ReadOnly = true;
            this.m_columnJobPreProcessSort.Visible = false;
            //
            // m_columnJobPreProcessActionKind
            //
            this.m_columnJobPreProcessActionKind.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnJobPreProcessActionKind.HeaderText = "ActionKind";
            this.m_columnJobPreProcessActionKind.Name = "m_columnJobPreProcessActionKind";
            this.m_columnJobPreProcessActionKind.ReadOnly = true;
            this.m_columnJobPreProcessActionKind.Resizable = DataGridViewTriState.True;
            this.m_columnJobPreProcessActionKind.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.m_columnJobPreProcessActionKind.Width = 200;
            //
            // m_columnJobPreProcessContent
            //
            this.m_columnJobPreProcessContent.HeaderText = "Content";
            this.m_columnJobPreProcessContent.Name = "m_columnJobPreProcessContent";
            this.m_columnJobPreProcessContent.ReadOnly = true;
            this.m_columnJobPreProcessContent.Resizable = DataGridViewTriState.True;
            this.m_columnJobPreProcessContent.SortMode = DataGridViewColumnSortMode.Programmatic;
            this.m_columnJobPreProcessContent.Width = 448;
            //
            // m_maxNumericUpDown
            //
            this.m_maxNumericUpDown.Location = new Point(532, 323);
            this.m_maxNumericUpDown.Name = "m_maxNumericUpDown";
            this.m_maxNumericUpDown.Size = new Size(42, 19);
            this.m_maxNumericUpDown.TabIndex = 4;
            this.m_maxNumericUpDown.TextChanging += new CustomTextBox.TextChangingEventHandler(this.TextChangingMax);
            this.m_maxNumericUpDown.TextValidating += new CustomTextBox.TextValidatingEventHandler(this.TextValidatingMax);
            //
            // m_actionErrorTextBox
            //
            this.m_actionErrorTextBox.Location = new Point(100, 400);
            this.m_actionErrorTextBox.Multiline = true;
            this.m_actionErrorTextBox.Name = "m_actionErrorTextBox";
            this.m_actionErrorTextBox.ReadOnly = true;
            this.m_actionErrorTextBox.Size = new Size(275, 30);
            this.m_actionErrorTextBox.TabIndex = 7;
            //
            // m_preProcessTitle
            //
            this.m_preProcessTitle.GroupTitleKind = GroupTitleKind.Necessary;
            this.m_preProcessTitle.Location = new Point(10, 0);
            this.m_preProcessTitle.Name = "m_preProcessTitle";
            this.m_preProcessTitle.Size = new Size(810, 20);
            this.m_preProcessTitle.TabIndex = 0;
            this.m_preProcessTitle.Text = "PreProcess";
            this.m_preProcessTitle.TextAlign = ContentAlignment.MiddleLeft;
            //
            // m_preProcessErrorSettingTitle
            //
            this.m_preProcessErrorSettingTitle.GroupTitleKind = GroupTitleKind.Optional;
            this.m_preProcessErrorSettingTitle.Location = new Point(10, 370);
            this.m_preProcessErrorSettingTitle.Name = "m_preProcessErrorSettingTitle";
            this.m_preProcessErrorSettingTitle.Size = new Size(810, 20);
            this.m_preProcessErrorSettingTitle.TabIndex = 0;
            this.m_preProcessErrorSettingTitle.Text = "PreProcessErrorSetting";
            this.m_preProcessErrorSettingTitle.TextAlign = ContentAlignment.MiddleLeft;
            //
            // m_menu
            //
            this.m_menu.Items.AddRange(new ToolStripItem[] {
                this.m_menuEdit,
                this.m_menuDelete});
            this.m_menu.Name = "m_menu";
            this.m_menu.Size = new Size(69, 48);
            this.m_menu.Opening += new CancelEventHandler(this.OpeningMenu);
            //
            // m_menuEdit
            //
            this.m_menuEdit.Name = "m_menuEdit";
            this.m_menuEdit.Size = new Size(68, 22);
            this.m_menuEdit.Click += new EventHandler(this.ClickEditButton);
            //
            // m_menuDelete
            //
            this.m_menuDelete.Name = "m_menuDelete";
            this.m_menuDelete.Size = new Size(68, 22);
            this.m_menuDelete.Click += new EventHandler(this.ClickDeleteButton);
            //
            // m_toolTipMax
            //
            this.m_toolTipMax.BackColor = SystemColors.GradientInactiveCaption;
            this.m_toolTipMax.IsBalloon = true;
            this.m_toolTipMax.ToolTipIcon = ToolTipIcon.Error;
            //
            // JobPreProcessControl
            //
            this.Controls.Add(this.m_preProcessErrorSettingTitle);
            this.Controls.Add(this.m_preProcessTitle);
            this.Controls.Add(this.m_actionErrorTextBox);
            this.Controls.Add(this.m_maxNumericUpDown);
            this.Controls.Add(this.m_actionListDataGridView);
            this.Controls.Add(this.m_changeButton);
            this.Controls.Add(this.m_actionError);
            this.Controls.Add(this.m_downButton);
            this.Controls.Add(this.m_upButton);
            this.Controls.Add(this.m_piece);
            this.Controls.Add(this.m_max);
            this.Controls.Add(this.m_preProcessLimit);
            this.Controls.Add(this.m_deleteButton);
            this.Controls.Add(this.m_editButton);
            this.Controls.Add(this.m_preProcessOutline);
            this.Name = "JobPreProcessControl";
            this.Size = new Size(830, 480);
            ((ISupportInitialize)(this.m_actionListDataGridView)).EndInit();
            this.m_menu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion // designer

        #region // component
        private IContainer components = null;
        private Label m_preProcessOutline;
        private Button m_editButton;
        private Button m_deleteButton;
        private Label m_preProcessLimit;
        private Label m_max;
        private Label m_piece;
        private Button m_upButton;
        private Button m_downButton;
        private Label m_actionError;
        private Button m_changeButton;
        private CustomDataGridView m_actionListDataGridView;
        /// <summary>
        /// Text box holding the maximum number of pre-process slots; its two validators keep the
        /// slot table sized to its value.
        /// </summary>
        private CustomTextBox m_maxNumericUpDown;
        private CustomTextBox m_actionErrorTextBox;
        private DataGridViewTextBoxColumn m_columnJobPreProcessOrder;
        private DataGridViewTextBoxColumn m_columnJobPreProcessSort;
        private DataGridViewComboBoxColumn m_columnJobPreProcessActionKind;
        private DataGridViewTextBoxColumn m_columnJobPreProcessContent;
        private ContextMenuStrip m_menu;
        private ToolStripMenuItem m_menuEdit;
        private ToolStripMenuItem m_menuDelete;
        private GroupTitleLabel m_preProcessTitle;
        private GroupTitleLabel m_preProcessErrorSettingTitle;
        /// <summary>
        /// Error balloon for the max field; its non-empty text is read by CheckData as a pending
        /// input error.
        /// </summary>
        private ToolTip m_toolTipMax;
        #endregion // component
    }
}
