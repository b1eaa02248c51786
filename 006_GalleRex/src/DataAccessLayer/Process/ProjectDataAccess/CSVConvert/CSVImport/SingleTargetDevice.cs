/*
 * Validates the target-device rows of an imported CSV, one column of one row at a time, through
 * overrides that the SingleBase check sequence calls. SetReferenceColumns registers, for each
 * dependent column, an ordered list of prerequisite columns, and CheckReferenceSetting reads those
 * prerequisites by position to reject combinations in which the column may not be set. CheckUnique
 * tracks device numbers and names in two hash sets that InitSingleProcess empties before each run.
 * CheckRelation and PostCheckProcess record failures with CSVImErrorManager; PostCheckProcess runs
 * once the single-column checks finish and requires some row with device number "1".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// シングル項目チェッククラス(デバイス情報)
    /// </summary>
    internal class SingleTargetDevice : SingleBase
    {
        #region 定数
        /// <summary>
        /// Cell text is compared against these values with == or string.Compare, so a match must be
        /// exact and case-sensitive; "mesif" or " MESIF" counts as a different value.
        /// </summary>
        private const string CCLINK = "CCLINK";
        private const string MESIF = "MESIF";
        private const string DIRECT_ETHERNET = "DIRECT_ETHERNET";
        private const string DIRECT_CPU = "DIRECT_CPU";
        private const string VIA_ETHERNET = "VIA_ETHERNET";
        private const string VIA_CPU = "VIA_CPU";
        private const string RCPU = "RCPU";
        private const string FX5CPU = "FX5CPU";
        private const string FXCPU = "FXCPU";
        #endregion

        #region フィールド
        /// <summary>
        /// Both sets live for one check run and are shared by every row, which is how a value
        /// repeated in a later row is caught; InitSingleProcess is the only place they are emptied.
        /// </summary>
        private HashSet<string> m_targetDeviceNoList = new HashSet<string>();  //[ターゲットデバイス番号]の一意チェック用リスト
        private HashSet<string> m_targetDeviceNameList = new HashSet<string>();  //[ターゲットデバイス名]の一意チェック用リスト
        #endregion

        #region メソッド
        /// <summary>
        /// シングル項目チェックの初期処理
        /// </summary>
        /// <param name="fid">出力対象FID</param>
        internal override void InitSingleProcess(CSVExport.CSVExDefine.FID fid)
        {
            // The base initialisation runs first, then the local sets are emptied so values from
            // an earlier run are not reported as duplicates.
            base.InitSingleProcess(fid);

            m_targetDeviceNoList.Clear();
            m_targetDeviceNameList.Clear();
        }

        /// <summary>
        /// シングル項目チェックの前処理
        /// </summary>
        internal override void SetReferenceColumns()
        {
            base.SetReferenceColumns();

            // The order of the prerequisite arguments matters: CheckReferenceSetting reads them
            // back as keyList[0], keyList[1] and so on. Reordering any call here without changing
            // the matching switch case silently tests the wrong column.
            AddReferenceColumns(CSVExport.CSVExDefine.CID.TARGET_DEVICE__SOURCE_MODULE_TYPE, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SINGLE_NETWORK);
            AddReferenceColumns(CSVExport.CSVExDefine.CID.TARGET_DEVICE__SOURCE_ROUTE, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SINGLE_NETWORK, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SOURCE_MODULE_TYPE);
            AddReferenceColumns(CSVExport.CSVExDefine.CID.TARGET_DEVICE__SOURCE_START_IO_NUM, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SINGLE_NETWORK, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SOURCE_MODULE_TYPE);
            // For SOURCE_STATION_NUM, keyList[0] is SINGLE_NETWORK, keyList[1] is SOURCE_ROUTE and
            // keyList[2] is DEVICE_TYPE, matching how that case reads them.
            AddReferenceColumns(CSVExport.CSVExDefine.CID.TARGET_DEVICE__SOURCE_STATION_NUM, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SINGLE_NETWORK, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SOURCE_ROUTE, CSVExport.CSVExDefine.CID.TARGET_DEVICE__DEVICE_TYPE);
            AddReferenceColumns(CSVExport.CSVExDefine.CID.TARGET_DEVICE__ROUTED_IP_ADDRESS, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SINGLE_NETWORK, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SOURCE_ROUTE);
            AddReferenceColumns(CSVExport.CSVExDefine.CID.TARGET_DEVICE__ROUTED_MODULE_TYPE, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SINGLE_NETWORK, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SOURCE_ROUTE);
            AddReferenceColumns(CSVExport.CSVExDefine.CID.TARGET_DEVICE__ROUTED_NETWORK_NUM, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SINGLE_NETWORK, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SOURCE_ROUTE);
            AddReferenceColumns(CSVExport.CSVExDefine.CID.TARGET_DEVICE__ROUTED_STATION_NUM, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SINGLE_NETWORK, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SOURCE_ROUTE);
            // Unlike most entries, this list starts with DEVICE_TYPE rather than SINGLE_NETWORK,
            // because the TARGET_MODULE_TYPE case gates on the device type first.
            AddReferenceColumns(CSVExport.CSVExDefine.CID.TARGET_DEVICE__TARGET_MODULE_TYPE, CSVExport.CSVExDefine.CID.TARGET_DEVICE__DEVICE_TYPE, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SINGLE_NETWORK, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SOURCE_MODULE_TYPE, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SOURCE_ROUTE);
            AddReferenceColumns(CSVExport.CSVExDefine.CID.TARGET_DEVICE__TARGET_IP_ADDRESS, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SINGLE_NETWORK, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SOURCE_ROUTE);
            AddReferenceColumns(CSVExport.CSVExDefine.CID.TARGET_DEVICE__TARGET_NETWORK_NUM, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SINGLE_NETWORK, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SOURCE_MODULE_TYPE, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SOURCE_ROUTE, CSVExport.CSVExDefine.CID.TARGET_DEVICE__DEVICE_TYPE);
            AddReferenceColumns(CSVExport.CSVExDefine.CID.TARGET_DEVICE__TARGET_STATION_NUM, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SINGLE_NETWORK, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SOURCE_MODULE_TYPE, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SOURCE_ROUTE, CSVExport.CSVExDefine.CID.TARGET_DEVICE__DEVICE_TYPE);
            // The relay and co-ex columns depend on DIFFERENT_NETWORK rather than SINGLE_NETWORK.
            AddReferenceColumns(CSVExport.CSVExDefine.CID.TARGET_DEVICE__RELAY_MODULE_TYPE, CSVExport.CSVExDefine.CID.TARGET_DEVICE__DIFFERENT_NETWORK);
            AddReferenceColumns(CSVExport.CSVExDefine.CID.TARGET_DEVICE__RELAY_START_IO_NUM, CSVExport.CSVExDefine.CID.TARGET_DEVICE__DIFFERENT_NETWORK, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SOURCE_MODULE_TYPE);
            AddReferenceColumns(CSVExport.CSVExDefine.CID.TARGET_DEVICE__CO_EX_NETWORK_NUM, CSVExport.CSVExDefine.CID.TARGET_DEVICE__DIFFERENT_NETWORK, CSVExport.CSVExDefine.CID.TARGET_DEVICE__SOURCE_MODULE_TYPE);
            AddReferenceColumns(CSVExport.CSVExDefine.CID.TARGET_DEVICE__CO_EX_STATION_NUM, CSVExport.CSVExDefine.CID.TARGET_DEVICE__DIFFERENT_NETWORK);
            // The global-label columns depend only on the device type and, for the path, on the
            // global-label setting itself.
            AddReferenceColumns(CSVExport.CSVExDefine.CID.TARGET_DEVICE__GLOBAL_LABEL_SETTING, CSVExport.CSVExDefine.CID.TARGET_DEVICE__DEVICE_TYPE);
            AddReferenceColumns(CSVExport.CSVExDefine.CID.TARGET_DEVICE__GLOBAL_LABEL_PATH_SETTING, CSVExport.CSVExDefine.CID.TARGET_DEVICE__DEVICE_TYPE, CSVExport.CSVExDefine.CID.TARGET_DEVICE__GLOBAL_LABEL_SETTING);
        }

        /// <summary>
        /// 前提項目チェック
        /// </summary>
        /// <returns>判定結果(true:OK、false:NG)</returns>
        protected override bool CheckReferenceSetting()
        {
            // Starting at false means a column with no registered prerequisites is reported as NG.
            bool checkResult = false;
            List<CSVExport.CSVExDefine.CID> keyList;

            // When the column is registered, checkResult becomes true, and each case below can
            // only turn it back to false.
            checkResult = m_refColumns.TryGetValue(m_columnID, out keyList);
            if (checkResult)
            {
                // keyList[0] is the first prerequisite registered for the column. Field<string>
                // yields null for an empty DB cell, and null never equals a constant, so such a
                // cell falls through as not matching.
                string pValue = m_csvDataRow.Field<string>(CSVExport.CSVExDefine.CID2NAME[keyList[0]]);

                switch (m_columnID)
                {
                    // For these three columns the single prerequisite being ENABLE is enough to
                    // reject a value in the checked column.
                    case CSVExport.CSVExDefine.CID.TARGET_DEVICE__SOURCE_MODULE_TYPE:
                    case CSVExport.CSVExDefine.CID.TARGET_DEVICE__RELAY_MODULE_TYPE:
                    case CSVExport.CSVExDefine.CID.TARGET_DEVICE__CO_EX_STATION_NUM:
                        //参照項目がENABLEの場合はNG
                        if (CheckCommon.IsEnable(pValue))
                        {
                            checkResult = false;
                        }
                        break;
                    case CSVExport.CSVExDefine.CID.TARGET_DEVICE__SOURCE_ROUTE:
                        //SINGLE NETWORKがENABLEの場合のみ判定
                        if (CheckCommon.IsEnable(pValue))
                        {
                            // pValue is reused and now holds the second prerequisite,
                            // SOURCE_MODULE_TYPE, since SINGLE_NETWORK is no longer needed.
                            pValue = m_csvDataRow.Field<string>(CSVExport.CSVExDefine.CID2NAME[keyList[1]]);
                            //SOURCE MODULE TYPEがMESIFの場合はNG
                            if (MESIF == pValue)
                            {
                                checkResult = false;
                            }
                        }
                        break;
                    case CSVExport.CSVExDefine.CID.TARGET_DEVICE__SOURCE_START_IO_NUM:
                        //SINGLE NETWORKがENABLEの場合のみ判定
                        if (CheckCommon.IsEnable(pValue))
                        {
                            pValue = m_csvDataRow.Field<string>(CSVExport.CSVExDefine.CID2NAME[keyList[1]]);
                            //SOURCE MODULE TYPEがCCLINKの場合はNG
                            if (CCLINK == pValue)
                            {
                                checkResult = false;
                            }
                        }
                        break;
                    case CSVExport.CSVExDefine.CID.TARGET_DEVICE__SOURCE_STATION_NUM:
                        //SINGLE NETWORKがENABLEの場合のみ判定
                        if (CheckCommon.IsEnable(pValue))
                        {
                            // keyList[1] is SOURCE_ROUTE and keyList[2] is DEVICE_TYPE. For
                            // example, ENABLE, VIA_ETHERNET and RCPU gives NG, while the same
                            // route with FXCPU passes.
                            pValue = m_csvDataRow.Field<string>(CSVExport.CSVExDefine.CID2NAME[keyList[1]]);
                            string pData = m_csvDataRow.Field<string>(CSVExport.CSVExDefine.CID2NAME[keyList[2]]);
                            //SOURCE ROUTEがDIRECT_ETHERNET or VIA_ETHERNETかつDEVICE TYPEがFXCPU以外の場合はNG
                            if ((DIRECT_ETHERNET == pValue) || (VIA_ETHERNET == pValue))
                            {
                                if (FXCPU != pData)
                                {
                                    checkResult = false;
                                }
                            }
                        }
                        break;
                    case CSVExport.CSVExDefine.CID.TARGET_DEVICE__ROUTED_IP_ADDRESS:
                        //SINGLE NETWORKがENABLEの場合のみ判定
                        if (CheckCommon.IsEnable(pValue))
                        {
                            // Here keyList[1] is SOURCE_ROUTE; only the two VIA routes are
                            // rejected, so DIRECT_ETHERNET and DIRECT_CPU pass.
                            pValue = m_csvDataRow.Field<string>(CSVExport.CSVExDefine.CID2NAME[keyList[1]]);
                            //SOURCE ROUTEがVIA_ETHERNET or VIA_CPUの場合はNG
                            if ((VIA_ETHERNET == pValue) || (VIA_CPU == pValue))
                            {
                                checkResult = false;
                            }
                        }
                        break;
                    case CSVExport.CSVExDefine.CID.TARGET_DEVICE__ROUTED_MODULE_TYPE:
                        //SINGLE NETWORKがENABLEの場合のみ判定
                        if (CheckCommon.IsEnable(pValue))
                        {
                            pValue = m_csvDataRow.Field<string>(CSVExport.CSVExDefine.CID2NAME[keyList[1]]);
                            //SOURCE ROUTEがVIA_CPUの場合はNG
                            if (VIA_CPU == pValue)
                            {
                                checkResult = false;
                            }
                        }
                        break;
                    case CSVExport.CSVExDefine.CID.TARGET_DEVICE__ROUTED_NETWORK_NUM:
                    case CSVExport.CSVExDefine.CID.TARGET_DEVICE__ROUTED_STATION_NUM:
                        //SINGLE NETWORKがENABLEの場合のみ判定
                        if (CheckCommon.IsEnable(pValue))
                        {
                            // Both routed number columns share one rule: with SINGLE_NETWORK
                            // enabled, only VIA_ETHERNET is rejected.
                            pValue = m_csvDataRow.Field<string>(CSVExport.CSVExDefine.CID2NAME[keyList[1]]);
                            //SOURCE ROUTEがVIA_ETHERNETの場合はNG
                            if (VIA_ETHERNET == pValue)
                            {
                                checkResult = false;
                            }
                        }
                        break;
                    case CSVExport.CSVExDefine.CID.TARGET_DEVICE__TARGET_MODULE_TYPE:
                        //DEVICE TYPEがFXCPUの場合のみ判定
                        if (FXCPU == pValue)
                        {
                            // The positions follow the TARGET_MODULE_TYPE registration: keyList[1]
                            // is SINGLE_NETWORK, keyList[2] is SOURCE_MODULE_TYPE and keyList[3]
                            // is SOURCE_ROUTE. Only FXCPU + ENABLE + MESIF + DIRECT_ETHERNET is
                            // rejected.
                            pValue = m_csvDataRow.Field<string>(CSVExport.CSVExDefine.CID2NAME[keyList[1]]);
                            string pData = m_csvDataRow.Field<string>(CSVExport.CSVExDefine.CID2NAME[keyList[2]]);
                            string mData = m_csvDataRow.Field<string>(CSVExport.CSVExDefine.CID2NAME[keyList[3]]);
                            //SINGLE NETWORKがENABLEかつSOURCE MODULE TYPEがMESIFかつSOURCE ROUTEがDIRECT_ETHERNETの場合はNG
                            if (CheckCommon.IsEnable(pValue) && (MESIF == pData) && (DIRECT_ETHERNET == mData))
                            {
                                checkResult = false;
                            }
                        }
                        break;
                    case CSVExport.CSVExDefine.CID.TARGET_DEVICE__TARGET_IP_ADDRESS:
                        //SINGLE NETWORKがENABLEの場合のみ判定
                        if (CheckCommon.IsEnable(pValue))
                        {
                            // With SINGLE_NETWORK enabled, both DIRECT routes are rejected; this
                            // is the reverse of the routed IP rule, which rejects the VIA routes.
                            pValue = m_csvDataRow.Field<string>(CSVExport.CSVExDefine.CID2NAME[keyList[1]]);
                            //SOURCE ROUTEがDIRECT_ETHERNET or DIRECT_CPUの場合はNG
                            if ((DIRECT_ETHERNET == pValue) || (DIRECT_CPU == pValue))
                            {
                                checkResult = false;
                            }
                        }
                        break;
                    case CSVExport.CSVExDefine.CID.TARGET_DEVICE__TARGET_NETWORK_NUM:
                        //SINGLE NETWORKがENABLEの場合のみ判定
                        if (CheckCommon.IsEnable(pValue))
                        {
                            // pValue is SOURCE_MODULE_TYPE, pData is SOURCE_ROUTE and mData is
                            // DEVICE_TYPE. The empty branches are deliberate exemptions. Example:
                            // ENABLE, MESIF, VIA_CPU, RCPU is not CCLINK and not MESIF with
                            // DIRECT_CPU, and RCPU is not FXCPU, so it is NG.
                            pValue = m_csvDataRow.Field<string>(CSVExport.CSVExDefine.CID2NAME[keyList[1]]);
                            string pData = m_csvDataRow.Field<string>(CSVExport.CSVExDefine.CID2NAME[keyList[2]]);
                            string mData = m_csvDataRow.Field<string>(CSVExport.CSVExDefine.CID2NAME[keyList[3]]);
                            //SOURCE MODULE TYPEがCCLINKの場合はOK
                            if (CCLINK == pValue) { }
                            //SOURCE MODULE TYPEがMESIFかつSOURCE ROUTEがDIRECT_CPUの場合はOK
                            else if ((MESIF == pValue) && (DIRECT_CPU == pData)) { }
                            //DEVICE TYPEがFXCPU以外の場合はNG
                            else if (FXCPU != mData)
                            {
                                checkResult = false;
                            }
                        }
                        break;
                    case CSVExport.CSVExDefine.CID.TARGET_DEVICE__TARGET_STATION_NUM:
                        //SINGLE NETWORKがENABLEの場合のみ判定
                        if (CheckCommon.IsEnable(pValue))
                        {
                            // This is the same chain as TARGET_NETWORK_NUM without the CCLINK
                            // exemption. For example, ENABLE, CCLINK, DIRECT_CPU, RCPU is NG here
                            // but OK for the network number.
                            pValue = m_csvDataRow.Field<string>(CSVExport.CSVExDefine.CID2NAME[keyList[1]]);
                            string pData = m_csvDataRow.Field<string>(CSVExport.CSVExDefine.CID2NAME[keyList[2]]);
                            string mData = m_csvDataRow.Field<string>(CSVExport.CSVExDefine.CID2NAME[keyList[3]]);
                            //SOURCE MODULE TYPEがMESIFかつSOURCE ROUTEがDIRECT_CPUの場合はOK
                            if ((MESIF == pValue) && (DIRECT_CPU == pData)) { }
                            //DEVICE TYPEがFXCPU以外の場合はNG
                            else if (FXCPU != mData)
                            {
                                checkResult = false;
                            }
                        }
                        break;
                    case CSVExport.CSVExDefine.CID.TARGET_DEVICE__RELAY_START_IO_NUM:
                        {
                            // The braces scope pData to this case. There is no SINGLE_NETWORK
                            // gate: pValue is DIFFERENT_NETWORK, and keyList[1] is
                            // SOURCE_MODULE_TYPE.
                            string pData = m_csvDataRow.Field<string>(CSVExport.CSVExDefine.CID2NAME[keyList[1]]);
                            //DIFFERENT NETWORKがENABLEかつSOURCE MODULE TYPEがCCLINK以外の場合はNG
                            if (CheckCommon.IsEnable(pValue) && (CCLINK != pData))
                            {
                                checkResult = false;
                            }
                        }
                        break;
                    case CSVExport.CSVExDefine.CID.TARGET_DEVICE__CO_EX_NETWORK_NUM:
                        {
                            // This is the inverse of the relay I/O rule. With DIFFERENT_NETWORK
                            // enabled, CCLINK is rejected here but required there.
                            string pData = m_csvDataRow.Field<string>(CSVExport.CSVExDefine.CID2NAME[keyList[1]]);
                            //DIFFERENT NETWORKがENABLEかつSOURCE MODULE TYPEがCCLINKの場合はNG
                            if (CheckCommon.IsEnable(pValue) && (CCLINK == pData))
                            {
                                checkResult = false;
                            }
                        }
                        break;
                    case CSVExport.CSVExDefine.CID.TARGET_DEVICE__GLOBAL_LABEL_SETTING:
                        // pValue is DEVICE_TYPE for this column, so any RCPU row is NG.
                        if (RCPU == pValue)
                        {
                            checkResult = false;
                        }
                        break;
                    case CSVExport.CSVExDefine.CID.TARGET_DEVICE__GLOBAL_LABEL_PATH_SETTING:
                        {
                            // pData is GLOBAL_LABEL_SETTING. The path is rejected only for RCPU
                            // with the label setting enabled.
                            string pData = m_csvDataRow.Field<string>(CSVExport.CSVExDefine.CID2NAME[keyList[1]]);
                            if ((RCPU == pValue) && CheckCommon.IsEnable(pData))
                            {
                                checkResult = false;
                            }
                        }
                        break;
                    // This catches a column registered elsewhere, such as in the base class, that
                    // has no case here. It is reported as NG rather than passed.
                    default:
                        checkResult = false;
                        break;
                }
            }

            return checkResult;
        }

        /// <summary>
        /// 一意チェック
        /// </summary>
        /// <returns>判定結果(true:OK、false:NG)</returns>
        internal override bool CheckUnique()
        {
            // The cell for the column under check is read by its display name through CID2NAME.
            bool checkResult = false;

            //チェック項目のフィールドを取得
            string pValue = m_csvDataRow.Field<string>(CSVExport.CSVExDefine.CID2NAME[m_columnID]);

            switch (m_columnID)
            {
                case CSVExport.CSVExDefine.CID.TARGET_DEVICE__TARGET_DEVICE_NO:
                    // Each column gets its own set, so a device number that equals some device
                    // name is not a clash.
                    checkResult = CheckUnique(pValue, ref m_targetDeviceNoList);
                    break;
                case CSVExport.CSVExDefine.CID.TARGET_DEVICE__TARGET_DEVICE_NAME:
                    checkResult = CheckUnique(pValue, ref m_targetDeviceNameList);
                    break;
                default:
                    // Every other column falls back to the base class's uniqueness rule.
                    checkResult = base.CheckUnique();
                    break;
            }

            return checkResult;
        }

        /// <summary>
        /// 関連項目チェック
        /// </summary>
        /// <returns>判定結果(true:OK、false:NG)</returns>
        internal override bool CheckRelation()
        {
            // Using &= rather than && runs every check even after one fails, so all relation
            // errors for the column are recorded. Each check ignores columns other than its own,
            // so at most a few of them act on any call.
            bool ret = true;

            ret &= CheckNetworkDiffNotUseUnitType();
            ret &= CheckDeviceTypeNotUseNetworkSame();
            ret &= CheckTargetIpAddressEmpty();
            ret &= CheckRoutedIpAddressEmpty();
            ret &= CheckFX5CPUNotUseSrcViaMethod();
            ret &= CheckFXCPUNotUseSrcViaMethod();
            ret &= CheckFXCPUNotUseSrcUnitType();

            return ret;
        }

        /// <summary>
        /// シングル項目チェック(関連項目チェック)
        /// 設定条件：カラム[DIFFERENT NETWORK]＝ENABLEの場合、
        /// [DEVICE TYPE]がFXCPU以外 and [SINGLE NETWORK]＝ENABLE and [SOURCE MODULE TYPE]がMESIF以外
        /// でなければエラーとする
        /// </summary>
        /// <returns>判定結果</returns>
        private bool CheckNetworkDiffNotUseUnitType()
        {
            bool ret = true;

            // This check reads cells by literal column name rather than CID2NAME, so renaming a
            // CSV header would need changing here too.
            switch (m_columnID)
            {
                case CSVExport.CSVExDefine.CID.TARGET_DEVICE__DIFFERENT_NETWORK:
                    // string.Compare treats null as less than any string, so an empty cell never
                    // counts as ENABLE.
                    if (0 == string.Compare("ENABLE", m_csvDataRow.Field<string>("DIFFERENT NETWORK")))
                    {
                        bool isAccept = false;
                        string pValue = m_csvDataRow.Field<string>("DEVICE TYPE");
                        // Any FXCPU row with DIFFERENT_NETWORK enabled is rejected, whatever the
                        // other columns hold.
                        if (0 == string.Compare(FXCPU, pValue))
                        {
                            isAccept = false;
                        }
                        else if ((0 == string.Compare("ENABLE", m_csvDataRow.Field<string>("SINGLE NETWORK"))) &&
                                 (0 != string.Compare(MESIF, m_csvDataRow.Field<string>("SOURCE MODULE TYPE"))))
                        {
                            isAccept = true;
                        }

                        // The error is tied to the current row and column so the report can point
                        // at the DIFFERENT NETWORK cell.
                        if (!isAccept)
                        {
                            CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_NetworkDiffNotUseUnitType, m_csvDataRow, m_columnID);
                            ret = false;
                        }
                    }
                    break;
            }

            return ret;
        }

        /// <summary>
        /// シングル項目チェック(関連項目チェック)
        /// 設定条件：[DEVICE TYPE]がRCPU以外 and [SINGLE NETWORK]＝DISABLE
        /// </summary>
        /// <returns>判定結果</returns>
        private bool CheckDeviceTypeNotUseNetworkSame()
        {
            bool ret = true;

            switch (m_columnID)
            {
                case CSVExport.CSVExDefine.CID.TARGET_DEVICE__SINGLE_NETWORK:
                    // The braceless case declares pValue in the scope of the whole switch, which
                    // is valid only while this is the one case that declares it.
                    string pValue = m_csvDataRow.Field<string>("DEVICE TYPE");
                    // Only an exact DISABLE triggers this check, so an empty SINGLE NETWORK cell
                    // passes here. An RCPU device is exempt from the rule.
                    if ((0 == string.Compare("DISABLE", m_csvDataRow.Field<string>("SINGLE NETWORK"))) &&
                        (0 != string.Compare(RCPU, pValue)))
                    {
                        CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_DeviceTypeNotUseNetworkSame, m_csvDataRow, m_columnID);
                        ret = false;
                    }
                    break;
            }

            return ret;
        }

        /// <summary>
        /// シングル項目チェック(IPアドレスチェック)
        /// [TARGET IP ADDRESS]チェック
        /// </summary>
        /// <returns>判定結果</returns>
        private bool CheckTargetIpAddressEmpty()
        {
            bool ret = true;

            string pValue;

            switch (m_columnID)
            {
                case CSVExport.CSVExDefine.CID.TARGET_DEVICE__TARGET_IP_ADDRESS:
                    pValue = m_csvDataRow.Field<string>("TARGET IP ADDRESS");

                    // Only a result of 1 from CheckIpAddressValue is treated as an error here; any
                    // other return value passes this check.
                    if (1 == CheckCommon.CheckIpAddressValue(pValue))
                    {
                        CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_TargetDeviceIPaddressIncorrect, m_csvDataRow, m_columnID);
                        ret = false;
                    }
                    break;
            }

            return ret;
        }

        /// <summary>
        /// シングル項目チェック(IPアドレスチェック)
        /// [ROUTED IP ADDRESS]チェック
        /// </summary>
        /// <returns>判定結果</returns>
        private bool CheckRoutedIpAddressEmpty()
        {
            bool ret = true;

            string pValue;

            switch (m_columnID)
            {
                case CSVExport.CSVExDefine.CID.TARGET_DEVICE__ROUTED_IP_ADDRESS:
                    pValue = m_csvDataRow.Field<string>("ROUTED IP ADDRESS");

                    // This is the same rule as the target IP check, applied to ROUTED IP ADDRESS
                    // with its own error code.
                    if (1 == CheckCommon.CheckIpAddressValue(pValue))
                    {
                        CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_RoutedDeviceIPaddressIncorrect, m_csvDataRow, m_columnID);
                        ret = false;
                    }
                    break;
            }

            return ret;
        }

        /// <summary>
        /// 出力対象FIDのシングル項目チェック終了後に、出力対象FIDの連携項目チェック実施前の事前処理として呼び出されるメソッド。
        /// シングル項目チェック(ControlCPU生成チェック)を実施すること
        /// </summary>
        /// <returns>判定結果(true:シングル項目チェック(ControlCPU生成チェック)エラーなし、false:シングル項目チェック(ControlCPU生成チェック)エラーあり)</returns>
        internal override bool PostCheckProcess()
        {
            // The check is applied once, after the single-column checks rather than per cell,
            // because it looks across the whole device table.
            return CheckControlCPUIsNotCreate();
        }

        /// <summary>
        /// シングル項目チェック(ControlCPU生成チェック)を行います。
        /// </summary>
        /// <returns>true：ControlCPU生成チェックエラーなし/false：ControlCPU生成チェックエラーあり</returns>
        private bool CheckControlCPUIsNotCreate()
        {
            // The result stays false unless a device-number row is found. That includes the early
            // return when TARGET DEVICE NO failed its own check, where no error is added.
            bool isNotControlCPUCreate = false;

            //カラム[ターゲットデバイス番号]の項目チェックが成功していなければシングル項目チェック(ControlCPU生成チェック)を行わない
            if ((!ColumnCheckSuccessFlag.ContainsKey(CSVExport.CSVExDefine.CID.TARGET_DEVICE__TARGET_DEVICE_NO)) ||
                (!ColumnCheckSuccessFlag[CSVExport.CSVExDefine.CID.TARGET_DEVICE__TARGET_DEVICE_NO]))
            {
                // ContainsKey is tested before the indexer so a column that never reached the
                // check does not throw KeyNotFoundException.
                return isNotControlCPUCreate;
            }

            //DEVICEのデータ取得
            DataTable deviceDataTable;
            // If the table cannot be obtained, the method returns false without recording any
            // error.
            if (CSVDataTableManager.Instance.GetCSVDataList(CSVExport.CSVExDefine.FID.TARGET_DEVICE, out deviceDataTable))
            {
                //カラム[ターゲットデバイス番号]1のデータ数を抽出
                int controlCPUCount = deviceDataTable.AsEnumerable().Where(w => w.Field<string>("TARGET DEVICE NO") == "1").Count();

                // Rows were counted by exact text "1", so a cell of "01" or " 1" does not count as
                // the control CPU row.
                if (controlCPUCount == 0)
                {
                    //ControlCPUが生成されていないためエラー
                    CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_ControlCPUIsNotCreate, m_csvDataRow, m_columnID);
                    // The error is attached to whichever row and column are current when the
                    // post-check runs.
                    isNotControlCPUCreate = false;
                }
                else
                {
                    isNotControlCPUCreate = true;
                }
            }

            return isNotControlCPUCreate;
        }

        /// <summary>
        /// FX5CPUでSOURCE ROUTEが直接or経由(CPU)方式以外の場合はエラーとする
        /// </summary>
        /// <returns>判定結果</returns>
        private bool CheckFX5CPUNotUseSrcViaMethod()
        {
            bool ret = true;

            switch (m_columnID)
            {
                case CSVExport.CSVExDefine.CID.TARGET_DEVICE__SOURCE_ROUTE:
                    // This applies only to FX5CPU rows and only while checking the SOURCE ROUTE
                    // column.
                    if (0 == string.Compare(FX5CPU, m_csvDataRow.Field<string>("DEVICE TYPE")))
                    {
                        bool isAccept = false;
                        string pValue = m_csvDataRow.Field<string>("SOURCE ROUTE");

                        // Only DIRECT_CPU and VIA_CPU are accepted, so both Ethernet routes and an
                        // empty cell are rejected.
                        if ((DIRECT_CPU == pValue) || (VIA_CPU == pValue))
                        {
                            isAccept = true;
                        }

                        if (!isAccept)
                        {
                            CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_FX5CPUNotUseSrcViaMethod, m_csvDataRow, m_columnID);
                            ret = false;
                        }
                    }
                    break;
            }

            return ret;
        }

        /// <summary>
        /// FXCPUでSOURCE ROUTEがDIRECT_ETHERNET以外の場合はエラーとする
        /// </summary>
        /// <returns>判定結果</returns>
        private bool CheckFXCPUNotUseSrcViaMethod()
        {
            bool ret = true;

            switch (m_columnID)
            {
                case CSVExport.CSVExDefine.CID.TARGET_DEVICE__SOURCE_ROUTE:
                    // FXCPU is matched exactly, so FX5CPU rows are not caught by this check and
                    // are handled by the one above.
                    if (0 == string.Compare(FXCPU, m_csvDataRow.Field<string>("DEVICE TYPE")))
                    {
                        bool isAccept = false;
                        string pValue = m_csvDataRow.Field<string>("SOURCE ROUTE");

                        // For FXCPU, DIRECT_ETHERNET is the only accepted route. This is
                        // consistent with CheckReferenceSetting, which lets FXCPU set a station
                        // number on Ethernet routes.
                        if (DIRECT_ETHERNET == pValue)
                        {
                            isAccept = true;
                        }

                        if (!isAccept)
                        {
                            CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_FXCPUNotUseSrcViaMethod, m_csvDataRow, m_columnID);
                            ret = false;
                        }
                    }
                    break;
            }

            return ret;
        }

        /// <summary>
        /// FXCPU でSRC UNIT TYPE が MESIF以外の場合はエラーとする
        /// </summary>
        /// <returns>判定結果</returns>
        private bool CheckFXCPUNotUseSrcUnitType()
        {
            bool ret = true;

            switch (m_columnID)
            {
                case CSVExport.CSVExDefine.CID.TARGET_DEVICE__SOURCE_MODULE_TYPE:
                    // This is checked on the SOURCE MODULE TYPE column rather than on DEVICE TYPE,
                    // so the error points at the module type cell.
                    if (0 == string.Compare(FXCPU, m_csvDataRow.Field<string>("DEVICE TYPE")))
                    {
                        bool isAccept = false;
                        string pValue = m_csvDataRow.Field<string>("SOURCE MODULE TYPE");

                        // MESIF is the only module type accepted for FXCPU. Together with the
                        // route rule, that leaves MESIF over DIRECT_ETHERNET as the only FXCPU
                        // combination that passes both checks.
                        if (MESIF == pValue)
                        {
                            isAccept = true;
                        }

                        if (!isAccept)
                        {
                            CSVImErrorManager.Instance.AddErrorInfo(CSVErrorDefine.IMCODE.SingleCheck_FXCPUNotUseSrcUnitType, m_csvDataRow, m_columnID);
                            ret = false;
                        }
                    }
                    break;
            }

            return ret;
        }
        #endregion


    }
}
