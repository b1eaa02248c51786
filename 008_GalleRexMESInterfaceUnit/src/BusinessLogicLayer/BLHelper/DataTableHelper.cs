/*
 * Copies DataTable rows by column name: TableDataCopy appends one new destination row per source
 * row, and RowDataCopy overwrites an existing row in place. In both, source columns missing from
 * the destination are skipped, and destination columns missing from the source are not touched.
 */
using System;
using System.Data;
using System.Linq;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.BLHelper
{
    /// <summary>
    /// DataTableを操作する独自ライブラリ
    /// </summary>
    public static class DataTableHelper
    {
        /// <summary>
        /// ソーステーブルの全行をデスティニーテーブルに追加コピーします。
        /// </summary>
        /// <param name="tbSrc">ソーステーブル</param>
        /// <param name="tbDst">デスティニーテーブル</param>
        public static void TableDataCopy(DataTable tbSrc, DataTable tbDst)
        {
            foreach (DataRow rowSrc in tbSrc.Rows)
            {
                // NewRow takes the destination's schema and defaults, so copying source columns
                // A,B,C into destination A,C,D fills A and C and leaves D at its default.
                DataRow rowDst = tbDst.NewRow();
                foreach (DataColumn colSrc in tbSrc.Columns)
                {
                    if (tbDst.Columns.Contains(colSrc.ColumnName))
                    {
                        rowDst[colSrc.ColumnName] =rowSrc[colSrc.ColumnName];
                    }
                }
                tbDst.Rows.Add(rowDst);
            }
        }

        /// <summary>
        /// 行の上書き処理を行います。
        /// 
        /// 上書きコピー元列に対応する上書きコピー先の列が存在する場合、その値で上書きされます。
        /// 上書きコピー元列に対応する上書きコピー先の列が存在しない場合、その値は上書き処理はされません。
        /// </summary>
        /// <param name="rowSrc">上書きコピー元行</param>
        /// <param name="rowDst">上書きコピー先行</param>
        public static void RowDataCopy(DataRow rowSrc, DataRow rowDst)
        {
            DataTable tbSrc = rowSrc.Table;
            DataTable tbDst = rowDst.Table;
            // BeginEdit and EndEdit group the column writes into one row edit, so the change is
            // committed once at EndEdit.
            rowDst.BeginEdit();
            foreach (DataColumn colSrc in tbSrc.Columns)
            {
                if (tbDst.Columns.Contains(colSrc.ColumnName))
                {
                    rowDst[colSrc.ColumnName] = rowSrc[colSrc];
                }
            }
            rowDst.EndEdit();
        }
    }
}
