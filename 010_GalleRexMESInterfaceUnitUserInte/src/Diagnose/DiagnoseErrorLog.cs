/*
 * Shows a unit's error log in a virtual-mode grid, with a detail area for the selected entry and
 * export of the listed entries to a CSV file. GetUnitStateErrLog fetches a DataSet through the
 * business-logic interface, and its success callback stores it in m_dataSet and calls SetView,
 * which refills m_tableErrorLogList newest first. The grid reads that table through
 * m_viewLogErrorList in CellValueNeeded. Selecting another row runs SetErrorInfo, which builds up
 * to three detail texts from UNIT_ERROR_DETAIL_INFO and looks up factor and treatment texts by
 * error code. The combo sets how many rows are listed, LogClear deletes the log, and Create File
 * validates a save path in the dialog's FileOk handler before writing HISTORY_TITLE and
 * HISTORY_VALUE tables on a progress form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Main;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// エラーログページ
    /// </summary>
    public partial class DiagnoseErrorLog : DiagnosePage
    {
        /// <summary>デザイナ用インスタンス</summary>
        private IContainer components = null;
        private System.Windows.Forms.Button m_newestStateUpDate;
        private System.Windows.Forms.Button m_logClear;
        /// <summary>
        /// Read-only grid in VirtualMode: it holds no data of its own and asks
        /// CellValueNeededNowErrorListDataGridView for every cell it paints.
        /// </summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_errorLogListDataGridView;
        private System.Windows.Forms.Label m_info3;
        private System.Windows.Forms.Label m_info2;
        private System.Windows.Forms.Label m_info1;
        private System.Windows.Forms.Label m_treatment;
        private System.Windows.Forms.Label m_factor;
        private System.Windows.Forms.Label m_info;
        private System.Windows.Forms.Label m_labelNote;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_errorLogTitle;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox m_infoTextBox1;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox m_infoTextBox2;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox m_infoTextBox3;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox m_factorTextBox;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox m_treatmentTextBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseErrorLogOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseErrorLogOutbreakTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseErrorLogAction;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseErrorLogErrorCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseErrorLogOutline;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox m_comboLogListNum;
        private System.Windows.Forms.Button m_logCreate;
        private System.Windows.Forms.Label m_labelHistoryNo;
        /// <summary> リソースの破棄 </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the controls are released by the base
            // Dispose through the Controls collection.
            if ((disposing) && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the page layout. The grid's CellValueNeeded and CurrentCellChanged handlers, the
        /// three button Click handlers and the combo's SelectionChanging handler wired here are the
        /// page's only entry points besides the overridden page methods.
        /// </summary>
        private void InitializeComponent()
        {
            // コンポーネントの生成
            this.m_newestStateUpDate = new System.Windows.Forms.Button();
            this.m_logClear = new System.Windows.Forms.Button();
            this.m_errorLogListDataGridView = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_info3 = new System.Windows.Forms.Label();
            this.m_info2 = new System.Windows.Forms.Label();
            this.m_info1 = new System.Windows.Forms.Label();
            this.m_treatment = new System.Windows.Forms.Label();
            this.m_factor = new System.Windows.Forms.Label();
            this.m_info = new System.Windows.Forms.Label();
            this.m_labelNote = new System.Windows.Forms.Label();
            this.m_errorLogTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_infoTextBox1 = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_infoTextBox2 = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_infoTextBox3 = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_factorTextBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_treatmentTextBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
            this.m_columnDiagnoseErrorLogOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseErrorLogOutbreakTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseErrorLogAction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseErrorLogErrorCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseErrorLogOutline = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_comboLogListNum = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_logCreate = new System.Windows.Forms.Button();
            this.m_labelHistoryNo = new System.Windows.Forms.Label();
            // データグリッドビューの設定開始
            ((System.ComponentModel.ISupportInitialize)(this.m_errorLogListDataGridView)).BeginInit();
            this.SuspendLayout();

            //m_newestStateUpDate
            this.m_newestStateUpDate.Location = new System.Drawing.Point(15, 75);
            this.m_newestStateUpDate.Name = "m_newestStateUpDate";
            this.m_newestStateUpDate.Size = new System.Drawing.Size(120, 40);
            this.m_newestStateUpDate.TabIndex = 1;
            this.m_newestStateUpDate.Text = "NewestState\r\nUpDate";
            this.m_newestStateUpDate.UseVisualStyleBackColor = true;
            this.m_newestStateUpDate.Click += new System.EventHandler(this.ClickNewestStateUpDate);

            //m_logClear
            this.m_logClear.Location = new System.Drawing.Point(141, 75);
            this.m_logClear.Name = "m_logClear";
            this.m_logClear.Size = new System.Drawing.Size(120, 40);
            this.m_logClear.TabIndex = 2;
            this.m_logClear.Text = "LogClear";
            this.m_logClear.UseVisualStyleBackColor = true;
            this.m_logClear.Click += new System.EventHandler(this.ClickLogClearButton);

            // m_errorLogListDataGridView
            this.m_errorLogListDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_errorLogListDataGridView.ColumnHeadersHeight = 20;
            this.m_errorLogListDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_errorLogListDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[]
				{
                    this.m_columnDiagnoseErrorLogOrder,
					this.m_columnDiagnoseErrorLogOutbreakTime,
					this.m_columnDiagnoseErrorLogAction,
					this.m_columnDiagnoseErrorLogErrorCode,
					this.m_columnDiagnoseErrorLogOutline
				});
            this.m_errorLogListDataGridView.Location = new System.Drawing.Point(15, 123);
            this.m_errorLogListDataGridView.Name = "m_errorLogListDataGridView";
            this.m_errorLogListDataGridView.ReadOnly = true;
            this.m_errorLogListDataGridView.RowHeadersWidth = 65;
            this.m_errorLogListDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_errorLogListDataGridView.RowTemplate.Height = 20;
            this.m_errorLogListDataGridView.Size = new System.Drawing.Size(642, 160);
            this.m_errorLogListDataGridView.TabIndex = 5;
            this.m_errorLogListDataGridView.VirtualMode = true;
            this.m_errorLogListDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededNowErrorListDataGridView);
            this.m_errorLogListDataGridView.CurrentCellChanged += new System.EventHandler(this.m_errorLogListDataGridView_CurrentCellChanged);
            // m_info3
            this.m_info3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_info3.BackColor = System.Drawing.SystemColors.Control;
            this.m_info3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_info3.Location = new System.Drawing.Point(470, 295);
            this.m_info3.Name = "m_info3";
            this.m_info3.Size = new System.Drawing.Size(187, 20);
            this.m_info3.TabIndex = 0;
            this.m_info3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // m_info2
            this.m_info2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_info2.BackColor = System.Drawing.SystemColors.Control;
            this.m_info2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_info2.Location = new System.Drawing.Point(275, 295);
            this.m_info2.Name = "m_info2";
            this.m_info2.Size = new System.Drawing.Size(195, 20);
            this.m_info2.TabIndex = 0;
            this.m_info2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // m_info1
            this.m_info1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_info1.BackColor = System.Drawing.SystemColors.Control;
            this.m_info1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_info1.Location = new System.Drawing.Point(80, 295);
            this.m_info1.Name = "m_info1";
            this.m_info1.Size = new System.Drawing.Size(195, 20);
            this.m_info1.TabIndex = 0;
            this.m_info1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // m_treatment
            this.m_treatment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_treatment.BackColor = System.Drawing.SystemColors.Control;
            this.m_treatment.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_treatment.Location = new System.Drawing.Point(15, 433);
            this.m_treatment.Name = "m_treatment";
            this.m_treatment.Size = new System.Drawing.Size(65, 60);
            this.m_treatment.TabIndex = 0;
            this.m_treatment.Text = "Treatment";
            this.m_treatment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // m_factor
            this.m_factor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_factor.BackColor = System.Drawing.SystemColors.Control;
            this.m_factor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_factor.Location = new System.Drawing.Point(15, 374);
            this.m_factor.Name = "m_factor";
            this.m_factor.Size = new System.Drawing.Size(65, 60);
            this.m_factor.TabIndex = 0;
            this.m_factor.Text = "Factor";
            this.m_factor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // m_info
            this.m_info.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_info.BackColor = System.Drawing.SystemColors.Control;
            this.m_info.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_info.Location = new System.Drawing.Point(15, 295);
            this.m_info.Name = "m_info";
            this.m_info.Size = new System.Drawing.Size(65, 80);
            this.m_info.TabIndex = 0;
            this.m_info.Text = "Info";
            this.m_info.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // m_labelNote
            this.m_labelNote.BackColor = System.Drawing.SystemColors.Control;
            this.m_labelNote.ForeColor = System.Drawing.Color.RoyalBlue;
            this.m_labelNote.Location = new System.Drawing.Point(13, 34);
            this.m_labelNote.Name = "m_labelNote";
            this.m_labelNote.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.m_labelNote.Size = new System.Drawing.Size(642, 38);
            this.m_labelNote.TabIndex = 0;
            // m_errorLogTitle
            this.m_errorLogTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
            this.m_errorLogTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_errorLogTitle.Location = new System.Drawing.Point(13, 16);
            this.m_errorLogTitle.Name = "m_errorLogTitle";
            this.m_errorLogTitle.Size = new System.Drawing.Size(642, 19);
            this.m_errorLogTitle.TabIndex = 9;
            this.m_errorLogTitle.Text = "Error Log";
            this.m_errorLogTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // m_infoTextBox1
            this.m_infoTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_infoTextBox1.BackColor = System.Drawing.SystemColors.Window;
            this.m_infoTextBox1.Location = new System.Drawing.Point(80, 314);
            this.m_infoTextBox1.Multiline = true;
            this.m_infoTextBox1.Name = "m_infoTextBox1";
            this.m_infoTextBox1.ReadOnly = true;
            this.m_infoTextBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_infoTextBox1.Size = new System.Drawing.Size(195, 60);
            this.m_infoTextBox1.TabIndex = 6;
            // m_infoTextBox2
            this.m_infoTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_infoTextBox2.BackColor = System.Drawing.SystemColors.Window;
            this.m_infoTextBox2.Location = new System.Drawing.Point(275, 314);
            this.m_infoTextBox2.Multiline = true;
            this.m_infoTextBox2.Name = "m_infoTextBox2";
            this.m_infoTextBox2.ReadOnly = true;
            this.m_infoTextBox2.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_infoTextBox2.Size = new System.Drawing.Size(195, 60);
            this.m_infoTextBox2.TabIndex = 7;
            // m_infoTextBox3
            this.m_infoTextBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_infoTextBox3.BackColor = System.Drawing.SystemColors.Window;
            this.m_infoTextBox3.Location = new System.Drawing.Point(470, 314);
            this.m_infoTextBox3.Multiline = true;
            this.m_infoTextBox3.Name = "m_infoTextBox3";
            this.m_infoTextBox3.ReadOnly = true;
            this.m_infoTextBox3.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_infoTextBox3.Size = new System.Drawing.Size(185, 61);
            this.m_infoTextBox3.TabIndex = 8;
            // m_factorTextBox
            this.m_factorTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_factorTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.m_factorTextBox.Location = new System.Drawing.Point(80, 374);
            this.m_factorTextBox.Multiline = true;
            this.m_factorTextBox.Name = "m_factorTextBox";
            this.m_factorTextBox.ReadOnly = true;
            this.m_factorTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_factorTextBox.Size = new System.Drawing.Size(575, 60);
            this.m_factorTextBox.TabIndex = 9;
            // m_treatmentTextBox
            this.m_treatmentTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_treatmentTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.m_treatmentTextBox.Location = new System.Drawing.Point(80, 433);
            this.m_treatmentTextBox.Multiline = true;
            this.m_treatmentTextBox.Name = "m_treatmentTextBox";
            this.m_treatmentTextBox.ReadOnly = true;
            this.m_treatmentTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_treatmentTextBox.Size = new System.Drawing.Size(575, 60);
            this.m_treatmentTextBox.TabIndex = 10;
            // m_columnDiagnoseErrorLogOrder
            this.m_columnDiagnoseErrorLogOrder.HeaderText = "Order";
            this.m_columnDiagnoseErrorLogOrder.Name = "m_columnDiagnoseErrorLogOrder";
            this.m_columnDiagnoseErrorLogOrder.ReadOnly = true;
            this.m_columnDiagnoseErrorLogOrder.Visible = false;
            // 
            // m_columnDiagnoseErrorLogOutbreakTime
            // 
            this.m_columnDiagnoseErrorLogOutbreakTime.FillWeight = 140F;
            this.m_columnDiagnoseErrorLogOutbreakTime.HeaderText = "OutbreakTime";
            this.m_columnDiagnoseErrorLogOutbreakTime.Name = "m_columnDiagnoseErrorLogOutbreakTime";
            this.m_columnDiagnoseErrorLogOutbreakTime.ReadOnly = true;
            this.m_columnDiagnoseErrorLogOutbreakTime.Width = 140;
            // 
            // m_columnDiagnoseErrorLogAction
            // 
            this.m_columnDiagnoseErrorLogAction.FillWeight = 65F;
            this.m_columnDiagnoseErrorLogAction.HeaderText = "Action";
            this.m_columnDiagnoseErrorLogAction.Name = "m_columnDiagnoseErrorLogAction";
            this.m_columnDiagnoseErrorLogAction.ReadOnly = true;
            this.m_columnDiagnoseErrorLogAction.Width = 65;
            // 
            // m_columnDiagnoseErrorLogErrorCode
            // 
            this.m_columnDiagnoseErrorLogErrorCode.FillWeight = 80F;
            this.m_columnDiagnoseErrorLogErrorCode.HeaderText = "ErrorCode";
            this.m_columnDiagnoseErrorLogErrorCode.Name = "m_columnDiagnoseErrorLogErrorCode";
            this.m_columnDiagnoseErrorLogErrorCode.ReadOnly = true;
            this.m_columnDiagnoseErrorLogErrorCode.Width = 80;
            // 
            // m_columnDiagnoseErrorLogOutline
            // 
            this.m_columnDiagnoseErrorLogOutline.FillWeight = 273F;
            this.m_columnDiagnoseErrorLogOutline.HeaderText = "Outline";
            this.m_columnDiagnoseErrorLogOutline.Name = "m_columnDiagnoseErrorLogOutline";
            this.m_columnDiagnoseErrorLogOutline.ReadOnly = true;
            this.m_columnDiagnoseErrorLogOutline.Width = 273;
            // 
            // m_comboLogListNum
            // 
            this.m_comboLogListNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboLogListNum.FormattingEnabled = true;
            this.m_comboLogListNum.Location = new System.Drawing.Point(564, 86);
            this.m_comboLogListNum.Name = "m_comboLogListNum";
            this.m_comboLogListNum.Size = new System.Drawing.Size(93, 20);
            this.m_comboLogListNum.TabIndex = 4;
            this.m_comboLogListNum.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingComboListNum);
            // 
            // m_logCreate
            // 
            this.m_logCreate.Location = new System.Drawing.Point(267, 75);
            this.m_logCreate.Name = "m_logCreate";
            this.m_logCreate.Size = new System.Drawing.Size(120, 40);
            this.m_logCreate.TabIndex = 3;
            this.m_logCreate.Text = "Create File";
            this.m_logCreate.UseVisualStyleBackColor = true;
            this.m_logCreate.Click += new System.EventHandler(this.ClickCreateFileButton);
            // 
            // m_labelHistoryNo
            // 
            this.m_labelHistoryNo.AutoSize = true;
            this.m_labelHistoryNo.Location = new System.Drawing.Point(468, 89);
            this.m_labelHistoryNo.Name = "m_labelHistoryNo";
            this.m_labelHistoryNo.Size = new System.Drawing.Size(76, 12);
            this.m_labelHistoryNo.TabIndex = 0;
            this.m_labelHistoryNo.Text = "No. of History";
            // 
            // DiagnoseErrorLog
            // 
            this.Controls.Add(this.m_labelHistoryNo);
            this.Controls.Add(this.m_logCreate);
            this.Controls.Add(this.m_comboLogListNum);
            this.Controls.Add(this.m_treatmentTextBox);
            this.Controls.Add(this.m_factorTextBox);
            this.Controls.Add(this.m_infoTextBox3);
            this.Controls.Add(this.m_infoTextBox2);
            this.Controls.Add(this.m_infoTextBox1);
            this.Controls.Add(this.m_errorLogTitle);
            this.Controls.Add(this.m_labelNote);
            this.Controls.Add(this.m_info3);
            this.Controls.Add(this.m_info2);
            this.Controls.Add(this.m_info1);
            this.Controls.Add(this.m_treatment);
            this.Controls.Add(this.m_factor);
            this.Controls.Add(this.m_info);
            this.Controls.Add(this.m_errorLogListDataGridView);
            this.Controls.Add(this.m_logClear);
			this.Controls.Add(this.m_newestStateUpDate);
			this.Name = "DiagnoseErrorLog";
            this.PageResult = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageResult.None;
            this.Size = new System.Drawing.Size(672, 497);
            // データグリッドビューの設定終了
            ((System.ComponentModel.ISupportInitialize)(this.m_errorLogListDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
    #region イベント

    public partial class DiagnoseErrorLog : DiagnosePage
    {
        /// <summary> ページ初期化 </summary>
        public DiagnoseErrorLog()
        {
            // InitializeComponent must run first, because Initialize sets properties on the
            // columns, the grid and the combo that it creates.
            InitializeComponent();
            Initialize();
        }
        /// <summary> 初期化 </summary>
        private void Initialize()
        {
            // エラーログデータグリッドビューの設定
            // データグリッドビューのヘッダーを折り返さない
            m_errorLogListDataGridView.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            // 行ヘッダーを中央揃えにする
            m_errorLogListDataGridView.RowHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            // 列項目データのプロパティ名設定
            m_columnDiagnoseErrorLogOrder.DataPropertyName = "ODR";
            // These DataPropertyName values are not used for binding, since the grid is in
            // VirtualMode. CellValueNeeded uses them as column names in m_tableErrorLogList, so
            // they must match the columns added below.
            m_columnDiagnoseErrorLogOutbreakTime.DataPropertyName = "DATETIME";
            m_columnDiagnoseErrorLogAction.DataPropertyName = "ACTION";
            m_columnDiagnoseErrorLogErrorCode.DataPropertyName = "ERROR_CODE";
            // The Outline column shows the SUB_CODE value, which SetView fills from
            // DiagnoseCommon.SetInformation.
            m_columnDiagnoseErrorLogOutline.DataPropertyName = "SUB_CODE";

            // Backing table for the grid. ODR holds the 1-based display number, ROW holds a
            // reference to the source row in UNIT_ERROR_INFO (DBNull for placeholder rows), and
            // the four strings hold the formatted cell texts.
            m_tableErrorLogList = new DataTable();
            m_tableErrorLogList.Columns.Add("ODR", typeof(ushort));
            // The ROW reference lets SetErrorInfo and GetFileData reach ERROR_CODE and
            // DETAIL_INFO_ID of the original entry. GetFileData also uses it to tell filled rows
            // from placeholders.
            m_tableErrorLogList.Columns.Add("ROW", typeof(DataRow));
            m_tableErrorLogList.Columns.Add("DATETIME", typeof(string));
            m_tableErrorLogList.Columns.Add("ACTION", typeof(string));
            m_tableErrorLogList.Columns.Add("ERROR_CODE", typeof(string));
            m_tableErrorLogList.Columns.Add("SUB_CODE", typeof(string));
            m_viewLogErrorList = new System.Data.DataView(m_tableErrorLogList);

            // -1 matches no grid row, so the first CurrentCellChanged after start-up always
            // refreshes the detail area.
            m_currentRowIndex = -1;

            // The combo has to be filled before SetErrorLogListNum casts its SelectedValue to int;
            // a null value would fail that cast.
            SetComboListNum(m_comboLogListNum);
            SetErrorLogListNum();
            this.FilePath = string.Empty;
        }
        /// <summary> リソース読み込み </summary>
        public override void LoadResource()
        {
            System.Resources.ResourceManager resources = Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(resources, this);
            // The same resource text is reused as the ODR column title in GetCreateFileTitleData,
            // so the exported header matches the grid's corner cell.
            m_errorLogListDataGridView.TopLeftHeaderCell.Value = Properties.Resources.DiagnoseErrorLog_m_errorLogListDataGridView_TopLeft;
            // Refreshes the detail area after a resource load so the fallback factor and treatment
            // texts are read again from the resources.
            SetErrorInfo();
        }
        /// <summary> 通知時処理(エラーログリストビュー) </summary>
        private void CellValueNeededNowErrorListDataGridView(Object sender, DataGridViewCellValueEventArgs e)
        {
            // The grid's row count is set from the table, not from the view. A row index the view
            // does not reach leaves e.Value unset, and the cell shows empty.
            if (e.RowIndex < m_viewLogErrorList.Count)
            {
                // 対応する行を返す
                DataRowView dataRowView = m_viewLogErrorList[e.RowIndex];
                // 行からデータ配列を返す
                DataRow dataRow = dataRowView.Row;
                // データ配列から対応する列の値を取得
                e.Value = dataRow[m_errorLogListDataGridView.Columns[e.ColumnIndex].DataPropertyName];
            }
        }
        /// <summary> ダイアグリストビュー行ヘッダー設定 </summary>
        private void SetRowHeaderErrorLogList()
        {
            // Copies each row's order number into its row header, because the Order column itself
            // is hidden. Reading Cells[0].Value in VirtualMode goes through CellValueNeeded, so
            // this yields ODR. "{0,4}" right-aligns it to four characters, e.g. 7 becomes "   7".
            for (int i = 0; i < m_errorLogListDataGridView.Rows.Count; i++)
            {
                m_errorLogListDataGridView.Rows[i].HeaderCell.Value = string.Format("{0,4}", m_errorLogListDataGridView.Rows[i].Cells[0].Value);
            }
        }
        // ページエンター時の処理
        public override void EnterPage(PageData pageData)
        {
            // The log is fetched again on each entry to the page, so the list reflects the unit's
            // current state.
            DataToView();
        }
        /// <summary>
        /// ログ一覧項目の生成
        /// </summary>
        private void CreateData()
        {
            // 「すべて」選択時はエラー情報が256件を超える可能性がある
            if (13106 == (int)m_comboLogListNum.SelectedValue)
            {
                // 13106 is the value that SetComboListNum pairs with the "All" resource key. For
                // that choice the row count follows the log but is never below 256: 300 entries
                // give 300 rows, 100 entries give 256. If the table is missing, the count stays at
                // the combo value.
                DataTable errorLogTable = m_dataSet.Tables["UNIT_ERROR_INFO"];
                if (null != errorLogTable)
                {
                    this.m_errorLogMax = errorLogTable.Rows.Count;
                    if (this.m_errorLogMax < 256)
                    {
                        this.m_errorLogMax = 256;
                    }
                }
            }
            // Appends empty rows to m_tableErrorLogList. EraseData clears the table before calling
            // this, so the table ends up with exactly m_errorLogMax rows.
            for (int i = 0; i < this.m_errorLogMax; i++)
            {
                m_tableErrorLogList.Rows.Add();
            }
            // Resizes the virtual grid to the new table size; the grid shows as many rows as the
            // table holds, including placeholders.
            this.SetDataGridViewRowCount(m_errorLogListDataGridView, m_tableErrorLogList);
        }
        /// <summary>
        /// ログ一覧項目の削除
        /// </summary>
        private void EraseData()
        {
            // Clear, then CreateData, then fill: CreateData may change m_errorLogMax when "All" is
            // chosen, so the loop below must read the updated value.
            m_tableErrorLogList.Rows.Clear();
            this.CreateData();
            for (int i = 0; i < this.m_errorLogMax; i++)
            {
                // Each placeholder row keeps its display number, 1 to m_errorLogMax, with no
                // source row and empty texts. The grid therefore shows numbered blank rows where
                // no log entry exists.
                UInt16 Num = (UInt16)(i + 1);
                DataRow row = m_tableErrorLogList.Rows[i];
                row.ItemArray = new object[] {
                    Num, DBNull.Value, string.Empty, string.Empty, string.Empty, string.Empty
                };
            }
        }
        /// <summary> ページ初期化時の処理 </summary>
        private void DataToView()
        {
            // The fetch runs through the asynchronous control loop, and the grid is only refilled
            // in its success callback.
            GetUnitStateErrLog();
        }
        /// <summary> エラー情報エリア削除 </summary>
        private void SetErrorInfo()
        {
            // The factor and treatment boxes are cleared first, so they stay empty when no data,
            // no table or no source row is present.
            this.m_factorTextBox.Text = string.Empty;
            this.m_treatmentTextBox.Text = string.Empty;
            // m_dataSet is null until the first fetch succeeds; LoadResource can reach this method
            // before that happens.
            if (null != m_dataSet)
            {
                DataTable table = m_dataSet.Tables["UNIT_ERROR_INFO"];
                if (null != table)
                {
                    // カレントセルがある場合
                    if (null != m_errorLogListDataGridView.CurrentCell)
                    {
                        // カレントセルの行取得
                        this.m_currentRowIndex = m_errorLogListDataGridView.CurrentCell.RowIndex;
                        // 対応する行を返す
                        DataRowView dataRowView = m_viewLogErrorList[m_currentRowIndex];
                        // 行からデータ配列を返す
                        DataRow dataRow = dataRowView.Row;
                        // Runs for placeholder rows too: a null source row leaves all three info
                        // boxes and labels empty.
                        this.SetDetailError(dataRow);

                        // Field<DataRow> returns null for a DBNull cell, so placeholder rows skip
                        // the factor and treatment lookup.
                        DataRow errorRow = dataRow.Field<DataRow>("ROW");
                        if (null != errorRow)
                        {
                            // 設備復旧の手段　-- エラーログのデータ
                            UInt64 errorCode = errorRow.Field<UInt64>("ERROR_CODE");
                            // Error codes found in ECODE2INFO supply their factor text (Item2) and
                            // treatment text (Item3). Any other code falls back to the generic
                            // ERRINFO_0x0000 resource texts.
                            if (UnitErrorInfo.ECODE2INFO.ContainsKey(errorCode))
                            {
                                Tuple<string, string, string> errorInfo = UnitErrorInfo.ECODE2INFO[errorCode];
                                this.m_factorTextBox.Text = errorInfo.Item2;
                                this.m_treatmentTextBox.Text = errorInfo.Item3;
                            }
                            else
                            {
                                this.m_factorTextBox.Text = Properties.UnitErrors.ERRINFO_0x0000_INFO;
                                this.m_treatmentTextBox.Text = Properties.UnitErrors.ERRINFO_0x0000_PLAN;
                            }

                        }
                    }
                    else
                    {
                        this.m_currentRowIndex = -1;
                    }
                }
            }
        }
        /// <summary> 詳細エラー情報名称取得 </summary>
        private void SetDetailError(DataRow row)
        {
            // One pair of buffers for each display slot 1 to 3: Item1 collects the detail lines
            // and Item2 the slot's title. Only DISP_NO values 1, 2 and 3 have buffers here.
            Dictionary<ushort, Tuple<StringBuilder, StringBuilder>> infoWork = new Dictionary<ushort, Tuple<StringBuilder, StringBuilder>>(){
                { 1, Tuple.Create(new StringBuilder(), new StringBuilder()) }
                ,{ 2, Tuple.Create(new StringBuilder(), new StringBuilder()) }
                ,{ 3, Tuple.Create(new StringBuilder(), new StringBuilder()) }
            };
            // Detail rows for every log entry share one table and are linked to an entry through
            // DETAIL_INFO_ID.
            DataTable blTable = m_dataSet.Tables["UNIT_ERROR_DETAIL_INFO"];
            if (null != blTable)
            {
                DataRow errorRow = row.Field<DataRow>("ROW");
                if (null != errorRow)
                {
                    int detailId = errorRow.Field<int>("DETAIL_INFO_ID");
                    // A SortedList keyed by SUBCATEGORY orders the output by ascending
                    // subcategory, whatever order the rows have in the table. Rows within one
                    // subcategory keep their table order.
                    SortedList<ushort, List<DataRow>> detailErrors = new SortedList<ushort, List<DataRow>>();
                    foreach (DataRow blRow in blTable.Rows)
                    {
                        int detailInfoId = blRow.Field<int>("DETAIL_INFO_ID");
                        if (detailId == detailInfoId)
                        {
                            ushort subCategory = blRow.Field<ushort>("SUBCATEGORY");
                            if (false == detailErrors.ContainsKey(subCategory))
                            {
                                detailErrors.Add(subCategory, new List<DataRow>());
                            }
                            detailErrors[subCategory].Add(blRow);
                        }
                    }
                    foreach (var subCategory in detailErrors)
                    {
                        foreach (var blRow in subCategory.Value)
                        {
                            string name = this.CreateDetailErrorString(blRow);
                            ushort dispNo = blRow.Field<ushort>("DISP_NO");
                            // Rows whose text could not be built return an empty string; they are
                            // skipped, so they add no blank line and cannot set a title.
                            if (string.Empty != name)
                            {
                                StringBuilder appendInfo = infoWork[dispNo].Item1;
                                StringBuilder title = infoWork[dispNo].Item2;
                                // Lines in a slot are separated by newlines. For example, texts
                                // "A" then "B" in slot 2 give "A", newline, "B" in the second box.
                                if (0 < appendInfo.Length)
                                {
                                    appendInfo.Append(System.Environment.NewLine);
                                }
                                appendInfo.Append(name);

                                // The slot title is taken from the first row that contributes text
                                // to that slot; later rows with other categories do not change it.
                                if (0 == title.Length)
                                {
                                    string blTitle = this.GetErrorTitle(blRow);
                                    title.Append(blTitle);
                                }
                            }
                        }
                    }
                }
            }
            {
                // All three slots are written even when nothing matched, so stale texts from the
                // previously selected row are replaced with empty strings.
                var info = infoWork[1];
                m_infoTextBox1.Text = info.Item1.ToString();
                m_info1.Text = info.Item2.ToString();
                info = infoWork[2];
                m_infoTextBox2.Text = info.Item1.ToString();
                m_info2.Text = info.Item2.ToString();
                info = infoWork[3];
                m_infoTextBox3.Text = info.Item1.ToString();
                m_info3.Text = info.Item2.ToString();
            }
        }
        /// <summary> 詳細エラー情報名称取得 </summary>
        private string GetErrorTitle(DataRow blRow)
        {
            // CATEGORY maps to a resource key in m_detailErrorTitle, and the key is resolved to a
            // localized string. An unknown category yields an empty title.
            ushort category = blRow.Field<ushort>("CATEGORY");
            string errorTitle = string.Empty;
            if (UnitErrorInfo.m_detailErrorTitle.ContainsKey(category))
            {
                errorTitle = UnitErrorInfo.m_detailErrorTitle[category];
                errorTitle = Properties.Resources.ResourceManager.GetString(errorTitle);
            }
            return errorTitle;
        }
        /// <summary> 詳細エラー情報文字列取得 </summary>
        private string CreateDetailErrorString(DataRow blRow)
        {
            // Returns an empty string whenever the mapping, parse or lookup fails, which both
            // callers treat as "no text".
            string titleData = string.Empty;
            ushort category = blRow.Field<ushort>("CATEGORY");
            ushort subCategory = blRow.Field<ushort>("SUBCATEGORY");
            string data = blRow.Field<string>("DATA");

            // The (CATEGORY, SUBCATEGORY) pair selects a rule: Item1 is the table kind, Item2 a
            // key into m_enumList, Item3 a resource key for a format string.
            Tuple<UInt16, UInt16> errorDetailDataKey = Tuple.Create(category, subCategory);
            if (UnitErrorInfo.m_errorDetailDataList.ContainsKey(errorDetailDataKey))
            {
                Tuple<UInt16, UInt16, string> keyTable = UnitErrorInfo.m_errorDetailDataList[errorDetailDataKey];
                UInt16 TableKind = keyTable.Item1;
                UInt16 subKey = keyTable.Item2;
                // Kind 0 formats DATA into the localized string: a format of "X={0}" with DATA
                // "12" gives "X=12".
                if (0 == TableKind)
                {
                    string format = keyTable.Item3;
                    string title = Properties.Resources.ResourceManager.GetString(format);
                    titleData = string.Format(title, data);
                }
                else if (1 == TableKind)
                {
                    UInt16 enumData;
                    bool intFlg = UInt16.TryParse(data, out enumData);
                    if ((true == intFlg) && (UnitErrorInfo.m_enumList.ContainsKey(subKey)))
                    {
                        Dictionary<ushort, string> enumList = UnitErrorInfo.m_enumList[subKey];
                        if (enumList.ContainsKey(enumData))
                        {
                            string title = enumList[enumData];
                            titleData = Properties.Resources.ResourceManager.GetString(title);
                        }
                    }
                }
            }
            return titleData;
        }
        /// <summary> 詳細エラー情報更新 </summary>
        private void m_errorLogListDataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            // The detail area is rebuilt only when the row changes, not on every column move
            // within the same row. SetErrorInfo stores the row index this compares against.
            if ((null != m_errorLogListDataGridView.CurrentCell)
                && (m_errorLogListDataGridView.CurrentCell.RowIndex != m_currentRowIndex))
            {
                // 詳細エラー情報の更新
                SetErrorInfo();
            }
        }
        /// <summary>
        /// 表示リスト作成
        /// </summary>
        private void SetView()
        {
            // EraseData resets the table to numbered placeholders first, so rows beyond the
            // available entries stay blank.
            this.EraseData();
            DataTable errorLogTable = m_dataSet.Tables["UNIT_ERROR_INFO"];
            if (null != errorLogTable)
            {
                // Grid row i shows log entry count-1-i, so the newest entry is first. With 5
                // entries, i=0 shows index 4, i=4 shows index 0, and i=5 gives -1 and stops the
                // loop.
                int errorLogRow = errorLogTable.Rows.Count;
                for (int i = 0; i < this.m_errorLogMax; i++)
                {
                    // 新しい
                    int index = errorLogRow - 1 - i;
                    if (0 > index)
                    {
                        break;
                    }
                    DataRow errorLog = errorLogTable.Rows[index];
                    DataRow row = m_tableErrorLogList.Rows[i];
                    UInt16 Num = (UInt16)(i + 1);

                    // An entry without DATETIME leaves its placeholder row as it is: numbered,
                    // blank, and with no source row, so it is also left out of file export.
                    if (false == errorLog.IsNull("DATETIME"))
                    {
                        // Column order here must match the schema built in Initialize: ODR, ROW,
                        // DATETIME, ACTION, ERROR_CODE, SUB_CODE.
                        row.ItemArray = new object[] {
                            Num, errorLog, DiagnoseCommon.SetDateTime(errorLog, "DATETIME"), DiagnoseCommon.MakeAction(errorLog), 
                            DiagnoseCommon.SetErrorCode(errorLog), DiagnoseCommon.SetInformation(errorLog)
                        };
                    }
                }
            }
            // The detail area is rebuilt for whichever row is current, and the row headers are set
            // before the virtual grid is repainted by Invalidate.
            this.SetErrorInfo();
            this.SetRowHeaderErrorLogList();
            this.m_errorLogListDataGridView.Invalidate();
        }
        /// <summary> ログクリア処理 </summary>
        private void ClickLogClearButton(object sender, EventArgs e)
        {
            string message = Properties.Messages.DiagnoseErrorLog_ConfirmClearLogData;
            // Button2 makes Cancel the default, so pressing Enter does not delete the log.
            DialogResult result = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.OK)
            {
                this.ClearLogData();
            }
        }
        /// <summary> NewestStateUpDateボタン押下 </summary>
        private void ClickNewestStateUpDate(Object sender, EventArgs e)
        {
            // The refresh goes through the base page's LoadPageData instead of calling
            // GetUnitStateErrLog directly.
            this.LoadPageData(this);
        }
        /// <summary> エラーログ取得 </summary>
        public void GetUnitStateErrLog()
        {
            AsyncProcessControl control = new AsyncProcessControl();
            control.page = this;
            control.caption = Properties.Messages.DiagnoseErrorLog_GetUnitStateErrLog_Executing;
            control.blIf = this.BLInterfaceCall_GetUnitStateErrLog;
            control.successAfterProcess = this.AsyncSuccessProcess_GetUnitStateErrLog;
            // AsyncProecess is called repeatedly for as long as the control's doNextPrrocess flag
            // is true.
            while (true == control.doNextPrrocess)
            {
                DiagnoseProcess.AsyncProecess(ref control, false);
            }
        }
        /// <summary> BL呼び出し：エラーログ取得 </summary>
        private bool BLInterfaceCall_GetUnitStateErrLog(AsyncProcessControl control, out DataSet ds)
        {
            // The DataSet comes back through the out parameter; the bool tells the asynchronous
            // helper whether the call succeeded.
            return UnitDiagnosisFormIF.GetUnitStateErrLog(this.ConnectionID, out ds);
        }
        /// <summary> エラーログ取得後処理 </summary>
        private void AsyncSuccessProcess_GetUnitStateErrLog(AsyncProcessControl control)
        {
            // The fetched DataSet replaces the previous one before SetView reads its
            // UNIT_ERROR_INFO and detail tables.
            m_dataSet = control.ds;
            SetView();
        }
        /// <summary>
        /// ログデータ削除
        /// </summary>
        /// <returns>処理結果</returns>
        public bool ClearLogData()
        {
            // ログデータ削除
            AsyncProcessControl deleteLogControl = new AsyncProcessControl();
            deleteLogControl.page = this;
            deleteLogControl.caption = Properties.Messages.DiagnoseErrorLog_ClearLogData_Executing;
            // Two controls are prepared: one for the delete call and one that reuses the fetch
            // callbacks. Both are passed to AsyncProecess together.
            deleteLogControl.blIf = this.BLInterfaceCall_DeleteUnitStateLogData;
            deleteLogControl.successAfterProcess = this.AsyncSuccessProcess_DeleteUnitStateLogData;
            // Only the delete step sets a default failure message here.
            deleteLogControl.failedDefaultMessage = Properties.Messages.DiagnoseErrorLog_ClearLogData_Failure;

            // ログデータ更新
            AsyncProcessControl updateLogControl = new AsyncProcessControl();
            updateLogControl.page = this;
            updateLogControl.caption = Properties.Messages.DiagnoseErrorLog_GetUnitStateErrLog_Executing;
            updateLogControl.blIf = this.BLInterfaceCall_GetUnitStateErrLog;
            updateLogControl.successAfterProcess = this.AsyncSuccessProcess_GetUnitStateErrLog;

            bool ret = false;
            // Returns the result of the last AsyncProecess call made in the loop.
            while (true == deleteLogControl.doNextPrrocess)
            {
                ret = DiagnoseProcess.AsyncProecess(ref deleteLogControl, updateLogControl);
            }
            return ret;
        }
        /// <summary> BL呼び出し：ログデータ削除 </summary>
        private bool BLInterfaceCall_DeleteUnitStateLogData(AsyncProcessControl control, out DataSet ds)
        {
            return UnitDiagnosisFormIF.DeleteUnitStateLogData(this.ConnectionID, out ds);
        }
        /// <summary> ログデータ削除後処理 </summary>
        private void AsyncSuccessProcess_DeleteUnitStateLogData(AsyncProcessControl control)
        {
            // After a delete succeeds the grid is reset to numbered placeholders and repainted.
            // SetErrorInfo then runs against the placeholder rows and clears the detail boxes.
            string message = Properties.Messages.DiagnoseErrorLog_ClearLogDataFinish;
            MessageHelper.ShowInformation(this, message);
            this.EraseData();

            this.m_errorLogListDataGridView.Invalidate();
            this.SetErrorInfo();
        }
        /// <summary> エラーログリスト本数の選択リスト作成 </summary>
        /// <param name="combo">コンボボックス</param>
        private void SetComboListNum(ComboBox combo)
        {
            // Each entry is (value, empty string, resource key). 256 lists the newest 256 entries;
            // 13106 is the value CreateData checks for the "All" choice.
            var noOfHistoryTypes = new Tuple<int, string, string>[]{ 
                Tuple.Create(256, string.Empty, "CommonDefine_DiagnoseLogDispNo_256")
                ,Tuple.Create(13106, string.Empty, "CommonDefine_DiagnoseLogDispNo_All")
            };
            ResourceHelper.SetCombo<ComboBox, int>(combo, noOfHistoryTypes);
        }
        /// <summary> エラーログリスト本数の値を取得 </summary>
        private void SetErrorLogListNum()
        {
            // m_errorLogMax starts at the combo value. For "All", CreateData replaces it with the
            // actual entry count, at least 256.
            this.m_errorLogMax = (int)m_comboLogListNum.SelectedValue;
        }
        /// <summary> エラーログリスト本数の変更 </summary>
        /// <param name="sender">コントロール</param>
        void SelectionChangingComboListNum(object sender, EventArgs e)
        {
            // The row count is updated before the reload, because SetView and CreateData size the
            // list from m_errorLogMax.
            SetErrorLogListNum();
            this.LoadPageData(this);
        }
        /// <summary> ファイル作成ボタン押下 </summary>
        private void ClickCreateFileButton(object sender, EventArgs e)
        {
            // FilePath is cleared on each click, so GetCreateFilePath shows the save dialog every
            // time instead of reusing the last path.
            this.FilePath = string.Empty;
            if (true == this.GetCreateFilePath())
            {
                this.DoCreateFile();
            }
        }
        /// <summary>
        /// ファイル作成パスの取得
        /// </summary>
        /// <returns>ダイアログ結果</returns>
        private bool GetCreateFilePath()
        {
            bool result = false;
            if (this.FilePath == string.Empty)
            {
                // When FilePath is empty the path is taken from the dialog; otherwise the existing
                // path is accepted as it is.
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Title = Properties.Resources.DiagnoseErrorLog_LogCreateDialog_Text;
                    dialog.CreatePrompt = false;
                    // The dialog's own overwrite prompt is off, because FileOkCreateFileDialog
                    // asks its own existence question.
                    dialog.OverwritePrompt = false;
                    dialog.Filter = Properties.Resources.CreateFileDialog_CSV_Filter;
                    // FileOk runs before the dialog closes; the handler can set Cancel to keep the
                    // dialog open until the path passes its checks.
                    dialog.FileOk += this.FileOkCreateFileDialog;

                    // ダイアログ初期設定のフォルダ取得
                    if (false == string.IsNullOrEmpty(this.FilePath))
                    {
                        // パスからフォルダ名とファイル名を取得
                        string path = string.Empty;
                        bool getDirFlg = MainCommon.GetDirectoryName(this.FilePath, out path);
                        if (true == getDirFlg)
                        {
                            dialog.InitialDirectory = path;
                        }
                        string fileName = string.Empty;
                        bool getFileFlg = MainCommon.GetFileName(this.FilePath, out fileName);
                        if (true == getFileFlg)
                        {
                            dialog.FileName = fileName;
                        }
                    }
                    DialogResult resultInfo = dialog.ShowDialog(this);
                    if (DialogResult.OK == resultInfo)
                    {
                        // pathが不正な場合
                        try
                        {
                            // The extension is normalized again after the dialog closes, as
                            // FileOkCreateFileDialog did, so the stored path matches the one it
                            // checked. "log.txt" becomes "log.txt.csv"; "LOG.CSV" is kept, because
                            // the comparison ignores case.
                            this.FilePath = dialog.FileName;
                            // 拡張子チェック
                            string ext = Path.GetExtension(this.FilePath);
                            // 一致していない場合
                            if (0 != string.Compare(".csv", ext, true))
                            {
                                this.FilePath += ".csv";
                            }
                            result = true;
                        }
                        catch
                        {
                            // A path that makes the extension handling throw is reported with
                            // message set 20889, and the method returns false.
                            using (DataSet messageSet = MessageHelper.MakeErrorSet(20889, 0))
                            {
                                MessageHelper.ShowError(this, messageSet, string.Empty);
                            }
                        }
                    }
                }
            }
            else
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// ファイル作成ダイアログの確定
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベントデータ</param>
        private void FileOkCreateFileDialog(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool check = false;
            string path = string.Empty;
            // The path is normalized to end in .csv before any check, so the length and character
            // checks see the name that will actually be written.
            SaveFileDialog dialog = sender as SaveFileDialog;
            try
            {
                path = dialog.FileName;
                // 拡張子チェック
                string ext = Path.GetExtension(path);
                // 一致していない場合
                if (0 != string.Compare(".csv", ext, true))
                {
                    path += ".csv";
                }
                // Length is checked before characters. Only the first failing check shows its
                // message (20889 or 20890), and check stays false.
                if (false == MainCommon.CheckPathLength(path))
                {
                    using (DataSet messageSet = MessageHelper.MakeErrorSet(20889, 0))
                    {
                        MessageHelper.ShowError(this, messageSet, string.Empty);
                    }
                }
                else if (false == MainCommon.CheckFilePathChar(path))
                {
                    using (DataSet messageSet = MessageHelper.MakeErrorSet(20890, 0))
                    {
                        MessageHelper.ShowError(this, messageSet, string.Empty);
                    }
                }
                else
                {
                    check = true;
                }
            }
            catch
            {
                using (DataSet messageSet = MessageHelper.MakeErrorSet(20889, 0))
                {
                    MessageHelper.ShowError(this, messageSet, string.Empty);
                }
            }
            // check == falseの場合はダイアログクローズせず、ダイアログを表示しなおす
            if (true == check)
            {
                DataSet ds;
                // 取得したパスにファイルが存在するかチェック
                if (false == ProjectMenuIF.CheckFileExist(path, out ds))
                {
                    string fileName = Path.GetFileName(path);
                    string message = string.Format(Properties.Messages.DiagnoseCommon_ConfirmCreateFile_Exist, fileName);
                    DialogResult result = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                    if (DialogResult.Cancel == result)
                    {
                        check = false;
                    }
                }
            }
            // check == trueの場合はダイアログクローズ
            // check == falseの場合はダイアログをキャンセルして、ダイアログを表示しなおす
            if (false == check)
            {
                // Cancelling the FileOk event leaves the dialog open so the user can choose
                // another name.
                e.Cancel = true;
            }
        }
        /// <summary>
        /// ファイル作成処理
        /// </summary>
        private bool DoCreateFile()
        {
            bool result = false;
            DataSet retSet = null;
            using (ProgressForm progressForm = new ProgressForm())
            {
                progressForm.Text = Properties.Resources.DiagnoseErrorLog_LogCreateDialog_Text;
                progressForm.Caption = Properties.Messages.DiagnoseCommon_CreateFile_Executing;
                // ダイアログクローズ後に予約処理を実行
                progressForm.DoWork += this.DoWorkCreateFile;
                // ShowDialog blocks until the progress form finishes, and the form runs
                // DoWorkCreateFile through its DoWork event.
                progressForm.ShowDialog(this);
                // Result is expected to be the two-element array {bool, DataSet} that
                // DoWorkCreateFile places in e.Result.
                object[] argAry = progressForm.Result as object[];
                result = (bool)argAry[0];
                retSet = (DataSet)argAry[1];
            }
            if (false == result)
            {
                // On failure, the DataSet handed back by CreateDiagnoseFile is passed to
                // MessageHelper.ShowError as the error to display.
                MessageHelper.ShowError(this, retSet, string.Empty);
            }
            return result;
        }
        /// <summary>
        /// ファイル作成処理中の処理
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベントデータ</param>
        private void DoWorkCreateFile(object sender, DoWorkEventArgs e)
        {
            object[] argAry = e.Argument as object[];
            // Builds the export tables from the page's current list, so the file holds what the
            // grid shows under the current row limit.
            DataSet ds = this.GetFileData();
            // Writes to the FilePath chosen by GetCreateFilePath; ds is passed by reference and
            // sent back in e.Result for the error message.
            bool ret = UnitDiagnosisFormIF.CreateDiagnoseFile(this.FilePath, ref ds);
            e.Result = new object[] { ret, ds };
        }
        private DataSet GetFileData()
        {
            DataSet ds = new DataSet();

            // テーブル
            ds.Merge(this.GetCreateFileTitleData());

            // エラーログ情報
            DataTable csvTable = m_tableErrorLogList.Clone();
            // Only rows that have a source row are exported; placeholder rows, including entries
            // without DATETIME, are dropped.
            List<DataRow> rows = m_tableErrorLogList.AsEnumerable().Where(row => row["ROW"] != DBNull.Value).ToList();
            foreach (DataRow row in rows)
            {
                // Clone copies the schema only, so the values, including the ROW reference, are
                // copied row by row through ItemArray.
                csvTable.Rows.Add(row.ItemArray);
            }
            csvTable.TableName = "HISTORY_VALUE";

            // エラー情報詳細項目を追加
            DataTable errorDetailInfo = m_dataSet.Tables["UNIT_ERROR_DETAIL_INFO"];
            // csvテーブルに詳細情報の列を追加
            csvTable.Columns.Add("UI_DETAIL_INFO_1", typeof(string));
            // These five columns carry the same names as the matching columns in HISTORY_TITLE
            // from GetCreateFileTitleData, so title and value columns line up.
            csvTable.Columns.Add("UI_DETAIL_INFO_2", typeof(string));
            csvTable.Columns.Add("UI_DETAIL_INFO_3", typeof(string));
            csvTable.Columns.Add("UI_DETAIL_FACTOR", typeof(string));
            csvTable.Columns.Add("UI_DETAIL_TREATMENT", typeof(string));
            // With no detail table the HISTORY_VALUE table is added with its detail columns left
            // empty.
            if (null == errorDetailInfo)
            {
                // ROW is removed before the table is added, so the exported columns match
                // HISTORY_TITLE exactly.
                csvTable.Columns.Remove("ROW");
                ds.Tables.Add(csvTable);
                return ds;
            }

            // Joins each exported row to its detail rows by DETAIL_INFO_ID and groups them by
            // exported row. Rows with no detail rows form no group, so their five detail columns
            // stay null in the file.
            var detailInfo = from csv in csvTable.AsEnumerable()
                             join errInfo in errorDetailInfo.AsEnumerable()
                             on new { Id = ((DataRow)csv["ROW"])["DETAIL_INFO_ID"] } equals new { Id = errInfo["DETAIL_INFO_ID"] }
                             where csv["ROW"] != DBNull.Value
                             group new { csv, errInfo } by csv;
            foreach (var detailError in detailInfo)
            {
                // オーバー情報、警告情報、通知情報それぞれを区別する
                Dictionary<ushort, StringBuilder> title = new Dictionary<ushort, StringBuilder>(){
                    { 1, new StringBuilder() }
                    ,{ 2, new StringBuilder() }
                    ,{ 3, new StringBuilder() }
                };

                // Uses the same SUBCATEGORY ordering and DISP_NO slots as SetDetailError, so the
                // file lists the detail texts in the same order as the screen. Slot titles are not
                // exported.
                SortedList<ushort, List<DataRow>> detailErrors = new SortedList<ushort, List<DataRow>>();
                foreach (var joinItem in detailError)
                {
                    ushort subCategory = joinItem.errInfo.Field<ushort>("SUBCATEGORY");
                    if (false == detailErrors.ContainsKey(subCategory))
                    {
                        detailErrors.Add(subCategory, new List<DataRow>());
                    }
                    detailErrors[subCategory].Add(joinItem.errInfo);
                }
                foreach (var subCategory in detailErrors)
                {
                    foreach (var errInfo in subCategory.Value)
                    {
                        string name = this.CreateDetailErrorString(errInfo);
                        if (string.Empty != name)
                        {
                            ushort dispNo = errInfo.Field<ushort>("DISP_NO");
                            StringBuilder appendInfo = title[dispNo];
                            if (0 < appendInfo.Length)
                            {
                                appendInfo.Append(System.Environment.NewLine);
                            }
                            appendInfo.Append(name);
                        }
                    }
                }
                // Line breaks become spaces so each record stays on a single CSV line: "A", CRLF,
                // "B" is written as "A B".
                detailError.Key["UI_DETAIL_INFO_1"] = title[1].ToString().Replace("\r\n", " ");
                detailError.Key["UI_DETAIL_INFO_2"] = title[2].ToString().Replace("\r\n", " ");
                detailError.Key["UI_DETAIL_INFO_3"] = title[3].ToString().Replace("\r\n", " ");

                // 設備復旧の手段
                string factor = Properties.UnitErrors.ERRINFO_0x0000_INFO;
                string treatment = Properties.UnitErrors.ERRINFO_0x0000_PLAN;
                // 設備復旧の手段　-- エラーログのデータ
                UInt64 errorCode = detailError.Key.Field<DataRow>("ROW").Field<UInt64>("ERROR_CODE");
                if (UnitErrorInfo.ECODE2INFO.ContainsKey(errorCode))
                {
                    Tuple<string, string, string> errorInfo = UnitErrorInfo.ECODE2INFO[errorCode];
                    factor = errorInfo.Item2;
                    treatment = errorInfo.Item3;
                }
                detailError.Key["UI_DETAIL_FACTOR"] = factor.Replace("\r\n", " ");
                detailError.Key["UI_DETAIL_TREATMENT"] = treatment.Replace("\r\n", " ");
            }
            // The ROW column holds DataRow references that cannot go into the file; it is dropped
            // only after the join has used it.
            csvTable.Columns.Remove("ROW");
            ds.Tables.Add(csvTable);
            return ds;
        }
        /// <summary>
        /// Builds the single header row of the export. Its column names must stay in step with
        /// HISTORY_VALUE as GetFileData produces it once ROW is removed.
        /// </summary>
        public override DataSet GetCreateFileTitleData()
        {
            DataSet ds = new DataSet();
            DataTable table = new DataTable("HISTORY_TITLE");
            table.Columns.Add("ODR", typeof(string));
            table.Columns.Add("DATETIME", typeof(string));
            table.Columns.Add("ACTION", typeof(string));
            table.Columns.Add("ERROR_CODE", typeof(string));
            table.Columns.Add("SUB_CODE", typeof(string));
            table.Columns.Add("UI_DETAIL_INFO_1", typeof(string));
            table.Columns.Add("UI_DETAIL_INFO_2", typeof(string));
            table.Columns.Add("UI_DETAIL_INFO_3", typeof(string));
            table.Columns.Add("UI_DETAIL_FACTOR", typeof(string));
            table.Columns.Add("UI_DETAIL_TREATMENT", typeof(string));
            DataRow row = table.NewRow();
            // Each header text goes through DiagnoseCommon.SetCreateFileTitle, and the texts come
            // from the same resources that label the grid columns and the detail area.
            row["ODR"] = DiagnoseCommon.SetCreateFileTitle(Properties.Resources.DiagnoseErrorLog_m_errorLogListDataGridView_TopLeft);
            row["DATETIME"] = DiagnoseCommon.SetCreateFileTitle(Properties.Resources.DiagnoseErrorLog_m_columnDiagnoseErrorLogOutbreakTime_HeaderText);
            row["ACTION"] = DiagnoseCommon.SetCreateFileTitle(Properties.Resources.DiagnoseErrorLog_m_columnDiagnoseErrorLogAction_HeaderText);
            row["ERROR_CODE"] = DiagnoseCommon.SetCreateFileTitle(Properties.Resources.DiagnoseErrorLog_m_columnDiagnoseErrorLogErrorCode_HeaderText);
            row["SUB_CODE"] = DiagnoseCommon.SetCreateFileTitle(Properties.Resources.DiagnoseErrorLog_m_columnDiagnoseErrorLogOutline_HeaderText);
            row["UI_DETAIL_INFO_1"] = DiagnoseCommon.SetCreateFileTitle(Properties.Resources.DiagnoseCommon_Info_Detail1);
            row["UI_DETAIL_INFO_2"] = DiagnoseCommon.SetCreateFileTitle(Properties.Resources.DiagnoseCommon_Info_Detail2);
            row["UI_DETAIL_INFO_3"] = DiagnoseCommon.SetCreateFileTitle(Properties.Resources.DiagnoseCommon_Info_Detail3);
            row["UI_DETAIL_FACTOR"] = DiagnoseCommon.SetCreateFileTitle(Properties.Resources.DiagnoseErrorLog_m_factor_Text);
            row["UI_DETAIL_TREATMENT"] = DiagnoseCommon.SetCreateFileTitle(Properties.Resources.DiagnoseErrorLog_m_treatment_Text);
            // The table holds exactly one row, the header row of the exported file.
            table.Rows.Add(row);

            ds.Tables.Add(table);
            return ds;
        }
        /// <summary> 表示するエラー情報数 </summary>
        private int m_errorLogMax;

        /// <summary> エラーログリストビューのデータソース </summary>
        private DataTable m_tableErrorLogList;

        /// <summary> エラーログリストビュー </summary>
        private DataView m_viewLogErrorList;

        /// <summary> 前回選択された行インデックス </summary>
        private int m_currentRowIndex;

        /// <summary> 取得したエラー情報 </summary>
        private DataSet m_dataSet;

        /// <summary> エラーログ出力ファイルパス </summary>
        private string FilePath { get; set; }
    }
    #endregion
}
