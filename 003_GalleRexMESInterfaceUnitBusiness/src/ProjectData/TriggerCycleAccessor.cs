/*
 * Reads and replaces cycle-condition rows keyed by job ID and condition ID, through the
 * ProjectDataAccessor base class. GetDataByKey picks either a full-key lookup or a filter from
 * CreateFilterString. ReplaceDataByKey hands a job-level filter and the new rows to DeleteInsert.
 * Rows sort by JB_ID then CND_ID.
 */
using System;
using System.Data;
using System.Data.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonFramework;
using GalleRex.MESInterfaceUnit.CommonLayer.Resources;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// 表D 周期条件データを操作するクラス。
    /// </summary>
    internal class TriggerCycleAccessor : ProjectDataAccessor
    {
        /// <summary>
        /// TriggerCycleAccessorオブジェクトを生成します。
        /// </summary>
        /// <param name="projectDatabase">アクセスするプロジェクトデータベースを指定します。</param>
        /// <param name="tableName">アクセス対象のテーブル名を指定します。</param>
        public TriggerCycleAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }

        /// <summary>
        /// 引数で指定された条件のデータを取得し、DataTableで返します。
        /// </summary>
        /// <returns>取得したデータ</returns>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">条件ID</param>
        public DataTable GetDataByKey(UInt16 jobID = 0, UInt16 conditionID = 0)
        {
            DataTable ret;

            // A condition ID of 0 means filter instead of full key. For example, (2, 0) filters on
            // "JB_ID=2", while (0, 0) passes a null filter.
            if (conditionID == 0)
            {
                string filter = CreateFilterString(jobID, conditionID);
                ret = this.SelectData(filter, null);
            }
            else
            {
                // The key array is in job, condition order. For example, (2, 7) looks up {2, 7}.
                ret = this.SelectData(new UInt16[] { jobID, conditionID });
            }
            return ret;
        }

        /// <summary>
        /// このDBモジュールでのデフォルトの並び順を決めるメソッド。
        /// </summary>
        /// <returns>並び順を表す文字列</returns>
        protected override string GetOrderString()
        {
            string ret = String.Format("{0}, {1}", "JB_ID", "CND_ID");
            return ret;
        }

        /// <summary>
        /// 引数で指定されたデータを引数で指定された条件で置換します。
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="dt">置換対象のデータ</param>
        public void ReplaceDataByKey(UInt16 jobID, System.Data.DataTable dt)
        {
            // Only the job ID goes into the filter, so for job 2 the filter "JB_ID=2" matches that
            // job's rows whatever their condition ID.
            string filter = CreateFilterString(jobID);

            this.DeleteInsert(filter, dt);
        }

        /// <summary>
        /// 検索条件文字列を作成する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">条件ID</param>
        /// <returns>フィルタ用文字列</returns>
        private string CreateFilterString(UInt16 jobID = 0, UInt16 conditionID = 0)
        {
            string filter = null;
            if (jobID != 0)
            {
                filter = String.Format("{0}={1}", "JB_ID", jobID);
            }
            // This overwrites the job-only filter. For example, (2, 7) gives "JB_ID=2 and
            // CND_ID=7", and (0, 7) still includes "JB_ID=0".
            if (conditionID != 0)
            {
                filter = String.Format("{0}={1} and {2}={3}", "JB_ID", jobID, "CND_ID", conditionID);
            }

            return filter;
        }
    }
}
