/*
 * Sixteen-byte packed reply holding a single fixed table of server connection states, one byte per
 * entry.
 */
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetServerDiagnosisResponse 
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] connectStatus;	/* サーバ接続状態 */
    }
}
