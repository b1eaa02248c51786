namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    public partial class DiagnoseDetailActionOperationControl
    {
        /// <summary> 
        /// コンポーネント デザイナーで必要な変数です。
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

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_actionResult = new System.Windows.Forms.Label();
            this.m_actionResultTextBox = new Common.CustomTextBox();
            this.m_actionResultTextBoxInFile = new Common.CustomTextBox();
            this.m_actionArraySize = new System.Windows.Forms.Label();
            this.m_actionArraySizeTextBox = new Common.CustomTextBox();
            this.m_actionArraySizeTextBoxInFile = new Common.CustomTextBox();
            this.m_detailOperationListDataGridView = new Common.CustomDataGridView();
            this.m_columnDiagnoseOperationOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseOperationAssignData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseOperationAssignDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnDiagnoseOperationKind = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnDiagnoseOperationFirstData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseOperationFirstDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnDiagnoseOperationSecondData = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseOperationSecondDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_detailOperationListDataGridViewInCreateFile = new Common.CustomDataGridView();
            this.m_columnDiagnoseOperationOrderInFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseOperationAssignDataInFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseOperationAssignDataTypeInFile = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnDiagnoseOperationKindInFile = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnDiagnoseOperationFirstDataInFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseOperationFirstDataTypeInFile = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.m_columnDiagnoseOperationSecondDataInFile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDiagnoseOperationSecondDataTypeInFile = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_detailOperationListDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_detailOperationListDataGridViewInCreateFile)).BeginInit();
            this.SuspendLayout();
            // 
            // m_actionResult
            // 
            this.m_actionResult.AutoSize = true;
            this.m_actionResult.Location = new System.Drawing.Point(25, 10);
            this.m_actionResult.Name = "m_actionResult";
            this.m_actionResult.Size = new System.Drawing.Size(71, 12);
            this.m_actionResult.TabIndex = 0;
            this.m_actionResult.Text = "ActionResult";
            // 
            // m_actionResultTextBox
            // 
            this.m_actionResultTextBox.Location = new System.Drawing.Point(170, 7);
            this.m_actionResultTextBox.Name = "m_actionResultTextBox";
            this.m_actionResultTextBox.ReadOnly = true;
            this.m_actionResultTextBox.Size = new System.Drawing.Size(150, 19);
            this.m_actionResultTextBox.TabIndex = 1;
            // 
            // m_actionResultTextBoxInFile
            // 
            this.m_actionResultTextBoxInFile.Location = new System.Drawing.Point(0, 0);
            this.m_actionResultTextBoxInFile.Name = "m_actionResultTextBoxInFile";
            this.m_actionResultTextBoxInFile.Size = new System.Drawing.Size(10, 19);
            this.m_actionResultTextBoxInFile.TabIndex = 4;
            this.m_actionResultTextBoxInFile.Visible = false;
            // 
            // m_actionArraySize
            // 
            this.m_actionArraySize.AutoSize = true;
            this.m_actionArraySize.Location = new System.Drawing.Point(523, 10);
            this.m_actionArraySize.Name = "m_actionArraySize";
            this.m_actionArraySize.Size = new System.Drawing.Size(87, 12);
            this.m_actionArraySize.TabIndex = 0;
            this.m_actionArraySize.Text = "ActionArraySize";
            // 
            // m_actionArraySizeTextBox
            // 
            this.m_actionArraySizeTextBox.Location = new System.Drawing.Point(675, 7);
            this.m_actionArraySizeTextBox.Name = "m_actionArraySizeTextBox";
            this.m_actionArraySizeTextBox.ReadOnly = true;
            this.m_actionArraySizeTextBox.Size = new System.Drawing.Size(150, 19);
            this.m_actionArraySizeTextBox.TabIndex = 2;
            // 
            // m_actionArraySizeTextBoxInFile
            // 
            this.m_actionArraySizeTextBoxInFile.Location = new System.Drawing.Point(0, 0);
            this.m_actionArraySizeTextBoxInFile.Name = "m_actionArraySizeTextBoxInFile";
            this.m_actionArraySizeTextBoxInFile.Size = new System.Drawing.Size(10, 19);
            this.m_actionArraySizeTextBoxInFile.TabIndex = 5;
            this.m_actionArraySizeTextBoxInFile.Visible = false;
            // 
            // m_detailOperationListDataGridView
            // 
            this.m_detailOperationListDataGridView.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_detailOperationListDataGridView.ColumnHeadersHeight = 20;
            this.m_detailOperationListDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_detailOperationListDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.m_columnDiagnoseOperationOrder,
                this.m_columnDiagnoseOperationAssignData,
                this.m_columnDiagnoseOperationAssignDataType,
                this.m_columnDiagnoseOperationKind,
                this.m_columnDiagnoseOperationFirstData,
                this.m_columnDiagnoseOperationFirstDataType,
                this.m_columnDiagnoseOperationSecondData,
                this.m_columnDiagnoseOperationSecondDataType});
            this.m_detailOperationListDataGridView.Location = new System.Drawing.Point(70, 45);
            this.m_detailOperationListDataGridView.Name = "m_detailOperationListDataGridView";
            this.m_detailOperationListDataGridView.ReadOnly = true;
            this.m_detailOperationListDataGridView.RowHeadersWidth = 60;
            this.m_detailOperationListDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_detailOperationListDataGridView.RowTemplate.Height = 20;
            this.m_detailOperationListDataGridView.Size = new System.Drawing.Size(755, 222);
            this.m_detailOperationListDataGridView.TabIndex = 3;
            this.m_detailOperationListDataGridView.VirtualMode = true;
            this.m_detailOperationListDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededDetailOperationListDataGridView);
            this.m_detailOperationListDataGridView.SelectionChanged += new System.EventHandler(this.SelectionChangedDataGridView);
            // 
            // m_columnDiagnoseOperationOrder
            // 
            this.m_columnDiagnoseOperationOrder.HeaderText = "Order";
            this.m_columnDiagnoseOperationOrder.Name = "m_columnDiagnoseOperationOrder";
            this.m_columnDiagnoseOperationOrder.ReadOnly = true;
            this.m_columnDiagnoseOperationOrder.Visible = false;
            // 
            // m_columnDiagnoseOperationAssignData
            // 
            this.m_columnDiagnoseOperationAssignData.HeaderText = "AssignData";
            this.m_columnDiagnoseOperationAssignData.Name = "m_columnDiagnoseOperationAssignData";
            this.m_columnDiagnoseOperationAssignData.ReadOnly = true;
            this.m_columnDiagnoseOperationAssignData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnDiagnoseOperationAssignData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_columnDiagnoseOperationAssignData.Width = 150;
            // 
            // m_columnDiagnoseOperationAssignDataType
            // 
            this.m_columnDiagnoseOperationAssignDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnDiagnoseOperationAssignDataType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_columnDiagnoseOperationAssignDataType.HeaderText = "DataType";
            this.m_columnDiagnoseOperationAssignDataType.Name = "m_columnDiagnoseOperationAssignDataType";
            this.m_columnDiagnoseOperationAssignDataType.ReadOnly = true;
            this.m_columnDiagnoseOperationAssignDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // m_columnDiagnoseOperationKind
            // 
            this.m_columnDiagnoseOperationKind.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnDiagnoseOperationKind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_columnDiagnoseOperationKind.HeaderText = "OperationKind";
            this.m_columnDiagnoseOperationKind.Name = "m_columnDiagnoseOperationKind";
            this.m_columnDiagnoseOperationKind.ReadOnly = true;
            this.m_columnDiagnoseOperationKind.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnDiagnoseOperationKind.Width = 90;
            // 
            // m_columnDiagnoseOperationFirstData
            // 
            this.m_columnDiagnoseOperationFirstData.HeaderText = "FirstData";
            this.m_columnDiagnoseOperationFirstData.Name = "m_columnDiagnoseOperationFirstData";
            this.m_columnDiagnoseOperationFirstData.ReadOnly = true;
            this.m_columnDiagnoseOperationFirstData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnDiagnoseOperationFirstData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_columnDiagnoseOperationFirstData.Width = 150;
            // 
            // m_columnDiagnoseOperationFirstDataType
            // 
            this.m_columnDiagnoseOperationFirstDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnDiagnoseOperationFirstDataType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_columnDiagnoseOperationFirstDataType.HeaderText = "DataType";
            this.m_columnDiagnoseOperationFirstDataType.Name = "m_columnDiagnoseOperationFirstDataType";
            this.m_columnDiagnoseOperationFirstDataType.ReadOnly = true;
            this.m_columnDiagnoseOperationFirstDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // m_columnDiagnoseOperationSecondData
            // 
            this.m_columnDiagnoseOperationSecondData.HeaderText = "SecondData";
            this.m_columnDiagnoseOperationSecondData.Name = "m_columnDiagnoseOperationSecondData";
            this.m_columnDiagnoseOperationSecondData.ReadOnly = true;
            this.m_columnDiagnoseOperationSecondData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnDiagnoseOperationSecondData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_columnDiagnoseOperationSecondData.Width = 150;
            // 
            // m_columnDiagnoseOperationSecondDataType
            // 
            this.m_columnDiagnoseOperationSecondDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnDiagnoseOperationSecondDataType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_columnDiagnoseOperationSecondDataType.HeaderText = "DataType";
            this.m_columnDiagnoseOperationSecondDataType.Name = "m_columnDiagnoseOperationSecondDataType";
            this.m_columnDiagnoseOperationSecondDataType.ReadOnly = true;
            this.m_columnDiagnoseOperationSecondDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // m_detailOperationListDataGridViewInCreateFile
            // 
            this.m_detailOperationListDataGridViewInCreateFile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.m_columnDiagnoseOperationOrderInFile,
                this.m_columnDiagnoseOperationAssignDataInFile,
                this.m_columnDiagnoseOperationAssignDataTypeInFile,
                this.m_columnDiagnoseOperationKindInFile,
                this.m_columnDiagnoseOperationFirstDataInFile,
                this.m_columnDiagnoseOperationFirstDataTypeInFile,
                this.m_columnDiagnoseOperationSecondDataInFile,
                this.m_columnDiagnoseOperationSecondDataTypeInFile});
            this.m_detailOperationListDataGridViewInCreateFile.Location = new System.Drawing.Point(0, 0);
            this.m_detailOperationListDataGridViewInCreateFile.Name = "m_detailOperationListDataGridViewInCreateFile";
            this.m_detailOperationListDataGridViewInCreateFile.Size = new System.Drawing.Size(10, 10);
            this.m_detailOperationListDataGridViewInCreateFile.TabIndex = 3;
            this.m_detailOperationListDataGridViewInCreateFile.VirtualMode = true;
            this.m_detailOperationListDataGridViewInCreateFile.Visible = false;
            this.m_detailOperationListDataGridViewInCreateFile.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededDetailOperationListDataGridViewInCreateFile);
            // 
            // m_columnDiagnoseOperationOrderInFile
            // 
            this.m_columnDiagnoseOperationOrderInFile.Name = "m_columnDiagnoseOperationOrderInFile";
            // 
            // m_columnDiagnoseOperationAssignDataInFile
            // 
            this.m_columnDiagnoseOperationAssignDataInFile.Name = "m_columnDiagnoseOperationAssignDataInFile";
            // 
            // m_columnDiagnoseOperationAssignDataTypeInFile
            // 
            this.m_columnDiagnoseOperationAssignDataTypeInFile.Name = "m_columnDiagnoseOperationAssignDataTypeInFile";
            // 
            // m_columnDiagnoseOperationKindInFile
            // 
            this.m_columnDiagnoseOperationKindInFile.Name = "m_columnDiagnoseOperationKindInFile";
            // 
            // m_columnDiagnoseOperationFirstDataInFile
            // 
            this.m_columnDiagnoseOperationFirstDataInFile.Name = "m_columnDiagnoseOperationFirstDataInFile";
            // 
            // m_columnDiagnoseOperationFirstDataTypeInFile
            // 
            this.m_columnDiagnoseOperationFirstDataTypeInFile.Name = "m_columnDiagnoseOperationFirstDataTypeInFile";
            // 
            // m_columnDiagnoseOperationSecondDataInFile
            // 
            this.m_columnDiagnoseOperationSecondDataInFile.Name = "m_columnDiagnoseOperationSecondDataInFile";
            // 
            // m_columnDiagnoseOperationSecondDataTypeInFile
            // 
            this.m_columnDiagnoseOperationSecondDataTypeInFile.Name = "m_columnDiagnoseOperationSecondDataTypeInFile";
            // 
            // DiagnoseDetailActionOperationControl
            // 
            this.Controls.Add(this.m_detailOperationListDataGridView);
            this.Controls.Add(this.m_detailOperationListDataGridViewInCreateFile);
            this.Controls.Add(this.m_actionResultTextBox);
            this.Controls.Add(this.m_actionResultTextBoxInFile);
            this.Controls.Add(this.m_actionResult);
            this.Controls.Add(this.m_actionArraySizeTextBox);
            this.Controls.Add(this.m_actionArraySizeTextBoxInFile);
            this.Controls.Add(this.m_actionArraySize);
            this.Name = "DiagnoseDetailActionOperationControl";
            this.Size = new System.Drawing.Size(850, 280);
            ((System.ComponentModel.ISupportInitialize)(this.m_detailOperationListDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_detailOperationListDataGridViewInCreateFile)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label m_actionResult;
        private Common.CustomTextBox m_actionResultTextBox;
        private Common.CustomTextBox m_actionResultTextBoxInFile;
        private System.Windows.Forms.Label m_actionArraySize;
        private Common.CustomTextBox m_actionArraySizeTextBox;
        private Common.CustomTextBox m_actionArraySizeTextBoxInFile;
        private Common.CustomDataGridView m_detailOperationListDataGridView;
        private Common.CustomDataGridView m_detailOperationListDataGridViewInCreateFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseOperationOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseOperationAssignData;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnDiagnoseOperationAssignDataType;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnDiagnoseOperationKind;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseOperationFirstData;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnDiagnoseOperationFirstDataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseOperationSecondData;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnDiagnoseOperationSecondDataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseOperationOrderInFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseOperationAssignDataInFile;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnDiagnoseOperationAssignDataTypeInFile;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnDiagnoseOperationKindInFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseOperationFirstDataInFile;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnDiagnoseOperationFirstDataTypeInFile;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDiagnoseOperationSecondDataInFile;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnDiagnoseOperationSecondDataTypeInFile;
    }
}
