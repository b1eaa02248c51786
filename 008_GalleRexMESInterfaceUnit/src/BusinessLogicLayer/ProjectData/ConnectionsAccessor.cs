/*
 * Reads a connections table through the base accessor: rows by CNCT_ID or all rows, the largest
 * CNCT_ID, and a count of rows where DLT_FG is 0, with ODR supplied as the ordering column.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using CNCT_ID_Type = System.UInt16;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    class ConnectionsAccessor : ProjectDataAccessor
    {
        public ConnectionsAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }

        /// <summary>
        /// A connectionID of 0 means no filter, so condition stays null; 5 gives "CNCT_ID=5".
        /// </summary>
        public DataTable GetDataByKey(CNCT_ID_Type connectionID = 0)
        {
            string condition = null;
            if (connectionID != 0) 
            {
                condition = string.Format("CNCT_ID={0}", connectionID);
            }
            return this.SelectData(condition, null);
        }

        public void GetMaxConnectionID(out CNCT_ID_Type connectionID)
        {
            connectionID = 0;
            object val;
            string condition = "";
            this.SelectMax(condition, "CNCT_ID", out val);
            // A null result becomes 0; otherwise the unboxing cast needs val to hold exactly a
            // CNCT_ID_Type.
            connectionID = (CNCT_ID_Type?)val ?? 0;
        }

        public void GetDataNum(out int dataNum)
        {
            // Unlike the other queries, this count applies the DLT_FG = 0 condition.
            string condition = "DLT_FG = 0";
            this.SelectCount(condition, out dataNum);
        }

        protected override string GetOrderString()
        {
            string orderString = string.Format("{0}", "ODR");
            return orderString;
        }

    }
}
