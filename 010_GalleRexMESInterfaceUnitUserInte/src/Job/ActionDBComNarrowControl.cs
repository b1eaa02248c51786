/*
 * Edits the filter conditions (WHR_CND rows) of one DB communication action, identified by JobID,
 * RoutineType and ActionID, in a virtual-mode grid of eight fixed slots ordered by ODR 1 to 8.
 * Each slot in m_tableNarrow holds, in its ROW column, a reference to the matching WHR_CND
 * DataRow, or DBNull when the slot is empty. DataToView reloads m_dataSet through
 * DBCommunicationActionFormIF.GetData and refills the slots. Every edit path (cell validation,
 * paste, clear, bulk insert, delete, move up or down) writes slot values into WHR_CND rows, then
 * ViewToData flags blank slots deleted and hands the dataset back through SetData. EnterPage must
 * run first because it creates the eight slots that EraseDataNarrow and DataToView index by
 * position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using static GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageControl;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

using Properties = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;




namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
	/// <summary>
	/// DB通信アクションの絞り込み検索設定設定用フォームです。
	/// </summary>
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "To make the order of allocation, processing matches.")]
	public class ActionDBComNarrowControl : ActionDBComChildControl
	{
		 #region フィールド

		// コントロール
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label m_narrowDataOutline;
		private System.Windows.Forms.Button m_sumInsertButton;
		private System.Windows.Forms.Button m_deleteButton;
		private System.Windows.Forms.Button m_upButton;
		private System.Windows.Forms.Button m_downButton;
		/// <summary>
		/// Runs in virtual mode: cell values come from m_viewNarrow through
		/// CellValueNeededGridNarrow and go back through CellValuePushedGridNarrow.
		/// </summary>
		private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView m_gridNarrow;
		private System.Windows.Forms.ContextMenuStrip m_menuNarrow;
		private System.Windows.Forms.ToolStripMenuItem m_menuEditNarrow;
		private System.Windows.Forms.ToolStripMenuItem m_menuCopyNarrow;
		private System.Windows.Forms.ToolStripMenuItem m_menuPasteNarrow;
		private System.Windows.Forms.ToolStripMenuItem m_menuClearNarrow;
		private System.Windows.Forms.ToolStripMenuItem m_menuDeleteNarrow;
		private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel m_narrowDataTitle;
		/// <summary>
		/// Hidden, read-only column bound to ODR; the grid assist uses it as its order column, and
		/// SetRowHeaderNarrow copies its value into the row headers.
		/// </summary>
		private System.Windows.Forms.DataGridViewTextBoxColumn m_columnActionNarrowOrder;
		private System.Windows.Forms.DataGridViewTextBoxColumn m_columnActionNarrowSort;
		private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn m_columnActionNarrowJoin;
		private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn m_columnActionNarrowAccessFieldName;
		private System.Windows.Forms.DataGridViewComboBoxColumn m_columnActionNarrowAccessFieldDataType;
		private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn m_columnActionCondition;
		/// <summary>
		/// Cells of this column hold Data.Data objects rather than text; paste parses clipboard
		/// text into Data through m_dataHelper before storing it.
		/// </summary>
		private GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn m_columnActionNarrowMESData;
		private System.Windows.Forms.DataGridViewComboBoxColumn m_columnActionNarrowMESDataType;

		// DataSet,Table定義
		private DataSet m_dataSet;
		/// <summary>
		/// Always eight rows after EnterPage, and table index i keeps ODR i+1 because SwapRowNarrow
		/// never moves the ODR value; ROW links each slot to its WHR_CND row in m_dataSet.
		/// </summary>
		private DataTable m_tableNarrow;		// 絞り込み検索データテーブル
		/// <summary>
		/// The grid's row indexes are indexes into this view, which EnterPage sorts by ODR, so view
		/// index i and table index i name the same slot.
		/// </summary>
		private DataView m_viewNarrow;			// 絞り込み検索データビュー

		// グリッドアシスタント宣言
		private CustomDataGridViewAssist m_gridAssistNarrow;

		// 制御用フィールド
		private bool m_ignoreSelectionChanged;

		/// <summary> ファンクションキークリアフラグ </summary>
		private bool m_clearFlag;

		/// <summary> アクセス対象フィールド情報リスト </summary>
		private List<ActionCommon.AccessFieldInfo> m_fieldList;

		/// <summary> DataHelper格納先 </summary>
		private DataHelper m_dataHelper;

		/// <summary>
		/// Set true by every path that changes a condition and cleared by EnterPage; IsEditing
		/// reports it.
		/// </summary>
		private bool m_editing;
		#endregion

		#region プロパティ

		/// <summary> アクションID </summary>
		public ushort ActionID { get; set; }

		/// <summary> 順序 </summary>
		public ushort Order { get; set; }

		/// <summary> ジョブID </summary>
		public ushort JobID { get; set; }

		/// <summary> ルーチン種別 </summary>
		public ushort RoutineType { get; set; }
		#endregion

		#region NormalFormMethod


		/// <summary>
		/// ActionDBComNarrowControlのコンストラクタです。
		/// </summary>
		public ActionDBComNarrowControl()
		{
			// InitializeComponent must come first because Initialize sets properties on the grid
			// and columns it creates.
			this.InitializeComponent();

			this.Initialize();
		}

		/// <summary>
		/// 初期化処理を行います。
		/// </summary>
		private void Initialize()
		{
			// While true, SelectionChangedGridNarrow skips its button updates; the up and down
			// handlers raise it around the row move.
			this.m_ignoreSelectionChanged = false;

			// グリッド表示設定
			this.m_gridNarrow.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
			this.m_gridNarrow.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

			// 列とデータの対応付け
			this.m_columnActionNarrowOrder.DataPropertyName = "ODR";
			// These names must match the m_tableNarrow columns added below, because the
			// virtual-mode handlers look up the table column by the grid column's
			// DataPropertyName.
			this.m_columnActionNarrowSort.DataPropertyName = "VALID";
			this.m_columnActionNarrowJoin.DataPropertyName = "JN_TYP_CD";
			this.m_columnActionNarrowAccessFieldName.DataPropertyName = "FLD_ID";
			this.m_columnActionNarrowAccessFieldDataType.DataPropertyName = "DB_DT_TYP_CD";
			this.m_columnActionCondition.DataPropertyName = "CMPRNG_TYP_CD";
			this.m_columnActionNarrowMESData.DataPropertyName = "UI_COMPAIRING_DATA";
			this.m_columnActionNarrowMESDataType.DataPropertyName = "UI_COMPAIRING_DATA_TYPE";

			// 絞り込み検索データテーブル作成
			m_tableNarrow = new DataTable();
			// Column order is significant: EraseDataNarrow and DataToView assign ItemArray
			// positionally in this order, and SwapRowNarrow keeps only index 0 (ODR) in place.
			m_tableNarrow.Columns.Add("ODR", typeof(ushort));
			// Holds the WHR_CND DataRow object itself, so writing through it changes m_dataSet
			// directly.
			m_tableNarrow.Columns.Add("ROW", typeof(DataRow));
			m_tableNarrow.Columns.Add("VALID", typeof(ushort));
			m_tableNarrow.Columns.Add("JN_TYP_CD", typeof(ushort));
			m_tableNarrow.Columns.Add("FLD_ID", typeof(ushort));
			m_tableNarrow.Columns.Add("DB_DT_TYP_CD", typeof(ushort));
			m_tableNarrow.Columns.Add("CMPRNG_TYP_CD", typeof(ushort));
			m_tableNarrow.Columns.Add("UI_COMPAIRING_DATA", typeof(Data.Data));
			m_tableNarrow.Columns.Add("UI_COMPAIRING_DATA_TYPE", typeof(ushort));
			// Copied from the data row; empty slots and rows created by GetDataTargetRowNarrow
			// carry 0, and only rows above 0 can be deleted through PrepareDeleteRowNarrow.
			m_tableNarrow.Columns.Add("WHR_ID", typeof(ushort));
			m_viewNarrow = new DataView(m_tableNarrow);

			// グリッドアシスタント設定
			m_gridAssistNarrow = new CustomDataGridViewAssist(m_gridNarrow, m_viewNarrow);
			// Clear completion is wired to PasteCompleteNarrow as well, so a clear finishes
			// through the same save, reload and cursor logic as a paste.
			m_gridAssistNarrow.ColumnOrder = m_columnActionNarrowOrder;
			m_gridAssistNarrow.SwapRow = new CustomDataGridViewAssist.SwapRowHandler(this.SwapRowNarrow);
			m_gridAssistNarrow.PasteCell = new CustomDataGridViewAssist.PasteCellHandler(this.PasteCellNarrow);
			m_gridAssistNarrow.PasteComplete = new CustomDataGridViewAssist.PasteCompleteHandler(this.PasteCompleteNarrow);
			m_gridAssistNarrow.ClearCell = new CustomDataGridViewAssist.ClearCellHandler(this.ClearCellNarrow);
			m_gridAssistNarrow.ClearComplete = new CustomDataGridViewAssist.ClearCompleteHandler(this.PasteCompleteNarrow);

			// Stays empty until LoadDataSet fills it; GetDataType searches this list with First,
			// so a field ID that is missing from it throws InvalidOperationException.
			m_fieldList = new List<ActionCommon.AccessFieldInfo>();

			// コンボ項目設定
			this.SetColumnsValue();

			m_clearFlag = false;

			// フォーカス制御対象
			m_control = new List<ControlField>()
			{
				new ControlField(string.Empty, m_gridNarrow),
			};
		}

		/// <summary>
		/// 各列のコンボ項目を設定します。
		/// </summary>
		private void SetColumnsValue()
		{
			ActionCommon.SetComboDBJoinCondition(this.m_columnActionNarrowJoin);
			// The access-field combo starts with no field items; DataToView fills it from
			// m_fieldList once the action's table is known.
			ActionCommon.SetSettingComboField(this.m_columnActionNarrowAccessFieldName, null);
			ActionCommon.SetComboDBAccessDataFieldType(this.m_columnActionNarrowAccessFieldDataType);
			ActionCommon.SetComboDBCompareCondition(this.m_columnActionCondition);
			ActionCommon.SetComboDBAllocateValueType(this.m_columnActionNarrowMESDataType);
		}
		#endregion

		#region FormMethod（イベントハンドラメソッド）


		/// <summary>
		/// SumInsertボタンクリックイベントハンドラメソッドです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント発生時の情報</param>
		private void ClickSumInsertButton(object sender, EventArgs e)
		{
			// Bulk insert needs a selection lying on a single row, which becomes the first row
			// filled.
			bool ret = this.CanSumInsertNarrow();
			if (false == ret)
			{
				return;
			}

			using (DataMultiSelectionForm form = new DataMultiSelectionForm())
			{
				form.ShowDeviceTag = true;
				form.ShowVariableLocal = true;
				form.ShowVariableGlobal = true;
				form.ShowVariableSystem = true;
				form.UniqueTag = false;
				form.DBComTypeMultiInsert = false;

				// On OK the chosen Data values are written into consecutive slots from the
				// selected row down, then the same DoFlushData and DoUpdateSQL pair that ends
				// every editing path runs.
				DialogResult result = form.ShowDialogEx(this);

				if (DialogResult.OK == result)
				{
					IList<Data.Data> selectedDataList = form.GetSelectedData();
					this.DoSumInsertNarrow(selectedDataList);
					this.DoFlushData();
					this.DoUpdateSQL();
				}
			}
		}

		/// <summary>
		/// 絞り込み検索グリッド要素をロードしたときのイベントハンドラメソッドです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント発生時の情報</param>
		private void CellValueNeededGridNarrow(object sender, DataGridViewCellValueEventArgs e)
		{
			// e.RowIndex is a view index, so the slot is looked up through the ODR-sorted view,
			// and the column's DataPropertyName picks the table column to read.
			DataRowView view = m_viewNarrow[e.RowIndex];
			DataRow row = view.Row;

			e.Value = row[m_gridNarrow.Columns[e.ColumnIndex].DataPropertyName];
		}

		/// <summary>
		/// 絞り込み検索グリッド要素をアンロードしたときのイベントハンドラメソッドです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント発生時の情報</param>
		private void CellValuePushedGridNarrow(object sender, DataGridViewCellValueEventArgs e)
		{

			DataRowView view = m_viewNarrow[e.RowIndex];
			DataRow row = view.Row;

			// Writes the edited value straight into the slot; the WHR_CND row is updated
			// separately by SetCellNarrow during validation.
			row[m_gridNarrow.Columns[e.ColumnIndex].DataPropertyName] = e.Value;

			// 行ヘッダセット
			this.SetRowHeaderNarrow();

			// 行ヘッダ反映
			m_gridNarrow.Invalidate();
		}

		/// <summary>
		/// 絞り込み検索エリアにデータを行選択したときのイベントハンドラメソッドです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント発生時の情報</param>
		private void SelectionChangedGridNarrow(object sender, EventArgs e)
		{
			// 行のクリックのときの選択変更以外は無視する
			if (false == this.m_ignoreSelectionChanged)
			{
				// The delete button is not refreshed here; only the up, down and bulk-insert
				// buttons follow the selection.
				this.m_sumInsertButton.Enabled = this.CanSumInsertNarrow();

				this.m_upButton.Enabled = this.m_gridAssistNarrow.CanUpRow();
				this.m_downButton.Enabled = this.m_gridAssistNarrow.CanDownRow();
			}
		}

		/// <summary>
		/// 絞り込み検索エリアでキー押下したときのイベントハンドラメソッドです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント発生時の情報</param>
		private void KeyDownGridNarrow(object sender, KeyEventArgs e)
		{
			// Delete clears the selected cells through ClearNarrow rather than deleting rows; row
			// deletion goes through the menu or delete button.
			if (Keys.Delete == e.KeyCode)
			{
				this.ClearNarrow();

				return;
			}

			// The mask test accepts any modifier set that includes Control, so both Ctrl+V and
			// Ctrl+Shift+V paste; for Control|Shift, the masked value equals Control.
			if ((int)Keys.Control == ((int)Keys.Control & (int)e.Modifiers) && Keys.V == e.KeyCode)
			{
				this.PasteNarrow();
			}
		}

		/// <summary>
		/// 絞り込み検索エリアのコンテキストメニュー表示前のイベントハンドラメソッドです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント発生時の情報</param>
		private void CellContextMenuStripNeededGridNarrow(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
		{
			// 行番号がOK、かつセルに直接入力していないならば
			if (0 <= e.RowIndex && (false == m_gridNarrow.IsCurrentCellInEditMode))
			{
				// コンテキストメニューを表示
				e.ContextMenuStrip = m_menuNarrow;
			}
		}

		/// <summary>
		/// 絞り込み検索メニュー切替時のイベントハンドラメソッドです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント発生時の情報</param>
		private void OpeningMenuNarrow(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		/// <summary>
		/// 絞り込み検索メニュー編集選択時のイベントハンドラメソッドです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント発生時の情報</param>
		private void ClickMenuEditNarrow(object sender, EventArgs e)
		{
			// The remaining menu handlers delegate to the grid assist or to the same paste, clear
			// and delete paths used by the keys and buttons.
			m_gridAssistNarrow.Edit();
		}

		/// <summary>
		/// 絞り込み検索メニューコピー選択時のイベントハンドラメソッドです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント発生時の情報</param>
		private void ClickMenuCopyNarrow(object sender, EventArgs e)
		{
			this.m_gridAssistNarrow.Copy();
		}

		/// <summary>
		/// 絞り込み検索メニュー貼り付け選択時のイベントハンドラメソッドです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント発生時の情報</param>
		private void ClickMenuPasteNarrow(object sender, EventArgs e)
		{
			this.PasteNarrow();
		}

		/// <summary>
		/// 貼り付けを実行します。
		/// </summary>
		private void PasteNarrow()
		{
			// A fresh DataHelper is created for each paste because PasteCellNarrow parses every
			// pasted MES-data value through it.
			if (m_dataHelper != null)
			{
				m_dataHelper.Dispose();
				m_dataHelper = null;
			}

			m_dataHelper = new DataHelper();

			// Stays true for the whole assist paste, so any DataToView reached from the callbacks
			// keeps the grid's row count and scroll position.
			m_clearFlag = true;

			// クリップボード内容取得前のキャッシュ状態をクリアする。
			m_dataSet.AcceptChanges();

			// The AcceptChanges just above sets the baseline that PasteCompleteNarrow rolls back
			// to with RejectChanges when the paste fails.
			m_gridAssistNarrow.Paste();

			m_clearFlag = false;
			// Reached after a failed paste too, once PasteCompleteNarrow has restored the
			// conditions.
			DoFlushData();
			DoUpdateSQL();
		}

		/// <summary>
		/// セルを貼り付け時に呼ばれます。
		/// </summary>
		/// <param name="e">イベント発生時の情報</param>
		private void PasteCellNarrow(PasteCellEventArgs e)
		{
			//定義されていない箇所はスルー
			if (!this.IsEnabledCellNarrow(e.ColumnIndex, e.Row))
			{
				// Cells that IsEnabledCellNarrow rejects (hidden, read-only type columns and the
				// join cell of ODR 1) count as pasted, so they do not fail the whole paste.
				e.Result = true;
				return;
			}

			bool ret = true;

			object itemValue = e.Value;

			if (this.m_columnActionNarrowMESData.Index == e.ColumnIndex)
			{
				// 値をデータに変換
				Data.Data data;
				DataSet errorSet;
				// Text pasted into the MES-data column must parse into a Data value; the error set
				// is shown only for the last cell, so a multi-cell paste shows one message.
				bool first = m_dataHelper.TryParse(e.Value, out data, out errorSet);
				if (!first)
				{
					// エラーメッセージの表示
					if (e.IsLast)
					{
						MessageHelper.ShowError(this, errorSet, string.Empty);
					}

					ret = false;
				}
				else
				{
					itemValue = data;
				}
			}

			// 項目の検査
			if (ret)
			{
				// The first option flag is set here as in CellValidatingGridNarrow; on a rejected
				// value the note is built from the column header and the raw pasted value.
				ret = this.SetCellNarrow(e.ColumnIndex, e.Row, itemValue, new CellEditOption(true, true, false, false));
				if (false == ret)
				{
					if (e.IsLast)
					{
						// 貼り付けに失敗したとき
						string note = MessageHelper.MakeErrorNote(m_gridNarrow.Columns[e.ColumnIndex].HeaderText, e.Value);

						using (DataSet errorSet = MessageHelper.MakeErrorSet(21764, 0, 0, string.Empty, note))
						{
							MessageHelper.ShowError(this, errorSet, string.Empty);
						}
					}
				}
			}

			// A false result marks the paste failed, which PasteCompleteNarrow sees in e.Result.
			e.Result = ret;
		}

		/// <summary>
		/// セルの貼り付けが完了時に呼ばれます。
		/// </summary>
		/// <param name="e">イベント発生時の情報</param>
		private void PasteCompleteNarrow(PasteCompleteEventArgs e)
		{
			// リトライ
			if (!e.IsRetry)
			{
				// 絞込み検索：新規行 検索内容(差込) を格納するリストを準備
				List<DataRow> rows = new List<DataRow>();

				// 貼り付け先ループ
				foreach (DataRow row in e.TargetRowList)
				{
					// 絞込み検索 行が無いもの(ROWがNULL)は対象外
					if (!row.IsNull("ROW"))
					{
						// -絞込み検索 貼り付け前の WHR_ID 取得
						ushort beforeWHR_ID = row.Field<ushort>("WHR_ID");

						// WHR_ID が 0 の場合
						if (0 >= beforeWHR_ID)
						{
							// 行をリストに追加
							rows.Add(row);
						}
					}
				}

				// 絞込み検索内容の更新
				this.ViewToData();

				// 絞込み検索：行 更新前の WHR_ID を格納するリストを準備
				List<ushort> grids = new List<ushort>();

				// 貼り付け先ループ
				foreach (DataRow row in rows)
				{
					// 絞込み検索 行が無いものは対象外
					if (!row.IsNull("ROW"))
					{
						// -絞込み検索 貼り付け前の WHR_ID 取得
						DataRow dataRowNarrow = row.Field<DataRow>("ROW");
						// The WHR_ID is read from the data row after ViewToData has handed the
						// dataset back, not from the slot's copy, which is still 0.
						ushort beforeWHR_ID = dataRowNarrow.Field<ushort>("WHR_ID");

						grids.Add(beforeWHR_ID);
					}
				}

				// 貼り付け失敗時
				if (!e.Result)
				{
					// 内容のキャッシュを解除する。
					m_dataSet.RejectChanges();

					// 絞込み検索内容のハンドル取得
					DataTable grid = m_dataSet.Tables["WHR_CND"];

				    
					// 貼り付け先ループ
					// 絞込み検索行を処理前の内容に戻す
					// WHR_ID → 退避した値に戻す　、DLT_FG → 1 にセットの行を追加する
					foreach (ushort beforeWHR_ID in grids)
					{
						// -絞込み検索の次の行(0番)を追加
						DataRow gridNewRow = grid.NewRow();
						// Each row built here is added to the table with its delete flag set.
						gridNewRow.SetField<ushort>("JB_ID", JobID);
						gridNewRow.SetField<ushort>("RTN_TYP_CD", RoutineType);
						gridNewRow.SetField<ushort>("ACT_ID", ActionID);
						// The rollback above drops the rows this paste added, so these rows carry
						// the recorded WHR_IDs back in with the delete flag, and ViewToData then
						// passes them on.
						gridNewRow.SetField<ushort>("WHR_ID", beforeWHR_ID);
						gridNewRow.SetField<ushort>("DLT_FG", 1);
						grid.Rows.Add(gridNewRow);
					}

					// 絞込み検索内容更新
					this.ViewToData();

					// 再表示
					this.DataToView();
				}
			}
			else
			{
				// 絞込み検索内容更新
				this.ViewToData();

				// A retry only saves the current slots and is treated as successful, so the
				// redisplay and cursor move below always run.
				e.Result = true;
			}

			// Gridに表示されていない箇所にセルカーソルが移動する場合はスクロールしてカーソルを表示する
			if (e.Result)
			{
				// 再表示
				this.DataToView();

				// 行ヘッダセット
				this.SetRowHeaderNarrow();

				// 行ヘッダ反映
				m_gridNarrow.Invalidate();

				if (null != e.LastRow)
				{
					// LastRow is a table row, so its grid index is looked up before the current
					// cell is moved to the last pasted cell, which scrolls it into view.
					int rowIndex = m_gridAssistNarrow.GetRowIndex(e.LastRow);
					this.m_gridNarrow.CurrentCell = this.m_gridNarrow[e.LastColumnIndex, rowIndex];
				}
			}
		}

		/// <summary>
		/// 絞り込み検索メニュークリア選択時のイベントハンドラメソッドです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント発生時の情報</param>
		private void ClickMenuClearNarrow(object sender, EventArgs e)
		{
			this.ClearNarrow();
		}

		/// <summary>
		/// 解除を実行します。
		/// </summary>
		private void ClearNarrow()
		{
			// Mirrors PasteNarrow: the flag keeps the grid layout during the assist's clear, and
			// AcceptChanges sets the rollback baseline used by PasteCompleteNarrow.
			m_clearFlag = true;

			// クリップボード内容取得前のキャッシュ状態をクリアする。
			m_dataSet.AcceptChanges();

			// Drives ClearCellNarrow for each selected cell and then PasteCompleteNarrow, as wired
			// in Initialize.
			m_gridAssistNarrow.ClearEx();

			m_clearFlag = false;
			DoFlushData();
			DoUpdateSQL();
		}

		/// <summary>
		/// セルの解除時に呼ばれます。
		/// </summary>
		/// <param name="e">イベント発生時の情報</param>
		private void ClearCellNarrow(ClearCellEventArgs e)
		{
			// A slot without a WHR_CND row has nothing to clear and counts as done.
			if (e.Row.IsNull("ROW"))
			{
				e.Result = true;
				return;
			}

			bool ret = true;

			// Becomes false only for the last cell and is passed as the second option flag to
			// SetCellNarrow.
			bool smallPacket = true;
			// 最終の場合
			if (e.IsLast)
			{
				// 最終振り分け情報更新
				smallPacket = false;
			}

			if (this.m_columnActionNarrowJoin.Index == e.ColumnIndex)
			{
				// Join, field and condition cells are cleared by setting the combo text to an
				// empty string, which SetCellNarrow maps back to a code through the combo.
				ret = this.SetCellNarrow(e.ColumnIndex, e.Row, string.Empty, new CellEditOption(false, smallPacket, false, false));
			}
			else if (this.m_columnActionNarrowAccessFieldName.Index == e.ColumnIndex)
			{
				ret = this.SetCellNarrow(e.ColumnIndex, e.Row, string.Empty, new CellEditOption(false, smallPacket, false, false));
			}
			else if (this.m_columnActionCondition.Index == e.ColumnIndex)
			{
				ret = this.SetCellNarrow(e.ColumnIndex, e.Row, string.Empty, new CellEditOption(false, smallPacket, false, false));
			}
			else if (this.m_columnActionNarrowMESData.Index == e.ColumnIndex)
			{
				// Clearing the MES data stores Data.Empty; CanSetDefaultValue then applies no
				// defaults, and DeleteBlankRowNarrow drops the slot if every other value is also
				// 0.
				ret = this.SetCellNarrow(e.ColumnIndex, e.Row, Data.Data.Empty, new CellEditOption(false, smallPacket, false, false));
			}

			e.Result = ret;
		}

		/// <summary>
		/// 絞り込み検索メニュー行削除選択時のイベントハンドラメソッドです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント発生時の情報</param>
		private void ClickMenuDeleteNarrow(object sender, EventArgs e)
		{
			this.DeleteRowNarrow();
		}

		/// <summary>
		/// 絞り込みセルの入力値検証イベントのハンドラメソッドです。
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント発生時の情報</param>
		private void CellValidatingGridNarrow(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Raised for the whole validation, so the DataToView called from SetCellNarrow keeps
			// the grid's row count and scroll position.
			m_clearFlag = true;

			// Only a cell whose edit is still pending is saved; leaving an unchanged cell does
			// nothing.
			if (m_gridNarrow.IsCurrentCellDirty)
			{
				if (m_dataHelper != null)
				{
					m_dataHelper.Dispose();
					m_dataHelper = null;
				}

				m_dataHelper = new DataHelper();

				// 変更を保存
				DataRowView view = m_viewNarrow[e.RowIndex];
				DataRow row = view.Row;

				bool ret = true;

				// The pending edited value is checked and stored; a rejected value cancels
				// validation, so focus stays in the cell and nothing is flushed.
				ret = this.SetCellNarrow(e.ColumnIndex, row, m_gridNarrow[e.ColumnIndex, e.RowIndex].EditedFormattedValue, new CellEditOption(true, false, false, false));

				if (false == ret)
				{
					e.Cancel = true;
				}
				else
				{
					DoFlushData();
					DoUpdateSQL();
				}
			}

			m_clearFlag = false;
		}
		#endregion

		#region FormMethod（共通）
		/// <summary>
		/// Disposeメソッドのオーバーライドです。
		/// </summary>
		/// <param name="disposing">マネージドリソースを解放する場合にはtrue</param>
		protected override void Dispose(bool disposing)
		{
			// The DataHelper is owned by this control and replaced often, so the last instance is
			// released here along with the designer components.
			if (disposing && m_dataHelper != null)
			{
				m_dataHelper.Dispose();
				m_dataHelper = null;
			}
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// O[ h fB^ Tp \bhBłB
		/// tH[U GfBj ۑɁA̓e ύX Ȃł BB
		///  \bh̓eBgŏ꒼łB
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_narrowDataOutline = new System.Windows.Forms.Label();
			this.m_narrowDataTitle = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
			this.m_sumInsertButton = new System.Windows.Forms.Button();
			this.m_deleteButton = new System.Windows.Forms.Button();
			this.m_upButton = new System.Windows.Forms.Button();
			this.m_downButton = new System.Windows.Forms.Button();
			this.m_gridNarrow = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
			this.m_menuNarrow = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.m_menuEditNarrow = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuCopyNarrow = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuPasteNarrow = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuClearNarrow = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuDeleteNarrow = new System.Windows.Forms.ToolStripMenuItem();
			this.m_columnActionNarrowOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_columnActionNarrowSort = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.m_columnActionNarrowJoin = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn();
			this.m_columnActionNarrowAccessFieldName = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn();
			this.m_columnActionNarrowAccessFieldDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.m_columnActionCondition = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomComboBoxColumn();
			this.m_columnActionNarrowMESData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
			this.m_columnActionNarrowMESDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.m_gridNarrow)).BeginInit();
			this.m_menuNarrow.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_narrowDataOutline
			// 
			this.m_narrowDataOutline.Location = new System.Drawing.Point(10, 40);
			this.m_narrowDataOutline.Name = "m_narrowDataOutline";
			this.m_narrowDataOutline.Size = new System.Drawing.Size(750, 30);
			this.m_narrowDataOutline.TabIndex = 0;
			this.m_narrowDataOutline.Text = "NarrowDataOutline";
			// 
			// m_narrowDataTitle
			// 
			this.m_narrowDataTitle.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
			this.m_narrowDataTitle.Location = new System.Drawing.Point(10, 10);
			this.m_narrowDataTitle.Name = "m_narrowDataTitle";
			this.m_narrowDataTitle.Size = new System.Drawing.Size(750, 20);
			this.m_narrowDataTitle.TabIndex = 0;
			this.m_narrowDataTitle.Text = "NarrowData";
			this.m_narrowDataTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_sumInsertButton
			// 
			this.m_sumInsertButton.Location = new System.Drawing.Point(40, 265);
			this.m_sumInsertButton.Name = "m_sumInsertButton";
			this.m_sumInsertButton.Size = new System.Drawing.Size(100, 40);
			this.m_sumInsertButton.TabIndex = 2;
			this.m_sumInsertButton.Text = "SumInsert";
			this.m_sumInsertButton.UseVisualStyleBackColor = true;
			this.m_sumInsertButton.Click += new System.EventHandler(this.ClickSumInsertButton);
			// 
			// m_deleteButton
			// 
			this.m_deleteButton.Location = new System.Drawing.Point(150, 265);
			this.m_deleteButton.Name = "m_deleteButton";
			this.m_deleteButton.Size = new System.Drawing.Size(100, 40);
			this.m_deleteButton.TabIndex = 3;
			this.m_deleteButton.Text = "Delete";
			this.m_deleteButton.UseVisualStyleBackColor = true;
			this.m_deleteButton.Click += new System.EventHandler(this.ClickDeleteButton);
			// 
			// m_upButton
			// 
			this.m_upButton.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.ArrowUp_32;
			this.m_upButton.Location = new System.Drawing.Point(640, 265);
			this.m_upButton.Name = "m_upButton";
			this.m_upButton.Size = new System.Drawing.Size(40, 40);
			this.m_upButton.TabIndex = 4;
			this.m_upButton.UseVisualStyleBackColor = true;
			this.m_upButton.Click += new System.EventHandler(this.ClickUpButton);
			// 
			// m_downButton
			// 
			this.m_downButton.Image = global::GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Icons.ArrowDown_32;
			this.m_downButton.Location = new System.Drawing.Point(690, 265);
			this.m_downButton.Name = "m_downButton";
			this.m_downButton.Size = new System.Drawing.Size(40, 40);
			this.m_downButton.TabIndex = 5;
			this.m_downButton.UseVisualStyleBackColor = true;
			this.m_downButton.Click += new System.EventHandler(this.ClickDownButton);
			// 
			// m_gridNarrow
			// 
			this.m_gridNarrow.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			this.m_gridNarrow.ColumnHeadersHeight = 20;
			this.m_gridNarrow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.m_gridNarrow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.m_columnActionNarrowOrder,
            this.m_columnActionNarrowSort,
            this.m_columnActionNarrowJoin,
            this.m_columnActionNarrowAccessFieldName,
            this.m_columnActionNarrowAccessFieldDataType,
            this.m_columnActionCondition,
            this.m_columnActionNarrowMESData,
            this.m_columnActionNarrowMESDataType});
			this.m_gridNarrow.Location = new System.Drawing.Point(40, 75);
			this.m_gridNarrow.Name = "m_gridNarrow";
			this.m_gridNarrow.RowHeadersWidth = 60;
			this.m_gridNarrow.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.m_gridNarrow.RowTemplate.Height = 20;
			this.m_gridNarrow.Size = new System.Drawing.Size(690, 182);
			this.m_gridNarrow.TabIndex = 1;
			this.m_gridNarrow.VirtualMode = true;
			this.m_gridNarrow.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGridNarrow);
			this.m_gridNarrow.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingGridNarrow);
			this.m_gridNarrow.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGridNarrow);
			this.m_gridNarrow.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedGridNarrow);
			this.m_gridNarrow.SelectionChanged += new System.EventHandler(this.SelectionChangedGridNarrow);
			this.m_gridNarrow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownGridNarrow);
			// 
			// m_menuNarrow
			// 
			this.m_menuNarrow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuEditNarrow,
            this.m_menuCopyNarrow,
            this.m_menuPasteNarrow,
            this.m_menuClearNarrow,
            this.m_menuDeleteNarrow});
			this.m_menuNarrow.Name = "m_menuNarrow";
			this.m_menuNarrow.Size = new System.Drawing.Size(69, 114);
			this.m_menuNarrow.Opening += new System.ComponentModel.CancelEventHandler(this.OpeningMenuNarrow);
			// 
			// m_menuEditNarrow
			// 
			this.m_menuEditNarrow.Name = "m_menuEditNarrow";
			this.m_menuEditNarrow.Size = new System.Drawing.Size(68, 22);
			this.m_menuEditNarrow.Click += new System.EventHandler(this.ClickMenuEditNarrow);
			// 
			// m_menuCopyNarrow
			// 
			this.m_menuCopyNarrow.Name = "m_menuCopyNarrow";
			this.m_menuCopyNarrow.Size = new System.Drawing.Size(68, 22);
			this.m_menuCopyNarrow.Click += new System.EventHandler(this.ClickMenuCopyNarrow);
			// 
			// m_menuPasteNarrow
			// 
			this.m_menuPasteNarrow.Name = "m_menuPasteNarrow";
			this.m_menuPasteNarrow.Size = new System.Drawing.Size(68, 22);
			this.m_menuPasteNarrow.Click += new System.EventHandler(this.ClickMenuPasteNarrow);
			// 
			// m_menuClearNarrow
			// 
			this.m_menuClearNarrow.Name = "m_menuClearNarrow";
			this.m_menuClearNarrow.Size = new System.Drawing.Size(68, 22);
			this.m_menuClearNarrow.Click += new System.EventHandler(this.ClickMenuClearNarrow);
			// 
			// m_menuDeleteNarrow
			// 
			this.m_menuDeleteNarrow.Name = "m_menuDeleteNarrow";
			this.m_menuDeleteNarrow.Size = new System.Drawing.Size(68, 22);
			this.m_menuDeleteNarrow.Click += new System.EventHandler(this.ClickMenuDeleteNarrow);
			// 
			// m_columnActionNarrowOrder
			// 
			this.m_columnActionNarrowOrder.HeaderText = "XX";
			this.m_columnActionNarrowOrder.Name = "m_columnActionNarrowOrder";
			this.m_columnActionNarrowOrder.ReadOnly = true;
			this.m_columnActionNarrowOrder.Visible = false;
			// 
			// m_columnActionNarrowSort
			// 
			this.m_columnActionNarrowSort.HeaderText = "Sort";
			this.m_columnActionNarrowSort.Name = "m_columnActionNarrowSort";
			this.m_columnActionNarrowSort.ReadOnly = true;
			this.m_columnActionNarrowSort.Visible = false;
			// 
			// m_columnActionNarrowJoin
			// 
			this.m_columnActionNarrowJoin.FillWeight = 69F;
			this.m_columnActionNarrowJoin.HeaderText = "Join";
			this.m_columnActionNarrowJoin.Name = "m_columnActionNarrowJoin";
			this.m_columnActionNarrowJoin.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.m_columnActionNarrowJoin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.m_columnActionNarrowJoin.Width = 78;
			// 
			// m_columnActionNarrowAccessFieldName
			// 
			this.m_columnActionNarrowAccessFieldName.FillWeight = 140F;
			this.m_columnActionNarrowAccessFieldName.HeaderText = "AccessFieldName";
			this.m_columnActionNarrowAccessFieldName.Name = "m_columnActionNarrowAccessFieldName";
			this.m_columnActionNarrowAccessFieldName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.m_columnActionNarrowAccessFieldName.Width = 154;
			// 
			// m_columnActionNarrowAccessFieldDataType
			// 
			this.m_columnActionNarrowAccessFieldDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.m_columnActionNarrowAccessFieldDataType.FillWeight = 68F;
			this.m_columnActionNarrowAccessFieldDataType.HeaderText = "DataType";
			this.m_columnActionNarrowAccessFieldDataType.Name = "m_columnActionNarrowAccessFieldDataType";
			this.m_columnActionNarrowAccessFieldDataType.ReadOnly = true;
			this.m_columnActionNarrowAccessFieldDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.m_columnActionNarrowAccessFieldDataType.Width = 73;
			// 
			// m_columnActionCondition
			// 
			this.m_columnActionCondition.FillWeight = 69F;
			this.m_columnActionCondition.HeaderText = "Condition";
			this.m_columnActionCondition.Name = "m_columnActionCondition";
			this.m_columnActionCondition.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.m_columnActionCondition.Width = 69;
			// 
			// m_columnActionNarrowMESData
			// 
			this.m_columnActionNarrowMESData.ColumnType = DataCommon.UsableData.TYPE.DBActWhereVal;
			this.m_columnActionNarrowMESData.FillWeight = 164F;
			this.m_columnActionNarrowMESData.HeaderText = "Data(MESInterfaceUnit)";
			this.m_columnActionNarrowMESData.Name = "m_columnActionNarrowMESData";
			this.m_columnActionNarrowMESData.ShowConstMacro = true;
			this.m_columnActionNarrowMESData.ShowDeviceTag = true;
			this.m_columnActionNarrowMESData.ShowVariableGlobal = true;
			this.m_columnActionNarrowMESData.ShowVariableLocal = true;
			this.m_columnActionNarrowMESData.Width = 180;
			// 
			// m_columnActionNarrowMESDataType
			// 
			this.m_columnActionNarrowMESDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.m_columnActionNarrowMESDataType.FillWeight = 68F;
			this.m_columnActionNarrowMESDataType.HeaderText = "DataType";
			this.m_columnActionNarrowMESDataType.Name = "m_columnActionNarrowMESDataType";
			this.m_columnActionNarrowMESDataType.ReadOnly = true;
			this.m_columnActionNarrowMESDataType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.m_columnActionNarrowMESDataType.Width = 74;
			// 
			// ActionDBComNarrowControl
			// 
			this.Controls.Add(this.m_gridNarrow);
			this.Controls.Add(this.m_downButton);
			this.Controls.Add(this.m_upButton);
			this.Controls.Add(this.m_deleteButton);
			this.Controls.Add(this.m_sumInsertButton);
			this.Controls.Add(this.m_narrowDataTitle);
			this.Controls.Add(this.m_narrowDataOutline);
			this.Name = "ActionDBComNarrowControl";
			this.Size = new System.Drawing.Size(770, 390);
			((System.ComponentModel.ISupportInitialize)(this.m_gridNarrow)).EndInit();
			this.m_menuNarrow.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// jɎgpU[C\[XˑĂJXg̕\\[XǂݍݗpԂɂ鑝B
		/// </summary>
		public override void LoadResource()
		{
			// Control, menu and top-left header texts all come from the project's resource
			// manager.
			System.Resources.ResourceManager rm = Properties.Resources.ResourceManager;

			// Form
			ResourceHelper.LoadResource(rm, this);
			ResourceHelper.LoadResource(rm, this, this.m_menuNarrow);
			this.m_gridNarrow.TopLeftHeaderCell.Value = Properties.Resources.ActionDBComNarrowControl_m_gridNarrow_TopLeft;
		}

		/// <summary>
		/// yCk̗LpꂽƂ̋@\\܂s܂B
		/// </summary>
		/// <param name="pageData">yCŊEJFؑւɕꂽf[^[Warsay</param>
		public override void EnterPage(PageData pageData)
		{
			// ÑOT̔r
			m_tableNarrow.Rows.Clear();

			// fR[hBrł
			this.m_gridAssistNarrow.Sort(this.m_columnActionNarrowOrder, System.ComponentModel.ListSortDirection.Ascending);
			// The table was emptied just above, so the eight slots are created fresh each time the
			// page is entered, and DataToView then fills them from the stored conditions.
			this.CreateDataNarrow();
			this.DataToView();

			// Button state is recomputed for the selection left after the reload.
			this.m_sumInsertButton.Enabled = CanSumInsertNarrow();
            
            m_editing = false;
		}

		/// <summary>
		/// yCf[^[WMłBB
		/// y[W̕\̍XNAIɌĂяoBB
		/// </summary>
		/// <param name="pageData">yCŊEJFؑւɕꂽf[^[Warsay</param>
		/// <returns>yCt炢Ă悢If[^[Wԗp</returns>
		/// <remarks><see cref="EnterPage"/>ɑ΂đÂ̂</remarks>
		public override bool CanLeavePage(PageData pageData)
		{
			bool ret = true;

			// The slots are always saved before leaving; the WHERE checks run only when the page
			// result is OK.
			this.ViewToData();
			if (PageResult.OK == this.PageResult)
			{
				ret = this.CanLeavePageOK();
			}

			return ret;
		}

		/// <summary>
		/// OKでページを離れる際の絞り込み条件の検査を行います。
		/// </summary>
		/// <returns>問題なければtrue</returns>
		private bool CanLeavePageOK()
		{
			bool ret = true;

			DataSet errorSet;
			// Validates the saved conditions of this job, routine and action; on failure the error
			// set is shown and then used to place the focus.
			if (false == DBCommunicationActionFormIF.CheckWhereConditions(this.JobID, this.RoutineType, this.ActionID, out errorSet))
			{
				MessageHelper.ShowError(this, errorSet, Messages.DefaultToolErrorMsg_0061);
				ret = false;
			}

			if (false == ret)
			{
				this.SetFocus(errorSet);
			}

			return ret;
		}

		/// <summary>
		/// yCeʂɕK͂鍀ڂی삵܂B
		/// 
		/// </summary>
		/// <remarks>`F㑤 J镪̓TuːȝڂׂBaݏㅟ픽ɒʒmȂń`FbNłȂ̂ŕKv</remarks>
		/// <returns>`F㑤̃L[</returns>
		[SuppressMessage("Microsoft.Performance", "CA1804:RemoveUnusedLocals", Justification = "It is necessary to create a structure used for callback.")]
		public override List<FormKeys> GetErrorFromData()
		{
			// Two keys are returned, one for the action and one for the job; "{0,0:X}" writes the
			// first value in hex with no padding, so 256 with JobID 3 gives "100_3".
			return new List<FormKeys>
			{
                new FormKeys(string.Format("{0,0:X}_{1}_{2}_{3}", GetActionErrorNote(this.RoutineType), this.JobID, this.RoutineType, this.ActionID)),	// ACṴG[
				new FormKeys(string.Format("{0,0:X}_{1}", 256, JobID)),											// jG[
			};
		}

		/// <summary>
		/// yCf[^[Wt[ɓĂȂ̂ŕKvBB
		/// </summary>
		/// <returns>t[Ȃtrue</returns>
		public override bool IsEditing()
		{
			// True once any edit path has changed a condition since EnterPage.
			return this.m_editing;
		}

		/// <summary>
		/// Kvȃe[ubhύX̂ɌĂяoBB
		/// </summary>
		/// <param name="tableID">Kvȃe[ubhID</param>
		public override void ChangeTable(ushort tableID)
		{
			// The table ID is not used; the grid is rebuilt from the stored conditions whatever
			// table is passed.
			this.DataToView();
		}

		/// <summary>
		/// KvȃtbVBK{Ƀtbs邽BB
		/// </summary>
		public override void FlushChildData()
		{
			// Saving blank-slot deletions and the dataset is the same step as in CanLeavePage.
			this.ViewToData();
		}

		/// <summary>
		/// f[^[WǍlȂ֐iǍɒlς邽߁j
		/// </summary>
		public override void LoadChildData()
		{
			// The flag keeps the grid's row count and scroll position while the slots are
			// reloaded.
			m_clearFlag = true;
			this.DataToView();
			m_clearFlag = false;
		}
		#endregion

		#region FormMethod
		/// <summary>
		/// p[g݂ԕiVŃe[uݒՕԂԂj
		/// </summary>
		private void ClickUpButton(object sender, EventArgs e)
		{
			// 폜ꂽxbZ[W\ɖmjOɌĂяo
			this.m_ignoreSelectionChanged = true;

			// グ
			this.m_gridAssistNarrow.UpRow();

			// tONA
			this.m_ignoreSelectionChanged = false;

			//O
			SetUpDownDataNarrow();

			// {^Ԃ
			this.m_sumInsertButton.Enabled = CanSumInsertNarrow();
			// SelectionChanged was suppressed during the move, so all four buttons are refreshed
			// here, including the delete button that SelectionChanged never touches.
			this.m_deleteButton.Enabled = CanDeleteRowNarrow();
			this.m_upButton.Enabled = m_gridAssistNarrow.CanUpRow();
			this.m_downButton.Enabled = m_gridAssistNarrow.CanDownRow();
		}

		/// <summary>
		/// p[g݂ԕiVŃe[uݒՕԂԂj
		/// </summary>
		private void ClickDownButton(object sender, EventArgs e)
		{
			// 폜ꂽxbZ[W\ɖmjOɌĂяo
			this.m_ignoreSelectionChanged = true;

			// グ
			this.m_gridAssistNarrow.DownRow();

			// tONA
			this.m_ignoreSelectionChanged = false;

			//O
			SetUpDownDataNarrow();

			// {^Ԃ
			this.m_sumInsertButton.Enabled = CanSumInsertNarrow();
			// Same refresh as after a move up.
			this.m_deleteButton.Enabled = CanDeleteRowNarrow();
			this.m_upButton.Enabled = m_gridAssistNarrow.CanUpRow();
			this.m_downButton.Enabled = m_gridAssistNarrow.CanDownRow();
		}

		/// <summary>
		/// p[g݂ԕiVŃe[uݒՕԂԂj
		/// </summary>
		private void SetUpDownDataNarrow()
		{
			// 칈΍ォ猩
			foreach (DataRow view in m_tableNarrow.Rows)
			{
				// SwapRowNarrow swaps slot contents but leaves ODR in place, so each WHR_CND row
				// now in a slot takes that slot's order.
				if (DBNull.Value != view["ROW"])
				{
					DataRow row = (DataRow)view["ROW"];
					row["ODR"] = view["ODR"];

					// 1AOR̂Ƃ́AOR̕sڂNA
					// (nRAIѐHóAʒu͑nRKvȂ̂ŌĂяoRK)
					ushort odr = (ushort)view["ODR"];
					// The first condition has no join, so the row moved into ODR 1 has its join
					// code set to 0 in both the slot and the data row.
					if (1 == odr)
					{
						view["JN_TYP_CD"] = 0;
						row["JN_TYP_CD"] = 0;
					}

					// 2After1A2̍sڂ0ȊOȂ珇sⓙɕύXׂAƉ
					// (nRAIѐHóAʒu͑\0ɂỡŃsڂ̒lɕsΉmސ͂Ȃ@۽ߌĂяoR)
					ushort joinType = (ushort)view["JN_TYP_CD"];
					// The row moved down into ODR 2 may still carry join 0 from ODR 1; it gets
					// join 1. Example: swapping ODR 1 and 2 clears the join of the row now first
					// and sets 1 on the row now second.
					if (2 == odr && joinType == 0)
					{
						view["JN_TYP_CD"] = 1;
						row["JN_TYP_CD"] = 1;
					}
				}
			}

			// Runs after every move, even when the slots hold no conditions, and marks the page
			// edited.
			DoFlushData();
			DoUpdateSQL();
			m_editing = true;
		}

		/// <summary>
		/// CanDeleteRowNarrowDŎKpꂽs폜APrepareDeleteRowNarrowł ê̍s𒊏oBČĂяoB܂DeleteRowNarrow
		/// DoDeleteRowNarrow폜KB
		/// </summary>
		private void ClickDeleteButton(object sender, EventArgs e)
		{
			this.DeleteRowNarrow();
		}

		/// <summary>
		/// 폜B
		/// </summary>
		private void DeleteRowNarrow()
		{
			// Runs only with a selection, and asks for confirmation only when at least one
			// selected slot holds a deletable condition.
			if (this.CanDeleteRowNarrow())
			{
				List<DataRow> deletingRows;
				bool ret = this.PrepareDeleteRowNarrow(out deletingRows);
				if (ret)
				{
					this.DoDeleteRowNarrow(deletingRows, true);
				}
			}
		}

		/// <summary>
		/// 폜ꂽZƍsK΍ÔɈk݂邩`FbNB
		///  - s폜ɂāAǉŃZzuꂽ悤͂Ȃ߁Aꉞ`FbNB
		/// </summary>
		private bool CanDeleteRowNarrow()
		{
			bool ret = true;

			// No rows or no selected cells means nothing can be deleted.
			if (0 >= m_gridNarrow.Rows.Count || 0 >= m_gridNarrow.SelectedCells.Count)
			{
				ret = false;
			}

			return ret;
		}

		/// <summary>
		/// 폜ꂽsĂ邩鍐Zbg\ɗpӂB
		/// </summary>
		/// <param name="deletingRows">폜ꂽsԕp</param>
		private bool PrepareDeleteRowNarrow(out List<DataRow> deletingRows)
		{
			deletingRows = new List<DataRow>();

			// 킹đI
			SortedSet<int> selectedRows = new SortedSet<int>();
			// Several selected cells on one row collapse to one index, and SortedSet keeps the
			// indexes in ascending order.
			foreach (DataGridViewCell cell in m_gridNarrow.SelectedCells)
			{
				selectedRows.Add(cell.RowIndex);
			}

			// Ȃ̂̍sڎw肳ĂȂ̂폜saWHR_ID  > 0Asڂ
			foreach (int index in selectedRows)
			{
				// The indexes are grid, and therefore view, indexes.
				DataRowView view = m_viewNarrow[index];
				DataRow row = view.Row;
				ushort wHR_ID = (ushort)row["WHR_ID"];
				// Empty slots and conditions created in this session still carry WHR_ID 0 and are
				// skipped.
				if (wHR_ID > 0)
				{
					deletingRows.Add(row);
				}
			}

			// False when nothing qualifies, so no confirmation is shown.
			return 0 < deletingRows.Count;
		}

		/// <summary>
		/// polUT[łĂ΍쐬䍑ڂ폜܂B
		/// </summary>
		/// <param name="deletingRows">폜ꂽs̃\[Xԍp</param>
		/// <param name="confirm">_CAO\邩ifalsȅꍇ͕\j</param>
		private void DoDeleteRowNarrow(List<DataRow> deletingRows, bool confirm)
		{
			bool ret = true;

			if (confirm)
			{
				// Cancel is the default button, so pressing Enter on the dialog does not delete.
				string message = Messages.ActionDBComNarrowControl_ConfirmDelete;
				DialogResult res = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
				if (DialogResult.OK != res)
				{
					ret = false;
				}
			}

			if (ret)
			{
				foreach (DataRow view in deletingRows)
				{
					// deletingRows are slot rows; the delete flag goes on the linked WHR_CND row.
					DataRow row = (DataRow)view["ROW"];
					row["DLT_FG"] = 1;
				}

				// DataToView skips rows flagged deleted, so the slots reload empty after the save.
				this.ViewToData();
				this.DataToView();
				DoFlushData();
				DoUpdateSQL();
				m_editing = true;
			}
		}

		/// <summary>
		/// row1row2打っ雮V
		/// </summary>
		/// <param name="row1">1</param>
		/// <param name="row2">2</param>
		private void SwapRowNarrow(DataRow row1, DataRow row2)
		{
			// ɁA_[\ TABLE ItemArray Őݒ肳bTX̂ 
			// 鍀ڂ̓[\ TABLE ɓĂȂ悤
			// N[ɂ

			// row2AACe[u̔ԍ^؂ւ̂߂̏ǉB蓮Œノɒlݒ
			object[] items = (object[])row2.ItemArray.Clone();

			// row1AACe[u̔ԍ^؂ւ̂߂̏ǉB蓮Œノɒlݒ
			object[] items2 = (object[])row1.ItemArray.Clone();
			// Every value is swapped except index 0 (ODR), including the ROW link. Example: {1, A,
			// ...} and {2, B, ...} become {1, B, ...} and {2, A, ...}; SetUpDownDataNarrow then
			// writes the slot order into A and B.
			items[0] = row1.ItemArray[0];
			items2[0] = row2.ItemArray[0];

			row1.ItemArray = items;
			row2.ItemArray = items2;
		}

		/// <summary>
		/// Zbg\\ăZbg
		/// </summary>
		private void SetRowHeaderNarrow()
		{
			for (int i = 0; i < m_gridNarrow.Rows.Count; i++)
			{
				// Shows the order right-aligned in four characters, e.g. 3 becomes "   3"; the
				// value is read through CellValueNeeded.
				m_gridNarrow.Rows[i].HeaderCell.Value = string.Format("{0,4}", m_gridNarrow.Rows[i].Cells[m_columnActionNarrowOrder.Index].Value);
			}
		}

		/// <summary>
		/// vZbgĂAZbg\\
		/// </summary>
		private void CreateDataNarrow()
		{
			// ő吔l[8
			for (int i = 0; i < 8; i++)
			{
				ushort order = (ushort)(i + 1);
				// Only ODR, ROW and VALID are set here; the other columns stay DBNull until
				// EraseDataNarrow in DataToView zeroes them, which the ushort casts elsewhere rely
				// on.
				m_tableNarrow.Rows.Add(order, DBNull.Value, 0);
			}

			m_gridNarrow.RowCount = m_tableNarrow.Rows.Count;
			// Grid row 0 is the ODR 1 slot, whose join is never edited.
			m_gridNarrow[m_columnActionNarrowJoin.Index, 0].ReadOnly = true;
		}

		/// <summary>
		/// Zbg\
		/// </summary>
		private void EraseDataNarrow()
		{
			// ő吔l[8
			for (int i = 0; i < 8; i++)
			{
				// Indexes rows 0 to 7 directly, so CreateDataNarrow must have run; every slot is
				// reset to empty with no link to the previous dataset.
				ushort order = (ushort)(i + 1);
				DataRow row = m_tableNarrow.Rows[i];
				row.ItemArray = new object[] { order, DBNull.Value, 0, 0, 0, 0, 0, Data.Data.Empty, 0, 0, };
			}
		}

		/// <summary>
		/// f[^Ztl[u[pɕϊ֐
		/// </summary>
		private void DataToView()
		{
			// LoadDataSet replaces m_dataSet, so all old ROW links are stale until EraseDataNarrow
			// clears them and the loop below relinks.
			this.LoadDataSet();
			this.EraseDataNarrow();

			// DataHelperԂ
			if (m_dataHelper != null)
			{
				m_dataHelper.Dispose();
				m_dataHelper = null;
			}
			// A new DataHelper is built for each reload and then used to rebuild Data values from
			// the stored columns.
			m_dataHelper = new DataHelper();

			// W\
			DataTable grid = m_dataSet.Tables["WHR_CND"];
			// Without a WHR_CND table every slot stays empty.
			if (null != grid)
			{
				// отԂΐ
				int currentRow;
				int currentColumn;
				// Outside a paste, clear, validation or LoadChildData, the field combo is refilled
				// with the grid emptied, then the row count, the read-only join cell and the
				// scroll position are restored.
				if (false == this.m_clearFlag)
				{
					currentRow = m_gridNarrow.FirstDisplayedScrollingRowIndex;
					currentColumn = m_gridNarrow.FirstDisplayedScrollingColumnIndex;

					m_gridNarrow.RowCount = 0;

					// AXChڕ\ݒ466ⓦ̕iƁAXNꍇlݒŃ\guȂ\throw
					ActionCommon.SetSettingComboField(m_columnActionNarrowAccessFieldName, m_fieldList.ToArray());

					m_gridNarrow.RowCount = m_tableNarrow.Rows.Count;
					m_gridNarrow[m_columnActionNarrowJoin.Index, 0].ReadOnly = true;

					m_gridNarrow.FirstDisplayedScrollingRowIndex = currentRow;
					m_gridNarrow.FirstDisplayedScrollingColumnIndex = currentColumn;
				}

				// ԍʂ̏W R[hJ
				foreach (DataRow dbComRow in grid.Rows)
				{
					// Rows flagged deleted are not shown; each live row fills the slot named by
					// its ODR, with VALID set to 1.
					ushort dltFlg = (ushort)dbComRow["DLT_FG"];
					if (0 == dltFlg)
					{

						ushort order = (ushort)dbComRow["ODR"];

						// ODR is 1-based, so ODR 3 fills table row 2; an ODR of 0 or above 8 has
						// no slot and the Rows indexer throws, and when two rows share an ODR the
						// later one wins.
						int tableIndex = order - 1;	// Zbgɔԍ0[XȂ̂1鑝
						DataRow tableRow = m_tableNarrow.Rows[tableIndex];

						// ƃfʐݒ
						ushort dataCategory = (ushort)dbComRow["CMPRNG_CLS_CD"];
						ushort dataTag = (ushort)dbComRow["CMPRNG_DT_TG_ID"];
						ushort dataID = (ushort)dbComRow["CMPRNG_DT_ID"];
						ushort constType = (ushort)dbComRow["CMPRNG_DT_TYP_CD"];
						string constValue = (string)dbComRow["CMPRNG_CNST"];
						// The comparison value is rebuilt from category, tag, ID, constant type
						// and constant text, and its display type is derived from it.
						Data.Data data = m_dataHelper.MakeData(dataCategory, dataTag, dataID, constType, constValue);
						ushort displayType = m_dataHelper.GetDisplayDataType(data, 0);

						// ACѐHҘtĎ^p 
						ushort fieldID = (ushort)dbComRow["FLD_ID"];
						ushort fieldDataType = 0;
						// Field ID 0 means no field chosen and gets data type 0 without a lookup;
						// any other ID must be in m_fieldList.
						if (fieldID != 0)	// 0̏, DBNull 0
						{
							// fieldID  wɗpꂽACfB
							// ͎g Fiel^p܂肱̂܂܂Ғ l
							fieldDataType = GetDataType(fieldID);
						}

						// swɐݒ
						tableRow.ItemArray = new object[] {
							dbComRow["ODR"],
							dbComRow,
							1,
							dbComRow["JN_TYP_CD"],
							fieldID,
							fieldDataType,
							dbComRow["CMPRNG_TYP_CD"],
							data,
							displayType,
							dbComRow["WHR_ID"],
						};
					}
				}

			}

			// Zbg\
			this.SetRowHeaderNarrow();

			//Ȃ\(_OƂ͓蕶\Ȃ)܂ݒlĂ
			m_gridNarrow.Invalidate();
		}

		/// <summary>
		/// nŕꂽ[^Lbv\߁ADBxACeʂɗp悤dataSetɕϊB
		/// </summary>
		private void LoadDataSet()
		{
			// ꍇXꍇavĎgpĂύX"gai½
			// DataSetًNɓǂݍ݂݂ANːݒlŗpĂ郌R[h͈cDB DBϊɍVVIɂĂB
			DBCommunicationActionFormIF.GetData(
				this.JobID,
				this.RoutineType,
				this.ActionID,
				out m_dataSet);
			// DataSetACѐΉ
			// TABLE FIELD̓ƂȂΉAŌĎ爵i_TO[ɃnhCxgAʂɕۑj
			// OH Cubj

			// Ai~s
			DataTable accFieldsTable = m_dataSet.Tables["DB_COM"];
			// The access table ID comes from the first DB_COM row, so the dataset must hold at
			// least one; the field list for the combo is built from it.
			DataRow accFieldsRow = accFieldsTable.Rows[0];
			ushort tableID = (ushort)accFieldsRow["TBL_ID"];

			// ACѐꗗňꗗݒfBbNɔԍƑΏIball}gƑΏۂ͕񓯊]gACѐȂ̂j
			// Ƃǂ͌ANAvZɊ֘Af[oȂ悤ɁAWʂ璊oꉞȂƍ폜ĂB
			m_fieldList = new List<ActionCommon.AccessFieldInfo>(ActionCommon.GetFields(m_dataSet, tableID));

			// WHRʂ̂ȊOe[uOA㑱͏ȗj
			// ႤAWHRȊO table폜ĂB̂ő㑱Œݒ葤̏ΏۂȂƂȂ
			// `FbNsāAݒŏoAXȑdodB
			// Vɂڂ̏폜ύX悤sء悭ċA悭悤łB
			// ϓɂڂe[u悤Ɣ߂ondelete
			List<DataTable> deleteTable = new List<DataTable>();
			// Tables are collected first and removed afterwards because the collection cannot
			// change while it is enumerated; only WHR_CND survives, and that is all SetData
			// receives.
			foreach (DataTable table in m_dataSet.Tables)
			{
				if (table.TableName != "WHR_CND")
				{
					deleteTable.Add(table);
				}
			}

			foreach (DataTable deleteItem in deleteTable)
			{
				m_dataSet.Tables.Remove(deleteItem);
			}
		}

		/// <summary>
		/// 指定されたフィールドIDのデータ型を取得します。
		/// </summary>
		/// <param name="fieldID">フィールドID</param>
		/// <returns>データ型</returns>
		private ushort GetDataType(ushort fieldID)
		{
			// Returns the type code of the first field with this ID; an ID not in the list throws.
			return m_fieldList.First(info => info.ID == fieldID).TypeCode;
		}

		/// <summary>
		/// t[ݒ͓
		/// </summary>
		private void ViewToData()
		{
			// Blank slots are flagged deleted before the dataset is handed back.
			this.DeleteBlankRowNarrow();
			DBCommunicationActionFormIF.SetData(
				this.JobID,
				this.RoutineType,
				this.ActionID,
				m_dataSet);
		}

		/// <summary>
		/// t[ݒ̗Ug0ɕۑĂȁB
		/// 
		/// </summary>
		private void DeleteBlankRowNarrow()
		{
			foreach (DataRow viewRow in m_tableNarrow.Rows)
			{
				// sł
				if (DBNull.Value != viewRow["ROW"])
				{
					// A linked slot is dropped unless something is set: a join on any ODR but 1, a
					// field, a condition or non-empty data. Example: ODR 1 with only join 2 is
					// dropped; ODR 3 with only join 1 is kept.
					bool isDelete = true;

					// ͒lĂȂƂl0ȏ΍sساȒlȂƉ
					ushort odr = (ushort)viewRow["ODR"];
					ushort joinType = (ushort)viewRow["JN_TYP_CD"];
					ushort accessFieldID = (ushort)viewRow["FLD_ID"];
					ushort compareType = (ushort)viewRow["CMPRNG_TYP_CD"];
					Data.Data compairData = (Data.Data)viewRow["UI_COMPAIRING_DATA"];
					// Comparing against decimal 1 is the same test as ODR not equal to 1.
					if (0 != joinType && new decimal(1) != odr)
					{
						// sڂĂȂԂɏl0ȏĂꍇ
						// wɗ\
						isDelete = false;
					}
					else if (0 != accessFieldID)
					{
						// 쐬㖢͒lAWHR_IDvZbgĂȂƂDB
						// ͒l͗pĂȁB
						isDelete = false;
					}
					else if (0 != compareType)
					{
						// 
						isDelete = false;
					}
					else if (Data.Data.Empty != compairData)
					{
						// f[^
						isDelete = false;
					}

					// sꍇ͎ۂ0ɗpĂȂAVsڂڍsݒő
					if (isDelete)
					{
						// rowhr.ξL̊e[u͒lǂ݂݂B
						DataRow viewDataRow = (DataRow)viewRow["ROW"];
						// The WHR_CND row is flagged deleted and the slot unlinked, so a later
						// edit creates a new row through GetDataTargetRowNarrow.
						viewDataRow["DLT_FG"] = 1;

						// să\܂Z
						viewRow["ROW"] = DBNull.Value;
					}
				}
			}
		}

		/// <summary>
		/// HnňwɊ܂܂鍀ڃLKĂ邩`FbNB
		/// </summary>
		/// <param name="value">̒l</param>
		/// <param name="columnIndex">ݒ̈箪No</param>
		/// <returns>LȒlȂAtrue</returns>
		private bool CheckItemGridNarrow(object value, int columnIndex)
		{
			// Combo values are valid only when their text maps to an item; GetComboValue returns
			// DBNull for text not in the list.
			if (m_columnActionNarrowJoin.Index == columnIndex)
			{
				// Sڂɗp
				object tmp = ResourceHelper.GetComboValue(this.m_columnActionNarrowJoin, value.ToString());
				if (DBNull.Value == tmp)
				{
					return false;
				}
			}
			else if (m_columnActionNarrowAccessFieldName.Index == columnIndex)
			{
				// sڂ͑Ώۃt
				object tmp = ResourceHelper.GetComboValue(this.m_columnActionNarrowAccessFieldName, value.ToString());
				if (DBNull.Value == tmp)
				{
					return false;
				}
			}
			else if (m_columnActionCondition.Index == columnIndex)
			{
				// sڂ͔r
				object tmp = ResourceHelper.GetComboValue(this.m_columnActionCondition, value.ToString());
				if (DBNull.Value == tmp)
				{
					return false;
				}
			}
			else if (m_columnActionNarrowMESData.Index == columnIndex)
			{
				// sϒl
				if (false == DataCommon.CheckData(m_columnActionNarrowMESData, value))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// zwɐ݂鍀ڂݒlɁAݒeʂɗp݂郌R[h(DataSet)ɐݒE
		/// </summary>
		/// <param name="row">zwɐ݂鍀ڂݒlĂsf[^[[</param>
		private void SetDataTargetRowNarrow(DataRow row)
		{
			// tDB̍sꂪȂꍇ

			// s֍sݒ
			DataRow dataRow = this.GetDataTargetRowNarrow(row);

			// Copies the slot into its WHR_CND row, splitting the Data value into category, ID,
			// tag and constant and deriving its constant type.
			Data.Data data = (Data.Data)row["UI_COMPAIRING_DATA"];

			dataRow["JN_TYP_CD"] = row["JN_TYP_CD"];
			dataRow["FLD_ID"] = row["FLD_ID"];
			dataRow["CMPRNG_TYP_CD"] = row["CMPRNG_TYP_CD"];
			dataRow["CMPRNG_CLS_CD"] = data.Category;
			dataRow["CMPRNG_DT_ID"] = data.ID;
			dataRow["CMPRNG_DT_TG_ID"] = data.Tag;
			dataRow["CMPRNG_CNST"] = data.Value;
			dataRow["CMPRNG_DT_TYP_CD"] = DataHelper.GetConstDataType(data, 0);
			dataRow["JB_ID"] = JobID;
			dataRow["RTN_TYP_CD"] = RoutineType;
			dataRow["ACT_ID"] = ActionID;
			dataRow["ODR"] = row["ODR"];			// order
			// Writing the delete flag as 0 also revives a row that an earlier pass had flagged
			// deleted.
			dataRow["DLT_FG"] = 0;
		}

		/// <summary>
		/// zwɐ݂鍀ڂݒeʂɗp݂zwFçsF[^[[QƂLbv\֎B
		/// </summary>
		/// <param name="row">zwɐ݂鍀ڂݒlĂsf[^[[</param>
		/// <returns>zwɐ݂鍀ڂݒeʂɗp݂zwFçsF[^[[QƂ</returns>
		private DataRow GetDataTargetRowNarrow(DataRow row)
		{
			DataRow dataRow = null;
			// An empty slot gets a new WHR_CND row with WHR_ID 0, added to the table and linked at
			// once; SetDataTargetRowNarrow fills its other columns.
			if (DBNull.Value == row["ROW"])
			{
				DataTable table = m_dataSet.Tables["WHR_CND"];
				dataRow = table.NewRow();
				dataRow["WHR_ID"] = 0;
				table.Rows.Add(dataRow);

				row["ROW"] = dataRow;
			}
			else
			{
				dataRow = (DataRow)row["ROW"];
			}

			return dataRow;
		}

		/// <summary>
		/// sĂSڂ̃ZݒLȂ΍săCݒł悤邩`FbN
		/// </summary>
		/// <returns>ݒł悤true</returns>
		private bool CanSumInsertNarrow()
		{
			// An empty selection starts false and stays false, since the loop never runs.
			bool ret = 0 < m_gridNarrow.SelectedCells.Count;

			HashSet<int> rows = new HashSet<int>();
			foreach (DataGridViewCell cell in m_gridNarrow.SelectedCells)
			{
				rows.Add(cell.RowIndex);

				// Bulk insert is allowed only when the selected cells lie on a single row; an
				// empty selection does not pass.
				if (rows.Count > 1)
				{
					ret = false;
					break;
				}
			}

			return ret;
		}

		/// <summary>
		/// ACg
		/// </summary>
		/// <param name="selectedDataList"></param>
		private void DoSumInsertNarrow(IList<Data.Data> selectedDataList)
		{
			if (m_dataHelper != null)
			{
				m_dataHelper.Dispose();
				m_dataHelper = null;
			}

			// Used below to derive the display type of each inserted value.
			m_dataHelper = new DataHelper();

			// CanSumInsertNarrow rejects an empty selection, so the selection holds at least
			// one cell here.
			int beginRow = m_gridNarrow.SelectedCells[0].RowIndex;

			bool cotinue = true;
			// Warns when the items overrun the grid. Example: eight rows, start row 6 and four
			// items give 8 - 6 = 2 < 4, so a confirmation is shown and, on OK, only rows 6 and 7
			// are filled.
			if (m_gridNarrow.RowCount - beginRow < (selectedDataList.Count))
			{
				string message = Messages.ActionDBComNarrowControl_ConfirmInsert;
				DialogResult res = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
				if (DialogResult.OK != res)
				{
					cotinue = false;
				}
			}

			if (cotinue)
			{
				// Scans the target rows for existing data; the first occupied row asks once
				// whether to overwrite, OK ends the scan and Cancel abandons the insert.
				int endRow = beginRow + selectedDataList.Count - 1;
				for (int i = beginRow; i <= endRow; i++)
				{
					if (m_gridNarrow.RowCount - 1 < i)
					{
						break;
					}

					// Table index and view index name the same slot here, because table row i
					// keeps ODR i+1 and the view is sorted by ODR.
					DataRow row = m_tableNarrow.Rows[i];

					// 荬e[ubhɒ`Ă͈͂ɂ͖߂ĂȂ
					// 0(......)
					Data.Data data = (Data.Data)row["UI_COMPAIRING_DATA"];
					if (Data.Data.Empty != data)
					{
						string message = Messages.ActionDBComNarrowControl_ConfirmInsert_Overwrite;
						DialogResult res = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
						if (DialogResult.OK == res)
						{
							break;
						}
						else
						{
							cotinue = false;
							break;
						}
					}
				}
			}

			if (cotinue)
			{
				// Each value goes into the next slot, stopping at the end of the grid.
				foreach (Data.Data selectedData in selectedDataList)
				{
					if (m_gridNarrow.RowCount <= beginRow)
					{
						break;
					}

					DataRowView view = m_viewNarrow[beginRow];
					DataRow row = view.Row;
					row["UI_COMPAIRING_DATA"] = selectedData;
					row["UI_COMPAIRING_DATA_TYPE"] = m_dataHelper.GetDisplayDataType(selectedData, 0);

					// HąȊȂꍇRAoCjOłȂ̂
					// l딽f
					if ((ushort)row["CMPRNG_TYP_CD"] == 0)
					{
						// A filled slot without a condition gets condition 1.
						row["CMPRNG_TYP_CD"] = 1;
					}

					if (beginRow != 0 && (ushort)row["JN_TYP_CD"] == 0)
					{
						// Grid row 0 is ODR 1, which gets no join; every later slot with join 0
						// gets join 1.
						row["JN_TYP_CD"] = 1;
					}


					// csK΍׀Drǉ
					this.SetDataTargetRowNarrow(row);

					beginRow++;
				}

				// viewD
				// GdCgZbg
				this.ViewToData();
				// The reload rebuilds the slots from the saved dataset, including the new WHR_CND
				// rows.
				this.DataToView();
				this.m_sumInsertButton.Enabled = this.CanSumInsertNarrow();
				m_gridNarrow.Invalidate();

				// beginRow is now one past the last filled slot and is clamped to the last row.
				// Example: start 6 with two items ends at 8, which becomes 7.
				if (beginRow >= m_gridNarrow.RowCount)
				{
					beginRow = m_gridNarrow.RowCount - 1;
				}

				m_gridNarrow.CurrentCell = m_gridNarrow[m_columnActionNarrowMESData.Index, beginRow];

				m_editing = true;
			}
		}

        /// <summary>
        /// w肳ꂽݒZɁAlݒB
        /// </summary>
        /// <param name="columnIndex">ݒeʂ̂ݒZ̍No</param>
        /// <param name="row">zwɐ݂鍀ڂݒlĂsf[^[[</param>
        /// <param name="formattedValue">Zɐݒl</param>
        /// <param name="editOption">ݒ֘AIvV</param>
        /// <returns>ݒꍇ̓ttAsĂꍇff設</returns>
        private bool SetCellNarrow(int columnIndex, DataRow row, object formattedValue, CellEditOption editOption)
		{
			// Cells outside the editable set report success without changing anything.
			if (!IsEnabledCellNarrow(columnIndex, row))
			{
				return true;
			}

			// l`Fbg
			if (editOption.WithCheck)
			{
				// Only when the check option is on is the value validated before any write.
				if (false == this.CheckItemGridNarrow(formattedValue, columnIndex))
				{
					//altɊ܂܂Ă悤̂ŁA
					//CellValidatingGridNarrowłacX͔j
					return false;
				}
			}

			if (m_columnActionNarrowJoin.Index == columnIndex)
			{
				ushort joinType = (ushort)ResourceHelper.GetComboValue(this.m_columnActionNarrowJoin, formattedValue.ToString());
				row["JN_TYP_CD"] = joinType;
			}
			else if (m_columnActionNarrowAccessFieldName.Index == columnIndex)
			{
				// ysݒz
				// ݒΏƃfʂɍĐݒ

				string accessField = (string)formattedValue;
				// ݒΏƃf(itI)ݒޖ(DI)
				ushort fieldID = (ushort)ResourceHelper.GetComboValue(this.m_columnActionNarrowAccessFieldName, accessField);
				// A field ID of 0 leaves the stored data type as it was; any other ID looks up its
				// type in m_fieldList.
				row["FLD_ID"] = fieldID;

				if (0 != fieldID)
				{
					// ݒΏƃfACɗpfBOłƂȂėpfBO
					ushort dataType = GetDataType(fieldID);

					row["DB_DT_TYP_CD"] = dataType;
				}
			}
			else if (m_columnActionCondition.Index == columnIndex)
			{
				ushort compare = (ushort)ResourceHelper.GetComboValue(this.m_columnActionCondition, formattedValue.ToString());
				row["CMPRNG_TYP_CD"] = compare;
			}
			else if (m_columnActionNarrowMESData.Index == columnIndex)
			{
				// A value of any other type leaves the stored data unchanged, but the defaults and
				// save below still run.
				if (formattedValue is Data.Data)
				{
					Data.Data selectedData = (Data.Data)formattedValue;
					row["UI_COMPAIRING_DATA"] = selectedData;
					row["UI_COMPAIRING_DATA_TYPE"] = m_dataHelper.GetDisplayDataType(selectedData, 0);
				}
			}

			// 킹ɓлAdAR܂łƗݒԂȂƂ
			// Zbg2nŖʂ߂̂ŊԂ߂ȂB
			// (B@̂߂aȊÍsȂƁȂ̂̐0Z֒lƂ
			//  91őԂׂ́܂ߑŃŴBcfĂ)
			bool retSetDefault = this.CanSetDefaultValue(columnIndex, formattedValue);

			// Zbg1ڂłȂ΁AZl݂đΉݒsڂ0ł 
			// ΉݒL relation ݒl߂B
			if (retSetDefault)
			{
				// RݒH0ꍇ은v邽ڂ܂߂֐؂ւ
				if ((m_columnActionCondition.Index != columnIndex) && ((ushort)row["CMPRNG_TYP_CD"] == 0))
				{
					// Any non-empty value outside the condition column fills a missing condition
					// with 1.
					row["CMPRNG_TYP_CD"] = 1;
				}

				// HݒǂݍݎɁApɌݒɂshieldȂǁAsڂ
				// 0ɓĂΉݒL relation ݒl߂B
				if (m_columnActionNarrowJoin.Index != columnIndex)
				{
					ushort odr = (ushort)row["ODR"];
					// Every slot after the first gets join 1 when it has none. Example: choosing a
					// field on an all-zero ODR 3 slot sets condition 1 and join 1.
					if (1 < odr && ((ushort)row["JN_TYP_CD"] == 0))
					{
						row["JN_TYP_CD"] = 1;
					}
				}
			}

			// csK΍׀Drǉ
			this.SetDataTargetRowNarrow(row);

			// Outside a paste the dataset is saved and reloaded right away; a paste leaves this to
			// PasteCompleteNarrow.
			if (false == editOption.IsPaste)
			{
				// viewD
				// GdCgZbg
				this.ViewToData();
				this.DataToView();
			}

			// Every applied change marks the page edited and reports success.
			m_editing = true;
			return true;
		}

		/// <summary>
		/// uݒƔwʂRݒǂݍݎɁAXNꍇ͌ݒsȂׁΏۊOB
		/// </summary>
		/// <param name="columnIndex">ݒeʂ̂ݒZ̍No</param>
		/// <param name="row">zwɐ݂鍀ڂݒlĂsf[^[[</param>
		/// <returns>ݒꍇ̓true</returns>
		private bool IsEnabledCellNarrow(int columnIndex, DataRow row)
		{
			// L͑ΏۂXJ[hXV܂ŗL

			bool isEnabled = false;

			// 
			if (m_columnActionNarrowJoin.Index == columnIndex)
			{
				// The join cell is editable only from ODR 2 onward; the first condition has no
				// join.
				ushort odr = (ushort)row["ODR"];
				if (1 < odr)	// 0{Ɏɂ̂ŏȂƎgpȂAsȂ
				{
					isEnabled = true;
				}
			}
			else if (m_columnActionNarrowAccessFieldName.Index == columnIndex
				|| m_columnActionCondition.Index == columnIndex
				|| m_columnActionNarrowMESData.Index == columnIndex)
			{
				// Field, condition and MES data are editable in every slot; order, VALID and both
				// data type columns never are.
				isEnabled = true;
			}

			return isEnabled;
		}

		/// <summary>
		/// t݉ՔłƁAd쐬ʂł̗Dݒƃpeʂ̗Dꍇ 
		/// EuݒAzwɃf[^[[HьŎv݁A
		/// dRݒݒlWꍇϐݒł̂܂ŊԂ߂ȂBvvisغ{iA\XRΉ฿ŁjB
		/// </summary>
		/// <param name="columnIndex">ݒeʂ̂ݒZ̍No</param>
		/// <param name="formattedValue">̒l</param>
		/// <returns>ݒꍇ͎gp܂lZbg낤̂true</returns>
		private bool CanSetDefaultValue(int columnIndex, object formattedValue)
		{
			// Returns false when the new value empties its cell (field 0, Data.Empty, join 0 or
			// condition 0), so clearing a cell does not refill defaults; any other value allows
			// them.
			bool ret = true;
			if (m_columnActionNarrowAccessFieldName.Index == columnIndex)
			{
				ushort fieldID = (ushort)ResourceHelper.GetComboValue(this.m_columnActionNarrowAccessFieldName, formattedValue.ToString());
				if (0 == fieldID)
				{
					// sだとRݒLɂ݂
					// ݒŋǰvlȂEȂ
					ret = false;
				}
			}
			else if (m_columnActionNarrowMESData.Index == columnIndex)
			{
				if (formattedValue is Data.Data)
				{
					Data.Data selectedData = (Data.Data)formattedValue;
					if (Data.Data.Empty == selectedData)
					{
						// sݒƂRݒL͎Ɛ0
						ret = false;
					}
				}
			}
			else if (m_columnActionNarrowJoin.Index == columnIndex)
			{
				// Join is checked only when its column is edited; join 0 means no join and applies
				// no defaults.
				ushort joinType = (ushort)ResourceHelper.GetComboValue(this.m_columnActionNarrowJoin, formattedValue.ToString());
				if (0 == joinType)
				{
					// Hݒ0ɐ؂ւƂRݒL͎Ɛ0
					ret = false;
				}
			}
			else if (m_columnActionCondition.Index == columnIndex)
			{
				// KshݒLɂЂ͎Ɛ0
				ushort compare = (ushort)ResourceHelper.GetComboValue(this.m_columnActionCondition, formattedValue.ToString());
				// Condition 0 means no comparison, so no defaults are applied for that edit
				// either.
				if (0 == compare)
				{
					ret = false;
				}
			}

			return ret;
		}
		#endregion
	}
}
