using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    /// <summary>
    /// OPD管理バージョン情報ページクラス
    /// </summary>
    public class DiagnoseRALLEVIKManageVersionControl : DiagnosePage
    {
        #region コンポーネント デザイナにより生成されたコード
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、破棄しない場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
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
            this.m_labelSectionVersionInfo = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelCaptionVersionInfo = new System.Windows.Forms.Label();
            this.m_buttonClose = new System.Windows.Forms.Button();
            this.m_versionDataGridView = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnElementItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnElementContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_panelSeparator = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.m_versionDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_labelSectionVersionInfo
            // 
            this.m_labelSectionVersionInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelSectionVersionInfo.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSectionVersionInfo.Location = new System.Drawing.Point(10, 10);
            this.m_labelSectionVersionInfo.Name = "m_labelSectionVersionInfo";
            this.m_labelSectionVersionInfo.Size = new System.Drawing.Size(430, 20);
            this.m_labelSectionVersionInfo.TabIndex = 1;
            this.m_labelSectionVersionInfo.Text = "XXXXXXXX";
            this.m_labelSectionVersionInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaptionVersionInfo
            // 
            this.m_labelCaptionVersionInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelCaptionVersionInfo.Location = new System.Drawing.Point(10, 40);
            this.m_labelCaptionVersionInfo.Name = "m_labelCaptionVersionInfo";
            this.m_labelCaptionVersionInfo.Size = new System.Drawing.Size(430, 35);
            this.m_labelCaptionVersionInfo.TabIndex = 12;
            this.m_labelCaptionVersionInfo.Text = "XXXXXXXX";
            // 
            // m_buttonClose
            // 
            this.m_buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonClose.Location = new System.Drawing.Point(340, 250);
            this.m_buttonClose.Name = "m_buttonClose";
            this.m_buttonClose.Size = new System.Drawing.Size(100, 40);
            this.m_buttonClose.TabIndex = 13;
            this.m_buttonClose.Click += new System.EventHandler(this.ClickButtonClose);
            // 
            // m_versionDataGridView
            // 
            this.m_versionDataGridView.AllowUserToResizeColumns = false;
            this.m_versionDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_versionDataGridView.ColumnHeadersHeight = 20;
            this.m_versionDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_versionDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnElementItem,
            this.m_columnElementContent});
            this.m_versionDataGridView.Location = new System.Drawing.Point(20, 85);
            this.m_versionDataGridView.MuitiLineEnable = false;
            this.m_versionDataGridView.Name = "m_versionDataGridView";
            this.m_versionDataGridView.ReadOnly = true;
            this.m_versionDataGridView.RowHeadersVisible = false;
            this.m_versionDataGridView.RowHeadersWidth = 40;
            this.m_versionDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_versionDataGridView.RowTemplate.Height = 21;
            this.m_versionDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_versionDataGridView.Size = new System.Drawing.Size(403, 127);
            this.m_versionDataGridView.TabIndex = 1;
            this.m_versionDataGridView.VirtualMode = true;
            this.m_versionDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededUnitInformationDataGridView);
            // 
            // m_columnElementItem
            // 
            this.m_columnElementItem.FillWeight = 180F;
            this.m_columnElementItem.HeaderText = "XXXXXXX";
            this.m_columnElementItem.Name = "m_columnElementItem";
            this.m_columnElementItem.ReadOnly = true;
            this.m_columnElementItem.Width = 180;
            // 
            // m_columnElementContent
            // 
            this.m_columnElementContent.FillWeight = 220F;
            this.m_columnElementContent.HeaderText = "XXXXXXX";
            this.m_columnElementContent.Name = "m_columnElementContent";
            this.m_columnElementContent.ReadOnly = true;
            this.m_columnElementContent.Width = 220;
            // 
            // m_panelSeparator
            // 
            this.m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelSeparator.Location = new System.Drawing.Point(10, 240);
            this.m_panelSeparator.Name = "m_panelSeparator";
            this.m_panelSeparator.Size = new System.Drawing.Size(430, 1);
            this.m_panelSeparator.TabIndex = 19;
            // 
            // DiagnoseRALLEVIKManageVersionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_panelSeparator);
            this.Controls.Add(this.m_versionDataGridView);
            this.Controls.Add(this.m_buttonClose);
            this.Controls.Add(this.m_labelCaptionVersionInfo);
            this.Controls.Add(this.m_labelSectionVersionInfo);
            this.Name = "DiagnoseRALLEVIKManageVersionControl";
            this.Size = new System.Drawing.Size(450, 300);
            ((System.ComponentModel.ISupportInitialize)(this.m_versionDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
        #region 宣言

        /// <summary>
        /// OPD本体バージョン情報行数
        /// </summary>
        private const ushort RallevikVersionElementCount = 4;

        /// <summary>
        /// 別置き記憶装置の行番号
        /// </summary>
        private const ushort AccessDeviceElementRowNum = 0;

        /// <summary>
        /// 形名の行番号
        /// </summary>
        private const ushort ModelNameElementRowNum = 1;

        /// <summary>
        /// ソフトウェアバージョンの行番号
        /// </summary>
        private const ushort SoftwareVersionElementRowNum = 2;

        /// <summary>
        /// 発行者の行番号
        /// </summary>
        private const ushort PublisherElementRowNum = 3;

        /// <summary>
        /// 発行者の行の高さ
        /// </summary>
        private const ushort PublisherElementRowHight = 42;

        /// <summary>
        /// OPD本体バージョン情報セクションラベル
        /// </summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_labelSectionVersionInfo;

        /// <summary>
        /// OPD本体バージョン情報セクションキャプションラベル
        /// </summary>
        private Label m_labelCaptionVersionInfo;

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private Button m_buttonClose;

        /// <summary>
        /// バージョン情報 data grid view
        /// </summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_versionDataGridView;

        /// <summary>
        /// 区切りパネル
        /// </summary>
        private Panel m_panelSeparator;

        /// <summary>
        /// 要素項目列
        /// </summary>
        private DataGridViewTextBoxColumn m_columnElementItem;

        /// <summary>
        /// 要素内容列
        /// </summary>
        private DataGridViewTextBoxColumn m_columnElementContent;


        /// <summary>
        /// 要素ビューに対応するテーブル
        /// </summary>
        private DataTable m_tableElement;
        /// <summary>
        /// テーブルビュー
        /// </summary>
        private DataView m_viewElement;

        /// <summary>
        /// OPD行
        /// </summary>
        private DataRow m_rallevikRow;

        /// <summary>
        /// rallevik row
        /// </summary>
        public DataRow rallevikRow
        {
            set
            {
                m_rallevikRow = value;
            }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DiagnoseRALLEVIKManageVersionControl()
        {
            InitializeComponent();

            Initialize();
        }
        #endregion

        #region 初期化処理
        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            //閉じるボタンを指定
            CancelButton = m_buttonClose;

            //列のDataPropertyの初期化
            m_columnElementItem.DataPropertyName = "ITEM";
            m_columnElementContent.DataPropertyName = "VER_CNTNT";

            m_tableElement = new DataTable();
            m_tableElement.Columns.Add(m_columnElementItem.DataPropertyName, typeof(string));
            m_tableElement.Columns.Add(m_columnElementContent.DataPropertyName, typeof(string));

            m_viewElement = new DataView(m_tableElement);

            //別置き記憶装置、形名、ソフトウェアバージョン、発行者の行数を指定
            m_versionDataGridView.RowCount = RallevikVersionElementCount;

            //セル内の文字が長い場合は折り返す
            m_versionDataGridView.MuitiLineEnable = true;

            // Header/RowHeader及びCellのデフォルトスタイルの文字折り返し表示設定
            m_versionDataGridView.DefaultCellStyle.WrapMode = DataGridViewTriState.True;


        }
        #endregion

        #region ページ制御

        /// <summary>
        /// リソースロード
        /// </summary>
        public override void LoadResource()
        {
            //リソースからGUIに内容を反映する。
            ResourceHelper.LoadResource(Resources.ResourceManager, this);
            ResourceHelper.LoadResource(ResourcesForRALLEVIK.ResourceManager, this);
        }

        /// <summary>
        /// EnterPage
        /// </summary>
        /// <param name="pageData">ページ遷移データ</param>
        public override void EnterPage(PageData pageData)
        {
            // ディストリガーリストビューに空行を追加する
            CreateDataTriggerList();

            // データをviewに格納する
            DataToView();
        }

        #endregion

        #region private
        /// <summary>
        /// ディストリガーリストビューに空行を追加する
        /// </summary>
        private void CreateDataTriggerList()
        {
            for (int i = 0; i < RallevikVersionElementCount; i++)
            {
                //OPDバージョン情報行数分空行を追加
                m_tableElement.Rows.Add();
            }
        }
        #endregion

        #region イベントハンドラ
        /// <summary>
        /// 閉じるボタンを押下した時の処理
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <paramref name="e">イベント引数</paramref>
        private void ClickButtonClose(object sender, EventArgs e)
        {
            //画面呼び元に戻る処理を行うイベントの実行
            OnPageClosed(EventArgs.Empty);
        }

        /// <summary>
        /// バージョン情報DataGridView values needed
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <paramref name="e">イベント引数</paramref>
        private void CellValueNeededUnitInformationDataGridView(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex < m_viewElement.Count)
            {
                // e.RowIndex の行インデックスが行数を超えた場合は表示しない
                DataRowView rowView = m_viewElement[e.RowIndex];
                DataRow row = rowView.Row;
                e.Value = row[m_versionDataGridView.Columns[e.ColumnIndex].DataPropertyName];

                //  発行者の行は行の高さを42にする
                if (e.RowIndex == PublisherElementRowNum)
                {
                    if (e.Value != null)
                    {
                        this.m_versionDataGridView.Rows[PublisherElementRowNum].Height = PublisherElementRowHight;
                    }
                }
            }
        }


        /// <summary>
        /// データをviewに格納する
        /// </summary>
        private void DataToView()
        {
            // opdバージョン情報の要素項目をリソースからリストに格納
            List<string> listElementItem = new List<string>();
            listElementItem.Add(ResourcesForRALLEVIK.DiagnoseRALLEVIKManageVersionControl_m_rowElementAccessDevice_CellValue);
            listElementItem.Add(ResourcesForRALLEVIK.DiagnoseRALLEVIKManageVersionControl_m_rowElementModelName_CellValue);
            listElementItem.Add(ResourcesForRALLEVIK.DiagnoseRALLEVIKManageVersionControl_m_rowElementSoftwareVersion_CellValue);
            listElementItem.Add(ResourcesForRALLEVIK.DiagnoseRALLEVIKManageVersionControl_m_rowElementPublisher_CellValue);

            // opdバージョン情報の要素内容をリストに格納
            List<string> listElementContent = new List<string>();

            //別置き記憶装置
            listElementContent.Add(m_rallevikRow["PRODUCT_NAME"].ToString());

            //形名
            listElementContent.Add(m_rallevikRow["TYPE_NAME"].ToString());

            //ソフトウェアバージョン
            if (!m_rallevikRow.IsNull("SW_VER"))
            {
                ushort downloadInfoVersion = (ushort)m_rallevikRow["SW_VER"];
                listElementContent.Add(downloadInfoVersion.ToString("00"));
            }
            else
            {
                listElementContent.Add(AMValue.NotSetString);
            }

            //発行者
            listElementContent.Add(m_rallevikRow["PUBLISHER"].ToString());

            // 要素項目と要素内容の要素数は同じので1回のループで取出す
            int i = 0;
            foreach (DataRow row in m_tableElement.Rows)
            {
                if (i >= RallevikVersionElementCount)
                {
                    break;
                }
                row.ItemArray = new object[]
                {
                    listElementItem.ToArray()[i],
                    listElementContent.ToArray()[i],
                };

                i++;
            }


        }

        #endregion

    }
}
