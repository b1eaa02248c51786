using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// ツール管理ヘッダ 基本空間ヘッダセクション内規定ヘッダ構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ToolHeaderProject
    {
        /// <summary>
        /// ツール管理ヘッダサイズ
        /// </summary>
        public UInt32 toolHeaderSize;

        /// <summary>
        /// プロジェクトヘッダサイズ
        /// </summary>
        public UInt32 projectHeaderSize;

        /// <summary>
        /// マジックコード
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public byte[] magicCode;

        /// <summary>
        /// バージョン(メジャー)
        /// </summary>
        public byte majorVersion;

        /// <summary>
        /// バージョン(マイナー)
        /// </summary>
        public byte minorVersion;

        /// <summary>
        /// 最終更新年(上位8bit +0、下位8bit +1)
        /// </summary>
        public UInt16 lastUpdateYear;

        /// <summary>
        /// 最終更新月(+2)
        /// </summary>
        public byte lastUpdateMonth;

        /// <summary>
        /// 最終更新日(+3)
        /// </summary>
        public byte lastUpdateDay;

        /// <summary>
        /// 最終更新時(+4)
        /// </summary>
        public byte lastUpdateHour;

        /// <summary>
        /// 最終更新分(+5)
        /// </summary>
        public byte lastUpdateMinute;

        /// <summary>
        /// 最終更新秒(+6)
        /// </summary>
        public byte lastUpdateSecond;

        /// <summary>
        /// 最終更新ミリ秒(下位8bit +7、上位8bit +8)
        /// </summary>
        public UInt16 lastUpdateMillisecond;

        /// <summary>
        /// テーブルヘッダサイズ(+9)
        /// </summary>
        public byte tableHeaderSize;

        /// <summary>
        /// テーブル数(下位8bit +10、上位8bit +11)
        /// </summary>
        public UInt16 tableNumber;

        /// <summary>
        /// ユニット名(先頭バイトが0xFFで有効)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 22)]
        public byte[] unitName;
    };
}
