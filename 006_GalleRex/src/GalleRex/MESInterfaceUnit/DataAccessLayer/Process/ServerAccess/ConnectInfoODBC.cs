using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess
{
    /// <summary>
    /// DB接続情報　コネクタ接続情報
    /// ※MESインタフェースユニット_通信プロトコル仕様書（SQL）(2.3.4.6章)　に定義されてる構造体ConnectInfoODBCと同定義
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode )] 
    internal struct ConnectInfoODBC {
        /// <summary>
        /// サーバ種別
        /// </summary>
        /// <remarks>MESIF_SRV</remarks>
        internal int lSrvType;
        /// <summary>
        /// ＩＰアドレス 
        /// </summary>
        [MarshalAs(UnmanagedType.LPStr)]
        internal string pchIpaddr;
        /// <summary>
        /// ポート番号 
        /// </summary>
        internal UInt16 usPort;
        /// <summary>
        /// DBユーザ名
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        internal string pwchUser;
        /// <summary>
        /// DBパスワード
        /// </summary>
		[MarshalAs(UnmanagedType.LPWStr)]
        internal string pwchPass;
        /// <summary>
        /// 使用データベース名称 
        /// </summary>
		[MarshalAs(UnmanagedType.LPWStr)]
        internal string pwchDSN;
        /// <summary>
        /// タイムアウト
        /// </summary>
        internal int lTimeout;
        /// <summary>
        /// DB種別
        /// </summary>
        internal int lDBType;
        /// <summary>
        /// DBタイムアウト
        /// </summary>
        internal int lDBTimeout;
        /// <summary>
        /// 通信キャンセルID 
        /// </summary>
        internal Byte uchComCancelID;
        /// <summary>
        /// IFプログラム製品種別
        /// </summary>
        internal Byte uchClientPrdctType;
        /// <summary>
        /// IFプログラムのソフトバージョン
        /// </summary>
        internal UInt16 usClientSWVer;
        /// <summary>
        /// サーバプログラムのソフトバージョン
        /// </summary>
        internal UInt16 usSrvSWVer;
		/// <summary>
		/// 予約
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray , SizeConst=2)]
		byte[] cRsv;
    }
}
