/*
 * Reads and replaces rows of the automatic trigger condition table through ProjectDataAccessor.
 * GetDataByKey either builds a JB_ID filter with CreateFilterString or, when a condition ID is
 * given, looks rows up by the key pair through another SelectData overload. ReplaceDataByKey
 * builds a filter from the job ID alone and passes it, together with the new rows, to
 * DeleteInsert. GetOrderString sorts by JB_ID, then CND_ID.
 */
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// 自動トリガ条件データ伝送(HOSTーMU)(M) のデータアクセスを提供します。
    /// </summary>
    internal class TriggerCycleAccessor : ProjectDataAccessor
    {
        #region [コンストラクタ]
        /// <summary>
        /// プロジェクトデータベースとテーブル名を指定して、
        /// <see cref="TriggerCycleAccessor"/>クラスの新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="projectDatabase">プロジェクトデータベース</param>
        /// <param name="tableName">テーブル名</param>
        public TriggerCycleAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {

        }
        #endregion


        #region [パブリックメソッド]
        /// <summary>
        /// キーを指定して自動トリガ条件データ伝送(HOSTーMU)(M)にアクセスします。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">条件ID</param>
        /// <returns>データテーブル</returns>
        public DataTable GetDataByKey(ushort jobID = 0, ushort conditionID = 0)
        {

            DataTable dt;

            if (0 == conditionID) // プライマリキーではない単一キーはnull厳禁
            {
                // conditionID is 0 on this path, so the filter holds only the job: jobID 3 gives
                // "JB_ID=3", and jobID 0 gives null.
                string filter = CreateFilterString(jobID, conditionID);
                dt = SelectData(filter, null);
            }
            else
            {
                // When a condition ID is given, both values go to the key-based SelectData
                // overload, for example (3, 7).
                dt = SelectData(jobID, conditionID);
            }

            return dt;
        }

        /// <summary>
        /// ソート順を返します。
        /// </summary>
        /// <returns>ソート順</returns>
        protected override string GetOrderString()
        {
            string order = string.Format("{0}, {1}", "JB_ID", "CND_ID");
            return order;
        }
        #endregion

        #region [機能改善ツール生成のメソッド]
        /// <summary>
        /// キーを指定して、指定テーブルの値を置き換えます。
        /// </summary>
        /// <param name="dt">指定テーブル</param>
        /// <param name="jobID">ジョブID</param>
        public void ReplaceDataByKey(ushort jobID, DataTable dt)
        {
            // Only jobID goes into the filter, so it matches the job as a whole rather than a
            // single condition; a jobID of 0 produces a null filter.
            string filter = CreateFilterString(jobID);

            DeleteInsert(filter, dt);
        }

        /// <summary>
        /// キーを指定して条件式を作成します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">条件ID</param>
        /// <returns>条件式</returns>
        private string CreateFilterString(ushort jobID = 0, ushort conditionID = 0)
        {
            string filter = null;

            if (0 != jobID)
            {
                filter = string.Format("{0}={1}",
                    "JB_ID", jobID);
            }

            // A nonzero conditionID replaces the earlier filter and always includes JB_ID, even
            // when it is 0: (0, 7) gives "JB_ID=0 and CND_ID=7".
            if (0 != conditionID)
            {
                filter = string.Format("{0}={1} and {2}={3}",
                    "JB_ID", jobID, "CND_ID", conditionID);
            }

            return filter;
        }
        #endregion
    }
}
