using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// オーナー付きでメッセージボックスを表示する
    /// </summary>
    public static class MsgBox
    {
        /// <summary>
        /// メッセージボックスを表示する
        /// </summary>
        /// <param name="owner">オーナー</param>
        /// <param name="text">メッセージ</param>
        /// <param name="caption">タイトル</param>
        /// <param name="buttons">表示するボタン</param>
        /// <param name="icon">アイコン</param>
        /// <returns>押されたボタン</returns>
        public static DialogResult Show(IWin32Window owner, string text, string caption,
            MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }

        /// <summary>
        /// メッセージボックスを表示する
        /// </summary>
        /// <param name="owner">オーナー</param>
        /// <param name="text">メッセージ</param>
        /// <param name="caption">タイトル</param>
        /// <param name="buttons">表示するボタン</param>
        /// <param name="icon">アイコン</param>
        /// <param name="defaultButton">デフォルトボタン</param>
        /// <returns>押されたボタン</returns>
        public static DialogResult Show(IWin32Window owner, string text, string caption,
            MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        }
    }
}
