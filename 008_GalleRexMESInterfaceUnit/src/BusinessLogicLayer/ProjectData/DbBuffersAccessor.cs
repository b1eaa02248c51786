/*
 * Reads rows of one table keyed by DB_BUF_ID through the inherited ProjectDataAccessor.
 * GetDataByKey turns the ID into a filter string and passes it to SelectData. GetOrderString
 * supplies DB_BUF_ID as the sort order.
 */
using System;
using System.Data;
using CommonLayer;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// DBバッファテーブルの処理を記述するクラスです。
    /// </summary>
    internal class DbBuffersAccessor : ProjectDataAccessor
    {
        #region [Constructor]

        public DbBuffersAccessor(ProjectDatabase projectDatabase, string tableName)
                : base(projectDatabase, tableName)
        {
        }
        #endregion

        public DataTable GetDataByKey(UInt16 dbBufferID = 0)
        {
            string filter = CreateFilterString(dbBufferID);
            return SelectData(filter);
        }

        protected override string GetOrderString()
        {
            string order = string.Format("{0}", "DB_BUF_ID");
            return order;
        }

        private string CreateFilterString(UInt16 dbBufferID = 0)
        {
            string filter = null;
            // An ID of 0 leaves the filter null, so calling GetDataByKey with no argument passes
            // no filter; an ID of 5 gives "DB_BUF_ID=5".
            if (dbBufferID != 0)
            {
                filter = string.Format("DB_BUF_ID={0}", dbBufferID);
            }

            return filter;
        }
    }
}
