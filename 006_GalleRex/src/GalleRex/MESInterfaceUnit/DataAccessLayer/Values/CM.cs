/*
 * Holds the constants this data access layer compares against: result codes, a byte mapping from
 * FileType values to folder and file kinds, localized error message strings, and numeric
 * error-code enums for unit access (ERR_MU, ERRSUB_MU), file processing (ERR_PD, SUBERR_PD) and
 * the server database (ERR_SV), plus table and column name strings. Everything is static or
 * constant, so there is no shared state and no required call order. The only run-time work is that
 * the ERRSUP_PD fields read their text from the resource file once, when that internal class is
 * first initialized. RESULT, ERR_NO and READ_FOLDER_TYPE take their values from other constants,
 * so changing a source constant changes them at the next build. Every enum member has an explicit
 * value, so declaration order never affects a number, but several members share a value, which
 * matters for switch labels and ToString.
 */
using System;
using FileType = GalleRex.MESInterfaceUnit.DataAccessLayer.Process.MESIFUnitAccess.FileType;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Values
{
    /// <summary>
    /// 定数を静的に定義するクラス
    /// </summary>
    public static class CM
    {
        /// <summary>
        /// プロダクト情報
        /// </summary>
        public static class ProductInfo
        {
            /// <summary>
            /// ソフトウェアバージョン
            /// </summary>
        public const ushort SWVersion = 1;
        }
        /// <summary>
        /// 処理結果
        /// </summary>
        public static class Result
        {
            /// <summary>
            /// OK
            /// </summary>
            public const ushort OK = 0;
            /// <summary>
            /// NG
            /// </summary>
            public const ushort NG = 1;
            /// <summary>
            /// キャンセル
            /// </summary>
            public const ushort CANCEL = 2;
        }
        /// <summary>
        /// 処理結果（Result の別名）
        /// </summary>
        public enum RESULT : ushort
        {
            /// <summary>
            /// 正常
            /// </summary>
            NORMAL = Result.OK,
            /// <summary>
            /// 異常
            /// </summary>
            ERROR = Result.NG,
        }
        /// <summary>
        /// 処理結果番号
        /// </summary>
        public static class ERR_NO
        {
            /// <summary>
            /// 正常終了
            /// </summary>
            public const ushort NORMAL_END = Result.OK;
        }
        /// <summary>
        /// ユニットから読み込むフォルダ・ファイルの種別（ファイル一覧の種別 HeaderInfo.FileType の値）
        /// フォルダは読込み要求の種別にのみ使い、差分ファイルは旧ファイル(Old)を表す
        /// </summary>
        public enum READ_FOLDER_TYPE : byte
        {
            /// <summary>
            /// Each member takes the numeric value of a FileType constant, so a HeaderInfo.FileType
            /// value can be cast straight to READ_FOLDER_TYPE and compared. If a FileType value
            /// changes, this enum follows it at the next build. Every referenced FileType constant
            /// must fit in the byte underlying type, or this declaration does not compile.
            /// </summary>
            NOT_FOLDER_INFO = FileType.UnitProject,
            PROJECT_INFO_FOLDER = FileType.ToolProject,
            ONESHOT_LOG_FILE = FileType.OneshotProject,
            /// <summary>
            /// ERROR_LOG_FOLDER and ERROR_LOG_FILE share one value, so nothing at run time can tell
            /// them apart. A value compares equal to both, a switch cannot list both as case labels
            /// because the C# compiler rejects duplicate case values, and ToString or Enum.GetName
            /// may return either name. Code that must tell a folder request from a file entry has
            /// to carry that difference separately.
            /// </summary>
            ERROR_LOG_FOLDER = FileType.ErrorHistory,
            ERROR_LOG_FILE = FileType.ErrorHistory,
            /// <summary>
            /// Each diff-file member maps to an ...Old FileType value rather than the plain history
            /// value, so ERROR_LOG_DIFF_FILE can be told apart from ERROR_LOG_FILE, unlike the
            /// folder/file pair above.
            /// </summary>
            ERROR_LOG_DIFF_FILE = FileType.ErrorHistoryOld,
            /// <summary>
            /// The one-shot members each take their own FileType value, so a cast from a header
            /// value can land on them directly without colliding with the plain history kinds.
            /// </summary>
            ONESHOT_ERR_LOG_FILE = FileType.ErrorHistoryOneshot,
            /// <summary>
            /// EVENT_LOG_FOLDER and EVENT_LOG_FILE share a value in the same way as the error-log
            /// pair, with the same limits on switch labels and on the name ToString returns.
            /// </summary>
            EVENT_LOG_FOLDER = FileType.EventHistory,
            EVENT_LOG_FILE = FileType.EventHistory,
            EVENT_LOG_DIFF_FILE = FileType.EventHistoryOld,
            /// <summary>
            /// Go by the value here: ONESHOT_DIAG_LOG_FILE takes EventHistoryOneshot, so it lines
            /// up with the event-history values, not with a separate diagnosis file kind.
            /// </summary>
            ONESHOT_DIAG_LOG_FILE = FileType.EventHistoryOneshot,
            /// <summary>
            /// The fail-history pair shares one value like the two pairs above. This enum has no
            /// one-shot member for fail history.
            /// </summary>
            FAIL_LOG_FOLDER = FileType.FailHistory,
            FAIL_LOG_FILE = FileType.FailHistory,
            FAIL_LOG_DIFF_FILE = FileType.FailHistoryOld,
        }
        /// <summary>
        /// 静的な文字列
        /// </summary>
        internal static class ERRSUP_PD
        {
            //CSV(+=Deny)
            //CSVファイルパス格納失敗
            internal static readonly string PDTO_WRFILE_NOPATH = global::DataAccessLayer.Properties.Resources.PDErrorMsg_0005;

            //CSVファイルパス上限
            internal static readonly string PDTO_WRFILE_OVPATH = global::DataAccessLayer.Properties.Resources.PDErrorMsg_0015;

            //値格納失敗
            internal static readonly string PDTO_CRDATA_GETDAT = global::DataAccessLayer.Properties.Resources.PDErrorMsg_0010;

            //マーシャリング失敗
            internal static readonly string PDTO_CRDATA_MARSHA = global::DataAccessLayer.Properties.Resources.PDErrorMsg_0009;

            //CRC(バイナリ抽出)取得失敗
            internal static readonly string PDTO_CRDATA_CRCBIN = global::DataAccessLayer.Properties.Resources.PDErrorMsg_0014;

            //CRC(MU2形式)取得失敗
            internal static readonly string PDTO_CRDATA_CRCMU2 = global::DataAccessLayer.Properties.Resources.PDErrorMsg_0007;

            //ソフトウェアバージョン格納失敗
            internal static readonly string PDTO_CRHEAD_GETVER = global::DataAccessLayer.Properties.Resources.PDErrorMsg_0001;

            //作成日格納失敗
            internal static readonly string PDTO_CRHEAD_GETDAY = global::DataAccessLayer.Properties.Resources.PDErrorMsg_0012;

            //マーシャリング失敗
            internal static readonly string PDTO_CRHEAD_MARSHA = global::DataAccessLayer.Properties.Resources.PDErrorMsg_0017;

            //MU2(+=Deny)
            //MU2ファイルパス格納失敗
            internal static readonly string PDTO_RDFILE_NOPATH = global::DataAccessLayer.Properties.Resources.PDErrorMsg_0002;

            //MU2ファイルパス上限
            internal static readonly string PDTO_RDFILE_OVPATH = global::DataAccessLayer.Properties.Resources.PDErrorMsg_0015;

            //MU2ファイルパス無効
            internal static readonly string PDTO_RDFILE_IVPATH = global::DataAccessLayer.Properties.Resources.PDErrorMsg_0006;

            //CSV/MU2(Not App)
            //値格納失敗
            internal static readonly string PDUN_CRDATA_CREATE = global::DataAccessLayer.Properties.Resources.PDErrorMsg_0010;

            //マーシャリング失敗
            internal static readonly string PDUN_CRDATA_MARSHA = global::DataAccessLayer.Properties.Resources.PDErrorMsg_0013;

            //CRC取得失敗
            internal static readonly string PDUN_CRDATA_CSUM32 = global::DataAccessLayer.Properties.Resources.PDErrorMsg_0014;

            //CSV(-Deny)
            //CSVファイルパス格納失敗
            internal static readonly string PDCS_WRFILE_NOPATH = global::DataAccessLayer.Properties.Resources.PDErrorMsg_0004;

            //CSVファイルパス無効
            internal static readonly string PDCS_WRFILE_IVPATH = global::DataAccessLayer.Properties.Resources.PDErrorMsg_0003;

            //CSVファイルパス上限
            internal static readonly string PDCS_WRFILE_OVPATH = global::DataAccessLayer.Properties.Resources.PDErrorMsg_0016;

            //その他
            internal static readonly string PDCS_WRFILE_OTHERS = global::DataAccessLayer.Properties.Resources.PDErrorMsg_0008;

            //値格納失敗
            internal static readonly string PDCS_CRDATA_GETDAT = global::DataAccessLayer.Properties.Resources.PDErrorMsg_0010;

            //その他
            internal static readonly string PDCS_CRDATA_CREATE = global::DataAccessLayer.Properties.Resources.PDErrorMsg_0011;
        }


        /// <summary>
        /// エラー情報
        /// </summary>
        public enum ERRSUB_MU : ulong
        {
            /// <summary>
            /// OPD不整合エラー
            /// </summary>
            RALLEVIK_MISMATCH = 0x00003001,
        }

        /// <summary>
        /// エラー内容
        /// </summary>
        public enum ERR_MU : int
        {
            /// <summary>
            /// エラーなし。UNIT_STATUS_OTHER はアクセス種別ごとの置き換えがないことを表す
            /// </summary>
            EC_OK                               = 0,
            /// <summary>
            /// UNIT_STATUS_OTHER is an alias of EC_OK, both 0. Any success check against EC_OK also
            /// matches it, and ToString of 0 may print either name. Use it only where 0 must mean
            /// that no status replacement applies.
            /// </summary>
            UNIT_STATUS_OTHER                   = EC_OK,
            #region データアクセスレイヤー
            /// <summary>
            /// ERR_MU is int based, and the byte above the lowest groups codes by area, as the
            /// regions show. The groups are 0x31 data access, 0x32 connection, 0x33 disconnection,
            /// 0x34 lookup, 0x35 file read, 0x36 file write, 0x37 message send, 0x38 unit state,
            /// 0x39 to 0x3C update and version results, and 0x61 to 0x65 database.
            /// DATA_ACCESS_LAYER_MESSAGE at 0x3000 sits below all of them.
            /// </summary>
            DATA_ACCESS_LAYER_MESSAGE           = 0x00003000,   // 202012/09/03 運用監視データエラー再送機能追加

            /// <summary>
            /// The data access layer codes run from 0x3101 to 0x3105 with no gap, so 0x3106 is the
            /// next free value in this group.
            /// </summary>
            UNSUPPORTED_TARGET                  = 0x00003101,
            /// <summary>
            /// UNSUPPORTED_UNIT_VERSION (0x3102) is the general version rejection. The
            /// feature-specific version codes live separately at 0x3B01 to 0x3B03 and 0x3C01 to
            /// 0x3C06.
            /// </summary>
            UNSUPPORTED_UNIT_VERSION = 0x00003102,
            UNSUPPORTED_UNIT                    = 0x00003103,
            UNIT_RESPONSE_TIMEOUT               = 0x00003104,
            /// <summary>
            /// MAKE_MESSAGE_FAILED closes the 0x31 group.
            /// </summary>
            MAKE_MESSAGE_FAILED                 = 0x00003105,
            #endregion
            #region ユニット接続
            //接続エラー
            CONNECT_FAILED_ROUTING              = 0X00003201,
            /// <summary>
            /// The connection codes continue from CONNECT_FAILED_ROUTING at 0x3201. C# reads the 0X
            /// prefix used here the same as 0x, so the mixed prefix casing in this enum has no
            /// effect on any value.
            /// </summary>
            CONNECT_FAILED_AUTHENTICAION        = 0X00003202,
            CONNECT_FAILED_EXECREQUEST          = 0X00003203,
            CONNECT_FAILED_MAXCOUNT             = 0X00003204,
            CONNECT_FAILED_UNITDENY             = 0X00003205,
            /// <summary>
            /// CONNECT_FAILED_UNKNOWN (0x3206) is the catch-all of the connect attempt itself. The
            /// two codes after it carry on in the same 0x32 range.
            /// </summary>
            CONNECT_FAILED_UNKNOWN              = 0X00003206,
            //切断エラー
            NOT_CONNECTION                      = 0X00003207,   //2012/08/28 4.04以下ユニット接続問題への対応
            /// <summary>
            /// NOT_SAME_PROJECT (0x3208) is next to UNIT_UPDATE_SAME_PROJECT (0x3903) in name only.
            /// They are different codes in different ranges.
            /// </summary>
            NOT_SAME_PROJECT                    = 0x00003208,   // 202012/09/03 運用監視データエラー再送機能追加

            /// <summary>
            /// The disconnection group has only a routing code (0x3301) and a catch-all (0x3302).
            /// </summary>
            DISCONNECT_FAILED_ROUTING           = 0X00003301,
            DISCONNECT_FAILED_UNKNOWN           = 0X00003302,
            #endregion
            #region 検索
            /// <summary>
            /// The lookup group starts with UNITDENY at 0x3401 because it has no routing code. A
            /// lowest byte of 01 therefore does not always mean routing across groups.
            /// </summary>
            LOOKUP_FAILED_UNITDENY              = 0X00003401,
            LOOKUP_FAILED_UNKNOWN               = 0X00003402,
            #endregion
            #region ファイル読込
            //読込処理
            FILE_READ_FAILED_ROUTING            = 0X00003501,
            /// <summary>
            /// The read codes use their own suffixes: 01 routing, 02 unit deny, 03 tool deny, 04
            /// unknown. The write and send groups put unit deny at 04, so the kind of failure
            /// cannot be found by masking the lowest byte across groups.
            /// </summary>
            FILE_READ_FAILED_UNITDENY           = 0X00003502,
            FILE_READ_FAILED_TOOLDENY           = 0X00003503,
            FILE_READ_FAILED_UNKNOWN            = 0X00003504,
            #endregion
            #region ファイル書込
            //書込処理
            FILE_WRITE_FAILED_ROUTING           = 0X00003601,
            /// <summary>
            /// The write codes run 0x3601 to 0x3606 with the suffixes 01 routing, 02 memory, 03
            /// file, 04 unit, 05 disk and 06 unknown. The message-send group at 0x37 repeats
            /// exactly these suffixes.
            /// </summary>
            FILE_WRITE_FAILED_MEMORYLESS        = 0X00003602,
            FILE_WRITE_FAILED_FILEDENY          = 0X00003603,
            FILE_WRITE_FAILED_UNITDENY          = 0X00003604,
            FILE_WRITE_FAILED_DISKDENY          = 0X00003605,
            /// <summary>
            /// FILE_WRITE_FAILED_UNKNOWN (0x3606) is the last write code, so 0x3607 is the next
            /// free value in this group.
            /// </summary>
            FILE_WRITE_FAILED_UNKNOWN           = 0X00003606,
            #endregion
            #region メッセージ送信
            /// <summary>
            /// The send codes mirror the write codes one for one, offset by 0x100. For example,
            /// FILE_WRITE_FAILED_DISKDENY 0x3605 pairs with SEND_MESSAGE_FAILED_DISKDENY 0x3705.
            /// </summary>
            SEND_MESSAGE_FAILED_ROUTING         = 0X00003701,
            SEND_MESSAGE_FAILED_MEMORYLESS      = 0X00003702,
            SEND_MESSAGE_FAILED_FILEDENY        = 0X00003703,
            SEND_MESSAGE_FAILED_UNITDENY        = 0X00003704,
            SEND_MESSAGE_FAILED_DISKDENY        = 0X00003705,
            /// <summary>
            /// SEND_MESSAGE_FAILED_UNKNOWN (0x3706) is the last send code. The unit-state range
            /// starts at 0x3801.
            /// </summary>
            SEND_MESSAGE_FAILED_UNKNOWN         = 0X00003706,
            #endregion
            #region ユニットの状態
            /// <summary>
            /// These members are listed out of numeric order: 0x3808 and 0x3810 come before 0x3801.
            /// Each has an explicit value, so the order changes nothing. Taken together, the status
            /// members fill 0x3801 through 0x3861 with no gap and no repeat, so the next free
            /// status is 0x3862. The license and install results start separately at 0x38A0.
            /// </summary>
            UNIT_STATUS_STOPPING                = 0x00003808,   // 202012/09/03 運用監視データエラー再送機能追加
            UNIT_STATUS_STOP_PROCESS            = 0x00003810,   // 20130225 #2:MU2-3D決定版_20130219_01
            /// <summary>
            /// UNIT_STATUS_RUNNING is the lowest status code, 0x3801.
            /// </summary>
            UNIT_STATUS_RUNNING                 = 0x00003801,
            /// <summary>
            /// The auto-resend pair (0x383B and 0x383C) is declared here but falls numerically
            /// between SDCARD_FORMATTING_ONESHOT (0x383A) and COMMUTESTDEV (0x383D).
            /// </summary>
            UNIT_STATUS_AUTO_RESEND_SEND        = 0x0000383B,   // 202012/09/03 運用監視データエラー再送機能追加
            UNIT_STATUS_AUTO_RESEND_STOP        = 0x0000383C,
            /// <summary>
            /// SAME, DENY, UNMOUNT, UNKNOWN and PROGRESS_UNKNOWN fill 0x3802 to 0x3806 after
            /// RUNNING.
            /// </summary>
            UNIT_STATUS_SAME                    = 0x00003802,
            UNIT_STATUS_DENY                    = 0x00003803,
            UNIT_STATUS_UNMOUNT                 = 0x00003804,
            UNIT_STATUS_UNKNOWN                 = 0x00003805,
            UNIT_PROGRESS_UNKNOWN               = 0x00003806,
            /// <summary>
            /// 20121002 #2 更新対応
            /// </summary>
            UNIT_STATUS_NEED_UPDATE             = 0x00003807,
            /// <summary>
            /// The codes from 0x3809 to 0x380F continue straight on from STOPPING (0x3808), which
            /// is declared above.
            /// </summary>
            UNIT_STATUS_FILE_ACCESS_STOP        = 0x00003809,   // 20130225 #2:MU2-3D決定版_20130219_01
            UNIT_STATUS_SDCARD_FORMATTING       = 0x0000380A,   // 20130225 #2:MU2-3D決定版_20130219_01
            UNIT_STATUS_SDCARD_DISABLE          = 0x0000380B,   // 20130225 #2:MU2-3D決定版_20130219_01
            /// <summary>
            /// INIT_WAITRUNNING is 0x380C. It is a separate code from RUNNING at 0x3801.
            /// </summary>
            UNIT_STATUS_INIT_WAITRUNNING        = 0x0000380C,   // 20130225 #2:MU2-3D決定版_20130219_01
            UNIT_STATUS_CANT_FILE_OPERATION     = 0x0000380D,   // 20130225 #2:MU2-3D決定版_20130219_01
            UNIT_STATUS_CANT_SDCARD_FORMAT      = 0x0000380E,   // 20130225 #2:MU2-3D決定版_20130219_01
            /// <summary>
            /// HARDWARE_FAILURE (0x380F) is followed numerically by STOP_PROCESS (0x3810), which is
            /// declared near the top of this region.
            /// </summary>
            UNIT_STATUS_HARDWARE_FAILURE        = 0x0000380F,   // 20130225 #2:MU2-3D決定版_20130219_01

            /// <summary>
            /// From 0x3811 onward, each code names one operation. In this block, from ONESHOT to
            /// GET_ONLINEDISPDATA, the values run 0x3811 to 0x381E in declaration order.
            /// </summary>
            UNIT_STATUS_ONESHOT                 = 0x00003811,   // 20130420 ワンショットログ取得機能追加
            UNIT_STATUS_FILE_READ               = 0x00003812,   // 20130524 Ver.1.10 対応 追加要望_15
            UNIT_STATUS_FILE_WRITE              = 0x00003813,
            UNIT_STATUS_UNIT_STOP               = 0x00003814,
            UNIT_STATUS_UNIT_RESTART            = 0x00003815,
            /// <summary>
            /// UNIT_STATUS_UPDATE (0x3816) is a different code from UNIT_STATUS_NEED_UPDATE
            /// (0x3807).
            /// </summary>
            UNIT_STATUS_UPDATE                  = 0x00003816,
            UNIT_STATUS_GET_ERRORHISTORY        = 0x00003817,
            UNIT_STATUS_CLEAR_ERRORHISTORY      = 0x00003818,
            UNIT_STATUS_GET_EVENTLOG            = 0x00003819,
            UNIT_STATUS_CLEAR_EVENTLOG          = 0x0000381A,
            /// <summary>
            /// Here the DB buffer operations are STOP_DBBUFFERSEND 0x381B and CLEAR_DBBUFFER
            /// 0x381C. Their SDCARD_FORMATTING counterparts use different words and values further
            /// down.
            /// </summary>
            UNIT_STATUS_STOP_DBBUFFERSEND       = 0x0000381B,
            UNIT_STATUS_CLEAR_DBBUFFER          = 0x0000381C,
            UNIT_STATUS_FORMAT_SDCARD           = 0x0000381D,
            UNIT_STATUS_GET_ONLINEDISPDATA      = 0x0000381E,
            /// <summary>
            /// The SDCARD_FORMATTING_ operation codes start at 0x381F. There is no fixed offset
            /// from an operation's plain status to its SDCARD_FORMATTING twin: FILE_READ 0x3812 is
            /// 13 away from READ_PROJ 0x381F, COMMUTESTDEV 0x383D is 8 away from its twin 0x3845,
            /// and FWUPDATE_INFO 0x384D is 3 away from 0x3850. Mapping one to the other must
            /// therefore go by name, not by arithmetic.
            /// </summary>
            UNIT_STATUS_SDCARD_FORMATTING_READ_PROJ     = 0x0000381F,
            UNIT_STATUS_SDCARD_FORMATTING_WRITE_PROJ    = 0x00003820,
            UNIT_STATUS_SDCARD_FORMATTING_VERIFY_PROJ   = 0x00003821,
            /// <summary>
            /// STOP (0x3822) and START (0x3823) come after VERIFY_PROJ, so their order here does
            /// not match the plain UNIT_STOP (0x3814) and UNIT_RESTART (0x3815).
            /// </summary>
            UNIT_STATUS_SDCARD_FORMATTING_STOP          = 0x00003822,
            UNIT_STATUS_SDCARD_FORMATTING_START         = 0x00003823,
            UNIT_STATUS_SDCARD_FORMATTING_UPDATE        = 0x00003824,
            UNIT_STATUS_SDCARD_FORMATTING_GET_ERRORLOG      = 0x00003825,
            UNIT_STATUS_SDCARD_FORMATTING_CLEAR_ERRORLOG    = 0x00003826,
            UNIT_STATUS_SDCARD_FORMATTING_GET_EVENTLOG      = 0x00003827,
            UNIT_STATUS_SDCARD_FORMATTING_CLEAR_EVENTLOG    = 0x00003828,
            /// <summary>
            /// The performance and peak codes from 0x3829 to 0x382C exist only in SDCARD_FORMATTING
            /// form. No plain UNIT_STATUS member in this enum pairs with them.
            /// </summary>
            UNIT_STATUS_SDCARD_FORMATTING_GET_DEVICE_PERF   = 0x00003829,
            UNIT_STATUS_SDCARD_FORMATTING_CLEAR_DEVICE_PEAK = 0x0000382A,
            UNIT_STATUS_SDCARD_FORMATTING_GET_SERVER_PERF   = 0x0000382B,
            UNIT_STATUS_SDCARD_FORMATTING_CLEAR_SERVER_PEAK = 0x0000382C,
            UNIT_STATUS_SDCARD_FORMATTING_CHANGE_TEST_SETTING   = 0x0000382D,
            UNIT_STATUS_SDCARD_FORMATTING_GET_TEST_SETTING      = 0x0000382E,
            /// <summary>
            /// The diagnosis codes (0x382F to 0x3831) and the DB buffer codes after them continue
            /// the SDCARD_FORMATTING block without a gap.
            /// </summary>
            UNIT_STATUS_SDCARD_FORMATTING_SERVER_DIAGNOSIS  = 0x0000382F,
            UNIT_STATUS_SDCARD_FORMATTING_DEVICE_DIAGNOSIS  = 0x00003830,
            UNIT_STATUS_SDCARD_FORMATTING_DBBUF_DIAGNOSIS   = 0x00003831,
            UNIT_STATUS_SDCARD_FORMATTING_RESEND_DBBUF  = 0x00003832,
            UNIT_STATUS_SDCARD_FORMATTING_STOP_DBBUF    = 0x00003833,
            UNIT_STATUS_SDCARD_FORMATTING_CLEAR_DBBUF   = 0x00003834,
            UNIT_STATUS_SDCARD_FORMATTING_CLEAR_PEAK_DBBUF  = 0x00003835,
            UNIT_STATUS_SDCARD_FORMATTING_GET_TRIG_PREF = 0x00003836,
            /// <summary>
            /// CLEAR_PEAK_TRGBUF is 0x3837, one after GET_TRIG_PREF.
            /// </summary>
            UNIT_STATUS_SDCARD_FORMATTING_CLEAR_PEAK_TRGBUF = 0x00003837,
            UNIT_STATUS_SDCARD_FORMATTING_SDCARD_OPERATION  = 0x00003838,
            UNIT_STATUS_SDCARD_FORMATTING_GET_DISPINFO      = 0x00003839,
            /// <summary>
            /// SDCARD_FORMATTING_ONESHOT (0x383A) pairs by name with UNIT_STATUS_ONESHOT (0x3811),
            /// which is 41 lower. This is another case where twins cannot be found by a fixed
            /// offset.
            /// </summary>
            UNIT_STATUS_SDCARD_FORMATTING_ONESHOT           = 0x0000383A,

            /// <summary>
            /// COMMUTESTDEV through CLEAR_FAILLOG fill 0x383D to 0x3844. Within this block and its
            /// twin block below, the offset is a constant 8, for example GET_DB_TABLE_INFO 0x383F
            /// to 0x3847.
            /// </summary>
            UNIT_STATUS_COMMUTESTDEV                        = 0x0000383D,
            UNIT_STATUS_COMMUTESTSRV                        = 0x0000383E,
            UNIT_STATUS_GET_DB_TABLE_INFO                   = 0x0000383F,
            UNIT_STATUS_GET_DB_FIELD_INFO                   = 0x00003840,
            /// <summary>
            /// GET_DB_PROCEDURE_INFO (0x3841) and GET_DB_PROCPARAM_INFO (0x3842) keep the same
            /// order as their twins at 0x3849 and 0x384A.
            /// </summary>
            UNIT_STATUS_GET_DB_PROCEDURE_INFO               = 0x00003841,
            UNIT_STATUS_GET_DB_PROCPARAM_INFO               = 0x00003842,
            /// <summary>
            /// The fail-log pair (0x3843 and 0x3844) ends the plain block. Their twins are 0x384B
            /// and 0x384C.
            /// </summary>
            UNIT_STATUS_GET_FAILLOG                         = 0x00003843,   // 202012/09/03 運用監視データエラー再送機能追加
            UNIT_STATUS_CLEAR_FAILLOG                       = 0x00003844,   // 202012/09/03 運用監視データエラー再送機能追加

            /// <summary>
            /// This is the twin block for 0x383D to 0x3844, in the same member order, at 0x3845 to
            /// 0x384C.
            /// </summary>
            UNIT_STATUS_SDCARD_FORMATTING_COMMUTESTDEV                      = 0x00003845,
            UNIT_STATUS_SDCARD_FORMATTING_COMMUTESTSRV                      = 0x00003846,
            UNIT_STATUS_SDCARD_FORMATTING_GET_DB_TABLE_INFO                 = 0x00003847,
            UNIT_STATUS_SDCARD_FORMATTING_GET_DB_FIELD_INFO                 = 0x00003848,
            UNIT_STATUS_SDCARD_FORMATTING_GET_DB_PROCEDURE_INFO             = 0x00003849,
            /// <summary>
            /// GET_DB_PROCPARAM_INFO here is 0x384A, which is 0x3842 plus 8.
            /// </summary>
            UNIT_STATUS_SDCARD_FORMATTING_GET_DB_PROCPARAM_INFO             = 0x0000384A,
            UNIT_STATUS_SDCARD_FORMATTING_GET_FAILLOG                       = 0x0000384B,   // 202012/09/03 運用監視データエラー再送機能追加
            UNIT_STATUS_SDCARD_FORMATTING_CLEAR_FAILLOG                     = 0x0000384C,   // 202012/09/03 運用監視データエラー再送機能追加

            /// <summary>
            /// The firmware-update statuses are 0x384D to 0x384F. Their SDCARD_FORMATTING twins
            /// follow at 0x3850 to 0x3852, an offset of 3 in this block.
            /// </summary>
            UNIT_STATUS_FWUPDATE_INFO = 0x0000384D,
            UNIT_STATUS_FWUPDATE_PROHIBITION = 0x0000384E,
            /// <summary>
            /// FWUPDATE_RELEASE (0x384F) is the last plain firmware-update code.
            /// </summary>
            UNIT_STATUS_FWUPDATE_RELEASE = 0x0000384F,
            UNIT_STATUS_SDCARD_FORMATTING_FWUPDATE_INFO = 0x00003850,
            UNIT_STATUS_SDCARD_FORMATTING_FWUPDATE_PROHIBITION = 0x00003851,
            /// <summary>
            /// SDCARD_FORMATTING_FWUPDATE_RELEASE (0x3852) is directly followed by the RALLEVIK
            /// operation codes from 0x3853 on. Those use an offset of 6 to their SDCARD_FORMATTING
            /// twins, for example INSTALL 0x3853 and 0x3859.
            /// </summary>
            UNIT_STATUS_SDCARD_FORMATTING_FWUPDATE_RELEASE = 0x00003852,
            /// <summary>
            /// オプションドライバインストール
            /// </summary>
            UNIT_STATUS_RALLEVIK_INSTALL = 0x00003853,
            /// <summary>
            /// オプションドライバアンインストール
            /// </summary>
            UNIT_STATUS_RALLEVIK_UNINSTALL = 0x00003854,
            /// <summary>
            /// ライセンス登録
            /// </summary>
            UNIT_STATUS_RALLEVIK_REGISTLICENSE = 0x00003855,
            /// <summary>
            /// ライセンス削除
            /// </summary>
            UNIT_STATUS_RALLEVIK_DELETELICENSE = 0x00003856,
            /// <summary>
            /// オプションドライバ一時登録
            /// </summary>
            UNIT_STATUS_RALLEVIK_TEMPREGIST = 0x00003857,
            /// <summary>
            /// オプションドライバ通信テスト
            /// </summary>
            UNIT_STATUS_RALLEVIK_COMMTEST = 0x00003858,
            /// <summary>
            /// SDカードフォーマット中オプションドライバインストール
            /// </summary>
            UNIT_STATUS_SDCARD_FORMATTING_RALLEVIK_INSTALL = 0x00003859,
            /// <summary>
            /// SDカードフォーマット中オプションドライバアンインストール
            /// </summary>
            UNIT_STATUS_SDCARD_FORMATTING_RALLEVIK_UNINSTALL = 0x0000385A,
            /// <summary>
            /// SDカードフォーマット中ライセンス登録
            /// </summary>
            UNIT_STATUS_SDCARD_FORMATTING_RALLEVIK_REGISTLICENSE = 0x0000385B,
            /// <summary>
            /// SDカードフォーマット中ライセンス削除
            /// </summary>
            UNIT_STATUS_SDCARD_FORMATTING_RALLEVIK_DELETELICENSE = 0x0000385C,
            /// <summary>
            /// SDカードフォーマット中オプションドライバ一時登録
            /// </summary>
            UNIT_STATUS_SDCARD_FORMATTING_RALLEVIK_TEMPREGIST = 0x0000385D,
            /// <summary>
            /// SDカードフォーマット中オプションドライバ通信テスト
            /// </summary>
            UNIT_STATUS_SDCARD_FORMATTING_RALLEVIK_COMMTEST = 0x0000385E,
            /// <summary>
            /// OPD不整合エラー(未インストール時)
            /// </summary>
            UNIT_STATUS_RALLEVIK_MISMATCH_NOTINST = 0x0000385F,
            /// <summary>
            /// OPD不整合エラー(ローバ時)
            /// </summary>
            UNIT_STATUS_RALLEVIK_MISMATCH_ROVER = 0x00003860,
			/// <summary>
            /// OPDライセンス未登録
            /// </summary>
            UNIT_STATUS_RALLEVIK_NOT_REGIST_LICENSE = 0x00003861,
            

            /// <summary>
            /// 管理ディレクトリ作成失敗
            /// </summary>
            UNIT_STATUS_LIC_FAILED_MKDIR = 0x000038A0,
            /// <summary>
            /// ファイルオープン失敗
            /// </summary>
            UNIT_STATUS_LIC_FAILED_OPEN = 0x000038A1,
            /// <summary>
            /// オプションドライバが未インストールのため、ライセンス登録不可
            /// </summary>
            UNIT_STATUS_LIC_FAILED_RALLEVIK_NOT_FOUND = 0x000038A2,
            /// <summary>
            /// 既に正規版ライセンス取得済みです
            /// </summary>
            UNIT_STATUS_LIC_FILE_IS_ALREADY_LICOK = 0x000038A3,
            /// <summary>
            /// ライセンスファイルの内容が不正です
            /// </summary>
            UNIT_STATUS_LIC_FILE_IS_INVALID = 0x000038A4,
            /// <summary>
            /// 決定ディレクトリ作成失敗
            /// </summary>
            UNIT_STATUS_LIC_FAILED_MAKE_CRCTDIR = 0x000038A5,
            /// <summary>
            /// 既に場合正式版ライセンス登録済み
            /// </summary>
            UNIT_STATUS_LIC_FILE_IS_ALREADY_LICNG = 0x000038A6,
            /// <summary>
            /// オプションドライバのライセンス削除失敗
            /// </summary>
            UNIT_STATUS_RALLEVIK_DELETELICENSE_FAILED = 0x000038B0,
            /// <summary>
            /// 既にオプションドライバのライセンスは削除済みです
            /// </summary>
            UNIT_STATUS_RALLEVIK_DELETELICENSE_ALREADY = 0x000038B1,
            /// <summary>
            /// 一時登録ファイルのライセンスによるオプションドライバ登録失敗
            /// </summary>
            UNIT_STATUS_RALLEVIK_REGTMPLIC_FAILED = 0x000038C0,
            /// <summary>
            /// 既に一時登録ライセンスを使用済みです
            /// </summary>
            UNIT_STATUS_RALLEVIK_REGTMPLIC_ALRDYUSING = 0x000038C1,
            /// <summary>
            /// 指定された無償試用期間はすでに終了しています
            /// </summary>
            UNIT_STATUS_RALLEVIK_REGTMPLIC_ALRDYEXPRD = 0x000038C2,
            /// <summary>
            /// ライセンスファイルは有効
            /// </summary>
            UNIT_STATUS_RALLEVIK_REGTMPLIC_LICFILE_SUCCESS = 0x000038C3,
            /// <summary>
            /// ライセンスファイルは無効
            /// </summary>
            UNIT_STATUS_RALLEVIK_REGTMPLIC_LICFILE_FAILED = 0x000038C4,
            /// <summary>
            /// インストール不可
            /// </summary>
            UNIT_STATUS_RALLEVIK_CANNOT_INSTALL = 0x000038D0,
            /// <summary>
            /// インストール済みのオプションドライバのバージョンと同じ
            /// </summary>
            UNIT_STATUS_RALLEVIK_ALREADY_INSTALLED = 0x000038D1,
            /// <summary>
            /// 本製品にインストール可能なオプションドライバ数を超えている
            /// </summary>
            UNIT_STATUS_RALLEVIK_INSTALLED_OVER_LIMIT = 0x000038D2,
            /// <summary>
            /// オプションドライバインストール失敗
            /// </summary>
            UNIT_STATUS_RALLEVIK_FAILED_INSTALL = 0x000038D3,
            /// <summary>
            /// オプションドライバアンインストール失敗
            /// </summary>
            UNIT_STATUS_RALLEVIK_FAILED_UNINSTALL = 0x000038E0,
            /// <summary>
            /// アンインストール済みのオプションドライバです
            /// </summary>
            UNIT_STATUS_RALLEVIK_ALREADY_UNINSTALLED = 0x000038E1,

            
            /// <summary>
            /// The 0x39 group mixes update outcomes (0x3901 to 0x3903) with response parse failures
            /// (0x3904 and 0x3905) and the one-shot no-log result (0x3906).
            /// </summary>
            UNIT_UPDATE_CHANGE_NETWORK          = 0x00003901,
            UNIT_UPDATE_CHANGE_NETWORK_BY_OTHER = 0x00003902,
            UNIT_UPDATE_SAME_PROJECT            = 0x00003903,
            /// <summary>
            /// RES_PARSE_FAILED_EVENTLOG_WRONG and RES_PARSE_FAILED_EVENTLOG_UNKNOWN are failures
            /// in reading an event-log response. They share the 0x39 range with update results, so
            /// the range alone does not say the failure came from an update.
            /// </summary>
            RES_PARSE_FAILED_EVENTLOG_WRONG     = 0x00003904,
            RES_PARSE_FAILED_EVENTLOG_UNKNOWN   = 0x00003905,
            /// <summary>
            /// ONESHOT_FAILED_NO_LOG (0x3906) is the last 0x39 code, so 0x3907 is the next free
            /// value in this group.
            /// </summary>
            ONESHOT_FAILED_NO_LOG               = 0x00003906,   // 20130524 Ver.1.10 対応 動作_26

            /// <summary>
            /// The 0x3A group runs 0x3A01 to 0x3A04, one code each for the stop, update, start and
            /// RALLEVIK steps.
            /// </summary>
            UNIT_UPDATE_FAILED_STOP             = 0x00003A01,
            UNIT_UPDATE_FAILED_UPDATE           = 0x00003A02,
            UNIT_UPDATE_FAILED_START            = 0x00003A03,
            UNIT_UPDATE_FAILED_RALLEVIK              = 0x00003A04,
            /// <summary>
            /// The 0x3B group holds the feature-specific version rejections: 0x3B01 communication
            /// test, 0x3B02 firmware update and 0x3B03 option driver. They are separate from the
            /// general UNSUPPORTED_UNIT_VERSION (0x3102).
            /// </summary>
            UNIT_COMMUTEST_UNSUPPORTED_UNIT_VERSION =0x00003B01,
            UNIT_FIRMWAREUPDATE_UNSUPPORTED_UNIT_VERSION = 0x00003B02,

            /// <summary>
            /// UNIT_OPTIONDRIVER_UNSUPPORTED_UNIT_VERSION continues the 0x3B group at 0x3B03.
            /// </summary>
            UNIT_OPTIONDRIVER_UNSUPPORTED_UNIT_VERSION = 0x00003B03,

            /// <summary>
            /// The 0x3C group runs 0x3C01 to 0x3C06 for the DB information and fail-log requests,
            /// in the same order as the GET_DB_* and FAILLOG statuses at 0x383F to 0x3844.
            /// </summary>
            UNIT_GET_DB_TABLE_UNSUPPORTED_UNIT_VERSION      = 0x00003C01,
            UNIT_GET_DB_FIELD_UNSUPPORTED_UNIT_VERSION      = 0x00003C02,
            UNIT_GET_DB_PROCEDURE_UNSUPPORTED_UNIT_VERSION  = 0x00003C03,
            UNIT_GET_DB_PROCPARAM_UNSUPPORTED_UNIT_VERSION  = 0x00003C04,
            /// <summary>
            /// The two fail-log version codes (0x3C05 and 0x3C06) end the 0x3C group.
            /// </summary>
            UNIT_GET_FAIL_LOG_UNSUPPORTED_UNIT_VERSION      = 0x00003C05,   // 202012/09/03 運用監視データエラー再送機能追加
            UNIT_CLEAR_FAIL_LOG_UNSUPPORTED_UNIT_VERSION    = 0x00003C06,   // 202012/09/03 運用監視データエラー再送機能追加
            #endregion
            #region エラー予測
            /// <summary>
            /// 接続エラー
            /// </summary>
            DB_CONNECT_FAILED_DENY          = 0x00006101,
            /// <summary>
            /// テーブル取得エラー
            /// </summary>
            DB_GETTABLE_REQ_FAILED_DENY     = 0x00006201,
            /// <summary>
            /// The database codes in this region repeat ERR_SV members of the same names with the
            /// same values. Converting an ERR_SV value through int to ERR_MU therefore keeps the
            /// name for these members. ERR_SV codes missing here, such as DB_CONNECT_FAILED_TIMEOUT
            /// 0x6102 or any _UNKNOWN code, convert to unnamed ERR_MU values, and Enum.IsDefined
            /// returns false for them.
            /// </summary>
            DB_GETTABLE_FAILED_NO_RECORD    = 0x00006203,
            DB_GETTABLE_FAILED_DENY         = 0x00006204,
            /// <summary>
            /// フィールド取得エラー
            /// </summary>
            DB_GETFIELD_REQ_FAILED_DENY     = 0x00006301,
            /// <summary>
            /// In each DB group only the suffixes 01, 03 and 04 appear here. The 02 and 05 unknown
            /// codes exist only in ERR_SV.
            /// </summary>
            DB_GETFIELD_FAILED_NO_RECORD    = 0x00006303,
            DB_GETFIELD_FAILED_DENY         = 0x00006304,
            /// <summary>
            /// ストアドプロシージャ取得エラー    
            /// </summary>
            DB_GETPROC_REQ_FAILED_DENY      = 0x00006401,
            /// <summary>
            /// The stored-procedure codes follow the same 0x64 pattern: 01 request denied, 03 no
            /// record, 04 denied.
            /// </summary>
            DB_GETPROC_FAILED_NO_RECORD     = 0x00006403,
            DB_GETPROC_FAILED_DENY          = 0x00006404,
            /// <summary>
            /// パラメータ取得エラー        
            /// </summary>
            DB_GETPARAM_REQ_FAILED_DENY     = 0x00006501,
            /// <summary>
            /// The parameter group is the only one that also carries NOT_ENOUGH (06) and
            /// OVER_RECORD (07) in ERR_MU.
            /// </summary>
            DB_GETPARAM_FAILED_NO_RECORD    = 0x00006503,
            DB_GETPARAM_FAILED_DENY         = 0x00006504,
            /// <summary>
            /// DB_GETPARAM_FAILED_NOT_ENOUGH (0x6506) and OVER_RECORD (0x6507) match ERR_SV. The
            /// matching 06 and 07 codes for table, field and procedure are not members of ERR_MU.
            /// </summary>
            DB_GETPARAM_FAILED_NOT_ENOUGH   = 0x00006506,
            DB_GETPARAM_FAILED_OVER_RECORD  = 0x00006507,
            #endregion
        }

        

        /// <summary>
        /// エラー情報
        /// </summary>
        public enum ERR_PD : ulong
        {
            /// <summary>
            /// MU2(+=Deny)
            /// </summary>
            MU2_WRITE_FILE_NOT_EXIST        = 0x0000000000004103,
            /// <summary>
            /// ERR_PD is ulong, but every value fits in 16 bits, so comparisons with int or ushort
            /// codes need an explicit cast. In the MU2 group, write codes use 0x410x and read codes
            /// 0x411x, with the same lowest digit for the same kind of failure: 3 missing file, 4
            /// authentication, 6 file already open, F unknown. For example, write 0x4104 and read
            /// 0x4114 are both authentication failures.
            /// </summary>
            MU2_WRITE_AUTHENTICATION_FAILED = 0x0000000000004104,
            MU2_WRITIE_FILE_OPENED          = 0x0000000000004106,
            MU2_WRITE_UNKNOWN_FAILED        = 0x000000000000410F,
            /// <summary>
            /// MU2_READ_FILE_NOT_EXIST is 0x4113, which is write's 0x4103 plus 0x10.
            /// </summary>
            MU2_READ_FILE_NOT_EXIST         = 0x0000000000004113,
            MU2_READ_AUTHENTICATION_FAILED  = 0x0000000000004114,
            MU2_READ_FILE_OPENED            = 0x0000000000004116,
            /// <summary>
            /// The read side adds two kinds with no write counterpart: 0x411A incorrect file and
            /// 0x411B unsupported version.
            /// </summary>
            MU2_READ_INCORRECT_FILE         = 0x000000000000411A,
            MU2_READ_UNSUPPORTED_VERSION    = 0x000000000000411B,
            /// <summary>
            /// In this enum a code whose lowest digit is F is the unknown failure of its group:
            /// 0x410F, 0x411F, 0x420F, 0x430F, 0x431F and 0x432F.
            /// </summary>
            MU2_READ_UNKNOWN_FAILED         = 0x000000000000411F,

            /// <summary>
            /// バイナリ(-Deny)
            /// </summary>
            BIN_WRITE_UNSUPPORTED_VERSION   = 0x000000000000420B,
            /// <summary>
            /// The binary group has only a write side: unsupported version at 0x420B and unknown at
            /// 0x420F.
            /// </summary>
            BIN_WRITE_UNKNOWN_FAILED        = 0x000000000000420F,

            /// <summary>
            /// CSV(-Deny)
            /// </summary>
            CSV_WRITE_DIRECTORY_FILE_DELETE_FAILED  = 0x0000000000004301,
            /// <summary>
            /// In the CSV group, write codes use 0x430x and read codes 0x431x. Drive exhaustion is
            /// E on both sides (0x430E and 0x431E), and unknown is F.
            /// </summary>
            CSV_WRITE_AUTHENTICATION_FAILED         = 0x0000000000004302,
            CSV_WRITE_DRIVE_EXHAUSTED               = 0x000000000000430E,
            CSV_WRITE_UNKNOWN_FAILED                = 0x000000000000430F,
            /// <summary>
            /// The CSV read codes fill 0x4311 to 0x431C in order, then skip to 0x431E and 0x431F,
            /// so 0x431D is unused here.
            /// </summary>
            CSV_READ_DIRECTORY_NOT_EXIST            = 0x0000000000004311,
            CSV_READ_PROJECT_NOT_EXIST              = 0x0000000000004312,
            CSV_READ_PROJECT_COMPONENT_FAILED       = 0x0000000000004313,
            CSV_READ_COMPONENT_FAILED               = 0x0000000000004314,
            CSV_READ_CANNOT_OPEN_FILE               = 0x0000000000004315,
            CSV_READ_ITEM_PRECHECK_FAILED           = 0x0000000000004316,
            CSV_READ_INSUFFICIENT_ITEM              = 0x0000000000004317,
            CSV_READ_SETTING_AREA_LINES_FAILED      = 0x0000000000004318,
            CSV_READ_INCORRECT_DATA                 = 0x0000000000004319,
            /// <summary>
            /// CSV_READ_RELATED_DATA (0x431A) and the two codes after it are the last step-specific
            /// read failures before drive exhaustion.
            /// </summary>
            CSV_READ_RELATED_DATA                   = 0x000000000000431A,
            CSV_READ_UNSUPPORTED_COLUMN_DATA        = 0x000000000000431B,
            CSV_READ_ADDIN_ERROR                    = 0x000000000000431C,
            /// <summary>
            /// CSV_READ_DRIVE_EXHAUSTED (0x431E) follows the same E pattern as
            /// CSV_WRITE_DRIVE_EXHAUSTED (0x430E).
            /// </summary>
            CSV_READ_DRIVE_EXHAUSTED                = 0x000000000000431E,
            CSV_READ_UNKNOWN_FAILED                 = 0x000000000000431F,

            /// <summary>
            /// 診断リクエスト(-Deny)、アラーム履歴(-Deny)
            /// </summary>
            DIAGNOSIS_WRITE_AUTHENTICATION_FAILED_HISTORY    = 0x0000000000004321,
            /// <summary>
            /// The diagnosis codes use 0x432x. The two authentication codes (0x4321 and 0x4322)
            /// differ only by target, and drive exhaustion (0x432E) and unknown (0x432F) follow the
            /// same E/F pattern as the other groups.
            /// </summary>
            DIAGNOSIS_WRITE_AUTHENTICATION_FAILED_DETILED    = 0x0000000000004322,
            DIAGNOSIS_WRITE_DRIVE_EXHAUSTED          = 0x000000000000432E,
            DIAGNOSIS_WRITE_UNKNOWN_FAILED           = 0x000000000000432F,

            /// <summary>
            /// UNKNOWN_FAILED at 0x4FFF lies outside every group range and serves as the catch-all
            /// for this enum.
            /// </summary>
            UNKNOWN_FAILED                           = 0x0000000000004FFF,
        }

        /// <summary>
        /// エラー内容(サーバ)
        /// </summary>
        public enum ERR_SV : int
        {
            /// <summary>
            /// ERR_SV codes are built as 0x6GSS. The G digit picks the operation: 1 connect, 2
            /// table, 3 field, 4 stored procedure, 5 parameter. The SS suffix, for groups 2 to 5,
            /// is 01 request denied, 02 request unknown, 03 no record, 04 denied, 05 unknown, 06
            /// not enough, 07 over record. For example, DB_GETFIELD_FAILED_NO_RECORD is 0x6303.
            /// </summary>
            DB_CONNECT_FAILED_DENY          = 0x00006101,
            /// <summary>
            /// The connect group uses only 01 to 03, for deny, timeout and unknown, and does not
            /// follow the 01 to 07 suffix scheme of the other groups.
            /// </summary>
            DB_CONNECT_FAILED_TIMEOUT       = 0x00006102,
            DB_CONNECT_FAILED_UNKNOWN       = 0x00006103,
            /// <summary>
            /// The table codes start the 0x62 group, with request-stage results at 01 and 02.
            /// </summary>
            DB_GETTABLE_REQ_FAILED_DENY     = 0x00006201,
            DB_GETTABLE_REQ_FAILED_UNKNOWN  = 0x00006202,
            DB_GETTABLE_FAILED_NO_RECORD    = 0x00006203,
            DB_GETTABLE_FAILED_DENY         = 0x00006204,
            DB_GETTABLE_FAILED_UNKNOWN      = 0x00006205,
            /// <summary>
            /// The field codes mirror the table codes one for one at 0x63.
            /// </summary>
            DB_GETFIELD_REQ_FAILED_DENY     = 0x00006301,
            DB_GETFIELD_REQ_FAILED_UNKNOWN  = 0x00006302,
            DB_GETFIELD_FAILED_NO_RECORD    = 0x00006303,
            DB_GETFIELD_FAILED_DENY         = 0x00006304,
            DB_GETFIELD_FAILED_UNKNOWN      = 0x00006305,
            /// <summary>
            /// The stored-procedure codes mirror the same scheme at 0x64.
            /// </summary>
            DB_GETPROC_REQ_FAILED_DENY      = 0x00006401,
            DB_GETPROC_REQ_FAILED_UNKNOWN   = 0x00006402,
            DB_GETPROC_FAILED_NO_RECORD     = 0x00006403,
            DB_GETPROC_FAILED_DENY          = 0x00006404,
            DB_GETPROC_FAILED_UNKNOWN       = 0x00006405,
            /// <summary>
            /// The parameter codes mirror the same scheme at 0x65.
            /// </summary>
            DB_GETPARAM_REQ_FAILED_DENY     = 0x00006501,
            DB_GETPARAM_REQ_FAILED_UNKNOWN  = 0x00006502,
            DB_GETPARAM_FAILED_NO_RECORD    = 0x00006503,
            DB_GETPARAM_FAILED_DENY         = 0x00006504,
            DB_GETPARAM_FAILED_UNKNOWN      = 0x00006505,
            /// <summary>
            /// The NOT_ENOUGH (06) and OVER_RECORD (07) codes of all four groups are declared
            /// together at the end. Their values still sit in their own groups, for example
            /// DB_GETTABLE_FAILED_NOT_ENOUGH is 0x6206.
            /// </summary>
            DB_GETTABLE_FAILED_NOT_ENOUGH   = 0x00006206,
            DB_GETFIELD_FAILED_NOT_ENOUGH   = 0x00006306,
            DB_GETPROC_FAILED_NOT_ENOUGH    = 0x00006406,
            DB_GETPARAM_FAILED_NOT_ENOUGH   = 0x00006506,
            /// <summary>
            /// DB_GETTABLE_FAILED_OVER_RECORD is 0x6207. No ERR_SV member goes beyond suffix 07.
            /// </summary>
            DB_GETTABLE_FAILED_OVER_RECORD  = 0x00006207,
            DB_GETFIELD_FAILED_OVER_RECORD  = 0x00006307,
            DB_GETPROC_FAILED_OVER_RECORD   = 0x00006407,
            DB_GETPARAM_FAILED_OVER_RECORD  = 0x00006507,
        }

        /// <summary>
        /// エラー情報のフィールド名
        /// </summary>
        public static class ErrorField
        {
            /// <summary>
            /// These are column names of the error-information table. Being const, each string is
            /// copied into every assembly that uses it at build time, so a changed name takes
            /// effect in other assemblies only after they are rebuilt.
            /// </summary>
            public const string ERROR_CODE = "ERROR_CODE";
            public const string ERROR_CODE_SUB = "ERROR_CODE_SUB";
            /// <summary>
            /// There are three note columns, ERROR_NOTE1 to ERROR_NOTE3, next to the main and sub
            /// error codes.
            /// </summary>
            public const string ERROR_NOTE1 = "ERROR_NOTE1";
            public const string ERROR_NOTE2 = "ERROR_NOTE2";
            public const string ERROR_NOTE3 = "ERROR_NOTE3";
        }

        /// <summary>
        /// エラー情報のテーブル名
        /// </summary>
        public static class ErrorTable
        {
            /// <summary>
            /// ERROR_INFO is the table name that goes with the ErrorField column names above.
            /// </summary>
            public const string ERROR_INFO = "ERROR_INFO";
        }

        /// <summary>
        /// ログのフィールド名
        /// </summary>
        public static class LogField
        {
            /// <summary>
            /// LOG_TEXT is the single column named for the log tables listed in LogTable.
            /// </summary>
            public const string LOG_TEXT = "LOG_TEXT";
        }

        /// <summary>
        /// ログのテーブル名
        /// </summary>
        public static class LogTable
        {
            /// <summary>
            /// The table-name strings are all upper case even though the member names use mixed
            /// case, for example CSVErrLOG gives "CSVERRLOG". Compare against the string value, not
            /// the member name.
            /// </summary>
            public const string CSVErrLOG = "CSVERRLOG";
            public const string CSVWarLOG = "CSVWARLOG";
            public const string CSVAMLOG = "CSVAMLOG";
        }

        //2013/01/21：フォルダパス不整合エラー対応 ここ→
        /// <summary>
        /// エラー情報(サブエラーコード)
        /// </summary>
        public enum SUBERR_PD : ulong
        {
            /// <summary>
            /// SUBERR_PD is ulong, and its decimal codes are laid out in groups that step by 100,
            /// each starting at an _OTHERS member, with the group's specific codes at the following
            /// values. For example, PDIF_RDFILE_OTHERS is 811860268 and its siblings run from
            /// 811860269 to 811860273. A new code for an existing group normally takes the value
            /// after that group's last member.
            /// </summary>
            PDIF_CEXIST_OTHERS = 811860068,
            PDIF_CEXIST_IVARGS = 811860069,
            PDIF_CEXIST_DISACC = 811860070,
            PDIF_CEXIST_USTYPE = 811860071,
            PDIF_CEXIST_ACCESR = 811860072,
            PDIF_CEMPTY_OTHERS = 811860168,
            PDIF_CEMPTY_IVARGS = 811860169,
            PDIF_CEMPTY_DISACC = 811860170,
            PDIF_CEMPTY_USTYPE = 811860171,
            PDIF_CEMPTY_ACCESR = 811860172,
            /// <summary>
            /// The PDIF_RDFILE group runs 811860268 to 811860273. Its HELPER and ACCESR codes come
            /// at the end, after the four kinds it shares with the earlier groups.
            /// </summary>
            PDIF_RDFILE_OTHERS = 811860268,
            PDIF_RDFILE_IVARGS = 811860269,
            PDIF_RDFILE_DISACC = 811860270,
            PDIF_RDFILE_USTYPE = 811860271,
            PDIF_RDFILE_HELPER = 811860272,
            PDIF_RDFILE_ACCESR = 811860273,
            /// <summary>
            /// The PDIF_WRFILE group adds PDCONV and WRFILE after the shared kinds, so it runs
            /// 811860368 to 811860375.
            /// </summary>
            PDIF_WRFILE_OTHERS = 811860368,
            PDIF_WRFILE_IVARGS = 811860369,
            PDIF_WRFILE_DISACC = 811860370,
            PDIF_WRFILE_USTYPE = 811860371,
            PDIF_WRFILE_HELPER = 811860372,
            PDIF_WRFILE_ACCESR = 811860373,
            PDIF_WRFILE_PDCONV = 811860374,
            PDIF_WRFILE_WRFILE = 811860375,
            /// <summary>
            /// The PDIF_RDUNIT group starts at 811860468, and the PDIF_WRUNIT group at 811860568 is
            /// the largest, reaching 811860580 with three version codes at the end.
            /// </summary>
            PDIF_RDUNIT_OTHERS = 811860468,
            PDIF_RDUNIT_IVARGS = 811860469,
            PDIF_RDUNIT_DISACC = 811860470,
            PDIF_RDUNIT_USTYPE = 811860471,
            PDIF_RDUNIT_HELPER = 811860472,
            PDIF_RDUNIT_ACCESR = 811860473,
            PDIF_RDUNIT_PRFAIL = 811860474,
            PDIF_RDUNIT_RDFAIL = 811860475,
            PDIF_WRUNIT_OTHERS = 811860568,
            PDIF_WRUNIT_IVARGS = 811860569,
            PDIF_WRUNIT_DISACC = 811860570,
            PDIF_WRUNIT_USTYPE = 811860571,
            PDIF_WRUNIT_HELPER = 811860572,
            PDIF_WRUNIT_ACCESR = 811860573,
            PDIF_WRUNIT_PRFAIL = 811860574,
            PDIF_WRUNIT_WRTOOL = 811860575,
            PDIF_WRUNIT_WRDIAG = 811860576,
            PDIF_WRUNIT_WRUNIT = 811860577,
            PDIF_WRUNIT_USPVER = 811860578,
            PDIF_WRUNIT_FUNVER = 811860579,
            PDIF_WRUNIT_UFWVER = 811860580,
            /// <summary>
            /// The PDIF_GETCRC group runs 811860668 to 811860673 and ends with CALC32.
            /// </summary>
            PDIF_GETCRC_OTHERS = 811860668,
            PDIF_GETCRC_IVARGS = 811860669,
            PDIF_GETCRC_DISACC = 811860670,
            PDIF_GETCRC_HELPER = 811860671,
            PDIF_GETCRC_ACCESR = 811860672,
            PDIF_GETCRC_CALC32 = 811860673,
            /// <summary>
            /// The PDIF_WRP2UN group runs 811860768 to 811860772.
            /// </summary>
            PDIF_WRP2UN_OTHERS = 811860768,
            PDIF_WRP2UN_IVARGS = 811860769,
            PDIF_WRP2UN_HELPER = 811860770,
            PDIF_WRP2UN_ACCESR = 811860771,
            PDIF_WRP2UN_WRFAIL = 811860772,
            PDIF_RDDIAG_OTHERS = 811860868,
            PDIF_RDDIAG_IVARGS = 811860869,
            PDIF_CONVPD_OTHERS = 811860968,
            PDIF_CONVPD_DISACC = 811860869,

            /// <summary>
            /// The PDMA codes start at 812515428. The request groups from RQDAFL onward step by 10
            /// instead of 100: RQDAFL 812515828, RQCSFL 812515838, RQTLFL 812515848. So a new PDMA
            /// request group would take the next free multiple-of-ten slot.
            /// </summary>
            PDMA_PDAMAN_OTHERS = 812515428,
            PDMA_INITIAL_OTHERS = 812515528,
            PDMA_PROGRE_OTHERS = 812515628,
            PDMA_ABORTP_OTHERS = 812515728,
            PDMA_RQDAFL_OTHERS = 812515828,
            PDMA_RQDAFL_USTYPE = 812515829,
            PDMA_RQDAFL_ACCESR = 812515830,
            PDMA_RQCSFL_OTHERS = 812515838,
            PDMA_RQCSFL_DISACC = 812515839,
            PDMA_RQTLFL_OTHERS = 812515848,
            PDMA_RQTLFL_DISACC = 812515849,
            /// <summary>
            /// The unit-side PDMA request groups step by 10 from 812515928 to 812515958, each with
            /// a DISACC code or a USTYPE and ACCESR pair after its _OTHERS code.
            /// </summary>
            PDMA_RQDAUN_OTHERS = 812515928,
            PDMA_RQDAUN_USTYPE = 812515929,
            PDMA_RQDAUN_ACCESR = 812515930,
            PDMA_RQTLUN_OTHERS = 812515938,
            PDMA_RQTLUN_DISACC = 812515939,
            PDMA_RQDGUN_OTHERS = 812515948,
            PDMA_RQDGUN_DISACC = 812515949,
            PDMA_RQUNUN_OTHERS = 812515958,
            PDMA_RQUNUN_DISACC = 812515959, 

            /// <summary>
            /// The PDTO groups start at 813170788 and step by 100. Their _OTHERS codes end in 88,
            /// for example PDTO_WRFILE_OTHERS 813171088.
            /// </summary>
            PDTO_TOOLDA_OTHERS = 813170788,
            PDTO_CEXIST_OTHERS = 813170888,
            PDTO_CEMPTY_OTHERS = 813170988,
            PDTO_CEMPTY_NONE   = 813170989,
            /// <summary>
            /// The PDTO_WRFILE group (813171088 to 813171095) lists the file-path failure kinds.
            /// PDTO_RDFILE at 813171288 uses the same order for the same kinds and adds DECODE at
            /// 813171298.
            /// </summary>
            PDTO_WRFILE_OTHERS = 813171088,
            PDTO_WRFILE_NOPATH = 813171089,
            PDTO_WRFILE_OVPATH = 813171090,
            PDTO_WRFILE_NODIRC = 813171091,
            PDTO_WRFILE_NOFILE = 813171092,
            PDTO_WRFILE_NOAUTH = 813171093,
            PDTO_WRFILE_IVPATH = 813171094,
            PDTO_WRFILE_OPENED = 813171095,
            PDTO_WRUNIT_OTHERS = 813171188,
            PDTO_WRUNIT_WRFAIL = 813171189,
            PDTO_WRUNIT_ONESHT = 813171190,
            PDTO_RDFILE_OTHERS = 813171288,
            PDTO_RDFILE_NOPATH = 813171289,
            PDTO_RDFILE_OVPATH = 813171290,
            PDTO_RDFILE_NODIRC = 813171291,
            PDTO_RDFILE_NOFILE = 813171292,
            PDTO_RDFILE_NOAUTH = 813171293,
            PDTO_RDFILE_IVPATH = 813171294,
            PDTO_RDFILE_OPENED = 813171295,
            PDTO_RDFILE_DECODE = 813171298,
            PDTO_RDUNIT_OTHERS = 813171388,
            PDTO_RDUNIT_RDFAIL = 813171389,
            PDTO_RDUNIT_DECODE = 813171390,
            /// <summary>
            /// The PDTO_CRDATA and PDTO_CRHEAD groups (813171488 and 813171588) cover building data
            /// and header records. Several ERRSUP_PD message fields above carry the same names as
            /// members here.
            /// </summary>
            PDTO_CRDATA_OTHERS = 813171488,
            PDTO_CRDATA_MARSHA = 813171489,
            PDTO_CRDATA_HEADER = 813171490,
            PDTO_CRDATA_CRCBIN = 813171491,
            PDTO_CRDATA_CRCMU2 = 813171492,
            PDTO_CRHEAD_OTHERS = 813171588,
            PDTO_CRHEAD_GETVER = 813171589,
            PDTO_CRHEAD_GETDAY = 813171590,
            PDTO_CRHEAD_MARSHA = 813171591,
            /// <summary>
            /// The PDTO_DECODE group runs 813171688 to 813171691 for header and checksum checks
            /// during decoding.
            /// </summary>
            PDTO_DECODE_OTHERS = 813171688,
            PDTO_DECODE_IMAGIC = 813171689,
            PDTO_DECODE_ICRC32 = 813171690,
            PDTO_DECODE_USPVER = 813171691,
            PDTO_CCRC32_OTHERS = 813171788,
            PDTO_CCRC32_IVARGS = 811861069,
            PDTO_CRCTAB_OTHERS = 813171888,
            PDTO_ZIPENC_OTHERS = 813171988,
            PDTO_ZIPDEC_OTHERS = 813172088,
            PDTO_BYTEPD_OTHERS = 813172188,

            /// <summary>
            /// The PDUN groups start at 813236324 and step by 100, with _OTHERS codes ending in 24.
            /// PDUN_CRDATA runs 813236624 to 813236629.
            /// </summary>
            PDUN_UNITDA_OTHERS = 813236324,
            PDUN_WRUNIT_OTHERS = 813236424,
            PDUN_WRUNIT_WRFAIL = 813236425,
            PDUN_RDUNIT_OTHERS = 813236524,
            PDUN_RDUNIT_METHOD = 813236525,
            PDUN_CRDATA_OTHERS = 813236624,
            PDUN_CRDATA_GETVER = 813236625,
            PDUN_CRDATA_CREATE = 813236626,
            PDUN_CRDATA_MARSHA = 813236627,
            PDUN_CRDATA_CSUM32 = 813236628,
            PDUN_CRDATA_CONVER = 813236629,
            PDUN_CSUM_OTHERS   = 813236724,
            PDUN_CSUM_IARG     = 813236725,

            /// <summary>
            /// The PDCS groups start at 813301860 and step by 100, with _OTHERS codes ending in 60.
            /// PDCS_WRFILE (813302160 to 813302167) repeats the PDTO_WRFILE kinds in the same
            /// order.
            /// </summary>
            PDCS_CSVDAC_OTHERS = 813301860,
            PDCS_CEXIST_OTHERS = 813301960,
            PDCS_CEXIST_METHOD = 813301961,
            PDCS_CEMPTY_OTHERS = 813302060,
            PDCS_CEMPTY_UNKNOW = 813302061,
            PDCS_WRFILE_OTHERS = 813302160,
            PDCS_WRFILE_NOPATH = 813302161,
            PDCS_WRFILE_OVPATH = 813302162,
            PDCS_WRFILE_NODIRC = 813302163,
            PDCS_WRFILE_NOFILE = 813302164,
            PDCS_WRFILE_NOAUTH = 813302165,
            PDCS_WRFILE_IVPATH = 813302166,
            PDCS_WRFILE_OPENED = 813302167,
            PDCS_RDFILE_OTHERS = 813302260,
            PDCS_RDFILE_METHOD = 813302261,
            PDCS_CRDATA_OTHERS = 813302360,
            PDCS_CRDATA_CREATE = 813302361,
            PDCS_CV2CSV_OTHERS = 813302460,

            /// <summary>
            /// The PDHE codes start at 813826148. The GTL groups step by 100 from 813826848
            /// (GTLTBL) to 813830448 (GTLPIN), each with an _OTHERS code and a GETTBL code one
            /// above it.
            /// </summary>
            PDHE_HELPER_OTHERS = 813826148,
            PDHE_DATYPE_OTHERS = 813826248,
            PDHE_FLNAME_OTHERS = 813826348,
            PDHE_DIRPTH_OTHERS = 813826448,
            PDHE_PCRC32_OTHERS = 813826548,
            PDHE_GETPDA_OTHERS = 813826648,
            PDHE_GETPDA_NOTSET = 813826649,
            PDHE_SETPDA_OTHERS = 813826748,
            PDHE_GTLTBL_OTHERS = 813826848,
            PDHE_GTLTBL_NOTTBL = 813826849,
            PDHE_GTLDEV_OTHERS = 813826948,
            PDHE_GTLDEV_GETTBL = 813826949,
            PDHE_GTLTAG_OTHERS = 813827048,
            PDHE_GTLTAG_GETTBL = 813827049,
            PDHE_GTLCOM_OTHERS = 813827148,
            PDHE_GTLCOM_GETTBL = 813827149,
            PDHE_GTLSRV_OTHERS = 813827248,
            PDHE_GTLSRV_GETTBL = 813827249,
            PDHE_GTLATA_OTHERS = 813827348,
            PDHE_GTLATA_GETTBL = 813827349,
            PDHE_GTLFLD_OTHERS = 813827448,
            PDHE_GTLFLD_GETTBL = 813827449,
            PDHE_GTLJOB_OTHERS = 813827548,
            PDHE_GTLJOB_GETTBL = 813827549,
            PDHE_GTLJND_OTHERS = 813827648,
            PDHE_GTLJND_GETTBL = 813827649,
            PDHE_GTLTRG_OTHERS = 813827748,
            PDHE_GTLTRG_GETTBL = 813827749,
            PDHE_GTLTRM_OTHERS = 813827848,
            PDHE_GTLTRM_GETTBL = 813827849,
            PDHE_GTLTRH_OTHERS = 813827948,
            PDHE_GTLTRH_GETTBL = 813827949,
            PDHE_GTLTRA_OTHERS = 813828048,
            PDHE_GTLTRA_GETTBL = 813828049,
            PDHE_GTLTRC_OTHERS = 813828148,
            PDHE_GTLTRC_GETTBL = 813828149,
            PDHE_GTLTRU_OTHERS = 813828248,
            PDHE_GTLTRU_GETTBL = 813828249,
            PDHE_GTLACT_OTHERS = 813828348,
            PDHE_GTLACT_GETTBL = 813828349,
            PDHE_GTLDBC_OTHERS = 813828448,
            PDHE_GTLDBC_GETTBL = 813828449,
            PDHE_GTLALO_OTHERS = 813828548,
            PDHE_GTLALO_GETTBL = 813828549,
            PDHE_GTLWHE_OTHERS = 813828648,
            PDHE_GTLWHE_GETTBL = 813828649,
            PDHE_GTLORD_OTHERS = 813828748,
            PDHE_GTLORD_GETTBL = 813828749,
            PDHE_GTLDBN_OTHERS = 813828848,
            PDHE_GTLDBN_GETTBL = 813828849,
            PDHE_GTLOPE_OTHERS = 813828948,
            PDHE_GTLOPE_GETTBL = 813828949,
            PDHE_GTLEXC_OTHERS = 813829048,
            PDHE_GTLEXC_GETTBL = 813829049,
            PDHE_GTLEXN_OTHERS = 813829148,
            PDHE_GTLEXN_GETTBL = 813829149,
            PDHE_GTLNET_OTHERS = 813829248,
            PDHE_GTLNET_GETTBL = 813829249,
            PDHE_GTLNCH_OTHERS = 813829348,
            PDHE_GTLNCH_GETTBL = 813829349,
            /// <summary>
            /// The LocalVariable group keeps the step of 100 (813829448), so the neighbouring GTL
            /// groups did not need renumbering.
            /// </summary>
            PDHE_GTLLVA_OTHERS = 813829448,//GTLLVA(LocalVariable)　//2013/06/20：LocalVariableに対応するApを追加 ここから->
            PDHE_GTLLVA_GETTBL = 813829449,                       //<-2013/06/20：LocalVariableに対応するApを追加 ここまで
            PDHE_GTLGVA_OTHERS = 813829548,
            PDHE_GTLGVA_GETTBL = 813829549,
            PDHE_GTLSVA_OTHERS = 813829648,
            PDHE_GTLSVA_GETTBL = 813829649,
            PDHE_GTLBUF_OTHERS = 813829748,
            PDHE_GTLBUF_GETTBL = 813829749,
            PDHE_GTLBFR_OTHERS = 813829848,
            PDHE_GTLBFR_GETTBL = 813829849,
            PDHE_GTLBFN_OTHERS = 813829948,
            PDHE_GTLBFN_GETTBL = 813829949,
            PDHE_GTLSEC_OTHERS = 813830048,
            PDHE_GTLSEC_GETTBL = 813830049,
            PDHE_GTLUSR_OTHERS = 813830148,
            PDHE_GTLUSR_GETTBL = 813830149,
            PDHE_GTLCON_OTHERS = 813830248,
            PDHE_GTLCON_GETTBL = 813830249,
            PDHE_GTLLED_OTHERS = 813830348,
            PDHE_GTLLED_GETTBL = 813830349,
            PDHE_GTLPIN_OTHERS = 813830448,
            PDHE_GTLPIN_GETTBL = 813830449,

            /// <summary>
            /// The STL groups step by 100 from 813830548 to 813834148, each with a SETTBL code one
            /// above _OTHERS. Their list is close to the GTL list but not identical: STL ends with
            /// PRJ where GTL ends with PIN, so the two sets cannot be matched by a fixed offset.
            /// </summary>
            PDHE_STLTBL_OTHERS = 813830548,
            PDHE_STLTBL_NULTBL = 813830549,
            PDHE_STLTBL_NOTTBL = 813830550,
            PDHE_STLDEV_OTHERS = 813830648,
            PDHE_STLDEV_SETTBL = 813830649,
            PDHE_STLTAG_OTHERS = 813830748,
            PDHE_STLTAG_SETTBL = 813830749,
            PDHE_STLCOM_OTHERS = 813830848,
            PDHE_STLCOM_SETTBL = 813830849,
            PDHE_STLSRV_OTHERS = 813830948,
            PDHE_STLSRV_SETTBL = 813830949,
            PDHE_STLATA_OTHERS = 813831048,
            PDHE_STLATA_SETTBL = 813831049,
            PDHE_STLFLD_OTHERS = 813831148,
            PDHE_STLFLD_SETTBL = 813831149,
            PDHE_STLJOB_OTHERS = 813831248,
            PDHE_STLJOB_SETTBL = 813831249,
            PDHE_STLJND_OTHERS = 813831348,
            PDHE_STLJND_SETTBL = 813831349,
            PDHE_STLTRG_OTHERS = 813831448,
            PDHE_STLTRG_SETTBL = 813831449,
            PDHE_STLTRM_OTHERS = 813831548,
            PDHE_STLTRM_SETTBL = 813831549,
            PDHE_STLTRH_OTHERS = 813831648,
            PDHE_STLTRH_SETTBL = 813831649,
            PDHE_STLTRA_OTHERS = 813831748,
            PDHE_STLTRA_SETTBL = 813831749,
            PDHE_STLTRC_OTHERS = 813831848,
            PDHE_STLTRC_SETTBL = 813831849,
            PDHE_STLTRU_OTHERS = 813831948,
            PDHE_STLTRU_SETTBL = 813831949,
            PDHE_STLACT_OTHERS = 813832048,
            PDHE_STLACT_SETTBL = 813832049,
            PDHE_STLDBC_OTHERS = 813832148,
            PDHE_STLDBC_SETTBL = 813832149,
            PDHE_STLALO_OTHERS = 813832248,
            PDHE_STLALO_SETTBL = 813832249,
            PDHE_STLWHE_OTHERS = 813832348,
            PDHE_STLWHE_SETTBL = 813832349,
            PDHE_STLORD_OTHERS = 813832448,
            PDHE_STLORD_SETTBL = 813832449,
            PDHE_STLDBN_OTHERS = 813832548,
            PDHE_STLDBN_SETTBL = 813832549,
            PDHE_STLOPE_OTHERS = 813832648,
            PDHE_STLOPE_SETTBL = 813832649,
            PDHE_STLEXC_OTHERS = 813832748,
            PDHE_STLEXC_SETTBL = 813832749,
            PDHE_STLEXN_OTHERS = 813832848,
            PDHE_STLEXN_SETTBL = 813832849,
            PDHE_STLNET_OTHERS = 813832948,
            PDHE_STLNET_SETTBL = 813832949,
            PDHE_STLNCH_OTHERS = 813833048,
            PDHE_STLNCH_SETTBL = 813833049,
            /// <summary>
            /// The STL LocalVariable group at 813833148 keeps the same step of 100 as its
            /// neighbours.
            /// </summary>
            PDHE_STLLVA_OTHERS = 813833148,//STLLVA(LocalVariable)　//2013/06/20：LocalVariableに対応するApを追加 ここから->
            PDHE_STLLVA_SETTBL = 813833149,                       //<-2013/06/20：LocalVariableに対応するApを追加 ここまで
            PDHE_STLGVA_OTHERS = 813833248,
            PDHE_STLGVA_SETTBL = 813833249,
            PDHE_STLSVA_OTHERS = 813833348,
            PDHE_STLSVA_SETTBL = 813833349,
            PDHE_STLBUF_OTHERS = 813833448,
            PDHE_STLBUF_SETTBL = 813833449,
            PDHE_STLBFR_OTHERS = 813833548,
            PDHE_STLBFR_SETTBL = 813833549,
            PDHE_STLBFN_OTHERS = 813833648,
            PDHE_STLBFN_SETTBL = 813833649,
            PDHE_STLSEC_OTHERS = 813833748,
            PDHE_STLSEC_SETTBL = 813833749,
            PDHE_STLUSR_OTHERS = 813833848,
            PDHE_STLUSR_SETTBL = 813833849,
            PDHE_STLCON_OTHERS = 813833948,
            PDHE_STLCON_SETTBL = 813833949,
            PDHE_STLLED_OTHERS = 813834048,
            PDHE_STLLED_SETTBL = 813834049,
            PDHE_STLPRJ_OTHERS = 813834148,
            PDHE_STLPRJ_SETTBL = 813834149,

            /// <summary>
            /// From 813835048 the PDHE codes step by 10 instead of 100. For example, GADDAT is
            /// 813835048, SADDAT 813835058 and SADTBL 813835068, and SADTBL adds NULTBL and NOTTBL
            /// at +1 and +2.
            /// </summary>
            PDHE_GADDAT_OTHERS = 813835048,
            PDHE_SADDAT_OTHERS = 813835058,
            PDHE_SADTBL_OTHERS = 813835068,
            PDHE_SADTBL_NULTBL = 813835069,
            PDHE_SADTBL_NOTTBL = 813835070,
            PDHE_STAACS_OTHERS = 813835078,
            PDHE_STAACS_SETTBL = 813835079,
            PDHE_STADAD_OTHERS = 813835088,
            PDHE_STADAD_SETTBL = 813835089,
            PDHE_STAVER_OTHERS = 813835098,
            PDHE_STAVER_SETTBL = 813835099,
            /// <summary>
            /// The GADTBL, GTAACS, GTADAD and GTAVER groups continue the step of 10, from 813835108
            /// to 813835138.
            /// </summary>
            PDHE_GADTBL_OTHERS = 813835108,
            PDHE_GTAACS_OTHERS = 813835118,
            PDHE_GTAACS_GETTBL = 813835119,
            PDHE_GTADAD_OTHERS = 813835128,
            PDHE_GTADAD_GETTBL = 813835129,
            PDHE_GTAVER_OTHERS = 813835138,
            PDHE_GTAVER_GETTBL = 813835139,

            /// <summary>
            /// The GCS groups step by 100 from 813836048. The step breaks once: GCSBUF at 813838148
            /// is followed by GCSSEC at 813838448, so 813838248 and 813838348 are unused in this
            /// run.
            /// </summary>
            PDHE_GCSPRJ_OTHERS = 813836048,//GCSPRJ(Project)　//2013/06/20：Projectを取り扱うApを追加　ここから->
            PDHE_GCSJOB_OTHERS = 813836148,//GCSJOB(JOB)
            PDHE_GCSRTN_OTHERS = 813836248,//GCSRTN(RoutineProgram)
            PDHE_GCSTRG_OTHERS = 813836348,//GCSTRG(Trigger)
            PDHE_GCSACT_OTHERS = 813836448,//GCSACT(Action)
            PDHE_GCSOPE_OTHERS = 813836548,//GCSOPE(Operation)
            PDHE_GCSDBC_OTHERS = 813836648,//GCSDBC(DBConnection)
            PDHE_GCSDBN_OTHERS = 813836748,//GCSDBN(DBConnection_string)
            PDHE_GCSALO_OTHERS = 813836848,//GCSALO(AlarmObserved)
            PDHE_GCSWHE_OTHERS = 813836948,//GCSWHE(where)
            PDHE_GCSORD_OTHERS = 813837048,//GCSORD(order by)
            PDHE_GCSEXT_OTHERS = 813837148,//GCSEXT(External)
            PDHE_GCSDEV_OTHERS = 813837248,//GCSDEV(Device)
            PDHE_GCSTAG_OTHERS = 813837348,//GCSTAG(Tag)
            PDHE_GCSCOM_OTHERS = 813837448,//GCSCOM(Comment)
            PDHE_GCSSRV_OTHERS = 813837548,//GCSSRV(Server)
            PDHE_GCSATA_OTHERS = 813837648,//GCSATA(Analog2Tag)
            PDHE_GCSFLD_OTHERS = 813837748,//GCSFLD(Filed)
            PDHE_GCSNET_OTHERS = 813837848,//GCSNET(Network)
            PDHE_GCSLVA_OTHERS = 813837948,//GCSLVA(LocalVariable)
            PDHE_GCSGVA_OTHERS = 813838048,//GCSGVA(GlobalVariable)
            PDHE_GCSBUF_OTHERS = 813838148,//GCSBUF(Buffer)
            PDHE_GCSSEC_OTHERS = 813838448,//GCSSEC(SecurityProfile)
            PDHE_GCSUSR_OTHERS = 813838548,//GCSUSR(User)
            PDHE_GCSLED_OTHERS = 813838648,//GCSLED(LedControl)　//<-2013/06/20：Projectを取り扱うApを追加　ここまで

            /// <summary>
            /// The GUN groups start at 813846048 and step by 100. A few groups add one specific
            /// code one above _OTHERS, for example PDHE_GUNTRG_REALEX at 813847049.
            /// </summary>
            PDHE_GUNACC_OTHERS = 813846048,
            PDHE_GUNNET_OTHERS = 813846148,
            PDHE_GUNLVM_OTHERS = 813846248,
            PDHE_GUNGVM_OTHERS = 813846348,
            PDHE_GUNLED_OTHERS = 813846448,

            PDHE_GUNJOP_OTHERS = 813846548,
            PDHE_GUNSRV_OTHERS = 813846648,
            PDHE_GUNAPV_OTHERS = 813846748,
            PDHE_GUNPRJ_OTHERS = 813846848,
            PDHE_GUNJOB_OTHERS = 813846948,
            PDHE_GUNTRG_OTHERS = 813847048,
            PDHE_GUNTRG_REALEX = 813847049,
            PDHE_GUNBUF_OTHERS = 813847148,
            PDHE_GUNTJT_OTHERS = 813847248,
            PDHE_GUNCOM_OTHERS = 813847348,
            /// <summary>
            /// PDHE_GUNCOM_EDEVCD (813847349) is the one specific code of the GUNCOM group.
            /// </summary>
            PDHE_GUNCOM_EDEVCD = 813847349,

            PDHE_GUNTAG_OTHERS = 813847448,   //GUNTAG
            PDHE_GUNDEV_OTHERS = 813847548,   //GUNDEV
            PDHE_GUNACT_OTHERS = 813847648,   //GUNACT

            PDHE_GUNFAN_OTHERS = 813847748,   //GUNFAN
            /// <summary>
            /// PDHE_GUNFAN_REALEX sits one above GUNFAN_OTHERS, the same way GUNTRG_REALEX does.
            /// </summary>
            PDHE_GUNFAN_REALEX = 813847749,   //GUNFAN_ERR

            /// <summary>
            /// RDN, DB, SP, OP and EX related groups continue the step of 100 from 813847848 to
            /// 813849048 without a gap.
            /// </summary>
            PDHE_GUNRDN_OTHERS = 813847848,
            PDHE_CDBRDN_OTHERS = 813847948,
            PDHE_CSPRDN_OTHERS = 813848048,
            PDHE_COPRDN_OTHERS = 813848148,
            PDHE_CEXRDN_OTHERS = 813848248,

            PDHE_GUNACP_OTHERS = 813848348,
            PDHE_AUNDBC_OTHERS = 813848448,
            PDHE_AUNSPP_OTHERS = 813848548,
            PDHE_AUNOPP_OTHERS = 813848648,
            PDHE_AUNEXP_OTHERS = 813848748,
            PDHE_GUNVAR_OTHERS = 813848848,
            PDHE_GUNVRY_OTHERS = 813848948,
            PDHE_SUNNOV_OTHERS = 813849048,

            /// <summary>
            /// The GUN...I groups run 813849148 to 813849948, the last step-of-100 block before the
            /// jump to 813856048.
            /// </summary>
            PDHE_GUNJOI_OTHERS = 813849148,
            PDHE_GUNTGI_OTHERS = 813849248,
            PDHE_GUNCOI_OTHERS = 813849348,
            PDHE_GUNDVI_OTHERS = 813849448,
            PDHE_GUNLVI_OTHERS = 813849548,
            PDHE_GUNGVI_OTHERS = 813849648,
            PDHE_GUNSVI_OTHERS = 813849748,
            PDHE_GUNTRI_OTHERS = 813849848,
            PDHE_GUNBFI_OTHERS = 813849948,

            /// <summary>
            /// GLDATE, GPDVER and RSTVRF start a new block at 813856048 and step by 100 from there.
            /// </summary>
            PDHE_GLDATE_OTHERS = 813856048,
            PDHE_GPDVER_OTHERS = 813856148,
            PDHE_RSTVRF_OTHERS = 813856248,

            /// <summary>
            /// The UTDC codes are a separate series from 818413668, stepping by 100. Only the two
            /// DBCD groups add a specific code, OVFLOW, one above their _OTHERS.
            /// </summary>
            UTDC_UNIXT1_OTHERS = 818413668,
            UTDC_UNIXT2_OTHERS = 818413768,
            UTDC_TOUNIX_OTHERS = 818413868,
            UTDC_B64SJI_OTHERS = 818413968,
            UTDC_B64U16_OTHERS = 818414068,
            UTDC_DBCD16_OTHERS = 818414168,
            /// <summary>
            /// UTDC_DBCD16_OVFLOW is 818414169, one above UTDC_DBCD16_OTHERS. UTDC_DBCD32_OVFLOW
            /// follows the same rule at 818414269.
            /// </summary>
            UTDC_DBCD16_OVFLOW = 818414169,
            UTDC_DBCD32_OTHERS = 818414268,
            UTDC_DBCD32_OVFLOW = 818414269,
        }
        //2013/01/21：フォルダパス不整合エラー対応 ここ←

    }
}
