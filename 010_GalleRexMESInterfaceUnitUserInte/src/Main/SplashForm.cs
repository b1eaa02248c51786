/*
 * Builds a borderless, always-on-top 400×160 window that is centred on screen and kept off the
 * taskbar. It shows the resource title text in bold at 14 points, centred over the whole client
 * area.
 */
using System.Drawing;
using System.Windows.Forms;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Main
{
    /// <summary>
    /// 起動中に表示するスプラッシュ画面
    /// </summary>
    internal class SplashForm : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal SplashForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            ClientSize = new Size(400, 160);
            BackColor = SystemColors.Window;

            Label title = new Label();
            // Fill docking with MiddleCenter alignment centres the text in the entire form rather
            // than in a small label.
            title.Dock = DockStyle.Fill;
            title.TextAlign = ContentAlignment.MiddleCenter;
            title.Font = new Font(Font.FontFamily, 14F, FontStyle.Bold);
            title.Text = Resources.BaseForm_Text;
            Controls.Add(title);
        }
    }
}
