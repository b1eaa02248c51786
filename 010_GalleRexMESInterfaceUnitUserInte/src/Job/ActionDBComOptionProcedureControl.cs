/*
 * Edits the confirmed return value option of a DB communication action's procedure with a checkbox
 * and a one-row virtual-mode grid holding the destination data and its display type. DataToView
 * fetches the action's DataSet through BLInterface, keeps only OPTION_CONDITIONS and copies its
 * single row into the checkbox and grid. ViewToData reverses that and hands the DataSet back
 * through SetData, so DataToView must have run first to fill m_dataSet. Checkbox changes, cell
 * validation, paste, clear and delete update the grid row, set m_editing and then call DoFlushData
 * followed by DoUpdateSQL. A fresh DataHelper is created before each load, validation and paste,
 * and the last one is released in Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using static GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageControl;
using BLInterface = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// DB通信アクションのオプション(プロシージャ)設定画面のコントロールを表すクラスです。
    /// </summary>
    public class ActionDBComOptionProcedureControl : ActionDBComChildControl
    {
        /// <summary>
        /// Owns the context menu created with it, so disposing this container in Dispose also
        /// releases m_menuReturn.
        /// </summary>
        private IContainer components;
        private Label m_labelCaptionReturn;
        private CustomCheckBox m_checkReturn;
        /// <summary>
        /// Runs in VirtualMode, so it holds no values itself: CellValueNeededGridReturn and
        /// CellValuePushedGridReturn read and write rows of m_viewReturn, and any change made
        /// straight to the table needs an Invalidate to show.
        /// </summary>
        private CustomDataGridView m_gridReturn;
        private DataSelectionColumn m_columnReturnData;
        private DataGridViewComboBoxColumn m_columnReturnDataType;
        private ContextMenuStrip m_menuReturn;
        private ToolStripMenuItem m_menuEditReturn;
        private ToolStripMenuItem m_menuCopyReturn;
        private ToolStripMenuItem m_menuPasteReturn;
        private ToolStripMenuItem m_menuClearReturn;
        private ToolStripMenuItem m_menuDeleteReturn;
        private GroupTitleLabel m_labelSectionReturn;

        /// <summary>
        /// DB通信アクションの情報。
        /// </summary>
        private DataSet m_dataSet;

        /// <summary>
        /// 確定戻り値グリッドのテーブル。
        /// </summary>
        private DataTable m_tableReturn;

        /// <summary>
        /// 確定戻り値グリッドのビュー。
        /// </summary>
        private DataView m_viewReturn;

        /// <summary>
        /// 確定戻り値グリッドの補助クラス。
        /// </summary>
        private CustomDataGridViewAssist m_gridAssistReturn;

        /// <summary>
        /// 確定戻り値のチェック変更イベントを無視するかどうかを表す値。
        /// </summary>
        private bool m_ignoreChangedReturn;

        /// <summary>
        /// データ操作の補助クラス。
        /// </summary>
        private DataHelper m_dataHelper;

        /// <summary>
        /// 編集中かどうかを表す値。
        /// </summary>
        private bool m_editing;

        /// <summary>
        /// アクションID。
        /// </summary>
        public ushort ActionID { get; set; }

        /// <summary>
        /// 順序。
        /// </summary>
        public ushort Order { get; set; }

        /// <summary>
        /// ジョブID。
        /// </summary>
        public ushort JobID { get; set; }

        /// <summary>
        /// ルーチン種別。
        /// </summary>
        public ushort RoutineType { get; set; }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public ActionDBComOptionProcedureControl()
        {
            // InitializeComponent has to run first because Initialize configures the grid columns
            // and lists the controls it creates.
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true。</param>
        protected override void Dispose(bool disposing)
        {
            // m_dataHelper is replaced many times during the control's life; only the last
            // instance is still held here and needs releasing.
            if (disposing && m_dataHelper != null)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.m_labelSectionReturn = new GroupTitleLabel();
            this.m_labelCaptionReturn = new Label();
            this.m_checkReturn = new CustomCheckBox();
            this.m_gridReturn = new CustomDataGridView();
            this.m_columnReturnData = new DataSelectionColumn();
            this.m_columnReturnDataType = new DataGridViewComboBoxColumn();
            this.m_menuReturn = new ContextMenuStrip(this.components);
            this.m_menuEditReturn = new ToolStripMenuItem();
            this.m_menuCopyReturn = new ToolStripMenuItem();
            this.m_menuPasteReturn = new ToolStripMenuItem();
            this.m_menuClearReturn = new ToolStripMenuItem();
            this.m_menuDeleteReturn = new ToolStripMenuItem();
            ((ISupportInitialize)(this.m_gridReturn)).BeginInit();
            this.m_menuReturn.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelSectionReturn
            // 
            this.m_labelSectionReturn.GroupTitleKind = GroupTitleKind.Necessary;
            this.m_labelSectionReturn.Location = new Point(10, 10);
            this.m_labelSectionReturn.Name = "m_labelSectionReturn";
            this.m_labelSectionReturn.Size = new Size(750, 20);
            this.m_labelSectionReturn.TabIndex = 0;
            this.m_labelSectionReturn.Text = "ReturnValue";
            this.m_labelSectionReturn.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_labelCaptionReturn
            // 
            this.m_labelCaptionReturn.Location = new Point(10, 40);
            this.m_labelCaptionReturn.Name = "m_labelCaptionReturn";
            this.m_labelCaptionReturn.Size = new Size(750, 20);
            this.m_labelCaptionReturn.TabIndex = 0;
            this.m_labelCaptionReturn.Text = "ReturnValueOutline";
            // 
            // m_checkReturn
            // 
            this.m_checkReturn.AutoSize = true;
            this.m_checkReturn.Location = new Point(40, 65);
            this.m_checkReturn.Name = "m_checkReturn";
            this.m_checkReturn.Size = new Size(119, 16);
            this.m_checkReturn.TabIndex = 1;
            this.m_checkReturn.Text = "CheckReturnValue";
            this.m_checkReturn.UseVisualStyleBackColor = true;
            this.m_checkReturn.CheckedChanged += new EventHandler(this.CheckedChangedCheckReturn);
            // 
            // m_gridReturn
            // 
            this.m_gridReturn.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_gridReturn.ColumnHeadersHeight = 20;
            this.m_gridReturn.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_gridReturn.Columns.AddRange(new DataGridViewColumn[] {
                this.m_columnReturnData,
                this.m_columnReturnDataType});
            this.m_gridReturn.Enabled = false;
            this.m_gridReturn.HideSelection = true;
            this.m_gridReturn.Location = new Point(40, 85);
            this.m_gridReturn.Name = "m_gridReturn";
            this.m_gridReturn.RowHeadersVisible = false;
            this.m_gridReturn.RowHeadersWidth = 60;
            this.m_gridReturn.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_gridReturn.RowTemplate.Height = 20;
            this.m_gridReturn.Size = new Size(403, 42);
            this.m_gridReturn.TabIndex = 2;
            this.m_gridReturn.VirtualMode = true;
            this.m_gridReturn.CellContextMenuStripNeeded += new DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGridReturn);
            this.m_gridReturn.CellValidating += new DataGridViewCellValidatingEventHandler(this.CellValidatingGridReturn);
            this.m_gridReturn.CellValueNeeded += new DataGridViewCellValueEventHandler(this.CellValueNeededGridReturn);
            this.m_gridReturn.CellValuePushed += new DataGridViewCellValueEventHandler(this.CellValuePushedGridReturn);
            this.m_gridReturn.KeyDown += new KeyEventHandler(this.KeyDownGridReturn);
            // 
            // m_columnReturnData
            // 
            this.m_columnReturnData.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnReturnData.ColumnType = DataCommon.UsableData.TYPE.DBActReturnValDst;
            this.m_columnReturnData.FillWeight = 250F;
            this.m_columnReturnData.HeaderText = "Data(NoticeData)";
            this.m_columnReturnData.Name = "m_columnReturnData";
            this.m_columnReturnData.Resizable = DataGridViewTriState.True;
            this.m_columnReturnData.ShowDeviceTag = true;
            this.m_columnReturnData.ShowVariableGlobal = true;
            this.m_columnReturnData.ShowVariableLocal = true;
            this.m_columnReturnData.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // m_columnReturnDataType
            // 
            this.m_columnReturnDataType.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnReturnDataType.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnReturnDataType.FillWeight = 150F;
            this.m_columnReturnDataType.HeaderText = "DataType";
            this.m_columnReturnDataType.Name = "m_columnReturnDataType";
            this.m_columnReturnDataType.ReadOnly = true;
            // 
            // m_menuReturn
            // 
            this.m_menuReturn.Items.AddRange(new ToolStripItem[] {
                this.m_menuEditReturn,
                this.m_menuCopyReturn,
                this.m_menuPasteReturn,
                this.m_menuClearReturn,
                this.m_menuDeleteReturn});
            this.m_menuReturn.Name = "m_menuReturn";
            this.m_menuReturn.Size = new Size(69, 114);
            this.m_menuReturn.Opening += new CancelEventHandler(this.OpeningMenuReturn);
            // 
            // m_menuEditReturn
            // 
            this.m_menuEditReturn.Name = "m_menuEditReturn";
            this.m_menuEditReturn.Size = new Size(68, 22);
            this.m_menuEditReturn.Click += new EventHandler(this.ClickMenuEditReturn);
            // 
            // m_menuCopyReturn
            // 
            this.m_menuCopyReturn.Name = "m_menuCopyReturn";
            this.m_menuCopyReturn.Size = new Size(68, 22);
            this.m_menuCopyReturn.Click += new EventHandler(this.ClickMenuCopyReturn);
            // 
            // m_menuPasteReturn
            // 
            this.m_menuPasteReturn.Name = "m_menuPasteReturn";
            this.m_menuPasteReturn.Size = new Size(68, 22);
            this.m_menuPasteReturn.Click += new EventHandler(this.ClickMenuPasteReturn);
            // 
            // m_menuClearReturn
            // 
            this.m_menuClearReturn.Name = "m_menuClearReturn";
            this.m_menuClearReturn.Size = new Size(68, 22);
            this.m_menuClearReturn.Click += new EventHandler(this.ClickMenuClearReturn);
            // 
            // m_menuDeleteReturn
            // 
            this.m_menuDeleteReturn.Name = "m_menuDeleteReturn";
            this.m_menuDeleteReturn.Size = new Size(68, 22);
            this.m_menuDeleteReturn.Click += new EventHandler(this.ClickMenuDeleteReturn);
            // 
            // ActionDBComOptionProcedureControl
            // 
            this.Controls.Add(this.m_labelSectionReturn);
            this.Controls.Add(this.m_labelCaptionReturn);
            this.Controls.Add(this.m_checkReturn);
            this.Controls.Add(this.m_gridReturn);
            this.Name = "ActionDBComOptionProcedureControl";
            this.Size = new Size(770, 390);
            ((ISupportInitialize)(this.m_gridReturn)).EndInit();
            this.m_menuReturn.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// コントロールを初期化する。
        /// </summary>
        private void Initialize()
        {
            // Pairs the OPTION_CONDITIONS column STRD_VL_NTC_FG with the checkbox; the grid is
            // listed with an empty key.
            m_ignoreChangedReturn = false;
            InitializeGridReturn();

            m_control = new List<ControlField>()
            {
                new ControlField("STRD_VL_NTC_FG", m_checkReturn),
                new ControlField("", m_gridReturn)
            };
        }

        /// <summary>
        /// 確定戻り値グリッドを初期化する。
        /// </summary>
        private void InitializeGridReturn()
        {
            // The combo column gets its item list before any row is shown, so the stored ushort
            // type value can be displayed.
            ActionCommon.SetComboDBAllocateValueType(m_columnReturnDataType);

            // These names must match the table columns created below, because the virtual-mode
            // handlers use each grid column's DataPropertyName as the DataRow column key.
            m_columnReturnData.DataPropertyName = "UI_RETURN_DATA";
            m_columnReturnDataType.DataPropertyName = "UI_RETURN_DATA_TYPE";

            // The table holds one Data.Data value and its ushort display type; the view over it
            // maps grid row indexes to rows.
            m_tableReturn = new DataTable();
            m_tableReturn.Columns.Add("UI_RETURN_DATA", typeof(Data.Data));
            m_tableReturn.Columns.Add("UI_RETURN_DATA_TYPE", typeof(ushort));
            m_viewReturn = new DataView(m_tableReturn);

            // The assist object does copy, paste and clear over the grid and calls back into the
            // handlers registered here, which route every value through SetCellReturn.
            m_gridAssistReturn = new CustomDataGridViewAssist(m_gridReturn, m_viewReturn);
            m_gridAssistReturn.PasteCell = new CustomDataGridViewAssist.PasteCellHandler(PasteCellReturn);
            m_gridAssistReturn.ClearCell = new CustomDataGridViewAssist.ClearCellHandler(ClearCellReturn);
            m_gridAssistReturn.ClearRow = new CustomDataGridViewAssist.ClearRowHandler(ClearRowReturn);

            m_gridReturn.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            // One blank row is added and RowCount is set to 1 once here; later code keeps the
            // table at exactly one row so this count stays valid.
            m_tableReturn.Rows.Add();
            m_gridReturn.RowCount = m_tableReturn.Rows.Count;
        }

        /// <summary>
        /// リソースを読み込みます。
        /// </summary>
        public override void LoadResource()
        {
            ResourceManager resourceManager = Resources.ResourceManager;
            ResourceHelper.LoadResource(resourceManager, this);
            ResourceHelper.LoadResource(resourceManager, this, m_menuReturn);
        }

        /// <summary>
        /// 画面遷移してきた時に呼ばれます。
        /// </summary>
        /// <param name="pageData">コントロール間で共有するデータ。</param>
        public override void EnterPage(PageData pageData)
        {
            // Clearing and adding one row keeps the table at a single row, matching the RowCount
            // set at initialization, and DataToView then writes into Rows[0].
            m_tableReturn.Rows.Clear();
            CreateDataReturn();

            DataToView();

            // Loading is not an edit, so the flag is reset after the view has been filled.
            m_editing = false;
        }

        /// <summary>
        /// 確定戻り値グリッドの行を作成する。
        /// </summary>
        private void CreateDataReturn()
        {
            // Gives the row typed defaults, an empty Data and type 0, in place of DBNull, so the
            // grid shows an empty entry when the action has no condition row.
            m_tableReturn.Rows.Add(new object[] { Data.Data.Empty, (ushort)0 });
        }

        /// <summary>
        /// データの各値をテーブルに格納する。
        /// </summary>
        #region
        private void DataToView()
        {

            // DataHelperを作成する
            if (null != m_dataHelper)
            {
                // A new DataHelper is created for each load, and the previous one is disposed
                // before being replaced.
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            m_dataHelper = new DataHelper();

            //DB通信アクションの情報を読み込む。
            LoadDataSet();

            // Only exactly one condition row is used; with none or several, the checkbox and grid
            // row keep whatever they held before this call.
            DataTable actionConditions = m_dataSet.Tables["OPTION_CONDITIONS"];
            if (actionConditions != null && actionConditions.Rows.Count == 1)
            {
                #region 条件テーブルにデータがある場合

                // 確定戻り値を設定
                DataRow actionConditionsRow = actionConditions.Rows[0];
                // The columns must hold boxed ushort values; unboxing any other numeric type
                // throws InvalidCastException.
                ushort procedureReturn = (ushort)actionConditionsRow["STRD_VL_NTC_FG"];
                // SetProcedureReturn suppresses the CheckedChanged handler, so loading the flag
                // does not flush data or rerun the BL check.
                SetProcedureReturn(procedureReturn);

                ushort returnCategory = (ushort)actionConditionsRow["STRD_VL_CLS_CD"];
                ushort returnTag = (ushort)actionConditionsRow["STRD_VL_DT_TG_ID"];
                ushort returnData = (ushort)actionConditionsRow["STRD_VL_DT_ID"];

                //確定戻り値
                Data.Data data = m_dataHelper.MakeData(returnCategory, returnTag, returnData, 0, string.Empty);
                ushort displayType = m_dataHelper.GetDisplayDataType(data, 0);

                //グリッドに設定
                DataRow row = m_tableReturn.Rows[0];
                // Assigning ItemArray replaces both cells of the single row at once.
                row.ItemArray = new object[] { data, displayType };

                #endregion
            }
            // The virtual-mode grid does not watch the DataTable, so it is repainted to request
            // the new values.
            m_gridReturn.Invalidate();
        }
        #endregion

        /// <summary>
        /// DB通信アクションの情報を読み込み、オプション条件以外のテーブルを取り除く。
        /// </summary>
        private void LoadDataSet()
        {
            // GetData replaces m_dataSet with a new DataSet for this job, routine type and action.
            BLInterface.DBCommunicationActionFormIF.GetData(JobID, RoutineType, ActionID, out m_dataSet);

            // Tables to drop are gathered first, because removing from Tables while enumerating it
            // would throw InvalidOperationException.
            List<DataTable> removeTables = new List<DataTable>();
            foreach (DataTable table in m_dataSet.Tables)
            {
                if (table.TableName != "OPTION_CONDITIONS")
                {
                    removeTables.Add(table);
                }
            }
            foreach (DataTable table in removeTables)
            {
                m_dataSet.Tables.Remove(table);
            }
        }

        /// <summary>
        /// テーブルの各値をデータに格納する。
        /// </summary>
        private void ViewToData()
        {
            // Uses the DataSet read by the last DataToView; before any load m_dataSet is null and
            // this line throws NullReferenceException.
            DataTable actionConditions = m_dataSet.Tables["OPTION_CONDITIONS"];
            if (actionConditions != null && actionConditions.Rows.Count == 1)
            {
                #region 条件テーブルにデータがある場合

                //確定戻り値
                DataRow actionConditionsRow = actionConditions.Rows[0];
                // The checkbox is stored as 1 when checked and 0 otherwise.
                actionConditionsRow["STRD_VL_NTC_FG"] = GetProcedureReturn();

                DataRow row = m_tableReturn.Rows[0];
                // Splits the Data value back into category, tag and ID, the reverse of MakeData in
                // DataToView.
                Data.Data returnData = (Data.Data)row["UI_RETURN_DATA"];
                actionConditionsRow["STRD_VL_CLS_CD"] = returnData.Category;
                actionConditionsRow["STRD_VL_DT_TG_ID"] = returnData.Tag;
                actionConditionsRow["STRD_VL_DT_ID"] = returnData.ID;

                #endregion
            }

            //DB通信アクションの情報を設定する。
            BLInterface.DBCommunicationActionFormIF.SetData(JobID, RoutineType, ActionID, m_dataSet);

        }

        /// <summary>
        /// テーブルを変更する際に呼ばれる処理を記述します。
        /// </summary>
        /// <param name="tableID">変更後のテーブルのテーブルID。</param>
        public override void ChangeTable(ushort tableID)
        {
            // Reloads from the business layer; the grid row is not cleared first, so without a
            // condition row it keeps its earlier value.
            DataToView();
        }

        /// <summary>
        /// コントロールのデータを一時データに送る時に実行される処理を記述します。
        /// </summary>
        public override void FlushChildData()
        {
            // Sends the checkbox and grid values back through SetData.
            ViewToData();
        }

        /// <summary>
        /// 一時データからコントロールにデータを読み込む時に実行される処理を記述します。
        /// </summary>
        public override void LoadChildData()
        {
            // Refreshes the checkbox and grid from the business layer data.
            DataToView();
        }

        #region 確定戻り値

        /// <summary>
        /// 画面上でプロシージャ確定戻り値を表す値を設定する。
        /// </summary>
        /// <remarks>
        /// 0:確定戻り値なし, 1:確定戻り値あり
        /// </remarks>
        /// <param name="procedureReturn"></param>
        private void SetProcedureReturn(ushort procedureReturn)
        {
            // While this flag is set, CheckedChangedCheckReturn returns at once, so setting
            // Checked here cannot trigger a flush or a recursive call.
            m_ignoreChangedReturn = true;

            // Only 1 checks the box and enables the grid; 0 or any other value unchecks it and
            // disables the grid.
            if (1 == procedureReturn)
            {
                m_checkReturn.Checked = true;
                m_gridReturn.Enabled = true;
            }
            else
            {
                m_checkReturn.Checked = false;
                m_gridReturn.Enabled = false;
            }

            m_ignoreChangedReturn = false;
        }

        /// <summary>
        /// 画面上でプロシージャ確定戻り値を表す値を取得する。
        /// </summary>
        /// <returns>
        /// 0:確定戻り値なし, 1:確定戻り値あり
        /// </returns>
        private ushort GetProcedureReturn()
        {
            // Maps the checkbox to 0 or 1, the same values SetProcedureReturn accepts.
            ushort procedureReturn = 0;
            if (this.m_checkReturn.Checked)
            {
                procedureReturn = 1;
            }
            return procedureReturn;
        }

        #endregion

        /// <summary>
        /// 画面遷移する前に呼ばれます。
        /// </summary>
        /// <param name="pageData">コントロール間で共有するデータ。</param>
        /// <returns>画面遷移してよい場合はtrue、ダメならfalseを返してください。</returns>
        /// <remarks>
        /// 該当DB通信アクションの情報に不正がないかチェックを行う。
        /// </remarks>
        public override bool CanLeavePage(PageData pageData)
        {
            // ViewToData runs on every leave, so current values reach the business layer even when
            // the page is cancelled; validation only runs for PageResult.OK.
            bool ret = true;

            //DB通信アクションの各値を格納
            this.ViewToData();

            //保存ボタン押下時処理の場合
            if (PageResult.OK == this.PageResult)
            {
                ret = this.CanLeavePageOK();
            }

            return ret;
        }

        /// <summary>
        /// OKボタン押下時の画面遷移の判定を行います。
        /// </summary>
        /// <returns>画面遷移可能ならtrue</returns>
        private bool CanLeavePageOK()
        {
            bool ret = true;

            //DB通信アクションの情報に不正がないかチェックを行う。
            DataSet setErrorSet;
            // CheckStoredVal fills setErrorSet on failure; it is shown to the user and then passed
            // to SetFocus.
            if (!BLInterface.DBCommunicationActionFormIF.CheckStoredVal(JobID, RoutineType, ActionID, out setErrorSet))
            {
                MessageHelper.ShowError(this, setErrorSet, Messages.DefaultToolErrorMsg_0028);

                ret = false;
            }

            if (!ret)
            {
                // エラーがあれば該当箇所にフォーカスを移す
                this.SetFocus(setErrorSet);
            }

            return ret;
        }


        /// <summary>
        /// OKボタン押下時のエラーチェック用データを作成します。
        /// </summary>
        /// <returns>OKボタン押下時にチェックするデータキー</returns>
        public override List<FormKeys> GetErrorFromData()
        {
            // Builds two keys with hexadecimal first parts and no padding; for example JobID 3
            // gives the second key "100_3", since 256 formats as "100".
            return new List<FormKeys>()
            {
                new FormKeys(string.Format("{0,0:X}_{1}_{2}_{3}", GetActionErrorNote(RoutineType),
                    JobID, RoutineType, ActionID)),
                new FormKeys(string.Format("{0,0:X}_{1}", 256,
                    JobID))
            };
        }

        /// <summary>
        /// 画面遷移する時に呼ばれます。
        /// </summary>
        /// <param name="pageData">コントロール間で共有するデータ。</param>
        public override void LeavePage(PageData pageData)
        {
        }

        /// <summary>
        /// 編集中かどうかを取得します。
        /// </summary>
        /// <returns>編集中ならtrue</returns>
        public override bool IsEditing()
        {
            // Set by every user edit and reset only in EnterPage.
            return m_editing;
        }

        /// <summary>
        /// 確定戻り値チェックボックスのチェックが変更された時の処理。
        /// </summary>
        private void CheckedChangedCheckReturn(object sender, EventArgs e)
        {
            // Skips changes made by SetProcedureReturn, which sets this flag around its own
            // writes.
            if (m_ignoreChangedReturn)
            {
                return;
            }

            // Checking the box is accepted only if the BL check passes; otherwise the else branch
            // unchecks it again. Unchecking never calls the check, and both branches count as an
            // edit.
            if (m_checkReturn.Checked && CanChangeCheckValidDbBufferring())
            {
                SetProcedureReturn(1);
                m_editing = true;
            }
            else
            {
                SetProcedureReturn(0);
                m_editing = true;
            }

            // Runs after either branch, so a rejected check is flushed as unchecked.
            DoFlushData();
            DoUpdateSQL();
        }

        /// <summary>
        /// 確定戻り値のチェックを有効にできるかどうかを判定する。
        /// </summary>
        /// <returns>有効にできる場合はtrue</returns>
        private bool CanChangeCheckValidDbBufferring()
        {
            bool ret = true;

            // ViewToData runs first so CheckDbNoticeFlg sees the box already checked, stored as 1,
            // along with the current grid value.
            ViewToData();

            DataSet errorSet;
            if (!BLInterface.DBCommunicationActionFormIF.CheckDbNoticeFlg(JobID, RoutineType, ActionID, out errorSet))
            {
                MessageHelper.ShowError(this, errorSet, string.Empty);
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// 確定戻り値グリッドのセルの値が必要な時の処理。
        /// </summary>
        private void CellValueNeededGridReturn(object sender, DataGridViewCellValueEventArgs e)
        {
            // The grid row index is mapped through the view, and the column's DataPropertyName
            // selects the DataRow column.
            DataRow row = m_viewReturn[e.RowIndex].Row;
            e.Value = row[m_gridReturn.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// 確定戻り値グリッドのセルの値が確定した時の処理。
        /// </summary>
        private void CellValuePushedGridReturn(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRow row = m_viewReturn[e.RowIndex].Row;
            row[m_gridReturn.Columns[e.ColumnIndex].DataPropertyName] = e.Value;
            // Repaints so both cells re-read their values from the table.
            m_gridReturn.Invalidate();
        }

        /// <summary>
        /// 確定戻り値グリッドのセルの値を検証する時の処理。
        /// </summary>
        private void CellValidatingGridReturn(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Validating also fires when focus leaves an unchanged cell; those cases are skipped
            // so nothing is flushed.
            if (!m_gridReturn.IsCurrentCellDirty)
            {
                return;
            }

            if (null != m_dataHelper)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            m_dataHelper = new DataHelper();

            DataRow row = m_viewReturn[e.RowIndex].Row;
            // Writes the formatted value with checking before the grid pushes the cell value,
            // which also sets the display type from the new Data.
            bool result = SetCellReturn(e.ColumnIndex, row, e.FormattedValue, true);
            if (!result)
            {
                // Cancelling keeps the user in the cell until a valid value is entered.
                e.Cancel = true;
                return;
            }

            DoFlushData();
            DoUpdateSQL();
        }

        /// <summary>
        /// 確定戻り値グリッドのセルに値を設定する。
        /// </summary>
        /// <param name="columnIndex">列のインデックス。</param>
        /// <param name="row">設定先の行。</param>
        /// <param name="formattedValue">設定する値。</param>
        /// <param name="withCheck">値をチェックする場合はtrue。</param>
        /// <returns>設定できた場合はtrue</returns>
        private bool SetCellReturn(int columnIndex, DataRow row, object formattedValue, bool withCheck)
        {
            // Non-editable columns, such as the read-only type column, report success without
            // changing the row, so paste and clear over them do not fail.
            if (!IsEnabledCellReturn(columnIndex, row))
            {
                return true;
            }

            if (withCheck && !CheckItemGridReturn(formattedValue, columnIndex))
            {
                return false;
            }

            // Only a Data.Data value is written; other values leave the row unchanged yet still
            // mark the control as edited and return true.
            if (m_columnReturnData.Index == columnIndex && formattedValue is Data.Data)
            {
                Data.Data data = (Data.Data)formattedValue;
                row["UI_RETURN_DATA"] = data;
                row["UI_RETURN_DATA_TYPE"] = m_dataHelper.GetDisplayDataType(data, 0);
            }

            m_editing = true;
            return true;
        }

        /// <summary>
        /// 確定戻り値グリッドのセルが編集可能かどうかを判定する。
        /// </summary>
        private bool IsEnabledCellReturn(int columnIndex, DataRow row)
        {
            bool enabled = false;
            // Only the data column can be set; the display type column is always derived from it.
            if (m_columnReturnData.Index == columnIndex)
            {
                enabled = true;
            }
            return enabled;
        }

        /// <summary>
        /// 確定戻り値グリッドの値をチェックする。
        /// </summary>
        private bool CheckItemGridReturn(object value, int columnIndex)
        {
            // Only the data column is checked, using DataCommon.CheckData with that column; values
            // for other columns always pass.
            if (m_columnReturnData.Index == columnIndex && !DataCommon.CheckData(m_columnReturnData, value))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 確定戻り値グリッドでキーが押された時の処理。
        /// </summary>
        private void KeyDownGridReturn(object sender, KeyEventArgs e)
        {
            // Delete clears the selected cells, the same as the Clear menu item.
            if (Keys.Delete == e.KeyCode)
            {
                ClearReturn();
                return;
            }

            // Masking the modifiers means Ctrl+V also matches when Shift or Alt is held with Ctrl.
            if (Keys.Control == (Keys.Control & e.Modifiers) && Keys.V == e.KeyCode)
            {
                PasteReturn();
            }
        }

        /// <summary>
        /// 確定戻り値グリッドのコンテキストメニューが必要な時の処理。
        /// </summary>
        private void CellContextMenuStripNeededGridReturn(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // The menu is offered only for data rows, not the header row at index -1, and not
            // while a cell is being edited.
            if (0 <= e.RowIndex && !m_gridReturn.IsCurrentCellInEditMode)
            {
                e.ContextMenuStrip = m_menuReturn;
            }
        }

        private void OpeningMenuReturn(object sender, CancelEventArgs e)
        {
        }

        private void ClickMenuEditReturn(object sender, EventArgs e)
        {
            m_gridAssistReturn.Edit();
        }

        private void ClickMenuCopyReturn(object sender, EventArgs e)
        {
            m_gridAssistReturn.Copy();
        }

        private void ClickMenuPasteReturn(object sender, EventArgs e)
        {
            PasteReturn();
        }

        /// <summary>
        /// 確定戻り値グリッドに貼り付ける。
        /// </summary>
        private void PasteReturn()
        {
            // A new DataHelper is needed because PasteCellReturn parses with m_dataHelper and
            // SetCellReturn derives the display type with it.
            if (null != m_dataHelper)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            m_dataHelper = new DataHelper();

            // Paste calls back into PasteCellReturn through the handler registered in
            // InitializeGridReturn.
            m_gridAssistReturn.Paste();
            m_gridReturn.Invalidate();

            DoFlushData();
            DoUpdateSQL();
        }

        /// <summary>
        /// 確定戻り値グリッドのセルに貼り付ける。
        /// </summary>
        private void PasteCellReturn(PasteCellEventArgs e)
        {
            // Pastes over non-editable cells are reported as successful and ignored.
            if (!IsEnabledCellReturn(e.ColumnIndex, e.Row))
            {
                e.Result = true;
                return;
            }

            bool result = true;
            object value = e.Value;

            if (m_columnReturnData.Index == e.ColumnIndex)
            {
                Data.Data data;
                DataSet parseErrorSet;
                // The pasted value is parsed into Data first; a parse failure shows the parse
                // errors and skips the second check and its message.
                if (!m_dataHelper.TryParse(e.Value, out data, out parseErrorSet))
                {
                    MessageHelper.ShowError(this, parseErrorSet, string.Empty);
                    result = false;
                }
                else
                {
                    value = data;
                }
            }

            if (result)
            {
                result = SetCellReturn(e.ColumnIndex, e.Row, value, true);
                if (!result)
                {
                    // The error note names the column header and the original pasted value, not
                    // the parsed one.
                    string errorNote = MessageHelper.MakeErrorNote(new object[] { m_gridReturn.Columns[e.ColumnIndex].HeaderText, e.Value });
                    using (DataSet errorSet = MessageHelper.MakeErrorSet(21764ul, 0ul, new object[] { 0, string.Empty, errorNote }))
                    {
                        MessageHelper.ShowError(this, errorSet, string.Empty);
                    }
                }
            }

            // Reports to the assist object whether this cell accepted the paste.
            e.Result = result;
        }

        private void ClickMenuClearReturn(object sender, EventArgs e)
        {
            ClearReturn();
        }

        /// <summary>
        /// 確定戻り値グリッドの選択セルをクリアする。
        /// </summary>
        private void ClearReturn()
        {
            // Passes false, unlike DeleteRowReturn, which passes true to the same Clear call.
            m_gridAssistReturn.Clear(false);
            m_gridReturn.Invalidate();

            DoFlushData();
            DoUpdateSQL();
        }

        /// <summary>
        /// 確定戻り値グリッドのセルをクリアする。
        /// </summary>
        private void ClearCellReturn(ClearCellEventArgs e)
        {
            bool result = true;
            if (m_columnReturnData.Index == e.ColumnIndex)
            {
                // Only the data column is cleared, without checking; its type is derived with
                // whatever DataHelper the last load, paste or validation created.
                result = SetCellReturn(e.ColumnIndex, e.Row, Data.Data.Empty, false);
            }
            e.Result = result;
        }

        private void ClickMenuDeleteReturn(object sender, EventArgs e)
        {
            DeleteRowReturn();
        }

        /// <summary>
        /// 確定戻り値グリッドの行を削除する。
        /// </summary>
        private void DeleteRowReturn()
        {
            // When IsDeleteMessage returns false, nothing is deleted and no confirmation is shown.
            if (!m_gridAssistReturn.IsDeleteMessage())
            {
                return;
            }

            string message = Messages.Common_ConfirmDeleteRow;
            // Button2, Cancel, is the default, so pressing Enter does not delete.
            DialogResult dialogResult = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
            if (DialogResult.OK == dialogResult)
            {
                m_gridAssistReturn.Clear(true);
                m_gridReturn.Invalidate();

                DoFlushData();
                DoUpdateSQL();
            }
        }

        /// <summary>
        /// 確定戻り値グリッドの行をクリアする。
        /// </summary>
        private bool ClearRowReturn(DataRow row)
        {
            // The row is not removed, only emptied, so the table keeps its single row and the
            // grid's RowCount stays valid.
            return SetCellReturn(m_columnReturnData.Index, row, Data.Data.Empty, false);
        }
    }
}
