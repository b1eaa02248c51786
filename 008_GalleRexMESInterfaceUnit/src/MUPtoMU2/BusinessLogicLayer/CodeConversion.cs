/*
 * Maps a code from one numbering scheme to a 16-bit numeric code, with a ConversionType value
 * choosing which mapping table applies. The integer overload handles the condition, comparing, the
 * five class and communication categories. The string overload handles the two unit types, data
 * type and DB type. Both overloads work the same way: an outer switch on the category, an inner
 * switch on the input, and early return of false for any category or input the table does not
 * list. The class holds no state and its constructor does nothing, so one instance can serve any
 * number of calls.
 */
using System;

namespace GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer
{
    /// <summary>
    /// コード変換クラス
    /// </summary>
    internal class CodeConversion
    {
        /// <summary>
        /// Each member is handled by exactly one overload; passing it to the other overload falls
        /// into that overload's default case and returns false.
        /// </summary>
        public enum ConversionType
        {
            SRC_UNIT_TYPE,              // 変換元経路情報(取込先ユニット種別)
            DIFF_UNIT_TYPE,             // 変換先経路情報(取込先ユニット種別) 
            DATA_TYPE_CODE,             // データ種別
            DB_TYPE_CODE,               // DB種別
            CONDITION_TYPE_CODE,        // 条件種別
            COMPAIRING_TYPE_CODE,       // 比較種別
            ALLOCATE_CLASS_CODE,        // 割付内容登録区分
            COMPAIRING_CLASS_CODE,      // 比較詳細
            DST_CLASS_CODE,             // 代入区分
            SRC1_CLASS_CODE,            // 代入元区分
            SRC2_CLASS_CODE,            // 代入元２区分
            COMMUNICATION_TYPE_CODE,    // 通信種別
        }

        /// <summary>
        /// CodeConversionConstructorコードから取得する
        /// </summary>
        internal CodeConversion()
        {
        }

        /// <summary>
        /// コード変換
        /// </summary>
        /// <param name="type"> 変換区分</param>
        /// <param name="inCode">変換元コード</param>
        /// <param name="outCode">変換先コード</param>
        /// <returns>true:成功、false:失敗</returns>
        internal bool ConvertCodeToCode(ConversionType type, Int32 inCode, out UInt16 outCode)
        {
            // Stays false until the end; every unlisted input returns it early, so the caller gets
            // false together with outCode 0.
            bool returnCode = false;
            // An out parameter must be assigned before any return, so it is reset here; on failure
            // the caller always sees 0.
            outCode = 0;
            switch (type)
            {
                // Codes 1 to 5 are permuted: 1 becomes 2, 2 becomes 3 and 3 becomes 1, while 4 and
                // 5 keep their value; 0, negatives and anything above 5 fail.
                case ConversionType.CONDITION_TYPE_CODE:
                    switch (inCode)
                    {
                        case 1:
                            outCode = 2;
                            break;
                        case 2:
                            outCode = 3;
                            break;
                        case 3:
                            outCode = 1;
                            break;
                        case 4:
                            outCode = 4;
                            break;
                        case 5:
                            outCode = 5;
                            break;
                        default:
                            return returnCode;
                    }
                    break;
                // Inputs 0 to 5 map onto 1 to 6, for example 2 gives 6 and 5 gives 3; the case
                // order does not affect the result.
                case ConversionType.COMPAIRING_TYPE_CODE:
                    switch (inCode)
                    {
                        case 0:
                            outCode = 1;
                            break;
                        case 1:
                            outCode = 2;
                            break;
                        case 4:
                            outCode = 4;
                            break;
                        case 5:
                            outCode = 3;
                            break;
                        case 2:
                            outCode = 6;
                            break;
                        case 3:
                            outCode = 5;
                            break;
                        default:
                            return returnCode;
                    }
                    break;
                // Five categories share one table through stacked case labels, so changing a value
                // here changes it for all five.
                case ConversionType.ALLOCATE_CLASS_CODE:
                case ConversionType.COMPAIRING_CLASS_CODE:
                case ConversionType.DST_CLASS_CODE:
                case ConversionType.SRC1_CLASS_CODE:
                case ConversionType.SRC2_CLASS_CODE:
                    switch (inCode)
                    {
                        // Leaves outCode at its reset value 0 and still succeeds, so by value
                        // alone the caller cannot tell this input from input 6.
                        case 5://SM
                            break;
                        case 0://D
                            outCode = 1;
                            break;
                        case 1://X
                            outCode = 205;
                            break;
                        case 2://Y
                            outCode = 206;
                            break;
                        // Inputs 3 and 4 both give 101, so this table cannot be reversed to
                        // recover the original input.
                        case 3://J1
                        case 4://J2
                            outCode = 101;
                            break;
                        case 6://PLC CPU①
                            outCode = 0;
                            break;
                        default:
                            return returnCode;
                    }
                    break;
                // Mapping 0 gives 1, 1 gives 3, 2 gives 2, 4 gives 5, 5 gives 4 and 6 gives 6;
                // input 3 is not listed and fails.
                case ConversionType.COMMUNICATION_TYPE_CODE:
                    switch (inCode)
                    {
                        case 0:
                            outCode = 1;
                            break;
                        case 1:
                            outCode = 3;
                            break;
                        case 2:
                            outCode = 2;
                            break;
                        case 4:
                            outCode = 5;
                            break;
                        case 5:
                            outCode = 4;
                            break;
                        case 6:
                            outCode = 6;
                            break;
                        default:
                            return returnCode;
                    }
                    break;
                // The string-only categories (unit, data and DB types) end here with false.
                default:
                    return returnCode;
            }
            // Reached only after an inner case has set outCode and left its switch with break.
            returnCode = true;

            return returnCode;
        }

        /// <summary>
        /// コード変換
        /// </summary>
        /// <param name="type">変換区分</param>
        /// <param name="StrCode">変換元コード</param>
        /// <param name="outCode">変換先コード</param>
        /// <returns>true:成功、false:失敗</returns>
        internal bool ConvertCodeToCode(ConversionType type, string StrCode, out UInt16 outCode)
        {
            // Same contract as the integer overload: false and outCode 0 unless a table entry
            // matches.
            bool returnCode = false;
            outCode = 0;
            switch (type)
            {
                case ConversionType.SRC_UNIT_TYPE:
                case ConversionType.DIFF_UNIT_TYPE:

                    // The string switch matches exact, case-sensitive text; a null or differently
                    // cased name finds no case and returns false. Source and destination unit
                    // types share this table.
                    switch (StrCode)
                    {
                        case "NET_10_H":
                            outCode = 1;
                            break;
                        case "CC-Link":
                            outCode = 4;
                            break;
                        case "Ethernet":
                            outCode = 5;
                            break;
                        case "CC_IE_Field":
                            outCode = 2;
                            break;
                        default:
                            return returnCode;
                    }
                    break;
                // Data-type names map onto codes of different ranges, for example "Bit" gives 101,
                // "RealNumber" gives 201 and "String" gives 303.
                case ConversionType.DATA_TYPE_CODE:
                    switch (StrCode)
                    {
                        case "SingleWord":
                            outCode = 102;
                            break;
                        case "DoubleWord":
                            outCode = 103;
                            break;
                        case "RealNumber":
                            outCode = 201;
                            break;
                        case "String":
                            outCode = 303;
                            break;
                        case "Bit":
                            outCode = 101;
                            break;
                        case "16BitBcd":
                            outCode = 106;
                            break;
                        case "32BitBcd":
                            outCode = 107;
                            break;
                        default:
                            return returnCode;
                    }
                    break;
                // Each group of version names collapses into one code, so "Oracle10g" and
                // "Oracle12c" both give 11200; a version name not listed here fails.
                case ConversionType.DB_TYPE_CODE:
                    switch (StrCode)
                    {
                        case "Oracle10g":
                        case "Oracle11g":
                        case "Oracle12c":
                            outCode = 11200;
                            break;
                        case "SQLServer2000":
                        case "SQLServer2005":
                        case "SQLServer2008":
                        case "SQLServer2012":
                            outCode = 21200;
                            break;
                        case "Access2003":
                        case "Access2007":
                        case "Access2010":
                        case "Access2013":
                            outCode = 31200;
                            break;
                        default:
                            return returnCode;
                    }
                    break;
                // The integer-only categories end here with false.
                default:
                    return returnCode;
            }
            returnCode = true;

            return returnCode;
        }
    }
}
