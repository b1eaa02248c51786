/*
 * Gives callers outside the Process layer the language settings held by LanguageInfoData: the
 * language, the culture name used for string comparison, and the CSV language code. Each method
 * forwards the call and returns the value unchanged.
 */
using GalleRex.MESInterfaceUnit.CommonLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.Process;

namespace GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface
{
    /// <summary>
    /// 言語情報を取得するクラス
    /// </summary>
    public static class LanguageInfoDataIf
    {
        /// <summary>
        /// 言語情報取得
        /// </summary>
        /// <returns>言語情報</returns>
        public static string  GetLanguage()
        {
            string language = LanguageInfoData.GetLanguageInfo();
            return language;
        }

        /// <summary>
        /// 文字列比較情報取得
        /// </summary>
        /// <returns>文字列比較情報</returns>
        public static string  GetCultureName()
        {
            string cultureName = LanguageInfoData.GetCultureNameInfo();
            return cultureName;
        }

        /// <summary>
        /// CSVの言語コード取得
        /// </summary>
        /// <returns>言語コード情報</returns>
        public static string GetLangCode()
        {
            string langCode = LanguageInfoData.GetLangCode();
            return langCode;
        }
    }

}
