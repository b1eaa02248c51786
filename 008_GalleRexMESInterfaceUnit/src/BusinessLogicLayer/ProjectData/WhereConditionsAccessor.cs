/*
 * Reads, replaces and deletes rows of the WHERE-condition table, keyed by job, routine type,
 * action and WHERE-clause ID, on top of the ProjectDataAccessor base class. Each keyed method
 * turns its key values into a row filter string through CreateFilterString and passes it to a base
 * operation: SelectData, DeleteInsert, Delete or SelectMax. A key value of zero means "not
 * specified", so a caller can narrow a call to a job, an action or a single WHERE clause. The two
 * protected overrides tell the base class which rows count as logically deleted and how rows are
 * ordered.
 */
using System.Data;
using System.Linq;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    /// <summary>
    /// WHERE句条件テーブルプロジェクトデータアクセサ
    /// </summary>
    internal class WhereConditionsAccessor : ProjectDataAccessor
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WhereConditionsAccessor(ProjectDatabase projectDatabase, string tableName) :
            base(projectDatabase, tableName)
        {
        }

        #endregion

        #region 抽出
        /// <summary>
        /// 指定したキーで抽出する
        /// </summary>
        /// <param name="jobID">作業ＩＤ</param>
        /// <param name="routineTypeCode">定型区分</param>
        /// <param name="actionID">アクションＩＤ</param>
        /// <param name="whereID">ＷＨＥＲＥ句ＩＤ</param>
        /// <returns></returns>
        public DataTable GetDataByKey(ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0, ushort whereID = 0)
        {
            DataTable dt;
            // With no WHERE-clause ID, the rows are found by a filter that can match a whole job
            // or action. With one, they are found by the full four-part key.
            if (whereID == 0)
            {
                string filterString = CreateFilterString(jobID, routineTypeCode, actionID, whereID);

                dt = SelectData(filterString, null);
            }
            else
            {
                // The key array is ordered job, routine type, action, WHERE-clause ID.
                dt = SelectData(new ushort[] { jobID, routineTypeCode, actionID, whereID });
            }
            return dt;
        }


        #endregion
        #region 変更

        /// <summary>
        /// 指定したジョブで変更する
        /// </summary>
        /// <param name="jobID">作業ＩＤ</param>
        /// <param name="dt">差し替えデータ</param>
        public void ReplaceDataByKey(ushort jobID, DataTable dt)
        {
            // Only JB_ID is in this filter, so every condition row of the job is replaced by dt.
            string filterString = CreateFilterString(jobID);

            // 指定したキーのデータを削除してから追加する
            DeleteInsert(filterString, dt);
        }

        /// <summary>
        /// 指定したキーで変更する
        /// </summary>
        /// <param name="jobID">作業ＩＤ</param>
        /// <param name="routineTypeCode">定型区分</param>
        /// <param name="actionID">アクションＩＤ</param>
        /// <param name="dt">差し替えデータ</param>
        public void ReplaceDataByKey(ushort jobID, ushort routineTypeCode, ushort actionID, DataTable dt)
        {
            // A zero routineTypeCode is still written as RTN_TYP_CD=0 here because actionID
            // follows it, so it does not act as a wildcard.
            string filterString = CreateFilterString(jobID, routineTypeCode, actionID);

            // 指定したキーのデータを削除してから追加する
            DeleteInsert(filterString, dt);
        }

        #endregion

        #region 削除
        /// <summary>
        /// 指定したキーで削除する
        /// </summary>
        /// <param name="jobID">作業ＩＤ</param>
        /// <param name="routineTypeCode">定型区分</param>
        /// <param name="actionID">アクションＩＤ</param>
        public void RemoveDataByKey(ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0)
        {
            string filterString = CreateFilterString(jobID, routineTypeCode, actionID);

            // 指定したキーのデータを削除する
            Delete(filterString);
        }

        #endregion

        #region 取得

        /// <summary>
        /// 指定した作業ＩＤ、定型区分、アクションＩＤの中のWHERE句ＩＤの最大値を取得する
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="routineTypeCode"></param>
        /// <param name="actionID"></param>
        /// <param name="whereID"></param>
        public void GetMaxWhereID(ushort jobID, ushort routineTypeCode, ushort actionID, ref ushort whereID)
        {
            // Set first so the caller gets 0 even when no row matches.
            whereID = 0;
            object whereIDObj;
            string filterString = CreateFilterString(jobID, routineTypeCode, actionID);
            // 現WHERE句ＩＤの最大値を取得する
            SelectMax(filterString, WhereConditionsColumns.WHR_ID, out whereIDObj);
            // The unboxing needs whereIDObj to be a boxed ushort or null; null, meaning no
            // matching rows, gives 0, so the next ID a caller derives would be 1.
            whereID = (ushort?)whereIDObj ?? 0;
        }
        #endregion

        #region プロテクト
        /// <summary>
        /// 論理削除データか
        /// </summary>
        /// <param name="row">行</param>
        /// <returns>true：論理削除データ</returns>
        protected override bool IsLogicalDeleteData(DataRow row)
        {
            // A table without a DLT_FG column never has logically deleted rows. Otherwise only the
            // value 1 marks a row as deleted.
            return
                row.Table.Columns.Contains(WhereConditionsColumns.DLT_FG) &&
                (1 == row.Field<ushort>(WhereConditionsColumns.DLT_FG));
        }

        /// <summary>
        /// 並び順を取得する
        /// </summary>
        /// <returns>並び順</returns>
        protected override string GetOrderString()
        {
            // Within one action, rows are sorted by ODR, not by WHERE-clause ID.
            string ret =
                $"{WhereConditionsColumns.JB_ID}, " +
                $"{WhereConditionsColumns.RTN_TYP_CD}, " +
                $"{WhereConditionsColumns.ACT_ID}, " +
                $"{WhereConditionsColumns.ODR}";
            return ret;
        }
        #endregion

        #region プライベート

        /// <summary>
        /// フィルター文字列を作成する
        /// </summary>
        /// <param name="jobID"></param>
        /// <param name="routineTypeCode"></param>
        /// <param name="actionID"></param>
        /// <param name="whereID"></param>
        private string CreateFilterString(ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0, ushort whereID = 0)
        {
            // Stays null when every argument is zero.
            string filterString = null;
            if (jobID != 0)
            {
                filterString = $"{WhereConditionsColumns.JB_ID}={jobID}";
            }
            // Each later nonzero argument overwrites the filter with a longer one that also names
            // all earlier keys, even zero ones. For example, jobID 5, routineTypeCode 0, actionID
            // 3 gives "JB_ID=5 and RTN_TYP_CD=0 and ACT_ID=3", while jobID 0, routineTypeCode 2
            // gives "JB_ID=0 and RTN_TYP_CD=2".
            if (routineTypeCode != 0)
            {
                filterString = $"{WhereConditionsColumns.JB_ID}={jobID} " +
                    $"and {WhereConditionsColumns.RTN_TYP_CD}={routineTypeCode}";
            }
            if (actionID != 0)
            {
                filterString = $"{WhereConditionsColumns.JB_ID}={jobID} " +
                    $"and {WhereConditionsColumns.RTN_TYP_CD}={routineTypeCode} " +
                    $"and {WhereConditionsColumns.ACT_ID}={actionID}";
            }
            if (whereID != 0)
            {
                filterString = $"{WhereConditionsColumns.JB_ID}={jobID} " +
                    $"and {WhereConditionsColumns.RTN_TYP_CD}={routineTypeCode} " +
                    $"and {WhereConditionsColumns.ACT_ID}={actionID} " +
                    $"and {WhereConditionsColumns.WHR_ID}={whereID}";
            }
            // The last nonzero argument fixes how many key columns the filter holds.
            return filterString;
        }

        #endregion
    }
}
