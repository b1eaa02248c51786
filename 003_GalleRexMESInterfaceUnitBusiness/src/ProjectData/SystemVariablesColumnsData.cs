/*
 * Typed wrapper around one `SystemVariables` `DataRow`. Each property reads its column through a
 * `ColumnsData` conversion helper and writes the raw value back into the same row. An instance
 * either builds a fresh detached row from the `SYSTEM_VARIABLE` table definition or wraps a row it
 * is given. `GetLists` wraps every row of a table. `ChangeID` rewrites the system variable ID when
 * a matching ID-change entry exists.
 */
using System.Collections.Generic;
using System.Data;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// SystemVariablesテーブルのカラムインスタンスの情報を保持
    /// </summary>
    internal class SystemVariablesColumnsData : ColumnsData
    {
        #region コンストラクタ

        public SystemVariablesColumnsData()
        {
            // 新行生成
            DataTable dt = new DataTable();
            // The `DataTable` created above is replaced through the out argument; the table only
            // exists to give `NewRow` the definition's columns.
            TableDefinition.CreateDataTable( (ushort)DefinitionID.SYSTEM_VARIABLE,
                                                DefinitionObjects.SystemVariablesTableDefinition.TABLE_NAME,
                                                out dt );
            // `NewRow` does not add the row to `dt`, so the row stays detached until some caller
            // adds it to a table.
            Row = dt.NewRow();
        }
        public SystemVariablesColumnsData( DataRow row )
        {
            // Setters write to `Row`, which here is assigned the row passed in, so writes go to
            // that row rather than to a copy made by this constructor.
            Row = row;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// コラムインスタンスのSysVarColumnの値
        /// </summary>
        public ushort SystemVariableId
        {
            get
            {
                // Reads go through `ColumnsData.ToUInt16` instead of a direct cast, so null or
                // `DBNull` handling is decided there; every ushort property below follows this
                // pattern.
                return ColumnsData.ToUInt16(
                    Row[DefinitionObjects.SystemVariablesTableDefinition.COLUMNS_SYSTEM_VARIABLE_ID] );
            }
            set
            {
                // The ushort is stored boxed, so the column type from the table definition has to
                // accept that value.
                Row[DefinitionObjects.SystemVariablesTableDefinition.COLUMNS_SYSTEM_VARIABLE_ID] = value;
            }
        }
        /// <summary>
        /// コラムインスタンスのSysVarColumnの値
        /// </summary>
        public string SystemVariableName
        {
            get
            {
                // String properties read through `ColumnsData.ToString` in the same way.
                return ColumnsData.ToString(
                    Row[DefinitionObjects.SystemVariablesTableDefinition.COLUMNS_SYSTEM_VARIABLE_NAME] );
            }
            set
            {
                Row[DefinitionObjects.SystemVariablesTableDefinition.COLUMNS_SYSTEM_VARIABLE_NAME] = value;
            }
        }
        /// <summary>
        /// コラムインスタンスのBufferAddressカラムの値
        /// </summary>
        public ushort BufferAddress
        {
            get
            {
                return ColumnsData.ToUInt16(
                    Row[DefinitionObjects.SystemVariablesTableDefinition.COLUMNS_BUFFAR_ADDRESS] );
            }
            set
            {
                Row[DefinitionObjects.SystemVariablesTableDefinition.COLUMNS_BUFFAR_ADDRESS] = value;
            }
        }
        /// <summary>
        /// コラムインスタンスのDataTypeCodeカラムの値
        /// </summary>
        public ushort DataTypeCode
        {
            get
            {
                return ColumnsData.ToUInt16(
                    Row[DefinitionObjects.SystemVariablesTableDefinition.COLUMNS_DATA_TYPE_CODE] );
            }
            set
            {
                Row[DefinitionObjects.SystemVariablesTableDefinition.COLUMNS_DATA_TYPE_CODE] = value;
            }
        }

        /// <summary>
        /// コラムインスタンスのStringSizeカラムの値
        /// </summary>
        public ushort StringSize
        {
            get
            {
                return ColumnsData.ToUInt16(
                    Row[DefinitionObjects.SystemVariablesTableDefinition.COLUMNS_STRING_SIZE] );
            }
            set
            {
                Row[DefinitionObjects.SystemVariablesTableDefinition.COLUMNS_STRING_SIZE] = value;
            }
        }

        /// <summary>
        /// コラムインスタンスのArraySizeカラムの値
        /// </summary>
        public ushort ArraySize
        {
            get
            {
                return ColumnsData.ToUInt16(
                    Row[DefinitionObjects.SystemVariablesTableDefinition.COLUMNS_ARRAY_SIZE] );
            }
            set
            {
                Row[DefinitionObjects.SystemVariablesTableDefinition.COLUMNS_ARRAY_SIZE] = value;
            }
        }
        /// <summary>
        /// コラムインスタンスのCommentカラムの値
        /// </summary>
        public string Comment
        {
            get
            {
                return ColumnsData.ToString(
                    Row[DefinitionObjects.SystemVariablesTableDefinition.COLUMNS_COMMENT] );
            }
            set
            {
                Row[DefinitionObjects.SystemVariablesTableDefinition.COLUMNS_COMMENT] = value;
            }
        }
        /// <summary>
        /// コラムインスタンスのOrderカラムの値
        /// </summary>
        public ushort Order
        {
            get
            {
                // `CreateInitializedSystemVariableData` fills this with the same running number it
                // uses as the ID.
                return ColumnsData.ToUInt16(
                    Row[DefinitionObjects.SystemVariablesTableDefinition.COLUMNS_ORDER] );
            }
            set
            {
                Row[DefinitionObjects.SystemVariablesTableDefinition.COLUMNS_ORDER] = value;
            }
        }
        /// <summary>
        /// コラムインスタンスのDeleteFlgカラムの値
        /// </summary>
        public ushort DeleteFlg
        {
            get
            {
                // `CreateInitializedSystemVariableData` sets this to 0 for every row it creates.
                return ColumnsData.ToUInt16(
                    Row[DefinitionObjects.SystemVariablesTableDefinition.COLUMNS_DELETE_FLG] );
            }
            set
            {
                Row[DefinitionObjects.SystemVariablesTableDefinition.COLUMNS_DELETE_FLG] = value;
            }
        }
        #endregion

        #region 公開クラス

        /// <summary>
        /// 値をリストにして返す
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static List<SystemVariablesColumnsData> GetLists( DataTable dt )
        {
            List<SystemVariablesColumnsData> list = new List<SystemVariablesColumnsData>();

            // Each wrapper shares its row with `dt`, so the list follows `dt.Rows` order and edits
            // through it change the table. An empty table gives an empty list.
            foreach ( DataRow row in dt.Rows )
            {
                list.Add( new SystemVariablesColumnsData( row ) );
            }
            return list;
        }
        #endregion
        #region 公開メソッド

        public override void ChangeID( List<ChangedIDInfo> changeIDinfo )
        {
            // Picks the `SystemVariables`-specific entry out of the mixed change list; `null`
            // means no change applies to this kind of data.
            var changeID = SystemVariablesChangedIDInfo.GetSystemVariablesChangedIDInfo( changeIDinfo );

            // `NewSystemVariableID` is read only after `GetNewID` has returned true for the
            // current ID; otherwise the ID is left unchanged.
            if ( changeID != null && changeID.GetNewID( SystemVariableId ) )
            {
                SystemVariableId = changeID.NewSystemVariableID;
            }
        }
        #endregion
    }
}
