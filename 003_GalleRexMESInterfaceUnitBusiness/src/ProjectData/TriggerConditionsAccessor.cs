/*
 * Reads and writes the trigger conditions table, whose rows are keyed by job ID and condition ID.
 * Reads either filter by a generated string or look up both key values directly. The largest
 * condition ID of a job comes from a max query over that job's rows. ReplaceDataByKey swaps a
 * whole job's rows with a delete-then-insert. The overrides tell the base which rows count as
 * logically deleted and sort rows by job ID, then by order.
 */
using System;
using System.Data;
using GalleRex.MESInterfaceUnit.DataAccessLayer.XMLDao;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// トリガ条件テーブルのデータアクセス機能を提供するクラス
    /// </summary>
    internal class TriggerConditionsAccessor : ProjectDataAccessor
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectDatabase">プロジェクトデータベースオブジェクト</param>
        /// <param name="tableName">テーブル名</param>
        public TriggerConditionsAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        { 
        }


        #region データベースアクセス

        /// <summary>
        /// キーを指定してデータを取得する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">条件ID</param>
        /// <returns>トリガ条件テーブルのテーブル</returns>
        public DataTable GetDataByKey(ushort jobID = 0, ushort conditionID = 0)
        {
            DataTable dt;
            // A zero condition ID means "all conditions", so the read uses a filter on job ID
            // only. If jobID is 0 as well, the filter is null. Otherwise both key values go to
            // SelectData as a key array.
            if (0 == conditionID)
            {
                string filter = CreateFilterString(jobID, conditionID);
                dt = SelectData(filter);
            }
            else
            {
                dt = SelectData(new ushort[] { jobID, conditionID });
            }

            return dt;
        }

        /// <summary>
        /// 条件IDの最大値を取得する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">条件ID</param>
        public void GetMaxConditionID(ushort jobID, out ushort conditionID)
        {
            conditionID = 0;
            object objMax;

            // 条件IDの最大値を取得
            string filter = CreateFilterString(jobID);
            SelectMax(filter, ColumnsDefinition.TRIGGER_CONDITIONS_COLUMN_CNDID, out objMax);
            // A null maximum, as for a job with no conditions, gives 0. The (ushort) unbox needs
            // the result to be a boxed ushort, or it throws InvalidCastException.
            conditionID = (objMax == null) ? (ushort)0 : (ushort)(objMax);
        }
        #endregion

        #region プロテクテッドメソッド

        /// <summary>
        /// 論理削除されたデータであるか判別する
        /// </summary>
        /// <param name="row">行</param>
        /// <returns>論理削除されたデータの場合true</returns>
        protected override bool IsLogicalDeleteData(DataRow row)
        {
            // A row from a table without the flag column is never treated as deleted. Otherwise
            // only the DELETE value counts as deleted.
            return row.Table.Columns.Contains(ColumnsDefinition.COLUMN_LOGICAL_DELETE_FLAG)
                && (UInt16)DataDefine.DELETE == row.Field<UInt16>(ColumnsDefinition.COLUMN_LOGICAL_DELETE_FLAG);
        }

        /// <summary>
        /// テーブル取得時の並び順を取得
        /// </summary>
        /// <returns>文字列</returns>
        protected override string GetOrderString()
        {
            // Rows come back grouped by job ID and, within a job, sorted by their order column.
            string order = string.Format("{0}, {1}",
                                            ColumnsDefinition.TRIGGER_CONDITIONS_COLUMN_JBID,
                                            ColumnsDefinition.TRIGGER_CONDITIONS_COLUMN_ODR);
            return order;
        }
        #endregion

        #region データベース更新

        /// <summary>
        /// キーを指定してデータを更新する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="dt">登録するデータ</param>
        public void ReplaceDataByKey(ushort jobID, DataTable dt)
        {
            // Only the job part of the filter is built, so the delete-insert covers every
            // condition of that job.
            string filter = CreateFilterString(jobID, 0);
            DeleteInsert(filter, dt);
        }

        #endregion

        #region プライベートメソッド
        /// <summary>
        /// 主キーの検索条件で使用するフィルタ文字列を生成する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">条件ID</param>
        /// <returns>このテーブルのユニークキーの検索条件で使用するフィルタ文字列</returns>
        private string CreateFilterString(ushort jobID = 0, ushort conditionID = 0)
        {
            string filter = null;

            // An ID of 0 means "not given", and no filter part is added for it.
            if (jobID != 0)
            {
                filter = string.Format("{0}={1}",
                    ColumnsDefinition.TRIGGER_CONDITIONS_COLUMN_JBID, jobID);
            }

            // This overwrites the job-only filter above and always includes the job ID, even when
            // it is 0. Example: (5, 7) gives "job column=5 and condition column=7", and (0, 7)
            // gives "job column=0 and condition column=7".
            if (conditionID != 0)
            {
                filter = string.Format("{0}={1} and {2}={3}",
                    ColumnsDefinition.TRIGGER_CONDITIONS_COLUMN_JBID, jobID,
                    ColumnsDefinition.TRIGGER_CONDITIONS_COLUMN_CNDID, conditionID);
            }

            // Returns null when both IDs are 0.
            return filter;
        }
        #endregion
    }
}
