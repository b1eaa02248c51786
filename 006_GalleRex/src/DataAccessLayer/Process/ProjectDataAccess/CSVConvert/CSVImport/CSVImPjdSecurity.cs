/*
 * Supplies the user authentication flag during security CSV import, mapping its text to a stored
 * code.
 */
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// PDセキュリティ取込クラス
    /// </summary>
    internal static class CSVImPjdSecurity
    {
        /// <summary>
        /// 認証フラグを取得します
        /// </summary>
        /// <param name="infoBase"></param>
        /// <returns></returns>
        internal static object GetAuthenticationFlg(InfoBase infoBase)
        {
            InfoPjdSecurity bufInfo = infoBase as InfoPjdSecurity;

            // Defaults to the import table's value for the export table's code-0 text; only text
            // found in the import table replaces it.
            object retObject = CSVImCommon.dicFlag[CSVExCommon.dicFlag[(ushort)0]];
            if (CSVImCommon.dicFlag.ContainsKey(bufInfo.UseUserAuth))
            {
                retObject = CSVImCommon.dicFlag[bufInfo.UseUserAuth];
            }

            return retObject;
        }
    }
}
