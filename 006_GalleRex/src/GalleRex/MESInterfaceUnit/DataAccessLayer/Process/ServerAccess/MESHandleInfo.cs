using System;
using System.Runtime.InteropServices;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.ServerAccess
{
    /// <summary>
    /// DB接続情報　インターフェース情報
    /// ※MESインタフェースユニット_通信プロトコル仕様書（SQL）(2.3.1章)　に定義されてる構造体MESHandleInfoと同定義
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)] 
    internal struct MESHandleInfo {
		
		/// <summary>
		/// サーバ種別
		/// </summary>
		/// <remarks>MESIF_SRV</remarks>
		internal int lSrvType;

        /// <summary>
        /// DB種別
        /// </summary>
        internal int lDBType;
		
		/// <summary>
		/// リトライ回数
		/// </summary>
		internal int lComTimeout;

		/// <summary>
		/// DBからの応答を同期的に受信するまでの待ち時間[秒]
		/// </summary>
		internal int lDBTimeout;

		/// <summary>
		/// インターフェースNo
		/// </summary>
		internal UInt32 ulNo;

		/// <summary>
		/// インターフェース識別文字コード
		/// </summary>
		internal UInt32 ulKey;
        
        /// <summary>
        /// インターフェースハンドル有効フラグ
        /// </summary>
        internal int lEnable;

        /// <summary>
        /// DB接続したサーバの先の先のサーバの関数バージョン
        /// </summary>
        internal int lDBCnctSvrFuncVer;

        /// <summary>
        /// ソケットディスクリプタ
        /// </summary>
        internal int hSocket;

        /// <summary>
        /// IFハンドル排他アクセス用のミューテックスオブジェクト
        /// </summary>
        internal IntPtr hMutex;

        /// <summary>
        /// DBアクセスユーザ名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16 * 2 + 1)]
        internal byte[] achUser;

        /// <summary>
        /// DBアクセスパスワード
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16 * 2 + 1)]
        internal byte[] achPass;

        /// <summary>
        /// データ転送先DB名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32 * 3 + 1)]
        internal byte[] achDSN;

        /// <summary>
        /// 予約
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        byte[]                  achRsv;

        /// <summary>
        /// 送受信データ格納バッファ
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1426)]
        internal byte[] achBuf;
        
        /// <summary>
        /// 通信キャンセルレベル
        /// </summary>
		internal Byte uchComCancelID;
		
		/// <summary>
		/// 通信キャンセルフラグ
		/// </summary>
		internal Byte chComCancelFlg;

        /// <summary>
        /// 予約
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
        byte[]                  achRsv2;

        /// <summary>
        /// キャンセル通信開始時間
        /// </summary>
        internal Int32 ulComCanceReqStartTime;

        /// <summary>
        /// インターフェース仕様書バージョン
        /// </summary>
		internal Byte uchIFVer;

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
