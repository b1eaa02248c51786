/*
 * Gives a CustomLabel fixed title colors chosen by a GroupTitleKind. Necessary gets white text on
 * a dim-gray-to-silver gradient, and Optional gets white text on a light-slate-gray-to-silver
 * gradient. Setting GroupTitleKind applies the colors at once through the base setters, and the
 * constructor starts with Necessary. The color properties are hidden by read-only versions that
 * the property grid does not show. Because the ShouldSerialize methods return false, the designer
 * never writes these colors out, so the colors come from the kind.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    public class GroupTitleLabel : CustomLabel
    {
        private static readonly Color NecessaryBackColor = Color.DimGray;
        private static readonly Color NecessaryGradientBackColor = Color.Silver;
        private static readonly Color OptionalBackColor = Color.LightSlateGray;
        private static readonly Color OptionalGradientBackColor = Color.Silver;
        private static readonly Color TitleForeColor = Color.White;
        private GroupTitleKind m_groupTitleKind;
        public GroupTitleLabel()
        {
            SetGroupTitleKind(GroupTitleKind.Necessary);
        }
        /// <summary>
        /// Returning false makes the Windows Forms designer skip this property when it generates
        /// code, so a saved form cannot override the kind's colors.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return false;
        }
        private bool ShouldSerializeGradientBackColor()
        {
            return false;
        }
        private bool ShouldSerializeForeColor()
        {
            return false;
        }
        private void SetGroupTitleKind(GroupTitleKind groupTitleKind)
        {
            m_groupTitleKind = groupTitleKind;
            base.ForeColor = TitleForeColor;
            // A kind that matches neither case keeps the back colors from the previous setting;
            // only the text color is set again.
            switch (groupTitleKind)
            {
                case GroupTitleKind.Necessary:
                    base.BackColor = NecessaryBackColor;
                    base.GradientBackColor = NecessaryGradientBackColor;
                    break;
                case GroupTitleKind.Optional:
                    base.BackColor = OptionalBackColor;
                    base.GradientBackColor = OptionalGradientBackColor;
                    break;
            }
        }
        [Category("表示")]
        public GroupTitleKind GroupTitleKind
        {
            get
            {
                return m_groupTitleKind;
            }
            set
            {
                SetGroupTitleKind(value);
            }
        }
        [Browsable(false)]
        public new System.Drawing.Color BackColor
        {
            get 
            {
                return base.BackColor;
            }
        }
        [Browsable(false)]
        public new Color GradientBackColor
        {
            get 
            {
                return base.GradientBackColor;
            }
        }
        [Browsable(false)]
        public new System.Drawing.Color ForeColor
        {
            get 
            {
                return base.ForeColor;
            }
        }
    }
}
