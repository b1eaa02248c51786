/*
 * Turns numeric unit error codes and detail-error fields into resource text and name strings
 * through static lookup tables, with no methods. ECODE2INFO maps an error code to a triple of
 * name, information and plan text from Properties.UnitErrors. COMMUTESTERRMSG gives its own plan
 * text for some codes, and RequierErrorCode lists codes whose data output is skipped; every code
 * in both also has an ECODE2INFO entry. Detail data is read in two steps: m_errorDetailDataList
 * maps a (category, index) pair to String or Enum handling, and for Enum m_enumList maps the raw
 * value to a name string. m_detailErrorTitle gives each category a heading name.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Diagnose
{
    #region ユニットエラー情報仕様

    /// <summary>
    /// Every table here is a static field, and its initializer runs once, in textual order, the
    /// first time the class is touched. The ECODE2INFO tuples keep whatever the
    /// Properties.UnitErrors getters returned at that moment, and reads of the dictionary never
    /// call them again. Keys are ulong values written in decimal that equal the hex in their
    /// resource names, for example 6144 is 0x1800 and 7194 is 0x1C1A. Line order does not matter to
    /// lookups, which is why 0x18FE can sit before 0x18F0. The dictionaries are filled by Add, so a
    /// repeated key throws during type initialization and leaves the class unusable for the rest of
    /// the process. Nothing in this class reads the DebugList ints 0 to 4.
    /// </summary>
    public static class UnitErrorInfo
    {
        #region 定数定義
        /// <summary>
        /// デバッグリストを定義する定数
        /// </summary>
        internal static class DebugList
        {
            /// <summary> アクションログ出力する </summary>
            public const int ActionLog = 0;
            /// <summary> 詳細ログ出力する </summary>
            public const int DetailLog = 1;

            /// <summary> デバイスにデータを自前で出力し、ユニット停止 </summary>
            public const int OutputDataStopDeviceMemory = 2;
            /// <summary> データベースにデータを自前で出力し、ユニット停止 </summary>
            public const int OutputDataStopDB = 3;
            /// <summary> 自らを停止する </summary>
            public const int StartingStop = 4;
        }

        #endregion

        #region メンバ変数
        /// <summary>
        /// ECodeとエラー情報の対応付け情報
        /// </summary>
        internal static Dictionary<ulong, System.Tuple<string, string, string>> ECODE2INFO = new Dictionary<ulong, System.Tuple<string, string, string>>()
        {
			{ 6144, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1800_NAME, Properties.UnitErrors.ERRINFO_0x1800_INFO, Properties.UnitErrors.ERRINFO_0x1800_PLAN) }
			, { 6145, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1801_NAME, Properties.UnitErrors.ERRINFO_0x1801_INFO, Properties.UnitErrors.ERRINFO_0x1801_PLAN) }
			, { 6146, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1802_NAME, Properties.UnitErrors.ERRINFO_0x1802_INFO, Properties.UnitErrors.ERRINFO_0x1802_PLAN) }
			, { 6147, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1803_NAME, Properties.UnitErrors.ERRINFO_0x1803_INFO, Properties.UnitErrors.ERRINFO_0x1803_PLAN) }
			, { 6148, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1804_NAME, Properties.UnitErrors.ERRINFO_0x1804_INFO, Properties.UnitErrors.ERRINFO_0x1804_PLAN) }
			, { 6149, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1805_NAME, Properties.UnitErrors.ERRINFO_0x1805_INFO, Properties.UnitErrors.ERRINFO_0x1805_PLAN) }
			, { 6150, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1806_NAME, Properties.UnitErrors.ERRINFO_0x1806_INFO, Properties.UnitErrors.ERRINFO_0x1806_PLAN) }
			, { 6151, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1807_NAME, Properties.UnitErrors.ERRINFO_0x1807_INFO, Properties.UnitErrors.ERRINFO_0x1807_PLAN) }
			, { 6152, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1808_NAME, Properties.UnitErrors.ERRINFO_0x1808_INFO, Properties.UnitErrors.ERRINFO_0x1808_PLAN) }
			, { 6153, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1809_NAME, Properties.UnitErrors.ERRINFO_0x1809_INFO, Properties.UnitErrors.ERRINFO_0x1809_PLAN) }
			, { 6154, Tuple.Create(Properties.UnitErrors.ERRINFO_0x180A_NAME, Properties.UnitErrors.ERRINFO_0x180A_INFO, Properties.UnitErrors.ERRINFO_0x180A_PLAN) }
			, { 6155, Tuple.Create(Properties.UnitErrors.ERRINFO_0x180B_NAME, Properties.UnitErrors.ERRINFO_0x180B_INFO, Properties.UnitErrors.ERRINFO_0x180B_PLAN) }
			, { 6156, Tuple.Create(Properties.UnitErrors.ERRINFO_0x180C_NAME, Properties.UnitErrors.ERRINFO_0x180C_INFO, Properties.UnitErrors.ERRINFO_0x180C_PLAN) }
			, { 6157, Tuple.Create(Properties.UnitErrors.ERRINFO_0x180D_NAME, Properties.UnitErrors.ERRINFO_0x180D_INFO, Properties.UnitErrors.ERRINFO_0x180D_PLAN) }
			, { 6158, Tuple.Create(Properties.UnitErrors.ERRINFO_0x180E_NAME, Properties.UnitErrors.ERRINFO_0x180E_INFO, Properties.UnitErrors.ERRINFO_0x180E_PLAN) }
			, { 6159, Tuple.Create(Properties.UnitErrors.ERRINFO_0x180F_NAME, Properties.UnitErrors.ERRINFO_0x180F_INFO, Properties.UnitErrors.ERRINFO_0x180F_PLAN) }
			, { 6160, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1810_NAME, Properties.UnitErrors.ERRINFO_0x1810_INFO, Properties.UnitErrors.ERRINFO_0x1810_PLAN) }
			, { 6161, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1811_NAME, Properties.UnitErrors.ERRINFO_0x1811_INFO, Properties.UnitErrors.ERRINFO_0x1811_PLAN) }
			, { 6162, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1812_NAME, Properties.UnitErrors.ERRINFO_0x1812_INFO, Properties.UnitErrors.ERRINFO_0x1812_PLAN) }
			, { 6163, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1813_NAME, Properties.UnitErrors.ERRINFO_0x1813_INFO, Properties.UnitErrors.ERRINFO_0x1813_PLAN) }
			, { 6164, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1814_NAME, Properties.UnitErrors.ERRINFO_0x1814_INFO, Properties.UnitErrors.ERRINFO_0x1814_PLAN) }
			, { 6165, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1815_NAME, Properties.UnitErrors.ERRINFO_0x1815_INFO, Properties.UnitErrors.ERRINFO_0x1815_PLAN) }
			, { 6166, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1816_NAME, Properties.UnitErrors.ERRINFO_0x1816_INFO, Properties.UnitErrors.ERRINFO_0x1816_PLAN) }
			, { 6167, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1817_NAME, Properties.UnitErrors.ERRINFO_0x1817_INFO, Properties.UnitErrors.ERRINFO_0x1817_PLAN) }
			, { 6168, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1818_NAME, Properties.UnitErrors.ERRINFO_0x1818_INFO, Properties.UnitErrors.ERRINFO_0x1818_PLAN) }
			, { 6169, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1819_NAME, Properties.UnitErrors.ERRINFO_0x1819_INFO, Properties.UnitErrors.ERRINFO_0x1819_PLAN) }
			, { 6170, Tuple.Create(Properties.UnitErrors.ERRINFO_0x181A_NAME, Properties.UnitErrors.ERRINFO_0x181A_INFO, Properties.UnitErrors.ERRINFO_0x181A_PLAN) }
			, { 6171, Tuple.Create(Properties.UnitErrors.ERRINFO_0x181B_NAME, Properties.UnitErrors.ERRINFO_0x181B_INFO, Properties.UnitErrors.ERRINFO_0x181B_PLAN) }
			, { 6172, Tuple.Create(Properties.UnitErrors.ERRINFO_0x181C_NAME, Properties.UnitErrors.ERRINFO_0x181C_INFO, Properties.UnitErrors.ERRINFO_0x181C_PLAN) }
			, { 6173, Tuple.Create(Properties.UnitErrors.ERRINFO_0x181D_NAME, Properties.UnitErrors.ERRINFO_0x181D_INFO, Properties.UnitErrors.ERRINFO_0x181D_PLAN) }
			, { 6174, Tuple.Create(Properties.UnitErrors.ERRINFO_0x181E_NAME, Properties.UnitErrors.ERRINFO_0x181E_INFO, Properties.UnitErrors.ERRINFO_0x181E_PLAN) }
			, { 6175, Tuple.Create(Properties.UnitErrors.ERRINFO_0x181F_NAME, Properties.UnitErrors.ERRINFO_0x181F_INFO, Properties.UnitErrors.ERRINFO_0x181F_PLAN) }
			, { 6176, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1820_NAME, Properties.UnitErrors.ERRINFO_0x1820_INFO, Properties.UnitErrors.ERRINFO_0x1820_PLAN) }
			, { 6177, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1821_NAME, Properties.UnitErrors.ERRINFO_0x1821_INFO, Properties.UnitErrors.ERRINFO_0x1821_PLAN) }
			, { 6178, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1822_NAME, Properties.UnitErrors.ERRINFO_0x1822_INFO, Properties.UnitErrors.ERRINFO_0x1822_PLAN) }
			, { 6179, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1823_NAME, Properties.UnitErrors.ERRINFO_0x1823_INFO, Properties.UnitErrors.ERRINFO_0x1823_PLAN) }
			, { 6180, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1824_NAME, Properties.UnitErrors.ERRINFO_0x1824_INFO, Properties.UnitErrors.ERRINFO_0x1824_PLAN) }
			, { 6398, Tuple.Create(Properties.UnitErrors.ERRINFO_0x18FE_NAME, Properties.UnitErrors.ERRINFO_0x18FE_INFO, Properties.UnitErrors.ERRINFO_0x18FE_PLAN) }
			, { 6384, Tuple.Create(Properties.UnitErrors.ERRINFO_0x18F0_NAME, Properties.UnitErrors.ERRINFO_0x18F0_INFO, Properties.UnitErrors.ERRINFO_0x18F0_PLAN) }
			, { 6399, Tuple.Create(Properties.UnitErrors.ERRINFO_0x18FF_NAME, Properties.UnitErrors.ERRINFO_0x18FF_INFO, Properties.UnitErrors.ERRINFO_0x18FF_PLAN) }
			, { 6400, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1900_NAME, Properties.UnitErrors.ERRINFO_0x1900_INFO, Properties.UnitErrors.ERRINFO_0x1900_PLAN) }
			, { 6401, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1901_NAME, Properties.UnitErrors.ERRINFO_0x1901_INFO, Properties.UnitErrors.ERRINFO_0x1901_PLAN) }
			, { 6402, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1902_NAME, Properties.UnitErrors.ERRINFO_0x1902_INFO, Properties.UnitErrors.ERRINFO_0x1902_PLAN) }
			, { 6403, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1903_NAME, Properties.UnitErrors.ERRINFO_0x1903_INFO, Properties.UnitErrors.ERRINFO_0x1903_PLAN) }
			, { 6404, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1904_NAME, Properties.UnitErrors.ERRINFO_0x1904_INFO, Properties.UnitErrors.ERRINFO_0x1904_PLAN) }
			, { 6405, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1905_NAME, Properties.UnitErrors.ERRINFO_0x1905_INFO, Properties.UnitErrors.ERRINFO_0x1905_PLAN) }
			, { 6406, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1906_NAME, Properties.UnitErrors.ERRINFO_0x1906_INFO, Properties.UnitErrors.ERRINFO_0x1906_PLAN) }
			, { 6407, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1907_NAME, Properties.UnitErrors.ERRINFO_0x1907_INFO, Properties.UnitErrors.ERRINFO_0x1907_PLAN) }
			, { 6408, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1908_NAME, Properties.UnitErrors.ERRINFO_0x1908_INFO, Properties.UnitErrors.ERRINFO_0x1908_PLAN) }
			, { 6409, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1909_NAME, Properties.UnitErrors.ERRINFO_0x1909_INFO, Properties.UnitErrors.ERRINFO_0x1909_PLAN) }
			, { 6410, Tuple.Create(Properties.UnitErrors.ERRINFO_0x190A_NAME, Properties.UnitErrors.ERRINFO_0x190A_INFO, Properties.UnitErrors.ERRINFO_0x190A_PLAN) }
			, { 6411, Tuple.Create(Properties.UnitErrors.ERRINFO_0x190B_NAME, Properties.UnitErrors.ERRINFO_0x190B_INFO, Properties.UnitErrors.ERRINFO_0x190B_PLAN) }
			, { 6412, Tuple.Create(Properties.UnitErrors.ERRINFO_0x190C_NAME, Properties.UnitErrors.ERRINFO_0x190C_INFO, Properties.UnitErrors.ERRINFO_0x190C_PLAN) }
			, { 6413, Tuple.Create(Properties.UnitErrors.ERRINFO_0x190D_NAME, Properties.UnitErrors.ERRINFO_0x190D_INFO, Properties.UnitErrors.ERRINFO_0x190D_PLAN) }
			, { 6414, Tuple.Create(Properties.UnitErrors.ERRINFO_0x190E_NAME, Properties.UnitErrors.ERRINFO_0x190E_INFO, Properties.UnitErrors.ERRINFO_0x190E_PLAN) }
			, { 6415, Tuple.Create(Properties.UnitErrors.ERRINFO_0x190F_NAME, Properties.UnitErrors.ERRINFO_0x190F_INFO, Properties.UnitErrors.ERRINFO_0x190F_PLAN) }
			, { 6416, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1910_NAME, Properties.UnitErrors.ERRINFO_0x1910_INFO, Properties.UnitErrors.ERRINFO_0x1910_PLAN) }
			, { 6417, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1911_NAME, Properties.UnitErrors.ERRINFO_0x1911_INFO, Properties.UnitErrors.ERRINFO_0x1911_PLAN) }
			, { 6418, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1912_NAME, Properties.UnitErrors.ERRINFO_0x1912_INFO, Properties.UnitErrors.ERRINFO_0x1912_PLAN) }
			, { 6449, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1931_NAME, Properties.UnitErrors.ERRINFO_0x1931_INFO, Properties.UnitErrors.ERRINFO_0x1931_PLAN) }
			, { 6464, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1940_NAME, Properties.UnitErrors.ERRINFO_0x1940_INFO, Properties.UnitErrors.ERRINFO_0x1940_PLAN) }
			, { 6465, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1941_NAME, Properties.UnitErrors.ERRINFO_0x1941_INFO, Properties.UnitErrors.ERRINFO_0x1941_PLAN) }
			, { 6466, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1942_NAME, Properties.UnitErrors.ERRINFO_0x1942_INFO, Properties.UnitErrors.ERRINFO_0x1942_PLAN) }
			, { 6467, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1943_NAME, Properties.UnitErrors.ERRINFO_0x1943_INFO, Properties.UnitErrors.ERRINFO_0x1943_PLAN) }
			, { 6468, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1944_NAME, Properties.UnitErrors.ERRINFO_0x1944_INFO, Properties.UnitErrors.ERRINFO_0x1944_PLAN) }
			, { 6528, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1980_NAME, Properties.UnitErrors.ERRINFO_0x1980_INFO, Properties.UnitErrors.ERRINFO_0x1980_PLAN) }
			, { 6529, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1981_NAME, Properties.UnitErrors.ERRINFO_0x1981_INFO, Properties.UnitErrors.ERRINFO_0x1981_PLAN) }
			, { 6544, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1990_NAME, Properties.UnitErrors.ERRINFO_0x1990_INFO, Properties.UnitErrors.ERRINFO_0x1990_PLAN) }
			, { 6592, Tuple.Create(Properties.UnitErrors.ERRINFO_0x19C0_NAME, Properties.UnitErrors.ERRINFO_0x19C0_INFO, Properties.UnitErrors.ERRINFO_0x19C0_PLAN) }
			, { 6593, Tuple.Create(Properties.UnitErrors.ERRINFO_0x19C1_NAME, Properties.UnitErrors.ERRINFO_0x19C1_INFO, Properties.UnitErrors.ERRINFO_0x19C1_PLAN) }
			, { 6624, Tuple.Create(Properties.UnitErrors.ERRINFO_0x19E0_NAME, Properties.UnitErrors.ERRINFO_0x19E0_INFO, Properties.UnitErrors.ERRINFO_0x19E0_PLAN) }
			, { 6912, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1B00_NAME, Properties.UnitErrors.ERRINFO_0x1B00_INFO, Properties.UnitErrors.ERRINFO_0x1B00_PLAN) }
			, { 6913, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1B01_NAME, Properties.UnitErrors.ERRINFO_0x1B01_INFO, Properties.UnitErrors.ERRINFO_0x1B01_PLAN) }
			, { 6914, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1B02_NAME, Properties.UnitErrors.ERRINFO_0x1B02_INFO, Properties.UnitErrors.ERRINFO_0x1B02_PLAN) }
			, { 6915, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1B03_NAME, Properties.UnitErrors.ERRINFO_0x1B03_INFO, Properties.UnitErrors.ERRINFO_0x1B03_PLAN) }
			, { 6916, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1B04_NAME, Properties.UnitErrors.ERRINFO_0x1B04_INFO, Properties.UnitErrors.ERRINFO_0x1B04_PLAN) }
			, { 6917, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1B05_NAME, Properties.UnitErrors.ERRINFO_0x1B05_INFO, Properties.UnitErrors.ERRINFO_0x1B05_PLAN) }
			, { 6918, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1B06_NAME, Properties.UnitErrors.ERRINFO_0x1B06_INFO, Properties.UnitErrors.ERRINFO_0x1B06_PLAN) }
			, { 7168, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C00_NAME, Properties.UnitErrors.ERRINFO_0x1C00_INFO, Properties.UnitErrors.ERRINFO_0x1C00_PLAN) }
			, { 7169, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C01_NAME, Properties.UnitErrors.ERRINFO_0x1C01_INFO, Properties.UnitErrors.ERRINFO_0x1C01_PLAN) }
			, { 7170, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C02_NAME, Properties.UnitErrors.ERRINFO_0x1C02_INFO, Properties.UnitErrors.ERRINFO_0x1C02_PLAN) }
			, { 7171, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C03_NAME, Properties.UnitErrors.ERRINFO_0x1C03_INFO, Properties.UnitErrors.ERRINFO_0x1C03_PLAN) }
			, { 7172, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C04_NAME, Properties.UnitErrors.ERRINFO_0x1C04_INFO, Properties.UnitErrors.ERRINFO_0x1C04_PLAN) }
			, { 7173, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C05_NAME, Properties.UnitErrors.ERRINFO_0x1C05_INFO, Properties.UnitErrors.ERRINFO_0x1C05_PLAN) }
			, { 7174, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C06_NAME, Properties.UnitErrors.ERRINFO_0x1C06_INFO, Properties.UnitErrors.ERRINFO_0x1C06_PLAN) }
			, { 7175, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C07_NAME, Properties.UnitErrors.ERRINFO_0x1C07_INFO, Properties.UnitErrors.ERRINFO_0x1C07_PLAN) }
			, { 7176, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C08_NAME, Properties.UnitErrors.ERRINFO_0x1C08_INFO, Properties.UnitErrors.ERRINFO_0x1C08_PLAN) }
			, { 7177, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C09_NAME, Properties.UnitErrors.ERRINFO_0x1C09_INFO, Properties.UnitErrors.ERRINFO_0x1C09_PLAN) }
			, { 7178, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C0A_NAME, Properties.UnitErrors.ERRINFO_0x1C0A_INFO, Properties.UnitErrors.ERRINFO_0x1C0A_PLAN) }
			, { 7179, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C0B_NAME, Properties.UnitErrors.ERRINFO_0x1C0B_INFO, Properties.UnitErrors.ERRINFO_0x1C0B_PLAN) }
			, { 7180, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C0C_NAME, Properties.UnitErrors.ERRINFO_0x1C0C_INFO, Properties.UnitErrors.ERRINFO_0x1C0C_PLAN) }
			, { 7181, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C0D_NAME, Properties.UnitErrors.ERRINFO_0x1C0D_INFO, Properties.UnitErrors.ERRINFO_0x1C0D_PLAN) }
			, { 7182, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C0E_NAME, Properties.UnitErrors.ERRINFO_0x1C0E_INFO, Properties.UnitErrors.ERRINFO_0x1C0E_PLAN) }
			, { 7183, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C0F_NAME, Properties.UnitErrors.ERRINFO_0x1C0F_INFO, Properties.UnitErrors.ERRINFO_0x1C0F_PLAN) }
			, { 7184, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C10_NAME, Properties.UnitErrors.ERRINFO_0x1C10_INFO, Properties.UnitErrors.ERRINFO_0x1C10_PLAN) }
			, { 7185, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C11_NAME, Properties.UnitErrors.ERRINFO_0x1C11_INFO, Properties.UnitErrors.ERRINFO_0x1C11_PLAN) }
			, { 7186, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C12_NAME, Properties.UnitErrors.ERRINFO_0x1C12_INFO, Properties.UnitErrors.ERRINFO_0x1C12_PLAN) }
			, { 7187, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C13_NAME, Properties.UnitErrors.ERRINFO_0x1C13_INFO, Properties.UnitErrors.ERRINFO_0x1C13_PLAN) }
			, { 7188, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C14_NAME, Properties.UnitErrors.ERRINFO_0x1C14_INFO, Properties.UnitErrors.ERRINFO_0x1C14_PLAN) }
			, { 7189, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C15_NAME, Properties.UnitErrors.ERRINFO_0x1C15_INFO, Properties.UnitErrors.ERRINFO_0x1C15_PLAN) }
			, { 7190, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C16_NAME, Properties.UnitErrors.ERRINFO_0x1C16_INFO, Properties.UnitErrors.ERRINFO_0x1C16_PLAN) }
			, { 7191, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C17_NAME, Properties.UnitErrors.ERRINFO_0x1C17_INFO, Properties.UnitErrors.ERRINFO_0x1C17_PLAN) }
			, { 7192, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C18_NAME, Properties.UnitErrors.ERRINFO_0x1C18_INFO, Properties.UnitErrors.ERRINFO_0x1C18_PLAN) }
			, { 7193, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C19_NAME, Properties.UnitErrors.ERRINFO_0x1C19_INFO, Properties.UnitErrors.ERRINFO_0x1C19_PLAN) }
			, { 7194, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C1A_NAME, Properties.UnitErrors.ERRINFO_0x1C1A_INFO, Properties.UnitErrors.ERRINFO_0x1C1A_PLAN) }
			, { 7195, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C1B_NAME, Properties.UnitErrors.ERRINFO_0x1C1B_INFO, Properties.UnitErrors.ERRINFO_0x1C1B_PLAN) }
			, { 7196, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C1C_NAME, Properties.UnitErrors.ERRINFO_0x1C1C_INFO, Properties.UnitErrors.ERRINFO_0x1C1C_PLAN) }
			, { 7197, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C1D_NAME, Properties.UnitErrors.ERRINFO_0x1C1D_INFO, Properties.UnitErrors.ERRINFO_0x1C1D_PLAN) }
			, { 7198, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C1E_NAME, Properties.UnitErrors.ERRINFO_0x1C1E_INFO, Properties.UnitErrors.ERRINFO_0x1C1E_PLAN) }
			, { 7199, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C1F_NAME, Properties.UnitErrors.ERRINFO_0x1C1F_INFO, Properties.UnitErrors.ERRINFO_0x1C1F_PLAN) }
			, { 7200, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C20_NAME, Properties.UnitErrors.ERRINFO_0x1C20_INFO, Properties.UnitErrors.ERRINFO_0x1C20_PLAN) }
			, { 7201, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C21_NAME, Properties.UnitErrors.ERRINFO_0x1C21_INFO, Properties.UnitErrors.ERRINFO_0x1C21_PLAN) }
			, { 7202, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C22_NAME, Properties.UnitErrors.ERRINFO_0x1C22_INFO, Properties.UnitErrors.ERRINFO_0x1C22_PLAN) }
			, { 7203, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C23_NAME, Properties.UnitErrors.ERRINFO_0x1C23_INFO, Properties.UnitErrors.ERRINFO_0x1C23_PLAN) }
			, { 7204, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C24_NAME, Properties.UnitErrors.ERRINFO_0x1C24_INFO, Properties.UnitErrors.ERRINFO_0x1C24_PLAN) }
			, { 7205, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C25_NAME, Properties.UnitErrors.ERRINFO_0x1C25_INFO, Properties.UnitErrors.ERRINFO_0x1C25_PLAN) }
			, { 7206, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C26_NAME, Properties.UnitErrors.ERRINFO_0x1C26_INFO, Properties.UnitErrors.ERRINFO_0x1C26_PLAN) }
			, { 7207, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C27_NAME, Properties.UnitErrors.ERRINFO_0x1C27_INFO, Properties.UnitErrors.ERRINFO_0x1C27_PLAN) }
			, { 7208, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C28_NAME, Properties.UnitErrors.ERRINFO_0x1C28_INFO, Properties.UnitErrors.ERRINFO_0x1C28_PLAN) }
			, { 7209, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C29_NAME, Properties.UnitErrors.ERRINFO_0x1C29_INFO, Properties.UnitErrors.ERRINFO_0x1C29_PLAN) }
			, { 7210, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C2A_NAME, Properties.UnitErrors.ERRINFO_0x1C2A_INFO, Properties.UnitErrors.ERRINFO_0x1C2A_PLAN) }
			, { 7211, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C2B_NAME, Properties.UnitErrors.ERRINFO_0x1C2B_INFO, Properties.UnitErrors.ERRINFO_0x1C2B_PLAN) }
			, { 7212, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C2C_NAME, Properties.UnitErrors.ERRINFO_0x1C2C_INFO, Properties.UnitErrors.ERRINFO_0x1C2C_PLAN) }
			, { 7213, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C2D_NAME, Properties.UnitErrors.ERRINFO_0x1C2D_INFO, Properties.UnitErrors.ERRINFO_0x1C2D_PLAN) }
			, { 7214, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C2E_NAME, Properties.UnitErrors.ERRINFO_0x1C2E_INFO, Properties.UnitErrors.ERRINFO_0x1C2E_PLAN) }
			, { 7215, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C2F_NAME, Properties.UnitErrors.ERRINFO_0x1C2F_INFO, Properties.UnitErrors.ERRINFO_0x1C2F_PLAN) }
			, { 7216, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C30_NAME, Properties.UnitErrors.ERRINFO_0x1C30_INFO, Properties.UnitErrors.ERRINFO_0x1C30_PLAN) }
			, { 7217, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C31_NAME, Properties.UnitErrors.ERRINFO_0x1C31_INFO, Properties.UnitErrors.ERRINFO_0x1C31_PLAN) }
			, { 7218, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C32_NAME, Properties.UnitErrors.ERRINFO_0x1C32_INFO, Properties.UnitErrors.ERRINFO_0x1C32_PLAN) }
			, { 7219, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C33_NAME, Properties.UnitErrors.ERRINFO_0x1C33_INFO, Properties.UnitErrors.ERRINFO_0x1C33_PLAN) }
			, { 7220, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C34_NAME, Properties.UnitErrors.ERRINFO_0x1C34_INFO, Properties.UnitErrors.ERRINFO_0x1C34_PLAN) }
			, { 7221, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C35_NAME, Properties.UnitErrors.ERRINFO_0x1C35_INFO, Properties.UnitErrors.ERRINFO_0x1C35_PLAN) }
			, { 7222, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C36_NAME, Properties.UnitErrors.ERRINFO_0x1C36_INFO, Properties.UnitErrors.ERRINFO_0x1C36_PLAN) }
			, { 7223, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C37_NAME, Properties.UnitErrors.ERRINFO_0x1C37_INFO, Properties.UnitErrors.ERRINFO_0x1C37_PLAN) }
			, { 7224, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C38_NAME, Properties.UnitErrors.ERRINFO_0x1C38_INFO, Properties.UnitErrors.ERRINFO_0x1C38_PLAN) }
			, { 7225, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C39_NAME, Properties.UnitErrors.ERRINFO_0x1C39_INFO, Properties.UnitErrors.ERRINFO_0x1C39_PLAN) }
			, { 7226, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C3A_NAME, Properties.UnitErrors.ERRINFO_0x1C3A_INFO, Properties.UnitErrors.ERRINFO_0x1C3A_PLAN) }
			, { 7227, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C3B_NAME, Properties.UnitErrors.ERRINFO_0x1C3B_INFO, Properties.UnitErrors.ERRINFO_0x1C3B_PLAN) }
			, { 7228, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C3C_NAME, Properties.UnitErrors.ERRINFO_0x1C3C_INFO, Properties.UnitErrors.ERRINFO_0x1C3C_PLAN) }
			, { 7229, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C3D_NAME, Properties.UnitErrors.ERRINFO_0x1C3D_INFO, Properties.UnitErrors.ERRINFO_0x1C3D_PLAN) }
			, { 7230, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C3E_NAME, Properties.UnitErrors.ERRINFO_0x1C3E_INFO, Properties.UnitErrors.ERRINFO_0x1C3E_PLAN) }
			, { 7231, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C3F_NAME, Properties.UnitErrors.ERRINFO_0x1C3F_INFO, Properties.UnitErrors.ERRINFO_0x1C3F_PLAN) }
			, { 7232, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C40_NAME, Properties.UnitErrors.ERRINFO_0x1C40_INFO, Properties.UnitErrors.ERRINFO_0x1C40_PLAN) }
			, { 7233, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C41_NAME, Properties.UnitErrors.ERRINFO_0x1C41_INFO, Properties.UnitErrors.ERRINFO_0x1C41_PLAN) }
			, { 7234, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C42_NAME, Properties.UnitErrors.ERRINFO_0x1C42_INFO, Properties.UnitErrors.ERRINFO_0x1C42_PLAN) }
			, { 7235, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C43_NAME, Properties.UnitErrors.ERRINFO_0x1C43_INFO, Properties.UnitErrors.ERRINFO_0x1C43_PLAN) }
			, { 7236, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C44_NAME, Properties.UnitErrors.ERRINFO_0x1C44_INFO, Properties.UnitErrors.ERRINFO_0x1C44_PLAN) }
			, { 7237, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C45_NAME, Properties.UnitErrors.ERRINFO_0x1C45_INFO, Properties.UnitErrors.ERRINFO_0x1C45_PLAN) }
			, { 7238, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C46_NAME, Properties.UnitErrors.ERRINFO_0x1C46_INFO, Properties.UnitErrors.ERRINFO_0x1C46_PLAN) }
			, { 7239, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C47_NAME, Properties.UnitErrors.ERRINFO_0x1C47_INFO, Properties.UnitErrors.ERRINFO_0x1C47_PLAN) }
			, { 7240, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C48_NAME, Properties.UnitErrors.ERRINFO_0x1C48_INFO, Properties.UnitErrors.ERRINFO_0x1C48_PLAN) }
			, { 7241, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C49_NAME, Properties.UnitErrors.ERRINFO_0x1C49_INFO, Properties.UnitErrors.ERRINFO_0x1C49_PLAN) }
			, { 7242, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C4A_NAME, Properties.UnitErrors.ERRINFO_0x1C4A_INFO, Properties.UnitErrors.ERRINFO_0x1C4A_PLAN) }
			, { 7243, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C4B_NAME, Properties.UnitErrors.ERRINFO_0x1C4B_INFO, Properties.UnitErrors.ERRINFO_0x1C4B_PLAN) }
			, { 7244, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C4C_NAME, Properties.UnitErrors.ERRINFO_0x1C4C_INFO, Properties.UnitErrors.ERRINFO_0x1C4C_PLAN) }
			, { 7245, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C4D_NAME, Properties.UnitErrors.ERRINFO_0x1C4D_INFO, Properties.UnitErrors.ERRINFO_0x1C4D_PLAN) }
			, { 7246, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C4E_NAME, Properties.UnitErrors.ERRINFO_0x1C4E_INFO, Properties.UnitErrors.ERRINFO_0x1C4E_PLAN) }
			, { 7247, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C4F_NAME, Properties.UnitErrors.ERRINFO_0x1C4F_INFO, Properties.UnitErrors.ERRINFO_0x1C4F_PLAN) }
			, { 7248, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C50_NAME, Properties.UnitErrors.ERRINFO_0x1C50_INFO, Properties.UnitErrors.ERRINFO_0x1C50_PLAN) }
			, { 7249, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C51_NAME, Properties.UnitErrors.ERRINFO_0x1C51_INFO, Properties.UnitErrors.ERRINFO_0x1C51_PLAN) }
			, { 7250, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C52_NAME, Properties.UnitErrors.ERRINFO_0x1C52_INFO, Properties.UnitErrors.ERRINFO_0x1C52_PLAN) }
			, { 7251, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C53_NAME, Properties.UnitErrors.ERRINFO_0x1C53_INFO, Properties.UnitErrors.ERRINFO_0x1C53_PLAN) }
			, { 7252, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C54_NAME, Properties.UnitErrors.ERRINFO_0x1C54_INFO, Properties.UnitErrors.ERRINFO_0x1C54_PLAN) }
			, { 7253, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C55_NAME, Properties.UnitErrors.ERRINFO_0x1C55_INFO, Properties.UnitErrors.ERRINFO_0x1C55_PLAN) }
			, { 7254, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C56_NAME, Properties.UnitErrors.ERRINFO_0x1C56_INFO, Properties.UnitErrors.ERRINFO_0x1C56_PLAN) }
			, { 7255, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C57_NAME, Properties.UnitErrors.ERRINFO_0x1C57_INFO, Properties.UnitErrors.ERRINFO_0x1C57_PLAN) }
			, { 7256, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C58_NAME, Properties.UnitErrors.ERRINFO_0x1C58_INFO, Properties.UnitErrors.ERRINFO_0x1C58_PLAN) }
			, { 7257, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1C59_NAME, Properties.UnitErrors.ERRINFO_0x1C59_INFO, Properties.UnitErrors.ERRINFO_0x1C59_PLAN) }
			, { 7424, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D00_NAME, Properties.UnitErrors.ERRINFO_0x1D00_INFO, Properties.UnitErrors.ERRINFO_0x1D00_PLAN) }
			, { 7425, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D01_NAME, Properties.UnitErrors.ERRINFO_0x1D01_INFO, Properties.UnitErrors.ERRINFO_0x1D01_PLAN) }
			, { 7426, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D02_NAME, Properties.UnitErrors.ERRINFO_0x1D02_INFO, Properties.UnitErrors.ERRINFO_0x1D02_PLAN) }
			, { 7427, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D03_NAME, Properties.UnitErrors.ERRINFO_0x1D03_INFO, Properties.UnitErrors.ERRINFO_0x1D03_PLAN) }
			, { 7428, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D04_NAME, Properties.UnitErrors.ERRINFO_0x1D04_INFO, Properties.UnitErrors.ERRINFO_0x1D04_PLAN) }
			, { 7429, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D05_NAME, Properties.UnitErrors.ERRINFO_0x1D05_INFO, Properties.UnitErrors.ERRINFO_0x1D05_PLAN) }
			, { 7430, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D06_NAME, Properties.UnitErrors.ERRINFO_0x1D06_INFO, Properties.UnitErrors.ERRINFO_0x1D06_PLAN) }
			, { 7431, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D07_NAME, Properties.UnitErrors.ERRINFO_0x1D07_INFO, Properties.UnitErrors.ERRINFO_0x1D07_PLAN) }
			, { 7432, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D08_NAME, Properties.UnitErrors.ERRINFO_0x1D08_INFO, Properties.UnitErrors.ERRINFO_0x1D08_PLAN) }
			, { 7433, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D09_NAME, Properties.UnitErrors.ERRINFO_0x1D09_INFO, Properties.UnitErrors.ERRINFO_0x1D09_PLAN) }
			, { 7434, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D0A_NAME, Properties.UnitErrors.ERRINFO_0x1D0A_INFO, Properties.UnitErrors.ERRINFO_0x1D0A_PLAN) }
			, { 7435, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D0B_NAME, Properties.UnitErrors.ERRINFO_0x1D0B_INFO, Properties.UnitErrors.ERRINFO_0x1D0B_PLAN) }
			, { 7436, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D0C_NAME, Properties.UnitErrors.ERRINFO_0x1D0C_INFO, Properties.UnitErrors.ERRINFO_0x1D0C_PLAN) }
			, { 7437, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D0D_NAME, Properties.UnitErrors.ERRINFO_0x1D0D_INFO, Properties.UnitErrors.ERRINFO_0x1D0D_PLAN) }
			, { 7438, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D0E_NAME, Properties.UnitErrors.ERRINFO_0x1D0E_INFO, Properties.UnitErrors.ERRINFO_0x1D0E_PLAN) }
			, { 7439, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D0F_NAME, Properties.UnitErrors.ERRINFO_0x1D0F_INFO, Properties.UnitErrors.ERRINFO_0x1D0F_PLAN) }
			, { 7440, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D10_NAME, Properties.UnitErrors.ERRINFO_0x1D10_INFO, Properties.UnitErrors.ERRINFO_0x1D10_PLAN) }
			, { 7441, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D11_NAME, Properties.UnitErrors.ERRINFO_0x1D11_INFO, Properties.UnitErrors.ERRINFO_0x1D11_PLAN) }
			, { 7442, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D12_NAME, Properties.UnitErrors.ERRINFO_0x1D12_INFO, Properties.UnitErrors.ERRINFO_0x1D12_PLAN) }
			, { 7552, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D80_NAME, Properties.UnitErrors.ERRINFO_0x1D80_INFO, Properties.UnitErrors.ERRINFO_0x1D80_PLAN) }
			, { 7553, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D81_NAME, Properties.UnitErrors.ERRINFO_0x1D81_INFO, Properties.UnitErrors.ERRINFO_0x1D81_PLAN) }
			, { 7554, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D82_NAME, Properties.UnitErrors.ERRINFO_0x1D82_INFO, Properties.UnitErrors.ERRINFO_0x1D82_PLAN) }
			, { 7555, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D83_NAME, Properties.UnitErrors.ERRINFO_0x1D83_INFO, Properties.UnitErrors.ERRINFO_0x1D83_PLAN) }
			, { 7556, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D84_NAME, Properties.UnitErrors.ERRINFO_0x1D84_INFO, Properties.UnitErrors.ERRINFO_0x1D84_PLAN) }
			, { 7557, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D85_NAME, Properties.UnitErrors.ERRINFO_0x1D85_INFO, Properties.UnitErrors.ERRINFO_0x1D85_PLAN) }
			, { 7558, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D86_NAME, Properties.UnitErrors.ERRINFO_0x1D86_INFO, Properties.UnitErrors.ERRINFO_0x1D86_PLAN) }
			, { 7559, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D87_NAME, Properties.UnitErrors.ERRINFO_0x1D87_INFO, Properties.UnitErrors.ERRINFO_0x1D87_PLAN) }
			, { 7560, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D88_NAME, Properties.UnitErrors.ERRINFO_0x1D88_INFO, Properties.UnitErrors.ERRINFO_0x1D88_PLAN) }
			, { 7561, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D89_NAME, Properties.UnitErrors.ERRINFO_0x1D89_INFO, Properties.UnitErrors.ERRINFO_0x1D89_PLAN) }
			, { 7562, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1D8A_NAME, Properties.UnitErrors.ERRINFO_0x1D8A_INFO, Properties.UnitErrors.ERRINFO_0x1D8A_PLAN) }
			, { 7680, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1E00_NAME, Properties.UnitErrors.ERRINFO_0x1E00_INFO, Properties.UnitErrors.ERRINFO_0x1E00_PLAN) }
			, { 7681, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1E01_NAME, Properties.UnitErrors.ERRINFO_0x1E01_INFO, Properties.UnitErrors.ERRINFO_0x1E01_PLAN) }
			, { 7682, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1E02_NAME, Properties.UnitErrors.ERRINFO_0x1E02_INFO, Properties.UnitErrors.ERRINFO_0x1E02_PLAN) }
			, { 7683, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1E03_NAME, Properties.UnitErrors.ERRINFO_0x1E03_INFO, Properties.UnitErrors.ERRINFO_0x1E03_PLAN) }
			, { 7684, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1E04_NAME, Properties.UnitErrors.ERRINFO_0x1E04_INFO, Properties.UnitErrors.ERRINFO_0x1E04_PLAN) }
			, { 7685, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1E05_NAME, Properties.UnitErrors.ERRINFO_0x1E05_INFO, Properties.UnitErrors.ERRINFO_0x1E05_PLAN) }
			, { 7686, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1E06_NAME, Properties.UnitErrors.ERRINFO_0x1E06_INFO, Properties.UnitErrors.ERRINFO_0x1E06_PLAN) }
			, { 7687, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1E07_NAME, Properties.UnitErrors.ERRINFO_0x1E07_INFO, Properties.UnitErrors.ERRINFO_0x1E07_PLAN) }
			, { 7688, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1E08_NAME, Properties.UnitErrors.ERRINFO_0x1E08_INFO, Properties.UnitErrors.ERRINFO_0x1E08_PLAN) }
			, { 7936, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1F00_NAME, Properties.UnitErrors.ERRINFO_0x1F00_INFO, Properties.UnitErrors.ERRINFO_0x1F00_PLAN) }
			, { 7937, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1F01_NAME, Properties.UnitErrors.ERRINFO_0x1F01_INFO, Properties.UnitErrors.ERRINFO_0x1F01_PLAN) }
			, { 7941, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1F05_NAME, Properties.UnitErrors.ERRINFO_0x1F05_INFO, Properties.UnitErrors.ERRINFO_0x1F05_PLAN) }
			, { 7944, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1F08_NAME, Properties.UnitErrors.ERRINFO_0x1F08_INFO, Properties.UnitErrors.ERRINFO_0x1F08_PLAN) }
			, { 7945, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1F09_NAME, Properties.UnitErrors.ERRINFO_0x1F09_INFO, Properties.UnitErrors.ERRINFO_0x1F09_PLAN) }
			, { 7946, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1F0A_NAME, Properties.UnitErrors.ERRINFO_0x1F0A_INFO, Properties.UnitErrors.ERRINFO_0x1F0A_PLAN) }
			, { 7947, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1F0B_NAME, Properties.UnitErrors.ERRINFO_0x1F0B_INFO, Properties.UnitErrors.ERRINFO_0x1F0B_PLAN) }
			, { 7968, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1F20_NAME, Properties.UnitErrors.ERRINFO_0x1F20_INFO, Properties.UnitErrors.ERRINFO_0x1F20_PLAN) }
			, { 7969, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1F21_NAME, Properties.UnitErrors.ERRINFO_0x1F21_INFO, Properties.UnitErrors.ERRINFO_0x1F21_PLAN) }
			, { 8003, Tuple.Create(Properties.UnitErrors.ERRINFO_0x1F43_NAME, Properties.UnitErrors.ERRINFO_0x1F43_INFO, Properties.UnitErrors.ERRINFO_0x1F43_PLAN) }
			, { 8481, Tuple.Create(Properties.UnitErrors.ERRINFO_0x2121_NAME, Properties.UnitErrors.ERRINFO_0x2121_INFO, Properties.UnitErrors.ERRINFO_0x2121_PLAN) }
			, { 9280, Tuple.Create(Properties.UnitErrors.ERRINFO_0x2440_NAME, Properties.UnitErrors.ERRINFO_0x2440_INFO, Properties.UnitErrors.ERRINFO_0x2440_PLAN) }
			, { 9296, Tuple.Create(Properties.UnitErrors.ERRINFO_0x2450_NAME, Properties.UnitErrors.ERRINFO_0x2450_INFO, Properties.UnitErrors.ERRINFO_0x2450_PLAN) }
			, { 9408, Tuple.Create(Properties.UnitErrors.ERRINFO_0x24C0_NAME, Properties.UnitErrors.ERRINFO_0x24C0_INFO, Properties.UnitErrors.ERRINFO_0x24C0_PLAN) }
			, { 9409, Tuple.Create(Properties.UnitErrors.ERRINFO_0x24C1_NAME, Properties.UnitErrors.ERRINFO_0x24C1_INFO, Properties.UnitErrors.ERRINFO_0x24C1_PLAN) }
			, { 9410, Tuple.Create(Properties.UnitErrors.ERRINFO_0x24C2_NAME, Properties.UnitErrors.ERRINFO_0x24C2_INFO, Properties.UnitErrors.ERRINFO_0x24C2_PLAN) }
			, { 9411, Tuple.Create(Properties.UnitErrors.ERRINFO_0x24C3_NAME, Properties.UnitErrors.ERRINFO_0x24C3_INFO, Properties.UnitErrors.ERRINFO_0x24C3_PLAN) }
			, { 9412, Tuple.Create(Properties.UnitErrors.ERRINFO_0x24C4_NAME, Properties.UnitErrors.ERRINFO_0x24C4_INFO, Properties.UnitErrors.ERRINFO_0x24C4_PLAN) }
			, { 9413, Tuple.Create(Properties.UnitErrors.ERRINFO_0x24C5_NAME, Properties.UnitErrors.ERRINFO_0x24C5_INFO, Properties.UnitErrors.ERRINFO_0x24C5_PLAN) }
			, { 9414, Tuple.Create(Properties.UnitErrors.ERRINFO_0x24C6_NAME, Properties.UnitErrors.ERRINFO_0x24C6_INFO, Properties.UnitErrors.ERRINFO_0x24C6_PLAN) }
			, { 9416, Tuple.Create(Properties.UnitErrors.ERRINFO_0x24C8_NAME, Properties.UnitErrors.ERRINFO_0x24C8_INFO, Properties.UnitErrors.ERRINFO_0x24C8_PLAN) }
			, { 9440, Tuple.Create(Properties.UnitErrors.ERRINFO_0x24E0_NAME, Properties.UnitErrors.ERRINFO_0x24E0_INFO, Properties.UnitErrors.ERRINFO_0x24E0_PLAN) }
			, { 12304, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3010_NAME, Properties.UnitErrors.ERRINFO_0x3010_INFO, Properties.UnitErrors.ERRINFO_0x3010_PLAN) }
			, { 12336, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3030_NAME, Properties.UnitErrors.ERRINFO_0x3030_INFO, Properties.UnitErrors.ERRINFO_0x3030_PLAN) }
			, { 12352, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3040_NAME, Properties.UnitErrors.ERRINFO_0x3040_INFO, Properties.UnitErrors.ERRINFO_0x3040_PLAN) }
			, { 12368, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3050_NAME, Properties.UnitErrors.ERRINFO_0x3050_INFO, Properties.UnitErrors.ERRINFO_0x3050_PLAN) }
			, { 12369, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3051_NAME, Properties.UnitErrors.ERRINFO_0x3051_INFO, Properties.UnitErrors.ERRINFO_0x3051_PLAN) }
			, { 12370, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3052_NAME, Properties.UnitErrors.ERRINFO_0x3052_INFO, Properties.UnitErrors.ERRINFO_0x3052_PLAN) }
			, { 12371, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3053_NAME, Properties.UnitErrors.ERRINFO_0x3053_INFO, Properties.UnitErrors.ERRINFO_0x3053_PLAN) }
			, { 12372, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3054_NAME, Properties.UnitErrors.ERRINFO_0x3054_INFO, Properties.UnitErrors.ERRINFO_0x3054_PLAN) }
			, { 12373, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3055_NAME, Properties.UnitErrors.ERRINFO_0x3055_INFO, Properties.UnitErrors.ERRINFO_0x3055_PLAN) }
			, { 12384, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3060_NAME, Properties.UnitErrors.ERRINFO_0x3060_INFO, Properties.UnitErrors.ERRINFO_0x3060_PLAN) }
			, { 12400, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3070_NAME, Properties.UnitErrors.ERRINFO_0x3070_INFO, Properties.UnitErrors.ERRINFO_0x3070_PLAN) }
			, { 12416, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3080_NAME, Properties.UnitErrors.ERRINFO_0x3080_INFO, Properties.UnitErrors.ERRINFO_0x3080_PLAN) }
			, { 12448, Tuple.Create(Properties.UnitErrors.ERRINFO_0x30A0_NAME, Properties.UnitErrors.ERRINFO_0x30A0_INFO, Properties.UnitErrors.ERRINFO_0x30A0_PLAN) }
			, { 12449, Tuple.Create(Properties.UnitErrors.ERRINFO_0x30A1_NAME, Properties.UnitErrors.ERRINFO_0x30A1_INFO, Properties.UnitErrors.ERRINFO_0x30A1_PLAN) }
			, { 12464, Tuple.Create(Properties.UnitErrors.ERRINFO_0x30B0_NAME, Properties.UnitErrors.ERRINFO_0x30B0_INFO, Properties.UnitErrors.ERRINFO_0x30B0_PLAN) }
			, { 12465, Tuple.Create(Properties.UnitErrors.ERRINFO_0x30B1_NAME, Properties.UnitErrors.ERRINFO_0x30B1_INFO, Properties.UnitErrors.ERRINFO_0x30B1_PLAN) }
			, { 12466, Tuple.Create(Properties.UnitErrors.ERRINFO_0x30B2_NAME, Properties.UnitErrors.ERRINFO_0x30B2_INFO, Properties.UnitErrors.ERRINFO_0x30B2_PLAN) }
			, { 12467, Tuple.Create(Properties.UnitErrors.ERRINFO_0x30B3_NAME, Properties.UnitErrors.ERRINFO_0x30B3_INFO, Properties.UnitErrors.ERRINFO_0x30B3_PLAN) }
			, { 12468, Tuple.Create(Properties.UnitErrors.ERRINFO_0x30B4_NAME, Properties.UnitErrors.ERRINFO_0x30B4_INFO, Properties.UnitErrors.ERRINFO_0x30B4_PLAN) }
			, { 12480, Tuple.Create(Properties.UnitErrors.ERRINFO_0x30C0_NAME, Properties.UnitErrors.ERRINFO_0x30C0_INFO, Properties.UnitErrors.ERRINFO_0x30C0_PLAN) }
			, { 12496, Tuple.Create(Properties.UnitErrors.ERRINFO_0x30D0_NAME, Properties.UnitErrors.ERRINFO_0x30D0_INFO, Properties.UnitErrors.ERRINFO_0x30D0_PLAN) }
			, { 12497, Tuple.Create(Properties.UnitErrors.ERRINFO_0x30D1_NAME, Properties.UnitErrors.ERRINFO_0x30D1_INFO, Properties.UnitErrors.ERRINFO_0x30D1_PLAN) }
			, { 12498, Tuple.Create(Properties.UnitErrors.ERRINFO_0x30D2_NAME, Properties.UnitErrors.ERRINFO_0x30D2_INFO, Properties.UnitErrors.ERRINFO_0x30D2_PLAN) }
			, { 12499, Tuple.Create(Properties.UnitErrors.ERRINFO_0x30D3_NAME, Properties.UnitErrors.ERRINFO_0x30D3_INFO, Properties.UnitErrors.ERRINFO_0x30D3_PLAN) }
			, { 12512, Tuple.Create(Properties.UnitErrors.ERRINFO_0x30E0_NAME, Properties.UnitErrors.ERRINFO_0x30E0_INFO, Properties.UnitErrors.ERRINFO_0x30E0_PLAN) }
			, { 13824, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3600_NAME, Properties.UnitErrors.ERRINFO_0x3600_INFO, Properties.UnitErrors.ERRINFO_0x3600_PLAN) }
			, { 13825, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3601_NAME, Properties.UnitErrors.ERRINFO_0x3601_INFO, Properties.UnitErrors.ERRINFO_0x3601_PLAN) }
			, { 13826, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3602_NAME, Properties.UnitErrors.ERRINFO_0x3602_INFO, Properties.UnitErrors.ERRINFO_0x3602_PLAN) }
			, { 13827, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3603_NAME, Properties.UnitErrors.ERRINFO_0x3603_INFO, Properties.UnitErrors.ERRINFO_0x3603_PLAN) }
			, { 13828, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3604_NAME, Properties.UnitErrors.ERRINFO_0x3604_INFO, Properties.UnitErrors.ERRINFO_0x3604_PLAN) }
			, { 13829, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3605_NAME, Properties.UnitErrors.ERRINFO_0x3605_INFO, Properties.UnitErrors.ERRINFO_0x3605_PLAN) }
			, { 13830, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3606_NAME, Properties.UnitErrors.ERRINFO_0x3606_INFO, Properties.UnitErrors.ERRINFO_0x3606_PLAN) }
			, { 13831, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3607_NAME, Properties.UnitErrors.ERRINFO_0x3607_INFO, Properties.UnitErrors.ERRINFO_0x3607_PLAN) }
			, { 13832, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3608_NAME, Properties.UnitErrors.ERRINFO_0x3608_INFO, Properties.UnitErrors.ERRINFO_0x3608_PLAN) }
			, { 13833, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3609_NAME, Properties.UnitErrors.ERRINFO_0x3609_INFO, Properties.UnitErrors.ERRINFO_0x3609_PLAN) }
			, { 13834, Tuple.Create(Properties.UnitErrors.ERRINFO_0x360A_NAME, Properties.UnitErrors.ERRINFO_0x360A_INFO, Properties.UnitErrors.ERRINFO_0x360A_PLAN) }
			, { 13835, Tuple.Create(Properties.UnitErrors.ERRINFO_0x360B_NAME, Properties.UnitErrors.ERRINFO_0x360B_INFO, Properties.UnitErrors.ERRINFO_0x360B_PLAN) }
			, { 13836, Tuple.Create(Properties.UnitErrors.ERRINFO_0x360C_NAME, Properties.UnitErrors.ERRINFO_0x360C_INFO, Properties.UnitErrors.ERRINFO_0x360C_PLAN) }
			, { 13837, Tuple.Create(Properties.UnitErrors.ERRINFO_0x360D_NAME, Properties.UnitErrors.ERRINFO_0x360D_INFO, Properties.UnitErrors.ERRINFO_0x360D_PLAN) }
			, { 13838, Tuple.Create(Properties.UnitErrors.ERRINFO_0x360E_NAME, Properties.UnitErrors.ERRINFO_0x360E_INFO, Properties.UnitErrors.ERRINFO_0x360E_PLAN) }
			, { 13839, Tuple.Create(Properties.UnitErrors.ERRINFO_0x360F_NAME, Properties.UnitErrors.ERRINFO_0x360F_INFO, Properties.UnitErrors.ERRINFO_0x360F_PLAN) }
			, { 13840, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3610_NAME, Properties.UnitErrors.ERRINFO_0x3610_INFO, Properties.UnitErrors.ERRINFO_0x3610_PLAN) }
			, { 13841, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3611_NAME, Properties.UnitErrors.ERRINFO_0x3611_INFO, Properties.UnitErrors.ERRINFO_0x3611_PLAN) }
			, { 13842, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3612_NAME, Properties.UnitErrors.ERRINFO_0x3612_INFO, Properties.UnitErrors.ERRINFO_0x3612_PLAN) }
			, { 13843, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3613_NAME, Properties.UnitErrors.ERRINFO_0x3613_INFO, Properties.UnitErrors.ERRINFO_0x3613_PLAN) }
			, { 13844, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3614_NAME, Properties.UnitErrors.ERRINFO_0x3614_INFO, Properties.UnitErrors.ERRINFO_0x3614_PLAN) }
			, { 13845, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3615_NAME, Properties.UnitErrors.ERRINFO_0x3615_INFO, Properties.UnitErrors.ERRINFO_0x3615_PLAN) }
			, { 14080, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3700_NAME, Properties.UnitErrors.ERRINFO_0x3700_INFO, Properties.UnitErrors.ERRINFO_0x3700_PLAN) }
			, { 14081, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3701_NAME, Properties.UnitErrors.ERRINFO_0x3701_INFO, Properties.UnitErrors.ERRINFO_0x3701_PLAN) }
			, { 14082, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3702_NAME, Properties.UnitErrors.ERRINFO_0x3702_INFO, Properties.UnitErrors.ERRINFO_0x3702_PLAN) }
			, { 14083, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3703_NAME, Properties.UnitErrors.ERRINFO_0x3703_INFO, Properties.UnitErrors.ERRINFO_0x3703_PLAN) }
			, { 14084, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3704_NAME, Properties.UnitErrors.ERRINFO_0x3704_INFO, Properties.UnitErrors.ERRINFO_0x3704_PLAN) }
			, { 14208, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3780_NAME, Properties.UnitErrors.ERRINFO_0x3780_INFO, Properties.UnitErrors.ERRINFO_0x3780_PLAN) }
			, { 14209, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3781_NAME, Properties.UnitErrors.ERRINFO_0x3781_INFO, Properties.UnitErrors.ERRINFO_0x3781_PLAN) }
			, { 14210, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3782_NAME, Properties.UnitErrors.ERRINFO_0x3782_INFO, Properties.UnitErrors.ERRINFO_0x3782_PLAN) }
			, { 14211, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3783_NAME, Properties.UnitErrors.ERRINFO_0x3783_INFO, Properties.UnitErrors.ERRINFO_0x3783_PLAN) }
			, { 14212, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3784_NAME, Properties.UnitErrors.ERRINFO_0x3784_INFO, Properties.UnitErrors.ERRINFO_0x3784_PLAN) }
			, { 14213, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3785_NAME, Properties.UnitErrors.ERRINFO_0x3785_INFO, Properties.UnitErrors.ERRINFO_0x3785_PLAN) }
			, { 14214, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3786_NAME, Properties.UnitErrors.ERRINFO_0x3786_INFO, Properties.UnitErrors.ERRINFO_0x3786_PLAN) }
			, { 14336, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3800_NAME, Properties.UnitErrors.ERRINFO_0x3800_INFO, Properties.UnitErrors.ERRINFO_0x3800_PLAN) }
			, { 14337, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3801_NAME, Properties.UnitErrors.ERRINFO_0x3801_INFO, Properties.UnitErrors.ERRINFO_0x3801_PLAN) }
			, { 14338, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3802_NAME, Properties.UnitErrors.ERRINFO_0x3802_INFO, Properties.UnitErrors.ERRINFO_0x3802_PLAN) }
			, { 14339, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3803_NAME, Properties.UnitErrors.ERRINFO_0x3803_INFO, Properties.UnitErrors.ERRINFO_0x3803_PLAN) }
			, { 14340, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3804_NAME, Properties.UnitErrors.ERRINFO_0x3804_INFO, Properties.UnitErrors.ERRINFO_0x3804_PLAN) }
			, { 14341, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3805_NAME, Properties.UnitErrors.ERRINFO_0x3805_INFO, Properties.UnitErrors.ERRINFO_0x3805_PLAN) }
			, { 14464, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3880_NAME, Properties.UnitErrors.ERRINFO_0x3880_INFO, Properties.UnitErrors.ERRINFO_0x3880_PLAN) }
			, { 14465, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3881_NAME, Properties.UnitErrors.ERRINFO_0x3881_INFO, Properties.UnitErrors.ERRINFO_0x3881_PLAN) }
			, { 14466, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3882_NAME, Properties.UnitErrors.ERRINFO_0x3882_INFO, Properties.UnitErrors.ERRINFO_0x3882_PLAN) }
			, { 14592, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3900_NAME, Properties.UnitErrors.ERRINFO_0x3900_INFO, Properties.UnitErrors.ERRINFO_0x3900_PLAN) }
			, { 14593, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3901_NAME, Properties.UnitErrors.ERRINFO_0x3901_INFO, Properties.UnitErrors.ERRINFO_0x3901_PLAN) }
			, { 14594, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3902_NAME, Properties.UnitErrors.ERRINFO_0x3902_INFO, Properties.UnitErrors.ERRINFO_0x3902_PLAN) }
			, { 14595, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3903_NAME, Properties.UnitErrors.ERRINFO_0x3903_INFO, Properties.UnitErrors.ERRINFO_0x3903_PLAN) }
			, { 14624, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3920_NAME, Properties.UnitErrors.ERRINFO_0x3920_INFO, Properties.UnitErrors.ERRINFO_0x3920_PLAN) }
			, { 14625, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3921_NAME, Properties.UnitErrors.ERRINFO_0x3921_INFO, Properties.UnitErrors.ERRINFO_0x3921_PLAN) }
			, { 14656, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3940_NAME, Properties.UnitErrors.ERRINFO_0x3940_INFO, Properties.UnitErrors.ERRINFO_0x3940_PLAN) }
			, { 14660, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3944_NAME, Properties.UnitErrors.ERRINFO_0x3944_INFO, Properties.UnitErrors.ERRINFO_0x3944_PLAN) }
			, { 14661, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3945_NAME, Properties.UnitErrors.ERRINFO_0x3945_INFO, Properties.UnitErrors.ERRINFO_0x3945_PLAN) }
			, { 14662, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3946_NAME, Properties.UnitErrors.ERRINFO_0x3946_INFO, Properties.UnitErrors.ERRINFO_0x3946_PLAN) }
			, { 14663, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3947_NAME, Properties.UnitErrors.ERRINFO_0x3947_INFO, Properties.UnitErrors.ERRINFO_0x3947_PLAN) }
			, { 14664, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3948_NAME, Properties.UnitErrors.ERRINFO_0x3948_INFO, Properties.UnitErrors.ERRINFO_0x3948_PLAN) }
			, { 14688, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3960_NAME, Properties.UnitErrors.ERRINFO_0x3960_INFO, Properties.UnitErrors.ERRINFO_0x3960_PLAN) }
			, { 14704, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3970_NAME, Properties.UnitErrors.ERRINFO_0x3970_INFO, Properties.UnitErrors.ERRINFO_0x3970_PLAN) }
			, { 15120, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3B10_NAME, Properties.UnitErrors.ERRINFO_0x3B10_INFO, Properties.UnitErrors.ERRINFO_0x3B10_PLAN) }
			, { 15121, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3B11_NAME, Properties.UnitErrors.ERRINFO_0x3B11_INFO, Properties.UnitErrors.ERRINFO_0x3B11_PLAN) }
			, { 15360, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3C00_NAME, Properties.UnitErrors.ERRINFO_0x3C00_INFO, Properties.UnitErrors.ERRINFO_0x3C00_PLAN) }
			, { 15361, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3C01_NAME, Properties.UnitErrors.ERRINFO_0x3C01_INFO, Properties.UnitErrors.ERRINFO_0x3C01_PLAN) }
			, { 15362, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3C02_NAME, Properties.UnitErrors.ERRINFO_0x3C02_INFO, Properties.UnitErrors.ERRINFO_0x3C02_PLAN) }
			, { 15363, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3C03_NAME, Properties.UnitErrors.ERRINFO_0x3C03_INFO, Properties.UnitErrors.ERRINFO_0x3C03_PLAN) }
			, { 15375, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3C0F_NAME, Properties.UnitErrors.ERRINFO_0x3C0F_INFO, Properties.UnitErrors.ERRINFO_0x3C0F_PLAN) }
			, { 15394, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3C22_NAME, Properties.UnitErrors.ERRINFO_0x3C22_INFO, Properties.UnitErrors.ERRINFO_0x3C22_PLAN) }
			, { 15407, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3C2F_NAME, Properties.UnitErrors.ERRINFO_0x3C2F_INFO, Properties.UnitErrors.ERRINFO_0x3C2F_PLAN) }
			, { 15410, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3C32_NAME, Properties.UnitErrors.ERRINFO_0x3C32_INFO, Properties.UnitErrors.ERRINFO_0x3C32_PLAN) }
			, { 16129, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3F01_NAME, Properties.UnitErrors.ERRINFO_0x3F01_INFO, Properties.UnitErrors.ERRINFO_0x3F01_PLAN) }
			, { 16130, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3F02_NAME, Properties.UnitErrors.ERRINFO_0x3F02_INFO, Properties.UnitErrors.ERRINFO_0x3F02_PLAN) }
			, { 16131, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3F03_NAME, Properties.UnitErrors.ERRINFO_0x3F03_INFO, Properties.UnitErrors.ERRINFO_0x3F03_PLAN) }
			, { 16132, Tuple.Create(Properties.UnitErrors.ERRINFO_0x3F04_NAME, Properties.UnitErrors.ERRINFO_0x3F04_INFO, Properties.UnitErrors.ERRINFO_0x3F04_PLAN) }
		};
        #endregion

        #region ユーザメソッド

        /// <summary>
        ///  詳細コード情報毎のデータ型
        /// </summary>
        internal static Dictionary<System.Tuple<ushort, ushort>, System.Tuple<ushort,ushort, string>> m_errorDetailDataList = new Dictionary<Tuple<ushort, ushort>, Tuple<ushort, ushort, string>>()
        {
            {new Tuple<ushort, ushort>(DetailErrorCategory.Drive,    0),new Tuple< ushort, ushort, string >(DetailErrorDataType.Enum, DetailErrorEnumKind.DriveName, string.Empty)},
            {new Tuple<ushort, ushort>(DetailErrorCategory.Drive,    1),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_Drive_FileName")},

            {new Tuple<ushort, ushort>(DetailErrorCategory.System,  0),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_System_IONo")},
            {new Tuple<ushort, ushort>(DetailErrorCategory.System,  1),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_System_SlotNo")},
            {new Tuple<ushort, ushort>(DetailErrorCategory.System,  2),new Tuple< ushort, ushort, string >(DetailErrorDataType.Enum, DetailErrorEnumKind.BaseNo,string.Empty)},
            {new Tuple<ushort, ushort>(DetailErrorCategory.System, 3),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_System_PowerNo")},
            {new Tuple<ushort, ushort>(DetailErrorCategory.System, 4),new Tuple< ushort, ushort, string >(DetailErrorDataType.Enum, DetailErrorEnumKind.CPUNo,string.Empty)},
            {new Tuple<ushort, ushort>(DetailErrorCategory.System,  5),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_System_Network")},
            {new Tuple<ushort, ushort>(DetailErrorCategory.System,  6),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_System_StationNo")},
    
            {new Tuple<ushort, ushort>(DetailErrorCategory.Device, 0),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_Device_JobNo")},
            {new Tuple<ushort, ushort>(DetailErrorCategory.Device, 1),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_Device_DeviceNo")},
            {new Tuple<ushort, ushort>(DetailErrorCategory.Device, 2),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_Device_TagNo")},
            {new Tuple<ushort, ushort>(DetailErrorCategory.Device, 3),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_Device_TagElemNo")},

            {new Tuple<ushort, ushort>(DetailErrorCategory.Action, 0),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_Action_JobNo")},
            {new Tuple<ushort, ushort>(DetailErrorCategory.Action, 1),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_Action_PreProcessNo")},
            {new Tuple<ushort, ushort>(DetailErrorCategory.Action, 2),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_Action_MainProcessNo")},
            {new Tuple<ushort, ushort>(DetailErrorCategory.Action, 3),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_Action_PostProcessNo")},
            {new Tuple<ushort, ushort>(DetailErrorCategory.Action, 4),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_Action_OperationNo")},
            {new Tuple<ushort, ushort>(DetailErrorCategory.Action, 5),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_Action_TagNo")},
            {new Tuple<ushort, ushort>(DetailErrorCategory.Action, 6),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_Action_TagElemNo")},
            {new Tuple<ushort, ushort>(DetailErrorCategory.Action, 7),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_Action_LocalNo")},
            {new Tuple<ushort, ushort>(DetailErrorCategory.Action, 8),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_Action_GlovalNo")},
            {new Tuple<ushort, ushort>(DetailErrorCategory.Action, 9),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_Action_DeviceNo")},
            {new Tuple<ushort, ushort>(DetailErrorCategory.Action, 10),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_Action_ServerNo")},

            {new Tuple<ushort, ushort>(DetailErrorCategory.Variable, 0),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_Variable_JobNo")},
            {new Tuple<ushort, ushort>(DetailErrorCategory.Variable, 1),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_Variable_LocalNo")},
            {new Tuple<ushort, ushort>(DetailErrorCategory.Variable, 2),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_Variable_GlovalNo")},

            {new Tuple<ushort, ushort>(DetailErrorCategory.Trigger, 0),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_Trigger_JobNo")},
            {new Tuple<ushort, ushort>(DetailErrorCategory.Trigger, 1),new Tuple< ushort, ushort, string >(DetailErrorDataType.Enum, DetailErrorEnumKind.Trigger,string.Empty)},
            {new Tuple<ushort, ushort>(DetailErrorCategory.Trigger, 2),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_Trigger_TagNo")},
            {new Tuple<ushort, ushort>(DetailErrorCategory.Trigger, 3),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_Trigger_TagElemNo")},
            {new Tuple<ushort, ushort>(DetailErrorCategory.Trigger, 4),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_Trigger_LocalNo")},
            {new Tuple<ushort, ushort>(DetailErrorCategory.Trigger, 5),new Tuple< ushort, ushort, string >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_Trigger_GlovalNo")},
            {new Tuple<ushort, ushort>(DetailErrorCategory.Trigger, 6),new Tuple< ushort, ushort, string  >(DetailErrorDataType.String, DetailErrorEnumKind.Nothing, "DiagnoseCommon_Trigger_DeviceNo")},
              
            {new Tuple<ushort, ushort>(DetailErrorCategory.EzSocketAPI2 ,  1),new Tuple< ushort, ushort, string >( DetailErrorDataType.String,DetailErrorEnumKind.Nothing,"DiagnoseCommon_EzSocketAPI2_ErrorCode")},

        };
        /// <summary>
        /// 列挙型データ
        /// </summary>
        internal static Dictionary<ushort, Dictionary<ushort, string>> m_enumList = new Dictionary<ushort, Dictionary<ushort, string>>()
        {
        {
            DetailErrorEnumKind.DriveName , new Dictionary<ushort, string>() {
                {0x0000,"DiagnoseCommon_DriveName_ProgramMemory"},
				{0x0002,"DiagnoseCommon_DriveName_SDMemory"},
				{0x0003,"DiagnoseCommon_DriveName_DeviceMemory"},
				{0x0004,"DiagnoseCommon_DriveName_DataMemory"},
				}
        }
        ,
        {
            DetailErrorEnumKind.BaseNo , new Dictionary<ushort, string>() {
                {0x0000,"DiagnoseCommon_BaseNo_BasicBase"},
				{0x0001,"DiagnoseCommon_BaseNo_Base1"},
				{0x0002,"DiagnoseCommon_BaseNo_Base2"},
				{0x0003,"DiagnoseCommon_BaseNo_Base3"},
				{0x0004,"DiagnoseCommon_BaseNo_Base4"},
				{0x0005,"DiagnoseCommon_BaseNo_Base5"},
				{0x0006,"DiagnoseCommon_BaseNo_Base6"},
				{0x0007,"DiagnoseCommon_BaseNo_Base7"},
                    }
        }
        ,   
        {
            DetailErrorEnumKind.CPUNo , new Dictionary<ushort, string>() {
                {0x0001,"DiagnoseCommon_CPUNo_CPU1"},
				{0x0002,"DiagnoseCommon_CPUNo_CPU2"},
				{0x0003,"DiagnoseCommon_CPUNo_CPU3"},
				{0x0004,"DiagnoseCommon_CPUNo_CPU4"},
				}
        },
        {
            DetailErrorEnumKind.Trigger , new Dictionary<ushort, string>() {
                {0x1, "DiagnoseCommon_Trigger_ValueWatch"},
                {0x2,"DiagnoseCommon_Trigger_FixedTime"},
                {0x3,"DiagnoseCommon_Trigger_Cycle"},
                {0x4,"DiagnoseCommon_Trigger_UnitState"},
				{0x5,"DiagnoseCommon_Trigger_HandShake"},
					{0x6,"DiagnoseCommon_Trigger_ValueChanged"}
                            }
        }
        };

        /// <summary>
        /// Dictionary CreateDetailLogをコードのとぴっく表示文字列格納Dictionary        /// </summary>
        /// <remarks>
        /// key:Dictionaryデータ名
        /// Value：表示名
        /// </remarks>
        internal static Dictionary<ushort, string> m_detailErrorTitle = new Dictionary<ushort, string>()
        {
            {DetailErrorCategory.Drive,"DiagnoseCommon_Info_Drive"},
            {DetailErrorCategory.System,"DiagnoseCommon_Info_System"},
            {DetailErrorCategory.CPU,"DiagnoseCommon_Info_CPU"},
            {DetailErrorCategory.Device,"DiagnoseCommon_Info_Detail1"},
            {DetailErrorCategory.Action,"DiagnoseCommon_Info_Detail1"},
            {DetailErrorCategory.Variable,"DiagnoseCommon_Info_Detail1"},
            {DetailErrorCategory.Trigger,"DiagnoseCommon_Info_Detail1"},
            {DetailErrorCategory.EzSocketAPI,"DiagnoseCommon_Info_Detail3"},
            {DetailErrorCategory.MES,"DiagnoseCommon_Info_Detail3"},
            {DetailErrorCategory.EzSocketAPI2,"DiagnoseCommon_Info_Detail3"},
        };

        /// <summary>
        /// お知らせセンター通信テストエラーメッセージ対応辞書
        /// </summary>
        internal static Dictionary<ushort, string> COMMUTESTERRMSG = new Dictionary<ushort, string>()
        { 
            {0x1C1A, Properties.UnitErrors.ERRINFO_COMMUTEST_PLAN_DBSERVER},
            {0x1C22, Properties.UnitErrors.ERRINFO_COMMUTEST_PLAN_DBSERVER2},
            {0x1C29, Properties.UnitErrors.ERRINFO_COMMUTEST_PLAN_TIMEOUT},

            {0x1D00, Properties.UnitErrors.ERRINFO_COMMUTEST_PLAN_APPSERVER},
            {0x1D01, Properties.UnitErrors.ERRINFO_COMMUTEST_PLAN_APPSERVER},
            {0x1D04, Properties.UnitErrors.ERRINFO_COMMUTEST_PLAN_APPSERVER},
            {0x1D06, Properties.UnitErrors.ERRINFO_COMMUTEST_PLAN_APPSERVER},
            {0x1D07, Properties.UnitErrors.ERRINFO_COMMUTEST_PLAN_APPSERVER},
            {0x1D08, Properties.UnitErrors.ERRINFO_COMMUTEST_PLAN_APPSERVER},
            {0x1D09, Properties.UnitErrors.ERRINFO_COMMUTEST_PLAN_APPSERVER},
            {0x1D0A, Properties.UnitErrors.ERRINFO_COMMUTEST_PLAN_APPSERVER},
            {0x1D0B, Properties.UnitErrors.ERRINFO_COMMUTEST_PLAN_APPSERVER},
            {0x1D0C, Properties.UnitErrors.ERRINFO_COMMUTEST_PLAN_APPSERVER},
            {0x1D0D, Properties.UnitErrors.ERRINFO_COMMUTEST_PLAN_APPSERVER},
            {0x1D0E, Properties.UnitErrors.ERRINFO_COMMUTEST_PLAN_APPSERVER}        
        };

        /// <summary>
        /// データ出力をスキップするエラーコードリスト
        /// </summary>
        internal static List<ushort> RequierErrorCode = new List<ushort>()
        {
			0x18F0			
			,0x1901
			,0x1902
			,0x1903
			,0x1904
			,0x1905
			,0x1906
			,0x1907
			,0x1908
			,0x1909
			,0x190A
			,0x190B
			,0x190C
			,0x190D
			,0x190E
			,0x190F
		};

        #endregion
        #region  プライベートクラス

        /// <summary>
        /// エラー情報の詳細コード
        /// </summary>
        private static class DetailErrorCategory
        {

            /// <summary>
            /// DetailErrorCategory is private, so code outside UnitErrorInfo cannot name these
            /// constants and must build category keys from the raw numbers, 0x0002 in this case.
            /// This category has two detail fields. Index 0 is an Enum read through DriveName, so a
            /// raw value of 0x0003 gives "DiagnoseCommon_DriveName_DeviceMemory". Index 1 is a
            /// String named "DiagnoseCommon_Drive_FileName". Its heading in m_detailErrorTitle is
            /// "DiagnoseCommon_Info_Drive".
            /// </summary>
            public const ushort Drive = 0x0002;
            /// <summary>
            /// This category has seven fields at indexes 0 to 6. Indexes 2 and 4 are Enums read
            /// through BaseNo and CPUNo, and the other five are Strings. As a traced example, key
            /// (0x0005, 2) gives (Enum, 0x0002, empty), and m_enumList[0x0002][0x0003] then gives
            /// "DiagnoseCommon_BaseNo_Base3". The CPUNo set starts at 0x0001, so a raw value of 0
            /// at index 4 has no name in m_enumList.
            /// </summary>
            public const ushort System = 0x0005;
            /// <summary>
            /// Only m_detailErrorTitle uses this value, with "DiagnoseCommon_Info_CPU".
            /// m_errorDetailDataList has no key whose category is 0x0008, so a heading exists here
            /// but no (0x0008, n) field lookup finds an entry.
            /// </summary>
            public const ushort CPU = 0x0008;
            /// <summary>
            /// This category has four String fields at indexes 0 to 3 and no Enum field. Its
            /// heading is "DiagnoseCommon_Info_Detail1", which Action, Variable and Trigger share,
            /// so the heading alone does not tell these four categories apart.
            /// </summary>
            public const ushort Device = 0x0065;
            /// <summary>
            /// This category has the most fields: eleven Strings at indexes 0 to 10, none of them
            /// Enums. Index 10 is the last one, so a key such as (0x0066, 11) finds no entry. Its
            /// heading is the shared "DiagnoseCommon_Info_Detail1".
            /// </summary>
            public const ushort Action = 0x0066;
            /// <summary>
            /// This category has three String fields at indexes 0 to 2. Each names a number-type
            /// field, and its heading is the shared "DiagnoseCommon_Info_Detail1".
            /// </summary>
            public const ushort Variable = 0x0067;
            /// <summary>
            /// This category has seven fields at indexes 0 to 6. Index 1 is an Enum read through
            /// DetailErrorEnumKind.Trigger (0x0004), which is a separate constant from this one
            /// (0x0068) despite the same name. A raw value of 0x3 at index 1 gives
            /// "DiagnoseCommon_Trigger_Cycle", and values outside 0x1 to 0x6 have no name. The
            /// other six fields are Strings.
            /// </summary>
            public const ushort Trigger = 0x0068;
            /// <summary>
            /// Only m_detailErrorTitle uses this value, with the heading
            /// "DiagnoseCommon_Info_Detail3". No field entries in m_errorDetailDataList carry
            /// category 0x0200.
            /// </summary>
            public const ushort EzSocketAPI = 0x0200;
            /// <summary>
            /// Like EzSocketAPI, this value appears only as a heading key, and it shares
            /// "DiagnoseCommon_Info_Detail3" with EzSocketAPI and EzSocketAPI2. No field entries
            /// carry category 0x0201.
            /// </summary>
            public const ushort MES = 0x0201;
            /// <summary>
            /// This category has a single String field at index 1, named
            /// "DiagnoseCommon_EzSocketAPI2_ErrorCode". Index 0 has no entry, unlike the other
            /// categories, whose indexes start at 0. A key of (0x0202, 0) therefore finds nothing
            /// in m_errorDetailDataList.
            /// </summary>
            public const ushort EzSocketAPI2 = 0x0202;
        }

        /// <summary>
        /// These values are the outer keys of m_enumList and appear as Item2 of
        /// m_errorDetailDataList values. The class is private, so outside code that reads Item2
        /// passes the number straight into m_enumList rather than naming these constants.
        /// DetailErrorEnumKind.Trigger and DetailErrorCategory.Trigger are different values.
        /// </summary>
        private static class DetailErrorEnumKind
        {
            /// <summary>
            /// Every String entry in m_errorDetailDataList pairs with this value. m_enumList has no
            /// key 0x0000, so no enum set is found for it.
            /// </summary>
            public const ushort Nothing = 0x0000;
            /// <summary>
            /// This is the key of the drive set, which holds the values 0x0000, 0x0002, 0x0003 and
            /// 0x0004 and has no 0x0001. Only the (Drive, 0) field uses it.
            /// </summary>
            public const ushort DriveName = 0x0001;
            /// <summary>
            /// This is the key of the base set, which holds the eight values 0x0000 through 0x0007.
            /// Only the (System, 2) field uses it.
            /// </summary>
            public const ushort BaseNo = 0x0002;
            /// <summary>
            /// This is the key of the CPU set, which holds 0x0001 through 0x0004 and has no 0x0000.
            /// Only the (System, 4) field uses it.
            /// </summary>
            public const ushort CPUNo = 0x0003;
            /// <summary>
            /// This is the key of the trigger set, which holds 0x1 through 0x6. Only the (Trigger,
            /// 1) field uses it.
            /// </summary>
            public const ushort Trigger = 0x0004;
        }

        /// <summary>
        /// This class is internal, so callers can compare Item1 of an m_errorDetailDataList value
        /// against it. Every entry keeps the same pairing: String goes with Nothing and a non-empty
        /// name, and Enum goes with a non-zero enum kind and string.Empty. Tuple&lt;ushort,
        /// ushort&gt; compares by value, so a newly built key tuple finds its entry.
        /// </summary>
        internal static class DetailErrorDataType
        {
            /// <summary>
            /// With this type, Item3 holds a "DiagnoseCommon_..." name string and Item2 is Nothing,
            /// so m_enumList is not consulted.
            /// </summary>
            public const ushort String = 0x0000;
            /// <summary>
            /// With this type, Item3 is string.Empty and Item2 picks the m_enumList set that turns
            /// the raw value into a name. Four entries use it: (Drive, 0), (System, 2), (System, 4)
            /// and (Trigger, 1).
            /// </summary>
            public const ushort Enum = 0x0001;

        }
        #endregion
    }
}
#endregion
