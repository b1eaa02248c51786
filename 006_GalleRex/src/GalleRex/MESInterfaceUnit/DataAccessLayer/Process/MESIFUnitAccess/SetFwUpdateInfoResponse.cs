/*
 * Four-byte packed reply holding one unsigned status value.
 */
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    // ユニットファームウェア更新開始の準備処理 応答データ
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SetFwUpdateInfoResponse
    {
        public uint status;
    }
}
