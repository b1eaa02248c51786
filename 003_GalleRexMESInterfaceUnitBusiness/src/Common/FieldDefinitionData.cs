/*
 * Builds an in-memory field-definition table from an array of structs and answers lookups against
 * it by table type and table name. Init must run before any Get method, because only
 * SetFieldDefinitionData creates the DataSet the lookups read. Each struct becomes one row holding
 * table type, table name, field name, data type and primary-key flag. The Get methods filter that
 * table and copy the matching rows into new, independent tables. GetFieldDefinitionTableType
 * gathers one such table per distinct table name of a given type.
 */
using System;
using System.Linq;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common
{
    internal partial class FieldDefinitionData
    {
        private DataSet dtFieldDefinitionData;

        internal FieldDefinitionData()
        {

        }

        internal void GetFieldDefinitionData(UInt16 tableType, string tableName,out DataTable dt)
        {
            // Builds a DataTable.Select expression. Single quotes are doubled, so a name such as
            // O'Brien becomes 'O''Brien' and does not break the expression. A null name is
            // searched as an empty string.
            string filter = FieldDefinitionTableTypeColumn + " = " + tableType + " and " + FieldDefinitionTableNameColumn + " = '" + (tableName ?? "").Replace("'", "''") + "'";
            DataRow[] drArr = dtFieldDefinitionData.Tables[tblFieldDef].Select(filter);
            // Clone copies the schema but no rows, so the columns line up by index with the source
            // for the copy loop. Rows returned by Select still belong to the source table, so new
            // rows are created rather than adding those rows here.
            dt = dtFieldDefinitionData.Tables[tblFieldDef].Clone();
            // Naming the result after the table lets GetFieldDefinitionTableType add several
            // results to one DataSet. The names come from distinct pairs, so they do not collide.
            dt.TableName = tableName;
            foreach (DataRow drSrc in drArr)
            {               
                DataRow drNew = dt.NewRow();
                for(int i=0 ; i < dt.Columns.Count ; i++)
                {
                    drNew[i] = drSrc[i];
                }
                dt.Rows.Add(drNew);
            }
        }
        
        internal void GetFieldDefinitionTableType(UInt16 tableType,out DataSet ds)
        {
            ds = new DataSet();
            DataView dv = dtFieldDefinitionData.Tables[tblFieldDef].DefaultView;
            // ToTable with distinct set to true keeps one row per (type, name) pair. A type with
            // three fields in table "A" therefore yields a single "A" entry.
            DataTable dt = dv.ToTable(true, new string[] { FieldDefinitionTableTypeColumn, FieldDefinitionTableNameColumn });
            foreach (DataRow row in dt.Rows)
            {
                // Field<UInt16> matches the UInt16 column type set in CreateDataTable.
                if (row.Field<UInt16>(FieldDefinitionTableTypeColumn) == tableType)
                {
                    DataTable dtTemp;
                    GetFieldDefinitionData(tableType, 
                                           row.Field<String>(FieldDefinitionTableNameColumn),
                                           out dtTemp);
                    ds.Tables.Add(dtTemp);
                }
            }
        }

        internal void GetFieldDefinitionDataPrkey(UInt16 tableType, string tableName, out DataTable dt)
        {
            string filter = FieldDefinitionTableTypeColumn + " = " + tableType + " and " 
                            + FieldDefinitionTableNameColumn + " = '" + (tableName ?? "").Replace("'", "''") + "' and "
                            + FieldDefinitionPrimarykeyColumn + " = 1";
            DataRow[] drArr = dtFieldDefinitionData.Tables[tblFieldDef].Select(filter);
            dt = dtFieldDefinitionData.Tables[tblFieldDef].Clone();
            // The suffix keeps this table's name apart from the full definition table, e.g.
            // "ORDER" becomes "ORDER_Prikey".
            dt.TableName = tableName + "_Prikey";
            foreach (DataRow drSrc in drArr)
            {
                DataRow drNew = dt.NewRow();
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    drNew[i] = drSrc[i];
                }
                dt.Rows.Add(drNew);
            }
        }

        internal void Init()
        {
            SetFieldDefinitionData();
        }

        private void SetFieldDefinitionData()
        {
            DataTable dt;
            CreateDataTable(out dt);
            FieldDefinitionStruct[] fieldDefArray;
            GetFieldDefinitionStruct(out fieldDefArray);
            foreach (FieldDefinitionStruct fieldDef in fieldDefArray)
            {
                SetDataTableNewRow(dt, fieldDef);
            }
            // A fresh DataSet is built on each call, so calling Init again rebuilds the
            // definitions from the struct array instead of appending to the old ones.
            dtFieldDefinitionData = new DataSet();
            dtFieldDefinitionData.Tables.Add(dt);
            //primary key 設定
            DataColumn[] colArray = new DataColumn[3];
            colArray[0] = dt.Columns[FieldDefinitionTableTypeColumn];
            colArray[1] = dt.Columns[FieldDefinitionTableNameColumn];
            colArray[2] = dt.Columns[FieldDefinitionFieldNameColumn];

        }

        private void CreateDataTable(out DataTable dtDataTable)
        {

            dtDataTable = new DataTable();
            dtDataTable.TableName = tblFieldDef;
            dtDataTable.Columns.Add(FieldDefinitionTableTypeColumn, typeof(System.UInt16));
            dtDataTable.Columns.Add(FieldDefinitionTableNameColumn, typeof(System.String));
            dtDataTable.Columns.Add(FieldDefinitionFieldNameColumn, typeof(System.String));
            dtDataTable.Columns.Add(FieldDefinitionDataTypeColumn, typeof(System.UInt16));
            dtDataTable.Columns.Add(FieldDefinitionPrimarykeyColumn, typeof(System.UInt16));
        }
        private void SetDataTableNewRow(DataTable dt, FieldDefinitionStruct fieldDefStruct)
        {
            DataRow row = dt.NewRow();
            // The casts convert the struct values to UInt16 to match the column types declared in
            // CreateDataTable.
            row[FieldDefinitionTableTypeColumn] = (UInt16)fieldDefStruct.TableTypeData;
            row[FieldDefinitionTableNameColumn] = fieldDefStruct.TableNameData;
            row[FieldDefinitionFieldNameColumn] = fieldDefStruct.FieldNameData;
            row[FieldDefinitionDataTypeColumn] = (UInt16)fieldDefStruct.DataTypeData;
            row[FieldDefinitionPrimarykeyColumn] = (UInt16)fieldDefStruct.PrimaryKeyData;
            dt.Rows.Add(row);




        }
    }
}
