using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// ユニット定義プロジェクトファイル  Ver.2.16対応
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitVerifying
    {
        /// <summary>
        /// (ツール固有)ファイル更新日時（秒）
        /// </summary>
        internal UInt32 toolFileSec;
        /// <summary>
        /// (ツール固有)ファイル更新日時（ミリ秒）
        /// </summary>
        internal Int32 toolFileMsec;
        /// <summary>
        /// (ツール固有)パディング
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1 * 6 * 4)]
        byte[] padding1;
        /// <summary>
        /// (ツール固有)ファイルCRC32
        /// </summary>
        internal UInt32 toolFileCRC32;
        /// <summary>
        /// ファイル更新日時（秒）
        /// </summary>
        internal UInt32 unitFileSec;
        /// <summary>
        /// ファイル更新日時（ミリ秒）
        /// </summary>
        internal Int32 unitFileMsec;
        /// <summary>
        /// パディング
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1 * 4 * 4)]
        byte[] padding2;
    }
}
