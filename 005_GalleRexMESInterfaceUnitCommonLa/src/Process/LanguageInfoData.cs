/*
 * Reads the installed language name once from a value under HKEY_LOCAL_MACHINE, choosing the
 * registry path by operating system bitness, and caches it in a static field. GetCultureNameInfo
 * maps that name to a culture string and GetLangCode to a two-letter code, each calling
 * GetLanguageInfo first.
 */
using System;
using System.Threading;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;
using Microsoft.Win32;

namespace GalleRex.MESInterfaceUnit.CommonLayer.Process
{
    /// <summary>
    /// Class to acquire language setting information
    /// </summary>
    static class LanguageInfoData
    {
        /// <summary>
        /// Shared cache of the registry value; empty means not yet read, and a read that finds
        /// nothing keeps it empty or null so the next call reads again.
        /// </summary>
        internal static string m_language = string.Empty;

        /// <summary>
        /// Acquire language setting information
        /// </summary>
        /// <returns>Language setting information</returns>
        internal static string GetLanguageInfo()
        {
            if (!string.IsNullOrEmpty(m_language))
            {
                return m_language;
            }

            string regKey;
            // A 64-bit system uses the separate RegKeyLangPath64 path for the same value.
            if (Environment.Is64BitOperatingSystem)
            {
                regKey = CommonLayerConst.RegKeyLangPath64;
            }
            else
            {
                regKey = CommonLayerConst.RegKeyLangPath;
            }

            RegistryKey rk = Registry.LocalMachine.OpenSubKey(regKey);
            if (null != rk)
            {
                // RegistryKey.GetValue returns null when the value is absent, which leaves the
                // cache unset.
                m_language = (string)rk.GetValue(CommonLayerConst.RegLanguage);
                rk.Close();
            }

            return m_language;
        }

        /// <summary>
        /// Acquire language setting information(Locale)
        /// </summary>
        /// <returns>Acquire language setting information(Locale)</returns>
        internal static string GetCultureNameInfo()
        {
            string cultureName = string.Empty;
            string language = GetLanguageInfo();

            // A null language reaches the default case, since a C# switch on a null string matches
            // no case label.
            switch(language)
            {
                case "Japanese":
                    cultureName = "ja-JP";
                    break;

                case "English":
                    cultureName = "en-US";
                    break;

                default:
                    // Any other language, including an unset one, falls back to the calling
                    // thread's current culture name.
                    cultureName = Thread.CurrentThread.CurrentCulture.Name;
                    break;
            }

            return cultureName;
        }

        /// <summary>
        /// Acquire language setting information(cord)
        /// </summary>
        /// <returns>Acquire language setting information(cord)</returns>
        internal static string GetLangCode()
        {
            string langcode = string.Empty;
            string language = GetLanguageInfo();

            switch (language)
            {
                case "Japanese":
                    langcode = "JP";
                    break;

                case "English":
                // English and every unrecognised or missing language give "EN".
                default:
                    langcode = "EN";
                    break;
            }

            return langcode;
        }
    }
}
