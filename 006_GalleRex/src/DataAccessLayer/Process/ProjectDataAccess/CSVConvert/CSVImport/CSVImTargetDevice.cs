/*
 * Validates target-device cells during CSV import: device number, name and comment, CPU type and
 * multiple-CPU slot, the source, routed and final-station route settings, the relay-station
 * settings and the global-label import options. Each Check method forwards the cell, its DataRow
 * and CID to CheckCommon, with either a fixed key for CheckNumber or CheckString, or one of the
 * static lists for CheckList. It returns that UInt16 status unchanged, and no method here adds a
 * second check. The OrderedDictionary tables pair the same strings as the lists with enum codes.
 * Every table holds boxed UInt16 values except dicTargetModuleType, which holds boxed Byte.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using CommonDefine;
using DataAccessLayer;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using CLRWrapperMESIFLIB;
using GlobalMisc;
using ModelDef;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    internal static class CSVImTargetDevice
    {
        /// <summary>
        /// Maps each device type string to its DATACLASSDef.DEVDEV_TYPE code as a boxed UInt16.
        /// Keys and order match listDeviceType, which is the list CheckDeviceType validates
        /// against.
        /// </summary>
        static internal System.Collections.Specialized.OrderedDictionary dicDeviceType
            = new System.Collections.Specialized.OrderedDictionary()
            {
                {CSVExDefine.StrRCPU,(UInt16)DATACLASSDef.DEVDEV_TYPE.DEVDEV_TYPE_RCPU},
                {CSVExDefine.StrQCPU,(UInt16)DATACLASSDef.DEVDEV_TYPE.DEVDEV_TYPE_QCPU},
                {CSVExDefine.StrLCPU,(UInt16)DATACLASSDef.DEVDEV_TYPE.DEVDEV_TYPE_LCPU},
                {CSVExDefine.StrFX5CPU,(UInt16)DATACLASSDef.DEVDEV_TYPE.DEVDEV_TYPE_FX5CPU},
                {CSVExDefine.StrFXCPU,(UInt16)DATACLASSDef.DEVDEV_TYPE.DEVDEV_TYPE_FXCPU},
                {CSVExDefine.StrADDIN,(UInt16)DATACLASSDef.DEVDEV_TYPE.DEVDEV_TYPE_ADDIN},

            };
        /// <summary>
        /// Multiple-CPU setting: StrNO maps to NON_SETTING, and StrCPU1 through StrCPU4 map to
        /// CPU_ONE through CPU_FOUR. listMultipleCpu holds the same five keys in the same order.
        /// </summary>
        static internal System.Collections.Specialized.OrderedDictionary dicMultipleCpu
            = new System.Collections.Specialized.OrderedDictionary()
            {
                {CSVExDefine.StrNO,(UInt16)DATACLASSDef.MULTIPLE_CPU.NON_SETTING},
                {CSVExDefine.StrCPU1,(UInt16)DATACLASSDef.MULTIPLE_CPU.CPU_ONE},
                {CSVExDefine.StrCPU2,(UInt16)DATACLASSDef.MULTIPLE_CPU.CPU_TWO},
                {CSVExDefine.StrCPU3,(UInt16)DATACLASSDef.MULTIPLE_CPU.CPU_THREE},
                {CSVExDefine.StrCPU4,(UInt16)DATACLASSDef.MULTIPLE_CPU.CPU_FOUR},

            };
        /// <summary>
        /// Source module types, six entries with MODDEFWRAPPER_Module_Definition.ModuleType codes.
        /// dicRelayModuleType has the same six pairs, while dicRoutedModuleType omits StrCCLINK and
        /// StrMESIF.
        /// </summary>
        static internal System.Collections.Specialized.OrderedDictionary dicSourceModuleType
            = new System.Collections.Specialized.OrderedDictionary()
            {
                {CSVExDefine.StrCCIECONT,(UInt16)MODDEFWRAPPER_Module_Definition.ModuleType.CCIECONT},
                {CSVExDefine.StrCCIEFIELD,(UInt16)MODDEFWRAPPER_Module_Definition.ModuleType.CCIEFIELD},
                {CSVExDefine.StrMELSECNETH,(UInt16)MODDEFWRAPPER_Module_Definition.ModuleType.MELSECNETH},
                {CSVExDefine.StrCCLINK,(UInt16)MODDEFWRAPPER_Module_Definition.ModuleType.CCLINK},
                {CSVExDefine.StrETHERNET,(UInt16)MODDEFWRAPPER_Module_Definition.ModuleType.ETHERNET},
                {CSVExDefine.StrMESIF,(UInt16)MODDEFWRAPPER_Module_Definition.ModuleType.MESIF},

            };
        /// <summary>
        /// Source routing strings mapped to CommDefine.SourceRouting codes; listSourceRoute carries
        /// the same four strings in the same order.
        /// </summary>
        static internal System.Collections.Specialized.OrderedDictionary dicSourceRoute
            = new System.Collections.Specialized.OrderedDictionary()
            {
                {CSVExDefine.StrDIRECT_ETHERNET,(UInt16)CommDefine.SourceRouting.DIRECT_ETHERNET},
                {CSVExDefine.StrDIRECT_CPU,(UInt16)CommDefine.SourceRouting.DIRECT_CPU},
                {CSVExDefine.StrVIA_ETHERNET,(UInt16)CommDefine.SourceRouting.VIA_ETHERNET},
                {CSVExDefine.StrVIA_CPU,(UInt16)CommDefine.SourceRouting.VIA_CPU}
            };

        /// <summary>
        /// Routed-station module types, a four-entry subset of the source table. A StrCCLINK or
        /// StrMESIF value that passes CheckSourceModuleType therefore fails CheckRoutedModuleType.
        /// </summary>
        static internal System.Collections.Specialized.OrderedDictionary dicRoutedModuleType
            = new System.Collections.Specialized.OrderedDictionary()
            {
                {CSVExDefine.StrCCIECONT,(UInt16)MODDEFWRAPPER_Module_Definition.ModuleType.CCIECONT},
                {CSVExDefine.StrCCIEFIELD,(UInt16)MODDEFWRAPPER_Module_Definition.ModuleType.CCIEFIELD},
                {CSVExDefine.StrMELSECNETH,(UInt16)MODDEFWRAPPER_Module_Definition.ModuleType.MELSECNETH},
                {CSVExDefine.StrETHERNET,(UInt16)MODDEFWRAPPER_Module_Definition.ModuleType.ETHERNET},
            };
        /// <summary>
        /// Final-station module types map to ModuleAdaptabilityDef.TYPE_MENU codes boxed as Byte,
        /// not UInt16. Reading one back requires unboxing as Byte, because unboxing a boxed Byte as
        /// UInt16 throws InvalidCastException.
        /// </summary>
        static internal System.Collections.Specialized.OrderedDictionary dicTargetModuleType
            = new System.Collections.Specialized.OrderedDictionary()
            {
                {CSVExDefine.StrETHERNET_ADP, (Byte)ModuleAdaptabilityDef.TYPE_MENU.ADAPTABLE_ETHERNET},
                {CSVExDefine.StrETHERNET_L, (Byte)ModuleAdaptabilityDef.TYPE_MENU.ADAPTABLE_ETHERNET_L},
               
            };
        static internal System.Collections.Specialized.OrderedDictionary dicRelayModuleType
            = new System.Collections.Specialized.OrderedDictionary()
            {
                {CSVExDefine.StrCCIECONT,(UInt16)MODDEFWRAPPER_Module_Definition.ModuleType.CCIECONT},
                {CSVExDefine.StrCCIEFIELD,(UInt16)MODDEFWRAPPER_Module_Definition.ModuleType.CCIEFIELD},
                {CSVExDefine.StrMELSECNETH,(UInt16)MODDEFWRAPPER_Module_Definition.ModuleType.MELSECNETH},
                {CSVExDefine.StrCCLINK,(UInt16)MODDEFWRAPPER_Module_Definition.ModuleType.CCLINK},
                {CSVExDefine.StrETHERNET,(UInt16)MODDEFWRAPPER_Module_Definition.ModuleType.ETHERNET},
                {CSVExDefine.StrMESIF,(UInt16)MODDEFWRAPPER_Module_Definition.ModuleType.MESIF},
            };
        /// <summary>
        /// Allowed device type strings for CheckDeviceType; they must stay in step with the keys of
        /// dicDeviceType.
        /// </summary>
        static internal List<string> listDeviceType = new List<string>()
        {
            CSVExDefine.StrRCPU,
            CSVExDefine.StrQCPU,
            CSVExDefine.StrLCPU,
            CSVExDefine.StrFX5CPU,
            CSVExDefine.StrFXCPU,
            CSVExDefine.StrADDIN
        };
        static internal List<string> listMultipleCpu = new List<string>()
        {
            CSVExDefine.StrNO,
            CSVExDefine.StrCPU1,
            CSVExDefine.StrCPU2,
            CSVExDefine.StrCPU3,
            CSVExDefine.StrCPU4
        };
        /// <summary>
        /// Disable/enable choice for the single-network setting. listDifferentNetwork and
        /// listGlobalLabelSetting hold the same two strings as separate instances, so editing one
        /// list leaves the other columns' choices unchanged.
        /// </summary>
        static internal List<string> listSingleNetwork = new List<string>()
        {
            CSVExDefine.StrDISABLE,
            CSVExDefine.StrENABLE,
        };
        static internal List<string> listSourceModuleType = new List<string>()
        {
            CSVExDefine.StrCCIECONT,
            CSVExDefine.StrCCIEFIELD,
            CSVExDefine.StrMELSECNETH,
            CSVExDefine.StrCCLINK,
            CSVExDefine.StrETHERNET,
            CSVExDefine.StrMESIF
        };
        static internal List<string> listSourceRoute = new List<string>()
        {
            CSVExDefine.StrDIRECT_ETHERNET,
            CSVExDefine.StrDIRECT_CPU,
            CSVExDefine.StrVIA_ETHERNET,
            CSVExDefine.StrVIA_CPU
        };
        /// <summary>
        /// Four strings, matching dicRoutedModuleType; CheckRoutedModuleType uses this shorter list
        /// rather than listSourceModuleType.
        /// </summary>
        static internal List<string> listRoutedModuleType = new List<string>()
        {
            CSVExDefine.StrCCIECONT,
            CSVExDefine.StrCCIEFIELD,
            CSVExDefine.StrMELSECNETH,
            CSVExDefine.StrETHERNET
        };
        /// <summary>
        /// Only StrETHERNET_ADP and StrETHERNET_L are accepted for the final station's module type,
        /// and dicTargetModuleType holds the same two keys in the same order.
        /// </summary>
        static internal List<string> listTargetModuleType = new List<string>()
        {
            CSVExDefine.StrETHERNET_ADP,
            CSVExDefine.StrETHERNET_L
        };
        static internal List<string> listDifferentNetwork = new List<string>()
        {
            CSVExDefine.StrDISABLE,
            CSVExDefine.StrENABLE,
        };
        /// <summary>
        /// Same six strings as listSourceModuleType, kept as a separate instance for the
        /// relay-station column.
        /// </summary>
        static internal List<string> listRelayModuleType = new List<string>()
        {
            CSVExDefine.StrCCIECONT,
            CSVExDefine.StrCCIEFIELD,
            CSVExDefine.StrMELSECNETH,
            CSVExDefine.StrCCLINK,
            CSVExDefine.StrETHERNET,
            CSVExDefine.StrMESIF
        };
        static internal List<string> listGlobalLabelSetting = new List<string>()
        {
            CSVExDefine.StrDISABLE,
            CSVExDefine.StrENABLE,
        };

        /// <summary>
        /// Numeric check under "DEVICES_ID". CSVImDeviceTagComponent.CheckTargetDeviceNo checks the
        /// same key and then confirms that the number refers to an existing target device.
        /// </summary>
        static internal UInt16 CheckTargetDeviceNo(string str, DataRow row, CSVExDefine.CID cid)
        {
            //ターゲットデバイスNo（数値）
            return CheckCommon.CheckNumber("DEVICES_ID", str, row, cid);
        }
        static internal UInt16 CheckTargetDeviceName(string str, DataRow row, CSVExDefine.CID cid)
        {
            //ターゲットデバイス名称
            return CheckCommon.CheckString("DEVICES_NAME", str, row, cid);
        }
        static internal UInt16 CheckComment(string str, DataRow row, CSVExDefine.CID cid)
        {
            // コメント
            return CheckCommon.CheckString("DEVICE_COMMENT", str, row, cid);
        }
        /// <summary>
        /// Only the six strings in listDeviceType pass.
        /// </summary>
        static internal UInt16 CheckDeviceType(string str, DataRow row, CSVExDefine.CID cid)
        {
            //リストにあるかチェック
            return CheckCommon.CheckList(listDeviceType, str, row, cid);
        }
        static internal UInt16 CheckMultipleCpu(string str, DataRow row, CSVExDefine.CID cid)
        {
            //リストにあるかチェック
            return CheckCommon.CheckList(listMultipleCpu, str, row, cid);
        }
        static internal UInt16 CheckSingleNetwork(string str, DataRow row, CSVExDefine.CID cid)
        {
            //リストにあるかチェック
            return CheckCommon.CheckList(listSingleNetwork, str, row, cid);
        }
        static internal UInt16 CheckSourceModuleType(string str, DataRow row, CSVExDefine.CID cid)
        {
            //リストにあるかチェック
            return CheckCommon.CheckList(listSourceModuleType, str, row, cid);
        }
        static internal UInt16 CheckSourceRoute(string str, DataRow row, CSVExDefine.CID cid)
        {
            //リストにあるかチェック
            return CheckCommon.CheckList(listSourceRoute, str, row, cid);
        }
        /// <summary>
        /// The source start I/O number is checked with CheckString under "SOURCE_IO_ADDRESS", not
        /// with CheckNumber.
        /// </summary>
        static internal UInt16 CheckSourceStartIoNum(string str, DataRow row, CSVExDefine.CID cid)
        {
            return CheckCommon.CheckString("SOURCE_IO_ADDRESS", str, row, cid);
        }
        //  制御局・管理局の局番
        static internal UInt16 CheckSourceStationNum(string str, DataRow row, CSVExDefine.CID cid)
        {
            //数値であるかチェック
            return CheckCommon.CheckNumber("SOURCE_STATION_NUMBER", str, row, cid);
        }
        // 中継局IPアドレス
        static internal UInt16 CheckRoutedIpAddress(string str, DataRow row, CSVExDefine.CID cid)
        {
            // The routed station's IP address is a string check only; this method does not parse
            // its parts.
            return CheckCommon.CheckString("ROUTING_SYSTEM_IP_ADDRESS",str,row,cid);
        }
        // 中継局のモジュールの種類
        static internal UInt16 CheckRoutedModuleType(string str, DataRow row, CSVExDefine.CID cid)
        {
            //リストにあるかチェック
            return CheckCommon.CheckList(listRoutedModuleType,str,row,cid);
        }
        /// <summary>
        /// The routed station's network number and station number each go through CheckNumber under
        /// their own keys.
        /// </summary>
        static internal UInt16 CheckRoutedNetworkNum(string str, DataRow row, CSVExDefine.CID cid)
        {
            //数値であるかチェック
            return CheckCommon.CheckNumber("ROUTING_SYSTEM_NETWORK_NUMBER", str, row, cid);
        }
        static internal UInt16 CheckRoutedStationNum(string str, DataRow row, CSVExDefine.CID cid)
        {
            //数値であるかチェック
            return CheckCommon.CheckNumber("ROUTING_SYSTEM_STATION_NUMBER", str, row, cid);
        }
        // 対象局（最終局）のモジュールの種類
        static internal UInt16 CheckTargetModuleType(string str, DataRow row, CSVExDefine.CID cid)
        {
            //リストにあるかチェック
            return CheckCommon.CheckList(listTargetModuleType,str,row,cid);
        }
        // 対象局（最終局）のIPアドレス
        static internal UInt16 CheckTargetIpAddress(string str, DataRow row, CSVExDefine.CID cid)
        {
            // The destination IP address is likewise a string check, under
            // "DESTINATION_IP_ADDRESS".
            return CheckCommon.CheckString("DESTINATION_IP_ADDRESS", str, row, cid);
        }
        /// <summary>
        /// The final station's network and station numbers are numeric checks under the
        /// "DESTINATION_" keys.
        /// </summary>
        static internal UInt16 CheckTargetNetworkNum(string str, DataRow row, CSVExDefine.CID cid)
        {
            //数値であるかチェック
            return CheckCommon.CheckNumber("DESTINATION_NETWORK_NUMBER", str, row, cid);
        }
        static internal UInt16 CheckTargetStationNum(string str, DataRow row, CSVExDefine.CID cid)
        {
            //数値であるかチェック
            return CheckCommon.CheckNumber("DESTINATION_STATION_NUMBER", str, row, cid);
        }
        
 
        ///////////////////////////////////////デバイス通信設定//////////////////////////////////////////////////
        static internal UInt16 CheckDifferentNetwork(string str, DataRow row, CSVExDefine.CID cid)
        {
            //リストにあるかチェック
            return CheckCommon.CheckList(listDifferentNetwork,str,row,cid);
        }
        // 中継局のモジュールの種類
        static internal UInt16 CheckRelayModuleType(string str, DataRow row, CSVExDefine.CID cid)
        {
            //リストにあるかチェック
            return CheckCommon.CheckList(listRelayModuleType, str, row, cid);
        }
        // -----D中継局
        static internal UInt16 CheckRelayStartIoNum(string str, DataRow row, CSVExDefine.CID cid)
        {
            // The relay station's start I/O number uses a string check under the "D-"-prefixed
            // key, the same way CheckSourceStartIoNum handles the source station's value.
            return CheckCommon.CheckString("D-SOURCE_IO_ADDRESS", str, row, cid);
        }
        // ネットワーク番号（D中継局）
        static internal UInt16 CheckCoExNetworkNum(string str, DataRow row, CSVExDefine.CID cid)
        {
            //数値であるかチェック
            return CheckCommon.CheckNumber("D-DESTINATION_NETWORK_NUMBER", str, row, cid);
        }
        // 局番（D中継局）
        static internal UInt16 CheckCoExStationNum(string str, DataRow row, CSVExDefine.CID cid)
        {
            //数値であるかチェック
            return CheckCommon.CheckNumber("D-DESTINATION_STATION_NUMBER", str, row, cid);
        }
        
        ///////////////////////////////////////GX DEVELOPER取込み//////////////////////////////////////////////
        //グローバルラベルの設定
        static internal UInt16 CheckGlobalLabelSetting(string str, DataRow row, CSVExDefine.CID cid)
        {
            //リストにあるかチェック
            return CheckCommon.CheckList(listGlobalLabelSetting,str,row,cid);
        }

        // グローバルラベルのインポート元
        static internal UInt16 CheckGlobalLabelPathSetting(string str, DataRow row, CSVExDefine.CID cid)
        {
            //グローバルラベルのインポート元
            return CheckCommon.CheckString("GLOBAL_LABEL_IMPORT_SOURCE", str, row, cid);
        }

    }
}
