using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// 進捗状態取得の応答データ
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetProgressResponse
    {
        /// <summary>
        /// プロセスモード情報
        /// </summary>
        public ProcessModeInfo processMode;

        /// <summary>
        /// ステータス
        /// </summary>
        public byte status;

        /// <summary>
        /// 進捗状態[0-100]
        /// </summary>
        public byte progress;

        /// <summary>
        /// 予約域
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        private byte[] rsv_01_2byte;

        /// <summary>
        /// 結果情報bit0=1:エラー、bit1=1:警告[処理中またはキャンセル中は常に0、処理終了時には必ずどちらかにフラグが立つ]
        /// </summary>
        public uint result;

    }
}
