/*
 * Reads and replaces rows of the external communications table, keyed by job ID, routine type code
 * and action ID, through the ProjectDataAccessor base. A full key with an action ID is looked up
 * by key array, and any other lookup goes through a filter from CreateFilterString. The overrides
 * define logical deletion by the DLT_FG column and sort by job ID, routine type code and then
 * order.
 */
using System;
using System.Data;
using System.Linq;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Globals;
using CommonLayer;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    internal class ExternalCommunicationsAccessor : ProjectDataAccessor
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="projectDatabase"></param>
        /// <param name="tableName"></param>
        public ExternalCommunicationsAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }

        /// <summary>
        /// 指定したキーのデータを取得
        /// </summary>
        /// <param name="jobID">ジョブID[0は指定なしとして扱う]</param>
        /// <param name="routineTypeCode">ルーチン種類コード[0は指定なしとして扱う](jobIDがある場合のみ有効)</param>
        /// <param name="actionID">アクションID[0は指定なしとして扱う](jobID,routineTypeCodeがある場合のみ有効)</param>
        /// <returns>取得したデータ</returns>
        public DataTable GetDataByKey(
            ushort jobID = 0,
            ushort routineTypeCode = 0,
            ushort actionID = 0)
        {
            DataTable dt;

            // Without an action ID a filter returns every matching row; with one, {jobID,
            // routineTypeCode, actionID} is passed as the key even if the first two are 0.
            if (actionID == 0)
            {
                string filterString = CreateFilterString(jobID, routineTypeCode, actionID);
                dt = SelectData(filterString, null);
            }
            else
            {
                dt = SelectData(new ushort[] { jobID, routineTypeCode, actionID });
            }

            return dt;
        }

        protected override bool IsLogicalDeleteData(DataRow row)
        {
            // Only tables that have a DLT_FG column can hold logically deleted rows, and only when
            // the value there equals LogicalDelete.
            return (row.Table.Columns.Contains(Def.COLUMN_DLT_FG) && (int)Def.DLT_FG.LogicalDelete == row.Field<ushort>(Def.COLUMN_DLT_FG)) ? true : false;
        }

        protected override string GetOrderString()
        {
            // Rows are sorted by order within each job and routine, not by action ID.
            string orderString = string.Format("{0}, {1}, {2}", Def.COLUMN_JB_ID, Def.COLUMN_RTN_TYP_CD, Def.COLUMN_ODR);
            return orderString;
        }

        /// <summary>
        /// 同じジョブＩＤのデータをすべて入れ替える
        /// </summary>
        /// <param name="jobID">ジョブＩＤ</param>
        /// <param name="dt">データ</param>
        public void ReplaceDataByKey(ushort jobID, DataTable dt)
        {
            // The filter holds the job ID alone, so DeleteInsert replaces the job's rows for all
            // routine types with dt.
            string filterString = CreateFilterString(jobID, 0, 0);
            DeleteInsert(filterString, dt);
        }

        /// <summary>
        /// フィルター文字列生成
        /// </summary>
        /// <param name="jobID">ジョブID[0は指定なしとして扱う]</param>
        /// <param name="routineTypeCode">ルーチン種類コード[0は指定なしとして扱う](jobIDがある場合のみ有効)</param>
        /// <param name="actionID">アクションID[0は指定なしとして扱う](jobID,routineTypeCodeがある場合のみ有効)</param>
        /// <returns>フィルター文字列</returns>
        private string CreateFilterString(
            ushort jobID = 0,
            ushort routineTypeCode = 0,
            ushort actionID = 0)
        {
            // Each later branch overwrites the string and restates the earlier keys, so (4,2,0)
            // gives "COLUMN_JB_ID=4 and COLUMN_RTN_TYP_CD=2", and a string with all keys
            // unassigned stays null.
            string filterString = null;
            if (jobID != (ushort)NOT_ASSIGN.NUM)
            {
                filterString = string.Format("{0}={1}", Def.COLUMN_JB_ID, jobID);
            }
            if (routineTypeCode != (ushort)NOT_ASSIGN.NUM)
            {
                filterString = string.Format("{0}={1} and {2}={3}", Def.COLUMN_JB_ID, jobID, Def.COLUMN_RTN_TYP_CD, routineTypeCode);
            }
            if (actionID != (ushort)NOT_ASSIGN.NUM)
            {
                filterString = string.Format("{0}={1} and {2}={3} and {4}={5}",
                    Def.COLUMN_JB_ID, jobID, Def.COLUMN_RTN_TYP_CD, routineTypeCode, Def.COLUMN_ACT_ID, actionID);
            }
            return filterString;
        }
    }
}
