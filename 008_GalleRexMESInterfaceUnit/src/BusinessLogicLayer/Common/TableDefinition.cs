/*
 * Builds empty DataTables whose columns, column types and primary keys come from field definitions
 * read through the BusinessManager singleton. The per-table overload adds one column per
 * definition row, mapping each type code to a CLR type through GetTableDataType, and then sets the
 * key columns. The DataSet overload asks for the table names of a table type and builds each table
 * with the per-table overload. TableCollator builds a reference table the same way and checks a
 * given table's column names against it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using System.Net;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common
{
    /// <summary>
    /// テーブル定義を扱うクラス
    /// </summary>
    internal static class TableDefinition
    {
        /// <summary>画面用テーブルの種別（テーブル種別 2）</summary>
        internal const ushort MODE_OUT = 2;

        /// <summary>アクセスエラー設定のテーブル名</summary>
        internal const string TABLE_NAME_ACCESSERROR = "ACCESSERROR";
        /// <summary>デバイスタグ コンポーネント一覧のテーブル名</summary>
        internal const string TABLE_NAME_COMPONENTS_DEVICE_TAGS_LIST = "COMPONENTS_DEVICE_TAGS_LIST";
        /// <summary>アクセス先機器名一覧のテーブル名</summary>
        internal const string TABLE_NAME_DEVICE_NAME_LIST = "DEVICE_NAME_LIST";
        /// <summary>デバイスタグ配列のテーブル名</summary>
        internal const string TABLE_NAME_DEVICE_TAGS_ARRAY = "DEVICE_TAGS_ARRAY";

        /// <summary>画面用テーブルの種別</summary>
        internal enum Enum_Number : ushort
        {
            w_DT05 = 2,
        }

        /// <summary>プロジェクトデータのテーブル種別</summary>
        internal enum SheetEnum : ushort
        {
            DbCommunications = 1,
        }

        /// <summary>画面用テーブルの種別</summary>
        internal static class TableID
        {
            internal const ushort JOBS_INFO = 2;
        }

        /// <summary>発生元（DB通知コード、アクション種別として渡す）</summary>
        internal enum OccurrenceSourceCode : ushort
        {
            /// <summary>強制上書き通知</summary>
            Trigger = 1,
            /// <summary>他アプリ通信アクション</summary>
            Action = 2,
        }

        /// <summary>
        /// テーブルの作成を行う。
        /// </summary>
        internal static void CreateDataTable(ushort tableType, string tableName, out DataTable dt)
        {
            DataTable fieldInfo = new DataTable();
            BusinessManager manager = BusinessManager.Instance();
            FieldDefinitionData fieldDefinition = manager.FieldDefinitionData;

            // テーブル定義情報を取得
            fieldDefinition.GetFieldDefinitionData(tableType, tableName, out fieldInfo);

            // テーブルの作成
            dt = new DataTable(tableName);

            // カラム名を区別する
            dt.CaseSensitive = true;

            // テーブル情報の作成
            foreach (DataRow row in fieldInfo.Rows)
            {
                // Each definition row adds one column, named and typed from that row, in the order
                // the definition rows are returned.
                dt.Columns.Add(row.Field<string>(FieldDefinitionData.FieldDefinitionFieldNameColumn),
                    GetTableDataType(row.Field<ushort>(FieldDefinitionData.FieldDefinitionDataTypeColumn)));
            }

            // 主キー情報の取得
            DataTable keyInfo;
            // Key columns are read in a separate query after all columns have been added, so that
            // each key name can be resolved against the new table.
            fieldDefinition.GetFieldDefinitionDataPrkey(tableType, tableName, out keyInfo);

            // 主キー情報の作成
            DataColumn[] key = new DataColumn[keyInfo.Rows.Count];
            for (int i = 0; i < keyInfo.Rows.Count; i++)
            {
                // Each key name has to match one of the columns added above, or no column is found
                // for it.
                key[i] = dt.Columns[keyInfo.Rows[i].Field<string>(FieldDefinitionData.FieldDefinitionFieldNameColumn)];
            }
            // Setting PrimaryKey adds a unique constraint, so rows with duplicate key values are
            // rejected and Rows.Find can be used on the table.
            dt.PrimaryKey = key;
        }

        /// <summary>
        /// テーブルの作成を行う。
        /// </summary>
        internal static void CreateDataTable(ushort tableType, out DataSet ds)
        {
            BusinessManager manager = BusinessManager.Instance();
            FieldDefinitionData fieldDefinition = manager.FieldDefinitionData;
            DataSet tables = null;

            // テーブル定義情報を取得
            fieldDefinition.GetFieldDefinitionTableType(tableType, out tables);

            // テーブルの作成
            ds = new DataSet();
            DataTable dt;
            foreach (DataTable table in tables.Tables)
            {
                dt = null;
                CreateDataTable(tableType, table.TableName, out dt);
                ds.Tables.Add(dt);
            }
        }

        internal static List<Tuple<string, string>> GetUnCompairColumns()
        {
            // Passes the call through to the field definition data held by the BusinessManager
            // singleton.
            BusinessManager manager = BusinessManager.Instance();
            FieldDefinitionData fieldDefinition = manager.FieldDefinitionData;
            return fieldDefinition.GetUnCompairColumns();
        }

        /// <summary>
        /// テーブル定義通りかを検証する
        /// </summary>
        internal static bool TableCollator(ushort tableType, string tableName, DataTable dt)
        {
            DataTable columnDefinition = null;
            // A fresh reference table is built on every call and serves only as a list of allowed
            // column names.
            CreateDataTable(tableType, tableName, out columnDefinition);

            // カラムのチェック
            // カラム名が存在する事は確認する。
            // カラム属性（データタイプ）はパッケージファイルごとに異なるかもしれない。
            bool rc = true;
            // The check runs one way only. Every column of dt must exist in the definition, but
            // definition columns that dt lacks are not checked, and types are not compared. For
            // example, with definition {A, B}, dt {A} gives true and dt {A, C} gives false; an
            // empty dt gives true.
            foreach (DataColumn column in dt.Columns)
            {
                if (!columnDefinition.Columns.Contains(column.ColumnName))
                {
                    rc = false;
                    break;
                }
            }

            return rc;
        }

        /// <summary>
        /// カラム型の取得
        /// </summary>
        private static Type GetTableDataType(ushort dataType)
        {
            // A code outside 1 to 11 matches no case, so null is returned.
            Type type = null;

            // For example, code 5 maps to UInt16, 10 to IPAddress and 11 to byte[].
            switch(dataType)
            {
                case 1: // 数値
                    type = typeof(decimal);
                    break;
                case 2: // 文字列
                    type = typeof(string);
                    break;
                case 3: // 日付
                    type = typeof(DateTime);
                    break;
                case 4: // 定数
                    type = typeof(Boolean);
                    break;
                case 5: // ushort
                    type = typeof(UInt16);
                    break;
                case 6: // ulong
                    type = typeof(UInt64);
                    break;
                case 7: // uint
                    type = typeof(UInt32);
                    break;
                case 8: // int
                    type = typeof(Int32);
                    break;
                case 9: // short
                    type = typeof(Int16);
                    break;
                case 10: // IPアドレス
                    type = typeof(IPAddress);
                    break;
                case 11: // バイト配列
                    type = typeof(byte[]);
                    break;
            }

            return type;
        }
    }
}
