/*
 * Builds an in-memory table of field definitions from GetFieldDefinitionStruct and answers lookups
 * against it by table type and table name. Init fills the shared DataSet through
 * SetFieldDefinitionData, CreateDataTable and SetDataTableNewRow, so it has to run before any
 * getter, which otherwise reads a null DataSet. GetFieldDefinitionDataPrkey keeps only primary-key
 * rows, and GetFieldDefinitionTableType calls GetFieldDefinitionData once per table name of a
 * type.
 */
using System;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common
{
    /// <summary>
    /// フィールド定義情報保管クラス
    /// </summary>
    internal partial class FieldDefinitionData
    {
        /// <summary>
        /// フィールド定義情報
        /// </summary>
        // タブルを宣言します。
        private DataSet dtFieldDefinitionData;

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal FieldDefinitionData()
        {
        }
        #endregion

        /// <summary>
        /// フィールド定義情報の取得
        /// </summary>
        /// <param name="tableType">テーブル種</param>
        /// <param name="tableName">テーブル名</param>
        /// <param name="dt">列挙型データテーブル</param>
        internal void GetFieldDefinitionData(ushort tableType, string tableName, out DataTable dt)
        {
            // The type goes in as a bare number and the name inside single quotes; for example
            // type 3 and name O'Hara compare the type to 3 and the name to 'O''Hara'.
            string strSelect = FieldDefinitionTableTypeColumn + " = " +
                                tableType + " and " +
                                FieldDefinitionTableNameColumn + " = '" +
                                EscapeFilterValue(tableName) + "'";

            DataRow[] dr = dtFieldDefinitionData.Tables[tblFieldDef].Select(strSelect);
            // Clone copies the columns but no rows, so the copy keeps the same column order and
            // the index-based copy below lines up.
            dt = dtFieldDefinitionData.Tables[tblFieldDef].Clone();
            dt.TableName = tableName;
            foreach (DataRow row in dr)
            {
                DataRow newRow = dt.NewRow();
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    newRow[i] = row[i];
                }
                dt.Rows.Add(newRow);
            }

        }

        /// <summary>
        /// フィールド定義情報の取得
        /// </summary>
        /// <param name="tableType">テーブル種</param>
        /// <param name="ds">列挙型データテーブル</param>
        internal void GetFieldDefinitionTableType(ushort tableType, out DataSet ds)
        {
            ds = new DataSet();
            DataView dv = dtFieldDefinitionData.Tables[tblFieldDef].DefaultView;
            // The distinct flag reduces the rows to unique type and name pairs, so no two tables
            // added to ds share a name, which a DataSet would reject.
            DataTable dt = dv.ToTable(true, FieldDefinitionTableTypeColumn, FieldDefinitionTableNameColumn);
            foreach (DataRow dr in dt.Rows)
            {
                // Field<ushort> matches the ushort type CreateDataTable gave this column.
                if (dr.Field<ushort>(FieldDefinitionTableTypeColumn) == tableType)
                {
                    DataTable newTak;
                    GetFieldDefinitionData(tableType, dr.Field<string>(FieldDefinitionTableNameColumn), out newTak);
                    ds.Tables.Add(newTak);
                }
            }
        }

        /// <summary>
        /// フィールド定義情報の取得
        /// </summary>
        /// <param name="tableType">テーブル種</param>
        /// <param name="tableName">テーブル名</param>
        /// <param name="dt">列挙型データテーブル</param>
        internal void GetFieldDefinitionDataPrkey(ushort tableType, string tableName, out DataTable dt)
        {
            // Same filter as GetFieldDefinitionData plus a primary-key flag equal to 1, so rows
            // with any other flag value are left out.
            string strSelect = FieldDefinitionTableTypeColumn + " = " +
                                tableType + " and " +
                                FieldDefinitionTableNameColumn + " = '" +
                                EscapeFilterValue(tableName) + "' and " +
                                FieldDefinitionPrimarykeyColumn + " = 1";
            DataRow[] dr = dtFieldDefinitionData.Tables[tblFieldDef].Select(strSelect);
            dt = dtFieldDefinitionData.Tables[tblFieldDef].Clone();
            // The suffix keeps this table's name apart from the one GetFieldDefinitionData gives
            // the same table.
            dt.TableName = tableName + "_Prikey";
            foreach (DataRow row in dr)
            {
                DataRow newRow = dt.NewRow();
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    newRow[i] = row[i];
                }
                dt.Rows.Add(newRow);
            }

        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        internal void Init()
        {
            SetFieldDefinitionData();
        }

        #region プライベートメソッド

        /// <summary>
        /// 抽出条件の文字列値のエスケープ
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            // Doubling each single quote stops a name from ending the quoted literal early; null
            // is returned as is, and the concatenation then adds nothing.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// フィールド定義情報テーブルの作成
        /// </summary>
        private void SetFieldDefinitionData()
        {
            DataTable dtTemp;
            CreateDataTable(out dtTemp);

            FieldDefinitionStruct[] fieldDefinitionStruct;
            GetFieldDefinitionStruct(out fieldDefinitionStruct);

            //フィールド定義情報値設定
            foreach (FieldDefinitionStruct fieldDefStruct in fieldDefinitionStruct)
            {
                SetDataTableNewRow(dtTemp, fieldDefStruct);
            }

            // The DataSet is assigned only after every row has been added.
            dtFieldDefinitionData = new DataSet();
            dtFieldDefinitionData.Tables.Add(dtTemp);
        }

        /// <summary>
        /// フィールド定義テーブルの作成
        /// </summary>
        private void CreateDataTable(out DataTable dtDataTable)
        {
            dtDataTable = new DataTable();
            //フィールド定義情報テーブル名設定
            dtDataTable.TableName = tblFieldDef;
            // The getters copy rows by column index, so they depend on this column order.
            dtDataTable.Columns.Add(FieldDefinitionTableTypeColumn, typeof(ushort));
            dtDataTable.Columns.Add(FieldDefinitionTableNameColumn, typeof(string));
            dtDataTable.Columns.Add(FieldDefinitionFieldNameColumn, typeof(string));
            dtDataTable.Columns.Add(FieldDefinitionDataTypeColumn, typeof(ushort));
            dtDataTable.Columns.Add(FieldDefinitionPrimarykeyColumn, typeof(ushort));
        }

        /// <summary>
        /// タブルデータの作成
        /// </summary>
        private void SetDataTableNewRow(DataTable dt, FieldDefinitionStruct fieldDefStruct)
        {
            DataRow newRowDic = dt.NewRow();
            // The values are cast to ushort to match the column types from CreateDataTable.
            newRowDic[FieldDefinitionTableTypeColumn] = (ushort)fieldDefStruct.TableTypeData;
            newRowDic[FieldDefinitionTableNameColumn] = fieldDefStruct.TableNameData;
            newRowDic[FieldDefinitionFieldNameColumn] = fieldDefStruct.FieldNameData;
            newRowDic[FieldDefinitionDataTypeColumn] = (ushort)fieldDefStruct.DataTypeData;
            newRowDic[FieldDefinitionPrimarykeyColumn] = (ushort)fieldDefStruct.PrimaryKeyData;
            dt.Rows.Add(newRowDic);
        }
        #endregion //プライベートメソッド
    }
}
