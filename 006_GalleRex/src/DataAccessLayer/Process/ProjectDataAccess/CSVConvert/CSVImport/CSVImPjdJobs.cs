/*
 * Maps one job row from the project CSV, held in an InfoPjdJobs, into the coded column values of
 * the job record, one object(InfoBase) getter per column. Numeric text goes through
 * ushort.TryParse with 0 as the fallback, on/off text through CSVImCommon.dicFlag with its
 * "DISABLE" entry as the fallback, and enumerated text through the CSVImJob lookups with the entry
 * they return for 0 as the fallback. The access-interval getters split AccessType,
 * AccessIntervalUnit and AccessInterval into a kind code, a seconds value, a scaled millisecond
 * value and a scale code, which only make sense read together. GetTriggerCombinationCode also
 * reads the trigger-condition CSV table, so its multiple-handshake override happens only when
 * CSVDataTableManager can supply that table.
 */
using System.Collections.Generic;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using System.Data;
using System.Linq;
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// プロジェクト作成用CSVインポート（ジョブ情報）
    /// </summary>
    internal static class CSVImPjdJobs
    {
        internal static object GetJobId(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            // Unparseable, empty or out-of-range JobId text gives a boxed int 0; valid text such
            // as "12" gives ushort 12.
            object rlt = 0;
            ushort value = 0;
            if (ushort.TryParse(info.JobId, out value))
            {
                rlt = value;
            }
            return rlt;
        }

        internal static object GetJobName(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            return info.JobName;
        }

        internal static object GetComment(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            return info.Comment;
        }

        internal static object GetCompositionCode(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            // The default is whatever the lookup returns for 0, and it is replaced only when the
            // CSV text is a known entry, so unknown or misspelled text silently becomes that
            // default rather than failing; the other lookup getters below follow the same pattern.
            object rlt = CSVImJob.dicJobConfiguration[0];
            if (CSVImJob.dicJobConfiguration.Contains(info.JobConfiguration))
            {
                rlt = CSVImJob.dicJobConfiguration[info.JobConfiguration];
            }
            return rlt;
        }

        internal static object GetPreRoutineFlg(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            // Flags default to the "DISABLE" entry of CSVImCommon.dicFlag, and any text that is
            // not a key of that lookup is treated as disabled; every flag getter below repeats
            // this.
            object rlt = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.PreRoutineFlg))
            {
                rlt = CSVImCommon.dicFlag[info.PreRoutineFlg];
            }
            return rlt;
        }

        internal static object GetPreRoutineNum(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            object rlt = 0;
            ushort value = 0;
            // The routine count comes from the PreActionNum column, and PostActionNum feeds the
            // post count in the same way.
            if (ushort.TryParse(info.PreActionNum, out value))
            {
                rlt = value;
            }
            return rlt;
        }

        internal static object GetPostRoutineFlg(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            object rlt = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.PostRoutineFlg))
            {
                rlt = CSVImCommon.dicFlag[info.PostRoutineFlg];
            }
            return rlt;
        }

        internal static object GetPostRoutineNum(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            object rlt = 0;
            ushort value = 0;
            if (ushort.TryParse(info.PostActionNum, out value))
            {
                rlt = value;
            }
            return rlt;
        }

        internal static object GetTriggerJoinCode(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            // The join code comes from TriggerCombination, whereas GetTriggerCombinationCode
            // further down reads TriggerConfiguration.
            object rlt = CSVImJob.dicTriggerCombination[0];
            if (CSVImJob.dicTriggerCombination.Contains(info.TriggerCombination))
            {
                rlt = CSVImJob.dicTriggerCombination[info.TriggerCombination];
            }
            return rlt;
        }

        internal static object GetTriggerBufferingFlg(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            object rlt = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.TriggerBuffering))
            {
                rlt = CSVImCommon.dicFlag[info.TriggerBuffering];
            }
            return rlt;
        }

        internal static object GetMonitoringTargetCode(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            object rlt = CSVImJob.dicReadingTarget[0];
            if (CSVImJob.dicReadingTarget.Contains(info.ReadingTarget))
            {
                rlt = CSVImJob.dicReadingTarget[info.ReadingTarget];
            }
            return rlt;
        }

        internal static object GetFailedPreBehoviorCode(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            object rlt = CSVImJob.dicPreFailOperation[0];
            if (CSVImJob.dicPreFailOperation.Contains(info.PreFailOperation))
            {
                rlt = CSVImJob.dicPreFailOperation[info.PreFailOperation];
            }
            return rlt;
        }

        internal static object GetFailedPreNoticeFlg(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            object rlt = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.FailedPreNoticeFlg))
            {
                rlt = CSVImCommon.dicFlag[info.FailedPreNoticeFlg];
            }
            return rlt;
        }

        internal static object GetFailedMainBehoviorCode(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            object rlt = CSVImJob.dicMainFailOperation[0];
            if (CSVImJob.dicMainFailOperation.Contains(info.MainFailOperation))
            {
                rlt = CSVImJob.dicMainFailOperation[info.MainFailOperation];
            }
            return rlt;
        }

        internal static object GetFailedMainNoticeFlg(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            object rlt = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.FailedMainNoticeFlg))
            {
                rlt = CSVImCommon.dicFlag[info.FailedMainNoticeFlg];
            }
            return rlt;
        }

        internal static object GetCancelMainBehoviorCode(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            object rlt = CSVImJob.dicMainAbortOperation[0];
            if (CSVImJob.dicMainAbortOperation.Contains(info.MainAbortOperation))
            {
                rlt = CSVImJob.dicMainAbortOperation[info.MainAbortOperation];
            }
            return rlt;
        }

        internal static object GetDbBufferingCode(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            object rlt = CSVImJob.dicDbBufferingSetting[0];
            if (CSVImJob.dicDbBufferingSetting.Contains(info.DbBufferingSetting))
            {
                rlt = CSVImJob.dicDbBufferingSetting[info.DbBufferingSetting];
            }
            return rlt;
        }

        internal static object GetDbBufferingBehoviorCode(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            object rlt = CSVImJob.dicDbBufferingOperation[0];
            if (CSVImJob.dicDbBufferingOperation.Contains(info.DbBufferingOperation))
            {
                rlt = CSVImJob.dicDbBufferingOperation[info.DbBufferingOperation];
            }
            return rlt;
        }

        internal static object GetDbBufferingNoticeflg(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            object rlt = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.DbBufferingNoticeflg))
            {
                rlt = CSVImCommon.dicFlag[info.DbBufferingNoticeflg];
            }
            return rlt;
        }

        internal static object GetFailedPostNoticeFlg(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            object rlt = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.FailedPostNoticeFlg))
            {
                rlt = CSVImCommon.dicFlag[info.FailedPostNoticeFlg];
            }
            return rlt;
        }

        internal static object GetInhibitJobActivationFlg(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            object rlt = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.InhibitJobExecution))
            {
                rlt = CSVImCommon.dicFlag[info.InhibitJobExecution];
            }
            return rlt;
        }

        internal static object GetPutEventLogFlg(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            object rlt = CSVImCommon.dicFlag["DISABLE"];
            // The event-log flag is read from WorkingHistory and the detail-log flag from
            // DetailedLog; the two inhibit-output flags come from InhibitOutputDevice and
            // InhibitOutputServer.
            if (CSVImCommon.dicFlag.ContainsKey(info.WorkingHistory))
            {
                rlt = CSVImCommon.dicFlag[info.WorkingHistory];
            }
            return rlt;
        }

        internal static object GetPutDetailLogFlg(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            object rlt = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.DetailedLog))
            {
                rlt = CSVImCommon.dicFlag[info.DetailedLog];
            }
            return rlt;
        }

        internal static object GetInhibitDeviceOutputFlg(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            object rlt = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.InhibitOutputDevice))
            {
                rlt = CSVImCommon.dicFlag[info.InhibitOutputDevice];
            }
            return rlt;
        }

        internal static object GetInhibitDbOutputFlg(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            object rlt = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.InhibitOutputServer))
            {
                rlt = CSVImCommon.dicFlag[info.InhibitOutputServer];
            }
            return rlt;
        }

        internal static object GetOrder(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            object rlt = 0;
            ushort value = 0;
            // Order is the parsed JobId text, identical to the result of GetJobId.
            if (ushort.TryParse(info.JobId, out value))
            {
                rlt = value;
            }
            return rlt;
        }

        internal static object GetDeleteFlg(InfoBase infoBase)
        {
            // Every record gets a boxed int 0, regardless of its content.
            return 0;
        }
        /// <summary>
        /// Maps AccessType text to the access kind: GENERAL is 1, and both high-speed variants
        /// share 2; GetTriggerIntervalCode is what tells the two high-speed variants apart.
        /// </summary>
        internal static Dictionary<string, ushort> dicAccessType = new Dictionary<string, ushort>
            {
                { "GENERAL", 1 },
                { "HISPEED_INTERVAL", 2 },
                { "HISPEED_EACH_SCAN", 2}
            };
        internal static object GetTriggerAccessTypeCode(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            object rlt = 0;
            // ContainsKey on this Dictionary throws ArgumentNullException when AccessType is null,
            // and any other unknown text yields a boxed int 0.
            if (dicAccessType.ContainsKey(info.AccessType))
            {
                rlt = dicAccessType[info.AccessType];
            }
            return rlt;
        }

        internal static object GetTriggerIntervalCode(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            object rlt = (ushort)0;
            // For GENERAL or HISPEED_INTERVAL the unit text decides the result: SECOND gives 1,
            // MILLISECOND gives 2, and any other unit leaves 0. HISPEED_EACH_SCAN gives 3 whatever
            // the unit, and an unknown AccessType gives 0. AccessIntervalUnit is dereferenced only
            // in the first branch, so a null unit throws there and nowhere else.
            switch (info.AccessType)
            {
                case "GENERAL":
                case "HISPEED_INTERVAL":
                    if (info.AccessIntervalUnit.Equals("SECOND"))
                    {
                        rlt = (ushort)1;
                    }
                    else if (info.AccessIntervalUnit.Equals("MILLISECOND"))
                    {
                        rlt = (ushort)2;
                    }
                    break;
                case "HISPEED_EACH_SCAN":
                    rlt = (ushort)3;
                    break;
            }
            return rlt;
        }

        internal static object GetTriggerIntervalTime(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            object rlt = 0;
            // Only a SECOND interval is copied here, and other units leave a boxed int 0;
            // AccessIntervalUnit must not be null, since Equals is called on it.
            if (info.AccessIntervalUnit.Equals("SECOND"))
            {
                // Unlike the TryParse calls elsewhere, ushort.Parse throws FormatException for
                // empty or non-numeric text and OverflowException above 65535, so a SECOND row
                // must carry a valid interval.
                var value = ushort.Parse(info.AccessInterval);
                rlt = value;
            }
            return rlt;
        }

        internal static object GetTriggerIntervalTimeMsec(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            object rlt = 0;
            if (info.AccessIntervalUnit.Equals("MILLISECOND"))
            {
                var value = ushort.Parse(info.AccessInterval);
                // Scales the millisecond value down by its decade: 0 stays 0, 1–9 pass through,
                // 10–99 are divided by 10, and 100 or more are divided by 100, with integer
                // division dropping the remainder. For example, 7 → 7, 50 → 5, 250 → 2, 1500 → 15
                // and 65535 → 655. The divisor is recovered from GetTriggerIntervalUnitCode, so
                // 250 becomes time 2 with unit code 3.
                rlt = 100 > value ? (10 > value ? (1 > value ? 0 : value) : value / 10) : value / 100;
            }
            return rlt;
        }

        internal static object GetTriggerIntervalUnitCode(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            // An empty or null interval counts as 0, while non-numeric or over-range text still
            // throws from ushort.Parse.
            var value = string.IsNullOrEmpty(info.AccessInterval) ? (ushort)0 : ushort.Parse(info.AccessInterval);
            // Picks the decade bracket that matches GetTriggerIntervalTimeMsec: 0 → 0, 1–9 → 1,
            // 10–99 → 2, 100 and up → 3, for example 250 → 3. It looks only at the number, not at
            // AccessIntervalUnit, so a SECOND interval of 30 also gets code 2.
            object rlt = 100 > value ? (10 > value ? (1 > value ? (ushort)0 : (ushort)1) : (ushort)2) : (ushort)3;
            return rlt;
        }

        internal static object GetTriggerCombinationCode(InfoBase infoBase)
        {
            InfoPjdJobs info = infoBase as InfoPjdJobs;
            // The result starts from the dicTriggerConfiguration mapping, and the handshake check
            // below runs only when the configuration text is a known entry.
            object rlt = CSVImJob.dicTriggerConfiguration[0];
            if (CSVImJob.dicTriggerConfiguration.Contains(info.TriggerConfiguration))
            {
                rlt = CSVImJob.dicTriggerConfiguration[info.TriggerConfiguration];

                // マルチハンドシェイク対応の暫定処理
                // TriggerConditionからEventConditionTypeを取得してマルチハンドシェイクの場合ジョブトリガ種別をARをマルチハンドシェイクに変更する
                DataTable csv;
                // When the trigger-condition table cannot be obtained, the mapped code is kept
                // unchanged.
                if (CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.TRIGGER_CONDITION, out csv))
                {
                    var table = csv.AsEnumerable();
                    // Finds this job's first trigger-condition row by turning the numeric
                    // job-folder column into text and comparing it with the raw JobId string. So
                    // "1" matches, but "01" or " 1" does not, and a job without a row keeps the
                    // mapped code. Field<ushort> requires that column to hold ushort values.
                    var row = table.Where(w => w.Field<ushort>("COL JOB FOLDER NO").ToString() == info.JobId).FirstOrDefault();
                    var eventCondition = string.Empty;
                    if (row != null && !string.IsNullOrEmpty(row.Field<string>("EVENT CONDITION TYPE")))
                    {
                        eventCondition = row.Field<string>("EVENT CONDITION TYPE");

                        // Only MULTIPLE_HANDSHAKE changes the result, and every other or empty
                        // event type keeps the mapped code. CSVImPjdTriggerConditions maps
                        // HANDSHAKE and MULTIPLE_HANDSHAKE to the same condition type 5, so this
                        // job-level code is where the two differ.
                        switch (eventCondition)
                        {
                            // マルチハンドシェイクはジョブトリガ種別を６にする
                            case "MULTIPLE_HANDSHAKE":
                                rlt = (ushort)6;
                                break;
                        }
                    }
                }
                // マルチハンドシェイク対応の暫定処理
            }
            return rlt;
        }
    }
}
