/*
 * Edits one trigger setting, the CHNG_STT_CD code, for one job and ID through a one-row,
 * one-column virtual-mode grid with a combo box column. The grid holds no data itself:
 * CellValueNeeded and CellValuePushed read and write a local one-column DataTable through a
 * DataView. EnterPage resets that table to one row, loads the job's data set through
 * ConditionSetFormIF, keeps only its TRG_UNT table and copies its code into the grid. CanLeavePage
 * copies the grid value back into TRG_UNT and saves the data set. Cell validation raises the
 * editing flag, and each EnterPage clears it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    //****************************************
    // JobTriggerControlCPUControl(トリガ制御CPU)
    //****************************************
    public partial class JobTriggerControlCPUControl : PageControl
    {
        #region プロパティ

        /// <summary>
        /// ID
        /// </summary>
        public ushort ID { get; set; }
        /// <summary>
        /// JobID
        /// </summary>
        public ushort JobID { get; set; }
        #endregion

        //---------- ---------- ----------

        #region メンバ変数

        /// <summary>
        /// DataSet
        /// </summary>
        private DataSet m_dataSet = null;

        /// <summary>
        /// ControlCPU DataTable
        /// </summary>
        private DataTable m_tableControlCPU = null;
        /// <summary>
        /// ControlCPU DataView
        /// </summary>
        private DataView m_viewControlCPU = null;

        /// <summary>
        /// 修正判定フラグ
        /// </summary>
        private bool m_editing = false;
        #endregion

        //---------- ---------- ----------

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JobTriggerControlCPUControl()
        {
            InitializeComponent();
            // Initialize uses the grid and column that InitializeComponent creates, so it must run
            // second.
            Initialize();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            //datasourceの定義
            this.m_columnJobTriggerControlCPUUnitEvent.DataPropertyName = "CHNG_STT_CD";

            // 初期化
            JobCommon.SetComboActionState(this.m_columnJobTriggerControlCPUUnitEvent);

            // Definition of DataTable.
            m_tableControlCPU = new DataTable();
            // The column name matches the grid column's DataPropertyName, which the value handlers
            // use to find the field.
            m_tableControlCPU.Columns.Add("CHNG_STT_CD", typeof(ushort));

            // Creation of DataView.
            m_viewControlCPU = new DataView(m_tableControlCPU);

            // Bind of DataTable to DataGridView
            m_tableControlCPU.Rows.Add();
            // In virtual mode the grid shows as many rows as RowCount says; the table holds one
            // row, so the grid gets exactly one, and row 0 exists for the header text that
            // LoadResource sets.
            m_grid.RowCount = m_tableControlCPU.Rows.Count;

            // Setting of controls.
            m_control = new List<ControlField> 
            {
                new ControlField("", m_grid),
            };
        }
        #endregion

        //---------- ---------- ----------

        #region PageControlのrevset
        /// <summary>
        /// リソース(言語)読み込み
        /// </summary>
        public override void LoadResource()
        {
            global::System.Resources.ResourceManager r = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(r, this);

            // Sets row 0's header text after the generic resource pass; this relies on the single
            // row added in Initialize.
            m_grid.Rows[0].HeaderCell.Value = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobTriggerControlCPUControl_m_grid_Header; 
        }
        #endregion

        //---------- ---------- ----------

        #region 通知
        /// <summary>
        /// ページ切替通知
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void EnterPage(PageData pageData)
        {
            // Clearing and then adding one row keeps the table at exactly one row, matching the
            // grid's RowCount of 1, which is set only once in Initialize.
            m_tableControlCPU.Rows.Clear();
            // Creation of new data for step.
            CreateData();
            // Operate DataSet
            DataToView();
            // 修正判定フラグをリセット
            m_editing = false;
        }
        #endregion

        //---------- ---------- ----------

        #region DataApi呼出し処理

        /// <summary>
        ///  新規にDataを作成
        /// </summary>
        private void CreateData()
        {
            // Adds an empty row; EraseData then gives it a value.
            m_tableControlCPU.Rows.Add();
        }

        /// <summary>
        /// Dataを消去
        /// </summary>
        private void EraseData()
        {
            // Assumes row 0 exists, which CreateData ensures when EnterPage calls it.
            DataRow rowControlCPU = m_tableControlCPU.Rows[0];
            // A ushort 0 matches the column type and gives the cell a defined value when the
            // loaded data has no usable TRG_UNT row.
            rowControlCPU.ItemArray = new object[] { (ushort)0 };
        }


        /// <summary>
        /// DB から data を読んで、viewを設定する
        /// </summary>
        private void DataToView()
        {
            EraseData();
            // Because the row is erased first, a missing TRG_UNT table or a row count other than
            // one leaves the cell at 0 rather than at a value from an earlier visit.
            LoadDataSet();

            // The table indexer yields null for a missing name, which the next check handles.
            DataTable tableControlCPU = m_dataSet.Tables["TRG_UNT"];
            if ( null != tableControlCPU && 1 == tableControlCPU.Rows.Count )
            {
                DataRow rowControlCPU = tableControlCPU.Rows[0];
                // The unboxing cast needs the stored value to be a ushort; DBNull or another
                // numeric type would throw. In virtual mode this assignment reaches the local
                // table through CellValuePushed.
                m_grid[0, 0].Value = (ushort)rowControlCPU["CHNG_STT_CD"];
            }
        }

        /// <summary>
        /// DataSetを読込む
        /// </summary>
        private void LoadDataSet()
        {
            // データ取得
            ConditionSetFormIF.GetData(this.JobID, this.ID, out m_dataSet);
            // Tables to drop are gathered first, because removing from the collection while
            // enumerating it throws.
            List<DataTable> removeList = new List<DataTable>();
            foreach (DataTable dataTable in m_dataSet.Tables)
            {
                // After this pass the data set holds at most the TRG_UNT table, which is what
                // ViewToData edits and SetData receives.
                if (dataTable.TableName != "TRG_UNT")
                    removeList.Add(dataTable);
            }

            foreach (DataTable dataTable in removeList)
                m_dataSet.Tables.Remove(dataTable);

        }


        /// <summary>
        /// viewの設定値でdataを更新する
        /// </summary>
        private void ViewToData()
        {
            // Needs the m_dataSet loaded by an earlier EnterPage, since it is null before that.
            // SetData still runs when the table is missing or does not have exactly one row, and
            // the data set is then saved without these changes.
            DataTable tableControlCPU = m_dataSet.Tables["TRG_UNT"];
            if (null != tableControlCPU && 1 == tableControlCPU.Rows.Count)
            {
                DataRow rowControlCPU = tableControlCPU.Rows[0];
                // Each time the page is left, UNT_STT_CD is set to the fixed value 2 together with
                // the chosen code.
                rowControlCPU["UNT_STT_CD"] = (ushort)2;
                // Takes the code straight from the grid cell, which CellValueNeeded serves from
                // the local table.
                rowControlCPU["CHNG_STT_CD"] = m_grid[0,0].Value;
            }
            // データセット
            ConditionSetFormIF.SetData(this.JobID, this.ID, m_dataSet);
        }

        #endregion

        //---------- ---------- ----------

        #region ファシリティ表示前後処理


        /// <summary>
        /// ControlCPUセルの値要求
        /// </summary>
        /// <param name="sender">対象</param>
        /// <param name="e">イベントデータ</param>
        private void CellValueNeededControlCPUDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            // 値の設定処理
            DataRowView rowUnit = m_viewControlCPU[e.RowIndex];
            DataRow row = rowUnit.Row;
            // The view has no sort or filter, so row index 0 maps to the table's only row; the
            // column's DataPropertyName selects the field, here CHNG_STT_CD.
            e.Value = row[m_grid.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        ///ControlCPUセルの値変更通知
        /// </summary>
        /// <param name="sender">対象</param>
        /// <param name="e">イベントデータ</param>
        private void CellValuePushedControlCPUDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            // 値の設定処理
            DataRowView rowUnit = m_viewControlCPU[e.RowIndex];
            DataRow row = rowUnit.Row;
            // Writes the edited value into the matching field; Invalidate repaints the grid so the
            // cell shows what the table now holds.
            row[m_grid.Columns[e.ColumnIndex].DataPropertyName] = e.Value;
            // 再描画
            m_grid.Invalidate();
        }
        #endregion

        //---------- ---------- ----------

        #region 業務ロジック呼出し処理
        /// <summary>
        /// ページからの退避
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        /// <returns>true : 切換可, false : 切換不可</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            // Leaving always succeeds: the view is written back and saved first, then true is
            // returned whatever SetData does.
            ViewToData();
            return true;
        }
        #endregion

        //---------- ---------- ----------

        #region ファシリティ通知
        /// <summary>
        /// 修正判定
        /// </summary>
        /// <returns>true : 修正有り, false : 修正無し</returns>
        public override bool IsEditing()
        {
            // True once any cell has been validated since the last EnterPage.
            return m_editing;
        }

        /// <summary>
        /// トリガ制御CPUセルの入力値検証
        /// </summary>
        /// <param name="sender">対象</param>
        /// <param name="e">イベントデータ</param>
        private void CellValidating_ControlCPU(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The grid raises CellValidating as the current cell loses focus, whether or not its
            // value changed, so this flag can be set without a real edit; only EnterPage clears
            // it.
            m_editing = true;
        }
        #endregion
    }
}
