using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// ユニット定義プロジェクトファイル 取得タイミングテーブル
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitReadNecessity
    {
        /// <summary>
        /// ジョブID
        /// </summary>
        internal byte jobID;

        /// <summary>
        /// タグID
        /// </summary>
        internal byte tagID;

        /// <summary>
        /// コンポーネントID
        /// </summary>
        internal UInt16 componentID;

        /// <summary>
        /// 取得有無(0x00:取得しない、0x01:取得する、0x02:取得してVerの同一チェックを行う、0x03:取得してVerの同一チェック及び時刻チェックを行う)
        /// </summary>
        internal byte readNecessity;

        /// <summary>
        /// パディング(取得有無より上位上位4バイト境界までパディング1に割り当てる。)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1 * 3)]
        byte[] padding1;
    }
}
