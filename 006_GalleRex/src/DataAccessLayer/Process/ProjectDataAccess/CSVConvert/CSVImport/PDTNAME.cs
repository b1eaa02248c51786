/*
 * Holds the names of the tables in the project DataSet, used as keys such as
 * m_projectData.Tables[PDTNAME.NETWORK] by the Info classes. The tables hold access tables,
 * network settings, triggers, actions, variables and the other project parts. Each constant is a
 * short abbreviated string and must equal the TableName of its DataTable.
 */
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVImport
{
    /// <summary>
    /// DataTableCollection looks tables up by name, case-insensitively unless two tables differ
    /// only by case. It returns null when none matches, so a changed value here makes callers throw
    /// when they read Rows. All 40 values are distinct and upper case, so no two constants reach
    /// the same table and none differ only by case.
    /// </summary>
    internal class PDTNAME
    {
        /// <summary>デバイス</summary>
        internal const string DEVICES = "DEV";
        /// <summary>デバイスタグ</summary>
        internal const string DEVICE_TAGS = "DEV_TAG";
        /// <summary>コンポーネント</summary>
        internal const string COMPONENTS = "CMPNT";
        /// <summary>サーバ</summary>
        internal const string SERVERS = "SRV";
        /// <summary>アクセステーブル</summary>
        internal const string ACCESS_TABLES = "ACS_TBL";
        /// <summary>フィールド</summary>
        internal const string FIELDS = "FLD";
        /// <summary>ジョブ</summary>
        internal const string JOBS = "JOB";
        /// <summary>ジョブ通知データ</summary>
        internal const string JOBS_NOTICE_DATA = "JOB_NTC";
        /// <summary>トリガ条件</summary>
        internal const string TRIGGER_CONDITIONS = "TRG_CND";
        /// <summary>トリガ条件:DBﾓﾆﾀ</summary>
        internal const string TRIGGER_MONITOR = "TRG_MNTR";
        /// <summary>トリガ条件:ﾊﾝﾄﾞｼｪｲｸ</summary>
        internal const string TRIGGER_HANDSHAKE = "TRG_HNDSHK";
        /// <summary>トリガ条件:指定時間</summary>
        internal const string TRIGGER_APPOINT = "TRG_APPNT";
        /// <summary>トリガ条件:周期</summary>
        internal const string TRIGGER_CYCLE = "TRG_CYCL";
        /// <summary>トリガ条件:ユニット稼動中フラグ監視</summary>
        internal const string TRIGGER_UNIT = "TRG_UNT";
        /// <summary>処理</summary>
        internal const string ACTIONS = "ACT";
        /// <summary>DB通信</summary>
        internal const string DB_COMMUNICATIONS = "DB_COM";
        /// <summary>割り当て</summary>
        internal const string ALLOCATIONS = "ALLOC";
        /// <summary>Where条件</summary>
        internal const string WHERE_CONDITIONS = "WHR_CND";
        /// <summary>並び順条件</summary>
        internal const string ORDER_BY_CONDITIONS = "ODR_BY_CND";
        /// <summary>DB通知データ</summary>
        internal const string DB_NOTICE_DATA = "DB_NTC_DAT";
        /// <summary>動作</summary>
        internal const string OPERATIONS = "OP";
        /// <summary>外部通信</summary>
        internal const string EXTERNAL_COMMUNICATIONS = "EXT_COM";
        /// <summary>外部通知データ</summary>
        internal const string EXTERNAL_NOTICE_DATA = "EXT_NTC_DAT";
        /// <summary>基準値データリスト</summary>
        internal const string BASELINE_DATAS = "BSLN_DAT";
        /// <summary>ネットワーク</summary>
        internal const string NETWORK = "NET";
        /// <summary>ネットワークチャネル</summary>
        internal const string NETWORK_CHANNELS = "NET_CH";
        /// <summary>ローカル変数</summary>
        internal const string LOCAL_VARIABLES = "LCL_VAR";
        /// <summary>グローバル変数</summary>
        internal const string GLOBAL_VARIABLES = "GLBL_VAR";
        /// <summary>システム変数</summary>
        internal const string SYSTEM_VARIABLES = "SYS_VAR";
        /// <summary>DBバッファ</summary>
        internal const string DB_BUFFERS = "DB_BUF";
        /// <summary>DBバッファ要求設定</summary>
        internal const string DB_BUFFERS_REQUEST = "DB_BUF_REQ";
        /// <summary>DBバッファ通知設定</summary>
        internal const string DB_BUFFERS_NOTICE = "DB_BUF_NTC";
        /// <summary>構造体定義</summary>
        internal const string STRUCTURES = "STRCTR";
        /// <summary>メンバ情報</summary>
        internal const string MEMBERS = "MMBRS";
        /// <summary>セキュリティ設定</summary>
        internal const string SECURITY = "SCRTY";
        /// <summary>ユーザ情報</summary>
        internal const string USERS = "USR";
        /// <summary>ユーザ接続情報</summary>
        internal const string CONNECTIONS = "CNCT";
        /// <summary>ドットマトリックス表示器</summary>
        internal const string MATRIX_LED = "MTRX_LED";
        /// <summary>プロジェクト</summary>
        internal const string PROJECT_INFO = "PRJ_INFO";
        /// <summary>トリガ条件：値変更</summary>
        internal const string TRIGGER_VALUE_CHANGED = "TRG_VLCG";
    }
}
