/*
 * Four-byte packed reply: a ushort file count followed by two private reserved bytes that are
 * still marshaled.
 */
using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct VerificationResonseInfo
    {
        public UInt16 numberOfFile;     /* ファイル数 */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        byte[] rsv_01_2byte;            /* 予約域(パディング) */
    }
}
