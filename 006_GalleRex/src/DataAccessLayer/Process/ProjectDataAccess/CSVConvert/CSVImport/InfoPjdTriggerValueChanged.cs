/*
 * Walks the imported TRIGGER_CONDITION table row by row. InitInfo fetches it and sets the row
 * count, and SetProperty fills the job number, trigger number, condition type and monitoring
 * target from the current row.
 */
using System;
using System.Data;

using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    internal class InfoPjdTriggerValueChanged : InfoBase
    {
        private DataTable m_dtTriggerCondition = null;

        internal string JobId { get; private set; }

        internal string TriggerNo { get; private set; }

        internal string EventConditionType { get; private set; }

        internal CData MonitoringTarget { get; private set; }

        internal override void InitInfo()
        {
            base.InitInfo();

            // With no imported TRIGGER_CONDITION data, the table returned has no rows and the
            // count is zero.
            CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.TRIGGER_CONDITION, out m_dtTriggerCondition);
            m_numOfRow = m_dtTriggerCondition.Rows.Count;
        }

        internal override void SetProperty()
        {
            JobId = m_dtTriggerCondition.Rows[m_nowRowIndex].Field<UInt16>(CSVDataTableManager.COLUMN_JOB_NO).ToString();
            TriggerNo = m_dtTriggerCondition.Rows[m_nowRowIndex]["TRIGGER NO"].ToString();
            EventConditionType = m_dtTriggerCondition.Rows[m_nowRowIndex]["EVENT CONDITION TYPE"].ToString();
            // The comparison is exact and case-sensitive; every other condition type gets an empty
            // target.
            if (EventConditionType.Equals("VALUE_CHANGED"))
            {
                MonitoringTarget = new CData(m_dtTriggerCondition.Rows[m_nowRowIndex]["MONITORING TARGET"].ToString());
            }
            else
            {
                MonitoringTarget = new CData(string.Empty);
            }
        }
    }
}
