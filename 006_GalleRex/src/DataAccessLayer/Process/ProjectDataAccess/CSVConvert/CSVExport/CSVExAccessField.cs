/*
 * Turns one access-field record, passed as the common InfoBase, into the text written to each
 * column of the access-field sheet. Each getter casts the argument to InfoAccessField, reads one
 * property and returns it as a string. Numeric codes are turned into text through the two
 * dictionaries here or CSVExCommon.dicFlag. Those dictionaries are read with the indexer, so a
 * code that is not a key throws KeyNotFoundException instead of producing an empty cell.
 */
using System;
using System.Collections.Generic;
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// ”アクセスフィールド シート”情報取得
    /// </summary>
    internal static class CSVExAccessField
    {
        /// <summary>
        /// データベースのデータ型定義一覧
        /// </summary>
        internal static Dictionary<UInt16, string> dicDataType =
             new Dictionary<UInt16, string>()
                {
                    {0, ""},
                    {1, "INTEGER"},
                    {2, "REAL"},
                    {7, "DECIMAL"},
                    {3, "NCHAR"},
                    {6, "CHAR" },
                    {4, "DATETIME"},
                    {5, "DATETIME_TZ"}
                };

        /// <summary>
        /// 入出力区分定義一覧
        /// </summary>
        internal static Dictionary<UInt16, string> dicDirection =
             new Dictionary<UInt16, string>() 
            { 
                { 2, "IN" }, 
                { 1, "OUT" }, 
                { 3, "INOUT" }
            };

        /// <summary>
        /// テーブル番号を取得
        /// </summary>
        /// <param name="infoBase"></param>
        /// <returns></returns>
        internal static string GetAccessTableNo(InfoBase infoBase)
        {
            // The `as` cast gives null for any object that is not an InfoAccessField, and the next
            // member access then throws NullReferenceException; every getter in this class has the
            // same precondition.
            InfoAccessField info = infoBase as InfoAccessField;

            // The table ID is written as a plain decimal number, for example 12 becomes "12".
            string tableNo = info.TableId.ToString();
            return tableNo;
        }

        /// <summary>
        /// 有効桁数保持を取得
        /// </summary>
        /// <param name="infoBase"></param>
        /// <returns></returns>
        internal static string GetPrecisionHold(InfoBase infoBase)
        {
            InfoAccessField info = infoBase as InfoAccessField;

            // The flag value is mapped to text through the shared CSVExCommon.dicFlag table, so it
            // must be one of that table's keys.
            string keepFg = CSVExCommon.dicFlag[info.AccuracyKeepFlg];
            return keepFg;
        }

        /// <summary>
        /// デフォルト値有無を取得
        /// </summary>
        /// <param name="infoBase"></param>
        /// <returns></returns>
        internal static string GetDefaultValueSetting(InfoBase infoBase)
        {
            InfoAccessField info = infoBase as InfoAccessField;

            // The flag is converted here on its own; GetDefaultValue reads the same flag to decide
            // whether a value is written at all.
            string defaultValueFlag = CSVExCommon.dicFlag[info.DefaultValueFlg];
            return defaultValueFlag;
        }

        /// <summary>
        /// デフォルト値を取得
        /// </summary>
        /// <param name="infoBase"></param>
        /// <returns></returns>
        internal static string GetDefaultValue(InfoBase infoBase)
        {
            InfoAccessField info = infoBase as InfoAccessField;

            string defaultValue = string.Empty;
            // Only a flag of exactly 1 produces a value; with any other flag the cell stays empty
            // and the default-value fields are not read.
            if(info.DefaultValueFlg == 1)
            {
                defaultValue = CSVExCommon.ConvertDataFormat(
                                                    info.DefaultClassCode,
                                                    0,
                                                    0,
                                                    info.DefaultConst,
                                                    info.DefaultDataTypeCode);
            }

            return defaultValue;
        }

        /// <summary>
        /// 入出力区分を取得
        /// </summary>
        /// <param name="infoBase"></param>
        /// <returns></returns>
        internal static string GetDirection(InfoBase infoBase)
        {
            InfoAccessField info = infoBase as InfoAccessField;

            string direction = string.Empty;
            // The direction is written only for table type code 2. For any other type the cell is
            // empty and FieldDirectionCode is not looked up, so an unknown code in those rows does
            // not throw.
            if(2 == info.TableTypeCode)
            {// アクセスフィールドテーブル
                // dicDirection knows only codes 1, 2 and 3 (OUT, IN, INOUT), so code 0 or 4 in a
                // type-2 row throws KeyNotFoundException.
                direction = dicDirection[info.FieldDirectionCode];
            }

            return direction;
        }

        /// <summary>
        /// アクセスフィールドNoを取得
        /// </summary>
        /// <param name="infoBase"></param>
        /// <returns></returns>
        internal static string GetAccessFieldNo(InfoBase infoBase)
        {
            InfoAccessField info = infoBase as InfoAccessField;
            // Order is written as a number, for example 5 becomes "5".
            return info.Order.ToString();
        }

        /// <summary>
        /// アクセスフィールド名を取得
        /// </summary>
        /// <param name="infoBase"></param>
        /// <returns></returns>
        internal static string GetAccessFieldName(InfoBase infoBase)
        {
            InfoAccessField info = infoBase as InfoAccessField;

            return info.FieldName;
        }

        /// <summary>
        /// DB列名を取得
        /// </summary>
        /// <param name="infoBase"></param>
        /// <returns></returns>
        internal static string GetDbFieldName(InfoBase infoBase)
        {
            InfoAccessField info = infoBase as InfoAccessField;

            return info.DbFieldName;
        }

        /// <summary>
        /// 型を取得
        /// </summary>
        /// <param name="infoBase"></param>
        /// <returns></returns>
        internal static string GetDataType(InfoBase infoBase)
        {
            InfoAccessField info = infoBase as InfoAccessField;

            // Type code 0 maps to an empty string, so an unset type gives an empty cell; codes 1
            // to 7 give the SQL type names; any larger code throws.
            string cacheSize = dicDataType[info.DbDataTypeCode];
            return cacheSize;
        }
    }
}
