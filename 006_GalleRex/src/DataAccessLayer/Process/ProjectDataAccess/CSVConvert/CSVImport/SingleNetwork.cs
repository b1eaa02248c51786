/*
 * Adds network-sheet checks to the single-sheet CSV import check. SetReferenceColumns ties each
 * channel's IP address and subnet mask to that channel's use flag, and the default gateway to the
 * gateway setting. CheckReferenceSetting uses those links to decide, column by column, whether the
 * referenced value sets the column aside. CheckRelation runs seven rule checks; each acts only
 * when m_columnID is its own column, and on failure it logs an error in CSVImErrorManager and
 * returns false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
  class SingleNetwork : SingleBase
  {
    private const string CH1 = "CH1";
    private const string CH2 = "CH2";

    internal override void SetReferenceColumns()
    {
      base.SetReferenceColumns();

      // The first argument is the checked column and the second is the column whose value decides
      // it; CheckReferenceSetting reads that second column as refColumn[0].
      AddReferenceColumns(CSVExDefine.CID.NETWORK__CH1_IP_ADDRESS, CSVExDefine.CID.NETWORK__USE_CH1);
      AddReferenceColumns(CSVExDefine.CID.NETWORK__CH1_SUBNET_MASK, CSVExDefine.CID.NETWORK__USE_CH1);
      AddReferenceColumns(CSVExDefine.CID.NETWORK__CH2_IP_ADDRESS, CSVExDefine.CID.NETWORK__USE_CH2);
      AddReferenceColumns(CSVExDefine.CID.NETWORK__CH2_SUBNET_MASK, CSVExDefine.CID.NETWORK__USE_CH2);
      AddReferenceColumns(CSVExDefine.CID.NETWORK__DEFAULT_GATEWAY, CSVExDefine.CID.NETWORK__GATEWAY_SETTING);

      return;
    }

    protected override bool CheckReferenceSetting()
    {
      bool ret = false;

      List<CSVExDefine.CID> refColumn;
      // A column with no registered reference returns false.
      ret = m_refColumns.TryGetValue(m_columnID, out refColumn);
      if (ret)
      {
        // Only the first reference column is used, and its value is looked up by the CSV header
        // name from CID2NAME.
        string refValue = m_csvDataRow.Field<string>(CSVExDefine.CID2NAME[refColumn[0]]);

        switch (m_columnID)
        {
          case CSVExDefine.CID.NETWORK__CH1_IP_ADDRESS:
          case CSVExDefine.CID.NETWORK__CH1_SUBNET_MASK:
          case CSVExDefine.CID.NETWORK__CH2_IP_ADDRESS:
          case CSVExDefine.CID.NETWORK__CH2_SUBNET_MASK:
            // Returns true when CheckCommon.IsEnable rejects the value of the channel's use-flag
            // column.
            ret = !CheckCommon.IsEnable(refValue);
            break;
          case CSVExDefine.CID.NETWORK__DEFAULT_GATEWAY:
            // Returns true unless GATEWAY SETTING is exactly "CH1" or "CH2"; any other text,
            // including empty, gives true.
            ret = !(CH1 == refValue || CH2 == refValue);
            break;
          default:
            ret = false;
            break;
        }
      }

      return ret;
    }

    internal override bool CheckRelation()
    {
      bool ret = true;
      // Uses &= rather than &&, so every check runs and each failing one logs its error even after
      // an earlier failure.
      ret &= CheckCH1AndCH2NotDisabled();
      ret &= CheckCHGatewayIsNotUse();
      ret &= CheckCH1MesIpAddressEmpty();
      ret &= CheckCH2MesIpAddressEmpty();
      ret &= CheckCH1SubnetmaskEmpty();
      ret &= CheckCH2SubnetmaskEmpty();
      ret &= CheckDefaultGatewayEmpty();
      return ret;
    }

    /// <summary>
    /// rule2: CH1和CH2不能都是DISABLE的情况
    /// </summary>
    private bool CheckCH1AndCH2NotDisabled()
    {
      bool ret = true;
      CSVExDefine.CID cid = m_columnID;
      // Runs only while USE CH1 is the current column, so the error is logged against USE CH1
      // alone and not again for USE CH2.
      if(CSVExDefine.CID.NETWORK__USE_CH1 == cid)
      {
        string ch1 = m_csvDataRow.Field<string>("USE CH1");
        string ch2 = m_csvDataRow.Field<string>("USE CH2");
        // String.Compare is case-sensitive here, so "Disable" does not trigger the error; both
        // flags must read exactly "DISABLE".
        if(String.Compare("DISABLE", ch1) == 0 && String.Compare("DISABLE", ch2) == 0)
        {
          CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_CH1AndCH2NotDisabled,
              m_csvDataRow, m_columnID);
          ret = false;
        }
      }

      return ret;
    }

    private bool CheckCHGatewayIsNotUse()
    {
      bool ret = true;
      CSVExDefine.CID cid = m_columnID;
      if(CSVExDefine.CID.NETWORK__GATEWAY_SETTING == cid)
      {
        string gw = m_csvDataRow.Field<string>("GATEWAY SETTING");
        string ch1 = m_csvDataRow.Field<string>("USE CH1");
        string ch2 = m_csvDataRow.Field<string>("USE CH2");
        // Each channel is tested on its own: "CH1" as the gateway with USE CH1 "DISABLE" fails and
        // logs CH1, while "CH2" with only USE CH1 disabled passes.
        if (CH1.CompareTo(gw) == 0 && "DISABLE".CompareTo(ch1) == 0)
        {
          CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_CHGatewayIsNotUse,
              m_csvDataRow, CH1, String.Empty);
          ret = false;
        }
        if (CH2.CompareTo(gw) == 0 && "DISABLE".CompareTo(ch2) == 0)
        {
          CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_CHGatewayIsNotUse,
              m_csvDataRow, CH2, String.Empty);
          ret = false;
        }
      }

      return ret;
    }
    /// <summary>
    /// rule5: IP address For MES上位机
    /// </summary>
    private bool CheckCH1MesIpAddressEmpty()
    {
      bool ret = true;
      CSVExDefine.CID cid = m_columnID;
      if (CSVExDefine.CID.NETWORK__CH1_IP_ADDRESS == cid)
      {
        string csvValue = m_csvDataRow.Field<string>("CH1 IP ADDRESS");
        // Only a return of 1 from CheckIpAddressValue counts as an error; any other result passes
        // this rule.
        if(1 == CheckCommon.CheckIpAddressValue(csvValue))
        {
          // The error names the channel text "CH1" rather than the column ID, unlike the
          // default-gateway check.
          CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_IPaddressIncorrect,
              m_csvDataRow, CH1, String.Empty);
          ret = false;
        }
      }

      return ret;
    }

    /// <summary>
    /// rule6: IP address For MES上位机
    /// </summary>
    private bool CheckCH2MesIpAddressEmpty()
    {
      bool ret = true;
      CSVExDefine.CID cid = m_columnID;
      if (CSVExDefine.CID.NETWORK__CH2_IP_ADDRESS == cid)
      {
        string csvValue = m_csvDataRow.Field<string>("CH2 IP ADDRESS");
        if (1 == CheckCommon.CheckIpAddressValue(csvValue))
        {
          CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_IPaddressIncorrect,
              m_csvDataRow, CH2, String.Empty);
          ret = false;
        }
      }

      return ret;
    }

    /// <summary>
    /// rule?: Subnet mask must input
    /// </summary>
    private bool CheckCH1SubnetmaskEmpty()
    {
      bool ret = true;
      CSVExDefine.CID cid = m_columnID;
      if (CSVExDefine.CID.NETWORK__CH1_SUBNET_MASK == cid)
      {
        string csvValue = m_csvDataRow.Field<string>("CH1 SUBNET MASK");
        // Follows the same pattern with CheckSubnetMaskValue: only a return of 1 raises the error.
        if (1 == CheckCommon.CheckSubnetMaskValue(csvValue))
        {
          CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_SubnetMaskIncorrect,
              m_csvDataRow, CH1, String.Empty);
          ret = false;
        }
      }

      return ret;
    }

    /// <summary>
    /// rule?: Subnet mask must input
    /// </summary>
    private bool CheckCH2SubnetmaskEmpty()
    {
      bool ret = true;
      CSVExDefine.CID cid = m_columnID;
      if (CSVExDefine.CID.NETWORK__CH2_SUBNET_MASK == cid)
      {
        string csvValue = m_csvDataRow.Field<string>("CH2 SUBNET MASK");
        if (1 == CheckCommon.CheckSubnetMaskValue(csvValue))
        {
          CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_SubnetMaskIncorrect,
              m_csvDataRow, CH2, String.Empty);
          ret = false;
        }
      }

      return ret;
    }

    /// <summary>
    /// rule?: Default Gateway must input
    /// </summary>
    private bool CheckDefaultGatewayEmpty()
    {
      bool ret = true;
      CSVExDefine.CID cid = m_columnID;
      if (CSVExDefine.CID.NETWORK__DEFAULT_GATEWAY == cid)
      {
        string csvValue = m_csvDataRow.Field<string>("DEFAULT GATEWAY");
        // The default gateway reuses the IP address check, so only a return of 1 fails it.
        if (1 == CheckCommon.CheckIpAddressValue(csvValue))
        {
          // Logged against m_columnID rather than a channel name.
          CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_DefaultGatewayIncorrect,
              m_csvDataRow, m_columnID);
          ret = false;
        }
      }

      return ret;
    }
  }
}
