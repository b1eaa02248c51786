/*
 * Maps one InfoPjdFields record to the values written into the field definition and field entry
 * columns on import. Each method takes the record as InfoBase, casts it with as and returns a
 * boxed value; a record of another type gives null, and the first member access then throws
 * NullReferenceException. Numeric text goes through UInt16.TryParse with 0 as the fallback, and
 * coded text goes through lookup tables in CSVImAccessField and CSVImCommon with a fixed default
 * when the key is absent. The methods keep no state and can be called in any order.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// フィールド管理情報
    /// </summary>
    internal static class CSVImPjdFields
    {
        #region DATA_ACCESS_TABLE_FIELD

        /// <summary>
        /// テーブルID
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>テーブルID</returns>
        internal static object GetTableId(InfoBase infoBase)
        {
            InfoPjdFields info = infoBase as InfoPjdFields;

            object tableId = 0;

            UInt16 tempTableId;
            // TryParse fails on empty, non-numeric, negative or above-65535 text; e.g. "12" gives
            // 12, while "70000" or "" leave the 0 set above.
            if (UInt16.TryParse(info.AccessTableNo, out tempTableId))
            {
                tableId = tempTableId;
            }

            return tableId;
        }
        /// <summary>
        /// フィールドID
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>フィールドID</returns>
        internal static object GetFieldId(InfoBase infoBase)
        {
            InfoPjdFields info = infoBase as InfoPjdFields;

            object fieldId = 0;

            UInt16 tempFieldId;
            // Same rule as GetTableId, applied to AccessFieldNo.
            if (UInt16.TryParse(info.AccessFieldNo, out tempFieldId))
            {
                fieldId = tempFieldId;
            }

            return fieldId;
        }

        /// <summary>
        /// アクセスフィールド名
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>アクセスフィールド名</returns>
        internal static object GetFieldName(InfoBase infoBase)
        {
            InfoPjdFields info = infoBase as InfoPjdFields;

            return info.AccessFieldName;
        }

        /// <summary>
        /// データベースフィールド名
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>データベースフィールド名</returns>
        internal static object GetDbFieldName(InfoBase infoBase)
        {
            InfoPjdFields info = infoBase as InfoPjdFields;

            return info.DbFieldName;
        }

        /// <summary>
        /// データ型コード
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>データ型コード</returns>
        internal static object GetDbDataTypeCode(InfoBase infoBase)
        {
            InfoPjdFields info = infoBase as InfoPjdFields;

            // The default is the entry stored under key (UInt16)0, replaced only when the table
            // contains the record's DataType, so an unknown or misspelled type falls back to that
            // entry.
            object dataTypeCode = CSVImAccessField.dicDataType[(UInt16)0];

            if (CSVImAccessField.dicDataType.Contains(info.DataType))
            {
                dataTypeCode = CSVImAccessField.dicDataType[info.DataType];
            }

            return dataTypeCode;
        }

        /// <summary>
        /// 精度保持有無フラグ
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>精度保持有無フラグ</returns>
        internal static object GetAccuracyKeepFlg(InfoBase infoBase)
        {
            InfoPjdFields info = infoBase as InfoPjdFields;

            // Missing or unrecognised PrecisionHold text falls back to the entry stored under
            // "DISABLE".
            object accuracyKeepFlg = CSVImCommon.dicFlag["DISABLE"];

            if (CSVImCommon.dicFlag.ContainsKey(info.PrecisionHold))
            {
                accuracyKeepFlg = CSVImCommon.dicFlag[info.PrecisionHold];
            }

            return accuracyKeepFlg;
        }

        /// <summary>
        /// デフォルト値有無フラグ
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>デフォルト値有無フラグ</returns>
        internal static object GetDefaultValueFlg(InfoBase infoBase)
        {
            InfoPjdFields info = infoBase as InfoPjdFields;

            // Same fallback as GetAccuracyKeepFlg, applied to DefaultValueSetting.
            object defaultValueFlg = CSVImCommon.dicFlag["DISABLE"];

            if (CSVImCommon.dicFlag.ContainsKey(info.DefaultValueSetting))
            {
                defaultValueFlg = CSVImCommon.dicFlag[info.DefaultValueSetting];
            }

            return defaultValueFlg;
        }

        /// <summary>
        /// デフォルト値分類コード
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>デフォルト値分類コード</returns>
        internal static object GetDefaultClassCode(InfoBase infoBase)
        {
            InfoPjdFields info = infoBase as InfoPjdFields;

            // DefaultValue is dereferenced without a check, so a record whose DefaultValue is null
            // throws here and in the two methods below.
            object defaultClassCode = info.DefaultValue.ClassCode;

            return defaultClassCode;
        }

        /// <summary>
        /// デフォルト値定数
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>デフォルト値定数</returns>
        internal static object GetDefaultConst(InfoBase infoBase)
        {
            InfoPjdFields info = infoBase as InfoPjdFields;

            object defaultConst = info.DefaultValue.Const;

            return defaultConst;
        }

        /// <summary>
        /// デフォルト値データ型コード
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>デフォルト値データ型コード</returns>
        internal static object GetDefaultDataTypeCode(InfoBase infoBase)
        {
            InfoPjdFields info = infoBase as InfoPjdFields;

            object defaultDataTypeCode = info.DefaultValue.DataTypeCode;

            return defaultDataTypeCode;
        }

        #endregion

        #region DATA_ACCESS_FIELD_ENTRY

        /// <summary>
        /// フィールド入出力区分
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>フィールド入出力区分</returns>
        internal static object GetFieldDirectionCode(InfoBase infoBase)
        {
            InfoPjdFields info = infoBase as InfoPjdFields;

            // Same lookup pattern as GetDbDataTypeCode, using dicDirection and the record's
            // Direction text.
            object dataTypeCode = CSVImAccessField.dicDirection[(UInt16)0];

            if (CSVImAccessField.dicDirection.Contains(info.Direction))
            {
                dataTypeCode = CSVImAccessField.dicDirection[info.Direction];
            }

            return dataTypeCode;
        }

        /// <summary>
        /// 順序
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>順序</returns>
        internal static object GetOrder(InfoBase infoBase)
        {
            InfoPjdFields info = infoBase as InfoPjdFields;

            object order = 0;

            UInt16 tempOrder;
            // Order is parsed from AccessFieldNo, the same text GetFieldId parses, so for one
            // record both return the same number.
            if (UInt16.TryParse(info.AccessFieldNo, out tempOrder))
            {
                order = tempOrder;
            }

            return order;
        }

        /// <summary>
        /// 論理削除フラグ
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>論理削除フラグ</returns>
        internal static object GetDeleteFlg(InfoBase infoBase)
        {
            // The argument is never read; every entry gets 0.
            object deleteFlg = 0;

            return deleteFlg;
        }

        #endregion
    }
}
