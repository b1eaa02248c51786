/*
 * Reads and replaces rows of a trigger-condition table keyed by job ID and condition ID, through
 * the ProjectDataAccessor base. A nonzero condition ID uses the two-key primary search, and a zero
 * one builds a filter string. ReplaceDataByKey passes a job-only filter and the new rows to the
 * base DeleteInsert, and rows are ordered by JB_ID then CND_ID.
 */
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    //データアクセサクラス
    class TriggerUnitAccessor : ProjectDataAccessor
    {
        public TriggerUnitAccessor(ProjectDatabase projectDatabase, string tableName) : base(projectDatabase, tableName) { }

        #region 参照メソッド
        /// <summary>
        ///  データ取得（主キー検索）
        /// </summary>
        public DataTable GetDataByKey(ushort jobID = 0, ushort conditionID = 0)
        {
            DataTable dt;

            // For example, (3, 0) filters with "JB_ID=3", and (0, 0) gives a null filter.
            if (conditionID == 0)
            {
                //条件IDが0だったら文字列でフィルター
                string filter = CreateFilterString(jobID, conditionID);
                dt = this.SelectData(filter, null);
            }
            else
            {
                //条件ID指定では主キー検索とする
                dt = this.SelectData(jobID, conditionID);
            }
            return dt;
        }

        /// <summary>
        /// オーダー文字列取得
        /// </summary>
        protected override string GetOrderString()
        {
            //ソートオーダーは主キー順とする
            string sortOrder = string.Format("{0}, {1}", "JB_ID", "CND_ID");
            return sortOrder;
        }

        public void ReplaceDataByKey(ushort jobID, DataTable dt)
        {
            // Only the job ID is passed, so the filter is "JB_ID=n", or null when jobID is 0.
            string filter = CreateFilterString(jobID);

            this.DeleteInsert(filter, dt);
        }
        #endregion

        #region フィルター文字列生成
        /// <summary>
        /// 「ジョブID」「条件ID」をキーにしてフィルター文字列を生成する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">条件ID</param>
        /// <returns>データフィルター文字列</returns>
        private string CreateFilterString(ushort jobID = 0, ushort conditionID = 0)
        {
            string filter = null;

            //配列で渡すと動作が特殊になるためメモ
            if (jobID != 0)
            {
                filter = string.Format("{0}={1}", "JB_ID", jobID);
            }
            if (conditionID != 0)
            {//条件ID指定があれば条件IDでも絞り込む
                // This replaces any job-only filter and always includes JB_ID, so (0, 5) gives
                // "JB_ID=0 and CND_ID=5", not a filter on the condition alone.
                filter = string.Format("{0}={1} and {2}={3}", "JB_ID", jobID, "CND_ID", conditionID);
            }

            return filter;
        }
        #endregion
    }
}
