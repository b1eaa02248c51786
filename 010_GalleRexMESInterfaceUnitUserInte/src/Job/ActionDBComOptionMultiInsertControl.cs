/*
 * Edits two options of one database communication action: a target-count setting and a
 * maximum-record (insert) setting. Each setting is a check box that enables a one-row grid holding
 * a single data selection. EnterPage resets both view tables to one empty row and calls
 * DataToView. DataToView fetches the action's data set through the business-logic interface, keeps
 * only OPTION_CONDITIONS and copies its single row into the two view tables. Edits flow the other
 * way through ViewToData, which writes the check states and selected data into that row and hands
 * the set back with SetData; FlushChildData, CanLeavePage and the target check box's validation
 * all call it. The grids run in virtual mode, so the cell events read and write the view tables
 * directly, and m_dataHelper is recreated at the start of DataToView, cell validation and paste.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CtlCommon = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using BLIF = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// DB複数挿入オプション設定 (ユーザ定義ブロック単位定期通信アクション向け)
    /// </summary>
    public partial class ActionDBComOptionMultiInsertControl : ActionDBComChildControl
    {
        #region プロパティ

        /// <summary>アクションID</summary>
        public ushort ActionID { get; set; }

        /// <summary>順序</summary>
        public ushort Order { get; set; }

        /// <summary>ジョブID</summary>
        public ushort JobID { get; set; }

        /// <summary>ルーチン種別</summary>
        public ushort RoutineType { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// ActionDBComOptionMultiInsertControlの新しいインスタンスを初期化します。
        /// </summary>
        public ActionDBComOptionMultiInsertControl()
        {
            // InitializeComponent must run first, because Initialize configures the columns, grids
            // and check boxes that it creates.
            InitializeComponent();

            // Initialize builds the view tables, their first rows and the grid assist objects,
            // which LoadResource and EnterPage expect to exist; it loads no stored data.
            Initialize();
        }

        #endregion

        #region 初期化

        /// <summary>
        /// ActionDBComOptionMultiInsertControlを初期化します。
        /// </summary>
        private void Initialize()
        {
            // Both flags start cleared so the check-box handlers react to user clicks;
            // SetTargetNum and SetInsert raise them only while they change the boxes themselves.
            m_ignoreChangedTarget = false;
            m_ignoreChangedInsert = false;

            InitializeGridTarget();
            InitializeGridInsert();

            // SetFocus uses this list to find a control by field name. The two check boxes are
            // found by their OPTION_CONDITIONS flag column. The grids carry an empty name, which
            // SetFocus treats as "search this grid's columns by DataPropertyName"; the search
            // stops at the first match.
            m_control = new List<CtlCommon.PageControl.ControlField>()
            {
                new CtlCommon.PageControl.ControlField("TRGT_NM_FG", m_checkTarget),
                new CtlCommon.PageControl.ControlField("MAX_REC_FG", m_checkInsert),
                new CtlCommon.PageControl.ControlField("", m_gridTarget),
                new CtlCommon.PageControl.ControlField("", m_gridInsert),
            };

        }

        /// <summary>
        /// Targetグリッドを初期化します。
        /// </summary>
        private void InitializeGridTarget()
        {
            // Fills the combo items of the read-only type column, whose cells show the ushort held
            // in UI_TARGET_NUM_DATA_TYPE.
            ActionCommon.SetComboDBAllocateValueType(m_columnTargetDataType);

            // No DataSource is set on the grid, so these names are not used for binding. The
            // virtual-mode cell events use them as keys into m_tableTarget, so they must match the
            // table column names added below.
            m_columnTargetData.DataPropertyName = "UI_TARGET_NUM_DATA";
            m_columnTargetDataType.DataPropertyName = "UI_TARGET_NUM_DATA_TYPE";

            m_tableTarget = new DataTable();
            m_tableTarget.Columns.Add("UI_TARGET_NUM_DATA", typeof(Data.Data));
            m_tableTarget.Columns.Add("UI_TARGET_NUM_DATA_TYPE", typeof(ushort));

            m_viewTarget = new DataView(m_tableTarget);

            // The assist object wraps the grid and view for the Edit, Copy, Paste and Clear
            // actions. PasteCellTarget, ClearCellTarget and ClearRowTarget are handed to it as its
            // per-cell and per-row delegates.
            m_gridAssistTarget = new CtlCommon.CustomDataGridViewAssist(m_gridTarget, m_viewTarget);
            m_gridAssistTarget.PasteCell = PasteCellTarget;
            m_gridAssistTarget.ClearCell = ClearCellTarget;
            m_gridAssistTarget.ClearRow = ClearRowTarget;

            m_gridTarget.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            // The grid starts with exactly one row, created here with DBNull values until
            // EnterPage replaces it with an empty Data row. RowCount tells the virtual-mode grid
            // how many rows to request values for.
            m_tableTarget.Rows.Add();
            m_gridTarget.RowCount = m_tableTarget.Rows.Count;
        }

        /// <summary>
        /// Insertグリッドを初期化します。
        /// </summary>
        private void InitializeGridInsert()
        {
            ActionCommon.SetComboDBAllocateValueType(m_columnInsertDataType);

            m_columnInsertData.DataPropertyName = "UI_MAX_RECORD_DATA";
            m_columnInsertDataType.DataPropertyName = "UI_MAX_RECORD_DATA_TYPE";

            m_tableInsert = new DataTable();
            m_tableInsert.Columns.Add("UI_MAX_RECORD_DATA", typeof(Data.Data));
            m_tableInsert.Columns.Add("UI_MAX_RECORD_DATA_TYPE", typeof(ushort));

            m_viewInsert = new DataView(m_tableInsert);

            // Same wiring as the target grid, with the insert-side delegates.
            m_gridAssistInsert = new CtlCommon.CustomDataGridViewAssist(m_gridInsert, m_viewInsert);
            m_gridAssistInsert.PasteCell = PasteCellInsert;
            m_gridAssistInsert.ClearCell = ClearCellInsert;
            m_gridAssistInsert.ClearRow = ClearRowInsert;

            m_gridInsert.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            // Same one-row setup as the target grid; this is the row that DataToView and
            // ViewToData address as Rows[0].
            m_tableInsert.Rows.Add();
            m_gridInsert.RowCount = m_tableInsert.Rows.Count;
        }

        #endregion

        #region リソース
        /// <summary>
        /// リソースをロードします。
        /// </summary>
        public override void LoadResource()
        {
            System.Resources.ResourceManager resources = Properties.Resources.ResourceManager;

            CtlCommon.ResourceHelper.LoadResource(resources, this);

            CtlCommon.ResourceHelper.LoadResource(resources, this, m_menuTarget);
            CtlCommon.ResourceHelper.LoadResource(resources, this, m_menuInsert);

            // Row header texts are set on row 0 here, so that row must already exist, which
            // Initialize ensures. The target grid hides its row headers in the designer, so only
            // the insert header is visible.
            m_gridTarget.Rows[0].HeaderCell.Value = Properties.Resources.ActionDBComOptionMultiInsertControl_m_gridTarget_Target;
            m_gridInsert.Rows[0].HeaderCell.Value = Properties.Resources.ActionDBComOptionMultiInsertControl_m_gridInsert_Insert;

        }

        #endregion

        #region 処理

        /// <summary>
        /// 子コントロールがページに入った時に動作します。
        /// </summary>
        public override void EnterPage(UserInterfaceLayer.Common.PageData pageData)
        {
            // Clearing and re-adding guarantees each table holds exactly one row at index 0, with
            // empty data and type 0. A missing or malformed OPTION_CONDITIONS therefore still
            // leaves a blank row for the grids to show.
            m_tableTarget.Rows.Clear();
            m_tableInsert.Rows.Clear();

            CreateDataTarget();
            CreateDataInsert();

            DataToView();

            // Loading stored values is not a user edit, so the flag is reset after DataToView.
            // DataToView changes the check boxes under their ignore flags and assigns ItemArray
            // directly, and neither path sets m_editing.
            m_editing = false;
        }

        /// <summary>
        /// 空のTargetテーブルを新規作成
        /// </summary>
        private void CreateDataTarget()
        {
            m_tableTarget.Rows.Add(Data.Data.Empty, (ushort)0);
        }

        /// <summary>
        /// 空のInsertテーブルを新規作成
        /// </summary>
        private void CreateDataInsert()
        {
            m_tableInsert.Rows.Add(Data.Data.Empty, (ushort)0);
        }

        /// <summary>
        /// データをデータセットからビューのテーブルに変換する。対象テーブル: OPTION_CONDITIONS
        /// </summary>
        private void DataToView()
        {
            // The previous helper is disposed before a new one is created, so only one DataHelper
            // is held at a time; Dispose(bool) releases the last one.
            if (m_dataHelper != null)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }

            m_dataHelper = new Data.DataHelper();

            // LoadDataSet replaces m_dataSet, so everything below reads the freshly fetched copy.
            LoadDataSet();

            DataTable tableCondition = m_dataSet.Tables["OPTION_CONDITIONS"];

            // The stored row is applied only when exactly one condition row exists. With zero or
            // several rows the view tables keep what they held, and only the repaint below
            // happens: the blank rows after EnterPage, or the current values when reached through
            // LoadChildData.
            if (tableCondition != null && tableCondition.Rows.Count == 1)
            {
                DataRow rowCondition = tableCondition.Rows[0];

                #region ビューにデータを受け渡し
                // 目標件数|使用する
                SetTargetNum((ushort)rowCondition["TRGT_NM_FG"]);

                // Each column here is unboxed with an exact cast, so it must hold a ushort (or a
                // string for MAX_REC_CNST). A DBNull or a boxed int would throw
                // InvalidCastException rather than be converted.
                SetInsert((ushort)rowCondition["MAX_REC_FG"]);

                // Targetグリッド

                // TmpDataを復元する。
                ushort categoryBuff = (ushort)rowCondition["TRGT_NM_CLS_CD"];
                ushort tagBuff = (ushort)rowCondition["TRGT_NM_DT_TG_ID"];
                ushort idBuff = (ushort)rowCondition["TRGT_NM_DT_ID"];
                // The target side is rebuilt from category, tag and ID alone, with type 0 and an
                // empty constant, because ViewToData stores only those three fields for it. The
                // insert side below also carries a type code and a constant.
                Data.Data tmpData = m_dataHelper.MakeData(categoryBuff, tagBuff, idBuff, 0, string.Empty);

                // The type column is derived, not stored: GetDisplayDataType computes it from the
                // rebuilt data. Every call in this class passes 0 as the second argument.
                ushort dispType = m_dataHelper.GetDisplayDataType(tmpData, 0);

                // Viewに追加
                DataRow dataRowTarget = m_tableTarget.Rows[0];

                // ItemArray replaces both columns of row 0 in one assignment. That row exists
                // because Initialize or EnterPage added it.
                dataRowTarget.ItemArray = new object[] { tmpData, dispType };

                // Insertグリッド

                dataRowTarget = m_tableInsert.Rows[0];

                // TmpDataを復元する。
                ushort categoryTempC = (ushort)rowCondition["MAX_REC_CLS_CD"];
                ushort tagTmp = (ushort)rowCondition["MAX_REC_DT_TG_ID"];
                ushort idTmp = (ushort)rowCondition["MAX_REC_DT_ID"];
                string constTmp = (string)rowCondition["MAX_REC_CNST"];
                ushort TypeTyp = (ushort)rowCondition["MAX_REC_DT_TYP_CD"];
                // Unlike the target side, the insert data is rebuilt with its stored type code and
                // constant text, so a constant entry comes back as it was saved.
                Data.Data tmpDataInsert = m_dataHelper.MakeData(categoryTempC, tagTmp, idTmp, TypeTyp, constTmp);

                ushort dispTypeIsert = m_dataHelper.GetDisplayDataType(tmpDataInsert, 0);

                // Viewに追加
                dataRowTarget.ItemArray = new object[] { tmpDataInsert, dispTypeIsert };
                #endregion
            }

            // Gridを再描画する。
            m_gridTarget.Invalidate();
            // In virtual mode the grids keep no values of their own. Invalidating makes them raise
            // CellValueNeeded again and show the new table contents.
            m_gridInsert.Invalidate();
        }

        /// <summary>
        /// データセットをロードします。
        /// </summary>
        private void LoadDataSet()
        {
            // GetData assigns m_dataSet through an out parameter, replacing any earlier reference.
            // The lookup is keyed by JobID, RoutineType and ActionID, which the owner sets through
            // the public properties.
            BLIF.DBCommunicationActionFormIF.GetData(JobID, RoutineType, ActionID, out m_dataSet);

            // 必要なデータ以外をすべて削除する。
            List<DataTable> tableList = new List<DataTable>();

            // Tables to drop are collected first and removed in a second loop, because removing
            // from m_dataSet.Tables while enumerating it would modify the collection being
            // iterated. Afterwards OPTION_CONDITIONS is the only table that can remain, so SetData
            // later receives a set holding just that table.
            foreach (DataTable table in m_dataSet.Tables)
            {
                if (table.TableName != "OPTION_CONDITIONS")
                {
                    tableList.Add(table);
                }
            }

            foreach (DataTable table in tableList)
            {
                m_dataSet.Tables.Remove(table);
            }
        }

        /// <summary>
        /// ビューのテーブルをデータセットに変換する。対象テーブル: OPTION_CONDITIONS
        /// </summary>
        private void ViewToData()
        {
            // m_dataSet is null until LoadDataSet assigns it, so DataToView must have run first.
            // EnterPage provides that order for FlushChildData, CanLeavePage and the check-box
            // path.
            DataTable tableCondition = m_dataSet.Tables["OPTION_CONDITIONS"];

            // With no condition row, or several, nothing is copied, yet SetData below still sends
            // the set back unchanged.
            if (tableCondition != null && tableCondition.Rows.Count == 1)
            {
                DataRow rowCondition = tableCondition.Rows[0];

                #region ビューからデータセットにデータを受け渡し

                // 目標件数|使用する
                rowCondition["TRGT_NM_FG"] = GetTargetNum();

                // 出力件数制限|使用する
                rowCondition["MAX_REC_FG"] = GetInsert();

                // Targetグリッド
                DataRow rowData = m_tableTarget.Rows[0];

                // The target side writes only category, tag and ID. Its type column is
                // display-only and is not saved, which matches how DataToView rebuilds it with
                // type 0 and no constant.
                Data.Data data = (Data.Data)rowData["UI_TARGET_NUM_DATA"];

                rowCondition["TRGT_NM_CLS_CD"] = data.Category;
                rowCondition["TRGT_NM_DT_TG_ID"] = data.Tag;
                rowCondition["TRGT_NM_DT_ID"] = data.ID;

                // Insertグリッド
                rowData = m_tableInsert.Rows[0];

                data = (Data.Data)rowData["UI_MAX_RECORD_DATA"];

                rowCondition["MAX_REC_CLS_CD"] = data.Category;
                rowCondition["MAX_REC_DT_TG_ID"] = data.Tag;
                rowCondition["MAX_REC_DT_ID"] = data.ID;
                // The insert side also saves the data's Value as the constant text and a type code
                // from the static GetConstDataType, which DataToView passes back into MakeData on
                // the next load.
                rowCondition["MAX_REC_CNST"] = data.Value;
                rowCondition["MAX_REC_DT_TYP_CD"] = Data.DataHelper.GetConstDataType(data, 0);
                #endregion
            }

            // SetData runs whether or not a condition row was found, pushing the reduced data set
            // back under the same job, routine and action keys.
            BLIF.DBCommunicationActionFormIF.SetData(JobID, RoutineType, ActionID, m_dataSet);
        }

        /// <summary>
        /// 子コントロール内のCommon.AppDataSetを画面の入力情報にそって更新します。
        /// </summary>
        public override void FlushChildData()
        {
            ViewToData();
        }

        /// <summary>
        /// 子コントロール内のCommon.AppDataSetを元に画面情報を更新します。
        /// </summary>
        public override void LoadChildData()
        {
            // Unlike EnterPage, the tables are not cleared first. Row 0 is overwritten in place,
            // or left as it is when no single condition row exists.
            DataToView();
        }

        /// <summary>
        /// 目標件数を変更
        /// </summary>
        /// <param name="targetNum"></param>
        private void SetTargetNum(ushort targetNum)
        {
            // Raising the ignore flag makes CheckedChangedCheckTarget skip the change caused here.
            // Loading stored values therefore neither marks the page as edited nor runs the
            // buffering check, and the handler's own call back into this method does not repeat.
            m_ignoreChangedTarget = true;

            // Only the value 1 turns the option on. 0 or any other stored value, such as 2,
            // unchecks the box and disables the grid, and GetTargetNum later saves it as 0.
            if (targetNum == 1)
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
        /// 目標件数を取得
        /// </summary>
        /// <returns></returns>
        private ushort GetTargetNum()
        {
            // Maps the check state back to the stored flag: checked gives 1 and unchecked gives 0,
            // the inverse of SetTargetNum for those two values.
            ushort targetNum = 0;

            if (m_checkTarget.Checked)
            {
                targetNum = 1;
            }

            return targetNum;
        }

        /// <summary>
        /// 出力件数制限を変更
        /// </summary>
        /// <param name="max"></param>
        private void SetInsert(ushort max)
        {
            // Same guard as in SetTargetNum, for the insert check box and its handler.
            m_ignoreChangedInsert = true;

            // As with the target flag, only 1 enables the option; a stored 2 is shown unchecked
            // and later saved as 0.
            if (max == 1)
            {
                m_checkInsert.Checked = true;
                m_gridInsert.Enabled = true;
            }
            else
            {
                m_checkInsert.Checked = false;
                m_gridInsert.Enabled = false;
            }

            m_ignoreChangedInsert = false;
        }

        /// <summary>
        /// 出力件数制限を取得
        /// </summary>
        /// <returns></returns>
        private ushort GetInsert()
        {
            ushort use = 0;

            if (m_checkInsert.Checked)
            {
                use = 1;
            }

            return use;
        }

        /// <summary>
        /// 子コントロールを抜ける
        /// </summary>
        /// <returns>抜けていいならTrue。悪いならFalse。</returns>
        public override bool CanLeavePage(UserInterfaceLayer.Common.PageData pageData)
        {
            bool result = true;

            // The view is written back on every leave attempt, before the OK test, so SetData
            // receives the current edits whatever button closed the dialog. The checks below are
            // called with the same job, routine and action keys after that store.
            ViewToData();

            // Only an OK result runs the consistency checks; any other result leaves the page with
            // result still true.
            if (CtlCommon.PageResult.OK == PageResult)
            {
                result = this.CanLeavePageOK();
            }

            return result;
        }

        /// <summary>
        /// 子コントロールを抜ける (ダイアログの "OK" が押された時)
        /// </summary>
        /// <returns>抜けていいならTrue。悪いならFalse。</returns>
        private bool CanLeavePageOK()
        {
            bool result = true;

            DataSet error;

            #region 目標件数不整合チェック

            // Both checks assign error through their out parameter. When this first check fails,
            // the result guard skips the second, so at most one error dialog appears and SetFocus
            // receives the error set of the check that failed.
            if (!BLIF.DBCommunicationActionFormIF.CheckTargetNum(JobID, RoutineType, ActionID, out error))
            {
                CtlCommon.MessageHelper.ShowError(this, error, "取得件数設定不整合");
                result = false;
            }

            #endregion

            #region 複数挿入不整合チェック

            if (result && !BLIF.DBCommunicationActionFormIF.CheckInsertRecord(JobID, RoutineType, ActionID, out error))
            {
                CtlCommon.MessageHelper.ShowError(this, error, Properties.Messages.DefaultToolErrorMsg_0083);
                result = false;
            }
            #endregion

            if (!result)
            {
                // On failure the cursor moves to the control named in the returned error set.
                SetFocus(error);
            }

            return result;
        }

        /// <summary>
        /// データからエラー表示情報を取得
        /// </summary>
        /// <returns></returns>
        public override List<CtlCommon.PageControl.FormKeys> GetErrorFromData()
        {
            // Both keys use the format "{0,0:X}": an alignment of 0 adds no padding, and X prints
            // the number in hexadecimal. The first key joins GetActionErrorNote's result with the
            // job, routine type and action ID. The second uses 256, which prints as "100", so
            // JobID 7 gives the key "100_7".
            return new List<CtlCommon.PageControl.FormKeys>()
            {
                new CtlCommon.PageControl.FormKeys(string.Format("{0,0:X}_{1}_{2}_{3}", GetActionErrorNote(this.RoutineType), this.JobID, this.RoutineType, this.ActionID)),
                new CtlCommon.PageControl.FormKeys(string.Format("{0,0:X}_{1}", 256, this.JobID))
            };
        }

        /// <summary>
        /// 子コントロールをページから抜ける時の処理を行う
        /// </summary>
        public override void LeavePage(UserInterfaceLayer.Common.PageData pageData)
        {
        }

        /// <summary>
        /// 編集中かどうか
        /// </summary>
        /// <returns></returns>
        public override bool IsEditing()
        {
            // m_editing is set by either check-box handler and by every SetCellTarget or
            // SetCellInsert call, and is reset only in EnterPage.
            return m_editing;
        }

        /// <summary>
        /// 対象項目にフォーカスを合わせる
        /// </summary>
        /// <param name="es"></param>
        public override void SetFocus(DataSet es = null)
        {
            decimal stepNO;
            string fieldName;

            bool isSetFocus = false;

            // GetFocusItem yields a step number and a field name from the error set. When it
            // returns false, this method returns without calling base.SetFocus.
            if (!GetFocusItem(es, out stepNO, out fieldName))
            {
                return;
            }

            // When the first row of ERROR_INFO_USE_MSG has SLCT_NM_CLS_CD in ERROR_NOTE2, the step
            // number is advanced by one before it is used as a grid row. This reads that table
            // directly, so it must hold at least one row whenever GetFocusItem succeeds.
            if (("SLCT_NM_CLS_CD" == (string)es.Tables["ERROR_INFO_USE_MSG"].Rows[0]["ERROR_NOTE2"]))
            {
                stepNO++;
            }

            // Check boxes are matched by field name. Each grid entry, with its empty name, is
            // searched column by column for a DataPropertyName equal to the field name. So
            // UI_TARGET_NUM_DATA selects a grid cell, while TRGT_NM_FG selects a check box.
            foreach (Common.PageControl.ControlField cf in m_control)
            {
                if (cf.FieldName.Equals(fieldName))
                {
                    cf.Control.Focus();
                    m_controlForcus = cf.Control;
                    isSetFocus = true;
                }
                if (cf.FieldName.Equals(""))
                {
                    DataGridView grid = (DataGridView)cf.Control;

                    foreach (DataGridViewColumn col in grid.Columns)
                    {
                        if (col.DataPropertyName.Equals(fieldName))
                        {
                            grid.CurrentCell = null;
                            // stepNO is 1-based, so step 1 maps to row index 0, the single row
                            // each grid is given by EnterPage.
                            grid.CurrentCell = grid[col.Index, (int)stepNO - 1];
                            grid.Focus();
                            m_controlForcus = grid;
                            isSetFocus = true;
                            break;
                        }
                    }
                }
                if (isSetFocus)
                {
                    break;
                }
            }
            // When no listed control matches, the base implementation handles the focus request.
            if (!isSetFocus)
            {
                base.SetFocus(es);
            }
        }
        #endregion

        #region チェックボックス

        /// <summary>Targetのチェックが変更された時に動作します。</summary>
        private void CheckedChangedCheckTarget(object sender, EventArgs e)
        {
            // Changes made by SetTargetNum itself arrive here with the ignore flag raised and are
            // skipped.
            if (!m_ignoreChangedTarget)
            {
                // Turning the option on needs CanChangeCheckValidDbBufferring to agree. When it
                // refuses, or when the user unchecked the box, SetTargetNum(0) leaves the box
                // unchecked and the grid disabled. m_editing becomes true in both branches, even
                // after a refused check.
                if (m_checkTarget.Checked && CanChangeCheckValidDbBufferring())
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

        /// <summary>Insertのチェックが変更された時に動作します。</summary>
        private void CheckedChangedCheckInsert(object sender, EventArgs e)
        {
            if (!m_ignoreChangedInsert)
            {
                // The insert option needs no business-logic check; the box state is mirrored
                // straight into the grid's enabled state.
                if (m_checkInsert.Checked)
                {
                    SetInsert(1);
                    m_editing = true;
                }
                else
                {
                    SetInsert(0);
                    m_editing = true;
                }
            }
        }

        /// <summary>
        /// 設定を有効にしていいか確認する
        /// </summary>
        /// <returns>有効にしていいならTrue</returns>
        private bool CanChangeCheckValidDbBufferring()
        {
            bool result = true;

            // ViewToData runs first so the business-logic check is called after the current screen
            // is stored. That includes the check box that has just become checked, since
            // GetTargetNum already returns 1 at this point. A failure shows the returned error set
            // with an empty title.
            ViewToData();

            DataSet errorCodeSet;
            if (!BLIF.DBCommunicationActionFormIF.CheckDbNoticeFlg(JobID, RoutineType, ActionID, out errorCodeSet))
            {
                CtlCommon.MessageHelper.ShowError(this, errorCodeSet, string.Empty);
                result = false;
            }

            return result;
        }

        #endregion

        #region グリッド Target

        /// <summary>
        /// Target値を書き込む
        /// </summary>
        private void CellValueNeededGridTarget(object sender, DataGridViewCellValueEventArgs e)
        {
            // 関連づいたデータを読み込む
            DataRowView drv = m_viewTarget[e.RowIndex];
            DataRow row = drv.Row;

            // Virtual-mode read: the row is found through m_viewTarget by the grid row index, and
            // the table column is chosen by the grid column's DataPropertyName, so grid column
            // order need not match table column order.
            e.Value = row[m_gridTarget.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// Target値を読み込む
        /// </summary>
        private void CellValuePushedGridTarget(object sender, DataGridViewCellValueEventArgs e)
        {
            // 関連づいたデータに値を書き込む
            DataRowView drv = m_viewTarget[e.RowIndex];
            DataRow row = drv.Row;

            // Writes e.Value into the table column named by the grid column, then repaints so the
            // row is drawn from the table again.
            row[m_gridTarget.Columns[e.ColumnIndex].DataPropertyName] = e.Value;

            m_gridTarget.Invalidate();
        }

        /// <summary>
        /// グリッドTargetに値を設定する
        /// </summary>
        /// <param name="e"></param>
        private void CellValidatingGridTarget(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only a changed cell is validated; leaving an untouched cell skips both the helper
            // renewal and the check.
            if (m_gridTarget.IsCurrentCellDirty)
            {
                if (m_dataHelper != null)
                {
                    m_dataHelper.Dispose();
                    m_dataHelper = null;
                }

                // A fresh DataHelper is created before SetCellTarget, which uses it to derive the
                // type column.
                m_dataHelper = new Data.DataHelper();

                DataRowView drv = m_viewTarget[e.RowIndex];
                DataRow row = drv.Row;

                // The formatted value is passed with checking on. A false result cancels
                // validation, so the cell stays in edit mode and focus cannot leave it.
                bool result = SetCellTarget(e.ColumnIndex, row, e.FormattedValue, true);

                if (!result)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 単項目割り当てデータを取得する
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="row"></param>
        /// <param name="formattedValue"></param>
        /// <param name="withCheck"></param>
        /// <returns></returns>
        private bool SetCellTarget(int columnIndex, DataRow row, object formattedValue, bool withCheck)
        {
            // Only the data column is editable. A call for the read-only type column reports
            // success without changing anything.
            if (!IsEnabledCellTarget(columnIndex, row))
            {
                return true;
            }

            if (withCheck)
            {
                // With withCheck false, as in the clear paths, CheckData is skipped so
                // Data.Data.Empty can always be stored.
                bool result = CheckItemGridTarget(formattedValue, columnIndex);
                if (!result)
                {
                    return false;
                }
            }

            bool ret = true;

            // The row changes only when the value is a Data.Data. Any other object leaves the row
            // as it was, yet the method still returns true and marks the page as edited. The type
            // column is recomputed from the new data so the two columns stay consistent.
            if (m_columnTargetData.Index == columnIndex && formattedValue is Data.Data)
            {
                Data.Data data = (Data.Data)formattedValue;

                row["UI_TARGET_NUM_DATA"] = data;
                // m_dataHelper is used here without being created. Validation and paste renew it
                // first, while the clear paths rely on the one left by DataToView or an earlier
                // edit.
                row["UI_TARGET_NUM_DATA_TYPE"] = m_dataHelper.GetDisplayDataType(data, 0);

            }

            m_editing = true;

            return ret;
        }

        /// <summary>
        /// グリッドにて編集可能かどうかを判別する
        /// </summary>
        /// <param name="e"></param>
        /// <param name="row"></param>
        private bool IsEnabledCellTarget(int columnIndex, DataRow row)
        {
            bool ret = false;

            if (m_columnTargetData.Index == columnIndex)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// グリッドに入力された値をチェックする
        /// </summary>
        /// <param name="value"></param>
        /// <param name="columnIndex"></param>
        private bool CheckItemGridTarget(object value, int columnIndex)
        {
            // CheckData receives the column itself along with the value; any other column index
            // passes.
            if (m_columnTargetData.Index == columnIndex && !Data.DataCommon.CheckData(m_columnTargetData, value))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// キー押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeyDownGridTarget(object sender, KeyEventArgs e)
        {
            // Delete clears the selected cells and Ctrl+V pastes. The modifier test masks only the
            // Control bit, so Ctrl+Shift+V also pastes: with Modifiers = Control | Shift, the AND
            // leaves Control and the comparison holds.
            if (e.KeyCode == Keys.Delete)
            {
                this.ClearTarget();
            }
            else if ((int)Keys.Control == ((int)e.Modifiers & (int)Keys.Control) && e.KeyCode == Keys.V)
            {
                this.PasteTarget();
            }
        }

        /// <summary>
        /// メニュー登場シーン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CellContextMenuStripNeededGridTarget(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // RowIndex is -1 for the column header, so the menu appears only on data cells, and
            // never while the current cell is being edited.
            if (0 <= e.RowIndex && !m_gridTarget.IsCurrentCellInEditMode)
            {
                e.ContextMenuStrip = m_menuTarget;
            }
        }

        /// <summary>
        /// メニュー表示前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpeningMenuTarget(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// 子メニュー編集クリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMenuEditTarget(object sender, EventArgs e)
        {
            m_gridAssistTarget.Edit();
        }

        /// <summary>
        /// グリッドをコピーするメニューのクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMenuCopyTarget(object sender, EventArgs e)
        {
            m_gridAssistTarget.Copy();
        }

        /// <summary>
        /// 子メニュー貼り付けクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMenuPasteTarget(object sender, EventArgs e)
        {
            PasteTarget();
        }

        /// <summary>
        /// 貼り付けを行う
        /// </summary>
        private void PasteTarget()
        {
            // The helper is renewed before Paste because PasteCellTarget parses each pasted value
            // through m_dataHelper.TryParse.
            if (m_dataHelper != null)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }

            m_dataHelper = new Data.DataHelper();

            m_gridAssistTarget.Paste();

            // Repaint so the virtual-mode cells request the pasted values again.
            m_gridTarget.Invalidate();
        }

        /// <summary>
        /// Targetの貼り付けで呼ばれる
        /// </summary>
        /// <param name="e"></param>
        private void PasteCellTarget(CtlCommon.PasteCellEventArgs e)
        {
            #region 編集範囲制御

            // Cells outside the data column are reported as handled, so the type column is never
            // written from the clipboard.
            if (!IsEnabledCellTarget(e.ColumnIndex, e.Row))
            {
                e.Result = true;
            }
            else
            {
                bool result = true;

                object value = e.Value;

                if (m_columnTargetData.Index == e.ColumnIndex)
                {
                    Data.Data data;
                    DataSet error;


                    // Clipboard content is first parsed into a Data.Data. A parse failure shows
                    // the parser's own error set and skips SetCellTarget.
                    if (!m_dataHelper.TryParse(e.Value, out data, out error))
                    {
                        CtlCommon.MessageHelper.ShowError(this, error, string.Empty);
                        result = false;
                    }
                    else
                    {
                        value = data;
                    }
                }

                if (result)
                {
                    // Parsed data then passes the same CheckData test as typed input. On rejection
                    // an error note is shown, built from the column header and the raw pasted
                    // value. The generated error set is disposed by the using block after the
                    // dialog.
                    result = SetCellTarget(e.ColumnIndex, e.Row, value, true);

                    if (!result)
                    {
                        string errorNote = CtlCommon.MessageHelper.MakeErrorNote(m_gridTarget.Columns[e.ColumnIndex].HeaderText, e.Value);
                        using (DataSet errorCodeSet = CtlCommon.MessageHelper.MakeErrorSet(21764UL, 0UL, 0, string.Empty, errorNote))
                        {
                            CtlCommon.MessageHelper.ShowError(this, errorCodeSet, string.Empty);
                        }
                    }
                }

                // e.Result reports to the assist whether this cell was accepted.
                e.Result = result;
            }

            #endregion
        }

        /// <summary>
        /// Targetのクリアメニュークリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMenuClearTarget(object sender, EventArgs e)
        {
            ClearTarget();
        }

        /// <summary>
        /// Target行クリア
        /// </summary>
        private void ClearTarget()
        {
            // Clear is called with false here and with true only from DeleteRowTarget, after the
            // user confirms.
            m_gridAssistTarget.Clear(false);
            m_gridTarget.Invalidate();
        }

        /// <summary>
        /// Target値のクリア
        /// </summary>
        /// <param name="e"></param>
        private void ClearCellTarget(CtlCommon.ClearCellEventArgs e)
        {
            bool result = true;

            if (m_columnTargetData.Index == e.ColumnIndex)
            {
                // Clearing stores Data.Data.Empty with checking off, so the type column is
                // recomputed for empty data and the page is marked as edited. Other columns report
                // success untouched.
                result = SetCellTarget(e.ColumnIndex, e.Row, Data.Data.Empty, false);
            }

            e.Result = result;
        }

        /// <summary>
        /// 行削除メニュークリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMenuDeleteTarget(object sender, EventArgs e)
        {
            DeleteRowTarget();
        }

        /// <summary>
        /// Targetの行削除を行う
        /// </summary>
        private void DeleteRowTarget()
        {
            // The confirmation is asked only when IsDeleteMessage allows it. Button2, Cancel, is
            // the default, so pressing Enter does not delete.
            if (m_gridAssistTarget.IsDeleteMessage())
            {
                string message = Properties.Messages.Common_ConfirmDeleteRow;

                DialogResult result = CtlCommon.MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

                if (DialogResult.OK == result)
                {
                    m_gridAssistTarget.Clear(true);
                    m_gridTarget.Invalidate();
                }
            }
        }

        /// <summary>
        /// Targetの行クリア
        /// </summary>
        /// <param name="e"></param>
        private bool ClearRowTarget(DataRow row)
        {
            bool result = true;

            // A row clear touches only the data column, storing Empty without checks; the initial
            // true is always overwritten by this result.
            result = SetCellTarget(m_columnTargetData.Index, row, Data.Data.Empty, false);

            return result;
        }
        #endregion

        #region グリッド Insert

        /// <summary>
        /// Insert値を書き込む
        /// </summary>
        private void CellValueNeededGridInsert(object sender, DataGridViewCellValueEventArgs e)
        {
            // 関連づいたデータを読み込む
            DataRowView drv = m_viewInsert[e.RowIndex];
            DataRow row = drv.Row;

            // Same virtual-mode lookup as the target grid, against m_viewInsert.
            e.Value = row[m_gridInsert.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// Insert値を読み込む
        /// </summary>
        private void CellValuePushedGridInsert(object sender, DataGridViewCellValueEventArgs e)
        {
            // 関連づいたデータに値を書き込む
            DataRowView drv = m_viewInsert[e.RowIndex];
            DataRow row = drv.Row;

            row[m_gridInsert.Columns[e.ColumnIndex].DataPropertyName] = e.Value;

            m_gridInsert.Invalidate();
        }

        /// <summary>
        /// グリッドInsertに値を設定する
        /// </summary>
        /// <param name="e"></param>
        private void CellValidatingGridInsert(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Same validation flow as the target grid. The insert data column also lists constant
            // macros, which ViewToData saves through the data's Value and constant type code.
            if (m_gridInsert.IsCurrentCellDirty)
            {
                if (m_dataHelper != null)
                {
                    m_dataHelper.Dispose();
                    m_dataHelper = null;
                }

                m_dataHelper = new Data.DataHelper();

                DataRowView drv = m_viewInsert[e.RowIndex];
                DataRow row = drv.Row;

                // A false result cancels validation and keeps the cell in edit mode.
                bool result = SetCellInsert(e.ColumnIndex, row, e.FormattedValue, true);

                if (!result)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 単項目割り当てデータを取得する
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <param name="row"></param>
        /// <param name="formattedValue"></param>
        /// <param name="withCheck"></param>
        /// <returns></returns>
        private bool SetCellInsert(int columnIndex, DataRow row, object formattedValue, bool withCheck)
        {
            if (!IsEnabledCellInsert(columnIndex, row))
            {
                return true;
            }

            if (withCheck)
            {
                bool result = CheckItemGridInsert(formattedValue, columnIndex);
                if (!result)
                {
                    return false;
                }
            }

            bool ret = true;

            // As on the target side, only a Data.Data changes the row. The derived type uses the
            // helper renewed by validation or paste, or the existing one on the clear paths.
            if (m_columnInsertData.Index == columnIndex && formattedValue is Data.Data)
            {
                Data.Data data = (Data.Data)formattedValue;

                row["UI_MAX_RECORD_DATA"] = data;
                row["UI_MAX_RECORD_DATA_TYPE"] = m_dataHelper.GetDisplayDataType(data, 0);

            }

            m_editing = true;

            return ret;
        }

        /// <summary>
        /// グリッドにて編集可能かどうかを判別する
        /// </summary>
        /// <param name="e"></param>
        /// <param name="row"></param>
        private bool IsEnabledCellInsert(int columnIndex, DataRow row)
        {
            bool ret = false;

            if (m_columnInsertData.Index == columnIndex)
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// グリッドに入力された値をチェックする
        /// </summary>
        /// <param name="value"></param>
        /// <param name="columnIndex"></param>
        private bool CheckItemGridInsert(object value, int columnIndex)
        {
            // Only the data column is checked; any other index passes.
            if (m_columnInsertData.Index == columnIndex && !Data.DataCommon.CheckData(m_columnInsertData, value))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// キー押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeyDownGridInsert(object sender, KeyEventArgs e)
        {
            // Same keys as the target grid: Delete clears, and V with Control among any modifiers
            // pastes.
            if (e.KeyCode == Keys.Delete)
            {
                this.ClearInsert();
            }
            else if ((int)Keys.Control == ((int)e.Modifiers & (int)Keys.Control) && e.KeyCode == Keys.V)
            {
                this.PasteInsert();
            }
        }

        /// <summary>
        /// メニュー登場シーン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CellContextMenuStripNeededGridInsert(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // Same rule as the target grid, offering m_menuInsert instead.
            if (0 <= e.RowIndex && !m_gridInsert.IsCurrentCellInEditMode)
            {
                e.ContextMenuStrip = m_menuInsert;
            }
        }

        /// <summary>
        /// メニュー表示前
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpeningMenuInsert(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// 子メニュー編集クリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMenuEditInsert(object sender, EventArgs e)
        {
            m_gridAssistInsert.Edit();
        }

        /// <summary>
        /// グリッドをコピーするメニューのクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMenuCopyInsert(object sender, EventArgs e)
        {
            m_gridAssistInsert.Copy();
        }

        /// <summary>
        /// 子メニュー貼り付けクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMenuPasteInsert(object sender, EventArgs e)
        {
            PasteInsert();
        }

        /// <summary>
        /// 貼り付けを行う
        /// </summary>
        private void PasteInsert()
        {
            if (m_dataHelper != null)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }

            // Renewed before Paste so PasteCellInsert can parse each value through m_dataHelper.
            m_dataHelper = new Data.DataHelper();

            m_gridAssistInsert.Paste();

            m_gridInsert.Invalidate();
        }

        /// <summary>
        /// Insertの貼り付けで呼ばれる
        /// </summary>
        /// <param name="e"></param>
        private void PasteCellInsert(CtlCommon.PasteCellEventArgs e)
        {
            #region 編集範囲制御

            if (!IsEnabledCellInsert(e.ColumnIndex, e.Row))
            {
                e.Result = true;
            }
            else
            {
                bool result = true;

                object value = e.Value;

                if (m_columnInsertData.Index == e.ColumnIndex)
                {
                    Data.Data data;
                    DataSet error;


                    // A parse failure shows the parser's error; success continues into
                    // SetCellInsert with checking on.
                    if (!m_dataHelper.TryParse(e.Value, out data, out error))
                    {
                        CtlCommon.MessageHelper.ShowError(this, error, string.Empty);
                        result = false;
                    }
                    else
                    {
                        value = data;
                    }
                }

                if (result)
                {
                    result = SetCellInsert(e.ColumnIndex, e.Row, value, true);

                    if (!result)
                    {
                        string errorNote = CtlCommon.MessageHelper.MakeErrorNote(m_gridInsert.Columns[e.ColumnIndex].HeaderText, e.Value);
                        // Same error code and note layout as the target grid, built from the
                        // insert column header and the raw clipboard value.
                        using (DataSet errorCodeSet = CtlCommon.MessageHelper.MakeErrorSet(21764UL, 0UL, 0, string.Empty, errorNote))
                        {
                            CtlCommon.MessageHelper.ShowError(this, errorCodeSet, string.Empty);
                        }
                    }
                }

                e.Result = result;
            }

            #endregion
        }

        /// <summary>
        /// Insertのクリアメニュークリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMenuClearInsert(object sender, EventArgs e)
        {
            ClearInsert();
        }

        /// <summary>
        /// Insert行クリア
        /// </summary>
        private void ClearInsert()
        {
            m_gridAssistInsert.Clear(false);
            m_gridInsert.Invalidate();
        }

        /// <summary>
        /// Insert値のクリア
        /// </summary>
        /// <param name="e"></param>
        private void ClearCellInsert(CtlCommon.ClearCellEventArgs e)
        {
            bool result = true;

            if (m_columnInsertData.Index == e.ColumnIndex)
            {
                // Stores Data.Data.Empty without checks, recomputing the type column and marking
                // the page as edited.
                result = SetCellInsert(e.ColumnIndex, e.Row, Data.Data.Empty, false);
            }

            e.Result = result;
        }

        /// <summary>
        /// 行削除メニュークリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMenuDeleteInsert(object sender, EventArgs e)
        {
            DeleteRowInsert();
        }

        /// <summary>
        /// Insertの行削除を行う
        /// </summary>
        private void DeleteRowInsert()
        {
            if (m_gridAssistInsert.IsDeleteMessage())
            {
                string message = Properties.Messages.Common_ConfirmDeleteRow;

                // Same confirmation as the target grid, with Cancel as the default button.
                DialogResult result = CtlCommon.MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

                if (DialogResult.OK == result)
                {
                    m_gridAssistInsert.Clear(true);
                    m_gridInsert.Invalidate();
                }
            }
        }

        /// <summary>
        /// Insertの行クリア
        /// </summary>
        /// <param name="e"></param>
        private bool ClearRowInsert(DataRow row)
        {
            bool result = true;
            // A row clear empties only the data column, without checks.
            result = SetCellInsert(m_columnInsertData.Index, row, Data.Data.Empty, false);

            return result;
        }
        #endregion
    }
}
