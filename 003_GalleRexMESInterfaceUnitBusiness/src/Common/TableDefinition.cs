/*
 * Builds empty DataTables and DataSets whose columns, column types and primary keys come from
 * field definitions held by the BusinessManager instance, and checks incoming tables against those
 * definitions. The per-table overload does the real work, and the per-type overload calls it once
 * for each table name of a table type. TableCollator builds a fresh definition table each time it
 * compares. Field data type codes map to CLR column types through a fixed switch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common
{
    internal static class TableDefinition
    {
        /// <summary>
        /// プロジェクトファイルのDataTable作成
        /// </summary>
        /// <param name="tableType">テーブルタイプ</param>
        /// <param name="tableName">テーブル名</param>
        /// <param name="dt">DataTable</param>
        internal static void CreateDataTable(ushort tableType, string tableName, out DataTable dt)
        {
            // strFd is replaced by the out argument of GetFieldDefinitionData; each of its rows
            // describes one column by field name and data type code.
            DataTable strFd = new DataTable();
            BusinessManager bm = BusinessManager.Instance();
            FieldDefinitionData fieldDefinitionData = bm.FieldDefinitionData;
            fieldDefinitionData.GetFieldDefinitionData(tableType, tableName, out strFd);
            dt = new DataTable(tableName);
            // Makes string comparisons in the table, such as key lookups and Select filters,
            // distinguish upper and lower case.
            dt.CaseSensitive = true;

            // カラム生成
            foreach (DataRow dr in strFd.Rows)
            {
                // Columns are added in the order of the definition rows; a type code outside 1 to
                // 11 gives a null type.
                dt.Columns.Add(
                    dr.Field<string>(FieldDefinitionData.FieldDefinitionFieldNameColumn),
                    GetTableDataType(dr.Field<ushort>(FieldDefinitionData.FieldDefinitionDataTypeColumn)));
            }

            DataTable strPrkey;

            // プライマリキー
            fieldDefinitionData.GetFieldDefinitionDataPrkey(tableType, tableName, out strPrkey);

            DataColumn[] prikey = new DataColumn[strPrkey.Rows.Count];
            for (int i = 0; i < strPrkey.Rows.Count; i++)
            {
                // Key columns are found by name among the columns just added, in the order of the
                // key rows, so a composite key keeps that order.
                prikey[i] = dt.Columns[strPrkey.Rows[i].Field<string>(FieldDefinitionData.FieldDefinitionFieldNameColumn)];
            }
            dt.PrimaryKey = prikey;
        }

        /// <summary>
        /// プロジェクトファイルのテーブルタイプ別のDataSet作成 
        /// </summary>
        /// <param name="tableType">テーブルタイプ</param>
        /// <param name="ds">DataSet</param>
        internal static void CreateDataTable(ushort tableType, out DataSet ds)
        {
            BusinessManager bm = BusinessManager.Instance();
            FieldDefinitionData fieldDefinitionData = bm.FieldDefinitionData;
            DataSet dsTable = null;

            // Only the table names in dsTable are used; each table is built again from its own
            // field definitions, so a type with three tables makes three further definition
            // lookups.
            fieldDefinitionData.GetFieldDefinitionTableType(tableType, out dsTable);

            ds = new DataSet();

            foreach (DataTable dr in dsTable.Tables)
            {
                DataTable dt = null;
                CreateDataTable(tableType, dr.TableName, out dt);

                ds.Tables.Add(dt);
            }
        }

        internal static List<System.Tuple<string, string>> GetUnCompairColumns()
        {
            BusinessManager bm = BusinessManager.Instance();
            FieldDefinitionData fieldDefinitionData = bm.FieldDefinitionData;

            // Returns the field definition data's list unchanged.
            return fieldDefinitionData.GetUnCompairColumns();
        }

        /// <summary>
        /// テーブルに定義されてあるカラムと整合性を比較する
        /// </summary>
        /// <param name="tableType">テーブルタイプ</param>
        /// <param name="tableName">テーブル名</param>
        /// <param name="dt">比較対象テーブル</param>
        /// <returns>比較結果 True：成功 False：不整合</returns>
        internal static bool TableCollator(ushort tableType, string tableName, DataTable dt)
        {
            DataTable strFd = null;
            // The definition table is rebuilt on every call rather than reused.
            CreateDataTable(tableType, tableName, out strFd);
            bool chk = true;

            // The check runs one way: every column of dt must exist in the definition, but
            // definition columns missing from dt are allowed. With definition A, B, C, a table
            // with A and B passes, and one with A and X fails at X.
            foreach (DataColumn dc in dt.Columns)
            {
                if (!strFd.Columns.Contains(dc.ColumnName))
                {
                    chk = false;
                    break;
                }
            }
            return chk;
        }

        /// <summary>
        /// IODBデータ種別にあったDataTableのタイプを返す
        /// </summary>
        /// <param name="dataType">IODBデータ種別</param>
        /// <returns>System.Type</returns>
        private static System.Type GetTableDataType(ushort dataType)
        {
            System.Type rtn = null;

            // These codes follow the field definition numbering, which differs from the attribute
            // data type codes, where 1 means string; unknown codes leave rtn null.
            switch (dataType)
            {
                case 1: // 数値
                    rtn = typeof(System.Decimal);
                    break;
                case 2: // 文字列
                    rtn = typeof(string);
                    break;
                case 3: // 日付
                    rtn = typeof(System.DateTime);
                    break;
                case 4: // ブール値
                    rtn = typeof(bool);
                    break;
                case 5: //符号なし16Bit整数型
                    rtn = typeof(ushort);
                    break;
                case 6: // 符号なし64Bit整数型
                    rtn = typeof(System.UInt64);
                    break;
                case 7: // 符号なし32Bit整数型
                    rtn = typeof(System.UInt32);
                    break;
                case 8: // 符号あり32Bit整数型
                    rtn = typeof(int);
                    break;
                case 9: // 符号あり16Bit整数型
                    rtn = typeof(short);
                    break;
                case 10: // IPアドレス
                    rtn = typeof(System.Net.IPAddress);
                    break;
                case 11: // バイト配列
                    rtn = typeof(byte[]);
                    break;
            }

            return rtn;
        }
    }
}
