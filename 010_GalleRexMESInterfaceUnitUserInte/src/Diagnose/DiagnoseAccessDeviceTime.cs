/*
 * Shows two virtual-mode grids of access-time figures, one for jobs (64 rows) and one for access
 * devices (16 rows), filled from a DataSet returned by PerformanceFormIF.GetPerformanceDevice.
 * Each EnterPage rebuilds the local tables with fixed blank rows, erases them and runs the fetch
 * through DiagnoseProcess.AsyncProecess; its success handler stores the DataSet, and SetView
 * copies result rows into the local tables by position. The grids hold no data themselves:
 * CellValueNeeded reads each cell from a DataView by row index and the column's DataPropertyName,
 * and gives the clear-button columns a caption. Clicking a clear button on a filled row stores
 * that row's ID in JobID or DeviceID and sends one of four clear requests, each of which reads
 * that property.
 */
using System;
using System.Data;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>性能調査(性能調査デバイスアクセス時間)画面を表すコントロールです。</summary>
    public partial class DiagnoseAccessDeviceTime : DiagnosePage
    {
        #region フィールド
        /// <summary>取得したPERFORMANCE_DEVICE_JOB、PERFORMANCE_DEVICE_DEVICEのデータ。</summary>
        private DataSet m_dataSet;

        /// <summary>ジョブ性能調査データ。</summary>
        private DataTable m_tableJobPerformanceStateList;

        /// <summary>ジョブ性能調査データ用ビュー。</summary>
        private DataView m_viewJobPerformanceStateList;

        /// <summary>アクセスデバイス性能調査データ。</summary>
        private DataTable m_tableAccessDevicePerformanceStateList;

        /// <summary>アクセスデバイス性能調査データ用ビュー。</summary>
        private DataView m_viewAccessDevicePerformanceStateList;
        #endregion

        #region プロパティ
        /// <summary>ジョブIDを設定／取得します。</summary>
        /// <value>ジョブID。</value>
        public System.UInt16 JobID { get; set; }

        /// <summary>サーバーIDを設定／取得します。</summary>
        /// <value>サーバーID。</value>
        public System.UInt16 ServerID { get; set; }

        /// <summary>デバイスIDを設定／取得します。</summary>
        /// <value>デバイスID。</value>
        public System.UInt16 DeviceID { get; set; }
        #endregion

        #region 関数
        /// <summary>DiagnoseAccessDeviceTimeクラスのインスタンスを初期化します。</summary>
        public DiagnoseAccessDeviceTime()
        {
            // InitializeComponent must run first, because Initialize sets properties on the grids
            // and columns it creates, and those fields are null before it runs.
            InitializeComponent();
            Initialize();
        }

        /// <summary>コントロールを初期化します。</summary>
        private void Initialize()
        {
            // Column header text stays on one line, and the row header text (the ODR number
            // written by SetRowHeaderJobPerformanceStateList) is centred.
            m_jobPerformanceStateListDataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            m_jobPerformanceStateListDataGridView.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // DataGridViewの各ColumnのDataPropertyNameプロパティを生成したDataTableの列名で設定する
            m_columnDiagnoseAccessDeviceTimeJobOrder.DataPropertyName = "ODR";
            // These names must match the DataTable column names added below, because the
            // CellValueNeeded handler looks up each cell by its column's DataPropertyName. The two
            // clear-button columns get no name and are answered before that lookup.
            m_columnDiagnoseAccessDeviceTimeJob.DataPropertyName = "JB_NM";
            m_columnDiagnoseAccessDeviceTimeJobToriggerNow.DataPropertyName = "CURRENT_TIME";
            m_columnDiagnoseAccessDeviceTimeJobToriggerMax.DataPropertyName = "MAX_TIME";
            m_columnDiagnoseAccessDeviceTimeJobOthersNow.DataPropertyName = "OTHER_CURRENT_TIME";
            m_columnDiagnoseAccessDeviceTimeJobOthersMax.DataPropertyName = "OTHER_MAX_TIME";

            //           -------------
            //       1   | N/A
            //           - - - - - - -
            //       2   |
            //           - - - - - - -
            //       3   |
            //           - - - - - - -
            //       :   :
            //           - - - - - - -
            //       n-1 |
            //           - - - - - - -
            //       n   |
            //           -------------
            m_tableJobPerformanceStateList = new DataTable();
            // Seven columns in this order; EraseDataJobPerformanceStateList and SetView assign
            // seven-item ItemArrays that depend on it. JB_ID has no grid column and is read only
            // by the click handler.
            m_tableJobPerformanceStateList.Columns.Add("ODR", typeof(System.UInt16));
            m_tableJobPerformanceStateList.Columns.Add("JB_NM", typeof(System.String));
            m_tableJobPerformanceStateList.Columns.Add("CURRENT_TIME", typeof(System.UInt16));
            m_tableJobPerformanceStateList.Columns.Add("MAX_TIME", typeof(System.UInt16));
            m_tableJobPerformanceStateList.Columns.Add("OTHER_CURRENT_TIME", typeof(System.UInt16));
            m_tableJobPerformanceStateList.Columns.Add("OTHER_MAX_TIME", typeof(System.UInt16));
            m_tableJobPerformanceStateList.Columns.Add("JB_ID", typeof(System.UInt16));

            // The grid reads rows through this view, not the table, so e.RowIndex is an index into
            // the view. No sort or filter is set, so view order matches table row order.
            m_viewJobPerformanceStateList = new DataView(m_tableJobPerformanceStateList);

            // The table is still empty here, so the grid starts with zero rows until EnterPage
            // adds them.
            m_jobPerformanceStateListDataGridView.RowCount = m_tableJobPerformanceStateList.Rows.Count;

            // アクセスデバイス性能調査
            m_accessDevicePerformanceStateListDataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            m_accessDevicePerformanceStateListDataGridView.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // DataGridViewの各ColumnのDataPropertyNameプロパティを生成したDataTableの列名で設定する
            m_columnDiagnoseAccessDeviceTimeDeviceOrder.DataPropertyName = "ODR";
            m_columnDiagnoseAccessDeviceTimeAccessDevice.DataPropertyName = "DEV_NM";
            m_columnDiagnoseAccessDeviceTimeToriggerNow.DataPropertyName = "CURRENT_TIME";
            m_columnDiagnoseAccessDeviceTimeToriggerMax.DataPropertyName = "MAX_TIME";
            m_columnDiagnoseAccessDeviceTimeOthersNow.DataPropertyName = "OTHER_CURRENT_TIME";
            m_columnDiagnoseAccessDeviceTimeOthersMax.DataPropertyName = "OTHER_MAX_TIME";

            //           -------------
            //       1   | N/A
            //           - - - - - - -
            //       2   |
            //           - - - - - - -
            //       3   |
            //           - - - - - - -
            //       :   :
            //           - - - - - - -
            //       n-1 |
            //           - - - - - - -
            //       n   |
            //           -------------
            m_tableAccessDevicePerformanceStateList = new DataTable();
            // Same layout as the job table, with DEV_NM and DEV_ID in place of JB_NM and JB_ID, so
            // the same seven-item ItemArray shape applies.
            m_tableAccessDevicePerformanceStateList.Columns.Add("ODR", typeof(System.UInt16));
            m_tableAccessDevicePerformanceStateList.Columns.Add("DEV_NM", typeof(System.String));
            m_tableAccessDevicePerformanceStateList.Columns.Add("CURRENT_TIME", typeof(System.UInt16));
            m_tableAccessDevicePerformanceStateList.Columns.Add("MAX_TIME", typeof(System.UInt16));
            m_tableAccessDevicePerformanceStateList.Columns.Add("OTHER_CURRENT_TIME", typeof(System.UInt16));
            m_tableAccessDevicePerformanceStateList.Columns.Add("OTHER_MAX_TIME", typeof(System.UInt16));
            m_tableAccessDevicePerformanceStateList.Columns.Add("DEV_ID", typeof(System.UInt16));

            // With no sort or filter set, the device grid's row index maps straight to the device
            // table's row order.
            m_viewAccessDevicePerformanceStateList = new DataView(m_tableAccessDevicePerformanceStateList);

            // Zero rows here as well; CreateDataAccessDevicePerformanceStateList sets the real
            // count.
            m_accessDevicePerformanceStateListDataGridView.RowCount = m_tableAccessDevicePerformanceStateList.Rows.Count;
        }

        /// <summary>リソースを読み込みます。</summary>
        public override void LoadResource()
        {
            System.Resources.ResourceManager resourceManager = Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(resourceManager, this);

            // The top-left header cells are filled from their own resource entries after the
            // general ResourceHelper call.
            m_jobPerformanceStateListDataGridView.TopLeftHeaderCell.Value = Properties.Resources.DiagnoseAccessDeviceTime_m_jobPerformanceStateListDataGridView_TopLeft;
            m_accessDevicePerformanceStateListDataGridView.TopLeftHeaderCell.Value = Properties.Resources.DiagnoseAccessDeviceTime_m_accessDevicePerformanceStateListDataGridView_TopLeft;
        }

        #region 性能デバイス/ジョブ性能調査データグリッドコントロール
        /// <summary>データグリッド(ジョブ性能調査)にデータを表示します。</summary>
        /// <param name="sender">イベントを上げたインスタンスが代入されます。</param>
        /// <param name="e">DataGridViewCellValueEventが代入されます。</param>
        private void CellValueNeededJobPerformanceStateListDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            // The button columns have no DataPropertyName, so they are answered with the caption
            // before the row lookup, which would find no matching table column for them. Every row
            // gets the caption, including erased ones.
            if (e.ColumnIndex == m_columnDiagnoseAccessDeviceTimeJobToriggerMaxClear.Index ||
                e.ColumnIndex == m_columnDiagnoseAccessDeviceTimeJobOthersMaxClear.Index)
            {
                e.Value = Properties.Resources.Performance_ClearButton_CellValue;
                return;
            }

            // In virtual mode the grid stores no values, and e.RowIndex indexes the DataView, so
            // the grid's RowCount must not exceed the view's row count. Example: row 2 in the
            // TriggerNow column returns the third table row's CURRENT_TIME, or DBNull if SetView
            // left that row erased.
            DataRowView drv = m_viewJobPerformanceStateList[e.RowIndex];
            DataRow dr = drv.Row;
            e.Value = dr[m_jobPerformanceStateListDataGridView.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>データグリッド(アクセスデバイス性能調査)にデータを表示します。</summary>
        /// <param name="sender">イベントを上げたインスタンスが代入されます。</param>
        /// <param name="e">DataGridViewCellValueEventが代入されます。</param>
        private void CellValueNeededAccessDevicePerformanceStateListDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            // Same handling as the job grid: both clear-button columns of this grid get the
            // caption before any table lookup.
            if (e.ColumnIndex == m_columnDiagnoseAccessDeviceTimeToriggerMaxClear.Index ||
                e.ColumnIndex == m_columnDiagnoseAccessDeviceTimeOthersMaxClear.Index)
            {
                e.Value = Properties.Resources.Performance_ClearButton_CellValue;
                return;
            }

            // Reads DEV_NM, a time value or the hidden ODR through the device view in the same way
            // as the job grid.
            DataRowView drv = m_viewAccessDevicePerformanceStateList[e.RowIndex];
            DataRow dr = drv.Row;
            e.Value = dr[m_accessDevicePerformanceStateListDataGridView.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>性能調査(ジョブ性能調査)画面で仮想モードのデータグリッドビュー「性能調査(ジョブ性能調査)」の行ヘッダにテキストを設定します。</summary>
        private void SetRowHeaderJobPerformanceStateList()
        {
            // Runs over every grid row, filled or blank. Reading Cells[0].Value in virtual mode
            // raises CellValueNeeded, so the header shows the hidden Order column's ODR. The {0,4}
            // format right-aligns it in four characters: ODR 7 gives "   7", and an erased row's
            // DBNull gives four spaces.
            for (int indexRow = 0; indexRow < m_jobPerformanceStateListDataGridView.Rows.Count; indexRow++)
            {
                m_jobPerformanceStateListDataGridView.Rows[indexRow].HeaderCell.Value = string.Format("{0,4}", m_jobPerformanceStateListDataGridView.Rows[indexRow].Cells[0].Value);
            }
        }

        /// <summary>性能調査(アクセスデバイス性能調査)画面で仮想モードのデータグリッドビュー「性能調査(アクセスデバイス性能調査)」の行ヘッダにテキストを設定します。</summary>
        private void SetRowHeaderAccessDevicePerformanceStateList()
        {
            // Same as the job grid, over the 16 device rows; the header shows each row's ODR from
            // the hidden Order column.
            for (int indexRow = 0; indexRow < m_accessDevicePerformanceStateListDataGridView.Rows.Count; indexRow++)
            {
                m_accessDevicePerformanceStateListDataGridView.Rows[indexRow].HeaderCell.Value = string.Format("{0,4}", m_accessDevicePerformanceStateListDataGridView.Rows[indexRow].Cells[0].Value);
            }
        }
        #endregion
        #endregion

        #region DiagnosePageの継承関数
        /// <summary>画面に入る際に呼ばれます。<br/>
        /// [処理概要]<br/>
        /// １．ジョブ性能調査、アクセスデバイス性能調査のテーブルを作り直す。<br/>
        /// ２．性能デバイスを取得して画面に表示する。</summary>
        /// <param name="pageData">PageData</param>
        public override void EnterPage(PageData pageData)
        {
            // テーブルをクリア
            m_tableJobPerformanceStateList.Rows.Clear();
            // Clearing both tables before the create steps keeps them at exactly 64 and 16 rows on
            // every entry; otherwise each entry would add another 64 and 16 blank rows.
            m_tableAccessDevicePerformanceStateList.Rows.Clear();

            // The rows must exist before DataToView, because its erase steps index rows 0 to 63
            // and 0 to 15 directly.
            CreateDataJobPerformanceStateList();
            CreateDataAccessDevicePerformanceStateList();
            // Erases the tables and starts the fetch; the grids are filled later, when the success
            // handler calls SetView.
            DataToView();
        }

        /// <summary>ジョブ性能調査データテーブルの作成</summary>
        private void CreateDataJobPerformanceStateList()
        {
            // Always 64 blank rows, whatever the fetch returns. SetView fills them by position, so
            // at most 64 job rows can be shown.
            for (int index = 0; index < 64; index++)
            {
                m_tableJobPerformanceStateList.Rows.Add();
            }

            // RowCount follows the table, so each grid row has a view row for CellValueNeeded to
            // read.
            m_jobPerformanceStateListDataGridView.RowCount = m_tableJobPerformanceStateList.Rows.Count;
        }

        /// <summary>アクセスデバイス性能調査データテーブルの作成</summary>
        private void CreateDataAccessDevicePerformanceStateList()
        {
            // Always 16 blank rows; SetView fills them by position, so at most 16 device rows can
            // be shown.
            for (int index = 0; index < 16; index++)
            {
                m_tableAccessDevicePerformanceStateList.Rows.Add();
            }

            // Keeps the device grid's row count equal to the table's, as the CellValueNeeded
            // lookup needs.
            m_accessDevicePerformanceStateListDataGridView.RowCount = m_tableAccessDevicePerformanceStateList.Rows.Count;
        }

        /// <summary>ジョブ性能調査データをクリアする。</summary>
        private void EraseDataJobPerformanceStateList()
        {
            // Relies on the 64 rows made by CreateDataJobPerformanceStateList; Rows[index] throws
            // if fewer exist.
            for (int index = 0; index < 64; index++)
            {
                DataRow dr = m_tableJobPerformanceStateList.Rows[index];

                // Seven values, one per table column: every numeric column becomes DBNull and the
                // name becomes an empty string, so the row shows blank. Because JB_ID is DBNull,
                // the click handler ignores an erased row.
                dr.ItemArray = new object[] { DBNull.Value, "", DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value };
            }
        }

        /// <summary>アクセスデバイス性能調査データをクリアする。</summary>
        private void EraseDataAccessDevicePerformanceStateList()
        {
            for (int index = 0; index < 16; index++)
            {
                DataRow dr = m_tableAccessDevicePerformanceStateList.Rows[index];

                // Same blanking for the device rows. DEV_ID becomes DBNull, so a click on an
                // erased row sends no clear request.
                dr.ItemArray = new object[] { DBNull.Value, "", DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value };
            }
        }

        /// <summary>データをビューに表示</summary>
        private void DataToView()
        {
            // データクリア
            EraseDataJobPerformanceStateList();
            // Erasing first means any row that the new result does not fill, or fills with no
            // name, shows blank instead of old values.
            EraseDataAccessDevicePerformanceStateList();

            // データ取得
            GetPerformanceDevice();
        }

        /// <summary>ビューにデータをセット</summary>
        private void SetView()
        {
            // データテーブルをチェック
            DataTable dtJob = m_dataSet.Tables["PERFORMANCE_DEVICE_JOB"];

            #region ジョブ性能調査【ビューへセット】
            // Tables[name] returns null when the result has no such table, and the job grid then
            // stays blank.
            if (dtJob != null)
            {
                // Result rows map to table rows by position: result row n goes to table row n. The
                // result can have at most 64 rows, because Rows[rowViewIndex] throws past the last
                // table row.
                int rowViewIndex = 0;
                foreach (DataRow dataRow in dtJob.Rows)
                {
                    //---------------------------------
                    // ビューに転記
                    //---------------------------------
                    DataRow viewRow = m_tableJobPerformanceStateList.Rows[rowViewIndex];
                    // The index advances before the name check, so a skipped result row still uses
                    // up its table row and later rows keep their positions. Example: if result row
                    // 1 has no JB_NM, table row 1 stays erased and result row 2 lands in table row
                    // 2.
                    rowViewIndex++;
                    // Field<string> returns null for DBNull, so a null name and an empty name both
                    // count as no data.
                    string jobName = dataRow.Field<string>("JB_NM");
                    //--------------------------------------------------
                    // 一連番号に対応するデータが存在しない場合スキップ
                    //--------------------------------------------------
                    if (string.IsNullOrEmpty(jobName))
                    {
                        continue;
                    }
                    // The ItemArray order must follow the table's column order (ODR, name, four
                    // times, ID), and each time value must convert to UInt16 (0 to 65535) or the
                    // assignment throws.
                    viewRow.ItemArray = new object[]
                        {
                            dataRow["ODR"],
                            jobName,
                            dataRow["CURRENT_TIME"],
                            dataRow["MAX_TIME"],
                            dataRow["OTHER_CURRENT_TIME"],
                            dataRow["OTHER_MAX_TIME"],
                            dataRow["JB_ID"]
                        };
                }
            }
            #endregion

            // データテーブルをチェック
            DataTable dtDevice = m_dataSet.Tables["PERFORMANCE_DEVICE_DEVICE"];

            #region アクセスデバイス性能調査【ビューへセット】
            // Same null check for the device result table; a missing table leaves the device grid
            // blank.
            if (dtDevice != null)
            {
                // Device result rows also map by position, at most 16 of them.
                int rowViewIndex = 0;
                foreach (DataRow dataRow in dtDevice.Rows)
                {
                    //---------------------------------
                    // ビューに転記
                    //---------------------------------
                    DataRow viewRow = m_tableAccessDevicePerformanceStateList.Rows[rowViewIndex];
                    // The same early advance: a nameless device row leaves its table row blank and
                    // later rows stay in place.
                    rowViewIndex++;
                    string deviceNmae = dataRow.Field<string>("DEV_NM");
                    //--------------------------------------------------
                    // デバイス名が存在しない場合スキップ
                    //--------------------------------------------------
                    if (string.IsNullOrEmpty(deviceNmae))
                    {
                        continue;
                    }
                    // The ItemArray order must follow the table's column order (ODR, name, four
                    // times, ID), and each time value must convert to UInt16 (0 to 65535) or the
                    // assignment throws.
                    viewRow.ItemArray = new object[]
                        {
                            dataRow["ODR"],
                            deviceNmae,
                            dataRow["CURRENT_TIME"],
                            dataRow["MAX_TIME"],
                            dataRow["OTHER_CURRENT_TIME"],
                            dataRow["OTHER_MAX_TIME"],
                            dataRow["DEV_ID"]
                        };
                }
            }
            #endregion

            // デバイスアクセスヘッダ設定
            this.SetRowHeaderJobPerformanceStateList();
            // Headers are set only after both tables are filled, because they read ODR through
            // CellValueNeeded.
            this.SetRowHeaderAccessDevicePerformanceStateList();
            // Invalidate makes each virtual-mode grid repaint, so it requests every shown cell
            // again from the updated tables.
            this.m_jobPerformanceStateListDataGridView.Invalidate();
            this.m_accessDevicePerformanceStateListDataGridView.Invalidate();
        }

        #region ジョブ性能調査データグリッドビュー
        /// <summary>データグリッド(ジョブ性能調査)セルクリックイベント</summary>
        /// <param name="sender">イベントを上げたインスタンスが代入されます。</param>
        /// <param name="e">DataGridViewCellEventArgsが代入されます。</param>
        private void CellContentClickJobPerformanceStateListDataGridView(object sender, DataGridViewCellEventArgs e)
        {
            // The clear requests send the clicked row's job ID; a row that shows no job
            // clears nothing.
            if (e.RowIndex < 0 || m_viewJobPerformanceStateList[e.RowIndex].Row.IsNull("JB_ID"))
            {
                return;
            }
            // JobID is set on a click in any column of a filled row, before the column checks.
            // Only the two clear columns then send a request.
            this.JobID = m_viewJobPerformanceStateList[e.RowIndex].Row.Field<System.UInt16>("JB_ID");

            if (e.ColumnIndex == m_columnDiagnoseAccessDeviceTimeJobToriggerMaxClear.Index)
            {
                // The request runs straight from the click, and its BL call reads JobID, so JobID
                // has to be set first.
                this.ClearMaxDeviceTimeFromJobPerformanceTriggerData();
                return;
            }

            if (e.ColumnIndex == m_columnDiagnoseAccessDeviceTimeJobOthersMaxClear.Index)
            {
                this.ClearMaxDeviceTimeFromJobPerformanceOtherData();
                return;
            }
        }
        #endregion

        #region アクセスデバイス性能調査データグリッドビュー
        /// <summary>データグリッド(アクセスデバイス性能調査)セルクリックイベント</summary>
        /// <param name="sender">イベントを上げたインスタンスが代入されます。</param>
        /// <param name="e">DataGridViewCellEventArgsが代入されます。</param>
        private void CellContentClickAccessDevicePerformanceStateListDataGridView(object sender, DataGridViewCellEventArgs e)
        {
            // The clear requests send the clicked row's device ID; a row that shows no
            // device clears nothing.
            if (e.RowIndex < 0 || m_viewAccessDevicePerformanceStateList[e.RowIndex].Row.IsNull("DEV_ID"))
            {
                return;
            }
            // DeviceID is set before the column checks, because both device clear requests read
            // it.
            this.DeviceID = m_viewAccessDevicePerformanceStateList[e.RowIndex].Row.Field<System.UInt16>("DEV_ID");

            if (e.ColumnIndex == m_columnDiagnoseAccessDeviceTimeJobToriggerMaxClear.Index)
            {
                this.ClearMaxDeviceTimeFromDevicePerformanceTriggerData();
                return;
            }

            if (e.ColumnIndex == m_columnDiagnoseAccessDeviceTimeJobOthersMaxClear.Index)
            {
                this.ClearMaxDeviceTimeFromDevicePerformanceOtherData();
                return;
            }
        }
        #endregion

        #region ボタン
        /// <summary>性能調査(アクセスデバイス時間)の情報を更新する(ボタン[Renew]押下時)のイベント処理です。</summary>
        /// <param name="sender">イベントハンドラ。</param>
        /// <param name="e">イベント。</param>
        private void ClickRenewButton(object sender, System.EventArgs e)
        {
            // 画面は任意のタイミングで復帰できるようにページを読み込む
            LoadPageData(this); // DiagnosePage.LoadPageDataが呼ばれる。
        }
        #endregion

        #region 性能調査(アクセスデバイス時間)
        #region 性能デバイス取得
        /// <summary>性能デバイス取得処理を実施</summary>
        public void GetPerformanceDevice()
        {
            // No failedDefaultMessage is set here, unlike in the four clear requests.
            AsyncProcessControl pc = new AsyncProcessControl()
            {
                page = this,
                caption = Messages.DiagnoseAccessDeviceTime_GetPerformanceDevice_Executing, // リソースに変更
                blIf = this.BLInterfaceCall_GetPerformanceDevice,
                successAfterProcess = this.AsyncSuccessProcess_GetPerformanceDevice
            };

            // pc is passed by ref, and the loop repeats as long as pc.doNextPrrocess is true,
            // checked before each pass.
            while (pc.doNextPrrocess)
            {
                DiagnoseProcess.AsyncProecess(ref pc, false);
            }
        }
        /// <summary>BLインタフェース呼び出し</summary>
        /// <param name="e">非同期処理制御</param>
        /// <param name="ds">取得結果(情報がない場合はNULL)</param>
        /// <returns>処理結果(True:成功、False:失敗)</returns>
        private bool BLInterfaceCall_GetPerformanceDevice(AsyncProcessControl e, out DataSet ds)
        {
            // AsyncSuccessProcess_GetPerformanceDevice later reads the result from the control as
            // e.ds.
            return PerformanceFormIF.GetPerformanceDevice(ConnectionID, out ds);
        }
        /// <summary>非同期処理が成功した後の処理</summary>
        /// <param name="e">非同期処理制御</param>
        private void AsyncSuccessProcess_GetPerformanceDevice(AsyncProcessControl e)
        {
            // 取得内容を転記
            this.m_dataSet = e.ds;

            // ビューへセット
            this.SetView();
        }
        #endregion

        #region ジョブ性能調査(トリガ実行時間最大値クリア)非同期制御
        /// <summary>ジョブ性能調査(トリガ実行時間最大値クリア)を実行する。</summary>
        /// <returns>処理結果(true:成功、false:失敗)</returns>
        public bool ClearMaxDeviceTimeFromJobPerformanceTriggerData()
        {
            // Same pattern as GetPerformanceDevice, with a failure message added to the control.
            AsyncProcessControl pc = new AsyncProcessControl()
            {
                page = this,
                caption = Messages.DiagnoseAccessDeviceTime_ClearMaxDeviceTimeFromJobPerformanceTriggerData_Executing, // リソースに変更
                blIf = this.BLInterfaceCall_SetClearMaxDeviceTimeFromJobPerformanceTriggerData,
                successAfterProcess = this.AsyncSuccessProcess_SetClearMaxDeviceTimeFromJobPerformanceTriggerData,
                failedDefaultMessage = Messages.DiagnoseAccessDeviceTime_JobTriggerPeakValClear_Failure
            };

            // Holds the result of the last AsyncProecess call; it stays false if the loop body
            // never runs.
            bool retValue = false;

            while (pc.doNextPrrocess)
            {
                retValue = DiagnoseProcess.AsyncProecess(ref pc, false);
            }

            return retValue;
        }
        /// <summary>BLインタフェース呼び出し</summary>
        /// <param name="e">非同期処理制御</param>
        /// <param name="ds">メッセージ情報(情報がない場合はNULL)</param>
        /// <returns>処理結果(True:成功、False:失敗)</returns>
        private bool BLInterfaceCall_SetClearMaxDeviceTimeFromJobPerformanceTriggerData(AsyncProcessControl e, out DataSet ds)
        {
            // The clear targets the job of the clicked grid row, set as the JobID property.
            return PerformanceFormIF.SetClearMaxDeviceTimeFromJobPerformanceTriggerData(ConnectionID, JobID, out ds);
        }
        /// <summary>非同期処理が成功した後の処理</summary>
        /// <param name="e">非同期処理制御</param>
        private void AsyncSuccessProcess_SetClearMaxDeviceTimeFromJobPerformanceTriggerData(AsyncProcessControl e)
        {
            // Only a message is shown. The grids are not fetched again here, so the displayed
            // maximum keeps its old value until the data are fetched again.
            string success = Messages.DiagnoseAccessDeviceTime_JobTriggerPeakValClear_Success;
            MessageHelper.ShowInformation(this, success);
        }
        #endregion

        #region ジョブ性能調査(その他処理実行時間最大値クリア)非同期制御
        /// <summary>ジョブ性能調査(その他処理実行時間最大値クリア)を実行する。</summary>
        /// <returns>処理結果(true:成功、false:失敗)</returns>
        public bool ClearMaxDeviceTimeFromJobPerformanceOtherData()
        {
            // Same as the trigger clear, but it clears the other-processing maximum for the job in
            // JobID.
            AsyncProcessControl pc = new AsyncProcessControl()
            {
                page = this,
                caption = Messages.DiagnoseAccessDeviceTime_ClearMaxDeviceTimeFromJobPerformanceOtherData_Executing, // リソースに変更
                blIf = this.BLInterfaceCall_SetClearMaxDeviceTimeFromJobPerformanceOtherData,
                successAfterProcess = this.AsyncSuccessProcess_SetClearMaxDeviceTimeFromJobPerformanceOtherData,
                failedDefaultMessage = Messages.DiagnoseAccessDeviceTime_JobOtherPeakValClear_Failure
            };

            // The last AsyncProecess result is returned, or false if no pass runs.
            bool retValue = false;

            while (pc.doNextPrrocess)
            {
                retValue = DiagnoseProcess.AsyncProecess(ref pc, false);
            }

            return retValue;
        }
        /// <summary>BLインタフェース呼び出し</summary>
        /// <param name="e">非同期処理制御</param>
        /// <param name="ds">メッセージ情報(情報がない場合はNULL)</param>
        /// <returns>処理結果(True:成功、False:失敗)</returns>
        private bool BLInterfaceCall_SetClearMaxDeviceTimeFromJobPerformanceOtherData(AsyncProcessControl e, out DataSet ds)
        {
            // The clear targets the job of the clicked grid row, set as the JobID property.
            return PerformanceFormIF.SetClearMaxDeviceTimeFromJobPerformanceOtherData(ConnectionID, JobID, out ds);
        }
        /// <summary>非同期処理が成功した後の処理</summary>
        /// <param name="e">非同期処理制御</param>
        private void AsyncSuccessProcess_SetClearMaxDeviceTimeFromJobPerformanceOtherData(AsyncProcessControl e)
        {
            // As with the trigger clear, this only reports success and does not refresh the grids.
            string success = Messages.DiagnoseAccessDeviceTime_JobOtherPeakValClear_Success;
            MessageHelper.ShowInformation(this, success);
        }
        #endregion

        #region デバイス性能調査(トリガ実行時間最大値クリア)非同期制御
        /// <summary>デバイス性能調査(トリガ実行時間最大値クリア)を実行する。</summary>
        /// <returns>処理結果(true:成功、false:失敗)</returns>
        public bool ClearMaxDeviceTimeFromDevicePerformanceTriggerData()
        {
            // Device version of the trigger clear; the request uses the DeviceID set by the device
            // grid's click handler.
            AsyncProcessControl pc = new AsyncProcessControl()
            {
                page = this,
                caption = Messages.DiagnoseAccessDeviceTime_ClearMaxDeviceTimeFromDevicePerformanceTriggerData_Executing, // リソースに変更
                blIf = this.BLInterfaceCall_SetClearMaxDeviceTimeFromDevicePerformanceTriggerData,
                successAfterProcess = this.AsyncSuccessProcess_SetClearMaxDeviceTimeFromDevicePerformanceTriggerData,
                failedDefaultMessage = Messages.DiagnoseAccessDeviceTime_DevTriggerPeakValClear_Failure
            };

            // The last AsyncProecess result is returned, or false if no pass runs.
            bool retValue = false;

            while (pc.doNextPrrocess)
            {
                retValue = DiagnoseProcess.AsyncProecess(ref pc, false);
            }

            return retValue;
        }
        /// <summary>BLインタフェース呼び出し</summary>
        /// <param name="e">非同期処理制御</param>
        /// <param name="ds">メッセージ情報(情報がない場合はNULL)</param>
        /// <returns>処理結果(True:成功、False:失敗)</returns>
        private bool BLInterfaceCall_SetClearMaxDeviceTimeFromDevicePerformanceTriggerData(AsyncProcessControl e, out DataSet ds)
        {
            // The clear targets the device of the clicked grid row, set as the DeviceID property.
            return PerformanceFormIF.SetClearMaxDeviceTimeFromDevicePerformanceTriggerData(ConnectionID, DeviceID, out ds);
        }
        /// <summary>非同期処理が成功した後の処理</summary>
        /// <param name="e">非同期処理制御</param>
        private void AsyncSuccessProcess_SetClearMaxDeviceTimeFromDevicePerformanceTriggerData(AsyncProcessControl e)
        {
            // Success is reported only; the device grid keeps its old values until the next fetch.
            string success = Messages.DiagnoseAccessDeviceTime_DevTriggerPeakValClear_Success;
            MessageHelper.ShowInformation(this, success);
        }
        #endregion

        #region デバイス性能調査(その他処理実行時間最大値クリア)非同期制御
        /// <summary>デバイス性能調査(その他処理実行時間最大値クリア)を実行する。</summary>
        /// <returns>処理結果(true:成功、false:失敗)</returns>
        public bool ClearMaxDeviceTimeFromDevicePerformanceOtherData()
        {
            // Clears the other-processing maximum for the device in DeviceID, through the same
            // control pattern.
            AsyncProcessControl pc = new AsyncProcessControl()
            {
                page = this,
                caption = Messages.DiagnoseAccessDeviceTime_ClearMaxDeviceTimeFromDevicePerformanceOtherData_Executing, // リソースに変更
                blIf = this.BLInterfaceCall_SetClearMaxDeviceTimeFromDevicePerformanceOtherData,
                successAfterProcess = this.AsyncSuccessProcess_SetClearMaxDeviceTimeFromDevicePerformanceOtherData,
                failedDefaultMessage = Messages.DiagnoseAccessDeviceTime_DevOtherPeakValClear_Failure
            };

            // The last AsyncProecess result is returned, or false if no pass runs.
            bool retValue = false;

            while (pc.doNextPrrocess)
            {
                retValue = DiagnoseProcess.AsyncProecess(ref pc, false);
            }

            return retValue;
        }
        /// <summary>BLインタフェース呼び出し</summary>
        /// <param name="e">非同期処理制御</param>
        /// <param name="ds">メッセージ情報(情報がない場合はNULL)</param>
        /// <returns>処理結果(True:成功、False:失敗)</returns>
        private bool BLInterfaceCall_SetClearMaxDeviceTimeFromDevicePerformanceOtherData(AsyncProcessControl e, out DataSet ds)
        {
            // The clear targets the device of the clicked grid row, set as the DeviceID property.
            return PerformanceFormIF.SetClearMaxDeviceTimeFromDevicePerformanceOtherData(ConnectionID, DeviceID, out ds);
        }
        /// <summary>非同期処理が成功した後の処理</summary>
        /// <param name="e">非同期処理制御</param>
        private void AsyncSuccessProcess_SetClearMaxDeviceTimeFromDevicePerformanceOtherData(AsyncProcessControl e)
        {
            // Success is reported only; the device grid is not refetched here.
            string success = Messages.DiagnoseAccessDeviceTime_DevOtherPeakValClear_Success;
            MessageHelper.ShowInformation(this, success);
        }
        #endregion
        #endregion
        #endregion
    }
}
