/*
 * A grid combo box cell that edits through a custom editing control, seeds that control with the
 * cell's shown text, and turns the chosen text back into the value column of a DataTable data
 * source.
 */
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    /// <summary>
    /// CustomComboBoxCell
    /// </summary>
    public class CustomComboBoxCell : DataGridViewComboBoxCell
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomComboBoxCell"/> class.
        /// </summary>
        public CustomComboBoxCell() : base()
        {
        }

        /// <summary>
        /// CustomComboBoxEditingControll
        /// </summary>
        /// <returns>セルの編集中に使用されるコントロールに関する型を返します。</returns>
        public override Type EditType
        {
            get
            {
                return typeof(CustomComboBoxEditingControll);
            }
        }

        /// <summary>
        /// 編集コントロールにセルの表示文字列を選ばせる（Monoのコンボボックスセルは項目をつなぎ直して先頭を選ぶ）
        /// </summary>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The base call runs first, so the text set below replaces whatever selection the base
            // setup leaves.
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            IDataGridViewEditingControl control = (IDataGridViewEditingControl)this.DataGridView.EditingControl;
            control.EditingControlFormattedValue = initialFormattedValue;
            // Clearing the flag keeps merely opening the editor from counting as a user change.
            control.EditingControlValueChanged = false;
        }

        /// <summary>
        /// 表示文字列をデータソースの値に戻す（Monoのコンボボックスセルはデータソースを引かずに型変換する）
        /// </summary>
        /// <returns>セルの値</returns>
        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle,
            TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            DataTable items = this.DataSource as DataTable;
            // The lookup runs only when the data source is a DataTable holding both member
            // columns; otherwise the base conversion is used.
            if (null != items && items.Columns.Contains(this.DisplayMember) && items.Columns.Contains(this.ValueMember))
            {
                foreach (DataRow item in items.Rows)
                {
                    // The first matching row wins, so with rows ("Open",1) and ("Open",2), "Open"
                    // parses to 1.
                    if (object.Equals(item[this.DisplayMember], formattedValue))
                    {
                        return item[this.ValueMember];
                    }
                }
            }
            // Also reached when no row's display text matches.
            return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
        }
    }
}
