using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// ベースライン設定伝送(HOSTーMU) のベースラインデータアクセスを提供します。
    /// </summary>
    internal class BaseLineDatasAccessor : ProjectDataAccessor
    {
        #region [パブリックメソッド]
        /// <summary>
        /// キーを指定してベースライン設定伝送(HOSTーMU)にアクセスします。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">課題タイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>データテーブル</returns>
        public DataTable GetDataByKey(decimal jobID = 0, decimal routineTypeCode = 0, decimal actionID = 0)
        {
            // Omitted keys default to 0, and 0 is treated as "not specified" by
            // CreateFilterString.
            string filter = CreateFilterString(jobID, routineTypeCode, actionID);

            return SelectData(filter, null);
        }

        /// <summary>
        /// ソート順を返します。
        /// </summary>
        /// <returns>ソート順</returns>
        protected override string GetOrderString()
        {
            // The sort key has four columns, with BSLN_ID last, so rows that share job, routine
            // type and action come out ordered by BSLN_ID.
            string order = string.Format("{0}, {1}, {2}, {3}"
                , "JB_ID"
                , "RTN_TYP_CD"
                , "ACT_ID"
                , "BSLN_ID"
                );
            return order;
        }
        #endregion

        #region [コンストラクタ]
        /// <summary>
        /// プロジェクトデータベースとテーブル名を指定して、
        /// <see cref="BaseLineDatasAccessor"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="projectDatabase">プロジェクトデータベース</param>
        /// <param name="tableName">テーブル名</param>
        public BaseLineDatasAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {

        }
        #endregion

        #region [機能改善ツール生成のメソッド]
        /// <summary>
        /// キーを指定して、指定テーブルの値を置き換えます。
        /// </summary>
        /// <param name="dt">指定テーブル</param>
        /// <param name="jobID">ジョブID</param>
        public void ReplaceDataByKey(decimal jobID, DataTable dt)
        {
            // Only the job ID goes into the filter, so every row for that job is deleted and
            // replaced by dt's rows.
            string filter = CreateFilterString(jobID);

            DeleteInsert(filter, dt);
        }

        /// <summary>
        /// キーを指定して条件式を作成します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="routineTypeCode">課題タイプコード</param>
        /// <param name="actionID">アクションID</param>
        /// <returns>条件式</returns>
        private string CreateFilterString(decimal jobID = 0, decimal routineTypeCode = 0, decimal actionID = 0)
        {
            string filter = null;

            // Each later nonzero key overwrites the earlier filter rather than appending to it.
            if (0 != jobID)
            {
                filter = string.Format("{0}={1}",
                    "JB_ID", jobID);
            }

            if (0 != routineTypeCode)
            {
                // When routineTypeCode is nonzero, JB_ID is always included, even if it is 0,
                // e.g. (0, 2) gives "JB_ID=0 and RTN_TYP_CD=2".
                filter = string.Format("{0}={1} and {2}={3}",
                    "JB_ID", jobID, "RTN_TYP_CD", routineTypeCode);
            }

            if (0 != actionID)
            {
                // A nonzero actionID always yields all three terms, e.g. (1, 0, 4) gives "JB_ID=1
                // and RTN_TYP_CD=0 and ACT_ID=4".
                filter = string.Format("{0}={1} and {2}={3} and {4}={5}",
                    "JB_ID", jobID, "RTN_TYP_CD", routineTypeCode,
                    "ACT_ID", actionID
                    );
            }

            // This returns null only when all three keys are 0.
            return filter;
        }
        #endregion
    }
}
