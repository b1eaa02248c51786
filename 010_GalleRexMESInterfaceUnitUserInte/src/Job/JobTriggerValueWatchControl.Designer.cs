namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
	partial class JobTriggerValueWatchControl
	{
		/// <summary> 
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && m_dataHelper != null)
			{
				m_dataHelper.Dispose();
				m_dataHelper = null;
			}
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
			this.components = new System.ComponentModel.Container();
			this.m_valueCompareTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
			this.m_gridTarget = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
			this.m_columnJobTriggerValueWatchCompareWatchData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
			this.m_columnJobTriggerValueWatchCompareWatchDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.m_columnJobTriggerValueWatchCompareCompareCondition = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn();
			this.m_columnJobTriggerValueWatchCompareCompareData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
			this.m_columnJobTriggerValueWatchCompareCompareDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.m_valueCompareOutline = new System.Windows.Forms.Label();
			this.m_menuTarget = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.m_menuEditTarget = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuCopyTarget = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuPasteTarget = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuClearTarget = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuDeleteTarget = new System.Windows.Forms.ToolStripMenuItem();
			((System.ComponentModel.ISupportInitialize)(this.m_gridTarget)).BeginInit();
			this.m_menuTarget.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_valueCompareTitle
			// 
			this.m_valueCompareTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_valueCompareTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
			this.m_valueCompareTitle.Location = new System.Drawing.Point(0, 0);
			this.m_valueCompareTitle.Name = "m_valueCompareTitle";
			this.m_valueCompareTitle.Size = new System.Drawing.Size(730, 20);
			this.m_valueCompareTitle.TabIndex = 0;
			this.m_valueCompareTitle.Text = "ValueCompare";
			this.m_valueCompareTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_gridTarget
			// 
			this.m_gridTarget.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.m_gridTarget.ColumnHeadersHeight = 20;
			this.m_gridTarget.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.m_gridTarget.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnJobTriggerValueWatchCompareWatchData,
            this.m_columnJobTriggerValueWatchCompareWatchDataType,
            this.m_columnJobTriggerValueWatchCompareCompareCondition,
            this.m_columnJobTriggerValueWatchCompareCompareData,
            this.m_columnJobTriggerValueWatchCompareCompareDataType});
			this.m_gridTarget.HideSelection = true;
			this.m_gridTarget.Location = new System.Drawing.Point(15, 70);
			this.m_gridTarget.Name = "m_gridTarget";
			this.m_gridTarget.RowHeadersVisible = false;
			this.m_gridTarget.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.m_gridTarget.RowTemplate.Height = 20;
			this.m_gridTarget.Size = new System.Drawing.Size(640, 40);
			this.m_gridTarget.TabIndex = 1;
			this.m_gridTarget.VirtualMode = true;
			this.m_gridTarget.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGridTarget);
			this.m_gridTarget.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingGridTarget);
			this.m_gridTarget.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGridTarget);
			this.m_gridTarget.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedGridTarget);
			this.m_gridTarget.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownGridTarget);
			// 
			// m_columnJobTriggerValueWatchCompareWatchData
			// 
			this.m_columnJobTriggerValueWatchCompareWatchData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_columnJobTriggerValueWatchCompareWatchData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.WatchTarget;
			this.m_columnJobTriggerValueWatchCompareWatchData.FillWeight = 135F;
			this.m_columnJobTriggerValueWatchCompareWatchData.HeaderText = "Data(Watch)";
			this.m_columnJobTriggerValueWatchCompareWatchData.Name = "m_columnJobTriggerValueWatchCompareWatchData";
			this.m_columnJobTriggerValueWatchCompareWatchData.ShowDeviceTag = true;
			this.m_columnJobTriggerValueWatchCompareWatchData.ShowVariableGlobal = true;
			// 
			// m_columnJobTriggerValueWatchCompareWatchDataType
			// 
			this.m_columnJobTriggerValueWatchCompareWatchDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_columnJobTriggerValueWatchCompareWatchDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.m_columnJobTriggerValueWatchCompareWatchDataType.FillWeight = 133F;
			this.m_columnJobTriggerValueWatchCompareWatchDataType.HeaderText = "DataType";
			this.m_columnJobTriggerValueWatchCompareWatchDataType.Name = "m_columnJobTriggerValueWatchCompareWatchDataType";
			this.m_columnJobTriggerValueWatchCompareWatchDataType.ReadOnly = true;
			this.m_columnJobTriggerValueWatchCompareWatchDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// m_columnJobTriggerValueWatchCompareCompareCondition
			// 
			this.m_columnJobTriggerValueWatchCompareCompareCondition.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_columnJobTriggerValueWatchCompareCompareCondition.FillWeight = 101F;
			this.m_columnJobTriggerValueWatchCompareCompareCondition.HeaderText = "CompareCondition";
			this.m_columnJobTriggerValueWatchCompareCompareCondition.Name = "m_columnJobTriggerValueWatchCompareCompareCondition";
			this.m_columnJobTriggerValueWatchCompareCompareCondition.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// m_columnJobTriggerValueWatchCompareCompareData
			// 
			this.m_columnJobTriggerValueWatchCompareCompareData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_columnJobTriggerValueWatchCompareCompareData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.WatchCompare;
			this.m_columnJobTriggerValueWatchCompareCompareData.DisableMacroSetting = true;
			this.m_columnJobTriggerValueWatchCompareCompareData.FillWeight = 135F;
			this.m_columnJobTriggerValueWatchCompareCompareData.HeaderText = "Data(Compare)";
			this.m_columnJobTriggerValueWatchCompareCompareData.Name = "m_columnJobTriggerValueWatchCompareCompareData";
			this.m_columnJobTriggerValueWatchCompareCompareData.ShowConstMacro = true;
			this.m_columnJobTriggerValueWatchCompareCompareData.ShowDeviceTag = true;
			this.m_columnJobTriggerValueWatchCompareCompareData.ShowVariableGlobal = true;
			// 
			// m_columnJobTriggerValueWatchCompareCompareDataType
			// 
			this.m_columnJobTriggerValueWatchCompareCompareDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_columnJobTriggerValueWatchCompareCompareDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.m_columnJobTriggerValueWatchCompareCompareDataType.FillWeight = 133F;
			this.m_columnJobTriggerValueWatchCompareCompareDataType.HeaderText = "DataType";
			this.m_columnJobTriggerValueWatchCompareCompareDataType.Name = "m_columnJobTriggerValueWatchCompareCompareDataType";
			this.m_columnJobTriggerValueWatchCompareCompareDataType.ReadOnly = true;
			this.m_columnJobTriggerValueWatchCompareCompareDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// m_valueCompareOutline
			// 
			this.m_valueCompareOutline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_valueCompareOutline.Location = new System.Drawing.Point(0, 30);
			this.m_valueCompareOutline.Name = "m_valueCompareOutline";
			this.m_valueCompareOutline.Size = new System.Drawing.Size(730, 20);
			this.m_valueCompareOutline.TabIndex = 0;
			this.m_valueCompareOutline.Text = "ValueCompareOutline";
			// 
			// m_menuTarget
			// 
			this.m_menuTarget.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuEditTarget,
            this.m_menuCopyTarget,
            this.m_menuPasteTarget,
            this.m_menuClearTarget,
            this.m_menuDeleteTarget});
			this.m_menuTarget.Name = "m_menuTarget";
			this.m_menuTarget.Size = new System.Drawing.Size(69, 114);
			this.m_menuTarget.Opening += new System.ComponentModel.CancelEventHandler(this.OpeningMenuTarget);
			// 
			// m_menuEditTarget
			// 
			this.m_menuEditTarget.Name = "m_menuEditTarget";
			this.m_menuEditTarget.Size = new System.Drawing.Size(68, 22);
			this.m_menuEditTarget.Click += new System.EventHandler(this.ClickMenuEditTarget);
			// 
			// m_menuCopyTarget
			// 
			this.m_menuCopyTarget.Name = "m_menuCopyTarget";
			this.m_menuCopyTarget.Size = new System.Drawing.Size(68, 22);
			this.m_menuCopyTarget.Click += new System.EventHandler(this.ClickMenuCopyTarget);
			// 
			// m_menuPasteTarget
			// 
			this.m_menuPasteTarget.Name = "m_menuPasteTarget";
			this.m_menuPasteTarget.Size = new System.Drawing.Size(68, 22);
			this.m_menuPasteTarget.Click += new System.EventHandler(this.ClickMenuPasteTarget);
			// 
			// m_menuClearTarget
			// 
			this.m_menuClearTarget.Name = "m_menuClearTarget";
			this.m_menuClearTarget.Size = new System.Drawing.Size(68, 22);
			this.m_menuClearTarget.Click += new System.EventHandler(this.ClickMenuClearTarget);
			// 
			// m_menuDeleteTarget
			// 
			this.m_menuDeleteTarget.Name = "m_menuDeleteTarget";
			this.m_menuDeleteTarget.Size = new System.Drawing.Size(68, 22);
			this.m_menuDeleteTarget.Click += new System.EventHandler(this.ClickMenuDeleteTarget);
			// 
			// JobTriggerValueWatchControl
			// 
			this.Controls.Add(this.m_valueCompareTitle);
			this.Controls.Add(this.m_valueCompareOutline);
			this.Controls.Add(this.m_gridTarget);
			this.Name = "JobTriggerValueWatchControl";
			this.Size = new System.Drawing.Size(730, 290);
			((System.ComponentModel.ISupportInitialize)(this.m_gridTarget)).EndInit();
			this.m_menuTarget.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_valueCompareTitle;
		private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_gridTarget;
		private System.Windows.Forms.Label m_valueCompareOutline;
		private System.Windows.Forms.ContextMenuStrip m_menuTarget;
		private System.Windows.Forms.ToolStripMenuItem m_menuEditTarget;
		private System.Windows.Forms.ToolStripMenuItem m_menuCopyTarget;
		private System.Windows.Forms.ToolStripMenuItem m_menuPasteTarget;
		private System.Windows.Forms.ToolStripMenuItem m_menuClearTarget;
		private System.Windows.Forms.ToolStripMenuItem m_menuDeleteTarget;
		private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn m_columnJobTriggerValueWatchCompareWatchData;
		private System.Windows.Forms.DataGridViewComboBoxColumn m_columnJobTriggerValueWatchCompareWatchDataType;
		private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn m_columnJobTriggerValueWatchCompareCompareCondition;
		private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn m_columnJobTriggerValueWatchCompareCompareData;
		private System.Windows.Forms.DataGridViewComboBoxColumn m_columnJobTriggerValueWatchCompareCompareDataType;
	}
}
