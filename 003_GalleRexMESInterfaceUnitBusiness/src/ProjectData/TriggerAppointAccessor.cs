/*
 * Reads and replaces rows of the job-control indirect-reference table, whose rows are identified
 * by job ID and condition ID. GetDataByKey fetches by job through a filter string, or by both IDs
 * through the base key lookup, and results are sorted by JB_ID then CND_ID. ReplaceDataByKey
 * builds a JB_ID filter and passes it with the new rows to the base DeleteInsert.
 */
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// ジョブコントロール間接参照テーブルにデータを設定するアクセス用インタフェース
    /// </summary>
    internal class TriggerAppointAccessor : ProjectDataAccessor
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDatabase">プロジェクトデータベース</param>
        /// <param name="tableName">ジョブコントロール間接参照テーブル名</param>
        public TriggerAppointAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }

        /// <summary>
        /// ジョブコントロール間接参照テーブル情報の取得処理
        /// </summary>
        /// <param name="jobID">取得するジョブ情報の条件となるジョブID</param>
        /// <param name="conditionID">取得するジョブ情報の条件となる条件ID</param>
        /// <returns>ジョブコントロール間接参照テーブルの情報を格納したテーブル</returns>
        /// <remarks>引数に値を設定した場合はその条件でソートを行う。
        /// 指定しない場合は全件取得を行う</remarks>
        public DataTable GetDataByKey(ushort jobID = 0, ushort conditionID = 0)
        {
            DataTable jobInfo;

            // The choice depends only on conditionID: (7, 0) filters on "JB_ID=7", (0, 0) passes a
            // null filter, and (7, 4) calls the key overload with {7, 4}.
            if (0 == conditionID)  // 条件IDが0(初期値)の場合は検索キーがjobIDのみ
            {
                // Selectメソッドの絞り込み条件の作成
                string filter = CreateFilterString(jobID, conditionID);

                // Selectメソッドでジョブ情報取得
                jobInfo= this.SelectData(filter);
            }
            else
            {
                // モード切替でjobIDとconditionIDをSelectメソッドに渡す
                jobInfo = this.SelectData(new ushort[] { jobID, conditionID });
            }

            return jobInfo;
        }

        /// <summary>
        /// ジョブコントロール間接参照情報取得時の取得条件となるソート順の取得
        /// </summary>
        /// <returns>ジョブコントロール間接参照情報の取得条件となるソート順を文字列で返却</returns>
        protected override string GetOrderString()
        {
            // Gives "JB_ID, CND_ID", so rows sort by job first and by condition within a job.
            string order = string.Format("{0}, {1}", "JB_ID", "CND_ID");
            return order;
        }

        /// <summary>
        /// ジョブコントロール間接参照テーブルの情報更新処理
        /// </summary>
        /// <param name="jobID">更新するジョブコントロール間接参照情報の条件となるジョブID</param>
        /// <param name="dt">更新するジョブコントロール間接参照情報が格納されたデータテーブル</param>
        public void ReplaceDataByKey(ushort jobID, DataTable dt)
        {
            // Selectメソッドの絞り込み条件の作成
            string filter = CreateFilterString(jobID);

            // データベース情報の更新
            this.DeleteInsert(filter, dt);
        }

        #region プライベートメソッド
        /// <summary>
        /// ジョブコントロール間接参照情報を取得するための、絞り込み条件作成処理
        /// </summary>
        /// <param name="jobID">絞り込み条件に設定するジョブID</param>
        /// <param name="conditionID">絞り込み条件に設定する条件ID</param>
        /// <returns>ジョブIDもしくは、ジョブIDと条件IDを絞り込み条件とした文字列</returns>
        private string CreateFilterString(ushort jobID = 0, ushort conditionID = 0)
        {
            string filter = null;

            // With jobID 0 this step leaves the filter null.
            if (0 != jobID)  // jobIDをSelectメソッドの絞り込み条件に設定
            {
                filter = string.Format("JB_ID={0}", jobID);
            }

            if (0 != conditionID) // jobIDとcundtionIDをSelectメソッドの絞り込み条件に設定
            {
                // This replaces the job-only filter rather than extending it, and jobID is written
                // even when it is 0: (0, 4) gives "JB_ID=0 and CND_ID=4".
                filter = string.Format("JB_ID={0} and CND_ID={1}", jobID, conditionID);
            }

            return filter;
        }
        #endregion
    }
}
