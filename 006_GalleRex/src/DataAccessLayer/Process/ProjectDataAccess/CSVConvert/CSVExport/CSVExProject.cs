/*
 * Supplies the project-block CSV columns: the format version, plus the InfoProject's name and
 * comment, each returned as a string from an InfoBase argument.
 */
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// プロジェクトファイルのブロック
    /// </summary>
    static class CSVExProject
    {
        /// <summary>
        /// CSVファイル書式バージョンの設定
        /// ※常に３
        /// </summary>
        internal static string GetCsvFormatVersion(InfoBase infoBase)
        {
            // The argument is ignored and the format version is the constant 3, so this getter
            // never fails, even on null.
            string version = 3.ToString();

            return version;
        }

        /// <summary>
        /// プロジェクトファイルの「プロジェクト名」の「プロジェクト名」の設定
        /// </summary>
        internal static string GetProjectName(InfoBase infoBase)
        {
            InfoProject infoProject = infoBase as InfoProject;

            return infoProject.ProjectName;
        }

        /// <summary>
        /// プロジェクトファイルの「プロジェクト名」の「コメント」の設定
        /// </summary>
        internal static string GetComment(InfoBase infoBase)
        {
            InfoProject infoProject = infoBase as InfoProject;

            return infoProject.Comment;
        }
    }
}
