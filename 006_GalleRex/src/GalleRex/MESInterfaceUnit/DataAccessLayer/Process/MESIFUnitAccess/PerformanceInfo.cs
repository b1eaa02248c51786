/*
 * Eight-byte packed pair of current and peak times, used as the element type of the server
 * performance tables.
 */
using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct PerformanceInfo 
    {
        public UInt32 currentTime;	/* 現在処理時間 */
        public UInt32 peakTime;		/* ピーク時処理時間 */
    }
}
