/*
 * Feeds the access-field CSV table to the import one row at a time. InitInfo fetches the
 * ACCESS_FIELD table from CSVDataTableManager and sets the row count to its row count. SetProperty
 * copies the current row's columns as strings and wraps the default value in a CData.
 */
using System;
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
class InfoPjdFields : InfoBase
  {
    internal String AccessTableNo { get; private set; }
    internal String AccessFieldNo { get; private set; }
    internal String AccessFieldName { get; private set; }
    internal String DbFieldName { get; private set; }
    internal String DataType { get; private set; }
    internal String PrecisionHold { get; private set; }
    internal String DefaultValueSetting { get; private set; }
    internal CData DefaultValue { get; private set; }
    internal String Direction { get; private set; }

    /// <summary>
    /// Filled by InitInfo; SetProperty indexes it with m_nowRowIndex, so InitInfo must run first.
    /// </summary>
    DataTable m_dtAccessField;

    internal override void InitInfo()
    {
      base.InitInfo();

      CSVDataTableManager.Instance.GetCSVDataList(
          CSVExport.CSVExDefine.FID.ACCESS_FIELD, out m_dtAccessField);
      m_numOfRow = m_dtAccessField.Rows.Count;
      return;
    }

    internal override void SetProperty()
    {
      // Every column is taken as text through ToString, so a DBNull cell becomes an empty string
      // rather than an error.
      AccessTableNo = m_dtAccessField.Rows[m_nowRowIndex]["ACCESS TABLE NO"].ToString();
      AccessFieldNo = m_dtAccessField.Rows[m_nowRowIndex]["ACCESS FIELD NO"].ToString();
      AccessFieldName = m_dtAccessField.Rows[m_nowRowIndex]["ACCESS FIELD NAME"].ToString();
      DbFieldName = m_dtAccessField.Rows[m_nowRowIndex]["DB FIELD NAME"].ToString();
      DataType = m_dtAccessField.Rows[m_nowRowIndex]["DATA TYPE"].ToString();
      PrecisionHold = m_dtAccessField.Rows[m_nowRowIndex]["PRECISION HOLD"].ToString();
      DefaultValueSetting = m_dtAccessField.Rows[m_nowRowIndex]["DEFAULT VALUE SETTING"].ToString();
      // DEFAULT VALUE is handed to CData as that same text, including the empty string for a
      // DBNull cell.
      DefaultValue = new CData(m_dtAccessField.Rows[m_nowRowIndex]["DEFAULT VALUE"].ToString());
      Direction = m_dtAccessField.Rows[m_nowRowIndex]["DIRECTION"].ToString();
    }
  }
}
