/*
 * Supplies a row header cell for DataGridView. Its Paint override hands all drawing to the
 * standard row header cell, so rows using it look the same as rows with the default header until
 * Paint does its own drawing.
 */
using System.Windows;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Permissions;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    public class CustomDataGridViewRowHeaderCell : DataGridViewRowHeaderCell
    {
        public CustomDataGridViewRowHeaderCell()
        {
        }
        #region DataGridViewRowHeaderCell

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Passes every argument through unchanged, including paintParts, so the base class
            // alone decides which parts of the header get drawn.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value,
                formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
        }


        #endregion
    }
}
