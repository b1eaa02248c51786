/*
 * Defines compile-time constants for the user-interface layer, grouped into nested static classes,
 * with no methods and no mutable state. Each nested class gathers the coded values allowed for one
 * setting or table column, for example action types, trigger conditions, unit states and database
 * kinds. Most codes are ushort, but a few groups use short, int, byte, decimal or string, so a
 * value must be compared with a constant of a matching type. Many groups reserve 0 or 0xFFFF
 * (65535) as their not-set code, and which one applies differs from group to group. Because these
 * are const fields, C# copies their values into every assembly that reads them, so a changed value
 * takes effect there only after that assembly is rebuilt.
 */
namespace GalleRex.MESInterfaceUnit.UserInterfaceLayer.Common
{
    /// <summary>
    /// 共通定数
    /// </summary>
    public static class CommonDefine
    {
        /*--------------------以下、Grid列名
         */
        /// <summary>行状態</summary>
        public const string ColumnRow = "ROW";
        /// <summary>有効</summary>
        public const string ColumnValid = "VALID";
        /// <summary>順序</summary>
        public const string ColumnOrder = "ODR";

        /*--------------------以下、コンボのNull値表現
         */
        /// <summary>コンボNull値</summary>
        public const string ComboNullValue = "_";

        /// <summary>通知バルーン表示時間</summary>
        public const int ShowBalloonTime = 20000;

        /*--------------------以下、Tagに関する定義
         */
        /// <summary>Tagのアレイサイズ</summary>
        public const ushort Tag_ArraySize = 1000;

        /*--------------------以下、データベースの種類を判定するための値
         */
        public const ushort SqlDataFieldRecordSize = 10240;

        /// <summary>
        /// Unlike the ushort groups, these database-kind codes are decimal constants, and NotSet is
        /// 0. In the shown values, each product family falls in its own ten-thousand range, and
        /// newer versions within a family get larger codes. For example, the Oracle entries run
        /// from 11100 to 11800, the SQL Server entries from 20802 to 21700, and the Access entries
        /// from 31000 to 31600, while MySQL and PostgreSQL each have a single code, 40000 and
        /// 50000. A new entry should keep its family's range, so that it cannot collide with
        /// another family's code.
        /// </summary>
        public static class DBType
        {
            /// <summary>未設定</summary>
            public const decimal NotSet = 0;
            /// <summary>Oracle 11g</summary>
            public const decimal Oracle11g = 11100m;
            /// <summary>Oracle 12c</summary>
            public const decimal Oracle12c = 11200m;
            /// <summary>Oracle 18c</summary>
            public const decimal Oracle18c = 11800m;
            /// <summary>SQL Server 2008 R2</summary>
            public const decimal SQLServer2008R2 = 20802m;
            /// <summary>SQL Server 2012</summary>
            public const decimal SQLServer2012 = 21200m;
            /// <summary>SQL Server 2014</summary>
            public const decimal SQLServer2014 = 21400m;
            /// <summary>SQL Server 2016</summary>
            public const decimal SQLServer2016 = 21600m;
            /// <summary>SQL Server 2017</summary>
            public const decimal SQLServer2017 = 21700m;
            /// <summary>Access 2010</summary>
            public const decimal Access2010 = 31000m;
            /// <summary>Access 2013</summary>
            public const decimal Access2013 = 31200m;
            /// <summary>Access 2016</summary>
            public const decimal Access2016 = 31600m;
            /// <summary>MySQL</summary>
            public const decimal MySQL = 40000m;
            /// <summary>PostgreSQL</summary>
            public const decimal PostgreSQL = 50000m;
        }//DBType

        /// <summary>
        /// AccessDevice ID（TACCESS_DEVICE）
        /// </summary>
        public static class AccessDeviceID
        {
            /// <summary>全アクセスデバイス参照</summary>
            public const ushort Add = 65535;
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
        }//AccessDeviceID

        /// <summary>
        /// アクセステーブルのフィールド定義
        /// </summary>
        public static class AccessField
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
        }//AccessField

        /// <summary>
        /// AccessField ID（TACCESS_FIELD）
        /// </summary>
        public static class AccessFieldID
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
        }//AccessFieldID

        /// <summary>
        /// Server ID（TSERVER）
        /// </summary>
        public static class AccessServerID
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
        }//AccessServerID

        /// <summary>
        /// AccessTable ID（TACCESS_TABLE）
        /// </summary>
        public static class AccessTableID
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
        }//AccessTableID

        /// <summary>
        /// テーブルアクセスのテーブルタイプ
        /// （TACCESS_TABLE >> TABLE_TYPE）
        /// </summary>
        public static class AccessTableType
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>テーブル</summary>
            public const ushort Table = 1;
            /// <summary>プロシージャ</summary>
            public const ushort Procedure = 2;
        }//AccessTableType

        /// <summary>
        /// アクセスタイプ
        /// （Server、WorkConditions）
        /// </summary>
        public static class AccessType
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>サービスアクセス</summary>
            public const ushort Service = 1;
            /// <summary>ダイレクトDBアクセス</summary>
            public const ushort DirectDB = 2;
        }//AccessType

        /// <summary>
        /// 停止処理実行指定
        /// </summary>
        public static class ActinStay
        {
            /// <summary>指定しない</summary>
            public const ushort NotStay = 0;
            /// <summary>指定する</summary>
            public const ushort Stay = 1;
        }//ActinStay

        /// <summary>
        /// ACTION_DB_NOTICE.TYPE
        /// </summary>
        public static class ActionDBNotice
        {
            /// <summary>1：強制上書き</summary>
            public const ushort Overflow = 1;
            /// <summary>2：該当なし</summary>
            public const ushort NoTarget = 2;
            /// <summary>3：複数行</summary>
            public const ushort Multi = 3;
        }//ActionDBNotice

        /// <summary>
        /// ActionDetail_Type
        /// （ACTION_DETAIL >> TYPE）
        /// </summary>
        public static class ActionDetailType
        {
            /// <summary>未使用</summary>
            public const ushort Unused = 65535;
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>DBMS共通SELECT文</summary>
            public const ushort DBSelect = 1;
            /// <summary>DBMS共通INSERT文</summary>
            public const ushort DBInsert = 2;
            /// <summary>DBMS共通UPDATE文</summary>
            public const ushort DBUpdate = 3;
            /// <summary>DBMS共通DELETE文</summary>
            public const ushort DBDelete = 4;
            /// <summary>DBMS共通MULTI_SELECT文</summary>
            public const ushort DBMultiSelect = 5;
            /// <summary>ストアードプロシージャ名</summary>
            public const ushort StoredProcedure = 6;
            /// <summary>DBMS共通MULTI_INSERT文</summary>
            public const ushort DBMultiInsert = 7;
            /// <summary>プログラム連携</summary>
            public const ushort ProgramAction = 99;
        }//ActionDetailType

        /// <summary>
        /// Action ID（ACTION）
        /// </summary>
        public static class ActionID
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
        }//ActionID

        /// <summary>
        /// アクション定義のログ情報保存
        /// </summary>
        public static class ActionLog
        {
            /// <summary>保存しない</summary>
            public const ushort NotUse = 0;
            /// <summary>保存する</summary>
            public const ushort Use = 1;
        }//ActionLog

        /// <summary>
        /// ACTION_TYPE
        /// </summary>
        public static class ActionType
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>1：DB共通指定アクション</summary>
            public const ushort DBCom = 1;
            /// <summary>2：外部アプリ連携</summary>
            public const ushort ExternalCom = 2;
            /// <summary>3：演算・編集アクション</summary>
            public const ushort Operation = 3;
            /// <summary>4：事前定義アクション</summary>
            public const ushort Predefined = 4;
        }//ActionType

        /// <summary>
        /// 取込設定のアレイ種別
        /// （TARRAY_TAG >> ARRAY_TYPE）
        /// </summary>
        public static class ArrayType
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>連続</summary>
            public const ushort Continuous = 1;
            /// <summary>ブロック</summary>
            public const ushort Block = 2;
        }//ArrayType

        /// <summary>
        /// Tagの設定 （TDEVICE_TAG_ELEM >> SENDING_DIRECTION ）
        /// AssignDirection（アサイン方向）に対応
        /// </summary>
        public static class AssignDirection
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>送出（O）</summary>
            public const ushort Out = 1;
            /// <summary>取込（I）</summary>
            public const ushort In = 2;
            /// <summary>双方向（B）</summary>
            public const ushort InOut = 3;
        }

        /// <summary>
        /// 自動監視タイミングのタイプ
        /// </summary>
        public static class AutoTimingType
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>機器状態監視</summary>
            public const ushort Recovery = 1;
            /// <summary>時刻指定</summary>
            public const ushort Time = 2;
        }

        /// <summary>
        ///  BLTRIGGER.ACCESS_TYPE
        /// </summary>
        public static class BLTriggerAccessType
        {
            /// <summary>アクセスタイプ未設定値</summary>
            public const ushort NotSet = 0xFFFF;
            /// <summary>汎用デバイスアクセス</summary>
            public const ushort Universal = 1;
            /// <summary>高速デバイスアクセス</summary>
            public const ushort HighSpeedControl = 2;
        }//BLTriggerAccessType

        /// <summary>
        /// 通知対象件数指定通知するかどうかの指定
        /// </summary>
        public static class BackNumNotice
        {
            /// <summary>通知しない</summary>
            public const ushort NotNotice = 0;
            /// <summary>通知する</summary>
            public const ushort Notice = 1;
        }//BackNumNotice

        /// <summary>
        /// バッファリングの挙動
        /// </summary>
        public static class Behavior
        {
            /// <summary>Buf</summary>
            public const ushort Buf = 0;
            /// <summary>NotBuf</summary>
            public const ushort NotBuf = 1;
        }//Behavior

        /// <summary>
        /// ブラウズ データ型
        /// </summary>
        public static class BrowseDataType
        {
            /// <summary>未定義（昇順、降順）</summary>
            public const ushort NotSet = 0;
            /// <summary>整数</summary>
            public const ushort Integer = 1;
            /// <summary>実数</summary>
            public const ushort Real = 2;
            /// <summary>文字列</summary>
            public const ushort String = 3;
            /// <summary>日時</summary>
            public const ushort DateTime = 4;
            /// <summary>タイムゾーン付き日時</summary>
            public const ushort TimeZone = 5;
            /// <summary>文字列（char）</summary>
            public const ushort StringChar = 6;
            /// <summary>実数（固定小数点）</summary>
            public const ushort RealFixed = 7;
        }//BrowseDataType

        /// <summary>
        /// ブラウズ IO種別
        /// </summary>
        public static class BrowseIOType
        {
            /// <summary>IN</summary>
            public const ushort In = 0;
            /// <summary>OUT</summary>
            public const ushort Out = 1;
            /// <summary>INOUT</summary>
            public const ushort InOut = 2;
        }//BrowseIOType

        /// <summary>
        /// キャンセル時の挙動
        /// </summary>
        public static class CancelBehavior
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>ジョブ処理を実行</summary>
            public const ushort MainProcess = 1;
            /// <summary>ジョブ後処理を実行</summary>
            public const ushort PostProcess = 2;
            /// <summary>状態をエラーにして中止</summary>
            public const ushort EndJob = 3;
        }//CancelBehavior

        /// <summary>
        /// TARGET_DB.CHANNEL_ID、TUNIT.CH_NUMBER、TTIMESYNC.CH_NUMBER
        /// </summary>
        public static class ChannelID
        {
            /// <summary>CH1</summary>
            public const ushort CH1 = 1;
            /// <summary>CH2</summary>
            public const ushort CH2 = 2;
        }//ChannelID

        /// <summary>
        /// 比較条件
        /// </summary>
        public static class CompareCondition
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>等しい（＝）</summary>
            public const ushort Equal = 1;
            /// <summary>等しくない（≠）</summary>
            public const ushort NotEqual = 2;
            /// <summary>より大きい（＞）</summary>
            public const ushort Greater = 3;
            /// <summary>より小さい（＜）</summary>
            public const ushort Less = 4;
            /// <summary>以上（≧）</summary>
            public const ushort GreaterEqual = 5;
            /// <summary>以下（≦）</summary>
            public const ushort LessEqual = 6;
        }//CompareCondition

        /// <summary>
        /// Condition ID（TCONDITION）
        /// </summary>
        public static class ConditionID
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
        }//ConditionID

        /// <summary>
        /// ネットワーク選択
        /// </summary>
        public static class ConnectionMethod
        {
            /// <summary>同一ネットワーク情報テーブルのみ</summary>
            public const ushort Hub = 1;
            /// <summary>異ネットワーク情報テーブルのみ</summary>
            public const ushort Direct = 2;
        }

        /// <summary>
        /// 時刻サイクル定義
        /// </summary>
        public static class CycleType
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>S</summary>
            public const ushort Second = 1;
            /// <summary>MIN</summary>
            public const ushort Minute = 2;
            /// <summary>H</summary>
            public const ushort Hour = 3;
        }//CycleType

        /// <summary>
        /// DB切り替え用バッファ
        /// （TJOB >> TJOB_ID）
        /// </summary>
        public static class DBBufferID
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
        }//DBBufferID

        /// <summary>
        ///  DBの切り替え用バッファリング の使用状態
        /// </summary>
        public static class DBBuffering
        {
            /// <summary>DBの切り替え用バッファ使用状態未設定値</summary>
            public const ushort NotSet = 65535;
            /// <summary>NotUse</summary>
            public const ushort NotUse = 0;
            /// <summary>Use</summary>
            public const ushort Use = 1;
        }//DBBuffering

        /// <summary>
        /// DBの切り替え用バッファリングの挙動
        /// </summary>
        public static class DBBufferingBehavior
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>状態報告してジョブ終了</summary>
            public const ushort EndJob = 1;
            /// <summary>ジョブ後処理の開始</summary>
            public const ushort PostProcess = 2;
        }//DBBufferingBehavior

        /// <summary>
        ///  DBの切り替え用バッファの利用状態
        /// </summary>
        public static class DBBufferingType
        {
            /// <summary>未使用</summary>
            public const ushort None = 0;
            /// <summary>Buff1</summary>
            public const ushort Buf1 = 1;
            /// <summary>Buff2</summary>
            public const ushort Buf2 = 2;
        }//DBBufferingType

        /// <summary>
        /// ジョブ定義データfield定義
        /// </summary>
        public static class DBComType
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>DBMS共通SELECT文</summary>
            public const ushort DBSelect = 1;
            /// <summary>DBMS共通INSERT文</summary>
            public const ushort DBInsert = 2;
            /// <summary>DBMS共通UPDATE文</summary>
            public const ushort DBUpdate = 3;
            /// <summary>DBMS共通DELETE文</summary>
            public const ushort DBDelete = 4;
            /// <summary>DBMS共通MULTI_SELECT文</summary>
            public const ushort DBMultiSelect = 5;
            /// <summary>ストアードプロシージャ名</summary>
            public const ushort StoredProcedure = 6;
            /// <summary>DBMS共通MULTI_INSERT文</summary>
            public const ushort DBMultiInsert = 7;
        }//DBComType

        /// <summary>
        /// データベース接続経路
        /// （TDB_CONNET >> DB_CONNECT_TYPE）
        /// </summary>
        public static class DBConnectionPath
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>業務サーバ経由</summary>
            public const ushort DBService = 1;
            /// <summary>ユニット経由（両方アクセス可能だが原則、ユニット経由優先）</summary>
            public const ushort UnitDBService = 2;
            /// <summary>ユニット経由：lot#106対応</summary>
            public const ushort Unit = 3;
        }//DBConnectionPath

        /// <summary>
        /// データベースのデータ型
        /// </summary>
        public static class DBDataType
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>整数</summary>
            public const ushort Integer = 1;
            /// <summary>実数</summary>
            public const ushort Real = 2;
            /// <summary>文字列</summary>
            public const ushort String = 3;
            /// <summary>日時</summary>
            public const ushort DateTime = 4;
            /// <summary>タイムゾーン付き日時</summary>
            public const ushort TimeZone = 5;
            /// <summary>文字列（char）</summary>
            public const ushort StringChar = 6;
            /// <summary>実数（固定小数点）</summary>
            public const ushort RealFixed = 7;
        }//DBDataType

        /// <summary>
        /// OPDのデータ型コード
        /// </summary>
        public static class DataTypeCodeRALLEVIK
        {
            /// <summary>未対応</summary>
            public const ushort NotSupport = 50000;
        }//DataTypeCodeRALLEVIK

        /// <summary>
        /// 日の指定
        /// </summary>
        public static class Day
        {
            /// <summary>毎日</summary>
            public const short Every = -1;
            /// <summary>最終日</summary>
            public const short Last = 99;
        }//Day

        /// <summary>
        /// デバッグ設定
        /// </summary>
        public static class DebugSetting
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0xFFFF;
            /// <summary>デバッグ設定使用状態「未使用」</summary>
            public const ushort NotUse = 0;
            /// <summary>デバッグ設定使用状態「使用」</summary>
            public const ushort Use = 1;
        }//DebugSetting

        /// <summary>
        /// デフォルトゲートウェイ設定
        /// </summary>
        public static class DefaultGateway
        {
            /// <summary>デフォルトゲートウェイ設定リスト初期値</summary>
            public const ushort Notset = 0xFFFF;
            /// <summary>使用しない</summary>
            public const ushort NoUse = 0;
            /// <summary>CH1</summary>
            public const ushort CH1 = 1;
            /// <summary>CH2</summary>
            public const ushort CH2 = 2;
        }

        /// <summary>
        /// 削除して良いか
        /// </summary>
        public static class DeleteType
        {
            /// <summary>削除しない</summary>
            public const ushort NotDelete = 0;
            /// <summary>削除する</summary>
            public const ushort Delete = 1;
        }//DeleteType

        /// <summary>
        /// ジョブ／アクション詳細ログ情報の保存
        /// </summary>
        public static class DetailLog
        {
            /// <summary>保存しない</summary>
            public const ushort NotUse = 0;
            /// <summary>保存する</summary>
            public const ushort Use = 1;
        }//DetailLog

        /** 詳細ログ情報（TDETAILLOG_ACT）
         */
        /// <summary>
        ///  詳細ログ例外区分
        /// </summary>
        public static class DetailLogException
        {
            /// <summary>【例外0】例外無し</summary>
            public const ushort NoException = 0;
            /// <summary>【例外1】該当なし(処理継続)</summary>
            public const ushort NonRecord = 1;
            /// <summary>【例外2】複数行(処理中断)</summary>
            public const ushort MultiRecord = 2;
            /// <summary>【例外3】件数オーバー(処理中断)</summary>
            public const ushort OverRecord = 3;
            /// <summary>【例外4】戻り値チェック(処理継続)</summary>
            public const ushort CheckReturn = 4;
        }//DetailLogException

        /** イベントログ情報（TEVENTLOG）
         */
        /// <summary>
        /// 詳細ログ結果区分
        /// </summary>
        public static class DetailLogResult
        {
            /// <summary>Failure</summary>
            public const ushort Failure = 0;
            /// <summary>Success</summary>
            public const ushort Success = 1;
            /// <summary>成功（OP判断：例外処理により継続）</summary>
            public const ushort ExceptionSuccess = 2;
            /// <summary>失敗（OP判断：例外処理により中断）</summary>
            public const ushort ExceptionFailure = 3;
            /// <summary>失敗（OP判断：例外処理により次回送信待ち）</summary>
            public const ushort ExceptionSuspend = 4;
            /// <summary>例外処理にて登録失敗</summary>
            public const ushort ExceptionInsertErr = 5;
        }//DetailLogResult

        /// <summary>
        /// DEVICE_STATUS
        /// </summary>
        public static class DeviceStatus
        {
            /// <summary>未接続状態</summary>
            public const ushort NotConnect = 0;
            /// <summary>確立状態</summary>
            public const ushort Connect = 1;
            /// <summary>切断状態</summary>
            public const ushort Disconnect = 2;
        }//DeviceStatus

        /// <summary>
        /// DeviceTag要素 ID（TDEVICE_TAG_ELEM）
        /// </summary>
        public static class DeviceTagElementID
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
        }//DeviceTagElementID

        /// <summary>
        /// DeviceTag ID（TDEVICE_TAG）
        /// </summary>
        public static class DeviceTagID
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
        }//DeviceTagID

        /// <summary>
        /// 接続機器ユニット種別
        /// </summary>
        public static class DeviceType
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>RCPU</summary>
            public const ushort RCPU = 1;
            /// <summary>QCPU</summary>
            public const ushort QCPU = 2;
            /// <summary>LCPU</summary>
            public const ushort LCPU = 3;
            /// <summary>FXCPU1</summary>
            public const ushort FX5CPU = 4;
            /// <summary>FXCPU2</summary>
            public const ushort FXCPU = 5;
        }//DeviceType

        /// <summary>
        /// 切り替え用DBバッファ
        /// </summary>
        public static class DiagnoseDBBuf
        {
            /// <summary>DBの切り替え用バッファ使用状態_使用（DB切替用バッファ#1）</summary>
            public const ushort Buf1 = 1;
            /// <summary>DBの切り替え用バッファ使用状態_使用（DB切替用バッファ#2）</summary>
            public const ushort Buf2 = 2;
        }

        /// <summary>
        ///  デバッグ設定
        /// </summary>
        public static class DiagnoseDebugSetting
        {
            /// <summary>デバッグ設定使用状態「未使用」</summary>
            public const ushort NotUse = 0;
            /// <summary>デバッグ設定使用状態「使用」</summary>
            public const ushort Use = 1;
            /// <summary>変更なし</summary>
            public const ushort NoChange = 0xFFFF;
        }//DiagnoseDebugSetting

        /// <summary>
        /// エラーログ最大登録件数
        /// </summary>
        public static class DiagnoseErrorLogNumber
        {
            /// <summary>256件</summary>
            public const int No256 = 256;
            /// <summary>全件</summary>
            public const int NoAll = 13106;
        }//DiagnoseErrorLogNumber

        /// <summary>
        /// イベントログ最大登録件数
        /// </summary>
        public static class DiagnoseEventLogNumber
        {
            /// <summary>256件</summary>
            public const int No256 = 256;
            /// <summary>全件</summary>
            public const int NoAll = 524288;
        }//DiagnoseEventLogNumber

        /// <summary>
        /// 本来はエラーじゃないが、醜いので定義しておく
        /// </summary>
        public static class ErrorCode
        {
            /// <summary>重複して取り込んだ場合に発生するエラーコード</summary>
            public const int DeviceMemoryDuplicated = 8985;
        }//ErrorCode

        /// <summary>
        /// TAG設定の備考欄に表示する内容
        /// </summary>
        public static class ErrorNote1
        {
            /// <summary>TAG設定エラーの場合、TAG各要素の設定値が規定値に満たない時に表示する</summary>
            public const int DeviceTagComponent = 544;
        }//ErrorNote1

        /// <summary>
        /// エラー発生時の挙動
        /// </summary>
        public static class ErrorStatus
        {
            /// <summary>"未設定"</summary>
            public const ushort Nothing = 0;
            /// <summary>"続行"</summary>
            public const ushort Continue = 1;
            /// <summary>"中止"</summary>
            public const ushort Stop = 2;
        }//ErrorStatus

        /// <summary>
        /// 結果区分
        /// </summary>
        public static class EventLogResult
        {
            /// <summary>Failure</summary>
            public const ushort Failure = 0;
            /// <summary>Success</summary>
            public const ushort Success = 1;
            /// <summary>Inhibit</summary>
            public const ushort Inhibit = 2;
            /// <summary>Suspend</summary>
            public const ushort Suspend = 3;
            /// <summary>Buffering</summary>
            public const ushort DBBuffering = 4;
        }//EventLogResult

        /// <summary>
        ///  メッセージの発信状態
        /// </summary>
        public static class EventLogStatus
        {
            /// <summary>ジョブ起動</summary>
            public const ushort JobStart = 0;
            /// <summary>受け側からの通信を受信</summary>
            public const ushort HandshakeStart = 1;
            /// <summary>受け側からの通信結果を送信</summary>
            public const ushort HandshakeEnd = 2;
            /// <summary>ユニットを停止</summary>
            public const ushort UnitStop = 3;
            /// <summary>ユニットを起動</summary>
            public const ushort UnitStart = 4;
            /// <summary>ダイレクトDBアクセスを開始</summary>
            public const ushort DirectDBStart = 5;
        }//EventLogStatus

        /// <summary>
        /// 連携失敗時の挙動
        /// </summary>
        public static class FailedBehavior
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>ジョブ処理を実行</summary>
            public const ushort MainProcess = 1;
            /// <summary>ジョブ後処理を実行</summary>
            public const ushort PostProcess = 2;
            /// <summary>状態をエラーにして中止</summary>
            public const ushort EndJob = 3;
        }//FailedBehavior

        /// <summary>
        /// 強制上書き許可
        /// </summary>
        public static class ForceChange
        {
            /// <summary>許可しない</summary>
            public const ushort NotChange = 0;
            /// <summary>許可する</summary>
            public const ushort Change = 1;
        }//ForceChange

        /// <summary>
        /// グローバルラベル設定
        /// </summary>
        public static class GlobalLabel
        {
            /// <summary>設定しない</summary>
            public const ushort NotSet = 0;
            /// <summary>設定する</summary>
            public const ushort Set = 1;
        }//GlobalLabel

        /// <summary>
        ///  ハイライト色表示
        /// </summary>
        public static class HighlightDisplay
        {
            /// <summary>非表示</summary>
            public const ushort NotDisplay = 0;
            /// <summary>表示</summary>
            public const ushort Display = 1;
        }//HighlightDisplay

        /// <summary>
        /// 時(ん～普通int以上はないのだが、確認ダイアログで-1が入っているようだから合わせておく・・・
        /// </summary>
        public static class Hour
        {
            /// <summary>毎時</summary>
            public const short Every = -1;
        }//Hour

        /// <summary>
        /// ジョブ出力抑止
        /// </summary>
        public static class InhibitOutput
        {
            /// <summary>無効</summary>
            public const ushort No = 0;
            /// <summary>有効</summary>
            public const ushort Yes = 1;
        }

        /// <summary>
        /// JOB_COMBINATION_TYPE
        /// </summary>
        public static class JobCombinationType
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>単独</summary>
            public const ushort Single = 1;
            /// <summary>マルチ</summary>
            public const ushort Multi = 2;
            /// <summary>結合</summary>
            public const ushort Join = 3;
            /// <summary>前提</summary>
            public const ushort Premise = 4;
            /// <summary>1：単独ハンドシェイク</summary>
            public const ushort SingleHandshake = 5;
            /// <summary>2：マルチハンドシェイク</summary>
            public const ushort MultiHandshake = 6;
        }

        /// <summary>
        /// ジョブの構成
        /// </summary>
        public static class JobComposition
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>基本ジョブ</summary>
            public const ushort Basic = 1;
            /// <summary>拡張ジョブ</summary>
            public const ushort Extended = 2;
            /// <summary>サブジョブ</summary>
            public const ushort Sub = 3;
        }//JobComposition

        /// <summary>
        /// Job ID（TJOB）
        /// </summary>
        public static class JobID
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
        }//JobID

        /// <summary>
        /// 結合条件
        /// </summary>
        public static class JobJoinCondition
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>And条件</summary>
            public const ushort And = 1;
            /// <summary>Or条件</summary>
            public const ushort Or = 2;
        }//JobJoinCondition

        /// <summary>
        ///  トリガ条件（BL用）
        /// </summary>
        public static class JobTriggerConditionTypeBL
        {
            /// <summary>トリガ条件なし</summary>
            public const ushort None = 0;
            /// <summary>値監視</summary>
            public const ushort ValueWatch = 1;
            /// <summary>定時指定</summary>
            public const ushort FixedTime = 2;
            /// <summary>時刻サイクル</summary>
            public const ushort Cycle = 3;
            /// <summary>ユニット状態</summary>
            public const ushort UnitState = 4;
            /// <summary>ハンドシェイク</summary>
            public const ushort Handshake = 5;
            /// <summary>値変化</summary>
            public const ushort ValueChanged = 6;
        }//JobTriggerConditionTypeBL

        /// <summary>
        /// トリガ条件
        /// </summary>
        public static class JobTriggerConditionTypeUI
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0xFFFF;
            /// <summary>トリガ条件なし</summary>
            public const ushort None = 0;
            /// <summary>値監視</summary>
            public const ushort ValueWatch = 10;
            /// <summary>定時指定</summary>
            public const ushort FixedTime = 20;
            /// <summary>周期指定</summary>
            public const ushort PeriodTime = 21;
            /// <summary>時刻サイクル</summary>
            public const ushort Cycle = 30;
            /// <summary>ユニット状態</summary>
            public const ushort UnitState = 40;
            /// <summary>ハンドシェイク</summary>
            public const ushort Handshake = 50;
            /// <summary>値変化</summary>
            public const ushort ValueChanged = 60;
        }//JobTriggerConditionTypeUI

        /// <summary>
        /// トリガジョブ 時刻サイクル定義
        /// </summary>
        public static class JobTriggerCycleType
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>タイマー式</summary>
            public const ushort Timer = 1;
            /// <summary>時計系</summary>
            public const ushort Clock = 2;
        }//JobTriggerCycleType

        /// <summary>
        /// トリガジョブ 定時指定
        /// </summary>
        public static class JobTriggerFixTime
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>年月日時分秒</summary>
            public const ushort SetTime = 1;
            /// <summary>常時ON</summary>
            public const ushort AllTimeON = 2;
        }//JobTriggerFixTime

        /// <summary>
        /// ユニット状態判定連携の、条件判定対象
        /// （TJOB_TRIGGER >> UNIT_STATE_TYPE）
        /// </summary>
        public static class JobTriggerUnitStateType
        {
            /// <summary>UNIT_STATE_TYPE：未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>UNIT_STATE_TYPE：MES</summary>
            public const ushort MES = 1;
            /// <summary>UNIT_STATE_TYPE：CPU</summary>
            public const ushort CPU = 2;
        }//JobTriggerUnitStateType

        /// <summary>
        /// JOIN_CONDITION
        /// </summary>
        public static class JoinCondition
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>And条件</summary>
            public const ushort And = 1;
            /// <summary>Or条件</summary>
            public const ushort Or = 2;
        }//JoinCondition


        /// <summary>
        /// ラベルファイル取込方式
        /// </summary>
        public static class LabelType
        {
            /// <summary>グローバルラベル</summary>
            public const ushort GlobalLabel = 0;
            /// <summary>コモンデバイスコメントファイル</summary>
            public const ushort CommonDeviceComment = 1;
        }//LabelType

        /// <summary>
        /// ログ有無
        /// </summary>
        public static class LogState
        {
            /// <summary>ログ取得しない</summary>
            public const ushort No = 0;
            /// <summary>ログ取得する</summary>
            public const ushort Yes = 1;
        }//LogState

        /// <summary>
        /// ジョブ状態メッセージ通知
        /// </summary>
        public static class MainNotice
        {
            /// <summary>通知しない</summary>
            public const ushort NotUse = 0;
            /// <summary>通知する</summary>
            public const ushort Use = 1;
        }//MainNotice

        /// <summary>
        /// マトリクスLED表示用変数 定義
        /// </summary>
        public static class MatrixLEDDefaultDisplayMode
        {
            /// <summary>デフォルト表示 変数モード設定値 0：未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>デフォルト表示 変数モード設定値 1：文字列を使用</summary>
            public const ushort UseString = 1;
            /// <summary>デフォルト表示 変数モード設定値 2：エラーコード1を使用</summary>
            public const ushort ErrorCode = 2;
            /// <summary>デフォルト表示 変数モード設定値 3：CH1</summary>
            public const ushort CH1 = 3;
            /// <summary>デフォルト表示 変数モード設定値 4：CH2</summary>
            public const ushort CH2 = 4;
            /// <summary>デフォルト表示 変数モード設定値 5：DBバッファ1</summary>
            public const ushort DBBuffer1 = 5;
            /// <summary>デフォルト表示 変数モード設定値 6：DBバッファ2</summary>
            public const ushort DBBuffer2 = 6;
        }//MatrixLEDDefaultDisplayMode

        /// <summary>
        /// マルチレコード指定
        /// </summary>
        public static class MaxRecord
        {
            /// <summary>指定しない</summary>
            public const ushort NotAssign = 0;
            /// <summary>指定する</summary>
            public const ushort Assign = 1;
        }

        /// <summary>
        /// 分範囲
        /// </summary>
        public static class Minute
        {
            /// <summary>毎分</summary>
            public const short Every = -1;
        }//Minute

        /// <summary>
        /// 月の指定
        /// </summary>
        public static class Month
        {
            /// <summary>毎月</summary>
            public const short Every = -1;
            /// <summary>毎月_最終日</summary>
            public const short Last = 99;
        }//Month

        /// <summary>
        /// 非同期アクセスCPU
        /// （TJOB >> CPU_NUMBER）
        /// </summary>
        public static class MultiCPU
        {
            /// <summary>未設定（条件判定対象CPUが複数存在する場合、初期値として編集者へ挿入する場合が在る）</summary>
            public const ushort NotSet = 0xFFFF;
            /// <summary>無し</summary>
            public const ushort None = 0;
            /// <summary>1号機</summary>
            public const ushort CPU1 = 1;
            /// <summary>2号機</summary>
            public const ushort CPU2 = 2;
            /// <summary>3号機</summary>
            public const ushort CPU3 = 3;
            /// <summary>4号機</summary>
            public const ushort CPU4 = 4;
        }//MultiCPU

        /// <summary>
        /// マルチレコード指定
        /// </summary>
        public static class MultiRecordAction
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>正常終了</summary>
            public const ushort Success = 1;
            /// <summary>例外終了</summary>
            public const ushort Failure = 2;
            /// <summary>割込処理</summary>
            public const ushort Interrupt = 3;
        }//MultiRecordAction

        /// <summary>
        /// マルチレコード指定通知するかどうかの指定
        /// </summary>
        public static class MultiRecordNotice
        {
            /// <summary>通知しない</summary>
            public const ushort NotNotice = 0;
            /// <summary>通知する</summary>
            public const ushort Notice = 1;
        }//MultiRecordNotice

        /// <summary>
        /// 複数行選択（UPDATE及びDELETEにて使用）
        /// </summary>
        public static class MultiSelect
        {
            /// <summary>条件を満たした全てのレコード</summary>
            public const ushort NotSelect = 0;
            /// <summary>ソートしてトップレコード</summary>
            public const ushort Select = 1;
        }

        /// <summary>
        /// ネットワーク種類
        /// </summary>
        public static class Network
        {
            /// <summary>なし</summary>
            public const ushort NotSet = 0xFFFF;
            /// <summary>なし</summary>
            public const ushort None = 0;
            /// <summary>同一ネットワーク情報テーブル</summary>
            public const ushort Same = 1;
            /// <summary>異ネットワーク情報テーブル</summary>
            public const ushort Diff = 2;
        }//Network

        /// <summary>
        /// 異ネットワーク情報テーブル
        /// </summary>
        public static class NetworkDiff
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>設定あり</summary>
            public const ushort Set = 1;
        }//NetworkDiff

        /// <summary>
        /// 同一ネットワーク情報テーブル
        /// </summary>
        public static class NetworkSame
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>設定あり</summary>
            public const ushort Set = 1;
        }//NetworkSame

        /// <summary>
        /// ネットワーク設定
        /// </summary>
        public static class NetworkSetting
        {
            /// <summary>使用しない</summary>
            public const ushort Not = 0;
            /// <summary>単一ネットワーク</summary>
            public const ushort Single = 1;
            /// <summary>複数ネットワーク</summary>
            public const ushort DiffNetwork = 2;
        }//NetworkSetting

        /// <summary>
        /// 該当無し時にINSERTするかどうかの指定
        /// </summary>
        public static class NoTargetInsert
        {
            /// <summary>指定しない</summary>
            public const ushort NotUse = 0;
            /// <summary>指定する</summary>
            public const ushort Use = 1;
        }//NoTargetInsert

        /// <summary>
        /// データ数の増減
        /// </summary>
        public static class NumJudgement
        {
            /// <summary>不可</summary>
            public const ushort NoJudgement = 0;
            /// <summary>可能</summary>
            public const ushort Judgement = 1;
        }//NumJudgement

        /// <summary>
        /// RALLEVIK_LICENSEテーブル -> LICENSE_STATUSの値
        /// </summary>
        public static class RALLEVIKLicenceStatus
        {
            /// <summary>認証無し</summary>
            public const ushort NotCertification = 0;
            /// <summary>試用認証失敗</summary>
            public const ushort ProvisionalCertification = 1;
            /// <summary>試用期間終了</summary>
            public const ushort Expired = 2;
            /// <summary>認証失敗</summary>
            public const ushort FailedCertification = 16;
            /// <summary>認証成功</summary>
            public const ushort SuccessfulCertification = 17;
        }//RALLEVIKLicenceStatus

        /// <summary>
        ///  ジョブ定義数、アクション定義数の上限値
        /// </summary>
        public static class RALLEVIKOverLimit
        {
            /// <summary>対象が上限値内</summary>
            public const byte NotOver = 0;
            /// <summary>対象が上限値を超えた</summary>
            public const byte Over = 1;
        }//RALLEVIKOverLimit

        /// <summary>
        /// OPD状態区分
        /// </summary>
        public static class RALLEVIKStatus
        {
            /// <summary>未インストール</summary>
            public const ushort NotInstall = 0;
            /// <summary>稼働中(正常)</summary>
            public const ushort Working = 1;
            /// <summary>更新不可(稼働不可)</summary>
            public const ushort CannotUpdate = 2;
        }//RALLEVIKStatus

        /// <summary>
        /// Selects which part of a date-time is meant, with 0 as not set and 1 to 6 running from
        /// the coarsest unit, Year, to the finest, Second. The member names Month, Day, Hour and
        /// Minute here are ushort codes (2 to 5), not the short-valued CommonDefine.Month, Day,
        /// Hour and Minute classes, whose Every value is -1. Inside this class, an unqualified
        /// Month or Day resolves to the local constant, so code placed here must write
        /// CommonDefine.Month to reach the outer class.
        /// </summary>
        public static class OperationDateTimeElem
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>年</summary>
            public const ushort Year = 1;
            /// <summary>月</summary>
            public const ushort Month = 2;
            /// <summary>日</summary>
            public const ushort Day = 3;
            /// <summary>時</summary>
            public const ushort Hour = 4;
            /// <summary>分</summary>
            public const ushort Minute = 5;
            /// <summary>秒</summary>
            public const ushort Second = 6;
        }//OperationDateTimeElem

        /// <summary>
        /// ジョブ定義の操作（演算）定義 ID（TOPERATION）
        /// </summary>
        public static class OperationID
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
        }//OperationID

        /// <summary>
        /// 演算精度
        /// ジョブ定義の操作（演算）定義 OPERATION_PRECISION
        /// </summary>
        public static class OperationPrecision
        {
            /// <summary>NotSet</summary>
            public const ushort NotSet = 0;
            /// <summary>Low</summary>
            public const ushort Low = 1;
            /// <summary>High</summary>
            public const ushort High = 2;
        }//OperationPrecision

        /// <summary>
        /// Operation_Type
        /// ジョブ定義の操作（演算）定義 OPERATION_TYPE
        /// </summary>
        public static class OperationType
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>加算</summary>
            public const ushort Plus = 1;
            /// <summary>減算</summary>
            public const ushort Minus = 2;
            /// <summary>積算</summary>
            public const ushort Mul = 3;
            /// <summary>除算</summary>
            public const ushort Div = 4;
            /// <summary>剰余</summary>
            public const ushort Mod = 5;
            /// <summary>文字列結合</summary>
            public const ushort Concat = 101;
            /// <summary>文字列長取得</summary>
            public const ushort Length = 102;
            /// <summary>右取り出し</summary>
            public const ushort Right = 103;
            /// <summary>左取り出し</summary>
            public const ushort Left = 104;
            /// <summary>大文字変換</summary>
            public const ushort Upper = 105;
            /// <summary>小文字変換</summary>
            public const ushort Lower = 106;
            /// <summary>右空白削除</summary>
            public const ushort RTrim = 107;
            /// <summary>左空白削除</summary>
            public const ushort LTrim = 108;
            /// <summary>ビットAND演算</summary>
            public const ushort And = 201;
            /// <summary>ビットOR演算</summary>
            public const ushort Or = 202;
            /// <summary>ビットXOR演算</summary>
            public const ushort Xor = 203;
            /// <summary>ビットシフト右</summary>
            public const ushort RShift = 204;
            /// <summary>ビットシフト左</summary>
            public const ushort LShift = 205;
            /// <summary>日時算術演算</summary>
            public const ushort DateAdd = 301;
            /// <summary>日時要素取得演算</summary>
            public const ushort DateElem = 302;
            /// <summary>2つの日時の時間差を取得</summary>
            public const ushort DateDiff = 303;
            /// <summary>文字列から整数へ変換</summary>
            public const ushort Str2Int = 401;
            /// <summary>文字列から実数へ変換</summary>
            public const ushort Str2Real = 402;
            /// <summary>整数から文字列へ変換</summary>
            public const ushort Int2Str = 403;
            /// <summary>実数から文字列へ変換</summary>
            public const ushort Real2Str = 404;
            /// <summary>日時から文字列へ変換</summary>
            public const ushort Date2Str = 405;
            /// <summary>文字列から日時へ変換</summary>
            public const ushort Str2Date = 406;
            /// <summary>代入</summary>
            public const ushort Assign = 501;
        }

        /// <summary>
        /// データ採取停止通知（DB）
        /// </summary>
        public static class OutputDataStopDB
        {
            /// <summary>使用しない</summary>
            public const ushort NotUse = 0;
            /// <summary>使用する</summary>
            public const ushort Use = 1;
        }//OutputDataStopDB

        /// <summary>
        /// データ採取停止通知（デバイスメモリ）
        /// </summary>
        public static class OutputDataStopDeviceMemory
        {
            /// <summary>使用しない</summary>
            public const ushort NotUse = 0;
            /// <summary>使用する</summary>
            public const ushort Use = 1;
        }//OutputDataStopDeviceMemory

        /// <summary>
        /// 強制上書き時の動作
        /// </summary>
        public static class OverflowAction
        {
            /// <summary>未設定（アクション定義の拡張設定項目の設定値）</summary>
            public const ushort NotSet = 0;
            /// <summary>正常終了</summary>
            public const ushort Success = 1;
            /// <summary>異常終了</summary>
            public const ushort Failure = 2;
            /// <summary>割込処理</summary>
            public const ushort Interrupt = 3;
        }//OverflowAction

        /// <summary>
        ///  強制上書通知するかどうかの指定
        /// </summary>
        public static class OverflowNotice
        {
            /// <summary>通知しない</summary>
            public const ushort NotNotice = 0;
            /// <summary>通知する</summary>
            public const ushort Notice = 1;
        }//OverflowNotice

        /// <summary>
        /// ジョブ後処理状態メッセージ通知
        /// </summary>
        public static class PostNotice
        {
            /// <summary>通知しない</summary>
            public const ushort NotUse = 0;
            /// <summary>通知する</summary>
            public const ushort Use = 1;
        }//PostNotice

        /// <summary>
        /// ジョブ後処理実行
        /// </summary>
        public static class PostRoutine
        {
            /// <summary>実行しない</summary>
            public const ushort NotUse = 0;
            /// <summary>実行する</summary>
            public const ushort Use = 1;
        }//PostRoutine

        /// <summary>
        /// ジョブ前処理状態メッセージ通知
        /// </summary>
        public static class PreNotice
        {
            /// <summary>通知しない</summary>
            public const ushort NotUse = 0;
            /// <summary>通知する</summary>
            public const ushort Use = 1;
        }//PreNotice

        /// <summary>
        /// ジョブ前処理実行
        /// </summary>
        public static class PreRoutine
        {
            /// <summary>実行しない</summary>
            public const ushort NotUse = 0;
            /// <summary>実行する</summary>
            public const ushort Use = 1;
        }//PreRoutine

        /// <summary>
        /// ジョブのトリガ条件の項目含む
        /// </summary>
        public static class Precision
        {
            /// <summary>精度部未設定値</summary>
            public const ushort NotSet = 0xFFFF;
            /// <summary>精度部無し設定値</summary>
            public const ushort NotUse = 0;
            /// <summary>精度部有り設定値</summary>
            public const ushort Use = 1;
        }//Precision

        /// <summary>
        /// ストアドプロシージャの値を呼び出し先アプリケーションから返却
        /// </summary>
        public static class ProcedureReturn
        {
            /// <summary>返却しない</summary>
            public const ushort NotReturn = 0;
            /// <summary>返却する</summary>
            public const ushort Return = 1;
        }//ProcedureReturn

        /// <summary>
        /// 実行時の処理待ち指定
        /// </summary>
        public static class ProgramReturn
        {
            /// <summary>処理待ち：しない</summary>
            public const ushort NotWait = 0;
            /// <summary>処理待ち：する</summary>
            public const ushort Wait = 1;
        }//ProgramReturn

        /// <summary>
        /// システム変数 禁止状態（PJC0026）
        /// </summary>
        public static class ProhibitedStatus
        {
            /// <summary>機能許可 0x0000</summary>
            public const ushort Permission = 0x0000;
            /// <summary>機能禁止 0x0001</summary>
            public const ushort Prohibition = 0x0001;
        }//ProhibitedStatus

        /// <summary>
        /// 読み取り対象
        /// </summary>
        public static class ReadTarget
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0xFFFF;
            /// <summary>逐次トリガ無効</summary>
            public const ushort Invalid = 0;
            /// <summary>設定したトリガ数を超えたレコードを対象</summary>
            public const ushort Trigger = 1;
            /// <summary>グループ化で利用したレコードの一つを選択</summary>
            public const ushort Job = 2;
        }//ReadTarget

        /// <summary>
        /// RETRY_TYPE
        /// </summary>
        public static class RecoveryType
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>バッファリングを開始</summary>
            public const ushort Buffering = 1;
            /// <summary>ダイレクトアクセスへ切り替え</summary>
            public const ushort Direct = 2;
        }//RecoveryType

        /// <summary>
        /// ハンドシェイク方式
        /// </summary>
        public static class RequestType
        {
            /// <summary>ハンドシェイク方式：未設定</summary>
            public const ushort NotSet = 0xFFFF;
            /// <summary>ハンドシェイク方式：設定無し</summary>
            public const ushort None = 0;
            /// <summary>依頼方式：再送</summary>
            public const ushort Resend = 1;
            /// <summary>依頼方式：クリア</summary>
            public const ushort Clear = 2;
        }//RequestType

        /// <summary>
        /// 再送のしなさ
        /// </summary>
        public static class Resend
        {
            /// <summary>なにもしない</summary>
            public const ushort Nothing = 0;
            /// <summary>手動発生させた所で、ジョブとは無関係にそのまま即時再送させる</summary>
            public const ushort NowResend = 1;
        }//Resend

        /// <summary>
        /// 再送制御の方式
        /// </summary>
        public static class ResendMethod
        {
            /// <summary>手動起動</summary>
            public const ushort Manual = 0;
            /// <summary>自動起動</summary>
            public const ushort Auto = 1;
        }//ResendMethod

        /// <summary>
        /// ジョブの再起動指定
        /// </summary>
        public static class RestartJob
        {
            /// <summary>起動指定しない</summary>
            public const ushort NotUse = 0;
            /// <summary>起動指定する</summary>
            public const ushort Use = 1;
        }

        /// <summary>
        /// ルーチン区分
        /// </summary>
        public static class RoutineType
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>ジョブ前処理</summary>
            public const ushort Pre = 1;
            /// <summary>ジョブ</summary>
            public const ushort Main    = 2;
            /// <summary>ジョブ後処理</summary>
            public const ushort Post    = 3;
        }//RoutineType

        /// <summary>
        /// SDカード状態
        /// </summary>
        public static class SDCardStatus
        {
            /// <summary>SD カード状態_初期化</summary>
            public const ushort SDCardInitialize = 0;
            /// <summary>SD カード状態_Running</summary>
            public const ushort SDCardRunning = 1;
            /// <summary>SD カード状態_ファイルアクセス停止</summary>
            public const ushort FileAccessStop = 2;
            /// <summary>SD カード状態_フォーマット禁止状態</summary>
            public const ushort DisableFormat = 3;
            /// <summary>SD カード状態_フォーマット中</summary>
            public const ushort SDCardFormatting = 4;
            /// <summary>SD カード状態_フォーマットされていない状態</summary>
            public const ushort SDCardUnmount = 5;
        }//SDCardStatus

        /// <summary>
        /// 読み込みネットワーク番号デフォルト使用
        /// </summary>
        public static class SelectFieldDefault
        {
            /// <summary>代入しない</summary>
            public const ushort NotSubstitution = 0;
            /// <summary>代入する（デフォルト）</summary>
            public const ushort Substitution = 1;
        }//SelectFieldDefault

        /// <summary>
        /// ServerTabelのServerStatus
        /// </summary>
        public static class ServerStatus
        {
            /// <summary>未接続状態</summary>
            public const ushort NotConnect = 0;
            /// <summary>接続状態</summary>
            public const ushort Connect = 1;
            /// <summary>無効状態</summary>
            public const ushort Disconnect = 2;
        }//ServerStatus

        /// <summary>
        /// サーバ種別
        /// </summary>
        public static class ServerType
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>DBサーバ</summary>
            public const ushort DB = 1;
            /// <summary>業務サーバ</summary>
            public const ushort App = 2;
        }

        /// <summary>
        /// 高速制御アクセス並び順
        /// </summary>
        public static class Sort
        {
            /// <summary>未設定（オリジナル順のまま）</summary>
            public const ushort NotSet = 0;
            /// <summary>昇順</summary>
            public const ushort Ascending = 1;
            /// <summary>降順</summary>
            public const ushort Descending = 2;
        }

        /// <summary>
        /// ジョブの起動
        /// </summary>
        public static class StartJob
        {
            /// <summary>起動しない</summary>
            public const ushort NotUse = 0;
            /// <summary>起動する</summary>
            public const ushort Use = 1;
        }//StartJob

        /// <summary>
        /// ユニット停止
        /// </summary>
        public static class StartingStop
        {
            /// <summary>停止しない</summary>
            public const ushort NotUse = 0;
            /// <summary>停止する</summary>
            public const ushort Use = 1;
        }//StartingStop

        /// <summary>
        /// CommandType.STORED_PROCEDUREの場合、プロシージャ（関数）の戻り値値がResultにセットされるよう、API仕様が変更された。
        /// これに対して、定義情報で、どのステータス値を戻すか決められるようにした。
        /// </summary>
        public static class StatusKind
        {
            /// <summary>ジョブ入力トリガの定義数 TDEVICE_TAG</summary>
            public const ushort JobTagElem = 1;
            /// <summary>ジョブ入力データの定義数 TDEVICE_TAG_ELEM</summary>
            public const ushort JobDataNum = 2;
            /// <summary>ジョブ入力トリガフィールド定義数 TTRIGGER_FIELD</summary>
            public const ushort JobFieldNum = 3;
            /// <summary>ジョブ入力データのデータタイプ整合時の最大桁数 TJOB_DATATYPE</summary>
            public const ushort JobDateType = 4;
            /// <summary>ジョブ入力データのGlobalラベルのサイズ TJOB_SIZE</summary>
            public const ushort JobGlobalSize = 5;
            /// <summary>ジョブ入力データのStringラベルのサイズ TJOB_SIZE</summary>
            public const ushort JobStringSize = 6;
            /// <summary> 項目定義情報の定義個数 TACCESS_TABLE</summary>
            public const ushort ProjectDataNum = 7;
            /// <summary> 項目定義情報の項目総数 TACCESS_TABLE</summary>
            public const ushort ProjectAccessDataNum = 8;
            /// <summary> 共通変数（グローバル）の定義数 TVARIABLE_GLOBAL</summary>
            public const ushort VariableGlobalSize = 9;
            /// <summary> 個別変数（ローカル）の定義数 TVARIABLE_LOCAL</summary>
            public const ushort VariableLocalSize = 10;
            /// <summary> データベース情報の項目総数 ACCESS_TABLE_DBFIELD</summary>
            public const ushort AccessTableDBFieldNum = 11;
            /// <summary> アレイの場合の定義数</summary>
            public const ushort ProjectTagNum = 12;
            /// <summary>アレイの場合の項目総数</summary>
            public const ushort ProjectFieldNum = 13;
            /// <summary>取り出し才データ数（ArrayEnd-ArrayStart）</summary>
            public const ushort ArrayTagDataNum = 14;
            /// <summary>ジョブ入力データの項目総数（ArrayEnd-ArrayStart）</summary>
            public const ushort JobAccessDataNum = 15;
            /// <summary>DB-Com SQLCodeサイズ ACTION_DB_COM</summary>
            public const ushort ActionDBComSQLCodeLength = 16;
            /// <summary>DB-Com データフィールドサイズ ACTION_DB_COM</summary>
            public const ushort ActionDBComDataFieldRecordSize = 17;
            /// <summary>DB-Comにて、データ定義文字列格納用途 で利用するサイズ ACTION_DB_COM</summary>
            public const ushort ActionDBComStringLength = 18;
        }//StatusKind

        /// <summary>
        /// 対象レコード数通知するかどうかの指定
        /// </summary>
        public static class TargetNum
        {
            /// <summary>通知しない</summary>
            public const ushort NotUse = 0;
            /// <summary>通知する</summary>
            public const ushort Use = 1;
        }//TargetNum

        /// <summary>
        /// 監視タイミング
        /// ジョブの指定
        /// </summary>
        public static class Timing
        {
            /// <summary>再送監視</summary>
            public const ushort Resend = 0;
            /// <summary>強制（定時）</summary>
            public const ushort Fixed = 1;
            /// <summary>強制（手動）</summary>
            public const ushort Manual = 2;
        }

        /// <summary>
        /// トリガタグの定義 アクセスタイプ
        /// ユニバーサルデバイスアクセス(UD@CPU(0x0002-0x0012))の時のみ設定値があり、
        /// 高速制御アクセス0x0010(HighSpeedControl)の時は、Sort(昇順、降順)で設定値があり、トリガ定義立場では設定値は必要無い。
        /// </summary>
        public static class TriggerAccessType
        {
            /// <summary>アクセスタイプ未設定値</summary>
            public const ushort NotSet = 0xFFFF;
            /// <summary>アクセスタイプ無効</summary>
            public const ushort Invalid = 0x0000;
            /// <summary>ユニバーサルデバイスアクセス間隔指定通信(UD@CPU間隔指定)</summary>
            public const ushort Universal = 0x000A;
            /// <summary>高速制御アクセス</summary>
            public const ushort HighSpeedControlInterval = 0x0014;
            /// <summary>
            /// Takes the code right after HighSpeedControlInterval: 0x0015 (21) follows 0x0014
            /// (20), and the two are the only high-speed control variants in this group. These
            /// trigger access codes use a different numbering from BLTriggerAccessType, where
            /// high-speed access is 2 and universal access is 1, while here universal access is
            /// 0x000A (10). A value from one group therefore cannot be stored or compared as if it
            /// came from the other without an explicit mapping. The same split appears between
            /// JobTriggerConditionTypeBL and JobTriggerConditionTypeUI, where value watch is 1 in
            /// the first and 10 in the second.
            /// </summary>
            public const ushort HighSpeedControlEachScan = 0x0015;
        }//TriggerAccessType

        /// <summary>
        /// 逐次トリガ使用状態
        /// </summary>
        public static class TriggerBuffering
        {
            /// <summary>使用状態未設定</summary>
            public const ushort NotSet = 0xFFFF;
            /// <summary>使用できない（初期値）</summary>
            public const ushort Invalid = 0;
            /// <summary>すべて使用可能</summary>
            public const ushort Valid = 1;
        }//TriggerBuffering

        /// <summary>
        /// 設定時間単位
        /// </summary>
        public static class TriggerIntervalType
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>秒指定</summary>
            public const ushort Second = 1;
            /// <summary>ミリ秒指定</summary>
            public const ushort MilliSecond = 2;
            /// <summary>シーケンススキャン</summary>
            public const ushort SequenceScan = 3;
        }//TriggerIntervalType

        /// <summary>
        /// 設定値単位
        /// </summary>
        public static class TriggerIntervalUnit
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>同値</summary>
            public const ushort Same = 1;
            /// <summary>10倍</summary>
            public const ushort TenFold = 2;
            /// <summary>100倍</summary>
            public const ushort HundredFold = 3;
        }//TriggerIntervalUnit

        /// <summary>
        /// ユニットステートコード定義
        /// </summary>
        public static class UnitState
        {
            /// <summary>[UnitState] 起動前(0)</summary>
            public const ushort NotSet = 0;
            /// <summary>[UnitState] 停止中(1)</summary>
            public const ushort Stop = 1;
            /// <summary>[UnitState] 動作実行中(2)</summary>
            public const ushort Run = 2;
            /// <summary>[UnitState] 動作一時停止中(3)</summary>
            public const ushort Pause = 3;
        }//UnitState

        /// <summary>
        ///  UNIT_STATUS
        /// </summary>
        public static class UnitStatus
        {
            /// <summary>動作実行中</summary>
            public const ushort Action = 0;
            /// <summary>停止中</summary>
            public const ushort Stop = 1;
            /// <summary>初期化中</summary>
            public const ushort Initialize = 2;
            /// <summary>停止処理中</summary>
            public const ushort StopProcess = 3;
        }//UnitStatus

        /// <summary>
        /// ユニット種類
        /// </summary>
        public static class UnitType
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0xFFFF;
            /// <summary>自ユニット</summary>
            public const ushort Own = 0;
            /// <summary>CC Link IE制御</summary>
            public const ushort CCLinkIEControl = 1;
            /// <summary>CC Link IEフィールド</summary>
            public const ushort CCLinkIEField = 2;
            /// <summary>MELSECNET/H</summary>
            public const ushort MELSECNETH = 3;
            /// <summary>CC Link</summary>
            public const ushort CCLink = 4;
            /// <summary>EthernetBlock(ADP)</summary>
            public const ushort Ethernet = 5;
            /// <summary>MES</summary>
            public const ushort MES = 6;
            /// <summary>CPU</summary>
            public const ushort CPU = 7;
            /// <summary>EthernetBlock(ADP)</summary>
            public const ushort EthernetBlock_ADP = 8;
            /// <summary>EthernetBlock(L)</summary>
            public const ushort EthernetBlock_L = 9;
        }//UnitType

        /// <summary>
        /// マッチングエラー時の挙動
        /// </summary>
        public static class UnmatchBehavoir
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
            /// <summary>次のアクションに移行</summary>
            public const ushort NextAction = 1;
            /// <summary>状態をエラーにして中止</summary>
            public const ushort ActionError = 2;
        }//UnmatchBehavoir

        /// <summary>
        /// マッチングエラーの通知指定
        /// </summary>
        public static class UnmatchNotice
        {
            /// <summary>通知しない</summary>
            public const ushort NotNotice = 0;
            /// <summary>通知する</summary>
            public const ushort Notice = 1;
        }//UnmatchNotice

        /// <summary>
        ///  UPSERT実行状況
        /// </summary>
        public static class UpsertStatus
        {
            /// <summary>フラグが寝ている為、NOT UPSERTとなった</summary>
            public const ushort No = 0;
            /// <summary>フラグが立っている為、UPSERT模倣の結果、UPDATE命令が実行された</summary>
            public const ushort Done = 1;
        }//UpsertStatus

        /// <summary>
        /// アレイを使用するか
        /// </summary>
        public static class UseArray
        {
            /// <summary>使用しない</summary>
            public const ushort NotUse = 0;
            /// <summary>使用する</summary>
            public const ushort Use = 1;
        }//UseArray

        /// <summary>
        /// アレイまたはブロックサイズ 使用状態
        /// </summary>
        public static class UseArrayBlockSize
        {
            /// <summary>使用しない</summary>
            public const ushort NotUse = 0;
            /// <summary>使用する</summary>
            public const ushort Use = 1;
        }//UseArrayBlockSize

        /// <summary>
        /// 高速デバイスアクセス機能 権限の使用状態
        /// </summary>
        public static class UseAuth
        {
            /// <summary>使用しない</summary>
            public const ushort NotUse = 0;
            /// <summary>使用する</summary>
            public const ushort Use = 1;
        }//UseAuth

        /// <summary>
        /// CH状態
        /// </summary>
        public static class UseCH
        {
            /// <summary>CH状態_使用しない</summary>
            public const ushort NotUse = 0;
            /// <summary>CH状態_使用する</summary>
            public const ushort Use = 1;
        }//UseCH

        /// <summary>
        /// 切り替え用DBバッファ
        /// </summary>
        public static class UseDBBuffer
        {
            /// <summary>DBの切り替え用バッファ使用状態_未使用</summary>
            public const ushort NotUse = 0;
            /// <summary>DBの切り替え用バッファ使用状態_使用</summary>
            public const ushort Use = 1;
        }//UseDBBuffer

        /// <summary>
        /// 基準値の使用
        /// </summary>
        public static class UseDefaultValue
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0xFFFF;
            /// <summary>使用しない</summary>
            public const ushort NotUse = 0;
            /// <summary>使用する</summary>
            public const ushort Use = 1;
        }//UseDefaultValue

        /// <summary>
        /// 通知を使用するか
        /// </summary>
        public static class UseNotice
        {
            /// <summary>使用しない</summary>
            public const ushort NotUse = 0;
            /// <summary>使用する</summary>
            public const ushort Use = 1;
        }//UseNotice

        /// <summary>
        /// User ID（TUSER）
        /// </summary>
        public static class UserID
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
        }//UserID

        /// <summary>
        ///  有効フラグ
        /// </summary>
        public static class ValidType
        {
            /// <summary>無効</summary>
            public const ushort Invalid = 0;
            /// <summary>有効</summary>
            public const ushort Valid = 1;
        }//ValidType

        /// <summary>
        /// Global Variable ID（TVARIABLE_GLOBAL）
        /// </summary>
        public static class VariableGlobalID
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
        }//VariableGlobalID

        /// <summary>
        /// Local Variable ID（TVARIABLE_LOCAL）
        /// </summary>
        public static class VariableLocalID
        {
            /// <summary>未設定</summary>
            public const ushort NotSet = 0;
        }//VariableLocalID

        /// <summary>
        /// 接続方式統合
        /// </summary>
        public static class ViaMethod
        {
            /// <summary>値無し</summary>
            public const ushort NotSet = 0;
            /// <summary>ダイレクトEthernet</summary>
            public const ushort DirectEthernet = 1;
            /// <summary>ダイレクトCPU</summary>
            public const ushort DirectCPU = 2;
            /// <summary>経由Ethernet</summary>
            public const ushort ViaEthernet = 3;
            /// <summary>経由CPU</summary>
            public const ushort ViaCPU = 4;
        }//ViaMethod

        /// <summary>
        /// 曜日の指定
        /// </summary>
        public static class Week
        {
            /// <summary>毎曜日</summary>
            public const short Every = -1;
            /// <summary>毎週_最終日</summary>
            public const short Last = 9;
        }//Week

        /// <summary>
        /// 書き込み禁止
        /// </summary>
        public static class WriteProtectType
        {
            /// <summary>設定値無し指定</summary>
            public const ushort NotSet = 0xFFFF;
            /// <summary>書き込み許可</summary>
            public const ushort WriteFree = 0;
            /// <summary>書き込み禁止</summary>
            public const ushort WriteProtect = 1;
        }//WriteProtectType

        /// <summary>
        /// 該当レコードが無かった場合の動作
        /// </summary>
        public static class ZeroNumberAction
        {
            /// <summary>未設定（アクション定義の拡張設定項目の設定値）</summary>
            public const ushort NotSet = 0;
            /// <summary>正常終了</summary>
            public const ushort Success = 1;
            /// <summary>異常終了</summary>
            public const ushort Failure = 2;
            /// <summary>割込処理</summary>
            public const ushort Interrupt = 3;
        }//ZeroNumberAction

        /// <summary>
        /// 0で削除
        /// </summary>
        public static class ZeroNumberClear
        {
            /// <summary>指定しない</summary>
            public const ushort NotClear = 0;
            /// <summary>対象とする</summary>
            public const ushort Clear = 1;
        }//ZeroNumberClear

        /// <summary>
        /// 0データ挿入するかどうかの指定
        /// </summary>
        public static class ZeroNumberInsert
        {
            /// <summary>指定しない</summary>
            public const ushort NotInsert = 0;
            /// <summary>指定する</summary>
            public const ushort Insert = 1;
        }//ZeroNumberInsert

        /// <summary>
        /// 0データ挿入通知するかどうかの指定
        /// </summary>
        public static class ZeroNumberNotice
        {
            /// <summary>通知しない</summary>
            public const ushort NotNotice = 0;
            /// <summary>通知する</summary>
            public const ushort Notice = 1;
        }//ZeroNumberNotice

        /// <summary>
        /// 0で削除
        /// </summary>
        public static class zeroClear
        {
            /// <summary>指定しない</summary>
            public const ushort NotClear = 0;
            /// <summary>対象とする</summary>
            public const ushort Clear = 1;
        }//zeroClear
    }
}
