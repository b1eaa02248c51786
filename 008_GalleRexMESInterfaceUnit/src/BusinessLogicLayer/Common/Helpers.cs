/*
 * Declares a static helper class and an internal value type that groups five SQL-typed values
 * describing one table field; the struct's constructor stores each argument in the matching field.
 */
using System.Data;
using System.Data.SqlTypes;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common
{
    /// <summary>
    /// Helper関連での共通的なクラス
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// CommonConvert共通処理
        /// </summary>
        /// <param name="dtSrc"></param>
        /// <returns></returns>
        public static DataSet CommonConvert(DataTable dtSrc, ref DataTable dtDst)
        {
            return null;
        }
    }

	/// <summary>
	/// SqlDecimal and SqlString let each part hold SQL NULL, so a definition built from a database
	/// row can keep a missing value instead of being forced to a default.
	/// </summary>
	internal struct FieldDefinitionStruct
	{
		internal SqlDecimal	TableTypeData;
		internal SqlString	TableNameData;
		internal SqlString	FieldNameData;
		internal SqlDecimal	DataTypeData;
		internal SqlDecimal	PrimaryKeyData;
		
		internal FieldDefinitionStruct(SqlDecimal tableType, SqlString tableName, SqlString fieldName, SqlDecimal dataType, SqlDecimal primaryKey)
		{
			this.TableTypeData = tableType;
			this.TableNameData = tableName;
			this.FieldNameData = fieldName;
			this.DataTypeData = dataType;
			this.PrimaryKeyData = primaryKey;
		}
	}
}
