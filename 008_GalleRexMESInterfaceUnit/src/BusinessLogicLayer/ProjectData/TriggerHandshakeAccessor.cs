/*
 * Reads and replaces rows of a handshake trigger table keyed by job No and condition ID, on top of
 * the ProjectDataAccessor base class. GetDataByKey and ReplaceDataByKey turn the keys into a
 * row-filter string through CreateFilterString and pass it to the base SelectData and
 * DeleteInsert. A nonzero condition ID instead goes to the two-key SelectData overload.
 * GetOrderString supplies the base class with the job-then-condition sort order.
 */
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// ハンドシェイクトリガテーブルアクセッサ
    /// </summary>
    class TriggerHandshakeAccessor : ProjectDataAccessor
    {
        // constructor
        public TriggerHandshakeAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }

        /// <summary>
        /// テーブルの条件を指定して、データを取得します。
        /// </summary>
        /// <remarks>範囲指定で重複する内容を除外する場合は重複条件をOrderString指定して、
        /// DataTableViewでDataTableを操作することを推奨します。
        /// </remarks>
        /// <param name="jobID">作業No</param>
        /// <param name="conditionID">条件ID</param>
        /// <returns>取得したデータ(たとえば、0を指定した場合には、0のレコードのみ)</returns>
        public DataTable GetDataByKey(ushort jobID = 0, ushort conditionID = 0)
        {
            DataTable dt;

            // With condition ID 0, only the job No narrows the rows: jobID 3 gives "JB_ID=3", and
            // jobID 0 gives a null filter.
            if (conditionID == 0)
            {
                string filter = CreateFilterString(jobID, conditionID);
                dt = base.SelectData(filter, null);
            }
            else
            {
                // Both keys go straight to the base overload, so no filter string is built on this
                // path.
                dt = base.SelectData(jobID, conditionID);
            }

            return dt;
        }

        protected override string GetOrderString()
        {
            // Rows sort by job No first, then by condition ID, e.g. "JB_ID, CND_ID".
            string OrderString = string.Format("{0}, {1}"
                 , "JB_ID"     // 作業No
                 , "CND_ID");  // 条件ID

            return OrderString;
        }

        /// <summary>
        /// テーブルの条件を指定して、テーブルを置き換えます。
        /// </summary>
        /// <param name="jobID">作業No</param>
        /// <param name="dt">置き換えるデータの入ったテーブル</param>
        public void ReplaceDataByKey(ushort jobID, DataTable dt)
        {
            // Condition ID 0 makes the filter cover the whole job, e.g. jobID 7 gives "JB_ID=7".
            // jobID 0 gives a null filter.
            string filter = CreateFilterString(jobID, 0);

            DeleteInsert(filter, dt);
        }

        /// <summary>
        /// フィルタ文字列作成
        /// </summary>
        /// <param name="jobID">作業No</param>
        /// <param name="conditionID">条件ID</param>
        /// <returns>フィルタ文字列(RowFilterに設定する文字列で検索条件を示す)</returns>
        private string CreateFilterString(ushort jobID = 0, ushort conditionID = 0)
        {
            string filter = null;

            if (jobID != 0)
            {
                filter = string.Format("JB_ID={0}"     // 作業No
                    , jobID);
            }

            // This overwrites the job-only filter and keeps JB_ID even when jobID is 0, so (0, 5)
            // gives "JB_ID=0 and CND_ID=5".
            if (conditionID != 0)
            {
                filter = string.Format("JB_ID={0} and CND_ID={1}"   // 作業No, 条件ID
                   , jobID
                   , conditionID);
            }

            return filter;
        }
    }
}
