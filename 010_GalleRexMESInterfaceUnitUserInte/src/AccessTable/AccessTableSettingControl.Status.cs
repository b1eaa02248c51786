/*
 * Handles the stored-procedure field grid of the access table setting control: it checks cell
 * input, writes edits into the field dataset, and rolls them back when the business layer refuses
 * them or the user cancels. EditCellSPField records the dataset state with AcceptChanges, applies
 * the edit, and then asks TableFormIF whether the field can be deleted or updated, using
 * RejectChanges to undo. AllEmptyRow picks out emptied field rows, which EditCellSPField treats as
 * deletions and SetEmptyRowDelete flags in bulk. The code also refreshes the status bar, prompts
 * before changing in-use DB or procedure fields, toggles name balloons, and works out the
 * connection path from the selected server's access type.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using System.Linq;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable
{
    public partial class AccessTableSettingControl : PageControl
    {
        /// <summary>
        /// ストアドプロシージャフィールドのセル編集を反映する
        /// </summary>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="row">編集対象の行</param>
        /// <param name="value">設定値</param>
        /// <param name="editOption">編集オプション</param>
        /// <returns>反映できた場合はtrue</returns>
        private bool EditCellSPField(int columnIndex, DataRow row, object value, CellEditOption editOption)
        {
            bool result = true;
            if (!editOption.IsPaste)
            {
                // Committing pending changes first makes the state before this edit the baseline,
                // so a later RejectChanges undoes only this edit. Pastes skip this step, and also
                // skip every check and redraw below, so pasted values stay pending.
                m_dataSet.AcceptChanges();
            }
            // The grid row keeps its backing FLD row in the "ROW" column, and edits are written to
            // that row rather than to the grid row itself.
            DataRow fieldRow = (DataRow)row["ROW"];
            ushort fieldID = (ushort)fieldRow["FLD_ID"];
            // Only data type and direction edits set this flag, so renaming a parameter never
            // shows the in-use confirmation.
            bool checkInUse = false;
            if (m_columnSPAccessParameterName.Index == columnIndex)
            {
                fieldRow["FLD_NM"] = value;
            }
            else if (m_columnSPDataType.Index == columnIndex)
            {
                // The combo text is turned back into its stored code. Text that maps to DBNull is
                // the case CheckItemGridSPField rejects.
                ushort dataType = (ushort)ResourceHelper.GetComboValue(m_columnSPDataType, value.ToString());
                fieldRow["DB_DT_TYP_CD"] = dataType;
                checkInUse = true;
            }
            else if (m_columnSPInOut.Index == columnIndex)
            {
                ushort direction = (ushort)ResourceHelper.GetComboValue(m_columnSPInOut, value.ToString());
                fieldRow["FLD_DIRC_CD"] = direction;
                checkInUse = true;
            }
            if (!editOption.IsPaste)
            {
                ushort[] fieldIDs = new ushort[] { fieldID };
                bool isSuccess = true;
                DataSet errorInfo;
                bool deleted = false;
                // If this edit leaves the field empty under AllEmptyRow's rules, the edit counts
                // as removing the field. Deletion is checked instead of update, and a refused
                // deletion falls through to the error handling below.
                if (0 < AllEmptyRow(fieldIDs.ToList()).Count())
                {
                    isSuccess = TableFormIF.CheckFieldDelete(ID, fieldIDs, out errorInfo);
                    if (isSuccess)
                    {
                        // The row is flagged with DLT_FG rather than removed, and deleted = true
                        // skips the rollback and the in-use prompt below.
                        fieldRow["DLT_FG"] = 1m;
                        ViewToData();
                        deleted = true;
                    }
                }
                else
                {
                    ViewToData();
                    // The edited data is pushed with ViewToData before the update check runs. The
                    // check result and errorInfo then pass through DeleteParentError with
                    // FormKeyList, and that decides isSuccess.
                    isSuccess = DeleteParentError(FormKeyList, TableFormIF.CheckFieldUpdate(ID, fieldIDs, out errorInfo), ref errorInfo);
                }
                if (!deleted)
                {
                    if (!isSuccess)
                    {
                        // A cleared cell is reported as a delete failure. CheckFieldDelete is
                        // called again only to get its error info for the message.
                        if (editOption.IsClear)
                        {
                            DataSet deleteErrorInfo;
                            TableFormIF.CheckFieldDelete(ID, fieldIDs, out deleteErrorInfo);
                            MessageHelper.ShowError(this, deleteErrorInfo, 15, "フィールド削除不可");
                        }
                        else
                        {
                            MessageHelper.ShowError(this, errorInfo, "フィールド変更不可");
                        }
                        // RejectChanges returns m_dataSet to the baseline committed at the start
                        // of this method. The false result tells the caller the edit was not
                        // applied.
                        m_dataSet.RejectChanges();
                        ViewToData();
                        result = false;
                    }
                    else if (checkInUse)
                    {
                        // The in-use prompt runs only after the update check has passed.
                        // Cancelling it rolls back the edit in the same way as a failed check.
                        bool confirmed = CheckInUseSPField(fieldID, columnIndex);
                        if (!confirmed)
                        {
                            m_dataSet.RejectChanges();
                            ViewToData();
                            result = false;
                        }
                    }
                }
                // The grid is redrawn after every non-paste edit, rejected ones included, so it
                // shows the restored values.
                DataToView();
                m_gridSPField.Invalidate();
            }
            return result;
        }

        /// <summary>
        /// ストアドプロシージャフィールドの入力値をチェックする
        /// </summary>
        /// <param name="nextText">入力値</param>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="edited">編集済みかどうか</param>
        /// <returns>入力値が正しい場合はtrue</returns>
        private bool CheckItemGridSPField(string nextText, int columnIndex, bool edited)
        {
            if (m_columnSPAccessParameterName.Index == columnIndex)
            {
                // An empty name is accepted without the ItemHelper check. A row emptied this way
                // is then handled as a field deletion by EditCellSPField.
                if (!string.IsNullOrEmpty(nextText))
                {
                    bool isValid = ItemHelper.Check("ACCESS_FIELD_NAME", nextText, edited);
                    if (!isValid)
                    {
                        return false;
                    }
                }
            }
            else if (m_columnSPDataType.Index == columnIndex)
            {
                // Text that matches no combo entry maps to DBNull.Value and is rejected. Columns
                // other than these three accept any text.
                object dataType = ResourceHelper.GetComboValue(m_columnSPDataType, nextText);
                if (DBNull.Value == dataType)
                {
                    return false;
                }
            }
            else if (m_columnSPInOut.Index == columnIndex)
            {
                object direction = ResourceHelper.GetComboValue(m_columnSPInOut, nextText);
                if (DBNull.Value == direction)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// ステータスバーの表示を更新する
        /// </summary>
        private void UpdateStatus()
        {
            // Nothing is queried until m_loaded is set, so the status bar stays as it is during
            // loading.
            if (m_loaded)
            {
                DataSet statusInfo;
                TableFormIF.CheckAccessTableStatusInfo(ID, out statusInfo);
                // The using block disposes the status table once SetStatus has been called.
                using (DataTable statusTable = statusInfo.Tables["STATUS_CONTENT"])
                {
                    // The first entry is fixed text that always passes. The second is filled only
                    // from a row with STATUS_CODE 11. If no such row exists it keeps its default
                    // values, and if there are several such rows the last one wins.
                    StatusInfo[] statusList = new StatusInfo[2];
                    statusList[0] = new StatusInfo();
                    statusList[0].ContentNum = Resources.AccessTableSettingControl_StatusBar_Text1;
                    statusList[0].CheckResult = true;
                    statusList[1] = new StatusInfo();
                    foreach (DataRow statusRow in statusTable.Rows)
                    {
                        if (11 == (ushort)statusRow["STATUS_CODE"])
                        {
                            statusList[1].ContentNum = string.Format(Resources.AccessTableSettingControl_StatusBar_Text2, statusRow["GET_CONTENT_NUM"].ToString());
                            statusList[1].CheckResult = (bool)statusRow["CHECK_RESULT"];
                        }
                    }
                    SetStatus(statusList);
                }
            }
        }

        /// <summary>
        /// 使用中のDBフィールドを変更してよいか確認する
        /// </summary>
        /// <param name="id">フィールド識別子</param>
        /// <param name="columnIndex">列インデックス</param>
        /// <returns>変更してよい場合はtrue</returns>
        private bool CheckInUseDBField(ushort id, int columnIndex)
        {
            bool result = true;
            DataSet errorInfo;
            // A field that CheckFieldDelete refuses to delete counts as in use. A deletable field
            // returns true without a prompt.
            bool canDelete = TableFormIF.CheckFieldDelete(ID, new ushort[] { id }, out errorInfo);
            if (!canDelete)
            {
                string baseMessage = string.Format(Messages.AccessTableSettingControl_ConfirmChangeDBField_InUse, m_gridDBField.Columns[columnIndex].HeaderText);
                // The prompt names the edited column through its header text and appends the
                // business layer's error details.
                string message = MessageHelper.MakeMessage(baseMessage, 9731UL, errorInfo);
                // Cancel is the default button, so pressing Enter keeps the field unchanged and
                // returns false.
                DialogResult dialogResult = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (DialogResult.OK != dialogResult)
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// 使用中のストアドプロシージャフィールドを変更してよいか確認する
        /// </summary>
        /// <param name="id">フィールド識別子</param>
        /// <param name="columnIndex">列インデックス</param>
        /// <returns>変更してよい場合はtrue</returns>
        private bool CheckInUseSPField(ushort id, int columnIndex)
        {
            bool result = true;
            DataSet errorInfo;
            // Works the same way as CheckInUseDBField, but uses the procedure grid's header text
            // and the procedure-specific message.
            bool canDelete = TableFormIF.CheckFieldDelete(ID, new ushort[] { id }, out errorInfo);
            if (!canDelete)
            {
                string baseMessage = string.Format(Messages.AccessTableSettingControl_ConfirmChangeSPField_InUse, m_gridSPField.Columns[columnIndex].HeaderText);
                string message = MessageHelper.MakeMessage(baseMessage, 9731UL, errorInfo);
                DialogResult dialogResult = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (DialogResult.OK != dialogResult)
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// 空行のフィールド識別子一覧を取得する
        /// </summary>
        /// <param name="checkIDList">対象とするフィールド識別子(nullの場合は全件)</param>
        /// <returns>空行のフィールド識別子一覧</returns>
        private List<ushort> AllEmptyRow(List<ushort> checkIDList = null)
        {
            List<ushort> emptyIDList = new List<ushort>();
            // The rules for an empty row depend on the access table type. Type 1 checks FLD_NM,
            // DB_FLD_NM and DB_DT_TYP_CD, and type 2 checks FLD_NM, DB_DT_TYP_CD and FLD_DIRC_CD.
            // Any other type returns an empty list.
            ushort accessTableType = GetAccessTableType();
            if (1 == accessTableType)
            {
                // FLD_ID 0 is never reported. Equals is type-sensitive, so DBNull, or a code
                // stored as a type other than ushort, does not count as empty.
                var emptyRows = from empList in m_dataSet.Tables["FLD"].AsEnumerable()
                                where (ushort)empList["FLD_ID"] != 0
                                    && empList["FLD_NM"].Equals(string.Empty)
                                    && empList["DB_FLD_NM"].Equals(string.Empty)
                                    && empList["DB_DT_TYP_CD"].Equals((ushort)0)
                                select new { Id = (ushort)empList["FLD_ID"] };
                foreach (var emptyRow in emptyRows)
                {
                    // A null list means every empty row is returned. For example, a list of {5}
                    // returns {5} when row 5 is empty and an empty list otherwise.
                    if (checkIDList == null || checkIDList.Contains(emptyRow.Id))
                    {
                        emptyIDList.Add(emptyRow.Id);
                    }
                }
            }
            else if (2 == accessTableType)
            {
                var emptyRows = from empList in m_dataSet.Tables["FLD"].AsEnumerable()
                                where (ushort)empList["FLD_ID"] != 0
                                    && empList["FLD_NM"].Equals(string.Empty)
                                    && empList["DB_DT_TYP_CD"].Equals((ushort)0)
                                    && empList["FLD_DIRC_CD"].Equals((ushort)0)
                                select new { Id = (ushort)empList["FLD_ID"] };
                foreach (var emptyRow in emptyRows)
                {
                    if (checkIDList == null || checkIDList.Contains(emptyRow.Id))
                    {
                        emptyIDList.Add(emptyRow.Id);
                    }
                }
            }
            return emptyIDList;
        }

        /// <summary>
        /// 空行に削除フラグを設定する
        /// </summary>
        private void SetEmptyRowDelete()
        {
            // Uses the same rules as AllEmptyRow with no ID filter, so every empty field row in
            // the FLD table gets flagged.
            List<ushort> emptyIDList = AllEmptyRow(null);
            IEnumerable<DataRow> deleteRows = from blRow in m_dataSet.Tables["FLD"].AsEnumerable()
                                              join empId in emptyIDList on blRow.Field<ushort>("FLD_ID") equals empId
                                              select blRow;
            foreach (DataRow deleteRow in deleteRows)
            {
                // Rows are flagged through DLT_FG and left in the table, not deleted.
                deleteRow.SetField<ushort>("DLT_FG", 1);
            }
        }

        /// <summary>
        /// アクセステーブルID
        /// </summary>
        public ushort ID
        {
            // Used as the access table key in every TableFormIF call in this control.
            get;
            set;
        }

        /// <summary>
        /// 表示順序
        /// </summary>
        public ushort Order
        {
            get;
            set;
        }

        /// <summary>
        /// フォームの識別子一覧
        /// </summary>
        public List<FormKeys> FormKeyList
        {
            // Passed to DeleteParentError when the result of a field update check is evaluated.
            get;
            set;
        }

        /// <summary>
        /// アクセステーブルタイプ
        /// </summary>
        public ushort AccessTableType
        {
            get;
            set;
        }

        /// <summary>
        /// 新規登録編集画面から実行しているかのフラグ
        /// </summary>
        public bool EditAddWindow
        {
            get
            {
                return m_EditAddFlg;
            }
            set
            {
                // Only true is stored, so setting false leaves the flag unchanged. Setting true
                // also disables both access table type radio buttons, so the type cannot be
                // switched afterwards.
                if (value)
                {
                    m_EditAddFlg = true;
                    m_radioAccessTableTypeTable.Enabled = false;
                    m_radioAccessTableTypeProcedure.Enabled = false;
                }
            }
        }
        /// <summary>
        /// 情報入手ボタンによる実行状態のフラグ
        /// </summary>
        public bool GetInfo
        {
            get
            {
                return m_GetInfoFlg;
            }
            set
            {
                m_GetInfoFlg = value;
            }
        }
        public override void SwitchShowBalloon()
        {
            // Applies the balloon toggle to the access table name, DB table name and procedure
            // name text boxes, each with its own tooltip.
            MessageHelper.SwitchShowBalloon(m_textAccessTableName, m_toolTipAccessTableName);
            MessageHelper.SwitchShowBalloon(m_textDBTableName, m_toolTipDBTableName);
            MessageHelper.SwitchShowBalloon(m_textProcedureName, m_toolTipProcedureName);
        }

        public override void HideBalloon()
        {
            // Setting each tooltip's Tag to false before calling SwitchShowBalloon is how all
            // three balloons are hidden together.
            m_toolTipAccessTableName.Tag = false;
            m_toolTipDBTableName.Tag = false;
            m_toolTipProcedureName.Tag = false;
            SwitchShowBalloon();
        }

        /// <summary>
        /// ラジオボタンMouseDownテーブル
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MouseDownRadioAccessTableTypeTable(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Pressing either type radio button clears both tooltips' text, so a balloon from the
            // previous type does not stay on screen.
            m_toolTipDBTableName.SetToolTip(m_textDBTableName, string.Empty);
            m_toolTipProcedureName.SetToolTip(m_textProcedureName, string.Empty);
        }

        /// <summary>
        /// ラジオボタンMouseDown関数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MouseDownRadioAccessTableTypeProcedure(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            m_toolTipDBTableName.SetToolTip(m_textDBTableName, string.Empty);
            m_toolTipProcedureName.SetToolTip(m_textProcedureName, string.Empty);
        }
        /// <summary>
        /// 接続経路名の識別子をセットする
        /// </summary>
        /// <returns>接続経路名の識別子</returns>
        private ushort GetConnectionPath()
        {
            ushort connectionPath = 0;
            // SelectedValue is cast directly to ushort, so this depends on a server being selected
            // in the combo.
            ushort serverID = (ushort)m_comboAccessServer.SelectedValue;
            // With access type 1, the table or procedure radio decides which route radio pair is
            // read: a route-tool choice gives 1 and the other choice gives 2. Any other access
            // type gives 3. For example, a server whose ACS_TYP_CD is 1, with the table type and
            // route tool selected, yields 1.
            ushort accessType = GetServerAccessType(serverID);
            if(1 == accessType)
            {
                if(m_radioAccessTableTypeTable.Checked)
                {
                    if(m_radioTableRouteTool.Checked)
                    {
                        connectionPath = 1;
                    }
                    else
                    {
                        connectionPath = 2;
                    }
                }
                else
                {
                    if(m_radioProcRouteTool.Checked)
                    {
                        connectionPath = 1;
                    }
                    else
                    {
                        connectionPath = 2;
                    }
                }
            }
            else
            {
                connectionPath = 3;
            }
            return connectionPath;
        }

        /// <summary>
        /// サーバアクセス種別識別子を取得する
        /// </summary>
        /// <returns>アクセスタイプ種別</returns>
        private ushort GetServerAccessType(ushort serverID)
        {
            ushort accessType = 0;
            //ビュー情報を使用せずに生成されているk名前リストのデータより種別を取得する。
            DataTable dtSeverNameList = m_dataSet.Tables["SERVER_NAME_LIST"];
            // The filter compares against the numeric server ID, and only the first matching row's
            // ACS_TYP_CD is used.
            DataRow[] drSeverName = dtSeverNameList.Select("SRV_ID = " + serverID);
            if(0 < drSeverName.Length)
            {
                accessType = (ushort)drSeverName[0]["ACS_TYP_CD"];
            }
            else
            {
                // An unknown server gives 0, which GetConnectionPath maps to connection path 3.
                accessType = 0;
            }
            return accessType;
        }
    }
}
