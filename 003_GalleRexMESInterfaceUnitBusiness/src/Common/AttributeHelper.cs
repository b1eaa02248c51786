/*
 * Validates an input value against attribute rules looked up by key, and caches the rule row per
 * key for the life of the process. Check picks a validator from the row's data type code. Strings
 * must fall within a length range and match a regular expression, numbers and IP addresses must
 * fall within an inclusive limit range, and constants must be in a list of allowed values. A key
 * with no attribute table passes unchecked, while a known row with an unhandled type code fails.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common
{
    public static class AttributeHelper
    {
        #region データタイプ定義

        /// <summary>
        /// 文字列
        /// </summary>
        private const decimal m_dataTypeString = 1;

        /// <summary>
        /// 数値
        /// </summary>
        private const decimal m_dataTypeNumber = 2;

        /// <summary>
        /// 定数
        /// </summary>
        private const decimal m_dataTypeConstants = 3;

        /// <summary>
        /// IPアドレス
        /// </summary>
        private const decimal m_dataTypeIpAddress = 6;

        #endregion

        /// <summary>
        /// Rows fetched by Check, keyed by attribute key; entries are added once and never removed
        /// or refreshed, so later calls with the same key skip the lookup.
        /// </summary>
        private static Dictionary<string, DataRow> m_AttributeData = new Dictionary<string, DataRow>();

        public static bool Check(string key, object value)
        {
            bool ret = false;
            DataSet ds = new DataSet();

            // 属性データ(アイテム属性情報を再取得)
            DataRow row;
            if (m_AttributeData.ContainsKey(key))
            {
                row = m_AttributeData[key];
            }
            else
            {
                // Only reached on a cache miss; a key whose attribute table is missing is not
                // cached, so it is looked up again on every call.
                AttributeDataIf.GetItemAttrInfoData(key, out ds);

                // 属性情報データがない場合、入力チェックを行わない
                if (ds.Tables[CommonLayerConst.AttrInfoDataTableName] == null)
                {
                    return true;
                }

                // Only the first row of the attribute table is used and cached, so the table must
                // hold at least one row.
                row = ds.Tables[CommonLayerConst.AttrInfoDataTableName].Rows[0];
                m_AttributeData.Add(key, row);
            }

            // The column must hold a boxed decimal, since this unboxing cast fails on any other
            // type or on DBNull.
            decimal dataTypecode = (decimal)row[CommonLayerConst.DataTypeCodeColumn];

            // 11.データタイプコードによって入力チェックを行う
            if (dataTypecode == m_dataTypeString)
            {
                ret = CheckString(row, value.ToString());
            }
            else if (dataTypecode == m_dataTypeNumber
                    || dataTypecode == m_dataTypeIpAddress)
            {
                // The value must be a boxed ushort for this cast to succeed, so an IP address is
                // checked as a single 16-bit number against the same limits as a plain number.
                ret = CheckNumber(row, (ushort)value);
            }
            else if (dataTypecode == m_dataTypeConstants)
            {
                ret = CheckConstans(row, (ushort)value);
            }

            // Stays false for any type code other than 1, 2, 3 or 6.
            return ret;
        }

        /// <summary>
        /// Fails when either length bound or the pattern is DBNull, so a string attribute needs all
        /// three set to accept anything.
        /// </summary>
        private static bool CheckString(DataRow row, string value)
        {
            bool ret = false;
            object minLengthColumn = row[CommonLayerConst.MinLengthColumn];
            object maxLengthColumn = row[CommonLayerConst.MaxLengthColumn];

            // 最小桁数以上、最大桁数以下を判定する
            if (DBNull.Value != minLengthColumn && DBNull.Value != maxLengthColumn)
            {
                decimal minLength = (decimal)minLengthColumn;
                decimal maxLength = (decimal)maxLengthColumn;

                if (value.Length >= minLength && value.Length <= maxLength)
                {
                    object regularExpressionColumn = row[CommonLayerConst.RegularExpressionStrColumn];

                    // 正規表現で判定する
                    if (regularExpressionColumn != DBNull.Value)
                    {
                        string regularExpression = (string)regularExpressionColumn;

                        // IsMatch succeeds on a match anywhere in the value unless the pattern is
                        // anchored; with bounds 1 and 8, "AB12" has length 4 and then only needs
                        // the pattern to find a match.
                        ret = Regex.IsMatch(value, regularExpression);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Both limits are inclusive and both must be set: with limits 1 and 100, value 100 passes,
        /// 0 and 101 fail, and a DBNull limit fails every value.
        /// </summary>
        private static bool CheckNumber(DataRow row, ushort value)
        {
            bool ret = false;
            object lowerLimitColumn = row[CommonLayerConst.LowerLimitColumn];
            object upperLimitColumn = row[CommonLayerConst.UpperLimitColumn];

            // 下限値以上、上限値以下を判定する
            if (DBNull.Value != lowerLimitColumn && DBNull.Value != upperLimitColumn)
            {
                decimal lowerLimit = (decimal)lowerLimitColumn;
                decimal upperLimit = (decimal)upperLimitColumn;

                if (value >= lowerLimit && value <= upperLimit)
                {
                    ret = true;
                }
                else
                {
                    ret = false;
                }
            }

            return ret;
        }

        private static bool CheckConstans(DataRow row, ushort value)
        {
            bool ret = false;
            object constantsColumn;
            object optionColumn;

            // 20.入力値が属性情報の定数値のいずれか一致を判定する
            // サイクリック更新タイムアウト時間の場合はＳｅＴ／ＧｅＴの定数値で定数値の数値の判定をしているので
            // 構成定数値は数値型にて判定させます

            constantsColumn = row[CommonLayerConst.ConstantsColumn];
            optionColumn = row[CommonLayerConst.OptionColumn];

            // 現状定数値で途中に抜けがあるものがない為上記判定方法で問題ない
            if (DBNull.Value != constantsColumn)
            {
                List<ushort> constansList = DataType.GetAttributeConstansList(constantsColumn.ToString());

                // A value in the parsed constant list passes; otherwise 0 also passes when the
                // option column is true, and that column is read only in this case, where it must
                // hold a boolean.
                if (constansList.Exists(cd => cd == value))
                {
                    ret = true;
                }
                else if (value == 0 && (Boolean)optionColumn)
                {
                    ret = true;
                }
            }

            return ret;
        }
    }
}
