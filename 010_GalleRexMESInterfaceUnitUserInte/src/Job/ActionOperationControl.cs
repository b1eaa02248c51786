/*
 * Edits the list of operations that belong to one action of a job routine, using a virtual-mode
 * grid with 20 fixed slots. EnterPage rebuilds the slots and calls OperationFormIF.Init, and
 * DataToView then fetches the dataset and copies each live "OP" row into the slot given by its
 * ODR. Each slot keeps a link to its business row in the ROW column, so a cell edit writes to both
 * rows at once. ViewToData then pushes the dataset through OperationFormIF.SetData, and DataToView
 * reloads the slots from it. Paste and clear run per cell through CustomDataGridViewAssist
 * callbacks and sync once at the end in PasteCompleteOperation. The OK and Cancel buttons only
 * record a result; CanLeavePage later validates and commits, or confirms the cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
	public partial class ActionOperationControl : PageControl  {
		/// <summary>
		/// Result chosen by the OK or Cancel button. It stays here until LeavePage copies it to
		/// PageResult, and CanLeavePage resets it to None when leaving is refused.
		/// </summary>
		private PageResult m_workPageResult;
		/// <summary>
		/// Dataset from OperationFormIF.GetData, replaced on every DataToView. Its "OP" table holds
		/// the business rows that the UI rows link to through ROW.
		/// </summary>
		private DataSet m_dataSet;
		/// <summary>
		/// UI table with one row per slot, 20 in all, ODR 1 to 20. ROW holds the linked "OP"
		/// DataRow, or DBNull when the slot is unused.
		/// </summary>
		private DataTable m_tableOperation;
		/// <summary>
		/// The grid reads through this view, so grid row indexes are view indexes. The order column
		/// is sorted ascending in EnterPage, which keeps view index i on slot i+1.
		/// </summary>
		private DataView m_viewOperation;

		/// <summary>
		/// Helper that carries out sort, row moves, copy, paste and clear on the grid, and calls
		/// back into this control for each cell and on completion.
		/// </summary>
		private CustomDataGridViewAssist m_gridAssistOperation;

		/// <summary>
		/// Set while Up or Down moves a row, so that selection changes caused by the move do not
		/// refresh button states partway through.
		/// </summary>
		private bool m_ignoreSelectionChanged;
		/// <summary>
		/// Recreated in DataToView and PasteOperation, and disposed in Dispose. It builds and
		/// parses the Data values that the data columns show.
		/// </summary>
		private DataHelper m_dataHelper;
		/// <summary>
		/// Local edit flag. IsEditing combines it with the transaction state held by
		/// OperationFormIF.
		/// </summary>
		private bool m_editing;

		/// <summary>
		/// ActionID 0 means the action is not yet registered. EnterPage replaces it with the ACT_ID
		/// returned by Init when exactly one action row comes back.
		/// </summary>
		public ushort ActionID { get; set; }
		public ushort Order { get; set; }
		public ushort JobID { get; set; }
		public ushort RoutineType { get; set; }

		/// <summary>
		/// Initialize needs the columns and grid that InitializeComponent creates, so it must run
		/// second.
		/// </summary>
		public ActionOperationControl()   {
			InitializeComponent();
			Initialize();
		}


		/// <summary>
		/// Resets the key properties to 0 and sets up the grid. The host is expected to set the
		/// properties after construction and before EnterPage.
		/// </summary>
		private void Initialize() {
			AcceptButton = m_buttonOK;
			CancelButton = m_buttonCancel;

			ActionID = 0;
			Order = 0;
			JobID = 0;
			RoutineType = 0;

			m_ignoreSelectionChanged = false;
			InitializeGridOperation();

			// Registers the grid, with an empty key, as this page's only control field.
			m_control = new List<ControlField> {
				new ControlField("", m_gridOperation)
			};
		}

		/// <summary>
		/// Sets up columns, the backing table and the grid assist. Each column's DataPropertyName
		/// must equal a table column name, because CellValueNeeded looks up cell values by that
		/// name.
		/// </summary>
		private void InitializeGridOperation() {
			ActionCommon.SetComboDBAllocateValueType(m_columnOperationSubDataType);
			ActionCommon.SetOperationTypeTree(m_columnOperationOperationType);
			ActionCommon.SetComboDBAllocateValueType(m_columnOperationSrc1DataType);
			ActionCommon.SetComboDBAllocateValueType(m_columnOperationSrc2DataType);

			m_columnOperationOrder.DataPropertyName = "ODR";
			m_columnOperationValid.DataPropertyName = "VALID";
			m_columnOperationSubData.DataPropertyName = "UI_SUB_DATA";
			m_columnOperationSubDataType.DataPropertyName = "UI_SUB_DATA_TYPE";
			m_columnOperationArrow.DataPropertyName = "ARROW";
			m_columnOperationOperationType.DataPropertyName = "OP_TYP_CD";
			m_columnOperationSrc1Data.DataPropertyName = "UI_SRC1_DATA";
			m_columnOperationSrc1DataType.DataPropertyName = "UI_SRC1_DATA_TYPE";
			m_columnOperationSrc2Data.DataPropertyName = "UI_SRC2_DATA";
			m_columnOperationSrc2DataType.DataPropertyName = "UI_SRC2_DATA_TYPE";

			// Column order matters. EraseDataOperation and DataToViewOperation assign ItemArray by
			// position, and SwapRowOperation treats index 0 as ODR. ROW and OP_ID have no grid
			// column.
			m_tableOperation = new DataTable();
			m_tableOperation.Columns.Add("ODR", typeof(ushort));
			m_tableOperation.Columns.Add("ROW", typeof(DataRow));
			m_tableOperation.Columns.Add("VALID", typeof(ushort));
			m_tableOperation.Columns.Add("UI_SUB_DATA", typeof(Data.Data));
			m_tableOperation.Columns.Add("UI_SUB_DATA_TYPE", typeof(ushort));
			m_tableOperation.Columns.Add("ARROW", typeof(string));
			m_tableOperation.Columns.Add("OP_TYP_CD", typeof(ushort));
			m_tableOperation.Columns.Add("UI_SRC1_DATA", typeof(Data.Data));
			m_tableOperation.Columns.Add("UI_SRC1_DATA_TYPE", typeof(ushort));
			m_tableOperation.Columns.Add("UI_SRC2_DATA", typeof(Data.Data));
			m_tableOperation.Columns.Add("UI_SRC2_DATA_TYPE", typeof(ushort));
			m_tableOperation.Columns.Add("OP_ID", typeof(ushort));

			m_viewOperation = new DataView(m_tableOperation);

			// ColumnOrder lets the assist sort by slot number. Clear completion reuses the paste
			// completion handler, so both end with the same sync and reload.
			m_gridAssistOperation = new CustomDataGridViewAssist(m_gridOperation, m_viewOperation) {
				ColumnOrder = m_columnOperationOrder,
				SwapRow = SwapRowOperation,
				PasteCell = PasteCellOperation,
				PasteComplete = PasteCompleteOperation,
				ClearCell = ClearCellOperation,
				ClearComplete = PasteCompleteOperation
			};

			m_gridOperation.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
			m_gridOperation.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
		}

		/// <summary>
		/// Loads the text of the control and the context menu from resources, then sets the grid's
		/// top-left header cell.
		/// </summary>
		public override void LoadResource() {
			ResourceManager rm = Resources.ResourceManager;
			ResourceHelper.LoadResource(rm, this);
			ResourceHelper.LoadResource(rm, this, m_menuOperation);

			m_gridOperation.TopLeftHeaderCell.Value = Resources.ActionOperationControl_m_gridOperation_TopLeft;
		}

		/// <summary>
		/// Clears and recreates all 20 slots on every entry, then sorts by order so each view index
		/// matches its slot before data is loaded.
		/// </summary>
		public override void EnterPage(PageData pageData) {
			m_tableOperation.Rows.Clear();
			m_gridAssistOperation.Sort(m_columnOperationOrder, ListSortDirection.Ascending);
			CreateDataOperation();

			// The stored Order is passed to Init only for an unregistered action; a registered one
			// passes 0.
			ushort order = 0;
			if (ActionID == 0) {
				order = Order;
			}
			DataSet dataSet;
			OperationFormIF.Init(JobID, RoutineType, ActionID, out dataSet, order);
			if (ActionID == 0) {
				// ActionID is taken from the "ACT" table only when that table holds exactly one
				// row. Otherwise it stays 0.
				using (DataTable dtAction = dataSet.Tables["ACT"]) {
					if ((dtAction != null) && (1 == dtAction.Rows.Count)) {
						DataRow dr = dtAction.Rows[0];
						ActionID = (ushort)dr["ACT_ID"];
					}
				}
			}
			DataToView();

			// Loading counts as unedited. Any later cell write, delete or move sets this flag
			// again.
			m_editing = false;
		}

		/// <summary>
		/// Fills only ODR, ROW and VALID; the remaining columns stay DBNull until
		/// EraseDataOperation fills them. RowCount is set by hand because the grid runs in virtual
		/// mode.
		/// </summary>
		private void CreateDataOperation() {
			// 中身を作成しておかないと、行数が変わらない
			for (int idx = 0; idx < 20; idx++) {
				ushort num = (ushort)(idx + 1);
				m_tableOperation.Rows.Add(num, DBNull.Value, (ushort)0);
			}
			m_gridOperation.RowCount = m_tableOperation.Rows.Count;
		}

		/// <summary>
		/// Resets each of the 20 slots to empty values while keeping ODR = index + 1. It indexes
		/// Rows[0..19], so CreateDataOperation must have run first.
		/// </summary>
		private void EraseDataOperation() {
			string arrow = Resources.ActionOperationControl_m_columnOperationArrow_CellValue;
			for (int idx = 0; idx < 20; idx++) {
				ushort num = (ushort)(idx + 1);
				DataRow view = m_tableOperation.Rows[idx];
				view.ItemArray = new object[] {
					/* ODR */ num,
					/* ROW */ DBNull.Value,
					/* VALID */ (ushort)0,
					/* UI_SUB_DATA */ Data.Data.Empty,
					/* UI_SUB_DATA_TYPE */ (ushort)0,
					/* ARROW */ arrow,
					/* OP_TYP_CD */ (ushort)0,
					/* UI_SRC1_DATA */ Data.Data.Empty,
					/* UI_SRC1_DATA_TYPE */ (ushort)0,
					/* UI_SRC2_DATA */ Data.Data.Empty,
					/* UI_SRC2_DATA_TYPE */ (ushort)0,
					/* OP_ID */ (ushort)0
				};
			}
		}

		/// <summary>
		/// Disposes the previous helper and creates a new one, fetches a fresh dataset, refills the
		/// slots and refreshes the note for the current cell.
		/// </summary>
		private void DataToView() {
			if (m_dataHelper != null) {
				m_dataHelper.Dispose();
				m_dataHelper = null;
			}
			m_dataHelper = new DataHelper();

			OperationFormIF.GetData(JobID, RoutineType, ActionID, out m_dataSet);

			DataToViewOperation();

			SetNote();
		}

		/// <summary>
		/// Copies only rows with DLT_FG 0. A row goes to slot ODR - 1, so ODR 3 fills Rows[2]. ODR
		/// must be 1 to 20: a 0 gives index -1 and Rows throws. Every slot is erased first, so
		/// slots with no live row show as empty.
		/// </summary>
		private void DataToViewOperation() {
			EraseDataOperation();
			DataTable dtOperation = m_dataSet.Tables["OP"];
			if (null != dtOperation) {
				foreach (DataRow blRow in dtOperation.Rows) {
					ushort num = (ushort)blRow["DLT_FG"];
					if (0 == num) {
						int index = (ushort)blRow["ODR"] - 1;
						DataRow uiRow = m_tableOperation.Rows[index];

						ushort subCls = (ushort)blRow["SUB_CLS_CD"];
						ushort subTag = (ushort)blRow["SUB_DT_TG_ID"];
						ushort subId = (ushort)blRow["SUB_DT_ID"];
						// The assignment target has no constant value or constant type, so 0 and
						// an empty string are passed. The two sources pass the stored constant and
						// its type code.
						Data.Data subData = m_dataHelper.MakeData(subCls, subTag, subId, 0, string.Empty);
						ushort subDataType = m_dataHelper.GetDisplayDataType(subData, 0);

						ushort src1Cls = (ushort)blRow["SRC1_CLS_CD"];
						ushort src1Tag = (ushort)blRow["SRC1_DT_TG_ID"];
						ushort src1Id = (ushort)blRow["SRC1_DT_ID"];
						ushort src1DTypeCD = (ushort)blRow["SRC1_DT_TYP_CD"];
						string src1Value = (string)blRow["SRC1_CNST"];
						Data.Data src1Data = m_dataHelper.MakeData(src1Cls, src1Tag, src1Id, src1DTypeCD, src1Value);
						ushort src1DataType = m_dataHelper.GetDisplayDataType(src1Data, 0);

						ushort src2Cls = (ushort)blRow["SRC2_CLS_CD"];
						ushort src2Tag = (ushort)blRow["SRC2_DT_TG_ID"];
						ushort src2Id = (ushort)blRow["SRC2_DT_ID"];
						ushort src2DTypeCD = (ushort)blRow["SRC2_DT_TYP_CD"];
						string src2Value = (string)blRow["SRC2_CNST"];
						Data.Data src2Data = m_dataHelper.MakeData(src2Cls, src2Tag, src2Id, src2DTypeCD, src2Value);
						ushort src2DataType = m_dataHelper.GetDisplayDataType(src2Data, 0);

						// A filled slot gets VALID 1, a link to its business row in ROW, and the
						// left-arrow text. An erased slot keeps VALID 0 and ROW DBNull.
						uiRow.ItemArray = new object[] {
							/* ODR */ blRow["ODR"],
							/* ROW */ blRow,
							/* VALID */ (ushort)1,
							/* UI_SUB_DATA */ subData,
							/* UI_SUB_DATA_TYPE */ subDataType,
							/* ARROW */ Resources.CommonDefine_Arrow_Left,
							/* OP_TYP_CD */ blRow["OP_TYP_CD"],
							/* UI_SRC1_DATA */ src1Data,
							/* UI_SRC1_DATA_TYPE */ src1DataType,
							/* UI_SRC2_DATA */ src2Data,
							/* UI_SRC2_DATA_TYPE */ src2DataType,
							/* OP_ID */ blRow["OP_ID"]
						};
					}
				}
			}
			// After the refill, sets Src2 read-only for each row, writes the row header numbers
			// and repaints, since a virtual grid does not refresh on its own.
			SetReadOnly();
			SetRowHeaderOperation();
			m_gridOperation.Invalidate();
		}

		/// <summary>
		/// Marks blank linked slots as deleted first, so a slot cleared to nothing is not sent as a
		/// live operation.
		/// </summary>
		private void ViewToData() {
			DeleteBlankRowOperation();

			OperationFormIF.SetData(JobID, RoutineType, ActionID, m_dataSet);
		}

		/// <summary>
		/// A linked slot whose assignment target, operation type, Src1 and Src2 are all empty or 0
		/// gets DLT_FG 1 and is unlinked. For example, a row whose operation type was cleared to 0
		/// and whose three data cells are Empty is removed on the next push. A slot with any one of
		/// them set is kept.
		/// </summary>
		private void DeleteBlankRowOperation() {
			foreach (DataRow uiRow in m_tableOperation.Rows) {
				if (DBNull.Value != uiRow["ROW"]) {
					bool deleting = true;
					Data.Data subData = (Data.Data)uiRow["UI_SUB_DATA"];
					ushort opType = (ushort)uiRow["OP_TYP_CD"];
					Data.Data src1Data = (Data.Data)uiRow["UI_SRC1_DATA"];
					Data.Data src2Data = (Data.Data)uiRow["UI_SRC2_DATA"];
					if (Data.Data.Empty != subData) {
						deleting = false;
					} else if (0 != opType) {
						deleting = false;
					} else if (Data.Data.Empty != src1Data) {
						deleting = false;
					} else if (Data.Data.Empty != src2Data) {
						deleting = false;
					}
					if (deleting) {
						DataRow blRow = (DataRow)uiRow["ROW"];
						blRow["DLT_FG"] = 1m;
						uiRow["ROW"] = DBNull.Value;
					}
				}
			}
		}

		/// <summary>
		/// Flushes the grid before deciding either way. OK runs validation and commit, and anything
		/// else runs the cancel confirmation. A refusal resets the result to None, so a button has
		/// to choose again.
		/// </summary>
		public override bool CanLeavePage(PageData pageData) {
			bool flag = true;

			ViewToData();

			if (PageResult.OK == m_workPageResult) {
				flag = CanLeavePageOK();
			} else {
				flag = CanLeavePageCancel();
			}

			if (!flag) {
				m_workPageResult = PageResult.None;
			}
			return flag;
		}

		/// <summary>
		/// The first key is the hex of GetActionErrorNote(RoutineType) followed by the ids,
		/// separated by underscores. In the second key, 256 in X format is "100", so JobID 7 gives
		/// "100_7".
		/// </summary>
		public override List<FormKeys> GetErrorFromData() {
			return new List<FormKeys> {
				new FormKeys(string.Format("{0,0:X}_{1}_{2}_{3}", GetActionErrorNote(RoutineType), JobID, RoutineType, ActionID)),
				new FormKeys(string.Format("{0,0:X}_{1}", 256, JobID))
			};
		}

		public override void FlushData() {
			ViewToData();
		}

		public override void LoadData() {
			DataToView();
		}

		/// <summary>
		/// Commits only when every check in CheckSetting passes; on failure the dataset stays
		/// uncommitted and the page stays open.
		/// </summary>
		private bool CanLeavePageOK() {
			bool flag = true;
			bool success = CheckSetting();
			if (!success) {
				flag = false;
			}
			if (flag) {
				OperationFormIF.Commit(JobID, RoutineType, ActionID, m_dataSet);
			}
			return flag;
		}
		/// <summary>
		/// Runs three checks in order and stops at the first one that fails. That check's message
		/// set is shown and then used to move focus to the item it refers to.
		/// </summary>
		private bool CheckSetting() {
			bool flag = true;
			DataSet msgSet;
			if (!OperationFormIF.CheckOperation(JobID, RoutineType, ActionID, out msgSet)) {
				MessageHelper.ShowError(this, msgSet, 0, Messages.DefaultToolErrorMsg_0079);
				flag = false;
            } else if (!OperationFormIF.CheckValidTriggerBuffering(JobID, out msgSet)) {
                MessageHelper.ShowError(this, msgSet, Messages.DefaultToolErrorMsg_0039);
                flag = false;
            } else if (!OperationFormIF.CheckTriggerAccessTypeCode(JobID, out msgSet)) {
                MessageHelper.ShowError(this, msgSet, 0, Messages.DefaultToolErrorMsg_0077);
                flag = false;
            }
			if (!flag) {
				SetFocus(msgSet);
			}
			return flag;
		}
		/// <summary>
		/// Asks for confirmation only when IsEditing is true, with Cancel as the default button.
		/// Choosing Cancel keeps the page open without calling OperationFormIF.Cancel.
		/// </summary>
		private bool CanLeavePageCancel() {
			bool flag = true;
			bool editing = IsEditing();
			if (editing) {
				string msg = Messages.ActionOperationControl_ConfirmCancel;
				DialogResult result = MessageHelper.ShowConfirm(this, msg, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
				if (DialogResult.OK != result) {
					flag = false;
				}
			}
			if (flag) {
				OperationFormIF.Cancel();
			}
			return flag;
		}

		/// <summary>
		/// Publishes the result recorded by the button only once leaving has been allowed.
		/// </summary>
		public override void LeavePage(PageData pageData) {
			PageResult = m_workPageResult;
		}

		/// <summary>
		/// The non-short-circuit | calls IsUpdatedTransactionData even when m_editing is already
		/// true.
		/// </summary>
		public override bool IsEditing() {
			return m_editing | OperationFormIF.IsUpdatedTransactionData();
		}

		/// <summary>
		/// The button does not leave the page itself: it records OK and raises the page-closed
		/// event, and the host then calls CanLeavePage.
		/// </summary>
		private void ClickButtonOK(object sender, EventArgs e) {
			m_workPageResult = PageResult.OK;
			OnPageClosed(EventArgs.Empty);
		}

		private void ClickButtonCancel(object sender, EventArgs e) {
			m_workPageResult = PageResult.Cancel;
			OnPageClosed(EventArgs.Empty);
		}
		#region 行削除

		/// <summary>
		/// The Delete button and the Delete context-menu item share the same path.
		/// </summary>
		private void ClickButtonDelete(object sender, EventArgs e) {
			DeleteRowOperation();
		}

		/// <summary>
		/// Runs three steps: a selection is required, at least one selected row must be registered,
		/// and then the user is asked to confirm.
		/// </summary>
		private void DeleteRowOperation() {
			bool canDelete = CanDeleteRowOperation();
			if (canDelete) {
				List<DataRow> deletingRows;
				bool valid = PrepareDeleteRowOperation(out deletingRows);
				if (valid) {
					DoDeleteRowOperation(deletingRows);
				}
			}
		}

		/// <summary>
		/// Fails when the grid has no rows or no cell is selected. Enabled states of the buttons
		/// and menu item use this too.
		/// </summary>
		private bool CanDeleteRowOperation() {
			bool flag = true;
			if ((m_gridOperation.Rows.Count < 1) || (m_gridOperation.SelectedCells.Count < 1)) {
				flag = false;
			}
			return flag;
		}

		/// <summary>
		/// A SortedSet holds each selected row once, even when several of its cells are selected.
		/// Only rows with OP_ID &gt; 0 are kept, so selecting only empty slots returns false and no
		/// dialog appears.
		/// </summary>
		private bool PrepareDeleteRowOperation(out List<DataRow> deletingRows) {
			deletingRows = new List<DataRow>();
			SortedSet<int> indexes = new SortedSet<int>();
			foreach (DataGridViewCell gridCell in m_gridOperation.SelectedCells) {
				indexes.Add(gridCell.RowIndex);
			}
			foreach (int index in indexes) {
				DataRowView view = m_viewOperation[index];
				DataRow uiRow = view.Row;
				ushort id = (ushort)uiRow["OP_ID"];
				if (id > 0) {
					deletingRows.Add(uiRow);
				}
			}
			return deletingRows.Count > 0;
		}

		/// <summary>
		/// Only sets DLT_FG on the linked business rows, then pushes and reloads. The reload leaves
		/// those slots empty, because DataToViewOperation skips rows with DLT_FG other than 0.
		/// </summary>
		private void DoDeleteRowOperation(List<DataRow> deletingRows) {
			string msg = Messages.ActionOperationControl_ConfirmDelete;
			DialogResult result = MessageHelper.ShowConfirm(this, msg, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
			if (DialogResult.OK == result) {
				foreach (var uiRow in deletingRows) {
					DataRow blRow = (DataRow)uiRow["ROW"];
					blRow["DLT_FG"] = 1m;
				}
				ViewToData();
				DataToView();
				m_editing = true;
			}
		}
		#endregion

		/// <summary>
		/// Swaps every column except index 0 (ODR), so each table row keeps its slot number while
		/// the contents move. For example, slot 2 holding A and slot 3 holding B become slot 2
		/// holding B and slot 3 holding A.
		/// </summary>
		private void SwapRowOperation(DataRow row1, DataRow row2) {
			object[] items2 = (object[])row2.ItemArray.Clone();
			object[] items1 = (object[])row1.ItemArray.Clone();
			items2[0] = row1.ItemArray[0];
			items1[0] = row2.ItemArray[0];
			row1.ItemArray = items2;
			row2.ItemArray = items1;
		}

		/// <summary>
		/// Selection events fired while the row moves are ignored, then the button states are
		/// recomputed once for the final selection.
		/// </summary>
		private void ClickButtonUp(object sender, EventArgs e) {
			m_ignoreSelectionChanged = true;
			m_gridAssistOperation.UpRow();
			m_ignoreSelectionChanged = false;
			SetUpDownDataOperation();
			m_buttonDeleteOperation.Enabled = CanDeleteRowOperation();
			m_buttonUpOperation.Enabled = m_gridAssistOperation.CanUpRow();
			m_buttonDownOperation.Enabled = m_gridAssistOperation.CanDownRow();
		}

		private void ClickButtonDown(object sender, EventArgs e) {
			m_ignoreSelectionChanged = true;
			m_gridAssistOperation.DownRow();
			m_ignoreSelectionChanged = false;
			SetUpDownDataOperation();
			m_buttonDeleteOperation.Enabled = CanDeleteRowOperation();
			m_buttonUpOperation.Enabled = m_gridAssistOperation.CanUpRow();
			m_buttonDownOperation.Enabled = m_gridAssistOperation.CanDownRow();
		}

		/// <summary>
		/// Copies each linked slot's ODR into its business row so the new order is stored, then
		/// pushes the change and marks the page edited.
		/// </summary>
		private void SetUpDownDataOperation() {
			foreach (DataRow opRow in m_tableOperation.Rows) {
				if (DBNull.Value != opRow["ROW"]) {
					DataRow blRow = (DataRow)opRow["ROW"];
					blRow["ODR"] = opRow["ODR"];
				}
			}
			ViewToData();
			m_editing = true;
		}

		/// <summary>
		/// Virtual-mode callback. It maps the grid row to the view row and reads the table column
		/// named by the grid column's DataPropertyName.
		/// </summary>
		private void CellValueNeededGridOperation(object sender, DataGridViewCellValueEventArgs e) {
            DataRowView view = m_viewOperation[e.RowIndex];
            DataRow uiRow = view.Row;
            e.Value = uiRow[m_gridOperation.Columns[e.ColumnIndex].DataPropertyName];
		}

		private void CellValuePushedGridOperation(object sender, DataGridViewCellValueEventArgs e) { }

		/// <summary>
		/// Uses the hidden order column (Cells[0]) as the row header, right-aligned to width 4, so
		/// 7 shows as "   7".
		/// </summary>
		private void SetRowHeaderOperation() {
            for (int index = 0; index < m_gridOperation.Rows.Count; index++) {
                m_gridOperation.Rows[index].HeaderCell.Value = string.Format("{0,4}", m_gridOperation.Rows[index].Cells[0].Value);
            }
        }

        /// <summary>
        /// Skipped while Up or Down is moving a row, since those handlers refresh the same states
        /// after the move.
        /// </summary>
        private void SelectionChangedGridOperation(object sender, EventArgs e) {
			if (!m_ignoreSelectionChanged) {
				m_buttonDeleteOperation.Enabled = CanDeleteRowOperation();
				m_buttonUpOperation.Enabled = m_gridAssistOperation.CanUpRow();
				m_buttonDownOperation.Enabled = m_gridAssistOperation.CanDownRow();
				SetNote();
			}
		}

		/// <summary>
		/// Reads the operation-type cell of the current row. A value that is not a ushort, such as
		/// DBNull, or having no current cell, leaves 0, which shows the not-set note.
		/// </summary>
		private void SetNote() {
			ushort operationType = 0;

			if (null != m_gridOperation.CurrentCell) {
				int rowIndex = m_gridOperation.CurrentCell.RowIndex;
				var cell = m_gridOperation[m_columnOperationOperationType.Index, rowIndex];
				if (cell.Value is ushort) {
					operationType = (ushort)cell.Value;
				}
			}

			m_labelNote.Text = MakeNoteText(operationType);
		}

		/// <summary>
		/// Maps an operation-type code to its explanation text from resources. Any code not listed,
		/// including 0, gets the not-set text.
		/// </summary>
		private string MakeNoteText(ushort operationType) {
			string note = string.Empty;
			if (501 == operationType) {
				note = Resources.ActionOperationControl_Note_Assign;
			} else if (1 == operationType) {
				note = Resources.ActionOperationControl_Note_Plus;
			} else if (2 == operationType) {
				note = Resources.ActionOperationControl_Note_Minus;
			} else if (3 == operationType) {
				note = Resources.ActionOperationControl_Note_Mul;
			} else if (4 == operationType) {
				note = Resources.ActionOperationControl_Note_Div;
			} else if (5 == operationType) {
				note = Resources.ActionOperationControl_Note_Mod;
			} else if (101 == operationType) {
				note = Resources.ActionOperationControl_Note_Concat;
			} else if (102 == operationType) {
				note = Resources.ActionOperationControl_Note_Length;
			} else if (103 == operationType) {
				note = Resources.ActionOperationControl_Note_Right;
			} else if (104 == operationType) {
				note = Resources.ActionOperationControl_Note_Left;
			} else if (105 == operationType) {
				note = Resources.ActionOperationControl_Note_Upper;
			} else if (106 == operationType) {
				note = Resources.ActionOperationControl_Note_Lower;
			} else if (107 == operationType) {
				note = Resources.ActionOperationControl_Note_RTrim;
			} else if (108 == operationType) {
				note = Resources.ActionOperationControl_Note_LTrim;
			} else if (201 == operationType) {
				note = Resources.ActionOperationControl_Note_And;
			} else if (202 == operationType) {
				note = Resources.ActionOperationControl_Note_Or;
			} else if (203 == operationType) {
				note = Resources.ActionOperationControl_Note_Xor;
			} else if (204 == operationType) {
				note = Resources.ActionOperationControl_Note_RShift;
			} else if (205 == operationType) {
				note = Resources.ActionOperationControl_Note_LShift;
			} else if (301 == operationType) {
				note = Resources.ActionOperationControl_Note_DateAdd;
			} else if (302 == operationType) {
				note = Resources.ActionOperationControl_Note_DateElem;
			} else if (303 == operationType) {
				note = Resources.ActionOperationControl_Note_DateDiff;
			} else if (401 == operationType) {
				note = Resources.ActionOperationControl_Note_Str2Int;
			} else if (402 == operationType) {
				note = Resources.ActionOperationControl_Note_Str2Real;
			} else if (403 == operationType) {
				note = Resources.ActionOperationControl_Note_Int2Str;
			} else if (404 == operationType) {
				note = Resources.ActionOperationControl_Note_Real2Str;
			} else if (405 == operationType) {
				note = Resources.ActionOperationControl_Note_Date2Str;
			} else if (406 == operationType) {
				note = Resources.ActionOperationControl_Note_Str2Date;
			} else {
				note = Resources.ActionOperationControl_Note_NotSet;
			}

			return note;
		}

		/// <summary>
		/// Before a Src2 cell opens its editor, sets which kinds of data the cell offers from the
		/// row's operation type, so the picker only lists kinds that CheckItemGridOperation will
		/// accept.
		/// </summary>
		private void CellBeginEditGridOperation(object sender, DataGridViewCellCancelEventArgs e) {
			if (m_columnOperationSrc2Data.Index == e.ColumnIndex) {
				DataRowView view = m_viewOperation[e.RowIndex];
				DataRow uiRow = view.Row;
				ushort operationType = (ushort)uiRow["OP_TYP_CD"];
				DataSelectionCell cell = (DataSelectionCell)m_gridOperation[e.ColumnIndex, e.RowIndex];
				cell.ShowDeviceTag = GetSrc2ShowDeviceTag(operationType);
				cell.ShowVariableLocal = GetSrc2ShowVariableLocal(operationType);
				cell.ShowVariableGlobal = GetSrc2ShowVariableGlobal(operationType);
				cell.ShowVariableSystem = GetSrc2ShowVariableSystem(operationType);
				cell.ShowConstMacro = GetSrc2ShowConstMacro(operationType);
				cell.ShowDateTimeElem = GetSrc2ShowDateTimeElem(operationType);
				cell.ShowPrecision = GetSrc2ShowPrecision(operationType);
			}
		}

		/// <summary>
		/// Together these seven flags form one table. For code 302 only the date-time element kind
		/// is allowed; for 404 only precision; for 405 and 406 only constants and macros. Every
		/// other code allows device tag, local, global and system variables and constants or
		/// macros, but not date-time element or precision.
		/// </summary>
		private bool GetSrc2ShowDeviceTag(ushort operationType) {
			bool flag = true;

			if (302 == operationType) {
				flag = false;
			} else if (404 == operationType) {
				flag = false;
			} else if ((405 == operationType) || (406 == operationType)) {
				flag = false;
			} else {
				flag = true;
			}

			return flag;
		}

		/// <summary>
		/// Same result as GetSrc2ShowDeviceTag for every code.
		/// </summary>
		private bool GetSrc2ShowVariableLocal(ushort operationType) {
			bool flag = true;

			if (302 == operationType) {
				flag = false;
			} else if (404 == operationType) {
				flag = false;
			} else if ((405 == operationType) || (406 == operationType)) {
				flag = false;
			} else {
				flag = true;
			}

			return flag;
		}

		/// <summary>
		/// Same result as GetSrc2ShowDeviceTag for every code.
		/// </summary>
		private bool GetSrc2ShowVariableGlobal(ushort operationType) {
			bool flag = true;

			if (302 == operationType) {
				flag = false;
			} else if (404 == operationType) {
				flag = false;
			} else if ((405 == operationType) || (406 == operationType)) {
				flag = false;
			} else {
				flag = true;
			}

			return flag;
		}

		/// <summary>
		/// Same result as GetSrc2ShowDeviceTag for every code.
		/// </summary>
		private bool GetSrc2ShowVariableSystem(ushort operationType) {
			bool flag = true;

			if (302 == operationType) {
				flag = false;
			} else if (404 == operationType) {
				flag = false;
			} else if ((405 == operationType) || (406 == operationType)) {
				flag = false;
			} else {
				flag = true;
			}

			return flag;
		}

		/// <summary>
		/// False only for codes 302 and 404.
		/// </summary>
		private bool GetSrc2ShowConstMacro(ushort operationType) {
			bool flag = true;

			if (302 == operationType) {
				flag = false;
			} else if (404 == operationType) {
				flag = false;
			} else if ((405 == operationType) || (406 == operationType)) {
				flag = true;
			} else {
				flag = true;
			}

			return flag;
		}

		/// <summary>
		/// True only for code 302.
		/// </summary>
		private bool GetSrc2ShowDateTimeElem(ushort operationType) {
			bool flag = true;

			if (302 == operationType) {
				flag = true;
			} else if (404 == operationType) {
				flag = false;
			} else if ((405 == operationType) || (406 == operationType)) {
				flag = false;
			} else {
				flag = false;
			}

			return flag;
		}

		/// <summary>
		/// True only for code 404.
		/// </summary>
		private bool GetSrc2ShowPrecision(ushort operationType) {
			bool flag = true;

			if (302 == operationType) {
				flag = false;
			} else if (404 == operationType) {
				flag = true;
			} else if ((405 == operationType) || (406 == operationType)) {
				flag = false;
			} else {
				flag = false;
			}

			return flag;
		}
		#region 入力チェックと編集

		/// <summary>
		/// Writes the value when a changed cell is left. A false result cancels validation, which
		/// keeps the user in the cell.
		/// </summary>
		private void CellValidatingGridOperation(object sender, DataGridViewCellValidatingEventArgs e) {
			if (m_gridOperation.IsCurrentCellDirty) {
				DataRowView view = m_viewOperation[e.RowIndex];
				DataRow uiRow = view.Row;
				bool flag = SetCellOperation(e.ColumnIndex, uiRow , e.FormattedValue, new CellEditOption(true, false, false,false));
				if (!flag) {
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Columns that cannot be edited report success without writing. An unlinked slot gets a
		/// new business row through AddCellOperation; a linked one is updated in place, and a
		/// rejected update returns false.
		/// </summary>
		private bool SetCellOperation(int columnIndex, DataRow row, object formattedValue, CellEditOption editOption) {
			if (!IsEnabledCellOperation(columnIndex, row)) {
				return true;
			}
			bool flag;
			if (editOption.WithCheck) {
				flag = this.CheckItemGridOperation(formattedValue, columnIndex, row);
				if (!flag) {
					return false;
				}
			}
			bool result = true;

			if (DBNull.Value == row["ROW"]) {
				this.AddCellOperation(columnIndex, row  , formattedValue, editOption);
				m_editing = true;
			} else {
				bool edited = this.EditCellOperation(columnIndex, row , formattedValue, editOption);
				if (!edited) {
					result = false;
				} else {
					m_editing = true;
				}
			}
			return result;
		}

		/// <summary>
		/// Only the assignment-target, operation-type and Src1 columns are always editable, with
		/// Src2 depending on the row's operation type. Order, valid, type and arrow columns return
		/// false.
		/// </summary>
		private bool IsEnabledCellOperation(int columnIndex, DataRow row) {
			bool flag = false;
			if (m_columnOperationSubData.Index == columnIndex) {
				flag = true;
			} else if (m_columnOperationOperationType.Index == columnIndex) {
				flag = true;
			} else if (m_columnOperationSrc1Data.Index == columnIndex) {
				flag = true;
			} else if (m_columnOperationSrc2Data.Index == columnIndex) {
				ushort operationType = (ushort)row["OP_TYP_CD"];
				flag = IsEnabledSrc2Data(operationType);
			}

			return flag;
		}

		/// <summary>
		/// These operation-type codes take no second source. The same list appears in
		/// IsNeedlessSrc2Data and decides the read-only state in SetReadOnly.
		/// </summary>
		private bool IsEnabledSrc2Data(ushort operationType) {
			bool flag = true;

			if ((501 == operationType) || (102 == operationType) || (105 == operationType) || (106 == operationType) || (107 == operationType) || (108 == operationType) || (401 == operationType) || (402 == operationType)
				 || (403 == operationType)) {
				flag = false;
			}

			return flag;
		}

		/// <summary>
		/// The operation-type column passes unchecked. Src2 is checked by category against the
		/// GetSrc2 flags for the row's operation type, and Empty is always accepted. For example,
		/// with code 302 a category-1 value is rejected because GetSrc2ShowDeviceTag returns false.
		/// Categories not listed are rejected.
		/// </summary>
		private bool CheckItemGridOperation(object value, int columnIndex, DataRow row) {
			bool flag = true;
			if (m_columnOperationSubData.Index == columnIndex) {
				flag = DataCommon.CheckData(m_columnOperationSubData, value);
			} else if (m_columnOperationOperationType.Index == columnIndex) {
            } else if (m_columnOperationSrc1Data.Index == columnIndex) {
				flag = DataCommon.CheckData(m_columnOperationSrc1Data, value);
			} else if (m_columnOperationSrc2Data.Index == columnIndex) {
				Data.Data uiCell = (Data.Data)value;
				if (Data.Data.Empty != uiCell) {
					ushort operationType = (ushort)row["OP_TYP_CD"];
					if (1 == uiCell.Category) {
						flag = GetSrc2ShowDeviceTag(operationType);
					} else if (4 == uiCell.Category) {
						flag = GetSrc2ShowVariableLocal(operationType);
					} else if (2 == uiCell.Category) {
						flag = GetSrc2ShowVariableGlobal(operationType);
					} else if (3 == uiCell.Category) {
						flag = GetSrc2ShowVariableSystem(operationType);
					} else if (101 == uiCell.Category) {
						flag = GetSrc2ShowConstMacro(operationType);
					} else if (DataCategory.IsMacro(uiCell.Category)) {
						flag = GetSrc2ShowConstMacro(operationType);
					} else if (301 == uiCell.Category) {
						flag = GetSrc2ShowDateTimeElem(operationType);
					} else if (302 == uiCell.Category) {
						flag = GetSrc2ShowPrecision(operationType);
					} else {
						flag = false;
					}
				}
			}

			return flag;
		}

		/// <summary>
		/// True when the row's operation type takes no second source but Src2 still holds a
		/// non-empty value, meaning the value would have to be dropped.
		/// </summary>
		private bool IsNeedlessSrc2Data(DataRow row) {
			bool flag = false;

			ushort opType = row.Field<ushort>("OP_TYP_CD");
			if ((501 == opType) || (102 == opType) || (105 == opType) || (106 == opType) || (107 == opType) || (108 == opType) || (401 == opType) || (402 == opType)
				 || (403 == opType)) {
				Data.Data src2Data = (Data.Data)row["UI_SRC2_DATA"];
				if (Data.Data.Empty != src2Data) {
					flag = true;
				}
			}

			return flag;
		}

		/// <summary>
		/// Cancel is the default button, so simply dismissing the dialog keeps Src2.
		/// </summary>
		private bool ConfirmClearSrc2Data() {
			bool result = true;
			string msg = Messages.ActionOperationControl_ConfirmDelete_Src2;
			DialogResult answer = MessageHelper.ShowConfirm(this, msg, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
			if (DialogResult.OK != answer) {
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Writes the Empty value into the business row only; the UI cell is updated when
		/// DataToView reloads.
		/// </summary>
		private void ClearSrc2Data(DataRow row) {
			DataRow blRow = (DataRow)row["ROW"];
			Data.Data uiCell = Data.Data.Empty;
			blRow["SRC2_CLS_CD"] = uiCell.Category;
			blRow["SRC2_DT_TG_ID"] = uiCell.Tag;
			blRow["SRC2_DT_ID"] = uiCell.ID;
			blRow["SRC2_CNST"] = uiCell.Value;
			blRow["SRC2_DT_TYP_CD"] = uiCell.ConstDataType;
		}

		/// <summary>
		/// Creates a business row with default values, adds it to "OP", links it to the slot and
		/// copies the slot's ODR into it, then writes only the edited column. Src1 and Src2 also
		/// store the constant text and its data type.
		/// </summary>
		private void AddCellOperation(int columnIndex, DataRow row  , object value, CellEditOption editOption) {
			DataTable dtOperation = m_dataSet.Tables["OP"];
			DataRow blRow = dtOperation.NewRow();
			SetInitialValue(blRow);
			dtOperation.Rows.Add(blRow);
			row["ROW"] = blRow;

			ushort order = (ushort)row["ODR"];
			blRow["ODR"] = order;


			if (m_columnOperationSubData.Index == columnIndex) {
				if (value is Data.Data) {
					Data.Data uiCell = (Data.Data)value;
					row["UI_SUB_DATA"] = uiCell;
					blRow["SUB_CLS_CD"] = uiCell.Category;
					blRow["SUB_DT_TG_ID"] = uiCell.Tag;
					blRow["SUB_DT_ID"] = uiCell.ID;
				}
			} else if (m_columnOperationOperationType.Index == columnIndex) {
				if (value is ushort) {
					ushort opType = (ushort)value;
					row["OP_TYP_CD"] = opType;
					blRow["OP_TYP_CD"] = opType;
					SetSrc2Data(row);
				}
			} else if (m_columnOperationSrc1Data.Index == columnIndex) {
				if (value is Data.Data) {
					Data.Data uiCell = (Data.Data)value;
					row["UI_SRC1_DATA"] = uiCell;
					blRow["SRC1_CLS_CD"] = uiCell.Category;
					blRow["SRC1_DT_TG_ID"] = uiCell.Tag;
					blRow["SRC1_DT_ID"] = uiCell.ID;
					blRow["SRC1_CNST"] = uiCell.Value;
					blRow["SRC1_DT_TYP_CD"] = DataHelper.GetConstDataType(uiCell, 0);
				}
			} else if ((m_columnOperationSrc2Data.Index == columnIndex)) {
                if (value is Data.Data) {
                    Data.Data uiCell = (Data.Data)value;
                    row["UI_SRC2_DATA"] = uiCell;
                    blRow["SRC2_CLS_CD"] = uiCell.Category;
                    blRow["SRC2_DT_TG_ID"] = uiCell.Tag;
                    blRow["SRC2_DT_ID"] = uiCell.ID;
                    blRow["SRC2_CNST"] = uiCell.Value;
                    blRow["SRC2_DT_TYP_CD"] = DataHelper.GetConstDataType(uiCell, 0);
                }
			}
			// Outside paste the change is pushed and reloaded at once; paste and clear defer this
			// to PasteCompleteOperation so that it runs once per batch.
			if (!editOption.IsPaste) {
				ViewToData();
				DataToView();
			}
		}

		/// <summary>
		/// Accepting changes first sets a baseline, so a later RejectChanges undoes only this edit.
		/// Changing the operation type either clears a Src2 the new type cannot use or adjusts it
		/// through SetSrc2Data.
		/// </summary>
		private bool EditCellOperation(int columnIndex, DataRow row , object value, CellEditOption editOption) {
			bool flag = true;
			if (!editOption.IsPaste) {
				m_dataSet.AcceptChanges();
			}
			bool needDeleteSrc2Data = false;
			DataRow blRow = (DataRow)row["ROW"];
			if (m_columnOperationSubData.Index == columnIndex) {
				if (value is Data.Data) {
					Data.Data uiCell = (Data.Data)value;
					row["UI_SUB_DATA"] = uiCell;
					blRow["SUB_CLS_CD"] = uiCell.Category;
					blRow["SUB_DT_TG_ID"] = uiCell.Tag;
					blRow["SUB_DT_ID"] = uiCell.ID;
				}
			} else if (m_columnOperationOperationType.Index == columnIndex) {
				if (value is ushort) {
					ushort opType = (ushort)value;
					row["OP_TYP_CD"] = opType;
					blRow["OP_TYP_CD"] = opType;

					needDeleteSrc2Data = IsNeedlessSrc2Data(row);
					if (needDeleteSrc2Data) {
						ClearSrc2Data(row);
					} else {
						SetSrc2Data(row);
					}
				}
			} else if (m_columnOperationSrc1Data.Index == columnIndex) {
				if (value is Data.Data) {
					Data.Data uiCell = (Data.Data)value;
					row["UI_SRC1_DATA"] = uiCell;
					blRow["SRC1_CLS_CD"] = uiCell.Category;
					blRow["SRC1_DT_TG_ID"] = uiCell.Tag;
					blRow["SRC1_DT_ID"] = uiCell.ID;
					blRow["SRC1_CNST"] = uiCell.Value;
					blRow["SRC1_DT_TYP_CD"] = DataHelper.GetConstDataType(uiCell, 0);
				}
			} else if ((m_columnOperationSrc2Data.Index == columnIndex)) {
                if (value is Data.Data) {
                    Data.Data uiCell = (Data.Data)value;
                    row["UI_SRC2_DATA"] = uiCell;
                    blRow["SRC2_CLS_CD"] = uiCell.Category;
                    blRow["SRC2_DT_TG_ID"] = uiCell.Tag;
                    blRow["SRC2_DT_ID"] = uiCell.ID;
                    blRow["SRC2_CNST"] = uiCell.Value;
                    blRow["SRC2_DT_TYP_CD"] = DataHelper.GetConstDataType(uiCell, 0);
                }
			}
			// After the push, a failed row check or a declined Src2 clear rolls back to the
			// baseline and pushes again to restore the stored state. The reload runs in every
			// case, and a false result makes CellValidating keep the cell open.
			if (!editOption.IsPaste) {
				ViewToData();
				bool valid = CheckRow(blRow);
				if (!valid) {
					m_dataSet.RejectChanges();
					ViewToData();
					flag = false;
				} else if (needDeleteSrc2Data) {
					bool confirm = ConfirmClearSrc2Data();
					if (!confirm) {
						m_dataSet.RejectChanges();
						ViewToData();
						flag = false;
					}
				}
				DataToView();
			}
			return flag;
		}

		/// <summary>
		/// Code 404 needs a Src2 of category 302: any other value is replaced by
		/// DataHelper.MakeOperation(302, 1). For any other code, a leftover category-302 value is
		/// cleared. For example, switching a row from 404 to 1 empties its Src2. Only the business
		/// row is written here.
		/// </summary>
		private void SetSrc2Data(DataRow row) {
			ushort opType = row.Field<ushort>("OP_TYP_CD");
			Data.Data uiCell = row.Field<Data.Data>("UI_SRC2_DATA");
			if (404 == opType) {
				if (302 != uiCell.Category) {
					Data.Data opCell = DataHelper.MakeOperation(302, 1);
					DataRow blRow = (DataRow)row["ROW"];
					blRow["SRC2_CLS_CD"] = opCell.Category;
					blRow["SRC2_DT_TG_ID"] = opCell.Tag;
					blRow["SRC2_DT_ID"] = opCell.ID;
					blRow["SRC2_CNST"] = opCell.Value;
					blRow["SRC2_DT_TYP_CD"] = DataHelper.GetConstDataType(opCell, 0);
				}
			} else if (302 == uiCell.Category) {
				ClearSrc2Data(row);
			}

		}

		private bool CheckRow(DataRow blRow) {
			bool flag = true;
			return flag;
		}

		/// <summary>
		/// Locks the Src2 cell for operation types that take no second source, and repaints the
		/// cell only when its read-only state actually changes.
		/// </summary>
		private void SetReadOnly(int rowIndex) {
			DataRowView view = m_viewOperation[rowIndex];
			DataRow uiRow = view.Row;
			ushort operationType = (ushort)uiRow["OP_TYP_CD"];
			DataGridViewCell cell = m_gridOperation[m_columnOperationSrc2Data.Index, rowIndex];
			bool readOnly = false;
			if (!IsEnabledSrc2Data(operationType)) {
				readOnly = true;
			}
			if (cell.ReadOnly != readOnly) {
				cell.ReadOnly = readOnly;
				m_gridOperation.InvalidateCell(m_columnOperationSrc2Data.Index, rowIndex);
			}
		}

		private void SetReadOnly() {
			for (int rowIndex = 0; rowIndex < m_gridOperation.Rows.Count; rowIndex++) {
				SetReadOnly(rowIndex);
			}
		}

		/// <summary>
		/// Default values for a new business row: empty data, operation type 0, not deleted, the
		/// current job, routine and action ids, and OP_ID 0.
		/// </summary>
		private void SetInitialValue(DataRow blRow) {
			blRow["SUB_CLS_CD"] = Data.Data.Empty.Category;
			blRow["SUB_DT_TG_ID"] = Data.Data.Empty.Tag;
			blRow["SUB_DT_ID"] = Data.Data.Empty.ID;
			blRow["OP_TYP_CD"] = (ushort)0;
			blRow["SRC1_CLS_CD"] = Data.Data.Empty.Category;
			blRow["SRC1_DT_TG_ID"] = Data.Data.Empty.Tag;
			blRow["SRC1_DT_ID"] = Data.Data.Empty.ID;
			blRow["SRC1_DT_TYP_CD"] = Data.Data.Empty.ConstDataType;
			blRow["SRC1_CNST"] = Data.Data.Empty.Value;
			blRow["SRC2_CLS_CD"] = Data.Data.Empty.Category;
			blRow["SRC2_DT_TG_ID"] = Data.Data.Empty.Tag;
			blRow["SRC2_DT_ID"] = Data.Data.Empty.ID;
			blRow["SRC2_DT_TYP_CD"] = Data.Data.Empty.ConstDataType;
			blRow["SRC2_CNST"] = Data.Data.Empty.Value;
			blRow["ODR"] = 0;
			blRow["DLT_FG"] = 0;
			blRow["JB_ID"] = JobID;
			blRow["RTN_TYP_CD"] = RoutineType;
			blRow["ACT_ID"] = ActionID;
			blRow["OP_ID"] = (ushort)0;
		}
		#endregion

		#region キー操作

		/// <summary>
		/// Delete clears the selected cells. Ctrl+V is matched with a mask, so it also fires when
		/// other modifier keys are held.
		/// </summary>
		private void KeyDownGrid(object sender, KeyEventArgs e) {
			if (Keys.Delete == e.KeyCode) {
				ClearOperation();
			} else if ((Keys.Control == (e.Modifiers & Keys.Control)) && (Keys.V == e.KeyCode)) {
				PasteOperation();
			}
		}

		#endregion

		#region コンテキストメニュー操作

		/// <summary>
		/// No menu on header cells (row index below 0) or while a cell is being edited.
		/// </summary>
		private void CellContextMenuStripNeededGridOperation(object sender, DataGridViewCellContextMenuStripNeededEventArgs e) {
			if (0 <= e.RowIndex) {
				if (!m_gridOperation.IsCurrentCellInEditMode) {
					e.ContextMenuStrip = m_menuOperation;
				}
			}
		}

		private void OpeningMenuOperation(object sender, CancelEventArgs e) { }

		/// <summary>
		/// Edit and Copy are passed straight to the grid assist. Paste and Clear go through this
		/// control first so the dataset gets its rollback point.
		/// </summary>
		private void ClickMenuEditOperation(object sender, EventArgs e) {
			m_gridAssistOperation.Edit();
		}

		private void ClickMenuCopyOperation(object sender, EventArgs e) {
			m_gridAssistOperation.Copy();
		}

		private void ClickMenuPasteOperation(object sender, EventArgs e) {
			PasteOperation();
		}

		/// <summary>
		/// A fresh helper is used for parsing, and accepting changes sets the point that a failed
		/// paste rolls back to in PasteCompleteOperation.
		/// </summary>
		private void PasteOperation() {
			if (m_dataHelper != null) {
				m_dataHelper.Dispose();
				m_dataHelper = null;
			}
			m_dataHelper = new DataHelper();

			m_dataSet.AcceptChanges();
			m_gridAssistOperation.Paste();
		}

		/// <summary>
		/// Per-cell paste callback. Text is parsed into a Data value or an operation-type code and
		/// then written with the paste option, which defers syncing. Errors are shown only for the
		/// last cell (e.IsLast), so a failing batch raises one dialog instead of one per cell.
		/// </summary>
		private void PasteCellOperation(PasteCellEventArgs e) {
			if (!IsEnabledCellOperation(e.ColumnIndex, e.Row)) {
				e.Result = true;
				return;
			}
			bool result = true;
			object effectiveValue = e.Value;
			if ((m_columnOperationSubData.Index == e.ColumnIndex)
				|| (m_columnOperationSrc1Data.Index == e.ColumnIndex)
				|| (m_columnOperationSrc2Data.Index == e.ColumnIndex)) {
				Data.Data uiCell;
				DataSet errorDataSet;
				bool ok = m_dataHelper.TryParse(e.Value, out uiCell, out errorDataSet);
				if (!ok) {
					if (e.IsLast) {
						MessageHelper.ShowError(this, errorDataSet, string.Empty);
					}
					result = false;
				} else {
					effectiveValue = uiCell;
				}
			} else if (m_columnOperationOperationType.Index == e.ColumnIndex) {
				ushort operationType;
				bool ok = OperationType.TryParse(e.Value, out operationType);
				if (!ok) {
					if (e.IsLast) {
						string messageText = MessageHelper.MakeErrorNote(
							m_gridOperation.Columns[e.ColumnIndex].HeaderText,
							e.Value
						);
						using (DataSet errorDataSet = MessageHelper.MakeErrorSet(
							21764UL,
							0UL,
							0,
							string.Empty,
							messageText)) {
							MessageHelper.ShowError(this, errorDataSet, string.Empty);
						}
					}
					result = false;
				} else {
					effectiveValue = operationType;
				}
			}
			if (result) {
				result = SetCellOperation(e.ColumnIndex, e.Row , effectiveValue, new CellEditOption(true, true, false,false));
				if ((!result) && (e.IsLast)) {
					string messageText = MessageHelper.MakeErrorNote(
						m_gridOperation.Columns[e.ColumnIndex].HeaderText,
						e.Value
					);
					using (DataSet errorDataSet = MessageHelper.MakeErrorSet(
						21764UL,
						0UL,
						0,
						string.Empty,
						messageText)) {
						MessageHelper.ShowError(this, errorDataSet, string.Empty);
					}
				}
			}
			e.Result = result;
		}

		/// <summary>
		/// Also runs when a clear completes. On a first attempt, it notes linked rows that still
		/// have OP_ID 0, pushes, then reads the OP_ID each of them holds after the push. If the
		/// batch failed, it rejects all changes and sends delete rows (DLT_FG 1) for those ids, so
		/// rows added by the failed paste are removed. On a retry it pushes and treats the batch as
		/// successful.
		/// </summary>
		private void PasteCompleteOperation(PasteCompleteEventArgs e) {
			if (!e.IsRetry) {
				List<DataRow> registeredList = new List<DataRow>();
				foreach (DataRow uiRow in e.TargetRowList) {
					if ((DBNull.Value != uiRow["ROW"])) {
						ushort id = uiRow.Field<ushort>("OP_ID");
						if (0 >= id) {
							registeredList.Add(uiRow);
						}
					}
				}
				ViewToData();
				List<ushort> idList = new List<ushort>();
				foreach (DataRow uiRow in registeredList) {
					if (DBNull.Value != uiRow["ROW"]) {
						DataRow blRow = uiRow.Field<DataRow>("ROW");
						ushort id = blRow.Field<ushort>("OP_ID");
						idList.Add(id);
					}
				}
				if (!e.Result) {
					m_dataSet.RejectChanges();
					DataTable dtInput = m_dataSet.Tables["OP"];
					foreach (ushort id in idList) {
						DataRow dr = dtInput.NewRow();
						dr.SetField("JB_ID", JobID);
						dr.SetField("RTN_TYP_CD", RoutineType);
						dr.SetField("ACT_ID", ActionID);
						dr.SetField("OP_ID", id);
						dr.SetField("DLT_FG", (ushort)1);
						dtInput.Rows.Add(dr);
					}
					ViewToData();
					DataToView();
				}
			} else {
				ViewToData();
				e.Result = true;
			}
			// On success, reloads the grid and moves the current cell to the last cell written,
			// mapping that row back to its grid index.
			if (e.Result) {
				DataToView();
				SetReadOnly();
				SetRowHeaderOperation();
				m_gridOperation.Invalidate();

				if (null != e.LastRow) {
					int columnIndex = e.LastColumnIndex;
					int rowIndex = m_gridAssistOperation.GetRowIndex(e.LastRow);
					m_gridOperation.CurrentCell = m_gridOperation[columnIndex, rowIndex];
				}
			}
		}

		private void ClickMenuClearOperation(object sender, EventArgs e) {
			ClearOperation();
		}

		/// <summary>
		/// Accepting changes first gives the same rollback point that PasteOperation sets before a
		/// paste.
		/// </summary>
		private void ClearOperation() {
			m_dataSet.AcceptChanges();
			m_gridAssistOperation.ClearEx();
		}

		/// <summary>
		/// Empty slots need no clearing. Each editable column is set to its empty value (Empty, or
		/// 0 for the operation type) with checks off. Every cell except the last passes
		/// forPasteComplete = true.
		/// </summary>
		private void ClearCellOperation(ClearCellEventArgs e) {
			if (e.Row.IsNull("ROW")) {
				e.Result = true;
				return;
			}
			bool result = true;
			bool forPasteComplete = true;
			if (e.IsLast) {
				forPasteComplete = false;
			}
			if (m_columnOperationSubData.Index == e.ColumnIndex) {
				result = SetCellOperation(e.ColumnIndex, e.Row , Data.Data.Empty, new CellEditOption(false, forPasteComplete, false,false));
			} else if (m_columnOperationOperationType.Index == e.ColumnIndex) {
				result = SetCellOperation(e.ColumnIndex, e.Row , (ushort)0, new CellEditOption(false, forPasteComplete, false,false));
			} else if (m_columnOperationSrc1Data.Index == e.ColumnIndex) {
				result = SetCellOperation(e.ColumnIndex, e.Row , Data.Data.Empty, new CellEditOption(false, forPasteComplete, false, false));
			} else if (m_columnOperationSrc2Data.Index == e.ColumnIndex) {
				result = SetCellOperation(e.ColumnIndex, e.Row , Data.Data.Empty, new CellEditOption(false, forPasteComplete, false, false));
			}
			e.Result = result;
		}

		private void ClickMenuDeleteOperation(object sender, EventArgs e) {
			DeleteRowOperation();
		}
		#endregion
	}
}
