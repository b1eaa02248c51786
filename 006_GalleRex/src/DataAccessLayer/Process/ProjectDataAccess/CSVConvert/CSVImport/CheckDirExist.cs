/*
 * Checks that the folder the user selected for import exists, returning DIR_NOT_EXIST_FAILED if it
 * does not and OK otherwise.
 */
using System.Windows.Forms;

using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;
using DataAccessLayer.Properties;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// フォルダ存在チェック用クラス
    /// </summary>
    internal class CheckDirExist : CheckBase
    {
        /// <summary>
        /// ユーザ選択フォルダの存在チェックを行います。
        /// </summary>
        /// <returns></returns>
        internal override Result MainCheck()
        {
            Result retResult = Result.OK;
            bool flagDirExist = true;

            // The path comes from the shared CSVPathDataManager instance, so it must be set before
            // this check runs.
            string dirPath = CSVPathDataManager.Instance.GetUserSelectPath();

            flagDirExist = CSVFileAccessor.CheckFolderExists(dirPath);

            if( !flagDirExist )
            {
                retResult = Result.DIR_NOT_EXIST_FAILED;
            }

            return retResult;
        }

    }
}
