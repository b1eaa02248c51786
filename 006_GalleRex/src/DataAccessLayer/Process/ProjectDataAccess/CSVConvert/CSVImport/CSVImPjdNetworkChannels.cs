/*
 * Converts one network channel row of an imported settings CSV into database values. The channel
 * id is parsed as ushort, with 0 as the fallback. The channel flag is mapped through
 * CSVImCommon.dicFlag. The address strings are passed on unchanged.
 */
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    internal static class CSVImPjdNetworkChannels
    {
        /// <summary>
        /// 「SETTINGS_UserLAN(CH xx).csv.SETTING」の特定行の値をDBに格納できる値に変換して返す
        /// </summary>
        /// <param name="infoBase">対象ファイルの特定行の値を格納するinfo</param>
        /// <returns>変換した値</returns>
        internal static object GetChannelId(InfoBase infoBase)
        {
            InfoPjdNetworkChannels info = infoBase as InfoPjdNetworkChannels;
            object ret = 0;
            ushort work;
            if (ushort.TryParse(info.ChId, out work))
            {
                ret = work;
            }
            return ret;
        }

        internal static object GetChannelFlg(InfoBase infoBase)
        {
            InfoPjdNetworkChannels info = infoBase as InfoPjdNetworkChannels;
            // Starts from the DISABLE entry, so an unrecognized or empty flag text stores the
            // disabled value instead of throwing.
            object ret = CSVImCommon.dicFlag["DISABLE"];
            // Matching follows the dictionary's key comparer, so the text must equal a key exactly
            // under that comparer to be used.
            if (CSVImCommon.dicFlag.ContainsKey(info.ChannelFlg))
            {
                ret = CSVImCommon.dicFlag[info.ChannelFlg];
            }
            return ret;
        }

        internal static object GetIpAddress(InfoBase infoBase)
        {
            InfoPjdNetworkChannels info = infoBase as InfoPjdNetworkChannels;
            // Addresses are returned as text, with no format validation at this step.
            return info.IpAddress;
        }

        internal static object GetSubnetMask(InfoBase infoBase)
        {
            InfoPjdNetworkChannels info = infoBase as InfoPjdNetworkChannels;
            return info.SubnetMask;
        }

        internal static object GetDefaultGateway(InfoBase infoBase)
        {
            InfoPjdNetworkChannels info = infoBase as InfoPjdNetworkChannels;
            return info.DefaultGateway;
        }

        internal static object GetSecondaryGateway(InfoBase infoBase)
        {
            InfoPjdNetworkChannels info = infoBase as InfoPjdNetworkChannels;
            return info.SecondaryGateway;
        }
    }
}
