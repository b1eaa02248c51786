using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// ユニット定義プロジェクトファイル トリガインデックステーブル Ver.2.15対応
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitTriggerIndex
    {
        /// <summary>
        /// トリガインデックス情報
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst=64 * 8)]
        internal byte[] index;
    }
}
