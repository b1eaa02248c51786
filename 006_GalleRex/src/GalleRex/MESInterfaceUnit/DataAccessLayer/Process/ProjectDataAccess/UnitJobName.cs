using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// ユニット定義プロジェクトファイル ジョブ名テーブル Ver.2.15対応
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitJobName
    {
        /// <summary>
        /// ジョブ名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16 * 4 + 2)]
        internal byte[] jobName;
        
        /// <summary>
        /// パディング(ジョブ名より上位4バイト境界までパディング1に割り当てる。)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        byte[] padding1;
    }
}
