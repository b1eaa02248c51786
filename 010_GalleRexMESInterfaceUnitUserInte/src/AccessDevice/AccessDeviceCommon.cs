/*
 * Builds the value lists for device-access combo boxes and grid columns, and picks a route diagram
 * for one device-access entry. Each Set method fills an array or list of tuples (numeric code,
 * empty string, key string) and hands it to ResourceHelper.SetCombo. The grid-column variants
 * start with a blank entry, which the single-setting ComboBox variants leave out. Several setting
 * lists depend on a value passed in (device type, source unit type), so each list matches only the
 * value given at that call. GetRouteImage reduces five numeric settings to three enums through
 * private helpers and looks the triple up in a static table of icons.
 */
using System;
using System.Collections.Generic;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;
using System.Drawing;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.AccessDevice
{
    /// <summary>
    /// Holds no per-call state; apart from the shared route table, each method builds a fresh array
    /// or list every time it runs.
    /// </summary>
    public static class AccessDeviceCommon
    {
        /// <summary>
        /// Declared const, so code that references it compiles the value 64 into its own build.
        /// </summary>
        public const int AccessDeviceMaxCount = 64;

        /// <summary>
        /// Fills the grid-column device-type list. Code 0 with an empty key comes first so a row
        /// can show no type, followed by codes 1 to 5.
        /// </summary>
        public static void SetComboDeviceType(DataGridViewComboBoxColumn combo)
        {
            var item = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>(0, string.Empty, string.Empty),
                Tuple.Create<ushort, string, string>(1, string.Empty, "CommonDefine_DeviceType_RCPU"),
                Tuple.Create<ushort, string, string>(2, string.Empty, "CommonDefine_DeviceType_QCPU"),
                Tuple.Create<ushort, string, string>(3, string.Empty, "CommonDefine_DeviceType_LCPU"),
                Tuple.Create<ushort, string, string>(4, string.Empty, "CommonDefine_DeviceType_FX5CPU"),
                Tuple.Create<ushort, string, string>(5, string.Empty, "CommonDefine_DeviceType_FXCPU"),
            };
            // The array is passed by ref, so AMAccessoryIF can replace the reference. SetCombo
            // receives whatever array the variable holds after this call returns.
            AMAccessoryIF.AddItemsComboDeviceType(ref item);
            ResourceHelper.SetCombo(combo, item);
        }

        /// <summary>
        /// Uses the same codes 1 to 5 as the grid version, but without the blank code 0, then
        /// applies the same add-in step.
        /// </summary>
        public static void SetSettingComboDeviceType(ComboBox combo)
        {
            var item = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>(1, string.Empty, "CommonDefine_DeviceType_RCPU"),
                Tuple.Create<ushort, string, string>(2, string.Empty, "CommonDefine_DeviceType_QCPU"),
                Tuple.Create<ushort, string, string>(3, string.Empty, "CommonDefine_DeviceType_LCPU"),
                Tuple.Create<ushort, string, string>(4, string.Empty, "CommonDefine_DeviceType_FX5CPU"),
                Tuple.Create<ushort, string, string>(5, string.Empty, "CommonDefine_DeviceType_FXCPU"),
            };
            AMAccessoryIF.AddItemsComboDeviceType(ref item);
            ResourceHelper.SetCombo(combo, item);
        }

        /// <summary>
        /// The blank entry uses 65535 instead of 0 because 0 is already the "none" choice. GetCpuNo
        /// maps 65535, like 0, to CpuNo.NONE.
        /// </summary>
        public static void SetComboMultiCPU(DataGridViewComboBoxColumn combo)
        {
            var item = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>(65535, string.Empty, string.Empty),
                Tuple.Create<ushort, string, string>(0, string.Empty, "CommonDefine_MultiCPU_None"),
                Tuple.Create<ushort, string, string>(1, string.Empty, "CommonDefine_MultiCPU_CPU1"),
                Tuple.Create<ushort, string, string>(2, string.Empty, "CommonDefine_MultiCPU_CPU2"),
                Tuple.Create<ushort, string, string>(3, string.Empty, "CommonDefine_MultiCPU_CPU3"),
                Tuple.Create<ushort, string, string>(4, string.Empty, "CommonDefine_MultiCPU_CPU4"),
            };
            ResourceHelper.SetCombo(combo, item);
        }

        /// <summary>
        /// Settings-dialog variant: the 65535 blank is dropped, so the first choice offered is code
        /// 0.
        /// </summary>
        public static void SetSettingComboMultiCPU(ComboBox combo)
        {
            var item = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>(0, string.Empty, "CommonDefine_MultiCPU_None"),
                Tuple.Create<ushort, string, string>(1, string.Empty, "CommonDefine_MultiCPU_CPU1"),
                Tuple.Create<ushort, string, string>(2, string.Empty, "CommonDefine_MultiCPU_CPU2"),
                Tuple.Create<ushort, string, string>(3, string.Empty, "CommonDefine_MultiCPU_CPU3"),
                Tuple.Create<ushort, string, string>(4, string.Empty, "CommonDefine_MultiCPU_CPU4"),
            };
            ResourceHelper.SetCombo(combo, item);
        }

        /// <summary>
        /// Network grid list: a 65535 blank, then codes 0, 1 and 2. This file has no
        /// settings-dialog counterpart for it.
        /// </summary>
        public static void SetComboNetwork(DataGridViewComboBoxColumn combo)
        {
            var item = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>(65535, string.Empty, string.Empty),
                Tuple.Create<ushort, string, string>(0, string.Empty, "CommonDefine_Network_None"),
                Tuple.Create<ushort, string, string>(1, string.Empty, "CommonDefine_Network_Same"),
                Tuple.Create<ushort, string, string>(2, string.Empty, "CommonDefine_Network_Diff"),
            };
            ResourceHelper.SetCombo(combo, item);
        }

        /// <summary>
        /// Unit-type grid list covering codes 0 to 7 behind a 65535 blank. The destination codes 8
        /// and 9 from SetSettingComboDstUnitType are not in it, so those values have no entry in
        /// this column.
        /// </summary>
        public static void SetComboUnitType(DataGridViewComboBoxColumn combo)
        {
            var item = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>(65535, string.Empty, string.Empty),
                Tuple.Create<ushort, string, string>(0, string.Empty, "CommonDefine_UnitType_Own"),
                Tuple.Create<ushort, string, string>(1, string.Empty, "CommonDefine_UnitType_CCLinkIEControl"),
                Tuple.Create<ushort, string, string>(2, string.Empty, "CommonDefine_UnitType_CCLinkIEField"),
                Tuple.Create<ushort, string, string>(3, string.Empty, "CommonDefine_UnitType_MELSECNETH"),
                Tuple.Create<ushort, string, string>(4, string.Empty, "CommonDefine_UnitType_CCLink"),
                Tuple.Create<ushort, string, string>(5, string.Empty, "CommonDefine_UnitType_Ethernet"),
                Tuple.Create<ushort, string, string>(6, string.Empty, "CommonDefine_UnitType_MES"),
                Tuple.Create<ushort, string, string>(7, string.Empty, "CommonDefine_UnitType_CPU"),
            };
            ResourceHelper.SetCombo(combo, item);
        }

        /// <summary>
        /// Offers source via methods depending on deviceType. For example, deviceType 4 gives codes
        /// 2 and 4, deviceType 5 gives code 1, and deviceType 1 gives codes 1 to 4.
        /// </summary>
        public static void SetSettingComboSrcViaMethod(ComboBox combo, ushort deviceType)
        {
            var itemList = new List<Tuple<ushort, string, string>>();
            
            // deviceType 4 keeps only the two CPU methods, codes 2 and 4, in that order.
            if (4 == deviceType)
            {
                itemList.Add(Tuple.Create<ushort, string, string>(2, string.Empty, "CommonDefine_ViaMethod_DirectCPU"));
                itemList.Add(Tuple.Create<ushort, string, string>(4, string.Empty, "CommonDefine_ViaMethod_ViaCPU"));
            }
            else if (5 == deviceType)
            {
                // deviceType 5 narrows the list to direct Ethernet, code 1, alone.
                itemList.Add(Tuple.Create<ushort, string, string>(1, string.Empty, "CommonDefine_ViaMethod_DirectEthernet"));
            }
            else
            {
                // Every other deviceType, including 1 to 3 and any unlisted code such as 0, gets
                // all four methods in code order.
                itemList.Add(Tuple.Create<ushort, string, string>(1, string.Empty, "CommonDefine_ViaMethod_DirectEthernet"));
                itemList.Add(Tuple.Create<ushort, string, string>(2, string.Empty, "CommonDefine_ViaMethod_DirectCPU"));
                itemList.Add(Tuple.Create<ushort, string, string>(3, string.Empty, "CommonDefine_ViaMethod_ViaEthernet"));
                itemList.Add(Tuple.Create<ushort, string, string>(4, string.Empty, "CommonDefine_ViaMethod_ViaCPU"));
            }

            ResourceHelper.SetCombo(combo, itemList.ToArray());
        }

        /// <summary>
        /// Offers source unit types depending on deviceType. Code 6 is the only source unit type
        /// for which GetOwnEther returns something other than NONE.
        /// </summary>
        public static void SetSettingComboSrcUnitType(ComboBox combo, ushort deviceType)
        {
            var itemList = new List<Tuple<ushort, string, string>>();

            if (5 == deviceType)
            {
                // For deviceType 5 the only choice is code 6, which steers GetRouteImage toward
                // the OWNETHER rows once a network flag is 1.
                itemList.Add(Tuple.Create<ushort, string, string>(6, string.Empty, "CommonDefine_UnitType_MES"));
            }
            else
            {
                // Any other deviceType gets codes 1 to 6. Codes 0 and 7 from the grid list are not
                // offered here.
                itemList.Add(Tuple.Create<ushort, string, string>(1, string.Empty, "CommonDefine_UnitType_CCLinkIEControl"));
                itemList.Add(Tuple.Create<ushort, string, string>(2, string.Empty, "CommonDefine_UnitType_CCLinkIEField"));
                itemList.Add(Tuple.Create<ushort, string, string>(3, string.Empty, "CommonDefine_UnitType_MELSECNETH"));
                itemList.Add(Tuple.Create<ushort, string, string>(4, string.Empty, "CommonDefine_UnitType_CCLink"));
                itemList.Add(Tuple.Create<ushort, string, string>(5, string.Empty, "CommonDefine_UnitType_Ethernet"));
                itemList.Add(Tuple.Create<ushort, string, string>(6, string.Empty, "CommonDefine_UnitType_MES"));
            }

            ResourceHelper.SetCombo(combo, itemList.ToArray());
        }

        /// <summary>
        /// Via list is fixed at codes 1, 2, 3 and 5. Code 4 is left out, and in the relay list code
        /// 4 is the sole counterpart of these four.
        /// </summary>
        public static void SetSettingComboViaUnitType(ComboBox combo)
        {
            var item = new Tuple<ushort, string, string>[]
            {
                Tuple.Create<ushort, string, string>(1, string.Empty, "CommonDefine_UnitType_CCLinkIEControl"),
                Tuple.Create<ushort, string, string>(2, string.Empty, "CommonDefine_UnitType_CCLinkIEField"),
                Tuple.Create<ushort, string, string>(3, string.Empty, "CommonDefine_UnitType_MELSECNETH"),
                Tuple.Create<ushort, string, string>(5, string.Empty, "CommonDefine_UnitType_Ethernet"),
            };
            ResourceHelper.SetCombo(combo, item);
        }

        /// <summary>
        /// Relay choices depend on srcUnitType and pair code 4 with the other network kinds.
        /// </summary>
        public static void SetSettingComboRelayUnitType(ComboBox combo, ushort srcUnitType)
        {
            var itemList = new List<Tuple<ushort, string, string>>();

            // Source 4 offers relays 1, 2, 3 and 5, that is every code from 1 to 5 except 4
            // itself.
            if (4 == srcUnitType)
            {
                itemList.Add(Tuple.Create<ushort, string, string>(1, string.Empty, "CommonDefine_UnitType_CCLinkIEControl"));
                itemList.Add(Tuple.Create<ushort, string, string>(2, string.Empty, "CommonDefine_UnitType_CCLinkIEField"));
                itemList.Add(Tuple.Create<ushort, string, string>(3, string.Empty, "CommonDefine_UnitType_MELSECNETH"));
                itemList.Add(Tuple.Create<ushort, string, string>(5, string.Empty, "CommonDefine_UnitType_Ethernet"));
            }
            else if (1 == srcUnitType ||
                     2 == srcUnitType ||
                     3 == srcUnitType ||
                     5 == srcUnitType)
            {
                // Sources 1, 2, 3 or 5 offer only relay 4.
                itemList.Add(Tuple.Create<ushort, string, string>(4, string.Empty, "CommonDefine_UnitType_CCLink"));
            }
            else
            {
                // Any other source, such as 6 or 0, offers all five codes from 1 to 5.
                itemList.Add(Tuple.Create<ushort, string, string>(1, string.Empty, "CommonDefine_UnitType_CCLinkIEControl"));
                itemList.Add(Tuple.Create<ushort, string, string>(2, string.Empty, "CommonDefine_UnitType_CCLinkIEField"));
                itemList.Add(Tuple.Create<ushort, string, string>(3, string.Empty, "CommonDefine_UnitType_MELSECNETH"));
                itemList.Add(Tuple.Create<ushort, string, string>(4, string.Empty, "CommonDefine_UnitType_CCLink"));
                itemList.Add(Tuple.Create<ushort, string, string>(5, string.Empty, "CommonDefine_UnitType_Ethernet"));
            }

            ResourceHelper.SetCombo(combo, itemList.ToArray());
        }

        /// <summary>
        /// Destination list holds codes 8 and 9, which sit outside the 0 to 7 range of
        /// SetComboUnitType.
        /// </summary>
        public static void SetSettingComboDstUnitType(ComboBox combo)
        {
            var itemList = new List<Tuple<ushort, string, string>>();

            itemList.Add(Tuple.Create<ushort, string, string>(8, string.Empty, "CommonDefine_UnitType_EthernetBlock_ADP"));
            itemList.Add(Tuple.Create<ushort, string, string>(9, string.Empty, "CommonDefine_UnitType_EthernetBlock_L"));

            ResourceHelper.SetCombo(combo, itemList.ToArray());
        }

        /// <summary>
        /// Turns the two network flags and the source unit type into a NetType. Only the value 1
        /// counts as set for either flag.
        /// </summary>
        private static NetType GetNetType(ushort networkSame, ushort networkDiff, ushort srcUnitType)
        {
            NetType state = NetType.NONE;

            // networkDiff is tested first, so when both flags are 1 the result is MULTIPLE, or
            // OWNETHER for source 6, never SINGLE.
            if (1 == networkDiff)
            {
                // Source unit type 6 turns either network case into OWNETHER, so the route tables
                // for 6 ignore whether the network is the same or different.
                if (6 == srcUnitType)
                {
                    state = NetType.OWNETHER;
                }
                else
                {
                    state = NetType.MULTIPLE;
                }
            }
            else if (1 == networkSame)
            {
                if (6 == srcUnitType)
                {
                    state = NetType.OWNETHER;
                }
                else
                {
                    state = NetType.SINGLE;
                }
            }
            else
            {
                // With neither flag at 1, the result is NONE even for source 6. The OwnEther
                // computed alongside it may still be non-NONE, giving a key the route table lacks.
                state = NetType.NONE;
            }

            return state;
        }

        /// <summary>
        /// Maps the via-method code to OwnEther, but only when the source unit type is 6. Codes 1
        /// to 4 become DIRECTE71, DIRECTCPU, VIAE71 and VIACPU; any other code, or any other source
        /// type, gives NONE.
        /// </summary>
        private static OwnEther GetOwnEther(ushort srcUnitType, ushort srcViaMethod)
        {
            OwnEther state = OwnEther.NONE;

            if (6 == srcUnitType)
            {
                if (2 == srcViaMethod)
                {
                    state = OwnEther.DIRECTCPU;
                }
                else if (1 == srcViaMethod)
                {
                    state = OwnEther.DIRECTE71;
                }
                else if (4 == srcViaMethod)
                {
                    state = OwnEther.VIACPU;
                }
                else if (3 == srcViaMethod)
                {
                    state = OwnEther.VIAE71;
                }
                else
                {
                    state = OwnEther.NONE;
                }
            }
            else
            {
                state = OwnEther.NONE;
            }

            return state;
        }

        /// <summary>
        /// Maps codes 1 to 4 to CPU1 to CPU4. Everything else, including 0 and the grid blank
        /// 65535, becomes NONE.
        /// </summary>
        private static CpuNo GetCpuNo(ushort multiCPU)
        {
            CpuNo state = CpuNo.NONE;

            if (1 == multiCPU)
            {
                state = CpuNo.CPU1;
            }
            else if (2 == multiCPU)
            {
                state = CpuNo.CPU2;
            }
            else if (3 == multiCPU)
            {
                state = CpuNo.CPU3;
            }
            else if (4 == multiCPU)
            {
                state = CpuNo.CPU4;
            }
            else
            {
                state = CpuNo.NONE;
            }

            return state;
        }

        /// <summary>
        /// Example: multiCPU 2, networkSame 0, networkDiff 1, srcUnitType 6, srcViaMethod 1 yields
        /// (OWNETHER, DIRECTE71, CPU2), which maps to Route28.
        /// </summary>
        internal static Image GetRouteImage(ushort multiCPU, ushort networkSame, ushort networkDiff, ushort srcUnitType, ushort srcViaMethod)
        {
            // Route01 is the fallback returned whenever the computed triple has no row in the
            // table.
            Image image = Icons.Route01;

            NetType netState = GetNetType(networkSame, networkDiff, srcUnitType);
            OwnEther etherState = GetOwnEther(srcUnitType, srcViaMethod);
            CpuNo cpuState = GetCpuNo(multiCPU);

            // Tuple overrides Equals and GetHashCode by component, so a newly created triple finds
            // the matching dictionary key.
            var state = Tuple.Create(netState, etherState, cpuState);

            // Triples that miss fall back to Route01. Examples are (NONE, DIRECTCPU, CPU1), from
            // source 6 with no network flag, and (OWNETHER, NONE, CPU1), from source 6 with via
            // code 0.
            if (m_routeImageList.ContainsKey(state))
            {
                image = m_routeImageList[state];
            }

            return image;
        }

        /// <summary>
        /// Maps 35 triples in seven groups of five CPU values. VIACPU and VIAE71 share Route16 to
        /// Route20, and OWNETHER appears only with a non-NONE OwnEther.
        /// </summary>
        internal static Dictionary<Tuple<NetType, OwnEther, CpuNo>, Image> m_routeImageList = new Dictionary<Tuple<NetType, OwnEther, CpuNo>, Image>
        {
            {Tuple.Create(NetType.NONE,     OwnEther.NONE,      CpuNo.NONE),    Icons.Route01},
            {Tuple.Create(NetType.NONE,     OwnEther.NONE,      CpuNo.CPU1),    Icons.Route02},
            {Tuple.Create(NetType.NONE,     OwnEther.NONE,      CpuNo.CPU2),    Icons.Route03},
            {Tuple.Create(NetType.NONE,     OwnEther.NONE,      CpuNo.CPU3),    Icons.Route04},
            {Tuple.Create(NetType.NONE,     OwnEther.NONE,      CpuNo.CPU4),    Icons.Route05},

            {Tuple.Create(NetType.SINGLE,   OwnEther.NONE,      CpuNo.NONE),    Icons.Route06},
            {Tuple.Create(NetType.SINGLE,   OwnEther.NONE,      CpuNo.CPU1),    Icons.Route07},
            {Tuple.Create(NetType.SINGLE,   OwnEther.NONE,      CpuNo.CPU2),    Icons.Route08},
            {Tuple.Create(NetType.SINGLE,   OwnEther.NONE,      CpuNo.CPU3),    Icons.Route09},
            {Tuple.Create(NetType.SINGLE,   OwnEther.NONE,      CpuNo.CPU4),    Icons.Route10},

            {Tuple.Create(NetType.MULTIPLE, OwnEther.NONE,      CpuNo.NONE),    Icons.Route11},
            {Tuple.Create(NetType.MULTIPLE, OwnEther.NONE,      CpuNo.CPU1),    Icons.Route12},
            {Tuple.Create(NetType.MULTIPLE, OwnEther.NONE,      CpuNo.CPU2),    Icons.Route13},
            {Tuple.Create(NetType.MULTIPLE, OwnEther.NONE,      CpuNo.CPU3),    Icons.Route14},
            {Tuple.Create(NetType.MULTIPLE, OwnEther.NONE,      CpuNo.CPU4),    Icons.Route15},

            {Tuple.Create(NetType.OWNETHER, OwnEther.VIACPU,    CpuNo.NONE),    Icons.Route16},
            {Tuple.Create(NetType.OWNETHER, OwnEther.VIACPU,    CpuNo.CPU1),    Icons.Route17},
            {Tuple.Create(NetType.OWNETHER, OwnEther.VIACPU,    CpuNo.CPU2),    Icons.Route18},
            {Tuple.Create(NetType.OWNETHER, OwnEther.VIACPU,    CpuNo.CPU3),    Icons.Route19},
            {Tuple.Create(NetType.OWNETHER, OwnEther.VIACPU,    CpuNo.CPU4),    Icons.Route20},

            {Tuple.Create(NetType.OWNETHER, OwnEther.VIAE71,    CpuNo.NONE),    Icons.Route16},
            {Tuple.Create(NetType.OWNETHER, OwnEther.VIAE71,    CpuNo.CPU1),    Icons.Route17},
            {Tuple.Create(NetType.OWNETHER, OwnEther.VIAE71,    CpuNo.CPU2),    Icons.Route18},
            {Tuple.Create(NetType.OWNETHER, OwnEther.VIAE71,    CpuNo.CPU3),    Icons.Route19},
            {Tuple.Create(NetType.OWNETHER, OwnEther.VIAE71,    CpuNo.CPU4),    Icons.Route20},

            {Tuple.Create(NetType.OWNETHER, OwnEther.DIRECTCPU, CpuNo.NONE),    Icons.Route21},
            {Tuple.Create(NetType.OWNETHER, OwnEther.DIRECTCPU, CpuNo.CPU1),    Icons.Route22},
            {Tuple.Create(NetType.OWNETHER, OwnEther.DIRECTCPU, CpuNo.CPU2),    Icons.Route23},
            {Tuple.Create(NetType.OWNETHER, OwnEther.DIRECTCPU, CpuNo.CPU3),    Icons.Route24},
            {Tuple.Create(NetType.OWNETHER, OwnEther.DIRECTCPU, CpuNo.CPU4),    Icons.Route25},

            {Tuple.Create(NetType.OWNETHER, OwnEther.DIRECTE71, CpuNo.NONE),   Icons.Route26},
            {Tuple.Create(NetType.OWNETHER, OwnEther.DIRECTE71, CpuNo.CPU1),   Icons.Route27},
            {Tuple.Create(NetType.OWNETHER, OwnEther.DIRECTE71, CpuNo.CPU2),   Icons.Route28},
            {Tuple.Create(NetType.OWNETHER, OwnEther.DIRECTE71, CpuNo.CPU3),   Icons.Route29},
            {Tuple.Create(NetType.OWNETHER, OwnEther.DIRECTE71, CpuNo.CPU4),   Icons.Route30},
        };

        /// <summary>
        /// Network classification from GetNetType; OWNETHER takes priority over SINGLE and MULTIPLE
        /// whenever the source unit type is 6.
        /// </summary>
        internal enum NetType
        {
            NONE = 0,
            SINGLE,
            MULTIPLE,
            OWNETHER,
        }

        /// <summary>
        /// Via method for a source unit type 6, from GetOwnEther; NONE covers every other source
        /// type and unknown method codes.
        /// </summary>
        internal enum OwnEther
        {
            NONE = 0,
            VIACPU,
            VIAE71,
            DIRECTCPU,
            DIRECTE71,
        }

        /// <summary>
        /// CPU number from GetCpuNo. NONE is the fifth column of each group in the route table.
        /// </summary>
        internal enum CpuNo
        {
            NONE = 0,
            CPU1,
            CPU2,
            CPU3,
            CPU4,
        }
    }

    /// <summary>
    /// 伝送元・経由局のユニット形式（SetSettingComboSrcUnitType などのコード）
    /// </summary>
    internal enum AccessDeviceUnitType : ushort
    {
        /// <summary>CC-Link IE コントロール</summary>
        LCPU = 1,
        /// <summary>CC-Link IE フィールド</summary>
        MESEthernet = 2,
        /// <summary>MELSECNET/H</summary>
        M80Routing = 3,
        /// <summary>CC-Link</summary>
        CCLink = 4,
        /// <summary>Ethernet</summary>
        Ethernet = 5,
        /// <summary>MESユニット（経由方式を選ぶ）</summary>
        Routing = 6,
    }

    /// <summary>
    /// 伝送元の経由方式（SetSettingComboSrcViaMethod のコード）
    /// </summary>
    internal enum AccessDeviceViaMethod : ushort
    {
        /// <summary>ダイレクトEthernet</summary>
        IP = 1,
        /// <summary>ダイレクトCPU</summary>
        Other = 2,
        /// <summary>経由Ethernet（経由局の局番・ネットワーク番号）</summary>
        Station = 3,
        /// <summary>経由CPU（経由局のユニット形式）</summary>
        Unit = 4,
    }

    /// <summary>
    /// デバイス設定（SetSettingComboDeviceType のコード）
    /// </summary>
    internal enum AccessDeviceDeviceType : ushort
    {
        /// <summary>RCPU</summary>
        CPU = 1,
        /// <summary>LCPU</summary>
        LabelWrite = 3,
        /// <summary>FX5CPU</summary>
        LabelRead = 4,
        /// <summary>FXCPU（MESユニットからダイレクトEthernetのみ）</summary>
        CC = 5,
    }
}
