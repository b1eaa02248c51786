using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// ユニット定義プロジェクトファイル タグコンポーネントテーブル
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitTagComponent
    {
        /// <summary>
        /// レコードサイズ （パラメータ値情報含む）
        /// </summary>
        internal UInt32 recordSize;

        /// <summary>
        /// タグID
        /// </summary>
        internal byte tagID;

        /// <summary>
        /// パディング(タグIDより上位上位16bit境界までパディング1に割り当てる。)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        byte[] padding1;

        /// <summary>
        /// コンポーネントID
        /// </summary>
        internal UInt16 componentID;

        /// <summary>
        /// データ型
        /// </summary>
        internal byte dataType;

        /// <summary>
        /// ビット指定
        /// </summary>
        internal byte bitDigit;

        /// <summary>
        /// 配列長
        /// </summary>
        internal UInt16 arraySize;

        /// <summary>
        /// 文字列長
        /// </summary>
        internal byte stringSize;

        /// <summary>
        /// 機器ID
        /// </summary>
        internal byte deviceID;

        /// <summary>
        /// パディング(機器IDより上位上位32bit境界までパディング2に割り当てる。)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1 * 2)]
        byte[] padding2;

        /// <summary>
        /// トップレベルアドレス文字数
        /// </summary>
        internal UInt32 topAddressNameSize;
    }
}
