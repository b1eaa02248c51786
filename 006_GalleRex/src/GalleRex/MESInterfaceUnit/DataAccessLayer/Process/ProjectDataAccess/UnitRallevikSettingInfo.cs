using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// オプション設定情報テーブル
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitRallevikSettingInfo
    {
        /// <summary>
        /// レコードサイズ（パラメータ値情報含む）
        /// </summary>
        internal UInt32 recordSize;
        /// <summary>
        /// OPDID
        /// </summary>
        internal UInt16 rallevikID;
        /// <summary>
        /// パディング(OPDIDより上位上位4バイト境界までパディング1に割り当てる。)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1 * 2)]
        byte[] padding1;
    }
}
