/*
 * Packed reply of 64 per-job records followed by 16 per-item PerformanceInfo records. At 8 bytes
 * each that is 512 plus 128 bytes, so 640 in total.
 */
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetServerPerformanceResponse 
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public PerformanceInfo[] byJob;   /* ジョブ別PEAK情報 */

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public PerformanceInfo[] byItem;  /* アイテム別PEAK情報 */
    }
}
