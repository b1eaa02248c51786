/*
 * Validates the network settings columns of a CSV row: use flags, IP addresses and subnet masks
 * for CH1 and CH2, the default gateway choice and address, and the host name. The use flags and
 * the gateway choice are matched against word lists. Addresses, masks and the host name go only to
 * CheckCommon.CheckString under their own key, so no address parsing happens in this class.
 */
using System.Collections.Generic;
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// ネットワークエリアチェッククラス
    /// ID:21
    /// </summary>
	internal static class CSVImNetwork
    {
        //! 使用CH1
        internal static ushort CheckUseCh1(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            // CH1 and CH2 each have their own DISABLE/ENABLE list instance.
            err = CheckCommon.CheckList(listUseCh1, str, row, cid);

            return err;
        }
        //! CH1 IPアドレス
        internal static ushort CheckCh1IpAddress(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            // The IP address is handled as text under CH1_IP_ADDRESS, and nothing here splits or
            // parses its octets. This is checked whether or not CH1 is in use.
            err = CheckCommon.CheckString("CH1_IP_ADDRESS", str, row, cid);

            return err;
        }
        //! CH1 サブネットマスク
        internal static ushort CheckCh1SubnetMask(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckString("CH1_SUBNET_MASK", str, row, cid);

            return err;
        }
        //! 使用CH2
        internal static ushort CheckUseCh2(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckList(listUseCh2, str, row, cid);

            return err;
        }
        //! CH2 IPアドレス
        internal static ushort CheckCh2IpAddress(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckString("CH2_IP_ADDRESS", str, row, cid);

            return err;
        }
        //! CH2 サブネットマスク
        internal static ushort CheckCh2SubnetMask(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckString("CH2_SUBNET_MASK", str, row, cid);

            return err;
        }
        //! デフォルトゲートウェイ設定
        internal static ushort CheckGatewaySetting(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            // listGatewaySetting takes NOTSET, CH1 or CH2 rather than the DISABLE/ENABLE pair the
            // channel flags use.
            err = CheckCommon.CheckList(listGatewaySetting, str, row, cid);

            return err;
        }
        //! デフォルトゲートウェイIPアドレス
        internal static ushort CheckDefaultGateway(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            // The gateway address is checked on its own and does not depend on the gateway setting
            // column.
            err = CheckCommon.CheckString("DEFAULT_GATEWAY_IP_ADDRESS", str, row, cid);

            return err;
        }
        //! ホスト名
        internal static ushort CheckHostName(string str, DataRow row, CSVExDefine.CID cid)
        {
            ushort err;

            err = CheckCommon.CheckString("HST_NM", str, row, cid);

            return err;
        }

        //! 使用CH1リストの定義
        internal static List<string> listUseCh1 = new List<string>(){
			{"DISABLE"},{"ENABLE"}
		};
        //! 使用CH2リストの定義
        internal static List<string> listUseCh2 = new List<string>(){
			{"DISABLE"},{"ENABLE"}
		};
        //! デフォルトゲートウェイ設定リストの定義
        internal static List<string> listGatewaySetting = new List<string>(){
			{"NOTSET"},{"CH1"},{"CH2"}
		};

	}
}
