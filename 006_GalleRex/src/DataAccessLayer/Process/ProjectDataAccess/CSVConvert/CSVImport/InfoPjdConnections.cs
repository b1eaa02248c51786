/*
 * Supplies one fixed connection record for CONNECTIONS.csv import. InitInfo sets a single row, and
 * SetProperty fills every property with constant values that do not depend on any input data.
 */
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert;
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// PROJECT/CONNECTIONS.csv用インポートルールクラス
    /// </summary>
    internal class InfoPjdConnections : InfoBase
    {
        #region プロパティ
        internal string ConnectionId{get;private set;}
        internal string ConnectionName {get;private set;}
        internal string ConnectionTypeCode {get;private set;}
        internal string IpAddress {get;private set;}
        internal string AuthenticationFlg {get;private set;}
        internal string UserName {get;private set;}
        internal string Password {get;private set;}
        #endregion

        internal override void InitInfo()
        {
            base.InitInfo();
            m_numOfRow = 1;
        }
        internal override void SetProperty()
        {
            ConnectionId = "1";
            ConnectionName = "Connection1";
            // Stored as the enum's numeric value in text form, not as the member name.
            ConnectionTypeCode = ((ushort)CSVExport.CSVExDefine.CONNECTION_TYPE_CODE.ETHERNET).ToString();
            IpAddress = @"192.168.3.3";
            AuthenticationFlg = "ENABLE";
            UserName = string.Empty;
            Password = string.Empty;
        }
    }
}
