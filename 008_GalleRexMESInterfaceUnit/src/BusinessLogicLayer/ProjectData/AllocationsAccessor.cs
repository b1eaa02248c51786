/*
 * Reads, replaces, deletes and finds the highest allocation number for rows keyed by job, routine
 * type, action and allocation. The base accessor does the data work through SelectData,
 * DeleteInsert, Delete and SelectMax. Each keyed method first turns its key values into a filter
 * string, where zero means that key part is not set.
 */
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    class AllocationsAccessor : ProjectDataAccessor
    {
        public AllocationsAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }

        public DataTable GetDataByKey(
            ushort jobID = 0,
            ushort routineTypeCode = 0,
            ushort actionID = 0,
            ushort allocateID = 0)
        {
            DataTable dt;

            // Without an allocation number, a partial filter is built. For example, jobID 5 with
            // the rest zero gives "JB_ID=5". With an allocation number, the full four-part key
            // goes to the key-array overload instead.
            if (allocateID == 0)
            {
                string filterString = CreateFilterString(jobID, routineTypeCode, actionID, allocateID);
                dt = SelectData(filterString, (string)null);
            }
            else
            {
                dt = SelectData(new ushort[] { jobID, routineTypeCode, actionID, allocateID });
            }

            return dt;
        }

        public void ReplaceDataByKey(ushort jobID, DataTable dt)
        {
            // With only the job set, the filter is "JB_ID=n". All rows of that job are deleted and
            // replaced by the rows in dt.
            string filterString = CreateFilterString(jobID, 0, 0, 0);
            DeleteInsert(filterString, dt);
        }

        public void ReplaceDataByKey(ushort jobID, ushort routineTypeCode, ushort actionID, DataTable dt)
        {
            string filterString = CreateFilterString(jobID, routineTypeCode, actionID, 0);
            DeleteInsert(filterString, dt);
        }

        public void RemoveDataByKey(
            ushort jobID = 0,
            ushort routineTypeCode = 0,
            ushort actionID = 0)
        {
            string filterString = CreateFilterString(jobID, routineTypeCode, actionID, 0);
            Delete(filterString);
        }

        public void GetMaxAllocateID(ushort jobID, ushort routineTypeCode, ushort actionID, ref ushort allocateID)
        {
            allocateID = 0;
            object value;
            string filterString = CreateFilterString(jobID, routineTypeCode, actionID, 0);
            SelectMax(filterString, "ALLOC_ID", out value);
            // If SelectMax yields null, the result falls back to 0.
            ushort? maxValue = (ushort?)value;
            allocateID = maxValue ?? 0;
        }

        protected override bool IsLogicalDeleteData(DataRow row)
        {
            // A row counts as logically deleted only when its table has a DLT_FG column and that
            // column holds 1.
            return row.Table.Columns.Contains("DLT_FG") && (1 == row.Field<ushort>("DLT_FG"));
        }

        protected override string GetOrderString()
        {
            // Rows are ordered by the three key columns and then by ODR.
            string orderString = string.Format("{0}, {1}, {2}, {3}",
                "JB_ID",
                "RTN_TYP_CD",
                "ACT_ID",
                "ODR");
            return orderString;
        }

        private string CreateFilterString(
            ushort jobID = 0,
            ushort routineTypeCode = 0,
            ushort actionID = 0,
            ushort allocateID = 0)
        {
            string filterString = null;

            // Each later nonzero part replaces the filter with a longer one that repeats the
            // earlier parts even when they are zero. For example, only actionID 3 gives "JB_ID=0
            // and RTN_TYP_CD=0 and ACT_ID=3". If every part is zero, the filter stays null.
            if (jobID != 0)
            {
                filterString = string.Format("JB_ID={0}",
                    jobID);
            }

            if (routineTypeCode != 0)
            {
                filterString = string.Format("JB_ID={0} and RTN_TYP_CD={1}",
                    jobID,
                    routineTypeCode);
            }

            if (actionID != 0)
            {
                filterString = string.Format("JB_ID={0} and RTN_TYP_CD={1} and ACT_ID={2}",
                    jobID,
                    routineTypeCode,
                    actionID);
            }

            if (allocateID != 0)
            {
                filterString = string.Format("JB_ID={0} and RTN_TYP_CD={1} and ACT_ID={2} and ALLOC_ID={3}",
                    jobID,
                    routineTypeCode,
                    actionID,
                    allocateID);
            }

            return filterString;
        }
    }
}
