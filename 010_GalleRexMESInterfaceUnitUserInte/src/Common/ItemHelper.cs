/*
 * Validates and normalises item values entered in the user interface against attribute metadata
 * stored per key. Each public entry point asks AttributeDataIf.GetItemAttrInfoData for the key's
 * data set, reads the first row of AttrInfoDataTable, and branches on its DataTypeCode to string,
 * number, IP address or I/O address handling. The edited flag separates two phases. For strings
 * and numbers, edited false enforces the maximum length and the allowed characters. Edited true
 * skips the character set and applies minimum length, regular expressions or numeric limits
 * instead. A static map from key to CheckType picks the character predicate, and keys that are not
 * in the map skip character filtering.
 */
using System;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using CommonInterface = GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    public static class ItemHelper
    {
        /// <summary>
        /// Signature shared by every CharCheckerXxx method below; the CheckChar and ReplaceChar
        /// overloads apply such a predicate one UTF-16 char at a time.
        /// </summary>
        delegate bool CharChecker(Char charData);
        /// <summary>
        /// Character class that m_checkTypeMap assigns to a key; CheckChar maps each member to one
        /// predicate, while ReplaceChar acts only on ItemName.
        /// </summary>
        private enum CheckType
        {
            ItemName,
            DataSource,
            DeviceMemory,
            ProjectComment,
            Comment,
            HostName,
            AccountUserName,
            ConstInteger,
            ConstReal,
            ConstString
        }
        /// <summary>
        /// Keys in this map get the matching character check in CheckChar. A key missing here
        /// passes the character check and is returned unchanged by ReplaceChar. Keys that are not
        /// names can share a class; for example PSW and ACCOUNT_PASSWORD both use the DataSource
        /// set.
        /// </summary>
        private static Dictionary<string, CheckType> m_checkTypeMap = new Dictionary<string, CheckType>
            {
                {"PRJ_NM", CheckType.ItemName},
                {"JB_NM", CheckType.ItemName},
                {"DEVICES_NAME", CheckType.ItemName},
                {"DEVICE_TAG_NAME", CheckType.ItemName},
                {"DEVICE_TAG_COMPONENT_NAME", CheckType.ItemName},
                {"SRV_NM", CheckType.ItemName},
                {"ACCESS_TABLE_NAME", CheckType.ItemName},
                {"DB_TBL_NM", CheckType.ItemName},
                {"ACCESS_FIELD_NAME", CheckType.ItemName},
                {"DB_FLD_NM", CheckType.ItemName},
                {"LCL_VAR_NM", CheckType.ItemName},
                {"GLBL_VAR_NM", CheckType.ItemName},
                {"DB_BUF_NM", CheckType.ItemName},
                {"DT_SRC_NM", CheckType.DataSource},
                {"USR_NM", CheckType.DataSource},
                {"PSW", CheckType.DataSource},
                {"DEVICE_MEMORY_NAME", CheckType.DeviceMemory},
                {"JOB_COMMENT", CheckType.Comment},
                {"DEVICE_COMMENT", CheckType.Comment},
                {"DEVICETAG_COMMENT", CheckType.Comment},
                {"SERVER_COMMENT", CheckType.Comment},
                {"ACCESSTABLE_COMMENT", CheckType.Comment},
                {"VARIABLE_COMMENT", CheckType.Comment},
                {"PROJECT_COMMENT", CheckType.ProjectComment},
                {"HST_NM", CheckType.HostName},
                {"ACCOUNT_USER_NAME", CheckType.AccountUserName},
                {"ACCOUNT_PASSWORD", CheckType.DataSource},
                {"SND_CMD", CheckType.Comment},
                {"CONST_INTEGER", CheckType.ConstInteger},
                {"CONST_REAL", CheckType.ConstReal},
                {"CONST_STRING", CheckType.ConstString},
                {"FIRMWARE_UPDATE_PASSWORD", CheckType.DataSource}
            };
        /// <summary>
        /// Names of the table and columns read from the data set returned by GetItemAttrInfoData;
        /// every method reads only the first row of that table.
        /// </summary>
        private const string TableName = "AttrInfoDataTable";
        private const string ColumnDataType = "DataTypeCode";
        private const string ColumnMinLength = "MinLength";
        private const string ColumnMaxLength = "MaxLength";
        private const string ColumnRegular = "RegularExpressionStr";
        private const string ColumnLowerLimit = "LowerLimit";
        private const string ColumnUpperLimit = "UpperLimit";
        /// <summary>
        /// DataTypeCode is read as a decimal, so these codes are decimals compared with ==. Any
        /// other code makes Check return false and makes Replace return the value unchanged.
        /// </summary>
        private static readonly decimal DataTypeString = 1;
        private static readonly decimal DataTypeNumber = 2;
        private static readonly decimal DataTypeIPAddress = 5;
        private static readonly decimal DataTypeIOAddress = 6;
        /// <summary>
        /// Validation used while input is still being typed: string and number items get length and
        /// character checks, with no minimum length, pattern or numeric limits yet.
        /// </summary>
        public static bool CheckEditing(string key, object value)
        {
            return Check(key, value, false);
        }
        /// <summary>
        /// Validation used once input is complete: it turns on the minimum length, regular
        /// expression and numeric limit checks in place of the character set.
        /// </summary>
        public static bool CheckEdited(string key, object value)
        {
            return Check(key, value, true);
        }
        /// <summary>
        /// Looks up the key's attribute row and dispatches on its data type. The value must not be
        /// null, because every branch calls ToString on it. The two subnet-mask keys are checked as
        /// masks and every other IP key as a host address. The IP branch ignores edited, while the
        /// I/O address branch applies its limits in both phases.
        /// </summary>
        public static bool Check(string key, object value, bool edited)
        {
            bool result = false;
            DataSet ds;
            CommonInterface.AttributeDataIf.GetItemAttrInfoData(key, out ds);
            using (DataTable table = ds.Tables[TableName])
            {
                DataRow row = table.Rows[0];
                decimal dataType = (decimal)row[ColumnDataType];
                if (dataType == DataTypeString)
                {
                    result = CheckString(key, row, value.ToString(), edited);
                }
                else if (dataType == DataTypeNumber)
                {
                    // A boxed int goes straight to the limit check, skipping the length and
                    // character checks; any other object is validated through its string form.
                    if (value is int)
                    {
                        result = CheckNumber(row,(int)value, edited);
                    }
                    else
                    {
                        result = CheckNumber(row, value.ToString(), edited);
                    }
                }
                else if (dataType == DataTypeIPAddress)
                {
                    if (key == "CH1_SUBNET_MASK" || key == "CH2_SUBNET_MASK")
                    {
                        result = CheckIPAddress(row, value.ToString(),true);
                    }
                    else
                    {
                        result = CheckIPAddress(row, value.ToString(),false);
                    }
                }
                else if (dataType == DataTypeIOAddress)
                {
                    result = CheckIOAddress(row, value.ToString(), edited);
                }
            }
            return result;
        }
        /// <summary>
        /// Normalises instead of validating. Only string-typed items change: ReplaceString filters
        /// their characters and trims them to MaxLength. Every other type gets back the original
        /// object.
        /// </summary>
        public static object Replace(string key, object value, bool edited)
        {
            object result = value;
            DataSet ds;
            CommonInterface.AttributeDataIf.GetItemAttrInfoData(key, out ds);
            using (DataTable table = ds.Tables[TableName])
            {
                DataRow row = table.Rows[0];
                decimal dataType = (decimal)row[ColumnDataType];
                if (dataType == DataTypeString)
                {
                    result = ReplaceString(key, row, value.ToString(), edited);
                }
            }
            return result;
        }
        /// <summary>
        /// Adds up the UTF-16 length of each text element, so surrogate pairs and combining
        /// sequences count by their full length. A text element made of one unpaired surrogate
        /// counts as 2 instead of 1. For example, "a" followed by one surrogate pair gives 1 + 2 =
        /// 3.
        /// </summary>
        public static int GetStringLength(string value)
        {
            int result = 0;
            TextElementEnumerator e = StringInfo.GetTextElementEnumerator(value);
            e.Reset();
            while (e.MoveNext())
            {
                string element = e.GetTextElement();
                result = result + element.Length;
                if ((1 == element.Length) && Char.IsSurrogate(element, 0))
                {
                    result++;
                }
            }
            return result;
        }
        /// <summary>
        /// Runs the string checks in order and stops at the first failure. The order is minimum
        /// length (edited only), maximum length (always), allowed characters (editing only), then
        /// the regular expression (edited only). A DBNull column skips its check. For example, with
        /// MinLength 1 and MaxLength 8, an edited "abc" passes 3 &gt;= 1 and 3 &lt;= 8, and then
        /// the pattern decides.
        /// </summary>
        private static bool CheckString(string key, DataRow row, string value, bool edited)
        {
            bool result = true;
            int strLength = GetStringLength(value);
            if (result)
            {
                if (edited)
                {
                    object minLengthObj = row[ColumnMinLength];
                    if (DBNull.Value != minLengthObj)
                    {
                        decimal minLength = (decimal)minLengthObj;
                        result = strLength >= minLength;
                    }
                }
            }
            if (result)
            {
                object maxLengthObj = row[ColumnMaxLength];
                if (DBNull.Value != maxLengthObj)
                {
                    decimal maxLength = (decimal)maxLengthObj;
                    result = strLength <= maxLength;
                }
            }
            // The character set is tested only during typing; after editing, the content is
            // constrained by the regular expression instead.
            if (result && (!edited))
            {
                result = CheckChar(key, value);
            }
            if (result)
            {
                if (edited)
                {
                    object regularObj = row[ColumnRegular];
                    if (DBNull.Value != regularObj)
                    {
                        string regular = (string)regularObj;
                        result = Regex.IsMatch(value, regular);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Filters the characters first and measures the length afterwards, so the trim applies to
        /// the filtered text. If that text is still longer than MaxLength, the leading characters
        /// are dropped and the tail is kept: "abcdefgh" with MaxLength 5 gives index 3 and "defgh".
        /// A DBNull MaxLength leaves the text untrimmed.
        /// </summary>
        private static string ReplaceString(string key, DataRow row, string value, bool edited)
        {
            string result = value;
            result = ReplaceChar(key, value);
            int strLength = GetStringLength(result);
            object maxLengthObj = row[ColumnMaxLength];
            if (DBNull.Value != maxLengthObj)
            {
                decimal maxLength = (decimal)maxLengthObj;
                int index = 0;
                if (strLength > (int)maxLength)
                {
                    index = strLength - (int)maxLength;
                }
                // When the text already fits, index stays 0 and the whole text is returned.
                result = result.Substring(index);
            }
            return result;
        }
        /// <summary>
        /// Looks up the key's character class and tests every character against it; a key that is
        /// not in m_checkTypeMap returns true.
        /// </summary>
        private static bool CheckChar(string key, string value)
        {
            bool result = true;
            if (m_checkTypeMap.ContainsKey(key))
            {
                CheckType checkType = m_checkTypeMap[key];
                switch (checkType)
                {
                    case CheckType.ItemName:
                        result = CheckChar(value, CharCheckerItemName);
                        break;
                    case CheckType.DataSource:
                        result = CheckChar(value, CharCheckerDataSource);
                        break;
                    case CheckType.DeviceMemory:
                        result = CheckChar(value, CharCheckerDeviceMemory);
                        break;
                    case CheckType.ProjectComment:
                        result = CheckChar(value, CharCheckerProjectComment);
                        break;
                    case CheckType.Comment:
                        result = CheckChar(value, CharCheckerComment);
                        break;
                    case CheckType.HostName:
                        result = CheckChar(value, CharCheckerHostName);
                        break;
                    case CheckType.AccountUserName:
                        result = CheckChar(value, CharCheckerAccountUserName);
                        break;
                    case CheckType.ConstInteger:
                        result = CheckChar(value, CharCheckerConstInteger);
                        break;
                    case CheckType.ConstReal:
                        result = CheckChar(value, CharCheckerConstReal);
                        break;
                    case CheckType.ConstString:
                        result = CheckChar(value, CharCheckerConstString);
                        break;
                }
            }
            return result;
        }
        /// <summary>
        /// Stops at the first character the predicate rejects; an empty string returns true.
        /// </summary>
        private static bool CheckChar(string value, CharChecker checker)
        {
            bool result = true;
            char[] charList = value.ToCharArray();
            foreach (char charData in charList)
            {
                result = checker(charData);
                if (! result)
                {
                    break;
                }
            }
            return result;
        }
        /// <summary>
        /// Only ItemName keys are rewritten, with '_' standing in for rejected characters and runs
        /// of them collapsed; every other key gets back the value as given.
        /// </summary>
        private static string ReplaceChar(string key,string value)
        {
            string result = value;
            if (m_checkTypeMap.ContainsKey(key))
            {
                CheckType checkType = m_checkTypeMap[key];
                switch (checkType)
                {
                    case CheckType.ItemName:
                        result = ReplaceChar(value, CharCheckerItemName, '_',false);
                        break;
                }
            }
            return result;
        }
        /// <summary>
        /// Builds a copy that keeps the accepted characters. With isrepContinue true, each rejected
        /// character becomes one repChar. With it false, a run of rejected characters becomes a
        /// single repChar, which is written only when the next accepted character arrives, so a
        /// trailing run disappears. For example, with '_' and false, "a!!b#" becomes "a_b".
        /// </summary>
        private static string ReplaceChar(string value, CharChecker checker, Char repChar, bool isrepContinue)
        {
            if (!checker(repChar))
            {
                repChar = '\u0000';
            }
            bool result = true;
            char[] charList = value.ToCharArray();
            StringBuilder temp = new StringBuilder();
            // isExec marks a pending run of rejected characters that still owes one repChar.
            bool isExec = false;
            foreach (char charData in charList)
            {
                result = checker(charData);
                if (result)
                {
                    if (isExec)
                    {
                        temp.Append(repChar);
                        isExec = false;
                    }
                    temp.Append(charData);
                }
                else
                {
                    if (isrepContinue)
                    {
                        temp.Append(repChar);
                    }
                    else
                    {
                        isExec = true;
                    }
                }
            }
            return temp.ToString();
        }
        //アイテム名に使用可能な文字
        //半角英数字(0-9, A-Z, a-z)、みなす記号(_)、0x80以上の文字
        private static bool CharCheckerItemName(Char charData)
        {
            // Each test is an inclusive range check; spaces, '-' and every other ASCII punctuation
            // except '_' are rejected.
            bool result = false;
            if ('0' <= charData && '9' >= charData)
            {
                result = true;
            }
            else if ('A' <= charData && 'Z' >= charData)
            {
                result = true;
            }
            else if ('a' <= charData && 'z' >= charData)
            {
                result = true;
            }
            else if ('_' == charData)
            {
                result = true;
            }
            else if (128 <= charData)
            {
                result = true;
            }
            return result;
        }
        // アカウントユーザ名に使用可能な文字
        // 半角文字(0x20～0x7E)、ただしコロン(:)を除く
        private static bool CharCheckerAccountUserName(Char charData)
        {
            bool result = false;
            // The colon is tested first because it lies inside the printable range tested next and
            // would otherwise be accepted.
            if (':' == charData)
            {
                result = false;
            }
            else if (' ' <= charData && '~' >= charData)
            {
                result = true;
            }
            return result;
        }

        //データソース名に使用可能な文字
        //ASCII文字
        private static bool CharCheckerDataSource(Char charData)
        {
            // Only space through '~' passes, so tabs, line breaks and every char at or above 128
            // fail.
            bool result = false;
            if (' ' <= charData && '~' >= charData)
            {
                result = true;
            }
            return result;
        }
        // デバイスメモリののチェックをするメソッド
        private static bool CharCheckerDeviceMemory(Char charData)
        {
            // ASCII letters, digits and the backslash pass; the backslash is the only punctuation
            // accepted.
            bool result = false;
            if ('0' <= charData && '9' >= charData)
            {
                result = true;
            }
            else if ('A' <= charData && 'Z' >= charData)
            {
                result = true;
            }
            else if ('a' <= charData && 'z' >= charData)
            {
                result = true;
            }
            else if ('\\' == charData)
            {
                result = true;
            }
            return result;
        }
        //コメントに使用可能な文字
        private static bool CharCheckerComment(Char charData)
        {
            // Printable ASCII and every char from 128 upward pass; tabs and line breaks fail,
            // unlike the project comment set.
            bool result = false;
            if (' ' <= charData && '~' >= charData)
            {
                result = true;
            }
            else if (128 <= charData)
            {
                result = true;
            }
            return result;
        }

        //プロジェクトコメントに使用可能な文字
        private static bool CharCheckerProjectComment(Char charData)
        {
            bool result = false;
            if (' ' <= charData && '~' >= charData)
            {
                result = true;
            }
            else if ('\n' == charData || '\r' == charData)
            {
                result = true;
            }
            else if (128 <= charData)
            {
                result = true;
            }
            return result;
        }
        //ホスト名に使用可能な文字
        //半角英数字(0-9, A-Z, a-z), みなす記号(-)
        private static bool CharCheckerHostName(Char charData)
        {
            // Dots are rejected as well, so a name with a domain part fails.
            bool result = false;
            if ('0' <= charData && '9' >= charData)
            {
                result = true;
            }
            else if ('A' <= charData && 'Z' >= charData)
            {
                result = true;
            }
            else if ('a' <= charData && 'z' >= charData)
            {
                result = true;
            }
            else if ('-' == charData)
            {
                result = true;
            }
            return result;
        }
        //整数定数に使用可能な文字
        private static bool CharCheckerConstInteger(Char charData)
        {
            // Each character is tested on its own, so sign characters pass at any position in the
            // text.
            bool result = false;
            if ('0' <= charData && '9' >= charData)
            {
                result = true;
            }
            else if ('-' == charData)
            {
                result = true;
            }
            else if ('+' == charData)
            {
                result = true;
            }
            return result;
        }
        //実数定数に使用可能な文字
        private static bool CharCheckerConstReal(Char charData)
        {
            // Accepts the characters of decimal and exponent notation such as "-1.5E+3"; as with
            // integers, their order is not checked.
            bool result = false;
            if ('0' <= charData && '9' >= charData)
            {
                result = true;
            }
            else if ('-' == charData)
            {
                result = true;
            }
            else if ('+' == charData)
            {
                result = true;
            }
            else if ('.' == charData)
            {
                result = true;
            }
            else if ('e' == charData || 'E' == charData)
            {
                result = true;
            }
            return result;
        }
        //ASCII文字、ひらがな、カタカナ、漢字・・・
        private static bool CharCheckerConstString(Char charData)
        {
            // The same rule as CharCheckerComment: printable ASCII plus every char at or above
            // 128.
            bool result = false;
            if (' ' <= charData && '~' >= charData)
            {
                result = true;
            }
            else if (128 <= charData)
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Validates numeric text. During typing, only ASCII digits are accepted, so a '-' sign
        /// fails at that stage. After editing, the text must parse as an int and then fall within
        /// the row's limits.
        /// </summary>
        private static bool CheckNumber(DataRow row, string value, bool edited)
        {
            bool result = true;
            int strLength = GetStringLength(value);
            if (result)
            {
                // The limit of 11 characters applies when the attribute row gives no MaxLength.
                decimal maxLength = 11;
                object maxLengthObj = row[ColumnMaxLength];
                if (DBNull.Value != maxLengthObj)
                {
                    maxLength = (decimal)maxLengthObj;
                }
                result = strLength <= maxLength;
            }
            if (result && (!edited))
            {
                result = CheckChar(value, CharCheckerNumber);
            }
            if (result)
            {
                if (edited)
                {
                    int intValue;
                    // int.TryParse fails for text outside the int range or text with characters it
                    // cannot read, which makes the result false before the limits are read.
                    result = int.TryParse(value.ToString(), out intValue);
                    if (result)
                    {
                        result = CheckNumber(row, intValue, edited);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Compares the int with the row's decimal LowerLimit and UpperLimit, both inclusive; with
        /// edited false it returns true without reading the row.
        /// </summary>
        private static bool CheckNumber(DataRow row, int value, bool edited)
        {
            bool result = true;
            if (result)
            {
                if (edited)
                {
                    object minLengthObj = row[ColumnLowerLimit];
                    if (DBNull.Value != minLengthObj)
                    {
                        decimal minLength = (decimal)minLengthObj;
                        result = value >= minLength;
                    }
                }
            }
            if (result)
            {
                if (edited)
                {
                    object maxLengthObj = row[ColumnUpperLimit];
                    if (DBNull.Value != maxLengthObj)
                    {
                        decimal maxLength = (decimal)maxLengthObj;
                        result = value <= maxLength;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Follows the same flow as the row-based number check, but takes its limits as arguments.
        /// maxLength applies in both phases, digits only are enforced during typing, and after
        /// editing the text must parse within lowerLimit and upperLimit inclusive. For example, an
        /// edited "150" with 3, 0 and 100 passes the length (3 &lt;= 3) and the parse, then fails
        /// 150 &lt;= 100.
        /// </summary>
        public static bool CheckNumber(string value, bool edited,int maxLength,int lowerLimit,int upperLimit)
        {
            bool result = true;
            int strLength = GetStringLength(value);
            result = strLength <= maxLength;
            if (result && (!edited))
            {
                result = CheckChar(value, CharCheckerNumber);
            }
            if (result)
            {
                if (edited)
                {
                    int intValue;
                    result = int.TryParse(value.ToString(), out intValue);
                    if (result)
                    {
                        if (edited)
                        {
                            result = intValue >= lowerLimit;
                        }
                    }
                    if (result)
                    {
                        if (edited)
                        {
                            result = intValue <= upperLimit;
                        }
                    }

                }
            }
            return result;
        }
        /// <summary>
        /// Only '0' to '9' pass; signs, spaces and separators fail.
        /// </summary>
        private static bool CharCheckerNumber(Char charData)
        {
            bool result = false;
            if ('0' <= charData && '9' >= charData)
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// The literal text "..." returns true with no checks. Any other text must first match the
        /// optional regular expression. If it then splits into four int parts, it is checked as a
        /// mask or as a host address; text that matches the pattern but does not parse keeps the
        /// result true.
        /// </summary>
        private static bool CheckIPAddress(DataRow row, string value,bool isSubnetMask)
        {
            bool result = true;
            if ("..." != value)
            {
                object regularObj = row[ColumnRegular];
                string regular;
                if (DBNull.Value != regularObj)
                {
                    regular = (string)regularObj;
                    result = Regex.IsMatch(value, regular);
                }

                int[] intValue;
                if (result && ParseIPAddress(value, out intValue))
                {
                    if (isSubnetMask)
                    {
                        result = CheckSubnetMask(intValue);
                    }
                    else
                    {
                        result = CheckIPAddress(intValue);
                    }
                }
            }
            return result;
        }
        private static bool CheckIPAddress(int[] values)
        {
            bool result = false;
            if (0 <= values[0] && 126 >= values[0])
            {
                if (values[0] != 0)
                {
                    result = true;
                }
            }
                //127 is local address.
            else if (128 <= values[0] && 191 >= values[0])
            {
                result = true;
            }
            else if (192 <= values[0] && 223 >= values[0])
            {
                    result = true;
            }

            return result;
        }
        // http://ja.wikipedia.org/wiki/%E3%82%B5%E3%83%96%E3%83%8D%E3%83%83%E3%83%88%E3%83%9E%E3%82%B9%E3%82%AF
        private static bool CheckSubnetMask(int[] values)
        {
            bool result = false;
            // Packs the four octets into one 32-bit int with the first octet in the top byte; a
            // first octet of 128 or more makes the int negative, which does not affect the bit
            // tests below.
            int intValue = values[3];
            intValue |= values[2] << 8;
            intValue |= values[1] << 16;
            intValue |= values[0] << 24;
            int index0 = 0;
            // index0 counts the trailing zero bits, scanning up from bit 0 until the first one
            // bit.
            for (int i = 0; i <= 31; i++)
            {
                int mask = 1 << i;
                int andValue = intValue & mask;
                if (andValue != 0)
                {
                    break;
                }
                index0++;
            }
            int index1 = 0;
            // index1 counts the leading one bits, scanning down from bit 31 until the first zero
            // bit.
            for (int i = 31; i >= 0; i--)
            {
                int mask = 1 << i;
                int andValue = intValue & mask;
                if (andValue == 0)
                {
                    break;
                }
                index1++;
            }
            if ((32 == (index0+index1)) && (0 < index0 ) && (0 < index1 ))
            {
                result = true;
            }
            return result;
        }
        /// <summary>
        /// Splits on '.' and needs exactly four parts that each parse as int. values starts as four
        /// zeros, so it is always assigned, and no 0 to 255 range is checked here.
        /// </summary>
        private static bool ParseIPAddress(string text,out int[] values)
        {
            bool result = false;
            values = new int[] { 0, 0, 0, 0 };
            string[] valueTexts = text.Split('.');
            if (4 == valueTexts.Length)
            {
                result = int.TryParse(valueTexts[0], out values[0]);
                result &= int.TryParse(valueTexts[1], out values[1]);
                result &= int.TryParse(valueTexts[2], out values[2]);
                result &= int.TryParse(valueTexts[3], out values[3]);
            }
            return result;
        }
        /// <summary>
        /// Runs the same length and pattern checks as strings, but no character set check. Then, in
        /// both phases, it parses the text as hexadecimal and compares it with the limits. For
        /// example, "1F" parses as 31, which must lie within LowerLimit and UpperLimit inclusive.
        /// </summary>
        private static bool CheckIOAddress(DataRow row, string value,bool edited)
        {
            bool result = true;
            int strLength = GetStringLength(value);
            if (result)
            {
                if (edited)
                {
                    object minLengthObj = row[ColumnMinLength];
                    if (DBNull.Value != minLengthObj)
                    {
                        decimal minLength = (decimal)minLengthObj;
                        result = strLength >= minLength;
                    }
                }
            }
            if (result)
            {
                object maxLengthObj = row[ColumnMaxLength];
                if (DBNull.Value != maxLengthObj)
                {
                    decimal maxLength = (decimal)maxLengthObj;
                    result = strLength <= maxLength;
                }
            }
            if (result)
            {
                if (edited)
                {
                    object regularObj = row[ColumnRegular];
                    if (DBNull.Value != regularObj)
                    {
                        string regular = (string)regularObj;
                        result = Regex.IsMatch(value, regular);
                    }
                }
            }
            if (result)
            {
                int intValue;
                // HexNumber accepts hex digits with surrounding whitespace, but no sign or "0x"
                // prefix, so text with either fails here.
                result = int.TryParse(value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out intValue);
                if (result)
                {
                    object minLengthObj = row[ColumnLowerLimit];
                    if (DBNull.Value != minLengthObj)
                    {
                        int minLength = decimal.ToInt32((decimal)minLengthObj);
                        result = intValue >= minLength;
                    }
                }
                if (result)
                {
                    object minLengthObj = row[ColumnUpperLimit];
                    if (DBNull.Value != minLengthObj)
                    {
                        int minLength = decimal.ToInt32((decimal)minLengthObj);
                        result = intValue <= minLength;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the value pulled into the key's allowed range. For number items, parsable text
        /// is clamped to LowerLimit and UpperLimit. Text that does not parse becomes LowerLimit
        /// when that is above 0, otherwise "0". I/O address items are clamped in hex. String and
        /// other types return the text untouched.
        /// </summary>
        public static string GetPreferredValue(string key, string value)
        {
            DataSet ds;
            CommonInterface.AttributeDataIf.GetItemAttrInfoData(key, out ds);
            using (DataTable table = ds.Tables[TableName])
            {
                DataRow row = table.Rows[0];
                decimal dataType = (decimal)row[ColumnDataType];
                if (DataTypeNumber == dataType)
                {
                    decimal numValue;
                    // With limits 1 and 100, "250" becomes "100" and "-3" becomes "1"; the result
                    // is formatted again by decimal.ToString, so "007" comes back as "7".
                    if (decimal.TryParse(value, out numValue))
                    {
                        object numObj = row[ColumnLowerLimit];
                        if (DBNull.Value!=numObj)
                        {
                            decimal num = (decimal)numObj;
                            if (num>numValue)
                            {
                                numValue = num;
                            }
                        }
                        numObj = row[ColumnUpperLimit];
                        if (DBNull.Value != numObj)
                        {
                            decimal num = (decimal)numObj;
                            if (num < numValue)
                            {
                                numValue = num;
                            }
                        }
                        value = numValue.ToString();
                    }
                    else
                    {
                        // decimal.TryParse left numValue at 0, so only a LowerLimit above 0
                        // replaces it, and the upper limit is not applied here.
                        object numObj = row[ColumnLowerLimit];
                        if (DBNull.Value != numObj)
                        {
                            decimal num = (decimal)numObj;
                            if (num > numValue)
                            {
                                numValue = num;
                            }
                        }
                        value = numValue.ToString();
                    }
                }
                else if (DataTypeIOAddress == dataType)
                {
                    int intValue = 0;
                    bool res = int.TryParse(value, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out intValue);
                    object numObj = row[ColumnLowerLimit];
                    int min = 0;
                    if (DBNull.Value != numObj)
                    {
                        min = decimal.ToInt32((decimal)numObj);
                    }
                    numObj = row[ColumnUpperLimit];
                    // A null UpperLimit leaves max at int.MaxValue, so no upper clamp applies.
                    int max = int.MaxValue;
                    if (DBNull.Value != numObj)
                    {
                        max = decimal.ToInt32((decimal)numObj);
                    }
                    // Text that is in range is returned exactly as typed, and only values out of
                    // range are rewritten in lowercase hex. For example, with limits 0x10 and
                    // 0xFF, "8" becomes "10", "1A0" becomes "ff" and "20" stays "20".
                    if (res)
                    {
                        if (intValue < min)
                        {
                            value = min.ToString("x");
                        }
                        else if (intValue > max)
                        {
                            value = max.ToString("x");
                        }
                    }
                    else
                    {
                        // Unparsable text, an empty box included, becomes the minimum, which is 0
                        // when LowerLimit is DBNull.
                        value = min.ToString("x");
                    }
                }
            }
            return value;
        }
        /// <summary>
        /// Reports LowerLimit for number-typed items only; for other types or a DBNull column it
        /// returns false and leaves lowerLimit at 0.
        /// </summary>
        public static bool GetLowerLimit(string key, out decimal lowerLimit)
        {
            bool result = false;
            lowerLimit = 0;
            DataSet ds;
            CommonInterface.AttributeDataIf.GetItemAttrInfoData(key, out ds);
            using (DataTable table = ds.Tables[TableName])
            {
                if (table != null)
                {
                    DataRow row = table.Rows[0];
                    decimal dataType = (decimal)row[ColumnDataType];
                    if (DataTypeNumber == dataType)
                    {
                        object numObj = row[ColumnLowerLimit];
                        if (DBNull.Value != numObj)
                        {
                            lowerLimit = (decimal)numObj;
                            result = true;
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Returns 0 when MaxLength is DBNull, zero or negative, or larger than int.MaxValue;
        /// otherwise it returns the value truncated to int.
        /// </summary>
        public static int GetMaxLength(string key)
        {
            int result = 0;
            DataSet ds;
            CommonInterface.AttributeDataIf.GetItemAttrInfoData(key, out ds);
            using (DataTable table = ds.Tables[TableName])
            {
                if (table != null)
                {
                    DataRow row = table.Rows[0];
                    object numObj = row[ColumnMaxLength];
                    if (DBNull.Value != numObj)
                    {
                        decimal num = (decimal)numObj;
                        if ((0 < num) && (int.MaxValue >= num))
                        {
                            result = (int)num;
                        }
                    }

                }
            }
            return result;
        }
        /// <summary>
        /// Replaces the box's current text with its range-corrected form, then sets the box's
        /// MaxLength from the attribute row.
        /// </summary>
        public static void SetRange(string key, System.Windows.Forms.TextBox textBox)
        {
            textBox.Text = ItemHelper.GetPreferredValue(key, textBox.Text);
            textBox.MaxLength = ItemHelper.GetMaxLength(key);
        }

        /// <summary>
        /// Checks only the text length for the key: minimum length after editing and maximum length
        /// in both phases. The data type, the characters and the regular expression are not
        /// examined, and value must not be null because ToString is called on it.
        /// </summary>
        public static bool CheckDeviceMemoryForRALLEVIK(string key, object value, bool edited)
        {
            bool result = true;
            DataSet ds;
            CommonInterface.AttributeDataIf.GetItemAttrInfoData(key, out ds);
            using (DataTable table = ds.Tables[TableName])
            {
                DataRow row = table.Rows[0];
                int strLength = GetStringLength(value.ToString());
                if (result)
                {
                    if (edited)
                    {
                        object minLengthObj = row[ColumnMinLength];
                        if (DBNull.Value != minLengthObj)
                        {
                            decimal minLength = (decimal)minLengthObj;
                        result = strLength >= minLength;
                    }
                }
            }
                if (result)
                {
                    object maxLengthObj = row[ColumnMaxLength];
                    if (DBNull.Value != maxLengthObj)
                    {
                        decimal maxLength = (decimal)maxLengthObj;
                        result = strLength <= maxLength;
                    }
                }
            }
            return result;
        }
    }
}
