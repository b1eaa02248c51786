/*
 * A two-row checkbox page that edits the TRG_UNT row of a trigger's condition data. EnterPage
 * loads that row through BLInterface.ConditionSetFormIF.GetData and copies its STRT_JB_FG and
 * RSTRT_JB_FG into the grid. The grid runs in virtual mode, so it holds no values of its own: the
 * CellValueNeeded and CellValuePushed handlers read and write the FLAG column of m_tableUnitState.
 * CanLeavePage copies the grid back into m_dataSet and saves it with SetData. It then refuses to
 * leave on OK when neither box is checked. EnterPage must run before CanLeavePage, because
 * m_dataSet is only created by LoadDataSet.
 */
using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BLInterface = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// ジョブトリガートリガー条件指定パネルクラス
    /// </summary>
    public partial class JobTriggerUnitStateTriggerControl : PageControl
    {
        /// <summary>
        /// データセット
        /// </summary>
        private DataSet m_dataSet;

        /// <summary>
        /// データ編集中フラグ
        /// </summary>
        private bool m_editing = false;

        /// <summary>
        /// ユニット状態テーブル
        /// </summary>
        private DataTable m_tableUnitState;

        /// <summary>
        /// ユニット状態ビュー
        /// </summary>
        private DataView m_viewUnitState;

        /// <summary>
        /// ID
        /// </summary>
        public ushort ID { get; set; }

        /// <summary>
        /// ジョブID
        /// </summary>
        public ushort JobID { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JobTriggerUnitStateTriggerControl()
        {
            // Initialize comes second because it configures the grid and column that
            // InitializeComponent creates.
            InitializeComponent();
            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            // ヘッダの文字を表示可能とする
            m_appointTimeDataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            // テーブルバインド初期化
            m_columnJobTriggerUnitStateEvent.DataPropertyName = "FLAG";

            // ビュー、テーブル生成
            m_tableUnitState = new DataTable();
            // The column name must match the DataPropertyName set above, because both virtual-mode
            // handlers look up the cell value by that name.
            m_tableUnitState.Columns.Add("FLAG", typeof(bool));
            m_viewUnitState = new DataView(m_tableUnitState);

            // テーブルに行を追加
            m_tableUnitState.Rows.Add();
            m_tableUnitState.Rows.Add();

            // In virtual mode the grid's row count comes only from RowCount, here 2, matching the
            // two table rows.
            m_appointTimeDataGridView.RowCount = m_tableUnitState.Rows.Count;

            // コントロールリストに保存
            m_control = new List<ControlField>
            {
                new ControlField(string.Empty, m_appointTimeDataGridView)
            };
        }

        #region Public メソッド

        /// <summary>
        /// リソースの読み込み
        /// </summary>
        public override void LoadResource()
        {
            // リソース管理モジュールを取得する
            System.Resources.ResourceManager rm = Resources.ResourceManager;

            // コントロールのリソースを読み込む
            ResourceHelper.LoadResource(rm, this);

            // Row 0 is the row DataToView fills from STRT_JB_FG and row 1 the row it fills from
            // RSTRT_JB_FG.
            m_appointTimeDataGridView.Rows[0].HeaderCell.Value = Resources.JobTriggerUnitStateTriggerControl_m_appointTimeDataGridView_Row0;
            m_appointTimeDataGridView.Rows[1].HeaderCell.Value = Resources.JobTriggerUnitStateTriggerControl_m_appointTimeDataGridView_Row1;
        }

        /// <summary>
        /// ページ開始
        /// </summary>
        /// <param name="pageData">APLコントロールへ渡すデータ</param>
        public override void EnterPage(PageData pageData)
        {
            // テーブルの中身を空にする
            m_tableUnitState.Rows.Clear();

            // Rows were just cleared, so this restores exactly two rows before EraseDataUnitState
            // indexes Rows[0] and Rows[1].
            CreateDataUnitState();
            DataToView();

            // This reset runs after DataToView, so the page starts each visit as not edited.
            m_editing = false;
        }

        /// <summary>
        /// ユニット状態データ作成
        /// </summary>
        private void CreateDataUnitState()
        {
            m_tableUnitState.Rows.Add();
            m_tableUnitState.Rows.Add();
        }

        /// <summary>
        /// ユニット状態データ消去
        /// </summary>
        private void EraseDataUnitState()
        {
            // The single-element ItemArray fills the table's only column, FLAG.
            m_tableUnitState.Rows[0].ItemArray = new object[] { 0 };
            m_tableUnitState.Rows[1].ItemArray = new object[] { 0 };
        }

        /// <summary>
        /// データ(ユニット状態)→ビュー
        /// </summary>
        private void DataToView()
        {
            EraseDataUnitState();
            LoadDataSet();

            // Grid values are copied only when TRG_UNT exists with exactly one row; otherwise both
            // rows keep the values set by EraseDataUnitState.
            DataTable dt = m_dataSet.Tables["TRG_UNT"];
            if ((dt != null) && (1 == dt.Rows.Count))
            {
                DataRow dr = dt.Rows[0];
                // Setting Value on a virtual-mode cell raises CellValuePushed, which stores the
                // value into m_tableUnitState.
                m_appointTimeDataGridView[0, 0].Value = dr["STRT_JB_FG"];
                m_appointTimeDataGridView[0, 1].Value = dr["RSTRT_JB_FG"];
            }

            // Invalidate forces a repaint, so CellValueNeeded reads the updated table values.
            m_appointTimeDataGridView.Invalidate();
        }

        /// <summary>
        /// データロード
        /// </summary>
        private void LoadDataSet()
        {
            // GetData replaces m_dataSet on each load, and ViewToData later writes into this same
            // instance.
            BLInterface.ConditionSetFormIF.GetData(JobID, ID, out m_dataSet);

            // Tables are collected first and removed in a second loop, because removing from
            // m_dataSet.Tables inside the foreach would change the collection being enumerated.
            List<DataTable> dataTable = new List<DataTable>();

            // トリガー情報テーブル以外を削除する
            foreach (DataTable table in m_dataSet.Tables)
            {
                if (table.TableName != "TRG_UNT")
                {
                    dataTable.Add(table);
                }
            }

            foreach (DataTable table in dataTable)
            {
                m_dataSet.Tables.Remove(table);
            }
        }

        /// <summary>
        /// ビュー→データ
        /// </summary>
        private void ViewToData()
        {
            DataTable dt = m_dataSet.Tables["TRG_UNT"];
            if ((dt != null) && (1 == dt.Rows.Count))
            {
                DataRow dr = dt.Rows[0];
                // Each save sets UNT_STT_CD to 1, whatever value the row held.
                dr["UNT_STT_CD"] = (ushort)1;
                dr["STRT_JB_FG"] = m_appointTimeDataGridView[0, 0].Value;
                dr["RSTRT_JB_FG"] = m_appointTimeDataGridView[0, 1].Value;
            }

            // SetData runs even when no single TRG_UNT row was found. It then receives the dataset
            // left by LoadDataSet.
            BLInterface.ConditionSetFormIF.SetData(JobID, ID, m_dataSet);
        }

        /// <summary>
        /// ページ遷移判定処理
        /// </summary>
        /// <param name="pageData">APLコントロールへ渡すデータ</param>
        /// <returns>true:ページ遷移してよい、false:ページ遷移してはいけない</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            bool can_leave = true;

            // Saving comes before the check, so the grid values are passed to SetData even when
            // leaving is then refused.
            ViewToData();

            // Only an OK result is validated; any other PageResult leaves without the check.
            if ((PageResult.OK == PageResult) && (!IsAtLeastOneChecked()))
            {
                using (DataSet message_set = MessageHelper.MakeErrorSet(20842, 0))
                {
                    MessageHelper.ShowError(this, message_set, Messages.DefaultToolErrorMsg_0001);
                }
                can_leave = false;
            }

            return can_leave;
        }

        /// <summary>
        /// 編集中判定処理
        /// </summary>
        /// <returns>true:編集中、false:編集中ではない</returns>
        public override bool IsEditing()
        {
            return m_editing;
        }

        #endregion

        #region DataGridView イベント

        /// <summary>
        /// ユニット状態DataGridView CellValueNeeded イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CellValueNeededUnitStateDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            // The view has no sort or filter, so grid row 0 maps to table row 0 and row 1 to table
            // row 1.
            DataRowView drv = m_viewUnitState[e.RowIndex];
            DataRow dr = drv.Row;
            e.Value = dr[m_appointTimeDataGridView.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// ユニット状態DataGridView CellValuePushed イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CellValuePushedUnitStateDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRowView drv = m_viewUnitState[e.RowIndex];
            DataRow dr = drv.Row;
            // The new value goes straight into the table, which CellValueNeeded reads on the next
            // repaint.
            dr[m_appointTimeDataGridView.Columns[e.ColumnIndex].DataPropertyName] = e.Value;
            m_appointTimeDataGridView.Invalidate();
        }

        /// <summary>
        /// 指定時刻 DataGridView CellValidating イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CellValidatingAppointTimeDataGridView(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // データ編集中フラグを設定
            m_editing = true;
        }
        #endregion

        /// <summary>
        /// 少なくとも一つのチェックがONになっているかを返す
        /// </summary>
        /// <returns></returns>
        private bool IsAtLeastOneChecked()
        {
            bool checked_flag = false;
            for (int i = 0; i < m_appointTimeDataGridView.Rows.Count; i++)
            {
                // The flags are ORed across rows. For example, false on row 0 and true on row 1
                // gives true. Each cell value must be a bool for the cast to succeed.
                checked_flag |= (bool)m_appointTimeDataGridView[0, i].Value;
            }

            return checked_flag;
        }
    }
}
