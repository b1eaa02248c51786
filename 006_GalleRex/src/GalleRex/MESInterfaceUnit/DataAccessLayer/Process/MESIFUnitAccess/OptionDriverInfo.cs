/*
 * Four-byte packed reply: a ushort driver count and two reserved bytes. The reserved bytes still
 * take up space when marshaled even though the field is private.
 */
using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    // オプションドライバ情報取得の応答データ
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct OptionDriverInfo
    {
        public UInt16 optionDriverNum; /* オプションドライバ数 */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        byte[] rsv_01_2byte; /* 予約域(パディング) */

    }

}
