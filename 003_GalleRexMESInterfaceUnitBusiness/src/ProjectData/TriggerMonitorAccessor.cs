/*
 * Reads, orders and replaces trigger-monitoring rows in one project-data table, keyed by job ID
 * (JB_ID) and condition ID (CND_ID). It uses the select and delete-insert operations of
 * ProjectDataAccessor, with filters built as text in which a zero ID means that key is left out.
 */
using System;
using System.Data;
using System.Data.OleDb;

using GalleRex.MESInterfaceUnit.CommonLayer.AddInInterface;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// トリガ監視に関する情報のCRUD操作を提供するクラス
    /// </summary>
    internal class TriggerMonitorAccessor : ProjectDataAccessor
    {
        public TriggerMonitorAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }

        #region 取得メソッド

        /// <summary>
        /// データ取得します
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">条件ID</param>
        /// <returns>取得データ</returns>
        public DataTable GetDataByKey(
            UInt16 jobID = 0,
            UInt16 conditionID = 0)
        {
            DataTable dataTable;

            // With no condition ID, the lookup goes through a text filter, so a jobID alone
            // matches every condition row of that job; for example, (5, 0) gives JB_ID=5. If jobID
            // is also 0, the filter is null. With a condition ID, both keys are passed as a key
            // array instead.
            if (conditionID == 0)
            {
                string filterString = this.CreateFilterString(jobID, conditionID);
                dataTable = this.SelectData(filterString, null);
            }
            else
            {
                dataTable = this.SelectData(new UInt16[] { jobID, conditionID });
            }

            return dataTable;
        }

        #endregion

        /// <summary>
        /// ORDER条件を決定するための文字列を取得
        /// </summary>
        /// <returns>ORDER条件を決定する文字列</returns>
        protected override string GetOrderString()
        {
            // Produces "JB_ID, CND_ID", which orders rows by job first and by condition within
            // each job.
            string result = string.Format(
                "{0}, {1}",
                "JB_ID",
                "CND_ID");

            return result;
        }

        #region 更新メソッド

        /// <summary>
        /// 指定したキーのデータを削除して
        /// 渡したデータテーブルを挿入します
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="dt">トリガ監視情報</param>
        public void ReplaceDataByKey(UInt16 jobID, DataTable dt)
        {
            // Condition ID 0 makes the filter span the whole job, so all of that job's existing
            // rows are deleted and dt is inserted in their place. With jobID 0, the filter is
            // null.
            string filterString = this.CreateFilterString(jobID, 0);
            this.DeleteInsert(filterString, dt);
        }

        #endregion

        /// <summary>
        /// データ検索用の条件文を作成します
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">条件ID</param>
        /// <returns>条件文</returns>
        private string CreateFilterString(
            UInt16 jobID = 0,
            UInt16 conditionID = 0)
        {
            string filterString = null;

            if (jobID != 0)
            {
                filterString = string.Format(
                    "{0}={1}",
                    "JB_ID",
                    jobID);
            }

            // This branch overwrites the first one, so a nonzero condition ID always yields both
            // keys, even when jobID is 0; for example, (0, 3) gives JB_ID=0 and CND_ID=3.
            if (conditionID != 0)
            {
                filterString = string.Format(
                    "{0}={1} and {2}={3}",
                    "JB_ID",
                    jobID,
                    "CND_ID",
                    conditionID);
            }

            return filterString;
        }
    }
}
