using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// エラー情報取得の応答データ
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetErrorResponse
    {
        /// <summary>
        /// ユニット状態
        /// </summary>
        public byte unitStatus;

        /// <summary>
        /// SDカード状態
        /// </summary>
        public byte sdCardStatus;

        /// <summary>
        /// エラーログ記録件数
        /// </summary>
        public UInt16 numberOfError;

        /// <summary>
        /// エラー情報ステータス
        /// </summary>
        public UInt16 unitErrorStatus;

        /// <summary>
        /// 予約
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        byte[] rsv_01_2byte;

    }
}
