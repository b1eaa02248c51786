/*
 * Checks whether an input value fits the attribute definition stored under a key, and returns true
 * when it does. Check finds the definition row in a static cache or, on a miss, loads it through
 * AttributeDataIf and caches it. It then picks a checker by the row's data type code: text goes to
 * a length-and-pattern check, numbers and IP addresses go to an inclusive range check, and
 * constants go to a defined-list check. Entries are only ever added to the cache. A row therefore
 * stays in effect for every later call with the same key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common
{
    /// <summary>
    /// 属性を取得し
    /// 入力値が属性定義外でないかを判定する
    /// </summary>
    public static class AttributeHelper
    {
        /// <summary>
        /// 属性情報のキー
        /// </summary>
        public static class AttributeCollection
        {
            public const string ACCESS_FIELD_DATA_TYPE = "ACCESS_FIELD_DATA_TYPE";
            public const string ACCESS_FIELD_DATA_TYPE_PROC = "ACCESS_FIELD_DATA_TYPE_PROC";
        }

        #region データタイプ定数

        /// <summary>
        /// データタイプ定数（文字）
        /// ※Mu1::グローバルパラメータ（パラメータデータ）２．１．１ MUPItemType
        /// <remarks> 変更履歴 MU2_R28.01_開発 #8775対応</remarks>
        /// </summary>
        private static readonly decimal m_dataTypeString = 1;

        /// <summary>
        /// データタイプ定数（数値）
        /// <remarks> 変更履歴 MU2_R28.01_開発 #8775対応</remarks>
        /// </summary>
        private static readonly decimal m_dataTypeNumber = 2;

        /// <summary>
        /// データタイプ定数（定数）
        /// <remarks> 変更履歴 MU2_R28.01_開発 #8775対応</remarks>
        /// </summary>
        private static readonly decimal m_dataTypeConstants = 3;

        /// <summary>
        /// データタイプ定数（IPアドレス）
        /// <remarks> 変更履歴 MU2_R28.01_開発 #8775対応</remarks>
        /// </summary>
        private static readonly decimal m_dataTypeIpAddress = 6;

        #endregion

        /// <summary>
        /// 入力値チェック用属性のキャッシュ
        /// 属性IDをキーとする
        /// <remarks> 変更履歴 MU2_R28.01_開発 #8775対応</remarks>
        /// </summary>
        private static Dictionary<string, DataRow> m_AttributeData = new Dictionary<string, DataRow>();

        /// <summary>
        /// 値がキーの属性情報で定義された値・条件を満たすかを判定する
        /// </summary>
        /// <param name="key">メッセージ通過情報のID属性</param>
        /// <param name="value">メッセージ通過情報の入力値</param>
        /// <returns>入力値が属性定義を満たす場合True。それ以外の場合False。</returns>
        /// <remarks> 変更履歴 MU2_R28.01_開発 #8775対応</remarks>
        public static bool Check(string key, object value)
        {
            // rc stays false when the data type code matches none of the four constants, so an
            // unrecognised type fails the check.
            bool rc = false;

            // 属性情報をデータベースから取得
            DataSet dataSet = new DataSet();
            DataRow row;

            // キャッシュに属性がない場合だけDBから属性情報を取得
            // 毎回、接続しているとパフォーマンスが劣化（7秒程度増える）
            if (m_AttributeData.ContainsKey(key))
            {
                // A cached row is reused as is and is never reloaded by this class, so changes
                // made to the attribute data afterwards are not seen for that key.
                row = m_AttributeData[key];
            }
            else
            {
                // Runs only on a cache miss, and only a successful lookup is cached.
                AttributeDataIf.GetItemAttrInfoData(key, out dataSet);

                // 属性テーブルが無い、または行が無かった場合
                if ((null == dataSet.Tables[CommonLayerConst.AttrInfoDataTableName])
                    || (0 == dataSet.Tables[CommonLayerConst.AttrInfoDataTableName].Rows.Count))
                {
                    // 入力値の範囲外として取り扱わない
                    return true;
                }

                // Only the first row is used.
                row = dataSet.Tables[CommonLayerConst.AttrInfoDataTableName].Rows[0];
                // 属性情報をキャッシュ
                m_AttributeData.Add(key, row);
            }

            // データタイプ別の判定関数を呼び出す
            decimal datatype = (decimal)row[CommonLayerConst.DataTypeCodeColumn];
            // The data type column is unboxed as decimal, so it must hold a decimal. Type 6 (IP
            // address) shares the numeric range check with type 2.
            if (m_dataTypeString == datatype)
            {
                // value must not be null, because ToString is called on it directly.
                rc = CheckString(row, value.ToString());
            }
            else if ((m_dataTypeNumber == datatype) || (m_dataTypeIpAddress == datatype))
            {
                // (ushort)value is an unbox, so value must be a boxed ushort exactly; a boxed int
                // throws InvalidCastException here.
                rc = CheckNumber(row, (ushort)value);
            }
            else if (m_dataTypeConstants == datatype)
            {
                rc = CheckConstans(row, (ushort)value);
            }
            
            return rc;
        }

        /// <summary>
        /// 属性情報データをもとに文字列の入力値判定を行う
        /// </summary>
        /// <param name="row">属性情報データ</param>
        /// <param name="value">文字列</param>
        /// <remarks> 変更履歴 MU2_R28.01_開発 #8775対応</remarks>
        private static bool CheckString(DataRow row, string value)
        {
            // Succeeds only when both length limits and the pattern are all non-null; if any of
            // them is NULL the result is false. For example, with limits 1 and 8, "ABC" passes the
            // length test and the pattern then decides.
            bool rc = false;

            // 文字列の長さを取得
            object minLength = row[CommonLayerConst.MinLengthColumn];
            object maxLength = row[CommonLayerConst.MaxLengthColumn];
            if ((DBNull.Value != minLength) && (DBNull.Value != maxLength))
            {
                decimal lMin = (decimal)minLength;
                decimal lMax = (decimal)maxLength;

                // 文字数かどうかを判定
                if ((value.Length >= lMin) && (value.Length <= lMax))
                {
                    // 正規表現テーブルを取得
                    object regular = row[CommonLayerConst.RegularExpressionStrColumn];
                    if (DBNull.Value != regular)
                    {
                        // 正規表現で文字が入力可能なことを判定
                        string strRegular = (string)regular;
                        // Regex.IsMatch finds a match anywhere in the string unless the pattern
                        // anchors itself with ^ and $, so a partial match is enough.
                        rc = Regex.IsMatch(value, strRegular);
                    }
                }
            }

            return rc;
        }

        /// <summary>
        /// 属性テーブルの定義値と比較し入力値判定を行う
        /// </summary>
        /// <param name="row">属性情報データ</param>
        /// <param name="value">0～2^16の値</param>
        /// <remarks> 変更履歴 MU2_R28.01_開発 #8775対応</remarks>
        private static bool CheckNumber(DataRow row, ushort value)
        {
            // Both limits are inclusive, and a NULL on either side rejects the value. For example,
            // with limits 0 and 100, 100 passes and 101 fails.
            bool rc = false;

            // 数値の範囲を取得
            object lowerLimit = row[CommonLayerConst.LowerLimitColumn];
            object upperLimit = row[CommonLayerConst.UpperLimitColumn];
            if ((DBNull.Value != lowerLimit) && (DBNull.Value != upperLimit))
            {
                decimal dLow = (decimal)lowerLimit;
                decimal dUp = (decimal)upperLimit;

                // 数値範囲かどうかを判定
                if (((decimal)value >= dLow) && ((decimal)value <= dUp))
                {
                    rc = true;
                }
                else
                {
                    rc = false;
                }
            }

            return rc;
        }

        /// <summary>
        /// 属性テーブルの定義値と比較し入力値判定を行う
        /// </summary>
        /// <param name="row">属性情報データ</param>
        /// <param name="value">0～2^16の値</param>
        /// <remarks> 変更履歴 MU2_R28.01_開発 #8775対応</remarks>
        private static bool CheckConstans(DataRow row, ushort value)
        {
            // Returns false when the constants column is NULL, whatever the value is.
            bool rc = false;

            // 定数の定義値を取得
            // DBからはprocedure[IN, THEN, END]のようなリスト型で返ってくる
            object consts = row[CommonLayerConst.ConstantsColumn];
            object option = row[CommonLayerConst.OptionColumn];
            if (DBNull.Value != consts)
            {
                // The constants text is turned into ushort values by
                // DataType.GetAttributeConstansList before the comparison.
                List<ushort> listConst = DataType.GetAttributeConstansList(consts.ToString());

                // 定義に含まれるかを判定
                if (listConst.Exists(cons => (cons == value)))
                {
                    rc = true;
                }
                // 定義に含まれない場合、オプションが有効なら0を許可する
                else if ((0 == value) && (bool)option)
                {
                    rc = true;
                }
            }

            return rc;
        }
    }
}
