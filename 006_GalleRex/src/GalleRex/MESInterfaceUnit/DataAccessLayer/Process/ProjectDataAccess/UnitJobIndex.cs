using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// ジョブ インデックス情報テーブル ※Ver.2.14対応
    /// 　このファイルは0バイトファイルなのでこのクラスでアクセスすることはない
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitJobIndex
    {
        /// <summary>
        /// ジョブインデックス情報
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        internal byte[] index;
    }
}
