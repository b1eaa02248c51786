using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// ユニット定義プロジェクトファイル ローカル変数インデックステーブル Ver.2.15対応
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitLocalVarIndex
    {
        /// <summary>
        /// ローカル変数インデックス情報
        /// </summary>
        [MarshalAs( UnmanagedType.ByValArray, SizeConst=1024 )]
        internal UInt16[] index;
    }
}
