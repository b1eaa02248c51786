using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ProjectDataAccess
{
    /// <summary>
    /// ユニット定義プロジェクトファイル サーバアクセステーブル Ver.2.14対応
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct UnitServer_ProjMajorVer7
    {
        /// <summary>
        /// サーバID
        /// </summary>
        internal byte serverID;

        /// <summary>
        /// アクセス種別
        /// </summary>
        internal byte accessType;

        /// <summary>
        /// 接続先種別
        /// </summary>
        internal byte serverType;

        /// <summary>
        /// パディング(接続先種別より上位上位32bit境界までパディング1に割り当てる。)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        byte[] padding1;

        /// <summary>
        /// IPアドレス
        /// </summary>
        internal UInt32 IPAddress;

        /// <summary>
        /// ポート番号
        /// </summary>
        internal UInt16 port;

        /// <summary>
        /// タイムアウト
        /// </summary>
        internal byte timeout;

        /// <summary>
        /// パディング(タイムアウトより上位上位32bit境界までパディング2に割り当てる。)
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
        byte[] padding2;

        /// <summary>
        /// ユーザ名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 44 * 2)]
        internal byte[] userName;

        /// <summary>
        /// パスワード
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 44 * 2)]
        internal byte[] password;

        /// <summary>
        /// データベース名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 33 * 2)]
        internal byte[] dataSourceName;

        /// <summary>
        /// DB向けタイムアウト
        /// </summary>
        internal UInt16 DBtimeout;

        /// <summary>
        /// DBの種類
        /// </summary>
        internal UInt16 DBType;

        /// <summary>
        /// 通知種別
        /// </summary>
        internal byte noticeType;

        /// <summary>
        /// 同報LAN通知TagID
        /// </summary>
        internal byte noticeTagID;

        /// <summary>
        /// 同報LAN通知変数ID
        /// </summary>
        internal UInt16 noticeVariableID;

        /// <summary>
        /// 同報LAN通知ComponentID
        /// </summary>
        internal UInt16 noticeComponentID;
    }
}
