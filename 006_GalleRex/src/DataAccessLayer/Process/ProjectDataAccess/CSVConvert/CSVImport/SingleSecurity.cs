using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// SECURITYの単項目チェック用クラス
    /// </summary>
    class SingleSecurity : SingleBase
    {
    }
}
