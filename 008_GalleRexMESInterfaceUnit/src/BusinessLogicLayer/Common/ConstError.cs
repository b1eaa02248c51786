/*
 * Holds the numeric codes that the business layer uses to report validation results and the kinds
 * of project data those results refer to, as compile-time int constants in one static class. The
 * CODE_ values each name a specific failed check, with CODE_NORMAL as the no-error result. The
 * DATATYPE_ values name the category of record involved. Because they are const, each value is
 * copied into the calling code when it is compiled, so a changed value takes effect only where the
 * callers are rebuilt.
 */
namespace GalleRex.MESInterfaceUnit.BusinessLogicLayer.Common
{
    #region エラーコード・データ型再定義
    /// <summary>
    /// No access modifier is given, so the class is internal and only code in the same assembly can
    /// read these constants; being static, it has no instances and holds no state.
    /// </summary>
    static class ConstError
    {
        // エラーコード
        public const int CODE_NORMAL = 0;   // 正常（エラー無し）

        /// <summary>
        /// Codes are grouped by subject in blocks that begin at spaced values such as 8961, 8977,
        /// 8993 and 9009, and within a block they climb by one, as 8977 through 8986 do below, so
        /// taking the next free number in a block keeps related codes together.
        /// </summary>
        public const int CODE_OVER_DEVICE = 8961;   // ターゲットデバイス使用総点数オーバー 
        public const int CODE_RELEASE_RELATION_LABEL = 8962;   // ラベルシンボルは関連先のターゲットから未参照のターゲットのため不可 

        /// <summary>
        /// This block covers target-side checks on devices, device tags and components: total-count
        /// limits, read-only values, unusable devices, out-of-range values, array splitting and
        /// duplicate addresses; 8987 is not taken.
        /// </summary>
        public const int CODE_OVER_DEVICE_TAG = 8977;   // ターゲットデバイスタグ使用総点数オーバー 
        public const int CODE_OVER_COMPONENT = 8978;   // ターゲットコンポーネント使用総点数オーバー 
        public const int CODE_COMPONENT_READONLY = 8979;   // 書込み不可能な値を書込み対象デバイス／デバイスタグ上に設定できない 
        public const int CODE_MEMORY_VALIDITY = 8980;   // 使用不可デバイスを設定できない 
        public const int CODE_MEMORY_MAX_OVER = 8981;   // 設定可能範囲以外の値を設定できない 
        public const int CODE_MEMORY_SIZE_BLOCK_ARRAY = 8982;   // 配列を分割対象として使用できない／同時通信によるプロジェクト概略通信サイズのうちコンポーネント値で新規登録不可 
        public const int CODE_NOUSE_BLOCK_ARRAY_MEMORY_MULTI = 8983;   // 配列を分割対象として使用できない同時通信によるプロジェクト概略通信サイズのうちデバイスデータ記録先上で新規登録不可 
        public const int CODE_NOUSE_BLOCK_ARRAY_DEVICE_MULTI = 8984;   // 配列を分割対象として使用できない／複数件指定によるプロジェクト概略通信サイズのうちデバイスデータ記録先上で新規登録不可 
        public const int CODE_DUPLICATE_ADDRESS = 8985;   // アドレスが重複している 
        public const int CODE_WRITE_COMPONENTS = 8986;   // 通信コンポーネント上の書込み不可能な値を対象デバイス／デバイスタグ上に設定不可 
        public const int CODE_ARRAYTAG_COMPONENT_SCORE_MAX_OVER = 8988;   // 配列コンポーネント使用合計点数超過 
        public const int CODE_NOUSE_BLOCK_ARRAY_USING_RALLEVIK = 8989;   // 配列使用時の分割不可状態のためデバイスデータの記録先として使用不可 
        /// <summary>
        /// The public-server limits span two blocks, 8993 for the server count and 9009 through
        /// 9011 for tables, fields and the generation flag, with field name length and DB field
        /// name clashes following at 9025 and 9026.
        /// </summary>
        public const int CODE_OVER_SERVER = 8993;   // 公開サーバー総数オーバー 
        public const int CODE_OVER_ACCSESS_TABLE_NUM = 9009;   // 公開サーバー使用テーブル総数オーバー 
        public const int CODE_OVER_ACCSESS_FIELD_NUM = 9010;   // 公開サーバー使用フィールド総数オーバー 
        public const int CODE_FIELDS_DEFAULT_FLG = 9011;   // 生成有无フラグ対象のフィールドが0（不生成）で定義されているためファイルに出力できない 
        public const int CODE_OVER_FIELDS_NAME = 9025;   // 公開サーバーのフィールド文字列長オーバーのためファイルに出力できない 
        public const int CODE_DUPLICATE_DB_FIELD_NAME = 9026;   // DBオペレーションのDB側フィールド名称が重複のためファイルに出力できない 
        /// <summary>
        /// The network block, 9041 through 9046, holds the IP address checks on network number,
        /// network part, host part and the duplicated redundant pair.
        /// </summary>
        public const int CODE_SAME_NETWORK = 9041;   // ネットワーク番号が重複している 
        public const int CODE_DIFF_NETWORK_ADDRESS = 9042;   // GX IPアドレスがネットワークアドレスと異なっている（クラス、ネットワーク部一致チェック） 
        public const int CODE_OUT_RANGE_NETWORK_PART = 9043;   // GX IPアドレスがクラスCの範囲外値（ネットワーク部範囲チェック） 
        public const int CODE_OUT_RANGE_HOST_PART = 9044;   // GX IPアドレスがホスト部全ビット0または全ビット1（ホスト部範囲チェック） 
        public const int CODE_SAME_IPADDRESS = 9045;   // GX IPアドレスが二重化系1系／2系で重複 
        public const int CODE_INCLUDE_NETWORK_ADDRESS = 9046;   // GX IPアドレスがネットワークアドレスを含んでいる（一般デバイス用ネットワーク番号確認用） 
        public const int CODE_OVER_JOB = 9057;   // ジョブ総数オーバー 
        public const int CODE_JOB_NOTICE_UNDEFINED = 9058;   // ジョブ通知先情報の指定数／ジョブID
        /// <summary>
        /// The trigger block runs from 9073 to 9082 and mixes combination rules for trigger
        /// conditions with monitoring and handshake use.
        /// </summary>
        public const int CODE_TRIGGER_CONDITIONS_OVER = 9073;   // トリガ条件オーバー 
        public const int CODE_TRIGGER_COMBINATION_MULTI = 9074;   // 重複の組合せ 
        public const int CODE_TRIGGER_COMBINATION_JOIN = 9075;   // 前回否定条件を含む組合せ 
        public const int CODE_TRIGGER_COMBINATION_PRECONDITION = 9076;   // トリガ条件（前回否定条件）単独組合せ上トリガ条件（条件成立／前回否定条件）のみ存在する組合せ 
        public const int CODE_MONITOR_COND_STR_BIT = 9077;   // ビットの範囲外含む 
        public const int CODE_MONITOR_COND_DATA_TYPE = 9078;   // データ型が文字列のみ利用可能な使用状態の組合せ 
        public const int CODE_MONITOR_TARGET_NOT_USE_DEVICE_TAG = 9079;   // デバイスタグのみ利用可能な使用状態の監視対象 
        public const int CODE_HANDSHAKE_DATA_ACCESS = 9080;   // ジョブにてDBバッファ相互通信を使用 
        public const int CODE_TRIGGER_COMBINATION_SINGLE = 9081;   // 全レベルトリガ上単独指定可能な条件 
        public const int CODE_SHARED_HANDSHAKE = 9082;   // 異なるジョブからハンドシェイク参照 
        /// <summary>
        /// CODE_SIZE_GLOBAL_VARIABLES, CODE_SIZE_LOCAL_VARIABLES and
        /// CODE_DBBUFFER_REQUEST_NO_OPTIMAIZE carry no note, so only their names describe them;
        /// each sits alone at the start of its own block.
        /// </summary>
        public const int CODE_SIZE_GLOBAL_VARIABLES = 9089;
        public const int CODE_SIZE_LOCAL_VARIABLES = 9105;
        public const int CODE_DBBUFFER_REQUEST_NO_OPTIMAIZE =9137;
        public const int CODE_OVER_ACTION_NUM = 9217;    // オブジェクト総数オーバー
        public const int CODE_NOT_COPY_ACTION = 9218;    // アクションの半角文字数
        public const int CODE_ALLOCATE_MULTI_DEVICE_TAG = 9233;   // カレント通信データ領域／DB通信バッファ対象デバイス範囲内にデバイスタグを含む
        public const int CODE_ALLOCATE_DUPLICATE = 9234;   // 重複の組合せ
        public const int CODE_TARGETNUM_SELECTNUM_UNDEFINED = 9235;   // 取得対象件数の必須項目未定義 
        public const int CODE_OVER_DEFAULT_VALUE = 9236;   // 条件項目の設定可能範囲以外の値 
        public const int CODE_MULTI_BEHAVIOR_DIFFERENT = 9237;   // 複数件取得ON時のデフォルト値と複数条件設定が不一致 
        public const int CODE_OVER_SQL_TOTAL_LENGTH = 9238;   // 文字列結合時のSQLステートメント長オーバー 
        public const int CODE_INSERT_RECORD_OUT = 9239;   // 複数件記録__記録先項目数外の値 
        public const int CODE_MULTI_INSERT_ACTION_OVER = 9240;   // 複数件記録__複数件記録可能なアクション数上限オーバー 
        public const int CODE_INSERT_STRING_LENGTH_OVER = 9241;   // 単件記録_文字列長オーバー 
        public const int CODE_MULTI_INSERT_STRING_LENGTH_OVER = 9242;   // 複数件記録_文字列長オーバー 
        public const int CODE_SELECT_STRING_LENGTH_OVER = 9243;   // 単件取得_文字列長オーバー 

        /// <summary>
        /// CODE_REQUIRED is declared before CODE_VALIDITY even though its value is one higher;
        /// declaration order in a class has no effect on const values, so the pair still reads 9473
        /// then 9474.
        /// </summary>
        public const int CODE_REQUIRED = 9474;   // 必須未定義（デバイス／デバイスタグが未定義） 
        public const int CODE_VALIDITY = 9473;   // 有効値範囲外の値（演算対象デバイス等にデバイス有効範囲外の値を設定） 
        public const int CODE_TAGS_READONLY = 9489;  // 書込み不可能なデバイスタグを演算対象デバイス／デバイスタグ上に設定可能
        public const int CODE_USE_HANDSHAKE = 9490;   // アクションにてハンドシェイク使用する 
        public const int CODE_INVALID_SYSTEM_VARIABLES = 9491;   // JOB制御デバイス状態エラー 
        public const int CODE_NOTUSE_DATATYPE = 9492;   // 対象データの型 
        public const int CODE_NOTUSE_DATA_CLASS = 9493;   // 対象データの区分 
        public const int CODE_NOT_HIGHSPEED_TAG = 9494;   // 高速トリガが未設定のデバイスタグ 
        public const int CODE_NOUSE_NOT_ARRAY_DEVICE_TAG = 9495;   // 非配列型のデバイスタグ 
        public const int CODE_NOUSE_ARRAY_DEVICE_TAG = 9496;   // 配列型のデバイスタグの要素数外の値 
        public const int CODE_NOUSE_MULTI_INSERT_ARRAY_SIZE_OVER = 9497; // 同時記録アクションで取得した配列サイズ以外の配列サイズの項目 
        public const int CODE_NOUSE_MULTI_INSERT_FIELDRECORD_SIZE_OVER = 9498;   // 同時記録アクションで取得した配列サイズ以外のフィールドレコード数の項目 
        /// <summary>
        /// The DB buffer codes, 9505 to 9511, and the trigger buffer codes, 9521 to 9523, both open
        /// with a communication-type check, so that subject has one code per buffer kind.
        /// </summary>
        public const int CODE_DB_BUFFER_COMMUNICATION_TYPE = 9505;   // 通信方式
        public const int CODE_DB_BUFFER_DB_NOTICE = 9506;   // DBバッファ対象DB通知
        public const int CODE_DB_BUFFER_UNUSED = 9507;   // 未使用のバッファ領域
        public const int CODE_DB_BUFFER_NON_DBCOMMUNICATIONS = 9508;   // 未使用のDBコミュニケーション領域
        public const int CODE_DB_BUFFER_PROCEDURE = 9509;   // 通信方式ファンクション
        public const int CODE_DB_BUFFER_DB_BEHAVIOR = 9510;   // 記録先動作
        public const int CODE_DB_BUFFER_UPSERT = 9511;   // 更新（ファンクションの共有はOFFのみ）
        public const int CODE_TRIGGER_BUFFER_COMMUNICATION_TYPE = 9521;   // 通信方式
        public const int CODE_TRIGGER_BUFFER_HANDSHAKE = 9522;   // ハンドシェイク
        public const int CODE_TRIGGER_BUFFER_WRITE_TAGS = 9523;   // 書込み要求上のデバイスタグ
        public const int CODE_NOT_DB_SERVER = 9537;   // DBオペレーション動作対象がDB通信サーバー以外
        public const int CODE_NOT_STORED_SERVER = 9538;   // DB保存指定の対象サーバー
        public const int CODE_NOT_STORED_TABLE = 9539;   // DB保存先テーブル
        public const int CODE_STORED_TABLE = 9540;   // DB保存先テーブル
        public const int CODE_NOT_AP_SERVER = 9541;   // DB値取得対象がアプリケーションサーバー以外
        public const int CODE_NOT_STORED_VAL_NOTICE_SERVER = 9542;      // DB保存値通知対象のサーバー
        public const int CODE_NOT_ACCURACY_KEEP_SERVER = 9543;          // 小数点精度保証対象のサーバー
        public const int CODE_NOT_TIMEZONE_SERVER = 9544;               // タイムゾーン調正対象のサーバー
        public const int CODE_NOT_STRING_NCHAR = 9545;               // 文字列日本語対象外の時はNCHARにはできない
        public const int CODE_NOT_MULTI_INSERT_SERVER = 9552;           // 複数件記録対象のサーバー
        public const int CODE_OVER_1JOB_STRING_NUM = 9553;    // 1ジョブ枠使用文字列数
        public const int CODE_OVER_1JOB_GLOBAL_SIZE = 9554;   // 1ジョブ枠使用計算式グローバル変数領域サイズ
        /// <summary>
        /// The job-frame limits come in adjacent ON/OFF pairs (9555/9556, 9557/9558, 9560/9561),
        /// split by whether trigger buffering is on, so reporting one of them means choosing the
        /// member that matches the buffering setting.
        /// </summary>
        public const int CODE_OVER_1JOB_TAG_SCORE_TRIGGER_BUFFERING_ON = 9555;    // 1ジョブ枠使用トリガ上の1デバイスタグ全点数合計（トリガバッファリングON時）
        public const int CODE_OVER_1JOB_TAG_SCORE_TRIGGER_BUFFERING_OFF = 9556;   // 1ジョブ枠使用トリガ上の1デバイスタグ全点数合計（トリガバッファリングOFF時）
        public const int CODE_OVER_1JOB_COMPONENT_NUM = 34;     // 1ジョブ枠使用トリガ条件
        public const int CODE_OVER_1JOB_OMPONENT_NUM_TRIGGER_BUFFERING_ON = 9557;    // トリガ条件（トリガバッファリングON時）
        public const int CODE_OVER_1JOB_OMPONENT_NUM_TRIGGER_BUFFERING_OFF = 9558;   // トリガ条件（トリガバッファリングOFF時）
        public const int CODE_OVER_1JOB_DATE_DB_FIELD_NUM = 9559;     // 1ジョブ枠使用フィールド数3
        public const int CODE_OVER_1JOB_DB_FIELD_NUM_TRIGGER_BUFFERING_ON = 9560;    // フィールド数（トリガバッファリングON時）
        public const int CODE_OVER_1JOB_DB_FIELD_NUM_TRIGGER_BUFFERING_OFF = 9561;   // フィールド数（トリガバッファリングOFF時）
        public const int CODE_OVER_1JOB_HIGHSPEED_TRIGGER_DEVICE_MEMORY_SCORE = 9562;   // 1ジョブ枠使用DB記録アクション毎のデータパケット仕様上限値（12KBytes）
        /// <summary>
        /// Codes 9569 to 9572 tell a mismatch apart by kind: type, size, LED count and mode, and
        /// array element count.
        /// </summary>
        public const int CODE_TYPE_DIFFERENT = 9569;   // 種別
        public const int CODE_SIZE_DIFFERENT = 9570;   // サイズ
        public const int CODE_MATRIXLED_MODE_DIFFERENT = 9571;   // LEDの個数・デバイスモードの指定
        public const int CODE_ARRAYTAG_DIFFERENT = 9572;   // 配列デバイタグの要素数
        public const int CODE_DUPLICATE_NAME = 9585;   // カレント通信データ領域／アクション名称
        public const int CODE_COMPATIBLE_DATA = 9586;   // データ型の整合性
        public const int CODE_COMPATIBLE_DB_DATA_TYPE_STRING = 9587;   // 同時記録アクション時、データ型が文字列系のもの
        public const int CODE_TAG_NOT_USE_UNICODE = 9601;   // GXLogViewerでユニコードを取得！
        /// <summary>
        /// CODE_DATA_NON_DELETE and CODE_DATA_NON_UPDATE carry no note; they sit at 9732 and 9733,
        /// just after CODE_USE_OTHER_CATEGORY at 9731, which is declared below them.
        /// </summary>
        public const int CODE_DATA_NON_DELETE = 9732;
        public const int CODE_DATA_NON_UPDATE = 9733;
        public const int CODE_USE_OTHER_CATEGORY = 9731;    //  他の項目で使用中のデバイス・デバイスタグ
        public const int CODE_OVER_1UNIT_READ_DEVICE_MEMORY_SCORE = 44;    // 1ユニット枠使用読込みデバイスメモリ点数
        public const int CODE_OVER_1UNIT_COMPONENT_NUM_NON_ARRAY = 9745;    // 1ユニット枠使用通信コンポーネント数（非配列型）
        public const int CODE_OVER_1UNIT_COMPONENT_NUM_ARRAY = 9746;        // 1ユニット枠使用通信コンポーネント数（配列型）
        public const int CODE_OVER_1UNIT_HIGHSPEED_TRIGGER_DEVICE_MEMORY_SCORE = 9747;   // 1ユニット枠使用高速トリガ上のデバイスメモリ点数
        public const int CODE_OVER_1UNIT_DB_FIELD_NUM = 9748;   // 1ユニット枠使用フィールド数
        /// <summary>
        /// The import reference codes run from 9761 to 9770, one for each kind of referenced item
        /// from devices through global variables, so a missing reference can be reported by its
        /// kind.
        /// </summary>
        public const int CODE_IMPORT_REFERENCE_DEVICE = 9761;   // デバイス
        public const int CODE_IMPORT_REFERENCE_DEVICETAG = 9762;   // デバイスタグ
        public const int CODE_IMPORT_REFERENCE_COMPONENTS = 9763;   // 通信コンポーネント
        public const int CODE_IMPORT_REFERENCE_SERVER = 9764;   // 公開サーバー
        public const int CODE_IMPORT_REFERENCE_TABLE = 9765;   // 公開テーブル
        public const int CODE_IMPORT_REFERENCE_PROCEDURE = 9766;   // DBオペレーション
        public const int CODE_IMPORT_REFERENCE_FIELD = 9767;   // フィールド
        public const int CODE_IMPORT_REFERENCE_DBBUFFER = 9768;   // DBバッファ
        public const int CODE_IMPORT_REFERENCE_LOCAL = 9769;   // ローカル変数
        public const int CODE_IMPORT_REFERENCE_GLOBAL = 9770;   // グローバル変数
        public const int CODE_DB_TOOL_COMMUNICATION_TYPE = 9777;   // インポート時の必須入力項目エラー（メッセージデータ：通信方式）
        public const int CODE_DB_TOOL_MULTI_INSERT_ACTION_OVER = 9778;   // 同時記録アクション数オーバー
        public const int CODE_COPY_HANDSHAKE_INVALID = 9777; // ハンドシェイクデバイスが無効
        /// <summary>データ型</summary>
        public const int DATATYPE_DEVICES = 1;
        public const int DATATYPE_DEVICETAGS = 2;
        public const int DATATYPE_COMPONENTS = 3;
        public const int DATATYPE_SERVERS = 4;
        public const int DATATYPE_ACCESSTABLES = 5;
        public const int DATATYPE_FIELDS = 6;
        public const int DATATYPE_JOBS = 7;
        public const int DATATYPE_JOBSNOTICE = 8;
        public const int DATATYPE_TRIGGERCONDITIONS = 9;
        public const int DATATYPE_TRIGGER_MONITOR = 10;
        public const int DATATYPE_TRIGGER_APPOINT = 11;
        /// <summary>
        /// No constant in this list takes 12; DATATYPE_TRIGGER_APPOINT at 11 is followed directly
        /// by DATATYPE_TRIGGER_CYCLE at 13.
        /// </summary>
        public const int DATATYPE_TRIGGER_CYCLE = 13;    // ユニション型を追加のため1つずらす
        public const int DATATYPE_TRIGGER_UNIT = 14;      // ユニション型を追加のため1つずらす
        public const int DATATYPE_TRIGGER_HANDSHAKE = 15;      // ユニション型を追加のため1つずらす
        /// <summary>
        /// From DATATYPE_ACTIONS on, values again rise by one up to DATATYPE_CONNECTIONS at 35.
        /// Many of the names parallel the ColumnsData record types used in CheckMethodDelegates.cs,
        /// such as DevicesColumnsData and ConnectionsColumnsData.
        /// </summary>
        public const int DATATYPE_ACTIONS = 16;
        public const int DATATYPE_DBCOMMUNICATIONS = 17;
        public const int DATATYPE_DBNOTICE = 18;
        public const int DATATYPE_ALLOCATIONS = 19;
        public const int DATATYPE_WHERECONDITIONS = 20;
        public const int DATATYPE_ORDERBYCONDITIONS = 21;
        public const int DATATYPE_EXTERNALCOMMUNICATIONS = 22;
        public const int DATATYPE_BASELINE = 23;
        public const int DATATYPE_NETWORK = 24;
        public const int DATATYPE_NETWORKCHANNELS = 25;
        public const int DATATYPE_GLOBALVARIABLES = 26;
        public const int DATATYPE_LOCALVARIABLES = 27;
        public const int DATATYPE_DBBUFFERS = 28;
        public const int DATATYPE_DBBUFFERSNOTICE = 29;
        public const int DATATYPE_DBBUFFERSREQUEST = 30;
        public const int DATATYPE_MATRIXLED = 31;
        public const int DATATYPE_SECURITY = 32;
        public const int DATATYPE_USERS = 33;
        public const int DATATYPE_PROJECTINFO = 34;
        public const int DATATYPE_CONNECTIONS = 35;

    }
    #endregion  エラーコード・データ型再定義
}
