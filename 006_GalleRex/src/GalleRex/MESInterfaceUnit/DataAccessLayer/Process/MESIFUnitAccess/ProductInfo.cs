/*
 * Packed 392-byte product record: three length-prefixed 126-byte text fields for serial, firmware
 * version and project name, followed by an 8-byte tool timestamp.
 */
using System.Runtime.InteropServices;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ProductInfo
    {
        public ushort sizeOfSerial;		/* シリアル番号 文字数 */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 126)]
        public byte[] serialCode;		/* シリアル番号 */
        public ushort sizeOfFirmVer;     /* ファームバージョン 文字数 */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 126)]
        public byte[] firmwareVersion;	/* ファームウェアバージョン */
        public ushort sizeOfProjName;	/* プロジェクト名 文字数 */
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 126)]
        public byte[] projectName;		/* プロジェクト名 */
        /// <summary>
        /// Starts at offset 384, since each of the three fields before it takes 2 plus 126 bytes.
        /// </summary>
        public ToolTimeInfo toolTime;	/* ツール側Expireチェック用タイムスタンプ */

    }

}
