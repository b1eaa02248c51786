/*
 * Lists the codes used on the unit side, mostly Byte values, with some Int32, UInt16 and SByte
 * groups. Many groups mirror a Tool.Code group but renumber it, often from 0 instead of 1, so tool
 * values are translated by name rather than copied. Where NOT_SET shares 0 with a real choice, as
 * with CONTINUE in NO_TARGET_BEHAVIOR, a stored 0 reads as that choice. Flag holds the unit's byte
 * flags, and TableID the table ids of the unit configuration file.
 */
using System;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Values
{
    static partial class PD
    {
        static partial class Unit
        {
            public static class Code
            {
                ////////////////////////////////////////////////////////////
                // 各区分値
                ////////////////////////////////////////////////////////////
                public static class ACCESS_TYPE
                {
                    public const Byte SERVICE = 1;
                    public const Byte DIRECT = 2;
                }

                /// <summary>
                /// NOT_SET is 255, the top of the Byte range, and 253 and 254 mark the start and
                /// end of a transaction. Neither of those two has a value in Tool.Code.ACTION_TYPE.
                /// </summary>
                public static class ACTION_TYPE
                {
                    public const Byte EXTERNAL_COM = 1;
                    public const Byte DB_COM = 2;
                    public const Byte OPERATION = 3;
                    public const Byte TRANSACTION_START = 253;
                    public const Byte TRANSACTION_END = 254;
                    public const Byte NOT_SET = 255;
                }

                /// <summary>
                /// SByte, so EVERY can be -1. END is 0 here, whereas Tool.Code.TIME.END is 99.
                /// APPOINT_HOUR, APPOINT_MINUTE and APPOINT_MONTH define only EVERY.
                /// </summary>
                public static class APPOINT_DATE
                {
                    public const SByte EVERY = -1;
                    public const SByte END = 0;
                }

                public static class APPOINT_HOUR
                {
                    public const SByte EVERY = -1;
                }

                public static class APPOINT_MINUTE
                {
                    public const SByte EVERY = -1;
                }

                public static class APPOINT_MONTH
                {
                    public const SByte EVERY = -1;
                }

                /// <summary>
                /// 可変長データの配置方法
                /// </summary>
                public static class ARRAY_TYPE
                {
                    /// <summary>
                    /// Values 0 to 2 match Tool.Code.ARRAY_TYPE; 3 exists only on this side.
                    /// </summary>
                    public const Byte NOT_SET = 0;
                    public const Byte SEQUENTIAL = 1;
                    public const Byte BLOCK = 2;

                    /// <summary>
                    /// シーケンシャル配置(高速)
                    /// </summary>
                    public const Byte SEQUENTIAL_HIGHSPEED = 3;
                }

                /// <summary>
                /// 変更先
                /// </summary>
                public static class CHANGE_STATE
                {
                    public const Byte NOT_SET = 0;
                    public const Byte STOP = 1;
                    public const Byte RUN = 2;
                    public const Byte PAUSE = 3;
                }

                /// <summary>
                /// Int32 and 0-based, with no NOT_SET, so 0 is SELECT and a default-initialized int
                /// reads as SELECT. Compared with Tool.Code.COMMUNICATION_TYPE, INSERT 2 and DELETE
                /// 4 keep their numbers and the other codes move.
                /// </summary>
                public static class COMMUNICATION_TYPE
                {
                    /// <summary>
                    /// SELECT
                    /// </summary>
                    public const Int32 SELECT = 0;

                    /// <summary>
                    /// UPDATE
                    /// </summary>
                    public const Int32 UPDATE = 1;

                    /// <summary>
                    /// INSERT
                    /// </summary>
                    public const Int32 INSERT = 2;

                    /// <summary>
                    /// MULTI_SELECT
                    /// </summary>
                    public const Int32 MULTI_SELECT = 3;

                    /// <summary>
                    /// DELETE
                    /// </summary>
                    public const Int32 DELETE = 4;

                    /// <summary>
                    /// STORED_PROCEDURE
                    /// </summary>
                    public const Int32 STORED_PROCEDURE = 5;

                    /// <summary>
                    /// MULTI_INSERT
                    /// </summary>
                    public const Int32 MULTI_INSERT = 6;
                }


                /// <summary>
                /// 比較タイプ
                /// </summary>
                public static class COMPARING_TYPE
                {
                    /// <summary>
                    /// EQUAL 1 and NOT_EQUAL 2 match Tool.Code.COMPARING_CONDITION. For a tool
                    /// value v from 3 to 6, the unit value is 9 - v; for example, LESS_THAN is 4
                    /// there and 5 here, and GRATER_THAN is 3 there and 6 here.
                    /// </summary>
                    public const Byte NOT_SET = 0;
                    public const Byte EQUAL = 1;
                    public const Byte NOT_EQUAL = 2;
                    public const Byte NOT_GRATER_THAN = 3;
                    public const Byte NOT_LESS_THAN = 4;
                    public const Byte LESS_THAN = 5;
                    public const Byte GRATER_THAN = 6;
                }

                public static class CYCLE_TYPE
                {
                    public const Byte TIME_OF_UNIT = 0;
                    public const Byte TIME_OF_DAY = 1;
                }

                /// <summary>
                /// データ分類区分
                /// </summary>
                public static class DATA_CLASS
                {
                    /// <summary>
                    /// Numbered 0 to 10 rather than grouped by hundreds as in Tool.Code.DATA_CLASS.
                    /// For example, CONST is 2 and GLOBAL_VAR is 4 here, against 101 and 2 there.
                    /// </summary>
                    public const Byte NOT_SET = 0;
                    public const Byte DEVICE_TAG = 1;
                    public const Byte CONST = 2;
                    public const Byte SYSTEM_VAR = 3;
                    public const Byte GLOBAL_VAR = 4;
                    public const Byte FAILED_ACTION = 5;
                    public const Byte DATE_STRING = 6;

                    /// <summary>
                    /// MonitoringValue
                    /// </summary>
                    public const Byte LAST_VALUE = 5;

                    /// <summary>
                    /// ローカル変数
                    /// </summary>
                    public const Byte LOCAL_VAR = 7;

                    /// <summary>
                    /// トリガ条件満足時刻(日付)
                    /// </summary>
                    public const Byte TRIGGER_SATISFIED_TIME = 8;

                    /// <summary>
                    /// ジョブ開始時刻(日付)
                    /// </summary>
                    public const Byte JOB_START_TIME = 9;

                    /// <summary>
                    /// サーバ時刻(日付)
                    /// </summary>
                    public const Byte TRIGGER_MONITORING_TIME = 10;
                }


                /// <summary>
                /// 値の種類(アクションパラメータ用)
                /// </summary>
                public static class DATA_CLASS_ACTPARAM
                {
                    /// <summary>
                    /// A separate numbering for action parameters. LOCAL_VAR is 1 and DEVICE_TAG is
                    /// 4 here, against 7 and 1 in DATA_CLASS, and constants are split into
                    /// CONST_STRING 5 and CONST_VALUE 6. The same kind of source therefore gets a
                    /// different byte depending on which group a record uses.
                    /// </summary>
                    public const Byte NOT_SET = 0;
                    public const Byte LOCAL_VAR = 1;
                    public const Byte GLOBAL_VAR = 2;
                    public const Byte SYSTEM_VAR = 3;
                    public const Byte DEVICE_TAG = 4;
                    public const Byte CONST_STRING = 5;
                    public const Byte CONST_VALUE = 6;
                    public const Byte DATE = 7;
                    public const Byte SERVER_SERVICE = 8;   // 外部通信のみで使用
                    public const Byte DATE_STRING = 9;
                }

                /// <summary>
                /// データ分類区分
                /// </summary>
                public static class DATA_CLASS_NOTICE
                {
                    /// <summary>
                    /// Only three values, and every variable kind shares VAR 2, so the byte alone
                    /// does not say whether a variable is local, global or system.
                    /// </summary>
                    public const Byte NOT_SET = 0;
                    public const Byte DEVICE_TAG = 1;
                    public const Byte VAR = 2;
                }

                /// <summary>
                /// 各機能で共通で参照するデータ型の区分
                /// </summary>
                public static class DATA_TYPE
                {
                    /// <summary>
                    /// 未設定
                    /// </summary>
                    public const Byte NOT_SET = 0;

                    /// <summary>
                    /// bit型
                    /// </summary>
                    public const Byte BIT = 1;

                    /// <summary>
                    /// ワード型
                    /// </summary>
                    public const Byte WORD = 2;

                    /// <summary>
                    /// 符号なしワード型
                    /// </summary>
                    public const Byte UWORD = 3;

                    /// <summary>
                    /// ダブルワード型
                    /// </summary>
                    public const Byte DWORD = 4;

                    /// <summary>
                    /// 符号なしダブルワード型
                    /// </summary>
                    public const Byte UDWORD = 5;

                    /// <summary>
                    /// 単精度浮動小数型
                    /// </summary>
                    public const Byte SINGLE = 6;

                    /// <summary>
                    /// 倍精度浮動小数型
                    /// </summary>
                    public const Byte DOUBLE = 7;

                    /// <summary>
                    /// BCD16bit型
                    /// </summary>
                    public const Byte BCD16 = 8;

                    /// <summary>
                    /// BCD32bit型
                    /// </summary>
                    public const Byte BCD32 = 9;

                    /// <summary>
                    /// Unicode文字列
                    /// </summary>
                    public const Byte UNICODE = 10;

                    /// <summary>
                    /// Shift_JIS文字列
                    /// </summary>
                    public const Byte SJIS = 11;

                    /// <summary>
                    /// 日付(タイムゾーン付)
                    /// </summary>
                    public const Byte DATE_TZ = 12;
                }

                /// <summary>
                /// These patterns use their own tokens (YYYY, MM, DD, hh, mm, ss, runs of f,
                /// OFFSET), not .NET custom format strings. .NET has no YYYY or DD specifier and
                /// reads hh as a 12-hour clock, so handing a pattern to DateTime.ToString as it
                /// stands would not give the layout its name describes. Within each family the
                /// UNKNOWN strings equal the plain date strings, ORACLE uses no separators,
                /// SQLSERVER has six fraction digits and MYSQL and POSTGRESQL have three, and
                /// ACCESS has no DECIMAL form.
                /// </summary>
                public static class DATETIME_FORMAT
                {
                    ////////////////////////////////////////////////////////////
                    // ORACLE DATETIME データ型日付変換書式の値
                    ////////////////////////////////////////////////////////////
                    /// <summary>
                    /// ORACLE　日付型(タイムゾーン付)の小数部を含む日付変換書式
                    /// </summary>
                    public const String ORACLE_DATETZ_DECIMAL = "YYYYMMDDhhmmssffffffOFFSET";

                    /// <summary>
                    /// ORACLE　日付型(タイムゾーン付)日付変換書式
                    /// </summary>
                    public const String ORACLE_DATETZ = "YYYYMMDDhhmmssOFFSET";

                    /// <summary>
                    /// ORACLE　日付型の小数部を含む日付変換書式
                    /// </summary>
                    public const String ORACLE_DATE_DECIMAL = "YYYYMMDDhhmmssffffff";

                    /// <summary>
                    /// ORACLE　日付型日付変換書式
                    /// </summary>
                    public const String ORACLE_DATE = "YYYYMMDDhhmmss";

                    /// <summary>
                    /// ORACLE　日付型日付(不明)の小数部を含む日付変換書式
                    /// </summary>
                    public const String ORACLE_UNKNOWN_DECIMAL = "YYYYMMDDhhmmssffffff";

                    /// <summary>
                    /// ORACLE　日付型日付(不明)日付変換書式
                    /// </summary>
                    public const String ORACLE_UNKNOWN = "YYYYMMDDhhmmss";

                    ////////////////////////////////////////////////////////////
                    // SQLSERVER DATETIME データ型日付変換書式の値
                    ////////////////////////////////////////////////////////////
                    /// <summary>
                    /// SQLSERVER　日付型(タイムゾーン付)の小数部を含む日付変換書式
                    /// </summary>
                    public const String SQLSERVER_DATETZ_DECIMAL = "YYYY-MM-DDThh:mm:ss.ffffffOFFSET";

                    /// <summary>
                    /// SQLSERVER　日付型(タイムゾーン付)日付変換書式
                    /// </summary>
                    public const String SQLSERVER_DATETZ = "YYYY-MM-DDThh:mm:ssOFFSET";

                    /// <summary>
                    /// SQLSERVER　日付型の小数部を含む日付変換書式
                    /// </summary>
                    public const String SQLSERVER_DATE_DECIMAL = "YYYY-MM-DD hh:mm:ss.ffffff";

                    /// <summary>
                    /// SQLSERVER　日付型日付変換書式
                    /// </summary>
                    public const String SQLSERVER_DATE = "YYYY-MM-DD hh:mm:ss";

                    /// <summary>
                    /// SQLSERVER　日付型日付(不明)の小数部を含む日付変換書式
                    /// </summary>
                    public const String SQLSERVER_UNKNOWN_DECIMAL = "YYYY-MM-DD hh:mm:ss.ffffff";

                    /// <summary>
                    /// SQLSERVER　日付型日付(不明)日付変換書式
                    /// </summary>
                    public const String SQLSERVER_UNKNOWN = "YYYY-MM-DD hh:mm:ss";

                    ////////////////////////////////////////////////////////////
                    // ACCESS DATETIME データ型日付変換書式の値
                    ////////////////////////////////////////////////////////////

                   /// <summary>
                   /// ACCESS　日付型日付変換書式
                   /// </summary>
                    public const String ACCESS_DATE = "YYYY-MM-DD hh:mm:ss";

                    /// <summary>
                    /// ACCESS　日付型日付(不明)日付変換書式
                    /// </summary>
                    public const String ACCESS_UNKNOWN = "YYYY-MM-DD hh:mm:ss";

                    ////////////////////////////////////////////////////////////
                    // MYSQL DATETIME データ型日付変換書式の値
                    ////////////////////////////////////////////////////////////
                    /// <summary>
                    /// MYSQL　日付型の小数部を含む日付変換書式
                    /// </summary>
                    public const String MYSQL_DATE_DECIMAL = "YYYY-MM-DD hh:mm:ss.fff";

                    /// <summary>
                    /// MYSQL　日付型日付変換書式
                    /// </summary>
                    public const String MYSQL_DATE = "YYYY-MM-DD hh:mm:ss";

                    /// <summary>
                    /// MYSQL　日付型日付(不明)の小数部を含む日付変換書式
                    /// </summary>
                    public const String MYSQL_UNKNOWN_DECIMAL = "YYYY-MM-DD hh:mm:ss.fff";

                    /// <summary>
                    /// MYSQL　日付型日付(不明)日付変換書式
                    /// </summary>
                    public const String MYSQL_UNKNOWN = "YYYY-MM-DD hh:mm:ss";

                    ////////////////////////////////////////////////////////////
                    // POSTGRESQL DATETIME データ型日付変換書式の値
                    ////////////////////////////////////////////////////////////

                    /// <summary>
                    /// POSTGRESQL　日付型の小数部を含む日付変換書式
                    /// </summary>
                    public const String POSTGRESQL_DATE_DECIMAL = "YYYY-MM-DD hh:mm:ss.fff";

                    /// <summary>
                    /// POSTGRESQL　日付型日付変換書式
                    /// </summary>
                    public const String POSTGRESQL_DATE = "YYYY-MM-DD hh:mm:ss";

                    /// <summary>
                    /// POSTGRESQL　日付型日付(不明)の小数部を含む日付変換書式
                    /// </summary>
                    public const String POSTGRESQL_UNKNOWN_DECIMAL = "YYYY-MM-DD hh:mm:ss.fff";

                    /// <summary>
                    /// POSTGRESQL　日付型日付(不明)日付変換書式
                    /// </summary>
                    public const String POSTGRESQL_UNKNOWN = "YYYY-MM-DD hh:mm:ss";
                }

                /// <summary>
                /// Int32 values 0 to 8, the same numbers as the date elements of
                /// Tool.Code.SRC2_DATA_ID, so for these names a value passes across unchanged.
                /// </summary>
                public static class DATE_ELEMENT
                {
                    public const Int32 NOT_SET = 0;
                    public const Int32 YEAR = 1;
                    public const Int32 MONTH = 2;
                    public const Int32 DAY = 3;
                    public const Int32 HOUR = 4;
                    public const Int32 MINUTE = 5;
                    public const Int32 SECOND = 6;
                    public const Int32 MILLISECOND = 7;
                    public const Int32 TIMEZONE = 8;
                }

                public static class DATE_SUB_CLASS
                {
                    /// <summary>
                    /// Values 0 to 3, with SERVER_TIME at 0. Tool.Code.DATA_CLASS numbers the same
                    /// four names 205, 203, 204 and 207, in a different order.
                    /// </summary>
                    public const Byte SERVER_TIME = 0;
                    public const Byte TRIGGER_SATISFIED_TIME = 1;
                    public const Byte JOB_START_TIME = 2;
                    public const Byte TRIGGER_MONITORING_TIME = 3;
                }

                /// <summary>
                /// DBバッファリング設定
                /// </summary>
                public static class DB_BUFFERING
                {
                    /// <summary>
                    /// DBバッファリング（無効）
                    /// </summary>
                    public const Byte DISABLE = 255;        // 0xFF
                    
                    /// <summary>
                    /// DBバッファリング（有効_回復方法１）
                    /// </summary>
                    public const Byte ENABLE_1 = 0x00;

                    /// <summary>
                    /// DBバッファリング（有効_回復方法２）
                    /// </summary>
                    public const Byte ENABLE_2 = 0x01;
                }
                
                /// <summary>
                /// DBバッファリング動作設定
                /// </summary>
                public static class DB_BUFFERING_BEHAVIOR
                {
                    /// <summary>
                    /// There is no value 1. EXEC_POST_ROUTINE 2 and END_JOB 3 equal the same names
                    /// in FAILED_BEHAVIOR.
                    /// </summary>
                    public const Byte NOT_SET = 0;
                    public const Byte EXEC_POST_ROUTINE = 2;
                    public const Byte END_JOB = 3;
                }


                ////////////////////////////////////////////////////////////
                // ダイアログDB再送設定のタブで指定する再送トリガ
                ////////////////////////////////////////////////////////////
                /// <summary>
                /// ダイアログDB再送設定のタブで指定する再送トリガ
                /// </summary>
                public static class DB_BUFFER_RESEND_TRIGGER
                {
                    /// <summary>
                    /// 手動
                    /// </summary>
                    public const Int32 MANUAL = 0;

                    /// <summary>
                    /// 指定時刻
                    /// </summary>
                    public const Int32 APPOINT = 1;

                    /// <summary>
                    /// 自動直後
                    /// </summary>
                    public const Int32 IMMIDIATE = 2;
                }

                ////////////////////////////////////////////////////////////
                // ダイアログDB再送設定のタブで指定する再送順序
                ////////////////////////////////////////////////////////////
                /// <summary>
                /// ダイアログDB再送設定のタブで指定する再送順序
                /// </summary>
                public static class DB_BUFFER_SEND_ORDER
                {
                    /// <summary>
                    /// NOT_SET and BUFFERING_DATA_FIRST share 0, so an order that was never set
                    /// reads as BUFFERING_DATA_FIRST.
                    /// </summary>
                    public const Int32 NOT_SET = 0;
                    /// <summary>
                    /// 新しいデータ最後順
                    /// </summary>
                    public const Int32 BUFFERING_DATA_FIRST = 0;

                    /// <summary>
                    /// 新しいデータ最初順
                    /// </summary>
                    public const Int32 NEW_DATA_FIRST = 1;
                }

                /// <summary>
                /// DBタイプ
                /// </summary>
                public static class DB_TYPE
                {
                    // ORACLE
                    public const UInt16 NOT_SET = 0;
                    /// <summary>
                    /// The hundreds digit is the family, 1 ORACLE through 5 POSTGRESQL, and the low
                    /// digits count versions from 0. Unlike Tool.Code.DB_TYPE, each family's codes
                    /// are declared together and in ascending order.
                    /// </summary>
                    public const UInt16 ORACLE_11G = 100;
                    public const UInt16 ORACLE_12C = 101;
                    public const UInt16 ORACLE_18C = 102;

                    // SQLSERVER
                    public const UInt16 SQLSERVER_2008 = 200;
                    public const UInt16 SQLSERVER_2012 = 201;
                    public const UInt16 SQLSERVER_2014 = 202;
                    public const UInt16 SQLSERVER_2016 = 203;
                    public const UInt16 SQLSERVER_2017 = 204;

                    // ACCESS
                    public const UInt16 ACCESS_2010 = 300;
                    public const UInt16 ACCESS_2013 = 301;
                    public const UInt16 ACCESS_2016 = 302;

                    // MYSQL
                    public const UInt16 MYSQL = 400;

                    // POSTGRESQL
                    public const UInt16 POSTGRESQL = 500;
                }

                /// <summary>
                /// マルチLEDのデフォルト表示
                /// </summary>
                public static class DEFAULT_DISPLAY
                {
                    /// <summary>
                    /// No NOT_SET, so 0x00 is USR.
                    /// </summary>
                    public const Byte USR = 0x00;
                    public const Byte ENO = 0x01;
                    public const Byte IP1 = 0x02;
                    public const Byte IP2 = 0x03;
                    public const Byte BUF1 = 0x04;
                    public const Byte BUF2 = 0x05;
                }

                //  観測値初期値(日付) 付隔情報機能用追加
                public static class DEFAULT_TYPE
                {
                    /// <summary>
                    /// Its own numbering for default values. DWORD 1, UDWORD 2, DOUBLE 3 and
                    /// UNICODE 4 differ from the DATA_TYPE numbers 4, 5, 7 and 10, and codes 5 to 9
                    /// name kinds that are not data types.
                    /// </summary>
                    public const Byte NOT_SET = 0;
                    public const Byte DWORD = 1;
                    public const Byte UDWORD = 2;
                    public const Byte DOUBLE = 3;
                    public const Byte UNICODE = 4;
                    public const Byte TRIGGER_DATE = 5;
                    public const Byte JOB_START_DATE = 6;
                    public const Byte DATE_STRING = 7;
                    public const Byte STRING_OVER = 8;
                    public const Byte TRIGGER_MONITORING_TIME = 9;
                }

                public static class DEVICE_TAG_RW
                {
                    /// <summary>
                    /// READ 1 and WRITE 2, with 0 as NOT_SET. This is a different scheme from
                    /// Flag.WRITE_PERMISSION, where 0 is READ_ONLY.
                    /// </summary>
                    public const Byte NOT_SET = 0;
                    public const Byte READ = 1;
                    public const Byte WRITE = 2;
                }

                /// <summary>
                /// Codes 0 to 5 equal Tool.Code.DEVICE_TYPE; the QCPU code is named QCPU_QMODE
                /// here.
                /// </summary>
                public static class DEVICE_TYPE
				{
					public const Byte NOT_SET   = 0;
					public const Byte RCPU      = 1;
					public const Byte QCPU_QMODE = 2;
					public const Byte LCPU      = 3;
                    public const Byte FX5CPU    = 4;
                    public const Byte FXCPU     = 5;
					/// <summary>
					/// One code covers the whole RALLEVIK range in Tool.Code (50000 to 50999).
					/// </summary>
					public const Byte RALLEVIK       = 200;
				}

				/// <summary>
				/// 失敗時動作
				/// </summary>
				public static class FAILED_BEHAVIOR
				{
                    public const Byte NOT_SET = 0;
                    public const Byte EXEC_MAIN_ROUTINE = 1;
                    public const Byte EXEC_POST_ROUTINE = 2;
                    public const Byte END_JOB = 3;
				}

				/// <summary>
				/// 失敗通知
				/// </summary>
				public static class FAILED_NOTICE
				{
					public const Byte NOT_SET = 0;
					public const Byte PRE = 1;
					public const Byte MAIN = 2;
					public const Byte POST = 3;
					public const Byte DB_BUFFERING = 4;
				}

				/// <summary>
				/// フィールドのデータ型
				/// </summary>
				public static class FIELD_DATA_TYPE
				{
                    // 通知情報機能用
                    public const Byte NOT_SET = DATA_TYPE.NOT_SET;
					/// <summary>
					/// 整数
					/// </summary>
					public const Byte INTEGER = 1;

					/// <summary>
					/// 浮動小数点
					/// </summary>
					public const Byte REAL = 2;

					/// <summary>
					/// ユニコード文字型
					/// </summary>
					public const Byte UNICODE = 3;

					/// <summary>
					/// 日時
					/// </summary>
					public const Byte DATE = 4;

					/// <summary>
					/// 日時(タイムゾーン付)
					/// </summary>
					public const Byte DATE_TZ = 5;

					/// <summary>
					/// 文字型
					/// </summary>
					public const Byte STRING_CHAR = 6;

                    /// <summary>
                    /// フラクタル浮動小数点
                    /// </summary>
                    public const Byte REAL_FIXED = 7;
				}

				/// <summary>
				/// 入出力説明
				/// </summary>
				public static class INOUT_TYPE
				{
					public const Byte NOT_SET = 0;
					public const Byte IN      = 1;
					public const Byte OUT     = 2;
					public const Byte INOUT   = 3;
				}

				/// <summary>
				/// インターバル時間の単位
				/// </summary>
				public static class INTERVAL_UNIT
				{
					public const Byte NOT_SET = 0;
					public const Byte SECOND  = 1;
					public const Byte MINUTE  = 2;
					public const Byte HOUR    = 3;
				}

				/// <summary>
				/// IPアドレスバージョン
				/// </summary>
				public static class IP_VERSION
				{
                    public const Byte NOT_SET = 0;
					public const Byte V4 = 1;
					public const Byte V6 = 2;
				}

                /// <summary>
                /// NOT_SET and ONLY_TRIGGER_DATA share 0, so an unset target reads as
                /// ONLY_TRIGGER_DATA. Tool.Code values 1 and 2 become 0 and 1.
                /// </summary>
                public static class MONITORING_TARGET
                {
                    public const Byte NOT_SET = 0;
                    public const Byte ONLY_TRIGGER_DATA = 0;
                    public const Byte ALL_JOB_DATA = 1;
                }

                /// <summary>
                /// COMPARE 1, HANDSHAKE 2 and VALUE_CHANGED 3. Tool.Code.CONDITION_TYPE instead
                /// lists HANDSHAKE 5 and VALUE_CHANGED 6 as condition types of their own.
                /// </summary>
                public static class MONITORING_TYPE
                {
                    public const Byte NOT_SET = 0;
                    public const Byte COMPARE = 1;
                    public const Byte HANDSHAKE = 2;
                    public const Byte VALUE_CHANGED = 3;
                }

				public static class MULTI_CPU
				{
					/// <summary>
					/// 未設定
					/// </summary>
					public const Byte NOT_SET = 0;

					/// <summary>
					/// 実CPU1
					/// </summary>
					public const Byte CPU1 = 1;

					/// <summary>
					/// 実CPU2
					/// </summary>
					public const Byte CPU2 = 2;

					/// <summary>
					/// 実CPU3
					/// </summary>
					public const Byte CPU3 = 3;

					/// <summary>
					/// 実CPU4
					/// </summary>
					public const Byte CPU4 = 4;
				}

                /// <summary>
                /// 対象なし時動作設定
                /// </summary>
                public static class NO_TARGET_BEHAVIOR
                {
                    /// <summary>
                    /// NOT_SET and CONTINUE share 0, so an unset behavior reads as CONTINUE.
                    /// Tool.Code.NO_TARGET_BEHAVIOR numbers its three choices 1 to 3, each one
                    /// above these by position.
                    /// </summary>
                    public const Byte NOT_SET = 0;
                    public const Byte CONTINUE = 0;
                    public const Byte FAILED = 1;
                    public const Byte INTERRUPTED = 2;
                }

                public static class OPERATION_TYPE
				{
					/// <summary>
					/// Each value packs a category into the upper 16 bits and an index into the
					/// lower 16. value &gt;&gt; 16 gives 1 for ADD to MOD, 2 for the string codes,
					/// 3 for AND to LSHIFT, 4 for the date codes, 5 for the conversions and 6 for
					/// the ASSIGN_ codes, and value &amp; 0xFFFF gives the index. For example,
					/// RSHIFT 0x00030004 is category 3, index 4, and NOT_SET 0 has category 0.
					/// </summary>
					public const Int32 NOT_SET = 0x00000000;
					/// <summary>
					/// 加算演算
					/// </summary>
					public const Int32 ADD = 0x00010001;

					/// <summary>
					/// 減算演算
					/// </summary>
					public const Int32 SUB = 0x00010002;

					/// <summary>
					/// 乗算演算
					/// </summary>
					public const Int32 MUL = 0x00010003;

					/// <summary>
					/// 除算演算(小数部切り捨て)
					/// </summary>
					public const Int32 DIV = 0x00010004;

					/// <summary>
					///  除算演算の余り(整数)
					/// </summary>
					public const Int32 MOD = 0x00010005;

					/// <summary>
					/// 文字串結合
					/// </summary>
					public const Int32 CONCAT = 0x00020001;

					/// <summary>
					/// 文字列長演算
					/// </summary>
					public const Int32 LEN = 0x00020002;

					/// <summary>
					/// 文字列右切り出し
					/// </summary>
					public const Int32 RIGHT = 0x00020003;

					/// <summary>
					/// 文字列左切り出し
					/// </summary>
					public const Int32 LEFT = 0x00020004;

					/// <summary>
					/// 文字大小切り替え(小->大変換)
					/// </summary>
					public const Int32 UPPER = 0x00020005;

					/// <summary>
					/// 文字大小切り替え(大->小変換)
					/// </summary>
					public const Int32 LOWER = 0x00020006;

					/// <summary>
					/// 文字空白除去（右から）
					/// </summary>
					public const Int32 RTRIM = 0x00020007;
					
					/// <summary>
					/// 文字空白除去（左から）
					/// </summary>
					public const Int32 LTRIM = 0x00020008;

					/// <summary>
					/// 論理積演算
					/// </summary>
					public const Int32 AND = 0x00030001;

					/// <summary>
					/// 論理和演算
					/// </summary>
					public const Int32 OR = 0x00030002;

					/// <summary>
					/// 排他的論理和演算
					/// </summary>
					public const Int32 XOR = 0x00030003;

					/// <summary>
					/// 右シフト演算
					/// </summary>
					public const Int32 RSHIFT = 0x00030004;

					/// <summary>
					/// 左シフト演算
					/// </summary>
					public const Int32 LSHIFT = 0x00030005;

					/// <summary>
					/// 日付加算(日付+秒)
					/// </summary>
					public const Int32 DATEPLUS = 0x00040001;

					/// <summary>
					/// 日付要素取込
					/// </summary>
					public const Int32 DATEELM = 0x00040002;

					/// <summary>
					/// 日付間隔計算
					/// </summary>
					public const Int32 INTERVAL = 0x00040003;

					/// <summary>
					/// 数値形式(文字->数値変換)
					/// </summary>
					public const Int32 VAL = 0x00050001;

					/// <summary>
					/// 数値形式(文字->数値変換・過分検出付)
					/// </summary>
					public const Int32 EVAL = 0x00050002;

					/// <summary>
					/// 文字形式(数値->文字変換)
					/// </summary>
					public const Int32 STR = 0x00050003;

					/// <summary>
					/// 文字形式(数値->文字変換・過分検出付)
					/// </summary>
					public const Int32 ESTR = 0x00050004;

					/// <summary>
					/// 文字形式(日付->文字変換)
					/// </summary>
					public const Int32 DATESTR = 0x00050005;

					/// <summary>
					/// 日付形式(文字->日付変換)
					/// </summary>
					public const Int32 STRDATE = 0x00050006;

					/// <summary>
					/// 代入(数値型)
					/// </summary>
					public const Int32 ASSIGN_NUM = 0x00060001;

					/// <summary>
					/// 代入(文字列型)
					/// </summary>
					public const Int32 ASSIGN_STR = 0x00060002;

					/// <summary>
					/// 代入(日付型)
					/// </summary>
					public const Int32 ASSIGN_DATE = 0x00060003;

					/// <summary>
					/// 代入(配列データ型)
					/// </summary>
					public const Int32 ASSIGN_ARRAY = 0x00060004;
				}

				/// <summary>
				/// Same values as NO_TARGET_BEHAVIOR, with NOT_SET and CONTINUE both 0.
				/// </summary>
				public static class OVERFLOW_BEHAVIOR
				{
                    public const Byte NOT_SET = 0;
                    public const Byte CONTINUE = 0;
                    public const Byte FAILED = 1;
                    public const Byte INTERRUPTED = 2;
                }

				/// <summary>
				/// 小数表示精度
				/// </summary>
				public static class REAL_PRECISION
				{
					public const Int32 NOT_SET        = 0;
					public const Int32 LOW_PRECISION  = 1;
					public const Int32 HIGH_PRECISION = 2;
				}

				public static class ROUTINE_TYPE
				{
                    // 通知情報機能用
					public const Byte NOT_SET = 0;
					public const Byte PRE = 1;
					public const Byte MAIN = 2;
					public const Byte POST = 3;
				}

                /// <summary>
                /// NOT_SET and DISABLE share 0, so an unset value means disabled.
                /// </summary>
                public static class SEQUENCE_SCAN
                {
                    public const Byte NOT_SET = 0;
                    public const Byte DISABLE = 0;
                    public const Byte ENABLE = 1;
                }

                /// <summary>
                /// No NOT_SET, so 0 is not a defined value here.
                /// </summary>
                public static class SERVER_SERVICE_TYPE
				{
					public const Byte APPLICATION = 0x01;
					public const Byte DB = 0x02;
				}


				/// <summary>
				/// サーバ時刻として参照する文字列アクセス種別ごとに定義する
				/// </summary>
				public static class SERVER_TIME_STRING
				{
					/// <summary>
					/// ORACLE系の場合に使用するサーバ時刻参照用文字列
					/// </summary>
					public const String ORACLE = "CURRENT_TIMESTAMP";

					/// <summary>
					/// SQLSERVER系の場合(タイムゾーン付)に使用するサーバ時刻参照用文字列
					/// </summary>
					public const String SQLSERVER_DATETZ = "SYSDATETIMEOFFSET()";

					/// <summary>
					/// SQLSERVER系の場合に使用するサーバ時刻参照用文字列
					/// </summary>
					public const String SQLSERVER_DATE = "CURRENT_TIMESTAMP";

					/// <summary>
					/// SQLSERVER系の場合(不明)に使用するサーバ時刻参照用文字列
					/// </summary>
					public const String SQLSERVER_UNKNOWN = "CURRENT_TIMESTAMP";

					/// <summary>
					/// ACCESS系の場合に使用するサーバ時刻参照用文字列
					/// </summary>
					public const String ACCESS = "NOW()";

					/// <summary>
					/// MYSQL系の場合に使用するサーバ時刻参照用文字列
					/// </summary>
					public const String MYSQL = "NOW(3)";

					/// <summary>
					/// POSTGRESQL系の場合に使用するサーバ時刻参照用文字列
					/// </summary>
					public const String POSTGRESQL = "CURRENT_TIMESTAMP";
				}

				/// <summary>
				/// システム変数種別
				/// </summary>
				public static class SYSTEM_VAR_TYPE
				{
					/// <summary>
					/// One code per kind, 0 to 8. Tool.Code.SYSTEM_VAR_TYPE spreads job, server and
					/// device status over ranges; for example, a tool value of 70 falls within 68
					/// to 83, the range whose unit counterpart by name is S_SERVER_STATUS 5. The
					/// dot matrix codes are 148 and 149 there and 7 and 8 here.
					/// </summary>
					public const Byte NOT_SET           = 0;
					public const Byte S_CURRENT_DATETIME= 1;
					public const Byte S_UNIT_STATUS     = 2;
					public const Byte S_UNIT_ERROR      = 3;
					public const Byte S_JOB_STATUS      = 4;
					public const Byte S_SERVER_STATUS   = 5;
					public const Byte S_DEVICES_STATUS  = 6;
					public const Byte S_DOTMATRIX_DISP  = 7;
					public const Byte S_DOTMATRIX_MODE  = 8;
				}

                /// <summary>
                /// トリガ監視のアクセス対象
                /// </summary>
                public static class TRIGGER_ACCESS_TYPE
                {
                    /// <summary>
                    /// NOT_SET and ALL_DEVICES share 0, so an unset access type reads as
                    /// ALL_DEVICES.
                    /// </summary>
                    public const Byte NOT_SET = 0;
                    public const Byte ALL_DEVICES = 0;
                    public const Byte CONTROL_CPU = 1;
                }

                /// <summary>
                /// 0-based with no NOT_SET, so 0 is SINGLE_EVENT. JOIN and PRECONDITION each take
                /// an OR and an AND value (2 and 3, then 4 and 5), and in both pairs OR comes
                /// first.
                /// </summary>
                public static class TRIGGER_CONBINATION
				{
					/// <summary>
					/// 単一条件発生
					/// </summary>
					public const Byte SINGLE_EVENT = 0;

					/// <summary>
					/// 複数条件独立
					/// </summary>
					public const Byte MULTI_EVENT = 1;

					/// <summary>
					/// 複数条件連結(OR)
					/// </summary>
					public const Byte JOIN_EVENT_OR = 2;

					/// <summary>
					/// 複数条件連結(AND)
					/// </summary>
					public const Byte JOIN_EVENT_AND = 3;

					/// <summary>
					/// 初期条件あり(OR)
					/// </summary>
					public const Byte PRECONDITION_OR = 4;

					/// <summary>
					/// 初期条件あり(AND)
					/// </summary>
					public const Byte PRECONDITION_AND = 5;

                    /// <summary>
                    /// 機種間発生
                    /// </summary>
                    public const Byte MULTI_HANDSHAKE = 6;
                }

				/// <summary>
				/// トリガ条件種別
				/// </summary>
				public static class TRIGGER_CONDITION_TYPE
				{
                    /// <summary>
                    /// Values 1 to 4 equal Tool.Code.CONDITION_TYPE MONITOR to UNIT_STATE.
                    /// Handshake and value-changed conditions have no code here, only in
                    /// MONITORING_TYPE.
                    /// </summary>
                    public const Byte NOT_SET = 0;
                    public const Byte MONITOR = 1;
                    public const Byte APPOINT = 2;
                    public const Byte CYCLE = 3;
                    public const Byte UNIT = 4;
				}

				/// <summary>
				/// 判定ユニット情報取得
				/// </summary>
				public static class UNIT_STATE
				{
					public const Byte OWN_UNIT = 0;
					public const Byte CONTROL_UNIT = 1;
				}

				/// <summary>
				/// There is no BUILTIN_ETHERNET. VIA_UNIT_TYPE below reuses some of these names
				/// with other numbers; for example, CCIE_FIELD is 5 here and 2 there, and MELSECNET
				/// is 4 here and 3 there.
				/// </summary>
				public static class UNIT_TYPE
				{
					public const Byte NOT_SET      = 0;
					public const Byte CCIE_CONT    = 1;	// CC-IE
					public const Byte CCLINK       = 2;	// CC-Link
					public const Byte EHTERNET     = 3;	// Ethernet
					public const Byte MELSECNET    = 4;	// MELSECNET
                    public const Byte CCIE_FIELD   = 5;
                    public const Byte OWN_PORT     = 6;	// 自ポート
                    public const Byte EHTERNET_ADP = 7;
                    public const Byte EHTERNET_L = 8;
                }

                /// <summary>
                /// Int32, with NOT_SET and EXEC_NEXT_ACTION sharing 0.
                /// </summary>
                public static class UNMATCH_BEHAVIOR
                {
                    public const Int32 NOT_SET = 0;
                    public const Int32 EXEC_NEXT_ACTION = 0;
                    public const Int32 ACTION_FAILED = 1;
                }

                public static class VIA_SETTING
                {
                    public const Byte NOT_SET = 0;
                    public const Byte ETHERNET_UNIT_DIRECT = 1;
                    public const Byte CPU_DIRECT = 2;
                    public const Byte VIA_ETHERNET_UNIT = 3;
                    public const Byte VIA_CPU = 4;
                }

                /// <summary>
                /// CCIE_CONT 1, CCIE_FIELD 2 and MELSECNET 3 carry the same numbers as in
                /// Tool.Code.UNIT_TYPE, but EHTERNET is 4 here while ETHERNET is 5 there.
                /// </summary>
                public static class VIA_UNIT_TYPE
                {
                    public const Byte NOT_SET = 0;
                    public const Byte CCIE_CONT = 1;
                    public const Byte CCIE_FIELD = 2;
                    public const Byte MELSECNET = 3;
                    public const Byte EHTERNET = 4;
                }
            }

            /// <summary>
            /// DISABLE 0x00 and ENABLE 0x01 have the same values as Tool.Flag, but WRITE_PERMISSION
            /// below is the reverse of Tool.Flag.READ_ONLY_FLAG: 0 means READ_ONLY here and
            /// WRITE_OK there. A read-only byte copied between the two sides without translation
            /// therefore flips its meaning. READ_NECCESITY.NOT_USED is 0xFF, outside the 0 to 3
            /// range of its other codes.
            /// </summary>
            public static class Flag
			{
				/// <summary>
				/// 無効
				/// </summary>
				public const Byte DISABLE = 0x00;

				/// <summary>
				/// 有効
				/// </summary>
				public const Byte ENABLE = 0x01;

                // v1.2からジョブ情報に対象要素返却なしの指定を追加したので、ツール表示時の項目修正が必要
                // 基本値：フラグ
                // フィールド名"RD_OLY_FG"
                public static class READ_NECCESITY
                {
                    // 常時返却しない
                    public const Byte FALSE = 0x00;
                    
                    // 常時返却する
                    public const Byte TRUE = 0x01;

                    // MESIF接続中のみ返却しない(常時返却しないはFALSEと同じ処理)
                    public const Byte BLOCK_FALSE = 0x02;

                    // MESIF接続中のみ返却(常時返却するはTRUEと同じ処理)
                    public const Byte BLOCK_TRUE = 0x03;

                    // 適用しない(返却処理では常時返却しないとする)
                    public const Byte NOT_USED = 0xFF;
                }

                /// <summary>
                /// フィールド名"RD_OLY_FG"
                /// デバイス情報機能をバージョンアップした項目のため、下位互換用に残す
                /// </summary>
                public static class WRITE_PERMISSION
                {
                    /// <summary>
                    /// 読み出し専用
                    /// </summary>
                    public const Byte READ_ONLY = 0x00;

                    /// <summary>
                    /// 読み出し書き込みOK
                    /// </summary>
                    public const Byte WRITE_OK = 0x01;
                }
            }

            /// <summary>
            /// ユニット設定ファイルのテーブル識別ID
            /// </summary>
            public static class TableID
            {
                /// <summary>
                /// Table IDs in the unit config file: 10 to 29 are settings and index tables, 90 is
                /// RALLEVIK settings, and 100 upward hold the job data. They differ from Tool.TableID.
                /// </summary>
                public const UInt16 ACCOUNT = 10;
                /// <summary>
                /// Every id fits the two-byte Unit.TABLE_ID_SIZE. The ids run without gaps from 10
                /// to 29 and from 100 to 111.
                /// </summary>
                public const UInt16 NETWORK = 11;
                public const UInt16 LOCAL_VARIABLE_MASTER = 12;
                public const UInt16 GLOBAL_VARIABLE_MASTER = 13;
                public const UInt16 LED_DISPLAY = 14;
                public const UInt16 JOB_PROPERTY = 15;
                public const UInt16 SERVERS = 16;
                public const UInt16 ACTION_PARAM_VALUE = 17;
                public const UInt16 PROJECT_INFO = 18;
                public const UInt16 VERIFYING = 19;
                public const UInt16 JOB_INDEX = 20;
                public const UInt16 TAG_INDEX = 21;
                public const UInt16 COMPONENT_INDEX = 22;
                public const UInt16 DEVICES_INDEX = 23;
                public const UInt16 LOCAL_VAR_INDEX = 24;
                public const UInt16 GLOBAL_VAR_INDEX = 25;
                public const UInt16 SERVER_INDEX = 26;
                public const UInt16 TRIGGER_INDEX = 27;
                public const UInt16 DB_BUFFER_INDEX = 28;
                public const UInt16 JOB_NAME = 29;
                public const UInt16 RALLEVIK_SETTING_INFO = 90;
                public const UInt16 JOBS = 100;
                public const UInt16 TRIGGER_CONDITIONS = 101;
                public const UInt16 DB_BUFFER = 102;
                public const UInt16 TRIGGER_JOIN_TYPES = 103;
                public const UInt16 DEVICE_TAG_COMPONENTS = 104;
                public const UInt16 DEVICE_TAGS = 105;
                public const UInt16 DEVICES = 106;
                public const UInt16 ACTIONS = 107;
                public const UInt16 ACTION_PARAM = 108;
                public const UInt16 VARIABLES = 109;
                public const UInt16 FAILED_NOTICE = 110;
                public const UInt16 READ_NECESSITY = 111;
            }
        }
    }
}
