/*
 * Reads and replaces rows of a table whose key is JB_ID, RTN_TYP_CD and ACT_ID, on top of the
 * ProjectDataAccessor base. GetDataByKey picks between an exact key lookup and a filter
 * expression, depending on how many key parts are given. ReplaceDataByKey passes a job-level
 * filter to the base DeleteInsert. CreateFilterString builds the filter text that both of them
 * use.
 */
using System.Data;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    ///--------------------------------
    /// <summary>
    /// Focas通信設定情報テーブルACCESSORクラス
    /// </summary>
    internal class DbCommunicationsAccessor : ProjectDataAccessor
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDatabase">ProjectData</param>
        /// <param name="tableName">テーブル名</param>
        public DbCommunicationsAccessor(
            ProjectDatabase projectDatabase,
            string tableName) : base(projectDatabase, tableName) 
        {

        }

        /// <summary>
        /// 指定したキーのデータを取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ActionType</param>
        /// <param name="actionID">動作ID</param>
        /// <returns>データ</returns>
        public DataTable GetDataByKey(
            ushort jobID = 0,
            ushort routineTypeCode = 0,
            ushort actionID = 0
            )
        {
            DataTable dt;
            // A non-zero actionID means the full three-part key is known, so all three values go
            // to the key-array SelectData as they are. This holds even when jobID or
            // routineTypeCode is still 0.
            if(actionID != 0)
            {
                ushort[] primaryKeys = { jobID, routineTypeCode, actionID };
                dt = this.SelectData(primaryKeys);
            }
            else
            {
                // With actionID at 0 the lookup falls back to a filter over the leading key
                // columns. If all three arguments are 0 the filter is null.
                string selectWhere = this.CreateFilterString(jobID, routineTypeCode, actionID);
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
            // DB_COM has no ODR column; rows are ordered by their key "JB_ID, RTN_TYP_CD, ACT_ID".
            string order = string.Format(
                         "{0}, {1}, {2}"
                         , "JB_ID"
                         , "RTN_TYP_CD"
                         , "ACT_ID"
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
            // Only the job part is used, so the filter is "JB_ID=n". With jobID 0
            // CreateFilterString returns null, and that null goes to DeleteInsert as the filter.
            string deleteWhere = this.CreateFilterString(jobID);
            this.DeleteInsert(deleteWhere, dt);
        }

        /// <summary>
        /// 指定したキーのWhere句を作成
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">ActionType</param>
        /// <param name="actionID">動作ID</param>
        /// <returns>where句の文字列</returns>
        private string CreateFilterString(
            ushort jobID = 0,
            ushort routineTypeCode = 0,
            ushort actionID = 0
        )
        {
            // Each later non-zero argument overwrites the clause with a longer one that also names
            // every earlier column, even an earlier column whose value is 0. For example, jobID 0
            // and routineTypeCode 3 give "JB_ID=0 and RTN_TYP_CD=3".
            string where = null;
            if(jobID != 0)
            {
                where = string.Format("JB_ID={0}",
                            jobID);
            }
            if (routineTypeCode != 0)
            {
                where = string.Format("JB_ID={0} and RTN_TYP_CD={1}",
                            jobID,
                            routineTypeCode
                        );
            }
            if (actionID != 0)
            {
                where = string.Format("JB_ID={0} and RTN_TYP_CD={1} and ACT_ID={2}",
                            jobID,
                            routineTypeCode,
                            actionID
                        );
            }

            // The result is null when all three arguments are 0.
            return where;
        }
    }
}
