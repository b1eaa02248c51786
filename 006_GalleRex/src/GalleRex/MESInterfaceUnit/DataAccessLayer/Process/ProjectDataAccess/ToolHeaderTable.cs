using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// ツール管理ヘッダ基本空間テーブルヘッダセクション構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ToolHeaderTable
    {
        /// <summary>
        /// テーブル種別(UnitHandler.TABLE_TYPE)
        /// </summary>
        public UInt32 tableType;

        /// <summary>
        /// データ開始位置
        /// </summary>
        public UInt32 dataOffset;

        /// <summary>
        /// データサイズ
        /// </summary>
        public UInt32 dataSize;
    };
}
