/*
 * Renders one InfoDotMatrixLed record as text: the default display mode through the local
 * dicDefaultMode table, and the forced-switch and highlight permissions through
 * CSVExCommon.dicFlag. Each getter casts its InfoBase back to InfoDotMatrixLed and returns the
 * looked-up string without any condition.
 */
using System.Collections.Generic;



namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// ﾄﾞｯﾄﾏﾄﾘｸｽLED情報ｵﾌﾞｼﾞｪｸﾄのﾌﾟﾛｼﾞｪｸﾄﾍﾙﾊﾟｰｸﾗｽ
    /// </summary>
    static class CSVExDotMatrixLed
    {
        /// <summary>ﾃﾞｨｸｼｮﾅﾘ「標準表示ﾓｰﾄﾞ」</summary>
        internal static Dictionary<ushort, string> dicDefaultMode = new Dictionary<ushort, string>
        {
            {(ushort)1, "USR"},
            {(ushort)2, "ENO"},
            {(ushort)3, "IP1"},
            {(ushort)4, "IP2"},
            {(ushort)5, "BUF1"},
            {(ushort)6, "BUF2"},
        };

        /// <summary>
        /// 標準表示ﾓｰﾄﾞ
        /// </summary>
        /// <param name="infoBase">ﾄﾞｯﾄﾏﾄﾘｸｽLED情報</param>
        /// <returns>標準表示ﾓｰﾄﾞ</returns>
        internal static string GetDefaultMode(InfoBase infoBase)
        {
            InfoDotMatrixLed infDotMatrix = infoBase as InfoDotMatrixLed;

            // DefaultDisplayCode must be 1 to 6, mapping for example 3 to IP1 and 5 to BUF1; any
            // other code throws KeyNotFoundException, since there is no empty-string fallback
            // here.
            string stringData = dicDefaultMode[infDotMatrix.DefaultDisplayCode];

            return stringData;
        }

        /// <summary>
        /// 強制切替え
        /// </summary>
        /// <param name="infoBase">ﾄﾞｯﾄﾏﾄﾘｸｽLED情報</param>
        /// <returns>強制切替え</returns>
        internal static string GetSwitchForcibly(InfoBase infoBase)
        {
            InfoDotMatrixLed infDotMatrix = infoBase as InfoDotMatrixLed;

            // Unlike the buffer and communication getters, nothing gates these flags, so they are
            // always rendered and must always be keys of dicFlag.
            string stringData = CSVExCommon.dicFlag[infDotMatrix.ForceSwitchingFlg];

            return stringData;
        }

        /// <summary>
        /// 強調表示の許可
        /// </summary>
        /// <param name="infoBase">ﾄﾞｯﾄﾏﾄﾘｸｽLED情報</param>
        /// <returns>強調表示の許可</returns>
        internal static string GetHighlightDisplay(InfoBase infoBase)
        {
            InfoDotMatrixLed infDotMatrix = infoBase as InfoDotMatrixLed;

            string stringData = CSVExCommon.dicFlag[infDotMatrix.HighlightDisplayFlg];

            return stringData;
        }
    }
}
