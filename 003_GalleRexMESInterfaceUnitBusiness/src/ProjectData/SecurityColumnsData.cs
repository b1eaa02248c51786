/*
 * Wraps a single SCRTY row and exposes its AUTH_FG column as a ushort through the ColumnsData
 * base. The parameterless constructor builds a fresh row from the table definition. The other
 * constructor wraps an existing row, and GetLists wraps every row of a table in order.
 */
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.LogHelper;
using GalleRex.MESInterfaceUnit.CommonLayer.CommonClass;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
    ///------------------------------
    /// <summary>
    /// SCRTYテーブルで利用するカラムデータクラス
    /// </summary>
    internal class SecurityColumnsData : ColumnsData
    {
        /// <summary>
        /// 「使用機能」カラム
        /// </summary>
        public ushort AuthenticationFlg
        {
            // ToUInt16 is a base helper that converts the stored column value. The setter writes
            // the ushort straight into the row.
            get { return ToUInt16(m_row["AUTH_FG"]); }
            set { m_row["AUTH_FG"] = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SecurityColumnsData()
        {
            DataTable dt = new DataTable();
            // NewRow creates a row with the SCRTY schema, but the row is not added to the
            // temporary table.
            TableDefinition.CreateDataTable(1, "SCRTY", out dt);
            Row = dt.NewRow();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="row">行データ</param>
        public SecurityColumnsData(DataRow row)
        {
            // No table is created here; the given row is used as the backing row.
            Row = row;
        }

        /// <summary>
        /// データテーブルからリスト情報を取得
        /// </summary>
        /// <param name="dt">データテーブル</param>
        /// <returns>指定情報リスト</returns>
        public static List<SecurityColumnsData> GetLists(DataTable dt)
        {
            List<SecurityColumnsData> datas = new List<SecurityColumnsData>();
            // Produces one wrapper per row, in the same order as dt.Rows.
            foreach (DataRow row in dt.Rows)
            {
                datas.Add(new SecurityColumnsData(row));
            }
            return datas;
        }
    }
}
