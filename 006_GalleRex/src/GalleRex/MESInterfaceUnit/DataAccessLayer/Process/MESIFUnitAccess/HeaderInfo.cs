/*
 * Holds the fixed codes of a byte-level request and response protocol with the MESIF unit. These
 * cover header fields (command kind, protocol version, a three-byte magic code and reserved
 * padding), unit and connection states, and result codes. They also cover kind codes for data,
 * files, logs, events, actions, parameter values and diagnosis. Nothing here computes anything;
 * other code compares received values with these constants or writes them into outgoing messages.
 * HeaderInfo's Version, SubVersion, MagicCode and padding fields are static fields rather than
 * constants, so they are one shared copy for the whole process, and any caller can reassign them
 * or change the array elements. Result codes come in two layers: ComResultCommon holds values
 * shared by every request, while each per-request class reuses small values from 0x0A upward, so a
 * result code means something only together with the request it answers.
 */
using System;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess
{
    /// <summary>
    /// ヘッダ情報を提供する
    /// </summary>
    internal class HeaderInfo
    {
        /// <summary>
        /// 要求コマンド
        /// </summary>
        internal const byte RequestCommand = 0x01;
        /// <summary>
        /// 受付通知
        /// </summary>
        internal const byte AcceptCommand = 0x02;
        /// <summary>
        /// 処理完了通知
        /// </summary>
        internal const byte CompleteCommand = 0x03;
        /// <summary>
        /// バージョン
        /// </summary>
        internal static byte Version = 0x01;
        /// <summary>
        /// サブバージョン
        /// </summary>
        internal static byte SubVersion = 0x00;
        /// <summary>
        /// マジックコード
        /// </summary>
        internal static byte[] MagicCode = { 0x12, 0xDC, 0xAB };
        /// <summary>
        /// 予約領域 x1
        /// </summary>
        internal static byte PaddingX1 = 0x00;
        /// <summary>
        /// 予約領域 x2
        /// </summary>
        internal static byte[] PaddingX2 = new byte[2];
        /// <summary>
        /// 予約領域 x3
        /// </summary>
        internal static byte[] PaddingX3 = new byte[3];
    }
    /// <summary>
    /// MESIFユニット状態を提供する場合に使用
    /// </summary>
    internal class UnitStatus
    {
        /// <summary>
        /// Unit states run from 0x01 to 0x05 with no zero value, so a zero byte in a unit state
        /// field matches none of these five constants.
        /// </summary>
        internal const byte Run = 0x01;
        internal const byte Stop = 0x02;
        internal const byte Init = 0x03;
        internal const byte Process = 0x04;// MW
        internal const byte Fail = 0x05;
    }
    /// <summary>
    /// MESIFユニットエラー状態を提供する場合に使用
    /// </summary>
    internal class ErrorStatus
    {
        /// <summary>
        /// The two error kinds are distinct non-zero bytes, so a zero byte in this field matches
        /// neither.
        /// </summary>
        internal const byte Job = 0x01;
        internal const byte AccessTarget = 0x02;
    }
    /// <summary>
    /// 接続状態を提供する
    /// </summary>
    internal class AccessStatus
    {
        /// <summary>
        /// Unlike most kind codes in this file, the connection state starts at zero: 0x00 is
        /// connected and 0x01 is disconnected, so a zero-filled field reads as connected.
        /// </summary>
        internal const byte Connect = 0x00;
        internal const byte Disconnect = 0x01;
    }
    /// <summary>
    /// 稼動状態を提供する
    /// </summary>
    internal class Process
    {
        /// <summary>
        /// The operation state is a two-value code, 0x01 and 0x02. UnitStatus.Run and
        /// UnitStatus.Stop have the same byte values, so the class used for the comparison, not the
        /// byte itself, decides which meaning applies.
        /// </summary>
        internal const byte Running = 0x01;
        internal const byte Complete = 0x02;
    }
    /// <summary>
    /// ユニット性能情報を提供
    /// </summary>
    internal class Peformance
    {
        /// <summary>
        /// These select between job-based (0x01) and destination-based (0x02) figures;
        /// Diagnosis.Jobs and Diagnosis.Destinations carry the same two values.
        /// </summary>
        internal const byte Jobs = 0x01;
        internal const byte Destinations = 0x02;
    }
    /// <summary>
    /// ONLINEテストの設定を提供
    /// </summary>
    internal class TestSetting
    {
        /// <summary>
        /// This is a flag byte in which 0x00 is off and 0x01 is on; any other value matches neither
        /// constant.
        /// </summary>
        internal const byte OFF = 0x00;
        internal const byte ON = 0x01;
    }
    /// <summary>
    /// DBバッファを提供する
    /// </summary>
    internal class DBBuffer
    {
        /// <summary>
        /// DBBuffer packs three independent groups that each start at 0x01. This first group uses
        /// 0x01 to 0x03, the group that starts with Auto reuses 0x01 to 0x03, and Buffering and
        /// Through reuse 0x01 and 0x02. Equal values inside this class therefore do not mean equal
        /// meanings.
        /// </summary>
        internal const byte Resend = 0x01;
        internal const byte NoData = 0x02;
        internal const byte ExistData = 0x03;

        //（機能ｆ）
        internal const byte Auto = 0x01;
        /// <summary>
        /// Timming and Manual continue the group begun by Auto, so Timming has the same value as
        /// NoData and Manual has the same value as ExistData. A comparison must use the constant
        /// from the group that matches the field being read.
        /// </summary>
        internal const byte Timming = 0x02;
        internal const byte Manual = 0x03;
        /// <summary>
        /// Buffering and Through form a third two-value group, again starting at 0x01. Buffering
        /// therefore equals Resend and Auto by value.
        /// </summary>
        internal const byte Buffering = 0x01;
        internal const byte Through = 0x02;
    }
    /// <summary>
    /// 通信リザルト（共通リザルト）
    /// </summary>
    internal class ComResultCommon
    {
        /// <summary>
        /// 成功
        /// </summary>
        internal const UInt32 SUCCESS = 0x00000000;
        /// <summary>
        /// 原因不明エラー
        /// </summary>
        internal const UInt32 UNKNOWN = 0xffffffff;

        /// <summary>
        /// ハードウェア故障
        /// </summary>
        internal const UInt32 HARDWARE_FAILURE = 0xfffffffe;
        /// <summary>
        /// コマンド種別未サポート
        /// </summary>
        internal const UInt32 UNSUPPORT_COMMAND = 0x00000001;
        /// <summary>
        /// プロトコルバージョン未サポート
        /// </summary>
        internal const UInt32 UNSUPPORT_VERSION = 0x00000002;
        /// <summary>
        /// 認証未完了
        /// </summary>
        internal const UInt32 NOT_AUTHENTICATION = 0x00000003;
        /// <summary>
        /// 別プロジェクト稼動確認
        /// </summary>
        internal const UInt32 NOT_SAME_PROJECT = 0x00000004;
        /// <summary>
        /// ユニット処理 実行不可
        /// </summary>
        internal const UInt32 CANNOT_UNITPROCESS = 0x00000005;
        /// <summary>
        /// 強制認証要求
        /// </summary>
        internal const UInt32 CHANGED_NETWORK_BY_OTHER = 0x00000006;
        /// <summary>
        /// メインプロセス起動エラー
        /// </summary>
        internal const UInt32 FAILED_USER_ENTRY = 0x00000007;
        /// <summary>
        /// SDカードが未挿入
        /// </summary>
        internal const UInt32 SDCARD_UNMOUNT = 0x00000064;
        /// <summary>
        /// SDカードへのアクセス停止中
        /// </summary>
        internal const UInt32 SDCARD_FILE_ACCESS_STOP = 0x00000065;
        /// <summary>
        /// SDカードがユニットプロジェクトファイルと互換性なし
        /// </summary>
        internal const UInt32 SDCARD_NEED_UNIT_UPDATE = 0x00000066;
        /// <summary>
        /// フォーマット実施中
        /// </summary>
        internal const UInt32 SDCARD_FORMATTING = 0x00000067;
        /// <summary>
        /// SDカードの値が保証外
        /// </summary>
        internal const UInt32 SDCARD_DISABLE_FORMAT = 0x00000068;
        /// <summary>
        /// フォーマット失敗
        /// </summary>
        internal const UInt32 SDCARD_WRITE_PROTECTED = 0x00000069;
        /// <summary>
        /// ユニットがSDアクセス禁止中
        /// </summary>
        internal const UInt32 UNIT_FAILED_FILE_DENY = 0x0000006a;
        /// <summary>
        /// フォーマット失敗
        /// </summary>
        internal const UInt32 SDCARD_FORMAT_FAILED = 0x0000006b;
        /// <summary>
        /// ユニット初期化待ち
        /// </summary>
        internal const UInt32 UNIT_INIT_WAITRUNNING = 0x0000006c;
        /// <summary>
        /// ONLINEテスト実行中
        /// </summary>
        internal const UInt32 RUNNING_ONESHOT = 0x00000096;
        /// <summary>
        /// プロジェクト要求実施中
        /// </summary>
        internal const UInt32 READING_PROJECTFILE = 0x00000097;
        /// <summary>
        /// プロジェクト要求実施中
        /// </summary>
        internal const UInt32 WRITING_PROJECTFILE = 0x00000098;
        /// <summary>
        /// ユニット停止要求実施中
        /// </summary>
        internal const UInt32 STOPPING_UNIT = 0x00000099;
        /// <summary>
        /// ユニット再起動要求実施中
        /// </summary>
        internal const UInt32 RESTARTING_UNIT = 0x0000009a;
        /// <summary>
        /// ユニット更新要求実施中
        /// </summary>
        internal const UInt32 UPDATING_UNIT = 0x0000009b;
        /// <summary>
        /// エラー履歴の取得要求実施中
        /// </summary>
        internal const UInt32 GETTING_ERRORHISTORY = 0x0000009c;
        /// <summary>
        /// 運転履歴のクリア要求実施中
        /// </summary>
        internal const UInt32 CLEAR_ERRORHISTORY = 0x0000009d;
        /// <summary>
        /// 事象履歴の取得要求実施中
        /// </summary>
        internal const UInt32 GETTING_EVENTLOG = 0x0000009e;
        /// <summary>
        /// 事象履歴のクリア要求実施中
        /// </summary>
        internal const UInt32 CLEAR_EVENTLOG = 0x0000009f;
        /// <summary>
        /// DBバッファ送信要求実施中
        /// </summary>
        internal const UInt32 STOPPING_DBBUFFERSEND = 0x000000a0;
        /// <summary>
        /// DBバッファのクリア要求実施中
        /// </summary>
        internal const UInt32 CLEAR_DBBUFFER = 0x000000a1;
        /// <summary>
        /// SDフォーマット要求実施中
        /// </summary>
        internal const UInt32 FORMATTING_SDCARD = 0x000000a2;
        /// <summary>
        /// オンライン診断情報の取得要求実施中
        /// </summary>
        internal const UInt32 GETTING_ONLINEDISPDATA = 0x000000a3;//WV
        /// <summary>
        /// ユニットとデバイス間（受信側）の稼働確認試験実施中
        /// </summary>
        internal const UInt32 RUNNING_COMMUTESTDEV = 0x000000a4;
        /// <summary>
        /// ユニットとサーバ間の稼働確認試験実施中
        /// </summary>
        internal const UInt32 RUNNING_COMMUTESTSRV = 0x000000a5;
        /// <summary>
        /// DB情報取得（テーブル）要求実施中
        /// </summary>
        internal const UInt32 RUNNING_GET_DB_TABLE_INFO = 0x000000a6;
        /// <summary>
        /// DB情報取得（フィールド情報）要求実施中
        /// </summary>
        internal const UInt32 RUNNING_GET_DB_FIELD_INFO = 0x000000a7;
        /// <summary>
        /// DB情報取得（プロシージャ情報）要求実施中
        /// </summary>
        internal const UInt32 RUNNING_GET_DB_PROCEDURE_INFO = 0x000000a8;
        /// <summary>
        /// DB情報取得（プロシージャパラメータ情報）要求実施中
        /// </summary>
        internal const UInt32 RUNNING_GET_DB_PROCPARAM_INFO = 0x000000a9;
        /// <summary>
        /// FW一括更新設定・状態取得要求実施中
        /// </summary>
        internal const UInt32 RUNNING_FWUPDATE_INFO = 0x000000aa;
        /// <summary>
        /// FW一括更新処理禁止中ファイルの退避要求
        /// </summary>
        internal const UInt32 RUNNING_FWUPDATE_PROHIBITION = 0x000000ab;
        /// <summary>
        /// FW一括更新処理禁止中のファイルの復元要求
        /// </summary>
        internal const UInt32 RUNNING_FWUPDATE_RELEASE = 0x000000ac;
        /// <summary>
        /// 失敗情報一覧の取得要求実施中
        /// </summary>
        internal const UInt32 GETTING_FAILLOG = 0x000000ad;
        /// <summary>
        /// 失敗情報のクリア要求実施中
        /// </summary>
        internal const UInt32 CLEAR_FAILLOG = 0x000000ae;
        /// <summary>
        /// 機能拡張インストール実行中
        /// </summary>
        internal const UInt32 RALLEVIK_INSTALL = 0x000000af;
        /// <summary>
        /// 機能拡張アンインストール実行中
        /// </summary>
        internal const UInt32 RALLEVIK_UNINSTALL = 0x000000b0;
        /// <summary>
        /// 機能拡張ライセンス登録実行中
        /// </summary>
        internal const UInt32 RALLEVIK_REGISTLICENSE = 0x000000b1;
        /// <summary>
        /// 機能拡張ライセンス更新実行中
        /// </summary>
        internal const UInt32 RALLEVIK_DELETELICENSE = 0x000000b2;
        /// <summary>
        /// 機能拡張仮ライセンス登録実行中
        /// </summary>
        internal const UInt32 RALLEVIK_TEMPREGIST = 0x000000b3;
        /// <summary>
        /// 機能拡張通信テスト実行中
        /// </summary>
        internal const UInt32 RALLEVIK_COMMTEST = 0x000000b4;
    }
    /// <summary>
    /// 通信リザルト（ユニット認証）
    /// </summary>
    internal class ComResultAuthentication
    {
        /// <summary>
        /// （同一ユーザーを有効とする場合）
        /// すでに認証されている
        /// </summary>
        internal const UInt32 ALREDAY_AUTHENTICATION = 0x0000000a;
        /// <summary>
        /// ユーザーIDがすでに最大数認証済み
        /// </summary>
        internal const UInt32 OVER_AUTHENTICATION = 0x0000000b;
        /// <summary>
        /// 認証失敗（失敗回数が所定の回数に到達）
        /// </summary>
        internal const UInt32 FAILED_AUTHENTICATION = 0x0000000c;
        /// <summary>
        /// SystemMonitorにおいて、認証が要求されていない
        /// </summary>
        internal const UInt32 NOTHING_AUTHENTICATION = 0x0000000d;
    }
    /// <summary>
    /// 通信リザルト（ユニット処理）
    /// </summary>
    internal class ComResultUnitProcess
    {
        /// <summary>
        /// 既に同じ状態へ遷移している
        /// </summary>
        internal const UInt32 SAME_UNIT_STATUS = 0x0000000a;
        /// <summary>
        /// 状態遷移前の状態で人検出が失敗
        /// </summary>
        internal const UInt32 FAILED_UNIT_DENY = 0x0000000b;
    }
    /// <summary>
    /// 通信リザルト（ユニット更新）
    /// </summary>
    internal class ComResultUnitUpdate
    {
        /// <summary>
        /// ユーザーIDが変更中
        /// </summary>
        internal const UInt32 CHANGE_ACCOUT = 0x0000000a;
        /// <summary>
        /// ネットワーク構成が変更中
        /// </summary>
        internal const UInt32 CHANGE_NETWORK = 0x0000000b;
        /// <summary>
        /// ユニットがRUN中
        /// </summary>
        internal const UInt32 UNIT_RUNNNING = 0x0000000c;
        /// <summary>
        /// ユニットが更新不許可中
        /// </summary>
        internal const UInt32 UNIT_UPDATE_DENY = 0x0000000d;
        /// <summary>
        /// ユニット更新時のモードとステータスの不一致
        /// </summary>
        internal const UInt32 UPDATE_STATUS_MISMATCH = 0x0000000e;

        /// <summary>
        /// ユニットが停止要求禁止中
        /// </summary>
        internal const UInt32 UNIT_STOP_DENY = 0x0000000f;

        /// <summary>
        /// ユニットを起動させる場合にユニットが未稼動(停止禁止中でない)
        /// </summary>
        internal const UInt32 UNIT_START_DENY = 0x00000010;

        /// <summary>
        /// 機能拡張未インストール
        /// </summary>
        internal const UInt32 UNINSTALLED_RALLEVIK = 0x00000011;
    }
    /// <summary>
    /// 通信リザルト（DBバッファ操作）
    /// </summary>
    internal class ComResultDBBufOperation
    {
        /// <summary>
        /// ユニットが停止要求禁止中
        /// </summary>
        internal const UInt32 UNIT_STOPPING = 0x0000000a;
        /// <summary>
        /// ユニットが自動送信中
        /// </summary>
        internal const UInt32 UNIT_AUTORESEND = 0x0000000b;
    }
    /// <summary>
    /// 通信リザルト（ONLINE テスト）
    /// </summary>
    internal class ComResultOneshotExec
    {
        /// <summary>
        /// 強制要求先の特殊判定で失敗
        /// </summary>
        internal const UInt32 FAILED_UNIT_DENY = 0x0000000a;
    }
    /// <summary>
    /// 通信リザルト（SDフォーマット操作）
    /// </summary>
    internal class ComResultSDFormat
    {
        /// <summary>
        /// ユニットがRUN中
        /// </summary>
        internal const UInt32 UNIT_RUNNNING = 0x0000000a;
        /// <summary>
        /// 強制要求先の特殊判定で失敗
        /// </summary>
        internal const UInt32 FAILED_UNIT_DENY = 0x0000000b;
        /// <summary>
        /// SDカードが未挿入
        /// </summary>
        internal const UInt32 SDCARD_UNMOUNT = 0x0000000c;
    }
    /// <summary>
    /// 通信リザルト（運転履歴・事象ログの取得）
    /// </summary>
    internal class ComResultGetHistory
    {
        /// <summary>
        /// ファイル切り替わり要求成功
        /// </summary>
        internal const UInt32 CHANGE_FILE = 0x0000000a;
    }
    /// <summary>
    /// 通信リザルト（ユニットとデバイス間の通信確認試験）
    /// </summary>
    internal class ComResultCommuTestDev
    {
        /// <summary> 試験失敗 </summary>
        internal const int COMMUTEST_FAIL = 0x0000000A;
    }

    /// <summary>
    /// 通信リザルト（ユニットとサーバ間の通信確認試験）
    /// </summary>
    internal class ComResultCommuTestSrv
    {
        /// <summary> 試験失敗 </summary>
        internal const int COMMUTEST_FAIL = 0x0000000A;
    }

    /// <summary>
    /// 通信リザルト（DB情報取得（テーブル））
    /// </summary>
    internal class ComResultGetDBTableInfo
    {
        /// <summary>接続失敗</summary>
        internal const int CONNECT_FAIL = 0x0000000A;
        /// <summary>DB情報（テーブル）取得失敗</summary>
        internal const int GET_INFO_FAIL = 0x0000000B;
    }

    /// <summary>
    /// 通信リザルト（DB情報取得（フィールド））
    /// </summary>
    internal class ComResultGetDBFieldInfo
    {
        /// <summary>接続失敗</summary>
        internal const int CONNECT_FAIL = 0x0000000A;
        /// <summary>DB情報（フィールド情報）取得失敗</summary>
        internal const int GET_INFO_FAIL = 0x0000000B;
    }
    /// <summary>
    /// 通信リザルト（DB情報取得（プロシージャ）：WV）
    /// </summary>
    internal class ComResultGetDBProcedureInfo
    {
        /// <summary>接続失敗</summary>
        internal const int CONNECT_FAIL = 0x0000000A;
        /// <summary>DB情報（プロシージャ）取得失敗</summary>
        internal const int GET_INFO_FAIL = 0x0000000B;
    }
    /// <summary>
    /// 通信リザルト（DB情報取得（プロシージャパラメータ）：WV）
    /// </summary>
    internal class ComResultGetDBProcParamInfo
    {
        /// <summary>接続失敗</summary>
        internal const int CONNECT_FAIL = 0x0000000A;
        /// <summary>DB情報（プロシージャ）取得失敗</summary>
        internal const int GET_INFO_FAIL = 0x0000000B;
    }
    /// <summary>
    /// 通信リザルト（FW一括更新設定・状態取得要求：WV）
    /// </summary>
    internal class ComResultFwUpdateInfo
    {
        /// <summary>/SD/misc/prohibition/に存在しない</summary>
        internal const int INFO_FAIL = 0x0000000A;
    }
    /// <summary>
    /// 通信リザルト（FW一括更新処理禁止中のファイルの退避要求：WV）
    /// </summary>
    internal class ComResultFwUpdateProhibition
    {
        /// <summary>/SD/misc/prohibition/に存在しない</summary>
        internal const int PROHIBITION_FAIL = 0x0000000A;
        /// <summary>/SD/misc/prohibition/に存在しない</summary>
        internal const int ALREADY_DISABLE = 0x0000000B;
        
    }
    /// <summary>
    /// 通信リザルト（FW一括更新処理禁止中のファイルの復元要求：WV）
    /// </summary>
    internal class ComResultFwUpdateRelease
    {
        /// <summary>/SD/misc/prohibition/に存在しない</summary>
        internal const int RELEASE_FAIL = 0x0000000A;
        /// <summary>/SD/misc/prohibition/に存在しない</summary>
        internal const int ALREADY_ENABLE = 0x0000000B;
    }
    /// <summary>
    /// 通信リザルト（機能拡張インストール要求：WV）
    /// </summary>
    internal class ComResultRallevikInstall
    {
        /// <summary>未対応の機能拡張の場合</summary>
        internal const int CANNOT_INSTALL = 0x0000000A;
        /// <summary>インストールドライバ上限に達している場合</summary>
        internal const int ALREADY_INSTALLED = 0x0000000B;
        /// <summary>既にインストールドライバが存在する場合</summary>
        internal const int NUM_OVER_LIMIT = 0x0000000C;
        /// <summary>インストール処理失敗の場合</summary>
        internal const int INSTALL_FAILED = 0x0000000D;
    }
    /// <summary>
    /// 通信リザルト（機能拡張アンインストール要求：WV）
    /// </summary>
    internal class ComResultRallevikUninstall
    {
        /// <summary>アンインストール処理失敗の場合</summary>
        internal const int UNINSTALL_FAILED = 0x0000000A;
        /// <summary>既にアンインストール済みで、要求されたドライバがインストールされていない場合</summary>
        internal const int ALREADY_UNINSTALLED = 0x0000000B;
    }
    /// <summary>
    /// 通信リザルト（ライセンスファイル登録要求：WV）
    /// </summary>
    internal class ComResultRallevikRegisterLicFile
    {
        /// <summary>ディレクトリ作成処理に失敗した場合</summary>
        internal const int LIC_FAILED_MKDIR = 0x0000000A;
        /// <summary>ライセンスファイルのオープンに失敗した場合</summary>
        internal const int LIC_FAILED_OPEN = 0x0000000B;
        /// <summary>登録対象の機能拡張ドライバが存在しない場合</summary>
        internal const int LIC_FAILED_RALLEVIK_NOT_FOUND = 0x0000000C;
        /// <summary>機能拡張ドライバが正規化済みで、ライセンス登録ができない場合</summary>
        internal const int LIC_FILE_IS_ALREADY_LICOK = 0x0000000D;
        /// <summary>ライセンスファイルの検証結果が不正な場合</summary>
        internal const int LIC_FILE_IS_INVALID = 0x0000000E;
        /// <summary>ディレクトリ作成処理に失敗した場合</summary>
        internal const int LIC_FAILED_MAKE_CRCTDIR = 0x0000000F;
        /// <summary>ライセンス更新対象が設定された状態でのライセンス登録要求に失敗した場合</summary>
        internal const int LIC_FILE_IS_ALREADY_LICNG = 0x00000010;
    }
    /// <summary>
    /// 通信リザルト（ライセンスファイル登録要求：WV）
    /// </summary>
    internal class ComResultRallevikDeleteLicFile
    {
        /// <summary>ライセンスファイルの削除処理に失敗した場合</summary>
        internal const int RALLEVIK_DELETELICENSE_FAILED = 0x0000000A;
        /// <summary>すでにライセンスファイルが削除されている場合</summary>
        internal const int RALLEVIK_DELETELICENSE_ALREADY = 0x0000000B;
    }
    /// <summary>
    /// 通信リザルト（仮ライセンス登録指示：WV）
    /// </summary>
    internal class ComResultRallevikTmpLicence
    {
        /// <summary>仮ライセンス登録要求に失敗した場合</summary>
        internal const int RALLEVIK_REGTMPLIC_FAILED = 0x0000000A;
        /// <summary>仮ライセンス登録済みの場合</summary>
        internal const int RALLEVIK_REGTMPLIC_ALRDYUSING = 0x0000000B;
        /// <summary>仮ライセンスの期限が過ぎている場合</summary>
        internal const int RALLEVIK_REGTMPLIC_ALRDYEXPRD = 0x0000000C;
        /// <summary>ライセンスファイルの登録に成功した場合</summary>
        internal const int RALLEVIK_REGTMPLIC_LICFILE_SUCCESS = 0x0000000D;
        /// <summary>ライセンスファイルの登録に失敗した場合</summary>
        internal const int RALLEVIK_REGTMPLIC_LICFILE_FAILED = 0x0000000E;
    }
    /// <summary>
    /// 通信リザルト（機能拡張ドライバ通信テスト要求：WV）
    /// </summary>
    internal class ComResultRallevikComTest
    {
        /// <summary>機能拡張ドライバ通信テストに失敗した場合</summary>
        internal const int COMTEST_FAILED = 0x0000000A;
        /// <summary>機能拡張ドライバがインストールされていない場合</summary>
        internal const int NOT_INSTALLED = 0x0000000B;
        /// <summary>MESIF5.07非対応バージョンの場合</summary>
        internal const int UNSUPPORTED_VERSION = 0x0000000C;
        /// <summary>機能拡張ドライバのライセンスが登録されていない場合</summary>
        internal const int NOT_REGIST_LICENSE = 0x0000000D;
    }

    /// <summary>
    /// データ区分を提供する場合に使用
    /// </summary>
    internal class Data
    {
        /// <summary>
        /// The data kinds are numbered 0x01 to 0x04 without a zero entry, so an unset (zero) kind
        /// byte matches no data kind.
        /// </summary>
        internal const byte DeviceTag = 0x01;
        internal const byte LocalVariable = 0x02;
        internal const byte GlobalVariable = 0x03;
        internal const byte SystemVariable = 0x04;
    }
    /// <summary>
    /// ファイル区分を提供する場合に使用
    /// </summary>
    internal class FileType
    {
        /// <summary>
        /// File kinds are grouped by their high nibble, following the name families. The 0x0_ block
        /// holds the unit and oneshot projects, 0x1_ holds the tool and diagnosis projects, 0x2_
        /// the error history, 0x3_ the event history and 0x4_ the fail history.
        /// </summary>
        internal const byte UnitProject = 0x00;
        internal const byte OneshotProject = 0x01;
        internal const byte ToolProject = 0x10;
        internal const byte DiagnosisProject = 0x11;
        /// <summary>
        /// Within each history family the low nibble orders the variants: 0 for the plain file, 1
        /// for Old and 2 for Oneshot. For example, ErrorHistory is 0x20, ErrorHistoryOld is 0x21
        /// and ErrorHistoryOneshot is 0x22.
        /// </summary>
        internal const byte ErrorHistory = 0x20;
        internal const byte ErrorHistoryOld = 0x21;
        internal const byte ErrorHistoryOneshot = 0x22;
        internal const byte EventHistory = 0x30;
        internal const byte EventHistoryOld = 0x31;
        internal const byte EventHistoryOneshot = 0x32;
        /// <summary>
        /// The fail history family has only the plain and Old variants (0x40 and 0x41); it has no
        /// Oneshot value at 0x42.
        /// </summary>
        internal const byte FailHistory = 0x40;
        internal const byte FailHistoryOld = 0x41;
    }
    /// <summary>
    /// ログ区分を提供する場合に使用
    /// </summary>
    internal class LogTypeID
    {
        /// <summary>
        /// Log kinds fall into three blocks: 0x01 to 0x03 for name, event and error logs, 0x11 to
        /// 0x16 for action logs, and 0x21 to 0x24 for the direct-interface action logs.
        /// </summary>
        internal const byte NameLog = 0x01;
        internal const byte EventLog = 0x02;
        internal const byte ErrorLog = 0x03;
        /// <summary>
        /// DBActionMultiInsertLog sits at 0x16, after the AP and OP action logs. The DB action
        /// kinds in this block are therefore not contiguous: they are 0x11 to 0x13 plus 0x16.
        /// </summary>
        internal const byte DBActionInsertLog = 0x11;
        internal const byte DBActionSelectLog = 0x12;
        internal const byte DBActionProcLog = 0x13;
        internal const byte APActionLog = 0x14;
        internal const byte OPActionLog = 0x15;
        internal const byte DBActionMultiInsertLog = 0x16;
        //ダイレクトインタフェース:ログ情報
        internal const byte DirectDBActionInsertLog = 0x21;
        /// <summary>
        /// Each direct-interface kind equals its counterpart in the 0x1_ block plus 0x10, for
        /// example Insert 0x11 to 0x21 and Proc 0x13 to 0x23. The exception is multi-insert, which
        /// goes from 0x16 to 0x24, a difference of 0x0E.
        /// </summary>
        internal const byte DirectDBActionSelectLog = 0x22;
        internal const byte DirectDBActionProcLog = 0x23;
        internal const byte DirectDBActionMultiInsertLog = 0x24;
    }
    /// <summary>
    /// 事象記録区分を提供する場合に使用
    /// </summary>
    internal class EventStatus
    {
        /// <summary>
        /// Event kinds start at 0x00 for job start and run up to 0x04. The direct-interface service
        /// start continues the sequence at 0x05.
        /// </summary>
        internal const byte JobStart = 0x00;
        internal const byte HandshakeStart = 0x01;
        internal const byte HandshakeEnd = 0x02;
        internal const byte UnitBehaviorStop = 0x03;
        internal const byte UnitBehaviorStart = 0x04;
        //ダイレクトインタフェース:事象記録
        internal const byte DirectDBServiceStart = 0x05;
    }
    /// <summary>
    /// ジョブの結果を提供する場合に使用
    /// </summary>
    internal class JobResult
    {
        /// <summary>
        /// Job results use 0x00 for failure and 0x01 for success, so a zero-filled result byte
        /// reads as failure. The values 0x02 to 0x04 extend the set for the direct interface.
        /// </summary>
        internal const byte Failure = 0x00;
        internal const byte Success = 0x01;
        //ダイレクトインタフェース:JOB結果
        internal const byte Inhibit = 0x02;
        /// <summary>
        /// Suspend and DBBuffering follow Inhibit (0x02) in sequence, so the job result values are
        /// contiguous from 0x00 to 0x04.
        /// </summary>
        internal const byte Suspend = 0x03;
        internal const byte DBBuffering = 0x04;
    }
    /// <summary>
    /// ユニット内のアクション結果を提供する場合に使用
    /// </summary>
    internal class ActionResultUnit
    {
        /// <summary>
        /// Unit action results are arranged in blocks that start at multiples of ten. 0x00 and 0x01
        /// are the plain outcomes; 0x0A (10), 0x14 (20), 0x1E (30) and 0x28 (40) start the
        /// no-record, multi-record, over-record and check-return blocks. Each block start is ten
        /// times the value of the ActionException constant with the same name, for example
        /// MultiRecord 0x02 times ten gives 0x14.
        /// </summary>
        internal const byte Failure = 0x00;
        internal const byte Success = 0x01;
        /// <summary>
        /// 0x0A to 0x0C are success, failure and suspend for the no-record case. The insert-retry
        /// variants 0x0D to 0x10 follow inside the same block, before the multi-record block begins
        /// at 0x14.
        /// </summary>
        internal const byte NonRecordSuccess = 0x0A;
        internal const byte NonRecordFailure = 0x0B;
        internal const byte NonRecordSuspend = 0x0C;
        /// <summary>挿入リトライ成功</summary>
        internal const byte NonRecordSuccessInsert = 0x0D;
        /// <summary>挿入リトライ抑止</summary>
        internal const byte NonRecordSuspendInsert = 0x0E;
        /// <summary>挿入リトライエラー</summary>
        internal const byte NonRecordSuccessInsErr = 0x0F;
        /// <summary>挿入リトライエラー</summary>
        internal const byte NonRecordSuspendInsErr = 0x10;
        /// <summary>
        /// The multi-record and over-record blocks each hold success, failure and suspend in that
        /// order, at offsets 0, 1 and 2 from the block start.
        /// </summary>
        internal const byte MultiRecordSuccess = 0x14;
        internal const byte MultiRecordFailure = 0x15;
        internal const byte MultiRecordSuspend = 0x16;
        internal const byte OverRecordSuccess = 0x1E;
        internal const byte OverRecordFailure = 0x1F;
        internal const byte OverRecordSuspend = 0x20;
        /// <summary>
        /// The check-return block has only success and failure, with no suspend value at 0x2A.
        /// </summary>
        internal const byte CheckReturnSuccess = 0x28;
        internal const byte CheckReturnFailure = 0x29;
    }
    /// <summary>
    /// ユニットＴＯＯＬ間通信のアクション結果を提供する場合に使用
    /// </summary>
    internal class ActionResultTool
    {
        /// <summary>
        /// Tool-side action results keep 0x00 for failure and 0x01 for success, as ActionResultUnit
        /// does. All exception outcomes are packed into 0x02 to 0x05, so these values alone do not
        /// tell which exception kind occurred.
        /// </summary>
        internal const byte Failure = 0x00;
        internal const byte Success = 0x01;
        internal const byte ExceptionSuccess = 0x02;
        internal const byte ExceptionFailure = 0x03;
        internal const byte ExceptionSuspend = 0x04;
        /// <summary>挿入リトライ</summary>
        internal const byte ExceptionInsertErr = 0x05;
    }
    /// <summary>
    /// 例外結果の処理区分を提供する場合に使用
    /// </summary>
    internal class ActionException
    {
        /// <summary>
        /// Exception kinds run from 0x00 to 0x04, where 0x00 means no exception. The other four
        /// match ActionResultUnit's result blocks by value times ten.
        /// </summary>
        internal const byte NoException = 0x00;
        internal const byte NonRecord = 0x01;
        internal const byte MultiRecord = 0x02;
        internal const byte OverRecord = 0x03;
        internal const byte CheckReturn = 0x04;
    }
    /// <summary>
    /// ログ区分を提供する場合に使用
    /// </summary>
    internal class ActionLogType
    {
        /// <summary>
        /// Unlike the byte codes in the rest of this file, the action log types are ushort values,
        /// numbered 0x0001 to 0x0003.
        /// </summary>
        internal const ushort DBActionDetailLog = 0x0001;
        internal const ushort APActionDetailLog = 0x0002;
        internal const ushort OPActionDetailLog = 0x0003;
    }
    /// <summary>
    /// パラメータ値区分を提供する場合に使用
    /// </summary>
    internal class ValueType
    {
        /// <summary>
        /// Parameter value kinds form two groups: 0x01 to 0x03 for assign, where and return values,
        /// and 0x10 to 0x12 for member entries. SecondMenber is 0x12.
        /// </summary>
        internal const byte AssignValue = 0x01;
        internal const byte WhereValue = 0x02;
        internal const byte ReturnValue = 0x03;
        internal const byte AssignMember = 0x10;
        internal const byte FirstMember = 0x11;
        internal const byte SecondMenber = 0x12;
    }
    /// <summary>
    /// 診断区分を提供する場合に使用
    /// </summary>
    internal class Diagnosis
    {
        /// <summary>
        /// Diagnosis packs many independent code groups into one class, and each group restarts at
        /// 0x01. UnitStatus, ErrorLog, DevicePerformance, PeakDBBufferDiagnosis,
        /// PeakDeviceByJobTRG, PeakDevTypeByJob, PeakDevTypeTRG, Jobs and DBBufferResend are all
        /// 0x01. Inside this class the simple name UnitStatus refers to this constant, not to the
        /// UnitStatus class. This first group selects the diagnosis target, from 0x01 to 0x05.
        /// </summary>
        internal const byte UnitStatus = 0x01;
        internal const byte ServerAccess = 0x02;
        internal const byte DeviceAccess = 0x03;
        internal const byte DBBufferStatus = 0x04;
        internal const byte SDCardStatus = 0x05;//SD

        /// <summary>
        /// These log codes differ from the same-named LogTypeID constants. Here ErrorLog is 0x01
        /// and EventLog is 0x02, while LogTypeID.ErrorLog is 0x03, so the two classes cannot be
        /// swapped.
        /// </summary>
        internal const byte ErrorLog = 0x01;
        internal const byte EventLog = 0x02;
        internal const byte FailLog = 0x03;// WV

        /// <summary>
        /// This group covers device performance, server performance and trigger buffer status, from
        /// 0x01 to 0x03.
        /// </summary>
        internal const byte DevicePerformance = 0x01;
        internal const byte ServerPerformance = 0x02;
        internal const byte TRGBufferStatus = 0x03;

        /// <summary>
        /// The peak group does not follow the order of the group above. PeakServerPerformance and
        /// ServerPerformance are both 0x02, but PeakDevicePerfomance is 0x03 where
        /// DevicePerformance is 0x01, so the codes cannot be mapped by value between the two
        /// groups.
        /// </summary>
        internal const byte PeakDBBufferDiagnosis = 0x01;
        internal const byte PeakServerPerformance = 0x02;
        internal const byte PeakDevicePerfomance = 0x03;
        internal const byte PeakTRGBufferStatus = 0x04;

        /// <summary>
        /// Peak device selection combines a basis (by job or by device) with a scope (trigger or
        /// all). The trigger variants are 0x01 and 0x02, and the all variants are 0x03 and 0x04,
        /// with job before device in each pair.
        /// </summary>
        internal const byte PeakDeviceByJobTRG = 0x01;
        internal const byte PeakDeviceByDevTRG = 0x02;
        internal const byte PeakDeviceByJobALL = 0x03;
        internal const byte PeakDeviceByDevALL = 0x04;

        /// <summary>
        /// This group holds the basis alone, by job 0x01 and by device 0x02, in the same order as
        /// the combined group above.
        /// </summary>
        internal const byte PeakDevTypeByJob = 0x01;
        internal const byte PeakDevTypeByDev = 0x02;

        /// <summary>
        /// This group holds the scope alone, trigger 0x01 and all 0x02.
        /// </summary>
        internal const byte PeakDevTypeTRG = 0x01;
        internal const byte PeakDevTypeALL = 0x02;

        /// <summary>
        /// Jobs and Destinations have the same values as Peformance.Jobs and
        /// Peformance.Destinations. The BeforeJob variants add 0x02 to each, so Jobs 0x01 becomes
        /// 0x03 and Destinations 0x02 becomes 0x04.
        /// </summary>
        internal const byte Jobs = 0x01;
        internal const byte Destinations = 0x02;
        internal const byte JobsBeforeJob = 0x03;
        internal const byte DestinationsBeforeJob = 0x04;

        /// <summary>
        /// These are the DB buffer operation codes 0x01 to 0x03. Only DBBufferResend has the same
        /// value as a DBBuffer constant (Resend 0x01); stop and clear have no counterpart there.
        /// </summary>
        internal const byte DBBufferResend = 0x01;
        internal const byte DBBufferStop = 0x02;
        internal const byte DBBufferClear = 0x03;
    }
}
