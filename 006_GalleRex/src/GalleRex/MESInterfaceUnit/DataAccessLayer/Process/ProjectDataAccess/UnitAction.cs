using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// 基本空間テーブルセクション内アクションテーブル構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitAction
    {
        /// <summary>
        /// ジョブID
        /// </summary>
        public byte jobID;

        /// <summary>
        /// アクションID
        /// </summary>
        public byte actionID;

        /// <summary>
        /// ルーチンタイプ
        /// </summary>
        public byte routineType;

        /// <summary>
        /// アクション数
        /// </summary>
        public byte actionNum;

        /// <summary>
        /// アクションタイプ(マスタ、スレーブ)
        /// </summary>
        public byte actionType;

        /// <summary>
        /// パディング領域
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        private byte[] padding1;
    };
}
