
/*
 * Turns one network record into the text of each column of a network CSV row, with one static
 * getter per column that casts the base record to InfoNetwork. A channel's address and mask
 * columns are filled only when that channel's flag is 1, while its use column turns the flag into
 * text through the shared flag table. The gateway setting and gateway address columns check
 * channel 1 before channel 2, so a row names the same channel whose address it prints. The getters
 * share no changing state and can be called in any order.
 */
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
  /// <summary>
  /// Export CSV（ネットワーク情報）
  /// </summary>
  internal static class CSVExNetwork
  {
    #region Properies

    /// <summary>
    /// IPアドレス 空文字
    /// </summary>
    private static string ipEmpty = "...";

    /// <summary>
    /// ゲートウェイ NOTSET
    /// </summary>
    private static string gatewayNotset = "NOTSET";

    /// <summary>
    /// ゲートウェイ CH1
    /// </summary>
    private static string gatewayCh1 = "CH1";

    /// <summary>
    /// ゲートウェイ CH2
    /// </summary>
    private static string gatewayCh2 = "CH2";
    #endregion
    
    #region Method

    /// <summary>
    /// 「CH1使用」を取得する。
    /// </summary>
    /// <param name="infoBase">ネットワーク情報</param>
    /// <returns>値</returns>
    internal static string GetUseCh1(InfoBase infoBase)
    {
      // The as cast gives null for a record that is not an InfoNetwork, so the next member access
      // throws instead of producing a column.
      InfoNetwork info = infoBase as InfoNetwork;

      // Indexing throws KeyNotFoundException when the flag has no entry in the shared table; no
      // default text is used.
      string useCh1 = CSVExCommon.dicFlag[info.Ch1Flag];

      return useCh1;
    }

    /// <summary>
    /// 「CH1IPアドレス」を取得する。
    /// </summary>
    /// <param name="infoBase">ネットワーク情報</param>
    /// <returns>値</returns>
    internal static string GetCh1IpAddress(InfoBase infoBase)
    {
      InfoNetwork info = infoBase as InfoNetwork;

      string ch1IpAddress = string.Empty;

      // Only a flag of 1 gives output; 0 or any other value gives an empty column, whatever
      // address is stored.
      if (info.Ch1Flag == 1)
      {
        ch1IpAddress = info.Ch1IPAddress;
      }

      return ch1IpAddress;
    }

    /// <summary>
    /// 「CH1IPサブネットマスク」を取得する。
    /// </summary>
    /// <param name="infoBase">ネットワーク情報</param>
    /// <returns>値</returns>
    internal static string GetCh1SubnetMask(InfoBase infoBase)
    {
      InfoNetwork info = infoBase as InfoNetwork;

      string ch1SubnetMask = string.Empty;

      if (info.Ch1Flag == 1)
      {
        ch1SubnetMask = info.Ch1IPSubnetMask;
      }

      return ch1SubnetMask;
    }

    /// <summary>
    /// 「CH2使用」を取得する。
    /// </summary>
    /// <param name="infoBase">ネットワーク情報</param>
    /// <returns>値</returns>
    internal static string GetUseCh2(InfoBase infoBase)
    {
      InfoNetwork info = infoBase as InfoNetwork;

      // This is the same lookup as the channel 1 column, so an unmapped channel 2 flag also
      // throws.
      string useCh2 = CSVExCommon.dicFlag[info.Ch2Flag];

      return useCh2;
    }

    /// <summary>
    /// 「CH2IPアドレス」を取得する。
    /// </summary>
    /// <param name="infoBase">ネットワーク情報</param>
    /// <returns>値</returns>
    internal static string GetCh2IpAddress(InfoBase infoBase)
    {
      InfoNetwork info = infoBase as InfoNetwork;

      string ch2IpAddress = string.Empty;

      if (info.Ch2Flag == 1)
      {
        ch2IpAddress = info.Ch2IPAddress;
      }

      return ch2IpAddress;
    }

    /// <summary>
    /// 「CH2IPサブネットマスク」を取得する。
    /// </summary>
    /// <param name="infoBase">ネットワーク情報</param>
    /// <returns>値</returns>
    internal static string GetCh2SubnetMask(InfoBase infoBase)
    {
      InfoNetwork info = infoBase as InfoNetwork;

      string ch2SubnetMask = string.Empty;

      if (info.Ch2Flag == 1)
      {
        ch2SubnetMask = info.Ch2IPSubnetMask;
      }

      return ch2SubnetMask;
    }

    /// <summary>
    /// 「ゲートウェイ設定」を取得する。
    /// </summary>
    /// <param name="infoBase">ネットワーク情報</param>
    /// <returns>値</returns>
    internal static string GetGatewaySetting(InfoBase infoBase)
    {
      InfoNetwork info = infoBase as InfoNetwork;

      // The result stays NOTSET only when both gateways equal the empty text. Example: channel 1
      // empty and channel 2 set gives CH2, and both set gives CH1 because channel 1 is tested
      // first.
      string gatewaySetting = gatewayNotset;

      if (!info.Ch1DefaultGateway.Equals(ipEmpty))
      {
        gatewaySetting = gatewayCh1;
      }
      else if (!info.Ch2DefaultGateway.Equals(ipEmpty))
      {
        gatewaySetting = gatewayCh2;
      }

      return gatewaySetting;
    }

    /// <summary>
    /// 「デフォルトゲートウェイ」を取得する。
    /// </summary>
    /// <param name="infoBase">ネットワーク情報</param>
    /// <returns>値</returns>
    internal static string GetDefaultGateway(InfoBase infoBase)
    {
      InfoNetwork info = infoBase as InfoNetwork;

      string defaultGateway = string.Empty;

      // This must test in the same order as GetGatewaySetting so the address matches the named
      // channel; with neither set, the column is empty rather than the empty-address text.
      if (!info.Ch1DefaultGateway.Equals(ipEmpty))
      {
        defaultGateway = info.Ch1DefaultGateway;
      }
      else if (!info.Ch2DefaultGateway.Equals(ipEmpty))
      {
        defaultGateway = info.Ch2DefaultGateway;
      }

      return defaultGateway;
    }

    /// <summary>
    /// 「ホストネーム」を取得する。
    /// </summary>
    /// <param name="infoBase">ネットワーク情報</param>
    /// <returns>値</returns>
    internal static string GetHostName(InfoBase infoBase)
    {
      InfoNetwork info = infoBase as InfoNetwork;
      
      // The host name is returned as stored, with no flag check.
      return info.HostName;
    }

    #endregion
  }
}
