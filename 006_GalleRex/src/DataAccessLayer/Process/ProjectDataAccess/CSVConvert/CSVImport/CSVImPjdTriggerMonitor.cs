/*
 * Value getters for trigger-monitor rows of the project CSV import. Each casts the InfoBase
 * argument with "as" to InfoPjdTriggerMonitor and returns one value as an object. The
 * monitoring-target and comparison-target getters only pass on the codes already parsed into those
 * operands. The job ID is parsed here, with 0 as the fallback. The comparison type is mapped
 * through CSVImTriggerCondition.dicCondition. Passing any other InfoBase type makes the cast yield
 * null and the member access throw NullReferenceException.
 */
using System;
using System.Linq;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    internal static class CSVImPjdTriggerMonitor
    {
        internal static object GetConditionId(InfoBase infoBase)
        {
            InfoPjdTriggerMonitor infoDetail = infoBase as InfoPjdTriggerMonitor;
            // The condition ID is worked out by CheckCommon from the trigger number text alone.
            return (object)CheckCommon.GetConditionId(infoDetail.TriggerNo);
        }
        internal static object GetJobId(InfoBase infoBase)
        {
            InfoPjdTriggerMonitor infoDetail = infoBase as InfoPjdTriggerMonitor;
            ushort no = 0;
            object val = 0;
            // An empty, non-numeric or out-of-range JobId gives 0.
            if (ushort.TryParse(infoDetail.JobId, out no))
            {
                val = no;
            }
            return val;
        }
        internal static object GetTargetClassCode(InfoBase infoBase)
        {
            InfoPjdTriggerMonitor infoDetail = infoBase as InfoPjdTriggerMonitor;
            // The monitoring target supplies ClassCode, DataTagId and DataId. Const and
            // DataTypeCode are read only from the comparison target.
            object val = infoDetail.MonitoringTarget.ClassCode;
            return val;
        }
        internal static object GetTargetDataTagId(InfoBase infoBase)
        {
            InfoPjdTriggerMonitor infoDetail = infoBase as InfoPjdTriggerMonitor;
            object val = infoDetail.MonitoringTarget.DataTagId;
            return val;
        }
        internal static object GetTargetDataId(InfoBase infoBase)
        {
            InfoPjdTriggerMonitor infoDetail = infoBase as InfoPjdTriggerMonitor;
            object val = infoDetail.MonitoringTarget.DataId;
            return val;
        }
        internal static object GetCompairingTypeCode(InfoBase infoBase)
        {
            InfoPjdTriggerMonitor infoDetail = infoBase as InfoPjdTriggerMonitor;
            // A condition text not found in dicCondition falls back to dicCondition[0].
            object val = CSVImTriggerCondition.dicCondition[0];
            if (CSVImTriggerCondition.dicCondition.Contains(infoDetail.Condition))
            {
                val = CSVImTriggerCondition.dicCondition[infoDetail.Condition];
            }
            return val;
        }
        internal static object GetCompairingClassCode(InfoBase infoBase)
        {
            InfoPjdTriggerMonitor infoDetail = infoBase as InfoPjdTriggerMonitor;
            object val = infoDetail.ComparisonTarget.ClassCode;
            return val;
        }
        internal static object GetCompairingDataTagId(InfoBase infoBase)
        {
            InfoPjdTriggerMonitor infoDetail = infoBase as InfoPjdTriggerMonitor;
            object val = infoDetail.ComparisonTarget.DataTagId;
            return val;
        }
        internal static object GetCompairingDataId(InfoBase infoBase)
        {
            InfoPjdTriggerMonitor infoDetail = infoBase as InfoPjdTriggerMonitor;
            object val = infoDetail.ComparisonTarget.DataId;
            return val;
        }
        internal static object GetCompairingConst(InfoBase infoBase)
        {
            InfoPjdTriggerMonitor infoDetail = infoBase as InfoPjdTriggerMonitor;
            // For a constant comparison target, this is the constant text as already stored on
            // that operand; it is not converted here.
            object val = infoDetail.ComparisonTarget.Const;
            return val;
        }
        internal static object GetCompairingDataTypeCode(InfoBase infoBase)
        {
            InfoPjdTriggerMonitor infoDetail = infoBase as InfoPjdTriggerMonitor;
            object val = infoDetail.ComparisonTarget.DataTypeCode;
            return val;
        }
    }
}
