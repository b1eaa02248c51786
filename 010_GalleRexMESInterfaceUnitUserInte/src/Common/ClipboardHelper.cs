/*
 * Turns clipboard text into a jagged grid of rows split on line breaks and cells split on tabs,
 * capping each cell's length, and builds outgoing clipboard data whose text ends with a line
 * break.
 */
using System;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    public sealed class ClipboardHelper
    {
        private const int MAX_PASTE_LENGTH = 400;

        /// <summary>
        /// Component Handling
        /// </summary>
        private ClipboardHelper()
        {
        }

        /// <returns>array string</returns>
        public static string[][] GetClipboardText()
        {
            // clipboard has no stirng
            string s = Clipboard.GetText();
            if (string.IsNullOrEmpty(s))
            {
                return new string[][] { };
            }

            // Converts CRLF first, then lone CR, so every line break becomes one LF before
            // splitting.
            s = s.Replace("\r\n", "\n");
            s = s.Replace("\r", "\n");
            // Without this, text ending in a line break would yield a final row holding one empty
            // cell.
            if (s.EndsWith("\n"))
            {
                s = s.Remove(s.Length - 1, 1);
            }

            string[] temp = s.Split('\n');
            string[][] ret = new string[temp.Length][];
            for (int i = 0; i < temp.Length; i++)
            {
                ret[i] = temp[i].Split('\t');
                for (int j = 0; j < ret[i].Length; j++)
                {
                    if (MAX_PASTE_LENGTH < ret[i][j].Length)
                    {
                        // A 450-character cell becomes its first 397 characters plus "...", 400 in
                        // all.
                        ret[i][j] = ret[i][j].Substring(0, MAX_PASTE_LENGTH - 3) + "...";
                    }
                }
            }

            return ret;
        }

        public static DataObject MakeClipboardContent(DataObject data)
        {
            DataObject ret = null;
            if (data != null)
            {
                // Returns null for null input; otherwise copies only the text, with a line break
                // appended.
                string s = data.GetText() + Environment.NewLine;
                ret = new DataObject(s);
            }

            return ret;
        }
    }
}
