/*
 * Exports the rows of the SRV table as one directory at the root. InitInfo fixes the directory
 * count at 1. ChangeDirectory sets the row count to the number of SRV rows and returns the root
 * relative path. SetProperty copies the current row's columns into the properties and maps the
 * state tag and data IDs to order numbers through InfoID2Order.
 */
using System;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Values;
using System.Data;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
  class InfoTargetServer : InfoBase
  {
    internal String ServerName { get; private set; }
    internal String Comment { get; private set; }
    internal UInt16 ServerTypeCode { get; private set; }
    internal UInt16 AccessTypeCode { get; private set; }
    internal String IpAddress { get; private set; }
    internal UInt16 PortNum { get; private set; }
    internal UInt16 Timeout { get; private set; }
    internal UInt16 DbTimeout { get; private set; }
    internal String DataSourceName { get; private set; }
    internal String UserName { get; private set; }
    internal String Password { get; private set; }
    /// <summary>
    /// This is the only decimal property, and it is read with Field&lt;decimal&gt;, so the
    /// DB_TYP_CD column must hold decimals or the unboxing cast throws InvalidCastException.
    /// </summary>
    internal decimal DbTypeCode { get; private set; }
    internal UInt16 ErrorNoticeFlg { get; private set; }
    internal UInt16 StateClassCode { get; private set; }
    internal UInt16 StateDataTagId { get; private set; }
    internal UInt16 StateDataId { get; private set; }
    internal UInt16 Order { get; private set; }

    internal override void InitInfo(DataSet projectData)
    {
      base.InitInfo(projectData);
      // With a single directory, every SRV row falls under the root path.
      m_numOfDir = 1;
      return;
    }

    internal override String ChangeDirectory()
    {
      // Counted here rather than in InitInfo; an empty SRV table gives zero rows to export.
      m_numOfRow = m_projectData.Tables["SRV"].Rows.Count;

      String msg = MakeRelativePathRoot();
      return msg;
    }

    internal override void SetProperty()
    {
      DataRowCollection rows = m_projectData.Tables["SRV"].Rows;

      // Text columns go through ToString, so DBNull reads as an empty string, while the UInt16
      // columns use Field<UInt16>, which throws on DBNull.
      ServerName = rows[m_nowRowIndex]["SRV_NM"].ToString();
      Comment = rows[m_nowRowIndex]["CMMNT"].ToString();
      ServerTypeCode = rows[m_nowRowIndex].Field<UInt16>("SRV_TYP_CD");
      AccessTypeCode = rows[m_nowRowIndex].Field<UInt16>("ACS_TYP_CD");
      IpAddress = rows[m_nowRowIndex]["IP_ADDR"].ToString();
      PortNum = rows[m_nowRowIndex].Field<UInt16>("PRT_NO");
      Timeout = rows[m_nowRowIndex].Field<UInt16>("TMOUT");
      DbTimeout = rows[m_nowRowIndex].Field<UInt16>("DB_TMOUT");
      DataSourceName = rows[m_nowRowIndex]["DT_SRC_NM"].ToString();
      UserName = rows[m_nowRowIndex]["USR_NM"].ToString();
      Password = rows[m_nowRowIndex]["PSW"].ToString();
      DbTypeCode = rows[m_nowRowIndex].Field<decimal>("DB_TYP_CD");
      ErrorNoticeFlg = rows[m_nowRowIndex].Field<UInt16>("ERR_NTC_FG");
      StateClassCode = rows[m_nowRowIndex].Field<UInt16>("STT_CLS_CD");

      UInt16 stateDataTagId = rows[m_nowRowIndex].Field<UInt16>("STT_DT_TG_ID");
      StateDataTagId = InfoID2Order.GetTagOrder(stateDataTagId);

      UInt16 stateDataId = rows[m_nowRowIndex].Field<UInt16>("STT_DT_ID");
      // GetDataOrder takes the raw stateDataTagId, not the mapped StateDataTagId, so the local
      // must stay unmapped.
      StateDataId = InfoID2Order.GetDataOrder(StateClassCode,
          stateDataTagId, stateDataId);
      Order = rows[m_nowRowIndex].Field<UInt16>("ODR");
    }
  }
}
