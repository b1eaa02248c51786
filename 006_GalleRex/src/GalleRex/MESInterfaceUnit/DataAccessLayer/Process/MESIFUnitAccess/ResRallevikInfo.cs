/*
 * Four-byte packed reply: a two-byte OPD count at offset 0, a one-byte over-limit flag at offset
 * 2, and a one-element reserved array filling offset 3.
 */
using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ResRallevikInfo /* 応答データ */
    {
        /// <summary>
        /// OPDの数
        /// </summary>
        public UInt16 rallevikNum;

        /// <summary>
        /// OPDの個数限度超過フラグ
        /// </summary>
        public byte overLimitFlag;

        /// <summary>
        /// 予約域
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        public byte[] rsv_01_1byte;
    }
}
