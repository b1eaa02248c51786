/*
 * Path checks used by the main screens. They cover length limits for general, CSV and detailed-log
 * paths, invalid-character checks, a check before opening a project file, and wrappers around
 * Path.GetDirectoryName and Path.GetFileName that return false instead of throwing on selected
 * exceptions. Each length check measures with ItemHelper.GetStringLength and compares against its
 * own limit constant. Every check returns true when the path passes.
 */
using System.IO;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common;
using GalleRex.MESInterfaceUnit.UserInterfaceLayer.Properties;

namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Main
{
    /// <summary>
    /// 型定義クラス
    /// </summary>
    public static class MainCommon
    {
        /// <summary>
        /// 型定義クラスパス最大長
        /// </summary>
        internal const int PathMaxLength = 200;

        /// <summary>
        /// 型定義クラスパスCSV最大長
        /// </summary>
        internal const int PathMaxLengthCSV = 150;

        /// <summary>
        /// 詳細ログパスの最大長
        /// </summary>
        internal const int PathMaxLengthDetailedLog = 140;

        /// <summary>
        /// ファサイトURLの定義
        /// </summary>
        internal static readonly string FASiteURL = Resources.MainCommon_FASiteURL;

        /// <summary>
        /// パスの文字数を判定する
        /// </summary>
        /// <param name="path">文字数をチェックするパス</param>
        /// <returns>チェック結果</returns>
        internal static bool CheckPathLength(string path)
        {
            bool result = true;
            int length = ItemHelper.GetStringLength(path);
            // The comparison is strict, so a length equal to the limit passes: 200 is accepted and
            // 201 is rejected.
            if (PathMaxLength < length)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// パスの文字数を判定する(CSV用)
        /// </summary>
        /// <param name="path">文字数をチェックするパス</param>
        /// <returns>チェック結果</returns>
        internal static bool CheckPathLengthCSV(string path)
        {
            bool result = true;
            int length = ItemHelper.GetStringLength(path);
            // Same rule with the CSV limit: 150 passes and 151 fails.
            if (PathMaxLengthCSV < length)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// パスの文字数を判定する(詳細ログフォーマット用)
        /// </summary>
        /// <param name="path">文字数をチェックするパス</param>
        /// <returns>チェック結果</returns>
        internal static bool CheckPathLengthDetailedLog(string path)
        {
            bool result = true;
            int length = ItemHelper.GetStringLength(path);

            // Same rule with the detailed-log limit: 140 passes and 141 fails.
            if (PathMaxLengthDetailedLog < length)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// ディレクトリで不正な文字がないかチェックする
        /// </summary>
        /// <param name="directoryPath">チェックをするディレクトリパス</param>
        /// <returns>チェック結果</returns>
        internal static bool CheckDirectoryPathChar(string directoryPath)
        {
            bool result = true;
            char[] invalidPathChars = Path.GetInvalidPathChars();
            // IndexOfAny returns -1 when none of the characters occur, so any index of 0 or more
            // means an invalid character. directoryPath must be non-null here.
            if (0 <= directoryPath.IndexOfAny(invalidPathChars))
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// ファイルのフルパスが不正な文字がないかチェックする
        /// </summary>
        /// <param name="filePath">チェックをするファイルパス</param>
        /// <returns>チェック結果</returns>
        internal static bool CheckFilePathChar(string filePath)
        {
            bool result = true;
            // The directory part is checked against the path rules. The file name is checked
            // separately against the stricter file-name rules, since separators such as '\' are
            // allowed in a path but not in a name.
            string directoryPath = Path.GetDirectoryName(filePath);
            if (!CheckDirectoryPathChar(directoryPath))
            {
                result = false;
            }
            else
            {
                string fileName = Path.GetFileName(filePath);
                char[] invalidFileChars = Path.GetInvalidFileNameChars();
                // This check runs only when the directory part has already passed.
                if (0 <= fileName.IndexOfAny(invalidFileChars))
                {
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// プロジェクト開く前にチェック
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="errorCode">エラー番号</param>
        /// <returns>チェック結果</returns>
        internal static bool CheckOpenProjectFile(string filePath, out ulong errorCode)
        {
            bool result = true;
            errorCode = 0;
            // Length is checked before File.Exists, so an over-long path fails without touching
            // the file system. Both failures set the same code, so errorCode alone cannot tell
            // them apart; success leaves it at 0.
            if (!CheckPathLength(filePath))
            {
                errorCode = 16669;
                result = false;
            }
            else if (!File.Exists(filePath))
            {
                errorCode = 16669;
                result = false;
            }

            return result;
        }

        /// <summary>
        /// ファイルのパスからディレクトリパスを抽出する
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="directoryPath">ディレクトリパス</param>
        /// <returns>取得結果</returns>
        internal static bool GetDirectoryName(string filePath, out string directoryPath)
        {
            directoryPath = string.Empty;
            bool result = false;
            try
            {
                // If GetDirectoryName throws, the assignment never happens, so directoryPath stays
                // empty and false is returned. Only PathTooLongException and ArgumentException are
                // caught; any other exception propagates.
                directoryPath = Path.GetDirectoryName(filePath);
                result = true;
            }
            catch (PathTooLongException)
            {
            }
            catch (System.ArgumentException)
            {
            }

            return result;
        }

        /// <summary>
        /// ファイルのパスからファイル名を抽出する
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <param name="fileName">ファイル名</param>
        /// <returns>取得結果</returns>
        internal static bool GetFileName(string filePath, out string fileName)
        {
            fileName = string.Empty;
            bool result = false;
            try
            {
                // Only ArgumentException is caught here; in that case fileName stays empty and
                // false is returned.
                fileName = Path.GetFileName(filePath);
                result = true;
            }
            catch (System.ArgumentException)
            {
            }

            return result;
        }

        /// <summary>
        /// ファイルを開く種別
        /// </summary>
        internal enum OpenFileKind
        {
            /// <summary>
            /// 通常オープン
            /// </summary>
            Open = 0,

            /// <summary>
            /// 部品インポート
            /// </summary>
            Import,
        }
    }
}
