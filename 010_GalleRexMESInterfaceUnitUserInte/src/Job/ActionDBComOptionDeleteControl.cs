/*
 * Edits one option row of a database-communication action: a checkbox flag and a single-row grid
 * holding one data reference plus its display type. EnterPage and LoadChildData pull the dataset
 * from BLInterface.DBCommunicationActionFormIF, keep only the OPTION_CONDITIONS table, and copy
 * its first row into the checkbox and the grid. ViewToData copies the screen back into that row
 * and hands the dataset to SetData; FlushChildData, CanLeavePage and the checkbox handler all call
 * it first. The grid runs in virtual mode, so every cell read and write goes through m_viewTarget
 * over m_tableTarget. Paste, clear and row-delete requests from m_gridAssistTarget come back
 * through delegates that funnel into SetCellTarget. m_dataHelper is shared and is replaced before
 * each load, validation and paste.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using static GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageControl;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using U = GalleRex.MESInterfaceUnit.UserInterfaceLayer;
using BLInterface = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    public partial class ActionDBComOptionDeleteControl : ActionDBComChildControl
    {
        /// <summary>
        /// Holds the result of GetData; after LoadDataSet it contains only the OPTION_CONDITIONS
        /// table, and that trimmed set is what SetData receives.
        /// </summary>
        private DataSet m_dataSet;

        /// <summary>
        /// Backing table for the virtual-mode grid; it is kept at exactly one row so that Rows[0]
        /// and m_viewTarget[0] always exist.
        /// </summary>
        private DataTable m_tableTarget;
        /// <summary>
        /// Unsorted and unfiltered view over m_tableTarget, so a grid row index maps directly to
        /// the same table row.
        /// </summary>
        private DataView m_viewTarget;
        /// <summary>
        /// Wraps the grid for edit, copy, paste and clear, and calls back into PasteCellTarget,
        /// ClearCellTarget and ClearRowTarget.
        /// </summary>
        private CustomDataGridViewAssist m_gridAssistTarget;
        /// <summary>
        /// Set while SetTargetNum changes the checkbox from code, so CheckedChangedCheckTarget does
        /// not rerun its business check and recurse.
        /// </summary>
        private bool m_ignoreChangedTarget;

        /// <summary>
        /// Disposed and recreated by DataToView, CellValidatingGridTarget and PasteTarget; the
        /// clear paths reuse whichever instance was created last.
        /// </summary>
        private DataHelper m_dataHelper;
        /// <summary>
        /// Becomes true on any checkbox change or accepted cell set; only EnterPage resets it, and
        /// LoadChildData does not.
        /// </summary>
        private bool m_editing;

        #region プロパティの定義

        /// <summary>
        /// アクションIDを取得する
        /// </summary>
        public ushort ActionID { get; set; }

        /// <summary>
        /// 並び順を取得する
        /// </summary>
        public ushort Order { get; set; }

        /// <summary>
        /// ジョブIDを取得する
        /// </summary>
        public ushort JobID { get; set; }

        /// <summary>
        /// ルーチン区分を取得する
        /// </summary>
        public ushort RoutineType { get; set; }
        #endregion

        #region せっていするメソッド群
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ActionDBComOptionDeleteControl()
        {
            // Must run before Initialize, which reads the designer-created grid, columns and
            // checkbox.
            InitializeComponent();

            Initialize();
        }

        private void Initialize()
        {
            // Starts false so the first user click on the checkbox is handled normally.
            m_ignoreChangedTarget = false;

            InitializeGridTarget();

            // Pairs the column name TRGT_NM_FG with the checkbox and an empty name with the grid.
            this.m_control = new List<ControlField>()
            {
                new ControlField("TRGT_NM_FG", m_checkTarget),
                new ControlField("", m_gridTarget),
            };
        }

        private void InitializeGridTarget()
        {
            // Fills the read-only type column's combo items so the ushort values stored in
            // UI_TARGET_NUM_DATA_TYPE can be shown.
            ActionCommon.SetComboDBAllocateValueType(m_columnTargetDataType);

            // These names must match the m_tableTarget column names below, because CellValueNeeded
            // and CellValuePushed look up the row cell by DataPropertyName.
            m_columnTargetData.DataPropertyName = "UI_TARGET_NUM_DATA";
            m_columnTargetDataType.DataPropertyName = "UI_TARGET_NUM_DATA_TYPE";

            m_tableTarget = new DataTable();
            m_tableTarget.Columns.Add("UI_TARGET_NUM_DATA", typeof(Data.Data));
            m_tableTarget.Columns.Add("UI_TARGET_NUM_DATA_TYPE", typeof(ushort));

            // The grid assist and the value events index this view rather than the table itself.
            m_viewTarget = new DataView(m_tableTarget);

            m_gridAssistTarget = new CustomDataGridViewAssist(m_gridTarget, m_viewTarget);
            m_gridAssistTarget.PasteCell = new CustomDataGridViewAssist.PasteCellHandler(PasteCellTarget);
            m_gridAssistTarget.ClearCell = new CustomDataGridViewAssist.ClearCellHandler(ClearCellTarget);
            m_gridAssistTarget.ClearRow = new CustomDataGridViewAssist.ClearRowHandler(ClearRowTarget);

            m_gridTarget.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            // Seeds the single row and sets RowCount to 1. Virtual mode shows only as many rows as
            // RowCount, and no code here changes it later.
            m_tableTarget.Rows.Add();
            m_gridTarget.RowCount = m_tableTarget.Rows.Count;
        }
        #endregion

        /// <summary>
        /// リソースを読み込む
        /// </summary>
        public override void LoadResource()
        {
            //Controlのプロパティからリソースを構築.
            System.Resources.ResourceManager resources =
                global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;
            // Applies resources to the control and its child controls.
            Common.ResourceHelper.LoadResource(resources, this);

            // m_menuTarget is not in the Controls collection and is only attached per cell at
            // runtime, so it is passed separately.
            Common.ResourceHelper.LoadResource(resources, this, m_menuTarget);
        }

        /// <summary>
        /// ページに入った時の処理
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void EnterPage(Common.PageData pageData)
        {
            // Clearing and re-adding leaves exactly one row holding Data.Empty and type 0, which
            // DataToView then overwrites from the stored settings.
            m_tableTarget.Rows.Clear();
            CreateDataTarget();

            DataToView();

            // Values loaded from storage are not counted as user edits.
            m_editing = false;
        }

        /// <summary>
        /// 取得件数(DB通知データ)用のデータ作成処理
        /// </summary>
        private void CreateDataTarget()
        {
            m_tableTarget.Rows.Add(Data.Data.Empty, (ushort)0);
        }

        /// <summary>
        /// データをビューにセットする
        /// </summary>
        private void DataToView()
        {
            // The previous helper is disposed before a new one replaces it; the new instance stays
            // alive for later grid edits.
            if (m_dataHelper != null)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            m_dataHelper = new DataHelper();

            LoadDataSet();

            // Only a table with exactly one row is copied in. If it is missing or has 0 or 2 or
            // more rows, the checkbox is left as it was and the grid keeps its current row.
            DataTable   table = m_dataSet.Tables["OPTION_CONDITIONS"];
            if ((null != table) && (1 == table.Rows.Count))
            {
                var row = table.Rows[0];

                // The stored columns must hold ushort values, because these unboxing casts throw
                // for any other boxed type.
                SetTargetNum((ushort)row["TRGT_NM_FG"]);

                // Category, tag ID and data ID together rebuild the Data object; ViewToData splits
                // it back into the same three columns.
                var    category = (ushort)row["TRGT_NM_CLS_CD"];
                var         tag = (ushort)row["TRGT_NM_DT_TG_ID"];
                var          id = (ushort)row["TRGT_NM_DT_ID"];
                var       data = m_dataHelper.MakeData(category, tag, id, 0, string.Empty);
                var   dataType = m_dataHelper.GetDisplayDataType(data);

                // Replaces both cells of the single grid row in one assignment, keeping the data
                // and its display type consistent.
                var viewRow = m_tableTarget.Rows[0];
                viewRow.ItemArray = new object[]
                {
                    data,
                    dataType
                };
            }

            // Virtual mode does not notice changes to the backing table, so a repaint is forced to
            // run CellValueNeeded again.
            m_gridTarget.Invalidate();
        }

        /// <summary>
        /// データセットを読む
        /// </summary>
        private void LoadDataSet()
        {
            // Reloads a fresh dataset on every call, replacing the previous m_dataSet.
            BLInterface.DBCommunicationActionFormIF.GetData(JobID, RoutineType, ActionID, out m_dataSet);

            // Tables to drop are collected first, because removing from Tables while iterating
            // over it would break the enumeration.
            var            removeTables = new List<DataTable>();
            foreach (DataTable table in m_dataSet.Tables)
            {
                if (table.TableName != "OPTION_CONDITIONS")
                {
                    removeTables.Add(table);
                }
            }
            foreach (var table in removeTables)
            {
                m_dataSet.Tables.Remove(table);
            }
        }

        /// <summary>
        /// ビューのデータを取得する
        /// </summary>
        private void ViewToData()
        {
            // Mirrors the DataToView guard. If the table is missing or its row count is not 1,
            // nothing is copied, but SetData still runs with the dataset unchanged.
            DataTable   table = m_dataSet.Tables["OPTION_CONDITIONS"];
            if ((null != table) && (1 == table.Rows.Count))
            {
                var row = table.Rows[0];

                // Stores 1 when the box is checked and 0 otherwise.
                row["TRGT_NM_FG"] = GetTargetNum();

                var viewRow = m_tableTarget.Rows[0];
                // A direct cast, so the grid cell must hold a Data.Data here. EnterPage and the
                // set and clear paths store Data.Data.Empty or a parsed value.
                var data = (Data.Data)viewRow["UI_TARGET_NUM_DATA"];
                row["TRGT_NM_CLS_CD"] = data.Category;
                row["TRGT_NM_DT_TG_ID"] = data.Tag;
                row["TRGT_NM_DT_ID"] = data.ID;
            }

            // Even when leaving the page is later refused, the screen state has already been saved
            // through this call.
            BLInterface.DBCommunicationActionFormIF.SetData(JobID, RoutineType, ActionID, m_dataSet);
        }

        /// <summary>
        /// ビューのデータを保存する
        /// </summary>
        public override void FlushChildData()
        {
            // Saves the screen state without running the consistency check used by CanLeavePage.
            ViewToData();
        }

        /// <summary>
        /// ページをリロードする処理
        /// </summary>
        public override void LoadChildData()
        {
            // Reloads from storage without clearing the row first and without resetting m_editing.
            DataToView();
        }

        #region getter/setter
        /// <summary>
        /// 取得件数(DB通知データ)の取得件数を画面に表示する
        /// </summary>
        /// <param name="targetNum">取得件数(DB通知データ)の取得件数</param>
        private void SetTargetNum(ushort targetNum)
        {
            // Raised around the programmatic Checked changes below so CheckedChangedCheckTarget
            // returns immediately.
            m_ignoreChangedTarget = true;

            // Only exactly 1 counts as on. For example, a stored 0 or 2 both leave the box
            // unchecked and the grid disabled.
            if (1 == targetNum)
            {
                this.m_checkTarget.Checked = true;
                this.m_gridTarget.Enabled = true;
            }
            else
            {
                this.m_checkTarget.Checked = false;
                this.m_gridTarget.Enabled = false;
            }

            m_ignoreChangedTarget = false;
        }

        /// <summary>
        /// 取得件数(DB通知データ)の取得件数を画面から取得する
        /// </summary>
        /// <returns>取得件数(DB通知データ)の取得件数</returns>
        private ushort GetTargetNum()
        {
            // Maps the checkbox to the stored flag: checked gives 1, unchecked gives 0.
            ushort  targetNum = 0;

            if (m_checkTarget.Checked)
            {
                targetNum = 1;
            }

            return targetNum;
        }
        #endregion

        #region 画面ページの制御関連
        /// <summary>
        /// 他ページからの移動しようとした時の処理
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override bool CanLeavePage(Common.PageData pageData)
        {
            bool ret = true;
            // Saves first so the business-layer check sees the values currently on screen.
            ViewToData();

            // The consistency check runs only when the page result is OK; any other result always
            // allows leaving.
            if (PageResult.OK == this.PageResult)
            {
                ret = CanLeavePageOK();
            }

            return ret;
        }

        /// <summary>
        /// 「戻る」「次へ」で移動するとき
        /// </summary>
        /// <returns>true:正常</returns>
        private bool CanLeavePageOK()
        {
            bool ret = true;

            DataSet dataSet;
            // On failure the business layer returns a dataset describing the errors, which is used
            // both for the message and for focusing the field.
            if (!BLInterface.DBCommunicationActionFormIF.CheckTargetNum(JobID, RoutineType, ActionID, out dataSet))
            {
                Common.MessageHelper.ShowError(this, dataSet, "取得件数設定不整合");
                ret = false;
            }

            if (!ret)
            {
                SetFocus(dataSet);
            }

            return ret;
        }

        /// <summary>
        /// 表示しているFormのキー情報をリストにして返す
        /// </summary>
        /// <returns>表示しているFormのキー情報をリスト</returns>
        public override List<Common.PageControl.FormKeys> GetErrorFromData()
        {
            List<FormKeys>  list = new List<FormKeys>();
            // Only the first value is formatted in uppercase hex; the rest stay decimal. For
            // example, a note of 0x1A2 with JobID 3, RoutineType 1 and ActionID 7 gives
            // "1A2_3_1_7".
            list.Add(new FormKeys(String.Format("{0,0:X}_{1}_{2}_{3}",
                            GetActionErrorNote(RoutineType), JobID, RoutineType, ActionID)));
            // 256 formatted as hex gives "100", so for JobID 3 this key is "100_3".
            list.Add(new FormKeys(String.Format("{0,0:X}_{1}",
                            256, JobID)));

            return list;
        }

        /// <summary>
        /// 他ページに移った時の処理
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void LeavePage(Common.PageData pageData)
        {
        }

        /// <summary>
        /// ユーザが編集中かどうかを返す
        /// </summary>
        /// <returns>編集中はtrue</returns>
        public override bool IsEditing()
        {
            // Reports whether the user has changed anything since the last EnterPage.
            return m_editing;
        }
        #endregion

        #region 取得件数(DB通知データ)の制御関連の処理
        /// <summary>
        /// 取得件数(DB通知データ)のチェック変更
        /// </summary>
        /// <param name="sender">イベント呼出し元</param>
        /// <param name="e">イベント情報</param>
        private void CheckedChangedCheckTarget(object sender, EventArgs e)
        {
            // Skips changes made by SetTargetNum itself.
            if (m_ignoreChangedTarget)
                return;

            // Turning the box on must pass the business check; if the check fails, the else branch
            // unchecks it again. Turning it off is always accepted. Both paths mark the page as
            // edited.
            if (   (m_checkTarget.Checked)
                && (CanChangeCheckValidDbBufferring()))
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

        /// <summary>
        /// チェックボックスを有効にしたときにDB通知動作を変更してよいかの判定処理
        /// </summary>
        /// <returns>true:変更可</returns>
        private bool CanChangeCheckValidDbBufferring()
        {
            bool ret = true;
            // ViewToData runs while the box is already checked, so the stored flag is 1 when
            // CheckDbNoticeFlg evaluates it.
            ViewToData();

            DataSet dataSet;
            if (!BLInterface.DBCommunicationActionFormIF.CheckDbNoticeFlg(
                                            JobID, RoutineType, ActionID, out dataSet))
            {
                Common.MessageHelper.ShowError(this, dataSet, string.Empty);
                ret = false;
            }

            return ret;
        }
        #endregion

        #region 取得件数(DB通知データ)のグリッドビュー制御
        /// <summary>
        /// 取得件数(DB通知データ)のCellの値を取得するイベント
        /// </summary>
        /// <param name="sender">イベント呼出し元</param>
        /// <param name="e">イベント情報</param>
        private void CellValueNeededGridTarget(object sender, DataGridViewCellValueEventArgs e)
        {
            // Goes through the view, so the row order shown matches m_viewTarget.
            DataRowView rowView = m_viewTarget[e.RowIndex];
            DataRow row = rowView.Row;

            // The column's DataPropertyName chooses the table column; for example, column 1 reads
            // UI_TARGET_NUM_DATA_TYPE.
            e.Value = row[this.m_gridTarget.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// 取得件数(DB通知データ)のCellの値が更新されたイベント
        /// </summary>
        /// <param name="sender">イベント呼出し元</param>
        /// <param name="e">イベント情報</param>
        private void CellValuePushedGridTarget(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRowView rowView = m_viewTarget[e.RowIndex];
            DataRow row = rowView.Row;

            // Runs after validation has accepted the edit and stores the raw edited value under
            // the column's table name.
            row[this.m_gridTarget.Columns[e.ColumnIndex].DataPropertyName] = e.Value;
            this.m_gridTarget.Invalidate();
        }

        /// <summary>
        /// 取得件数(DB通知データ)のCellの値を検証するイベント
        /// </summary>
        /// <param name="sender">イベント呼出し元</param>
        /// <param name="e">イベント情報</param>
        private void CellValidatingGridTarget(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Leaving a cell that was not changed skips the check, so moving between cells does
            // not validate.
            if (!this.m_gridTarget.IsCurrentCellDirty)
            {
                return;
            }

            // SetCellTarget needs a live helper to compute the display type of the new value.
            if (m_dataHelper != null)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            m_dataHelper = new DataHelper();

            DataRowView rowView = m_viewTarget[e.RowIndex];
            DataRow row = rowView.Row;

            // Cancelling keeps the cell in edit mode until the user enters a value that passes, or
            // abandons the edit.
            if (!SetCellTarget(e.ColumnIndex, row, e.FormattedValue, true))
            {
                e.Cancel = true;
            }
        }

        private bool SetCellTarget(int columnIndex, DataRow row, object formattedValue, bool withCheck)
        {
            // Columns other than the data column are accepted without changes and without marking
            // the page as edited.
            if (!IsEnabledCellTarget(columnIndex, row))
            {
                return true;
            }

            // The clear paths pass false because an empty value needs no check.
            if (withCheck)
            {
                if (!CheckItemGridTarget(formattedValue, columnIndex))
                {
                    return false;
                }
            }

            bool ret = true;
            // The type cell is updated only when the value is already a Data object. Any other
            // value, such as text, leaves both cells unchanged while still returning true.
            if (this.m_columnTargetData.Index == columnIndex && formattedValue is Data.Data)
            {
                Data.Data data = (Data.Data)formattedValue;
                row["UI_TARGET_NUM_DATA"] = data;
                row["UI_TARGET_NUM_DATA_TYPE"] = m_dataHelper.GetDisplayDataType(data);
            }

            // Any call that reaches this point counts as an edit, even when no cell was changed.
            m_editing = true;

            return ret;
        }

        private bool IsEnabledCellTarget(int columnIndex, DataRow row)
        {
            bool ret = false;
            // Only the data column is editable; the row argument does not affect the result.
            if (this.m_columnTargetData.Index == columnIndex)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 取得件数(DB通知データ)のセルのアイテムをチェックする
        /// </summary>
        /// <param name="value">変更後の値</param>
        /// <param name="columnIndex">変更したDataGridViewのカラムインデックス</param>
        /// <returns>true:OK</returns>
        private bool CheckItemGridTarget(object value, int columnIndex)
        {
            // The check uses the column's own settings from the designer (ColumnType and the Show
            // flags) to decide whether the value is acceptable.
            if (   (this.m_columnTargetData.Index == columnIndex)
                && (!DataCommon.CheckData(m_columnTargetData, value))
               )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// グリッドビュー用キーボード入力イベント
        /// </summary>
        /// <param name="sender">イベント呼出し元</param>
        /// <param name="e">イベント情報</param>
        private void KeyDownGridTarget(object sender, KeyEventArgs e)
        {
            // Delete clears the selected cells in the same way as the Clear menu item.
            if (Keys.Delete == e.KeyCode)
            {
                ClearTarget();
                return;
            }

            // Only the Control bit is tested, so Ctrl+Shift+V pastes as well.
            if (0 != ((int)Keys.Control & (int)e.Modifiers)
                && Keys.V == e.KeyCode)
            {
                PasteTarget();
                return;
            }
        }
        #endregion

        #region グリッドビューのメニュー関連
        /// <summary>
        /// グリッドビューのContextMenuStrip情報
        /// </summary>
        /// <param name="sender">イベント呼出し元</param>
        /// <param name="e">イベント情報</param>
        private void CellContextMenuStripNeededGridTarget(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // No menu is attached for header cells, where RowIndex is -1, or while a cell is being
            // edited.
            if (e.RowIndex < 0 || m_gridTarget.IsCurrentCellInEditMode)
            {
                return;
            }

            e.ContextMenuStrip = m_menuTarget;
        }

        /// <summary>
        /// メニューが開く時の処理
        /// </summary>
        /// <param name="sender">イベント呼出し元</param>
        /// <param name="e">イベント情報</param>
        private void OpeningMenuTarget(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// 選択したセルを編集状態にする
        /// </summary>
        /// <param name="sender">イベント呼出し元</param>
        /// <param name="e">イベント情報</param>
        private void ClickMenuEditTarget(object sender, EventArgs e)
        {
            // Editing and copying are handled entirely by the grid assist.
            m_gridAssistTarget.Edit();
        }

        /// <summary>
        /// 選択したセルをコピーする
        /// </summary>
        /// <param name="sender">イベント呼出し元</param>
        /// <param name="e">イベント情報</param>
        private void ClickMenuCopyTarget(object sender, EventArgs e)
        {
            m_gridAssistTarget.Copy();
        }

        /// <summary>
        /// セルを貼り付ける
        /// </summary>
        /// <param name="sender">イベント呼出し元</param>
        /// <param name="e">イベント情報</param>
        private void ClickMenuPasteTarget(object sender, EventArgs e)
        {
            PasteTarget();
        }

        private void PasteTarget()
        {
            // PasteCellTarget parses each pasted cell with m_dataHelper, so a fresh helper must
            // exist before Paste starts.
            if (m_dataHelper != null)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            m_dataHelper = new DataHelper();

            // The assist calls PasteCellTarget for each target cell and uses e.Result to decide
            // whether to accept it.
            m_gridAssistTarget.Paste();
            m_gridTarget.Invalidate();
        }

        /// <summary>
        /// セルを貼り付ける前のデータチェック
        /// </summary>
        /// <param name="e">セル値情報</param>
        private void PasteCellTarget(PasteCellEventArgs e)
        {
            // Pasting into the read-only type column is accepted without any change.
            if (!IsEnabledCellTarget(e.ColumnIndex, e.Row))
            {
                e.Result = true;
                return;
            }

            bool ret = true;
            object  value = e.Value;

            if (this.m_columnTargetData.Index == e.ColumnIndex)
            {
                Data.Data   data;
                DataSet dataSet;
                // Clipboard text is converted to a Data object before it is checked. A parse
                // failure shows the returned error set and skips SetCellTarget.
                if (!m_dataHelper.TryParse(e.Value, out data, out dataSet))
                {
                    Common.MessageHelper.ShowError(this, dataSet, string.Empty);
                    ret = false;
                }
                else
                {
                    value = data;
                }
            }

            if (ret)
            {
                // A parsed value can still fail the column check. In that case the message names
                // the column header and the raw pasted value.
                ret = SetCellTarget(e.ColumnIndex, e.Row, value, true);
                if (!ret)
                {
                    string  item = Common.MessageHelper.MakeErrorNote(
                                    m_gridTarget.Columns[e.ColumnIndex].HeaderText, e.Value);
                    // The error dataset is created here and disposed right after the message is
                    // shown.
                    using (DataSet dataSet = Common.MessageHelper.MakeErrorSet(
                                                21764, 0, 0, string.Empty, item))
                    {
                        Common.MessageHelper.ShowError(this, dataSet, string.Empty);
                    }
                }
            }

            e.Result = ret;
        }

        /// <summary>
        /// 選択したセルをクリアする
        /// </summary>
        /// <param name="sender">イベント呼出し元</param>
        /// <param name="e">イベント情報</param>
        private void ClickMenuClearTarget(object sender, EventArgs e)
        {
            ClearTarget();
        }

        /// <summary>
        /// 取得件数(DB通知データ)をクリアする
        /// </summary>
        private void ClearTarget()
        {
            // Virtual mode needs the repaint to show the cleared values.
            m_gridAssistTarget.Clear(false);
            m_gridTarget.Invalidate();
        }

        /// <summary>
        /// セルをクリアする前のデータチェック
        /// </summary>
        /// <param name="e">セル値情報</param>
        private void ClearCellTarget(ClearCellEventArgs e)
        {
            bool ret = true;

            // Only the data column is reset to Data.Data.Empty, without a check. The type cell is
            // recomputed from that empty value, and other columns report success unchanged.
            if (this.m_columnTargetData.Index == e.ColumnIndex)
            {
                ret = SetCellTarget(e.ColumnIndex, e.Row, Data.Data.Empty, false);
            }

            e.Result = ret;
        }

        /// <summary>
        /// 行を削除
        /// </summary>
        /// <param name="sender">イベント呼出し元</param>
        /// <param name="e">イベント情報</param>
        private void ClickMenuDeleteTarget(object sender, EventArgs e)
        {
            DeleteRowTarget();
        }

        /// <summary>
        /// 取得件数(DB通知データ)を削除する
        /// </summary>
        private void DeleteRowTarget()
        {
            // The confirmation appears only when the assist reports a deletable selection, with
            // Cancel as the default button.
            if (m_gridAssistTarget.IsDeleteMessage())
            {
                string text = U.Properties.Messages.Common_ConfirmDeleteRow;
                DialogResult result = MessageHelper.ShowConfirm(this, text,
                                                MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (DialogResult.OK == result)
                {
                    m_gridAssistTarget.Clear(true);
                    m_gridTarget.Invalidate();
                }
            }
        }

        /// <summary>
        /// 行をクリアする
        /// </summary>
        /// <param name="row">クリアするDataRow</param>
        /// <returns>クリアの結果/true:成功</returns>
        private bool ClearRowTarget(DataRow  row)
        {
            bool ret = true;

            // Deleting the only row does not remove it; the row is reset to an empty data value,
            // so the table keeps its single row.
            ret = SetCellTarget(this.m_columnTargetData.Index,
                        row, Data.Data.Empty, false);

            return ret;
        }
        #endregion
    }
}
