/*
 * Eight-byte packed unit timestamp: an unsigned date-time value followed by a signed nanosecond
 * part.
 */
using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitTimeInfo
    {
        public UInt32 datetime;     /* ユニット側日時 */
        public Int32 nanosec;       /* ユニット側日時のナノ秒値 */
    }
}
