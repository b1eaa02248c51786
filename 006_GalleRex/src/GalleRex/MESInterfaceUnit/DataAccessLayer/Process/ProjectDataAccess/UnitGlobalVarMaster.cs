using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// ユニット定義プロジェクトファイル グローバル変数マスタテーブル Ver.2.15対応
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitGlobalVarMaster
    {
        /// <summary>
        /// 変数サイズ
        /// </summary>
        internal UInt16 variableSize;
        /// <summary>
        /// 変数初期値
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024 * 8)]
        internal byte[] initialValue;
    }
}
