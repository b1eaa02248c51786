/*
 * Validates the data selections made on a setting screen against what each slot can accept. Each
 * selection's type code is resolved through the DataLinkHelper, using the selection's source kind:
 * device tag, variable or constant-like value. The public Check methods compare those codes with
 * allowed lists, with each other for an operation, or with a database field's type. Every failed
 * rule appends a numbered error to one ErrorInfo owned by the instance. A check returns true when
 * it added no error. GetErrorInfo hands the accumulated errors to the caller and starts a fresh
 * list, so callers run their checks first and collect errors afterwards.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Common = GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// Holds no state besides the helper and the error accumulator, so one instance can validate
    /// many selections in a row; its results depend on when GetErrorInfo was last called.
    /// </summary>
    class DataSelectAnalyzer
    {
        /// <summary>
        /// Source of all tag, variable, table and field metadata; set once by the constructor and
        /// used by nearly every check, with no null check here.
        /// </summary>
        DataLinkHelper m_dataLinkHelper;
        /// <summary>
        /// Error accumulator shared by every check on this instance; errors from successive calls
        /// pile up here until GetErrorInfo swaps in an empty one.
        /// </summary>
        Common.ErrorInfo m_errorInfo = new Common.ErrorInfo();

        public DataSelectAnalyzer(DataLinkHelper dataLinkHelper)
        {
            this.m_dataLinkHelper = dataLinkHelper;
        }

        /// <summary>
        /// Picks the lookup by source kind, and the first predicate that matches wins. Device tags
        /// are resolved by tag id plus data id, and the three variable kinds by data id alone.
        /// Constants and the listed date, count and action-number sources report their stored
        /// ConstDataTypeCode. Any other kind falls through and yields 0.
        /// </summary>
        public ushort GetDataTypeCode(DataSelectControl dataSelectControl)
        {
            ushort dataTypeCode = 0;
            if(dataSelectControl.IsDeviceTag())
            {
                dataTypeCode = m_dataLinkHelper.GetComponentDataTypeCode(dataSelectControl.DataTagId, dataSelectControl.DataId);
            }
            else if(dataSelectControl.IsLocalVariables())
            {
                dataTypeCode = m_dataLinkHelper.GetLocalValriablesDataTypeCode(dataSelectControl.DataId);
            }
            else if(dataSelectControl.IsGlobalVariables())
            {
                dataTypeCode = m_dataLinkHelper.GetGlobalValriablesDataTypeCode(dataSelectControl.DataId);
            }
            else if (dataSelectControl.IsSystemVariables())
            {
                dataTypeCode = m_dataLinkHelper.GetSystemValriablesDataTypeCode(dataSelectControl.DataId);
            }
            else if(dataSelectControl.IsConst()
                || dataSelectControl.IsFealdActionNo()
                || dataSelectControl.IsJobDate()
                || dataSelectControl.IsTriggerDate()
                || dataSelectControl.IsServerDate()
                || dataSelectControl.IsLastCount()
                || dataSelectControl.IsDateString()
                || dataSelectControl.IsTriggerMonitorDate())
            {
                dataTypeCode = dataSelectControl.ConstDataTypeCode;
            }

            return dataTypeCode;
        }

        /// <summary>
        /// Returns 0 for anything that is not a device tag. The result feeds the 1000-element limit
        /// for multi-point inputs and the equal-length rule of operation 501.
        /// </summary>
        ushort GetArrayDeviceTagSize(DataSelectControl dataSelectControl)
        {
            ushort arraySize = 0;
            if (dataSelectControl.IsDeviceTag())
            {
                arraySize = m_dataLinkHelper.GetArrayDeviceTagSize(dataSelectControl.DataTagId);
            }

            return arraySize;
        }

        /// <summary>
        /// Tags and variables report their string length through GetStringNum, and every other
        /// source through GetConstStringNum. Only operation 501 uses this, to compare string
        /// lengths of two arrays.
        /// </summary>
        decimal GetStringSize(DataSelectControl dataSelectControl)
        {
            decimal dclSize = 0;
            if (dataSelectControl.IsDeviceTag()
                || dataSelectControl.IsLocalVariables()
                || dataSelectControl.IsGlobalVariables()
                || dataSelectControl.IsSystemVariables())
            {
                dclSize = dataSelectControl.GetStringNum();
            }
            else
            {
                dclSize = dataSelectControl.GetConstStringNum();
            }

            return dclSize;
        }

        /// <summary>通知データの分類コード（0～2）</summary>
        public enum IdAttr : ushort
        {
            ValueIsNon = 0,
            ValueIsEnabled = 1,
            ValueIsDisabled = 2,
        }

        /// <summary>通知データのデータタイプ（0、101～107）</summary>
        public enum TagIndex : ushort
        {
            Non = 0,
            DeviceTags = 101,
            FlagRelayTags = 102,
            NetworkRelayTags = 103,
            RegisterTags = 104,
            DeviceVariable = 105,
            GlobalVariable = 106,
            LocalVariable = 107,
        }

        /// <summary>
        /// Tells CheckDataSelect how the selection will be used. Output kinds trigger the read-only
        /// and handshake tag rules, Multi kinds require array tags, and the Share kinds accept
        /// array and non-array tags alike.
        /// </summary>
        public enum DataAttr
        {
            Input,                      // 入力
            InputHandshake,             // 入力(ハンドシェイク用)
            InputMulti,                 // 入力(多点用)
            Output,                     // 出力
            OutputHandshake,            // 出力(ハンドシェイク用)
            OutputMulti,                // 出力(多点用)
            InputMultiShare,            // 入力(多点共用)
            OutputMultiShare            // 出力(多点共用)
        }

        /// <summary>
        /// Runs up to four independent rules: class code, device tag usage, data type code and
        /// system variable id. A null list skips its rule. One call can add several errors, and
        /// every error is reported against the selection's ColumnName.
        /// </summary>
        public bool CheckDataSelect(DataSelectControl dataSelectControl, List<ushort> classCodes, List<ushort> dataTypeCodes, List<ushort> systemVariables, DataAttr attribute)
        {
            // The accumulator may already hold errors from earlier calls, so success is measured
            // against this snapshot rather than against zero.
            decimal errorCount = m_errorInfo.Count();

            // The second analyzer shares the same helper and is only used below to resolve the
            // data type code; errors still go to this instance's accumulator.
            DataSelectAnalyzer dataSelectAnalyzer = new DataSelectAnalyzer(m_dataLinkHelper);
            // Multi-point input tags may have at most this many elements: a size of 1000 passes,
            // 1001 adds error 9497.
            ushort maxArraySize = 1000;

            #region クラスコードチェック
            // クラスコードチェック
            if (classCodes != null)
            {
                // A class code missing from the allowed list is reported as 9474 when it is 0 and
                // as 9493 otherwise. An empty list therefore rejects every selection.
                ushort classCode = dataSelectControl.ClassCode;
                if (!classCodes.Exists(cd => cd == classCode))
                {
                    if (classCode == 0)
                    {
                        m_errorInfo.Add(9474, null, dataSelectControl.ColumnName);
                    }
                    else
                    {
                        m_errorInfo.Add(9493, null, dataSelectControl.ColumnName);
                    }
                }
            }

            if (dataSelectControl.IsDeviceTag())
            {
                #region デバイスタグチェック
                // Any of the four output kinds must not write to a device tag the helper flags as
                // read-only.
                if (DataAttr.Output == attribute || DataAttr.OutputHandshake == attribute ||
                    DataAttr.OutputMulti == attribute || DataAttr.OutputMultiShare == attribute)
                {
                    // デバイスタグ(読み込み専用)

                    if (m_dataLinkHelper.IsDevicesTagsReadOnlyFlg(dataSelectControl.DataTagId))
                    {
                        m_errorInfo.Add(9489, null, dataSelectControl.ColumnName);
                    }
                }

                // Only plain Output and OutputMultiShare reject a component that the helper
                // reports as in handshake use; the handshake and plain multi output kinds skip
                // this rule.
                if (DataAttr.Output == attribute || DataAttr.OutputMultiShare == attribute)
                {
                    // デバイスタグ(ハンドシェイク用)

                    if (m_dataLinkHelper.IsUseHandshakeComponent(dataSelectControl.DataTagId, dataSelectControl.DataId, false))
                    {
                        m_errorInfo.Add(9490, null, dataSelectControl.ColumnName);
                    }
                }

                // 多点デバイスタグ
                if (DataAttr.OutputMulti == attribute)
                {
                    // Multi-point outputs need an array tag but have no size limit, unlike
                    // InputMulti below.
                    if (!IsArrayDeviceTag(dataSelectControl))
                    {
                        m_errorInfo.Add(9495, null, dataSelectControl.ColumnName);
                    }
                }
                else if (DataAttr.InputMulti == attribute)
                {
                    // Multi-point inputs need an array tag, and an array longer than maxArraySize
                    // is rejected with 9497. The size is only checked once the tag is known to be
                    // an array.
                    if (!IsArrayDeviceTag(dataSelectControl))
                    {
                        m_errorInfo.Add(9495, null, dataSelectControl.ColumnName);
                    }
                    else if (maxArraySize < GetArrayDeviceTagSize(dataSelectControl))
                    {
                        m_errorInfo.Add(9497, null, dataSelectControl.ColumnName);
                    }
                }
                else if (DataAttr.InputMultiShare != attribute && DataAttr.OutputMultiShare != attribute)
                {
                    // Reached for Input, InputHandshake, Output and OutputHandshake, which all
                    // take single values, so an array tag is an error (9496). The Share kinds skip
                    // all three array branches.
                    if (IsArrayDeviceTag(dataSelectControl))
                    {
                        m_errorInfo.Add(9496, null, dataSelectControl.ColumnName);
                    }
                }
                #endregion
            }
            #endregion

            #region DataTypeCodeチェック
            // DataTypeCodeチェック
            if (dataTypeCodes != null)
            {
                // The resolved code must appear in the allowed list. Selections whose kind
                // resolves to 0 pass only if 0 is listed.
                ushort dataTypeCode = dataSelectAnalyzer.GetDataTypeCode(dataSelectControl);

                if (!dataTypeCodes.Exists(cd => cd == dataTypeCode))
                {
                    m_errorInfo.Add(9492, null, dataSelectControl.ColumnName);
                }
            }
            #endregion

            #region システム変数チェック
            // システム変数チェック
            if (systemVariables != null && dataSelectControl.IsSystemVariables())
            {
                // Only system variables are checked here: their DataId must be one of the allowed
                // variable ids.
                if (!systemVariables.Exists(cd => cd == dataSelectControl.DataId))
                {
                    m_errorInfo.Add(9491, null, dataSelectControl.ColumnName);
                }
            }
            #endregion

            // True means no rule in this call added an error, regardless of errors left over from
            // earlier calls.
            return m_errorInfo.Count() == errorCount;
        }

        /// <summary>
        /// Checks a one-to-one assignment from src to dst. Both sides must fall in the same broad
        /// category, and the matrix LED rule must hold. Both errors are reported against the
        /// destination column.
        /// </summary>
        public bool CheckDataCompare(DataSelectControl srcDataSelectControl, DataSelectControl dstDataSelectControl)
        {
            decimal errorCount = m_errorInfo.Count();
            ushort srcDataTypeCode = GetDataTypeCode(srcDataSelectControl);
            ushort dstDataTypeCode = GetDataTypeCode(dstDataSelectControl);

            #region データタイプコードチェック
            bool judge = false;

            // && binds tighter than ||, so this accepts three pairings. For example, an integer
            // source into a float destination passes as numeric, while a string source into a date
            // destination fails and adds 9569.
            if (Common.DataType.IsNumeric(srcDataTypeCode) && Common.DataType.IsNumeric(dstDataTypeCode)   // 数値同士
                || Common.DataType.IsString(srcDataTypeCode) && Common.DataType.IsString(dstDataTypeCode)   // 文字列同士
                || Common.DataType.IsDate(srcDataTypeCode) && Common.DataType.IsDate(dstDataTypeCode))      // 日時同士
            {
                judge = true;
            }

            // 左項・右項一致チェック
            if (!judge)
            {
                m_errorInfo.Add(9569, null, dstDataSelectControl.ColumnName);
            }

            // 設定項目のマトリックスLEDモードのチェック
            if (!CheckSettingMatrixLEDMode(dstDataSelectControl, srcDataSelectControl))
            {
                m_errorInfo.Add(9571, null, dstDataSelectControl.ColumnName);
            }
            #endregion

            return m_errorInfo.Count() == errorCount;
        }

        /// <summary>
        /// Only matters when the destination is in matrix LED mode. Then the source must not be an
        /// action number, and its type must pass IsInteger or IsNonData. Any destination outside
        /// that mode always passes.
        /// </summary>
        private bool CheckSettingMatrixLEDMode(DataSelectControl dstDataSelectControl, DataSelectControl srcDataSelectControl)
        {
            bool result = false;

            if (dstDataSelectControl.IsMatrixLEDMode())
            {
                ushort srcDataTypeCode = GetDataTypeCode(srcDataSelectControl);
                if (!srcDataSelectControl.IsFealdActionNo()
                    && (Common.DataType.IsInteger(srcDataTypeCode) || Common.DataType.IsNonData(srcDataTypeCode)))        // 整数およびインストバインドOFF時は可
                {
                    result = true;
                }
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Validates a two-operand operation: src1 op src2 → dst. The operation code selects which
        /// type rule applies to each of the three slots, and every failing slot adds 9492 under its
        /// own column. Some operations add 9493 for a constant src1, 9570 for a size mismatch or
        /// 9572 for an array mismatch. The matrix LED rule is applied afterwards.
        /// </summary>
        public bool CheckDataCompare(DataSelectControl src1DataSelectControl, DataSelectControl src2DataSelectControl, DataSelectControl dstDataSelectControl, ushort operationTypeCode)
        {
            decimal errorCount = m_errorInfo.Count();
            ushort src1DataTypeCode = GetDataTypeCode(src1DataSelectControl);
            ushort src2DataTypeCode = GetDataTypeCode(src2DataSelectControl);
            ushort dstDataTypeCode = GetDataTypeCode(dstDataSelectControl);

            // If the operation needs a second operand but none is selected, 9474 is added and the
            // method returns at once. In that case no type rule or LED rule runs for the other
            // slots.
            if (src2DataSelectControl.IsNon() && IsUsedSrc2(operationTypeCode))
            {
                m_errorInfo.Add(9474, null, src2DataSelectControl.ColumnName);
                return false;
            }

            // Cleared only by operation 401, so the LED checks after the switch run for every
            // other code, including codes the switch does not list.
            bool settingMatrixLEDModeCheck = true;

            #region データタイプコードチェック
            // Codes not listed fall through without any type check.
            switch (operationTypeCode)
            {
                // Codes 1–4: all three slots must be numeric.
                case 1:
                case 2:
                case 3:
                case 4:
                    {
                        if (!Common.DataType.IsNumeric(src1DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsNumeric(src2DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsNumeric(dstDataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);
                        }
                    }
                    break;

                // Code 5: both operands must be integers, while the result may be any numeric
                // type.
                case 5:
                    {
                        if (!Common.DataType.IsInteger(src1DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsInteger(src2DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsNumeric(dstDataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);
                        }
                    }
                    break;

                // Code 101: string operands into a string result.
                case 101:
                    {
                        if (!Common.DataType.IsString(src1DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsString(src2DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsString(dstDataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);
                        }
                    }
                    break;

                // Codes 105–108: take a string and give a string, and src2 must pass IsNonData.
                // These codes are not in IsUsedSrc2, so an empty src2 is not stopped by the early
                // return.
                case 105:
                case 106:
                case 107:
                case 108:
                    {
                        if (!Common.DataType.IsString(src1DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsNonData(src2DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsString(dstDataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);
                        }
                    }
                    break;

                // Code 102: a single string operand into a numeric result; src2 must pass
                // IsNonData.
                case 102:
                    {
                        if (!Common.DataType.IsString(src1DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsNonData(src2DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsNumeric(dstDataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);
                        }
                    }
                    break;

                // Codes 103–104: a string and an integer operand into a string result.
                case 103:
                case 104:
                    {
                        if (!Common.DataType.IsString(src1DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsInteger(src2DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsString(dstDataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);
                        }
                    }
                    break;

                // Code 301: a date and an integer into a date.
                case 301:
                    {
                        if (!Common.DataType.IsDate(src1DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsInteger(src2DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsDate(dstDataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);
                        }
                    }
                    break;

                // Code 302: src2 is judged by IsOperationDateELM on the selection itself, not by
                // its type code; the result must be an integer.
                case 302:
                    {
                        if (!Common.DataType.IsDate(src1DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);
                        }
                        if (!src2DataSelectControl.IsOperationDateELM())
                        {
                            m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsInteger(dstDataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);
                        }
                    }
                    break;

                // Code 303: two dates into an integer.
                case 303:
                    {
                        if (!Common.DataType.IsDate(src1DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsDate(src2DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsInteger(dstDataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);
                        }
                    }
                    break;

                // Code 403: a single integer operand into a string. A constant src1 is rejected
                // separately with 9493, in addition to any type error.
                case 403:
                    {
                        if (!Common.DataType.IsInteger(src1DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsNonData(src2DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsString(dstDataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);
                        }
                        if (src1DataSelectControl.IsConst())
                        {
                            m_errorInfo.Add(9493, null, src1DataSelectControl.ColumnName);
                        }
                    }
                    break;

                // Code 402: a single string operand into a float result, and src1 may not be a
                // constant.
                case 402:
                    {
                        if (!Common.DataType.IsString(src1DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsNonData(src2DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsFloat(dstDataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);
                        }
                        if (src1DataSelectControl.IsConst())
                        {
                            m_errorInfo.Add(9493, null, src1DataSelectControl.ColumnName);
                        }
                    }
                    break;

                // Code 401: a single string operand into an integer result, and src1 may not be a
                // constant. It is the only operation that turns off the matrix LED check.
                case 401:
                    {
                        settingMatrixLEDModeCheck = false;

                        if (!Common.DataType.IsString(src1DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsNonData(src2DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsInteger(dstDataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);
                        }
                        if (src1DataSelectControl.IsConst())
                        {
                            m_errorInfo.Add(9493, null, src1DataSelectControl.ColumnName);
                        }
                    }
                    break;

                // Code 404: a float operand plus an src2 that passes IsOperationEStr on the
                // selection itself, into a string. src1 may not be a constant.
                case 404:
                    {
                        if (!Common.DataType.IsFloat(src1DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);
                        }
                        if (!src2DataSelectControl.IsOperationEStr())
                        {
                            m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsString(dstDataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);
                        }
                        if (src1DataSelectControl.IsConst())
                        {
                            m_errorInfo.Add(9493, null, src1DataSelectControl.ColumnName);
                        }
                    }
                    break;

                // Code 405: a date and a string into a string. The destination is checked before
                // src2, so errors are appended in that order.
                case 405:
                    {
                        if (!Common.DataType.IsDate(src1DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsString(dstDataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsString(src2DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);
                        }
                    }
                    break;

                // Code 406: two strings into a date.
                case 406:
                    {
                        if (!Common.DataType.IsString(src1DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsString(src2DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsDate(dstDataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);
                        }
                    }
                    break;

                // Codes 201–203: all three slots must be integers that are not BCD. Each operand
                // must also fit the destination's bit size, under the two size rules below.
                case 201:
                case 202:
                case 203:
                    {
                        if (!Common.DataType.IsInteger(src1DataTypeCode) || Common.DataType.IsBcd(src1DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsInteger(src2DataTypeCode) || Common.DataType.IsBcd(src2DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsInteger(dstDataTypeCode) || Common.DataType.IsBcd(dstDataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);
                        }

                        // For a constant, the smallest type that parses the text is taken as its
                        // type. Example: dst type 102 (16 bits) and constant "70000". 70000 fails
                        // 101, 102 and 104, then parses as 103, which is 32 bits. Since 16 < 32,
                        // 9570 is added. Unparsable text gives type 0, which has size 0 and never
                        // fails this rule.
                        if (src1DataSelectControl.IsConst())
                        {
                            // 定数の場合は、移動先に格納できるサイズかを確認する
                            if (DataTypeCodeSize(dstDataTypeCode) < DataTypeCodeSize(GetConstDataType(src1DataSelectControl.ConstData)))
                            {
                                m_errorInfo.Add(9570, null, src1DataSelectControl.ColumnName);
                            }
                        }
                        else
                        {
                            // Non-constant operands must match the destination's bit size exactly.
                            // Example: 102 and 104 are both 16 bits and pass, while 102 against
                            // 103 (32 bits) adds 9570.
                            if (DataTypeCodeSize(src1DataTypeCode) != DataTypeCodeSize(dstDataTypeCode))
                            {
                                m_errorInfo.Add(9570, null, src1DataSelectControl.ColumnName);
                            }
                        }

                        if (src2DataSelectControl.IsConst())
                        {
                            // 定数の場合は、移動先に格納できるサイズかを確認する
                            if (DataTypeCodeSize(dstDataTypeCode) < DataTypeCodeSize(GetConstDataType(src2DataSelectControl.ConstData)))
                            {
                                m_errorInfo.Add(9570, null, src2DataSelectControl.ColumnName);
                            }
                        }
                        else
                        {
                            if (DataTypeCodeSize(src2DataTypeCode) != DataTypeCodeSize(dstDataTypeCode))
                            {
                                m_errorInfo.Add(9570, null, src2DataSelectControl.ColumnName);
                            }
                        }
                    }
                    break;

                // Codes 204–205: same as 201–203, except that src2 may be BCD and only src1 is
                // checked against the destination's size.
                case 204:
                case 205:
                    {
                        if (!Common.DataType.IsInteger(src1DataTypeCode) || Common.DataType.IsBcd(src1DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src1DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsInteger(src2DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);
                        }
                        if (!Common.DataType.IsInteger(dstDataTypeCode) || Common.DataType.IsBcd(dstDataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);
                        }

                        if (src1DataSelectControl.IsConst())
                        {
                            // 定数の場合は、移動先に格納できるサイズかを確認する
                            if (DataTypeCodeSize(dstDataTypeCode) < DataTypeCodeSize(GetConstDataType(src1DataSelectControl.ConstData)))
                            {
                                m_errorInfo.Add(9570, null, src1DataSelectControl.ColumnName);
                            }
                        }
                        else
                        {
                            if (DataTypeCodeSize(src1DataTypeCode) != DataTypeCodeSize(dstDataTypeCode))
                            {
                                m_errorInfo.Add(9570, null, src1DataSelectControl.ColumnName);
                            }
                        }
                    }
                    break;

                case 501:
                    {
                        // Code 501 copies src1 into dst. Two scalars must agree in category, two
                        // device tag arrays must agree in shape, and mixing an array with a
                        // non-array adds 9572.
                        bool src1IsArray = IsArrayDeviceTag(src1DataSelectControl);
                        bool dstIsArray = IsArrayDeviceTag(dstDataSelectControl);

                        // デバイスタグでなければ

                        if (!src1IsArray && !dstIsArray)
                        {
                            // 数値・文字列・日時が同じかを調結果
                            if (Common.DataType.IsNumeric(dstDataTypeCode) != Common.DataType.IsNumeric(src1DataTypeCode)
                                || Common.DataType.IsString(dstDataTypeCode) != Common.DataType.IsString(src1DataTypeCode)
                                || Common.DataType.IsDate(dstDataTypeCode) != Common.DataType.IsDate(src1DataTypeCode)
                                || Common.DataType.IsNonData(dstDataTypeCode) || Common.DataType.IsNonData(src1DataTypeCode))
                            {
                                // Two scalars must agree on every one of the numeric, string and
                                // date tests, and neither side may pass IsNonData. Example: a
                                // numeric destination with a string source differs on IsNumeric
                                // and adds 9492.
                                m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);
                            }
                        }
                        else if (src1IsArray && dstIsArray)
                        {
                            // いずれもデバイスタグ配列

                            ushort srcArraySize = GetArrayDeviceTagSize(src1DataSelectControl);
                            // Both sizes come from the helper for device tags only, which is
                            // guaranteed here because both sides were found to be arrays.
                            ushort dstArraySize = GetArrayDeviceTagSize(dstDataSelectControl);
                            decimal srcStringSize = GetStringSize(src1DataSelectControl);
                            decimal dstStringSize = GetStringSize(dstDataSelectControl);

                            // 同じ配列か

                            if (srcArraySize != dstArraySize)
                            {
                                // Arrays must have the same element count. For example, 10 and 12
                                // elements add 9572.
                                m_errorInfo.Add(9572, null, dstDataSelectControl.ColumnName);
                            }

                            // 同じ型、同じ文字数か

                            if (dstDataTypeCode != src1DataTypeCode
                                || dstStringSize != srcStringSize)
                            {
                                // Array element types must match exactly, not just by category,
                                // and so must string lengths. For example, two string arrays of 20
                                // and 32 characters add 9492.
                                m_errorInfo.Add(9492, null, dstDataSelectControl.ColumnName);
                            }

                        }
                        else
                        {
                            // One side is an array and the other is not.
                            m_errorInfo.Add(9572, null, dstDataSelectControl.ColumnName);
                        }

                        // Code 501 takes no second operand, so src2 must pass IsNonData.
                        if (!Common.DataType.IsNonData(src2DataTypeCode))
                        {
                            m_errorInfo.Add(9492, null, src2DataSelectControl.ColumnName);
                        }
                    }
                    break;
            }
            #endregion

            // src1 and src2 are each checked against the destination's LED mode, and each failure
            // adds 9571 under that operand's column.
            if (settingMatrixLEDModeCheck)
            {
                // 設定項目のマトリックスLEDモードのチェック
                if (!CheckSettingMatrixLEDMode(dstDataSelectControl, src1DataSelectControl))
                {
                    m_errorInfo.Add(9571, null, src1DataSelectControl.ColumnName);
                }
                // 設定項目のマトリックスLEDモードのチェック
                if (!CheckSettingMatrixLEDMode(dstDataSelectControl, src2DataSelectControl))
                {
                    m_errorInfo.Add(9571, null, src2DataSelectControl.ColumnName);
                }
            }

            return m_errorInfo.Count() == errorCount;
        }

        /// <summary>
        /// Checks that a selection can be written into a database field. The selection's type is
        /// converted to the field coding and compared with the field's own type. For matrix LED
        /// selections, it also checks the field type against the allocation code.
        /// </summary>
        public bool CheckDataCompare(DataSelectControl dataSelectControl, ushort tableID, ushort fieldID, ushort allocDirectCode = 0)
        {
            decimal errorCount = m_errorInfo.Count();
            bool judge = false;
            ushort dataTypeCode = GetDataTypeCode(dataSelectControl);
            // Maps the selection's code to 1 integer, 2 float, 3 string, 4 date or 0, so that it
            // can be compared with the field's database type code.
            ushort dbDataTypeCode = ConvertDbDataTypeCode(dataTypeCode);
            // Any one of the tests below can set judge; none of them clears it, so the tests act
            // as alternatives.
            ushort fieldDataTypeCode = m_dataLinkHelper.GetFieldDbDataTypeCode(tableID, fieldID);

            #region データタイプコードチェック
            // 左項・右項の一致の確認。内容、型の一致を確認する。
            if (dbDataTypeCode == fieldDataTypeCode)
            {
                judge = true;
            }
            if (Common.DataType.IsDBNumeric(dbDataTypeCode) && Common.DataType.IsDBNumeric(fieldDataTypeCode))
            {
                judge = true;
            }
            if (Common.DataType.IsDBDate(dbDataTypeCode) && Common.DataType.IsDBDate(fieldDataTypeCode))
            {
                judge = true;
            }
            if (Common.DataType.IsDBString(dbDataTypeCode) && Common.DataType.IsDBString(fieldDataTypeCode))
            {
                judge = true;
            }
            // テーブル種別が[1:履歴]の場合
            if (1 == m_dataLinkHelper.GetTableTypeCode(tableID))
            {
                // For table type 1 (history), a field or selection type that passes IsDBNon is
                // accepted, as is a string written into a date field.
                if (Common.DataType.IsDBNon(fieldDataTypeCode))
                {
                    judge = true;
                }
                if (Common.DataType.IsDBNon(dbDataTypeCode))
                {
                    judge = true;
                }
                if (Common.DataType.IsDBString(dbDataTypeCode) && Common.DataType.IsDBDate(fieldDataTypeCode))
                {
                    judge = true;
                }
            }

            if (!judge)
            {
                m_errorInfo.Add(9569, null, dataSelectControl.ColumnName);
            }
            #endregion

            #region マトリックスLEDモードの設定以外で整数以外
            // 設定対象のマトリックスLEDモードを確認する
            if (dataSelectControl.IsMatrixLEDMode())
            {
                // A matrix LED selection aimed at a non-integer field is rejected only when
                // allocDirectCode is 1 or 3. The default 0 never triggers this rule.
                if (!Common.DataType.IsDBInteger(fieldDataTypeCode))
                {
                    if (allocDirectCode == 1 || allocDirectCode == 3)
                    {
                        m_errorInfo.Add(9571, null, dataSelectControl.ColumnName);
                    }
                }
            }
            #endregion

            return m_errorInfo.Count() == errorCount;
        }

        /// <summary>
        /// A looser test for a field used in a condition. It returns true at once on the first
        /// accepted pairing: a field type passing IsDBNon, equal codes, both float or both date. A
        /// string pair is the last accepted case. Numeric pairs are tested with IsDBFloat rather
        /// than IsDBNumeric. There is no error-count snapshot, so the result reflects only this
        /// test.
        /// </summary>
        public bool CheckDataCompareWhere(DataSelectControl dataSelectControl, ushort tableID, ushort fieldID)
        {
            bool judge = false;
            ushort dataTypeCode = GetDataTypeCode(dataSelectControl);
            ushort dbDataTypeCode = ConvertDbDataTypeCode(dataTypeCode);
            ushort fieldDataTypeCode = m_dataLinkHelper.GetFieldDbDataTypeCode(tableID, fieldID);

            #region データタイプコードチェック

            // フィールド型が[すべて]の場合は、ただちにOK
            if (Common.DataType.IsDBNon(fieldDataTypeCode))
            {
                return true;
            }

            // 左項・右項の一致の確認。内容、型の一致を確認する。
            if (dbDataTypeCode == fieldDataTypeCode)
            {
                return true;
            }
            if (Common.DataType.IsDBFloat(dbDataTypeCode) && Common.DataType.IsDBFloat(fieldDataTypeCode))
            {
                return true;
            }
            if (Common.DataType.IsDBDate(dbDataTypeCode) && Common.DataType.IsDBDate(fieldDataTypeCode))
            {
                return true;
            }
            if (Common.DataType.IsDBString(dbDataTypeCode) && Common.DataType.IsDBString(fieldDataTypeCode))
            {
                judge = true;
            }

            if (!judge)
            {
                // Every rejected pairing gets the generic 9492, not the 9569 used by the
                // assignment check.
                m_errorInfo.Add(9492, null, dataSelectControl.ColumnName);
            }
            #endregion
            return judge;

        }

        /// <summary>
        /// Checks the selection against a field's default value. Fields without a valid default, as
        /// reported by the helper, pass without any type comparison. Otherwise the types must be
        /// equal codes or both string or both float, or 9236 is added.
        /// </summary>
        public bool CheckFieldDefault(DataSelectControl dataSelectControl, ushort tableID, ushort fieldID)
        {
            bool judge = true;
            ushort dataTypeCode = GetDataTypeCode(dataSelectControl);
            ushort dbDataTypeCode = ConvertDbDataTypeCode(dataTypeCode);
            ushort fieldDataTypeCode = m_dataLinkHelper.GetFieldDbDataTypeCode(tableID, fieldID);

            if (!m_dataLinkHelper.IsValidFieldDefault(tableID, fieldID))
            {
                return judge;
            }

            if (dbDataTypeCode != fieldDataTypeCode)
            {
                judge = false;
            }
            if (Common.DataType.IsDBString(dbDataTypeCode) && Common.DataType.IsDBString(fieldDataTypeCode))
            {
                judge = true;
            }
            if (Common.DataType.IsDBFloat(dbDataTypeCode) && Common.DataType.IsDBFloat(fieldDataTypeCode))
            {
                judge = true;
            }

            if (!judge)
            {
                m_errorInfo.Add(9236, null, dataSelectControl.ColumnName);
            }

            return judge;
        }

        /// <summary>
        /// Only device tags can qualify; the helper decides by tag id and data id, and any other
        /// kind returns false.
        /// </summary>
        public bool IsHighSpeedDeviceTag(DataSelectControl control)
        {
            bool ret = false;

            if (control.IsDeviceTag())
            {
                ret = m_dataLinkHelper.IsControlCpu(control.DataTagId, control.DataId);
            }

            return ret;
        }

        /// <summary>
        /// Non-device sources always return false. As a result, the multi-point attributes in
        /// CheckDataSelect reject variables and constants with 9495.
        /// </summary>
        public bool IsArrayDeviceTag(DataSelectControl dataSelectControl)
        {
            bool isArray = false;

            if (dataSelectControl.IsDeviceTag())
            {
                isArray = m_dataLinkHelper.IsArrayDeviceTag(dataSelectControl.DataTagId);
            }

            return isArray;
        }


        /// <summary>
        /// システム変数のDataTypeCode（コード）→DBのDataTypeCode（コード）変換
        /// </summary>
        /// <param name="dataTypeCode"></param>
        /// <returns></returns>
        public ushort ConvertDbDataTypeCode(ushort dataTypeCode)
        {
            ushort fieldDataTypeCode = 0;
            if (Common.DataType.IsInteger(dataTypeCode))
            {
                fieldDataTypeCode = 1;
            }
            else if (Common.DataType.IsFloat(dataTypeCode))
            {
                fieldDataTypeCode = 2;
            }
            else if (Common.DataType.IsString(dataTypeCode))
            {
                fieldDataTypeCode = 3;
            }
            else if (Common.DataType.IsDate(dataTypeCode))
            {
                fieldDataTypeCode = 4;
            }
            return fieldDataTypeCode;
        }

        /// <summary>
        /// Hands the accumulated errors to the caller and replaces them with an empty ErrorInfo.
        /// Errors from later checks no longer reach the returned object, and a second call right
        /// away returns an empty list.
        /// </summary>
        public Common.ErrorInfo GetErrorInfo()
        {
            Common.ErrorInfo returnErrorInfo = m_errorInfo;
            m_errorInfo = new Common.ErrorInfo();
            return returnErrorInfo;
        }

        /// <summary>
        /// 変数型のビットサイズを返す
        /// </summary>
        /// <param name="dataTypeCode"></param>
        /// <returns></returns>
        private int DataTypeCodeSize(ushort dataTypeCode)
        {
            int bitSize = 0;
            switch (dataTypeCode)
            {
                case 101:
                    bitSize = 1;
                    break;

                case 102:
                case 104:
                case 106:
                case 301:
                    bitSize = 16;
                    break;

                case 103:
                case 105:
                case 107:
                case 201:
                    bitSize = 32;
                    break;

                case 202:
                    bitSize = 64;
                    break;

                case 303:
                    bitSize = 8;
                    break;

                case 401:
                case 402:
                    bitSize = 128;
                    break;
            }

            return bitSize;
        }

        /// <summary>
        /// NULLを許容する現在固定長の未対応
        /// </summary>
        /// <param name="dataTypeCode"></param>
        /// <param name="defaultConst"></param>
        /// <returns></returns>
        private bool CheckFieldNumericDefault(ushort dataTypeCode, string defaultConst)
        {
            bool ret = false;
            NumberStyles style = NumberStyles.AllowLeadingWhite
                        | NumberStyles.AllowTrailingWhite
                        | NumberStyles.AllowLeadingSign
                        | NumberStyles.AllowTrailingSign
                        | NumberStyles.AllowDecimalPoint
                        | NumberStyles.AllowThousands
                        | NumberStyles.AllowExponent;
            IFormatProvider provider = CultureInfo.InvariantCulture;

            System.UInt16 ui;
            System.UInt32 ul;
            System.Int16 i;
            System.Int32 il;
            float f;
            double d;

            switch (dataTypeCode)
            {
                case 101:
                    {
                        // Code 101 accepts only the values 0 and 1.
                        if (System.UInt16.TryParse(defaultConst, style, provider, out ui))
                        {
                            if (ui == 0 || 1 == ui)
                            {
                                ret = true;
                            }
                        }
                    }
                    break;

                case 104:
                case 106:
                    {
                        if (System.UInt16.TryParse(defaultConst, style, provider, out ui))
                        {
                            ret = true;
                        }
                    }
                    break;

                case 105:
                case 107:
                    {
                        if (System.UInt32.TryParse(defaultConst, style, provider, out ul))
                        {
                            ret = true;
                        }
                    }
                    break;

                case 102:
                    {
                        if (System.Int16.TryParse(defaultConst, style, provider, out i))
                        {
                            ret = true;
                        }
                    }
                    break;

                case 103:
                    {
                        if (Int32.TryParse(defaultConst, style, provider, out il))
                        {
                            ret = true;
                        }
                    }
                    break;

                case 201:
                    {
                        // The float and double cases use the TryParse overload without style or
                        // provider, so they follow the current culture rather than the invariant
                        // one above.
                        if (float.TryParse(defaultConst, out f))
                        {
                            // Accepts 0, or a magnitude from 1.175495e-38 up to float.MaxValue; a
                            // value such as 1e-40 is rejected.
                            if (f == 0 || (float.MaxValue >= Math.Abs(f) && 1.175495e-38f <= Math.Abs(f)))
                            {
                                ret = true;
                            }
                        }
                    }
                    break;

                case 202:
                    {
                        if (Double.TryParse(defaultConst, out d))
                        {
                            // Same rule for doubles: 0, or a magnitude from 2.22507385850721e-308
                            // up to double.MaxValue.
                            if (d == 0 || (Double.MaxValue >= Math.Abs(d) && 2.22507385850721e-308 <= Math.Abs(d)))
                            {
                                ret = true;
                            }
                        }
                    }
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Infers a constant's type as the first code whose parse succeeds, and returns 0 when none
        /// does. The order tries 16-bit before 32-bit, and signed before unsigned within each
        /// width. Example: "1" gives 101, "-5" gives 102, and "40000" fails 102 but parses as 104.
        /// Codes 106 and 107 are never chosen.
        /// </summary>
        private ushort GetConstDataType(string defaultConst)
        {
            ushort dataTypeCode = 0;
            List<ushort> codes = new List<ushort>() {
                101,
                102,
                104,
                103,
                105,
                201,
                202
            };

            foreach (ushort code in codes)
            {
                if (CheckFieldNumericDefault(code, defaultConst))
                {
                    dataTypeCode = code;
                    break;
                }
            }

            return dataTypeCode;
        }


        /// <summary>
        /// Lists the operation codes that need a second operand. Codes outside this list, such as
        /// 102, 105–108, 401–403 and 501, return false, and for them CheckDataCompare does not stop
        /// early on an empty src2.
        /// </summary>
        private bool IsUsedSrc2(ushort operationTypeCode)
        {
            bool used = false;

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
                    used = true;
                    break;
            }

            return used;
        }
    }
}
