/*
 * Reads and replaces trigger value-change rows for one job through the ProjectDataAccessor base
 * class. Rows are found by a JB_ID filter string or by a job ID and condition ID key array, and
 * ReplaceDataByKey runs DeleteInsert over one job's rows. Rows load sorted by JB_ID, then CND_ID.
 */
using System.Data;
using System.Data.SqlClient;
using GalleRex.MESInterfaceUnit.CommonLayer;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    internal class TriggerValueChangeAccessor : ProjectDataAccessor
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TriggerValueChangeAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }
        #endregion

        #region データ取得
        /// <summary>
        /// ジョブIDと条件IDを指定してデータを取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">条件ID</param>
        /// <returns>データ</returns>
        public DataTable GetDataByKey(ushort jobID = 0, ushort conditionID = 0)
        {
            // With conditionID 0 the filter covers only the job, for example "JB_ID=4", and it is
            // null when jobID is 0 too.
            DataTable dt;
            if (conditionID == 0)
            {
                string filterString = CreateFilterString(jobID, conditionID);
                dt = SelectData(filterString);
            }
            else
            {
                // Given a condition ID, the row is located by key in the order job ID, then
                // condition ID.
                dt = SelectData(new ushort[] { jobID, conditionID });
            }
            return dt;
        }
        #endregion

        #region 抽象メソッドのオーバーライド
        /// <summary>
        /// データ読み込み時の並び順を返却する。
        /// </summary>
        protected override string GetOrderString()
        {
            string orderString = string.Format("{0}, {1}",
                "JB_ID", "CND_ID"
                );
            // Rows come back in job order and then condition-ID order.
            return orderString;
        }
        #endregion

        #region 編集
        /// <summary>
        /// ジョブIDを指定してデータを入れ替え
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="dt">データ</param>
        public void ReplaceDataByKey(ushort jobID, DataTable dt)
        {
            // The job-only filter "JB_ID=n" marks which rows DeleteInsert swaps for the contents
            // of dt.
            string filterString = CreateFilterString(jobID);
            DeleteInsert(filterString, dt);
        }
        #endregion

        #region Privateメソッド

        /// <summary>
        /// 指定条件からFilterStringを作成
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">条件ID</param>
        private string CreateFilterString(ushort jobID = 0, ushort conditionID = 0)
        {
            string filterString = null;
            if (jobID != 0)
            {
                filterString = string.Format("{0}={1}", "JB_ID", jobID);
            }
            // A nonzero conditionID overwrites the job-only filter while keeping JB_ID, so job 4
            // with condition 9 gives "JB_ID=4 and CND_ID=9". Both values 0 leave the filter null.
            if (conditionID != 0)
            {
                filterString = string.Format("{0}={1} and {2}={3}",
                    "JB_ID", jobID, "CND_ID", conditionID
                    );
            }
            return filterString;
        }
        #endregion
    }
}
