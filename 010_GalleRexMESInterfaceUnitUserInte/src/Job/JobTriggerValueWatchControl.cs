/*
 * Edits one value-compare trigger condition: a watched data item, a comparison condition and a
 * compared data item, each data item shown with its derived data type. EnterPage clears the local
 * table, adds a single row, and DataToView loads the TRG_MNTR table through
 * ConditionSetFormIF.GetData (keyed by JobID and ID) and copies its row into that local row.
 * FlushData and CanLeavePage run ViewToData, which writes row 0 back into the same dataset and
 * sends it with SetData, so a DataToView must come first. The grid runs in virtual mode:
 * CellValueNeeded and CellValuePushed read and write the local row by each column's
 * DataPropertyName. Cell validation, paste and clear all go through SetCellTarget, which updates
 * the row, recomputes display types and sets the editing flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.CommonLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using BLInterface = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
	public partial class JobTriggerValueWatchControl : PageControl
	{
		#region > Field

		/// <summary>
		/// Holds the dataset from ConditionSetFormIF.GetData, trimmed by LoadDataSet to the
		/// TRG_MNTR table; ViewToData writes into its rows and passes it to SetData, so it is
		/// expected to be loaded before any save.
		/// </summary>
		private DataSet m_dataSet;
		/// <summary>
		/// Local table behind the grid; its column names must match the grid columns'
		/// DataPropertyName values, and every method here reads and writes row 0 only.
		/// </summary>
		private DataTable m_tableTarget;
		/// <summary>
		/// Grid row indexes are mapped to table rows through this view in the virtual-mode handlers
		/// and in the grid assist.
		/// </summary>
		private DataView m_viewTarget;
		/// <summary>
		/// Carries out edit, copy, paste, clear and row delete on the grid, calling back
		/// PasteCellTarget, ClearCellTarget and ClearRowTarget for each cell or row it changes.
		/// </summary>
		private CustomDataGridViewAssist m_gridAssistTarget;
		/// <summary>
		/// Recreated before each load, validation and paste, and disposed on replacement and in
		/// Dispose; it builds Data objects, parses pasted text and derives display data types.
		/// </summary>
		private DataHelper m_dataHelper;

		/// <summary>
		/// Set to true by every SetCellTarget call that gets past the check, reset to false only in
		/// EnterPage, and returned by IsEditing; LoadData leaves it unchanged.
		/// </summary>
		private bool m_editing;

		#endregion

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public JobTriggerValueWatchControl()
        {
			// Must come first, because Initialize configures the columns and grid that
			// InitializeComponent creates.
			InitializeComponent();
			Initialize();
		}

		/// <summary>
		/// 画面を初期化します。
		/// </summary>
		private void Initialize()
		{
			// 定数を初期化
			m_gridTarget.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
			m_gridTarget.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

			// DataGridViewの列を初期化
			m_columnJobTriggerValueWatchCompareWatchData.DataPropertyName = "UI_TARGET_DATA";
			// CellValueNeeded and CellValuePushed look up the table column by DataPropertyName, so
			// these names must match the table columns added below; only the comparison condition
			// uses the BLColumn name, the others are names used only inside this control.
			m_columnJobTriggerValueWatchCompareWatchDataType.DataPropertyName = "UI_TARGET_DATA_TYPE";
			m_columnJobTriggerValueWatchCompareCompareCondition.DataPropertyName = BLColumn.Job.ColumnCompairingType;
			m_columnJobTriggerValueWatchCompareCompareData.DataPropertyName = "UI_COMPAIRING_DATA";
			m_columnJobTriggerValueWatchCompareCompareDataType.DataPropertyName = "UI_COMPAIRING_DATA_TYPE";

			// テーブルを初期化
			m_tableTarget = new DataTable();
			// Data cells hold Data objects and the type and condition cells hold ushort codes;
			// EraseDataValueCompareList and DataToView assign whole ItemArrays in this column
			// order, so the order must not change.
			m_tableTarget.Columns.Add("UI_TARGET_DATA", typeof(Data.Data));
			m_tableTarget.Columns.Add("UI_TARGET_DATA_TYPE", typeof(ushort));
			m_tableTarget.Columns.Add(BLColumn.Job.ColumnCompairingType, typeof(ushort));
			m_tableTarget.Columns.Add("UI_COMPAIRING_DATA", typeof(Data.Data));
			m_tableTarget.Columns.Add("UI_COMPAIRING_DATA_TYPE", typeof(ushort));
			m_viewTarget = new DataView(m_tableTarget);

			// 共通処理用オブジェクトを初期化
			m_gridAssistTarget = new CustomDataGridViewAssist(m_gridTarget, m_viewTarget);
			// The assist calls these back per pasted cell, per cleared cell and per cleared row,
			// and reads the outcome from their Result or return value.
			m_gridAssistTarget.PasteCell = new CustomDataGridViewAssist.PasteCellHandler(PasteCellTarget);
			m_gridAssistTarget.ClearCell = new CustomDataGridViewAssist.ClearCellHandler(ClearCellTarget);
			m_gridAssistTarget.ClearRow = new CustomDataGridViewAssist.ClearRowHandler(ClearRowTarget);

			// Gives the grid its one row before any page data is loaded; in virtual mode the grid
			// is not bound to the table, so RowCount must be set by hand to match.
			m_tableTarget.Rows.Add();
			m_gridTarget.RowCount = m_tableTarget.Rows.Count;

			// コンボボックスを作成
			JobCommon.SetComboCompareCondition(m_columnJobTriggerValueWatchCompareCompareCondition);
			// Both type columns get the same items; the designer makes them read-only with no
			// drop-down, so they only display the derived type.
			JobCommon.SetComboDataType(m_columnJobTriggerValueWatchCompareWatchDataType);
			JobCommon.SetComboDataType(m_columnJobTriggerValueWatchCompareCompareDataType);

			// 内部変数
			m_control = new List<ControlField>{
				new ControlField(string.Empty, m_gridTarget)
			};
		}

		/// <summary>
		/// 表示するリソースを読み込みます。
		/// </summary>
		public override void LoadResource()
		{
			// Loads texts for the control and then separately for the context menu items, which
			// get no text in the designer.
			ResourceManager resource = Properties.Resources.ResourceManager;
			ResourceHelper.LoadResource(resource, this);
			ResourceHelper.LoadResource(resource, this, m_menuTarget);
		}

		/// <summary>
		/// ページが表示される時に呼ばれます。
		/// </summary>
		/// <param name="pageData">引き継がれたデータ</param>
		public override void EnterPage(PageData pageData)
		{
			// 値比較条件リストにレコードを追加
			m_tableTarget.Rows.Clear();
			// The row added here has all values DBNull until DataToView erases it to empty data
			// and zero codes; m_editing is reset only after the load.
			CreateDataValueCompareList();
			
			// 画面設定
			DataToView();

			// 更新フラグ初期化
			m_editing = false;
		}

		/// <summary>
		/// 固有項目の内容を取得します。
		/// </summary>
		public override void FlushData()
		{
			// Saves through ViewToData, which relies on m_dataSet from an earlier DataToView.
			ViewToData();
		}

		/// <summary>
		/// 画面にデータを表示します。（復元時）
		/// </summary>
		public override void LoadData()
		{
			// Reloads from the business layer into the existing row without clearing the table or
			// the editing flag.
			DataToView();
		}

		/// <summary>
		/// 値比較条件リストにレコードを追加します。
		/// </summary>
		private void CreateDataValueCompareList()
		{
			// Adds a row whose values are all DBNull; DataToView overwrites it straight
			// afterwards.
			m_tableTarget.Rows.Add();
		}
		
		/// <summary>
		/// 値比較条件リストのレコードを初期化します。
		/// </summary>
		private void EraseDataValueCompareList()
		{
			// Reset every load so that, when TRG_MNTR does not hold exactly one row, the grid
			// shows empty data and zero codes rather than values from an earlier page.
			DataRow row = m_tableTarget.Rows[0];
			row.ItemArray = new object[]{
				Data.Data.Empty,	// UI_TARGET_DATA
				0,					// UI_TARGET_DATA_TYPE
				0,					// CMPRNG_TYP_CD
				Data.Data.Empty,	// UI_COMPAIRING_DATA
				0					// UI_COMPAIRING_DATA_TYPE
			};
		}

		/// <summary>
		/// データを画面に表示します。
		/// </summary>
		private void DataToView()
		{
			// The old helper is disposed before the new one replaces it, so at most one is held at
			// a time.
			if (m_dataHelper != null)
			{
				m_dataHelper.Dispose();
				m_dataHelper = null;
			}
			m_dataHelper = new DataHelper();

			// 値比較条件リストのレコード初期化
			EraseDataValueCompareList();

			// データセット取得
			LoadDataSet();

			// 値比較条件リストに取得データを表示
			DataTable tableOriginal = m_dataSet.Tables["TRG_MNTR"];
			// Only a table with exactly one row is copied; with zero or several rows the local row
			// keeps the erased values.
			if (tableOriginal != null && 1 == tableOriginal.Rows.Count)
			{
				DataRow rowOriginal = tableOriginal.Rows[0];
				DataRow row = m_tableTarget.Rows[0];

				// 監視対象
				ushort watchCategory = (ushort)rowOriginal[BLColumn.Job.ColumnTargetDataCategory];
				ushort watchTag = (ushort)rowOriginal[BLColumn.Job.ColumnTargetDataTagID];
				ushort watchID = (ushort)rowOriginal[BLColumn.Job.ColumnTargetDataID];
				string watchValue = string.Empty;
				// The watched item is rebuilt from its category, tag and ID only, with constant
				// type 0 and an empty value, and its display type is derived with 0 as the
				// reference type.
				Data.Data watchData = m_dataHelper.MakeData(watchCategory, watchTag, watchID, 0, watchValue);
				ushort watchDisplayDataType = m_dataHelper.GetDisplayDataType(watchData, 0);

				// 比較対象
				ushort compareCategory = (ushort)rowOriginal[BLColumn.Job.ColumnCompairingDataCategory];
				ushort compareTag = (ushort)rowOriginal[BLColumn.Job.ColumnCompairingDataTagID];
				ushort compareID = (ushort)rowOriginal[BLColumn.Job.ColumnCompairingDataID];
				string compareValue = (string)rowOriginal[BLColumn.Job.ColumnCompairingDataValue];
				ushort compareConstDataType = (ushort)rowOriginal[BLColumn.Job.ColumnCompairingDataType];
				// The compared item also carries its stored constant type and value, and its
				// display type is derived with the watched item's display type as the reference,
				// so the two columns are linked.
				Data.Data compareData = m_dataHelper.MakeData(compareCategory, compareTag, compareID, compareConstDataType, compareValue);
				ushort compareDisplayDataType = m_dataHelper.GetDisplayDataType(compareData, watchDisplayDataType);

				// ユーザインターフェース設定
				row.ItemArray = new object[]{
					watchData,
					watchDisplayDataType,
					rowOriginal[BLColumn.Job.ColumnCompairingType],
					compareData,
					compareDisplayDataType
				};
			}

			// セル再描画
			m_gridTarget.Invalidate();
		}

		/// <summary>
		/// TRG_MNTRを取得します。
		/// </summary>
		private void LoadDataSet()
		{
			// Both JobID and ID must be set before the page is entered, since they select the data
			// that fills m_dataSet.
			BLInterface.ConditionSetFormIF.GetData(JobID, ID, out m_dataSet);

			// TRG_MNTR以外のテーブルをデータセットから削除
			List<DataTable> deleteList = new List<DataTable>();
			// Tables are collected first and removed in a second loop, because removing from the
			// collection while enumerating it would break the foreach.
			foreach (DataTable table in m_dataSet.Tables)
			{
				if (table.TableName != "TRG_MNTR")
				{
					deleteList.Add(table);
				}
			}
			foreach (DataTable table in deleteList)
			{
				m_dataSet.Tables.Remove(table);
			}
		}

		/// <summary>
		/// 値比較条件画面のデータをデータセットへ格納します。
		/// </summary>
		private void ViewToData()
		{
			// TRG_MNTRへデータ設定
			DataTable tableOriginal = m_dataSet.Tables["TRG_MNTR"];
			// Every TRG_MNTR row receives the values of local row 0; DataToView only loads when
			// there is exactly one such row.
			foreach (DataRow rowOriginal in tableOriginal.Rows)
			{
				// 値比較条件リスト格納
				DataRow row = m_tableTarget.Rows[0];

				// 監視対象
				Data.Data watchData = (Data.Data)row["UI_TARGET_DATA"];
				rowOriginal[BLColumn.Job.ColumnTargetDataCategory] = watchData.Category;
				rowOriginal[BLColumn.Job.ColumnTargetDataTagID] = watchData.Tag;
				rowOriginal[BLColumn.Job.ColumnTargetDataID] = watchData.ID;
				// The watched row's displayed type is kept to derive the stored type of the
				// compared item below.
				ushort watchDataType = (ushort)row["UI_TARGET_DATA_TYPE"];

				// 比較条件
				rowOriginal[BLColumn.Job.ColumnCompairingType] = (ushort)row[BLColumn.Job.ColumnCompairingType];

				// 比較対象
				Data.Data compareData = (Data.Data)row["UI_COMPAIRING_DATA"];
				rowOriginal[BLColumn.Job.ColumnCompairingDataCategory] = compareData.Category;
				rowOriginal[BLColumn.Job.ColumnCompairingDataTagID] = compareData.Tag;
				rowOriginal[BLColumn.Job.ColumnCompairingDataID] = compareData.ID;
				rowOriginal[BLColumn.Job.ColumnCompairingDataValue] = compareData.Value;
				// The stored compare type is computed from the compared data and the watched
				// display type, not taken from the grid's compare type column.
				rowOriginal[BLColumn.Job.ColumnCompairingDataType] = DataHelper.GetConstDataType(compareData, watchDataType);
			}

			// データセット更新
			BLInterface.ConditionSetFormIF.SetData(JobID, ID, m_dataSet);
		}

		/// <summary>
		/// 次画面への遷移が可能か判断します。
		/// </summary>
		/// <param name="pageData">引き継がれたデータ</param>
		public override bool CanLeavePage(PageData pageData)
		{
			// 画面データをデータセットに格納
			ViewToData();
			
			// Leaving is never blocked here; the call only saves the current grid values first.
			return true;
		}

		/// <summary>
		/// 編集中かを取得します。
		/// </summary>
		/// <returns>編集中か</returns>
		public override bool IsEditing()
		{
			// True once any cell change passed through SetCellTarget after the last EnterPage.
			return m_editing;
		}

		#region JobTriggerValueWatchControl

		#region Grid

		/// <summary>
		/// 値比較条件リストをデータソースとして値取得します。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CellValueNeededGridTarget(object sender, DataGridViewCellValueEventArgs e)
		{
			// In virtual mode the grid requests every displayed value here, so a repaint after a
			// row change is what makes new values appear.
			DataRowView rowView = m_viewTarget[e.RowIndex];
			DataRow row = rowView.Row;
			e.Value = row[m_gridTarget.Columns[e.ColumnIndex].DataPropertyName];
		}

		/// <summary>
		/// 値比較条件リストをデータソースとして値設定します。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CellValuePushedGridTarget(object sender, DataGridViewCellValueEventArgs e)
		{
			DataRowView rowView = m_viewTarget[e.RowIndex];
			DataRow row = rowView.Row;
			// Invalidate repaints the whole grid so the type cells changed by SetCellTarget show
			// their new values.
			row[m_gridTarget.Columns[e.ColumnIndex].DataPropertyName] = e.Value;
			m_gridTarget.Invalidate();
		}

		/// <summary>
		/// セルの値検証時のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CellValidatingGridTarget(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Only cells the user actually changed are checked; leaving an unchanged cell always
			// passes.
			if (m_gridTarget.IsCurrentCellDirty)
			{
				// 新調表示用
				if (m_dataHelper != null)
				{
					m_dataHelper.Dispose();
					m_dataHelper = null;
				}
				// A fresh helper is made for each validated edit.
				m_dataHelper = new DataHelper();

				DataGridViewRow row = m_gridTarget.Rows[e.RowIndex];
				DataRowView rowView = m_viewTarget[row.Index];
				DataRow original = rowView.Row;
				// SetCellTarget returns false when the check fails; cancelling then keeps the cell
				// in edit mode. Accepted values are written into the row here, and CellValuePushed
				// later writes the edited column again.
				bool bCancel = SetCellTarget(e.ColumnIndex, original, m_gridTarget[e.ColumnIndex, e.RowIndex].EditedFormattedValue, true);
				if (!bCancel)
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// セルの値を反映します。
		/// </summary>
		/// <param name="columnIndex">変更したセルの列インデックス</param>
		/// <param name="row">変更先行データ</param>
		/// <param name="formattedValue">変更値（書式指定された値)</param>
		/// <param name="withCheck">チェック有無</param>
		/// <returns>反映処理結果</returns>
		private bool SetCellTarget(int columnIndex, DataRow row, object formattedValue, bool withCheck)
		{
			// The two type columns are not editable; they report success without changing the row
			// or the editing flag.
			if (!IsEnabledCellTarget(columnIndex, row))
			{
				return true;
			}

			// Clear paths pass false since they set fixed empty or default values; validation and
			// paste pass true.
			if (withCheck)
			{
				// チェック
				bool checkValue = CheckItemGridTarget(formattedValue, columnIndex);
				if (!checkValue)
				{
					// チェック失敗
					return false;
				}
			}

			// 処理成功
			bool result = true;

			// 監視対象
			if (m_columnJobTriggerValueWatchCompareWatchData.Index == columnIndex)
			{
				// A value that is not a Data object changes nothing but still returns true and
				// sets the editing flag.
				if (formattedValue is Data.Data)
				{
					Data.Data data = (Data.Data)formattedValue;

					// 伝文用
					row["UI_TARGET_DATA"] = data;

					// 表示用
					ushort displayDataType = m_dataHelper.GetDisplayDataType(data, 0);
					row["UI_TARGET_DATA_TYPE"] = displayDataType;

					// 比較対象
					if (row["UI_COMPAIRING_DATA"] is Data.Data)
					{
						Data.Data load = (Data.Data)row["UI_COMPAIRING_DATA"];
						// Only a compared item in a macro category has its display type recomputed
						// against the new watched type; other compared items keep their type.
						if (DataCategory.IsMacro(load.Category))
						{
							row["UI_COMPAIRING_DATA_TYPE"] = m_dataHelper.GetDisplayDataType(load, displayDataType);
						}
					}
				}
			}
			// 比較条件
			else if (m_columnJobTriggerValueWatchCompareCompareCondition.Index == columnIndex)
			{
				// 表示値(文字列)から伝文値へ変更
				ushort compareCondition = (ushort)ResourceHelper.GetComboValue<CustomComboBoxColumn>(m_columnJobTriggerValueWatchCompareCompareCondition, formattedValue.ToString());

				// 伝文用
				row[BLColumn.Job.ColumnCompairingType] = compareCondition;
			}
			// 比較対象
			else if (m_columnJobTriggerValueWatchCompareCompareData.Index == columnIndex)
			{
				if (formattedValue is Data.Data)
				{
					Data.Data data = (Data.Data)formattedValue;

					// 伝文用
					row["UI_COMPAIRING_DATA"] = data;

					// 表示用
					ushort watchDataType = (ushort)row["UI_TARGET_DATA_TYPE"];
					// Uses the watched row's display type as the reference, the same way
					// DataToView does.
					row["UI_COMPAIRING_DATA_TYPE"] = m_dataHelper.GetDisplayDataType(data, watchDataType);
				}
			}

			// 更新フラグON
			m_editing = true;

			// Always true at this point; the only false result comes from the check above.
			return result;
		}

		/// <summary>
		/// セルが編集可能かを評価します。
		/// </summary>
		/// <param name="columnIndex">セルの列インデックス</param>
		/// <param name="row">設定値</param>
		/// <returns>セルに設定を行う値</returns>
		private bool IsEnabledCellTarget(int columnIndex, DataRow row)
		{
			// Exactly three columns can be set: watched data, comparison condition and compared
			// data.
			bool result = false;

			// 監視対象
			if (m_columnJobTriggerValueWatchCompareWatchData.Index == columnIndex)
			{
				result = true;
			}
			// 比較条件
			else if (m_columnJobTriggerValueWatchCompareCompareCondition.Index == columnIndex)
			{
				result = true;
			}
			// 比較対象
			else if (m_columnJobTriggerValueWatchCompareCompareData.Index == columnIndex)
			{
				result = true;
			}

			return result;
		}

		/// <summary>
		/// 入力値をチェックします。
		/// </summary>
		/// <param name="value">入力された値</param>
		/// <param name="columnIndex">入力されたセルの列インデックス</param>
		/// <returns>チェック結果(true:OK, false:NG)</returns>
		private bool CheckItemGridTarget(object value, int columnIndex)
		{
			// 監視対象
			if (m_columnJobTriggerValueWatchCompareWatchData.Index == columnIndex)
			{
				// Data columns are checked against the settings of their own column.
				if (!DataCommon.CheckData(m_columnJobTriggerValueWatchCompareWatchData, value))
				{
					return false;
				}
			}
			// 比較条件
			else if (m_columnJobTriggerValueWatchCompareCompareCondition.Index == columnIndex)
			{
				// Maps the displayed text back to its code; DBNull means the text is not one of
				// the combo's items, so the value is rejected.
				object code = ResourceHelper.GetComboValue<CustomComboBoxColumn>(m_columnJobTriggerValueWatchCompareCompareCondition, value.ToString());
				if (DBNull.Value == code)
				{
					return false;
				}
			}
			// 比較対象
			else if (m_columnJobTriggerValueWatchCompareCompareData.Index == columnIndex)
			{
				if (!DataCommon.CheckData(m_columnJobTriggerValueWatchCompareCompareData, value))
				{
					return false;
				}
			}

			// 処理成功
			return true;
		}

		/// <summary>
		/// セル上でのキー入力を行います。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void KeyDownGridTarget(object sender, KeyEventArgs e)
		{
			// Delete clears the selected cells; the mask test accepts Ctrl+V even with other
			// modifiers held, such as Ctrl+Shift+V.
			if (Keys.Delete == e.KeyCode)
			{
				ClearTarget();
			}
			else if ((int)Keys.Control == ((int)Keys.Control & (int)e.Modifiers) && Keys.V == e.KeyCode)
			{
				PasteTarget();
			}
		}
		#endregion

		#region Menu

		/// <summary>
		/// メニューの表示をフックします。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CellContextMenuStripNeededGridTarget(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
		{
			// The menu is given only for data rows, not the header row (index -1), and not while a
			// cell is being edited.
			if (0 <= e.RowIndex && !m_gridTarget.IsCurrentCellInEditMode)
			{
				e.ContextMenuStrip = m_menuTarget;
			}
		}

		/// <summary>
		/// メニューを初期化します。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OpeningMenuTarget(object sender, CancelEventArgs e)
		{
			// 特になし
		}

		/// <summary>
		/// メニューの編集をクリックした時に呼ばれます。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ClickMenuEditTarget(object sender, EventArgs e)
		{
			m_gridAssistTarget.Edit();
		}

		/// <summary>
		/// メニューの複写をクリックした時に呼ばれます。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ClickMenuCopyTarget(object sender, EventArgs e)
		{
			m_gridAssistTarget.Copy();
		}

		/// <summary>
		/// メニューの貼付をクリックした時に呼ばれます。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ClickMenuPasteTarget(object sender, EventArgs e)
		{
			PasteTarget();
		}

		/// <summary>
		/// 貼付を行います
		/// </summary>
		private void PasteTarget()
		{
			// 新調表示用
			if (m_dataHelper != null)
			{
				m_dataHelper.Dispose();
				m_dataHelper = null;
			}
			// PasteCellTarget parses pasted text with m_dataHelper, so a fresh helper must exist
			// before the assist starts the paste.
			m_dataHelper = new DataHelper();

			m_gridAssistTarget.Paste();
			m_gridTarget.Invalidate();
		}

		/// <summary>
		/// セル上で貼付を行った時に呼ばれます。
		/// </summary>
		/// <param name="e">イベントの引数</param>
		private void PasteCellTarget(PasteCellEventArgs e)
		{
			// Pasting into a type column changes nothing and is reported as a success.
			if (!IsEnabledCellTarget(e.ColumnIndex, e.Row))
			{
				e.Result = true;
				return;
			}

			// 処理成功
			bool bCancel = true;

			// データ型
			object value = e.Value;

			// 数値設定
			if (m_columnJobTriggerValueWatchCompareWatchData.Index == e.ColumnIndex
				|| m_columnJobTriggerValueWatchCompareCompareData.Index == e.ColumnIndex)
			{
				// データ生成
				Data.Data data;
				DataSet messageSet = null;
				// Text pasted into a data column is parsed into a Data object; if parsing fails,
				// its messages are shown and SetCellTarget is skipped.
				bool result = m_dataHelper.TryParse(e.Value, out data, out messageSet);
				if (!result)
				{
					// 解析エラー
					MessageHelper.ShowError(this, messageSet, string.Empty);
					bCancel = false;
				}
				else
				{
					// 解析成功
					value = data;
				}
			}

			// チェック
			if (bCancel)
			{
				// 値を反映
				bCancel = SetCellTarget(e.ColumnIndex, e.Row, value, true);
				// The error names the column header and the raw pasted text, not the parsed value.
				if (!bCancel)
				{
					// エラー通知
					string columnName = MessageHelper.MakeErrorNote(new object[]{m_gridTarget.Columns[e.ColumnIndex].HeaderText, e.Value});
					DataSet messageSet = MessageHelper.MakeErrorSet(0x5504, 0, 0, string.Empty, columnName);
					// The message set is disposed once the error has been shown.
					using (messageSet)
					{
						MessageHelper.ShowError(this, messageSet, string.Empty);
					}
				}
			}

			// True when the cell was set or skipped; false after a parse or check failure.
			e.Result = bCancel;
		}

		/// <summary>
		/// メニューの解除をクリックした時に呼ばれます。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ClickMenuClearTarget(object sender, EventArgs e)
		{
			ClearTarget();
		}

		/// <summary>
		/// 解除を行います。
		/// </summary>
		private void ClearTarget()
		{
			// Clear(false) clears the selected cells through ClearCellTarget; DeleteRowTarget uses
			// Clear(true) only after confirmation.
			m_gridAssistTarget.Clear(false);
			m_gridTarget.Invalidate();
		}

		/// <summary>
		/// 解除のためのセル値を取得します。
		/// </summary>
		/// <param name="e">イベントの引数</param>
		private void ClearCellTarget(ClearCellEventArgs e)
		{
			// 処理成功
			bool bCancel = true;

			// 監視対象 
			if (m_columnJobTriggerValueWatchCompareWatchData.Index == e.ColumnIndex)
			{
				// Clearing sets empty data without the input check, which also recomputes the type
				// column next to it.
				bCancel = SetCellTarget(e.ColumnIndex, e.Row, Data.Data.Empty, false);
			}
			// 比較条件
			else if (m_columnJobTriggerValueWatchCompareCompareCondition.Index == e.ColumnIndex)
			{
				// デフォルトは==
				string defaultCondition = Resources.CommonDefine_CompareCondition_Equal;
				// The condition is reset to the equal-sign text, which SetCellTarget turns back
				// into its code through the combo lookup.
				bCancel = SetCellTarget(e.ColumnIndex, e.Row, defaultCondition, false);
			}
			// 比較対象
			else if (m_columnJobTriggerValueWatchCompareCompareData.Index == e.ColumnIndex)
			{
				bCancel = SetCellTarget(e.ColumnIndex, e.Row, Data.Data.Empty, false);
			}

			e.Result = bCancel;
		}

		/// <summary>
		/// メニューの削除をクリックした時に呼ばれます。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ClickMenuDeleteTarget(object sender, EventArgs e)
		{
			DeleteRowTarget();
		}

		/// <summary>
		/// 選択された行を削除します。
		/// </summary>
		private void DeleteRowTarget()
		{
			// When IsDeleteMessage returns false, nothing is asked and nothing is deleted.
			if (m_gridAssistTarget.IsDeleteMessage())
			{
				// 削除メッセージ通知
				string message = Messages.Common_ConfirmDeleteRow;
				// Cancel is the default button, so pressing Enter does not delete.
				DialogResult result = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);

				if (DialogResult.OK == result)
				{
					m_gridAssistTarget.Clear(true);
					m_gridTarget.Invalidate();
				}
			}
		}

		/// <summary>
		/// 行を解除する時、セルの値を取得します。
		/// </summary>
		/// <param name="row">行を格納しているデータテーブル</param>
		private bool ClearRowTarget(DataRow row)
		{
			// 解除処理
			bool result = true;

			// 監視対象
			result = SetCellTarget(m_columnJobTriggerValueWatchCompareWatchData.Index, row, Data.Data.Empty, false);
			// The fields reset in order watched, condition, compared, stopping at the first
			// failure; clearing the watched item first means the compared type is then derived
			// from the cleared watched type.
			if (result)
			{
				// 比較条件
				// デフォルトは==
				string defaultCondition = Resources.CommonDefine_CompareCondition_Equal;
				result = SetCellTarget(m_columnJobTriggerValueWatchCompareCompareCondition.Index, row, defaultCondition, false);
			}
			if (result)
			{
				// 比較対象
				result = SetCellTarget(m_columnJobTriggerValueWatchCompareCompareData.Index, row, Data.Data.Empty, false);
			}

			// True only when all three resets succeeded.
			return result;
		}

		#endregion
		#endregion

		/// <summary>
		/// ジョブノードIDを取得または設定します。
		/// </summary>
		public ushort ID { get; set; }

		/// <summary>
		/// ジョブIDを取得または設定します。
		/// </summary>
		public ushort JobID { get; set; }
	}
}
