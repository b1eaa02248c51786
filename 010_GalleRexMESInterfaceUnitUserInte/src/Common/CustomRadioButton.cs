/*
 * Makes a radio button notify its nearest PageControl ancestor when it is pressed with the mouse
 * or receives a key. Each of these events first runs the base handling. It then walks up the
 * Parent chain and calls SwitchShowBalloon on the first PageControl it finds. If no ancestor is a
 * PageControl, the event has no extra effect.
 */
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    public class CustomRadioButton : RadioButton
    {
        public CustomRadioButton()
            : base()
        {
        }

        #region 【 各種イベントメソッド 】

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            this.SwitchPageShowBalloon();
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);

            this.SwitchPageShowBalloon();
        }

        #endregion 【各種イベントメソッド】

        private void SwitchPageShowBalloon()
        {
            PageControl pageControl = null;

            Control toolControl = this;

            // 親をたどって、PageControlを探す。
            while (toolControl.Parent != null)
            {
                // Stops at the nearest PageControl, so any outer PageControl is never reached.
                if (toolControl.Parent is PageControl)
                {
                    pageControl = (PageControl)toolControl.Parent;
                    break;
                }

                toolControl = toolControl.Parent;
            }

            // PageControlがあれば、処理する。
            if (pageControl != null)
            {
                pageControl.SwitchShowBalloon();
            }
        }
    }
}
