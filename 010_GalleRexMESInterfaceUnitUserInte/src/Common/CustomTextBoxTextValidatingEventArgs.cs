/*
 * Carries a text box's text before and after an edit to a validation handler, which can set the
 * inherited Cancel flag to reject the change.
 */
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// テキストボックスの文字列検証イベントの引数
    /// </summary>
    public class CustomTextBoxTextValidatingEventArgs : System.ComponentModel.CancelEventArgs
    {
        /// <summary>
        /// 引数の初期化
        /// </summary>
        public CustomTextBoxTextValidatingEventArgs()
        {
            // Both properties start as empty strings rather than null, so a value that is never
            // set reads as empty text.
            PrevText = string.Empty;
            NextText = string.Empty;
        }

        /// <summary>
        /// 入力前の文字列プロパティ
        /// </summary>
        public string PrevText
        {
            get;
            set;
        }

        /// <summary>
        /// 入力後の文字列プロパティ
        /// </summary>
        public string NextText
        {
            get;
            set;
        }

    }
}
