/*
 * Turns the string fields of one trigger-appointment record (InfoPjdTriggerAppoint) into boxed
 * numeric codes. Each value comes from its own static getter that takes an InfoBase. Most getters
 * read the record only when EventConditionType is "PERIOD_OF_TIME" or "FIXED_TIME" and otherwise
 * return a fixed default. Time values pass through GetTimeElement, which splits an "h:m:s" string
 * with the shared regexTime pattern. For FIXED_TIME, the down-off getters add one second to the
 * start time through ChangeAppointTime1SecDiff. No getter changes shared state, so they can be
 * called in any order.
 */
using System;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    static class CSVImPjdTriggerAppoint
    {
        internal static object GetConditionId(InfoBase infoBase)
        {
            // The argument must be an InfoPjdTriggerAppoint, and the same holds for every getter
            // below. For any other type, `as` gives null and the property read then throws
            // NullReferenceException.
            InfoPjdTriggerAppoint data = infoBase as InfoPjdTriggerAppoint;

            return CheckCommon.GetConditionId(data.TriggerNo);
        }

        internal static object GetAppointTypeCode(InfoBase infoBase)
        {
            InfoPjdTriggerAppoint data = infoBase as InfoPjdTriggerAppoint;
            // APPOINT_TIMELAG is the result for every event type other than the two time-based
            // ones.
            object rtn = (UInt16)DataAccessLayer.Definition.PjdTriggerAppoint.ENM_EVENT_CONDITION_APPOINT.APPOINT_TIMELAG;

            if (data.EventConditionType.Equals("PERIOD_OF_TIME")
                || data.EventConditionType.Equals("FIXED_TIME"))
            {
                // APPOINT_TIME is chosen only when all six parts of StartTime and EndTime read as
                // 0. For example, "0:00:00" to "00:00:00" gives APPOINT_TIME, while "08:30:00" to
                // "17:00:00", or any "*" part (read as -1), gives APPOINT_TIMELAG. A string the
                // time pattern rejects also reads as 0 in every part.
                bool isTimelag = true;
                isTimelag &= GetTimeElement(data.StartTime, "hour") == 0;
                isTimelag &= GetTimeElement(data.StartTime, "minute") == 0;
                isTimelag &= GetTimeElement(data.StartTime, "second") == 0;
                isTimelag &= GetTimeElement(data.EndTime, "hour") == 0;
                isTimelag &= GetTimeElement(data.EndTime, "minute") == 0;
                isTimelag &= GetTimeElement(data.EndTime, "second") == 0;
                rtn = isTimelag ? (UInt16)DataAccessLayer.Definition.PjdTriggerAppoint.ENM_EVENT_CONDITION_APPOINT.APPOINT_TIME
                                : (UInt16)DataAccessLayer.Definition.PjdTriggerAppoint.ENM_EVENT_CONDITION_APPOINT.APPOINT_TIMELAG;
            }

            return (object)rtn;
        }

        /// <summary>
        /// Both time-based types take these values from StartTime, and other types give 0. For
        /// example, "8:05:30" yields 8, 5 and 30 from the three up-off getters, and a "*" part
        /// yields -1.
        /// </summary>
        internal static object GetUpOffHour(InfoBase infoBase)
        {
            InfoPjdTriggerAppoint data = infoBase as InfoPjdTriggerAppoint;
            object rtn = 0;

            if (data.EventConditionType.Equals("PERIOD_OF_TIME")
                || data.EventConditionType.Equals("FIXED_TIME"))
            {
                rtn = GetTimeElement(data.StartTime, "hour");
            }

            return rtn;
        }

        internal static object GetUpOffMinute(InfoBase infoBase)
        {
            InfoPjdTriggerAppoint data = infoBase as InfoPjdTriggerAppoint;
            object rtn = 0;

            if (data.EventConditionType.Equals("PERIOD_OF_TIME")
                || data.EventConditionType.Equals("FIXED_TIME"))
            {
                rtn = GetTimeElement(data.StartTime, "minute");
            }

            return rtn;
        }

        internal static object GetUpOffSecond(InfoBase infoBase)
        {
            InfoPjdTriggerAppoint data = infoBase as InfoPjdTriggerAppoint;
            object rtn = 0;

            if (data.EventConditionType.Equals("PERIOD_OF_TIME")
                || data.EventConditionType.Equals("FIXED_TIME"))
            {
                rtn = GetTimeElement(data.StartTime, "second");
            }

            return rtn;
        }

        /// <summary>
        /// Adds one second in place, carrying into minute and hour: 10:59:59 becomes 11:00:00, and
        /// 23:59:59 wraps to 00:00:00. A minute or hour of -1 takes no carry and stays -1, so
        /// *:59:59 becomes *:00:00. With a minute of -1 the carry also stops before reaching the
        /// hour. The second is never tested for -1, so a second of -1 becomes 0.
        /// </summary>
        private static void ChangeAppointTime1SecDiff(ref short hh, ref short mm, ref short ss)
        {
            bool incMinute = false;
            bool incHour = false;

            if (ss != 59)
            {
                ss += 1;
            }
            else
            {
                ss = 0;
                incMinute = true;
            }

            if (mm != -1)
            {
                if (incMinute)
                {
                    if (mm != 59)
                    {
                        mm += 1;
                    }
                    else
                    {
                        mm = 0;
                        incHour = true;
                    }
                }
            }

            if (hh != -1)
            {
                if (incHour)
                {
                    if (hh != 23)
                    {
                        hh += 1;
                    }
                    else
                    {
                        hh = 0;
                    }
                }
            }

        }

        /// <summary>
        /// PERIOD_OF_TIME takes its end from EndTime. FIXED_TIME takes the start plus one second,
        /// so a start of 12:00:59 gives an end of 12:01:00. Any other type gives 0.
        /// </summary>
        internal static object GetDownOffHour(InfoBase infoBase)
        {
            InfoPjdTriggerAppoint data = infoBase as InfoPjdTriggerAppoint;
            object rtn = 0;

            if (data.EventConditionType.Equals("PERIOD_OF_TIME"))
            {
                rtn = GetTimeElement(data.EndTime, "hour");
            }
            else if (data.EventConditionType.Equals("FIXED_TIME"))
            {
                short hour = GetTimeElement(data.StartTime, "hour");
                short minute = GetTimeElement(data.StartTime, "minute");
                short second = GetTimeElement(data.StartTime, "second");

                ChangeAppointTime1SecDiff(ref hour, ref minute, ref second);

                rtn = hour;
            }

            return rtn;
        }

        internal static object GetDownOffMinute(InfoBase infoBase)
        {
            InfoPjdTriggerAppoint data = infoBase as InfoPjdTriggerAppoint;
            object rtn = 0;

            if (data.EventConditionType.Equals("PERIOD_OF_TIME"))
            {
                rtn = GetTimeElement(data.EndTime, "minute");
            }
            else if (data.EventConditionType.Equals("FIXED_TIME"))
            {
                short hour = GetTimeElement(data.StartTime, "hour");
                short minute = GetTimeElement(data.StartTime, "minute");
                short second = GetTimeElement(data.StartTime, "second");

                ChangeAppointTime1SecDiff(ref hour, ref minute, ref second);

                rtn = minute;
            }



            return rtn;
        }

        internal static object GetDownOffSecond(InfoBase infoBase)
        {
            InfoPjdTriggerAppoint data = infoBase as InfoPjdTriggerAppoint;
            // Outside the two time-based types, the down-off time reads 0:0:1, because the second
            // defaults to 1 while the hour and minute default to 0.
            object rtn = 1;

            if (data.EventConditionType.Equals("PERIOD_OF_TIME"))
            {
                rtn = GetTimeElement(data.EndTime, "second");
            }
            else if (data.EventConditionType.Equals("FIXED_TIME"))
            {
                short hour = GetTimeElement(data.StartTime, "hour");
                short minute = GetTimeElement(data.StartTime, "minute");
                short second = GetTimeElement(data.StartTime, "second");

                ChangeAppointTime1SecDiff(ref hour, ref minute, ref second);

                rtn = second;
            }

            return rtn;
        }

        internal static object GetMonth(InfoBase infoBase)
        {
            InfoPjdTriggerAppoint data = infoBase as InfoPjdTriggerAppoint;
            // "EVERY" and non-time types both give -1. Any other month text goes to Int16.Parse,
            // which throws on text that is not a number within Int16 range.
            object rtn = (Int16)(-1);

            if (data.EventConditionType.Equals("PERIOD_OF_TIME")
                || data.EventConditionType.Equals("FIXED_TIME"))
            {
                rtn = data.Month.Equals("EVERY") ? (Int16)(-1) : Int16.Parse(data.Month);
            }
            return rtn;
        }
        internal static object GetDate(InfoBase infoBase)
        {
            InfoPjdTriggerAppoint data = infoBase as InfoPjdTriggerAppoint;
            // Non-time types give 1. For the time types, "EVERY" maps to -1, "LAST" maps to 99,
            // and anything else is parsed, so "15" gives 15.
            object rtn = 1;

            if (data.EventConditionType.Equals("PERIOD_OF_TIME")
                || data.EventConditionType.Equals("FIXED_TIME"))
            {
                rtn = data.Day.Equals("EVERY") ? (Int16)(-1)
                    : data.Day.Equals("LAST") ? (Int16)99
                    : Int16.Parse(data.Day);
            }

            return rtn;
        }

        internal static object GetWeek(InfoBase infoBase)
        {
            InfoPjdTriggerAppoint data = infoBase as InfoPjdTriggerAppoint;
            object rtn = (Int16)(-1);

            if (data.EventConditionType.Equals("PERIOD_OF_TIME")
                || data.EventConditionType.Equals("FIXED_TIME"))
            {
                // Only "1" to "4" pass through as numbers, and "LAST" becomes 9. Any unlisted
                // text, such as "5" or an empty string, becomes 0.
                switch (data.Week)
                {
                    case "EVERY":
                        rtn = (Int16)(-1);
                        break;
                    case "1":
                        rtn = (Int16)1;
                        break;
                    case "2":
                        rtn = (Int16)2;
                        break;
                    case "3":
                        rtn = (Int16)3;
                        break;
                    case "4":
                        rtn = (Int16)4;
                        break;
                    case "LAST":
                        rtn = (Int16)9;
                        break;
                    default:
                        rtn = (Int16)0;
                        break;
                }
            }

            return rtn;
        }

        internal static object GetDay(InfoBase infoBase)
        {
            InfoPjdTriggerAppoint data = infoBase as InfoPjdTriggerAppoint;
            // 127 has the low seven bits set, and it is the value non-time types get.
            object rtn = (UInt16)(127);

            if (data.EventConditionType.Equals("PERIOD_OF_TIME")
                || data.EventConditionType.Equals("FIXED_TIME"))
            {
                // MonSun is read as a decimal number, and its seven lowest digits become bits. The
                // digit at position k from the left of a seven-digit string lands in bit k, so
                // "1100000" gives 3 and "0000001" gives 64. Leading zeros may be left out, since
                // "1" parses the same as "0000001". Digits beyond seven are ignored, and a digit
                // above 1 sets bits outside its own position.
                UInt32 weeks = UInt32.Parse(data.MonSun);
                UInt32 newWeek = 0;
                for (int i = 0; i < 7; i++)
                {
                    newWeek |= weeks % 10;
                    weeks /= 10;
                    if (6 != i)
                    {
                        newWeek <<= 1;
                    }
                }

                rtn = (UInt16)newWeek;
            }

            return rtn;
        }

        /// <summary>
        /// Accepts exactly three colon-separated parts, each one or two digits or a single "*",
        /// anchored at both ends. So "8:5:0" and "*:30:00" match, but "8:30", "08:30:00.5" and text
        /// with surrounding spaces do not. GetTimeElement looks up the named groups hour, minute
        /// and second.
        /// </summary>
        private static readonly System.Text.RegularExpressions.Regex regexTime
            = new System.Text.RegularExpressions.Regex(
            "^(?<hour>[0-9]{1,2}|" + System.Text.RegularExpressions.Regex.Escape("*") + "):" +
            "(?<minute>[0-9]{1,2}|" + System.Text.RegularExpressions.Regex.Escape("*") + "):" +
            "(?<second>[0-9]{1,2}|" + System.Text.RegularExpressions.Regex.Escape("*") + ")$");
        /// <summary>
        /// Returns -1 for a "*" part and the parsed number otherwise, with no range check, so
        /// "99:99:99" yields 99 for each part. If the whole string fails the pattern, every part
        /// comes back as 0, the same value a real zero gives. The element must be one of the three
        /// group names, since any other name yields an empty value that short.Parse rejects.
        /// </summary>
        private static short GetTimeElement(string timeString, string element)
        {
            short value = 0;

            System.Text.RegularExpressions.Match match = regexTime.Match(timeString);
            if (match.Success)
            {
                string valueStr = match.Groups[element].Value;
                if (valueStr.Equals("*"))
                {
                    value = -1;
                }
                else
                {
                    value = short.Parse(match.Groups[element].Value);
                }
            }

            return value;
        }
        internal static object GetJobId(InfoBase infoBase)
        {
            InfoPjdTriggerAppoint data = infoBase as InfoPjdTriggerAppoint;
            object rtn = 0;

            ushort jobId;
            // A JobId that is not a whole number from 0 to 65535, such as an empty string or "-1",
            // leaves the result at 0.
            if (ushort.TryParse(data.JobId, out jobId))
            {
                rtn = jobId;
            }

            return rtn;
        }
    }
}
