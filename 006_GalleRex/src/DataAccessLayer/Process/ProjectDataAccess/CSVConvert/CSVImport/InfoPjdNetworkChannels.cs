/*
 * Turns the single-row NETWORK CSV table into two channel rows for import. InitInfo builds an
 * in-memory table with rows for CH_ID 1 and 2, takes each channel's use flag, IP address and
 * subnet mask from the matching CH1 or CH2 columns, and sorts a view by CH_ID. The row count is
 * therefore always 2. SetProperty reads the current view row and passes each address column
 * through CIPAddress.
 */
using System;
using System.Data;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Values;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
  class InfoPjdNetworkChannels : InfoBase
  {
    /// <summary>
    /// Written into a channel's gateway columns whenever that channel does not carry the default
    /// gateway, and passed through CIPAddress like any other address.
    /// </summary>
    private const string IP_ADDRESS_EMPTY = "...";
    internal string ChId { get; private set; }
    internal string ChannelFlg { get; private set; }
    internal string IpAddress { get; private set; }
    internal string SubnetMask { get; private set; }
    internal string DefaultGateway { get; private set; }
    internal string SecondaryGateway { get; private set; }

    DataTable m_dtNetworkChannel;
    DataView m_viewNetworkChannel;
    /// <summary>
    /// Column names of the in-memory channel table, shared by InitNetworkChannelView and
    /// SetProperty so that both address the same columns.
    /// </summary>
    private string COLNAME_CH_ID = "CH_ID";
    private string COLNAME_CH_FLG = "CH_FLG";
    private string COLNAME_IP_ADDRESS = "IP_ADDRESS";
    private string COLNAME_SUBNET_MASK = "SUBNET_MASK";
    private string COLNAME_DEFAULT_GATEWAY = "DEFAULT_GATEWAY";
    private string COLNAME_SECONDARY_GATEWAY = "SECONDARY_GATEWAY";

    internal override void InitInfo()
    {
      base.InitInfo();
      InitNetworkChannelView();

      m_numOfRow = m_viewNetworkChannel.Count;

      return;
    }

    private void InitNetworkChannelView()
    {
      m_dtNetworkChannel = new DataTable();
      // CH_ID is typed UInt16 so that the view sorts numerically and SetProperty can read it with
      // Field<UInt16>.
      m_dtNetworkChannel.Columns.Add(COLNAME_CH_ID, typeof(UInt16));
      m_dtNetworkChannel.Columns.Add(COLNAME_CH_FLG, typeof(string));
      m_dtNetworkChannel.Columns.Add(COLNAME_IP_ADDRESS, typeof(string));
      m_dtNetworkChannel.Columns.Add(COLNAME_SUBNET_MASK, typeof(string));
      m_dtNetworkChannel.Columns.Add(COLNAME_DEFAULT_GATEWAY, typeof(string));
      m_dtNetworkChannel.Columns.Add(COLNAME_SECONDARY_GATEWAY, typeof(string));

      DataTable network;
      CSVDataTableManager.Instance.GetCSVDataList(
          CSVExport.CSVExDefine.FID.NETWORK, out network);
      // Only the first NETWORK row is read; an empty table throws here.
      DataRow networkRow = network.Rows[0];
      // GATEWAY SETTING picks the channel that gets DEFAULT GATEWAY: "CH1" gives it to channel 1,
      // "CH2" to channel 2, and any other text leaves both channels with IP_ADDRESS_EMPTY; Equals
      // is case-sensitive, so "ch1" matches neither.
      string gatewaySetting = networkRow["GATEWAY SETTING"].ToString();

      DataRow rowCh1 = m_dtNetworkChannel.NewRow();
      rowCh1[COLNAME_CH_ID] = 1;
      rowCh1[COLNAME_CH_FLG] = networkRow["USE CH1"].ToString();
      rowCh1[COLNAME_IP_ADDRESS] = networkRow["CH1 IP ADDRESS"].ToString();
      rowCh1[COLNAME_SUBNET_MASK] = networkRow["CH1 SUBNET MASK"].ToString();
      rowCh1[COLNAME_DEFAULT_GATEWAY] = gatewaySetting.Equals("CH1") ?
          networkRow["DEFAULT GATEWAY"].ToString() :
          IP_ADDRESS_EMPTY;
      // No secondary gateway column is read from NETWORK, so both channels always get
      // IP_ADDRESS_EMPTY here.
      rowCh1[COLNAME_SECONDARY_GATEWAY] = IP_ADDRESS_EMPTY;
      m_dtNetworkChannel.Rows.Add(rowCh1);

      DataRow rowCh2 = m_dtNetworkChannel.NewRow();
      rowCh2[COLNAME_CH_ID] = 2;
      rowCh2[COLNAME_CH_FLG] = networkRow["USE CH2"].ToString();
      rowCh2[COLNAME_IP_ADDRESS] = networkRow["CH2 IP ADDRESS"].ToString();
      rowCh2[COLNAME_SUBNET_MASK] = networkRow["CH2 SUBNET MASK"].ToString();
      rowCh2[COLNAME_DEFAULT_GATEWAY] = gatewaySetting.Equals("CH2") ?
          networkRow["DEFAULT GATEWAY"].ToString() :
          IP_ADDRESS_EMPTY;
      rowCh2[COLNAME_SECONDARY_GATEWAY] = IP_ADDRESS_EMPTY;
      m_dtNetworkChannel.Rows.Add(rowCh2);

      m_viewNetworkChannel = new DataView(m_dtNetworkChannel);
      // Sorting by CH_ID makes view index 0 channel 1 and index 1 channel 2, matching
      // m_nowRowIndex 0 and 1.
      m_viewNetworkChannel.Sort = String.Format("{0}", COLNAME_CH_ID);
    }

    internal override void SetProperty()
    {
      // CH_ID is turned back into text, giving "1" or "2".
      ChId = m_viewNetworkChannel[m_nowRowIndex].Row.Field<UInt16>(COLNAME_CH_ID).ToString();
      ChannelFlg = m_viewNetworkChannel[m_nowRowIndex].Row[COLNAME_CH_FLG].ToString();

      // Each address keeps the IpAddress result from CIPAddress, not the raw CSV text.
      IpAddress = new CIPAddress(m_viewNetworkChannel[m_nowRowIndex].Row[COLNAME_IP_ADDRESS]
          .ToString()).IpAddress;
      SubnetMask = new CIPAddress(m_viewNetworkChannel[m_nowRowIndex].Row[COLNAME_SUBNET_MASK]
          .ToString()).IpAddress;
      DefaultGateway = new CIPAddress(m_viewNetworkChannel[m_nowRowIndex].Row[
          COLNAME_DEFAULT_GATEWAY].ToString()).IpAddress;
      SecondaryGateway = new CIPAddress(m_viewNetworkChannel[m_nowRowIndex].Row[
          COLNAME_SECONDARY_GATEWAY].ToString()).IpAddress;
    }
  }
}
