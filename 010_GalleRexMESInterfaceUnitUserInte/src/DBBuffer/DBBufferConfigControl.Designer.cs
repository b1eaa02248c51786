namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.DBBuffer
{
	partial class DBBufferConfigControl
	{
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary> 
		/// 使用されているリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (m_dataHelper != null))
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

		#region コンポーネント デザイナで生成されたコード

		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_checkUseDBBuffer = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
			this.m_panelDBBuffer = new System.Windows.Forms.Panel();
			this.m_labelDBBufferName = new System.Windows.Forms.Label();
			this.m_textDBBufferName = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
			this.m_labelCapacity = new System.Windows.Forms.Label();
			this.m_numericUpDownCapacity = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox();
			this.m_labelCapacityUnit = new System.Windows.Forms.Label();
			this.m_labelMethod = new System.Windows.Forms.Label();
			this.m_checkAuto = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
			this.m_panelTiming = new System.Windows.Forms.Panel();
			this.m_labelTiming = new System.Windows.Forms.Label();
			this.m_comboTiming = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
			this.m_panelTimingTime = new System.Windows.Forms.Panel();
			this.m_gridTimingTime = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
			this.m_columnTimingAll = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.m_columnTimingMon = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.m_columnTimingTue = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.m_columnTimingWed = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.m_columnTimingThu = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.m_columnTimingFri = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.m_columnTimingSat = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.m_columnTimingSun = new System.Windows.Forms.DataGridViewCheckBoxColumn();
			this.m_columnTimingHour = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn();
			this.m_columnTimingMinute = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn();
			this.m_labelRecovery = new System.Windows.Forms.Label();
			this.m_comboRecovery = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox();
			this.m_labelRequest = new System.Windows.Forms.Label();
			this.m_labelNotice = new System.Windows.Forms.Label();
			this.m_gridRequest = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
			this.m_columnRequestData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
			this.m_columnRequestDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.m_gridNotice = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
			this.m_columnNoticeData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
			this.m_columnNoticeDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.m_menuRequest = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.m_menuEditRequest = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuCopyRequest = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuPasteRequest = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuClearRequest = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuDeleteRequest = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuNotice = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.m_menuEditNotice = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuCopyNotice = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuPasteNotice = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuClearNotice = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuDeleteNotice = new System.Windows.Forms.ToolStripMenuItem();
			this.m_toolTipDBBufferName = new System.Windows.Forms.ToolTip(this.components);
			this.m_toolTipCapacity = new System.Windows.Forms.ToolTip(this.components);
			this.m_panelDBBuffer.SuspendLayout();
			this.m_panelTiming.SuspendLayout();
			this.m_panelTimingTime.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_gridTimingTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_gridRequest)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.m_gridNotice)).BeginInit();
			this.m_menuRequest.SuspendLayout();
			this.m_menuNotice.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_checkUseDBBuffer
			// 
			this.m_checkUseDBBuffer.AutoSize = true;
			this.m_checkUseDBBuffer.Location = new System.Drawing.Point(10, 10);
			this.m_checkUseDBBuffer.Name = "m_checkUseDBBuffer";
			this.m_checkUseDBBuffer.Size = new System.Drawing.Size(80, 16);
			this.m_checkUseDBBuffer.TabIndex = 0;
			this.m_checkUseDBBuffer.Text = "XXXXXXXX";
			this.m_checkUseDBBuffer.UseVisualStyleBackColor = true;
			this.m_checkUseDBBuffer.CheckedChanged += new System.EventHandler(this.CheckedChangedCheckUseDBBuffer);
			// 
			// m_panelDBBuffer
			// 
			this.m_panelDBBuffer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_panelDBBuffer.Controls.Add(this.m_labelDBBufferName);
			this.m_panelDBBuffer.Controls.Add(this.m_textDBBufferName);
			this.m_panelDBBuffer.Controls.Add(this.m_labelCapacity);
			this.m_panelDBBuffer.Controls.Add(this.m_numericUpDownCapacity);
			this.m_panelDBBuffer.Controls.Add(this.m_labelCapacityUnit);
			this.m_panelDBBuffer.Controls.Add(this.m_labelMethod);
			this.m_panelDBBuffer.Controls.Add(this.m_checkAuto);
			this.m_panelDBBuffer.Controls.Add(this.m_panelTiming);
			this.m_panelDBBuffer.Controls.Add(this.m_labelRecovery);
			this.m_panelDBBuffer.Controls.Add(this.m_comboRecovery);
			this.m_panelDBBuffer.Controls.Add(this.m_labelRequest);
			this.m_panelDBBuffer.Controls.Add(this.m_labelNotice);
			this.m_panelDBBuffer.Controls.Add(this.m_gridRequest);
			this.m_panelDBBuffer.Controls.Add(this.m_gridNotice);
			this.m_panelDBBuffer.Location = new System.Drawing.Point(10, 10);
			this.m_panelDBBuffer.Name = "m_panelDBBuffer";
			this.m_panelDBBuffer.Size = new System.Drawing.Size(700, 380);
			this.m_panelDBBuffer.TabIndex = 1;
			// 
			// m_labelDBBufferName
			// 
			this.m_labelDBBufferName.Location = new System.Drawing.Point(20, 20);
			this.m_labelDBBufferName.Name = "m_labelDBBufferName";
			this.m_labelDBBufferName.Size = new System.Drawing.Size(100, 20);
			this.m_labelDBBufferName.TabIndex = 0;
			this.m_labelDBBufferName.Text = "XXXXXXXX";
			this.m_labelDBBufferName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_textDBBufferName
			// 
			this.m_textDBBufferName.Location = new System.Drawing.Point(130, 20);
			this.m_textDBBufferName.MaxLength = 32;
			this.m_textDBBufferName.Name = "m_textDBBufferName";
			this.m_textDBBufferName.Size = new System.Drawing.Size(360, 19);
			this.m_textDBBufferName.TabIndex = 1;
			this.m_textDBBufferName.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingTextBoxDBBufferName);
			this.m_textDBBufferName.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingTextBoxDBBufferName);
			this.m_textDBBufferName.EnabledChanged += new System.EventHandler(this.EnabledChangedDBBufferName);
			// 
			// m_labelCapacity
			// 
			this.m_labelCapacity.Location = new System.Drawing.Point(20, 45);
			this.m_labelCapacity.Name = "m_labelCapacity";
			this.m_labelCapacity.Size = new System.Drawing.Size(100, 20);
			this.m_labelCapacity.TabIndex = 0;
			this.m_labelCapacity.Text = "XXXXXXXX\r\n";
			this.m_labelCapacity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_numericUpDownCapacity
			// 
			this.m_numericUpDownCapacity.Location = new System.Drawing.Point(130, 45);
			this.m_numericUpDownCapacity.Name = "m_numericUpDownCapacity";
			this.m_numericUpDownCapacity.Size = new System.Drawing.Size(120, 19);
			this.m_numericUpDownCapacity.TabIndex = 2;
			this.m_numericUpDownCapacity.TextChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextChangingEventHandler(this.TextChangingCapacity);
			this.m_numericUpDownCapacity.TextValidating += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomTextBox.TextValidatingEventHandler(this.TextValidatingCapacity);
			this.m_numericUpDownCapacity.EnabledChanged += new System.EventHandler(this.EnabledChangedCapacity);
			// 
			// m_labelCapacityUnit
			// 
			this.m_labelCapacityUnit.Location = new System.Drawing.Point(255, 45);
			this.m_labelCapacityUnit.Name = "m_labelCapacityUnit";
			this.m_labelCapacityUnit.Size = new System.Drawing.Size(100, 20);
			this.m_labelCapacityUnit.TabIndex = 0;
			this.m_labelCapacityUnit.Text = "XXXXX";
			this.m_labelCapacityUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_labelMethod
			// 
			this.m_labelMethod.Location = new System.Drawing.Point(20, 70);
			this.m_labelMethod.Name = "m_labelMethod";
			this.m_labelMethod.Size = new System.Drawing.Size(100, 20);
			this.m_labelMethod.TabIndex = 0;
			this.m_labelMethod.Text = "XXXXXXXX";
			this.m_labelMethod.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_checkAuto
			// 
			this.m_checkAuto.Location = new System.Drawing.Point(130, 70);
			this.m_checkAuto.Name = "m_checkAuto";
			this.m_checkAuto.Size = new System.Drawing.Size(200, 20);
			this.m_checkAuto.TabIndex = 3;
			this.m_checkAuto.Text = "XXXXXXXX";
			this.m_checkAuto.UseVisualStyleBackColor = true;
			this.m_checkAuto.CheckedChanged += new System.EventHandler(this.CheckedChangedCheckAuto);
			// 
			// m_panelTiming
			// 
			this.m_panelTiming.Controls.Add(this.m_labelTiming);
			this.m_panelTiming.Controls.Add(this.m_comboTiming);
			this.m_panelTiming.Controls.Add(this.m_panelTimingTime);
			this.m_panelTiming.Location = new System.Drawing.Point(20, 95);
			this.m_panelTiming.Name = "m_panelTiming";
			this.m_panelTiming.Size = new System.Drawing.Size(670, 75);
			this.m_panelTiming.TabIndex = 4;
			// 
			// m_labelTiming
			// 
			this.m_labelTiming.Location = new System.Drawing.Point(0, 0);
			this.m_labelTiming.Name = "m_labelTiming";
			this.m_labelTiming.Size = new System.Drawing.Size(100, 20);
			this.m_labelTiming.TabIndex = 0;
			this.m_labelTiming.Text = "XXXXXXXX";
			this.m_labelTiming.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_comboTiming
			// 
			this.m_comboTiming.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboTiming.FormattingEnabled = true;
			this.m_comboTiming.Location = new System.Drawing.Point(110, 0);
			this.m_comboTiming.Name = "m_comboTiming";
			this.m_comboTiming.Size = new System.Drawing.Size(360, 20);
			this.m_comboTiming.TabIndex = 1;
			this.m_comboTiming.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingComboTiming);
			// 
			// m_panelTimingTime
			// 
			this.m_panelTimingTime.Controls.Add(this.m_gridTimingTime);
			this.m_panelTimingTime.Location = new System.Drawing.Point(110, 30);
			this.m_panelTimingTime.Name = "m_panelTimingTime";
			this.m_panelTimingTime.Size = new System.Drawing.Size(560, 45);
			this.m_panelTimingTime.TabIndex = 2;
			// 
			// m_gridTimingTime
			// 
			this.m_gridTimingTime.AllowUserToResizeColumns = false;
			this.m_gridTimingTime.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.m_gridTimingTime.ColumnHeadersHeight = 20;
			this.m_gridTimingTime.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.m_gridTimingTime.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnTimingAll,
            this.m_columnTimingMon,
            this.m_columnTimingTue,
            this.m_columnTimingWed,
            this.m_columnTimingThu,
            this.m_columnTimingFri,
            this.m_columnTimingSat,
            this.m_columnTimingSun,
            this.m_columnTimingHour,
            this.m_columnTimingMinute});
			this.m_gridTimingTime.HideSelection = true;
			this.m_gridTimingTime.Location = new System.Drawing.Point(0, 0);
			this.m_gridTimingTime.Name = "m_gridTimingTime";
			this.m_gridTimingTime.RowHeadersWidth = 150;
			this.m_gridTimingTime.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.m_gridTimingTime.RowTemplate.Height = 20;
			this.m_gridTimingTime.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.m_gridTimingTime.Size = new System.Drawing.Size(552, 42);
			this.m_gridTimingTime.TabIndex = 0;
			this.m_gridTimingTime.VirtualMode = true;
			this.m_gridTimingTime.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingGridTimingTime);
			this.m_gridTimingTime.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellValueChangedGridTimingTime);
			this.m_gridTimingTime.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGridTimingTime);
			this.m_gridTimingTime.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedGridTimingTime);
			this.m_gridTimingTime.CurrentCellDirtyStateChanged += new System.EventHandler(this.CurrentCellDirtyStateChangedGridTimingTime);
			// 
			// m_columnTimingAll
			// 
			this.m_columnTimingAll.HeaderText = "XX";
			this.m_columnTimingAll.Name = "m_columnTimingAll";
			this.m_columnTimingAll.Width = 40;
			// 
			// m_columnTimingMon
			// 
			this.m_columnTimingMon.HeaderText = "XX";
			this.m_columnTimingMon.Name = "m_columnTimingMon";
			this.m_columnTimingMon.Width = 40;
			// 
			// m_columnTimingTue
			// 
			this.m_columnTimingTue.HeaderText = "XX";
			this.m_columnTimingTue.Name = "m_columnTimingTue";
			this.m_columnTimingTue.Width = 40;
			// 
			// m_columnTimingWed
			// 
			this.m_columnTimingWed.HeaderText = "XX";
			this.m_columnTimingWed.Name = "m_columnTimingWed";
			this.m_columnTimingWed.Width = 40;
			// 
			// m_columnTimingThu
			// 
			this.m_columnTimingThu.HeaderText = "XX";
			this.m_columnTimingThu.Name = "m_columnTimingThu";
			this.m_columnTimingThu.Width = 40;
			// 
			// m_columnTimingFri
			// 
			this.m_columnTimingFri.HeaderText = "XX";
			this.m_columnTimingFri.Name = "m_columnTimingFri";
			this.m_columnTimingFri.Width = 40;
			// 
			// m_columnTimingSat
			// 
			this.m_columnTimingSat.HeaderText = "XX";
			this.m_columnTimingSat.Name = "m_columnTimingSat";
			this.m_columnTimingSat.Width = 40;
			// 
			// m_columnTimingSun
			// 
			this.m_columnTimingSun.HeaderText = "XX";
			this.m_columnTimingSun.Name = "m_columnTimingSun";
			this.m_columnTimingSun.Width = 40;
			// 
			// m_columnTimingHour
			// 
			this.m_columnTimingHour.HeaderText = "XX";
			this.m_columnTimingHour.Name = "m_columnTimingHour";
			this.m_columnTimingHour.Width = 40;
			// 
			// m_columnTimingMinute
			// 
			this.m_columnTimingMinute.HeaderText = "XX";
			this.m_columnTimingMinute.Name = "m_columnTimingMinute";
			this.m_columnTimingMinute.Width = 40;
			// 
			// m_labelRecovery
			// 
			this.m_labelRecovery.Location = new System.Drawing.Point(20, 170);
			this.m_labelRecovery.Name = "m_labelRecovery";
			this.m_labelRecovery.Size = new System.Drawing.Size(95, 30);
			this.m_labelRecovery.TabIndex = 0;
			this.m_labelRecovery.Text = "XXXXXXXX";
			this.m_labelRecovery.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_comboRecovery
			// 
			this.m_comboRecovery.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboRecovery.FormattingEnabled = true;
			this.m_comboRecovery.Location = new System.Drawing.Point(130, 175);
			this.m_comboRecovery.Name = "m_comboRecovery";
			this.m_comboRecovery.Size = new System.Drawing.Size(360, 20);
			this.m_comboRecovery.TabIndex = 5;
			this.m_comboRecovery.SelectionChanging += new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBox.SelectionChangingEventHandler(this.SelectionChangingComboBoxRecovery);
			// 
			// m_labelRequest
			// 
			this.m_labelRequest.Location = new System.Drawing.Point(20, 205);
			this.m_labelRequest.Name = "m_labelRequest";
			this.m_labelRequest.Size = new System.Drawing.Size(100, 20);
			this.m_labelRequest.TabIndex = 0;
			this.m_labelRequest.Text = "XXXXXXXX";
			this.m_labelRequest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_labelNotice
			// 
			this.m_labelNotice.Location = new System.Drawing.Point(20, 275);
			this.m_labelNotice.Name = "m_labelNotice";
			this.m_labelNotice.Size = new System.Drawing.Size(100, 20);
			this.m_labelNotice.TabIndex = 0;
			this.m_labelNotice.Text = "XXXXXXXX";
			this.m_labelNotice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_gridRequest
			// 
			this.m_gridRequest.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.m_gridRequest.ColumnHeadersHeight = 20;
			this.m_gridRequest.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.m_gridRequest.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnRequestData,
            this.m_columnRequestDataType});
			this.m_gridRequest.HideSelection = true;
			this.m_gridRequest.Location = new System.Drawing.Point(130, 205);
			this.m_gridRequest.Name = "m_gridRequest";
			this.m_gridRequest.RowHeadersWidth = 150;
			this.m_gridRequest.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.m_gridRequest.RowTemplate.Height = 20;
			this.m_gridRequest.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.m_gridRequest.Size = new System.Drawing.Size(552, 62);
			this.m_gridRequest.TabIndex = 6;
			this.m_gridRequest.VirtualMode = true;
			this.m_gridRequest.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGridRequest);
			this.m_gridRequest.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingGridRequest);
			this.m_gridRequest.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGridRequest);
			this.m_gridRequest.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedGridRequest);
			this.m_gridRequest.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownGridRequest);
			// 
			// m_columnRequestData
			// 
			this.m_columnRequestData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_columnRequestData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.DBBufResendReq;
			this.m_columnRequestData.FillWeight = ((float)(250));
			this.m_columnRequestData.HeaderText = "XX";
			this.m_columnRequestData.Name = "m_columnRequestData";
			this.m_columnRequestData.ShowDeviceTag = true;
			this.m_columnRequestData.ShowVariableGlobal = true;
			// 
			// m_columnRequestDataType
			// 
			this.m_columnRequestDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_columnRequestDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.m_columnRequestDataType.FillWeight = ((float)(150));
			this.m_columnRequestDataType.HeaderText = "XX";
			this.m_columnRequestDataType.Name = "m_columnRequestDataType";
			this.m_columnRequestDataType.ReadOnly = true;
			this.m_columnRequestDataType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// m_gridNotice
			// 
			this.m_gridNotice.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.m_gridNotice.ColumnHeadersHeight = 20;
			this.m_gridNotice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.m_gridNotice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnNoticeData,
            this.m_columnNoticeDataType});
			this.m_gridNotice.HideSelection = true;
			this.m_gridNotice.Location = new System.Drawing.Point(130, 275);
			this.m_gridNotice.Name = "m_gridNotice";
			this.m_gridNotice.RowHeadersWidth = 150;
			this.m_gridNotice.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.m_gridNotice.RowTemplate.Height = 20;
			this.m_gridNotice.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.m_gridNotice.Size = new System.Drawing.Size(552, 102);
			this.m_gridNotice.TabIndex = 7;
			this.m_gridNotice.VirtualMode = true;
			this.m_gridNotice.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGridNotice);
			this.m_gridNotice.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingGridNotice);
			this.m_gridNotice.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGridNotice);
			this.m_gridNotice.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedGridNotice);
			this.m_gridNotice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownGridNotice);
			// 
			// m_columnNoticeData
			// 
			this.m_columnNoticeData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_columnNoticeData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.DBBufStatusNtc;
			this.m_columnNoticeData.FillWeight = ((float)(250));
			this.m_columnNoticeData.HeaderText = "XX";
			this.m_columnNoticeData.Name = "m_columnNoticeData";
			this.m_columnNoticeData.ShowDeviceTag = true;
			this.m_columnNoticeData.ShowVariableGlobal = true;
			// 
			// m_columnNoticeDataType
			// 
			this.m_columnNoticeDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_columnNoticeDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.m_columnNoticeDataType.FillWeight = ((float)(150));
			this.m_columnNoticeDataType.HeaderText = "XX";
			this.m_columnNoticeDataType.Name = "m_columnNoticeDataType";
			this.m_columnNoticeDataType.ReadOnly = true;
			this.m_columnNoticeDataType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// m_menuRequest
			// 
			this.m_menuRequest.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuEditRequest,
            this.m_menuCopyRequest,
            this.m_menuPasteRequest,
            this.m_menuClearRequest,
            this.m_menuDeleteRequest});
			this.m_menuRequest.Name = "m_menuRequest";
			this.m_menuRequest.Size = new System.Drawing.Size(69, 114);
			this.m_menuRequest.Opening += new System.ComponentModel.CancelEventHandler(this.OpeningMenuRequest);
			// 
			// m_menuEditRequest
			// 
			this.m_menuEditRequest.Name = "m_menuEditRequest";
			this.m_menuEditRequest.Size = new System.Drawing.Size(68, 22);
			this.m_menuEditRequest.Click += new System.EventHandler(this.ClickMenuEditRequest);
			// 
			// m_menuCopyRequest
			// 
			this.m_menuCopyRequest.Name = "m_menuCopyRequest";
			this.m_menuCopyRequest.Size = new System.Drawing.Size(68, 22);
			this.m_menuCopyRequest.Click += new System.EventHandler(this.ClickMenuCopyRequest);
			// 
			// m_menuPasteRequest
			// 
			this.m_menuPasteRequest.Name = "m_menuPasteRequest";
			this.m_menuPasteRequest.Size = new System.Drawing.Size(68, 22);
			this.m_menuPasteRequest.Click += new System.EventHandler(this.ClickMenuPasteRequest);
			// 
			// m_menuClearRequest
			// 
			this.m_menuClearRequest.Name = "m_menuClearRequest";
			this.m_menuClearRequest.Size = new System.Drawing.Size(68, 22);
			this.m_menuClearRequest.Click += new System.EventHandler(this.ClickMenuClearRequest);
			// 
			// m_menuDeleteRequest
			// 
			this.m_menuDeleteRequest.Name = "m_menuDeleteRequest";
			this.m_menuDeleteRequest.Size = new System.Drawing.Size(68, 22);
			this.m_menuDeleteRequest.Click += new System.EventHandler(this.ClickMenuDeleteRequest);
			// 
			// m_menuNotice
			// 
			this.m_menuNotice.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuEditNotice,
            this.m_menuCopyNotice,
            this.m_menuPasteNotice,
            this.m_menuClearNotice,
            this.m_menuDeleteNotice});
			this.m_menuNotice.Name = "m_menuNotice";
			this.m_menuNotice.Size = new System.Drawing.Size(69, 114);
			this.m_menuNotice.Opening += new System.ComponentModel.CancelEventHandler(this.OpeningMenuNotice);
			// 
			// m_menuEditNotice
			// 
			this.m_menuEditNotice.Name = "m_menuEditNotice";
			this.m_menuEditNotice.Size = new System.Drawing.Size(68, 22);
			this.m_menuEditNotice.Click += new System.EventHandler(this.ClickMenuEditNotice);
			// 
			// m_menuCopyNotice
			// 
			this.m_menuCopyNotice.Name = "m_menuCopyNotice";
			this.m_menuCopyNotice.Size = new System.Drawing.Size(68, 22);
			this.m_menuCopyNotice.Click += new System.EventHandler(this.ClickMenuCopyNotice);
			// 
			// m_menuPasteNotice
			// 
			this.m_menuPasteNotice.Name = "m_menuPasteNotice";
			this.m_menuPasteNotice.Size = new System.Drawing.Size(68, 22);
			this.m_menuPasteNotice.Click += new System.EventHandler(this.ClickMenuPasteNotice);
			// 
			// m_menuClearNotice
			// 
			this.m_menuClearNotice.Name = "m_menuClearNotice";
			this.m_menuClearNotice.Size = new System.Drawing.Size(68, 22);
			this.m_menuClearNotice.Click += new System.EventHandler(this.ClickMenuClearNotice);
			// 
			// m_menuDeleteNotice
			// 
			this.m_menuDeleteNotice.Name = "m_menuDeleteNotice";
			this.m_menuDeleteNotice.Size = new System.Drawing.Size(68, 22);
			this.m_menuDeleteNotice.Click += new System.EventHandler(this.ClickMenuDeleteNotice);
			// 
			// m_toolTipDBBufferName
			// 
			this.m_toolTipDBBufferName.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.m_toolTipDBBufferName.IsBalloon = true;
			this.m_toolTipDBBufferName.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
			// 
			// m_toolTipCapacity
			// 
			this.m_toolTipCapacity.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.m_toolTipCapacity.IsBalloon = true;
			this.m_toolTipCapacity.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
			// 
			// DBBufferConfigControl
			// 
			this.Controls.Add(this.m_checkUseDBBuffer);
			this.Controls.Add(this.m_panelDBBuffer);
			this.Name = "DBBufferConfigControl";
			this.Size = new System.Drawing.Size(720, 390);
			this.m_panelDBBuffer.ResumeLayout(false);
			this.m_panelDBBuffer.PerformLayout();
			this.m_panelTiming.ResumeLayout(false);
			this.m_panelTimingTime.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_gridTimingTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_gridRequest)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.m_gridNotice)).EndInit();
			this.m_menuRequest.ResumeLayout(false);
			this.m_menuNotice.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private Common.CustomCheckBox m_checkUseDBBuffer;
		private System.Windows.Forms.Panel m_panelDBBuffer;
		private System.Windows.Forms.Label m_labelDBBufferName;
		private Common.CustomTextBox m_textDBBufferName;
		private System.Windows.Forms.Label m_labelCapacity;
		private Common.CustomTextBox m_numericUpDownCapacity;
		private System.Windows.Forms.Label m_labelCapacityUnit;
		private System.Windows.Forms.Label m_labelMethod;
		private Common.CustomCheckBox m_checkAuto;
		private System.Windows.Forms.Panel m_panelTiming;
		private System.Windows.Forms.Label m_labelTiming;
		private Common.CustomComboBox m_comboTiming;
		private System.Windows.Forms.Panel m_panelTimingTime;
		private Common.CustomDataGridView m_gridTimingTime;
		private System.Windows.Forms.DataGridViewCheckBoxColumn m_columnTimingAll;
		private System.Windows.Forms.DataGridViewCheckBoxColumn m_columnTimingMon;
		private System.Windows.Forms.DataGridViewCheckBoxColumn m_columnTimingTue;
		private System.Windows.Forms.DataGridViewCheckBoxColumn m_columnTimingWed;
		private System.Windows.Forms.DataGridViewCheckBoxColumn m_columnTimingThu;
		private System.Windows.Forms.DataGridViewCheckBoxColumn m_columnTimingFri;
		private System.Windows.Forms.DataGridViewCheckBoxColumn m_columnTimingSat;
		private System.Windows.Forms.DataGridViewCheckBoxColumn m_columnTimingSun;
		private Common.CustomComboBoxColumn m_columnTimingHour;
		private Common.CustomComboBoxColumn m_columnTimingMinute;
		private System.Windows.Forms.Label m_labelRecovery;
		private Common.CustomComboBox m_comboRecovery;
		private System.Windows.Forms.Label m_labelRequest;
		private System.Windows.Forms.Label m_labelNotice;
		private Common.CustomDataGridView m_gridRequest;
		private Common.CustomDataGridView m_gridNotice;
		private Data.DataSelectionColumn m_columnRequestData;
		private System.Windows.Forms.DataGridViewComboBoxColumn m_columnRequestDataType;
		private Data.DataSelectionColumn m_columnNoticeData;
		private System.Windows.Forms.DataGridViewComboBoxColumn m_columnNoticeDataType;
		private System.Windows.Forms.ContextMenuStrip m_menuRequest;
		private System.Windows.Forms.ToolStripMenuItem m_menuEditRequest;
		private System.Windows.Forms.ToolStripMenuItem m_menuCopyRequest;
		private System.Windows.Forms.ToolStripMenuItem m_menuPasteRequest;
		private System.Windows.Forms.ToolStripMenuItem m_menuClearRequest;
		private System.Windows.Forms.ContextMenuStrip m_menuNotice;
		private System.Windows.Forms.ToolStripMenuItem m_menuEditNotice;
		private System.Windows.Forms.ToolStripMenuItem m_menuCopyNotice;
		private System.Windows.Forms.ToolStripMenuItem m_menuPasteNotice;
		private System.Windows.Forms.ToolStripMenuItem m_menuClearNotice;
		private System.Windows.Forms.ToolStripMenuItem m_menuDeleteRequest;
		private System.Windows.Forms.ToolStripMenuItem m_menuDeleteNotice;
		private System.Windows.Forms.ToolTip m_toolTipDBBufferName;
		private System.Windows.Forms.ToolTip m_toolTipCapacity;
	}
}
