/*
 * Sets a toolbar progress bar's value by moving one step past the target and then back, so that a
 * rise is drawn at once. A fall is set directly.
 */
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit;

namespace GalleRex.MESInterfaceUnit.MUPtoMU2.UserInterfaceLayer
{
    /// <summary>
    /// プログレスバーコントロール
    /// </summary>
    public class CTProgressBar : ToolStripProgressBar
    {
        /// <summary>
        /// プログレスバーの値セットのロジックを修正
        /// </summary>
        /// <param name="val">指定値</param>
        public void SetProgressBarValue(int val)
        {
            if (this.Value < val)
            {
                // Setting val + 1 needs val + 1 to be at most Maximum.
                if (this.Maximum > val)
                {
                    this.Value = val + 1;
                    this.Value = val;
                }
                else
                {
                    // When val equals Maximum (for example 100), Maximum is raised to 101 so that
                    // 101 can be set, and it is then put back to 100.
                    this.Maximum += 1;
                    this.Value = val + 1;
                    this.Value = val;
                    this.Maximum -= 1;
                }
            }
            else
            {
                this.Value = val;
            }
        }
    }
}
