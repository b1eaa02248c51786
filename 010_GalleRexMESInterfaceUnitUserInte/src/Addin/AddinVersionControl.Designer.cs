namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Addin
{
    partial class AddinVersionControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.m_labelSectionVersionInfo = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelCaptionVersionInfo = new System.Windows.Forms.Label();
            this.m_buttonClose = new System.Windows.Forms.Button();
            this.m_addinVersionDataGridView = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnElementItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnElementContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_panelSeparator = new System.Windows.Forms.Panel();
            this.m_listName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_versionContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_addinVersionDataGridView)).BeginInit();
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
            // m_addinVersionDataGridView
            // 
            this.m_addinVersionDataGridView.AllowUserToResizeColumns = false;
            this.m_addinVersionDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_addinVersionDataGridView.ColumnHeadersHeight = 20;
            this.m_addinVersionDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_addinVersionDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnElementItem,
            this.m_columnElementContent});
            this.m_addinVersionDataGridView.Location = new System.Drawing.Point(20, 85);
            this.m_addinVersionDataGridView.MuitiLineEnable = false;
            this.m_addinVersionDataGridView.Name = "m_addinVersionDataGridView";
            this.m_addinVersionDataGridView.ReadOnly = true;
            this.m_addinVersionDataGridView.RowHeadersVisible = false;
            this.m_addinVersionDataGridView.RowHeadersWidth = 40;
            this.m_addinVersionDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_addinVersionDataGridView.RowTemplate.Height = 21;
            this.m_addinVersionDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.m_addinVersionDataGridView.Size = new System.Drawing.Size(403, 127);
            this.m_addinVersionDataGridView.TabIndex = 1;
            this.m_addinVersionDataGridView.VirtualMode = true;
            this.m_addinVersionDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededUnitInformationDataGridView);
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
            this.m_columnElementContent.Resizable = System.Windows.Forms.DataGridViewTriState.True;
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
            // m_listName
            // 
            this.m_listName.FillWeight = 180F;
            this.m_listName.HeaderText = "XXXXXXX";
            this.m_listName.Name = "m_listName";
            this.m_listName.ReadOnly = true;
            this.m_listName.Width = 180;
            // 
            // m_versionContent
            // 
            this.m_versionContent.FillWeight = 220F;
            this.m_versionContent.HeaderText = "XXXXXXX";
            this.m_versionContent.Name = "m_versionContent";
            this.m_versionContent.ReadOnly = true;
            this.m_versionContent.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_versionContent.Width = 220;
            // 
            // AddinVersionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_panelSeparator);
            this.Controls.Add(this.m_addinVersionDataGridView);
            this.Controls.Add(this.m_buttonClose);
            this.Controls.Add(this.m_labelCaptionVersionInfo);
            this.Controls.Add(this.m_labelSectionVersionInfo);
            this.Name = "AddinVersionControl";
            this.Size = new System.Drawing.Size(450, 300);
            ((System.ComponentModel.ISupportInitialize)(this.m_addinVersionDataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// アドイン情報セクション.
        /// </summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_labelSectionVersionInfo;

        /// <summary>
        /// Label_説明文内容.
        /// </summary>
        private System.Windows.Forms.Label m_labelCaptionVersionInfo;
        
        /// <summary>
        /// 「閉じる」ボタン。
        /// </summary>
        private System.Windows.Forms.Button m_buttonClose;
        
        /// <summary>
        /// アドイン情報のグリッド表示。
        /// </summary>
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_addinVersionDataGridView;

        /// <summary>
        /// 「閉じる」ボタンの上部の区切り線.
        /// </summary>
        private System.Windows.Forms.Panel m_panelSeparator;
        
        /// <summary>
        /// グリッドに追加されていない項目列。
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_listName;
        
        /// <summary>
        /// グリッドに追加されていない内容情報列。
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_versionContent;

        /// <summary>
        /// m_addinVersionDataGridView項目列。
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnElementItem;
        
        /// <summary>
        /// m_addinVersionDataGridView内容情報列。
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnElementContent;

        /// <summary>
        /// RALLEVIK IDを設定する.
        /// </summary>
        public ushort OPDid
        {
            set { m_rallevikID = value; }
        }
    }
}
