/*
 * Static accessors that hand the project-information values of an InfoPjdProjectInfo, received as
 * InfoBase, to the import. Each method casts the object and returns one property boxed as object,
 * with no parsing or defaults.
 */
using DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// プロジェクト情報プロジェクトデータインポートクラス
    /// </summary>
    internal static class CSVImPjdProjectInfo
    {
        #region public関数
        #region CommonLayer.DataAccessLayer.CSVHandlerMES.ImportProjectData.ProjectInfo に移行
        /// <summary>
        /// 最終更新日を返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>最終更新日</returns>
        internal static object GetLastUpdateDate(InfoBase infoBase)
        {
            // A non-InfoPjdProjectInfo argument makes the as cast null, and every method here then
            // throws NullReferenceException on the property read.
            InfoPjdProjectInfo info = infoBase as InfoPjdProjectInfo;
            // The last update date is taken from the info object's NowDate property.
            object rtn = info.NowDate;
            return rtn;
        }

        /// <summary>
        /// メジャーバージョンを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>メジャーバージョン</returns>
        internal static object GetMajorVersion(InfoBase infoBase)
        {
            InfoPjdProjectInfo info = infoBase as InfoPjdProjectInfo;
            // Major and minor version are returned as two separate values, exactly as the info
            // object holds them.
            object rtn = info.MajorVersion;
            return rtn;
        }

        /// <summary>
        /// マイナーバージョンを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>マイナーバージョン</returns>
        internal static object GetMinorVersion(InfoBase infoBase)
        {
            InfoPjdProjectInfo info = infoBase as InfoPjdProjectInfo;
            object rtn = info.MinorVersion;
            return rtn;
        }

        /// <summary>
        /// プロジェクト名を返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>プロジェクト名</returns>
        internal static object GetProjectName(InfoBase infoBase)
        {
            InfoPjdProjectInfo info = infoBase as InfoPjdProjectInfo;
            // The project name, and the comment below, are passed through with no trimming and no
            // default for null.
            object rtn = info.ProjectName;
            return rtn;
        }

        /// <summary>
        /// コメントを返す
        /// </summary>
        /// <param name="infoBase">情報クラス</param>
        /// <returns>コメント</returns>
        internal static object GetComment(InfoBase infoBase)
        {
            InfoPjdProjectInfo info = infoBase as InfoPjdProjectInfo;
            object rtn =info.Comment;
            return rtn;
        }
        #endregion
        #endregion
    }
}
