/*
 * Gives the rule access layer its own names for result codes, data classes, data types, system
 * variables, string lengths, notice types, flags and error details, mostly taken from CM and PD so
 * both sides agree on the numbers. Several names share one value: TIME and DATETIME are both
 * DATE_TZ, and USE, VALID and CLEAR are all PD.Tool.Flag.ENABLE. A value read back therefore
 * cannot be mapped to a single name here.
 */
using System;
using GalleRex.MESInterfaceUnit.DataAccessLayer.Values;

namespace GalleRex.MESInterfaceUnit.RuleAccessLayer
{
    /// <summary>
    /// 処理結果コード
    /// </summary>
    internal static class TYPE_RESULT_CODE
    {
        public const UInt16 NORMAL_END = CM.Result.OK;
        public const UInt16 ABNORMAL_END = CM.Result.NG;
    }

    /// <summary>
    /// ツール側のデータクラス（PD.Tool.Code.DATA_CLASS の値）
    /// </summary>
    internal static class TYPE_TOOL_DATA_CLASS
    {
        public const UInt16 DEVICE_TAG = PD.Tool.Code.DATA_CLASS.DEVICE_TAG;
        public const UInt16 GLOBAL = PD.Tool.Code.DATA_CLASS.GLOBAL_VAR;
        public const UInt16 SYSTEM = PD.Tool.Code.DATA_CLASS.SYSTEM_VAR;
        public const UInt16 LOCAL = PD.Tool.Code.DATA_CLASS.LOCAL_VAR;
        public const UInt16 CONST_DATA = PD.Tool.Code.DATA_CLASS.CONST;
        /// <summary>
        /// The local names differ from the PD members they copy: UNIT_SPECIFIC is PD's
        /// FAILED_ACTION class, and the SERVER_* and FIXED entries take PD's time and date-string
        /// classes, so match on the PD member when adding cases.
        /// </summary>
        public const UInt16 UNIT_SPECIFIC = PD.Tool.Code.DATA_CLASS.FAILED_ACTION;
        public const UInt16 SERVER_DATETIMESEC = PD.Tool.Code.DATA_CLASS.TRIGGER_SATISFIED_TIME;
        public const UInt16 SERVER_DATETIMEMILI = PD.Tool.Code.DATA_CLASS.JOB_START_TIME;
        public const UInt16 SERVER_TIME = PD.Tool.Code.DATA_CLASS.SERVER_TIME;
        public const UInt16 FIXED_DATE_TIME = PD.Tool.Code.DATA_CLASS.DATE_STRING;
        public const UInt16 SERVER_DATETIMESTRING = PD.Tool.Code.DATA_CLASS.TRIGGER_MONITORING_TIME;
    }

    /// <summary>
    /// ユニット側のデータクラス（PD.Unit.Code.DATA_CLASS の値）
    /// </summary>
    internal static class TYPE_UNIT_DATA_CLASS
    {
        /// <summary>
        /// Unit-side classes are Byte while the tool-side ones are UInt16, so a tool class needs an
        /// explicit cast to become a unit class, and each PD unit value must fit in 0 to 255 for
        /// these consts to compile.
        /// </summary>
        public const Byte DEVICE = PD.Unit.Code.DATA_CLASS.DEVICE_TAG;
        public const Byte SYSTEM = PD.Unit.Code.DATA_CLASS.SYSTEM_VAR;
        public const Byte GLOBAL = PD.Unit.Code.DATA_CLASS.GLOBAL_VAR;
        public const Byte UNIT_SPECIFIC = PD.Unit.Code.DATA_CLASS.FAILED_ACTION;
        public const Byte FIXED = PD.Unit.Code.DATA_CLASS.DATE_STRING;
        public const Byte SERVER_TIME = PD.Unit.Code.DATA_CLASS.TRIGGER_MONITORING_TIME;
    }

    /// <summary>
    /// ユニット側のデータ型（日時はタイムゾーン付日付型）
    /// </summary>
    internal static class TYPE_UNIT_DATA_TYPE
    {
        public const Byte TIME = PD.Unit.Code.DATA_TYPE.DATE_TZ;
        public const Byte DATETIME = PD.Unit.Code.DATA_TYPE.DATE_TZ;
    }

    /// <summary>
    /// サーバ時刻の出力形式（DateTime_Format の秒未満指定: 0=秒まで、1=秒未満あり）
    /// </summary>
    internal static class TYPE_UNIT_SERVER_TIME
    {
        /// <summary>
        /// These are literal 0 to 3, not PD codes, and the same names in TYPE_TOOL_DATA_CLASS hold
        /// different values, so always qualify the class when using them.
        /// </summary>
        public const UInt16 SERVER_DATETIMESEC = 0;
        public const UInt16 SERVER_DATETIMEMILI = 1;
        public const UInt16 SERVER_TIME = 2;
        public const UInt16 SERVER_DATETIMESTRING = 3;
    }

    /// <summary>
    /// ユニット側のシステム変数（PD.Unit.Code.SYSTEM_VAR_TYPE の値）
    /// </summary>
    internal static class TYPE_UNIT_SYSTEM_VARIABLE
    {
        public const UInt16 PLC_CHECK = PD.Unit.Code.SYSTEM_VAR_TYPE.S_CURRENT_DATETIME;
        public const UInt16 TEST = PD.Unit.Code.SYSTEM_VAR_TYPE.S_UNIT_STATUS;
        public const UInt16 INIT = PD.Unit.Code.SYSTEM_VAR_TYPE.S_UNIT_ERROR;
        public const UInt16 JOB = PD.Unit.Code.SYSTEM_VAR_TYPE.S_JOB_STATUS;
        public const UInt16 SERVER = PD.Unit.Code.SYSTEM_VAR_TYPE.S_SERVER_STATUS;
        public const UInt16 DEVICE = PD.Unit.Code.SYSTEM_VAR_TYPE.S_DEVICES_STATUS;
        public const UInt16 ADD_IN_START = PD.Unit.Code.SYSTEM_VAR_TYPE.S_DOTMATRIX_DISP;
        public const UInt16 ADD_IN_TIMER = PD.Unit.Code.SYSTEM_VAR_TYPE.S_DOTMATRIX_MODE;
    }

    /// <summary>
    /// システム変数の配列指定
    /// </summary>
    internal static class TYPE_UNIT_VARIABLE_ARRAY_SIZE
    {
        /// <summary>
        /// INVALID takes the top UInt16 value, 65535, so every smaller value remains available as
        /// an array size.
        /// </summary>
        public const UInt16 INVALID = 0xFFFF;
    }

    /// <summary>
    /// ユニット側の文字列領域長
    /// </summary>
    internal static class TYPE_UNIT_STRING_LENGTH
    {
        /// <summary>
        /// Each length is a Byte const, so every PD size must be 255 or less to compile; longer
        /// areas cannot be expressed through this class.
        /// </summary>
        public const Byte USER_NAME = PD.Unit.DB_USERNAME_SIZE;
        public const Byte PASS_WORD = PD.Unit.DB_PASSWORD_SIZE;
        public const Byte DATA_SOURCE = PD.Unit.DATASOURCENAME_SIZE;
        public const Byte JOB_NAME = PD.Unit.JOBNAME_SIZE;
    }

    /// <summary>
    /// サーバ異常時の通知先（Parser.ToUnit.Servers.Notice_Type の値）
    /// </summary>
    internal static class TYPE_UNIT_SERVER_NOTICE_TYPE
    {
        /// <summary>
        /// These are literals rather than PD values; 0 turns the notice off, and 1 and 2 pick the
        /// device or the unit-specific destination.
        /// </summary>
        public const Byte NOT_USE = 0;
        public const Byte DEVICE = 1;
        public const Byte UNIT_SPEC = 2;
    }

    /// <summary>
    /// ツール側の通知有無
    /// </summary>
    internal static class TYPE_TOOL_NOTICE_FLG
    {
        public const UInt16 UNUSE = PD.Tool.Flag.DISABLE;
        public const UInt16 USE = PD.Tool.Flag.ENABLE;
    }

    /// <summary>
    /// ツール側のフラグ
    /// </summary>
    internal static class TYPE_TOOL_FLAG
    {
        public const UInt16 VALID = PD.Tool.Flag.ENABLE;
    }

    /// <summary>
    /// ツール側の配列種別（完全静的＝ブロック）
    /// </summary>
    internal static class TYPE_TOOL_ARRAY_TYPE
    {
        public const UInt16 STATIC = PD.Tool.Code.ARRAY_TYPE.BLOCK;
    }

    /// <summary>
    /// 最大件数クリア指定
    /// </summary>
    internal static class TYPE_TOOL_MAX_RECORD_CLEAR
    {
        public const UInt16 CLEAR = PD.Tool.Flag.ENABLE;
    }

    /// <summary>
    /// プロジェクトデータ読込み・書込みのエラー要因詳細
    /// </summary>
    internal static class ErrorCode
    {
        /// <summary>
        /// The detail codes share one prefix and end in 001 to 006 for reads and 011 to 015 for
        /// writes, so the last two digits separate the read group from the write group; new codes
        /// placed in those ranges keep that split.
        /// </summary>
        public const UInt64 PROJECT_READ_LASTUPDATE_ERR = 813848001;
        public const UInt64 PROJECT_READ_PROJECTVER_ERR = 813848002;
        public const UInt64 PROJECT_READ_SERVERLIST_ERR = 813848003;
        public const UInt64 PROJECT_READ_ADDIN_ACCESSORY_NULL_ERR = 813848004;
        public const UInt64 PROJECT_READ_ADDIN_DATA_ADDRESS_NULL_ERR = 813848005;
        public const UInt64 PROJECT_READ_ADDIN_VERSIONINFO_NULL_ERR = 813848006;
        public const UInt64 PROJECT_WRITE_ADDIN_ARGUMENTS_ERR = 813848011;
        public const UInt64 PROJECT_WRITE_ADDIN_DATA_NULL_ERR = 813848012;
        public const UInt64 PROJECT_WRITE_ADDIN_ACCESSORY_NULL_ERR = 813848013;
        public const UInt64 PROJECT_WRITE_ADDIN_DATA_ADDRESS_NULL_ERR = 813848014;
        public const UInt64 PROJECT_WRITE_ADDIN_VERSIONINFO_NULL_ERR = 813848015;
    }
}
