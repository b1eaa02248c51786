using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// Representation of the diagnostic form/page [DBBuf].
    /// </summary>
    public partial class DiagnoseDBBufControl : DiagnosePage
    {
        /// <summary>
        /// Storing DBBuf diagnosis data.
        /// </summary>
        private DataSet m_dataSet;

        /// <summary>
        /// A data table for storing DBBuf's state.
        /// </summary>
        private DataTable m_tableDBBufState;

        /// <summary>
        /// View of m_tableDBBufState.
        /// </summary>
        private DataView m_viewDBBufState;

        /// <summary>
        /// Conversion between DBBufID and its name.
        /// </summary>
        private Dictionary<ushort, string> m_dbBufferName;
        /// <summary>
        /// DBBufID with valid data.
        /// </summary>
        private HashSet<ushort> m_dbBufferValid;
        /// <summary>
        /// Currently displayed DBBufID.
        /// </summary>
        private ushort m_currentTargetID;
    
        /// <summary>
        /// Initialize
        /// </summary>
        public DiagnoseDBBufControl()
        {
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// Initialization process
        /// </summary>
        private void Initialize()
        {
            AcceptButton = m_closeButton;
            CancelButton = m_closeButton;

            DiagnoseCommon.SetComboDBBufferTarget(m_comboTarget);
            
            m_dbBufStateDataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
            m_dbBufStateDataGridView.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            m_dbBufStateDataGridView.RowHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            m_dbBufStateDataGridView2.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            m_dbBufStateDataGridView2.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            m_dbBufStateDataGridView2.RowHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            m_columnWarning.DataPropertyName = "WARNING";
            m_columnNowBuf.DataPropertyName = "CURRENT_NUM";
            m_columnMaxBuf.DataPropertyName = "MAX_NUM";
            m_columnCurrentUseBuf.DataPropertyName = "CURRENT_RATE";
            m_columnUseMaxBuf.DataPropertyName = "MAX_RATE";
            m_columnResendingStatus.DataPropertyName = "RESEND";
            m_columnResendingTiming.DataPropertyName = "TIMING";
            m_columnRestoreAction.DataPropertyName = "BEHAVIOR";
            m_columnCapacity.DataPropertyName = "CAPACITY";
            
            m_tableDBBufState = new DataTable();
            m_tableDBBufState.Columns.Add("WARNING", typeof(Icon));
            m_tableDBBufState.Columns.Add("CURRENT_NUM", typeof(string));
            m_tableDBBufState.Columns.Add("MAX_NUM", typeof(string));
            m_tableDBBufState.Columns.Add("CURRENT_RATE", typeof(string));
            m_tableDBBufState.Columns.Add("MAX_RATE", typeof(string));
            m_tableDBBufState.Columns.Add("RESEND", typeof(string));
            m_tableDBBufState.Columns.Add("TIMING", typeof(string));
            m_tableDBBufState.Columns.Add("BEHAVIOR", typeof(string));
            m_tableDBBufState.Columns.Add("CAPACITY", typeof(string));
            m_viewDBBufState = new DataView(m_tableDBBufState);
            
            // Both grids always show exactly two rows, one for each buffer, whatever the fetched
            // data holds.
            m_dbBufStateDataGridView.RowCount = 2;
            m_dbBufStateDataGridView2.RowCount = 2;

            // MonitorAssist
            m_monitorAssist = new MonitorAssist(this);

            // The monitor worker reuses the same fetch call as a manual refresh; isCausedByMonitor
            // marks its results as coming from monitoring.
            AsyncProcessControl asyncPrm = new AsyncProcessControl()
            {
                page = this,
                caption = Properties.Messages.MonitorAssist_MonitorStart_Executing,
                blIf = BLInterfaceCall_GetDBbufferOperation,
                isCausedByMonitor = true
            };
            m_monitorAssist.Argument = asyncPrm;
            m_monitorAssist.DoWork += new DoWorkEventHandler(DiagnoseProcess.AsyncProcess_DoWork);
            m_monitorAssist.RunWorkerCompleted += new RunWorkerCompletedEventHandler(DiagnoseProcess.MonitorProcess_RunWorkerCompleted);

            m_dbBufferName = new Dictionary<ushort, string>();
            m_dbBufferValid = new HashSet<ushort>();
            // Selecting buffer 1 before SetViewTarget leaves the buttons disabled at start,
            // because m_dbBufferValid is still empty.
            m_comboTarget.SelectedValue = (ushort)1;
            m_currentTargetID = (ushort)m_comboTarget.SelectedValue;
            SetViewTarget();
        }

        /// <summary>
        /// Load resources which are strings and etc.
        /// </summary>
        public override void LoadResource()
        {
            System.Resources.ResourceManager resources = Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(resources, this);

            m_dbBufStateDataGridView.Rows[0].HeaderCell.Value = string.Format(Properties.Resources.DiagnoseDBBufControl_m_dbBufStateDataGridView_Row, (ushort)1);
            m_dbBufStateDataGridView.Rows[1].HeaderCell.Value = string.Format(Properties.Resources.DiagnoseDBBufControl_m_dbBufStateDataGridView_Row, (ushort)2);
            m_dbBufStateDataGridView2.Rows[0].HeaderCell.Value = string.Format(Properties.Resources.DiagnoseDBBufControl_m_dbBufStateDataGridView_Row, (ushort)1);
            m_dbBufStateDataGridView2.Rows[1].HeaderCell.Value = string.Format(Properties.Resources.DiagnoseDBBufControl_m_dbBufStateDataGridView_Row, (ushort)2);

            SetViewMonitor();
        }

        /// <summary>
        /// Processes that is needed when entering the page
        /// </summary>
        /// <param name="pageData">Page data to take over</param>
        public override void EnterPage(PageData pageData)
        {
            SetViewMonitor();
            // The table is emptied and then refilled with exactly two blank rows before fetching,
            // so EraseData and SetView can index rows 0 and 1.
            m_tableDBBufState.Rows.Clear();
            CreateDataTriggerList();
            DataToView();

            // Monitoring restarts on entry only when it was on before and the first fetch worked.
            if (IsSuccessLoadData && m_monitorStatus)
            {
                m_monitorAssist.Start(true);
            }
        }

        /// <summary>
        /// Set up view of monitoring state.
        /// </summary>
        internal override void SetViewMonitor()
        {
            if (m_monitorStatus)
            {
                m_startMonitorButton.Text = Properties.Resources.DiagnoseNowErrorControl_m_stopMonitorButton_Text;
                m_monitorState.Text = Properties.Resources.DiagnoseNowErrorControl_m_monitorState_Text;
            }
            else
            {
                m_startMonitorButton.Text = Properties.Resources.DiagnoseNowErrorControl_m_startMonitorButton_Text;
                m_monitorState.Text = Properties.Resources.DiagnoseNowErrorControl_m_monitorState_Text2;
            }
        }

        /// <summary>
        /// Line to create DBBuf's data.
        /// </summary>
        private void CreateDataTriggerList()
        {
            for (int i = 0; i < 2; i++)
            {
                m_tableDBBufState.Rows.Add();
            }
        }

        /// <summary>
        /// Line that erase the contents of m_tableDBBufState
        /// </summary>
        private void EraseData()
        {
            for (int i = 0; i < 2; i++)
            {
                DataRow dbRow = m_tableDBBufState.Rows[i];
                dbRow.ItemArray = new object[] { 
                DBNull.Value,                       // (0)Icon
                DBNull.Value,                       // (1)Current Buffering num
                DBNull.Value,                       // (2)Max Buffering num
                string.Empty,                   // (3)Use Current Buffering capacity
                string.Empty,                   // (4)Use Max Buffering num
                string.Empty,                       // (5)Status of resending
                string.Empty,                       // (6)Timing to start the resending
                string.Empty,                       // (7)How to restore buffered data
                DBNull.Value                        // (8)Capacity of DBBuf
                
                    };
            }
        }

        /// <summary>
        /// Display the data.
        /// </summary>
        private void DataToView()
        {
            GetDBbuffer();
        }

        /// <summary>
        /// Set data.
        /// </summary>
        private void SetView()
        {
            // Blanking both rows first keeps a buffer that was enabled in the previous fetch from
            // still showing old values after it becomes disabled or drops out of the data.
            EraseData();

            // The name map and valid set are rebuilt on each refresh, so a buffer that has turned
            // invalid loses its operation buttons when SetViewTarget runs at the end.
            m_dbBufferName.Clear();
            m_dbBufferName[(ushort)1] = Properties.Resources.CommonDefine_DiagnoseDBBuf_Buf1;
            m_dbBufferName[(ushort)2] = Properties.Resources.CommonDefine_DiagnoseDBBuf_Buf2;
            m_dbBufferValid.Clear();

            // A data set without the DBBUF_DIAGNOSIS table leaves both rows blank and the default
            // names in place, and no buffer counts as valid.
            DataTable dataTable = m_dataSet.Tables["DBBUF_DIAGNOSIS"];
            if (dataTable != null)
            {
                foreach (DataRow row in dataTable.Rows)
                {
                    // A row without an ID cannot be placed in the grid and is skipped.
                    if (row.IsNull("ID"))
                    {
                        continue;
                    }
                    ushort id = DataRowExtensions.Field<ushort>(row, "ID");
                    ushort enable = DataRowExtensions.Field<ushort>(row, "ENABLE");
                    // Only enabled buffers get values and are added to m_dbBufferValid; a disabled
                    // buffer keeps the blank row written by EraseData and its operation buttons
                    // stay disabled.
                    if (0 < enable)
                    {
                        // Buffer IDs are 1-based and map straight to table rows 0 and 1, so an ID
                        // of 0 or above 2 would index outside the two rows made by
                        // CreateDataTriggerList and throw.
                        int index = id - 1;
                        DataRow dbRow = m_tableDBBufState.Rows[index];
                        dbRow.ItemArray = new object[] { 
                        SetWarning(row),        // (0)Icon
                        SetNumber(DataRowExtensions.Field<ulong>(row, "CURRENT_NUM")),                       // (1)Current Buffering num
                        SetNumber(DataRowExtensions.Field<ulong>(row, "MAX_NUM")),                       // (2)Max Buffering num
                        SetCurrentRate(row),    // (3)Use Current Buffering capacity
                        SetMaxRate(row),        // (4)Use Max Buffering num
                        SetResend(row),         // (5)Status of resending
                        SetTiming(row),         // (6)Timing to start the resending
                        SetBehavior(row),       // (7)How to restore buffered data
                        SetNumber(DataRowExtensions.Field<ulong>(row, "CAPACITY") / 1024ul / 1024ul)       // (8)Capacity of DBBuf
                    
                        };
                        m_dbBufferValid.Add(id);
                    }

                    // The name is taken from every row with an ID, enabled or not, so a disabled
                    // buffer still shows its name in the grid headers and the target combo.
                    m_dbBufferName[id] = DataRowExtensions.Field<string>(row, "DB_BUF_NM");
                }
            }

            // The grids run in virtual mode and hold no data of their own, so they must be
            // invalidated to make CellValueNeeded read the table again.
            m_dbBufStateDataGridView.Invalidate();
            m_dbBufStateDataGridView2.Invalidate();
            DiagnoseCommon.UpdateComboDBBufferTarget(m_comboTarget, m_dbBufferName);
            foreach (DataGridViewRow row in m_dbBufStateDataGridView.Rows)
            {
                // Indexes m_dbBufferName by row index + 1, so both IDs 1 and 2 must have an entry;
                // the defaults filled in above guarantee this even when the data set has no row
                // for a buffer.
                row.HeaderCell.Value = m_dbBufferName[(ushort)(row.Index + 1)];
                row.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }
            foreach (DataGridViewRow row in m_dbBufStateDataGridView2.Rows)
            {
                row.HeaderCell.Value = m_dbBufferName[(ushort)(row.Index + 1)];
                row.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            }

            // Runs last so the button state follows the m_dbBufferValid that was just rebuilt.
            SetViewTarget();
        }

        /// <summary>
        /// Set data.
        /// </summary>
        /// <param name="ds">Data to draw.</param>
        internal override void SetView(DataSet ds)
        {
            m_dataSet = ds;
            SetView();
        }

        /// <summary>
        /// Create warning data.
        /// </summary>
        /// <param name="blRow">Line that was entered</param>
        /// <returns>Warning data</returns>
        private object SetWarning(System.Data.DataRow blRow)
        {
            object data = DBNull.Value;

            // A null rate shows no icon rather than being read as zero.
            if (blRow.IsNull("CURRENT_RATE"))
            {
                return data;
            }
            ushort currentRate = DataRowExtensions.Field<ushort>(blRow, "CURRENT_RATE");
            // Any usage above zero shows the warning icon, and 100 or more replaces it with the
            // error icon; for example 0 gives no icon, 45 a warning, 100 an error.
            if (0 < currentRate)
            {
                data = SystemIcons.Warning;
            }
            if (100 <= currentRate)
            {
                data = SystemIcons.Error;
            }
            return data;
        }

        /// <summary>
        /// Create number data.
        /// </summary>
        /// <param name="num">numerical value</param>
        /// <returns>number</returns>
        private string SetNumber(ulong num)
        {
            string data = string.Empty;

            data = num.ToString();

            return data;
        }

        /// <summary>
        /// Create usage data.
        /// </summary>
        /// <param name="blRow">Line that was entered</param>
        /// <returns>Usage data.</returns>
        private string SetCurrentRate(DataRow blRow)
        {
            string data = string.Empty;
            if (blRow.IsNull("CURRENT_CAPACITY"))
            {
                return data;
            }
            ulong currentCapacity = DataRowExtensions.Field<ulong>(blRow, "CURRENT_CAPACITY");
            // CURRENT_CAPACITY is shown in KiB with integer division, for example 3,072 bytes
            // gives 3; the rate is read without a null check, so this relies on the rate being set
            // whenever the capacity is.
            currentCapacity = currentCapacity / 1024ul;
            ushort currentRate = DataRowExtensions.Field<ushort>(blRow, "CURRENT_RATE");
            data = string.Format(Properties.Resources.DiagnoseDBBufControl_CurrentCapacity, currentCapacity, currentRate);

            return data;
        }

        /// <summary>
        /// Create max usage data.
        /// </summary>
        /// <param name="blRow">Line that was entered</param>
        /// <returns>MaxUsage data.</returns>
        private string SetMaxRate(DataRow blRow)
        {
            string data = string.Empty;
            if (blRow.IsNull("MAX_CAPACITY"))
            {
                return data;
            }
            ulong maxCapacity = DataRowExtensions.Field<ulong>(blRow, "MAX_CAPACITY");
            // MAX_CAPACITY is shown in KiB in the same way, and it is formatted with the same
            // resource string as the current usage.
            maxCapacity = maxCapacity / 1024ul;
            ushort maxRate = DataRowExtensions.Field<ushort>(blRow, "MAX_RATE");
            data = string.Format(Properties.Resources.DiagnoseDBBufControl_CurrentCapacity, maxCapacity, maxRate);

            return data;
        }

        /// <summary>
        /// Create resending data.
        /// </summary>
        /// <param name="blRow">Line that was entered</param>
        /// <returns>Resending data</returns>
        private string SetResend(DataRow blRow)
        {
            string data = string.Empty;

            if (blRow.IsNull("RESEND"))
            {
                return data;
            }
            ushort resend = DataRowExtensions.Field<ushort>(blRow, "RESEND");
            // A code missing from the lookup shows as an empty cell instead of throwing.
            if (DiagnoseCommon.Resend2Resource.ContainsKey(resend))
            {
                data = DiagnoseCommon.Resend2Resource[resend];
            }

            return data;
        }

        /// <summary>
        /// Create timing data.
        /// </summary>
        /// <param name="blRow">Line that was entered</param>
        /// <returns>Timing data</returns>
        private string SetTiming(DataRow blRow)
        {
            string data = string.Empty;

            if (blRow.IsNull("TIMING"))
            {
                return data;
            }
            ushort timing = DataRowExtensions.Field<ushort>(blRow, "TIMING");
            // A timing code missing from the lookup shows as an empty cell.
            if (DiagnoseCommon.Timing2Resource.ContainsKey(timing))
            {
                data = DiagnoseCommon.Timing2Resource[timing];
            }

            return data;
        }

        /// <summary>
        /// Create behavior data.
        /// </summary>
        /// <param name="blRow">Line that was entered</param>
        /// <returns>Behavior data</returns>
        private string SetBehavior(DataRow blRow)
        {
            string data = string.Empty;

            if (blRow.IsNull("BEHAVIOR"))
            {
                return data;
            }
            ushort behavior = DataRowExtensions.Field<ushort>(blRow, "BEHAVIOR");
            // A behavior code missing from the lookup shows as an empty cell.
            if (DiagnoseCommon.Behavior2Resource.ContainsKey(behavior))
            {
                data = DiagnoseCommon.Behavior2Resource[behavior];
            }

            return data;
        }

        /// <summary>
        /// Determine whether OK to switch to other pages.
        /// </summary>
        /// <param name="pageData">Data that is passed to the next page</param>
        /// <returns>Whether you can move to other pages.</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            // Stop monitoring if it's in progress.
            if (m_monitorStatus)
            {
                m_monitorAssist.Stop(true);
            }
            else
            {
                m_monitorAssist.Stop(false);
            }

            return true;
        }

        /// <summary>
        /// Process to execute when you click Close button.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ClickCloseButton(object sender, EventArgs e)
        {
            // Close this page
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// Process to execute when you click Start monitor button.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ClickMonitorStartButton(object sender, EventArgs e)
        {
            if (!m_monitorStatus)
            {
                MonitorStart();
            }
            else
            {
                // The start button toggles, so a second click stops monitoring without asking for
                // confirmation.
                MonitorStop(false);
            }
        }

        /// <summary>
        /// Process to execute when you click Stop monitor button.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ClickMonitorStopButton(object sender, EventArgs e)
        {
            MonitorStop(true);
        }

        /// <summary>
        /// Start monitoring.
        /// </summary>
        internal override void MonitorStart()
        {
            m_monitorStatus = true;
            m_monitorAssist.Start(false);
            SetViewMonitor();
        }

        /// <summary>
        /// Stop monitoring.
        /// </summary>
        /// <param name="withDialog">Wether we show the dialog to know contunuing to stop monitoring or not.</param>
        internal override void MonitorStop(bool withDialog)
        {
            m_monitorStatus = false;
            m_monitorAssist.Stop(withDialog);
            SetViewMonitor();
        }

        /// <summary>
        /// Process to execute when you click ReSendStart button.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ClickResendingStartButton(object sender, EventArgs e)
        {
            // The action targets the buffer picked in the combo; the buttons are enabled only
            // while that buffer is valid.
            ushort target = (ushort)m_comboTarget.SelectedValue;
            string buf = GetDBBufferName(target);
            string mes = string.Format(Properties.Messages.DiagnoseDBBufControl_ConfirmReStart, buf);
            // Cancel is the default button, so pressing Enter does not start the operation.
            DialogResult result = MessageHelper.ShowConfirm(this, mes, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
            if (DialogResult.OK == result)
            {
                ReStartDBBuffer(target);
            }
        }

        /// <summary>
        /// Process to execute when you click ReSendStop button.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ClickResendingStopButton(object sender, EventArgs e)
        {
            ushort target = (ushort)m_comboTarget.SelectedValue;
            string buf = GetDBBufferName(target);
            string mes = string.Format(Properties.Messages.DiagnoseDBBufControl_ConfirmReStop, buf);
            DialogResult result = MessageHelper.ShowConfirm(this, mes, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
            if (DialogResult.OK == result)
            {
                ReStopDBBuffer(target);
            }
        }

        /// <summary>
        /// Process to execute when you click ClearDBBuf button.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ClickDBBufButton(object sender, EventArgs e)
        {
            ushort target = (ushort)m_comboTarget.SelectedValue;
            string buf = GetDBBufferName(target);
            string mes = string.Format(Properties.Messages.DiagnoseDBBufControl_ConfirmClear, buf);
            DialogResult result = MessageHelper.ShowConfirm(this, mes, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
            if (DialogResult.OK == result)
            {
                ClearDBBuffer(target);
            }
        }

        /// <summary>
        /// Process to execute when you select other DBBuf.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void SelectionChangingComboTarget(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            // Keeps m_currentTargetID in line with the combo so the button state follows the
            // chosen buffer.
            m_currentTargetID = (ushort)m_comboTarget.SelectedValue;
            SetViewTarget();
        }

        /// <summary>
        /// Set data of View.
        /// </summary>
        private void SetViewTarget()
        {
            bool enable = m_dbBufferValid.Contains(m_currentTargetID);
            m_reSendingButton.Enabled = enable;
            m_stopButton.Enabled = enable;
            m_clearDBBufButton.Enabled = enable;
        }

        /// <summary>
        /// Process to execute when DataGrid calls it for display.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">DataGridViewCellValueEventArgs</param>
        private void CellValueNeededDBBufStateDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            // Until EnterPage has added the two table rows the view is empty, and the grid is
            // asked for rows 0 and 1 because RowCount is fixed at 2, so those requests are left
            // without a value.
            if (e.RowIndex >= m_viewDBBufState.Count)
            {
                return;
            }
            // The two button columns have no table column behind them, so they get their fixed
            // captions here before the DataPropertyName lookup below.
            if (e.ColumnIndex == m_columnMaxBafClear.Index)
            {
                e.Value = Properties.Resources.DiagnoseDBBufControl_m_columnMaxBafClear_CellValue;
                return;
            }
            if (e.ColumnIndex == m_columnUseMaxBufClear.Index)
            {
                e.Value = Properties.Resources.DiagnoseDBBufControl_m_columnUseMaxBufClear_CellValue;
                return;
            }
            
            DataRowView rowView = m_viewDBBufState[e.RowIndex];
            DataRow row = rowView.Row;
            // The column's DataPropertyName, set in Initialize, is the name of the matching table
            // column; a grid column without one would fail here.
            e.Value = row[m_dbBufStateDataGridView.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// Process to execute when DataGrid calls it for display.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">DataGridViewCellValueEventArgs</param>
        private void CellValueNeededDBBufStateDataGridView2(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= m_viewDBBufState.Count)
            {
                return;
            }
            
            DataRowView rowView = m_viewDBBufState[e.RowIndex];
            DataRow row = rowView.Row;
            e.Value = row[m_dbBufStateDataGridView2.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// Process to execute when you select other DBBuf.
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void CellContentClickDBBufStateDataGridView(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores clicks on cells that are not the current cell, such as header clicks or
            // clicks that did not move the selection to this column.
            if ((null == m_dbBufStateDataGridView.CurrentCell) || (e.ColumnIndex != m_dbBufStateDataGridView.CurrentCell.ColumnIndex))
            {
                return;
            }
            // The grid row index gives the buffer ID, row 0 being buffer 1.
            ushort dbBufferID = (ushort)(e.RowIndex + 1);
            if (e.ColumnIndex == m_columnMaxBafClear.Index)
            {
                ClearMaxNumBuf(dbBufferID);
                return;
            }
            if (e.ColumnIndex == m_columnUseMaxBufClear.Index)
            {
                ClearMaxRateBuf(dbBufferID);
                return;
            }
        }

        /// <summary>
        /// Clear maximum buffer number.
        /// </summary>
        /// <param name="dbBufferID">DBBufferID</param>
        private void ClearMaxNumBuf(ushort dbBufferID)
        {
            // Only a buffer that was enabled in the latest fetch may have its peak cleared;
            // otherwise the user gets an error and no request is sent.
            if (m_dbBufferValid.Contains(dbBufferID))
            {
                DoClearMaxNumBuf(dbBufferID);
            }
            else
            {
                string name = GetDBBufferName(dbBufferID);
                string mes = string.Format(Properties.Messages.DiagnoseDBBufControl_CannotClear_MaxBuf, name);
                MessageHelper.ShowError(this, mes);
            }
        }

        /// <summary>
        /// Clear maximum buffer rate.
        /// </summary>
        /// <param name="dbBufferID">DBBufferID</param>
        private void ClearMaxRateBuf(ushort dbBufferID)
        {
            if (m_dbBufferValid.Contains(dbBufferID))
            {
                DoClearMaxRateBuf(dbBufferID);
            }
            else
            {
                string name = GetDBBufferName(dbBufferID);
                string mes = string.Format(Properties.Messages.DiagnoseDBBufControl_CannotClear_UseMaxBuf, name);
                MessageHelper.ShowError(this, mes);
            }
        }

        /// <summary>
        /// Get Name of DBBuffer.
        /// </summary>
        /// <param name="dbBufferID">DBBufferID</param>
        /// <returns>Name.</returns>
        private string GetDBBufferName(ushort dbBufferID)
        {
            string name = string.Empty;
            // An unknown ID gives an empty name, so the confirmation and result messages still
            // format without throwing.
            if (m_dbBufferName.ContainsKey(dbBufferID))
            {
                name = m_dbBufferName[dbBufferID];
            }
            return name;
        }

        /// <summary>
        /// Get data of DBBufferOperation.
        /// </summary>
        public void GetDBbuffer()
        {
            AsyncProcessControl eventPrm = new AsyncProcessControl()
            {
                page = this,
                caption = Properties.Messages.DiagnoseDBBufControl_GetDBbuffer_Executing,
                blIf = BLInterfaceCall_GetDBbufferOperation,
                successAfterProcess = AsyncSuccessProcess_GetDBbufferOperation
            };
            // Repeats the fetch as long as doNextPrrocess is still set.
            while (eventPrm.doNextPrrocess)
            {
                DiagnoseProcess.AsyncProecess(ref eventPrm, false);
            }
        }

        /// <summary>
        /// GetDBbufferOperation API call.
        /// </summary>
        /// <param name="e">Data to send</param>
        /// <param name="ds">Acquisition data</param>
        /// <returns>Safety was acquired or not.</returns>
        private bool BLInterfaceCall_GetDBbufferOperation(AsyncProcessControl e, out DataSet ds)
        {
            return UnitDiagnosisFormIF.GetDBbufferOperation(ConnectionID, out ds);
        }

        /// <summary>
        /// Process to execute when GetDBbufferOperation is succeed.
        /// </summary>
        /// <param name="e">He: Acquisition data, Ho: display data</param>
        private void AsyncSuccessProcess_GetDBbufferOperation(AsyncProcessControl e)
        {
            m_dataSet = e.ds;
            SetView();
        }

        /// <summary>
        /// Restart DBBuffer
        /// </summary>
        /// <param name="dbBufferID">DBBufferID</param>
        /// <returns>Reboot status</returns>
        public bool ReStartDBBuffer(ushort dbBufferID)
        {
            AsyncProcessControl firstPrm = new AsyncProcessControl()
            {
                page = this,
                caption = Properties.Messages.DiagnoseDBBufControl_ReStart_Executing,
                blIf = BLInterfaceCall_SetDBbufferOperationReStart,
                successAfterProcess = AsyncSuccessProcess_SetDBbufferOperationReStart,
                failedDefaultMessage = Properties.Messages.DiagnoseDBBufControl_ResendStart_Failure,
                obj = dbBufferID
            };
            // Get Data after Set
            AsyncProcessControl getPrm = new AsyncProcessControl()
            {
                page = this,
                caption = Properties.Messages.DiagnoseDBBufControl_GetDBbuffer_Executing,
                blIf = BLInterfaceCall_GetDBbufferOperation,
                successAfterProcess = AsyncSuccessProcess_GetDBbufferOperation
            };
            bool success = false;
            // The loop repeats while doNextPrrocess is still set, and only the result of the last
            // pass is returned.
            while (firstPrm.doNextPrrocess)
            {
                success = DiagnoseProcess.AsyncProecess(ref firstPrm, getPrm);
            }
            return success;
        }

        /// <summary>
        /// SetDBbufferOperationReStart API call.
        /// </summary>
        /// <param name="e">Data to send</param>
        /// <param name="ds">Acquisition data</param>
        /// <returns>Safety was acquired or not.</returns>
        private bool BLInterfaceCall_SetDBbufferOperationReStart(AsyncProcessControl e, out DataSet ds)
        {
            // obj holds the boxed ushort buffer ID set in ReStartDBBuffer; any other type throws
            // on unboxing.
            ushort dbBufferID = (ushort)(e.obj);
            return UnitDiagnosisFormIF.SetDBbufferOperationReStart(ConnectionID, dbBufferID, out ds);
        }

        /// <summary>
        /// Process to execute when SetDBbufferOperationReStart is succeed.
        /// </summary>
        /// <param name="e">He: Acquisition data, Ho: display data</param>
        private void AsyncSuccessProcess_SetDBbufferOperationReStart(AsyncProcessControl e)
        {
            ushort dbBufferID = (ushort)(e.obj);
            string name = GetDBBufferName(dbBufferID);
            string mes = string.Format(Properties.Messages.DiagnoseDBBufControl_RestartFinish, name);
            MessageHelper.ShowInformation(this, mes);

            // Reloads the data so the grid and the valid set show the state after the operation.
            DataToView();
        }

        /// <summary>
        /// Stop DBBuffer
        /// </summary>
        /// <param name="dbBufferID">DBBufferID</param>
        /// <returns>Restop status</returns>
        public bool ReStopDBBuffer(ushort dbBufferID)
        {
            AsyncProcessControl firstPrm = new AsyncProcessControl()
            {
                page = this,
                caption = Properties.Messages.DiagnoseDBBufControl_ReStop_Executing,
                blIf = BLInterfaceCall_SetDBbufferOperationReStop,
                successAfterProcess = AsyncSuccessProcess_SetDBbufferOperationReStop,
                failedDefaultMessage = Properties.Messages.DiagnoseDBBufControl_ResendStop_Failure,
                obj = dbBufferID
            };
            // Get data after Set
            AsyncProcessControl getPrm = new AsyncProcessControl()
            {
                page = this,
                caption = Properties.Messages.DiagnoseDBBufControl_GetDBbuffer_Executing,
                blIf = BLInterfaceCall_GetDBbufferOperation,
                successAfterProcess = AsyncSuccessProcess_GetDBbufferOperation
            };
            bool success = false;
            while (firstPrm.doNextPrrocess)
            {
                success = DiagnoseProcess.AsyncProecess(ref firstPrm, getPrm);
            }
            return success;
        }

        /// <summary>
        /// SetDBbufferOperationReStop API call.
        /// </summary>
        /// <param name="e">Data to send</param>
        /// <param name="ds">Acquisition data</param>
        /// <returns>Safety was acquired or not.</returns>
        private bool BLInterfaceCall_SetDBbufferOperationReStop(AsyncProcessControl e, out DataSet ds)
        {
            ushort dbBufferID = (ushort)(e.obj);
            return UnitDiagnosisFormIF.SetDBbufferOperationReStop(ConnectionID, dbBufferID, out ds);
        }

        /// <summary>
        /// Process to execute when SetDBbufferOperationReStop is succeed.
        /// </summary>
        /// <param name="e">He: Acquisition data, Ho: display data</param>
        private void AsyncSuccessProcess_SetDBbufferOperationReStop(AsyncProcessControl e)
        {
            ushort dbBufferID = (ushort)(e.obj);
            string name = GetDBBufferName(dbBufferID);
            string mes = string.Format(Properties.Messages.DiagnoseDBBufControl_RestopFinish, name);
            MessageHelper.ShowInformation(this, mes);

            DataToView();
        }

        /// <summary>
        /// Clear DBBuffer
        /// </summary>
        /// <param name="dbBufferID">DBBufferID</param>
        /// <returns>Clear status</returns>
        public bool ClearDBBuffer(ushort dbBufferID)
        {
            AsyncProcessControl firstPrm = new AsyncProcessControl()
            {
                page = this,
                caption = Properties.Messages.DiagnoseDBBufControl_Clear_Executing,
                blIf = BLInterfaceCall_SetDBbufferOperationClear,
                successAfterProcess = AsyncSuccessProcess_SetDBbufferOperationClear,
                failedDefaultMessage = Properties.Messages.DiagnoseDBBufControl_DBBufClear_Failure,
                obj = dbBufferID
            };
            // Get data after Set
            AsyncProcessControl getPrm = new AsyncProcessControl()
            {
                page = this,
                caption = Properties.Messages.DiagnoseDBBufControl_GetDBbuffer_Executing,
                blIf = BLInterfaceCall_GetDBbufferOperation,
                successAfterProcess = AsyncSuccessProcess_GetDBbufferOperation
            };
            bool success = false;
            while (firstPrm.doNextPrrocess)
            {
                success = DiagnoseProcess.AsyncProecess(ref firstPrm, getPrm);
            }
            return success;
        }

        /// <summary>
        /// SetDBbufferOperationClear API call.
        /// </summary>
        /// <param name="e">Data to send</param>
        /// <param name="ds">Acquisition data</param>
        /// <returns>Safety was acquired or not.</returns>
        private bool BLInterfaceCall_SetDBbufferOperationClear(AsyncProcessControl e, out DataSet ds)
        {
            ushort dbBufferID = (ushort)(e.obj);
            return UnitDiagnosisFormIF.SetDBbufferOperationClear(ConnectionID, dbBufferID, out ds);
        }

        /// <summary>
        /// Process to execute when SetDBbufferOperationClear is succeed.
        /// </summary>
        /// <param name="e">He: Acquisition data, Ho: display data</param>
        private void AsyncSuccessProcess_SetDBbufferOperationClear(AsyncProcessControl e)
        {
            ushort dbBufferID = (ushort)(e.obj);
            string name = GetDBBufferName(dbBufferID);
            string mes = string.Format(Properties.Messages.DiagnoseDBBufControl_ClearFinish, name);
            MessageHelper.ShowInformation(this, mes);

            DataToView();
        }

        /// <summary>
        /// ClearDBBufferPeakData process of Max Buffing num
        /// </summary>
        /// <param name="dbBufferID">DBBufferID</param>
        /// <returns>Clear status</returns>
        private bool DoClearMaxNumBuf(ushort dbBufferID)
        {
            AsyncProcessControl firstPrm = new AsyncProcessControl()
            {
                page = this,
                caption = Properties.Messages.DiagnoseDBBufControl_ClearMaxBaf_Executing,
                blIf = BLInterfaceCall_ClearDBBufferPeakData,
                successAfterProcess = AsyncSuccessProcess_ClearDBBufferPeakData,
                failedDefaultMessage = Properties.Messages.DiagnoseDBBufControl_DBBufPeakValClear_Failure,
                obj = Tuple.Create<ushort, ushort>(dbBufferID, (ushort)1)
            };
            // Get Data after Set
            AsyncProcessControl getPrm = new AsyncProcessControl()
            {
                page = this,
                caption = Properties.Messages.DiagnoseDBBufControl_GetDBbuffer_Executing,
                blIf = BLInterfaceCall_GetDBbufferOperation,
                successAfterProcess = AsyncSuccessProcess_GetDBbufferOperation
            };
            bool success = false;
            while (firstPrm.doNextPrrocess)
            {
                success = DiagnoseProcess.AsyncProecess(ref firstPrm, getPrm);
            }
            return success;
        }

        /// <summary>
        /// ClearDBBufferPeakData process of Max Buffing rate
        /// </summary>
        /// <param name="dbBufferID">DBBufferID</param>
        /// <returns>Clear status</returns>
        private bool DoClearMaxRateBuf(ushort dbBufferID)
        {
            AsyncProcessControl firstPrm = new AsyncProcessControl()
            {
                page = this,
                caption = Properties.Messages.DiagnoseDBBufControl_ClearUseMaxBuf_Executing,
                blIf = BLInterfaceCall_ClearDBBufferPeakData,
                successAfterProcess = AsyncSuccessProcess_ClearDBBufferPeakData,
                failedDefaultMessage = Properties.Messages.DiagnoseDBBufControl_DBBufPeakRateClear_Failure,
                obj = Tuple.Create<ushort, ushort>(dbBufferID, (ushort)2)
            };
            // Get Data after Set
            AsyncProcessControl getPrm = new AsyncProcessControl()
            {
                page = this,
                caption = Properties.Messages.DiagnoseDBBufControl_GetDBbuffer_Executing,
                blIf = BLInterfaceCall_GetDBbufferOperation,
                successAfterProcess = AsyncSuccessProcess_GetDBbufferOperation
            };
            bool success = false;
            while (firstPrm.doNextPrrocess)
            {
                success = DiagnoseProcess.AsyncProecess(ref firstPrm, getPrm);
            }
            return success;
        }

        /// <summary>
        /// ClearDBBufferPeakData API call.
        /// </summary>
        /// <param name="e">Data to send</param>
        /// <param name="ds">Acquisition data</param>
        /// <returns>Safety was acquired or not.</returns>
        private bool BLInterfaceCall_ClearDBBufferPeakData(AsyncProcessControl e, out DataSet ds)
        {
            // obj must be a Tuple of two ushort values, buffer ID then clear type, as built by
            // DoClearMaxNumBuf and DoClearMaxRateBuf.
            Tuple<ushort, ushort> tuple = e.obj as Tuple<ushort, ushort>;
            ushort dbBufferID = tuple.Item1;
            ushort type = tuple.Item2;
            return UnitDiagnosisFormIF.ClearDBBufferPeakData(ConnectionID, dbBufferID, type, out ds);
        }

        /// <summary>
        /// Process to execute when ClearDBBufferPeakData is succeed.
        /// </summary>
        /// <param name="e">He: Acquisition data, Ho: display data</param>
        private void AsyncSuccessProcess_ClearDBBufferPeakData(AsyncProcessControl e)
        {
            Tuple<ushort, ushort> tuple = e.obj as Tuple<ushort, ushort>;
            ushort dbBufferID = tuple.Item1;
            ushort type = tuple.Item2;
            string name = GetDBBufferName(dbBufferID);
            string messageFormat = Properties.Messages.DiagnoseDBBufControl_ClearMaxBafFinish;
            // Only type 1 is the count message; every other type falls back to the rate message.
            if (1 != type)
            {
                messageFormat = Properties.Messages.DiagnoseDBBufControl_ClearUseMaxBafFinish;
            }
            string mes = string.Format(messageFormat, name);
            MessageHelper.ShowInformation(this, mes);

            DataToView();
        }



    }
}
