/*
 * Holds the column names used by field definition tables, plus a list of string pairs that field
 * definition comparison leaves out.
 */
using System;
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common
{
    partial class FieldDefinitionData
    {
        #region 列挙子パラメータ

        /// <summary>
        /// These are public so other code can address DataTable columns by these names instead of
        /// repeating the literals.
        /// </summary>
        public static readonly string FieldDefinitionTableTypeColumn = "TABLE_TYPE";
        public static readonly string FieldDefinitionTableNameColumn = "TBL_NM";
        public static readonly string FieldDefinitionFieldNameColumn = "FLD_NM";
        public static readonly string FieldDefinitionDataTypeColumn = "DATA_TYPE";
        public static readonly string FieldDefinitionPrimarykeyColumn = "PRIMARYKEY";
        
        private static readonly string tblFieldDef = "FieldDefinitionDataRow";

        #endregion


        /// <summary>
        /// フィールド定義で比較除外するデータ
        /// </summary>
        public List<Tuple<string, string>> GetUnCompairColumns()
        {
            // A new list is built on every call, so a caller that adds to it or removes from it
            // does not change what later calls return; it holds one pair.
            List<Tuple<string, string>> returnList = new List<Tuple<string, string>>{
                 new Tuple<string, string>("CNCT", "PSW")};

            return returnList;
        }
    }
}
