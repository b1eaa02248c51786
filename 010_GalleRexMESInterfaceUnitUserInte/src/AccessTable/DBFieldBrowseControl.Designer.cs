using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessTable
{
    partial class DBFieldBrowseControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_panelSeparator = new System.Windows.Forms.Panel();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_labelSection = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelCaption = new System.Windows.Forms.Label();
            this.m_buttonUpdate = new System.Windows.Forms.Button();
            this.m_grid = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
            this.m_columnOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDBFieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).BeginInit();
            this.SuspendLayout();
            // 
            // m_panelSeparator
            // 
            this.m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelSeparator.Location = new System.Drawing.Point(10, 400);
            this.m_panelSeparator.Name = "m_panelSeparator";
            this.m_panelSeparator.Size = new System.Drawing.Size(480, 1);
            this.m_panelSeparator.TabIndex = 0;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(280, 410);
            this.m_buttonOK.Name = "m_buttonOK";
            this.m_buttonOK.Size = new System.Drawing.Size(100, 40);
            this.m_buttonOK.TabIndex = 3;
            this.m_buttonOK.Click += new System.EventHandler(this.ClickButtonOK);
            // 
            // m_buttonCancel
            // 
            this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonCancel.Location = new System.Drawing.Point(390, 410);
            this.m_buttonCancel.Name = "m_buttonCancel";
            this.m_buttonCancel.Size = new System.Drawing.Size(100, 40);
            this.m_buttonCancel.TabIndex = 4;
            this.m_buttonCancel.Click += new System.EventHandler(this.ClickButtonCancel);
            // 
            // m_labelSection
            // 
            this.m_labelSection.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSection.Location = new System.Drawing.Point(10, 10);
            this.m_labelSection.Name = "m_labelSection";
            this.m_labelSection.Size = new System.Drawing.Size(480, 20);
            this.m_labelSection.TabIndex = 0;
            this.m_labelSection.Text = "XXXXXXXX";
            this.m_labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaption
            // 
            this.m_labelCaption.Location = new System.Drawing.Point(10, 40);
            this.m_labelCaption.Name = "m_labelCaption";
            this.m_labelCaption.Size = new System.Drawing.Size(480, 20);
            this.m_labelCaption.TabIndex = 0;
            this.m_labelCaption.Text = "XXXXXXXX";
            this.m_labelCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_buttonUpdate
            // 
            this.m_buttonUpdate.Location = new System.Drawing.Point(10, 70);
            this.m_buttonUpdate.Name = "m_buttonUpdate";
            this.m_buttonUpdate.Size = new System.Drawing.Size(120, 40);
            this.m_buttonUpdate.TabIndex = 1;
            this.m_buttonUpdate.Click += new System.EventHandler(this.ClickButtonUpdate);
            // 
            // m_grid
            // 
            this.m_grid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.m_grid.ColumnHeadersHeight = 20;
            this.m_grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_grid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnOrder,
            this.m_columnDBFieldName,
            this.m_columnDataType});
            this.m_grid.Location = new System.Drawing.Point(10, 120);
            this.m_grid.Name = "m_grid";
            this.m_grid.ReadOnly = true;
            this.m_grid.RowHeadersWidth = 60;
            this.m_grid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_grid.RowTemplate.Height = 20;
            this.m_grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_grid.Size = new System.Drawing.Size(480, 270);
            this.m_grid.TabIndex = 2;
            this.m_grid.VirtualMode = true;
            this.m_grid.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGrid);
            this.m_grid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ColumnHeaderMouseClickGrid);
            this.m_grid.SelectionChanged += new System.EventHandler(this.SelectionChangedGrid);
            // 
            // m_columnOrder
            // 
            this.m_columnOrder.Frozen = true;
            this.m_columnOrder.HeaderText = "XX";
            this.m_columnOrder.Name = "m_columnOrder";
            this.m_columnOrder.ReadOnly = true;
            this.m_columnOrder.Visible = false;
            // 
            // m_columnDBFieldName
            // 
            this.m_columnDBFieldName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDBFieldName.FillWeight = 250F;
            this.m_columnDBFieldName.HeaderText = "XX";
            this.m_columnDBFieldName.Name = "m_columnDBFieldName";
            this.m_columnDBFieldName.ReadOnly = true;
            this.m_columnDBFieldName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // m_columnDataType
            // 
            this.m_columnDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.m_columnDataType.FillWeight = 148F;
            this.m_columnDataType.HeaderText = "XX";
            this.m_columnDataType.Name = "m_columnDataType";
            this.m_columnDataType.ReadOnly = true;
            this.m_columnDataType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.m_columnDataType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // DBFieldBrowseControl
            // 
            this.Controls.Add(this.m_panelSeparator);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_labelSection);
            this.Controls.Add(this.m_labelCaption);
            this.Controls.Add(this.m_buttonUpdate);
            this.Controls.Add(this.m_grid);
            this.Name = "DBFieldBrowseControl";
            this.Size = new System.Drawing.Size(500, 460);
            ((System.ComponentModel.ISupportInitialize)(this.m_grid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel m_panelSeparator;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Label m_labelCaption;
        private System.Windows.Forms.Button m_buttonUpdate;
        private CustomDataGridView m_grid;
        private GroupTitleLabel m_labelSection;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_columnDBFieldName;
        private System.Windows.Forms.DataGridViewComboBoxColumn m_columnDataType;
    }
}
