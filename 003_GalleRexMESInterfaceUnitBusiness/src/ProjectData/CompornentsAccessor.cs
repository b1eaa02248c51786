/*
 * Reads the components table, keyed by device tag ID and component ID, through the
 * ProjectDataAccessor base. A lookup uses a key array when a component ID is given and a filter
 * string otherwise. The class also gets the largest component ID for a tag and counts the rows
 * whose DLT_FG is 0. Its overrides define logical deletion by the DLT_FG column and sort by tag ID
 * and then order.
 */
using System;
using System.Data;
using System.Linq;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Globals;
using CommonLayer;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    internal class CompornentsAccessor : ProjectDataAccessor
    {
        #region 定数
        // 最大データ数
        public const int MAX_DATA_NUM = 1024;
        #endregion
        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="projectDatabase"></param>
        /// <param name="tableName"></param>
        public CompornentsAccessor(ProjectDatabase projectDatabase, string tableName)
            : base(projectDatabase, tableName)
        {
        }

        /// <summary>
        /// 指定したキーのデータを取得
        /// </summary>
        /// <param name="deviceTagID">デバイスタグID[0は指定なしとして扱う]</param>
        /// <param name="compornentID">コンポーネントID[0は指定なしとして扱う](deviceTagIDがある場合のみ有効)</param>
        /// <returns>取得したデータ</returns>
        public DataTable GetDataByKey(
            ushort deviceTagID = 0,
            ushort compornentID = 0)
        {
            DataTable dt;

            // A component ID of 0 gives a filter on the tag alone, or on nothing when deviceTagID
            // is also unassigned. A nonzero component ID sends {deviceTagID, compornentID} as the
            // key, for example {7, 12}.
            if (compornentID == 0)
            {
                string filterString = CreateFilterString(deviceTagID, compornentID);
                dt = SelectData(filterString, null);
            }
            else
            {
                dt = SelectData(new ushort[] { deviceTagID, compornentID });
            }

            return dt;
        }

        /// <summary>
        /// 最大のコンポーネントＩＤを取得
        /// </summary>
        /// <param name="deviceTagID">最大コンポーネントＩＤを取得するコンポーネントのデバイスタグＩＤ</param>
        /// <param name="compornentID">コンポーネントＩＤ</param>
        public void GetMaxCompornentID(ushort deviceTagID, ref ushort compornentID)
        {
            // The ref value is reset before the query, so whatever the caller passed in is
            // ignored. This filter carries no DLT_FG condition, and no match leaves ID null, which
            // gives 0.
            compornentID = 0;
            object ID;
            string filterString = CreateFilterString(deviceTagID, 0);
            SelectMax(filterString, "CMPNT_ID", out ID);
            compornentID = ((ushort?)ID) ?? 0;
        }

        /// <summary>
        /// 有効データの数を取得
        /// </summary>
        /// <param name="dataNum">有効データの数</param>
        public void GetDataNum(ushort deviceTagID, ref int dataNum)
        {
            // The filter has no tag condition, so the count covers every row in the table whose
            // DLT_FG is 0.
            string filterString = "DLT_FG = 0";
            SelectCount(filterString, out dataNum);
        }
        protected override bool IsLogicalDeleteData(DataRow row)
        {
            // This reports a row as logically deleted only when the DLT_FG column exists and holds
            // LogicalDelete.
            return (row.Table.Columns.Contains(Def.COLUMN_DLT_FG) && (int)Def.DLT_FG.LogicalDelete == row.Field<ushort>(Def.COLUMN_DLT_FG)) ? true : false;
        }

        protected override string GetOrderString()
        {
            string orderString = string.Format("{0}, {1}", Def.COLUMN_TG_ID, Def.COLUMN_ODR);
            return orderString;
        }

        /// <summary>
        /// フィルター文字列生成
        /// </summary>
        /// <param name="deviceTagID">デバイスタグID[0は指定なしとして扱う]</param>
        /// <param name="compornentID">コンポーネントID[0は指定なしとして扱う](deviceTagIDがある場合のみ有効)</param>
        /// <returns>フィルター文字列</returns>
        private string CreateFilterString(
            ushort deviceTagID = 0,
            ushort compornentID = 0)
        {
            // The second branch overwrites the first and restates the tag, so (5,0) gives
            // "COLUMN_TG_ID=5", (5,9) gives "COLUMN_TG_ID=5 and COLUMN_CMPNT_ID=9", and
            // (unassigned, unassigned) gives null.
            string filterString = null;
            if (deviceTagID != (ushort)NOT_ASSIGN.NUM)
            {
                filterString = string.Format("{0}={1}", Def.COLUMN_TG_ID, deviceTagID);
            }
            if (compornentID != (ushort)NOT_ASSIGN.NUM)
            {
                filterString = string.Format("{0}={1} and {2}={3}", Def.COLUMN_TG_ID, deviceTagID, Def.COLUMN_CMPNT_ID, compornentID);
            }
            return filterString;
        }
    }
}
