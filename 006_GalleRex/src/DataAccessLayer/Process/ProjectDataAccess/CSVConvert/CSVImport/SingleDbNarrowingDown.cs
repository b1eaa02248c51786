/*
 * Adds DB narrowing-down checks to the single-sheet CSV import check. SetReferenceColumns links
 * COMBINATION to NARROWING_DOWN_NO as its reference column. CheckUnique tests the narrowing-down
 * number against a set that InitSingleProcess empties at the start of each run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
  class SingleDbNarrowingDown : SingleBase
  {
    /// <summary>
    /// Collects the keys seen so far in the current run; InitSingleProcess clears it, so values
    /// from an earlier run do not count as duplicates.
    /// </summary>
    HashSet<string> m_narrowingDownNoList = new HashSet<string>();

    internal override void InitSingleProcess(CSVExDefine.FID fid)
    {
      base.InitSingleProcess(fid);

      m_narrowingDownNoList.Clear();
      return;
    }

    internal override void SetReferenceColumns()
    {
      base.SetReferenceColumns();

      AddReferenceColumns(CSVExDefine.CID.DB_NARROWING_DOWN__COMBINATION,
          CSVExDefine.CID.DB_NARROWING_DOWN__NARROWING_DOWN_NO);

      return;
    }

    internal override bool CheckUnique()
    {
      bool ret = false;
      switch(m_columnID)
      {
      case CSVExDefine.CID.DB_NARROWING_DOWN__NARROWING_DOWN_NO:
        // The key is built from the job folder number, the action folder number (both UInt16
        // values turned to text) and the narrowing-down number.
        List<string> csvValueList = new List<string>
        {
          m_csvDataRow.Field<UInt16>("COL JOB FOLDER NO").ToString(),
          m_csvDataRow.Field<UInt16>("COL ACTION FOLDER NO").ToString(),
          m_csvDataRow.Field<string>("NARROWING DOWN NO"),
        };
        ret = CheckUnique(csvValueList, ref m_narrowingDownNoList);
        break;
      default:
        // Every other column falls back to the base uniqueness rule.
        ret = base.CheckUnique();
        break;
      }

      return ret;
    }
  }
}
