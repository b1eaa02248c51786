/*
 * Supplies each row of the target device CSV table as text properties for import, making sure a
 * control CPU row exists. InitInfo fetches the TARGET_DEVICE table. It then either appends a row
 * numbered 1 with fixed settings or forces those same settings onto the existing row numbered 1,
 * and only after that sets the row count. SetProperty copies row m_nowRowIndex and passes both IP
 * address cells through CIPAddress. It reads the global label and target module type columns only
 * when the matching format version check passes.
 */
using System;
using System.Data;
using System.Linq;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using DataAccessLayer.Properties;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// 対象デバイス登録用情報
    /// </summary>
    internal class InfoPjdDevices : InfoBase
    {
        #region プロパティ生成用

        internal string TargetDeviceNo { get; private set; }
        internal string TargetDeviceName { get; private set; }
        internal string Comment { get; private set; }
        internal string DeviceType { get; private set; }
        internal string MultipleCpu { get; private set; }
        internal string SingleNetwork { get; private set; }
        internal string SourceModuleType { get; private set; }
        internal string SourceRoute { get; private set; }
        internal string SourceStartIoNum { get; private set; }
        internal string SourceStationNum { get; private set; }
        internal string RoutedIpAddress { get; private set; }
        internal string RoutedModuleType { get; private set; }
        internal string RoutedNetworkNum { get; private set; }
        internal string RoutedStationNum { get; private set; }
        internal string TargetModuleType { get; private set; }
        internal string TargetIpAddress { get; private set; }
        internal string TargetNetworkNum { get; private set; }
        internal string TargetStationNum { get; private set; }
        internal string DifferentNetwork { get; private set; }
        internal string RelayModuleType { get; private set; }
        internal string RelayStartIoNum { get; private set; }
        internal string CoExNetworkNum { get; private set; }
        internal string CoExStationNum { get; private set; }
        internal string GlobalLabelFlg { get; private set; }
        internal string GlobalLabelPath { get; private set; }
        #endregion

        /// <summary>
        /// Table obtained from CSVDataTableManager; InitInfo adds or edits rows through this
        /// reference.
        /// </summary>
        DataTable m_dtTargetDevice;

        /// <summary>
        /// 情報の初期化を行います。
        /// </summary>
        internal override void InitInfo()
        {
            base.InitInfo();

            CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.TARGET_DEVICE, out this.m_dtTargetDevice);

            // コントロールCPUレコードを抽出する
            var rowsControlCpu = from r in this.m_dtTargetDevice.AsEnumerable()
                                 where r.Field<string>(CSVResources.ColName_TargetDevice_TargetDeviceNo) == "1"
                                 select r;

            // コントロールCPUレコードが無い場合は追加する
            if( rowsControlCpu.Count() == 0 )
            {
                // Only the number, name, comment and the four settings below are set; every other
                // column of the new row stays DBNull, which the ToString reads in SetProperty turn
                // into empty strings.
                DataRow drControlCpu = this.m_dtTargetDevice.NewRow();
                // The match above reads the column named by
                // CSVResources.ColName_TargetDevice_TargetDeviceNo, while this write uses the
                // literal column name.
                drControlCpu["TARGET DEVICE NO"] = "1";
                drControlCpu["TARGET DEVICE NAME"] = "ControlCPU";
                drControlCpu["COMMENT"] = "";
                drControlCpu["DEVICE TYPE"] = "RCPU";
                drControlCpu["MULTIPLE CPU"] = "NO";
                // These four values are the same in both branches, so the control CPU row ends up
                // with them whether it was added or found.
                drControlCpu["SINGLE NETWORK"] = "DISABLE";
                drControlCpu["DIFFERENT NETWORK"] = "DISABLE";

                // Rows.Add appends, so a control CPU row that had to be added is visited last.
                this.m_dtTargetDevice.Rows.Add(drControlCpu);
            }
            else
            {
                // The query is lazy and re-runs on each First(); only the first row numbered 1 in
                // table order is changed, and any other row with that number keeps its values.
                rowsControlCpu.First()["DEVICE TYPE"] = "RCPU";
                rowsControlCpu.First()["MULTIPLE CPU"] = "NO";
                rowsControlCpu.First()["SINGLE NETWORK"] = "DISABLE";
                rowsControlCpu.First()["DIFFERENT NETWORK"] = "DISABLE";
            }

            // Counted after the insert, so an added control CPU row is included.
            this.m_numOfRow = this.m_dtTargetDevice.Rows.Count;
        }

        /// <summary>
        /// 扱うデータの情報をプロパティへ格納します。
        /// </summary>
        internal override void SetProperty()
        {
            // Columns are read as raw text; ToString turns DBNull into an empty string.
            this.TargetDeviceNo = this.m_dtTargetDevice.Rows[m_nowRowIndex]["TARGET DEVICE NO"].ToString();
            this.TargetDeviceName = this.m_dtTargetDevice.Rows[m_nowRowIndex]["TARGET DEVICE NAME"].ToString();
            this.Comment = this.m_dtTargetDevice.Rows[m_nowRowIndex]["COMMENT"].ToString();
            this.DeviceType = this.m_dtTargetDevice.Rows[m_nowRowIndex]["DEVICE TYPE"].ToString();
            this.MultipleCpu = this.m_dtTargetDevice.Rows[m_nowRowIndex]["MULTIPLE CPU"].ToString();
            this.SingleNetwork = this.m_dtTargetDevice.Rows[m_nowRowIndex]["SINGLE NETWORK"].ToString();
            this.SourceModuleType = this.m_dtTargetDevice.Rows[m_nowRowIndex]["SOURCE MODULE TYPE"].ToString();
            this.SourceRoute = this.m_dtTargetDevice.Rows[m_nowRowIndex]["SOURCE ROUTE"].ToString();
            this.SourceStartIoNum = this.m_dtTargetDevice.Rows[m_nowRowIndex]["SOURCE START IO NUM"].ToString();
            this.SourceStationNum = this.m_dtTargetDevice.Rows[m_nowRowIndex]["SOURCE STATION NUM"].ToString();

            // IPアドレス文字列の正しさをチェックする。
            // チェックに失敗した場合は、このクラスのインスタンス作成で例外が出力される。
            var objCIPAddress = new CIPAddress(this.m_dtTargetDevice.Rows[m_nowRowIndex]["ROUTED IP ADDRESS"].ToString());

            // The stored address is the one the CIPAddress object reports, not the cell text.
            this.RoutedIpAddress = objCIPAddress.IpAddress;
            this.RoutedModuleType = this.m_dtTargetDevice.Rows[m_nowRowIndex]["ROUTED MODULE TYPE"].ToString();
            this.RoutedNetworkNum = this.m_dtTargetDevice.Rows[m_nowRowIndex]["ROUTED NETWORK NUM"].ToString();
            this.RoutedStationNum = this.m_dtTargetDevice.Rows[m_nowRowIndex]["ROUTED STATION NUM"].ToString();

            // IPアドレス文字列の正しさをチェックする。
            // チェックに失敗した場合は、このクラスのインスタンス作成で例外が出力される。
            var objCIPAddress2 = new CIPAddress(this.m_dtTargetDevice.Rows[m_nowRowIndex]["TARGET IP ADDRESS"].ToString());
            this.TargetIpAddress = objCIPAddress2.IpAddress;
            this.TargetNetworkNum = this.m_dtTargetDevice.Rows[m_nowRowIndex]["TARGET NETWORK NUM"].ToString();
            this.TargetStationNum = this.m_dtTargetDevice.Rows[m_nowRowIndex]["TARGET STATION NUM"].ToString();
            this.DifferentNetwork = this.m_dtTargetDevice.Rows[m_nowRowIndex]["DIFFERENT NETWORK"].ToString();
            this.RelayModuleType = this.m_dtTargetDevice.Rows[m_nowRowIndex]["RELAY MODULE TYPE"].ToString();
            this.RelayStartIoNum = this.m_dtTargetDevice.Rows[m_nowRowIndex]["RELAY START IO NUM"].ToString();
            this.CoExNetworkNum = this.m_dtTargetDevice.Rows[m_nowRowIndex]["CO-EX NETWORK NUM"].ToString();
            this.CoExStationNum = this.m_dtTargetDevice.Rows[m_nowRowIndex]["CO-EX STATION NUM"].ToString();

            // Reset to empty for every row, so a format without these columns leaves them empty
            // rather than holding the previous row's values.
            this.GlobalLabelFlg = string.Empty;
            this.GlobalLabelPath = string.Empty;

            // v1.80
            if (CSVFormatVersionManager.Instance.IsFormatVersion1_8())
            {
                // Read only when the 1.8 check passes, since DataRow's indexer throws
                // ArgumentException for a column name the table lacks.
                this.GlobalLabelFlg = this.m_dtTargetDevice.Rows[m_nowRowIndex]["GLOBAL LABEL SETTING"].ToString();
                this.GlobalLabelPath = this.m_dtTargetDevice.Rows[m_nowRowIndex]["GLOBAL LABEL PATH SETTING"].ToString();
            }

            // Reset for every row, like the label fields above.
            this.TargetModuleType = string.Empty;

            // ver2.0 対象デバイスモジュールタイプ のカラムを取得
            if (CSVFormatVersionManager.Instance.IsFormatVersion2_0())
            {
                // The 2.0 check runs on its own, independent of the 1.8 check above.
                this.TargetModuleType = this.m_dtTargetDevice.Rows[m_nowRowIndex]["TARGET MODULE TYPE"].ToString();
            }
        }
    }
}
