/*
 * Filters, replaces and numbers rows of one table keyed by JB_ID, RTN_TYP_CD, ACT_ID and OP_ID, on
 * top of ProjectDataAccessor. Every filter-based read, each replace and the OP_ID maximum go
 * through CreateFilterString, which turns the key values into a filter string. That string is
 * handed to SelectData, DeleteInsert or SelectMax. The overrides supply the sort order and the
 * DLT_FG logical-delete test.
 */
using System;
using System.Data;
using System.Linq;
using CommonLayer;


namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
	/// <summary>
	/// 操作定義テーブルの処理を記述するクラスです。
	/// </summary>
	internal class OperationsAccessor :ProjectDataAccessor
	{
		#region [Constructor]
		
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="projectDatabase">紐付け用のProjectDatabaseオブジェクト</param>
		public OperationsAccessor(ProjectDatabase projectDatabase, string tableName)
			: base(projectDatabase ,tableName)
		{
		}
		
		#endregion

        public DataTable GetDataByKey(UInt16 jobID = 0, UInt16 routineTypeCode = 0, UInt16 actionID = 0, UInt16 operationID = 0)
		{
            // With a non-zero operation ID, all four keys go straight to the key-based SelectData
            // overload instead of a filter string.
            if (operationID != 0)
            {
                return SelectData(jobID, routineTypeCode, actionID, operationID);
            }
            else
            {
                string filter = CreateFilterString(jobID, routineTypeCode, actionID, operationID);
                return SelectData(filter);
            }
        }

        /// <summary>
        /// Replaces the rows of one job, because the filter holds JB_ID only; a jobID of 0 leaves
        /// the filter null.
        /// </summary>
        public void ReplaceDataByKey(UInt16 jobID, DataTable dt)
        {
            string filter = CreateFilterString(jobID, 0 , 0, 0);
            DeleteInsert(filter, dt);
        }

        public void ReplaceDataByKey(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID, DataTable dt)
        {
            string filter = CreateFilterString(jobID, routineTypeCode, actionID, 0);
            DeleteInsert(filter, dt);
        }

        public void GetMaxOperationID(UInt16 jobID, UInt16 routineTypeCode, UInt16 actionID, ref UInt16 operationID)
        {
            operationID = 0;
            object max;
            string filter = CreateFilterString(jobID, routineTypeCode, actionID, 0);
            SelectMax(filter, "OP_ID", out max);
            // A null maximum yields 0; otherwise the result is the OP_ID value cast to UInt16.
            operationID = (UInt16?)max ?? 0;
        }

        #region 論理削除のデータが取れてきていないかどうかを確認するメソッドです。

        protected override bool IsLogicalDeleteData(DataRow row)
        {
            // A row counts as logically deleted only when its table has a DLT_FG column and that
            // column holds 1.
            return row.Table.Columns.Contains("DLT_FG") && 1 == row.Field<UInt16>("DLT_FG");
        }

        /// <summary>
        /// データ取得時のソート条件を取得します。
        /// </summary>
        protected override string GetOrderString()
        {
            string order = string.Format("{0}, {1}, {2}, {3}", 
                "JB_ID" , "RTN_TYP_CD", "ACT_ID" ,"ODR");
            return order;
        }
        #endregion

        private string CreateFilterString(UInt16 jobID = 0, UInt16 routineTypeCode = 0, UInt16 actionID = 0, UInt16 operationID = 0)
        {
            // Each non-zero key replaces the filter with a longer one that repeats all earlier
            // keys, even those that are 0. For example, (0,2,0,0) gives "JB_ID=0 and
            // RTN_TYP_CD=2", and all zeros leave the filter null.
            string filter = null;
            if (jobID != 0)
            {
                filter = string.Format("JB_ID={0}", jobID);
            }
            if (routineTypeCode != 0)
            {
                filter = string.Format("JB_ID={0} and RTN_TYP_CD={1}", jobID, routineTypeCode);
            }
            if (actionID != 0)
            {
                filter = string.Format("JB_ID={0} and RTN_TYP_CD={1} and ACT_ID={2}", jobID,
                    routineTypeCode, actionID);
            }
            if (operationID != 0)
            {
                filter = string.Format("JB_ID={0} and RTN_TYP_CD={1} and ACT_ID={2} and OP_ID={3}", jobID,
                    routineTypeCode, actionID, operationID);
            }
            return filter;
        }
	}
}
