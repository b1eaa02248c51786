/*
 * Packed 56-byte SD card diagnosis reply: status and size counters first, then a 16-byte card ID
 * and four small ushort arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetSDCardDiagnosisResponse
    {
        public ushort Status;			/* 状態 */
		/// <summary>
		/// Explicit padding puts Total at offset 4. With Pack = 1 nothing else aligns it, so
		/// removing this field shifts every later field.
		/// </summary>
		public ushort rsv_01_2byte;	    /* 予約域(4Byteアライメント化のためのパディング) */
		public uint Total;				/* パーティション総サイズ */
		public uint Free;				/* フリー領域サイズ */
		public uint Usage;				/* 使用領域サイズ */
		public ushort Rate;				/* 使用率 */
		public ushort rsv_02_2byte;	    /* 予約域(4Byteアライメント化のためのパディング) */
		public ushort StandardInfo;		/* 本情報が参照しているバージョン */
		/// <summary>
		/// CID starts at offset 22, after 22 bytes of scalar fields.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] CID;					/* CARD ID 16 Byte */
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public ushort[] Total_Array;		/* パーティション総サイズのサイズ別申告値記録先 */
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public ushort[] Free_Array;			/* フリー領域サイズのサイズ別申告値記録先 */
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public ushort[] FreeMinimum_Array;	/* フリー領域の最小サイズのサイズ別申告値記録先 */
		/// <summary>
		/// Three ushorts take six bytes, which ends the struct at offset 56.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public ushort[] writeCount_Array;	/* 本データをMESIFから読み込んだ回数のサイズ別記録先 */
    }
}
