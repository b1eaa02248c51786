/*
 * Supplies the local-variable specifics to the variables grid that VariableGlobalControl builds.
 * It gives the base its column and table names, the in-use error code, the message and resource
 * texts, and the four BL checks, each routed to the local-variable call of VariablesFormIF. It
 * also adds one read-only column of job names to both the grid and its table, and fills that
 * column from the BL row.
 */
using System;
using System.Data;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using VariablesFormIF = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface.VariablesFormIF;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Variable
{
	/// <summary>
	/// 局所変数の一覧。大域変数の一覧と同じ画面で、表・列の名前と呼び出すBLが局所変数のものになり、
	/// 変数を使うジョブの名前の列（読み取り専用）が加わる。
	/// </summary>
	public class VariableLocalControl : VariableGlobalControl
	{
		protected override string NameColumn { get { return "LCL_VAR_NM"; } }

		protected override string IdColumn { get { return "LCL_VAR_ID"; } }

		protected override string ListTable { get { return "LOCAL_VARIABLES_LIST"; } }

		protected override UInt16 InUseErrorCode { get { return 1552; } }

		protected override string GridTopLeftText { get { return Resources.VariableLocalControl_m_grid_TopLeft; } }

		protected override string CannotDeleteMessage { get { return Messages.VariableLocalControl_CannotDelete; } }

		protected override string ConfirmDeleteMessage { get { return Messages.VariableLocalControl_ConfirmDelete; } }

		protected override string ConfirmChangeInUseMessage { get { return Messages.VariableLocalControl_ConfirmChange_InUse; } }

		protected override string DefaultVariableNameFormat { get { return Resources.VariableLocalControl_DefaultVariableName; } }

		/// <summary>
		/// Each check returns the BL call's result unchanged and hands its error DataSet back
		/// through es, so the base sees the same contract as for global variables.
		/// </summary>
		protected override bool CheckVariable(out DataSet es) { return VariablesFormIF.CheckLocalVariable(out es); }

		protected override bool CheckNameDuplicate(out DataSet es) { return VariablesFormIF.CheckLocalVariablesNameDuplicate(out es); }

		protected override bool CheckUpdate(UInt16[] ids, out DataSet es) { return VariablesFormIF.CheckLocalVariablesUpdate(ids, out es); }

		protected override bool CheckDelete(UInt16[] ids, out DataSet es) { return VariablesFormIF.CheckLocalVariablesDelete(ids, out es); }

		/// <summary>
		/// 変数を使うジョブの名前の列を加える
		/// </summary>
		protected override void AddColumns(DataGridView grid, DataTable table)
		{
			DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
			column.Name = "m_columnUseJobName";
			// DataPropertyName must equal the table column added below, or binding leaves the cell
			// empty.
			column.DataPropertyName = "USE_JOB_NAME";
			column.ReadOnly = true;
			// Programmatic sorting means a header click does not sort by itself; the grid only
			// raises its sort events for code to handle.
			column.SortMode = DataGridViewColumnSortMode.Programmatic;
			column.Width = 200;
			grid.Columns.Add(column);
			// The column also goes into the table so that SetAddedColumns can write
			// viewRow["USE_JOB_NAME"]; without it that indexer throws ArgumentException.
			table.Columns.Add("USE_JOB_NAME", typeof(string));
		}

		/// <summary>
		/// 変数を使うジョブの名前を設定する
		/// </summary>
		protected override void SetAddedColumns(DataRow viewRow, DataRow blRow)
		{
			// With no BL row the cell gets an empty string rather than DBNull, so it shows blank
			// text.
			viewRow["USE_JOB_NAME"] = (blRow == null) ? string.Empty : blRow["USE_JOB_NAME"];
		}
	}
}
