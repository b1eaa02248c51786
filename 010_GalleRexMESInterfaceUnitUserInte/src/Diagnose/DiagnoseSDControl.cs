/*
 * Shows SD memory usage and capacity in a one-row, two-column grid and runs an SD format on
 * request. On page entry or after a format, GetSDData drives an AsyncProcessControl loop whose
 * business-layer step reads the SD diagnosis data set. Its success step stores that set in
 * m_dataSet, and SetView rewrites the single row of m_tableSdMemoryState, which the virtual-mode
 * grid reads back cell by cell through CellValueNeeded. The Format button asks for confirmation,
 * reads option driver data to count drivers in running or starting state, asks again when any are
 * found, and then calls FormatSD. If the format step fails because the unit is running, the
 * failure step offers to stop the unit first and retries through FormatSDwithStop. m_rallevikCount
 * and DAMSG carry state between these steps: the first picks the completion message, and the
 * second lets data access messages override the capacity texts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Online;
using BLInterface = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// 診断コントロール(SDメモリ)
    /// </summary>
    public class DiagnoseSDControl : DiagnosePage
    {
        #region コンポーネント定義
        /// <summary>
        /// Component container that Dispose releases when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Bordered panel 700 pixels wide and 1 pixel high at y=360, so it draws as a horizontal
        /// separator line just above the Close button at y=370.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
       
        /// <summary>
        /// Closes the page through OnPageClosed; Initialize also makes it both AcceptButton and
        /// CancelButton.
        /// </summary>
        private System.Windows.Forms.Button m_closeButton;

        /// <summary>
        /// SDメモリ状態項目ラベル
        /// </summary>
        private System.Windows.Forms.Label m_sdMemoryStateOutline;

        /// <summary>
        /// 領域初期化項目ラベル
        /// </summary>
        private System.Windows.Forms.Label m_sdMemoryFormatOutline;
        
        /// <summary>
        /// Starts the format flow in ClickFormatButton: connection-specific confirmation, option
        /// driver check, then FormatSD.
        /// </summary>
        private System.Windows.Forms.Button m_formatButton;

        /// <summary>
        /// SDメモリ状態テーブルレイアウト
        /// </summary>
        private CustomDataGridView m_sdMemoryStateDataGridView;
        #endregion

        /// <summary>
        /// SDメモリ状態一覧更新ボタン
        /// </summary>
        private System.Windows.Forms.Button m_newestStateUpDate;

        /// <summary>
        /// Usage column; Initialize binds it to USAGE_CAPACITY through DataPropertyName, which
        /// CellValueNeeded uses as the lookup key into the display row.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseSDUseCapacity;
       
        /// <summary>
        /// Max capacity column, bound to MAX_CAPACITY the same way; both columns use Fill mode with
        /// FillWeight 125, so they split the grid width evenly.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseSDMaxCapacity;

        #region m_sdMemoryStateTitle
        /// <summary>
        /// SDメモリ状態項目タイトルラベル
        /// </summary>
        private GroupTitleLabel m_sdMemoryStateTitle;
        #endregion

        #region m_sdMemoryFormatTitle
        /// <summary>
        /// SDメモリフォーマット項目タイトルラベル
        /// </summary>
        private GroupTitleLabel m_sdMemoryFormatTitle;
        #endregion
        
        #region データ定義
        /// <summary>
        /// 表示用テーブル（SDメモリ状態）
        /// </summary>
        private DataTable m_tableSdMemoryState;

        /// <summary>
        /// 表示用テーブルビュー（SDメモリ状態）
        /// </summary>
        private DataView m_viewSdMemoryState;

        /// <summary>
        /// Last data set returned by GetSDOperation; AsyncSuccessProcess_GetSDOperation stores it,
        /// and SetView reads its SDCARD_DIAGNOSIS table and its data access message.
        /// </summary>
        private DataSet m_dataSet;
        #endregion
        #region @@@@10_2専用 オプションID対応
        /// <summary>
        /// オプションデータセット
        /// </summary>
        private DataSet m_rallevikDataSet;

        /// <summary>
        /// 動作状態(LED表示)=[実行中][開始中]のオプションのカウント
        /// </summary>
        private UInt16 m_rallevikCount;

        /// <summary>
        /// データアクセス層のメッセージを解析するための変数
        /// </summary>
        private DataAccessLayerMessage DAMSG;
        #endregion 
        #region Disposeメソッド
        /// <summary>
        /// リソースを破棄する
        /// </summary>
        /// <param name="disposing">
        /// マネージリソースを破棄する場合は true。
        /// アンマネージリソースだけを破棄する場合は false。
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose, not during finalization, and
            // only when it exists.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region コンポーネント初期化メソッド
        /// <summary>
        /// コンポーネントを初期化する
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_closeButton = new System.Windows.Forms.Button();
            this.m_sdMemoryStateTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_sdMemoryStateOutline = new System.Windows.Forms.Label();
            this.m_sdMemoryFormatOutline = new System.Windows.Forms.Label();
            this.m_formatButton = new System.Windows.Forms.Button();
            this.m_sdMemoryStateDataGridView = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnDiagnoseSDUseCapacity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseSDMaxCapacity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_sdMemoryFormatTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_newestStateUpDate = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_sdMemoryStateDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(10, 360);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(700, 1);
            this.panel2.TabIndex = 0;
            // 
            // m_closeButton
            // 
            this.m_closeButton.Location = new System.Drawing.Point(610, 370);
            this.m_closeButton.Name = "m_closeButton";
            this.m_closeButton.Size = new System.Drawing.Size(100, 40);
            this.m_closeButton.TabIndex = 4;
            this.m_closeButton.Text = "Close";
            this.m_closeButton.UseVisualStyleBackColor = true;
            this.m_closeButton.Click += new System.EventHandler(this.ClickCloseButton);
            // 
            // m_sdMemoryStateTitle
            // 
            this.m_sdMemoryStateTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_sdMemoryStateTitle.Location = new System.Drawing.Point(15, 15);
            this.m_sdMemoryStateTitle.Name = "m_sdMemoryStateTitle";
            this.m_sdMemoryStateTitle.Size = new System.Drawing.Size(690, 19);
            this.m_sdMemoryStateTitle.TabIndex = 0;
            this.m_sdMemoryStateTitle.Text = "SDMemoryState";
            this.m_sdMemoryStateTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_sdMemoryStateOutline
            // 
            this.m_sdMemoryStateOutline.AutoSize = true;
            this.m_sdMemoryStateOutline.Location = new System.Drawing.Point(25, 45);
            this.m_sdMemoryStateOutline.Name = "m_sdMemoryStateOutline";
            this.m_sdMemoryStateOutline.Size = new System.Drawing.Size(123, 12);
            this.m_sdMemoryStateOutline.TabIndex = 0;
            this.m_sdMemoryStateOutline.Text = "SDMemoryStateOutline";
            // 
            // m_sdMemoryFormatOutline
            // 
            this.m_sdMemoryFormatOutline.AutoSize = true;
            this.m_sdMemoryFormatOutline.Location = new System.Drawing.Point(25, 225);
            this.m_sdMemoryFormatOutline.Name = "m_sdMemoryFormatOutline";
            this.m_sdMemoryFormatOutline.Size = new System.Drawing.Size(132, 12);
            this.m_sdMemoryFormatOutline.TabIndex = 0;
            this.m_sdMemoryFormatOutline.Text = "SDMemoryFormatOutline";
            // 
            // m_formatButton
            // 
            this.m_formatButton.Location = new System.Drawing.Point(40, 250);
            this.m_formatButton.Name = "m_formatButton";
            this.m_formatButton.Size = new System.Drawing.Size(130, 40);
            this.m_formatButton.TabIndex = 3;
            this.m_formatButton.Text = "Format";
            this.m_formatButton.UseVisualStyleBackColor = true;
            this.m_formatButton.Click += new System.EventHandler(this.ClickFormatButton);
            // 
            // m_sdMemoryStateDataGridView
            // 
            this.m_sdMemoryStateDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_sdMemoryStateDataGridView.ColumnHeadersHeight = 20;
            this.m_sdMemoryStateDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_sdMemoryStateDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.m_columnDiagnoseSDUseCapacity,
                this.m_columnDiagnoseSDMaxCapacity});
            this.m_sdMemoryStateDataGridView.Location = new System.Drawing.Point(40, 130);
            this.m_sdMemoryStateDataGridView.Name = "m_sdMemoryStateDataGridView";
            this.m_sdMemoryStateDataGridView.ReadOnly = true;
            this.m_sdMemoryStateDataGridView.RowHeadersVisible = false;
            this.m_sdMemoryStateDataGridView.RowHeadersWidth = 110;
            this.m_sdMemoryStateDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_sdMemoryStateDataGridView.RowTemplate.Height = 20;
            this.m_sdMemoryStateDataGridView.Size = new System.Drawing.Size(563, 42);
            this.m_sdMemoryStateDataGridView.TabIndex = 2;
            this.m_sdMemoryStateDataGridView.VirtualMode = true;
            this.m_sdMemoryStateDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededSDMemoryStateDataGridView);
            // 
            // m_columnDiagnoseSDUseCapacity
            // 
            this.m_columnDiagnoseSDUseCapacity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDiagnoseSDUseCapacity.FillWeight = 125F;
            this.m_columnDiagnoseSDUseCapacity.HeaderText = "UseCapacity";
            this.m_columnDiagnoseSDUseCapacity.Name = "m_columnDiagnoseSDUseCapacity";
            // 
            // m_columnDiagnoseSDMaxCapacity
            // 
            this.m_columnDiagnoseSDMaxCapacity.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDiagnoseSDMaxCapacity.FillWeight = 125F;
            this.m_columnDiagnoseSDMaxCapacity.HeaderText = "MaxCapacity";
            this.m_columnDiagnoseSDMaxCapacity.Name = "m_columnDiagnoseSDMaxCapacity";
            // 
            // m_sdMemoryFormatTitle
            // 
            this.m_sdMemoryFormatTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_sdMemoryFormatTitle.Location = new System.Drawing.Point(15, 195);
            this.m_sdMemoryFormatTitle.Name = "m_sdMemoryFormatTitle";
            this.m_sdMemoryFormatTitle.Size = new System.Drawing.Size(690, 19);
            this.m_sdMemoryFormatTitle.TabIndex = 0;
            this.m_sdMemoryFormatTitle.Text = "SDMemoryFormat";
            this.m_sdMemoryFormatTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_newestStateUpDate
            // 
            this.m_newestStateUpDate.Location = new System.Drawing.Point(40, 70);
            this.m_newestStateUpDate.Name = "m_newestStateUpDate";
            this.m_newestStateUpDate.Size = new System.Drawing.Size(130, 40);
            this.m_newestStateUpDate.TabIndex = 1;
            this.m_newestStateUpDate.Text = "NewestState\r\nUpDate\r\n";
            this.m_newestStateUpDate.UseVisualStyleBackColor = true;
            this.m_newestStateUpDate.Click += new System.EventHandler(this.ClickNewestStateUpDate);
            // 
            // DiagnoseSDControl
            // 
            this.Controls.Add(this.m_newestStateUpDate);
            this.Controls.Add(this.m_sdMemoryFormatTitle);
            this.Controls.Add(this.m_sdMemoryStateDataGridView);
            this.Controls.Add(this.m_formatButton);
            this.Controls.Add(this.m_sdMemoryFormatOutline);
            this.Controls.Add(this.m_sdMemoryStateOutline);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.m_closeButton);
            this.Controls.Add(this.m_sdMemoryStateTitle);
            this.Name = "DiagnoseSDControl";
            this.Size = new System.Drawing.Size(720, 420);
            ((System.ComponentModel.ISupportInitialize)(this.m_sdMemoryStateDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DiagnoseSDControl()
        {
            // The controls must exist before Initialize runs, because Initialize sets properties
            // on the grid and on its columns.
            InitializeComponent();

            Initialize();
        }

        #endregion

        #region Initializeメソッド
        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            // Enter and Escape both trigger the Close button, so neither key can start a format.
            this.AcceptButton = m_closeButton;
            this.CancelButton = m_closeButton;

            //DataGridView用のテーブル作成
            m_columnDiagnoseSDUseCapacity.DataPropertyName = "USAGE_CAPACITY";
            // The table column names added below must match these DataPropertyName values, because
            // CellValueNeeded indexes the DataRow by them.
            m_columnDiagnoseSDMaxCapacity.DataPropertyName = "MAX_CAPACITY";
            m_tableSdMemoryState = new System.Data.DataTable();
            m_tableSdMemoryState.Columns.Add("USAGE_CAPACITY", typeof(string));
            m_tableSdMemoryState.Columns.Add("MAX_CAPACITY", typeof(string));
            // The view wraps the table with no filter or sort, so view index 0 is table row 0.
            m_viewSdMemoryState = new System.Data.DataView(m_tableSdMemoryState);

            // Header text stays on one line rather than wrapping inside the fixed 20-pixel header
            // height.
            m_sdMemoryStateDataGridView.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            m_sdMemoryStateDataGridView.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            //dataGridView1データ設定
            m_tableSdMemoryState.Rows.Add();
            // In virtual mode the grid has no data source, so its row count is set by hand; it
            // stays 1 because SetView clears and re-adds exactly one row.
            m_sdMemoryStateDataGridView.RowCount = m_tableSdMemoryState.Rows.Count;
        }
        #endregion

        #region CellValueNeededSDMemoryStateDataGridView
        /// <summary>
        /// SDメモリ状態のDataGridView用
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">DataGridViewCellValueEventArgs</param>
        private void CellValueNeededSDMemoryStateDataGridView(object sender, System.Windows.Forms.DataGridViewCellValueEventArgs e)
        {
            // Virtual mode calls this for each cell it paints. The row comes from the view by grid
            // row index and the value from the column's DataPropertyName; for example, column 1 of
            // row 0 reads MAX_CAPACITY.
            DataRowView rowView = m_viewSdMemoryState[e.RowIndex];
            DataRow row = rowView.Row;
            e.Value = row[m_sdMemoryStateDataGridView.Columns[e.ColumnIndex].DataPropertyName];
        }
        #endregion

        #region ClickFormatButton
        /// <summary>
        /// Format実行ボタン押下時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ClickFormatButton(object sender, EventArgs e)
        {
            // 接続種別に応じた確認メッセージを作成
            DataSet dataSet;
            // Connection settings are requested with the argument 1, and only the first
            // CONNECTIONS_INFO row is used.
            BLInterface.ConnectionsFormIF.GetData(1, out dataSet);
            DataRow dataRow = dataSet.Tables["CONNECTIONS_INFO"].Rows[0];

            // Field<UInt16> requires the column to hold a UInt16; a DBNull value here throws
            // instead of choosing a message.
            ushort connectMode = dataRow.Field<UInt16>("CNCT_TYP_CD");

            string confirmFormatMsg = string.Empty;
            // Type code 1 selects the message that embeds the row's IP address; any other code
            // gets the direct-connection text.
            if (1 == connectMode) //connectMode==1=Hub
            {
                // IPアドレス取得
                string ipAddress = dataRow["IP_ADDR"].ToString();

                // Hub 表示メッセージ変更（IP引渡し対応）
                confirmFormatMsg = string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DiagnoseSDControl_ConfirmFormatSD_Hub, ipAddress);
            }
            else
            {
                // 直結
                confirmFormatMsg = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DiagnoseSDControl_ConfirmFormatSD_Direct;
            }

            //データ初期化しますか?Yesで処理続行 
            DialogResult r = MessageHelper.ShowConfirm(this,
            confirmFormatMsg,
            MessageBoxButtons.OKCancel,
            MessageBoxDefaultButton.Button2);
            
            // Cancel (Button2) is the default button, so only an explicit OK continues to the
            // option driver check.
            if (DialogResult.OK == r)
            {
                CheckRALLEVIKInstallState();
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Counts option drivers reported in running (1) or starting (2) state and decides whether
        /// the format can go ahead directly or needs a second confirmation that lists their product
        /// names.
        /// </summary>
        private void CheckRALLEVIKInstallState()
        {
            
            // Collects the product name of each matching driver, in table order, for the second
            // confirmation text.
            List<string> productNames = new List<string>();

            // オプションIDデータをDBから取得		
            GetRALLEVIKData();

            // When option data could not be read, an empty dataset comes back without RALLEVIK_INFO,
            // and that is treated as no running drivers.
            if (m_rallevikDataSet.Tables.Contains("RALLEVIK_INFO"))
            {
                DataTable rallevikInformationMCTable = m_rallevikDataSet.Tables["RALLEVIK_INFO"];

                foreach (DataRow rallevikInformationMCRow in rallevikInformationMCTable.Rows)
                {
                    // Rows with a null RUNNING_STATE are skipped and never counted.
                    if (!rallevikInformationMCRow.IsNull("RUNNING_STATE"))
                    {
                        // The direct cast unboxes the value, so the column must store a UInt16.
                        UInt16 rallevikRunningState = (UInt16)rallevikInformationMCRow["RUNNING_STATE"];

                        //実行中(1) OR 開始中(2)
                        if ((1 == rallevikRunningState) ||
                            (2 == rallevikRunningState))
                        {
                            productNames.Add(rallevikInformationMCRow["PRODUCT_NAME"].ToString());

                        }
                    }
                }

                // Kept in a field because AsyncSuccessProcess_SetSDFormatExecution reads it later
                // to choose the completion message; for example, states 1, 0 and 2 give a count of
                // 2.
                m_rallevikCount = (UInt16)productNames.Count;
            }
            else
            {
                // Reset here as well, so a count left from an earlier check does not carry over to
                // this format.
                m_rallevikCount = 0;
            }


            // A count of zero formats at once; any other UInt16 count is positive, so the second
            // branch always asks for confirmation first.
            if (0==m_rallevikCount)
            {
                // 初期化を行う
                FormatSD();
            }
            else if(0 < m_rallevikCount)
            {
                // 初期化するとオプションドライバがサポート終了しますがよろしいでしょうか？
                ShowDialogCanRemoveRALLEVIK(productNames);
            }


        }

        #region ShowDialogCanRemoveRALLEVIK
        /// <summary>
        /// ShowDialogCanRemoveRALLEVIK
        /// </summary>
        /// <param name="productNames">プロダクト名リスト</param>
        private void ShowDialogCanRemoveRALLEVIK(List<string> productNames)
        {
            // Starts as null, and string concatenation treats null as empty, so the first pass
            // yields just the first formatted name.
            string productName = null;
            for (int i = 0; i < productNames.Count; i++)
            {
                // Each name is formatted through the SUBMSG_0xFFFF resource and followed by a
                // newline; for names A and B the text is formatted A, newline, formatted B,
                // newline, before trimming.
                productName += string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.ToolErrorsSubMsg.SUBMSG_0xFFFF,
                    productNames[i]);
                productName += "\n";
            }
            //productNameの末尾の改行を除去
            char[] arrStrip = new char[] { '\n' };
            // Removes only the trailing newlines, so the list ends without a blank line. Callers
            // pass at least one name, so productName is not null here.
            string productNameStripped = productName.TrimEnd(arrStrip);

            //  初期化するとオプションドライバがサポート終了しますがよろしいでしょうか？
            string confirmRestSdMsg = string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.MessagesForRALLEVIK.DiagnoseSDControl_ConfirmFormatSD, productNameStripped);

            //データ初期化しますか?Yesで処理続行 
            DialogResult r = MessageHelper.ShowConfirm(this,
            confirmRestSdMsg,
            MessageBoxButtons.OKCancel,
            MessageBoxDefaultButton.Button2);

            // Cancel is the default button, and OK is the only path to FormatSD.
            if (DialogResult.OK == r)
            {
                FormatSD();
            }
            else
            {
                return;
            }
        }
        #endregion

        #endregion
        
        #region EnterPage
        /// <summary>
        /// 遷移時処理
        /// </summary>
        /// <param name="pageData">pageData</param>
        public override void EnterPage(PageData pageData)
        {
            // Each entry to the page re-reads the SD state; pageData is not used.
            DataToView();
        }
        #endregion

        #region EraseDataSdMemoryState
        /// <summary>
        /// SDメモリ状態表示領域の初期化
        /// </summary>
        private void EraseDataSdMemoryState()
        {
            // Clearing and then adding one blank row keeps the table at exactly one row, matching
            // the grid's RowCount, and drops the old values.
            m_tableSdMemoryState.Rows.Clear();

            CreateDataSdMemoryState();
        }
        #endregion

        #region CreateDataSdMemoryState
        /// <summary>
        /// SDメモリ状態表示領域の構築
        /// </summary>
        private void CreateDataSdMemoryState()
        {
            // The new row's fields stay DBNull until SetView fills them, so CellValueNeeded shows
            // empty cells in the meantime.
            m_tableSdMemoryState.Rows.Add();
        }
        #endregion

        #region DataToView
        /// <summary>
        /// m_dataSet→View
        /// </summary>
        private void DataToView()
        {
            // SDメモリ状態取得
            GetSDData();
        }
        #endregion

        #region MakeUsageCapacity
        /// <summary>
        /// 状態→使用容量のDataGridViw表示の差し込む文字を作成
        /// </summary>
        /// <param name="blRow"></param>
        /// <returns></returns>
        private string MakeUsageCapacity(DataRow blRow)
        {
            // Data access message flags take precedence, checked in the order unmount, file access
            // stop, formatting, format disabled. Otherwise a null USAGE_CAPACITY gives an empty
            // string, status 1 gives the formatted usage and rate, and any other status is looked
            // up in SDCardDiagnoe2Resource.
            string usageCapacity = string.Empty;

            // コネクションレイヤからのメッセージの影響を確認
            if (DAMSG != null)
            {
                // SDStateのステイタスをメッセージで上書き
                if (DAMSG.IsSDCardUnmount)
                {
                    return GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.DiagnoseSDControl_UsageCapacity_SDCardUnmount;
                }
                else if (DAMSG.IsSDCardFileAccessStop)
                {
                    return GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.DiagnoseSDControl_UsageCapacity_FileAccessStop;
                }
                else if (DAMSG.IsSDCardFormatting) // フォーマット処理実行中
                {
                    return GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.DiagnoseSDControl_UsageCapacity_SDCardFormatting;
                }
                else if (DAMSG.IsSDCardDisableFormat)
                {   // フォーマット不可
                    return GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.DiagnoseSDControl_UsageCapacity_DisableFormat;
                }
            }
            // BLレイヤからのDataSetによる判断
            if (blRow.IsNull("USAGE_CAPACITY"))
            {
                // SDCARD1_STATUS is not read when USAGE_CAPACITY is null, so the cell is empty
                // whatever the status.
                return usageCapacity;
            }
            else
            {
                // The direct cast unboxes, so SDCARD1_STATUS must be a non-null UInt16 whenever
                // USAGE_CAPACITY has a value.
                UInt16 sdStatus = (UInt16)(blRow["SDCARD1_STATUS"]);
                if (1 == sdStatus)//SDCARD1_STATUS=1正常時
                {
                    // Example: usage 2048 and rate 25 become format arguments 0 and 1 of the
                    // DiagnoseSDControl_UsageCapacity resource.
                    UInt64 nUsageCapacity = blRow.Field<UInt64>("USAGE_CAPACITY");
                    UInt16 nRate = blRow.Field<UInt16>("RATE");
                    usageCapacity = string.Format((GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.DiagnoseSDControl_UsageCapacity),
                        nUsageCapacity, nRate);
                    return usageCapacity;
                }
                else
                {

                    // A status with no entry in the dictionary leaves the cell empty rather than
                    // throwing.
                    if (DiagnoseCommon.SDCardDiagnoe2Resource.ContainsKey(sdStatus))
                    {
                        usageCapacity = DiagnoseCommon.SDCardDiagnoe2Resource[sdStatus];
                    }

                    return usageCapacity;
                }
            }
        }
        #endregion

        #region MakeMaxCapacity
        /// <summary>
        /// 状態→最大容量のDataGridViw表示の差し込む文字を作成
        /// </summary>
        /// <param name="blRow"></param>
        /// <returns></returns>
        private string MakeMaxCapacity(DataRow blRow)
        {
            // Fewer overrides apply here than for usage: only unmount and file access stop force a
            // hyphen. While a formatting or format-disabled message is present, the data set
            // values still decide this cell.
            string maxCapacity = string.Empty;

            // コネクションレイヤからのメッセージの影響を確認
            if (DAMSG != null)
            {
                if (DAMSG.IsSDCardUnmount || DAMSG.IsSDCardFileAccessStop)
                {
                    // 最大容量　-
                    return GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_Hyphen;
                }
            }
            if (blRow.IsNull("MAX_CAPACITY"))
            {
                // (DB初期時）最大容量 空白
                return maxCapacity;
            }
            else
            {
                UInt16 sdStatus = (UInt16)(blRow["SDCARD1_STATUS"]);
                // Any status other than 1 shows a hyphen; for status 3 this cell shows a hyphen,
                // while MakeUsageCapacity looks 3 up in SDCardDiagnoe2Resource.
                if (1 != sdStatus)//SDCARD1_STATUS=1正常時
                {
                    //最大容量 -
                    return GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.CommonDefine_Hyphen;
                }
                else
                {
                    // Field<UInt64> requires the stored value to be a UInt64.
                    UInt64 nMaxCapacity = blRow.Field<UInt64>("MAX_CAPACITY");
                    maxCapacity = string.Format((GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.DiagnoseSDControl_MaxCapacity),
                        nMaxCapacity);

                    return maxCapacity;
                }
            }

        }
        #endregion

        #region SetView
        /// <summary>
        /// ViewにDataSetを流し込む
        /// </summary>
        private void SetView()
        {
            // Resets the single display row first, so old values never remain when the new data
            // set has no SDCARD_DIAGNOSIS table.
            EraseDataSdMemoryState();
            System.Data.DataTable blTable = m_dataSet.Tables["SDCARD_DIAGNOSIS"];
            // DAMSG must be set before the Make methods run, because both read it to override the
            // cell texts.
            DAMSG = DataAccessLayerMessage.GetMessage(m_dataSet);//点検系動作中などのメッセージを調べるため
            // Without the table the row stays blank, but the grid is still repainted below.
            if (blTable != null)
            {
                // Every source row writes to display row 0, the only row in the table; when
                // several rows arrive, the last one's values remain.
                int i = 0;

                foreach (DataRow blRow in blTable.Rows)
                {
                    // SDメモリ状態更新
                    DataRow dstRow = m_tableSdMemoryState.Rows[i];

                    // The ItemArray order follows the column order from Initialize: usage first,
                    // then max capacity.
                    dstRow.ItemArray = new Object[] { MakeUsageCapacity(blRow), MakeMaxCapacity(blRow) };

                }
            }
            //画面を再描画する
            m_sdMemoryStateDataGridView.Invalidate();

        }
        #endregion

        #region ClickNewestStateUpDate
        /// <summary>
        /// SDメモリ状態一覧更新ボタン押下時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ClickNewestStateUpDate(object sender, EventArgs e)
        {
            LoadPageData(this);
        }
        #endregion
        
        #region LeavePage
        /// <summary>
        /// 退避時処理
        /// </summary>
        /// <param name="pageData">pageData</param>
        public override void LeavePage(PageData pageData)
        {
        }
       #endregion

        #region LoadResource
        /// <summary>
        /// リソース読み込み処理
        /// </summary>
        public override void LoadResource()
        {
            // Resource strings are applied to the child controls first, and then the row header
            // text is set; that needs row 0 to exist, which Initialize ensures by setting RowCount
            // to 1.
            System.Resources.ResourceManager resources =
            GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;

            ResourceHelper.LoadResource(resources, this);

            // SDメモリ状態項目：一覧のヘッダ名(行)
            m_sdMemoryStateDataGridView.Rows[0].HeaderCell.Value = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.DiagnoseSDControl_m_sdMemoryStateDataGridView_Row0;
        }
        #endregion

        #region ClickCloseButton
        /// <summary>
        /// 閉じるボタン押下時
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void ClickCloseButton(object sender, EventArgs e)
		{
            // Closing is signalled through OnPageClosed rather than handled by this control.
            OnPageClosed(EventArgs.Empty);
        }
        #endregion

        #region GetSDData
        /// <summary>
        /// 診断SDデータ取得
        /// </summary>
        public void GetSDData()
        {
            // 連続した非同期処理を開始する
            AsyncProcessControl ctrl = new AsyncProcessControl
            {
                page = this,
                caption = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DiagnoseSDControl_GetSDData_Executing,
                blIf = BLInterfaceCall_GetSDOperation,
                successAfterProcess = AsyncSuccessProcess_GetSDOperation
            };

            // AsyncProecess receives the control by reference and the flag is re-read after each
            // call, so the loop ends once doNextPrrocess is no longer true.
            while (ctrl.doNextPrrocess == true)
            {
                DiagnoseProcess.AsyncProecess(ref ctrl, false);
            }
        }

        /// <summary>
        /// Business-layer step for GetSDData and for the refresh after a format: it reads SD
        /// diagnosis data for this page's ConnectionID and hands back the bool result and the data
        /// set.
        /// </summary>
        private bool BLInterfaceCall_GetSDOperation(AsyncProcessControl userCtrl, out DataSet ds)
        {
            return BLInterface.UnitDiagnosisFormIF.GetSDOperation(ConnectionID, out ds);
        }

        /// <summary>
        /// Success step shared by GetSDData, FormatSD and FormatSDwithStop; it replaces m_dataSet
        /// and redraws through SetView.
        /// </summary>
        private void AsyncSuccessProcess_GetSDOperation(AsyncProcessControl userCtrl)
        {
            // 取得したデータを保存
            m_dataSet = userCtrl.ds;

            // Viewにセットする
            SetView();
        }
        #endregion

        #region @@@@10_2専用　オプションID対応用
        /// <summary>
        /// オプションドライバ情報を取得
        /// </summary> 
        public void GetRALLEVIKData()
        {
            // 連続した非同期処理を開始する
            AsyncProcessControl ctrl = new AsyncProcessControl
            {
                page = this,
                caption = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DiagnoseSDControl_GetSDData_Executing,
                blIf = BLInterfaceCall_GetRALLEVIKInfomation,
              successAfterProcess = AsyncSuccessProcess_GetRALLEVIKInfomation
            };

            // Same loop as GetSDData; CheckRALLEVIKInstallState reads m_rallevikDataSet as soon as
            // this loop returns.
            while (ctrl.doNextPrrocess == true)
            {
                DiagnoseProcess.AsyncProecess(ref ctrl, false);
            }
               
        }

        /// <summary>
        /// Only the first data set from GetInformation is passed on. A failed call is turned into a
        /// success with an empty DataSet, which has no RALLEVIK_INFO table.
        /// </summary>
        private bool BLInterfaceCall_GetRALLEVIKInfomation(AsyncProcessControl userCtrl, out DataSet ds)
        {
            bool result = false;

            byte driverIdxMax;
            DataSet dsCC;
            DataSet dsMC;
            result = BLInterface.OptionDriverIF.GetInformation(1, out dsCC, out driverIdxMax, out dsMC);
            if (result)
            {
                ds = dsCC;
            }
            else
            {
                ds = new DataSet();
                // The call is reported as successful, so the empty DataSet is handed on instead of
                // a failure.
                result = true;
            }


            return result;

        }

        /// <summary>
        /// Overwrites any option data set left from an earlier check.
        /// </summary>
        private void AsyncSuccessProcess_GetRALLEVIKInfomation(AsyncProcessControl userCtrl)
        {
            // 取得したデータを保存
            m_rallevikDataSet = userCtrl.ds;
        }
        #endregion
        #region FormatSD

        /// <summary>
        /// SD領域の初期化
        /// BL_UnitDiagnosisFormIF.SetSDFormatExecution
        /// </summary>
        public bool FormatSD()
        {
            // リモート制御要求（初期化処理委託）
            AsyncProcessControl formatCtrl = new AsyncProcessControl
            {
                page = this,
                caption = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DiagnoseSDControl_FormatSD_Executing,
                blIf = BLInterfaceCall_SetSDFormatExecution,
                failureBeforeProcess = AsyncFailureBeforeProcess_SetSDFormatExecution,
                successAfterProcess = AsyncSuccessProcess_SetSDFormatExecution,
                failedDefaultMessage = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DiagnoseSDControl_FormatSD_Failure
            };
            
            // 連続した非同期処理を開始する（最新の状態取得）
            AsyncProcessControl resCtrl = new AsyncProcessControl
            {
                page = this,
                caption = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DiagnoseSDControl_GetSDData_Executing,
                blIf = BLInterfaceCall_GetSDOperation,
                successAfterProcess = AsyncSuccessProcess_GetSDOperation,
            };

            // Holds the result of the last AsyncProecess call; it stays false if the loop body
            // never runs.
            bool result = false;
            while (formatCtrl.doNextPrrocess == true)
            {
                // resCtrl uses the same business-layer step and success step as GetSDData and is
                // passed alongside formatCtrl to read the latest state.
                result = DiagnoseProcess.AsyncProecess(ref formatCtrl, resCtrl);
            }

            return result;
        }

        /// <summary>
        /// Same two-control pattern as FormatSD, but the format step first requests a unit stop. No
        /// failure step is set, so AsyncFailureBeforeProcess_SetSDFormatExecution is not attached
        /// to this attempt.
        /// </summary>
        public bool FormatSDwithStop()
        {
            // リモート制御要求（動作状態制御停止委託）
            AsyncProcessControl formatCtrl = new AsyncProcessControl
            {
                page = this,
                caption = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DiagnoseSDControl_FormatSD_Executing,
                blIf = BLInterfaceCall_SetSDFormatExecutionWithStop,
                successAfterProcess = AsyncSuccessProcess_SetSDFormatExecution,
                failedDefaultMessage = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DiagnoseSDControl_FormatSD_Failure
            };

            // 連続した非同期処理を開始する（最新の状態取得）
            AsyncProcessControl resCtrl = new AsyncProcessControl
            {
                page = this,
                caption = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DiagnoseSDControl_GetSDData_Executing,
                blIf = BLInterfaceCall_GetSDOperation,
                successAfterProcess = AsyncSuccessProcess_GetSDOperation,
            };

            bool result = false;
            while (formatCtrl.doNextPrrocess == true)
            {
                result = DiagnoseProcess.AsyncProecess(ref formatCtrl, resCtrl);
            }

            return result;

        }
        
        /// <summary>
        /// Single format request for this page's connection, used by FormatSD.
        /// </summary>
        private bool BLInterfaceCall_SetSDFormatExecution(AsyncProcessControl userCtrl, out DataSet ds)
        {
            return BLInterface.UnitDiagnosisFormIF.SetSDFormatExecution(ConnectionID, out ds);
        }
        /// <summary>
        /// Stops the unit before formatting. When the stop fails, the format still goes ahead only
        /// if the data access message reports the same unit state; otherwise false is returned
        /// along with the stop call's data set.
        /// </summary>
        private bool BLInterfaceCall_SetSDFormatExecutionWithStop(AsyncProcessControl userCtrl, out DataSet ds)
        {
            bool result = BLInterface.UnitDiagnosisFormIF.SetUnitControlStop(ConnectionID, out ds);
            if (result == true)
            {
                result = BLInterface.UnitDiagnosisFormIF.SetSDFormatExecution(ConnectionID, out ds);
            }
            else
            {
                // 既に同じ動作状態の場合は処理を続行する
                DataAccessLayerMessage dataAccessLayerMessage = DataAccessLayerMessage.GetMessage(ds);
                // A missing message leaves result false, so the stop failure stands.
                if (dataAccessLayerMessage != null)
                {
                    if (dataAccessLayerMessage.IsSameUnitState)
                    {
                        // 処理を続行する
                        result = BLInterface.UnitDiagnosisFormIF.SetSDFormatExecution(ConnectionID, out ds);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Runs after a successful format from either FormatSD or FormatSDwithStop. It shows the
        /// completion message and then re-reads the SD state through DataToView.
        /// </summary>
        private void AsyncSuccessProcess_SetSDFormatExecution(AsyncProcessControl userCtrl)
        {
            // m_rallevikCount still holds the count from the last option check, so the completion
            // message reflects whether running option drivers were reported before the format.
            if (0 == m_rallevikCount)
            {
                // 	正常完了
                string msg = string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DiagnoseSDControl_FormatSDFinish);
                MessageHelper.ShowInformation(this, msg);

            }
            else
            {
                // 	正常完了
                string msg = string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.MessagesForRALLEVIK.DiagnoseSDControl_InfomationFormatSDFinish);
                MessageHelper.ShowInformation(this, msg);
            }

            // View更新	
            DataToView();
        }

        /// <summary>
        /// Handles a failed format step. It returns true only when the data access message reports
        /// a running unit, after asking whether to stop and then format; it returns false when
        /// there is no message or the unit is not running.
        /// </summary>
        private bool AsyncFailureBeforeProcess_SetSDFormatExecution(ref AsyncProcessControl userCtrl, DataSet ds)
        {
            // コネクションレイヤからのメッセージに対応、稼働中の場合ダイアログ表示さらに動作を続けるか中断するか変更
            DataAccessLayerMessage dataAccessLayerMessage = DataAccessLayerMessage.GetMessage(ds);
            if (dataAccessLayerMessage != null)
            {
                if (dataAccessLayerMessage.IsUnitStateRunning)
                {
                    // 	「初期化するとリモートリセットを行います。
                    string msg = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DiagnoseSDControl_ConfirmFormatRunning_Direct;
                    // The message depends on whether OnlineCommon returns an IP address, not on
                    // the connection type code that ClickFormatButton uses.
                    string ipAddress = OnlineCommon.GetIPAddress();
                    if (string.IsNullOrEmpty(ipAddress) == false)
                    {
                        msg = string.Format(GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Messages.DiagnoseSDControl_ConfirmFormatRunning_Hub, ipAddress);
                    }
                    DialogResult result = MessageHelper.ShowConfirm(
                        this,
                        msg,
                        MessageBoxButtons.OKCancel,
                        MessageBoxDefaultButton.Button2);

                    // OK starts a second, nested format attempt through FormatSDwithStop; Cancel
                    // does nothing more, and both paths return true.
                    if (DialogResult.OK == result)
                    {
                        // 初期化処理委任を、動作状態制御停止委任＋初期化処理委任に変更する
                        FormatSDwithStop();

                    }
                    //	１．[初期化する]以外が選択された場合は、初期化を中断する。

                    return true;
                }
            }

            return false;
        }


        #endregion
    }
}
