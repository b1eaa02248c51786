/*
 * Packed lamp-state record: nine ushort lamp fields, two bytes of padding, then a 32-byte display
 * buffer, 52 bytes in total.
 */
using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct LEDInfo
    {
        public UInt16 RUN;			    /* RUNランプ状態 */
			public UInt16 ERR;				/* ERRランプ状態 */
			public UInt16 DBCOM;			/* DB通信ランプ状態 */
			public UInt16 DBBUF;			/* DBバッファランプ状態 */
			public UInt16 CARDRDY;			/* カード準備完了ランプ状態 */
			public UInt16 CARDACS;			/* カードアクセスランプ状態 */
			public UInt16 CARD2RDY;		    /* CARD2準備完了ランプ状態 */
			public UInt16 CARD2ACS;		    /* CARD2アクセスランプ状態 */
			public UInt16 DISPMODE;			/* DISPMODEランプ状態 */
			/// <summary>
			/// Private but still marshaled. It places DISPINFO at offset 20, and deleting it would
			/// shift that buffer back by two bytes.
			/// </summary>
			UInt16 rsv_01_2byte;		    /* 予約域(パディング) */ 
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16 * 2)]
            public byte[] DISPINFO;	    /* DISPINFO情報 */
    }

}
