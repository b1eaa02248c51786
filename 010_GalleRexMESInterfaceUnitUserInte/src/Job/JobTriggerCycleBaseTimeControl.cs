/*
 * Edits one job trigger's cycle settings: a base time (hour, minute, second) and an interval
 * (value plus unit code). Each setting lives in a one-row DataTable that a virtual-mode grid reads
 * and writes through its CellValueNeeded and CellValuePushed handlers. EnterPage rebuilds both
 * rows, fills them with defaults, then overwrites them from the TRG_CYCL table that
 * ConditionSetFormIF.GetData returns, and locks base-time cells according to the unit.
 * CanLeavePage copies the rows back into TRG_CYCL, hands the data set to
 * ConditionSetFormIF.SetData and, when PageResult is OK, checks the interval against a per-unit
 * list of allowed values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

using System.Data;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// 周期起算時刻・周期間隔を表示するコントロールクラスです
    /// </summary>
    public partial class JobTriggerCycleBaseTimeControl : PageControl
    {
        #region フィールド

        /// <summary>
        /// ジョブ設定情報
        /// </summary>
        private DataSet m_dataSet;

        /// <summary>
        /// 周期起算時刻のテーブル
        /// </summary>
        private DataTable m_tableBaseTime;

        /// <summary>
        /// 周期起算時刻のビュー
        /// </summary>
        private DataView m_viewBaseTime;

        /// <summary>
        /// 周期間隔のテーブル
        /// </summary>
        private DataTable m_tableIntervalTime;

        /// <summary>
        /// 周期間隔のビュー
        /// </summary>
        private DataView m_viewIntervalTime;

        /// <summary>
        /// 単位毎の設定可能な周期間隔の一覧
        /// </summary>
        private SortedList<UInt16, List<UInt16>> m_intervalList;

        /// <summary>
        /// 編集フラグ
        /// </summary>
        private bool m_editing;
        #endregion

        #region プロパティ

        /// <summary>
        /// ジョブトリガIDを取得、設定します
        /// </summary>
        public ushort ID { get; set; }

        /// <summary>
        /// ジョブIDを取得、設定します
        /// </summary>
        public ushort JobID { get; set; }
        #endregion

        #region コンストラクタ

        /// <summary>
        /// JobTriggerCycleBaseTimeControlクラスの新しいインスタンスを初期化するコンストラクタです
        /// </summary>
        public JobTriggerCycleBaseTimeControl()
            : base()
        {
            // InitializeComponent must run first, because Initialize configures the grids and
            // columns that it creates.
            InitializeComponent();
            Initialize();
        }
        #endregion

        #region メソッド(private)

        /// <summary>
        /// 初期化処理です
        /// </summary>
        private void Initialize()
        {
            // ビュー1の初期化
            m_appointTimeDataGridView.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;

            // The DataPropertyName values double as lookup keys: the CellValueNeeded and
            // CellValuePushed handlers use them to index the DataRow, so they must match the table
            // column names added below.
            m_columnJobTriggerFixedTimeTime.DataPropertyName = "BS_HR";
            m_columnJobTriggerFixedTimeMinute.DataPropertyName = "BS_MIN";
            m_columnJobTriggerFixedTimeSecond.DataPropertyName = "BS_SEC";
            JobCommon.SetComboFixedTime(m_columnJobTriggerFixedTimeTime);
            JobCommon.SetComboFixedMinute(m_columnJobTriggerFixedTimeMinute);
            JobCommon.SetComboFixedSecond(m_columnJobTriggerFixedTimeSecond);

            // The table holds a single row whose cells stay DBNull until EnterPage fills them.
            // RowCount is set to match so the virtual-mode grid asks for row 0 only, and so
            // LoadResource can address Rows[0].
            m_tableBaseTime = new DataTable();
            m_tableBaseTime.Columns.Add("BS_HR", typeof(UInt16));
            m_tableBaseTime.Columns.Add("BS_MIN", typeof(UInt16));
            m_tableBaseTime.Columns.Add("BS_SEC", typeof(UInt16));
            m_viewBaseTime = new DataView(m_tableBaseTime);
            m_tableBaseTime.Rows.Add();
            m_appointTimeDataGridView.RowCount = m_tableBaseTime.Rows.Count;

            // ビュー2の初期化
            m_appointIntervalDataGridView.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;

            m_columnJobTriggerFixedTimeInterval.DataPropertyName = "INTVL_TM";
            m_columnJobTriggerFixedTimeUnit.DataPropertyName = "INTVL_TM_CD";
            JobCommon.SetComboInterval(m_columnJobTriggerFixedTimeInterval);
            JobCommon.SetComboTimeUnit(m_columnJobTriggerFixedTimeUnit);

            m_tableIntervalTime = new DataTable();
            m_tableIntervalTime.Columns.Add("INTVL_TM", typeof(UInt16));
            m_tableIntervalTime.Columns.Add("INTVL_TM_CD", typeof(UInt16));
            m_viewIntervalTime = new DataView(m_tableIntervalTime);
            m_tableIntervalTime.Rows.Add();
            m_appointIntervalDataGridView.RowCount = m_tableIntervalTime.Rows.Count;

            // Every value in the first two lists divides 60 evenly, and every value in the hour
            // list divides 24 evenly.
            List<UInt16> m_intervalListBySeconds = new List<UInt16> { 1, 2, 3, 4, 5, 6, 10, 12, 15, 20, 30, 60 };
            List<UInt16> m_intervalListByMinutes = new List<UInt16> { 1, 2, 3, 4, 5, 6, 10, 12, 15, 20, 30, 60 };
            List<UInt16> m_intervalListByHours = new List<UInt16> { 1, 2, 3, 4, 6, 8, 12, 24 };

            // Keys are the INTVL_TM_CD codes 1, 2 and 3, the same codes ChangeAppointIntervalGrid
            // branches on. CheckInterval looks a list up by code, and any other code makes the
            // SortedList indexer throw KeyNotFoundException.
            m_intervalList = new SortedList<UInt16, List<UInt16>>();
            m_intervalList.Add(1, m_intervalListBySeconds);
            m_intervalList.Add(2, m_intervalListByMinutes);
            m_intervalList.Add(3, m_intervalListByHours);

            m_control = new List<ControlField>
            {
                new ControlField("", m_appointTimeDataGridView),
                new ControlField("", m_appointIntervalDataGridView),
                new ControlField("", m_appointTimeDataGridView)
            };
        }

        /// <summary>
        /// リソースを読み込みます
        /// </summary>
        public override void LoadResource()
        {
            System.Resources.ResourceManager rsmgr = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(rsmgr, this);

            // Row header text is set here rather than in Initialize because it comes from
            // resources. It relies on the grid already having row 0.
            m_appointTimeDataGridView.Rows[0].HeaderCell.Value = Resources.JobTriggerCycleBaseTimeControl_m_appointTimeDataGridView_Row0;
            m_appointIntervalDataGridView.Rows[0].HeaderCell.Value = Resources.JobTriggerCycleBaseTimeControl_m_appointIntervalDataGridView_Row0;
        }

        /// <summary>
        /// ページ入場時の処理を行います
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void EnterPage(PageData pageData)
        {
            // テーブルを消去
            m_tableBaseTime.Rows.Clear();

            // 新規データをテーブルに設定
            CreateDataBaseTime();

            // テーブルを消去
            m_tableIntervalTime.Rows.Clear();

            // 新規データをテーブルに設定
            CreateDataIntervalTime();

            // ジョブ設定情報を取得
            DataToView();

            // 編集フラグの初期化
            m_editing = false;
        }

        /// <summary>
        /// 周期起算時刻の固定データを作成し、テーブルに挿入する
        /// </summary>
        private void CreateDataBaseTime()
        {
            // EnterPage clears the table just before this, so afterwards the table again holds
            // exactly one row, with all columns DBNull until DataToView sets them.
            m_tableBaseTime.Rows.Add();
        }

        /// <summary>
        /// ビュー作成前にテーブルのデータを消去する
        /// </summary>
        private void EraseDataBaseTime()
        {
            DataRow row = m_tableBaseTime.Rows[0];

            // Defaults the base time to 00:00:00 so the row has values even when no TRG_CYCL data
            // is loaded.
            row.ItemArray = new object[] { 0, 0, 0 };
        }

        /// <summary>
        /// 周期間隔の固定データを作成し、テーブルに挿入する
        /// </summary>
        private void CreateDataIntervalTime()
        {
            m_tableIntervalTime.Rows.Add();
        }

        /// <summary>
        /// ビュー作成前に周期間隔テーブルのデータを消去する
        /// </summary>
        private void EraseDataIntervalTime()
        {
            DataRow row = m_tableIntervalTime.Rows[0];

            // Interval 1 with unit code 1 appears in m_intervalList, so these defaults pass
            // CheckInterval unchanged.
            row.ItemArray = new object[] { 1, 1 }; //時刻指定範囲の毎時は選択不可の為、初期値1設定
        }

        /// <summary>
        /// ジョブ設定情報をビューに反映します
        /// </summary>
        private void DataToView()
        {
            // 初期値にて、各テーブルを初期化
            EraseDataBaseTime();
            // Defaults are written before loading, so if the data set has no TRG_CYCL table the
            // grids show 00:00:00 and 1/1 rather than the previous job's values.
            EraseDataIntervalTime();

            // DataSetを作成、データベースからの値にて、テーブルを上書き
            LoadDataSet();

            // LoadDataSet has already replaced m_dataSet and removed every table except TRG_CYCL.
            DataTable jobTriggerCycleTable = m_dataSet.Tables["TRG_CYCL"];

            // When the table is missing, ChangeAppointIntervalGrid is not called, so the cells
            // keep whatever ReadOnly state an earlier call left.
            if (jobTriggerCycleTable != null)
            {
                //この時点で取得するデータは必ず1件の為、Rows[0]決め打ち
                DataRow jobTriggerCycleRow = jobTriggerCycleTable.Rows[0];

                DataRow rowBaseTime = m_tableBaseTime.Rows[0];
                rowBaseTime.ItemArray = new object[]{
                        jobTriggerCycleRow["BS_HR"],
                        jobTriggerCycleRow["BS_MIN"],
                        jobTriggerCycleRow["BS_SEC"]};

                DataRow rowIntervalTime = m_tableIntervalTime.Rows[0];
                rowIntervalTime.ItemArray = new object[]{
                        jobTriggerCycleRow["INTVL_TM"],
                        jobTriggerCycleRow["INTVL_TM_CD"]};

                // Unboxing requires the column to hold a UInt16; a value of any other type throws
                // InvalidCastException. The call runs after the copy above, so it overrides loaded
                // values. For example, unit 1 with BS_HR 5 ends with hour 0 and the hour cell
                // locked.
                UInt16 unit = (UInt16)jobTriggerCycleRow["INTVL_TM_CD"];
                ChangeAppointIntervalGrid(unit);
            }
            // The virtual-mode grids do not watch the tables; repainting makes them call
            // CellValueNeeded and show the new row values.
            m_appointTimeDataGridView.Invalidate();
            m_appointIntervalDataGridView.Invalidate();
        }

        /// <summary>
        /// 取得されたデータ(DataSet)を、変数にセットする
        /// </summary>
        private void LoadDataSet()
        {
            // GetData supplies a new data set through the out parameter, replacing the one from
            // the previous visit.
            ConditionSetFormIF.GetData(JobID, ID, out m_dataSet);

            //TRG_CYCL以外のテーブルを削除する
            List<DataTable> deleteTableParent = new List<DataTable>();

            foreach (DataTable table in m_dataSet.Tables)
            {
                // Tables are collected first and removed in a second loop, because removing from
                // Tables while enumerating it throws InvalidOperationException.
                if (table.TableName != "TRG_CYCL")
                {
                    deleteTableParent.Add(table);
                }
            }

            foreach (DataTable table in deleteTableParent)
            {
                m_dataSet.Tables.Remove(table);
            }
        }

        /// <summary>
        /// ビューの内容をジョブ設定情報に反映します
        /// </summary>
        private void ViewToData()
        {
            // この時点で取得されるデータは必ず1件の為、Rows[0]決め打ち
            DataTable jobTriggerCycleTable = m_dataSet.Tables["TRG_CYCL"];

            // Values are copied back only when TRG_CYCL exists with exactly one row. In every case
            // SetData still receives m_dataSet, unchanged if the copy was skipped.
            if (jobTriggerCycleTable != null && 1 == jobTriggerCycleTable.Rows.Count)
            {
                DataRow jobTriggerCycleRow = jobTriggerCycleTable.Rows[0];

                // The cycle type code is written as 2 on every save from this page, whatever value
                // was loaded.
                jobTriggerCycleRow["CYCL_TYP_CD"] = (UInt16)2;

                DataRow rowFixedBaseTime = m_tableBaseTime.Rows[0];
                jobTriggerCycleRow["BS_HR"] = rowFixedBaseTime["BS_HR"];
                jobTriggerCycleRow["BS_MIN"] = rowFixedBaseTime["BS_MIN"];
                jobTriggerCycleRow["BS_SEC"] = rowFixedBaseTime["BS_SEC"];

                DataRow rowFixedIntervalTime = m_tableIntervalTime.Rows[0];
                jobTriggerCycleRow["INTVL_TM"] = rowFixedIntervalTime["INTVL_TM"];
                jobTriggerCycleRow["INTVL_TM_CD"] = rowFixedIntervalTime["INTVL_TM_CD"];
            }
            ConditionSetFormIF.SetData(JobID, ID, m_dataSet);
        }

        /// <summary>
        /// ページを離脱できるならば真を返すメソッドです
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        /// <returns>ページを離脱できるならば真</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            bool ret = true;

            // The grid values are written back through SetData before validation and regardless of
            // PageResult. Only an OK result runs CheckInterval and can block leaving.
            ViewToData();

            // 設定値の妥当性チェック
            if (PageResult.OK == PageResult)
            {
                ret = CheckInterval();
            }

            return ret;
        }

        /// <summary>
        /// 編集されたかどうかを返します
        /// </summary>
        /// <returns>編集した場合:真、そうでない場合:偽</returns>
        public override bool IsEditing()
        {
            // True after any cell validation on either grid since the last EnterPage. DataGridView
            // raises CellValidating whenever a cell loses focus, so moving between cells sets the
            // flag even without a change.
            return m_editing;
        }

        #region イベントハンドラ

        /// <summary>
        /// 周期起算時刻グリッドにデータを表示する前に呼び出されます
        /// </summary>
        /// <param name="sender">データの表示が要求されたDataGridView</param>
        /// <param name="e">表示される値を格納したDataGridViewCellValueEventArgs</param>
        private void CellValueNeededBaseTimeDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            // The view is unsorted and unfiltered, so the view index matches the table row. The
            // column's DataPropertyName picks the DataRow field.
            DataRowView drView = m_viewBaseTime[e.RowIndex];
            DataRow drData = drView.Row;
            e.Value = drData[m_appointTimeDataGridView.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// 周期起算時刻グリッドの値が編集された後に呼び出されます
        /// </summary>
        /// <param name="sender">データの表示が要求されたDataGridView</param>
        /// <param name="e">ビューが編集していた、変更された新規値を格納した、DataGridViewCellValueEventArg</param>
        private void CellValuePushedBaseTimeDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRowView drView = m_viewBaseTime[e.RowIndex];
            DataRow drData = drView.Row;
            // The value goes straight into the row. The UInt16 column type means DataRow converts
            // it or throws if the value cannot be converted.
            drData[m_appointTimeDataGridView.Columns[e.ColumnIndex].DataPropertyName] = e.Value;

            m_appointTimeDataGridView.Invalidate();
        }

        /// <summary>
        /// 周期間隔グリッドにデータを表示する前に呼び出されます
        /// </summary>
        /// <param name="sender">データの表示が要求されたDataGridView</param>
        /// <param name="e">表示される値を格納したDataGridViewCellValueEventArgs</param>
        private void CellValueNeededIntervalTimeDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRowView drView = m_viewIntervalTime[e.RowIndex];
            DataRow drData = drView.Row;
            e.Value = drData[m_appointIntervalDataGridView.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// 周期間隔グリッドの値が編集された後に呼び出されます
        /// </summary>
        /// <param name="sender">データの表示が要求されたDataGridView</param>
        /// <param name="e">ビューが編集していた、変更された新規値を格納した、DataGridViewCellValueEventArg</param>
        private void CellValuePushedIntervalTimeDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRowView drView = m_viewIntervalTime[e.RowIndex];
            DataRow drData = drView.Row;
            drData[m_appointIntervalDataGridView.Columns[e.ColumnIndex].DataPropertyName] = e.Value;

            // Only a change of unit alters the base-time cells. Choosing unit 2, for example, sets
            // BS_HR to 0 and locks the hour cell.
            if (e.ColumnIndex == m_columnJobTriggerFixedTimeUnit.Index)
            {
                //時刻指定範囲を変更する
                UInt16 unit = (UInt16)drData["INTVL_TM_CD"];
                ChangeAppointIntervalGrid(unit);
            }
            m_appointIntervalDataGridView.Invalidate();
        }

        /// <summary>
        /// 周期間隔グリッドのセル検証時に発生するイベントのハンドラです
        /// </summary>
        /// <param name="sender">Event Source</param>
        /// <param name="e">イベントArgs</param>
        private void CellValidatingAppointIntervalDataGridView(
            object sender,
            DataGridViewCellValidatingEventArgs e)
        {
            m_editing = true;
        }

        /// <summary>
        /// 時刻指定範囲を変更する
        /// </summary>
        /// <param name="unit">時刻指定の単位</param>
        private void ChangeAppointIntervalGrid(UInt16 unit)
        {
            //全て非活性を有効に戻す
            m_appointTimeDataGridView[m_columnJobTriggerFixedTimeTime.Index, 0].ReadOnly = false;
            m_appointTimeDataGridView[m_columnJobTriggerFixedTimeMinute.Index, 0].ReadOnly = false;
            m_appointTimeDataGridView[m_columnJobTriggerFixedTimeSecond.Index, 0].ReadOnly = false;

            DataRow rowFixedBaseTime = m_tableBaseTime.Rows[0];

            // All three cells were unlocked just above, so switching from unit 1 to unit 3 leaves
            // only the second cell locked. Each branch zeroes exactly the fields it locks. Any
            // code other than 1, 2 or 3 leaves all three cells editable and the values untouched.
            if (2 == unit)
            {
                // The zero goes into the table, not the grid; the Invalidate at the end makes the
                // grid show it.
                rowFixedBaseTime["BS_HR"] = 0;
                m_appointTimeDataGridView[m_columnJobTriggerFixedTimeTime.Index, 0].ReadOnly = true;
            }
            else if (3 == unit)
            {
                rowFixedBaseTime["BS_SEC"] = 0;
                m_appointTimeDataGridView[m_columnJobTriggerFixedTimeSecond.Index, 0].ReadOnly = true;
            }
            else if (1 == unit)
            {
                rowFixedBaseTime["BS_HR"] = 0;
                m_appointTimeDataGridView[m_columnJobTriggerFixedTimeTime.Index, 0].ReadOnly = true;
                rowFixedBaseTime["BS_MIN"] = 0;
                m_appointTimeDataGridView[m_columnJobTriggerFixedTimeMinute.Index, 0].ReadOnly = true;
            }
            m_appointTimeDataGridView.Invalidate();
        }

        /// <summary>
        /// 周期起算時刻グリッドのセル検証時に発生するイベントのハンドラです
        /// </summary>
        /// <param name="sender">Event Source</param>
        /// <param name="e">イベントArgs</param>
        private void CellValidatingAppointTimeDataGridView(
            object sender,
            DataGridViewCellValidatingEventArgs e)
        {
            m_editing = true;
        }

        /// <summary>
        /// 周期間隔の設定値チェック
        /// </summary>
        /// <returns>真の場合は成功</returns>
        private Boolean CheckInterval()
        {
            Boolean ret = true;

            //リストの取得
            DataRowView drView = m_viewIntervalTime[0];
            DataRow drData = drView.Row;

            // Both values are read from the single row after ViewToData, as UInt16 values placed
            // there by the defaults, the loaded data or CellValuePushed.
            UInt16 unit = (UInt16)drData["INTVL_TM_CD"];
            UInt16 intervalValue = (UInt16)drData["INTVL_TM"];

            // For example, unit 3 with interval 5 fails because 5 is not in {1, 2, 3, 4, 6, 8, 12,
            // 24}, while unit 2 with interval 15 passes.
            List<UInt16> IntervalList = m_intervalList[unit];

            if(!IntervalList.Contains(intervalValue))
            {
                ret = false;
            }

            if(!ret)
            {
                // On failure, the error is shown and false is returned, which CanLeavePage passes
                // on as its own result.
                string msg = Messages.JobTriggerCycleBaseTimeControl_CanNotChange_Interval;

                //エラーメッセージを表示
                MessageHelper.ShowError(this, msg);
            }
            return ret;

        }
        #endregion
        #endregion
    }
}
