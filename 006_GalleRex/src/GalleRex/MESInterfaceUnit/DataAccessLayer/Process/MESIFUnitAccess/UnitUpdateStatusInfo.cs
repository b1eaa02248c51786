/*
 * Four-byte packed status record: three flag or state bytes and one private reserved byte that
 * still counts toward the marshaled size.
 */
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitUpdateStatusInfo
    {
        public byte IsSameProject;      /* 同一プロジェクトフラグ */
        public byte UnitStatus;         /* ユニット状態 */
        public byte IsChangeNetwork;    /* ネットワーク設定変更フラグ */
        byte rsv_01_1byte;              /* 予約域(パディング) */
    }
}
