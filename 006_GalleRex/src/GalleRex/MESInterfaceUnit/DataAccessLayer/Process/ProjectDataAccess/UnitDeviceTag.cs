using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// 基本空間テーブルセクション内デバイス別タグテーブル構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitDeviceTag
    {
        /// <summary>
        /// タグID
        /// </summary>
        public byte tagID;

        /// <summary>
        /// パラメータ書込可否
        /// </summary>
        public byte writePermission;

        /// <summary>
        /// 配列フラグ
        /// </summary>
        public byte arrayFlg;

        /// <summary>
        /// 配列型情報
        /// </summary>
        public byte arrayType;

        /// <summary>
        /// 配列数
        /// </summary>
        public uint arrayNum;

        /// <summary>
        /// 配列単位でのデータサイズ
        /// </summary>
        public uint blockSize;
    };
}
