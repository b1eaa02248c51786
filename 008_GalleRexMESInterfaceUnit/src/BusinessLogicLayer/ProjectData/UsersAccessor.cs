using System;
using System.Linq;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// Users table's data access class。
    /// </summary>
    class UsersAccessor : ProjectDataAccessor
    {
        #region Constructor

        /// <summary>
        /// Users table's data access class initializaton。
        /// </summary>
        /// <param name="projectDatabase">Specify to accessed ProjectDatabase ClassObject。</param>
        /// <param name="tableName">Specify to accessed table name of Database。</param>
        public UsersAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }

        #endregion ※Constructor

        #region Method

        /// <summary>
        /// Select users table's data by key。
        /// </summary>
        /// <param name="userID">Specify to Select key of User Management ID if omitted it TableName of Key not specified If omitted Not Select condition。</param>
        /// <returns>Selected Result of DataTable。</returns>
        public DataTable GetDataByKey(ushort userID = 0)
        {
            string filter = CreateFilterString(userID);
            return SelectData(filter, null);
        }

        /// <summary>
        /// Get maximum value of column USR_ID from the User Management。
        /// </summary>
        /// <param name="userID">Maximum user ID, or 0 if there is none。</param>
        public void GetMaxUserID(out ushort userID)
        {
            userID = 0;

            object maxUserID;
            string filter = string.Empty; 
            SelectMax(filter, "USR_ID", out maxUserID);
            // A null result becomes 0, so an empty table yields 0. The unboxing only succeeds when
            // the column holds ushort values.
            userID = (ushort?)maxUserID ?? 0;
        }

        #endregion ※Method

        #region Protected/Privateメソッド
        /// <summary>
        /// Determine whether the row is logically deleted data。
        /// </summary>
        /// <param name="row">Target row。</param>
        /// <returns>True: the row is logically deleted。</returns>
        protected override Boolean IsLogicalDeleteData(DataRow row)
        {
            // The column check runs first and short-circuits, so tables without DLT_FG treat every
            // row as not deleted instead of failing in Field. Only a flag value of exactly 1
            // counts as deleted.
            return row.Table.Columns.Contains("DLT_FG") && 1 == (ushort)row.Field<ushort>("DLT_FG");
        }

        /// <summary>
        /// Return the order string for sorting the retrieved data。
        /// </summary>
        /// <returns>Order string。</returns>
        protected override string GetOrderString()
        {
            // Results are sorted by the ODR column in ascending order, since no direction is
            // given.
            string dltfg = string.Format("{0}", "ODR");
            return dltfg;
        }

        /// <summary>
        /// Return filter string in order to specify the key to filter the retrieved data。
        /// </summary>
        /// <param name="userID">User ID of the key to specify。</param>
        /// <returns>Condition of string。</returns>
        private string CreateFilterString(ushort userID = 0)
        {
            string filter = null;

            // A user ID of 0 means no key, so the null filter selects every row. For this reason a
            // record with ID 0 cannot be looked up by itself.
            if (userID != 0)
            {
                // For userID 12, this gives "USR_ID=12".
                filter = string.Format("USR_ID={0}", userID);
            }
            return filter;
        }
        #endregion
    }
}
