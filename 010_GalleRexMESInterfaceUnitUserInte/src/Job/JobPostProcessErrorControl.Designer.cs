using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Resources;
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    using Data = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data;

    /// <summary>
    /// 作業後処理エラー通知設定画面
    /// </summary>
    public partial class JobPostProcessErrorControl : PageControl
    {
        /// <summary>
        /// IDを取得／設定
        /// </summary>
        public ushort ID { set; get; }

        #region 部品のイベントハンドラの宣言
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 作業後処理エラータイトル
        /// </summary>
        private GroupTitleLabel m_postProcessErorrTitle;

        /// <summary>
        /// 作業後処理エラー概要
        /// </summary>
        private System.Windows.Forms.Label m_postProcessErorrOutline;

        /// <summary>
        /// 通知ラベル
        /// </summary>
        private System.Windows.Forms.Label m_notice;

        /// <summary>
        /// OKボタン
        /// </summary>
        private System.Windows.Forms.Button m_okButton;

        /// <summary>
        /// Cancelボタン
        /// </summary>
        private System.Windows.Forms.Button m_cancelButton;

        /// <summary>
        /// 作業後処理エラー通知チェックボックス
        /// </summary>
        private CustomCheckBox m_postProcessErrorNotice;

        /// <summary>
        /// 通知設定データグリッドビュー
        /// </summary>
        private CustomDataGridView m_gridNotice;

        /// <summary>
        /// 通知点データ列
        /// </summary>
        private DataSelectionColumn m_columnJobPostProcessErrorNoticePointData;

        /// <summary>
        /// 通知点データ型列
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnJobPostProcessErrorNoticePointDataType;

        /// <summary>
        /// 矢印列
        /// </summary>
        private CustomTextBoxColumn m_columnJobPostProcessErrorArrow;

        /// <summary>
        /// 通知データ列
        /// </summary>
        private DataSelectionColumn m_columnJobPostProcessErrorNoticeDataData;

        /// <summary>
        /// 通知データ型列
        /// </summary>
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnJobPostProcessErrorNoticeDataDataType;

        /// <summary>
        /// 通知設定コンテキストメニュー
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip m_menuNotice;

        /// <summary>
        /// 編集メニュー
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuEditNotice;

        /// <summary>
        /// コピーメニュー
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuCopyNotice;

        /// <summary>
        /// 貼付けメニュー
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuPasteNotice;

        /// <summary>
        /// クリアメニュー
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuClearNotice;

        /// <summary>
        /// 削除メニュー
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_menuDeleteNotice;
        #endregion

        #region 内部使用変数宣言

        /// <summary>
        /// 編集の有無
        /// </summary>
        private bool m_editing;
        #endregion

        #region 破棄

        /// <summary>
        /// 使用しているリソースをすべてクリーンアップします。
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
        #endregion

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_postProcessErorrTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_postProcessErorrOutline = new System.Windows.Forms.Label();
            this.m_notice = new System.Windows.Forms.Label();
            this.m_okButton = new System.Windows.Forms.Button();
            this.m_cancelButton = new System.Windows.Forms.Button();
            this.m_postProcessErrorNotice = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
            this.m_gridNotice = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnJobPostProcessErrorNoticePointData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
            this.m_columnJobPostProcessErrorNoticePointDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnJobPostProcessErrorArrow = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxColumn();
            this.m_columnJobPostProcessErrorNoticeDataData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
            this.m_columnJobPostProcessErrorNoticeDataDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_menuNotice = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_menuEditNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuCopyNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuPasteNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuClearNotice = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuDeleteNotice = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridNotice)).BeginInit();
            this.m_menuNotice.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_postProcessErorrTitle
            // 
            this.m_postProcessErorrTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_postProcessErorrTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_postProcessErorrTitle.Location = new System.Drawing.Point(15, 15);
            this.m_postProcessErorrTitle.Name = "m_postProcessErorrTitle";
            this.m_postProcessErorrTitle.Size = new System.Drawing.Size(770, 19);
            this.m_postProcessErorrTitle.TabIndex = 0;
            this.m_postProcessErorrTitle.Text = "PostProcessErorr";
            this.m_postProcessErorrTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_postProcessErorrOutline
            // 
            this.m_postProcessErorrOutline.AutoSize = true;
            this.m_postProcessErorrOutline.Location = new System.Drawing.Point(15, 45);
            this.m_postProcessErorrOutline.Name = "m_postProcessErorrOutline";
            this.m_postProcessErorrOutline.Size = new System.Drawing.Size(130, 12);
            this.m_postProcessErorrOutline.TabIndex = 0;
            this.m_postProcessErorrOutline.Text = "PostProcessErorrOutline";
            // 
            // m_notice
            // 
            this.m_notice.AutoSize = true;
            this.m_notice.Location = new System.Drawing.Point(40, 75);
            this.m_notice.Name = "m_notice";
            this.m_notice.Size = new System.Drawing.Size(38, 12);
            this.m_notice.TabIndex = 0;
            this.m_notice.Text = "Notice";
            // 
            // m_okButton
            // 
            this.m_okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_okButton.Location = new System.Drawing.Point(576, 230);
            this.m_okButton.Name = "m_okButton";
            this.m_okButton.Size = new System.Drawing.Size(100, 40);
            this.m_okButton.TabIndex = 3;
            this.m_okButton.Text = "OK";
            this.m_okButton.UseVisualStyleBackColor = true;
            this.m_okButton.Click += new System.EventHandler(this.ClickOKButton);
            // 
            // m_cancelButton
            // 
            this.m_cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cancelButton.Location = new System.Drawing.Point(686, 230);
            this.m_cancelButton.Name = "m_cancelButton";
            this.m_cancelButton.Size = new System.Drawing.Size(100, 40);
            this.m_cancelButton.TabIndex = 4;
            this.m_cancelButton.Text = "Cancel";
            this.m_cancelButton.UseVisualStyleBackColor = true;
            this.m_cancelButton.Click += new System.EventHandler(this.ClickCancelButton);
            // 
            // m_postProcessErrorNotice
            // 
            this.m_postProcessErrorNotice.AutoSize = true;
            this.m_postProcessErrorNotice.Location = new System.Drawing.Point(135, 74);
            this.m_postProcessErrorNotice.Name = "m_postProcessErrorNotice";
            this.m_postProcessErrorNotice.Size = new System.Drawing.Size(146, 16);
            this.m_postProcessErrorNotice.TabIndex = 1;
            this.m_postProcessErrorNotice.Text = "PostProcessErrorNotice";
            this.m_postProcessErrorNotice.UseVisualStyleBackColor = true;
            this.m_postProcessErrorNotice.CheckedChanged += new System.EventHandler(this.ChangeNoticeCheck);
            // 
            // m_gridNotice
            // 
            this.m_gridNotice.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_gridNotice.ColumnHeadersHeight = 20;
            this.m_gridNotice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_gridNotice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnJobPostProcessErrorNoticePointData,
            this.m_columnJobPostProcessErrorNoticePointDataType,
            this.m_columnJobPostProcessErrorArrow,
            this.m_columnJobPostProcessErrorNoticeDataData,
            this.m_columnJobPostProcessErrorNoticeDataDataType});
            this.m_gridNotice.Enabled = false;
            this.m_gridNotice.HideSelection = true;
            this.m_gridNotice.Location = new System.Drawing.Point(135, 106);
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
            // m_columnJobPostProcessErrorNoticePointData
            // 
            this.m_columnJobPostProcessErrorNoticePointData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobPostProcessErrorNoticePointData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.PostRoutineFailedDst;
            this.m_columnJobPostProcessErrorNoticePointData.FillWeight = 110F;
            this.m_columnJobPostProcessErrorNoticePointData.HeaderText = "Data(NoticePoint)";
            this.m_columnJobPostProcessErrorNoticePointData.Name = "m_columnJobPostProcessErrorNoticePointData";
            this.m_columnJobPostProcessErrorNoticePointData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobPostProcessErrorNoticePointData.ShowDeviceTag = true;
            this.m_columnJobPostProcessErrorNoticePointData.ShowVariableGlobal = true;
            this.m_columnJobPostProcessErrorNoticePointData.ShowVariableSystem = true;
            this.m_columnJobPostProcessErrorNoticePointData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_columnJobPostProcessErrorNoticePointDataType
            // 
            this.m_columnJobPostProcessErrorNoticePointDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobPostProcessErrorNoticePointDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnJobPostProcessErrorNoticePointDataType.FillWeight = 70F;
            this.m_columnJobPostProcessErrorNoticePointDataType.HeaderText = "DataType";
            this.m_columnJobPostProcessErrorNoticePointDataType.Name = "m_columnJobPostProcessErrorNoticePointDataType";
            this.m_columnJobPostProcessErrorNoticePointDataType.ReadOnly = true;
            this.m_columnJobPostProcessErrorNoticePointDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobPostProcessErrorNoticePointDataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_columnJobPostProcessErrorArrow
            // 
            this.m_columnJobPostProcessErrorArrow.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobPostProcessErrorArrow.FillWeight = 50F;
            this.m_columnJobPostProcessErrorArrow.HeaderText = "XX";
            this.m_columnJobPostProcessErrorArrow.Name = "m_columnJobPostProcessErrorArrow";
            this.m_columnJobPostProcessErrorArrow.ReadOnly = true;
            // 
            // m_columnJobPostProcessErrorNoticeDataData
            // 
            this.m_columnJobPostProcessErrorNoticeDataData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobPostProcessErrorNoticeDataData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.PostRoutineFailedSrc;
            this.m_columnJobPostProcessErrorNoticeDataData.FillWeight = 110F;
            this.m_columnJobPostProcessErrorNoticeDataData.HeaderText = "Data(NoticeData)";
            this.m_columnJobPostProcessErrorNoticeDataData.Name = "m_columnJobPostProcessErrorNoticeDataData";
            this.m_columnJobPostProcessErrorNoticeDataData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobPostProcessErrorNoticeDataData.ShowConstMacro = true;
            this.m_columnJobPostProcessErrorNoticeDataData.ShowDeviceTag = true;
            this.m_columnJobPostProcessErrorNoticeDataData.ShowVariableGlobal = true;
            this.m_columnJobPostProcessErrorNoticeDataData.ShowVariableLocal = true;
            this.m_columnJobPostProcessErrorNoticeDataData.ShowVariableSystem = true;
            this.m_columnJobPostProcessErrorNoticeDataData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // m_columnJobPostProcessErrorNoticeDataDataType
            // 
            this.m_columnJobPostProcessErrorNoticeDataDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobPostProcessErrorNoticeDataDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnJobPostProcessErrorNoticeDataDataType.FillWeight = 70F;
            this.m_columnJobPostProcessErrorNoticeDataDataType.HeaderText = "DataType";
            this.m_columnJobPostProcessErrorNoticeDataDataType.Name = "m_columnJobPostProcessErrorNoticeDataDataType";
            this.m_columnJobPostProcessErrorNoticeDataDataType.ReadOnly = true;
            this.m_columnJobPostProcessErrorNoticeDataDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnJobPostProcessErrorNoticeDataDataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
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
            // JobPostProcessErrorControl
            // 
            this.Controls.Add(this.m_gridNotice);
            this.Controls.Add(this.m_postProcessErrorNotice);
            this.Controls.Add(this.m_cancelButton);
            this.Controls.Add(this.m_okButton);
            this.Controls.Add(this.m_notice);
            this.Controls.Add(this.m_postProcessErorrOutline);
            this.Controls.Add(this.m_postProcessErorrTitle);
            this.Name = "JobPostProcessErrorControl";
            this.Size = new System.Drawing.Size(800, 280);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridNotice)).EndInit();
            this.m_menuNotice.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JobPostProcessErrorControl()
        {
            InitializeComponent();
            Initialize();

            // AcceptButton CancelButtonの設定
            AcceptButton = m_okButton;
            CancelButton = m_cancelButton;
        }
        #endregion

        #region 初期化処理
        /// <summary>
        /// 初期化処理
        /// </summary>
        private void Initialize()
        {
            m_gridNotice.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;      // 折り返さない
            m_gridNotice.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // データグリッドビューのカラム名の設定
            m_columnJobPostProcessErrorNoticePointData.DataPropertyName = "UI_DST_DATA";
            m_columnJobPostProcessErrorNoticePointDataType.DataPropertyName = "UI_DST_DATA_TYPE";
            m_columnJobPostProcessErrorArrow.DataPropertyName = "ARROW";
            m_columnJobPostProcessErrorNoticeDataData.DataPropertyName = "UI_SRC_DATA";
            m_columnJobPostProcessErrorNoticeDataDataType.DataPropertyName = "UI_SRC_DATA_TYPE";

            // 内部データテーブルにカラムを追加
            m_tableNotice = new DataTable();
            m_tableNotice.Columns.Add("UI_DST_DATA", System.Type.GetType("GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data"));
            m_tableNotice.Columns.Add("UI_DST_DATA_TYPE", System.Type.GetType("System.UInt16"));
            m_tableNotice.Columns.Add("ARROW", System.Type.GetType("System.String"));
            m_tableNotice.Columns.Add("UI_SRC_DATA", System.Type.GetType("GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data"));
            m_tableNotice.Columns.Add("UI_SRC_DATA_TYPE", System.Type.GetType("System.UInt16"));

            // データビューの生成
            m_viewNotice = new DataView(m_tableNotice);

            // データグリッドビューヘルパーを生成して初期化、Pasteメソッドを外部から呼ぶように指定
            m_gridAssistNotice = new CustomDataGridViewAssist(m_gridNotice, m_viewNotice);
            m_gridAssistNotice.SwapRow = new CustomDataGridViewAssist.SwapRowHandler(SwapRow);
            m_gridAssistNotice.PasteCell = new CustomDataGridViewAssist.PasteCellHandler(PasteCellNotice);
            m_gridAssistNotice.ClearCell = new CustomDataGridViewAssist.ClearCellHandler(ClearCellNotice);
            m_gridAssistNotice.ClearRow = new CustomDataGridViewAssist.ClearRowHandler(ClearRowNotice);

            // コンボボックスにデータ型を設定する。
            JobCommon.SetComboDataType(m_columnJobPostProcessErrorNoticePointDataType);
            JobCommon.SetComboDataType(m_columnJobPostProcessErrorNoticeDataDataType);

            // チェックありにダーティチェックする部品
            m_control = new List<ControlField>{
                    new ControlField("FLD_PST_NTC_FG", m_postProcessErrorNotice),
                    new ControlField("", m_gridNotice),
            };
        }
        #endregion

        #region ロード
        /// <summary>
        /// リソースのロード
        /// </summary>
        public override void LoadResource()
        {
            ResourceManager resources = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;
            ResourceHelper.LoadResource(resources, this);

            // コンテキストメニュー
            ResourceHelper.LoadResource(resources, this, m_menuNotice);

            // 列ヘッダーテキストのロード
            m_gridNotice.TopLeftHeaderCell.Value = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.JobPostProcessErrorControl_m_gridNotice_TopLeft;
        }
        #endregion

        #region ページの入場
        /// <summary>
        /// 入場時
        /// </summary>
        /// <param name="pageData">画面引継ぎ情報</param>
        public override void EnterPage(PageData pageData)
        {
            m_tableNotice.Rows.Clear();

            // データ作成
            CreateData();

            // 入場情報の作成
            DataSet resultSet;
            PostRoutineErrorFormIF.Init(ID, out resultSet);

            // BLから取得処理を呼び出し
            DataToView();
            m_editing = false;

        }

        /// <summary>
        /// 内部データを作成する。
        /// </summary>
        private void CreateData()
        {
            // データ作成
            for (int rowIndex = 0; rowIndex < 2; rowIndex++)
            {
                m_tableNotice.Rows.Add();
            }

            m_gridNotice.RowCount = m_tableNotice.Rows.Count;
        }

        /// <summary>
        /// 内部データをクリアする。
        /// </summary>
        private void EraseData()
        {
            for (int rowIndex = 0; rowIndex < 2; rowIndex++)
            {
                DataRow row = m_tableNotice.Rows[rowIndex];

                row.ItemArray = new object[]{
                    Data.Empty,
                    (ushort)0,
                    GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_Arrow_Left,
                    Data.Empty,
                    (ushort)0
                };
            }
        }

        /// <summary>
        /// DataClassから画面にデータを設定する。
        /// </summary>
        private void DataToView()
        {
            // データ作成用ヘルパを生成
            if (m_dataHelper != null)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            m_dataHelper = new DataHelper();

            // データ取得
            PostRoutineErrorFormIF.GetData(ID, out m_dataSet);

            // 作業後処理エラー通知用テーブル
            DataTable table = m_dataSet.Tables["JOBS_FAILED_POST"];
            if (table != null && (1 == table.Rows.Count))
            {
                DataRow row = table.Rows[0];

                // ジョブ処理後エラー通知
                if ((ushort)1 == (ushort)row["FLD_PST_NTC_FG"])
                {
                    m_postProcessErrorNotice.Checked = true;
                }
                else
                {
                    m_postProcessErrorNotice.Checked = false;
                }
            }

            // 表示データのコントロールへの設定
            EraseData();
            table = m_dataSet.Tables["JOB_NTC"];
            if (table != null)
            {
                foreach (DataRow row in table.Rows)
                {
                    // 作業後処理通知設定順番
                    int rowIndex = (ushort)row["NTC_ID"] - 1;
                    DataRow dest = m_tableNotice.Rows[rowIndex];

                    // 通知ポイント
                    ushort DST_CLS_CD = (ushort)row["DST_CLS_CD"];
                    ushort DST_DT_TG_ID = (ushort)row["DST_DT_TG_ID"];
                    ushort DST_DT_ID = (ushort)row["DST_DT_ID"];
                    Data dstData = m_dataHelper.MakeData(DST_CLS_CD, DST_DT_TG_ID, DST_DT_ID, (ushort)0, string.Empty);
                    ushort UI_DST_DATA_TYPE = m_dataHelper.GetDisplayDataType(dstData);

                    // 通知データ
                    ushort SRC_CLS_CD = (ushort)row["SRC_CLS_CD"];
                    ushort SRC_DT_TG_ID = (ushort)row["SRC_DT_TG_ID"];
                    ushort SRC_DT_ID = (ushort)row["SRC_DT_ID"];
                    string SRC_CNST = (string)row["SRC_CNST"];
                    ushort SRC_DT_TYP_CD = (ushort)row["SRC_DT_TYP_CD"];
                    Data srcData = m_dataHelper.MakeData(SRC_CLS_CD, SRC_DT_TG_ID, SRC_DT_ID, SRC_DT_TYP_CD, SRC_CNST);
                    ushort UI_SRC_DT_TYP_CD = m_dataHelper.GetDisplayDataType(srcData);

                    // 通知設定の設定
                    dest.ItemArray = new object[]{
                        dstData,
                        UI_DST_DATA_TYPE,
                        GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_Arrow_Left,
                        srcData,
                        UI_SRC_DT_TYP_CD
                    };
                }
            }

            // 行ヘッダーの設定
            SetRowHeaderNoticeList();

            // データビューを更新する
            m_gridNotice.Invalidate();

            // データグリッドビューの有効無効を切り替えする
            ChageGridEnable();
        }

        /// <summary>
        /// 画面からデータクラスへデータを設定する。
        /// </summary>
        private void ViewToData()
        {
            // 作業後のエラー通知用テーブル
            DataTable table = m_dataSet.Tables["JOBS_FAILED_POST"];
            if (table != null && (1 == table.Rows.Count))
            {
                DataRow row = table.Rows[0];

                if (m_postProcessErrorNotice.Checked)
                {
                    row["FLD_PST_NTC_FG"] = (ushort)1;
                }
                else
                {
                    row["FLD_PST_NTC_FG"] = (ushort)0;
                }
            }

            // 通知設定用テーブル
            table = m_dataSet.Tables["JOB_NTC"];
            int index = 0;
            // 行になるだけ繰り返し
            foreach (DataRow row in table.Rows)
            {
                // 通知IDは1始まりなので-1して行インデックスにする
                index = (ushort)row["NTC_ID"] - 1;

                DataRow src = m_tableNotice.Rows[index];

                Data data = (Data)src["UI_DST_DATA"];
                row["DST_CLS_CD"] = data.Category;
                row["DST_DT_TG_ID"] = data.Tag;
                row["DST_DT_ID"] = data.ID;

                data = (Data)src["UI_SRC_DATA"];
                row["SRC_CLS_CD"] = data.Category;
                row["SRC_DT_TG_ID"] = data.Tag;
                row["SRC_DT_ID"] = data.ID;
                row["SRC_CNST"] = data.Value;
                row["SRC_DT_TYP_CD"] = DataHelper.GetConstDataType(data);
            }

            // データ設定
            PostRoutineErrorFormIF.SetData(ID, m_dataSet);
        }

        #endregion

        #region ページ退場
        /// <summary>
        /// 退場可能チェック
        /// </summary>
        /// <param name="pageData">画面引継ぎ情報</param>
        /// <returns>false:退場不可、true:退場可能</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            bool check = true;

            // 一括更新
            ViewToData();

            // テーブルの設定を確定する
            if (PageResult.OK == m_workPageResult)
            {
                // チェック処理(BL)
                check = CheckData();

                // データ確定処理
                if (check)
                {
                    PostRoutineErrorFormIF.Commit(ID, m_dataSet);
                }
            }
            else
            {
                bool isEditing = IsEditing();
                if (isEditing)
                {
                    // メッセージ表示
                    string message = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.JobPostProcessErrorControl_ConfirmCancel;
                    DialogResult result = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                    if (DialogResult.OK != result)
                    {
                        check = false;
                    }
                }

                if (check)
                {
                    // データキャンセル処理
                    PostRoutineErrorFormIF.Cancel();
                }
            }

            if (!check)
            {
                m_workPageResult = PageResult.None;
            }

            return check;
        }
        #endregion

        #region データビュー編集
        /// <summary>
        /// エラー情報取得
        /// </summary>
        /// <returns>エラー情報取得(エラーがない場合はnullを返す)</returns>
        public override List<FormKeys> GetErrorFromData()
        {
            return new List<FormKeys> {
                new FormKeys(string.Format("{0,0:X}_{1}", 0x170, ID)),
                new FormKeys(string.Format("{0,0:X}_{1}", 0x100, ID))
            };
        }
        #endregion

        #region データ一括更新
        /// <summary>
        /// 一括更新(画面コントロールからページクラスの変数に更新)
        /// </summary>
        public override void FlushData()
        {
            ViewToData();
        }

        /// <summary>
        /// 一括更新(ページクラスの変数から画面コントロールに更新)
        /// </summary>
        public override void LoadData()
        {
            DataToView();
        }
        #endregion

        #region データ存在チェック
        /// <summary>
        /// データチェック
        /// </summary>
        /// <returns>データエラーの場合、falseが返る</returns>
        private bool CheckData()
        {
            bool check = true;
            DataSet resultSet;

            // 作業後処理通知点の設定がTRUEの場合はグリッドデータは項目必須
            if (!PostRoutineErrorFormIF.CheckPostRoutineNotice(ID, out resultSet))
            {
                // エラー処理
                MessageHelper.ShowError(this, resultSet, 0, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DefaultToolErrorMsg_0060);
                check = false;
            }
            //トリガバッファリング機能使用中にデバイストリガ以外の動作トリガであるかどうか
            else if(!PostRoutineErrorFormIF.CheckValidTriggerBuffering(ID, out resultSet))
            {
                MessageHelper.ShowError(this, resultSet, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DefaultToolErrorMsg_0040);
                check = false;
            }
            //動作トリガーが無い場合にエラーとする
            else if (!PostRoutineErrorFormIF.CheckTriggerAccessTypeCode(ID, out resultSet))
            {
                // エラー処理
                MessageHelper.ShowError(this, resultSet, 0, GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DefaultToolErrorMsg_0077);
                check = false;
            }

            // エラー時
            if (!check)
            {
                SetFocus(resultSet);
            }

            return check;
        }
        #endregion

        #region その他
        /// <summary>
        /// ページから退場
        /// </summary>
        /// <param name="pageData">画面引継ぎ情報</param>
        public override void LeavePage(PageData pageData)
        {
            PageResult = m_workPageResult;
        }

        /// <summary>
        /// データ選択や値入力等の編集中であるかどうかを取得します。
        /// </summary>
        /// <returns>データ選択や値入力等の編集中である場合はtrue、編集されていない場合はfalse。</returns>
        public override bool IsEditing()
        {
            return m_editing | PostRoutineErrorFormIF.IsUpdatedTransactionData();
        }

        #endregion
        
        #region ダイアログのボタン見出し
        /// <summary>
        /// OKボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ClickOKButton(object sender, EventArgs e)
        {
            m_workPageResult = PageResult.OK;
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// Cancelボタンクリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ClickCancelButton(object sender, EventArgs e)
        {
            m_workPageResult = PageResult.Cancel;
            OnPageClosed(EventArgs.Empty);
        }
        #endregion

        #region 作業後の処理の通知点データビュー
        #region データビューの制御
        /// <summary>
        /// 通知点データビューの CellValueNeeded イベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベント データ。</param>
        private void CellValueNeededGridNotice(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRowView rowView = m_viewNotice[e.RowIndex];
            DataRow row = rowView.Row;
            e.Value = row[m_gridNotice.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// 通知点データビューの CellValuePushed イベントハンドラです。
        /// </summary>
        /// <param name="sender">イベントの発生源。</param>
        /// <param name="e">イベント データ。</param>
        private void CellValuePushedGridNotice(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRowView rowView = m_viewNotice[e.RowIndex];
            DataRow row = rowView.Row;
            row[m_gridNotice.Columns[e.ColumnIndex].DataPropertyName] = e.Value;
            SetRowHeaderNoticeList();
            m_gridNotice.Invalidate();
        }
        #endregion

        #region ユーティリティ
        /// <summary>
        /// 通知設定データビューの行ヘッダを設定
        /// </summary>
        private void SetRowHeaderNoticeList()
        {
            for (int rowIndex = 0; rowIndex < m_gridNotice.Rows.Count; rowIndex++)
            {
                m_gridNotice.Rows[rowIndex].HeaderCell.Value = string.Format("{0,4}", rowIndex + 1);
            }
        }
        #endregion
        private void SwapRow(DataRow row1, DataRow row2)
        {
            object[] temp2 = (object[])row2.ItemArray.Clone();
            object[] temp1 = (object[])row1.ItemArray.Clone();

            temp2[0] = row2.ItemArray[0];
            temp1[0] = row1.ItemArray[0];

            row1.ItemArray = temp2;
            row2.ItemArray = temp1;
        }
        #endregion

        #region 作業後処理エラー通知設定項目と作業後通知グループチェックイベント
        /// <summary>
        /// 作業後処理エラー通知設定項目と作業後通知グループチェックボックスを連動させる
        /// </summary>
        /// <param name="sender">イベントの生成元</param>
        /// <param name="e">イベントの引数</param>
        private void ChangeNoticeCheck(object sender, EventArgs e)
        {
            ChageGridEnable();
            m_editing = true;
        }

        /// <summary>
        /// 作業後処理エラー通知設定項目と作業後通知グループチェックボックスを連動させる
        /// </summary>
        private void ChageGridEnable()
        {
            m_gridNotice.Enabled = m_postProcessErrorNotice.Checked;
        }
        #endregion

        #region データグリッド編集操作
        #region データグリッド編集操作共通
        /// <summary>
        /// セルの検証
        /// </summary>
        /// <param name="sender">イベントの生成元</param>
        /// <param name="e">イベントの引数</param>
        private void CellValidatingGridNotice(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (m_gridNotice.IsCurrentCellDirty)
            {

                // データ作成用ヘルパを生成
                if (m_dataHelper != null)
                {
                    m_dataHelper.Dispose();
                    m_dataHelper = null;
                }
                m_dataHelper = new DataHelper();

                // 変更のある行
                DataGridViewRow gridRow = m_gridNotice.Rows[e.RowIndex];
                DataRowView rowView = m_viewNotice[gridRow.Index];
                DataRow row = rowView.Row;


                bool ret = SetCellNotice(e.ColumnIndex, row, e.FormattedValue, true);
                if (!ret)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// セルの更新
        /// </summary>
        /// <param name="columnIndex">列</param>
        /// <param name="row">行</param>
        /// <param name="formattedValue">設定データ</param>
        /// <param name="withCheck">データチェックの有無</param>
        /// <returns>成功失敗</returns>
        private bool SetCellNotice(int columnIndex, DataRow row, object formattedValue, bool withCheck)
        {
            // データ変更不可の列
            if (!IsEnabledCellNotice(columnIndex, row))
            {
                return true;
            }

            // チェック
            if (withCheck)
            {
                if (!CheckItemGridNotice(formattedValue, columnIndex))
                {
                    return false;
                }
            }

            bool result = true;
            if (m_columnJobPostProcessErrorNoticePointData.Index == columnIndex)
            {
                if (formattedValue is Data)
                {
                    Data srcData = (Data)formattedValue;
                    row["UI_DST_DATA"] = srcData;
                    row["UI_DST_DATA_TYPE"] = m_dataHelper.GetDisplayDataType(srcData);
                }
            }
            else if (m_columnJobPostProcessErrorNoticeDataData.Index == columnIndex)
            {
                if (formattedValue is Data)
                {
                    Data srcData = (Data)formattedValue;
                    row["UI_SRC_DATA"] = srcData;
                    row["UI_SRC_DATA_TYPE"] = m_dataHelper.GetDisplayDataType(srcData);
                }
            }

            m_editing = true;

            return result;
        }

        /// <summary>
        /// 更新可能判定
        /// </summary>
        /// <returns>true:更新可能 false:更新不可</returns>
        private bool IsEnabledCellNotice(int columnIndex, DataRow row)
        {
            bool result = false;

            if (m_columnJobPostProcessErrorNoticePointData.Index == columnIndex)
            {
                result = true;
            }
            else if (m_columnJobPostProcessErrorNoticeDataData.Index == columnIndex)
            {
                result = true;
            }

            return result; 
        }

        /// <summary>
        /// データチェック
        /// </summary>
        /// <param name="value">入力値</param>
        /// <param name="columnIndex">列インデックス</param>
        /// <returns>データエラーの場合、falseが返る</returns>
        private bool CheckItemGridNotice(object value, int columnIndex)
        {
            // データセレクター
            if (m_columnJobPostProcessErrorNoticePointData.Index == columnIndex)
            {
                if (!DataCommon.CheckData(m_columnJobPostProcessErrorNoticePointData, value))
                {
                    return false;
                }
            }
            else if (m_columnJobPostProcessErrorNoticeDataData.Index == columnIndex)
            {
                if (!DataCommon.CheckData(m_columnJobPostProcessErrorNoticeDataData, value))
                {
                    return false;
                }
            }

            // チェックOK
            return true;
        }

        /// <summary>
        /// キーダウンイベントをハンドリングして、セルのクリア・張り付けを行います。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント発生時の状態</param>
        private void KeyDownGridNotice(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                ClearNotice();
                return;
            }

            if ((e.Modifiers & Keys.Control) == Keys.Control && e.KeyCode == Keys.V)
            {
                PasteNotice();
                return;
            }
        }

        /// <summary>
        /// 右クリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void CellContextMenuStripNeededGridNotice(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            if (0 <= e.RowIndex)
            {
                if (!m_gridNotice.IsCurrentCellInEditMode)
                {
                    e.ContextMenuStrip = m_menuNotice;
                }
            }
        }

        #region コンテキストメニュー

        /// <summary>
        /// コンテキストメニュー表示イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OpeningMenuNotice(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        /// <summary>
        /// 編集イベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ClickMenuEditNotice(object sender, EventArgs e)
        {
            m_gridAssistNotice.Edit();
        }

        /// <summary>
        /// コピーイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ClickMenuCopyNotice(object sender, EventArgs e)
        {
            m_gridAssistNotice.Copy();
        }

        /// <summary>
        /// 貼付けイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ClickMenuPasteNotice(object sender, EventArgs e)
        {
            PasteNotice();
        }

        /// <summary>
        /// 貼付け処理
        /// </summary>
        private void PasteNotice()
        {

            // データ作成用ヘルパを生成
            if (m_dataHelper != null)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            m_dataHelper = new DataHelper();

            // ペースト処理
            m_gridAssistNotice.Paste();
            m_gridNotice.Invalidate();
        }

        /// <summary>
        /// セル単位のペースト処理
        /// </summary>
        /// <param name="e">イベントの引数</param>
        private void PasteCellNotice(PasteCellEventArgs e)
        {
            // データ変更不可の列
            if (!IsEnabledCellNotice(e.ColumnIndex, e.Row))
            {
                e.Result = true;
                return;
            }

            bool _check = true;
            object value = e.Value;

            // 再チェック
            if (m_columnJobPostProcessErrorNoticePointData.Index == e.ColumnIndex ||
                m_columnJobPostProcessErrorNoticeDataData.Index == e.ColumnIndex)
            {
                Data _data;
                DataSet _set;
                bool _rec = m_dataHelper.TryParse(e.Value, out _data, out _set);
                if (!_rec)
                {
                    MessageHelper.ShowError(this, _set, string.Empty);
                    _check = false;
                }
                else
                {
                    value = _data;
                }
            }

            // セル貼付処理
            if (_check)
            {
                _check = SetCellNotice(e.ColumnIndex, e.Row, value, true);
                if (!_check)
                {
                    string note = MessageHelper.MakeErrorNote(m_gridNotice.Columns[e.ColumnIndex].HeaderText, e.Value);
                    using (DataSet error = MessageHelper.MakeErrorSet(21764UL, 0UL, new object[] { 0, string.Empty, note }))
                    {
                        MessageHelper.ShowError(this, error, string.Empty);
                    }
                }
            }

            e.Result = _check;
        }

        /// <summary>
        /// クリアイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ClickMenuClearNotice(object sender, EventArgs e)
        {
            ClearNotice();
        }

        /// <summary>
        /// クリア処理
        /// </summary>
        private void ClearNotice()
        {
            // クリア処理
            m_gridAssistNotice.Clear(false);
            m_gridNotice.Invalidate();
        }

        /// <summary>
        /// セル単位のクリア処理
        /// </summary>
        /// <param name="e">イベントの引数</param>
        private void ClearCellNotice(ClearCellEventArgs e)
        {
            //エラーチェックなし(入力値はEmptyで必ず成功する))
            bool result = true;
            if (m_columnJobPostProcessErrorNoticePointData.Index == e.ColumnIndex)
            {
                result = SetCellNotice(e.ColumnIndex, e.Row, Data.Empty, false);
            }
            else if (m_columnJobPostProcessErrorNoticeDataData.Index == e.ColumnIndex)
            {
                result = SetCellNotice(e.ColumnIndex, e.Row, Data.Empty, false);
            }

            e.Result = result;
        }

        /// <summary>
        /// 削除クリックイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ClickMenuDeleteNotice(object sender, EventArgs e)
        {
            DeleteRowNotice();
        }

        /// <summary>
        /// 行削除処理
        /// </summary>
        private void DeleteRowNotice()
        {
            if (m_gridAssistNotice.IsDeleteMessage())
            {
                // 行削除確認メッセージ
                string _message = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.Common_ConfirmDeleteRow;
                DialogResult _result = MessageHelper.ShowConfirm(this, _message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
                if (DialogResult.OK == _result)
                {
                    m_gridAssistNotice.Clear(true);
                    m_gridNotice.Invalidate();
                }
            }
        }

        /// <summary>
        /// 行削除処理
        /// </summary>
        /// <param name="row">クリア対象行</param>
        /// <returns>成功失敗</returns>
        private bool ClearRowNotice(DataRow row)
        {
            bool result = true;

            // 通知点
            result = SetCellNotice(m_columnJobPostProcessErrorNoticePointData.Index, row, Data.Empty, false);
            if (result)
            {
                // 通知データ
                result = SetCellNotice(m_columnJobPostProcessErrorNoticeDataData.Index, row, Data.Empty, false);
            }

            return result;
        }
        #endregion
        #endregion
        #endregion

    }
}
