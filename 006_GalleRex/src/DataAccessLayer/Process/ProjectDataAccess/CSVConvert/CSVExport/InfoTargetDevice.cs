/*
 * Supplies each row of the project's DEV table as a set of properties for CSV export. InitInfo
 * fixes the directory count at one, so all devices go in a single directory at the root path.
 * ChangeDirectory sets the row count from the DEV table, and SetProperty copies the columns of row
 * m_nowRowIndex into the properties, reading the table directly in its stored row order. Numeric
 * codes stay as raw ushort values; no code is turned into text here.
 */
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// 対象デバイス情報
    /// </summary>
    internal class InfoTargetDevice : InfoBase
    {
        /// <summary>
        /// プロパティ生成用
        /// </summary>
        internal string DeviceName { get; private set; }
        internal string Comment { get; private set; }
        internal ushort DeviceTypeCode { get; private set; }
        internal ushort MultiCpuCode { get; private set; }
        internal ushort SingleNetworkFlg { get; private set; }
        internal ushort SrcUnitType { get; private set; }
        internal ushort SrcRouteCode { get; private set; }
        internal ushort SrcIoAddres { get; private set; }
        internal ushort SrcStationNum { get; private set; }
        internal ushort RouteNetworkNum { get; private set; }
        internal ushort RouteUnitType { get; private set; }
        internal string RouteIpAddress { get; private set; }
        internal ushort RouteStationNum { get; private set; }
        internal ushort DstUnitType { get; private set; }
        internal string DstIpAddress { get; private set; }
        internal ushort DstNetworkNum { get; private set; }
        internal ushort DstStationNum { get; private set; }
        internal ushort DiffNetworkFlg { get; private set; }
        internal ushort DiffUnitType { get; private set; }
        internal ushort DiffSrcIoAddress { get; private set; }
        internal ushort DiffDstNetworkNum { get; private set; }
        internal ushort DiffDstStationNum { get; private set; }
        internal ushort Order { get; private set; }
        internal ushort GlobalLabelFlg { get; private set; }
        internal string GlobalLabelPath { get; private set; }

        /// <summary>
        /// 情報の初期化を行います。
        /// </summary>
        /// <param name="projectData">PDデータ</param>
        internal override void InitInfo(DataSet projectData)
        {
            base.InitInfo(projectData);

            this.m_numOfDir = 1;
        }
        
        /// <summary>
        /// 行数、ディレクトリ用の情報を更新します。
        /// </summary>
        /// <returns></returns>
        internal override string ChangeDirectory()
        {
            // Counted anew on each call, so rows added to DEV before this call are included.
            this.m_numOfRow = this.m_projectData.Tables["DEV"].Rows.Count;

            // The path is built for the root, with no per-device subfolder.
            return this.MakeRelativePathRoot();
        }

        /// <summary>
        /// 扱うデータの情報をプロパティへ格納します。
        /// </summary>
        internal override void SetProperty()
        {
            // No view or sort is used, so rows come out in table order; the ODR column is only
            // copied into Order and is not used for ordering.
            DataRowCollection dRows = this.m_projectData.Tables["DEV"].Rows;

            // Text columns use ToString, so DBNull becomes an empty string; the Field<ushort>
            // reads below throw on DBNull, so those columns must hold values.
            this.DeviceName = dRows[m_nowRowIndex]["DEV_NM"].ToString();
            this.Comment = dRows[m_nowRowIndex]["CMMNT"].ToString();
            this.DeviceTypeCode = dRows[m_nowRowIndex].Field<ushort>("DEV_TYP_CD");
            this.MultiCpuCode = dRows[m_nowRowIndex].Field<ushort>("MLT_CPU_CD");
            this.SingleNetworkFlg = dRows[m_nowRowIndex].Field<ushort>("SNGL_NET_FG");
            this.SrcUnitType = dRows[m_nowRowIndex].Field<ushort>("SRC_UNT_TYP");
            this.SrcRouteCode = dRows[m_nowRowIndex].Field<ushort>("SRC_RT_CD");
            // Stored as a ushort, so the I/O address is kept as a whole number from 0 to 65535.
            this.SrcIoAddres = dRows[m_nowRowIndex].Field<ushort>("SRC_IO_ADDR");
            this.SrcStationNum = dRows[m_nowRowIndex].Field<ushort>("SRC_STTN_NM");
            this.RouteNetworkNum = dRows[m_nowRowIndex].Field<ushort>("RT_NET_NO");
            this.RouteUnitType = dRows[m_nowRowIndex].Field<ushort>("RT_UNT_TYP");
            // IP addresses are kept as text, with no parsing or check.
            this.RouteIpAddress = dRows[m_nowRowIndex]["RT_IP_ADDR"].ToString();
            this.RouteStationNum = dRows[m_nowRowIndex].Field<ushort>("RT_STTN_NO");
            this.DstUnitType = dRows[m_nowRowIndex].Field<ushort>("DST_UNT_TYP");
            this.DstIpAddress = dRows[m_nowRowIndex]["DST_IP_ADDR"].ToString();
            this.DstNetworkNum = dRows[m_nowRowIndex].Field<ushort>("DST_NET_NO");
            this.DstStationNum = dRows[m_nowRowIndex].Field<ushort>("DST_STTN_NO");
            this.DiffNetworkFlg = dRows[m_nowRowIndex].Field<ushort>("DF_NET_FG");
            this.DiffUnitType = dRows[m_nowRowIndex].Field<ushort>("DF_UNT_TYP");
            this.DiffSrcIoAddress = dRows[m_nowRowIndex].Field<ushort>("DF_SRC_IP_ADDR");
            this.DiffDstNetworkNum = dRows[m_nowRowIndex].Field<ushort>("DF_DST_NET_NO");
            this.DiffDstStationNum = dRows[m_nowRowIndex].Field<ushort>("DF_DST_STTN_NO");
            this.Order = dRows[m_nowRowIndex].Field<ushort>("ODR");
            this.GlobalLabelFlg = dRows[m_nowRowIndex].Field<ushort>("GLB_LB_FG");
            // Field<string> returns null for a DBNull cell, unlike the ToString reads above, which
            // return an empty string.
            this.GlobalLabelPath = dRows[m_nowRowIndex].Field<string>("GLB_LB_PH");
        }
    }
}
