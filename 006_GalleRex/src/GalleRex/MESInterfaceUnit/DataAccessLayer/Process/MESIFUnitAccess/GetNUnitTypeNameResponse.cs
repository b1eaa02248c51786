using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// N:NユニットのユニットタイプにしたNユニットのユニットタイプ取得の応答データ
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetNUnitTypeNameResponse 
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
        /// ユニットタイプ名称(文字列)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16 * 2)]
        public byte[] unitTypeNameBytes;

    }
}
