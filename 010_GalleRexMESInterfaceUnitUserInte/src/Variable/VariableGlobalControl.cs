/*
 * Edits the list of global variables in a virtual-mode grid of 4096 fixed slots, where each slot
 * holds one variable or nothing. A display table has one row per slot with its slot number, a link
 * to the matching row of the business-layer data set and copies of that row's fields, and a sorted
 * view over it maps grid rows to slots. DataToView rebuilds every slot from
 * VariablesFormIF.GetData, and ViewToData hands the shared data set back with SetData, so edits,
 * moves, pastes and deletions change the linked data rows, push, run business-layer checks and
 * reload. A failed check rolls the data set back with RejectChanges to the last AcceptChanges,
 * which single-cell edits, pastes and clears take first. The names of tables, columns, checks and
 * messages come from virtual members, so a derived control can reuse the same flow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using VariablesFormIF = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.VariablesFormIF;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Variable
{
	public partial class VariableGlobalControl : PageControl
	{
		/// <summary>
		/// Data set from VariablesFormIF.GetData, cut down to the list table alone; the display
		/// rows point into it, and ViewToData passes it back whole.
		/// </summary>
		private DataSet m_dataSet;
		/// <summary>
		/// One row per slot (4096 in all), column ROW links to the data-set row, or holds DBNull
		/// when the slot is empty.
		/// </summary>
		private DataTable m_table;
		/// <summary>
		/// Sorted view over the display table; every grid row index is an index into this view, not
		/// into the table.
		/// </summary>
		private DataView m_view;
		private CustomDataGridViewAssist m_gridAssist;
		
		/// <summary>
		/// True while the up/down buttons move rows, so SelectionChangedGrid skips its button
		/// refresh; the click handler refreshes the buttons itself afterwards.
		/// </summary>
		private bool m_ignoreSelectionChanged;
		
		/// <summary>
		/// Set by any accepted change and cleared by EnterPage; IsEditing returns it.
		/// </summary>
		private bool m_editing;
		
		/// <summary>
		/// Set when a cell fails its check during a paste; the next failing non-paste check then
		/// shows message 22529 with the text held in m_isPasteErrorString and clears the flag.
		/// </summary>
		private bool m_isPasteError = false;
		private string m_isPasteErrorString = "";
		
		/// <summary>
		/// Passed to DeleteParentError together with the result of each update check; hidden from
		/// the designer and from serialization.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public List<PageControl.FormKeys> FormKeyList { get; set; }

		#region 大域変数と局所変数で異なる名前と呼び出し（VariableLocalControl が上書きする）

		/// <summary>変数名の列</summary>
		protected virtual string NameColumn { get { return "GLBL_VAR_NM"; } }

		/// <summary>変数IDの列</summary>
		protected virtual string IdColumn { get { return "GLBL_VAR_ID"; } }

		/// <summary>変数一覧の表</summary>
		protected virtual string ListTable { get { return "GLOBAL_VARIABLES_LIST"; } }

		/// <summary>変数が使用中であることを示すエラーコード</summary>
		protected virtual UInt16 InUseErrorCode { get { return 1808; } }

		/// <summary>グリッド左上の見出し</summary>
		protected virtual string GridTopLeftText { get { return Resources.VariableGlobalControl_m_grid_TopLeft; } }

		/// <summary>削除できない時のメッセージ</summary>
		protected virtual string CannotDeleteMessage { get { return Messages.VariableGlobalControl_CannotDelete; } }

		/// <summary>削除確認のメッセージ</summary>
		protected virtual string ConfirmDeleteMessage { get { return Messages.VariableGlobalControl_ConfirmDelete; } }

		/// <summary>使用中の変数の変更確認のメッセージ</summary>
		protected virtual string ConfirmChangeInUseMessage { get { return Messages.VariableGlobalControl_ConfirmChange_InUse; } }

		/// <summary>既定の変数名の書式</summary>
		protected virtual string DefaultVariableNameFormat { get { return Resources.VariableGlobalControl_DefaultVariableName; } }

		/// <summary>
		/// These four wrappers send checks to the business layer for global variables; a false
		/// result means the check failed, and es carries the error set that the callers show.
		/// </summary>
		protected virtual bool CheckVariable(out DataSet es) { return VariablesFormIF.CheckGlobalVariable(out es); }

		protected virtual bool CheckNameDuplicate(out DataSet es) { return VariablesFormIF.CheckGlobalVariablesNameDuplicate(out es); }

		protected virtual bool CheckUpdate(UInt16[] ids, out DataSet es) { return VariablesFormIF.CheckGlobalVariablesUpdate(ids, out es); }

		protected virtual bool CheckDelete(UInt16[] ids, out DataSet es) { return VariablesFormIF.CheckGlobalVariablesDelete(ids, out es); }

		/// <summary>グリッドと表示用の表に列を加える</summary>
		protected virtual void AddColumns(DataGridView grid, DataTable table) { }

		/// <summary>加えた列の値を設定する（blRow が null なら空の行）</summary>
		protected virtual void SetAddedColumns(DataRow viewRow, DataRow blRow) { }

		#endregion

		/// <summary>
		/// InitializeComponent must run first, because Initialize configures the columns and grid
		/// it creates.
		/// </summary>
		public VariableGlobalControl()
		{
			this.InitializeComponent();
			
			this.Initialize();
		}
		
		/// <summary>
		/// Builds the grid setup and registers the grid as the page's single control field, with an
		/// empty name.
		/// </summary>
		private void Initialize()
		{
			this.m_ignoreSelectionChanged = false;
			
			this.FormKeyList = new List<FormKeys>();
			
			this.InitializeGrid();
			
			this.m_control = new List<ControlField>()		{new ControlField(string.Empty, this.m_grid)};
		}

		/// <summary>
		/// Links each grid column to a display-table column by DataPropertyName, builds that table
		/// and its view, and gives the grid assist the callbacks it calls back into for swapping,
		/// pasting and clearing.
		/// </summary>
		private void InitializeGrid()
		{
			// The default-value column stays hidden, and IsEnabledCell never lets it be edited.
			this.m_columnDefaultValue.Visible = false;

			VariableCommon.SetComboDataType(this.m_columnDataType);
			// Maximum lengths come from ItemHelper and replace the ones set in the designer.
			this.m_columnVariableName.MaxInputLength = ItemHelper.GetMaxLength(NameColumn);
			this.m_columnComment.MaxInputLength = ItemHelper.GetMaxLength("VARIABLE_COMMENT");
			this.m_columnStringSize.MaxInputLength = ItemHelper.GetMaxLength("STR_SZ");
			
			this.m_columnOrder.DataPropertyName = "ODR";
			this.m_columnValid.DataPropertyName = "VALID";
			this.m_columnVariableName.DataPropertyName = NameColumn;
			this.m_columnComment.DataPropertyName = "CMMNT";
			this.m_columnDataType.DataPropertyName = "DT_TYP_CD";
			this.m_columnStringSize.DataPropertyName = "STR_SZ";
			this.m_columnDefaultValue.DataPropertyName = "DFLT_VL";
			// The order of the first nine columns must match the positional ItemArray arrays in
			// EraseData and DataToView: slot number, link, valid flag, name, comment, type, size,
			// default, id.
			this.m_table = new DataTable();
			this.m_table.Columns.Add("ODR", typeof(UInt16));
			this.m_table.Columns.Add("ROW", typeof(DataRow));
			this.m_table.Columns.Add("VALID", typeof(UInt16));
			this.m_table.Columns.Add(NameColumn, typeof(string));
			this.m_table.Columns.Add("CMMNT", typeof(string));
			this.m_table.Columns.Add("DT_TYP_CD", typeof(UInt16));
			this.m_table.Columns.Add("STR_SZ", typeof(UInt16));
			this.m_table.Columns.Add("DFLT_VL", typeof(string));
			this.m_table.Columns.Add(IdColumn, typeof(UInt16));
			// Extra columns are added after the nine, so those positional arrays still line up;
			// SetAddedColumns fills them.
			this.AddColumns(this.m_grid, this.m_table);
			this.m_view = new DataView(this.m_table);
			this.m_gridAssist = new CustomDataGridViewAssist(this.m_grid, this.m_view);
			this.m_gridAssist.ColumnOrder = this.m_columnOrder;
			this.m_gridAssist.SwapRow = this.SwapRow;
			this.m_gridAssist.PasteCell = this.PasteCell;
			this.m_gridAssist.PasteComplete = this.PasteComplete;
			this.m_gridAssist.ClearCell = this.ClearCell;
			// Clearing finishes through the same code as pasting, so both run the same checks and
			// rollback.
			this.m_gridAssist.ClearComplete = this.PasteComplete;
			
			this.m_grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
			this.m_grid.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
		}

		/// <summary>
		/// Loads the texts of the control and of the context menu from resources, then sets the
		/// top-left header cell from the overridable text.
		/// </summary>
		public override void LoadResource()
		{
			ResourceManager resources = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources.ResourceManager;
			
			ResourceHelper.LoadResource(resources, this);
			ResourceHelper.LoadResource(resources, this, this.m_menu);
			
			this.m_grid.TopLeftHeaderCell.Value = GridTopLeftText;
		}
		
		/// <summary>
		/// Rebuilds the page from scratch each time it is entered: the sort is reset to ascending
		/// slot order, the 4096 slots are created and filled, and the editing flag is cleared.
		/// </summary>
		public override void EnterPage(PageData pageData)
		{
			this.m_table.Rows.Clear();
			
			this.m_gridAssist.Sort(this.m_columnOrder, ListSortDirection.Ascending);
			
			this.CreateData();
			this.DataToView();
			
			this.SetRowHeader();
			this.SetRow();
			
			this.m_buttonDelete.Enabled = this.CanDeleteRow();
			this.m_buttonUp.Enabled = this.m_gridAssist.CanUpRow();
			this.m_buttonDown.Enabled = this.m_gridAssist.CanDownRow();
			
			this.m_grid.Invalidate();
			
			this.m_editing = false;
		}
		
		/// <summary>
		/// Adds the 4096 slot rows, slot number index + 1, so table index 0 holds slot 1 and index
		/// 4095 holds slot 4096; only the first three columns are given here, and EraseData sets
		/// the rest. The virtual grid then gets one row per slot.
		/// </summary>
		private void CreateData()
		{
			for (int index = 0; index < 4096; index++)
			{
				UInt16 rowIndex = (UInt16)(index + 1);
				this.m_table.Rows.Add(new object[] {rowIndex, DBNull.Value, (UInt16)0});
			}
		
			this.m_grid.RowCount = this.m_table.Rows.Count;
		}
		
		/// <summary>
		/// Resets every slot to empty: no link, valid 0, empty text, type, size and id 0, and the
		/// added columns reset through SetAddedColumns with a null data row.
		/// </summary>
		private void EraseData()
		{
			for (int index = 0; index < 4096; index++)
			{
				UInt16 rowIndex = (UInt16)(index + 1);
		        DataRow row = this.m_table.Rows[index];
				row.ItemArray = new object[] {rowIndex, DBNull.Value, (UInt16)0, string.Empty, string.Empty, (UInt16)0, (UInt16)0, string.Empty, (UInt16)0};
				this.SetAddedColumns(row, null);
			}
		}

		/// <summary>
		/// Fetches the full data set and keeps only the list table.
		/// </summary>
		private void LoadDataSet()
		{
			VariablesFormIF.GetData(out this.m_dataSet);

			List<DataTable> removeList = new List<DataTable>();
			// Tables to drop are collected first, because removing from the Tables collection
			// inside this foreach would change the collection being enumerated.
			foreach (DataTable table in this.m_dataSet.Tables)
			{
				if (!(table.TableName.Equals(ListTable)))
				{
					removeList.Add(table);
				}
			}

			foreach (DataTable table in removeList)
			{
				this.m_dataSet.Tables.Remove(table);
			}
		}

		/// <summary>
		/// Clears all slots, reloads from the business layer, and puts each row not flagged deleted
		/// into the slot named by its ODR; for example ODR 5 lands in table row 4. Deleted rows are
		/// left out, so their slots stay empty.
		/// </summary>
		private void DataToView()
		{
			this.EraseData();
			
			this.LoadDataSet();
			
			DataTable table = this.m_dataSet.Tables[ListTable];
			foreach (DataRow row in table.Rows)
			{
				UInt16 deleteFlag = (UInt16)row["DLT_FG"];
				if (deleteFlag == 0)
				{
					int index = (UInt16)row["ODR"] - 1;
					
					DataRow viewRow = this.m_table.Rows[index];
					viewRow.ItemArray = new object[] { row["ODR"], row, (UInt16)1, row[NameColumn], row["CMMNT"], row["DT_TYP_CD"], row["STR_SZ"], row["DFLT_VL"], row[IdColumn] };
					this.SetAddedColumns(viewRow, row);
				}
			}
		}
		
		/// <summary>
		/// Pushes the whole shared data set to the business layer; callers do this before each
		/// business-layer check so the check sees the current edits.
		/// </summary>
		private void ViewToData()
		{
			VariablesFormIF.SetData(this.m_dataSet);
		}

		/// <summary>
		/// Data is always pushed on leaving; the checks run only when the page result is OK, so any
		/// other result leaves without them.
		/// </summary>
		public override bool CanLeavePage(PageData pageData)
		{
			bool result = true;

			this.ViewToData();
			
			if (PageResult.OK == this.PageResult)
			{
				bool ok = this.CheckSetting();
				if (!ok)
				{
					result = false;
				}
			}
			
			return result;
		}

		/// <summary>
		/// Runs three checks in order and stops at the first failure: required cells, the
		/// business-layer variable check, then the name-duplicate check. On failure the error set
		/// is shown and passed to SetFocus.
		/// </summary>
		private bool CheckSetting()
		{
			bool result = true;

			DataSet es = null;

			if (!this.CheckEmpty(out es))
			{
				MessageHelper.ShowError(this, es, string.Empty);
				result = false;
			}
			else if (!CheckVariable(out es))
			{
				MessageHelper.ShowError(this, es, Messages.DefaultToolErrorMsg_0011);
				result = false;
			}
			else if (!CheckNameDuplicate(out es))
			{
				MessageHelper.ShowError(this, es, Messages.DefaultToolErrorMsg_0013);
				result = false;
			}
			
			if (!result)
			{
				this.SetFocus(es);
			}
			
			return result;
		}
	
		/// <summary>
		/// Walks the grid rows in view order, skips empty slots and rows whose data row is flagged
		/// deleted, and stops at the first row with a missing required cell.
		/// </summary>
		private bool CheckEmpty(out DataSet es)
		{
			bool result = true;
			
			es = null;
			
			int rowCount = this.m_grid.RowCount;
			for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
			{
				DataRowView rowView = this.m_view[rowIndex];
				DataRow row = rowView.Row;
				if (!row.IsNull("ROW"))
				{
					DataRow viewRow = row.Field<DataRow>("ROW");
					UInt16 flag = viewRow.Field<UInt16>("DLT_FG");
					if (flag == (UInt16)0)
					{
						result = this.CheckEmpty(out es, rowIndex);
						if (!result)
						{
							break;
						}
					}
				}
			}
			
			return result;
		}
	
		/// <summary>
		/// Name, data type and string size are required, tested in that order; the first empty one
		/// gives error 20866 naming its column header, and becomes the current cell, with the grid
		/// focused.
		/// </summary>
		private bool CheckEmpty(out DataSet es, int rowIndex)
		{
			bool result = true;

			es = null;

			int[] columns = new int[] {this.m_columnVariableName.Index, 
										this.m_columnDataType.Index, 
										this.m_columnStringSize.Index};
			int errorIndex = -1;
			foreach (int columnIndex in columns)
			{
				DataGridViewCell cell = this.m_grid[columnIndex, rowIndex];
				bool empty = VariableCommon.IsCellEmpty(cell);
				if (empty)
				{
					errorIndex = columnIndex;
					result = false;
					break;
				}
			}

			if (!result)
			{
				string note = MessageHelper.MakeErrorNote(this.m_grid.Columns[errorIndex].HeaderText);
				es = MessageHelper.MakeErrorSet(20866, 0, 0, string.Empty, note);
				this.m_grid.CurrentCell = null;
				this.m_grid.CurrentCell = this.m_grid[errorIndex, rowIndex];
				this.m_grid.Focus();
			}			

			return result;
		}

		public override void LeavePage(PageData pageData)
		{
		}

		public override bool IsEditing()
		{
			return this.m_editing;
		}

		private void ClickButtonDelete(object sender, EventArgs e)
		{
			this.DeleteRow();
		}
		
		/// <summary>
		/// Three steps: a selection must exist, the business layer must allow the delete, then the
		/// user confirms.
		/// </summary>
		private void DeleteRow()
		{
			bool delete = this.CanDeleteRow();
			if (delete)
			{
				List<DataRow> deletingRows;
				bool result = this.PrepareDeleteRow(out deletingRows);
				if (result)
				{
					this.DoDeleteRow(deletingRows);
				}
			}
		}
		
		/// <summary>
		/// Also decides whether the delete button is enabled: it needs at least one grid row and
		/// one selected cell.
		/// </summary>
		private bool CanDeleteRow()
		{
			bool result = true;
			if (this.m_grid.Rows.Count < 1 || this.m_grid.SelectedCells.Count < 1)
			{
				result = false;
			}
			
			return result;
		}
		
		/// <summary>
		/// Selected cells are reduced to distinct rows; for example three cells in row 7 and one in
		/// row 9 give rows 7 and 9. Rows with id 0 are skipped. If the business layer refuses, the
		/// error is shown and the list is emptied, so nothing is deleted.
		/// </summary>
		private bool PrepareDeleteRow(out List<DataRow> deletingRows)
		{
			deletingRows = new List<DataRow>();
			
		    SortedSet<int> rowSet = new SortedSet<int>();
			foreach (DataGridViewCell cell in this.m_grid.SelectedCells)
			{
			    rowSet.Add(cell.RowIndex);
			}

		    List<UInt16> ids = new List<UInt16>();
		    foreach (int rowIndex in rowSet)
		    {
		        var rowView = this.m_view[rowIndex];
				var row = rowView.Row;
				var id = (UInt16)row[IdColumn];
				if (id > 0)
				{
					ids.Add(id);
					deletingRows.Add(row);
				}
		    }
			
			if (deletingRows.Count > 0)
			{
				this.ViewToData();
				var deleteIds = ids.ToArray();
				DataSet es;
				bool delete = CheckDelete(deleteIds, out es);
				if (!delete)
				{
					string errorMessage = CannotDeleteMessage;
					MessageHelper.ShowError(this, es, errorMessage);
					deletingRows.Clear();
				}
			}
			
			return (deletingRows.Count > 0);
		}
		
		/// <summary>
		/// Cancel is the default button. On OK each linked data row is flagged deleted, pushed and
		/// reloaded, which empties those slots; then headers and read-only state are refreshed and
		/// the status change is raised.
		/// </summary>
		private void DoDeleteRow(List<DataRow> deletingRows)
		{
			string message = ConfirmDeleteMessage;
			DialogResult result = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
			if (DialogResult.OK == result)
			{
				foreach (DataRow row in deletingRows)
				{
					var dataRow = (DataRow)row["ROW"];
					dataRow["DLT_FG"] = 1m;
				}

				this.ViewToData();
				
				this.DataToView();
				this.SetRowHeader();
				this.SetRow();
				this.m_grid.Invalidate();
				
				this.OnStatusChanged(EventArgs.Empty);

				this.m_editing = true;
			}
		}

		/// <summary>
		/// Exchanges the contents of two display rows but keeps each row's slot number (item 0), so
		/// the slots stay fixed while their variables move; for example slot 3 holding A and slot 4
		/// holding B become slot 3 holding B and slot 4 holding A. The link to the data row moves
		/// with the contents.
		/// </summary>
		private void SwapRow(DataRow row1, DataRow row2)
		{
			object[] items1 = (object[])row2.ItemArray.Clone();
			object[] items2 = (object[])row1.ItemArray.Clone();
			
			items1[0] = row1.ItemArray[0];
			items2[0] = row2.ItemArray[0];
			
			row1.ItemArray = items1;
			row2.ItemArray = items2;
		}
		
		/// <summary>
		/// Selection events are muted during the move; afterwards the new slot numbers are written
		/// back, and the headers, read-only state and buttons are refreshed.
		/// </summary>
		private void ClickButtonUp(object sender, EventArgs e)
		{
			this.m_ignoreSelectionChanged = true;
			this.m_gridAssist.UpRow();
			this.m_ignoreSelectionChanged = false;
			
			this.SetUpDownData();
			
			this.SetRowHeader();
			this.SetRow();
			
			this.m_buttonDelete.Enabled = this.CanDeleteRow();
			this.m_buttonUp.Enabled = this.m_gridAssist.CanUpRow();
			this.m_buttonDown.Enabled = this.m_gridAssist.CanDownRow();
		}

		private void ClickButtonDown(object sender, EventArgs e)
		{
			this.m_ignoreSelectionChanged = true;
			this.m_gridAssist.DownRow();
			this.m_ignoreSelectionChanged = false;
			
			this.SetUpDownData();
			
			this.SetRowHeader();
			this.SetRow();
			
			this.m_buttonDelete.Enabled = this.CanDeleteRow();
			this.m_buttonUp.Enabled = this.m_gridAssist.CanUpRow();
			this.m_buttonDown.Enabled = this.m_gridAssist.CanDownRow();
		}
	
		/// <summary>
		/// Copies each filled slot's number into its linked data row, so the business-layer order
		/// follows the move, then pushes.
		/// </summary>
		private void SetUpDownData()
		{
			foreach (DataRow row in this.m_table.Rows)
			{
				if (DBNull.Value != row["ROW"])
				{
					var dataRow = (DataRow)row["ROW"];
					dataRow["ODR"] = row["ODR"];
				}
			}
			
			this.ViewToData();
			
			this.m_editing = true;
		}

			/// <summary>
			/// Virtual-mode read: the row comes through the sorted view, and the column's
			/// DataPropertyName picks the display-table column.
			/// </summary>
			private void CellValueNeededGrid(object sender, DataGridViewCellValueEventArgs e)
			{
				var rowView = this.m_view[e.RowIndex];
				var row = rowView.Row;
				e.Value = row[this.m_grid.Columns[e.ColumnIndex].DataPropertyName];
			}
			
			/// <summary>
			/// Values are written in CellValidatingGrid through SetCell, not here.
			/// </summary>
			private void CellValuePushedGrid(object sender, DataGridViewCellValueEventArgs e)
			{
			}

			/// <summary>
			/// Ignored while a cell is in edit mode. Otherwise the clicked column is passed to the
			/// assist's sort together with the valid column (descending) and the order column, and
			/// the row headers and buttons are refreshed for the new order.
			/// </summary>
			private void ColumnHeaderMouseClickGrid(object sender, DataGridViewCellMouseEventArgs e)
			{
				if (!this.m_grid.IsCurrentCellInEditMode)
				{
					var column = this.m_grid.Columns[e.ColumnIndex];
					this.m_gridAssist.Sort(column, this.m_columnValid, ListSortDirection.Descending, this.m_columnOrder);
					
					this.SetRowHeader();
					this.SetRow();
					
					this.m_buttonDelete.Enabled = this.CanDeleteRow();
					this.m_buttonUp.Enabled = this.m_gridAssist.CanUpRow();
					this.m_buttonDown.Enabled = this.m_gridAssist.CanDownRow();
				}
			}

			/// <summary>
			/// Each header shows the slot number from cell 0, the order column, right-aligned in
			/// four characters; for example 7 gives "   7". After a sort, headers still show slot
			/// numbers, not positions.
			/// </summary>
			private void SetRowHeader()
			{
				for (int rowIndex = 0; rowIndex < this.m_grid.Rows.Count; rowIndex++)
				{
					this.m_grid.Rows[rowIndex].HeaderCell.Value = string.Format("{0,4}", (UInt16)this.m_grid.Rows[rowIndex].Cells[0].Value);
				}
			}

			/// <summary>
			/// The string size cell is read-only unless the row's data type is a string type; an
			/// empty slot has type 0 from EraseData. The cell is repainted only when its state
			/// changes.
			/// </summary>
			private void SetRow(int rowIndex)
			{
				var dataTypeCell = this.m_grid[this.m_columnDataType.Index, rowIndex];
				var stringSizeCell = this.m_grid[this.m_columnStringSize.Index, rowIndex];
				UInt16 type = (UInt16)dataTypeCell.Value;
				bool invalid = false;
				if (!IsEnabledStringSize(type))
				{
					invalid = true;
				}
				if (stringSizeCell.ReadOnly != invalid)
				{
					stringSizeCell.ReadOnly = invalid;
					this.m_grid.InvalidateCell(this.m_columnStringSize.Index, rowIndex);
				}
			}

			private void SetRow()
			{
				for (int rowIndex = 0; rowIndex < this.m_grid.Rows.Count; rowIndex++)
				{
					this.SetRow(rowIndex);
				}
			}
			
			/// <summary>
			/// For non-string types the string size cell is painted without its content foreground,
			/// so its value is hidden while the background and borders still draw.
			/// </summary>
			private void CellPaintingGrid(object sender, DataGridViewCellPaintingEventArgs e)
			{
				if (e.RowIndex >= 0 && e.ColumnIndex == this.m_columnStringSize.Index)
				{
					var dataTypeCell = this.m_grid[this.m_columnDataType.Index, e.RowIndex];
					UInt16 type = (UInt16)dataTypeCell.Value;
					bool invalid = false;
					if (!IsEnabledStringSize(type))
					{
						invalid = true;
					}
					if (invalid)
					{
						this.m_grid.PaintCell(e, e.PaintParts & ~DataGridViewPaintParts.ContentForeground);
						e.Handled = true;
					}
				}
			}

			/// <summary>
			/// Refreshes the button states unless a move is in progress.
			/// </summary>
			private void SelectionChangedGrid(object sender, EventArgs e)
			{
				if (!this.m_ignoreSelectionChanged)
				{
					this.m_buttonDelete.Enabled = this.CanDeleteRow();
					this.m_buttonUp.Enabled = this.m_gridAssist.CanUpRow();
		            this.m_buttonDown.Enabled = this.m_gridAssist.CanDownRow();
				}
			}

			/// <summary>
			/// Checks the text as it would be after each keystroke, with edited false; cancelling
			/// rejects that keystroke.
			/// </summary>
			private void TextBoxTextChangingGrid(object sender, CustomDataGridViewTextBoxTextChangingEventArgs e)
			{
				bool ok = this.CheckItemGrid(e.NextText, e.ColumnIndex, false);
				if (!ok)
				{
					e.Cancel = true;
				}
			}

			/// <summary>
			/// A changed data type can change which size cells are read-only, so all rows are
			/// refreshed after an edit.
			/// </summary>
			private void CellEndEditGrid(object sender, DataGridViewCellEventArgs e)
			{
				this.SetRowHeader();
				this.SetRow();

				this.m_buttonDelete.Enabled = this.CanDeleteRow();
				this.m_buttonUp.Enabled = this.m_gridAssist.CanUpRow();
				this.m_buttonDown.Enabled = this.m_gridAssist.CanDownRow();
				
				this.m_grid.Invalidate();
			}

			/// <summary>
			/// Only dirty cells are committed. If SetCell refuses the value, cancelling keeps the
			/// cell in edit mode.
			/// </summary>
			private void CellValidatingGrid(object sender, DataGridViewCellValidatingEventArgs e)
			{
				if (this.m_grid.IsCurrentCellDirty)
				{
					var rowView = this.m_view[e.RowIndex];
					var row = rowView.Row;
					// The text the editor shows: Mono hands on the cell value parsed from it
					bool result = this.SetCell(e.ColumnIndex, row, this.m_grid[e.ColumnIndex, e.RowIndex].EditedFormattedValue, new CellEditOption(true, false, true, false));
					if (!result)
					{
						e.Cancel = true;
					}
				}			
			}

			/// <summary>
			/// Commits one cell value. Cells that cannot be edited count as success with no change.
			/// A failed check shows a column-specific message (22039 string size, 21772 name, 21766
			/// others), or message 22529 with the stored text when a paste error is pending; during
			/// a paste a failure is only recorded. An empty slot gets a new data row through
			/// AddCell, and a filled slot goes through EditCell.
			/// </summary>
			private bool SetCell(int columnIndex, DataRow row, object formattedValue, CellEditOption editOption)
			{
				if (!this.IsEnabledCell(columnIndex, row))
				{
					return true;
				}

				if (editOption.WithCheck)
				{
					bool ok = this.CheckItemGrid(formattedValue.ToString(), columnIndex, true);
					if (!ok)
					{
						if (!editOption.IsPaste)
						{
							if (!m_isPasteError || string.IsNullOrEmpty(m_isPasteErrorString))
							{
								ulong messageID = 21766;
								if (m_columnStringSize.Index == columnIndex)
								{
									messageID = 22039;
								}
								else if (m_columnVariableName.Index == columnIndex)
								{
									messageID = 21772;
								}
						
								string note = MessageHelper.MakeErrorNote(this.m_grid.Columns[columnIndex].HeaderText);
								using (var es = MessageHelper.MakeErrorSet(messageID, 0, 0, string.Empty, note))
								{
									MessageHelper.ShowError(this, es, string.Empty);
								}
							}
							else
							{
								m_isPasteError = false;

								ulong messageID = 22529;
								string note = MessageHelper.MakeErrorNote(this.m_grid.Columns[columnIndex].HeaderText,
										  									m_isPasteErrorString);
								using (var es = MessageHelper.MakeErrorSet(messageID, 0, 0, string.Empty, note))
								{
									MessageHelper.ShowError(this, es, string.Empty);
								}
							}
						}
						else
						{
							m_isPasteError = true;
							m_isPasteErrorString = formattedValue.ToString();
						}
				
						return false;
					}
				}
				
				bool result = true;
				
				if (DBNull.Value == row["ROW"])
				{
					bool canAdd = this.CanAddCell(columnIndex, formattedValue);
					if (canAdd)
					{
						this.AddCell(columnIndex, row, formattedValue, editOption);
						this.m_editing = true;
					}
					else if(editOption.IsPaste)
					{
						result = true;
					}
					else
					{
						result = false;
					}
				}
				else
				{
					bool ok = this.EditCell(columnIndex, row, formattedValue, editOption);
					if (ok)
					{
						this.m_editing = true;
					}
					else
					{
						result = false;
					}
				}
				
				return result;
			}
			
			/// <summary>
			/// Name, comment and data type are always editable; string size only when the slot has
			/// a data row of a string type. All other columns return false.
			/// </summary>
			private bool IsEnabledCell(int columnIndex, DataRow row)
			{
				bool result = false;
				
				if (this.m_columnVariableName.Index == columnIndex)
				{
					result = true;
				}
				else if (this.m_columnComment.Index == columnIndex)
				{
					result = true;
				}
				else if (this.m_columnDataType.Index == columnIndex)
				{
					result = true;
				}
				else if (this.m_columnStringSize.Index == columnIndex)
				{
					if(!row.IsNull("ROW")){
						DataRow viewRow = row.Field<DataRow>("ROW");
						UInt16 type = viewRow.Field<UInt16>("DT_TYP_CD");
						result = IsEnabledStringSize(type);
					}
				}
				
				return result;
			}
			
			private bool IsEnabledStringSize(UInt16 dataType)
			{
				bool result = false;
				
				if (DataType.IsString(dataType))
				{
					result = true;
				}
				
				return result;
			}
			
			/// <summary>
			/// A new row is only created from a non-empty name, a non-empty comment, or a data type
			/// that maps to a nonzero code; other columns do not block creation.
			/// </summary>
			private bool CanAddCell(int columnIndex, object value)
			{
				bool result = true;
				if (this.m_columnDataType.Index == columnIndex)
				{
					UInt16 type = (UInt16)ResourceHelper.GetComboValue<CustomComboBoxColumn>(this.m_columnDataType, value.ToString());
					if (type == 0)
					{
						result = false;
					}
				}
				else if (this.m_columnVariableName.Index == columnIndex)
				{
					if (string.IsNullOrEmpty(value.ToString()))
					{
						result = false;
					}
				}
				else if (this.m_columnComment.Index == columnIndex)
				{
					if (string.IsNullOrEmpty(value.ToString()))
					{
						result = false;
					}
				}
				
				return result;
			}
			
			/// <summary>
			/// Creates a data row with defaults, gives it the slot's number, sets the edited column
			/// on it, and links the slot to it. A data type also sets a matching string size and
			/// default value. Outside a paste it is pushed and reloaded at once; a paste leaves
			/// that to PasteComplete.
			/// </summary>
			private void AddCell(int columnIndex, DataRow row, object value, CellEditOption editOption)
			{
				var listRow = (UInt16)row["ODR"];

				var table = this.m_dataSet.Tables[ListTable];

				var newRow = table.NewRow();
				this.SetInitialValue(newRow);
				newRow["ODR"] = listRow;
				
				if (this.m_columnVariableName.Index == columnIndex)
				{
					newRow[NameColumn] = value;
				}
				else if (this.m_columnComment.Index == columnIndex)
				{
					newRow["CMMNT"] = value;
				}
				else if (this.m_columnDataType.Index == columnIndex)
				{
					UInt16 type = (UInt16)ResourceHelper.GetComboValue<CustomComboBoxColumn>(this.m_columnDataType, value.ToString());
					newRow["DT_TYP_CD"] = type;
					newRow["STR_SZ"] = this.GetPreferredStringSize(type, 0);
					newRow["DFLT_VL"] = this.GetInitialDefaultValue(type);
				}
				else if (this.m_columnStringSize.Index == columnIndex)
				{
					newRow["STR_SZ"] = value;
				}
				else if (this.m_columnDefaultValue.Index == columnIndex)
				{
					newRow["DFLT_VL"] = value;
				}

				table.Rows.Add(newRow);
				row["ROW"] = newRow;

				if (!editOption.IsPaste)
				{
					this.ViewToData();
					
					this.DataToView();
					this.m_grid.Invalidate();
				}
				
				if (editOption.WithStatusChange)
				{
					this.OnStatusChanged(EventArgs.Empty);
				}
			}

			/// <summary>
			/// Writes the value into the linked data row. Outside a paste it first takes
			/// AcceptChanges as the rollback point, then: a row left all empty is flagged deleted
			/// if the business layer allows; otherwise the update check runs. A refused change
			/// shows its error, rolls back and pushes again; a change of type or size on a variable
			/// in use asks for confirmation, and cancelling also rolls back. The slots are reloaded
			/// either way.
			/// </summary>
			private bool EditCell(int columnIndex, DataRow row, object value, CellEditOption editOption)
			{
				bool result = true;
				
				if (!editOption.IsPaste)
				{
					this.m_dataSet.AcceptChanges();
				}
				
				DataRow viewRow = (DataRow)row["ROW"];
				var id = (UInt16)viewRow[IdColumn];
				bool needCheckInUse = false;
				if (this.m_columnVariableName.Index == columnIndex)
				{
					viewRow[NameColumn] = value;
				}
				else if (this.m_columnComment.Index == columnIndex)
				{
					viewRow["CMMNT"] = value;
				}
				else if (this.m_columnDataType.Index == columnIndex)
				{
					UInt16 type = (UInt16)ResourceHelper.GetComboValue<CustomComboBoxColumn>(this.m_columnDataType, value.ToString());
					viewRow["DT_TYP_CD"] = type;
					// The size is recalculated from the slot's current size; for example a string
					// type keeps a size of 20, and a non-string type gets 0.
					viewRow["STR_SZ"] = this.GetPreferredStringSize(type, (UInt16)row["STR_SZ"]);
					viewRow["DFLT_VL"] = this.GetInitialDefaultValue(type);
					needCheckInUse = true;
				}
				else if (this.m_columnStringSize.Index == columnIndex)
				{
					viewRow["STR_SZ"] = value;
					needCheckInUse = true;
				}
				else if (this.m_columnDefaultValue.Index == columnIndex)
				{
					viewRow["DFLT_VL"] = value;
				}

				if (!editOption.IsPaste)
				{
					var checkIDList = new [] { id };

					bool deleted = true;

					DataSet es;
					bool update = false;
					if (AllEmptyRow(checkIDList.ToList()).Count() > 0)
					{
						deleted = CheckDelete(checkIDList, out es);
						if (deleted)
						{
							viewRow["DLT_FG"] = 1m;
							this.ViewToData();
							update = true;
						}
					}
					else
					{
						this.ViewToData();
						
						deleted = DeleteParentError(this.FormKeyList, CheckUpdate(checkIDList, out es), ref es);
					}
					
					if(!update)
					{
						if (!deleted)
						{
							// For a clear, the delete check is run again to get the error set to
							// show.
							if (editOption.IsClear)
							{
								DataSet dummy;
								CheckDelete(checkIDList, out dummy);
								MessageHelper.ShowError(this, dummy, 15, Messages.DefaultToolErrorMsg_0010);
							}
							else
							{
								MessageHelper.ShowError(this, es, Messages.DefaultToolErrorMsg_0012);
							}
							
							this.m_dataSet.RejectChanges();
							this.ViewToData();
							
							result = false;
						}
						else if (needCheckInUse)
						{
							bool ok = this.CheckInUse(id, columnIndex);
							if (!ok)
							{
								this.m_dataSet.RejectChanges();
								this.ViewToData();
								result = false;
							}
						}
					}

					this.DataToView();
					this.m_grid.Invalidate();
				}
				
				// A status change is raised only for data type and string size changes.
				if (editOption.WithStatusChange)
				{
					if (this.m_columnDataType.Index == columnIndex || this.m_columnStringSize.Index == columnIndex)
					{
						this.OnStatusChanged(EventArgs.Empty);
					}
				}
				
				return result;
			}
			
			/// <summary>
			/// Empty names pass here and are caught later by CanAddCell and CheckEmpty; comments
			/// are checked even when empty. Data type text must map to a combo value, where DBNull
			/// means no match. Other columns always pass.
			/// </summary>
			private bool CheckItemGrid(string nextText, int columnIndex, bool edited)
			{
				if (this.m_columnVariableName.Index == columnIndex)
				{
					if (!string.IsNullOrEmpty(nextText))
					{
						bool ok = ItemHelper.Check(NameColumn, nextText, edited);
						if (!ok)
						{
							return false;
						}
					}
				}
				else if (this.m_columnComment.Index == columnIndex)
				{
					bool ok = ItemHelper.Check("VARIABLE_COMMENT", nextText, edited);
					if (!ok)
					{
						return false;
					}
				}
				else if (this.m_columnDataType.Index == columnIndex)
				{
					var value = ResourceHelper.GetComboValue<CustomComboBoxColumn>(this.m_columnDataType, nextText);
					if (value == DBNull.Value)
					{
						return false;
					}
				}
				else if (this.m_columnStringSize.Index == columnIndex)
				{
					bool ok = ItemHelper.Check("STR_SZ", nextText, edited);
					if (!ok)
					{
						return false;
					}
				}
				
				return true;
			}

			/// <summary>
			/// The same type code drives the string size and the default value, so the three start
			/// consistent; AddCell then replaces ODR with the slot's number.
			/// </summary>
			private void SetInitialValue(DataRow blRow)
			{
				blRow[NameColumn] = this.GetPreferredVariableName();
				blRow["DT_TYP_CD"] = (UInt16)102; // The default value is 102
				blRow["STR_SZ"] = this.GetPreferredStringSize(102, 0);
				blRow["DFLT_VL"] = this.GetInitialDefaultValue(102);
				blRow["CMMNT"] = string.Empty;
				blRow[IdColumn] = 0;
				blRow["ODR"] = 0;
				blRow["DLT_FG"] = 0;
			}
			
			/// <summary>
			/// Collects the names of rows not flagged deleted and returns the first candidate from
			/// the format with numbers 1 to 4096 that is not among them; for example if the names
			/// for 1 and 2 are taken, the one for 3 is returned. If all are taken, the loop ends on
			/// the candidate for 4096.
			/// </summary>
			private string GetPreferredVariableName()
			{
				HashSet<string> usedNameSet = new HashSet<string>();
				DataTable table = this.m_dataSet.Tables[ListTable];
				foreach (DataRow row in table.Rows)
				{
					UInt16 deleteFlag = (UInt16)row["DLT_FG"];
					if (deleteFlag == 0)
					{
						usedNameSet.Add((string)row[NameColumn]);
					}
				}
				
				string name = string.Empty;
				for(int index = 0; index < 4096; index++)
				{
					name = string.Format(DefaultVariableNameFormat, index + 1);
					if (!usedNameSet.Contains(name))
					{
						break;
					}
				}
				
				return name;
			}
			
			/// <summary>
			/// String types keep the current size, with 0 raised to 1; non-string types get 0. For
			/// example a switch to a string type with size 0 gives 1.
			/// </summary>
			private UInt16 GetPreferredStringSize(UInt16 dataType, UInt16 current)
			{
				UInt16 result = current;
				
				if (DataType.IsString(dataType))
				{
					if (current == 0)
					{
						result = 1;
					}
				}
				else
				{
					result = 0;
				}
				
				return result;
			}

			/// <summary>
			/// "0" for non-string types and empty text for string types.
			/// </summary>
			private string GetInitialDefaultValue(UInt16 dataType)
			{
				string result = "0";
				
				if (DataType.IsString(dataType))
				{
					result = string.Empty;
				}
				
				return result;
			}

		/// <summary>
		/// Delete clears cell values and leaves rows; Ctrl+V pastes. The Control test masks the
		/// modifiers, so Ctrl+V with other keys such as Shift held also pastes.
		/// </summary>
		private void KeyDownGrid(object sender, KeyEventArgs e)
		{
			if (Keys.Delete == e.KeyCode)
			{
				this.DeleteCell();
			}
			else if (Keys.Control == ((Keys.Control & e.Modifiers)) && Keys.V == e.KeyCode)
			{
				this.Paste();
			}
		}
		
		/// <summary>
		/// The menu appears only for data rows, and not while a cell is being edited.
		/// </summary>
		private void CellContextMenuStripNeededGrid(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
		{
			if (e.RowIndex >= 0 && !this.m_grid.IsCurrentCellInEditMode)
			{
				e.ContextMenuStrip = this.m_menu;
			}
		}
			
			private void OpeningMenu(object sender, CancelEventArgs e)
			{
			}
			
			private void ClickMenuEdit(object sender, EventArgs e)
			{
				this.m_gridAssist.Edit();
			}
			
			private void ClickMenuCopy(object sender, EventArgs e)
			{
				this.m_gridAssist.Copy();
			}
			
			private void ClickMenuPaste(object sender, EventArgs e)
			{
				this.Paste();
			}
			
			/// <summary>
			/// AcceptChanges marks the state before the paste, so RejectChanges in PasteComplete
			/// can undo all of it.
			/// </summary>
			private void Paste()
			{
				this.m_dataSet.AcceptChanges();
				this.m_gridAssist.Paste();
			}
			
			/// <summary>
			/// Called by the grid assist for each pasted cell; cells that cannot be edited count as
			/// success. The flag passed to SetCell is false only for the last cell.
			/// </summary>
			private void PasteCell(PasteCellEventArgs e)
			{
				if (!this.IsEnabledCell(e.ColumnIndex, e.Row))
				{
					e.Result = true;
					return;
				}
				
				bool withStatusChange = true;
				if (e.IsLast)
				{
					withStatusChange = false;
				}
				
				object value = e.Value;
				
				e.Result = this.SetCell(e.ColumnIndex, e.Row, value, new CellEditOption(true, withStatusChange, false, false));
			}
			
			/// <summary>
			/// Runs after a paste or a clear. Unless retrying, it pushes the data, runs the update
			/// check on rows with an id and the delete check on those now all empty, and on any
			/// failure moves the error position to the reported cell, rolls back and reloads. On
			/// success, or on a retry, rows left all empty are flagged deleted and pushed, the grid
			/// is refreshed, and the current cell moves to the last row and column.
			/// </summary>
			private void PasteComplete(PasteCompleteEventArgs e)
			{
				if (!e.IsRetry)
				{
					List<UInt16> checkIDList = new List<UInt16>();
					List<DataRow> checkRowList = new List<DataRow>();
					List<DataRow> notCheckRowList = new List<DataRow>();
					
					// Rows with an id are checked by the business layer; rows with id 0 are listed
					// separately and their ids read again after the push.
					foreach (DataRow row in e.TargetRowList)
					{
						if (!row.IsNull("ROW"))
						{
							var id = row.Field<UInt16>(IdColumn);
							if (0 < id)
							{
								checkIDList.Add(id);
								checkRowList.Add(row);
							}
							else
							{
								notCheckRowList.Add(row);
							}
						}
					}
					
					this.ViewToData();

					List<UInt16> eraseList = new List<UInt16>();
					foreach (DataRow row in notCheckRowList)
					{
						if (!row.IsNull("ROW"))
						{
							DataRow viewRow = row.Field<DataRow>("ROW");
							UInt16 id = viewRow.Field<UInt16>(IdColumn);
							eraseList.Add(id);
						}
					}
					
					DataSet es;
					int errorColumnIndex = -1;
					DataRow lastErrorRow = null;
					UInt16 errorOrder = 0;
					bool pasteRejected = DeleteParentError(FormKeyList, CheckUpdate(checkIDList.ToArray(), out es), ref es);
					if (!pasteRejected)
					{
						if (VariableCommon.GetErrorCell(es, InUseErrorCode, checkRowList,
														this.m_grid, e.TargetColumnList[0], e.LastColumnIndex,
														ref errorColumnIndex, ref lastErrorRow, ref errorOrder))
						{
							e.LastColumnIndex = errorColumnIndex;
							e.LastRow = lastErrorRow;
						}
						
						e.Result = false;
					}
					
					bool erase = CheckDelete(this.AllEmptyRow(checkIDList).ToArray(), out es);
					if (!erase)
					{
						UInt16 erasedOrder = 0;
						if (VariableCommon.GetErrorCell(es, InUseErrorCode, checkRowList,
														this.m_grid, e.TargetColumnList[0], e.LastColumnIndex,
														ref errorColumnIndex, ref lastErrorRow, ref erasedOrder))
						{
							// The delete error's cell is used if there was no update error yet, or
							// if it has a lower order than the update error's.
							if (e.Result || (!e.Result && errorOrder > erasedOrder))
							{
								e.LastColumnIndex = errorColumnIndex;
								e.LastRow = lastErrorRow;
							}
						}
						
						e.Result = false;
					}
					
					if (!e.Result)
					{
						this.m_dataSet.RejectChanges();

						var table = this.m_dataSet.Tables[ListTable];
						foreach (var id in eraseList)
						{
							var followRow = table.NewRow();
							followRow.SetField(IdColumn, id);
							followRow.SetField("DLT_FG", (UInt16)1);
						}
						
						this.ViewToData();
						this.DataToView();
					}
					else
					{
						this.SetEmptyRowDelete();
						this.ViewToData();
					}
				}
				else
				{
					this.SetEmptyRowDelete();
					this.ViewToData();
					
					e.Result = true;
				}
				
				if (e.Result)
				{
					this.DataToView();
					this.SetRowHeader();
					this.SetRow();
					this.m_grid.Invalidate();
					
					if (e.LastRow != null)
					{
						int column = e.LastColumnIndex;
						int row = this.m_gridAssist.GetRowIndex(e.LastRow);
						this.m_grid.CurrentCell = this.m_grid[column, row];
					}
					
					this.OnStatusChanged(EventArgs.Empty);
				}
			}

		private void ClickMenuClear(object sender, EventArgs e)
		{
			this.DeleteCell();
		}

		private void ClickMenuDelete(object sender, EventArgs e)
		{
			this.DeleteRow();
		}
				
		/// <summary>
		/// Same three-step pattern as row deletion; the clearing itself is done by the grid assist
		/// over the current selection.
		/// </summary>
		private void DeleteCell()
		{
			bool clear = this.CanDeleteCell();
			if (clear)
			{
				List<int> deletingColumnIndexs;
				List<DataRow> deletingRowIndexs;
				bool result = this.PrepareDeleteCell(out deletingColumnIndexs, out deletingRowIndexs);
				if (result)
				{
					this.DoDeleteCell(deletingColumnIndexs, deletingRowIndexs);
				}
			}
		}
		
		private bool CanDeleteCell()
		{
			bool result = true;
			if (this.m_grid.Rows.Count < 1 || this.m_grid.SelectedCells.Count < 1)
			{
				result = false;
			}
			
			return result;
		}
		
		/// <summary>
		/// Selected cells are reduced to distinct columns and rows; only rows with an id above 0
		/// count, and the result is true only when at least one such row and one column remain.
		/// </summary>
		private bool PrepareDeleteCell(out List<int> deletingColumnIndexs, out List<DataRow> deletingRowIndexs)
		{
			deletingRowIndexs = new List<DataRow>();
			deletingColumnIndexs = new List<int>();
			
		    SortedSet<int> columnSet = new SortedSet<int>();
		    SortedSet<int> rowSet = new SortedSet<int>();
			foreach (DataGridViewCell cell in this.m_grid.SelectedCells)
			{
			    rowSet.Add(cell.RowIndex);
			    columnSet.Add(cell.ColumnIndex);
			}
			
			foreach (int columnIndex in columnSet)
			{
				deletingColumnIndexs.Add(columnIndex);
			}
			
		    foreach (int rowIndex in rowSet)
		    {
		        var rowView = this.m_view[rowIndex];
				var row = rowView.Row;
				var id = (UInt16)row[IdColumn];
				if (id > 0)
				{
					deletingRowIndexs.Add(row);
				}
		    }
			
			bool result = (deletingRowIndexs.Count > 0 && deletingColumnIndexs.Count > 0);
			
			return result;
		}
		
		/// <summary>
		/// AcceptChanges sets the rollback point, then ClearEx calls ClearCell for each cell and
		/// PasteComplete at the end.
		/// </summary>
		private void DoDeleteCell(List<int> deletingColumnIndexs, List<DataRow> deletingRowIndexs)
		{
			bool result = true;
			
			if (result)
			{
				this.m_dataSet.AcceptChanges();
				this.m_gridAssist.ClearEx();
				
				this.m_editing = true;
			}
		}

		/// <summary>
		/// Empty slots and cells that cannot be edited are skipped as successes; the flag passed on
		/// is false only for the last cell.
		/// </summary>
		private void ClearCell(ClearCellEventArgs e)
		{
			if (e.Row.IsNull("ROW"))
			{
				e.Result = true;
				return;
			}
			if (!this.IsEnabledCell(e.ColumnIndex, e.Row))
			{
				e.Result = true;
				return;
			}
				
			bool withStatusChange = true;
			if (e.IsLast)
			{
				withStatusChange = false;
			}
				
			e.Result = this.DeleteCell(e.ColumnIndex, e.Row, withStatusChange);
		}
		
		/// <summary>
		/// Name, comment and data type are cleared to empty text, and string size is reset to 1;
		/// other columns are left unchanged and count as success.
		/// </summary>
		private bool DeleteCell(int columnIndex, DataRow row, bool isPaste)
		{
			bool result = true;
			
			if (this.m_columnVariableName.Index == columnIndex)
			{
				result = this.SetCell(columnIndex, row, string.Empty, new CellEditOption(false, isPaste, false, true));
			}
			else if (this.m_columnComment.Index == columnIndex)
			{
				result = this.SetCell(columnIndex, row, string.Empty, new CellEditOption(false, isPaste, false, true));
			}
			else if (this.m_columnDataType.Index == columnIndex)
			{
				result = this.SetCell(columnIndex, row, string.Empty, new CellEditOption(false, isPaste, false, true));
			}
			else if (this.m_columnStringSize.Index == columnIndex)
			{
				result = this.SetCell(columnIndex, row, 1m, new CellEditOption(false, isPaste, false, true));
			}
			
			return result;
		}
		
		/// <summary>
		/// A failed delete check is taken to mean the variable is in use. The user is then asked,
		/// with the column header and the error details in the message, whether to keep the change;
		/// anything but OK returns false.
		/// </summary>
		private bool CheckInUse(UInt16 id, int columnIndex)
		{
			bool result = true;
			
			DataSet es;
			bool ok = CheckDelete(new[] {id}, out es);
			if (!ok)
			{
				var columnName = this.m_grid.Columns[columnIndex].HeaderText;
				string text = string.Format(ConfirmChangeInUseMessage, columnName);
				string message = MessageHelper.MakeMessage(text, 9731, es);

				DialogResult dialogResult =  MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
				if(DialogResult.OK != dialogResult) 
				{
					result = false;
				}
			}
			
			return result;
		}

		/// <summary>
		/// Finds data rows with a nonzero id, empty name and comment, and type 0. With a list
		/// given, only ids in it are returned; with null, all such ids are returned. The deleted
		/// flag is not tested.
		/// </summary>
		private List<UInt16> AllEmptyRow(List<UInt16> checkIDList = null)
		{
			List<UInt16> totalEmpList  = new List<UInt16>();
			
			var empList =
				from row in  this.m_dataSet.Tables[ListTable].AsEnumerable()
				where
					(UInt16)row[IdColumn] != 0 
					&& row[NameColumn].Equals(string.Empty)
					&& row["CMMNT"].Equals(string.Empty)
					&& row["DT_TYP_CD"].Equals((UInt16)0)
				select new {Id = (UInt16)row[IdColumn]};
			
			foreach(var emp in empList)
			{
				if (checkIDList != null)
				{
					if (checkIDList.Contains(emp.Id))
					{
						totalEmpList.Add(emp.Id);
					}
				}
				else
				{
					totalEmpList.Add(emp.Id);
				}
			}
			
			return totalEmpList;
		}
		
		/// <summary>
		/// Flags every all-empty row as deleted by joining the data rows to those ids.
		/// </summary>
		private void SetEmptyRowDelete()
		{
			var totalEmpList = this.AllEmptyRow();
			
			var emptyJoin =
				from blRow   in this.m_dataSet.Tables[ListTable].AsEnumerable()
				join    empId in totalEmpList on blRow.Field<UInt16>(IdColumn) equals empId
				select  blRow;

			foreach (var emp in emptyJoin)
			{
				emp.SetField("DLT_FG", (UInt16)1);
			}
		}
	}
}
