/*
 * Pairs one status-bar item with a visibility flag and a border-sides value, so per-item display
 * state can be kept next to the item itself. The border value starts from the item's own setting
 * when the item is a ToolStripStatusLabel.
 */
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// ステータスバーのメンバ、表示状態、BorderSidesのセットを生成します。
    /// </summary>
    public class StatusStripInfo
    {
        /// <summary>
        ///  ステータスバーのメンバ、表示状態、BorderSidesのセットを生成します。
        /// </summary>
        /// <param name="stripItem">ステータスバーに表示するStatusStripのメンバを格納します。</param>
        public StatusStripInfo(ToolStripItem stripItem)
        {
            StripItem = stripItem;
            // Starts false whatever the item's own Visible property is.
            Visible = false;
            // Only status labels have BorderSides. Any other item type, and a null item, falls
            // back to None.
            if (stripItem is ToolStripStatusLabel)
            {
                BorderSides = (stripItem as ToolStripStatusLabel).BorderSides;
            }
            else
            {
                BorderSides = ToolStripStatusLabelBorderSides.None;
            }
        }

        /// <summary>
        /// ステータスバーに表示するStatusStripのメンバが格納されています。
        /// </summary>
        public ToolStripItem StripItem
        {
            get;
            private set;
        }

        /// <summary>
        /// LED表示状態が格納されています。
        /// </summary>
        public bool Visible { get; set; }

        /// <summary>
        /// ステータスバーのメンバに設定されているBorderSidesのプロパティが格納されています。
        /// </summary>
        public ToolStripStatusLabelBorderSides BorderSides
        {
            get;
            set;
        }

    }
}
