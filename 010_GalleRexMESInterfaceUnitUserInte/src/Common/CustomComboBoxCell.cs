namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    using System;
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
            // DataGridView reads this type when editing starts and creates or reuses one control
            // of it per grid, so the type must derive from Control and implement
            // IDataGridViewEditingControl.
            get
            {
                return typeof(CustomComboBoxEditingControll);
            }
        }
    }
}
