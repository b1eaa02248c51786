/*
 * Validates the device address settings of the components of one device tag and records each
 * problem as a numbered error. A validation pass (the private CheckDeviceAddressValidity) parses
 * each component's top address against the device definitions held by DeviceInfoAnalyzer. It turns
 * each address into a DeviceAddressStruct with an inclusive numeric first and last address and
 * stores these in m_deviceAddressStructList. The block array, size, duplicate and formatting
 * methods all work on that list. Errors pile up in m_errorInfo across calls until GetErrorInfo
 * hands them over, so each check's result reflects everything recorded since then. Once any pass
 * has run, m_isDeviceAddressValidity stays true, and CheckUseDeviceBlockArray,
 * GetMinBlockArraySize and CheckBlockArraySize reuse the existing list instead of parsing again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Text.RegularExpressions;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.AdvancedInformationModule.AddinInterface;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// コンポーネントデータ設定内容チェッククラス
    /// </summary>
    internal class CompornentsAnalyzer
    {

        /// <summary>
        /// 仕様
        /// </summary>
        #region 仕様（定数定義）

        /// <summary>
        /// 通信エリアの最大値
        /// </summary>
        const long m_ComMaxAddress = 2147483647;

        /// <summary>
        /// デバイスタイプ：なし
        /// </summary>
        const int m_deviceTypeNon = 0;

        /// <summary>
        /// デバイスタイプ：bit
        /// </summary>
        const int m_deviceTypeBit = 1;

        /// <summary>
        /// デバイスタイプ：word
        /// </summary>
        const int m_deviceTypeWord = 2;

        /// <summary>
        /// デバイスタイプ：bit to word
        /// </summary>
        const int m_deviceTypeBitToWord = 3;

        /// <summary>
        /// デバイスタイプ：word to bit
        /// </summary>
        const int m_deviceTypeWordToBit = 4;

        /// <summary>
        /// デバイスタイプ：double word
        /// </summary>
        const int m_deviceTypeDWord = 5;

        #endregion

        #region メンバ変数

        /// <summary>
        /// 正規表現を使用したデジタル数字の抜き出し
        /// </summary>
        Regex m_digitPattern = DeviceInfoAnalyzer.m_digitPattern;

        /// <summary>
        /// コンポーネントに紐づくデバイス情報保存用リスト
        /// </summary>
        List<DeviceAddressStruct> m_deviceAddressStructList = new List<DeviceAddressStruct>();

        /// <summary>
        /// エラー情報を格納、取得保持するクラス
        /// </summary>
        protected ErrorInfo m_errorInfo = new ErrorInfo();

        /// <summary>
        /// デバイスアドレス情報保持：true ："不正なデバイスアドレス"の存在/false："不正なデバイスアドレス"の非存在
        /// </summary>
        bool m_isDeviceAddressValidity = false;

        #endregion

        /// <summary>
        /// 仕様
        /// </summary>
        #region メンバ構造体

        /// <summary>
        /// デバイス情報リスト保存用構造体
        /// </summary>
        private struct DeviceAddressStruct
        {
            /// <summary>
            /// タグID
            /// </summary>
            private ushort m_tagID;

            /// <summary>
            /// コンポーネントID
            /// </summary>
            private ushort m_componentID;

            /// <summary>
            /// デバイスID
            /// </summary>
            private ushort m_deviceID;

            /// <summary>
            /// デバイスタイプ
            /// </summary>
            private int m_deviceType;

            /// <summary>
            /// デバイスアドレス情報
            /// </summary>
            private string m_deviceAddressName;

            /// <summary>
            /// 先頭アドレスの数値
            /// </summary>
            private long m_topAddressNum;

            /// <summary>
            /// 最終アドレスの数値
            /// </summary>
            private long m_lastAddressNum;

            /// <summary>
            /// 桁数
            /// </summary>
            private int m_digitNum;

            /// <summary>
            /// ビット番号
            /// </summary>
            private int m_bitNum;

            /// <summary>
            /// デバイスアドレス情報保持
            /// </summary>
            private DeviceInfoAnalyzer.DeviceInfoStruct m_deviceInfo;

            /// <summary>
            /// コンポーネント名
            /// </summary>
            private string m_componentName;

            /// <summary>
            /// 評価順序
            /// </summary>
            private ushort m_order;

            /// <summary>
            /// タグID
            /// </summary>
            public ushort TagID { get { return m_tagID; } set { m_tagID = value; } }

            /// <summary>
            /// コンポーネントID
            /// </summary>
            public ushort ComponentID { get { return m_componentID; } set { m_componentID = value; } }

            /// <summary>
            /// デバイスID
            /// </summary>
            public ushort DeviceID { get { return m_deviceID; } set { m_deviceID = value; } }

            /// <summary>
            /// デバイスタイプ
            /// </summary>
            /// <remarks>bit or word</remarks>
            public int DeviceType { get { return m_deviceType; } set { m_deviceType = value; } }

            /// <summary>
            /// デバイスアドレス情報
            /// </summary>
            /// <remarks>デバイスアドレス先頭アドレス情報</remarks>
            public string DeviceAddressName { get { return m_deviceAddressName; } set { m_deviceAddressName = value; } }

            /// <summary>
            /// 先頭アドレスの数値
            /// </summary>
            public long TopAddress { get { return m_topAddressNum; } set { m_topAddressNum = value; } }

            /// <summary>
            /// 最終アドレスの数値
            /// </summary>
            public long LastAddress { get { return m_lastAddressNum; } set { m_lastAddressNum = value; } }

            /// <summary>
            /// 桁数
            /// </summary>
            public int DigitNum { get { return m_digitNum; } set { m_digitNum = value; } }

            /// <summary>
            /// ビット番号
            /// </summary>
            public int BitNum { get { return m_bitNum; } set { m_bitNum = value; } }

            /// <summary>
            /// デバイスアドレス情報保持
            /// </summary>
            public DeviceInfoAnalyzer.DeviceInfoStruct DeviceInfo { get { return m_deviceInfo; } set { m_deviceInfo = value; } }

            /// <summary>
            /// コンポーネント名
            /// </summary>
            public string ComponentName { get { return m_componentName; } set { m_componentName = value; } }

            /// <summary>
            /// 評価順序
            /// </summary>
            public ushort Order { get { return m_order; } set { m_order = value; } }
        }
        #endregion

        /// <summary>
        /// 仕様
        /// </summary>
        #region インスタンス化している構造体の参照/設定集合

        /// <summary>
        /// 高速アクセスチェック
        /// </summary>
        /// <param name="deviceMemory">デバイスメモリ情報</param>
        public static bool IsDeviceHighSpeedAccess(string deviceMemory)
        {
            
            // Answers with the IsRCPUControl() result of the first device definition whose name
            // matches the given address, or false when no definition matches.
            bool ret = false;

            //通常アクセスか高速アクセスによって分岐。設定値のシステムデバイスがNULLの場合は高速アクセスによる誤判断につき
            if (string.IsNullOrEmpty(deviceMemory))
            {
                // Null or empty input returns true before any pattern matching, so Match is never
                // called with null.
                return true;
            }

            // A throwaway instance is created only to reach m_digitPattern, which is the same
            // Regex as DeviceInfoAnalyzer.m_digitPattern; the match is computed once and reused
            // for every definition.
            var result = new CompornentsAnalyzer().m_digitPattern.Match(deviceMemory);

            foreach (DeviceInfoAnalyzer.DeviceInfoStruct cont in DeviceInfoAnalyzer.m_deviceInfoStructList)
            {
                // deviceMemoryTemp starts again from the full address for every definition, so
                // text stripped for one definition does not carry into the next.
                string deviceMemoryTemp = deviceMemory;
                // When this definition accepts the digit-pattern match as its digit form, that
                // span is cut out so only device name and number remain for the name comparison.
                if (result.Success && cont.IsDigit(deviceMemory, result))
                {
                    deviceMemoryTemp = deviceMemory.Remove(result.Index, result.Length);
                }

                int bitNum = 0;
                if (cont.IsBit(deviceMemory, out bitNum))
                {
                    // For a word.bit address everything from the first '.' on is dropped; this
                    // starts from the original deviceMemory, so it replaces any digit strip made
                    // just above.
                    deviceMemoryTemp = deviceMemory.Substring(0, deviceMemory.IndexOf("."));
                }

                Match deviceMatch;
                // The first definition whose name matches ends the loop, so the order of
                // m_deviceInfoStructList decides which definition answers.
                if (cont.TryDeviceNameCompare(deviceMemoryTemp, out deviceMatch))
                {
                    ret = cont.IsRCPUControl();
                    break;
                }
            }
            // Stays false when no definition matched the address.
            return ret;
        }

        #endregion

        /// <summary>
        /// エラー情報取得
        /// </summary>
        /// <returns>エラー情報</returns>
        public ErrorInfo GetErrorInfo()
        {
            // 必要な情報はGetしたタイミングで表示してしまうので、値の初期化だけ行う
            ErrorInfo errorInfo = m_errorInfo;
            // The caller receives the collected object itself while m_errorInfo gets a new
            // instance, so errors recorded afterwards do not reach the returned one and later
            // checks count errors from zero again.
            m_errorInfo = new ErrorInfo();

            return errorInfo;
        }

        /// <summary>
        /// "不正なデバイスアドレス″が存在するか
        /// </summary>
        /// <param name="componentData">コンポーネント要素</param>
        public bool CheckDeviceAddressValidity(CompornentsColumnsData componentData)
        {
            // Wraps the single component in a one-element list; the rebuilt
            // m_deviceAddressStructList then holds at most that one entry, and the result still
            // reflects every error recorded since the last GetErrorInfo.
            return CheckDeviceAddressValidity(new List<CompornentsColumnsData>() { componentData });
        }

        /// <summary>
        /// デバイスアドレス配置ブロックアレイ設定配置チェック
        /// </summary>
        /// <param name="componentList">コンポーネント要素リスト</param>
        /// <returns>配置可能：true/配置不可能：false</returns>
        public bool CheckUseDeviceBlockArray(List<CompornentsColumnsData> componentList)
        {
            // Validation runs only if no pass has happened on this instance yet; after the first
            // pass the flag stays true and the existing m_deviceAddressStructList is reused as it
            // is. A failed validation stops here with false.
            if (!m_isDeviceAddressValidity && (!CheckDeviceAddressValidity(componentList)))
            {
                return false;
            }

            // componentList must hold at least one element, because the tag settings of the first
            // component stand for the whole list.
            DeviceTagsColumnsData deviceTagData = componentList[0].DeviceTagsData;
            // The block array checks apply only when addresses were parsed and the tag is an array
            // tag with ArrayTypeCode 2; otherwise the method just reports the current error count.
            if (0 < m_deviceAddressStructList.Count() && deviceTagData.IsArrayDeviceTag() && 2 == deviceTagData.ArrayTypeCode)
            {
                // タグ/デバイスアドレスごとに1回しか登録を許可しない

                //タグID/デバイスIDより同一項目複数行を対象として取得
                var duplicateDevice =
                    componentList.GroupBy(comp => string.Format("{0}_{1}", comp.TagId, comp.DeviceId));

                CompornentsColumnsData duplicateData;
                //同名称のコンポーネント該当データがある場合エラー
                if (1 < duplicateDevice.Count())
                {
                    // The grouping key is TagId and DeviceId joined by '_'. When more than one
                    // distinct key group exists, the first component of every group is recorded
                    // under 8984 on DEV_ID.
                    foreach (var dup in duplicateDevice)
                    {
                        duplicateData = dup.First();
                        m_errorInfo.Add(8984, (ColumnsData)duplicateData, "DEV_ID");
                    }
                }

                //for配列グループ化
                var duplicateDeviceAddress = m_deviceAddressStructList.GroupBy(devstr => string.Format("{0}_{1}", devstr.TagID, devstr.DeviceAddressName));
                //同名称のコンポーネント該当データがある場合エラー
                if (1 < duplicateDeviceAddress.Count())
                {
                    // Parsed entries are grouped by TagID and DeviceAddressName; with more than
                    // one group, each group gets one 8983 error on TP_ADDR, attached to the first
                    // component that equals a group member in tag ID, component ID and component
                    // name.
                    foreach (var dup in duplicateDeviceAddress)
                    {
                        //joinで対象をcomponentList、dup(tagID,comID,compName)結合し、該当するcompを返す
                        var items = from comp in componentList
                                    join data in dup on new { TagId = comp.TagId, ComponentId = comp.ComponentId, ComponentName = comp.ComponentName } equals new { TagId = data.TagID, ComponentId = data.ComponentID, ComponentName = data.ComponentName }
                                    select comp;

                        // First() needs at least one component of componentList to match an entry
                        // of the group, otherwise it throws.
                        duplicateData = items.First();

                        //ブロックアレイのデバイスアドレスが重複しているデータにエラー
                        m_errorInfo.Add(8983, (ColumnsData)duplicateData, "TP_ADDR");
                    }
                }

                //デバイスタイプコードが開放デバイスデータ存在する場合エラー
                var devkind = componentList.Where(comp => AMValue.RallevikDeviceKindBase <= comp.DevicesData.DeviceTypeCode);

                // Components whose device type code is at or above RallevikDeviceKindBase cannot be
                // placed in a block array. Only the first one found is reported with 8989.
                if ( 0 < devkind.Count())
                {
                    duplicateData = devkind.First();
                    m_errorInfo.Add(8989, (ColumnsData)duplicateData, "DEV_ID");
                }
            }

            // True only when m_errorInfo is empty, which also counts errors recorded by earlier
            // checks since the last GetErrorInfo.
            return (0 == m_errorInfo.Count());
        }

        /// <summary>
        /// デバイスアドレスの最小サイズ取得
        /// </summary>
        /// <param name="componentList">コンポーネント要素リスト</param>
        /// <returns>デバイスアドレスサイズ</returns>
        public decimal GetMinBlockArraySize(List<CompornentsColumnsData> componentList)
        {
            // The result is 0 when the block array checks fail or the tag is not a type-2 array
            // tag, so 0 stands both for an empty span and for no size available.
            long adrBlockSize = 0;
            long topAddress = 0;
            long maxAddress = m_ComMaxAddress;

            // CheckUseDeviceBlockArray runs only while no validation pass has happened; once one
            // has, the existing list is used directly without those checks.
            if (!m_isDeviceAddressValidity && (!CheckUseDeviceBlockArray(componentList)))
            {
                return adrBlockSize;
            }

            DeviceTagsColumnsData deviceTagData = componentList[0].DeviceTagsData;
            if (0 < m_deviceAddressStructList.Count() && deviceTagData.IsArrayDeviceTag() && 2 == deviceTagData.ArrayTypeCode)
            {
                // Here maxAddress receives the smallest TopAddress of all entries, and topAddress
                // below collects the largest LastAddress.
                maxAddress = GetBlockTopAddress();

                foreach (DeviceAddressStruct deviceAddress in m_deviceAddressStructList)
                {
                    if (topAddress < deviceAddress.LastAddress)
                    {
                        topAddress = deviceAddress.LastAddress;
                    }
                }

                // Inclusive span from the lowest first address to the highest last address:
                // entries 100..101 and 110..113 give 113 - 100 + 1 = 14.
                adrBlockSize = topAddress - maxAddress + 1;
            }

            return adrBlockSize;
        }

        /// <summary>
        /// デバイスアドレス配置ブロックアレイ設定の内容チェック
        /// </summary>
        /// <remarks>
        /// 前提条件：CheckUseDeviceBlockArray()がtrueであること
        /// </remarks>
        /// <param name="componentList">コンポーネント要素リスト</param>
        /// <returns>配置内容に問題なし：true/配置内容に問題あり：false</returns>
        public bool CheckBlockArraySize(List<CompornentsColumnsData> componentList)
        {
            // Same reuse rule as in CheckUseDeviceBlockArray: a new validation pass runs only if
            // none has run on this instance yet.
            if (!m_isDeviceAddressValidity && (!CheckDeviceAddressValidity(componentList)))
            {
                return false;
            }

            //開放デバイスデータ
            var devkind = componentList.Where(comp => AMValue.RallevikDeviceKindBase <= comp.DevicesData.DeviceTypeCode);

            //開放デバイスがない対象でのブロックアレイのみチェック
            if (0 >= devkind.Count() && 0 < m_deviceAddressStructList.Count())
            {
                // Skipped entirely when any component has a device type code at or above
                // RallevikDeviceKindBase or when no address was parsed.
                DeviceTagsColumnsData deviceTagData = componentList[0].DeviceTagsData;
                if (deviceTagData.IsArrayDeviceTag() && 2 == deviceTagData.ArrayTypeCode)
                {
                    // The upper limit is taken from the device definition of the first parsed
                    // entry only, and the whole block array is measured against that one
                    // MaxAddress.
                    long maxAddress = m_deviceAddressStructList[0].DeviceInfo.MaxAddress ;

                    // ArrayBlockFlg 1 means the tag's own ArrayBlockSize is tested; otherwise the
                    // minimum span from GetMinBlockArraySize stands in as the block size.
                    if (1 == deviceTagData.ArrayBlockFlg)
                    {
                        // チェック2
                        if (deviceTagData.ArrayBlockSize < GetMinBlockArraySize(componentList))
                        {
                            // The configured block is smaller than the span the components occupy,
                            // for example a block size of 10 against a span of 14.
                            m_errorInfo.Add(8982, (ColumnsData)deviceTagData, "ARY_BLK_SZ");
                        }
                        // チェック3
                        else if ((GetBlockTopAddress() + deviceTagData.ArrayBlockSize * deviceTagData.ArraySize - 1) > maxAddress)
                        {
                            // The last address of the final array element is lowest top + block
                            // size × ArraySize − 1; with top 100, block 20 and ArraySize 5 that is
                            // 100 + 100 − 1 = 199, which must not exceed MaxAddress.
                            m_errorInfo.Add(8982, (ColumnsData)deviceTagData, "ARY_BLK_SZ");
                        }
                    }
                    else
                    {
                        // チェック3
                        if ((GetBlockTopAddress() + GetMinBlockArraySize(componentList) * deviceTagData.ArraySize - 1) > maxAddress)
                        {
                            // Same limit test with the computed minimum span as block size;
                            // GetMinBlockArraySize returns 0 when its own checks fail, which
                            // lowers the tested end address.
                            m_errorInfo.Add(8982, (ColumnsData)deviceTagData, "ARY_BLK_SZ");
                        }
                    }
                }
            }

            // The branches are exclusive, so at most one 8982 error is added per call; earlier
            // errors still make the result false.
            return (0 == m_errorInfo.Count());
        }

        /// <summary>
        /// デバイスアドレスの先頭・最終アドレス取得
        /// </summary>
        /// <remarks>
        /// 前提条件：CheckBlockArraySize()がtrueであること
        /// </remarks>
        /// <param name="componentList">コンポーネント要素リスト</param>
        /// <param name="memoryArrayNum">メモリ配列数</param>
        /// <returns>デバイスアドレスの最終アドレスリスト。[0]最先頭、[1]最終、[2]最先頭2面目以降、[3]最終2面目以降</returns>
        public List<string> GetDeviceLastAddress(List<CompornentsColumnsData> componentList, ushort memoryArrayNum)
        {
            // The list always has four strings: top, last, second-element top and second-element
            // last; any that could not be computed stay empty.
            List<string> deviceLastAddress = new List<string>();
            string topAddress = string.Empty;
            string lastAddress = string.Empty;
            string topAddress2 = string.Empty;
            string lastAddress2 = string.Empty;

            CompornentsColumnsData componentData = componentList[0];
            // Validation always runs afresh here, regardless of the flag, over the whole list,
            // while only the first component is formatted.
            if (componentData.CheckValidity() && CheckDeviceAddressValidity(componentList))
            {
                foreach (DeviceAddressStruct deviceAddress in m_deviceAddressStructList)
                {
                    // Entries of other components are skipped; if several entries share the first
                    // component's tag and component IDs, the last one processed decides the
                    // output.
                    if(componentData.TagId == deviceAddress.TagID && componentData.ComponentId == deviceAddress.ComponentID)
                    {
                        bool isArrayDevTag = componentData.DeviceTagsData.IsArrayDeviceTag();
                        long arrayBlockSize = 0;
                        if (isArrayDevTag)
                        {
                            // arrayBlockSize is the offset from the first array element to element
                            // memoryArrayNum; ArrayTypeCode 1 uses the component's own span, 2
                            // uses the tag's ArrayBlockSize, and other codes leave 0.
                            switch (componentData.DeviceTagsData.ArrayTypeCode)
                            {
                                case 1:
                                    // Example: TopAddress 100, LastAddress 103 and memoryArrayNum
                                    // 3 give (103 + 1 − 100) × 2 = 8, so the second range becomes
                                    // 108..111.
                                    arrayBlockSize = ((deviceAddress.LastAddress + 1 - deviceAddress.TopAddress) * (memoryArrayNum -1));
                                    break;
                                case 2:
                                    // Example: ArrayBlockSize 20 and memoryArrayNum 2 give an
                                    // offset of 20.
                                    arrayBlockSize = ((long)(componentData.DeviceTagsData.ArrayBlockSize) * (memoryArrayNum -1));
                                    break;
                            }
                        }
                        //10進数を返す
                        ushort radixNum = 10;
                        // The hex flag wins over the octal flag; with neither set the number is
                        // written in decimal.
                        if (deviceAddress.DeviceInfo.AddressHexFlg)
                        {
                            //16進数
                            radixNum = 16;
                        }
                        else if(deviceAddress.DeviceInfo.Address8thFlg)
                        {
                            //8進数
                            radixNum = 8;
                        }

                        if (16 == radixNum)
                        {
                            // {0,0:X} writes uppercase hexadecimal without padding, so 160 becomes
                            // "A0".
                            topAddress = string.Format("{0,0:X}", deviceAddress.TopAddress);
                            lastAddress = string.Format("{0,0:X}", deviceAddress.LastAddress);
                            // A leading zero is added when the first hex digit is a letter A–F, so
                            // "A0" becomes "0A0", the same rule SetDeviceAddressName applies to
                            // device numbers.
                            if (0 <= topAddress.Substring(0, 1).CompareTo("A") && 0 >= topAddress.Substring(0, 1).CompareTo("F"))
                            {
                                topAddress = string.Format("0{0}", topAddress);
                            }
                            if (0 <= lastAddress.Substring(0, 1).CompareTo("A") && 0 >= lastAddress.Substring(0, 1).CompareTo("F"))
                            {
                                lastAddress = string.Format("0{0}", lastAddress);
                            }

                            if (isArrayDevTag)
                            {
                                // The second-element range is produced only when its last address
                                // stays within the device's MaxAddress; otherwise topAddress2 and
                                // lastAddress2 stay empty and the name prefixing below skips them.
                                if ((arrayBlockSize + deviceAddress.LastAddress) <= deviceAddress.DeviceInfo.MaxAddress) 
                                {
                                    topAddress2 = string.Format("{0,0:X}", ((deviceAddress.TopAddress) + arrayBlockSize));
                                    lastAddress2 = string.Format("{0,0:X}", ((deviceAddress.LastAddress) + arrayBlockSize));
                                    if (0 <= topAddress2.Substring(0, 1).CompareTo("A") && 0 >= topAddress2.Substring(0, 1).CompareTo("F"))
                                    {
                                        topAddress2 = string.Format("0{0}", topAddress2);
                                    }
                                    if (0 <= lastAddress2.Substring(0, 1).CompareTo("A") && 0 >= lastAddress2.Substring(0, 1).CompareTo("F"))
                                    {
                                        lastAddress2 = string.Format("0{0}", lastAddress2);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Convert.ToString(long, radix) covers the octal and decimal cases;
                            // those digits never include letters, so no zero prefix is needed.
                            topAddress = Convert.ToString(deviceAddress.TopAddress, radixNum);
                            lastAddress = Convert.ToString(deviceAddress.LastAddress, radixNum);

                            if (isArrayDevTag)
                            {
                                if ((arrayBlockSize + deviceAddress.LastAddress) <= deviceAddress.DeviceInfo.MaxAddress)
                                {
                                    topAddress2 = Convert.ToString((deviceAddress.TopAddress + arrayBlockSize), radixNum);
                                    lastAddress2 = Convert.ToString((deviceAddress.LastAddress + arrayBlockSize), radixNum);
                                }
                            }
                        }

                        // Combines the device name and numbers according to how the address was
                        // parsed; m_deviceTypeNon and other values leave the bare numbers.
                        switch (deviceAddress.DeviceType)
                        {
                            case m_deviceTypeBit:
                            case m_deviceTypeWord:
                            case m_deviceTypeDWord:
                                // Plain form: the stored device name directly followed by the
                                // number.
                                topAddress = string.Format("{0}{1}", deviceAddress.DeviceAddressName, topAddress);
                                lastAddress = string.Format("{0}{1}", deviceAddress.DeviceAddressName, lastAddress);
                                if (!string.IsNullOrEmpty(topAddress2))
                                {
                                    topAddress2 = string.Format("{0}{1}", deviceAddress.DeviceAddressName, topAddress2);
                                    lastAddress2 = string.Format("{0}{1}", deviceAddress.DeviceAddressName, lastAddress2);
                                }
                                break;
                            case m_deviceTypeBitToWord:
                                Match equalDeviceMatch;
                                // BitToWord addresses get a K-digit specifier; when the name
                                // matches the link direct definition, the matched part goes before
                                // K and the rest of the name after the digit count, otherwise K
                                // and the digit count lead the whole name.
                                DeviceInfoAnalyzer.DeviceInfoStruct chkLinkDevice = DeviceInfoAnalyzer.m_linkDirectDevice;
                                //リンクダイレクト情報かどうか
                                if(chkLinkDevice.TryDeviceNameCompare(deviceAddress.DeviceAddressName, out equalDeviceMatch))
                                {
                                    // With matched part P, name PQ, DigitNum 4 and number 10 the
                                    // result is PK4Q10.
                                    topAddress = string.Format("{0}K{1}{2}{3}", equalDeviceMatch.Value, deviceAddress.DigitNum, deviceAddress.DeviceAddressName.Replace(equalDeviceMatch.Value, ""), topAddress);
                                    lastAddress = string.Format("{0}K{1}{2}{3}", equalDeviceMatch.Value, deviceAddress.DigitNum, deviceAddress.DeviceAddressName.Replace(equalDeviceMatch.Value, ""), lastAddress);
                                    if (!string.IsNullOrEmpty(topAddress2))
                                    {
                                        topAddress2 = string.Format("{0}K{1}{2}{3}", equalDeviceMatch.Value, deviceAddress.DigitNum, deviceAddress.DeviceAddressName.Replace(equalDeviceMatch.Value, ""), topAddress2);
                                        lastAddress2 = string.Format("{0}K{1}{2}{3}", equalDeviceMatch.Value, deviceAddress.DigitNum, deviceAddress.DeviceAddressName.Replace(equalDeviceMatch.Value, ""), lastAddress2);
                                    }
                                }
                                else
                                {
                                    // With DigitNum 2, name N and number 20 the result is K2N20.
                                    topAddress = string.Format("K{0}{1}{2}", deviceAddress.DigitNum, deviceAddress.DeviceAddressName, topAddress);
                                    lastAddress = string.Format("K{0}{1}{2}", deviceAddress.DigitNum, deviceAddress.DeviceAddressName, lastAddress);
                                    if (!string.IsNullOrEmpty(topAddress2))
                                    {
                                        topAddress2 = string.Format("K{0}{1}{2}", deviceAddress.DigitNum, deviceAddress.DeviceAddressName, topAddress2);
                                        lastAddress2 = string.Format("K{0}{1}{2}", deviceAddress.DigitNum, deviceAddress.DeviceAddressName, lastAddress2);
                                    }
                                }
                                break;
                            case m_deviceTypeWordToBit:
                                // WordToBit appends '.' and the bit number in hex, so bit 10 is
                                // written as ".A".
                                topAddress = string.Format("{0}{1}.{2,0:X}", deviceAddress.DeviceAddressName, topAddress, deviceAddress.BitNum);
                                lastAddress = string.Format("{0}{1}.{2,0:X}", deviceAddress.DeviceAddressName, lastAddress, deviceAddress.BitNum);
                                if (!string.IsNullOrEmpty(topAddress2))
                                {
                                    topAddress2 = string.Format("{0}{1}.{2,0:X}", deviceAddress.DeviceAddressName, topAddress2, deviceAddress.BitNum);
                                    lastAddress2 = string.Format("{0}{1}.{2,0:X}", deviceAddress.DeviceAddressName, lastAddress2, deviceAddress.BitNum);
                                }
                                break;
                        }
                    }
                }
            }
            else
            {
                // On failure the collected errors are taken and discarded so they do not reach
                // later checks, and all four result strings stay empty.
                GetErrorInfo();
            }

            deviceLastAddress.Add(topAddress);
            deviceLastAddress.Add(lastAddress);
            deviceLastAddress.Add(topAddress2);
            deviceLastAddress.Add(lastAddress2);

            return deviceLastAddress;
        }

        /// <summary>
        /// 設定データの重複を確認
        /// </summary>
        /// <param name="componentList">コンポーネント要素リスト</param>
        /// <returns>設定データに重複なし：true/設定データに重複あり：false</returns>
        public bool CheckDeviceAddressDuplicate(List<CompornentsColumnsData> componentList)
        {
            // Both block array checks must pass first; since they also fail on any earlier
            // recorded error, overlaps are only checked while no error is recorded.
            if (CheckUseDeviceBlockArray(componentList) && CheckBlockArraySize(componentList))
            {
                DeviceTagsColumnsData deviceTagData = componentList[0].DeviceTagsData;
                // For an array tag with ArrayTypeCode 1, each entry's range is stretched to cover
                // all array elements laid end to end.
                if (1 == deviceTagData.ArrayFlg && 1 == deviceTagData.ArrayTypeCode)
                {
                    List<DeviceAddressStruct> deviceAddressStructList = new List<DeviceAddressStruct>();
                    foreach (DeviceAddressStruct deviceAddressStruct in m_deviceAddressStructList)
                    {
                        DeviceAddressStruct arrayDeviceAddressStruct = deviceAddressStruct;
                        // Example: 100..103 with ArraySize 3 gains (103 + 1 − 100) × 2 = 8 and
                        // ends at 111; the struct is a value copy, so the old list stays unchanged
                        // until it is swapped.
                        arrayDeviceAddressStruct.LastAddress += (deviceAddressStruct.LastAddress + 1 - deviceAddressStruct.TopAddress) * (deviceTagData.ArraySize - 1);
                        deviceAddressStructList.Add(arrayDeviceAddressStruct);
                    }
                    // The stretched list replaces m_deviceAddressStructList, so later calls on
                    // this instance that reuse the list see the stretched ranges.
                    m_deviceAddressStructList = deviceAddressStructList;
                }

                foreach (DeviceAddressStruct selectDatas in m_deviceAddressStructList)
                {
                    var devID = selectDatas.DeviceID;
                    // Entries whose device is of a kind at or above RallevikDeviceKindBase skip
                    // the limit test; for the rest, a LastAddress past the definition's MaxAddress
                    // records 8981 on the first matching component.
                    var devkind = componentList.Where(comp => devID == comp.DevicesData.DeviceId && AMValue.RallevikDeviceKindBase <= comp.DevicesData.DeviceTypeCode);
                    if (0 >= devkind.Count() && selectDatas.LastAddress > selectDatas.DeviceInfo.MaxAddress)
                    {
                        // エリア最大値を超えていないか
                        var comp3 = componentList.Where(comp => comp.TagId == selectDatas.TagID && comp.ComponentId == selectDatas.ComponentID);
                        m_errorInfo.Add(8981, (ColumnsData)comp3.First(), "TP_ADDR");
                    }
                }

                // デバイスアドレス毎を比較
                var compareDatas = m_deviceAddressStructList.OrderBy(dst => dst.Order).ThenBy(dst => dst.TopAddress).ThenBy(dst => dst.BitNum)
                                                           .GroupBy(dst => string.Format("{0}_{1}", dst.DeviceAddressName, dst.DeviceID));
                // repetData keeps the sixth overlapping component; the first five are collected in
                // orderRep.
                CompornentsColumnsData repetData = new CompornentsColumnsData();
                int repetCnt = 0;
                List<CompornentsColumnsData> orderRep = new List<CompornentsColumnsData>();
                // Each group holds entries with the same DeviceAddressName and DeviceID, already
                // ordered by Order, TopAddress and BitNum, so overlaps are found in that order.
                foreach (var deviceitems in compareDatas)
                {
                    List<DeviceAddressStruct> deviceItemsList = deviceitems.ToList();

                    // A group whose first entry's device is of a kind at or above
                    // RallevikDeviceKindBase is not checked for overlap.
                    var devID = deviceItemsList[0].DeviceID;
                    var devkind = componentList.Where(comp => devID == comp.DevicesData.DeviceId && AMValue.RallevikDeviceKindBase <= comp.DevicesData.DeviceTypeCode);
                    if (0 >= devkind.Count())
                    {
                        // コンポーネント間にメモリエリア単位での重複がないかチェック（重複：エラー）
                        for (int cnt = 0; cnt < deviceItemsList.Count; cnt++)
                        {
                            DeviceAddressStruct target = deviceItemsList[cnt];
                            // Counts entries of other components whose inclusive range touches the
                            // target's; the four tests together cover every way two ranges can
                            // intersect. Entries of the same ComponentID never count, and two
                            // WordToBit entries on the same word with different bit numbers do not
                            // count either.
                            int CountResult = deviceItemsList.Where(check =>
                                                                    (check.ComponentID != target.ComponentID)
                                                                    && ((check.TopAddress <= target.TopAddress && check.LastAddress >= target.TopAddress)
                                                                        || (check.TopAddress <= target.LastAddress && check.LastAddress >= target.LastAddress)
                                                                        || (target.TopAddress <= check.TopAddress && target.LastAddress >= check.TopAddress)
                                                                        || (target.TopAddress <= check.LastAddress && target.LastAddress >= check.LastAddress))
                                                                    && !(check.TopAddress == target.TopAddress
                                                                        && m_deviceTypeWordToBit == check.DeviceType
                                                                        && m_deviceTypeWordToBit == target.DeviceType
                                                                        && check.BitNum != target.BitNum)).Count();
                            if (0 < CountResult)
                            {
                                // Both sides of an overlapping pair are counted, since each of
                                // them is the target once.
                                CompornentsColumnsData result = componentList.Where(comp => comp.TagId == target.TagID && comp.ComponentId == target.ComponentID).First();
                                repetCnt++;
                                // The sixth hit stops both loops, which caps the 8985 errors at
                                // six per call.
                                if (6 <= repetCnt)
                                {
                                    repetData = result;
                                    break;
                                }
                                else
                                {
                                    orderRep.Add(result);
                                }
                            }
                        }
                    }
                    if (6 <= repetCnt)
                    {
                        break;
                    }
                }

                // The first five are reported sorted by the component's Order; the sixth is added
                // last, outside that sorting.
                var orderDup = orderRep.OrderBy(dup => dup.Order);
                foreach (var secCmp in orderDup)
                {
                    m_errorInfo.Add(8985, (ColumnsData)secCmp, "TP_ADDR");
                }

                if (6 <= repetCnt)
                {
                    m_errorInfo.Add(8985, (ColumnsData)repetData, "TP_ADDR");
                }
            }

            return (0 == m_errorInfo.Count());
        }

        /// <summary>
        /// "デバイスメモリのスコア"
        /// </summary>
        /// <param name="dataTypeCode">データ型コード</param>
        /// <param name="arraySize">配列数</param>
        /// <param name="stringSize">文字列数</param>
        /// <returns>デバイスメモリのスコア</returns>
        public decimal GetDeviceMemoryScore(ushort dataTypeCode, ushort arraySize, decimal stringSize)
        {
            // String types scale the per-type score by the string length and round half away from
            // zero, so a score of 0.5 with length 5 gives 2.5, which becomes 3; for other types
            // the ushort cast drops any fraction.
            decimal score = 0.0M;
            if (DataType.IsString(dataTypeCode))
            {
                score = (ushort)Math.Round((DataType.GetDataScore(dataTypeCode) * (double)stringSize), 0, MidpointRounding.AwayFromZero);
            }
            else
            {
                score = (ushort)DataType.GetDataScore(dataTypeCode);
            }
            // An arraySize of 0 leaves the score unscaled, like 1; otherwise a score of 3 with
            // arraySize 4 gives 12.
            if (0 != arraySize)
            {
                score = score * arraySize;
            }
            return score;
        }

        #region パブリック処理

        /// <summary>
        /// 高速アクセスチェック For CommponentId
        /// </summary>
        /// <param name="component">コンポーネント</param>
        public bool IsDeviceHighSpeedAccess(CompornentsColumnsData component)
        {
            // Runs a full validation pass for this one component, which rebuilds
            // m_deviceAddressStructList and may add 8980 to m_errorInfo; the answer comes from the
            // first parsed entry's definition, or false when nothing was parsed.
            bool ret = false;
            CheckDeviceAddressValidity(new List<CompornentsColumnsData>() { component });

            if (0 < m_deviceAddressStructList.Count())
            {
                ret = m_deviceAddressStructList[0].DeviceInfo.IsRCPUControl();
            }

            return ret;
        }

        #endregion

        #region プライベート処理

        /// <summary>
        /// デバイスアドレスの最小値取得
        /// </summary>
        /// <returns>デバイスアドレス配置ブロックアレイの最小値</returns>
        private long GetBlockTopAddress()
        {
            // m_ComMaxAddress (2147483647, Int32.MaxValue) is returned when no entry was parsed.
            long topAddress = m_ComMaxAddress;

            if (0 < m_deviceAddressStructList.Count())
            {
                // Smallest TopAddress among all parsed entries.
                topAddress = m_deviceAddressStructList.OrderBy(sel => sel.TopAddress).Select(sel => sel.TopAddress).First();
            }
            return topAddress;
        }

        /// <summary>
        /// "不正なデバイスアドレス″が存在するか
        /// </summary>
        /// <param name="componentList">コンポーネント要素リスト</param>
        /// <returns>存在：true/非存在:false</returns>
        private bool CheckDeviceAddressValidity(List<CompornentsColumnsData> componentList)
        {
            // Marks that a validation pass has run, which the block array checks test, and drops
            // the entries of any earlier pass.
            m_isDeviceAddressValidity = true;
            m_deviceAddressStructList = new List<DeviceAddressStruct>();
            foreach (CompornentsColumnsData comData in componentList)
            {
                DeviceAddressStruct checkDeviceAddress = new DeviceAddressStruct();
                DeviceType(comData.DataTypeCode);
                bool isDevAdrSet = false;

                ushort devTypeCode = comData.DevicesData.DeviceTypeCode;
                // Device type codes from RallevikDeviceKindBase to RallevikDeviceKindMax are
                // validated by AMDataAddressIF.GetDataAddressNameList; their entry keeps default
                // addresses, so only names and IDs are filled in below.
                if (AMValue.RallevikDeviceKindBase <= devTypeCode &&
                    AMValue.RallevikDeviceKindMax >= devTypeCode)
                {
                    var tcToken = CreateTagCompToken(devTypeCode, comData);
                    DataAddressName dataAddress = new DataAddressName();
                    DataSet rangeInfo = new DataSet();
                    isDevAdrSet = AMDataAddressIF.GetDataAddressNameList(devTypeCode, tcToken, out dataAddress, ref rangeInfo);
                }
                else
                {
                    // All other codes are parsed against the device definitions, which yields the
                    // numeric address range.
                    isDevAdrSet = CheckDeviceAddressFormat(comData, out checkDeviceAddress);
                }

                if (isDevAdrSet)
                {
                    // 取得確認用
                    checkDeviceAddress.ComponentName = comData.ComponentName;
                    // These identifiers let later checks map an entry back to its component.
                    checkDeviceAddress.TagID = comData.TagId;
                    checkDeviceAddress.ComponentID = comData.ComponentId;
                    checkDeviceAddress.DeviceID = comData.DeviceId;
                    m_deviceAddressStructList.Add(checkDeviceAddress);
                }
                else
                {
                    // An address that is rejected records 8980 on TP_ADDR and adds no entry, so
                    // the list can have fewer entries than components.
                    m_errorInfo.Add(8980, (ColumnsData)comData, "TP_ADDR");
                }
            }

            // True only when m_errorInfo is empty, so errors recorded before this pass also make
            // it false.
            return (0 == (m_errorInfo.Count()));
        }

        /// <summary>
        /// TagComponentTokenの生成
        /// </summary>
        /// <param name="devTypeCode">デバイスタイプコード</param>
        /// <param name="columnsData">コンポーネント設定要素</param>
        /// <returns>TagComponentToken</returns>
        private DeviceTagComponentToken CreateTagCompToken(ushort devTypeCode, CompornentsColumnsData columnsData)
        {
            // Fills the token for AMDataAddressIF from the component's address, data type and
            // string length and from the tag's array settings.
            var tcToken = new DeviceTagComponentToken();

            tcToken.DeviceMemoryStart = columnsData.TopAddress;
            tcToken.DataType = columnsData.DataTypeCode;
            tcToken.StringLength = columnsData.StringSize;
            // A non-array tag is sent as a single element with array type 0 and no block size.
            if (columnsData.DeviceTagsData.ArrayFlg == 0)
            {
                tcToken.ArrayType = 0;
                tcToken.ArraySize = 1;
                tcToken.ArrayBlockSize = 0;
            }
            else
            {
                // A block size is passed only for an array type other than 1 whose ArrayBlockFlg
                // is set; every other array case sends 0.
                if (1 == columnsData.DeviceTagsData.ArrayTypeCode)
                {
                    tcToken.ArrayType = columnsData.DeviceTagsData.ArrayTypeCode;
                    tcToken.ArraySize = columnsData.DeviceTagsData.ArraySize;
                    tcToken.ArrayBlockSize = 0;
                }
                else
                {
                    if (columnsData.DeviceTagsData.ArrayBlockFlg == 0)
                    {
                        tcToken.ArrayType = columnsData.DeviceTagsData.ArrayTypeCode;
                        tcToken.ArraySize = columnsData.DeviceTagsData.ArraySize;
                        tcToken.ArrayBlockSize = 0;
                    }
                    else
                    {
                        tcToken.ArrayType = columnsData.DeviceTagsData.ArrayTypeCode;
                        tcToken.ArraySize = columnsData.DeviceTagsData.ArraySize;
                        tcToken.ArrayBlockSize = columnsData.DeviceTagsData.ArrayBlockSize;
                    }
                }
            }

            return tcToken;
        }

        /// <summary>
        /// 指定のコンポーネントのデータ型を参照先デバイスに合わせたデータ型へ変更可能かを検査する
        /// </summary>
        /// <param name="columnsData">コンポーネント設定要素</param>
        /// <param name="dataTypeCode">データ型コード</param>
        public bool IsCommponentAddressDataType(CompornentsColumnsData columnsData, out ushort dataTypeCode)
        {
            // True only when the address does not pass as set but a definition matched its name
            // and the suggested type fits; in all other cases dataTypeCode keeps the component's
            // own code unless replaced below.
            bool ret = false;
            dataTypeCode = columnsData.DataTypeCode;

            DeviceAddressStruct deviceAddress = new DeviceAddressStruct();

            bool check = false;
            check = CheckDeviceAddressFormat(columnsData, out deviceAddress);
            if (!check)
            {
                // コンポーネントに設定されているデータ型と実際のデバイスエリアが異なっている
                // またはコンポーネントの先頭アドレスからのメモリ上限オーバーフローのため、
                // コンポーネントの判定条件を変更できる可能性があるかをチェックする
                if (!deviceAddress.Equals(default(DeviceAddressStruct)))
                {
                    // A non-default struct means a definition matched the name but rejected the
                    // type or range; the default type for that device type goes into dataTypeCode
                    // and stays there even if the range test below fails.
                    dataTypeCode = GetDeviceNameDefaultDataType(deviceAddress.DeviceType);
                    double arrayCounts = 1;
                    if (DataType.IsString(columnsData.DataTypeCode))
                    {
                        arrayCounts = columnsData.StringSize != 0 ? (double)columnsData.StringSize : 1;
                    }
                    // Same last-address formula as CheckDeviceFormat, using the suggested type:
                    // top + ceil(score × count) − 1, where count is the string length for string
                    // types and 1 otherwise.
                    long lastAddress = deviceAddress.TopAddress + ((int)Math.Ceiling(DataType.GetDataScore(dataTypeCode, deviceAddress.DeviceInfo) * arrayCounts)) - 1;

                    // デバイスの上限を超えていないか
                    if (deviceAddress.DeviceInfo.MaxAddress >= lastAddress)
                    {
                        // デバイスのデータ型が適正
                        ret = true;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// デバイス番号の変換
        /// </summary>
        /// <param name="columnsData">コンポーネント設定要素</param>
        /// <param name="topAddress">変換後のアドレスの文字列</param>
        /// <returns>true:変換可能、false:変換不可</returns>
        public bool IsCommponentAddressConvert (CompornentsColumnsData columnsData, out string topAddress)
        {
            // Delegates unchanged; topAddress comes back as the original address when no
            // conversion applies.
            return CheckDeviceAddressConvert(columnsData, out topAddress);
        }


        /// <summary>
        /// デバイスフォーマットチェック
        /// </summary>
        /// <param name="compData">コンポーネント設定要素</param>
        /// <param name="deviceType">デバイス種別</param>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="deviceAddressStruct">デバイス情報</param>
        /// <returns> true:存在する、false:存在しない</returns>
        private bool CheckDeviceFormat(CompornentsColumnsData compData, int deviceType, DeviceInfoAnalyzer.DeviceInfoStruct deviceInfo, out DeviceAddressStruct deviceAddressStruct)
        {
            // True only when the name matches, the range fits, the CPU access check passes and the
            // component's type may be stored in this definition. When only the type check fails
            // the struct is still filled and false is returned; callers use a non-default struct
            // to tell a matched name from no match.
            deviceAddressStruct = new DeviceAddressStruct();
            Match deviceMatch;
            ulong topAddress = 0;
            bool ret = false;

            if (!deviceInfo.TryDeviceNameCompare(compData.TopAddress, out deviceMatch))
            {
                return ret;
            }

            // The text after the matched device name is the number part of the address.
            string deviceAndAddress = compData.TopAddress.Substring(deviceMatch.Index + deviceMatch.Length);

            // For names of C or CN followed by a digit, the digits are dropped from the matched
            // name and the number text starts after that many characters from the start of
            // TopAddress, so a match of C5 yields text starting after the first character.
            if (Regex.IsMatch(deviceMatch.Value, @"^(C|CN)\d"))
            {
                string countName = Regex.Replace(deviceMatch.Value, @"[0-9]", "");

                deviceAndAddress = compData.TopAddress.Substring(countName.Length);
            }

            // 16進数表記、または8進数表記を考慮した数値変換
            deviceInfo.ConvertToNumber(deviceAndAddress, deviceInfo.AddressHexFlg, deviceInfo.Address8thFlg, out topAddress);

            long lastAddress;
            double arrayCounts = 1;
            if (DataType.IsString(compData.DataTypeCode))
            {
                arrayCounts = compData.StringSize != 0 ? (double)compData.StringSize : 1;
            }
            // Inclusive last address: top + ceil(score × count) − 1, count being the string length
            // for string types (1 when that length is 0) and 1 otherwise; top 100 with a score of
            // 2 gives 101.
            lastAddress = ((long)topAddress) + ((int)Math.Ceiling(DataType.GetDataScore(compData.DataTypeCode, deviceInfo) * arrayCounts)) - 1;
            // ビットのみのコンポーネントが参照している場合、Bit or WordのチェックONの場合
            if (CheckChangeDeviceType(deviceType, deviceInfo.DeviceType) && deviceInfo.MaxAddress < lastAddress)
            {
                return ret;
            }

            // A definition not accessible for the component's device type code gives a default
            // struct and false.
            if (!deviceInfo.IsAccessCPU(compData.DevicesData.DeviceTypeCode))
            {
                return ret;
            }

            deviceAddressStruct.DeviceType = deviceInfo.DeviceType;
            deviceAddressStruct.DeviceInfo = deviceInfo;
            deviceAddressStruct.DeviceAddressName = SetDeviceAddressName(deviceMatch, deviceInfo);
            deviceAddressStruct.TopAddress = (long)topAddress;
            deviceAddressStruct.LastAddress = lastAddress;
            deviceAddressStruct.Order = compData.Order;

            if (CheckChangeDeviceType(deviceType, deviceInfo.DeviceType))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// 変更可能なデバイスにて存在するか
        /// </summary>
        /// <param name="deviceTypePre">以前のデバイスタイプ</param>
        /// <param name="dataTypePost">以後のデバイスタイプ</param>
        /// <returns>true:存在する、false:存在しない</returns>
        private bool CheckChangeDeviceType(int deviceTypePre, int dataTypePost)
        {
            // Stored type to definition type table: bit accepts Bit and WordToBit, word accepts
            // Word and BitToWord, double word accepts DWord, Word and BitToWord; m_deviceTypeNon
            // and any other value accept nothing.
            bool ret = false;

            switch (deviceTypePre)
            {
                case m_deviceTypeBit:
                    if (m_deviceTypeBit == dataTypePost || m_deviceTypeWordToBit == dataTypePost)
                    {
                        ret = true;
                    }
                    break;
                case m_deviceTypeWord:
                    if (m_deviceTypeWord == dataTypePost || m_deviceTypeBitToWord == dataTypePost)
                    {
                        ret = true;
                    }
                    break;
                case m_deviceTypeDWord:
                    if (m_deviceTypeDWord == dataTypePost || m_deviceTypeWord == dataTypePost || m_deviceTypeBitToWord == dataTypePost)
                    {
                        ret = true;
                    }
                    break;
            }

            return ret;
        }

        /// <summary>
        /// デバイスタイプ取得
        /// </summary>
        /// <param name="dataTypeCode">データタイプ</param>
        /// <returns>デバイスタイプ</returns>
        private int DeviceType(ushort dataTypeCode)
        {
            // Unlisted data type codes map to m_deviceTypeNon, which CheckChangeDeviceType never
            // accepts, so such components never validate against the definitions; floats, doubles
            // and the listed string types are grouped with double words.
            int deviceType = m_deviceTypeNon;

            switch (dataTypeCode)
            {
                case 101://Bit_On/Off
                    deviceType = m_deviceTypeBit;
                    break;
                case 102: //Word_SignedBin16
                case 104: //Word_UnsignedBin16
                case 106: //Word_UnsignedBCD4
                    deviceType = m_deviceTypeWord;
                    break;
                case 103: //Dword_SignedBin32
                case 105: //Dword_UnsignedBin32
                case 107: //Dword_UnsignedBCD8
                    deviceType = m_deviceTypeDWord;
                    break;
                case 201: //Float_Real32
                case 202: //Double_Real64
                    deviceType = m_deviceTypeDWord;
                    break;
                case 301: //String_ASCII
                case 303: //String_UnicodeReverse
                    deviceType = m_deviceTypeDWord;
                    break;
            }

            return deviceType;
        }

        /// <summary>
        /// ビットデバイスでワードデバイスの参照が該当するか
        /// </summary>
        /// <param name="compData">コンポーネント設定要素</param>
        /// <param name="deviceType">デバイス種別</param>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="deviceAddressStruct">デバイス情報</param>
        /// <returns> true:存在する、false:存在しない</returns>
        private bool CheckBitDeviceToWord(CompornentsColumnsData compData, int deviceType, DeviceInfoAnalyzer.DeviceInfoStruct deviceInfo, out DeviceAddressStruct deviceAddressStruct)
        {
            // Handles a K-digit address: m_digitPattern must match, its group 1 must parse as the
            // digit count, and when the definition accepts the match as its digit form the span is
            // removed to leave name and number.
            deviceAddressStruct = new DeviceAddressStruct();
            string deviceName = string.Empty;
            int DigitNum;
            ulong topAddress;
            bool ret = false;

            Match deviceMatch = m_digitPattern.Match(compData.TopAddress);
            if (!deviceMatch.Success)
            {
                return ret;
            }

            if (!int.TryParse(deviceMatch.Groups[1].Value, out DigitNum))
            {
                return ret;
            }

            if (deviceInfo.IsDigit(compData.TopAddress, deviceMatch))
            {
                deviceName = compData.TopAddress.Remove(deviceMatch.Index, deviceMatch.Length);
            }

            Match anyDevInfoMatch;
            // If the definition did not accept the digit form, deviceName is still empty and the
            // result is false with a default struct.
            if (!string.Empty.Equals(deviceName) && deviceInfo.TryDeviceNameCompare(deviceName, out anyDevInfoMatch))
            {
                string deviceAndAddress = deviceName.Substring(anyDevInfoMatch.Index + anyDevInfoMatch.Length);

                deviceInfo.ConvertToNumber(deviceAndAddress, deviceInfo.AddressHexFlg, deviceInfo.Address8thFlg, out topAddress);

                // Each digit covers four bit addresses, so DigitNum 4 from top 0 ends at 15; the
                // range is top + 4 × DigitNum − 1.
                long lastAddress = ((long)topAddress) + ((DigitNum * 4) - 1);
                // Overflow rejects only when the stored type and the digit/data-type pair are
                // acceptable; otherwise the struct is still filled and false returned, as in
                // CheckDeviceFormat.
                if (CheckChangeDeviceType(deviceType, m_deviceTypeBitToWord) && CheckDeviceDigitDataType(DigitNum, compData.DataTypeCode) && deviceInfo.MaxAddress < lastAddress)
                {
                    return ret;
                }

                if (!deviceInfo.IsAccessCPU(compData.DevicesData.DeviceTypeCode))
                {
                    return ret;
                }

                deviceAddressStruct.DeviceType = m_deviceTypeBitToWord;
                deviceAddressStruct.DeviceInfo = deviceInfo;
                deviceAddressStruct.DeviceAddressName = SetDeviceAddressName(anyDevInfoMatch, deviceInfo);
                deviceAddressStruct.TopAddress = (long)topAddress;
                deviceAddressStruct.LastAddress = ((long)topAddress) + ((DigitNum * 4) - 1);
                deviceAddressStruct.DigitNum = DigitNum;
                deviceAddressStruct.Order = compData.Order;

                // True only when the stored type accepts BitToWord (word or double word data) and
                // the digit count suits the data type according to CheckDeviceDigitDataType.
                if (CheckChangeDeviceType(deviceType, m_deviceTypeBitToWord) && CheckDeviceDigitDataType(DigitNum, compData.DataTypeCode))
                {
                    ret = true;
                }
            }
            
            return ret;
        }

        /// <summary>
        /// ワードデバイスでビットデバイスの参照が該当するか
        /// </summary>
        /// <param name="compData">コンポーネント設定要素</param>
        /// <param name="deviceType">デバイス種別</param>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="deviceAddressStruct">デバイス情報</param>
        /// <returns> true:存在する、false:存在しない</returns>
        private bool CheckWordDeviceToBit(CompornentsColumnsData compData, int deviceType, DeviceInfoAnalyzer.DeviceInfoStruct deviceInfo, out DeviceAddressStruct deviceAddressStruct)
        {
            deviceAddressStruct = new DeviceAddressStruct();
            string deviceName = string.Empty;
            ulong topAddress;
            int bitNum = 0;
            bool ret = false;

            // Handles a word.bit address: IsBit yields the bit number and the name part is
            // everything before the first '.'.
            if (deviceInfo.IsBit(compData.TopAddress, out bitNum))
            {
                deviceName = compData.TopAddress.Substring(0, compData.TopAddress.IndexOf("."));

                Match anyDevInfoMatch;
                if (!deviceInfo.TryDeviceNameCompare(deviceName, out anyDevInfoMatch))
                {
                    return ret;
                }

                string deviceAndAddress = deviceName.Substring(anyDevInfoMatch.Index + anyDevInfoMatch.Length);

                deviceInfo.ConvertToNumber(deviceAndAddress, deviceInfo.AddressHexFlg, deviceInfo.Address8thFlg, out topAddress);

                if (!deviceInfo.IsAccessCPU(compData.DevicesData.DeviceTypeCode))
                {
                    return ret;
                }

                deviceAddressStruct.DeviceType = m_deviceTypeWordToBit;
                deviceAddressStruct.DeviceInfo = deviceInfo;
                deviceAddressStruct.DeviceAddressName = SetDeviceAddressName(anyDevInfoMatch, deviceInfo);
                deviceAddressStruct.TopAddress = (long)topAddress;
                // A bit inside a word occupies one address, so first and last are the same word;
                // overlap checks tell such bits apart by BitNum.
                deviceAddressStruct.LastAddress = (long)topAddress;
                deviceAddressStruct.BitNum = bitNum;
                deviceAddressStruct.Order = compData.Order;

                // Only a bit data type accepts WordToBit, so any other stored type leaves a filled
                // struct with false.
                if (CheckChangeDeviceType(deviceType, m_deviceTypeWordToBit))
                {
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// 単集合デバイスにてデータ型があっているかチェック
        /// </summary>
        /// <param name="digit">ワードデバイスの桁数</param>
        /// <param name="dataTypeCode">データタイプ</param>
        /// <returns>true:データタイプを満たす、false:満たない</returns>
        private bool CheckDeviceDigitDataType(int digit, ushort dataTypeCode)
        {
            // Digit counts outside 1..8 match nothing. Going by the data type comments in
            // DeviceType, 1–3 digits allow only codes 104–107, 4 digits also the signed 102 and
            // 103, 5–7 digits only 105 and 107, and 8 digits 105, 107 and 103.
            bool ret = false;

            switch (digit)
            {
                case 1:
                case 2:
                case 3:
                    if ((104 == dataTypeCode) || (105 == dataTypeCode) || (106 == dataTypeCode) || (107 == dataTypeCode))
                    {
                        ret = true;
                    }
                    break;
                case 4:
                    if ((104 == dataTypeCode) || (105 == dataTypeCode) || (106 == dataTypeCode) || (107 == dataTypeCode) || (102 == dataTypeCode) || (103 == dataTypeCode))
                    {
                        ret = true;
                    }
                    break;
                case 5:
                case 6:
                case 7:
                    if ((105 == dataTypeCode) || (107 == dataTypeCode))
                    {
                        ret = true;
                    }
                    break;
                case 8:
                    if ((105 == dataTypeCode) || (107 == dataTypeCode) || (103 == dataTypeCode))
                    {
                        ret = true;
                    }
                    break;
            }

            return ret;
        }

        /// <summary>
        /// デバイスタイプと合致するデータタイプを返す
        /// </summary>
        /// <param name="deviceType">デバイスタイプ</param>
        /// <returns>データタイプ</returns>
        private ushort GetDeviceNameDefaultDataType(int deviceType)
        {
            // Both bit forms give 101, word gives 102, BitToWord gives 105 and double word gives
            // 103; any other value gives 0.
            ushort dataType = 0;

            switch (deviceType)
            {
                case m_deviceTypeBit:
                    dataType = 101;
                    break;
                case m_deviceTypeWord:
                    dataType = 102;
                    break;
                case m_deviceTypeBitToWord:
                    dataType = 105;
                    break;
                case m_deviceTypeWordToBit:
                    dataType = 101;
                    break;
                case m_deviceTypeDWord:
                    dataType = 103;
                    break;
            }

            return dataType;
        }

        /// <summary>
        /// デバイスアドレス名の生成
        /// </summary>
        /// <param name="addressMatch">デバイスアドレスのマッチ情報</param>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <returns>デバイスアドレス名</returns>
        private string SetDeviceAddressName(Match addressMatch, DeviceInfoAnalyzer.DeviceInfoStruct deviceInfo)
        {
            // The stored name is built from the groups e_name, e_num and e_uname of the
            // definition's match, with e_num normalised so "007" and "7" produce the same name.
            string ret = string.Empty;

            // Leading zeros are stripped, so "007" becomes "7".
            string deviceNumber = addressMatch.Groups["e_num"].Value.TrimStart('0');
            if (0 < addressMatch.Groups["e_num"].Value.Length)
            {
                // かつ、値だけが0だった場合
                if (string.Empty == deviceNumber)
                {
                    // An e_num of only zeros, such as "000", would end up empty and is kept as
                    // "0".
                    deviceNumber = "0";
                }
                // A number starting with A–F gets a zero in front: "00A" becomes "A" and then
                // "0A".
                if (0 <= deviceNumber.Substring(0, 1).CompareTo("A") && 0 >= deviceNumber.Substring(0, 1).CompareTo("F"))
                {
                    deviceNumber = string.Format("0{0}", deviceNumber);
                }
            }
            // When e_num is empty no number is inserted, and the name is just e_name followed by
            // e_uname.
            ret = string.Format("{0}{1}{2}", addressMatch.Groups["e_name"].Value, deviceNumber, addressMatch.Groups["e_uname"].Value);

            return ret;
        }


        /// <summary>
        /// デバイス番号変換チェック
        /// </summary>
        /// <param name="convertData">コンポーネント設定変換用要素</param>
        /// <param name="topAddress">変換後のアドレス文字列</param>
        /// <returns>true:変換する、false:変換しない</returns>
        private bool CheckDeviceAddressConvert(CompornentsColumnsData convertData, out string topAddress)
        {
            bool ret = false;
            // topAddress starts as the unchanged address, which is what the caller gets when no
            // definition in m_deviceInfoConvertList matches.
            topAddress = convertData.TopAddress;

            DeviceAddressStruct deviceAddressStruct = new DeviceAddressStruct();
            foreach (DeviceInfoAnalyzer.DeviceInfoStruct cont in DeviceInfoAnalyzer.m_deviceInfoConvertList.Keys)
            {
                // CheckDeviceFormat's return value is ignored; any definition whose name matched
                // (non-default struct) triggers the replacement, even when the data type does not
                // fit it.
                CheckDeviceFormat(convertData, DeviceType(convertData.DataTypeCode), cont, out deviceAddressStruct);
                if (!deviceAddressStruct.Equals(default(DeviceAddressStruct)))
                {
                    // Every occurrence of the stored device name in the address is replaced with
                    // the mapped value for that definition, and the first matching definition ends
                    // the search.
                    topAddress = topAddress.Replace(deviceAddressStruct.DeviceAddressName, DeviceInfoAnalyzer.m_deviceInfoConvertList[cont]);
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 単集合デバイスの存在性チェック
        /// </summary>
        /// <param name="columnsData">コンポーネント設定要素</param>
        /// <param name="deviceAddress">デバイス情報</param>
        /// <returns>true：デバイスアドレスが有効、false：デバイスアドレスが無効</returns>
        private bool CheckDeviceAddressFormat(CompornentsColumnsData columnsData, out DeviceAddressStruct deviceAddress)
        {
            // Tries the definitions in m_deviceInfoStructList order and stops at the first one
            // that produced a non-default struct; the returned flag is that attempt's result, so a
            // matched name with an unfit type ends the search with false.
            bool isOpenAddress = false;
            ushort dataTypeCode = columnsData.DataTypeCode;
            deviceAddress = new DeviceAddressStruct();
            int deviceType = DeviceType(dataTypeCode);
            decimal arrayFlg = columnsData.DeviceTagsData.ArrayFlg;
            foreach (DeviceInfoAnalyzer.DeviceInfoStruct deviceInfo in DeviceInfoAnalyzer.m_deviceInfoStructList)
            {
                isOpenAddress = CheckDeviceFormat(columnsData, deviceType, deviceInfo, out deviceAddress);
                if (!deviceAddress.Equals(default(DeviceAddressStruct)))
                {
                    break;
                }

                // 配列タグの場合には、ビット部分の存在チェックを行わない
                if (0 == arrayFlg)
                {
                    // 該当のデバイスがなかった場合 且つ ビットデバイスか？
                    if (deviceInfo.DigitFlg)
                    {
                        // For non-array tags, definitions with the digit form also try a K-digit
                        // address.
                        isOpenAddress = CheckBitDeviceToWord(columnsData, deviceType, deviceInfo, out deviceAddress);
                    }
                    // 該当のデバイスがなかった場合 且つ ワードデバイスか？
                    if (deviceInfo.BitFlg)
                    {
                        // Definitions with the bit form also try a word.bit address; when both
                        // flags are set this runs second and its output replaces the digit
                        // attempt's.
                        isOpenAddress = CheckWordDeviceToBit(columnsData, deviceType, deviceInfo, out deviceAddress);
                    }

                    if (!deviceAddress.Equals(default(DeviceAddressStruct)))
                    {
                        break;
                    }
                }
            }
            // False with a default struct when no definition recognised the address at all.
            return isOpenAddress;
        }

        #endregion
    }
}
