/*
 * Supplies the host name during user LAN settings CSV import, converted to upper case.
 */
using System;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// PDユーザLAN設定CSV取込クラス
    /// </summary>	
    internal static class CSVImPjdNetwork
    {
        /// <summary>
        /// ホスト名称を取得します。
        /// </summary>
        /// <param name="infoBase"></param>
        /// <returns></returns>
        internal static object GetHostName(InfoBase infoBase)
        {
            InfoPjdNetwork bufInfo = infoBase as InfoPjdNetwork;

            // ToUpper uses the current culture; a null HostName, or an argument that is not an
            // InfoPjdNetwork, throws NullReferenceException.
            return bufInfo.HostName.ToUpper();
        }
    }
}
