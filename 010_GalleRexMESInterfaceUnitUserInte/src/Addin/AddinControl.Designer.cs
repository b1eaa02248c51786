namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Addin
{
    partial class AddinControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_buttonAddAddin = new System.Windows.Forms.Button();
            this.m_buttonClose = new System.Windows.Forms.Button();
            this.m_labelSectionAddAddin = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelSectionAddinList = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelCaptionAddinList = new System.Windows.Forms.Label();
            this.m_panelSeparator = new System.Windows.Forms.Panel();
            this.m_labelCaptionAddAddin = new System.Windows.Forms.Label();
            this.m_buttonRemoveAddin = new System.Windows.Forms.Button();
            this.m_addinDataGridView = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_labelSectionRemoveAddin = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelCaptionRemoveAddin = new System.Windows.Forms.Label();
            this.m_columnElementAccessDevice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnElementAddinStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnElementVersionInfo = new System.Windows.Forms.DataGridViewButtonColumn();
            this.m_optionDriverId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_addinDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_buttonAddAddin
            // 
            this.m_buttonAddAddin.Location = new System.Drawing.Point(340, 70);
            this.m_buttonAddAddin.Name = "m_buttonAddAddin";
            this.m_buttonAddAddin.Size = new System.Drawing.Size(80, 20);
            this.m_buttonAddAddin.TabIndex = 1;
            this.m_buttonAddAddin.Click += new System.EventHandler(this.ClickButtonAdditional);
            // 
            // m_buttonClose
            // 
            this.m_buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonClose.Location = new System.Drawing.Point(340, 380);
            this.m_buttonClose.Name = "m_buttonClose";
            this.m_buttonClose.Size = new System.Drawing.Size(100, 40);
            this.m_buttonClose.TabIndex = 4;
            this.m_buttonClose.Click += new System.EventHandler(this.ClickButtonClose);
            // 
            // m_labelSectionAddAddin
            // 
            this.m_labelSectionAddAddin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelSectionAddAddin.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSectionAddAddin.Location = new System.Drawing.Point(10, 10);
            this.m_labelSectionAddAddin.Name = "m_labelSectionAddAddin";
            this.m_labelSectionAddAddin.Size = new System.Drawing.Size(430, 20);
            this.m_labelSectionAddAddin.TabIndex = 0;
            this.m_labelSectionAddAddin.Text = "XXXXXXXX";
            this.m_labelSectionAddAddin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelSectionAddinList
            // 
            this.m_labelSectionAddinList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelSectionAddinList.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSectionAddinList.Location = new System.Drawing.Point(10, 110);
            this.m_labelSectionAddinList.Name = "m_labelSectionAddinList";
            this.m_labelSectionAddinList.Size = new System.Drawing.Size(430, 20);
            this.m_labelSectionAddinList.TabIndex = 0;
            this.m_labelSectionAddinList.Text = "XXXXXXXX";
            this.m_labelSectionAddinList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaptionAddinList
            // 
            this.m_labelCaptionAddinList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelCaptionAddinList.Location = new System.Drawing.Point(10, 140);
            this.m_labelCaptionAddinList.Name = "m_labelCaptionAddinList";
            this.m_labelCaptionAddinList.Size = new System.Drawing.Size(430, 20);
            this.m_labelCaptionAddinList.TabIndex = 0;
            this.m_labelCaptionAddinList.Text = "XXXXXXXX";
            // 
            // m_panelSeparator
            // 
            this.m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelSeparator.Location = new System.Drawing.Point(10, 370);
            this.m_panelSeparator.Name = "m_panelSeparator";
            this.m_panelSeparator.Size = new System.Drawing.Size(430, 1);
            this.m_panelSeparator.TabIndex = 0;
            // 
            // m_labelCaptionAddAddin
            // 
            this.m_labelCaptionAddAddin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelCaptionAddAddin.Location = new System.Drawing.Point(10, 40);
            this.m_labelCaptionAddAddin.Name = "m_labelCaptionAddAddin";
            this.m_labelCaptionAddAddin.Size = new System.Drawing.Size(430, 20);
            this.m_labelCaptionAddAddin.TabIndex = 0;
            this.m_labelCaptionAddAddin.Text = "XXXXXXXX";
            // 
            // m_buttonRemoveAddin
            // 
            this.m_buttonRemoveAddin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonRemoveAddin.Location = new System.Drawing.Point(340, 330);
            this.m_buttonRemoveAddin.Name = "m_buttonRemoveAddin";
            this.m_buttonRemoveAddin.Size = new System.Drawing.Size(80, 20);
            this.m_buttonRemoveAddin.TabIndex = 3;
            this.m_buttonRemoveAddin.Click += new System.EventHandler(this.ClickButtonRemove);
            // 
            // m_addinDataGridView
            // 
            this.m_addinDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_addinDataGridView.ColumnHeadersHeight = 20;
            this.m_addinDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_addinDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnElementAccessDevice,
            this.m_columnElementAddinStatus,
            this.m_columnElementVersionInfo,
            this.m_optionDriverId});
            this.m_addinDataGridView.Location = new System.Drawing.Point(25, 170);
            this.m_addinDataGridView.MuitiLineEnable = false;
            this.m_addinDataGridView.MultiSelect = false;
            this.m_addinDataGridView.Name = "m_addinDataGridView";
            this.m_addinDataGridView.ReadOnly = true;
            this.m_addinDataGridView.RowHeadersVisible = false;
            this.m_addinDataGridView.RowHeadersWidth = 40;
            this.m_addinDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_addinDataGridView.RowTemplate.Height = 21;
            this.m_addinDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.m_addinDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_addinDataGridView.Size = new System.Drawing.Size(383, 85);
            this.m_addinDataGridView.TabIndex = 2;
            this.m_addinDataGridView.VirtualMode = true;
            this.m_addinDataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellContentClickGridElement);
            this.m_addinDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededAddinsDataGridView);
            // 
            // m_labelSectionRemoveAddin
            // 
            this.m_labelSectionRemoveAddin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelSectionRemoveAddin.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSectionRemoveAddin.Location = new System.Drawing.Point(30, 280);
            this.m_labelSectionRemoveAddin.Name = "m_labelSectionRemoveAddin";
            this.m_labelSectionRemoveAddin.Size = new System.Drawing.Size(410, 20);
            this.m_labelSectionRemoveAddin.TabIndex = 7;
            this.m_labelSectionRemoveAddin.Text = "XXXXXXXX";
            this.m_labelSectionRemoveAddin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaptionRemoveAddin
            // 
            this.m_labelCaptionRemoveAddin.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelCaptionRemoveAddin.Location = new System.Drawing.Point(30, 310);
            this.m_labelCaptionRemoveAddin.Name = "m_labelCaptionRemoveAddin";
            this.m_labelCaptionRemoveAddin.Size = new System.Drawing.Size(410, 20);
            this.m_labelCaptionRemoveAddin.TabIndex = 8;
            this.m_labelCaptionRemoveAddin.Text = "XXXXXXXX";
            // 
            // m_columnElementAccessDevice
            // 
            this.m_columnElementAccessDevice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnElementAccessDevice.FillWeight = 160F;
            this.m_columnElementAccessDevice.HeaderText = "XXXXXXX";
            this.m_columnElementAccessDevice.Name = "m_columnElementAccessDevice";
            this.m_columnElementAccessDevice.ReadOnly = true;
            this.m_columnElementAccessDevice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // m_columnElementAddinStatus
            // 
            this.m_columnElementAddinStatus.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnElementAddinStatus.FillWeight = 190F;
            this.m_columnElementAddinStatus.HeaderText = "XXXXXXX";
            this.m_columnElementAddinStatus.Name = "m_columnElementAddinStatus";
            this.m_columnElementAddinStatus.ReadOnly = true;
            this.m_columnElementAddinStatus.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // m_columnElementVersionInfo
            // 
            this.m_columnElementVersionInfo.FillWeight = 30F;
            this.m_columnElementVersionInfo.HeaderText = "XX";
            this.m_columnElementVersionInfo.Name = "m_columnElementVersionInfo";
            this.m_columnElementVersionInfo.ReadOnly = true;
            this.m_columnElementVersionInfo.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnElementVersionInfo.Width = 30;
            // 
            // m_optionDriverId
            // 
            this.m_optionDriverId.HeaderText = "XXXXXX";
            this.m_optionDriverId.Name = "m_optionDriverId";
            this.m_optionDriverId.ReadOnly = true;
            this.m_optionDriverId.Visible = false;
            // 
            // AddinControl
            // 
            this.Controls.Add(this.m_labelCaptionRemoveAddin);
            this.Controls.Add(this.m_labelSectionRemoveAddin);
            this.Controls.Add(this.m_addinDataGridView);
            this.Controls.Add(this.m_buttonRemoveAddin);
            this.Controls.Add(this.m_labelCaptionAddAddin);
            this.Controls.Add(this.m_panelSeparator);
            this.Controls.Add(this.m_buttonAddAddin);
            this.Controls.Add(this.m_buttonClose);
            this.Controls.Add(this.m_labelSectionAddAddin);
            this.Controls.Add(this.m_labelSectionAddinList);
            this.Controls.Add(this.m_labelCaptionAddinList);
            this.Name = "AddinControl";
            this.Size = new System.Drawing.Size(450, 450);
            ((System.ComponentModel.ISupportInitialize)(this.m_addinDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// アドインの最大数
        /// </summary>
        private ushort AddinMaxCount = AddinLayer.Common.AMValue.MaxAddinNum;

        /// <summary>
        /// アドインのパス名最大長
        /// </summary>
        private const int PathMaxLength = 200;

        /// <summary>
        /// エラー文章に表示するサブメッセージ行数
        /// </summary>
        private const int subCntMax = 5;

        /// <summary>
        /// ツールアドイン数
        /// </summary>
        private ushort m_toolAddinCount;

        /// <summary>
        /// アドイン情報
        /// </summary>
        private System.Data.DataTable m_amTable;

        /// <summary>
        /// アドインテーブル
        /// </summary>
        private System.Data.DataTable m_tableAddinsList;

        /// <summary>
        /// アドインデータビュー
        /// </summary>
        private System.Data.DataView m_viewAddinsList;
    }
}
