/*
 * Clears earlier export output from a root folder before a CSV export. DoProcess hands the folder
 * given to the constructor to DeleteCSVFiles. That method removes the JOB?? and ADDIN???
 * subfolders and any root file whose upper-cased name appears in the list from
 * GetRootCSVRelatedFileList. Failures come back as an exit code, not as an exception.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// CSVエクスポート：前処理クラス
    /// </summary>
    class PreProcessCSVExport
    {
        // フォルダパス（ルート）
        private string m_rootDirPath;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="rootDirPath">フォルダパス（ルート）</param>
        internal PreProcessCSVExport(string rootDirPath)
        {
            // フォルダパス（ルート）
            m_rootDirPath = rootDirPath;
        }

        /// <summary>
        /// 前処理
        /// </summary>
        /// <returns>終了コード</returns>
        internal CSVErrorDefine.EXCODE DoProcess()
        {
            // 終了コード
            var ExCode = CSVErrorDefine.EXCODE.OK;

            // CSVファイル全削除
            ExCode = this.DeleteCSVFiles(m_rootDirPath);

            // Whatever DeleteCSVFiles returns is passed up unchanged, so the OK assigned above is
            // always overwritten.
            return ExCode;
        }

        /// <summary>
        /// CSVファイル全削除
        /// </summary>
        /// <param name="path">フォルダパス（ルート）</param>
        /// <returns>終了コード</returns>
        private CSVErrorDefine.EXCODE DeleteCSVFiles(string path)
        {
            // Every file system call sits inside this try. An error partway through leaves the
            // deletions already made in place.
            try
            {
                // ディレクトリ情報
                var DirInfo = new DirectoryInfo(path);

                // ルートディレクトリ配下のファイル一覧を取得する。
                var FileInfos = DirInfo.GetFiles();

                // ルートディレクトリ配下にファイルあるか
                if (FileInfos.Length == 0)
                {
                    // Only files directly in the root are counted. A root that holds only
                    // subfolders returns OK with nothing deleted.
                    return CSVErrorDefine.EXCODE.OK;
                }

                // ＪＯＢフォルダ取得（「JOB??」）
                var JOBDirInfo = DirInfo.GetDirectories(@"JOB??", SearchOption.TopDirectoryOnly);

                // ＪＯＢ毎のフォルダを削除する。
                foreach (var SubDir in JOBDirInfo)
                {
                    // The recursive delete removes the folder together with all of its files and
                    // subfolders.
                    SubDir.Delete(true);
                }

                // アドインフォルダ取得（「ADDIN???」）
                var ADDINDirInfo = DirInfo.GetDirectories(@"ADDIN???", SearchOption.TopDirectoryOnly);

                // アドイン毎のフォルダを削除する。
                foreach (var SubDir in ADDINDirInfo)
                {
                    // Each folder matching ADDIN??? is removed recursively in the same way.
                    SubDir.Delete(true);
                }

                // ルートにあるファイル一覧を取得する。
                var RootFileInfos = DirInfo.GetFiles(@"*", SearchOption.TopDirectoryOnly);

                // ルート直下のCSVファイルリストを取得する。
                var RootCSVFileList = GetRootCSVRelatedFileList();

                // ルートにあるファイルがCSVファイルリストに含まれていたら削除する。
                foreach (var FileInfo in RootFileInfos)
                {
                    // List.Contains compares exactly, so a file is deleted only when its
                    // upper-cased name equals a list entry character for character.
                    if (RootCSVFileList.Contains(FileInfo.Name.ToUpper()))
                    {
                        // Root files not on the list, and files in any other subfolders, are left
                        // alone.
                        FileInfo.Delete();
                    }
                }
            }
            catch (IOException)
            {
                // DirectoryNotFoundException derives from IOException, so a missing root folder
                // also lands here, along with locked-file errors.
                return CSVErrorDefine.EXCODE.FILE_DELETE_FAILED;
            }
            catch (UnauthorizedAccessException)
            {
                // Permission errors, and a read-only file that FileInfo.Delete refuses, also give
                // FILE_DELETE_FAILED.
                return CSVErrorDefine.EXCODE.FILE_DELETE_FAILED;
            }
            catch
            {
                // Anything else ends here as UNKNOWN_FAILED, for example the ArgumentNullException
                // from a null root path.
                return CSVErrorDefine.EXCODE.UNKNOWN_FAILED;
            }

            // Reached once the folder and file deletions have all finished, including when nothing
            // matched.
            return CSVErrorDefine.EXCODE.OK;
        }

        /// <summary>
        /// ルート直下のCSVファイルリスト取得
        /// </summary>
        /// <returns>ルート直下のCSVファイルリスト</returns>
        private List<string> GetRootCSVRelatedFileList()
        {
            // ルート直下のCSVファイルリスト
            var RootCSVFileList = new List<string>();

            // ファイルｲﾝﾃﾞｯｸｽ一覧を回す。
            foreach (var FileIndex in CSVExDefine.FLIST)
            {
                // ディレクトリID
                var DirectoryID = CSVExDefine.FID2DIRID[FileIndex];

                // ルートDIRのCSVファイルか
                if (DirectoryID != CSVExDefine.DIRID.ROOT_DIR)
                {
                    // ルートDIRのCSVファイルでなければ抜ける
                    continue;
                }

                // ルートDIRのCSVファイルなら、ファイルリストに追加
                RootCSVFileList.Add(CSVExDefine.FID2NAME[FileIndex]);
            }

            // エクスポート情報ファイルのファイル名を追加
            RootCSVFileList.Add("export_info.txt");

            // A fresh list on each call: the root-folder names from FID2NAME in FLIST order,
            // followed by export_info.txt.
            return RootCSVFileList;
        }
    }
}
