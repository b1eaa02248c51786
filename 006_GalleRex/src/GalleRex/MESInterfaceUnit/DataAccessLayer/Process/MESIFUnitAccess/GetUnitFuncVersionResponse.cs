using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// ユニットハンドルが示すユニットの機能バージョンと製品情報の取得の応答データ
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetUnitFuncVersionResponse
    {
        /// <summary>
        /// 処理結果
        /// </summary>
        public UInt16 result;

        /// <summary>
        /// 予約領域
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        byte[] rsv_01_2byte;

        /// <summary>
        /// コードページ
        /// </summary>
        public Int32 codePage;

        /// <summary>
        /// 製品情報(文字列)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16 * 2)]
        public byte[] productInfo;

        /// <summary>
        /// 機能バージョンの未使用領域(暫定対応)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] funcVersionDummy;

        /// <summary>
        /// 機能バージョン
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] funcVersion;
    }
}
