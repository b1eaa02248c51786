/*
 * Common packed header embedded in both Request and Response: eight single-byte fields come first,
 * followed by the process mode, authentication and verification blocks in that order.
 */
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct Header
    {
        public byte version;                /* バージョン(0x01固定) */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] magic;                /* ID(ASCIIコード "MOF")) */
        public byte subversion;             /* サブバージョン(0x03、0x04、0x05) */
        public byte command;                /* コマンド種別(CommonFuncLib.h内のProcessCode列挙型を使用) */
        public byte id;                     /* ID */
        /// <summary>
        /// This reserved byte completes the first eight bytes, so processMode starts at offset 8.
        /// </summary>
        public byte rsv_01_1byte;           /* 予約(0固定) */
        public ProcessModeInfo processMode; /* プロセスモード情報 */
        public AuthenticationInfo authentication;   /* 認証情報 */
        public VerificationInfo verification;   /* 検証情報 */
    }
}
