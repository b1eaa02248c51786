/*
 * Packed reply with 64 per-job entries followed by 16 per-item entries, so its byte size is 80
 * times the size of one DevicePerformanceInfo.
 */
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetDevicePerformanceResponse
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
        public DevicePerformanceInfo[] byJob;   /* ジョブ別PEAK情報 */

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public DevicePerformanceInfo[] byItem;  /* アイテム別PEAK情報 */
    };
}
