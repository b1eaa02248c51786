/*
 * Edits a job's main-process error settings: a next-action code for the error case, a notice
 * on/off flag with a two-row grid that maps a notice data source to a destination, and a
 * next-action code for the stop case. EnterPage builds the two grid rows, initialises
 * MainRoutineErrorFormIF for ID, hides the next-action and stop controls when
 * IsCompositionStandard is true, and then DataToView copies the JOBS_FAILED_MAIN and JOB_NTC
 * tables of the fetched DataSet into the controls and the local notice table. The grid runs in
 * virtual mode, so every cell read and write goes through m_viewNotice over m_tableNotice, while
 * CustomDataGridViewAssist drives copy, paste, clear and row deletion through callbacks into this
 * class. ViewToData copies the screen back into the same DataSet and hands it to SetData, and
 * CanLeavePage then either commits after CheckData passes on OK or asks for confirmation and
 * cancels. Handlers raise m_editing, and m_dataHelper is replaced before each load, validation or
 * paste.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using BizInterface = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// 主処理エラー画面
    /// </summary>
    public class JobMainProcessErrorControl : PageControl
    {
        #region Fields ********************************************************************************

        /// <summary>ページ結果</summary>
        private PageResult m_workPageResult = PageResult.None;

        /// <summary>主処理異常データセット</summary>
        private DataSet m_dataSet;

        /// <summary>通知データテーブル</summary>
        private DataTable m_tableNotice;

        /// <summary>通知データビュー</summary>
        private DataView m_viewNotice;

        /// <summary>通知グリッドビューアシスト</summary>
        private CustomDataGridViewAssist m_gridAssistNotice;

        /// <summary>データヘルパー</summary>
        private DataHelper m_dataHelper;

        /// <summary>編集中か</summary>
        private bool m_editing;

        #endregion Fields

        #region プロパティ ********************************************************************************

        /// <summary>
        /// ユニットバンク属性ID取得/設定
        /// </summary>
        public ushort ID
        {
            // Key passed to every MainRoutineErrorFormIF call and formatted into the keys returned
            // by GetErrorFromData, so it has to be set before EnterPage runs.
            get;
            set;
        }

        #endregion プロパティ

        #region コンストラクタ ********************************************************************************

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JobMainProcessErrorControl()
        {
            // InitializeComponent must run first because Initialize configures the grid columns
            // and combo boxes that it creates.
            InitializeComponent();
            Initialize();
            // Assigned only after InitializeComponent, because the buttons do not exist before
            // that call.
            AcceptButton = m_okButton;
            CancelButton = m_cancelButton;
        }
        #endregion コンストラクタ

        #region リソースの破棄 ********************************************************************************

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The DataHelper is recreated on each load, validation and paste, so only the latest
            // instance is still alive to be released here.
            if (disposing && m_dataHelper != null)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }

            // components owns the context menu strip created with it, so disposing the container
            // also releases m_menuNotice.
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }
        #endregion リソースの破棄

        #region Windows フォーム デザイナで生成されたコード ********************************************************************************

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_mainProcessErorrTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_mainProcessErorrOutline = new System.Windows.Forms.Label();
            this.m_nextAction = new System.Windows.Forms.Label();
            this.m_notice = new System.Windows.Forms.Label();
            this.m_okButton = new System.Windows.Forms.Button();
            this.m_cancelButton = new System.Windows.Forms.Button();
            this.m_nextActionComboBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_mainProcessErrorNotice = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
            this.m_gridNotice = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnJobMainProcessErrorNoticePointData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
            this.m_columnJobMainProcessErrorNoticePointDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnJobMainProcessErrorArrow = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxColumn();
            this.m_columnJobMainProcessErrorNoticeDataData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
            this.m_columnJobMainProcessErrorNoticeDataDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_mainProcessStopTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_mainProcessStopOutline = new System.Windows.Forms.Label();
            this.m_stopNextAction = new System.Windows.Forms.Label();
            this.m_stopNextActionComboBox = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
            this.m_menuNotice = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_menuEditNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuCopyNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuPasteNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuClearNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuDeleteNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_panelMainProcessStop = new System.Windows.Forms.Panel();
            this.m_panelMainProcessError_Notice = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridNotice)).BeginInit();
            this.m_menuNotice.SuspendLayout();
            this.m_panelMainProcessStop.SuspendLayout();
            this.m_panelMainProcessError_Notice.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_mainProcessErorrTitle
            // 
            this.m_mainProcessErorrTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_mainProcessErorrTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_mainProcessErorrTitle.Location = new System.Drawing.Point(15, 15);
            this.m_mainProcessErorrTitle.Name = "m_mainProcessErorrTitle";
            this.m_mainProcessErorrTitle.Size = new System.Drawing.Size(770, 19);
            this.m_mainProcessErorrTitle.TabIndex = 0;
            this.m_mainProcessErorrTitle.Text = "MainProcessErorr";
            this.m_mainProcessErorrTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_mainProcessErorrOutline
            // 
            this.m_mainProcessErorrOutline.AutoSize = true;
            this.m_mainProcessErorrOutline.Location = new System.Drawing.Point(15, 45);
            this.m_mainProcessErorrOutline.Name = "m_mainProcessErorrOutline";
            this.m_mainProcessErorrOutline.Size = new System.Drawing.Size(131, 12);
            this.m_mainProcessErorrOutline.TabIndex = 0;
            this.m_mainProcessErorrOutline.Text = "MainProcessErorrOutline";
            // 
            // m_nextAction
            // 
            this.m_nextAction.AutoSize = true;
            this.m_nextAction.Location = new System.Drawing.Point(40, 75);
            this.m_nextAction.Name = "m_nextAction";
            this.m_nextAction.Size = new System.Drawing.Size(62, 12);
            this.m_nextAction.TabIndex = 0;
            this.m_nextAction.Text = "NextAction";
            // 
            // m_notice
            // 
            this.m_notice.AutoSize = true;
            this.m_notice.Location = new System.Drawing.Point(0, 0);
            this.m_notice.Name = "m_notice";
            this.m_notice.Size = new System.Drawing.Size(38, 12);
            this.m_notice.TabIndex = 0;
            this.m_notice.Text = "Notice";
            // 
            // m_okButton
            // 
            this.m_okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_okButton.Location = new System.Drawing.Point(576, 316);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(100, 40);
            this.m_okButton.TabIndex = 4;
            this.m_okButton.Text = "OK";
            this.m_okButton.UseVisualStyleBackColor = true;
            this.m_okButton.Click += new System.EventHandler(this.ClickOKButton);
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cancelButton.Location = new System.Drawing.Point(686, 316);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(100, 40);
            this.m_cancelButton.TabIndex = 5;
            this.m_cancelButton.Text = "Cancel";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            this.m_cancelButton.Click += new System.EventHandler(this.ClickCancelButton);
            // 
            // m_nextActionComboBox
            // 
            this.m_nextActionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_nextActionComboBox.FormattingEnabled = true;
            this.m_nextActionComboBox.Location = new System.Drawing.Point(135, 72);
            this.m_nextActionComboBox.Name = "m_nextActionComboBox";
            this.m_nextActionComboBox.Size = new System.Drawing.Size(200, 20);
            this.m_nextActionComboBox.TabIndex = 1;
            this.m_nextActionComboBox.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingNextActionComboBox);
            // 
            // m_mainProcessErrorNotice
            // 
            this.m_mainProcessErrorNotice.AutoSize = true;
            this.m_mainProcessErrorNotice.Location = new System.Drawing.Point(95, -1);
            this.m_mainProcessErrorNotice.Name = "m_mainProcessErrorNotice";
            this.m_mainProcessErrorNotice.Size = new System.Drawing.Size(147, 16);
            this.m_mainProcessErrorNotice.TabIndex = 1;
            this.m_mainProcessErrorNotice.Text = "MainProcessErrorNotice";
            this.m_mainProcessErrorNotice.UseVisualStyleBackColor = true;
            this.m_mainProcessErrorNotice.CheckedChanged += new System.EventHandler(this.ChangeNoticeCheck);
            // 
            // m_gridNotice
            // 
            this.m_gridNotice.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_gridNotice.ColumnHeadersHeight = 20;
            this.m_gridNotice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_gridNotice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnJobMainProcessErrorNoticePointData,
            this.m_columnJobMainProcessErrorNoticePointDataType,
            this.m_columnJobMainProcessErrorArrow,
            this.m_columnJobMainProcessErrorNoticeDataData,
            this.m_columnJobMainProcessErrorNoticeDataDataType});
            this.m_gridNotice.Enabled = false;
            this.m_gridNotice.HideSelection = true;
            this.m_gridNotice.Location = new System.Drawing.Point(95, 31);
            this.m_gridNotice.Name = "m_gridNotice";
            this.m_gridNotice.RowHeadersWidth = 60;
            this.m_gridNotice.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_gridNotice.RowTemplate.Height = 20;
            this.m_gridNotice.Size = new System.Drawing.Size(640, 62);
            this.m_gridNotice.TabIndex = 2;
            this.m_gridNotice.VirtualMode = true;
            this.m_gridNotice.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGridNotice);
            this.m_gridNotice.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingGridNotice);
            this.m_gridNotice.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGridNotice);
            this.m_gridNotice.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedGridNotice);
            this.m_gridNotice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownGridNotice);
            // 
            // m_columnJobMainProcessErrorNoticePointData
            // 
            this.m_columnJobMainProcessErrorNoticePointData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobMainProcessErrorNoticePointData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.MainRoutineFailedDst;
            this.m_columnJobMainProcessErrorNoticePointData.FillWeight = 110F;
            this.m_columnJobMainProcessErrorNoticePointData.HeaderText = "Data(NoticePoint)";
            this.m_columnJobMainProcessErrorNoticePointData.Name = "m_columnJobMainProcessErrorNoticePointData";
            this.m_columnJobMainProcessErrorNoticePointData.ShowDeviceTag = true;
            this.m_columnJobMainProcessErrorNoticePointData.ShowVariableGlobal = true;
            this.m_columnJobMainProcessErrorNoticePointData.ShowVariableSystem = true;
            // 
            // m_columnJobMainProcessErrorNoticePointDataType
            // 
            this.m_columnJobMainProcessErrorNoticePointDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobMainProcessErrorNoticePointDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnJobMainProcessErrorNoticePointDataType.FillWeight = 70F;
            this.m_columnJobMainProcessErrorNoticePointDataType.HeaderText = "DataType";
            this.m_columnJobMainProcessErrorNoticePointDataType.Name = "m_columnJobMainProcessErrorNoticePointDataType";
            this.m_columnJobMainProcessErrorNoticePointDataType.ReadOnly = true;
            this.m_columnJobMainProcessErrorNoticePointDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobMainProcessErrorNoticePointDataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_columnJobMainProcessErrorArrow
            // 
            this.m_columnJobMainProcessErrorArrow.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobMainProcessErrorArrow.FillWeight = 50F;
            this.m_columnJobMainProcessErrorArrow.HeaderText = "XX";
            this.m_columnJobMainProcessErrorArrow.Name = "m_columnJobMainProcessErrorArrow";
            this.m_columnJobMainProcessErrorArrow.ReadOnly = true;
            // 
            // m_columnJobMainProcessErrorNoticeDataData
            // 
            this.m_columnJobMainProcessErrorNoticeDataData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobMainProcessErrorNoticeDataData.FillWeight = 110F;
            this.m_columnJobMainProcessErrorNoticeDataData.HeaderText = "Data(NoticeData)";
            this.m_columnJobMainProcessErrorNoticeDataData.Name = "m_columnJobMainProcessErrorNoticeDataData";
            this.m_columnJobMainProcessErrorNoticeDataData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobMainProcessErrorNoticeDataData.ShowConstMacro = true;
            this.m_columnJobMainProcessErrorNoticeDataData.ShowDeviceTag = true;
            this.m_columnJobMainProcessErrorNoticeDataData.ShowVariableGlobal = true;
            this.m_columnJobMainProcessErrorNoticeDataData.ShowVariableLocal = true;
            this.m_columnJobMainProcessErrorNoticeDataData.ShowVariableSystem = true;
            this.m_columnJobMainProcessErrorNoticeDataData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_columnJobMainProcessErrorNoticeDataDataType
            // 
            this.m_columnJobMainProcessErrorNoticeDataDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobMainProcessErrorNoticeDataDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnJobMainProcessErrorNoticeDataDataType.FillWeight = 70F;
            this.m_columnJobMainProcessErrorNoticeDataDataType.HeaderText = "DataType";
            this.m_columnJobMainProcessErrorNoticeDataDataType.Name = "m_columnJobMainProcessErrorNoticeDataDataType";
            this.m_columnJobMainProcessErrorNoticeDataDataType.ReadOnly = true;
            this.m_columnJobMainProcessErrorNoticeDataDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobMainProcessErrorNoticeDataDataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_mainProcessStopTitle
            // 
            this.m_mainProcessStopTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_mainProcessStopTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_mainProcessStopTitle.Location = new System.Drawing.Point(0, 0);
            this.m_mainProcessStopTitle.Name = "m_mainProcessStopTitle";
            this.m_mainProcessStopTitle.Size = new System.Drawing.Size(770, 19);
            this.m_mainProcessStopTitle.TabIndex = 0;
            this.m_mainProcessStopTitle.Text = "MainProcessStop";
            this.m_mainProcessStopTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_mainProcessStopOutline
            // 
            this.m_mainProcessStopOutline.AutoSize = true;
            this.m_mainProcessStopOutline.Location = new System.Drawing.Point(0, 30);
            this.m_mainProcessStopOutline.Name = "m_mainProcessStopOutline";
            this.m_mainProcessStopOutline.Size = new System.Drawing.Size(129, 12);
            this.m_mainProcessStopOutline.TabIndex = 0;
            this.m_mainProcessStopOutline.Text = "MainProcessStopOutline";
            // 
            // m_stopNextAction
            // 
            this.m_stopNextAction.AutoSize = true;
            this.m_stopNextAction.Location = new System.Drawing.Point(25, 60);
            this.m_stopNextAction.Name = "m_stopNextAction";
            this.m_stopNextAction.Size = new System.Drawing.Size(62, 12);
            this.m_stopNextAction.TabIndex = 0;
            this.m_stopNextAction.Text = "NextAction";
            // 
            // m_stopNextActionComboBox
            // 
            this.m_stopNextActionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_stopNextActionComboBox.FormattingEnabled = true;
            this.m_stopNextActionComboBox.Location = new System.Drawing.Point(120, 57);
            this.m_stopNextActionComboBox.Name = "m_stopNextActionComboBox";
            this.m_stopNextActionComboBox.Size = new System.Drawing.Size(200, 20);
            this.m_stopNextActionComboBox.TabIndex = 1;
            this.m_stopNextActionComboBox.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingStopNextActionComboBox);
            // 
            // m_menuNotice
            // 
            this.m_menuNotice.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuEditNotice,
            this.m_menuCopyNotice,
            this.m_menuPasteNotice,
            this.m_menuClearNotice,
            this.m_menuDeleteNotice});
            this.m_menuNotice.Name = "m_menuNotice";
            this.m_menuNotice.Size = new System.Drawing.Size(69, 114);
            this.m_menuNotice.Opening += new System.ComponentModel.CancelEventHandler(this.OpeningMenuNotice);
            // 
            // m_menuEditNotice
            // 
            this.m_menuEditNotice.Name = "m_menuEditNotice";
            this.m_menuEditNotice.Size = new System.Drawing.Size(68, 22);
            this.m_menuEditNotice.Click += new System.EventHandler(this.ClickMenuEditNotice);
            // 
            // m_menuCopyNotice
            // 
            this.m_menuCopyNotice.Name = "m_menuCopyNotice";
            this.m_menuCopyNotice.Size = new System.Drawing.Size(68, 22);
            this.m_menuCopyNotice.Click += new System.EventHandler(this.ClickMenuCopyNotice);
            // 
            // m_menuPasteNotice
            // 
            this.m_menuPasteNotice.Name = "m_menuPasteNotice";
            this.m_menuPasteNotice.Size = new System.Drawing.Size(68, 22);
            this.m_menuPasteNotice.Click += new System.EventHandler(this.ClickMenuPasteNotice);
            // 
            // m_menuClearNotice
            // 
            this.m_menuClearNotice.Name = "m_menuClearNotice";
            this.m_menuClearNotice.Size = new System.Drawing.Size(68, 22);
            this.m_menuClearNotice.Click += new System.EventHandler(this.ClickMenuClearNotice);
            // 
            // m_menuDeleteNotice
            // 
            this.m_menuDeleteNotice.Name = "m_menuDeleteNotice";
            this.m_menuDeleteNotice.Size = new System.Drawing.Size(68, 22);
            this.m_menuDeleteNotice.Click += new System.EventHandler(this.ClickMenuDeleteNotice);
            // 
            // m_panelMainProcessStop
            // 
            this.m_panelMainProcessStop.Controls.Add(this.m_mainProcessStopTitle);
            this.m_panelMainProcessStop.Controls.Add(this.m_mainProcessStopOutline);
            this.m_panelMainProcessStop.Controls.Add(this.m_stopNextActionComboBox);
            this.m_panelMainProcessStop.Controls.Add(this.m_stopNextAction);
            this.m_panelMainProcessStop.Location = new System.Drawing.Point(15, 220);
            this.m_panelMainProcessStop.Name = "m_panelMainProcessStop";
            this.m_panelMainProcessStop.Size = new System.Drawing.Size(782, 90);
            this.m_panelMainProcessStop.TabIndex = 3;
            // 
            // m_panelMainProcessError_Notice
            // 
            this.m_panelMainProcessError_Notice.Controls.Add(this.m_mainProcessErrorNotice);
            this.m_panelMainProcessError_Notice.Controls.Add(this.m_notice);
            this.m_panelMainProcessError_Notice.Controls.Add(this.m_gridNotice);
            this.m_panelMainProcessError_Notice.Location = new System.Drawing.Point(40, 108);
            this.m_panelMainProcessError_Notice.Name = "m_panelMainProcessError_Notice";
            this.m_panelMainProcessError_Notice.Size = new System.Drawing.Size(755, 94);
            this.m_panelMainProcessError_Notice.TabIndex = 2;
            // 
            // JobMainProcessErrorControl
            // 
            this.Controls.Add(this.m_panelMainProcessError_Notice);
            this.Controls.Add(this.m_panelMainProcessStop);
            this.Controls.Add(this.m_nextActionComboBox);
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_nextAction);
            this.Controls.Add(this.m_mainProcessErorrOutline);
            this.Controls.Add(this.m_mainProcessErorrTitle);
            this.Name = "JobMainProcessErrorControl";
            this.Size = new System.Drawing.Size(800, 370);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridNotice)).EndInit();
            this.m_menuNotice.ResumeLayout(false);
            this.m_panelMainProcessStop.ResumeLayout(false);
            this.m_panelMainProcessStop.PerformLayout();
            this.m_panelMainProcessError_Notice.ResumeLayout(false);
            this.m_panelMainProcessError_Notice.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Windows フォーム デザイナで生成されたコード

        #region 実装(PageControl) ********************************************************************************

        /// <summary>
        /// 各ページの初期化処理を行います。
        /// </summary>
        private void Initialize()
        {
            // JOBCOMBOBOX 0 - "Next"処理動作指定(主処理エラー)
            JobCommon.SetComboNextActionMain(m_nextActionComboBox);
            // JOBCOMBOBOX 1 - "Next処理動作指定(主処理停止)"
            JobCommon.SetComboStopNextActionMain(m_stopNextActionComboBox);

            // 通知リスト
            m_gridNotice.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            // Each DataPropertyName below must match a column name of m_tableNotice, because
            // CellValueNeededGridNotice and CellValuePushedGridNotice use the grid column's
            // DataPropertyName as the key into the DataRow.
            m_gridNotice.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            m_columnJobMainProcessErrorNoticePointData.DataPropertyName = "UI_DST_DATA";
            m_columnJobMainProcessErrorNoticePointDataType.DataPropertyName = "UI_DST_DATA_TYPE";
            m_columnJobMainProcessErrorArrow.DataPropertyName = "ARROW";
            m_columnJobMainProcessErrorNoticeDataData.DataPropertyName = "UI_SRC_DATA";
            m_columnJobMainProcessErrorNoticeDataDataType.DataPropertyName = "UI_SRC_DATA_TYPE";
            // Five columns in grid order: destination Data and its display type, a fixed arrow
            // text, then source Data and its display type; the two type columns hold ushort codes
            // shown through the read-only combo columns.
            m_tableNotice = new DataTable();
            m_tableNotice.Columns.Add("UI_DST_DATA", typeof(Data.Data));
            m_tableNotice.Columns.Add("UI_DST_DATA_TYPE", typeof(ushort));
            m_tableNotice.Columns.Add("ARROW", typeof(string));
            m_tableNotice.Columns.Add("UI_SRC_DATA", typeof(Data.Data));
            m_tableNotice.Columns.Add("UI_SRC_DATA_TYPE", typeof(ushort));
            // The grid is in virtual mode and has no DataSource, so this view is the only path
            // between grid row indexes and table rows.
            m_viewNotice = new DataView(m_tableNotice);
            m_gridAssistNotice = new CustomDataGridViewAssist(m_gridNotice, m_viewNotice);
            // The assist calls back into this class for row swaps, pasted cells, cleared cells and
            // cleared rows, so those callbacks decide which columns are writable and how values
            // are converted.
            m_gridAssistNotice.SwapRow = SwapRow;
            m_gridAssistNotice.PasteCell = PasteCellNotice;
            m_gridAssistNotice.ClearCell = ClearCellNotice;
            m_gridAssistNotice.ClearRow = ClearRowNotice;
            // Fills both read-only type columns with the same list of type codes, so the ushort
            // values written by DataToView and SetCellNotice display as names.
            JobCommon.SetComboDataType(m_columnJobMainProcessErrorNoticePointDataType);
            JobCommon.SetComboDataType(m_columnJobMainProcessErrorNoticeDataDataType);
            
            // 画面のコンポーネントと取得・設定するデータ名を定義する
            m_control = new List<ControlField>() {
                new ControlField("FLD_MN_BHVR_CD", m_nextActionComboBox),               // 主処理エラー_動作コード,
                new ControlField("FLD_MN_NTC_FG", m_mainProcessErrorNotice),            // 主処理エラー_通知有無フラグ
                new ControlField("CNCL_MN_BHVR_CD", m_stopNextActionComboBox),          // 主処理停止_動作コード
                new ControlField("", m_gridNotice)                                      // 通知リスト
            };
        }

        /// <summary>
        /// 各ページのリソースを読み込みます。
        /// </summary>
        public override void LoadResource()
        {
            // Applies localized texts to the control and, in a separate call, to the context menu
            // items, which are not children of the control.
            System.Resources.ResourceManager resources = Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(resources, this);
            ResourceHelper.LoadResource(resources, this, m_menuNotice);
            // Set here rather than in the designer so that the top-left header text comes from the
            // resources.
            m_gridNotice.TopLeftHeaderCell.Value = Properties.Resources.JobMainProcessErrorControl_m_gridNotice_TopLeft;
        }
        #endregion 実装(PageControl)

        #region 実装(Control) ********************************************************************************

        /// <summary>
        /// ページが開かれる直前に発生します。
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void EnterPage(PageData pageData)
        {
            // データの作成
            // データテーブルをクリアする
            m_tableNotice.Rows.Clear();
            // The table is emptied first, so repeated EnterPage calls on the same control always
            // end up with exactly two rows instead of adding two more each time.
            CreateData();

            // データの初期化、取得
            DataSet dataSet;
            // The returned DataSet is not read here; the data shown comes from the GetData call
            // inside DataToView.
            BizInterface.MainRoutineErrorFormIF.Init(ID, out dataSet);

            // Runs before DataToView so that the layout is settled before values are loaded.
            ComponentRelayout();

            // m_editing is cleared after DataToView because loading values can fire CheckedChanged
            // on the notice check box, which sets m_editing to true.
            DataToView();

            // 更新があった際にTrueにしてください
            m_editing = false;
        }

        /// <summary>
        /// データ作製
        /// </summary>
        private void CreateData()
        {
            // 通知
            for (int i = 0; i < 2; i++)
            {
                // Adds a row with no values, so every column starts as DBNull; EraseData later
                // gives each row real defaults.
                m_tableNotice.Rows.Add(new object[] {
                });
            }
            // In virtual mode the grid row count has to be kept in step with the table by hand;
            // here it becomes 2.
            m_gridNotice.RowCount = m_tableNotice.Rows.Count;
        }

        /// <summary>
        /// データを初期化
        /// </summary>
        private void EraseData()
        {
            // 通知
            for (int i = 0; i < 2; i++)
            {
                // Assumes CreateData has already produced two rows; both rows are reset to empty
                // Data, type 0 and the arrow text before the JOB_NTC rows are laid over them.
                DataRow row = m_tableNotice.Rows[i];
                row.ItemArray = new object[] {
                    Data.Data.Empty,
                    0,
                    Resources.CommonDefine_Arrow_Left,
                    Data.Data.Empty,
                    0,
                };
            }
        }

        /// <summary>
        /// When IsCompositionStandard(ID) returns true, the error next-action row and the whole
        /// stop panel are hidden, and the notice panel moves up from y=108 to y=75 to fill the gap
        /// left by the next-action row at y=72 to 75. Nothing here shows those controls again when
        /// it returns false.
        /// </summary>
        private void ComponentRelayout()
        {
            // 主処理異常画面構成規格機種判定処理
            Boolean special = BizInterface.MainRoutineErrorFormIF.IsCompositionStandard(ID);

            // TRUEの場合はNextAction,Nextの入力を不可能にする
            if (special)
            {
                // Only the controls are hidden; ViewToData still writes both combo boxes'
                // SelectedValue back into the row.
                m_nextAction.Visible = false;
                m_nextActionComboBox.Visible = false;

                m_panelMainProcessError_Notice.Location = new System.Drawing.Point(40, 75);
                // 項目ヘッダ部分
                m_panelMainProcessStop.Visible = false;
            }
        }

        /// <summary>
        /// データを画面へ反映
        /// </summary>
        private void DataToView()
        {
            // データヘルパー
            if (m_dataHelper != null)
            {
                // Releases the previous helper before creating the one used to build Data objects
                // for this load.
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            m_dataHelper = new DataHelper();

            // 取得
            BizInterface.MainRoutineErrorFormIF.GetData(ID, out m_dataSet);

            // 主処理異常データ
            DataTable table = m_dataSet.Tables["JOBS_FAILED_MAIN"];
            // Exactly one JOBS_FAILED_MAIN row is expected; if the table is missing or holds
            // another count, the header controls keep their current values.
            if (table != null && table.Rows.Count == 1)
            {
                DataRow row = table.Rows[0];
                m_nextActionComboBox.SelectedValue = row["FLD_MN_BHVR_CD"];                  // 主処理エラー_動作コード
                // The flag is read as a ushort, where 1 means notice on and any other value means
                // off; setting Checked can fire ChangeNoticeCheck.
                if (((ushort)row["FLD_MN_NTC_FG"]) == 1)                                     // 主処理エラー_通知文出力有無フラグ
                {
                    m_mainProcessErrorNotice.Checked = true;
                }
                else
                {
                    m_mainProcessErrorNotice.Checked = false;
                }
                m_stopNextActionComboBox.SelectedValue = row["CNCL_MN_BHVR_CD"];             // 主処理停止_動作コード
            }

            // データ初期化
            EraseData();

            // 画面表示
            // 通知
            table = m_dataSet.Tables["JOB_NTC"];
            if (table != null)
            {
                foreach (DataRow row in table.Rows)
                {
                    // NTC_ID is 1-based, so NTC_ID 1 fills grid row 0 and NTC_ID 2 fills grid row
                    // 1; only those two values have a row in m_tableNotice.
                    int index = (ushort)row["NTC_ID"] - 1; // 1Origin
                    DataRow rowNotice = m_tableNotice.Rows[index];
                    ushort dstClass = (ushort)row["DST_CLS_CD"];
                    ushort dstTag = (ushort)row["DST_DT_TG_ID"];
                    ushort dstId = (ushort)row["DST_DT_ID"];
                    // The destination is built with data type 0 and no constant text, while the
                    // source below also carries SRC_DT_TYP_CD and SRC_CNST, because only the
                    // source column allows constants.
                    Data.Data uiDstData = m_dataHelper.MakeData(dstClass, dstTag, dstId, 0, string.Empty);
                    ushort uiDstType = m_dataHelper.GetDisplayDataType(uiDstData, 0);
                    ushort srcClass = (ushort)row["SRC_CLS_CD"];
                    ushort srcTag = (ushort)row["SRC_DT_TG_ID"];
                    ushort srcId = (ushort)row["SRC_DT_ID"];
                    string cnst = (string)row["SRC_CNST"];
                    ushort dType = (ushort)row["SRC_DT_TYP_CD"];
                    Data.Data uiSrcData = m_dataHelper.MakeData(srcClass, srcTag, srcId, dType, cnst);
                    ushort uiSrcType = m_dataHelper.GetDisplayDataType(uiSrcData, 0);
                    // Replaces the whole row at once; a notice absent from JOB_NTC keeps the empty
                    // values set by EraseData.
                    rowNotice.ItemArray = new object[] {
                        uiDstData,
                        uiDstType,
                        Resources.CommonDefine_Arrow_Left,
                        uiSrcData,
                        uiSrcType,
                    };
                }
            }
            // Rows are renumbered and the grid repainted, since virtual mode only fetches values
            // again when cells are invalidated.
            SetRowHeaderNoticeList();
            m_gridNotice.Invalidate();

            // The grid's enabled state follows the check box set above, whether or not a
            // CheckedChanged event fired.
            ChageGridEnable();
        }

        /// <summary>
        /// 画面からデータ反映
        /// </summary>
        private void ViewToData()
        {
            // 主処理異常データ
            DataTable table = m_dataSet.Tables["JOBS_FAILED_MAIN"];
            // Mirrors DataToView: the header values are written only when exactly one
            // JOBS_FAILED_MAIN row exists.
            if (table != null && table.Rows.Count == 1)
            {
                DataRow row = table.Rows[0];
                row["FLD_MN_BHVR_CD"] = m_nextActionComboBox.SelectedValue;                 // 主処理エラー_動作コード
                if (m_mainProcessErrorNotice.Checked)                                       // 主処理エラー_通知文出力有無フラグ
                {
                    // 0x01 and 0x00 are the same on/off values that DataToView reads back with the
                    // == 1 test.
                    row["FLD_MN_NTC_FG"] = 0x01;
                }
                else
                {
                    row["FLD_MN_NTC_FG"] = 0x00;
                }
                row["CNCL_MN_BHVR_CD"] = m_stopNextActionComboBox.SelectedValue;            // 主処理停止_動作コード
            }

            // 通知
            table = m_dataSet.Tables["JOB_NTC"];
            foreach (DataRow row in table.Rows)
            {
                // Each JOB_NTC row pulls from the grid row at NTC_ID - 1, the same 1-based mapping
                // DataToView uses; grid rows with no matching JOB_NTC row are not written
                // anywhere.
                DataRow rowNotice = m_tableNotice.Rows[(ushort)row["NTC_ID"] - 1]; // 1Origin
                Data.Data uiDstData = (Data.Data)rowNotice["UI_DST_DATA"];
                row["DST_CLS_CD"] = uiDstData.Category;
                row["DST_DT_TG_ID"] = uiDstData.Tag;
                row["DST_DT_ID"] = uiDstData.ID;
                Data.Data uiSrcData = (Data.Data)rowNotice["UI_SRC_DATA"];
                row["SRC_CLS_CD"] = uiSrcData.Category;
                row["SRC_DT_TG_ID"] = uiSrcData.Tag;
                row["SRC_DT_ID"] = uiSrcData.ID;
                row["SRC_CNST"] = uiSrcData.Value;
                // The source data type code is derived from the Data object through
                // DataHelper.GetConstDataType, not read from the UI_SRC_DATA_TYPE display column.
                row["SRC_DT_TYP_CD"] = DataHelper.GetConstDataType(uiSrcData, 0);
            }

            // データ反映
            BizInterface.MainRoutineErrorFormIF.SetData(ID, m_dataSet);
        }

        /// <summary>
        /// ページから離れる前に発生します。
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        /// <returns>ページを離れるか否か</returns>
        /// <remarks>
        /// trueを返した場合、ページが離れます。
        /// falseを返した場合、ページは離れる前の状態に戻ります。
        /// </remarks>
        public override bool CanLeavePage(PageData pageData)
        {
            // ViewToData runs before either branch, so SetData has received the screen contents
            // even when the user then cancels.
            bool result = true;

            ViewToData();
            // Only an explicit OK validates and commits; Cancel and PageResult.None both take the
            // cancel path.
            if (PageResult.OK == m_workPageResult)
            {
                result = CheckData();
                if (result)
                {
                    // データの保存
                    BizInterface.MainRoutineErrorFormIF.Commit(ID, m_dataSet);
                }
            }
            else
            {
                // Cancel
                bool editing = IsEditing();
                // Without pending edits the cancel goes ahead with no prompt; with edits, the
                // dialog defaults to its second button, Cancel, so only an explicit OK discards
                // the changes.
                if (editing)
                {
                    string message = Messages.JobMainProcessErrorControl_ConfirmCancel;
                    DialogResult dResult = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                    if (DialogResult.OK != dResult)
                    {
                        result = false;
                    }
                }
                if (result)
                {
                    BizInterface.MainRoutineErrorFormIF.Cancel();
                }
            }

            // When the page stays open, the stored result is reset to None so that LeavePage does
            // not later report a stale OK or Cancel.
            if (!result)
            {
                m_workPageResult = PageResult.None;
            }
            return result;
        }

        /// <summary>
        /// エラー情報取得
        /// </summary>
        /// <returns>エラー情報</returns>
        public override List<FormKeys> GetErrorFromData()
        {
            // Each key is the hex code, an underscore and ID; alignment 0 adds no padding, so with
            // ID 3 the keys are "160_3" and "100_3".
            return new List<FormKeys>(){ 
                // 主処理作業異常(0x160h)
                new FormKeys(string.Format("{0,0:X}_{1}", 0x160, ID)),
                // 通知文(0x100h)
                new FormKeys(string.Format("{0,0:X}_{1}", 0x100, ID))
            };
        }

        /// <summary>ページが強制的に閉じられる前に発生します。</summary>
        public override void FlushData()
        {
            // データの更新
            ViewToData();
        }

        /// <summary>データ再読み込み</summary>
        public override void LoadData()
        {
            // データの再読み込み
            DataToView();
        }

        /// <summary>
        /// データチェック
        /// </summary>
        /// <returns>妥当の時true</returns>
        private bool CheckData()
        {
            // The three checks run in order, and the first one that fails stops the rest, so only
            // one error is shown at a time.
            bool result = true;

            DataSet dataSet;
            // Each check returns its error details through dataSet, which is passed to the message
            // and then to SetFocus.
            if (!BizInterface.MainRoutineErrorFormIF.CheckMainRoutineNotice(ID, out dataSet))
            {
                // メッセージ_通知文１が設定されていません
                MessageHelper.ShowError(this, dataSet, 0, Messages.DefaultToolErrorMsg_0049);
                result = false;
            }
            else if (!BizInterface.MainRoutineErrorFormIF.CheckValidTriggerBuffering(ID, out dataSet))
            {
                // トリガーバッファリング機能が有効になっていません。
                MessageHelper.ShowError(this, dataSet, Messages.DefaultToolErrorMsg_0040);
                result = false;
            }
            else if (!BizInterface.MainRoutineErrorFormIF.CheckTriggerAccessTypeCode(ID, out dataSet))
            {
                MessageHelper.ShowError(this, dataSet, 0, Messages.DefaultToolErrorMsg_0077);
                result = false;
            }

            // 誤った設定のフォーカスセット
            if (!result)
            {
                // dataSet holds the error details from whichever check failed, so focus goes to
                // the setting that check reported.
                SetFocus(dataSet);
            }

            return result;
        }

        /// <summary>
        /// ページを離れた後に発生します。
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void LeavePage(PageData pageData)
        {
            // Publishes the result chosen by the OK or Cancel button, or None if CanLeavePage
            // refused to leave.
            PageResult = m_workPageResult;
        }

        /// <summary>編集中か取得</summary>
        /// <returns>編集中の時true</returns>
        public override bool IsEditing()
        {
            // The non-short-circuit | always asks MainRoutineErrorFormIF whether its transaction
            // data changed, even when m_editing is already true.
            return m_editing | BizInterface.MainRoutineErrorFormIF.IsUpdatedTransactionData();
        }
        #endregion 実装(Control)

        #region ハンドラ ********************************************************************************

        /// <summary>
        /// OKボタン Click Event
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント変数</param>
        private void ClickOKButton(object sender, EventArgs e)
        {
            // The result is stored before OnPageClosed so that CanLeavePage and LeavePage,
            // whenever they run afterwards, see which button was pressed.
            m_workPageResult = PageResult.OK;
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// Cancelボタン Click Event
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント変数</param>
        private void ClickCancelButton(object sender, EventArgs e)
        {
            m_workPageResult = PageResult.Cancel;
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// 通知グリッド CellValueNeeded Event
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント変数</param>
        private void CellValueNeededGridNotice(object sender, DataGridViewCellValueEventArgs e)
        {
            // e.RowIndex is used as a position in the view; the view is unsorted and unfiltered,
            // so it matches the table row order.
            DataRowView rowView = m_viewNotice[e.RowIndex];
            DataRow row = rowView.Row;
            // The grid column's DataPropertyName selects the table column, for example UI_SRC_DATA
            // for the source data column.
            e.Value = row[m_gridNotice.Columns[e.ColumnIndex].DataPropertyName];
        }
        /// <summary>
        /// 通知グリッド CellValuePushed Event
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント変数</param>
        private void CellValuePushedGridNotice(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRowView rowView = m_viewNotice[e.RowIndex];
            DataRow row = rowView.Row;
            // The value is stored as the grid pushes it, with no conversion; typed data for the
            // two Data columns is normally written by SetCellNotice during validation.
            row[m_gridNotice.Columns[e.ColumnIndex].DataPropertyName] = e.Value;

            // 通知行ヘッダ
            SetRowHeaderNoticeList();
            m_gridNotice.Invalidate();
        }

        /// <summary>
        /// 通知行ヘッダー表示
        /// </summary>
        private void SetRowHeaderNoticeList()
        {
            // 通知
            for (int rowIndex = 0; rowIndex < m_gridNotice.Rows.Count; rowIndex++)
            {
                // "{0,4}" right-aligns the 1-based number in four characters, so row index 0 shows
                // as "   1".
                m_gridNotice.Rows[rowIndex].HeaderCell.Value = string.Format("{0,4}", rowIndex + 1);
            }
        }

        /// <summary>
        /// 行入れ替え
        /// </summary>
        /// <param name="row1">1つ目の行</param>
        /// <param name="row2">2つ目の行</param>
        private void SwapRow(DataRow row1, DataRow row2)
        {
            // データを入れ替える
            object[] itemArray2 = (object[])row2.ItemArray.Clone();
            // Clones are taken because ItemArray returns a new array each time, and both originals
            // must be read before either row is overwritten.
            object[] itemArray1 = (object[])row1.ItemArray.Clone();
            // Every column is exchanged, so column 0 (UI_DST_DATA) moves with its type.
            itemArray2[0] = row2.ItemArray[0];
            itemArray1[0] = row1.ItemArray[0];
            // Each row receives the other row's full array, so every column, including both type
            // codes and the arrow text, moves together.
            row1.ItemArray = itemArray2;
            row2.ItemArray = itemArray1;
        }

        /// <summary>
        /// 通知チェックボックスの値が変更されるときの処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント変数</param>
        private void ChangeNoticeCheck(object sender, EventArgs e)
        {
            // チェックボックスのチェック有無でグリットの許容可否を切換える
            ChageGridEnable();
            // Toggling the check box counts as an edit even when the grid contents do not change.
            m_editing = true;
        }
        
        /// <summary>
        /// チェックボックスのチェック有無でグリットの許容可否を切換える
        /// </summary>
        private void ChageGridEnable()
        {
            // チェックボックスのtrue/falseのみで判断する
            m_gridNotice.Enabled = m_mainProcessErrorNotice.Checked;
        }

        /// <summary>
        /// 通知グリッド CellValidating Event
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント変数</param>
        private void CellValidatingGridNotice(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // コンボボックス内容確定時
            if (m_gridNotice.IsCurrentCellDirty)
            {
                // A fresh DataHelper is created because SetCellNotice calls GetDisplayDataType on
                // m_dataHelper.
                if (m_dataHelper != null)
                {
                    m_dataHelper.Dispose();
                    m_dataHelper = null;
                }
                m_dataHelper = new DataHelper();
                DataGridViewRow dataRow = m_gridNotice.Rows[e.RowIndex];
                DataRowView rowView = m_viewNotice[dataRow.Index];
                DataRow row = rowView.Row;
                // The cell's FormattedValue is checked and stored straight into the table row, so
                // the table is already updated before CellValuePushed runs.
                bool result = SetCellNotice(e.ColumnIndex, row, e.FormattedValue, true);
                if (!result)
                {
                    // Cancelling keeps the cell in edit mode until a valid value is entered or the
                    // edit is abandoned.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 通知セルの設定
        /// </summary>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="row">行</param>
        /// <param name="formattedValue">値</param>
        /// <param name="withCheck">セル単位のチェックを行うか</param>
        /// <returns>正常にセットされたらTrue</returns>
        private bool SetCellNotice(int columnIndex, DataRow row, object formattedValue, bool withCheck)
        {
            // パラメータ部分はColumnTypeなどがあるためDataGridViewCellValidatingEventによる判定を行うため個別のチェックは行わない

            // 書き込み可能セルかチェック
            if (!IsEnabledCellNotice(columnIndex, row))
            {
                // Columns other than the two data columns are accepted without change and do not
                // set m_editing, so paste and clear treat them as no-ops rather than errors.
                return true;
            }
            bool result;
            if (withCheck)
            {
                // Only the cell-level check controlled by withCheck can reject the value; clear
                // calls pass false because Data.Data.Empty is written without checking.
                result = CheckItemGridNotice(formattedValue, columnIndex);
                if (!result)
                {
                    return false;
                }
            }

            result = true;
            // 通知表示or文字列またはCSV形式の場合
            if (m_columnJobMainProcessErrorNoticePointData.Index == columnIndex)
            {
                // Values that are not Data objects leave the row unchanged, yet the call still
                // sets m_editing and returns true.
                if (formattedValue is Data.Data)
                {
                    Data.Data data = (Data.Data)formattedValue;
                    row["UI_DST_DATA"] = data;
                    // The type column is derived from the stored data, so the two stay consistent;
                    // the display type uses 0 as the second argument, as in DataToView.
                    row["UI_DST_DATA_TYPE"] = m_dataHelper.GetDisplayDataType(data, 0);
                }
            }
            // 通知源、定数の場合
            else if (m_columnJobMainProcessErrorNoticeDataData.Index == columnIndex)
            {
                if (formattedValue is Data.Data)
                {
                    Data.Data data = (Data.Data)formattedValue;
                    row["UI_SRC_DATA"] = data;
                    row["UI_SRC_DATA_TYPE"] = m_dataHelper.GetDisplayDataType(data, 0);
                }
            }

            // Any accepted write to a data column marks the page as edited, which makes Cancel ask
            // for confirmation.
            m_editing = true;
            return result;
        }

        /// <summary>
        /// 通知グリッドセルの設定可能かチェック
        /// </summary>
        /// <param name="columnIndex">列インデックス</param>
        /// <param name="row">行</param>
        /// <returns>True:設定可能</returns>
        private bool IsEnabledCellNotice(int columnIndex, DataRow row)
        {
            // Writability depends only on the column; the row argument does not affect the result.
            bool enabled = false;

            if (m_columnJobMainProcessErrorNoticePointData.Index == columnIndex)
            {
                enabled = true;
            }
            else if (m_columnJobMainProcessErrorNoticeDataData.Index == columnIndex)
            {
                enabled = true;
            }

            return enabled;
        }

        /// <summary>
        /// 通知リスト項目チェック
        /// </summary>
        /// <param name="value">値</param>
        /// <param name="columnIndex">コラムインデックス</param>
        /// <returns>チェック結果(エラー時false)</returns>
        private bool CheckItemGridNotice(object value, int columnIndex)
        {
            if (m_columnJobMainProcessErrorNoticePointData.Index == columnIndex)
            {
                // Each data column checks its value against its own settings, so the destination
                // column, which does not show constants, can reject values the source column would
                // accept.
                if (!DataCommon.CheckData(m_columnJobMainProcessErrorNoticePointData, value))
                {
                    return false;
                }
            }
            else if (m_columnJobMainProcessErrorNoticeDataData.Index == columnIndex)
            {
                if (!DataCommon.CheckData(m_columnJobMainProcessErrorNoticeDataData, value))
                {
                    return false;
                }
            }

            // Columns other than the two data columns have nothing to check and pass.
            return true;
        }

        /// <summary>
        /// 通知グリッド KeyDown Event
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント変数</param>
        private void KeyDownGridNotice(object sender, KeyEventArgs e)
        {
            // DEL
            if (Keys.Delete == e.KeyCode)
            {
                // Delete clears the selected cells through the assist, which calls ClearCellNotice
                // for each cell.
                ClearNotice();
            }
            
            // Ctrl + V
            if ((((int)Keys.Control) == (((int)Keys.Control) & (int)e.Modifiers))
                && Keys.V == e.KeyCode)
            {
                // Only the Control bit is tested, so Ctrl+Shift+V or Ctrl+Alt+V also pastes; the
                // two key checks are independent ifs.
                PasteNotice();
            }
        }

        /// <summary>
        /// 通知グリッド CellContextMenuStripNeeded Event
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント変数</param>
        private void CellContextMenuStripNeededGridNotice(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // RowIndex -1 is the column header, so the menu appears only over data cells and the
            // row header, and never while a cell is being edited.
            if (0 <= e.RowIndex && !m_gridNotice.IsCurrentCellInEditMode)
            {
                e.ContextMenuStrip = m_menuNotice;
            }
        }

        /// <summary>
        /// メニュー Opening Event
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント変数</param>
        private void OpeningMenuNotice(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// Edit メニュー Click Event
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント変数</param>
        private void ClickMenuEditNotice(object sender, EventArgs e)
        {
            // The menu actions are carried out by the assist over the selected cells of the grid.
            m_gridAssistNotice.Edit();
        }

        /// <summary>
        /// Copy メニュー Click Event
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント変数</param>
        private void ClickMenuCopyNotice(object sender, EventArgs e)
        {
            m_gridAssistNotice.Copy();
        }

        /// <summary>
        /// Paste メニュー Click Event
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント変数</param>
        private void ClickMenuPasteNotice(object sender, EventArgs e)
        {
            PasteNotice();
        }

        /// <summary>
        /// 通知貼り付け
        /// </summary>
        private void PasteNotice()
        {
            // PasteCellNotice parses pasted text with m_dataHelper.TryParse, so a new helper must
            // be in place before Paste calls it.
            if (m_dataHelper != null)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            m_dataHelper = new DataHelper();
            m_gridAssistNotice.Paste();
            // Pasted values go straight into the table, so the virtual grid is invalidated to
            // fetch them again.
            m_gridNotice.Invalidate();
        }

        /// <summary>
        /// 通知貼り付けBox PasteCell Event
        /// </summary>
        /// <param name="e">イベント変数</param>
        private void PasteCellNotice(PasteCellEventArgs e)
        {
            // 書き込み可能セルかチェック
            if (!IsEnabledCellNotice(e.ColumnIndex, e.Row))
            {
                // 貼り付け禁止はエラーとしない
                e.Result = true;
                // Setting e.Result to true lets a paste spanning read-only columns carry on with
                // the remaining cells.
                return;
            }

            bool result = true;
            object value = e.Value;

            // 通知表示or文字列またはCSV形式の場合
            if (m_columnJobMainProcessErrorNoticePointData.Index == e.ColumnIndex
                || m_columnJobMainProcessErrorNoticeDataData.Index == e.ColumnIndex)
            {
                Data.Data data;
                DataSet dataSet;
                // The pasted value is parsed into a Data object first; when that fails, the
                // parser's error details are shown and the cell is rejected without calling
                // SetCellNotice.
                if (!m_dataHelper.TryParse(e.Value, out data, out dataSet))
                {
                    MessageHelper.ShowError(this, dataSet, string.Empty);
                    result = false;
                }
                else
                {
                    value = data;
                }
            }

            if (result)
            {
                // The parsed Data still goes through the cell check, so text that parses but does
                // not fit the column's settings is rejected too.
                result = SetCellNotice(e.ColumnIndex, e.Row, value, true);
                if (!result)
                {
                    // The note names the column header and the raw pasted value, not the parsed
                    // Data, so the message shows what the user pasted.
                    string note = MessageHelper.MakeErrorNote(
                        m_gridNotice.Columns[e.ColumnIndex].HeaderText,
                        e.Value);
                    DataSet dataSet = MessageHelper.MakeErrorSet(
                        21764,
                        0,
                        0,
                        string.Empty,
                        note);
                    // The error DataSet built here belongs to this method and is disposed once the
                    // message has been shown, even if showing it throws.
                    try
                    {
                        MessageHelper.ShowError(this, dataSet, string.Empty);
                    }
                    finally
                    {
                        if (dataSet != null)
                        {
                            dataSet.Dispose();
                        }
                    }
                }
            }
            // Reports success or failure back to the assist for this cell.
            e.Result = result;
        }

        /// <summary>
        /// Clear メニュー Click Event
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント変数</param>
        private void ClickMenuClearNotice(object sender, EventArgs e)
        {
            ClearNotice();
        }

        /// <summary>
        /// 通知グリッドをクリアします。
        /// </summary>
        private void ClearNotice()
        {
            // false clears cell contents; DeleteRowNotice passes true to clear whole rows.
            m_gridAssistNotice.Clear(false);
            m_gridNotice.Invalidate();
        }

        /// <summary>
        /// 通知グリッド CellClear Event
        /// </summary>
        /// <param name="e">イベント変数</param>
        private void ClearCellNotice(ClearCellEventArgs e)
        {
            // Columns that are not data columns report success, so clearing a selection that
            // includes the type or arrow columns does not fail.
            bool result = true;
            if (m_columnJobMainProcessErrorNoticePointData.Index == e.ColumnIndex)
            {
                // Clearing writes Data.Data.Empty without the cell check, and SetCellNotice
                // derives the matching display type from it.
                result = SetCellNotice(e.ColumnIndex, e.Row, Data.Data.Empty, false);
            }
            else if (m_columnJobMainProcessErrorNoticeDataData.Index == e.ColumnIndex)
            {
                result = SetCellNotice(e.ColumnIndex, e.Row, Data.Data.Empty, false);
            }
            e.Result = result;
        }

        /// <summary>
        /// 行削除 Click Menu Event
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント変数</param>
        private void ClickMenuDeleteNotice(object sender, EventArgs e)
        {
            DeleteRowNotice();
        }

        /// <summary>
        /// 通知行削除
        /// </summary>
        private void DeleteRowNotice()
        {
            // The assist decides whether a delete confirmation is needed; without it the menu item
            // does nothing.
            if (m_gridAssistNotice.IsDeleteMessage())
            {
                string message = Messages.Common_ConfirmDeleteRow;
                DialogResult result = MessageHelper.ShowConfirm(this, message,
                    MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                // Rows are not removed: Clear(true) empties them through ClearRowNotice, so the
                // table keeps exactly two rows, as ViewToData's NTC_ID mapping requires.
                if (DialogResult.OK == result)
                {
                    // Invalidation follows because the cleared values live only in the table that
                    // the virtual grid reads.
                    m_gridAssistNotice.Clear(true);

                    m_gridNotice.Invalidate();
                }
            }
        }

        /// <summary>
        /// 行削除通知用
        /// </summary>
        /// <param name="row">行</param>
        /// <returns>成功時True</returns>
        private bool ClearRowNotice(DataRow row)
        {
            bool result = true;
            // The destination is cleared first, and the source is cleared only if that succeeded,
            // so a failure leaves the source value in place.
            result = SetCellNotice(m_columnJobMainProcessErrorNoticePointData.Index, row, Data.Data.Empty, false);
            if (result)
            {
                result = SetCellNotice(m_columnJobMainProcessErrorNoticeDataData.Index, row, Data.Data.Empty, false);
            }
            return result;
        }

        /// <summary>Next処理動作指定のSelectionChanging処理</summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント変数</param>
        private void SelectionChangingNextActionComboBox(object sender,
            CustomComboBoxSelectionChangingEventArgs e)
        {
            // Marks an edit as soon as a selection change starts; DataToView assigns
            // SelectedValue, which is why EnterPage clears m_editing afterwards.
            m_editing = true;
        }

        /// <summary>Next処理動作指定(主処理停止)のSelectionChanging処理</summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント変数</param>
        private void SelectionChangingStopNextActionComboBox(object sender,
            CustomComboBoxSelectionChangingEventArgs e)
        {
            m_editing = true;
        }
        #endregion ハンドラ

        #region フィールド ********************************************************************************

        /// <summary>
        /// Designer container created in InitializeComponent; it owns m_menuNotice and is disposed
        /// in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label m_mainProcessErorrOutline;
        private Label m_nextAction;
        private Label m_notice;
        private Button m_okButton;
        private Button m_cancelButton;
        private CustomComboBox m_nextActionComboBox;
        private CustomCheckBox m_mainProcessErrorNotice;
        /// <summary>
        /// Disabled in the designer and afterwards kept in step with the notice check box by
        /// ChageGridEnable.
        /// </summary>
        private CustomDataGridView m_gridNotice;
        /// <summary>
        /// Destination data column; its ColumnType and Show flags limit which data can be chosen,
        /// and CheckItemGridNotice validates against them.
        /// </summary>
        private DataSelectionColumn m_columnJobMainProcessErrorNoticePointData;
        private DataGridViewComboBoxColumn m_columnJobMainProcessErrorNoticePointDataType;
        private CustomTextBoxColumn m_columnJobMainProcessErrorArrow;
        /// <summary>
        /// Source data column; unlike the destination, it also shows constant macros and local
        /// variables.
        /// </summary>
        private DataSelectionColumn m_columnJobMainProcessErrorNoticeDataData;
        private DataGridViewComboBoxColumn m_columnJobMainProcessErrorNoticeDataDataType;
        private Label m_mainProcessStopOutline;
        private Label m_stopNextAction;
        private CustomComboBox m_stopNextActionComboBox;
        private ContextMenuStrip m_menuNotice;
        private ToolStripMenuItem m_menuEditNotice;
        private ToolStripMenuItem m_menuCopyNotice;
        private ToolStripMenuItem m_menuPasteNotice;
        private ToolStripMenuItem m_menuClearNotice;
        private ToolStripMenuItem m_menuDeleteNotice;
        /// <summary>
        /// Hidden as a whole by ComponentRelayout when the composition-standard check returns true.
        /// </summary>
        private Panel m_panelMainProcessStop;
        private Panel m_panelMainProcessError_Notice;
        private GroupTitleLabel m_mainProcessErorrTitle;
        private GroupTitleLabel m_mainProcessStopTitle;
        #endregion フィールド

    }
}
