/*
 * Stores the operation list, the display column name and the value column name only on the
 * column's OperationSelectionCell template; the column itself keeps no copy, so each getter reads
 * back exactly what the setter wrote to the template.
 */
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    /// <summary>
    /// 演算選択セルの列
    /// </summary>
    public class OperationSelectionColumn : DataGridViewColumn, IDataSourceColumn
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public OperationSelectionColumn() : base(new OperationSelectionCell())
        {
        }

        /// <summary>演算の一覧（セル生成用の情報に同期する）</summary>
        public object DataSource
        {
            // Every accessor casts CellTemplate to OperationSelectionCell, so the template must
            // stay that type and not null, or the cast or member access throws.
            get { return ((OperationSelectionCell)CellTemplate).DataSource; }
            set { ((OperationSelectionCell)CellTemplate).DataSource = value; }
        }

        /// <summary>表示文字列の列名</summary>
        public string DisplayMember
        {
            get { return ((OperationSelectionCell)CellTemplate).DisplayMember; }
            set { ((OperationSelectionCell)CellTemplate).DisplayMember = value; }
        }

        /// <summary>値の列名</summary>
        public string ValueMember
        {
            get { return ((OperationSelectionCell)CellTemplate).ValueMember; }
            set { ((OperationSelectionCell)CellTemplate).ValueMember = value; }
        }
    }
}
