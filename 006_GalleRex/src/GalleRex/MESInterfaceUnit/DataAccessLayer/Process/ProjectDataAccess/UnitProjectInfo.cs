using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// ユニット定義プロジェクトファイル プロジェクト情報テーブル
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitProjectInfo
    {
        /// <summary>
        /// 属性変更日時（秒）
        /// </summary>
        internal UInt32 projectUpdateSec;

        /// <summary>
        /// 属性変更日時（ミリ秒）
        /// </summary>
        internal Int32 projectUpdateMSec;

        /// <summary>
        /// パディング(属性変更日時（ミリ秒）より上位上位64bit境界までパディング1に割り当てる。)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2 * 4)]
        byte[] padding1;

        /// <summary>
        /// プロジェクト名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 101 * 2)]
        internal byte[] projectName;

        /// <summary>
        /// プロジェクトコメント
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 401 * 2)]
        internal byte[] projectComment;
    }
}
