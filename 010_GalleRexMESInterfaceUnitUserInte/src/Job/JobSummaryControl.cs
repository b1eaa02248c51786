/*
 * Shows 64 fixed job slots in a virtual-mode grid and lets the user edit, delete, copy, reorder
 * and one-shot start jobs. Data flows from the JOBS_LIST table that JobListFormIF.GetData returns
 * into m_table, which has one row per ORDER from 1 to 64; each filled row keeps a reference to its
 * business-layer row in the ROW column. From there it goes through m_view to the grid, which pulls
 * cell values in CellValueNeededGrid. Changes are written onto those referenced rows, saved with
 * JobListFormIF.SetData, and then read back by DataToView. Selection changes become page
 * transitions through DoChangePage; m_pageChanging and m_ignoreSelectionChanged stop these from
 * re-entering, and m_selectedOrder and m_requestedOrder track which ORDER is shown. Status bar
 * content comes from a cached status table that is refreshed on each data reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using System.Text;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Online;


namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// ジョブ概要画面
    /// </summary>
    public partial class JobSummaryControl : PageControl
    {
        /// <summary>
        /// データセット（ＢＬ取得用）
        /// </summary>
        private DataSet m_dataSet;
        /// <summary>
        /// テーブル（ＵＩ－ＤＧＶ用）
        /// </summary>
        private DataTable m_table;
        /// <summary>
        /// ビュー（ＵＩ－ＤＧＶ用）
        /// </summary>
        private DataView m_view;
        /// <summary>
        /// ＤＧＶ操作支援記憶部
        /// </summary>
        private CustomDataGridViewAssist m_gridAssist;
        /// <summary>
        /// 状態確認結果テーブル（一度読込んだらキャッシュを保持）
        /// </summary>
        private DataTable m_blTable;
        /// <summary>
        /// 初期表示済みフラグ
        /// </summary>
        private bool m_loaded;
        /// <summary>
        /// ページ遷移実行中フラグ
        /// </summary>
        private bool m_pageChanging;
        /// <summary>
        /// 選択変更無視フラグ
        /// </summary>
        private bool m_ignoreSelectionChanged;
        /// <summary>
        /// ページ移動時のＯＲＤＥＲ
        /// </summary>
        private UInt16 m_requestedOrder;
        /// <summary>
        /// 選択行のＯＲＤＥＲ
        /// </summary>
        private UInt16 m_selectedOrder;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JobSummaryControl()
        {
            // InitializeComponent must run first, because Initialize builds the data table and
            // assist objects around the designer-created grid and columns.
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            // All flags start false so that the first DoEnterPage builds and fills the table, and
            // selection events are not suppressed.
            m_loaded = false;
            m_pageChanging = false;
            m_ignoreSelectionChanged = false;
            m_requestedOrder = 0;
            m_selectedOrder = 0;
            // A null cache makes the first UpdateStatus after loading query the status table from
            // the business layer.
            m_blTable = null;

            // ＵＩ－ＤＧＶの初期化
            InitializeGrid();
        }

        #region ＤＧＶに関する処理

        /// <summary>
        /// ＵＩ－ＤＧＶの初期化
        /// </summary>
        private void InitializeGrid()
        {
            // コンボ用の文字列を設定する
            JobCommon.SetComboJobComposition(m_columnComposition);
            // The combo columns get their item lists here, so the numeric codes stored in the
            // table are shown through those lists rather than as raw numbers.
            JobCommon.SetComboTriggerBuffering(m_columnTriggerBuffering);
            JobCommon.SetComboTriggerAccessType(m_columnAccessType);
            JobCommon.SetComboReadTarget(m_columnReadTarget);

            // 列バインド設定
            m_columnOrder.DataPropertyName = "ODR";
            // Each DataPropertyName must equal a column name in m_table. CellValueNeededGrid looks
            // values up by this name, so a mismatch makes the row lookup fail when the cell is
            // drawn.
            m_columnValid.DataPropertyName = "VALID";
            m_columnJobName.DataPropertyName = "JB_NM";
            m_columnComment.DataPropertyName = "CMMNT";
            m_columnComposition.DataPropertyName = "CMPSTN_CD";
            m_columnCondition.DataPropertyName = "NO1_CONDITION_TYPE_CODE";
            m_columnTriggerBuffering.DataPropertyName = "TRG_BUF_FG";
            m_columnAccessType.DataPropertyName = "TRG_ACS_TYP_CD";
            m_columnMonitorCycle.DataPropertyName = "UI_JOB_MONITORING_CYCLE";
            m_columnReadTarget.DataPropertyName = "MNTRNG_TRGT_CD";
            m_columnDBBuffering.DataPropertyName = "UI_DB_BUFFERING";
            m_columnDBBufferSize.DataPropertyName = "DB_BUF_SZ";
            m_columnDebugSetting.DataPropertyName = "UI_DEBUG_SETTING_CODE";

            // データテーブル定義 ※ユーザー情報は列アクセスキーに
            m_table = new DataTable();
            // The column order here is a contract. EraseData and DataToView assign whole 15-value
            // ItemArray arrays in this same order, and SwapRow relies on ODR being at index 0. ROW
            // and JB_ID have no grid column: ROW holds the source business-layer row, and a JB_ID
            // above 0 marks a filled slot.
            m_table.Columns.Add("ODR", typeof(UInt16));
            m_table.Columns.Add("ROW", typeof(DataRow));
            m_table.Columns.Add("VALID", typeof(UInt16));
            m_table.Columns.Add("JB_NM", typeof(String));
            m_table.Columns.Add("CMMNT", typeof(String));
            m_table.Columns.Add("CMPSTN_CD", typeof(UInt16));
            m_table.Columns.Add("NO1_CONDITION_TYPE_CODE", typeof(String));
            m_table.Columns.Add("TRG_BUF_FG", typeof(UInt16));
            m_table.Columns.Add("TRG_ACS_TYP_CD", typeof(UInt16));
            m_table.Columns.Add("UI_JOB_MONITORING_CYCLE", typeof(String));
            m_table.Columns.Add("MNTRNG_TRGT_CD", typeof(UInt16));
            m_table.Columns.Add("UI_DB_BUFFERING", typeof(String));
            m_table.Columns.Add("DB_BUF_SZ", typeof(String));
            m_table.Columns.Add("UI_DEBUG_SETTING_CODE", typeof(String));
            m_table.Columns.Add("JB_ID", typeof(UInt16));
            // The grid shows rows in view order, so grid row index i is always m_view[i]. Sorting
            // the view reorders the display without moving rows in m_table.
            m_view = new DataView(m_table);

            // ＤＧＶ操作支援
            m_gridAssist = new CustomDataGridViewAssist(m_grid, m_view);
            // The assist is given the hidden order column and SwapRow as its row-swap callback.
            // Up/Down moves therefore exchange row contents while each row keeps its ORDER.
            m_gridAssist.ColumnOrder = m_columnOrder;
            m_gridAssist.SwapRow = SwapRow;

            // レイアウト調整
            m_grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;               // ヘッダー折り返し無し
            // Row headers hold the ORDER text written by SetRowHeader, which is right-aligned
            // here.
            m_grid.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; // 行ヘッダー右寄せ
        }

        #endregion

        #region 内部インターフェース

        /// <summary>
        /// リソース読込
        /// </summary>
        public override void LoadResource()
        {
            // The context menu is not in Controls, so its item texts are loaded by a separate
            // call.
            ResourceManager resources = Resources.ResourceManager;
            ResourceHelper.LoadResource(resources, this);
            ResourceHelper.LoadResource(resources, this, m_menu);

            // 固定文言設定 ※行ヘッダーはインスタンスにしか持てない
            m_grid.TopLeftHeaderCell.Value = Resources.JobSummaryControl_m_grid_TopLeft;

            // UpdateStatus does nothing until m_loaded is set, so before the first page entry this
            // call has no effect.
            UpdateStatus(false);
        }

        /// <summary>
        /// 当画面へページ遷移する
        /// </summary>
        /// <param name="pageData">ページイメージ</param>
        public override void EnterPage(PageData pageData)
        {
            // When this control started the transition itself (DoChangePage sets m_pageChanging),
            // the reload is skipped and only m_requestedOrder is updated. Raising the flag during
            // DoEnterPage also keeps the selection changes caused by the reload from starting
            // another transition, because SelectionChangedGrid checks it.
            if (!m_pageChanging) // ページ遷移中でなければ（ナビゲートした時のみ）
            {
                m_pageChanging = true;
                DoEnterPage(pageData); // ナビゲート用の処理

                // Cleared only after DoEnterPage returns, so every selection event raised during
                // the reload sees the flag set.
                m_pageChanging = false;
            }

            // 次のページに引き渡された時の初期位置を保持
            m_requestedOrder = pageData.Order;
        }

        /// <summary>
        /// 当画面へページ遷移する ※ EnterPage経由で呼び出される
        /// </summary>
        /// <param name="pageData">ページイメージ</param>
        private void DoEnterPage(PageData pageData)
        {
            // The table is rebuilt on the first entry or when the reason is Update; other entries
            // only reselect the row. The rows are cleared and the view is reset to ascending ORDER
            // before the 64 empty slots are added, so that view index i shows ORDER i+1 until the
            // user sorts again.
            if (!m_loaded || PageReason.Update == pageData.Reason ) // 初回のみ／編集したら或いはジョブメディア側で登録状態となった場合
            {
                m_table.Rows.Clear();

                m_gridAssist.Sort(m_columnOrder, ListSortDirection.Ascending);
                CreateData();
                DataToView();

                // On the first load, DataToView's own UpdateStatus(true) runs while m_loaded is
                // still false and does nothing. The UpdateStatus(false) at the end of this method
                // then queries the business layer, because the cache is still null.
                m_loaded = true;
            }

            // 保持していたＯＲＤＥＲを表示キー（列）からＩＮＤＥＸキー（行）へ変換
            ChangeCurrentCell(pageData.Order);

            // 選択行のＯＲＤＥＲを記憶する
            m_selectedOrder = GetSelectedOrder();

            // ステータスバーの更新
            List<StatusGroupInfo> statusGroupList = CreateStatusGroupList();
            // Registers the two status groups built below with the status bar before the status
            // values are set.
            SetStatusBarInfo(1, statusGroupList, false);

            // Uses the cached status table, which DataToView has just refreshed when a rebuild
            // happened.
            UpdateStatus(false);
        }

        /// <summary>
        /// ステータスグループ情報一覧を生成する
        /// </summary>
        /// <returns>ステータスグループ情報一覧</returns>
        private List<StatusGroupInfo> CreateStatusGroupList()
        {
            // グループ１
            List<UInt16> groupList1 = new List<UInt16>();
            // Group 1 covers status slots 0 to 3 and group 2 covers slots 4 and 5. These indexes
            // match the six-element array that UpdateStatus fills.
            groupList1.Add(0);
            groupList1.Add(1);
            groupList1.Add(2);
            groupList1.Add(3);
            StatusGroupInfo group1 = new StatusGroupInfo(1, groupList1);

            // グループ２
            List<UInt16> groupList2 = new List<UInt16>();
            groupList2.Add(4);
            groupList2.Add(5);
            StatusGroupInfo group2 = new StatusGroupInfo(2, groupList2);

            return new List<StatusGroupInfo> { group1, group2 };
        }

        #endregion

        /// <summary>
        /// 行選択変更を無視して表示指定する
        /// </summary>
        /// <param name="order">ＯＲＤＥＲ（表示キー：列）</param>
        private void ChangeCurrentCell(UInt16 order)
        {
            // ＯＲＤＥＲが設定されているなら
            if (order > 0)
            {
                // ＤＧＶの全行について検索
                foreach (DataGridViewRow row in m_grid.Rows)
                {
                    // 解析用セル（ＯＲＤＥＲ）を取得
                    DataGridViewCell cellOrder = row.Cells[m_columnOrder.Index];
                    // 行を特定
                    if ((UInt16)cellOrder.Value == order)
                    {
                        // カレントセルを取得
                        DataGridViewCell current = m_grid.CurrentCell;

                        // カレントセルの列またはデフォルトの列
                        Int32 columnIndex = m_columnJobName.Index;
                        // Keeps the current column so that reselecting does not scroll sideways.
                        // It falls back to the job name column, the first visible one, because the
                        // order and valid columns are hidden.
                        if (current != null)
                        {
                            columnIndex = current.ColumnIndex;
                        }

                        // 選択変更を無視
                        m_ignoreSelectionChanged = true;

                        //行を再特定→選択
                        m_grid.CurrentCell = null;
                        // The current cell is cleared and then set again while the ignore flag is
                        // raised, so SelectionChangedGrid does nothing. With FullRowSelect,
                        // setting the current cell selects the whole target row.
                        m_grid.CurrentCell = m_grid[columnIndex, row.Index];

                        // 選択変更を無視解除
                        m_ignoreSelectionChanged = false;

                        // ボタン表示状態を設定
                        m_buttonEdit.Enabled = CanEditRow();
                        // The buttons are refreshed here by hand because the suppressed selection
                        // handler did not do it.
                        m_buttonDelete.Enabled = CanDeleteRow();
                        m_buttonUp.Enabled = m_gridAssist.CanUpRow();
                        m_buttonDown.Enabled = m_gridAssist.CanDownRow();

                        // Each ORDER appears once among the 64 rows, so the first match is the
                        // only one. An order of 0, or one that is not found, leaves the selection
                        // unchanged.
                        return; // 見つけたので終了
                    }
                }
            }
        }

        /// <summary>
        /// データ生成
        /// </summary>
        private void CreateData()
        {
            // ジョブ数分
            for (int i = 0; i < 64; i++)
            {
                // ＯＲＤＥＲは「１件目→１」とする
                UInt16 odr = (UInt16)(i + 1);

                // オブジェクト型の配列に加工して、行追加
                m_table.Rows.Add(new Object[] 
                { 
                    odr,          // ジョブＯＲＤＥＲ
                    DBNull.Value, // 行情報
                    (UInt16)0,    // 有効フラグ
                    });
            }

            // グリッドの行数を行数分
            m_grid.RowCount = m_table.Rows.Count;
        }

        /// <summary>
        /// データ消去
        /// </summary>
        private void EraseData()
        {
            // ジョブ数分
            for (int i = 0; i < 64; i++)
            {
                // m_table row i always holds ORDER i+1: CreateData sets it, this method restores
                // it, DataToView writes ORDER n into row n-1, and SwapRow keeps column 0 in place.
                UInt16 odr = (UInt16)(i + 1);

                // Indexes m_table directly, not the sorted view, so CreateData must have added all
                // 64 rows beforehand.
                DataRow row = m_table.Rows[i];
                // A cleared slot has no source row, VALID 0 and JB_ID 0. VALID 0 puts empty slots
                // after filled ones under the descending valid sort, and JB_ID 0 disables copy,
                // one-shot and delete for the slot.
                row.ItemArray = new Object[]
                { 
                    odr,     // ジョブＯＲＤＥＲ
                    DBNull.Value, // 行情報
                    (UInt16)0,    // 有効フラグ
                    String.Empty, // ジョブ名称
                    String.Empty, // コメント
                    (UInt16)0,    // ジョブ構成
                    String.Empty, // トリガー条件
                    UInt16.MaxValue, // トリガー通知履歴バッファリング
                    UInt16.MaxValue, // トリガーアクセスタイプ
                    String.Empty, // ジョブ監視周期
                    UInt16.MaxValue, // 監視対象
                    String.Empty, // ＤＢバッファリング
                    String.Empty, // ＤＢバッファサイズ
                    String.Empty, // デバッグ設定
                    (UInt16)0,    // ジョブＩＤ
                };
            }
        }

        /// <summary>
        /// 表示用のJOB_LISTへ転送する
        /// </summary>
        private void DataToView()
        {
            // 一度前の情報を消去
            EraseData();

            // BLをコールして情報取得
            JobListFormIF.GetData(out this.m_dataSet);

            // DataSetからJOB_LISTを取り出し
            DataTable blTable = m_dataSet.Tables["JOBS_LIST"];

            // JOB_LISTの全行について、UI側へ転記
            foreach (DataRow blRow in blTable.Rows)
            {
                // ジョブ削除フラグ
                UInt16 deleteFlag = (UInt16)blRow["DLT_FG"];

                // 削除されていない行のみ
                if (0 == deleteFlag) 
                {
                    // ＯＲＤＥＲキー（-1は行番号化のため）
                    Int32 i = (UInt16)blRow["ODR"] - 1;

                    // ＵＩ用ＤＧＶの行を参照
                    DataRow uiRow = m_table.Rows[i];

                    // オブジェクト型の配列に変換して一気に代入
                    uiRow.ItemArray = new Object[]
                    { 
                        blRow["ODR"],                   // ＯＲＤＥＲキー
                        blRow,                          // 行情報
                        (UInt16)1,                      // 有効フラグ
                        blRow["JB_NM"],                 // ジョブ名称
                        blRow["CMMNT"],                 // コメント
                        blRow["CMPSTN_CD"],             // ジョブ構成
                        MakeTriggerCondition(blRow),    // トリガー条件
                        blRow["TRG_BUF_FG"],            // トリガー通知履歴バッファリング
                        MakeAccessType(blRow),          // トリガーアクセスタイプ
                        MakeMonitorCycle(blRow),        // ジョブ監視周期
                        MakeReadTarget(blRow),          // 監視対象
                        MakeDBBuffering(blRow),         // ＤＢバッファリング
                        MakeDBBufferSize(blRow),        // ＤＢバッファサイズ
                        MakeDebugSetting(blRow),        // デバッグ設定
                        blRow["JB_ID"]                  // ジョブＩＤ
                    };
                }
            }

            // 行ヘッダーを設定
            SetRowHeader();

            // ボタン表示状態を設定
            m_buttonEdit.Enabled = CanEditRow();
            // After a reload the buttons must reflect the selection, because the rows under the
            // selection may have changed or been erased.
            m_buttonDelete.Enabled = CanDeleteRow();
            m_buttonUp.Enabled = m_gridAssist.CanUpRow();
            m_buttonDown.Enabled = m_gridAssist.CanDownRow();

            // 再描画
            m_grid.Invalidate();

            // ステータスバーの更新
            UpdateStatus(true);
        }

        /// <summary>
        /// 当画面のJOB_LISTへ転送する
        /// </summary>
        private void ViewToData()
        {
            // この時点でm_dataSetへは書込み済みのはずなので、追加の処理は不要
            JobListFormIF.SetData(m_dataSet);
        }

        /// <summary>
        /// ＵＩ用トリガーアクセスタイプを生成する
        /// </summary>
        /// <param name="blRow">行</param>
        /// <returns>ＵＩトリガーアクセスタイプ</returns>
        private UInt16 MakeAccessType(DataRow blRow)
        {
            // The starting value is always replaced by one of the two branches below.
            UInt16 retAccessType = UInt16.MaxValue;

            UInt16 blJobID = (UInt16)blRow["JB_ID"];
            // When the job id fails IsValidAccessTypeCode, access type code 0 is shown. Otherwise
            // the BL access type and interval codes are converted together into the UI code.
            if (!TriggerConditionFormIF.IsValidAccessTypeCode(blJobID))
            {
                // 「－」を設定
                retAccessType = 0;
            }
            else
            {
                // トリガーアクセスタイプＣＤ
                UInt16 blAccessType = blRow.Field<UInt16>("TRG_ACS_TYP_CD");
                // トリガー周期設定値
                UInt16 blInterval = blRow.Field<UInt16>("TRG_INTVL_CD");

                // ＤＢのトリガーアクセスタイプＣＤとトリガー周期設定値からＵＩトリガーアクセスタイプを求める
                UInt16 uiAccessType;
                // The conversion also yields a UI interval value, which this column does not show.
                UInt16 uiInterval; // ※ここでは未使用
                JobCommon.BL2UIToriggerAccessInfo(blAccessType, blInterval, out uiAccessType, out uiInterval);

                retAccessType = uiAccessType;
            }

            return retAccessType;
        }

        /// <summary>
        /// ジョブ監視周期を生成する
        /// </summary>
        /// <param name="blRow">行</param>
        /// <returns>ジョブ監視周期</returns>
        private String MakeMonitorCycle(DataRow blRow)
        {
            // 空白
            String retCycle = String.Empty;

            // 周期の単位区分
            UInt16 triggerInterval = (UInt16)blRow["TRG_INTVL_CD"];
            // ジョブＩＤ
            UInt16 blJobID = (UInt16)blRow["JB_ID"];

            // The same job id check as MakeAccessType; when it fails, the text shown is the none
            // text, whatever the interval code is.
            if (!TriggerConditionFormIF.IsValidAccessTypeCode(blJobID)) // ジョブＩＤが未使用？
            {
                // 「－」を設定
                retCycle = Resources.JobSummaryControl_MonitorCycle_None;
            }
            else if (3 == triggerInterval) // 周期無し？
            {
                // 「－」を設定
                retCycle = Resources.JobSummaryControl_MonitorCycle_None;
            }
            else if (2 == triggerInterval) // 周期がミリ秒？
            {
                // 周期のミリ秒
                UInt16 triggerTimeMSec = (UInt16)blRow["TRG_INTVL_TM_MSC"];
                // 周期のミリ秒単位の単位区分
                UInt16 triggerUnit = (UInt16)blRow["TRG_INTVL_UNT_CD"];

                // 等倍を乗数に
                UInt16 num = 1;

                // 100ミリ秒単位？
                if (3 == triggerUnit)
                {
                    // 100倍を乗数に
                    num = 100;
                }
                // 10ミリ秒単位？
                else if (2 == triggerUnit)
                {
                    // Example: TRG_INTVL_TM_MSC 5 with unit code 3 gives 500, with unit code 2
                    // gives 50, and with any other unit code stays 5. That result is passed to the
                    // millisecond format text.
                    num = 10;
                }

                triggerTimeMSec *= num;

                // 「◎◎[ms]ごとに確認」を設定
                retCycle = String.Format(Resources.JobSummaryControl_MonitorCycle_MilliSecond, triggerTimeMSec);
            }
            else // 周期が秒
            {
                // 周期の秒
                UInt16 triggerTime = (UInt16)blRow["TRG_INTVL_TM"];

                // 「◎◎[s]ごとに確認」を設定
                retCycle = String.Format(Resources.JobSummaryControl_MonitorCycle_Second, triggerTime);
            }

            // 文字列を返す
            return retCycle;
        }

        /// <summary>
        /// 監視対象を生成する
        /// </summary>
        /// <param name="blRow">行</param>
        /// <returns>監視対象</returns>
        private UInt16 MakeReadTarget(DataRow blRow)
        {
            // Assigned in both branches: 0 when the job id check fails, otherwise the BL
            // MNTRNG_TRGT_CD code unchanged.
            UInt16 retTarget;
            // ジョブＩＤ
            UInt16 blJobID = (UInt16)blRow["JB_ID"];

            if (!TriggerConditionFormIF.IsValidAccessTypeCode(blJobID)) // ジョブＩＤが未使用？
            {
                // 「－」を設定
                retTarget = 0;
            }
            else
            {
                // ＢＬ用監視対象を流用
                retTarget = (UInt16)blRow["MNTRNG_TRGT_CD"]; 
            }

            // ＵＩ用監視対象を返す
            return retTarget;
        }

        /// <summary>
        /// ＤＢバッファリングを生成する
        /// </summary>
        /// <param name="blRow">行</param>
        /// <returns>ＤＢバッファリング</returns>
        private String MakeDBBuffering(DataRow blRow)
        {
            // 既定値
            String retValue = Resources.CommonDefine_DBBuffering_NotUse;

            // ＤＢバッファ種別
            UInt16 blBufferCode = (UInt16)blRow["DB_BUF_CD"];
            // ＤＢバッファ満杯発生通知フラグ
            UInt16 blNoticeFlag = (UInt16)blRow["DB_BUF_NTC_FG"];

            // Buffer codes 1 and 2 each pick one of two texts, depending on whether the notice
            // flag is exactly 1. Any other buffer code keeps the not-used default.
            if ((1 == blBufferCode)) // 一時格納あり１（上書）？
            {
                if (1 == blNoticeFlag)
                {
                    // 「バッファ１_上書_バッファ満杯時に通知する」を設定
                    retValue = Resources.JobSummaryControl_DBBuffer1_Notice;
                }
                else
                {
                    // 「バッファ１_上書_バッファ満杯時に通知しない」を設定
                    retValue = Resources.JobSummaryControl_DBBuffer1_Not_Notice;
                }
            }
            else if ((2 == blBufferCode)) // 一時格納あり２（追加）？
            {
                if (1 == blNoticeFlag)
                {
                    // 「バッファ２_追加_バッファ満杯時に通知する」を設定
                    retValue = Resources.JobSummaryControl_DBBuffer2_Notice;
                }
                else
                {
                    // 「バッファ２_追加_バッファ満杯時に通知しない」を設定
                    retValue = Resources.JobSummaryControl_DBBuffer2_Not_Notice;
                }
            }

            // ＤＢバッファリングを返す
            return retValue;
        }

        /// <summary>
        /// ＤＢバッファサイズを生成する
        /// </summary>
        /// <param name="blRow">行</param>
        /// <returns>ＤＢバッファサイズ</returns>
        private String MakeDBBufferSize(DataRow blRow)
        {
            // 既定値
            String retValue = String.Empty;

            // ＤＢバッファ種別
            UInt16 blBufferCode = (UInt16)blRow["DB_BUF_CD"];

            // Only buffer codes 1 and 2 show a size. DB_BUF_SZ is read as Decimal and divided by
            // 1024, so 1536 becomes 1.5 before it is formatted.
            if ((1 == blBufferCode) || (2 == blBufferCode)) // 一時格納あり？
            {
                // ＤＢバッファサイズ
                Decimal blBufferSize = (Decimal)blRow["DB_BUF_SZ"];
                // 「◎◎.◎[kB]」を設定
                retValue = String.Format(Resources.JobSummaryControl_DBBufferSize_Use, blBufferSize / 1024);
            }
            else
            {
                // 「－」を設定
                retValue = Resources.JobSummaryControl_DBBufferSize_NotUse;
            }

            // ＤＢバッファサイズを返す
            return retValue;
        }

        /// <summary>
        /// デバッグ設定を生成する
        /// </summary>
        /// <param name="blRow">行</param>
        /// <returns>デバッグ設定</returns>
        private String MakeDebugSetting(DataRow blRow)
        {
            // 既定値
            String retValue = Resources.CommonDefine_DebugSetting_NotUse;

            // 処理経過ログ記録取得有無
            UInt16 blLogAcqFlag = (UInt16)blRow["PT_EVNT_LG_FG"];
            // 処理経過や処理内容の詳細ログ記録取得有無
            UInt16 blLogDtlFlag = (UInt16)blRow["PT_DTL_LG_FG"];
            // デバイス書込み抑止有無
            UInt16 blDeviceWriteInhibitFlag = (UInt16)blRow["INHBT_DEV_OTPT_FG"];
            // データベース出力抑止
            UInt16 blDBOutputInhibitFlag = (UInt16)blRow["INHBT_DB_OTPT_FG"];
            // その他のジョブ起動抑止
            UInt16 blJobStartInhibitFlag = (UInt16)blRow["INHBT_JB_ACTVTN_FG"];

            // 設定可能なトグルボタンと、値が有効かどうかのリスト（デバッグ設定）
            Dictionary<String, Boolean> debugMap = new Dictionary<string, bool>()
            {
                {Resources.JobSummaryControl_DebugSetting_Working, 1 == blLogAcqFlag},        // 動作経過ログ記録
                {Resources.JobSummaryControl_DebugSetting_Detail, 1 == blLogDtlFlag},         // 詳細
            };

            // 設定可能なトグルボタンと、値が有効かどうかのリスト（起動抑止）
            Dictionary<String, Boolean> inhibitMap = new Dictionary<string, bool>()
            {
                {Resources.JobSummaryControl_DebugSetting_Device, 1 == blDeviceWriteInhibitFlag}, // デバイス書込み
                {Resources.JobSummaryControl_DebugSetting_DB, 1 == blDBOutputInhibitFlag},        // データベース出力
                {Resources.JobSummaryControl_DebugSetting_Job, 1 == blJobStartInhibitFlag},       // その他のジョブ起動
            };

            // 文字列イメージの構築（「デバッグ設定」）
            StringBuilder sb = new StringBuilder();
            // The dictionaries are built with collection initializers, so two resource texts that
            // are equal would throw on the duplicate key. Enabled debug items are joined with the
            // delimiter.
            foreach (String key in debugMap.Keys)
            {
                // 値が有効（デバッグログ出力を有効化？）なら
                if (debugMap[key])
                {
                    // すでに値が登録済みなら
                    if (0 < sb.Length)
                    {
                        // 区切り文字を付与
                        sb.Append(Resources.JobSummaryControl_Delimiter);
                    }

                    // デバッグログ出力を有効化
                    sb.Append(key);
                }
            }

            // 文字列イメージの構築（「起動抑止」）
            Boolean isInhibit = false; // 「起動抑止」記録1回めフラグ
            // Example: with only Working and the Device and DB inhibits on, the result is Working,
            // delimiter, Inhibit text, left bracket, Device, delimiter, DB, right bracket. With
            // nothing enabled the builder stays empty and the not-used default is returned.
            foreach (String key in inhibitMap.Keys)
            {
                // 値が有効なら
                if (inhibitMap[key])
                {
                    // すでに値が登録済みなら
                    if (0 < sb.Length)
                    {
                        // 区切り文字を付与
                        sb.Append(Resources.JobSummaryControl_Delimiter);
                    }

                    // 1回めなら
                    if (!isInhibit)
                    {
                        // 「起動抑止」記録1回めフラグを更新
                        isInhibit = true;

                        // The inhibit label and opening bracket are written once, before the first
                        // inhibited item. The delimiter check above runs before this, so a leading
                        // debug part is separated from the label.
                        sb.Append(Resources.JobSummaryControl_DebugSetting_Inhibit);
                        sb.Append(Resources.JobSummaryControl_BracketLeft);
                    }

                    // 抑止対象を追加
                    sb.Append(key);
                }
            }

            // 閉じ括弧
            if (isInhibit)
            {
                // 「起動抑止」記録1回めフラグが立っているなら末尾へ閉じ括弧を追加
                sb.Append(Resources.JobSummaryControl_BracketRight);
            }

            // 文字列イメージが構築済みなら
            if (0 < sb.Length)
            {
                // トグルボタンに表示する文字列
                retValue = sb.ToString();
            }

            // 文字列を返す
            return retValue;
        }

        #region ページ移動を制御するイベント

        /// <summary>
        /// 他画面へページ遷移できるかどうか
        /// </summary>
        /// <param name="pageData">ページイメージ</param>
        /// <returns>true:遷移可能  false:遷移不可</returns>
        public override Boolean CanLeavePage(PageData pageData)
        {
            // ページ遷移専用の画面なので、常にtrue
            return true;
        }

        /// <summary>
        /// 当画面から他画面へページ遷移する
        /// </summary>
        /// <param name="pageData">ページイメージ</param>
        public override void LeavePage(PageData pageData)
        {
            // ページ遷移専用かつ、ページ遷移の機会が無いので、処理対象無し
        }

        /// <summary>
        /// ホーム画面へページ遷移する
        /// </summary>
        private void ChangePageHome()
        {
            // Home navigation is built with ORDER 1 and goes through the base class ChangePage.
            PageData pageData = new PageData(PageCategory.Home, 1);
            ChangePage(pageData);
        }

        #endregion

        #region フォーム

        /// <summary>
        /// 「ホーム」ボタン押下ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickButtonHome(object sender, EventArgs e)
        {
            // The Home button and the parent's Esc notice below both lead to the same Home
            // navigation.
            ChangePageHome();
        }

        /// <summary>
        /// 親のキー押下イベント通知
        /// </summary>
        public override void ParentKeyDownEsc()
        {
            ChangePageHome();
        }

        /// <summary>
        /// 「編集」ボタン押下ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickButtonEdit(object sender, EventArgs e)
        {
            // Goes through EditRow so that the one-row check is applied here as well.
            EditRow();
        }

        /// <summary>
        /// 行を編集する
        /// </summary>
        private void EditRow()
        {
            // The check is repeated here because the Enter key, a double click and the menu can
            // reach this path whatever the button state is.
            if (CanEditRow()) // 行編集可能なら
            {
                DoEditRow();
            }
        }

        /// <summary>
        /// 行編集可能かどうか
        /// </summary>
        /// <returns>true:可能　false:不可能</returns>
        private Boolean CanEditRow()
        {
            // Editing needs exactly one selected row but no job id, so an empty slot can be opened
            // for editing. Copy and one-shot start require a job id above 0.
            Boolean ret = true;

            if (1 != m_grid.SelectedRows.Count) // ひとつも或いは複数ひとつも選択していないなら
            {
                // 編集不可
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// 行編集を実行する
        /// </summary>
        private void DoEditRow()
        {
            // 選択行を取得
            DataGridViewRow selectedRow = m_grid.SelectedRows[0];

            // ＵＩ用ＤＧＶを解析（行取得）
            DataRowView uiRow = m_view[selectedRow.Index];

            // 編集対象のジョブＩＤ（ＢＬ用）を取得
            DataRow blRow = uiRow.Row;
            // uiRow.Row is the m_table row, so these JB_ID and ODR values are the UI copies. For
            // an empty slot, id is 0 and ODR is the slot's own position.
            UInt16 id = (UInt16)blRow["JB_ID"];

            // 編集対象のＯＲＤＥＲキー（ＢＬ用）を取得
            UInt16 odr = (UInt16)blRow["ODR"];

            // The dialog is disposed when the using block ends, whatever result it returns.
            using (JobSettingForm form = new JobSettingForm())
            {
                // 編集対象のジョブＩＤを設定
                form.ID = id;
                // ID and Order are set before ShowDialogEx so that the dialog can use them.
                form.Order = odr;
                
                // ジョブ設定画面を起動
                DialogResult dialogResult = form.ShowDialogEx(this);

                // ＯＫで閉じたら
                if (DialogResult.OK == dialogResult)
                {
                    // 最新を反映
                    DataToView();

                    // 行選択変更を無視して再選択
                    ChangeCurrentCell(odr);

                    // 共通部分の実行時の動き（ページ再読込み：行選択変更）を無視して、ページ遷移とセル選択動作を実行
                    DoChangePage(odr, PageReason.Update);
                }
            }
        }

        /// <summary>
        /// 「削除」ボタン押下ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickButtonDelete(object sender, EventArgs e)
        {
            DeleteRow();
        }

        /// <summary>
        /// 行を削除する
        /// </summary>
        private void DeleteRow()
        {
            // A selection that holds only empty slots passes CanDeleteRow, but PrepareDeleteRow
            // then returns false, so no confirmation is shown.
            if (CanDeleteRow()) // 行削除可能なら
            {
                // 削除行リスト
                List<DataRow> deletingRows;

                // 行削除準備し
                if (PrepareDeleteRow(out deletingRows)) // 削除対象があれば
                {
                    // 行削除を実行
                    DoDeleteRow(deletingRows);
                }
            }
        }

        /// <summary>
        /// 行削除可能かどうか
        /// </summary>
        /// <returns>true:可能　false:不可能</returns>
        private Boolean CanDeleteRow()
        {
            Boolean ret = true;

            // At least one selected row is enough; multiple selection is allowed for delete,
            // unlike edit, copy and one-shot start.
            if (m_grid.SelectedRows.Count < 1) // ひとつも選択していないなら
            {
                // 削除不可
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// 行削除準備する
        /// </summary>
        /// <param name="deletingRows">削除行リスト</param>
        /// <returns>true:準備可能 false:準備不可能</returns>
        private Boolean PrepareDeleteRow(out List<DataRow> deletingRows)
        {
            // The out list is always created, so callers get an empty list rather than null when
            // nothing qualifies.
            deletingRows = new List<DataRow>();

            // 削除行リスト ※大小保証
            SortedSet<Int32> deletingIndexes = new SortedSet<int>();
            // The SortedSet removes duplicate indexes and yields them in ascending order; for
            // example, a selection at view rows 5, 2 and 9 is visited as 2, 5, 9.
            foreach (DataGridViewRow row in m_grid.SelectedRows)
            {
                deletingIndexes.Add(row.Index);
            }

            // 行が有効であるもの
            foreach (Int32 i in deletingIndexes)
            {
                // ＵＩ用ＤＧＶを解析（行取得）
                DataRowView uiRow = m_view[i];

                // ＢＬ用ＤＴを解析
                DataRow blRow = uiRow.Row;
                // Slots with JB_ID 0 hold no job and are skipped, so only filled rows reach
                // DoDeleteRow.
                UInt16 id = (UInt16)blRow["JB_ID"];

                // ジョブＩＤが有効な行が削除対象
                if (id > 0)
                {
                    deletingRows.Add(blRow);
                }
            }

            // True only if at least one selected row holds a job.
            return deletingRows.Count > 0;
        }

        /// <summary>
        /// 行削除を実行する
        /// </summary>
        /// <param name="deletingRows">削除対象行リスト</param>
        private void DoDeleteRow(List<DataRow> deletingRows)
        {
            // 確認
            String messageString = Messages.JobSummaryControl_ConfirmDelete;
            // The second button (Cancel) is the default, so pressing Enter on the prompt does not
            // delete.
            DialogResult dialogResult = MessageHelper.ShowConfirm(this, messageString, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
            if (DialogResult.OK == dialogResult)
            {
                // Each UI row's ROW column points at the matching row in m_dataSet, so setting
                // DLT_FG changes the data that ViewToData saves.
                foreach (DataRow row in deletingRows)
                {
                    // この行はBL側のデータセットの行であり、参照渡し
                    DataRow blRow = (DataRow)row["ROW"];

                    // 削除フラグを立てる
                    blRow["DLT_FG"] = (Decimal)1;
                }

                // The order matters: the flagged dataset is saved first, then DataToView reads it
                // back. On that reload the deleted rows are skipped, so their slots are erased.
                ViewToData(); // ＤＧＶから最新を取得
                DataToView(); // データから最新を転記

                // After the reload this is the ORDER of the single selected row, or 0 if the
                // selection is not exactly one row.
                UInt16 order = GetSelectedOrder(); // 最新の選択行を取得しておく

                // 共通部分の実行時の動き（ページ再読込み：行選択変更）を無視して、ページ遷移とセル選択動作を実行
                DoChangePage(order, PageReason.Update); // 選択行をＬｏａｄ
            }
        }

        /// <summary>
        /// 行複写する
        /// </summary>
        private void CopyRow()
        {
            // Copying is reached only from the context menu; this check repeats the one used to
            // enable that item.
            if (CanCopyRow()) // 行複写可能なら
            {
                DoCopyRow();
            }
        }

        /// <summary>
        /// 行複写可能かどうか
        /// </summary>
        /// <returns>true:可能　false:不可能</returns>
        private Boolean CanCopyRow()
        {
            Boolean ret = true;

            // Copying needs exactly one selected row and a job id above 0.
            if (1 != m_grid.SelectedRows.Count) // ひとつも或いは複数ひとつも選択していないなら
            {
                // 複写不可
                ret = false;
            }
            else // １行だけ選択中なら
            {
                // 選択行を取得
                DataGridViewRow selectedRow = m_grid.SelectedRows[0];

                // ＵＩ用ＤＧＶを解析（行取得）
                DataRowView uiRow = m_view[selectedRow.Index];

                // 編集対象のジョブＩＤ（ＢＬ用）を取得
                DataRow blRow = uiRow.Row;
                UInt16 id = blRow.Field<UInt16>("JB_ID");

                // JB_ID is UInt16, so this test only matches id 0, the empty-slot marker.
                if (0 >= id) // ジョブＩＤ無効なら
                {
                    // ジョブＩＤ有効かつ１行選択中であること が複写の前提条件であり、ジョブＩＤ無効なら
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// 行を複写する
        /// </summary>
        private void DoCopyRow()
        {
            // The editor is handed this control as its owner; AddCopy reports the ORDER of each
            // new copy through its out value.
            JobEditor copyEditor = new JobEditor(this);


            // 最終のＯＲＤＥＲ（後で複数複写する場合は最終の後ろ）
            UInt16 copiedOrder = 0;

            // Stays true only if every AddCopy succeeds. Because CanCopyRow demands exactly one
            // selected row, the loop runs once when reached through CopyRow.
            Boolean copied = true;

            // ＤＧＶから解析したＯＲＤＥＲを取得→登録→最終の登録行を記憶
            foreach (DataGridViewRow row in m_grid.SelectedRows)
            {
                // ＵＩ用
                DataRowView uiRow = m_view[row.Index];
                // ＢＬ用
                DataRow blRow = uiRow.Row;

                // ＯＲＤＥＲの取得
                if (!copyEditor.AddCopy((UInt16)blRow["ODR"], out copiedOrder))
                {
                    // The first failed copy ends the loop, and copied stays false.
                    copied = false;
                    break;
                }
            }

            // After a failed copy nothing is reloaded and no page change happens.
            if (copied)
            {
                // 最新を反映
                DataToView();

                // 行選択変更を無視して再選択
                ChangeCurrentCell(copiedOrder);

                // 共通部分の実行時の動き（ページ再読込み：行選択変更）を無視して、ページ遷移とセル選択動作を実行
                DoChangePage(copiedOrder, PageReason.Update);
            }
        }

        /// <summary>
        /// 指定行を入替える
        /// </summary>
        /// <param name="row1">行１</param>
        /// <param name="row2">行２</param>
        private void SwapRow(DataRow row1, DataRow row2)
        {
            // ディープコピー
            Object[] copy1 = (Object[])row2.ItemArray.Clone();
            // Example: if row1 is ORDER 3 holding job A and row2 is ORDER 4 holding job B,
            // afterwards ORDER 3 holds B and ORDER 4 holds A. Both copies are taken before either
            // row is written, so the first assignment cannot change what the second row receives.
            Object[] copy2 = (Object[])row1.ItemArray.Clone();

            // 表示順保持
            copy1[0] = row1.ItemArray[0];
            // Column 0 (ODR) is put back from each row's own value, so ORDER stays tied to the
            // table position and only the job contents move.
            copy2[0] = row2.ItemArray[0];

            // 格納
            row1.ItemArray = copy1;
            // The ROW reference moves together with the contents, which lets SetUpDownData later
            // write the new ORDER into the correct source row.
            row2.ItemArray = copy2;
        }

        /// <summary>
        /// 「Ｕｐ」ボタン押下ハンドラ
        /// </summary>
        /// <param name="sender">ボタン</param>
        /// <param name="e">e</param>
        private void ClickButtonUp(object sender, EventArgs e)
        {
            // 行入替
            m_ignoreSelectionChanged = true; //（選択変更ハンドラは無視）
            // Raising the flag stops SelectionChangedGrid from starting a page change while the
            // assist moves the row and the selection.
            m_gridAssist.UpRow();
            m_ignoreSelectionChanged = false;

            // 行入替に合わせて、データを入替
            SetUpDownData();

            // ボタン表示設定
            m_buttonEdit.Enabled = CanEditRow();
            // The buttons are refreshed here because the suppressed handler skipped it, and the
            // new position may now be the first or the last row.
            m_buttonDelete.Enabled = CanDeleteRow();
            m_buttonUp.Enabled = m_gridAssist.CanUpRow();
            m_buttonDown.Enabled = m_gridAssist.CanDownRow();

            // 選択行のＯＲＤＥＲを記憶する
            UInt16 order = GetSelectedOrder();

            // 共通部分の実行時の動き（ページ再読込み：行選択変更）を無視して、ページ遷移とセル選択動作を実行
            DoChangePage(order, PageReason.Update);
        }

        /// <summary>
        /// 「Ｄｏｗｎ」ボタン押下ハンドラ
        /// </summary>
        /// <param name="sender">ボタン</param>
        /// <param name="e">e</param>
        private void ClickButtonDown(object sender, EventArgs e)
        {
            // 行入替
            m_ignoreSelectionChanged = true; //（選択変更ハンドラは無視）
            // Same flag handling as the Up button, so that the move does not start a page change
            // halfway through.
            m_gridAssist.DownRow();
            m_ignoreSelectionChanged = false;

            // 行入替に合わせて、データを入替
            SetUpDownData();

            // ボタン表示設定
            m_buttonEdit.Enabled = CanEditRow();
            // Refreshed by hand for the same reason as after an Up move.
            m_buttonDelete.Enabled = CanDeleteRow();
            m_buttonUp.Enabled = m_gridAssist.CanUpRow();
            m_buttonDown.Enabled = m_gridAssist.CanDownRow();

            // 選択行のＯＲＤＥＲを記憶する
            UInt16 order = GetSelectedOrder();

            // 共通部分の実行時の動き（ページ再読込み：行選択変更）を無視して、ページ遷移とセル選択動作を実行
            DoChangePage(order, PageReason.Update);
        }

        /// <summary>
        /// 上下移動後指示によるデータ操作
        /// </summary>
        private void SetUpDownData()
        {
            // ローカルのＵＩ－ＤＧＶを全行について検索
            foreach (DataRow row in m_table.Rows)
            {
                // 行を取得
                if (DBNull.Value != row["ROW"]) // 行情報のある行のみ
                {
                    // 行情報を使って、参照先のローカルＢＬデータへ参照
                    DataRow blRow = (DataRow)row["ROW"];

                    // ＢＬ用のＯＲＤＥＲキーを、ＵＩ－ＤＧＶの並び替え後のＯＲＤＥＲキーへ再設定
                    blRow["ODR"] = row["ODR"];
                }
            }

            // ローカルのＢＬデータから最新値をＢＬへ保存
            ViewToData();
        }

        /// <summary>
        /// 「ＤＧＶ」セル値取得ハンドラ
        /// </summary>
        /// <param name="sender">ＤＧＶ</param>
        /// <param name="e">e</param>
        private void CellValueNeededGrid(object sender, DataGridViewCellValueEventArgs e)
        {
            // 行を取得
            DataRowView uiRow = m_view[e.RowIndex];

            // ＵＩ用の行
            DataRow blRow = uiRow.Row;

            // ＤＧＶの列定義のデータカラム名と一致するカラムから直接取得
            e.Value = blRow[m_grid.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// 「列ヘッダー」クリックハンドラ
        /// </summary>
        /// <param name="sender">列ヘッダー</param>
        /// <param name="e">e</param>
        private void ColumnHeaderMouseClickGrid(object sender, DataGridViewCellMouseEventArgs e)
        {
            // 対象の列を取得
            DataGridViewColumn column = m_grid.Columns[e.ColumnIndex];

            // テーブルのソート ※有効行は一番上に配置
            m_gridAssist.Sort(column, m_columnValid, ListSortDirection.Descending, m_columnOrder);
            // 行レイアウト調整
            SetRowHeader();

            // ボタン表示設定
            m_buttonEdit.Enabled = CanEditRow();
            // A new sort can move the selected row to the top or the bottom, so the Up/Down
            // availability is checked again.
            m_buttonDelete.Enabled = CanDeleteRow();
            m_buttonUp.Enabled = m_gridAssist.CanUpRow();
            m_buttonDown.Enabled = m_gridAssist.CanDownRow();
        }

        /// <summary>
        /// 行ヘッダーを設定する
        /// </summary>
        private void SetRowHeader()
        {
            // Runs over every grid row. After a sort each header shows the ORDER of the row now
            // displayed there, not the display position.
            for (int i = 0; i < m_grid.Rows.Count; i++)
            {
                // Cells[0] is the hidden order column, which reads through CellValueNeededGrid in
                // virtual mode. The format pads it to width 4, so ORDER 7 shows as three spaces
                // followed by 7.
                m_grid.Rows[i].HeaderCell.Value = String.Format("{0,4}", (UInt16)m_grid.Rows[i].Cells[0].Value);
            }
        }

        /// <summary>
        /// 選択変更後ハンドラ
        /// </summary>
        /// <param name="sender">ＤＧＶ</param>
        /// <param name="e">e</param>
        private void SelectionChangedGrid(object sender, EventArgs e)
        {
            // Skipped while code moves the selection itself, which happens in ChangeCurrentCell
            // and in the Up/Down handlers.
            if (!m_ignoreSelectionChanged)
            {
                // 各ボタンの状態設定
                m_buttonEdit.Enabled = CanEditRow();
                // The buttons follow every user selection change, even when no page change
                // follows.
                m_buttonDelete.Enabled = CanDeleteRow();
                m_buttonUp.Enabled = m_gridAssist.CanUpRow();
                m_buttonDown.Enabled = m_gridAssist.CanDownRow();

                // No page change is started while a transition or reload is in progress. A change
                // also needs an ORDER that differs from the last one handled; selecting several
                // rows gives ORDER 0, which counts as a change.
                if (!m_pageChanging)
                {
                    // 選択行のＯＲＤＥＲを記憶する
                    UInt16 order = GetSelectedOrder();
                    // 前回選択時と異なる場合
                    if (m_selectedOrder != order)
                    {
                        // 選択行を基準に画面遷移
                        DoChangePage(order, PageReason.None);
                    }
                }
            }
        }

        /// <summary>
        /// 選択行からＯＲＤＥＲを取得する
        /// </summary>
        /// <returns>ＯＲＤＥＲ</returns>
        private UInt16 GetSelectedOrder()
        {
            // Returns 0 unless exactly one row is selected; 0 never matches a real ORDER, since
            // ORDER runs from 1 to 64.
            UInt16 order = 0;

            // 現在選択中のＯＲＤＥＲを取得
            if (1 == m_grid.SelectedRows.Count)
            {
                // 選択行を取得
                DataGridViewRow row = m_grid.SelectedRows[0];

                // ＵＩ用ＤＴを解析
                DataRowView uiRow = m_view[row.Index];
                // The row comes from the view at the grid index, which keeps the result correct
                // after sorting.
                DataRow blRow = uiRow.Row;

                // ＯＲＤＥＲ
                order = blRow.Field<UInt16>("ODR");
            }

            return order;
        }

        /// <summary>
        /// ページ遷移を実行する
        /// </summary>
        /// <param name="order">ＯＲＤＥＲ</param>
        /// <param name="reason">発生元</param>
        private void DoChangePage(UInt16 order, PageReason reason)
        {
            // Raising the flag makes EnterPage skip its reload and makes selection changes made
            // during the transition do nothing.
            m_pageChanging = true;

            // The page data names this job summary page and the ORDER to show. The reason tells
            // DoEnterPage whether to rebuild: Update rebuilds, None only reselects.
            PageData pageData = new PageData(PageCategory.JobSummary, order);
            pageData.Reason = reason;
            // The base class performs the navigation, using the reason set on the page data just
            // above.
            ChangePage(pageData);

            // ステータスバーの設定を修正
            UpdateStatus();

            // Read after ChangePage has returned, so m_selectedOrder holds whatever ORDER the page
            // data carries once the transition ends.
            m_selectedOrder = pageData.Order; // 次のページが送り返してきた位置を上書き設定
            // Cleared last, so the status update above also runs while selection changes are still
            // ignored.
            m_pageChanging = false;
        }

        /// <summary>
        /// 「ＤＧＶ」入力フォーカス取得ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EnterGrid(object sender, EventArgs e)
        {
            // 選択中の行と次のページの位置が異なる場合は、選択している行で再遷移
            if (m_selectedOrder != m_requestedOrder)
            {
                // When the grid gets focus and the shown ORDER differs from the selected one, the
                // selected row is navigated to again without a rebuild.
                DoChangePage(m_selectedOrder, PageReason.None);
            }
        }

        /// <summary>
        /// 「ＤＧＶ」キー押下ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KeyDownGrid(object sender, KeyEventArgs e)
        {
            // The Delete key, like the Delete button and menu item, goes through the same checks
            // and confirmation.
            if (Keys.Delete == e.KeyCode) // DELキーなら
            {
                DeleteRow();
            }
            else if (Keys.Return == e.KeyCode) // Enterなら
            {
                // Enter opens the edit dialog only when exactly one row is selected.
                EditRow();
            }
        }

        /// <summary>
        /// セル押下ハンドラ
        /// </summary>
        /// <param name="sender">ＤＧＶ</param>
        /// <param name="e">e</param>
        private void CellMouseDownGrid(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only right clicks on real cells are handled; header clicks have an index of -1.
            if ((MouseButtons.Right == e.Button) && (e.ColumnIndex >= 0) && (e.RowIndex >= 0)) // 右クリックでセル特定以降の処理
            {
                // A right click on an unselected row moves the selection to it so that the menu
                // acts on that row. A right click on an already selected row keeps a multiple
                // selection for delete.
                if (!m_grid.Rows[e.RowIndex].Selected) // 行選択されていないなら
                {
                    // 対象のセルを選択状態に
                    m_grid.CurrentCell = m_grid[e.ColumnIndex, e.RowIndex];
                }
            }
        }

        /// <summary>
        /// セルダブルクリックハンドラ
        /// </summary>
        /// <param name="sender">ＤＧＶ</param>
        /// <param name="e">e</param>
        private void CellMouseDoubleClickGrid(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only left double clicks on real cells are handled.
            if ((MouseButtons.Left == e.Button) && (e.ColumnIndex >= 0) && (e.RowIndex >= 0)) // 左ダブルクリックでセル特定以降の処理
            {
                // Requiring the row to be selected keeps the edit on the row that is highlighted.
                if (m_grid.Rows[e.RowIndex].Selected) // 行選択されているなら
                {
                    EditRow();
                }
            }
        }

        /// <summary>
        /// セル右クリックメニュー必要時ハンドラ
        /// </summary>
        /// <param name="sender">ＤＧＶ</param>
        /// <param name="e">e</param>
        private void CellContextMenuStripNeededGrid(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // 行が有効な限り右クリックメニューを表示
            if (e.RowIndex >= 0) // 行が有効
            {
                // 右クリックメニューを指定
                e.ContextMenuStrip = m_menu;
            }
        }

        /// <summary>
        /// メニュー開始通知ハンドラ
        /// </summary>
        /// <param name="sender">右クリックメニュー</param>
        /// <param name="e">e</param>
        private void OpeningMenu(object sender, CancelEventArgs e)
        {
            // 右クリックメニューの編集メニューの表示状態を設定
            m_menuEdit.Enabled = CanEditRow();
            // Each menu item is enabled by the same check that its action runs, for example delete
            // by CanDeleteRow.
            m_menuDelete.Enabled = CanDeleteRow();

            // Copy and one-shot start additionally need the single selected row to hold a job id
            // above 0.
            m_menuAddCopy.Enabled = CanCopyRow();
            m_menuOneShot.Enabled = CanOneShotRow();
        }

        /// <summary>
        /// 「右クリックメニューの編集」ボタン押下ハンドラ
        /// </summary>
        /// <param name="sender">メニュー</param>
        /// <param name="e">e</param>
        private void ClickMenuEdit(object sender, EventArgs e)
        {
            EditRow();
        }

        /// <summary>
        /// 「右クリックメニューの削除」ボタン押下ハンドラ
        /// </summary>
        /// <param name="sender">メニュー</param>
        /// <param name="e">e</param>
        private void ClickMenuDelete(object sender, EventArgs e)
        {
            DeleteRow();
        }

        /// <summary>
        /// 「右クリックメニューの追加複写」ボタン押下ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMenuAddCopy(object sender, EventArgs e)
        {
            CopyRow();
        }

        /// <summary>
        /// 「右クリックメニューのワンショット起動」ボタン押下ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClickMenuOneShot(object sender, EventArgs e)
        {
            OneShotRow();
        }

        /// <summary>
        /// ワンショット起動を行なう
        /// </summary>
        private void OneShotRow()
        {
            // Checked again at run time because the selection may have changed since the menu
            // opened.
            if (CanOneShotRow()) // ワンショット起動
            {
                DoOneShotRow();
            }
        }

        /// <summary>
        /// ワンショット起動できるかどうか
        /// </summary>
        /// <returns>true:可能　false:不可能</returns>
        private Boolean CanOneShotRow()
        {
            Boolean ret = true;

            // One-shot start has the same rule as copy: exactly one selected row with a job id
            // above 0.
            if (1 != m_grid.SelectedRows.Count) // ひとつも或いは複数ひとつも選択していないなら
            {
                // 起動不可
                ret = false;
            }
            else // １行だけ選択中なら
            {
                // 選択行を取得
                DataGridViewRow selectedRow = m_grid.SelectedRows[0];

                // ＵＩ用ＤＧＶを解析（行取得）
                DataRowView uiRow = m_view[selectedRow.Index];

                // 対象のジョブＩＤ（ＢＬ用）を取得
                DataRow blRow = uiRow.Row;
                UInt16 id = blRow.Field<UInt16>("JB_ID");

                // JB_ID is UInt16, so this only catches id 0.
                if (0 >= id) // ジョブＩＤ無効なら
                {
                    // ジョブＩＤ有効かつ１行選択中であること が起動の前提条件であり、ジョブＩＤ無効なら
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// ワンショット起動を実行する
        /// </summary>
        private void DoOneShotRow()
        {
            // 選択行を取得
            DataGridViewRow selectedRow = m_grid.SelectedRows[0];

            // ＵＩ用ＤＧＶを解析（行取得）
            DataRowView uiRow = m_view[selectedRow.Index];

            // 対象のジョブＩＤ（ＢＬ用）を取得
            DataRow blRow = uiRow.Row;
            UInt16 id = blRow.Field<UInt16>("JB_ID");

            // The id is checked again so that an empty slot never reaches the online call.
            if (0 < id) // ジョブＩＤ有効なら
            {
                // The online call object is given this control and is disposed when the using
                // block ends, after OneShot has returned.
                using (OnlineActionCall onlineAction = new OnlineActionCall(this))
                {
                    onlineAction.OneShot(id);
                }
            }
        }

        #endregion

        #region 表示更新

        /// <summary>
        /// ステータスを更新する
        /// </summary>
        private void UpdateStatus(Boolean isRefresh = false)
        {
            // Nothing is shown before the first load has finished, which includes the calls from
            // LoadResource and from the first DataToView.
            if (m_loaded)
            {
                // BLを呼び出して出力値を解析
                DataTable dtbl;
                DataSet dset;

                // BL呼出し
                if (isRefresh || m_blTable == null) // BL値が参照未取得
                {
                    // The business layer is queried only when a refresh is forced (after
                    // DataToView) or when nothing is cached yet; other callers reuse m_blTable.
                    JobCompositionFormIF.CheckJobStatusInfo((UInt16)0, out dset);
                    m_blTable = dset.Tables["STATUS_CONTENT"];
                }
                // From here on only the cached STATUS_CONTENT table is read.
                dtbl = m_blTable;

                // ステータス内容領域数分
                StatusInfo[] statusInfoArray = new StatusInfo[6];
                // エラーが無い状態で初期化
                statusInfoArray[0] = new StatusInfo();
                // Slots 0, 2 and 4 always hold fixed texts marked as passing. Slots 1, 3 and 5 are
                // filled only from matching status rows and stay null if none match.
                statusInfoArray[0].ContentNum = Resources.JobSummaryControl_StatusBar_Text0;
                statusInfoArray[0].CheckResult = true;

                statusInfoArray[2] = new StatusInfo();
                statusInfoArray[2].ContentNum = Resources.JobSummaryControl_StatusBar_Text2;
                statusInfoArray[2].CheckResult = true;

                statusInfoArray[4] = new StatusInfo();
                statusInfoArray[4].ContentNum = Resources.JobSummaryControl_StatusBar_Text4;
                statusInfoArray[4].CheckResult = true;

                // If several rows carry the same status code, the last one processed wins its
                // slot.
                foreach (DataRow row in dtbl.Rows)
                {
                    // ジョブ状態コード
                    if (7 == (UInt16)row["STATUS_CODE"])
                    {
                        // Status code 7 fills slot 1 only when ARY_FG is false; rows with the flag
                        // set are ignored.
                        if (!(Boolean)row["ARY_FG"])
                        {
                            statusInfoArray[1] = new StatusInfo();
                            statusInfoArray[1].ContentNum = String.Format(Resources.JobSummaryControl_StatusBar_Text1,
                                row["GET_CONTENT_NUM"]);
                            // The check result comes from the status row as it is, and the count
                            // is placed into the format text.
                            statusInfoArray[1].CheckResult = (Boolean)row["CHECK_RESULT"];
                        }
                    }
                    // ジョブ状態コード
                    else if (8 == (UInt16)row["STATUS_CODE"])
                    {
                        // Status code 8 fills slot 3 without any further condition.
                        statusInfoArray[3] = new StatusInfo();
                        statusInfoArray[3].ContentNum = String.Format(Resources.JobSummaryControl_StatusBar_Text3,
                            row["GET_CONTENT_NUM"]);
                        statusInfoArray[3].CheckResult = (Boolean)row["CHECK_RESULT"];
                    }
                    // 動作経過ログ記録状態
                    else if (13 == (UInt16)row["STATUS_CODE"])
                    {
                        // Status code 13 fills slot 5; rows with any other code are ignored.
                        statusInfoArray[5] = new StatusInfo();
                        statusInfoArray[5].ContentNum = String.Format(Resources.JobSummaryControl_StatusBar_Text5,
                            row["GET_CONTENT_NUM"]);
                        statusInfoArray[5].CheckResult = (Boolean)row["CHECK_RESULT"];
                    }
                }

                // イメージを構築
                base.SetStatus(statusInfoArray);
            }
        }

        /// <summary>
        /// トリガー条件を生成する
        /// </summary>
        /// <param name="blRow">行</param>
        /// <returns>トリガー条件</returns>
        private String MakeTriggerCondition(DataRow blRow)
        {
            // 文字列を格納するまとまり
            StringBuilder strBuilder = new StringBuilder();

            // トリガー組み合わせタイプＣＤ
            UInt16 blCombinationTypeCode = blRow.Field<UInt16>("TRG_CMBNTN_CD");
            // 条件結合タイプＣＤ
            UInt16 blJoinTypeCode = blRow.Field<UInt16>("TRG_JN_CD");
            // 第一条件タイプコード
            UInt16 blConditionType1 = blRow.Field<UInt16>("NO1_CONDITION_TYPE_CODE");
            // 第二条件タイプコード
            UInt16 blConditionType2 = blRow.Field<UInt16>("NO2_CONDITION_TYPE_CODE");

            // ＵＩ用に加工したトリガー条件タイプ
            UInt16 uiConditionType1 = JobCommon.BL2UIConditionType(blConditionType1, blCombinationTypeCode, 1);
            // Both condition types are converted with their position (1 or 2) and the combination
            // code, even when the combination uses only the first one or neither.
            UInt16 uiConditionType2 = JobCommon.BL2UIConditionType(blConditionType2, blCombinationTypeCode, 2);

            // Codes 1 to 4 build a label with bracketed condition texts, codes 5 and 6 give a
            // fixed text without conditions, and any other code gives the none text.
            switch (blCombinationTypeCode)
            {
                // トリガー組合せＣＤ＝単一条件の場合
                case 1:
                    // 文字列を追加
                    strBuilder.Append(Resources.JobSummaryControl_ConbinationType_SingleEvent);
                    // 区切り
                    strBuilder.Append(Resources.JobSummaryControl_BracketLeft);
                    // 文字列を追加
                    strBuilder.Append(MakeTriggerConditionType(uiConditionType1));
                    // 区切り
                    strBuilder.Append(Resources.JobSummaryControl_BracketRight);
                    // Code 1 shows only the first condition, for example the single label, left
                    // bracket, the first condition, right bracket.
                    break;
                // トリガー組合せＣＤ＝マルチ条件の場合
                case 2:
                    // 文字列を追加
                    strBuilder.Append(Resources.JobSummaryControl_ConbinationType_MultiEvent);
                    // 区切り
                    strBuilder.Append(Resources.JobSummaryControl_BracketLeft);
                    // 文字列を追加
                    strBuilder.Append(MakeTriggerConditionType(uiConditionType1));
                    // 区切り
                    strBuilder.Append(Resources.JobSummaryControl_Delimiter);
                    // 文字列を追加
                    strBuilder.Append(MakeTriggerConditionType(uiConditionType2));
                    // 区切り
                    strBuilder.Append(Resources.JobSummaryControl_BracketRight);
                    break;
                // トリガー組合せＣＤ＝複合条件の場合
                case 3:
                    // 文字列を追加
                    if (1 == blJoinTypeCode) // 結合タイプ＝ＡＮＤならば
                    {
                        // For code 3, join code 1 selects the AND label; every other join code
                        // selects the OR label.
                        strBuilder.Append(Resources.JobSummaryControl_ConbinationType_ANDJoinEvent);
                    }
                    else // 結合タイプ＝ＯＲならば
                    {
                        strBuilder.Append(Resources.JobSummaryControl_ConbinationType_ORJoinEvent);
                    }
                    // 区切り
                    strBuilder.Append(Resources.JobSummaryControl_BracketLeft);
                    // 文字列を追加
                    strBuilder.Append(MakeTriggerConditionType(uiConditionType1));
                    // 区切り
                    strBuilder.Append(Resources.JobSummaryControl_Delimiter);
                    // 文字列を追加
                    strBuilder.Append(MakeTriggerConditionType(uiConditionType2));
                    // 区切り
                    strBuilder.Append(Resources.JobSummaryControl_BracketRight);
                    break;
                // トリガー組合せＣＤ＝前提条件の場合
                case 4:
                    // 文字列を追加
                    strBuilder.Append(Resources.JobSummaryControl_ConbinationType_PremiseEvent);
                    // 区切り
                    strBuilder.Append(Resources.JobSummaryControl_BracketLeft);
                    // 文字列を追加
                    strBuilder.Append(MakeTriggerConditionType(uiConditionType1));
                    // 区切り
                    strBuilder.Append(Resources.JobSummaryControl_Delimiter);
                    // 文字列を追加
                    strBuilder.Append(MakeTriggerConditionType(uiConditionType2));
                    // 区切り
                    strBuilder.Append(Resources.JobSummaryControl_BracketRight);
                    break;
                // トリガー組合せＣＤ＝単一がイベント待ち受けの場合
                case 5:
                    // Codes 5 and 6 show only their combination text; the converted condition
                    // types are not used.
                    strBuilder.Append(Resources.JobSummaryControl_ConbinationType_SingleHandshake);
                    break;
                // トリガー組合せＣＤ＝マルチがイベント待ち受けの場合
                case 6:
                    strBuilder.Append(Resources.JobSummaryControl_ConbinationType_MultiHandshake);
                    break;
                // それ以外の場合
                default:
                    // The none text is also what an unknown condition type shows inside the
                    // brackets.
                    strBuilder.Append(Resources.JobSummaryControl_None);
                    break;
            }

            // The result is placed in the NO1_CONDITION_TYPE_CODE column as text, which is why
            // that UI column is typed String.
            return strBuilder.ToString();
        }

        /// <summary>
        /// トリガー条件タイプを生成する
        /// </summary>
        /// <param name="uiConditionType">ＵＩ用トリガー条件タイプ</param>
        /// <returns>トリガー条件タイプ</returns>
        private String MakeTriggerConditionType(UInt16 uiConditionType)
        {
            // 返却値
            String ret = String.Empty;

            // トリガー条件
            switch (uiConditionType)
            {
                // トリガー条件＝値監視の場合
                case 10:
                    // Only UI codes 10, 20, 21, 30, 40 and 60 have their own text; the conversion
                    // in MakeTriggerCondition must produce one of these to show a named condition.
                    ret = Resources.JobSummaryControl_ConditionType_ValueWatch;
                    break;
                // トリガー条件＝時刻（指定）の場合
                case 20:
                    ret = Resources.JobSummaryControl_ConditionType_FixedTime;
                    break;
                // トリガー条件＝時刻（周期）の場合
                case 21:
                    ret = Resources.JobSummaryControl_ConditionType_PeriodTime;
                    break;
                // トリガー条件＝値変化の場合
                case 60:
                    ret = Resources.JobSummaryControl_ConditionType_ValueChanged;
                    break;
                // トリガー条件＝周期の場合
                case 30:
                    ret = Resources.JobSummaryControl_ConditionType_Cycle;
                    break;
                // トリガー条件＝ステータス変更の場合
                case 40:
                    ret = Resources.JobSummaryControl_ConditionType_UnitState;
                    break;
                // それ以外の場合
                default:
                    // Any other code, including one the conversion did not map, shows the shared
                    // none text.
                    ret = Resources.JobSummaryControl_None;
                    break;
            }

            return ret;
        }
        #endregion
    }
}
