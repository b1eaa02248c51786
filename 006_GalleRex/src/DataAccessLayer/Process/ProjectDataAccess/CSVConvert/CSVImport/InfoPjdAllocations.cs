/*
 * Walks the imported DB_ASSIGNMENT table one row at a time. InitInfo fetches the table from
 * CSVDataTableManager and sets the row count. SetProperty, called afterward for the current row
 * index, copies that row's job number, split action folder number, assignment number, access field
 * number and assignment data into the properties.
 */
using System;
using System.Data;

using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    internal class InfoPjdAllocations : InfoBase
    {
        private DataTable m_dtDBAssignment = null;

        internal string JobId { get; private set; }

        internal string RoutineTypeCode { get; private set; }

        internal string ActionId { get; private set; }

        internal string AssignmentNo { get; private set; }

        internal string AccessFieldNo { get; private set; }

        internal CData AssignmentData { get; private set; }


        internal override void InitInfo()
        {
            base.InitInfo();

            // When no DB_ASSIGNMENT data was imported, the manager returns an unstored table with
            // no rows, so the count is zero rather than a null reference.
            CSVDataTableManager.Instance.GetCSVDataList(CSVExDefine.FID.DB_ASSIGNMENT, out m_dtDBAssignment);
            m_numOfRow = m_dtDBAssignment.Rows.Count;
        }

        internal override void SetProperty()
        {
            JobId = m_dtDBAssignment.Rows[m_nowRowIndex].Field<UInt16>(CSVDataTableManager.COLUMN_JOB_NO).ToString();

            //アクション階層
            UInt16 actionFolder = m_dtDBAssignment.Rows[m_nowRowIndex].Field<UInt16>(CSVDataTableManager.COLUMN_ACTION_NO);
            RoutineTypeCode = GetRoutineType(actionFolder).ToString();
            ActionId = GetActionNo(actionFolder).ToString();
            
            AssignmentNo = m_dtDBAssignment.Rows[m_nowRowIndex]["ASSIGNMENT NO"].ToString();
            AccessFieldNo = m_dtDBAssignment.Rows[m_nowRowIndex]["ACCESS FIELD NO"].ToString();
            AssignmentData = new CData(m_dtDBAssignment.Rows[m_nowRowIndex]["ASSIGNMENT DATA"].ToString());
        }
    }
}
