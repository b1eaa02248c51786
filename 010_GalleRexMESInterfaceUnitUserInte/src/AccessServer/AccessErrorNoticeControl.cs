/*
 * Edits one error-notice setting for the page's ID: an on/off flag and a single destination data
 * item, both read from and written back to the ACCESSERROR table through
 * BLInterface.AccessErrorFormIF. EnterPage clears the one-row m_tableStore, calls Init and refills
 * that row. DataToView then copies ERR_NTC_FG into the checkbox and turns the three STT_* keys
 * into a Data object in row 0. The grid runs in virtual mode, so cell reads and writes go through
 * m_viewStore into that table. Validation, paste, clear and row delete all end in SetCellStore,
 * which stores the Data and its display type and marks the page edited. On leaving, ViewToData
 * pushes the edits to the BL, and m_workPageResult, set by the OK or Cancel button, decides
 * between check-and-commit and confirm-and-cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using BLInterface = GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessServer
{
	/// <summary>
	/// 【出力エラー通知】ページクラスです。
	/// </summary>
	public class AccessErrorNoticeControl : PageControl
	{
		/// <summary>
		/// 画面の処理結果
		/// </summary>
		private PageResult m_workPageResult;

		/// <summary>
		/// 画面で使用するデータセット
		/// </summary>
		private DataSet m_dataSet;

		/// <summary>
		/// 保存先グリッドで使用するテーブル
		/// </summary>
		private DataTable m_tableStore;

		/// <summary>
		/// 保存先グリッドで使用するビュー
		/// </summary>
		private DataView m_viewStore;

		/// <summary>
		/// 保存先グリッドで使用する支援機能
		/// </summary>
		private CustomDataGridViewAssist m_gridAssistStore;
		
		/// <summary>
		/// 【出力エラー通知】で、チェックボックスのイベントを無視するか
		/// </summary>
		private bool m_ignoreChangedUseNotice;

		/// <summary>
		/// データを取得するオブジェクト
		/// </summary>
		private DataHelper m_dataHelper;

		/// <summary>
		/// 手動で 編集中か
		/// </summary>
		private bool m_editing;

		#region 公開プロパティ
		/// <summary>
		/// ＩＤ
		/// </summary>
		/// @note NOTE:ページ可視の都度、値が渡される。
		public UInt16 ID { get; set; }

		/// <summary>
		/// 画面の起動パラメータ
		/// </summary>
		public List<FormKeys> FormKeyList { get; set; }
		#endregion

		#region コンストラクタ、デストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AccessErrorNoticeControl()
		{
			// Must run before Initialize, which uses the buttons, grid, columns and checkbox that
			// the designer code creates.
			InitializeComponent();

			Initialize();
		}

		/// <summary>
		/// ページを初期化します。
		/// </summary>
		private void Initialize()
		{
			//ボタン
			this.AcceptButton = m_buttonOK;
			this.CancelButton = m_buttonCancel;

			//ＩＤ
			this.ID = 0;

			//イベント制御
			m_ignoreChangedUseNotice = false;

			//各表形式の入力域を初期化
			InitializeGridStore();

			//コントロール項目を初期化
			m_control = new List<ControlField>(){
				new ControlField("ERR_NTC_FG", m_checkUseNotice),
				new ControlField("", m_gridStore),
			};
		} 
		#endregion

		#region 制御処理

		#region 保存先
		/// <summary>
		/// 保存先グリッドを初期化します。
		/// </summary>
		private void InitializeGridStore()
		{
			//コンボボックス
			AccessServerCommon.SetComboDataType(m_columnStoreDataType);

			//バインディング設定
			m_columnStoreData.DataPropertyName = "UI_STORE_DATA";
			// In virtual mode these names are not bound automatically: CellValueNeededGridStore
			// and CellValuePushedGridStore use them to pick the m_tableStore column, so they must
			// match the column names added below.
			m_columnStoreDataType.DataPropertyName = "UI_STORE_DATA_TYPE";

			//テーブルを作成
			m_tableStore = new DataTable();
			//UI_STORE_DATA
			m_tableStore.Columns.Add("UI_STORE_DATA", typeof(Data.Data));
			//UI_STORE_DATA_TYPE
			m_tableStore.Columns.Add("UI_STORE_DATA_TYPE", typeof(UInt16));

			//ビューにセット
			m_viewStore = new DataView(m_tableStore);

			//グリッドの支援機能をインスタンス化
			m_gridAssistStore = new CustomDataGridViewAssist(m_gridStore, m_viewStore);
			// These callbacks route each cell touched by the assist's Paste and Clear operations,
			// and each row it clears, through this page's SetCellStore rules.
			m_gridAssistStore.PasteCell = this.PasteCellStore;
			m_gridAssistStore.ClearCell = this.ClearCellStore;
			m_gridAssistStore.ClearRow = this.ClearRowStore;

			//ヘッダ
			m_gridStore.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

			//グリッドの行数設定
			m_gridStore.RowCount = 1;
		}
		#endregion

		#region 基底クラスのメソッドの再定義

		/// <summary>
		/// リソースを読み直します。
		/// </summary>
		/// @note NOTE:コンテキストメニューの文字列を読み込むのに必要。
		public override void LoadResource()
		{
			//リソースを反映
			var resources = Properties.Resources.ResourceManager;
			ResourceHelper.LoadResource(resources, this);
			ResourceHelper.LoadResource(resources, this, m_menuStore);
		}

		/// <summary>
		/// ページが可視になった直後の動作を実行します。
		/// </summary>
		/// <param name="pageData">LinkDataを渡します。</param>
		/// @note NOTE:変更を追跡する必要があるため、データは毎回 BL から取り直す。
		public override void EnterPage(PageData pageData)
		{
			//保存先行をクリア
			m_tableStore.Rows.Clear();

			//BLを初期化
			DataSet retDataSet;
			// Init must come before DataToView's GetData call, and CreateDataStore must add row 0
			// before DataToView writes into it. The dataset Init returns is not used here.
			BLInterface.AccessErrorFormIF.Init(this.ID, out retDataSet);

			//保存先行を作成
			CreateDataStore();

			//データをビューに入れる。
			DataToView();

			//自動 編集中
			m_editing = false;
		}

		/// <summary>
		/// エラー発生時の画面を開くのに必要な起動パラメータを返します。
		/// </summary>
		/// <returns>画面の起動パラメータです。</returns>
		public override List<FormKeys> GetErrorFromData()
		{
			// Format item {0,0:X} writes 1296 in hex with no padding, as 510, so an ID of 3 yields
			// the key "510_3".
			return new List<FormKeys>() { new FormKeys(string.Format("{0,0:X}_{1}", 1296, this.ID)) };
		}

		/// <summary>
		/// 表示するデータのキャッシュを完了して、編集中に保持するに残すとき、呼び出されます。
		/// </summary>
		public override void FlushData()
		{
			//キャッシュ完了した編集中データを取得する
			ViewToData();
		}

		/// <summary>
		/// 表示するデータを新規に取得して、この画面に設定するとき、呼び出されます。
		/// </summary>
		public override void LoadData()
		{
			//データをビューに入れる。
			DataToView();
		} 
		#endregion

		#region 可視と不可視についての制御処理

		/// <summary>
		/// 保存先行を作成する。
		/// </summary>
		private void CreateDataStore()
		{
			//保存先。設定不要。空データにする。
			m_tableStore.Rows.Add(new object[]{
				Data.Data.Empty,
				(UInt16)0,
			});
		}

		/// <summary>
		/// dataSetから、画面の入力域に値を反映します。
		/// </summary>
		private void DataToView()
		{
			//表示型一覧表示で使用するオブジェクト
			if (null != m_dataHelper)
			{
				// The previous helper is disposed before it is replaced, so only one DataHelper is
				// held at a time; Dispose releases the last one.
				m_dataHelper.Dispose();
				m_dataHelper = null;
			}
			m_dataHelper = new DataHelper();

			//データを取得
			BLInterface.AccessErrorFormIF.GetData(this.ID, out m_dataSet);

			//データセットに入っているすべての行を変換
			DataTable table = m_dataSet.Tables["ACCESSERROR"];
			// Every ACCESSERROR row writes into the same store row 0, so with several rows the
			// last one decides what is shown. With no rows, the checkbox and row 0 keep their
			// current values.
			foreach (DataRow row in table.Rows)
			{
				//出力エラー通知
				SetUseNotice((UInt16)row["ERR_NTC_FG"]);

				//出力エラー通知データ。
				UInt16 cls = (UInt16)row["STT_CLS_CD"];
				// These unboxing casts need the columns to hold UInt16 exactly; a boxed value of
				// any other integer type throws InvalidCastException.
				UInt16 tag = (UInt16)row["STT_DT_TG_ID"];
				UInt16 id = (UInt16)row["STT_DT_ID"];
				// The Data object is rebuilt from the three stored keys, and its display type
				// fills the read-only combo column next to it.
				Data.Data data = m_dataHelper.MakeData(cls, tag, id, 0, string.Empty);
				UInt16 displayDataType = m_dataHelper.GetDisplayDataType(data, 0);
				// The table must already have a row, which only CreateDataStore adds; LoadData
				// called before EnterPage would fail at this index.
				DataRow rowStore = m_tableStore.Rows[0];
				//ビューを変更せずに、つまり、コントロール通知を上げないように、行にデータを入れる。
				//行全体の上書きによって、セルを直に更新した場合の DataError を防ぐ。
				rowStore.ItemArray = new object[] {
					data,
					displayDataType,
				};
			}

			//再描画指定
			m_gridStore.Invalidate();
		}

		/// <summary>
		/// 画面の入力域の値を、dataSetに反映します。
		/// </summary>
		private void ViewToData()
		{
			// m_dataSet is the one loaded by the last DataToView; every ACCESSERROR row receives
			// the same flag and the same data keys from store row 0.
			DataTable table = m_dataSet.Tables["ACCESSERROR"];
			foreach (DataRow row in table.Rows)
			{
				//出力エラー通知
				row["ERR_NTC_FG"] = GetUseNotice();

				//出力エラー通知データ。
				DataRow rowStore = m_tableStore.Rows[0];
				// Row 0 always holds a Data value, Data.Data.Empty by default, so this cast does
				// not meet DBNull in normal use.
				Data.Data data = (Data.Data)rowStore["UI_STORE_DATA"];
				row["STT_CLS_CD"] = data.Category;
				row["STT_DT_TG_ID"] = data.Tag;
				row["STT_DT_ID"] = data.ID;
			}

			//編集データをBLに反映
			BLInterface.AccessErrorFormIF.SetData(this.ID, m_dataSet);
		}
		
		/// <summary>
		/// 出力エラー通知を表示します。
		/// </summary>
		/// <param name="value">出力エラー通知です。</param>
		private void SetUseNotice(UInt16 value)
		{
			// Setting Checked below raises CheckedChanged; the flag stops the handler from calling
			// back into SetUseNotice. The handler still sets m_editing, which is why EnterPage
			// clears it after DataToView.
			m_ignoreChangedUseNotice = true;

			// Only the value 1 counts as on; 0 and any other value uncheck the box and disable the
			// destination panel.
			if (value == 1)
			{
				m_checkUseNotice.Checked = true;
				m_panelNotice.Enabled = true;
			}
			else
			{
				m_checkUseNotice.Checked = false;
				m_panelNotice.Enabled = false;
			}

			m_ignoreChangedUseNotice = false;
		}

		/// <summary>
		/// 出力エラー通知を返します。
		/// </summary>
		/// <returns>出力エラー通知です。</returns>
		private UInt16 GetUseNotice()
		{
			// Gives 1 or 0, the same encoding SetUseNotice reads, so a round trip through the view
			// keeps the stored flag.
			UInt16 value = 0;

			if (m_checkUseNotice.Checked)
			{
				value = 1;
			}

			return value;
		}

		/// <summary>
		/// ページを可視から不可視にできるかを確認するとき、呼び出されます。
		/// </summary>
		/// <param name="pageData">LinkDataを渡します。</param>
		/// <returns>ページを変更できるか。</returns>
		public override bool CanLeavePage(PageData pageData)
		{
			// The view is written back to the BL before either branch, so the check or the cancel
			// sees the current edits.
			bool ret = true;

			//編集データを取得する
			ViewToData();

			// Any result other than OK, including a leave not started by a button, takes the
			// cancel path with its confirmation.
			if (PageResult.OK == m_workPageResult)
			{
				ret = CanLeavePageOK();
			}
			else
			{
				ret = CanLeavePageCancel();
			}

			if (false == ret)
			{
				// After a refused leave the page stays open, so the stored button choice is
				// cleared and a later leave does not reuse it.
				m_workPageResult = PageResult.None;//戻ってきたので、画面クローズでなくする。
			}
			return ret;
		}

		/// <summary>
		/// 確定の場合
		/// </summary>
		/// <returns>OKで非表示になるときはtrue、それ以外はfalseを返します。</returns>
		private bool CanLeavePageOK()
		{
			bool ret = true;

			//BL
			DataSet errorSet;
			// The check runs on the BL state that ViewToData has just updated with SetData. On
			// failure, errorSet carries both the message and the item used to move focus.
			bool result = BLInterface.AccessErrorFormIF.CheckAccessError(this.ID, out errorSet);
			if (!result)
			{
				MessageHelper.ShowError(this, errorSet, Messages.DefaultToolErrorMsg_0003);
				ret = false;
			}
			
			if (ret)
			{
				// The changes are committed only after the check passes; a failed check keeps the
				// page open and skips the commit.
				BLInterface.AccessErrorFormIF.Commit(this.ID, m_dataSet);
			}
			else
			{
				//エラー原因項目にフォーカスを移動する
				SetFocus(errorSet);
			}

			return ret;
		}

		/// <summary>
		/// 取り消しの場合
		/// </summary>
		/// <returns>Canelで非表示になるときはtrue、それ以外はfalseを返します。</returns>
		private bool CanLeavePageCancel()
		{
			// Without edits the page closes at once; with edits the user must confirm that the
			// changes will be discarded.
			bool ret = true;

			//メッセージ表示
			bool editing = this.IsEditing();
			// Button2, Cancel, is the default, so simply pressing Enter keeps the page and its
			// edits.
			if (editing)
			{
				string message = Messages.AccessErrorNoticeControl_ConfirmCancel;
				DialogResult result = MessageHelper.ShowConfirm(this, message,
					MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
				if (DialogResult.OK != result)
				{
					ret = false;
				}
			}

			// The BL changes are discarded only when the leave goes ahead; a refused confirmation
			// keeps them.
			if (ret)
			{
				//変更取り消し
				BLInterface.AccessErrorFormIF.Cancel();
			}

			return ret;
		}

		/// <summary>
		/// ページが可視から不可視になった直後の動作を実行します。
		/// </summary>
		/// <param name="pageData">LinkDataを渡します。</param>
		public override void LeavePage(PageData pageData)
		{
			// The result is published only after the leave has been accepted, so a refused leave
			// never exposes OK or Cancel.
			this.PageResult = this.m_workPageResult;
		}

		/// <summary>
		/// 編集中を返します。
		/// </summary>
		/// <returns>編集中の場合、trueを返します。</returns>
		public override bool IsEditing()
		{
			// The non-short-circuit | calls IsUpdatedTransactionData even when m_editing is
			// already true.
			return m_editing | BLInterface.AccessErrorFormIF.IsUpdatedTransactionData();
		} 
		#endregion

		#region ハンドラ
		#region ボタン
		/// <summary>
		/// OKでメイン画面を閉じます。
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベント引数</param>
		private void ClickButtonOK(object sender, EventArgs e)
		{
			// The result is stored before the close event is raised, so it is in place when
			// CanLeavePage and LeavePage read it.
			m_workPageResult = PageResult.OK;
			OnPageClosed(EventArgs.Empty);
		}

		/// <summary>
		/// Cancelでメイン画面を閉じます。
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベント引数</param>
		private void ClickButtonCancel(object sender, EventArgs e)
		{
			m_workPageResult = PageResult.Cancel;
			OnPageClosed(EventArgs.Empty);
		} 
		#endregion
		#region 出力エラー通知
		/// <summary>
		/// 出力エラー通知のチェックが変わります。
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベント引数</param>
		private void CheckedChangedCheckBoxUseNotice(object sender, EventArgs e)
		{
			//手動で編集していて、必要な場合
			if (false == m_ignoreChangedUseNotice)
			{
				// A user toggle is re-applied through SetUseNotice so the destination panel's
				// enabled state follows the checkbox.
				if (m_checkUseNotice.Checked)
				{
					SetUseNotice(1);
				}
				else
				{
					SetUseNotice(0);
				}
			}

			//編集中
			m_editing = true;
		}
		#endregion

		#region 保存先
		/// <summary>
		/// 仮想モードのセル値を取得する必要が生じました。
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベント引数</param>
		private void CellValueNeededGridStore(object sender, DataGridViewCellValueEventArgs e)
		{
			//ビューよりも大きい indexが指定される場合、値を返さない。
			if (e.RowIndex < m_viewStore.Count)
			{
				//ビューから1行を取得し、行を取得
				DataRowView rowView = m_viewStore[e.RowIndex];
				// The grid row index is mapped through the view to the table row, and the column's
				// DataPropertyName selects the field. Rows past the view's count get no value.
				DataRow row = rowView.Row;

				//バインディング先の列名を指定
				e.Value = row[m_gridStore.Columns[e.ColumnIndex].DataPropertyName];
			}
		}

		/// <summary>
		/// ユーザーが値を入力した場合に行を設定します。
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベント引数</param>
		private void CellValuePushedGridStore(object sender, DataGridViewCellValueEventArgs e)
		{
			//ビューよりも大きい indexが指定される場合、値を返さない。
			if (e.RowIndex < m_viewStore.Count)
			{
				//ビューから1行を取得し、行を取得
				DataRowView rowView = m_viewStore[e.RowIndex];
				// The write goes straight into the DataRow, after CellValidatingGridStore has
				// already had the chance to cancel it.
				DataRow row = rowView.Row;

				//バインディング先の列名を指定
				row[m_gridStore.Columns[e.ColumnIndex].DataPropertyName] = e.Value;

				//再描画
				m_gridStore.Invalidate();
			}
		}
		
		/// <summary>
		/// セルの検証が実行されています。
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベント引数</param>
		private void CellValidatingGridStore(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Only a cell the user has changed is checked; leaving an untouched cell skips the
			// work.
			if (m_gridStore.IsCurrentCellDirty)
			{
				//表示型一覧表示で使用するオブジェクト
				if (null != m_dataHelper)
				{
					m_dataHelper.Dispose();
					m_dataHelper = null;
				}				
				// SetCellStore calls GetDisplayDataType on m_dataHelper, so a fresh helper is made
				// before it runs.
				m_dataHelper = new DataHelper();

				//現在入力中の行を取得
				DataGridViewRow row = m_gridStore.Rows[e.RowIndex];

				//ビューから1行を取得し、行を取得
				DataRowView rowView = m_viewStore[row.Index];
				DataRow rowData = rowView.Row;

				// A failed check sets e.Cancel, which keeps the focus in the cell until the value
				// is fixed or the edit is undone.
				bool ret = SetCellStore(e.ColumnIndex, rowData, e.FormattedValue, true);
				if (false == ret)
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// セルに fromattedValue をセットします
		/// </summary>
		/// <param name="columnIndex">値が変更した列</param>
		/// <param name="row">保存先行</param>
		/// <param name="formattedValue">値</param>
		/// <param name="withCheck">単体チェックも行うか</param>
		/// <returns>成功ならtrue、失敗ならfalseを返します。</returns>
		private bool SetCellStore(int columnIndex, DataRow row, object formattedValue, bool withCheck)
		{
			//入力制御
			bool enabled = IsEnabledCellStore(columnIndex, row);
			// A column that cannot be edited counts as success with no change, so paste or clear
			// over the type column does not report an error.
			if (false == enabled)
			{
				return true;
			}

			if (withCheck)
			{
				//単体チェック
				bool checkItem = CheckItemGridStore(formattedValue, columnIndex);
				if (false == checkItem)
				{
					return false;
				}
			}

			// ret is never set to false below: a value in the data column that is not a Data
			// object leaves the row as it was, yet still returns true and marks the page edited.
			bool ret = true;

			//データの場合
			if (m_columnStoreData.Index == columnIndex && formattedValue is Data.Data)
			{
				//データを取得
				Data.Data data = (Data.Data)formattedValue;

				//データをセットし、表示型もセットする
				row["UI_STORE_DATA"] = data;
				// The display type is always derived from the new Data, so the read-only type
				// column cannot drift from the data column.
				row["UI_STORE_DATA_TYPE"] =
					m_dataHelper.GetDisplayDataType(data, 0);
			}

			//編集中
			m_editing = true;

			return ret;
		}

		/// <summary>
		/// セルが入力可能かを返します。
		/// </summary>
		/// <param name="columnIndex">列インデックス</param>
		/// <param name="row">保存先行</param>
		/// <returns>
		/// 入力可能ならtrueを返す。入力不可能ならfalseを返す。
		/// </returns>
		private bool IsEnabledCellStore(int columnIndex, DataRow row)
		{
			bool ret = false;

			// Only the data column can be edited; the type column is computed by SetCellStore.
			if (m_columnStoreData.Index == columnIndex)
			{
				ret = true;
			}

			return ret;
		}

		/// <summary>
		/// 値の単体チェックを行います。
		/// </summary>
		/// <param name="value">値</param>
		/// <param name="columnIndex">列インデックス</param>
		/// <returns>値が正しい場合はtrueを返します。</returns>
		private bool CheckItemGridStore(object value, int columnIndex)
		{
			// データの場合
			if (m_columnStoreData.Index == columnIndex)
			{
				// The value is checked against the column's own settings; other columns pass
				// unchecked.
				if (false == DataCommon.CheckData(m_columnStoreData, value))
				{
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// キーが押されています。
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベント引数</param>
		private void KeyDownGridStore(object sender, KeyEventArgs e)
		{
			// The modifier mask also matches Ctrl+Shift+V or Ctrl+Alt+V, not only Ctrl+V.
			if (Keys.Delete == e.KeyCode)
			{
				//値を削除
				ClearStore();
			}
			else if ((int)Keys.Control == ((int)e.Modifiers & (int)Keys.Control) && Keys.V == e.KeyCode)
			{
				//貼り付け
				PasteStore();
			}
		}
		#endregion

		#region コンテキストメニュー
		/// <summary>
		/// 操作メニューを表示する方法が見つかりました。
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベント引数</param>
		private void CellContextMenuStripNeededGridStore(
			object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
		{
			//通常の行の場合
			if (0 <= e.RowIndex && false == m_gridStore.IsCurrentCellInEditMode)
			{
				// Header cells have a RowIndex of -1 and get no menu; none is offered while a cell
				// is being edited either.
				e.ContextMenuStrip = m_menuStore;
			}
		}

		/// <summary>
		/// コンテキストメニューを開きます。
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベント引数</param>
		private void OpeningMenuStore(object sender, CancelEventArgs e)
		{
		}

		/// <summary>
		/// コンテキストメニューの［編集］が選択されます。
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベント引数</param>
		private void ClickMenuEditStore(object sender, EventArgs e)
		{
			//編集
			m_gridAssistStore.Edit();
		}

		/// <summary>
		/// コンテキストメニューの［コピー］が選択されます。
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベント引数</param>
		private void ClickMenuCopyStore(object sender, EventArgs e)
		{
			//コピー
			m_gridAssistStore.Copy();
		}

		/// <summary>
		/// コンテキストメニューの［貼付け］が選択されます。
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベント引数</param>
		private void ClickMenuPasteStore(object sender, EventArgs e)
		{
			//貼り付け
			PasteStore();
		}

		/// <summary>
		/// グリッドに値を貼り付けます。
		/// </summary>
		private void PasteStore()
		{
			//表示型一覧表示で使用するオブジェクト
			if (null != m_dataHelper)
			{
				m_dataHelper.Dispose();
				m_dataHelper = null;
			}				
			// PasteCellStore parses with m_dataHelper.TryParse and SetCellStore uses it too, so
			// the helper must exist before Paste runs.
			m_dataHelper = new DataHelper();

			//貼り付け
			m_gridAssistStore.Paste();

			//再描画
			m_gridStore.Invalidate();
		}

		/// <summary>
		/// 貼り付け時の動作を行います。
		/// </summary>
		/// <param name="e">貼り付けのセル情報を取得・設定するEventArgs</param>
		private void PasteCellStore(PasteCellEventArgs e)
		{
			//入力制御
			bool enabled = IsEnabledCellStore(e.ColumnIndex, e.Row);
			// A column that cannot be edited reports success without change, the same rule
			// SetCellStore applies.
			if (false == enabled)
			{
				e.Result = true;
				return;
			}

			//貼り付け
			bool ret = true;			
			// The raw pasted value is used as is unless the data column below replaces it with the
			// parsed Data.
			object data = e.Value;

			//データの場合
			if (m_columnStoreData.Index == e.ColumnIndex)
			{
				//データ部
				Data.Data data2;

				//表示型
				DataSet retDataSet2;
				// Pasted text is turned into Data here; on failure the parser's own error set is
				// shown and nothing is written.
				bool resultData = m_dataHelper.TryParse(e.Value, out data2, out retDataSet2);
				if (false == resultData)
				{
					MessageHelper.ShowError(this, retDataSet2, string.Empty);
					ret = false;
				}
				else
				{
					data = data2;
				}
			}

			//databaseに入る値をバインディングにセットする
			if (ret)
			{
				// Parsed data still goes through the full per-item check; a failure is reported
				// with the column header and the raw pasted value.
				ret = SetCellStore(e.ColumnIndex, e.Row, data, true);
				if (false == ret)
				{
					//単体チェックエラー（外部チェック）
					string name = m_gridStore.Columns[e.ColumnIndex].HeaderText;
					string note = MessageHelper.MakeErrorNote(new object[]{ name, e.Value });
					// The error set is built for display only and disposed as soon as the message
					// closes.
					using (DataSet errorSet = MessageHelper.MakeErrorSet(21764UL,
						0UL, new object[] { 0, string.Empty, note }))
					{
						MessageHelper.ShowError(this, errorSet, string.Empty);
					}
				}
			}
				
			//返す
			e.Result = ret;
		}

		/// <summary>
		/// コンテキストメニューの［クリア］が選択されます。
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベント引数</param>
		private void ClickMenuClearStore(object sender, EventArgs e)
		{
			//選択されているセルから値をクリアする
			ClearStore();
		}

		/// <summary>
		/// 値を削除します。
		/// </summary>
		private void ClearStore()
		{
			// Each selected cell is passed to ClearCellStore through the callback set in
			// InitializeGridStore.
			m_gridAssistStore.Clear(false);

			//再描画
			m_gridStore.Invalidate();
		}

		/// <summary>
		/// クリア処理時の動作を行います。
		/// </summary>
		/// <param name="e">クリア処理のセル情報を取得・設定するEventArgs</param>
		private void ClearCellStore(ClearCellEventArgs e)
		{
			bool ret = true;

			//保存先の場合
			if (m_columnStoreData.Index == e.ColumnIndex)
			{
				// Clearing resets the data column to Data.Data.Empty with no per-item check;
				// SetCellStore also resets the display type and marks the page edited.
				ret = SetCellStore(e.ColumnIndex, e.Row, Data.Data.Empty, false);
			}
			
			// Columns other than the data column are left as they are and still report success.
			e.Result = ret;
		}

		/// <summary>
		/// コンテキストメニューの［削除］が選択されます。
		/// </summary>
		/// <param name="sender">イベントのソース</param>
		/// <param name="e">イベント引数</param>
		private void ClickMenuDeleteStore(object sender, EventArgs e)
		{
			//行削除
			DeleteRowStore();
		}

		/// <summary>
		/// 行を削除します。
		/// </summary>
		private void DeleteRowStore()
		{
			//データが入っている場合、メッセージを表示
			if (m_gridAssistStore.IsDeleteMessage())
			{
				// A confirmation is asked for only when the assist reports data in the row; an
				// empty row triggers nothing.
				string message = Messages.Common_ConfirmDeleteRow;
				DialogResult result = MessageHelper.ShowConfirm(this, message,
					MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
				// Clear(true) clears through ClearRowStore, which keeps the single row in place.
				if (DialogResult.OK == result)
				{
					//値をクリアする
					m_gridAssistStore.Clear(true);

					//再描画
					m_gridStore.Invalidate();
				}
			}
		}

		/// <summary>
		/// ビューの行を削除します。
		/// </summary>
		/// <param name="row">ビューから取得した行</param>
		/// <returns>
		/// <para>行を削除可能ならtrue、</para>
		/// <para>削除不可能ならfalse、を返します。</para>
		/// </returns>
		private bool ClearRowStore(DataRow row)
		{
			//値をデフォルトに戻し、表示は継続する
			//保存先。
			bool ret = SetCellStore(m_columnStoreData.Index, row, Data.Data.Empty, false);

			// The grid always keeps its one row; deleting only resets the destination to
			// Data.Data.Empty.
			return ret;
		}
		#endregion
		#endregion

		#endregion

		#region dispose
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、
		/// 破棄しない場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			// The DataHelper is released only on an explicit dispose, never from the finalizer
			// path.
			if (disposing)
			{
				//データを取得するオブジェクト
				if (null != m_dataHelper)
				{
					m_dataHelper.Dispose();
					m_dataHelper = null;
				}
			}
			
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			
			base.Dispose(disposing);
		} 
		#endregion

		#region Designer Code
		#region コンポーネント デザイナで生成されたコード

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.m_panelSeparator = new System.Windows.Forms.Panel();
			this.m_buttonOK = new System.Windows.Forms.Button();
			this.m_buttonCancel = new System.Windows.Forms.Button();
			this.m_labelSection = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleLabel();
			this.m_checkUseNotice = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomCheckBox();
			this.m_panelNotice = new System.Windows.Forms.Panel();
			this.m_labelStore = new System.Windows.Forms.Label();
			this.m_gridStore = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.CustomDataGridView();
			this.m_columnStoreData = new GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataSelectionColumn();
			this.m_columnStoreDataType = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.m_menuStore = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.m_menuEditStore = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuCopyStore = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuPasteStore = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuClearStore = new System.Windows.Forms.ToolStripMenuItem();
			this.m_menuDeleteStore = new System.Windows.Forms.ToolStripMenuItem();
			this.m_labelCaption = new System.Windows.Forms.Label();
			this.m_panelNotice.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_gridStore)).BeginInit();
			this.m_menuStore.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_panelSeparator
			// 
			this.m_panelSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_panelSeparator.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_panelSeparator.Location = new System.Drawing.Point(10, 160);
			this.m_panelSeparator.Name = "m_panelSeparator";
			this.m_panelSeparator.Size = new System.Drawing.Size(580, 1);
			this.m_panelSeparator.TabIndex = 0;
			// 
			// m_buttonOK
			// 
			this.m_buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonOK.Location = new System.Drawing.Point(380, 170);
			this.m_buttonOK.Name = "m_buttonOK";
			this.m_buttonOK.Size = new System.Drawing.Size(100, 40);
			this.m_buttonOK.TabIndex = 3;
			this.m_buttonOK.Click += new System.EventHandler(this.ClickButtonOK);
			// 
			// m_buttonCancel
			// 
			this.m_buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_buttonCancel.Location = new System.Drawing.Point(490, 170);
			this.m_buttonCancel.Name = "m_buttonCancel";
			this.m_buttonCancel.Size = new System.Drawing.Size(100, 40);
			this.m_buttonCancel.TabIndex = 4;
			this.m_buttonCancel.Click += new System.EventHandler(this.ClickButtonCancel);
			// 
			// m_labelSection
			// 
			this.m_labelSection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelSection.GroupTitleKind = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common.GroupTitleKind.Necessary;
			this.m_labelSection.Location = new System.Drawing.Point(10, 10);
			this.m_labelSection.Name = "m_labelSection";
			this.m_labelSection.Size = new System.Drawing.Size(580, 20);
			this.m_labelSection.TabIndex = 0;
			this.m_labelSection.Text = "XXXXXXXX";
			this.m_labelSection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_checkUseNotice
			// 
			this.m_checkUseNotice.Location = new System.Drawing.Point(20, 70);
			this.m_checkUseNotice.Name = "m_checkUseNotice";
			this.m_checkUseNotice.Size = new System.Drawing.Size(400, 20);
			this.m_checkUseNotice.TabIndex = 1;
			this.m_checkUseNotice.Text = "XXXXXXXX";
			this.m_checkUseNotice.UseVisualStyleBackColor = true;
			this.m_checkUseNotice.CheckedChanged += new System.EventHandler(this.CheckedChangedCheckBoxUseNotice);
			// 
			// m_panelNotice
			// 
			this.m_panelNotice.Controls.Add(this.m_labelStore);
			this.m_panelNotice.Controls.Add(this.m_gridStore);
			this.m_panelNotice.Location = new System.Drawing.Point(20, 70);
			this.m_panelNotice.Name = "m_panelNotice";
			this.m_panelNotice.Size = new System.Drawing.Size(560, 75);
			this.m_panelNotice.TabIndex = 2;
			// 
			// m_labelStore
			// 
			this.m_labelStore.Location = new System.Drawing.Point(0, 30);
			this.m_labelStore.Name = "m_labelStore";
			this.m_labelStore.Size = new System.Drawing.Size(150, 20);
			this.m_labelStore.TabIndex = 0;
			this.m_labelStore.Text = "XXXXXXXX";
			this.m_labelStore.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_gridStore
			// 
			this.m_gridStore.ColumnHeadersHeight = 20;
			this.m_gridStore.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.m_gridStore.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnStoreData,
            this.m_columnStoreDataType});
			this.m_gridStore.HideSelection = true;
			this.m_gridStore.Location = new System.Drawing.Point(155, 30);
			this.m_gridStore.Name = "m_gridStore";
			this.m_gridStore.RowHeadersVisible = false;
			this.m_gridStore.RowTemplate.Height = 20;
			this.m_gridStore.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.m_gridStore.Size = new System.Drawing.Size(403, 42);
			this.m_gridStore.TabIndex = 1;
			this.m_gridStore.VirtualMode = true;
			this.m_gridStore.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.CellContextMenuStripNeededGridStore);
			this.m_gridStore.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.CellValidatingGridStore);
			this.m_gridStore.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValueNeededGridStore);
			this.m_gridStore.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.CellValuePushedGridStore);
			this.m_gridStore.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KeyDownGridStore);
			// 
			// m_columnStoreData
			// 
			this.m_columnStoreData.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_columnStoreData.ColumnType = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data.DataCommon.UsableData.TYPE.SeverAccessErrNtc;
			this.m_columnStoreData.FillWeight = 250F;
			this.m_columnStoreData.HeaderText = "XX";
			this.m_columnStoreData.Name = "m_columnStoreData";
			this.m_columnStoreData.ShowDeviceTag = true;
			this.m_columnStoreData.ShowVariableGlobal = true;
			// 
			// m_columnStoreDataType
			// 
			this.m_columnStoreDataType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.m_columnStoreDataType.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
			this.m_columnStoreDataType.FillWeight = 150F;
			this.m_columnStoreDataType.HeaderText = "XX";
			this.m_columnStoreDataType.Name = "m_columnStoreDataType";
			this.m_columnStoreDataType.ReadOnly = true;
			this.m_columnStoreDataType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// m_menuStore
			// 
			this.m_menuStore.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_menuEditStore,
            this.m_menuCopyStore,
            this.m_menuPasteStore,
            this.m_menuClearStore,
            this.m_menuDeleteStore});
			this.m_menuStore.Name = "m_menuStore";
			this.m_menuStore.Size = new System.Drawing.Size(69, 114);
			this.m_menuStore.Opening += new System.ComponentModel.CancelEventHandler(this.OpeningMenuStore);
			// 
			// m_menuEditStore
			// 
			this.m_menuEditStore.Name = "m_menuEditStore";
			this.m_menuEditStore.Size = new System.Drawing.Size(68, 22);
			this.m_menuEditStore.Click += new System.EventHandler(this.ClickMenuEditStore);
			// 
			// m_menuCopyStore
			// 
			this.m_menuCopyStore.Name = "m_menuCopyStore";
			this.m_menuCopyStore.Size = new System.Drawing.Size(68, 22);
			this.m_menuCopyStore.Click += new System.EventHandler(this.ClickMenuCopyStore);
			// 
			// m_menuPasteStore
			// 
			this.m_menuPasteStore.Name = "m_menuPasteStore";
			this.m_menuPasteStore.Size = new System.Drawing.Size(68, 22);
			this.m_menuPasteStore.Click += new System.EventHandler(this.ClickMenuPasteStore);
			// 
			// m_menuClearStore
			// 
			this.m_menuClearStore.Name = "m_menuClearStore";
			this.m_menuClearStore.Size = new System.Drawing.Size(68, 22);
			this.m_menuClearStore.Click += new System.EventHandler(this.ClickMenuClearStore);
			// 
			// m_menuDeleteStore
			// 
			this.m_menuDeleteStore.Name = "m_menuDeleteStore";
			this.m_menuDeleteStore.Size = new System.Drawing.Size(68, 22);
			this.m_menuDeleteStore.Click += new System.EventHandler(this.ClickMenuDeleteStore);
			// 
			// m_labelCaption
			// 
			this.m_labelCaption.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_labelCaption.Location = new System.Drawing.Point(10, 40);
			this.m_labelCaption.Name = "m_labelCaption";
			this.m_labelCaption.Size = new System.Drawing.Size(540, 20);
			this.m_labelCaption.TabIndex = 0;
			this.m_labelCaption.Text = "XXXXXXXX";
			// 
			// AccessErrorNoticeControl
			// 
			this.Controls.Add(this.m_panelSeparator);
			this.Controls.Add(this.m_labelCaption);
			this.Controls.Add(this.m_buttonOK);
			this.Controls.Add(this.m_buttonCancel);
			this.Controls.Add(this.m_labelSection);
			this.Controls.Add(this.m_checkUseNotice);
			this.Controls.Add(this.m_panelNotice);
			this.Name = "AccessErrorNoticeControl";
			this.Size = new System.Drawing.Size(600, 220);
			this.m_panelNotice.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_gridStore)).EndInit();
			this.m_menuStore.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// These designer-created controls are valid only after InitializeComponent, which the
		/// constructor calls before Initialize.
		/// </summary>
		private Panel m_panelSeparator;
		private Button m_buttonOK;
		private Button m_buttonCancel;
		private CustomCheckBox m_checkUseNotice;
		private Panel m_panelNotice;
		private Label m_labelStore;
		private CustomDataGridView m_gridStore;
		private DataSelectionColumn m_columnStoreData;
		private DataGridViewComboBoxColumn m_columnStoreDataType;
		private ContextMenuStrip m_menuStore;
		private ToolStripMenuItem m_menuEditStore;
		private ToolStripMenuItem m_menuCopyStore;
		private ToolStripMenuItem m_menuPasteStore;
		private ToolStripMenuItem m_menuClearStore;
		private ToolStripMenuItem m_menuDeleteStore;
		private Label m_labelCaption;
		private GroupTitleLabel m_labelSection;

		#endregion
		#endregion
	}
}
