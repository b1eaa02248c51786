using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    public class ActionGetNumberControl : Common.PageControl
    {
        #region fields
        /// <summary>必要なデザイナー変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        private Common.GroupTitleLabel m_labelSectionNotice;
        private System.Windows.Forms.Label m_labelCaptionNotice;
        private Common.CustomCheckBox m_checkNotice;
        private System.Windows.Forms.Button m_okButton;
        private System.Windows.Forms.Button m_cancelButton;
        private Common.GroupTitleLabel m_labelSectionBehavior;
        private Common.CustomComboBox m_comboBehavior;
        private System.Windows.Forms.Label m_labelBehavior;
        private System.Windows.Forms.Label m_labelCaptionBehavior;
        private Common.CustomCheckBox m_checkSelect;
        private System.Windows.Forms.Label m_labelCaptionOption;
        private Common.GroupTitleLabel m_labelSectionOption;
        private Common.CustomDataGridView m_gridNotice;
        private System.Windows.Forms.Panel m_panelSeparator;
        private Data.DataSelectionColumn m_columnNoticeDstData;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnNoticeDstDataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnNoticeArrow;
        private Data.DataSelectionColumn m_columnNoticeSrcData;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnNoticeSrcDataType;
        private ContextMenuStrip m_menuNotice;
        private ToolStripMenuItem m_menuEditNotice;
        private ToolStripMenuItem m_menuCopyNotice;
        private ToolStripMenuItem m_menuPasteNotice;
        private ToolStripMenuItem m_menuClearNotice;
        private ToolStripMenuItem m_menuDeleteNotice;

        #region メッセージ表示用バルーン
        private System.Windows.Forms.ToolTip m_toolTipBehavior;
        private System.Windows.Forms.ToolTip m_toolTipOption;
        #endregion

        #region 画面の遷移結果
        /// <summary>画面遷移の結果</summary>
        private Common.PageResult m_workPageResult;
        #endregion

        #region データ
        /// <summary>データセット</summary>
        private DataSet m_dataSet;

        private DataTable m_tableNotice;
        private DataView m_viewNotice;
        #endregion

        #region アシスト
        private CustomDataGridViewAssist m_gridAssistNotice;
        #endregion

        private Boolean m_ignoreChangedCheckSelect;

        private DataHelper m_dataHelper = null;
        private bool m_editing;

        #endregion

        #region Windows フォーム デザイナで生成されたコード

        #region methods
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (m_dataHelper != null))
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_labelSectionNotice = new Common.GroupTitleLabel();
            this.m_labelCaptionNotice = new System.Windows.Forms.Label();
            this.m_checkNotice = new Common.CustomCheckBox();
            this.m_okButton = new System.Windows.Forms.Button();
            this.m_cancelButton = new System.Windows.Forms.Button();
            this.m_labelSectionBehavior = new Common.GroupTitleLabel();
            this.m_comboBehavior = new Common.CustomComboBox();
            this.m_labelBehavior = new System.Windows.Forms.Label();
            this.m_labelCaptionBehavior = new System.Windows.Forms.Label();
            this.m_checkSelect = new Common.CustomCheckBox();
            this.m_labelCaptionOption = new System.Windows.Forms.Label();
            this.m_labelSectionOption = new Common.GroupTitleLabel();
            this.m_gridNotice = new Common.CustomDataGridView();
            this.m_columnNoticeDstData = new Data.DataSelectionColumn();
            this.m_columnNoticeDstDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnNoticeArrow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnNoticeSrcData = new Data.DataSelectionColumn();
            this.m_columnNoticeSrcDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_panelSeparator = new System.Windows.Forms.Panel();
            this.m_menuNotice = new ContextMenuStrip(this.components);
            this.m_menuEditNotice = new ToolStripMenuItem();
            this.m_menuCopyNotice = new ToolStripMenuItem();
            this.m_menuPasteNotice = new ToolStripMenuItem();
            this.m_menuClearNotice = new ToolStripMenuItem();
            this.m_menuDeleteNotice = new ToolStripMenuItem();
            this.m_toolTipBehavior = new System.Windows.Forms.ToolTip(this.components);
            this.m_toolTipOption = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridNotice)).BeginInit();
            this.m_menuNotice.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_labelSectionNotice
            // 
            this.m_labelSectionNotice.GroupTitleKind = GroupTitleKind.Necessary;
            this.m_labelSectionNotice.Location = new System.Drawing.Point(10, 110);
            this.m_labelSectionNotice.Name = "m_labelSectionNotice";
            this.m_labelSectionNotice.Size = new System.Drawing.Size(780, 20);
            this.m_labelSectionNotice.TabIndex = 0;
            this.m_labelSectionNotice.Text = "GetNumberTitle";
            this.m_labelSectionNotice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaptionNotice
            // 
            this.m_labelCaptionNotice.Location = new System.Drawing.Point(10, 140);
            this.m_labelCaptionNotice.Name = "m_labelCaptionNotice";
            this.m_labelCaptionNotice.Size = new System.Drawing.Size(780, 20);
            this.m_labelCaptionNotice.TabIndex = 0;
            this.m_labelCaptionNotice.Text = "GetNumberOutline";
            // 
            // m_checkNotice
            // 
            this.m_checkNotice.AutoSize = true;
            this.m_checkNotice.Location = new System.Drawing.Point(40, 170);
            this.m_checkNotice.Name = "m_checkNotice";
            this.m_checkNotice.Size = new System.Drawing.Size(42, 16);
            this.m_checkNotice.TabIndex = 2;
            this.m_checkNotice.Text = "Get";
            this.m_checkNotice.UseVisualStyleBackColor = true;
            this.m_checkNotice.CheckedChanged += new System.EventHandler(this.ChangeGetNumber);
            // 
            // m_okButton
            // 
            this.m_okButton.Location = new System.Drawing.Point(580, 350);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(100, 40);
            this.m_okButton.TabIndex = 5;
            this.m_okButton.Text = "OK";
            this.m_okButton.UseVisualStyleBackColor = true;
            this.m_okButton.Click += new System.EventHandler(this.ClickOKButton);
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.Location = new System.Drawing.Point(690, 350);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(100, 40);
            this.m_cancelButton.TabIndex = 6;
            this.m_cancelButton.Text = "Cancel";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            this.m_cancelButton.Click += new System.EventHandler(this.ClickCancelButton);
            // 
            // m_labelSectionBehavior
            // 
            this.m_labelSectionBehavior.GroupTitleKind = GroupTitleKind.Necessary;
            this.m_labelSectionBehavior.Location = new System.Drawing.Point(10, 10);
            this.m_labelSectionBehavior.Name = "m_labelSectionBehavior";
            this.m_labelSectionBehavior.Size = new System.Drawing.Size(780, 20);
            this.m_labelSectionBehavior.TabIndex = 0;
            this.m_labelSectionBehavior.Text = "Behavior";
            this.m_labelSectionBehavior.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_comboBehavior
            // 
            this.m_comboBehavior.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_comboBehavior.FormattingEnabled = true;
            this.m_comboBehavior.Location = new System.Drawing.Point(200, 70);
            this.m_comboBehavior.Name = "m_comboBehavior";
            this.m_comboBehavior.Size = new System.Drawing.Size(420, 20);
            this.m_comboBehavior.TabIndex = 1;
            this.m_comboBehavior.SelectionChanging += new CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingBehaviorComboBox);
            // 
            // m_labelBehavior
            // 
            this.m_labelBehavior.Location = new System.Drawing.Point(40, 70);
            this.m_labelBehavior.Name = "m_labelBehavior";
            this.m_labelBehavior.Size = new System.Drawing.Size(150, 20);
            this.m_labelBehavior.TabIndex = 0;
            this.m_labelBehavior.Text = "Behavior";
            this.m_labelBehavior.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaptionBehavior
            // 
            this.m_labelCaptionBehavior.Location = new System.Drawing.Point(10, 40);
            this.m_labelCaptionBehavior.Name = "m_labelCaptionBehavior";
            this.m_labelCaptionBehavior.Size = new System.Drawing.Size(780, 20);
            this.m_labelCaptionBehavior.TabIndex = 0;
            this.m_labelCaptionBehavior.Text = "BehaviorOutline";
            // 
            // m_checkSelect
            // 
            this.m_checkSelect.AutoSize = true;
            this.m_checkSelect.Location = new System.Drawing.Point(40, 310);
            this.m_checkSelect.Name = "m_checkSelect";
            this.m_checkSelect.Size = new System.Drawing.Size(111, 16);
            this.m_checkSelect.TabIndex = 4;
            this.m_checkSelect.Text = "CheckTopRecord";
            this.m_checkSelect.UseVisualStyleBackColor = true;
            this.m_checkSelect.CheckedChanged += new System.EventHandler(this.CheckedChangedCheckTopRecord);
            // 
            // m_labelCaptionOption
            // 
            this.m_labelCaptionOption.Location = new System.Drawing.Point(10, 280);
            this.m_labelCaptionOption.Name = "m_labelCaptionOption";
            this.m_labelCaptionOption.Size = new System.Drawing.Size(780, 20);
            this.m_labelCaptionOption.TabIndex = 0;
            this.m_labelCaptionOption.Text = "TopRecordOutline";
            // 
            // m_labelSectionOption
            // 
            this.m_labelSectionOption.GroupTitleKind = GroupTitleKind.Necessary;
            this.m_labelSectionOption.Location = new System.Drawing.Point(10, 250);
            this.m_labelSectionOption.Name = "m_labelSectionOption";
            this.m_labelSectionOption.Size = new System.Drawing.Size(780, 20);
            this.m_labelSectionOption.TabIndex = 0;
            this.m_labelSectionOption.Text = "TopRecord";
            this.m_labelSectionOption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_gridNotice
            // 
            this.m_gridNotice.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_gridNotice.ColumnHeadersHeight = 20;
            this.m_gridNotice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_gridNotice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnNoticeDstData,
            this.m_columnNoticeDstDataType,
            this.m_columnNoticeArrow,
            this.m_columnNoticeSrcData,
            this.m_columnNoticeSrcDataType});
            this.m_gridNotice.HideSelection = true;
            this.m_gridNotice.Location = new System.Drawing.Point(40, 190);
            this.m_gridNotice.Name = "m_gridNotice";
            this.m_gridNotice.RowHeadersVisible = false;
            this.m_gridNotice.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_gridNotice.RowTemplate.Height = 20;
            this.m_gridNotice.Size = new System.Drawing.Size(723, 40);
            this.m_gridNotice.TabIndex = 3;
            this.m_gridNotice.VirtualMode = true;
            this.m_gridNotice.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGridNotice);
            this.m_gridNotice.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingGridNotice);
            this.m_gridNotice.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGridNotice);
            this.m_gridNotice.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedGridNotice);
            this.m_gridNotice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownGridNotice);
            // 
            // m_columnNoticeDstData
            // 
            this.m_columnNoticeDstData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnNoticeDstData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.ActExceptionNoticeDst;
            this.m_columnNoticeDstData.FillWeight = 220F;
            this.m_columnNoticeDstData.HeaderText = "Data(NoticeValue)";
            this.m_columnNoticeDstData.Name = "m_columnNoticeDstData";
            this.m_columnNoticeDstData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnNoticeDstData.ShowDeviceTag = true;
            this.m_columnNoticeDstData.ShowVariableGlobal = true;
            this.m_columnNoticeDstData.ShowVariableSystem = true;
            this.m_columnNoticeDstData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_columnNoticeDstDataType
            // 
            this.m_columnNoticeDstDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnNoticeDstDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnNoticeDstDataType.FillWeight = 120F;
            this.m_columnNoticeDstDataType.HeaderText = "DataType";
            this.m_columnNoticeDstDataType.Name = "m_columnNoticeDstDataType";
            this.m_columnNoticeDstDataType.ReadOnly = true;
            // 
            // m_columnNoticeArrow
            // 
            this.m_columnNoticeArrow.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnNoticeArrow.FillWeight = 40F;
            this.m_columnNoticeArrow.HeaderText = "XX";
            this.m_columnNoticeArrow.Name = "m_columnNoticeArrow";
            this.m_columnNoticeArrow.ReadOnly = true;
            this.m_columnNoticeArrow.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnNoticeArrow.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_columnNoticeSrcData
            // 
            this.m_columnNoticeSrcData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnNoticeSrcData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.ActExceptionNoticeSrc;
            this.m_columnNoticeSrcData.FillWeight = 220F;
            this.m_columnNoticeSrcData.HeaderText = "Data(NoticeData)";
            this.m_columnNoticeSrcData.Name = "m_columnNoticeSrcData";
            this.m_columnNoticeSrcData.ShowConstMacro = true;
            this.m_columnNoticeSrcData.ShowDeviceTag = true;
            this.m_columnNoticeSrcData.ShowVariableGlobal = true;
            this.m_columnNoticeSrcData.ShowVariableLocal = true;
            this.m_columnNoticeSrcData.ShowVariableSystem = true;
            // 
            // m_columnNoticeSrcDataType
            // 
            this.m_columnNoticeSrcDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnNoticeSrcDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnNoticeSrcDataType.FillWeight = 120F;
            this.m_columnNoticeSrcDataType.HeaderText = "DataType";
            this.m_columnNoticeSrcDataType.Name = "m_columnNoticeSrcDataType";
            this.m_columnNoticeSrcDataType.ReadOnly = true;
            // 
            // m_panelSeparator
            // 
            this.m_panelSeparator.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelSeparator.Location = new System.Drawing.Point(10, 340);
            this.m_panelSeparator.Name = "m_panelSeparator";
            this.m_panelSeparator.Size = new System.Drawing.Size(780, 1);
            this.m_panelSeparator.TabIndex = 0;
            // 
            // m_menuNotice
            // 
            this.m_menuNotice.Items.AddRange(new ToolStripItem[] {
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
            // m_toolTipBehavior
            // 
            this.m_toolTipBehavior.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipBehavior.IsBalloon = true;
            this.m_toolTipBehavior.Tag = "false";
            this.m_toolTipBehavior.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // m_toolTipOption
            // 
            this.m_toolTipOption.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.m_toolTipOption.IsBalloon = true;
            this.m_toolTipOption.Tag = "false";
            this.m_toolTipOption.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            // 
            // ActionGetNumberControl
            // 
            this.Controls.Add(this.m_panelSeparator);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_labelSectionBehavior);
            this.Controls.Add(this.m_labelCaptionBehavior);
            this.Controls.Add(this.m_labelBehavior);
            this.Controls.Add(this.m_comboBehavior);
            this.Controls.Add(this.m_labelSectionNotice);
            this.Controls.Add(this.m_labelCaptionNotice);
            this.Controls.Add(this.m_checkNotice);
            this.Controls.Add(this.m_labelSectionOption);
            this.Controls.Add(this.m_labelCaptionOption);
            this.Controls.Add(this.m_checkSelect);
            this.Controls.Add(this.m_gridNotice);
            this.Name = "ActionGetNumberControl";
            this.Size = new System.Drawing.Size(800, 400);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridNotice)).EndInit();
            this.m_menuNotice.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region constructors
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ActionGetNumberControl()
        {
            InitializeComponent();
            Initialize();
        }
        #endregion

        #region initialize
        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            AcceptButton = m_okButton;
            CancelButton = m_cancelButton;

            ActionID = 0;
            JobID = 0;
            RoutineType = 0;
            DBComType = 0;

            m_ignoreChangedCheckSelect = false;

            ActionCommon.SetComboMultiRecordAction(m_comboBehavior);

            InitializeGridNotice();

            m_control = new List<ControlField>()
            {
               new ControlField("MLT_BHVR_CD", m_comboBehavior),
               new ControlField("MLT_NTC_FG", m_checkNotice),
               new ControlField("MLT_SLCT_FG", m_checkSelect),
               new ControlField("", m_gridNotice)
            };

            m_toolTipBehavior.Tag = false;
            m_toolTipOption.Tag = false;
        }

        /// <summary>
        /// 通知グリッドを初期化します。
        /// </summary>
        private void InitializeGridNotice()
        {
            ActionCommon.SetComboDBAllocateValueType(m_columnNoticeDstDataType);
            ActionCommon.SetComboDBAllocateValueType(m_columnNoticeSrcDataType);

            m_columnNoticeDstData.DataPropertyName = "UI_DST_DATA";
            m_columnNoticeDstDataType.DataPropertyName = "UI_DST_DATA_TYPE";
            m_columnNoticeArrow.DataPropertyName = "ARROW";
            m_columnNoticeSrcData.DataPropertyName = "UI_SRC_DATA";
            m_columnNoticeSrcDataType.DataPropertyName = "UI_SRC_DATA_TYPE";

            m_tableNotice = new DataTable();
            m_tableNotice.Columns.Add("UI_DST_DATA", typeof(Data.Data));
            m_tableNotice.Columns.Add("UI_DST_DATA_TYPE", typeof(UInt16));
            m_tableNotice.Columns.Add("ARROW", typeof(String));
            m_tableNotice.Columns.Add("UI_SRC_DATA", typeof(Data.Data));
            m_tableNotice.Columns.Add("UI_SRC_DATA_TYPE", typeof(UInt16));
            m_viewNotice = new DataView(m_tableNotice);

            m_gridAssistNotice = new CustomDataGridViewAssist(m_gridNotice, m_viewNotice);
            m_gridAssistNotice.PasteCell = new CustomDataGridViewAssist.PasteCellHandler(PasteCellNotice);
            m_gridAssistNotice.ClearCell = new CustomDataGridViewAssist.ClearCellHandler(ClearCellNotice);
            m_gridAssistNotice.ClearRow = new CustomDataGridViewAssist.ClearRowHandler(ClearRowNotice);

            m_gridNotice.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            m_gridNotice.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            m_tableNotice.Rows.Add();
            m_gridNotice.RowCount = m_tableNotice.Rows.Count;
        }
        #endregion
        #endregion

        #region 読み込み (LoadingPageForm から)
        /// <summary>
        /// ページを再読み込みします。
        /// </summary>
        public override void LoadResource()
        {
            var resources = Properties.Resources.ResourceManager;
            Common.ResourceHelper.LoadResource(resources, this);
            Common.ResourceHelper.LoadResource(resources, this, m_menuNotice);
        }
        #endregion

        #region ページ遷移 (FunctionSupport クラスから)
        /// <summary>
        /// ページ遷移します。
        /// </summary>
        /// <param name="pageData">引継データ</param>
        public override void EnterPage(PageData pageData)
        {
            SetVisiblePanel();
            m_tableNotice.Rows.Clear();

            DataSet dataSet;
            BusinessLogicLayer.BLInterface.MultiSelectFormIF.Init(JobID, RoutineType, ActionID, out dataSet);

            CreateDataNotice();

            DataToView();

            m_editing = false;
        }
        #endregion

        #region function
        /// <summary>
        /// ペインの表示を設定します。
        /// </summary>
        private void SetVisiblePanel()
        {
            var visible = false;
            if (1 == DBComType)
            {
                visible = true;
            }
            m_labelSectionOption.Visible = visible;
            m_checkSelect.Visible = visible;
            m_labelCaptionOption.Visible = visible;
        }

        #region データからビューへ・ビューからデータへ
        /// <summary>
        /// 通知データを作成します。
        /// </summary>
        private void CreateDataNotice()
        {
            m_tableNotice.Rows.Add();
        }

        /// <summary>
        /// 通知データを消去します。
        /// </summary>
        private void EraseDataNotice()
        {
            var row = m_tableNotice.Rows[0];
            row.ItemArray = new Object[] 
            {
                Data.Data.Empty,
                (UInt16)0,
                Resources.CommonDefine_Arrow_Left,
                Data.Data.Empty,
                (UInt16)0,
            };
        }

        /// <summary>
        /// データをビューに転送します。
        /// </summary>
        private void DataToView()
        {
            if (m_dataHelper != null)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            m_dataHelper = new DataHelper();

            BusinessLogicLayer.BLInterface.MultiSelectFormIF.GetData(JobID, RoutineType, ActionID, out m_dataSet);

            DataToViewMultiSelect();
            DataToViewNotice();
        }

        /// <summary>
        /// 複数記録の処理データをビューに転送します。
        /// </summary>
        private void DataToViewMultiSelect()
        {
            var tableName = "DB_MULTI_SELECT";
            var table = m_dataSet.Tables[tableName];
            if ((null != table) && (1 == table.Rows.Count))
            {
                var row = table.Rows[0];
                SetMultiBehavior((UInt16)row["MLT_BHVR_CD"]);
                SetMultiNotice((UInt16)row["MLT_NTC_FG"]);
                SetMultiSelect((UInt16)row["MLT_SLCT_FG"]);
            }
        }

        /// <summary>
        /// 通知データをビューに転送します。
        /// </summary>
        private void DataToViewNotice()
        {
            EraseDataNotice();

            var tableName = "DB_NTC_DAT";
            var table = m_dataSet.Tables[tableName];
            if (null != table)
            {
                foreach (DataRow rowDB in table.Rows)
                {
                    var noticeID = (UInt16)rowDB["NTC_ID"];
                    var rowGrid = m_tableNotice.Rows[noticeID - 1];

                    var dstClassCode = (UInt16)rowDB["DST_CLS_CD"];
                    var dstDataTagID = (UInt16)rowDB["DST_DT_TG_ID"];
                    var dstDataID=  (UInt16)rowDB["DST_DT_ID"];
                    var dstData = m_dataHelper.MakeData(dstClassCode, dstDataTagID, dstDataID, 0, string.Empty);
                    var dstDataType = m_dataHelper.GetDisplayDataType(dstData);

                    var srcClassCode = (UInt16)rowDB["SRC_CLS_CD"];
                    var srcDataTagID = (UInt16)rowDB["SRC_DT_TG_ID"];
                    var srcDataID = (UInt16)rowDB["SRC_DT_ID"];
                    var srcDataTypeCode = (UInt16)rowDB["SRC_DT_TYP_CD"];
                    var srcConst = (String)rowDB["SRC_CNST"];
                    var srcData = m_dataHelper.MakeData(srcClassCode, srcDataTagID, srcDataID, srcDataTypeCode, srcConst);
                    var srcDataType = m_dataHelper.GetDisplayDataType(srcData);

                    rowGrid.ItemArray = new Object[] 
                    {
                        dstData,
                        dstDataType,
                        Resources.CommonDefine_Arrow_Left,
                        srcData,
                        srcDataType,
                    };
                }
            }

            m_gridNotice.Invalidate();
        }

        private void SetMultiBehavior(UInt16 multiBehavior)
        {
            m_comboBehavior.SelectedValue = multiBehavior;
        }

        private void SetMultiNotice(UInt16 multiNotice)
        {
            if (1 == multiNotice)
            {
                m_checkNotice.Checked = true;
                m_gridNotice.Enabled = true;
            }
            else
            {
                m_checkNotice.Checked = false;
                m_gridNotice.Enabled = false;
            }
        }

        private void SetMultiSelect(UInt16 multiSelect)
        {
            m_ignoreChangedCheckSelect = true;

            if (1 == multiSelect)
            {
                m_checkSelect.Checked = true;
            }
            else
            {
                m_checkSelect.Checked = false;
            }

            m_ignoreChangedCheckSelect = false;
        }

        /// <summary>
        /// ビューからデータに転送します。
        /// </summary>
        private void ViewToData()
        {
            ViewToDataMultiSelect();
            ViewToDataNotice();

            BusinessLogicLayer.BLInterface.MultiSelectFormIF.SetData(JobID, RoutineType, ActionID, m_dataSet);
        }

        /// <summary>
        /// 複数記録の処理データをビューから転送します。
        /// </summary>
        private void ViewToDataMultiSelect()
        {
            var tableName = "DB_MULTI_SELECT";
            var table = m_dataSet.Tables[tableName];
            if ((null != table) && (1 == table.Rows.Count))
            {
                var row = table.Rows[0];
                row["MLT_BHVR_CD"] = m_comboBehavior.SelectedValue;
                row["MLT_NTC_FG"] = GetMultiNotice();
                row["MLT_SLCT_FG"] = GetMultiSelect();
            }
        }

        /// <summary>
        /// 通知データをビューから転送します。
        /// </summary>
        private void ViewToDataNotice()
        {            
            var tableName = "DB_NTC_DAT";
            var table = m_dataSet.Tables[tableName];
            if (null != table)
            {
                foreach (DataRow rowDB in table.Rows)
                {
                    var noticeID = (UInt16)rowDB["NTC_ID"];
                    var rowGrid = m_tableNotice.Rows[noticeID - 1];

                    var dstData = (Data.Data)rowGrid["UI_DST_DATA"];                    
                    rowDB["DST_CLS_CD"] = dstData.Category;
                    rowDB["DST_DT_TG_ID"] = dstData.Tag;
                    rowDB["DST_DT_ID"] = dstData.ID;

                    var srcData = (Data.Data)rowGrid["UI_SRC_DATA"];                    
                    rowDB["SRC_CLS_CD"] = srcData.Category;
                    rowDB["SRC_DT_TG_ID"] = srcData.Tag;
                    rowDB["SRC_DT_ID"] = srcData.ID;
                    rowDB["SRC_CNST"] = srcData.Value;
                    rowDB["SRC_DT_TYP_CD"] = DataHelper.GetConstDataType(srcData);
                }
            }
        }

        private UInt16 GetMultiNotice()
        {
            UInt16 result = 0;
            if (m_checkNotice.Checked)
            {
                result = 1;
            }

            return result;
        }

        private UInt16 GetMultiSelect()
        {
            UInt16 result = 0;
            if (1 == DBComType)
            {
                if (m_checkSelect.Checked)
                {
                    result = 1;
                }
            }
            else
            {
                var behavior = (UInt16)(m_comboBehavior.SelectedValue);
                if (2 != behavior)
                {
                    if (m_checkSelect.Checked)
                    {
                        result = 1;
                    }
                }
            }

            return result;
        }
        #endregion

        /// <summary>
        /// クローズしても良いか問い合わせられます。
        /// </summary>
        /// <param name="pageData">引継データ</param>
        /// <returns>クローズして良い場合はtrue</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            HideBalloon();

            var result = true; // 初期値は、システムエラー避けでtrue
            ViewToData();
            if (Common.PageResult.OK == m_workPageResult)
            {
                result = CanLeavePageOK();
            }
            else
            {
                result = CanLeavePageCancel();
            }

            if (false == result)
            {
                m_workPageResult = Common.PageResult.None;
            }

            return result;
        }
        #endregion

        #region 実装　(Common.PageControlから)
        /// <summary>
        /// エラー表示に対応する画面キーを取得します。
        /// </summary>
        /// <returns>画面キー</returns>
        public override List<FormKeys> GetErrorFromData()
        {
            // アクションアイテム、制御
            // JobIDが256なのは、Job本体をさす
            return new List<FormKeys>()
                { 
                    new FormKeys(string.Format 
                        ("{0,0:X}_{1}_{2}_{3}",
                        GetActionErrorNote(RoutineType),
                        JobID, 
                        RoutineType, 
                        ActionID)),
                     new FormKeys(string.Format("{0,0:X}_{1}", 256, JobID))
                };
        }

        /// <summary>
        /// データから編集中のデータを作る。
        /// </summary>
        public override void FlushData()
        {
            ViewToData();
        }

        /// <summary>
        /// データから管理している画面のデータを作る。
        /// </summary>
        public override void LoadData()
        {
            DataToView();
        }

        private Boolean CanLeavePageOK()
        {
            var result = true;

            result = CheckData();

            if (result)
            {
                BusinessLogicLayer.BLInterface.MultiSelectFormIF.Commit(JobID, RoutineType, ActionID, m_dataSet);
            }

            return result;
        }

        private Boolean CheckData()
        {
            bool result = true;

            DataSet messageSet;
            if (!BusinessLogicLayer.BLInterface.MultiSelectFormIF.CheckMultiBehavior(JobID, RoutineType, ActionID, out messageSet))
            {
                MessageHelper.ShowError(this, messageSet, string.Empty);
                result = false;
            }
            else if (!BusinessLogicLayer.BLInterface.MultiSelectFormIF.CheckMultiSelect(JobID, RoutineType, ActionID, out messageSet))
            {
                MessageHelper.ShowError(this, messageSet, 0, Properties.Messages.DefaultToolErrorMsg_0066);
                result = false;
            }
            else if (!BusinessLogicLayer.BLInterface.MultiSelectFormIF.CheckTriggerAccessTypeCode(JobID, out messageSet))
            {
                MessageHelper.ShowError(this, messageSet, 0, Properties.Messages.DefaultToolErrorMsg_0077);
                result = false;
            }

            if (!result)
            {
                SetFocus(messageSet);
            }

            return result;
        }

        private Boolean CanLeavePageCancel()
        {
            var result = true;

            var isEditing = IsEditing();

            if (isEditing)
            {
                var message = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.ActionGetNumberControl_ConfirmCancel;
                var dlogRet = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (DialogResult.OK != dlogRet)
                {
                    result = false;
                }
            }

            if (result)
            {
                BusinessLogicLayer.BLInterface.MultiSelectFormIF.Cancel();
            }

            return result;
        }

        /// <summary>
        /// ページを離れます。
        /// </summary>
        /// <param name="pageData">画面遷移時に引き継がれるデータです。</param>
        public override void LeavePage(PageData pageData)
        {
            PageResult = m_workPageResult;
        }

        /// <summary>
        /// 変更フラグを返す。
        /// </summary>
        /// <returns>変更されている場合:true</returns>
        public override bool IsEditing()
        {
            return m_editing | BusinessLogicLayer.BLInterface.MultiSelectFormIF.IsUpdatedTransactionData();
        }
        #endregion

        #region 事象

        private void ClickOKButton(object sender, EventArgs e)
        {
            m_workPageResult = Common.PageResult.OK;
            OnPageClosed(EventArgs.Empty);
        }

        private void ClickCancelButton(object sender, EventArgs e)
        {
            m_workPageResult = Common.PageResult.Cancel;
            OnPageClosed(EventArgs.Empty);
        }

        private void SelectionChangingBehaviorComboBox(object sender, CustomComboBoxSelectionChangingEventArgs e)
        {
            m_dataSet.AcceptChanges();

            string msg;
            var canChange = CanChangeTopRecord(out msg);

            if (!canChange)
            {
                var title = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ActionGetNumberControl_m_toolTipBehavior_Title;
                MessageHelper.SetBalloon(m_comboBehavior, m_toolTipBehavior, title, msg);
            }
            else
            {
                m_toolTipBehavior.SetToolTip(m_comboBehavior, string.Empty);
                m_toolTipOption.SetToolTip(m_checkSelect, string.Empty);
            }

            m_editing = true;
        }

        private Boolean CanChangeTopRecord(out string msg)
        {
            var result = true;
            msg = string.Empty;

            ViewToData();

            DataSet messageSet;
            if (!BusinessLogicLayer.BLInterface.MultiSelectFormIF.CheckMultiBehavior(JobID, RoutineType, ActionID, out messageSet))
            {
                result = false;
                msg = MessageHelper.GetMessageList(messageSet, 0, true)[0];
            }

            return result;
        }

        private void ChangeGetNumber(object sender, EventArgs e)
        {
            m_gridNotice.Enabled = ((CheckBox)sender).Checked;

            m_editing = true;
        }

        private void CheckedChangedCheckTopRecord(object sender, EventArgs e)
        {
            if (!m_ignoreChangedCheckSelect)
            {                
                m_dataSet.AcceptChanges();

                string msg;
                var canChange = CanChangeTopRecord(out msg);

                if (!canChange)
                {
                    var title = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ActionGetNumberControl_m_toolTipOption_Title;
                    MessageHelper.SetBalloon(m_checkSelect, m_toolTipOption, title, msg);
                }
                else
                {
                    m_toolTipBehavior.SetToolTip(m_comboBehavior, string.Empty);
                    m_toolTipOption.SetToolTip(m_checkSelect, string.Empty);
                }

                m_editing = true;
            }
        }

        private void CellValueNeededGridNotice(object sender, DataGridViewCellValueEventArgs e)
        {
            var rowView = m_viewNotice[e.RowIndex];
            var row = rowView.Row;

            e.Value = row[m_gridNotice.Columns[e.ColumnIndex].DataPropertyName];
        }

        private void CellValuePushedGridNotice(object sender, DataGridViewCellValueEventArgs e)
        {
            var rowView = m_viewNotice[e.RowIndex];
            var row = rowView.Row;

            row[m_gridNotice.Columns[e.ColumnIndex].DataPropertyName] = e.Value;
            m_gridNotice.Invalidate();
        }

        private void CellValidatingGridNotice(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (m_gridNotice.IsCurrentCellDirty)
            {
                if (m_dataHelper != null)
                {
                    m_dataHelper.Dispose();
                    m_dataHelper = null;
                }
                m_dataHelper = new DataHelper();

                var row = m_gridNotice.Rows[e.RowIndex];
                var rowView = m_viewNotice[row.Index];
                var currentRow = rowView.Row;
                var result = SetCellNotice(e.ColumnIndex, currentRow, e.FormattedValue, true);
                if (!result)
                {
                    e.Cancel = true;
                }
            }
        }

        private bool SetCellNotice(Int32 columnIndex, DataRow row, Object formattedValue, bool withCheck)
        {
            if (!IsEnabledCellNotice(columnIndex, row))
            {
                return true;
            }

            bool result;
            if (withCheck)
            {
                result = CheckItemGridNotice(formattedValue, columnIndex);
                if (!result)
                {
                    return false;
                }
            }

            result = true;            
            if (m_columnNoticeDstData.Index == columnIndex)
            {
                if (formattedValue is Data.Data)
                {
                    var dstData = (Data.Data)(formattedValue);
                    row["UI_DST_DATA"] = dstData;
                    row["UI_DST_DATA_TYPE"] = m_dataHelper.GetDisplayDataType(dstData);
                }
            }
            else if (m_columnNoticeSrcData.Index == columnIndex)
            {
                if (formattedValue is Data.Data)
                {
                    var srcData = (Data.Data)(formattedValue);
                    row["UI_SRC_DATA"] = srcData;
                    row["UI_SRC_DATA_TYPE"] = m_dataHelper.GetDisplayDataType(srcData);
                }
            }

            m_editing = true;

            return result;
        }

        private bool IsEnabledCellNotice(Int32 columnIndex, DataRow row)
        {
            var result = false;
            if (m_columnNoticeDstData.Index == columnIndex)
            {
                result = true;
            }
            else if (m_columnNoticeSrcData.Index == columnIndex)
            {
                result = true;
            }

            return result;
        }

        private Boolean CheckItemGridNotice(object value, int columnIndex)
        {
            if (m_columnNoticeDstData.Index == columnIndex)
            {
                if (!DataCommon.CheckData(m_columnNoticeDstData, value))
                {
                    return false;
                }
            }
            else if (m_columnNoticeSrcData.Index == columnIndex)
            {
                if (!DataCommon.CheckData(m_columnNoticeSrcData, value))
                {
                    return false;
                }
            }

            return true;
        }

        private void KeyDownGridNotice(object sender, KeyEventArgs e)
        {
            if (Keys.Delete == e.KeyCode)
            {                
                ClearNotice();                
            }
            else if (Keys.Control == (Keys.Control & e.Modifiers))
            {
                if (Keys.V == e.KeyCode)
                {                    
                    PasteNotice();                    
                }
            }
        }

        private void CellContextMenuStripNeededGridNotice(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            if ((0 <= e.RowIndex) && (false == m_gridNotice.IsCurrentCellInEditMode))
            {
                e.ContextMenuStrip = m_menuNotice;
            }
        }
        #endregion

        #region メニュー事象
        private void OpeningMenuNotice(object sender, CancelEventArgs e)
        {
        }

        private void ClickMenuEditNotice(object sender, EventArgs e)
        {
            m_gridAssistNotice.Edit();
        }

        private void ClickMenuCopyNotice(object sender, EventArgs e)
        {
            m_gridAssistNotice.Copy();
        }

        private void ClickMenuPasteNotice(object sender, EventArgs e)
        {
            PasteNotice();
        }

        private void PasteNotice()
        {
            if (m_dataHelper != null)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            m_dataHelper = new DataHelper();

            m_gridAssistNotice.Paste();
            m_gridNotice.Invalidate();
        }

        private void PasteCellNotice(PasteCellEventArgs e)
        {
            if (!IsEnabledCellNotice(e.ColumnIndex, e.Row))
            {
                e.Result = true;
                return;
            }

            var result = true;

            object value = e.Value;
            if ((m_columnNoticeDstData.Index == e.ColumnIndex) || (m_columnNoticeSrcData.Index == e.ColumnIndex))
            {
                Data.Data itemData;
                DataSet messageSet;
                var success = m_dataHelper.TryParse(e.Value, out itemData, out messageSet);
                if (!success)
                {
                    MessageHelper.ShowError(this, messageSet, string.Empty);
                    result = false;
                }
                else
                {
                    value = itemData;
                }
            }

            if (result)
            {
                result = SetCellNotice(e.ColumnIndex, e.Row, value, true);
                if (!result)
                {
                    var paramText = MessageHelper.MakeErrorNote(m_gridNotice.Columns[e.ColumnIndex].HeaderText, e.Value);
                    using (var messageSet = MessageHelper.MakeErrorSet(21764, 
                                                                       0,
                                                                       0, string.Empty, paramText))
                    {
                        MessageHelper.ShowError(this, messageSet, string.Empty);
                    }
                }
            }

            e.Result = result;
        }

        private void ClickMenuClearNotice(object sender, EventArgs e)
        {
            ClearNotice();
        }

        private void ClearNotice()
        {
            m_gridAssistNotice.Clear(false);
            m_gridNotice.Invalidate();
        }

        private void ClearCellNotice(ClearCellEventArgs e)
        {
            var result = true;
            if (m_columnNoticeDstData.Index == e.ColumnIndex)
            {
                result = SetCellNotice(e.ColumnIndex, e.Row, Data.Data.Empty, false);
            }
            else if (m_columnNoticeSrcData.Index == e.ColumnIndex)
            {
                result = SetCellNotice(e.ColumnIndex, e.Row, Data.Data.Empty, false);
            }

            e.Result = result;
        }

        private void ClickMenuDeleteNotice(object sender, EventArgs e)
        {
            DeleteRowNotice();
        }

        private void DeleteRowNotice()
        {
            if (m_gridAssistNotice.IsDeleteMessage())
            {
                var message = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.Common_ConfirmDeleteRow;
                var dlogRet = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (DialogResult.OK == dlogRet)
                {
                    m_gridAssistNotice.Clear(true);
                    m_gridNotice.Invalidate();
                }
            }
        }

        private Boolean ClearRowNotice(DataRow row)
        {
            var result = true;
            result = SetCellNotice(m_columnNoticeDstData.Index, row, Data.Data.Empty, false);
            if (result)
            {
                result = SetCellNotice(m_columnNoticeSrcData.Index, row, Data.Data.Empty, false);
            }

            return result;
        }
        #endregion

        #region バルーン
        /// <summary>
        /// バルーン出力処理
        /// </summary>
        public override void SwitchShowBalloon()
        {
            MessageHelper.SwitchShowBalloon(m_comboBehavior, m_toolTipBehavior);
            MessageHelper.SwitchShowBalloon(m_checkSelect, m_toolTipOption);
        }

        /// <summary>
        /// フォームおよび子供のバルーンを消します。
        /// </summary>
        public override void HideBalloon()
        {
            m_toolTipBehavior.Tag = false;
            m_toolTipOption.Tag = false;
            SwitchShowBalloon();
        }
        #endregion

        #region properties
        public UInt16 ActionID { get; set; }
        public UInt16 JobID { get; set; }
        public UInt16 RoutineType { get; set; }
        public UInt16 DBComType { get; set; }        
        #endregion
    }
}
