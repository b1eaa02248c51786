/*
 * Packed 34-byte entry: a two-byte name size followed by a fixed 32-byte name buffer.
 */
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct MatchingProjectLogInfo
    {
        public ushort sizeOfName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
        public byte[] name;
    }

}
