using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using static GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageControl;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job {
	public partial class ActionDBComOptionInsertControl : ActionDBComChildControl {
		protected override void Dispose( bool disposing ) {
			if( disposing && m_dataHelper != null ) {
				m_dataHelper.Dispose();
				m_dataHelper = null;
			}
			if( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード

		/// <summary> 
		/// 設計者サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.m_labelSectionTarget = new GroupTitleLabel();
			this.m_labelCaptionTarget = new System.Windows.Forms.Label();
			this.m_checkTarget = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
			this.m_gridTarget = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
			this.m_columnTargetData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
			this.m_columnTargetDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.m_menuTarget = new System.Windows.Forms.ContextMenuStrip( this.components );
			this.m_menuEditTarget = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuCopyTarget = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuPasteTarget = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuClearTarget = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuDeleteTarget = new System.Windows.Forms.ToolStripMenuItem();
			( (System.ComponentModel.ISupportInitialize)( this.m_gridTarget ) ).BeginInit();
			this.m_menuTarget.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_labelSectionTarget
			// 
			this.m_labelSectionTarget.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
			this.m_labelSectionTarget.Location = new System.Drawing.Point( 10, 10 );
			this.m_labelSectionTarget.Name = "m_labelSectionTarget";
			this.m_labelSectionTarget.Size = new System.Drawing.Size( 750, 20 );
			this.m_labelSectionTarget.TabIndex = 0;
			this.m_labelSectionTarget.Text = "RecordNumber";
			this.m_labelSectionTarget.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_labelCaptionTarget
			// 
			this.m_labelCaptionTarget.Location = new System.Drawing.Point( 10, 40 );
			this.m_labelCaptionTarget.Name = "m_labelCaptionTarget";
			this.m_labelCaptionTarget.Size = new System.Drawing.Size( 750, 20 );
			this.m_labelCaptionTarget.TabIndex = 0;
			this.m_labelCaptionTarget.Text = "RecordNumberOutline";
			// 
			// m_checkTarget
			// 
			this.m_checkTarget.AutoSize = true;
			this.m_checkTarget.Location = new System.Drawing.Point( 40, 65 );
			this.m_checkTarget.Name = "m_checkTarget";
			this.m_checkTarget.Size = new System.Drawing.Size( 131, 16 );
			this.m_checkTarget.TabIndex = 1;
			this.m_checkTarget.Text = "CheckRecordNumber";
			this.m_checkTarget.UseVisualStyleBackColor = true;
			this.m_checkTarget.CheckedChanged += new System.EventHandler( this.CheckedChangedCheckTarget );
			// 
			// m_gridTarget
			// 
			this.m_gridTarget.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.m_gridTarget.ColumnHeadersHeight = 20;
			this.m_gridTarget.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.m_gridTarget.Columns.AddRange( new DataGridViewColumn[] {
			this.m_columnTargetData,
			this.m_columnTargetDataType} );
			this.m_gridTarget.Enabled = false;
			this.m_gridTarget.HideSelection = true;
			this.m_gridTarget.Location = new System.Drawing.Point( 40, 85 );
			this.m_gridTarget.Name = "m_gridTarget";
			this.m_gridTarget.RowHeadersVisible = false;
			this.m_gridTarget.RowHeadersWidth = 60;
			this.m_gridTarget.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.m_gridTarget.RowTemplate.Height = 20;
			this.m_gridTarget.Size = new System.Drawing.Size( 403, 42 );
			this.m_gridTarget.TabIndex = 2;
			this.m_gridTarget.VirtualMode = true;
			this.m_gridTarget.CellContextMenuStripNeeded += new DataGridViewCellContextMenuStripNeededEventHandler( this.CellContextMenuStripNeededGridTarget );
			this.m_gridTarget.CellValidating += new DataGridViewCellValidatingEventHandler( this.CellValidatingGridTarget );
			this.m_gridTarget.CellValueNeeded += new DataGridViewCellValueEventHandler( this.CellValueNeededGridTarget );
			this.m_gridTarget.CellValuePushed += new DataGridViewCellValueEventHandler( this.CellValuePushedGridTarget );
			this.m_gridTarget.KeyDown += new System.Windows.Forms.KeyEventHandler( this.KeyDownGridTarget );
			// 
			// m_columnTargetData
			// 
			this.m_columnTargetData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_columnTargetData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.DBActInsertNumDst;
			this.m_columnTargetData.FillWeight = 250F;
			this.m_columnTargetData.HeaderText = "Data(NoticeData)";
			this.m_columnTargetData.Name = "m_columnTargetData";
			this.m_columnTargetData.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.m_columnTargetData.ShowDeviceTag = true;
			this.m_columnTargetData.ShowVariableGlobal = true;
			this.m_columnTargetData.ShowVariableLocal = true;
			this.m_columnTargetData.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			// 
			// m_columnTargetDataType
			// 
			this.m_columnTargetDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_columnTargetDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.m_columnTargetDataType.FillWeight = 150F;
			this.m_columnTargetDataType.HeaderText = "DataType";
			this.m_columnTargetDataType.Name = "m_columnTargetDataType";
			this.m_columnTargetDataType.ReadOnly = true;
			// 
			// m_menuTarget
			// 
			this.m_menuTarget.Items.AddRange( new ToolStripItem[] {
			this.m_menuEditTarget,
			this.m_menuCopyTarget,
			this.m_menuPasteTarget,
			this.m_menuClearTarget,
			this.m_menuDeleteTarget} );
			this.m_menuTarget.Name = "m_menuTarget";
			this.m_menuTarget.Size = new System.Drawing.Size( 69, 114 );
			this.m_menuTarget.Opening += new System.ComponentModel.CancelEventHandler( this.OpeningMenuTarget );
			// 
			// m_menuEditTarget
			// 
			this.m_menuEditTarget.Name = "m_menuEditTarget";
			this.m_menuEditTarget.Size = new System.Drawing.Size( 68, 22 );
			this.m_menuEditTarget.Click += new System.EventHandler( this.ClickMenuEditTarget );
			// 
			// m_menuCopyTarget
			// 
			this.m_menuCopyTarget.Name = "m_menuCopyTarget";
			this.m_menuCopyTarget.Size = new System.Drawing.Size( 68, 22 );
			this.m_menuCopyTarget.Click += new System.EventHandler( this.ClickMenuCopyTarget );
			// 
			// m_menuPasteTarget
			// 
			this.m_menuPasteTarget.Name = "m_menuPasteTarget";
			this.m_menuPasteTarget.Size = new System.Drawing.Size( 68, 22 );
			this.m_menuPasteTarget.Click += new System.EventHandler( this.ClickMenuPasteTarget );
			// 
			// m_menuClearTarget
			// 
			this.m_menuClearTarget.Name = "m_menuClearTarget";
			this.m_menuClearTarget.Size = new System.Drawing.Size( 68, 22 );
			this.m_menuClearTarget.Click += new System.EventHandler( this.ClickMenuClearTarget );
			// 
			// m_menuDeleteTarget
			// 
			this.m_menuDeleteTarget.Name = "m_menuDeleteTarget";
			this.m_menuDeleteTarget.Size = new System.Drawing.Size( 68, 22 );
			this.m_menuDeleteTarget.Click += new System.EventHandler( this.ClickMenuDeleteTarget );
			// 
			// ActionDBComOptionInsertControl
			// 
			this.Controls.Add( this.m_labelSectionTarget );
			this.Controls.Add( this.m_labelCaptionTarget );
			this.Controls.Add( this.m_checkTarget );
			this.Controls.Add( this.m_gridTarget );
			this.Name = "ActionDBComOptionInsertControl";
			this.Size = new System.Drawing.Size( 770, 390 );
			( (System.ComponentModel.ISupportInitialize)( this.m_gridTarget ) ).EndInit();
			this.m_menuTarget.ResumeLayout( false );
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		#endregion

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label m_labelCaptionTarget;
		private CustomCheckBox m_checkTarget;
		private CustomDataGridView m_gridTarget;
		private DataSelectionColumn m_columnTargetData;
		private DataGridViewComboBoxColumn m_columnTargetDataType;
		private System.Windows.Forms.ContextMenuStrip m_menuTarget;
		private System.Windows.Forms.ToolStripMenuItem m_menuEditTarget;
		private System.Windows.Forms.ToolStripMenuItem m_menuCopyTarget;
		private System.Windows.Forms.ToolStripMenuItem m_menuPasteTarget;
		private System.Windows.Forms.ToolStripMenuItem m_menuClearTarget;
		private System.Windows.Forms.ToolStripMenuItem m_menuDeleteTarget;
		private GroupTitleLabel m_labelSectionTarget;
		private DataSet m_dataSet;
		private DataTable m_tableTarget;
		private DataView m_viewTarget;
		private CustomDataGridViewAssist m_gridAssistTarget;
		private bool m_ignoreChangedTarget;
		private DataHelper m_dataHelper;
		private bool m_editing;
	}
}
