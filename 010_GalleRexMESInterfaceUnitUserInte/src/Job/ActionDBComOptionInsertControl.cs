/*
 * Edits one option of a DB communication action: whether a record count is specified, and which
 * data item supplies that count. EnterPage resets the one-row grid table, and DataToView loads the
 * action's dataset from the business layer, keeps only OPTION_CONDITIONS, and copies its flag and
 * category/tag/ID into the checkbox and the grid row. The grid runs in virtual mode:
 * CellValueNeeded and CellValuePushed read and write the DataTable through m_viewTarget. Paste,
 * clear and row-delete go through CustomDataGridViewAssist callbacks that end in SetCellTarget.
 * ViewToData writes the flag and data identifiers back and sends the dataset to the business
 * layer; it runs on FlushChildData, on CanLeavePage and before the buffering check when the box is
 * checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using static GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.PageControl;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using BLInterface = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job {
	/// <summary>
	/// DB通信アクションのオプション(対象件数指定)のコントロール
	/// </summary>
	public partial class ActionDBComOptionInsertControl : ActionDBComChildControl {
		//-----------
		// 構築(生成・破棄)
		//-----------
		/// <summary>
		/// DB通信アクションのオプション(対象件数指定)のコントロールを生成します。
		/// </summary>
		public ActionDBComOptionInsertControl() {
			// Must stay after InitializeComponent, because Initialize uses the grid, columns and
			// checkbox that the designer code creates.
			InitializeComponent();
			Initialize();
		}
		//-----------
		// 処理
		//-----------
		/// <summary>
		/// 初期化 
		/// </summary>
		private void Initialize() {
			// Starts false so that user clicks on the checkbox are handled; SetTargetNum raises it
			// only while it changes Checked itself.
			m_ignoreChangedTarget = false;
			// 対象件数指定
			InitializeGridTarget();
			// ページコントロール
			m_control = new List<ControlField>() {
				new ControlField( "TRGT_NM_FG", m_checkTarget ),
				new ControlField( "", m_gridTarget )
			};
		}
		/// <summary>
		/// グリッドビュー(対象件数指定)を初期化します。
		/// </summary>
		private void InitializeGridTarget() {
			// 設定方法
			ActionCommon.SetComboDBAllocateValueType( m_columnTargetDataType );
			// These names must match the DataTable columns added below, because CellValueNeeded
			// and CellValuePushed find the field through the column's DataPropertyName.
			m_columnTargetData.DataPropertyName = "UI_TARGET_NUM_DATA";
			m_columnTargetDataType.DataPropertyName = "UI_TARGET_NUM_DATA_TYPE";
			// テーブル
			m_tableTarget = new DataTable();
			// The data column holds a Data.Data object; the type column holds the ushort that
			// GetDisplayDataType returns.
			m_tableTarget.Columns.Add( "UI_TARGET_NUM_DATA", typeof( Data.Data ) );
			m_tableTarget.Columns.Add( "UI_TARGET_NUM_DATA_TYPE", typeof( ushort ) );
			// ビュー
			m_viewTarget = new DataView( m_tableTarget );
			// アシスト
			m_gridAssistTarget = new CustomDataGridViewAssist( m_gridTarget, m_viewTarget );
			// The assist calls these back per cell for paste and clear, and per row for clear-row;
			// each reports success through Result or its return value.
			m_gridAssistTarget.PasteCell = PasteCellTarget;
			m_gridAssistTarget.ClearCell = ClearCellTarget;
			m_gridAssistTarget.ClearRow = ClearRowTarget;
			// グリッドビューのヘッダセルのテキストを改行しない
			m_gridTarget.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
			// 行の作成
			m_tableTarget.Rows.Add();
			// In virtual mode the grid does not follow the table, so RowCount is set by hand; here
			// it is 1, and EnterPage keeps the table at one row so this count stays valid.
			m_gridTarget.RowCount = m_tableTarget.Rows.Count;
		}
		/// <summary>
		/// リソースを読み込みます。
		/// </summary>
		public override void LoadResource() {
			// The context menu is not in this control's Controls collection, so its item texts are
			// loaded in a separate call.
			ResourceManager resource = Properties.Resources.ResourceManager;
			ResourceHelper.LoadResource( resource, this );
			ResourceHelper.LoadResource( resource, this, m_menuTarget );
		}
		/// <summary>
		/// ページコントロールにデータが設定された直後に呼び出されます。
		/// </summary>
		/// <param name="pageData">ページデータ</param>
		public override void EnterPage( PageData pageData ) {
			// テーブルクリア
			m_tableTarget.Rows.Clear();
			// 生成
			CreateDataTarget();
			// ビュー
			DataToView();
			// A freshly loaded page counts as unedited; checkbox changes and SetCellTarget set
			// this back to true.
			m_editing = false;
		}
		/// <summary>
		/// データ生成
		/// </summary>
		private void CreateDataTarget() {
			// Seeds the single row with an empty Data and type 0, so the grid has a row to show
			// even when the dataset gives no usable OPTION_CONDITIONS row.
			m_tableTarget.Rows.Add( Data.Data.Empty, ( ushort )0 );
		}
		/// <summary>
		/// ビューにデータを設定
		/// </summary>
		private void DataToView() {
			// A new DataHelper is made for each load, and the previous one is disposed first.
			if( m_dataHelper != null ) {
				m_dataHelper.Dispose();
				m_dataHelper = null;
			}
			m_dataHelper = new DataHelper();
			LoadDataSet();
			var table = m_dataSet.Tables[ "OPTION_CONDITIONS" ];
			// Values are copied only when exactly one condition row exists; with zero or several
			// rows, the grid keeps its empty defaults and the checkbox is left as it was.
			if( ( table != null ) && ( 1 == table.Rows.Count ) ) {
				var row = table.Rows[ 0 ];
				// 対象件数指定
				SetTargetNum( ( ushort )row[ "TRGT_NM_FG" ] );
				var tagetCategory = ( ushort )row[ "TRGT_NM_CLS_CD" ];
				var tagetTag = ( ushort )row[ "TRGT_NM_DT_TG_ID" ];
				var tagetId = ( ushort )row[ "TRGT_NM_DT_ID" ];
				Data.Data targetNumData;
				// The stored category, tag and ID are turned back into a Data object, and its
				// display type is derived from it for the read-only type column.
				targetNumData = m_dataHelper.MakeData( tagetCategory, tagetTag, tagetId, 0, string.Empty );
				var targetDataType = m_dataHelper.GetDisplayDataType( targetNumData, 0 );
				var rowTarget = m_tableTarget.Rows[ 0 ];
				// ItemArray follows table column order: data first, then type.
				rowTarget.ItemArray = new object[] {
					targetNumData,
					targetDataType
				};
			}
			// Makes the virtual-mode grid request its cell values again through CellValueNeeded.
			m_gridTarget.Invalidate();
		}
		/// <summary>
		/// データセットを取得
		/// </summary>
		private void LoadDataSet() {
			// 入力情報取得
			BLInterface.DBCommunicationActionFormIF.GetData( JobID, RoutineType, ActionID, out m_dataSet );
			// 画面で使わないテーブルの除外
			var tables = new List<DataTable>();
			// Tables are collected first and removed in a second loop, because removing from
			// m_dataSet.Tables inside this foreach would invalidate the enumeration.
			foreach( DataTable table in m_dataSet.Tables ) {
				// 画面のテーブル以外は削除
				if( ( "OPTION_CONDITIONS" != table.TableName ) ) {
					
					tables.Add( table );
				}
			}
			foreach( var table in tables ) {
				m_dataSet.Tables.Remove( table );
			}
		}
		/// <summary>
		/// ビューからデータに反映
		/// </summary>
		private void ViewToData() {
			// Relies on m_dataSet already loaded by DataToView; if the condition row is missing,
			// nothing is copied, but SetData is still called with the dataset.
			var table = m_dataSet.Tables[ "OPTION_CONDITIONS" ];
			if( ( table != null ) && ( 1 == table.Rows.Count ) ) {
				var row = table.Rows[ 0 ];
				// 対象件数指定
				row[ "TRGT_NM_FG" ] = GetTargetNum();
				var rowTarget = m_tableTarget.Rows[ 0 ];
				// Only category, tag and ID are written back; the display type column is not
				// stored.
				var data = ( Data.Data )rowTarget[ "UI_TARGET_NUM_DATA" ];
				row[ "TRGT_NM_CLS_CD" ] = data.Category;
				row[ "TRGT_NM_DT_TG_ID" ] = data.Tag;
				row[ "TRGT_NM_DT_ID" ] = data.ID;
			}
			// 本体に反映
			BLInterface.DBCommunicationActionFormIF.SetData( JobID, RoutineType, ActionID, m_dataSet );
		}
		/// <summary>
		/// 各ページの子画面での「確定」ボタン押下時のデータを反映処理のハンドラ。
		/// </summary>
		public override void FlushChildData() {
			// Saves the current checkbox and grid state when the child screen is confirmed.
			ViewToData();
		}
		/// <summary>
		/// ページをめくっていく方向へ開くときに子画面からデータを読み込む。
		/// </summary>
		public override void LoadChildData() {
			// Reloads from the business layer, so unsaved grid changes are replaced by the stored
			// values.
			DataToView();
		}
		// 対象件数指定
		private void SetTargetNum( ushort targetNum ) {
			// Setting Checked below raises CheckedChanged; this flag makes that handler return at
			// once. For example, SetTargetNum(1) on an unchecked box does not re-run the buffering
			// check.
			m_ignoreChangedTarget = true;
			if( ( 1 == targetNum ) ) {
				m_checkTarget.Checked = true;
				m_gridTarget.Enabled = true;
			} else {
				m_checkTarget.Checked = false;
				m_gridTarget.Enabled = false;
			}
			m_ignoreChangedTarget = false;
		}
		private ushort GetTargetNum() {
			ushort result = 0;
			if( m_checkTarget.Checked ) {
				result = 1;
			}
			return result;
		}
		/// <summary>
		/// ページを離れるときに呼び出されます。
		/// </summary>
		/// <param name="pageData">ページデータ</param>
		/// <returns>ページを離れるならtrue</returns>
		public override bool CanLeavePage( PageData pageData ) {
			// State is saved on every page leave, but input is validated only when the page result
			// is OK.
			var result = true;
			// 表の内容をデータセットに保存。
			ViewToData();
			if( PageResult.OK == PageResult ) {
				result = CanLeavePageOK();
			}
			return result;
		}
		/// <summary>
		/// 「確定」押下時の入力整合チェック。
		/// </summary>
		/// <returns>入力不整合なしならtrue</returns>
		private bool CanLeavePageOK() {
			var result = true;
			// 実行設定チェック
			DataSet errorSet;
			// Validates the data that ViewToData just stored; on failure the errors are shown and
			// focus moves to the control that errorSet points to.
			if( !BLInterface.DBCommunicationActionFormIF.CheckTargetNum(
				JobID, RoutineType, ActionID, out errorSet ) ) {
				MessageHelper.ShowError( this, errorSet, "取得件数設定不整合" );
				result = false;
			}
			if( !result ) {
				SetFocus( errorSet );
			}
			return result;
		}
		/// <summary>
		/// エラーとして通知されたFormKeysをもとにコントロールを探す
		/// </summary>
		/// <returns>エラー候補</returns>
		public override List<FormKeys> GetErrorFromData() {
			// Builds the keys used to match reported errors to this page. "{0,0:X}" writes hex
			// with no padding, so 256 becomes "100", and JobID 5 gives the second key "100_5".
			return new List<FormKeys>() {
				new FormKeys( string.Format( "{0,0:X}_{1}_{2}_{3}",
					GetActionErrorNote( RoutineType ), JobID, RoutineType, ActionID ) ),
				new FormKeys( string.Format( "{0,0:X}_{1}",
					256, JobID ) )
			};
		}
		/// <summary>
		/// ページを離脱時に呼び出されます。
		/// </summary>
		/// <param name="pageData">ページデータ</param>
		public override void LeavePage( PageData pageData ) {
		}
		/// <summary>
		/// 編集状態かどうかを判定する
		/// </summary>
		/// <returns>編集状態ならtrue</returns>
		public override bool IsEditing() {
			// True after any checkbox change or cell write since the last EnterPage.
			return m_editing;
		}
		//-----------------
		// イベント
		//-----------------
		// 汎用イベント
		/// <summary>
		/// チェックボックスのCheckedChangedイベント 
		/// </summary>
		private void CheckedChangedCheckTarget( object sender, EventArgs e ) {
			// Handles only user changes. Checking the box is kept only if the notice-buffer check
			// passes; otherwise, or when unchecking, the flag is set to 0. Either way the page is
			// marked edited.
			if( !m_ignoreChangedTarget ) {
				if( m_checkTarget.Checked && CanChangeCheckValidDbBufferring() ) {
					SetTargetNum( 1 );
					m_editing = true;
				} else {
					SetTargetNum( 0 );
					m_editing = true;
				}
			}
		}
		/// <summary>
		/// 通知元DBバッファーの関連チェックをする
		/// </summary>
		/// <returns>true:可能 false:できない</returns>
		private bool CanChangeCheckValidDbBufferring() {
			var result = true;
			// Saves first, with the box already checked, so the business-layer check sees the new
			// flag of 1.
			ViewToData();
			// 通知元DBバッファーの関連チェック
			DataSet errorSet;
			if( !BLInterface.DBCommunicationActionFormIF.CheckDbNoticeFlg( JobID, RoutineType, ActionID,
				out errorSet ) ) {
				MessageHelper.ShowError( this, errorSet );
				result = false;
			}
			return result;
		}

		// グリッドイベント
		/// <summary>
		/// 対象件数指定グリッドビューのCellValueNeededイベント
		/// </summary>
		private void CellValueNeededGridTarget( object sender, DataGridViewCellValueEventArgs e ) {
			// Reads by row index through the view, and picks the field by the column's
			// DataPropertyName.
			var rowView = m_viewTarget[ e.RowIndex ];
			var row = rowView.Row;
			e.Value = row[ m_gridTarget.Columns[ e.ColumnIndex ].DataPropertyName ];
		}
		/// <summary>
		/// 対象件数指定グリッドビューのCellValuePushedイベント
		/// </summary>
		private void CellValuePushedGridTarget( object sender, DataGridViewCellValueEventArgs e ) {
			var rowView = m_viewTarget[ e.RowIndex ];
			var row = rowView.Row;
			// Stores the raw value pushed by the grid and redraws the grid.
			row[ m_gridTarget.Columns[ e.ColumnIndex ].DataPropertyName ] = e.Value;
			m_gridTarget.Invalidate();
		}
		/// <summary>
		/// 対象件数指定グリッドビューのCellValidatingイベント 
		/// </summary>
		private void CellValidatingGridTarget( object sender, DataGridViewCellValidatingEventArgs e ) {
			// Only changed cells are validated. A fresh helper is made for SetCellTarget, and
			// cancelling keeps the user in the cell when the value is rejected.
			if( m_gridTarget.IsCurrentCellDirty ) {
				if( m_dataHelper != null ) {
					m_dataHelper.Dispose();
					m_dataHelper = null;
				}
				m_dataHelper = new DataHelper();
				// テーブルに値セット
				var rowView = m_viewTarget[ e.RowIndex ];
				var row = rowView.Row;
				var result = SetCellTarget( e.ColumnIndex, row, e.FormattedValue, true );
				if( !result ) {
					e.Cancel = true;
				}
			}
		}
		/// <summary>
		/// 対象件数指定グリッドビューのセルに値を設定する
		/// </summary>
		/// <param name="columnIndex">カラムインデックス</param>
		/// <param name="row">行</param>
		/// <param name="formattedValue">値</param>
		/// <param name="withCheck">チェックするかどうか</param>
		/// <returns>値が設定できたならtrue</returns>
		private bool SetCellTarget( int columnIndex, DataRow row, object formattedValue,
			bool withCheck ) {
			var result = true;
			// Columns other than the data column are not written but still count as success, so
			// paste or clear on the type column does not raise an error.
			if( !IsEnabledCellTarget( columnIndex, row ) ) {
				// DB入力なし以外での設定は行わない
				return true;
			}
			// チェック
			if( withCheck ) {
				// Clear paths pass false here, since they write Data.Empty.
				var check = CheckItemGridTarget( formattedValue, columnIndex );
				if( !check ) {
					return false;
				}
			}
			// テーブルに値セット
			if( ( m_columnTargetData.Index == columnIndex ) &&
				( formattedValue is Data.Data ) ) {
				var data = ( Data.Data )formattedValue;
				row[ "UI_TARGET_NUM_DATA" ] = data;
				// The type column is recomputed from the new data, so the two columns stay
				// consistent.
				row[ "UI_TARGET_NUM_DATA_TYPE" ] =
					m_dataHelper.GetDisplayDataType( data, 0 );
			}
			//「確定」ボタン押下時の編集有無の状態を更新
			m_editing = true;
			return result;
		}
		/// <summary>
		/// 対象件数指定グリッドビューのセルが編集可能か
		/// </summary>
		/// <param name="columnIndex">カラムインデックス</param>
		/// <param name="row">行</param>
		/// <returns>編集可能ならtrue</returns>
		private bool IsEnabledCellTarget( int columnIndex, DataRow row ) {
			// Only the data column is editable; the type column is read-only.
			var result = false;
			if( m_columnTargetData.Index == columnIndex ) {
				result = true;
			}
			return result;
		}
		/// <summary>
		/// 対象件数指定グリッドビューに値を保持できるかチェック。 
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="columnIndex">カラムインデックス</param>
		/// <returns>値を保持できるならtrue</returns>
		private bool CheckItemGridTarget( object value, int columnIndex ) {
			// Delegates to DataCommon.CheckData, which receives the column and so its settings
			// such as ColumnType.
			if( ( m_columnTargetData.Index == columnIndex ) &&
				!DataCommon.CheckData( m_columnTargetData, value ) ) {
				return false;
			}
			return true;
		}
		/// <summary>
		/// 対象件数指定グリッドビューのKeyDownイベント 
		/// （このページ内の、グリッドビューのキー押下時のイベント。）
		/// </summary>
		private void KeyDownGridTarget( object sender, KeyEventArgs e ) {
			// 直接編集可能なのはデータ列だけ
			if( Keys.Delete == e.KeyCode ) {
				// Delete キー
				ClearTarget();
			} else if( ( ( Int32 )Keys.Control == ( ( Int32 )Keys.Control & ( Int32 )e.Modifiers ) ) &&
				( Keys.V == e.KeyCode ) ) {
				// Ctrl＋Ｖ
				PasteTarget();
			}
		}
		/// <summary>
		/// 対象件数指定グリッドビューのCellContextMenuStripNeededイベント 
		/// （データ行でm_menuTargetのコンテキストメニューを表示する。）
		/// </summary>
		private void CellContextMenuStripNeededGridTarget( object sender, DataGridViewCellContextMenuStripNeededEventArgs e ) {
			// データ行のみ
			if( ( 0 <= e.RowIndex ) && !m_gridTarget.IsCurrentCellInEditMode ) {
				// Row -1 is the header, so the menu shows only on data cells, and never while a
				// cell is being edited.
				e.ContextMenuStrip = m_menuTarget;
			}
		}
		// メニューイベント
		/// <summary>
		/// 対象件数指定グリッドのコンテキストメニューの表示の直前に発生
		/// </summary>
		private void OpeningMenuTarget( object sender, CancelEventArgs e ) {
		}
		/// <summary>
		/// グリッドメニューの編集押下時に 
		/// 直前に押したセルを編集状態にします。
		/// </summary>
		private void ClickMenuEditTarget( object sender, EventArgs e ) {
			m_gridAssistTarget.Edit();
		}
		/// <summary>
		/// グリッドメニューのコピー押下時に 
		/// 選択セルの値をクリップボードに設定します。
		/// </summary>
		private void ClickMenuCopyTarget( object sender, EventArgs e ) {
			m_gridAssistTarget.Copy();
		}
		/// <summary>
		/// グリッドメニューの貼付押下時に 
		/// クリップボードの値を選択セルに設定します。
		/// </summary>
		private void ClickMenuPasteTarget( object sender, EventArgs e ) {
			PasteTarget();
		}
		/// <summary>
		/// クリップボードの値を選択セルに設定します。
		/// </summary>
		private void PasteTarget() {
			// PasteCellTarget parses and writes through m_dataHelper, so a fresh helper is made
			// before the assist runs the paste.
			if( m_dataHelper != null ) {
				m_dataHelper.Dispose();
				m_dataHelper = null;
			}
			m_dataHelper = new DataHelper();
			m_gridAssistTarget.Paste();
			m_gridTarget.Invalidate();
		}
		/// <summary>
		/// セルにクリップボードの値を設定します。
		/// </summary>
		private void PasteCellTarget( PasteCellEventArgs e ) {
			// Non-data columns are skipped as a success, so a paste spanning the type column is
			// not treated as a failure.
			if( !IsEnabledCellTarget( e.ColumnIndex, e.Row ) ) {
				// DB入力なし以外での設定は行わない
				e.Result = true;
				return;
			}
			var result = true;
			object pasteValue = e.Value;
			// チェック
			// データ列
			if( m_columnTargetData.Index == e.ColumnIndex ) {
				Data.Data pasteData;
				DataSet errorSet;
				// Converts the clipboard value into a Data; if parsing fails, the parse errors are
				// shown and the cell is not written.
				if( !m_dataHelper.TryParse( e.Value, out pasteData, out errorSet ) ) {
					MessageHelper.ShowError( this, errorSet );
					result = false;
				} else {
					pasteValue = pasteData;
				}
			}
			// セルに値セット
			if( result ) {
				// If the parsed value fails CheckData, an error naming the column header and the
				// raw clipboard value is shown; the error set built here is disposed after it is
				// shown.
				result = SetCellTarget( e.ColumnIndex, e.Row, pasteValue, true );
				if( !result ) {
					var errorNote = MessageHelper.MakeErrorNote(
						m_gridTarget.Columns[ e.ColumnIndex ].HeaderText,
						e.Value );
					var errorSet = MessageHelper.MakeErrorSet(
						21764, 0,
						new object[] {
								0,
								string.Empty,
								errorNote
							} );
					using( errorSet ) {
						MessageHelper.ShowError( this, errorSet );
					}
				}
			}
			// Tells the assist whether this cell accepted the value.
			e.Result = result;
		}
		/// <summary>
		/// グリッドメニューの選択解除押下時に 
		/// 選択しているセルの値をクリア状態にします。
		/// </summary>
		private void ClickMenuClearTarget( object sender, EventArgs e ) {
			ClearTarget();
		}
		/// <summary>
		/// 選択セルの値をクリアします。
		/// </summary>
		private void ClearTarget() {
			// Clears the selected cells through ClearCellTarget, then redraws the virtual-mode
			// grid.
			m_gridAssistTarget.Clear( false );
			m_gridTarget.Invalidate();
		}
		/// <summary>
		/// セルをクリアします。
		/// </summary>
		private void ClearCellTarget( ClearCellEventArgs e ) {
			var result = true;
			if( m_columnTargetData.Index == e.ColumnIndex ) {
				// Clearing writes Data.Empty without a check and resets the type through
				// SetCellTarget.
				result = SetCellTarget( e.ColumnIndex, e.Row, Data.Data.Empty, false );
			}
			e.Result = result;
		}
		/// <summary>
		/// 行削除
		/// </summary>
		private void ClickMenuDeleteTarget( object sender, EventArgs e ) {
			DeleteRowTarget();
		}
		/// <summary>
		/// 行削除
		/// </summary>
		private void DeleteRowTarget() {
			// The assist decides whether a prompt applies; Button2 (Cancel) is the default, so
			// pressing Enter does not delete.
			if( m_gridAssistTarget.IsDeleteMessage() ) {
				var message =
					Messages.Common_ConfirmDeleteRow;
				var result =
					MessageHelper.ShowConfirm( this, message, MessageBoxButtons.OKCancel,
						MessageBoxDefaultButton.Button2 );
				if( DialogResult.OK == result ) {
					m_gridAssistTarget.Clear( true );
					m_gridTarget.Invalidate();
				}
			}
		}
		/// <summary>
		/// The single table row is never removed; its data is reset to empty. SetCellTarget always
		/// returns true for the data column without a check, so this call always succeeds.
		/// </summary>
		private bool ClearRowTarget( DataRow row ) {
			var result = true;
			result = SetCellTarget( m_columnTargetData.Index, row, Data.Data.Empty, false );
			return result;
		}
		//------------------------
		// プロパティ
		//------------------------
		/// <summary>取得または設定(プロパティ:UI設定情報のアクションID)</summary>
		public ushort ActionID { get; set; }
		/// <summary>取得または設定(プロパティ:UI設定情報の表示順序)</summary>
		public ushort Order { get; set; }
		/// <summary>(プロパティ:データセットのジョブID)</summary>
		public ushort JobID { get; set; }
		/// <summary>(プロパティ:データセットの処理種別)</summary>
		public ushort RoutineType { get; set; }
	}
}
