/*
 * Provides recursive directory copy and delete helpers. CopyDirectory mirrors a source tree into a
 * destination, creating folders as needed and overwriting files of the same name, and returns
 * false only when the source is missing. DeleteDirectory first walks the tree through
 * RemoveReadonly to clear read-only flags, because a recursive Directory.Delete throws on
 * read-only entries, then removes the whole tree; a directory that does not exist still counts as
 * success.
 */
namespace GalleRex.MESInterfaceUnit.CommonLayer.Process
{
    using System.IO;

    /// <summary>
    /// ファイル操作
    /// </summary>
    internal static class FileOperation
    {
        /// <summary>
        /// ディレクトリの中に全てのファイルとディレクトリをコピー
        /// </summary>
        /// <param name="srcDirPath">コピー元ディレクトリのフルパス</param>
        /// <param name="dstDirPath">コピー先ディレクトリのフルパス</param>
        /// <returns>成功/失敗</returns>
        internal static bool CopyDirectory(string srcDirPath, string dstDirPath)
        {
            // コピー元ディレクトリがなかったら終了
            if (!Directory.Exists(srcDirPath))
            {
                return false;
            }

            // コピー先のディレクトリがなければ作成す
            if (!Directory.Exists(dstDirPath))
            {
                // CreateDirectory also creates any missing parent folders, so a deep destination
                // path works on the first call.
                Directory.CreateDirectory(dstDirPath);
            }
            var srcDirInfo = new DirectoryInfo(srcDirPath);

            // コピー元ディレクトリにあるファイルをコピー
            var files = srcDirInfo.GetFiles();
            foreach (var file in files)
            {
                string dest = Path.Combine(dstDirPath, file.Name);
                // Overwrite is true, so files already at the destination are replaced; files that
                // exist only in the destination are left as they are.
                file.CopyTo(dest, true);
            }

            // コピー元ディレクトリにあるディレクトリについて、
            // 再帰的に呼び出す
            var dirs = srcDirInfo.GetDirectories();
            foreach (var dir in dirs)
            {
                string dest = Path.Combine(dstDirPath, dir.Name);
                // Each subdirectory is copied into a folder of the same name under the
                // destination, e.g. src\a\b goes to dst\a\b.
                CopyDirectory(dir.FullName, dest);
            }
            return true;
        }

        /// <summary>
        /// ディレクトリを削除する
        /// </summary>
        /// <param name="dirPath">ディレクトリのフルパス</param>
        internal static bool DeleteDirectory(string dirPath)
        {
            // ディレクトリが存在しているか？
            if (Directory.Exists(dirPath))
            {
                // パス内のファイルから読み取り属性を削除
                RemoveReadonly(new DirectoryInfo(dirPath));
                // 指定ディレクトリ下とそのサブディレクトリを再帰的に削除
                Directory.Delete(dirPath, true);
            }
            return true;
        }

        /// <summary>
        /// ディレクトリ情報配下のファイルから読み取り属性を再帰的に削除
        /// </summary>
        /// <param name="dirInfo">ディレクトリ情報</param>
        private static void RemoveReadonly(DirectoryInfo dirInfo)
        {
            // ディレクトリ情報に読み取り属性があれば、削除
            if ((dirInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
            {
                // Setting the attributes to Directory alone clears ReadOnly and every other flag
                // on the folder.
                dirInfo.Attributes = FileAttributes.Directory;
            }
            // ファイルから読み取り属性を削除
            foreach (FileInfo fileInfo in dirInfo.GetFiles())
            {
                if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    fileInfo.Attributes = FileAttributes.Normal;
                }
            }
            // 指定ディレクトリのサブディレクトリに対し、本関数を再帰的に再開
            foreach (DirectoryInfo subDirectory in dirInfo.GetDirectories())
            {
                RemoveReadonly(subDirectory);
            }
        }
    }
}
