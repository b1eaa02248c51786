namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.LabelImport
{
    partial class LabelUpdateDataSelectControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LabelUpdateDataSelectControl));
            this.m_panelSeparator = new System.Windows.Forms.Panel();
            this.m_buttonOK = new System.Windows.Forms.Button();
            this.m_buttonCancel = new System.Windows.Forms.Button();
            this.m_labelSection = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
            this.m_labelCaption = new System.Windows.Forms.Label();
            this.m_dataLabelSelectOutline = new System.Windows.Forms.Label();
            this.m_labelUpdateFlexGridTree = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDisplayFlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.m_labelUpdateFlexGridTree)).BeginInit();
            this.SuspendLayout();
            // 
            // m_panelSeparator
            // 
            this.m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_panelSeparator.Location = new System.Drawing.Point(10, 545);
            this.m_panelSeparator.Name = "m_panelSeparator";
            this.m_panelSeparator.Size = new System.Drawing.Size(580, 1);
            this.m_panelSeparator.TabIndex = 7;
            // 
            // m_buttonOK
            // 
            this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_buttonOK.Location = new System.Drawing.Point(375, 552);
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
            this.m_buttonCancel.Location = new System.Drawing.Point(481, 552);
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
            this.m_labelSection.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
            this.m_labelSection.Location = new System.Drawing.Point(10, 10);
            this.m_labelSection.Name = "m_labelSection";
            this.m_labelSection.Size = new System.Drawing.Size(571, 20);
            this.m_labelSection.TabIndex = 0;
            this.m_labelSection.Text = "XXXXXXXX";
            this.m_labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_labelCaption
            // 
            this.m_labelCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_labelCaption.Location = new System.Drawing.Point(10, 40);
            this.m_labelCaption.Name = "m_labelCaption";
            this.m_labelCaption.Size = new System.Drawing.Size(571, 35);
            this.m_labelCaption.TabIndex = 1;
            this.m_labelCaption.Text = "XXXXXXXX";
            // 
            // m_dataLabelSelectOutline
            // 
            this.m_dataLabelSelectOutline.AutoSize = true;
            this.m_dataLabelSelectOutline.Location = new System.Drawing.Point(15, 19);
            this.m_dataLabelSelectOutline.Name = "m_dataLabelSelectOutline";
            this.m_dataLabelSelectOutline.Size = new System.Drawing.Size(122, 12);
            this.m_dataLabelSelectOutline.TabIndex = 0;
            this.m_dataLabelSelectOutline.Text = "DataMultiSelectOutline";
            // 
            // m_labelUpdateFlexGridTree
            // 
            this.m_labelUpdateFlexGridTree.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.m_labelUpdateFlexGridTree.AllowEditing = false;
            this.m_labelUpdateFlexGridTree.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly;
            this.m_labelUpdateFlexGridTree.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.m_labelUpdateFlexGridTree.ColumnInfo = "5,0,0,0,0,80,Columns:0{Width:240;AllowResizing:False;Style:\"TextAlign:LeftCenter;\";StyleFixed:\"TextAlign:CenterCenter;\";}\t1{Width:120;AllowEditing:False;Style:\"TextAlign:LeftCenter;\";StyleFixed:\"TextAlign:CenterCenter;\";}\t2{Width:100;AllowEditing:False;Style:\"TextAlign:LeftCenter;\";StyleFixed:\"TextAlign:CenterCenter;\";}\t3{Width:80;AllowEditing:False;Style:\"TextAlign:LeftCenter;\";StyleFixed:\"TextAlign:CenterCenter;\";}\t4{Width:200;AllowEditing:False;Style:\"TextAlign:LeftCenter;\";StyleFixed:\"TextAlign:CenterCenter;\";}";
            this.m_labelUpdateFlexGridTree.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.m_labelUpdateFlexGridTree.ExtendLastCol = true;
            this.m_labelUpdateFlexGridTree.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.m_labelUpdateFlexGridTree.Location = new System.Drawing.Point(12, 78);
            this.m_labelUpdateFlexGridTree.Name = "m_labelUpdateFlexGridTree";
            this.m_labelUpdateFlexGridTree.Rows.Count = 1;
            this.m_labelUpdateFlexGridTree.Rows.DefaultSize = 18;
            this.m_labelUpdateFlexGridTree.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.ShowScrollTips;
            this.m_labelUpdateFlexGridTree.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.m_labelUpdateFlexGridTree.Size = new System.Drawing.Size(569, 452);
            this.m_labelUpdateFlexGridTree.TabIndex = 4;
            this.m_labelUpdateFlexGridTree.Tree.Column = 0;
            this.m_labelUpdateFlexGridTree.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.AfterEditLabelSelectTree);
            // 
            // LabelUpdateDataSelectControl
            // 
            this.Controls.Add(this.m_labelUpdateFlexGridTree);
            this.Controls.Add(this.m_panelSeparator);
            this.Controls.Add(this.m_buttonOK);
            this.Controls.Add(this.m_buttonCancel);
            this.Controls.Add(this.m_labelSection);
            this.Controls.Add(this.m_labelCaption);
            this.Controls.Add(this.m_dataLabelSelectOutline);
            this.Name = "LabelUpdateDataSelectControl";
            this.Size = new System.Drawing.Size(600, 600);
            ((System.ComponentModel.ISupportInitialize)(this.m_labelUpdateFlexGridTree)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel m_panelSeparator;
        private System.Windows.Forms.Button m_buttonOK;
        private System.Windows.Forms.Button m_buttonCancel;
        private System.Windows.Forms.Label m_labelCaption;
        private Common.GroupTitleLabel m_labelSection;
        private System.Windows.Forms.Label m_dataLabelSelectOutline;
        private Common.CustomDisplayFlexGrid m_labelUpdateFlexGridTree;
    }
}
