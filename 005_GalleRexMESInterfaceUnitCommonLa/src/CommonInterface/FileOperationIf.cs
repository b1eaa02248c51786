using System;

namespace GalleRex.MESInterfaceUnit.CommonLayer.CommonInterface
{
    /// <summary>
    /// IF class for file and directory (copy, delete)
    /// </summary>
    public static class FileOperationIf
    {
        /// <summary>
        /// Copy a directory.
        /// </summary>
        /// <param name="srcDirPath">Copy source directory name</param>
        /// <param name="dstDirPath">Copy destination directory name</param>
        public static Boolean CopyDirectory(string srcDirPath, string dstDirPath)
        {
            Boolean ret = true;

            try
            {
                // Any exception from the copy is turned into false, so callers get no detail on
                // the failure and may be left with a partial copy.
                ret = Process.FileOperation.CopyDirectory(srcDirPath, dstDirPath);
            }
            catch (Exception)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Delete a directory.
        /// </summary>
        /// <param name="dirPath">directory to be deleted</param>
        public static Boolean DeleteDirectory(string dirPath)
        {
            Boolean ret = true;

            try
            {
                // As with copying, exceptions become false, and the folder may be partly deleted.
                ret = Process.FileOperation.DeleteDirectory(dirPath);
            }
            catch (Exception)
            {
                ret = false;
            }

            return ret;
        }
    }
}
