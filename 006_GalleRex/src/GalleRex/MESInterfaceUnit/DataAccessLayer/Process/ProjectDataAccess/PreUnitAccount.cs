/*
 * Four-byte packed record holding the unit account presence flag, padded out to four bytes.
 */
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// 追加空間拡張セクション内ユニットアカウント構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct PreUnitAccount
    {
        /// <summary>
        /// ユニットアカウント情報の有無を表すフラグ
        /// 初期値：0、有り：1
        /// </summary>
        public byte userAuthFlg;

        /// <summary>
        /// Private padding that is still marshaled; without it the record shrinks to one byte.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        private byte[] padding1;
    };
}
