/*
 * Accesses the WHERE-condition table through ProjectDataAccessor's SelectData, DeleteInsert,
 * Delete and SelectMax. Its key is JB_ID, RTN_TYP_CD, ACT_ID and WHR_ID. Every filter string comes
 * from CreateFilterString, where the last non-zero argument decides how many leading key columns
 * appear. Reads use the four-part key array when whereID is non-zero, and a filter otherwise.
 * Replacement deletes the matching rows and inserts the downloaded table. The class also supplies
 * the DLT_FG logical-delete test and the sort order used for selections.
 */
using System;
using System.Data;
using System.Linq;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
	/// <summary>
	/// ＷＨＥＲＥ条件に関するテーブルへのアクセッサクラス
	/// </summary>
	/// <remarks>
	/// <para>テーブルをDataSetにロードすることにより、テーブルデータをアプリケーション内部に保持する</para>
	/// <para>保持したテーブル（のDataSet）に対してSelect関数により指定した条件でデータを抽出する</para>
	/// <para>保持したテーブル（のDataSet）に対してUpdate関数によりデータ更新を行う</para>
	/// </remarks>
    internal class WhereConditionsAccessor : ProjectDataAccessor
    {
        /// <summary>
        /// コンストラクタ
        /// プロジェクトファイルのテーブルにアクセスするように初期化
        /// </summary>
        public WhereConditionsAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }


		/// <summary>
        /// WHEREIDからDataTableを取得
        /// wheidが0の場合は、引数に一致するデータを全て取得
		/// </summary>
		/// <returns>該当データ</returns>
        public DataTable GetDataByKey(ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0, ushort whereID = 0)
		{
            DataTable table;
            // WhereID 0 means "all matching rows", so a filter is used in place of an exact key
            // lookup.
            if (whereID == 0)
            {
                // The filter covers the key prefix up to the last non-zero argument. For example,
                // (3, 2, 0, 0) gives "JB_ID=3 and RTN_TYP_CD=2".
                string filterString = CreateFilterString(jobID, routineTypeCode, actionID, whereID);
                table = base.SelectData(filterString);
            }
            else
            {
                // With a non-zero whereID all four values are passed as a key array in job,
                // routine, action, where order. Zeros in earlier parts are sent as zeros, not as
                // wildcards.
                table = base.SelectData(new ushort[] { jobID, routineTypeCode, actionID, whereID });
            }
			return table;
		}

        /// <summary>
        /// 指定されたJOBIDのデータを削除した上でダウンロードされたデータからインポートする
        /// </summary>
        public void ReplaceDataByKey(ushort jobID, DataTable dt)
        {
            // Only JB_ID is filtered, so every routine and action row of that job is replaced by
            // the contents of dt.
            string filterString = CreateFilterString(jobID);
            base.DeleteInsert(filterString, dt);
        }

        /// <summary>
        /// 指定されたJOBID、ROUTINEID、ACTIONIDのデータを削除した上でダウンロードされたデータからインポートする
        /// </summary>
        public void ReplaceDataByKey(ushort jobID, ushort routineTypeCode, ushort actionID, DataTable dt)
        {
            string filterString = CreateFilterString(jobID, routineTypeCode, actionID);
            base.DeleteInsert(filterString, dt);
        }

        /// <summary>
        /// 指定されたJOBID、ROUTINETYPECODE、Actionのデータを削除
        /// jobidが0の場合は、全データを対象とする
        /// </summary>
        public void RemoveDataByKey(ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0)
        {
            // With all three arguments 0, filterString is null, and Delete receives null.
            string filterString = CreateFilterString(jobID, routineTypeCode, actionID);
            base.Delete(filterString);
        }

        /// <summary>
        /// 対象テーブルに設定されているWHEREIDの最大値を取得する
        /// </summary>
        public void GetMaxWhereID(ushort jobID, ushort routineTypeCode, ushort actionID, ref ushort whereID)
        {
            // WhereID is reset first, so the caller's value is ignored and 0 comes back when
            // nothing matches.
            whereID = 0;
            object maxValue;

            string filterString = CreateFilterString(jobID, routineTypeCode, actionID);
            base.SelectMax(filterString, "WHR_ID", out maxValue);
            // A null maxValue gives 0. Any other value is unboxed directly as ushort.
            whereID = (maxValue != null) ? (ushort)maxValue : (ushort)0;
        }

        /// <summary>
        /// 指定された行がロジカル削除されているかを返す
        /// 削除されたデータならばtrueを返す
        /// 削除されていない/ロジカル削除フィールドがテーブルに存在しない行ならばfalseを返す
        /// </summary>
        /// <param name="row">チェックしたいデータの行</param>
        /// <returns>ロジカル行削除されているかどうかの結果</returns>
        protected override bool IsLogicalDeleteData(DataRow row)
        {
            // The Contains check runs first, so a row from a table without DLT_FG returns false
            // instead of failing in Field. The stored ushort is compared with LogicalDelete
            // converted to int.
            return (row.Table.Columns.Contains("DLT_FG") &&
                (((int)WhereConditionsData.DataStatusType.LogicalDelete) == row.Field<ushort>("DLT_FG"))
                );
        }

        /// <summary>
        /// Selectの抽出整列条件文字列を返す
        /// </summary>
        /// <returns>文字列</returns>
        protected override string GetOrderString()
        {
            // Rows are ordered by job, routine type, action and then display order ODR, not by
            // WHR_ID.
            string order = string.Format("{0}, {1}, {2}, {3}",
                "JB_ID",
                "RTN_TYP_CD",
                "ACT_ID",
                "ODR"
                );
            return order;
        }


        /// <summary>
        /// 抽出条件の作成を行います
        /// </summary>
        private string CreateFilterString(ushort jobID = 0, ushort routineTypeCode = 0, ushort actionID = 0, ushort whereID = 0)
        {
            // Stays null when every argument is 0.
            string filterString = null;

            if (jobID != 0)
            {
                filterString = string.Format("JB_ID={0}", jobID);
            }
            // Each later non-zero argument overwrites the string with a longer prefix that names
            // the earlier columns even when they are 0. For example, (0, 0, 7, 0) gives "JB_ID=0
            // and RTN_TYP_CD=0 and ACT_ID=7".
            if (routineTypeCode != 0)
            {
                filterString = string.Format("JB_ID={0} and RTN_TYP_CD={1}",
                    jobID, routineTypeCode);
            }
            if (actionID != 0)
            {
                filterString = string.Format("JB_ID={0} and RTN_TYP_CD={1} and ACT_ID={2}",
                    jobID, routineTypeCode, actionID);
            }
            if (whereID != 0)
            {
                // This branch is reached only through GetDataByKey with whereID 0, so inside this
                // class it never runs with a non-zero whereID.
                filterString = string.Format("JB_ID={0} and RTN_TYP_CD={1} and ACT_ID={2} and WHR_ID={3}",
                    jobID, routineTypeCode, actionID, whereID);
            }
            return filterString;
        }
    }

}
