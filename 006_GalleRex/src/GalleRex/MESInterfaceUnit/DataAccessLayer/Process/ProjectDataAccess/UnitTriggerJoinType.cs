using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// ユニット定義プロジェクトファイル トリガ条件テーブル
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitTriggerJoinType
    {
        /// <summary>
        /// ジョブID
        /// </summary>
        internal byte jobID;

        /// <summary>
        /// 実行条件コード
        /// </summary>
        internal byte executionCode;

        /// <summary>
        /// パディング(実行条件コードより上位上位2Byte境界までパディング1に割り当てる。)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        byte[] padding1;
    }
}
