/*
 * Reads and replaces trigger rows keyed by job ID and condition ID through the ProjectDataAccessor
 * base. Lookups without a condition ID and replacements both use CreateFilterString to build a
 * JB_ID filter. A lookup with a condition ID uses the base's two-key SelectData instead. Results
 * are sorted by JB_ID, then by CND_ID.
 */
using System;
using System.Data;
using GalleRex.MESInterfaceUnit.DataAccessLayer;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// トリガー指定アクセスクラスです。
    /// </summary>
    internal class TriggerAppointAccessor : ProjectDataAccessor
    {
        #region Constructors
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="projectDatabase">プロジェクトデータベースのインスタンス</param>
        /// <param name="tableName">テーブル名</param>
        public TriggerAppointAccessor(ProjectDatabase projectDatabase, String tableName)
            : base(projectDatabase, tableName)
        {
        }
        #endregion

        #region Methods

        /// <summary>
        /// 指定キーのデータを取得します。
        /// </summary>
        /// <param name="jobID">処理ID</param>
        /// <param name="conditionID">条件ID</param>
        /// <returns>指定キーのデータ</returns>
        public DataTable GetDataByKey(UInt16 jobID = 0, UInt16 conditionID = 0)
        {
            DataTable record;
            // With no condition ID, rows are filtered by job only: jobID 3 gives "JB_ID=3", and
            // jobID 0 gives a null filter.
            if (0 == conditionID)
            {
                String filterString = CreateFilterString(jobID, conditionID);
                record = SelectData(filterString, null);
            }
            else
            {
                // A non-zero condition ID uses the two-part key, even when jobID is 0.
                record = SelectData(jobID, conditionID);
            }
            return record;
        }
        /// <summary>
        /// ソート条件文字列を取得します。
        /// </summary>
        /// <returns>ソート条件文字列</returns>
        protected override String GetOrderString()
        {
            // 並び順の設定
            String orderString = String.Format("{0}, {1}"
                                                    , "JB_ID"
                                                    , "CND_ID");

            // Rows are sorted by job first, then by condition within each job.
            return orderString;
        }
        /// <summary>
        /// 指定キーのデータを置き換えます。
        /// </summary>
        /// <param name="jobID">処理ID</param>
        /// <param name="dt">データ</param>
        public void ReplaceDataByKey(UInt16 jobID, DataTable dt)
        {
            // Passing 0 as the condition keeps the filter to the job alone, so jobID 5 gives
            // "JB_ID=5". DeleteInsert receives that filter together with the new rows in dt.
            String filterString = CreateFilterString(jobID, 0);
            DeleteInsert(filterString, dt);
        }
        #endregion
        #region プライベートメソッド
        /// <summary>
        /// 引数の条件で検索用文字列を取得します。
        /// </summary>
        /// <param name="jobID">処理ID</param>
        /// <param name="conditionID">条件ID</param>
        /// <returns>検索用文字列</returns>
        private String CreateFilterString(UInt16 jobID = 0, UInt16 conditionID = 0)
        {
            String filterString = null;

            if (0 != jobID)
            {
                filterString = String.Format("JB_ID={0}", jobID);
            }

            // This overwrites the job-only filter and always includes the job value, so (2, 4)
            // gives "JB_ID=2 and CND_ID=4" and (0, 4) gives "JB_ID=0 and CND_ID=4".
            if (0 != conditionID)
            {
                filterString = String.Format("JB_ID={0} and CND_ID={1}", jobID, conditionID);
            }
            return filterString;
        }
        #endregion
    }
}
