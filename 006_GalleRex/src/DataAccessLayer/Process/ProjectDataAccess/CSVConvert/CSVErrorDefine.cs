/*
 * Central lookup tables for reporting CSV import problems: exit codes, one shared set of exception
 * codes covering every check phase, two log levels, and dictionaries that turn an exception code
 * into its message resource, the property names to insert into that message, and its log level.
 * The three IMCODE-keyed dictionaries run in parallel and list every IMCODE value from 0 to 70 in
 * enum order, so a code added to IMCODE needs an entry in all three; otherwise a Dictionary
 * indexer lookup for it throws KeyNotFoundException. Two further tables map a
 * CSVExport.CSVExDefine.DIRID to a composite-format path template, so that a job number and an
 * action number can be turned into a relative location. Everything is static and built by field
 * initializers when the class is first used, so no setup call is needed.
 */
using System.Collections.Generic;
using System.IO;

namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert
{
    /// <summary>
    /// Besides the enums, the class holds FILEPATH and FOLDERPATH, templates built with
    /// Path.Combine and so using the platform separator. FILEPATH knows ROOT ("{0}" is just the
    /// file name), JOB and ACTION. FOLDERPATH knows only JOB and ACTION, so asking it for ROOT with
    /// the indexer throws. The D2 and D3 specifiers zero-pad without truncating:
    /// string.Format(FILEPATH[ACTION], 3, 12, "a.csv") gives JOB03\ACTION012\a.csv on Windows, and
    /// job 100 gives JOB100. FOLDERPATH[ACTION] with 3 and 12 gives JOB03\ACTION012, with no file
    /// part.
    /// </summary>
    internal static class CSVErrorDefine
    {
        /// <summary>
        /// 終了コード
        /// </summary>
        internal enum EXCODE
        {
            /// <summary>
            /// Exit codes have explicit, contiguous values 0 through 4, so casting one to int gives
            /// a stable number; OK is the only zero value.
            /// </summary>
            OK = 0,
            NO_AUTH_FAILED = 1,
            FILE_DELETE_FAILED = 2,
            DRIVE_EXHAUSTED = 3,
            /// <summary>
            /// Last exit code; a new code placed before it would shift nothing, because every value
            /// is written out explicitly.
            /// </summary>
            UNKNOWN_FAILED = 4
        }

        /// <summary>
        /// 例外コード（全フェーズ共用）
        /// </summary>
        internal enum IMCODE
        {
            /// <summary>
            /// PreItemRowCheck codes take values 0–8. Each one's property list starts with
            /// FilePath, and FileEmpty carries FilePath alone.
            /// </summary>
            PreItemRowCheck_FileEmpty = 0,
            /// <summary>
            /// ReservedName, Duplicated and Insufficient in this phase carry FilePath and ItemName.
            /// </summary>
            PreItemRowCheck_ReservedName = 1,
            /// <summary>
            /// ItemNameEmpty carries only FilePath, since there is no item name to report.
            /// </summary>
            PreItemRowCheck_ItemNameEmpty = 2,
            PreItemRowCheck_Duplicated = 3,
            /// <summary>
            /// NumberUnmatch and Incorrect carry only FilePath, with no item or line.
            /// </summary>
            PreItemRowCheck_NumberUnmatch = 4,
            PreItemRowCheck_Insufficient = 5,
            PreItemRowCheck_Incorrect = 6,
            /// <summary>
            /// ValueNotUse and ValueOutOfRange are the only PreItemRowCheck codes that also carry a
            /// row; their list is FilePath, Line, ItemName, Value in that order.
            /// </summary>
            PreItemRowCheck_ValueNotUse = 7,
            PreItemRowCheck_ValueOutOfRange = 8,
            /// <summary>
            /// ConstitutionCheck codes take values 9–15. None of them carries FilePath; each starts
            /// with FolderPath instead. FileNotExist, JobFileNotExist and DbComFileNotExist add
            /// FileName.
            /// </summary>
            ConstitutionCheck_FileNotExist = 9,
            ConstitutionCheck_JobFileNotExist = 10,
            /// <summary>
            /// NoActions and MultipleActions carry only FolderPath.
            /// </summary>
            ConstitutionCheck_NoActions = 11,
            ConstitutionCheck_MultipleActions = 12,
            ConstitutionCheck_DbComFileNotExist = 13,
            /// <summary>
            /// DbComActionInPrePost and ExtComActionInMain also carry only FolderPath.
            /// </summary>
            ConstitutionCheck_DbComActionInPrePost = 14,
            ConstitutionCheck_ExtComActionInMain = 15,
            /// <summary>
            /// ItemRowCheck codes take values 16–22. For FileEmpty through Insufficient, each
            /// property list matches its PreItemRowCheck counterpart (values 0–5). This phase has
            /// no Incorrect, ValueNotUse or ValueOutOfRange code.
            /// </summary>
            ItemRowCheck_FileEmpty = 16,
            ItemRowCheck_ReservedName = 17,
            ItemRowCheck_ItemNameEmpty = 18,
            ItemRowCheck_Duplicated = 19,
            ItemRowCheck_NumberUnmatch = 20,
            ItemRowCheck_Insufficient = 21,
            /// <summary>
            /// Ignored is the only IMCODE mapped to LOGLEVEL.Warning in IMCODE2LOGLEVEL; every
            /// other code maps to Error. It carries FilePath and ItemName.
            /// </summary>
            ItemRowCheck_Ignored = 22,
            /// <summary>
            /// The single code of its phase, value 23; it carries only FilePath.
            /// </summary>
            SettingAreaLineNumberCheck_Incorrect = 23,
            /// <summary>
            /// SingleCheck codes take values 24–70, and each property list starts with FilePath,
            /// Line. Values 24–27, from this one through ReferenceNotExist, add ItemName and Value.
            /// </summary>
            SingleCheck_NumericValueOutOfRange = 24,
            SingleCheck_StringLengthOutOfRange = 25,
            SingleCheck_Duplicated = 26,
            SingleCheck_ReferenceNotExist = 27,
            /// <summary>
            /// ActionNumberOver carries just FilePath and Line.
            /// </summary>
            SingleCheck_ActionNumberOver = 28,
            /// <summary>
            /// IPaddressIncorrect and SubnetMaskIncorrect add Value but no ItemName, giving
            /// FilePath, Line, Value.
            /// </summary>
            SingleCheck_IPaddressIncorrect = 29,
            SingleCheck_SubnetMaskIncorrect = 30,
            /// <summary>
            /// DefaultGatewayIncorrect and CH1AndCH2NotDisabled carry only FilePath and Line.
            /// </summary>
            SingleCheck_DefaultGatewayIncorrect = 31,
            SingleCheck_CH1AndCH2NotDisabled = 32,
            /// <summary>
            /// CHGatewayIsNotUse adds Value after FilePath and Line.
            /// </summary>
            SingleCheck_CHGatewayIsNotUse = 33,
            /// <summary>
            /// Values 34–41, from NetworkDiffNotUseUnitType through
            /// ActionNoUpperLimitOfPreActionNum, all carry just FilePath and Line.
            /// </summary>
            SingleCheck_NetworkDiffNotUseUnitType = 34,
            SingleCheck_DeviceTypeNotUseNetworkSame = 35,
            SingleCheck_TargetDeviceIPaddressIncorrect = 36,
            SingleCheck_RoutedDeviceIPaddressIncorrect = 37,
            SingleCheck_TargetServerIPaddressIncorrect = 38,
            SingleCheck_CompositionExtendNotUseProcess = 39,
            SingleCheck_ActionNoUpperLimitOfPostActionNum = 40,
            SingleCheck_ActionNoUpperLimitOfPreActionNum = 41,
            /// <summary>
            /// Values 42–44, these two and ConfigurationNotuseEventCondition, are the only codes
            /// with a Value2 property; their list is FilePath, Line, Value, Value2.
            /// </summary>
            SingleCheck_EventConditionNotuseDetailType = 42,
            SingleCheck_EventConditionNotuseDetailNo = 43,
            /// <summary>
            /// The third and last code carrying Value2.
            /// </summary>
            SingleCheck_ConfigurationNotuseEventCondition = 44,
            /// <summary>
            /// The FixedTime codes take values 45–52. Like CycleNotUseInterval at 53, each carries
            /// only FilePath and Line.
            /// </summary>
            SingleCheck_FixedTimeNotUseDate = 45,
            SingleCheck_FixedTimeNotUseSameWeek = 46,
            SingleCheck_FixedTimeNotUseEndHour = 47,
            SingleCheck_FixedTimeNotUseStartHour = 48,
            SingleCheck_FixedTimeNotUseEndMinute = 49,
            SingleCheck_FixedTimeNotUseStartMinute = 50,
            SingleCheck_FixedTimeNotUseMinute = 51,
            SingleCheck_FixedTimeNotUseSameTime = 52,
            /// <summary>
            /// CycleNotUseInterval carries only FilePath and Line, like the FixedTime codes before
            /// it.
            /// </summary>
            SingleCheck_CycleNotUseInterval = 53,
            /// <summary>
            /// Values 54–64, from AccessFieldDataNotAssign through ProcedureDataTypeInvalid, carry
            /// only FilePath and Line.
            /// </summary>
            SingleCheck_AccessFieldDataNotAssign = 54,
            SingleCheck_AccessParameterDataNotAssign = 55,
            SingleCheck_MultiSelectOnlyTag = 56,
            SingleCheck_MultiInsertOnlyTag = 57,
            /// <summary>
            /// MultiInsertUnqVer follows the two MultiSelect/MultiInsert tag codes and, like them,
            /// carries FilePath and Line.
            /// </summary>
            SingleCheck_MultiInsertUnqVer = 58,
            /// <summary>
            /// The two ZeroNumber codes and OverflowNotUseSelectOption (59–61) carry FilePath and
            /// Line.
            /// </summary>
            SingleCheck_OverflowNotUseSelectOption = 59,
            SingleCheck_ZeroNumberNotUseSelectOption = 60,
            SingleCheck_ZeroNumberNotUseUpdateOption = 61,
            /// <summary>
            /// ControlCPUIsNotCreate and the two Procedure codes (62–64) close the run of FilePath
            /// and Line-only codes.
            /// </summary>
            SingleCheck_ControlCPUIsNotCreate = 62,
            SingleCheck_ProcedureRowInvalid = 63,
            SingleCheck_ProcedureDataTypeInvalid = 64,
            /// <summary>
            /// Values 65–68, FX5CPUNotUseSrcViaMethod through ServiceNameDBNameNotUseBlank, carry
            /// FilePath, Line, Value.
            /// </summary>
            SingleCheck_FX5CPUNotUseSrcViaMethod = 65,
            SingleCheck_FXCPUNotUseSrcViaMethod = 66,
            SingleCheck_AccessTypeNotUseDBType = 67,
            SingleCheck_ServiceNameDBNameNotUseBlank = 68,
            /// <summary>
            /// Others, value 69, carries the same four properties as values 24–27: FilePath, Line,
            /// ItemName, Value.
            /// </summary>
            SingleCheck_Others = 69,
            /// <summary>
            /// Value 70 comes after Others both here and in each dictionary, keeping the enum and
            /// the three tables in the same order. It carries FilePath, Line, Value.
            /// </summary>
            SingleCheck_FXCPUNotUseSrcUnitType = 70
        }

        /// <summary>
        /// ログレベル
        /// </summary>
        internal enum LOGLEVEL
        {
            /// <summary>
            /// Only two levels exist. Error is 0 and is the level of every IMCODE except
            /// ItemRowCheck_Ignored.
            /// </summary>
            Error = 0,
            /// <summary>
            /// Warning is used for exactly one code in IMCODE2LOGLEVEL, ItemRowCheck_Ignored.
            /// </summary>
            Warning = 1
        }

        /// <summary>
        /// 例外毎のログメッセージ
        /// </summary>
        internal static readonly Dictionary<IMCODE, string> IMCODE2MSG = new Dictionary<IMCODE, string>()
        {
            {IMCODE.PreItemRowCheck_FileEmpty, DataAccessLayer.Properties.CSVLog.PreItemRowCheck_FileEmpty},
            {IMCODE.PreItemRowCheck_ReservedName, DataAccessLayer.Properties.CSVLog.PreItemRowCheck_ReservedName},
            {IMCODE.PreItemRowCheck_ItemNameEmpty, DataAccessLayer.Properties.CSVLog.PreItemRowCheck_ItemNameEmpty},
            {IMCODE.PreItemRowCheck_Duplicated, DataAccessLayer.Properties.CSVLog.PreItemRowCheck_Duplicated},
            {IMCODE.PreItemRowCheck_NumberUnmatch, DataAccessLayer.Properties.CSVLog.PreItemRowCheck_NumberUnmatch},
            {IMCODE.PreItemRowCheck_Insufficient, DataAccessLayer.Properties.CSVLog.PreItemRowCheck_Insufficient},
            {IMCODE.PreItemRowCheck_Incorrect, DataAccessLayer.Properties.CSVLog.PreItemRowCheck_Incorrect},
            {IMCODE.PreItemRowCheck_ValueNotUse, DataAccessLayer.Properties.CSVLog.PreItemRowCheck_ValueNotUse},
            {IMCODE.PreItemRowCheck_ValueOutOfRange, DataAccessLayer.Properties.CSVLog.PreItemRowCheck_ValueOutOfRange},
            {IMCODE.ConstitutionCheck_FileNotExist, DataAccessLayer.Properties.CSVLog.ConstitutionCheck_FileNotExist},
            {IMCODE.ConstitutionCheck_JobFileNotExist, DataAccessLayer.Properties.CSVLog.ConstitutionCheck_JobFileNotExist},
            {IMCODE.ConstitutionCheck_NoActions, DataAccessLayer.Properties.CSVLog.ConstitutionCheck_NoActions},
            {IMCODE.ConstitutionCheck_MultipleActions, DataAccessLayer.Properties.CSVLog.ConstitutionCheck_MultipleActions},
            {IMCODE.ConstitutionCheck_DbComFileNotExist, DataAccessLayer.Properties.CSVLog.ConstitutionCheck_DbComFileNotExist},
            {IMCODE.ConstitutionCheck_DbComActionInPrePost, DataAccessLayer.Properties.CSVLog.ConstitutionCheck_DbComActionInPrePost},
            {IMCODE.ConstitutionCheck_ExtComActionInMain, DataAccessLayer.Properties.CSVLog.ConstitutionCheck_ExtComActionInMain},
            {IMCODE.ItemRowCheck_FileEmpty, DataAccessLayer.Properties.CSVLog.ItemRowCheck_FileEmpty},
            {IMCODE.ItemRowCheck_ReservedName, DataAccessLayer.Properties.CSVLog.ItemRowCheck_ReservedName},
            {IMCODE.ItemRowCheck_ItemNameEmpty, DataAccessLayer.Properties.CSVLog.ItemRowCheck_ItemNameEmpty},
            {IMCODE.ItemRowCheck_Duplicated, DataAccessLayer.Properties.CSVLog.ItemRowCheck_Duplicated},
            {IMCODE.ItemRowCheck_NumberUnmatch, DataAccessLayer.Properties.CSVLog.ItemRowCheck_NumberUnmatch},
            {IMCODE.ItemRowCheck_Insufficient, DataAccessLayer.Properties.CSVLog.ItemRowCheck_Insufficient},
            {IMCODE.ItemRowCheck_Ignored, DataAccessLayer.Properties.CSVLog.ItemRowCheck_Ignored},
            {IMCODE.SettingAreaLineNumberCheck_Incorrect, DataAccessLayer.Properties.CSVLog.SettingAreaLineNumberCheck_Incorrect},
            {IMCODE.SingleCheck_NumericValueOutOfRange, DataAccessLayer.Properties.CSVLog.SingleCheck_NumericValueOutOfRange},
            {IMCODE.SingleCheck_StringLengthOutOfRange, DataAccessLayer.Properties.CSVLog.SingleCheck_StringLengthOutOfRange},
            {IMCODE.SingleCheck_Duplicated, DataAccessLayer.Properties.CSVLog.SingleCheck_Duplicated},
            {IMCODE.SingleCheck_ReferenceNotExist, DataAccessLayer.Properties.CSVLog.SingleCheck_ReferenceNotExist},
            {IMCODE.SingleCheck_ActionNumberOver, DataAccessLayer.Properties.CSVLog.SingleCheck_ActionNumberOver},
            {IMCODE.SingleCheck_IPaddressIncorrect, DataAccessLayer.Properties.CSVLog.SingleCheck_IPaddressIncorrect},
            {IMCODE.SingleCheck_SubnetMaskIncorrect, DataAccessLayer.Properties.CSVLog.SingleCheck_SubnetMaskIncorrect},
            {IMCODE.SingleCheck_DefaultGatewayIncorrect, DataAccessLayer.Properties.CSVLog.SingleCheck_DefaultGatewayIncorrect},
            {IMCODE.SingleCheck_CH1AndCH2NotDisabled, DataAccessLayer.Properties.CSVLog.SingleCheck_CH1AndCH2NotDisabled},
            {IMCODE.SingleCheck_CHGatewayIsNotUse, DataAccessLayer.Properties.CSVLog.SingleCheck_CHGatewayIsNotUse},
            {IMCODE.SingleCheck_NetworkDiffNotUseUnitType, DataAccessLayer.Properties.CSVLog.SingleCheck_NetworkDiffNotUseUnitType},
            {IMCODE.SingleCheck_DeviceTypeNotUseNetworkSame, DataAccessLayer.Properties.CSVLog.SingleCheck_DeviceTypeNotUseNetworkSame},
            {IMCODE.SingleCheck_TargetDeviceIPaddressIncorrect, DataAccessLayer.Properties.CSVLog.SingleCheck_TargetDeviceIPaddressIncorrect},
            {IMCODE.SingleCheck_RoutedDeviceIPaddressIncorrect, DataAccessLayer.Properties.CSVLog.SingleCheck_RoutedDeviceIPaddressIncorrect},
            {IMCODE.SingleCheck_TargetServerIPaddressIncorrect, DataAccessLayer.Properties.CSVLog.SingleCheck_TargetServerIPaddressIncorrect},
            {IMCODE.SingleCheck_CompositionExtendNotUseProcess, DataAccessLayer.Properties.CSVLog.SingleCheck_CompositionExtendNotUseProcess},
            {IMCODE.SingleCheck_ActionNoUpperLimitOfPostActionNum, DataAccessLayer.Properties.CSVLog.SingleCheck_ActionNoUpperLimitOfPostActionNum},
            {IMCODE.SingleCheck_ActionNoUpperLimitOfPreActionNum, DataAccessLayer.Properties.CSVLog.SingleCheck_ActionNoUpperLimitOfPreActionNum},
            {IMCODE.SingleCheck_EventConditionNotuseDetailType, DataAccessLayer.Properties.CSVLog.SingleCheck_EventConditionNotuseDetailType},
            {IMCODE.SingleCheck_EventConditionNotuseDetailNo, DataAccessLayer.Properties.CSVLog.SingleCheck_EventConditionNotuseDetailNo},
            {IMCODE.SingleCheck_ConfigurationNotuseEventCondition, DataAccessLayer.Properties.CSVLog.SingleCheck_ConfigurationNotuseEventCondition},
            {IMCODE.SingleCheck_FixedTimeNotUseDate, DataAccessLayer.Properties.CSVLog.SingleCheck_FixedTimeNotUseDate},
            {IMCODE.SingleCheck_FixedTimeNotUseSameWeek, DataAccessLayer.Properties.CSVLog.SingleCheck_FixedTimeNotUseSameWeek},
            {IMCODE.SingleCheck_FixedTimeNotUseEndHour, DataAccessLayer.Properties.CSVLog.SingleCheck_FixedTimeNotUseEndHour},
            {IMCODE.SingleCheck_FixedTimeNotUseStartHour, DataAccessLayer.Properties.CSVLog.SingleCheck_FixedTimeNotUseStartHour},
            {IMCODE.SingleCheck_FixedTimeNotUseEndMinute, DataAccessLayer.Properties.CSVLog.SingleCheck_FixedTimeNotUseEndMinute},
            {IMCODE.SingleCheck_FixedTimeNotUseStartMinute, DataAccessLayer.Properties.CSVLog.SingleCheck_FixedTimeNotUseStartMinute},
            {IMCODE.SingleCheck_FixedTimeNotUseMinute, DataAccessLayer.Properties.CSVLog.SingleCheck_FixedTimeNotUseMinute},
            {IMCODE.SingleCheck_FixedTimeNotUseSameTime, DataAccessLayer.Properties.CSVLog.SingleCheck_FixedTimeNotUseSameTime},
            {IMCODE.SingleCheck_CycleNotUseInterval, DataAccessLayer.Properties.CSVLog.SingleCheck_CycleNotUseInterval},
            {IMCODE.SingleCheck_AccessFieldDataNotAssign, DataAccessLayer.Properties.CSVLog.SingleCheck_AccessFieldDataNotAssign},
            {IMCODE.SingleCheck_AccessParameterDataNotAssign, DataAccessLayer.Properties.CSVLog.SingleCheck_AccessParameterDataNotAssign},
            {IMCODE.SingleCheck_MultiSelectOnlyTag, DataAccessLayer.Properties.CSVLog.SingleCheck_MultiSelectOnlyTag},
            { IMCODE.SingleCheck_MultiInsertOnlyTag, DataAccessLayer.Properties.CSVLog.SingleCheck_MultiInsertOnlyTag },
            { IMCODE.SingleCheck_MultiInsertUnqVer, DataAccessLayer.Properties.CSVLog.SingleCheck_MultiInsertUnqVer },
            { IMCODE.SingleCheck_OverflowNotUseSelectOption, DataAccessLayer.Properties.CSVLog.SingleCheck_OverflowNotUseSelectOption },
            { IMCODE.SingleCheck_ZeroNumberNotUseSelectOption, DataAccessLayer.Properties.CSVLog.SingleCheck_ZeroNumberNotUseSelectOption },
            { IMCODE.SingleCheck_ZeroNumberNotUseUpdateOption, DataAccessLayer.Properties.CSVLog.SingleCheck_ZeroNumberNotUseUpdateOption },
            {IMCODE.SingleCheck_ControlCPUIsNotCreate, DataAccessLayer.Properties.CSVLog.SingleCheck_ControlCPUIsNotCreate},
            {IMCODE.SingleCheck_ProcedureRowInvalid, DataAccessLayer.Properties.CSVLog.SingleCheck_ProcedureRowInvalid},
            {IMCODE.SingleCheck_ProcedureDataTypeInvalid, DataAccessLayer.Properties.CSVLog.SingleCheck_ProcedureDataTypeInvalid},
            { IMCODE.SingleCheck_FX5CPUNotUseSrcViaMethod, DataAccessLayer.Properties.CSVLog.SingleCheck_FX5CPUNotUseSrcViaMethod },
            { IMCODE.SingleCheck_FXCPUNotUseSrcViaMethod, DataAccessLayer.Properties.CSVLog.SingleCheck_FXCPUNotUseSrcViaMethod },
            {IMCODE.SingleCheck_AccessTypeNotUseDBType, DataAccessLayer.Properties.CSVLog.SingleCheck_AccessTypeNotUseDBType},
            {IMCODE.SingleCheck_ServiceNameDBNameNotUseBlank, DataAccessLayer.Properties.CSVLog.SingleCheck_ServiceNameDBNameNotUseBlank },
            { IMCODE.SingleCheck_Others, DataAccessLayer.Properties.CSVLog.SingleCheck_Others },
            { IMCODE.SingleCheck_FXCPUNotUseSrcUnitType, DataAccessLayer.Properties.CSVLog.SingleCheck_FXCPUNotUseSrcUnitType }
        };

        /// <summary>
        /// 例外毎のログメッセージに挿入するプロパティ
        /// </summary>
        internal static readonly Dictionary<IMCODE, string[]> IMCODE2PROP = new Dictionary<IMCODE, string[]>()
        {
            {IMCODE.PreItemRowCheck_FileEmpty, new string[] {"FilePath"}},
            {IMCODE.PreItemRowCheck_ReservedName, new string[] {"FilePath", "ItemName"}},
            {IMCODE.PreItemRowCheck_ItemNameEmpty, new string[] {"FilePath"}},
            {IMCODE.PreItemRowCheck_Duplicated, new string[] {"FilePath", "ItemName"}},
            {IMCODE.PreItemRowCheck_NumberUnmatch, new string[] {"FilePath"}},
            {IMCODE.PreItemRowCheck_Insufficient, new string[] {"FilePath", "ItemName"}},
            {IMCODE.PreItemRowCheck_Incorrect, new string[] {"FilePath"}},
            {IMCODE.PreItemRowCheck_ValueNotUse, new string[] {"FilePath", "Line", "ItemName", "Value"}},
            {IMCODE.PreItemRowCheck_ValueOutOfRange, new string[] {"FilePath", "Line", "ItemName", "Value"}},
            {IMCODE.ConstitutionCheck_FileNotExist, new string[] {"FolderPath", "FileName"}},
            {IMCODE.ConstitutionCheck_JobFileNotExist, new string[] {"FolderPath", "FileName"}},
            {IMCODE.ConstitutionCheck_NoActions, new string[] {"FolderPath"}},
            {IMCODE.ConstitutionCheck_MultipleActions, new string[] {"FolderPath"}},
            {IMCODE.ConstitutionCheck_DbComFileNotExist, new string[] {"FolderPath", "FileName"}},
            {IMCODE.ConstitutionCheck_DbComActionInPrePost, new string[] {"FolderPath"}},
            {IMCODE.ConstitutionCheck_ExtComActionInMain, new string[] {"FolderPath"}},
            {IMCODE.ItemRowCheck_FileEmpty, new string[] {"FilePath"}},
            {IMCODE.ItemRowCheck_ReservedName, new string[] {"FilePath", "ItemName"}},
            {IMCODE.ItemRowCheck_ItemNameEmpty, new string[] {"FilePath"}},
            {IMCODE.ItemRowCheck_Duplicated, new string[] {"FilePath", "ItemName"}},
            {IMCODE.ItemRowCheck_NumberUnmatch, new string[] {"FilePath"}},
            {IMCODE.ItemRowCheck_Insufficient, new string[] {"FilePath", "ItemName"}},
            {IMCODE.ItemRowCheck_Ignored, new string[] {"FilePath", "ItemName"}},
            {IMCODE.SettingAreaLineNumberCheck_Incorrect, new string[] {"FilePath"}},
            {IMCODE.SingleCheck_NumericValueOutOfRange, new string[] {"FilePath", "Line", "ItemName", "Value"}},
            {IMCODE.SingleCheck_StringLengthOutOfRange, new string[] {"FilePath", "Line", "ItemName", "Value"}},
            {IMCODE.SingleCheck_Duplicated, new string[] {"FilePath", "Line", "ItemName", "Value"}},
            {IMCODE.SingleCheck_ReferenceNotExist, new string[] {"FilePath", "Line", "ItemName", "Value"}},
            {IMCODE.SingleCheck_ActionNumberOver, new string[] {"FilePath", "Line"}},
            {IMCODE.SingleCheck_IPaddressIncorrect, new string[] {"FilePath", "Line", "Value"}},
            {IMCODE.SingleCheck_SubnetMaskIncorrect, new string[] {"FilePath", "Line", "Value"}},
            {IMCODE.SingleCheck_DefaultGatewayIncorrect, new string[] {"FilePath", "Line"}},
            {IMCODE.SingleCheck_CH1AndCH2NotDisabled, new string[] {"FilePath", "Line"}},
            {IMCODE.SingleCheck_CHGatewayIsNotUse, new string[] {"FilePath", "Line", "Value"}},
            {IMCODE.SingleCheck_NetworkDiffNotUseUnitType, new string[] {"FilePath", "Line"}},
            {IMCODE.SingleCheck_DeviceTypeNotUseNetworkSame, new string[] {"FilePath", "Line"}},
            {IMCODE.SingleCheck_TargetDeviceIPaddressIncorrect, new string[] {"FilePath", "Line"}},
            {IMCODE.SingleCheck_RoutedDeviceIPaddressIncorrect, new string[] {"FilePath", "Line"}},
            {IMCODE.SingleCheck_TargetServerIPaddressIncorrect, new string[] {"FilePath", "Line"}},
            {IMCODE.SingleCheck_CompositionExtendNotUseProcess, new string[] {"FilePath", "Line"}},
            {IMCODE.SingleCheck_ActionNoUpperLimitOfPostActionNum, new string[] {"FilePath", "Line"}},
            {IMCODE.SingleCheck_ActionNoUpperLimitOfPreActionNum, new string[] {"FilePath", "Line"}},
            {IMCODE.SingleCheck_EventConditionNotuseDetailType, new string[] {"FilePath", "Line", "Value", "Value2"}},
            {IMCODE.SingleCheck_EventConditionNotuseDetailNo, new string[] {"FilePath", "Line", "Value", "Value2"}},
            {IMCODE.SingleCheck_ConfigurationNotuseEventCondition, new string[] {"FilePath", "Line", "Value", "Value2"}},
            {IMCODE.SingleCheck_FixedTimeNotUseDate, new string[] {"FilePath", "Line"}},
            {IMCODE.SingleCheck_FixedTimeNotUseSameWeek, new string[] {"FilePath", "Line"}},
            {IMCODE.SingleCheck_FixedTimeNotUseEndHour, new string[] {"FilePath", "Line"}},
            {IMCODE.SingleCheck_FixedTimeNotUseStartHour, new string[] {"FilePath", "Line"}},
            {IMCODE.SingleCheck_FixedTimeNotUseEndMinute, new string[] {"FilePath", "Line"}},
            {IMCODE.SingleCheck_FixedTimeNotUseStartMinute, new string[] {"FilePath", "Line"}},
            {IMCODE.SingleCheck_FixedTimeNotUseMinute, new string[] {"FilePath", "Line"}},
            {IMCODE.SingleCheck_FixedTimeNotUseSameTime, new string[] {"FilePath", "Line"}},
            {IMCODE.SingleCheck_CycleNotUseInterval, new string[] {"FilePath", "Line"}},
            {IMCODE.SingleCheck_AccessFieldDataNotAssign, new string[] {"FilePath", "Line"}},
            {IMCODE.SingleCheck_AccessParameterDataNotAssign, new string[] {"FilePath", "Line"}},
            {IMCODE.SingleCheck_MultiSelectOnlyTag, new string[] {"FilePath", "Line"}},
            { IMCODE.SingleCheck_MultiInsertOnlyTag, new string[] {"FilePath", "Line"} },
            { IMCODE.SingleCheck_MultiInsertUnqVer, new string[] {"FilePath", "Line"} },
            { IMCODE.SingleCheck_OverflowNotUseSelectOption, new string[] { "FilePath", "Line" } },
            { IMCODE.SingleCheck_ZeroNumberNotUseSelectOption, new string[] { "FilePath", "Line" }},
            { IMCODE.SingleCheck_ZeroNumberNotUseUpdateOption, new string[] { "FilePath", "Line" } },
            {IMCODE.SingleCheck_ControlCPUIsNotCreate, new string[] {"FilePath", "Line"}},
            {IMCODE.SingleCheck_ProcedureRowInvalid, new string[] {"FilePath", "Line"}},
            {IMCODE.SingleCheck_ProcedureDataTypeInvalid, new string[] {"FilePath", "Line"}},
            {IMCODE.SingleCheck_FX5CPUNotUseSrcViaMethod, new string[] {"FilePath", "Line", "Value"}},
            {IMCODE.SingleCheck_FXCPUNotUseSrcViaMethod, new string[] {"FilePath", "Line", "Value"}},
            {IMCODE.SingleCheck_AccessTypeNotUseDBType, new string[] {"FilePath", "Line", "Value"}},
            {IMCODE.SingleCheck_ServiceNameDBNameNotUseBlank, new string[] {"FilePath", "Line", "Value"}},
            {IMCODE.SingleCheck_Others, new string[] {"FilePath", "Line", "ItemName", "Value"}},
            {IMCODE.SingleCheck_FXCPUNotUseSrcUnitType, new string[] {"FilePath", "Line", "Value"}}
        };

        /// <summary>
        /// 例外毎のログレベル
        /// </summary>
        internal static readonly Dictionary<IMCODE, LOGLEVEL> IMCODE2LOGLEVEL = new Dictionary<IMCODE, LOGLEVEL>()
        {
            {IMCODE.PreItemRowCheck_FileEmpty, LOGLEVEL.Error},
            {IMCODE.PreItemRowCheck_ReservedName, LOGLEVEL.Error},
            {IMCODE.PreItemRowCheck_ItemNameEmpty, LOGLEVEL.Error},
            {IMCODE.PreItemRowCheck_Duplicated, LOGLEVEL.Error},
            {IMCODE.PreItemRowCheck_NumberUnmatch, LOGLEVEL.Error},
            {IMCODE.PreItemRowCheck_Insufficient, LOGLEVEL.Error},
            {IMCODE.PreItemRowCheck_Incorrect, LOGLEVEL.Error},
            {IMCODE.PreItemRowCheck_ValueNotUse, LOGLEVEL.Error},
            {IMCODE.PreItemRowCheck_ValueOutOfRange, LOGLEVEL.Error},
            {IMCODE.ConstitutionCheck_FileNotExist, LOGLEVEL.Error},
            {IMCODE.ConstitutionCheck_JobFileNotExist, LOGLEVEL.Error},
            {IMCODE.ConstitutionCheck_NoActions, LOGLEVEL.Error},
            {IMCODE.ConstitutionCheck_MultipleActions, LOGLEVEL.Error},
            {IMCODE.ConstitutionCheck_DbComFileNotExist, LOGLEVEL.Error},
            {IMCODE.ConstitutionCheck_DbComActionInPrePost, LOGLEVEL.Error},
            {IMCODE.ConstitutionCheck_ExtComActionInMain, LOGLEVEL.Error},
            {IMCODE.ItemRowCheck_FileEmpty, LOGLEVEL.Error},
            {IMCODE.ItemRowCheck_ReservedName, LOGLEVEL.Error},
            {IMCODE.ItemRowCheck_ItemNameEmpty, LOGLEVEL.Error},
            {IMCODE.ItemRowCheck_Duplicated, LOGLEVEL.Error},
            {IMCODE.ItemRowCheck_NumberUnmatch, LOGLEVEL.Error},
            {IMCODE.ItemRowCheck_Insufficient, LOGLEVEL.Error},
            { IMCODE.ItemRowCheck_Ignored, LOGLEVEL.Warning},
            {IMCODE.SettingAreaLineNumberCheck_Incorrect, LOGLEVEL.Error},
            {IMCODE.SingleCheck_NumericValueOutOfRange, LOGLEVEL.Error},
            {IMCODE.SingleCheck_StringLengthOutOfRange, LOGLEVEL.Error},
            {IMCODE.SingleCheck_Duplicated, LOGLEVEL.Error},
            {IMCODE.SingleCheck_ReferenceNotExist, LOGLEVEL.Error},
            {IMCODE.SingleCheck_ActionNumberOver, LOGLEVEL.Error},
            {IMCODE.SingleCheck_IPaddressIncorrect, LOGLEVEL.Error},
            {IMCODE.SingleCheck_SubnetMaskIncorrect, LOGLEVEL.Error},
            {IMCODE.SingleCheck_DefaultGatewayIncorrect, LOGLEVEL.Error},
            {IMCODE.SingleCheck_CH1AndCH2NotDisabled, LOGLEVEL.Error},
            {IMCODE.SingleCheck_CHGatewayIsNotUse, LOGLEVEL.Error},
            {IMCODE.SingleCheck_NetworkDiffNotUseUnitType, LOGLEVEL.Error},
            {IMCODE.SingleCheck_DeviceTypeNotUseNetworkSame, LOGLEVEL.Error},
            {IMCODE.SingleCheck_TargetDeviceIPaddressIncorrect, LOGLEVEL.Error},
            {IMCODE.SingleCheck_RoutedDeviceIPaddressIncorrect, LOGLEVEL.Error},
            {IMCODE.SingleCheck_TargetServerIPaddressIncorrect, LOGLEVEL.Error},
            {IMCODE.SingleCheck_CompositionExtendNotUseProcess, LOGLEVEL.Error},
            {IMCODE.SingleCheck_ActionNoUpperLimitOfPostActionNum, LOGLEVEL.Error},
            {IMCODE.SingleCheck_ActionNoUpperLimitOfPreActionNum, LOGLEVEL.Error},
            {IMCODE.SingleCheck_EventConditionNotuseDetailType, LOGLEVEL.Error},
            {IMCODE.SingleCheck_EventConditionNotuseDetailNo, LOGLEVEL.Error},
            {IMCODE.SingleCheck_ConfigurationNotuseEventCondition, LOGLEVEL.Error},
            {IMCODE.SingleCheck_FixedTimeNotUseDate, LOGLEVEL.Error},
            {IMCODE.SingleCheck_FixedTimeNotUseSameWeek, LOGLEVEL.Error},
            {IMCODE.SingleCheck_FixedTimeNotUseEndHour, LOGLEVEL.Error},
            {IMCODE.SingleCheck_FixedTimeNotUseStartHour, LOGLEVEL.Error},
            {IMCODE.SingleCheck_FixedTimeNotUseEndMinute, LOGLEVEL.Error},
            {IMCODE.SingleCheck_FixedTimeNotUseStartMinute, LOGLEVEL.Error},
            {IMCODE.SingleCheck_FixedTimeNotUseMinute, LOGLEVEL.Error},
            {IMCODE.SingleCheck_FixedTimeNotUseSameTime, LOGLEVEL.Error},
            {IMCODE.SingleCheck_CycleNotUseInterval, LOGLEVEL.Error},
            {IMCODE.SingleCheck_AccessFieldDataNotAssign, LOGLEVEL.Error},
            {IMCODE.SingleCheck_AccessParameterDataNotAssign, LOGLEVEL.Error},
            {IMCODE.SingleCheck_MultiSelectOnlyTag, LOGLEVEL.Error},
            { IMCODE.SingleCheck_MultiInsertOnlyTag, LOGLEVEL.Error },
            { IMCODE.SingleCheck_MultiInsertUnqVer, LOGLEVEL.Error },
            { IMCODE.SingleCheck_OverflowNotUseSelectOption, LOGLEVEL.Error },
            { IMCODE.SingleCheck_ZeroNumberNotUseSelectOption, LOGLEVEL.Error },
            { IMCODE.SingleCheck_ZeroNumberNotUseUpdateOption, LOGLEVEL.Error },
            {IMCODE.SingleCheck_ControlCPUIsNotCreate, LOGLEVEL.Error},
            {IMCODE.SingleCheck_ProcedureRowInvalid, LOGLEVEL.Error},
            {IMCODE.SingleCheck_ProcedureDataTypeInvalid, LOGLEVEL.Error},
            { IMCODE.SingleCheck_FX5CPUNotUseSrcViaMethod, LOGLEVEL.Error },
            { IMCODE.SingleCheck_FXCPUNotUseSrcViaMethod, LOGLEVEL.Error },
            {IMCODE.SingleCheck_AccessTypeNotUseDBType, LOGLEVEL.Error},
            {IMCODE.SingleCheck_ServiceNameDBNameNotUseBlank, LOGLEVEL.Error },
            { IMCODE.SingleCheck_Others, LOGLEVEL.Error },
            { IMCODE.SingleCheck_FXCPUNotUseSrcUnitType, LOGLEVEL.Error }
        };

        /// <summary>
        /// ディレクトリIDからフルパスへの置換辞書（csvファイル用）
        /// </summary>
        internal static readonly Dictionary<CSVExport.CSVExDefine.DIRID, string> FILEPATH
            = new Dictionary<CSVExport.CSVExDefine.DIRID, string>()
        {
            {CSVExport.CSVExDefine.DIRID.ROOT, "{0}"},
            {CSVExport.CSVExDefine.DIRID.JOB, Path.Combine(@"JOB{0:D2}", @"{1}")},
            {CSVExport.CSVExDefine.DIRID.ACTION, Path.Combine(@"JOB{0:D2}", @"ACTION{1:D3}", @"{2}")}
        };

        /// <summary>
        /// ディレクトリIDからフルパスへの置換辞書（ディレクトリ名の影響を受けるもの用）
        /// </summary>
        internal static readonly Dictionary<CSVExport.CSVExDefine.DIRID, string> FOLDERPATH
            = new Dictionary<CSVExport.CSVExDefine.DIRID, string>()
        {
            {CSVExport.CSVExDefine.DIRID.JOB, @"JOB{0:D2}"},
            {CSVExport.CSVExDefine.DIRID.ACTION, Path.Combine(@"JOB{0:D2}", @"ACTION{1:D3}")}
        };
    }
}
