/*
 * Wraps one row of the SCRTY table and exposes its AUTH_FG column as a UInt16 flag. Rows come from
 * GetLists or the row constructor, while the parameterless constructor makes a detached row with
 * the SCRTY schema.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData
{
	/// <summary>
	/// セキュリティのデータを保持するクラス
	/// </summary>
	class SecurityColumnsData : ColumnsData
	{
	    #region プロパティ

		/// <summary>
		/// セキュリティ機能ON/OFF
		/// </summary>
		public UInt16 AuthenticationFlg { get { return ColumnsData.ToUInt16(m_row["AUTH_FG"]); } set { m_row["AUTH_FG"] = value; } }
	    #endregion

	    #region コンストラクタ

		/// <summary>
		/// Newでオブジェクトを作る時のコンストラクタ。
		/// データベースの生成元となるデータテーブルを作る
		/// </summary>
		public SecurityColumnsData()
		{
			DataTable tempDataTable = new DataTable();
			TableDefinition.CreateDataTable(1, "SCRTY", out tempDataTable);

			// NewRow only shapes the row from the table's schema; the row is not added to
			// tempDataTable.Rows.
			this.Row = tempDataTable.NewRow();
		}

		/// <summary>
		/// 指定されたデータテーブルから取得したコンストラクタ
		/// </summary>
		/// <param name="row"></param>
		public SecurityColumnsData(DataRow row)
		{
			this.Row = row;
		}
	    #endregion

	    #region スタティックメソッド
		/// <summary>
		/// DataTableからSecurityColumnsDataリストを取得する
		/// </summary>
		/// <param name="dt"></param>
		public static List<SecurityColumnsData> GetLists(DataTable dt)
		{
			List<SecurityColumnsData> ret = new List<SecurityColumnsData>();
			foreach (DataRow row in dt.Rows)
			{
				// One wrapper per row, in table order; an empty table yields an empty list.
				ret.Add(new SecurityColumnsData(row));
			}
			return ret;
		}
	    #endregion
	}
}
