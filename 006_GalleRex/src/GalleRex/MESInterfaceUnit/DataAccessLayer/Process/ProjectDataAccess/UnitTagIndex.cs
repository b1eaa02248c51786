using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// ユニット定義プロジェクトファイル タグインデックステーブル Ver.2.15対応
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitTagIndex
    {
        /// <summary>
        /// タグインデックス情報
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        internal byte[] index;
    }
}
