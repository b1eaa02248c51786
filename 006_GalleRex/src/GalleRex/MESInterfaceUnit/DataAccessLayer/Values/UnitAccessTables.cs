namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Values
{
    /// <summary>
    /// 共用ユニットにアクセスするパラメータテーブルを集めておくクラス
    /// </summary>
    internal class UnitAccessTables
    {
        /// <summary>
        /// エラー情報テーブル
        /// </summary>
        internal const string ERROR_INFO = "ERROR_INFO";

        /// <summary>
        /// ユニット探索情報テーブル
        /// </summary>
        internal const string UNIT_LOOKUP_INFO = "UNIT_LOOKUP_INFO";

        /// <summary>
        /// 本体接続情報テーブル
        /// </summary>
        internal const string UNIT_CONNECT_INFO = "UNIT_CONNECT_INFO";

        /// <summary>
        /// 本体情報テーブル
        /// </summary>
        internal const string UNIT_PRODUCT_INFO = "UNIT_PRODUCT_INFO";

        /// <summary>
        /// ユニット診断情報テーブル
        /// </summary>
        internal const string UNIT_DIAGNOSIS = "UNIT_DIAGNOSIS";

        /// <summary>
        /// サーバ診断情報テーブル
        /// </summary>
        internal const string SERVER_DIAGNOSIS = "SERVER_DIAGNOSIS";

        /// <summary>
        /// デバイス診断情報テーブル
        /// </summary>
        internal const string DEVICE_DIAGNOSIS = "DEVICE_DIAGNOSIS";

        /// <summary>
        /// DBバッファ診断情報テーブル
        /// </summary>
        internal const string DBBUF_DIAGNOSIS = "DBBUF_DIAGNOSIS";

        /// <summary>
        /// SDカード診断情報テーブル
        /// </summary>
        internal const string SDCARD_DIAGNOSIS = "SDCARD_DIAGNOSIS";

        /// <summary>
        /// ユニットエラー情報テーブル
        /// </summary>
        internal const string UNIT_ERROR_INFO = "UNIT_ERROR_INFO";

        /// <summary>
        /// ユニットエラー詳細情報テーブル
        /// </summary>
        internal const string UNIT_ERROR_DETAIL_INFO = "UNIT_ERROR_DETAIL_INFO";

        /// <summary>
        /// イベントログ
        /// </summary>
        internal const string EVENT_LOG = "EVENT_LOG";

        /// <summary>
        /// 失敗ログ
        /// </summary>
        internal const string FAIL_LOG = "FAIL_LOG";

        /// <summary>
        /// 詳細ログ
        /// </summary>
        internal const string DETAIL_LOG = "DETAIL_LOG";

        /// <summary>
        /// DB通信ログ
        /// </summary>
        internal const string DB_ACTION_LOG = "DB_ACTION_LOG";

        /// <summary>
        /// AP通信ログ
        /// </summary>
        internal const string AP_ACTION_LOG = "AP_ACTION_LOG";

        /// <summary>
        /// OP通信ログ
        /// </summary>
        internal const string OP_ACTION_LOG = "OP_ACTION_LOG";

        /// <summary>
        /// 値ログ
        /// </summary>
        internal const string VALUE_LOG = "VALUE_LOG";

        /// <summary>
        /// 名前ログ
        /// </summary>
        internal const string NAME_LOG = "NAME_LOG";

        /// <summary>
        /// アクセス時間診断情報テーブル
        /// </summary>
        internal const string ACCESS_TIME_DIAGNOSIS = "ACCESS_TIME_DIAGNOSIS";

        /// <summary>
        /// トリガバッファ診断情報テーブル
        /// </summary>
        internal const string TRGBUF_DIAGNOSIS = "TRGBUF_DIAGNOSIS";

        /// <summary>
        /// 試験設定情報テーブル
        /// </summary>
        internal const string TEST_SETTING = "TEST_SETTING";

        /// <summary>
        /// 中間結果設定情報テーブル
        /// </summary>
        internal const string PROGRESS_INFO = "PROGRESS_INFO";

        /// <summary>
        /// 通信確認取得テーブル
        /// </summary>
        internal const string COMMUTEST_RES = "COMMUTESTRES";

        /// <summary>
        /// DB情報取得テーブル
        /// </summary>
        internal const string DB_TABLE_INFO = "DB_TABLE_INFO";

        /// <summary>
        /// DBFIELD情報取得テーブル
        /// </summary>
        internal const string DB_FIELD_INFO = "DB_FIELD_INFO";

        /// <summary>
        /// DBストアド情報取得テーブル
        /// </summary>
        internal const string DB_PROC_INFO = "DB_PROC_INFO";

        /// <summary>
        /// DBパラメータ情報取得テーブル
        /// </summary>
        internal const string DB_PARAM_INFO = "DB_PARAM_INFO";

        /// <summary>
        /// DBエラー情報取得テーブル
        /// </summary>
        internal const string DB_ERROR_INFO = "DB_ERROR_INFO";

        /// <summary>
        /// FWU情報取得テーブル
        /// </summary>
        internal const string FWU_INFO = "FWU_INFO";

        /// <summary>
        /// FWU制御情報取得テーブル
        /// </summary>
        internal const string FWU_OPERATION = "FWU_OPERATION";

        /// <summary>
        /// OPD情報取得テーブル
        /// </summary>
        internal const string RALLEVIK_INFO = "RALLEVIK_INFO";

        /// <summary>
        /// OPD書込み開始前臨時登録情報
        /// </summary>
        internal const string RALLEVIK_TMPREG_RESULT = "RALLEVIK_TMPREG_RESULT";

        /// <summary>
        /// OPDファイル書き込み情報
        /// </summary>
        internal const string RALLEVIK_WRITE_FILE_INFO = "RALLEVIK_WRITE_FILE_INFO";

        /// <summary>
        /// OPD共通応答情報(RALLEVIK_READ_FILE_INFO取得応答,RALLEVIK_DELETE_FILE_INFO取得応答,OPDファイルディレクトリサイズ通知応答(応答),OPDファイル転送開始応答)
        /// </summary>
        internal const string RALLEVIK_COMMON_RESULT = "RALLEVIK_COMMON_RESULT";
    }

    /// <summary>
    /// エラー情報テーブルパラメータ
    /// </summary>
    public class ERROR_INFO
    {
        /// <summary>
        /// エラーコード
        /// </summary>
        public const string ERROR_CODE = "ERROR_CODE";

        /// <summary>
        /// エラーコード(サブ)
        /// </summary>
        public const string ERROR_CODE_SUB = "ERROR_CODE_SUB";

        /// <summary>
        /// エラー情報1
        /// </summary>
        public const string ERROR_NOTE1 = "ERROR_NOTE1";

        /// <summary>
        /// エラー情報2
        /// </summary>
        public const string ERROR_NOTE2 = "ERROR_NOTE2";

        /// <summary>
        /// エラー情報3
        /// </summary>
        public const string ERROR_NOTE3 = "ERROR_NOTE3";               
    }

    /// <summary>
    /// ユニット探索情報テーブルパラメータ
    /// </summary>
    internal class UNIT_LOOKUP_INFO
    {
        /// <summary>
        /// IPアドレス
        /// </summary>
        internal const string IP_ADDRESS = "IP_ADDR";

        /// <summary>
        /// ホスト名
        /// </summary>
        internal const string HOST_NAME = "HST_NM";

        /// <summary>
        /// コメント
        /// </summary>
        internal const string COMMENT = "CMMNT";

        /// <summary>
        /// MACアドレス
        /// </summary>
        internal const string MAC_ADDRESS = "MAC_ADDRESS";

        /// <summary>
        /// 型名
        /// </summary>
        internal const string TYPE_NAME = "TYPE_NM";
    }

    /// <summary>
    /// 本体接続情報テーブルパラメータ
    /// </summary>
    internal class UNIT_CONNECT_INFO
    {
        /// <summary>
        /// 接続先種別ID
        /// </summary>
        internal const string CONNECT_TYPE = "CONNECT_TYPE";

        /// <summary>
        /// IPアドレス
        /// </summary>
        internal const string IP_ADDRESS = "IP_ADDR";

        /// <summary>
        /// ユーザ名
        /// </summary>
        internal const string USER_NAME = "USR_NM";

        /// <summary>
        /// パスワード
        /// </summary>
        internal const string PASSWORD = "PSW";

        /// <summary>
        /// パスワード変更要否結果
        /// </summary>
        internal const string AUTH_FG = "AUTH_FG";

    }

    /// <summary>
    /// 本体情報パラメータ
    /// </summary>
    internal class UNIT_PRODUCT_INFO
    {
        /// <summary>
        /// シリアル番号
        /// </summary>
        internal const string SERIAL = "SERIAL";

        /// <summary>
        /// アプリケーションファームウェアバージョン番号
        /// </summary>
        internal const string FW_VERSION = "FW_VERSION";

        /// <summary>
        /// プロジェクト名
        /// </summary>
        internal const string PROJECT_NAME = "PRJ_NM";

        /// <summary>
        /// プロジェクトコンパイル日時（秒）
        /// </summary>
        internal const string PROJECT_TIME_SEC = "PROJECT_TIME_SEC";

        /// <summary>
        /// プロジェクトコンパイル日時（ナノ秒）
        /// </summary>
        internal const string PROJECT_TIME_NANO = "PROJECT_TIME_NANO";

        /// <summary>
        /// 型名
        /// </summary>
        internal const string TYPE_NAME = "TYPE_NM";
    }

    /// <summary>
    /// ユニット診断情報テーブルパラメータ
    /// </summary>
    internal class UNIT_DIAGNOSIS
    {
        /// <summary>
        /// ユニット状態
        /// </summary>
        internal const string UNIT_STATUS = "UNIT_STATUS";

        /// <summary>
        /// SDカード状態
        /// </summary>
        internal const string SDCARD_STATUS = "SDCARD_STATUS";

        /// <summary>
        /// エラー状態
        /// </summary>
        internal const string ERROR_STATUS = "ERROR_STATUS";

        /// <summary>
        /// RUN LED状態
        /// </summary>
        internal const string LED_RUN = "LED_RUN";

        /// <summary>
        /// ERR LED状態
        /// </summary>
        internal const string LED_ERR = "LED_ERR";

        /// <summary>
        /// DB-COM LED状態
        /// </summary>
        internal const string LED_DB_COM = "LED_DB_COM";

        /// <summary>
        /// DB-BUF LED状態
        /// </summary>
        internal const string LED_DB_BUF = "LED_DB_BUF";

        /// <summary>
        /// CARD RDY LED状態
        /// </summary>
        internal const string LED_CARD_RDY = "LED_CARD_RDY";

        /// <summary>
        /// CARD ACS LED状態
        /// </summary>
        internal const string LED_CARD_ACS = "LED_CARD_ACS";

        /// <summary>
        /// MATRIX LED状態(モード)
        /// </summary>
        internal const string LED_MATRIX_MODE = "LED_MATRIX_MODE";

        /// <summary>
        /// MATRIX LED状態
        /// </summary>
        internal const string LED_MATRIX = "LED_MATRIX";
    }

    /// <summary>
    /// サーバ診断情報テーブルパラメータ
    /// </summary>
    internal class SERVER_DIAGNOSIS
    {
        /// <summary>
        /// サーバID
        /// </summary>
        internal const string ID = "ID";

        /// <summary>
        /// サーバ状態
        /// </summary>
        internal const string STATUS = "STATUS";
    }

    /// <summary>
    /// デバイス診断情報テーブルパラメータ
    /// </summary>
    internal class DEVICE_DIAGNOSIS
    {
        /// <summary>
        /// デバイスID
        /// </summary>
        internal const string ID = "ID";

        /// <summary>
        /// デバイス状態
        /// </summary>
        internal const string STATUS = "STATUS";
    }

    /// <summary>
    /// DBバッファ診断情報テーブルパラメータ
    /// </summary>
    internal class DBBUF_DIAGNOSIS
    {
        /// <summary>
        /// DBバッファID
        /// </summary>
        internal const string ID = "ID";

        /// <summary>
        /// 使用有無
        /// </summary>
        internal const string ENABLE = "ENABLE";

        /// <summary>
        /// 現在件数
        /// </summary>
        internal const string CURRENT_NUM = "CURRENT_NUM";

        /// <summary>
        /// 最大件数
        /// </summary>
        internal const string MAX_NUM = "MAX_NUM";

        /// <summary>
        /// 現在容量
        /// </summary>
        internal const string CURRENT_CAPACITY = "CURRENT_CAPACITY";

        /// <summary>
        /// 最大容量
        /// </summary>
        internal const string MAX_CAPACITY = "MAX_CAPACITY";

        /// <summary>
        /// 現在容量(割合)
        /// </summary>
        internal const string CURRENT_RATE = "CURRENT_RATE";

        /// <summary>
        /// 最大容量(割合)
        /// </summary>
        internal const string MAX_RATE = "MAX_RATE";
        
        /// <summary>
        /// 自動再送
        /// </summary>
        internal const string RESEND = "RESEND";

        /// <summary>
        /// 回復タイミング
        /// </summary>
        internal const string TIMING = "TIMING";

        /// <summary>
        /// 回復動作
        /// </summary>
        internal const string BEHAVIOR = "BEHAVIOR";

        /// <summary>
        /// 連続登録等可能件数
        /// </summary>
        internal const string CAPACITY = "CAPACITY";
    }

    /// <summary>
    /// SDカード診断情報テーブルパラメータ
    /// </summary>
    internal class SDCARD_DIAGNOSIS
    {
        /// <summary>
        /// ID
        /// </summary>
        internal const string ID = "ID";

        /// <summary>
        /// SDカード状態
        /// </summary>
        internal const string SDCARD1_STATUS = "SDCARD1_STATUS";

        /// <summary>
        /// 使用容量
        /// </summary>
        internal const string USAGE_CAPACITY = "USAGE_CAPACITY";

        /// <summary>
        /// 最大容量
        /// </summary>
        internal const string MAX_CAPACITY = "MAX_CAPACITY";

        /// <summary>
        /// 使用割合
        /// </summary>
        internal const string RATE = "RATE";

        /// <summary>
        /// 書き込み回数
        /// </summary>
        internal const string WRITE_COUNT = "WRITE_COUNT";
    }
}
