namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.LabelImport
{
    partial class LabelImportProjectSelectControl
    {
        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップする
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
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
        /// デザイナ サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.m_panelSeparator = new System.Windows.Forms.Panel();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_labelGlobalLabelSection = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelCaption = new System.Windows.Forms.Label();
            this.m_gridLabelImport = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnLabelProjectImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.m_columnLabelProjectName = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxColumn();
            this.m_columnLabelProjectPath = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxColumn();
            this.m_columnLabelAccessDevice = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxColumn();
            this.m_columnLabelAccessDeviceEdit = new System.Windows.Forms.DataGridViewButtonColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridLabelImport)).BeginInit();
            this.SuspendLayout();
            // 
            // m_panelSeparator
            // 
            this.m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelSeparator.Location = new System.Drawing.Point(10, 333);
            this.m_panelSeparator.Name = "m_panelSeparator";
            this.m_panelSeparator.Size = new System.Drawing.Size(440, 1);
            this.m_panelSeparator.TabIndex = 7;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(240, 343);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(100, 40);
            this.m_buttonOK.TabIndex = 8;
            this.m_buttonOK.Text = "OK";
            this.m_buttonOK.UseVisualStyleBackColor = true;
            this.m_buttonOK.Click += new System.EventHandler(this.ClickButtonOK);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(350, 343);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(100, 40);
            this.m_buttonCancel.TabIndex = 9;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.ClickButtonCancel);
            // 
            // m_labelGlobalLabelSection
            // 
            this.m_labelGlobalLabelSection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelGlobalLabelSection.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelGlobalLabelSection.Location = new System.Drawing.Point(10, 10);
            this.m_labelGlobalLabelSection.Name = "m_labelGlobalLabelSection";
            this.m_labelGlobalLabelSection.Size = new System.Drawing.Size(440, 20);
            this.m_labelGlobalLabelSection.TabIndex = 0;
            this.m_labelGlobalLabelSection.Text = "XXXXXXXX";
            this.m_labelGlobalLabelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaption
            // 
            this.m_labelCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelCaption.Location = new System.Drawing.Point(10, 40);
            this.m_labelCaption.Name = "m_labelCaption";
            this.m_labelCaption.Size = new System.Drawing.Size(440, 46);
            this.m_labelCaption.TabIndex = 1;
            this.m_labelCaption.Text = "XXXXXXXX";
            // 
            // m_gridLabelImport
            // 
            this.m_gridLabelImport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_gridLabelImport.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_gridLabelImport.ColumnHeadersHeight = 20;
            this.m_gridLabelImport.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_gridLabelImport.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnLabelProjectImage,
            this.m_columnLabelProjectName,
            this.m_columnLabelProjectPath,
            this.m_columnLabelAccessDevice,
            this.m_columnLabelAccessDeviceEdit});
            this.m_gridLabelImport.Location = new System.Drawing.Point(10, 90);
            this.m_gridLabelImport.MultiSelect = false;
            this.m_gridLabelImport.Name = "m_gridLabelImport";
            this.m_gridLabelImport.ReadOnly = true;
            this.m_gridLabelImport.RowHeadersWidth = 30;
            this.m_gridLabelImport.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_gridLabelImport.RowTemplate.Height = 20;
            this.m_gridLabelImport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_gridLabelImport.Size = new System.Drawing.Size(440, 210);
            this.m_gridLabelImport.TabIndex = 5;
            this.m_gridLabelImport.VirtualMode = true;
            this.m_gridLabelImport.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellContentClickGridLabelImport);
            this.m_gridLabelImport.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.CellMouseDoubleClickGrid);
            this.m_gridLabelImport.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGrid);
            // 
            // m_columnLabelProjectImage
            // 
            this.m_columnLabelProjectImage.HeaderText = "";
            this.m_columnLabelProjectImage.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.m_columnLabelProjectImage.Name = "m_columnLabelProjectImage";
            this.m_columnLabelProjectImage.ReadOnly = true;
            this.m_columnLabelProjectImage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnLabelProjectImage.Width = 30;
            // 
            // m_columnLabelProjectName
            // 
            this.m_columnLabelProjectName.HeaderText = "XX";
            this.m_columnLabelProjectName.Name = "m_columnLabelProjectName";
            this.m_columnLabelProjectName.ReadOnly = true;
            this.m_columnLabelProjectName.Width = 130;
            // 
            // m_columnLabelProjectPath
            // 
            this.m_columnLabelProjectPath.HeaderText = "XX";
            this.m_columnLabelProjectPath.Name = "m_columnLabelProjectPath";
            this.m_columnLabelProjectPath.ReadOnly = true;
            this.m_columnLabelProjectPath.Width = 170;
            // 
            // m_columnLabelAccessDevice
            // 
            this.m_columnLabelAccessDevice.HeaderText = "XX";
            this.m_columnLabelAccessDevice.Name = "m_columnLabelAccessDevice";
            this.m_columnLabelAccessDevice.ReadOnly = true;
            this.m_columnLabelAccessDevice.Width = 100;
            // 
            // m_columnLabelAccessDeviceEdit
            // 
            this.m_columnLabelAccessDeviceEdit.HeaderText = "XX";
            this.m_columnLabelAccessDeviceEdit.Name = "m_columnLabelAccessDeviceEdit";
            this.m_columnLabelAccessDeviceEdit.ReadOnly = true;
            this.m_columnLabelAccessDeviceEdit.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnLabelAccessDeviceEdit.Width = 28;
            // 
            // LabelImportProjectSelectControl
            // 
            this.Controls.Add(this.m_gridLabelImport);
            this.Controls.Add(this.m_panelSeparator);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_labelGlobalLabelSection);
            this.Controls.Add(this.m_labelCaption);
            this.Name = "LabelImportProjectSelectControl";
            this.Size = new System.Drawing.Size(460, 400);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridLabelImport)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel m_panelSeparator;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Label m_labelCaption;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_labelGlobalLabelSection;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_gridLabelImport;
        private System.Windows.Forms.DataGridViewImageColumn m_columnLabelProjectImage;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxColumn m_columnLabelProjectName;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxColumn m_columnLabelProjectPath;
        private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxColumn m_columnLabelAccessDevice;
        private System.Windows.Forms.DataGridViewButtonColumn m_columnLabelAccessDeviceEdit;
    }
}
