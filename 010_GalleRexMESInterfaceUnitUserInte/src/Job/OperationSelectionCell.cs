/*
 * Defines a grid cell that stores a UInt16 code and shows it as text looked up in the DataTable
 * given by DataSource, matching the ValueMember column and reading the DisplayMember column.
 * Editing uses an OperationSelectionEditingControl. It receives the same source, the same column
 * names and the current code when the cell starts editing. Clone copies the three lookup
 * properties so copies of the cell look up in the same table. Parsing returns the edited value
 * unchanged.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Job
{
    public class OperationSelectionCell : DataGridViewTextBoxCell
    {
        public OperationSelectionCell()
        {
            this.DataSource = null;
            this.DisplayMember = string.Empty;
            this.ValueMember = string.Empty;
        }

        public override object Clone()
        {
            // 継承してプロパティを加えたときは、
            // 基本クラスのCloneを呼んだ後で、
            // 追加したプロパティの设定を行う
            OperationSelectionCell c = (OperationSelectionCell)base.Clone();

            // The same DataSource object is assigned, not a copy, so every clone shares one table.
            c.DataSource = this.DataSource;
            c.DisplayMember = this.DisplayMember;
            c.ValueMember = this.ValueMember;

            return c;
        }

        // セルのスタイルが適用された、編集用のコントロールを初期化する
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The base call is made only when that grid setting is off; the source, the columns
            // and the value below are set either way.
            if (!CustomDataGridView.TextBoxCellReplacesEditingControl)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            }

            // DataGridView.EditingControlを取得する
            OperationSelectionEditingControl editingControl = this.DataGridView.EditingControl as OperationSelectionEditingControl;

            // nullでなければ、値を设定する
            if (editingControl != null)
            {
                // Mono hands the editing control its grid only after this call; the value set below
                // tells the grid of its change, which is not an edit (its flag is cleared at the end).
                editingControl.EditingControlDataGridView = this.DataGridView;
                editingControl.DataSource = this.DataSource;
                editingControl.DisplayMember = this.DisplayMember;
                editingControl.ValueMember = this.ValueMember;

                // Convert.ToUInt16 turns null into 0, so an empty cell starts editing at 0.
                if (this.Value == null)
                {
                    // DefaultNewRowValue returns null, so it is converted rather than unboxed when
                    // the cell has no value.
                    editingControl.Value = Convert.ToUInt16(this.DefaultNewRowValue);
                }
                else if (DBNull.Value == this.Value)
                {
                    // A database null is treated like an empty cell and also starts at 0.
                    editingControl.Value = Convert.ToUInt16(this.DefaultNewRowValue);
                }
                else
                {
                    // The unboxing cast requires the stored value to be exactly a UInt16, matching
                    // ValueType.
                    editingControl.Value = (UInt16)this.Value;
                }
                editingControl.EditingControlValueChanged = false;
            }
        }

        // フォーマットされた値を取得する
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            // "_" is shown when the code matches no row or more than one row.
            string str = "_";
            DataTable dt = (DataTable)this.DataSource;

            // Builds a DataTable filter with single quotes doubled; for example, ValueMember
            // "Code" and value 12 give Code='12', and a null value gives Code=''. DataSource must
            // be a DataTable here.
            DataRow[] drs = dt.Select(string.Format("{0}='{1}'", this.ValueMember, Convert.ToString(value).Replace("'", "''")));
            if (1 == drs.Length)
            {
                // The DisplayMember column must hold strings for this cast.
                str = (string)drs[0][this.DisplayMember];
            }
            return str;
        }

        // 指定された値がセルの型の値と一致している場合に、その値を返す
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            // No conversion is done, so the cell takes whatever formatted value the editing
            // control supplies.
            return formattedValue;
        }
        public override Type EditType
        {
            get
            {
                // EditingControlは、OperationSelectionEditingControl
                return typeof(OperationSelectionEditingControl);
            }
        }

        public override Type ValueType
        {
            get
            {
                // 値の型はUInt16
                return typeof(UInt16);
            }
        }

        public override object DefaultNewRowValue
        {
            get
            {
                // 新しい行の既定の値
                return null;
            }
        }

        public object DataSource
        {
            get;
            set;
        }
        public string DisplayMember
        {
            get;
            set;
        }

        public string ValueMember
        {
            get;
            set;
        }
    }
}
