/*
 * Carries the details of one CSV import error and derives where the offending file and its folder
 * lie. Callers set the error code, job and action numbers, file name, line, item values and DirID.
 * FilePath and FolderPath are computed on each read by combining CSVPathDataManager's
 * user-selected path with a template from CSVErrorDefine chosen by DirID. ROOT, JOB and ACTION use
 * progressively more of JobNo, ActionNo and FileName. Any other DirID gives an empty path.
 */
using System;
using System.IO;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    internal class CSVImErrorInfo
    {
        #region プロパティ
        /// <summary>
        /// エラーコード
        /// </summary>
        internal CSVErrorDefine.IMCODE ErrorCode { get; set; }

        /// <summary>
        /// 作業部No
        /// </summary>
        internal ushort JobNo { get; set; }

        /// <summary>
        /// 着工鑑別No
        /// </summary>
        internal ushort ActionNo { get; set; }

        /// <summary>
        /// ファイル名
        /// </summary>
        internal string FileName { get; set; }

        /// <summary>
        /// 行数
        /// </summary>
        internal int Line { get; set; }

        /// <summary>
        /// 問題の項目名
        /// </summary>
        internal string ItemName { get; set; }

        /// <summary>
        /// 問題の項目の値
        /// </summary>
        internal string Value { get; set; }

        /// <summary>
        /// 参照元項目の値
        /// </summary>
        internal string Value2 { get; set; }

        /// <summary>
        /// フォルダの位置を表すID
        /// </summary>
        internal CSVExport.CSVExDefine.DIRID DirID { get; set; }

        /// <summary>
        /// エラーファイルパス
        /// </summary>
        internal string FilePath
        {
            get
            {
                string filePath;

                switch (DirID)
                {
                    case CSVExport.CSVExDefine.DIRID.ROOT:
                        // At the root level, only FileName is passed, as format argument 0.
                        filePath = Path.Combine(CSVPathDataManager.Instance.GetUserSelectPath(), string.Format(CSVErrorDefine.FILEPATH[DirID], FileName));
                        break;

                    case CSVExport.CSVExDefine.DIRID.JOB:
                        // For the JOB template, JobNo is format argument 0 and FileName is
                        // argument 1.
                        filePath = Path.Combine(CSVPathDataManager.Instance.GetUserSelectPath(), string.Format(CSVErrorDefine.FILEPATH[DirID], JobNo, FileName));
                        break;

                    case CSVExport.CSVExDefine.DIRID.ACTION:
                        // ACTION templates receive JobNo, ActionNo and FileName as format
                        // arguments 0, 1 and 2.
                        filePath = Path.Combine(CSVPathDataManager.Instance.GetUserSelectPath(), string.Format(CSVErrorDefine.FILEPATH[DirID], JobNo, ActionNo, FileName));
                        break;

                    default:
                        // DirID values outside the three cases give an empty string instead of a
                        // path.
                        filePath = string.Empty;
                        break;
                }

                return filePath;
            }
        }

        /// <summary>
        /// エラーフォルダパス
        /// </summary>
        internal string FolderPath
        {
            get
            {
                string folderPath;

                switch (DirID)
                {
                    case CSVExport.CSVExDefine.DIRID.ROOT:
                        // For ROOT the folder is the user-selected path itself, with no template
                        // applied.
                        folderPath = CSVPathDataManager.Instance.GetUserSelectPath();
                        break;

                    case CSVExport.CSVExDefine.DIRID.JOB:
                        folderPath = Path.Combine(CSVPathDataManager.Instance.GetUserSelectPath(), string.Format(CSVErrorDefine.FOLDERPATH[DirID], JobNo));
                        break;

                    case CSVExport.CSVExDefine.DIRID.ACTION:
                        folderPath = Path.Combine(CSVPathDataManager.Instance.GetUserSelectPath(), string.Format(CSVErrorDefine.FOLDERPATH[DirID], JobNo, ActionNo));
                        break;

                    default:
                        folderPath = string.Empty;
                        break;
                }

                //最終文字が区切り文字ならば削除する
                string locate = folderPath.Substring(folderPath.Length - 1);
                // Removes one trailing separator so the result looks the same whether or not the
                // base path ends with one; on Windows "D:\work\" becomes "D:\work", and only a
                // single separator is ever removed.
                if (locate.Equals(Path.DirectorySeparatorChar.ToString())) folderPath = folderPath.Substring(0, folderPath.Length - 1); 

                return folderPath;
            }
        }
        #endregion
    }
}
