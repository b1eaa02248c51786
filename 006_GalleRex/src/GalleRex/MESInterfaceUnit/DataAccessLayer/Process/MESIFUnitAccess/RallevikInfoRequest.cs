/*
 * Packed request made of a single fixed 8-byte language code buffer.
 */
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct RallevikInfoRequest
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] langCode;
    }
}
