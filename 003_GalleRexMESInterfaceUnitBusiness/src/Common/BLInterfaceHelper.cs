/*
 * Copies rows from a source table into a target table by column name. The screen interfaces use it
 * to fit helper results into their w_DT05 screen tables.
 */
using System;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common;
using System.Data;
using GalleRex.MESInterfaceUnit.BusinessLogicLayer.ProjectData;
using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common
{
    /// <summary>
    /// BLInterface向けのHelper関数をまとめたクラスです。
    /// </summary>
    public static class BLInterfaceHelper
    {
        /// <summary>
        /// テーブルデータを規定の形式へ変換を行う
        /// </summary>
        /// <param name="dtSrc">変換元データテーブル</param>
        /// <param name="dtDst">変換先データテーブル</param>
        /// <returns>操作結果</returns>
        public static bool CommonConvert(DataTable dtSrc, ref DataTable dtDst)
        {
            DataRow rowSrc, rowDst;

            // Each source row is appended as one new target row, and an empty source appends
            // nothing. Columns absent from dtDst are dropped, target-only columns keep their
            // new-row defaults, and Rows.Add throws if a target constraint is broken.
            foreach (DataRow row in dtSrc.Rows)
            {
                rowSrc = row;
                rowDst = dtDst.NewRow();
                foreach (DataColumn column in dtSrc.Columns)
                {
                    if (dtDst.Columns.Contains(column.ColumnName))
                    {
                        rowDst[column.ColumnName] = rowSrc[column.ColumnName];
                    }
                }
                dtDst.Rows.Add(rowDst);
            }
            return true;
        }
    }
}
