/*
 * Reads TRIGGER_CONDITION rows loaded through CSVDataTableManager and exposes one trigger-monitor
 * record per row. InitInfo fetches the table and sets the row count. SetProperty reads the row at
 * m_nowRowIndex and fills the monitoring fields only for VALUE_MONITORING conditions.
 */
using System;
using System.Data;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// PROJECT/TRIGGER_MONITOR.csv用インポートルールクラス
    /// </summary>
    internal class InfoPjdTriggerMonitor : InfoBase
    {
        /// <summary>
        /// TRIGGER_CONDITION table, fetched once in InitInfo and then read row by row through
        /// m_nowRowIndex.
        /// </summary>
        DataTable m_dtTriggerCondition;

        #region プロパティ
    	internal string JobId{ get; private set; }
    	internal string TriggerNo{ get; private set; }
    	internal string EventConditionType{ get; private set; }
    	internal CData MonitoringTarget{ get; private set; }
    	internal string Condition{ get; private set; }
    	internal CData ComparisonTarget{ get; private set; }


        #endregion

        internal override void InitInfo()
        {
            base.InitInfo();
            CSVDataTableManager.Instance.GetCSVDataList(CSVExport.CSVExDefine.FID.TRIGGER_CONDITION, out m_dtTriggerCondition);
            m_numOfRow = m_dtTriggerCondition.Rows.Count;
        }

        internal override void SetProperty()
        {
            // Field<ushort> requires the job folder column to hold a ushort; DBNull or another
            // type throws InvalidCastException, while the other columns go through ToString.
            JobId = m_dtTriggerCondition.Rows[m_nowRowIndex].Field<ushort>("COL JOB FOLDER NO").ToString();
            TriggerNo = m_dtTriggerCondition.Rows[m_nowRowIndex]["TRIGGER NO"].ToString();
            EventConditionType = m_dtTriggerCondition.Rows[m_nowRowIndex]["EVENT CONDITION TYPE"].ToString();
            // string.Equals here is ordinal and case-sensitive. Every other condition type gets
            // empty targets and an empty condition, so values from the previous row never carry
            // over.
            if (EventConditionType.Equals("VALUE_MONITORING"))
            {
                MonitoringTarget = new CData(m_dtTriggerCondition.Rows[m_nowRowIndex]["MONITORING TARGET"].ToString());
                Condition = m_dtTriggerCondition.Rows[m_nowRowIndex]["CONDITION"].ToString();
                ComparisonTarget = new CData(m_dtTriggerCondition.Rows[m_nowRowIndex]["COMPARISON TARGET"].ToString());
            }
            else
            {
                MonitoringTarget = new CData(string.Empty);
                Condition = string.Empty;
                ComparisonTarget = new CData(string.Empty);
            }
        }
    }
}
