/*
 * Four-byte packed reply: a count byte, one reserved byte, then major and minor version bytes at
 * offsets 2 and 3.
 */
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ReadFileStartResponse
    {
        public byte    numberOfName;    /* 件数 */
        byte    rsv_01_3byte;		    /* 予約域をパディング用に使用する */
        public byte    majorVer;	    /* メジャーバージョン */
        public byte    minorVer;	    /* マイナーバージョン */
    }
}
