/*
 * Converts the settings held by an InfoPjdMatrixLed into project-data values for the dot-matrix
 * display during CSV import. Each getter takes the generic InfoBase and casts it. It then looks
 * the CSV text up in a shared table, falling back to a fixed default when the text is not a key.
 */
using System;
using System.Linq;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// =================================================
    /// <summary>
    /// ドットマトリックス表示器
    /// </summary>
    /// =================================================
    internal static class CSVImPjdMatrixLed
    {
        /// ----------------------------------
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄﾃﾞ-ﾀ取得
        /// </summary>
        /// ----------------------------------
        internal static Object GetDefaultDisplayCode(InfoBase infoBase)
        {
            // The as cast gives null for any other InfoBase type, and reading info.DefaultMode
            // then throws NullReferenceException.
            InfoPjdMatrixLed info = infoBase as InfoPjdMatrixLed;

            // The entry read with 0 is the result for any DefaultMode value that dicDefaultMode
            // does not contain.
            Object defaultDisplayCode = CSVImDotMatrixLed.dicDefaultMode[0];
            if (CSVImDotMatrixLed.dicDefaultMode.Contains(info.DefaultMode))
            {
                defaultDisplayCode = CSVImDotMatrixLed.dicDefaultMode[info.DefaultMode];
            }
            return defaultDisplayCode;
        }

        /// ----------------------------------
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄﾃﾞ-ﾀ取得
        /// </summary>
        /// ----------------------------------
        internal static object GetForceSwitchingFlg(InfoBase infoBase)
        {
            InfoPjdMatrixLed info = infoBase as InfoPjdMatrixLed;

            // Unknown SwitchForcibly text falls back to the DISABLE entry of dicFlag rather than
            // failing.
            object forceSwitchingFlg = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.SwitchForcibly))
            {
                forceSwitchingFlg = CSVImCommon.dicFlag[info.SwitchForcibly];
            }
            return forceSwitchingFlg;
        }

        /// ----------------------------------
        /// <summary>
        /// ﾌﾟﾛｼﾞｪｸﾄﾃﾞ-ﾀ取得
        /// </summary>
        /// ----------------------------------
        internal static object GetHighlightDisplayFlg(InfoBase infoBase)
        {
            InfoPjdMatrixLed info = infoBase as InfoPjdMatrixLed;

            // Same fallback as GetForceSwitchingFlg, applied to HighlightDisplay.
            object highlightDisplayFlg = CSVImCommon.dicFlag["DISABLE"];
            if (CSVImCommon.dicFlag.ContainsKey(info.HighlightDisplay))
            {
                highlightDisplayFlg = CSVImCommon.dicFlag[info.HighlightDisplay];
            }
            return highlightDisplayFlg;
        }
    }
}
