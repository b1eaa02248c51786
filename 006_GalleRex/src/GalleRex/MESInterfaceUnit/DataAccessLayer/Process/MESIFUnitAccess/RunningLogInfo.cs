/*
 * Six-byte packed log status: four single-byte fields for job ID, result, error cause and output
 * flag, then two private reserved bytes that still take up space when marshaled.
 */
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    // ログ情報取得
    internal struct RunningLogInfo
    {
        public byte   jobID;                /* 最後に実行したジョブのジョブID */
        public byte   Result;               /* 判定結果 0…正常終了、1…異常終了 */
        public byte   Info;                 /* 異常終了時の異常要因 */
        public byte   IsOutput;             /* ログ出力済フラグ (CommonFuncLib.h:log_isOutput_enum列挙体を使用) */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        byte[] rsv_01_2byte;
    }
}
