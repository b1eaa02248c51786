using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// DBテーブル一覧取得から取得したデータ
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct GetDBTableInfoRequest
    {
        /// <summary>
        /// IPアドレス
        /// </summary>
        public UInt32 IPAddress;

        /// <summary>
        /// サーバ種別
        /// </summary>
        public byte serverType;

        /// <summary>
        /// 通信タイムアウト値
        /// </summary>
        public byte timeout;

        /// <summary>
        /// ポート番号
        /// </summary>
        public UInt16 port;

        /// <summary>
        /// アクセス種別
        /// </summary>
        public byte accessType;
         
        /// <summary>
        /// 予約域
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] rsv_01_3byte;

        /// <summary>
        /// DB種別
        /// </summary>
        public UInt16 DBType;

        /// <summary>
        /// DB疎通コマンドタイムアウト値
        /// </summary>
        public UInt16 DBtimeout;

        /// <summary>
        /// ユーザ名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 88)]
        public byte[] userName;

        /// <summary>
        /// ユーザーパスワード
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 88)]
        public byte[] password;

        /// <summary>
        /// データソース名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 66)]
        public byte[] dataSourceName;

        /// <summary>
        /// 予約域
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        public byte[] rsv_02_2byte;
    }
}
