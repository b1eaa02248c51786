/*
 * Reads and maintains rows of a job table through the shared ProjectDataAccessor base, which gets
 * the ProjectDatabase and table name from the constructor. Lookups use either a primary-key search
 * or a filter string. Aggregate queries return the highest JB_ID and the count of rows whose
 * DLT_FG is 0. Two overrides tell the base how rows are sorted and when a row counts as logically
 * deleted.
 */
using System;
using System.Linq;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    class JobsAccessor : ProjectDataAccessor
    {
        public const int MAX_DATA_NUM = 64;

        public JobsAccessor(ProjectDatabase projectData, string tableName) : base(projectData, tableName) { }

        #region メソッド

        #region 参照メソッド

        /// <summary>
        /// データ取得
        /// </summary>
        public DataTable GetDataByKey(ushort jobID = 0)
        {
            DataTable dt;

            // A job ID of 0 takes the filter path, but CreateFilterString returns null for 0, so
            // SelectData gets a null filter here; any other ID, e.g. 5, uses the single-key
            // overload instead.
            if (jobID == 0)
            {
                //ジョブIDが0だったら文字列でフィルター
                string filter = CreateFilterString(jobID);
                dt = this.SelectData(filter, null);
            }
            else
            {
                //ジョブID指定では主キー検索とする
                dt = this.SelectData(jobID);
            }
            return dt;
        }

        /// <summary>
        /// 最大ジョブIDを取得
        /// </summary>
        /// <param name="jobID">ジョブID出力</param>
        public void GetMaxJobID(out ushort jobID)
        {
            jobID = 0;
            object obj;
            string filter = string.Empty;

            this.SelectMax(filter, "JB_ID", out obj);

            // A null result yields 0; otherwise the unboxing cast needs the stored value to be a
            // boxed ushort, or it throws InvalidCastException.
            jobID = obj != null ? (ushort)obj : (ushort)0;
        }

        /// <summary>
        /// データ数を取得
        /// </summary>
        public void GetDataNum(ref int dataNum)
        {
            // 論理削除されたデータは除く
            string filter = string.Format("{0} = 0", "DLT_FG");
            // The incoming dataNum is never read; SelectCount overwrites it through its out
            // parameter.
            this.SelectCount(filter, out dataNum);
        }

        #endregion

        #region 更新メソッド(OVERRIDE)
        /// <summary>
        /// 対象行が論理削除済かを判断する
        /// </summary>
        /// <param name="row">対象行</param>
        /// <returns>true:論理削除済、false：論理削除済ではない</returns>
        protected override bool IsLogicalDeleteData(DataRow row)
        {
            // Both checks must hold: the column must exist, and only a value of exactly 1 means
            // deleted. Field<ushort> throws if the cell holds DBNull, so an existing DLT_FG column
            // needs a value in every row checked.
            return row.Table.Columns.Contains("DLT_FG") //該当カラムがあること
                && 1 == row.Field<ushort>("DLT_FG");    //該当カラムが1であること
        }

        #endregion

        #endregion

        #region 親クラスメソッドのオーバーライド
        /// <summary>
        /// オーダー文字列取得
        /// </summary>
        protected override string GetOrderString()
        {
            //ソートオーダーは表示順とする
            string sortOrder = string.Format("{0}", "ODR");
            return sortOrder;
        }
        #endregion

        #region private メソッド

        #region フィルター文字列生成
        /// <summary>
        /// 「ジョブID」をキーにしてフィルター文字列を生成する
        /// </summary>
        /// <param name="jobID">ジョブID</param>
        /// <returns>データフィルター文字列</returns>
        private string CreateFilterString(ushort jobID = 0)
        {
            string filter = null;

            //配列で渡すと動作が特殊になるためメモ
            if (jobID != 0)
            {
                // For jobID 7 this gives "JB_ID=7"; for 0 the method returns null.
                filter = string.Format("{0}={1}", "JB_ID", jobID);
            }
            return filter;
        }
        #endregion

        #endregion
    }
}
