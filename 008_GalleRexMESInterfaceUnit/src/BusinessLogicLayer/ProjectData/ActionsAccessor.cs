/*
 * Reads and writes rows of a job's action table through the inherited ProjectDataAccessor methods,
 * selecting rows by job ID, routine type code, action ID or order number. Most lookups build a
 * filter string over the JB_ID, RTN_TYP_CD, ACT_ID and ODR columns, while a lookup with a non-zero
 * action ID passes a three-part key array instead. The maximum lookups turn a missing result into
 * 0. The two overrides give the base class this table's deleted-row test and its sort order.
 */
using System.Data;
namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// Actionテーブルにアクセスするクラスです。
    /// </summary>
    internal class ActionsAccessor : ProjectDataAccessor
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ActionsAccessor" /> class.
        /// </summary>
        /// <param name="projectDatabase">Projectデータベース</param>
        /// <param name="tableName">アクセス対象のテーブル名</param>
        
        public ActionsAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }

        /// <summary>
        /// キーに該当するデータを取得する
        /// </summary>
        /// <param name="jobID">ジョブＩＤ</param>
        /// <param name="routineTypeCode">工程コードを検索条件とする場合にセット</param>
        /// <param name="actionID">ActionIDを検索条件とする場合にセット</param>
        /// <returns>該当データ</returns>
        public DataTable GetDataByKey(ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0)
        {
            DataTable dt;
            // With actionID 0 the filter holds only the non-zero leading keys, e.g. jobID 5 and
            // routineTypeCode 0 give "JB_ID=5", and all zeros give a null filter.
            if (actionID == 0)
            {
                string filter = CreateFilterString(jobID, routineTypeCode, actionID);

                dt = this.SelectData(filter);
            }
            else
            {
                // A non-zero actionID always selects by the full key array, even when jobID or
                // routineTypeCode is 0.
                dt = this.SelectData(new ushort[] { jobID, routineTypeCode, actionID });
            }
            return dt;
        }

        /// <summary>
        /// 指定した順序と等しい順序を持つ作業項目を取得する
        /// </summary>
        /// <param name="jobID">ジョブＩＤ</param>
        /// <param name="routineTypeCode">工程コード</param>
        /// <param name="order">順序番号</param>
        /// <param name="dt">作業項目</param>
        public void GetDataByOrder(ushort jobID, ushort routineTypeCode, ushort order,  out DataTable dt)
        {
            // All three conditions are always applied here, and unlike GetMaxOrderNo there is no
            // DLT_FG condition.
            string filter = string.Format("JB_ID={0} and RTN_TYP_CD={1} and ODR={2}", jobID, routineTypeCode, order);
            dt = this.SelectData(filter);
        }
        
        /// <summary>
        /// 最大のActionIDを取得する
        /// </summary>
        /// <param name="jobID">ジョブＩＤ</param>
        /// <param name="routineTypeCode">工程コード</param>
        /// <param name="actionID">ActionID</param> 
        public void GetMaxActionID(ushort jobID, ushort routineTypeCode, out ushort actionID)
        {
            actionID = 0;
            object value;
            // With actionID 0 the filter narrows to the job and routine, or to the job alone when
            // routineTypeCode is 0.
            string filter = CreateFilterString(jobID, routineTypeCode, 0);
            this.SelectMax(filter, "ACT_ID", out value);
            // A null value becomes 0, so an empty match reads as a maximum of 0; the cast expects
            // value to be null or a boxed ushort.
            actionID = (ushort?)value ?? 0;
        }

        /// <summary>
        /// 最大の順序番号を取得する
        /// </summary>
        /// <param name="jobID">ジョブＩＤ</param>
        /// <param name="routineTypeCode">工程コード</param>
        /// <param name="orderNo">順序番号</param> 
        public void GetMaxOrderNo(ushort jobID, ushort routineTypeCode, out ushort orderNo)
        {
            orderNo = 0;
            object value;
            // Only rows with DLT_FG=0 count, so logically deleted rows never raise the maximum
            // order.
            string filter = string.Format("JB_ID={0} and RTN_TYP_CD={1} and DLT_FG=0", jobID, routineTypeCode);
            this.SelectMax(filter, "ODR", out value);
            orderNo = (ushort?)value ?? 0;
        }

        /// <summary>
        /// 論理削除されたデータかを返す
        /// </summary>
        /// <param name="row">対象の行</param>
        /// <returns>論理削除フラグがONならTrue,それ以外ならFalse</returns>
        protected override bool IsLogicalDeleteData(DataRow row)
        {
            // A table without a DLT_FG column never reports a row as deleted; Field<ushort>
            // expects the column to hold a ushort.
            return row.Table.Columns.Contains("DLT_FG") && 1 == row.Field<ushort>("DLT_FG");
        }

        /// <summary>
        /// 指定データソートする
        /// </summary>
        /// <returns>orderbyで指定する文字列</returns>
        protected override string GetOrderString()
        {
            // Rows come back grouped by job, then routine, then ascending order number.
            string fileds = string.Format("{0}, {1}, {2}", "JB_ID", "RTN_TYP_CD", "ODR");
            return fileds;
        }

        /// <summary>
        /// 指定したキーのデータを削除してからデータを挿入
        /// </summary>
        /// <param name="jobID">ジョブＩＤ</param>
        /// <param name="dt">データテーブル</param>
        public void ReplaceDataByKey(ushort jobID, DataTable dt)
        {
            // The filter covers only JB_ID, so the scope is every row of the job, and jobID 0
            // yields a null filter.
            string filter = this.CreateFilterString(jobID);
            this.DeleteInsert(filter, dt);
        }

        /// <summary>
        /// フィルタを作る
        /// </summary>
        /// <param name="jobID">ジョブＩＤ</param>
        /// <param name="routineTypeCode">工程コードを検索条件とする場合にセット</param>
        /// <param name="actionID">ActionIDを検索条件とする場合にセット</param>
        /// <returns>フィルター文字列</returns>
        private string CreateFilterString(ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0)
        {
            string filter = null;

            // Each later condition replaces the earlier string rather than appending to it.
            if (jobID != 0)
            {
                filter = string.Format("JB_ID={0}", jobID);
            }

            if (routineTypeCode != 0)
            {
                // jobID is written even when it is 0, e.g. jobID 0 and routineTypeCode 3 give
                // "JB_ID=0 and RTN_TYP_CD=3".
                filter = string.Format("JB_ID={0} and RTN_TYP_CD={1}", jobID, routineTypeCode);
            }

            if (actionID != 0)
            {
                filter = string.Format("JB_ID={0} and RTN_TYP_CD={1} and ACT_ID={2}", jobID, routineTypeCode, actionID);
            }
            return filter;
        }
    }
}
