/*
 * An immutable data item for a category, tag, ID, value and constant data type, with a display
 * string built once by MakeText in the constructor. MakeText picks a formatter by category number:
 * device tag, local, global or system variable, constant, macro, or operation. Each formatter
 * joins a DataCommon prefix with names, values or resource text. ToString returns the cached text.
 * Equals compares the category, tag, ID, value and constant type, but not the names or the text.
 */
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using System;
using System.Text;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Data
{
    /// <summary>
    /// データクラス
    /// </summary>
    public class Data : IEquatable<Data>
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="category">カテゴリ</param>
        /// <param name="tag">タグ</param>
        /// <param name="id">ID</param>
        /// <param name="value">値</param>
        /// <param name="constDataType">定数型の時のみ、型を指定する</param>
        public Data(ushort category, ushort tag, ushort id
            , string value
            , ushort constDataType
            , string name, string subName)
        {
            Category = category;
            Tag = tag;
            ID = id;
            Value = value;
            ConstDataType = constDataType;
            Name = name;
            SubName = subName;

            // The text is computed only here, and the properties have private setters, so the
            // cached string never falls out of step with the fields.
            Text = MakeText(category, id, value, constDataType, name, subName);
        }
        #endregion

        #region デフォルト値

        /// <summary>
        /// 空データ
        /// </summary>
        public static readonly Data Empty = new Data(0, 0, 0, string.Empty, 0, string.Empty, string.Empty);

        #endregion

        #region プロパティ

        /// <summary>
        /// カテゴリID
        /// </summary>
        public ushort Category
        {
            get;
            private set;
        }

        /// <summary>
        /// タグ
        /// </summary>
        public ushort Tag
        {
            get;
            private set;
        }

        /// <summary>
        /// ID
        /// </summary>
        public ushort ID
        {
            get;
            private set;
        }

        /// <summary>
        /// セットタグ内のデータの型を取得する
        /// </summary>
        public ushort ConstDataType
        {
            get;
            private set;
        }

        /// <summary>
        /// 値（状態数値名）
        /// </summary>
        public string Value
        {
            get;
            private set;
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get;
            private set;
        }

        /// <summary>
        /// 副名称
        /// </summary>
        public string SubName
        {
            get;
            private set;
        }

        #endregion

        #region 内部プロパティ

        /// <summary>
        /// 表示用文字列
        /// </summary>
        private string Text
        {
            get;
            set;
        }
        #endregion

        public override string ToString()
        {
            return Text;
        }

        /// <summary>
        /// Name and SubName are not compared, so two items that differ only in their names count as
        /// equal.
        /// </summary>
        public bool Equals(Data other)
        {
            return Category == other.Category
                && Tag == other.Tag
                && ID == other.ID
                && Value == other.Value
                && ConstDataType == other.ConstDataType;
        }

        #region テキスト構成用

        /// <summary>
        /// 表示条件作成
        /// </summary>
        /// <param name="category">カテゴリ</param>
        /// <param name="id">ID</param>
        /// <param name="value">値(Const以外はnull)</param>
        /// <param name="constDataType">データ型(Const以外はnull)</param>
        /// <returns>表示用テキスト</returns>
        private static string MakeText(ushort category, ushort id, string value, ushort constDataType, string name, string subName)
        {
            string text = string.Empty;
            // Categories are tested in this order. A value that matches no branch, including the
            // DataCategory checks, leaves the text empty.
            if (1 == category)
            {
                // Category 1 uses both names, joined with a dot after the device tag prefix.
                text = MakeTextDeviceTag(name, subName);
            }
            else if (4 == category)
            {
                text = MakeTextVariableLocal(name);
            }
            else if (2 == category)
            {
                text = MakeTextVariableGlobal(name);
            }
            else if (3 == category)
            {
                text = MakeTextVariableSystem(name);
            }
            else if (101 == category)
            {
                // Category 101 is the only one that uses the constant data type.
                text = MakeTextConst(constDataType, value);
            }
            else if (DataCategory.IsMacro(category))
            {
                text = MakeTextMacro(category, value);
            }
            else if (DataCategory.IsOperation(category))
            {
                // Operation text depends on the ID and not on the value.
                text = MakeTextOperation(category, id);
            }
            return text;
        }

        /// <summary>
        /// デバイスタグの表示テキスト作成
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="subName">副名称</param>
        /// <returns>デバイスタグの表示テキスト</returns>
        public static string MakeTextDeviceTag(string name, string subName)
        {
            StringBuilder blText = new StringBuilder();
            blText.Append(DataCommon.PrefixDeviceTag);
            // For example, name "A" and subName "B" give the device tag prefix followed by "A.B".
            blText.Append(name);
            blText.Append(".");
            blText.Append(subName);
            return blText.ToString();
        }

        /// <summary>
        /// ローカル変数用表示テキスト作成
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>ローカル変数用表示テキスト</returns>
        public static string MakeTextVariableLocal(string name)
        {
            StringBuilder blText = new StringBuilder();
            blText.Append(DataCommon.PrefixVariableLocal);
            blText.Append(name);
            return blText.ToString();
        }

        /// <summary>
        /// グローバル変数用表示テキスト作成
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>グローバル変数用表示テキスト</returns>
        public static string MakeTextVariableGlobal(string name)
        {
            StringBuilder blText = new StringBuilder();
            blText.Append(DataCommon.PrefixVariableGlobal);
            blText.Append(name);
            return blText.ToString();
        }

        /// <summary>
        /// システム定義変数用表示テキスト作成
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>グシステム定義変数用表示テキスト</returns>
        public static string MakeTextVariableSystem(string name)
        {
            StringBuilder blText = new StringBuilder();
            blText.Append(DataCommon.PrefixVariableSystem);
            blText.Append(name);
            return blText.ToString();
        }

        /// <summary>
        /// 定数用表示テキスト作成
        /// </summary>
        /// <param name="constDataType">定数型</param>
        /// <param name="value">値</param>
        /// <returns>定数用表示テキスト</returns>
        public static string MakeTextConst(ushort constDataType, string value)
        {
            StringBuilder blText = new StringBuilder();

            // The type is tested as integer, then real, then string. A type that matches none of
            // these gives an empty string with no prefix.
            if (DataType.IsInteger(constDataType))
            {
                blText.Append(DataCommon.PrefixConstInteger);
                blText.Append(value);
            }
            else if (DataType.IsReal(constDataType))
            {
                blText.Append(DataCommon.PrefixConstReal);
                blText.Append(value);
            }
            else if (DataType.IsString(constDataType))
            {
                // Only string constants are wrapped in double quotes. Integer and real values are
                // appended as they are.
                blText.Append(DataCommon.PrefixConstString);
                blText.Append("\"");
                blText.Append(value);
                blText.Append("\"");
            }
            return blText.ToString();
        }

        /// <summary>
        /// マクロ型用表示テキスト作成
        /// </summary>
        /// <param name="category">カテゴリ</param>
        /// <param name="value">マクロ型</param>
        /// <returns>マクロ型用表示テキスト</returns>
        public static string MakeTextMacro(ushort category, string value)
        {
            StringBuilder blText = new StringBuilder();

            // The macro prefix is always written, so a category that matches none of 201 to 207
            // still returns the prefix alone.
            blText.Append(DataCommon.PrefixMacro);
            if (201 == category)
            {
                blText.Append(Properties.Resources.CommonDefine_MacroType_FailActionNo);
            }
            else if (202 == category)
            {
                blText.Append(Properties.Resources.CommonDefine_MacroType_PreviousValue);
            }
            else if (203 == category)
            {
                blText.Append(Properties.Resources.CommonDefine_MacroType_TriggerDateTime);
            }
            else if (204 == category)
            {
                blText.Append(Properties.Resources.CommonDefine_MacroType_JobDateTime);
            }
            else if (205 == category)
            {
                blText.Append(Properties.Resources.CommonDefine_MacroType_ServerDateTime);
            }
            else if (206 == category)
            {
                // Category 206 is the only macro that carries a value, which is appended after a
                // dot and in quotes.
                blText.Append(Properties.Resources.CommonDefine_MacroType_DateTimeString);
                blText.Append(".");
                blText.Append("\"");
                blText.Append(value);
                blText.Append("\"");
            }
            else if (207 == category)
            {
                blText.Append(Properties.Resources.CommonDefine_MacroType_TriggerMonitoringTime);
            }

            return blText.ToString();
        }

        /// <summary>
        /// 時刻種別・日時演算種別用表示テキスト作成
        /// </summary>
        /// <param name="category">カテゴリ</param>
        /// <param name="id">ID</param>
        /// <returns>時刻用表示テキスト</returns>
        public static string MakeTextOperation(ushort category, ushort id)
        {
            StringBuilder blText = new StringBuilder();

            // Categories other than 301 and 302 give an empty string. Within 301 and 302, an ID
            // outside the handled range leaves only the prefix.
            if (301 == category)
            {
                blText.Append(DataCommon.PrefixOperationDateTime);
                // For category 301, IDs 1 to 6 select the year, month, day, hour, minute and
                // second elements in that order.
                if (1 == id)
                {
                    blText.Append(DataCommon.DateTimeElemYear);
                }
                else if (2 == id)
                {
                    blText.Append(DataCommon.DateTimeElemMonth);
                }
                else if (3 == id)
                {
                    blText.Append(DataCommon.DateTimeElemDay);
                }
                else if (4 == id)
                {
                    blText.Append(DataCommon.DateTimeElemHour);
                }
                else if (5 == id)
                {
                    blText.Append(DataCommon.DateTimeElemMinute);
                }
                else if (6 == id)
                {
                    blText.Append(DataCommon.DateTimeElemSecond);
                }
            }
            else if (302 == category)
            {
                blText.Append(DataCommon.PrefixOperationPrecision);
                // For category 302, ID 1 selects the low precision text and ID 2 selects the high
                // one.
                if (1 == id)
                {
                    blText.Append(DataCommon.PrecisionLow);
                }
                else if (2 == id)
                {
                    blText.Append(DataCommon.PrecisionHigh);
                }
            }

            return blText.ToString();
        }

        #endregion
    }
}
