using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    using Data = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.Data;

    /// <summary>
    /// ジョブトリガ ハンドシェイクコントロールクラスです。
    /// </summary>
    public class JobTriggerHandShakeControl : PageControl
    {
        #region - Field (Private) -

        private System.ComponentModel.IContainer components;

        private CustomDataGridView m_gridHandshake;
        private System.Windows.Forms.Label m_handshakeOutline;
        private System.Windows.Forms.ContextMenuStrip m_menuHandshake;
        private System.Windows.Forms.ToolStripMenuItem m_menuEditHandshake;
        private System.Windows.Forms.ToolStripMenuItem m_menuCopyHandshake;
        private System.Windows.Forms.ToolStripMenuItem m_menuPasteHandshake;
        private System.Windows.Forms.ToolStripMenuItem m_menuClearHandshake;
        private System.Windows.Forms.ToolStripMenuItem m_menuDeleteHandshake;
        private GroupTitleLabel m_handshakeTitle;
        private DataSelectionColumn m_columnJobTriggerValueWatchHandshakeData;
        private DataGridViewComboBoxColumn m_columnJobTriggerValueWatchHandshakeDataType;

        #region サブタスク②ロジックなどが入る予定の箇所です。

        //サブタスク②ここから
        private DataSet m_dataSet;                                  // DataSetクラスオブジェクト
        private DataTable m_tableHandshake;                         // 保持情報テーブル
        private DataView m_viewHandshake;                           // ハンドシェイクビュー
        private CustomDataGridViewAssist m_gridAssistHandshake;       // DataGridViewアシスト
        private DataHelper m_dataHelper;


        private bool m_editing;
        #endregion


        #endregion

        #region - Function (Protected) -
        /// <summary>
        /// 使用されているリソースに対し、後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // Field
            if (disposing)
            {
                // DataHelperの解放
                if (null != m_dataHelper)
                {
                    m_dataHelper.Dispose();
                    m_dataHelper = null;
                }
            }

            // Field
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 領域      : コンポーネント デザイナーで生成されたコードです。 -

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コードエディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_handshakeTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_gridHandshake = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_handshakeOutline = new System.Windows.Forms.Label();
            this.m_menuHandshake = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_menuEditHandshake = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuCopyHandshake = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuPasteHandshake = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuClearHandshake = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuDeleteHandshake = new System.Windows.Forms.ToolStripMenuItem();
            this.m_columnJobTriggerValueWatchHandshakeData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
            this.m_columnJobTriggerValueWatchHandshakeDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridHandshake)).BeginInit();
            this.m_menuHandshake.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_handshakeTitle
            // 
            this.m_handshakeTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_handshakeTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_handshakeTitle.Location = new System.Drawing.Point(0, 0);
            this.m_handshakeTitle.Name = "m_handshakeTitle";
            this.m_handshakeTitle.Size = new System.Drawing.Size(730, 20);
            this.m_handshakeTitle.TabIndex = 0;
            this.m_handshakeTitle.Text = "Handshake";
            this.m_handshakeTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_gridHandshake
            // 
            this.m_gridHandshake.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_gridHandshake.ColumnHeadersHeight = 20;
            this.m_gridHandshake.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_gridHandshake.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnJobTriggerValueWatchHandshakeData,
            this.m_columnJobTriggerValueWatchHandshakeDataType});
            this.m_gridHandshake.HideSelection = true;
            this.m_gridHandshake.Location = new System.Drawing.Point(15, 70);
            this.m_gridHandshake.Name = "m_gridHandshake";
            this.m_gridHandshake.RowHeadersWidth = 200;
            this.m_gridHandshake.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_gridHandshake.RowTemplate.Height = 20;
            this.m_gridHandshake.Size = new System.Drawing.Size(670, 62);
            this.m_gridHandshake.TabIndex = 1;
            this.m_gridHandshake.VirtualMode = true;
            this.m_gridHandshake.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGridHandshake);
            this.m_gridHandshake.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingGridHandshake);
            this.m_gridHandshake.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGridHandshake);
            this.m_gridHandshake.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedGridHandshake);
            this.m_gridHandshake.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownGridHandshake);
            // 
            // m_handshakeOutline
            // 
            this.m_handshakeOutline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_handshakeOutline.Location = new System.Drawing.Point(0, 30);
            this.m_handshakeOutline.Name = "m_handshakeOutline";
            this.m_handshakeOutline.Size = new System.Drawing.Size(730, 20);
            this.m_handshakeOutline.TabIndex = 0;
            this.m_handshakeOutline.Text = "HandshakeOutline";
            // 
            // m_menuHandshake
            // 
            this.m_menuHandshake.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuEditHandshake,
            this.m_menuCopyHandshake,
            this.m_menuPasteHandshake,
            this.m_menuClearHandshake,
            this.m_menuDeleteHandshake});
            this.m_menuHandshake.Name = "m_menuHandshake";
            this.m_menuHandshake.Size = new System.Drawing.Size(69, 114);
            this.m_menuHandshake.Opening += new System.ComponentModel.CancelEventHandler(this.OpeningMenuHandshake);
            // 
            // m_menuEditHandshake
            // 
            this.m_menuEditHandshake.Name = "m_menuEditHandshake";
            this.m_menuEditHandshake.Size = new System.Drawing.Size(68, 22);
            this.m_menuEditHandshake.Click += new System.EventHandler(this.ClickMenuEditHandshake);
            // 
            // m_menuCopyHandshake
            // 
            this.m_menuCopyHandshake.Name = "m_menuCopyHandshake";
            this.m_menuCopyHandshake.Size = new System.Drawing.Size(68, 22);
            this.m_menuCopyHandshake.Click += new System.EventHandler(this.ClickMenuCopyHandshake);
            // 
            // m_menuPasteHandshake
            // 
            this.m_menuPasteHandshake.Name = "m_menuPasteHandshake";
            this.m_menuPasteHandshake.Size = new System.Drawing.Size(68, 22);
            this.m_menuPasteHandshake.Click += new System.EventHandler(this.ClickMenuPasteHandshake);
            // 
            // m_menuClearHandshake
            // 
            this.m_menuClearHandshake.Name = "m_menuClearHandshake";
            this.m_menuClearHandshake.Size = new System.Drawing.Size(68, 22);
            this.m_menuClearHandshake.Click += new System.EventHandler(this.ClickMenuClearHandshake);
            // 
            // m_menuDeleteHandshake
            // 
            this.m_menuDeleteHandshake.Name = "m_menuDeleteHandshake";
            this.m_menuDeleteHandshake.Size = new System.Drawing.Size(68, 22);
            this.m_menuDeleteHandshake.Click += new System.EventHandler(this.ClickMenuDeleteHandshake);
            // 
            // m_columnJobTriggerValueWatchHandshakeData
            // 
            this.m_columnJobTriggerValueWatchHandshakeData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobTriggerValueWatchHandshakeData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.HandshakeStart;
            this.m_columnJobTriggerValueWatchHandshakeData.FillWeight = 260F;
            this.m_columnJobTriggerValueWatchHandshakeData.HeaderText = "Data";
            this.m_columnJobTriggerValueWatchHandshakeData.Name = "m_columnJobTriggerValueWatchHandshakeData";
            this.m_columnJobTriggerValueWatchHandshakeData.ShowDeviceTag = true;
            // 
            // m_columnJobTriggerValueWatchHandshakeDataType
            // 
            this.m_columnJobTriggerValueWatchHandshakeDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnJobTriggerValueWatchHandshakeDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnJobTriggerValueWatchHandshakeDataType.FillWeight = 208F;
            this.m_columnJobTriggerValueWatchHandshakeDataType.HeaderText = "DataType";
            this.m_columnJobTriggerValueWatchHandshakeDataType.Name = "m_columnJobTriggerValueWatchHandshakeDataType";
            this.m_columnJobTriggerValueWatchHandshakeDataType.ReadOnly = true;
            this.m_columnJobTriggerValueWatchHandshakeDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // JobTriggerHandShakeControl
            // 
            this.Controls.Add(this.m_handshakeTitle);
            this.Controls.Add(this.m_handshakeOutline);
            this.Controls.Add(this.m_gridHandshake);
            this.Name = "JobTriggerHandShakeControl";
            this.Size = new System.Drawing.Size(730, 290);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridHandshake)).EndInit();
            this.m_menuHandshake.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region コンストラクタ・デストラクタ-

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public JobTriggerHandShakeControl()
        {
            // 設計時サポート用のメソッドです。
            InitializeComponent();

            // 画面固有の初期化を行う場合は、この後に処理を記述します。
            Initialize();
        }

        /// <summary>
        /// 画面項目を初期化します。
        /// </summary>
        private void Initialize()
        {
            // DataGridView列ヘッダースタイル
            m_gridHandshake.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;

            // テーブルのスキーマをデータグリッドビュー列のプロパティにひもづける。
            m_columnJobTriggerValueWatchHandshakeData.DataPropertyName
                = "UI_DATA";

            m_columnJobTriggerValueWatchHandshakeDataType.DataPropertyName = "UI_DATA_TYPE";

            #region サブタスク②ロジックなどが入る予定の箇所です。

            //サブタスク②ここから
            // テーブルを作成
            m_tableHandshake = new DataTable();
            m_tableHandshake.Columns.Add("UI_DATA", typeof(MESInterfaceUnit.UserInterfaceLayer.Data.Data));
            m_tableHandshake.Columns.Add("UI_DATA_TYPE", typeof(ushort));

            // ハンドシェイク情報のビュー
            m_viewHandshake = new DataView(m_tableHandshake);

            // グリッドアシスト
            m_gridAssistHandshake
                = new CustomDataGridViewAssist
                      (m_gridHandshake, m_viewHandshake);
            //コールバック実装
            m_gridAssistHandshake.PasteCell = PasteCellHandshake;
            m_gridAssistHandshake.ClearCell = ClearCellHandshake;
            m_gridAssistHandshake.ClearRow = ClearRowHandshake;

            // 行数を元に、グリッドライン表示させる行数を増加させます。
            m_tableHandshake.Rows.Add(new object[] { });
            m_tableHandshake.Rows.Add(new object[] { });
            m_gridHandshake.RowCount = m_tableHandshake.Rows.Count;
            JobCommon.SetComboDataType(m_columnJobTriggerValueWatchHandshakeDataType);
            //サブタスク②ここまで
            #endregion

            // Control Fieldの設定
            m_control = new List<ControlField> {
			    new ControlField("", m_gridHandshake)
		    };
        }

        #endregion

        #region - Function (Override) -

        /// <summary>
        /// [継承] リソースファイル内の文字列をロードします。
        /// </summary>
        public override void LoadResource()
        {
            // Resources
            System.Resources.ResourceManager resources
                = MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;

            // Label, Button
            ResourceHelper.LoadResource(resources, this);

            // Menu
            ResourceHelper.LoadResource(resources, this, m_menuHandshake);

            // GridViewの行ヘッダー
            m_gridHandshake.Rows[0].HeaderCell.Value = Resources.JobTriggerHandShakeControl_m_gridHandshake_Row0;
            m_gridHandshake.Rows[1].HeaderCell.Value = Resources.JobTriggerHandShakeControl_m_gridHandshake_Row1;
        }

        /// <summary>
        /// [継承] ページが移動してきた時に呼び出されます。
        /// </summary>
        /// <param name="pageData">ページデータ</param>
        public override void EnterPage(PageData pageData)
        {
            // マスタが空の状態を作る。
            m_tableHandshake.Rows.Clear();

            //データ生成
            CreateDataHandshake();

            // データをビューにセットする。
            DataToView();
            m_editing = false;
        }

        public override void FlushData()
        {
            ViewToData();
        }

        public override void LoadData()
        {
            DataToView();
        }

        private void CreateDataHandshake()
        {
            m_tableHandshake.Rows.Add(new object[] {});
            m_tableHandshake.Rows.Add(new object[] {});
        }

        private void EraseDataHandshake()
        {
            DataRow rRow0 = m_tableHandshake.Rows[0];
            rRow0.ItemArray = new object[] { MESInterfaceUnit.UserInterfaceLayer.Data.Data.Empty, (ushort)0 };
            DataRow rRow1 = m_tableHandshake.Rows[1];
            rRow1.ItemArray = new object[] { MESInterfaceUnit.UserInterfaceLayer.Data.Data.Empty, (ushort)0 };
        }

        /// <summary>
        /// DataSetのデータをビューに表示します。
        /// </summary>
        private void DataToView()
        {
            // DataHelperの解放
            if (null != m_dataHelper)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            m_dataHelper = new DataHelper();

            //データ取得
            LoadDataSet();
            EraseDataHandshake();
            // 画面ビューにセットします。
            DataTable wTable = m_dataSet.Tables["TRG_HNDSHK"];
            if (null != wTable)
            {
                DataRow wRow = wTable.Rows[0];
                //1行目
                DataRow rRow0 = m_tableHandshake.Rows[0];
                ushort ClassCode1 = (ushort)wRow["STRT_REQ_CLS_CD"];
                ushort TagCode1 = (ushort)wRow["STRT_REQ_DT_TG_ID"];
                ushort DataID1 = (ushort)wRow["STRT_REQ_DT_ID"];
                Data data1 = m_dataHelper.MakeData(ClassCode1, TagCode1, DataID1, 0, string.Empty);
                ushort type1 = m_dataHelper.GetDisplayDataType(data1, 0);
                rRow0.ItemArray = new object[] { data1, type1 };
                //2行目
                DataRow rRow1 = m_tableHandshake.Rows[1];
                ushort ClassCode2 = (ushort)wRow["END_RES_CLS_CD"];
                ushort TagCode2 = (ushort)wRow["END_RES_DT_TG_ID"];
                ushort DataID2 = (ushort)wRow["END_RES_DT_ID"];
                Data data2 = m_dataHelper.MakeData(ClassCode2, TagCode2, DataID2, 0, string.Empty);
                ushort type2 = m_dataHelper.GetDisplayDataType(data2, 0);
                rRow1.ItemArray = new object[] { data2, type2 };
            }

            // 画面に再描画要求をだす
            m_gridHandshake.Invalidate();
        }

        /// <summary>
        /// ビューのデータをデータセットに格納します。
        /// </summary>
        private void ViewToData()
        {
            DataTable wTable = m_dataSet.Tables["TRG_HNDSHK"];
            foreach (DataRow wRow in wTable.Rows)
            {
                //1行目
                DataRow rRow0 = m_tableHandshake.Rows[0];
                Data data1 = (Data)rRow0["UI_DATA"];
                wRow["STRT_REQ_CLS_CD"] = data1.Category;
                wRow["STRT_REQ_DT_TG_ID"] = data1.Tag;
                wRow["STRT_REQ_DT_ID"] = data1.ID;

                //2行目
                DataRow rRow1 = m_tableHandshake.Rows[1];
                Data data2 = (Data)rRow1["UI_DATA"];
                wRow["END_RES_CLS_CD"] = data2.Category;
                wRow["END_RES_DT_TG_ID"] = data2.Tag;
                wRow["END_RES_DT_ID"] = data2.ID;
            }
            ConditionSetFormIF.SetData(JobID, ID, m_dataSet);
        }


        /// <summary>
        /// DataSetデータをロードします。
        /// </summary>
        private void LoadDataSet()
        {
            // データベースからデータを取得する
            ConditionSetFormIF.GetData(JobID, ID, out m_dataSet);

            //テーブルの削除
            List<DataTable> tableList = new List<DataTable>();
            foreach (DataTable value in m_dataSet.Tables)
            {
                if (value.TableName != "TRG_HNDSHK")
                {
                    tableList.Add(value);
                }
            }
            foreach (DataTable value in tableList)
            {
                m_dataSet.Tables.Remove(value);
            }
        }

        #region [カバー漏れ対応]離脱チェック-
        /// <summary>
        /// [継承] ページを離れようとした時に呼び出されます。
        /// ページを移動して良いかを、戻り値で返します。
        /// </summary>
        /// <returns>正常時はtrue、エラー時はfalseです。</returns>
        public override bool CanLeavePage(PageData pageData)
        {
            //==========================================================
            // 離脱チェック（全コントロール共通）
            //==========================================================
            ViewToData();

            // 正常終了
            return true;
        }
        #endregion

        /// <summary>
        /// [継承] 編集中かを判定します。
        /// </summary>
        /// <returns>編集中の場合はTrue</returns>
        public override bool IsEditing() 
        {
            return m_editing;
        }

        /// <summary>
        /// [継承] コントロールにフォーカスを設定します。
        /// </summary>
        /// <param name="ds">DataSet</param>
        public override void SetFocus(DataSet ds = null)
        {
            decimal wRowNo;
            string wItemName;
            bool wFinFlg = false;
            if (!GetFocusItem(ds, out wRowNo, out wItemName))
            {
                return;
            }

            // グループの場合はGroup分加算する
            if ("END_RES_CLS_CD" == (string)ds.Tables["ERROR_INFO_USE_MSG"].Rows[0]["ERROR_NOTE2"])
            {
                wRowNo++;
            }

            //任意のコントロールにフォーカスを持たせる
            foreach (ControlField wControlField in m_control)
            {
                //コントロールの中からDataGridViewを選択する
                if (wControlField.FieldName.Equals(""))
                {
                    DataGridView wDataGridView = (DataGridView)wControlField.Control;
                    foreach (DataGridViewColumn cell in wDataGridView.Columns)
                    {
                        //エラー対象の項目名がどのセルの設定項目かを確認する
                        if (cell.DataPropertyName.Equals(wItemName))
                        {
                            wDataGridView.CurrentCell = null;
                            wDataGridView.CurrentCell = wDataGridView[cell.Index, (int)wRowNo - 1];
                            wDataGridView.Focus();
                            m_controlForcus = wDataGridView;
                            wFinFlg = true;
                            break;
                        }
                    }
                }
                if (wFinFlg)
                {
                    break;
                }
            }
            if (wFinFlg != true)
            {
                base.SetFocus(ds);
            }
        }
        #endregion

        #region - Event (Handler) -

        /// <summary>
        /// グリッド 参照読取イベントのハンドラです。
        /// </summary>
        /// <param name="sender">Event send</param>
        /// <param name="e">Event args.</param>
        private void CellValueNeededGridHandshake(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRowView wRowView = m_viewHandshake[e.RowIndex];
            DataRow wRow = wRowView.Row;

            // 参照読取
            e.Value = wRow[m_gridHandshake.Columns[e.ColumnIndex].DataPropertyName];
        }

        /// <summary>
        /// グリッド 参照書込イベントのハンドラです。
        /// </summary>
        /// <param name="sender">Event send</param>
        /// <param name="e">Event args.</param>
        private void CellValuePushedGridHandshake(object sender, DataGridViewCellValueEventArgs e)
        {
            DataRowView wRowView = m_viewHandshake[e.RowIndex];
            DataRow wRow = wRowView.Row;

            // 参照書込
            wRow[m_gridHandshake.Columns[e.ColumnIndex].DataPropertyName] = e.Value;

            // 画面に再描画要求をだす
            m_gridHandshake.Invalidate();
        }

        /// <summary>
        /// グリッド 検証イベントのハンドラです。
        /// </summary>
        /// <param name="sender">Event send</param>
        /// <param name="e">Event args.</param>
        private void CellValidatingGridHandshake(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // 値が変更されている場合のみ検証・更新を行う
            if (m_gridHandshake.IsCurrentCellDirty)
            {
                // DataHelperの解放
                if (null != m_dataHelper)
                {
                    m_dataHelper.Dispose();
                    m_dataHelper = null;
                }
                m_dataHelper = new DataHelper();


                DataGridViewRow wGridRow = m_gridHandshake.Rows[e.RowIndex];
                DataRowView wRowView = m_viewHandshake[wGridRow.Index];
                DataRow wRow = wRowView.Row;
                bool check =  SetCellHandshake(e.ColumnIndex, wRow, e.FormattedValue, true);

                if (false == check)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// グリッド セル設定
        /// </summary>
        /// <param name="columnIndex">列</param>
        /// <param name="row">行</param>
        /// <param name="formattedValue">設定値</param>
        /// <param name="withCheck">チェック有無</param>
        /// <returns>処理結果</returns>
        private bool SetCellHandshake(int columnIndex, DataRow row, object formattedValue, bool withCheck)
        {
            if (false == IsEnabledCellHandshake(columnIndex, row))
            {
                return true;
            }

            // セル入力チェック
            bool checkCell=true;
            if (withCheck)
            {
                checkCell = CheckItemGridHandshake(formattedValue, columnIndex);
                if (false == checkCell)
                {
                    return false;
                }
            }
            #region サブタスク②管理領域が入る予定の箇所です。

            // サブタスク②ここから
            // 画面の値よりデータを取得します。
            bool check = true;
            if (this.m_columnJobTriggerValueWatchHandshakeData.Index == columnIndex  && formattedValue is Data)
            {
                Data value = (Data)formattedValue;
                row["UI_DATA"] = value;
                row["UI_DATA_TYPE"] = m_dataHelper.GetDisplayDataType(value, 0);
            }

            m_editing = true;
            //サブタスク②ここまで
            #endregion
            return check;
        }

        /// <summary>
        /// グリッド状態取得
        /// </summary>
        /// <param name="columnIndex">列</param>
        /// <param name="row">行</param>
        /// <returns>処理結果</returns>
        private bool IsEnabledCellHandshake(int columnIndex, DataRow row)
        {
            bool check = false;
            if (this.m_columnJobTriggerValueWatchHandshakeData.Index == columnIndex)
            {
                check = true;
            }

            return check;
        }

        /// <summary>
        /// グリッドセル入力チェック
        /// </summary>
        /// <param name="value">設定値</param>
        /// <param name="columnIndex">列</param>
        /// <returns>処理結果</returns>
        private bool CheckItemGridHandshake(object value, int columnIndex)
        {
            if ((this.m_columnJobTriggerValueWatchHandshakeData.Index == columnIndex) && !DataCommon.CheckData(m_columnJobTriggerValueWatchHandshakeData, value))
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// キー押下のイベントです。
        /// </summary>
        /// <param name="sender">Event send.</param>
        /// <param name="e">Event args.</param>
        private void KeyDownGridHandshake(object sender, KeyEventArgs e)
        {            
            // Deleteの場合、選択しているセルをクリアします。
            if (Keys.Delete == e.KeyCode)
            {
                ClearHandshake();
            }

            // Ctrlを押しながらVの場合、ペーストを行います。
            if (Keys.None != (e.Modifiers & Keys.Control) &&
                Keys.V == e.KeyCode)
            {
                PasteHandshake();
            }
        }

        /// <summary>
        /// Gridコンテキストメニュー表示必要のイベントです。
        /// </summary>
        /// <param name="sender">Event send.</param>
        /// <param name="e">Event args.</param>
        private void CellContextMenuStripNeededGridHandshake(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            if (0 <= e.RowIndex &&
                !m_gridHandshake.IsCurrentCellInEditMode)
            {
                e.ContextMenuStrip = m_menuHandshake;
            }
        }
        #endregion

        #region - Event (Handler) -ContextMenu

        /// <summary>
        /// コンテキストメニューのOpeningイベントです。
        /// </summary>
        /// <param name="sender">Event send.</param>
        /// <param name="e">Event args.</param>
        private void OpeningMenuHandshake(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// コンテキストメニューの「編集」クリックイベントです。
        /// </summary>
        /// <param name="sender">Event send.</param>
        /// <param name="e">Event args.</param>
        private void ClickMenuEditHandshake(object sender, System.EventArgs e)
        {
            m_gridAssistHandshake.Edit();
        }

        /// <summary>
        /// コンテキストメニューの「コピー」クリックイベントです。
        /// </summary>
        /// <param name="sender">Event send.</param>
        /// <param name="e">Event args.</param>
        private void ClickMenuCopyHandshake(object sender, System.EventArgs e)
        {
            m_gridAssistHandshake.Copy();
        }

        /// <summary>
        /// コンテキストメニューの「ペースト」クリックイベントです。
        /// </summary>
        /// <param name="sender">Event send.</param>
        /// <param name="e">Event args.</param>
        private void ClickMenuPasteHandshake(object sender, System.EventArgs e)
        {
            PasteHandshake();
        }

        private void PasteHandshake()
        {
            // DataHelperの解放
            if (null != m_dataHelper)
            {
                m_dataHelper.Dispose();
                m_dataHelper = null;
            }
            m_dataHelper = new DataHelper();


            m_gridAssistHandshake.Paste();
            m_gridHandshake.Invalidate();
        }

        /// <summary>
        /// ペースト コールバック
        /// </summary>
        /// <param name="e">ペースト イベント引数を格納した PasteCellEventArgs。このメソッドを実行すると、列にペーストされた値がこのイベント引数に格納されます。</param>
        private void PasteCellHandshake(PasteCellEventArgs e)
        {
            // 入力不可セルは直ちに終了
            if (false == IsEnabledCellHandshake(e.ColumnIndex, e.Row))
            {
                e.Result = true;
                return;
            }

            //==========================================================
            // [補足]処理共通化のため、ペーストはセル変更処理を介す。
            //       なお、入力チェック処理によるエラー時のFocus制御は、
            //       CellValidating 内(SetCellHandshake)に実装しています。
            //==========================================================

            bool check = true;
            object value = e.Value;

            #region データセル
            
            // データ列は選択しているデータチェック
            if (this.m_columnJobTriggerValueWatchHandshakeData.Index == e.ColumnIndex)
            {
                // 値を変換
                Data wValue;
                DataSet loe;
                bool parsed = m_dataHelper.TryParse(e.Value, out wValue, out loe);
                if (false == parsed)
                {
                    MessageHelper.ShowError(this, loe, string.Empty);
                    check = false;
                }
                else
                {
                    value = wValue;
                }
            }

            #endregion

            // データセルの設定を行います。
            if (check)
            {
                check = SetCellHandshake(e.ColumnIndex, e.Row, value, true);
                if (!check)
                {
                    string parsingNote = MessageHelper.MakeErrorNote(
                        m_gridHandshake.Columns[e.ColumnIndex].HeaderText, e.Value);
                    DataSet message =
                        MessageHelper.MakeErrorSet(21764, 0, 0, string.Empty, parsingNote);
                    using (message)
                    {
                        MessageHelper.ShowError(this, message, string.Empty);
                    }
                }
            }

            // 戻り値(OK時はtrue、NG時はfalse)
            e.Result = check;
        }

        /// <summary>
        /// コンテキストメニューの「クリア」クリックイベントです。
        /// </summary>
        /// <param name="sender">Event send.</param>
        /// <param name="e">Event args.</param>
        private void ClickMenuClearHandshake(object sender, System.EventArgs e)
        {
            ClearHandshake();
        }

        /// <summary>
        /// クリアを行います。
        /// </summary>
        private void ClearHandshake()
        {
            // アシストでクリアを行う。
            m_gridAssistHandshake.Clear(false);

            // 画面の再描画要求をだす
            m_gridHandshake.Invalidate();
        }


        /// <summary>
        /// クリア コールバック
        /// </summary>
        /// <param name="e">クリア イベント引数を格納した ClearCellEventArgs。このメソッドを実行すると、列にペーストされた値がこのイベント引数に格納されます。</param>
        private void ClearCellHandshake(ClearCellEventArgs e)
        {
            // データセルが空の場合は、ペーストなしのパラメタで更新を行う。
            bool check = true;
            if (this.m_columnJobTriggerValueWatchHandshakeData.Index == e.ColumnIndex)
            {
                // SetCellHandshakeのなかで、Dataを参照して使用しているため、
                // Emptyを渡すことで変更をする。
                check = SetCellHandshake(e.ColumnIndex, e.Row,
                    Data.Empty, false);
            }

            // 戻り値(OK時はtrue、NG時はfalse)
            e.Result = check;
        }

        /// <summary>
        ///  コンテキストメニューの「行削除」クリックイベントです。
        /// </summary>
        /// <param name="sender">Event send.</param>
        /// <param name="e">Event args.</param>
        private void ClickMenuDeleteHandshake(object sender, System.EventArgs e)
        {
            DeleteRowHandshake();
        }

        /// <summary>
        /// 行削除を行います。
        /// </summary>
        private void DeleteRowHandshake()
        {
            // アシストで行削除を行う。
            if (m_gridAssistHandshake.IsDeleteMessage())
            {
                string message = Messages.Common_ConfirmDeleteRow;
                DialogResult dRet
                    = MessageHelper.ShowConfirm(this, message,
                        MessageBoxButtons.OKCancel,
                            MessageBoxDefaultButton.Button2);

                // [OK]ボタンが押下された場合
                if (DialogResult.OK == dRet)
                {
                    m_gridAssistHandshake.Clear(true);
                    // 画面の再描画要求をだす
                    m_gridHandshake.Invalidate();
                }
            }
        }

        private bool ClearRowHandshake(DataRow row)
        {
            bool check = true;
            check = SetCellHandshake(m_columnJobTriggerValueWatchHandshakeData.Index, row, Data.Empty, false);
            return check;
        }
        #endregion

        #region - Property (accessor) -

        /// <summary>IDを取得、または設定します。</summary>
        public ushort ID { get; set; }
        /// <summary>親ジョブのIDを取得、または設定します。</summary>
        public ushort JobID { get; set; }
        #endregion

    }
}
