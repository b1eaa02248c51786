/*
 * Four-byte packed request: a two-byte id followed by two reserved bytes. Dropping the reserved
 * array would shrink what is marshaled to two bytes.
 */
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetOPDIDRequest
    {
        /// <summary>
        /// OPDID
        /// </summary>
        public ushort id;

        /// <summary>
        /// 予約域
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] rsv_01_2byte;
    }
}
