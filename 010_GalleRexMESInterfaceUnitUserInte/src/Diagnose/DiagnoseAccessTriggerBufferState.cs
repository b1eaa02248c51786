/*
 * Shows a diagnostics page holding a one-row virtual-mode grid with current and peak trigger
 * buffer usage, plus a button column that clears the peak. Results fetched from the business layer
 * arrive as a DataSet. SetView formats them into strings in a local DataTable, and the grid reads
 * those strings in CellValueNeeded through a DataView rather than by data binding. Entering the
 * page starts a fetch through DiagnoseProcess.AsyncProecess, whose success callback stores the
 * DataSet and redraws. Clearing runs the clear request together with a fetch control; its success
 * callback shows a message and fetches again.
 */
using System;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// 診断機能トリガーバッファー状態ページ
    /// </summary>
    public partial class DiagnoseAccessTriggerBufferState : DiagnosePage
    {
        /// <summary>
        /// トリガーバッファーの状態リスト
        /// </summary>
        private DataSet m_dataSet;

        /// <summary>
        /// トリガーバッファーの状態リスト用DataTable
        /// </summary>
        private DataTable m_tableTriggerBuffringStateList;

        /// <summary>
        /// トリガーバッファーの状態リスト用DataView
        /// </summary>
        private DataView m_viewTriggerBuffringStateList;

        /// <summary>
        /// ジョブID
        /// </summary>
        public ushort JobID { get; set; }

        /// <summary>
        /// サーバID
        /// </summary>
        public ushort ServerID { get; set; }

        /// <summary>
        /// デバイスID
        /// </summary>
        public ushort DeviceID { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DiagnoseAccessTriggerBufferState()
        {
            // InitializeComponent must run first, because Initialize configures the grid and
            // columns it creates.
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            //トリガーバッファー状態リストDataGridViewの設定
            m_triggerBufferStateListDataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            m_triggerBufferStateListDataGridView.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // In virtual mode these names are not used for binding. CellValueNeeded looks up the
            // DataTable column by DataPropertyName, so they must match the column names added
            // below.
            m_columnDiagnoseAccessTriggerBufferStateNow.DataPropertyName = "CURRENT_BUF";
            m_columnDiagnoseAccessDeviceTimeTriggerBufferStateMax.DataPropertyName = "MAX_BUF";

            //トリガーバッファー状態リスト用DataTable作成
            m_tableTriggerBuffringStateList = new DataTable();
            // Both columns are strings because SetView stores already formatted text, not raw
            // numbers.
            m_tableTriggerBuffringStateList.Columns.Add("CURRENT_BUF", typeof(string));
            m_tableTriggerBuffringStateList.Columns.Add("MAX_BUF", typeof(string));
            // The view has no sort or filter, so its index order equals table order. The
            // placeholder row added next makes the grid's RowCount 1, and nothing in the code
            // changes it afterwards.
            m_viewTriggerBuffringStateList = new DataView(m_tableTriggerBuffringStateList);

            //トリガーバッファー状態リストのRowCount設定用データを作成
            m_tableTriggerBuffringStateList.Rows.Add();

            //DataGridViewのRowCount設定
            m_triggerBufferStateListDataGridView.RowCount = m_tableTriggerBuffringStateList.Rows.Count;
        }

        /// <summary>
        /// リソース読み込み
        /// </summary>
        public override void LoadResource()
        {
            ResourceHelper.LoadResource(Resources.ResourceManager, this);
        }

        /// <summary>
        /// トリガーバッファー状態リストDataGridView　CellValueNeededイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CellValueNeededNowErrorListDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            // The clear button column has no table field, so its cell gets the fixed button
            // caption and the lookup below is skipped.
            if (e.ColumnIndex == m_columnDiagnoseAccessDeviceTimeTriggerBufferStateMaxClear.Index)
            {
                e.Value = Resources.Performance_ClearButton_CellValue;
                return;
            }

            // The grid row index is used directly as the view index; with RowCount 1 this is row
            // 0. After EraseData a cell yields DBNull until data is written.
            var row = m_viewTriggerBuffringStateList[e.RowIndex];
            var dataRow = row.Row;

            // For example, column 0 has DataPropertyName "CURRENT_BUF", so its value is read from
            // that table column.
            e.Value = dataRow[m_triggerBufferStateListDataGridView.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// ページ表示
        /// </summary>
        /// <param name="pageData">遷移時データ（未使用）</param>
        public override void EnterPage(PageData pageData)
        {
            //画面更新
            DataToView();
        }

        /// <summary>
        /// データ作成
        /// </summary>
        private void CreateData()
        {
            // Adds one empty row; EraseData relies on this to restore the single row the grid
            // expects.
            m_tableTriggerBuffringStateList.Rows.Add();

        }

        /// <summary>
        /// データ削除
        /// </summary>
        private void EraseData()
        {
            // Clearing and re-adding leaves exactly one row, which matches the fixed RowCount.
            // Setting both cells to DBNull blanks the display when the fetched DataSet has no
            // usable rows.
            m_tableTriggerBuffringStateList.Rows.Clear();

            CreateData();

            var rowData = m_tableTriggerBuffringStateList.Rows[0];

            rowData.ItemArray = new object[]
            {
                DBNull.Value,
                DBNull.Value
            };

        }

        /// <summary>
        /// プログラム、データをビューに設定
        /// </summary>
        private void DataToView()
        {
            // This only starts the fetch; the grid is refreshed later from the success callback,
            // not here.
            GetPerformanceTriggerBuffer();
        }

        /// <summary>
        /// 画面表示
        /// </summary>
        private void SetView()
        {
            //データ削除
            EraseData();

            // EraseData runs first, so if the TRGBUF_DIAGNOSIS table is missing or empty, the grid
            // shows one blank row.
            DataTable dataTable = m_dataSet.Tables["TRGBUF_DIAGNOSIS"];

            if (dataTable != null)
            {
                int rowCounter = 0;
                foreach (DataRow row in dataTable.Rows)
                {
                    // Source rows are written in order, starting at index 0, which is the single
                    // row EraseData leaves.
                    DataRow rowData = m_tableTriggerBuffringStateList.Rows[rowCounter++];

                    // In each format call, the count (CURRENT_NUM or MAX_NUM) is passed as
                    // argument 0 and the rate (CURRENT_RATE or MAX_RATE) as argument 1. The
                    // resource string decides the layout.
                    rowData.ItemArray = new object[]
                    {
                        string.Format(Resources.DiagnoseAccessTriggerBufferState_CurrentNum,
                        row["CURRENT_NUM"],
                        row["CURRENT_RATE"]),
                        string.Format(Resources.DiagnoseAccessTriggerBufferState_ColumnMaxNum,
                        row["MAX_NUM"],
                        row["MAX_RATE"])
                    };
                }

            }
            // In virtual mode the grid asks again through CellValueNeeded only when it repaints,
            // so changing the DataTable alone would not update what is shown.
            m_triggerBufferStateListDataGridView.Invalidate();
        }

        /// <summary>
        /// トリガーバッファ状況リストDataGridView ボタン（クリア）押下時イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CellContentClickTriggerBufferStateListDataGridView(object sender, DataGridViewCellEventArgs e)
        {
            // Only the clear button column starts a request; clicks in the value columns do
            // nothing.
            if (e.ColumnIndex == m_columnDiagnoseAccessDeviceTimeTriggerBufferStateMaxClear.Index)
            {
                //TriggBufferMaxの値のクリア要求
                ClearMaxTriggerBuffering();
            }
        }

        /// <summary>
        /// [更新]クリック時イベントハンドラ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント</param>
        private void ClickRenewButton(object sender, EventArgs e)
        {
            LoadPageData(this);
        }

        /// <summary>
        /// 稼動状況を取得
        /// </summary>
        public void GetPerformanceTriggerBuffer()
        {
            // The control object bundles the progress caption, the business-layer call and the
            // success callback. The loop below ends only when AsyncProecess sets doNextPrrocess to
            // false through the ref parameter.
            var inParam = new AsyncProcessControl()
            {
                page = this,
                caption = Messages.DiagnoseAccessTriggerBufferState_GetPerformanceTriggerBuffer_Executing,
                blIf = BLInterfaceCall_GetPerformanceTriggerBuffer,
                successAfterProcess = AsyncSuccessProcess_GetPerformanceTriggerBuffer
            };

            while (inParam.doNextPrrocess)
            {
                DiagnoseProcess.AsyncProecess(ref inParam, false);
            }
        }

        /// <summary>
        /// Get_PerformanceTriggerBuffer
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        private bool BLInterfaceCall_GetPerformanceTriggerBuffer(AsyncProcessControl inParam, out DataSet ds)
        {
            // The bool result and out DataSet go back to AsyncProecess, which is what invokes this
            // method.
            return PerformanceFormIF.GetPerformanceTriggerBuffer(ConnectionID, out ds);
        }

        /// <summary>
        /// Get_PerformanceTriggerBufferの成功後処理
        /// </summary>
        /// <param name="inParam">処理制御用情報</param>
        private void AsyncSuccessProcess_GetPerformanceTriggerBuffer(AsyncProcessControl inParam)
        {
            // The DataSet is kept in a field because SetView reads it from m_dataSet instead of
            // taking a parameter.
            m_dataSet = inParam.ds;

            //DataSetの中身を書き換え
            SetView();
        }

        /// <summary>
        /// BLのClearMaxTrigBufを呼ぶ定義
        /// </summary>
        public bool ClearMaxTriggerBuffering()
        {
            // Two control objects are built: the clear request, which is the only one with a
            // failure message, and a fetch handed to AsyncProecess alongside it.
            var inParam_Clear = new AsyncProcessControl()
            {
                page = this,
                caption = Messages.DiagnoseAccessTriggerBufferState_ClearMaxTriggerBuffering_Executing,
                blIf = BLInterfaceCall_SetClearMaxTriggerBuffering,
                successAfterProcess = AsyncSuccessProcess_SetClearMaxTriggerBuffering,
                failedDefaultMessage = Messages.DiagnoseAccessTriggerBufferState_PeakValClear_Failure
            };

            var inParam_Get = new AsyncProcessControl()
            {
                page = this,
                caption = Messages.DiagnoseAccessTriggerBufferState_GetPerformanceTriggerBuffer_Executing,
                blIf = BLInterfaceCall_GetPerformanceTriggerBuffer,
                successAfterProcess = AsyncSuccessProcess_GetPerformanceTriggerBuffer
            };

            // ret holds the result of the last AsyncProecess pass, so the method returns false if
            // the loop body never runs.
            bool ret = false;

            while (inParam_Clear.doNextPrrocess)
            {
                ret = DiagnoseProcess.AsyncProecess(ref inParam_Clear, inParam_Get);
            }

            return ret;
        }

        /// <summary>
        /// SetClearMaxTrigBufを呼ぶ
        /// </summary>
        /// <param name="inParam"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        private bool BLInterfaceCall_SetClearMaxTriggerBuffering(AsyncProcessControl inParam, out DataSet ds)
        {
            return PerformanceFormIF.SetClearMaxTriggerBuffering(ConnectionID, out ds);
        }

        /// <summary>
        /// ピーク値クリアの成功後処理
        /// </summary>
        /// <param name="inParam">処理制御用情報</param>
        private void AsyncSuccessProcess_SetClearMaxTriggerBuffering(AsyncProcessControl inParam)
        {
            // 規定メッセージを使用する
            string message = Messages.DiagnoseAccessTriggerBufferState_PeakValClear_Success;
            // After the success message, the page fetches again so the grid shows the values as
            // they are after the clear.
            MessageHelper.ShowInformation(this, message);

            //稼動状況を取得
            DataToView();
        }

    
    }
}
