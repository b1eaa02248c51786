namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.LabelImport
{
    partial class LabelUpdateProjectSelectControl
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
            this.m_panelSeparator = new System.Windows.Forms.Panel();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_labelSection = new global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelCaption = new System.Windows.Forms.Label();
            this.m_gridLabelImport = new global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnLabelProjectImage = new System.Windows.Forms.DataGridViewImageColumn();
            this.m_columnLabelProjectName = new global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxColumn();
            this.m_columnLabelProjectPath = new global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxColumn();
            this.m_columnLabelAccessDevice = new global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxColumn();
            this.m_columnLabelAccessDeviceEdit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.m_radioUpdateProject_All = new global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomRadioButton();
            this.m_radioUpdateProject_Specify = new global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomRadioButton();
            this.m_groupTrgetProject = new System.Windows.Forms.GroupBox();
            this.m_labelUpdateProject = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_gridLabelImport)).BeginInit();
            this.m_groupTrgetProject.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_panelSeparator
            // 
            this.m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelSeparator.Location = new System.Drawing.Point(10, 367);
            this.m_panelSeparator.Name = "m_panelSeparator";
            this.m_panelSeparator.Size = new System.Drawing.Size(440, 1);
            this.m_panelSeparator.TabIndex = 7;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(240, 377);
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
            this.m_buttonCancel.Location = new System.Drawing.Point(350, 377);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(100, 40);
            this.m_buttonCancel.TabIndex = 9;
            this.m_buttonCancel.Text = "Cancel";
            this.m_buttonCancel.UseVisualStyleBackColor = true;
            this.m_buttonCancel.Click += new System.EventHandler(this.ClickButtonCancel);
            // 
            // m_labelSection
            // 
            this.m_labelSection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelSection.GroupTitleKind = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSection.Location = new System.Drawing.Point(10, 10);
            this.m_labelSection.Name = "m_labelSection";
            this.m_labelSection.Size = new System.Drawing.Size(440, 20);
            this.m_labelSection.TabIndex = 0;
            this.m_labelSection.Text = "XXXXXXXX";
            this.m_labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaption
            // 
            this.m_labelCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelCaption.Location = new System.Drawing.Point(8, 40);
            this.m_labelCaption.Name = "m_labelCaption";
            this.m_labelCaption.Size = new System.Drawing.Size(440, 23);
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
            this.m_gridLabelImport.Location = new System.Drawing.Point(10, 144);
            this.m_gridLabelImport.MultiSelect = false;
            this.m_gridLabelImport.Name = "m_gridLabelImport";
            this.m_gridLabelImport.ReadOnly = true;
            this.m_gridLabelImport.RowHeadersWidth = 30;
            this.m_gridLabelImport.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_gridLabelImport.RowTemplate.Height = 20;
            this.m_gridLabelImport.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_gridLabelImport.Size = new System.Drawing.Size(440, 180);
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
            // m_radioUpdateProject_All
            // 
            this.m_radioUpdateProject_All.Location = new System.Drawing.Point(6, 18);
            this.m_radioUpdateProject_All.Name = "m_radioUpdateProject_All";
            this.m_radioUpdateProject_All.Size = new System.Drawing.Size(150, 20);
            this.m_radioUpdateProject_All.TabIndex = 10;
            this.m_radioUpdateProject_All.TabStop = true;
            this.m_radioUpdateProject_All.Text = "XXXXXXXXXXXXXXXX";
            this.m_radioUpdateProject_All.UseVisualStyleBackColor = true;
            this.m_radioUpdateProject_All.CheckedChanged += new System.EventHandler(this.CheckedChangedRadioUpdateProjectAll);

            // m_radioUpdateProject_Specify
            // 
            this.m_radioUpdateProject_Specify.Location = new System.Drawing.Point(6, 44);
            this.m_radioUpdateProject_Specify.Name = "m_radioUpdateProject_Specify";
            this.m_radioUpdateProject_Specify.Size = new System.Drawing.Size(150, 20);
            this.m_radioUpdateProject_Specify.TabIndex = 11;
            this.m_radioUpdateProject_Specify.TabStop = true;
            this.m_radioUpdateProject_Specify.Text = "XXXXXXXXXXXXXXXX";
            this.m_radioUpdateProject_Specify.UseVisualStyleBackColor = true;
            this.m_radioUpdateProject_Specify.CheckedChanged += new System.EventHandler(this.CheckedChangedRadioUpdateProjectSpecify);

            // 
            // m_groupTrgetProject
            // 
            this.m_groupTrgetProject.Controls.Add(this.m_labelUpdateProject);
            this.m_groupTrgetProject.Controls.Add(this.m_radioUpdateProject_Specify);
            this.m_groupTrgetProject.Controls.Add(this.m_radioUpdateProject_All);
            this.m_groupTrgetProject.Location = new System.Drawing.Point(12, 66);
            this.m_groupTrgetProject.Name = "m_groupTrgetProject";
            this.m_groupTrgetProject.Size = new System.Drawing.Size(194, 72);
            this.m_groupTrgetProject.TabIndex = 12;
            this.m_groupTrgetProject.TabStop = false;
            // 
            // m_labelUpdateProject
            // 
            this.m_labelUpdateProject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelUpdateProject.Location = new System.Drawing.Point(6, 0);
            this.m_labelUpdateProject.Name = "m_labelUpdateProject";
            this.m_labelUpdateProject.Size = new System.Drawing.Size(97, 15);
            this.m_labelUpdateProject.TabIndex = 13;
            this.m_labelUpdateProject.Text = "XXXXXXXX";
            //
            // LabelUpdateProjectSelectControl
            // 
            this.Controls.Add(this.m_gridLabelImport);
            this.Controls.Add(this.m_panelSeparator);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_labelSection);
            this.Controls.Add(this.m_labelCaption);
            this.Controls.Add(this.m_groupTrgetProject);
            this.Name = "LabelUpdateProjectSelectControl";
            this.Size = new System.Drawing.Size(460, 430);
            ((System.ComponentModel.ISupportInitialize)(this.m_gridLabelImport)).EndInit();
            this.m_groupTrgetProject.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel m_panelSeparator;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Label m_labelCaption;
        private global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_labelSection;
        private global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_gridLabelImport;
        private global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomRadioButton m_radioUpdateProject_All;
        private global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomRadioButton m_radioUpdateProject_Specify;
        private System.Windows.Forms.GroupBox m_groupTrgetProject;
        private System.Windows.Forms.Label m_labelUpdateProject;
        private System.Windows.Forms.DataGridViewImageColumn m_columnLabelProjectImage;
        private global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxColumn m_columnLabelProjectName;
        private global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxColumn m_columnLabelProjectPath;
        private global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBoxColumn m_columnLabelAccessDevice;
        private System.Windows.Forms.DataGridViewButtonColumn m_columnLabelAccessDeviceEdit;
    }
}
