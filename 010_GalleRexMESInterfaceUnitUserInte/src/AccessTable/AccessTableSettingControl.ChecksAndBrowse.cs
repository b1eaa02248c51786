/*
 * Validation and browse handling for a page that edits one access table, which is either a DB
 * table with a field grid or a stored procedure with a parameter grid. CheckSetting runs a fixed
 * chain of local and TableFormIF checks, shows the first failure, and moves focus to it. The
 * Browse buttons open connection-aware dialogs and copy the selected table name, fields or
 * procedure parameters into the shared m_dataSet "FLD" table. After each import, ViewToData and
 * then DataToView refresh the grids. Connection-path and need-connection fields carry over between
 * browses, so a dialog reconnects only after a path change or an earlier error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.AddinLayer;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable
{
    public partial class AccessTableSettingControl : PageControl
    {
        #region private method - check

        /// <summary>
        /// Checks run in a fixed order and the first failure ends the chain: pending tooltip
        /// messages on the three text boxes, then local required-value checks, then TableFormIF
        /// checks. Every failure path sets isOK to false and reaches SetFocus(es). A duplicate DB
        /// field name is checked last and is only a warning, so the user can accept it with OK.
        /// </summary>
        private bool CheckSetting()
        {
            bool isOK = true;

            #region check access table

            ushort[] id = new ushort[] { this.ID };
            ushort[] fieldIdList = this.GetFieldIdList();

            // This starts as an empty DataSet so SetFocus gets a non-null set when a tooltip check
            // fails, because no error set is built on that path.
            DataSet es = new DataSet();

            // A non-empty tooltip on an input box means an earlier input check left an error
            // there, so that text is shown as the error.
            if (!string.IsNullOrEmpty(m_toolTipAccessTableName.GetToolTip(m_textAccessTableName)))
            {
                MessageHelper.ShowError(this, m_toolTipAccessTableName.GetToolTip(m_textAccessTableName));
                m_textAccessTableName.Focus();
                isOK = false;
            }
            else if (!string.IsNullOrEmpty(m_toolTipDBTableName.GetToolTip(m_textDBTableName)))
            {
                MessageHelper.ShowError(this, m_toolTipDBTableName.GetToolTip(m_textDBTableName));
                m_textDBTableName.Focus();
                isOK = false;
            }
            else if (!string.IsNullOrEmpty(m_toolTipProcedureName.GetToolTip(m_textProcedureName)))
            {
                MessageHelper.ShowError(this, m_toolTipProcedureName.GetToolTip(m_textProcedureName));
                m_textProcedureName.Focus();
                isOK = false;
            }
            else if (!CheckAccessServer())
            {
                string errMsg = MessageDefine.ERRCODE2DEFMSG[20821ul];
                es = MessageHelper.MakeErrorSet(20821ul);
                MessageHelper.ShowError(this, es, errMsg);
                m_comboAccessServer.Focus();
                isOK = false;
            }
            else if (!CheckDBTableName())
            {
                string errMsg = MessageDefine.ERRCODE2DEFMSG[MessageDefine.E_OT_AT_0001];
                es = MessageHelper.MakeErrorSet(MessageDefine.E_OT_AT_0001);
                MessageHelper.ShowError(this, es, errMsg);
                m_textDBTableName.Focus();
                isOK = false;
            }
            else if (!CheckProcedureName())
            {
                string errMsg = MessageDefine.ERRCODE2DEFMSG[MessageDefine.E_OT_AT_0002];
                es = MessageHelper.MakeErrorSet(MessageDefine.E_OT_AT_0002);
                MessageHelper.ShowError(this, es, errMsg);
                m_textProcedureName.Focus();
                isOK = false;
            }
            else if (!CheckEmptyDBField(out es))
            {
                MessageHelper.ShowError(this, es, string.Empty);
                isOK = false;
            }
            else if (!CheckEmptySPField(out es))
            {
                MessageHelper.ShowError(this, es, string.Empty);
                isOK = false;
            }
            else if (!TableFormIF.CheckField(this.ID, out es))
            {
                MessageHelper.ShowError(this, es, "フィールド設定不可");
                isOK = false;
            }
            else if (!TableFormIF.CheckAccessTableNameDuplicate(out es))
            { 
                MessageHelper.ShowError(this, es, Messages.DefaultToolErrorMsg_0004);
                isOK = false;
            }
            else if (!TableFormIF.CheckAccessFieldNameDuplicate(this.ID, out es))
            {
                MessageHelper.ShowError(this, es, Messages.DefaultToolErrorMsg_0005);
                isOK = false;
            }
            else if (!base.DeleteParentError(
                FormKeyList, 
                TableFormIF.CheckTableUpdate(id, out es), 
                ref es))
            {
                MessageHelper.ShowError(this, es, Messages.DefaultToolErrorMsg_0035);
                isOK = false;
            }
            else if (!base.DeleteParentError(
                FormKeyList, 
                TableFormIF.CheckFieldUpdate(this.ID, fieldIdList, out es), 
                ref es))
            {
                MessageHelper.ShowError(this, es, Messages.DefaultToolErrorMsg_0046);
                isOK = false;
            }
            else if (!TableFormIF.CheckValidServer(this.ID, out es))
            {
                MessageHelper.ShowError(this, es, Messages.DefaultToolErrorMsg_0016);
                isOK = false;
            }
            else if (!base.DeleteParentError(
                FormKeyList, 
                TableFormIF.CheckAccessTableStatusInfoOnOther(this.ID, out es), 
                ref es))
            {
                MessageHelper.ShowError(this, es, string.Empty);
                isOK = false;
            }
            // Every failed check in the chain above ends here, so focus moves using whichever
            // error set the failing check left in es.
            if (!isOK)
            {
                this.SetFocus(es);

                return false;
            }

            #endregion

            // Reached only when all blocking checks pass. OK keeps isOK true and the settings are
            // accepted. Cancel rejects them and moves focus to the reported field.
            if (!TableFormIF.CheckDbFieldNameDuplicate(this.ID, out es))
            {
                if (DialogResult.Cancel == MessageHelper.ShowConfirm(this, es, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button1))
                {
                    isOK = false;
                    this.SetFocus(es);
                }
            }

            return isOK;
        }

        /// <summary>
        /// SelectedValue is unboxed as ushort, so the test 0 &gt;= value is true only for zero,
        /// meaning no server has been chosen.
        /// </summary>
        private bool CheckAccessServer()
        {
            bool isOK = true;

            ushort comboAccessServer = (ushort)m_comboAccessServer.SelectedValue;
            if (0 >= comboAccessServer)
            {
                isOK = false;
            }

            return isOK;
        }

        /// <summary>
        /// Fails only when the type is Table and the DB table name box is exactly empty. For the
        /// Procedure type this check always passes.
        /// </summary>
        private bool CheckDBTableName()
        {
            bool isOK = true;

            ushort accessTableType = this.GetAccessTableType();

            if (Common.CommonDefine.AccessTableType.Table == accessTableType
                && string.Empty == m_textDBTableName.Text)
            {
                isOK = false;
            }

            return isOK;
        }

        /// <summary>
        /// Mirrors CheckDBTableName: a blank procedure name fails only when the type is Procedure.
        /// </summary>
        private bool CheckProcedureName()
        {
            bool isOK = true;

            ushort accessTableType = this.GetAccessTableType();

            if (Common.CommonDefine.AccessTableType.Procedure == accessTableType
                && string.Empty == m_textProcedureName.Text)
            {
                isOK = false;
            }

            return isOK;
        }

        /// <summary>
        /// Runs only for the Table type and walks the grid rows by position through m_viewDBField.
        /// Rows with no "ROW" data, or whose data row has a non-zero DLT_FG, are skipped. The first
        /// row that fails stops the loop, and es keeps that row's error set. With no rows, or any
        /// other type, it returns true and es stays null.
        /// </summary>
        private bool CheckEmptyDBField(out DataSet es)
        {
            bool isOK = true;
            es = null;

            //DBフィールドをチェック
            ushort accessTableType = this.GetAccessTableType();

            if (Common.CommonDefine.AccessTableType.Table == accessTableType)
            {
                int rowCount = m_gridDBField.RowCount;
                for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
                {
                    DataRowView view = m_viewDBField[rowIndex];
                    DataRow assist = view.Row;
                    if (assist.IsNull("ROW") == false)
                    {
                        DataRow data = assist.Field<DataRow>("ROW");
                        ushort dltFlg = data.Field<ushort>("DLT_FG");
                        if (dltFlg == 0)
                        {
                            isOK = this.CheckEmptyDBField(out es, rowIndex);
                            if (!isOK)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            return isOK;
        }

        /// <summary>
        /// Checks five columns in a fixed order and reports only the first empty one. For example,
        /// if both the DB field name and the precision are blank, only the DB field name column is
        /// reported.
        /// </summary>
        private bool CheckEmptyDBField(out DataSet es, int rowIndex)
        {
            bool isOK = true;
            es = null;

            int[] columnIndexList = new int[]
            {
                m_columnDBAccessFieldName.Index, m_columnDBFieldName.Index, 
                m_columnDBPrecision.Index, m_columnDBUseDefaultValue.Index,
                m_columnDBDefaultValue.Index
            };
            int badColumnIndex = -1;

            DataGridViewCell cell = null;
            bool isEmpty = false;

            foreach (int columnIndex in columnIndexList)
            {
                cell = m_gridDBField[columnIndex, rowIndex];
                isEmpty = IsCellEmpty(cell);

                if (isEmpty)
                {
                    badColumnIndex = columnIndex;
                    isOK = false;
                    break;
                }
            }

            if (!isOK)
            {
                // The error note is built from the bad column's header text, so the message names
                // the column the user sees.
                string note = MessageHelper.MakeErrorNote(m_gridDBField.Columns[badColumnIndex].HeaderText);
                es = MessageHelper.MakeErrorSet(20819ul, 0, 0, string.Empty, note);
                // CurrentCell is cleared before it is set again, and the grid then takes focus,
                // which leaves the selection on the empty cell.
                m_gridDBField.CurrentCell = null;
                m_gridDBField.CurrentCell = m_gridDBField[badColumnIndex, rowIndex];
                m_gridDBField.Focus();
            }

            return isOK;
        }

        /// <summary>
        /// Same row walk as CheckEmptyDBField, but for the Procedure type and the SP parameter
        /// grid.
        /// </summary>
        private bool CheckEmptySPField(out DataSet es)
        {
            bool isOK = true;
            es = null;

            //SPフィールドをチェック
            ushort accessTableType = this.GetAccessTableType();

            if (Common.CommonDefine.AccessTableType.Procedure == accessTableType)
            {
                int rowCount = m_gridSPField.RowCount;
                for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
                {
                    DataRowView view = m_viewSPField[rowIndex];
                    DataRow assist = view.Row;
                    if (assist.IsNull("ROW") == false)
                    {
                        DataRow data = assist.Field<DataRow>("ROW");
                        ushort dltFlg = data.Field<ushort>("DLT_FG");
                        if (dltFlg == 0)
                        {
                            isOK = this.CheckEmptySPField(out es, rowIndex);
                            if (!isOK)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            return isOK;
        }

        /// <summary>
        /// Only the parameter name, data type and in/out columns are required here. The first empty
        /// one in that order is reported with its own error code.
        /// </summary>
        private bool CheckEmptySPField(out DataSet es, int rowIndex)
        {
            bool isOK = true;
            es = null;

            int[] columnIndexList = new int[]
            {
                m_columnSPAccessParameterName.Index, m_columnSPDataType.Index, 
                m_columnSPInOut.Index
            };
            int badColumnIndex = -1;

            DataGridViewCell cell = null;
            bool isEmpty = false;

            foreach (int columnIndex in columnIndexList)
            {
                cell = m_gridSPField[columnIndex, rowIndex];
                isEmpty = IsCellEmpty(cell);

                if (isEmpty)
                {
                    badColumnIndex = columnIndex;
                    isOK = false;
                    break;
                }
            }

            if (!isOK)
            {
                string note = MessageHelper.MakeErrorNote(m_gridSPField.Columns[badColumnIndex].HeaderText);
                es = MessageHelper.MakeErrorSet(20820ul, 0, 0, string.Empty, note);
                m_gridSPField.CurrentCell = null;
                m_gridSPField.CurrentCell = m_gridSPField[badColumnIndex, rowIndex];
                m_gridSPField.Focus();
            }

            return isOK;
        }

        /// <summary>
        /// Read-only cells never count as empty. An editable cell is empty when its formatted value
        /// is null, DBNull, or a string that is null or empty.
        /// </summary>
        private static bool IsCellEmpty(DataGridViewCell cell)
        {
            bool isEmpty = false;

            if (cell.ReadOnly == false)
            {
                if (null == cell.FormattedValue || DBNull.Value == cell.FormattedValue)
                {
                    isEmpty = true;
                }
                else
                {
                    string cellValue = cell.FormattedValue.ToString();
                    if (string.IsNullOrEmpty(cellValue))
                    {
                        isEmpty = true;
                    }
                }
            }

            return isEmpty;
        }

        /// <summary>
        /// When there are no edits, or the user confirms with OK, TableFormIF.Cancel is called and
        /// true is returned. The confirm dialog defaults to its second button, so pressing Enter
        /// keeps the page open and nothing is cancelled.
        /// </summary>
        private bool CanLeavePageCancel()
        {
            bool canLeave = true;

            bool isUpdated = this.IsEditing();

            if (isUpdated)
            {
                string msg = Messages.AccessTableSettingControl_ConfirmCancel;
                DialogResult result = MessageHelper.ShowConfirm(this, msg, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (DialogResult.OK != result)
                {
                    canLeave = false;
                }
            }

            if (canLeave)
            {
                TableFormIF.Cancel();
            }

            return canLeave;
        }

        #endregion

        #region public method

        /// <summary>
        /// Publishes the result stored by the OK or Cancel click handler, so one of those handlers
        /// must run before the page is left.
        /// </summary>
        public override void LeavePage(PageData pageData)
        {
            base.PageResult = m_workPageResult;
        }

        /// <summary>
        /// 編集モードか判断する。
        /// </summary>
        public override bool IsEditing()
        {
            // The non-short-circuit | calls IsUpdatedTransactionData even when m_editing is
            // already true.
            return (m_editing | TableFormIF.IsUpdatedTransactionData());
        }

        #endregion

        #region event method - OK/Cancel button

        /// <summary>
        /// Stores the result first, because LeavePage reads m_workPageResult once the page-closed
        /// event has been raised.
        /// </summary>
        private void ClickButtonOK(object sender, EventArgs e)
        {
            m_workPageResult = PageResult.OK;
            this.OnPageClosed(EventArgs.Empty);
        }

        private void ClickButtonCancel(object sender, EventArgs e)
        {
            m_workPageResult = PageResult.Cancel;
            base.OnPageClosed(EventArgs.Empty);
        }

        #endregion

        #region event method - DBTable

        private void ClickButtonBrowseDBTable(object sender, EventArgs e)
        {
            this.HideBalloon();
            this.BrowseDBTable();
        }

        /// <summary>
        /// Browsing needs a chosen access server. Otherwise an error is shown and no dialog opens.
        /// </summary>
        private void BrowseDBTable()
        {
            bool isOK = this.PrepareBrowseDBTable();
            if (isOK)
            {
                this.DoBrowseDBTable();
            }
        }

        private bool PrepareBrowseDBTable()
        {
            bool isOK = true;

            ushort accessServer = (ushort)m_comboAccessServer.SelectedValue;
            if (0 >= accessServer)
            {
                string errMsg = Messages.AccessTableSettingControl_BrowseDBTableFailed_AccessServer;
                MessageHelper.ShowError(this, errMsg);
                isOK = false;
            }

            return isOK;
        }

        /// <summary>
        /// On a unit-route connection path, the connection setting dialog comes first, and a false
        /// return abandons the browse. A path different from the last browse forces a new
        /// connection. After the dialog closes, NeedConnection for next time is taken from
        /// form.IsError, so a failed browse reconnects next time while a successful one reuses the
        /// connection.
        /// </summary>
        private void DoBrowseDBTable()
        {
            ushort path = this.GetConnectionPath();

            if (AccessTableCommon.IsUnitRouteConnectionPath(path))
            {
                bool needConnection = Online.OnlineCommon.ShowConnectionSetting(this, false);
                if (!needConnection)
                {
                    return;
                }
            }

            if (m_prevBrowseDBTableConnectionPath != path)
            {
                m_needConnectionDBTable = true;
            }
            using (DBTableBrowseForm form = new DBTableBrowseForm())
            {
                form.ID = (ushort)m_comboAccessServer.SelectedValue;
                form.NeedConnection = m_needConnectionDBTable;
                form.ConnectionPath = path;
                DialogResult result = form.ShowDialog(this);

                if (DialogResult.OK == result)
                {
                    this.ImportDBTable(form.SelectedData);
                    m_editing = true;
                }

                m_needConnectionDBTable = form.IsError;
            }

            // The path is stored even when the dialog is cancelled, so the next browse compares
            // against it.
            m_prevBrowseDBTableConnectionPath = path;
        }

        /// <summary>
        /// Only the first row of DB_TABLE_INFO is used. When the name really changes, the next
        /// field browse must reconnect and the table-name tooltip error is cleared. Picking the
        /// same name again changes nothing.
        /// </summary>
        private void ImportDBTable(DataSet ds)
        {
            DataTable tableBrowse = ds.Tables["DB_TABLE_INFO"];
            DataRow rowBrowse = tableBrowse.Rows[0];
            string dbTableName = (string)rowBrowse["DB_TBL_NM"];

            if (m_textDBTableName.Text != dbTableName)
            {
                m_textDBTableName.Text = dbTableName;

                m_needConnectionDBField = true;
                m_toolTipDBTableName.SetToolTip(m_textDBTableName, string.Empty);
            }
        }

        #endregion

        #region event method - DBFiled

        private void ClickButtonBrowseDBField(object sender, EventArgs e)
        {
            this.HideBalloon();
            this.BrowseDBField();
        }

        /// <summary>
        /// Field browsing needs the selected cells to lie within one row, and then passes the sort,
        /// server and table-name checks before the dialog opens.
        /// </summary>
        private void BrowseDBField()
        {
            bool isCellSelected = this.CanBrowseDBField();
            if (isCellSelected)
            {
                bool isOK = this.PrepareBrowseDBField();
                if (isOK)
                {
                    this.DoBrowseDBField();
                }
            }
        }

        /// <summary>
        /// Returns false as soon as selected cells from a second distinct row are found. With no
        /// selection at all it returns true, and ImportDBField then starts at row 0.
        /// </summary>
        private bool CanBrowseDBField()
        {
            bool isCellSelected = true;

            HashSet<int> rowIndexSet = new HashSet<int>();
            foreach (DataGridViewCell selectedCell in m_gridDBField.SelectedCells)
            {
                rowIndexSet.Add(selectedCell.RowIndex);

                if (rowIndexSet.Count > 1)
                {
                    isCellSelected = false;
                    break;
                }
            }

            return isCellSelected;
        }

        /// <summary>
        /// Import writes browsed fields into consecutive rows by position, so it is refused while
        /// the grid has a user sort. After that, a server and a DB table name are required, and the
        /// table-name error uses the same code as CheckDBTableName.
        /// </summary>
        private bool PrepareBrowseDBField()
        {
            bool isOK = true;
            bool isSorted = m_gridAssistDBField.IsSorted();

            if (isSorted)
            {
                string errMsg = Messages.AccessTableSettingControl_BrowseDBFieldFailed_Sort;
                MessageHelper.ShowError(this, errMsg);
                isOK = false;
            }
            else
            {
                ushort accessServer = (ushort)m_comboAccessServer.SelectedValue;
                string dbTableName = m_textDBTableName.Text;

                if (0 >= accessServer)
                {
                    string errMsg = Messages.AccessTableSettingControl_BrowseDBFieldFailed_AccessServer;
                    MessageHelper.ShowError(this, errMsg);
                    isOK = false;
                }
                else if (string.Empty == dbTableName)
                {
                    string errMsg = MessageDefine.ERRCODE2DEFMSG[MessageDefine.E_OT_AT_0001];
                    // The error set is disposed right after it is shown, because nothing later
                    // reads it.
                    using (DataSet es = MessageHelper.MakeErrorSet(MessageDefine.E_OT_AT_0001))
                    {
                        MessageHelper.ShowError(this, es, errMsg);
                    }
                    isOK = false;
                }
            }

            return isOK;
        }

        /// <summary>
        /// Same connection-path handling as DoBrowseDBTable, but with the field-browse state fields
        /// and the current DB table name passed to the dialog.
        /// </summary>
        private void DoBrowseDBField()
        {
            ushort path = this.GetConnectionPath();

            if (AccessTableCommon.IsUnitRouteConnectionPath(path))
            {
                bool needConnection = Online.OnlineCommon.ShowConnectionSetting(this, false);
                if (!needConnection)
                {
                    return;
                }
            }

            if (m_prevBrowseDBFieldConnectionPath != path)
            {
                m_needConnectionDBField = true;
            }
            using (DBFieldBrowseForm form = new DBFieldBrowseForm())
            {
                form.ID = (ushort)m_comboAccessServer.SelectedValue;
                form.DBTableName = m_textDBTableName.Text;
                form.NeedConnection = m_needConnectionDBField;
                form.ConnectionPath = path;

                DialogResult result = form.ShowDialog(this);
                if (DialogResult.OK == result)
                {
                    this.ImportDBField(form.SelectedData);
                    m_editing = true;
                }

                m_needConnectionDBField = form.IsError;
            }

            m_prevBrowseDBFieldConnectionPath = path;
        }

        /// <summary>
        /// Browsed fields are written into consecutive grid rows, starting at the selected row's
        /// order. For example, with the third row (ODR 3) selected and four fields returned, rows 2
        /// to 5 of m_tableDBField are filled. If the table has fewer rows, an information message
        /// is shown and the remaining fields are dropped.
        /// </summary>
        private void ImportDBField(DataSet ds)
        {
            int rowIndex = 0;

            if (m_gridDBField.SelectedCells.Count > 0)
            {
                rowIndex = m_gridDBField.SelectedCells[0].RowIndex;
            }

            DataRow assist = m_viewDBField[rowIndex].Row;

            // ODR is one-based, so subtracting one gives the zero-based position used to index
            // m_tableDBField.Rows from here on.
            rowIndex = (ushort)assist["ODR"] - 1;

            // The grid is sorted by order ascending, so the rows filled next appear in the order
            // they were written.
            m_gridAssistDBField.Sort(this.m_columnDBOrder, ListSortDirection.Ascending);

            // DBフィールドのDataTableは1つ。
            DataTable tableSource = m_dataSet.Tables["FLD"];
            DataTable tableBrowse = ds.Tables["DB_FIELD_INFO"];
            
            foreach (DataRow rowBrowse in tableBrowse.Rows)
            {
                if (m_tableDBField.Rows.Count <= rowIndex)
                {
                    string errMsg = Messages.AccessTableSettingControl_CannotImportDBField_Count;
                    MessageHelper.ShowInformation(this, errMsg);

                    break;
                }

                assist = m_tableDBField.Rows[rowIndex];
                
                // A row that already has data is overwritten in place, but its access field name
                // is kept unless it is empty. A row without data gets a new row in the shared
                // "FLD" table with default values and ODR set to position plus one.
                if ((object)DBNull.Value != assist["ROW"])
                {
                    DataRow dataSave = (DataRow)assist["ROW"];

                    if ((string)dataSave["FLD_NM"] == string.Empty)
                    {
                        dataSave["FLD_NM"] = rowBrowse["DB_FLD_NM"];
                    }
                    dataSave["DB_FLD_NM"] = rowBrowse["DB_FLD_NM"];
                    dataSave["DB_DT_TYP_CD"] = AccessTableCommon.ConvertToDataType((ushort)rowBrowse["DB_FIELD_DATA_TYPE"]);
                    // Both flags are reset to zero on import, for overwritten rows and new rows
                    // alike.
                    dataSave["ACRCY_KP_FG"] = (ushort)0;
                    dataSave["DFLT_VL_FG"] = (ushort)0;
                }
                else
                {
                    DataRow rowSource = tableSource.NewRow();
                    this.SetInitialValueDBField(rowSource);

                    rowSource["ODR"] = rowIndex + 1;
                    rowSource["FLD_NM"] = rowBrowse["DB_FLD_NM"];
                    rowSource["DB_FLD_NM"] = rowBrowse["DB_FLD_NM"];
                    rowSource["DB_DT_TYP_CD"] = AccessTableCommon.ConvertToDataType((ushort)rowBrowse["DB_FIELD_DATA_TYPE"]);
                    rowSource["ACRCY_KP_FG"] = (ushort)0;
                    rowSource["DFLT_VL_FG"] = (ushort)0;

                    tableSource.Rows.Add(rowSource);
                }

                rowIndex++;     // increment for the next row
            }

            // save
            this.ViewToData();

            // update
            this.DataToView();
            this.SetRowHeaderDBField();
            this.SetRowDBField();

            m_buttonBrowseDBField.Enabled = this.CanBrowseDBField();
            m_buttonDeleteDBField.Enabled = this.CanDeleteRowDBField();
            m_buttonUpDBField.Enabled = m_gridAssistDBField.CanUpRow();
            m_buttonDownDBField.Enabled = m_gridAssistDBField.CanDownRow();

            m_gridDBField.Invalidate();
            this.UpdateStatus();

            // The cursor goes to the access field name of the row after the last imported one. If
            // that row is past the end, for example rowIndex 6 in a 6-row grid, it goes to the
            // data type column of the last row instead.
            int newColumnIndex = m_columnDBAccessFieldName.Index;
            if (m_gridDBField.RowCount <= rowIndex)
            {
                rowIndex = m_gridDBField.RowCount - 1;
                newColumnIndex = m_columnDBDataType.Index;
            }
            m_gridDBField.CurrentCell = m_gridDBField[newColumnIndex, rowIndex];
        }

        #endregion

        #region event method - Procedure

        private void ClickButtonBrowseProcedure(object sender, EventArgs e)
        {
            this.HideBalloon();
            this.BrowseProcedure();
        }

        private void BrowseProcedure()
        {
            bool isOK = this.PrepareBrowseProcedure();
            if (isOK)
            {
                this.DoBrowseProcedure();
            }
        }

        private bool PrepareBrowseProcedure()
        {
            bool isOK = true;

            ushort accessServer = (ushort)m_comboAccessServer.SelectedValue;
            if (0 >= accessServer)
            {
                string errMsg = Messages.AccessTableSettingControl_BrowseProcedureFailed_AccessServer;
                MessageHelper.ShowError(this, errMsg);
                isOK = false;
            }

            return isOK;
        }

        /// <summary>
        /// Works like the other browses, but also keeps the last chosen procedure name as a cache
        /// for the dialog. The cache is cleared when the path changes or the dialog reports an
        /// error, so a stale name is not offered over a new connection.
        /// </summary>
        private void DoBrowseProcedure()
        {
            ushort path = this.GetConnectionPath();

            if (AccessTableCommon.IsUnitRouteConnectionPath(path))
            {
                bool needConnection = Online.OnlineCommon.ShowConnectionSetting(this, false);
                if (!needConnection)
                {
                    return;
                }
            }

            if (m_prevBrowseDBProcedureConnectionPath != path)
            {
                m_needConnectionProcedure = true;
                m_cacheProcedureName = string.Empty;
            }
            using (ProcedureBrowseForm form = new ProcedureBrowseForm())
            {
                form.ID = (ushort)m_comboAccessServer.SelectedValue;
                form.NeedConnection = m_needConnectionProcedure;
                form.ConnectionPath = path;
                form.CacheName = m_cacheProcedureName;

                DialogResult result = form.ShowDialog(this);
                if (DialogResult.OK == result)
                {
                    bool importSuccess = this.ImportProcedure(form.SelectedData);

                    // Editingを更新。
                    if (importSuccess)
                    {
                        m_editing = true;
                    }
                }

                m_needConnectionProcedure = form.IsError;
                if (m_needConnectionProcedure)
                {
                    m_cacheProcedureName = string.Empty;
                }
            }

            m_prevBrowseDBProcedureConnectionPath = path;
        }

        /// <summary>
        /// Returns false when DB_PROC_INFO is missing or the parameter import fails or is
        /// cancelled. The cached name is still updated in that case, but the procedure name box
        /// changes only on success.
        /// </summary>
        private bool ImportProcedure(DataSet ds)
        {
            bool isOK = false;
            DataTable tableProc = ds.Tables["DB_PROC_INFO"];

            if (tableProc != null)
            {
                DataRow rowBrowse = tableProc.Rows[0];
                m_cacheProcedureName = rowBrowse.Field<string>("DB_PROC_NAME");

                isOK = this.ImportParameter(ds);
                if (isOK)
                {
                    m_textProcedureName.Text = m_cacheProcedureName;
                    m_toolTipProcedureName.SetToolTip(m_textProcedureName, string.Empty);
                }
            }

            return isOK;
        }

        /// <summary>
        /// Existing parameters that must be replaced are first checked for deletion, and the user
        /// must confirm before they are removed. Cancelling at that point leaves the grid unchanged
        /// and returns false.
        /// </summary>
        private bool ImportParameter(DataSet ds)
        {
            bool isOK = false;
            DataTable tableParam = ds.Tables["DB_PARAM_INFO"];

            if (tableParam != null)
            {
                List<DataRow> deletingRows;
                bool prepareSuccess = this.PrepareImportParameter(out deletingRows);

                if (prepareSuccess)
                {
                    bool canProcessing = true;

                    // SPフィールドを読込み前にクリア。
                    if (0 < deletingRows.Count)
                    {
                        string confirmMsg = Messages.AccessTableSettingControl_ConfirmImportParameter;
                        DialogResult result = MessageHelper.ShowConfirm(this, confirmMsg, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                        if (DialogResult.OK == result)
                        {
                            // The existing rows are deleted before the new parameters are added,
                            // so old and new rows do not share order numbers.
                            this.DoDeleteRowSPField(deletingRows, false);
                        }
                        else
                        {
                            canProcessing = false;
                        }
                    }

                    // 読込み処理を実施。
                    if (canProcessing)
                    {
                        this.DoImportParameter(tableParam);
                        isOK = true;
                    }
                }
            }

            return isOK;
        }

        /// <summary>
        /// Only SP rows with a non-zero FLD_ID are collected for deletion. If
        /// TableFormIF.CheckFieldDelete rejects them, the list is cleared and false is returned,
        /// which stops the whole import.
        /// </summary>
        private bool PrepareImportParameter(out List<DataRow> deletingRows)
        {
            bool isOK = true;
            deletingRows = new List<DataRow>();

            List<ushort> fieldIdList = new List<ushort>();

            foreach (DataRow rowSource in m_tableSPField.Rows)
            {
                ushort fieldId = (ushort)rowSource["FLD_ID"];
                if (fieldId > 0)
                {
                    fieldIdList.Add(fieldId);
                    deletingRows.Add(rowSource);
                }
            }

            if (deletingRows.Count > 0)
            {
                // The grid is saved to data first, so the delete check sees the current edits.
                this.ViewToData();

                ushort[] key = fieldIdList.ToArray();
                DataSet es;

                bool check = TableFormIF.CheckFieldDelete(this.ID, key, out es);
                if (!check)
                {
                    string errMsg = Messages.AccessTableSettingControl_CannotImportImportParameter;
                    MessageHelper.ShowError(this, es, errMsg);
                    deletingRows.Clear();
                    isOK = false;
                }
            }

            return isOK;
        }

        /// <summary>
        /// New parameter rows are added with ODR numbered from 1, stopping after 256 rows. For
        /// example, 300 browsed parameters give ODR 1 to 256 and the rest are dropped. A blank
        /// PARAM_NAME keeps the default FLD_NM from SetInitialValueSPField.
        /// </summary>
        private void DoImportParameter(DataTable tableBrowse)
        {
            m_gridAssistSPField.Sort(this.m_columnSPOrder, ListSortDirection.Ascending);

            // SPフィールドのDataTableは1つ。
            DataTable tableSource = m_dataSet.Tables["FLD"];

            ushort order = 0;
            foreach (DataRow rowBrowse in tableBrowse.Rows)
            {
                // order counts the rows added so far, so the loop ends once 256 rows have been
                // added.
                if (256 <= order)
                {
                    break;
                }

                DataRow rowSource = tableSource.NewRow();
                this.SetInitialValueSPField(rowSource);

                order = (ushort)(order + 1);
                rowSource["ODR"] = order;

                string paramName = rowBrowse.Field<string>("PARAM_NAME");
                if (!string.IsNullOrEmpty(paramName))
                {
                    rowSource["FLD_NM"] = paramName;
                }
                rowSource["DB_DT_TYP_CD"] = AccessTableCommon.ConvertToDataType((ushort)rowBrowse["PARAM_TYPE"]);
                rowSource["FLD_DIRC_CD"] = AccessTableCommon.ConvertToAssignDirection((ushort)rowBrowse["PARAM_IO"]);

                tableSource.Rows.Add(rowSource);
            }

            // save
            this.ViewToData();

            // update
            this.DataToView();
            this.SetRowHeaderSPField();

            m_buttonDeleteSPField.Enabled = this.CanDeleteRowSPField();
            m_buttonUpSPField.Enabled = m_gridAssistSPField.CanUpRow();
            m_buttonDownSPField.Enabled = m_gridAssistSPField.CanDownRow();

            m_gridSPField.Invalidate();

            // After the loop, order equals the number of rows added, which is also the index of
            // the row just after them. When that row does not exist, the cursor goes to the in/out
            // column of the last row instead.
            int badColumnIndex = m_columnSPAccessParameterName.Index;
            if (m_gridSPField.RowCount <= order)
            {
                order = (ushort)(m_gridSPField.RowCount - 1);
                badColumnIndex = m_columnSPInOut.Index;
            }
            m_gridSPField.CurrentCell = m_gridSPField[badColumnIndex, order];
        }

        #endregion

        #region event method - DBFieldの行削除

        private void ClickButtonDeleteDBField(object sender, EventArgs e)
        {
            this.DeleteRowDBField();
        }

        /// <summary>
        /// Balloon handling runs before any check. Deletion needs a selection, then
        /// PrepareDeleteRowDBField must return true, and its row list goes to DoDeleteRowDBField.
        /// </summary>
        private void DeleteRowDBField()
        {
            this.SwitchShowBalloon();

            bool isCellSelected = this.CanDeleteRowDBField();
            if (isCellSelected)
            {
                List<DataRow> deletingRows;
                bool isOK = this.PrepareDeleteRowDBField(out deletingRows);
                if (isOK)
                {
                    this.DoDeleteRowDBField(deletingRows, true);
                }
            }
        }

        /// <summary>
        /// True only when the grid has at least one row and at least one selected cell. The result
        /// also sets whether the delete button is enabled after a field import.
        /// </summary>
        private bool CanDeleteRowDBField()
        {
            bool isCellSelected = true;

            if (m_gridDBField.Rows.Count < 1
                || m_gridDBField.SelectedCells.Count < 1)
            {
                isCellSelected = false;
            }

            return isCellSelected;
        }

        #endregion
    }
}
