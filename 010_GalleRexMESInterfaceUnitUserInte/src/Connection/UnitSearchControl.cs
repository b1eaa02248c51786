/*
 * Provides a page where the user searches for units, lists them in a virtual-mode grid, can
 * confirm one selected unit, and returns the chosen row as a DataSet. EnterPage and the Update
 * button both call UpdateList. UpdateList runs a business-layer search through a ProgressForm and
 * copies the returned "UNIT_LOOKUP_INFO" rows into m_table, which the grid reads through m_view
 * and m_gridAssist. OK and Cancel store a pending result in m_workPageResult and raise the
 * page-closed event. CanLeavePage then builds SelectedData for OK, and LeavePage publishes the
 * result. The wait-time box is checked on every edit, and a non-empty tooltip text on it blocks
 * both search and confirmation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net;
using System.Resources;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using BLInterface = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Connection
{
    /// <summary>
    /// ユニット探索画面のクラス
    /// </summary>
    public class UnitSearchControl : PageControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The tooltip was created with this.components as its container, so it is disposed
            // here together with the designer container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_panelSeparator = new System.Windows.Forms.Panel();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_labelSection = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelCaption = new System.Windows.Forms.Label();
            this.m_buttonUpdate = new System.Windows.Forms.Button();
            this.m_buttonUnitConfirm = new System.Windows.Forms.Button();
            this.m_labelWaitTime = new System.Windows.Forms.Label();
            this.m_numericUpDownWaitTime = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_labelWaitTimeUnit = new System.Windows.Forms.Label();
            this.m_labelNote = new System.Windows.Forms.Label();
            this.m_grid = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnIPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnHostName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_toolTipWaitTime = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).BeginInit();
            this.SuspendLayout();
            // 
            // m_panelSeparator
            // 
            this.m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelSeparator.Location = new System.Drawing.Point(10, 390);
            this.m_panelSeparator.Name = "m_panelSeparator";
            this.m_panelSeparator.Size = new System.Drawing.Size(580, 1);
            this.m_panelSeparator.TabIndex = 0;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(380, 400);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(100, 40);
            this.m_buttonOK.TabIndex = 5;
            this.m_buttonOK.Click += new System.EventHandler(this.ClickButtonOK);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(490, 400);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(100, 40);
            this.m_buttonCancel.TabIndex = 6;
            this.m_buttonCancel.Click += new System.EventHandler(this.ClickButtonCancel);
            // 
            // m_labelSection
            // 
            this.m_labelSection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelSection.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSection.Location = new System.Drawing.Point(10, 10);
            this.m_labelSection.Name = "m_labelSection";
            this.m_labelSection.Size = new System.Drawing.Size(580, 20);
            this.m_labelSection.TabIndex = 0;
            this.m_labelSection.Text = "XXXXXXXX";
            this.m_labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaption
            // 
            this.m_labelCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelCaption.Location = new System.Drawing.Point(10, 40);
            this.m_labelCaption.Name = "m_labelCaption";
            this.m_labelCaption.Size = new System.Drawing.Size(580, 30);
            this.m_labelCaption.TabIndex = 0;
            this.m_labelCaption.Text = "XXXXXXXX\r\nXXXXXXXX";
            // 
            // m_buttonUpdate
            // 
            this.m_buttonUpdate.Location = new System.Drawing.Point(10, 75);
            this.m_buttonUpdate.Name = "m_buttonUpdate";
            this.m_buttonUpdate.Size = new System.Drawing.Size(100, 40);
            this.m_buttonUpdate.TabIndex = 1;
            this.m_buttonUpdate.Click += new System.EventHandler(this.ClickButtonUpdate);
            // 
            // m_buttonUnitConfirm
            // 
            this.m_buttonUnitConfirm.Location = new System.Drawing.Point(120, 75);
            this.m_buttonUnitConfirm.Name = "m_buttonUnitConfirm";
            this.m_buttonUnitConfirm.Size = new System.Drawing.Size(100, 40);
            this.m_buttonUnitConfirm.TabIndex = 2;
            this.m_buttonUnitConfirm.Click += new System.EventHandler(this.ClickButtonUnitConfirm);
            // 
            // m_labelWaitTime
            // 
            this.m_labelWaitTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelWaitTime.Location = new System.Drawing.Point(300, 95);
            this.m_labelWaitTime.Name = "m_labelWaitTime";
            this.m_labelWaitTime.Size = new System.Drawing.Size(160, 20);
            this.m_labelWaitTime.TabIndex = 0;
            this.m_labelWaitTime.Text = "XXXXXXXXXXXXXXXX";
            this.m_labelWaitTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_numericUpDownWaitTime
            // 
            this.m_numericUpDownWaitTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_numericUpDownWaitTime.Location = new System.Drawing.Point(460, 95);
            this.m_numericUpDownWaitTime.Name = "m_numericUpDownWaitTime";
            this.m_numericUpDownWaitTime.Size = new System.Drawing.Size(90, 19);
            this.m_numericUpDownWaitTime.TabIndex = 3;
            this.m_numericUpDownWaitTime.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingWaitTime);
            this.m_numericUpDownWaitTime.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingWaitTime);
            // 
            // m_labelWaitTimeUnit
            // 
            this.m_labelWaitTimeUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelWaitTimeUnit.Location = new System.Drawing.Point(550, 95);
            this.m_labelWaitTimeUnit.Name = "m_labelWaitTimeUnit";
            this.m_labelWaitTimeUnit.Size = new System.Drawing.Size(45, 20);
            this.m_labelWaitTimeUnit.TabIndex = 0;
            this.m_labelWaitTimeUnit.Text = "XXXX";
            this.m_labelWaitTimeUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelNote
            // 
            this.m_labelNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelNote.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_labelNote.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_labelNote.Location = new System.Drawing.Point(10, 255);
            this.m_labelNote.Name = "m_labelNote";
            this.m_labelNote.Padding = new Padding(7);
            this.m_labelNote.Size = new System.Drawing.Size(580, 125);
            this.m_labelNote.TabIndex = 0;
            this.m_labelNote.Text = "XXXXXXXX\r\nXXXXXXXX\r\nXXXXXXXX\r\nXXXXXXXX";
            // 
            // m_grid
            // 
            this.m_grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grid.ColumnHeadersHeight = 20;
            this.m_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnOrder,
            this.m_columnIPAddress,
            this.m_columnTypeName,
            this.m_columnHostName,
            this.m_columnComment});
            this.m_grid.Location = new System.Drawing.Point(10, 125);
            this.m_grid.MultiSelect = false;
            this.m_grid.Name = "m_grid";
            this.m_grid.ReadOnly = true;
            this.m_grid.RowHeadersVisible = false;
            this.m_grid.RowTemplate.Height = 20;
            this.m_grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_grid.Size = new System.Drawing.Size(580, 120);
            this.m_grid.TabIndex = 4;
            this.m_grid.VirtualMode = true;
            this.m_grid.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGrid);
            this.m_grid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ColumnHeaderMouseClickGrid);
            this.m_grid.SelectionChanged += new System.EventHandler(this.SelectionChangedGrid);
            // 
            // m_columnOrder
            // 
            this.m_columnOrder.Frozen = true;
            this.m_columnOrder.HeaderText = "XX";
            this.m_columnOrder.Name = "m_columnOrder";
            this.m_columnOrder.ReadOnly = true;
            this.m_columnOrder.Visible = false;
            // 
            // m_columnIPAddress
            // 
            this.m_columnIPAddress.Frozen = true;
            this.m_columnIPAddress.HeaderText = "XX";
            this.m_columnIPAddress.Name = "m_columnIPAddress";
            this.m_columnIPAddress.ReadOnly = true;
            this.m_columnIPAddress.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // m_columnHostName
            // 
            this.m_columnHostName.HeaderText = "XX";
            this.m_columnHostName.Name = "m_columnHostName";
            this.m_columnHostName.ReadOnly = true;
            this.m_columnHostName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.m_columnHostName.Width = 183;
            // 
            // m_columnComment
            // 
            this.m_columnComment.FillWeight = 160F;
            this.m_columnComment.HeaderText = "XX";
            this.m_columnComment.Name = "m_columnComment";
            this.m_columnComment.ReadOnly = true;
            this.m_columnComment.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.m_columnComment.Width = 214;
            // 
            // m_columnTypeName
            // 
            this.m_columnTypeName.HeaderText = "XX";
            this.m_columnTypeName.Name = "m_columnTypeName";
            this.m_columnTypeName.ReadOnly = true;
            this.m_columnTypeName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.m_columnTypeName.Width = 80;
            // 
            // m_toolTipWaitTime
            // 
            this.m_toolTipWaitTime.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipWaitTime.IsBalloon = true;
            this.m_toolTipWaitTime.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // UnitSearchControl
            // 
            this.Controls.Add(this.m_panelSeparator);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_labelSection);
            this.Controls.Add(this.m_labelCaption);
            this.Controls.Add(this.m_buttonUpdate);
            this.Controls.Add(this.m_buttonUnitConfirm);
            this.Controls.Add(this.m_labelWaitTime);
            this.Controls.Add(this.m_numericUpDownWaitTime);
            this.Controls.Add(this.m_labelWaitTimeUnit);
            this.Controls.Add(this.m_labelNote);
            this.Controls.Add(this.m_grid);
            this.Name = "UnitSearchControl";
            this.Size = new System.Drawing.Size(600, 450);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel m_panelSeparator;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Label m_labelCaption;
        private System.Windows.Forms.Button m_buttonUpdate;
        private System.Windows.Forms.Button m_buttonUnitConfirm;
        private System.Windows.Forms.Label m_labelWaitTime;
        /// <summary>
        /// Although it is named like an up-down, this is a CustomTextBox. Its Text is parsed as a
        /// ushort by both background work handlers.
        /// </summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox m_numericUpDownWaitTime;
        private System.Windows.Forms.Label m_labelWaitTimeUnit;
        private System.Windows.Forms.Label m_labelNote;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_grid;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_labelSection;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnIPAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnHostName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnComment;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnTypeName;
        /// <summary>
        /// The tooltip text set on the wait-time box is read by CheckWaitTime as the validation
        /// state. HideBalloon also sets its Tag to false.
        /// </summary>
        private System.Windows.Forms.ToolTip m_toolTipWaitTime;

        #endregion

        #region フィールド

        /// <summary>
        /// 作業中のページ結果
        /// </summary>
        private PageResult m_workPageResult;

        /// <summary>
        /// ユニット一覧のテーブル
        /// </summary>
        private DataTable m_table;

        /// <summary>
        /// ユニット一覧のビュー
        /// </summary>
        private DataView m_view;

        /// <summary>
        /// グリッドの補助
        /// </summary>
        private CustomDataGridViewAssist m_gridAssist;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UnitSearchControl()
        {
            this.InitializeComponent();
            this.Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            // Registers OK and Cancel with the base page as its accept and cancel buttons.
            this.AcceptButton = this.m_buttonOK;
            this.CancelButton = this.m_buttonCancel;
            // SelectedData is filled only in CanLeavePageOK, so a page left by Cancel keeps it
            // null.
            this.SelectedData = null;
            // The default wait time must pass the same ItemHelper.CheckNumber rules that the text
            // handlers apply to user input.
            this.m_numericUpDownWaitTime.Text = @"2";
            this.InitializeGrid();
        }

        /// <summary>
        /// グリッドを初期化します。
        /// </summary>
        private void InitializeGrid()
        {
            // CellValueNeededGrid looks up each cell by the column's DataPropertyName, so these
            // names must match the m_table column names added below.
            this.m_columnOrder.DataPropertyName = @"ODR";
            this.m_columnIPAddress.DataPropertyName = @"IP_ADDR";
            this.m_columnHostName.DataPropertyName = @"HST_NM";
            this.m_columnComment.DataPropertyName = @"CMMNT";
            this.m_columnTypeName.DataPropertyName = @"TYPE_NM";
            this.m_table = new DataTable();
            // ODR holds the 1-based fetch order assigned in UpdateList. Its grid column is hidden
            // and serves as the sort key that restores the original order.
            this.m_table.Columns.Add(@"ODR", typeof(ushort));
            this.m_table.Columns.Add(@"IP_ADDR", typeof(IPAddress));
            this.m_table.Columns.Add(@"HST_NM", typeof(string));
            this.m_table.Columns.Add(@"CMMNT", typeof(string));
            this.m_table.Columns.Add(@"TYPE_NM", typeof(string));
            // The grid reads rows through m_view rather than m_table, so grid row indices are view
            // indices and follow any sort applied to the view.
            this.m_view = new DataView(this.m_table);
            this.m_gridAssist = new CustomDataGridViewAssist(this.m_grid, this.m_view);
            this.m_gridAssist.ColumnOrder = this.m_columnOrder;
            this.m_grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.m_grid.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        #endregion

        /// <summary>
        /// リソースを読み込みます。
        /// </summary>
        public override void LoadResource()
        {
            ResourceManager resourceManager = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(resourceManager, this);
        }

        /// <summary>
        /// ページ遷移後に再描画させる為に継承されます。
        /// </summary>
        /// <param name="pageData">情報</param>
        public override void EnterPage(PageData pageData)
        {
            // OK starts enabled only if a row is already selected. SelectionChangedGrid
            // re-evaluates it as the list is reloaded.
            this.m_buttonOK.Enabled = this.CanOK();
            // Every entry to the page re-runs the search with the wait time currently in the box.
            this.UpdateList();
        }

        /// <summary>
        /// ページ遷移可能かを取得します。
        /// </summary>
        /// <param name="pageData">情報</param>
        /// <returns>結果】</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            this.HideBalloon();
            bool result = true;
            // Only an OK result needs the selected row copied out. Cancel leaves with true and
            // does not touch SelectedData.
            if (PageResult.OK == this.m_workPageResult)
            {
                result = this.CanLeavePageOK();
            }
            return result;
        }

        /// <summary>
        /// ページ遷移可能かを取得します。
        /// </summary>
        /// <returns>結果】</returns>
        private bool CanLeavePageOK()
        {
            // This assumes a row is selected; OK is enabled only while CanOK sees one. The grid
            // index maps into m_view because the virtual grid reads through that view.
            DataGridViewRow dataGridViewRow = this.m_grid.SelectedRows[0];
            DataRowView dataRowView = this.m_view[dataGridViewRow.Index];
            DataRow dataRow = dataRowView.Row;

            // The copy keeps the search result's table name and columns, minus the hidden ODR, so
            // consumers see the same shape the business layer returned.
            DataTable dataTable = new DataTable("UNIT_LOOKUP_INFO");
            dataTable.Columns.Add(@"IP_ADDR", typeof(IPAddress));
            dataTable.Columns.Add(@"HST_NM", typeof(string));
            dataTable.Columns.Add(@"CMMNT", typeof(string));
            dataTable.Columns.Add(@"TYPE_NM", typeof(string));
            dataTable.Rows.Add(
                dataRow["IP_ADDR"],
                dataRow["HST_NM"],
                dataRow["CMMNT"],
                dataRow["TYPE_NM"]);

            // A new DataSet replaces any previous selection each time OK is accepted.
            this.SelectedData = new DataSet();
            this.SelectedData.Tables.Add(dataTable);
            
            return true;
        }

        /// <summary>
        /// ページを離れます。このメソッドはCanLeavePageがtrueのときに実行されます。
        /// </summary>
        /// <param name="pageData">情報</param>
        public override void LeavePage(PageData pageData)
        {
            // The button choice becomes visible as PageResult only here, after CanLeavePage has
            // allowed leaving.
            this.PageResult = this.m_workPageResult;
        }

        #region 「OK」ボタン イベント登録

        /// <summary>
        /// 「OK」ボタンが押下された時の処理です。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void ClickButtonOK(object sender, EventArgs e)
        {
            // The pending result is stored before the close event is raised, so CanLeavePage and
            // LeavePage see the choice when they read it.
            this.m_workPageResult = PageResult.OK;
            base.OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// 「キャンセル」ボタンが押下された時の処理です。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void ClickButtonCancel(object sender, EventArgs e)
        {
            this.m_workPageResult = PageResult.Cancel;
            base.OnPageClosed(EventArgs.Empty);
        }

        #endregion

        #region ユニット探索処理

        /// <summary>
        /// 更新ボタン押下時の処理。
        /// </summary>
        private void ClickButtonUpdate(object sender, EventArgs e)
        {
            this.HideBalloon();
            // If the wait time is flagged as invalid, the search does not run. CheckWaitTime has
            // already shown the message and focused the box.
            if (false == this.CheckWaitTime())
            {
                return;
            }
            this.UpdateList();
        }

        /// <summary>
        /// 待ち時間のチェック。
        /// </summary>
        private bool CheckWaitTime()
        {
            bool valid = true;
            // The tooltip text acts as the error flag. TextValidatingWaitTime sets a balloon on
            // invalid input and resets the text to empty on valid input, so any non-empty text
            // means the last validation failed.
            string tips = this.m_toolTipWaitTime.GetToolTip(this.m_numericUpDownWaitTime);
            if (string.Empty != tips)
            {
                MessageHelper.ShowError(this, tips);
                this.m_numericUpDownWaitTime.Focus();
                valid = false;
            }
            return valid;
        }

        /// <summary>
        /// グリッドのCellValueNeededイベント。
        /// </summary>
        private void CellValueNeededGrid(object sender, DataGridViewCellValueEventArgs e)
        {
            // Virtual mode makes the grid ask for each value. The row index goes into m_view, so
            // the sorted view order is what appears on screen.
            DataRowView dataRowView = this.m_view[e.RowIndex];
            DataRow dataRow = dataRowView.Row;
            e.Value = dataRow[this.m_grid.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// グリッドのColumnHeaderMouseClickイベント。
        /// </summary>
        private void ColumnHeaderMouseClickGrid(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewColumn column = this.m_grid.Columns[e.ColumnIndex];
            // Each header click asks the assist to sort ascending by the clicked column and also
            // passes the hidden order column. No direction toggling happens here.
            this.m_gridAssist.Sort(column, null, ListSortDirection.Ascending, this.m_columnOrder);
        }

        /// <summary>
        /// ボタンの使用可能かを取得します。
        /// </summary>
        /// <returns>結果</returns>
        private bool CanOK()
        {
            bool result = false;
            // MultiSelect is off, so the count is 0 or 1.
            if (this.m_grid.SelectedRows.Count > 0)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// グリッドのSelectionChangedイベント。
        /// </summary>
        private void SelectionChangedGrid(object sender, EventArgs e)
        {
            // CanUnitConfirm calls CheckWaitTime, so while the wait time is flagged, a selection
            // change also shows the error message and moves focus to the box.
            this.m_buttonOK.Enabled = this.CanOK();
            this.m_buttonUnitConfirm.Enabled = this.CanUnitConfirm();
        }

        #endregion

        #region ユニットによる確認処理

        /// <summary>
        /// 「ユニットによる確認」ボタンが押下された時の処理です。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void ClickButtonUnitConfirm(object sender, EventArgs e)
        {
            this.HideBalloon();
            // ConfirmUnit re-checks the selection and the wait time before doing any work.
            this.ConfirmUnit();
        }

        #endregion

        #region テキストボックスのイベント

        /// <summary>
        /// 待ち時間のTextChangingイベント。
        /// </summary>
        private void TextChangingWaitTime(object sender, CustomTextBoxTextChangingEventArgs e)
        {
            // Failing input cancels the edit, so the box never shows text that fails this check.
            // The commit-time check below differs only in its second argument.
            bool valid = ItemHelper.CheckNumber(e.NextText, false, 2, 1, 99);
            if (false == valid)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// 待ち時間のTextValidatingイベント。
        /// </summary>
        private void TextValidatingWaitTime(object sender, CustomTextBoxTextValidatingEventArgs e)
        {
            bool valid = ItemHelper.CheckNumber(e.NextText, true, 2, 1, 99);
            if (false == valid)
            {
                // Builds the error set for message 22038 and shows it as a balloon on the
                // wait-time box, titled from the resources.
                using (DataSet messageSet = MessageHelper.MakeErrorSet(22038, 0, new object[0]))
                {
                    string messageTitle = Resources.UnitSearchControl_m_toolTipWaitTime_Title;
                    MessageHelper.SetBalloon(this.m_numericUpDownWaitTime, this.m_toolTipWaitTime, messageSet, messageTitle);
                }
            }
            else
            {
                // Resetting the tooltip text to empty is what lets CheckWaitTime pass again.
                this.m_toolTipWaitTime.SetToolTip(this.m_numericUpDownWaitTime, string.Empty);
            }

            // Non-empty text is normalized by round-tripping through ushort, so "07" becomes "7".
            // Empty text stays empty, and DoWorkUpdateList then uses 1.
            if (string.Empty != e.NextText)
            {
                CustomTextBox textBox = (CustomTextBox)sender;
                textBox.Text = ushort.Parse(e.NextText).ToString();
            }
        }

        #endregion

        /// <summary>
        /// ユニット一覧を取得・表示します。
        /// </summary>
        /// <returns>結果</returns>
        private bool UpdateList()
        {
            bool result = false;
            DataSet messageSet = null;

            // After ShowDialog returns, Result is expected to hold the two-element array that
            // DoWorkUpdateList stored in e.Result: the success flag, then the message set.
            using (ProgressForm progressForm = new ProgressForm())
            {
                progressForm.Text = Resources.BaseForm_Text;
                progressForm.Caption = Messages.UnitSearchControl_Search_Executing;
                progressForm.DoWork += new DoWorkEventHandler(this.DoWorkUpdateList);
                progressForm.ShowDialog(this);

                object[] args = (object[])progressForm.Result;
                result = (bool)args[0];
                messageSet = (DataSet)args[1];
            }
            
            // 成功
            if (result)
            {
                // RowCount drops to 0 before the table is cleared, so the virtual grid keeps no
                // rows that would index past the end of the emptied view.
                this.m_grid.RowCount = 0;
                this.m_table.Rows.Clear();
                // Resets sorting to the hidden order column, ascending, so the new rows appear in
                // the order they were fetched.
                this.m_gridAssist.Sort(this.m_columnOrder, ListSortDirection.Ascending);
                
                // On success the message set carries the result table. The using block disposes
                // that table once its rows are copied.
                using (DataTable table = messageSet.Tables["UNIT_LOOKUP_INFO"])
                {
                    int order = 0;
                    foreach (DataRow dataRow in table.Rows)
                    {
                        // order + 1 numbers the rows 1, 2, 3 and so on; the third row gets ODR 3.
                        // DataTable converts the int to the ushort column type.
                        this.m_table.Rows.Add(
                            order + 1,
                            dataRow["IP_ADDR"],
                            dataRow["HST_NM"],
                            dataRow["CMMNT"],
                            dataRow["TYPE_NM"]);
                        ++order;
                    }
                }
                // Setting RowCount last makes the grid request values only once all new rows are
                // in the view.
                this.m_grid.RowCount = this.m_table.Rows.Count;
            }
            // 失敗
            else
            {
                // On failure the existing list is left untouched, and the message set is shown
                // with this text.
                string errorMessage = Messages.UnitSearchControl_SearchFailed;
                MessageHelper.ShowError(this, messageSet, errorMessage);
            }

            return result;
        }

        /// <summary>
        /// バックグラウンドで行う処理。
        /// </summary>
        private void DoWorkUpdateList(object sender, DoWorkEventArgs e)
        {
            // An empty box falls back to a wait time of 1. The text is read from the control
            // directly inside this handler.
            ushort waitTime = 1;
            if (string.Empty != this.m_numericUpDownWaitTime.Text)
            {
                waitTime = ushort.Parse(this.m_numericUpDownWaitTime.Text);
            }

            DataSet messageSet;
            // The result array keeps the order [success flag, message set], matching the indices
            // UpdateList reads.
            bool result = BLInterface.UnitSearchFormIF.GetData(waitTime, out messageSet);

            e.Result = new object[] { result, messageSet };
        }

        /// <summary>
        /// ユニット確認を実行します。
        /// </summary>
        private void ConfirmUnit()
        {
            if (true == this.CanUnitConfirm())
            {
                this.DoConfirmUnit();
            }
        }

        /// <summary>
        /// ユニット確認が実行可能かを取得します。
        /// </summary>
        /// <returns>結果</returns>
        private bool CanUnitConfirm()
        {
            // Confirmation needs exactly one selected row and a passing wait-time check. The check
            // itself shows an error dialog when it fails.
            bool result = true;

            // 選択行数の判定。
            if (1 != this.m_grid.SelectedRows.Count)
            {
                result = false;
            }
            else if (false == this.CheckWaitTime())
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// ユニット確認を実行します。
        /// </summary>
        private void DoConfirmUnit()
        {
            DataGridViewRow dataGridViewRow = this.m_grid.SelectedRows[0];
            DataRowView dataRowView = this.m_view[dataGridViewRow.Index];
            DataRow dataRow = dataRowView.Row;
            // IP_ADDR is typed as IPAddress in both m_table and the result table, so the cast
            // matches the stored values.
            IPAddress ipAddress = (IPAddress)dataRow["IP_ADDR"];

            using (ProgressForm progressForm = new ProgressForm())
            {
                progressForm.Text = Resources.BaseForm_Text;
                progressForm.Caption = Messages.UnitSearchControl_Confirm_Executing;

                // The address travels in Argument, so the work handler does not touch the grid.
                object[] args = new object[] { ipAddress };
                progressForm.Argument = args;
                progressForm.DoWork += new DoWorkEventHandler(this.DoWorkConfirmUnit);
                progressForm.ShowDialog(this);

                object[] results = (object[])progressForm.Result;
                bool succeeded = (bool)results[0];
                // A successful confirmation shows nothing here; only failures are reported, with
                // no extra text.
                if (false == succeeded)
                {
                    DataSet messageSet = (DataSet)results[1];
                    MessageHelper.ShowError(this, messageSet, string.Empty);
                }
            }
        }

        /// <summary>
        /// バックグラウンドで行う処理。
        /// </summary>
        private void DoWorkConfirmUnit(object sender, DoWorkEventArgs e)
        {
            object[] args = (object[])e.Argument;
            IPAddress ipAddress = (IPAddress)args[0];
            // The wait time is read from the box when the work runs, not passed through the
            // Argument array.
            ushort waitTime = ushort.Parse(this.m_numericUpDownWaitTime.Text);

            DataSet messageSet;
            bool result = BLInterface.UnitSearchFormIF.UnitConfirmation(ipAddress, waitTime, out messageSet);

            e.Result = new object[] { result, messageSet };
        }

        /// <summary>
        /// 選択中のデータを取得・設定します。
        /// </summary>
        public DataSet SelectedData { get; set; }

        /// <summary>
        /// バルーンの表示・非表示を切り替えます。
        /// </summary>
        public override void SwitchShowBalloon()
        {
            MessageHelper.SwitchShowBalloon(this.m_numericUpDownWaitTime, this.m_toolTipWaitTime);
        }

        /// <summary>
        /// バルーンを非表示にします。
        /// </summary>
        public override void HideBalloon()
        {
            // Sets the tooltip's Tag to false before the shared switch routine runs. The leave,
            // update and confirm paths call this first.
            this.m_toolTipWaitTime.Tag = false;
            this.SwitchShowBalloon();
        }
    }
}
