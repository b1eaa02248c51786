/*
 * Turns one trigger-cycle record, an InfoPjdTriggerCycle, into the cycle columns. Numeric texts
 * are parsed with ushort.TryParse and a 0 fallback. The interval unit is coded through
 * CSVImTriggerCondition.dicTimeIntervalUnit, and the condition id comes from
 * CheckCommon.GetConditionId. The cycle type and base-time getters vary only when
 * EventConditionType is FIXED_CYCLE, and the unit then decides which parts of ReferenceTime are
 * kept.
 */
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// プロジェクト作成用CSVインポート（トリガ条件撮影周期情報）
    /// </summary>
    internal static class CSVImPjdTriggerCycle
    {
        internal static object GetJobId(InfoBase infoBase)
        {
            InfoPjdTriggerCycle info = infoBase as InfoPjdTriggerCycle;
            object rlt = 0;
            ushort value = 0;
            if (ushort.TryParse(info.JobId, out value))
            {
                rlt = value;
            }

            return rlt;
        }

        internal static object GetCycleTime(InfoBase infoBase)
        {
            InfoPjdTriggerCycle info = infoBase as InfoPjdTriggerCycle;
            object rlt = 0;
            ushort value = 0;
            // TimerInterval feeds the cycle time, while TimeInterval feeds the interval time
            // below; the two column names differ by one word.
            if (ushort.TryParse(info.TimerInterval, out value))
            {
                rlt = value;
            }

            return rlt;
        }

        internal static object GetIntervalTime(InfoBase infoBase)
        {
            InfoPjdTriggerCycle info = infoBase as InfoPjdTriggerCycle;
            object rlt = 0;
            ushort value = 0;
            if (ushort.TryParse(info.TimeInterval, out value))
            {
                rlt = value;
            }

            return rlt;
        }

        internal static object GetIntervalTimeCode(InfoBase infoBase)
        {
            InfoPjdTriggerCycle info = infoBase as InfoPjdTriggerCycle;
            // Unknown unit text falls back to the entry the lookup returns for 0.
            object rlt = CSVImTriggerCondition.dicTimeIntervalUnit[0];
            if (CSVImTriggerCondition.dicTimeIntervalUnit.Contains(info.TimeIntervalUnit))
            {
                rlt = CSVImTriggerCondition.dicTimeIntervalUnit[info.TimeIntervalUnit];
            }

            return rlt;
        }

        internal static object GetConditionId(InfoBase infoBase)
        {
            InfoPjdTriggerCycle info = infoBase as InfoPjdTriggerCycle;
            return CheckCommon.GetConditionId( info.TriggerNo );
        }

        internal static object GetCycleTypeCode(InfoBase infoBase)
        {
            InfoPjdTriggerCycle info = infoBase as InfoPjdTriggerCycle;
            // The default is 1, so a non-FIXED_CYCLE event or an unknown DetailType both get the
            // same code as TIMER_INTERVAL; EventConditionType must not be null, since Equals is
            // called on it.
            object rlt = (ushort)1;
            if (info.EventConditionType.Equals("FIXED_CYCLE"))
            {
                switch( info.DetailType )
                {
                    case "TIMER_INTERVAL":
                        rlt = (ushort)1;
                        break;
                    case "TIME_INTERVAL":
                        rlt = (ushort)2;
                        break;
                }
            }

            return rlt;
        }

        internal static object GetBaseHour(InfoBase infoBase)
        {
            InfoPjdTriggerCycle info = infoBase as InfoPjdTriggerCycle;
            object rlt = 0;
            // Each base-time getter keeps only the parts that the unit needs and returns 0 for the
            // rest. With a ReferenceTime of 08:15:42, HOUR gives 8, 15, 0, MINUTE gives 0, 15, 42,
            // and SECOND gives 0, 0, 42 for hour, minute and second. Any other unit or event type
            // gives 0 for all three.
            if (info.EventConditionType.Equals("FIXED_CYCLE"))
            {
                switch( info.TimeIntervalUnit )
                {
                    case "HOUR":
                        rlt = info.ReferenceTime.Hour;
                        break;
                }
            }

            return rlt;
        }

        internal static object GetBaseMinute(InfoBase infoBase)
        {
            InfoPjdTriggerCycle info = infoBase as InfoPjdTriggerCycle;
            object rlt = 0;
            if (info.EventConditionType.Equals("FIXED_CYCLE"))
            {
                switch( info.TimeIntervalUnit )
                {
                    case "HOUR":
                    case "MINUTE":
                        rlt = info.ReferenceTime.Minute;
                        break;
                }
            }

            return rlt;
        }

        internal static object GetBaseSecond(InfoBase infoBase)
        {
            InfoPjdTriggerCycle info = infoBase as InfoPjdTriggerCycle;
            object rlt = 0;
            if (info.EventConditionType.Equals("FIXED_CYCLE"))
            {
                switch( info.TimeIntervalUnit )
                {
                    case "MINUTE":
                    case "SECOND":
                        rlt = info.ReferenceTime.Second;
                        break;
                }
            }

            return rlt;
        }
    }
}
