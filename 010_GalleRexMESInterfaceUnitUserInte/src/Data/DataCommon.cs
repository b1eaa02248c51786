/*
 * Decides whether a Data item may be offered in a selection column, and checks and normalizes
 * constant literals typed as text. CheckData sends each Data category either to a flag on the
 * DataSelectionColumn or, for constants and macros, to a UsableData lookup keyed by the column
 * type. The integer, real and string checks each apply a length limit, then a pattern or character
 * test, then a range test, and return false at the first failure. FormulationConstReal rewrites a
 * real literal into a canonical text form, and NormalizeDouble returns that same result. The
 * UsableData lookups read shared static dictionaries, which must already hold entries for every
 * key used before any check runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

using Const = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources;
using System.Text.RegularExpressions;


namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data
{
    public static partial class DataCommon
    {
        /// <summary>
        /// 文字列表現用日時の文字列の長さ　　[Unit:Letter]
        /// </summary>
        public static readonly int MacroDateTimeStringMaxLength = 64;
        /// <summary>
        /// 定数整数型の文字列の長さ　符号含む 　　[Unit:Letter]
        /// </summary>
        internal static readonly int ConstIntegerMaxLength = 11;
        /// <summary>
        /// 定数整数型の許容値（最大値）
        /// </summary>
        internal static readonly long ConstIntegerMax = 4294967295;
        /// <summary>
        /// 定数整数型の許容値（最小値）
        /// </summary>
        internal static readonly long ConstIntegerMin = -2147483648;
        /// <summary>
        /// 定数実数型の文字列の長さ　符号含む 該当なし　　[Unit:Letter]
        /// </summary>
        internal static readonly int ConstRealMaxLength = 22;
        /// <summary>
        /// 定数実数型の絶対値 最大値 有効桁15 該当なし
        /// </summary>
        internal static readonly double ConstRealAbsMax = 1.79769313486231E+308;
        /// <summary>
        /// 定数実数型の絶対値 最小値　有効桁15　該当なし
        /// </summary>
        internal static readonly double ConstRealAbsMin = 2.22507385850721E-308;

        /// <summary>
        /// 定数文字列型の文字列の長さ　　[Unit:Letter]
        /// </summary>
        internal static readonly int ConstStringMaxLength = 255;

        /// <summary>
        /// These prefix and keyword strings are read from the resource strings once, when the type
        /// is initialized, and are not changed afterwards.
        /// </summary>
        public static readonly string PrefixDeviceTag = Const.DataStrPrefix_TAG;
        public static readonly string PrefixVariableLocal = Const.DataStrPrefix_LOCAL;
        public static readonly string PrefixVariableGlobal = Const.DataStrPrefix_GLOBAL;
        public static readonly string PrefixVariableSystem = Const.DataStrPrefix_SYSTEM;
        public static readonly string PrefixConstInteger = Const.DataStrPrefix_INT;
        public static readonly string PrefixConstReal = Const.DataStrPrefix_REAL;
        public static readonly string PrefixConstString = Const.DataStrPrefix_STRING;
        public static readonly string PrefixMacro = Const.DataStrPrefix_MACRO;
        public static readonly string PrefixOperationDateTime = Const.DataStrPrefix_DATEELM;
        public static readonly string PrefixOperationPrecision = Const.DataStrPrefix_PRECISION;
        public static readonly string DateTimeElemYear = Const.DataStrDateTime_YEAR;
        public static readonly string DateTimeElemMonth = Const.DataStrDateTime_MONTH;
        public static readonly string DateTimeElemDay = Const.DataStrDateTime_DAY;
        public static readonly string DateTimeElemHour = Const.DataStrDateTime_HOUR;
        public static readonly string DateTimeElemMinute = Const.DataStrDateTime_MINUTE;
        public static readonly string DateTimeElemSecond = Const.DataStrDateTime_SECOND;
        public static readonly string PrecisionLow = Const.DataStrPrecision_LOW;
        public static readonly string PrecisionHigh = Const.DataStrPrecision_HIGH;

        /// <summary>
        /// DataSelectionColumn に従って、Data を検査、
        /// </summary>
        /// <param name="column"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool CheckData(DataSelectionColumn column, object value)
        {
            /// デフォルト判定値
            bool result = false;

            /// 判定
            if (value is Data)
            {
                /// Data のカテゴリと定数区分で振り分ける。
                Data data = (Data)value;
                // This test is by reference, so it matches only the shared Data.Empty instance;
                // another empty-looking Data object goes on through the category checks instead.
                if (object.ReferenceEquals(Data.Empty, data))
                {
                    /// 空の Data の場合、判定全体に影響させない。
                    result = true;
                }
                else if (DataCategory.Tag == data.Category)
                {
                    // Tag, local, global and system items each map straight onto one column flag,
                    // with no check of data type.
                    result = column.ShowDeviceTag;
                }
                else if (DataCategory.Local == data.Category)
                {
                    result = column.ShowVariableLocal;
                }
                else if (DataCategory.Global == data.Category)
                {
                    result = column.ShowVariableGlobal;
                }
                else if (DataCategory.System == data.Category)
                {
                    result = column.ShowVariableSystem;
                }
                else if (DataCategory.Const == data.Category)
                {
                    /// 定数表示区分を確認
                    if (column.ShowConstMacro)
                    {
                        /// 定数タイプを検査
                        if (DataType.IsInteger(data.ConstDataType))
                        {
                            // A constant that is not integer, real or string leaves result false,
                            // and so does any constant when ShowConstMacro is off. Each allowed
                            // type is looked up in the CONST table for this column's type.
                            result = UsableData.IsEnableConst(column.ColumnType, UsableData.DATA_C.NUM_);
                        }
                        else if (DataType.IsReal(data.ConstDataType))
                        {
                            result = UsableData.IsEnableConst(column.ColumnType, UsableData.DATA_C.REAL);
                        }
                        else if (DataType.IsString(data.ConstDataType))
                        {
                            result = UsableData.IsEnableConst(column.ColumnType, UsableData.DATA_C.STR_);
                        }
                    }
                }
                else if (DataCategory.IsMacro(data.Category))
                {
                    /// マクロ表示区分を確認
                    if (column.ShowConstMacro)
                    {
                        // A category that passes IsMacro but has no case here leaves result false.
                        switch (data.Category)
                        {
                            case DataCategory.FailActionNo:
                                result = UsableData.IsEnableMacro(column.ColumnType, UsableData.MCRO_C.FAIL);
                                break;
                            case DataCategory.PreviousValue:
                                // A previous-value macro is refused for every column, whatever the
                                // column's flags say.
                                result = false;
                                break;
                            case DataCategory.TriggerDateTime:
                                result = UsableData.IsEnableMacro(column.ColumnType, UsableData.MCRO_C.TRGR);
                                break;
                            case DataCategory.JobDateTime:
                                result = UsableData.IsEnableMacro(column.ColumnType, UsableData.MCRO_C.JOB_);
                                break;
                            case DataCategory.ServerDateTime:
                                result = UsableData.IsEnableMacro(column.ColumnType, UsableData.MCRO_C.SEVR);
                                break;
                            case DataCategory.DateTimeString:
                                result = UsableData.IsEnableMacro(column.ColumnType, UsableData.MCRO_C.DSTR);
                                break;
                            case DataCategory.TriggerMonitoringTime:
                                result = UsableData.IsEnableMacro(column.ColumnType, UsableData.MCRO_C.MNTR);
                                break;
                        }
                    }
                }
                else if (DataCategory.OperationDateElem == data.Category)
                {
                    // If no category branch matches, or if value is not a Data at all, the method
                    // returns the default false.
                    result = column.ShowDateTime;
                }
                else if (DataCategory.OperationReal2Str == data.Category)
                {
                    result = column.ShowPrecision;
                }
            }

            /// 判定結果を戻し、メソッドを完了
            return result;
        }

        /// <summary>
        /// 定数整数型の文字列チェック
        /// MQLの値域チェック
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        internal static bool CheckConstInteger(string str)
        {
            /// 文字列長判定
            int length = ItemHelper.GetStringLength(str);
            // The maximum of 11 covers a sign plus ten digits, so "-2147483648" has exactly the
            // largest length allowed.
            if (ConstIntegerMaxLength < length)
            {
                return false;
            }
            /// 正規文字列判定
            string pattern = "^[-+]?[0-9]+$";
            // The pattern allows only an optional sign followed by digits, with no spaces, decimal
            // point or exponent. IgnoreCase has no effect on a pattern made only of digits.
            Regex regex = new Regex(pattern, RegexOptions.IgnoreCase);
            Match match = regex.Match(str);
            //ここでマッチング
            if (!match.Success)
            {
                return false;
            }
            // 整数解析
            long lLong = 0;
            // An 11-character string of digits is far inside the long range, so the parse cannot
            // overflow before the bounds checks below run.
            bool bSuccess = long.TryParse(str, out lLong);
            if (!bSuccess)
            {
                return false;
            }
            //long下限上限チェック
            if (ConstIntegerMax < lLong)
            {
                return false;
            }

            if (ConstIntegerMin > lLong)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 定数実数型の文字列チェック
        /// MQLの値域チェック
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        internal static bool CheckConstReal(string str)
        {
            // 文字列長判定
            int length = ItemHelper.GetStringLength(str);
            // The whole literal, including sign, point and exponent, must be at most 22 characters
            // long.
            if (ConstRealMaxLength < length)
            {
                return false;
            }
            // 正規文字列判定
            string pattern = @"^[-+]?(?<significand>[0-9]*\.?[0-9]+)([eE][-+]?[0-9]+)?$";
            Regex regex = new Regex(pattern, RegexOptions.IgnoreCase);
            Match match = regex.Match(str);
            //ここでマッチング
            if (!match.Success)
            {
                return false;
            }
            // 仮数部の有効桁数判定
            string significand = match.Groups["significand"].Value;
            string digits = significand.Replace(".", "");
            string trimmedDigits = digits.Trim('0');
            // Significant digits are counted with the point removed and leading and trailing zeros
            // trimmed. For example, "0.001230" becomes "0001230" and then "123", which is 3
            // digits, and "1.0001" keeps its inner zeros and counts 5.
            if (trimmedDigits.Length > 15)
            {
                return false;
            }
            // 実数解析
            double dValue = 0;
            bool bSuccess = double.TryParse(str, out dValue);
            if (!bSuccess)
            {
                return false;
            }
            // 実数型の上下限チェック
            double abs = System.Math.Abs(dValue);

            // This rejects literals whose magnitude is above the largest value allowed, such as
            // "1.8E308".
            if (ConstRealAbsMax < abs)
            {
                return false;
            }

            // 0 は下限チェックの対象外
            if (!string.IsNullOrEmpty(trimmedDigits) && ConstRealAbsMin > abs)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 定数実数型の文字列を有効桁数に従って整形された文字列を取得する
        /// MQL内部変換にて丸めが起こると値が変わるため、
        /// 1.L-8 ⇒ 1.E-08 や 1.L+8 ⇒  1.E+08に文字列変更させない。
        /// 
        /// 有効桁数が７桁の場合　内部では丸められて表示される。
        /// 引用文字列　1.xmlファイル内
        /// 31:    <unit unitid="1">
        /// 有効桁数　2桁 引用同　85:      <precision precision="1">1.00E-08</precision>
        /// 有効桁数　2桁 引用同　93:      <precision precision="2">1.00E+08</precision>
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        internal static string FormulationConstReal(string str)
        {
            // Text that does not match the real-number pattern gives back an empty string instead
            // of an error.
            string result = string.Empty;
            // Only a minus sign is captured, in both the significand and the exponent, so a
            // leading plus is dropped from the output.
            Regex regex = new Regex(@"^((?<s_minus>-)|\+)?(?<s_num>[0-9]*\.?[0-9]+)((?<e_exponential>[eE])((?<e_minus>-)|\+)?(?<e_num>[0-9]+))?$", RegexOptions.IgnoreCase);
            Match match = regex.Match(str);

            ///判定
            if (!match.Success)
            {
                return result;
            }

            List<string> list = new List<string>();

            // Worked trace: "-00120.500e+003" gives s_minus "-", s_num "120.5" after trimming, and
            // e_num "3", so the result is "-120.5E3".
            string s_minus = match.Groups["s_minus"].Value;
            string s_num = match.Groups["s_num"].Value;
            string e_exponential = match.Groups["e_exponential"].Value;
            string e_minus = match.Groups["e_minus"].Value;
            string e_num = match.Groups["e_num"].Value;

            // -
            if (!string.IsNullOrEmpty(s_minus))
            {
                // The sign is kept even when the value is zero, so "-0" stays "-0".
                list.Add(s_minus);
            }

            // s_num
            if (!s_num.Contains("."))
            {
                /// 整形してリスト格納
                s_num = s_num.TrimStart('0');
            }
            else
            {
                /// 整形前処理　両端0削除
                s_num = s_num.Trim('0');

                /// 仮数部の一の位を０埋め
                if (s_num.IndexOf(".") == 0)
                {
                    // After the zeros at both ends are trimmed, "0.25" has become ".25", and this
                    // step restores it to "0.25".
                    s_num = "0" + s_num;
                }

                /// 整形前処理　小数点の後に内容物なし　末尾に0を追加
                if (s_num.Length - 1 == s_num.IndexOf("."))
                {
                    // A value such as "3.000" trims to "3.", and this step makes it "3.0".
                    s_num = s_num + "0";
                }

                /// 0 == s_num　ならば "0.0" == s_num と同値に出来る　"0" == s_num
                if (s_num.Equals("0.0"))
                {
                    // "0.0" or "000.000" trims to ".", which becomes "0." and then "0.0", and is
                    // finally reduced to "0".
                    s_num = "0";
                }
            }

            if (string.IsNullOrEmpty(s_num))
            {
                // A significand with no point and all zeros, such as "000", trims to empty and is
                // set back to "0".
                s_num = "0";
            }

            list.Add(s_num);


            // e 先頭の"0"を除去
            e_num = e_num.TrimStart('0');
            // An exponent made only of zeros is dropped completely, with its letter and sign, so
            // "5e-00" becomes "5".
            if (!string.IsNullOrEmpty(e_num))
            {
                // e_exponential ⇒ 大文字
                if (!string.IsNullOrEmpty(e_exponential))
                {
                    // The exponent letter is always written in upper case.
                    list.Add(e_exponential.ToUpper());
                }
                // e_minus
                if (!string.IsNullOrEmpty(e_minus))
                {
                    // Only a negative exponent sign is written out, and a positive exponent has no
                    // sign at all.
                    list.Add(e_minus);
                }
                // e_num
                list.Add(e_num);
            }

            // The parts are joined in order: sign, significand, exponent letter, exponent sign,
            // exponent digits.
            result = string.Join("", list.ToArray());

            return result;
        }

        /// <summary>
        /// 定数文字列型の文字列チェック
        /// MQLの値域チェック
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        internal static bool CheckConstString(string str)
        {
            /// 文字列長判定
            int length = ItemHelper.GetStringLength(str);
            // Strings longer than 255, as measured by ItemHelper.GetStringLength, are rejected
            // before their characters are scanned.
            if (ConstStringMaxLength < length)
            {
                return false;
            }

            // 使用文字判定
            bool ret = CheckConstStringChar(str);
            if (!ret)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// NULLバイト単体で単語ではなく、文字列の途中にあると、MQLパーサの構文エラー解析でマスクされて、
        /// XMLパーサのエラーとして伝搬しないようだ。
        /// 
        /// MQLで制御文字は使えない。
        /// おそらくC言語のEOSとの関係と思われる。
        /// 
        ///    '\n'
        ///    '\r'  
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static bool CheckConstStringChar(string value)
        {
            bool ret = true;
            // An empty string has no characters to scan and so passes.
            char[] charList = value.ToCharArray();
            foreach (char c in charList)
            {
                //'\0' <= データ <= '\x1F'
                if ('\0' <= c && '\u001F' >= c)
                {
                    ret = false;
                    break;
                }

                // == '\x7F'
                if ('\u007F' == c)
                {
                    ret = false;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// 小数点整形
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        internal static string NormalizeDouble(string str)
        {
            // Returns exactly what FormulationConstReal returns, so input that does not match
            // gives an empty string.
            string result = FormulationConstReal(str);
            return result;
        }

        public sealed partial class UsableData
        {
            //--------------------
            // static
            internal static Dictionary<V, boolDelegate> ENABLE;

            /// <summary>
            /// Each table maps a column type to a list of V keys. Each list is indexed by the
            /// integer value of a code such as MCRO_C or DATA_C, so the list order must follow the
            /// enum values.
            /// </summary>
            internal static Dictionary<TYPE, List<V>> TAG;
            internal static Dictionary<TYPE, List<V>> LOCAL;
            internal static Dictionary<TYPE, List<V>> GLOBAL;
            internal static Dictionary<TYPE, List<V>> CONST;
            internal static Dictionary<TYPE, List<V>> SYSTEM;
            internal static Dictionary<TYPE, List<V>> MACRO;

            /// <summary>
            /// These two shared delegates always return true and always return false, and can serve
            /// as values in ENABLE.
            /// </summary>
            private static boolDelegate alwaysEnabled = () => { return true; };
            private static boolDelegate alwaysDisabled = () => { return false; };

            //--------------------
            // static functions

            private UsableData() { } // static class

            internal static bool IsEnableMacro(TYPE t, MCRO_C c)
            {
                // The lookup chain is MACRO[t], then the list entry at (int)c, then the ENABLE
                // delegate for that key, and finally the delegate is called. If a key is missing
                // the dictionary indexer throws, and if the index is out of range the list indexer
                // throws. The delegate runs on every call, so the answer can change between calls.
                bool r = ENABLE[MACRO[t][(int)c]]();
                return r;
            }

            internal static bool IsEnableConst(TYPE t, DATA_C c)
            {
                // This is the same chain as IsEnableMacro, but it goes through the CONST table
                // with a DATA_C code.
                bool r = ENABLE[CONST[t][(int)c]]();
                return r;
            }
        }
    }
}
