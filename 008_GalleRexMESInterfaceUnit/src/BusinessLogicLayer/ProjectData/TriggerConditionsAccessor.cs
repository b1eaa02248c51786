/*
 * Reads and replaces trigger condition rows for one job through the ProjectDataAccessor base
 * class, which does the actual selecting, taking the maximum and delete-then-insert. Rows are
 * picked out either by a "JB_ID=…" filter string or by a key array of job ID and condition ID.
 * GetMaxConditionID finds the largest CND_ID for a job, for example when choosing the next ID.
 * Rows come back ordered by job and then by ODR, and a row counts as logically deleted when its
 * DLT_FG column holds 1.
 */
using System.Data;
using System.Data.SqlClient;
using GalleRex.MESInterfaceUnit.CommonLayer;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    internal class TriggerConditionsAccessor : ProjectDataAccessor
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TriggerConditionsAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }
        #endregion

        #region データ取得
        /// <summary>
        /// ジョブIDと条件IDを指定してデータを取得
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">条件ID</param>
        /// <returns>データ</returns>
        public DataTable GetDataByKey(ushort jobID = 0, ushort conditionID = 0)
        {
            // With no condition ID the rows are filtered by job only: jobID 5 gives "JB_ID=5". If
            // jobID is also 0, the filter is null and is passed on to SelectData unchanged.
            DataTable dt;
            if (conditionID == 0)
            {
                string filterString = CreateFilterString(jobID, conditionID);
                dt = SelectData(filterString);
            }
            else
            {
                // When a condition ID is given, the lookup uses the key array in the order job ID,
                // condition ID.
                dt = SelectData(new ushort[] { jobID, conditionID });
            }
            return dt;
        }

        /// <summary>
        /// ジョブID最大の条件IDを永続化しているデータ内から取得する
        /// </summary>
        /// <param name="jobID">取得対象となるジョブID</param>
        /// <param name="conditionID">当該ジョブIDの最大の条件ID</param>
        public void GetMaxConditionID(ushort jobID, out ushort conditionID)
        {
            conditionID = 0;
            object max;
            // Because conditionID is passed as 0, the filter names the job only, so the maximum is
            // taken over every condition of that job.
            string filterString = this.CreateFilterString(jobID, 0);
            this.SelectMax(filterString, "CND_ID", out max);
            // If SelectMax yields null, the result falls back to 0.
            conditionID = (ushort?)max ?? (ushort)0;
        }

        /// <summary>
        /// データが論理削除されているかどうかを判定する
        /// </summary>
        /// <param name="row">データ行</param>
        /// <returns>論理削除されている場合はtrue、それ以外はfalse</returns>
        protected override bool IsLogicalDeleteData(DataRow row)
        {
            // A table with no DLT_FG column treats every row as live. Only the value 1 marks a row
            // as deleted.
            return 
                row.Table.Columns.Contains("DLT_FG") && 
                1 == row.Field<ushort>("DLT_FG");
        }
        #endregion

        #region 抽象メソッドのオーバーライド
        /// <summary>
        /// データ読み込み時の並び順を返却する。
        /// </summary>
        protected override string GetOrderString()
        {
			//ジョブID、条件IDでソートするとトリガの条件判定順で登録できないので、ジョブID、条件順にする
            string orderString = string.Format("{0}, {1}",
                "JB_ID", "ODR"
                );
            // Within one job, rows follow ODR and not CND_ID, so the evaluation order can differ
            // from ID order.
            return orderString;
        }
        #endregion

        #region 編集
        /// <summary>
        /// ジョブIDを指定してデータを入れ替え
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="dt">データ</param>
        public void ReplaceDataByKey(ushort jobID, DataTable dt)
        {
            // Only jobID is passed, so the filter is "JB_ID=n", and every row of that job is
            // replaced by dt through DeleteInsert.
            string filterString = CreateFilterString(jobID);
            DeleteInsert(filterString, dt);
        }
        #endregion

        #region Privateメソッド
        /// <summary>
        /// 指定条件からFilterStringを作成
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <param name="conditionID">条件ID</param>
        private string CreateFilterString(ushort jobID = 0, ushort conditionID = 0)
        {
            string filterString = null;
            if (jobID != 0)
            {
                filterString = string.Format("{0}={1}", "JB_ID", jobID);
            }
            // A nonzero conditionID overwrites the job-only filter and still includes JB_ID, even
            // when it is 0. For example, jobID 5 with conditionID 3 gives "JB_ID=5 and CND_ID=3",
            // and if both are 0 the result is null.
            if (conditionID != 0)
            {
                filterString = string.Format("{0}={1} and {2}={3}",
                    "JB_ID", jobID, "CND_ID", conditionID
                    );
            }
            return filterString;
        }
        #endregion
    }
}
