
/*
 * Declares SingleProject as a SingleBase subclass that adds no members.
 */
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    internal class SingleProject : SingleBase
    {
    }
}
