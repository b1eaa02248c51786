/*
 * Turns one InfoTargetDevice record into the text of each target-device CSV column. Each static
 * getter casts its InfoBase argument back to InfoTargetDevice, so the argument must be that type.
 * Codes become text through the dictionaries here and CSVExCommon.dicFlag, and a code missing from
 * the dictionary used throws KeyNotFoundException. Most connection columns are conditional on
 * SingleNetworkFlg, the source unit type SrcUnitType, the route code SrcRouteCode and
 * DeviceTypeCode, and the relay columns on DiffNetworkFlg. A column whose conditions fail is
 * written as an empty string, so the CSV shows only the fields that apply to the chosen
 * connection.
 */
using System.Collections.Generic;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// 対象装置のブロック
    /// </summary>
    static class CSVExTargetDevice
    {
        #region Dictionary

        /// <summary>
        /// デバイスタイプのディクショナリ
        /// </summary>
        internal static Dictionary<ushort, string> dicDeviceType = new Dictionary<ushort, string>()
        {
            {1, "RCPU"},
            {2, "QCPU"},
            {3, "LCPU"},
            {4, "FX5CPU"},
            {5, "FXCPU"},
            {50000, "ADDIN"},
        };

        /// <summary>
        /// マルチCPUのディクショナリ
        /// </summary>
        internal static Dictionary<ushort, string> dicMultipleCpu = new Dictionary<ushort, string>()
        {
            {0, "NO"},
            {1, "CPU1"},
            {2, "CPU2"},
            {3, "CPU3"},
            {4, "CPU4"},
        };

        /// <summary>
        /// 対象装置の種類のディクショナリ
        /// </summary>
        internal static Dictionary<ushort, string> dicSourceModuleType = new Dictionary<ushort, string>()
        {
            {1, "CCIECONT"},
            {2, "CCIEFIELD"},
            {3, "MELSECNETH"},
            {4, "CCLINK"},
            {5, "ETHERNET"},
            {6, "MESIF"},
        };

        /// <summary>
        /// 接続経路のディクショナリ
        /// </summary>
        internal static Dictionary<ushort, string> dicSourceRoute = new Dictionary<ushort, string>()
        {
            {1, "DIRECT_ETHERNET"},
            {2, "DIRECT_CPU"},
            {3, "VIA_ETHERNET"},
            {4, "VIA_CPU"},
        };

        /// <summary>
        /// 中継先モジュールのディクショナリ
        /// </summary>
        internal static Dictionary<ushort, string> dicRoutedModuleType = new Dictionary<ushort, string>()
        {
            {1, "CCIECONT"},
            {2, "CCIEFIELD"},
            {3, "MELSECNETH"},
            {5, "ETHERNET"},
        };

        /// <summary>
        /// ターゲットのモジュールのディクショナリ
        /// </summary>
        internal static Dictionary<ushort, string> dicTargetModuleType = new Dictionary<ushort, string>()
        {
            {8, "ETHERNET_ADP"},
            {9, "ETHERNET_L"},
        };

        /// <summary>
        /// Maps codes 1 to 6 to the same six texts as dicSourceModuleType.
        /// </summary>
        internal static Dictionary<ushort, string> dicRelayModuleType = new Dictionary<ushort, string>()
        {
            {1, "CCIECONT"},
            {2, "CCIEFIELD"},
            {3, "MELSECNETH"},
            {4, "CCLINK"},
            {5, "ETHERNET"},
            {6, "MESIF"},
        };

        #endregion

        #region メソッド

        /// <summary>
        /// 対象装置の情報「対象装置の種類」を取得
        /// </summary>
        internal static string GetSourceModuleType(InfoBase infoBase)
        {
            // The as-cast gives null for any type other than InfoTargetDevice, and the first
            // property read then throws NullReferenceException.
            InfoTargetDevice infoTargetDevice = infoBase as InfoTargetDevice;
            string moduleType = string.Empty;
            // With SingleNetworkFlg other than 1 the source module type is empty; otherwise
            // SrcUnitType must be one of codes 1 to 6.
            if (infoTargetDevice.SingleNetworkFlg == 1)
            {
                moduleType = dicSourceModuleType[infoTargetDevice.SrcUnitType];
            }

            return moduleType;
        }

        /// <summary>
        /// 対象装置の情報「接続経路」を取得
        /// </summary>
        internal static string GetSourceRoute(InfoBase infoBase)
        {
            InfoTargetDevice infoTargetDevice = infoBase as InfoTargetDevice;
            string route = string.Empty;
            // The route column applies only to source unit type 6, the one type whose columns
            // branch further by SrcRouteCode; SrcRouteCode must then be 1 to 4.
            if (infoTargetDevice.SingleNetworkFlg == 1 && infoTargetDevice.SrcUnitType == 6)
            {
                route = dicSourceRoute[infoTargetDevice.SrcRouteCode];
            }

            return route;
        }

        /// <summary>
        /// 対象装置の情報「先頭Ｉ／Ｏ番号」を取得
        /// </summary>
        internal static string GetSourceStartIoNum(InfoBase infoBase)
        {
            InfoTargetDevice infoTargetDevice = infoBase as InfoTargetDevice;
            string startIoNum = string.Empty;
            // Only source unit type 4 has a start I/O number, written as uppercase hexadecimal
            // with no prefix; e.g. SrcIoAddres 32 gives "20".
            if (infoTargetDevice.SingleNetworkFlg == 1 && infoTargetDevice.SrcUnitType == 4)
            {
                startIoNum = infoTargetDevice.SrcIoAddres.ToString("X");
            }

            return startIoNum;
        }

        /// <summary>
        /// 対象装置の情報「局番」を取得
        /// </summary>
        internal static string GetSourceStationNum(InfoBase infoBase)
        {
            InfoTargetDevice infoTargetDevice = infoBase as InfoTargetDevice;
            string stationNum = string.Empty;
            // For unit type 6 the station number is written only on route 1 (DIRECT_ETHERNET) or 3
            // (VIA_ETHERNET), and never when DeviceTypeCode is 5.
            if (infoTargetDevice.SingleNetworkFlg == 1 && infoTargetDevice.SrcUnitType == 6)
            {
                if (infoTargetDevice.SrcRouteCode == 1 || infoTargetDevice.SrcRouteCode == 3)
                {
                    // Example: route 1 on a device of type 2 gives SrcStationNum as text, while
                    // the same route with DeviceTypeCode 5 gives an empty cell.
                    if (infoTargetDevice.DeviceTypeCode != 5)
                    {
                        stationNum = infoTargetDevice.SrcStationNum.ToString();
                    }
                }
            }

            return stationNum;
        }

        /// <summary>
        /// 対象装置の情報「IPアドレス」を取得
        /// </summary>
        internal static string GetRoutedIpAddress(InfoBase infoBase)
        {
            InfoTargetDevice infoTargetDevice = infoBase as InfoTargetDevice;
            string routedIpAddress = string.Empty;
            // The relay IP address applies to the two via routes of unit type 6, 3 (VIA_ETHERNET)
            // and 4 (VIA_CPU), and the string is written as stored.
            if (infoTargetDevice.SingleNetworkFlg == 1 && infoTargetDevice.SrcUnitType == 6)
            {
                if (infoTargetDevice.SrcRouteCode == 3 || infoTargetDevice.SrcRouteCode == 4)
                {
                    routedIpAddress = infoTargetDevice.RouteIpAddress;
                }
            }

            return routedIpAddress;
        }

        /// <summary>
        /// 対象装置の情報「中継先モジュールの種類」を取得
        /// </summary>
        internal static string GetRoutedModuleType(InfoBase infoBase)
        {
            InfoTargetDevice infoTargetDevice = infoBase as InfoTargetDevice;
            string routedModuleType = string.Empty;
            // Only route 4 names a relay module; RouteUnitType must then be 1, 2, 3 or 5, because
            // code 4 is absent from dicRoutedModuleType and would throw.
            if (infoTargetDevice.SingleNetworkFlg == 1 && infoTargetDevice.SrcUnitType == 6 &&
                    infoTargetDevice.SrcRouteCode == 4)
            {
                routedModuleType = dicRoutedModuleType[infoTargetDevice.RouteUnitType];
            }

            return routedModuleType;
        }

        /// <summary>
        /// 対象装置の情報「中継先ネットワーク番号」を取得
        /// </summary>
        internal static string GetRoutedNetworkNum(InfoBase infoBase)
        {
            InfoTargetDevice infoTargetDevice = infoBase as InfoTargetDevice;
            string routedNetworkNum = string.Empty;
            // Relay network and station numbers are written only for route 3, so a route-4
            // connection gets the relay module type but empty numbers.
            if (infoTargetDevice.SingleNetworkFlg == 1 && infoTargetDevice.SrcUnitType == 6 &&
                    infoTargetDevice.SrcRouteCode == 3)
            {
                routedNetworkNum = infoTargetDevice.RouteNetworkNum.ToString();
            }

            return routedNetworkNum;
        }

        /// <summary>
        /// 対象装置の情報「中継先局番」を取得
        /// </summary>
        internal static string GetRoutedStationNum(InfoBase infoBase)
        {
            InfoTargetDevice infoTargetDevice = infoBase as InfoTargetDevice;
            string routedStationNum = string.Empty;
            // This uses the same condition as GetRoutedNetworkNum: unit type 6 on route 3 only.
            if (infoTargetDevice.SingleNetworkFlg == 1 && infoTargetDevice.SrcUnitType == 6 &&
                    infoTargetDevice.SrcRouteCode == 3)
            {
                routedStationNum = infoTargetDevice.RouteStationNum.ToString();
            }

            return routedStationNum;
        }

        /// <summary>
        /// 対象装置の情報「ターゲットのモジュールの種類」を取得
        /// </summary>
        internal static string GetTargetModuleType(InfoBase infoBase)
        {
            InfoTargetDevice infoTargetDevice = infoBase as InfoTargetDevice;
            string targetModuleType = string.Empty;

            // This is the one connection column that is written only for DeviceTypeCode 5, and
            // only on the direct route 1 of unit type 6; DstUnitType must then be 8 or 9.
            if (infoTargetDevice.DeviceTypeCode == 5 && infoTargetDevice.SingleNetworkFlg == 1
                && infoTargetDevice.SrcUnitType == 6 && infoTargetDevice.SrcRouteCode == 1)
            {
                targetModuleType = dicTargetModuleType[infoTargetDevice.DstUnitType];
            }

            return targetModuleType;
        }

        /// <summary>
        /// 対象装置の情報「IPアドレス」を取得
        /// </summary>
        internal static string GetTargetIpAddress(InfoBase infoBase)
        {
            InfoTargetDevice infoTargetDevice = infoBase as InfoTargetDevice;
            string destIpAddress = string.Empty;
            // The target IP address is written for the direct routes 1 and 2 of unit type 6, while
            // the via routes supply the relay IP through GetRoutedIpAddress.
            if (infoTargetDevice.SingleNetworkFlg == 1 && infoTargetDevice.SrcUnitType == 6)
            {
                if (infoTargetDevice.SrcRouteCode == 1 || infoTargetDevice.SrcRouteCode == 2)
                {
                    destIpAddress = infoTargetDevice.DstIpAddress;
                }
            }

            return destIpAddress;
        }

        /// <summary>
        /// 対象装置の情報「ターゲットのネットワーク番号」を取得
        /// </summary>
        internal static string GetTargetNetworkNum(InfoBase infoBase)
        {
            InfoTargetDevice infoTargetDevice = infoBase as InfoTargetDevice;
            string targetNetworkNum = string.Empty;
            // Worked cases with SingleNetworkFlg 1 and DeviceTypeCode other than 5: unit type 4
            // gives empty, and unit type 6 on route 2 gives empty. Unit type 6 on route 3, or unit
            // type 1, gives DstNetworkNum as text.
            if (infoTargetDevice.SingleNetworkFlg == 1 && infoTargetDevice.SrcUnitType != 4)
            {
                if (infoTargetDevice.SrcUnitType != 6 || infoTargetDevice.SrcRouteCode != 2)
                {
                    if (infoTargetDevice.DeviceTypeCode != 5)
                    {
                        targetNetworkNum = infoTargetDevice.DstNetworkNum.ToString();
                    }
                }
            }

            return targetNetworkNum;
        }

        /// <summary>
        /// 対象装置の情報「ターゲットの局番」を取得
        /// </summary>
        internal static string GetTargetStationNum(InfoBase infoBase)
        {
            InfoTargetDevice infoTargetDevice = infoBase as InfoTargetDevice;
            string targetStationNum = string.Empty;
            // The rules match the target network number except that unit type 4 is not excluded,
            // so a type-4 source still gets a target station number.
            if (infoTargetDevice.SingleNetworkFlg == 1)
            {
                if (infoTargetDevice.SrcUnitType != 6 || infoTargetDevice.SrcRouteCode != 2)
                {
                    if (infoTargetDevice.DeviceTypeCode != 5)
                    {
                        targetStationNum = infoTargetDevice.DstStationNum.ToString();
                    }
                }
            }

            return targetStationNum;
        }

        /// <summary>
        /// 対象装置の情報「他ネットワークありの有無」を取得
        /// </summary>
        internal static string GetDifferentNetwork(InfoBase infoBase)
        {
            InfoTargetDevice infoTargetDevice = infoBase as InfoTargetDevice;

            // DiffNetworkFlg is written as flag text and also gates every relay column below, each
            // of which is empty unless the flag is 1.
            string differentNw = CSVExCommon.dicFlag[infoTargetDevice.DiffNetworkFlg];

            return differentNw;
        }

        /// <summary>
        /// 対象装置の情報「中継モジュールの種類」を取得
        /// </summary>
        internal static string GetRelayModuleType(InfoBase infoBase)
        {
            InfoTargetDevice infoTargetDevice = infoBase as InfoTargetDevice;
            string relayModType = string.Empty;
            if (infoTargetDevice.DiffNetworkFlg == 1)
            {
                // The relay module type is looked up in dicSourceModuleType, so DiffUnitType must
                // be 1 to 6.
                relayModType = dicSourceModuleType[infoTargetDevice.DiffUnitType];
            }

            return relayModType;
        }

        /// <summary>
        /// 対象装置の情報「先頭Ｉ／Ｏ番号」を取得
        /// </summary>
        internal static string GetRelayStartIoNum(InfoBase infoBase)
        {
            InfoTargetDevice infoTargetDevice = infoBase as InfoTargetDevice;
            string relayStartIoNum = string.Empty;
            // Written when DiffNetworkFlg is 1 and SrcUnitType is not 4, as uppercase hexadecimal;
            // e.g. DiffSrcIoAddress 1024 gives "400".
            if (infoTargetDevice.DiffNetworkFlg == 1 && infoTargetDevice.SrcUnitType != 4)
            {
                relayStartIoNum = infoTargetDevice.DiffSrcIoAddress.ToString("X");
            }

            return relayStartIoNum;
        }

        /// <summary>
        /// 対象装置の情報「COM1:ネットワーク番号」を取得
        /// </summary>
        internal static string GetCoExNetworkNum(InfoBase infoBase)
        {
            InfoTargetDevice infoTargetDevice = infoBase as InfoTargetDevice;
            string coExNetworkNum = string.Empty;
            // This is the complement of the previous column, written only when SrcUnitType is 4,
            // so with DiffNetworkFlg 1 exactly one of the two is filled.
            if (infoTargetDevice.DiffNetworkFlg == 1 && infoTargetDevice.SrcUnitType == 4)
            {
                coExNetworkNum = infoTargetDevice.DiffDstNetworkNum.ToString();
            }

            return coExNetworkNum;
        }

        /// <summary>
        /// 対象装置の情報「COM1:局番」を取得
        /// </summary>
        internal static string GetCoExStationNum(InfoBase infoBase)
        {
            InfoTargetDevice infoTargetDevice = infoBase as InfoTargetDevice;
            string coExStationNum = string.Empty;
            // The relay station number depends only on DiffNetworkFlg, whatever the unit types
            // are.
            if (infoTargetDevice.DiffNetworkFlg == 1)
            {
                coExStationNum = infoTargetDevice.DiffDstStationNum.ToString();
            }

            return coExStationNum;
        }


        /// <summary>
        /// デバイスタイプの設定
        /// </summary>
        internal static string GetDeviceType(InfoBase infoBase)
        {
            InfoTargetDevice infoTargetDevice = infoBase as InfoTargetDevice;
            string deviceType = string.Empty;

            // Codes below 50000 are looked up in dicDeviceType and must be 1 to 5; codes of 50000
            // and above are add-in devices.
            if (50000 > infoTargetDevice.DeviceTypeCode)
            {
                // アドインでない場合
                deviceType = dicDeviceType[infoTargetDevice.DeviceTypeCode];
            }
            else
            {
                // アドインの場合
                deviceType = dicDeviceType[50000];
                // The add-in number is the code minus 50000, padded to at least three digits:
                // 50007 gives "ADDIN007", 50000 gives "ADDIN000", and the ushort maximum 65535
                // gives "ADDIN15535".
                deviceType = string.Format("ADDIN{0:000}", infoTargetDevice.DeviceTypeCode - 50000);
            }

            return deviceType;
        }

        /// <summary>
        /// 対象装置番号の設定
        /// </summary>
        internal static string GetTargetDeviceNo(InfoBase infoBase)
        {
            InfoTargetDevice infoTargetDevice = infoBase as InfoTargetDevice;

            // The device number column takes the record's Order value.
            return infoTargetDevice.Order.ToString();
        }

        /// <summary>
        /// 対象装置名の設定
        /// </summary>
        internal static string GetTargetDeviceName(InfoBase infoBase)
        {
            InfoTargetDevice infoTargetDevice = infoBase as InfoTargetDevice;

            return infoTargetDevice.DeviceName;
        }

        /// <summary>
        /// コメントの設定
        /// </summary>
        internal static string GetComment(InfoBase infoBase)
        {
            InfoTargetDevice infoTargetDevice = infoBase as InfoTargetDevice;

            return infoTargetDevice.Comment;
        }

        /// <summary>
        /// マルチＣＰＵの設定
        /// </summary>
        internal static string GetMultipleCpu(InfoBase infoBase)
        {
            InfoTargetDevice infoTargetDevice = infoBase as InfoTargetDevice;

            // MultiCpuCode must be 0 to 4, and 0 is written as NO.
            string multipleCpu = dicMultipleCpu[infoTargetDevice.MultiCpuCode];

            return multipleCpu;
        }

        /// <summary>
        /// シングルネットワークの設定
        /// </summary>
        internal static string GetSingleNetwork(InfoBase infoBase)
        {
            InfoTargetDevice infoTargetDevice = infoBase as InfoTargetDevice;

            // SingleNetworkFlg is written as flag text and, when it is 1, enables the source and
            // target connection columns above.
            string singleNetwork = CSVExCommon.dicFlag[infoTargetDevice.SingleNetworkFlg];

            return singleNetwork;
        }

        /// <summary>
        /// ラベルの環境設定でデフォルト設定を設定
        /// </summary>
        internal static string GetGlobalLabelSetting(InfoBase infoBase)
        {
            InfoTargetDevice infoTargetDevice = infoBase as InfoTargetDevice;

            // GlobalLabelFlg is written as flag text, while the label path beside it is written as
            // stored whatever this flag holds.
            string dml = CSVExCommon.dicFlag[infoTargetDevice.GlobalLabelFlg];

            return dml;
        }

        /// <summary>
        /// ラベルのパスの設定
        /// </summary>
        internal static string GetGlobalLabelPathSetting(InfoBase infoBase)
        {
            InfoTargetDevice infoTargetDevice = infoBase as InfoTargetDevice;

            return infoTargetDevice.GlobalLabelPath;
        }

        #endregion
    }
}
