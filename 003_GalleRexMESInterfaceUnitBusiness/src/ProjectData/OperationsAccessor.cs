/*
 * Reads and replaces rows of an operations table keyed by job, routine type, action and operation
 * IDs, using the ProjectDataAccessor base. A zero ID means the key is not given.
 * CreateFilterString turns the given keys into a DataTable filter expression used by SelectData,
 * DeleteInsert and SelectMax. Rows are ordered by job, routine, action and ODR, and a DLT_FG value
 * of 1 marks a row as logically deleted.
 */
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    internal class OperationsAccessor : ProjectDataAccessor
    {
        public OperationsAccessor(ProjectDatabase projectDatabase, string tableName) : 
            base(projectDatabase, tableName)
        {
        }

        public DataTable GetDataByKey(ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0, 
            ushort operationID = 0)
        {
            DataTable target;
            // Without an operation ID the lookup goes through a filter, so keys left at 0 widen
            // the match. With one, all four keys go to the key-based SelectData overload, zeros
            // included.
            if (0 == operationID)
            {
                string filter = CreateFilterString(jobID, routineTypeCode, actionID, operationID);
                target = SelectData(filter, null);
            }
            else
            {
                target = SelectData(jobID, routineTypeCode, actionID, operationID);
            }
            return target;
        }

        /// <summary>
        /// Deletes and reinserts every row of the job, whatever its routine or action, using the
        /// rows of dt.
        /// </summary>
        public void ReplaceDataByKey(ushort jobID, DataTable dt)
        {
            string filter = CreateFilterString(jobID);
            DeleteInsert(filter, dt);
        }

        /// <summary>
        /// Narrower replace that touches only one action's operations, e.g. job 5, routine 1,
        /// action 2.
        /// </summary>
        public void ReplaceDataByKey(ushort jobID, ushort routineTypeCode, ushort actionID, DataTable dt)
        {
            string filter = CreateFilterString(jobID, routineTypeCode, actionID);
            DeleteInsert(filter, dt);
        }

        public void GetMaxOperationID(ushort jobID, ushort routineTypeCode, ushort actionID, 
            ref ushort operationID)
        {
            // operationID is reset first, so a caller's incoming value never survives.
            operationID = 0;
            string filter = CreateFilterString(jobID, routineTypeCode, actionID);

            object max;
            SelectMax(filter, "OP_ID", out max);
            // A null maximum becomes 0, so an action without operations reports 0.
            operationID = ((ushort?)max) ?? 0;
        }

        /// <summary>
        /// Tables without DLT_FG never treat a row as deleted; the &amp;&amp; stops before
        /// Field&lt;ushort&gt; reads a missing column.
        /// </summary>
        protected override bool IsLogicalDeleteData(DataRow row)
        {
            return row.Table.Columns.Contains("DLT_FG") &&
                1 == row.Field<ushort>("DLT_FG");
        }

        /// <summary>
        /// ODR, not OP_ID, orders operations within an action.
        /// </summary>
        protected override string GetOrderString()
        {
            string order = string.Format("{0}, {1}, {2}, {3}",
                "JB_ID",
                "RTN_TYP_CD",
                "ACT_ID",
                "ODR"
            );
            return order;
        }

        /// <summary>
        /// 検索条件の作成
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ルーチンタイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <param name="operationID">オペレーションID</param>
        /// <returns>検索条件</returns>
        private string CreateFilterString(ushort jobID = 0, 
            ushort routineTypeCode = 0, ushort actionID = 0,
            ushort operationID = 0)
        {
            // Each later non-zero key replaces the filter with a longer one that always includes
            // the earlier keys, even those left at 0. For example, jobID 5, routine 0 and action 2
            // give "JB_ID=5 and RTN_TYP_CD=0 and ACT_ID=2". With all keys 0 the filter stays null.
            string filter = null;
            if (0 != jobID)
                filter = string.Format("JB_ID={0}", jobID.ToString());

            if (0 != routineTypeCode)
                filter =
                    string.Format("JB_ID={0} and RTN_TYP_CD={1}",
                        jobID.ToString(), routineTypeCode.ToString());

            if (0 != actionID)
                filter =
                    string.Format("JB_ID={0} and RTN_TYP_CD={1} and ACT_ID={2}",
                        jobID.ToString(), routineTypeCode.ToString(), actionID.ToString());

            // An operation ID alone, e.g. 7, still yields "JB_ID=0 and RTN_TYP_CD=0 and ACT_ID=0
            // and OP_ID=7".
            if (0 != operationID)
                filter =
                    string.Format("JB_ID={0} and RTN_TYP_CD={1} and ACT_ID={2} and OP_ID={3}",
                        jobID.ToString(), routineTypeCode.ToString(),
                        actionID.ToString(), operationID.ToString());

            return filter;
        }
    }
}
