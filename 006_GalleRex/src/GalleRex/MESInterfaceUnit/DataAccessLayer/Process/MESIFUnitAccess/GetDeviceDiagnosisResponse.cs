/*
 * Fixed 32-byte reply made of two 16-byte status tables. The layout is packed to one byte, so the
 * second table starts at offset 16 with no padding before it.
 */
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetDeviceDiagnosisResponse
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] networkStatus;	    /* ネットワーク通信ステータス */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] connectStatus;	    /* 相手機器接続状態 */
    };
}
