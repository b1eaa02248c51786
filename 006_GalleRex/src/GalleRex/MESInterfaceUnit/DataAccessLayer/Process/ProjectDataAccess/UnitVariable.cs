using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// ユニット定義プロジェクトファイル 変数テーブル
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitVariable
    {
        /// <summary>
        /// 変数ID
        /// </summary>
        internal UInt16 variableID;

        /// <summary>
        /// 変数区分
        /// </summary>
        internal byte dataClass;

        /// <summary>
        /// 格納データ型
        /// </summary>
        internal byte dataType;

        /// <summary>
        /// バッファ配列数
        /// </summary>
        internal UInt16 arraySize;

        /// <summary>
        /// オフセット
        /// </summary>
        internal UInt16 offset;

        /// <summary>
        /// 文字列長
        /// </summary>
        internal UInt16 stringSize;

        /// <summary>
        /// パディング(文字列長より上位上位4バイト境界までパディング1に割り当てる。)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        byte[] padding1;
    }
}
