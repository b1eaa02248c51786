/*
 * Turns one filter-condition record into the text values of its CSV export columns, with one
 * static method per column. Each method receives an InfoBase, casts it with `as` to
 * InfoDbNarrowingDown and reads a single property. Numeric properties become decimal strings. The
 * join and comparison codes are translated through the two shared lookup tables. The comparison
 * target is formatted by CSVExCommon.ConvertDataFormat.
 */
using System;
using System.Collections.Generic;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    internal static class CSVExDbNarrowingDown
    {
        /// <summary>
        ///条件設定の組合せ(Select)
        /// </summary>
        internal static Dictionary<ushort, String> dicCombination = new Dictionary<ushort, string>()
                                                                    {{1, "AND"},
                                                                     {2, "OR"},
                                                                     {0, "NONE"}};
        /// <summary>
        ///条件設定の条件(Select)
        /// </summary>
        internal static Dictionary<ushort, String> dicCondition = new Dictionary<ushort, string>()
                                                                  {{1, "EQUAL"},
                                                                   {2, "NOT_EQUAL"},
                                                                   {3, "HIGHER_THAN"},
                                                                   {4, "LOWER_THAN"},
                                                                   {5, "HIGHER_THAN_EQUAL"},
                                                                   {6, "LOWER_THAN_EQUAL"}};

        /// <summary>
        /// 絞込み番号を取得
        /// </summary>
        internal static string GetNarrowingDownNo(InfoBase infoBase)
        {
            InfoDbNarrowingDown info = infoBase as InfoDbNarrowingDown;
            // If infoBase is not an InfoDbNarrowingDown, the cast yields null and this member
            // access throws NullReferenceException; the same holds for every method here.
            return info.Order.ToString();
        }

        /// <summary>
        /// 条件設定の組合せを取得
        /// </summary>
        internal static string GetCombination(InfoBase infoBase)
        {
            InfoDbNarrowingDown info = infoBase as InfoDbNarrowingDown;
            // The indexer throws KeyNotFoundException for any code outside 0 to 2; for example
            // JoinTypeCode 2 gives "OR" and 0 gives "NONE".
            string strCombination = dicCombination[info.JoinTypeCode];
            return strCombination;
        }

        /// <summary>
        /// 条件設定のアクセスフィールド番号
        /// </summary>
        internal static string GetAccessFieldNo(InfoBase infoBase)
        {
            InfoDbNarrowingDown info = infoBase as InfoDbNarrowingDown;
            return info.FieldId.ToString();
        }

        /// <summary>
        /// 条件設定の条件
        /// </summary>
        internal static string GetCondition(InfoBase infoBase)
        {
            InfoDbNarrowingDown info = infoBase as InfoDbNarrowingDown;
            // Only codes 1 to 6 are mapped; code 3 yields "HIGHER_THAN", while 0 or 7 throws
            // KeyNotFoundException.
            string strCondition = dicCondition[info.CmpairingTypeCode];
            return strCondition;
        }

        /// <summary>
        /// 条件設定(比較対象)
        /// </summary>
        internal static string GetComparisonTarget(InfoBase infoBase)
        {
            InfoDbNarrowingDown info = infoBase as InfoDbNarrowingDown;
            // Passes all five comparison properties, including the constant and the data type
            // code, to the shared formatter and returns its result unchanged.
            string strValue = CSVExCommon.ConvertDataFormat(info.ComparingClassCode, info.ComparingDataTagId, info.ComparingDataId, info.ComparingConst, info.ComparingDataTypeCode);
            return strValue;
        }
    }
}
