/*
 * Edits a fixed-time trigger with three virtual-mode grids: a start and end time row (hour,
 * minute, second), one month/day row, and one row with a week combo plus weekday checkboxes.
 * EnterPage fetches a DataSet through BL ConditionSetFormIF.GetData, keeps only the TRG_APPNT
 * table, and copies the first row of that table into three local DataTables. The grids read those
 * tables through CellValueNeeded and write them through CellValuePushed. CanLeavePage copies the
 * tables back, calls SetData, and validates only when PageResult is OK. Start-row edits cascade
 * into the end row, event rows force the end to start plus one second, and ChangePulse redraws 24
 * hourly picture boxes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using PageControlName = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageControl.ControlField;
using BL = GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using Resources = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources;
using Icons = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons;
using Messages = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// 条件設定画面共通部品
    /// 指定時刻トリガ
    /// </summary>
    public partial class JobTriggerFixedTimeControl : PageControl
    {
        #region field
        /// <summary>
        /// 条件ＩＤを取得／設定します。
        /// </summary>
        public ushort ID { get; set; }

        /// <summary>
        /// ジョブＩＤを取得／設定します。
        /// </summary>
        public ushort JobID { get; set; }

        /// <summary>
        /// イベント行かどうかを取得／設定します。
        /// </summary>
        public bool IsEventRow { get; set; }

        /// <summary>日付月の最大値リスト</summary>
        private static readonly short[] m_maxDayList = {
            31, 29, 31, 30,  31,  30, 
            31, 31, 30, 31,  30,  31
        };

        /// <summary>最大値２８日</summary>
        private const short MaxDayEvery = 28;

        /// <summary>曜日デフォルトチェックボックス列</summary>
        private static readonly string[] m_columnAppointWeek = { 
            "MONDAY",   "TUESDAY",  "WEDNESDAY",
            "THURSDAY", "FRIDAY",   "SATURDAY",
            "SUNDAY"
        };

        /// <summary>凡例指定時時刻に誤差がない場合</summary>
        private const int LegendIndexHourOrMinuteSame = 0;

        /// <summary>凡例LegendIndexMinuteOff</summary>
        private const int LegendIndexMinuteOff = 1;

        /// <summary>凡例LegendIndexMinuteOn</summary>
        private const int LegendIndexMinuteOn = 2;

        /// <summary>凡例LegendIndexMinuteEvery</summary>
        private const int LegendIndexMinuteEvery = 3;

        /// <summary>データセット</summary>
        private DataSet m_dataSet;

        /// <summary>指定時刻テーブル</summary>
        private DataTable m_tableAppointTime;

        /// <summary>指定時刻ビュー</summary>
        private DataView m_viewAppointTime;

        /// <summary>指定日付テーブル</summary>
        private DataTable m_tableAppointDay;

        /// <summary>指定日付ビュー</summary>
        private DataView m_viewAppointDay;

        /// <summary>指定曜日テーブル</summary>
        private DataTable m_tableAppointWeek;

        /// <summary>指定曜日ビュー</summary>
        private DataView m_viewAppointWeek;

        /// <summary>画像リスト</summary>
        private PictureBox[] m_pictureBox;

        /// <summary>
        /// レコードが編集されているかどうかを取得します。
        /// </summary>
        private bool m_editing = false;
        #endregion

        #region constructor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JobTriggerFixedTimeControl()
        {
            // Creates the grids, columns and picture boxes that Initialize indexes, so it must run
            // first.
            InitializeComponent();
            // Builds the backing tables and the grid row counts; LoadResource and EnterPage index
            // Rows[0] and Rows[1] and need those rows to exist.
            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            // Array position equals the hour, so SetPulseImage(image, h) draws into the box for
            // hour h; the designer places these boxes 13 pixels apart, starting at x = 39.
            m_pictureBox = new PictureBox[24] {
                m_pictureTime00, m_pictureTime01, m_pictureTime02, m_pictureTime03,
                m_pictureTime04, m_pictureTime05, m_pictureTime06, m_pictureTime07,
                m_pictureTime08, m_pictureTime09, m_pictureTime10, m_pictureTime11,
                m_pictureTime12, m_pictureTime13, m_pictureTime14, m_pictureTime15,
                m_pictureTime16, m_pictureTime17, m_pictureTime18, m_pictureTime19,
                m_pictureTime20, m_pictureTime21, m_pictureTime22, m_pictureTime23,
            };

            #region 指定時刻グリッド
            m_appointTimeDataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            m_appointTimeDataGridView.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // The virtual-mode handlers use DataPropertyName as the column key into the backing
            // DataRow, so these names must match the DataTable columns added below.
            m_columnJobTriggerFixedTimeTime.DataPropertyName = "TIME";
            m_columnJobTriggerFixedTimeMinute.DataPropertyName = "MINUTE";
            m_columnJobTriggerFixedTimeSecond.DataPropertyName = "SECOND";
            // The handlers cast pushed cell values to short, so they rely on these calls supplying
            // item values of that type.
            JobCommon.SetComboHour(m_columnJobTriggerFixedTimeTime);
            JobCommon.SetComboMinute(m_columnJobTriggerFixedTimeMinute);
            JobCommon.SetComboSecond(m_columnJobTriggerFixedTimeSecond);

            // The columns are typed short, which matches the (short) casts used everywhere the
            // rows are read.
            m_tableAppointTime = new DataTable();
            m_tableAppointTime.Columns.Add("TIME",   typeof(short));
            m_tableAppointTime.Columns.Add("MINUTE", typeof(short));
            m_tableAppointTime.Columns.Add("SECOND", typeof(short));

            // The view has no sort or filter, so view index i is table row i and therefore grid
            // row i.
            m_viewAppointTime = new DataView(m_tableAppointTime);

            // Exactly two rows: index 0 is the start time and index 1 is the end time; later code
            // indexes them by number.
            for (int i = 0; i < 2; ++i)
            {
                m_tableAppointTime.Rows.Add();
            }

            // In virtual mode the grid holds no data, and RowCount only tells it how many rows to
            // request values for.
            m_appointTimeDataGridView.RowCount = m_tableAppointTime.Rows.Count;
            #endregion

            #region 指定日付グリッド
            m_appointDateDataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            // MNTH and DATE are also the BL column names that DataToView and ViewToData copy to
            // and from.
            m_columnTriggerFixedTimeMonth.DataPropertyName = "MNTH";
            m_columnTriggerFixedTimeDay.DataPropertyName = "DATE";
            JobCommon.SetComboMonth(m_columnTriggerFixedTimeMonth);
            JobCommon.SetComboDay(m_columnTriggerFixedTimeDay);

            m_tableAppointDay = new DataTable();
            m_tableAppointDay.Columns.Add("MNTH", typeof(short));
            m_tableAppointDay.Columns.Add("DATE", typeof(short));

            m_viewAppointDay = new DataView(m_tableAppointDay);

            // The date grid always has a single row.
            m_tableAppointDay.Rows.Add();

            m_appointDateDataGridView.RowCount = m_tableAppointDay.Rows.Count;
            #endregion

            #region 指定曜日グリッド
            m_appointWeekDataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
        
            // These names also appear in m_columnAppointWeek, and the order of that array sets the
            // bit position of each weekday in the DAY mask.
            m_columnTriggerFixedTimeWeek.DataPropertyName = "WEEK";
            m_columnTriggerFixedTimeEveryDay.DataPropertyName = "EVERY_DAY";
            m_columnTriggerFixedTimeMonday.DataPropertyName = "MONDAY";
            m_columnTriggerFixedTimeTuesday.DataPropertyName = "TUESDAY";
            m_columnTriggerFixedTimeWednesday.DataPropertyName = "WEDNESDAY";
            m_columnTriggerFixedTimeThursday.DataPropertyName = "THURSDAY";
            m_columnTriggerFixedTimeFriday.DataPropertyName = "FRIDAY";
            m_columnTriggerFixedTimeSaturday.DataPropertyName = "SATURDAY";
            m_columnTriggerFixedTimeSunday.DataPropertyName = "SUNDAY";

            // Only the WEEK column is a combo; the other eight columns are checkboxes typed bool
            // in the table.
            JobCommon.SetComboWeek(m_columnTriggerFixedTimeWeek);
            
            m_tableAppointWeek = new DataTable();
            m_tableAppointWeek.Columns.Add("WEEK",      typeof(short));
            m_tableAppointWeek.Columns.Add("EVERY_DAY", typeof(bool));
            m_tableAppointWeek.Columns.Add("MONDAY",    typeof(bool));
            m_tableAppointWeek.Columns.Add("TUESDAY",   typeof(bool));
            m_tableAppointWeek.Columns.Add("WEDNESDAY", typeof(bool));
            m_tableAppointWeek.Columns.Add("THURSDAY",  typeof(bool));
            m_tableAppointWeek.Columns.Add("FRIDAY",    typeof(bool));
            m_tableAppointWeek.Columns.Add("SATURDAY",  typeof(bool));
            m_tableAppointWeek.Columns.Add("SUNDAY",    typeof(bool)); 
            
            m_viewAppointWeek = new DataView(m_tableAppointWeek);

            // The week grid also has one row, which the checks and the mask conversion read as
            // Rows[0].
            m_tableAppointWeek.Rows.Add();

            m_appointWeekDataGridView.RowCount = m_tableAppointWeek.Rows.Count;
            #endregion

            // Registers the three grids, each with an empty name, in the m_control list inherited
            // from PageControl.
            m_control = new List<PageControlName>() {
                new PageControlName("", m_appointTimeDataGridView),
                new PageControlName("", m_appointDateDataGridView),
                new PageControlName("", m_appointWeekDataGridView),
            };
        }
        #endregion
        
        #region LoadResource
        /// <summary>
        /// Applies the resource strings to this control first, then sets the row header texts,
        /// which the designer does not set.
        /// </summary>
        public override void LoadResource()
        {
            System.Resources.ResourceManager resources = Resources.ResourceManager;

            ResourceHelper.LoadResource(resources, this);

            // Needs the two rows created in Initialize; DataToView replaces this header again for
            // event rows.
            m_appointTimeDataGridView.Rows[0].HeaderCell.Value = Resources.JobTriggerFixedTimeControlm_appointTimeDataGridView_Rows0;	
            m_appointTimeDataGridView.Rows[1].HeaderCell.Value = Resources.JobTriggerFixedTimeControlm_appointTimeDataGridView_Rows1;

            m_appointDateDataGridView.Rows[0].HeaderCell.Value = Resources.JobTriggerFixedTimeControl_m_appointDateDataGridView_Rows0;

            m_appointWeekDataGridView.Rows[0].HeaderCell.Value = Resources.JobTriggerFixedTimeControl_m_appointWeekDataGridView_Rows0;
        }
        #endregion
        
        #region EnterPage
        /// <summary>
        /// 登録設定
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void EnterPage(PageData pageData)
        {
            // Each visit to the page clears and rebuilds the rows, so values from an earlier visit
            // cannot survive into this one.
            m_tableAppointTime.Rows.Clear();
            // The new rows hold DBNull until DataToView calls the Erase methods.
            CreateDataAppointTime();

            m_tableAppointDay.Rows.Clear();
            CreateDataAppointDay();

            m_tableAppointWeek.Rows.Clear();
            CreateDataAppointWeek();
        
            // Loads the stored trigger into the tables and the grids.
            DataToView();

            // Must follow DataToView, because ChangePulse casts the grid cell values to short and
            // would fail on DBNull.
            ChangePulse();

            // Loading the page is not an edit; only the CellValidating and dirty-state handlers
            // set this flag to true.
            m_editing = false;
        }

        /// <summary>
        /// 指定時刻初期行作成
        /// </summary>
        private void CreateDataAppointTime()
        {
            // Adds the start and end rows; this matches the two rows created in Initialize.
            m_tableAppointTime.Rows.Add();
            m_tableAppointTime.Rows.Add();
        }

        /// <summary>
        /// 指定時刻初期行作成値クリア
        /// </summary>
        private void EraseDataAppointTime()
        {
            DataRow blRow;

            blRow = m_tableAppointTime.Rows[0];
            // ItemArray order follows the column order TIME, MINUTE, SECOND, so the start row
            // becomes 0:0:0.
            blRow.ItemArray = new object[] { 0, 0, 0 };

            blRow = m_tableAppointTime.Rows[1];
            blRow.ItemArray = new object[] { 0, 0, 0 };
        }

        /// <summary>
        /// 指定日付初期行作成
        /// </summary>
        private void CreateDataAppointDay()
        {
            m_tableAppointDay.Rows.Add();
        }

        /// <summary>
        /// 指定日付初期行作成値クリア
        /// </summary>
        private void EraseDataAppointDay()
        {
            DataRow blRow;

            blRow = m_tableAppointDay.Rows[0];
            // Sets month and date to -1, the value that CheckTime, CheckWeek and ChangeDateGrid
            // test for an unset date.
            blRow.ItemArray = new object[] { -1, -1 };
        }

        /// <summary>
        /// 指定曜日初期行作成
        /// </summary>
        private void CreateDataAppointWeek()
        {
            m_tableAppointWeek.Rows.Add();
        }

        /// <summary>
        /// 指定曜日初期行作成値クリア
        /// </summary>
        private void EraseDataAppointWeek()
        {
            DataRow blRow;

            blRow = m_tableAppointWeek.Rows[0];
            // Matches the column order: WEEK is -1, then EVERY_DAY and the seven weekday flags are
            // all false.
            blRow.ItemArray = new object[] { -1, false, false, false, false, false, false, false, false };
        }

        /// <summary>
        /// テーブルからビューへ変換
        /// </summary>
        private void DataToView()
        {
            DataRow blRow, viewRow;

            // Defaults go in first, so if TRG_APPNT is missing the grids still hold typed values
            // instead of DBNull.
            EraseDataAppointTime();
            EraseDataAppointDay();
            EraseDataAppointWeek();

            // Replaces m_dataSet on every page entry; ViewToData later writes into this same
            // instance.
            LoadDataSet();

            DataTable dataTbl;
            // The DataSet name indexer returns null when no table has this name; in that case the
            // defaults from the Erase calls stay.
            dataTbl = m_dataSet.Tables["TRG_APPNT"];
            if (dataTbl != null)
            {
                // Only the first row is used; a TRG_APPNT table with no rows would throw here.
                blRow = dataTbl.Rows[0];

                viewRow = m_tableAppointTime.Rows[0];
                // The UP_OFF columns fill the start row (row 0), and the DWN_OFF columns fill the
                // end row (row 1) below.
                viewRow.ItemArray = new object[] { blRow["UP_OFF_HR"],   blRow["UP_OFF_MIN"],   blRow["UP_OFF_SEC"] };

                // These two calls get the end hour and end minute with rowIndex 0. Any value they
                // write into row 1 is replaced by the row 1 assignment that follows, but the
                // ReadOnly state they set on the end-row cells stays.
                ChangeTimeGrid((short)blRow["DWN_OFF_HR"],  0);
                ChangeMinuteGrid((short)blRow["DWN_OFF_MIN"], 0);

                viewRow = m_tableAppointTime.Rows[1];
                viewRow.ItemArray = new object[] { blRow["DWN_OFF_HR"],   blRow["DWN_OFF_MIN"],   blRow["DWN_OFF_SEC"] };

                // An event row shows only the start time: the end row is derived as start plus one
                // second, then hidden together with the pulse panel.
                if (IsEventRow)
                {
                    // Runs after row 1 is filled from the table, so the derived end time replaces
                    // the stored one.
                    ChangeAppointTime1SecDiff();
                    m_fixedTimeOutline.Text = Resources.JobTriggerFixedTimeControl_m_fixedTimeOutlineEvent_Text;
                    m_appointTimeDataGridView.Rows[0].HeaderCell.Value = Resources.JobTriggerFixedTimeControlm_appointTimeDataGridView_Rows0_Event;
                    // Hiding the row does not drop it from the table; ViewToData and the checks
                    // still read row 1.
                    m_appointTimeDataGridView.Rows[1].Visible = false;
                    m_panelPicture.Visible = false;
                }

                // Copies the stored month and date into the single date row.
                viewRow = m_tableAppointDay.Rows[0];
                viewRow.ItemArray = new object[] { blRow["MNTH"], blRow["DATE"] };
                // A stored date other than -1 disables the week grid here, in the same way a user
                // edit to the date does.
                ChangeDateGrid((short)blRow["DATE"]);

                // Decodes the WEEK value and the DAY bitmask into the week row.
                viewRow = SetWeekCheckBox(blRow);
            }

            // The tables were changed directly, without going through the grid, so each grid is
            // repainted to request its values again.
            m_appointTimeDataGridView.Invalidate();
            m_appointDateDataGridView.Invalidate();
            m_appointWeekDataGridView.Invalidate();
        }

        /// <summary>
        /// 取得
        /// </summary>
        private void LoadDataSet()
        {
            // Returns a fresh DataSet through the out parameter, keyed by JobID and ID, which must
            // be set before EnterPage.
            BL.BLInterface.ConditionSetFormIF.GetData(this.JobID, this.ID, out m_dataSet);

            // 指定時刻以外のテーブルを削除
            List<DataTable> removeTable = new List<DataTable>();
            // Tables to drop are collected first, because removing from m_dataSet.Tables while
            // enumerating it would break the foreach.
            foreach (DataTable item in m_dataSet.Tables)
            {
                if (item.TableName != "TRG_APPNT")
                {
                    removeTable.Add(item);
                }
            }
            // After this loop only TRG_APPNT is left, so SetData receives only that table.
            foreach (DataTable item in removeTable)
            {
                m_dataSet.Tables.Remove(item);
            }
        }

        /// <summary>
        /// 表示へ変換
        /// </summary>
        private void ViewToData()
        {
            // Uses the DataSet loaded by the last EnterPage; this throws if TRG_APPNT was missing
            // when the page was loaded.
            DataTable dataTbl = m_dataSet.Tables["TRG_APPNT"];
            DataRow blRow;

            blRow = dataTbl.Rows[0];

            // Computed before the time fields are copied, and read from the view table, not the BL
            // row.
            ushort typeCD = GetFixedTimeDetailType();
            // SetField<ushort> stores the type code typed as ushort.
            blRow.SetField<ushort>("APP_TYP_CD", typeCD);
            
            DataRow viewRow = m_tableAppointTime.Rows[0];
            // Each cast needs a short in the view table; the Erase defaults and the loaded values
            // satisfy this.
            blRow["UP_OFF_HR"]  = (short)viewRow["TIME"];
            blRow["UP_OFF_MIN"] = (short)viewRow["MINUTE"];
            blRow["UP_OFF_SEC"] = (short)viewRow["SECOND"];

            // Row 1 is copied even for an event row, where it holds the derived
            // start-plus-one-second time.
            viewRow = m_tableAppointTime.Rows[1];
            blRow["DWN_OFF_HR"]  = (short)viewRow["TIME"];
            blRow["DWN_OFF_MIN"] = (short)viewRow["MINUTE"];
            blRow["DWN_OFF_SEC"] = (short)viewRow["SECOND"];

            viewRow = m_tableAppointDay.Rows[0];
            // A month or date of -1 is stored as it is.
            blRow["MNTH"] = (short)viewRow["MNTH"];
            blRow["DATE"] = (short)viewRow["DATE"];

            viewRow = m_tableAppointWeek.Rows[0];
            // Stores the week combo value.
            blRow["WEEK"] = (short)viewRow["WEEK"];
            // The seven weekday checkboxes are stored as one bitmask; the EVERY_DAY flag is not
            // stored and is rebuilt from the mask on load.
            blRow["DAY"] = GetWeekCheckBox();
            
            // This runs before any validation, so the edited values reach SetData even when
            // CheckData then refuses to leave the page.
            BL.BLInterface.ConditionSetFormIF.SetData(this.JobID, this.ID, m_dataSet);
        }

        /// <summary>
        /// 指定時刻固定時間詳細種別(1(0x01):ユーザ指定／2(0x02)全時間ON)を設定
        /// </summary>
        /// <returns>固定時間詳細種別</returns>
        private ushort GetFixedTimeDetailType()
        {
            // Defaults to 1; event rows always keep this value.
            ushort typeCD = 1;

            // イベント行ではない場合
            if (!IsEventRow)
            {
                //指定時刻で、指定時刻（上り／下り）に0（またはオフなし）が設定された場合、
                //固定時間詳細種別に2(0x02)全時間ONを設定。
                DataRow viewRow = m_tableAppointTime.Rows[0];
                short up_hour   = (short)viewRow["TIME"];
                short up_minute = (short)viewRow["MINUTE"];
                short up_second = (short)viewRow["SECOND"];

                viewRow = m_tableAppointTime.Rows[1];
                short down_hour = (short)viewRow["TIME"];
                short down_minute = (short)viewRow["MINUTE"];
                short down_second = (short)viewRow["SECOND"];

                // Only a start and end that are both exactly 0:0:0 give type 2; for example,
                // 00:00:00 to 00:00:00 gives 2, while 08:00:00 to 08:00:00 stays 1.
                if (   up_hour   == down_hour
                    && up_minute == down_minute
                    && up_second == down_second 
                    && up_hour   == 0
                    && up_minute == 0
                    && up_second == 0)
                {
                    typeCD = 2;
                }
            }

            // Returns 1 or 2.
            return typeCD;
        }

        /// <summary>
        /// 指定曜日チェックボックスチェック状態へ変換
        /// </summary>
        /// <param name="blRow">データ行</param>
        /// <returns>指定曜日チェックボックスチェック状態</returns>
        private DataRow SetWeekCheckBox(DataRow blRow)
        {
            // The week grid has one row, so the mask always decodes into Rows[0].
            DataRow viewRow = m_tableAppointWeek.Rows[0];
            // The unboxing cast requires the DAY column to hold ushort values; the result is
            // widened to int for the bit tests.
            int day = (ushort)blRow["DAY"];

            // Bit i maps to the i-th weekday, from Monday (bit 0) to Sunday (bit 6), and EVERY_DAY
            // is true only when all seven bits are set. For example, day = 5 (binary 101) checks
            // Monday and Wednesday, and day = 127 checks every box.
            viewRow.ItemArray = new object[] { blRow["WEEK"], 127 == (day & 127), 1 == (day & 1), 1 == ((day >> 1) & 1), 1 == ((day >> 2) & 1), 1 == ((day >> 3) & 1), 1 == ((day >> 4) & 1), 1 == ((day >> 5) & 1), 1 == ((day >> 6) & 1) };
            // The caller assigns the returned row to a local variable.
            return viewRow;
        }
        #endregion

        #region CanLeavePage
        /// <summary>
        /// ページ終了
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        /// <returns>可／不可</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            // Writes the grid values into m_dataSet and calls SetData before the checks run,
            // whatever the page result is.
            ViewToData();

            bool can = true;

            // Validation and its error dialogs run only when leaving with an OK result; any other
            // result leaves the page without checks.
            if (PageResult.OK == this.PageResult)
            {
                // CheckData shows at most one error message.
                can = CheckData();        
            }

            return can;
        }

        /// <summary>
        /// チェック
        /// </summary>
        /// <returns>可／不可</returns>
        private bool CheckData()
        {
            bool can = true;

            // The time check runs first, and the week check runs only if the time check passed, so
            // the user sees one error at a time.
            if (!CheckTime())
            {
                // The error text comes from the Messages resources.
                String message = Messages.JobTriggerFixedTimeControl_Time_CannotChangePage_AllTimeON;
                MessageHelper.ShowError(this, message);
                can = false;
            }
            else if (!CheckWeek())
            {
                String message = Messages.JobTriggerFixedTimeControl_Week_CannotChangePage;
                MessageHelper.ShowError(this, message);
                can = false;
            }

            return can;
        }

        /// <summary>
        /// 時刻チェック
        /// 開始と終了が同じ時刻で、月日・週が毎回、曜日で毎日がチェックされている場合はNG
        /// </summary>
        /// <returns>可／不可</returns>
        private bool CheckTime()
        {
            // Returns false only when the trigger is not an event row, the start equals the end,
            // month, date and week are all -1, and EVERY_DAY is checked.
            bool can = true;

            DataRow timeRow = m_tableAppointTime.Rows[0];
            short up_hour = (short)timeRow["TIME"];
            short up_minute = (short)timeRow["MINUTE"];
            short up_second = (short)timeRow["SECOND"];

            timeRow = m_tableAppointTime.Rows[1];
            short down_hour = (short)timeRow["TIME"];
            short down_minute = (short)timeRow["MINUTE"];
            short down_second = (short)timeRow["SECOND"];

            DataRow dayRow = m_tableAppointDay.Rows[0];
            short mnth = (short)dayRow["MNTH"];
            short date = (short)dayRow["DATE"];
            DataRow weekRow = m_tableAppointWeek.Rows[0];
            short week = (short)weekRow["WEEK"];
            // EVERY_DAY is the flag that CellValueChanged keeps in step with the seven weekday
            // boxes.
            bool every_day = (bool)weekRow["EVERY_DAY"];

            // Event rows skip this check, because their end time is always one second after the
            // start.
            if (!IsEventRow)
            {
                // Example: 08:00:00 to 08:00:00 with no month, date or week and every day checked
                // fails, while the same time with only Monday checked passes.
                if (up_hour == down_hour
                    && up_minute == down_minute
                    && up_second == down_second
                    && mnth == -1
                    && date == -1
                    && week == -1)
                {
                    if (every_day)
                    {
                        can = false;
                    }
                }
            }

            return can;
        }

        /// <summary>
        /// 曜日チェック
        /// 日付と曜日の関係チェックは、月日指定で毎回、曜日に全くチェックがはいっていない場合のみエラー
        /// </summary>
        /// <returns>可／不可</returns>
        private bool CheckWeek()
        {
            // Fails when no date is set (-1) and no weekday is checked; the month and week values
            // do not affect the result.
            bool can = true;

            // Only DATE is read; a set date makes empty weekdays acceptable, which matches the
            // week grid being disabled in that case.
            DataRow dayRow = m_tableAppointDay.Rows[0];
            short date = (short)dayRow["DATE"];
            DataRow weekRow = m_tableAppointWeek.Rows[0];
            bool monday = (bool)weekRow["MONDAY"];
            bool tuesday = (bool)weekRow["TUESDAY"];
            bool wednesday = (bool)weekRow["WEDNESDAY"];
            bool thursday = (bool)weekRow["THURSDAY"];
            bool friday = (bool)weekRow["FRIDAY"];
            bool saturday = (bool)weekRow["SATURDAY"];
            bool sunday = (bool)weekRow["SUNDAY"];

            if ( (-1 == date)
               && (!monday
               && !tuesday
               && !wednesday
               && !thursday
               && !friday
               && !saturday
               && !sunday))
            {
                can = false;
            }

            return can;
        }

        /// <summary>
        /// 指定曜日は変換
        /// </summary>
        /// <returns>指定曜日</returns>
        private ushort GetWeekCheckBox()
        {
            // Builds the mask from the table and not from the grid, so it reflects the last pushed
            // values.
            int day = 0;
            DataRow viewRow = m_tableAppointWeek.Rows[0];
            // Position i in m_columnAppointWeek becomes bit i: Monday = 1, Tuesday = 2, and so on
            // up to Sunday = 64, so all seven days give 127.
            for (int i = 0; i < m_columnAppointWeek.Length; i++)
            {
                // The unboxing cast needs a bool; the Erase defaults and SetWeekCheckBox always
                // store bools.
                bool check = (bool)viewRow[m_columnAppointWeek[i]];
                if (check)
                {
                    // Example: Monday and Friday give 1 | 16 = 17.
                    day |= (1 << i);
                }
            }

            // The largest possible value is 127, which fits in a ushort.
            return (ushort)day;
        }
        #endregion

        #region IsEditing
        /// <summary>
        /// ページ内でデータが編集されているかを示す値を取得します。
        /// </summary>
        /// <returns>ページ内でデータが編集されているかを示す値</returns>
        public override bool IsEditing()
        {
            // Reports whether any grid cell was committed dirty since the last EnterPage.
            return m_editing;
        }
        #endregion

        #region Grid

        #region 指定時間

        #region CellValueNeeded
        /// <summary>
        /// 指定時刻データセルの値を要求
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">データグリッドセルに値が表示される必要があるとき発生するイベントのヘルパーメソッド</param>
        private void CellValueNeededAppointTimeDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            // Row lookup through the unsorted view, so grid row index equals table row index.
            DataRowView lookRow = m_viewAppointTime[e.RowIndex];
            DataRow vtRow = lookRow.Row;

            // The grid column's DataPropertyName selects the table field, so one handler serves
            // all three columns.
            e.Value = vtRow[m_appointTimeDataGridView.Columns[e.ColumnIndex].DataPropertyName];
        }
        #endregion

        #region CellValuePushed
        /// <summary>
        /// 指定時刻データセル値変更
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">データグリッドセルに値が変更されたイベントのヘルパーメソッド</param>
        private void CellValuePushedAppointTimeDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            // Called whenever the user commits a cell edit, and also when code assigns a cell's
            // Value in virtual mode.
            DataRowView lookRow = m_viewAppointTime[e.RowIndex];
            DataRow vtRow = lookRow.Row;

            // The table is updated before the cascades below, because those cascades read other
            // cells back through CellValueNeeded.
            vtRow[m_appointTimeDataGridView.Columns[e.ColumnIndex].DataPropertyName] = e.Value;

            // Repaints so that the cells changed by the cascades show their new values.
            m_appointTimeDataGridView.Invalidate();

            // Only hour and minute edits cascade into the end row; second edits do not.
            if (m_columnJobTriggerFixedTimeTime.Index == e.ColumnIndex)
            {
                // The unboxing cast requires the combo to push a short.
                short val = (short)e.Value;
                // Cell writes inside ChangeTimeGrid raise this handler again for row 1, and there
                // ChangeTimeGrid does nothing.
                ChangeTimeGrid(val, e.RowIndex);
            }
            else if (m_columnJobTriggerFixedTimeMinute.Index == e.ColumnIndex)
            {
                short val = (short)e.Value;
                ChangeMinuteGrid(val, e.RowIndex);
            }

            // Recomputes the end row on every push. The writes in ChangeAppointTime1SecDiff
            // re-enter this handler, but each write happens only when the value differs, so the
            // re-entry stops once the end row equals start plus one second.
            if (IsEventRow)
            {
                ChangeAppointTime1SecDiff();
                m_fixedTimeOutline.Text = Resources.JobTriggerFixedTimeControl_m_fixedTimeOutlineEvent_Text;
                m_appointTimeDataGridView.Rows[0].HeaderCell.Value = Resources.JobTriggerFixedTimeControlm_appointTimeDataGridView_Rows0_Event;
                m_appointTimeDataGridView.Rows[1].Visible = false;
                m_panelPicture.Visible = false;
            }

            // Runs last, so the hourly pulse reflects the cascaded values.
            ChangePulse();
        }
        #endregion        

        #region CellValidating
        /// <summary>
        /// 指定時刻セルの編集終了時チェック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">データグリッドセルの値が妥当性の検査をしているときに発生するイベントのヘルパーメソッド</param>
        private void CellValidatingAppointTimeDataGridView(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // CellValidating also fires when the user leaves a cell without changing it; only
            // dirty cells are checked.
            if (m_appointTimeDataGridView.IsCurrentCellDirty)
            {
                if (m_columnJobTriggerFixedTimeTime.Index == e.ColumnIndex)
                {
                    // The new value has not been pushed yet, so it is read from the edited text
                    // and converted to the combo value through ResourceHelper.GetComboValue.
                    short val = (short)ResourceHelper.GetComboValue<CustomComboBoxColumn>(
                        m_columnJobTriggerFixedTimeTime, m_appointTimeDataGridView[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString());

                    // CanChangeTime shows its own error dialog before returning false.
                    bool can = CanChangeTime(val, e.RowIndex);

                    if (!can)
                    {
                        // Cancelling keeps the cell in edit mode, so the rejected value is never
                        // pushed to the table.
                        e.Cancel = true;
                    }
                }
                else if (m_columnJobTriggerFixedTimeMinute.Index == e.ColumnIndex)
                {
                    short val = (short)ResourceHelper.GetComboValue<CustomComboBoxColumn>(
                        m_columnJobTriggerFixedTimeMinute, m_appointTimeDataGridView[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString());

                    // CanChangeMinute uses the start hour already in the table to decide whether
                    // an unset minute is allowed.
                    bool can = CanChangeMinute(val, e.RowIndex);

                    if (!can)
                    {
                        e.Cancel = true;
                    }
                }

                // Set whenever the current cell is dirty, including when the edit was cancelled
                // above.
                m_editing = true;                
            }
        }
        #endregion

        #region CanChangeTime
        /// <summary>
        /// 時刻チェック
        /// 指定時刻終了時刻指定なしは、選択不可。
        /// </summary>
        /// <param name="time">時刻</param>
        /// <param name="rowIndex">行インデックス</param>
        /// <returns>可／不可</returns>
        private bool CanChangeTime(short time, int rowIndex)
        {
            bool can = true;

            // Only the end row rejects an unset hour chosen by the user; the end hour becomes -1
            // only through ChangeTimeGrid, which mirrors an unset start hour.
            if (1 == rowIndex && -1 == time)
            {
                String message = Messages.JobTriggerFixedTimeControl_EndTime_CanNotChange;
                MessageHelper.ShowError(this, message);
                can = false;
            }

            return can;
        }
        #endregion CanChangeTime

        #region CheckAppointTime1SecDiff
        /// <summary>
        /// 1秒後加算
        /// </summary>
        /// <param name="hh">時間</param>
        /// <param name="mm">分</param>
        /// <param name="ss">秒</param>
        internal static void ChangeAppointTime1SecDiff(ref short hh, ref short mm, ref short ss)
        {
            // Adds one second with carry. For example, 23:59:59 becomes 0:0:0, and 8:15:30 becomes
            // 8:15:31.
            bool addMinute = false;
            bool addHour = false;

            // The second is always incremented, and 59 wraps to 0 with a carry into the minute.
            if (ss != 59)
            {
                ss += 1;
            }
            else
            {
                ss = 0;
                addMinute = true;
            }

            // An unset minute (-1) absorbs the carry and stays -1, so no carry reaches the hour;
            // for example, 12:-1:59 becomes 12:-1:0.
            if (mm != -1)
            {
                if (addMinute)
                {
                    if (mm != 59)
                    {
                        mm += 1;
                    }
                    else
                    {
                        mm = 0;
                        addHour = true;
                    }
                }
            }

            // An unset hour (-1) stays -1; a set hour of 23 with a carry wraps to 0 with no day
            // carry.
            if (hh != -1)
            {
                if (addHour)
                {
                    if (hh != 23)
                    {
                        hh += 1;
                    }
                    else
                    {
                        hh = 0;
                    }
                }
            }
        }

        /// <summary>
        /// 1秒後加算
        /// </summary>
        private void ChangeAppointTime1SecDiff()
        {
            // In virtual mode, reading Value raises CellValueNeeded, so these values come from
            // m_tableAppointTime.
            short starth = (short)m_appointTimeDataGridView.Rows[0].Cells[m_columnJobTriggerFixedTimeTime.Index].Value;
            short startm = (short)m_appointTimeDataGridView.Rows[0].Cells[m_columnJobTriggerFixedTimeMinute.Index].Value;
            short starts = (short)m_appointTimeDataGridView.Rows[0].Cells[m_columnJobTriggerFixedTimeSecond.Index].Value;
            short endh = (short)m_appointTimeDataGridView.Rows[1].Cells[m_columnJobTriggerFixedTimeTime.Index].Value;
            short endm = (short)m_appointTimeDataGridView.Rows[1].Cells[m_columnJobTriggerFixedTimeMinute.Index].Value;
            short ends = (short)m_appointTimeDataGridView.Rows[1].Cells[m_columnJobTriggerFixedTimeSecond.Index].Value;

            // The start values are copied into locals and advanced; row 0 itself is never changed.
            ChangeAppointTime1SecDiff(ref starth, ref startm, ref starts);

            // Each end cell is written only when it differs, which keeps re-entrant
            // CellValuePushed calls to a minimum and lets them stop.
            if (endh != starth)
            {
                // In virtual mode, assigning Value raises CellValuePushed, which stores the value
                // in the table and reruns the event-row handling.
                m_appointTimeDataGridView.Rows[1].Cells[m_columnJobTriggerFixedTimeTime.Index].Value = starth;
            }

            if (endm != startm)
            {
                m_appointTimeDataGridView.Rows[1].Cells[m_columnJobTriggerFixedTimeMinute.Index].Value = startm;
            }

            if (ends != starts)
            {
                m_appointTimeDataGridView.Rows[1].Cells[m_columnJobTriggerFixedTimeSecond.Index].Value = starts;
            }
        }
        #endregion   

        #region ChangeTimeGrid
        /// <summary>
        /// 指定時刻時刻：指定時刻開始行自体に時刻が設定された場合、
        /// 指定時刻終了行の時刻も同じ時刻に設定。
        /// ※終了行の変更は可能。
        /// </summary>
        /// <param name="time">時刻</param>
        /// <param name="rowIndex">行インデックス</param>
        private void ChangeTimeGrid(short time, int rowIndex)
        {
            // Only a change to the start row cascades; the end row may be edited on its own
            // afterwards.
            if (rowIndex == 0)
            {
                // An unset start hour makes the end hour unset as well and locks it, so the end
                // row cannot carry its own hour.
                if (-1 == time)
                {
                    m_appointTimeDataGridView.Rows[1].Cells[m_columnJobTriggerFixedTimeTime.Index].Value = (short)(-1);
                    m_appointTimeDataGridView.Rows[1].Cells[m_columnJobTriggerFixedTimeTime.Index].ReadOnly = true;
                }
                else
                {
                    // When the start hour is set again after being unset, the locked end hour is
                    // released with the value 0.
                    short endVal = (short)m_appointTimeDataGridView.Rows[1].Cells[m_columnJobTriggerFixedTimeTime.Index].Value;
                    if (-1 == endVal)
                    {
                        m_appointTimeDataGridView.Rows[1].Cells[m_columnJobTriggerFixedTimeTime.Index].Value = (short)0;
                        m_appointTimeDataGridView.Rows[1].Cells[m_columnJobTriggerFixedTimeTime.Index].ReadOnly = false;
                    }

                    // An unset start minute is not allowed together with a set hour (see
                    // CanChangeMinute), so it is reset to 0 here; for example, choosing hour 9
                    // while the minute is -1 gives 9:00.
                    short minVal = (short)m_appointTimeDataGridView.Rows[0].Cells[m_columnJobTriggerFixedTimeMinute.Index].Value;
                    if (-1 == minVal)
                    {
                        m_appointTimeDataGridView.Rows[0].Cells[m_columnJobTriggerFixedTimeMinute.Index].Value = (short)0;
                    }
                }
            }
        }
        #endregion ChangeTimeGrid

        #region CanChangeMinute
        /// <summary>
        /// 分チェック
        /// 指定時刻開始分指定なしは、時に他のデータ（1～23）が選択されている場合は不可。
        /// 指定時刻終了分指定なしは、選択不可。
        /// </summary>
        /// <param name="minute">分</param>
        /// <param name="rowIndex">行インデックス</param>
        /// <returns>可／不可</returns>
        private bool CanChangeMinute(short minute, int rowIndex)
        {
            bool can = true;

            // Start row: an unset minute is allowed only while the start hour is also unset.
            if (rowIndex == 0)
            {
                // Reads the current start hour from the table, not the edited one, because only
                // the minute is being validated.
                short hour = (short)m_appointTimeDataGridView.Rows[0].Cells[m_columnJobTriggerFixedTimeTime.Index].Value;
                if (-1 == minute)
                {
                    if (-1 != hour)
                    {
                        String message = Messages.JobTriggerFixedTimeControl_StartMinute_CanNotChange;
                        MessageHelper.ShowError(this, message);
                        can = false;
                    }
                }            
            }
            else if (1 == rowIndex)
            {
                // End row: an unset minute can be chosen only through ChangeMinuteGrid, which
                // mirrors an unset start minute.
                if (-1 == minute)
                {
                    String message = Messages.JobTriggerFixedTimeControl_EndMinute_CanNotChange;
                    MessageHelper.ShowError(this, message);
                    can = false;
                }            
            }

            return can;
        }
        #endregion CanChangeMinute

        #region ChangeMinuteGrid
        /// <summary>
        /// 指定時刻分：指定時刻開始行自体に分が設定された場合、
        /// 指定時刻終了行の時刻も同じ分に設定。
        /// ※終了行の変更は可能
        /// </summary>
        /// <param name="minute">分</param>
        /// <param name="rowIndex">行インデックス</param>
        private void ChangeMinuteGrid(short minute, int rowIndex)
        {
            // Works like ChangeTimeGrid, but for the minute column; it never changes the start
            // row.
            if (rowIndex == 0)
            {
                if (-1 == minute)
                {
                    // Mirrors and locks an unset start minute in the end row.
                    m_appointTimeDataGridView.Rows[1].Cells[m_columnJobTriggerFixedTimeMinute.Index].Value = (short)(-1);
                    m_appointTimeDataGridView.Rows[1].Cells[m_columnJobTriggerFixedTimeMinute.Index].ReadOnly = true;
                }
                else
                {
                    short endVal = (short)m_appointTimeDataGridView.Rows[1].Cells[m_columnJobTriggerFixedTimeMinute.Index].Value;
                    if (-1 == endVal)
                    {
                        // Releases a locked end minute with the value 0 once the start minute is
                        // set.
                        m_appointTimeDataGridView.Rows[1].Cells[m_columnJobTriggerFixedTimeMinute.Index].Value = (short)0;                     
                        m_appointTimeDataGridView.Rows[1].Cells[m_columnJobTriggerFixedTimeMinute.Index].ReadOnly = false;
                    }
                }
            }
        }
        #endregion ChangeMinuteGrid
        #endregion

        #region 指定日付グリッド
        #region CellValueNeeded
        /// <summary>
        /// セルの値を要求
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">データグリッドセルに値が表示される必要があるとき発生するイベントのヘルパーメソッド</param>
        private void CellValueNeededAppointDayDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            // Same lookup as in the time grid, but over the single date row.
            DataRowView lookRow = m_viewAppointDay[e.RowIndex];
            DataRow vtRow = lookRow.Row;

            e.Value = vtRow[m_appointDateDataGridView.Columns[e.ColumnIndex].DataPropertyName];
        }
        #endregion

        #region CellValuePushed
        /// <summary>
        /// 指定日付データセル値変更
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">データグリッドセルに値が変更されたイベントのヘルパーメソッド</param>
        private void CellValuePushedAppointDayDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRowView lookRow = m_viewAppointDay[e.RowIndex];
            DataRow vtRow = lookRow.Row;

            // Both month and date are stored through this handler, keyed by the column's
            // DataPropertyName.
            vtRow[m_appointDateDataGridView.Columns[e.ColumnIndex].DataPropertyName] = e.Value;

            m_appointDateDataGridView.Invalidate();

            // Only a date change affects the week grid; a month change does not.
            if (m_columnTriggerFixedTimeDay.Index == e.ColumnIndex)
            {
                // The unboxing cast requires the day combo to push a short.
                short val = (short)e.Value;
                ChangeDateGrid(val);
            }
        }
        #endregion

        #region CellValidating
        /// <summary>
        /// 指定日付セルの編集終了時チェック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">データグリッドセルの値が妥当性の検査をしているときに発生するイベントのヘルパーメソッド</param>
        private void CellValidatingAppointDateDataGridView(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Runs only for a dirty cell, as in the time grid.
            if (m_appointDateDataGridView.IsCurrentCellDirty)
            {
                bool can = true;               
                DataRowView lookRow = m_viewAppointDay[e.RowIndex];
                DataRow vtRow = lookRow.Row;
                
                if (m_columnTriggerFixedTimeMonth.Index == e.ColumnIndex)
                {
                    short mntVal = (short)ResourceHelper.GetComboValue<CustomComboBoxColumn>(
                        m_columnTriggerFixedTimeMonth, m_appointDateDataGridView[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString());
                    // The edited value has not been pushed yet, so it comes from the edited text
                    // and the other field comes from the table.
                    short datVal = (short)vtRow["DATE"];

                    // CheckAppointDate may show an error or a confirm dialog before returning.
                    can = CheckAppointDate(mntVal, datVal);
                }
                else if (m_columnTriggerFixedTimeDay.Index == e.ColumnIndex)
                {
                    short mntVal = (short)vtRow["MNTH"];
                    short datVal = (short)ResourceHelper.GetComboValue<CustomComboBoxColumn>(
                        m_columnTriggerFixedTimeDay, m_appointDateDataGridView[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString());

                    can = CheckAppointDate(mntVal, datVal);     
                }
                
                // Returns before setting m_editing, so a rejected date edit, unlike a cancelled
                // time edit, does not mark the page as edited.
                if (!can)
                {
                    e.Cancel = true;
                    return;
                }

                m_editing = true;
            }
        }
        #endregion

        #region CheckAppointDate

        /// <summary>
        /// 固定時刻チェック
        /// </summary>
        /// <param name="month">月</param>
        /// <param name="date">日</param>
        /// <returns>可／不可</returns>
        private bool CheckAppointDate(short month, short date)
        {
            // Returns true unless the user cancels the confirm dialog or the month/date pair
            // cannot exist.
            bool can = true;

            // A date of -1 or 99 skips both checks.
            if (-1 != date && 99 != date)
            {
                // With month -1, a date above MaxDayEvery needs the user to press OK. For example,
                // date 30 shows the confirm dialog, while date 28 passes silently.
                if (-1 == month)
                {
                    if (MaxDayEvery < date)
                    {
                        String message = Messages.JobTriggerFixedTimeControl_EveryMonth_DayAfter28;
                        DialogResult result = MessageHelper.ShowConfirm(this, message, 
                            MessageBoxButtons.OKCancel,
                            MessageBoxDefaultButton.Button2);
                        if (DialogResult.Cancel == result)
                        {
                            can = false;
                        }
                    }
                }
                else if (1 <= month && 12 >= month)
                {
                    // The table is indexed from zero, so month 2 maps to 29: February 29 passes
                    // and February 30 fails, and month 4 maps to 30, so April 31 fails.
                    short maxDay = m_maxDayList[month - 1];
                    if (maxDay < date)
                    {
                        String message = Messages.JobTriggerFixedTimeControl_NoExistDate;
                        MessageHelper.ShowError(this, message);
                        can = false;
                    }
                }
            }

            return can;
        }
        #endregion

        #region ChangeDateGrid
        /// <summary>
        /// 指定日付：指定日付が指定されると、指定曜日は未設定で良いとする。(指定不可に変更する)
        /// </summary>
        /// <param name="date">日</param>
        private void ChangeDateGrid(short date)
        {
            // Any date other than -1, including 99, disables the week grid; CheckWeek then accepts
            // empty weekdays.
            if (-1 == date)
            {
                m_appointWeekDataGridView.Enabled = true;
            }
            else
            {
                m_appointWeekDataGridView.Enabled = false;   
            }
        }
        #endregion

        #endregion 指定日付

        #region 指定曜日
        #region CellValueNeeded
        /// <summary>
        /// セルの値を要求
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">データグリッドセルに値が表示される必要があるとき発生するイベントのヘルパーメソッド</param>
        private void CellValueNeededAppointWeekDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            // Same lookup pattern over the single week row.
            DataRowView lookRow = m_viewAppointWeek[e.RowIndex];
            DataRow vtRow = lookRow.Row;

            e.Value = vtRow[m_appointWeekDataGridView.Columns[e.ColumnIndex].DataPropertyName];
        }
        #endregion

        #region CellValuePushed
        /// <summary>
        /// 指定曜日データセルの値セット
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">データグリッドセルに値が変更されたイベントのヘルパーメソッド</param>
        private void CellValuePushedAppointWeekDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRowView lookRow = m_viewAppointWeek[e.RowIndex];
            DataRow vtRow = lookRow.Row;
            
            // Stores combo and checkbox values alike; the EVERY_DAY sync runs afterwards in
            // CellValueChanged.
            vtRow[m_appointWeekDataGridView.Columns[e.ColumnIndex].DataPropertyName] = e.Value;

            m_appointWeekDataGridView.Invalidate();
        }
        #endregion

        #region CellValidating
        /// <summary>
        /// 指定曜日セルの編集終了時チェック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">データグリッドセルの値が妥当性の検査をしているときに発生するイベントのヘルパーメソッド</param>
        private void CellValidatingAppointWeekDataGridView(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Week edits have no value checks; a dirty cell only marks the page as edited.
            if (m_appointWeekDataGridView.IsCurrentCellDirty)
            {
                m_editing = true;                
            }
        }
        #endregion
        #endregion

        #region CurrentCellDirtyStateChanged
        /// <summary>
        /// 指定曜日グリッド状態変更
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void CurrentCellDirtyStateChangedAppointWeekDataGridView(object sender, EventArgs e)
        {
            // A checkbox click makes the cell dirty but does not commit the value until the cell
            // is left; committing here pushes it at once.
            if (m_appointWeekDataGridView.IsCurrentCellDirty)
            {
                Point location = m_appointWeekDataGridView.CurrentCellAddress;

                // The range from EVERY_DAY to SUNDAY covers every checkbox column and leaves out
                // the week combo column.
                if (location.X >= m_columnTriggerFixedTimeEveryDay.Index)
                {
                    if (m_appointWeekDataGridView.CurrentCellAddress.X <= m_columnTriggerFixedTimeSunday.Index)
                    {
                        // CommitEdit pushes the new value to the table through CellValuePushed, so
                        // CellValueChanged can read it straight after.
                        m_appointWeekDataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
                        m_editing = true;
                    }
                }
            }
        }
        #endregion

        #region CellValueChanged
        /// <summary>
        /// 指定曜日グリッド値変更
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">データグリッドセルの値が変更されたイベントのヘルパーメソッド</param>
        private void CellValueChangedAppointWeekDataGridView(object sender, DataGridViewCellEventArgs e)
        {
            if (m_appointWeekDataGridView.IsCurrentCellDirty)
            {
                // The grid row index is also the view index, because the view is unsorted.
                DataGridViewRow dgRow = m_appointWeekDataGridView.Rows[e.RowIndex];
                DataRowView cbRow = m_viewAppointWeek[dgRow.Index];
                DataRow blRow = cbRow.Row;

                // Checking or clearing EVERY_DAY copies its value to all seven weekday flags.
                if (e.ColumnIndex == m_columnTriggerFixedTimeEveryDay.Index)
                {
                    // Reads the value just committed to the table, not the grid cell.
                    bool val = (bool)blRow["EVERY_DAY"];
                    blRow["MONDAY"] = val;
                    blRow["TUESDAY"] = val;
                    blRow["WEDNESDAY"] = val;
                    blRow["THURSDAY"] = val;
                    blRow["FRIDAY"] = val;
                    blRow["SATURDAY"] = val;
                    blRow["SUNDAY"] = val;
                }
                else if (e.ColumnIndex >=  m_columnTriggerFixedTimeMonday.Index && e.ColumnIndex <= m_columnTriggerFixedTimeSunday.Index)
                {
                    ushort weekly = GetWeekCheckBox();
                    // 127 means all seven weekday bits are set; for example, clearing only Sunday
                    // gives 63, so EVERY_DAY becomes false.
                    if (127 == weekly)
                    {
                        blRow["EVERY_DAY"] = true;
                    }
                    else
                    {
                        blRow["EVERY_DAY"] = false;
                    }
                }
            }
        }
        #endregion       

        #endregion Grid

        #region Pulse

        #region ChangePulse
        /// <summary>
        /// パルス変更（時刻）
        /// </summary>
        private void ChangePulse()
        {
            // Hides all 24 boxes first, so only the hours set below are drawn.
            int i = 0;
            // 初期画像非表示
            for (i = 0; i < m_pictureBox.Length; i++)
            {
                m_pictureBox[i].Visible = false;
            }

            // These reads go through CellValueNeeded and need typed values in both rows.
            short startHour = (short)m_appointTimeDataGridView.Rows[0].Cells[m_columnJobTriggerFixedTimeTime.Index].Value;
            short endHour = (short)m_appointTimeDataGridView.Rows[1].Cells[m_columnJobTriggerFixedTimeTime.Index].Value;
            short startMinute = (short)m_appointTimeDataGridView.Rows[0].Cells[m_columnJobTriggerFixedTimeMinute.Index].Value;
            short endMinute = (short)m_appointTimeDataGridView.Rows[1].Cells[m_columnJobTriggerFixedTimeMinute.Index].Value;
            short startSecond = (short)m_appointTimeDataGridView.Rows[0].Cells[m_columnJobTriggerFixedTimeSecond.Index].Value;
            short endSecond = (short)m_appointTimeDataGridView.Rows[1].Cells[m_columnJobTriggerFixedTimeSecond.Index].Value;

            // An unset start hour means the pattern repeats every hour, so the picture depends
            // only on the minutes and seconds.
            if (startHour == -1)
            {
                SetPulseTimeEqualsEvery(startMinute, endMinute, startSecond, endSecond);
            }
            else
            {                
                // Converts both times to seconds since midnight; for example, 08:30:00 gives 30600
                // and 17:00:00 gives 61200.
                int start = startHour * 60 * 60 + startMinute * 60 + startSecond;
                int end = endHour * 60 * 60 + endMinute * 60 + endSecond;

                // The start is before the end on the same day.
                if (start < end)
                {
                    SetPulseStartLessThanEnd(startHour, endHour, startMinute, endMinute);
                }
                else if (start > end)
                {                   
                    SetPulseStartGreaterThanEnd(startHour, endHour, startMinute, endMinute);
                }
                else if (0 == start)
                {
                    SetPulseStartEqualsEnd();
                }
                else
                {
                    // Equal, nonzero start and end times.
                    SetPulseStartEqualsEnd(startHour);
                }               
            }
        }

        /// <summary>
        /// パルスを設定（指定時刻開始＜指定時刻終了）
        /// </summary>
        /// <param name="startHour">指定時刻開始時刻</param>
        /// <param name="endHour">指定時刻終了時刻</param>
        /// <param name="startMinute">指定時刻開始分</param>
        /// <param name="endMinute">指定時刻終了分</param>
        private void SetPulseStartLessThanEnd(short startHour, short endHour, short startMinute, short endMinute)
        {
            int sh = startHour;
            int eh = endHour;

            // Adjacent hours, for example 8:10 to 9:20, need one image at the start hour.
            if (eh - sh == 1)
            {
                SetPulseImage(Icons.PulseUPDown1, sh);
            }
            else if (eh == sh)
            {
                if (startMinute == endMinute)
                {
                    SetPulseImage(Icons.PulseUpDown5, sh);
                }
                else
                {
                    SetPulseImage(Icons.PulseUpDown2, sh);
                }
            }
            else
            {
                // Example, 8:00 to 12:00: UP at hour 8, ON at hours 9 to 10, Down at hour 11; hour
                // 12 stays hidden.
                SetPulseImage(Icons.PulseUP, sh);

                for (int j = sh + 1; j <= eh - 2; j++)
                {
                    SetPulseImage(Icons.PulseON, j);
                }

                SetPulseImage(Icons.PulseDown, eh - 1);
            }            
        }

        /// <summary>
        /// パルスを設定（指定時刻開始＞指定時刻終了）
        /// </summary>
        /// <param name="startHour">指定時刻開始時刻</param>
        /// <param name="endHour">指定時刻終了時刻</param>
        /// <param name="startMinute">指定時刻開始分</param>
        /// <param name="endMinute">指定時刻終了分</param>
        private void SetPulseStartGreaterThanEnd(short startHour, short endHour, short startMinute, short endMinute)
        {
            int sh = startHour;
            int eh = endHour;

            // A difference of one hour across midnight happens only for start hour 23 and end hour
            // 0.
            if (eh + 24 - sh == 1)
            {
                SetPulseImage(Icons.PulseUPDown1, sh);
            }
            else
            {
                // Turns on the hours after midnight up to two before the end hour.
                for (int j = 0; j <= eh - 2; j++)
                {
                    SetPulseImage(Icons.PulseON, j);
                }

                // Same hour with the start later than the end, for example 8:40 to 8:10, so the
                // interval covers all of the day except part of that hour.
                if (eh == sh)
                {
                    // With end hour 0, eh - 1 is -1, and SetPulseImage ignores that index.
                    SetPulseImage(Icons.PulseON, eh - 1);

                    if (startMinute == endMinute)
                    {
                        SetPulseImage(Icons.PulseUpDown6, eh);
                    }
                    else
                    {
                        SetPulseImage(Icons.PulseUpDown3, eh);
                    }
                }
                else
                {
                    // Example, start 22 and end 3: ON at hours 0 to 1, Down at hour 2, UP at hour
                    // 22, and ON at hour 23 from the loop below.
                    SetPulseImage(Icons.PulseDown, eh - 1);
                    SetPulseImage(Icons.PulseUP, sh);
                }

                // Turns on every hour after the start hour until midnight.
                for (int j = sh + 1; j <= 23; j++)
                {
                    SetPulseImage(Icons.PulseON, j);
                }
            }
        }

        /// <summary>
        /// パルスを設定（指定時刻開始＝指定時刻終了）最初
        /// </summary>
        private void SetPulseStartEqualsEnd()
        {
            // Every one of the 24 boxes shows ON.
            for (int i = 0; i <= 23; i++)
            {
                SetPulseImage(Icons.PulseON, i);
            }
        }

        /// <summary>
        /// パルスを設定（指定時刻開始＝指定時刻終了）
        /// </summary>
        /// <param name="hour">時</param>        
        private void SetPulseStartEqualsEnd(short hour)
        {
            // Example, hour 6: ON at hours 0 to 5, UP at hour 6, and ON at hours 7 to 23.
            for (int j = 0; j < hour; j++)
            {
                SetPulseImage(Icons.PulseON, j);
            }

            SetPulseImage(Icons.PulseUP, hour);

            for (int j = hour + 1; j <= 23; j++)
            {
                SetPulseImage(Icons.PulseON, j);
            }
        }

        /// <summary>
        /// パルスを設定（開始時刻が指定なし）
        /// </summary>
        /// <param name="startMinute">指定時刻開始分</param>
        /// <param name="endMinute">指定時刻終了分</param>
        private void SetPulseTimeEqualsEvery(short startMinute, short endMinute, short startSecond, short endSecond)
        {
            // Both start hour and start minute are unset, so only the seconds can differ within
            // each minute.
            if (-1 == startMinute)
            {
                // Different seconds draw the same short-pulse image in every hour; equal seconds
                // draw all hours ON.
                if (startSecond != endSecond)
                {
                    for (int i = 0; i <= 23; i++)
                    {
                        SetPulseImage(Icons.PulseUpDown4, i);                        
                    }
                }
                else
                {
                    SetPulseStartEqualsEnd();
                }
            }
            else if (startMinute < endMinute)
            {
                for (int i = 0; i <= 23; i++)
                {
                    SetPulseImage(Icons.PulseUpDown7, i);
                }
            }
            else if (startMinute > endMinute)
            {
                for (int i = 0; i <= 23; i++)
                {
                    SetPulseImage(Icons.PulseUpDown3, i);
                }
            }
            else if (startMinute == endMinute)
            {
                // Equal minutes with equal seconds means all hours ON; with different seconds, a
                // narrow pulse is drawn in every hour.
                if (startSecond == endSecond)
                {
                    SetPulseStartEqualsEnd();
                }
                else
                {
                    for (int i = 0; i <= 23; i++)
                    {
                        SetPulseImage(Icons.PulseUpDown5, i);
                    }
                }
            }
        }

        /// <summary>
        /// パルス設定
        /// </summary>
        /// <param name="pulseImage">パルス画像</param>
        /// <param name="index">時刻インデックス</param>
        private void SetPulseImage(Image pulseImage, int index)
        {
            // Indexes outside 0 to 23 are ignored; this covers values such as eh - 1 = -1 when the
            // end hour is 0.
            if (0 <= index && m_pictureBox.Length > index)
            {
                m_pictureBox[index].Image = pulseImage;
                // Makes the box visible again after ChangePulse hid it.
                m_pictureBox[index].Visible = true;
            }
        }
        #endregion ChangePulse

        #endregion
    }
}
