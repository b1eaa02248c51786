/*
 * Holds the column-name constants used for field definitions, and supplies the column pair to
 * leave out when comparing.
 */
using System;
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common
{
    /// <summary>
    /// フィールド定義データを表すクラス
    /// </summary>
    internal partial class FieldDefinitionData
    {
        /// <summary>
        /// 比較時に除外する列を取得します。
        /// 接続文字列（CNCT） パスワード（PSW）
        /// </summary>
        public List<Tuple<string, string>> GetUnCompairColumns()
        {
            // Builds a new list on every call, so a caller that edits the result does not change
            // what later calls get. The single entry pairs the CNCT and PSW column names under the
            // MST_SYS_CNF marker.
            return new List<Tuple<string, string>>() { 
                new Tuple<string,string>("CNCT", "PSW"),/*MST_SYS_CNF*/
                };
        }

        /// <summary>テーブルの区分を示す列の列名を取得します。</summary>
        public static readonly string FieldDefinitionTableTypeColumn = "TABLE_TYPE";
        /// <summary>テーブル名を示す列の列名を取得します。</summary>
        public static readonly string FieldDefinitionTableNameColumn = "TBL_NM";
        /// <summary>フィールド名を示す列の列名を取得します。</summary>
        public static readonly string FieldDefinitionFieldNameColumn = "FLD_NM";
        /// <summary>データ型を示す列の列名を取得します。</summary>
        public static readonly string FieldDefinitionDataTypeColumn = "DATA_TYPE";
        /// <summary>プライマリキーを示す列の列名を取得します。</summary>
        public static readonly string FieldDefinitionPrimarykeyColumn = "PRIMARYKEY";
        private static readonly string tblFieldDef = "FieldDefinitionDataRow";
    }
}
