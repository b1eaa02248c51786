/*
 * Shows a fixed 64-row grid of device access states for the current connection and can keep it
 * refreshed with a background monitor. Initialize builds an in-memory table whose column names
 * match the grid's DataPropertyName values, fills it with 64 blank rows, and wires a MonitorAssist
 * worker to the same business call used for one-off loads. On entering the page, the rows are
 * rebuilt and blanked, a diagnosis data set is fetched through DiagnoseProcess, and SetView copies
 * each DEVICE_DIAGNOSIS row into the table, turning codes into text and an icon through
 * DiagnoseCommon maps. The grid runs in virtual mode, so CellValueNeeded reads every cell from the
 * view on demand. The inherited m_monitorStatus flag sets the button text, decides whether the
 * monitor restarts on entry, and controls how it stops on leaving.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// デバイスアクセス制御 画面クラス
    /// </summary>
    public class DiagnoseDeviceAccessControl : DiagnosePage
    {
        #region メンバ

        #region メンバ変数

        /// <summary>
        /// データセット
        /// </summary>
        private DataSet m_dataSet;

        /// <summary>
        /// 監視リスト
        /// </summary>
        private DataTable m_tableAccessStateList;

        /// <summary>
        /// 監視リスト用テーブル
        /// </summary>
        private DataView m_viewAccessStateList;

        #endregion

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DiagnoseDeviceAccessControl()
        {
            // Designer controls must exist first, because Initialize sets properties on the grid,
            // its columns and the buttons.
            InitializeComponent();
            Initialize();
        }

        #region メソッド

        #region Initializeメソッド

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            // Hides the performance-state heading and its button, so ClickPerformanceStateButton
            // cannot be reached from this page as laid out.
            m_performanceStateTitle.Visible = false;
            m_performanceStateTitleButton.Visible = false;

            //FTN-C015-001対応 Ver1.10.9 Start
            AcceptButton = m_closeButton;
            // Enter and Escape both press the close button, which raises PageClosed through
            // ClickCloseButton.
            CancelButton = m_closeButton;

            // Keeps header text on a single line inside the fixed 20-pixel header height set in
            // the designer code.
            this.m_accessStateListDataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.m_accessStateListDataGridView.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            //FTN-C015-001対応 Ver1.10.9 End

            //テーブル追加
            m_columnDiagnoseDeviceWarning.DataPropertyName = "WARNING";
            // Each grid column names a table column, and CellValueNeeded looks up values by these
            // names. Renaming one side without the other leaves that column blank.
            m_columnDiagnoseDeviceNo.DataPropertyName = "NO";
            m_columnDiagnoseDeviceDeviceName.DataPropertyName = "DEV_NM";
            m_columnDiagnoseDeviceType.DataPropertyName = "DEV_TYP_CD";
            m_columnDiagnoseDeviceNetwork.DataPropertyName = "NETWORK_TYPE";
            m_columndiagnoseDeviceState.DataPropertyName = "STATUS";

            // The column order here must match the order of the ItemArray arrays in EraseData and
            // SetView, since values are assigned by position.
            m_tableAccessStateList = new DataTable();
            m_tableAccessStateList.Columns.Add("WARNING", typeof(Icon));
            m_tableAccessStateList.Columns.Add("NO", typeof(UInt16));
            m_tableAccessStateList.Columns.Add("DEV_NM", typeof(string));
            m_tableAccessStateList.Columns.Add("DEV_TYP_CD", typeof(string));
            m_tableAccessStateList.Columns.Add("NETWORK_TYPE", typeof(string));
            m_tableAccessStateList.Columns.Add("STATUS", typeof(string));

            // The grid reads through this view rather than the table. Because the view has no
            // filter or sort, view index i is table row i.
            m_viewAccessStateList = new DataView(m_tableAccessStateList);

            //行作成
            //アクセス状態一覧ビュー
            for (int i = 0; i < 64; i++)
            {
                m_tableAccessStateList.Rows.Add();
            }
            // In virtual mode the grid's row count is set by hand. Here it is 64 and matches the
            // table.
            m_accessStateListDataGridView.RowCount = m_tableAccessStateList.Rows.Count;

            //非同期処理設定
            m_monitorAssist = new MonitorAssist(this);
            // This control object is reused on every monitor cycle. It sets no success callback,
            // unlike the one built in GetDeviceDiagnosis.
            AsyncProcessControl async = new AsyncProcessControl();
            async.page = this;
            async.caption = Messages.MonitorAssist_MonitorStart_Executing;
            async.blIf = BLInterfaceCall_GetDeviceDiagnosisData;
            // Marks the work as coming from the monitor rather than from a one-off load.
            async.isCausedByMonitor = true;
            m_monitorAssist.Argument = async;
            m_monitorAssist.DoWork += new System.ComponentModel.DoWorkEventHandler(DiagnoseProcess.AsyncProcess_DoWork);
            m_monitorAssist.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(DiagnoseProcess.MonitorProcess_RunWorkerCompleted);
        }
        #endregion

        #region LoadResourceメソッド
        /// <summary>
        /// リソースを読み込みます
        /// </summary>
        public override void LoadResource()
        {
            // Applies localized text to the page's controls and then refreshes the monitor button
            // and label, because those texts depend on state rather than on fixed resources.
            System.Resources.ResourceManager res = Resources.ResourceManager;
            ResourceHelper.LoadResource(res, this);
            //テーブルカラム
            m_accessStateListDataGridView.TopLeftHeaderCell.Value = Resources.DiagnoseDeviceAccessControl_m_accessStateListDataGridView_TopLeft;
            //監視系起動判定
            SetViewMonitor();
        }
        #endregion

        #region EnterPageメソッド
        /// <summary>
        /// ページへの入退時の処理
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void EnterPage(PageData pageData)
        {
            // Order matters here: rows are cleared and recreated before DataToView, because
            // EraseData indexes rows 0 to 63 and needs all 64 to exist.
            SetViewMonitor();
            m_tableAccessStateList.Rows.Clear();
            CreateDataTriggerList();
            DataToView();
           
            // The monitor restarts only if the page's load succeeded and monitoring was on. Entry
            // passes true to Start, while the start button passes false.
            if (this.IsSuccessLoadData && m_monitorStatus)
            {
                m_monitorAssist.Start(true);
            }
        }
        #endregion

        #region SetViewMonitorメソッド
        /// <summary>
        /// 監視系起動可否によるButton表示
        /// </summary>
        internal override void SetViewMonitor()
        {
            // One button toggles monitoring, so its text shows the action it will take next. The
            // separate stop button stays hidden.
            if (m_monitorStatus)
            {
                m_startMonitorButton.Text = Resources.DiagnoseNowErrorControl_m_stopMonitorButton_Text;
                m_monitorState.Text = Resources.DiagnoseNowErrorControl_m_monitorState_Text;
            }

            else
            {
                m_startMonitorButton.Text = Resources.DiagnoseNowErrorControl_m_startMonitorButton_Text;
                m_monitorState.Text = Resources.DiagnoseNowErrorControl_m_monitorState_Text2;
            }
        }

        #endregion

        #region データ処理－－－－－－－－－－－－－－－－－－－－－－－－－－－－
        #region CreateDateTriggerListメソッド
        /// <summary>
        /// 監視リスト作成(画面)
        /// </summary>
        private void CreateDataTriggerList()
        {
            //アクセス状態一覧ビュー
            for (int i = 0; i < 64; i++)
            {
                // Adds rows to whatever the table already holds. EnterPage clears the table first,
                // so the count returns to 64.
                m_tableAccessStateList.Rows.Add();
            }
            m_accessStateListDataGridView.RowCount = m_tableAccessStateList.Rows.Count;
        }
        #endregion

        #region EraseDateメソッド
        /// <summary>
        /// 監視リスト作成(Data)
        /// </summary>
        private void EraseData()
        {
            //アクセス状態一覧ビュー
            for (int i = 0; i < 64; i++)
            {
                // Blanks a row in place instead of removing it, so the grid keeps 64 rows. Image
                // and number cells get DBNull and text cells get empty strings.
                DataRow row = m_tableAccessStateList.Rows[i];
                row.ItemArray = new object[]
                {
                    DBNull.Value,
                    DBNull.Value,
                    "",
                    "",
                    "",
                    ""
                };
            }
        }
        #endregion

        #region DataToViewメソッド
        /// <summary>
        /// ビューに表示
        /// </summary>
        private void DataToView()
        {
            // Blanks the rows before fetching, so stale values are not shown if the fetch fails or
            // returns fewer devices than before.
            EraseData();
            // Runs synchronously. On success the callback stores the data set and calls SetView.
            GetDeviceDiagnosis();
        }
        #endregion

        #region SetViewメソッド
        /// <summary>
        /// ビューの入力
        /// </summary>
        /// <param name="ds">データセット</param>
        internal override void SetView(DataSet ds)
        {
            // Entry point for a data set supplied from outside, such as a monitor result. It is
            // kept in m_dataSet and the table is blanked before the fill.
            m_dataSet = ds;

            EraseData();

            SetView();
        }

        private void SetView()
        {
            //取得値によるSet
            DataTable deviceDiagnosisTable = m_dataSet.Tables["DEVICE_DIAGNOSIS"];
            // With no DEVICE_DIAGNOSIS table, all rows stay blank but the grid is still repainted.
            if (deviceDiagnosisTable != null)
            {
                // Result rows map to grid rows by position. The index advances for every result
                // row, so one with an empty name leaves its grid row blank instead of shifting
                // later rows up.
                int deRowNo = 0;
                foreach (DataRow deviceDiagnosisRow in deviceDiagnosisTable.Rows)
                {
                    DataRow row = m_tableAccessStateList.Rows[deRowNo++];

                    string deviceName = deviceDiagnosisRow.Field<string>("DEV_NM");
                    if (!string.IsNullOrEmpty(deviceName))
                    {
                        // Each cell is converted separately, and any unknown code becomes an empty
                        // cell rather than an error.
                        row.ItemArray = new object[]
                    {
                        SetWarning(deviceDiagnosisRow),
                        deviceDiagnosisRow["ODR"],
                        deviceName,
                        SetDeviceType(deviceDiagnosisRow),
                        SetNetworkType(deviceDiagnosisRow),
                        SetStatus(deviceDiagnosisRow)                        
                    };
                    }
                   
                }
            }

            // The virtual-mode grid caches nothing from the table. Invalidate forces repainting,
            // which requests cell values again through CellValueNeeded.
            m_accessStateListDataGridView.Invalidate();
        }

        /// <summary>
        /// 注意 設定
        /// </summary>
        /// <param name="blRow">データロウ</param>
        /// <returns>アイコン</returns>
        private object SetWarning(DataRow blRow)
        {
            // DBNull rather than null is returned so the image cell shows no icon when the status
            // is missing or has no warning mapping.
            object ret = DBNull.Value;

            if (blRow.IsNull("STATUS"))
            {
                return ret;
            }
            // The status is read as UInt16 and used as the key into the warning-icon map. For
            // example, a status absent from DeviceStatus2Warning yields no icon while SetStatus
            // may still show its text.
            UInt16 stateid = blRow.Field<UInt16>("STATUS");
            if (DiagnoseCommon.DeviceStatus2Warning.ContainsKey(stateid))
            {
                ret = DiagnoseCommon.DeviceStatus2Warning[stateid];
            }

            return ret;
        }

        /// <summary>
        /// デバイスタイプ
        /// </summary>
        /// <param name="blRow">データロウ</param>
        /// <returns>デバイスタイプ</returns>
        private string SetDeviceType(DataRow blRow)
        {
            // An empty string is the result for every case that cannot be resolved: a null check
            // hit, a code in neither source, or a failed registration lookup.
            string ret = string.Empty;
            if (blRow.IsNull("NETWORK_TYPE"))
            {
                return ret;
            }
            // The fixed lookup table is tried first; only ids it lacks fall through to the RALLEVIK
            // range check.
            UInt16 deviceId = blRow.Field<UInt16>("DEV_TYP_CD");
            if (DiagnoseCommon.DeviceType2Resource.ContainsKey(deviceId))
            {
                ret = DiagnoseCommon.DeviceType2Resource[deviceId];
            }
            //OPDの場合、登録情報からデバイスタイプ取得
            else if (AMValue.RallevikDeviceKindBase <= deviceId && deviceId <= AMValue.RallevikDeviceKindMax)
            {
                DataRow infoRow;
                // The registration lookup takes the offset within the RALLEVIK range, not the raw type
                // code, e.g. a code equal to RallevikDeviceKindBase + 3 is looked up as 3. The name is
                // used only when the call succeeds and returns a row; otherwise the type cell
                // stays empty.
                bool isRet = AMDiagnosisIF.GetVersionInfo((UInt16)(deviceId - AMValue.RallevikDeviceKindBase), out infoRow);
                if (isRet && infoRow != null)
                {
                    ret = infoRow["DEV_NM"].ToString();
                }
            }
            return ret;
        }

        /// <summary>
        /// ネットワーク
        /// </summary>
        /// <param name="blRow">データロウ</param>
        /// <returns>ネットワークタイプ</returns>
        private string SetNetworkType(DataRow blRow)
        {
            // Maps the network code to display text. A null or unmapped code gives an empty cell.
            string ret = string.Empty;
            if (blRow.IsNull("NETWORK_TYPE"))
            {
                return ret;
            }

            UInt16 networkId = blRow.Field<UInt16>("NETWORK_TYPE");
            if (DiagnoseCommon.Network2Resource.ContainsKey(networkId))
            {
                ret = DiagnoseCommon.Network2Resource[networkId];
            }

            return ret;
        }

        /// <summary>
        /// ステータス
        /// </summary>
        /// <param name="blRow">データロウ</param>
        /// <returns>ステータス</returns>
        private string SetStatus(DataRow blRow)
        {
            // Uses the same STATUS value as SetWarning, but with the text map
            // DeviceStatus2Resource instead of the icon map.
            string ret = string.Empty;
            if (blRow.IsNull("STATUS"))
            {
                return ret;
            }

            UInt16 deviceStatus = blRow.Field<UInt16>("STATUS");

            if (DiagnoseCommon.DeviceStatus2Resource.ContainsKey(deviceStatus))
            {
                ret = DiagnoseCommon.DeviceStatus2Resource[deviceStatus];
            }

            return ret;
        }
        #endregion
        #endregion

        #region 非同期処理配下－－－－－－－－－－－－－－－－－－－－－－－－－－－－－

        #region CanLeavePageメソッド
        /// <summary>
        /// ページのキャンセルの際確認メッセージを表示させるか判定します
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        /// <returns>確認メッセージ要否フラグ</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            // Leaving always succeeds (true is returned), and the monitor is stopped either way. A
            // dialog is requested only when monitoring was running. m_monitorStatus is left
            // unchanged, so EnterPage can resume monitoring later.
            if (m_monitorStatus)
            {
                m_monitorAssist.Stop(true);
            }

            else
            {
                m_monitorAssist.Stop(false);
            }

            return true;
        }
        #endregion

        #region ClickCloseButtonメソッド
        /// <summary>
        /// 閉じるボタン押下処理
        /// </summary>
        /// <param name="sender">ボタン</param>
        /// <param name="e">EventArgs</param>
        private void ClickCloseButton(object sender, EventArgs e)
        {
            // Raises the base class's page-closed notification. What happens next depends on
            // whoever handles that event.
            OnPageClosed(EventArgs.Empty);
        }
        #endregion

        #region ClickMonitorStartButton
        /// <summary>
        /// 監視開始ボタン押下処理
        /// </summary>
        /// <param name="sender">ボタン</param>
        /// <param name="e">EventArgs</param>
        private void ClickMonitorStartButton(object sender, EventArgs e)
        {
            // The same button starts or stops the monitor, based on the current flag.
            if (!m_monitorStatus)
            {
                MonitorStart();
            }
            else
            {
                MonitorStop(false);
            }
        }
        #endregion

        #region MonitorStart
        /// <summary>
        /// 監視処理開始
        /// </summary>
        internal override void MonitorStart()
        {
            // The flag is set before Start and the label refresh, so SetViewMonitor shows the stop
            // text.
            m_monitorStatus = true;

            m_monitorAssist.Start(false);
            SetViewMonitor();
        }
        #endregion

        #region ClickMonitorStrobButton
        /// <summary>
        /// 監視停止ボタン押下処理
        /// </summary>
        /// <param name="sender">ボタン</param>
        /// <param name="e">EventArgs</param>
        private void ClickMonitorStopButton(object sender, EventArgs e)
        {
            MonitorStop(false);
        }
        #endregion

        #region MonitorStop
        /// <summary>
        /// 監視処理停止
        /// </summary>
        /// <param name="withDialog">ダイアログ出させる場合はTrue</param> 
        internal override void MonitorStop(bool withDialog)
        {
            // The flag is cleared before stopping so SetViewMonitor shows the start text.
            // withDialog is passed straight to MonitorAssist.Stop.
            m_monitorStatus = false;

            m_monitorAssist.Stop(withDialog);
            SetViewMonitor();
        }
        #endregion

        #region ClickPerformanceStateButton
        /// <summary>
        /// 性能状態ボタン押下処理
        /// </summary>
        /// <param name="sender">ボタン</param>
        /// <param name="e">EventArgs</param>
        private void ClickPerformanceStateButton(object sender, EventArgs e)
        {
            // Saves the monitor state before MonitorStop clears it, so it can be restored after
            // the modal form closes.
            bool monitorStatus = m_monitorStatus;

            if (monitorStatus)
            {
                MonitorStop(true);
            }

            using (PerformanceStateForm f = new PerformanceStateForm())
            {
                // The reconnect handler is passed into the form and read back afterwards, so any
                // change made inside the form is kept on this page.
                f.ConnectionReconnected = CommonConnectionReconnected;
                f.ShowDiagnoseForm(this);
                CommonConnectionReconnected = f.ConnectionReconnected;
            }

            // Restores the earlier state: monitoring restarts only if it was running, and
            // otherwise a stop without a dialog resets the button and label.
            if (monitorStatus)
            {
                MonitorStart();
            }
            else
            {
                MonitorStop(false);
            }
        }
        #endregion

        /// <summary>
        /// Supplies each cell on request in virtual mode. The column's DataPropertyName selects the
        /// table column, and rows at or beyond the view's count get no value.
        /// </summary>
        private void CellValueNeededAccessStateListDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < m_viewAccessStateList.Count)
            {
                DataRowView drView = m_viewAccessStateList[e.RowIndex];
                DataRow row = drView.Row;
                e.Value = row[m_accessStateListDataGridView.Columns[e.ColumnIndex].DataPropertyName];
            }
        }
        #endregion

        #region BLIF呼出し

        /// <summary>
        /// デバイス診断イベントの取得
        /// </summary>
        public void GetDeviceDiagnosis()
        {
            // A fresh control object is built for each manual fetch, with a caption different from
            // the monitor's and with a success callback.
            AsyncProcessControl async = new AsyncProcessControl();
            async.page = this;
            async.caption = Messages.DiagnoseDeviceAccessControl_GetDeviceDiagnosis_Executing;
            async.blIf = BLInterfaceCall_GetDeviceDiagnosisData;
            async.successAfterProcess = AsyncSuccessProcess_GetDeviceDiagnosisData;

            // Steps are repeated while doNextPrrocess stays true. The object is passed by ref, so
            // AsyncProecess can update or replace it between steps.
            while (async.doNextPrrocess)
            {
                DiagnoseProcess.AsyncProecess(ref async, false);
            }
        }

        private bool BLInterfaceCall_GetDeviceDiagnosisData(AsyncProcessControl ac, out DataSet ds)
        {
            // Shared by the manual fetch and the monitor. It returns the business call's success
            // flag and its data set for this page's ConnectionID.
            return UnitDiagnosisFormIF.GetDeviceDiagnosisData(this.ConnectionID, out ds);
        }

        private void AsyncSuccessProcess_GetDeviceDiagnosisData(AsyncProcessControl ac)
        {
            // Runs only on success. It stores the fetched set and refills the table without the
            // blanking that SetView(DataSet) does, because DataToView has already blanked it.
            m_dataSet = ac.ds;

            SetView();
        }
        #endregion

        #region dispose
        /// <summary>
        /// 使用しているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The monitor worker is disposed whether or not disposing is true, and the field is
            // set to null so a second Dispose call skips it.
            if (m_monitorAssist != null)
            {
                m_monitorAssist.Dispose();
                m_monitorAssist = null;
            }

            // Designer components are released only on explicit disposal, and then the base class
            // finishes cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #endregion

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_monitorState = new System.Windows.Forms.Label();
            this.m_stopMonitorButton = new System.Windows.Forms.Button();
            this.m_startMonitorButton = new System.Windows.Forms.Button();
            this.m_accessStateTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_closeButton = new System.Windows.Forms.Button();
            this.m_accessStateOutline = new System.Windows.Forms.Label();
            this.m_accessStateListDataGridView = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_performanceStateTitleButton = new System.Windows.Forms.Button();
            this.m_performanceStateTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_columnDiagnoseDeviceWarning = new System.Windows.Forms.DataGridViewImageColumn();
            this.m_columnDiagnoseDeviceNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseDeviceDeviceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseDeviceType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseDeviceNetwork = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columndiagnoseDeviceState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_accessStateListDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_monitorState
            // 
            this.m_monitorState.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_monitorState.Location = new System.Drawing.Point(25, 70);
            this.m_monitorState.Name = "m_monitorState";
            this.m_monitorState.Size = new System.Drawing.Size(120, 20);
            this.m_monitorState.TabIndex = 0;
            this.m_monitorState.Text = "Monitor State";
            this.m_monitorState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // m_stopMonitorButton
            // 
            this.m_stopMonitorButton.Location = new System.Drawing.Point(255, 70);
            this.m_stopMonitorButton.Name = "m_stopMonitorButton";
            this.m_stopMonitorButton.Size = new System.Drawing.Size(100, 20);
            this.m_stopMonitorButton.TabIndex = 2;
            this.m_stopMonitorButton.Text = "Stop\r\nMonitor";
            this.m_stopMonitorButton.UseVisualStyleBackColor = true;
            this.m_stopMonitorButton.Visible = false;
            this.m_stopMonitorButton.Click += new System.EventHandler(this.ClickMonitorStopButton);
            // 
            // m_startMonitorButton
            // 
            this.m_startMonitorButton.Location = new System.Drawing.Point(150, 70);
            this.m_startMonitorButton.Name = "m_startMonitorButton";
            this.m_startMonitorButton.Size = new System.Drawing.Size(100, 20);
            this.m_startMonitorButton.TabIndex = 1;
            this.m_startMonitorButton.Text = "Start\r\nMonitor\r\n";
            this.m_startMonitorButton.UseVisualStyleBackColor = true;
            this.m_startMonitorButton.Click += new System.EventHandler(this.ClickMonitorStartButton);
            // 
            // m_accessStateTitle
            // 
            this.m_accessStateTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_accessStateTitle.Location = new System.Drawing.Point(15, 15);
            this.m_accessStateTitle.Name = "m_accessStateTitle";
            this.m_accessStateTitle.Size = new System.Drawing.Size(690, 19);
            this.m_accessStateTitle.TabIndex = 0;
            this.m_accessStateTitle.Text = "AccessState";
            this.m_accessStateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(10, 530);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(700, 1);
            this.panel2.TabIndex = 0;
            // 
            // m_closeButton
            // 
            this.m_closeButton.Location = new System.Drawing.Point(610, 540);
            this.m_closeButton.Name = "m_closeButton";
            this.m_closeButton.Size = new System.Drawing.Size(100, 40);
            this.m_closeButton.TabIndex = 5;
            this.m_closeButton.Text = "Close";
            this.m_closeButton.UseVisualStyleBackColor = true;
            this.m_closeButton.Click += new System.EventHandler(this.ClickCloseButton);
            // 
            // m_accessStateOutline
            // 
            this.m_accessStateOutline.AutoSize = true;
            this.m_accessStateOutline.Location = new System.Drawing.Point(25, 45);
            this.m_accessStateOutline.Name = "m_accessStateOutline";
            this.m_accessStateOutline.Size = new System.Drawing.Size(106, 12);
            this.m_accessStateOutline.TabIndex = 0;
            this.m_accessStateOutline.Text = "AccessStateOutline";
            // 
            // m_accessStateListDataGridView
            // 
            this.m_accessStateListDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_accessStateListDataGridView.ColumnHeadersHeight = 20;
            this.m_accessStateListDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_accessStateListDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnDiagnoseDeviceWarning,
            this.m_columnDiagnoseDeviceNo,
            this.m_columnDiagnoseDeviceDeviceName,
            this.m_columnDiagnoseDeviceType,
            this.m_columnDiagnoseDeviceNetwork,
            this.m_columndiagnoseDeviceState});
            this.m_accessStateListDataGridView.Location = new System.Drawing.Point(25, 100);
            this.m_accessStateListDataGridView.Name = "m_accessStateListDataGridView";
            this.m_accessStateListDataGridView.ReadOnly = true;
            this.m_accessStateListDataGridView.RowHeadersVisible = false;
            this.m_accessStateListDataGridView.RowHeadersWidth = 40;
            this.m_accessStateListDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_accessStateListDataGridView.RowTemplate.Height = 20;
            this.m_accessStateListDataGridView.Size = new System.Drawing.Size(665, 342);
            this.m_accessStateListDataGridView.TabIndex = 3;
            this.m_accessStateListDataGridView.VirtualMode = true;
            this.m_accessStateListDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededAccessStateListDataGridView);
            // 
            // m_performanceStateTitleButton
            // 
            this.m_performanceStateTitleButton.Location = new System.Drawing.Point(25, 480);
            this.m_performanceStateTitleButton.Name = "m_performanceStateTitleButton";
            this.m_performanceStateTitleButton.Size = new System.Drawing.Size(130, 40);
            this.m_performanceStateTitleButton.TabIndex = 4;
            this.m_performanceStateTitleButton.Text = "PerformanceState\r\n";
            this.m_performanceStateTitleButton.UseVisualStyleBackColor = true;
            this.m_performanceStateTitleButton.Click += new System.EventHandler(this.ClickPerformanceStateButton);
            // 
            // m_performanceStateTitle
            // 
            this.m_performanceStateTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_performanceStateTitle.Location = new System.Drawing.Point(15, 455);
            this.m_performanceStateTitle.Name = "m_performanceStateTitle";
            this.m_performanceStateTitle.Size = new System.Drawing.Size(690, 19);
            this.m_performanceStateTitle.TabIndex = 0;
            this.m_performanceStateTitle.Text = "PerformanceState";
            this.m_performanceStateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_columnDiagnoseDeviceWarning
            // 
            this.m_columnDiagnoseDeviceWarning.FillWeight = 40F;
            this.m_columnDiagnoseDeviceWarning.HeaderText = "XX";
            this.m_columnDiagnoseDeviceWarning.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.m_columnDiagnoseDeviceWarning.Name = "m_columnDiagnoseDeviceWarning";
            this.m_columnDiagnoseDeviceWarning.ReadOnly = true;
            this.m_columnDiagnoseDeviceWarning.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnDiagnoseDeviceWarning.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.m_columnDiagnoseDeviceWarning.Width = 40;
            // 
            // m_columnDiagnoseDeviceNo
            // 
            this.m_columnDiagnoseDeviceNo.FillWeight = 40F;
            this.m_columnDiagnoseDeviceNo.HeaderText = "No.";
            this.m_columnDiagnoseDeviceNo.Name = "m_columnDiagnoseDeviceNo";
            this.m_columnDiagnoseDeviceNo.ReadOnly = true;
            this.m_columnDiagnoseDeviceNo.Width = 40;
            // 
            // m_columnDiagnoseDeviceDeviceName
            // 
            this.m_columnDiagnoseDeviceDeviceName.FillWeight = 152F;
            this.m_columnDiagnoseDeviceDeviceName.HeaderText = "DeviceName";
            this.m_columnDiagnoseDeviceDeviceName.Name = "m_columnDiagnoseDeviceDeviceName";
            this.m_columnDiagnoseDeviceDeviceName.ReadOnly = true;
            this.m_columnDiagnoseDeviceDeviceName.Width = 152;
            // 
            // m_columnDiagnoseDeviceType
            // 
            this.m_columnDiagnoseDeviceType.FillWeight = 152F;
            this.m_columnDiagnoseDeviceType.HeaderText = "DeviceType";
            this.m_columnDiagnoseDeviceType.Name = "m_columnDiagnoseDeviceType";
            this.m_columnDiagnoseDeviceType.ReadOnly = true;
            this.m_columnDiagnoseDeviceType.Width = 152;
            // 
            // m_columnDiagnoseDeviceNetwork
            // 
            this.m_columnDiagnoseDeviceNetwork.FillWeight = 198F;
            this.m_columnDiagnoseDeviceNetwork.HeaderText = "Network";
            this.m_columnDiagnoseDeviceNetwork.Name = "m_columnDiagnoseDeviceNetwork";
            this.m_columnDiagnoseDeviceNetwork.ReadOnly = true;
            this.m_columnDiagnoseDeviceNetwork.Width = 198;
            // 
            // m_columndiagnoseDeviceState
            // 
            this.m_columndiagnoseDeviceState.FillWeight = 80F;
            this.m_columndiagnoseDeviceState.HeaderText = "State";
            this.m_columndiagnoseDeviceState.Name = "m_columndiagnoseDeviceState";
            this.m_columndiagnoseDeviceState.ReadOnly = true;
            this.m_columndiagnoseDeviceState.Width = 80;
            // 
            // DiagnoseDeviceAccessControl
            // 
            this.Controls.Add(this.m_performanceStateTitleButton);
            this.Controls.Add(this.m_performanceStateTitle);
            this.Controls.Add(this.m_accessStateListDataGridView);
            this.Controls.Add(this.m_accessStateOutline);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.m_closeButton);
            this.Controls.Add(this.m_accessStateTitle);
            this.Controls.Add(this.m_monitorState);
            this.Controls.Add(this.m_stopMonitorButton);
            this.Controls.Add(this.m_startMonitorButton);
            this.Name = "DiagnoseDeviceAccessControl";
            this.Size = new System.Drawing.Size(720, 590);
            ((System.ComponentModel.ISupportInitialize)(this.m_accessStateListDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label m_monitorState;
        private System.Windows.Forms.Button m_stopMonitorButton;
        private System.Windows.Forms.Button m_startMonitorButton;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button m_closeButton;
        private System.Windows.Forms.Label m_accessStateOutline;
        /// <summary>
        /// A virtual-mode grid whose cells come from m_viewAccessStateList through CellValueNeeded.
        /// </summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_accessStateListDataGridView;
        private System.Windows.Forms.Button m_performanceStateTitleButton;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_accessStateTitle;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_performanceStateTitle;
        /// <summary>
        /// Image column for the warning icon. It is bound by name to the WARNING column of type
        /// Icon.
        /// </summary>
        private System.Windows.Forms.DataGridViewImageColumn m_columnDiagnoseDeviceWarning;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseDeviceNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseDeviceDeviceName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseDeviceType;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseDeviceNetwork;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columndiagnoseDeviceState;
    }
}
