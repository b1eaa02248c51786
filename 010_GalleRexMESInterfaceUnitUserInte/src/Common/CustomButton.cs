/*
 * Paints a button whose image and text are drawn by its own code rather than by the base Button.
 * The image is kept in a private field, so the base painting never sees it. The Text getter
 * returns an empty string while painting is in progress, so the base OnPaint draws only the
 * background and border. OnPaint then insets the client area and hands that rectangle to DrawImage
 * and DrawText. DrawImage puts the image at the left edge, and DrawText places the text in the
 * space to its right.
 */
using System.Windows.Forms;
using System.Drawing;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    public class CustomButton : Button
    {
        /// <summary>
        /// Extra inset in pixels on every side, added on top of the control's own Padding.
        /// </summary>
        private const int PADDING = 4;

        /// <summary>
        /// Held apart from base.Image so the base OnPaint never draws the image in its own
        /// position.
        /// </summary>
        private Image m_image;
        /// <summary>
        /// True only between the start and end of OnPaint, which is when the Text getter hides the
        /// text from the base painting.
        /// </summary>
        private bool m_painting;

        public CustomButton()
            : base()
        {
            this.m_image = null;
            this.m_painting = false;
        }

        /// <summary>
        /// Hides rather than overrides base.Image, so code that reads the image through a
        /// Button-typed reference gets the base property, not this field.
        /// </summary>
        public new Image Image
        {
            get
            {
                return this.m_image;
            }

            set
            {
                this.m_image = value;
                // Forces a repaint so the new image appears.
                this.Invalidate();
            }
        }

        public override string Text
        {
            get
            {
                // Returns empty during painting so base.OnPaint renders no text, which would
                // otherwise be drawn twice.
                if (this.m_painting)
                {
                    return string.Empty;
                }
                else
                {
                    return base.Text;
                }
            }

            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// The text and image are captured before m_painting is set, because the Text getter
        /// returns empty once the flag is true.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            // ※ 親クラスのOnPaintメソッド内で、Textプロパティが参照されるため、
            //    以下の退避/設定/復元処理を行う。

            // Textプロパティを保存。
            string buttonText = this.Text;

            // Imageプロパティを保存。
            Image buttonImage = this.Image;

            // Textプロパティを描画中に。
            this.m_painting = true;

            // 親クラスの描画処理。
            base.OnPaint(pevent);

            // ボタンの描画領域を求める。
            int left = this.ClientRectangle.Left + this.Padding.Left + PADDING;
            // Example: a 100x30 client area with Padding 3 on every side gives left 7, top 7,
            // width 100-6-8=86 and height 30-6-8=16.
            int top = this.ClientRectangle.Top + this.Padding.Top + PADDING;
            int width = this.ClientRectangle.Width - this.Padding.Horizontal - PADDING * 2;
            int height = this.ClientRectangle.Height - this.Padding.Vertical - PADDING * 2;
            Rectangle innerRectangle = new Rectangle(left, top, width, height);

            // 画像を描画。
            this.DrawImage(pevent, buttonImage, innerRectangle);

            // 文字列を描画。
            this.DrawText(pevent, buttonText, buttonImage, innerRectangle);

            // Textプロパティの描画を終了。
            this.m_painting = false;
        }

        /// <summary>
        /// 画像を描画する。
        /// </summary>
        /// <param name="pevent"></param>
        /// <param name="image"></param>
        /// <param name="innerRectangle"></param>
        private void DrawImage(PaintEventArgs pevent, Image image, Rectangle innerRectangle)
        {
            // 画像オブジェクトが存在する場合のみ、処理。
            if (image != null)
            {
                // 画像の描画位置を求める。
                int imageTop = 0;
                int imageHeight = image.Height;
                // Shorter images are centred vertically, and taller ones are cut to the inner
                // height. Example: inner height 16 and image height 10 give imageTop (16-10)/2=3.
                // An image height of 20 gives imageHeight 16 and top 0.
                if (innerRectangle.Height > image.Height)
                {
                    imageTop = (innerRectangle.Height - image.Height) / 2;
                }
                else if (innerRectangle.Height < image.Height)
                {
                    imageHeight = innerRectangle.Height;
                }
                // The width stays the image's own width, so the image always starts at the left
                // edge of the inner rectangle.
                Rectangle imageRectangle = new Rectangle(innerRectangle.Left, innerRectangle.Top + imageTop, image.Width, imageHeight);

                // 画像を描画。
                if (this.Enabled == true)
                {
                    // Draws at natural size, and anything outside imageRectangle is clipped.
                    pevent.Graphics.DrawImageUnscaledAndClipped(image, imageRectangle);
                }
                else
                {
                    // Draws a greyed-out image at the rectangle's top-left corner, blended against
                    // the button's BackColor.
                    ControlPaint.DrawImageDisabled(pevent.Graphics, image, imageRectangle.Left, imageRectangle.Top, this.BackColor);
                }
            }
        }

        /// <summary>
        /// 文字列を描画する。
        /// </summary>
        /// <param name="pevent"></param>
        /// <param name="text"></param>
        /// <param name="image"></param>
        /// <param name="innerRectangle"></param>
        private void DrawText(PaintEventArgs pevent, string text, Image image, Rectangle innerRectangle)
        {
            // 文字列の描画位置を求める。
            int textLeft = 0;
            // Text begins after the image width. Example: inner width 86 and an image 24 wide give
            // a text rectangle that starts 24 pixels further right and is 62 wide.
            if (image != null)
            {
                textLeft = image.Width;
            }
            // If the image is at least as wide as the inner area, the width is zero or less and no
            // text is drawn.
            Rectangle textRectangle = new Rectangle(innerRectangle.Left + textLeft, innerRectangle.Top, innerRectangle.Width - textLeft, innerRectangle.Height);

            // 文字列の描画位置が存在する場合のみ、処理。
            if (textRectangle.Width > 0)
            {
                // 文字列描画の有効状態を求める。
                TextFormatFlags textFormatFlags = this.GetTextFormatFlags();

                // 文字列の描画色を求める。
                Color textForeColor = SystemColors.GrayText;
                // A disabled button uses the system grey text colour instead of ForeColor.
                if (this.Enabled == true)
                {
                    textForeColor = this.ForeColor;
                }

                // 文字列を描画する。
                TextRenderer.DrawText(pevent.Graphics, text, this.Font, textRectangle, textForeColor, textFormatFlags);
            }
        }

        /// <summary>
        /// 文字列描画の有効状態を取得する。
        /// </summary>
        /// <returns></returns>
        private TextFormatFlags GetTextFormatFlags()
        {
            // NoPrefix shows '&' literally instead of as a mnemonic underline.
            // PreserveGraphicsClipping keeps the Graphics clip region in effect while drawing.
            TextFormatFlags textFormatFlags = TextFormatFlags.NoPrefix | TextFormatFlags.PreserveGraphicsClipping;

            // 文字列の配置構成に対応する描画を行うか否かを判定。
            switch (this.TextAlign)
            {
                // TopLeft adds nothing, because left and top alignment are the zero-valued
                // defaults of TextFormatFlags.
                case ContentAlignment.TopLeft:
                    {
                        textFormatFlags = textFormatFlags;
                        break;
                    }

                case ContentAlignment.TopCenter:
                    {
                        textFormatFlags |= TextFormatFlags.HorizontalCenter;
                        break;
                    }

                case ContentAlignment.TopRight:
                    {
                        textFormatFlags |= TextFormatFlags.Right;
                        break;
                    }

                case ContentAlignment.MiddleLeft:
                    {
                        textFormatFlags |= TextFormatFlags.VerticalCenter;
                        break;
                    }

                case ContentAlignment.MiddleRight:
                    {
                        textFormatFlags |= TextFormatFlags.Right | TextFormatFlags.VerticalCenter;
                        break;
                    }

                case ContentAlignment.BottomLeft:
                    {
                        textFormatFlags |= TextFormatFlags.Bottom;
                        break;
                    }

                case ContentAlignment.BottomCenter:
                    {
                        textFormatFlags |= TextFormatFlags.Bottom | TextFormatFlags.HorizontalCenter;
                        break;
                    }

                case ContentAlignment.BottomRight:
                    {
                        textFormatFlags |= TextFormatFlags.Bottom | TextFormatFlags.Right;
                        break;
                    }

                // Reached by MiddleCenter and any other value, and both of these centre the text
                // on both axes.
                default:
                    {
                        textFormatFlags |= TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter;
                        break;
                    }
            }

            return textFormatFlags;
        }
    }
}
