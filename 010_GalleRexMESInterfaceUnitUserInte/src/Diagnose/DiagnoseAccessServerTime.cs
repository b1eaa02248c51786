/*
 * A diagnostic page that shows current and peak access times for jobs and servers in two read-only
 * virtual-mode grids. Each grid is backed by a local DataTable with a fixed number of placeholder
 * rows: 64 for jobs and 16 for servers. On entering the page the tables are rebuilt and blanked,
 * and an async business-layer call returns a DataSet. Its job and server tables are copied by
 * position into the local rows, and the grids then pull values through CellValueNeeded. Clicking a
 * clear button on a filled row stores that row's ID in JobID or ServerID and runs an async request
 * that resets the stored peak.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using BLInterface = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// サーバ遅延
    /// </summary>
    public class DiagnoseAccessServerTime : DiagnosePage
    {
        /// <summary>
        /// サーバ遅延管理テーブルのアクセス時間無効値
        /// </summary>
        private const ulong AccessTimeInvalid = 0xFFFFFFFF;

        /// <summary>
        /// DataSet from the latest successful fetch; SetView reads its PERFORMANCE_SERVER_JOB and
        /// PERFORMANCE_SERVER_SERVER tables, and it stays null until the first fetch succeeds.
        /// </summary>
        private DataSet m_dataSet;
        /// <summary>
        /// Backing store for the job grid; after Initialize or EnterPage it holds exactly 64 rows,
        /// which SetView and EraseDataJob address by index.
        /// </summary>
        private DataTable m_tableJob;
        /// <summary>
        /// The cell handlers map a grid row index through this view, so the view's row order
        /// decides what each grid row shows; no sort or filter is set, so it follows table order.
        /// </summary>
        private DataView m_viewJob;
        private DataTable m_tableServer;
        private DataView m_viewServer;

        private IContainer components;
        private CustomLabel m_jobAccessTimeTitle;
        private CustomDataGridView m_gridJob;
        private CustomDataGridView m_gridServer;
        private Button m_renewButton;
        private CustomLabel m_serverAccessTimeTitle;
        private Label m_jobAccessTimeOutline;
        private Label m_serverAccessTimeOutline;
        private DataGridViewTextBoxColumn m_columnDiagnoseServerAccessTimeServerOrder;
        private DataGridViewTextBoxColumn m_columnDiagnoseServerAccessTimeAccessServer;
        private DataGridViewTextBoxColumn m_columnDiagnoseServerAccessTimeServerNow;
        private DataGridViewTextBoxColumn m_columnDiagnoseServerAccessTimeServerMax;
        private DataGridViewButtonColumn m_columnDiagnoseServerAccessTimeServerMaxClear;
        private DataGridViewTextBoxColumn m_columnDiagnoseServerAccessTimeJobOrder;
        private DataGridViewTextBoxColumn m_columnDiagnoseServerAccessTimeJob;
        private DataGridViewTextBoxColumn m_columnDiagnoseServerAccessTimeJobNow;
        private DataGridViewTextBoxColumn m_columnDiagnoseServerAccessTimeJobMax;
        private DataGridViewButtonColumn m_columnDiagnoseServerAccessTimeJobMaxClear;

        /// <summary>
        /// Set by the job grid's click handler just before the reset request, which then reads it;
        /// it is a public settable property, so any caller can change it between those steps.
        /// </summary>
        public ushort JobID { get; set; }
        /// <summary>
        /// Filled from the clicked server row's SRV_ID and read by the server reset call.
        /// </summary>
        public ushort ServerID { get; set; }
        public ushort DeviceID { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DiagnoseAccessServerTime()
        {
            // Must run before Initialize, which configures grids and columns that only exist once
            // this has created them.
            InitializeComponent();

            // 初期化                                      
            Initialize();
        }

        /// <summary>
        /// ページの初期化処理
        /// </summary>
        private void Initialize()
        {
            #region Job ------------------------------------------------
            m_gridJob.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            m_gridJob.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // 各カラムをデータソースの各列にバインド
            m_columnDiagnoseServerAccessTimeJobOrder.DataPropertyName = "ODR";
            // The grid runs in virtual mode, so these names do not bind data; the CellValueNeeded
            // handlers use them as column keys into the backing DataRow.
            m_columnDiagnoseServerAccessTimeJob.DataPropertyName = "JB_NM";
            m_columnDiagnoseServerAccessTimeJobNow.DataPropertyName = "CURRENT_TIME";
            m_columnDiagnoseServerAccessTimeJobMax.DataPropertyName = "MAX_TIME";

            // テーブル定義
            m_tableJob = new DataTable();
            // Column order here is the order that EraseDataJob and SetView write through
            // ItemArray, so adding or reordering a column means changing those arrays too.
            m_tableJob.Columns.Add("ODR", typeof(ushort));
            m_tableJob.Columns.Add("JB_NM", typeof(string));
            m_tableJob.Columns.Add("CURRENT_TIME", typeof(ulong));
            m_tableJob.Columns.Add("MAX_TIME", typeof(ulong));
            m_tableJob.Columns.Add("JB_ID", typeof(ushort));

            // view定義
            m_viewJob = new DataView(m_tableJob);

            // ジョブ数定義
            for (int i = 0; i < 64; i++)
            {
                // A parameterless Rows.Add creates a row with every column null, giving SetView a
                // slot to overwrite by index.
                m_tableJob.Rows.Add();
            }

            // In virtual mode RowCount alone decides how many rows the grid asks values for, so it
            // must follow the table size.
            m_gridJob.RowCount = m_tableJob.Rows.Count;
            #endregion ------------------------------------------------

            #region Server ------------------------------------------------
            m_gridServer.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            m_gridServer.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // 各カラムをデータソースの各列にバインド
            m_columnDiagnoseServerAccessTimeServerOrder.DataPropertyName = "ODR";
            m_columnDiagnoseServerAccessTimeAccessServer.DataPropertyName = "SRV_NM";
            m_columnDiagnoseServerAccessTimeServerNow.DataPropertyName = "CURRENT_TIME";
            m_columnDiagnoseServerAccessTimeServerMax.DataPropertyName = "MAX_TIME";

            // テーブル定義
            m_tableServer = new DataTable();
            m_tableServer.Columns.Add("ODR", typeof(ushort));
            m_tableServer.Columns.Add("SRV_NM", typeof(string));
            m_tableServer.Columns.Add("CURRENT_TIME", typeof(ulong));
            m_tableServer.Columns.Add("MAX_TIME", typeof(ulong));
            m_tableServer.Columns.Add("SRV_ID", typeof(ushort));

            // view定義
            m_viewServer = new DataView(m_tableServer);

            // サーバ数定義
            for (int i = 0; i < 16; i++)
            {
                m_tableServer.Rows.Add();
            }

            m_gridServer.RowCount = m_tableServer.Rows.Count;
            #endregion ------------------------------------------------
        }

        /// <summary>
        /// リソース読み込み
        /// </summary>
        public override void LoadResource()
        {
            var resources = Properties.Resources.ResourceManager;

            // The top-left header texts are assigned separately after the resource helper has run.
            ResourceHelper.LoadResource(resources, this);

            m_gridJob.TopLeftHeaderCell.Value = Properties.Resources.DiagnoseAccessServerTime_m_gridJob_TopLeft;
            m_gridServer.TopLeftHeaderCell.Value = Properties.Resources.DiagnoseAccessServerTime_m_gridServer_TopLeft;
        }

        /// <summary>
        /// Job CellValueNeeded
        /// </summary>
        private void CellValueNeededGridJob(object sender, DataGridViewCellValueEventArgs e)
        {
            // The button column has no DataPropertyName, so it is answered first with the button
            // caption; the lookup below would otherwise index the row with an empty column name.
            if (e.ColumnIndex == m_columnDiagnoseServerAccessTimeJobMaxClear.Index)
            {
                e.Value = Properties.Resources.Performance_ClearButton_CellValue;
                return;
            }

            // データビューから該当のデータ行を抽出
            var drv = m_viewJob[e.RowIndex];
            var row = drv.Row;

            // データを取得
            object data = row[m_gridJob.Columns[e.ColumnIndex].DataPropertyName];

            // アクセス時間に該当する列の場合
            if (m_columnDiagnoseServerAccessTimeJobNow.Index == e.ColumnIndex
                || m_columnDiagnoseServerAccessTimeJobMax.Index == e.ColumnIndex)
            {
                // Now and Max pass through MakeAccessTime so the invalid marker is shown as text
                // rather than a number.
                e.Value = MakeAccessTime(data);
                return;
            }

            e.Value = data;
        }

        /// <summary>
        /// Server CellValueNeeded
        /// </summary>
        private void CellValueNeededGridServer(object sender, DataGridViewCellValueEventArgs e)
        {
            // Same flow as the job grid, against the server view and columns.
            if (e.ColumnIndex == m_columnDiagnoseServerAccessTimeServerMaxClear.Index)
            {
                e.Value = Properties.Resources.Performance_ClearButton_CellValue;
                return;
            }

            // データビューから該当のデータ行を抽出
            var drv = m_viewServer[e.RowIndex];
            var row = drv.Row;

            // データを取得
            object data = row[m_gridServer.Columns[e.ColumnIndex].DataPropertyName];

            // アクセス時間に該当する列の場合
            if (m_columnDiagnoseServerAccessTimeServerNow.Index == e.ColumnIndex
                || m_columnDiagnoseServerAccessTimeServerMax.Index == e.ColumnIndex)
            {
                e.Value = MakeAccessTime(data);
                return;
            }

            e.Value = data;
        }

        /// <summary>
        /// アクセス時間変換
        /// </summary>
        private object MakeAccessTime(object value)
        {
            // 変換前のデータ
            object tmpData = value;

            // ulong値の場合
            if (value is ulong)
            {
                // Example: 4294967295 (0xFFFFFFFF) is replaced by the invalid-time resource text,
                // while 120 is returned unchanged. Non-ulong input, such as DBNull in blank rows,
                // skips this branch and is returned as is.
                ulong strAccessTime = (ulong)value;

                // アクセス時間が無効値(４バイトの最大値)の場合
                if (AccessTimeInvalid == strAccessTime)
                {
                    tmpData = Properties.Resources.DiagnoseAccessServerTime_AccessTime_Invalid;
                }
            }

            // 表示データをセットする
            return tmpData;
        }

        /// <summary>
        /// Job 行ヘッダ設定
        /// </summary>
        private void SetRowHeaderJob()
        {
            // Reading Cells[0].Value on a virtual-mode grid raises CellValueNeeded, so this gets
            // ODR from the hidden Order column; "{0,4}" right-pads to four characters, e.g. 7
            // becomes "   7".
            for (int i = 0; i < m_gridJob.Rows.Count; i++)
            {
                // 順序を行ヘッダに表示
                m_gridJob.Rows[i].HeaderCell.Value = string.Format("{0,4}", m_gridJob.Rows[i].Cells[0].Value);
            }
        }

        /// <summary>
        /// Server 行ヘッダ設定
        /// </summary>
        private void SetRowHeaderServer()
        {
            // Same as the job header pass, over the 16 server rows.
            for (int i = 0; i < m_gridServer.Rows.Count; i++)
            {
                // 順序を行ヘッダに表示
                m_gridServer.Rows[i].HeaderCell.Value = string.Format("{0,4}", m_gridServer.Rows[i].Cells[0].Value);
            }
        }

        /// <summary>
        /// ページ開始
        /// </summary>
        public override void EnterPage(PageData pageData)
        {
            // テーブルの削除
            m_tableJob.Rows.Clear();
            // Clearing drops the placeholder rows, so the Create calls below must add them back
            // before DataToView writes to rows by index.
            m_tableServer.Rows.Clear();

            // テーブル作成
            CreateDataJob();
            // Order matters: tables are rebuilt, then blanked, then filled by the fetch inside
            // DataToView.
            CreateDataServer();

            // テーブルを描画へ貼る
            DataToView();
        }

        /// <summary>
        /// Jobタブのテーブル作成
        /// </summary>
        private void CreateDataJob()
        {
            // ジョブ数定義
            for (int i = 0; i < 64; i++)
            {
                m_tableJob.Rows.Add();
            }

            // RowCount is reset because a DataGridView keeps its own row count apart from the
            // table.
            m_gridJob.RowCount = m_tableJob.Rows.Count;
        }

        /// <summary>
        /// Serverタブのテーブル作成
        /// </summary>
        private void CreateDataServer()
        {
            // サーバ数定義
            for (int i = 0; i < 16; i++)
            {
                m_tableServer.Rows.Add();
            }

            m_gridServer.RowCount = m_tableServer.Rows.Count;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void EraseDataJob()
        {
            // ジョブ数定義
            for (int i = 0; i < 64; i++)
            {
                // Assumes the 64 rows already exist; called on an empty table this would throw on
                // Rows[i].
                DataRow row = m_tableJob.Rows[i];
                // The order of the item array must match the column order set in Initialize: ODR,
                // JB_NM, CURRENT_TIME, MAX_TIME, JB_ID.
                row.ItemArray = new object[] { DBNull.Value, "", DBNull.Value, DBNull.Value, DBNull.Value };
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void EraseDataServer()
        {
            // サーバ数定義
            for (int i = 0; i < 16; i++)
            {
                // Assumes the 16 server rows from CreateDataServer already exist.
                DataRow row = m_tableServer.Rows[i];
                // Same column order as the server table: ODR, SRV_NM, CURRENT_TIME, MAX_TIME, SRV_ID.
                row.ItemArray = new object[] { DBNull.Value, "", DBNull.Value, DBNull.Value, DBNull.Value };
            }
        }

        /// <summary>
        /// データをビューへ貼る
        /// </summary>
        private void DataToView()
        {
            // 初期化
            EraseDataJob();
            // Blanking before the fetch leaves rows that SetView does not write, such as those
            // with an empty name or beyond the result's length, without values.
            EraseDataServer();

            // データ取得
            GetPerformanceServer();
        }

        /// <summary>
        /// データをビューへ貼る
        /// </summary>
        private void SetView()
        {
            // Job
            DataTable tableJob = m_dataSet.Tables["PERFORMANCE_SERVER_JOB"];
            // If the result has no job table, the job grid keeps the blank rows.
            if (tableJob != null)
            {
                int cnt = 0;
                // cnt follows the position in the result, not the number of rows written, so a
                // skipped row still uses up its slot; the result must have no more than 64 rows or
                // Rows[cnt] goes out of range.
                foreach (DataRow row in tableJob.Rows)
                {
                    DataRow dataRow = m_tableJob.Rows[cnt];
                    // Field<string> returns null for a DB null, so a missing name counts as empty
                    // and leaves that slot blank.
                    string jobName = row.Field<string>("JB_NM");

                    if (!string.IsNullOrEmpty(jobName))
                    {
                        // Values are listed in m_tableJob's column order: ODR, JB_NM,
                        // CURRENT_TIME, MAX_TIME, JB_ID.
                        dataRow.ItemArray = new object[] {
                            row["ODR"],
                            jobName,
                            row["CURRENT_TIME"],
                            row["MAX_TIME"],
                            row["JB_ID"]
                        };
                    }

                    cnt++;
                }
            }

            // Server
            DataTable tableServer = m_dataSet.Tables["PERFORMANCE_SERVER_SERVER"];
            if (tableServer != null)
            {
                int cnt = 0;
                // Same position-based copy as for jobs, limited to 16 result rows.
                foreach (DataRow row in tableServer.Rows)
                {
                    DataRow dataRow = m_tableServer.Rows[cnt];
                    string serverName = row.Field<string>("SRV_NM");

                    if (!string.IsNullOrEmpty(serverName))
                    {
                        dataRow.ItemArray = new object[] {
                            row["ODR"],
                            serverName,
                            row["CURRENT_TIME"],
                            row["MAX_TIME"],
                            row["SRV_ID"]
                        };
                    }

                    cnt++;
                }
            }

            // Headers are set after the copy because they read ODR through the Order cells.
            SetRowHeaderJob();
            SetRowHeaderServer();

            // Invalidating makes the virtual grids repaint and request their cell values again
            // from the updated tables.
            m_gridJob.Invalidate();
            m_gridServer.Invalidate();
        }

        /// <summary>
        /// Job CellContentClick
        /// </summary>
        private void CellContentClickGridJob(object sender, DataGridViewCellEventArgs e)
        {
            // Only the clear-button column of a row that shows a job reacts. Clicks on other cells
            // are ignored.
            if (e.ColumnIndex == m_columnDiagnoseServerAccessTimeJobMaxClear.Index && e.RowIndex >= 0
                && !m_viewJob[e.RowIndex].Row.IsNull("JB_ID"))
            {
                // The reset request sends the clicked row's job ID as the JobID property.
                this.JobID = m_viewJob[e.RowIndex].Row.Field<ushort>("JB_ID");
                // SetView is not called after the reset, so the grid keeps showing the old peak
                // until data is fetched again.
                ClearMaxServerTimeFromJobPerformance();
                return;
            }
        }

        /// <summary>
        /// Server CellContentClick
        /// </summary>
        private void CellContentClickGridServer(object sender, DataGridViewCellEventArgs e)
        {
            // The IsNull guard keeps blank rows inert, because Field<ushort> on a null SRV_ID
            // would throw; the RowIndex check excludes the header row (-1).
            if (e.ColumnIndex == m_columnDiagnoseServerAccessTimeServerMaxClear.Index && e.RowIndex >= 0
                && !m_viewServer[e.RowIndex].Row.IsNull("SRV_ID"))
            {
                // The reset request sends the clicked row's server ID as the ServerID property.
                this.ServerID = m_viewServer[e.RowIndex].Row.Field<ushort>("SRV_ID");
                ClearMaxServerTimeFromServerPerformance();
                return;
            }
        }

        /// <summary>
        /// 取得ボタン押下
        /// </summary>
        private void ClickRenewButton(object sender, EventArgs e)
        {
            LoadPageData(this);
        }

        #region 非同期処理群

        /// <summary>
        /// サーバ情報取得処理
        /// </summary>
        public void GetPerformanceServer()
        {
            // The control object is passed by reference and stepped until its doNextPrrocess flag
            // is cleared; blIf makes the business-layer call and successAfterProcess receives the
            // outcome.
            var p = new AsyncProcessControl()
            {
                page = this,
                caption = Messages.DiagnoseAccessServerTime_GetPerformanceServer_Executing,
                blIf = BLInterfaceCall_GetPerformanceServer,
                successAfterProcess = AsyncSuccessProcess_GetPerformanceServer
            };
            while (p.doNextPrrocess)
            {
                DiagnoseProcess.AsyncProecess(ref p, false);
            }
        }
        /// <summary>
        /// 非同期処理：サーバ情報
        /// </summary>
        private bool BLInterfaceCall_GetPerformanceServer(AsyncProcessControl e, out DataSet ds)
        {
            return BLInterface.PerformanceFormIF.GetPerformanceServer(this.ConnectionID, out ds);
        }
        /// <summary>
        /// 非同期成功：サーバ情報
        /// </summary>
        private void AsyncSuccessProcess_GetPerformanceServer(AsyncProcessControl e)
        {
            // SetView reads m_dataSet, so it must be stored before that call.
            m_dataSet = e.ds;
            SetView();
        }

        /// <summary>
        /// 非同期処理：ジョブ アクセス時間 最大値 リセット
        /// </summary>
        public bool ClearMaxServerTimeFromJobPerformance()
        {
            var p = new AsyncProcessControl()
            {
                page = this,
                caption = Messages.DiagnoseAccessServerTime_ClearMaxServerTimeFromJobPerformance_Executing,
                blIf = BLInterfaceCall_SetClearMaxServerTimeFromJobPerformance,
                successAfterProcess = AsyncSuccessProcess_SetClearMaxServerTimeFromJobPerformance,
                failedDefaultMessage = Messages.DiagnoseAccessServerTime_JobPeakValClear_Failure
            };
            // send keeps the return value of the last step, which is what the caller receives.
            var send = false;
            while (p.doNextPrrocess)
            {
                send = DiagnoseProcess.AsyncProecess(ref p, false);
            }
            return send;
        }
        /// <summary>
        /// 非同期処理：ジョブ アクセス時間 最大値 リセット  
        /// </summary>
        private bool BLInterfaceCall_SetClearMaxServerTimeFromJobPerformance(AsyncProcessControl e, out DataSet ds)
        {
            // JobID is read when this runs, so it must be set before
            // ClearMaxServerTimeFromJobPerformance starts, as the click handler does.
            return BLInterface.PerformanceFormIF.SetClearMaxServerTimeFromJobPerformance(this.ConnectionID, this.JobID, out ds);
        }
        /// <summary>
        /// 非同期成功：ジョブ アクセス時間 最大値 リセット
        /// </summary>
        private void AsyncSuccessProcess_SetClearMaxServerTimeFromJobPerformance(AsyncProcessControl e)
        {
            var message = Messages.DiagnoseAccessServerTime_JobPeakValClear_Success;
            // Only runs on success; a failure is reported through failedDefaultMessage on the
            // control object.
            MessageHelper.ShowInformation(this, message);
        }

        /// <summary>
        /// 非同期処理：サーバ アクセス時間 最大値 リセット
        /// </summary>
        public bool ClearMaxServerTimeFromServerPerformance()
        {
            var p = new AsyncProcessControl()
            {
                page = this,
                caption = Messages.DiagnoseAccessServerTime_ClearMaxServerTimeFromServerPerformance_Executing,
                blIf = BLInterfaceCall_SetClearMaxServerTimeFromServerPerformance,
                successAfterProcess = AsyncSuccessProcess_SetClearMaxServerTimeFromServerPerformance,
                failedDefaultMessage = Messages.DiagnoseAccessServerTime_ServerPeakValClear_Failure
            };
            var send = false;
            // Same stepping loop as the job reset, returning the last step's result.
            while (p.doNextPrrocess)
            {
                send = DiagnoseProcess.AsyncProecess(ref p, false);
            }
            return send;
        }
        /// <summary>
        /// 非同期処理：サーバ アクセス時間 最大値 リセット
        /// </summary>
        private bool BLInterfaceCall_SetClearMaxServerTimeFromServerPerformance(AsyncProcessControl e, out DataSet ds)
        {
            // The ServerID set from the clicked row identifies which server's peak value is cleared.
            return BLInterface.PerformanceFormIF.SetClearMaxServerTimeFromServerPerformance(this.ConnectionID, this.ServerID, out ds);
        }
        /// <summary>
        /// 非同期成功：サーバ アクセス時間 最大値 リセット
        /// </summary>
        private void AsyncSuccessProcess_SetClearMaxServerTimeFromServerPerformance(AsyncProcessControl e)
        {
            // Confirms the server peak reset; the grid itself is not refreshed here.
            var message = Messages.DiagnoseAccessServerTime_ServerPeakValClear_Success;
            MessageHelper.ShowInformation(this, message);
        }

        #endregion 非同期処理群

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-held components only when called from Dispose rather than a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// Both grids are set to VirtualMode, so values come from the CellValueNeeded handlers.
        /// Column order in AddRange fixes the indexes: the hidden Order column is at index 0, which
        /// the row-header methods read.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_jobAccessTimeTitle = new CustomLabel();
            this.m_gridJob = new CustomDataGridView();
            this.m_columnDiagnoseServerAccessTimeJobOrder = new DataGridViewTextBoxColumn();
            this.m_columnDiagnoseServerAccessTimeJob = new DataGridViewTextBoxColumn();
            this.m_columnDiagnoseServerAccessTimeJobNow = new DataGridViewTextBoxColumn();
            this.m_columnDiagnoseServerAccessTimeJobMax = new DataGridViewTextBoxColumn();
            this.m_columnDiagnoseServerAccessTimeJobMaxClear = new DataGridViewButtonColumn();
            this.m_gridServer = new CustomDataGridView();
            this.m_columnDiagnoseServerAccessTimeServerOrder = new DataGridViewTextBoxColumn();
            this.m_columnDiagnoseServerAccessTimeAccessServer = new DataGridViewTextBoxColumn();
            this.m_columnDiagnoseServerAccessTimeServerNow = new DataGridViewTextBoxColumn();
            this.m_columnDiagnoseServerAccessTimeServerMax = new DataGridViewTextBoxColumn();
            this.m_columnDiagnoseServerAccessTimeServerMaxClear = new DataGridViewButtonColumn();
            this.m_renewButton = new Button();
            this.m_serverAccessTimeTitle = new CustomLabel();
            this.m_jobAccessTimeOutline = new Label();
            this.m_serverAccessTimeOutline = new Label();
            ((ISupportInitialize)(this.m_gridJob)).BeginInit();
            ((ISupportInitialize)(this.m_gridServer)).BeginInit();
            this.SuspendLayout();
            // 
            // m_jobAccessTimeTitle
            // 
            this.m_jobAccessTimeTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_jobAccessTimeTitle.BackColor = Color.DimGray;
            this.m_jobAccessTimeTitle.ForeColor = Color.White;
            this.m_jobAccessTimeTitle.GradientBackColor = Color.Gainsboro;
            this.m_jobAccessTimeTitle.Location = new Point(15, 70);
            this.m_jobAccessTimeTitle.Name = "m_jobAccessTimeTitle";
            this.m_jobAccessTimeTitle.Size = new Size(902, 19);
            this.m_jobAccessTimeTitle.TabIndex = 0;
            this.m_jobAccessTimeTitle.Text = "JobAccessTime";
            this.m_jobAccessTimeTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_gridJob
            // 
            this.m_gridJob.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_gridJob.ColumnHeadersHeight = 20;
            this.m_gridJob.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_gridJob.Columns.AddRange(new DataGridViewColumn[] {
                this.m_columnDiagnoseServerAccessTimeJobOrder,
                this.m_columnDiagnoseServerAccessTimeJob,
                this.m_columnDiagnoseServerAccessTimeJobNow,
                this.m_columnDiagnoseServerAccessTimeJobMax,
                this.m_columnDiagnoseServerAccessTimeJobMaxClear});
            this.m_gridJob.Location = new Point(15, 125);
            this.m_gridJob.Name = "m_gridJob";
            this.m_gridJob.ReadOnly = true;
            this.m_gridJob.RowHeadersWidth = 60;
            this.m_gridJob.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_gridJob.RowTemplate.Height = 20;
            this.m_gridJob.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_gridJob.Size = new Size(512, 142);
            this.m_gridJob.TabIndex = 2;
            this.m_gridJob.VirtualMode = true;
            this.m_gridJob.CellContentClick += new DataGridViewCellEventHandler(this.CellContentClickGridJob);
            this.m_gridJob.CellValueNeeded += new DataGridViewCellValueEventHandler(this.CellValueNeededGridJob);
            // 
            // m_columnDiagnoseServerAccessTimeJobOrder
            // 
            this.m_columnDiagnoseServerAccessTimeJobOrder.HeaderText = "Order";
            this.m_columnDiagnoseServerAccessTimeJobOrder.Name = "m_columnDiagnoseServerAccessTimeJobOrder";
            this.m_columnDiagnoseServerAccessTimeJobOrder.ReadOnly = true;
            this.m_columnDiagnoseServerAccessTimeJobOrder.Visible = false;
            // 
            // m_columnDiagnoseServerAccessTimeJob
            // 
            this.m_columnDiagnoseServerAccessTimeJob.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDiagnoseServerAccessTimeJob.HeaderText = "Job";
            this.m_columnDiagnoseServerAccessTimeJob.Name = "m_columnDiagnoseServerAccessTimeJob";
            this.m_columnDiagnoseServerAccessTimeJob.ReadOnly = true;
            // 
            // m_columnDiagnoseServerAccessTimeJobNow
            // 
            this.m_columnDiagnoseServerAccessTimeJobNow.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDiagnoseServerAccessTimeJobNow.HeaderText = "Now";
            this.m_columnDiagnoseServerAccessTimeJobNow.Name = "m_columnDiagnoseServerAccessTimeJobNow";
            this.m_columnDiagnoseServerAccessTimeJobNow.ReadOnly = true;
            // 
            // m_columnDiagnoseServerAccessTimeJobMax
            // 
            this.m_columnDiagnoseServerAccessTimeJobMax.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDiagnoseServerAccessTimeJobMax.HeaderText = "Max";
            this.m_columnDiagnoseServerAccessTimeJobMax.Name = "m_columnDiagnoseServerAccessTimeJobMax";
            this.m_columnDiagnoseServerAccessTimeJobMax.ReadOnly = true;
            this.m_columnDiagnoseServerAccessTimeJobMax.Resizable = DataGridViewTriState.True;
            // 
            // m_columnDiagnoseServerAccessTimeJobMaxClear
            // 
            this.m_columnDiagnoseServerAccessTimeJobMaxClear.FillWeight = 40F;
            this.m_columnDiagnoseServerAccessTimeJobMaxClear.HeaderText = "";
            this.m_columnDiagnoseServerAccessTimeJobMaxClear.Name = "m_columnDiagnoseServerAccessTimeJobMaxClear";
            this.m_columnDiagnoseServerAccessTimeJobMaxClear.ReadOnly = true;
            this.m_columnDiagnoseServerAccessTimeJobMaxClear.Resizable = DataGridViewTriState.False;
            this.m_columnDiagnoseServerAccessTimeJobMaxClear.SortMode = DataGridViewColumnSortMode.Automatic;
            this.m_columnDiagnoseServerAccessTimeJobMaxClear.Width = 40;
            // 
            // m_gridServer
            // 
            this.m_gridServer.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_gridServer.ColumnHeadersHeight = 20;
            this.m_gridServer.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_gridServer.Columns.AddRange(new DataGridViewColumn[] {
                this.m_columnDiagnoseServerAccessTimeServerOrder,
                this.m_columnDiagnoseServerAccessTimeAccessServer,
                this.m_columnDiagnoseServerAccessTimeServerNow,
                this.m_columnDiagnoseServerAccessTimeServerMax,
                this.m_columnDiagnoseServerAccessTimeServerMaxClear});
            this.m_gridServer.Location = new Point(15, 340);
            this.m_gridServer.Name = "m_gridServer";
            this.m_gridServer.ReadOnly = true;
            this.m_gridServer.RowHeadersWidth = 60;
            this.m_gridServer.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_gridServer.RowTemplate.Height = 20;
            this.m_gridServer.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_gridServer.Size = new Size(512, 142);
            this.m_gridServer.TabIndex = 3;
            this.m_gridServer.VirtualMode = true;
            this.m_gridServer.CellContentClick += new DataGridViewCellEventHandler(this.CellContentClickGridServer);
            this.m_gridServer.CellValueNeeded += new DataGridViewCellValueEventHandler(this.CellValueNeededGridServer);
            // 
            // m_columnDiagnoseServerAccessTimeServerOrder
            // 
            this.m_columnDiagnoseServerAccessTimeServerOrder.HeaderText = "Order";
            this.m_columnDiagnoseServerAccessTimeServerOrder.Name = "m_columnDiagnoseServerAccessTimeServerOrder";
            this.m_columnDiagnoseServerAccessTimeServerOrder.ReadOnly = true;
            this.m_columnDiagnoseServerAccessTimeServerOrder.Visible = false;
            // 
            // m_columnDiagnoseServerAccessTimeAccessServer
            // 
            this.m_columnDiagnoseServerAccessTimeAccessServer.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDiagnoseServerAccessTimeAccessServer.HeaderText = "AccessServer";
            this.m_columnDiagnoseServerAccessTimeAccessServer.Name = "m_columnDiagnoseServerAccessTimeAccessServer";
            this.m_columnDiagnoseServerAccessTimeAccessServer.ReadOnly = true;
            // 
            // m_columnDiagnoseServerAccessTimeServerNow
            // 
            this.m_columnDiagnoseServerAccessTimeServerNow.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDiagnoseServerAccessTimeServerNow.HeaderText = "Now";
            this.m_columnDiagnoseServerAccessTimeServerNow.Name = "m_columnDiagnoseServerAccessTimeServerNow";
            this.m_columnDiagnoseServerAccessTimeServerNow.ReadOnly = true;
            // 
            // m_columnDiagnoseServerAccessTimeServerMax
            // 
            this.m_columnDiagnoseServerAccessTimeServerMax.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDiagnoseServerAccessTimeServerMax.HeaderText = "Max";
            this.m_columnDiagnoseServerAccessTimeServerMax.Name = "m_columnDiagnoseServerAccessTimeServerMax";
            this.m_columnDiagnoseServerAccessTimeServerMax.ReadOnly = true;
            // 
            // m_columnDiagnoseServerAccessTimeServerMaxClear
            // 
            this.m_columnDiagnoseServerAccessTimeServerMaxClear.FillWeight = 40F;
            this.m_columnDiagnoseServerAccessTimeServerMaxClear.HeaderText = "";
            this.m_columnDiagnoseServerAccessTimeServerMaxClear.Name = "m_columnDiagnoseServerAccessTimeServerMaxClear";
            this.m_columnDiagnoseServerAccessTimeServerMaxClear.ReadOnly = true;
            this.m_columnDiagnoseServerAccessTimeServerMaxClear.Resizable = DataGridViewTriState.False;
            this.m_columnDiagnoseServerAccessTimeServerMaxClear.SortMode = DataGridViewColumnSortMode.Automatic;
            this.m_columnDiagnoseServerAccessTimeServerMaxClear.Width = 40;
            // 
            // m_renewButton
            // 
            this.m_renewButton.Location = new Point(15, 15);
            this.m_renewButton.Name = "m_renewButton";
            this.m_renewButton.Size = new Size(130, 40);
            this.m_renewButton.TabIndex = 1;
            this.m_renewButton.Text = "Renew";
            this.m_renewButton.UseVisualStyleBackColor = true;
            this.m_renewButton.Click += new EventHandler(this.ClickRenewButton);
            // 
            // m_serverAccessTimeTitle
            // 
            this.m_serverAccessTimeTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.m_serverAccessTimeTitle.BackColor = Color.DimGray;
            this.m_serverAccessTimeTitle.ForeColor = Color.White;
            this.m_serverAccessTimeTitle.GradientBackColor = Color.Gainsboro;
            this.m_serverAccessTimeTitle.Location = new Point(15, 285);
            this.m_serverAccessTimeTitle.Name = "m_serverAccessTimeTitle";
            this.m_serverAccessTimeTitle.Size = new Size(902, 19);
            this.m_serverAccessTimeTitle.TabIndex = 0;
            this.m_serverAccessTimeTitle.Text = "ServerAccessTime";
            this.m_serverAccessTimeTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_jobAccessTimeOutline
            // 
            this.m_jobAccessTimeOutline.AutoSize = true;
            this.m_jobAccessTimeOutline.Location = new Point(15, 100);
            this.m_jobAccessTimeOutline.Name = "m_jobAccessTimeOutline";
            this.m_jobAccessTimeOutline.Size = new Size(123, 12);
            this.m_jobAccessTimeOutline.TabIndex = 0;
            this.m_jobAccessTimeOutline.Text = "JobAccessTimeOutline";
            // 
            // m_serverAccessTimeOutline
            // 
            this.m_serverAccessTimeOutline.AutoSize = true;
            this.m_serverAccessTimeOutline.Location = new Point(15, 313);
            this.m_serverAccessTimeOutline.Name = "m_serverAccessTimeOutline";
            this.m_serverAccessTimeOutline.Size = new Size(137, 12);
            this.m_serverAccessTimeOutline.TabIndex = 0;
            this.m_serverAccessTimeOutline.Text = "ServerAccessTimeOutline";
            // 
            // DiagnoseAccessServerTime
            // 
            this.Controls.Add(this.m_serverAccessTimeOutline);
            this.Controls.Add(this.m_jobAccessTimeOutline);
            this.Controls.Add(this.m_renewButton);
            this.Controls.Add(this.m_jobAccessTimeTitle);
            this.Controls.Add(this.m_serverAccessTimeTitle);
            this.Controls.Add(this.m_gridJob);
            this.Controls.Add(this.m_gridServer);
            this.Name = "DiagnoseAccessServerTime";
            this.Size = new Size(932, 500);
            ((ISupportInitialize)(this.m_gridJob)).EndInit();
            ((ISupportInitialize)(this.m_gridServer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
