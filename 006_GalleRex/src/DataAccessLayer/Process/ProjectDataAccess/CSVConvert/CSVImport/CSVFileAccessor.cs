/*
 * Wraps the file system calls that CSV import needs: existence and permission checks, listing job
 * folders, action folders and CSV files, and reading one CSV file into rows. The listing and
 * reading methods catch access and I/O exceptions and report them by returning false. They always
 * set their out parameter first, so on failure the caller gets an empty list or dictionary.
 * Listings are sorted ordinally, so the import sees folders and files in the same order on every
 * machine.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// CSVインポートのフォルダ・ファイルアクセスクラス
    /// </summary>
    internal static class CSVFileAccessor
    {
        #region 定数

        /// <summary>ジョブフォルダ名のパターン（JOBnn）</summary>
        private const string JOB_DIR_PATTERN = "JOB??";

        /// <summary>動作フォルダ名のパターン（ACTIONnnn）</summary>
        private const string ACTION_DIR_PATTERN = "ACTION???";

        /// <summary>CSVファイルの拡張子</summary>
        private const string CSV_EXTENSION = ".CSV";

        /// <summary>BOMのないCSVファイルの文字コード</summary>
        private const string CSV_ENCODING = "shift_jis";

        #endregion

        #region メソッド

        /// <summary>
        /// フォルダの存在チェック
        /// </summary>
        /// <param name="dirPath">フォルダパス</param>
        /// <returns>true：存在する</returns>
        internal static bool CheckFolderExists(string dirPath)
        {
            return Directory.Exists(dirPath);
        }

        /// <summary>
        /// フォルダの読み込み権限チェック
        /// </summary>
        /// <param name="dirPath">フォルダパス</param>
        /// <returns>true：読み込める（フォルダがない場合も権限エラーとはしない）</returns>
        internal static bool CheckFolderReadAuth(string dirPath)
        {
            try
            {
                // Only whether the listing throws matters; the file names are discarded.
                Directory.GetFiles(dirPath);
            }
            catch (UnauthorizedAccessException)
            {
                // Lack of permission is the only case reported as false.
                return false;
            }
            catch (IOException)
            {
                // フォルダの有無は別のチェックで判定する
            }
            // This line is reached for a readable folder and also for a missing one, because
            // DirectoryNotFoundException derives from IOException. Other exceptions, such as those
            // for an invalid path, are not caught.
            return true;
        }

        /// <summary>
        /// ファイルの存在チェック
        /// </summary>
        /// <param name="dirPath">フォルダパス</param>
        /// <param name="fileName">ファイル名</param>
        /// <returns>true：存在する</returns>
        internal static bool CheckFileExists(string dirPath, string fileName)
        {
            return File.Exists(Path.Combine(dirPath, fileName));
        }

        /// <summary>
        /// ジョブフォルダ一覧を取得（名前順）
        /// </summary>
        /// <param name="rootPath">プロジェクトフォルダのパス</param>
        /// <param name="dirPathList">ジョブフォルダのパス一覧</param>
        /// <returns>true：取得成功</returns>
        internal static bool GetJobDirectories(string rootPath, out List<string> dirPathList)
        {
            return GetDirectories(rootPath, JOB_DIR_PATTERN, out dirPathList);
        }

        /// <summary>
        /// 動作フォルダ一覧を取得（名前順）
        /// </summary>
        /// <param name="jobPath">ジョブフォルダのパス</param>
        /// <param name="dirPathList">動作フォルダのパス一覧</param>
        /// <returns>true：取得成功</returns>
        internal static bool GetActionDirectories(string jobPath, out List<string> dirPathList)
        {
            return GetDirectories(jobPath, ACTION_DIR_PATTERN, out dirPathList);
        }

        /// <summary>
        /// フォルダ直下のCSVファイル一覧を取得（名前順、拡張子の大文字小文字は区別しない）
        /// </summary>
        /// <param name="dirPath">フォルダパス</param>
        /// <param name="filePathList">CSVファイルのパス一覧</param>
        /// <returns>true：取得成功</returns>
        internal static bool GetCSVFiles(string dirPath, out List<string> filePathList)
        {
            // Set before the try, so the out parameter holds an empty list when the listing fails.
            filePathList = new List<string>();
            try
            {
                // GetExtension keeps the dot and looks only at the last extension, so a.csv and
                // B.CSV match but a.csv.bak does not. The names are then sorted by ordinal
                // character code.
                filePathList = Directory.GetFiles(dirPath)
                    .Where(f => CSV_EXTENSION.Equals(Path.GetExtension(f), StringComparison.OrdinalIgnoreCase))
                    .OrderBy(f => f, StringComparer.Ordinal)
                    .ToList();
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// CSVファイルを読み込み、行番号をキーにセルのリストを返す（先頭は見出し行、空行は読み飛ばす）。
        /// BOMのあるファイルはBOMの文字コード、それ以外はShift-JISで読む。
        /// </summary>
        /// <param name="filePath">CSVファイルのパス</param>
        /// <param name="csvData">行番号とセルのリスト</param>
        /// <returns>true：読み込み成功</returns>
        /// <exception cref="CSVImCannotOpenException">ファイルを開けない場合</exception>
        internal static bool GetCSVFileData(string filePath, out Dictionary<int, List<string>> csvData)
        {
            // This empty dictionary is what the caller gets if reading fails before any record is
            // added.
            csvData = new Dictionary<int, List<string>>();
            using (CSVParser parser = new CSVParser(filePath, Encoding.GetEncoding(CSV_ENCODING)))
            {
                parser.SetDelimiters(",");
                try
                {
                    while (!parser.EndOfData)
                    {
                        // LineNumber is read before ReadFields, so each key is the parser's line
                        // position at the start of the record.
                        int line = (int)parser.LineNumber;
                        List<string> cells = parser.ReadFields();
                        // Records with no cells are dropped, which leaves a gap in the keys.
                        if (0 < cells.Count)
                        {
                            csvData.Add(line, cells);
                        }
                    }
                }
                catch (IOException)
                {
                    // Only IOException becomes false here. Cells already added stay in csvData,
                    // and the using block still disposes the parser.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// パターンに合うフォルダ一覧を取得（名前順）
        /// </summary>
        private static bool GetDirectories(string dirPath, string pattern, out List<string> dirPathList)
        {
            dirPathList = new List<string>();
            try
            {
                // TopDirectoryOnly restricts the match to direct children. Ordinal sorting puts
                // JOB01 before JOB02 and does not depend on the current culture.
                dirPathList = Directory.GetDirectories(dirPath, pattern, SearchOption.TopDirectoryOnly)
                    .OrderBy(d => d, StringComparer.Ordinal)
                    .ToList();
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
            return true;
        }

        #endregion
    }
}
