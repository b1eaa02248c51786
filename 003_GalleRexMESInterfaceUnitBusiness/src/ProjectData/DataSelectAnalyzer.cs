/*
 * Checks the data items chosen in control settings against the rules of the operation that uses
 * them: type, array form, attribute and matrix LED display mode. Each failure is recorded as a
 * numbered error tagged with the item's column name. Type codes come from GetDataTypeCode, which
 * asks the DataLinkHelper about tags and variables and reads the stored code for constants and
 * date-like kinds. ConvertDbDataTypeCode folds those codes into four database categories for
 * comparisons with table fields. Four of the six public checks snapshot the error count, append
 * errors, and return true only if none were added. Errors build up in one shared ErrorInfo until
 * GetErrorInfo hands them over and starts a new one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Globalization;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Service;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// データ属性型の設定値チェッククラス
    /// </summary>
    internal class DataSelectAnalyzer
    {
        /// <summary>エラー格納領域</summary>
        private ErrorInfo m_errorInfo = new ErrorInfo();
        /// <summary>DataLinkHelper</summary>
        private DataLinkHelper m_dataLinkHelper;

        /// <summary>
        /// 設定表示LEDの設定チェックを行う
        /// </summary>
        /// <param name="dstDataSelectControl">設定表示LED指定されている制御設定</param>
        /// <param name="srcDataSelectControl">チェック対象の制御設定</param>
        /// <returns>正しい設定ならばTrue</returns>
        private bool CheckSettingMatrixLEDMode(DataSelectControl dstDataSelectControl,
            DataSelectControl srcDataSelectControl)
        {
            bool result = false;
            if (dstDataSelectControl.IsMatrixLEDMode())
            {
                // The source's type code alone decides compatibility. A source whose code is
                // integer passes, while one with a string or date code fails, and the callers then
                // report error 9571 for it.
                ushort srcCode = GetDataTypeCode(srcDataSelectControl); // 制御設定のデータ型取得
                // A field action number source is rejected in LED mode even if its type code would
                // otherwise be integer or non-data.
                if (!srcDataSelectControl.IsFealdActionNo()) //FIELD応答番号
                {
                    // Only integer and non-data codes are accepted alongside LED mode. Every other
                    // category falls through with result still false.
                    if (GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsInteger(srcCode) || //整数
                        GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsNonData(srcCode)) //非
                    {
                        result = true;
                    }
                }
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>データ属性型を列挙</summary>
        public enum DataAttr
        {

            /// <summary>「入力」属性で使う型コード</summary>
            Input = 0,

            /// <summary>「入出力ハンドシェイク」属性で使う型コード</summary>
            InputHandshake = 1,

            /// <summary>「複合タグ＜入力＞」属性で使う型コード</summary>
            InputMulti = 2,

            /// <summary>「出力」属性で使う型コード</summary>
            Output = 3,

            /// <summary>「出力ハンドシェイク」属性で使う型コード</summary>
            OutputHandshake = 4,

            /// <summary>「複合タグ＜出力＞」属性で使う型コード</summary>
            OutputMulti = 5,

            /// <summary>「複合タグ＜入力共有領域＞」属性で使う型コード</summary>
            InputMultiShare = 6,

            /// <summary>「複合タグ＜出力共有領域＞」属性で使う型コード</summary>
            OutputMultiShare = 7
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataLinkHelper">DataLinkHelper</param>
        public DataSelectAnalyzer(DataLinkHelper dataLinkHelper)
        {
            // The helper is the only source of tag, variable, table and field metadata. Every
            // lookup in this class goes through it, so a null helper would surface as a
            // NullReferenceException at the first tag, variable or field lookup.
            m_dataLinkHelper = dataLinkHelper;
        }

        /// <summary>
        /// データ項目の種類コードを取得する
        /// </summary>
        /// <param name="dataSelectControl">制御設定制御</param>
        /// <returns>データ項目の種類コード</returns>
        public ushort GetDataTypeCode(DataSelectControl dataSelectControl)
        {
            // Stays 0 when the control matches none of the kinds below, so an unrecognised or
            // unset item yields code 0. Callers' category tests (IsNumeric, IsString and the like)
            // then decide how 0 is treated.
            ushort resultCode = 0;
            // Kinds are tested in this order and the first match wins. A device tag needs both the
            // tag ID and the data ID because the helper resolves the component within the tag.
            // Variables are looked up by data ID alone.
            if (dataSelectControl.IsDeviceTag())
            {
                // デバイスタグの場合
                resultCode = m_dataLinkHelper.GetComponentDataTypeCode(dataSelectControl.DataTagId, dataSelectControl.DataId);
            }
            else if (dataSelectControl.IsLocalVariables())
            {
                // ローカル変数の場合
                resultCode = m_dataLinkHelper.GetLocalValriablesDataTypeCode(dataSelectControl.DataId);
            }
            else if (dataSelectControl.IsGlobalVariables())
            {
                // グローバル変数の場合
                resultCode = m_dataLinkHelper.GetGlobalValriablesDataTypeCode(dataSelectControl.DataId);
            }
            else if (dataSelectControl.IsSystemVariables())
            {
                // システム変数の場合
                resultCode = m_dataLinkHelper.GetSystemValriablesDataTypeCode(dataSelectControl.DataId);
            }
            else if (dataSelectControl.IsConst()
                || dataSelectControl.IsFealdActionNo()
                || dataSelectControl.IsJobDate()
                || dataSelectControl.IsTriggerDate()
                || dataSelectControl.IsServerDate()
                || dataSelectControl.IsLastCount()
                || dataSelectControl.IsDateString()
                || dataSelectControl.IsTriggerMonitorDate())
            {
                // These kinds carry their type code on the control itself rather than in helper
                // metadata, so no lookup is needed.
                resultCode = dataSelectControl.ConstDataTypeCode;
            }
            return resultCode;
        }
        /// <summary>
        /// 配列デバイスの配列数を取得する
        /// </summary>
        /// <param name="dataSelectControl">制御設定制御</param>
        /// <returns>配列デバイスの配列数</returns>
        private ushort GetArrayDeviceTagSize(DataSelectControl dataSelectControl)
        {
            // Non-device items give 0. Both callers reach this only after IsArrayDeviceTag
            // returned true for the same control, which already implies a device tag.
            ushort size = 0;
            if (dataSelectControl.IsDeviceTag())
            {
                // The size belongs to the tag as a whole, so only the tag ID is passed, not the
                // data ID.
                size = m_dataLinkHelper.GetArrayDeviceTagSize(dataSelectControl.DataTagId);
            }
            return (size);
        }
        /// <summary>
        /// 文字長を取得する
        /// </summary>
        /// <param name="dataSelectControl">制御設定制御</param>
        /// <returns>文字長</returns>
        private decimal GetStringSize(DataSelectControl dataSelectControl)
        {
            // Used only in the array branch of operation 501, where the string lengths of src1 and
            // dst must be equal.
            decimal stringNum = 0;
            if (dataSelectControl.IsDeviceTag() ||
                dataSelectControl.IsLocalVariables() ||
                dataSelectControl.IsGlobalVariables() ||
                dataSelectControl.IsSystemVariables())
            {
                // Tags and variables report the string length of the referenced item.
                stringNum = dataSelectControl.GetStringNum();
            }
            else
            {
                // Every other kind, constants included, reports the length stored for its
                // constant.
                stringNum = dataSelectControl.GetConstStringNum();
            }
            return stringNum;
        }
        /// <summary>
        /// 各データ属性型チェック
        /// </summary>
        /// <param name="dataSelectControl">制御設定制御</param>
        /// <param name="classCodes">クラス種別指定の確認用</param>
        /// <param name="dataTypeCodes">データ型の確認用</param>
        /// <param name="systemVariables">システム変数IDの確認用</param>
        /// <param name="attribute">属性種別</param>
        public bool CheckDataSelect(DataSelectControl dataSelectControl, List<ushort> classCodes, List<ushort> dataTypeCodes, List<ushort> systemVariables, DataAttr attribute)
        {
            // Snapshot of the shared error count. The verdict at the end is whether the count
            // grew, so errors left over from earlier calls do not make this call fail.
            decimal preErrorCount = m_errorInfo.Count(); //チェック前のエラー数
            DataSelectAnalyzer DataSelectAnalyzerTmp = new DataSelectAnalyzer(m_dataLinkHelper);
            ushort arrayMaxCount = 1000;

            //クラス種別のチェック
            if (classCodes != null)
            {
                // A null classCodes list skips the class check entirely. Otherwise the item's
                // class code must appear in the list.
                ushort dataClassCode = dataSelectControl.ClassCode;
                // Exists compares by value, so duplicates in the list are harmless, and an empty
                // list rejects every class code.
                if (!classCodes.Exists(cd => cd == dataClassCode))
                {
                    // Class code 0 is reported with 9474 so that an unset item is told apart from
                    // one whose class is simply not allowed here (9493).
                    if (dataClassCode == 0)
                    {
                        m_errorInfo.Add(9474, null, dataSelectControl.ColumnName); //未設定項目のためチェックできません
                    }
                    else
                    {
                        m_errorInfo.Add(9493, null, dataSelectControl.ColumnName);
                    }
                }
            }

            //データ属性型のチェック
            if (dataSelectControl.IsDeviceTag())
            {
                // Only the four output attributes are checked against the tag's read-only flag.
                // Input attributes never add 9489.
                if (DataAttr.Output == attribute || DataAttr.OutputHandshake == attribute || DataAttr.OutputMulti == attribute || DataAttr.OutputMultiShare == attribute)
                {
                    //読取専用タグ
                    if (m_dataLinkHelper.IsDevicesTagsReadOnlyFlg(dataSelectControl.DataTagId))
                    {
                        m_errorInfo.Add(9489, null, dataSelectControl.ColumnName); //選択されている項目は読取専用です
                    }
                }
                // Only plain Output and OutputMultiShare reject a component used for handshaking.
                // OutputHandshake and OutputMulti skip this test, so a handshake component is
                // accepted there.
                if (DataAttr.Output == attribute || DataAttr.OutputMultiShare == attribute)
                {
                    // ハンドシェイク用デバイスチェック
                    if (m_dataLinkHelper.IsUseHandshakeComponent(dataSelectControl.DataTagId, dataSelectControl.DataId, false))
                    {
                        m_errorInfo.Add(9490, null, dataSelectControl.ColumnName); //ハンドシェイク用デバイスは指定できません
                    }
                }
                // Array rules by attribute: OutputMulti and InputMulti require an array tag, and
                // InputMulti also caps its size. The two shared attributes accept either form, and
                // every remaining attribute rejects an array tag.
                if (DataAttr.OutputMulti == attribute)
                {
                    // 複合タグの配列チェック
                    if (!IsArrayDeviceTag(dataSelectControl))
                    {
                        m_errorInfo.Add(9495, null, dataSelectControl.ColumnName); //複合タグである場合、配列指定する必要があります
                    }
                }
                else if (DataAttr.InputMulti == attribute)
                {
                    // 複合タグの配列チェック
                    if (!IsArrayDeviceTag(dataSelectControl))
                    {
                        // The size cap is checked only once the tag is known to be an array, so a
                        // non-array tag gets 9495 and never 9497.
                        m_errorInfo.Add(9495, null, dataSelectControl.ColumnName); //複合タグである場合、配列指定する必要があります
                    }
                    else if (arrayMaxCount < GetArrayDeviceTagSize(dataSelectControl))
                    {
                        m_errorInfo.Add(9497, null, dataSelectControl.ColumnName); //配列数が取込部の最大数を越えています
                    }
                }
                else if (DataAttr.InputMultiShare != attribute && DataAttr.OutputMultiShare != attribute)
                {
                    // 複合タグ以外の配列チェック
                    if (IsArrayDeviceTag(dataSelectControl))
                    {
                        // Reached for Input, InputHandshake, Output and OutputHandshake. For
                        // example, Output with a read-only array tag adds both 9489 above and 9496
                        // here.
                        m_errorInfo.Add(9496, null, dataSelectControl.ColumnName); //複合以外のタグは指定できない
                    }
                }
            }
            //データ型のチェック
            {
                // A null dataTypeCodes list skips the type test. An item matching no kind yields
                // code 0, which then passes only if 0 is in the list.
                if (dataTypeCodes != null)
                {
                    ushort dataTypeCode = DataSelectAnalyzerTmp.GetDataTypeCode(dataSelectControl);
                    if (!dataTypeCodes.Exists(cd => cd == dataTypeCode))
                    {
                        m_errorInfo.Add(9492, null, dataSelectControl.ColumnName); //データ型が正しくありません(型チェック)
                    }
                }
            }
            //システム変数IDのチェック
            if (systemVariables != null)
            {
                // System variable IDs are restricted only when the item is a system variable.
                // Tags, other variables and constants pass whatever the list holds.
                if (dataSelectControl.IsSystemVariables())
                {
                    // The data ID, not the type code, is matched against the list of permitted
                    // system variable IDs.
                    if (!systemVariables.Exists(cd => cd == dataSelectControl.DataId))
                    {
                        m_errorInfo.Add(9491, null, dataSelectControl.ColumnName); //システム変数は指定できません
                    }
                }
            }
            
            //エラーチェック
            return (m_errorInfo.Count() == preErrorCount);
        }
        /// <summary>
        /// 比較の型チェック
        /// </summary>
        /// <param name="srcDataSelectControl">Src</param>
        /// <param name="dstDataSelectControl">Dst</param>
        public bool CheckDataCompare(DataSelectControl srcDataSelectControl, DataSelectControl dstDataSelectControl)
        {

            // Same count snapshot as in CheckDataSelect, so errors from earlier calls do not
            // affect this result.
            decimal preErrorCount = m_errorInfo.Count();

            {
                { 
                    // The three category tests are independent and any one match sets isMatch. For
                    // example, a numeric dst with a string source matches none and adds a single
                    // 9569 against the dst column.
                    ushort dstDataTypeCord = GetDataTypeCode(dstDataSelectControl);
                    bool isMatch = false;
                    //Dstに条件外が来ていないか確認
                    if (GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsNumeric(dstDataTypeCord)
                        && GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsNumeric(GetDataTypeCode(srcDataSelectControl))
                        )
                    {
                        isMatch = true;
                    }
                    if (GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsString(dstDataTypeCord)
                        && GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsString(GetDataTypeCode(srcDataSelectControl))
                       )
                    {
                        isMatch = true;
                    }
                    if (GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDate(dstDataTypeCord)
                        && GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDate(GetDataTypeCode(srcDataSelectControl))
                       )
                    {
                        isMatch = true;
                    }
                    // Only one type error is added however many categories disagree.
                    if (isMatch == false)
                    {
                        m_errorInfo.Add(9569, null, dstDataSelectControl.ColumnName); //R9569=データ型が正しくありません(型チェック)
                    }
                }
            }

            // 設定表示LEDチェック
            if (!CheckSettingMatrixLEDMode(dstDataSelectControl, srcDataSelectControl))
            {
                // In this overload the LED error is reported under the dst column, whereas the
                // operation overload reports it under each source's column.
                m_errorInfo.Add(9571, null, dstDataSelectControl.ColumnName); //R9571=T対象項目属性にマトリックスLED表示モードは設定できません。
            }
            // Both the type error and the LED error can be added in one call. Either one makes the
            // result false.
            return (m_errorInfo.Count() == preErrorCount);
        }

        /// <summary>
        /// 演算属性の型チェック
        /// </summary>
        public bool CheckDataCompare(DataSelectControl src1DataSelectControl, DataSelectControl src2DataSelectControl, DataSelectControl dstDataSelectControl, ushort operationTypeCode)
        {
            // Count snapshot; the early return below returns false directly because it has just
            // added an error.
            decimal preErrorCount = m_errorInfo.Count();

            // All three codes are resolved before the unset check, so every case below works on
            // the same values.
            ushort src1Code = GetDataTypeCode(src1DataSelectControl);
            ushort src2Code = GetDataTypeCode(src2DataSelectControl);
            ushort dstCode = GetDataTypeCode(dstDataSelectControl);

            // 未設定の場合、詳細チェックに進まない
            if (src2DataSelectControl.IsNon() && IsUsedSrc2(operationTypeCode))
            {
                // Stops at the missing operand when the operation needs src2: type, size and LED
                // checks are all skipped and only 9474 is recorded. Operations not listed in
                // IsUsedSrc2 may leave src2 unset and still continue.
                m_errorInfo.Add(9474, null, src2DataSelectControl.ColumnName);  //E7128=T未設定項目×のためチェックできません
                // Returning false here is consistent with the count rule, since one error was just
                // added.
                return false;
            }

            {
                #region データ型チェック

                // Cleared only by operation 401, the single case that skips the LED checks after
                // the switch.
                bool isEleMatrix = true;

                // Each case tests each operand on its own, so one call can add up to three 9492
                // errors, plus size or constant errors, each tagged with the failing column. An
                // operation code with no case adds no type errors.
                switch (operationTypeCode)
                {
                    // Operations 1 to 4 require numeric codes on all three operands, whether
                    // integer or not.
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        {
                            // Src1、Src2、Dstが数値型かチェック
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsNumeric(src1Code)))
                            {
                                m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsNumeric(src2Code)))
                            {
                                m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsNumeric(dstCode)))
                            {
                                m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            break;
                        }
                    // Operation 5 narrows both sources to integers while the destination may be
                    // any numeric type.
                    case 5:
                        {
                            // Src1、Src2が整数型、Dstが数値型かチェック
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsInteger(src1Code)))
                            {
                                m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsInteger(src2Code)))
                            {
                                m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsNumeric(dstCode)))
                            {
                                m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            break;
                        }
                    // Operation 101 requires strings on all three operands.
                    case 101:
                        {
                            // Src1、Src2、Dstが文字型かチェック
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsString(src1Code)))
                            {
                                m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsString(src2Code)))
                            {
                                m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsString(dstCode)))
                            {
                                m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            break;
                        }
                    // Operation 102 takes a string source, no second operand, and gives a numeric
                    // result. Src2 must carry a non-data code, which matches 102's absence from
                    // IsUsedSrc2.
                    case 102:
                        {
                            // Src1は文字型、Src2は非、Dstは数値型かチェック
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsString(src1Code)))
                            {
                                m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsNonData(src2Code))
                            {
                                m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsNumeric(dstCode)))
                            {
                                m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            break;
                        }
                    // Operations 103 and 104 pair a string source and string destination with an
                    // integer second operand.
                    case 103:
                    case 104:
                        {
                            // Src1は文字型、Src2は整数型、Dstは文字型かチェック
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsString(src1Code)))
                            {
                                m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsInteger(src2Code)))
                            {
                                m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsString(dstCode)))
                            {
                                m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            break;
                        }
                    // Operations 105 to 108 are single-source string operations. Src2 must be
                    // non-data, and none of these codes is in IsUsedSrc2.
                    case 105:
                    case 106:
                    case 107:
                    case 108:
                        {
                            // Src1は文字型、Src2は非、Dstは文字型かチェック
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsString(src1Code)))
                            {
                                m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsNonData(src2Code))
                            {
                                m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsString(dstCode)))
                            {
                                m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            break;
                        }
                    // Operations 201 to 203 exclude BCD from all three operands, then compare each
                    // source's bit size against the destination's using DataTypeCodeSize.
                    case 201:
                    case 202:
                    case 203:
                        {
                            // Src1、Src2、DstがBCD以外の整数型かチェック
                            if (!GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsInteger(src1Code)
                                || GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsBcd(src1Code))
                            {
                                m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsInteger(src2Code)
                                || GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsBcd(src2Code))
                            {
                                m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsInteger(dstCode)
                                || GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsBcd(dstCode))
                            {
                                m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            // Src1のサイズチェック
                            if (src1DataSelectControl.IsConst())
                            {
                                // A constant is sized by the first code, in GetConstDataType's
                                // order, whose parser accepts its text, and it may be narrower
                                // than dst. With dst code 102 (size 16), the constant "70000"
                                // gives 103 (size 32) and adds 9570, while "5" gives 102 (size 16)
                                // and passes. A constant that no code accepts gives 0 and never
                                // fails here.
                                if (DataTypeCodeSize(dstCode) < DataTypeCodeSize(GetConstDataType(src1DataSelectControl.ConstData)))
                                {
                                    m_errorInfo.Add(9570, null, src1DataSelectControl.ColumnName);
                                }
                            }
                            else if (DataTypeCodeSize(src1Code) != DataTypeCodeSize(dstCode))
                            {
                                // A non-constant source must match dst's size exactly. For
                                // example, src1 code 103 (size 32) with dst code 102 (size 16)
                                // adds 9570. Codes absent from DataTypeCodeSize count as 0, so two
                                // such codes compare equal.
                                m_errorInfo.Add(9570, null, src1DataSelectControl.ColumnName);
                            }
                            // Src2のサイズチェック
                            if (src2DataSelectControl.IsConst())
                            {
                                // Src2 gets the same size rule as src1, with each error tagged
                                // with src2's column.
                                if (DataTypeCodeSize(dstCode) < DataTypeCodeSize(GetConstDataType(src2DataSelectControl.ConstData)))
                                {
                                    m_errorInfo.Add(9570, null, src2DataSelectControl.ColumnName);
                                }
                            }
                            else if (DataTypeCodeSize(src2Code) != DataTypeCodeSize(dstCode))
                            {
                                m_errorInfo.Add(9570, null, src2DataSelectControl.ColumnName);
                            }
                            break;
                        }
                    // Operations 204 and 205 allow BCD in src2 and skip src2's size check. Only
                    // src1 must fit dst's size.
                    case 204:
                    case 205:
                        {
                            // Src1、DstがBCD以外の整数型、Src2が整数型かチェック
                            if (!GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsInteger(src1Code)
                                || GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsBcd(src1Code))
                            {
                                m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsInteger(src2Code)))
                            {
                                m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsInteger(dstCode)
                                || GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsBcd(dstCode))
                            {
                                m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            // Src1のサイズチェック
                            if (src1DataSelectControl.IsConst())
                            {
                                if (DataTypeCodeSize(dstCode) < DataTypeCodeSize(GetConstDataType(src1DataSelectControl.ConstData)))
                                {
                                    m_errorInfo.Add(9570, null, src1DataSelectControl.ColumnName);
                                }
                            }
                            else if (DataTypeCodeSize(src1Code) != DataTypeCodeSize(dstCode))
                            {
                                m_errorInfo.Add(9570, null, src1DataSelectControl.ColumnName);
                            }
                            break;
                        }
                    // Operation 301 takes a date and an integer and gives a date.
                    case 301:
                        {
                            // Src1は日付型、Src2は整数型、Dstは日付型かチェック
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDate(src1Code)))
                            {
                                m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsInteger(src2Code)))
                            {
                                m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDate(dstCode)))
                            {
                                m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            break;
                        }
                    // Operation 302 checks src2 by its kind of item (IsOperationDateELM) rather
                    // than by its type code, and it needs an integer result.
                    case 302:
                        {
                            // Src2がJOB日付、トリガ日付、サーバーシステム日付かチェック
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDate(src1Code)))
                            {
                                m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!(src2DataSelectControl.IsOperationDateELM()))
                            {
                                m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsInteger(dstCode)))
                            {
                                m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            break;
                        }
                    // Operation 303 takes two dates and gives an integer.
                    case 303:
                        {
                            // Src1、Src2は日付型、Dstは整数型かチェック
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDate(src1Code)))
                            {
                                m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDate(src2Code)))
                            {
                                m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsInteger(dstCode)))
                            {
                                m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            break;
                        }
                    // Operation 401 is the only case that skips the LED checks after the switch.
                    // It also needs an integer destination, which those checks would otherwise
                    // inspect.
                    case 401:
                        {
                            // 設定表示LEDを確認しない
                            isEleMatrix = false;
                            // Src1は文字型、Src2は非、Dstは整数型かチェック
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsString(src1Code)))
                            {
                                m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsNonData(src2Code))
                            {
                                m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsInteger(dstCode)))
                            {
                                m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            // A constant src1 is rejected regardless of the type tests above. A
                            // constant string source therefore still adds 9493 even though its
                            // type passes. Operations 402 to 404 apply the same rule.
                            if (src1DataSelectControl.IsConst() == true)
                            {
                                // 定数の型チェック
                                m_errorInfo.Add(9493, null, src1DataSelectControl.ColumnName);//E7071=T 定数型チェックエラー
                            }
                            break;
                        }
                    // Operation 402 mirrors 401 but needs a floating-point destination, and it
                    // keeps the LED checks.
                    case 402:
                        {
                            // Src1は文字型、Src2は非、Dstは浮動小数かチェック
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsString(src1Code)))
                            {
                                m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsNonData(src2Code))
                            {
                                m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsFloat(dstCode)))
                            {
                                m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (src1DataSelectControl.IsConst() == true)
                            {
                                // 定数の型チェック
                                m_errorInfo.Add(9493, null, src1DataSelectControl.ColumnName);//E7071=T 定数型チェックエラー
                            }
                            break;
                        }
                    // Operation 403 converts an integer source into a string destination.
                    case 403:
                        {
                            // Src1は整数型、Src2は非、Dstは文字型かチェック
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsInteger(src1Code)))
                            {
                                m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsNonData(src2Code))
                            {
                                m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsString(dstCode)))
                            {
                                m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (src1DataSelectControl.IsConst() == true)
                            {
                                // 定数の型チェック
                                m_errorInfo.Add(9493, null, src1DataSelectControl.ColumnName);//E7071=T 定数型チェックエラー
                            }
                            break;
                        }
                    // Operation 404 requires src2 to be a particular kind of item
                    // (IsOperationEStr) instead of testing its type code. Because 404 is in
                    // IsUsedSrc2, an unset src2 has already stopped at 9474.
                    case 404:
                        {
                            // Src1は浮動小数、Dstは文字型かチェック
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsFloat(src1Code)))
                            {
                                m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!src2DataSelectControl.IsOperationEStr())
                            {
                                m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsString(dstCode)))
                            {
                                m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (src1DataSelectControl.IsConst() == true)
                            {
                                // 定数の型チェック
                                m_errorInfo.Add(9493, null, src1DataSelectControl.ColumnName);//E7071=T 定数型チェックエラー
                            }
                            break;
                        }
                    // Here dst is checked before src2, so the errors are appended in the order
                    // src1, dst, src2.
                    case 405:
                        {
                            // Src1は日付型、Dstは文字型、Src2は文字型かチェック
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDate(src1Code)))
                            {
                                m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsString(dstCode)))
                            {
                                m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsString(src2Code) == false)
                            {
                                m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            break;
                        }
                    // Operation 406 takes two strings and gives a date.
                    case 406:
                        {
                            // Src1、Src2は文字型、Dstは日付型かチェック
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsString(src1Code)))
                            {
                                m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsString(src2Code)))
                            {
                                m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            if (!(GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDate(dstCode)))
                            {
                                m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            break;
                        }
                    case 501:
                        {
                            // The src1 and dst array flags pick one of three branches: both
                            // scalar, both arrays, or mixed.
                            bool srcArray = IsArrayDeviceTag(src1DataSelectControl); //原因配列データ
                            bool dstArray = IsArrayDeviceTag(dstDataSelectControl); //対象配列データ

                            // In the scalar case each category flag must agree and neither side
                            // may be non-data. A string src1 with a numeric dst disagrees on two
                            // flags but adds only one 9492, because all the conditions share one
                            // branch.
                            if ((srcArray == false) && (dstArray == false))
                            {
                                // ・Src1,Dstは数値型 or 文字型 or 日付型 or 非ではない場合＝チェックNG
                                // ・Src1属性、Dst属性が異なる場合＝チェックNG
                                if (GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsNumeric(src1Code) != GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsNumeric(dstCode)
                                    || GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsString(src1Code) != GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsString(dstCode)
                                    || GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDate(src1Code) != GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDate(dstCode)
                                    || GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsNonData(src1Code)
                                    || GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsNonData(dstCode))
                                {
                                    m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                                }

                            }
                            else if ((srcArray == true) && (dstArray == true))
                            {
                                ushort srcSize = GetArrayDeviceTagSize(src1DataSelectControl);// Src1の配列数
                                ushort dstSize = GetArrayDeviceTagSize(dstDataSelectControl);//Dstの配列数

                                decimal srcStringNum = GetStringSize(src1DataSelectControl); // Src1の文字長
                                decimal dstStringNum = GetStringSize(dstDataSelectControl); // Dstの文字長

                                // 項目名1の配列数と項目名2の配列数が違う場合、エラーとする
                                if (srcSize != dstSize)
                                {
                                    // For example, a 10-element src1 and a 12-element dst add 9572
                                    // here. If their codes or string lengths also differ, 9492 is
                                    // added below as well.
                                    m_errorInfo.Add(9572, null, dstDataSelectControl.ColumnName);//E7352=T配列数が異なる項目は指定できません
                                }

                                // 項目名1と項目名2のデータ属性が違う、または文字長が違う場合、エラーとする
                                if ((src1Code != dstCode) || (srcStringNum != dstStringNum))
                                {
                                    // The arrays must match exactly: equal type codes, not just
                                    // the same category, and equal string lengths from
                                    // GetStringSize.
                                    m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                                }
                            }
                            else
                            {
                                // One side being an array and the other not is treated as an
                                // array-count mismatch.
                                m_errorInfo.Add(9572, null, dstDataSelectControl.ColumnName);//E7352=T配列数が異なる項目は指定できません
                            }

                            //  Src2は非以外＝チェックNG
                            if (!GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsNonData(src2Code))
                            {
                                // Checked whatever the array outcome. Because 501 is not in
                                // IsUsedSrc2, an unset src2 reaches this line instead of the early
                                // return.
                                m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);//E7046=T型不一致のためチェックできません
                            }
                            break;
                        }
                    // Unknown operation codes fall through with no type errors, but the LED checks
                    // below still run for them.
                    default:
                        break;
                }
                // Both sources are checked against dst's LED mode, and each failure is reported
                // under that source's column. If dst is not in LED mode neither check adds
                // anything.
                if (isEleMatrix == true)
                {
                    // 設定表示LEDチェック
                    if (!CheckSettingMatrixLEDMode(dstDataSelectControl, src1DataSelectControl))
                    {
                        m_errorInfo.Add(9571, null, src1DataSelectControl.ColumnName); //E7351=T対象項目属性にマトリックスLED表示モードは設定できません。
                    }
                    if (!CheckSettingMatrixLEDMode(dstDataSelectControl, src2DataSelectControl))
                    {
                        m_errorInfo.Add(9571, null, src2DataSelectControl.ColumnName); //E7351=T対象項目属性にマトリックスLED表示モードは設定できません。
                    }
                }
                #endregion
            }
            // エラーが追加されていなかった場合のみTrueを返す
            return (m_errorInfo.Count() == preErrorCount);
        }

        /// <summary>
        /// 比較、代入、抜取の型チェック
        /// </summary>
        public bool CheckDataCompare(DataSelectControl dataSelectControl, ushort tableID, ushort fieldID, ushort allocDirectCode = 0)
        {
            // Count snapshot; this overload compares an item with a table field through the
            // database type categories.
            decimal preErrorCount = m_errorInfo.Count();

            // 項目データのデータ型コード取得(Selectカラムへの条件設定 / Whereフィールドへの条件設定)
            ushort columnCode = GetDataTypeCode(dataSelectControl);
            // DATA-SEL.項目データのDB型コード
            ushort dbColumnCode = ConvertDbDataTypeCode(columnCode);
            // 検索フィールド(WHERE句結合できるデータ型か？)
            ushort fieldCode = m_dataLinkHelper.GetFieldDbDataTypeCode(tableID, fieldID);


            // Starts false and each rule below can only set it to true, so the rules are
            // alternatives: any one match accepts the pair.
            bool isOk = false;

            {
                #region 型チェック

                // Exact DB code match. ConvertDbDataTypeCode gives 0 for codes outside its four
                // categories, so such an item matches only a field whose DB code is also 0.
                if (dbColumnCode == fieldCode)
                {
                    //データ型同じ 
                    isOk = true;
                }
                if (GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDBNumeric(dbColumnCode) && GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDBNumeric(fieldCode))
                {
                    //浮動小数 or 数値
                    isOk = true;
                }
                if (GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDBDate(dbColumnCode) && GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDBDate(fieldCode))
                {
                    //日付型
                    isOk = true;
                }
                if (GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDBString(dbColumnCode) && GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDBString(fieldCode))
                {
                    //文字列
                    isOk = true;
                }

                // Table type 1 widens the rules: a non-data field or item always passes, and a
                // string item may be paired with a date field. On any other table type that
                // string-to-date pair adds 9569.
                if (1 == m_dataLinkHelper.GetTableTypeCode(tableID))
                {
                    //テーブル種別が1の場合
                    if (GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDBNon(fieldCode))
                    {
                        // 「対象のフィールド」が非の場合
                        isOk = true;
                    }

                    if (GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDBNon(dbColumnCode))
                    {
                        // D-SEL.項目データのデータ型コードが非の場合
                        isOk = true;
                    }

                    if (GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDBString(dbColumnCode) && GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDBDate(fieldCode))
                    {
                        //D-SEL.項目のデータ型が文字の場合、かつ、「対象のフィールド」が日付型の場合
                        isOk = true;
                    }
                }

                // At most one 9569 is added, tagged with the item's column.
                if (!isOk)
                {
                    //エラーメッセージを出力
                    m_errorInfo.Add(9569, null, dataSelectControl.ColumnName);//データ型が正しくありません(型チェック)
                }
            }
            #endregion

            #region 設定表示LEDチェック
            // 設定表示LEDが指定され、フィールドが整数型以外の場合
            if (dataSelectControl.IsMatrixLEDMode()
                && !GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDBInteger(fieldCode))
            {
                // The LED restriction applies only when allocDirectCode is 1 or 3. With the
                // default 0, or any other value, an LED-mode item against a non-integer field is
                // accepted.
                if (allocDirectCode == 1 || allocDirectCode == 3)
                {
                    m_errorInfo.Add(9571, null, dataSelectControl.ColumnName);//E7351=T対象項目属性にマトリックスLED表示モードは設定できません。
                }
            }
            #endregion


            // The type error and the LED error can both be added in one call, and either makes the
            // result false.
            return (m_errorInfo.Count() == preErrorCount);
        }

        /// <summary>
        /// Where句、Where条件(日付・定数)チェック
        /// </summary>
        public bool CheckDataCompareWhere(DataSelectControl dataSelectControl, ushort tableID, ushort fieldID)
        {
            bool isOk = false;

            // 項目データのデータ型コード取得(Selectカラムへの条件設定 / Whereフィールドへの条件設定)
            ushort columnCode = ConvertDbDataTypeCode(GetDataTypeCode(dataSelectControl));
            // 検索フィールド(WHERE句結合できるデータ型か？)
            ushort fieldCode = m_dataLinkHelper.GetFieldDbDataTypeCode(tableID, fieldID);

            #region 型チェック
            {
                // 未設定の場合、比較対象内容をチェックしない
                if (GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDBNon(fieldCode))
                {
                    // A non-data field accepts any item and returns before any error can be added.
                    // The other early returns below likewise bypass the error step. The numeric
                    // branch here tests IsDBFloat, where the assignment overload tests
                    // IsDBNumeric.
                    return true;
                }
                else if (columnCode == fieldCode)
                {
                    //データ型同じ 
                    return true;
                }
                else if (GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDBFloat(columnCode) && GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDBFloat(fieldCode))
                {
                    //浮動小数 or 数値
                    return true;
                }
                else if (GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDBDate(columnCode) && GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDBDate(fieldCode))
                {
                    //日付型
                    return true;
                }
                else if (GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDBString(columnCode) && GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDBString(fieldCode))
                {
                    //文字列
                    isOk = true;
                }

                // Only the string-to-string branch reaches this point with isOk true. Every other
                // unmatched pair adds 9492 and returns false.
                if (!isOk)
                {
                    // 異なるデータ型のエラーメッセージを出力
                    m_errorInfo.Add(9492, null, dataSelectControl.ColumnName);//E7046=Tデータ型が正しくありません(型チェック)
                }
            }

            #endregion
            return isOk;
        }
        /// <summary>
        /// フィールド初期化チェック
        /// </summary>
        public bool CheckFieldDefault(DataSelectControl dataSelectControl, ushort tableID, ushort fieldID)
        {
            // Starts true, so a field without a valid default passes without any type comparison.
            bool isOk = true;

            // 項目データのデータ型コード取得(Selectカラムへの条件設定 / Whereフィールドへの条件設定)
            ushort columnCode = ConvertDbDataTypeCode(GetDataTypeCode(dataSelectControl));
            // 検索フィールド(WHERE句結合できるデータ型か？)
            ushort fieldCode = m_dataLinkHelper.GetFieldDbDataTypeCode(tableID, fieldID);

            // 指定フィールドにDefault値が設定されている場合のみ
            if (m_dataLinkHelper.IsValidFieldDefault(tableID, fieldID) == false)
            {
                //NOP
            }
            else
            {
                {
                    // Order matters here: a mismatch sets false, then the both-string or
                    // both-float rule can restore true, so those pairs pass even with different
                    // codes. Other differing codes add 9236.
                    if (columnCode != fieldCode)
                    {
                        //データ型不一致
                        isOk = false;
                    }

                    if (GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDBString(columnCode) && GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDBString(fieldCode))
                    {
                        //文字列同士
                        isOk = true;
                    }

                    if (GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDBFloat(columnCode) && GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDBFloat(fieldCode))
                    {
                        //浮動小数 or 数値
                        isOk = true;
                    }

                    if (!isOk)
                    {
                        // E7297=T検索結果項目に初期値が設定されているフィールドを使用しています。
                        m_errorInfo.Add(9236, null, dataSelectControl.ColumnName);
                    }
                }
            }

            // The return value is the flag, so 9236 and a false result always occur together.
            return isOk;
        }

        /// <summary>
        /// 高速スキャンのデバイスタグチェック
        /// </summary>
        /// <param name="control">制御設定制御</param>
        /// <returns>高速スキャンタグ設定かどうか</returns>
        public bool IsHighSpeedDeviceTag(DataSelectControl control)
        {
            // Non-device items are never treated as high-speed. For a device tag the answer comes
            // from the helper's IsControlCpu on the tag and data IDs.
            bool result = false;
            if (control.IsDeviceTag())
            {
                result = m_dataLinkHelper.IsControlCpu(control.DataTagId, control.DataId);

            }
            return result;
        }

        /// <summary>
        /// 配列デバイスタグチェック
        /// </summary>
        /// <param name="dataSelectControl">制御設定制御</param>
        /// <returns>配列デバイスタグかどうか</returns>
        public bool IsArrayDeviceTag(DataSelectControl dataSelectControl)
        {
            // Only device tags can be arrays. The helper decides from the tag ID alone, so every
            // component of an array tag gives the same answer.
            bool result = false;
            if (dataSelectControl.IsDeviceTag())
            {
                // 配列デバイスタグ設定の場合
                result = m_dataLinkHelper.IsArrayDeviceTag(dataSelectControl.DataTagId);
            }
            return result;
        }

        /// <summary>
        /// DataBase用データ型コード変換
        /// </summary>
        /// <param name="dataTypeCode">共通ロジック用データ型コード</param>
        /// <returns>DataBase用データ型コード</returns>
        public ushort ConvertDbDataTypeCode(ushort dataTypeCode)
        {
            // Integer is tested first, then float, string and date, and the first match wins. Any
            // other code, non-data included, maps to 0. For example, an integer code gives 1 and a
            // date code gives 4.
            ushort resultCode = 0;
            // 整数の場合、
            if (GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsInteger(dataTypeCode))
            {
                resultCode = 1;
                // 浮動小数の場合、
            }
            else if (GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsFloat(dataTypeCode))
            {
                resultCode = 2;
                // 文字の場合、
            }
            else if (GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsString(dataTypeCode))
            {
                resultCode = 3;
                // 日付の場合、
            }
            else if (GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common.DataType.IsDate(dataTypeCode))
            {
                resultCode = 4;
            }
            return resultCode;
        }

        /// <summary>
        /// エラー情報を取得する
        /// </summary>
        /// <returns>エラー情報</returns>
        public ErrorInfo GetErrorInfo()
        {
            // Hands over the current list and installs a new empty one, so each caller receives
            // only the errors gathered since the previous call. The check methods never call this,
            // so their count snapshots stay valid.
            ErrorInfo tmp = m_errorInfo;
            m_errorInfo = new ErrorInfo();
            return tmp;
        }

        /// <summary>
        /// データ型コードのサイズ取得
        /// </summary>
        /// <param name="dataTypeCode">データ型コード</param>
        /// <returns>データ型のサイズ</returns>
        private int DataTypeCodeSize(ushort dataTypeCode)
        {
            // Codes without a case give 0, including the 0 that GetConstDataType returns for text
            // it cannot place. The 201 to 205 size checks rely on this: a constant of size 0 never
            // exceeds dst's size.
            int dataSize = 0;
            switch (dataTypeCode)
            {
                case 101:
                    {
                        dataSize = 1;
                        break;
                    }
                case 102:
                case 104:
                case 106:
                case 301:
                    {
                        dataSize = 16;
                        break;
                    }
                case 103:
                case 105:
                case 107:
                case 201:
                    {
                        dataSize = 32;
                        break;
                    }
                case 202:
                    {
                        dataSize = 64;
                        break;
                    }
                case 401:
                case 402:
                    {
                        dataSize = 128;
                        break;
                    }
                case 303:
                    {
                        dataSize = 8;
                        break;
                    }

            }
            return dataSize;
        }

        /// <summary>
        /// 定数確認(エレメント)の型、サイズ判定
        /// </summary>
        /// <param name="dataTypeCode">データ型コード</param>
        /// <param name="defaultConst">RecordTableの"DEFAULT"列</param>
        /// <returns></returns>
        private bool CheckFieldNumericDefault(ushort dataTypeCode, string defaultConst)
        {
            // Stays false for any code without a case below, so such a code never matches in
            // GetConstDataType.
            bool isOk = false;

            // 数値チェック書式
            NumberStyles styles = NumberStyles.AllowLeadingWhite
                                | NumberStyles.AllowTrailingWhite
                                | NumberStyles.AllowLeadingSign
                                | NumberStyles.AllowTrailingSign
                                | NumberStyles.AllowDecimalPoint
                                | NumberStyles.AllowThousands
                                | NumberStyles.AllowExponent;
            // The integer cases parse with these styles under the invariant culture, so "1,000"
            // and "1e3" both give 1000. The float and double cases call TryParse without styles or
            // provider, which uses the current culture.
            IFormatProvider provider = CultureInfo.InvariantCulture;

            switch (dataTypeCode)
            {
                case 101:
                    {
                        // Bit型チェック
                        ushort num;

                        // Only 0 and 1 pass this case. For example, "2" parses but is out of
                        // range, and "-1" fails to parse as an unsigned value.
                        if (ushort.TryParse(defaultConst, styles, provider, out num))
                        {
                            // 数値の変換に成功した場合
                            if (num == 0 || 1 == num)
                            {
                                //Bitの値範囲内(0or1)であればOK。
                                isOk = true;
                            }
                        }
                        break;
                    }
                case 104:
                case 106:
                    {
                        // ushort型チェック
                        ushort num;

                        // Parsing within the unsigned 16-bit range is enough: "65535" passes,
                        // while "65536" and "-1" fail.
                        if (ushort.TryParse(defaultConst, styles, provider, out num))
                        {
                            // 数値の変換に成功した場合
                            isOk = true;
                        }
                        break;
                    }
                case 105:
                case 107:
                    {
                        // uint型チェック
                        uint num;

                        // Parsing within the unsigned 32-bit range is enough: "4294967295" passes,
                        // while "4294967296" and any negative value fail.
                        if (uint.TryParse(defaultConst, styles, provider, out num))
                        {
                            // 数値の変換に成功した場合
                            isOk = true;
                        }
                        break;
                    }
                case 102:
                    {
                        // short型チェック
                        short num;

                        // Parsing within the signed 16-bit range is enough: "-32768" and "32767"
                        // pass, while "32768" fails.
                        if (short.TryParse(defaultConst, styles, provider, out num))
                        {
                            // 数値の変換に成功した場合
                            isOk = true;
                        }
                        break;
                    }
                case 103:
                    {
                        // int型チェック
                        int num;

                        // Parsing within the signed 32-bit range is enough. A value such as
                        // "5000000000" fails here and is left for the floating-point cases.
                        if (int.TryParse(defaultConst, styles, provider, out num))
                        {
                            // 数値の変換に成功した場合
                            isOk = true;
                        }
                        break;
                    }
                case 201:
                    {
                        // 単精度浮動小数点数型チェック
                        float val;
                        // 値範囲の設定
                        float FLOAT_MAX = System.Single.MaxValue;
                        // Lower bound on the magnitude of non-zero values. For example, "1e-40"
                        // parses but is rejected, while "0" is accepted through the val == 0 test.
                        float FLOAT_MIN = 1.175495e-38f;

                        // A value beyond the single-precision range is rejected, either by the
                        // parse itself or by the MaxValue comparison on its absolute value.
                        if (float.TryParse(defaultConst, out val))
                        {
                            // 数値の変換に成功した場合
                            if ((val == 0) || (FLOAT_MAX >= System.Math.Abs(val) && FLOAT_MIN <= System.Math.Abs(val)))
                            {
                                //値が0、値範囲に収まっていればOk
                                isOk = true;
                            }
                        }
                        break;
                    }
                case 202:
                    {
                        // 倍精度浮動小数点数チェック
                        double val;
                        // 値範囲の設定
                        double DOUBLE_MAX = System.Double.MaxValue;
                        // Same scheme as the float case: zero passes, and any other value must lie
                        // between this bound and Double.MaxValue in magnitude.
                        double DOUBLE_MIN = 2.22507385850721E-308;

                        if (double.TryParse(defaultConst, out val))
                        {
                            // 数値の変換に成功した場合
                            if ((val == 0) || (DOUBLE_MAX >= System.Math.Abs(val) && DOUBLE_MIN <= System.Math.Abs(val)))
                            {
                                //値が0、値範囲に収まっていればOk
                                isOk = true;
                            }
                        }
                        break;
                    }
            }

            return isOk;
        }
        /// <summary>
        /// 定数確認(エレメント)のデータ型コードを返す。
        /// </summary>
        /// <param name="defaultConst">定数値</param>
        /// <returns>定数値の型コード</returns>
        private ushort GetConstDataType(string defaultConst)
        {
            // Returns the first code in list order whose check accepts the text, or 0 if none
            // does. For example, "1" gives 101, "5" gives 102, "40000" gives 104, "70000" gives
            // 103, and "5000000000" gives 201. "1.5" also gives 201, because the integer parses
            // reject a non-zero fraction.
            ushort resultTypeCode = 0;

            //判定するデータ型コード
            List<ushort> intTypeList = new List<ushort> { 101, 102, 104, 103, 105
                                                        , 201, 202};

            // The order matters: 104 is tested before 103, and 106 and 107 are never produced even
            // though CheckFieldNumericDefault handles them.
            foreach (ushort item in intTypeList)
            {
                if (CheckFieldNumericDefault(item, defaultConst))
                {
                    resultTypeCode = item;
                    break;
                }
            }
            return resultTypeCode;
        }
        /// <summary>
        /// src2Codeを使うか？
        /// </summary>
        /// <param name="operationTypeCode">演算属性</param>
        /// <returns>src2Code使用 True 未使用 false</returns>
        private bool IsUsedSrc2(ushort operationTypeCode)
        {
            // Codes listed here need a real src2. For the rest (102, 105 to 108, 401 to 403, 501
            // and unknown codes), an unset src2 passes the early check in the operation overload.
            bool isUseSrc2 = false;
            switch (operationTypeCode)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                case 101:
                case 103:
                case 104:
                case 201:
                case 202:
                case 203:
                case 204:
                case 205:
                case 301:
                case 302:
                case 303:
                case 404:
                case 405:
                case 406:
                    {
                        isUseSrc2 = true;
                        break;
                    }
            }
            return isUseSrc2;
        }
    }
}
