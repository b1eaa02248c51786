using System;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// CSVファイルを開けない（アクセス権がない、使用中など）ことを表す例外
    /// </summary>
    internal class CSVImCannotOpenException : Exception
    {
    }
}
