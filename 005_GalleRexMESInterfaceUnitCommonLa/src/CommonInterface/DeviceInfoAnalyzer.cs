/*
 * Describes programmable-controller devices in a static table and checks textual device addresses
 * such as "D100", "J1\W100" or "U3E0\G10" against one entry at a time. Each DeviceInfoStruct pairs
 * a case-insensitive name pattern with a device type, a CPU-family bit mask, an address radix, an
 * inclusive address limit and an optional device-number range. TryDeviceNameCompare is the central
 * test: the pattern must match at position 0, a captured e_num must lie in range, and the text
 * after the match must parse in the entry's radix without exceeding MaxAddress. IsBit reads a ".n"
 * bit suffix and IsDigit a K-digit prefix, while IsAccessCPU maps a device type code onto one CPU
 * flag test. Names such as C, CN, M, T, X and Z occur several times with different CPU masks and
 * limits, so the entry that applies depends on the CPU flag and on the address together.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface
{
    /// <summary>
    /// Device address analysis
    ///     Parses the device name and address.
    /// </summary>
    public static class DeviceInfoAnalyzer
    {
        /// <summary>
        /// Device analysis results
        ///     (Classification of device address by device type)
        /// </summary>
        public struct DeviceInfoStruct
        {
            /// <summary>
            /// Compiled from the constructor's pattern string; the pattern is not anchored, so
            /// TryDeviceNameCompare enforces a match at the start of the text itself. Patterns may
            /// define the named groups e_name, e_num and e_uname, and e_num is the only group this
            /// struct reads, for the device-number range check.
            /// </summary>
            private Regex m_deviceName;                 // Device name
            /// <summary>
            /// Holds one of the m_deviceType constants of the enclosing class (bit, word, dword and
            /// so on) and is passed out unchanged through DeviceType.
            /// </summary>
            private Int32 m_deviceType;                 // Device type
            /// <summary>
            /// Gates IsBit: when false, IsBit returns false before it looks at the address at all.
            /// </summary>
            private Boolean m_bitFlg;                   // Device bit-access flag
            /// <summary>
            /// Gates IsDigit in the same way: when false, no K-digit specification is recognised
            /// for this entry.
            /// </summary>
            private Boolean m_digitFlg;                 // Digit support flag
            /// <summary>
            /// Makes ConvertToNumber read the text after the name match in radix 16; it takes
            /// precedence over m_address8thFlg when both are set, so "W1F" on the W entry yields
            /// 31.
            /// </summary>
            private Boolean m_addressHexFlg;            // Flag if the ADDRESS type is 16 bits.
            /// <summary>
            /// Makes ConvertToNumber use radix 8, but only when m_addressHexFlg is false; with
            /// neither flag the address is decimal. On the FX5 X entry "X17" therefore gives 15.
            /// </summary>
            private Boolean m_address8thFlg;            // Flag if the ADDRESS type is 8 bits.
            /// <summary>
            /// Bit mask of DeviceInfoIF.CPU_TYPE flags ORed together and narrowed to a byte; each
            /// Is...CPU method tests one flag in it, and an entry may carry several.
            /// </summary>
            private byte m_accessCpu;                   // CPU type flag that can be accessed
            /// <summary>
            /// Inclusive upper limit for the parsed address; most entries for R, Q, L and FX5 use
            /// m_ComMaxAddress (2147483647), while FX entries use limits such as 32767, 199 or 7.
            /// </summary>
            private Int64 m_maxAddress;                 // The maximum value of the ADDRESS
            /// <summary>
            /// Inclusive lower bound for the number captured by e_num; when both this and
            /// m_upperVal are 0 the range check is skipped entirely.
            /// </summary>
            private Int32 m_lowerVal;                   // Device number(Min)
            /// <summary>
            /// Inclusive upper bound for that number; every J entry in the table uses 0x1 to 0xEF
            /// (1 to 239), so "J240\W0" passes the name match but fails the range test on each of
            /// them.
            /// </summary>
            private Int32 m_upperVal;                   // Device number(Max)
            /// <summary>
            /// Chooses the NumberStyles used to parse e_num: true reads "3E0" as hex (992), false
            /// accepts only plain decimal digits.
            /// </summary>
            private Boolean m_deviceHexFlg;             // Number of bits type of device number

            /// <summary>
            /// Device name
            /// </summary>
            public Regex DeviceName { get { return m_deviceName; } }

            /// <summary>
            /// Device type
            /// </summary>
            public Int32 DeviceType { get { return m_deviceType; } }

            /// <summary>
            /// Device bit-access flag
            /// </summary>
            public Boolean BitFlg { get { return m_bitFlg; } }

            /// <summary>
            /// Digit support flag
            /// </summary>
            public Boolean DigitFlg { get { return m_digitFlg; } }

            /// <summary>
            /// Flag if the ADDRESS type is 16 bits.
            /// </summary>
            public Boolean AddressHexFlg { get { return m_addressHexFlg; } }

            /// <summary>
            /// Flag if the ADDRESS type is 8 bits.
            /// </summary>
            public Boolean Address8thFlg { get { return m_address8thFlg; } }

            /// <summary>
            /// CPU type flag that can be accessed
            /// </summary>
            public byte AccessCpu { get { return m_accessCpu; } }

            /// <summary>
            /// The maximum value of the ADDRESS
            /// </summary>
            public Int64 MaxAddress { get { return m_maxAddress; } }

            /// <summary>
            /// Device number(Min)
            /// </summary>
            public Int32 LowerVal { get { return m_lowerVal; } }

            /// <summary>
            /// Device number(Max)
            /// </summary>
            public Int32 UpperVal { get { return m_upperVal; } }

            /// <summary>
            /// Number of bits type of device number
            /// </summary>
            public Boolean DeviceHexFlg { get { return m_deviceHexFlg; } }

            /// <summary>
            /// Device analysis results Constructor
            /// </summary>
            /// <param name="deviceName">Device name</param>
            /// <param name="deviceType">Device type</param>
            /// <param name="bitFlg">Device bit-access flag</param>
            /// <param name="digitFlg">Digit support flag</param>
            /// <param name="addressHexFlg">Flag if the ADDRESS type is 16 bits.</param>
            /// <param name="address8thFlg">Flag if the ADDRESS type is 8 bits.</param>
            /// <param name="accessCpu">CPU type flag that can be accessed</param>
            /// <param name="maxaddress">The maximum value of the ADDRESS</param>
            /// <param name="lowerVal">Device number(Min)</param>
            /// <param name="upperVal">Device number(Max)</param>
            /// <param name="deviceHexFlg">Number of bits type of device number</param>
            public DeviceInfoStruct(
                String deviceName,
                Int32 deviceType,
                Boolean bitFlg,
                Boolean digitFlg,
                Boolean addressHexFlg,
                Boolean address8thFlg,
                byte accessCpu,
                Int64 maxaddress,
                Int32 lowerVal = 0,
                Int32 upperVal = 0,
                Boolean deviceHexFlg = false)
            {
                // Building the Regex here compiles the pattern at once, so a malformed pattern in
                // any static table would throw ArgumentException during the enclosing class's
                // static initialisation. IgnoreCase lets "d100" match the D entry just as "D100"
                // does.
                m_deviceName = new Regex(deviceName, RegexOptions.IgnoreCase);
                m_deviceType = deviceType;
                m_bitFlg = bitFlg;
                m_digitFlg = digitFlg;
                m_addressHexFlg = addressHexFlg;
                m_address8thFlg = address8thFlg;
                m_accessCpu = accessCpu;
                m_maxAddress = maxaddress;
                // lowerVal and upperVal default to 0, which tells TryDeviceNameCompare to skip the
                // device-number range check; most table entries rely on this default.
                m_lowerVal = lowerVal;
                m_upperVal = upperVal;
                m_deviceHexFlg = deviceHexFlg;
            }

            /// <summary>
            /// Determines whether the device is a link direct device.
            ///     After calling the TryDeviceNameCompare method and confirming
            ///     the completion of the device name comparison, use it.
            /// </summary>
            /// <returns>Determination result</returns>
            public Boolean IsLinkDirectDevice()
            {
                // Tests the pattern's source text, not an address: Regex.ToString returns the
                // pattern, and only entries whose pattern starts with the J, digits and backslash
                // prefix give index 0. The RJ entries such as
                // "(?<e_name>J)(?<e_num>[0-9]+)(?<e_uname>\\\\W)" return true; "(?<e_name>D)"
                // gives IndexOf -1 and so false. The comparison is exact text, so any change in
                // spacing or group names inside those table patterns changes the result.
                return (0 == DeviceName.ToString().IndexOf("(?<e_name>J)(?<e_num>[0-9]+)(?<e_uname>\\\\"));
            }

            /// <summary>
            /// Determine whether the Digit specification is present.
            /// </summary>
            /// <param name="address">Analysis device address.</param>
            /// <param name="digitPattern">Digit specification string.</param>
            /// <returns>Determination result</returns>
            public Boolean IsDigit(string address, Match digitPattern)
            {
                Boolean isSuccess = false;

                if (! DigitFlg)
                {
                    return isSuccess;
                }

                Match deviceMatch;

                // Position of the K-digit match inside the address; ordinary devices need it to be
                // exactly 0, link direct devices only need it to be non-negative.
                int digitIndex = digitPattern.Index;

                // The branch depends on this entry's own pattern, not on the address, so a D entry
                // always takes the ordinary path even for text that begins with "J".
                if (IsLinkDirectDevice())
                {
                    if (0 <= digitIndex)
                    {
                        // Uses the shared m_linkDirectDevice entry rather than this entry's
                        // pattern to find the "J<digits>\" prefix. Its UpperVal and LowerVal are
                        // 0, so the J number is not range-checked, but TryDeviceNameCompare still
                        // requires the text after that prefix to parse as a decimal number no
                        // larger than m_ComMaxAddress before this branch can succeed.
                        if (m_linkDirectDevice.TryDeviceNameCompare(
                            address,
                            out deviceMatch))
                        {
                            // The address must begin with the matched prefix immediately followed
                            // by the digit text; for prefix "J1\" and digit match "K4" the address
                            // has to start with "J1\K4". string.IndexOf with a string argument is
                            // case-sensitive, but both parts come from the address itself, so
                            // their case agrees.
                            if (0 == address.IndexOf(deviceMatch.Value + digitPattern.Value))
                            {
                                isSuccess = true;
                            }
                        }
                    }
                }
                else
                {
                    // Ordinary devices accept the digit specification only as the very first
                    // characters, as in "K4M0"; "M0K4" has its K match at index 2 and is rejected.
                    if (0 == digitIndex)
                    {
                        isSuccess = true;
                    }
                }

                // Every path that does not meet its condition falls through with isSuccess still
                // false, so a false result does not say which check failed.
                return isSuccess;
            }

            /// <summary>
            /// Determines whether the device is a bit device.
            /// </summary>
            /// <param name="address">Analysis device address.</param>
            /// <param name="bitAddressNum">Device Bit-Access bit position</param>
            /// <returns>Determination result</returns>
            public Boolean IsBit(string address, out int bitAddressNum)
            {
                Boolean isSuccess = false;
                // Set before any test so that each early return, including the BitFlg gate and a
                // missing dot, reports bit position 0.
                bitAddressNum = 0;

                if (!BitFlg)
                {
                    return isSuccess;
                }

                // Only the dotted form counts as a bit access; an address with no "." returns
                // false even when BitFlg is set.
                if (address.Contains("."))
                {
                    // Keeps everything after the first dot; for "D100.A" this is "A", and for
                    // "D100.1.2" it is "1.2", which then fails to parse and makes the result
                    // false.
                    string BitStr = address.Remove(0, address.IndexOf(".") + 1);
                                        
                    address = address.Substring(0, address.IndexOf("."));

                    // The bit number is read as hex, so "A" gives 10 and "F" gives 15, while "10"
                    // parses as 16 and fails the 0xF bound. On that range failure the out value
                    // keeps the parsed number (16) although the result is false, so callers must
                    // test the return value before using bitAddressNum.
                    if (!Int32.TryParse(BitStr, NumberStyles.HexNumber, null, out bitAddressNum)
                        || (bitAddressNum < 0 
                        || bitAddressNum > 0xF))
                    {
                        return isSuccess;
                    }

                    // Reached only when the text after the first dot is a hex value from 0 to F;
                    // "M0.3" yields true with bitAddressNum 3.
                    isSuccess = true;
                }

                return isSuccess;
            }

            /// <summary>
            /// Determines whether the device is a R CPU / general devices(F device).
            /// </summary>
            /// <returns>Determination result</returns>
            public Boolean IsRCPUGeneral()
            {
                // AccessCpu is widened to int and ANDed with one flag; a byte widened to int is
                // never negative, so the test amounts to checking for zero. The B entry, whose
                // mask ORs R_GENERAL, R_CONTROL, Q, L and FX5, passes here and in the Q, L and FX5
                // checks but fails IsFXCPU.
                if (0 >= (AccessCpu & ((Int32)DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL)))
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Determines whether the device is a R CPU / common control device.
            /// </summary>
            /// <returns>Determination result</returns>
            public Boolean IsRCPUControl()
            {
                // Same zero test against the R control flag; the J and U entries carry only
                // R_GENERAL and fail here, which is why IsAccessCPU also accepts the general flag
                // for R CPUs.
                if (0 >= (AccessCpu & ((Int32)DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL)))
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Determines whether the device is a Q CPU.
            /// </summary>
            /// <returns>Determination result</returns>
            public Boolean IsQCPU()
            {
                // Same zero test against the Q flag; the U entry with device numbers 0x3E0 to
                // 0x3E3 and limit 0xFFFFF carries only Q, so it passes here but fails IsLCPU.
                if (0 >= (AccessCpu & ((Int32)DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q)))
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Determines whether the device is a L CPU.
            /// </summary>
            /// <returns>Determination result</returns>
            public Boolean IsLCPU()
            {
                // Same zero test against the L flag; the SC, SN and SS entries carry Q and L only,
                // while the long-device entries such as LTS carry the two R flags and fail here.
                if (0 >= (AccessCpu & ((Int32)DeviceInfoIF.CPU_TYPE.CPU_TYPE_L)))
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Determines whether the device is a FX5 CPU.
            /// </summary>
            /// <returns>Determination result</returns>
            public Boolean IsFX5CPU()
            {
                // Same zero test against the FX5 flag; the X and Y entries with radix 8 addresses
                // carry only FX5, and STC, STN and STS include FX5 but not Q or L.
                if (0 >= (AccessCpu & ((Int32)DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5)))
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Determines whether the device is a FX CPU.
            /// </summary>
            /// <returns>Determination result</returns>
            public Boolean IsFXCPU()
            {
                // Same zero test against the FX flag, which the table keeps on separate entries
                // with their own smaller limits, such as the FX D entry with MaxAddress 32767.
                if (0 >= (AccessCpu & ((Int32)DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX)))
                {
                    return false;
                }

                return true;
            }

            /// <summary>
            /// Compare of device name.
            /// </summary>
            /// <param name="address">device name</param>
            /// <param name="deviceMatch">Matching result</param>
            /// <returns>Determination result of device name</returns>
            public Boolean TryDeviceNameCompare(string address, out Match deviceMatch)
            {
                // The out value is assigned before the match, so the parameter has a value on
                // every path.
                deviceMatch = null;
                Boolean ret = false;

                // Regex.Match scans the whole string and returns a Match object whose Success is
                // false when nothing is found, so deviceMatch is never left null after this line.
                deviceMatch = DeviceName.Match(address);

                if (deviceMatch.Success)
                {
                    //Determines the range of device numbers.
                    if (0 != UpperVal || 0 != LowerVal)
                    {
                        uint usrDevNumVal;
                        // A failed parse, such as a number beyond uint or a hex digit in a decimal
                        // field, leaves ret false. For "U3E0\G10" on a U entry, DeviceHexFlg is
                        // true and "3E0" parses as 992.
                        if (uint.TryParse(deviceMatch.Groups["e_num"].Value,
                            GetNumberStyles(DeviceHexFlg),
                            null,
                            out usrDevNumVal))
                        {
                            //Determines the range of device numbers.
                            if (LowerVal <= usrDevNumVal && UpperVal >= usrDevNumVal)
                            {
                                ret = true;
                            }
                        }
                    }
                    else
                    {
                        ret = true;
                    }

                    // Because Match is not anchored, a name found later in the text would
                    // otherwise pass; "SD0" tried against the D entry matches "D" at index 1 and
                    // is rejected here.
                    if (0 != deviceMatch.Index)
                    {
                        //If the character type is different, you will be disabled.
                        ret = false;
                    }

                    // The address check runs only while the name and range tests have both passed,
                    // so a rejected name never reaches ConvertToNumber.
                    if (ret)
                    {
                        //Determine range of address.
                        address = address.Substring(deviceMatch.Index + deviceMatch.Length);
                        ulong usrAddress;
                        // The remainder must parse entirely in the entry's radix; this is what
                        // makes a short pattern reject a longer name, since the C entry matches
                        // the "C" of "CN10" and then fails to read "N10" as a decimal number.
                        if (ConvertToNumber(address,
                                        AddressHexFlg,
                                        Address8thFlg,
                                        out usrAddress)
                        )
                        {
                            // Rejects addresses above the entry's inclusive limit; on the FX D
                            // entry "D32767" passes and "D32768" fails, and on the J W entry the
                            // hex remainder "100" is 256 and passes.
                            if (0 > usrAddress || (ulong)MaxAddress < usrAddress)
                            {
                                ret = false;
                            }
                        }
                        else
                        {
                            // A remainder that cannot be converted, for any reason ConvertToNumber
                            // reports, makes the whole comparison fail even though the name
                            // matched.
                            ret = false;
                        }
                    }
                }

                // True only when all three conditions held: a match at index 0, an in-range device
                // number if the entry defines one, and an address within MaxAddress.
                return ret;
            }

            /// <summary>
            /// Get the NumberStyles type.
            /// </summary>
            /// <param name="hexFlg">hexadecimal determination flag</param>
            /// <returns>NumberStyles type</returns>
            public NumberStyles GetNumberStyles(Boolean hexFlg)
            {
                // HexNumber allows hex digits plus leading and trailing white space and no "0x"
                // prefix; None allows decimal digits only, with no sign, white space or
                // separators.
                if (true == hexFlg)
                {
                    return NumberStyles.HexNumber;
                }
                else
                {
                    return NumberStyles.None;
                }
            }

            /// <summary>
            /// Convert a value of type string to a numeric value.
            /// </summary>
            /// <param name="str">Convert string (hex/decimal/octal is possible)</param>
            /// <param name="is16th">Is it a hexadecimal number?</param>
            /// <param name="is8th">Is it a Octal number?</param>
            /// <param name="num">Numeric</param>
            /// <returns>converted result</returns>
            public Boolean ConvertToNumber(string str, Boolean is16th, Boolean is8th, out ulong num)
            {
                Boolean ret = false;
                num = 0;
                // Decimal unless a flag changes it; the hex test comes first, so an entry with
                // both flags set is read in radix 16.
                ushort nNum_Base = 10;
                if (is16th)
                {
                    nNum_Base = 16;
                }
                else if (is8th)
                {
                    nNum_Base = 8;
                }

                try
                {
                    // The same text gives different values per radix: "17" is 17 in base 10, 15 in
                    // base 8 and 23 in base 16, and a digit invalid for the radix, such as "8" in
                    // base 8, throws.
                    num = System.Convert.ToUInt64(str, nNum_Base);
                    ret = true;
                }
                catch
                {
                    // Any exception from the conversion, such as an invalid digit or a value
                    // beyond ulong, is turned into false; num keeps the 0 assigned above because
                    // the failed call never stores a result.
                    ret = false;
                }

                return ret;
            }

            /// <summary>
            /// Determines whether the device is an accessible device.
            /// </summary>
            /// <param name="deviceTypeCode">CPU Type Code</param>
            /// <returns>Judgment result</returns>
            public Boolean IsAccessCPU(ushort deviceTypeCode)
            {
                Boolean ret = false;

                // The code is matched against the DEVICE_TYPE_CODE constants of the enclosing
                // class; DEVICE_TYPE_CODE_NON and any value above 5 have no case and leave the
                // result false.
                switch (deviceTypeCode)
                {
                    case DEVICE_TYPE_CODE_R:
                        // An R CPU may reach an entry through either R flag, so the J and U
                        // entries that carry only R_GENERAL still count as accessible for code 1.
                        ret = IsRCPUControl() || IsRCPUGeneral();
                        break;

                    case DEVICE_TYPE_CODE_Q:
                        // Code 2 uses the Q flag alone; the L and FX5 checks are not consulted.
                        ret = IsQCPU();
                        break;

                    case DEVICE_TYPE_CODE_L:
                        ret = IsLCPU();
                        break;

                    case DEVICE_TYPE_CODE_FX5:
                        ret = IsFX5CPU();
                        break;

                    case DEVICE_TYPE_CODE_FX:
                        // Code 5 uses the FX flag, which the table holds on entries separate from
                        // the FX5 ones.
                        ret = IsFXCPU();
                        break;
                }

                return ret;
            }
        }

        /// <summary>
        /// Device type code
        /// </summary>
        public const UInt16 DEVICE_TYPE_CODE_NON = 0;

        /// <summary>
        /// R Device type code
        /// </summary>
        public const UInt16 DEVICE_TYPE_CODE_R = 1;

        /// <summary>
        /// Q Device type code
        /// </summary>
        public const UInt16 DEVICE_TYPE_CODE_Q = 2;

        /// <summary>
        /// L Device type code
        /// </summary>
        public const UInt16 DEVICE_TYPE_CODE_L = 3;

        /// <summary>
        /// FX5 Device type code
        /// </summary>
        public const UInt16 DEVICE_TYPE_CODE_FX5 = 4;

        /// <summary>
        /// FX Device type code
        /// </summary>
        public const UInt16 DEVICE_TYPE_CODE_FX = 5;

        ///<summary>
        /// Maximum device number for CC-Link device
        ///</summary>
        public const long m_ComMaxAddress = 2147483647;

        ///<summary>
        /// none
        ///</summary>
        public const Int32 m_deviceTypeNon = 0;

        ///<summary>
        /// Bit device
        ///</summary>
        public const Int32 m_deviceTypeBit = 1;

        ///<summary>
        /// Word device
        ///</summary>
        public const Int32 m_deviceTypeWord = 2;

        ///<summary>
        /// Bit device p Word device
        ///</summary>
        public const Int32 m_deviceTypeBitToWord = 3;

        ///<summary>
        /// Word device p Bit device
        ///</summary>
        public const Int32 m_deviceTypeWordToBit = 4;

        ///<summary>
        /// DWord device
        ///</summary>
        public const Int32 m_deviceTypeDWord = 5;

        ///<summary>
        /// Digit specification pattern
        ///</summary>
        public static readonly Regex m_digitPattern = new Regex("K([1-8]{1})", RegexOptions.IgnoreCase);

        ///<summary>
        /// Link direct device analysis table
        ///</summary>
        public static readonly DeviceInfoStruct m_linkDirectDevice = new DeviceInfoStruct(
                                                                                    "(?<e_name>J)(?<e_num>[0-9]+)(?<e_en>\\\\)",
                                                                                    0,
                                                                                    false,
                                                                                    false,
                                                                                    false,
                                                                                    false,
                                                                                    0,
                                                                                    m_ComMaxAddress);

        ///<summary>
        /// Device analysis table
        /// (Please arrange from the top to the table the corresponding CPU)
        ///</summary>
        public static readonly List<DeviceInfoStruct> m_deviceInfoStructList = new List<DeviceInfoStruct>() {
            //Devices of CPUs other than FX CPU
            //B
            new DeviceInfoStruct(
                "(?<e_name>B)",
                m_deviceTypeBit,
                false,
                false,
                true,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                m_ComMaxAddress),
            //CC
            new DeviceInfoStruct(
                "(?<e_name>CC)",
                m_deviceTypeBit,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                m_ComMaxAddress),
            //CN
            new DeviceInfoStruct(
                "(?<e_name>CN)",
                m_deviceTypeWord,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                m_ComMaxAddress),
            //CS
            new DeviceInfoStruct(
                "(?<e_name>CS)",
                m_deviceTypeBit,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                m_ComMaxAddress),
            //C
            new DeviceInfoStruct(
                "(?<e_name>C)",
                m_deviceTypeWord,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                m_ComMaxAddress),
            //D
            new DeviceInfoStruct(
                "(?<e_name>D)",
                m_deviceTypeWord,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                m_ComMaxAddress),

            //FX CPU devices
            //FXCC1_35
            new DeviceInfoStruct(
                "(?<e_name>CC)",
                m_deviceTypeBit,
                false,
                false,
                false,
                false,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX,
                32767),
            //FXCN20+
            new DeviceInfoStruct(
                "(?<e_name>CN)(1[0-9][0-9]|[2-9][0-9])",
                m_deviceTypeDWord,
                false,
                false,
                false,
                false,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX,
                32767),
            //FXCN0-19
            new DeviceInfoStruct(
                "(?<e_name>CN)",
                m_deviceTypeWord,
                false,
                false,
                false,
                false,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX,
                199),
            //FXCS
            new DeviceInfoStruct(
                "(?<e_name>CS)",
                m_deviceTypeBit,
                false,
                false,
                false,
                false,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX,
                32767),
            //FXC20+
            new DeviceInfoStruct(
                "(?<e_name>C)(1[0-9][0-9]|[2-9][0-9])",
                m_deviceTypeDWord,
                false,
                false,
                false,
                false,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX,
                32767),
            //FXC0-19
            new DeviceInfoStruct(
                "(?<e_name>C)",
                m_deviceTypeWord,
                false,
                false,
                false,
                false,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX,
                199),
            //FXD
            new DeviceInfoStruct(
                "(?<e_name>D)",
                m_deviceTypeWord,
                false,
                false,
                false,
                false,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX,
                32767),

            //R CPU devices
            //RF
            new DeviceInfoStruct(
                "(?<e_name>F)",
                m_deviceTypeBit,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                m_ComMaxAddress),
            //RJ
            new DeviceInfoStruct(
                "(?<e_name>J)(?<e_num>[0-9]+)(?<e_uname>\\\\B)",
                m_deviceTypeBit,
                false,
                false,
                true,
                false,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL,
                m_ComMaxAddress,
                0x1,
                0xEF),
            //RJ
            new DeviceInfoStruct(
                "(?<e_name>J)(?<e_num>[0-9]+)(?<e_uname>\\\\SB)",
                m_deviceTypeBit,
                false,
                false,
                true,
                false,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL,
                m_ComMaxAddress,
                0x1,
                0xEF),
            //RJ
            new DeviceInfoStruct(
                "(?<e_name>J)(?<e_num>[0-9]+)(?<e_uname>\\\\SW)",
                m_deviceTypeWord,
                false,
                false,
                true,
                false,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL,
                m_ComMaxAddress,
                0x1,
                0xEF),
            //RJ
            new DeviceInfoStruct(
                "(?<e_name>J)(?<e_num>[0-9]+)(?<e_uname>\\\\W)",
                m_deviceTypeWord,
                false,
                false,
                true,
                false,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL,
                m_ComMaxAddress,
                0x1,
                0xEF),
            //RJ
            new DeviceInfoStruct(
                "(?<e_name>J)(?<e_num>[0-9]+)(?<e_uname>\\\\X)",
                m_deviceTypeBit,
                false,
                false,
                true,
                false,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL,
                m_ComMaxAddress,
                0x1,
                0xEF),
            //RJ
            new DeviceInfoStruct(
                "(?<e_name>J)(?<e_num>[0-9]+)(?<e_uname>\\\\Y)",
                m_deviceTypeBit,
                false,
                false,
                true,
                false,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL,
                m_ComMaxAddress,
                0x1,
                0xEF),
            //RJ
            new DeviceInfoStruct(
                "(?<e_name>J)(?<e_num>[0-9]+)(?<e_uname>\\\\B)",
                m_deviceTypeBit,
                false,
                false,
                true,
                false,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q,
                0xFFFFF,
                0x1,
                0xEF),
            //RJ
            new DeviceInfoStruct(
                "(?<e_name>J)(?<e_num>[0-9]+)(?<e_uname>\\\\SB)",
                m_deviceTypeBit,
                false,
                false,
                true,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L),
                0xFFFFF,
                0x1,
                0xEF),
            //RJ
            new DeviceInfoStruct(
                "(?<e_name>J)(?<e_num>[0-9]+)(?<e_uname>\\\\SW)",
                m_deviceTypeWord,
                false,
                false,
                true,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L),
                0xFFFFF,
                0x1,
                0xEF),
            //RJ
            new DeviceInfoStruct(
                "(?<e_name>J)(?<e_num>[0-9]+)(?<e_uname>\\\\W)",
                m_deviceTypeWord,
                false,
                false,
                true,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L),
                0xFFFFF,
                0x1,
                0xEF),
            //RJ
            new DeviceInfoStruct(
                "(?<e_name>J)(?<e_num>[0-9]+)(?<e_uname>\\\\X)",
                m_deviceTypeBit,
                false,
                false,
                true,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L),
                0xFFFFF,
                0x1,
                0xEF),
            //RJ
            new DeviceInfoStruct(
                "(?<e_name>J)(?<e_num>[0-9]+)(?<e_uname>\\\\Y)",
                m_deviceTypeBit,
                false,
                false,
                true,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L),
                0xFFFFF,
                0x1,
                0xEF),
            //RL
            new DeviceInfoStruct(
                "(?<e_name>L)",
                m_deviceTypeBit,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                m_ComMaxAddress),
            //RM
            new DeviceInfoStruct(
                "(?<e_name>M)",
                m_deviceTypeBit,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                m_ComMaxAddress),
            //RR
            new DeviceInfoStruct(
                "(?<e_name>R)",
                m_deviceTypeWord,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                m_ComMaxAddress),
            //RM
            new DeviceInfoStruct(
                "(?<e_name>M)",
                m_deviceTypeBit,
                false,
                false,
                false,
                false,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX,
                32767,
                0,
                0,
                false),
            //RR
            new DeviceInfoStruct(
                "(?<e_name>R)",
                m_deviceTypeWord,
                false,
                false,
                false,
                false,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX,
                32767),
            //RSB
            new DeviceInfoStruct(
                "(?<e_name>SB)",
                m_deviceTypeBit,
                false,
                false,
                true,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                m_ComMaxAddress),
            //RSD
            new DeviceInfoStruct(
                "(?<e_name>SD)",
                m_deviceTypeWord,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                m_ComMaxAddress),
            //RSM
            new DeviceInfoStruct(
                "(?<e_name>SM)",
                m_deviceTypeBit,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                m_ComMaxAddress),
            //RST
            new DeviceInfoStruct(
                "(?<e_name>ST)",
                m_deviceTypeWord,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                m_ComMaxAddress),
            //SC
            new DeviceInfoStruct(
                "(?<e_name>SC)",
                m_deviceTypeBit,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L),
                m_ComMaxAddress),
            //SN
            new DeviceInfoStruct(
                "(?<e_name>SN)",
                m_deviceTypeWord,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L),
                m_ComMaxAddress),
            //SS
            new DeviceInfoStruct(
                "(?<e_name>SS)",
                m_deviceTypeBit,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L),
                m_ComMaxAddress),
            //RSTC
            new DeviceInfoStruct(
                "(?<e_name>STC)",
                m_deviceTypeBit,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                m_ComMaxAddress),
            //RSTN
            new DeviceInfoStruct(
                "(?<e_name>STN)",
                m_deviceTypeWord,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                m_ComMaxAddress),
            //RSTS
            new DeviceInfoStruct(
                "(?<e_name>STS)",
                m_deviceTypeBit,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                m_ComMaxAddress),
            //RSW
            new DeviceInfoStruct(
                "(?<e_name>SW)",
                m_deviceTypeWord,
                false,
                false,
                true,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                m_ComMaxAddress),
            //RT
            new DeviceInfoStruct(
                "(?<e_name>T)",
                m_deviceTypeWord,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                m_ComMaxAddress),
            //RTC
            new DeviceInfoStruct(
                "(?<e_name>TC)",
                m_deviceTypeBit,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                m_ComMaxAddress),
            //RTN
            new DeviceInfoStruct(
                "(?<e_name>TN)",
                m_deviceTypeWord,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                m_ComMaxAddress),
            //RTS
            new DeviceInfoStruct(
                "(?<e_name>TS)",
                m_deviceTypeBit,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                m_ComMaxAddress),
            //RT
            new DeviceInfoStruct(
                "(?<e_name>T)",
                m_deviceTypeWord,
                false,
                false,
                false,
                false,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX,
                32767),
            //RTC
            new DeviceInfoStruct(
                "(?<e_name>TC)",
                m_deviceTypeBit,
                false,
                false,
                false,
                false,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX,
                32767),
            //RTN
            new DeviceInfoStruct(
                "(?<e_name>TN)",
                m_deviceTypeWord,
                false,
                false,
                false,
                false,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX,
                32767),
            //RTS
            new DeviceInfoStruct(
                "(?<e_name>TS)",
                m_deviceTypeBit,
                false,
                false,
                false,
                false,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX,
                32767),
            //RU
            new DeviceInfoStruct(
                "(?<e_name>U)(?<e_num>[a-fA-F0-9]+)(?<e_uname>\\\\G)",
                m_deviceTypeWord,
                false,
                false,
                false,
                false,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL,
                m_ComMaxAddress,
                0x0,
                0xFF,
                true),
            //RU
            new DeviceInfoStruct(
                "(?<e_name>U)(?<e_num>[a-fA-F0-9]+)(?<e_uname>\\\\G)",
                m_deviceTypeWord,
                false,
                false,
                false,
                false,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL,
                m_ComMaxAddress,
                0x3E0,
                0x3E3,
                true),
            //RU
            new DeviceInfoStruct(
                "(?<e_name>U)(?<e_num>[a-fA-F0-9]+)(?<e_uname>\\\\G)",
                m_deviceTypeWord,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                0xFFFFF,
                0x0,
                0xFF,
                true),
            //RU
            new DeviceInfoStruct(
                "(?<e_name>U)(?<e_num>[a-fA-F0-9]+)(?<e_uname>\\\\G)",
                m_deviceTypeWord,
                false,
                false,
                false,
                false,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q,
                0xFFFFF,
                0x3E0,
                0x3E3,
                true),
            //RU
            new DeviceInfoStruct(
                "(?<e_name>U)(?<e_num>[a-fA-F0-9]+)(?<e_uname>\\\\HG)",
                m_deviceTypeWord,
                false,
                false,
                false,
                false,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL,
                m_ComMaxAddress,
                0x3E0,
                0x3E3,
                true),
            //RV
            new DeviceInfoStruct(
                "(?<e_name>V)",
                m_deviceTypeBit,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L),
                m_ComMaxAddress),
            //RV
            new DeviceInfoStruct(
                "(?<e_name>V)",
                m_deviceTypeBit,
                false,
                false,
                false,
                false,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX,
                7),
            //RW
            new DeviceInfoStruct(
                "(?<e_name>W)",
                m_deviceTypeWord,
                false,
                false,
                true,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                m_ComMaxAddress),
            //RX
            new DeviceInfoStruct(
                "(?<e_name>X)",
                m_deviceTypeBit,
                false,
                false,
                true,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L),
                m_ComMaxAddress),
            //RY
            new DeviceInfoStruct(
                "(?<e_name>Y)",
                m_deviceTypeBit,
                false,
                false,
                true,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L),
                m_ComMaxAddress),
            //RX
            new DeviceInfoStruct(
                "(?<e_name>X)",
                m_deviceTypeBit,
                false,
                false,
                false,
                true,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5,
                m_ComMaxAddress),
            //RY
            new DeviceInfoStruct(
                "(?<e_name>Y)",
                m_deviceTypeBit,
                false,
                false,
                false,
                true,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5,
                m_ComMaxAddress),
            //RX
            new DeviceInfoStruct(
                "(?<e_name>X)",
                m_deviceTypeBit,
                false,
                false,
                false,
                true,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX,
                32767),
            //RY
            new DeviceInfoStruct(
                "(?<e_name>Y)",
                m_deviceTypeBit,
                false,
                false,
                false,
                true,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX,
                32767),
            //RZ
            new DeviceInfoStruct(
                "(?<e_name>Z)",
                m_deviceTypeWord,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                0x18,
                0,
                0,
                false),
            //RZ
            new DeviceInfoStruct(
                "(?<e_name>Z)",
                m_deviceTypeWord,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L),
                0x13,
                0,
                0,
                false),
            //RZ
            new DeviceInfoStruct(
                "(?<e_name>Z)",
                m_deviceTypeWord,
                false,
                false,
                false,
                false,
                (byte)DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX,
                0x7,
                0,
                0,
                false),
            //RZR
            new DeviceInfoStruct(
                "(?<e_name>ZR)",
                m_deviceTypeWord,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L),
                m_ComMaxAddress),
            //Long devices
            //LTS
            new DeviceInfoStruct(
                "(?<e_name>LTS)",
                m_deviceTypeBit,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL),
                m_ComMaxAddress),
            //LTC
            new DeviceInfoStruct(
                "(?<e_name>LTC)",
                m_deviceTypeBit,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL),
                m_ComMaxAddress),
            //LT
            new DeviceInfoStruct(
                "(?<e_name>LT)",
                m_deviceTypeDWord,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL),
                m_ComMaxAddress),
            //LTN
            new DeviceInfoStruct(
                "(?<e_name>LTN)",
                m_deviceTypeDWord,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL),
                m_ComMaxAddress),
            //LSTS
            new DeviceInfoStruct(
                "(?<e_name>LSTS)",
                m_deviceTypeBit,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL),
                m_ComMaxAddress),
            //LSTC
            new DeviceInfoStruct(
                "(?<e_name>LSTC)",
                m_deviceTypeBit,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL),
                m_ComMaxAddress),
            //LST
            new DeviceInfoStruct(
                "(?<e_name>LST)",
                m_deviceTypeDWord,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL),
                m_ComMaxAddress),
            //LSTN
            new DeviceInfoStruct(
                "(?<e_name>LSTN)",
                m_deviceTypeDWord,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL),
                m_ComMaxAddress),
            //LCS
            new DeviceInfoStruct(
                "(?<e_name>LCS)",
                m_deviceTypeBit,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                m_ComMaxAddress),
            //LCC
            new DeviceInfoStruct(
                "(?<e_name>LCC)",
                m_deviceTypeBit,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                m_ComMaxAddress),
            //LC
            new DeviceInfoStruct(
                "(?<e_name>LC)",
                m_deviceTypeDWord,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                m_ComMaxAddress),
            //LCN
            new DeviceInfoStruct(
                "(?<e_name>LCN)",
                m_deviceTypeDWord,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                m_ComMaxAddress),
            //LZ
            new DeviceInfoStruct(
                "(?<e_name>LZ)",
                m_deviceTypeDWord,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                0xC),
            //RD
            new DeviceInfoStruct(
                "(?<e_name>RD)",
                m_deviceTypeWord,
                false,
                false,
                false,
                false,
                (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL),
                m_ComMaxAddress)
            };

        /// <summary>
        /// Device type conversion definition list
        ///     Convert device name (Key) to (Value) when creating FX CPU device information.
        /// </summary>
        public static readonly Dictionary<DeviceInfoStruct, string>  m_deviceInfoConvertList = new Dictionary<DeviceInfoStruct, string>() { 
            //Conversion definition for FX CPU SS
            { new DeviceInfoStruct(
                   "(?<e_name>SS)",
                   m_deviceTypeBit,
                   false,
                   false,
                   false,
                   false,
                   (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                   m_ComMaxAddress),
              "STS"},
            //Conversion definition for FX CPU SC
            { new DeviceInfoStruct(
                   "(?<e_name>SC)",
                   m_deviceTypeBit,
                   false,
                   false,
                   false,
                   false,
                   (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                   m_ComMaxAddress),
            "STC"},
            //Conversion definition for FX CPU SN
            { new DeviceInfoStruct(
                   "(?<e_name>SN)",
                   m_deviceTypeWord,
                   false,
                   false,
                   false,
                   false,
                   (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_GENERAL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_R_CONTROL | DeviceInfoIF.CPU_TYPE.CPU_TYPE_FX5),
                   m_ComMaxAddress),
            "STN"},
            //Conversion definition for FX CPU STS
            { new DeviceInfoStruct(
                   "(?<e_name>STS)",
                   m_deviceTypeBit,
                   false,
                   false,
                   false,
                   false,
                   (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L),
                   m_ComMaxAddress),
            "SS"},
            //Conversion definition for FX CPU STC
            { new DeviceInfoStruct(
                   "(?<e_name>STC)",
                   m_deviceTypeBit,
                   false,
                   false,
                   false,
                   false,
                   (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L),
                   m_ComMaxAddress),
            "SC"},
            //Conversion definition for FX CPU STN
            { new DeviceInfoStruct(
                   "(?<e_name>STN)",
                   m_deviceTypeWord,
                   false,
                   false,
                   false,
                   false,
                   (byte)(DeviceInfoIF.CPU_TYPE.CPU_TYPE_Q | DeviceInfoIF.CPU_TYPE.CPU_TYPE_L),
                   m_ComMaxAddress),
            "SN"}
        };
    }
}
