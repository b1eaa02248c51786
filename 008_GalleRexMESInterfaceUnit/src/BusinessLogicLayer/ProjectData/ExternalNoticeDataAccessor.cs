/*
 * Reads and replaces rows of the external-notice table through the inherited ProjectDataAccessor
 * methods, using a five-part key of job, routine type, action, external notice code and notice ID.
 * GetDataByKey reads by a filter string when no notice ID is given, and by the full key otherwise.
 * ReplaceDataByKey hands a job-level filter and new rows to the base DeleteInsert.
 */
using System;
using System.Data;
using GalleRex.MESInterfaceUnit.CommonLayer;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    internal class ExternalNoticeDataAccessor : ProjectDataAccessor
    {
        public ExternalNoticeDataAccessor(ProjectDatabase projectDatabase, String tableName) : base(projectDatabase, tableName) { }

        public DataTable GetDataByKey(ushort jobID = 0, ushort routineTypeCode = 0,
                                      ushort actionID = 0, ushort externalNoticeCode = 0, ushort noticeID = 0)
        {
            DataTable result;

            // With noticeID nonzero, all five values, zeros included, are passed to SelectData as
            // one key array.
            if (noticeID == 0)
            {
                String filterString = CreateFilterString(jobID, routineTypeCode, actionID,
                                                         externalNoticeCode, noticeID);
                result = SelectData(filterString, null);
            }
            else
            {
                result = SelectData(new ushort[] { jobID, routineTypeCode, actionID,
                                                   externalNoticeCode, noticeID });
            }

            return result;
        }

        protected override string GetOrderString()
        {
            // Rows sort by the five key columns in the same order as the key parameters.
            String orderString = string.Format("{0}, {1}, {2}, {3}, {4}", "JB_ID", "RTN_TYP_CD", "ACT_ID", "EXT_NTC_CD", "NTC_ID");
            return orderString;
        }

        public void ReplaceDataByKey(ushort jobID, DataTable dt)
        {
            // Only jobID goes into the filter, so the filter is "JB_ID=n"; a jobID of 0 gives a
            // null filter.
            String filterString = CreateFilterString(jobID);
            base.DeleteInsert(filterString, dt);
        }

        /// <summary>
        /// Each later nonzero part replaces the filter with one that repeats all earlier parts,
        /// even zero ones: jobID 3, routineTypeCode 0, actionID 5 gives "JB_ID=3 and RTN_TYP_CD=0
        /// and ACT_ID=5". All zeros return null.
        /// </summary>
        private String CreateFilterString(ushort jobID = 0, ushort routineTypeCode = 0,
                                          ushort actionID = 0, ushort externalNoticeCode = 0, ushort noticeID = 0)
        {
            String filterString = null;

            if (jobID != 0)
            {
                filterString = String.Format("JB_ID={0}", jobID);
            }

            if (routineTypeCode != 0)
            {
                filterString = String.Format("JB_ID={0} and RTN_TYP_CD={1}",
                                             jobID, routineTypeCode);
            }

            if (actionID != 0)
            {
                filterString = String.Format("JB_ID={0} and RTN_TYP_CD={1} and ACT_ID={2}",
                                             jobID, routineTypeCode, actionID);
            }

            if (externalNoticeCode != 0)
            {
                filterString = String.Format("JB_ID={0} and RTN_TYP_CD={1} and ACT_ID={2} and EXT_NTC_CD={3}",
                                             jobID, routineTypeCode, actionID, externalNoticeCode);
            }

            if (noticeID != 0)
            {
                filterString = String.Format("JB_ID={0} and RTN_TYP_CD={1} and ACT_ID={2} and EXT_NTC_CD={3} and NTC_ID={4}",
                                             jobID, routineTypeCode, actionID, externalNoticeCode, noticeID);
            }

            return filterString;
        }
    }

}
