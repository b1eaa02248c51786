/*
 * Four-byte packed record: a two-byte index array followed by two bytes of private padding.
 */
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// 基本空間テーブルセクション内DBバッファインデックス構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitDBBufferIndex
    {
        /// <summary>
        /// 識別子をlabelに変更
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] index;

        /// <summary>
        /// Private padding that is still marshaled; dropping it cuts the record to two bytes and
        /// shifts any records that follow.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] padding1;
    };
}
