/*
 * Presents network settings from the project data set for CSV export. These are a host name from
 * the current row of the NET table, and up to two channels' flag, IP address, subnet mask and
 * default gateway from the NET_CH table. InitInfo fixes the folder count at one, ChangeDirectory
 * sets the row count from the NET table, and SetProperty fills the properties for m_nowRowIndex.
 * SetProperty must follow InitInfo, since both table lookups go through m_projectData.
 */
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport;
using System;
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// =================================================
    /// <summary>
    /// ﾌﾟﾛｼﾞｪｸﾄ転送設定
    /// </summary>
    /// =================================================
    internal class InfoNetwork : InfoBase
    {
        #region プロパティ
        /// <summary>
        /// ホスト名
        /// </summary>
        internal string HostName
        {
            private set; get;
        }
        /// <summary>
        /// Ch1使用状態
        /// </summary>
        internal UInt16 Ch1Flag
        {
            private set; get;
        }
        /// <summary>
        /// ＩＰアドレス
        /// </summary>
        internal string Ch1IPAddress
        {
            private set; get;
        }
        /// <summary>
        /// ｻﾌﾞﾈｯﾄﾏｽｸ
        /// </summary>
        internal string Ch1IPSubnetMask
        {
            private set; get;
        }
        /// <summary>
        /// ﾃﾞﾌｫﾙﾄｹﾞｰﾄｳｪｲ
        /// </summary>
        internal string Ch1DefaultGateway
        {
            private set; get;
        }
        /// <summary>
        /// Ch2使用状態
        /// </summary>
        internal UInt16 Ch2Flag
        {
            private set; get;
        }
        /// <summary>
        /// ＩＰアドレス
        /// </summary>
        internal string Ch2IPAddress
        {
            private set; get;
        }
        /// <summary>
        /// ｻﾌﾞﾈｯﾄﾏｽｸ
        /// </summary>
        internal string Ch2IPSubnetMask
        {
            private set; get;
        }
        /// <summary>
        /// ﾃﾞﾌｫﾙﾄｹﾞｰﾄｳｪｲ
        /// </summary>
        internal string Ch2DefaultGateway
        {
            private set; get;

        }
        #endregion

        #region メソッド
        /// ----------------------------------
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="projectData">読込みﾌﾟﾛｼﾞｪｸﾄﾃﾞｰﾀ</param>
        /// ----------------------------------
        internal override void InitInfo(DataSet projectData)
        {
            base.InitInfo(projectData);

            //フォルダ階層を持たないため1を設定する
            m_numOfDir = 1;
        }

        /// ----------------------------------
        /// <summary>
        /// フォルダ階層変更初期処理
        /// </summary>
        /// ----------------------------------
        internal override string ChangeDirectory()
        {
            // Only NET rows are counted; the number of NET_CH rows does not change how many rows
            // are visited.
            m_numOfRow = m_projectData.Tables[PDTNAME.NETWORK].Rows.Count;

            //フォルダ階層を持たないためフォルダパスを返さない
            return MakeRelativePathRoot();
        }

        /// ----------------------------------
        /// <summary>
        /// プロパティ登録
        /// </summary>
        /// ----------------------------------
        internal override void SetProperty()
        {
            DataRowCollection rowNetwork = m_projectData.Tables[PDTNAME.NETWORK].Rows;
            // HostName is the only value tied to m_nowRowIndex; a DBNull HST_NM cell gives an
            // empty string.
            HostName = rowNetwork[m_nowRowIndex]["HST_NM"].ToString();

            // Every NET_CH row is scanned on each call, with no filter tying it to the current NET
            // row, so all NET rows end up with the same channel values.
            DataRowCollection rowNetChannel = m_projectData.Tables[PDTNAME.NETWORK_CHANNELS].Rows;
            // Channel IDs other than 1 and 2 are ignored. When an ID repeats, the later row wins,
            // and a missing channel stays cleared.
            Ch1Flag = Ch2Flag = 0;
            // Resetting before the loop keeps values from an earlier SetProperty call from
            // surviving. For example, with rows for CH_ID 1 and 3 only, Ch1 is filled from the
            // first row, the CH_ID 3 row is skipped, and Ch2Flag ends at 0 with its three strings
            // null.
            Ch1IPAddress = Ch1IPSubnetMask = Ch1DefaultGateway = Ch2IPAddress = Ch2IPSubnetMask = Ch2DefaultGateway = null;
            foreach (DataRow dr in rowNetChannel)
            {
                // CH_ID and CH_FG are read with Field<UInt16>, which throws InvalidCastException
                // on DBNull or on a cell of another type, ending the whole loop.
                UInt16 chid = dr.Field<UInt16>("CH_ID");
                switch (chid)
                {
                    case 1:     //CH1
                        Ch1Flag = dr.Field<UInt16>("CH_FG");
                        Ch1IPAddress = dr["IP_ADDR"].ToString();
                        Ch1IPSubnetMask = dr["SBNT_MSK"].ToString();
                        Ch1DefaultGateway = dr["DFLT_GTWY"].ToString();
                        break;
                    case 2:     //CH2
                        Ch2Flag = dr.Field<UInt16>("CH_FG");
                        Ch2IPAddress = dr["IP_ADDR"].ToString();
                        Ch2IPSubnetMask = dr["SBNT_MSK"].ToString();
                        Ch2DefaultGateway = dr["DFLT_GTWY"].ToString();
                        break;
                }
            }
        }
        #endregion
    }
}
