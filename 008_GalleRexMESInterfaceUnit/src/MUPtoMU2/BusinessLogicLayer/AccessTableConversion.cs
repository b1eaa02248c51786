/*
 * Converts MUP action definitions into Access table and field records, and maps each action's
 * field, condition and sort rows to a table ID and a field ID. ConvertAccessTableProcdure walks
 * every action except type 3. It sends type 6 actions to ConvertAccessParameterInfo and all others
 * to ConvertAccessFieldInfo. Each of these first tries to reuse an existing Access table whose
 * server name and DB table name match the action. If none fits, it calls MakeNewAccesstable, which
 * creates the table through ConvertTable_ProcedureInfo and adds its fields. Mapping rows for a
 * candidate table are staged in m_dtCATF, which is cleared before each candidate, and reach
 * m_changeActionToField only when that candidate is accepted. GetChangeActionToField hands out a
 * copy of the mapping, and GetChangeFieldData looks up one entry in such a table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.DataAccessLayer;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer;
using System.Linq;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.MUPtoMU2.Common;
using ConstErrorCode = GalleRex.MESInterfaceUnit.MUPtoMU2.Common.ConstErrorCode;

namespace GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer
{
    /// <summary>
    /// Access Table変換用クラス。
    /// </summary>
    internal class AccessTableConversion : Conversion
    {
        /// <summary>
        /// 新規テーブル名。
        /// </summary>
        public const string TableName = "ACS_FLD_CONV";

        /// <summary>
        /// フィールドID。
        /// </summary>
        public const string ColumnActionId = "ACTION_Id";

        /// <summary>
        /// フィールドテーブル名。
        /// </summary>
        public const string ColumnTableName = "tablename";

        /// <summary>
        /// フィールドROWNO。
        /// </summary>
        public const string ColumnRowNo = "ROW_NO";
        
        /// <summary>
        /// フィールドテーブルID。
        /// </summary>
        public const string ColumnTableId = "TBL_ID";

        /// <summary>
        /// フィールドフィールドID。
        /// </summary>
        public const string ColumnFieldId = "FLD_ID";

        /// <summary>
        /// Upper limit for the summed lengths of DB field names in one Access table. The length
        /// already stored for the table plus the names ConvertAccessFieldInfo would add must stay
        /// at or below 16384; otherwise the candidate table is rejected and none of its new fields
        /// are written.
        /// </summary>
        private const int MaxTotalDbNameSize = 16384;

        /// <summary>
        /// 変換対象DBオブジェクトのFILE_NAME長の全体の合計値。
        /// </summary>
        private int m_totalDbNameSize;

        /// <summary>
        /// 変換対象DBオブジェクトのFILE_NAME長の全体の超過有無。
        /// </summary>
        private bool overDbNameSize;

        /// <summary>
        /// UPV2アクションのAccessTableId、独自項目Id、フィールド3項目のマッピング用テーブル。
        /// </summary>
        private DataTable m_changeActionToField = new DataTable();

        /// <summary>
        /// UPV2アクションのAccessTableId、独自項目Id、フィールド３項目のマッピング用テーブル(一時)
        /// </summary>
        private DataTable m_dtCATF = new DataTable();

        /// <summary>
        /// 同テーブル内での同フィールド重複チェック用リスト
        /// </summary>
        private List<UInt16> m_refIdList = new List<UInt16>();

        /// <summary>
        /// テーブル情報のConvertAccessTableFieldInfoクラス初期化
        /// </summary>   
        internal AccessTableConversion()
        {
            // One mapping row per source row of an action. It records the action ID, the name of
            // the MUP table the row came from and the row's position in it, and points to the
            // Access table and field the row now refers to.
            m_changeActionToField.TableName = TableName;
            m_changeActionToField.Columns.Add(ColumnActionId, Type.GetType("System.UInt16"));
            m_changeActionToField.Columns.Add(ColumnTableName, Type.GetType("System.String"));
            m_changeActionToField.Columns.Add(ColumnRowNo, Type.GetType("System.UInt16"));
            m_changeActionToField.Columns.Add(ColumnTableId, Type.GetType("System.UInt16"));
            m_changeActionToField.Columns.Add(ColumnFieldId, Type.GetType("System.UInt16"));
            // With this key, each source row (action, source table name, row number) maps to at
            // most one target. Adding a second row with the same key raises a ConstraintException.
            m_changeActionToField.PrimaryKey = new DataColumn[]
            {
                m_changeActionToField.Columns[ColumnActionId],
                m_changeActionToField.Columns[ColumnTableName],
                m_changeActionToField.Columns[ColumnRowNo]
            };
            // Clone copies the columns and the primary key but no rows, so staged rows obey the
            // same key as the final mapping.
            m_dtCATF = m_changeActionToField.Clone();
            m_totalDbNameSize = 0;
            overDbNameSize = false;
        }

        /// <summary>
        /// テーブル情報変換処理。
        /// </summary>
        /// <param name="mupProjectData">変換元のMUPデータ。</param>
        /// <returns>成功/失敗</returns>
        internal bool ConvertAccessTableProcdure(DataSet mupProjectData)
        {
            // Each processed action overwrites this value, so the return value reflects only the
            // last action converted. It is true when no action is processed.
            var result = true;
            // Without an ACTIONS table that has the table column, nothing is converted and true is
            // returned.
            if (mupProjectData.Tables.Contains(ConstNameMup.TableACTIONS)
             && mupProjectData.Tables[ConstNameMup.TableACTIONS].Columns.Contains(ConstNameMup.ColumnTable))
            {
                // Type 3 actions are left out entirely and get no mapping rows.
                var actions = mupProjectData.Tables[ConstNameMup.TableACTIONS].Select("type <> '3'");
                foreach (var action in actions)
                {
                    // Checked before each action. On cancel the loop stops, and actions already
                    // converted keep their tables, fields and mapping rows.
                    if (ConvertManager.Instance().ConverCancel)
                    {
                        break;
                    }
                    // Type 6 actions are matched against parameter tables (type code 2); all other
                    // types are matched against field tables (type code 1).
                    if ("6".Equals(action.Field<string>("type")))
                    {
                        result = this.ConvertAccessParameterInfo(mupProjectData, action);
                    }
                    else
                    {
                        result = this.ConvertAccessFieldInfo(mupProjectData, action);
                    }
                }
            }

            return result;
        }
        
        /// <summary>
        /// テーブル情報変換処理。
        /// </summary>
        /// <param name="mupProjectData">変換元のMUPデータ。</param>
        /// <param name="actionRow">Actions行</param>
        /// <returns>成功/失敗</returns>
        internal bool ConvertAccessFieldInfo(DataSet mupProjectData, DataRow actionRow)
        {
            bool result = true;
            // Local to this call, so the table-count error further down is reported at most once
            // per action, not once per conversion.
            bool isOver = false;
            bool isMatched = false;

            string refTableName;
            UInt16 rownum;
            AccessTablesHelper helper = new AccessTablesHelper(this.m_Manager);
            DataTable tableData = new DataTable();
            List<AccessTablesColumnsData> refTableAllRows = new List<AccessTablesColumnsData>();
            // Holds the last candidate table that was rejected; its name goes into the error
            // raised when no candidate fits.
            AccessTablesColumnsData newRefTabledata = new AccessTablesColumnsData();
            int fieldNum = 0;

            // Per action: collect candidate tables, try each in turn by mapping the action's
            // source rows onto its fields and adding any missing fields, stop at the first one
            // that fits, and otherwise report an error and build a new table.
            if (mupProjectData.Tables.Contains(ConstNameMup.TableACTIONS)
             && mupProjectData.Tables[ConstNameMup.TableACTIONS].Columns.Contains(ConstNameMup.ColumnTable))
            {
                refTableAllRows.Clear();
                // Loads every Access table record. Its row count also serves as the table count
                // checked against the limit of 64 further down.
                helper.GetAccessTableData(out tableData);

                // Key for finding candidate tables: the name of the DBOBJECTS row at the position
                // given by the action's db value, an underscore, and the action's table name. For
                // example, DB object "DB1" and table "ORDERS" give "DB1_ORDERS".
                refTableName = mupProjectData.Tables[ConstNameMup.TableDBOBJECTS].Rows[Convert.ToUInt16(actionRow[ConstNameMup.ColumnDb].ToString())][ConstNameMup.ColumnName].ToString() + "_"
                             + actionRow[ConstNameMup.ColumnTable].ToString();

                List<AccessTablesColumnsData> tableAllRows = AccessTablesColumnsData.GetLists(tableData, new DataLinkHelper(this.m_Manager));

                foreach (var accrow in tableAllRows)
                {
                    // Only field tables (type code 1) are candidates. Each candidate's server is
                    // loaded to build server name, underscore and DB table name, which must equal
                    // refTableName exactly; string.Equals compares ordinally and case-sensitively.
                    if (1 == accrow.TableTypeCode)
                    {
                        ServersHelper serverHelper = new ServersHelper(this.m_Manager);
                        DataTable serverdata = new DataTable();

                        serverHelper.GetServerData(accrow.ServerId, out serverdata);
                        // Takes the first server row; an empty result throws
                        // ArgumentOutOfRangeException.
                        ServersColumnsData serdata = ServersColumnsData.GetLists(serverdata, new DataLinkHelper(this.m_Manager))[0];

                        string srvTableName = serdata.ServerName + "_" + accrow.DbTableName;
                        if (refTableName.Equals(srvTableName))
                        {
                            refTableAllRows.Add(accrow);
                        }
                    }
                }

                // The action type decides which source tables are scanned: FIELDS for every type
                // except 5, ACONDITIONS for types 0, 1, 4 and 5, and ORDERBY for types 0 and 4.
                UInt16 actNo = Convert.ToUInt16(actionRow[ConstNameMup.ColumnType].ToString());
                if (refTableAllRows.Count != 0)
                {
                    // Names of source fields that have no matching field in the current candidate
                    // table; they become new fields if the candidate is accepted.
                    List<string> referencedField = new List<string>();

                    foreach (var tab in refTableAllRows)
                    {
                        // State left by the previous candidate is dropped, so the staged mapping
                        // rows, the missing names and the size flag describe only this table.
                        m_dtCATF.Clear();
                        referencedField.Clear();
                        overDbNameSize = false;
                        DataTable fieldData = new DataTable();
                        helper.GetFieldData(tab.TableId, out fieldData);
                        List<FieldsColumnsData> rowsData = FieldsColumnsData.GetLists(fieldData, new DataLinkHelper(this.m_Manager));
                        // Count of existing fields. Provisional IDs for missing fields start at
                        // fieldNum + 1.
                        fieldNum = rowsData.Count();
                        // Starts the name-length budget from what the table already holds.
                        m_totalDbNameSize = helper.GetDbFileNameLength(tab.TableId);
                        if (5 != actNo)
                        {
                            if (mupProjectData.Tables.Contains(ConstNameMup.TableFIELDS))
                            {
                                // m_refIdList and rownum restart for each source table. An
                                // existing field can therefore be claimed once per source table,
                                // and ROW_NO counts from 0 within that table.
                                m_refIdList.Clear();
                                rownum = 0;
                                // FIELDS rows of this action, in selection order. The action ID
                                // passes through Int32 before it goes into the filter text.
                                DataRow[] fieldRows = mupProjectData.Tables[ConstNameMup.TableFIELDS].Select(ConstNameMup.ColumnActionsId + " = '" +
                                 Convert.ToInt32(actionRow[ConstNameMup.ColumnActionsId].ToString()) + "'");

                                foreach (var fRow in fieldRows)
                                {
                                    if (!SearchReferenceField(tab, rowsData, fRow, ref rownum))
                                    {
                                        // There is no duplicate check here: a name listed twice in
                                        // FIELDS and missing from the table is added twice.
                                        referencedField.Add(fRow[ConstNameMup.ColumnField].ToString());
                                    }
                                }
                            }
                        }

                        if (actNo == 0 || 1 == actNo || 4 == actNo || 5 == actNo)
                        {
                            if (mupProjectData.Tables.Contains(ConstNameMup.TableACONDITIONS))
                            {
                                m_refIdList.Clear();
                                rownum = 0;
                                DataRow[] conditionRows = mupProjectData.Tables[ConstNameMup.TableACONDITIONS].Select(ConstNameMup.ColumnActionsId + " = '" +
                                 Convert.ToInt32(actionRow[ConstNameMup.ColumnActionsId].ToString()) + "'");

                                foreach (var condition in conditionRows)
                                {
                                    if (!SearchReferenceField(tab, rowsData, condition, ref rownum))
                                    {
                                        // A name already collected from FIELDS or from earlier
                                        // conditions is not added again; the else branch repoints
                                        // the staged row instead.
                                        if (!referencedField.Contains(condition[ConstNameMup.ColumnField].ToString()))
                                        {
                                            referencedField.Add(condition[ConstNameMup.ColumnField].ToString());
                                        }
                                        else
                                        {
                                            // The field's position in referencedField gives its
                                            // provisional ID past the existing fields, and the newest
                                            // mapping row takes that FLD_ID.
                                            this.m_dtCATF.Rows[this.m_dtCATF.Rows.Count - 1][ColumnFieldId] = fieldNum + referencedField.IndexOf(condition[ConstNameMup.ColumnField].ToString()) + 1;
                                        }
                                    }
                                }
                            }
                        }

                        if (actNo == 0 || 4 == actNo)
                        {
                            if (mupProjectData.Tables.Contains(ConstNameMup.TableORDERBY))
                            {
                                m_refIdList.Clear();
                                rownum = 0;
                                DataRow[] orderbyRows = mupProjectData.Tables[ConstNameMup.TableORDERBY].Select(ConstNameMup.ColumnActionsId + " = '" +
                                 Convert.ToInt32(actionRow[ConstNameMup.ColumnActionsId].ToString()) + "'");

                                foreach (var orderby in orderbyRows)
                                {
                                    if (!SearchReferenceField(tab, rowsData, orderby, ref rownum))
                                    {
                                        if (!referencedField.Contains(orderby[ConstNameMup.ColumnField].ToString()))
                                        {
                                            referencedField.Add(orderby[ConstNameMup.ColumnField].ToString());
                                        }
                                        else
                                        {
                                            // m_dtCATF's last row is the one SearchReferenceField
                                            // just staged for this sort key. Example: with
                                            // fieldNum 10 and referencedField holding "A" then
                                            // "B", a repeated "B" gets 10 + 1 + 1 = 12, the
                                            // provisional ID "B" received when first collected.
                                            this.m_dtCATF.Rows[this.m_dtCATF.Rows.Count - 1][ColumnFieldId] = fieldNum + referencedField.IndexOf(orderby[ConstNameMup.ColumnField].ToString()) + 1;
                                        }
                                    }
                                }
                            }
                        }

                        // A table holds at most 1024 fields, and existing fields plus new names
                        // must fit. For example, 1000 existing plus 30 new gives 1030, so this
                        // candidate is skipped and remembered for the error message.
                        if (1024 >= fieldNum + referencedField.Count())
                        {
                            DataTable allDBData = new DataTable();
                            // New field rows are created from allDBData so that they carry the
                            // field table's columns.
                            helper.GetFieldData(out allDBData);

                            int totalDbNameSize = 0;

                            // First free field ID for this table. New fields take consecutive IDs
                            // from it, in the order of referencedField.
                            UInt16 fieldID = helper.GetNewFieldID(tab.TableId, 1)[0];
                            foreach (var refField in referencedField)
                            {
                                DataRow row = allDBData.NewRow();
                                FieldsColumnsData data = new FieldsColumnsData(row, new DataLinkHelper(this.m_Manager));
                                data.TableId = tab.TableId;
                                data.FieldId = fieldID;
                                data.DbFieldName = refField;
                                data.DbDataTypeCode = 0;
                                data.AccuracyKeepFlg = 0;
                                data.DefaultValueFlg = 0;
                                data.DefaultClassCode = 0;
                                // The field name is the DB name plus the four-digit ID, such as
                                // "QTY_0012". Above 32 characters it falls back to "Field0012".
                                string str = refField + "_" + fieldID.ToString("D4");
                                if (32 < str.Length)
                                {
                                    data.FieldName = "Field" + fieldID.ToString("D4");
                                }
                                else
                                {
                                    data.FieldName = str;
                                }
                                data.DefaultConst = string.Empty;
                                data.DefaultDataTypeCode = 0;
                                data.FieldDirectionCode = 0;
                                data.Order = data.FieldId;
                                data.DeleteFlg = 0;

                                // Budget check before each addition. With 16300 already stored, 60
                                // added so far and a 50-character name, the total is 16410, which
                                // exceeds 16384. The candidate is rejected, and none of its new
                                // rows are saved.
                                if (MaxTotalDbNameSize < m_totalDbNameSize + totalDbNameSize + data.DbFieldName.Length)
                                {
                                    this.overDbNameSize = true;
                                    break;
                                }

                                allDBData.Rows.Add(row);
                                fieldID++;
                                totalDbNameSize += data.DbFieldName.Length;
                            }

                            // On overflow nothing is written, and the staged mapping is dropped at
                            // the next candidate. Otherwise the fields are saved, the staged rows
                            // join the mapping, and no further candidates are tried.
                            if (this.overDbNameSize)
                            {
                                newRefTabledata = tab;
                            }
                            else
                            {
                                helper.SetFieldData(allDBData);
                                isMatched = true;

                                foreach (var row in m_dtCATF.Rows)
                                {
                                    m_changeActionToField.ImportRow((DataRow)row);
                                }

                                break;
                            }
                        }
                        else
                        {
                            newRefTabledata = tab;
                        }
                    }

                    // Reported only when every candidate was rejected, some names were missing,
                    // and room for a new table remains. args holds the rejected table's name and a
                    // proposed name with its last two characters replaced by the next table ID:
                    // "X_03" with next ID 7 gives "X_07".
                    if (!isMatched && 0 < referencedField.Count() && 64 > tableData.Rows.Count)
                    {
                        int lastTableId = helper.GetNewTableID(1)[0];

                        string[] args = new string[] { newRefTabledata.TableName, 
                         newRefTabledata.TableName.Substring(0, newRefTabledata.TableName.Length - 2) + lastTableId.ToString("d2") };

                        // Error 30000013 covers the field-count limit and 30000037 the name-length
                        // limit. overDbNameSize reflects only the last rejected candidate, because
                        // it is reset for every candidate.
                        if (!this.overDbNameSize)
                        {
                            this.m_CtErrWarningCollection.AddErrorInfo(GalleRex.MESInterfaceUnit.MUPtoMU2.Common.CTErrWarningCollection.CreateErrorInfo(GalleRex.MESInterfaceUnit.MUPtoMU2.Common.ConstErrorCode.ERR_CODE_30000013, args));
                        }
                        else
                        {
                            this.m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_30000037, args));
                        }
                    }
                }

                // A matched action is finished here. Otherwise processing goes on to table
                // creation, even after the error above.
                if (isMatched)
                {
                    isMatched = false;
                    return result;
                }

                // With 64 or more Access tables no table is created, and the action gets no
                // mapping rows. Below that, a new table is built for it.
                if (64 <= tableData.Rows.Count)
                {
                    if (false == isOver)
                    {
                        this.m_CtErrWarningCollection.AddErrorInfo(GalleRex.MESInterfaceUnit.MUPtoMU2.Common.CTErrWarningCollection.CreateErrorInfo(GalleRex.MESInterfaceUnit.MUPtoMU2.Common.ConstErrorCode.ERR_CODE_30000012, null));
                        isOver = true;
                    }
                }
                else
                {
                    MakeNewAccesstable(mupProjectData, actionRow);
                }
            }

            return result;
        }

        /// <summary>
        /// Stages one mapping row for a source row against a candidate table and returns whether
        /// the field already exists there. The first existing field with the same DB name whose ID
        /// is not yet in m_refIdList is used and reserved; otherwise a provisional ID beyond the
        /// existing fields is given. rownum advances on every call, matched or not.
        /// </summary>
        private bool SearchReferenceField(AccessTablesColumnsData refTableRow, List<FieldsColumnsData> referencedField, DataRow fieldRow, ref UInt16 rownum)
        {
            bool isMatched = false;
            int aCountFields;

            DataRow changerow = m_dtCATF.NewRow();
            changerow[ColumnActionId] = fieldRow[ConstNameMup.ColumnActionsId];
            changerow[ColumnTableId] = refTableRow.TableId;
            changerow[ColumnRowNo] = rownum;
            // tablename receives the source DataTable's own TableName, so it identifies which MUP
            // table the row came from.
            changerow[ColumnTableName] = fieldRow.Table.TableName;

            foreach (var srvFields in referencedField)
            {
                // string.Equals(object) is used, so only a string cell with the same characters
                // matches. A listed field ID cannot be claimed twice for one source table.
                if (srvFields.DbFieldName.Equals(fieldRow[ConstNameMup.ColumnField])
                 && !m_refIdList.Contains(srvFields.FieldId))
                {
                    changerow[ColumnFieldId] = srvFields.FieldId;
                    m_refIdList.Add(srvFields.FieldId);
                    isMatched = true;
                    break;
                }
            }

            if (!isMatched)
            {
                // Counts the distinct provisional IDs already staged for this action. With 3
                // existing fields and provisional IDs 4 and 5 staged, the next missing field gets
                // 3 + 2 + 1 = 6.
                aCountFields = (m_dtCATF.AsEnumerable().Where(row => row.Field<UInt16>(ColumnActionId) == changerow.Field<UInt16>(ColumnActionId)
                    && row.Field<UInt16>(ColumnFieldId) > referencedField.Count()).Select(row => row[ColumnFieldId]).Distinct()).Count();
                changerow[ColumnFieldId] = referencedField.Count() + aCountFields + 1;
            }
            m_dtCATF.Rows.Add(changerow);

            rownum++;

            return isMatched;
        }

        internal bool ConvertAccessParameterInfo(DataSet mupProjectData, DataRow actionRow)
        {
            // Handles type 6 actions. A parameter table whose server and table name match is
            // reused only if its fields pair one to one, in order, with the action's FIELDS rows;
            // the first such table's mapping is merged in. Otherwise a new table is made unless 64
            // tables exist. Always returns true.
            bool isOver = false;
            string refTableName;
            DataRow changerow;
            int fieldNum = 0;
            bool isMatched = false;
            AccessTablesHelper helper = new AccessTablesHelper(this.m_Manager);
            DataTable tableData = new DataTable();
            List<AccessTablesColumnsData> refTableAllRows = new List<AccessTablesColumnsData>();

            if (mupProjectData.Tables.Contains(ConstNameMup.TableACTIONS)
             && mupProjectData.Tables[ConstNameMup.TableACTIONS].Columns.Contains(ConstNameMup.ColumnTable))
            {
                refTableAllRows.Clear();
                isMatched = false;
                helper.GetAccessTableData(out tableData);

                List<AccessTablesColumnsData> tableAllRows = AccessTablesColumnsData.GetLists(tableData, new DataLinkHelper(this.m_Manager));

                // Unlike ConvertAccessFieldInfo, this takes the DB object's name from column 0 of
                // the DBOBJECTS row rather than by column name.
                refTableName = mupProjectData.Tables[ConstNameMup.TableDBOBJECTS].Rows[Convert.ToUInt16(actionRow[ConstNameMup.ColumnDb].ToString())][0].ToString() + "_"
                             + actionRow[ConstNameMup.ColumnTable].ToString();

                foreach (var accrow in tableAllRows)
                {
                    // Only parameter tables (type code 2) are candidates here.
                    if (2 == accrow.TableTypeCode)
                    {
                        ServersHelper serverHelper = new ServersHelper(this.m_Manager);
                        DataTable serverdata = new DataTable();

                        serverHelper.GetServerData(accrow.ServerId, out serverdata);
                        ServersColumnsData serdata = ServersColumnsData.GetLists(serverdata, new DataLinkHelper(this.m_Manager))[0];

                        string srvTableName = serdata.ServerName + "_" + accrow.DbTableName;
                        if (refTableName.Equals(srvTableName))
                        {
                            refTableAllRows.Add(accrow);
                        }
                    }
                }

                if (refTableAllRows.Count != 0)
                {
                    foreach (var tab in refTableAllRows)
                    {
                        m_dtCATF.Clear();
                        DataTable fieldRefData = new DataTable();
                        helper.GetFieldData(tab.TableId, out fieldRefData);
                        List<FieldsColumnsData> rowsRefData = FieldsColumnsData.GetLists(fieldRefData, new DataLinkHelper(this.m_Manager));
                        fieldNum = rowsRefData.Count();

                        // The selection is the same for every candidate; it does not depend on the
                        // table.
                        DataRow[] row = mupProjectData.Tables[ConstNameMup.TableFIELDS].Select(ConstNameMup.ColumnActionsId + " = '" +
                         Convert.ToUInt32(actionRow[ConstNameMup.ColumnActionsId].ToString()) + "'");

                        // The action must have exactly one FIELDS row more than the table has
                        // fields, for example 4 rows for 3 fields; otherwise the candidate is
                        // skipped. The first selected row is never compared or mapped.
                        if (row.Count() - 1 != fieldNum)
                        {
                            isMatched = false;
                            continue;
                        }

                        for (int i = 1; i <= fieldNum; i++)
                        {
                            // Each stored FieldName minus its last five characters (the underscore
                            // and four-digit ID) must equal the next FIELDS row's field: field i-1
                            // pairs with row i, so "INSTRING_0007" matches "INSTRING". A mismatch
                            // ends the check with isMatched false, and the partial staged rows are
                            // not merged.
                            if (!rowsRefData[i - 1].FieldName.Substring(0, rowsRefData[i - 1].FieldName.Length - 5).Equals(row[i][ConstNameMup.ColumnField]))
                            {
                                isMatched = false;
                                break;
                            }

                            changerow = this.m_dtCATF.NewRow();
                            changerow[ColumnActionId] = actionRow[ConstNameMup.ColumnActionsId];
                            // ROW_NO is the row's index in the FIELDS selection. It starts at 1
                            // because row 0 is not mapped.
                            changerow[ColumnRowNo] = i;
                            changerow[ColumnTableName] = ConstNameMup.TableFIELDS;
                            changerow[ColumnFieldId] = rowsRefData[i - 1].FieldId;
                            changerow[ColumnTableId] = tab.TableId;
                            this.m_dtCATF.Rows.Add(changerow);
                            // Set after each pairing. A table with zero fields never enters the
                            // loop, so it never matches.
                            isMatched = true;
                        }

                        if (isMatched)
                        {
                            // Merge goes by the primary key, so a staged row whose key already
                            // exists updates that row instead of raising an error.
                            this.m_changeActionToField.Merge(m_dtCATF);
                            break;
                        }
                    }
                }

                if (!isMatched)
                {
                    // As in ConvertAccessFieldInfo: at 64 tables, 30000012 is reported once for
                    // this call; below that, a new table is built.
                    if (64 <= tableData.Rows.Count)
                    {
                        if (false == isOver)
                        {
                            this.m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_30000012, null));
                            isOver = true;
                        }
                    }
                    else
                    {
                        this.MakeNewAccesstable(mupProjectData, actionRow);
                    }
                }
            }
            return true;
        }

        private UInt16 ConvertTable_ProcedureInfo(DataSet mupProjectData, UInt16 actionId)
        {
            // Creates and fills one Access table record for an action and returns its new ID.
            // actionId is used as a row position in ACTIONS.
            UInt16 tableID = 0;
            AccessTablesHelper helper = new AccessTablesHelper(this.m_Manager);
            // AddNewData allocates the record and its ID. The record is read back, its properties
            // are set on the first wrapped row, and tableData is written back at the end.
            helper.AddNewData(out tableID);
            DataTable tableData = new DataTable();
            helper.GetAccessTableData(tableID, out tableData);
            AccessTablesColumnsData dataRows = AccessTablesColumnsData.GetLists(tableData, new DataLinkHelper(this.m_Manager))[0];

            DataRow actionRow = mupProjectData.Tables[ConstNameMup.TableACTIONS].Rows[actionId];
            // Type 6 makes a parameter table (code 2) and any other type a field table (code 1);
            // these are the codes the candidate searches look for.
            if (6 == Convert.ToUInt16(actionRow[ConstNameMup.ColumnType].ToString()))
            {
                dataRows.TableTypeCode = 2;
            }
            else
            {
                dataRows.TableTypeCode = 1;
            }

            UInt16 dbRowDB = Convert.ToUInt16(actionRow[ConstNameMup.ColumnDb].ToString());
            DataRow dbRow = mupProjectData.Tables[ConstNameMup.TableDBOBJECTS].Rows[dbRowDB];

            // The name is DB object name, table name and two-digit ID, such as "DB1_ORDERS_05".
            // Above 32 characters it becomes "Table05".
            string name = dbRow[ConstNameMup.ColumnName].ToString() + "_" + actionRow[ConstNameMup.ColumnTable].ToString() + "_" + tableID.ToString("D2");
            // The server ID is the DBOBJECTS row position plus one, so row 0 uses server 1.
            dataRows.ServerId = dbRowDB = (UInt16)(dbRowDB + 1);

            ServersHelper serverHelper = new ServersHelper(this.m_Manager);
            DataTable serverdata = new DataTable();

            serverHelper.GetServerData(dataRows.ServerId, out serverdata);
            ServersColumnsData dbType = ServersColumnsData.GetLists(serverdata, new DataLinkHelper(this.m_Manager))[0];
            dataRows.ServersData = dbType;
            if (32 < name.Length)
            {
                dataRows.TableName = "Table" + tableID.ToString("D2");
            }
            else
            {
                dataRows.TableName = name;
            }
            
            dataRows.DbTableName = actionRow[ConstNameMup.ColumnTable].ToString();
            dataRows.Order = dataRows.TableId;

            helper.SetAccessTableData(tableData);

            return tableID;
        }

        private bool MakeNewAccesstable(DataSet mupProjectData, DataRow actionRow)
        {
            // Builds a new table for the action and gives it one field per FIELDS row, except for
            // type 5 and a type 6 RETURN row. It then adds one field per condition or sort row
            // that has no FIELDS counterpart; for type 5, every condition row gets one. Every
            // source row is recorded in m_changeActionToField.
            bool result = true;
            UInt16 actNo = Convert.ToUInt16(actionRow[ConstNameMup.ColumnType].ToString());
            int rownum = 0;
            AccessTablesHelper helper = new AccessTablesHelper(this.m_Manager);

            UInt16 tableID = this.ConvertTable_ProcedureInfo(mupProjectData, Convert.ToUInt16(actionRow[ConstNameMup.ColumnActionsId].ToString()));

            DataTable dbData = new DataTable();
            helper.GetFieldData(out dbData);
            // Next free ID for the new table. It advances only when a field is actually created,
            // so it always names the next field to add.
            UInt16 fieldID = helper.GetNewFieldID(tableID, 1)[0];

            if (5 != actNo)
            {
                if (mupProjectData.Tables.Contains(ConstNameMup.TableFIELDS))
                {
                    DataRow[] fields = mupProjectData.Tables[ConstNameMup.TableFIELDS].Select(ConstNameMup.ColumnActionsId + "= '" +
                     Convert.ToInt32(actionRow[ConstNameMup.ColumnActionsId].ToString()) + "'");

                    for (int i = 0; i < fields.Length; i++)
                    {
                        DataRow parameterRow = fields[i];

                        // For type 6, a RETURN row gets neither a field nor a mapping row but
                        // still uses up a ROW_NO. rownum therefore always equals the row's index
                        // in the selection.
                        if ("RETURN" == parameterRow[ConstNameMup.ColumnField].ToString()
                         && 6 == actNo)
                        {
                            rownum++;
                            continue;
                        }

                        DataRow changerow = this.m_changeActionToField.NewRow();
                        DataRow row = dbData.NewRow();

                        FieldsColumnsData filed = new FieldsColumnsData(row, new DataLinkHelper(this.m_Manager));
                        filed.TableId = tableID;
                        filed.FieldId = fieldID;
                        filed.DeleteFlg = 0;

                        // Type 6 fields are parameters with an empty DB name. The keyword picks
                        // the codes: INTEGER 1, DECIMAL 2, STRING 3, DATE 4 for the data type, and
                        // IN 2, OUT 1, INOUT 3 for the direction. A keyword not listed leaves both
                        // unset here.
                        if (6 == actNo)
                        {
                            filed.FieldName = parameterRow[ConstNameMup.ColumnField].ToString() + "_" + fieldID.ToString("D4");
                            switch (parameterRow[ConstNameMup.ColumnField].ToString())
                            {
                                case "ININTEGER":
                                    filed.DbDataTypeCode = 1;
                                    filed.FieldDirectionCode = 2;
                                    break;
                                case "INDECIMAL":
                                    filed.DbDataTypeCode = 2;
                                    filed.FieldDirectionCode = 2;
                                    break;
                                case "INSTRING":
                                    filed.DbDataTypeCode = 3;
                                    filed.FieldDirectionCode = 2;
                                    break;
                                case "INDATE":
                                    filed.DbDataTypeCode = 4;
                                    filed.FieldDirectionCode = 2;
                                    break;
                                case "OUTINTEGER":
                                    filed.DbDataTypeCode = 1;
                                    filed.FieldDirectionCode = 1;
                                    break;
                                case "OUTDECIMAL":
                                    filed.DbDataTypeCode = 2;
                                    filed.FieldDirectionCode = 1;
                                    break;
                                case "OUTSTRING":
                                    filed.DbDataTypeCode = 3;
                                    filed.FieldDirectionCode = 1;
                                    break;
                                case "INOUTINTEGER":
                                    filed.DbDataTypeCode = 1;
                                    filed.FieldDirectionCode = 3;
                                    break;
                                case "INOUTDECIMAL":
                                    filed.DbDataTypeCode = 2;
                                    filed.FieldDirectionCode = 3;
                                    break;
                                case "INOUTSTRING":
                                    filed.DbDataTypeCode = 3;
                                    filed.FieldDirectionCode = 3;
                                    break;
                            }

                            filed.DbFieldName = string.Empty;
                        }
                        else
                        {
                            filed.DbFieldName = parameterRow[ConstNameMup.ColumnField].ToString();
                            filed.DbDataTypeCode = 0;
                            filed.FieldDirectionCode = 0;
                        }

                        // Overwrites the name set above with the same value, or with "Field" plus
                        // the ID when it is longer than 32 characters. "INOUTDECIMAL_0003" has 17
                        // characters and is kept.
                        string str = parameterRow[ConstNameMup.ColumnField].ToString() + "_" + fieldID.ToString("D4");
                        if (32 < str.Length)
                        {
                            filed.FieldName = "Field" + fieldID.ToString("D4");
                        }
                        else
                        {
                            filed.FieldName = str;
                        }

                        filed.AccuracyKeepFlg = 0;
                        filed.DefaultValueFlg = 0;
                        filed.DefaultClassCode = 0;
                        filed.DefaultConst = string.Empty;
                        filed.DefaultDataTypeCode = 0;
                        filed.Order = filed.FieldId;
                        changerow[ColumnActionId] = parameterRow[ConstNameMup.ColumnActionsId];
                        changerow[ColumnTableName] = ConstNameMup.TableFIELDS;
                        changerow[ColumnRowNo] = rownum;
                        changerow[ColumnTableId] = tableID;
                        changerow[ColumnFieldId] = fieldID;

                        this.m_changeActionToField.Rows.Add(changerow);

                        rownum++;
                        fieldID++;

                        dbData.Rows.Add(row);
                    }

                    // Saves the fields made so far. dbData keeps these rows and is passed to
                    // SetFieldData again at the end, together with the condition and sort fields.
                    helper.SetFieldData(dbData);
                }
            }

            if (actNo == 0 || 1 == actNo || 4 == actNo || 5 == actNo)
            {
                if (mupProjectData.Tables.Contains(ConstNameMup.TableACONDITIONS))
                {
                    // rownum restarts, so ROW_NO counts condition rows from 0.
                    rownum = 0;
                    DataRow[] conditionRows = mupProjectData.Tables[ConstNameMup.TableACONDITIONS].Select(ConstNameMup.ColumnActionsId + " = '" +
                     Convert.ToInt32(actionRow[ConstNameMup.ColumnActionsId].ToString()) + "'");

                    for (int i = 0; i < conditionRows.Length; i++)
                    {
                        DataRow conditionRow = conditionRows[i];

                        DataRow changerow = this.m_changeActionToField.NewRow();

                        changerow[ColumnActionId] = conditionRow[ConstNameMup.ColumnActionsId];
                        changerow[ColumnTableName] = ConstNameMup.TableACONDITIONS;
                        changerow[ColumnRowNo] = rownum;
                        changerow[ColumnTableId] = tableID;
                        // Defaults to the next free ID, which is the ID the field created below
                        // receives.
                        changerow[ColumnFieldId] = fieldID;

                        if (5 != actNo)
                        {
                            // A condition on a field the action also lists in FIELDS reuses that
                            // field. The action's FIELDS mapping rows are loaded one by one until
                            // one has the condition's name as its DB name; if none does, the
                            // default ID stays.
                            DataRow[] fields = mupProjectData.Tables[ConstNameMup.TableFIELDS].Select(ConstNameMup.ColumnActionsId + " = '" +
                             Convert.ToInt32(actionRow[ConstNameMup.ColumnActionsId].ToString()) + "'" + " AND field = '" + conditionRow[ConstNameMup.ColumnField].ToString() + "'");

                            if (0 < fields.Count())
                            {
                                DataRow[] changetables = this.m_changeActionToField.Select("ACTION_Id = '" + Convert.ToUInt16(actionRow[ConstNameMup.ColumnActionsId].ToString()) +
                                 "' AND tablename = '" + ConstNameMup.TableFIELDS + "'");

                                foreach (var tabrow in changetables)
                                {
                                    DataTable tabledata = new DataTable();
                                    helper.GetFieldData(Convert.ToUInt16(tabrow[ColumnTableId].ToString()), Convert.ToUInt16(tabrow[ColumnFieldId].ToString()), out tabledata);
                                    FieldsColumnsData refFiled = FieldsColumnsData.GetLists(tabledata, new DataLinkHelper(this.m_Manager))[0];

                                    if (conditionRow[ConstNameMup.ColumnField].ToString().Equals(refFiled.DbFieldName))
                                    {
                                        changerow[ColumnFieldId] = refFiled.FieldId;
                                        break;
                                    }
                                }

                                // No field is created in this case, so fieldID does not advance.
                                this.m_changeActionToField.Rows.Add(changerow);
                                rownum++;
                                continue;
                            }
                        }

                        // Otherwise a new field is created with the condition's name as its DB
                        // name, named the same way as the FIELDS fields.
                        DataRow tablerow = dbData.NewRow();

                        FieldsColumnsData filed = new FieldsColumnsData(tablerow, new DataLinkHelper(this.m_Manager));

                        string str = conditionRow[ConstNameMup.ColumnField].ToString() + "_" + fieldID.ToString("D4");
                        if (32 < str.Length)
                        {
                            filed.FieldName = "Field" + fieldID.ToString("D4");
                        }
                        else
                        {
                            filed.FieldName = str;
                        }

                        filed.TableId = tableID;
                        filed.FieldId = fieldID;
                        filed.DeleteFlg = 0;
                        filed.DbFieldName = conditionRow[ConstNameMup.ColumnField].ToString();
                        filed.DbDataTypeCode = 0;
                        filed.AccuracyKeepFlg = 0;
                        filed.DefaultValueFlg = 0;
                        filed.DefaultDataTypeCode = 0;
                        filed.Order = filed.FieldId;
                        filed.FieldDirectionCode = 0;
                        filed.DefaultClassCode = 0;

                        this.m_changeActionToField.Rows.Add(changerow);

                        rownum++;
                        fieldID++;
                        dbData.Rows.Add(tablerow);
                    }
                }
            }

            if (actNo == 0 || 4 == actNo)
            {
                if (mupProjectData.Tables.Contains(ConstNameMup.TableORDERBY))
                {
                    // Sort rows follow the same rule as conditions. No type 5 check is needed,
                    // since only types 0 and 4 reach this block.
                    rownum = 0;
                    DataRow[] sortRows = mupProjectData.Tables[ConstNameMup.TableORDERBY].Select(ConstNameMup.ColumnActionsId + " = '" +
                     Convert.ToInt32(actionRow[ConstNameMup.ColumnActionsId].ToString()) + "'");

                    for (int i = 0; i < sortRows.Length; i++)
                    {
                        DataRow sortrow = sortRows[i];

                        DataRow changerow = this.m_changeActionToField.NewRow();

                        changerow[ColumnActionId] = sortrow[ConstNameMup.ColumnActionsId];
                        changerow[ColumnTableName] = ConstNameMup.TableORDERBY;
                        changerow[ColumnRowNo] = rownum;
                        changerow[ColumnTableId] = tableID;
                        changerow[ColumnFieldId] = fieldID;

                        DataRow[] fields = mupProjectData.Tables[ConstNameMup.TableFIELDS].Select(ConstNameMup.ColumnActionsId + " = '" +
                         Convert.ToInt32(actionRow[ConstNameMup.ColumnActionsId].ToString()) + "'" + " AND field = '" + sortrow[ConstNameMup.ColumnField].ToString() + "'");

                        if (0 < fields.Count())
                        {
                            DataRow[] changetables = this.m_changeActionToField.Select("ACTION_Id = '" + Convert.ToUInt16(actionRow[ConstNameMup.ColumnActionsId].ToString()) +
                             "' AND tablename = '" + ConstNameMup.TableFIELDS + "'");

                            foreach (var tabrow in changetables)
                            {
                                DataTable tabledata = new DataTable();
                                helper.GetFieldData(Convert.ToUInt16(tabrow[ColumnTableId].ToString()), Convert.ToUInt16(tabrow[ColumnFieldId].ToString()), out tabledata);
                                FieldsColumnsData filed = FieldsColumnsData.GetLists(tabledata, new DataLinkHelper(this.m_Manager))[0];

                                if (sortrow[ConstNameMup.ColumnField].ToString().Equals(filed.DbFieldName))
                                {
                                    changerow[ColumnFieldId] = filed.FieldId;
                                    break;
                                }
                            }

                            this.m_changeActionToField.Rows.Add(changerow);
                            rownum++;
                        }
                        else
                        {
                            DataRow tablerow = dbData.NewRow();
                            FieldsColumnsData filed = new FieldsColumnsData(tablerow, new DataLinkHelper(this.m_Manager));

                            string str = sortrow[ConstNameMup.ColumnField].ToString() + "_" + fieldID.ToString("D4");
                            if (32 < str.Length)
                            {
                                filed.FieldName = "Field" + fieldID.ToString("D4");
                            }
                            else
                            {
                                filed.FieldName = str;
                            }

                            filed.TableId = tableID;
                            filed.FieldId = fieldID;
                            filed.DeleteFlg = 0;
                            filed.DbFieldName = sortrow[ConstNameMup.ColumnField].ToString();
                            filed.DbDataTypeCode = 0;
                            filed.AccuracyKeepFlg = 0;
                            filed.DefaultValueFlg = 0;
                            filed.DefaultDataTypeCode = 0;
                            filed.Order = filed.FieldId;
                            filed.FieldDirectionCode = 0;
                            filed.DefaultClassCode = 0;

                            this.m_changeActionToField.Rows.Add(changerow);

                            rownum++;
                            fieldID++;

                            dbData.Rows.Add(tablerow);
                        }
                    }
                }
            }

            // Writes the fields from all three passes. For type 5, and for actions without a
            // FIELDS table, this is the only save.
            helper.SetFieldData(dbData);

            return result;
        }

        /// <summary>
        /// 変換処理
        /// </summary>
        /// <returns>
        /// 変化テーブル
        /// </returns>
        internal DataTable GetChangeActionToField()
        {
            // Copy duplicates schema, key and rows, so callers can edit the result without
            // touching the mapping this object keeps building.
            DataTable copydt = this.m_changeActionToField.Copy();

            return copydt;
        }

        internal bool GetChangeFieldData(UInt16 actionId, string tablename, UInt16 rowNo, out UInt16 tableId, out UInt16 fieldId, DataTable changeActionToField)
        {
            // Looks up the target of one source row in the given mapping table, such as one from
            // GetChangeActionToField. It returns false with both IDs 0 when no row matches, and
            // uses the first row when several match.
            bool result = false;

            tableId = 0;
            fieldId = 0;

            // ROW_NO is compared as a number, while the action ID and table name are compared as
            // quoted text.
            DataRow[] rows = changeActionToField.Select(
                "ACTION_Id = '" + actionId + "' AND tablename = '" + tablename + "' AND ROW_NO = " + rowNo);
            DataRow row = rows.Length > 0 ? rows[0] : null;

            if (row != null)
            {
                tableId = Convert.ToUInt16(row[ColumnTableId].ToString());
                fieldId = Convert.ToUInt16(row[ColumnFieldId].ToString());
                result = true;
            }

            return result;
        }
   }
}
