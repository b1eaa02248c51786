/*
 * Packed error record: three ushort codes and two bytes of padding, then the error time and a
 * fixed array of three detail entries.
 */
using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitErrorInfo
    {
        public UInt16 errorcode;            /* エラーコード */
        public UInt16 subcode;              /* サブコード */
        public UInt16 errorStatus;          /* エラーステータス */
        /// <summary>
        /// Private padding that places errorTime at offset 8.
        /// </summary>
        UInt16 rsv_01_2byte;                /* 予約域(パディング) */
        public ErrorTimeInfo errorTime;     /* エラー発生日時 */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public ErrorDetailInfo[] detailInfo;    /* 詳細情報 */
    }
}
