/*
 * Walks the assignment rows of a project DataSet, one key at a time, for CSV export. InitInfo
 * builds a list of (JB_ID, RTN_TYP_CD, ACT_ID) triples and two DataViews over the DB_COM and ALLOC
 * tables keyed on those same columns. The number of triples becomes the number of directories. For
 * each directory, ChangeDirectory finds the matching rows in both views and takes the row count
 * from the ALLOC matches. SetProperty then fills the properties from the current ALLOC row and
 * maps IDs to order numbers through InfoID2Order, so ChangeDirectory must run before SetProperty
 * for each directory.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Values;
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
  class InfoDbAssignment : InfoBase
  {
    internal UInt16 FieldId { get; private set; }
    internal UInt16 AllocateClassCode { get; private set; }
    internal UInt16 AllocateDataTagId { get; private set; }
    internal UInt16 AllocateDataId { get; private set; }
    internal String AllocateConst { get; private set; }
    internal UInt16 AllocateDataTypeCode { get; private set; }
    internal UInt16 Order { get; private set; }

    /// <summary>
    /// Holds one triple per directory, indexed by m_nowDirIndex, with Item1 to Item3 in the same
    /// order as the key columns passed to CreateView.
    /// </summary>
    List<Tuple<UInt16, UInt16, UInt16>> m_listIDSet;
    DataView m_viewDBCom;
    DataView m_viewDBAlloc;
    /// <summary>
    /// Both arrays are replaced on every ChangeDirectory and hold only the current triple's
    /// matches.
    /// </summary>
    DataRowView[] m_rowsDBCom;
    DataRowView[] m_rowsDBAlloc;

    internal override void InitInfo(DataSet projectData)
    {
      base.InitInfo(projectData);

      m_listIDSet = GetListIDSetDBCom();
      // An empty triple list gives zero directories.
      m_numOfDir = m_listIDSet.Count;

      // Both views share this key so that one triple can find rows in each table.
      string[] columns = {"JB_ID", "RTN_TYP_CD", "ACT_ID"};
      m_viewDBCom = CreateView("DB_COM", columns);
      m_viewDBAlloc = CreateView("ALLOC", columns);

      return;
    }

    internal override String ChangeDirectory()
    {
      // FindRows matches the three values by position against the view's Sort columns and returns
      // an empty array when nothing matches.
      m_rowsDBCom = m_viewDBCom.FindRows(new object[] {
          m_listIDSet[m_nowDirIndex].Item1, m_listIDSet[m_nowDirIndex].Item2,
          m_listIDSet[m_nowDirIndex].Item3});
      m_rowsDBAlloc = m_viewDBAlloc.FindRows(new object[] {
          m_listIDSet[m_nowDirIndex].Item1, m_listIDSet[m_nowDirIndex].Item2,
          m_listIDSet[m_nowDirIndex].Item3});
      // Only the ALLOC matches set the row count, so m_nowRowIndex always indexes m_rowsDBAlloc,
      // while DB_COM contributes only its first row.
      m_numOfRow = m_rowsDBAlloc.Count<DataRowView>();

      String msg = MakeRelativePathAction(m_listIDSet[m_nowDirIndex].Item1, 
          m_listIDSet[m_nowDirIndex].Item2, m_listIDSet[m_nowDirIndex].Item3);
      return msg;
    }

    internal override void SetProperty()
    {
      // Uses the first DB_COM match whatever the row index, so it needs at least one DB_COM row
      // for the current triple; with none, indexing [0] throws.
      UInt16 tableId = m_rowsDBCom[0].Row.Field<UInt16>("TBL_ID");
      UInt16 colectFieldId = m_rowsDBAlloc[m_nowRowIndex].Row.Field<UInt16>("FLD_ID");
      // FieldId is not the raw FLD_ID but the field's order within the table, as mapped by
      // InfoID2Order.
      FieldId = InfoID2Order.GetFieldOrder(tableId, colectFieldId);

      AllocateClassCode = m_rowsDBAlloc[m_nowRowIndex].Row.Field<UInt16>("ALLOC_CLS_CD");

      UInt16 allocateDataTagId = m_rowsDBAlloc[m_nowRowIndex].Row.Field<UInt16>("ALLOC_DT_TG_ID");
      AllocateDataTagId = InfoID2Order.GetTagOrder(allocateDataTagId);

      UInt16 allocateDataId = m_rowsDBAlloc[m_nowRowIndex].Row.Field<UInt16>("ALLOC_DT_ID");
      // The data order is looked up with the raw tag ID, not the mapped AllocateDataTagId,
      // together with the class code.
      AllocateDataId = InfoID2Order.GetDataOrder(AllocateClassCode,
          allocateDataTagId, allocateDataId);

      // Read through the indexer and ToString rather than Field<T>, so a DBNull becomes an empty
      // string instead of throwing.
      AllocateConst = m_rowsDBAlloc[m_nowRowIndex]["ALLOC_CNST"].ToString();
      AllocateDataTypeCode = m_rowsDBAlloc[m_nowRowIndex].Row.Field<UInt16>("ALLOC_DT_TYP_CD");
      Order = m_rowsDBAlloc[m_nowRowIndex].Row.Field<UInt16>("ODR");
    }
  }
}
