namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// 周期起算時刻及び周期間隔を表示するコントロールクラスです
    /// </summary>
    public partial class JobTriggerCycleBaseTimeControl
    {
        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// コンポーネントの初期化メソッドです
        /// </summary>
        private void InitializeComponent()
        {
            this.m_appointIntervalDataGridView = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnJobTriggerFixedTimeInterval = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn();
            this.m_columnJobTriggerFixedTimeUnit = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn();
            this.m_appointTimeDataGridView = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnJobTriggerFixedTimeTime = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn();
            this.m_columnJobTriggerFixedTimeMinute = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn();
            this.m_columnJobTriggerFixedTimeSecond = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn();
            this.m_timeOfDayIntervalTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_timeOfDayIntervalOutline = new System.Windows.Forms.Label();
            this.m_explanation = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_appointIntervalDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_appointTimeDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_appointIntervalDataGridView
            // 
            this.m_appointIntervalDataGridView.AllowUserToResizeColumns = false;
            this.m_appointIntervalDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_appointIntervalDataGridView.ColumnHeadersHeight = 20;
            this.m_appointIntervalDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_appointIntervalDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnJobTriggerFixedTimeInterval,
            this.m_columnJobTriggerFixedTimeUnit});
            this.m_appointIntervalDataGridView.HideSelection = true;
            this.m_appointIntervalDataGridView.Location = new System.Drawing.Point(15, 70);
            this.m_appointIntervalDataGridView.Name = "m_appointIntervalDataGridView";
            this.m_appointIntervalDataGridView.RowHeadersWidth = 125;
            this.m_appointIntervalDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_appointIntervalDataGridView.RowTemplate.Height = 20;
            this.m_appointIntervalDataGridView.Size = new System.Drawing.Size(257, 42);
            this.m_appointIntervalDataGridView.TabIndex = 1;
            this.m_appointIntervalDataGridView.VirtualMode = true;
            this.m_appointIntervalDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingAppointIntervalDataGridView);
            this.m_appointIntervalDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededIntervalTimeDataGridView);
            this.m_appointIntervalDataGridView.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedIntervalTimeDataGridView);
            // 
            // m_columnJobTriggerFixedTimeInterval
            // 
            this.m_columnJobTriggerFixedTimeInterval.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobTriggerFixedTimeInterval.FillWeight = 65F;
            this.m_columnJobTriggerFixedTimeInterval.HeaderText = "Interval";
            this.m_columnJobTriggerFixedTimeInterval.Name = "m_columnJobTriggerFixedTimeInterval";
            this.m_columnJobTriggerFixedTimeInterval.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // m_columnJobTriggerFixedTimeUnit
            // 
            this.m_columnJobTriggerFixedTimeUnit.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobTriggerFixedTimeUnit.FillWeight = 65F;
            this.m_columnJobTriggerFixedTimeUnit.HeaderText = "Unit";
            this.m_columnJobTriggerFixedTimeUnit.Name = "m_columnJobTriggerFixedTimeUnit";
            this.m_columnJobTriggerFixedTimeUnit.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // m_appointTimeDataGridView
            // 
            this.m_appointTimeDataGridView.AllowUserToResizeColumns = false;
            this.m_appointTimeDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_appointTimeDataGridView.ColumnHeadersHeight = 20;
            this.m_appointTimeDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_appointTimeDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnJobTriggerFixedTimeTime,
            this.m_columnJobTriggerFixedTimeMinute,
            this.m_columnJobTriggerFixedTimeSecond});
            this.m_appointTimeDataGridView.HideSelection = true;
            this.m_appointTimeDataGridView.Location = new System.Drawing.Point(15, 130);
            this.m_appointTimeDataGridView.Name = "m_appointTimeDataGridView";
            this.m_appointTimeDataGridView.RowHeadersWidth = 125;
            this.m_appointTimeDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_appointTimeDataGridView.RowTemplate.Height = 20;
            this.m_appointTimeDataGridView.Size = new System.Drawing.Size(337, 42);
            this.m_appointTimeDataGridView.TabIndex = 2;
            this.m_appointTimeDataGridView.VirtualMode = true;
            this.m_appointTimeDataGridView.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingAppointTimeDataGridView);
            this.m_appointTimeDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededBaseTimeDataGridView);
            this.m_appointTimeDataGridView.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedBaseTimeDataGridView);
            // 
            // m_columnJobTriggerFixedTimeTime
            // 
            this.m_columnJobTriggerFixedTimeTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobTriggerFixedTimeTime.FillWeight = 70F;
            this.m_columnJobTriggerFixedTimeTime.HeaderText = "Hour";
            this.m_columnJobTriggerFixedTimeTime.Name = "m_columnJobTriggerFixedTimeTime";
            this.m_columnJobTriggerFixedTimeTime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // m_columnJobTriggerFixedTimeMinute
            // 
            this.m_columnJobTriggerFixedTimeMinute.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobTriggerFixedTimeMinute.FillWeight = 70F;
            this.m_columnJobTriggerFixedTimeMinute.HeaderText = "Minute";
            this.m_columnJobTriggerFixedTimeMinute.Name = "m_columnJobTriggerFixedTimeMinute";
            this.m_columnJobTriggerFixedTimeMinute.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // m_columnJobTriggerFixedTimeSecond
            // 
            this.m_columnJobTriggerFixedTimeSecond.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobTriggerFixedTimeSecond.FillWeight = 70F;
            this.m_columnJobTriggerFixedTimeSecond.HeaderText = "Second";
            this.m_columnJobTriggerFixedTimeSecond.Name = "m_columnJobTriggerFixedTimeSecond";
            this.m_columnJobTriggerFixedTimeSecond.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // m_timeOfDayIntervalTitle
            // 
            this.m_timeOfDayIntervalTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_timeOfDayIntervalTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_timeOfDayIntervalTitle.Location = new System.Drawing.Point(0, 0);
            this.m_timeOfDayIntervalTitle.Name = "m_timeOfDayIntervalTitle";
            this.m_timeOfDayIntervalTitle.Size = new System.Drawing.Size(730, 20);
            this.m_timeOfDayIntervalTitle.TabIndex = 0;
            this.m_timeOfDayIntervalTitle.Text = "TimeOfDayInterval";
            this.m_timeOfDayIntervalTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_timeOfDayIntervalOutline
            // 
            this.m_timeOfDayIntervalOutline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_timeOfDayIntervalOutline.Location = new System.Drawing.Point(0, 30);
            this.m_timeOfDayIntervalOutline.Name = "m_timeOfDayIntervalOutline";
            this.m_timeOfDayIntervalOutline.Size = new System.Drawing.Size(730, 20);
            this.m_timeOfDayIntervalOutline.TabIndex = 0;
            this.m_timeOfDayIntervalOutline.Text = "TimeOfDayIntervalOutline";
            // 
            // m_explanation
            // 
            this.m_explanation.BackColor = System.Drawing.Color.White;
            this.m_explanation.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_explanation.Location = new System.Drawing.Point(400, 70);
            this.m_explanation.Name = "m_explanation";
            this.m_explanation.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.m_explanation.Size = new System.Drawing.Size(320, 100);
            this.m_explanation.TabIndex = 0;
            this.m_explanation.Text = "Explanation";
            // 
            // Control
            // 
            this.Controls.Add(this.m_explanation);
            this.Controls.Add(this.m_timeOfDayIntervalTitle);
            this.Controls.Add(this.m_timeOfDayIntervalOutline);
            this.Controls.Add(this.m_appointTimeDataGridView);
            this.Controls.Add(this.m_appointIntervalDataGridView);
            this.Name = "JobTriggerCycleBaseTimeControl";
            this.Size = new System.Drawing.Size(730, 290);
            ((System.ComponentModel.ISupportInitialize)(this.m_appointIntervalDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_appointTimeDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region フィールド

        /// <summary>
        /// コンポーネントのコンテナ
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 周期間隔を設定するグリッド
        /// </summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_appointIntervalDataGridView;

        /// <summary>
        /// 時刻を設定するグリッド
        /// </summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_appointTimeDataGridView;

        /// <summary>
        /// 説明文のラベル
        /// </summary>
        private System.Windows.Forms.Label m_explanation;

        /// <summary>
        /// 周期間隔の間隔列用コンボボックス列
        /// </summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn m_columnJobTriggerFixedTimeInterval;

        /// <summary>
        /// 周期間隔の単位列用コンボボックス列
        /// </summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn m_columnJobTriggerFixedTimeUnit;

        /// <summary>
        /// 周期起算時刻の時列用コンボボックス列
        /// </summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn m_columnJobTriggerFixedTimeTime;

        /// <summary>
        /// ジョブトリガ毎時・毎日・毎月の分列用コンボボックス列
        /// </summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn m_columnJobTriggerFixedTimeMinute;

        /// <summary>
        /// ジョブトリガ毎時・毎日・毎月の秒列用コンボボックス列
        /// </summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn m_columnJobTriggerFixedTimeSecond;

        /// <summary>
        /// 時刻指定範囲のラベル
        /// </summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_timeOfDayIntervalTitle;

        /// <summary>
        /// 時刻指定範囲の枠線ラベル
        /// </summary>
        private System.Windows.Forms.Label m_timeOfDayIntervalOutline;
        #endregion
    }
}
