/*
 * Lists the option drivers reported by the unit and lets the user install, uninstall,
 * provisionally certify, register a licence file for, and remove the licence file of a driver.
 * Every unit operation builds an AsyncProcessControl that holds a BL call delegate and its
 * follow-ups, and calls DiagnoseProcess.AsyncProecess in a loop while doNextPrrocess stays set.
 * Each success follow-up shows a message and calls DataToView to refresh. DataToView fetches
 * RALLEVIK_INFO and copies it by position into two fixed tables of RowMax blank rows: a list table
 * shown through the virtual-mode grid, and a version table searched by RALLEVIK_ID.
 * m_optionDriverCount marks how many leading rows hold real drivers. The row buttons are enabled
 * from the selected row's raw state codes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using Properties = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Online;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
	/// <summary>
	/// サービスユニットのOPD管理
	/// </summary>
	public partial class DiagnoseRALLEVIKManageControl : DiagnosePage
	{
		#region 構造定義
		#endregion
		#region 定数定義

		/// <summary>
		/// ファイル名最大長
		/// </summary>
		private const int PathMaxLength = 200;

		/// <summary>
		/// OPDの数
		/// </summary>
		public const ushort RowMax = 256;

		/// <summary>
		/// オプションドライバの最大登録数
		/// </summary>
		public const ushort RALLEVIKMax = 3;

		/// <summary>
		/// ライセンスファイルの最大登録数
		/// </summary>
		public const ushort LicenseFileMax = 256;

		/// <summary>
		/// 仮認証期間
		/// </summary>
		public const Int32 ProvisionalTerm = 13;

		/// <summary>
		/// 警告を発行する時間の差(1時間)
		/// </summary>
		private static readonly TimeSpan AllowedTime = new TimeSpan(0, 1, 0, 0);
		#endregion
		#region 列挙型定義
		#endregion
		#region メンバ変数定義

		/// <summary>
		/// OPD数上限超過
		/// </summary>
		private byte m_rallevikNumOverLimit = 0;
		/// <summary>
		/// OPD数
		/// </summary>
		private ushort m_optionDriverCount;

		/// <summary>
		/// 取得データセット
		/// </summary>
		private DataSet m_dataSet;
		/// <summary>
		/// 一覧テーブル
		/// </summary>
		private DataTable m_tableElement;
		/// <summary>
		/// 一覧ビュー
		/// </summary>
		private DataView m_viewElement;

		/// <summary>
		/// テーブルのバージョン情報
		/// </summary>
		private DataTable m_tableVersionInfoElement;

		/// <summary>
		/// 現在時刻
		/// </summary>
		private DateTime m_unitCurrentTime;

		/// <summary>
		/// 時刻取得完了
		/// </summary>
		private bool m_isSuccessGetTime = false;
		#endregion
		#region デリゲート定義
		#endregion
		#region プロパティ定義

		/// <summary>
		/// OPD数上限超過
		/// </summary>
		public byte RallevikNumOverLimit
		{
			// Holds whatever GetInformation last wrote through its out argument; in this class it
			// is read only through this property.
			get { return m_rallevikNumOverLimit; }
			set { m_rallevikNumOverLimit = value; }
		}
		/// <summary>
		/// OPDの数
		/// </summary>
		public ushort OptionDriverCount
		{
			// Number of leading list rows filled by the last refresh; changing it from outside
			// moves the boundary that CellValueNeeded and the row-button handlers treat as live
			// data.
			get { return m_optionDriverCount; }
			set { m_optionDriverCount = value; }
		}
		#endregion
		#region イベントハンドラ定義
		#endregion
		#region コンストラクタ・デストラクタ定義

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public DiagnoseRALLEVIKManageControl()
		{
			// InitializeComponent must run first, because Initialize sets DataPropertyName on the
			// designer-created columns and sets the grid's RowCount.
			InitializeComponent();
			Initialize();
		}
		#endregion
		#region メソッド定義

		/// <summary>
		/// 初期化
		/// </summary>
		private void Initialize()
		{
			// The install button becomes the page's accept button, so it is the default action of
			// the page.
			AcceptButton = m_buttonInstall;

			// These DataPropertyName values also serve as the list table's column names, so the
			// plain lookup row[column.DataPropertyName] in CellValueNeeded finds the matching
			// field for any column it does not convert.
			m_columnElementAccessDevice.DataPropertyName = "PRODUCT_NAME";
			m_columnElementRALLEVIKStatus.DataPropertyName = "RUNNING_STATE";
			m_columnElementLicenceStatus.DataPropertyName = "LICENSE_STATE";
			m_columnElementLimit.DataPropertyName = "EXPIRATION_DATE";
			m_columnElementOptionDriverId.DataPropertyName = "RALLEVIK_ID";

			// Column order here must match the ItemArray built in
			// AsyncSuccessProcess_GetInfomation: name, running state, licence state, expiry, ID.
			// The state and ID columns are ushort, and the (ushort) casts elsewhere in this page
			// depend on that.
			m_tableElement = new DataTable();
			m_tableElement.Columns.Add(m_columnElementAccessDevice.DataPropertyName, typeof(string));
			m_tableElement.Columns.Add(m_columnElementRALLEVIKStatus.DataPropertyName, typeof(ushort));
			m_tableElement.Columns.Add(m_columnElementLicenceStatus.DataPropertyName, typeof(ushort));
			m_tableElement.Columns.Add(m_columnElementLimit.DataPropertyName, typeof(string));
			m_tableElement.Columns.Add(m_columnElementOptionDriverId.DataPropertyName, typeof(ushort));

			// The view has no filter or sort, so a view index, a table row index and a grid row
			// index all point at the same row.
			m_viewElement = new DataView(m_tableElement);

			// The version table has the same row layout in its own columns, and these must line up
			// with the version ItemArray in AsyncSuccessProcess_GetInfomation. SW_VER is typed
			// ushort.
			m_tableVersionInfoElement = new DataTable();
			m_tableVersionInfoElement.Columns.Add("PRODUCT_NAME", typeof(string));
			m_tableVersionInfoElement.Columns.Add("TYPE_NAME", typeof(string));
			m_tableVersionInfoElement.Columns.Add("SW_VER", typeof(ushort));
			m_tableVersionInfoElement.Columns.Add("PUBLISHER", typeof(string));
			m_tableVersionInfoElement.Columns.Add("RALLEVIK_ID", typeof(ushort));

			// The grid runs in virtual mode with RowMax (256) rows, so it asks for each cell
			// through CellValueNeeded instead of binding to the table.
			m_rallevikManageDataGridView.RowCount = RowMax;

			// Creating the rows once lets every later refresh overwrite ItemArray by index without
			// adding or removing any rows.
			CreateDataElement();
		}

		/// <summary>
		/// リソース読み込み
		/// </summary>
		public override void LoadResource()
		{
			// The shared resources are applied first and the page-specific RALLEVIK resources
			// second, both onto this control.
			var resource = Properties.Resources.ResourceManager;
			ResourceHelper.LoadResource(resource, this);

			resource = Properties.ResourcesForRALLEVIK.ResourceManager;
			ResourceHelper.LoadResource(resource, this);
		}

		/// <summary>
		/// ページ入室時処理
		/// </summary>
		/// <param name="pageData">ページ間データ</param>
		public override void EnterPage(PageData pageData)
		{
			// Every entry to the page fetches the list from the unit again. The pageData argument
			// is not read.
			DataToView();
		}

		/// <summary>
		/// データアイテム作成
		/// </summary>
		private void CreateDataElement()
		{
			// Each table gets RowMax rows whose fields are all DBNull until a refresh fills them.
			for (int i = 0; i < RowMax; ++i)
			{
				// onlineInfoElementプレーン
				m_tableElement.Rows.Add();
				// バージョン情報プレーン
				m_tableVersionInfoElement.Rows.Add();
			}
		}

		#region グリッドイベント

		/// <summary>
		/// OPD管理のセルの値が必要になったとき
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">DataGridViewCellValueEventArgs</param>
		private void CellValueNeededRALLEVIKManageDataGridView(object sender, DataGridViewCellValueEventArgs e)
		{
			// Grid and view both hold RowMax rows, so this only guards against an index past the
			// view.
			if (e.RowIndex < m_viewElement.Count)
			{
				// 行
				if (e.ColumnIndex == m_columnElementVersionInfo.Index)
				{
					// Every row in range gets the same button text in the version column, whether
					// or not a driver sits in that row.
					e.Value = Properties.Resources.DeviceTagSettingControl_m_columnElementDeviceHeadEdit_CellValue;
				}
				else
				{
					// State codes are turned into text only for rows below m_optionDriverCount.
					// Rows past it are all DBNull and go to the plain lookup, which returns
					// DBNull.
					DataRowView rowView = m_viewElement[e.RowIndex];
					DataRow row = rowView.Row;
					if (e.RowIndex < m_optionDriverCount)
					{
						if (e.ColumnIndex == m_columnElementRALLEVIKStatus.Index)
						{
							// Codes become display strings here and not in the table, so the table
							// keeps the raw ushort codes that ChangeEnable and the click handlers
							// test.
							string rallevikStatus;
							ConvertRALLEVIKStatusCellValue(row, out rallevikStatus);
							e.Value = rallevikStatus;
						}
						else if (e.ColumnIndex == m_columnElementLicenceStatus.Index)
						{
							string licenceStatus;
							ConvertLicenceStatus(row, out licenceStatus);
							e.Value = licenceStatus;
						}
						else if (e.ColumnIndex == m_columnElementLimit.Index)
						{
							string tempLicLimit;
							ConvertLimitCellValue(row, out tempLicLimit);
							e.Value = tempLicLimit;
						}
						else
						{
							// 共通処理は最後でやる(High負荷処理のみなので効率化を図るため)
							e.Value = row[m_rallevikManageDataGridView.Columns[e.ColumnIndex].DataPropertyName];
						}
					}
					else
					{
						// 共通処理は最後でやる(High負荷処理のみなので効率化を図るため)
						e.Value = row[m_rallevikManageDataGridView.Columns[e.ColumnIndex].DataPropertyName];
					}
				}
			}
		}

		/// <summary>
		/// 動作状態のセルの値に変換する
		/// </summary>
		/// <param name="row">行データ</param>
		/// <param name="status">動作状態</param>
		private static void ConvertRALLEVIKStatusCellValue(DataRow row, out string status)
		{
			// Running-state codes 0, 1 and 2 map to their resource strings. A null field or any
			// other code, such as 5, yields AMValue.NotSetString.
			if (!row.IsNull("RUNNING_STATE"))
			{
				// The cast relies on the field holding a boxed ushort, which the list table's
				// column type gives.
				ushort rallevikRunning = (ushort)row["RUNNING_STATE"];
				if (rallevikRunning == 0)
				{
					status = Properties.ResourcesForRALLEVIK.DiagnoseRALLEVIKManageControl_m_columnElementRALLEVIKStatus_CellValue_NotInstall;
				}
				else if (1 == rallevikRunning)
				{
					status = Properties.ResourcesForRALLEVIK.DiagnoseRALLEVIKManageControl_m_columnElementRALLEVIKStatus_CellValue_Working;
				}
				else if (2 == rallevikRunning)
				{
					status = Properties.ResourcesForRALLEVIK.DiagnoseRALLEVIKManageControl_m_columnElementRALLEVIKStatus_CellValue_BeStopped;
				}
				else
				{
					status = AMValue.NotSetString;
				}
			}
			else
			{
				status = AMValue.NotSetString;
			}
		}
		
		/// <summary>
		/// ライセンス状態のセルの値に変換する
		/// </summary>
		/// <param name="row">行データ</param>
		/// <param name="licenceStatus">ライセンス状態</param>
		private static void ConvertLicenceStatus(DataRow row, out string licenceStatus)
		{
			// Licence codes 0, 1, 2, 16 and 17 each have a resource string. The same codes drive
			// the buttons: 0 enables provisional certification, and 16 or 17 enable licence
			// removal.
			if (!row.IsNull("LICENSE_STATE"))
			{
				ushort rallevikRunning = (ushort)row["LICENSE_STATE"];
				if (rallevikRunning == 0)
				{
					licenceStatus = Properties.ResourcesForRALLEVIK.DiagnoseRALLEVIKManageControl_m_columnElementLicenceStatus_CellValue_NotCertification;
				}
				else if (1 == rallevikRunning)
				{
					licenceStatus = Properties.ResourcesForRALLEVIK.DiagnoseRALLEVIKManageControl_m_columnElementLicenceStatus_CellValue_ProvisionalCertification;
				}
				else if (2 == rallevikRunning)
				{
					licenceStatus = Properties.ResourcesForRALLEVIK.DiagnoseRALLEVIKManageControl_m_columnElementLicenceStatus_CellValue_Expired;
				}
				else if (16 == rallevikRunning)
				{
					licenceStatus = Properties.ResourcesForRALLEVIK.DiagnoseRALLEVIKManageControl_m_columnElementLicenceStatus_CellValue_FailedCertification;
				}
				else if (17 == rallevikRunning)
				{
					licenceStatus = Properties.ResourcesForRALLEVIK.DiagnoseRALLEVIKManageControl_m_columnElementLicenceStatus_CellValue_SuccessfulCertification;
				}
				else
				{
					licenceStatus = AMValue.NotSetString;
				}
			}
			else
			{
				licenceStatus = AMValue.NotSetString;
			}
		}

		/// <summary>
		/// 期限のセルの値に変換する
		/// </summary>
		/// <param name="row">行データ</param>
		/// <param name="tempLicLimit">期限</param>
		private void ConvertLimitCellValue(DataRow row, out string tempLicLimit)
		{
			// An expiry is shown only for licence state 1. States 0, 2, 16 and 17, and a null
			// state, all show NotSetString even when EXPIRATION_DATE holds a value.
			if (!row.IsNull("LICENSE_STATE"))
			{
				// This is the same LICENSE_STATE field that the IsNull check above reads, here
				// reached through the column's DataPropertyName.
				ushort licenceStatus = (ushort)row[m_columnElementLicenceStatus.DataPropertyName];
				// 仮認証
				if (1 == licenceStatus)
				{
					// 仮認証の日付を持ってくる
					string expirationDate = row["EXPIRATION_DATE"].ToString();
					// DateTime.Parse reads the string with the current culture and throws
					// FormatException if the string is not a date.
					DateTime date = DateTime.Parse(expirationDate);
					// ToShortDateString drops the time of day and uses the current culture's short
					// date pattern.
					string limit = date.ToShortDateString();
					tempLicLimit = limit;
				}
				else
				{
					tempLicLimit = AMValue.NotSetString;
				}
			}
			else
			{
				tempLicLimit = AMValue.NotSetString;
			}
		}
		#endregion

		/// <summary>
		/// 一覧の更新
		/// </summary>
		/// <returns>一覧更新処理が正常に終了した場合はtrue、異常終了した場合はfalseを返す</returns>
		private bool DataToView()
		{
			// ShowConnectionSetting decides whether to query at all. If it returns false, no call
			// is made, the method returns false, and the tables keep their contents.
			bool blRet = false;
			bool isStart = OnlineCommon.ShowConnectionSetting(this, false);
			// No failureAfterProcess is given here, unlike the install, uninstall and licence
			// operations.
			AsyncProcessControl process = new AsyncProcessControl
			{
				page = this,
				caption = Properties.MessagesForRALLEVIK.DiagnoseRALLEVIKManageControl_GetInfo_Executing,
				blIf = BLInterfaceCall_GetInformation,
				successAfterProcess = AsyncSuccessProcess_GetInfomation,
				failedDefaultMessage = Properties.MessagesForRALLEVIK.DiagnoseRALLEVIKManageControl_GetRALLEVIKInformation_Failure,
			};

			// AsyncProecess can ask for another round through doNextPrrocess. The loop repeats
			// until that flag clears, and blRet keeps the result of the last round only.
			while (isStart)
			{
				blRet = DiagnoseProcess.AsyncProecess(ref process, false);
				isStart = process.doNextPrrocess;
			}
			return blRet;
		}

		/// <summary>
		///  BLインターフェース呼び出し(情報取得)
		/// </summary>
		/// <param name="e">非同期処理全般共通情報構造体</param>
		/// <param name="ds">正常終了時取得データセット</param>
		/// <returns>
		/// true  呼び出し正常終了
		/// false 呼び出し異常終了
		/// </returns>
		private bool BLInterfaceCall_GetInformation(AsyncProcessControl e, out DataSet ds)
		{
			bool ret = false;
			DataSet normalInfo, errorInfo;
			// m_rallevikNumOverLimit is written directly by the out argument, even when the call fails.
			ret = OptionDriverIF.GetInformation(1, out normalInfo, out m_rallevikNumOverLimit, out errorInfo);
			// On success the normal data set goes on to the success follow-up. On failure the
			// error set is handed back in its place.
			if (ret)
			{
				ds = normalInfo;
			}
			else
			{
				ds = errorInfo;
			}
			return ret;
		}

		/// <summary>
		/// 情報取得成功後画面処理
		/// </summary>
		/// <param name="e">非同期処理全般共通情報構造体</param>
		private void AsyncSuccessProcess_GetInfomation(AsyncProcessControl e)
		{
			// e.ds carries the set that BLInterfaceCall_GetInformation put into ds on success.
			m_dataSet = e.ds;

			// This table must be present, because the loop below reads its Rows directly.
			DataTable table = m_dataSet.Tables["RALLEVIK_INFO"];

			// 初期化
			foreach (DataRow oneRow in m_tableElement.Rows)
			{
				// All list rows are reset to DBNull before refilling, so a driver that is gone
				// since the last refresh leaves no stale row. The version table is not reset, and
				// rows past the new count keep their old values.
				oneRow.ItemArray = new object[] { DBNull.Value, 
												DBNull.Value,
												DBNull.Value,
												DBNull.Value,
												DBNull.Value };
			}

			// count is both the write position and, after the loop, the driver count. For example,
			// three info rows fill list rows 0 to 2 and set m_optionDriverCount to 3.
			ushort count = 0;
			foreach (DataRow oneRow in table.Rows)
			{
				// Rows are filled by position, so the unit's RALLEVIK_INFO table must not hold more
				// than RowMax rows.
				DataRow onlineRow = m_tableElement.Rows[count];
				// Source values are copied as they come. Each one must convert to its list
				// column's type (string or ushort), or the ItemArray assignment throws.
				onlineRow.ItemArray = new object[] { oneRow["PRODUCT_NAME"],
                                                     oneRow["RUNNING_STATE"],
													 oneRow["LICENSE_STATE"],
													 oneRow["EXPIRATION_DATE"], 
													 oneRow["RALLEVIK_ID"] };

				// The version table is filled at the same index as the list table. This keeps an
				// RALLEVIK_ID lookup in ShowRALLEVIKVersionInfo pointing at the same driver.
				DataRow versionInfoRow = m_tableVersionInfoElement.Rows[count];
				versionInfoRow.ItemArray = new object[] { oneRow["PRODUCT_NAME"],
                                                     oneRow["TYPE_NAME"],
													 oneRow["SW_VER"],
													 oneRow["PUBLISHER"],
													 oneRow["RALLEVIK_ID"] };
				count++;
			}

			// OPD数
			m_optionDriverCount = count;

			// ボタンの制御
			ChangeEnable();

			// Invalidate makes the virtual-mode grid repaint, so CellValueNeeded runs again for
			// the visible rows against the new data.
			m_rallevikManageDataGridView.Invalidate();
		}
		#region 画面固有メソッド

		/// <summary>
		/// 左ボタンで抜けた時處理
		/// </summary>
		/// <param name="pageData">ページ間データ</param>
		/// <returns>画面遷移可能な場合true</returns>
		public override bool CanLeavePage(PageData pageData)
		{
			// Leaving this page is never refused.
			return true;
		}

		/// <summary>
		/// 選択行が変わった時
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">EventArgs</param>
		private void SelectionChangedGridElement(object sender, EventArgs e)
		{
			// Only the three row buttons depend on the selection. The install and register buttons
			// are not touched here.
			ChangeEnable();
		}

		/// <summary>
		/// ボタンの制御
		/// </summary>
		private void ChangeEnable()
		{
			// CurrentRow is always below the view count, since both are RowMax. Blank rows disable
			// the three row buttons through the null checks. Mono's grid has no current row while it
			// binds on first show: the buttons are set again once a row is current.
			if (null == m_rallevikManageDataGridView.CurrentRow)
			{
				return;
			}
			int selected = m_rallevikManageDataGridView.CurrentRow.Index;

			if (selected < m_viewElement.Count)
			{
				// 選択されている行の取得
				DataRowView rowView = m_viewElement[selected];
				DataRow row = rowView.Row;

				// A DBNull licence state marks an empty row, so both licence buttons are disabled
				// without any code being checked.
				if (row.IsNull(m_columnElementLicenceStatus.DataPropertyName))
				{
					m_buttonProvisionalCertification.Enabled = false;
					m_buttonRemove.Enabled = false;
				}
				else
				{
					// 仮認証
					ChangeEnableTempLicenseButton(row);

					// ライセンスファイル削除
					ChangeEnableRemoveButton(row);
				}

				// Running state is tested on its own, so the uninstall button follows its own
				// field even when the licence state is null.
				if (row.IsNull(m_columnElementRALLEVIKStatus.DataPropertyName))
				{
					m_buttonUninstall.Enabled = false;
				}
				else
				{
					// アンインストール
					ChangeEnableUninstallButton(row);
				}
			}
		}

		/// <summary>
		/// 仮認証ボタンのボタン制御
		/// </summary>
		/// <param name="row">行データ</param>
		private void ChangeEnableTempLicenseButton(DataRow row)
		{
			// The button is enabled only for licence state 0; state 1 or 17, for example, leaves
			// it disabled. The null check repeats the one in ChangeEnable, so the method also
			// behaves when called on its own.
			bool isEnable = false;
			if (!row.IsNull(m_columnElementLicenceStatus.DataPropertyName))
			{
				ushort licenceStatus = (ushort)row[m_columnElementLicenceStatus.DataPropertyName];
				// 「ライセンス状態」が「0：未認証」であれば有効
				if (licenceStatus == 0)
				{
					isEnable = true;
				}
			}
			m_buttonProvisionalCertification.Enabled = isEnable;
		}

		/// <summary>
		/// ライセンスファイル削除ボタンのボタン制御
		/// </summary>
		/// <param name="row">行データ</param>
		private void ChangeEnableRemoveButton(DataRow row)
		{
			// The button is enabled only for licence states 16 and 17, the same pair that
			// CheckDeleteLiceneFile accepts and CheckLicenceFileNum counts.
			bool isEnable = false;
			if (!row.IsNull(m_columnElementLicenceStatus.DataPropertyName))
			{
				ushort licenceStatus = (ushort)row[m_columnElementLicenceStatus.DataPropertyName];
				if (licenceStatus == 16
					|| licenceStatus == 17)
				{
					isEnable = true;
				}
			}
			m_buttonRemove.Enabled = isEnable;
		}
		
		/// <summary>
		/// アンインストールボタンのボタン制御
		/// </summary>
		/// <param name="row">行データ</param>
		private void ChangeEnableUninstallButton(DataRow row)
		{
			// The button is enabled for running states 1 and 2. State 0 and any other code disable
			// it.
			bool isEnable = false;
			if (!row.IsNull(m_columnElementRALLEVIKStatus.DataPropertyName))
			{
				ushort rallevikRunning = (ushort)row[m_columnElementRALLEVIKStatus.DataPropertyName];
				if (rallevikRunning == 1
					|| rallevikRunning == 2)
				{
					isEnable = true;
				}
			}
			m_buttonUninstall.Enabled = isEnable;
		}

		/// <summary>
		/// アンインストールボタン クリック
		/// </summary>
		/// <param name="sender">ボタンオブジェクト</param>
		/// <param name="e">クリックイベントデータ</param>
		private void ClickButtonUninstall(object sender, EventArgs e)
		{
			// The index must be below m_optionDriverCount, so a click while a blank row past the
			// last driver is current does nothing.
			int selected = m_rallevikManageDataGridView.CurrentRow.Index;
			if ((0 <= selected) && (m_optionDriverCount > selected))
			{
				StartUninstall(selected);
			}
		}

		/// <summary>
		/// アンインストール処理
		/// </summary>
		/// <param name="rowIndex">インデックス</param>
		private void StartUninstall(int rowIndex)
		{
			DataRowView rowView = m_viewElement[rowIndex];
			DataRow row = rowView.Row;
			// A null ID ends here without any dialog. The product name goes into the confirm text
			// through the format placeholder.
			if (!row.IsNull(m_columnElementOptionDriverId.DataPropertyName))
			{
				string rallevikKindName = row[m_columnElementAccessDevice.DataPropertyName].ToString();
				ushort rallevikId = (ushort)row[m_columnElementOptionDriverId.DataPropertyName];
				string message = string.Format(Properties.MessagesForRALLEVIK.DiagnoseRALLEVIKManageControl_ConfirmUninstall, rallevikKindName);
				// Cancel is the default button, so pressing Enter at this prompt does not
				// uninstall.
				DialogResult ret = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
				if (ret == DialogResult.OK)
				{
					ContinueUninstall(rallevikId, rallevikKindName);
				}
			}
		}

		/// <summary>
		/// アンインストール続き
		/// </summary>
		/// <param name="rallevikId">OPD号機</param>
		/// <param name="rallevikKindName">OPD品名</param>
		private void ContinueUninstall(ushort rallevikId, string rallevikKindName)
		{
			DoUninstall(rallevikId, rallevikKindName);
		}

		/// <summary>
		/// アンインストール処理
		/// </summary>
        /// <param name="rallevikId">OPD号機</param>
		/// <param name="rallevikKindName">OPD品名</param>
		private void DoUninstall(ushort rallevikId, string rallevikKindName)
		{
			// The ID and name travel to the BL call and to both follow-ups in e.obj as a
			// two-element array, ID first. BLInterfaceCall_Uninstall and
			// AsyncSuccessProcess_Uninstall read them back by those positions.
			AsyncProcessControl process = new AsyncProcessControl
			{
				page = this,
				caption = Properties.MessagesForRALLEVIK.DiagnoseRALLEVIKManageControl_Uninstall_Executing,
				obj = new object[2]{rallevikId, rallevikKindName},
				blIf = BLInterfaceCall_Uninstall,
				successAfterProcess = AsyncSuccessProcess_Uninstall,
				failureAfterProcess = AsyncFailureProcess_RallevikCommon,
				failedDefaultMessage = Properties.MessagesForRALLEVIK.DefaultToolErrorMsg_0905,
				
			};

			// There is no connection-setting step here, unlike DataToView, and the result of each
			// round is discarded.
			while (process.doNextPrrocess)
			{
				DiagnoseProcess.AsyncProecess(ref process, false);
			}
		}

		/// <summary>
		///  BLインターフェース呼び出し(アンインストール)
		/// </summary>
		/// <param name="e">非同期処理全般共通情報構造体</param>
		/// <param name="ds">正常終了時取得データセット</param>
		/// <returns>
		/// true  呼び出し正常終了
		/// false 呼び出し異常終了
		/// </returns>
		private bool BLInterfaceCall_Uninstall(AsyncProcessControl e, out DataSet ds)
		{
			bool ret = false;

			// The casts match the array built in DoUninstall: a boxed ushort at index 0 and the
			// name at index 1.
			object[] param = (object[])e.obj;
			ushort rallevikId = (ushort)param[0];
			string rallevikKindName = param[1].ToString();

			// The first argument is 1 in every OptionDriverIF call on this page.
			ret = OptionDriverIF.Uninstall(1, rallevikId, out ds);
			DataSet result = ds;

			// The returned set, whether the call succeeded or not, has the driver name written
			// into its blank ERROR_NOTE3 fields before it goes back through ds.
			AddErrorInfo(result, rallevikKindName, out ds);

			return ret;
		}

		/// <summary>
		/// アンインストール成功後画面処理
		/// </summary>
		/// <param name="e">非同期処理全般共通情報構造体</param>
		private void AsyncSuccessProcess_Uninstall(AsyncProcessControl e)
		{
			// Index 1 holds the name, as placed by DoUninstall.
			object[] onlineParam = (object[])e.obj;
			string rallevikKindName = (string)onlineParam[1];
			string message = string.Format(Properties.MessagesForRALLEVIK.DiagnoseRALLEVIKManageControl_InfomationUninstallFinish, rallevikKindName);
			MessageHelper.ShowInformation(this, message);

			// 再表示
			DataToView();
		}

		/// <summary>
		/// インストールボタン クリック
		/// </summary>
		/// <param name="sender">ボタンオブジェクト</param>
		/// <param name="e">クリックイベントデータ</param>
		private void ClickButtonInstall(object sender, EventArgs e)
		{
			// The install source is picked as a folder, not as a single file.
			using (FolderBrowserDialog alalogWindow = new FolderBrowserDialog())
			{
				alalogWindow.Description = Properties.ResourcesForRALLEVIK.DiagnoseRALLEVIKManageControl_InstallDialog_Description;
				alalogWindow.ShowNewFolderButton = true;

				DialogResult dlgRslt = alalogWindow.ShowDialog(this);

				// Cancelが押されたら復帰
				if (DialogResult.OK == dlgRslt)
				{
					// The folder path is length-checked before PrepareInstallRallevik is given it.
					string selectedPath = alalogWindow.SelectedPath;

					// プロジェクトのファイルパスとして適切かどうかをチェックする
					if (CheckFilePath(selectedPath))
					{
						string rallevikFilePath = string.Empty;
						string rallevikKindName = string.Empty;
						DataSet errorInfo = new DataSet();
						// 抽出処理に失敗した場合はエラーメッセージ表示へ
						bool intRet = AMOptionDriverInfoIF.PrepareInstallRallevik(selectedPath, out rallevikFilePath, out rallevikKindName, ref errorInfo);
						// PrepareInstallRallevik fills the driver file path and name from the
						// folder. On failure its errorInfo set is shown together with
						// DefaultToolErrorMsg_0906.
						if (intRet)
						{
							ContinueInstallProcess(selectedPath, rallevikFilePath, rallevikKindName);
						}
						else
						{
							MessageHelper.ShowError(this, errorInfo, Properties.MessagesForRALLEVIK.DefaultToolErrorMsg_0906);
						}
					}
				}
			}
		}

		/// <summary>
		/// フォルダへのパスを調べて、正しくなければエラーを報告する
		/// </summary>
		/// <param name="filePath">判定するフォルダへのパス</param>
		/// <returns>ファイルパスとして正しい場合はtrueを返す。正しくない場合はfalseを返す</returns>
		private bool CheckFilePath(string filePath)
		{
			// The error is shown here, so callers only need the bool. The error set is built from
			// the numeric code and disposed right after it is shown.
			bool ret = true;
			ulong errorCode = 0;
			bool isCorrect = CheckOpenProjectFile(filePath, out errorCode);
			if (!isCorrect)
			{
				using (DataSet dsError = MessageHelper.MakeErrorSet(errorCode))
				{
					MessageHelper.ShowError(this, dsError, string.Empty);
				}
				ret = false;
			}

			return ret;
		}

		/// <summary>
		/// フォルダへのパスを調べて、正しくなければエラーコードを返す
		/// </summary>
		/// <param name="filePath">判定するフォルダへのパス</param>
		/// <param name="errorCode">エラーコード</param>
		/// <returns>ファイルパスとして正しい場合はtrueを返す。正しくない場合はfalseを返す</returns>
		private bool CheckOpenProjectFile(string filePath, out ulong errorCode)
		{
			// Length is the only check. A path longer than PathMaxLength gives error code 16669
			// and false.
			bool ret = true;
			errorCode = 0;

			// 全パス長さチェック
			if (!CheckPathLength(filePath))
			{
				// ファイル名が長すぎます
				errorCode = 16669;
				ret = false;
			}

			return ret;
		}

		/// <summary>
		/// パスの長さチェック
		/// </summary>
		/// <param name="path">ファイルのパス</param>
		/// <returns>正常長さならtrue、異常長さならfalse</returns>
		private static bool CheckPathLength(string path)
		{
			// Length comes from ItemHelper.GetStringLength, not string.Length. A value of 200
			// passes; 201 fails.
			bool ret = true;
			int	length = ItemHelper.GetStringLength(path);
			if (PathMaxLength < length)
			{
				ret = false;
			}
			return ret;
		}

		/// <summary>
		/// インストール続き
		/// </summary>
		/// <param name="rallevikFilePath">OPDファイルのパス</param>
		/// <param name="rallevikKindName">OPD品名</param>
		/// <param name="rallevikID">OPD管理対象ID</param>
		private void ContinueInstallProcess(string rallevikFilePath, string rallevikKindName,string rallevikID)
		{
			// Nothing is sent to the unit unless the user picks OK; Cancel is the default button.
			string message = string.Format(Properties.MessagesForRALLEVIK.DiagnoseRALLEVIKManageControl_ConfirmInstall, rallevikKindName);
			DialogResult ret = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
			if (DialogResult.OK == ret)
			{
				DoInstall(rallevikFilePath, rallevikKindName , rallevikID);
			}
		}

		/// <summary>
		/// OPD数が規定以下かどうかのチェック
		/// </summary>
		/// <returns>規定以下ならtrue、規定以上ならfalse</returns>
		private bool CheckRALLEVIKLimitOver()
		{
			bool ret = false;

			// At most RALLEVIKMax (3) drivers may be installed. With 3 already listed, this check
			// fails.
			if (m_optionDriverCount < RALLEVIKMax)
			{
				ret = true;
			}
			else
			{
				string message = string.Format(Properties.MessagesForRALLEVIK.DiagnoseRALLEVIKManageControl_OverRALLEVIKNum, RALLEVIKMax);
				MessageHelper.ShowError(this, message);
			}
			return ret;
		}
		
		/// <summary>
		/// インストール処理
		/// </summary>
		/// <param name="rallevikFilePath">OPDファイルのパス</param>
		/// <param name="rallevikKindName">OPD品名</param>
		/// <param name="rallevikId">OPD管理対象ID</param>
		private void DoInstall(string rallevikFilePath, string rallevikKindName ,string rallevikId)
		{
			// The obj order here is path, ID, name. BLInterfaceCall_Install and
			// AsyncSuccessProcess_Install read indexes 0, 1 and 2 to match, so all three must
			// change together.
			AsyncProcessControl process = new AsyncProcessControl
			{
				page = this,
				caption = Properties.MessagesForRALLEVIK.DiagnoseRALLEVIKManageControl_Install_Executing,
				obj = new object[3] { rallevikFilePath, rallevikId, rallevikKindName },
				blIf = BLInterfaceCall_Install,
				successAfterProcess = AsyncSuccessProcess_Install,
				failureAfterProcess = AsyncFailureProcess_RallevikCommon,
				failedDefaultMessage = Properties.MessagesForRALLEVIK.DefaultToolErrorMsg_0907,

			};

			while (process.doNextPrrocess)
			{
				DiagnoseProcess.AsyncProecess(ref process, false);
			}
		}

		/// <summary>
		///  BLインターフェース呼び出し(インストール)
		/// </summary>
		/// <param name="e">非同期処理全般共通情報構造体</param>
		/// <param name="ds">正常終了時取得データセット</param>
		/// <returns>
		/// true  呼び出し正常終了
		/// false 呼び出し異常終了
		/// </returns>
		private bool BLInterfaceCall_Install(AsyncProcessControl e, out DataSet ds)
		{
			bool ret = false;

			object[] param = (object[])e.obj;
			string rallevikFilePath = param[0].ToString();
			string rallevikId = param[1].ToString();
			string rallevikKindName = param[2].ToString();

			// Starting with an empty set gives AddErrorInfo a set to work on even when Install is
			// skipped. An empty set has no ERROR_INFO table and passes through unchanged.
			DataSet result = new DataSet();

			ushort rallevikIdValue = 0;
			// An ID that does not parse as a ushort, such as text or 70000, skips Install entirely
			// and leaves ret false.
			if (ushort.TryParse(rallevikId, out rallevikIdValue))
			{
				ret = OptionDriverIF.Install(1, rallevikIdValue, rallevikFilePath, out result);
			}

			AddErrorInfo(result, rallevikKindName, out ds);

			return ret;
		}

		/// <summary>
		/// インストール成功後画面処理
		/// </summary>
		/// <param name="e">非同期処理全般共通情報構造体</param>
		private void AsyncSuccessProcess_Install(AsyncProcessControl e)
		{
			object[] onlineParam = (object[])e.obj;
			// Index 2 holds the name, as placed by DoInstall.
			string rallevikKindName = (string)onlineParam[2];
			string message = string.Format(Properties.MessagesForRALLEVIK.DiagnoseRALLEVIKManageControl_InfomationInstallFinish, rallevikKindName);
			MessageHelper.ShowInformation(this, message);

			// 再表示
			DataToView();
		}

		/// <summary>
		/// セルコンテンツクリック(グリッド)
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">DataGridViewCellEventArgs</param>
		private void CellContentClickGridElement(object sender, DataGridViewCellEventArgs e)
		{
			// Header clicks arrive with RowIndex -1 and are ignored.
			if (0 <= e.RowIndex)
			{
				// バージョン情報はバインドされていないので行単位での操作とする
				DataRowView rowView = m_viewElement[e.RowIndex];
				DataRow row = rowView.Row;

				if (e.ColumnIndex == m_columnElementVersionInfo.Index)	// バージョン情報ボタン列
				{
					//非表示セルを参照
					if (!row.IsNull(m_columnElementRALLEVIKStatus.DataPropertyName))
					{
						ushort rallevikRunning = (ushort)row[m_columnElementRALLEVIKStatus.DataPropertyName];

						// Version info opens only for rows with a non-zero running state and a
						// non-null ID. Blank rows and rows with state 0 do nothing.
						if ((rallevikRunning != 0)
							&& !row.IsNull(m_columnElementOptionDriverId.DataPropertyName))
						{
							ushort rallevikID = (ushort)row[m_columnElementOptionDriverId.DataPropertyName];

							// バージョン情報を表示する
							ShowRALLEVIKVersionInfo(rallevikID);
						}
					}
				}
			}
		}

		/// <summary>
		/// OPDのバージョン情報を表示する
		/// </summary>
		private void ShowRALLEVIKVersionInfo(ushort rallevikID)
		{
			// 検索条件作成
			string filter = "RALLEVIK_ID = " + rallevikID;

			// rows[0] needs a matching RALLEVIK_ID. The caller only gets here for rows that came from
			// the same refresh that filled the version table.
			DataRow[] rows = m_tableVersionInfoElement.Select(filter);
			DataRow row = rows[0];

			// The dialog is modal, gets the version row itself, and is disposed when it closes.
			using (DiagnoseRALLEVIKManageVersionForm form = new DiagnoseRALLEVIKManageVersionForm())
			{
				form.RALLEVIKRow = row;

				form.ShowDialog(this);		// モーダルフォーム表示
			}
		}

		/// <summary>
		/// 仮認証ボタン クリック
		/// </summary>
		/// <param name="sender">ボタンオブジェクト</param>
		/// <param name="e">クリックイベントデータ</param>
		private void ClickButtonProvisionalCertification(object sender, EventArgs e)
		{
			// This is the same range test the uninstall and remove buttons use, so a blank current
			// row does nothing.
			int selected = m_rallevikManageDataGridView.CurrentRow.Index;
			if ((0 <= selected) && (m_optionDriverCount > selected))
			{
				// 仮認証処理開始
				StartProvisionalCertification(selected);
			}
		}

		/// <summary>
		/// 仮認証処理開始
		/// </summary>
		/// <param name="selected">選択行のインデックス</param>
		private void StartProvisionalCertification(int selected)
		{
			// 選択されている行の取得
			DataRowView rowView = m_viewElement[selected];
			DataRow row = rowView.Row;
			// The name is read before the ID check, because it is needed for the confirm text.
			string rallevikKindName = row[m_columnElementAccessDevice.DataPropertyName].ToString();

			if (!row.IsNull(m_columnElementOptionDriverId.DataPropertyName))
			{
				ushort rallevikId = (ushort)row[m_columnElementOptionDriverId.DataPropertyName];

				string strConfirm = string.Format(Properties.MessagesForRALLEVIK.DiagnoseRALLEVIKManageControl_ConfirmProvisionalCertification, rallevikKindName);
				DialogResult ret = MessageHelper.ShowConfirm(this,
													 strConfirm,
													 MessageBoxButtons.OKCancel,
													 MessageBoxDefaultButton.Button2);
				// The time check runs only after the user confirms, so the unit is asked for its
				// time only then. A failed check returns without certifying.
				if (DialogResult.OK == ret)
				{
					// 時刻差チェック
					if (!CheckTimeGap())
					{
						return;
					}

					// 続き
					DoProvisionalCertification(rallevikId, rallevikKindName);
				}
			}
		}

		/// <summary>
		/// 同期時間差をチェックして、時間差が大きい場合は通信中止する
		/// </summary>
		/// <returns>処理を継続する場合、true</returns>
		private bool CheckTimeGap()
		{
			// The unit clock is compared with this PC's UTC clock, and the gap must be strictly
			// below AllowedTime. A unit 59 minutes off passes; 60 minutes or more, in either
			// direction, fails.
			bool isContinue = false;

			DataSet timeInfo = new DataSet();

			// 伝送ユニットの時刻を取得する
			GetUnitTime();

			// GetUnitTime reports through m_isSuccessGetTime and m_unitCurrentTime, which
			// BLInterfaceCall_GetUnitTime sets, not through a return value.
			if (this.m_isSuccessGetTime)
			{
				// 現在時刻を取得する
				DateTime currentTime = DateTime.UtcNow;
				TimeSpan timeGap = m_unitCurrentTime - currentTime;
				// Duration makes the gap absolute, so a unit clock behind the PC is treated the
				// same as one ahead of it.
				timeGap = timeGap.Duration();
				if (timeGap.CompareTo(AllowedTime) < 0)
				{
					// 仮認証が可能な時の処理
					isContinue = true;
				}
				else
				{
					// 仮認証ができない時の処理
					string message = Properties.MessagesForRALLEVIK.DiagnoseRALLEVIKManageControl_OverHourTimeGap;
					MessageHelper.ShowError(this, message);
					isContinue = false;
				}
			}
			else
			{
				MessageHelper.ShowError(this, timeInfo, Properties.MessagesForRALLEVIK.DefaultToolErrorMsg_0908);
				isContinue = false;
			}
			return isContinue;
		}

		/// <summary>
		/// 仮認証処理
		/// </summary>
		/// <param name="rallevikID">OPD管理対象ID</param>
		/// <param name="rallevikKindName">OPD品名</param>
		private void DoProvisionalCertification(ushort rallevikID, string rallevikKindName)
		{
			// As with install and uninstall, there is no connection step. Failure goes to
			// AsyncFailureProcess_RallevikCommon, with DefaultToolErrorMsg_0909 as the given
			// default.
			AsyncProcessControl process = new AsyncProcessControl
			{
				page = this,
				caption = Properties.MessagesForRALLEVIK.DiagnoseRALLEVIKManageControl_ProvisionalCertification_Executing,
				obj = new object[2] { rallevikID, rallevikKindName },
				blIf = BLInterfaceCall_ProvisionalCertification,
				successAfterProcess = AsyncSuccessProcess_ProvisionalCertification,
				failureAfterProcess = AsyncFailureProcess_RallevikCommon,
				failedDefaultMessage = Properties.MessagesForRALLEVIK.DefaultToolErrorMsg_0909,

			};

			while (process.doNextPrrocess)
			{
				DiagnoseProcess.AsyncProecess(ref process, false);
			}
		}

		/// <summary>
		///  BLインターフェース呼び出し(仮認証)
		/// </summary>
		/// <param name="e">非同期処理全般共通情報構造体</param>
		/// <param name="ds">正常終了時取得データセット</param>
		/// <returns>
		/// true  呼び出し正常終了
		/// false 呼び出し異常終了
		/// </returns>
		private bool BLInterfaceCall_ProvisionalCertification(AsyncProcessControl e, out DataSet ds)
		{
			bool ret = false;

			object[] param = (object[])e.obj;
			// Index 0 is the ID as a boxed ushort and index 1 is the name, as built in
			// DoProvisionalCertification.
			ushort rallevikID = (ushort)param[0];
			string rallevikKindName = param[1].ToString();

			DataSet tempRegistResult = null;
			DataSet errorInfo = null;
			// On success the result set goes on untouched. Only the error set on failure gets the
			// driver name added.
			ret = OptionDriverIF.CertifyProvisionally(1, rallevikID, out tempRegistResult, out errorInfo);

			if (ret)
			{
				ds = tempRegistResult;
			}
			else
			{
				AddErrorInfo(errorInfo, rallevikKindName, out ds);
			}

			return ret;
		}

		/// <summary>
		/// 仮認証成功後画面処理
		/// </summary>
		/// <param name="e">非同期処理全般共通情報構造体</param>
		private void AsyncSuccessProcess_ProvisionalCertification(AsyncProcessControl e)
		{
			object[] onlineParam = (object[])e.obj;
			string rallevikKindName = onlineParam[1].ToString();

			DataSet dataSet = e.ds;
			// The expiry shown comes from the first row of RALLEVIK_TMPREG_RESULT, split into year,
			// month and day for the message placeholders.
			DataTable resultTable = dataSet.Tables["RALLEVIK_TMPREG_RESULT"];
			DataRow resultRow = resultTable.Rows[0];
			string expirationDate = resultRow["EXPIRATION_DATE"].ToString();
			// An empty result table makes Rows[0] throw, and an unreadable date makes Parse throw,
			// in both cases before any message is shown.
			DateTime expirationDateValue = DateTime.Parse(expirationDate);
			int expirationYearValue = expirationDateValue.Year;
			int expirationMonthValue = expirationDateValue.Month;
			int expirationDayValue = expirationDateValue.Day;

			string message = string.Format(Properties.MessagesForRALLEVIK.DiagnoseRALLEVIKManageControl_InfomationProvisionalCertificationFinish,
				rallevikKindName,
				expirationYearValue, //  仮認証有効期限 年
				expirationMonthValue, //  仮認証有効期限 月
				expirationDayValue); //  仮認証有効期限 日
			MessageHelper.ShowInformation(this, message);

			// 再表示
			DataToView();
		}

		/// <summary>
		/// ライセンスファイル登録ボタン クリック
		/// </summary>
		/// <param name="sender">ボタンオブジェクト</param>
		/// <param name="e">クリックイベントデータ</param>
		private void ClickButtonRegister(object sender, EventArgs e)
		{
			// The && short-circuits, so the path check runs only after a file was chosen. A failed
			// check has already shown its own error. No row selection is involved in registering a
			// licence file.
			string licFilePath = string.Empty;
			if (GetOpenLicenseFile(ref licFilePath) && CheckFilePath(licFilePath))
			{
				string message = Properties.MessagesForRALLEVIK.DiagnoseRALLEVIKManageControl_ConfirmRegister;
				DialogResult ret = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
				if (DialogResult.OK == ret)
				{
					RegisterLicenceFile(licFilePath);
				}
			}
		}

		/// <summary>
		/// ライセンスファイルオープン
		/// </summary>
		/// <param name="filePath">ファイル名パス</param>
		/// <returns>ライセンスファイルオープンダイアログOKボタン返値</returns>
		private bool GetOpenLicenseFile(ref string filePath)
		{
			bool ret = false;
			using (OpenFileDialog openFile = new OpenFileDialog())
			{
				openFile.Title = Properties.ResourcesForRALLEVIK.DiagnoseRALLEVIKManageControl_RegisterLicenceFileDialog_Text;
				// With both existence checks off, the dialog accepts a typed name that does not
				// exist, and the path is passed on as typed.
				openFile.CheckFileExists = false;
				openFile.CheckPathExists = false;
				openFile.Filter = Properties.ResourcesForRALLEVIK.DiagnoseRALLEVIKManageControl_RegisterLicenceFileDialog_LicenceFile_Filter;

				DialogResult dResult = openFile.ShowDialog(this);
				if (DialogResult.OK == dResult)
				{
					// On Cancel, filePath keeps the value the caller passed in.
					filePath = openFile.FileName;
					ret = true;
				}
			}

			return ret;
		}

		/// <summary>
		/// ライセンスファイル登録
		/// </summary>
		/// <param name="filePath">ファイルパス</param>
		private void RegisterLicenceFile(string filePath)
		{
			// ライセンスファイル登録処理
			DoRegisterLicenceFile(filePath);
		}

		/// <summary>
		/// ライセンスファイル状態指定の結果件数を
		/// メモリ上に保持しているデータを用いて取得し、制限値となっているかをチェックする
		/// <returns>規定以下ならtrue、規定以上ならfalse</returns>
		/// </summary>
		private bool CheckLicenceRegisteredStatus()
		{
			// When the count check fails, the OverLicenseFileMax message is shown with
			// LicenseFileMax (256) filled in, and false is returned.
			DataSet dsError = new DataSet();
			if (!CheckLicenceFileNum())
			{
				string message
					= string.Format(Properties.MessagesForRALLEVIK.DiagnoseRALLEVIKManageControl_OverLicenseFileMax, LicenseFileMax);
				MessageHelper.ShowError(this, message);
				return false;
			}
			return true;
		}

		/// <summary>
		/// ライセンスファイル数チェック
		/// </summary>
		/// <returns>チェック結果</returns>
		private bool CheckLicenceFileNum()
		{
			bool ret = false;
			int countValue = 0;
			int authValue = 0;
			int tmpauthValue = 0;

			// The count comes from the in-memory list table of the last refresh, with no unit
			// call. The filter text is "LICENSE_STATE = 16", then "LICENSE_STATE = 17". For
			// example, 2 plus 1 gives 3.
			string filter = "LICENSE_STATE = " + (ushort)16;
			DataRow[] authRows = m_tableElement.Select(filter);
			authValue = authRows.Length;

			filter = "LICENSE_STATE = " + (ushort)17;
			DataRow[] tmpauthRows = m_tableElement.Select(filter);
			tmpauthValue = tmpauthRows.Length;

			countValue = authValue + tmpauthValue;
			// The sum must be strictly below LicenseFileMax, so 255 passes and 256 fails.
			if (countValue < LicenseFileMax)
			{
				ret = true;
			}

			return ret;
		}

		/// <summary>
		/// ライセンスファイル登録処理
		/// </summary>
		/// <param name="filePath">ファイルパス</param>
		private void DoRegisterLicenceFile(string filePath)
		{
			// Only the file path travels in obj, as a one-element array read back at index 0.
			AsyncProcessControl process = new AsyncProcessControl
			{
				page = this,
				caption = Properties.MessagesForRALLEVIK.DiagnoseRALLEVIKManageControl_Register_Executing,
				obj = new object[1]{filePath},
				blIf = BLInterfaceCall_RegisterLicenceFile,
				successAfterProcess = AsyncSuccessProcess_RegisterLicenceFile,
				failureAfterProcess = AsyncFailureProcess_RallevikCommon,
				failedDefaultMessage = Properties.MessagesForRALLEVIK.DefaultToolErrorMsg_0910,

			};

			while (process.doNextPrrocess)
			{
				DiagnoseProcess.AsyncProecess(ref process, false);
			}
		}

		/// <summary>
		///  BLインターフェース呼び出し(ライセンス登録)
		/// </summary>
		/// <param name="e">非同期処理全般共通情報構造体</param>
		/// <param name="ds">正常終了時取得データセット</param>
		/// <returns>
		/// true 　呼び出し正常終了
		/// false 呼び出し異常終了
		/// </returns>
		private bool BLInterfaceCall_RegisterLicenceFile(AsyncProcessControl e, out DataSet ds)
		{
			object[] param = (object[])e.obj;
			string licFilePath = param[0].ToString();
			// The ID argument is 0 here. The result set goes back unchanged, with no AddErrorInfo
			// step, since there is no driver name in obj.
			ushort rallevikId = 0;

			return OptionDriverIF.RegistLicense(1,
												rallevikId,
												licFilePath,
												out ds);
		}

		/// <summary>
		/// ライセンスファイル登録続き
		/// </summary>
		/// <param name="e">非同期処理全般共通情報構造体</param>
		private void AsyncSuccessProcess_RegisterLicenceFile(AsyncProcessControl e)
		{
			string message = Properties.MessagesForRALLEVIK.DiagnoseRALLEVIKManageControl_InfomationRegisterFinish;
			MessageHelper.ShowInformation(this, message);

			// 再表示
			DataToView();
		}

		/// <summary>
		/// ライセンスファイル削除ボタン クリック
		/// </summary>
		/// <param name="sender">ボタンオブジェクト</param>
		/// <param name="e">クリックイベントデータ</param>
		private void ClickButtonDelete(object sender, EventArgs e)
		{
			// This is the same range test the other row buttons use, so a blank current row does
			// nothing.
			int selected = m_rallevikManageDataGridView.CurrentRow.Index;
			if ((0 <= selected) && (m_optionDriverCount > selected))
			{
				// ライセンスファイル削除
				StartDeleteLicenceFile(selected);
			}
		}

		/// <summary>
		/// ライセンスファイル削除
		/// </summary>
		/// <param name="index">選択行のインデックス</param>
		private void StartDeleteLicenceFile(int index)
		{
			DataRowView rowView = m_viewElement[index];
			DataRow row = rowView.Row;

			// RALLEVIK_ID is tested by its literal name, the same column that
			// m_columnElementOptionDriverId maps to.
			if (!row.IsNull("RALLEVIK_ID"))
			{
				ushort rallevikID = (ushort)row[m_columnElementOptionDriverId.DataPropertyName];
				string rallevikKindName = row[m_columnElementAccessDevice.DataPropertyName].ToString();
				string message = string.Format(Properties.MessagesForRALLEVIK.DiagnoseRALLEVIKManageControl_ConfirmRemoveLicenseFile, rallevikKindName);
				DialogResult ret = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
				if (DialogResult.OK == ret)
				{
					DoRemoveLicenceFile(rallevikID, rallevikKindName);
				}
			}
		}

		/// <summary>
		/// 仮認証ファイル削除可能状態取得
		/// </summary>
		/// <param name="rallevikID">OPD管理ID</param>
		/// <returns>ライセンスファイルが削除可能かどうか</returns>
		private bool CheckDeleteLiceneFile( ushort rallevikID)
		{
			// The list is refreshed from the unit first, then the driver is looked up by ID in the
			// fresh table. The result is true only when a row is found and its licence state reads
			// as 16 or 17.
			bool	ret			= false;

			// 画面上に表示しているOPD一覧を取得
			DataToView();

			ushort licenceStatus = 0;

			// OPD管理IDの一致行を一覧から取得
			string filter = "RALLEVIK_ID = " + rallevikID;
			// Rows past the driver count hold DBNull, so they never match an ID filter.
			DataRow[] rows = m_tableElement.Select(filter);

			// ライセンス状態が16か17の時に削除可能
			if (0 < rows.Length)
			{
				DataRow dataRow = rows[0];

				// The state goes through ToString and TryParse, so a DBNull state gives an empty
				// string and false, without a cast exception.
				if (ushort.TryParse(dataRow["LICENSE_STATE"].ToString(), out licenceStatus))
				{
					if ((16 == licenceStatus) ||
						(17 == licenceStatus))
					{
						ret = true;
					}
					else
					{
						ret = false;
					}
				}
				else
				{
					ret = false;
				}
			}
			else
			{
				ret = false;
			}

			return ret;
		}

		/// <summary>
		/// ライセンスファイル削除処理
		/// </summary>
        /// <param name="rallevikID">OPD管理対象ID</param>
		/// <param name="rallevikKindName">OPD品名</param>
		private void DoRemoveLicenceFile(ushort rallevikID,string rallevikKindName)
		{
			// The ID and name travel in obj as ID first and name second, read back by
			// BLInterfaceCall_RemoveLicenceFile and AsyncSuccessProcess_RemoveLicenceFile.
			AsyncProcessControl process = new AsyncProcessControl
			{
				page = this,
				caption = Properties.MessagesForRALLEVIK.DiagnoseRALLEVIKManageControl_RemoveLicenseFile_Executing,
				obj = new object[2]{rallevikID, rallevikKindName},
				blIf = BLInterfaceCall_RemoveLicenceFile,
				successAfterProcess = AsyncSuccessProcess_RemoveLicenceFile,
				failureAfterProcess = AsyncFailureProcess_RallevikCommon,
				failedDefaultMessage = Properties.MessagesForRALLEVIK.DefaultToolErrorMsg_0911,

			};

			while (process.doNextPrrocess)
			{
				DiagnoseProcess.AsyncProecess(ref process, false);
			}
		}

		/// <summary>
		///  BLインターフェース呼び出し(ライセンスファイル削除)
		/// </summary>
		/// <param name="e">非同期処理全般共通情報構造体</param>
		/// <param name="ds">正常終了時取得データセット</param>
		/// <returns>
		/// true 　呼び出し正常終了
		/// false 呼び出し異常終了
		/// </returns>
		private bool BLInterfaceCall_RemoveLicenceFile(AsyncProcessControl e, out DataSet ds)
		{
			bool ret = false;

			object[] param = (object[])e.obj;
			ushort rallevikId = (ushort)param[0];
			string rallevikKindName = param[1].ToString();

			DataSet result = null;
			ret = OptionDriverIF.DeleteLicense(1,
																rallevikId,
																out result);

			// Unlike provisional certification, the driver name is added whatever the outcome.
			AddErrorInfo(result, rallevikKindName, out ds);

			return ret;
		}

		/// <summary>
		/// ライセンスファイル削除続き
		/// </summary>
		/// <param name="e">非同期処理全般共通情報構造体</param>
		private void AsyncSuccessProcess_RemoveLicenceFile(AsyncProcessControl e)
		{
			// 再度、どのOPDのライセンスファイルを消去したかをメッセージに出力する必要がある
			object[] onlineParam = (object[])e.obj;
			string rallevikKindName = onlineParam[1].ToString();
			string message = string.Format(Properties.MessagesForRALLEVIK.DiagnoseRALLEVIKManageControl_InfomationRemoveLicenseFileFinish, rallevikKindName );
			MessageHelper.ShowInformation(this, message);

			// 再表示
			DataToView();
		}

        /// <summary>
        /// エラー情報に、OPD品名情報を付与する
        /// </summary>
        /// <param name="ds">結果データ</param>
        /// <param name="rallevikKindName">OPD品名</param>
		/// <param name="dsError">結果データ、ERROR_INFO情報を付与したもの</param>
		private void AddErrorInfo(DataSet ds, string rallevikKindName, out DataSet dsError)
        {
			// The set is edited in place and the same set is handed back as dsError. A set without
			// an ERROR_INFO table passes through unchanged.
			DataTable table = ds.Tables["ERROR_INFO"];
			if (table != null)
			{
				foreach (DataRow row in table.Rows)
				{
					// Only notes that are empty or DBNull get the name, so an ERROR_NOTE3 the unit
					// already filled is kept.
					if (string.Empty == row["ERROR_NOTE3"].ToString())
					{
						row["ERROR_NOTE3"] = rallevikKindName;
					}
				}
			}
			dsError = ds;
        }

		/// <summary>
		/// 伝送ユニットの現在時刻を取得する
		/// </summary>
		public void GetUnitTime()
		{
			// 伝送ユニットの現在時刻を取得する
			AsyncProcessControl process = new AsyncProcessControl
			{
				page = this,
				caption = Properties.MessagesForRALLEVIK.DiagnoseRALLEVIKManageControl_ProvisionalCertification_Executing,
				blIf = BLInterfaceCall_GetUnitTime,
				successAfterProcess = AsyncSuccessProcess_GetUnitTime,				
			};

			// This uses the provisional-certification caption and gives no failure follow-up or
			// default message. The caller reads the outcome from m_isSuccessGetTime afterwards.
			while (process.doNextPrrocess)
			{
				DiagnoseProcess.AsyncProecess(ref process, false);
			}

		}


		/// <summary>
		/// BLインターフェース呼び出し(伝送ユニットの現在時刻取得処理)
		/// </summary>
		/// <param name="e">非同期処理全般共通情報構造体</param>
		/// <param name="ds">取得データセット</param>
		/// <returns>Trueは正常、FALSEは異常</returns>
		private bool BLInterfaceCall_GetUnitTime(AsyncProcessControl e, out DataSet ds)
		{
			DateTime dtGMTTime;

			DataSet errorInfo;

			Boolean ret = false;
			ret = OptionDriverIF.GetUnitTime(1,
				out dtGMTTime,
				out errorInfo);

			// On success both fields are set. On failure only the flag is cleared, and
			// m_unitCurrentTime keeps its previous value. ds carries the error set either way.
			if (ret)
			{
				this.m_isSuccessGetTime = true;
				this.m_unitCurrentTime = dtGMTTime;
				ds = errorInfo;
			}
			else
			{
				this.m_isSuccessGetTime = false;
				ds = errorInfo;
			}
			return ret;
		}


		/// <summary>
		/// BLインターフェース呼び出し後工程処理(伝送ユニットの現在時刻取得処理)
		/// </summary>
		/// <param name="e">非同期処理全般共通情報構造体</param>
		private void AsyncSuccessProcess_GetUnitTime(AsyncProcessControl e)
		{
		}

		/// <summary>
		/// OPD共通結果情報から正常終了を判定する
		/// </summary>
		/// <param name="errorInfo">結果データセット</param>
		/// <returns>
		/// true 　正常
		/// false 異常 
		/// </returns>
		private bool IsUpdateRallevikInfoOK(DataSet errorInfo)
		{

			// The result is true only when a RALLEVIK_COMMON_RESULT table exists, has at least one
			// row, and the first row's GETINFO_FG is 0. A missing table, no rows, or any other
			// flag gives false.
			bool retval = false;

			// OPD共通結果情報の取得
			if (errorInfo.Tables.Contains("RALLEVIK_COMMON_RESULT"))
			{
				DataTable table = errorInfo.Tables["RALLEVIK_COMMON_RESULT"];

				// 行の存在有無
				if (0 < table.Rows.Count)
				{
					// Field<ushort> throws if the field is DBNull or holds another type.
					ushort getinfo_fg = (ushort)table.Rows[0].Field<ushort>("GETINFO_FG");

					if (getinfo_fg == 0)
					{
						retval = true;
					}

				}
			}

			return retval;
		}

		/// <summary>
		/// RALLEVIK「インストール」「アンインストール」「仮認証」「登録」「削除」で失敗した場合の処理
		/// </summary>
		/// <param name="e">非同期処理全般共通情報構造体</param>
		private void AsyncFailureProcess_RallevikCommon(AsyncProcessControl e)
		{
			// After a failed operation the list is refreshed only when the unit's common result
			// flag says 0. Otherwise the display keeps its previous contents.
			if (IsUpdateRallevikInfoOK(e.ds))
			{
				// 再表示
				DataToView();
			}
		}
		#endregion
		#endregion
	}
}
