/*
 * A settings page for one option of a DB communication action: a checkbox turns a flag on or off,
 * and a one-row grid picks the data item the option targets. On EnterPage or LoadChildData,
 * DataToView reads the action's dataset through DBCommunicationActionFormIF.GetData and keeps only
 * the OPTION_CONDITIONS table. It maps that table's flag and three ID columns onto the checkbox
 * and the grid row. ViewToData does the reverse and calls SetData; it runs on FlushChildData,
 * before leaving the page and before the DB-side flag check. The grid is in virtual mode, so every
 * cell read and write goes through m_viewTarget over m_tableTarget. JobID, RoutineType and
 * ActionID must be set before any of these calls.
 */
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Resources;
	using System.Windows.Forms;
	using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
	using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
	using static GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageControl;
	using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
	using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

	/// <summary>
	/// DBC通信更新_数値(丸め更新値指定)設定画面のクラスです。
	/// 設定項目となるコントロールを持ちます。
	/// </summary>
	public class ActionDBComOptionUpdateControl : ActionDBComChildControl
	{
		/// <summary>
		/// コンポーネント デザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 表示データのラベルです。
		/// </summary>
		private Label m_labelCaptionTarget;

		/// <summary>
		/// 表示データと同一項目を確認できるチェックボックスです。
		/// </summary>
		private CustomCheckBox m_checkTarget;

		/// <summary>
		/// 表示データのグリッドです。
		/// </summary>
		private CustomDataGridView m_gridTarget;

		/// <summary>
		/// 表示データのデータ選択型 列です。
		/// </summary>
		private DataSelectionColumn m_columnTargetData;

		/// <summary>
		/// 表示データのデータ型 列です。
		/// </summary>
		private DataGridViewComboBoxColumn m_columnTargetDataType;

		/// <summary>
		/// 表示データのメニューです。
		/// </summary>
		private ContextMenuStrip m_menuTarget;

		/// <summary>
		/// 編集項目のメニューです。
		/// 表示データのメニューアイテムです。
		/// </summary>
		private ToolStripMenuItem m_menuEditTarget;

		/// <summary>
		/// 編集項目のメニューです。
		/// 表示データのメニューアイテムです。
		/// </summary>
		private ToolStripMenuItem m_menuCopyTarget;

		/// <summary>
		/// 編集項目のメニューです。
		/// 表示データのメニューアイテムです。
		/// </summary>
		private ToolStripMenuItem m_menuPasteTarget;

		/// <summary>
		/// 編集項目のメニューです。
		/// 表示データのメニューアイテムです。
		/// </summary>
		private ToolStripMenuItem m_menuClearTarget;

		/// <summary>
		/// 編集項目のメニューです。
		/// 表示データのメニューアイテムです。
		/// </summary>
		private ToolStripMenuItem m_menuDeleteTarget;

		/// <summary>
		/// 画面上に表示する注釈のラベルです。
		/// </summary>
		private Label m_labelNote;

		/// <summary>
		/// グループ名のラベルです。
		/// </summary>
		private GroupTitleLabel m_labelSectionTarget;

		/// <summary>
		/// グリッドのデータソースです。
		/// </summary>
		private DataSet m_dataSet;

		/// <summary>
		/// 表示データの編集テーブルです。
		/// </summary>
		private DataTable m_tableTarget;

		/// <summary>
		/// 表示データのビューです。
		/// </summary>
		private DataView m_viewTarget;

		/// <summary>
		/// 表示データのセル操作を補助するコントロールです。
		/// </summary>
		private CustomDataGridViewAssist m_gridAssistTarget;

		/// <summary>
		/// 表示データが変更された時の処理をスキップするかの評価を行います。
		/// </summary>
		private bool m_ignoreChangedTarget = false;

		/// <summary>
		/// データ種類、データ型名称、データを操作するクラスです。
		/// </summary>
		private DataHelper m_dataHelper;

		/// <summary>
		/// コンポーネントの表示が変更されたを示します。
		/// </summary>
		private bool m_editing = false;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			// The helper is recreated in several places (DataToView, CellValidatingGridTarget,
			// PasteTarget), so whichever instance is current at teardown is disposed here; nulling
			// it makes a repeated Dispose call do nothing for it.
			if (disposing && (m_dataHelper != null))
			{
				m_dataHelper.Dispose();
				m_dataHelper = null;
			}

			// components owns m_menuTarget, because the ContextMenuStrip is built with
			// this.components, so disposing the container also releases the menu.
			if (disposing && (components != null))
			{
				////// 使用済みのマネージ リソースを解放する
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。編集・表示にわけています。
		/// </summary>
		/// <remarks>
		/// DBC通信更新(丸め更新値指定)設定画面のコントロールを初期化します。
		/// </remarks>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_labelSectionTarget = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
			this.m_labelCaptionTarget = new System.Windows.Forms.Label();
			this.m_checkTarget = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
			this.m_gridTarget = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
			this.m_columnTargetData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
			this.m_columnTargetDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.m_menuTarget = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.m_menuEditTarget = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuCopyTarget = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuPasteTarget = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuClearTarget = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuDeleteTarget = new System.Windows.Forms.ToolStripMenuItem();
			this.m_labelNote = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.m_gridTarget)).BeginInit();
			this.m_menuTarget.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_labelSectionTarget
			// 
			this.m_labelSectionTarget.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
			this.m_labelSectionTarget.Location = new System.Drawing.Point(10, 10);
			this.m_labelSectionTarget.Name = "m_labelSectionTarget";
			this.m_labelSectionTarget.Size = new System.Drawing.Size(750, 20);
			this.m_labelSectionTarget.TabIndex = 0;
			this.m_labelSectionTarget.Text = "RecordNumber";
			this.m_labelSectionTarget.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_labelCaption
			// 
			this.m_labelCaptionTarget.Location = new System.Drawing.Point(10, 40);
			this.m_labelCaptionTarget.Name = "m_labelCaptionTarget";
			this.m_labelCaptionTarget.Size = new System.Drawing.Size(750, 20);
			this.m_labelCaptionTarget.TabIndex = 0;
			this.m_labelCaptionTarget.Text = "RecordNumberOutline";
			// 
			// m_checkTarget
			// 
			this.m_checkTarget.AutoSize = true;
			this.m_checkTarget.Location = new System.Drawing.Point(40, 65);
			this.m_checkTarget.Name = "m_checkTarget";
			this.m_checkTarget.Size = new System.Drawing.Size(131, 16);
			this.m_checkTarget.TabIndex = 1;
			this.m_checkTarget.Text = "CheckRecordNumber";
			this.m_checkTarget.UseVisualStyleBackColor = true;
			this.m_checkTarget.CheckedChanged += new System.EventHandler(this.CheckedChangedCheckTarget);
			// 
			// m_gridTarget
			// 
			this.m_gridTarget.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.m_gridTarget.ColumnHeadersHeight = 20;
			this.m_gridTarget.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.m_gridTarget.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnTargetData,
            this.m_columnTargetDataType});
			this.m_gridTarget.Enabled = false;
			this.m_gridTarget.HideSelection = true;
			this.m_gridTarget.Location = new System.Drawing.Point(40, 85);
			this.m_gridTarget.Name = "m_gridTarget";
			this.m_gridTarget.RowHeadersVisible = false;
			this.m_gridTarget.RowHeadersWidth = 60;
			this.m_gridTarget.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.m_gridTarget.RowTemplate.Height = 20;
			this.m_gridTarget.Size = new System.Drawing.Size(403, 42);
			this.m_gridTarget.TabIndex = 2;
			this.m_gridTarget.VirtualMode = true;
			this.m_gridTarget.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGridTarget);
			this.m_gridTarget.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingGridTarget);
			this.m_gridTarget.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGridTarget);
			this.m_gridTarget.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedGridTarget);
			this.m_gridTarget.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownGridTarget);
			// 
			// m_columnTargetData
			// 
			this.m_columnTargetData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_columnTargetData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.DBActUpdateNumDst;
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
			// m_labelNote
			// 
			this.m_labelNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelNote.BackColor = System.Drawing.SystemColors.ButtonHighlight;
			this.m_labelNote.ForeColor = System.Drawing.Color.RoyalBlue;
			this.m_labelNote.Location = new System.Drawing.Point(460, 63);
			this.m_labelNote.Name = "m_labelNote";
			this.m_labelNote.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
			this.m_labelNote.Size = new System.Drawing.Size(300, 80);
			this.m_labelNote.TabIndex = 3;
			this.m_labelNote.Text = "OperatorExplanation";
			// 
			// ActionDBComOptionUpdateControl
			// 
			this.Controls.Add(this.m_labelSectionTarget);
			this.Controls.Add(this.m_labelNote);
			this.Controls.Add(this.m_labelCaptionTarget);
			this.Controls.Add(this.m_checkTarget);
			this.Controls.Add(this.m_gridTarget);
			this.Name = "ActionDBComOptionUpdateControl";
			this.Size = new System.Drawing.Size(770, 390);
			((System.ComponentModel.ISupportInitialize)(this.m_gridTarget)).EndInit();
			this.m_menuTarget.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// 初期化を行います。
		/// </summary>
		public ActionDBComOptionUpdateControl()
		{
			// InitializeComponent must come first, because Initialize works with the grid, its
			// columns and the checkbox that it creates.
			this.InitializeComponent();

			this.Initialize();
		}

		/// <summary>
		/// 初期化を行います。
		/// </summary>
		private void Initialize()
		{
			// With this false, CheckedChangedCheckTarget handles user clicks; SetTargetNum raises
			// it only briefly.
			m_ignoreChangedTarget = false;

			this.InitializeGridTarget();

			// Pairs the OPTION_CONDITIONS flag column name with the checkbox; the grid holds
			// several columns, so it is listed with an empty name.
			m_control = new List<ControlField>()
			{
				new ControlField("TRGT_NM_FG", m_checkTarget),
				new ControlField(string.Empty, m_gridTarget),
			};
		}

		/// <summary>
		/// 表示データのグリッドを初期化します。
		/// </summary>
		private void InitializeGridTarget()
		{
			// Fills the type column's combo items so that the ushort values stored in
			// UI_TARGET_NUM_DATA_TYPE display as names.
			ActionCommon.SetComboDBAllocateValueType(m_columnTargetDataType);

			// The virtual-mode handlers use these DataPropertyName values to find table columns,
			// so they must match the column names added just below.
			m_columnTargetData.DataPropertyName = "UI_TARGET_NUM_DATA";
			m_columnTargetDataType.DataPropertyName = "UI_TARGET_NUM_DATA_TYPE";

			m_tableTarget = new DataTable();
			m_tableTarget.Columns.Add("UI_TARGET_NUM_DATA", typeof(Data));
			m_tableTarget.Columns.Add("UI_TARGET_NUM_DATA_TYPE", typeof(ushort));

			// The grid's row index is used as an index into this view, not into the table, in
			// CellValueNeeded, CellValuePushed and CellValidating.
			m_viewTarget = new DataView(m_tableTarget);
			m_gridAssistTarget = new CustomDataGridViewAssist(m_gridTarget, m_viewTarget);
			// The assist calls these handlers back during paste, clear and row-delete operations,
			// so the page's own rules apply to each cell it touches.
			m_gridAssistTarget.PasteCell = new CustomDataGridViewAssist.PasteCellHandler(this.PasteCellTarget);
			m_gridAssistTarget.ClearCell = new CustomDataGridViewAssist.ClearCellHandler(this.ClearCellTarget);
			m_gridAssistTarget.ClearRow = new CustomDataGridViewAssist.ClearRowHandler(this.ClearRowTarget);

			m_gridTarget.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

			// A placeholder row with DBNull values keeps RowCount at 1 from construction on;
			// EnterPage replaces it with a row holding Data.Empty and 0.
			m_tableTarget.Rows.Add(new object[0]);
			// In virtual mode the grid does not follow the table, so RowCount has to be set by
			// hand.
			m_gridTarget.RowCount = m_tableTarget.Rows.Count;
		}

		/// <summary>
		/// リソースを読み込みます。
		/// </summary>
		public override void LoadResource()
		{
			ResourceManager resource = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;

			ResourceHelper.LoadResource(resource, this);
			ResourceHelper.LoadResource(resource, this, m_menuTarget);
		}

		/// <summary>
		/// ページが開き, 画面に表示された時の処理を実行します。
		/// </summary>
		/// <param name="pageData">ページ共通情報クラスです。</param>
		public override void EnterPage(PageData pageData)
		{
			// Clearing and then adding exactly one row keeps the single-row rule that DataToView
			// and ViewToData depend on when they use Rows[0].
			m_tableTarget.Rows.Clear();

			this.CreateDataTarget();
			this.DataToView();

			// Loading values onto the screen is not a user edit, so IsEditing reports false until
			// the checkbox or a cell changes.
			m_editing = false;
		}

		/// <summary>
		/// 表示データに対応する行を作ります。
		/// </summary>
		private void CreateDataTarget()
		{
			////// 表示データの行を作る
			m_tableTarget.Rows.Add(new object[]
			{
				Data.Empty,
				(ushort)0,
			});
		}

		/// <summary>
		/// 編集データをDBに格納された形式からユーザインターフェース用に変換します。
		/// </summary>
		private void DataToView()
		{
			// The previous helper is disposed before a new one is made, so only one instance is
			// live at a time.
			if (m_dataHelper != null)
			{
				m_dataHelper.Dispose();
				m_dataHelper = null;
			}

			m_dataHelper = new DataHelper();

			////// データセット作成
			this.LoadDataSet();

			// Conversion runs only when exactly one option row exists; otherwise the grid row
			// keeps Data.Empty and type 0, and the checkbox keeps its current state.
			DataTable tableOptionConditions = m_dataSet.Tables["OPTION_CONDITIONS"];
			if ((tableOptionConditions != null) && (tableOptionConditions.Rows.Count == 1))
			{
				DataRow rowOptionConditions = tableOptionConditions.Rows[0];

				////// 編集データをユーザインターフェース用に変換する
				////// 丸め更新値固定フラグ
				this.SetTargetNum((ushort)rowOptionConditions["TRGT_NM_FG"]);
				// Unboxing with (ushort) needs the column to hold a ushort exactly; any other
				// numeric type throws InvalidCastException.
				ushort targetCategory = (ushort)rowOptionConditions["TRGT_NM_CLS_CD"];
				ushort targetTagID = (ushort)rowOptionConditions["TRGT_NM_DT_TG_ID"];
				ushort targetVariableID = (ushort)rowOptionConditions["TRGT_NM_DT_ID"];
				// Category, tag ID and variable ID are combined into one Data value; the last two
				// arguments are fixed at 0 and an empty string.
				Data targetData = m_dataHelper.MakeData(targetCategory, targetTagID, targetVariableID, 0, string.Empty);
				ushort targetDataType = m_dataHelper.GetDisplayDataType(targetData, 0);

				////// 表示データ
				DataRow rowTarget = m_tableTarget.Rows[0];
				// Assigning the whole ItemArray sets both columns at once, in the same order as
				// the table's columns (data, then type).
				rowTarget.ItemArray = new object[]
				{
					targetData,
					targetDataType,
				};
			}

			////// ユーザインターフェースを更新
			m_gridTarget.Invalidate();
		}

		/// <summary>
		/// データベースからデータを読込みます。
		/// </summary>
		private void LoadDataSet()
		{
			// The out parameter replaces any earlier m_dataSet, so each load starts from what the
			// store holds now.
			DBCommunicationActionFormIF.GetData(JobID, RoutineType, ActionID, out m_dataSet);

			// Tables are gathered first and removed afterwards, because removing from
			// DataSet.Tables inside the foreach would make the enumerator throw
			// InvalidOperationException.
			List<DataTable> removeTables = new List<DataTable>();
			foreach (DataTable table in m_dataSet.Tables)
			{
				if (table.TableName != "OPTION_CONDITIONS")
				{
					removeTables.Add(table);
				}
			}

			foreach (DataTable table in removeTables)
			{
				m_dataSet.Tables.Remove(table);
			}
		}

		/// <summary>
		/// ユーザインターフェース用に変換したデータをDBに格納されている形式に変換します。
		/// </summary>
		private void ViewToData()
		{
			// Same one-row guard as DataToView; with no row or several rows nothing is copied, but
			// the dataset is still written back below.
			DataTable tableOptionConditions = m_dataSet.Tables["OPTION_CONDITIONS"];
			if ((tableOptionConditions != null) && (tableOptionConditions.Rows.Count == 1))
			{
				DataRow rowOptionConditions = tableOptionConditions.Rows[0];

				////// ユーザインターフェース用データを編集データに変換する
				////// 丸め更新値固定フラグの設定
				rowOptionConditions["TRGT_NM_FG"] = this.GetTargetNum();

				////// 対象比較の比較対象データの設定
				DataRow rowTarget = m_tableTarget.Rows[0];
				// Holds the Data value put there by CreateDataTarget, DataToView or SetCellTarget;
				// only its Category, Tag and ID go back to the store.
				Data targetData = (Data)rowTarget["UI_TARGET_NUM_DATA"];
				rowOptionConditions["TRGT_NM_CLS_CD"] = targetData.Category;
				rowOptionConditions["TRGT_NM_DT_TG_ID"] = targetData.Tag;
				rowOptionConditions["TRGT_NM_DT_ID"] = targetData.ID;
			}

			// Written back outside the guard, so SetData runs on every ViewToData call.
			DBCommunicationActionFormIF.SetData(JobID, RoutineType, ActionID, m_dataSet);
		}

		/// <summary>
		/// 内部で使用している編集データクラスの値を再取得します。
		/// </summary>
		public override void FlushChildData()
		{
			// Pushes the screen state into the store without reloading the screen.
			this.ViewToData();
		}

		/// <summary>
		/// 内部で使用している編集データクラスの値を再取得し、画面表示を再設定します。
		/// </summary>
		public override void LoadChildData()
		{
			// Rebuilds the helper and the dataset from the store, and overwrites the checkbox and
			// grid row.
			this.DataToView();
		}

		/// <summary>
		/// 対象比較フラグを設定します。
		/// </summary>
		/// <param name="targetNum">対象数量指定フラグ</param>
		private void SetTargetNum(ushort targetNum)
		{
			// Setting Checked raises CheckedChanged; this flag makes the handler return early, so
			// there is no recursion and no second DB check.
			m_ignoreChangedTarget = true;

			// Only 1 counts as on; 0 or any other value, such as 2, unchecks the box and disables
			// the grid.
			if (1 == targetNum)
			{
				m_checkTarget.Checked = true;
				m_gridTarget.Enabled = true;
			}
			else
			{
				m_checkTarget.Checked = false;
				m_gridTarget.Enabled = false;
			}

			m_ignoreChangedTarget = false;
		}

		/// <summary>
		/// 対象比較フラグを判定します。
		/// </summary>
		/// <returns>対象数量指定フラグの状態</returns>
		private ushort GetTargetNum()
		{
			// The reverse mapping gives only 0 or 1, so a stored 2 is saved back as 0 once
			// ViewToData runs.
			ushort targetNum = 0;
			if (m_checkTarget.Checked)
			{
				targetNum = 1;
			}

			return targetNum;
		}

		/// <summary>
		/// ページを閉じる時の処理を実行します。
		/// </summary>
		/// <param name="pageData">ページ共通情報クラスです。</param>
		/// <returns>ページを閉じる処理の成否を返します。</returns>
		public override bool CanLeavePage(PageData pageData)
		{
			// ViewToData runs whatever PageResult is; only an OK result adds the consistency
			// check.
			bool ok = true;

			////// ユーザインターフェース用に変換したデータをDBに格納されている形式に変換する
			this.ViewToData();

			if (PageResult.OK == PageResult)
			{
				ok = this.CanLeavePageOK();
			}

			return ok;
		}

		/// <summary>
		/// [OK] でページを閉じる時の処理を実行します。
		/// </summary>
		/// <returns>ページを閉じる処理の成否を返します。</returns>
		private bool CanLeavePageOK()
		{
			bool ok = true;

			DataSet errors;

			// CheckTargetNum works on the stored data, which is why CanLeavePage writes the screen
			// values with ViewToData before calling this.
			if (!DBCommunicationActionFormIF.CheckTargetNum(JobID, RoutineType, ActionID, out errors))
			{
				MessageHelper.ShowError(this, errors, "取得件数設定不整合");
				ok = false;
			}

			if (!ok)
			{
				// Runs only after a failed check, when errors holds the DataSet the check
				// produced; it is used to move focus to the control at fault.
				this.SetFocus(errors);
			}

			return ok;
		}

		/// <summary>
		/// エラーの表示先となるフォームのキーを取得します。
		/// </summary>
		/// <returns>表示先に使われるフォームのキー</returns>
		public override List<FormKeys> GetErrorFromData()
		{
			// Two keys are returned: one joins the GetActionErrorNote value, formatted with X, and
			// the three IDs; the other is 256 in hex plus JobID, so JobID 5 gives "100_5".
			return new List<FormKeys>()
			{
				new FormKeys(string.Format(
					"{0,0:X}_{1}_{2}_{3}",
					GetActionErrorNote(RoutineType),
					JobID,
					RoutineType,
					ActionID)),
				new FormKeys(string.Format("{0,0:X}_{1}", 256, JobID)),
			};
		}

		/// <summary>
		/// ページを閉じた時の処理を実行します。
		/// </summary>
		/// <param name="pageData">ページ共通情報クラスです。</param>
		public override void LeavePage(PageData pageData)
		{
			////// 本メソッドは利用しない
		}

		/// <summary>
		/// コンポーネントの表示が変更されたかを判定します。
		/// </summary>
		/// <returns>コンポーネントが変更されているかを返します。</returns>
		public override bool IsEditing()
		{
			// Set true by checkbox changes and SetCellTarget; reset only by EnterPage.
			return m_editing;
		}

		/// <summary>
		/// 対象比較チェックボックスのチェック変更時の処理を行います。
		/// </summary>
		/// <param name="sender">イベント発行先</param>
		/// <param name="e">イベント引数</param>
		private void CheckedChangedCheckTarget(object sender, EventArgs e)
		{
			// Changes made by SetTargetNum are skipped; only user clicks reach the logic below.
			if (m_ignoreChangedTarget)
			{
				return;
			}

			if (m_checkTarget.Checked)
			{
				// A refused check falls back to SetTargetNum(0), which unchecks the box again
				// without re-entering this handler; every branch marks the page edited.
				if (this.CanChangeCheckValidDbBufferring())
				{
					this.SetTargetNum(1);
					m_editing = true;
				}
				else
				{
					this.SetTargetNum(0);
					m_editing = true;
				}
			}
			else
			{
				this.SetTargetNum(0);
				m_editing = true;
			}
		}

		/// <summary>
		/// DB通信変更許可設定上書き時は注意メッセージが表示されるので、ここで判定を行います。
		/// </summary>
		/// <returns>チェックボックスを有効にするか</returns>
		private bool CanChangeCheckValidDbBufferring()
		{
			bool ok = true;

			// The box is already checked here, so the flag saved as 1 is what CheckDbNoticeFlg
			// sees when it checks the stored data.
			this.ViewToData();

			DataSet errors;
			if (!DBCommunicationActionFormIF.CheckDbNoticeFlg(JobID, RoutineType, ActionID, out errors))
			{
				// The empty string is passed as the caption; the user sees the errors from the
				// check before the box is reset.
				MessageHelper.ShowError(this, errors, string.Empty);
				ok = false;
			}

			return ok;
		}

		/// <summary>
		/// 値を取得するタイミングで呼び出される処理を実行します。
		/// </summary>
		/// <param name="sender">イベント発行先</param>
		/// <param name="e">イベント引数</param>
		private void CellValueNeededGridTarget(object sender, DataGridViewCellValueEventArgs e)
		{
			// Virtual mode: the value comes from the view row at the grid's row index, in the
			// column named by the grid column's DataPropertyName.
			DataRowView rowView = m_viewTarget[e.RowIndex];
			DataRow row = rowView.Row;
			e.Value = row[m_gridTarget.Columns[e.ColumnIndex].DataPropertyName];
		}

		/// <summary>
		/// 値のコミットをするタイミングで呼び出される処理を実行します。
		/// </summary>
		/// <param name="sender">イベント発行先</param>
		/// <param name="e">イベント引数</param>
		private void CellValuePushedGridTarget(object sender, DataGridViewCellValueEventArgs e)
		{
			DataRowView rowView = m_viewTarget[e.RowIndex];
			DataRow row = rowView.Row;
			// Invalidating repaints both cells, because a change to one column can go with a
			// change to the other.
			row[m_gridTarget.Columns[e.ColumnIndex].DataPropertyName] = e.Value;
			m_gridTarget.Invalidate();
		}

		/// <summary>
		/// セルの値が正しいかを検証するタイミングで呼び出される処理を実行します。
		/// </summary>
		/// <param name="sender">イベント発行先</param>
		/// <param name="e">イベント引数</param>
		private void CellValidatingGridTarget(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// If the current cell is not dirty, such as when focus only leaves the cell,
			// validation is skipped and the value is kept.
			if (!m_gridTarget.IsCurrentCellDirty)
			{
				////// 手動で編集したのではない場合は処理を行わない
				return;
			}

			if (m_dataHelper != null)
			{
				m_dataHelper.Dispose();
				m_dataHelper = null;
			}

			// A fresh helper supplies GetDisplayDataType inside SetCellTarget.
			m_dataHelper = new DataHelper();

			DataRowView rowView = m_viewTarget[e.RowIndex];
			DataRow dataRow = rowView.Row;

			bool ok = this.SetCellTarget(e.ColumnIndex, dataRow, e.FormattedValue, true);
			if (!ok)
			{
				// Cancelling keeps the cell in edit mode until the user enters an acceptable
				// value.
				e.Cancel = true;
			}
		}

		/// <summary>
		/// セルの値を設定します。
		/// </summary>
		/// <param name="columnIndex">列のインデックスです。</param>
		/// <param name="row">行</param>
		/// <param name="formattedValue">整形済みの値です。</param>
		/// <param name="withCheck"> チェックするか</param>
		/// <returns>設定の可否を返します。</returns>
		private bool SetCellTarget(int columnIndex, DataRow row, object formattedValue, bool withCheck)
		{
			////// 更新禁止の場合は処理終了
			if (!this.IsEnabledCellTarget(columnIndex, row))
			{
				// Read-only columns, such as the type column, report success without a change, so
				// paste and clear over a mixed selection do not fail.
				return true;
			}

			bool ok;
			////// 入力チェックを行わない場合は飛ばす
			if (withCheck)
			{
				// Clear operations pass withCheck false, so Data.Empty is stored without
				// validation.
				ok = this.CheckItemGridTarget(formattedValue, columnIndex);
				if (!ok)
				{
					return false;
				}
			}

			////// 入力値チェックのチェックボックスの変更を行う。
			ok = true;
			// Only a Data value is stored; a value of another type leaves the row as it is but
			// still returns true and marks the page edited.
			if ((m_columnTargetData.Index == columnIndex) && (formattedValue is Data))
			{
				Data data = (Data)formattedValue;
				row["UI_TARGET_NUM_DATA"] = data;
				// The type column is always derived from the chosen data, never entered, which
				// keeps the two columns consistent.
				row["UI_TARGET_NUM_DATA_TYPE"] = m_dataHelper.GetDisplayDataType(data, 0);
			}

			m_editing = true;
			return ok;
		}

		/// <summary>
		/// セルの編集可否を判定します。
		/// </summary>
		/// <param name="columnIndex"> 列のインデックスです。</param>
		/// <param name="row"> 行の値です。</param>
		/// <returns>編集可否を表します。</returns>
		private bool IsEnabledCellTarget(int columnIndex, DataRow row)
		{
			bool ok = false;

			// Only the data column can be edited; the type column is read-only both here and in
			// the designer.
			if (m_columnTargetData.Index == columnIndex) //// データ列
			{
				ok = true;
			}

			return ok;
		}

		/// <summary>
		/// セルに入力されている値をチェックします。
		/// </summary>
		/// <param name="value">整形済みの値です。</param>
		/// <param name="columnIndex">列のインデックスです。</param>
		/// <returns>チェック結果表します。</returns>
		private bool CheckItemGridTarget(object value, int columnIndex)
		{
			// The column's own rules from DataCommon.CheckData apply only to the data column;
			// values in other columns always pass.
			if ((m_columnTargetData.Index == columnIndex) && !DataCommon.CheckData(m_columnTargetData, value))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// キー押下イベントが発生した時に行う処理を実行します。
		/// </summary>
		/// <param name="sender">イベント発行先</param>
		/// <param name="e"> イベント引数</param>
		private void KeyDownGridTarget(object sender, KeyEventArgs e)
		{
			// Delete clears the selected cells through the assist, the same as the Clear menu
			// item.
			if (Keys.Delete == e.KeyCode)
			{
				this.ClearTarget();
				return;
			}

			// The modifier test masks out the other keys, so Ctrl+Shift+V also pastes.
			if ((Keys.Control == (e.Modifiers & Keys.Control)) && (Keys.V == e.KeyCode))
			{
				this.PasteTarget();
				return;
			}
		}

		/// <summary>
		/// メニューの表示が必要になった時に呼び出される処理を実行します。
		/// </summary>
		/// <param name="sender">イベント発行先</param>
		/// <param name="e">イベント引数</param>
		private void CellContextMenuStripNeededGridTarget(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
		{
			// A row index of -1 is the column header, which gets no menu.
			if (0 > e.RowIndex)
			{
				////// カラムヘッダーはスキップ
				return;
			}

			// While a cell is being edited, the editing control keeps its own menu.
			if (m_gridTarget.IsCurrentCellInEditMode)
			{
				////// 編集中はスキップ
				return;
			}

			e.ContextMenuStrip = m_menuTarget;
		}

		/// <summary>
		/// メニュー表示前に呼び出される処理を実行します。
		/// </summary>
		/// <param name="sender">イベント発行先</param>
		/// <param name="e">イベント引数</param>
		private void OpeningMenuTarget(object sender, CancelEventArgs e)
		{
		}

		/// <summary>
		/// 編集メニューの押下による呼出し処理を実行します。
		/// </summary>
		/// <param name="sender">イベント発行先</param>
		/// <param name="e">イベント引数</param>
		private void ClickMenuEditTarget(object sender, EventArgs e)
		{
			// Edit, Copy, Paste and Clear are carried out by the assist on the grid's current
			// selection.
			m_gridAssistTarget.Edit();
		}

		/// <summary>
		/// コピーメニューの押下による呼出し処理を実行します。
		/// </summary>
		/// <param name="sender">イベント発行先</param>
		/// <param name="e">イベント引数</param>
		private void ClickMenuCopyTarget(object sender, EventArgs e)
		{
			m_gridAssistTarget.Copy();
		}

		/// <summary>
		/// 貼り付けメニューの押下時で呼出しされる処理を実行します。
		/// </summary>
		/// <param name="sender">イベント発行先</param>
		/// <param name="e">イベント引数</param>
		private void ClickMenuPasteTarget(object sender, EventArgs e)
		{
			this.PasteTarget();
		}

		/// <summary>
		/// 貼り付けの処理を実行します。
		/// </summary>
		private void PasteTarget()
		{
			// PasteCellTarget uses the helper both for TryParse and, through SetCellTarget, for
			// the display type, so a fresh one is made before pasting.
			if (m_dataHelper != null)
			{
				m_dataHelper.Dispose();
				m_dataHelper = null;
			}

			m_dataHelper = new DataHelper();

			// The assist calls PasteCellTarget, registered in InitializeGridTarget, for the cells
			// it pastes into.
			m_gridAssistTarget.Paste();

			m_gridTarget.Invalidate();
		}

		/// <summary>
		/// セル毎の貼り付けを行う際に呼出しされる処理を実行します。
		/// </summary>
		/// <param name="e">イベント引数</param>
		private void PasteCellTarget(PasteCellEventArgs e)
		{
			////// 更新禁止の場合は処理終了
			if (!this.IsEnabledCellTarget(e.ColumnIndex, e.Row))
			{
				// A read-only cell counts as a successful paste, so the rest of the pasted block
				// still goes on.
				e.Result = true;
				return;
			}

			bool ok = true;
			object value = e.Value;

			if (m_columnTargetData.Index == e.ColumnIndex)
			{
				Data data;
				DataSet errors;
				// Pasted text is parsed into a Data value first; if parsing fails, the parser's
				// errors are shown and the cell is not changed.
				bool parsed = m_dataHelper.TryParse(e.Value, out data, out errors);
				if (!parsed)
				{
					MessageHelper.ShowError(this, errors, string.Empty);
					ok = false;
				}
				else
				{
					value = data;
				}
			}

			if (ok)
			{
				// A parsed value must also pass the column check; if it fails, an error set is
				// built with code 21764, the column header and the raw pasted value.
				ok = this.SetCellTarget(e.ColumnIndex, e.Row, value, true);
				if (!ok)
				{
					string displayValue = MessageHelper.MakeErrorNote(
						m_gridTarget.Columns[e.ColumnIndex].HeaderText,
						e.Value);
					DataSet errors = MessageHelper.MakeErrorSet(
						21764UL,
						0,
						0,
						string.Empty,
						displayValue);
					// The temporary error DataSet is disposed in finally, even if ShowError
					// throws.
					try
					{
						MessageHelper.ShowError(this, errors, string.Empty);
					}
					finally
					{
						if (errors != null)
						{
							errors.Dispose();
						}
					}
				}
			}

			// Tells the assist whether this cell was accepted.
			e.Result = ok;
		}

		/// <summary>
		/// クリアメニューの押下時に呼出しされる処理を実行します。
		/// </summary>
		/// <param name="sender">イベント発行先</param>
		/// <param name="e">イベント引数</param>
		private void ClickMenuClearTarget(object sender, EventArgs e)
		{
			this.ClearTarget();
		}

		/// <summary>
		/// クリアの処理を実行します。
		/// </summary>
		private void ClearTarget()
		{
			// Passes false here; the row-delete path passes true only after the user confirms.
			m_gridAssistTarget.Clear(false);
			m_gridTarget.Invalidate();
		}

		/// <summary>
		/// クリアの処理を実行します。
		/// </summary>
		/// <param name="e">イベント引数</param>
		private void ClearCellTarget(ClearCellEventArgs e)
		{
			bool ok = true;

			if (m_columnTargetData.Index == e.ColumnIndex)
			{
				// Stored without validation, so clearing the data column always succeeds;
				// SetCellTarget then sets the type from Data.Empty.
				ok = this.SetCellTarget(e.ColumnIndex, e.Row, Data.Empty, false);
			}

			e.Result = ok;
		}

		/// <summary>
		/// 行削除メニューの押下時に呼出しされる処理を実行します。
		/// </summary>
		/// <param name="sender">イベント発行元</param>
		/// <param name="e">イベント引数</param>
		private void ClickMenuDeleteTarget(object sender, EventArgs e)
		{
			this.DeleteRowTarget();
		}

		/// <summary>
		/// 行削除の処理を実行します。
		/// </summary>
		private void DeleteRowTarget()
		{
			// The confirmation dialog appears only when IsDeleteMessage returns true; Button2 of
			// OKCancel makes Cancel the default.
			if (m_gridAssistTarget.IsDeleteMessage())
			{
				string message = Messages.Common_ConfirmDeleteRow;
				DialogResult answer = MessageHelper.ShowConfirm(
					this,
					message,
					MessageBoxButtons.OKCancel,
					MessageBoxDefaultButton.Button2);
				if (System.Windows.Forms.DialogResult.OK == answer)
				{
					m_gridAssistTarget.Clear(true);
					m_gridTarget.Invalidate();
				}
			}
		}

		/// <summary>
		/// 行削除の処理を実行します。
		/// </summary>
		/// <param name="row">行</param>
		/// <returns>削除の可否を返します。</returns>
		private bool ClearRowTarget(DataRow row)
		{
			bool ok = true;

			// Clearing a row only resets the data column; the type column follows because
			// SetCellTarget derives it from the new Data value.
			ok = this.SetCellTarget(m_columnTargetData.Index, row, Data.Empty, false);

			return ok;
		}

		/// <summary>
		/// 工程ナンバーを取得又は設定します。
		/// </summary>
		public ushort ActionID { get; set; }

		/// <summary>
		/// 順番を取得又は設定します。
		/// </summary>
		public ushort Order { get; set; }

		/// <summary>
		/// jobID を取得又は設定します。
		/// </summary>
		public ushort JobID { get; set; }

		/// <summary>
		/// routineType を取得又は設定します。
		/// </summary>
		public ushort RoutineType { get; set; }
	}
}
