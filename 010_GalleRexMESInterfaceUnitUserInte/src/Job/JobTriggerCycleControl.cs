/*
 * Edits one timer-cycle value (seconds) for a job trigger through a one-row, one-column
 * virtual-mode grid. A local one-row DataTable holds the value, and the grid reads and writes it
 * only through the CellValueNeeded and CellValuePushed handlers. On entering the page the value is
 * reset to 0, then filled from the TRG_CYCL table that ConditionSetFormIF.GetData returns for
 * JobID and ID. On leaving, the value is copied back into that table and sent with SetData.
 * Keystrokes and finished entries are checked against the TIMER_TIME_INTERVAL item rules, and only
 * a passing final check marks the page as edited.
 */
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
    using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

    /// <summary>
    /// ジョブトリガタブ - サブフォーム群
    /// </summary>
    public class JobTriggerCycleControl : PageControl
    {
        #region Definition
        /// <summary>
        /// アクセス用のインスタンスID
        /// </summary>
        public ushort ID { get; set; }

        /// <summary>
        /// JOB用のID
        /// </summary>
        public ushort JobID { get; set; }

        #endregion

        #region Field

        /// <summary>
        /// ワーク用データセット
        /// </summary>
        private DataSet m_dataSet = null;

        /// <summary>
        /// ジョブトリガ周期指定用テーブル
        /// </summary>
        private DataTable m_tableCycle;

        /// <summary>
        /// ジョブトリガ周期指定用ビュー
        /// </summary>
        private DataView m_viewCycle;

        /// <summary>
        /// 編集対象であるか否かを表す
        /// </summary>
        private bool m_editing = false;

        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JobTriggerCycleControl()
        {
            // InitializeComponent must run first, because Initialize configures m_grid and
            // m_columnJobTriggerCycleAppointCycle, which exist only after it.
            this.InitializeComponent();
            this.Initialize();
        } 

        #endregion 

        #region Initialize、Resource

        /// <summary>
        /// デザイナ用コンテナ
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        /// <param name="disposing">Manageオブジェクトの有無</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_timerIntervalTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_timerIntervalOutline = new System.Windows.Forms.Label();
            this.m_grid = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnJobTriggerCycleAppointCycle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).BeginInit();
            this.SuspendLayout();
            // 
            // m_timerIntervalTitle
            // 
            this.m_timerIntervalTitle.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.m_timerIntervalTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_timerIntervalTitle.Location = new System.Drawing.Point(0, 0);
            this.m_timerIntervalTitle.Name = "m_timerIntervalTitle";
            this.m_timerIntervalTitle.Size = new System.Drawing.Size(730, 20);
            this.m_timerIntervalTitle.TabIndex = 0;
            this.m_timerIntervalTitle.Text = "TimerInterval";
            this.m_timerIntervalTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_timerIntervalOutline
            // 
            this.m_timerIntervalOutline.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.m_timerIntervalOutline.Location = new System.Drawing.Point(0, 30);
            this.m_timerIntervalOutline.Name = "m_timerIntervalOutline";
            this.m_timerIntervalOutline.Size = new System.Drawing.Size(730, 20);
            this.m_timerIntervalOutline.TabIndex = 0;
            this.m_timerIntervalOutline.Text = "TimerIntervalOutline";
            // 
            // m_grid
            // 
            this.m_grid.AllowUserToResizeColumns = false;
            this.m_grid.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_grid.ColumnHeadersHeight = 20;
            this.m_grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_grid.Columns.AddRange(new DataGridViewColumn[] {
            this.m_columnJobTriggerCycleAppointCycle});
            this.m_grid.HideSelection = true;
            this.m_grid.Location = new System.Drawing.Point(15, 70);
            this.m_grid.Name = "m_grid";
            this.m_grid.RowHeadersWidth = 150;
            this.m_grid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_grid.RowTemplate.Height = 20;
            this.m_grid.Size = new System.Drawing.Size(242, 42);
            this.m_grid.TabIndex = 1;
            this.m_grid.VirtualMode = true;
            this.m_grid.TextBoxTextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView.TextBoxTextChangingEventHandler(this.TextChangingTextBoxSecond);
            this.m_grid.CellValidating += new DataGridViewCellValidatingEventHandler(this.TextValidatingTextBoxSecond);
            this.m_grid.CellValueNeeded += new DataGridViewCellValueEventHandler(this.CellValueNeededAppointCycleDataGridView);
            this.m_grid.CellValuePushed += new DataGridViewCellValueEventHandler(this.CellValuePushedAppointCycleDataGridView);
            // 
            // m_columnJobTriggerCycleAppointCycle
            // 
            this.m_columnJobTriggerCycleAppointCycle.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobTriggerCycleAppointCycle.FillWeight = 150F;
            this.m_columnJobTriggerCycleAppointCycle.HeaderText = "Second";
            this.m_columnJobTriggerCycleAppointCycle.Name = "m_columnJobTriggerCycleAppointCycle";
            this.m_columnJobTriggerCycleAppointCycle.Resizable = DataGridViewTriState.False;
            this.m_columnJobTriggerCycleAppointCycle.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // JobTriggerCycleControl
            // 
            this.Controls.Add(this.m_grid);
            this.Controls.Add(this.m_timerIntervalTitle);
            this.Controls.Add(this.m_timerIntervalOutline);
            this.Name = "JobTriggerCycleControl";
            this.Size = new System.Drawing.Size(730, 290);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 『タイマ周期』タイトル
        /// </summary>
        private GroupTitleLabel m_timerIntervalTitle;

        /// <summary>
        /// 『タイマ周期』枠
        /// </summary>
        private System.Windows.Forms.Label m_timerIntervalOutline;

        /// <summary>
        /// タイマ周期
        /// </summary>
        private CustomDataGridView m_grid;

        /// <summary>
        /// タイマ周期
        /// </summary>
        private CustomTextBoxColumn m_columnJobTriggerCycleAppointCycle;

        #endregion

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            // タイマ周期
            m_columnJobTriggerCycleAppointCycle.MaxInputLength = ItemHelper.GetMaxLength("TIMER_TIME_INTERVAL");
            // CellValueNeeded and CellValuePushed use this name to pick the column of
            // m_tableCycle, so it must match the column added below.
            m_columnJobTriggerCycleAppointCycle.DataPropertyName = "CYCL_TM";
            m_tableCycle = new DataTable();
            m_tableCycle.Columns.Add("CYCL_TM", typeof(UInt16));
            m_viewCycle = new DataView(m_tableCycle);
            // The table keeps exactly one row, and RowCount tells the virtual-mode grid how many
            // rows to request, here 1.
            m_tableCycle.Rows.Add();
            m_grid.RowCount = m_tableCycle.Rows.Count;

            // Registers the grid as this page's only control field with the base PageControl.
            this.m_control = new List<PageControl.ControlField>() 
            {
                new PageControl.ControlField("", this.m_grid),
            };
        }

        /// <summary>
        /// リソースの読み込み
        /// </summary>
        public override void LoadResource()
        {
            var manager = UserInterfaceLayer.Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(manager, this);
            // Runs after the resource load and relies on the row created in Initialize; if row 0
            // did not exist, this indexer would throw.
            m_grid.Rows[0].HeaderCell.Value = UserInterfaceLayer.Properties.Resources.JobTriggerCycleControl_m_grid_Header;
        } 

        #endregion

        #region インターフェースの実装

        /// <summary>
        /// 入室時処理
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void EnterPage(PageData pageData)
        {
            // 古いデータを削除
            m_tableCycle.Rows.Clear();

            // 新データを追加
            this.CreateData();

            // データを画面に設定
            this.DataToView();
            // Every page entry starts unedited, whatever an earlier visit left; only
            // TextValidatingTextBoxSecond sets the flag again.
            m_editing = false;
        }

        #region EnterPage

        /// <summary>
        /// データを新規作成
        /// </summary>
        private void CreateData()
        {
            // Re-creates the single row cleared in EnterPage; EraseData and the grid handlers read
            // row 0, so it must exist before DataToView runs.
            m_tableCycle.Rows.Add();
        }

        /// <summary>
        /// データを消去する
        /// </summary>
        private void EraseData()
        {
            DataRow addression = m_tableCycle.Rows[0];
            // Resetting to 0 means a missing or irregular TRG_CYCL table shows 0 rather than the
            // previous job's value.
            addression.ItemArray = new object[] 
            { 
                (UInt16)0,
            };
        }

        /// <summary>
        /// データを画面に表示
        /// </summary>
        private void DataToView()
        {
            // ダメ値を設定
            this.EraseData();

            // データセットの読み込み
            this.LoadDataSet();

            // ジョブトリガ
            DataTable table_Trigger_Cycle = m_dataSet.Tables["TRG_CYCL"];
            // Only a TRG_CYCL table with exactly one row is used; zero or several rows leave the 0
            // from EraseData.
            if ((null != table_Trigger_Cycle) && (1 == table_Trigger_Cycle.Rows.Count))
            {
                DataRow row_Trigger_Cycle = table_Trigger_Cycle.Rows[0];
                // In virtual mode, assigning a cell's Value raises CellValuePushed, which stores
                // the number in row 0 of m_tableCycle; the cast needs CYCL_TM to hold a boxed
                // UInt16.
                m_grid[0, 0].Value = (UInt16)row_Trigger_Cycle["CYCL_TM"];
            }

            // Repaints so the grid requests the new value through CellValueNeeded.
            m_grid.Invalidate();
        }

        /// <summary>
        /// データセットの読み込み
        /// </summary>
        private void LoadDataSet()
        {
            // 通信でデータ取得
            ConditionSetFormIF.GetData(JobID, ID, out m_dataSet);

            // ジョブトリガ以外を削除
            List<DataTable> removeList = new List<DataTable>();
            // Tables are collected first and removed in a second loop, because removing from
            // m_dataSet.Tables while enumerating it would break the foreach; afterwards the set
            // holds at most TRG_CYCL.
            foreach (DataTable table in m_dataSet.Tables)
            {
                if (table.TableName != "TRG_CYCL")
                {
                    removeList.Add(table);
                }
            }
            foreach (DataTable remove in removeList)
            {
                m_dataSet.Tables.Remove(remove);
            }
        }

        /// <summary>
        /// データを画面から取得
        /// </summary>
        private void ViewToData()
        {
            // ジョブトリガ
            DataTable table_Trigger_Cycle = m_dataSet.Tables["TRG_CYCL"];
            // m_dataSet is the set loaded in EnterPage, so this needs EnterPage to have run; if
            // the table is absent or has other than one row, nothing is copied, but the set is
            // still sent below.
            if ((null != table_Trigger_Cycle) && (1 == table_Trigger_Cycle.Rows.Count))
            {
                DataRow row_Trigger_Cycle = table_Trigger_Cycle.Rows[0];
                // The cycle type code is written as 1 together with the time.
                row_Trigger_Cycle["CYCL_TYP_CD"] = (UInt16)1;
                // Reading the cell's Value goes through CellValueNeeded, so it returns the number
                // held in m_tableCycle.
                row_Trigger_Cycle["CYCL_TM"] = m_grid[0, 0].Value;
            }
            // 通信でデータ設定
            ConditionSetFormIF.SetData(JobID, ID, m_dataSet);
        }

        /// <summary>
        /// タイマ周期テーブルにおけるセルを取得する
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void CellValueNeededAppointCycleDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            // e.RowIndex is mapped through m_viewCycle to its DataRow; with one row and no sort or
            // filter, grid row 0 is table row 0.
            DataRowView rowView = m_viewCycle[e.RowIndex];
            DataRow row = rowView.Row;

            // Example: cell (0,0) reads column "CYCL_TM" of that row, giving 0 after EraseData or
            // the loaded value.
            e.Value = row[m_grid.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// タイマ周期テーブルにおけるセルを書く
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void CellValuePushedAppointCycleDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRowView rowView = m_viewCycle[e.RowIndex];
            DataRow row = rowView.Row;

            // Writes back by the same DataPropertyName lookup, so the next CellValueNeeded returns
            // the pushed value.
            row[m_grid.Columns[e.ColumnIndex].DataPropertyName] = e.Value;
            m_grid.Invalidate();
        } 

        #endregion

        /// <summary>
        /// 退室時処理
        /// </summary>
        /// <param name="pageData">遷移データ</param>
        /// <returns>遷移の可否</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            this.ViewToData();
            // Leaving is never refused; the value is written back and sent on every leave, edited
            // or not.
            return true;
        }

        /// <summary>
        /// 画面内における編集の有無を取得する
        /// </summary>
        /// <returns>画面内における編集の有無</returns>
        public override bool IsEditing()
        {
            // True only after an entry has passed TextValidatingTextBoxSecond since the last
            // EnterPage.
            return m_editing;
        } 
        #endregion

        /// <summary>
        /// テキストボックス変更時に呼ばれる(秒テキスト)
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void TextChangingTextBoxSecond(object sender, CustomDataGridViewTextBoxTextChangingEventArgs e)
        {
            // The text is checked as it would be after the keystroke, and a rejected change is
            // cancelled so the cell keeps its previous text.
            bool isSuccess = ItemHelper.CheckEditing("TIMER_TIME_INTERVAL", e.NextText);
            if (!isSuccess)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// テキストボックス変更終了後に呼ばれる(秒テキスト)
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void TextValidatingTextBoxSecond(object sender, DataGridViewCellValidatingEventArgs e)
        {
            bool isSuccess = ItemHelper.CheckEdited("TIMER_TIME_INTERVAL", e.FormattedValue);
            if (!isSuccess)
            {
                using (DataSet messageSet = MessageHelper.MakeErrorSet(22017))
                {
                    MessageHelper.ShowError(this, messageSet);
                }

                // Cancelling keeps focus in the cell until a passing value is entered, and
                // returning skips setting m_editing.
                e.Cancel = true;
                return;
            }

            // Any entry that passes the check marks the page as edited, even when the value is
            // unchanged.
            m_editing = true;
        }
    }
}
