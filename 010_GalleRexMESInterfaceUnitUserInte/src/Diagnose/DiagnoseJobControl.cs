/*
 * Drives a three-tab job diagnosis page: an action log list, a fail log list, and a debug tab that
 * shows and changes five test-set switches for one chosen job. Each tab reads through the
 * business-layer interface in an AsyncProcessControl loop. The returned DataSet goes into
 * m_dataSet and is copied into a private DataTable, which a virtual-mode grid reads cell by cell
 * through CellValueNeeded. On the debug tab, ticked switches become a one-row TEST_SETTING DataSet
 * that is sent and then re-read. Both log lists can be exported to CSV through a save dialog and a
 * progress form, and the fail log is written in chunks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using System.Linq;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using System.IO;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// ジョブ制御画面
    /// </summary>
    public partial class DiagnoseJobControl : DiagnosePage
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DiagnoseJobControl() 
            : base()
        {
            // InitializeComponent must run first, because Initialize sets data property names, row
            // counts and handlers on the controls it creates.
            InitializeComponent();

            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            // Both the accept button and the cancel button point at Close, so keyboard confirm and
            // cancel both go through ClickCloseButton.
            this.AcceptButton = this.m_closeButton;
            this.CancelButton = this.m_closeButton;

            //ActionLogListDataGridView
            this.m_actionLogListDataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.m_actionLogListDataGridView.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            //ActionLogListDataGridView
            this.m_columnDiagnoseJobOrder.DataPropertyName = "ODR";
            // In virtual mode these names do no binding of their own. The CellValueNeeded handlers
            // use each name as a column name in m_tableLogList, so every name here must match a
            // column added below.
            this.m_columnDiagnoseJobWarning.DataPropertyName = "WARNING";
            this.m_columnDiagnoseJobActionTime.DataPropertyName = "DATETIME";
            this.m_columnDiagnoseJobJobName.DataPropertyName = "JB_NM";
            this.m_columnDiagnoseJobContent.DataPropertyName = "STATUS";
            this.m_columnDiagnoseJobComment.DataPropertyName = "CMMNT";
            this.m_columnDiagnoseJobDetailLogButton.DataPropertyName = "UI_DETAIL_LOG_BUTTON";

            // ActionLogListに表示するデータを作成
            this.m_tableLogList = new DataTable();
            // ODR holds the 1-based display position and ROW holds the source DataRow from
            // EVENT_LOG, which is DBNull for blank filler rows. The remaining columns hold
            // formatted display values. EraseDataLog and SetViewEventLog write rows through
            // ItemArray in exactly this column order.
            this.m_tableLogList.Columns.Add("ODR", typeof(UInt16));
            this.m_tableLogList.Columns.Add("ROW", typeof(DataRow));
            this.m_tableLogList.Columns.Add("WARNING", typeof(Icon));
            this.m_tableLogList.Columns.Add("DATETIME", typeof(String));
            this.m_tableLogList.Columns.Add("JB_NM", typeof(String));
            this.m_tableLogList.Columns.Add("STATUS", typeof(String));
            this.m_tableLogList.Columns.Add("CMMNT", typeof(String));
            this.m_tableLogList.Columns.Add("UI_DETAIL_LOG_BUTTON", typeof(String));

            // ActionLogListのビューハンドラを作成
            this.m_viewLogList = new DataView(this.m_tableLogList);

            //GridDebugの列ヘッダタイトル設定
            this.m_debugDataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            // The debug grid's row headers carry the five switch names set in LoadResource, and
            // they are left aligned, unlike the centred headers of the log grids.
            this.m_debugDataGridView.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            //GridDebugセルのデータバインディング設定
            this.m_columnDiagnoseJobControlNowSetting.DataPropertyName = "UI_NOW_SET";
            // These three names are the grid's lookup keys and, in this order, columns 0, 1 and 2
            // of m_tableDebugList. GetCurrentTestSetting indexes table rows by grid column Index,
            // which only works while the two orders agree.
            this.m_columnDiagnoseJobControlChangeFlag.DataPropertyName = "UI_CHANGE_FLG";
            this.m_columnDiagnoseJobControlChangedSetting.DataPropertyName = "UI_CHANGED_SET";

            // GridDebugに表示するデータを作成
            this.m_tableDebugList = new DataTable();
            // UI_CHANGE_FLG is the tick box. The two string columns hold display labels, not
            // codes, and are turned back into codes by reverse lookup in the value lists.
            this.m_tableDebugList.Columns.Add("UI_NOW_SET", typeof(String));
            this.m_tableDebugList.Columns.Add("UI_CHANGE_FLG", typeof(Boolean));
            this.m_tableDebugList.Columns.Add("UI_CHANGED_SET", typeof(String));

            // GridDebugのビューハンドラを作成
            this.m_viewDebugList = new DataView(this.m_tableDebugList);
            // The grid needs its five rows now, because LoadResource writes header text into
            // Rows[0] to Rows[4] before any data is read. The DataTable behind the grid stays
            // empty until EraseDataDebug fills it.
            this.m_debugDataGridView.RowCount = 5;
            // Mono raises no CurrentCellDirtyStateChanged for a tick: the tick's click commits it there.
            this.m_debugDataGridView.CellContentClick += this.CurrentCellDirtyStateChangedDebugDataGridView;

            //FailLogListDataGridView
            this.m_actionLogListDataGridViewFail.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.m_actionLogListDataGridViewFail.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            //FailLogListDataGridView
            this.m_columnDiagnoseJobOrderFail.DataPropertyName = "ODR";
            // Same rule as the action log grid: each name must match a column of
            // m_tableFailLogList.
            this.m_columnDiagnoseJobActionTimeFail.DataPropertyName = "DATETIME";
            this.m_columnDiagnoseJobJobNameFail.DataPropertyName = "JB_NM";
            this.m_columnDiagnoseJobActionNoFail.DataPropertyName = "ACT_NO";
            this.m_columnDiagnoseJobDetailTypeFail.DataPropertyName = "DETAIL_TYPE";
            this.m_columnDiagnoseJobTargetServerFail.DataPropertyName = "SRV_NM";
            this.m_columnDiagnoseJobAccessTableProcedureFail.DataPropertyName = "TBL_PRC_NM";
            this.m_columnDiagnoseJobDetailLogButtonFail.DataPropertyName = "UI_DETAIL_LOG_BUTTON";

            // FailLogListに表示するデータを作成
            this.m_tableFailLogList = new DataTable();
            // The fail list numbers its positions in UInt32, while the action log uses UInt16.
            // ACT_NO is kept as text here and is parsed again on export.
            this.m_tableFailLogList.Columns.Add("ODR", typeof(UInt32));
            this.m_tableFailLogList.Columns.Add("ROW", typeof(DataRow));
            this.m_tableFailLogList.Columns.Add("DATETIME", typeof(String));
            this.m_tableFailLogList.Columns.Add("JB_NM", typeof(String));
            this.m_tableFailLogList.Columns.Add("ACT_NO", typeof(String));
            this.m_tableFailLogList.Columns.Add("DETAIL_TYPE", typeof(String));
            this.m_tableFailLogList.Columns.Add("SRV_NM", typeof(String));
            this.m_tableFailLogList.Columns.Add("TBL_PRC_NM", typeof(String));
            this.m_tableFailLogList.Columns.Add("UI_DETAIL_LOG_BUTTON", typeof(String));

            // FailLogListのビューハンドラを作成
            this.m_viewFailLogList = new DataView(this.m_tableFailLogList);

            #region ValueStringリストの作成
            // 行ログ出力指示
            this.m_actionLogList = new SortedList<UInt16, String>();
            // Every switch uses the same three codes: 0 and 1 are the stored settings, and
            // UInt16.MaxValue means no change. GetChangedSetting returns MaxValue for an unticked
            // row, so that key must be present in each list.
            this.m_actionLogList.Add(0, Properties.Resources.DiagnoseJobControl_m_actionLogList_NotUse);
            this.m_actionLogList.Add(1, Properties.Resources.DiagnoseJobControl_m_actionLogList_Use);
            this.m_actionLogList.Add(UInt16.MaxValue, Properties.Resources.DiagnoseJobControl_m_actionLogList_NoChange);

            // 詳細ログ出力指示
            this.m_detailLogList = new SortedList<UInt16, String>();
            this.m_detailLogList.Add(0, Properties.Resources.DiagnoseJobControl_m_detailLogList_NotUse);
            this.m_detailLogList.Add(1, Properties.Resources.DiagnoseJobControl_m_detailLogList_Use);
            this.m_detailLogList.Add(UInt16.MaxValue, Properties.Resources.DiagnoseJobControl_m_detailLogList_NoChange);

            // I/F機器デバイス出力停止
            this.m_inhibitOutputDeviceList = new SortedList<UInt16, String>();
            this.m_inhibitOutputDeviceList.Add(0, Properties.Resources.DiagnoseJobControl_m_inhibitOutputDeviceList_NotUse);
            this.m_inhibitOutputDeviceList.Add(1, Properties.Resources.DiagnoseJobControl_m_inhibitOutputDeviceList_Use);
            this.m_inhibitOutputDeviceList.Add(UInt16.MaxValue, Properties.Resources.DiagnoseJobControl_m_inhibitOutputDeviceList_NoChange);

            // DB出力停止
            this.m_inhibitOutputDBList = new SortedList<UInt16, String>();
            this.m_inhibitOutputDBList.Add(0, Properties.Resources.DiagnoseJobControl_m_inhibitOutputDBList_NotUse);
            this.m_inhibitOutputDBList.Add(1, Properties.Resources.DiagnoseJobControl_m_inhibitOutputDBList_Use);
            this.m_inhibitOutputDBList.Add(UInt16.MaxValue, Properties.Resources.DiagnoseJobControl_m_inhibitOutputDBList_NoChange);

            // ジョブ枝番停止
            this.m_inhibitJobList = new SortedList<UInt16, String>();
            this.m_inhibitJobList.Add(0, Properties.Resources.DiagnoseJobControl_m_inhibitJobList_NotUse);
            this.m_inhibitJobList.Add(1, Properties.Resources.DiagnoseJobControl_m_inhibitJobList_Use);
            this.m_inhibitJobList.Add(UInt16.MaxValue, Properties.Resources.DiagnoseJobControl_m_inhibitJobList_NoChange);

            // テーブル項目名:UI値一覧
            this.m_valueStringListMap = new Dictionary<int, SortedList<UInt16, String>>();
            // The key is the debug grid row index. Row i uses value list i here and TEST_SETTING
            // column i from m_blColumnNameList, so all three tables, and the row header order in
            // LoadResource, must keep the same order.
            this.m_valueStringListMap.Add(0, this.m_actionLogList);
            this.m_valueStringListMap.Add(1, this.m_detailLogList);
            this.m_valueStringListMap.Add(2, this.m_inhibitOutputDeviceList);
            this.m_valueStringListMap.Add(3, this.m_inhibitOutputDBList);
            this.m_valueStringListMap.Add(4, this.m_inhibitJobList);

            // DB項目列名一覧
            this.m_blColumnNameList = new Dictionary<int, String>();
            // These are TEST_SETTING column names. SetTestSetting reads them and
            // GetCurrentTestSetting writes them, both using the row index as the key.
            this.m_blColumnNameList.Add(0, "OUTPUT_RUNNING_LOG");
            this.m_blColumnNameList.Add(1, "OUTPUT_DETAIL_LOG");
            this.m_blColumnNameList.Add(2, "INHIBIT_OUTPUT_DEVICE");
            this.m_blColumnNameList.Add(3, "INHIBIT_OUTPUT_DB");
            this.m_blColumnNameList.Add(4, "INHIBIT_JOB");
            #endregion ValueStringリストの作成

            // The action log tab is shown first, so the page and the deselect tracker both start
            // on it. SelectingJobTab compares m_deselectingTab against the debug tab to decide
            // whether to ask about unsent ticks.
            this.m_currentPage = DiagnoseCommon.DiagnoseJobTab.Log;
            this.m_deselectingTab = this.m_acionLog;

            // No job is remembered yet, so the first debug read selects whatever the combo lookup
            // finds for this name, and -1 if it finds nothing.
            this.m_lastTargetJobName = DiagnoseCommon.TargetJobName.Nothing;

            // Both count combos get their two choices before their values are copied into
            // m_jobLogMax and m_failLogMax. CreateDataLog and CreateDataFailLog use those fields
            // as row counts.
            this.SetComboListNum(this.m_comboLogListNum);
            this.SetComboListNum(this.m_comboLogListNumFail);
            this.SetJobLogListNum();
            this.SetJobFailLogListNum();

            // An empty FilePath makes GetCreateFilePath show the save dialog.
            this.FilePath = string.Empty;
        }

        #region 各制御間の取り決め
        /// <summary>
        /// リソースの読込を行います。
        /// </summary>
        public override void LoadResource()
        {
            // 文言表記のみ先に変更
            System.Resources.ResourceManager resources = Properties.Resources.ResourceManager;
            // The generic resource load runs first, and the lines below then set the texts that
            // need specific resource keys: the top-left header cell, the five debug row headers,
            // and the performance title and button.
            ResourceHelper.LoadResource(resources, this);

            //ログ表示
            this.m_actionLogListDataGridView.TopLeftHeaderCell.Value = Properties.Resources.DiagnoseJobControl_m_actionLogListDataGridView_TopLeft;

            // デバッグ表示
            this.m_debugDataGridView.Rows[0].HeaderCell.Value = Properties.Resources.DiagnoseJobControl_m_debugDataGridView_ActionLog;
            this.m_debugDataGridView.Rows[1].HeaderCell.Value = Properties.Resources.DiagnoseJobControl_m_debugDataGridView_DetailLog;
            this.m_debugDataGridView.Rows[2].HeaderCell.Value = Properties.Resources.DiagnoseJobControl_m_debugDataGridView_OutputDataStopDeviceMemory;
            this.m_debugDataGridView.Rows[3].HeaderCell.Value = Properties.Resources.DiagnoseJobControl_m_debugDataGridView_OutputDataStopDB;
            this.m_debugDataGridView.Rows[4].HeaderCell.Value = Properties.Resources.DiagnoseJobControl_m_debugDataGridView_StartingStop;

            this.m_performanceStateTitle.Text = Properties.Resources.DiagnoseJobControl_m_performanceStateTitle_Text_1st;
            this.m_performanceStateTitleButton.Text = Properties.Resources.DiagnoseJobControl_m_performanceStateTitleButton_Text_1st;
        }

        /// <summary>
        /// DataGridViewのセル情報の要求時に行うコールバックハンドラ。
        /// </summary>
        private void CellValueNeededActionLogListDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            // The grid is virtual and asks for each visible cell here. The value is taken from the
            // view row by the column's DataPropertyName. Row indexes at or past the view count
            // leave e.Value unset, so those cells stay blank.
            if (e.RowIndex < this.m_viewLogList.Count)
            {
                DataRowView row = this.m_viewLogList[e.RowIndex];
                DataRow blRow = row.Row;
                e.Value = blRow[this.m_actionLogListDataGridView.Columns[e.ColumnIndex].DataPropertyName];
            }
        }

        /// <summary>
        /// DataGridViewのセル情報の要求時に行うコールバックハンドラ。
        /// </summary>
        private void CellValueNeededActionFailLogListDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            // Same lookup as the action log handler, against the fail log view and grid.
            if (e.RowIndex < this.m_viewFailLogList.Count)
            {
                DataRowView row = this.m_viewFailLogList[e.RowIndex];
                DataRow blRow = row.Row;
                e.Value = blRow[this.m_actionLogListDataGridViewFail.Columns[e.ColumnIndex].DataPropertyName];
            }
        }

        /// <summary>
        /// DataGridViewのセル情報の要求時に行うコールバックハンドラ。
        /// </summary>
        private void CellValueNeededGridDebug(object sender, DataGridViewCellValueEventArgs e)
        {
            // There is no bounds check here. This handler relies on m_tableDebugList holding a row
            // for each of the five grid rows, which EraseDataDebug provides.
            DataRowView row = this.m_viewDebugList[e.RowIndex];
            DataRow blRow = row.Row;
            e.Value = blRow[this.m_debugDataGridView.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// セルの値を設定する時に行うコールバックハンドラ。
        /// </summary>
        private void CellValuePushedGridDebug(object sender, DataGridViewCellValueEventArgs e)
        {
            // The grid pushes edits here instead of storing them. For the tick column this writes
            // UI_CHANGE_FLG into the table, and CellValueChangedDebugDataGridView and
            // ChangeButtonEnable both read it from there.
            DataRowView row = this.m_viewDebugList[e.RowIndex];
            DataRow blRow = row.Row;
            blRow[this.m_debugDataGridView.Columns[e.ColumnIndex].DataPropertyName] = e.Value;
            // Repaint so that the cells pull fresh values, then recompute the Change button from
            // the updated ticks.
            this.m_debugDataGridView.Invalidate();

            // 変更ボタンの有効無効再設定
            this.ChangeButtonEnable();
        }
        #endregion 各制御間の取り決め

        #region 各画面の初期表示を行う処理群
        /// <summary>
        /// 表示領域の表示・非表示が可能になるタイミングで呼び出されます。
        /// </summary>
        /// <param name="pageData">ページに渡されたデータ格納領域のディクショナリ</param>
        public override void EnterPage(PageData pageData)
        {
            // m_currentPage picks which reader runs. Tab changes and refresh buttons set it before
            // asking for a load, so the matching list is the one that is rebuilt.
            if (this.m_currentPage == DiagnoseCommon.DiagnoseJobTab.Log)
            {
                this.DataToViewLog();
            }
            else if (DiagnoseCommon.DiagnoseJobTab.Debug == this.m_currentPage)
            {
                this.DataToViewDebug();
            }
            else if (DiagnoseCommon.DiagnoseJobTab.Fail == this.m_currentPage)
            {
                this.DataToViewFailLog();
            }
        }

        /// <summary>
        /// ActionLog出力記録状態の複数行の表示領域を作成し、初期化する
        /// </summary>
        private void CreateDataLog()
        {
            // 524288 is the All choice from SetComboListNum. In that mode the row count follows
            // EVENT_LOG but never drops below 256: 300 source rows give 300 display rows, and 100
            // give 256. In the 256 mode, or when EVENT_LOG is absent, m_jobLogMax keeps the value
            // SetJobLogListNum took from the combo.
            if (524288 == (int)this.m_comboLogListNum.SelectedValue)
            {
                DataTable blTable = this.m_dataSet.Tables["EVENT_LOG"];
                if (null != blTable)
                {
                    this.m_jobLogMax = blTable.Rows.Count;
                    if (256 > this.m_jobLogMax)
                    {
                        this.m_jobLogMax = 256;
                    }
                }
            }

            // Rows start with only ODR set (1, 2, 3 and so on). EraseDataLog fills the remaining
            // cells right after.
            for (int i = 0; i < this.m_jobLogMax; i++)
            {
                UInt16 odr = (UInt16)(i + 1);
                this.m_tableLogList.Rows.Add(new object[] { odr });
            }

            SetDataGridViewRowCount(this.m_actionLogListDataGridView, this.m_tableLogList);
        }

        /// <summary>
        /// FailLog出力記録状態の複数行の表示領域を作成し、初期化する
        /// </summary>
        private void CreateDataFailLog()
        {
            // Same sizing rule as CreateDataLog, applied to FAIL_LOG and m_failLogMax.
            if (524288 == (int)this.m_comboLogListNumFail.SelectedValue)
            {
                DataTable blTable = this.m_dataSet.Tables["FAIL_LOG"];
                if (null != blTable)
                {
                    this.m_failLogMax = blTable.Rows.Count;
                    if (256 > this.m_failLogMax)
                    {
                        this.m_failLogMax = 256;
                    }
                }
            }

            for (int i = 0; i < this.m_failLogMax; i++)
            {
                UInt32 odr = (UInt32)(i + 1);
                this.m_tableFailLogList.Rows.Add(new object[] { odr });
            }

            SetDataGridViewRowCount(this.m_actionLogListDataGridViewFail, this.m_tableFailLogList);
        }

        /// <summary>
        /// デバッグ状態の複数行の表示領域を作成し、初期化する
        /// </summary>
        private void CreateDataDebug()
        {
            // The debug grid always has five rows, one per switch. The empty object array leaves
            // every cell at its default until EraseDataDebug writes the default labels.
            for (int i = 0; i < 5; i++)
            {
                this.m_tableDebugList.Rows.Add(new object[] { });
            }

            this.m_debugDataGridView.RowCount = this.m_tableDebugList.Rows.Count;
        }

        /// <summary>
        /// ActionLog出力記録状態を初期化する
        /// </summary>
        private void EraseDataLog()
        {
            // Clearing and recreating keeps the table length equal to the current m_jobLogMax,
            // even after the count combo changes. A DBNull ROW is how the detail click and the CSV
            // export recognise a blank filler row.
            this.m_tableLogList.Rows.Clear();

            this.CreateDataLog();

            // This loop rewrites every display row. Afterwards the ODR values run from 1 to
            // m_jobLogMax, ROW and WARNING are DBNull, and the five text cells are empty.
            for (int i = 0; i < this.m_jobLogMax; i++)
            {
                UInt16 odr = (UInt16)(i + 1);

                DataRow blRow = this.m_tableLogList.Rows[i];
                blRow.ItemArray = new object[] { odr, DBNull.Value, DBNull.Value, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty };
            }

            return;
        }

        /// <summary>
        /// FailLog出力記録状態を初期化する
        /// </summary>
        private void EraseDataFailLog()
        {
            // Fail log version of EraseDataLog. Nine values are written to match the nine columns
            // of m_tableFailLogList, with ROW left as DBNull.
            this.m_tableFailLogList.Rows.Clear();

            this.CreateDataFailLog();

            for (int i = 0; i < this.m_failLogMax; i++)
            {
                UInt32 odr = (UInt32)(i + 1);

                DataRow blRow = this.m_tableFailLogList.Rows[i];
                blRow.ItemArray = new object[] { odr, DBNull.Value, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty };
            }

            return;
        }

        /// <summary>
        /// デバッグ状態を初期化する
        /// </summary>
        private void EraseDataDebug()
        {
            // Resets all five switch rows to the default labels with no tick. This is also the
            // state shown when no job is selected.
            this.m_tableDebugList.Rows.Clear();

            this.CreateDataDebug();

            String nowDefString = Properties.Resources.DiagnoseJobControl_m_columnDiagnoseJobControlNowSetting_Default;
            String chgDefString = Properties.Resources.DiagnoseJobControl_m_columnDiagnoseJobControlChangedSetting_Default;

            for (int i = 0; i < 5; i++)
            {
                DataRow blRow = this.m_tableDebugList.Rows[i];
                blRow.ItemArray = new object[]
                {
                    nowDefString,
                    false,
                    chgDefString
                };
            }

            return;
        }

        /// <summary>
        /// DataSetからActionLog出力記録状態にデータを反映する
        /// </summary>
        private void DataToViewLog()
        {
            // 診断情報読出しから表示する
            this.GetJobDiagnosisLog();

            return;
        }

        /// <summary>
        /// DataSetからFailLog出力記録状態にデータを反映する
        /// </summary>
        private void DataToViewFailLog()
        {
            // 診断情報読出しから表示する
            this.GetJobDiagnosisFailLog();

            return;
        }

        /// <summary>
        /// 解析情報を警告アイコンに変換する
        /// </summary>
        /// <param name="blRow">解析情報</param>
        /// <returns>警告アイコン、解析情報が取得できなかった場合は、名称なし</returns>
        private object SetWarning(DataRow blRow)
        {
            // The WARNING cell starts as DBNull, so rows without a STATUS show no icon.
            object warningValue = System.DBNull.Value;

            if (blRow.IsNull("STATUS"))
            {
                return warningValue;
            }

            // Both fields are read as UInt16, and the status map is checked first. The result map
            // is consulted only when the status map yields null. A status missing from the map
            // leaves warningValue as DBNull rather than null, so the result map is not consulted
            // in that case.
            UInt16 status = (UInt16)blRow.Field<UInt16>("STATUS");
            UInt16 result = (UInt16)blRow.Field<UInt16>("RESULT");

            if (DiagnoseCommon.EventLogStatus2Warning.ContainsKey(status))
            {
                warningValue = DiagnoseCommon.EventLogStatus2Warning[status];
            }

            if (null == warningValue)
            {
                warningValue = DiagnoseCommon.EventLogResult2Warning[result];
            }

            return warningValue;
        }

        /// <summary>
        /// 解析情報を状態に変換する
        /// </summary>
        /// <param name="blRow">解析情報</param>
        /// <returns>表示用のステータス文言定義、解析情報が取得できなかった場合は、名称なし</returns>
        private String SetStatus(DataRow blRow)
        {
            String statusValue = String.Empty;

            if (blRow.IsNull("STATUS"))
            {
                return statusValue;
            }

            UInt16 status = (UInt16)blRow.Field<UInt16>("STATUS");
            UInt16 result = (UInt16)blRow.Field<UInt16>("RESULT");

            // Status text comes only from statuses the map knows; any other status gives empty
            // text. Status 0 together with result 2 replaces the mapped text with the job-inhibit
            // text.
            if (DiagnoseCommon.EventLogStatus2Resource.ContainsKey(status))
            {
                statusValue = DiagnoseCommon.EventLogStatus2Resource[status];

                if (0 == status)
                {
                    if (2 == result)
                    {
                        statusValue = Properties.Resources.DiagnoseJobControl_EventStatus_JobInhibit;
                    }
                }
            }

            return statusValue;
        }

        /// <summary>
        /// 解析情報をコメントに変換する
        /// </summary>
        /// <param name="blRow">解析情報</param>
        /// <returns>コメント、解析情報が取得できなかった場合は、名称なし</returns>
        private String SetComment(DataRow blRow)
        {
            // A DBNull comment becomes empty text, so the CMMNT display column always holds a
            // string.
            String commentValue = String.Empty;

            if (blRow.IsNull("CMMNT"))
            {
                return commentValue;
            }

            String cmmnt = (String)blRow.Field<String>("CMMNT");
            commentValue = cmmnt;

            return commentValue;
        }

        /// <summary>
        /// 詳細タイプを表示用文字列に変換する
        /// </summary>
        /// <param name="blRow">解析情報</param>
        /// <returns>表示用文字列、解析情報が取得できない、もしくは未対応だった場合は、名称なし</returns>
        private String MakeDetailType(DataRow blRow)
        {
            String detailTypeValue = String.Empty;

            if (blRow.IsNull("DETAIL_TYPE"))
            {
                return detailTypeValue;
            }

            // Detail types missing from the map give empty text instead of failing.
            UInt16 detailType = (UInt16)blRow.Field<UInt16>("DETAIL_TYPE");

            if (DiagnoseCommon.FailLogDetailType2Resource.ContainsKey(detailType))
            {
                detailTypeValue = DiagnoseCommon.FailLogDetailType2Resource[detailType];
            }

            return detailTypeValue;
        }

        /// <summary>
        /// 詳細ID→詳細ボタンへの変換を行う
        /// </summary>
        /// <remarks>上記であるが、詳細IDが未登録の場合は、押されられないようにする</remarks>
        /// <param name="blRow">解析情報</param>
        /// <returns>表示用文字列、解析情報が取得できない、もしくは未対応だった場合は、名称なし</returns>
        private String MakeDetailLogButton(DataRow blRow)
        {
            //ボタンの表示名
            String detailLogButtonValue = String.Empty;

            // The button cell shows its value as the caption: empty for a missing or zero
            // DETAIL_LOG_ID, and the resource caption otherwise. Both click handlers repeat the
            // zero check before opening a dialog.
            if (blRow.IsNull("DETAIL_LOG_ID"))
            {
                return detailLogButtonValue;
            }

            // DETAIL_LOG_ID is read as int, unlike the UInt16 status fields.
            int detailLogID = (int)blRow.Field<int>("DETAIL_LOG_ID");

            //DETAIL_LOG_ID = 0(未登録)は、押されられないようにする
            if (detailLogID != 0)
            {
                detailLogButtonValue = Properties.Resources.DiagnoseJobControl_m_columnDiagnoseJobDetailLogButton_CellValue;
            }

            return detailLogButtonValue;
        }

        /// <summary>
        /// 詳細ID→詳細ボタンへの変換するかどうか
        /// </summary>
        /// <param name="blRow">解析情報</param>
        /// <param name="index">行</param>
        private void SetDetailLogEnable(DataRow blRow, int index)
        {
            // index is the display row, which SetViewEventLog passes as its loop counter. A zero
            // ID makes that grid row read-only. Only the action log grid gets this treatment; fail
            // log rows are left as they are.
            int logID = (int)blRow.Field<int>("DETAIL_LOG_ID");

            if (logID == 0)
            {
                this.m_actionLogListDataGridView.Rows[index].ReadOnly = true; //0 ⇒ 無効
            }
            else
            {
                this.m_actionLogListDataGridView.Rows[index].ReadOnly = false;
            }
        }

        /// <summary>
        /// DataSetから履歴に記録すべき制御状態（詳細ログ）にデータを反映する
        /// </summary>
        private void DataToViewDebug()
        {
            // 診断情報読出しから表示する
            this.GetJobDiagnosisDebug();

            return;
        }

        /// <summary>
        /// テストセットの制御状況を見て表示列を切り替える
        /// </summary>
        private void SetTestSetting(int targetJobIndex)
        {
            // 機器番号指定がない場合
            if (-1 == targetJobIndex)
            {
                // -1 is the no-job index from GetLastTargetJob. The grid is disabled and reset to
                // defaults, so no switch can be ticked.
                this.m_debugDataGridView.Enabled = false;
                this.EraseDataDebug();
            }
            else
            {
                this.m_debugDataGridView.Enabled = true;
                // targetJobIndex is a row index into TEST_SETTING, which is the same value the job
                // combo carries as its SelectedValue.
                DataTable tbl = this.m_dataSet.Tables["TEST_SETTING"];

                DataRow settingRow = tbl.Rows[targetJobIndex];

                // 現状の設定状況を表示する行を作成
                for (int i = 0, MAX = this.m_tableDebugList.Rows.Count; i < MAX; i++)
                {
                    // For each switch row i, this reads the current code from column
                    // m_blColumnNameList[i] and turns it into a label with value list i. It then
                    // recomputes the changed label from the row's existing tick. For example, a
                    // current code of 1 with a tick gives changed code 0 and the NotUse label;
                    // with no tick it gives UInt16.MaxValue and the NoChange label.
                    DataRow blRow = this.m_tableDebugList.Rows[i];
                    String blNmcolumnName = this.m_blColumnNameList[i];
                    UInt16 nowSettingValue = settingRow.Field<UInt16>(blNmcolumnName);
                    SortedList<UInt16, String> settingMap = this.m_valueStringListMap[i];
                    // The SortedList indexer throws for a missing key, so the TEST_SETTING switch
                    // columns must hold only codes found in the value list.
                    String nowSettingString = settingMap[nowSettingValue];

                    Boolean changeFlag = blRow.Field<Boolean>("UI_CHANGE_FLG");
                    UInt16 changedSettingValue = this.GetChangedSetting(nowSettingValue, changeFlag);
                    String chengedSettingString = settingMap[changedSettingValue];

                    blRow.ItemArray = new object[] { nowSettingString, changeFlag, chengedSettingString };
                }
            }

            // The grid is virtual, so it must be invalidated before it pulls the rewritten labels.
            this.m_debugDataGridView.Invalidate();
            return;
        }

        /// <summary>
        /// 変わったときの設定値を求める
        /// </summary>
        /// <param name="nowSettingValue">現在の設定値</param>
        /// <param name="changeFlag">チェックボックスの状態</param>
        /// <returns>テストセットに対して設定する値</returns>
        private UInt16 GetChangedSetting(UInt16 nowSettingValue, Boolean changeFlag)
        {
            // Worked cases: no tick gives UInt16.MaxValue, meaning no change. A tick on current
            // value 1 gives 0. A tick on 0, or on any other code, gives 1.
            UInt16 changedSettingValue = UInt16.MaxValue;
            if (changeFlag)
            {
                if (1 == nowSettingValue)
                {
                    changedSettingValue = 0;
                }
                else
                {
                    changedSettingValue = 1;
                }
            }
            return changedSettingValue;
        }

        /// <summary>
        /// 設定値チェックがついた状態とつかない状態を切り替えるときの制御
        /// </summary>
        private void CurrentCellDirtyStateChangedDebugDataGridView(object sender, EventArgs e)
        {
            // Committing as soon as the tick cell turns dirty sends the new value to
            // CellValuePushedGridDebug at once, rather than when the cell loses focus. The changed
            // label and the Change button therefore follow each click. m_editing then records that
            // unsent edits exist, and IsEditing reports this to the discard confirmations.
            if (this.m_debugDataGridView.IsCurrentCellDirty)
            {
                if (this.m_debugDataGridView.CurrentCellAddress.X == this.m_columnDiagnoseJobControlChangeFlag.Index)
                {
                    this.m_debugDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    this.m_editing = true;
                }
            }

            return;
        }

        /// <summary>
        /// 設定値チェックボックスが押された時の処理
        /// </summary>
        private void CellValueChangedDebugDataGridView(object sender, DataGridViewCellEventArgs e)
        {
            // Only changes in the tick column rebuild the changed label. The row index selects
            // both the table row and the value list for that switch.
            if (this.m_debugDataGridView.IsCurrentCellDirty)
            {
                if (this.m_columnDiagnoseJobControlChangeFlag.Index == e.ColumnIndex)
                {
                    DataRowView row = this.m_viewDebugList[e.RowIndex];
                    DataRow blRow = row.Row;

                    SortedList<UInt16, String> settingMap = this.m_valueStringListMap[e.RowIndex];
                    String chengedSettingString = (String)blRow["UI_NOW_SET"];
                    // The current code is recovered from the displayed label through IndexOfValue,
                    // so the labels within each value list must be distinct. With equal labels the
                    // first key would be taken. Example: UI_NOW_SET shows the Use label, giving
                    // key 1. A tick then yields 0, and UI_CHANGED_SET becomes the NotUse label.
                    Int32 nowSettingIndex = settingMap.IndexOfValue(chengedSettingString);
                    UInt16 nowSettingValue = settingMap.Keys[nowSettingIndex];

                    Boolean changeFlag = blRow.Field<Boolean>("UI_CHANGE_FLG");
                    UInt16 changedSettingValue = this.GetChangedSetting(nowSettingValue, changeFlag);
                    String chengedString = settingMap[changedSettingValue];

                    blRow["UI_CHANGED_SET"] = chengedString;
                    this.m_debugDataGridView.Invalidate();
                }
            }
            return;
        }
        #endregion 各画面の初期表示を行う処理群

        #region ロード時の取り決め
        /// <summary>
        /// 画面から履歴に記録すべき制御状態（履歴ログ）へデータをセットする
        /// </summary>
        /// <returns>Dataset</returns>
        private DataSet CreateDataSet()
        {
            // Clone copies the table layout without any rows. The returned set therefore has the
            // same TEST_SETTING columns as the last read, but only the single row built here.
            DataSet ds = this.m_dataSet.Clone();
            DataTable blTable = ds.Tables["TEST_SETTING"];
            blTable.Clear();
            DataRow blRow = blTable.NewRow();
            // The new row is filled through the ref parameter before it is added, so the table
            // holds exactly one row.
            this.GetCurrentTestSetting(ref blRow);
            blTable.Rows.Add(blRow);

            return ds;
        }

        /// <summary>
        /// 画面から履歴に記録すべき制御状態（履歴ログ）へデータをセットする
        /// </summary>
        /// <param name="blRow">登録修正内容格納ロー</param>
        private void GetCurrentTestSetting(ref DataRow blRow)
        {
            #region 履歴ログ
            // SelectedValue is the TEST_SETTING row index of the chosen job, or -1 when there is
            // none. With -1 every field of the new row is left unset.
            int targetJobIndex = (int)this.m_jobNameComboBox.SelectedValue;
            if (-1 != targetJobIndex)
            {
                DataRow jobNameRow = this.m_dataSet.Tables["TEST_SETTING"].Rows[targetJobIndex];
                UInt16 jobID = jobNameRow.Field<UInt16>("JB_ID");

                blRow.SetField<UInt16>("JB_ID", jobID);

                // 現状の設定状況を表示する行を作成
                for (int i = 0, MAX = this.m_tableDebugList.Rows.Count; i < MAX; i++)
                {
                    // The table is indexed by grid column Index, which works because the grid and
                    // the table list their three columns in the same order. A ticked row sends the
                    // code of its changed label, and an unticked row resends its current code, so
                    // every switch is written. Example: a current Use with a tick sends 0 for that
                    // column.
                    DataRow viewRow = this.m_tableDebugList.Rows[i];
                    bool changeFlag = (bool)viewRow[this.m_columnDiagnoseJobControlChangeFlag.Index];
                    String nowSettingString = (String)viewRow[this.m_columnDiagnoseJobControlNowSetting.Index];

                    if (changeFlag)
                    {
                        nowSettingString = (String)viewRow[this.m_columnDiagnoseJobControlChangedSetting.Index];
                    }

                    SortedList<UInt16, String> settingMap = this.m_valueStringListMap[i];
                    Int32 nowSettingIndex = settingMap.IndexOfValue(nowSettingString);
                    UInt16 nowSettingValue = settingMap.Keys[nowSettingIndex];

                    String blNmcolumnName = this.m_blColumnNameList[i];
                    blRow.SetField<UInt16>(blNmcolumnName, nowSettingValue);
                }
            }
            #endregion 履歴ログ
            return;
        }
        #endregion ロード時の取り決め

        #region 一覧表示
        /// <summary>
        /// ログの表示を行う
        /// </summary>
        private void SetViewEventLog()
        {
            int index;
            UInt16 odr;

            // EraseDataLog rebuilds the display rows to the current count before any entry is
            // copied in.
            this.EraseDataLog();

            DataTable blTable = this.m_dataSet.Tables["EVENT_LOG"];

            if (null != blTable)
            {
                int rowCount = blTable.Rows.Count;

                for (int i = 0; i < this.m_jobLogMax; i++)
                {
                    // Entries are shown newest first: display row i takes source row rowCount-1-i.
                    // With 3 source rows, display rows 0, 1 and 2 get source rows 2, 1 and 0, and
                    // the loop stops at i = 3. Later display rows stay blank. When there are more
                    // source rows than m_jobLogMax, the oldest ones are not shown.
                    index = rowCount - 1 - i;
                    if (0 > index)
                    {
                        break;
                    }

                    DataRow blRow = blTable.Rows[index];

                    DataRow viewRow = this.m_tableLogList.Rows[i];
                    odr = (UInt16)(i + 1);
                    // The source DataRow goes into ROW so that the detail click can read
                    // DETAIL_LOG_ID later. The other cells are formatted once here, not on each
                    // repaint.
                    viewRow.ItemArray = new object[] { odr, blRow, 
                                                       this.SetWarning(blRow), 
                                                       DiagnoseCommon.SetDateTime(blRow, "DATETIME"), 
                                                       blRow.Field<String>("JB_NM"), 
                                                       this.SetStatus(blRow), 
                                                       this.SetComment(blRow),
                                                       this.MakeDetailLogButton(blRow) 
                                                     };

                    this.SetDetailLogEnable(blRow, i);
                }
            }

            // Forces the virtual grid to fetch the new values.
            this.m_actionLogListDataGridView.Invalidate();

            return;
        }

        /// <summary>
        /// ログの表示を行う
        /// </summary>
        private void SetViewFailLog()
        {
            int index;
            UInt32 odr;

            this.EraseDataFailLog();

            DataTable blTable = this.m_dataSet.Tables["FAIL_LOG"];

            if (null != blTable)
            {
                int rowCount = blTable.Rows.Count;

                for (int i = 0; i < this.m_failLogMax; i++)
                {
                    // Same newest-first mapping as SetViewEventLog. ACT_NO is stored as its
                    // decimal text, and no per-row read-only setting is applied in this list.
                    index = rowCount - 1 - i;
                    if (0 > index)
                    {
                        break;
                    }

                    DataRow blRow = blTable.Rows[index];

                    DataRow viewRow = this.m_tableFailLogList.Rows[i];
                    odr = (UInt32)(i + 1);
                    viewRow.ItemArray = new object[] { odr, blRow,
                                                       DiagnoseCommon.SetDateTime(blRow, "DATETIME"),
                                                       blRow.Field<String>("JB_NM"),
                                                       blRow.Field<UInt16>("ACT_NO").ToString(),
                                                       this.MakeDetailType(blRow),
                                                       blRow.Field<String>("SRV_NM"),
                                                       blRow.Field<String>("TBL_PRC_NM"),
                                                       this.MakeDetailLogButton(blRow) 
                                                     };

                }
            }

            this.m_actionLogListDataGridViewFail.Invalidate();

            return;
        }

        /// <summary>
        /// テストセットの表示を行う
        /// </summary>
        private void SetViewDebug()
        {
            // 各データの表示を初期化する
            this.EraseDataDebug();

            // When TEST_SETTING is missing or empty, only the erased defaults are shown, and the
            // combo and the Change button are left untouched.
            DataTable blTable = this.m_dataSet.Tables["TEST_SETTING"];
            if ((null != blTable) && (0 < blTable.Rows.Count))
            {
                // The combo is refilled from TEST_SETTING on every read and then re-localised.
                DiagnoseCommon.SetSettingComboJob(this.m_jobNameComboBox, blTable);

                // 言語リソースの切り替え作業
                System.Resources.ResourceManager resources = Properties.Resources.ResourceManager;
                ResourceHelper.LoadResource(resources, this, this.m_jobNameComboBox);

                int lastTargetJobIndex; // 最後の送信時の機器
                String lastTargetJobName; // 最後の送信時の機器名所名
                // Reselects the job remembered by display name, so a refresh or a successful
                // change returns to the same job. When the name is not found, the index is -1 and
                // the remembered name is reset to Nothing.
                bool isJobExist = GetLastTargetJob(out lastTargetJobIndex, out lastTargetJobName);
                this.m_jobNameComboBox.SelectedValue = lastTargetJobIndex;
                if (!isJobExist)
                {
                    m_lastTargetJobName = lastTargetJobName;
                }
                // Shows the switches of the reselected job, or disables the grid for -1.
                this.SetTestSetting(lastTargetJobIndex);

                this.ChangeButtonEnable();
            }

            return;
        }
        #endregion 一覧表示

        #region タブ切替動作（ページ遷移）
        private void DeselectingJobTab(object sender, TabControlCancelEventArgs e)
        {
            // TabControl raises Deselecting for the tab being left before it raises Selecting for
            // the new tab. This handler therefore records which tab is being left, for
            // SelectingJobTab to check.
            this.m_deselectingTab = e.TabPage;
        }

        /// <summary>
        /// タブを選択する前に行う処理。
        /// 現状・履歴タブのイベントにのみ処理を行う
        /// </summary>
        private void SelectingJobTab(object sender, TabControlCancelEventArgs e)
        {
            // A confirmation is asked only when leaving the debug tab with unsent ticks. Choosing
            // Cancel keeps the user on the debug tab.
            if (this.m_deselectingTab == this.m_changeDebug)
            {
                Boolean changeFlg = this.IsEditing();
                if (changeFlg)
                {
                    String resourceString = Properties.Messages.DiagnoseJobControl_ConfirmDelete;
                    DialogResult dlgResult = MessageHelper.ShowConfirm(this, resourceString, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                    if (DialogResult.OK != dlgResult)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
            }
            Boolean siteEnable = true;

            // m_currentPage is set before LoadPageData, so any EnterPage call that follows reads
            // the tab being entered. A false result cancels the switch and leaves the old tab
            // selected.
            if (this.m_acionLog == e.TabPage)
            {
                this.m_currentPage = DiagnoseCommon.DiagnoseJobTab.Log;
                siteEnable = this.LoadPageData(this);
            }
            else if (this.m_changeDebug == e.TabPage)
            {
                this.m_currentPage = DiagnoseCommon.DiagnoseJobTab.Debug;
                siteEnable = this.LoadPageData(this);
            }
            else if (this.m_acionLogFail == e.TabPage)
            {
                this.m_currentPage = DiagnoseCommon.DiagnoseJobTab.Fail;
                siteEnable = this.LoadPageData(this);
            }

            if (!siteEnable)
            {
                e.Cancel = true;
                return;
            }

            // Leaving the debug tab forgets the remembered job, so re-entering it does not
            // reselect that job by name. This runs only after the new tab has loaded, so a failed
            // switch keeps the remembered job.
            if (this.m_deselectingTab == this.m_changeDebug)
            {
                m_lastTargetJobName = DiagnoseCommon.TargetJobName.Nothing;
            }

            // Any successful tab switch drops the unsent-edit flag. The debug ticks are rebuilt
            // from defaults on the next debug read.
            this.m_editing = false;
        }

        /// <summary>
        /// 設定値を変更したときに、
        /// 変更ボタンの出しかを切り替える
        /// </summary>
        private void ChangeButtonEnable()
        {
            // Change is enabled when at least one switch row is ticked, and disabled when none is.
            bool blFlag;
            Boolean blenableFlag = false;
            foreach (DataRow blRow in this.m_tableDebugList.Rows)
            {
                blFlag = (Boolean)blRow["UI_CHANGE_FLG"];
                if (blFlag)
                {
                    blenableFlag = true;
                    break;
                }
            }

            if (blenableFlag)
            {
                this.m_changeButton.Enabled = true;
            }
            else
            {
                this.m_changeButton.Enabled = false;
            }
        }

        /// <summary>
        /// 表示領域の表示・非表示が可能になるタイミングで呼び出されます。
        /// </summary>
        /// <param name="pageData">ページに渡されたデータ格納領域のディクショナリ</param>
        public override void LeavePage(PageData pageData)
        {
        }
        #endregion タブ切替動作（ページ遷移）

        #region ボタン押下動作-詳細ログ
        /// <summary>
        /// ログテーブルの詳細ログボタンを押下した時の動作
        /// </summary>
        private void CellContentClickActinLogListDataGridView(object sender, DataGridViewCellEventArgs e)
        {
            // Row index -1 is the header row, so header clicks are ignored. The detail ID comes
            // from the source row kept in ROW. Blank filler rows have a DBNull ROW, keep ID 0 and
            // return at once.
            if ((this.m_columnDiagnoseJobDetailLogButton.Index == e.ColumnIndex) && (0 <= e.RowIndex))
            {
                DataTable tbl = this.m_dataSet.Tables["EVENT_LOG"];

                if (null != tbl)
                {
                    int detailLogID = 0;
                    DataRow viewRow = this.m_tableLogList.Rows[e.RowIndex];
                    if (!viewRow.IsNull("ROW"))
                    {
                        DataRow blRow = viewRow.Field<DataRow>("ROW");
                        detailLogID = (int)blRow.Field<int>("DETAIL_LOG_ID");
                    }

                    //未登録は、押されないようにする
                    if (detailLogID == 0)
                    {
                        return;
                    }

                    // IsSuccessLoadData reflects the last page load, and no detail dialog is
                    // opened on top of a failed load.
                    if (!this.IsSuccessLoadData)
                    {
                        string strMessage = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DiagnoseJobControl_CannotShowDialog;
                        MessageHelper.ShowError(this, strMessage);
                        return;
                    }

                    // 通信復帰の有無で結果を判定する
                    using (DiagnoseDetailLogForm f = new DiagnoseDetailLogForm())
                    {
                        //自身の画面情報を次画面に渡す。
                        f.DetailLogID = detailLogID; //ボタンを押した場所の詳細IDを渡す
                        // The reconnection flag is passed in and read back after the modal dialog
                        // closes, so a reconnection made inside the dialog is kept by this page.
                        f.ShowDetailLog = DiagnoseCommon.ShowDetailLog.ActionLog;
                        f.ConnectionReconnected = this.CommonConnectionReconnected;
                        f.ShowDiagnoseForm(this);
                        this.CommonConnectionReconnected = f.ConnectionReconnected;
                    }
                }
            }
        }

        /// <summary>
        /// FailLogテーブルの詳細ログボタンを押下した時の動作
        /// </summary>
        private void CellContentClickActionFailLogListDataGridView(object sender, DataGridViewCellEventArgs e)
        {
            // Fail log version of the detail click. It makes the same header, filler-row and
            // zero-ID checks, then opens the fail detail dialog, which is given no ShowDetailLog
            // choice.
            if ((this.m_columnDiagnoseJobDetailLogButtonFail.Index == e.ColumnIndex) && (0 <= e.RowIndex))
            {
                DataTable tbl = this.m_dataSet.Tables["FAIL_LOG"];

                if (null != tbl)
                {
                    int detailLogID = 0;
                    DataRow viewRow = this.m_tableFailLogList.Rows[e.RowIndex];
                    if (!viewRow.IsNull("ROW"))
                    {
                        DataRow blRow = viewRow.Field<DataRow>("ROW");
                        detailLogID = (int)blRow.Field<int>("DETAIL_LOG_ID");
                    }

                    //未登録は、押されないようにする
                    if (detailLogID == 0)
                    {
                        return;
                    }

                    if (!this.IsSuccessLoadData)
                    {
                        string strMessage = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DiagnoseJobControl_CannotShowDialogFail;
                        MessageHelper.ShowError(this, strMessage);
                        return;
                    }

                    // 通信復帰の有無で結果を判定する
                    using (DiagnoseDetailFailLogForm f = new DiagnoseDetailFailLogForm())
                    {
                        //自身の画面情報を次画面に渡す。
                        f.DetailLogID = detailLogID; //ボタンを押した場所の詳細IDを渡す
                        f.ConnectionReconnected = this.CommonConnectionReconnected;
                        f.ShowDiagnoseForm(this);
                        this.CommonConnectionReconnected = f.ConnectionReconnected;
                    }
                }
            }
        }
        #endregion ボタン押下動作-詳細ログ

        #region ボタン押下動作-下部
        #region 閉じるボタン押下動作（オンプが画面を閉じる）
        private void ClickCloseButton(object sender, EventArgs e)
        {
            // Closing is left to whatever handles the page-closed event; this control does not
            // remove or hide itself.
            this.OnPageClosed(EventArgs.Empty);
        }
        #endregion 閉じるボタン押下動作（オンプが画面を閉じる）

        #region パフォーマンス/スループット押下動作
        /// <summary>
        /// パフォーマンス/スループットを押下した時の動作
        /// </summary>
        private void ClickPerformanceStateButton(object sender, EventArgs e)
        {
            // 通信復帰の有無で結果を判定する
            using (PerformanceStateForm f = new PerformanceStateForm())
            {
                //自身の画面情報を次画面に渡す。
                f.ConnectionReconnected = this.CommonConnectionReconnected;
                // Same reconnection hand-off as in the detail dialogs.
                f.ShowDiagnoseForm(this);
                this.CommonConnectionReconnected = f.ConnectionReconnected;
            }
        }
        #endregion パフォーマンス/スループット押下動作

        #region ログクリア押下動作
        /// <summary>
        /// ログクリアボタンを押下した時の動作
        /// </summary>
        private void ClickLogClearButton(object sender, EventArgs e)
        {
            // 確認メッセージを表示し、OKを押さないと処理を行わない
            String resourceString = Properties.Messages.DiagnoseJobControl_ConfirmClearLog;
            // Button2, which is Cancel, is the default, so pressing Enter does not clear the log.
            DialogResult dlgResult = MessageHelper.ShowConfirm(this, resourceString, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

            if (DialogResult.OK == dlgResult)
            {
                this.ClearLog();
            }
        }

        /// <summary>
        /// FailLogクリアボタンを押下した時の動作
        /// </summary>
        private void ClickFailLogClearButton(object sender, EventArgs e)
        {
            // 確認メッセージを表示し、OKを押さないと処理を行わない
            String resourceString = Properties.Messages.DiagnoseJobControl_ConfirmClearFailLog;
            // Same guarded flow as ClickLogClearButton, applied to the fail log.
            DialogResult dlgResult = MessageHelper.ShowConfirm(this, resourceString, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

            if (DialogResult.OK == dlgResult)
            {
                this.ClearFailLog();
            }
        }
        #endregion ログクリア押下動作

        #region 変更ボタン押下動作
        /// <summary>
        /// 変更ボタンを押下した時の動作
        /// </summary>
        private void ClickChangeButton(object sender, EventArgs e)
        {
            // A null SelectedValue means the job combo has no item selected, so nothing is built
            // or sent.
            if(null == this.m_jobNameComboBox.SelectedValue)
            {
                String canErrMsg = Properties.Messages.DiagnoseJobControl_CannotChangeSetting;
                MessageHelper.ShowError(this, canErrMsg);
                return;            
            }

            // The request is built before validation, so the check below uses exactly the codes
            // that would be sent.
            DataSet ds = this.CreateDataSet();
            DataTable settingTbl = ds.Tables["TEST_SETTING"];
            UInt16 actLog = (UInt16)settingTbl.Rows[0]["OUTPUT_RUNNING_LOG"];
            UInt16 detailLog = (UInt16)settingTbl.Rows[0]["OUTPUT_DETAIL_LOG"];

            // The detail log may be on only while the running log is on. actLog 0 with detailLog 1
            // is refused. actLog 1 with detailLog 1 passes, and so does detailLog 0 with any
            // actLog.
            if ((1 == detailLog) && (1 != actLog))
            {
                String errMsg = Properties.Messages.DiagnoseJobControl_CannotDebugSettingChanging;
                MessageHelper.ShowError(this, errMsg);
                return;
            }

            // ここにきたときは、必ずいずれかは押されている
            DataRowView rowView = (DataRowView)this.m_jobNameComboBox.SelectedItem;
            // DISPLAY is the job's shown name, and it is used in the confirmation text.
            String jobName = rowView["DISPLAY"].ToString();

            String cnfMEssage = String.Empty;
            // ハブを通じた接続かどうかを見る
            String ipAdress = GetIPAddress();

            // The direct wording is the default. A non-empty address from GetIPAddress switches to
            // the wording that also names that address.
            cnfMEssage = String.Format(Properties.Messages.DiagnoseJobControl_ConfirmChangeDebug_Direct, jobName);
            if (!String.IsNullOrEmpty(ipAdress))
            {
                // ハブ経由の場合はネットワーク広さの警告を強く行う
                cnfMEssage = String.Format(Properties.Messages.DiagnoseJobControl_ConfirmChangeDebug_Hub, ipAdress, jobName);
            }

            DialogResult dlgResult = MessageHelper.ShowConfirm(this, cnfMEssage, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

            if (DialogResult.OK == dlgResult)
            {
                // The job is remembered by display name before sending, so the re-read after a
                // successful change reselects it.
                SetLastTargetJobName((int)this.m_jobNameComboBox.SelectedValue);
                this.ChangeDebug(ds);
            }
        }
        #endregion 変更ボタン押下動作

        #region 最新状態更新ボタン押下動作
        /// <summary>
        /// 最新状態更新ボタン押下動作-ログ
        /// </summary>
        private void ClickNewestStateUpdateLog(object sender, EventArgs e)
        {
            // Setting m_currentPage keeps the reload pointed at the action log list.
            this.m_currentPage = DiagnoseCommon.DiagnoseJobTab.Log;
            this.LoadPageData(this);
        }

        /// <summary>
        /// 最新状態更新ボタン押下動作-FailLog
        /// </summary>
        private void ClickNewestStateUpdateFailLog(object sender, EventArgs e)
        {
            this.m_currentPage = DiagnoseCommon.DiagnoseJobTab.Fail;
            this.LoadPageData(this);
        }

        /// <summary>
        /// 最新状態更新ボタン押下動作-デバッグ
        /// </summary>
        private void ClickNewestStateUpdateDebug(object sender, EventArgs e)
        {
            // Unsent ticks need confirmation. On Cancel nothing reloads and the ticks stay as they
            // are.
            bool flag = true;
            if (this.IsEditing())
            {
                String resourceString = Properties.Messages.DiagnoseJobControl_ConfirmDelete;
                DialogResult dlgResult = MessageHelper.ShowConfirm(this, resourceString, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (DialogResult.OK != dlgResult)
                {
                    flag = false;
                }
            }

            if (flag)
            {
                // The current job is remembered so the reload reselects it. The ticks are dropped,
                // because the reload rebuilds the grid from defaults.
                SetLastTargetJobName((int)this.m_jobNameComboBox.SelectedValue);
                this.m_currentPage = DiagnoseCommon.DiagnoseJobTab.Debug;
                this.LoadPageData(this);
                this.m_editing = false;
            }
        }

        /// <summary>
        /// コンボボックス（機器コード機器名称選択）をクリックして値を切り替えるときの制御
        /// </summary>
        private void SelectionChangingComboJobName(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            bool flag = true;

            if (this.IsEditing())
            {
                String resourceString = Properties.Messages.DiagnoseJobControl_ConfirmDelete;
                DialogResult dlgResult = MessageHelper.ShowConfirm(this, resourceString, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (DialogResult.OK != dlgResult)
                {
                    flag = false;
                }
            }

            // On OK the ticks are cleared first, so every changed label shows no change for the
            // newly selected job. e.NextSelectedValue is the TEST_SETTING row index about to be
            // selected. On a refusal, e.Cancel keeps the old job selected.
            if (flag)
            {
                this.ClearCheckBox();
                int jobIndex = (int)e.NextSelectedValue;
                this.SetTestSetting(jobIndex);
                this.ChangeButtonEnable();
                this.m_editing = false;
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 選択した機器の情報を保持する
        /// </summary>
        /// <param name="value">機器ID</param>
        private void SetLastTargetJobName(int value)
        {
            // Looks up the display text for the combo value. DBNull means the value is not in the
            // combo, and the remembered name then becomes Nothing.
            Object jobName = ResourceHelper.GetComboDisplay<CustomComboBox>(this.m_jobNameComboBox, value);

            if (DBNull.Value != jobName)
            {
                m_lastTargetJobName = (String)jobName;
            }
            else
            {
                m_lastTargetJobName = DiagnoseCommon.TargetJobName.Nothing;
            }
        }

        /// <summary>
        /// 最後に保持している機器の情報より、初期表示する機器を決める
        /// </summary>
        /// <param name="lastTargetJobIndex">機器ID（OUT）</param>
        /// <param name="lastTargetJobName">機器IDが無い場合の機器名称（OUT）</param>
        /// <returns>機器情報がオンプ接続前に保持している機器情報と相違なければ<code>true</code></returns>
        private bool GetLastTargetJob(out int lastTargetJobIndex, out string lastTargetJobName)
        {
            bool isLastTargetJob = false;
            // This is the reverse of SetLastTargetJobName: it finds the combo value whose display
            // text is the remembered name. If none is found, the result is index -1, name Nothing
            // and false. If one is found, the result is that value, the same name and true.
            Object jobValue = ResourceHelper.GetComboValue<CustomComboBox>(this.m_jobNameComboBox, this.m_lastTargetJobName);
            lastTargetJobIndex = -1;
            lastTargetJobName = DiagnoseCommon.TargetJobName.Nothing;

            if (DBNull.Value != jobValue)
            {
                lastTargetJobIndex = (int)jobValue;
                lastTargetJobName = m_lastTargetJobName;
                isLastTargetJob = true;
            }

            return isLastTargetJob;
        }

        /// <summary>
        /// デバッグ状態のチェックボックスをクリアする
        /// </summary>
        private void ClearCheckBox()
        {
            // Only the tick column is reset. The callers update the labels and the Change button.
            foreach (DataRow row in this.m_tableDebugList.Rows)
            {
                row["UI_CHANGE_FLG"] = false;
            }
        }
        #endregion 最新状態更新ボタン押下動作
        #endregion ボタン押下動作-下部

        #region 通信動作
        /// <summary>
        /// IPアドレスを取得する（ハブ経由の接続時に接続先を確認するため）
        /// </summary>
        /// <returns>接続先のIPアドレス（直結の場合は空文字）</returns>
        private String GetIPAddress()
        {
            String ipAddress = String.Empty;

            // 接続形態は、直結かハブを通じた通信かを見る。
            DataSet connDs;
            // ConnectionsFormIF.GetData is called with argument 1, and the first CONNECTIONS_INFO
            // row is used. A CNCT_TYP_CD of 1 yields IP_ADDR as text. Any other code leaves the
            // empty string, which ClickChangeButton treats as the direct case.
            ConnectionsFormIF.GetData((UInt16)1, out connDs);
            DataRow blConnRow = connDs.Tables["CONNECTIONS_INFO"].Rows[0];
            UInt16 connkind = (UInt16)blConnRow.Field<UInt16>("CNCT_TYP_CD");
            if (1 == connkind)
            {
                ipAddress = blConnRow["IP_ADDR"].ToString();
            }

            return ipAddress;
        }

        /// <summary>
        /// ActionLog出力記録情報を読出す
        /// </summary>
        public void GetJobDiagnosisLog()
        {
            // The control object carries the page, the caption, the business call and the success
            // step. DiagnoseProcess.AsyncProecess is called again for as long as doNextPrrocess
            // stays true. Rendering happens only in the success step.
            AsyncProcessControl async = new AsyncProcessControl();

            async.page = this;
            async.caption = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DiagnoseJobControl_GetJobDiagnosisLog_Executing;
            async.blIf = BLInterfaceCall_GetJobDiagnosisLog;
            async.successAfterProcess = AsyncSuccessProcess_GetJobDiagnosisLog;

            while (async.doNextPrrocess)
            {
                DiagnoseProcess.AsyncProecess(ref async, false);
            }
        }

        /// <summary>
        /// FailLog出力記録情報を読出す
        /// </summary>
        public void GetJobDiagnosisFailLog()
        {
            AsyncProcessControl async = new AsyncProcessControl();

            async.page = this;
            async.caption = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DiagnoseJobControl_GetJobDiagnosisFailLog_Executing;
            async.blIf = BLInterfaceCall_GetJobDiagnosisFailLog;
            async.successAfterProcess = AsyncSuccessProcess_GetJobDiagnosisFailLog;

            while (async.doNextPrrocess)
            {
                DiagnoseProcess.AsyncProecess(ref async, false);
            }
        }

        /// <summary>
        /// BLのデータ取得処理を呼び出す（ActionLog用より直接呼び出される）
        /// </summary>
        /// <param name="ds">診断情報DataSet</param>
        /// <returns>成功もしくは失敗</returns>
        private bool BLInterfaceCall_GetJobDiagnosisLog(AsyncProcessControl async, out System.Data.DataSet ds)
        {
            return UnitDiagnosisFormIF.GetJobDiagnosisLog(this.ConnectionID, out ds);
        }

        /// <summary>
        /// BLのデータ取得処理を呼び出す（FailLog用より直接呼び出される）
        /// </summary>
        /// <param name="ds">診断情報DataSet</param>
        /// <returns>成功もしくは失敗</returns>
        private bool BLInterfaceCall_GetJobDiagnosisFailLog(AsyncProcessControl async, out System.Data.DataSet ds)
        {
            return UnitDiagnosisFormIF.GetJobDiagnosisFailLog(this.ConnectionID, out ds);
        }

        /// <summary>
        /// データ取得に成功したときの処理（ActionLog用）
        /// </summary>
        private void AsyncSuccessProcess_GetJobDiagnosisLog(AsyncProcessControl async)
        {
            // Each successful read replaces m_dataSet, whichever tab it is for. The view builders,
            // the count sizing and the detail handlers all read whatever set arrived last.
            this.m_dataSet = async.ds;
            this.SetViewEventLog();
        }

        /// <summary>
        /// データ取得に成功したときの処理（FailLog用）
        /// </summary>
        private void AsyncSuccessProcess_GetJobDiagnosisFailLog(AsyncProcessControl async)
        {
            this.m_dataSet = async.ds;
            this.SetViewFailLog();
        }

        /// <summary>
        /// テストセット情報を読出す
        /// </summary>
        public void GetJobDiagnosisDebug()
        {
            AsyncProcessControl async = new AsyncProcessControl();

            async.page = this;
            async.caption = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DiagnoseJobControl_GetJobDiagnosisDebug_Executing;
            async.blIf = BLInterfaceCall_GetJobDiagnosisDebug;
            async.successAfterProcess = AsyncSuccessProcess_GetJobDiagnosisDebug;

            while (async.doNextPrrocess)
            {
                DiagnoseProcess.AsyncProecess(ref async, false);
            }
        }

        /// <summary>
        /// BLのデータ取得処理を呼び出す（テストセット用）
        /// </summary>
        /// <param name="ds">診断情報DataSet</param>
        /// <returns>成功もしくは失敗</returns>
        private bool BLInterfaceCall_GetJobDiagnosisDebug(AsyncProcessControl async, out System.Data.DataSet ds)
        {
            return UnitDiagnosisFormIF.GetJobDiagnosisDebug(this.ConnectionID, out ds);
        }

        /// <summary>
        /// データ取得に成功したときの処理（テストセット用）
        /// </summary>
        private void AsyncSuccessProcess_GetJobDiagnosisDebug(AsyncProcessControl async)
        {
            this.m_dataSet = async.ds;
            this.SetViewDebug();
        }

        /// <summary>
        /// BLのログクリア処理を呼び出す（ActionLog用）
        /// </summary>
        /// <returns>処理の成否</returns>
        public bool ClearLog()
        {
            // ログ出力記録
            AsyncProcessControl clear = new AsyncProcessControl();
            // The delete and a log read are prepared together and both handed to AsyncProecess.
            // The loop repeats while the delete control asks for another pass, and the result of
            // the last pass is returned. failedDefaultMessage supplies the text used when the
            // delete fails.
            clear.page = this;
            clear.caption = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DiagnoseJobControl_ClearLog_Executing;
            clear.blIf = BLInterfaceCall_DeleteJobDiagnosisLogData;
            clear.successAfterProcess = AsyncSuccessProcess_DeleteJobDiagnosisLogData;
            clear.failedDefaultMessage = Properties.Messages.DiagnoseJobControl_ClearLogData_Failure;
            AsyncProcessControl get = new AsyncProcessControl();
            get.page = this;
            get.caption = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DiagnoseJobControl_GetJobDiagnosisLog_Executing;
            get.blIf = BLInterfaceCall_GetJobDiagnosisLog;
            get.successAfterProcess = AsyncSuccessProcess_GetJobDiagnosisLog;

            bool isSuccess = false;

            while (clear.doNextPrrocess)
            {
                isSuccess = DiagnoseProcess.AsyncProecess(ref clear, get);
            }

            return isSuccess;
        }

        /// <summary>
        /// BLのログクリア処理を呼び出す（FailLog用）
        /// </summary>
        /// <returns>処理の成否</returns>
        public bool ClearFailLog()
        {
            // ログ出力記録
            AsyncProcessControl clear = new AsyncProcessControl();
            // Same pairing as ClearLog, using the fail log delete and the fail log read.
            clear.page = this;
            clear.caption = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DiagnoseJobControl_ClearFailLog_Executing;
            clear.blIf = BLInterfaceCall_DeleteJobDiagnosisFailLogData;
            clear.successAfterProcess = AsyncSuccessProcess_DeleteJobDiagnosisFailLogData;
            clear.failedDefaultMessage = Properties.Messages.DiagnoseJobControl_ClearFailLogData_Failure;
            AsyncProcessControl get = new AsyncProcessControl();
            get.page = this;
            get.caption = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DiagnoseJobControl_GetJobDiagnosisFailLog_Executing;
            get.blIf = BLInterfaceCall_GetJobDiagnosisFailLog;
            get.successAfterProcess = AsyncSuccessProcess_GetJobDiagnosisFailLog;

            bool isSuccess = false;

            while (clear.doNextPrrocess)
            {
                isSuccess = DiagnoseProcess.AsyncProecess(ref clear, get);
            }

            return isSuccess;
        }

        /// <summary>
        /// BLのデータ削除処理を呼び出す（ActionLog用）
        /// </summary>
        /// <param name="ds">診断情報DataSet</param>
        /// <returns>成功もしくは失敗</returns>
        private bool BLInterfaceCall_DeleteJobDiagnosisLogData(AsyncProcessControl async, out System.Data.DataSet ds)
        {
            return UnitDiagnosisFormIF.DeleteJobDiagnosisLogData(this.ConnectionID, out ds);
        }

        /// <summary>
        /// BLのデータ削除処理を呼び出す（FailLog用）
        /// </summary>
        /// <param name="ds">診断情報DataSet</param>
        /// <returns>成功もしくは失敗</returns>
        private bool BLInterfaceCall_DeleteJobDiagnosisFailLogData(AsyncProcessControl async, out System.Data.DataSet ds)
        {
            return UnitDiagnosisFormIF.DeleteJobDiagnosisFailLogData(this.ConnectionID, out ds);
        }

        /// <summary>
        /// データ削除に成功したときの処理（ActionLog用）
        /// </summary>
        private void AsyncSuccessProcess_DeleteJobDiagnosisLogData(AsyncProcessControl async)
        {
            // After a successful delete the user is informed first. The list is then reset to
            // blank rows without re-reading the source.
            String infoMessage = Properties.Messages.DiagnoseJobControl_ClearLogFinish;
            MessageHelper.ShowInformation(this, infoMessage);

            this.EraseDataLog();

            this.m_actionLogListDataGridView.Invalidate();
        }

        /// <summary>
        /// データ削除に成功したときの処理（FailLog用）
        /// </summary>
        private void AsyncSuccessProcess_DeleteJobDiagnosisFailLogData(AsyncProcessControl async)
        {
            // Fail log version: the fail list is reset to blank rows after the message.
            String infoMessage = Properties.Messages.DiagnoseJobControl_ClearFailLogFinish;
            MessageHelper.ShowInformation(this, infoMessage);

            this.EraseDataFailLog();

            this.m_actionLogListDataGridViewFail.Invalidate();
        }

        /// <summary>
        /// BLのテストセット変更処理を呼び出す
        /// </summary>
        /// <returns>処理の成否</returns>
        public bool ChangeDebug(DataSet ds)
        {
            // テストセット設定
            AsyncProcessControl set = new AsyncProcessControl();
            // The request DataSet travels in set.obj and is disposed inside
            // BLInterfaceCall_SetJobDiagnosisDebug. A debug read control is handed over alongside
            // it.
            set.page = this;
            set.caption = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DiagnoseJobControl_ChangeDebug_Executing;
            set.blIf = BLInterfaceCall_SetJobDiagnosisDebug;
            set.successAfterProcess = AsyncSuccessProcess_SetJobDiagnosisDebug;
            set.failedDefaultMessage = Properties.Messages.DiagnoseJobControl_ChangeDebug_Failure;
            set.obj = ds;

            AsyncProcessControl get = new AsyncProcessControl();
            get.page = this;
            get.caption = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DiagnoseJobControl_GetJobDiagnosisDebug_Executing;
            get.blIf = BLInterfaceCall_GetJobDiagnosisDebug;
            get.successAfterProcess = AsyncSuccessProcess_GetJobDiagnosisDebug;

            bool isSuccess = false;

            while (set.doNextPrrocess)
            {
                isSuccess = DiagnoseProcess.AsyncProecess(ref set, get);
            }

            return isSuccess;
        }

        /// <summary>
        /// BLのデータ変更処理を呼び出す（テストセット用）
        /// </summary>
        /// <param name="ds">診断情報DataSet</param>
        /// <returns>成功もしくは失敗</returns>
        private bool BLInterfaceCall_SetJobDiagnosisDebug(AsyncProcessControl async, out DataSet ds)
        {
            // as DataSet yields null for any other kind of obj. The using block disposes the
            // request set once the business call returns.
            using (DataSet setDs = async.obj as DataSet)
            {
                return UnitDiagnosisFormIF.SetJobDiagnosisDebug(this.ConnectionID, setDs, out ds);
            }
        }

        /// <summary>
        /// データ変更に成功したときの処理（テストセット用）
        /// </summary>
        private void AsyncSuccessProcess_SetJobDiagnosisDebug(AsyncProcessControl async)
        {
            // The ticks are cleared before the re-read so the rebuilt grid starts unticked.
            // m_editing is reset so that no discard prompt follows.
            this.ClearCheckBox();
            this.DataToViewDebug();
            this.m_editing = false;

            string info = Properties.Messages.DiagnoseJobControl_ChangeDebugFinish;
            MessageHelper.ShowInformation(this, info);
        }
        #endregion 通信動作

        #region その他

        /// <summary>
        /// 編集を行っているかどうかを返す
        /// </summary>
        /// <returns>編集状況</returns>
        public override bool IsEditing()
        {
            return this.m_editing;
        }

        /// <summary>
        /// 一覧上に表示する件数のコンボボックスの准備を行う
        /// </summary>
        private void SetComboListNum(ComboBox combo)
        {
            // There are two choices: 256 entries, and 524288, which CreateDataLog and
            // CreateDataFailLog treat as the All choice. They replace it with the real row count,
            // with a floor of 256. The third tuple item is the resource key for the display text.
            Tuple<int, string, string>[] logListNumList = 
                    {   Tuple.Create(256, string.Empty, "CommonDefine_DiagnoseLogDispNo_256"),
                        Tuple.Create(524288, string.Empty, "CommonDefine_DiagnoseLogDispNo_All")
                    };
            ResourceHelper.SetCombo<ComboBox, int>(combo, logListNumList);

            return;
        }

        /// <summary>
        /// 表示件数のコンボボックスの内容を保持する
        /// </summary>
        private void SetJobLogListNum()
        {
            // The combo holds ints, so this is the row count before any All adjustment.
            this.m_jobLogMax = (int)this.m_comboLogListNum.SelectedValue;
        }

        /// <summary>
        /// FailLog表示件数のコンボボックスの内容を保持する
        /// </summary>
        private void SetJobFailLogListNum()
        {
            this.m_failLogMax = (int)this.m_comboLogListNumFail.SelectedValue;
        }

        /// <summary>
        /// 表示件数のコンボボックスを操作したときの処理
        /// </summary>
        private void SelectionChangingComboListNum(object sender, EventArgs e)
        {
            // The new count takes effect through a full reload, which rebuilds the list to that
            // many rows.
            this.SetJobLogListNum();
            this.LoadPageData(this);
        }

        /// <summary>
        /// FailLog表示件数のコンボボックスを操作したときの処理
        /// </summary>
        private void SelectionChangingComboListNumFail(object sender, EventArgs e)
        {
            this.SetJobFailLogListNum();
            this.LoadPageData(this);
        }

        #region ファイル取込処理
        /// <summary>
        /// Createボタンを押した時の動作
        /// </summary>
        private void ClickCreateFileButton(object sender, System.EventArgs e)
        {
            // The history type selects the dialog title and the title-row layout in
            // GetCreateFileTitleData. FilePath is cleared so the save dialog always opens.
            m_createFileHistoryType = DiagnoseCommon.CreateFileHistoryType.EventLog;

            this.FilePath = string.Empty;
            if (this.GetCreateFilePath())
            {
                this.DoCreateFile();
            }

            return;
        }

        /// <summary>
        /// FailLogのCreateボタンを押した時の動作
        /// </summary>
        private void ClickCreateFailLogFileButton(object sender, System.EventArgs e)
        {
            // Same flow as ClickCreateFileButton, but it leads to the chunked fail log export.
            m_createFileHistoryType = DiagnoseCommon.CreateFileHistoryType.FailLog;

            this.FilePath = string.Empty;

            if (this.GetCreateFilePath())
            {
                this.DoCreateFailLogFile();
            }

            return;
        }

        #region .CSVデータ出力処理
        /// <summary>
        /// CSVデータ出力先取得
        /// </summary>
        /// <returns></returns>
        private bool GetCreateFilePath()
        {
            bool bRet = false;

            // An empty FilePath opens the dialog. Any other value is taken as already chosen and
            // returns true without asking.
            if (this.FilePath == String.Empty)
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    if (DiagnoseCommon.CreateFileHistoryType.EventLog == m_createFileHistoryType)
                    {
                        dialog.Title = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.DiagnoseJobControl_LogCreateDialog_Text;
                    }
                    else
                    {
                        dialog.Title = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.DiagnoseJobControl_FailLogCreateDialog_Text;
                    }

                    // The dialog's own create and overwrite prompts are off, because
                    // FileOkCreateFileDialog makes its checks and shows the existing-file
                    // confirmation itself.
                    dialog.CreatePrompt = false;
                    dialog.OverwritePrompt = false;
                    dialog.Filter = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CreateFileDialog_CSV_Filter;
                    //ここで指定しているのは、ファイル合うだけ。実際のチェックはFileOKMethodで行う
                    dialog.FileOk += new CancelEventHandler(this.FileOkCreateFileDialog);

                    //前回指定したフォルダを取得しておく。
                    if (!string.IsNullOrEmpty(this.FilePath))
                    {
                        string blDir;
                        string blFile;

                        //前回指定したフォルダを取得しておく。
                        if (UserInterfaceLayer.Main.MainCommon.GetDirectoryName(this.FilePath, out blDir))
                        {
                            dialog.InitialDirectory = blDir;
                        }

                        //前回指定したファイル名を取得しておく。
                        if (UserInterfaceLayer.Main.MainCommon.GetFileName(this.FilePath, out blFile))
                        {
                            dialog.FileName = blFile;
                        }
                    }

                    if (DialogResult.OK == dialog.ShowDialog(this))
                    {
                        try
                        {
                            // .csv is appended unless the extension is already .csv in any letter
                            // case. For example, a.txt becomes a.txt.csv, and b.CSV is kept as it
                            // is.
                            this.FilePath = dialog.FileName;
                            string fileExtension = Path.GetExtension(this.FilePath);
                            if (0 != String.Compare(".csv", fileExtension, true))
                            {
                                this.FilePath += ".csv";
                            }
                            bRet = true;
                        }
                        catch
                        {
                            using (System.Data.DataSet ds = UserInterfaceLayer.Common.MessageHelper.MakeErrorSet(0x00005189, 0))   // 閲覧ファイル取込画面の一定以上のパスを指定されました。
                            {
                                UserInterfaceLayer.Common.MessageHelper.ShowError(this, ds);
                            }
                        }
                    }
                }
            }
            else
            {
                //以前にパスを指定したことがある場合は地味なダイアログを表示しない。
                bRet = true;
            }


            return bRet;
        }

        /// <summary>
        /// CSVデータ保存時に既存のファイルを選択した場合は
        /// 下記確認メッセージを表示し、
        /// OKならば保存を実行する
        /// NGならば再度作成ファイル選択に戻る
        /// </summary>
        private void FileOkCreateFileDialog(object sender, CancelEventArgs e)
        {
            // This runs while the dialog is still open, and setting e.Cancel keeps it open so
            // another name can be chosen. The name is first given the same .csv normalisation,
            // then checked for length and for allowed characters. Each failed check shows its own
            // error.
            bool chFlg = false;
            string strPath = string.Empty;
            SaveFileDialog dlgSaveFileDialog = sender as SaveFileDialog;

            try
            {
                strPath = dlgSaveFileDialog.FileName;
                string fileExtension = Path.GetExtension(strPath);
                //.csvか.CSVであれば
                if (0 != String.Compare(".csv", fileExtension, true))
                {
                    strPath += ".csv";
                }

                if (!UserInterfaceLayer.Main.MainCommon.CheckPathLength(strPath))
                {
                    using (System.Data.DataSet ds = UserInterfaceLayer.Common.MessageHelper.MakeErrorSet(0x00005189, 0))   // 閲覧ファイル取込画面の一定以上のパスを指定されました。
                    {
                        UserInterfaceLayer.Common.MessageHelper.ShowError(this, ds);
                    }
                }
                else if (!UserInterfaceLayer.Main.MainCommon.CheckFilePathChar(strPath))
                {
                    using (System.Data.DataSet ds = UserInterfaceLayer.Common.MessageHelper.MakeErrorSet(0x0000518a, 0))   // 閲覧ファイル取込画面の取込み対象に使用できない文字が指定されました。
                    {
                        UserInterfaceLayer.Common.MessageHelper.ShowError(this, ds);
                    }
                }
                else
                {
                    chFlg = true;
                }
            }
            catch
            {
                using (System.Data.DataSet ds = UserInterfaceLayer.Common.MessageHelper.MakeErrorSet(0x00005189, 0))   // 閲覧ファイル取込画面の一定以上のパスを指定されました。
                {
                    UserInterfaceLayer.Common.MessageHelper.ShowError(this, ds);
                }
            }

            if (chFlg)
            {
                //ファイルが存在するかの確認
                DataSet ds;
                // When CheckFileExist reports false, the existing-file confirmation is shown.
                // Cancel there sends the user back to the dialog.
                if (!ProjectMenuIF.CheckFileExist(strPath, out ds))
                {
                    string fileName = System.IO.Path.GetFileName(strPath);
                    string info = string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DiagnoseCommon_ConfirmCreateFile_Exist, fileName);
                    DialogResult dlg = MessageHelper.ShowConfirm(this, info, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                    if (DialogResult.Cancel == dlg)
                    {
                        chFlg = false;
                    }
                }
            }

            if (!chFlg)
            {
                e.Cancel = true;
            }
            return;
        }

        /// <summary>
        /// .csvデータ出力処理
        /// </summary>
        /// <returns></returns>
        private bool DoCreateFile()
        {
            // ProgressForm runs DoWorkCreateFile and returns its result as an object array. Index
            // 0 is the success flag, and index 1 is the DataSet that carries the error message on
            // failure.
            bool isSuccess = false;
            DataSet msgDs = null;
            using (GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.ProgressForm progress = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.ProgressForm())
            {
                progress.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.DiagnoseJobControl_LogCreateDialog_Text;
                progress.Caption = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DiagnoseCommon_CreateFile_Executing;
                progress.DoWork += new DoWorkEventHandler(this.DoWorkCreateFile);

                // ShowDialog returns only when the progress form closes, so Result is read after
                // the work has ended.
                progress.ShowDialog(this);

                object[] retAry = (object[])progress.Result;
                isSuccess = (bool)retAry[0];
                msgDs = (DataSet)retAry[1];
            }


            if (!isSuccess)
            {
                MessageHelper.ShowError(this, msgDs);
            }

            return isSuccess;
        }

        /// <summary>
        /// FailLogの.csvデータ出力処理
        /// </summary>
        private bool DoCreateFailLogFile()
        {
            bool isSuccess = false;
            DataSet msgDs = null;

            // Cancel here returns false without showing any message.
            string confirm = String.Format(Properties.Messages.OnlineActionCall_ConfirmFailLogFile);
            DialogResult dlgRet = MessageHelper.ShowConfirm(this, confirm, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

            if (DialogResult.Cancel == dlgRet)
            {
                return isSuccess;
            }

            // m_isCreateFileCancel is shared with CancelLogFile and with the export loop in
            // GetFailLogFileData, so it is reset before each run.
            this.m_isCreateFileCancel = false;
            string resultMessage = String.Format(Properties.Messages.ProgressForm_CancelAsync_CSVFile);
            string resultCancelingMessage = String.Format(Properties.Messages.ProgressForm_CSVFile_Canceling);
            string resultCancelMessage = String.Format(Properties.Messages.ProgressForm_CSVFile_Cancel);
            // Only the first two texts go into the progress form: the first is the confirmation
            // shown by CancelLogFile, and the second is the caption shown while cancelling. The
            // third is shown here after a completed cancel.
            object[] cancelObject = new object[] { resultMessage, resultCancelingMessage, resultCancelMessage };

            GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.ProgressForm progress = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.ProgressForm();
            try
            {
                progress.Text = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.DiagnoseJobControl_FailLogCreateDialog_Text;
                progress.Caption = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.ProgressForm_CSVFile_Executing;
                progress.DoWork += new DoWorkEventHandler(this.DoWorkCreateFailLogFile);
                progress.showCancelButton = true;
                progress.CancelAsyncProcess = this.CancelLogFile;
                progress.CancelObject = cancelObject[0];
                progress.CancelCaption = cancelObject[1] as string;

                progress.ShowDialogEx(this);

                // After a cancel the progress result is not read. isSuccess stays false, and the
                // cancel message is shown instead of an error.
                this.m_isCreateFileCancel = progress.isCancel;
                if (!this.m_isCreateFileCancel)
                {
                    object[] retAry = (object[])progress.Result;
                    isSuccess = (bool)retAry[0];
                    msgDs = (DataSet)retAry[1];
                }
            }
            finally
            {
                // The form is disposed in finally, so it is released even when reading the result
                // throws.
                if (progress != null)
                {
                    progress.Dispose();
                }
            }

            if (!isSuccess)
            {
                if (this.m_isCreateFileCancel)
                {
                    // キャンセル完了メッセージを表示する。
                    MessageHelper.ShowInformation(this, resultCancelMessage);
                }
                else
                {
                    GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.MessageHelper.ShowError(this, msgDs);
                }
            }

            return isSuccess;
        }

        /// <summary>
        /// キャンセルボタンを押したときの処理
        /// </summary>
        /// <param name="owner">コントロール</param>
        /// <returns>処理の結果</returns>
        private bool CancelLogFile(ContainerControl owner)
        {
            // Called by the progress form's cancel button. On OK it switches the form caption to
            // the cancelling text and raises both the form's cancel flag and this page's. The
            // export loop then stops after the row it is working on. The return value is false on
            // every path.
            bool isTrue = false;
            UserInterfaceLayer.Common.ProgressForm dialog = owner as UserInterfaceLayer.Common.ProgressForm;

            string resourceString = string.Empty;
            if (null != dialog)
            {
                resourceString = dialog.CancelObject as string;
            }

            DialogResult dlg = MessageHelper.ShowConfirm(owner, resourceString, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

            if (DialogResult.OK == dlg)
            {
                // プログレスバーのキャンセル処理ストラットフラグを立てる
                dialog.Caption = dialog.CancelCaption;
                dialog.isCancel = true;
                this.m_isCreateFileCancel = true;
            }

            return isTrue;
        }

        /// <summary>
        /// .csvデータ出力処理
        /// </summary>
        private void DoWorkCreateFile(object sender, DoWorkEventArgs e)
        {
            // The export table is built inside the work step. The ref DataSet comes back from
            // CreateDiagnoseFile and is passed on as the message set.
            DataSet blDs = GetFileData();
            bool isSuccess = UnitDiagnosisFormIF.CreateDiagnoseFile(FilePath, ref blDs);

            e.Result = new object[] { isSuccess, blDs };
        }

        /// <summary>
        /// FailLogの.csvデータ出力処理
        /// </summary>
        private void DoWorkCreateFailLogFile(object sender, DoWorkEventArgs e)
        {
            // A false result from GetFailLogFileData means a chunk write has already failed, and
            // its DataSet is passed on unchanged for the error message. Otherwise the last chunk
            // is written here, or the whole list when no chunk was flushed.
            DataSet blDs = new DataSet();
            bool isSuccess = GetFailLogFileData(ref blDs);

            if (isSuccess)
            {
                isSuccess = UnitDiagnosisFormIF.CreateDiagnoseFile(FilePath, ref blDs);
            }

            e.Result = new object[] { isSuccess, blDs };
        }

        /// <summary>
        /// データセットからファイルに書き出すデータセットを作成する
        /// </summary>
        private DataSet GetFileData()
        {
            // Starts with the title table, then copies only the display rows that hold a source
            // row. These are in display order, newest first, and limited to the number shown.
            DataSet blDs = new DataSet();

            blDs.Merge(this.GetCreateFileTitleData());

            // クローンを作成する
            DataTable outputLogList;
            outputLogList = this.m_tableLogList.Clone();

            // オリジナルから、コントロールに利用している行を削除して、
            // クローンに書き込んでいく
            List<DataRow> rowList = (from row in m_tableLogList.AsEnumerable()
                                     where !(row["ROW"] == DBNull.Value)
                                     select row).ToList();

            foreach (DataRow blRow in rowList)
            {
                outputLogList.Rows.Add(blRow.ItemArray);
            }
            outputLogList.TableName = "HISTORY_VALUE";

            // ここで残した行のみで警告状態カラムのDatabaseからExcel用変換をかける

            #region 警告状態設定
            DataColumn WarningValueColumn = outputLogList.Columns.Add("UI_WARNING", typeof(String));
            WarningValueColumn.SetOrdinal(0);

            foreach (DataRow blRow in outputLogList.Rows)
            {
                blRow[WarningValueColumn] = this.FileWarningIcon2Value(blRow);
            }
            #endregion 警告状態設定

            outputLogList.Columns.Remove("ROW");
            outputLogList.Columns.Remove("ODR");
            outputLogList.Columns.Remove("WARNING");
            outputLogList.Columns.Remove("UI_DETAIL_LOG_BUTTON");

            blDs.Tables.Add(outputLogList);

            return blDs;
        }

        /// <summary>
        /// データセットからファイルに書き出すデータセットを作成する
        /// </summary>
        private bool GetFailLogFileData(ref DataSet ds)
        {
            ds = new DataSet();
            uint blSqlLength = 0;

            ds.Merge(this.GetCreateFileTitleData());

            // クローンを作成する
            DataTable outputLogList;
            outputLogList = this.m_tableFailLogList.Clone();
            // After these removals and the three additions, the columns are DATETIME, JB_NM,
            // ACT_NO, DETAIL_TYPE, SRV_NM and TBL_PRC_NM, followed by the three database columns.
            // This is the same order as the fail log title row.
            outputLogList.Columns.Remove("ROW");
            outputLogList.Columns.Remove("ODR");
            outputLogList.Columns.Remove("UI_DETAIL_LOG_BUTTON");

            // 複合SQLのための各項目を作成
            outputLogList.Columns.Add("UI_SQL_CODE", typeof(String));
            outputLogList.Columns.Add("UI_DB_ERROR_NO", typeof(String));
            outputLogList.Columns.Add("UI_DB_ERROR_MESSAGE", typeof(String));
            outputLogList.TableName = "HISTORY_VALUE";

            // オリジナルから、コントロールに利用している行を削除して、
            // クローンに書き込んでいく
            List<DataRow> rowList = (from row in m_tableFailLogList.AsEnumerable()
                                     where !(row["ROW"] == DBNull.Value)
                                     select row).ToList();

            // Rows are flushed to the file in chunks once the summed length of the SQL code text
            // reaches 5,000,000 characters; rows without a code add 0. Example: with three rows of
            // 2,000,000 characters each, the third row brings the sum to 6,000,000, and all three
            // rows are written together.
            uint sqlByteMax = 5000000; // 5MB分を登録してから分割する
            // UTF8Encoding(true) emits a byte-order mark. The writer opens FilePath in append
            // mode; a failure to open is ignored and the export continues.
            Encoding UTF8 = new UTF8Encoding(true);
            StreamWriter writer = null;
            try
            {
                writer = new StreamWriter(FilePath, true, UTF8);
            }
            catch
            {

            }

            foreach (DataRow blRow in rowList)
            {
                DataRow newRow = outputLogList.NewRow();

                // 日時
                newRow["DATETIME"] = blRow.Field<string>("DATETIME");
                // ジョブ名称
                newRow["JB_NM"] = blRow.Field<string>("JB_NM");
                // 詳細タイプ
                newRow["DETAIL_TYPE"] = blRow.Field<string>("DETAIL_TYPE");
                // SRV_NM
                newRow["SRV_NM"] = blRow.Field<string>("SRV_NM");
                // テーブル/プロシージャ名
                newRow["TBL_PRC_NM"] = blRow.Field<string>("TBL_PRC_NM");
                // アクション番号
                string actionNum = blRow.Field<string>("ACT_NO");
                UInt16 convertedvalue;
                if (UInt16.TryParse(actionNum, out convertedvalue))
                {
                    // Action numbers are padded to two digits: "7" becomes "07", "123" stays
                    // "123", and text that is not a UInt16 becomes "00".
                    newRow["ACT_NO"] = convertedvalue.ToString("D2");
                }
                else
                {
                    newRow["ACT_NO"] = "00";
                }

                DataRow failLogRow = blRow.Field<DataRow>("ROW");
                int detailLogID = (int)failLogRow.Field<int>("DETAIL_LOG_ID");

                // 詳細ログを取得する。
                DataSet ds2 = new DataSet();
                // Each row's DETAIL_LOG_ID, taken from the kept source row, drives a separate
                // detail read. Only the first ACTION_DETAIL row is used. A missing table, or a
                // table with no rows, leaves the three database columns unset.
                DetailLogFormIF.GetJobDetailLogData(this.ConnectionID, detailLogID, (UInt16)2, out ds2);

                // 詳細SQLテーブルから必要な情報を取得する
                DataTable al = ds2.Tables["ACTION_DETAIL"];
                // テーブルにアクセスできる場合
                if (null != al)
                {
                    // コードが登録されている場合（処理分だけある）
                    DataRowCollection detailTbl = al.Rows;
                    if (0 < detailTbl.Count)
                    {
                        newRow["UI_SQL_CODE"] = detailTbl[0]["SQLCODE"];
                        newRow["UI_DB_ERROR_NO"] = detailTbl[0]["DB_ERR_NO"];
                        String var = detailTbl[0]["DB_ERR_MSG"].ToString();
                        // \r\n is replaced first, so a Windows line break becomes one space rather
                        // than two.
                        newRow["UI_DB_ERROR_MESSAGE"] = var.Replace("\r\n", " ").Replace("\n", " ").Replace("\r", " "); // 改行コードを置き換え
                    }
                }

                //Datatableに追加保存
                outputLogList.Rows.Add(newRow);
                blSqlLength += (uint)newRow["UI_SQL_CODE"].ToString().Length;

                // 全詳細情報を追加したあとに判断する
                if (blSqlLength >= sqlByteMax)
                {
                    // ファイルを一旦閉じる
                    if (writer != null)
                    {
                        // The writer is closed before CreateDiagnoseFile writes to the same path.
                        writer.Close();
                        writer.Dispose();
                        writer = null;
                    }

                    ds.Tables.Add(outputLogList);
                    bool isSuccess = UnitDiagnosisFormIF.CreateDiagnoseFile(FilePath, ref ds);

                    // A failed chunk write returns false at once, with ds holding whatever the
                    // write returned.
                    if (false == isSuccess)
                    {
                        return isSuccess;
                    }

                    // メモリ上を開放して再生成する
                    // 解析情報のテーブルやヘッダ作成時は、clear()を実施できない
                    ds.Tables.Clear();
                    // Clearing detaches outputLogList from ds so it can be added again later. Only
                    // an empty HISTORY_TITLE table is put back, so the title row is not sent again
                    // with later chunks.
                    ds.Tables.Add("HISTORY_TITLE");
                    outputLogList.Rows.Clear();
                    blSqlLength = 0;

                    // 再度、オープンして書き込める準備
                    try
                    {
                        writer = new StreamWriter(FilePath, true, UTF8);
                    }
                    catch
                    {

                    }
                }

                // The cancel flag is checked after each row has been added, so a cancel keeps the
                // rows collected so far.
                if (m_isCreateFileCancel)
                {
                    break;
                }
            }

            if (writer != null)
            {
                writer.Close();
                writer.Dispose();
                writer = null;
            }

            // The remaining rows go back into ds for DoWorkCreateFailLogFile to write. True is
            // returned even after a cancel.
            ds.Tables.Add(outputLogList);

            return true;
        }

        /// <summary>
        /// 警告アイコンから警告状態を取得する
        /// </summary>
        /// <param name="blRow"></param>
        private String FileWarningIcon2Value(DataRow blRow)
        {
            // 非該当表記の文言を入れる
            String warningValue = Properties.Resources.DiagnoseJobControl_m_columnDiagnoseJobWarning_NoneValue;

            // Rows without an icon, and icons not found in the map, export the not-applicable
            // text.
            if (blRow.IsNull("WARNING"))
            {
                return warningValue;
            }

            Icon warningIcon = blRow.Field<Icon>("WARNING");

            if (DiagnoseCommon.EventLogIcon2Resource.ContainsKey(warningIcon))
            {
                warningValue = DiagnoseCommon.EventLogIcon2Resource[warningIcon];
            }

            return warningValue;
        }

        /// <summary>
        /// ファイル取込画面に出力する表題部の取得
        /// </summary>
        public override DataSet GetCreateFileTitleData()
        {
            // Builds a one-row title table whose columns match the export table for the current
            // history type: five columns for the event log and nine for the fail log.
            DataSet ds = new DataSet();
            DataTable dtTempTitle = new DataTable("HISTORY_TITLE");

            if (DiagnoseCommon.CreateFileHistoryType.EventLog == m_createFileHistoryType)
            {
                #region ※注意 dlCol configの設定内容とあわせて、以下の内容変更したら、configもかえてくださいね。

                #region フィールド追加
                dtTempTitle.Columns.Add("WARNING", typeof(String));
                dtTempTitle.Columns.Add("DATETIME", typeof(String));
                dtTempTitle.Columns.Add("JB_NM", typeof(String));
                dtTempTitle.Columns.Add("STATUS", typeof(String));
                dtTempTitle.Columns.Add("CMMNT", typeof(String));
                #endregion フィールド追加

                #region データ追加
                DataRow newRow = dtTempTitle.NewRow();

                // Each header text passes through DiagnoseCommon.SetCreateFileTitle. The warning
                // header uses a resource specific to the file, not the grid header text.
                newRow["WARNING"] = DiagnoseCommon.SetCreateFileTitle(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.DiagnoseJobControl_m_columnDiagnoseJobWarning_FileHeaderText);
                newRow["DATETIME"] = DiagnoseCommon.SetCreateFileTitle(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.DiagnoseJobControl_m_columnDiagnoseJobActionTime_HeaderText);
                newRow["JB_NM"] = DiagnoseCommon.SetCreateFileTitle(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.DiagnoseJobControl_m_columnDiagnoseJobJobName_HeaderText);
                newRow["STATUS"] = DiagnoseCommon.SetCreateFileTitle(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.DiagnoseJobControl_m_columnDiagnoseJobContent_HeaderText);
                newRow["CMMNT"] = DiagnoseCommon.SetCreateFileTitle(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.DiagnoseJobControl_m_columnDiagnoseJobComment_HeaderText);

                #endregion データ追加

                dtTempTitle.Rows.Add(newRow);
                #endregion ※注意

            }
            else
            {
                #region ※注意 dlCol configの設定内容とあわせて、以下の内容変更したら、configもかえてくださいね。

                #region フィールド追加
                dtTempTitle.Columns.Add("DATETIME", typeof(String));
                dtTempTitle.Columns.Add("JB_NM", typeof(String));
                dtTempTitle.Columns.Add("ACT_NO", typeof(String));
                dtTempTitle.Columns.Add("DETAIL_TYPE", typeof(String));
                dtTempTitle.Columns.Add("SRV_NM", typeof(String));
                dtTempTitle.Columns.Add("TBL_PRC_NM", typeof(String));
                dtTempTitle.Columns.Add("SQLCODE", typeof(String));
                dtTempTitle.Columns.Add("DB_ERR_NO", typeof(String));
                dtTempTitle.Columns.Add("DB_ERR_MSG", typeof(String));

                #endregion フィールド追加

                #region データ追加
                DataRow newRow = dtTempTitle.NewRow();

                newRow["DATETIME"] = DiagnoseCommon.SetCreateFileTitle(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.DiagnoseJobControl_m_columnDiagnoseJobActionTimeFail_HeaderText);
                newRow["JB_NM"] = DiagnoseCommon.SetCreateFileTitle(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.DiagnoseJobControl_m_columnDiagnoseJobJobNameFail_HeaderText);
                newRow["ACT_NO"] = DiagnoseCommon.SetCreateFileTitle(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.DiagnoseJobControl_m_columnDiagnoseJobActionNoFail_HeaderText);
                newRow["DETAIL_TYPE"] = DiagnoseCommon.SetCreateFileTitle(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.DiagnoseJobControl_m_columnDiagnoseJobDetailTypeFail_HeaderText);
                newRow["SRV_NM"] = DiagnoseCommon.SetCreateFileTitle(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.DiagnoseJobControl_m_columnDiagnoseJobTargetServerFail_HeaderText);
                newRow["TBL_PRC_NM"] = DiagnoseCommon.SetCreateFileTitle(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.DiagnoseJobControl_m_columnDiagnoseJobAccessTableProcedureFail_HeaderText);
                // The SQL code header joins the SQL text and the procedure text with a slash.
                newRow["SQLCODE"] = DiagnoseCommon.SetCreateFileTitle(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ActionDBComControl_m_actionSQL_Text + "/" + Properties.Resources.ActionDBComControl_m_actionProcedure_Text);
                newRow["DB_ERR_NO"] = DiagnoseCommon.SetCreateFileTitle(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.DiagnoseDetailActionDBComControl_m_dbErrorNo_Text);
                newRow["DB_ERR_MSG"] = DiagnoseCommon.SetCreateFileTitle(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.DiagnoseDetailActionDBComControl_m_dbErrorFactorMsg_Text);

                #endregion データ追加

                dtTempTitle.Rows.Add(newRow);
                #endregion ※注意
            }

            ds.Tables.Add(dtTempTitle);
            return ds;
        }
        #endregion.CSVデータ出力処理
        #endregion ファイル取込処理

        /// <summary>
        /// The chosen export path. The Create buttons clear it so that each export asks for a path
        /// again.
        /// </summary>
        private String FilePath
        {
            get;
            set;
        }

        /// <summary>
        ///取込専用のキャンセル判定フラグ
        /// </summary>
        private bool m_isCreateFileCancel;
        #endregion その他
    }
}
