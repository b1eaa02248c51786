/*
 * Wraps one data row that describes an external notice and checks it. The row names a job,
 * routine, action and notice code, plus a source and a destination data selection. The row
 * constructor binds two DataSelectControl objects to the same row as the properties, so an ID
 * remap or a check made through either control works on the row's own columns. The Check methods
 * add failures to m_errorInfo and return true only if the call added nothing. Every Check method
 * skips its work when the notice code is not accepted by the attached
 * ExternalCommunicationsColumnsData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

using GalleRex.MESInterfaceUnit.BusinessLogicLayer;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    internal class ExternalNoticeDataColumnsData : ColumnsData
    {
        #region メンバー変数
        /// <summary>
        /// Job settings taken from ExternalCommunicationsData; IsHighSpeedAccessControl reads them
        /// to decide on high-speed access.
        /// </summary>
        private JobsColumnsData m_jobsData;
        private ExternalCommunicationsColumnsData m_externalCommunicationsData;
        /// <summary>
        /// Source selection bound to the SRC_* columns; it is also the only control
        /// IsHighSpeedAccessControl can accept.
        /// </summary>
        private DataSelectControl m_srcDataSelect;
        /// <summary>
        /// Destination selection bound to the DST_* columns; it is the only control returned as a
        /// write target.
        /// </summary>
        private DataSelectControl m_dstDataSelect;
        #endregion

        #region プロパティ
        public ExternalCommunicationsColumnsData ExternalCommunicationsData
        {
            get
            {
                return m_externalCommunicationsData;
            }
            // Assigning also replaces m_jobsData with the new object's JobsData, so the job used
            // by the high-speed check always follows the current communications data.
            set
            {
                m_externalCommunicationsData = value;
                m_jobsData = m_externalCommunicationsData.JobsData;
            }
        }

        public UInt16 JobId
        {
            get { return ColumnsData.ToUInt16(m_row["JB_ID"]); }
            set { m_row["JB_ID"] = value; }
        }

        public UInt16 RoutineTypeCode
        {
            get { return ColumnsData.ToUInt16(m_row["RTN_TYP_CD"]); }
            set { m_row["RTN_TYP_CD"] = value; }
        }

        public UInt16 ActionId
        {
            get { return ColumnsData.ToUInt16(m_row["ACT_ID"]); }
            set { m_row["ACT_ID"] = value; }
        }

        public UInt16 ExternalNoticeCode
        {
            get { return ColumnsData.ToUInt16(m_row["EXT_NTC_CD"]); }
            set { m_row["EXT_NTC_CD"] = value; }
        }

        public UInt16 NoticeId
        {
            get { return ColumnsData.ToUInt16(m_row["NTC_ID"]); }
            set { m_row["NTC_ID"] = value; }
        }

        public UInt16 SrcClassCode
        {
            get { return ColumnsData.ToUInt16(m_row["SRC_CLS_CD"]); }
            set { m_row["SRC_CLS_CD"] = value; }
        }

        public UInt16 SrcDataTagId
        {
            get { return ColumnsData.ToUInt16(m_row["SRC_DT_TG_ID"]); }
            set { m_row["SRC_DT_TG_ID"] = value; }
        }

        public UInt16 SrcDataId
        {
            get { return ColumnsData.ToUInt16(m_row["SRC_DT_ID"]); }
            set { m_row["SRC_DT_ID"] = value; }
        }

        public string SrcConst
        {
            get { return ColumnsData.ToString(m_row["SRC_CNST"]); }
            set { m_row["SRC_CNST"] = value; }
        }

        public UInt16 SrcDataTypeCode
        {
            get { return ColumnsData.ToUInt16(m_row["SRC_DT_TYP_CD"]); }
            set { m_row["SRC_DT_TYP_CD"] = value; }
        }

        public UInt16 DstClassCode
        {
            get { return ColumnsData.ToUInt16(m_row["DST_CLS_CD"]); }
            set { m_row["DST_CLS_CD"] = value; }
        }

        public UInt16 DstDataTagId
        {
            get { return ColumnsData.ToUInt16(m_row["DST_DT_TG_ID"]); }
            set { m_row["DST_DT_TG_ID"] = value; }
        }

        public UInt16 DstDataId
        {
            get { return ColumnsData.ToUInt16(m_row["DST_DT_ID"]); }
            set { m_row["DST_DT_ID"] = value; }
        }
        #endregion

        /// <summary>
        /// Builds a detached row from the table definition and gives it empty job and
        /// communications objects, so IsValidData and IsHighSpeedAccessControl have an object to
        /// call.
        /// </summary>
        public ExternalNoticeDataColumnsData()
            :
                base()
        {
            DataTable dataTable = new DataTable();
            TableDefinition.CreateDataTable(1, "EXT_COM", out dataTable);
            Row = dataTable.NewRow();

            m_jobsData = new JobsColumnsData();
            m_externalCommunicationsData = new ExternalCommunicationsColumnsData();
        }

        /// <summary>
        /// Wraps an existing row. The two selection controls are built on the same row, so ChangeID
        /// and the checks see what the properties write.
        /// </summary>
        public ExternalNoticeDataColumnsData(DataRow row, DataLinkHelper dataLinkHelper) :
            base()
        {
            Row = row;
            m_dataLinkHelper = dataLinkHelper;
            m_srcDataSelect = new DataSelectControl(
                                                    m_row,
                                                    "SRC_CLS_CD",
                                                    "SRC_DT_TG_ID",
                                                    "SRC_DT_ID",
                                                    "SRC_CNST",
                                                    "SRC_DT_TYP_CD",
                                                    "SRC_CLS_CD"
                                                    );
            // The destination passes empty names for the constant and data-type columns, because
            // the row has SRC_CNST and SRC_DT_TYP_CD but no destination counterparts.
            m_dstDataSelect = new DataSelectControl(
                                                    m_row,
                                                    "DST_CLS_CD",
                                                    "DST_DT_TG_ID",
                                                    "DST_DT_ID",
                                                    string.Empty,
                                                    string.Empty,
                                                    "DST_CLS_CD"
                                                    );
        }

        /// <summary>
        /// Makes one wrapper per row of dt, in row order, all sharing dataLinkHelper; an empty
        /// table gives an empty list.
        /// </summary>
        public static List<ExternalNoticeDataColumnsData> GetLists(DataTable dt, DataLinkHelper dataLinkHelper)
        {
            List<ExternalNoticeDataColumnsData> lists = new List<ExternalNoticeDataColumnsData>();
            foreach (DataRow row in dt.Rows)
            {
                lists.Add(new ExternalNoticeDataColumnsData(row, dataLinkHelper));
            }
            return lists;
        }

        /// <summary>
        /// Sets the five key columns and clears both selections: the codes and IDs become 0 and the
        /// source constant becomes empty.
        /// </summary>
        public void InitializeData(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID,UInt16 externalNoticeCode,UInt16 noticeID)
        {
            JobId = jobID;
            RoutineTypeCode = routineTypeCode;
            ActionId = actionID;
            ExternalNoticeCode = externalNoticeCode;
            NoticeId = noticeID;
            SrcClassCode = 0;
            SrcDataTagId = 0;
            SrcDataId = 0;
            SrcConst = string.Empty;
            SrcDataTypeCode = 0;
            DstClassCode = 0;
            DstDataTagId = 0;
            DstDataId = 0;
        }

        /// <summary>
        /// The action remap runs first, because its lookup is keyed by JobId, RoutineTypeCode and
        /// ActionId. It must see the job ID before the job remap below changes it, or an action
        /// whose job was renumbered would not be found.
        /// </summary>
        public override void ChangeID(List<ChangedIDInfo> changeIDinfo)
        {
            ActionsChangedIDInfo actionChangeIDinfo = ActionsChangedIDInfo.GetActionChangedIDInfo(changeIDinfo);
            if (null != actionChangeIDinfo &&
                actionChangeIDinfo.GetNewID(JobId, RoutineTypeCode, ActionId))
            {
                ActionId = actionChangeIDinfo.NewActionID;
            }

            JobsChangedIDInfo jobsChangeIDinfo = JobsChangedIDInfo.GetJobsChangedIDInfo(changeIDinfo);
            if (null != jobsChangeIDinfo &&
                jobsChangeIDinfo.GetNewID(JobId))
            {
                JobId = jobsChangeIDinfo.NewJobID;
            }

            // The remap is passed on so the class, tag and data IDs held in each selection are
            // renumbered too.
            m_srcDataSelect.ChangeID(changeIDinfo);
            m_dstDataSelect.ChangeID(changeIDinfo);
        }

        /// <summary>
        /// Decides whether this notice takes part in checks and data-selection lists; the answer
        /// comes only from the notice code.
        /// </summary>
        public bool IsValidData()
        {
            return m_externalCommunicationsData.IsValidNotice(ExternalNoticeCode);
        }

        public bool CheckTriggerBuffering()
        {
            // 本要件ではトリガバッファリングが無い
            return true;
        }

        /// <summary>
        /// Checks the source selection as input data against the allowed class codes listed below,
        /// then runs the high-speed access check on it.
        /// </summary>
        public bool CheckSrcClassCode()
        {
            List<UInt16> dataSelectClass = new List<UInt16>(){
                1,
                2,
                4,
                3,
                101,
                203,
                204,
                206,
            };
            int count = m_errorInfo.Count();
            // A notice whose code is not accepted is not checked and counts as passing.
            if (false == IsValidData())
            {
                return true;
            }

            DataSelectAnalyzer dataSelectAnalyzer = new DataSelectAnalyzer(m_dataLinkHelper);
            if (false == dataSelectAnalyzer.CheckDataSelect(m_srcDataSelect, dataSelectClass, null, null, DataSelectAnalyzer.DataAttr.Input))
            {
                m_errorInfo.Add(dataSelectAnalyzer.GetErrorInfo(), this);
            }

            CheckHighSpeedAccess(m_srcDataSelect);

            // Compares the error count before and after, so only errors added during this call
            // make it return false.
            return (count == m_errorInfo.Count());
        }

        /// <summary>
        /// Checks the destination as output data. The allowed classes are fewer than for the
        /// source, and the systemFlag list is passed to the analyzer as well.
        /// </summary>
        public bool CheckDstClassCode()
        {
            List<UInt16> dataSelectClass = new List<UInt16>(){
                1,
                2,
                3,
            };
            List<UInt16> systemFlag = new List<UInt16>(){
                148,
                149,
            };
            int count = m_errorInfo.Count();
            if (false == IsValidData())
            {
                return true;
            }

            DataSelectAnalyzer dataSelectAnalyzer = new DataSelectAnalyzer(m_dataLinkHelper);
            if (false == dataSelectAnalyzer.CheckDataSelect(m_dstDataSelect, dataSelectClass, null, systemFlag, DataSelectAnalyzer.DataAttr.Output))
            {
                m_errorInfo.Add(dataSelectAnalyzer.GetErrorInfo(), this);
            }

            CheckHighSpeedAccess(m_dstDataSelect);
            return (count == m_errorInfo.Count());
        }

        /// <summary>
        /// Asks the analyzer to compare the source selection with the destination selection; a
        /// mismatch adds one error.
        /// </summary>
        public bool CheckNoticeOperation()
        {
            int count = m_errorInfo.Count();
            if (!IsValidData())
            {
                return true;
            }

            DataSelectAnalyzer dataSelectAnalyzer = new DataSelectAnalyzer(m_dataLinkHelper);

            if (false == dataSelectAnalyzer.CheckDataCompare(m_srcDataSelect, m_dstDataSelect))
            {
                m_errorInfo.Add(dataSelectAnalyzer.GetErrorInfo(), this);
            }

            return (count == m_errorInfo.Count());
        }

        /// <summary>
        /// Short-circuits: if the destination check fails, the source and compare checks do not
        /// run, so their errors are not collected in that pass.
        /// </summary>
        public override bool CheckValidity()
        {
            return CheckDstClassCode() &&
                   CheckSrcClassCode() &&
                   CheckNoticeOperation();
        }

        /// <summary>
        /// With mode All, both selections are always returned. Otherwise they are returned when
        /// IsValidData matches the request: for Valid with IsValidData false, isAdd is (false ==
        /// true), which is false, so the list is empty. Any other mode returns both only when
        /// IsValidData is false.
        /// </summary>
        protected override List<DataSelectControl> GetValidDataSelectControl(DataSelectMode mode = DataSelectMode.Valid)
        {
            List<DataSelectControl> validDataSelect = new List<DataSelectControl>();

            bool isAdd = true; // 選択区分がAllの場合は対象チェックしない。

            if (DataSelectMode.All != mode)
            {
                isAdd = (IsValidData() == (DataSelectMode.Valid == mode));
            }

            if (isAdd)
            {
                validDataSelect.Add(m_srcDataSelect);
                validDataSelect.Add(m_dstDataSelect);
            }

            return validDataSelect;
        }

        /// <summary>
        /// Starts from the Valid list and keeps the entries whose ColumnName equals the destination
        /// control's. The source selection is read only, so only the destination is a write target.
        /// </summary>
        protected override List<DataSelectControl> GetValidWriteDataSelectControl()
        {
            List<DataSelectControl> validDataSelect = new List<DataSelectControl>();
            List<DataSelectControl> allValiDataSelect = GetValidDataSelectControl(DataSelectMode.Valid);
            foreach (DataSelectControl control in allValiDataSelect)
            {
                if (control.ColumnName == m_dstDataSelect.ColumnName)
                {
                    validDataSelect.Add(control);
                }
            }

            return validDataSelect;
        }

        /// <summary>
        /// True only when all three hold: the job is a monitoring-target job, the control refers to
        /// a device tag, and it is the source selection.
        /// </summary>
        protected override bool IsHighSpeedAccessControl(DataSelectControl control)
        {
            bool ret = false;

            if (m_jobsData.IsMonitoringTargetDataJob() &&
                control.IsDeviceTag() &&
                control.ColumnName == m_srcDataSelect.ColumnName)
            {
                ret = true;
            }

            return ret;
        }

        public override DataVersion GetDataVersion()
        {
            DataVersion dataVersion = new DataVersion();

            // A source system variable with a DataId from 100 to 147 inclusive marks the function
            // as used. For example, 120 marks it, while 99 or 148 do not.
            if (m_srcDataSelect.IsSystemVariables() && (m_srcDataSelect.DataId >= 100 && m_srcDataSelect.DataId <= 147))
            {
                dataVersion.SetUsedFuncion(DataVersion.FunctionNo.JoringMonitorData);
            }

            return dataVersion;
        }
    }
}
