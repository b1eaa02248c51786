/*
 * Holds one field's table-definition record: table type, table name, field name, data type and key
 * class. All five are SqlTypes values, so a database null can be carried as it is. The constructor
 * copies its five arguments into the matching fields without any checks.
 */
using System.Data.SqlTypes;
using GalleRex.MESInterfaceUnit.ApplicationSetting;


namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common
{
    /// <summary>
    /// テーブル定義情報１フィールド分の構造
    /// </summary>
    internal struct FieldDefinitionStruct
    {
        /// <summary>
        /// テーブル種別
        /// </summary>
        internal SqlDecimal TableTypeData;
        /// <summary>
        /// テーブル名
        /// </summary>
        internal SqlString TableNameData;
        /// <summary>
        /// フィールド名
        /// </summary>
        internal SqlString FieldNameData;
        /// <summary>
        /// データ型
        /// </summary>
        internal SqlDecimal DataTypeData;
        /// <summary>
        /// キー区分
        /// </summary>
        internal SqlDecimal PrimaryKeyData;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal FieldDefinitionStruct(SqlDecimal tableType, SqlString tableName, SqlString fieldName, SqlDecimal dataType, SqlDecimal primaryKey)
        {
            TableTypeData = tableType;
            TableNameData = tableName;
            FieldNameData = fieldName;
            DataTypeData = dataType;
            PrimaryKeyData = primaryKey;
        }
    }
}
