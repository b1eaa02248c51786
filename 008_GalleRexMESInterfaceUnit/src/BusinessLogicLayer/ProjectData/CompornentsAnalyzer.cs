/*
 * Parses each component's device address against the device definitions in DeviceInfoAnalyzer,
 * then runs format, range, block-array and address-overlap checks on the result. The private
 * CheckDeviceAddressValidity rebuilds m_deviceAddressStructList, one entry per component that
 * parses. Components with type codes in the Rallevik range go to AMDataAddressIF; all others go to
 * CheckDeviceAddressFormat, which tries CheckDeviceFormat, CheckBitDeviceToWord and
 * CheckWordDeviceToBit for each definition. The public block, size and duplicate checks read that
 * shared list, and GetDeviceLastAddress turns it into display strings. Errors build up in
 * m_errorInfo across calls until GetErrorInfo hands them out and resets it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using System.Text.RegularExpressions;
using System.Collections;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.AdvancedInformationModule.AddinInterface;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// Each instance keeps the parsed address list and the collected errors between calls, so one
    /// check's parse and errors feed the next call on the same instance.
    /// </summary>
    internal class CompornentsAnalyzer
    {
        /// <summary>
        /// デバイス使用領域の最大アドレス
        /// </summary>
        private const long m_ComMaxAddress = 2147483647;
        /// <summary>
        /// Device type codes stored in DeviceAddressStruct.DeviceType and compared with
        /// DeviceInfoStruct.DeviceType. BitToWord marks an address given with a digit count that
        /// was matched by CheckBitDeviceToWord. WordToBit marks an address with a '.' bit suffix
        /// matched by CheckWordDeviceToBit. Code 0 is what DeviceType() returns for unlisted data
        /// type codes, and CheckChangeDeviceType accepts no change from it.
        /// </summary>
        private const int m_deviceTypeNon = 0;
        private const int m_deviceTypeBit = 1;
        private const int m_deviceTypeWord = 2;
        private const int m_deviceTypeBitToWord = 3;
        private const int m_deviceTypeWordToBit = 4;
        private const int m_deviceTypeDWord = 5;

        /// <summary>
        /// 桁指定1桁あたりのビット数
        /// </summary>
        private const int m_digitBitNum = 4;

        /// <summary>
        /// Data type codes that DeviceType() sorts into bit, word and double-word device types and
        /// that CheckDeviceDigitDataType checks against a digit count; any other code maps to
        /// device type 0.
        /// </summary>
        private const UInt16 m_dataTypeCode101 = 101;
        private const UInt16 m_dataTypeCode102 = 102;
        private const UInt16 m_dataTypeCode103 = 103;
        private const UInt16 m_dataTypeCode104 = 104;
        private const UInt16 m_dataTypeCode105 = 105;
        private const UInt16 m_dataTypeCode106 = 106;
        private const UInt16 m_dataTypeCode107 = 107;
        private const UInt16 m_dataTypeCode201 = 201;
        private const UInt16 m_dataTypeCode202 = 202;
        private const UInt16 m_dataTypeCode301 = 301;
        private const UInt16 m_dataTypeCode303 = 303;

        /// <summary>
        /// Tested by CheckUseDeviceBlockArray, GetMinBlockArraySize and CheckBlockArraySize before
        /// they parse. CheckDeviceAddressDuplicate clears it so that its chain of checks starts
        /// from a fresh parse.
        /// </summary>
        private bool m_isDeviceAddressValidity = false;

        /// <summary>
        /// One parsed component address: the tag and component it came from, the device definition
        /// that matched, the displayed device name and the inclusive address range used. Because
        /// this is a value type, code that changes a field must copy the entry, edit the copy and
        /// store the copy. An all-default instance is the "nothing matched" marker that callers
        /// test with Equals(default(DeviceAddressStruct)).
        /// </summary>
        private struct DeviceAddressStruct
        {

            private UInt16 m_tagID;
            private UInt16 m_componentID;
            private UInt16 m_deviceID;
            private Int32 m_deviceType;
            private string m_deviceAddressName;
            /// <summary>
            /// Both bounds are inclusive device addresses. A word-to-bit entry has equal bounds,
            /// and a bit-to-word entry spans digit × 4 addresses.
            /// </summary>
            private Int64 m_topAddressNum;
            private Int64 m_lastAddressNum;
            /// <summary>
            /// DigitNum is set only by CheckBitDeviceToWord and BitNum only by
            /// CheckWordDeviceToBit; both stay 0 for other entries.
            /// </summary>
            private Int32 m_digitNum;
            private Int32 m_bitNum;
            private DeviceInfoAnalyzer.DeviceInfoStruct m_deviceInfo;
            private string m_componentName;
            /// <summary>
            /// Copied from the component's Order; CheckDeviceAddressDuplicate sorts by it so
            /// overlap errors follow component order. Entries added for Rallevik type codes leave
            /// it at 0.
            /// </summary>
            private UInt16 m_order;

            public UInt16 TagID
            {
                get { return m_tagID; }
                set { m_tagID = value; }
            }

            public UInt16 ComponentID
            {
                get { return m_componentID; }
                set { m_componentID = value; }
            }

            public UInt16 DeviceID
            {
                get { return m_deviceID; }
                set { m_deviceID = value; }
            }

            public Int32 DeviceType
            {
                get { return m_deviceType; }
                set { m_deviceType = value; }
            }

            public string DeviceAddressName
            {
                get { return m_deviceAddressName; }
                set { m_deviceAddressName = value; }
            }

            public Int64 TopAddress
            {
                get { return m_topAddressNum; }
                set { m_topAddressNum = value; }
            }

            public Int64 LastAddress
            {
                get { return m_lastAddressNum; }
                set { m_lastAddressNum = value; }
            }

            public Int32 DigitNum
            {
                get { return m_digitNum; }
                set { m_digitNum = value; }
            }

            public Int32 BitNum
            {
                get { return m_bitNum; }
                set { m_bitNum = value; }
            }

            /// <summary>
            /// デバイス情報
            /// </summary>
            public DeviceInfoAnalyzer.DeviceInfoStruct DeviceInfo
            {
                get { return m_deviceInfo; }
                set { m_deviceInfo = value; }
            }

            /// <summary>
            /// コンポーネント名
            /// </summary>
            public string ComponentName
            {
                get { return m_componentName; }
                set { m_componentName = value; }
            }

            /// <summary>
            /// コンポーネント表示順
            /// </summary>
            public UInt16 Order
            {
                get { return m_order; }
                set { m_order = value; }
            }
        }

        /// <summary>
        /// Shared digit-count pattern from DeviceInfoAnalyzer; its first group holds the digit
        /// count that CheckBitDeviceToWord parses as an int.
        /// </summary>
        private Regex m_digitPattern = DeviceInfoAnalyzer.m_digitPattern;

        /// <summary>
        /// Replaced wholesale by every parse, and holds only components that parsed, so its count
        /// and order can differ from the component list passed in.
        /// </summary>
        private List<DeviceAddressStruct> m_deviceAddressStructList = new List<DeviceAddressStruct>();

        /// <summary>
        /// エラー情報
        /// </summary>
        protected ErrorInfo m_errorInfo = new ErrorInfo();

        /// <summary>
        /// Walks DeviceInfoAnalyzer.m_deviceInfoStructList and returns IsRCPUControl of the first
        /// definition whose name pattern matches the device string. Returns true for null or empty
        /// input, and false when no definition matches. Before each comparison, a digit part that
        /// the definition accepts is cut out. If the definition recognises a '.' bit form, only the
        /// text before the first '.' is compared, and that replaces any digit-stripped name.
        /// </summary>
        public static bool IsDeviceHighSpeedAccess(string deviceMemory)
        {
            bool isRCPUControl = false;

            if (string.IsNullOrEmpty(deviceMemory))
            {
                return true;
            }

            // The match depends only on the input, so it is computed once. Each definition then
            // decides through IsDigit whether that match counts for it.
            Match digitMatch = new CompornentsAnalyzer().m_digitPattern.Match(deviceMemory);

            foreach (DeviceInfoAnalyzer.DeviceInfoStruct deviceStruct in DeviceInfoAnalyzer.m_deviceInfoStructList)
            {
                // Reset for every definition so that stripping done for one definition does not
                // carry over to the next.
                string deviceName = deviceMemory;
                if (digitMatch.Success)
                {
                    if (deviceStruct.IsDigit(deviceMemory, digitMatch))
                    {
                        deviceName = deviceMemory.Remove(digitMatch.Index, digitMatch.Length);
                    }
                }

                int digit;
                if (deviceStruct.IsBit(deviceMemory, out digit))
                {
                    deviceName = deviceMemory.Substring(0, deviceMemory.IndexOf("."));
                }

                Match nameMatch;
                if (deviceStruct.TryDeviceNameCompare(deviceName, out nameMatch))
                {
                    isRCPUControl = deviceStruct.IsRCPUControl();
                    break;
                }
            }
            return isRCPUControl;
        }

        /// <summary>
        /// エラー情報を返す。
        /// </summary>
        /// <returns></returns>
        public ErrorInfo GetErrorInfo()
        {
            // Returns the collected errors and starts an empty collection. Later bool checks
            // compare the error count with 0, so without this call an earlier failure would keep
            // every later check returning false.
            ErrorInfo errorInfo = m_errorInfo;
            m_errorInfo = new ErrorInfo();

            return errorInfo;
        }

        /// <summary>
        /// コンポーネントのフォーマットと読込み範囲チェック
        /// </summary>
        /// <param name="componentData"></param>
        /// <returns></returns>
        public bool CheckDeviceAddressValidity(CompornentsColumnsData componentData)
        {
            // Wraps the single component in a one-item list and uses the private list overload, so
            // the parsed list is rebuilt from that component alone.
            return CheckDeviceAddressValidity(new List<CompornentsColumnsData> { componentData });
        }

        /// <summary>
        /// ブロック配列の使用可否をチェックする。（配列数指定、配列要素数指定（固定）、ブロックサイズがCPUユニットのタイプに依存する）
        /// </summary>
        /// <param name="componentList"></param>
        /// <returns></returns>
        public bool CheckUseDeviceBlockArray(List<CompornentsColumnsData> componentList)
        {
            // Parses only when the flag is false. When a parse has already run, the existing
            // m_deviceAddressStructList is used as it stands, together with any errors it left in
            // m_errorInfo.
            if (m_isDeviceAddressValidity == false && CheckDeviceAddressValidity(componentList) == false)
            {
                return false;
            }

            // Every component is taken to share the first component's tag data, so the list must
            // not be empty: indexing [0] on an empty list throws.
            DeviceTagsColumnsData tagsData = componentList[0].DeviceTagsData;
            // The three checks below run only for tags that are block-type arrays and have at
            // least one parsed address; otherwise the method just reports the current error count.
            if (0 < m_deviceAddressStructList.Count() && tagsData.IsArrayDeviceTag() == true && (UInt16)CommonValue.ENUM_DEVTAG_TYPE.BLOCK == tagsData.ArrayTypeCode)
            {
                //デバイス識別IDのコンポーネント内重複チェック
                IEnumerable<IGrouping<string, CompornentsColumnsData>> deviceIdionityList = componentList.GroupBy(
                    comp => string.Format("{0}_{1}", comp.TagId, comp.DeviceId));

                // Groups are keyed by tag and device ID. Two or more groups mean the block mixes
                // device IDs, and then the first component of every group gets error 15560, the
                // first group included. For example, device IDs 1, 1, 2 give two groups and two
                // errors.
                if (1 < deviceIdionityList.Count())
                {
                    foreach (IGrouping<string, CompornentsColumnsData> deviceGroup in deviceIdionityList)
                    {
                        CompornentsColumnsData errorComponent = deviceGroup.First();
                        m_errorInfo.Add((Int32)ErrorInfo.ErrorCode.ERROR_CODE_15560, errorComponent, CompornentsColumnsData.COLUMN_NAME_DEV_ID);
                    }
                }

                //アドレスの重複チェック
                IEnumerable<IGrouping<string, DeviceAddressStruct>> devAddIdionityList = m_deviceAddressStructList.GroupBy(
                    devstr => string.Format("{0}_{1}", devstr.TagID, devstr.DeviceAddressName));
                // A second group here means the block's parsed addresses use more than one device
                // name. Each group's entries are joined back to their components to find one
                // component to flag with error 15555 on the top-address column.
                if (1 < devAddIdionityList.Count())
                {
                    foreach (IGrouping<string, DeviceAddressStruct> structGrp in devAddIdionityList)
                    {
                        // The keys are anonymous types, which compare by value on all three
                        // properties, so tag ID, component ID and component name must all match.
                        IEnumerable<CompornentsColumnsData> duplicateData = componentList.Join(structGrp,
                                                    comp => new
                                                    {
                                                        TagID = comp.TagId,
                                                        ComponentID = comp.ComponentId,
                                                        ComponentName = comp.ComponentName
                                                    },
                                                    data => new
                                                    {
                                                        TagID = data.TagID,
                                                        ComponentID = data.ComponentID,
                                                        ComponentName = data.ComponentName
                                                    },
                                                    (comp, data) => comp);

                        CompornentsColumnsData errorComponent = duplicateData.First();

                        //重複するTAGを登録
                        m_errorInfo.Add((Int32)ErrorInfo.ErrorCode.ERROR_CODE_15555, errorComponent, CompornentsColumnsData.COLUMN_NAME_TP_ADDR);
                    }
                }

                //変数関連付けに使用されたコンポーネントのチェック
                IEnumerable<CompornentsColumnsData> errorCompList = componentList.Where(
                                comp => AMValue.RallevikDeviceKindBase <= comp.DevicesData.DeviceTypeCode);
                // Components whose device type code is at or above RallevikDeviceKindBase are not
                // allowed in a block array; only the first such component is reported, once.
                if (0 < errorCompList.Count())
                {
                    CompornentsColumnsData errorComponent = errorCompList.First();
                    m_errorInfo.Add((Int16)ErrorInfo.ErrorCode.ERROR_CODE_15565, errorComponent, CompornentsColumnsData.COLUMN_NAME_DEV_ID);
                }
            }

            // The count covers every error on this instance, including ones left by earlier calls
            // that GetErrorInfo has not yet collected.
            return (0 == m_errorInfo.Count());
        }

        /// <summary>
        /// ブロックサイズの最小値を取得
        /// </summary>
        /// <param name="componentList"></param>
        /// <returns></returns>
        public Decimal GetMinBlockArraySize(List<CompornentsColumnsData> componentList)
        {
            // Computes the span from the lowest parsed top address to the highest last address,
            // inclusive. For example, entries 100–101 and 110–115 give 115 − 100 + 1 = 16. Returns
            // 0 when the checks fail or the tag is not a block array.
            Int64 minBlockArraySize = 0;
            Int64 lastAddressNum = 0;
            Int64 useMaxAddress = m_ComMaxAddress;
            // When the flag is already set, no block check runs here and the existing list is
            // measured directly.
            if (m_isDeviceAddressValidity == false && CheckUseDeviceBlockArray(componentList) == false)
            {
                return minBlockArraySize;
            }

            DeviceTagsColumnsData tagsData = componentList[0].DeviceTagsData;
            if (0 < m_deviceAddressStructList.Count() && tagsData.IsArrayDeviceTag() == true && (UInt16)CommonValue.ENUM_DEVTAG_TYPE.BLOCK == tagsData.ArrayTypeCode)
            {
                // Despite its name, useMaxAddress now holds the lowest top address among the
                // parsed entries.
                useMaxAddress = GetBlockTopAddress();
                foreach (DeviceAddressStruct devStruct in m_deviceAddressStructList)
                {
                    if (lastAddressNum < devStruct.LastAddress)
                    {
                        lastAddressNum = devStruct.LastAddress;
                    }
                }
                // lastAddressNum starts at 0, so the result is the highest LastAddress minus the
                // lowest TopAddress plus one.
                minBlockArraySize = lastAddressNum - useMaxAddress + 1;
            }

            return minBlockArraySize;
        }

        /// <summary>
        /// デバイス変数のブロック配列チェック（ブロック配列が必要なサイズが足りているか）
        /// </summary>
        /// <param name="componentList"></param>
        /// <returns></returns>
        public bool CheckBlockArraySize(List<CompornentsColumnsData> componentList)
        {
            // Same gate as CheckUseDeviceBlockArray: the list is reused when a parse has already
            // run.
            if (m_isDeviceAddressValidity == false && CheckDeviceAddressValidity(componentList) == false)
            {
                return false;
            }

            // Any component with a Rallevik-range type code makes the size check skip entirely;
            // the method then returns the current error count.
            IEnumerable<CompornentsColumnsData> errorCompList = componentList.Where(
                comp => AMValue.RallevikDeviceKindBase <= comp.DevicesData.DeviceTypeCode);

            if (0 >= errorCompList.Count() && 0 < m_deviceAddressStructList.Count())
            {
                DeviceTagsColumnsData tagsData = componentList[0].DeviceTagsData;
                if (tagsData.IsArrayDeviceTag() == true && (UInt16)CommonValue.ENUM_DEVTAG_TYPE.BLOCK == tagsData.ArrayTypeCode)
                {
                    // The upper limit is taken from the first parsed entry's device definition.
                    Int64 maxAddressNum = m_deviceAddressStructList[0].DeviceInfo.MaxAddress;
                    // With a fixed block size, two rules apply. The block must be at least the
                    // minimum span. The whole array must also end within the maximum: top +
                    // blockSize × arraySize − 1 ≤ MaxAddress. For example, top 100, block size 16
                    // and 4 elements end at 163. Both failures add error 15562 on the block-size
                    // column.
                    if ((Int16)CommonValue.ENUM_YesNo_CODE.YES == tagsData.ArrayBlockFlg)
                    {
                        if (tagsData.ArrayBlockSize < GetMinBlockArraySize(componentList))
                        {
                            m_errorInfo.Add((Int32)ErrorInfo.ErrorCode.ERROR_CODE_15562, tagsData, TagData.COLUMN_NAME_ARY_BLK_SZ);
                        }
                        //配列先頭+（ブロックサイズ＊配列数）＜ＭＡＸ
                        else if (GetBlockTopAddress() + tagsData.ArrayBlockSize * tagsData.ArraySize - 1 > maxAddressNum)
                        {
                            m_errorInfo.Add((Int32)ErrorInfo.ErrorCode.ERROR_CODE_15562, tagsData, TagData.COLUMN_NAME_ARY_BLK_SZ);
                        }
                    }
                    //配列先頭+（最小サイズ＊配列数）＜ＭＡＸ
                    else if (GetBlockTopAddress() + GetMinBlockArraySize(componentList) * tagsData.ArraySize - 1 > maxAddressNum)
                    {
                        // With no fixed block size, the minimum span is used as the element
                        // stride. For example, top 100, span 16 and 4 elements end at 100 + 64 − 1
                        // = 163, which must not exceed MaxAddress.
                        m_errorInfo.Add((Int32)ErrorInfo.ErrorCode.ERROR_CODE_15562, tagsData, TagData.COLUMN_NAME_ARY_BLK_SZ);
                    }
                }
            }
            return (0 == m_errorInfo.Count());
        }

        /// <summary>
        /// デバイス計算アドレスを取得（算出できない時は空白）
        /// </summary>
        /// <param name="componentList"></param>
        /// <param name="memoryArrayNum"></param>
        /// <returns></returns>
        public List<string> GetDeviceLastAddress(List<CompornentsColumnsData> componentList, UInt16 memoryArrayNum)
        {
            // Always returns four strings in this order: top and last address of the first
            // element, then top and last address of the last array element. Any string that cannot
            // be computed stays empty. This method parses afresh on every call instead of testing
            // the flag.
            List<string> deviceLastAddressList = new List<string>();
            string topAddressMemory = string.Empty;
            string endAddressMemory = string.Empty;
            string topAddressArrayMemory = string.Empty;
            string endAddressArrayMemory = string.Empty;

            // Only parsed entries whose tag and component IDs match the first component are
            // formatted. If several entries match, each overwrites the strings and the last one
            // wins.
            CompornentsColumnsData baseColumn = componentList[0];
            // The parse result also reflects errors left from earlier calls, so leftover errors
            // send control to the else branch, which returns four empty strings.
            if (baseColumn.CheckValidity() && CheckDeviceAddressValidity(componentList))
            {
                foreach (DeviceAddressStruct deviceStruct in m_deviceAddressStructList)
                {
                    //m_deviceAddressStructでフォーマットチェック済みであること
                    if ((baseColumn.TagId == deviceStruct.TagID) && (baseColumn.ComponentId == deviceStruct.ComponentID))
                    {
                        bool tagArrayFlg = baseColumn.DeviceTagsData.IsArrayDeviceTag();
                        Int64 arrayMemoryNum = 0;
                        if (tagArrayFlg)
                        {
                            // arrayMemoryNum is the offset from the first element to the last one.
                            // For an array-count tag it is element length × (memoryArrayNum − 1):
                            // a range of 100–103 with memoryArrayNum 3 gives 4 × 2 = 8, so the
                            // last element is 108–111. For a block tag it is ArrayBlockSize ×
                            // (memoryArrayNum − 1): block 16 with memoryArrayNum 3 gives 32.
                            if ((UInt16)CommonValue.ENUM_DEVTAG_TYPE.ARRAY == baseColumn.DeviceTagsData.ArrayTypeCode)
                            {
                                //配列数指定の場合
                                arrayMemoryNum = (deviceStruct.LastAddress + 1L - deviceStruct.TopAddress) * (memoryArrayNum - 1);
                            }
                            else if ((UInt16)CommonValue.ENUM_DEVTAG_TYPE.BLOCK == baseColumn.DeviceTagsData.ArrayTypeCode)
                            {
                                //配列ブロック指定の場合
                                arrayMemoryNum = (Int64)baseColumn.DeviceTagsData.ArrayBlockSize * (memoryArrayNum - 1);
                            }
                        }

                        // The hex flag takes priority over the octal flag, and decimal is the
                        // fallback. In the non-hex branch displayType is passed to
                        // Convert.ToString as the base, which accepts only 2, 8, 10 or 16.
                        UInt16 displayType = (UInt16)CommonValue.ENUM_RADIX_CODE.DECIMAL;
                        if (deviceStruct.DeviceInfo.AddressHexFlg)
                        {
                            displayType = (UInt16)CommonValue.ENUM_RADIX_CODE.HEXADECIMAL;
                        }
                        else if (deviceStruct.DeviceInfo.Address8thFlg)
                        {
                            displayType = (UInt16)CommonValue.ENUM_RADIX_CODE.OCTAL;
                        }

                        if ((UInt16)CommonValue.ENUM_RADIX_CODE.HEXADECIMAL == displayType)
                        {
                            // The "{0,0:X}" format gives uppercase hex with no padding. A result
                            // starting with A–F gets a leading "0": for example, 0xA0 becomes
                            // "0A0", while 0x1A0 stays "1A0".
                            topAddressMemory = String.Format("{0,0:X}", deviceStruct.TopAddress);
                            endAddressMemory = String.Format("{0,0:X}", deviceStruct.LastAddress);

                            //アドレスの頭が文字の場合、頭に0をつける。
                            if ((0 <= topAddressMemory.Substring(0, 1).CompareTo("A")) && (0 >= topAddressMemory.Substring(0, 1).CompareTo("F")))
                            {
                                topAddressMemory = string.Format("0{0}", topAddressMemory);
                            }
                            if ((0 <= endAddressMemory.Substring(0, 1).CompareTo("A")) && (0 >= endAddressMemory.Substring(0, 1).CompareTo("F")))
                            {
                                endAddressMemory = string.Format("0{0}", endAddressMemory);
                            }

                            if (tagArrayFlg)
                            {
                                // Array strings are filled only when the last element's last
                                // address is within MaxAddress. Otherwise they stay empty, and the
                                // switch below uses an empty end string to skip array formatting.
                                if ((arrayMemoryNum + deviceStruct.LastAddress) <= deviceStruct.DeviceInfo.MaxAddress)
                                {
                                    topAddressArrayMemory = String.Format("{0,0:X}", deviceStruct.TopAddress + arrayMemoryNum);
                                    endAddressArrayMemory = String.Format("{0,0:X}", deviceStruct.LastAddress + arrayMemoryNum);

                                    //アドレスの頭が文字の場合、頭に0をつける。
                                    if ((0 <= topAddressArrayMemory.Substring(0, 1).CompareTo("A")) && (0 >= topAddressArrayMemory.Substring(0, 1).CompareTo("F")))
                                    {
                                        topAddressArrayMemory = string.Format("0{0}", topAddressArrayMemory);
                                    }
                                    if ((0 <= endAddressArrayMemory.Substring(0, 1).CompareTo("A")) && (0 >= endAddressArrayMemory.Substring(0, 1).CompareTo("F")))
                                    {
                                        endAddressArrayMemory = string.Format("0{0}", endAddressArrayMemory);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Decimal and octal digits never begin with a letter, so this branch
                            // needs no "0" prefix.
                            topAddressMemory = Convert.ToString(deviceStruct.TopAddress, displayType);
                            endAddressMemory = Convert.ToString(deviceStruct.LastAddress, displayType);

                            if (tagArrayFlg)
                            {
                                if ((arrayMemoryNum + deviceStruct.LastAddress) <= deviceStruct.DeviceInfo.MaxAddress)
                                {
                                    topAddressArrayMemory = Convert.ToString(deviceStruct.TopAddress + arrayMemoryNum, displayType);
                                    endAddressArrayMemory = Convert.ToString(deviceStruct.LastAddress + arrayMemoryNum, displayType);
                                }
                            }
                        }

                        // Adds the device name according to the entry's type. Plain bit, word and
                        // double-word entries become name + number: name N with top 100 gives
                        // "N100".
                        switch ((UInt16)deviceStruct.DeviceType)
                        {
                            case m_deviceTypeBit:
                            case m_deviceTypeWord:
                            case m_deviceTypeDWord:
                                topAddressMemory = string.Format("{0}{1}", deviceStruct.DeviceAddressName, topAddressMemory);
                                endAddressMemory = string.Format("{0}{1}", deviceStruct.DeviceAddressName, endAddressMemory);

                                if (!string.IsNullOrEmpty(endAddressArrayMemory))
                                {
                                    topAddressArrayMemory = string.Format("{0}{1}", deviceStruct.DeviceAddressName, topAddressArrayMemory);
                                    endAddressArrayMemory = string.Format("{0}{1}", deviceStruct.DeviceAddressName, endAddressArrayMemory);
                                }
                                break;

                            // Digit-count entries use a "K<digits>" form. If the link-direct
                            // definition matches the name, the matched part comes before K and the
                            // rest of the name after it. Otherwise K and the digit count come
                            // first: digit 2, name N and top 0 give "K2N0".
                            case m_deviceTypeBitToWord:
                                {
                                    DeviceInfoAnalyzer.DeviceInfoStruct matchStruct = DeviceInfoAnalyzer.m_linkDirectDevice;

                                    Match deviceMatch;
                                    if (matchStruct.TryDeviceNameCompare(deviceStruct.DeviceAddressName, out deviceMatch))
                                    {
                                        topAddressMemory = string.Format("{0}K{1}{2}{3}", deviceMatch.Value, deviceStruct.DigitNum, deviceStruct.DeviceAddressName.Replace(deviceMatch.Value, ""), topAddressMemory);
                                        endAddressMemory = string.Format("{0}K{1}{2}{3}", deviceMatch.Value, deviceStruct.DigitNum, deviceStruct.DeviceAddressName.Replace(deviceMatch.Value, ""), endAddressMemory);
                                    }
                                    else
                                    {
                                        //SB/SW
                                        topAddressMemory = string.Format("K{0}{1}{2}", deviceStruct.DigitNum, deviceStruct.DeviceAddressName, topAddressMemory);
                                        endAddressMemory = string.Format("K{0}{1}{2}", deviceStruct.DigitNum, deviceStruct.DeviceAddressName, endAddressMemory);
                                    }

                                    // With no array result, break leaves the two array strings
                                    // empty.
                                    if (string.IsNullOrEmpty(endAddressArrayMemory))
                                    {
                                        break;
                                    }

                                    //配列指定の場合
                                    if (matchStruct.TryDeviceNameCompare(deviceStruct.DeviceAddressName, out deviceMatch))
                                    {
                                        topAddressArrayMemory = string.Format("{0}K{1}{2}{3}", deviceMatch.Value, deviceStruct.DigitNum, deviceStruct.DeviceAddressName.Replace(deviceMatch.Value, ""), topAddressArrayMemory);
                                        endAddressArrayMemory = string.Format("{0}K{1}{2}{3}", deviceMatch.Value, deviceStruct.DigitNum, deviceStruct.DeviceAddressName.Replace(deviceMatch.Value, ""), endAddressArrayMemory);
                                    }
                                    else
                                    {
                                        topAddressArrayMemory = string.Format("K{0}{1}{2}", deviceStruct.DigitNum, deviceStruct.DeviceAddressName, topAddressArrayMemory);
                                        endAddressArrayMemory = string.Format("K{0}{1}{2}", deviceStruct.DigitNum, deviceStruct.DeviceAddressName, endAddressArrayMemory);
                                    }
                                    break;
                                }
                            // The bit number is written in hex after a '.', so word N at 100 with
                            // BitNum 10 gives "N100.A".
                            case m_deviceTypeWordToBit:
                                topAddressMemory = string.Format("{0}{1}.{2,0:X}", deviceStruct.DeviceAddressName, topAddressMemory, deviceStruct.BitNum);
                                endAddressMemory = string.Format("{0}{1}.{2,0:X}", deviceStruct.DeviceAddressName, endAddressMemory, deviceStruct.BitNum);
                                if (!string.IsNullOrEmpty(endAddressArrayMemory))
                                {
                                    topAddressArrayMemory = string.Format("{0}{1}.{2,0:X}", deviceStruct.DeviceAddressName, topAddressArrayMemory, deviceStruct.BitNum);
                                    endAddressArrayMemory = string.Format("{0}{1}.{2,0:X}", deviceStruct.DeviceAddressName, endAddressArrayMemory, deviceStruct.BitNum);
                                }
                                break;
                            // Entries of type 0, such as those added for Rallevik type codes with
                            // zero addresses, keep the bare number strings.
                            default:
                                break;
                        }
                    }
                }
            }
            else
            {
                // Discards the errors this failed parse added, together with any older ones, so
                // this method leaves no error state behind.
                GetErrorInfo();
            }

            // All four entries are always added, empty or not, so callers can index 0 to 3.
            deviceLastAddressList.Add(topAddressMemory);
            deviceLastAddressList.Add(endAddressMemory);
            deviceLastAddressList.Add(topAddressArrayMemory);
            deviceLastAddressList.Add(endAddressArrayMemory);
            return deviceLastAddressList;
        }

        /// <summary>
        /// デバイス関連付けの重複チェック
        /// </summary>
        /// <param name="componentList">指定した1アイテム内のコンポーネントリスト</param>
        /// <returns></returns>        
        public bool CheckDeviceAddressDuplicate(List<CompornentsColumnsData> componentList)
        {
            // The block checks run first. The address list is rebuilt for them, so the list used
            // below reflects only the components passed in here.
            m_isDeviceAddressValidity = false;
            // Both block checks must pass. CheckBlockArraySize reuses the list that
            // CheckUseDeviceBlockArray parsed, because the flag is set by then. If either check
            // fails, only the final error-count result is returned.
            if (CheckUseDeviceBlockArray(componentList) && CheckBlockArraySize(componentList))
            {
                DeviceTagsColumnsData tagsData = componentList[0].DeviceTagsData;
                // For array-count tags, each entry's range is stretched to cover every element.
                // The element length is LastAddress + 1 − TopAddress, and the extension is that
                // length × (ArraySize − 1): 100–103 with 5 elements becomes 100–119. List entries
                // are structs, so edited copies go into a new list that replaces the field.
                if ((Int16)(CommonValue.ENUM_YesNo_CODE.YES) == tagsData.ArrayFlg && (UInt16)CommonValue.ENUM_DEVTAG_TYPE.ARRAY == tagsData.ArrayTypeCode)
                {
                    List<DeviceAddressStruct> mulDeviceAddressStructList = new List<DeviceAddressStruct>();
                    foreach (DeviceAddressStruct deviceAddressStructs in m_deviceAddressStructList)
                    {
                        //配列関連付けの最終アドレス算出
                        DeviceAddressStruct devAddStruct = deviceAddressStructs;
                        devAddStruct.LastAddress = devAddStruct.LastAddress + (
                                (devAddStruct.LastAddress + 1L - devAddStruct.TopAddress) * (tagsData.ArraySize - 1));
                        mulDeviceAddressStructList.Add(devAddStruct);
                    }
                    m_deviceAddressStructList = mulDeviceAddressStructList;
                }

                // Skips entries whose device ID belongs to a Rallevik-range component (type code
                // at or above RallevikDeviceKindBase). For the rest, a stretched LastAddress
                // beyond the device's MaxAddress adds error 15561 on the owning component.
                foreach (DeviceAddressStruct selectDatas in m_deviceAddressStructList)
                {
                    DeviceAddressStruct checkStruct = selectDatas;
                    UInt16 devID = checkStruct.DeviceID;
                    IEnumerable<CompornentsColumnsData> duplicateData = componentList.Where(
                            comp => devID == comp.DevicesData.DeviceId && !(AMValue.RallevikDeviceKindBase > comp.DevicesData.DeviceTypeCode));

                    //定数は重複になる可能性のある関連付けに含まれていない。
                    if (0 >= duplicateData.Count() && (checkStruct.LastAddress > selectDatas.DeviceInfo.MaxAddress))
                    {
                        IEnumerable<CompornentsColumnsData> errorComponent = componentList.Where(
                            comp => comp.TagId == checkStruct.TagID && comp.ComponentId == checkStruct.ComponentID);
                        m_errorInfo.Add((Int32)ErrorInfo.ErrorCode.ERROR_CODE_15561,
                            errorComponent.First(), CompornentsColumnsData.COLUMN_NAME_TP_ADDR);
                    }
                }

                //アドレス情報をソートして、重複アドレスチェック
                IEnumerable<IGrouping<string, DeviceAddressStruct>> devAddIdionityList = m_deviceAddressStructList.OrderBy(
                            dst => dst.Order).ThenBy(dst => dst.TopAddress).ThenBy(dst => dst.BitNum).GroupBy(
                            dst => string.Format("{0}_{1}", dst.DeviceAddressName, dst.DeviceID));

                // The entries are sorted by Order, then TopAddress, then BitNum, and grouped by
                // device name and device ID. Only entries inside one group are compared, and each
                // group keeps display order. overFlowComponent stays an empty placeholder unless a
                // sixth overlap is found.
                CompornentsColumnsData overFlowComponent = new CompornentsColumnsData();
                // Counts overlapping entries across all groups, not per group, so the limit of six
                // applies to the whole call.
                int overFlowNum = 0;

                //重複されたものはレンジが同じものを返却
                List<CompornentsColumnsData> duplicateComponent = new List<CompornentsColumnsData>();
                foreach (IGrouping<string, DeviceAddressStruct> devStructGrp in devAddIdionityList)
                {
                    List<DeviceAddressStruct> devList = devStructGrp.ToList();

                    UInt16 devID = devList[0].DeviceID;
                    // Groups whose device ID is used by a Rallevik-range component are left out of
                    // the overlap check.
                    IEnumerable<CompornentsColumnsData> diffData = componentList.Where(
                            comp => devID == comp.DevicesData.DeviceId && !(AMValue.RallevikDeviceKindBase > comp.DevicesData.DeviceTypeCode));

                    //取得してデバイス関連付けによる重複チェック
                    if (0 >= diffData.Count())
                    {
                        for (int cnt = 0; cnt < devList.Count; cnt++)
                        {
                            DeviceAddressStruct targetStruct = devList[cnt];
                            // Counts entries of other components whose range touches this one: the
                            // four tests cover either endpoint of one range falling inside the
                            // other. For example, 100–103 and 102–110 overlap. Two word-to-bit
                            // entries on the same word with different bit numbers are exempt: bits
                            // .1 and .2 of word 100 do not clash.
                            int duplicateCount = devList.Where(check => (!check.ComponentID.Equals(targetStruct.ComponentID) &&
                                                                    ((check.TopAddress <= targetStruct.TopAddress && check.LastAddress >= targetStruct.TopAddress) ||
                                                                    (check.TopAddress <= targetStruct.LastAddress && check.LastAddress >= targetStruct.LastAddress) ||
                                                                    (targetStruct.TopAddress <= check.TopAddress && targetStruct.LastAddress >= check.TopAddress) ||
                                                                    (targetStruct.TopAddress <= check.LastAddress && targetStruct.LastAddress >= check.LastAddress)) &&
                                                                    ((check.TopAddress == targetStruct.TopAddress &&
                                                                      check.DeviceType == m_deviceTypeWordToBit &&
                                                                      targetStruct.DeviceType == m_deviceTypeWordToBit &&
                                                                      check.BitNum != targetStruct.BitNum) ? false : true))).Count();

                            //アドレス重複
                            if (duplicateCount > 0)
                            {
                                // Each overlapping entry is counted by itself, so one overlapping
                                // pair adds both components to the list.
                                CompornentsColumnsData compo = componentList.Where(comp => comp.TagId == targetStruct.TagID && comp.ComponentId == targetStruct.ComponentID).First();
                                overFlowNum++;
                                // The first five overlapping components are listed. The sixth is
                                // held in overFlowComponent, and this break leaves the inner loop;
                                // the check after the loop then ends the group loop too.
                                if (6 <= overFlowNum)
                                {
                                    overFlowComponent = compo;
                                    break;
                                }

                                duplicateComponent.Add(compo);
                            }
                        }

                    }

                    //アドレス重複が閾値を超えた場合
                    if (6 <= overFlowNum)
                    {

                        break;
                    }

                }

                // OrderBy is stable, so components with equal Order keep the order in which they
                // were found.
                IOrderedEnumerable<CompornentsColumnsData> sortResult = duplicateComponent.OrderBy(dup => dup.Order);
                foreach (CompornentsColumnsData errorComponent in sortResult)
                {
                    m_errorInfo.Add((Int32)ErrorInfo.ErrorCode.ERROR_CODE_15563, errorComponent, CompornentsColumnsData.COLUMN_NAME_TP_ADDR);
                }

                //閾値を超えた場合は最大表示
                if (6 <= overFlowNum)
                {
                    // Adds the held sixth component as one last 15563 error, so one call reports
                    // at most six overlap errors.
                    m_errorInfo.Add((Int32)ErrorInfo.ErrorCode.ERROR_CODE_15563, overFlowComponent, CompornentsColumnsData.COLUMN_NAME_TP_ADDR);
                }
                
            }

            // False if any earlier step of this chain, or an uncollected earlier call, left errors
            // behind.
            return (0 == m_errorInfo.Count());
        }

        /// <summary>
        /// デバイス配置（エリア）スコアを求める
        /// </summary>
        /// <param name="dataTypeCode">データタイプ</param>
        /// <param name="arraySize">配列使用サイズ</param>
        /// <param name="stringSize">文字列使用サイズ</param>
        /// <returns></returns>
        public Decimal GetDeviceMemoryScore(UInt16 dataTypeCode, UInt16 arraySize, Decimal stringSize)
        {
            // The score comes from DataType.GetDataScore with an empty device definition, so it
            // does not depend on any particular device.
            Decimal score = 0;
            if (DataType.IsString(dataTypeCode))
            {
                // For string types the per-unit score is multiplied by stringSize and rounded half
                // away from zero. For example, a score of 0.5 and a size of 5 give 2.5, which
                // rounds to 3.
                score = (Decimal)(UInt16)Math.Round(DataType.GetDataScore(dataTypeCode, new DeviceInfoAnalyzer.DeviceInfoStruct()) * (double)stringSize, 0, MidpointRounding.AwayFromZero);
            }
            else
            {
                score = (Decimal)(UInt16)DataType.GetDataScore(dataTypeCode, new DeviceInfoAnalyzer.DeviceInfoStruct());
            }
            //配列使用時
            if (0 != arraySize)
            {
                // An arraySize of 0 means no array and leaves the score as is; otherwise it
                // multiplies, for example 3 × 4 = 12.
                score *= arraySize;
            }
            return score;
        }

        /// <summary>
        /// Parses just this component, replacing the stored list and setting the flag. It returns
        /// IsRCPUControl of the resulting entry, or false when the component did not parse. Errors
        /// from a failed parse stay in m_errorInfo.
        /// </summary>
        public bool IsDeviceHighSpeedAccess(CompornentsColumnsData component)
        {
            bool isRCPUControl = false;

            CheckDeviceAddressValidity(new List<CompornentsColumnsData> { component });

            if (0 < m_deviceAddressStructList.Count())
            {
                isRCPUControl = m_deviceAddressStructList[0].DeviceInfo.IsRCPUControl();
            }

            return isRCPUControl;
        }

        /// <summary>
        /// コンポーネントに設定されたデバイスの先頭アドレスを取得
        /// </summary>
        /// <returns></returns>
        private Int64 GetBlockTopAddress()
        {
            // Returns the lowest TopAddress among parsed entries. On an empty list it falls back
            // to m_ComMaxAddress, but the callers shown only call it when the list has entries.
            Int64 topAddress = m_ComMaxAddress;
            if (0 < m_deviceAddressStructList.Count)
            {
                topAddress = m_deviceAddressStructList.OrderBy(sel => sel.TopAddress).Select(sel => sel.TopAddress).First();
            }
            return topAddress;
        }

        /// <summary>
        /// コンポーネントのフォーマットと読込み範囲チェック
        /// </summary>
        /// <param name="componentList"></param>
        /// <returns></returns>
        private bool CheckDeviceAddressValidity(List<CompornentsColumnsData> componentList)
        {
            // The flag is set at the start of the method and is cleared only by the duplicate check. After
            // the first call, the public checks reuse the existing list instead of parsing again,
            // even if that parse found errors.
            m_isDeviceAddressValidity = true;
            // Entries from any earlier parse are dropped here, but m_errorInfo is not cleared, so
            // earlier errors still count against this call's result.
            m_deviceAddressStructList = new List<DeviceAddressStruct>();

            DeviceAddressStruct checkStruct = new DeviceAddressStruct();

            foreach (CompornentsColumnsData data in componentList)
            {
                // A fresh struct for each component, so an entry on the Rallevik path carries zero
                // addresses, type 0 and Order 0 instead of values left from the previous
                // component.
                checkStruct = new DeviceAddressStruct();

                int deviceType = DeviceType(data.DataTypeCode);

                //デバイス変数フォーマットチェック
                bool isValid = false;
                UInt16 deviceTypeCode = data.DevicesData.DeviceTypeCode;
                // Type codes from RallevikDeviceKindBase to RallevikDeviceKindMax are validated by
                // AMDataAddressIF and add an entry with no address data. Addresses and type stay
                // zero, and only the IDs and name are filled in below.
                if (AMValue.RallevikDeviceKindBase <= deviceTypeCode &&
                    AMValue.RallevikDeviceKindMax >= deviceTypeCode)
                {
                    // The token carries the component's address text, data type, string length and
                    // array settings in the form CreateTagCompToken chooses; the returned bool
                    // decides validity.
                    DeviceTagComponentToken string_dataset = CreateTagCompToken(deviceTypeCode, data);

                    DataAddressName dataAddress = new DataAddressName();
                    DataSet outputdata = new DataSet();
                    isValid = AMDataAddressIF.GetDataAddressNameList(deviceTypeCode, string_dataset, out dataAddress, ref outputdata);

                }
                else
                {
                    //デバイス名判定
                    isValid = CheckDeviceAddressFormat(data, out checkStruct);
                }

                // On the format path, the type, range, name and Order are already set; here the
                // identity fields are added that later checks use to join entries back to
                // components.
                if (isValid)
                {
                    checkStruct.ComponentName = data.ComponentName;
                    checkStruct.TagID = data.TagId;
                    checkStruct.ComponentID = data.ComponentId;
                    checkStruct.DeviceID = data.DeviceId;
                    m_deviceAddressStructList.Add(checkStruct);
                }
                else
                {
                    // A failing component adds error 15552 on the top-address column, and the loop
                    // goes on, so every component is checked and one call can report several.
                    m_errorInfo.Add((Int32)ErrorInfo.ErrorCode.ERROR_CODE_15552, data, CompornentsColumnsData.COLUMN_NAME_TP_ADDR);
                }
            }
            return (0 == m_errorInfo.Count());
        }

        /// <summary>
        /// DeviceTagComponentTokenを作成
        /// </summary>
        /// <param name="devTypeCode"></param>
        /// <param name="columnsData"></param>
        /// <returns></returns>
        private DeviceTagComponentToken CreateTagCompToken(UInt16 devTypeCode, CompornentsColumnsData columnsData)
        {
            // Array settings are chosen in priority order. Non-array tags get type 0, size 1 and
            // block 0. Array-count tags get their size with block 0. Block tags without a fixed
            // size also get block 0. Only block tags with a fixed size pass their block size on.
            DeviceTagComponentToken tagCompToken = new DeviceTagComponentToken();

            tagCompToken.DeviceMemoryStart = columnsData.TopAddress;
            tagCompToken.DataType = columnsData.DataTypeCode;
            tagCompToken.StringLength = columnsData.StringSize;
            if ((ushort)CommonValue.ENUM_YesNo_CODE.NO == columnsData.DeviceTagsData.ArrayFlg)
            {
                //配列に使用していない場合
                tagCompToken.ArrayType = 0;
                // An element count of 1 describes a non-array value.
                tagCompToken.ArraySize = 1;
                tagCompToken.ArrayBlockSize = 0;
            }
            else if ((UInt16)CommonValue.ENUM_DEVTAG_TYPE.ARRAY == columnsData.DeviceTagsData.ArrayTypeCode)
            {
                //配列数指定の配列の場合
                tagCompToken.ArrayType = columnsData.DeviceTagsData.ArrayTypeCode;
                tagCompToken.ArraySize = columnsData.DeviceTagsData.ArraySize;
                tagCompToken.ArrayBlockSize = 0;
            }
            else if ((Int16)CommonValue.ENUM_YesNo_CODE.NO == columnsData.DeviceTagsData.ArrayBlockFlg)
            {
                //配列ブロック指定で配列要素数指定Non固定の場合
                tagCompToken.ArrayType = columnsData.DeviceTagsData.ArrayTypeCode;
                tagCompToken.ArraySize = columnsData.DeviceTagsData.ArraySize;
                tagCompToken.ArrayBlockSize = 0;
            }
            else
            {
                //上記以外
                tagCompToken.ArrayType = columnsData.DeviceTagsData.ArrayTypeCode;
                tagCompToken.ArraySize = columnsData.DeviceTagsData.ArraySize;
                tagCompToken.ArrayBlockSize = columnsData.DeviceTagsData.ArrayBlockSize;
            }

            return tagCompToken;
        }

        /// <summary>
        /// （デバイス名先頭アドレス, 変換前 or デバイス先頭アドレス, u32Std_pXXXX）がデバイスアドレスか調べる
        /// </summary>
        /// <param name="columnsData">コンポーネント情報</param>
        /// <param name="dataTypeCode">タイプコード</param>
        /// <returns>true:正常、false:異常</returns>
        public bool IsCommponentAddressDataType(CompornentsColumnsData columnsData, out UInt16 dataTypeCode)
        {
            // Returns true only when the strict format check fails but a definition still matched
            // the name and CPU access. That happens when the device's type does not accept the
            // component's data type. The address must also fit when read with the device's default
            // data type. dataTypeCode then returns that default; otherwise it returns the
            // component's own code.
            bool isDataType = false;

            dataTypeCode = columnsData.DataTypeCode;

            DeviceAddressStruct checkStruct = new DeviceAddressStruct();
            checkStruct = default(DeviceAddressStruct);

            bool isValid = false;
            isValid = CheckDeviceAddressFormat(columnsData, out checkStruct);

            //デバイス名判定
            if (!isValid)
            {
                if (!checkStruct.Equals(default(DeviceAddressStruct)))
                {
                    // For example, a word device yields code 102 and a bit-to-word device yields
                    // code 105, as GetDeviceNameDefaultDataType maps them.
                    dataTypeCode = GetDeviceNameDefaultDataType(checkStruct.DeviceType);

                    double stringSize = 1;
                    if (DataType.IsString(columnsData.DataTypeCode))
                    {
                        // The string-length factor uses the component's own data type, while the
                        // score below uses the default type. A string length of 0 counts as 1.
                        stringSize = (0 != columnsData.StringSize) ? columnsData.StringSize : 1;
                    }
                    // The last address is top + ceil(score × stringSize) − 1. For example, top 100
                    // with a score of 2 gives 101, which must not exceed MaxAddress.
                    Int64 CheckHeadDeviceAddressResult = checkStruct.TopAddress + (int)Math.Ceiling(DataType.GetDataScore(dataTypeCode, checkStruct.DeviceInfo) * stringSize) - 1;
                    if (checkStruct.DeviceInfo.MaxAddress >= CheckHeadDeviceAddressResult)
                    {
                        isDataType = true;
                    }
                }
            }

            return isDataType;
        }

        /// <summary>
        ///（デバイス名先頭アドレス, デバイス先頭アドレス, u32Std_pXXXX）をデバイスアドレスに変更できるか調べる
        /// </summary>
        /// <param name="columnsData">コンポーネント情報</param>
        /// <param name="topAddress">修正文字</param>
        public bool IsCommponentAddressConvert(CompornentsColumnsData columnsData, out string topAddress)
        {
            // Delegates to CheckDeviceAddressConvert. topAddress returns the original text
            // unchanged when no conversion applies.
            return CheckDeviceAddressConvert(columnsData, out topAddress);
        }

        /// <summary>
        /// デバイスフォーマットチェック
        /// </summary>
        /// <param name="compData">コンポーネント情報</param>
        /// <param name="deviceType">変数のデバイスタイプ</param>
        /// <param name="deviceInfo">デバイスチェック用</param>
        /// <param name="deviceAddressStruct">デバイス情報</param>
        /// <returns>true:正常、false:異常</returns>
        private bool CheckDeviceFormat(CompornentsColumnsData compData, int deviceType, DeviceInfoAnalyzer.DeviceInfoStruct deviceInfo, out DeviceAddressStruct deviceAddressStruct)
        {
            // Starts from an empty struct, so every early return hands back the "no match" value.
            // The struct is filled only after the name and CPU-access checks pass, even when the
            // type check then makes the result false.
            deviceAddressStruct = new DeviceAddressStruct();

            Match nameMatch;
            UInt64 deviceValue = 0;
            bool isValid = false;

            // A name mismatch is the normal case when a caller loops over definitions; it returns
            // false with the default struct.
            if (!deviceInfo.TryDeviceNameCompare(compData.TopAddress, out nameMatch))
            {
                //デバイス名チェック
                return isValid;
            }

            // The address text is whatever follows the matched name pattern in TopAddress.
            string ameliorateErr = compData.TopAddress.Substring(nameMatch.Index + nameMatch.Length);

            // When the matched name is C or CN followed by a digit, the pattern has taken address
            // digits into the name. The address is then read from just after the letters. For
            // example, TopAddress "CN100" matched as "CN1" keeps the letters "CN" and reads "100".
            if (System.Text.RegularExpressions.Regex.IsMatch(nameMatch.Value, @"^(C|CN)\d"))
            {
                string patchs = System.Text.RegularExpressions.Regex.Replace(nameMatch.Value, "[0-9]", "");
                ameliorateErr = compData.TopAddress.Substring(patchs.Length);
            }

            // The remainder is converted using the definition's hex and octal flags; the returned
            // status is not checked, and deviceValue keeps whatever the call leaves in it.
            deviceInfo.ConvertToNumber(ameliorateErr, deviceInfo.AddressHexFlg, deviceInfo.Address8thFlg, out deviceValue);

            //文字列サイズ
            double stringSize = 1;
            // String types scale the score by their length, with 0 treated as 1; other types use a
            // factor of 1.
            if (DataType.IsString(compData.DataTypeCode))
            {
                stringSize = (0 != compData.StringSize) ? compData.StringSize : 1;
            }

            //アドレスの判定
            Int64 AddressResult = (Int64)deviceValue + (int)Math.Ceiling(DataType.GetDataScore(compData.DataTypeCode, deviceInfo) * stringSize) - 1;

            // AddressResult is the last address the data occupies: start + ceil(score × size) − 1.
            // The range is checked against MaxAddress only when the type change is allowed. For a
            // type that is not allowed, the struct is still filled below and false is returned,
            // which callers read as "name matched, type wrong".
            if (CheckChangeDeviceType(deviceType, deviceInfo.DeviceType))
            {
                //変更が可能な場合
                if (deviceInfo.MaxAddress < AddressResult)
                {
                    return isValid;
                }
            }
            // CPU access is judged by the component's device type code; failure returns the empty
            // struct, so callers treat it as no match at all.
            if (false == deviceInfo.IsAccessCPU(compData.DevicesData.DeviceTypeCode))
            {
                return isValid;
            }

            deviceAddressStruct.DeviceType = deviceInfo.DeviceType;
            deviceAddressStruct.DeviceInfo = deviceInfo;
            deviceAddressStruct.DeviceAddressName = SetDeviceAddressName(nameMatch, deviceInfo);
            deviceAddressStruct.TopAddress = (Int64)deviceValue;
            deviceAddressStruct.LastAddress = AddressResult;
            deviceAddressStruct.Order = compData.Order;

            // The same type test decides the result, so a filled struct can come back with false.
            if (CheckChangeDeviceType(deviceType, deviceInfo.DeviceType))
            {
                isValid = true;
            }

            return isValid;
        }

        /// <summary>
        /// デバイスタイプ変更可能かチェック
        /// </summary>
        /// <param name="deviceTypePre">変更前</param>
        /// <param name="dataTypePost">変更後</param>
        /// <returns>true:変更可能、false:変更不可</returns>
        private bool CheckChangeDeviceType(int deviceTypePre, int dataTypePost)
        {
            // Allowed pairings: a bit variable takes a bit or word-to-bit device; a word variable
            // takes a word or bit-to-word device; a double-word variable takes a double-word, word
            // or bit-to-word device. Device type 0 and any other value allow nothing.
            bool isValid = false;
            switch (deviceTypePre)
            {
                case m_deviceTypeBit:
                    if ((deviceTypePre == dataTypePost) || (m_deviceTypeWordToBit == dataTypePost))
                    {
                        isValid = true;
                    }
                    break;
                case m_deviceTypeWord:
                    if ((deviceTypePre == dataTypePost) || (m_deviceTypeBitToWord == dataTypePost))
                    {
                        isValid = true;
                    }
                    break;
                case m_deviceTypeDWord:
                    if ((deviceTypePre == dataTypePost) || (m_deviceTypeWord == dataTypePost) || (m_deviceTypeBitToWord == dataTypePost))
                    {
                        isValid = true;
                    }
                    break;
                default:
                    break;
            }
            return isValid;
        }

        /// <summary>
        /// デバイスタイプ取得（ビット・ワード・ダブルワード）
        /// </summary>
        /// <param name="dataTypeCode">データ型</param>
        /// <returns>データ型に対応するデバイスタイプ</returns>
        private int DeviceType(UInt16 dataTypeCode)
        {
            // Codes not listed give 0, which CheckChangeDeviceType rejects, so components with
            // such codes never pass a format check.
            int deviceType = 0;

            switch (dataTypeCode)
            {
                case m_dataTypeCode101:
                    deviceType = m_deviceTypeBit;
                    break;
                case m_dataTypeCode102:
                case m_dataTypeCode104:
                case m_dataTypeCode106:
                    deviceType = m_deviceTypeWord;
                    break;
                case m_dataTypeCode103:
                case m_dataTypeCode105:
                case m_dataTypeCode107:
                case m_dataTypeCode201:
                case m_dataTypeCode202:
                case m_dataTypeCode301:
                case m_dataTypeCode303:
                    deviceType = m_deviceTypeDWord;
                    break;
                default:
                    break;
            }

            return deviceType;
        }

        /// <summary>
        /// デバイスフォーマットのチェック（ビット文字列のデバイスを変数設定したワードデバイスに変更可能かチェック）
        /// </summary>
        /// <param name="compData">コンポーネント情報</param>
        /// <param name="deviceType">変数のデバイスタイプ</param>
        /// <param name="deviceInfo">デバイスチェック用</param>
        /// <param name="deviceAddressStruct">デバイス情報</param>
        /// <returns>true:正常、false:異常</returns>
        private bool CheckBitDeviceToWord(CompornentsColumnsData compData, int deviceType, DeviceInfoAnalyzer.DeviceInfoStruct deviceInfo, out DeviceAddressStruct deviceAddressStruct)
        {
            // Handles addresses written with a digit count. The digit part is matched, its count
            // parsed, and the part removed to leave a bit device name, which then has to match the
            // definition's name pattern. If any step fails, false comes back with the default
            // struct.
            deviceAddressStruct = new DeviceAddressStruct();

            string bitDeviceName = string.Empty;
            int digit;
            // The shared pattern's first group must parse as an int; otherwise the method returns
            // before any name matching.
            Match digitMatch = m_digitPattern.Match(compData.TopAddress);
            UInt64 deviceValue = 0;
            bool isValid = false;

            if (!digitMatch.Success)
            {
                return isValid;
            }
            if (!int.TryParse(digitMatch.Groups[1].Value, out digit))
            {
                return isValid;
            }
            // If the definition does not accept this digit form, bitDeviceName stays empty and the
            // name comparison below is skipped.
            if (deviceInfo.IsDigit(compData.TopAddress, digitMatch))
            {
                bitDeviceName = compData.TopAddress.Remove(digitMatch.Index, digitMatch.Length);
            }
            Match nameMatch;
            // The range is digit count × 4 bits: 4 digits from address 0 cover 0–15.
            if (!string.Empty.Equals(bitDeviceName) && deviceInfo.TryDeviceNameCompare(bitDeviceName, out nameMatch))
            {
                string ameliorateErr = bitDeviceName.Substring(nameMatch.Index + nameMatch.Length);
                deviceInfo.ConvertToNumber(ameliorateErr, deviceInfo.AddressHexFlg, deviceInfo.Address8thFlg, out deviceValue);

                //アドレスの判定
                Int64 AddressResult = (Int64)deviceValue + ((digit * m_digitBitNum) - 1);

                // Returns early only when the type change and the digit/data-type pairing are both
                // allowed and the range passes MaxAddress. If either pairing fails, the struct is
                // filled and false is returned instead.
                if ((true == CheckChangeDeviceType(deviceType, m_deviceTypeBitToWord)) && (true == CheckDeviceDigitDataType(digit, compData.DataTypeCode)) && (deviceInfo.MaxAddress < AddressResult))
                {
                    return isValid;
                }
                // A failed CPU-access check returns the empty struct, so callers keep looking at
                // other definitions.
                if (false == deviceInfo.IsAccessCPU(compData.DevicesData.DeviceTypeCode))
                {
                    return isValid;
                }

                deviceAddressStruct.DeviceType = m_deviceTypeBitToWord;
                deviceAddressStruct.DeviceInfo = deviceInfo;
                deviceAddressStruct.DeviceAddressName = SetDeviceAddressName(nameMatch, deviceInfo);
                deviceAddressStruct.TopAddress = (Int64)deviceValue;
                deviceAddressStruct.LastAddress = (Int64)deviceValue + ((digit * m_digitBitNum) - 1);
                deviceAddressStruct.DigitNum = digit;
                deviceAddressStruct.Order = compData.Order;

                // The same two pairing tests decide the result, matching the early-return
                // condition above.
                if ((CheckChangeDeviceType(deviceType, m_deviceTypeBitToWord)) && (CheckDeviceDigitDataType(digit, compData.DataTypeCode)))
                {
                    isValid = true;
                }
            }
            return isValid;
        }

        /// <summary>
        /// デバイスフォーマットのチェック（ワード文字列のデバイスを変数設定したビットデバイスに変更可能かチェック）
        /// </summary>
        /// <param name="compData">コンポーネント情報</param>
        /// <param name="deviceType">変数のデバイスタイプ</param>
        /// <param name="deviceInfo">デバイスチェック用</param>
        /// <param name="deviceAddressStruct">デバイス情報</param>
        /// <returns>true:正常、false:異常</returns>
        private bool CheckWordDeviceToBit(CompornentsColumnsData compData, int deviceType, DeviceInfoAnalyzer.DeviceInfoStruct deviceInfo, out DeviceAddressStruct deviceAddressStruct)
        {
            // Handles word addresses with a '.' bit suffix. IsBit supplies the bit number, and the
            // text before the first '.' has to match the definition's name pattern. No MaxAddress
            // check is made here.
            deviceAddressStruct = new DeviceAddressStruct();
            string wordDeviceName = string.Empty;

            UInt64 deviceValue = 0;
            int bitNumber = 0;
            bool isValid = false;

            if (deviceInfo.IsBit(compData.TopAddress, out bitNumber))
            {
                // Everything from the first '.' on is dropped, so the address text is only the
                // word part.
                wordDeviceName = compData.TopAddress.Substring(0, compData.TopAddress.IndexOf("."));
                Match nameMatch;
                if (!deviceInfo.TryDeviceNameCompare(wordDeviceName, out nameMatch))
                {
                    return isValid;
                }
                string ameliorateErr = wordDeviceName.Substring(nameMatch.Index + nameMatch.Length);
                deviceInfo.ConvertToNumber(ameliorateErr, deviceInfo.AddressHexFlg, deviceInfo.Address8thFlg, out deviceValue);

                if (false == deviceInfo.IsAccessCPU(compData.DevicesData.DeviceTypeCode))
                {
                    return isValid;
                }

                deviceAddressStruct.DeviceType = m_deviceTypeWordToBit;
                deviceAddressStruct.DeviceInfo = deviceInfo;
                deviceAddressStruct.DeviceAddressName = SetDeviceAddressName(nameMatch, deviceInfo);
                deviceAddressStruct.TopAddress = (Int64)deviceValue;
                // The entry covers one word, so top and last are equal; the bit is kept in BitNum
                // for the overlap exemption in CheckDeviceAddressDuplicate.
                deviceAddressStruct.LastAddress = (Int64)deviceValue;
                deviceAddressStruct.BitNum = bitNumber;
                deviceAddressStruct.Order = compData.Order;

                // The struct is already filled, so a bit variable gives true and other variable
                // types give false with the match kept.
                if (CheckChangeDeviceType(deviceType, m_deviceTypeWordToBit))
                {
                    isValid = true;
                }
            }
            return isValid;
        }

        /// <summary>
        /// 桁数とデータ型のチェック
        /// </summary>
        /// <param name="digit">桁数</param>
        /// <param name="dataTypeCode">データ型</param>
        /// <returns>true:正常、false:異常</returns>
        private bool CheckDeviceDigitDataType(int digit, UInt16 dataTypeCode)
        {
            // Allowed pairings: digits 1–3 take 104–107; digit 4 also takes 102 and 103; digits
            // 5–7 take 105 and 107; digit 8 also takes 103. For example, digit 4 with 102 passes,
            // while digit 5 with 102 fails. Any other digit count fails.
            bool isValid = false;
            switch (digit)
            {
                case 1:
                case 2:
                case 3:
                    if (m_dataTypeCode104 == dataTypeCode ||
                        m_dataTypeCode105 == dataTypeCode ||
                        m_dataTypeCode106 == dataTypeCode ||
                        m_dataTypeCode107 == dataTypeCode)
                    {
                        isValid = true;
                    }
                    break;
                case 4:
                    if (m_dataTypeCode104 == dataTypeCode ||
                         m_dataTypeCode105 == dataTypeCode ||
                         m_dataTypeCode106 == dataTypeCode ||
                         m_dataTypeCode107 == dataTypeCode ||
                         m_dataTypeCode102 == dataTypeCode ||
                         m_dataTypeCode103 == dataTypeCode)
                    {
                        isValid = true;
                    }
                    break;
                case 5:
                case 6:
                case 7:
                    if (m_dataTypeCode105 == dataTypeCode ||
                        m_dataTypeCode107 == dataTypeCode)
                    {
                        isValid = true;
                    }
                    break;
                case 8:
                    if (m_dataTypeCode105 == dataTypeCode ||
                        m_dataTypeCode107 == dataTypeCode ||
                        m_dataTypeCode103 == dataTypeCode)
                    {
                        isValid = true;
                    }
                    break;
                default:
                    break;
            }

            return isValid;
        }

        /// <summary>
        /// デバイスタイプからデフォルト分析型（データ型）を戻す
        /// </summary>
        /// <param name="deviceType">デバイスタイプ</param>
        /// <returns>デバイスタイプに対応するデータ型（デフォルト）</returns>
        private UInt16 GetDeviceNameDefaultDataType(int deviceType)
        {
            // Both bit-addressed forms, plain bit and word-to-bit, map to 101. Type 0 or an
            // unknown type gives 0.
            UInt16 dataTypeCode = 0;
            switch (deviceType)
            {
                case m_deviceTypeBit:
                    dataTypeCode = m_dataTypeCode101;
                    break;
                case m_deviceTypeWord:
                    dataTypeCode = m_dataTypeCode102;
                    break;
                case m_deviceTypeBitToWord:
                    dataTypeCode = m_dataTypeCode105;
                    break;
                case m_deviceTypeWordToBit:
                    dataTypeCode = m_dataTypeCode101;
                    break;
                case m_deviceTypeDWord:
                    dataTypeCode = m_dataTypeCode103;
                    break;
                default:
                    break;
            }

            return dataTypeCode;
        }

        /// <summary>
        /// デバイスのフォーマットを表示形式に合わせる
        /// </summary>
        /// <param name="addressMatch">デバイスフォーマットチェック用</param>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <returns>string：表示用デバイスフォーマット</returns>
        private string SetDeviceAddressName(Match addressMatch, DeviceInfoAnalyzer.DeviceInfoStruct deviceInfo)
        {
            // Builds the display name from the e_name, e_num and e_uname groups of the name match.
            // Leading zeros are trimmed from the number part: "0010" gives "10", and "000" gives
            // "0".
            string reset = string.Empty;
            string dnum = addressMatch.Groups["e_num"].Value.TrimStart('0');
            // An empty e_num group is left empty, so the name is just the other two groups.
            if (0 < addressMatch.Groups["e_num"].Value.Length)
            {
                if (string.Empty == dnum)
                {
                    dnum = "0";
                }
                //アドレスの頭が文字の場合、頭に0をつける。
                if ((0 <= dnum.Substring(0, 1).CompareTo("A")) && (0 >= dnum.Substring(0, 1).CompareTo("F")))
                {
                    // A number starting with A–F gets a leading "0": "00A" trims to "A" and
                    // becomes "0A".
                    dnum = string.Format("0{0}", dnum);
                }
            }
            reset = string.Format("{0}{1}{2}", addressMatch.Groups["e_name"].Value, dnum, addressMatch.Groups["e_uname"].Value);
            return reset;
        }

        /// <summary>
        /// デバイスの修正可能かチェック
        /// </summary>
        /// <param name="convertData">コンポーネント情報</param>
        /// <param name="topAddress">修正後の先頭アドレス</param>
        /// <returns>true:修正可能、false:修正不可</returns>
        private bool CheckDeviceAddressConvert(CompornentsColumnsData convertData, out string topAddress)
        {
            // Tries each definition in the conversion table. The first one for which
            // CheckDeviceFormat fills the struct, whether or not its bool is true, has every
            // occurrence of the matched device name in topAddress replaced by the mapped text.
            bool isValid = false;
            topAddress = convertData.TopAddress;
            DeviceAddressStruct checkStruct = new DeviceAddressStruct();
            checkStruct = default(DeviceAddressStruct);
            // CheckDeviceFormat resets its out value to the empty struct on entry, so a definition
            // that fails cannot leave an earlier match behind.
            foreach (DeviceInfoAnalyzer.DeviceInfoStruct deviceStruct in DeviceInfoAnalyzer.m_deviceInfoConvertList.Keys)
            {
                //データ変換のチェックの場合は、メッセージの必要なし。
                CheckDeviceFormat(convertData, DeviceType(convertData.DataTypeCode), deviceStruct, out checkStruct);

                // The bool from CheckDeviceFormat is not used; a filled struct alone counts as a
                // convertible match.
                if (!checkStruct.Equals(default(DeviceAddressStruct)))
                {
                    topAddress = topAddress.Replace(checkStruct.DeviceAddressName, DeviceInfoAnalyzer.m_deviceInfoConvertList[deviceStruct]);
                    isValid = true;
                    break;
                }
            }
            return isValid;
        }

        /// <summary>
        /// デバイス名のフォーマットチェックと読込み範囲チェック
        /// </summary>
        /// <param name="columnsData">コンポーネント情報</param>
        /// <param name="deviceAddress">デバイス情報</param>
        /// <returns>true:正常、false:異常</returns>
        private bool CheckDeviceAddressFormat(CompornentsColumnsData columnsData, out DeviceAddressStruct deviceAddress)
        {
            // Tries each definition in list order and stops at the first that fills the struct.
            // The returned bool comes from that last attempt, so a false result can come with a
            // filled struct. When nothing matches, the struct is the default.
            bool isValid = false;
            UInt16 dataTypeCode = columnsData.DataTypeCode;
            deviceAddress = new DeviceAddressStruct();

            int deviceType = DeviceType(dataTypeCode);
            // Read from ArrayFlg, not the array type code, and compared with 0 below to decide
            // whether digit and bit forms are tried.
            decimal arrayTypeCode = (decimal)columnsData.DeviceTagsData.ArrayFlg;

            foreach (DeviceInfoAnalyzer.DeviceInfoStruct checkStruct in DeviceInfoAnalyzer.m_deviceInfoStructList)
            {
                isValid = CheckDeviceFormat(columnsData, deviceType, checkStruct, out deviceAddress);

                // A filled struct means this definition matched the name and CPU access, even when
                // its type test failed.
                if (!deviceAddress.Equals(default(DeviceAddressStruct)))
                {
                    //フォーマットが一致したらループを抜ける。
                    break;
                }

                //配列関連付けの場合、デバイスタイプが一致したらデバイスの変更はしない。
                if (0 == arrayTypeCode)
                {
                    // Digit and bit forms are tried only when ArrayFlg is 0, and only for
                    // definitions that declare support for them.
                    if (checkStruct.DigitFlg)
                    {
                        isValid = CheckBitDeviceToWord(columnsData, deviceType, checkStruct, out deviceAddress);
                    }
                    // If a definition supports both forms, the bit-form attempt overwrites the
                    // result and struct of the digit-form attempt.
                    if (checkStruct.BitFlg)
                    {
                        isValid = CheckWordDeviceToBit(columnsData, deviceType, checkStruct, out deviceAddress);
                    }

                    if (!deviceAddress.Equals(default(DeviceAddressStruct)))
                    {
                        //フォーマットが一致したらループを抜ける。
                        break;
                    }
                }
            }
            // For example, a name that matches on the second definition returns that attempt's
            // bool; a name that matches nowhere returns false.
            return isValid;
        }
    }

}
