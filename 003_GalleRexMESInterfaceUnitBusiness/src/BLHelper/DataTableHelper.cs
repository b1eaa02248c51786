/*
 * Copies values between DataTables or between DataRows by matching column names, so data can move
 * between tables with different layouts. Source columns with no same-named destination column are
 * skipped, and destination-only columns keep their new-row defaults.
 */
using System;
using System.Data;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLHelper
{
    /// <summary>
    /// DataTable拡張メソッド
    /// </summary>
    /// <remarks>
    /// 同じ列が存在する場合副作用が出る可能性があります。
    /// </remarks>
    public static class DataTableHelper
    {
        /// <summary>
        /// tbSrcのデータをtbDstへコピーする。
        /// 両方にある列のみ処理を行う。
        /// 内容は上書きなので事前にクリアが必要。
        /// </summary>
        /// <param name="tbSrc">コピー元</param>
        /// <param name="tbDst">コピー先</param>
        public static void TableDataCopy(DataTable tbSrc, DataTable tbDst)
        {
            DataRow rowSrc, rowDst;

            // An empty source adds nothing. Each source row becomes one new appended row, and
            // Rows.Add applies tbDst's constraints, so a duplicate key or a null in a non-null
            // column throws at that point.
            foreach (DataRow row in tbSrc.Rows)
            {
                rowSrc = row;
                rowDst = tbDst.NewRow();
                foreach (DataColumn column in tbSrc.Columns)
                {
                    if (tbDst.Columns.Contains(column.ColumnName))
                    {
                        rowDst[column.ColumnName] = rowSrc[column.ColumnName];
                    }
                }
                tbDst.Rows.Add(rowDst);
            }
        }

        /// <summary>
        /// rowSrcのデータをrowDstへコピーする。
        /// 両方にある列のみ処理を行う。
        /// 内容は上書きなので事前にクリアが必要。
        /// </summary>
        /// <param name="rowSrc">コピー元</param>
        /// <param name="rowDst">コピー先</param>
        public static void RowDataCopy(DataRow rowSrc, DataRow rowDst)
        {
            DataTable tableSrc = rowSrc.Table;
            DataTable tableDst = rowDst.Table;

            // BeginEdit and EndEdit group the per-column assignments, so the row's change
            // validation and events run once at EndEdit rather than once per column.
            rowDst.BeginEdit();
            foreach (DataColumn column in tableSrc.Columns)
            {
                if (tableDst.Columns.Contains(column.ColumnName))
                {
                    rowDst[column.ColumnName] = rowSrc[column];
                }
            }
            rowDst.EndEdit();
        }

    }
}
