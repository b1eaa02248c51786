/*
 * Edits one DB buffer's settings, selected by ID, as a page control. EnterPage fills three local
 * DataTables with placeholder rows: one timing row, two resend-request rows and four notice rows.
 * DataToView then overwrites them from the DataSet that DBBufferFormIF.GetData returns. The three
 * grids run in virtual mode, so their CellValueNeeded and CellValuePushed handlers read and write
 * those tables through DataViews. The m_ignoreChanged flags keep programmatic updates from
 * counting as user edits. ViewToData copies the tables and controls back into the shared DataSet
 * and hands it to DBBufferFormIF.SetData, both on FlushData and before CanLeavePage runs the
 * ordered checks in CheckSetting.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.DBBuffer
{
	public partial class DBBufferConfigControl : PageControl
	{
		/// <summary>
		/// Holds the DB_BUF, DB_BUF_REQ and DB_BUF_NTC tables from DBBufferFormIF.GetData. Each
		/// load replaces it, and ViewToData writes edits back into it before passing it to
		/// DBBufferFormIF.SetData.
		/// </summary>
		private DataSet m_dataSet;

		/// <summary>
		/// UI-side tables backing the three virtual-mode grids. Their row counts (1, 2 and 4) must
		/// match the RowCount values set in the Initialize methods, because the handlers index rows
		/// directly.
		/// </summary>
		private DataTable m_tableTimingTime;
		private DataTable m_tableRequest;
		private DataTable m_tableNotice;

		/// <summary>
		/// Views over the UI tables. The virtual-mode handlers resolve grid rows through them, and
		/// the two grid assists are built on them.
		/// </summary>
		private DataView m_viewTimingTime;
		private DataView m_viewRequest;
		private DataView m_viewNotice;

		/// <summary>
		/// Grid assists for the request and notice grids. They drive copy, paste, clear and row
		/// deletion, and call back into PasteCell, ClearCell and ClearRow to change the UI tables.
		/// </summary>
		CustomDataGridViewAssist m_gridAssistRequest;
		CustomDataGridViewAssist m_gridAssistNotice;

		/// <summary>
		/// Column names in bit order. Index i here is bit i of the stored DAY value in both
		/// SetTiming and GetTimingDay, so Monday is bit 0 and Sunday is bit 6.
		/// </summary>
		private static readonly string[] m_columnTimingDays = new string[]
		{
			"UI_TIMING_MON",
			"UI_TIMING_TUE",
			"UI_TIMING_WED",
			"UI_TIMING_THU",
			"UI_TIMING_FRI",
			"UI_TIMING_SAT",
			"UI_TIMING_SUN",
		};

		/// <summary>
		/// Set while a Set... method changes a control itself, so the matching change handler skips
		/// its work and does not mark the page as edited.
		/// </summary>
		bool m_ignoreChangedUseDBBuffer;
		bool m_ignoreChangedResendMethod;
		bool m_ignoreChangedAutoTimingType;

		/// <summary>
		/// Used to build Data values and to get their display data type. It is disposed and
		/// recreated before each load, cell validation and paste, and disposed in Dispose.
		/// </summary>
		DataHelper m_dataHelper;

		/// <summary>
		/// Name captured right after loading, used by GetPreferredDBBufferName as a fallback when
		/// the current text fails CheckEdited.
		/// </summary>
		private string m_defaultDBBufferName;
		/// <summary>
		/// True once any user change is handled. EnterPage resets it, and IsEditing reports it.
		/// </summary>
		private bool m_editing;

		/// <summary>
		/// Control lists that CheckSetting assigns to m_control depending on which check fails: [0]
		/// the page fields plus the timing grid, [1] the request grid, [2] the notice grid.
		/// </summary>
		List<ControlField>[] m_ControlDataGrid = new List<ControlField>[3];


		public DBBufferConfigControl()
		{
			// InitializeComponent must run first, because Initialize configures columns and rows
			// that the designer code creates.
			InitializeComponent();
			Initialize();
		}

		//初期化
		private void Initialize()
		{
			// The timing panel starts hidden. The controls below it are moved 80 pixels up from
			// their designer positions (for example, the recovery label goes from y 170 to y 90)
			// to close the gap it leaves.
			m_panelTiming.Visible = false;
			m_labelRecovery.Location = new Point(20, 90);
			m_comboRecovery.Location = new Point(130, 95);
			m_labelRequest.Location = new Point(20, 125);
			m_gridRequest.Location = new Point(130, 125);
			m_labelNotice.Location = new Point(20, 195);
			m_gridNotice.Location = new Point(130, 195);

			// Clear all three suppress flags so the first user changes are handled normally.
			m_ignoreChangedUseDBBuffer = false;
			m_ignoreChangedResendMethod = false;
			m_ignoreChangedAutoTimingType = false;

			//コンボボックス設定
			DBBufferCommon.SetComboTiming(m_comboTiming);
			DBBufferCommon.SetComboRecovery(m_comboRecovery);

			//データグリッドビュー初期化
			InitializeGridTimingTime();
			InitializeGridRequest();
			InitializeGridNotice();

			//入力文字数設定
			m_textDBBufferName.MaxLength = ItemHelper.GetMaxLength("DB_BUF_NM");
			// Text length limits come from ItemHelper per item key and replace the designer's
			// MaxLength of 32.
			m_numericUpDownCapacity.MaxLength = ItemHelper.GetMaxLength("DB_BUF_SZ");

			//必須入力・編集チェック設定
			m_control = new List<ControlField>
			{
				new ControlField( "DB_BUF_FG", m_checkUseDBBuffer             ),
				new ControlField( "DB_BUF_NM", m_textDBBufferName             ),
				new ControlField( "DB_BUF_SZ", m_numericUpDownCapacity        ),
				new ControlField( "RSND_PLN_FG", m_checkAuto                  ),
				new ControlField( "AT_RSND_TMMNG_CD", m_comboTiming           ),
				new ControlField( "RCVRY_BHVR_CD", m_comboRecovery            ),
			};

			// List [0] repeats m_control with the timing grid added. Entries with an empty key
			// stand for whole grids rather than single items.
			m_ControlDataGrid[0] = new List<ControlField>
			{
				new ControlField( "DB_BUF_FG", m_checkUseDBBuffer             ),
				new ControlField( "DB_BUF_NM", m_textDBBufferName             ),
				new ControlField( "DB_BUF_SZ", m_numericUpDownCapacity        ),
				new ControlField( "RSND_PLN_FG", m_checkAuto                  ),
				new ControlField( "AT_RSND_TMMNG_CD", m_comboTiming           ),
				new ControlField( "RCVRY_BHVR_CD", m_comboRecovery            ),
				new ControlField( "", m_gridTimingTime                        ),
			};

			m_ControlDataGrid[1] = new List<ControlField>
			{
				new ControlField( "", m_gridRequest                           ),
			};

			m_ControlDataGrid[2] = new List<ControlField>
			{
				new ControlField( "", m_gridNotice                            ),
			};
		}

		//データグリッドビュー初期化(実施タイミング)
		private void InitializeGridTimingTime()
		{
			//コンボボックス設定
			DBBufferCommon.SetComboTimingHour(m_columnTimingHour);
			// Columns are bound by name: the virtual-mode handlers look up a table column through
			// each grid column's DataPropertyName, so these strings must equal the table column
			// names added below.
			DBBufferCommon.SetComboTimingMinute(m_columnTimingMinute);

			//バインド設定
			m_columnTimingAll.DataPropertyName = "UI_TIMING_ALL";
			m_columnTimingMon.DataPropertyName = "UI_TIMING_MON";
			m_columnTimingTue.DataPropertyName = "UI_TIMING_TUE";
			m_columnTimingWed.DataPropertyName = "UI_TIMING_WED";
			m_columnTimingThu.DataPropertyName = "UI_TIMING_THU";
			m_columnTimingFri.DataPropertyName = "UI_TIMING_FRI";
			m_columnTimingSat.DataPropertyName = "UI_TIMING_SAT";
			m_columnTimingSun.DataPropertyName = "UI_TIMING_SUN";
			m_columnTimingHour.DataPropertyName = "RSND_HR";
			m_columnTimingMinute.DataPropertyName = "RSND_MIN";

			//データテーブル作成
			m_tableTimingTime = new DataTable();
			// Eight bool columns (All, then Mon to Sun) followed by Int16 hour and minute.
			// CreateDataTimingTime and SetTiming supply values in exactly this column order.
			m_tableTimingTime.Columns.Add( "UI_TIMING_ALL", typeof( bool ) );
			m_tableTimingTime.Columns.Add( "UI_TIMING_MON", typeof( bool ) );
			m_tableTimingTime.Columns.Add( "UI_TIMING_TUE", typeof( bool ) );
			m_tableTimingTime.Columns.Add( "UI_TIMING_WED", typeof( bool ) );
			m_tableTimingTime.Columns.Add( "UI_TIMING_THU", typeof( bool ) );
			m_tableTimingTime.Columns.Add( "UI_TIMING_FRI", typeof( bool ) );
			m_tableTimingTime.Columns.Add( "UI_TIMING_SAT", typeof( bool ) );
			m_tableTimingTime.Columns.Add( "UI_TIMING_SUN", typeof( bool ) );
			m_tableTimingTime.Columns.Add( "RSND_HR", typeof( Int16 ) );
			m_tableTimingTime.Columns.Add( "RSND_MIN", typeof( Int16 ) );
			m_viewTimingTime = new DataView( m_tableTimingTime );

			//データグリッドビュー設定
			m_gridTimingTime.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
			// A single row carries the one timing setting. LoadResource and the handlers address
			// it as row 0.
			m_gridTimingTime.RowCount = 1;
		}

		//データグリッドビュー初期化(再実行タグ一覧)
		private void InitializeGridRequest()
		{
			//コンボボックス設定
			DBBufferCommon.SetComboDataType( m_columnRequestDataType );

			//バインド設定
			m_columnRequestData.DataPropertyName = "UI_DATA";
			// UI_DATA holds a Data value. UI_DATA_TYPE is the display data type that DataHelper
			// derives from it, shown in a read-only column.
			m_columnRequestDataType.DataPropertyName = "UI_DATA_TYPE";

			//データテーブル作成
			m_tableRequest = new DataTable();
			m_tableRequest.Columns.Add( "UI_DATA", typeof( Data.Data ) );
			m_tableRequest.Columns.Add( "UI_DATA_TYPE", typeof( UInt16 ) );
			m_viewRequest = new DataView( m_tableRequest );

			//グリッドアシスト作成
			m_gridAssistRequest = new CustomDataGridViewAssist( m_gridRequest, m_viewRequest );
			// Paste, clear and row-clear go through these callbacks, so every change made by the
			// assist passes the same enable and validity checks as typed input.
			m_gridAssistRequest.PasteCell = PasteCellRequest;
			m_gridAssistRequest.ClearCell = ClearCellRequest;
			m_gridAssistRequest.ClearRow = ClearRowRequest;

			//データグリッドビュー設定
			m_gridRequest.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
			// Two fixed rows. LoadResource gives row 0 the Resend header and row 1 the Clear
			// header, and DB_BUF_REQ rows map to them by REQ_CD 1 and 2.
			m_gridRequest.RowCount = 2;
		}

		//データグリッドビュー初期化(設定通知タグ一覧)
		private void InitializeGridNotice()
		{
			//コンボボックス設定
			DBBufferCommon.SetComboDataType( m_columnNoticeDataType );

			//バインド設定
			m_columnNoticeData.DataPropertyName = "UI_DATA";
			m_columnNoticeDataType.DataPropertyName = "UI_DATA_TYPE";

			//データテーブル作成
			m_tableNotice = new DataTable();
			m_tableNotice.Columns.Add( "UI_DATA", typeof( Data.Data ) );
			m_tableNotice.Columns.Add( "UI_DATA_TYPE", typeof( UInt16 ) );
			m_viewNotice = new DataView( m_tableNotice );

			//グリッドアシスト作成
			m_gridAssistNotice = new CustomDataGridViewAssist( m_gridNotice, m_viewNotice );
			m_gridAssistNotice.PasteCell = PasteCellNotice;
			m_gridAssistNotice.ClearCell = ClearCellNotice;
			m_gridAssistNotice.ClearRow = ClearRowNotice;

			//データグリッドビュー設定
			m_gridNotice.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
			// Four fixed rows, mapped from DB_BUF_NTC rows by DB_BUF_NTC_CD 1 to 4 and given their
			// headers in LoadResource.
			m_gridNotice.RowCount = 4;
		}

		//リソース変更時の処理
		public override void LoadResource()
		{
			// Applies the control and menu resources first, then the texts that depend on ID or on
			// row position, which the general loader does not set.
			var resourceMan = Properties.Resources.ResourceManager;

			//コントロールのリソース設定
			ResourceHelper.LoadResource( resourceMan, this );

			//コンテキストメニューのリソース設定
			ResourceHelper.LoadResource( resourceMan, this, m_menuRequest );
			ResourceHelper.LoadResource( resourceMan, this, m_menuNotice );

			//可変部リソース設定
			m_checkUseDBBuffer.Text = string.Format( Properties.Resources.DBBufferConfigControl_m_checkUseDBBuffer_Text, ID );


			//データグリッドビューヘッダリソース設定
			m_gridTimingTime.Rows[0].HeaderCell.Value = Properties.Resources.DBBufferConfigControl_m_gridTimingTime_Time;
			// The header rows must already exist, so this relies on the RowCount values set in
			// Initialize.
			m_gridRequest.Rows[0].HeaderCell.Value = Properties.Resources.DBBufferConfigControl_m_gridRequest_Resend;
			m_gridRequest.Rows[1].HeaderCell.Value = Properties.Resources.DBBufferConfigControl_m_gridRequest_Clear;
			m_gridNotice.Rows[0].HeaderCell.Value = Properties.Resources.DBBufferConfigControl_m_gridNotice_Status;
			m_gridNotice.Rows[1].HeaderCell.Value = Properties.Resources.DBBufferConfigControl_m_gridNotice_StoreNumber;
			m_gridNotice.Rows[2].HeaderCell.Value = Properties.Resources.DBBufferConfigControl_m_gridNotice_DBBufferFull;
			m_gridNotice.Rows[3].HeaderCell.Value = Properties.Resources.DBBufferConfigControl_m_gridNotice_UsageRate;
		}

		//ページ移動が許可された際にページ入場前に呼ばれる処理
		public override void EnterPage( PageData pageData )
		{
			// Clearing and recreating the placeholder rows before DataToView makes every row exist
			// even when the DataSet has no row for some index, so those rows show as empty.
			m_tableTimingTime.Rows.Clear();
			m_tableRequest.Rows.Clear();
			m_tableNotice.Rows.Clear();

			CreateDataTimingTime();
			CreateDataRequest();
			CreateDataNotice();
			DataToView();

			// Captured after DataToView, so it holds the loaded name and not the designer text.
			m_defaultDBBufferName = m_textDBBufferName.Text;
			m_editing = false;
		}

		//ページ離脱直前のチェック値を解除する必要のある項目IDリスト取得処理
		public override List<FormKeys> GetErrorFromData()
		{
			// Keys are the hex code plus "_" and the ID. For example, ID 5 gives "820_5" and
			// "830_5".
			return new List<FormKeys>
			{
				new FormKeys( string.Format( "{0,0:X}_{1}", 0x820, ID ) ),
				new FormKeys( string.Format( "{0,0:X}_{1}", 0x830, ID ) ),
			};
		}

		//実施タイミング設定生成
		private void CreateDataTimingTime()
		{
			// Defaults: no day checked, hour 0 and minute 0. DataToViewDBBuffer overwrites them
			// when a matching DB_BUF row exists.
			m_tableTimingTime.Rows.Add( new object[]
			{
				false,
				false,
				false,
				false,
				false,
				false,
				false,
				false,
				(Int16)0,
				(Int16)0,
			} );
		}

		//再送タグ一覧生成
		private void CreateDataRequest()
		{
			// One empty Data row per fixed request slot. The count must stay equal to
			// m_gridRequest.RowCount.
			for ( int i = 0; i < 2; i++ )
			{
				m_tableRequest.Rows.Add( new object[]
				{
					Data.Data.Empty,
					(UInt16)0,
				} );
			}
		}

		//設定通知タグ一覧生成
		private void CreateDataNotice()
		{
			// One empty Data row per fixed notice slot, matching m_gridNotice.RowCount of 4.
			for ( int i = 0; i < 4; i++ )
			{
				m_tableNotice.Rows.Add( new object[]
				{
					Data.Data.Empty,
					(UInt16)0,
				} );
			}
		}

		//データ反映
		private void DataToView()
		{
			// The helper is recreated before building Data values for this load, and its
			// predecessor is disposed first.
			if ( m_dataHelper != null )
			{
				m_dataHelper.Dispose();
				m_dataHelper = null;
			}
			m_dataHelper = new DataHelper();

			//データ取得
			DBBufferFormIF.GetData( ID, out m_dataSet );

			// DataToViewDBBuffer runs before DataToViewRequest, so SetResendMethod has already set
			// row 0 of the request grid to read-only or editable by the time the tag data is
			// filled in.
			DataToViewDBBuffer();
			DataToViewRequest();
			DataToViewNotice();

			// Virtual-mode grids do not watch the tables, so they are invalidated to ask for the
			// new values.
			m_gridNotice.Invalidate();
			m_gridRequest.Invalidate();
		}

		//データ反映(DBバッファ情報)
		private void DataToViewDBBuffer()
		{
			// The filter compares DB_BUF_ID with ID as a quoted string. If several rows matched,
			// the last one would win. If none matches, the controls keep their previous values.
			DataTable table = m_dataSet.Tables["DB_BUF"];
			DataRow[] rows = table.Select( string.Format( "{0}='{1}'", "DB_BUF_ID", ID ) );
			foreach ( DataRow row in rows )
			{
				UInt16 day = (UInt16)row["DAY"];
				Int16 hour = (Int16)row["RSND_HR"];
				Int16 minute = (Int16)row["RSND_MIN"];

				// The setters are used instead of direct assignments, so the enabled state of the
				// panels follows the loaded flags without marking the page as edited.
				SetUseDBBuffer( (UInt16)row["DB_BUF_FG"] );
				m_textDBBufferName.Text = (string)row["DB_BUF_NM"];
				m_numericUpDownCapacity.Text = ( (UInt16)row["DB_BUF_SZ"] ).ToString();
				SetResendMethod( (UInt16)row["RSND_PLN_FG"] );
				SetAutoTimingType( (UInt16)row["AT_RSND_TMMNG_CD"] );
				SetTiming( day, hour, minute );
				// The recovery combo is set directly. Its SelectionChanging handler only sets
				// m_editing, and whether it fires on a programmatic change is up to
				// CustomComboBox.
				m_comboRecovery.SelectedValue = (UInt16)row["RCVRY_BHVR_CD"];
			}
		}

		//データ反映(再送タグ一覧)
		private void DataToViewRequest()
		{
			// Each stored row is rebuilt into a Data value, and its display type is derived
			// through the fresh m_dataHelper.
			DataTable table = m_dataSet.Tables["DB_BUF_REQ"];
			DataRow[] rows = table.Select( string.Format( "{0}='{1}'", "DB_BUF_ID", ID ) );
			foreach ( DataRow row in rows )
			{
				UInt16 dataCategory = (UInt16)row["REQ_CLS_CD"];
				UInt16 dataTagID = (UInt16)row["REQ_DT_TG_ID"];
				UInt16 dataID = (UInt16)row["REQ_DT_ID"];

				Data.Data data = m_dataHelper.MakeData( dataCategory, dataTagID, dataID, 0, String.Empty );
				UInt16 dataType = m_dataHelper.GetDisplayDataType( data, 0 );

				// REQ_CD is 1-based and picks the grid slot. For example, REQ_CD 2 goes to table
				// row 1, the Clear row. Values outside 1 and 2 do not fit the two rows created by
				// CreateDataRequest.
				int dataArrayIndex = (UInt16)row["REQ_CD"] - 1;
				DataRow dataRow = m_tableRequest.Rows[dataArrayIndex];
				dataRow.ItemArray = new object[]
				{
					data,
					dataType,
				};
			}
		}

		//データ反映(設定通知タグ一覧)
		private void DataToViewNotice()
		{
			DataTable table = m_dataSet.Tables["DB_BUF_NTC"];
			DataRow[] rows = table.Select( string.Format( "{0}='{1}'", "DB_BUF_ID", ID ) );
			foreach ( DataRow row in rows )
			{
				UInt16 dataCategory = (UInt16)row["NTC_CLS_CD"];
				UInt16 dataTagID = (UInt16)row["NTC_DT_TG_ID"];
				UInt16 dataID = (UInt16)row["NTC_DT_ID"];

				Data.Data data = m_dataHelper.MakeData( dataCategory, dataTagID, dataID, 0, String.Empty );
				UInt16 dataType = m_dataHelper.GetDisplayDataType( data, 0 );

				// DB_BUF_NTC_CD is 1-based over the four notice slots. For example, code 4 goes to
				// row 3, the usage-rate row.
				int dataArrayIndex = (UInt16)row["DB_BUF_NTC_CD"] - 1;
				DataRow dataRow = m_tableNotice.Rows[dataArrayIndex];
				dataRow.ItemArray = new object[]
				{
					data,
					dataType,
				};
			}
		}

		//ビューデータ反映
		private void ViewToData()
		{
			// All three parts write into m_dataSet before a single SetData call hands the whole
			// set back.
			ViewToDataDBBuffer();
			ViewToDataRequest();
			ViewToDataNotice();

			DBBufferFormIF.SetData( m_dataSet );
		}

		//ビューデータ反映(DBバッファ設定)
		private void ViewToDataDBBuffer()
		{
			DataTable table = m_dataSet.Tables["DB_BUF"];
			DataRow[] rows = table.Select( string.Format( "{0}='{1}'", "DB_BUF_ID", ID ) );
			foreach ( DataRow row in rows )
			{
				// The hour and minute come from the single timing row. The day bits are packed by
				// GetTimingDay.
				DataRow rowTiming = m_tableTimingTime.Rows[0];

				row["DB_BUF_FG"] = GetUseDBBuffer();
				row["DB_BUF_NM"] = m_textDBBufferName.Text;
				// An empty capacity box leaves the stored DB_BUF_SZ unchanged instead of writing a
				// value.
				if ( String.Empty != m_numericUpDownCapacity.Text )
				{
					row["DB_BUF_SZ"] = UInt16.Parse( m_numericUpDownCapacity.Text );
				}
				row["RSND_PLN_FG"] = GetResendMethod();
				// The combos' SelectedValue is cast straight to UInt16, so both combos must hold a
				// selection when this runs.
				row["AT_RSND_TMMNG_CD"] = (UInt16)m_comboTiming.SelectedValue;
				row["DAY"] = GetTimingDay();
				row["RSND_HR"] = (Int16)rowTiming["RSND_HR"];
				row["RSND_MIN"] = (Int16)rowTiming["RSND_MIN"];
				row["RCVRY_BHVR_CD"] = (UInt16)m_comboRecovery.SelectedValue;
			}
		}

		//ビューデータ反映(データ一覧)
		private void ViewToDataRequest()
		{
			DataTable table = m_dataSet.Tables["DB_BUF_REQ"];
			DataRow[] rows = table.Select( string.Format( "{0}='{1}'", "DB_BUF_ID", ID ) );
			foreach ( DataRow row in rows )
			{
				// Only DB_BUF_REQ rows that already exist for this ID are updated, each from the
				// UI row its REQ_CD selects. No rows are added or removed.
				int dataArrayIndex = (UInt16)row["REQ_CD"] - 1;
				DataRow dataRow = m_tableRequest.Rows[dataArrayIndex];
				Data.Data data = (Data.Data)dataRow["UI_DATA"];

				// Only the category, tag and ID are stored. UI_DATA_TYPE is display-only and is
				// not saved.
				row["REQ_CLS_CD"] = data.Category;
				row["REQ_DT_TG_ID"] = data.Tag;
				row["REQ_DT_ID"] = data.ID;
			}
		}

		//ビューデータ反映(DBバッファ通知)
		private void ViewToDataNotice()
		{
			DataTable table = m_dataSet.Tables["DB_BUF_NTC"];
			DataRow[] rows = table.Select( string.Format( "{0}='{1}'", "DB_BUF_ID", ID ) );
			foreach ( DataRow row in rows )
			{
				// Mirrors ViewToDataRequest, using DB_BUF_NTC_CD to pick the notice slot.
				int dataArrayIndex = (UInt16)row["DB_BUF_NTC_CD"] - 1;
				DataRow dataRow = m_tableNotice.Rows[dataArrayIndex];
				Data.Data data = (Data.Data)dataRow["UI_DATA"];

				row["NTC_CLS_CD"] = data.Category;
				row["NTC_DT_TG_ID"] = data.Tag;
				row["NTC_DT_ID"] = data.ID;
			}
		}

		//使用フラグ表示
		private void SetUseDBBuffer( UInt16 value )
		{
			// Setting Checked raises CheckedChanged. The flag makes that handler skip its work, so
			// loading does not set m_editing, and it stops the handler from calling back into this
			// method.
			m_ignoreChangedUseDBBuffer = true;

			// Only the value 1 counts as in use. Any other value unchecks the box and disables the
			// whole settings panel.
			if ( 1 == value )
			{
				m_checkUseDBBuffer.Checked = true;
				m_panelDBBuffer.Enabled = true;
			}
			else
			{
				m_checkUseDBBuffer.Checked = false;
				m_panelDBBuffer.Enabled = false;
			}

			m_ignoreChangedUseDBBuffer = false;
		}

		//使用フラグ取得
		private UInt16 GetUseDBBuffer()
		{
			UInt16 value = 0;

			if ( m_checkUseDBBuffer.Checked )
			{
				value = 1;
			}

			return value;
		}

		//再送方式表示
		private void SetResendMethod( UInt16 value )
		{
			// With automatic resend (1), the timing panel is enabled and the data cell of request
			// row 0 becomes read-only. IsEnabledCellRequest applies the same rule for paste and
			// validation, which go around ReadOnly.
			m_ignoreChangedResendMethod = true;

			if ( 1 == value )
			{
				m_checkAuto.Checked = true;
				m_panelTiming.Enabled = true;
				m_gridRequest[m_columnRequestData.Index, 0].ReadOnly = true;
			}
			else
			{
				m_checkAuto.Checked = false;
				m_panelTiming.Enabled = false;
				m_gridRequest[m_columnRequestData.Index, 0].ReadOnly = false;
			}

			// The cell is repainted so the change in read-only state shows at once.
			m_gridRequest.InvalidateCell( m_columnRequestData.Index, 0 );

			m_ignoreChangedResendMethod = false;
		}

		//再送方式取得
		private UInt16 GetResendMethod()
		{
			UInt16 value = 0;

			if ( m_checkAuto.Checked )
			{
				value = 1;
			}

			return value;
		}

		//自動実施タイミング種別表示
		private void SetAutoTimingType( UInt16 value )
		{
			m_ignoreChangedAutoTimingType = true;

			// Only timing type 2 enables the day and time grid. CheckTimingDay also requires at
			// least one day only for type 2.
			m_comboTiming.SelectedValue = value;

			if ( value == 2 )
			{
				m_panelTimingTime.Enabled = true;
			}
			else
			{
				m_panelTimingTime.Enabled = false;
			}

			m_ignoreChangedAutoTimingType = false;
		}

		//自動実施タイミング表示
		private void SetTiming( UInt16 day, Int16 hour, Int16 minute )
		{
			// Decodes the 7-bit DAY mask. For example, day 0x05 (binary 101) checks Mon and Wed
			// and leaves All unchecked. Day 0x7F checks all seven days and All. Bits above bit 6
			// are ignored.
			int value = day;
			DataRow row = m_tableTimingTime.Rows[0];
			row.ItemArray = new object[]
			{
				( 0x07F == ( value & 0x07F ) ),
				( 1 == ( value >> 0 & 1 ) ),
				( 1 == ( value >> 1 & 1 ) ),
				( 1 == ( value >> 2 & 1 ) ),
				( 1 == ( value >> 3 & 1 ) ),
				( 1 == ( value >> 4 & 1 ) ),
				( 1 == ( value >> 5 & 1 ) ),
				( 1 == ( value >> 6 & 1 ) ),
				hour,
				minute,
			};
		}

		//自動実施タイミング取得
		private UInt16 GetTimingDay()
		{
			// Packs the day columns into a mask, with bit i taken from m_columnTimingDays[i]. For
			// example, Tue and Sun checked give 0x02 | 0x40 = 0x42. The All column is not read.
			int value = 0;

			DataRow row = m_tableTimingTime.Rows[0];
			for ( int i = 0; i < m_columnTimingDays.Length; i++ )
			{
				bool status = (bool)row[m_columnTimingDays[i]];
				if ( status )
				{
					value |= ( 1 << i );
				}
			}

			return (UInt16)value;
		}

		//ページ離脱許可チェック前に呼ばれる処理
		public override bool CanLeavePage( PageData pageData )
		{
			bool value = true;

			// The view is always written back to the DataSet, even when the page result is not OK.
			// The checks run only for an OK result.
			ViewToData();
			if ( PageResult.OK == this.PageResult )
			{
				value = CheckSetting();
			}

			return value;
		}

		//入力チェック
		private bool CheckSetting()
		{
			// The checks form one else-if chain, so only the first failing check shows a message
			// and sets the focus target.
			bool value = true;
			DataSet dataSet = new DataSet();

			// m_control starts as the page-field list and is switched to a grid list only when the
			// request or notice check fails, so SetFocus can search the right controls.
			m_control = m_ControlDataGrid[0];
			// The name and capacity are required only while the buffer is in use. When it is not,
			// those two checks are skipped.
			if ( m_checkUseDBBuffer.Checked && !ItemHelper.CheckEdited( "DB_BUF_NM", m_textDBBufferName.Text ) )
			{
				string errorNote = MessageHelper.MakeErrorNote( m_labelDBBufferName.Text );	//DB バッファ名
				dataSet = MessageHelper.MakeErrorSet( 0x5506, 0, 0, string.Empty, errorNote );	//入力必須
				MessageHelper.ShowError( this, dataSet );
				m_textDBBufferName.Focus();
				m_controlForcus = m_textDBBufferName;
				value = false;
			}
			else if ( m_checkUseDBBuffer.Checked && !ItemHelper.CheckEdited( "DB_BUF_SZ", m_numericUpDownCapacity.Text ) )
			{
				dataSet = MessageHelper.MakeErrorSet( 0x5615, 0 );
				MessageHelper.ShowError( this, dataSet );
				m_numericUpDownCapacity.Focus();
				m_controlForcus = m_numericUpDownCapacity;
				value = false;
			}
			//自動実施-時刻指定-実施曜日 チェック
			else if ( !CheckTimingDay() )
			{
				string message = Properties.Messages.DBBufferConfigControl_CannotSet_TimingDay;
				MessageHelper.ShowError( this, message );
				m_comboTiming.Focus();
				m_controlForcus = m_comboTiming;
				value = false;
			}
			//DBバッファ名重複
			else if ( !DBBufferFormIF.CheckDbBufferNameDuplicate( out dataSet ) )
			{
				MessageHelper.ShowError( this, dataSet, "DBバッファ名重複" );
				value = false;
			}
			//DBバッファ設定：再送タグ一覧
			else if ( !DBBufferFormIF.CheckDbBufferRequest( ID, out dataSet ) )
			{
				MessageHelper.ShowError( this, dataSet, "DBバッファ設定リクエスト不整合" );
				m_control = m_ControlDataGrid[1];
				value = false;
			}
			//DBバッファ設定：設定通知タグ一覧
			else if ( !DBBufferFormIF.CheckDbBufferNotice( ID, out dataSet ) )
			{
				MessageHelper.ShowError( this, dataSet, "DBバッファ設定通知不整合" );
				m_control = m_ControlDataGrid[2];
				value = false;
			}
			//DBバッファ使用フラグ
			else if ( !DeleteParentError( FormKeyList, DBBufferFormIF.CheckValidDbBufferFlg( ID, out dataSet ), ref dataSet ) )
			{
				MessageHelper.ShowError( this, dataSet, "DBバッファ使用フラグ不整合" );
				value = false;
			}

			if ( !value )
			{
				// On any failure, focus is set from the error set and the current m_control list.
				SetFocus( dataSet );
			}

			return value;
		}

		//自動実施-実施曜日設定チェック
		private bool CheckTimingDay()
		{
			// Fails only when all four conditions hold: buffer in use, automatic resend, timing
			// type 2, and a day mask of 0. In every other case there is nothing to check.
			bool value = true;

			UInt16 useDBBuffer = GetUseDBBuffer();
			if ( 1 == useDBBuffer  )
			{
				UInt16 method = GetResendMethod();
				if ( 1 == method )
				{
					UInt16 timing = (UInt16)m_comboTiming.SelectedValue;
					if ( timing == 2 )
					{
						UInt16 day = GetTimingDay();
						if ( 0 == day )
						{
							value = false;
						}
					}
				}
			}

			return value;
		}

		//ページ離脱直前に呼ばれる処理
		public override void LeavePage( PageData pageData )
		{
		}

		//表示中の編集状態の判定
		public override bool IsEditing()
		{
			return m_editing;
		}

		//データの反映
		public override void FlushData()
		{
			ViewToData();
		}

		//データを再ロードしたいときに呼ばれる処理
		public override void LoadData()
		{
			DataToView();
		}

		//使用フラグチェック状態変更時の処理
		private void CheckedChangedCheckUseDBBuffer( object sender, EventArgs e )
		{
			// Skipped while SetUseDBBuffer changes the box itself. For a user click it reapplies
			// the same value so the panel's enabled state follows the box.
			if ( !m_ignoreChangedUseDBBuffer )
			{
				if ( m_checkUseDBBuffer.Checked )
				{
					SetUseDBBuffer( 1 );
				}
				else
				{
					SetUseDBBuffer( 0 );
				}

				m_editing = true;
			}
		}

		//DBバッファ名入力文字制限
		private void TextChangingTextBoxDBBufferName( object sender, CustomTextBoxTextChangingEventArgs e )
		{
			// CheckEditing decides whether the proposed text may be typed at all. Cancelling keeps
			// the previous text.
			bool valid = ItemHelper.CheckEditing( "DB_BUF_NM", e.NextText );
			if ( !valid )
			{
				e.Cancel = true;
			}
		}

		//DBバッファ名入力チェック
		private void TextValidatingTextBoxDBBufferName( object sender, CustomTextBoxTextValidatingEventArgs e )
		{
			// Shows the required-input balloon when the name fails CheckEdited, otherwise clears
			// the tooltip text. Either way the page counts as edited.
			bool valid = ItemHelper.CheckEdited( "DB_BUF_NM", e.NextText );
			if ( !valid )
			{
				string errorNote = MessageHelper.MakeErrorNote( m_labelDBBufferName.Text );			//DB バッファ名
				DataSet dataSet = MessageHelper.MakeErrorSet( 0x5506, 0, 0, string.Empty, errorNote );	//入力必須
				// The error DataSet is only needed while the balloon is built, so it is disposed
				// right after.
				using ( dataSet )
				{
					string balloonText = Properties.Resources.DBBufferConfigControl_m_toolTipDBBufferName;
					MessageHelper.SetBalloon( m_textDBBufferName, m_toolTipDBBufferName, dataSet, balloonText );
				}
			}
			else
			{
				m_toolTipDBBufferName.SetToolTip( m_textDBBufferName, string.Empty );
			}

			m_editing = true;
		}

		//容量入力文字制限
		private void TextChangingCapacity( object sender, CustomTextBoxTextChangingEventArgs e )
		{
			// Rejects keystrokes that would make the capacity text fail ItemHelper's per-key
			// editing check.
			bool valid = ItemHelper.CheckEditing( "DB_BUF_SZ", e.NextText );
			if ( !valid )
			{
				e.Cancel = true;
			}
		}

		//容量入力チェック
		private void TextValidatingCapacity( object sender, CustomTextBoxTextValidatingEventArgs e )
		{
			bool valid = ItemHelper.CheckEdited( "DB_BUF_SZ", e.NextText );
			if ( !valid )
			{
				using ( DataSet dataSet = MessageHelper.MakeErrorSet( 0x5615, 0 ) )
				{
					string balloonText = Properties.Resources.DBBufferConfigControl_m_toolTipCapacity;
					MessageHelper.SetBalloon( m_numericUpDownCapacity, m_toolTipCapacity, dataSet, balloonText );
				}
			}
			else
			{
				m_toolTipCapacity.SetToolTip( m_numericUpDownCapacity, string.Empty );
			}

			// Normalizes a non-empty value by parsing and reformatting it. For example, "007"
			// becomes "7".
			if ( String.Empty != e.NextText )
			{
				m_numericUpDownCapacity.Text = ( UInt16.Parse( e.NextText ) ).ToString();
			}

			m_editing = true;
		}


		//再送方式チェック状態変更時の処理
		private void CheckedChangedCheckAuto( object sender, EventArgs e )
		{
			// Same pattern as the use flag: programmatic changes are ignored, and user changes
			// reapply the panel and request-row state through SetResendMethod.
			if ( !m_ignoreChangedResendMethod )
			{
				if ( m_checkAuto.Checked )
				{
					SetResendMethod( 1 );
				}
				else
				{
					SetResendMethod( 0 );
				}

				m_editing = true;
			}
		}

		//実施タイミング種別選択変更時の処理
		private void SelectionChangingComboTiming( object sender, CustomComboBoxSelectionChangingEventArgs e )
		{
			if ( !m_ignoreChangedAutoTimingType )
			{
				// Uses the value being selected, not SelectedValue, because this runs before the
				// selection changes.
				UInt16 value = (UInt16)e.NextSelectedValue;
				SetAutoTimingType( value );

				m_editing = true;
			}
		}

		//実施タイミング一覧データ取得時の処理
		private void CellValueNeededGridTimingTime( object sender, DataGridViewCellValueEventArgs e )
		{
			// Rows beyond the view get no value. Otherwise the cell shows the table column named
			// by the grid column's DataPropertyName.
			if ( e.RowIndex < m_viewTimingTime.Count )
			{
				DataRowView rowView = m_viewTimingTime[e.RowIndex];
				DataRow row = rowView.Row;
				e.Value = row[m_gridTimingTime.Columns[e.ColumnIndex].DataPropertyName];
			}
		}

		//実施タイミング一覧データ変更時の処理
		private void CellValuePushedGridTimingTime( object sender, DataGridViewCellValueEventArgs e )
		{
			if ( e.RowIndex < m_viewTimingTime.Count )
			{
				DataRowView rowView = m_viewTimingTime[e.RowIndex];
				DataRow row = rowView.Row;
				// The value is written into the backing row, and the whole grid is repainted so
				// linked cells show updates made by the change handlers.
				row[m_gridTimingTime.Columns[e.ColumnIndex].DataPropertyName] = e.Value;
				m_gridTimingTime.Invalidate();
			}
		}

		//実施タイミング一覧セル入力チェック
		private void CellValidatingGridTimingTime( object sender, DataGridViewCellValidatingEventArgs e )
		{
			// Only a cell the user has actually changed is handled.
			if ( m_gridTimingTime.IsCurrentCellDirty )
			{
				DataRow rowTimingTime = m_tableTimingTime.Rows[0];
				if ( e.ColumnIndex == m_columnTimingHour.Index )	//時
				{
					// Compares the stored hour with the newly chosen one. When the hour moves from
					// -1 to a real value, the minute is reset to 0.
					Int16 hour = (Int16)rowTimingTime["RSND_HR"];
					Int16 value = (Int16)ResourceHelper.GetComboValue<CustomComboBoxColumn>( m_columnTimingHour, e.FormattedValue.ToString() );
					if ( -1 == hour && -1 != value )
					{
						rowTimingTime["RSND_MIN"] = 0;
					}
				}

				m_editing = true;
			}
		}

		//実施タイミングチェック時の処理
		private void CurrentCellDirtyStateChangedGridTimingTime( object sender, EventArgs e )
		{
			//チェックが入ったら、再度チェックが外れるまでコミットされない
			if ( m_gridTimingTime.IsCurrentCellDirty )
			{
				// Only the checkbox columns (All through Sun, which are contiguous) are committed
				// at once, so a click raises CellValueChanged right away. The hour and minute
				// combos commit on validation as usual.
				Point p = m_gridTimingTime.CurrentCellAddress;
				if ( ( p.X >= m_columnTimingAll.Index ) && ( p.X <= m_columnTimingSun.Index ) )
				{
					m_gridTimingTime.CommitEdit( DataGridViewDataErrorContexts.Commit );
					m_editing = true;
				}
			}
		}

		//実施タイミングチェック時の処理
		private void CellValueChangedGridTimingTime( object sender, DataGridViewCellEventArgs e )
		{
			if ( m_gridTimingTime.IsCurrentCellDirty )
			{
				// Keeps All and the seven day flags consistent in both directions.
				DataRow rowTimingTime = m_tableTimingTime.Rows[0];
				if ( e.ColumnIndex == m_columnTimingAll.Index )
				{
					// Toggling All copies its new value to every day.
					bool value = (bool)rowTimingTime["UI_TIMING_ALL"];
					rowTimingTime["UI_TIMING_MON"] = value;
					rowTimingTime["UI_TIMING_TUE"] = value;
					rowTimingTime["UI_TIMING_WED"] = value;
					rowTimingTime["UI_TIMING_THU"] = value;
					rowTimingTime["UI_TIMING_FRI"] = value;
					rowTimingTime["UI_TIMING_SAT"] = value;
					rowTimingTime["UI_TIMING_SUN"] = value;
				}
				else if ( ( e.ColumnIndex >= m_columnTimingMon.Index ) && ( e.ColumnIndex <= m_columnTimingSun.Index ) )
				{
					// Toggling a single day re-derives All. It is true only when the mask is 0x7F,
					// meaning all seven days are set.
					UInt16 day = GetTimingDay();
					if ( 0x07F == day )
					{
						rowTimingTime["UI_TIMING_ALL"] = true;
					}
					else
					{
						rowTimingTime["UI_TIMING_ALL"] = false;
					}
				}
			}
		}

		//回復時動作種別選択変更時の処理
		private void SelectionChangingComboBoxRecovery( object sender, CustomComboBoxSelectionChangingEventArgs e )
		{
			// Any recovery selection counts as an edit. The new value is read later in
			// ViewToDataDBBuffer.
			m_editing = true;
		}

		//再実行タグ一覧データ取得時の処理
		private void CellValueNeededGridRequest( object sender, DataGridViewCellValueEventArgs e )
		{
			// Same virtual-mode read as the timing grid, over the two request rows.
			if ( e.RowIndex < m_viewRequest.Count )
			{
				DataRowView rowView = m_viewRequest[e.RowIndex];
				DataRow row = rowView.Row;
				e.Value = row[m_gridRequest.Columns[e.ColumnIndex].DataPropertyName];
			}
		}

		//再実行タグ一覧データ変更時の処理
		private void CellValuePushedGridRequest( object sender, DataGridViewCellValueEventArgs e )
		{
			// Writes the committed value into the request table and repaints the grid.
			if ( e.RowIndex < m_viewRequest.Count )
			{
				DataRowView rowView = m_viewRequest[e.RowIndex];
				DataRow row = rowView.Row;
				row[m_gridRequest.Columns[e.ColumnIndex].DataPropertyName] = e.Value;
				m_gridRequest.Invalidate();
			}
		}

		//再実行タグ一覧入力チェック
		private void CellValidatingGridRequest( object sender, DataGridViewCellValidatingEventArgs e )
		{
			if ( m_gridRequest.IsCurrentCellDirty )
			{
				// SetCellRequest uses m_dataHelper for the display type, so a fresh helper is
				// created first.
				if ( m_dataHelper != null )
				{
					m_dataHelper.Dispose();
					m_dataHelper = null;
				}
				m_dataHelper = new DataHelper();

				DataGridViewRow targetRow = m_gridRequest.Rows[e.RowIndex];
				DataRowView targetRowView = m_viewRequest[targetRow.Index];
				DataRow targetViewRow = targetRowView.Row;
				// A false result cancels validation and keeps the user in the cell. A locked cell
				// returns true and is left unchanged.
				bool result = SetCellRequest( e.ColumnIndex, targetViewRow, e.FormattedValue, true );
				if ( !result )
				{
					e.Cancel = true;
				}
			}
		}

		//再実行タグ一覧データ変更
		private bool SetCellRequest( int columnIndex, DataRow row, object formattedValue, bool withCheck )
		{
			// With a check, a locked cell is silently accepted, and an invalid value is rejected.
			// Clear paths pass withCheck false and skip both checks, so they can clear even row 0
			// in automatic mode.
			if ( withCheck )
			{
				if ( !IsEnabledCellRequest( columnIndex, row ) )
				{
					return true;
				}

				bool isValid = CheckItemGridRequest( formattedValue, columnIndex );
				if ( !isValid )
				{
					return false;
				}
			}

			bool value = true;
			if ( m_columnRequestData.Index == columnIndex )
			{
				// Only a Data value is stored. Any other value leaves the row as it was, yet it
				// still returns true and marks the page as edited.
				if ( formattedValue is Data.Data )
				{
					Data.Data data = (Data.Data)formattedValue;
					row["UI_DATA"] = data;
					row["UI_DATA_TYPE"] = m_dataHelper.GetDisplayDataType( data, 0 );
				}
			}

			m_editing = true;
			return value;
		}

		//再実行タグ一覧データ変更可否判定
		private bool IsEnabledCellRequest( int columnIndex, DataRow row )
		{
			bool value = false;
			if ( m_columnRequestData.Index == columnIndex )
			{
				// A row not found in m_tableRequest is treated as editable.
				int rowIndex = m_tableRequest.Rows.IndexOf( row );
				if ( 0 > rowIndex )
				{
					value = true;
				}
				else
				{
					// Manual resend (0) allows every row. Automatic resend (1) and any other value
					// lock the first slot. For example, rowIndex 0 gives request 1, which is
					// locked, and rowIndex 1 gives request 2, which is allowed.
					UInt16 useResend = GetResendMethod();
					switch ( useResend )
					{
						case 0:
							value = true;
							break;

						case 1:
						default:
							UInt16 request = (UInt16)( rowIndex + 1 );
							if ( 1 != request )
							{
								value = true;
							}
							break;
					}
				}
			}

			return value;
		}

		//再実行タグ一覧セル入力値確認
		private bool CheckItemGridRequest( object value, int columnIndex )
		{
			if ( m_columnRequestData.Index == columnIndex )
			{
				// The value is checked against the column's ColumnType settings through
				// DataCommon.CheckData. Other columns always pass.
				bool valid = DataCommon.CheckData( m_columnRequestData, value );
				if ( !valid )
				{
					return false;
				}
			}
			return true;
		}

		//再実行タグ一覧でのキー操作時の処理
		private void KeyDownGridRequest( object sender, KeyEventArgs e )
		{
			//DELETE
			if ( Keys.Delete == e.KeyCode )
			{
				ClearRequest();
			}
			//CTRL + V
			else if ( ( Keys.Control == ( Keys.Control & e.Modifiers ) ) && ( Keys.V == e.KeyCode ) )
			{
				PasteRequest();
			}
		}

		//再実行タグ一覧でのコンテキストメニュー表示設定時の処理
		private void CellContextMenuStripNeededGridRequest( object sender, DataGridViewCellContextMenuStripNeededEventArgs e )
		{
			// The menu appears only for data rows, not headers (RowIndex -1), and not while a cell
			// is being edited.
			if ( ( 0 <= e.RowIndex ) && ( !m_gridRequest.IsCurrentCellInEditMode ) )
			{
				e.ContextMenuStrip = m_menuRequest;
			}
		}

		//コンテキストメニュー開始前の処理
		private void OpeningMenuRequest( object sender, CancelEventArgs e )
		{
		}

		//再実行タグ一覧の編集メニュークリック時の処理
		private void ClickMenuEditRequest( object sender, EventArgs e )
		{
			m_gridAssistRequest.Edit();
		}

		//再実行タグ一覧のコピーメニュークリック時の処理
		private void ClickMenuCopyRequest( object sender, EventArgs e )
		{
			m_gridAssistRequest.Copy();
		}

		//再実行タグ一覧の貼り付けメニュークリック時の処理
		private void ClickMenuPasteRequest( object sender, EventArgs e )
		{
			PasteRequest();
		}

		//再実行タグ一覧の貼り付け処理
		private void PasteRequest()
		{
			// Paste builds Data values through m_dataHelper in PasteCellRequest, so a fresh helper
			// is created before the assist runs.
			if ( m_dataHelper != null )
			{
				m_dataHelper.Dispose();
				m_dataHelper = null;
			}
			m_dataHelper = new DataHelper();

			m_gridAssistRequest.Paste();
			m_gridRequest.Invalidate();
		}

		//再実行タグ一覧グリッドアシスト貼り付け時の処理
		private void PasteCellRequest( PasteCellEventArgs e )
		{
			// A locked cell is reported as handled so the paste goes on with the remaining cells.
			if ( !IsEnabledCellRequest( e.ColumnIndex, e.Row ) )
			{
				e.Result = true;
				return;
			}

			bool result = true;
			object formattedValue = e.Value;
			if ( m_columnRequestData.Index == e.ColumnIndex )
			{
				Data.Data data;
				DataSet dataSet;
				// Pasted text is parsed into a Data value first. Parse errors show TryParse's own
				// error set, and the cell stays unchanged.
				bool check = m_dataHelper.TryParse( e.Value, out data, out dataSet );
				if ( !check )
				{
					MessageHelper.ShowError( this, dataSet );
					result = false;
				}
				else
				{
					formattedValue = data;
				}
			}

			if ( result )
			{
				// A parsed value then goes through the same validity check as typed input. A
				// rejection reports the column header and the raw pasted value.
				result = SetCellRequest( e.ColumnIndex, e.Row, formattedValue, true );
				if ( !result )
				{
					string messageNote = MessageHelper.MakeErrorNote( m_gridRequest.Columns[e.ColumnIndex].HeaderText, e.Value );
					using ( DataSet dataSet = MessageHelper.MakeErrorSet( 0x5504, 0, 0, string.Empty, messageNote ) )
					{
						MessageHelper.ShowError( this, dataSet );
					}
				}
			}
			e.Result = result;
		}

		//再実行タグ一覧のクリアメニュークリック時の処理
		private void ClickMenuClearRequest( object sender, EventArgs e )
		{
			ClearRequest();
		}

		//再実行タグ一覧のクリア処理
		private void ClearRequest()
		{
			// Passing false clears cell contents through ClearCellRequest. DeleteRowRequest passes
			// true for row clearing.
			m_gridAssistRequest.Clear( false );
			m_gridRequest.Invalidate();
		}

		//再実行タグ一覧グリッドアシストクリア時の処理
		private void ClearCellRequest( ClearCellEventArgs e )
		{
			bool result = true;
			if ( m_columnRequestData.Index == e.ColumnIndex )
			{
				// Clearing writes Data.Empty with no enable check, so locked cells are cleared
				// too. Other columns report success without change.
				result = SetCellRequest( e.ColumnIndex, e.Row, Data.Data.Empty, false );
			}
			e.Result = result;
		}

		//再実行タグ一覧の行削除メニュークリック時の処理
		private void ClickMenuDeleteRequest( object sender, EventArgs e )
		{
			DeleteRowRequest();
		}

		//再実行タグ一覧の行削除処理
		private void DeleteRowRequest()
		{
			//行削除確認
			if ( m_gridAssistRequest.IsDeleteMessage() )
			{
				// Asks only when the assist reports that a delete message is needed. Cancel is the
				// default button, and only OK clears the rows.
				string message = Properties.Messages.DBBufferConfigControl_RequestConfirmDelete;
				DialogResult result = MessageHelper.ShowConfirm( this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2 );
				if ( DialogResult.OK == result )
				{
					m_gridAssistRequest.Clear( true );
					m_gridRequest.Invalidate();
				}
			}
		}

		//再実行タグ一覧グリッドアシスト行削除時の処理
		private bool ClearRowRequest( DataRow row )
		{
			bool result = true;

			// Resets only the data cell to empty. The grid keeps its fixed rows, so nothing is
			// removed from the table.
			result = SetCellRequest( m_columnRequestData.Index, row, Data.Data.Empty, false );
			return result;
		}

		//設定通知タグ一覧データ取得時の処理
		private void CellValueNeededGridNotice( object sender, DataGridViewCellValueEventArgs e )
		{
			// Virtual-mode read for the four notice rows.
			if ( e.RowIndex < m_viewNotice.Count )
			{
				DataRowView rowView = m_viewNotice[e.RowIndex];
				DataRow row = rowView.Row;
				e.Value = row[m_gridNotice.Columns[e.ColumnIndex].DataPropertyName];
			}
		}

		//設定通知タグ一覧データ変更時の処理
		private void CellValuePushedGridNotice( object sender, DataGridViewCellValueEventArgs e )
		{
			// Writes the committed value into the notice table and repaints the grid.
			if ( e.RowIndex < m_viewNotice.Count )
			{
				DataRowView rowView = m_viewNotice[e.RowIndex];
				DataRow row = rowView.Row;
				row[m_gridNotice.Columns[e.ColumnIndex].DataPropertyName] = e.Value;
				m_gridNotice.Invalidate();
			}
		}

		//設定通知タグ一覧入力チェック
		private void CellValidatingGridNotice( object sender, DataGridViewCellValidatingEventArgs e )
		{
			if ( m_gridNotice.IsCurrentCellDirty )
			{
				// SetCellNotice needs m_dataHelper for the display type, so a fresh helper is
				// created before validating.
				if ( m_dataHelper != null )
				{
					m_dataHelper.Dispose();
					m_dataHelper = null;
				}
				m_dataHelper = new DataHelper();

				DataGridViewRow targetRow = m_gridNotice.Rows[e.RowIndex];
				DataRowView targetRowView = m_viewNotice[targetRow.Index];
				DataRow targetViewRow = targetRowView.Row;
				bool result = SetCellNotice( e.ColumnIndex, targetViewRow, e.FormattedValue, true );
				if ( !result )
				{
					e.Cancel = true;
				}
			}
		}

		//設定通知タグ一覧データ変更
		private bool SetCellNotice( int columnIndex, DataRow row, object formattedValue, bool withCheck )
		{
			// Unlike SetCellRequest, the enable check runs even without withCheck. Clearing the
			// data column passes it, because every notice data cell is enabled.
			if ( !IsEnabledCellNotice( columnIndex, row ) )
			{
				return true;
			}

			if ( withCheck )
			{
				bool isValid = CheckItemGridNotice( formattedValue, columnIndex );
				if ( !isValid )
				{
					return false;
				}
			}

			bool value = true;
			if ( m_columnNoticeData.Index == columnIndex )
			{
				// Only a Data value updates the row and its derived display type. Any other value
				// still counts as an edit and returns true.
				if ( formattedValue is Data.Data )
				{
					Data.Data data = (Data.Data)formattedValue;
					row["UI_DATA"] = data;
					row["UI_DATA_TYPE"] = m_dataHelper.GetDisplayDataType( data, 0 );
				}
			}

			m_editing = true;
			return value;
		}

		//設定通知タグ一覧データ変更可否判定
		private bool IsEnabledCellNotice( int columnIndex, DataRow row )
		{
			// Notice rows have no resend-mode lock: the data column is always editable and other
			// columns never are.
			bool value = false;
			if ( m_columnNoticeData.Index == columnIndex )
			{
				value = true;
			}
			return value;
		}

		//設定通知タグ一覧セル入力値確認
		private bool CheckItemGridNotice( object value, int columnIndex )
		{
			if ( m_columnNoticeData.Index == columnIndex )
			{
				// Validates against the notice column's ColumnType through DataCommon.CheckData.
				bool valid = DataCommon.CheckData( m_columnNoticeData, value );
				if ( !valid )
				{
					return false;
				}
			}
			return true;
		}

		//設定通知タグ一覧でのキー操作時の処理
		private void KeyDownGridNotice( object sender, KeyEventArgs e )
		{
			//DELETE
			if ( Keys.Delete == e.KeyCode )
			{
				// Delete clears the selected notice cells, as the Clear menu item does.
				ClearNotice();
			}
			//CTRL + V
			else if ( ( Keys.Control == ( Keys.Control & e.Modifiers ) ) && ( Keys.V == e.KeyCode ) )
			{
				PasteNotice();
			}
		}

		//設定通知タグ一覧でのコンテキストメニュー表示設定時の処理
		private void CellContextMenuStripNeededGridNotice( object sender, DataGridViewCellContextMenuStripNeededEventArgs e )
		{
			// As for the request grid, the menu is offered only for data rows outside edit mode.
			if ( ( 0 <= e.RowIndex ) && ( !m_gridNotice.IsCurrentCellInEditMode ) )
			{
				e.ContextMenuStrip = m_menuNotice;
			}
		}

		//コンテキストメニュー開始前の処理
		private void OpeningMenuNotice( object sender, CancelEventArgs e )
		{
		}

		//設定通知タグ一覧の編集メニュークリック時の処理
		private void ClickMenuEditNotice( object sender, EventArgs e )
		{
			m_gridAssistNotice.Edit();
		}

		//設定通知タグ一覧のコピーメニュークリック時の処理
		private void ClickMenuCopyNotice( object sender, EventArgs e )
		{
			m_gridAssistNotice.Copy();
		}

		//設定通知タグ一覧の貼り付けメニュークリック時の処理
		private void ClickMenuPasteNotice( object sender, EventArgs e )
		{
			PasteNotice();
		}

		//設定通知タグ一覧の貼り付け処理
		private void PasteNotice()
		{
			// A fresh helper is created before the assist calls PasteCellNotice, which parses
			// through it.
			if ( m_dataHelper != null )
			{
				m_dataHelper.Dispose();
				m_dataHelper = null;
			}
			m_dataHelper = new DataHelper();

			m_gridAssistNotice.Paste();
			m_gridNotice.Invalidate();
		}

		//設定通知タグ一覧グリッドアシスト貼り付け時の処理
		private void PasteCellNotice( PasteCellEventArgs e )
		{
			// The data column is always enabled, so this early return applies only to other
			// columns.
			if ( !IsEnabledCellNotice( e.ColumnIndex, e.Row ) )
			{
				e.Result = true;
				return;
			}

			bool result = true;
			object formattedValue = e.Value;
			if ( m_columnNoticeData.Index == e.ColumnIndex )
			{
				Data.Data data;
				DataSet dataSet;
				// Parse errors come from TryParse's error set, and validity errors use the generic
				// message with the header and raw value.
				bool check = m_dataHelper.TryParse( e.Value, out data, out dataSet );
				if ( !check )
				{
					MessageHelper.ShowError( this, dataSet );
					result = false;
				}
				else
				{
					formattedValue = data;
				}
			}

			if ( result )
			{
				result = SetCellNotice( e.ColumnIndex, e.Row, formattedValue, true );
				if ( !result )
				{
					string messageNote = MessageHelper.MakeErrorNote( m_gridNotice.Columns[e.ColumnIndex].HeaderText, e.Value );
					using ( DataSet dataSet = MessageHelper.MakeErrorSet( 0x5504, 0, 0, string.Empty, messageNote ) )
					{
						MessageHelper.ShowError( this, dataSet );
					}
				}
			}
			e.Result = result;
		}

		//設定通知タグ一覧のクリアメニュークリック時の処理
		private void ClickMenuClearNotice( object sender, EventArgs e )
		{
			ClearNotice();
		}

		//設定通知タグ一覧のクリア処理
		private void ClearNotice()
		{
			// Clears the selected cells through ClearCellNotice, which writes Data.Empty.
			m_gridAssistNotice.Clear( false );
			m_gridNotice.Invalidate();
		}

		//設定通知タグ一覧グリッドアシストクリア時の処理
		private void ClearCellNotice( ClearCellEventArgs e )
		{
			bool result = true;
			// Only the data column is reset. UI_DATA_TYPE is recomputed from the empty Data value
			// by SetCellNotice.
			if ( m_columnNoticeData.Index == e.ColumnIndex )
			{
				result = SetCellNotice( e.ColumnIndex, e.Row, Data.Data.Empty, false );
			}
			e.Result = result;
		}

		//設定通知タグ一覧の行削除メニュークリック時の処理
		private void ClickMenuDeleteNotice( object sender, EventArgs e )
		{
			DeleteRowNotice();
		}

		//設定通知タグ一覧の行削除処理
		private void DeleteRowNotice()
		{
			//行削除確認
			if ( m_gridAssistNotice.IsDeleteMessage() )
			{
				// The confirmation uses Cancel as the default button. The rows are cleared through
				// ClearRowNotice only after OK.
				string message = Properties.Messages.DBBufferConfigControl_NoticeConfirmDelete;
				DialogResult result = MessageHelper.ShowConfirm( this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2 );
				if ( DialogResult.OK == result )
				{
					m_gridAssistNotice.Clear( true );
					m_gridNotice.Invalidate();
				}
			}
		}

		//設定通知タグ一覧グリッドアシスト行削除時の処理
		private bool ClearRowNotice( DataRow row )
		{
			bool result = true;

			// Resets the data cell of the given row to empty. The four fixed rows stay in the
			// table.
			result = SetCellNotice( m_columnNoticeData.Index, row, Data.Data.Empty, false );
			return result;
		}

		//親ダイアログID
		public UInt16 ID { get; set; }

		//親ダイアログ表示項目IDリスト
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public List<FormKeys> FormKeyList { get; set; }

		//吹き出し表示切り替え
		public override void SwitchShowBalloon()
		{
			//DBバッファ名
			MessageHelper.SwitchShowBalloon( m_textDBBufferName, m_toolTipDBBufferName );
			// Both balloon tooltips are switched through MessageHelper, each paired with its own
			// text box.
			MessageHelper.SwitchShowBalloon( m_numericUpDownCapacity, m_toolTipCapacity );
		}

		//吹き出し非表示
		public override void HideBalloon()
		{
			// Each tooltip's Tag is set to false before switching, so the balloons are hidden.
			this.m_toolTipDBBufferName.Tag = false;
			this.m_toolTipCapacity.Tag = false;

			SwitchShowBalloon();
		}

		//DBバッファ名の推奨値を取得
		private string GetPreferredDBBufferName()
		{
			// Falls back to the name loaded at EnterPage when the current text fails CheckEdited,
			// for example when it is empty.
			if ( !ItemHelper.CheckEdited( "DB_BUF_NM", m_textDBBufferName.Text ) )
			{
				return m_defaultDBBufferName;
			}
			return m_textDBBufferName.Text;
		}

		//DBバッファ名有効状態変更時の処理
		private void EnabledChangedDBBufferName( object sender, EventArgs e )
		{
			// Also raised when m_panelDBBuffer is enabled or disabled, since WinForms passes
			// parent Enabled changes to child controls. An invalid name is replaced and its error
			// balloon text cleared.
			m_textDBBufferName.Text = GetPreferredDBBufferName();
			m_toolTipDBBufferName.SetToolTip( m_textDBBufferName, string.Empty );
		}

		//容量有効状態変更時の処理
		private void EnabledChangedCapacity( object sender, EventArgs e )
		{
			// Same idea for capacity: ItemHelper supplies a preferred value for the current text,
			// and the error tooltip is cleared.
			m_numericUpDownCapacity.Text = ItemHelper.GetPreferredValue( "DB_BUF_SZ", m_numericUpDownCapacity.Text );
			m_toolTipCapacity.SetToolTip( m_numericUpDownCapacity, string.Empty );
		}
	}
}
