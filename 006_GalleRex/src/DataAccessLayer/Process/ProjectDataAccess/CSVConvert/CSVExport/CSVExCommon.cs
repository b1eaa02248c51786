/*
 * Turns the class, tag and data numbers of a stored value reference into the text written to the
 * CSV, and holds code-to-text tables for that export. The three-argument ConvertDataFormat handles
 * variable references and fixed keywords. The five-argument overload hands those same class codes
 * to it and adds constant values, which it prefixes with the type group looked up in dicConstType
 * (INT, REAL, STRING or empty). System variables go through ConvertSystemVarType, which maps an ID
 * to a fixed name, or to a numbered name by range. A class code or ID that matches nothing yields
 * an empty string rather than an error, and the import classes use dicFlag[0] as a key into their
 * own flag table.
 */
using System.Collections.Generic;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// CSV作成共通クラス
    /// </summary>
    internal static class CSVExCommon
    {
        /// <summary>
        /// フラグ値（F：フラグON）
        /// </summary>
        internal enum FlagValue : ushort
        {
            /// <summary>
            /// Only member; the value 1 marks a flag as on.
            /// </summary>
            F = 1,
        }

        /// <summary>
        /// データフォーマットを変換します。
        /// </summary>
        /// <param name="classCode">クラスコード</param>
        /// <param name="dataTagNo">データタグ番号</param>
        /// <param name="dataNo">データ番号</param>
        /// <returns></returns>
        internal static string ConvertDataFormat(ushort classCode, ushort dataTagNo, ushort dataNo)
        {
            // Stays empty for any class code not listed below, so an unknown code writes an empty
            // field.
            string retString = string.Empty;

            switch (classCode)
            {
                // Example: tag 3 and data 12 give TAG03-0012; D2 and D4 are minimum widths, so tag
                // 123 still prints all three digits.
                case 1:
                    // TAG{XX}-{XXXX}
                    retString = string.Format("TAG{0:D2}-{1:D4}", dataTagNo, dataNo);
                    break;
                // The local and global forms ignore the tag number; data 7 gives LOCAL0007.
                case 4:
                    // LOCAL{XXXX}
                    retString = string.Format("LOCAL{0:D4}", dataNo);
                    break;
                case 2:
                    // GLOBAL{XXXX}
                    retString = string.Format("GLOBAL{0:D4}", dataNo);
                    break;
                // System variables ignore the tag and use the data number as the variable ID.
                case 3:
                    // S_XXXXXXXX
                    retString = ConvertSystemVarType(dataNo);
                    break;
                // These class codes map to fixed keywords that use neither the tag nor the data
                // number.
                case 207:
                    retString = "TRIGGER_MONITOR_DATETIME";
                    break;
                case 203:
                    retString = "TRIGGER_ON_DATETIME";
                    break;
                case 204:
                    retString = "JOB_START_DATETIME";
                    break;
                case 205:
                    retString = "SERVER_DATETIME";
                    break;
                case 201:
                    retString = "FAILURE_ACTION";
                    break;
                default:
                    break;
            }

            return retString;
        }

        /// <summary>
        /// データフォーマットを変換します。
        /// </summary>
        /// <param name="classCode">クラスコード</param>
        /// <param name="dataTagNo">データタグ番号</param>
        /// <param name="dataNo">データ番号</param>
        /// <param name="constData">固定値データ</param>
        /// <param name="constType">固定値型</param>
        /// <returns></returns>
        internal static string ConvertDataFormat(ushort classCode, ushort dataTagNo, ushort dataNo
                                                , string constData, ushort constType)
        {
            string retString = string.Empty;

            switch (classCode)
            {
                // Every class code that the overload above knows is passed straight to it, so both
                // overloads give the same text for those codes.
                case 1:
                case 2:
                case 3:
                case 4:
                case 201:
                case 203:
                case 204:
                case 205:
                case 207:
                    retString = ConvertDataFormat(classCode, dataTagNo, dataNo);
                    break;
                // Date-string constants get a fixed prefix followed by the raw constant text.
                case 206:
                    // [DATESTRING]~
                    retString = string.Format("[DATESTRING]{0}", constData);
                    break;
                // The bracket text comes from dicConstType, so constType 201 with constData 1.5
                // gives [REAL]1.5 and code 0 gives []1.5; a constType missing from the table
                // throws KeyNotFoundException.
                case 101:
                    // [XXX]~
                    retString = string.Format("[{0}]{1}", dicConstType[constType], constData);
                    break;
                default:
                    break;
            }

            return retString;
        }

        /// <summary>
        /// システム変数名に変換します。
        /// </summary>
        /// <param name="varID"></param>
        /// <returns></returns>
        static string ConvertSystemVarType(ushort varID)
        {
            // ID 0 and any ID above 0x0095 match no branch and return this empty string.
            string retString = string.Empty;
            ushort no = 0;

            if (varID == 0x0001)
            {
                retString = "S_CURRENT_DATETIME";
            }
            else if (varID == 0x0002)
            {
                retString = "S_UNIT_STATUS";
            }
            else if (varID == 0x0003)
            {
                retString = "S_UNIT_ERROR";
            }
            else if (0x0004 <= varID && varID <= 0x0043)
            {
                // Numbered ranges restart at 1: 0x0004 gives S_JOB_STATUS01 and 0x0043 gives
                // S_JOB_STATUS64, 64 entries in all.
                no = (ushort)(varID - 0x0004 + 1);
                retString = string.Format("S_JOB_STATUS{0:D2}", no);
            }
            else if (0x0044 <= varID && varID <= 0x0053)
            {
                // 16 entries: 0x0044 gives S_SERVER_STATUS01 and 0x0053 gives S_SERVER_STATUS16.
                no = (ushort)(varID - 0x0044 + 1);
                retString = string.Format("S_SERVER_STATUS{0:D2}", no);
            }
            else if (0x0054 <= varID && varID <= 0x0093)
            {
                // 64 entries: 0x0054 gives S_DEVICE_STATUS01 and 0x0093 gives S_DEVICE_STATUS64.
                no = (ushort)(varID - 0x0054 + 1);
                retString = string.Format("S_DEVICE_STATUS{0:D2}", no);
            }
            else if (varID == 0x0094)
            {
                retString = "S_MATRIXLED_DISP";
            }
            else if (varID == 0x0095)
            {
                retString = "S_MATRIXLED_MODE";
            }

            return retString;
        }

        #region コード変換

        /// <summary>
        /// 型コード辞書
        /// </summary>
        internal static Dictionary<ushort, string> dicDataType = new Dictionary<ushort, string>
        {
            { (ushort)101, "BIT" },
            { (ushort)104, "UWORD" },
            { (ushort)105, "UDWORD" },
            { (ushort)102, "WORD" },
            { (ushort)103, "DWORD" },
            { (ushort)201, "SINGLE" },
            { (ushort)202, "DOUBLE" },
            { (ushort)106, "16BCD" },
            { (ushort)107, "32BCD" },
            { (ushort)301, "UNICODE" },
            { (ushort)303, "SJIS" },
        };

        /// <summary>
        /// 固定値型コード辞書
        /// </summary>
        static Dictionary<ushort, string> dicConstType = new Dictionary<ushort, string>
        {
            { (ushort)0, "" },
            { (ushort)101, "INT" },
            { (ushort)102, "INT" },
            { (ushort)103, "INT" },
            { (ushort)104, "INT" },
            { (ushort)105, "INT" },
            { (ushort)106, "INT" },
            { (ushort)107, "INT" },
            { (ushort)201, "REAL" },
            { (ushort)202, "REAL" },
            { (ushort)301, "STRING" },
            { (ushort)303, "STRING" },
            { (ushort)401, "" },
            { (ushort)402, "" },
        };

        /// <summary>
        /// 有効無効コード辞書
        /// </summary>
        internal static Dictionary<ushort, string> dicFlag = new Dictionary<ushort, string>
        {
            { (ushort)0, "DISABLE" },
            { (ushort)1, "ENABLE" },
        };

        /// <summary>
        /// 条件コード辞書
        /// </summary>
        internal static Dictionary<ushort, string> dicCondition = new Dictionary<ushort, string>
        {
            { (ushort)0, "" },
            { (ushort)1, "EQUAL" },
            { (ushort)2, "NOT_EQUAL" },
            { (ushort)3, "HIGHER_THAN" },
            { (ushort)4, "LOWER_THAN" },
            { (ushort)5, "HIGHER_THAN_EQUAL" },
            { (ushort)6, "LOWER_THAN_EQUAL" },
        };
        #endregion
    }
}
