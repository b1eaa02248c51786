/*
 * Reads and replaces rows of a table keyed by JB_ID and CND_ID, on top of the ProjectDataAccessor
 * base. GetDataByKey uses an exact key lookup when both parts are given and a filter otherwise.
 * ReplaceDataByKey passes a job-level filter to the base DeleteInsert, and CreateFilterString
 * builds the filter text both use.
 */
using System.Data;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    ///--------------------------------
    /// <summary>
    /// ハンドシェイク発生条件テーブルACCESSORクラス
    /// </summary>
    internal class TriggerHandshakeAccessor : ProjectDataAccessor
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDatabase">ProjectData</param>
        /// <param name="tableName">テーブル名</param>
        public TriggerHandshakeAccessor(
            ProjectDatabase projectDatabase,
            string tableName) : base(projectDatabase, tableName) 
        {

        }

        /// <summary>
        /// 指定したキーのデータを取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">発生条件ID</param>
        /// <returns>データ</returns>
        public DataTable GetDataByKey(
            ushort jobID = 0,
            ushort conditionID = 0
            )
        {
            DataTable dt;
            // A non-zero conditionID sends both values as the full key, even when jobID is 0.
            if(conditionID != 0)
            {
                ushort[] primaryKeys = { jobID, conditionID };
                dt = this.SelectData(primaryKeys);
            }
            else
            {
                // Only the job part can be non-zero here. With jobID 0 the filter is null.
                string selectWhere = this.CreateFilterString(jobID, conditionID);
                dt = this.SelectData(selectWhere, null);
            }
            return dt;
        }

        /// <summary>
        /// 検索時の並び順を作成
        /// </summary>
        /// <returns>並び順(作成したSOTT文の文字列)</returns>
        protected override string GetOrderString()
        {
            // The result is "JB_ID, CND_ID", which orders rows by their two key columns.
            string order = string.Format(
                         "{0}, {1}"
                         , "JB_ID"
                         , "CND_ID"
                         );
            return order;
        }

        /// <summary>
        /// 指定したキーの古いデータを削除して、新しいデータを登録
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="dt">データ</param>
        public void ReplaceDataByKey(ushort jobID, DataTable dt )
        {
            // The filter is "JB_ID=n", which matches every condition row of that job. jobID 0
            // yields a null filter.
            string deleteWhere = this.CreateFilterString(jobID);
            this.DeleteInsert(deleteWhere, dt);
        }

        /// <summary>
        /// 指定したキーのWhere句を作成
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">発生条件ID</param>
        /// <returns>where句の文字列</returns>
        private string CreateFilterString(
            ushort jobID = 0,
            ushort conditionID = 0
        )
        {
            // A non-zero conditionID overwrites the job-only clause with one that always names
            // JB_ID too. For example, jobID 0 and conditionID 4 give "JB_ID=0 and CND_ID=4".
            string where = null;
            if(jobID != 0)
            {
                where = string.Format("JB_ID={0}",
                            jobID);
            }
            if (conditionID != 0)
            {
                where = string.Format("JB_ID={0} and CND_ID={1}",
                            jobID,
                            conditionID
                        );
            }

            // The result is null when both arguments are 0.
            return where;
        }
    }
}
