/*
 * Keeps a most-recent-first list of at most 10 project file paths in a text file under the
 * per-user local application data folder, one path per line. The constructor loads the file. Add
 * reloads the file before changing the list, so entries written since the last load are kept, and
 * then writes the whole list back. MakeDisplayPath is independent of the list and shortens any
 * path to fit the menu width.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Main
{
    /// <summary>
    /// 最近使ったプロジェクトファイルの履歴（新しい順、最大10件）をユーザーのアプリケーションデータに保存する
    /// </summary>
    internal class RecentFileHelper
    {
        /// <summary>履歴の最大件数</summary>
        private const int MaxCount = 10;

        /// <summary>メニューに表示するパスの最大幅（ピクセル）</summary>
        private const int MaxDisplayWidth = 400;

        /// <summary>履歴ファイル名</summary>
        private const string HistoryFileName = "RecentFile.txt";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        internal RecentFileHelper()
        {
            FilePathList = new List<string>();
            Read();
        }

        /// <summary>
        /// 履歴のファイルパス（新しい順）
        /// </summary>
        internal List<string> FilePathList { get; private set; }

        /// <summary>
        /// 履歴ファイルのパス
        /// </summary>
        private static string HistoryFilePath
        {
            get { return Path.Combine(Application.LocalUserAppDataPath, HistoryFileName); }
        }

        /// <summary>
        /// 履歴ファイルを読み込む
        /// </summary>
        internal void Read()
        {
            // A missing file leaves the list empty. Read trusts no particular file content.
            FilePathList.Clear();
            if (File.Exists(HistoryFilePath))
            {
                foreach (string line in File.ReadAllLines(HistoryFilePath))
                {
                    // Blank lines and repeated paths are skipped and reading stops accepting at
                    // 10. For a file of A, A, blank, B, only A and B are kept, in that order, with
                    // the first occurrence winning.
                    if (!string.IsNullOrEmpty(line) && !FilePathList.Contains(line) && FilePathList.Count < MaxCount)
                    {
                        FilePathList.Add(line);
                    }
                }
            }
        }

        /// <summary>
        /// ファイルを履歴の先頭に加えて保存する
        /// </summary>
        /// <param name="filePath">プロジェクトファイルのパス</param>
        internal void Add(string filePath)
        {
            // The in-memory list is replaced with the file contents first, so any unsaved edits to
            // FilePathList are lost.
            Read();
            // Removing before inserting moves an existing path to the front instead of duplicating
            // it. The match is an exact string comparison, so [A,B,C] plus Add(B) gives [B,A,C].
            FilePathList.Remove(filePath);
            FilePathList.Insert(0, filePath);
            if (MaxCount < FilePathList.Count)
            {
                // After Read the list holds at most 10 items, so at most one is dropped: 11 items
                // lose index 10, the oldest.
                FilePathList.RemoveRange(MaxCount, FilePathList.Count - MaxCount);
            }
            // The file is overwritten whole, and IO errors reach the caller.
            File.WriteAllLines(HistoryFilePath, FilePathList.ToArray());
        }

        /// <summary>
        /// メニューに収まるよう、途中のフォルダを「...」に省略した表示用パスを作る
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="font">表示フォント</param>
        /// <param name="isOmitted">省略したか</param>
        /// <returns>表示用パス</returns>
        internal static string MakeDisplayPath(string filePath, Font font, out bool isOmitted)
        {
            isOmitted = false;
            if (TextRenderer.MeasureText(filePath, font).Width <= MaxDisplayWidth)
            {
                return filePath;
            }

            isOmitted = true;
            // A relative path has an empty root, so the result then starts with "...".
            string root = Path.GetPathRoot(filePath) ?? string.Empty;
            string[] parts = filePath.Substring(root.Length).Split(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            string separator = Path.DirectorySeparatorChar.ToString();
            // This fallback keeps only the file name and is returned unchanged even if it is still
            // wider than the limit.
            string text = root + "..." + separator + parts[parts.Length - 1];
            // Starting at skip 1 drops at least the first folder. For C:\a\b\f.txt, the tries are
            // C:\...\b\f.txt and then C:\...\f.txt, and the first that fits is used.
            for (int skip = 1; skip < parts.Length; skip++)
            {
                string candidate = root + "..." + separator + string.Join(separator, parts, skip, parts.Length - skip);
                if (TextRenderer.MeasureText(candidate, font).Width <= MaxDisplayWidth)
                {
                    text = candidate;
                    break;
                }
            }
            return text;
        }
    }
}
