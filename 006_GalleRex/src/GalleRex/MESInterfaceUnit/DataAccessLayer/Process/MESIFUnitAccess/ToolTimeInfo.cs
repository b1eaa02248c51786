/*
 * Eight-byte packed tool timestamp: an unsigned date-time value followed by a signed millisecond
 * part.
 */
using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ToolTimeInfo
    {
        public UInt32 datetime;		/* ツール側日時 */
        public Int32 millisec;		/* ツール側日時のミリ秒値 */
    }
}
