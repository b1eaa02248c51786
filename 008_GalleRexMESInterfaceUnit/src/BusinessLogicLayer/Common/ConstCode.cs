using System;

namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common
{
    /// <summary>
    /// 定数・コード定義クラス
    /// </summary>
    public static class ConstCode
    {
        /// <summary>文字列長単位受け渡し用最大サイズ</summary>
        public const int MAX_STRING_SIZE = 255;

        /// <summary>設定値エディター用グローバルラベル最大サイズ</summary>
        public const int MAX_GLOBALLABEL_LENGTH = 400;

        /// <summary>インポート対象種別コード 無し</summary>
        public const UInt16 IMPORT_TYPE_CODE_NON = 0;
        /// <summary>インポート対象種別コード プロジェクト</summary>
        public const UInt16 IMPORT_TYPE_CODE_PROJECT = 1;
        /// <summary>インポート対象種別コード ジョブ</summary>
        public const UInt16 IMPORT_TYPE_CODE_JOB = 2;
        /// <summary>インポート対象種別コード デバイス</summary>
        public const UInt16 IMPORT_TYPE_CODE_DEVICE = 3;
        /// <summary>インポート対象種別コード デバイスタグ</summary>
        public const UInt16 IMPORT_TYPE_CODE_DEVICETAG = 4;
        /// <summary>インポート対象種別コード デバイス構成情報</summary>
        public const UInt16 IMPORT_TYPE_CODE_COMPORNENTS = 5;
        /// <summary>インポート対象種別コード アクセスデバイス（サーバー情報）</summary>
        public const UInt16 IMPORT_TYPE_CODE_ACCESS_SERVER = 6;
        /// <summary>インポート対象種別コード アクセスデバイス(テーブル情報)</summary>
        public const UInt16 IMPORT_TYPE_CODE_ACCESS_TABLE = 7;
        /// <summary>インポート対象種別コード 外部アクセスフィールド</summary>
        public const UInt16 IMPORT_TYPE_CODE_FIELD = 8;
        /// <summary>インポート対象種別コード ローカル変数</summary>
        public const UInt16 IMPORT_TYPE_CODE_LOCAL_VARIABLES = 9;
        /// <summary>インポート対象種別コード グローバル変数</summary>
        public const UInt16 IMPORT_TYPE_CODE_GLOBAL_VARIABLES = 10;
        /// <summary>インポート対象種別コード バッファ設定</summary>
        public const UInt16 IMPORT_TYPE_CODE_DBBUFFER = 11;
        /// <summary>インポート対象種別コード ネットワーク設定</summary>
        public const UInt16 IMPORT_TYPE_CODE_NETWORK = 12;
        /// <summary>インポート対象種別コード セキュリティ設定</summary>
        public const UInt16 IMPORT_TYPE_CODE_SECURITY = 13;
        /// <summary>インポート対象種別コード アクセスプロシージャ</summary>
        public const UInt16 IMPORT_TYPE_CODE_ACCESS_PROCEDURE = 14;

        /// <summary>デバイス種別コード 無し</summary>
        public const UInt16 DEVICE_TYPE_CODE_NON = 0;
        /// <summary>デバイス種別コード R</summary>
        public const UInt16 DEVICE_TYPE_CODE_R = 1;
        /// <summary>デバイス種別コード Q</summary>
        public const UInt16 DEVICE_TYPE_CODE_Q = 2;
        /// <summary>デバイス種別コード L</summary>
        public const UInt16 DEVICE_TYPE_CODE_L = 3;
        /// <summary>デバイス種別コード FX5</summary>
        public const UInt16 DEVICE_TYPE_CODE_FX5 = 4;
        /// <summary>デバイス種別コード FX</summary>
        public const UInt16 DEVICE_TYPE_CODE_FX = 5;
        /// <summary>デバイス種別コード OPDコード範囲（50000番台）の最小番号</summary>
        public const UInt16 DEVICE_TYPE_CODE_RALLEVIK_MIN = 50000;
        /// <summary>デバイス種別コード OPDコード範囲（50000番台）の最大番号</summary>
        public const UInt16 DEVICE_TYPE_CODE_RALLEVIK_MAX = 50999;

        /// <summary>コントロールCPUマルチCPU番号コード 非対象</summary>
        public const UInt16 MULTI_CPU_CODE_NON = 0;
        /// <summary>コントロールCPUマルチCPU番号コード CPU番号1</summary>
        public const UInt16 MULTI_CPU_CODE_1ST = 1;
        /// <summary>コントロールCPUマルチCPU番号コード CPU番号2</summary>
        public const UInt16 MULTI_CPU_CODE_2ND = 2;
        /// <summary>コントロールCPUマルチCPU番号コード CPU番号3</summary>
        public const UInt16 MULTI_CPU_CODE_3RD = 3;
        /// <summary>コントロールCPUマルチCPU番号コード CPU番号4</summary>
        public const UInt16 MULTI_CPU_CODE_4TH = 4;

        /// <summary>ユニット種別コード 無し</summary>
        public const UInt16 UNIT_TYPE_NON = 0;
        /// <summary>ユニット種別コード CCLINK(IEコントローラ)</summary>
        public const UInt16 UNIT_TYPE_CCLINK_IECONTROLLER = 1;
        /// <summary>ユニット種別コード CCLINK(IEフィールド)</summary>
        public const UInt16 UNIT_TYPE_CCLINK_IEFIELD = 2;
        /// <summary>ユニット種別コード MELSECNET/H</summary>
        public const UInt16 UNIT_TYPE_MELSECNET = 3;
        /// <summary>ユニット種別コード CCLINKユニット</summary>
        public const UInt16 UNIT_TYPE_CCLINK_UNIT = 4;
        /// <summary>ユニット種別コード イーサネットユニット</summary>
        public const UInt16 UNIT_TYPE_ETHERNET = 5;
        /// <summary>ユニット種別コード MESインターフェースユニット</summary>
        public const UInt16 UNIT_TYPE_MESINTERFACE = 6;
        /// <summary>ユニット種別コード CPU組み込みイーサネットポート</summary>
        public const UInt16 UNIT_TYPE_CPU_ETHERNET = 7;
        /// <summary>ユニット種別コード CPU組み込みイーサネットポートブロック（ADP）</summary>
        public const UInt16 UNIT_TYPE_ETHERNET_BLOCK_ADP = 8;
        /// <summary>ユニット種別コード CPU組み込みイーサネットポートブロック（L）</summary>
        public const UInt16 UNIT_TYPE_ETHERNET_BLOCK_L = 9;

        /// <summary>データ型コード 無し</summary>
        public const UInt16 DATA_TYPE_CODE_NON = 0;
        /// <summary>データ型コード ビット</summary>
        public const UInt16 DATA_TYPE_CODE_BIT = 101;
        /// <summary>データ型コード INT型</summary>
        public const UInt16 DATA_TYPE_CODE_WORD = 102;
        /// <summary>データ型コード DINT型</summary>
        public const UInt16 DATA_TYPE_CODE_DWORD = 103;
        /// <summary>データ型コード 符号なしINT</summary>
        public const UInt16 DATA_TYPE_CODE_UWORD = 104;
        /// <summary>データ型コード 符号なしDINT</summary>
        public const UInt16 DATA_TYPE_CODE_UDWORD = 105;
        /// <summary>データ型コード 16ビットBCD</summary>
        public const UInt16 DATA_TYPE_CODE_16BIT_BCD = 106;
        /// <summary>データ型コード 32ビットBCD</summary>
        public const UInt16 DATA_TYPE_CODE_32BIT_BCD = 107;
        /// <summary>データ型コード 単精度浮動小数点</summary>
        public const UInt16 DATA_TYPE_CODE_FLOAT = 201;
        /// <summary>データ型コード 倍精度浮動小数点</summary>
        public const UInt16 DATA_TYPE_CODE_DOUBLE = 202;
        /// <summary>データ型コード Unicode文字列</summary>
        public const UInt16 DATA_TYPE_CODE_STR_UNICODE = 301;
        /// <summary>データ型コード Shift-JIS文字列</summary>
        public const UInt16 DATA_TYPE_CODE_STR_SJIS = 303;
        /// <summary>データ型コード 日付書式（日付）</summary>
        public const UInt16 DATA_TYPE_CODE_DATE = 401;
        /// <summary>データ型コード 日付書式（日付＋タイムゾーン）</summary>
        public const UInt16 DATA_TYPE_CODE_DATE_TIMEZONE = 402;
        /// <summary>データ型コード 構造体</summary>
        public const UInt16 DATA_TYPE_CODE_STRUCTURE = 901;
        /// <summary>データ型コード 依存</summary>
        public const UInt16 DATA_TYPE_CODE_DEPENDENCY = 999;
        /// <summary>データ型コード データ型非対応</summary>
        public const UInt16 DATA_TYPE_CODE_NOTSUPPORT = 50000;

        /// <summary>サーバー種別コード 無し</summary>
        public const UInt16 SERVER_TYPE_CODE_NON = 0;
        /// <summary>サーバー種別コード DB</summary>
        public const UInt16 SERVER_TYPE_CODE_DB = 1;
        /// <summary>サーバー種別コード APP</summary>
        public const UInt16 SERVER_TYPE_CODE_APP = 2;

        /// <summary>DB種別コード 無し</summary>
        public const UInt16 DB_TYPE_CODE_NON = 0;
        /// <summary>DB種別コード Oracle 11g</summary>
        public const UInt16 DB_TYPE_CODE_ORACLE_11G = 11100;
        /// <summary>DB種別コード Oracle 12C</summary>
        public const UInt16 DB_TYPE_CODE_ORACLE_12C = 11200;
        /// <summary>DB種別コード Oracle 18C</summary>
        public const UInt16 DB_TYPE_CODE_ORACLE_18C = 11800;
        /// <summary>DB種別コード SQLServer 2008R2</summary>
        public const UInt16 DB_TYPE_CODE_SQLSERVER_2008R2 = 20802;
        /// <summary>DB種別コード SQLServer 2012</summary>
        public const UInt16 DB_TYPE_CODE_SQLSERVER_2012 = 21200;
        /// <summary>DB種別コード SQLServer 2014</summary>
        public const UInt16 DB_TYPE_CODE_SQLSERVER_2014 = 21400;
        /// <summary>DB種別コード SQLServer 2016</summary>
        public const UInt16 DB_TYPE_CODE_SQLSERVER_2016 = 21600;
        /// <summary>DB種別コード SQLServer 2017</summary>
        public const UInt16 DB_TYPE_CODE_SQLSERVER_2017 = 21700;
        /// <summary>DB種別コード Access 2010</summary>
        public const UInt16 DB_TYPE_CODE_ACCESS_2010 = 31000;
        /// <summary>DB種別コード Access 2013</summary>
        public const UInt16 DB_TYPE_CODE_ACCESS_2013 = 31200;
        /// <summary>DB種別コード Access 2016</summary>
        public const UInt16 DB_TYPE_CODE_ACCESS_2016 = 31600;
        /// <summary>DB種別コード mysql</summary>
        public const UInt16 DB_TYPE_CODE_MYSQL = 40000;
        /// <summary>DB種別コード postgresql</summary>
        public const UInt16 DB_TYPE_CODE_POSTGRESQL = 50000;

        /// <summary>デバイス分類コード 無し</summary>
        public const UInt16 CLASS_CODE_NON = 0;
        /// <summary>値選択対象コード デバイスタグ</summary>
        public const UInt16 CLASS_CODE_DEVICE_TAG = 1;
        /// <summary>値選択対象コード グローバル変数</summary>
        public const UInt16 CLASS_CODE_GLOBAL = 2;
        /// <summary>値選択対象コード システム変数</summary>
        public const UInt16 CLASS_CODE_SYSTEM = 3;
        /// <summary>値選択対象コード ローカル変数</summary>
        public const UInt16 CLASS_CODE_LOCAL = 4;
        /// <summary>デバイス分類コード 定数</summary>
        public const UInt16 CLASS_CODE_CONST = 101;
        /// <summary>値選択対象コード 外部アクセスフィールドアクション番号</summary>
        public const UInt16 CLASS_CODE_FEALD_ACTIONNO = 201;
        /// <summary>値選択対象コード 抽出件数</summary>
        public const UInt16 CLASS_CODE_LAST_COUNT = 202;
        /// <summary>値選択対象コード トリガー検出 日付</summary>
        public const UInt16 CLASS_CODE_TRIGGER_DATE = 203;
        /// <summary>値選択対象コード ジョブ実行 日付</summary>
        public const UInt16 CLASS_CODE_JOB_DATE = 204;
        /// <summary>値選択対象コード サーバー日付</summary>
        public const UInt16 CLASS_CODE_SERVER_DATE = 205;
        /// <summary>値選択対象コード 日付文字列</summary>
        public const UInt16 CLASS_CODE_DATE_STRING = 206;
        /// <summary>値選択対象コード トリガー 監視対象日付</summary>
        public const UInt16 CLASS_CODE_TRIGGER_MONITOR_DATE = 207;
        /// <summary>値選択対象コード 演算要素 日時要素</summary>
        public const UInt16 CLASS_CODE_OPE_DATEELM = 301;
        /// <summary>値選択対象コード 演算要素 文字列要素</summary>
        public const UInt16 CLASS_CODE_OPE_ESTR = 302;

        /// <summary>デバイス分類コード 無し</summary>
        public const UInt16 DB_DATA_TYPE_CODE_NON = 0;
        /// <summary>デバイス分類コード INTEGER</summary>
        public const UInt16 DB_DATA_TYPE_CODE_INTEGER = 1;
        /// <summary>デバイス分類コード FLOAT</summary>
        public const UInt16 DB_DATA_TYPE_CODE_FLOAT = 2;
        /// <summary>デバイス分類コード STRING</summary>
        public const UInt16 DB_DATA_TYPE_CODE_STRING = 3;
        /// <summary>デバイス分類コード DATE</summary>
        public const UInt16 DB_DATA_TYPE_CODE_DATE = 4;
        /// <summary>デバイス分類コード DATE_TIMEZON</summary>
        public const UInt16 DB_DATA_TYPE_CODE_DATE_TIMEZONE = 5;
        /// <summary>デバイス分類コード STRING_CHAR</summary>
        public const UInt16 DB_DATA_TYPE_CODE_STRING_CHAR = 6;
        /// <summary>デバイス分類コード FLOAT_FIXED</summary>
        public const UInt16 DB_DATA_TYPE_CODE_FLOAT_FIXED = 7;                           

        /// <summary>構成種別コード 無し</summary>
        public const UInt16 COMPOSITION_CODE_NON = 0;
        /// <summary>構成種別コード 標準</summary>
        public const UInt16 COMPOSITION_CODE_STANDARD = 1;
        /// <summary>構成種別コード 拡張</summary>
        public const UInt16 COMPOSITION_CODE_EXPANSION = 2;
        /// <summary>構成種別コード サブ</summary>
        public const UInt16 COMPOSITION_CODE_SUB = 3;

        /// <summary>トランザクション種別コード 無し</summary>
        public const UInt16 TRANSACTION_CODE_NON = 0;
        /// <summary>トランザクション種別コード ジョブ</summary>
        public const UInt16 TRANSACTION_CODE_JOB = 1;
        /// <summary>トランザクション種別コード アクション</summary>
        public const UInt16 TRANSACTION_CODE_ACTION = 2;

        /// <summary>トリガー組み合わせ種別コード 無し</summary>
        public const UInt16 TRIGGER_COMBINATION_CODE_NON = 0;
        /// <summary>トリガー組み合わせ種別コード 単体トリガー</summary>
        public const UInt16 TRIGGER_COMBINATION_CODE_SINGLE_EVENT = 1;
        /// <summary>トリガー組み合わせ種別コード 複数トリガー</summary>
        public const UInt16 TRIGGER_COMBINATION_CODE_MULTI_EVENT = 2;
        /// <summary>トリガー組み合わせ種別コード 条件ジョイン</summary>
        public const UInt16 TRIGGER_COMBINATION_CODE_CONDITION_JOIN_EVENT = 3;
        /// <summary>トリガー組み合わせ種別コード 条件先行付き複数トリガー</summary>
        public const UInt16 TRIGGER_COMBINATION_CODE_PRECONDITION_MULTI_EVENT = 4;
        /// <summary>トリガー組み合わせ種別コード 待合せ(一段)</summary>
        public const UInt16 TRIGGER_COMBINATION_CODE_SINGLE_HANDSHAKE = 5;
        /// <summary>トリガー組み合わせ種別コード 待合せ(二段)</summary>
        public const UInt16 TRIGGER_COMBINATION_CODE_MULTI_HANDSHAKE = 6;

        /// <summary>トリガーアクセス種別コード 無し</summary>
        public const UInt16 TRIGGER_ACCESS_TYPE_CODE_NON = 0;
        /// <summary>トリガーアクセス種別コード 汎用</summary>
        public const UInt16 TRIGGER_ACCESS_TYPE_CODE_GENERAL = 1;
        /// <summary>トリガーアクセス種別コード 制御CPU</summary>
        public const UInt16 TRIGGER_ACCESS_TYPE_CODE_CONTROL_CPU = 2;

        /// <summary>トリガー発生間隔種別コード 無し</summary>
        public const UInt16 TRIGGER_INTERVAL_CODE_NON = 0;
        /// <summary>トリガー発生間隔種別コード 秒</summary>
        public const UInt16 TRIGGER_INTERVAL_CODE_SEC = 1;
        /// <summary>トリガー発生間隔種別コード ミリ秒</summary>
        public const UInt16 TRIGGER_INTERVAL_CODE_MSEC = 2;
        /// <summary>トリガー発生間隔種別コード シーケンススキャン</summary>
        public const UInt16 TRIGGER_INTERVAL_CODE_SEQUENCE_SCAN = 3;

        /// <summary>トリガー発生間隔単位種別コード 無し</summary>
        public const UInt16 TRIGGER_INTERVAL_UNIT_CODE_NON = 0;
        /// <summary>トリガー発生間隔単位種別コード 1回</summary>
        public const UInt16 TRIGGER_INTERVAL_UNIT_CODE_1 = 1;
        /// <summary>トリガー発生間隔単位種別コード 10回</summary>
        public const UInt16 TRIGGER_INTERVAL_UNIT_CODE_10 = 2;
        /// <summary>トリガー発生間隔単位種別コード 100回</summary>
        public const UInt16 TRIGGER_INTERVAL_UNIT_CODE_100 = 3;

        /// <summary>デバイスタグ対象種別コード 無し</summary>
        public const UInt16 MONITORING_TARGET_CODE_NON = 0;
        /// <summary>デバイスタグ対象コード トリガー監視対象</summary>
        public const UInt16 MONITORING_TARGET_CODE_USE_TRIGGER = 1;
        /// <summary>デバイスタグ対象コード ジョブ設定</summary>
        public const UInt16 MONITORING_TARGET_CODE_USE_JOB = 2;

        /// <summary>トリガー異常時動作種別 無し</summary>
        public const UInt16 FAILED_BEHOVIOR_CODE_NON = 0;
        /// <summary>トリガー異常時動作種別 メイン処理開始</summary>
        public const UInt16 FAILED_BEHOVIOR_CODE_START_MAIN = 1;
        /// <summary>トリガー異常時動作種別 ポスト処理開始</summary>
        public const UInt16 FAILED_BEHOVIOR_CODE_START_POST = 2;
        /// <summary>トリガー異常時動作種別 ジョブ終了</summary>
        public const UInt16 FAILED_BEHOVIOR_CODE_END_JOB = 3;

        /// <summary>バッファアクセス 無し/アクセス方法</summary>
        public const UInt16 DB_BUFFERING_CODE_NON = 0;
        /// <summary>バッファアクセス バッファ１</summary>
        public const UInt16 DB_BUFFERING_CODE_BUFFER1 = 1;
        /// <summary>バッファアクセス バッファ２</summary>
        public const UInt16 DB_BUFFERING_CODE_BUFFER2 = 2;

        /// <summary>バッファアクセスの場合の動作指定 無し</summary>
        public const UInt16 DB_BUFFERING_BEHOVIOR_CODE_NON = 0;
        /// <summary>バッファアクセスの場合の動作指定 ジョブ終了</summary>
        public const UInt16 DB_BUFFERING_BEHOVIOR_CODE_END_JOB = 1;
        /// <summary>バッファアクセスの場合の動作指定 ポスト処理開始</summary>
        public const UInt16 DB_BUFFERING_BEHOVIOR_CODE_START_POST = 2;

        /// <summary>アクション発生箇所種別コード 無し</summary>
        public const UInt16 JOB_NOTICE_CODE_NON = 0;
        /// <summary>アクション発生箇所種別コード 外部アクセスフィールドのプリ処理</summary>
        public const UInt16 JOB_NOTICE_CODE_FIELD_PRE = 1;
        /// <summary>アクション発生箇所種別コード 外部アクセスフィールドのメイン処理</summary>
        public const UInt16 JOB_NOTICE_CODE_FIELD_MAIN = 2;
        /// <summary>アクション発生箇所種別コード 外部アクセスフィールドのポスト処理</summary>
        public const UInt16 JOB_NOTICE_CODE_FIELD_POST = 3;
        /// <summary>アクション発生箇所種別コード 外部アクセスフィールドのDBバッファリング処理</summary>
        public const UInt16 JOB_NOTICE_CODE_FIELD_DBBUFFERING = 4;

        /// <summary>監視指定 無し</summary>
        public const UInt16 MONITORING_TYPE_CODE_NON = 0;
        /// <summary>監視指定 単体比較（レベル）</summary>
        public const UInt16 MONITORING_TYPE_CODE_COMPAIR = 1;
        /// <summary>監視指定 待合せ（エッジ）</summary>
        public const UInt16 MONITORING_TYPE_CODE_HANDSHAKE = 2;

        /// <summary>比較指定 無し</summary>
        public const UInt16 COMPAIRING_TYPE_CODE_NON = 0;
        /// <summary>比較指定 一致</summary>
        public const UInt16 COMPAIRING_TYPE_CODE_EQUAL = 1;
        /// <summary>比較指定 不一致</summary>
        public const UInt16 COMPAIRING_TYPE_CODE_NOT_EQUAL = 2;
        /// <summary>比較指定 大きい</summary>
        public const UInt16 COMPAIRING_TYPE_CODE_GREATER = 3;
        /// <summary>比較指定 小さい</summary>
        public const UInt16 COMPAIRING_TYPE_CODE_LESS = 4;
        /// <summary>比較指定 以上</summary>
        public const UInt16 COMPAIRING_TYPE_CODE_GREATER_EQUAL = 5;
        /// <summary>比較指定 以下</summary>
        public const UInt16 COMPAIRING_TYPE_CODE_LESS_EQUAL = 6;

        /// <summary>条件種類 無し</summary>
        public const UInt16 CONDITION_TYPE_CODE_NON = 0;
        /// <summary>条件種類 数値指定</summary>
        public const UInt16 CONDITION_TYPE_CODE_VALUE_SPECIFICATION = 1;
        /// <summary>条件種類 定時間</summary>
        public const UInt16 CONDITION_TYPE_CODE_FIXED_TIME = 2;
        /// <summary>条件種類 周期</summary>
        public const UInt16 CONDITION_TYPE_CODE_CYCLE = 3;
        /// <summary>条件種類 ユニット状態</summary>
        public const UInt16 CONDITION_TYPE_CODE_UNIT_STATE = 4;
        /// <summary>条件種類 待合せ</summary>
        public const UInt16 CONDITION_TYPE_CODE_HAND_SHAKE = 5;
        /// <summary>条件種類 値変化</summary>
        public const UInt16 CONDITION_TYPE_CODE_VALUE_CHANGE = 6;

        /// <summary>指定種別 無し</summary>
        public const UInt16 APPOINT_TYPE_CODE_NON = 0;
        /// <summary>指定種別 時間帯</summary>
        public const UInt16 APPOINT_TYPE_CODE_RANGE_TIME = 1;
        /// <summary>指定種別 日付範囲</summary>
        public const UInt16 APPOINT_TYPE_CODE_RANGE_DAY = 2;

        /// <summary>周期種別 無し</summary>
        public const UInt16 CYCLE_TYPE_CODE_NON = 0;
        /// <summary>周期種別 タイマー</summary>
        public const UInt16 CYCLE_TYPE_CODE_TIMMER = 1;
        /// <summary>周期種別 指定間隔</summary>
        public const UInt16 CYCLE_TYPE_CODE_TIME = 2;

        /// <summary>指定間隔単位 無し</summary>
        public const UInt16 INTERVAL_TIME_CODE_NON = 0;
        /// <summary>指定間隔単位 秒</summary>
        public const UInt16 INTERVAL_TIME_CODE_SEC = 1;
        /// <summary>指定間隔単位 分</summary>
        public const UInt16 INTERVAL_TIME_CODE_MIN = 2;
        /// <summary>指定間隔単位 時間</summary>
        public const UInt16 INTERVAL_TIME_CODE_HOUR = 3;

        /// <summary>ユニット状態 無し</summary>
        public const UInt16 UNIT_STATE_CODE_NON = 0;
        /// <summary>ユニット状態 MesインターフェースユニットのUNIT_STATUS</summary>
        public const UInt16 UNIT_STATE_CODE_MESINTERFACE = 1;
        /// <summary>ユニット状態 制御CPUのCC Link IEフィールド送受信状態通知</summary>
        public const UInt16 UNIT_STATE_CODE_CONTROLCPU = 2;

        /// <summary>状態変化 無し</summary>
        public const UInt16 CHANGE_STATE_CODE_NON = 0;
        /// <summary>状態変化 運用停止状態に変化通知</summary>
        public const UInt16 CHANGE_STATE_CODE_STOP = 1;
        /// <summary>状態変化 運用中状態に変化通知</summary>
        public const UInt16 CHANGE_STATE_CODE_RUN = 2;
        /// <summary>状態変化 運用一時停止状態に変化</summary>
        public const UInt16 CHANGE_STATE_CODE_PAUSE = 3;

        /// <summary>通信種別 無し</summary>
        public const UInt16 COMMUNICATION_TYPE_CODE_NON = 0;
        /// <summary>通信種別 参照(SELECT)</summary>
        public const UInt16 COMMUNICATION_TYPE_CODE_SELECT = 1;
        /// <summary>通信種別 挿入(INSERT)</summary>
        public const UInt16 COMMUNICATION_TYPE_CODE_INSERT = 2;
        /// <summary>通信種別 更新(UPDATE)</summary>
        public const UInt16 COMMUNICATION_TYPE_CODE_UPDATE = 3;
        /// <summary>通信種別 削除(DELETE)</summary>
        public const UInt16 COMMUNICATION_TYPE_CODE_DELETE = 4;
        /// <summary>通信種別 多レコード対象参照(MULTI_SELECT)</summary>
        public const UInt16 COMMUNICATION_TYPE_CODE_MULTI_SELECT = 5;
        /// <summary>通信種別 ストアドプロシージャ(STORED_PROCEDURE)</summary>
        public const UInt16 COMMUNICATION_TYPE_CODE_STORED_PROCEDURE = 6;
        /// <summary>通信種別 多レコード対象挿入(INSERT)</summary>
        public const UInt16 COMMUNICATION_TYPE_CODE_MULTI_INSERT = 7;

        /// <summary>オーバーフロー動作 無し</summary>
        public const UInt16 OVERFLOW_BEHAVIOR_CODE_NON = 0;
        /// <summary>オーバーフロー動作 次のアクションに進む</summary>
        public const UInt16 OVERFLOW_BEHAVIOR_CODE_NEXT_ACTION = 1;
        /// <summary>オーバーフロー動作 外部アクセスフィールドのメイン処理を再実行</summary>
        public const UInt16 OVERFLOW_BEHAVIOR_CODE_FIELD_MAIN = 2;
        /// <summary>オーバーフロー動作 外部アクセスフィールド実行中断</summary>
        public const UInt16 OVERFLOW_BEHAVIOR_CODE_BREAK_ACTION = 3;

        /// <summary>該当データ無し動作 無し</summary>
        public const UInt16 NO_TARGET_BEHAVIOR_CODE_NON = 0;
        /// <summary>該当データ無し動作 次のアクションに進む</summary>
        public const UInt16 NO_TARGET_BEHAVIOR_CODE_NEXT_ACTION = 1;
        /// <summary>該当データ無し動作 外部アクセスフィールドのメイン処理を再実行</summary>
        public const UInt16 NO_TARGET_BEHAVIOR_CODE_FIELD_MAIN = 2;
        /// <summary>該当データ無し動作 外部アクセスフィールド実行中断</summary>
        public const UInt16 NO_TARGET_BEHAVIOR_CODE_BREAK_ACTION = 3;

        /// <summary>多重動作 無し</summary>
        public const UInt16 MULTI_BEHAVIOR_CODE_NON = 0;
        /// <summary>多重動作 次のアクションに進む</summary>
        public const UInt16 MULTI_BEHAVIOR_CODE_NEXT_ACTION = 1;
        /// <summary>多重動作 外部アクセスフィールドのメイン処理を再実行</summary>
        public const UInt16 MULTI_BEHAVIOR_CODE_FIELD_MAIN = 2;
        /// <summary>多重動作 外部アクセスフィールド実行中断</summary>
        public const UInt16 MULTI_BEHAVIOR_CODE_BREAK_ACTION = 3;

        /// <summary>方向種別 無し</summary>
        public const UInt16 DIRECTION_CODE_NON = 0;
        /// <summary>方向種別 出力</summary>
        public const UInt16 DIRECTION_CODE_OUTPUT = 1;
        /// <summary>方向種別 入力</summary>
        public const UInt16 DIRECTION_CODE_INPUT = 2;
        /// <summary>方向種別 入力/出力</summary>
        public const UInt16 DIRECTION_CODE_INOUT = 3;

        /// <summary>複数条件判定種別 無し</summary>
        public const UInt16 JOIN_TYPE_CODE_NON = 0;
        /// <summary>複数条件判定種別 and指定</summary>
        public const UInt16 JOIN_TYPE_CODE_AND = 1;
        /// <summary>複数条件判定種別 or指定</summary>
        public const UInt16 JOIN_TYPE_CODE_OR = 2;

        /// <summary>ソート種別 無し</summary>
        public const UInt16 ORDER_TYPE_CODE_NON = 0;
        /// <summary>ソート種別 ascコード</summary>
        public const UInt16 ORDER_TYPE_CODE_ASC = 1;
        /// <summary>ソート種別 descコード</summary>
        public const UInt16 ORDER_TYPE_CODE_DESC = 2;

        /// <summary>DB通知 無し</summary>
        public const UInt16 DB_NOTICE_CODE_NON = 0;
        /// <summary>DB通知 超過 </summary>
        public const UInt16 DB_NOTICE_CODE_OVERFLOW = 1;
        /// <summary>DB通知 該当データなし</summary>
        public const UInt16 DB_NOTICE_CODE_NO_TARGET = 2;
        /// <summary>DB通知 多重</summary>
        public const UInt16 DB_NOTICE_CODE_MULTI = 3;

        /// <summary>演算種別 無し</summary>
        public const UInt16 OPERATION_TYPE_CODE_NON = 0;
        /// <summary>演算種別 +</summary>
        public const UInt16 OPERATION_TYPE_CODE_PLUS = 1;
        /// <summary>演算種別 -</summary>
        public const UInt16 OPERATION_TYPE_CODE_MINUS = 2;
        /// <summary>演算種別 *</summary>
        public const UInt16 OPERATION_TYPE_CODE_MULTIPLY = 3;
        /// <summary>演算種別 /</summary>
        public const UInt16 OPERATION_TYPE_CODE_DIVISION = 4;
        /// <summary>演算種別 %</summary>
        public const UInt16 OPERATION_TYPE_CODE_PERCENT = 5;
        /// <summary>演算種別 concat</summary>
        public const UInt16 OPERATION_TYPE_CODE_CONCAT = 101;
        /// <summary>演算種別 len</summary>
        public const UInt16 OPERATION_TYPE_CODE_LEN = 102;
        /// <summary>演算種別 right</summary>
        public const UInt16 OPERATION_TYPE_CODE_RIGHT = 103;
        /// <summary>演算種別 left</summary>
        public const UInt16 OPERATION_TYPE_CODE_LEFT = 104;
        /// <summary>演算種別 upper</summary>
        public const UInt16 OPERATION_TYPE_CODE_UPPER = 105;
        /// <summary>演算種別 downer</summary>
        public const UInt16 OPERATION_TYPE_CODE_DOWNER = 106;
        /// <summary>演算種別 rtrim</summary>
        public const UInt16 OPERATION_TYPE_CODE_RTRIM = 107;
        /// <summary>演算種別 ltrim</summary>
        public const UInt16 OPERATION_TYPE_CODE_LTRIM = 108;
        /// <summary>演算種別 and</summary>
        public const UInt16 OPERATION_TYPE_CODE_AND = 201;
        /// <summary>演算種別 or</summary>
        public const UInt16 OPERATION_TYPE_CODE_OR = 202;
        /// <summary>演算種別 xor</summary>
        public const UInt16 OPERATION_TYPE_CODE_XOR = 203;
        /// <summary>演算種別 バット>></summary>
        public const UInt16 OPERATION_TYPE_CODE_BIT_SHIFT_RIGHT = 204;
        /// <summary>演算種別 ビット<<</summary>
        public const UInt16 OPERATION_TYPE_CODE_BIT_SHIFT_LEFT = 205;
        /// <summary>演算種別 date</summary>
        public const UInt16 OPERATION_TYPE_CODE_DATE = 301;
        /// <summary>演算種別 datelem</summary>
        public const UInt16 OPERATION_TYPE_CODE_DATEELM = 302;
        /// <summary>演算種別 interval</summary>
        public const UInt16 OPERATION_TYPE_CODE_INERVAL = 303;
        /// <summary>演算種別 val</summary>
        public const UInt16 OPERATION_TYPE_CODE_VAL = 401;
        /// <summary>演算種別 elementval/summary>
        public const UInt16 OPERATION_TYPE_CODE_EVAL = 402;
        /// <summary>演算種別 str</summary>
        public const UInt16 OPERATION_TYPE_CODE_STR = 403;
        /// <summary>演算種別 elementstr</summary>
        public const UInt16 OPERATION_TYPE_CODE_ESTR = 404;
        /// <summary>演算種別 datestr</summary>
        public const UInt16 OPERATION_TYPE_CODE_DATESTR = 405;
        /// <summary>演算種別 strdate</summary>
        public const UInt16 OPERATION_TYPE_CODE_STRDATE = 406;
        /// <summary>演算種別 その他 assing</summary>
        public const UInt16 OPERATION_TYPE_CODE_ASSINGN = 501;

        /// <summary>未該当動作 無し</summary>
        public const UInt16 UNMATCH_BEHAVOIR_CODE_NON = 0;
        /// <summary>未該当動作 次のアクションに進む</summary>
        public const UInt16 UNMATCH_BEHAVOIR_CODE_NEXT_ACTION = 1;
        /// <summary>未該当動作 外部アクセスフィールドのメイン処理を再実行</summary>
        public const UInt16 UNMATCH_BEHAVOIR_CODE_FIELD_ACTION = 2;

        /// <summary>外部通知種別 なし</summary>
        public const UInt16 EXTERNAL_NOTICE_CODE_NON = 0;
        /// <summary>外部通知種別 該当データ無し</summary>
        public const UInt16 EXTERNAL_NOTICE_CODE_UNMATCH = 1;

        /// <summary>機能種別 無し</summary>
        public const UInt16 ACTION_TYPE_CODE_NON = 0;
        /// <summary>機能種別 DB通信</summary>
        public const UInt16 ACTION_TYPE_CODE_DB_COMMUNICATION = 1;
        /// <summary>機能種別 外部通信</summary>
        public const UInt16 ACTION_TYPE_CODE_EXTERNAL_COMMUNICATION = 2;
        /// <summary>機能種別 演算</summary>
        public const UInt16 ACTION_TYPE_CODE_OPERATION = 3;
        /// <summary>機能種別 定義</summary>
        public const UInt16 ACTION_TYPE_CODE_DEFINE = 4;

        /// <summary>外部アクセスフィールド処理コード 無し</summary>
        public const UInt16 ROUTINE_TYPE_CODE_NON = 0;
        /// <summary>外部アクセスフィールド処理コード プリ</summary>
        public const UInt16 ROUTINE_TYPE_CODE_PRE = 1;
        /// <summary>外部アクセスフィールド処理コード メイン</summary>
        public const UInt16 ROUTINE_TYPE_CODE_MAIN = 2;
        /// <summary>外部アクセスフィールド処理コード ポスト</summary>
        public const UInt16 ROUTINE_TYPE_CODE_POST = 3;

        /// <summary>再送タイミング 無し</summary>
        public const UInt16 AUTO_RESEND_TIMMING_CODE_NON = 0;
        /// <summary>再送タイミング 関係回復時</summary>
        public const UInt16 AUTO_RESEND_TIMMING_CODE_RESTORATION = 1;
        /// <summary>再送タイミング 定期間</summary>
        public const UInt16 AUTO_RESEND_TIMMING_CODE_FIXED_TIME = 2;

        /// <summary>関係回復時動作 無し</summary>
        public const UInt16 RECOVERY_BEHAVIOR_CODE_NON = 0;
        /// <summary>関係回復時動作 バッファーへ挿入</summary>
        public const UInt16 RECOVERY_BEHAVIOR_CODE_ADD_BUFFERING = 1;
        /// <summary>関係回復時動作 通信を行わない</summary>
        public const UInt16 RECOVERY_BEHAVIOR_CODE_NO_BUFFERING = 2;

        /// <summary>要求コード 無し</summary>
        public const UInt16 REQUIEST_CODE_NON = 0;
        /// <summary>要求コード 再送開始要求</summary>
        public const UInt16 REQUIEST_CODE_RESEND = 1;
        /// <summary>要求コード バッファーのクリア</summary>
        public const UInt16 REQUIEST_CODE_CLEAR = 2;

        /// <summary>DBバッファリング通知 無し</summary>
        public const UInt16 DB_BUFFER_NOTICE_CODE_NON = 0;
        /// <summary>DBバッファリング通知 関係回復通知</summary>
        public const UInt16 DB_BUFFER_NOTICE_CODE_STATUS = 1;
        /// <summary>DBバッファリング通知 件数超過通知</summary>
        public const UInt16 DB_BUFFER_NOTICE_CODE_HOUSE_COUNT = 2;
        /// <summary>DBバッファリング通知 DBバッファフルか</summary>
        public const UInt16 DB_BUFFER_NOTICE_CODE_DBBUFFERFULL = 3;
        /// <summary>DBバッファリング通知 再送試行通知</summary>
        public const UInt16 DB_BUFFER_NOTICE_CODE_ACTIVITY = 4;

        /// <summary>映像情報対象選択コード 無し</summary>
        public const UInt16 DEFAULT_DISPLAY_CODE_NON = 0;
        /// <summary>映像情報対象選択コード ユーザメッセージ</summary>
        public const UInt16 DEFAULT_DISPLAY_CODE_USER_STRING = 1;
        /// <summary>映像情報対象選択コード エラー情報</summary>
        public const UInt16 DEFAULT_DISPLAY_CODE_ERROR = 2;
        /// <summary>映像情報対象選択コード CPU組み込みチャンネル１IPアドレス</summary>
        public const UInt16 DEFAULT_DISPLAY_CODE_CH1_IP = 3;
        /// <summary>映像情報対象選択コード CPU組み込みチャンネル２IPアドレス</summary>
        public const UInt16 DEFAULT_DISPLAY_CODE_CH2_IP = 4;
        /// <summary>映像情報対象選択コード DBバッファ情報１</summary>
        public const UInt16 DEFAULT_DISPLAY_CODE_DBBUFFER1 = 5;
        /// <summary>映像情報対象選択コード DBバッファ情報２</summary>
        public const UInt16 DEFAULT_DISPLAY_CODE_DBBUFFER2 = 6;

        /// <summary>コネクション種別無し</summary>
        public const UInt16 CONNECTION_TYPE_CODE_NON = 0;
        /// <summary>コネクション種別IPアドレス</summary>
        public const UInt16 CONNECTION_TYPE_CODE_IPADDRESS = 1;
        /// <summary>コネクション種別DIRECT</summary>
        public const UInt16 CONNECTION_TYPE_CODE_DIRECT = 2;

        /// <summary>テーブル値取得の設定状態なし</summary>
        public const UInt16 TABLE_TYPE_CODE_NON = 0;
        /// <summary>テーブル値取得の設定状態テーブルのみ</summary>
        public const UInt16 TABLE_TYPE_CODE_TABLE = 1;
        /// <summary>テーブル値取得の設定状態プロシージャのみ</summary>
        public const UInt16 TABLE_TYPE_CODE_PROCEDURE = 2;
        /// <summary>テーブル値取得の設定状態多段INSERTのみ</summary>
        public const UInt16 TABLE_TYPE_CODE_MULIT_INSERT = 3;

        /// <summary>監視デバイス番号 システム管理データ 現在時刻</summary>
        public const UInt16 S_CURRENT_DATETIME = 1;
        /// <summary>監視デバイス番号ユニット ユニット状態（S1）</summary>
        public const UInt16 S_UNIT_STATUS = 2;
        /// <summary>監視デバイス番号ユニット ユニットエラー</summary>
        public const UInt16 S_UNIT_ERROR = 3;
        /// <summary>監視デバイス番号ジョブ ジョブ状態</summary>
        public const UInt16 S_JOB_STATUS = 4;
        /// <summary>監視デバイス番号デバイスタグ監視管理 サーバー状態</summary>
        public const UInt16 S_SERVER_STATUS = 68;
        /// <summary>監視デバイス番号デバイスタグ監視管理 デバイス監視状態</summary>
        public const UInt16 S_DEVICE_STATUS = 84;
        /// <summary>監視デバイス番号デバイスタグ監視管理 マトリックス熱LED表示</summary>
        public const UInt16 S_MATRIXLED_DISP = 148;
        /// <summary>監視デバイス番号デバイスタグ監視管理 マトリックス熱LED動作モード</summary>
        public const UInt16 S_MATRIX_MODE = 149;
        /// <summary>監視デバイス番号デバイスタグ監視管理 デバイス差分監視情報</summary>
        public const UInt16 S_DEVICE_STATUS_DELTA = 48;
        /// <summary>監視デバイス番号デバイスタグ監視管理 デバイス差分監視情報（最小）</summary>
        public const UInt16 S_DEVICE_STATUS_DELTA_MIN = 100;
        /// <summary>監視デバイス番号デバイスタグ監視管理 デバイス差分監視情報（最大）</summary>
        public const UInt16 S_DEVICE_STATUS_DELTA_MAX = 147;
        /// <summary>監視デバイス番号デバイスタグ監視管理 マトリックス熱LED表示（旧版のため冗長化対応で不要になりました）</summary>
        public const UInt16 S_MATRIXLED_DISP_OLD = 100;
        /// <summary>監視デバイス番号デバイスタグ監視管理 マトリックス熱LED動作モード（旧版のため冗長化対応で不要になりました）</summary>
        public const UInt16 S_MATRIX_MODE_OLD = 101;

         /// <summary>トリガー複合 設定なし</summary>
        public const UInt16 TRIGGER_JOIN_CODE_NON = 0;
        /// <summary>トリガー複合_AND判定</summary>
        public const UInt16 TRIGGER_JOIN_CODE_AND_EXECUTION = 1;
        /// <summary>トリガー複合_OR判定</summary>
        public const UInt16 TRIGGER_JOIN_CODE_OR_EXECUTION = 2;

        //2014/05/14 ENUM追加対応 Start
        /// <summary>ENUM要素値：列挙型要素の数値 1</summary>
        public const UInt16 ENUM_CODE_1 = 1;
        /// <summary>ENUM要素値：列挙型要素の数値 2</summary>
        public const UInt16 ENUM_CODE_2 = 2;
        /// <summary>ENUM要素値：列挙型要素の数値 3</summary>
        public const UInt16 ENUM_CODE_3 = 3;
        /// <summary>ENUM要素値：列挙型要素の数値 4</summary>
        public const UInt16 ENUM_CODE_4 = 4;
        /// <summary>ENUM要素値：列挙型要素の数値 5</summary>
        public const UInt16 ENUM_CODE_5 = 5;
        /// <summary>ENUM要素値：列挙型要素の数値 6</summary>
        public const UInt16 ENUM_CODE_6 = 6;
        /// <summary>ENUM要素値：列挙型要素の数値 7</summary>
        public const UInt16 ENUM_CODE_7 = 7;
        /// <summary>ENUM要素値：列挙型要素の数値 8</summary>
        public const UInt16 ENUM_CODE_8 = 8;
        /// <summary>ENUM要素値：列挙型要素の数値 9</summary>
        public const UInt16 ENUM_CODE_9 = 9;
        //2014/05/14 ENUM追加対応 E N D
        //2014/06/04 配列追加対応 Start
        /// <summary>配列使用の種別 無し</summary>
        public const UInt16 USE_ARRAY_CODE_NON = 0;
        /// <summary>配列使用の種別 使用あり</summary>
        public const UInt16 USE_ARRAY_CODE_USE = 1;
        
        /// <summary>配列情報の種別 無し</summary>
        public const UInt16 ARRAY_TYPE_CODE_NON = 0;
        /// <summary>配列情報の種別 連続転送</summary>
        public const UInt16 ARRAY_TYPE_CODE_CONTINUITY = 1;
        /// <summary>配列情報の種別 ブロック転送</summary>
        public const UInt16 ARRAY_TYPE_CODE_BLOCK = 2;

        /// <summary>ブロック転送サイズ使用の種別 無し</summary>
        public const UInt16 USE_ARRAY_BLOCK_SIZE_CODE_NON = 0;
        /// <summary>ブロック転送サイズ使用の種別 使用あり</summary>
        public const UInt16 USE_ARRAY_BLOCK_SIZE_CODE_USE = 1;
        //2014/06/04 配列追加対応 E N D
        //2014/06/04 機能拡張対応 Start
        /// <summary>トリガー取消時動作 無し</summary>
        public const UInt16 CANCEL_BEHOVIOR_CODE_NON = 0;
        /// <summary>トリガー取消時動作 メイン処理開始</summary>
        public const UInt16 CANCEL_BEHOVIOR_CODE_START_MAIN = 1;
        /// <summary>トリガー取消時動作 ポスト処理開始</summary>
        public const UInt16 CANCEL_BEHOVIOR_CODE_START_POST = 2;
        /// <summary>トリガー取消時動作 ジョブ終了</summary>
        public const UInt16 CANCEL_BEHOVIOR_CODE_END_JOB = 3;
        //2014/06/04 機能拡張対応 E N D
        //2014/06/04 経路使用追加対応 Start
        /// <summary>宛先種別 無し</summary>
        public const UInt16 ROUTE_CODE_NON = 0;
        /// <summary>宛先種別 対象ユニット 経路なし</summary>
        public const UInt16 ROUTE_CODE_UNIT_NO_ROUTE = 1;
        /// <summary>宛先種別 自ユニット 制御CPU 経路なし</summary>
        public const UInt16 ROUTE_CODE_CPU_NO_ROUTE = 2;
        /// <summary>宛先種別 対象ユニット 中継先有</summary>
        public const UInt16 ROUTE_CODE_UNIT_ROUTE = 3;
        /// <summary>宛先種別 自ユニット 制御CPU 中継先有</summary>
        public const UInt16 ROUTE_CODE_CPU_ROUTE = 4;
        //2014/06/04 経路使用追加対応 E N D


        //BM0075 対応 Start

        /// <summary>互換性チェック エラー詳細コード(種別：1)(サブ種別：2)(SEQNO：1)</summary>
        public const UInt16 ERROR_DETAIL_COMPATIBLE_ACCESSTABLE_NOT_TIMEZONE = 0x1401;
        /// <summary>互換性チェック エラー詳細コード(種別：1)(サブ種別：2)(SEQNO：2)</summary>
        public const UInt16 ERROR_DETAIL_COMPATIBLE_ACCESSTABLE_NOT_STRING = 0x1402;
        /// <summary>互換性チェック エラー詳細コード(種別：1)(SEQNO：1)</summary>
        public const UInt16 ERROR_DETAIL_COMPATIBLE_DBBUFFER_RESEND = 0x1801;
        /// <summary>互換性チェック エラー詳細コード(種別：1)(SEQNO：1)</summary>
        public const UInt16 ERROR_DETAIL_COMPATIBLE_NETWORK_DUPLICATE_IPADDRESS = 0x1901;

        //BM0075 対応 END

        //BM0080 対応 Start

        /// <summary>エラー詳細1：種別 ジョブ関係エラー</summary>
        public const UInt16 ERROR_DETAIL1_JOB = 0x0100;
        /// <summary>エラー詳細1：種別 デバイスタグ設定関係エラー</summary>
        public const UInt16 ERROR_DETAIL1_DEVICETAG = 0x0200;
        /// <summary>エラー詳細1：種別 アクセスデバイス(サーバ情報)関係エラー</summary>
        public const UInt16 ERROR_DETAIL1_ACCESSDEVICE = 0x0300;
        /// <summary>エラー詳細1：種別 アクセスデバイス(テーブル情報)関係エラー</summary>
        public const UInt16 ERROR_DETAIL1_ACCESSTABLE = 0x0400;
        /// <summary>エラー詳細1：種別 アクセスデバイス(アクセスプロシージャ)関係エラー</summary>
        public const UInt16 ERROR_DETAIL1_ACCESSSERVER = 0x0500;
        /// <summary>エラー詳細1：種別 ローカル変数関係エラー</summary>
        public const UInt16 ERROR_DETAIL1_LOCALVARIABLES = 0x0600;
        /// <summary>エラー詳細1：種別 グローバル変数関係エラー</summary>
        public const UInt16 ERROR_DETAIL1_GLOBALVARIABLES = 0x0700;
        /// <summary>エラー詳細1：種別 DBバッファ関係エラー</summary>
        public const UInt16 ERROR_DETAIL1_DBBUFFER = 0x0800;
        /// <summary>エラー詳細1：種別 ネットワーク設定関係エラー</summary>
        public const UInt16 ERROR_DETAIL1_NETWORK = 0x0900;
        /// <summary>エラー詳細1：種別 セキュリティ設定関係エラー</summary>
        public const UInt16 ERROR_DETAIL1_USER = 0x0A00;

        /// <summary>エラー詳細1_予約[1] v1.0.6 Add  コネクション関係</summary>
        public const UInt16 ERROR_DETAIL1_CONNECTIONS = 0x0B00;      

        /// <summary>エラー詳細2：サブ種別 ジョブ関係 トリガー監視_エラー名</summary>
        public const UInt16 ERROR_DETAIL2_JOB_TRIGGER = 0x0010;
        /// <summary>エラー詳細2：サブ種別 ジョブ関係 先行アクション_エラー名</summary>
        public const UInt16 ERROR_DETAIL2_JOB_PRE_ACTION = 0x0020;
        /// <summary>エラー詳細2：サブ種別 ジョブ関係 メインアクション_エラー名</summary>
        public const UInt16 ERROR_DETAIL2_JOB_MAIN_ACTION = 0x0030;
        /// <summary>エラー詳細2：サブ種別 ジョブ関係 後続アクション_エラー名</summary>
        public const UInt16 ERROR_DETAIL2_JOB_POST_ACTION = 0x0040;
        /// <summary>エラー詳細2：サブ種別 ジョブ関係 外部アクセスフィールドのプリ処理_エラー名</summary>
        public const UInt16 ERROR_DETAIL2_JOB_FIELD_PRE = 0x0050;
        /// <summary>エラー詳細2：サブ種別 ジョブ関係 外部アクセスフィールドのメイン処理_エラー名</summary>
        public const UInt16 ERROR_DETAIL2_JOB_FIELD_MAIN = 0x0060;
        /// <summary>エラー詳細2：サブ種別 ジョブ関係 外部アクセスフィールドのポスト処理_エラー名</summary>
        public const UInt16 ERROR_DETAIL2_JOB_FIELD_POST = 0x0070;
        /// <summary>エラー詳細2：サブ種別 ジョブ関係 外部アクセスフィールドのDBバッファリング処理_エラー名</summary>
        public const UInt16 ERROR_DETAIL2_JOB_FIELD_DBBUFFER = 0x0080;
        /// <summary>エラー詳細2：サブ種別 ジョブ関係 ジョブ名_エラー名</summary>
        public const UInt16 ERROR_DETAIL2_JOB_ERR_NAME = 0x0090;

        /// <summary>エラー詳細2：サブ種別 デバイスタグ設定関係 エラー名</summary>
        public const UInt16 ERROR_DETAIL2_DEVICETAG_ERR_NAME = 0x0010;
        /// <summary>エラー詳細2：サブ種別 デバイスタグ設定関係 エラー-構成</summary>
        public const UInt16 ERROR_DETAIL2_DEVICETAG_COMPONENTS = 0x0020;
        /// <summary>エラー詳細2：サブ種別 デバイスタグ設定関係 エラー-該当データあり</summary>
        public const UInt16 ERROR_DETAIL2_DEVICETAG_DUPLICATE = 0x0030;

        /// <summary>エラー詳細2：サブ種別 アクセスデバイス(サーバ情報)関係 エラー名</summary>
        public const UInt16 ERROR_DETAIL2_ACCESSDEVICE_ERR_NAME = 0x0010;
        /// <summary>エラー詳細2：サブ種別 アクセスデバイス(サーバ情報)関係 エラー-使用中</summary>
        public const UInt16 ERROR_DETAIL2_ACCESSDEVICE_ERR_ISUSED = 0x0020;

        /// <summary>エラー詳細2：サブ種別 アクセスデバイス(テーブル情報)関係 エラー名</summary>
        public const UInt16 ERROR_DETAIL2_ACCESSTABLE_ERR_NAME = 0x0010;
        /// <summary>エラー詳細2：サブ種別 アクセスデバイス(テーブル情報)関係 フィールド</summary>
        public const UInt16 ERROR_DETAIL2_ACCESSTABLE_FIELD = 0x0020;
        /// <summary>エラー詳細2：サブ種別 アクセスデバイス(テーブル情報)関係 プロシージャ引数</summary>
        public const UInt16 ERROR_DETAIL2_ACCESSTABLE_PROC_ARG = 0x0030;
        /// <summary>エラー詳細2：サブ種別 アクセスデバイス(テーブル情報)関係 予約 1 -15</summary>
        public const UInt16 ERROR_DETAIL2_ACCESSTABLE_FREE = 0x00F0;

        /// <summary>エラー詳細2：サブ種別 アクセスデバイス(アクセスプロシージャ)関係 エラー名</summary>
        public const UInt16 ERROR_DETAIL2_ACCESSSERVER_ERR_NAME = 0x0010;

        /// <summary>エラー詳細2：サブ種別 ローカル変数関係 エラー名</summary>
        public const UInt16 ERROR_DETAIL2_LOCALVARIABLES_ERR_NAME = 0x0010;

        /// <summary>エラー詳細2：サブ種別 グローバル変数関係 エラー名</summary>
        public const UInt16 ERROR_DETAIL2_GLOBALVARIABLES_ERR_NAME = 0x0010;

        /// <summary>エラー詳細2：サブ種別 DBバッファ関係 エラー名</summary>
        public const UInt16 ERROR_DETAIL2_DBBUFFER_ERR_NAME = 0x0010;
        /// <summary>エラー詳細2：サブ種別 DBバッファ関係要求</summary>
        public const UInt16 ERROR_DETAIL2_DBBUFFER_ERR_REQUIEST = 0x0020;
        /// <summary>エラー詳細2：サブ種別 DBバッファ関係通知</summary>
        public const UInt16 ERROR_DETAIL2_DBBUFFER_ERR_NOTICE = 0x0030;

        /// <summary>エラー詳細2：サブ種別 ネットワーク設定関係 エラー名</summary>
        public const UInt16 ERROR_DETAIL2_NETWORK_ERR_NAME = 0x0010;

        /// <summary>エラー詳細2：サブ種別 セキュリティ設定関係 エラー名</summary>
        public const UInt16 ERROR_DETAIL2_USER_ERR_NAME = 0x0010;

        /// <summary>エラー詳細2：サブ種別予約[1] v1.0.6 Add  コネクション関係 エラー名</summary>
        public const UInt16 ERROR_DETAIL2_CONNECTIONS_ERR_NAME = 0x0010;


        /// <summary>エラー詳細3：塊フィールド名 演算</summary>
        public const UInt16 ERROR_DETAIL3_JOB_OPERATION = 0x0001;
        /// <summary>エラー詳細3：塊フィールド名 領域確保</summary>
        public const UInt16 ERROR_DETAIL3_JOB_ALLOCATION = 0x0002;
        /// <summary>エラー詳細3：塊フィールド名 Where</summary>
        public const UInt16 ERROR_DETAIL3_JOB_WHERE = 0x0003;
        /// <summary>エラー詳細3：塊フィールド名 OrderBy</summary>
        public const UInt16 ERROR_DETAIL3_JOB_ORDERBY = 0x0004;
        /// <summary>エラー詳細3：塊フィールド名 DB通信</summary>
        public const UInt16 ERROR_DETAIL3_JOB_DBCOMUNICATION = 0x0005;
        /// <summary>エラー詳細3：塊フィールド名 該当データ無し時両</summary>
        public const UInt16 ERROR_DETAIL3_JOB_NOTARGET = 0x0006;
        /// <summary>エラー詳細3：塊フィールド名 DB通信 DB通知 多重</summary>
        public const UInt16 ERROR_DETAIL3_JOB_MULTITARGET = 0x0007;
        /// <summary>エラー詳細3：塊フィールド名 DB通信 DB通知 超過</summary>
        public const UInt16 ERROR_DETAIL3_JOB_OVERFLOW = 0x0008;
        /// <summary>エラー詳細3：塊フィールド名 外部通知</summary>
        public const UInt16 ERROR_DETAIL3_JOB_EXTERNAL = 0x0009;
        /// <summary>エラー詳細3：塊フィールド名 機能種別 DB通信 通信種別</summary>
        public const UInt16 ERROR_DETAIL3_JOB_DBCOMUNICATION_EX_COM_TYP = 0x000A;
        /// <summary>エラー詳細3：塊フィールド名 機能種別 DB通信 未該当時動作</summary>
        public const UInt16 ERROR_DETAIL3_JOB_UNMATCH_BHVR = 0x000B;

        /// <summary>エラー詳細3：塊フィールド名 機能種別 DB通信 待合せ(一段) 詳細</summary>
        public const UInt16 ERROR_DETAIL3_JOB_SINGLE_HANDSHAKE_DETAIL = 0x0001;
        /// <summary>エラー詳細3：塊フィールド名 機能種別 DB通信 待合せ(一段)</summary>
        public const UInt16 ERROR_DETAIL3_JOB_SINGLE_HANDSHAKE = 0x0002;
        /// <summary>エラー詳細3：塊フィールド名 機能種別 DB通信 待合せ(二段) 詳細</summary>
        public const UInt16 ERROR_DETAIL3_JOB_MULTI_HANDSHAKE_DETAIL = 0x0003;
        /// <summary>エラー詳細3：塊フィールド名 機能種別 DB通信 待合せ(二段)</summary>
        public const UInt16 ERROR_DETAIL3_JOB_MULTI_HANDSHAKE = 0x0004;


        //BM0080 対応 END
        //スマート修正 Start

        /// <summary>フリーエラーメッセージ</summary>
        public const UInt16 ERROR_FREE_MESSAGE = 0xFFFF;

        /// <summary>アクセス種別 無し</summary>
        public const UInt16 ACCESS_TYPE_CODE_NON = 0;
        /// <summary>アクセス種別_サービス</summary>
        public const UInt16 ACCESS_TYPE_CODE_SERVICE = 1;
        /// <summary>アクセス種別_直接</summary>
        public const UInt16 ACCESS_TYPE_CODE_DIRECT = 2;

        //スマート修正 End

    }
}
