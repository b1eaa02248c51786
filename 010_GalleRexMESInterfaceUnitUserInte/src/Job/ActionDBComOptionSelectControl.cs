/*
 * Edits the option conditions of one DB communication action: a flag enabling a target-count
 * destination, a flag for default substitution, and the data item that receives the count.
 * EnterPage resets a one-row backing table, then DataToView fetches a DataSet through the
 * business-layer interface keyed by JobID, RoutineType and ActionID, drops every table but
 * OPTION_CONDITIONS, and copies its single row into the checkboxes and the grid row. The grid runs
 * in virtual mode, so its value events read and write m_tableTarget through m_viewTarget.
 * ViewToData writes the controls back into the same cached DataSet and sends it with SetData, so a
 * load must come first. User edits from checkboxes, cell validation, paste and clear set
 * m_editing, which IsEditing reports.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using static GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageControl;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// DB通信アクションの詳細設定画面（選択動作オプション）用コントロールのクラスです。
    /// </summary>
    public partial class ActionDBComOptionSelectControl : ActionDBComChildControl
    {
        /// <summary>
        /// Backing store for the grid: one row, with a Data.Data column and a ushort type column
        /// whose names match the grid columns' DataPropertyName.
        /// </summary>
        private DataTable m_tableTarget;
        /// <summary>
        /// View over m_tableTarget; the virtual-mode handlers and the grid assist use it to map a
        /// grid row index to a DataRow.
        /// </summary>
        private DataView m_viewTarget;
        /// <summary>
        /// True while SetTargetNum changes the checkbox itself, so CheckedChangedCheckTarget
        /// neither re-enters nor marks the page as edited.
        /// </summary>
        private bool m_ignoreChangedTarget;
        /// <summary>
        /// Same guard as m_ignoreChangedTarget, for the substitution checkbox and SetSubstitution.
        /// </summary>
        private bool m_ignoreChangedSubstitution;
        /// <summary>
        /// Replaced by a new instance before each load, cell validation and paste, and disposed in
        /// Dispose.
        /// </summary>
        private DataHelper m_dataHelper;
        /// <summary>
        /// Cleared at the end of EnterPage and set by user edits; IsEditing returns it.
        /// </summary>
        private bool m_editing;

        /// <summary>
        /// ActionID, JobID and RoutineType key every GetData, SetData and CheckTargetNum call and
        /// the error keys, so they must be set before EnterPage.
        /// </summary>
        public ushort ActionID { get; set; }

        public ushort Order { get; set; }

        public ushort JobID { get; set; }

        public ushort RoutineType { get; set; }

        public ActionDBComOptionSelectControl()
        {     
            // Runs first because Initialize uses the grid, columns and checkboxes the designer
            // code creates.
            InitializeComponent();
            Initialize();
        }

        private void Initialize()
        {
            m_ignoreChangedTarget = false;

            // The grid is built before m_control, which pairs the checkbox with the TRGT_NM_FG
            // column name and the grid with an empty name.
            InitializeGridTarget();

            // ここで登録する順番がタブオーダーになります
            m_control =
                new List<ControlField>()
                {
                    new ControlField("TRGT_NM_FG", m_checkTarget),
                    new ControlField(string.Empty, m_gridTarget),
                };
        }

        private void InitializeGridTarget()
        {
            // コンボボックス初期化
            ActionCommon.SetComboDBAllocateValueType(m_columnTargetDataType);

            // データソースをセット
            m_columnTargetData.DataPropertyName = "UI_TARGET_NUM_DATA";
            // CellValueNeededGridTarget and CellValuePushedGridTarget look up table columns by
            // these names, so they must equal the names added to m_tableTarget below.
            m_columnTargetDataType.DataPropertyName = "UI_TARGET_NUM_DATA_TYPE";

            // ビューを生成
            m_tableTarget = new DataTable();
            // Typed as Data.Data, so casts in ViewToData and values set by SetCellTarget keep the
            // object itself rather than text.
            m_tableTarget.Columns.Add("UI_TARGET_NUM_DATA", typeof(Data.Data));
            m_tableTarget.Columns.Add("UI_TARGET_NUM_DATA_TYPE", typeof(ushort));
            // The view has no sort or filter set here, so view index 0 is table row 0.
            m_viewTarget = new DataView(m_tableTarget);

            // 表以外のセルの貼り付けを許可するクラスを生成
            m_gridAssistTarget =
                new CustomDataGridViewAssist(m_gridTarget, m_viewTarget);
            // The assist calls these delegates per cell or row during paste, clear and delete,
            // letting this class validate and convert each value.
            m_gridAssistTarget.PasteCell = PasteCellTarget;
            m_gridAssistTarget.ClearCell = ClearCellTarget;
            m_gridAssistTarget.ClearRow = ClearRowTarget;

            // 初期表示用のビューを生成
            m_gridTarget.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            // One row with DBNull values, so the grid has a row to draw before EnterPage fills it.
            m_tableTarget.Rows.Add(new Object[] { });
            // Virtual mode needs the row count set explicitly; later loads replace row 0 instead
            // of adding rows, so the count stays at 1.
            m_gridTarget.RowCount = m_tableTarget.Rows.Count;
        }

        /// <summary>
        /// 画面リソースをロードします。
        /// </summary>
        public override void LoadResource()
        {
            // The resource manager supplies the texts that the designer code leaves unset, such as
            // the menu item captions.
            ResourceManager resources = Properties.Resources.ResourceManager;

            ResourceHelper.LoadResource(resources, this);
            // Loaded separately because the context menu is not in this control's Controls
            // collection.
            ResourceHelper.LoadResource(resources, this, m_menuTarget);
        }

        /// <summary>
        /// ページを遷移してきたとき、遷移時処理を行います。
        /// </summary>
        /// <param name="pageData">ナビゲーションデータ</param>

        public override void EnterPage(PageData pageData)
        {
            // Clearing and re-adding one row guarantees Rows[0] exists for DataToView even when
            // the DB has no matching row.
            m_tableTarget.Rows.Clear();

            CreateDataTarget();

            DataToView();

            // Reset last, so a freshly loaded page starts out unedited.
            m_editing = false;
        }

        private void CreateDataTarget()
        {
            m_tableTarget.Rows.Add(new Object[] { Data.Data.Empty, DataType.NotSet });
        }

        /// <summary>
        /// DBから表示する値を取得します。
        /// </summary>
        private void DataToView()
        {
            // Disposes the previous helper so each load works with a fresh one.
            if (m_dataHelper != null)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            m_dataHelper = new DataHelper();

            LoadDataSet();

            DataTable table = m_dataSet.Tables["OPTION_CONDITIONS"];
            // Copied to the screen only when exactly one row exists; otherwise the checkboxes keep
            // their current state and the grid keeps the row from CreateDataTarget or from the
            // last load.
            if ((table != null) && (1 == table.Rows.Count))
            {
                // 画面へロードする
                DataRow tableRow = table.Rows[0];
                // Unboxing with (ushort) needs the column to hold a boxed UInt16; any other type
                // or DBNull throws InvalidCastException.
                SetTargetNum((ushort)tableRow["TRGT_NM_FG"]); 
                SetSubstitution((ushort)tableRow["SLCT_FLD_DFLT_FG"]); 

                // The category, tag and ID stored in the DB rebuild the Data object the grid
                // shows; ViewToData writes the same three fields back.
                ushort destinationCategory = (ushort)tableRow["TRGT_NM_CLS_CD"]; 
                ushort destinationTag = (ushort)tableRow["TRGT_NM_DT_TG_ID"]; 
                ushort destinationID = (ushort)tableRow["TRGT_NM_DT_ID"]; 
                Data.Data destinationData = m_dataHelper.MakeData(destinationCategory, destinationTag, destinationID, 0, string.Empty);
                // The type column is derived from the data through the helper and is never written
                // to the DB.
                ushort destinationDataType = m_dataHelper.GetDisplayDataType(destinationData, 0);
                DataRow gridRow = m_tableTarget.Rows[0];
                // Replacing the whole ItemArray updates both grid columns in one step.
                gridRow.ItemArray = new Object[] { destinationData, destinationDataType };
            }

            // In virtual mode the grid pulls values only when it repaints, so it must be
            // invalidated after the table changes.
            m_gridTarget.Invalidate();
        }

        /// <summary>
        /// DBからDataSetを取得します。
        /// </summary>
        private void LoadDataSet()
        {
            {
                // m_dataSet is replaced by the out parameter and reused later by ViewToData.
                BusinessLogicLayer.BLInterface.DBCommunicationActionFormIF.GetData(JobID, RoutineType, ActionID, out m_dataSet);
            }

            // Tables to drop are gathered first, because removing from m_dataSet.Tables while
            // enumerating it would break the foreach; for example, OPTION_CONDITIONS plus two
            // other tables leaves only OPTION_CONDITIONS.
            List<DataTable> allTables = new List<DataTable>();

            foreach (DataTable table in m_dataSet.Tables)
            {
                if (table.TableName != "OPTION_CONDITIONS")
                {
                    allTables.Add(table);
                }

            }

            foreach (DataTable tempTable in allTables)
            {
                m_dataSet.Tables.Remove(tempTable);
            }
        }

        /// <summary>
        /// 画面の値をDBに反映させます。
        /// </summary>
        private void ViewToData()
        {
            // Writes into the DataSet cached by the last DataToView, so a load must have happened
            // before this runs.
            DataTable table = m_dataSet.Tables["OPTION_CONDITIONS"];
            if ((table != null) && (1 == table.Rows.Count))
            {
                DataRow tableRow = table.Rows[0];
                // Checkbox states become 1 or 0 through GetTargetNum and GetSubstitution.
                tableRow["TRGT_NM_FG"] = GetTargetNum(); 
                tableRow["SLCT_FLD_DFLT_FG"] = GetSubstitution(); 

                DataRow gridRow = m_tableTarget.Rows[0];
                // Row 0 holds a Data.Data once CreateDataTarget or DataToView has run, so this
                // cast relies on the page having been entered.
                Data.Data targetData = (Data.Data)gridRow["UI_TARGET_NUM_DATA"];
                tableRow["TRGT_NM_CLS_CD"] = targetData.Category; 
                tableRow["TRGT_NM_DT_TG_ID"] = targetData.Tag; 
                tableRow["TRGT_NM_DT_ID"] = targetData.ID; 
            }

            {
                // SetData is called whether or not the row was updated, so a missing or multi-row
                // table is sent back as loaded.
                BusinessLogicLayer.BLInterface.DBCommunicationActionFormIF.SetData(JobID, RoutineType, ActionID, m_dataSet);
            }
        }

        /// <summary>
        /// 子供紙のデータをDBに反映させます。
        /// </summary>
        public override void FlushChildData()
        {
            // FlushChildData and CanLeavePage both save through the same path.
            ViewToData();
        }

        /// <summary>
        /// 子供紙のデータをDBから読み込みデータを設定します。
        /// </summary>
        public override void LoadChildData()
        {
            DataToView();
        }

        /// <summary>
        /// Only 1 checks the box and enables the grid; 0 or any other value unchecks it and
        /// disables the grid, so the grid's enabled state always follows the checkbox.
        /// </summary>
        private void SetTargetNum(ushort targetNum)
        {
            m_ignoreChangedTarget = true;
            if (1 == targetNum)
            {
                m_checkTarget.Checked = true;
                m_gridTarget.Enabled = true;
            }
            else
            {
                m_checkTarget.Checked = false;
                m_gridTarget.Enabled = false;
            }
            m_ignoreChangedTarget = false;
        }

        /// <summary>
        /// Inverse of SetTargetNum: checked gives 1, unchecked gives 0.
        /// </summary>
        private ushort GetTargetNum()
        {
            ushort targetNum = 0;

            if (m_checkTarget.Checked)
            {
                targetNum = 1;
            }

            return targetNum;
        }

        /// <summary>
        /// Same 1-or-else rule as SetTargetNum, but no other control depends on this checkbox.
        /// </summary>
        private void SetSubstitution(ushort substitution)
        {
            m_ignoreChangedSubstitution = true;
            if (1 == substitution)
            {
                m_checkSubstitution.Checked = true;
            }
            else
            {
                m_checkSubstitution.Checked = false;
            }
            m_ignoreChangedSubstitution = false;
        }

        private ushort GetSubstitution()
        {
            ushort substitution = 0;

            if (m_checkSubstitution.Checked)
            {
                substitution = 1;
            }

            return substitution;
        }

        /// <summary>
        /// ページを抜けるとき、入力チェックを行います。
        /// </summary>
        /// <param name="pageData">ナビゲーションデータ</param>
        /// <returns>true:正常 false:異常</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            bool returnValue = true;
            // Saves before checking, so CheckTargetNum in the business layer sees the current
            // screen values; any result other than OK still saves and returns true.
            ViewToData();
            if (PageResult.OK == PageResult)
            {
                returnValue = CanLeavePageOK();
            }
            return returnValue;
        }

        private bool CanLeavePageOK()
        {
            bool returnValue = true;
            // 件数設定上限値のチェックを行う
            DataSet errorSet;
            {
                // On failure the business layer returns an error set that is both shown to the
                // user and passed to SetFocus.
                if (!BusinessLogicLayer.BLInterface.DBCommunicationActionFormIF.CheckTargetNum(JobID, RoutineType, ActionID, out errorSet))
                {
                    MessageHelper.ShowError(this, errorSet, "取得件数設定不整合");
                    returnValue = false;
                }
            }
            if (!returnValue)
            {
                SetFocus(errorSet);
            }

            return returnValue;
        }
        
        #region エラー
        /// <summary>
        /// エラーコレクションを生成して、エラーのキーリストを返します。
        /// </summary>
        /// <returns>エラーのキーリスト</returns>
        public override List<FormKeys> GetErrorFromData()
        {
            // Format "{0,0:X}" writes the first value in hexadecimal; for the job key 256 gives
            // "100", so JobID 3 yields "100_3".
            return new List<FormKeys>() 
            {
                new FormKeys(String.Format("{0,0:X}_{1}_{2}_{3}", GetActionErrorNote(RoutineType), JobID, RoutineType, ActionID)), // アクション単位のエラー
                new FormKeys(String.Format("{0,0:X}_{1}", 256, JobID)), // ジョブ単位のエラー
            };
        }

        #endregion

        /// <summary>
        /// ページを抜けようとしたとき、遷移前処理を行います。
        /// </summary>
        /// <param name="pageData">ナビゲーションデータ</param>
        public override void LeavePage(PageData pageData)
        {
            
        }

        /// <summary>
        /// コントロールの保存確認メッセージ出力の判定処理を行います。
        /// </summary>
        /// <returns>true:保存確認メッセージ出力する false:保存確認メッセージを出力しない</returns>
        public override bool IsEditing()
        {
            // Stays true once any user edit happened, until the next EnterPage.
            return m_editing;
        }

        #region チェックボックス
        /// <summary>
        /// Programmatic changes inside SetTargetNum are skipped by the guard; a user click calls
        /// SetTargetNum with the new state so the grid's enabled state follows the checkbox.
        /// </summary>
        private void CheckedChangedCheckTarget(object sender, EventArgs e)
        {
            if (!m_ignoreChangedTarget)
            {
                if (m_checkTarget.Checked)
                {
                    SetTargetNum(1); 
                    m_editing = true;
                }
                else
                {
                    SetTargetNum(0); 
                    m_editing = true;
                }
            }
        }

        private void CheckedChangedCheckSubstitution(object sender, EventArgs e)
        {
            // Only user changes mark the page as edited; SetSubstitution sets the guard while it
            // writes.
            if (!m_ignoreChangedSubstitution)
            {
                m_editing = true;
            }
        }
        #endregion

        #region データグリッド表
        /// <summary>
        /// データグリッドビューのセルの値が必要です。
        /// </summary>
        /// <param name="sender">コントローラのインスタンス</param>
        /// <param name="e">データグリッドビューのセルのイベントデータ</param>
        private void CellValueNeededGridTarget(object sender, DataGridViewCellValueEventArgs e)
        {
            // Maps the grid row through the view and reads the table column named by the grid
            // column's DataPropertyName.
            DataRowView rowView = m_viewTarget[e.RowIndex];
            DataRow row = rowView.Row;
            e.Value = row[m_gridTarget.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// データグリッドビューのセルの値をプッシュバックする必要があります。
        /// </summary>
        /// <param name="sender">コントローラのインスタンス</param>
        /// <param name="e">データグリッドビューのセルのイベントデータ</param>
        private void CellValuePushedGridTarget(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRowView rowView = m_viewTarget[e.RowIndex];
            DataRow row = rowView.Row;
            // Writes the committed cell value back into the table by the same name lookup.
            row[m_gridTarget.Columns[e.ColumnIndex].DataPropertyName] = e.Value;
            m_gridTarget.Invalidate();
        }

        /// <summary>
        /// データグリッドビューのセルの検証が必要です。
        /// </summary>
        /// <param name="sender">コントローラのインスタンス</param>
        /// <param name="e">データグリッドビューのセルの検証イベントデータ</param>
        private void CellValidatingGridTarget(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only a changed cell is checked; a new helper is made because SetCellTarget uses it
            // to compute the data type.
            if (m_gridTarget.IsCurrentCellDirty)
            {
                if (m_dataHelper != null)
                {
                    m_dataHelper.Dispose();
                    m_dataHelper = null;
                }
                m_dataHelper = new DataHelper();

                DataRowView rowView = m_viewTarget[e.RowIndex];
                DataRow row = rowView.Row;
                bool result = SetCellTarget(e.ColumnIndex, row, e.FormattedValue, true);

                if (!result)
                {
                    // Cancelling keeps the cell in edit mode until the user enters a value that
                    // passes.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// セルの値を設定します。戻り値は成功の有無です。
        /// </summary>
        private bool SetCellTarget(int columnIndex, DataRow row, Object formattedValue, bool withCheck)
        {
            // 編集不可ならば無条件に終了。
            if (!IsEnabledCellTarget(columnIndex, row))
            {
                // Cells that can't be edited report success, so a paste or clear over several
                // cells is not stopped by the type column.
                return true;
            }

            bool returnValue;
            if (withCheck)
            {
                // Clear paths pass withCheck false, since they always set Data.Empty.
                returnValue = CheckItemGridTarget(formattedValue, columnIndex);
                if (!returnValue)
                {
                    return false;
                }
            }

            returnValue = true;
            // The row is changed only when the value already is a Data.Data; otherwise nothing is
            // written, yet the method still returns true and sets m_editing.
            if ((m_columnTargetData.Index == columnIndex) && (formattedValue is Data.Data))
            {
                Data.Data data = (Data.Data)formattedValue;
                row["UI_TARGET_NUM_DATA"] = data;
                // The type column is recomputed from the new data, keeping the two columns
                // consistent.
                row["UI_TARGET_NUM_DATA_TYPE"] = m_dataHelper.GetDisplayDataType(data, 0);
            }
            m_editing = true;

            return returnValue;
        }

        /// <summary>
        /// 値の編集が可能かどうかを調べます。
        /// </summary>
        /// <param name="columnIndex">列番号</param>
        /// <param name="row">行オブジェクト</param>
        /// <returns>true:可能 false:不可能</returns>
        private bool IsEnabledCellTarget(int columnIndex, DataRow row)
        {
            // Only the data column is editable; the type column is derived and read-only.
            bool returnValue = false;

            if (m_columnTargetData.Index == columnIndex)
            {
                returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// 項目をチェックします。
        /// </summary>
        /// <param name="value">チェック前項目</param>
        /// <param name="columnIndex">列番号</param>
        /// <returns>チェック結果</returns>
        private bool CheckItemGridTarget(Object value, int columnIndex)
        {
            if (m_columnTargetData.Index == columnIndex)
            {
                // The column carries the designer's ColumnType and Show flags, which CheckData
                // gets through the passed column.
                if (!DataCommon.CheckData(m_columnTargetData, value))
                {
                    return false;
                }
            }

            return true;
        }

        private void KeyDownGridTarget(object sender, KeyEventArgs e)
        {
            // Delete clears the selection; Ctrl+V pastes, and the masked test also matches when
            // Shift or Alt is held with Ctrl.
            if (Keys.Delete == e.KeyCode)
            {
                ClearTarget();
            }
            else if (Keys.Control == (Keys.Control & e.Modifiers))
            {
                if (Keys.V == e.KeyCode)
                {
                    PasteTarget();
                }
            }
        }

        private void CellContextMenuStripNeededGridTarget(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // RowIndex -1 is the header row, and an open cell editor has its own menu, so the menu
            // is offered only on data cells not being edited.
            if ((0 <= e.RowIndex) && (!m_gridTarget.IsCurrentCellInEditMode))
            {
                e.ContextMenuStrip = m_menuTarget;
            }
        }
        #endregion

        #region メニュー
        private void OpeningMenuTarget(object sender, CancelEventArgs e)
        {
            
        }

        /// <summary>
        /// 編集メニューがクリックされました。
        /// </summary>
        /// <param name="sender">コントローラのインスタンス</param>
        /// <param name="e">イベントデータ</param>
        private void ClickMenuEditTarget(object sender, EventArgs e)
        {
            m_gridAssistTarget.Edit();
        }

        /// <summary>
        /// コピーメニューがクリックされました。
        /// </summary>
        /// <param name="sender">コントローラのインスタンス</param>
        /// <param name="e">イベントデータ</param>
        private void ClickMenuCopyTarget(object sender, EventArgs e)
        {
            m_gridAssistTarget.Copy();
        }

        /// <summary>
        /// 貼り付けメニューがクリックされました。
        /// </summary>
        /// <param name="sender">コントローラのインスタンス</param>
        /// <param name="e">イベントデータ</param>
        private void ClickMenuPasteTarget(object sender, EventArgs e)
        {
            PasteTarget();
        }

        private void PasteTarget()
        {
            // PasteCellTarget uses m_dataHelper for TryParse and SetCellTarget, so a fresh helper
            // must exist before Paste starts.
            if (m_dataHelper != null)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            m_dataHelper = new DataHelper();

            // The assist calls PasteCellTarget for each target cell during this call.
            m_gridAssistTarget.Paste();
            m_gridTarget.Invalidate();
        }

        /// <summary>
        /// 貼り付けメニューがクリックされました。(セル単位)
        /// </summary>
        /// <param name="e">貼り付けセルイベントデータ</param>
        private void PasteCellTarget(PasteCellEventArgs e)
        {
            // 編集不可ならば無条件に終了。
            if (!IsEnabledCellTarget(e.ColumnIndex, e.Row))
            {
                e.Result = true;
                return;
            }

            bool returnValue = true;
            Object value = e.Value;

            if (m_columnTargetData.Index == e.ColumnIndex)
            {
                Data.Data result;
                DataSet errorSet;
                // The raw clipboard value is parsed into a Data object first; a parse failure
                // shows the helper's error set and skips the cell.
                if (!m_dataHelper.TryParse(e.Value, out result, out errorSet))
                {
                    MessageHelper.ShowError(this, errorSet, string.Empty);
                    returnValue = false;
                }
                else
                {
                    value = result;
                }
            }

            if (returnValue)
            {
                // The parsed value goes through the same check as a typed edit, so pasting and
                // typing accept the same values.
                returnValue = SetCellTarget(e.ColumnIndex, e.Row, value, true);
                if (!returnValue)
                {
                    string errorNote = MessageHelper.MakeErrorNote(m_gridTarget.Columns[e.ColumnIndex].HeaderText, e.Value);
                    // Builds an error set from the column header and the original pasted value and
                    // shows it; the set is disposed even if showing fails.
                    DataSet errorSet = MessageHelper.MakeErrorSet(21764UL, 0,
                                                                       new Object[] { 0, string.Empty, errorNote });
                    try
                    {
                        MessageHelper.ShowError(this, errorSet, string.Empty);
                    }
                    finally
                    {
                        if (errorSet != null)
                        {
                            errorSet.Dispose();
                        }
                    }
                }
            }
            // The assist reads Result to learn whether the cell was pasted.
            e.Result = returnValue;
        }

        /// <summary>
        /// クリアメニューがクリックされました。
        /// </summary>
        /// <param name="sender">コントローラのインスタンス</param>
        /// <param name="e">イベントデータ</param>
        private void ClickMenuClearTarget(object sender, EventArgs e)
        {
            ClearTarget();
        }

        private void ClearTarget()
        {
            // Passes false here, while DeleteRowTarget passes true after confirmation.
            m_gridAssistTarget.Clear(false);
            m_gridTarget.Invalidate();
        }

        /// <summary>
        /// クリアメニューがクリックされました。(セル)
        /// </summary>
        /// <param name="e">クリアセルイベントデータ</param>
        private void ClearCellTarget(ClearCellEventArgs e)
        {
            bool returnValue = true;

            if (m_columnTargetData.Index == e.ColumnIndex)
            {
                // No check is needed because Data.Empty is the cleared value; other columns report
                // success unchanged.
                returnValue = SetCellTarget(e.ColumnIndex, e.Row, Data.Data.Empty, false);
            }

            e.Result = returnValue;
        }

        /// <summary>
        /// 行削除メニューがクリックされました。
        /// </summary>
        /// <param name="sender">コントローラのインスタンス</param>
        /// <param name="e">イベントデータ</param>
        private void ClickMenuDeleteTarget(object sender, EventArgs e)
        {
            DeleteRowTarget();
        }

        private void DeleteRowTarget()
        {
            // When IsDeleteMessage returns false nothing happens; the confirm dialog defaults to
            // Cancel so pressing Enter does not delete.
            if (m_gridAssistTarget.IsDeleteMessage())
            {
                string message =
                    Properties.Messages.Common_ConfirmDeleteRow;
                DialogResult result =
                    MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (DialogResult.OK == result)
                {
                    m_gridAssistTarget.Clear(true);
                    m_gridTarget.Invalidate();
                }
            }
        }

        /// <summary>
        /// 行クリアメニューがクリックされました。(セル)
        /// </summary>
        /// <param name="row">クリア対象行</param>
        private bool ClearRowTarget(DataRow row)
        {
            bool returnValue = true;

            // Clearing a row only resets the data column to Data.Empty, and the type column is
            // recomputed by SetCellTarget.
            returnValue = SetCellTarget(m_columnTargetData.Index, row, Data.Data.Empty, false);

            return returnValue;
        }

        #endregion

    }
}
