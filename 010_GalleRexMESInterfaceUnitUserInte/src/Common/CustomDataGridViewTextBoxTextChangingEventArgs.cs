using System.ComponentModel;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// Carries a pending grid cell text edit; setting Cancel from CancelEventArgs lets a handler
    /// reject the change.
    /// </summary>
    public class CustomDataGridViewTextBoxTextChangingEventArgs : CancelEventArgs
    {
        /// <summary>
        /// Component Handling
        /// </summary>
        public CustomDataGridViewTextBoxTextChangingEventArgs()
        {
            // -1 marks row and column as unset until the raiser fills them, since 0 is a valid
            // index.
            RowIndex = -1;
            ColumnIndex = -1;
            // Empty strings rather than null let handlers compare texts without null checks.
            PrevText = string.Empty;
            NextText = string.Empty;
            KeyChar = '\0';
        }

        /// <summary>
        /// Property of row number
        /// </summary>
        public int RowIndex { get; set; }
        /// <summary>
        /// Property of column number
        /// </summary>
        public int ColumnIndex { get; set; }
        /// <summary>
        /// Property of previous text
        /// </summary>
        public string PrevText { get; set; }
        /// <summary>
        /// Property of next text
        /// </summary>
        public string NextText { get; set; }
        /// <summary>
        /// Property of text box KeyChar
        /// </summary>
        public char KeyChar { get; set; }
    }
}
