using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// 基本空間テーブルセクション内アクションパラメータテーブル構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitActParam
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
        /// パラメータID
        /// </summary>
        public ushort paramID;

        /// <summary>
        /// データクラス
        /// </summary>
        public byte dataClass;

        /// <summary>
        /// タグID
        /// </summary>
        public byte tagID;

        /// <summary>
        /// サブID
        /// </summary>
        public ushort subID;

        /// <summary>
        /// 配列サイズ
        /// </summary>
        public ushort arraySize;

        /// <summary>
        /// データ型
        /// </summary>
        public byte dataType;

        /// <summary>
        /// 少数桁数
        /// </summary>
        public byte digitNum;

        /// <summary>
        /// 装備タグ有無の旧管理用(不要)
        /// </summary>
        public int freeArea;

        /// <summary>
        /// データ領域先頭からの値への相対オフセット
        /// </summary>
        public uint valueOffset;

        /// <summary>
        /// 値データサイズ
        /// </summary>
        public uint valueSize;
    };
}
