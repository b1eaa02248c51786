/*
 * Converts the job rows of a source project DataSet into stored job, trigger condition and job
 * notice records, and reports problems through m_CtErrWarningCollection. ConvertJobBasicInfo walks
 * the jobs table and creates one job record per row. It fills that record from the row and from
 * the remote execution table, then converts the row's one or two trigger rows through
 * ConvertTrigger. ConvertTrigger creates a trigger condition record first and then fills the
 * record for that trigger type. Each store access goes through a helper built on the shared
 * m_Manager, and each step reads a record, changes it and writes it back, so later steps see what
 * earlier steps stored. ConvertJobNoticeInfo is a separate pass that takes each job index as the
 * row's 1-based position in the jobs table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.MUPtoMU2.Common;

namespace GalleRex.MESInterfaceUnit.MUPtoMU2.BusinessLogicLayer
{
/// <summary>
/// m_Manager, m_CtErrWarningCollection, IsValidColumn and CheckValidRange are not declared in this
/// class, so they come from the Conversion base class.
/// </summary>
internal class JobConversion : MUPtoMU2.BusinessLogicLayer.Conversion
{
    /// <summary>
    /// Filled by Initialize from the source project data. GetIntervalDeviceTagCollection asks it
    /// for an interval time and a tag id, given a job's tag list.
    /// </summary>
    DeviceTagIntervalList m_DeviceTagIntervalList = new DeviceTagIntervalList();
    /// <summary>
    /// Filled by Initialize from the source project data. GetIntervalDeviceTagCollection uses it to
    /// get the list of tag ids that a source job uses.
    /// </summary>
    TagListForUsedJob m_TagListForUsedJob = new TagListForUsedJob();

    internal JobConversion()
    {
    }

    /// <summary>
    /// Static, so every JobConversion instance shares it. It maps a source job id to the index that
    /// AddNewData gave the new job record. Each ConvertJobBasicInfo call clears it and then refills
    /// it.
    /// </summary>
    private static Dictionary<UInt16, UInt16> JOBS_IdList = new Dictionary<ushort, ushort>();
    /// <summary>
    /// result is set to true and never changed, so this method returns true on every path. A
    /// missing jobs table or a cancel request ends the work early but still returns true.
    /// </summary>
    internal bool ConvertJobBasicInfo(DataSet mupProjectData)
    {
        bool result = true;
        // Cleared first because Dictionary.Add throws on a key left over from an earlier run.
        JOBS_IdList.Clear();

        // decIntervalTime and iTagId are declared outside the loop. Each
        // GetIntervalDeviceTagCollection call sets both through out before they are read.
        decimal decIntervalTime = 0;
        int iTagId = 0;
        //Get JobInfo 
        JobsHelper jobsHelper = new JobsHelper(m_Manager);

        // Initialize has to run before the loop because GetIntervalDeviceTagCollection reads the
        // two lists that it fills.
        Initialize(mupProjectData);

        // With no jobs table, no records are created and the method still returns true.
        if (mupProjectData.Tables.Contains(ConstNameMup.TableJOBS))
        {
            UInt16 iIndex = 0;
            foreach (DataRow row in mupProjectData.Tables[ConstNameMup.TableJOBS].Rows)
            {
                // The cancel flag is checked once for each row. The break leaves the records of
                // earlier rows in the store.
                if (ConvertManager.Instance().ConverCancel)
                {
                    break;
                }
                // AddNewData creates an empty job record and reports its index. That index keys
                // every later read and write of this job, and it is the job id handed to the
                // trigger converters.
                jobsHelper.AddNewData(out iIndex);

                DataTable dataTable = new DataTable();
                jobsHelper.GetJobData(iIndex, out dataTable);
                // jobsColumnsData is built from the first row of dataTable. Throughout the class,
                // fields are set on such an object and the table it came from is then passed to
                // the matching Set method.
                JobsColumnsData jobsColumnsData = JobsColumnsData.GetLists(dataTable, new DataLinkHelper(m_Manager))[0];

                if (IsValidColumn(row, ConstNameMup.ColumnJobsId))
                {
                    // Convert.ToUInt16 throws on text that is not a number in 0 to 65535. A second
                    // row with the same source job id makes Dictionary.Add throw
                    // ArgumentException.
                    JOBS_IdList.Add(Convert.ToUInt16(row[ConstNameMup.ColumnJobsId].ToString()), iIndex);
                }

                if (IsValidColumn(row, ConstNameMup.ColumnName))
                {
                    jobsColumnsData.JobName = row[ConstNameMup.ColumnName].ToString();
                }
                else
                {
                    // The D2 format pads the index to at least two digits. Index 7 gives "Job07";
                    // index 123 gives "Job123".
                    jobsColumnsData.JobName = "Job" + iIndex.ToString("D2");
                }
                // The comment is always cleared. Nothing from the source row is carried into it.
                jobsColumnsData.Comment = string.Empty;

                DataTable remoteTable = new DataTable();
                // The composition code and the pre and post routine flags are only set when a
                // remote execution table exists. Without that table, the new record keeps its own
                // values.
                if (mupProjectData.Tables.Contains(ConstNameMup.TableREMOTEEXEC))
                {
                    remoteTable = mupProjectData.Tables[ConstNameMup.TableREMOTEEXEC];
                    // Composition code 2 means at least one remote row has this job id; otherwise
                    // the code is 1. The filter compares the job id as quoted text.
                    if (remoteTable.Columns.Contains(ConstNameMup.ColumnJobsId)
                        && 0 < remoteTable.Select(ConstNameMup.ColumnJobsId + " ='" + row[ConstNameMup.ColumnJobsId].ToString() + "'").Length)
                    {
                        jobsColumnsData.CompositionCode = 2;
                    }
                    else
                    {
                        jobsColumnsData.CompositionCode = 1;
                    }

                    // A remote row with id 0 for this job sets the pre-routine flag. The block
                    // below sets the post-routine flag from a row with id 1.
                    if (remoteTable.Columns.Contains(ConstNameMup.ColumnJobsId)
                        && remoteTable.Columns.Contains(ConstNameMup.ColumnId)
                        && 0 < remoteTable.Select(ConstNameMup.ColumnJobsId + " ='" + row[ConstNameMup.ColumnJobsId].ToString() + "' AND id = '0'").Length)
                    {
                        jobsColumnsData.PreRoutineFlg = 1;
                    }
                    else
                    {
                        jobsColumnsData.PreRoutineFlg = 0;
                    }
                    // When the remote table exists, both routine numbers are set to 1 whether or
                    // not the matching flag is set.
                    jobsColumnsData.PreRoutineNum = 1;

                    if (remoteTable.Columns.Contains(ConstNameMup.ColumnJobsId)
                        && remoteTable.Columns.Contains(ConstNameMup.ColumnId)
                        && 0 < remoteTable.Select(ConstNameMup.ColumnJobsId + " ='" + row[ConstNameMup.ColumnJobsId].ToString() + "' AND id = '1'").Length)
                    {
                        jobsColumnsData.PostRoutineFlg = 1;
                    }
                    else
                    {
                        jobsColumnsData.PostRoutineFlg = 0;
                    }
                    jobsColumnsData.PostRoutineNum = 1;

                    // Code 3 is only set when the pre-routine row also has retuen 1 and errexec 1.
                    // Otherwise FailedPreBehoviorCode keeps the value already in the record.
                    if (0 < remoteTable.Select(ConstNameMup.ColumnJobsId + " ='" + row[ConstNameMup.ColumnJobsId].ToString() + "' AND id = '0' AND retuen = '1' AND errexec = '1'").Length)
                    {
                        jobsColumnsData.FailedPreBehoviorCode = 3;
                    }
                }
                // Empty or missing trgbuffering text leaves the record's flag as it is. Text that
                // is not a number in 0 to 65535 makes Convert.ToUInt16 throw.
                if (IsValidColumn(row, ConstNameMup.ColumnTrgbuffering) && 0 < row[ConstNameMup.ColumnTrgbuffering].ToString().Length )
                {
                    jobsColumnsData.TriggerBufferingFlg = Convert.ToUInt16(row[ConstNameMup.ColumnTrgbuffering].ToString());
                }

                // The job is saved here so that the trigger converters below, which re-read the
                // job by iIndex, see the name, routine and buffering settings.
                jobsHelper.SetJobData(dataTable);

                // Triggers are only converted when the row has a job id and a conditions table
                // exists. Only a count of 1 or 2 matching condition rows is handled; any other
                // count creates no trigger conditions here.
                if (IsValidColumn(row, ConstNameMup.ColumnJobsId)  && mupProjectData.Tables.Contains(ConstNameMup.TableJCONDITIONS))
                {

                    DataTable triggerTable = mupProjectData.Tables[ConstNameMup.TableJCONDITIONS];
                    if (triggerTable.Columns.Contains(ConstNameMup.ColumnJobsId) && triggerTable.Columns.Contains(ConstNameMup.ColumnType))
                    {
                        DataRow[] trgRows = triggerTable.Select(ConstNameMup.ColumnJobsId + " = '" + row[ConstNameMup.ColumnJobsId].ToString() + "'");
                        // A single trigger is passed combination code 1, and ConvertJobTriggerInfo
                        // turns that into Order 1. A row with an empty type creates no condition.
                        if (1 == trgRows.Length)
                        {
                            // Only one row is at DataRow type who doesnt have Combination.
                            if (!String.IsNullOrEmpty(trgRows[0][ConstNameMup.ColumnType].ToString()))
                            {
                                ConvertTrigger(trgRows[0], iIndex, trgRows[0][ConstNameMup.ColumnType].ToString(), 1);
                            }
                        }
                        else if (2 == trgRows.Length)
                        {
                            // The pair of types, taken in row order, picks the branch. The
                            // branches below cover every pair of types 1 to 4. A pair that
                            // includes any other type, such as 5, creates no trigger conditions.
                            string trigger1 = trgRows[0][ConstNameMup.ColumnType].ToString();
                            string trigger2 = trgRows[1][ConstNameMup.ColumnType].ToString();

                            // Two monitor triggers (type 3) take their join code from the source
                            // Combination column plus 1. For example, a Combination value of 0
                            // gives a join code of 1. An empty or missing Combination value keeps
                            // the default join code.
                            if ("3" == trigger1 && "3" == trigger2)
                            {
                                // Unlike the other branches, the job is not saved again before
                                // these converters run. Code 3 and the join code reach the store
                                // through the SetJobData call at the end of the row.
                                jobsColumnsData.TriggerCombinationCode = 3;
                                if (IsValidColumn(row, ConstNameMup.ColumnCombination) && 0 < row[ConstNameMup.ColumnCombination].ToString().Length)
                                {
                                    jobsColumnsData.TriggerJoinCode = Convert.ToUInt16(Convert.ToInt32(row[ConstNameMup.ColumnCombination].ToString()) + 1);
                                }
                                ConvertTrigger(trgRows[0], iIndex, trigger1, jobsColumnsData.TriggerCombinationCode);
                                ConvertTrigger(trgRows[1], iIndex, trigger2, jobsColumnsData.TriggerCombinationCode);
                            }
                            else if (("1" == trigger1 && "1" == trigger2)
                                      || ("1" == trigger1 && "2" == trigger2)
                                      || ("2" == trigger1 && "1" == trigger2)
                                      || ("2" == trigger1 && "3" == trigger2)
                                      || ("3" == trigger1 && "1" == trigger2)
                                      || ("3" == trigger1 && "2" == trigger2))
                            {
                                // A Combination value of "0" gives code 4; any other value gives
                                // code 2. For example, pair 1 and 2 with Combination "1" gives
                                // code 2 and warning 40000008, while the same pair with "0" gives
                                // code 4 and no warning.
                                if (IsValidColumn(row, ConstNameMup.ColumnCombination) && "0" == row[ConstNameMup.ColumnCombination].ToString())
                                {
                                    jobsColumnsData.TriggerCombinationCode = 4;
                                    if (("1" == trigger1 && "1" == trigger2)
                                    || ("3" == trigger1 && "2" == trigger2))
                                    {
                                        string[] strArgs1 = new string[] { jobsColumnsData.JobName };
                                        m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_40000008, strArgs1));
                                    }
                                }
                                else
                                {
                                    jobsColumnsData.TriggerCombinationCode = 2;
                                    if ("3" == trigger1 || "3" == trigger2
                                    || ("2" == trigger1 && "1" == trigger2)
                                    || ("1" == trigger1 && "2" == trigger2))
                                    {
                                        string[] strArgs1 = new string[] { jobsColumnsData.JobName };
                                        m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_40000008, strArgs1));
                                    }
                                }
                                // The job is saved before the converters run because
                                // ConvertJobTriggerAppointInfo re-reads the job and checks
                                // TriggerCombinationCode for 4.
                                jobsHelper.SetJobData(dataTable);

                                // The first row is converted first. With code 4,
                                // ConvertJobTriggerInfo for the second row reads the Order of the
                                // stored condition with index 1 and uses it to pick its own Order.
                                ConvertTrigger(trgRows[0], iIndex, trigger1, jobsColumnsData.TriggerCombinationCode);
                                ConvertTrigger(trgRows[1], iIndex, trigger2, jobsColumnsData.TriggerCombinationCode);
                            }

                            else if ("1" == trigger1 && "3" == trigger2)
                            {
                                // For type 1 followed by type 3, the code is chosen the same way
                                // as above. Warning 40000008 is added after both triggers in every
                                // case.
                                if (IsValidColumn(row, ConstNameMup.ColumnCombination) && "0" == row[ConstNameMup.ColumnCombination].ToString())
                                {
                                    jobsColumnsData.TriggerCombinationCode = 4;
                                }
                                else
                                {
                                    jobsColumnsData.TriggerCombinationCode = 2;
                                }
                                jobsHelper.SetJobData(dataTable);

                                ConvertTrigger(trgRows[0], iIndex, trigger1, jobsColumnsData.TriggerCombinationCode);
                                ConvertTrigger(trgRows[1], iIndex, trigger2, jobsColumnsData.TriggerCombinationCode);
                                string[] strArgs1 = new string[] { jobsColumnsData.JobName };
                                m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_40000008, strArgs1));
                            }
                            else if (("1" == trigger1 && "4" == trigger2)
                                 || ("2" == trigger1 && "2" == trigger2)
                                 || ("2" == trigger1 && "4" == trigger2)
                                 || ("3" == trigger1 && "4" == trigger2)
                                 || ("4" == trigger1 && "2" == trigger2)
                                 || ("4" == trigger1 && "4" == trigger2)
                                 || ("4" == trigger1 && "1" == trigger2)
                                 || ("4" == trigger1 && "3" == trigger2))

                            {
                                // These pairs contain type 4, or are two type 2 triggers. With
                                // Combination "0", only error 30000009 is added; no conditions are
                                // created and the stored combination code is not changed.
                                if (IsValidColumn(row, ConstNameMup.ColumnCombination) && "0" == row[ConstNameMup.ColumnCombination].ToString())
                                {
                                    string[] strArgs1 = new string[] { jobsColumnsData.JobName };
                                    m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_30000009, strArgs1));
                                }
                                else
                                {
                                    // Type 4 rows still get a condition record from
                                    // ConvertJobTriggerInfo, but ConvertJobTriggerUnitInfo adds no
                                    // type-specific data.
                                    jobsColumnsData.TriggerCombinationCode = 2;
                                    if (("1" == trigger1 && "4" == trigger2)
                                    || ("4" == trigger1 && "1" == trigger2)
                                    || ("4" == trigger1 && "3" == trigger2)
                                    || ("3" == trigger1 && "4" == trigger2))
                                    {
                                        string[] strArgs1 = new string[] { jobsColumnsData.JobName };
                                        m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_40000008, strArgs1));
                                    }
                                    jobsHelper.SetJobData(dataTable);

                                    ConvertTrigger(trgRows[0], iIndex, trigger1, jobsColumnsData.TriggerCombinationCode);
                                    ConvertTrigger(trgRows[1], iIndex, trigger2, jobsColumnsData.TriggerCombinationCode);
                                }
                            }
                        }                        
                    }
                }


                // The handshake converter may clear TriggerBufferingFlg in the stored job, so the
                // stored value is read back before the final SetJobData call on dataTable.
                DataTable bufferingTable = new DataTable();
                jobsHelper.GetJobData(iIndex, out bufferingTable);
                // Only TriggerBufferingFlg is copied from the re-read record. Every other field
                // keeps the value held in jobsColumnsData, and the final SetJobData stores those
                // values.
                jobsColumnsData.TriggerBufferingFlg = JobsColumnsData.GetLists(bufferingTable, new DataLinkHelper(m_Manager))[0].TriggerBufferingFlg;

                // Interval settings come from the first condition row of type 3 or 5. The break
                // below makes sure this is done at most once for each job. Each such job also gets
                // warning 40000018.
                if (mupProjectData.Tables.Contains(ConstNameMup.TableJCONDITIONS))
                {
                    DataRow[] trgRows = mupProjectData.Tables[ConstNameMup.TableJCONDITIONS].Select(ConstNameMup.ColumnJobsId + " ='" + row[ConstNameMup.ColumnJobsId].ToString() + "'");
                    for (int index = 0; index < trgRows.Length; index++)
                    {
                        if (("3" == trgRows[index][ConstNameMup.ColumnType].ToString())
                            || ("5" == trgRows[index][ConstNameMup.ColumnType].ToString()))
                        {
                            m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_40000018, new string[] { jobsColumnsData.JobName }));
                            // The out values are used on both branches. On the false branch they
                            // hold whatever GetIntervalTime left in them.
                            if (GetIntervalDeviceTagCollection(row.Field<int>(ConstNameMup.ColumnJobsId), out iTagId, out decIntervalTime))
                            {
                                // Values of 1 or more are floored to a whole number. For example,
                                // 2.5 stores TriggerIntervalTime 2 and adds warning 40000013,
                                // while 3.0 stores 3 with no warning.
                                if (1 <= decIntervalTime)
                                {
                                    jobsColumnsData.TriggerIntervalCode = 1;

                                    decimal decIntervalTimeRoundDown = Math.Floor(decIntervalTime);

                                    // Convert.ToUInt16 throws OverflowException when the floored
                                    // value is above 65535.
                                    jobsColumnsData.TriggerIntervalTime = Convert.ToUInt16(decIntervalTimeRoundDown);
                                    if (decIntervalTimeRoundDown != decIntervalTime)
                                    {
                                        string[] strArgs = new string[] { row[ConstNameMup.ColumnName].ToString() };
                                        m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_40000013, strArgs));
                                    }
                                }
                                else
                                {
                                    // Values below 1 are multiplied by 10 and stored with unit
                                    // code 3. Convert.ToUInt16 rounds halves to the even number,
                                    // so 0.5 stores 5 and 0.25 stores 2.
                                    jobsColumnsData.TriggerIntervalCode = 2;
                                    jobsColumnsData.TriggerIntervalTimeMsec = Convert.ToUInt16(decIntervalTime * 10);
                                    jobsColumnsData.TriggerIntervalUnitCode = 3;
                                }

                            }
                            else
                            {
                                // When no interval is found, warning 40000011 names the device
                                // tag. The name stays empty unless exactly one tag matches.
                                DeviceTagsHelper helper = new DeviceTagsHelper(m_Manager);
                                DataTable resultTable = new DataTable();
                                helper.GetDeviceTagData(out resultTable);
                                string strDeviceTagName = "";
                                // The +1 moves the source tag id to the stored TG_ID. Tag and
                                // element ids are moved the same way throughout this class.
                                if (resultTable.Select("TG_ID =" + (iTagId + 1)).Length == 1)
                                {
                                    DeviceTagsColumnsData rowData = new DeviceTagsColumnsData(resultTable.Select("TG_ID =" + (iTagId + 1))[0]);
                                    strDeviceTagName = rowData.TagName;
                                }
                                string[] strArgs2 = new string[] { strDeviceTagName };
                                m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_40000011, strArgs2));
                                jobsColumnsData.TriggerIntervalCode = 1;
                                // This conversion rounds instead of flooring, so 2.5 gives 2 and
                                // 3.5 gives 4.
                                jobsColumnsData.TriggerIntervalTime = Convert.ToUInt16(decIntervalTime);
                            }
                            break;
                        }
                    }
                }

                // ConvertJobNoticeInfo later builds notice data for rows whose cancelnotice is
                // "1". It may clear this flag again when that notice data is not valid.
                if (IsValidColumn(row, ConstNameMup.ColumnCancelnotice) && 0 < row[ConstNameMup.ColumnCancelnotice].ToString().Length)
                {
                    jobsColumnsData.FailedMainNoticeFlg = Convert.ToUInt16(row[ConstNameMup.ColumnCancelnotice].ToString());
                }

                //DB buffering flag
                if (row[ConstNameMup.ColumnSqlbuffering].ToString().Equals(ConstNameMup.Disable))
                {
                    // Disable maps to 0, Manualresend to 1 and Autoresend to 2. Any other text
                    // leaves the record's DbBufferingCode unchanged.
                    jobsColumnsData.DbBufferingCode = 0;
                }
                else if (row[ConstNameMup.ColumnSqlbuffering].ToString().Equals(ConstNameMup.Autoresend))
                {
                    jobsColumnsData.DbBufferingCode = 2;
                }
                else if (row[ConstNameMup.ColumnSqlbuffering].ToString().Equals(ConstNameMup.Manualresend))
                {
                    jobsColumnsData.DbBufferingCode = 1;
                }

                // Inhibit Job activation flag
                if (IsValidColumn(row, ConstNameMup.ColumnEnable) && 0 < row[ConstNameMup.ColumnEnable].ToString().Length)
                {
                    // Enable "0" sets the inhibit flag to 1, and any other non-empty text sets it
                    // to 0. Empty or missing text leaves the flag unchanged.
                    if ("0" == row[ConstNameMup.ColumnEnable].ToString())
                    {
                        jobsColumnsData.InhibitJobActivationFlg = 1;
                    }
                    else
                    {
                        jobsColumnsData.InhibitJobActivationFlg = 0;
                    }
                }


                // Log flag
                if (IsValidColumn(row, ConstNameMup.ColumnLogging) && IsValidColumn(row, ConstNameMup.ColumnDebug))
                {
                    // Both columns must exist. Debug "1" overrides logging: it sets all four flags
                    // to 1 and adds warnings 40000004 and 40000005. Logging "1" with debug "0"
                    // sets only the event log flag.
                    bool bLogging = false;
                    bool bDebug = false;

                    if ((0 < row[ConstNameMup.ColumnLogging].ToString().Length) && ("1" == row[ConstNameMup.ColumnLogging].ToString()))
                    {
                        bLogging = true;
                    }
                    if ((0 < row[ConstNameMup.ColumnDebug].ToString().Length) && ("1" == row[ConstNameMup.ColumnDebug].ToString()))
                    {
                        bDebug = true;
                    }

                    if (false == bDebug)
                    {
                        if (false == bLogging)
                        {
                            jobsColumnsData.PutEventLogFlg = 0;
                        }
                        else
                        {
                            jobsColumnsData.PutEventLogFlg = 1;
                        }
                        jobsColumnsData.PutDetailLogFlg = 0;
                        jobsColumnsData.InhibitDeviceOutputFlg = 0;
                        jobsColumnsData.InhibitDbOutputFlg = 0;
                    }
                    else
                    {
                        jobsColumnsData.PutEventLogFlg = 1;
                        jobsColumnsData.PutDetailLogFlg = 1;
                        jobsColumnsData.InhibitDeviceOutputFlg = 1;
                        jobsColumnsData.InhibitDbOutputFlg = 1;
                        m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_40000004, new string[] { jobsColumnsData.JobName }));
                        m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_40000005, new string[] { jobsColumnsData.JobName }));
                    }
                }

                // Order is set to the record's own JobId, so jobs are ordered by their stored id.
                jobsColumnsData.Order = jobsColumnsData.JobId;

                // The final save stores every field set since the last save, including the
                // combination and interval codes.
                jobsHelper.SetJobData(dataTable);
            }
        }
        
        return result;
    }

    /// <summary>
    /// Returns true on every path; problems are only reported through the error collection. The
    /// jobs table must have a cancelnotice column, or nothing is done.
    /// </summary>
    internal bool ConvertJobNoticeInfo(DataSet mupProjectData)
    {
        bool result = true;
        JobsHelper rsJobHelper = new JobsHelper(m_Manager);

        UInt16 iIndex = 0;
        if (mupProjectData.Tables.Contains(ConstNameMup.TableJOBS) && mupProjectData.Tables[ConstNameMup.TableJOBS].Columns.Contains(ConstNameMup.ColumnCancelnotice))
        {
            foreach (DataRow row in mupProjectData.Tables[ConstNameMup.TableJOBS].Rows)
            {
                if (ConvertManager.Instance().ConverCancel)
                {
                    break;
                }
                // The index goes up before each row is used, including rows that are skipped. The
                // first row uses 1, so each index matches the row's position.
                iIndex++;
                if ("1" == row[ConstNameMup.ColumnCancelnotice].ToString())
                {
                    DataTable dataTable = new DataTable();
                    // The second argument, 2, is passed as it stands to select which notice data
                    // to read.
                    rsJobHelper.GetJobNoticeData(iIndex, 2, out dataTable);
                    JobsNoticeDataColumnsData jobsNoticeDataColumnsData = JobsNoticeDataColumnsData.GetLists(dataTable, new DataLinkHelper(m_Manager))[0];

                    // The source is a constant of class 101, with tag and data ids set to 0. The
                    // destination is class 1, and its tag and element come from the cancel columns
                    // shifted by 1, so canceltag 4 gives DstDataTagId 5.
                    jobsNoticeDataColumnsData.SrcClassCode = 101;
                    jobsNoticeDataColumnsData.SrcDataTagId = 0;
                    jobsNoticeDataColumnsData.SrcDataId = 0;
                    if (IsValidColumn(row, ConstNameMup.ColumnCancelvalue) && 0 < row[ConstNameMup.ColumnCancelvalue].ToString().Length)
                    {
                        string srcConst = row[ConstNameMup.ColumnCancelvalue].ToString();
                        jobsNoticeDataColumnsData.SrcConst = srcConst;
                    }
                    else
                    {
                        jobsNoticeDataColumnsData.SrcConst = string.Empty;
                        jobsNoticeDataColumnsData.SrcDataTypeCode = 0;
                    }

                    jobsNoticeDataColumnsData.DstClassCode = 1;
                    // An empty or missing canceltag or cancelelm leaves the destination id as it
                    // is in the record. Text that is not a number in 0 to 65535 makes
                    // Convert.ToUInt16 throw.
                    if (IsValidColumn(row, ConstNameMup.ColumnCanceltag) && 0 < row[ConstNameMup.ColumnCanceltag].ToString().Length)
                    {
                        UInt16 dstDataTagId = Convert.ToUInt16(row[ConstNameMup.ColumnCanceltag].ToString());
                        dstDataTagId++;
                        jobsNoticeDataColumnsData.DstDataTagId = dstDataTagId;
                    }
                    if (IsValidColumn(row, ConstNameMup.ColumnCancelelm) && 0 < row[ConstNameMup.ColumnCancelelm].ToString().Length)
                    {
                        UInt16 dstDataId = Convert.ToUInt16(row[ConstNameMup.ColumnCancelelm].ToString());
                        dstDataId++;
                        jobsNoticeDataColumnsData.DstDataId = dstDataId;
                    }

                    //Get DataType code from component data.
                    DeviceTagsHelper helper = new DeviceTagsHelper(m_Manager);
                    DataTable secondResultTable = new DataTable();
                    // The data type of the destination component becomes the source type, so the
                    // constant is checked against the type of the value it is written to.
                    helper.GetCompornetData(jobsNoticeDataColumnsData.DstDataTagId, jobsNoticeDataColumnsData.DstDataId, out secondResultTable);
                    CompornentsColumnsData rsGCCC = CompornentsColumnsData.GetLists(secondResultTable)[0];
                    jobsNoticeDataColumnsData.SrcDataTypeCode = rsGCCC.DataTypeCode;
                    bool bInvalidValue = false;

                    // Convert +-ON/OFF
                    DataTable thirdResultTable = new DataTable();
                    // This job record is read by the notice's JobId and only supplies the job name
                    // for error 30000033 and error 30000044.
                    rsJobHelper.GetJobData(jobsNoticeDataColumnsData.JobId, out thirdResultTable);
                    JobsColumnsData rsGJC = JobsColumnsData.GetLists(thirdResultTable, new DataLinkHelper(m_Manager))[0];

                    switch (jobsNoticeDataColumnsData.SrcDataTypeCode)
                    {
                        // Type 101 becomes 103. SrcConst "ON" becomes "1", and any other text,
                        // including empty, becomes "0".
                        case 101:
                            jobsNoticeDataColumnsData.SrcDataTypeCode = 103;
                            if ("ON" == jobsNoticeDataColumnsData.SrcConst)
                            {
                                jobsNoticeDataColumnsData.SrcConst = "1";
                            }
                            else
                            {
                                jobsNoticeDataColumnsData.SrcConst = "0";
                            }
                            break;
                        case 102:
                        case 103:
                        case 104:
                        case 105:
                        case 106:
                        case 107:
                        case 201:
                        case 202:
                            // Bare decimal points are filled in first: ".5" becomes "0.5", "-.5"
                            // becomes "-0.5", and "5." becomes "5.0".
                            if (jobsNoticeDataColumnsData.SrcConst.StartsWith("."))
                            {
                                jobsNoticeDataColumnsData.SrcConst = "0" + jobsNoticeDataColumnsData.SrcConst;
                            }
                            else if (jobsNoticeDataColumnsData.SrcConst.StartsWith("-."))
                            {
                                jobsNoticeDataColumnsData.SrcConst = jobsNoticeDataColumnsData.SrcConst.Replace("-.", "-0.");
                            }
                            else if (jobsNoticeDataColumnsData.SrcConst.EndsWith("."))
                            {
                                jobsNoticeDataColumnsData.SrcConst = jobsNoticeDataColumnsData.SrcConst + "0";
                            }
                            string strPreCode = jobsNoticeDataColumnsData.SrcConst;
                            UInt16 checkValidCode;
                            // CheckValidRange supplies the type code for the normalised value.
                            // When the check fails, error 30000033 is added and the notice is not
                            // saved.
                            if (!CheckValidRange(strPreCode, out checkValidCode))
                            {
                                m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_30000033, new string[] { rsGJC.JobName, jobsNoticeDataColumnsData.SrcConst }));
                                bInvalidValue = true;
                            }
                            else
                            {
                                jobsNoticeDataColumnsData.SrcDataTypeCode = checkValidCode;
                            }
                            break;
                        default:
                            break;
                    }

                    //Revision
                    DataTable fourthTable = new DataTable();
                    // The job is read again by row position and attached to the notice, because
                    // CheckValidity is given no other arguments.
                    rsJobHelper.GetJobData(iIndex, out fourthTable);
                    JobsColumnsData rsGJC2 = JobsColumnsData.GetLists(fourthTable, new DataLinkHelper(m_Manager))[0];
                    jobsNoticeDataColumnsData.JobsData = rsGJC2;
                    if (!jobsNoticeDataColumnsData.CheckValidity())
                    {
                        m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_30000044, new string[] { rsGJC.JobName }));
                        bInvalidValue = true;
                    }
                    // A valid notice is saved. Otherwise, the notice is dropped and the job's
                    // FailedMainNoticeFlg is set to 0 and saved, so the job stays consistent
                    // without notice data.
                    if (!bInvalidValue)
                    {
                        rsJobHelper.SetJobNoticeData(dataTable);
                    }
                    else
                    {
                        rsGJC2.FailedMainNoticeFlg = 0;
                        rsJobHelper.SetJobData(fourthTable);
                    }
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Always returns true. The condition record is created first because its index is the
    /// conditionId that the appoint, cycle and monitor converters read and write.
    /// </summary>
    private bool ConvertTrigger(DataRow trgRow, UInt16 jobid, string trgcondition, UInt16 trgcode)
    {
        UInt16 iConditionID = ConvertJobTriggerInfo(trgRow, jobid, trgcode);

        // Type 4 goes to a converter that changes nothing. Any type outside 1 to 5 gets only the
        // condition record.
        switch (trgcondition)
        {
            case "1":
                ConvertJobTriggerAppointInfo(trgRow, jobid, iConditionID);
                break;
            case "2":
                ConvertJobTriggerCycleInfo(trgRow, jobid, iConditionID);
                break;
            case "3":
                ConvertJobTriggerMonitorInfo(trgRow, jobid, iConditionID);
                break;
            case "4":
                ConvertJobTriggerUnitInfo();
                break;
            case "5":
                // The handshake converter is given no condition id and finds its record by job id
                // alone.
                ConvertJobTriggerHandShakeInfo(trgRow, jobid);
                break;

        }
        return true;
    }

    /// <summary>
    /// Creates one condition record for the job, sets its type code and Order, saves it and returns
    /// its index.
    /// </summary>
    private UInt16 ConvertJobTriggerInfo(DataRow trgRow, UInt16 jobid, UInt16 trgcode)
    {
        CodeConversion rsCC = new CodeConversion();
        UInt16 iTriggerCode = 0;

        UInt16 iIndex = 0;
        TriggerConditionsHelper rsTriggerHelper = new TriggerConditionsHelper(m_Manager);
        rsTriggerHelper.AddNewData(jobid, out iIndex);
        DataTable thirdResultTable = new DataTable();
        rsTriggerHelper.GetTriggerConditionData(jobid, iIndex, out thirdResultTable);
        TriggerConditionsColumnsData rsTriggerData = TriggerConditionsColumnsData.GetLists(thirdResultTable, new DataLinkHelper(m_Manager))[0];

        // ConditionTypeCode is only set when the type text converts through CodeConversion.
        // Otherwise, the new record keeps its value.
        if (IsValidColumn(trgRow, ConstNameMup.ColumnType) && 0 < trgRow[ConstNameMup.ColumnType].ToString().Length
            && rsCC.ConvertCodeToCode(CodeConversion.ConversionType.CONDITION_TYPE_CODE, Convert.ToInt32(trgRow[ConstNameMup.ColumnType].ToString()), out iTriggerCode))
        {
            rsTriggerData.ConditionTypeCode = iTriggerCode;
        }

        // Combination code 0 leaves Order as the new record has it.
        if (0 != trgcode)
        {
            if (4 == trgcode && 0 < trgRow[ConstNameMup.ColumnType].ToString().Length)
            {

                // With code 4, a type 1 or 3 row with id "0" gets Order 1, and any other type gets
                // 5. For pair 1 and 1, the first row gets 1 and the second gets 5.
                if ("0" == trgRow[ConstNameMup.ColumnId].ToString())
                {
                    if ("1" == trgRow[ConstNameMup.ColumnType].ToString() || "3" == trgRow[ConstNameMup.ColumnType].ToString())
                    {
                        rsTriggerData.Order = 1;
                    }
                    else
                    {
                        rsTriggerData.Order = 5;
                    }
                }
                else
                {
                    // A later row defaults to 5. It takes 1 only when stored condition 1 already
                    // has Order 5 and this row is type 1 or 3. For pair 2 and 1 with id 0 first,
                    // the rows get 5 and then 1.
                    rsTriggerData.Order = 5;
                    DataTable trgTable = new DataTable();
                    rsTriggerHelper.GetTriggerConditionData(jobid, 1, out trgTable);
                    TriggerConditionsColumnsData rsTCCC = TriggerConditionsColumnsData.GetLists(trgTable, new DataLinkHelper(m_Manager))[0];
                    if (5 == rsTCCC.Order && ("1" == trgRow[ConstNameMup.ColumnType].ToString() || "3" == trgRow[ConstNameMup.ColumnType].ToString()))
                    {
                        rsTriggerData.Order = 1;
                    }
                }
                    
            }
            else if (1 == trgcode)
            {
                rsTriggerData.Order = 1;
            }
            else
            {
                // Codes 2 and 3 use the source id plus 1, so id 0 gives Order 1 and id 1 gives
                // Order 2. A negative id makes Convert.ToUInt16 throw.
                UInt16 nOrder = Convert.ToUInt16(trgRow[ConstNameMup.ColumnId].ToString());
                nOrder++;
                rsTriggerData.Order = nOrder;
            }
        }

        rsTriggerHelper.SetTriggerConditionData(thirdResultTable);

        // Callers pass this index on as the conditionId for the type-specific record.
        return iIndex;
    }

    /// <summary>
    /// Fills the appoint data for the condition and always returns true. errflg stops the appoint
    /// data from being saved when the condition has been marked deleted.
    /// </summary>
    private bool ConvertJobTriggerAppointInfo(DataRow trgRow, UInt16 jobid, UInt16 conditionId)
    {
        bool errflg = false;        
        TriggerConditionsHelper rsTriggerHelper = new TriggerConditionsHelper(m_Manager);
        DataTable triggerAppoint = new DataTable();
        rsTriggerHelper.GetTriggerAppointData(jobid, conditionId, out triggerAppoint);
        TriggerAppointColumnsData rsPatternData = TriggerAppointColumnsData.GetLists(triggerAppoint)[0];
        rsPatternData.DownOffSecond = 0;

        DataTable fourthResultTable = new DataTable();
        JobsHelper rsJobHelper = new JobsHelper(m_Manager);
        rsJobHelper.GetJobData(jobid, out fourthResultTable);
        JobsColumnsData rsGJC = JobsColumnsData.GetLists(fourthResultTable, new DataLinkHelper(m_Manager))[0];

        // A year other than -1 only adds warning 40000006. The year is not copied into any record.
        if (IsValidColumn(trgRow, ConstNameMup.ColumnYear) && -1 != Convert.ToInt32(trgRow[ConstNameMup.ColumnYear].ToString()))
        {
            m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_40000006, new string[] { rsGJC.JobName }));
        }

        // These five columns are read without IsValidColumn checks. Text that does not parse makes
        // Convert throw.
        Int16 iMonth = Convert.ToInt16(trgRow[ConstNameMup.Columnmonth].ToString());
        Int16 iDay = Convert.ToInt16(trgRow[ConstNameMup.ColumnDay].ToString());
        UInt16 iWeek = Convert.ToUInt16(trgRow[ConstNameMup.ColumnWeekday].ToString());
        Int16 iHour = Convert.ToInt16(trgRow[ConstNameMup.ColumnHour].ToString());
        Int16 iMinu = Convert.ToInt16(trgRow[ConstNameMup.ColumnMinute].ToString());
        // A day past the end of the month becomes 99. For example, February 30 becomes 99, April
        // 31 becomes 99, and February 29 is kept. A day that is already 99 also adds warning
        // 40000007.
        if (2 == iMonth)
        {
            if (29 < iDay)
            {
                iDay = 99;
            }
        }
        else if (4 == iMonth || 6 == iMonth || 9 == iMonth || 11 == iMonth)
        {
            if (30 < iDay)
            {
                iDay = 99;
            }
        }
        if (99 == iDay)
        {
            m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_40000007, new string[] { rsGJC.JobName }));
        }
        rsPatternData.Month = iMonth;
        // The date is kept only when weekday is 0 or 0x7f. With any other weekday, the date stays
        // -1, and warning 40000008 is added if the day was not -1.
        rsPatternData.Date = -1;
        if (0 == iWeek || 0x7f == iWeek)
        {
            rsPatternData.Date = iDay;
        }
        else if (-1 != iDay)
        {
            m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_40000008, new string[] { rsGJC.JobName }));
        }
        // Weekday 0 and 0x7f are both stored as 0x7f. Any other value is stored unchanged.
        if (0 == iWeek || 0x7f == iWeek)
        {
            rsPatternData.Day = 0x7f;
        }
        else
        {
            rsPatternData.Day = iWeek;
        }
        // With a minute given, the window lasts one minute. Hour 10 minute 5 gives 10:05 to 10:06.
        // Hour 10 minute 59 gives 10:59 to 11:00, and hour 23 minute 59 ends at hour 0. Hour -1
        // stores both hours as -1.
        if (-1 != iMinu)
        {
            if (59 == iMinu)
            {
                rsPatternData.UpOffMinute = iMinu;
                rsPatternData.DownOffMinute = 0;
                if (-1 == iHour)
                {
                    rsPatternData.UpOffHour = -1;
                    rsPatternData.DownOffHour = -1;
                }
                else
                {
                    rsPatternData.UpOffHour = iHour;
                    if (23 == iHour)
                    {
                        rsPatternData.DownOffHour = 0;
                    }
                    else
                    {
                        rsPatternData.DownOffHour = ++iHour;
                    }
                }
            }
            else
            {
                rsPatternData.UpOffMinute = iMinu;
                rsPatternData.DownOffMinute = ++iMinu;
                if (-1 == iHour)
                {
                    rsPatternData.UpOffHour = -1;
                    rsPatternData.DownOffHour = -1;
                }
                else
                {
                    rsPatternData.UpOffHour = iHour;
                    rsPatternData.DownOffHour = iHour;
                }
            }
        }
        else
        {
            // With no minute, the window covers the whole hour. Hour 10 gives 10:00 to 11:00, hour
            // 23 gives 23:00 to 0:00, and hour -1 gives 0:00 to 0:00.
            rsPatternData.UpOffMinute = 0;
            rsPatternData.DownOffMinute = 0;
            if (-1 == iHour)
            {
                rsPatternData.UpOffHour = 0;
                rsPatternData.DownOffHour = 0;
            }
            else if (23 == iHour)
            {
                rsPatternData.UpOffHour = iHour;
                rsPatternData.DownOffHour = 0;
            }
            else
            {
                rsPatternData.UpOffHour = iHour;
                rsPatternData.DownOffHour = ++iHour;
            }
        }
        DataTable thirdResultTable = new DataTable();
        // The condition record is read to get the Order that ConvertJobTriggerInfo stored for it.
        rsTriggerHelper.GetTriggerConditionData(jobid, rsPatternData.ConditionId, out thirdResultTable);
        TriggerConditionsColumnsData rsTriggerData = TriggerConditionsColumnsData.GetLists(thirdResultTable, new DataLinkHelper(m_Manager))[0];
        // Appoint type 2 applies only to the Order 1 condition of a job with combination code 4.
        // Every other case uses type 1.
        if (4 == rsGJC.TriggerCombinationCode && 1 == rsTriggerData.Order)
        {
            rsPatternData.AppointTypeCode = 2;
            // If month, day, hour and minute are all -1 and no weekday is picked, error 30000040
            // is added and the condition is marked deleted.
            if (-1 == iMonth && -1 == iDay && -1 == iHour && -1 == iMinu && (0 == iWeek || 0x7f == iWeek))
            {
                //Hazard 6
                m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_30000040, new string[] { rsGJC.JobName, conditionId.ToString() }));

                DataTable dtGetData = new DataTable();
                rsTriggerHelper.GetTriggerConditionData(jobid, out dtGetData);
                List<TriggerConditionsColumnsData> rsTCCC = TriggerConditionsColumnsData.GetLists(dtGetData, new DataLinkHelper(m_Manager));
                // Every condition of the job is read, and only the one with this conditionId is
                // flagged. Then all of them are saved back.
                foreach (TriggerConditionsColumnsData rsRev in rsTCCC)
                {
                    if (conditionId == rsRev.ConditionId)
                    {
                        rsRev.DeleteFlg = 1;
                    }
                }
                rsTriggerHelper.SetTriggerConditionData(dtGetData);
                errflg = true;
            }
        }
        else
        {
            rsPatternData.AppointTypeCode = 1;
        }

        // After a delete, the appoint data is not saved.
        if (!errflg)
        {
            rsTriggerHelper.SetTriggerAppointData(triggerAppoint);
        }
        return true;
    }

    /// <summary>
    /// Always returns true. Only the cycle time is set.
    /// </summary>
    private bool ConvertJobTriggerCycleInfo(DataRow trgRow, UInt16 jobid, UInt16 conditionId)
    {
        TriggerConditionsHelper rsTriggerHelper = new TriggerConditionsHelper(m_Manager);
        DataTable triggerCycle = new DataTable();
        rsTriggerHelper.GetTriggerCycleData(jobid, conditionId, out triggerCycle);
        TriggerCycleColumnsData rsCycleData = TriggerCycleColumnsData.GetLists(triggerCycle)[0];
        DataTable jobDataTable = new DataTable();
        JobsHelper rsJobHelper = new JobsHelper(m_Manager);
        rsJobHelper.GetJobData(jobid, out jobDataTable);
        JobsColumnsData rsGJC = JobsColumnsData.GetLists(jobDataTable, new DataLinkHelper(m_Manager))[0];

        if (IsValidColumn(trgRow, ConstNameMup.ColumnInterval) && 0 < trgRow[ConstNameMup.ColumnInterval].ToString().Length)
        {
            UInt16 iCycleTime = Convert.ToUInt16(trgRow[ConstNameMup.ColumnInterval].ToString());
            // Cycle times above 3600 are capped and add warning 40000012, so 5000 stores 3600. An
            // empty or missing interval leaves the record's value. Values above 65535 make
            // Convert.ToUInt16 throw.
            if (3600 < iCycleTime)
            {
                m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_40000012, new string[] { rsGJC.JobName }));
                rsCycleData.CycleTime = 3600;
            }
            else
            {
                rsCycleData.CycleTime = iCycleTime;
            }
        }

        rsTriggerHelper.SetTriggerCycleData(triggerCycle);

        return true;
    }

    /// <summary>
    /// Fills the monitor data for the condition and always returns true. When the comparison fails
    /// a check, the monitor data stays saved but the condition is marked deleted.
    /// </summary>
    private bool ConvertJobTriggerMonitorInfo(DataRow trgRow, UInt16 jobid, UInt16 conditionId)
    {
        UInt16 iImport = 0;
        CodeConversion rsCC = new CodeConversion();
        UInt16 iWorkNum = 0;
        // Set when the compare constant fails CheckValidRange. It picks error 30000026 instead of
        // 30000025 below.
        bool bExDataType = false;

        TriggerConditionsHelper rsTriggerHelper = new TriggerConditionsHelper(m_Manager);
        DataTable triggerMonitorData = new DataTable();
        rsTriggerHelper.GetTriggerMonitorData(jobid, conditionId, out triggerMonitorData);
        TriggerMonitorColumnsData rsMonitorData = TriggerMonitorColumnsData.GetLists(triggerMonitorData, new DataLinkHelper(m_Manager))[0];

        rsMonitorData.TargetClassCode = 1;
        // Target class is always 1. Tag and element ids are shifted by 1, and an empty column
        // stores 0.
        if (IsValidColumn(trgRow, ConstNameMup.ColumnMonitortag) && 0 < trgRow[ConstNameMup.ColumnMonitortag].ToString().Length)
        {
            iImport = Convert.ToUInt16(trgRow[ConstNameMup.ColumnMonitortag].ToString());
            rsMonitorData.TargetDataTagId = ++iImport;
        }
        else
        {
            rsMonitorData.TargetDataTagId = 0;
        }
        if (IsValidColumn(trgRow, ConstNameMup.ColumnMonitorelement) && 0 < trgRow[ConstNameMup.ColumnMonitorelement].ToString().Length)
        {
            iImport = Convert.ToUInt16(trgRow[ConstNameMup.ColumnMonitorelement].ToString());
            rsMonitorData.TargetDataId = ++iImport;

            //Check Type code
            DeviceTagsHelper helper = new DeviceTagsHelper(m_Manager);
            DataTable tagData = new DataTable();
            // The type of the watched component is only read when the element is given. The tag id
            // may be 0 at this point.
            helper.GetCompornetData(rsMonitorData.TargetDataTagId, rsMonitorData.TargetDataId, out tagData);
            CompornentsColumnsData rscc = CompornentsColumnsData.GetLists(tagData)[0];
            rsMonitorData.CompairingDataTypeCode = rscc.DataTypeCode;
        }
        else
        {
            rsMonitorData.TargetDataId = 0;
        }

        // An operator code that CodeConversion does not map leaves CompairingTypeCode unchanged.
        if (IsValidColumn(trgRow, ConstNameMup.ColumnOperator) && 0 < trgRow[ConstNameMup.ColumnOperator].ToString().Length)
        {
            iImport = Convert.ToUInt16(trgRow[ConstNameMup.ColumnOperator].ToString());
            if (rsCC.ConvertCodeToCode(CodeConversion.ConversionType.COMPAIRING_TYPE_CODE, iImport, out iWorkNum))
            {
                rsMonitorData.CompairingTypeCode = iWorkNum;
            }
        }

        // Compare type 0 gives class 1, and type 1 gives class 101. Any other value leaves the
        // class as it is in the record.
        if (IsValidColumn(trgRow, ConstNameMup.ColumnComparetype) && 0 < trgRow[ConstNameMup.ColumnComparetype].ToString().Length)
        {
            iImport = Convert.ToUInt16(trgRow[ConstNameMup.ColumnComparetype].ToString());
            if (0 == iImport)
            {
                rsMonitorData.CompairingClassCode = 1;
            }
            else if (1 == iImport)
            {
                rsMonitorData.CompairingClassCode = 101;
            }
        }

        // Class 1 reads the compare tag and element, shifted by 1, with 0 when empty. Every other
        // class stores 0 for both.
        if (1 == rsMonitorData.CompairingClassCode)
        {
            if (IsValidColumn(trgRow, ConstNameMup.ColumnComparetag) && 0 < trgRow[ConstNameMup.ColumnComparetag].ToString().Length)
            {
                iImport = Convert.ToUInt16(trgRow[ConstNameMup.ColumnComparetag].ToString());
                rsMonitorData.CompairingDataTagId = ++iImport;
            }
            else
            {
                rsMonitorData.CompairingDataTagId = 0;
            }

            if (IsValidColumn(trgRow, ConstNameMup.ColumnCompareelement) && 0 < trgRow[ConstNameMup.ColumnCompareelement].ToString().Length)
            {
                iImport = Convert.ToUInt16(trgRow[ConstNameMup.ColumnCompareelement].ToString());
                rsMonitorData.CompairingDataId = ++iImport;
            }
            else
            {
                rsMonitorData.CompairingDataId = 0;
            }

            //Check Type code
            DeviceTagsHelper helper = new DeviceTagsHelper(m_Manager);
            DataTable tagData = new DataTable();
            // The type is taken from the compare component when the compare tag and element are
            // both present and not empty. This overrides the watched component's type.
            if (IsValidColumn(trgRow, ConstNameMup.ColumnComparetag) && 0 < trgRow[ConstNameMup.ColumnComparetag].ToString().Length
                && IsValidColumn(trgRow, ConstNameMup.ColumnCompareelement) && 0 < trgRow[ConstNameMup.ColumnCompareelement].ToString().Length)
            {
                iImport = Convert.ToUInt16(trgRow[ConstNameMup.ColumnComparetag].ToString());
                UInt16 iComponetTagId = ++iImport;
                iImport = Convert.ToUInt16(trgRow[ConstNameMup.ColumnCompareelement].ToString());
                UInt16 iCompornentId = ++iImport;
                helper.GetCompornetData(iComponetTagId, iCompornentId, out tagData);
                CompornentsColumnsData rskk = CompornentsColumnsData.GetLists(tagData)[0];
                rsMonitorData.CompairingDataTypeCode = rskk.DataTypeCode;
            }
        }
        else
        {
            rsMonitorData.CompairingDataTagId = 0;
            rsMonitorData.CompairingDataId = 0;
        }

        // Class 101 reads comparevalue as a constant. How it is converted depends on the data type
        // found so far.
        if (101 == rsMonitorData.CompairingClassCode)
        {
            if (IsValidColumn(trgRow, ConstNameMup.ColumnComparevalue) && 0 < trgRow[ConstNameMup.ColumnComparevalue].ToString().Length)
            {
                // For type 101, "ON" becomes "1" and any other text becomes "0".
                if (101 == rsMonitorData.CompairingDataTypeCode)
                {
                    if ("ON" == trgRow[ConstNameMup.ColumnComparevalue].ToString())
                    {
                        rsMonitorData.CompairingConst = "1";
                    }
                    else
                    {
                        rsMonitorData.CompairingConst = "0";
                    }
                }
                else if (303 == rsMonitorData.CompairingDataTypeCode)
                {
                    // Type 303 keeps the text as it is and is stored as type 301.
                    rsMonitorData.CompairingConst = trgRow[ConstNameMup.ColumnComparevalue].ToString();
                    rsMonitorData.CompairingDataTypeCode = 301;
                }
                else
                {
                    // For any other type, CheckValidRange supplies the type code. When the check
                    // fails, the constant stays unset in the record and bExDataType is set.
                    string strPreCode = trgRow[ConstNameMup.ColumnComparevalue].ToString();
                    UInt16 checkValidCode;
                    if (!CheckValidRange(strPreCode, out checkValidCode))
                    {
                        bExDataType = true;
                    }
                    else
                    {
                        rsMonitorData.CompairingConst = strPreCode;
                        rsMonitorData.CompairingDataTypeCode = checkValidCode;
                    }
                }

            }
            else
            {
                rsMonitorData.CompairingConst = string.Empty;
            }
        }
        else
        {
            rsMonitorData.CompairingConst = string.Empty;
        }

        // The monitor data is saved before CheckCompareValue runs, because that check is only
        // given the job and condition ids.
        rsTriggerHelper.SetTriggerMonitorData(triggerMonitorData);

        if ((!rsTriggerHelper.CheckCompareValue(jobid, conditionId)) || (bExDataType))
        {
            DataTable speDataTable = new DataTable();
            JobsHelper rsJobHelper = new JobsHelper(m_Manager);
            rsJobHelper.GetJobData(jobid, out speDataTable);
            JobsColumnsData rsGJC = JobsColumnsData.GetLists(speDataTable, new DataLinkHelper(m_Manager))[0];

            // The condition number in the messages is the source id plus 1, so id 0 is reported as
            // "1".
            string strCon = (Convert.ToUInt16(trgRow[ConstNameMup.ColumnId]) + 1).ToString();
            if (bExDataType)
            {
                string[] strArgs = new string[] { rsGJC.JobName, strCon, trgRow[ConstNameMup.ColumnComparevalue].ToString() };
                m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_30000026, strArgs));
            }
            else
            {
                string[] strArgs1 = new string[] { rsGJC.JobName, strCon };
                m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_30000025, strArgs1));
            }

            // The failing condition is marked deleted. Its monitor data, already saved above, is
            // left in the store.
            DataTable trgConditionTable = new DataTable();
            rsTriggerHelper.GetTriggerConditionData(jobid, conditionId, out trgConditionTable);
            TriggerConditionsColumnsData rsTCCC = TriggerConditionsColumnsData.GetLists(trgConditionTable, new DataLinkHelper(m_Manager))[0];
            rsTCCC.DeleteFlg = 1;
            rsTriggerHelper.SetTriggerConditionData(trgConditionTable);
        }
        return true;
    }

    /// <summary>
    /// Always returns true. The handshake record is read by job id only, so each job has one
    /// handshake record for any condition.
    /// </summary>
    private bool ConvertJobTriggerHandShakeInfo(DataRow trgRow, UInt16 jobid)
    {
        UInt16 iImport;

        DataTable handshakeTable = new DataTable();
        JobsHelper rsJobHelper = new JobsHelper(m_Manager);
        rsJobHelper.GetJobData(jobid, out handshakeTable);
        JobsColumnsData rsGJC = JobsColumnsData.GetLists(handshakeTable, new DataLinkHelper(m_Manager))[0];

        TriggerConditionsHelper rsTriggerHelper = new TriggerConditionsHelper(m_Manager);
        DataTable trgConditionTable = new DataTable();
        rsTriggerHelper.GetTriggerHandshakeData(jobid, out trgConditionTable);
        TriggerHandshakeColumnsData rsHandShakeData = TriggerHandshakeColumnsData.GetLists(trgConditionTable, new DataLinkHelper(m_Manager))[0];

        // Request and response classes are always 1. The start and end tags and elements are
        // shifted by 1, and an empty column leaves the record's value.
        rsHandShakeData.StartRequiestClassCode = 1;
        if (IsValidColumn(trgRow, ConstNameMup.ColumnStarttag) && 0 < trgRow[ConstNameMup.ColumnStarttag].ToString().Length)
        {
            iImport = Convert.ToUInt16(trgRow[ConstNameMup.ColumnStarttag].ToString());
            iImport++;
            rsHandShakeData.StartRequiestDataTagId = iImport;
        }
        if (IsValidColumn(trgRow, ConstNameMup.ColumnStartelement) && 0 < trgRow[ConstNameMup.ColumnStartelement].ToString().Length)
        {
            iImport = Convert.ToUInt16(trgRow[ConstNameMup.ColumnStartelement].ToString());
            iImport++;
            rsHandShakeData.StartRequiestDataId = iImport;
        }
        rsHandShakeData.EndResponseClassCode = 1;
        if (IsValidColumn(trgRow, ConstNameMup.ColumnEndtag) && 0 < trgRow[ConstNameMup.ColumnEndtag].ToString().Length)
        {
            iImport = Convert.ToUInt16(trgRow[ConstNameMup.ColumnEndtag].ToString());
            iImport++;
            rsHandShakeData.EndResponseDataTagId = iImport;
        }
        if (IsValidColumn(trgRow, ConstNameMup.ColumnEndelement) && 0 < trgRow[ConstNameMup.ColumnEndelement].ToString().Length)
        {
            iImport = Convert.ToUInt16(trgRow[ConstNameMup.ColumnEndelement].ToString());
            iImport++;
            rsHandShakeData.EndResponseDataId = iImport;
        }

        // If trigger buffering is not allowed with this handshake, the flag is cleared and error
        // 30000008 is added. The job is saved with the cleared flag.
        if (!rsTriggerHelper.CheckTriggerBuffering(jobid))
        {
            //Hazard-7
            rsGJC.TriggerBufferingFlg = 0;
            rsJobHelper.SetJobData(handshakeTable);
            m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_30000008, new string[] { rsGJC.JobName }));
        }

        DataTable triggerConData = new DataTable();
        // The condition is found through the ids held in the handshake record. It gets the job
        // attached so that CheckValidity can check it against the job.
        rsTriggerHelper.GetTriggerConditionData(rsHandShakeData.JobId, rsHandShakeData.ConditionId, out triggerConData);
        TriggerConditionsColumnsData rsTriggerData = TriggerConditionsColumnsData.GetLists(triggerConData, new DataLinkHelper(m_Manager))[0];
        rsTriggerData.JobsData = rsGJC;
        rsHandShakeData.TriggerConditionsData = rsTriggerData;

        string strCon;
        // When the handshake is not valid, error 30000025 is added and the handshake record is not
        // saved.
        if (!rsHandShakeData.CheckValidity())
        {
            int iCondition = Convert.ToUInt16(trgRow[ConstNameMup.ColumnId]) + 1;
            strCon = iCondition.ToString();
            string[] strArg2 = new string[] { rsGJC.JobName, strCon };
            m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_30000025, strArg2));
        }
        else
        {
            rsTriggerHelper.SetTriggerHandshakeData(trgConditionTable);
        }

        ProjectDataHelper rsGPHelper = new ProjectDataHelper(m_Manager);
        // The zero arguments are passed as they stand. If either check fails, another 30000025 is
        // added and the condition is marked deleted, so a single row can report 30000025 twice.
        if (!(rsTriggerHelper.CheckHandshake(0, 0) && rsGPHelper.CheckHandshakeWriteUsedComponent(0)))
        {
            int iCondition = Convert.ToUInt16(trgRow[ConstNameMup.ColumnId]) + 1;
            strCon = iCondition.ToString();
            string[] strArgs = new string[] { rsGJC.JobName, strCon };
            m_CtErrWarningCollection.AddErrorInfo(CTErrWarningCollection.CreateErrorInfo(ConstErrorCode.ERR_CODE_30000025, strArgs));
            DataTable thrTable = new DataTable();
            rsTriggerHelper.GetTriggerConditionData(jobid, rsHandShakeData.ConditionId, out thrTable);
            TriggerConditionsColumnsData rsTCCC = TriggerConditionsColumnsData.GetLists(thrTable, new DataLinkHelper(m_Manager))[0];
            rsTCCC.DeleteFlg = 1;
            rsTriggerHelper.SetTriggerConditionData(thrTable);
        }
        return true;
    }

    private bool ConvertJobTriggerUnitInfo()
    {
        // Always returns true and changes nothing, so type 4 triggers keep only the condition
        // record made by ConvertJobTriggerInfo.
        bool result = true;
        return result;
    }

    /// <summary>
    /// Initializes.
    /// </summary>
    /// <param name="mupProjectData">The mup project data.</param>
    private void Initialize(DataSet mupProjectData)
    {
        // Both lists are rebuilt from the given project data on every ConvertJobBasicInfo call.
        m_TagListForUsedJob.Init(mupProjectData);
        m_DeviceTagIntervalList.Init(mupProjectData);
    }
    /// <summary>
    /// Gets the interval device tag collection.
    /// </summary>
    /// <param name="jobId">The job id.</param>
    /// <param name="tagId">The tag id.</param>
    /// <param name="intervalTime">The interval time.</param>
    /// <returns>bool</returns>
    private bool GetIntervalDeviceTagCollection(int jobId, out int tagId, out decimal intervalTime)
    {
        // The job's tag ids go to the interval list, whose answer is returned unchanged. tagId and
        // intervalTime hold whatever GetIntervalTime set, even when it returns false, and the
        // caller reads them in both cases.
        List<int> jobTagList = new List<int>();
        m_TagListForUsedJob.GetTagList(jobId, out jobTagList);
        if (!m_DeviceTagIntervalList.GetIntervalTime(jobTagList, out tagId, out intervalTime))
        {
            return false;
        }
        return true;
    }

}
}
