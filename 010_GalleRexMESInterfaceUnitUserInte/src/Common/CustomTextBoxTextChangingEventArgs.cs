/*
 * Carries the old text, proposed new text and typed character for a cancellable text-change
 * notification, and a handler can set Cancel, inherited from CancelEventArgs, to reject the
 * change.
 */
using System.ComponentModel;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// CustomTextBoxと独自でするための引数クラス
    /// </summary>
    public class CustomTextBoxTextChangingEventArgs : CancelEventArgs
    {
        /// <summary>デフォルトコンストラクタ</summary>
        public CustomTextBoxTextChangingEventArgs()
        {
            // Empty strings and the null character stand for values not supplied, so a freshly
            // created instance holds no null text.
            PrevText = string.Empty;
            NextText = string.Empty;
            KeyChar = '\0';
        }

        /// <summary>変更前テキスト</summary>
        public string PrevText
        {
            get;
            set;
        }

        /// <summary>変更後テキスト</summary>
        public string NextText
        {
            get;
            set;
        }

        /// <summary>入力文字</summary>
        public char KeyChar
        {
            get;
            set;
        }
    }
}
