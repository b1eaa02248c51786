/*
 * Eight-byte packed buffer diagnosis reply: current and peak counts as ushorts, current and peak
 * rates as bytes, then two reserved bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetTRGBufferDiagnosisResponse
    {
        public UInt16 currentNum;			/* 現在のバッファ確保済み数 */
		public UInt16 peakNum;			    /* ピーク時のバッファ確保済み数 */
		public byte currentRate;		/* バッファ利用率（使用ユニット数上限を100％とする。 */
		public byte peakRate;			/* ピーク時のバッファ利用率。 */
		/// <summary>
		/// Private, but still marshaled, so it fills bytes 6 and 7.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        byte[] rsv_01_2byte;		/* 予約領域 */

    }
}
