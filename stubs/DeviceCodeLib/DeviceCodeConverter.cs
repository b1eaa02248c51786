// Stand-in for the native device-code library behind 007's CodeGen wrappers. It turns device text
// (D100, M0, X1F, ZR10, J1\W100, U3E0\G10, with a K digit or a .bit modification) into device
// code, number and modification fields. Device names, number base and ranges come from 005's
// DeviceInfoAnalyzer device table; the device codes are those of the PLC's public communication
// protocol (binary SLMP / MC protocol 3E frame, and the 1E frame's name codes for FX CPUs).
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;

/// <summary>
/// Device code fields of one device text.
/// </summary>
public struct DeviceCodeInfo
{
    /// <summary>Device code</summary>
    public ushort DevCode;
    /// <summary>Extension code: link direct (J\), module access (U\) or CPU buffer (U3E0-U3E3\); 0 for none</summary>
    public ushort ExtCode;
    /// <summary>Device number</summary>
    public uint DevNo;
    /// <summary>Network number of J\, start I/O number (upper digits) of U\</summary>
    public uint ExtNo;
    /// <summary>Modification kind: MOD_NONE, MOD_DIGIT or MOD_BIT</summary>
    public ushort DevModCmpst;
    /// <summary>Digit count of a K digit modification, or the bit number of a .bit one</summary>
    public ushort DevModInfo;
}

/// <summary>
/// Device text to device code conversion.
/// </summary>
public static class DeviceCodeConverter
{
    #region 定数
    /// <summary>Converted</summary>
    public const ushort RESULT_OK = 0;
    /// <summary>Refused: unknown device, number out of range or bad modification</summary>
    public const ushort RESULT_NG = 1;

    /// <summary>No modification</summary>
    public const ushort MOD_NONE = 0;
    /// <summary>Digit modification of a bit device (K1-K8)</summary>
    public const ushort MOD_DIGIT = 1;
    /// <summary>Bit modification of a word device (.0-.F)</summary>
    public const ushort MOD_BIT = 2;

    /// <summary>Extension code of a link direct device (J\)</summary>
    public const ushort EXT_LINK_DIRECT = 0xF9;
    /// <summary>Extension code of a module access device (U\)</summary>
    public const ushort EXT_MODULE_ACCESS = 0xF8;
    /// <summary>Extension code of a CPU buffer memory device (U3E0\ - U3E3\)</summary>
    public const ushort EXT_CPU_BUFFER = 0xFA;

    /// <summary>
    /// Names whose word text means a current value.
    /// </summary>
    private static readonly Dictionary<string, string> m_aliases = new Dictionary<string, string>
    {
        { "T", "TN" }, { "C", "CN" }, { "ST", "STN" }, { "LT", "LTN" }, { "LST", "LSTN" }, { "LC", "LCN" },
        { "SS", "STS" }, { "SC", "STC" }, { "SN", "STN" }
    };

    /// <summary>
    /// Device codes of the binary communication protocol (the 2-byte form of the R series keeps
    /// the same values).
    /// </summary>
    private static readonly Dictionary<string, ushort> m_deviceCodes = new Dictionary<string, ushort>
    {
        { "SM", 0x91 }, { "SD", 0xA9 }, { "X", 0x9C }, { "Y", 0x9D }, { "M", 0x90 }, { "L", 0x92 },
        { "F", 0x93 }, { "V", 0x94 }, { "B", 0xA0 }, { "D", 0xA8 }, { "W", 0xB4 },
        { "TS", 0xC1 }, { "TC", 0xC0 }, { "TN", 0xC2 }, { "LTS", 0x51 }, { "LTC", 0x50 }, { "LTN", 0x52 },
        { "STS", 0xC7 }, { "STC", 0xC6 }, { "STN", 0xC8 }, { "LSTS", 0x59 }, { "LSTC", 0x58 }, { "LSTN", 0x5A },
        { "CS", 0xC4 }, { "CC", 0xC3 }, { "CN", 0xC5 }, { "LCS", 0x55 }, { "LCC", 0x54 }, { "LCN", 0x56 },
        { "SB", 0xA1 }, { "SW", 0xB5 }, { "Z", 0xCC }, { "LZ", 0x62 }, { "R", 0xAF }, { "ZR", 0xB0 },
        { "RD", 0x2C }, { "G", 0xAB }, { "HG", 0x2E }
    };

    /// <summary>Digit modification before the device name</summary>
    private static readonly Regex m_digitPattern = new Regex("^K([1-8])(?=[A-Z])", RegexOptions.IgnoreCase);
    /// <summary>Bit modification after the device number</summary>
    private static readonly Regex m_bitPattern = new Regex("\\.([0-9A-F])$", RegexOptions.IgnoreCase);
    #endregion

    #region メソッド
    /// <summary>
    /// Converts device text for a CPU type (DeviceInfoAnalyzer.DEVICE_TYPE_CODE_*).
    /// </summary>
    /// <param name="text">Device text</param>
    /// <param name="deviceTypeCode">CPU type</param>
    /// <param name="info">Device code fields</param>
    /// <returns>RESULT_OK or RESULT_NG</returns>
    public static ushort ChangeText(string text, ushort deviceTypeCode, out DeviceCodeInfo info)
    {
        info = new DeviceCodeInfo();
        string body = text ?? string.Empty;

        Match digit = m_digitPattern.Match(body);
        if (digit.Success)
        {
            info.DevModCmpst = MOD_DIGIT;
            info.DevModInfo = Convert.ToUInt16(digit.Groups[1].Value);
            body = body.Substring(digit.Length);
        }
        Match bit = m_bitPattern.Match(body);
        if (bit.Success)
        {
            if (MOD_NONE != info.DevModCmpst)
            {
                return RESULT_NG;
            }
            info.DevModCmpst = MOD_BIT;
            info.DevModInfo = Convert.ToUInt16(bit.Groups[1].Value, 16);
            body = body.Substring(0, bit.Index);
        }

        foreach (DeviceInfoAnalyzer.DeviceInfoStruct device in DeviceInfoAnalyzer.m_deviceInfoStructList)
        {
            Match match;
            if (!device.IsAccessCPU(deviceTypeCode) || !device.TryDeviceNameCompare(body, out match))
            {
                continue;
            }

            // The number follows the name (the unit part of J\ and U\ names); patterns such as
            // C(20-199) of FX match digits of the number too.
            Group unit = match.Groups["e_uname"];
            Group name = unit.Success ? unit : match.Groups["e_name"];
            ulong number;
            if (!device.ConvertToNumber(body.Substring(name.Index + name.Length), device.AddressHexFlg, device.Address8thFlg, out number)
                || (ulong)device.MaxAddress < number)
            {
                continue;
            }
            if ((MOD_DIGIT == info.DevModCmpst && DeviceInfoAnalyzer.m_deviceTypeBit != device.DeviceType)
                || (MOD_BIT == info.DevModCmpst && DeviceInfoAnalyzer.m_deviceTypeWord != device.DeviceType))
            {
                return RESULT_NG;
            }

            string deviceName = name.Value.TrimStart('\\').ToUpperInvariant();
            string alias;
            if (m_aliases.TryGetValue(deviceName, out alias))
            {
                deviceName = alias;
            }
            ushort code;
            if (DeviceInfoAnalyzer.DEVICE_TYPE_CODE_FX == deviceTypeCode)
            {
                // The 1E frame of FX CPUs names a device by its two ASCII letters, a space filling in.
                code = (ushort)((deviceName[0] << 8) | ((1 < deviceName.Length) ? deviceName[1] : ' '));
            }
            else if (!m_deviceCodes.TryGetValue(deviceName, out code))
            {
                return RESULT_NG;
            }

            info.DevCode = code;
            info.DevNo = (uint)number;
            if (unit.Success)
            {
                info.ExtNo = Convert.ToUInt32(match.Groups["e_num"].Value, device.DeviceHexFlg ? 16 : 10);
                if ("J" == match.Groups["e_name"].Value.ToUpperInvariant())
                {
                    info.ExtCode = EXT_LINK_DIRECT;
                }
                else
                {
                    info.ExtCode = (0x3E0 <= info.ExtNo && info.ExtNo <= 0x3E3) ? EXT_CPU_BUFFER : EXT_MODULE_ACCESS;
                }
            }
            return RESULT_OK;
        }
        return RESULT_NG;
    }
    #endregion
}
