/*
 * Shows up to 64 connected-device slots in a virtual-mode grid and lets the user edit, delete,
 * copy, reorder and communication-test them, keeping the business-logic data set in step. Data
 * comes from DeviceListFormIF.GetData into m_dataSet; its ACCESS_DEVICES rows become display rows
 * in m_table, one per order 1..64, are read through m_view, and reach the grid cell by cell in
 * CellValueNeededGrid. Each display row keeps a reference to its source row in its ROW column, so
 * deletes and reorders write straight into m_dataSet, which ViewToData passes back through
 * DeviceListFormIF.SetData. Selection moves are reported to the host as page changes that carry
 * the selected order. The flags m_pageChanging and m_ignoreSelectionChanged stop the control from
 * reacting to selection moves and page entries that it caused itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Resources;
using System.Windows.Forms;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Online;

using GalleRex.MESInterfaceUnit.AddinLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessDevice
{
    /// <summary>
    /// 装置情報一覧コントロールクラス。
    /// </summary>
    public partial class AccessDeviceSummaryControl : PageControl
    {
        /// <summary>
        /// Data set from the last DeviceListFormIF.GetData call. Display rows hold references to
        /// its ACCESS_DEVICES rows, so edits made through those references end up in this same
        /// object, which ViewToData hands back.
        /// </summary>
        private DataSet m_dataSet;                      // 接続機器情報設定データセット
        /// <summary>
        /// Display table. After CreateData it holds exactly 64 rows. Table row n always carries
        /// order n+1, because SwapRow never moves the order value, and this is what lets DataToView
        /// address a slot as ODR - 1.
        /// </summary>
        private DataTable m_table;                      // 表示用テーブル
        /// <summary>
        /// View over m_table whose sort decides the grid's row order. Every grid row index in this
        /// class is resolved through this view, not through m_table, because after a column sort
        /// the two orders differ.
        /// </summary>
        private DataView m_view;                        // 表示用ビュー
        /// <summary>
        /// Helper built over the grid and the view. It does the sorting and the up/down moves, and
        /// InitializeGrid gives it SwapRow as its row-swap routine.
        /// </summary>
        private CustomDataGridViewAssist m_gridAssist;  // 表示用グリッドアシスト

        /// <summary>
        /// Set once the table has been built and filled. DoEnterPage reloads only when this is
        /// false or the page reason is Update.
        /// </summary>
        private bool m_loaded;              // 前回ページ切り替え時にロードしたかどうか
        /// <summary>
        /// True while this control is entering a page or raising one itself. While it is set,
        /// EnterPage skips loading and SelectionChangedGrid skips raising a page change, so one
        /// page change does not trigger another.
        /// </summary>
        private bool m_pageChanging;        // ページ切り替え中かどうか
        /// <summary>
        /// True while the code itself moves the current cell or rows. SelectionChangedGrid does
        /// nothing while it is set, so the callers recompute the button states themselves
        /// afterwards.
        /// </summary>
        private bool m_ignoreSelectionChanged;      // 選択（フォーカス）変更時処理無視要求
        /// <summary>
        /// Order carried by the latest page request. It is recorded even when EnterPage skipped
        /// loading, and EnterGrid compares it with m_selectedOrder.
        /// </summary>
        private ushort m_requestedOrder;            // ページ切り替え要求に含まれていた装置IDの表示順
        /// <summary>
        /// Order of the single selected row as last exchanged with the host, or 0 when no single
        /// row is selected. SelectionChangedGrid raises a page change only when the selection moves
        /// away from this value.
        /// </summary>
        private ushort m_selectedOrder;             // 選択（フォーカス）されていた装置IDの表示順

        // コンストラクタ
        public AccessDeviceSummaryControl()
        {
            InitializeComponent();
            Initialize();
        }

        // 初期化
        private void Initialize()
        {
            m_loaded = false;
            m_pageChanging = false;
            m_ignoreSelectionChanged = false;
            m_requestedOrder = 0;
            m_selectedOrder = 0;

            // Builds m_table, m_view and m_gridAssist. CellValueNeededGrid and every row action
            // depend on these, so they must exist before the grid shows any rows.
            InitializeGrid();
        }

        // グリッドの初期化
        private void InitializeGrid()
        {
            // 列の表示文字列を設定
            AccessDeviceCommon.SetComboDeviceType(m_columnDeviceType);
            // The three combo columns are prepared by AccessDeviceCommon. Their cells receive the
            // numeric codes held in DEV_TYP_CD, MLT_CPU_CD and UI_NETWORK, not text.
            AccessDeviceCommon.SetComboMultiCPU(m_columnMultiCPU);
            AccessDeviceCommon.SetComboNetwork(m_columnNetwork);

            // データ列名を設定
            m_columnOrder.DataPropertyName = "ODR";
            // Each DataPropertyName must match a column added to m_table below, because
            // CellValueNeededGrid looks the value up by this name. A name that is not in the table
            // makes the DataRow indexer throw when the cell is needed.
            m_columnValid.DataPropertyName = "VALID";
            m_columnAccessDeviceName.DataPropertyName = "DEV_NM";
            m_columnComment.DataPropertyName = "CMMNT";
            m_columnDeviceType.DataPropertyName = "DEV_TYP_CD";
            m_columnMultiCPU.DataPropertyName = "MLT_CPU_CD";
            m_columnNetwork.DataPropertyName = "UI_NETWORK";
            m_columnNetworkRoute.DataPropertyName = "UI_NETWORK_ROUTE";
            m_columnDiffNetworkRoute.DataPropertyName = "UI_DIFF_NETWORK_ROUTE";
            m_columnImportSourceSetting.DataPropertyName = "UI_IMPORT_SOURCE_SETTING";

            // データテーブルの列を定義
            m_table = new DataTable();
            // Column order here is positional. CreateData, EraseData, DataToView and SwapRow build
            // or index ItemArray by position (ODR at 0, ROW at 1, VALID at 2, DEV_ID at 8), so
            // adding or moving a column means updating each of those arrays.
            m_table.Columns.Add("ODR", typeof(UInt16));
            // ROW holds the source DataRow from m_dataSet, or DBNull for an empty slot.
            // DoDeleteRow and SetUpDownData write through this reference, and no grid column
            // displays it.
            m_table.Columns.Add("ROW", typeof(DataRow));
            // VALID is 1 for a slot filled from the data set and 0 for an empty one. The
            // column-header sort passes its column in descending direction.
            m_table.Columns.Add("VALID", typeof(UInt16));
            m_table.Columns.Add("DEV_NM", typeof(string));
            m_table.Columns.Add("CMMNT", typeof(string));
            m_table.Columns.Add("DEV_TYP_CD", typeof(UInt16));
            m_table.Columns.Add("MLT_CPU_CD", typeof(UInt16));
            m_table.Columns.Add("UI_NETWORK", typeof(UInt16));
            // DEV_ID is 0 on an empty slot. Delete preparation, copy and communication test treat
            // a nonzero id as the sign that a slot holds a device.
            m_table.Columns.Add("DEV_ID", typeof(UInt16));
            m_table.Columns.Add("UI_NETWORK_ROUTE", typeof(string));
            m_table.Columns.Add("UI_DIFF_NETWORK_ROUTE", typeof(string));
            m_table.Columns.Add("UI_IMPORT_SOURCE_SETTING", typeof(string));

            // データビューによって表示順を指定可能とする
            m_view = new DataView(m_table);

            // グリッドアシストを作成
            m_gridAssist = new CustomDataGridViewAssist(m_grid, m_view);
            m_gridAssist.ColumnOrder = m_columnOrder;
            // SwapRow exchanges the contents of two display rows but leaves each row's order value
            // where it was, so positions 1..64 stay fixed while devices move between them.
            m_gridAssist.SwapRow = new CustomDataGridViewAssist.SwapRowHandler(SwapRow);

            // ヘッダーのスタイルを初期化
            m_grid.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            m_grid.RowHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }

        // 画像とメッセージの読込
        public override void LoadResource()
        {
            // The context menu is not in this control's Controls collection, and a second
            // ResourceHelper call loads it with m_menu passed explicitly.
            ResourceManager rm = Properties.Resources.ResourceManager;

            // リソースの読込
            ResourceHelper.LoadResource(rm, this);
            ResourceHelper.LoadResource(rm, this, m_menu);

            // グリッドの左上にテキストを設定
            m_grid.TopLeftHeaderCell.Value = Properties.Resources.AccessDeviceSummaryControl_m_grid_TopLeft;
        }

        // ページ入場処理
        public override void EnterPage(PageData pageData)
        {
            // ページ切り替え中でなければ
            if (!m_pageChanging)
            {
                // ページ切り替え中設定
                m_pageChanging = true;

                // 入場処理
                DoEnterPage(pageData);

                // ページ切り替え中フラグを下げる
                m_pageChanging = false;
            }

            // 装置IDの表示順を保持
            m_requestedOrder = pageData.Order;
        }

        // ページ入場実処理
        private void DoEnterPage(PageData pageData)
        {
            // ロードが必要なら
            if (!m_loaded || PageReason.Update == pageData.Reason)
            {
                // クリア
                m_table.Rows.Clear();
                // Rows are cleared and the view is sorted back to ascending order before
                // CreateData, so the newly created slots appear as 1..64 and any earlier column
                // sort is dropped.
                m_gridAssist.Sort(m_columnOrder, ListSortDirection.Ascending);

                // データ作成
                CreateData();

                // データを表示
                DataToView();

                // ロード済に設定
                m_loaded = true;
            }

            // 指定の表示順にカレントセルを変更
            ChangeCurrentCell(pageData.Order);

            // 現在の表示順を取得
            m_selectedOrder = GetSelectedOrder();
        }

        // 指定の行にカレントセルを変更
        private void ChangeCurrentCell(UInt16 order)
        {
            // 指定があれば
            if (order > 0)
            {
                // 全行をループ
                foreach (DataGridViewRow row in m_grid.Rows)
                {
                    // 表示順を取得
                    DataGridViewCell cellOrder = row.Cells[m_columnOrder.Index];

                    // 対象が見つかれば
                    if ((UInt16)cellOrder.Value == order)
                    {
                        // 現在のセルを取得
                        DataGridViewCell cell = m_grid.CurrentCell;

                        // 列インデックスは装置名を初期位置と仮定
                        int index = m_columnAccessDeviceName.Index;

                        // カレントセルがあれば
                        if (null != cell)
                        {
                            // そのセルを初期位置とする
                            index = cell.ColumnIndex;
                        }

                        // 選択（フォーカス）変更時処理を一時無視
                        m_ignoreSelectionChanged = true;

                        // 元のセルを一度クリア
                        m_grid.CurrentCell = null;

                        // 新しいカレントセル（フォーカス）位置を指定
                        m_grid.CurrentCell = m_grid[index, row.Index];

                        // 選択（フォーカス）変更時処理の無視フラグを下げる
                        m_ignoreSelectionChanged = false;

                        // ボタンの活性状態を設定
                        m_buttonEdit.Enabled = CanEditRow();
                        // SelectionChangedGrid was suppressed during the cell move, so the button
                        // states are recomputed here. If order is 0 or matches no row, the method
                        // changes nothing, including the buttons.
                        m_buttonDelete.Enabled = CanDeleteRow();
                        m_buttonUp.Enabled = CanUpRow();
                        m_buttonDown.Enabled = CanDownRow();
                        break;
                    }
                }
            }
        }

        // 表示用テーブルにデータを作成（最大数分の空行を作成し、表示順をセット）
        private void CreateData()
        {
            // Always builds 64 slots, orders 1 to 64. Only ODR, ROW (DBNull) and VALID (0) are
            // supplied, so the other columns stay DBNull until EraseData fills them; DoEnterPage
            // calls DataToView, which runs EraseData, right after this.
            for (int accessDeviceIndex = 0; accessDeviceIndex < 64; accessDeviceIndex++)
            {
                // 表示順作成
                UInt16 id = (UInt16)(accessDeviceIndex + 1);

                // 表示用テーブルに行を追加
                m_table.Rows.Add(id, DBNull.Value, (UInt16)0);
            }

            // In virtual mode the grid keeps no data of its own, only a row count. Setting it to
            // 64 makes the grid ask CellValueNeededGrid for each cell it shows.
            m_grid.RowCount = m_table.Rows.Count;

        }

        // 表示用テーブルをデータ消去（表示順を残して空欄化）
        private void EraseData()
        {
            // Resets all 64 slots to empty defaults but keeps each slot's order. For slot index 4
            // the row becomes order 5, ROW DBNull, VALID 0, empty name and comment, device type 0,
            // multi-CPU and network 65535, DEV_ID 0, and empty route and import texts. The array
            // must keep twelve entries, one per m_table column.
            for (int accessDeviceIndex = 0; accessDeviceIndex < 64; accessDeviceIndex++)
            {
                // 表示順作成
                UInt16 id = (UInt16)(accessDeviceIndex + 1);

                // 表示用行を取得
                DataRow row = m_table.Rows[accessDeviceIndex];

                // 値を消去してデフォルトを設定
                row.ItemArray = new object[] { id, DBNull.Value, (UInt16)0, string.Empty, string.Empty, (UInt16)0, (UInt16)65535, (UInt16)65535, (UInt16)0, string.Empty, string.Empty, string.Empty };
            }
        }

        // 接続機器情報設定データを表示用テーブルに反映
        private void DataToView()
        {
            // 表示用テーブルをクリア
            EraseData();

            // BL機能Ｉ／Ｆから全件接続機器情報設定データ取得
            DeviceListFormIF.GetData(out m_dataSet);

            // UI向けテーブル取得
            DataTable blTable = m_dataSet.Tables["ACCESS_DEVICES"];

            // 表示用テーブルをデータセット
            foreach(DataRow blRow in blTable.Rows)
            {
                // 削除フラグ
                UInt16 delFlag = (UInt16)blRow["DLT_FG"];
                // Rows with a nonzero DLT_FG are skipped, so their slot keeps the erased defaults
                // and shows as empty. This is how a deleted device disappears from the grid after
                // DoDeleteRow.
                if (delFlag == 0)
                {
                    // デバイス種別
                    UInt16 deviceTypeCode = (UInt16)blRow["DEV_TYP_CD"];
                    // Device types inside the AMValue range take a separate path. The network code
                    // is fixed at 1, the route text comes from the add-in layer, the independent
                    // route shows AMValue.NotSetString, and the import column shows the
                    // not-selected text.
                    if (AMValue.RallevikDeviceKindBase <= deviceTypeCode &&
                     AMValue.RallevikDeviceKindMax >= deviceTypeCode)
                    {
                        // 保守ポートの場合
                        int rowIndex = (ushort)blRow["ODR"] - 1;

                        // The slot is chosen by the source row's order: ODR 1 goes to m_table row
                        // 0 and ODR 64 to row 63. An ODR outside 1..64 would index outside the
                        // table.
                        UInt16 network = 1;
                        string networkRoute = MakeNetworkRouteForRallevik(blRow);
                        string diffNetworkRoute = AMValue.NotSetString;
                        string importSourceSetting = Properties.Resources.AccessDeviceSummaryControl_m_ImportSourceSetting_NonSelect;

                        // Values follow m_table's column order. VALID becomes 1, and the source
                        // row itself goes into ROW so that later deletes and reorders reach
                        // m_dataSet.
                        DataRow row = m_table.Rows[rowIndex];
                        row.ItemArray = new object[] { blRow["ODR"], blRow, (UInt16)1, blRow["DEV_NM"], blRow["CMMNT"],
                         blRow["DEV_TYP_CD"], blRow["MLT_CPU_CD"],
                         network, blRow["DEV_ID"], networkRoute, diffNetworkRoute, importSourceSetting };
                    }
                    else
                    {
                        // 保守ポート以外の場合
                        int rowIndex = (ushort)blRow["ODR"] - 1;

                        // Same layout as the branch above, but network, both route texts and the
                        // import text are derived from the row's flags and address columns by the
                        // Make helpers below.
                        int network = MakeNetwork(blRow);
                        string networkRoute = MakeNetworkRoute(blRow);
                        string diffNetworkRoute = MakeDiffNetworkRoute(blRow);
                        string importSourceSetting = MakeImportSourceSetting(blRow);

                        DataRow row = m_table.Rows[rowIndex];
                        row.ItemArray = new object[] { blRow["ODR"], blRow, (UInt16)1, blRow["DEV_NM"], blRow["CMMNT"],
                         blRow["DEV_TYP_CD"], blRow["MLT_CPU_CD"],
                         network, blRow["DEV_ID"], networkRoute, diffNetworkRoute, importSourceSetting };
                    }
                }
            }

            // 行ヘッダーに順番を表示
            SetRowHeader();

            // ボタンの活性状態を設定
            m_buttonEdit.Enabled = CanEditRow();
            // Button states are recomputed because the selected slot may have changed from empty
            // to filled or back during the reload.
            m_buttonDelete.Enabled = CanDeleteRow();
            m_buttonUp.Enabled = CanUpRow();
            m_buttonDown.Enabled = CanDownRow();

            // グリッドを再描画
            m_grid.Invalidate();
        }

        // 表示用テーブルを接続機器情報設定データに反映
        private void ViewToData()
        {
            // Hands the same data set object back, so any DLT_FG or ODR values written through the
            // ROW references are what get stored.
            DeviceListFormIF.SetData(m_dataSet);
        }

        /// <summary>
        /// Returns the network code for the UI_NETWORK column: 2 when DF_NET_FG is 1, otherwise 1
        /// when SNGL_NET_FG is 1, otherwise 0. The independent flag wins when both flags are set,
        /// so SNGL_NET_FG 1 with DF_NET_FG 1 gives 2.
        /// </summary>
        private int MakeNetwork(DataRow blRow)
        {
            int network = 0;

            UInt16 singleNetwork =(ushort) blRow["SNGL_NET_FG"];
            UInt16 diffNetwork = (ushort)blRow["DF_NET_FG"];

            if (diffNetwork ==1)
            {
                network = 2;
            }
            else if (singleNetwork == 1)
            {
                network = 1;
            }

            return network;
        }

        // ネットワーク経路を作成
        private string MakeNetworkRoute(DataRow blRow)
        {
            // When SNGL_NET_FG is 1, the route is the concatenation of source, relay and
            // destination parts; any other value shows the None text. For source unit type 1 this
            // gives that system's name, an empty relay part (relays exist only for type 6), then
            // the arrow with the network and station numbers.
            string networkRoute = string.Empty;

            UInt16 singleNetwork = (ushort)blRow["SNGL_NET_FG"];
            if (1 == singleNetwork)
            {
                // 自ネットワークの場合
                networkRoute += MakeSrcSystem(blRow);
                networkRoute += MakeViaSystem(blRow);
                networkRoute += MakeDstSystem(blRow);
            }
            else
            {
                // 自ネットワークでない場合
                networkRoute = Properties.Resources.AccessDeviceSummaryControl_None;
            }

            return networkRoute;
        }

        // 保守ポートのアプリ用ネットワーク経路を作成
        private static string MakeNetworkRouteForRallevik(DataRow row)
        {
            // Asks AMAccessoryIF.GetCommunicationRoute for the route text by DEV_ID. When the call
            // reports failure, AMValue.NotSetString replaces whatever text it returned.
            string networkRoute = string.Empty;

            // 通信経路を取得
            UInt16 deviceID = (UInt16)row["DEV_ID"];
            bool isSuccess = AMAccessoryIF.GetCommunicationRoute(deviceID, out networkRoute);

            if (!isSuccess)
            {
                networkRoute = AMValue.NotSetString;
            }

            return networkRoute;
        }

        // 起動元系統を作成
        private string MakeSrcSystem(DataRow blRow)
        {
            // Builds the source part from SRC_UNT_TYP. Types 1 to 5 give a fixed system name, and
            // type 4 adds the I/O number in brackets. Type 6 adds a bracketed station only when
            // the device type is not 5 and SRC_RT_CD is 1 or 3. Any other unit type gives an empty
            // string.
            string result = string.Empty;

            UInt16 sourceUnitType = (ushort)blRow["SRC_UNT_TYP"];

            switch (sourceUnitType)
            {
                case 1: // CCIE制御ネットワーク
                    result += Properties.Resources.AccessDeviceSummaryControl_System_CCIEControl;
                    break;

                case 2: // CCIEフィールドネットワーク
                    result += Properties.Resources.AccessDeviceSummaryControl_System_CCIEField;
                    break;

                case 3: // NETH
                    result += Properties.Resources.AccessDeviceSummaryControl_System_NETH;
                    break;

                case 4: // CC-Link
                    result += Properties.Resources.AccessDeviceSummaryControl_System_CCLink;
                    result += Properties.Resources.AccessDeviceSummaryControl_BracketLeft;
                    result += MakeContent(blRow, "SRC_IO_ADDR");
                    result += Properties.Resources.AccessDeviceSummaryControl_BracketRight;
                    break;

                case 5: // YP-45
                    result += Properties.Resources.AccessDeviceSummaryControl_System_Ethernet;
                    break;

                case 6: // MES Interface Unit
                    result += Properties.Resources.AccessDeviceSummaryControl_System_MES;

                    // 通信カードによるネットワークの場合
                    UInt16 deviceType = (ushort)blRow["DEV_TYP_CD"];
                    if (5 != deviceType)
                    {
                        UInt16 sourceRouteCode = (ushort)blRow["SRC_RT_CD"];

                        switch (sourceRouteCode)
                        {
                            case 1:
                            case 3:
                                result += Properties.Resources.AccessDeviceSummaryControl_BracketLeft;
                                result += MakeContent(blRow, "SRC_STTN_NM");
                                result += Properties.Resources.AccessDeviceSummaryControl_BracketRight;
                                break;
                        }
                    }
                    break;
            }

            return result;
        }

        // 中継系統を作成
        private string MakeViaSystem(DataRow blRow)
        {
            // A relay part exists only when SRC_UNT_TYP is 6 and SRC_RT_CD is 3 or 4. It begins
            // with the arrow, so it fits between the source and destination parts. Every other
            // combination returns an empty string.
            string result = string.Empty;

            UInt16 sourceUnitType = (ushort)blRow["SRC_UNT_TYP"];
            if (6 != sourceUnitType)
            {
                // 起動元系統がMES Interface Unitでない場合：中継系統なし
                return result;
            }

            UInt16 sourceRouteCode = (ushort)blRow["SRC_RT_CD"];
            switch (sourceRouteCode)
            {
                // Route code 3 shows, in brackets, the IP text, network number and station number
                // separated by the delimiter. Route code 4 below shows only the IP text.
                case 3: // YP-45（CPU直接）
                    result += Properties.Resources.AccessDeviceSummaryControl_Arrow;
                    result += Properties.Resources.AccessDeviceSummaryControl_ViaSystem_Ethernet;
                    result += Properties.Resources.AccessDeviceSummaryControl_BracketLeft;
                    result += MakeContent(blRow, "RT_IP_ADDR");
                    result += Properties.Resources.AccessDeviceSummaryControl_Delimiter;
                    result += MakeContent(blRow, "RT_NET_NO");
                    result += Properties.Resources.AccessDeviceSummaryControl_Delimiter;
                    result += MakeContent(blRow, "RT_STTN_NO");
                    result += Properties.Resources.AccessDeviceSummaryControl_BracketRight;
                    break;

                case 4: // YP-45（CPU間）
                    result += Properties.Resources.AccessDeviceSummaryControl_Arrow;
                    result += Properties.Resources.AccessDeviceSummaryControl_ViaSystem_CPU;
                    result += Properties.Resources.AccessDeviceSummaryControl_BracketLeft;
                    result += MakeContent(blRow, "RT_IP_ADDR");
                    result += Properties.Resources.AccessDeviceSummaryControl_BracketRight;
                    break;

                default: // 上記以外：中継系統なし
                    break;
            }

            return result;
        }

        // 到着系統を作成
        private string MakeDstSystem(DataRow blRow)
        {
            // Always starts with the arrow, so an unknown unit type or route code still yields the
            // arrow alone. Types 1, 2, 3 and 5 add network and station numbers, and type 4 adds
            // only the station number.
            string result = Properties.Resources.AccessDeviceSummaryControl_Arrow;

            UInt16 sourceUnitType = (ushort)blRow["SRC_UNT_TYP"];

            switch (sourceUnitType)
            {
                case 1: // CCIE制御ネットワーク
                    result += MakeContent(blRow, "DST_NET_NO");
                    result += Properties.Resources.AccessDeviceSummaryControl_Delimiter;
                    result += MakeContent(blRow, "DST_STTN_NO");
                    break;

                case 2: // CCIEフィールドネットワーク
                    result += MakeContent(blRow, "DST_NET_NO");
                    result += Properties.Resources.AccessDeviceSummaryControl_Delimiter;
                    result += MakeContent(blRow, "DST_STTN_NO");
                    break;

                case 3: // NETH
                    result += MakeContent(blRow, "DST_NET_NO");
                    result += Properties.Resources.AccessDeviceSummaryControl_Delimiter;
                    result += MakeContent(blRow, "DST_STTN_NO");
                    break;

                case 4: // CC-Link
                    result += MakeContent(blRow, "DST_STTN_NO");
                    break;

                case 5: // YP-45
                    result += MakeContent(blRow, "DST_NET_NO");
                    result += Properties.Resources.AccessDeviceSummaryControl_Delimiter;
                    result += MakeContent(blRow, "DST_STTN_NO");
                    break;

                case 6: // MES Interface Unit
                    // For unit type 6 the content depends on SRC_RT_CD. Code 1 shows the IP text
                    // and, unless the device type is 5, the network and station numbers. Code 2
                    // shows the IP text alone, and codes 3 and 4 show network and station numbers.
                    UInt16 sourceRouteCode = (ushort)blRow["SRC_RT_CD"];
                    switch (sourceRouteCode)
                    {
                        case 1:
                            result += MakeContent(blRow, "DST_IP_ADDR");

                            UInt16 deviceType = (ushort)blRow["DEV_TYP_CD"];
                            if (5 != deviceType) // 通信カードではない場合
                            {
                                result += Properties.Resources.AccessDeviceSummaryControl_Delimiter;
                                result += MakeContent(blRow, "DST_NET_NO");
                                result += Properties.Resources.AccessDeviceSummaryControl_Delimiter;
                                result += MakeContent(blRow, "DST_STTN_NO");
                            }
                            break;

                        case 2:
                            result += MakeContent(blRow, "DST_IP_ADDR");
                            break;

                        case 3:
                            result += MakeContent(blRow, "DST_NET_NO");
                            result += Properties.Resources.AccessDeviceSummaryControl_Delimiter;
                            result += MakeContent(blRow, "DST_STTN_NO");
                            break;

                        case 4:
                            result += MakeContent(blRow, "DST_NET_NO");
                            result += Properties.Resources.AccessDeviceSummaryControl_Delimiter;
                            result += MakeContent(blRow, "DST_STTN_NO");
                            break;

                        default:
                            break;
                    }
                    break;
            }

            return result;
        }

        // 独立ネットワーク経路を作成
        private string MakeDiffNetworkRoute(DataRow blRow)
        {
            // Builds the independent-network route the way MakeNetworkRoute builds the normal one,
            // but keyed on DF_NET_FG and the DF_ columns and with no relay part. A flag other than
            // 1 shows the None text.
            string networkRoute = string.Empty;

            UInt16 diffNetwork = (ushort)blRow["DF_NET_FG"];
            if (1 == diffNetwork)
            {
                networkRoute += MakeDiffRelaySystem(blRow);
                networkRoute += MakeDiffDstSystem(blRow);
            }
            else
            {
                networkRoute = Properties.Resources.AccessDeviceSummaryControl_None;
            }

            return networkRoute;
        }

        //  独立ネットワーク経路の中継系統を作成
        private string MakeDiffRelaySystem(DataRow blRow)
        {
            string result = string.Empty;

            // Unit types 1 to 5 give the same system names as MakeSrcSystem. For type 4,
            // DF_SRC_IP_ADDR is bracketed and formatted by MakeContent as an I/O number. Any other
            // type gives an empty string.
            UInt16 diffUnitType = (ushort)blRow["DF_UNT_TYP"];
            switch (diffUnitType)
            {
                case 1: // CCIE制御ネットワーク
                    result += Properties.Resources.AccessDeviceSummaryControl_System_CCIEControl;
                    break;

                case 2: // CCIEフィールドネットワーク
                    result += Properties.Resources.AccessDeviceSummaryControl_System_CCIEField;
                    break;

                case 3: // NETH
                    result += Properties.Resources.AccessDeviceSummaryControl_System_NETH;
                    break;

                case 4: // CC-Link
                    result += Properties.Resources.AccessDeviceSummaryControl_System_CCLink;
                    result += Properties.Resources.AccessDeviceSummaryControl_BracketLeft;
                    result += MakeContent(blRow, "DF_SRC_IP_ADDR");
                    result += Properties.Resources.AccessDeviceSummaryControl_BracketRight;
                    break;

                case 5: // YP-45
                    result += Properties.Resources.AccessDeviceSummaryControl_System_Ethernet;
                    break;

                default:
                    break;
            }

            return result;
        }

        // 独立ネットワーク経路の到着系統を作成
        private string MakeDiffDstSystem(DataRow blRow)
        {
            // Starts with the arrow like MakeDstSystem and reads the DF_DST_ columns. Unit type 4
            // shows only the station number, and an unknown type leaves just the arrow.
            string result = Properties.Resources.AccessDeviceSummaryControl_Arrow;

            UInt16 diffUnitType = (ushort)blRow["DF_UNT_TYP"];

            switch (diffUnitType)
            {
                case 1: // CCIE制御ネットワーク
                    result += MakeContent(blRow, "DF_DST_NET_NO");
                    result += Properties.Resources.AccessDeviceSummaryControl_Delimiter;
                    result += MakeContent(blRow, "DF_DST_STTN_NO");
                    break;

                case 2: // CCIEフィールドネットワーク
                    result += MakeContent(blRow, "DF_DST_NET_NO");
                    result += Properties.Resources.AccessDeviceSummaryControl_Delimiter;
                    result += MakeContent(blRow, "DF_DST_STTN_NO");
                    break;

                case 3: // NETH
                    result += MakeContent(blRow, "DF_DST_NET_NO");
                    result += Properties.Resources.AccessDeviceSummaryControl_Delimiter;
                    result += MakeContent(blRow, "DF_DST_STTN_NO");
                    break;

                case 4: // CC-Link
                    result += MakeContent(blRow, "DF_DST_STTN_NO");
                    break;

                case 5: // YP-45
                    result += MakeContent(blRow, "DF_DST_NET_NO");
                    result += Properties.Resources.AccessDeviceSummaryControl_Delimiter;
                    result += MakeContent(blRow, "DF_DST_STTN_NO");
                    break;

                default:
                    break;
            }

            return result;
        }

        // 各値から表示用文字列を作成
        private string MakeContent(DataRow blRow, string columnName)
        {
            // The column name picks both the cast and the format resource. IP columns are read as
            // strings and the others as UInt16, then passed to string.Format with the matching
            // resource. A name not listed returns an empty string. A DBNull or differently typed
            // value makes the cast throw InvalidCastException.
            string result = string.Empty;

            // カラム名で判定
            switch (columnName)
            {
                case "RT_IP_ADDR": // 中継系統のIPアドレス
                case "DST_IP_ADDR":
                    string ipValue = (string)blRow[columnName];
                    result = string.Format(Properties.Resources.AccessDeviceSummaryControl_IPAddress, ipValue);
                    break;

                case "DST_NET_NO":
                case "RT_NET_NO":
                case "DF_DST_NET_NO":
                    UInt16 networkNo = (ushort)blRow[columnName];
                    result = string.Format(Properties.Resources.AccessDeviceSummaryControl_NetworkNo, networkNo);
                    break;

                case "SRC_STTN_NM":
                case "RT_STTN_NO":
                case "DST_STTN_NO":
                case "DF_DST_STTN_NO":
                    UInt16 stationNo = (ushort)blRow[columnName];
                    result = string.Format(Properties.Resources.AccessDeviceSummaryControl_StationNo, stationNo);
                    break;

                case "SRC_IO_ADDR":
                case "ROUTE_IO_ADDRESS":
                case "DF_SRC_IP_ADDR":
                    UInt16 ioAddress = (ushort)blRow[columnName];
                    result = string.Format(Properties.Resources.AccessDeviceSummaryControl_IONo, ioAddress);
                    break;
            }

            return result;
        }

        private string MakeImportSourceSetting(DataRow blRow)
        {
            //インポート参照フラグ
            UInt16 globalLabelImportFlag = (UInt16)blRow["GLB_LB_FG"];
            // Only device type 1 with GLB_LB_FG set to 1 shows the path stored in GLB_LB_PH.
            // Device type 1 with flag 0, or any other device type, shows the not-selected text.
            UInt16 deviceTypeCode = (UInt16)blRow["DEV_TYP_CD"];

            string importSourceSetting = Properties.Resources.AccessDeviceSummaryControl_m_ImportSourceSetting_NonSelect;

            if (1 == deviceTypeCode)
            {
                if (1 == globalLabelImportFlag)
                {
                    importSourceSetting = (string)blRow["GLB_LB_PH"];
                }
            }

            return importSourceSetting;
        }

        // 装置情報一覧から出る際の確認
        public override bool CanLeavePage(PageData pageData)
        {
            // Always allows leaving. The delete and reorder paths call ViewToData as part of the
            // action, so this page holds no pending change of its own to confirm.
            return true;
        }

        // 装置情報一覧から出る際の処理
        public override void LeavePage(PageData pageData)
        {
        }

        // ホーム画面へ行く
        private void ChangePageHome()
        {
            // ページをホーム画面に戻す
            PageData nextPageData = new PageData(PageCategory.Home, 1);

            // 画面遷移を行う（画面遷移はメインフォーム側で行う）
            ChangePage(nextPageData);
        }

        // ホーム画面ボタンクリック処理
        private void ClickButtonHome(object sender, System.EventArgs e)
        {
            // The Home button and the Esc key both go through ChangePageHome, which asks the host
            // for the Home page with order 1.
            ChangePageHome();
        }

        // Esc押下時処理
        public override void ParentKeyDownEsc()
        {
            ChangePageHome();
        }

        // 編集ボタンクリック
        private void ClickButtonEdit(object sender, EventArgs e)
        {
            // The Edit button, the Return key, a left double-click and the Edit menu all reach
            // EditRow, so every path passes the same CanEditRow check.
            EditRow();
        }

        // 選択行を編集
        private void EditRow()
        {
            bool canEditRow = CanEditRow();
            if (canEditRow)
            {
                DoEditRow();
            }
        }

        // 選択行を編集できるか
        private bool CanEditRow()
        {
            bool canEditRow = true;

            // Editing needs exactly one selected row. Unlike copy and test, an empty slot (DEV_ID
            // 0) passes, so DoEditRow opens the dialog with ID 0 and that slot's order.
            if (1 != m_grid.SelectedRows.Count)
            {
                // 行が１つ選択されていない場合
                canEditRow = false;
            }

            return canEditRow;
        }

        // 選択行を編集
        private void DoEditRow()
        {
            // 行を取得
            DataGridViewRow selectedRow = m_grid.SelectedRows[0];
            // The grid row index is resolved through m_view, because after a column sort it no
            // longer matches the m_table index.
            DataRowView rowView = m_view[selectedRow.Index];
            DataRow row = rowView.Row;
            UInt16 id = (UInt16)row["DEV_ID"];
            UInt16 order = (UInt16)row["ODR"];

            using (AccessDeviceSettingForm form = new AccessDeviceSettingForm())
            {
                // 接続機器情報設定を表示
                form.ID = id;
                form.Order = order;
                DialogResult result = form.ShowDialogEx(this);
                // Only OK refreshes. DataToView refetches everything, ChangeCurrentCell returns
                // focus to the same order, and DoChangePage reports it with reason Update; any
                // other result leaves the grid untouched.
                if (DialogResult.OK == result)
                {
                    // 表示を更新
                    DataToView();

                    // 選択行を戻す
                    ChangeCurrentCell(order);

                    // ページを更新させるために切り替えを起こす
                    DoChangePage(order, PageReason.Update);
                }
            }
        }

        // 削除ボタンクリック
        private void ClickButtonDelete(object sender, EventArgs e)
        {
            // The Delete button, the Delete key and the Delete menu share this path.
            DeleteRow();
        }

        // 選択行を削除
        private void DeleteRow()
        {
            bool canDeleteRow = CanDeleteRow();
            if (canDeleteRow)
            {
                List<DataRow> deletingRows;
                // Deletion runs in two steps. PrepareDeleteRow collects filled rows and asks the
                // business layer whether they may go; only when that leaves rows does DoDeleteRow
                // ask the user and apply.
                bool prepareSuccess = PrepareDeleteRow(out deletingRows);
                if (prepareSuccess)
                {
                    DoDeleteRow(deletingRows);
                }
            }
        }

        // 選択行を削除できるか
        private bool CanDeleteRow()
        {
            bool canDeleteRow = true;

            // At least one row must be selected, and the row with order 1 must not be among them.
            // Selecting orders 1 and 3 together therefore disables delete entirely.
            if (m_grid.SelectedRows.Count < 1)
            {
                // 少なくとも１行は選択されていなければ
                canDeleteRow = false;
            }
            else if (IsRowSelectedByOrder(1))
            {
                canDeleteRow = false;
            }

            return canDeleteRow;
        }

        // 選択行を削除可能かチェック
        private bool PrepareDeleteRow(out List<DataRow> deletingRows)
        {
            deletingRows = new List<DataRow>();

            // 選択されている行の最小行インデックスと最大行インデックスを取得
            SortedSet<int> indexSet = new SortedSet<int>();
            // SortedSet drops duplicate indices and yields them in ascending order, so the IDs
            // reach CheckDeviceDelete in grid order.
            foreach (DataGridViewRow selectedRow in m_grid.SelectedRows)
            {
                indexSet.Add(selectedRow.Index);
            }

            // 削除対象IDリスト作成
            List<UInt16> deleteIDs = new List<UInt16>();
            foreach (int index in indexSet)
            {
                // 行を取得
                DataRowView rowView = m_view[index];
                DataRow userRow = rowView.Row;

                // IDを取得
                UInt16 id = (UInt16)userRow["DEV_ID"];
                // Empty slots have DEV_ID 0 and are skipped without a message. If only empty slots
                // are selected, the list stays empty, CheckDeviceDelete is not called and the
                // method returns false.
                if (0 < id)
                {
                    // 削除対象を追加
                    deleteIDs.Add(id);
                    deletingRows.Add(userRow);
                }
            }

            if (0 < deletingRows.Count)
            {
                // 削除可能かチェック
                DataSet errorTableSet;
                // When the check fails, the returned error tables are shown and the list is
                // cleared, so the method returns false and nothing is deleted.
                bool result = DeviceListFormIF.CheckDeviceDelete(deleteIDs.ToArray(), out errorTableSet);
                if (!result)
                {
                    string message = Properties.Messages.AccessDeviceSummaryControl_CannotDelete;
                    MessageHelper.ShowError(this, errorTableSet, message);
                    deletingRows.Clear();
                }
            }

            return 0 < deletingRows.Count;
        }
        
        // 選択行を削除
        private void DoDeleteRow(List<DataRow> deletingRows)
        {
            // 確認メッセージを表示
            string message = Properties.Messages.AccessDeviceSummaryControl_ConfirmDelete;
            // The confirmation defaults to the second button, Cancel, so pressing Enter does not
            // delete. Any result other than OK leaves the data untouched.
            DialogResult doResult = MessageHelper.ShowConfirm(this, message, MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
            if (DialogResult.OK == doResult)
            {
                foreach (DataRow userRow in deletingRows)
                {
                    // 編集用行を取得
                    DataRow row = (DataRow)userRow["ROW"];

                    // 削除を行う
                    row["DLT_FG"] = 1;

                    // 保守ポートの場合はアドインのデータも削除
                    UInt16 deviceTypeCode = (UInt16)row["DEV_TYP_CD"];

                    // For device types in the AMValue range, the add-in's data is removed as well.
                    // If that fails, this row's flag goes back to 0 and the loop stops: rows
                    // handled earlier stay deleted and later rows are untouched. For example, if
                    // the second of three rows fails, only the first is deleted.
                    if (AMValue.RallevikDeviceKindBase <= deviceTypeCode && 
                        AMValue.RallevikDeviceKindMax >= deviceTypeCode )
                    {
                        UInt16 id = (UInt16)row["DEV_ID"];

                        DataSet rallevikData = null;

                        bool isSuccess = AMAccessoryIF.RemoveData(id, ref rallevikData);
                        if (!isSuccess)
                        {
                            // 削除を戻す
                            row["DLT_FG"] = 0;

                            break;
                        }
                    }
                }

                // 画面上の表示を更新
                ViewToData();
                // ViewToData stores the flags first, then DataToView refetches, and rows with
                // DLT_FG 1 now show as empty slots. The order read next is the single row still
                // selected, or 0.
                DataToView();

                // 表示更新後に起きた選択行（装置IDの表示順）を取得
                UInt16 selectedOrder = GetSelectedOrder();

                // ページを更新させるために切り替えを起こす
                DoChangePage(selectedOrder, PageReason.Update);
            }
        }

        // 選択行を複写
        private void CopyRow()
        {
            // Reached only from the context menu's add (copy) item.
            bool canCopyRow = CanCopyRow();
            if (canCopyRow)
            {
                DoCopyRow();
            }
        }

        // 選択行を複写できるか
        private bool CanCopyRow()
        {
            bool canCopyRow = true;

            // Copying needs exactly one selected row that holds a device, that is DEV_ID above 0;
            // an empty slot has nothing to copy.
            if (1 != m_grid.SelectedRows.Count)
            {
                // 行が１つ選択されていない場合
                canCopyRow = false;
            }
            else
            {
                // 行を取得
                DataGridViewRow selectedRow = m_grid.SelectedRows[0];
                DataRowView rowView = m_view[selectedRow.Index];
                DataRow userRow = rowView.Row;

                // 複写元のIDを取得
                UInt16 id = userRow.Field<UInt16>("DEV_ID");
                if (0 >= id)
                {
                    // 複写元が未設定の場合
                    canCopyRow = false;
                }
            }

            return canCopyRow;
        }

        // 選択行を複写
        private void DoCopyRow()
        {
            // 複写編集器作成
            AccessDeviceEditor editor = new AccessDeviceEditor(this);

            // AddCopy returns the new copy's order through order. CanCopyRow allows only one
            // selected row, so the loop runs once and that order is reselected and reported. If
            // AddCopy fails, nothing is reloaded or reported.
            UInt16 order = 0;
            bool copyResult = true;
            foreach (DataGridViewRow selectedRow in m_grid.SelectedRows)
            {
                // 行を取得
                DataRowView rowView = m_view[selectedRow.Index];
                DataRow userRow = rowView.Row;
                if (!editor.AddCopy((UInt16)userRow["ODR"], out order))
                {
                    copyResult = false;
                    break;
                }
            }

            if (copyResult)
            {
                // 表示を更新
                DataToView();

                // 選択行を戻す
                ChangeCurrentCell(order);

                // ページを更新させるために切り替えを起こす
                DoChangePage(order, PageReason.Update);
            }
        }

        // 行を入れ替え
        private void SwapRow(DataRow row1, DataRow row2)
        {
            // 入れ替え前の値を保持
            object[] temp1Items = (object[])row2.ItemArray.Clone();
            // Swaps every value except ODR at index 0, so each slot keeps its position number and
            // only the content moves. Order 3 holding A and order 4 holding B become order 3 with
            // B and order 4 with A. The source rows in ROW keep their old ODR until SetUpDownData
            // copies the new ones across.
            object[] temp2Items = (object[])row1.ItemArray.Clone();

            // 表示順は入れ替えずに元の値を保持する
            temp1Items[0] = row1.ItemArray[0];
            temp2Items[0] = row2.ItemArray[0];

            // 値を入れ替え
            row1.ItemArray = temp1Items;
            row2.ItemArray = temp2Items;
        }

        // 選択行を上げるボタンクリック
        private void ClickButtonUp(object sender, EventArgs e)
        {
            UpRow();
        }

        // 選択行を上げる
        private void UpRow()
        {
            bool canUpRow = CanUpRow();
            if (canUpRow)
            {
                DoUpRow();
            }
        }

        // 選択行を上げられるか
        private bool CanUpRow()
        {
            bool canUpRow = true;

            // Moving up is refused when the assist says so, or when the row at order 2 is
            // selected. Together with CanDownRow refusing order 1, this means no move ever
            // displaces the device at order 1.
            if (!m_gridAssist.CanUpRow())
            {
                canUpRow = false;
            }
            else if (IsRowSelectedByOrder(2))
            {
                canUpRow = false;
            }

            return canUpRow;
        }

        // 選択行を上げる
        private void DoUpRow()
        {
            // 選択（フォーカス）変更時処理を一時無視
            m_ignoreSelectionChanged = true;

            // 選択行を上げる
            m_gridAssist.UpRow();

            // 選択（フォーカス）変更時処理の無視フラグを下げる
            m_ignoreSelectionChanged = false;

            // 表示順反映
            SetUpDownData();

            // ボタンの活性状態を設定
            m_buttonEdit.Enabled = CanEditRow();
            // Recomputed here because SelectionChangedGrid was suppressed while the assist moved
            // the selection. The new order is then reported to the host with reason Update.
            m_buttonDelete.Enabled = CanDeleteRow();
            m_buttonUp.Enabled = CanUpRow();
            m_buttonDown.Enabled = CanDownRow();

            // 表示更新後に起きた選択行（装置IDの表示順）を取得
            UInt16 selectedOrder = GetSelectedOrder();

            // ページを更新させるために切り替えを起こす
            DoChangePage(selectedOrder, PageReason.Update);
        }

        // 選択行を下げるボタンクリック
        private void ClickButtonDown(object sender, EventArgs e)
        {
            DownRow();
        }

        // 選択行を下げる
        private void DownRow()
        {
            bool canDownRow = CanDownRow();
            if (canDownRow)
            {
                DoDownRow();
            }
        }

        // 選択行を下げられるか
        private bool CanDownRow()
        {
            bool canDownRow = true;

            // Refused when the row at order 1 is selected, which keeps the device at order 1 in
            // place.
            if (!m_gridAssist.CanDownRow())
            {
                canDownRow = false;
            }
            else if (IsRowSelectedByOrder(1))
            {
                canDownRow = false;
            }

            return canDownRow;
        }

        // 選択行を下げる
        private void DoDownRow()
        {
            // 選択（フォーカス）変更時処理を一時無視
            m_ignoreSelectionChanged = true;

            // 選択行を下げる
            m_gridAssist.DownRow();

            // 選択（フォーカス）変更時処理の無視フラグを下げる
            m_ignoreSelectionChanged = false;

            // 表示順反映
            SetUpDownData();

            // ボタンの活性状態を設定
            m_buttonEdit.Enabled = CanEditRow();
            m_buttonDelete.Enabled = CanDeleteRow();
            m_buttonUp.Enabled = CanUpRow();
            m_buttonDown.Enabled = CanDownRow();

            // 表示更新後に起きた選択行（装置IDの表示順）を取得
            UInt16 selectedOrder = GetSelectedOrder();

            // ページを更新させるために切り替えを起こす
            DoChangePage(selectedOrder, PageReason.Update);
        }

        // 表示順行を反映（上げる下げるの結果を編集器のデータに反映するだけ）
        private void SetUpDownData()
        {
            // 表示行でBLの行が紐づいてるものは順番反映
            foreach (DataRow userRow in m_table.Rows)
            {
                // Empty slots have DBNull in ROW and are skipped. For the others the slot's order
                // is copied into the source row, so after a swap the device now in slot 4 gets ODR
                // 4, and ViewToData then stores the whole data set.
                if (System.DBNull.Value != userRow["ROW"])
                {
                    DataRow blRow = (DataRow)userRow["ROW"];
                    blRow["ODR"] = userRow["ODR"];
                }
            }

            ViewToData();
        }

        /// <summary>
        /// Scans the selected rows through m_view and returns true as soon as one has the given
        /// order. With nothing selected it returns false.
        /// </summary>
        private bool IsRowSelectedByOrder(UInt16 order)
        {
            bool isSelected = false;

            foreach (DataGridViewRow selectedRow in m_grid.SelectedRows)
            {
                // 行を取得
                DataRowView rowView = m_view[selectedRow.Index];
                DataRow userRow = rowView.Row;

                // 表示順を比較
                UInt16 rowOrder = (UInt16)userRow["ODR"];
                if (rowOrder == order)
                {
                    isSelected = true;
                    break;
                }
            }

            return isSelected;
        }

        // グリッドの値が必要
        private void CellValueNeededGrid(object sender, DataGridViewCellValueEventArgs e)
        {
            // 行を取得
            DataRowView rowView = m_view[e.RowIndex];
            // In virtual mode every cell value comes from here. The grid row index picks the view
            // row and the column's DataPropertyName picks the field, so combo columns receive
            // numeric codes, and ROW and DEV_ID are never displayed because no grid column names
            // them.
            DataRow row = rowView.Row;

            // 表示行と列から値を指定
            e.Value = row[m_grid.Columns[e.ColumnIndex].DataPropertyName];
        }

        // グリッド列ヘッダーマウスクリック
        private void ColumnHeaderMouseClickGrid(object sender, DataGridViewCellMouseEventArgs e)
        {
            // ユーザー列取得
            DataGridViewColumn column = m_grid.Columns[e.ColumnIndex];

            // クリックされた列のデータを指定して並び替えを行う
            m_gridAssist.Sort(column, m_columnValid, ListSortDirection.Descending, m_columnOrder);

            // 行ヘッダーに順番を表示
            SetRowHeader();

            // ボタンの活性状態を設定
            m_buttonEdit.Enabled = CanEditRow();
            // The delete, up and down checks depend on the orders of the selected rows, which the
            // sort may have changed. Row headers are rewritten just before this because they show
            // each row's order, not its position.
            m_buttonDelete.Enabled = CanDeleteRow();
            m_buttonUp.Enabled = CanUpRow();
            m_buttonDown.Enabled = CanDownRow();
        }

        // 行ヘッダーに順番を表示
        private void SetRowHeader()
        {
            // Cells[0] is m_columnOrder, the first grid column. "{0,4}" right-aligns the order in
            // four characters, so order 7 shows as three spaces then 7, and order 64 as two spaces
            // then 64. The cast assumes the order cell is never DBNull, which holds once
            // CreateData has run.
            for (int rowIndex = 0; rowIndex < m_grid.Rows.Count; rowIndex++)
            {
                // 順番を表示（選択時の見やすさのためスペースを入れて無理やり右揃えにする）
                m_grid.Rows[rowIndex].HeaderCell.Value = string.Format("{0,4}", (UInt16)m_grid.Rows[rowIndex].Cells[0].Value);
            }
        }

        // グリッド上の選択（フォーカス）変更
        private void SelectionChangedGrid(object sender, EventArgs e)
        {
            // For a user-driven selection move, the buttons are refreshed. Unless a page change is
            // in progress, a new page with reason None is raised only when the single selected
            // order differs from m_selectedOrder; widening to several rows reports order 0.
            if (!m_ignoreSelectionChanged)
            {
                // ボタンの活性状態を設定
                m_buttonEdit.Enabled = CanEditRow();
                m_buttonDelete.Enabled = CanDeleteRow();
                m_buttonUp.Enabled = CanUpRow();
                m_buttonDown.Enabled = CanDownRow();

                // ページ切り替え中でなければ
                if (!m_pageChanging)
                {
                    // 選択（フォーカス）行の装置IDの表示順を取得
                    UInt16 selectedOrder = GetSelectedOrder();

                    // 表示順が変わっていたら
                    if (m_selectedOrder != selectedOrder)
                    {
                        // ページ切り替え
                        DoChangePage(selectedOrder, PageReason.None);
                    }
                }
            }
        }

        // 選択（フォーカス）行の装置IDの表示順を取得
        private UInt16 GetSelectedOrder()
        {
            // Returns the selected row's ODR when exactly one row is selected, otherwise 0. Slots
            // run from 1 to 64, so 0 never names a real slot.
            UInt16 selectedOrder = 0;

            if (1 == m_grid.SelectedRows.Count)
            {
                // 行を取得
                DataGridViewRow selectedRow = m_grid.SelectedRows[0];
                DataRowView rowView = m_view[selectedRow.Index];
                DataRow userRow = rowView.Row;

                // 表示順を取得
                selectedOrder = userRow.Field<UInt16>("ODR");
            }

            return selectedOrder;
        }

        // ページ切り替えを起こす
        private void DoChangePage(UInt16 order, PageReason pageReason)
        {
            // ページ切り替え中
            m_pageChanging = true;

            // 装置情報一覧のページデータを作成
            PageData nextPageData = new PageData(PageCategory.AccessDeviceSummary, order);
            // Update is passed after edit, delete, copy and moves, and None when only the
            // selection moved. Afterwards m_selectedOrder becomes the baseline for
            // SelectionChangedGrid.
            nextPageData.Reason = pageReason;

            // 画面遷移を行う
            ChangePage(nextPageData);

            // 新しい画面の位置を取得（直接位置を指定されずデフォルトなどになっている場合があるため、取得し直す）
            m_selectedOrder = nextPageData.Order;

            // ページ切り替え中フラグを下げる
            m_pageChanging = false;
        }

        // グリッドに入る
        private void EnterGrid(object sender, EventArgs e)
        {
            // 選択行または要求された接続機器IDの表示順が異なれば
            if (m_selectedOrder != m_requestedOrder)
            {
                // ページ切り替え
                DoChangePage(m_selectedOrder, PageReason.None);
            }
        }

        // グリッドでキー押下
        private void KeyDownGrid(object sender, KeyEventArgs e)
        {
            // DELキーが押されたら
            if (Keys.Delete == e.KeyCode)
            {
                // The Delete key and the Return key run the same checks as the Delete and Edit
                // buttons, so a refused action does nothing.
                DeleteRow();
            }

            // Returnキーが押されたら
            else if (Keys.Return == e.KeyCode)
            {
                EditRow();
            }
        }

        // 右クリック前に左クリックしてセルを選択
        private void CellMouseDownGrid(object sender, DataGridViewCellMouseEventArgs e)
        {
            // 右クリック
            bool preSelect =
                MouseButtons.Right == e.Button &&
                0 <= e.ColumnIndex && 0 <= e.RowIndex &&
                !m_grid.Rows[e.RowIndex].Selected;

            if (preSelect)
            {
                // A right-click on an unselected cell first moves the current cell there, so the
                // context menu and its enable checks act on the clicked row. Clicks on headers
                // have index -1 and are ignored.
                m_grid.CurrentCell = m_grid[e.ColumnIndex, e.RowIndex];
            }
        }

        // グリッドでダブルクリック
        private void CellMouseDoubleClickGrid(object sender, DataGridViewCellMouseEventArgs e)
        {
            // ダブルクリック
            bool doubleClicked =
                MouseButtons.Left == e.Button &&
                0 <= e.ColumnIndex && 0 <= e.RowIndex &&
                m_grid.Rows[e.RowIndex].Selected;

            // Editing starts only on a left double-click over a row that is already selected.
            // Header cells have index -1 and are excluded.
            if (doubleClicked)
            {
                // 編集を行う
                EditRow();
            }
        }

        // グリッドでコンテキストメニュー表示
        private void CellContextMenuStripNeededGrid(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            // 行ヘッダーでなければ
            if (0 <= e.RowIndex)
            {
                // コンテキストメニューを指定する
                e.ContextMenuStrip = m_menu;
            }
        }

        // メニュー表示前処理
        private void OpeningMenu(object sender, CancelEventArgs e)
        {
            // The enable states are computed each time the menu opens, from the current selection.
            // Copy and communication test also require the selected slot to hold a device.
            m_menuEdit.Enabled = CanEditRow();
            m_menuDelete.Enabled = CanDeleteRow();
            m_menuAddCopy.Enabled = CanCopyRow();
            m_menuCommuTest.Enabled = CanCommuTestRow();
        }

        // メニューの編集が選択された
        private void ClickMenuEdit(object sender, EventArgs e)
        {
            EditRow();
        }

        // メニューの削除が選択された
        private void ClickMenuDelete(object sender, EventArgs e)
        {
            DeleteRow();
        }

        // メニューの追加（複写）が選択された
        private void ClickMenuAddCopy(object sender, EventArgs e)
        {
            CopyRow();
        }

        // メニューの交信テストが選択された
        private void ClickMenuCommuTest(object sender, EventArgs e)
        {
            CommuTestRow();
        }

        // 選択行を交信テスト
        private void CommuTestRow()
        {
            bool canCommuTestRow = CanCommuTestRow();
            if (canCommuTestRow)
            {
                DoCommuTestRow();
            }
        }

        // 選択行を交信テストできるか
        private bool CanCommuTestRow()
        {
            bool canCommuTestRow = true;

            if (1 != m_grid.SelectedRows.Count)
            {
                // 行が１つ選択されていない場合
                canCommuTestRow = false;
            }
            else
            {
                // 行を取得
                DataGridViewRow selectedRow = m_grid.SelectedRows[0];
                DataRowView rowView = m_view[selectedRow.Index];
                DataRow userRow = rowView.Row;

                // IDを取得
                UInt16 id = userRow.Field<UInt16>("DEV_ID");
                if (0 >= id)
                {
                    // IDが未設定の場合
                    canCommuTestRow = false;
                }
            }

            return canCommuTestRow;
        }

        // 選択行を交信テストを行う
        private void DoCommuTestRow()
        {
            // 行を取得
            DataGridViewRow selectedRow = m_grid.SelectedRows[0];
            DataRowView rowView = m_view[selectedRow.Index];
            DataRow userRow = rowView.Row;

            // IDと名前を取得
            UInt16 id = userRow.Field<UInt16>("DEV_ID");

            // DoCommuTestRow reads SelectedRows[0] directly, so the id is checked again. With
            // DEV_ID 0 nothing happens, and otherwise the device's name goes to the test along
            // with its id.
            if (0 < id)
            {
                string name = userRow.Field<string>("DEV_NM");

                // 接続機器情報の名称を交信テスト時のメッセージに表示する
                using (OnlineActionCall onlineActionCall = new OnlineActionCall(this))
                {
                    onlineActionCall.deviceCommuTest(id, name);
                }
            }
        }
    }
}
