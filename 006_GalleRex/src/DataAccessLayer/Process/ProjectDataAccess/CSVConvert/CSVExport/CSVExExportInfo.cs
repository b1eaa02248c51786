using GalleRex.MESInterfaceUnit.AddinLayer.AMInterface;
using GalleRex.MESInterfaceUnit.AddinLayer.Common;
using GalleRex.MESInterfaceUnit.CommonLayer.Common;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /**
    @file CSVExExportInfo.cs
    @brief ExportFile出力判定クラス
 
 　 ExportFile出力判定処理を行う。
    @date 2015/11/10
    @version 1.0
    */
    static class CSVExExportInfo
    {
        #region プロジェクト名項目

        /// <summary>
        /// プロジェクト名項目を出力するかの判定
        /// </summary>
        /// <param name="infoBase">情報テーブル情報</param>
        /// <returns>true:出力する</returns>
        /// <returns>false:出力しない</returns>
        /// @date 2015.11.13
        internal static bool IsOutputProjectName(InfoBase infoBase)
        {
            // Always output; infoBase is not used.
            return true;
        }

        /// <summary>
        /// プロジェクト名項目を取得する
        /// </summary>
        /// <param name="infoBase">情報テーブル情報</param>
        /// <returns>取得値</returns>
        /// @date 2015.11.15
        internal static string GetProjectName(InfoBase infoBase)
        {
            // infoBase must be an InfoExportInfo; any other type makes the as-cast null and the
            // next line throws.
            InfoExportInfo info = infoBase as InfoExportInfo;
            string data = info.ProjectName;
            return data;
        }
        #endregion

        #region 出力日時項目

        /// <summary>
        /// 出力日時項目を出力するかの判定
        /// </summary>
        /// <param name="infoBase">情報テーブル情報</param>
        /// <returns>true:出力する</returns>
        /// <returns>false:出力しない</returns>
        /// @date 2015.11.13
        internal static bool IsOutputExportDate(InfoBase infoBase)
        {
            return true;
        }

        /// <summary>
        /// 出力日時項目を取得する
        /// </summary>
        /// <param name="infoBase">情報テーブル情報</param>
        /// <returns>取得値</returns>
        /// @date 2015.11.15
        internal static string GetExportDate(InfoBase infoBase)
        {
            // Same cast rule as GetProjectName: anything but InfoExportInfo gives null and throws.
            InfoExportInfo info = infoBase as InfoExportInfo;
            string data = info.ExportDate;
            return data;
        }
        #endregion

        #region ツールバージョン項目

        /// <summary>
        /// ツールバージョン項目を出力するかの判定
        /// </summary>
        /// <param name="infoBase">情報テーブル情報</param>
        /// <returns>true:出力する</returns>
        /// <returns>false:出力しない</returns>
        /// @date 2015.11.13
        internal static bool IsOutputToolVersion(InfoBase infoBase)
        {
            return true;
        }

        /// <summary>
        /// ツールバージョン項目を取得する
        /// </summary>
        /// <param name="infoBase">情報テーブル情報</param>
        /// <returns>取得値</returns>
        /// @date 2015.11.15
        internal static string GetToolVersion(InfoBase infoBase)
        {
            // The tool version comes from SWVersion; infoBase must be an InfoExportInfo.
            InfoExportInfo info = infoBase as InfoExportInfo;
            string data = info.SWVersion;
            return data;
        }
        #endregion

        #region ツールアドイン使用状況項目

        /// <summary>
        /// ツールアドイン使用状況項目を出力するかの判定
        /// </summary>
        /// <param name="infoBase">情報テーブル情報</param>
        /// <returns>true:出力する</returns>
        /// <returns>false:出力しない</returns>
        /// @date 2015.11.13
        internal static bool IsOutputToolAddins(InfoBase infoBase)
        {
            // Unlike the other items, this one is output only when the CSV export tool add-in is
            // in use; infoBase is ignored.
            bool result = AMAddinInfoIF.IsUsedToolAddin(TAUse.CSVEXPORT);
            return result;
        }

        /// <summary>
        /// ツールアドイン使用状況項目を取得する
        /// </summary>
        /// <param name="infoBase">情報テーブル情報</param>
        /// <returns>取得値</returns>
        /// @date 2015.11.15
        internal static string GetToolAddins(InfoBase infoBase)
        {
            // infoBase must be an InfoExportInfo, otherwise the cast gives null and reading
            // ToolAddins throws.
            InfoExportInfo info = infoBase as InfoExportInfo;
            string data = info.ToolAddins;
            return data;
        }
        #endregion
    }
}
