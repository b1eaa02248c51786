using System;
using System.Linq;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// UMC通信定数を提供する
    /// </summary>
    internal class UMCConst
    {
        /// <summary>
        /// 製品情報要求
        /// </summary>
        internal const UInt16 REQ_PRODUCT_INFO = (UInt16)2305;
        /// <summary>
        /// ユニット監視状態要求
        /// </summary>
        internal const UInt16 REQ_UNIT_PROCESS = (UInt16)4353; 
        /// <summary>
        /// ユニットファームバージョン要求
        /// </summary>
        internal const UInt16 REQ_FUNC_VERSION = (UInt16)4609;
        /// <summary>
        /// ユニット型名を返す要求
        /// </summary>
        internal const UInt16 REQ_UNIT_TYPENAME = (UInt16)4610;
        /// <summary>
        /// 非高速型ユニット型名を返す要求
        /// </summary>
        internal const UInt16 REQ_NUNIT_TYPENAME = (UInt16)4611;
        /// <summary>
        /// サーバファイル書込要求
        /// </summary>
        internal const UInt16 REQ_FILE_WRITE = (UInt16)60161;
        /// <summary>
        /// サーバファイル読込要求
        /// </summary>
        internal const UInt16 REQ_FILE_READ = (UInt16)60162;
        /// <summary>
        /// 処理結果応答用コード
        /// 処理結果応答 完了
        /// </summary>
        internal const UInt16 COMPLETED = (UInt16)0;
        /// <summary>
        /// 未サポートの要求です
        /// </summary>
        internal const UInt16 UNSUPPORTED_REQUEST = (UInt16)4096; // 0x1000
        /// <summary>
        /// 不正な要求です
        /// </summary>
        internal const UInt16 ILLEGAL_REQUEST = (UInt16)4097; // 0x1001
        /// <summary>
        /// メモリ不足です
        /// </summary>
        internal const UInt16 OUT_OF_MEMORY = (UInt16)4098; // 0x1002
        /// <summary>
        /// I/Oエラー
        /// </summary>
        internal const UInt16 IO_ERROR = (UInt16)4099; // 0x1003
        /// <summary>
        /// ファイルパス上限オーバー
        /// </summary>
        internal const UInt16 OVER_PATH_NAME = (UInt16)4100; // 0x1004
        /// <summary>
        /// パス名不正(所定の階層構造上にないファイル操作)
        /// </summary>
        internal const UInt16 WRONG_PATH_NAME = (UInt16)4101; // 0x1005
        /// <summary>
        /// アクセス権限なし
        /// </summary>
        internal const UInt16 AUTHORITY_ERROR = (UInt16)4102; // 0x1006
        /// <summary>
        /// SDカードのDISKに空が存在しない
        /// </summary>
        internal const UInt16 DISK_FULL = (UInt16)4103; // 0x1007
        /// <summary>
        /// SDアクセス禁止中
        /// </summary>
        internal const UInt16 INHIBIT_SD_ACCESS = (UInt16)4104; // 0x1008

        /// <summary>
        /// バッファサイズの上限値
        /// </summary>
        internal const Int32 BUFFER_SIZE_MAX = 4352;
        /// <summary>
        /// Ether direct
        /// </summary>
        internal const byte ETHER_DIRECT = 0x02;
        /// <summary>
        /// IP address
        /// </summary>
        internal const byte IP_ADDRESS = 0x01;
        /// <summary>
        /// Lookup timeout(IP address) 値:400ms
        /// </summary>
        internal const Int32 ETHERDIRECT_LOOKUPTIMEOUT_DEFAULT = 400;
        /// <summary>
        /// UMC側は10[s]がデフォ
        /// </summary>
        internal const Int32 CONNECT_TIMEOUT_DEFAULT = 10000;
        /// <summary>
        /// UMC側は10[s]がデフォ
        /// </summary>
        internal const Int32 DISCONNECT_TIMEOUT_DEFAULT = 10000;
        /// <summary>
        /// UMC側は300[s]がデフォ
        /// </summary>
        internal const Int32 COMMUNICATION_TIMEOUT_DEFAULT = 300000;
        /// <summary>
        /// UMC側は300[s]がデフォ WV
        /// </summary>
        internal const Int32 COMMUNICATIONASYNC_TIMEOUT_DEFAULT = 300000;   
        /// <summary>
        /// タイムアウト無しは-1[s]
        /// </summary>
        internal const Int32 COMMUNICATION_TIMEOUT_INFINITY = -1;
        

        /// <summary>
        /// 通常の受信情報格納用想定サイズ
        /// </summary>
        internal const Int32 RECEIVE_BYTES_SIZE = 4096; 
        /// <summary>
        /// GETDBテーブル情報受信情報格納用想定サイズ
        /// </summary>
        internal const Int32 RECEIVE_BYTES_SIZE_GET_DB_INFO = 69 * 1024; //M18ではOOより多く出るため上げる。    

        /// <summary>
        /// 接続ユーザー名
        /// </summary>
        internal const string CONNECT_USER = "XMES_USER";
        /// <summary>
        /// 接続時パスワード
        /// </summary>
        internal const string CONNECT_PASSWORD = "XMES_PASS";

        /// <summary>
        /// MESIFユニット認証（当該機能は、SystemMonitorにおいて、認証が要求されていない場合）使用しない
        /// </summary>
        internal const Int32 MSG_USER_AUTH = 0x0001;

        /// <summary>
        /// MESIFユニット認証（当該機能は、SystemMonitorにおいて、認証が要求されている場合）
        /// </summary>
        internal const Int32 MSG_USER_AUTHEND = 0x0002;
    }
}
