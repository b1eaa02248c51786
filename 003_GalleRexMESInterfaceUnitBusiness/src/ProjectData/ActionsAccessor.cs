/*
 * Reads and writes rows of the actions table, keyed by job ID, routine type code and action ID,
 * through the filter, key, max and delete-insert queries of the ProjectDataAccessor base. A lookup
 * that has an action ID goes by a key array; every other lookup goes by a filter string from
 * CreateFilterString, where any key equal to NOT_ASSIGN.NUM is left out. The two overrides tell
 * the base which rows count as logically deleted and set the sort to job ID, routine type code and
 * then order.
 */
using System;
using System.Data;
using System.Linq;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Globals;
using CommonLayer;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    internal class ActionsAccessor : ProjectDataAccessor
    {
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="projectDatabase"></param>
        /// <param name="tableName"></param>
        public ActionsAccessor(ProjectDatabase projectDatabase, string tableName)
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

            // With actionID 0 the key is incomplete, so a filter selects every matching row; for
            // example GetDataByKey(3) filters on job 3 alone. A nonzero actionID sends all three
            // values as a key array, such as {3, 2, 5}, and the array is sent even when jobID or
            // routineTypeCode is 0.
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

        /// <summary>
        /// 指定ジョブＩＤ、ルーチン種類コード、順番のデータを取得
        /// </summary>
        /// <param name="jobID">ジョブＩＤ</param>
        /// <param name="routineTypeCode">ルーチン種類コード</param>
        /// <param name="order">順番</param>
        /// <param name="dt">指定ジョブＩＤ、ルーチン種類コード、順番のデータ</param>
        public void GetDataByOrder(ushort jobID, ushort routineTypeCode, ushort order, out DataTable dt)
        {
            // Order is matched by a filter rather than by key, so the result can hold no row or
            // several rows for the same job, routine and order.
            string filterString = string.Format("{0}={1} and {2}={3} and {4}={5}", Def.COLUMN_JB_ID, jobID, Def.COLUMN_RTN_TYP_CD, routineTypeCode, Def.COLUMN_ODR, order);
            dt = SelectData(filterString, null);
        }

        /// <summary>
        /// 最大のアクションＩＤを取得
        /// </summary>
        /// <param name="jobID">ジョブＩＤ</param>
        /// <param name="routineTypeCode">ルーチン種類コード</param>
        /// <param name="actionID">アクションＩＤ</param>
        public void GetMaxActionID(ushort jobID, ushort routineTypeCode, out ushort actionID)
        {
            actionID = 0;
            object ID;
            string filterString = CreateFilterString(jobID, routineTypeCode, 0);
            // The filter covers only job and routine. When no row matches, ID stays null and the
            // nullable cast makes the result 0.
            SelectMax(filterString, "ACT_ID", out ID);
            actionID = ((ushort?)ID) ?? 0;
        }

        /// <summary>
        /// 最大の順番を取得
        /// </summary>
        /// <param name="jobID">ジョブＩＤ</param>
        /// <param name="routineTypeCode">ルーチン種類コード</param>
        /// <param name="orderNo">順番</param>
        public void GetMaxOrderNo(ushort jobID, ushort routineTypeCode, out ushort orderNo)
        {
            orderNo = 0;
            object order;
            // Unlike GetMaxActionID, this filter adds DLT_FG=0, so rows that are logically deleted
            // do not count. For example, live orders 1 and 2 plus a deleted order 3 give 2, and no
            // live rows give 0.
            string filterString = string.Format("{0}={1} and {2}={3} and {4}={5}", Def.COLUMN_JB_ID, jobID, Def.COLUMN_RTN_TYP_CD, routineTypeCode, Def.COLUMN_DLT_FG, 0);
            SelectMax(filterString, "ODR", out order);
            orderNo = ((ushort?)order) ?? 0;
        }

        protected override bool IsLogicalDeleteData(DataRow row)
        {
            // A row counts as logically deleted only when its table has a DLT_FG column and the
            // value there equals LogicalDelete; rows from a table without that column never count.
            return (row.Table.Columns.Contains(Def.COLUMN_DLT_FG) && (int)Def.DLT_FG.LogicalDelete == row.Field<ushort>(Def.COLUMN_DLT_FG)) ? true : false;
        }

        protected override string GetOrderString()
        {
            // The sort uses order, not action ID, so within one job and routine the rows come back
            // in their order sequence.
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
            // The filter holds the job ID alone, so DeleteInsert swaps out the job's rows for
            // every routine type at once and replaces them with dt.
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
            // Each later branch overwrites the string instead of appending to it, and each one
            // restates the earlier keys. So (4,0,0) gives "COLUMN_JB_ID=4", (4,2,0) gives
            // "COLUMN_JB_ID=4 and COLUMN_RTN_TYP_CD=2", and all keys unassigned gives null. A
            // routine code without a job still writes the unassigned jobID value into the string.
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
