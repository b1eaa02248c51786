/*
 * Twelve-byte packed block: a CRC32 value and an 8-byte tool timestamp, embedded as the last
 * member of Header.
 */
using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct VerificationInfo
    {
        public UInt32 crc32;            /* CRC32 */
        public ToolTimeInfo toolTime;   /* ツール側日時 */
    }
}
