/*
 * Returns FILE_AUTH_FAILED when the folder path held by CSVPathDataManager as the user's selection
 * fails CheckFolderReadAuth, and OK otherwise.
 */
using System.Windows.Forms;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
  class CheckDirAuth : CheckBase
  {
    internal override Result MainCheck()
    {
      Result ret = Result.OK;
      bool authResult = true;

      string dir = CSVPathDataManager.Instance.GetUserSelectPath();
      authResult = CSVFileAccessor.CheckFolderReadAuth(dir);

      if (!authResult)
      {
        ret = Result.FILE_AUTH_FAILED;
      }
      return ret;
    }
  }
}
