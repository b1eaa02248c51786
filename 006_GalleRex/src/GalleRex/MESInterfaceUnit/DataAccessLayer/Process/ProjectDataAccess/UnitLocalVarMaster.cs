using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// ユニット定義プロジェクトファイル ローカル変数マスタテーブル Ver.2.15対応
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitLocalVarMaster
    {
        /// <summary>
        /// 変数サイズ
        /// </summary>
        internal UInt16 variableSize;
        
        /// <summary>
        /// 変数初期値
        /// </summary>
        [MarshalAs( UnmanagedType.ByValArray, SizeConst=2048 )]
        internal byte[] initialValue;
    }
}
