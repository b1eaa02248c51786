/*
 * Wider form of the device diagnosis reply: the same two status tables at 64 bytes each, so the
 * packed reply is 128 bytes instead of 32.
 */
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetDeviceDiagnosisResponse_SubVer4
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] networkStatus;	    /* ネットワーク通信ステータス */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public byte[] connectStatus;	    /* 相手機器接続状態 */
    };
}
