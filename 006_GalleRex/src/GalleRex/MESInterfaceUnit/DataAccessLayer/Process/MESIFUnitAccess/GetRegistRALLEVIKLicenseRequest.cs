/*
 * Packed 132-byte request with the same field order and sizes as the install request: a two-byte
 * id, two reserved bytes, a name length, then a fixed 126-byte name buffer whose marshaled size
 * does not depend on the length value.
 */
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetRegistRALLEVIKLicenseRequest
    {
        /// <summary>
        /// OPDID
        /// </summary>
        public ushort id;

        /// <summary>
        /// 予約領域
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] rsv_01_2byte;

        /// <summary>
        /// ファイル名 文字列長
        /// </summary>
        public ushort fileNameLength;

        /// <summary>
        /// ファイル名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 126)]
        public byte[] fileName;
    }
}
