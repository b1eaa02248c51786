/*
 * Reads a language setting from the local machine registry, caches it, and maps it to a culture
 * name. GetCultureNameInfo calls GetLanguageInfo, which goes to the registry only while the cached
 * value is still null or empty.
 */
using System;
using System.Threading;
using Microsoft.Win32;
using System.Security.AccessControl;

namespace GalleRex.MESInterfaceUnit.MUPtoMU2.DataAccessLayer
{
    /// <summary>
    /// LanguageInfoDataクラス
    /// </summary>
    static class LanguageInfoData
    {
        /// <summary>
        /// レジストリキーのパス
        /// </summary>
        private static readonly string REG_KeyLangPath = @"SOFTWARE\MELVIRIX\SW1DND-RMESIF\APP";
        /// <summary>
        /// On a 64-bit OS the key is read under Wow6432Node, the registry view for 32-bit programs;
        /// on other systems the plain SOFTWARE path is used.
        /// </summary>
        private static readonly string REG_KeyLangPath64 = @"SOFTWARE\Wow6432Node\MELVIRIX\SW1DND-RMESIF\App";
        private static readonly string REG_Language = @"Language";
        /// <summary>
        /// Cache filled by GetLanguageInfo; while it stays empty, every call opens the registry
        /// again.
        /// </summary>
        private static string m_Language = string.Empty;

        #region パラメータ取得

        /// <summary>
        /// GetCultureNameInfoメソッド
        /// </summary>
        /// <returns>CultureInfo.Name</returns>
        internal static string GetCultureNameInfo()
        {
            string cultureName = string.Empty;
            string language = GetLanguageInfo();
            // Only the exact values "Japanese" and "English" map to fixed cultures. Any other
            // value, or null when the key or value is missing, falls back to the current thread's
            // culture name.
            switch (language)
            {
                case "Japanese":
                    cultureName = "ja-JP";
                    break;
                case "English":
                    cultureName = "en-US";
                    break;
                default:
                    cultureName = Thread.CurrentThread.CurrentCulture.Name;
                    break;
            }
            return cultureName;
        }

		/// <summary>
        /// GetLanguageInfoメソッド
        /// </summary>
        /// <returns>言語設定</returns>
		internal static string GetLanguageInfo()
		{
			if (!string.IsNullOrEmpty(m_Language))
			{
				return m_Language;
			}
			string KeyLangPath;
			if (Environment.Is64BitOperatingSystem)
			{
				KeyLangPath = REG_KeyLangPath64;
			}
			else
			{
				KeyLangPath = REG_KeyLangPath;
			}
			RegistryKey regKey = Registry.LocalMachine.OpenSubKey(KeyLangPath);
			if (regKey != null)
			{
				// If the key exists but the value does not, GetValue returns null, so the cache
				// stays empty and the next call reads the registry again.
				m_Language = (string)regKey.GetValue(REG_Language);
				regKey.Close();
			}
			return m_Language;
        }
        #endregion
    }
} 
