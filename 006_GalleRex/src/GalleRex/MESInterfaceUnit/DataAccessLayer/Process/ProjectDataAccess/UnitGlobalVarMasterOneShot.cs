using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// ユニット定義プロジェクトバイナリファイル ワンショットファイル変数テーブル
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitGlobalVarMasterOneShot
    {
        /// <summary>
        /// 変数サイズ
        /// </summary>
        internal UInt16 variableSize;

        /// <summary>
        /// 変数初期値
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1024)]
        internal byte[] initialValue;
    }
}
