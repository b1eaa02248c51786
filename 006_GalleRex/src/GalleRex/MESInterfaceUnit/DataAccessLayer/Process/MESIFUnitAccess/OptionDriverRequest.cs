/*
 * Eight-byte packed request: id, driver version and Ex-IF version as three ushorts, then two
 * private reserved bytes that still count toward the marshaled size.
 */
using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    // オプションドライバ情報取得要求
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    //Request
    internal struct OptionDriverRequest
    {
        public UInt16 optionId;			/* オプションドライバID */
        public UInt16 optionDriverVer; 	/* オプションドライババージョン */	
        public UInt16 extentionVer;		/* Ex-IFバージョン */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        byte[] rsv_01_2byte;		/* 予約域(パディング) */
    };
}
