using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// ジョブ プロパティテーブル
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitJobProperty
    {
        /// <summary>
        /// ジョブID
        /// </summary>
        internal byte jobID;

        /// <summary>
        /// ジョブプロパティ
        /// </summary>
        internal byte property;

        /// <summary>
        /// パディング(ジョブプロパティより上位上位4バイト境界までパディング1に割り当てる。)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        byte[] padding1;
    }
}
