/*
 * Parses text into numbers and returns the caller's fallback value instead of throwing when
 * parsing fails.
 */
using System.Windows.Forms;
using System.Security;
using Resources = GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties.Resources;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>文字列をパースして、数値データを返すメソッド集クラス</summary>
    public static class Parser
    {
        /// <summary>decimal 型として解析できなかった場合は、指定値が返る</summary>
        /// <param name="text">解析対象の文字列</param>
        /// <param name="defaultValue">解析できなかったとき値</param>
        /// <returns>decimal 型</returns>
        public static decimal ToDecimal(string text, decimal defaultValue)
        {
            decimal num = 0;
            // Parses with the current culture's number format, so separators follow the user's
            // locale; null, empty or out-of-range text returns defaultValue.
            bool result = decimal.TryParse(text,out num);
            if (!result)
            {
                num = defaultValue;
            }
            return num;
        }

        /// <summary>16進数で解析した値を10進数で返す</summary>
        /// <param name="text">解析対象の文字列</param>
        /// <param name="defaultValue">解析できなかったとき値</param>
        /// <returns>10進数</returns>
        public static int ToHexNumber(string text, int defaultValue)
        {
            int value = 0;
            // Accepts hex digits only, with no 0x prefix, read as a 32-bit pattern: "1F" gives 31,
            // "FFFFFFFF" gives -1, and "0x1F" returns defaultValue.
            bool result = int.TryParse(text, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out value);
            if (!result)
            {
                value = defaultValue;
            }
            return value;
        }
    }
}
