using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// 基本空間テーブルセクション内送出失敗一時保存領域構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitFailedNotice
    {
        /// <summary>
        /// データ格納サイズ
        /// </summary>
        public uint recordSize;

        /// <summary>
        /// 実効ジョブID
        /// </summary>
        public byte jobID;

        /// <summary>
        /// 通知種別
        /// </summary>
        public byte noticeType;

        /// <summary>
        /// 実効インタラプトID
        /// </summary>
        public byte noticeID;

        /// <summary>
        /// 宛先データクラス
        /// </summary>
        public byte dstDataClass;

        /// <summary>
        /// 宛先タグID
        /// </summary>
        public byte dstTagID;

        /// <summary>
        /// Pads so that dstComponentID sits at offset 12. The record ends at 28 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        byte[] padding1;
        //                   以下、インタラプトの送出データエレメント

        /// <summary>
        /// 宛先コンポーネントID
        /// </summary>
        public ushort dstComponentID;

        /// <summary>
        /// 宛先変数ID
        /// </summary>
        public ushort dstVariableID;

        /// <summary>
        /// 送出データのデータクラス
        /// </summary>
        public byte srcDataClass;

        /// <summary>
        /// 送出データのタグID
        /// </summary>
        public byte srcTagID;

        /// <summary>
        /// 送出データのコンポーネントID
        /// </summary>
        public ushort srcComponentID;

        /// <summary>
        /// 送出データの変数ID
        /// </summary>
        public ushort srcVariableID;

        /// <summary>
        /// 配列インデックス
        /// </summary>
        public ushort arrayIndex;

        /// <summary>
        /// 固定長データの場合のデータサイズ
        /// </summary>
        public uint srcConstSize;
    };
}
