namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// テーブル、列を識別するために使用する定数クラス
    /// </summary>
    public static class ItemKey
    {
        /// <summary> プロジェクト名 </summary>
        public const string PROJECT_NAME = "PRJ_NM";
        /// <summary> プロジェクトコメント </summary>
        public const string PROJECT_COMMENT = "PROJECT_COMMENT";
        /// <summary> ジョブ名 </summary>
        public const string JOB_NAME = "JB_NM";
        /// <summary> ジョブコメント </summary>
        public const string JOB_COMMENT = "JOB_COMMENT";
        /// <summary> アクション実行前(オンラインの場合)SQL実行経路 </summary>
        public const string PRE_ROUTINE_NUMBER = "PRE-ROUTINE_NUMBER";
        /// <summary> アクション実行後(オンラインの場合)SQL実行経路 </summary>
        public const string POST_ROUTINE_NUMBER = "POST-ROUTINE_NUMBER";
        /// <summary> 監視周期 秒 </summary>
        public const string MONITORING_INTERVAL_SECOND = "MONITORING_INTERVAL_SECOND";
        /// <summary> 監視周期 秒 ControlCPU対応 </summary>
        public const string MONITORING_INTERVAL_SECOND_CONTROLCPU = "MONITORING_INTERVAL_SECOND_CONTROLCPU";
        /// <summary> 監視周期 ミリ秒 </summary>
        public const string MONITORING_INTERVAL_MILLISECOND = "MONITORING_INTERVAL_MILLISECOND";
        /// <summary> 定周期 </summary>
        public const string TIMER_TIME_INTERVAL = "TIMER_TIME_INTERVAL";        
        /// <summary> サーバ名 </summary>
        public const string SERVER_NAME = "SRV_NM";
        /// <summary> アクセス表名 </summary>
        public const string ACCESS_TABLE_NAME = "ACCESS_TABLE_NAME";
        /// <summary> アクセスフィールド名 </summary>
        public const string ACCESS_FIELD_NAME = "ACCESS_FIELD_NAME";
        /// <summary> 送信コマンド </summary>
        public const string SEND_COMMAND = "SND_CMD";
        /// <summary> 装置名 </summary>
        public const string DEVICES_NAME = "DEVICES_NAME";
        /// <summary> 装置コメント </summary>
        public const string DEVICE_COMMENT = "DEVICE_COMMENT";
        /// <summary> 接続元I/O番号 </summary>
        public const string SOURCE_IO_ADDRESS = "SOURCE_IO_ADDRESS";
        /// <summary> 自局局番 </summary>
        public const string SOURCE_STATION_NUMBER = "SOURCE_STATION_NUMBER";
        /// <summary> 中継先局番 </summary>
        public const string ROUTING_SYSTEM_STATION_NUMBER = "ROUTING_SYSTEM_STATION_NUMBER";
        /// <summary> 中継先ネットワーク番号 </summary>
        public const string ROUTING_SYSTEM_NETWORK_NUMBER = "ROUTING_SYSTEM_NETWORK_NUMBER";
        /// <summary> IPアドレス </summary>
        public const string DESTINATION_IP_ADDRESS = "DESTINATION_IP_ADDRESS";
        /// <summary> ネットワーク番号 </summary>
        public const string DESTINATION_NETWORK_NUMBER = "DESTINATION_NETWORK_NUMBER";
        /// <summary> 局番 </summary>
        public const string DESTINATION_STATION_NUMBER = "DESTINATION_STATION_NUMBER";
        /// <summary> 局番 </summary>
        public const string DESTINATION_STATION_NUMBER_CCLINK = "DESTINATION_STATION_NUMBER_CCLINK";

        /// <summary>
        /// The key string is the constant's own name. It must stay distinct from
        /// DESTINATION_STATION_NUMBER and DESTINATION_STATION_NUMBER_CCLINK, because each
        /// station-number variant is told apart only by its string. Keys in this class mix short
        /// codes such as "PRJ_NM" with spelled-out names, so a value cannot be derived from its
        /// constant name. Any lookup that compares against the string must change together with it.
        /// The "D-" keys below use a hyphen, not an underscore, in the same way as
        /// "PRE-ROUTINE_NUMBER".
        /// </summary>
        public const string DESTINATION_STATION_NUMBER_UNIT_NO_ROUTE = "DESTINATION_STATION_NUMBER_UNIT_NO_ROUTE";
        /// <summary> 自局I/O番号 </summary>
        public const string D_SOURCE_IO_ADDRESS = "D-SOURCE_IO_ADDRESS";
        /// <summary> 中継網番号 </summary>
        public const string D_DESTINATION_NETWORK_NUMBER = "D-DESTINATION_NETWORK_NUMBER";
        /// <summary> 中継局番 </summary>
        public const string D_DESTINATION_STATION_NUMBER = "D-DESTINATION_STATION_NUMBER";
        /// <summary> 中継局番 </summary>
        public const string D_DESTINATION_STATION_NUMBER_CCLINK = "D-DESTINATION_STATION_NUMBER_CCLINK";

        /// <summary> デバイスタグ名 </summary>
        public const string DEVICE_TAG_NAME = "DEVICE_TAG_NAME";
        /// <summary> デバイスタグコメント </summary>
        public const string DEVICETAG_COMMENT = "DEVICETAG_COMMENT";
        /// <summary> デバイスタグ構成要素名 </summary>
        public const string DEVICE_TAG_COMPONENT_NAME = "DEVICE_TAG_COMPONENT_NAME";
        /// <summary> デバイス/メモリ名 </summary>
        public const string DEVICE_MEMORY_NAME="DEVICE_MEMORY_NAME";
        /// <summary> 文字列サイズ </summary>
        public const string STRING_SIZE = "STR_SZ";
        /// <summary> 配列デバイスサイズ </summary>
        public const string ARRAY_SIZE = "ARY_SZ";
        /// <summary> ブロックサイズ </summary>
        public const string BLOCK_SIZE = "BLOCK_SIZE";
        /// <summary> サーバコメント </summary>
        public const string SERVER_COMMENT = "SERVER_COMMENT";
        /// <summary> サーバIPアドレス </summary>
        public const string SERVER_IP_ADDRESS = "SERVER_IP_ADDRESS";
        /// <summary> サーバポート番号 </summary>
        public const string SERVER_PORT_NUMBER = "SERVER_PORT_NUMBER";
        /// <summary> サーバタイムアウト </summary>
        public const string SERVER_TIMEOUT = "SERVER_TIMEOUT";
        /// <summary> DBタイムアウト </summary>
        public const string DB_TIMEOUT = "DB_TIMEOUT";
        /// <summary> データソース名 </summary>
        public const string DATA_SOURCE_NAME = "DT_SRC_NM";
        /// <summary> ユーザ名 </summary>
        public const string USER_NAME = "USR_NM";
        /// <summary> パスワード </summary>
        public const string PASSWORD = "PSW";
        /// <summary> アクセス表コメント </summary>
        public const string ACCESSTABLE_COMMENT = "ACCESSTABLE_COMMENT";
        /// <summary> DB表名 </summary>
        public const string DB_TABLE_NAME = "DB_TBL_NM";
        /// <summary> DBフィールド名 </summary>
        public const string DB_FIELD_NAME = "DB_FLD_NM";
        /// <summary> CH1 IPアドレス </summary>
        public const string CH1_IP_ADDRESS = "CH1_IP_ADDRESS";
        /// <summary> CH1 サブネットマスク </summary>
        public const string CH1_SUBNET_MASK = "CH1_SUBNET_MASK";
        /// <summary> CH1 デフォルトゲートウェイ </summary>
        public const string CH1_DEFAULT_GATEWAY = "CH1_DEFAULT_GATEWAY";
        /// <summary> CH1 セカンダリゲートウェイ </summary>
        public const string CH1_SECONDARY_GATEWAY = "CH1_SECONDARY_GATEWAY";
        /// <summary> CH2 IPアドレス</summary>
        public const string CH2_IP_ADDRESS = "CH2_IP_ADDRESS";
        /// <summary> CH2 サブネットマスク </summary>
        public const string CH2_SUBNET_MASK = "CH2_SUBNET_MASK";
        /// <summary> CH2 デフォルトゲートウェイ </summary>
        public const string CH2_DEFAULT_GATEWAY = "CH2_DEFAULT_GATEWAY";
        /// <summary> CH2 セカンダリゲートウェイ </summary>
        public const string CH2_SECONDARY_GATEWAY = "CH2_SECONDARY_GATEWAY";
        /// <summary> ホスト名 </summary>
        public const string HOST_NAME = "HST_NM";
        /// <summary> ローカル変数名 </summary>
        public const string LOCAL_VARIABLE_NAME = "LCL_VAR_NM";
        /// <summary> グローバル変数名 </summary>
        public const string GLOBAL_VARIABLE_NAME = "GLBL_VAR_NM";
        /// <summary> 変数コメント </summary>
        public const string VARIABLE_COMMENT = "VARIABLE_COMMENT";
        /// <summary> DBバッファ名 </summary>
        public const string DB_BUFFER_NAME = "DB_BUF_NM";
        /// <summary> DBバッファサイズ </summary>
        public const string DB_BUFFER_SIZE = "DB_BUF_SZ";
        /// <summary> システム管理ユーザ名 </summary>
        public const string ACCOUNT_USER_NAME = "ACCOUNT_USER_NAME";
        /// <summary> システム管理ユーザパスワード </summary>
        public const string ACCOUNT_PASSWORD = "ACCOUNT_PASSWORD";

        /// <summary> 整定数 </summary>
        public const string CONST_INTEGER = "CONST_INTEGER";
        /// <summary> 実数定数 </summary>
        public const string CONST_REAL = "CONST_REAL";
        /// <summary> 文字列定数 </summary>
        public const string CONST_STRING = "CONST_STRING";

        /// <summary> ファームウェアアップデートパスワード </summary>
        public const string FIRMWARE_UPDATE_PASSWORD = "FIRMWARE_UPDATE_PASSWORD";
    }
}
