/*
 * Converts one CSV device row into the boxed values stored in project data, with one static getter
 * per field. Every getter casts the shared base row to the device row type with as and reads one
 * string property from it. Code-like fields are looked up in tables held by CSVImTargetDevice or
 * CSVImCommon, and fall back to a fixed default entry when the text is not a key. Numeric fields
 * are parsed as UInt16 and fall back to zero, while free-text fields are returned unchanged. The
 * getters keep no state of their own, so they can be called in any order.
 */
using System;
using System.Text.RegularExpressions;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>CSV→ProjectData向け変換処理</summary>
    internal static class CSVImPjdDevices
    {
        /// <summary>機器種別変換</summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>機器種別</returns>
        internal static object GetDeviceTypeCode(InfoBase infoBase)
        {
            InfoPjdDevices info = infoBase as InfoPjdDevices;
            // The default is the PLC CPU entry, so an unknown type string still yields a table
            // value instead of failing.
            object ret = CSVImTargetDevice.dicDeviceType[(ushort)UICommon.DeviceType.PLC_CPU];
            if (CSVImTargetDevice.dicDeviceType.Contains(info.DeviceType))
            {
                ret = CSVImTargetDevice.dicDeviceType[info.DeviceType];
            }
            else
            {
                // ApInterfaceUnitカテゴリ相当の文字列である場合は例外処理
                Regex xxxx = new Regex("ADDIN[0-9]{3}");
                if (xxxx.IsMatch(info.DeviceType))
                {
                    ushort xxxadr;
                    // The digits after the five-character prefix are parsed; for example
                    // "ADDIN012" leaves "012", which parses as 12.
                    if (ushort.TryParse(info.DeviceType.Substring("ADDIN".Length), out xxxadr))
                    {
                        // Three digits allow values up to 999, but only 0 to 255 are mapped, so
                        // "ADDIN300" keeps the PLC CPU default.
                        if (xxxadr <= 255)
                        {
                            // The result is the ADDIN000 enum value plus the offset, boxed as
                            // Int32, so "ADDIN012" yields ADDIN000 + 12; the other branches return
                            // whatever the table stores.
                            ret = (Int32)UICommon.DeviceType.ADDIN000 + xxxadr;
                        }    
                    }
                }

            }

            return ret;
        }
        /// <summary>機器識別ID変換</summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>機器識別ID</returns>
        internal static object GetDeviceId(InfoBase infoBase)
        {
            InfoPjdDevices info = infoBase as InfoPjdDevices;
            // The fallback is a boxed int 0, while a successful parse returns a boxed UInt16, so
            // the boxed type depends on the input.
            object ret = 0;

            UInt16 TargetDeviceNo;
            // This is a decimal parse; null, empty or non-digit text and values outside 0 to 65535
            // all fail and leave the zero default.
            if (UInt16.TryParse(info.TargetDeviceNo, out TargetDeviceNo))
            {
                ret = TargetDeviceNo;
            }
            return ret;
        }

        /// <summary>機器名変換</summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>機器名</returns>
        internal static object GetDeviceName(InfoBase infoBase)
        {

            InfoPjdDevices info = infoBase as InfoPjdDevices;
            // The name is returned as read, with no trimming or validation; the comment, IP
            // address and label path getters do the same.
            return info.TargetDeviceName;
        }

        /// <summary>コメント変換</summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>コメント</returns>
        internal static object GetComment(InfoBase infoBase)
        {

            InfoPjdDevices info = infoBase as InfoPjdDevices;
            return info.Comment;
        }

        /// <summary>多重CPU参加マルチCPUコード変換</summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>多重CPU参加マルチCPUコード</returns>
        internal static object GetMultiCpuCode(InfoBase infoBase)
        {
            InfoPjdDevices info = infoBase as InfoPjdDevices;
            // Falls back to the single-CPU entry when the CSV text is not a key of the
            // multiple-CPU table.
            object ret = CSVImTargetDevice.dicMultipleCpu[(UInt16)CommonLayer.Area.CpuTypeCode.MULTIPLE_SINGLE_CPU];
            if (CSVImTargetDevice.dicMultipleCpu.Contains(info.MultipleCpu))
            {
                ret = CSVImTargetDevice.dicMultipleCpu[info.MultipleCpu];
            }
            return ret;
        }

        /// <summary>単一ネットワーク収容フラグ変換</summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>単一ネットワーク収容フラグ</returns>
        internal static object GetSingleNetworkFlg(InfoBase infoBase)
        {
            InfoPjdDevices info = infoBase as InfoPjdDevices;
            // Flags use the shared keyed flag table, and any text that is not a key maps to the
            // DISABLE value.
            object ret = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.SingleNetwork))
            {
                ret = CSVImCommon.dicFlag[info.SingleNetwork];
            }
            return ret;
        }

        /// <summary>変更元ユニット種別コード変換</summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>変更元ユニット種別コード</returns>
        internal static object GetSrcUnitType(InfoBase infoBase)
        {
            InfoPjdDevices info = infoBase as InfoPjdDevices;
            // Unknown source module text falls back to the PLC CPU entry of the source module
            // table.
            object ret = CSVImTargetDevice.dicSourceModuleType[(UInt16)UICommon.SourceModuleType.PLC_CPU];
            if (CSVImTargetDevice.dicSourceModuleType.Contains(info.SourceModuleType))
            {
                ret = CSVImTargetDevice.dicSourceModuleType[info.SourceModuleType];
            }
            return ret;
        }

        /// <summary> 変更元ネットワーク種別コード変換</summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns> 変更元ネットワーク種別コード</returns>
        internal static object GetSrcRouteCode(InfoBase infoBase)
        {
            InfoPjdDevices info = infoBase as InfoPjdDevices;
            // Unknown route text falls back to the AUTO entry of the source route table.
            object ret = CSVImTargetDevice.dicSourceRoute[(UInt16)CommonLayer.Route.SourceRoute.AUTO];
            if (CSVImTargetDevice.dicSourceRoute.Contains(info.SourceRoute))
            {
                ret = CSVImTargetDevice.dicSourceRoute[info.SourceRoute];
            }
            return ret;
        }

        /// <summary>変更元ｲﾝﾀﾌｪｰｽｱﾄﾞﾚｽ変換</summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>変更元ｲﾝﾀﾌｪｰｽｱﾄﾞﾚｽ</returns>
        internal static object GetSrcIoAddress(InfoBase infoBase)
        {
            InfoPjdDevices info = infoBase as InfoPjdDevices;
            object ret = 0;
            UInt16 SourceStartIoNum;
            // Null or empty text skips parsing and keeps zero.
            if (!string.IsNullOrEmpty(info.SourceStartIoNum))
            {
                // The start I/O number is read as hexadecimal without a prefix, so "3E0" gives
                // 992, while "0x3E0" fails and stays zero.
                if (UInt16.TryParse(info.SourceStartIoNum, System.Globalization.NumberStyles.HexNumber, null, out SourceStartIoNum))
                {
                    ret = SourceStartIoNum;
                }
            }
            return ret;
        }

        /// <summary>変更元局番変換</summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>変更元局番</returns>
        internal static object GetSrcStationNum(InfoBase infoBase)
        {
            InfoPjdDevices info = infoBase as InfoPjdDevices;
            object ret = 0;
            UInt16 SourceStationNum;
            // Station numbers are decimal, unlike the hexadecimal I/O addresses; failed parses
            // keep the boxed int 0.
            if (UInt16.TryParse(info.SourceStationNum, out SourceStationNum))
            {
                ret = SourceStationNum;
            }
            return ret;
        }

        /// <summary>中継ネットワーク番号変換</summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>中継ネットワーク番号</returns>
        internal static object GetRouteNetworkNum(InfoBase infoBase)
        {
            InfoPjdDevices info = infoBase as InfoPjdDevices;
            object ret = 0;
            UInt16 RoutedNetworkNum;
            // The routed network number uses the same decimal parse and zero fallback as the
            // station numbers.
            if (UInt16.TryParse(info.RoutedNetworkNum, out RoutedNetworkNum))
            {
                ret = RoutedNetworkNum;
            }
            return ret;
        }

        /// <summary>中継ユニット種別コード変換</summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>中継ユニット種別コード</returns>
        internal static object GetRouteUnitType(InfoBase infoBase)
        {
            InfoPjdDevices info = infoBase as InfoPjdDevices;
            // Unknown relay-route module text falls back to the PLC CPU entry of the routed module
            // table.
            object ret = CSVImTargetDevice.dicRoutedModuleType[(UInt16)UICommon.RoutedModuleType.PLC_CPU];
            if (CSVImTargetDevice.dicRoutedModuleType.Contains(info.RoutedModuleType))
            {
                ret = CSVImTargetDevice.dicRoutedModuleType[info.RoutedModuleType];
            }
            return ret;
        }


        /// <summary>中継IPｱﾄﾞﾚｽ変換</summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>中継IPｱﾄﾞﾚｽ</returns>
        internal static object GetRouteIpAddress(InfoBase infoBase)
        {
            InfoPjdDevices info = infoBase as InfoPjdDevices;
            return info.RoutedIpAddress;
        }

        /// <summary>中継局番変換</summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>中継局番</returns>
        internal static object GetRouteStationNum(InfoBase infoBase)
        {
            InfoPjdDevices info = infoBase as InfoPjdDevices;
            // Here the zero default is boxed as UInt16, so success and failure return the same
            // boxed type.
            object ret = (UInt16)0;
            UInt16 RoutedStationNum;
            if (UInt16.TryParse(info.RoutedStationNum, out RoutedStationNum))
            {
                ret = RoutedStationNum;
            }
            return ret;
        }

        /// <summary>目標ユニット種別コード変換</summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>目標ユニット種別コード</returns>
        internal static object GetDstUnitType(InfoBase infoBase)
        {
            InfoPjdDevices info = infoBase as InfoPjdDevices;
            // Unknown target module text falls back to the PLC CPU entry of the target module
            // table.
            object ret = CSVImTargetDevice.dicTargetModuleType[(UInt16)UICommon.TargetModuleType.PLC_CPU];
            if (CSVImTargetDevice.dicTargetModuleType.Contains(info.TargetModuleType))
            {
                ret = CSVImTargetDevice.dicTargetModuleType[info.TargetModuleType];
            }
            return ret;
        }

        /// <summary>目標IPｱﾄﾞﾚｽ変換</summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>目標IPｱﾄﾞﾚｽ</returns>
        internal static object GetDstIpAddress(InfoBase infoBase)
        {
            InfoPjdDevices info = infoBase as InfoPjdDevices;
            return info.TargetIpAddress;
        }

        /// <summary>目標ネットワーク番号変換</summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>目標ネットワーク番号</returns>
        internal static object GetDstNetworkNum(InfoBase infoBase)
        {
            InfoPjdDevices info = infoBase as InfoPjdDevices;
            object ret = 0;
            UInt16 TargetNetworkNum;
            // The target network number is decimal, and text that fails to parse gives a boxed int
            // 0.
            if (UInt16.TryParse(info.TargetNetworkNum, out TargetNetworkNum))
            {
                ret = TargetNetworkNum;
            }
            return ret;
        }

        /// <summary>目標局番変換</summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>目標局番</returns>
        internal static object GetDstStationNum(InfoBase infoBase)
        {
            InfoPjdDevices info = infoBase as InfoPjdDevices;
            object ret = 0;
            UInt16 TargetStationNum;
            if (UInt16.TryParse(info.TargetStationNum, out TargetStationNum))
            {
                ret = TargetStationNum;
            }
            return ret;
        }

        /// <summary>異ネットワークフラグ変換</summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>異ネットワークフラグ</returns>
        internal static object GetDiffNetworkFlg(InfoBase infoBase)
        {
            InfoPjdDevices info = infoBase as InfoPjdDevices;
            // The different-network flag is mapped like the single-network flag and defaults to
            // DISABLE.
            object ret = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.DifferentNetwork))
            {
                ret = CSVImCommon.dicFlag[info.DifferentNetwork];
            }
            return ret;
        }

        /// <summary>異ネットワーク時中継先ユニット種別コード変換</summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>異ネットワーク時中継先ユニット種別コード</returns>
        internal static object GetDiffUnitType(InfoBase infoBase)
        {
            InfoPjdDevices info = infoBase as InfoPjdDevices;
            // Unknown relay module text falls back to the PLC CPU entry of the relay module table.
            object ret = CSVImTargetDevice.dicRelayModuleType[(UInt16)UICommon.RelayModuleType.PLC_CPU];
            if (CSVImTargetDevice.dicRelayModuleType.Contains(info.RelayModuleType))
            {
                ret = CSVImTargetDevice.dicRelayModuleType[info.RelayModuleType];
            }
            return ret;
        }

        /// <summary>異ネットワーク時中継元ｲﾝﾀﾌｪｰｽｱﾄﾞﾚｽ変換</summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>異ネットワーク時中継元ｲﾝﾀﾌｪｰｽｱﾄﾞﾚｽ</returns>
        internal static object GetDiffSrcIoAddress(InfoBase infoBase)
        {
            InfoPjdDevices info = infoBase as InfoPjdDevices;
            object ret = (UInt16)0;
            UInt16 RelayStartIoNum;
            if (!string.IsNullOrEmpty(info.RelayStartIoNum))
            {
                // The relay start I/O number is hexadecimal like the source address, so "FF" gives
                // 255; null or empty text keeps the boxed UInt16 zero.
                if (UInt16.TryParse(info.RelayStartIoNum, System.Globalization.NumberStyles.HexNumber, null, out RelayStartIoNum))
                {
                    ret = RelayStartIoNum;
                }
            }
            return ret;
        }

        /// <summary>異ネットワーク時中継先ネットワーク番号変換</summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>異ネットワーク時中継先ネットワーク番号</returns>
        internal static object GetDiffDstNetworkNum(InfoBase infoBase)
        {
            InfoPjdDevices info = infoBase as InfoPjdDevices;
            object ret = 0;
            UInt16 CoExNetworkNum;
            // The relay network number is decimal, and a failed parse gives a boxed int 0.
            if (UInt16.TryParse(info.CoExNetworkNum, out CoExNetworkNum))
            {
                ret = CoExNetworkNum;
            }
            return ret;
        }

        /// <summary>異ネットワーク時中継先局番変換</summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>異ネットワーク時中継先局番</returns>
        internal static object GetDiffDstStationNum(InfoBase infoBase)
        {
            InfoPjdDevices info = infoBase as InfoPjdDevices;
            object ret = (UInt16)0;
            UInt16 CoExStationNum;
            // The relay station number keeps a UInt16 zero default, matching the routed station
            // number getter.
            if (UInt16.TryParse(info.CoExStationNum, out CoExStationNum))
            {
                ret = CoExStationNum;
            }
            return ret;
        }

        /// <summary>並び順変換</summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>並び順</returns>
        internal static object GetOrder(InfoBase infoBase)
        {
            InfoPjdDevices info = infoBase as InfoPjdDevices;
            object ret = 0;
            UInt16 TargetDeviceNo;
            // The order reuses the target device number, so for the same row it always equals the
            // value returned as the device ID.
            if (UInt16.TryParse(info.TargetDeviceNo, out TargetDeviceNo))
            {
                ret = TargetDeviceNo;
            }
            return ret;
        }

        /// <summary>削除フラグ変換</summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>削除フラグ</returns>
        internal static object GetDeleteFlg(InfoBase infoBase)
        {
            // The delete flag ignores the row and is always a boxed UInt16 zero.
            return (UInt16)0;
        }

        /// <summary>ｸﾞﾛｰﾊﾞﾙラベル対象フラグ変換</summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>ｸﾞﾛｰﾊﾞﾙラベル対象フラグ</returns>
        internal static object GetGlobalLabelFlg(InfoBase infoBase)
        {
            InfoPjdDevices info = infoBase as InfoPjdDevices;
            object ret = CSVImCommon.dicFlag["DISABLE"];
            // The global label flag uses the same flag table and DISABLE default as the other
            // flags.
            if (CSVImCommon.dicFlag.ContainsKey(info.GlobalLabelFlg))
            {
                ret = CSVImCommon.dicFlag[info.GlobalLabelFlg];
            }
            return ret;
        }

        /// <summary>ﾌﾟﾛｼﾞｪｸﾄﾗﾍﾞﾙﾌｧｲﾙﾊﾟｽ変換</summary>
        /// <param name="infoBase">取得先データ</param>
        /// <returns>ﾌﾟﾛｼﾞｪｸﾄﾗﾍﾞﾙﾌｧｲﾙﾊﾟｽ</returns>
        internal static object GetGlobalLabelPath(InfoBase infoBase)
        {
            InfoPjdDevices info = infoBase as InfoPjdDevices;
            // The label file path is passed through with no check that it exists.
            return info.GlobalLabelPath;
        }
    }
}
