/*
 * Draws a Label whose background is a horizontal linear gradient from BackColor to
 * GradientBackColor, and paints the text on top with TextRenderer. While GradientBackColor is
 * unset (Color.Empty), its getter returns BackColor, so the fill comes out as one solid color.
 * Setting it invalidates the control, so the label repaints. The Reset and ShouldSerialize pair
 * follows the Windows Forms designer convention, so the designer leaves the color out of generated
 * code while it is unset.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    public class CustomLabel : Label
    {
        private Color m_gradientBackColor;

        public CustomLabel()
        {
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            TextFormatFlags flags = TextFormatFlags.NoPrefix |
                                    TextFormatFlags.VerticalCenter |
                                    TextFormatFlags.PreserveGraphicsClipping;
            // No horizontal flag is passed, so the text is drawn left-aligned and vertically
            // centered regardless of TextAlign; NoPrefix shows '&' literally instead of as a
            // mnemonic marker.
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, flags);
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            Color color = BackColor;
            // The base background is painted first only when either color is translucent, so that
            // whatever lies behind the control can show through the gradient.
            if ((color.A < 255) || (255 > GradientBackColor.A))
            {
                base.OnPaintBackground(pevent);
            }
            using (LinearGradientBrush br = new LinearGradientBrush(
                ClientRectangle, this.BackColor, GradientBackColor, LinearGradientMode.Horizontal))
            {
                br.GammaCorrection = true;
                pevent.Graphics.FillRectangle(br, ClientRectangle);
            }
        }
        /// <summary>
        /// Returns the GradientBackColor property to its default value. 
        /// </summary>
        private void ResetGradientBackColor()
        {
            GradientBackColor = Color.Empty;
        }
        /// <summary>
        /// Returns a value indicating whether the <see cref="GradientBackColor" /> 
        /// property should be persisted. 
        /// </summary>
        private bool ShouldSerializeGradientBackColor()
        {
            return m_gradientBackColor != Color.Empty;
        }
        [System.ComponentModel.Category("表示")]
        public Color GradientBackColor
        {
            get
            {
                if(m_gradientBackColor != Color.Empty)
                {
                    return m_gradientBackColor;
                }
                return BackColor;
            }
            set 
            { 
                m_gradientBackColor = value;
                this.Invalidate();
            }
        }
    }
}
