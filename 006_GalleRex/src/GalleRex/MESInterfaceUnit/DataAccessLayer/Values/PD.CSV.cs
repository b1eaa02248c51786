/*
 * Holds the constants that describe the project CSV export, which consists of 25 files. Each file
 * has a name in FileName, a numbered column list in Sort and, in Init, a dictionary keyed by those
 * numbers with one empty string per column. The three lists line up by identifier, and each Init
 * dictionary holds exactly the keys 1 to N of its Sort class, in ascending order. HEADER_FORMAT
 * and LFCODE shape the text around the columns, and Code and Flag give literal cell strings. const
 * members are copied into callers at compile time, so code in other assemblies that uses a changed
 * value must be rebuilt.
 */
using System;
using System.Collections.Generic;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Values
{
    static partial class PD
    {
        public static class CSV
        {
            /// <summary>
            /// Carriage return plus line feed. HEADER_FORMAT writes the same two characters
            /// literally, so changing LFCODE does not change the line ends inside the header.
            /// </summary>
            public const string LFCODE = "\r\n";
            /// <summary>
            /// A composite format string for string.Format that takes three arguments: {0} follows
            /// [PROJECT NAME], {1} follows [EXPORT DATE] and {2} follows [TOOL VERSION]. With the
            /// arguments "A", "B", "C" it yields "[PROJECT NAME] A", "[EXPORT DATE] B", "[TOOL
            /// VERSION] C" and then an empty line, each ended by CR LF, so whatever is written next
            /// starts after one blank line. Passing fewer than three arguments makes string.Format
            /// throw FormatException. A literal brace added to this text must be doubled.
            /// </summary>
            public const string HEADER_FORMAT = "[PROJECT NAME] {0}\r\n[EXPORT DATE] {1}\r\n[TOOL VERSION] {2}\r\n\r\n";

            /// <summary>
            /// 各CSVファイルの列見出し
            /// </summary>
            public static class Init
            {
                /// <summary>
                /// Two entries, keys Sort.PROJECT.PROJECT_NAME (1) and COMMENT (2), each holding an
                /// empty string. Like every dictionary in Init, this is a public static field that
                /// is not readonly, so any code can replace the instance or change its values, and
                /// every user sees the result. The collection initializer calls Add, so if two Sort
                /// constants of one class ever share a number, Add throws during type
                /// initialization and every member of Init becomes unusable.
                /// </summary>
                public static Dictionary<UInt16, string> PROJECT = new Dictionary<UInt16, string>()
                {
                    { Sort.PROJECT.PROJECT_NAME, string.Empty },
                    { Sort.PROJECT.COMMENT, string.Empty }
                };

                /// <summary>
                /// 31 keys, 1 to 31, one for each JOBS.CSV column. The keys are consecutive from 1,
                /// so code can walk the columns with a loop from 1 to Count and look each one up,
                /// instead of relying on Dictionary enumeration order, which the type does not
                /// promise. If a Sort constant is added without a matching entry here, looking up
                /// that key throws KeyNotFoundException; it does not yield an empty cell.
                /// </summary>
                public static Dictionary<UInt16, string> JOBS = new Dictionary<UInt16, string>()
                {
                    { Sort.JOBS.JOB_ID, string.Empty },
                    { Sort.JOBS.JOB_NAME, string.Empty },
                    { Sort.JOBS.COMMENT, string.Empty },
                    { Sort.JOBS.JOB_COMPOSITION, string.Empty },
                    { Sort.JOBS.PRE_ROUTINE, string.Empty },
                    { Sort.JOBS.PRE_ROUTINE_NUMBER, string.Empty },
                    { Sort.JOBS.POST_ROUTINE, string.Empty },
                    { Sort.JOBS.POST_ROUTINE_NUMBER, string.Empty },
                    { Sort.JOBS.TRIGGER_CONDITION_TYPE, string.Empty },
                    { Sort.JOBS.CONDITION_JOIN_TYPE, string.Empty },
                    { Sort.JOBS.TRIGGER_BUFFERING, string.Empty },
                    { Sort.JOBS.MONITORING_TYPE, string.Empty },
                    { Sort.JOBS.MONITORING_INTERVAL_TYPE, string.Empty },
                    { Sort.JOBS.MONITORING_INTERVAL_SECOND, string.Empty },
                    { Sort.JOBS.MONITORING_INTERVAL_MILLISECOND, string.Empty },
                    { Sort.JOBS.MONITORING_INTERVAL_SCALE, string.Empty },
                    { Sort.JOBS.MONITORING_TARGET, string.Empty },
                    { Sort.JOBS.FAILED_PRE_ROUTINE_BEHAVIOR, string.Empty },
                    { Sort.JOBS.FAILED_PRE_ROUTINE, string.Empty },
                    { Sort.JOBS.FAILED_MAIN_ROUTINE_BEHAVIOR, string.Empty },
                    { Sort.JOBS.FAILED_MAIN_ROUTINE, string.Empty },
                    { Sort.JOBS.ABORT_MAIN_ROUTINE_BEHAVIOR, string.Empty },
                    { Sort.JOBS.DB_BUFFERING, string.Empty },
                    { Sort.JOBS.OCCURED_DB_BUFFERING_BEHAVIOR, string.Empty },
                    { Sort.JOBS.OCCURED_DB_BUFFERING, string.Empty },
                    { Sort.JOBS.FAILED_POST_ROUTINE, string.Empty },
                    { Sort.JOBS.INHIBIT_JOB_ACTIVATION, string.Empty },
                    { Sort.JOBS.OUTPUT_EVENT_LOG, string.Empty },
                    { Sort.JOBS.OUTPUT_DETAIL_LOG, string.Empty },
                    { Sort.JOBS.INHIBIT_DEVICES_OUTPUT, string.Empty },
                    { Sort.JOBS.INHIBIT_DB_OUTPUT, string.Empty }
                };

                /// <summary>
                /// 14 columns. After JOB_ID and the notice type and id (1 to 3) comes a destination
                /// block of type, system-variable type, id and component id (4 to 7). A value block
                /// (8 to 14) follows, which adds a macro type, a constant and a constant type. The
                /// destination block has no constant columns.
                /// </summary>
                public static Dictionary<UInt16, string> ROUTINE_NOTICE = new Dictionary<UInt16, string>()
                {
                    { Sort.ROUTINE_NOTICE.JOB_ID, string.Empty },
                    { Sort.ROUTINE_NOTICE.NOTICE_TYPE, string.Empty },
                    { Sort.ROUTINE_NOTICE.NOTICE_ID, string.Empty },
                    { Sort.ROUTINE_NOTICE.NOTICE_DESTINATION_TYPE, string.Empty },
                    { Sort.ROUTINE_NOTICE.NOTICE_DESTINATION_SYSTEM_VARIABLE_TYPE, string.Empty },
                    { Sort.ROUTINE_NOTICE.NOTICE_DESTINATION_ID, string.Empty },
                    { Sort.ROUTINE_NOTICE.NOTICE_DESTINATION_COMPONENT_ID, string.Empty },
                    { Sort.ROUTINE_NOTICE.NOTICE_VALUE_TYPE, string.Empty },
                    { Sort.ROUTINE_NOTICE.NOTICE_VALUE_SYSTEM_VARIABLE_TYPE, string.Empty },
                    { Sort.ROUTINE_NOTICE.NOTICE_VALUE_MACRO_TYPE, string.Empty },
                    { Sort.ROUTINE_NOTICE.NOTICE_VALUE_ID, string.Empty },
                    { Sort.ROUTINE_NOTICE.NOTICE_VALUE_COMPONENT_ID, string.Empty },
                    { Sort.ROUTINE_NOTICE.NOTICE_VALUE_CONSTANT, string.Empty },
                    { Sort.ROUTINE_NOTICE.NOTICE_VALUE_CONSTANT_TYPE, string.Empty }
                };

                /// <summary>
                /// 39 columns, the widest list in Init. The groups run as follows: monitoring
                /// target and comparison (5 to 14), start request and end response (15 to 20),
                /// timer and clock settings with base, up and down times (21 to 32), calendar
                /// fields MONTH to DAY (33 to 36) and unit-state columns (37 to 39).
                /// </summary>
                public static Dictionary<UInt16, string> TRIGGER_CONDITIONS = new Dictionary<UInt16, string>()
                {
                    { Sort.TRIGGER_CONDITIONS.JOB_ID, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.CONDITION_ID, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.CONDITION_TYPE, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.DETAIL_CONDITION_TYPE, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.MONITORING_TARGET_TYPE, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.MONITORING_TARGET_ID, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.MONITORING_TARGET_COMPONENT_ID, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.COMPARING_TYPE, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.COMPARING_TARGET_TYPE, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.COMPARING_TARGET_MACRO_TYPE, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.COMPARING_TARGET_ID, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.COMPARING_TARGET_COMPONENT_ID, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.COMPARING_TARGET_CONSTANT, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.COMPARING_TARGET_CONSTANT_TYPE, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.START_REQUEST_TYPE, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.START_REQUEST_ID, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.START_REQUEST_COMPONENT_ID, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.END_RESPONSE_TYPE, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.END_RESPONSE_ID, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.END_RESPONSE_COMPONENT_ID, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.TIMER_TIME_INTERVAL, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.CLOCK_TIME_INTERVAL, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.CLOCK_TIME_INTERVAL_TYPE, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.BASE_HOUR, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.BASE_MINUTE, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.BASE_SECOND, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.UP_HOUR, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.UP_MINUTE, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.UP_SECOND, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.DOWN_HOUR, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.DOWN_MINUTE, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.DOWN_SECOND, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.MONTH, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.DATE, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.WEEK, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.DAY, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.OWN_UNIT_WAKEUP, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.OWN_UNIT_RESTART, string.Empty },
                    { Sort.TRIGGER_CONDITIONS.CONTROL_CPU_STATE, string.Empty }
                };

                /// <summary>
                /// Four columns. JOB_ID, ROUTINE_TYPE and ACTION_ID are columns 1 to 3 here. They
                /// are also columns 1 to 3 in OPERATIONS, DB_COMMUNICATIONS, DB_NOTICE,
                /// DB_ALLOCATIONS, DB_WHERE_CONDITIONS, DB_ORDER_BY_CONDITIONS and
                /// EXTERNAL_COMMUNICATIONS, so each of those seven files starts with the same three
                /// cells in the same order. ACTION_TYPE (4) is the only column unique to this file.
                /// </summary>
                public static Dictionary<UInt16, string> ACTIONS = new Dictionary<UInt16, string>()
                {
                    { Sort.ACTIONS.JOB_ID, string.Empty },
                    { Sort.ACTIONS.ROUTINE_TYPE, string.Empty },
                    { Sort.ACTIONS.ACTION_ID, string.Empty },
                    { Sort.ACTIONS.ACTION_TYPE, string.Empty }
                };

                /// <summary>
                /// 23 columns. After the leading three and OPERATION_ID (4) come the assigned
                /// member (5 to 8) and OPERATION_TYPE (9). Then come a first member (10 to 16) and
                /// a second member (17 to 23) with the same seven-column layout. Column n of the
                /// first member is therefore column n + 7 of the second; for example,
                /// FIRST_MEMBER_ID is 13 and SECOND_MEMBER_ID is 20.
                /// </summary>
                public static Dictionary<UInt16, string> OPERATIONS = new Dictionary<UInt16, string>()
                {
                    { Sort.OPERATIONS.JOB_ID, string.Empty },
                    { Sort.OPERATIONS.ROUTINE_TYPE, string.Empty },
                    { Sort.OPERATIONS.ACTION_ID, string.Empty },
                    { Sort.OPERATIONS.OPERATION_ID, string.Empty },
                    { Sort.OPERATIONS.ASSIGN_MEMBER_TYPE, string.Empty },
                    { Sort.OPERATIONS.ASSIGN_MEMBER_SYSTEM_VARIABLE_TYPE, string.Empty },
                    { Sort.OPERATIONS.ASSIGN_MEMBER_ID, string.Empty },
                    { Sort.OPERATIONS.ASSIGN_MEMBER_COMPONENT_ID, string.Empty },
                    { Sort.OPERATIONS.OPERATION_TYPE, string.Empty },
                    { Sort.OPERATIONS.FIRST_MEMBER_TYPE, string.Empty },
                    { Sort.OPERATIONS.FIRST_MEMBER_SYSTEM_VARIABLE_TYPE, string.Empty },
                    { Sort.OPERATIONS.FIRST_MEMBER_MACRO_TYPE, string.Empty },
                    { Sort.OPERATIONS.FIRST_MEMBER_ID, string.Empty },
                    { Sort.OPERATIONS.FIRST_MEMBER_COMPONENT_ID, string.Empty },
                    { Sort.OPERATIONS.FIRST_MEMBER_CONSTANT, string.Empty },
                    { Sort.OPERATIONS.FIRST_MEMBER_CONSTANT_TYPE, string.Empty },
                    { Sort.OPERATIONS.SECOND_MEMBER_TYPE, string.Empty },
                    { Sort.OPERATIONS.SECOND_MEMBER_SYSTEM_VARIABLE_TYPE, string.Empty },
                    { Sort.OPERATIONS.SECOND_MEMBER_MACRO_TYPE, string.Empty },
                    { Sort.OPERATIONS.SECOND_MEMBER_ID, string.Empty },
                    { Sort.OPERATIONS.SECOND_MEMBER_COMPONENT_ID, string.Empty },
                    { Sort.OPERATIONS.SECOND_MEMBER_CONSTANT, string.Empty },
                    { Sort.OPERATIONS.SECOND_MEMBER_CONSTANT_TYPE, string.Empty }
                };

                /// <summary>
                /// 19 columns. After the leading three come DB_COMMUNICATION_TYPE (4),
                /// ACCESS_TABLE_ID (5) and seven option columns (6 to 12). Then come three groups
                /// for no target (13 to 15), multiple targets (16, 17) and overflow (18, 19), each
                /// opening with a behavior column followed by a notice column. The no-target group
                /// adds NO_TARGET_ZERO_VALUE_SET, and the overflow notice key is named
                /// OVERFLOW_NOTCE.
                /// </summary>
                public static Dictionary<UInt16, string> DB_COMMUNICATIONS = new Dictionary<UInt16, string>()
                {
                    { Sort.DB_COMMUNICATIONS.JOB_ID, string.Empty },
                    { Sort.DB_COMMUNICATIONS.ROUTINE_TYPE, string.Empty },
                    { Sort.DB_COMMUNICATIONS.ACTION_ID, string.Empty },
                    { Sort.DB_COMMUNICATIONS.DB_COMMUNICATION_TYPE, string.Empty },
                    { Sort.DB_COMMUNICATIONS.ACCESS_TABLE_ID, string.Empty },
                    { Sort.DB_COMMUNICATIONS.RECORD_NUMBER_NOTICE, string.Empty },
                    { Sort.DB_COMMUNICATIONS.MAXIMUM_RECORD_NUMBER, string.Empty },
                    { Sort.DB_COMMUNICATIONS.DEFAULT_VALUE_SET, string.Empty },
                    { Sort.DB_COMMUNICATIONS.ZERO_VALUE_SET, string.Empty },
                    { Sort.DB_COMMUNICATIONS.INSERT_WITH_FAILURE, string.Empty },
                    { Sort.DB_COMMUNICATIONS.FIRST_RECORD_SELECT, string.Empty },
                    { Sort.DB_COMMUNICATIONS.RETURN_VALUE_NOTICE, string.Empty },
                    { Sort.DB_COMMUNICATIONS.NO_TARGET_BEHAVIOR, string.Empty },
                    { Sort.DB_COMMUNICATIONS.NO_TARGET_NOTICE, string.Empty },
                    { Sort.DB_COMMUNICATIONS.NO_TARGET_ZERO_VALUE_SET, string.Empty },
                    { Sort.DB_COMMUNICATIONS.MULTIPLE_TARGET_BEHAVIOR, string.Empty },
                    { Sort.DB_COMMUNICATIONS.MULTIPLE_TARGET_NOTICE, string.Empty },
                    { Sort.DB_COMMUNICATIONS.OVERFLOW_BEHAVIOR, string.Empty },
                    { Sort.DB_COMMUNICATIONS.OVERFLOW_NOTCE, string.Empty }
                };

                /// <summary>
                /// 15 columns: DB_NOTICE_TYPE (4), a destination block (5 to 8) and a value block
                /// (9 to 15). The block layout matches ROUTINE_NOTICE, shifted by one position. For
                /// example, the destination type is 4 in ROUTINE_NOTICE and 5 here, and the
                /// constant type is 14 there and 15 here.
                /// </summary>
                public static Dictionary<UInt16, string> DB_NOTICE = new Dictionary<UInt16, string>()
                {
                    { Sort.DB_NOTICE.JOB_ID, string.Empty },
                    { Sort.DB_NOTICE.ROUTINE_TYPE, string.Empty },
                    { Sort.DB_NOTICE.ACTION_ID, string.Empty },
                    { Sort.DB_NOTICE.DB_NOTICE_TYPE, string.Empty },
                    { Sort.DB_NOTICE.DB_NOTICE_DESTINATION_TYPE, string.Empty },
                    { Sort.DB_NOTICE.DB_NOTICE_DESTINATION_SYSTEM_VARIABLE_TYPE, string.Empty },
                    { Sort.DB_NOTICE.DB_NOTICE_DESTINATION_ID, string.Empty },
                    { Sort.DB_NOTICE.DB_NOTICE_DESTINATION_COMPONENT_ID, string.Empty },
                    { Sort.DB_NOTICE.DB_NOTICE_VALUE_TYPE, string.Empty },
                    { Sort.DB_NOTICE.DB_NOTICE_VALUE_SYSTEM_VARIABLE_TYPE, string.Empty },
                    { Sort.DB_NOTICE.DB_NOTICE_VALUE_MACRO_TYPE, string.Empty },
                    { Sort.DB_NOTICE.DB_NOTICE_VALUE_ID, string.Empty },
                    { Sort.DB_NOTICE.DB_NOTICE_VALUE_COMPONENT_ID, string.Empty },
                    { Sort.DB_NOTICE.DB_NOTICE_VALUE_CONSTANT, string.Empty },
                    { Sort.DB_NOTICE.DB_NOTICE_CONSTANT_TYPE, string.Empty }
                };

                /// <summary>
                /// 13 columns: ALLOCATE_ID (4), ACCESS_FIELD_ID (5) and ALLOCATE_DIRECTION (6), a
                /// column that shares its name with Code.ALLOCATE_DIRECTION. A seven-column value
                /// block follows (7 to 13). There is no destination block; an allocation row has
                /// only the one value reference.
                /// </summary>
                public static Dictionary<UInt16, string> DB_ALLOCATIONS = new Dictionary<UInt16, string>()
                {
                    { Sort.DB_ALLOCATIONS.JOB_ID, string.Empty },
                    { Sort.DB_ALLOCATIONS.ROUTINE_TYPE, string.Empty },
                    { Sort.DB_ALLOCATIONS.ACTION_ID, string.Empty },
                    { Sort.DB_ALLOCATIONS.ALLOCATE_ID, string.Empty },
                    { Sort.DB_ALLOCATIONS.ACCESS_FIELD_ID, string.Empty },
                    { Sort.DB_ALLOCATIONS.ALLOCATE_DIRECTION, string.Empty },
                    { Sort.DB_ALLOCATIONS.ALLOCATE_VALUE_TYPE, string.Empty },
                    { Sort.DB_ALLOCATIONS.ALLOCATE_VALUE_SYSTEM_VARIABLE_TYPE, string.Empty },
                    { Sort.DB_ALLOCATIONS.ALLOCATE_VALUE_MACRO_TYPE, string.Empty },
                    { Sort.DB_ALLOCATIONS.ALLOCATE_VALUE_ID, string.Empty },
                    { Sort.DB_ALLOCATIONS.ALLOCATE_VALUE_COMPONENT_ID, string.Empty },
                    { Sort.DB_ALLOCATIONS.ALLOCATE_VALUE_CONSTANT, string.Empty },
                    { Sort.DB_ALLOCATIONS.ALLOCATE_VALUE_CONSTANT_TYPE, string.Empty }
                };

                /// <summary>
                /// 13 columns: WHERE_ID (4), JOIN_TYPE (5), ACCESS_FIELD_ID (6), FILTER_TYPE (7)
                /// and a filter value block (8 to 13). That block has six columns and, unlike the
                /// value blocks of DB_NOTICE and DB_ALLOCATIONS, no system-variable type column.
                /// </summary>
                public static Dictionary<UInt16, string> DB_WHERE_CONDITIONS = new Dictionary<UInt16, string>()
                {
                    { Sort.DB_WHERE_CONDITIONS.JOB_ID, string.Empty },
                    { Sort.DB_WHERE_CONDITIONS.ROUTINE_TYPE, string.Empty },
                    { Sort.DB_WHERE_CONDITIONS.ACTION_ID, string.Empty },
                    { Sort.DB_WHERE_CONDITIONS.WHERE_ID, string.Empty },
                    { Sort.DB_WHERE_CONDITIONS.JOIN_TYPE, string.Empty },
                    { Sort.DB_WHERE_CONDITIONS.ACCESS_FIELD_ID, string.Empty },
                    { Sort.DB_WHERE_CONDITIONS.FILTER_TYPE, string.Empty },
                    { Sort.DB_WHERE_CONDITIONS.FILTER_VALUE_TYPE, string.Empty },
                    { Sort.DB_WHERE_CONDITIONS.FILTER_VALUE_MACRO_TYPE, string.Empty },
                    { Sort.DB_WHERE_CONDITIONS.FILTER_VALUE_ID, string.Empty },
                    { Sort.DB_WHERE_CONDITIONS.FILTER_VALUE_COMPONENT_ID, string.Empty },
                    { Sort.DB_WHERE_CONDITIONS.FILTER_VALUE_CONSTANT, string.Empty },
                    { Sort.DB_WHERE_CONDITIONS.FILTER_VALUE_CONSTANT_TYPE, string.Empty }
                };

                /// <summary>
                /// Six columns: ORDER_BY_ID (4), ACCESS_FIELD_ID (5) and ORDER_TYPE (6), after the
                /// leading three. ACCESS_FIELD_ID is column 5 here and in DB_ALLOCATIONS but column
                /// 6 in DB_WHERE_CONDITIONS, so code that reads it must use each file's own Sort
                /// constant, not a shared number.
                /// </summary>
                public static Dictionary<UInt16, string> DB_ORDER_BY_CONDITIONS = new Dictionary<UInt16, string>()
                {
                    { Sort.DB_ORDER_BY_CONDITIONS.JOB_ID, string.Empty },
                    { Sort.DB_ORDER_BY_CONDITIONS.ROUTINE_TYPE, string.Empty },
                    { Sort.DB_ORDER_BY_CONDITIONS.ACTION_ID, string.Empty },
                    { Sort.DB_ORDER_BY_CONDITIONS.ORDER_BY_ID, string.Empty },
                    { Sort.DB_ORDER_BY_CONDITIONS.ACCESS_FIELD_ID, string.Empty },
                    { Sort.DB_ORDER_BY_CONDITIONS.ORDER_TYPE, string.Empty }
                };

                /// <summary>
                /// 29 columns. After the leading three come SERVER_ID and SEND_COMMAND (4, 5),
                /// WAIT_RETURN (6), return-value notice and check (7, 8) and a return-value
                /// reference (9 to 11). A baseline block with a constant follows (12 to 16),
                /// without macro or system-variable type columns. Last comes an irregular-return
                /// section (17 to 29): a behavior and notice pair, a four-column destination block
                /// and a seven-column value block.
                /// </summary>
                public static Dictionary<UInt16, string> EXTERNAL_COMMUNICATIONS = new Dictionary<UInt16, string>()
                {
                    { Sort.EXTERNAL_COMMUNICATIONS.JOB_ID, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.ROUTINE_TYPE, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.ACTION_ID, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.SERVER_ID, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.SEND_COMMAND, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.WAIT_RETURN, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.RETURN_VALUE_NOTICE, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.RETURN_VALUE_CHECK, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.RETURN_VALUE_TYPE, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.RETURN_VALUE_ID, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.RETURN_VALUE_COMPONENT_ID, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.BASELINE_VALUE_TYPE, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.BASELINE_VALUE_ID, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.BASELINE_VALUE_COMPONENT_ID, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.BASELINE_VALUE_CONSTANT, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.BASELINE_VALUE_CONSTANT_TYPE, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.IRREGULAR_RETURN_BEHAVIOR, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.IRREGULAR_RETURN_NOTICE, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.IRREGULAR_DESTINATION_TYPE, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.IRREGULAR_DESTINATION_SYSTEM_VARIABLE_TYPE, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.IRREGULAR_DESTINATION_ID, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.IRREGULAR_DESTINATION_COMPONENT_ID, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.IRREGULAR_VALUE_TYPE, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.IRREGULAR_VALUE_SYSTEM_VARIABLE_TYPE, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.IRREGULAR_VALUE_MACRO_TYPE, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.IRREGULAR_VALUE_ID, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.IRREGULAR_VALUE_COMPONENT_ID, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.IRREGULAR_VALUE_CONSTANT, string.Empty },
                    { Sort.EXTERNAL_COMMUNICATIONS.IRREGULAR_VALUE_CONSTANT_TYPE, string.Empty }
                };

                /// <summary>
                /// 22 columns. Identity, type and MULTIPLE_CPU_NUMBER take 1 to 5. SINGLE_NETWORK
                /// (6) then heads the routing columns up to 17, and DIFFERENT_NETWORK (18) heads 19
                /// to 22. The D_ columns carry the names of columns 7, 9, 16 and 17 with a D_
                /// prefix.
                /// </summary>
                public static Dictionary<UInt16, string> DEVICES = new Dictionary<UInt16, string>()
                {
                    { Sort.DEVICES.DEVICES_ID, string.Empty },
                    { Sort.DEVICES.DEVICES_NAME, string.Empty },
                    { Sort.DEVICES.COMMENT, string.Empty },
                    { Sort.DEVICES.DEVICES_TYPE, string.Empty },
                    { Sort.DEVICES.MULTIPLE_CPU_NUMBER, string.Empty },
                    { Sort.DEVICES.SINGLE_NETWORK, string.Empty },
                    { Sort.DEVICES.SOURCE_UNIT_TYPE, string.Empty },
                    { Sort.DEVICES.SOURCE_VIA_ROUTING_SYSTEM, string.Empty },
                    { Sort.DEVICES.SOURCE_IO_ADDRESS, string.Empty },
                    { Sort.DEVICES.SOURCE_STATION_NUMBER, string.Empty },
                    { Sort.DEVICES.ROUTING_SYSTEM_IP_ADDRESS, string.Empty },
                    { Sort.DEVICES.ROUTING_SYSTEM_UNIT_TYPE, string.Empty },
                    { Sort.DEVICES.ROUTING_SYSTEM_STATION_NUMBER, string.Empty },
                    { Sort.DEVICES.ROUTING_SYSTEM_NETWORK_NUMBER, string.Empty },
                    { Sort.DEVICES.DESTINATION_IP_ADDRESS, string.Empty },
                    { Sort.DEVICES.DESTINATION_STATION_NUMBER, string.Empty },
                    { Sort.DEVICES.DESTINATION_NETWORK_NUMBER, string.Empty },
                    { Sort.DEVICES.DIFFERENT_NETWORK, string.Empty },
                    { Sort.DEVICES.D_SOURCE_UNIT_TYPE, string.Empty },
                    { Sort.DEVICES.D_SOURCE_IO_ADDRESS, string.Empty },
                    { Sort.DEVICES.D_DESTINATION_STATION_NUMBER, string.Empty },
                    { Sort.DEVICES.D_DESTINATION_NETWORK_NUMBER, string.Empty }
                };

                /// <summary>
                /// Nine columns: id, name, comment and READ_ONLY (1 to 4), then an array group (5
                /// to 7) and a block-size group (8, 9). Each group starts with its own USE_ column.
                /// </summary>
                public static Dictionary<UInt16, string> DEVICE_TAGS = new Dictionary<UInt16, string>()
                {
                    { Sort.DEVICE_TAGS.DEVICE_TAG_ID, string.Empty },
                    { Sort.DEVICE_TAGS.DEVICE_TAG_NAME, string.Empty },
                    { Sort.DEVICE_TAGS.COMMENT, string.Empty },
                    { Sort.DEVICE_TAGS.READ_ONLY, string.Empty },
                    { Sort.DEVICE_TAGS.USE_DEVICE_TAG_ARRAY, string.Empty },
                    { Sort.DEVICE_TAGS.ARRAY_SIZE, string.Empty },
                    { Sort.DEVICE_TAGS.ARRAY_TYPE, string.Empty },
                    { Sort.DEVICE_TAGS.USE_BLOCK_SIZE, string.Empty },
                    { Sort.DEVICE_TAGS.BLOCK_SIZE, string.Empty }
                };

                /// <summary>
                /// Seven columns, starting with DEVICE_TAG_ID (1) and then the component id (2).
                /// DEVICES_ID (4) has the same name as column 1 of DEVICES, and DEVICE_TAG_ID has
                /// the same name as column 1 of DEVICE_TAGS.
                /// </summary>
                public static Dictionary<UInt16, string> DEVICE_TAG_COMPONENTS = new Dictionary<UInt16, string>()
                {
                    { Sort.DEVICE_TAG_COMPONENTS.DEVICE_TAG_ID, string.Empty },
                    { Sort.DEVICE_TAG_COMPONENTS.DEVICE_TAG_COMPONENT_ID, string.Empty },
                    { Sort.DEVICE_TAG_COMPONENTS.DEVICE_TAG_COMPONENT_NAME, string.Empty },
                    { Sort.DEVICE_TAG_COMPONENTS.DEVICES_ID, string.Empty },
                    { Sort.DEVICE_TAG_COMPONENTS.DEVICE_MEMORY_NAME, string.Empty },
                    { Sort.DEVICE_TAG_COMPONENTS.DEVICE_TAG_COMPONENT_DATA_TYPE, string.Empty },
                    { Sort.DEVICE_TAG_COMPONENTS.STRING_SIZE, string.Empty }
                };

                /// <summary>
                /// 15 columns: identity and SERVER_TYPE (1 to 4), address, port and timeout (5 to
                /// 7), and data source, user name, password and DB_TYPE (8 to 11). The last four
                /// (12 to 15) are an access-error notice column followed by a type, id and
                /// component id reference.
                /// </summary>
                public static Dictionary<UInt16, string> SERVERS = new Dictionary<UInt16, string>()
                {
                    { Sort.SERVERS.SERVER_ID, string.Empty },
                    { Sort.SERVERS.SERVER_NAME, string.Empty },
                    { Sort.SERVERS.COMMENT, string.Empty },
                    { Sort.SERVERS.SERVER_TYPE, string.Empty },
                    { Sort.SERVERS.SERVER_IP_ADDRESS, string.Empty },
                    { Sort.SERVERS.SERVER_PORT_NUMBER, string.Empty },
                    { Sort.SERVERS.SERVER_TIMEOUT, string.Empty },
                    { Sort.SERVERS.DATA_SOURCE_NAME, string.Empty },
                    { Sort.SERVERS.USER_NAME, string.Empty },
                    { Sort.SERVERS.PASSWORD, string.Empty },
                    { Sort.SERVERS.DB_TYPE, string.Empty },
                    { Sort.SERVERS.ACCESS_ERROR_NOTICE, string.Empty },
                    { Sort.SERVERS.ACCESS_ERROR_NOTICE_TYPE, string.Empty },
                    { Sort.SERVERS.ACCESS_ERROR_NOTICE_ID, string.Empty },
                    { Sort.SERVERS.ACCESS_ERROR_NOTICE_COMPONENT_ID, string.Empty }
                };

                /// <summary>
                /// Six columns. SERVER_ID (4) has the same name as column 1 of SERVERS, and
                /// ACCESS_TABLE_ID (1) has the same name as column 1 of ACCESS_FIELDS and column 5
                /// of DB_COMMUNICATIONS.
                /// </summary>
                public static Dictionary<UInt16, string> ACCESS_TABLES = new Dictionary<UInt16, string>()
                {
                    { Sort.ACCESS_TABLES.ACCESS_TABLE_ID, string.Empty },
                    { Sort.ACCESS_TABLES.ACCESS_TABLE_NAME, string.Empty },
                    { Sort.ACCESS_TABLES.COMMENT, string.Empty },
                    { Sort.ACCESS_TABLES.SERVER_ID, string.Empty },
                    { Sort.ACCESS_TABLES.ACCESS_TABLE_TYPE, string.Empty },
                    { Sort.ACCESS_TABLES.DB_TABLE_NAME, string.Empty }
                };

                /// <summary>
                /// 12 columns, ordered table id then field id (1, 2). Columns 7 to 11 are the
                /// ACCESS_FIELD_DEFAULT and default-value columns, and ACCESS_FIELD_DIRECTION is
                /// last at 12.
                /// </summary>
                public static Dictionary<UInt16, string> ACCESS_FIELDS = new Dictionary<UInt16, string>()
                {
                    { Sort.ACCESS_FIELDS.ACCESS_TABLE_ID, string.Empty },
                    { Sort.ACCESS_FIELDS.ACCESS_FIELD_ID, string.Empty },
                    { Sort.ACCESS_FIELDS.ACCESS_FIELD_NAME, string.Empty },
                    { Sort.ACCESS_FIELDS.DB_FIELD_NAME, string.Empty },
                    { Sort.ACCESS_FIELDS.ACCESS_FIELD_DATA_TYPE, string.Empty },
                    { Sort.ACCESS_FIELDS.ACCESS_FIELD_PRECISION, string.Empty },
                    { Sort.ACCESS_FIELDS.ACCESS_FIELD_DEFAULT, string.Empty },
                    { Sort.ACCESS_FIELDS.DEFAULT_VALUE_TYPE, string.Empty },
                    { Sort.ACCESS_FIELDS.DEFAULT_VALUE_MACRO_TYPE, string.Empty },
                    { Sort.ACCESS_FIELDS.ACCESS_FIELD_DEFAULT_VALUE, string.Empty },
                    { Sort.ACCESS_FIELDS.ACCESS_FIELD_DEFAULT_VALUE_TYPE, string.Empty },
                    { Sort.ACCESS_FIELDS.ACCESS_FIELD_DIRECTION, string.Empty }
                };

                /// <summary>
                /// 11 columns: two channel groups of five, CH1 at 1 to 5 and CH2 at 6 to 10, then
                /// HOST_NAME at 11. The two groups share one layout, so each CH2 column is its CH1
                /// counterpart plus 5; for example, CH1_SUBNET_MASK is 3 and CH2_SUBNET_MASK is 8.
                /// </summary>
                public static Dictionary<UInt16, string> NETWORK = new Dictionary<UInt16, string>()
                {
                    { Sort.NETWORK.CH1, string.Empty },
                    { Sort.NETWORK.CH1_IP_ADDRESS, string.Empty },
                    { Sort.NETWORK.CH1_SUBNET_MASK, string.Empty },
                    { Sort.NETWORK.CH1_DEFAULT_GATEWAY, string.Empty },
                    { Sort.NETWORK.CH1_SECONDARY_GATEWAY, string.Empty },
                    { Sort.NETWORK.CH2, string.Empty },
                    { Sort.NETWORK.CH2_IP_ADDRESS, string.Empty },
                    { Sort.NETWORK.CH2_SUBNET_MASK, string.Empty },
                    { Sort.NETWORK.CH2_DEFAULT_GATEWAY, string.Empty },
                    { Sort.NETWORK.CH2_SECONDARY_GATEWAY, string.Empty },
                    { Sort.NETWORK.HOST_NAME, string.Empty }
                };

                /// <summary>
                /// Five columns: id, name, comment, data type and STRING_SIZE. The numbers are the
                /// same as in GLOBAL_VARIABLES.
                /// </summary>
                public static Dictionary<UInt16, string> LOCAL_VARIABLES = new Dictionary<UInt16, string>()
                {
                    { Sort.LOCAL_VARIABLES.LOCAL_VARIABLE_ID, string.Empty },
                    { Sort.LOCAL_VARIABLES.LOCAL_VARIABLE_NAME, string.Empty },
                    { Sort.LOCAL_VARIABLES.COMMENT, string.Empty },
                    { Sort.LOCAL_VARIABLES.LOCAL_VARIABLE_DATA_TYPE, string.Empty },
                    { Sort.LOCAL_VARIABLES.STRING_SIZE, string.Empty }
                };

                /// <summary>
                /// Five columns, with key numbers that match LOCAL_VARIABLES one for one. The two
                /// dictionaries are still separate instances, so a change written to one does not
                /// appear in the other.
                /// </summary>
                public static Dictionary<UInt16, string> GLOBAL_VARIABLES = new Dictionary<UInt16, string>()
                {
                    { Sort.GLOBAL_VARIABLES.GLOBAL_VARIABLE_ID, string.Empty },
                    { Sort.GLOBAL_VARIABLES.GLOBAL_VARIABLE_NAME, string.Empty },
                    { Sort.GLOBAL_VARIABLES.COMMENT, string.Empty },
                    { Sort.GLOBAL_VARIABLES.GLOBAL_VARIABLE_DATA_TYPE, string.Empty },
                    { Sort.GLOBAL_VARIABLES.STRING_SIZE, string.Empty }
                };

                /// <summary>
                /// 28 columns. Id, use flag, name and size come first (1 to 4), then resend and
                /// recovery settings (5 to 10). Then come six references of three columns each (11
                /// to 28), each in the order type, id, component id: resend request, clear request,
                /// status, buffering number, usage rate and buffer full. Column k of the n-th
                /// reference, both counted from 0, is 11 + 3n + k; for example, the status id is 11
                /// + 3 * 2 + 1 = 18.
                /// </summary>
                public static Dictionary<UInt16, string> DB_BUFFER = new Dictionary<UInt16, string>()
                {
                    { Sort.DB_BUFFER.DB_BUFFER_ID, string.Empty },
                    { Sort.DB_BUFFER.USE_DB_BUFFER, string.Empty },
                    { Sort.DB_BUFFER.DB_BUFFER_NAME, string.Empty },
                    { Sort.DB_BUFFER.DB_BUFFER_SIZE, string.Empty },
                    { Sort.DB_BUFFER.RESEND, string.Empty },
                    { Sort.DB_BUFFER.RESEND_TIMING, string.Empty },
                    { Sort.DB_BUFFER.DAY, string.Empty },
                    { Sort.DB_BUFFER.RESEND_HOUR, string.Empty },
                    { Sort.DB_BUFFER.RESEND_MINUTE, string.Empty },
                    { Sort.DB_BUFFER.RECOVERY_BEHAVIOR, string.Empty },
                    { Sort.DB_BUFFER.RESEND_REQUEST_TYPE, string.Empty },
                    { Sort.DB_BUFFER.RESEND_REQUEST_ID, string.Empty },
                    { Sort.DB_BUFFER.RESEND_REQUEST_COMPONENT_ID, string.Empty },
                    { Sort.DB_BUFFER.CLEAR_REQUEST_TYPE, string.Empty },
                    { Sort.DB_BUFFER.CLEAR_REQUEST_ID, string.Empty },
                    { Sort.DB_BUFFER.CLEAR_REQUEST_COMPONENT_ID, string.Empty },
                    { Sort.DB_BUFFER.STATUS_TYPE, string.Empty },
                    { Sort.DB_BUFFER.STATUS_ID, string.Empty },
                    { Sort.DB_BUFFER.STATUS_COMPONENT_ID, string.Empty },
                    { Sort.DB_BUFFER.BUFFERING_NUMBER_TYPE, string.Empty },
                    { Sort.DB_BUFFER.BUFFERING_NUMBER_ID, string.Empty },
                    { Sort.DB_BUFFER.BUFFERING_NUMBER_COMPONENT_ID, string.Empty },
                    { Sort.DB_BUFFER.USAGE_RATE_TYPE, string.Empty },
                    { Sort.DB_BUFFER.USAGE_RATE_ID, string.Empty },
                    { Sort.DB_BUFFER.USAGE_RATE_COMPONENT_ID, string.Empty },
                    { Sort.DB_BUFFER.DB_BUFFER_FULL_TYPE, string.Empty },
                    { Sort.DB_BUFFER.DB_BUFFER_FULL_ID, string.Empty },
                    { Sort.DB_BUFFER.DB_BUFFER_FULL_COMPONENT_ID, string.Empty }
                };

                /// <summary>
                /// A single column, key 1. Count is 1, so a loop from 1 to Count reads
                /// USER_AUTHENTICATION and nothing else.
                /// </summary>
                public static Dictionary<UInt16, string> SECURITY = new Dictionary<UInt16, string>()
                {
                    { Sort.SECURITY.USER_AUTHENTICATION, string.Empty }
                };

                /// <summary>
                /// Three columns. PASSWORD is column 3 here but column 10 in SERVERS, so each
                /// file's own Sort class must supply the number.
                /// </summary>
                public static Dictionary<UInt16, string> USERS = new Dictionary<UInt16, string>()
                {
                    { Sort.USERS.USER_ID, string.Empty },
                    { Sort.USERS.USER_NAME, string.Empty },
                    { Sort.USERS.PASSWORD, string.Empty }
                };

                /// <summary>
                /// Three columns, in the same order as the three names of Tool.Field.MATRIX_LED:
                /// display mode or code, force switching, then highlight display.
                /// </summary>
                public static Dictionary<UInt16, string> MATRIX_LED = new Dictionary<UInt16, string>()
                {
                    { Sort.MATRIX_LED.DEFAULT_DISPLAY_MODE, string.Empty },
                    { Sort.MATRIX_LED.FORCE_SWITCHING, string.Empty },
                    { Sort.MATRIX_LED.HIGHLIGHT_DISPLAY, string.Empty }
                };
            }

            /// <summary>
            /// Literal cell strings. Unlike Tool.Code, every value here is a string, so a cell is
            /// matched by text, and the default string equality is ordinal and case-sensitive.
            /// </summary>
            public static class Code
            {
                /// <summary>
                /// The digits "1" and "0" as text; under plain string equality a cell holding "01"
                /// or " 1" matches neither. PD.FileExist gives the same two names as the numbers 1
                /// and 0.
                /// </summary>
                public const string EXIST = "1";
                public const string NOT_EXIST = "0";

                /// <summary>
                /// Four direction words. Tool.Code.ALLOCATE_DIRECTION numbers NOT_SET 0, OUT 1, IN
                /// 2 and INOUT 3, while Unit.Code.INOUT_TYPE numbers IN 1, OUT 2 and INOUT 3. The
                /// words here match neither set's names, so converting between this text and either
                /// numeric set needs an explicit mapping in code.
                /// </summary>
                public static class ALLOCATE_DIRECTION
                {
                    public const string NOT_SET = "NONE";
                    public const string TO_DB = "TO_DB";
                    public const string FROM_DB = "FROM_DB";
                    public const string TWO_WAY = "TWO_WAY";
                }

                /// <summary>
                /// Seven notice words written with spaces where the identifiers have underscores;
                /// for example, MAX_RECORD_NUM holds "MAX RECORD NUM". Text matching must therefore
                /// use these values, not the identifier names. Tool.Code.DB_NOTICE has numeric
                /// codes only for OVERFLOW (1), NO_TARGET (2) and MULTI_RECORD (3).
                /// </summary>
                public static class DB_NOTICE_TYPE
                {
                    public const string TARGET_NUM = "TARGET NUM";
                    public const string SELECT_NUM = "SELECT NUM";
                    public const string MAX_RECORD_NUM = "MAX RECORD NUM";
                    public const string RETURN_VALUE = "RETURN VALUE";
                    public const string NO_TARGET = "NO TARGET";
                    public const string MULTIPLE_TARGET = "MULTIPLE TARGET";
                    public const string OVERFLOW = "OVERFLOW";
                }
            }

            /// <summary>
            /// 25 bare file names, one for each Init dictionary and Sort class of the same
            /// identifier. All are upper case, end in .CSV and use spaces where the identifiers
            /// have underscores; for example, DB_WHERE_CONDITIONS gives "DB WHERE CONDITIONS.CSV".
            /// None includes a folder, so each stays a relative name until a directory is joined to
            /// it, and on a case-sensitive file system the upper case must match exactly.
            /// </summary>
            public static class FileName
            {
                public const string PROJECT = "PROJECT.CSV";
                public const string JOBS = "JOBS.CSV";
                public const string ROUTINE_NOTICE = "ROUTINE NOTICE.CSV";
                public const string TRIGGER_CONDITIONS = "TRIGGER CONDITIONS.CSV";
                public const string ACTIONS = "ACTIONS.CSV";
                public const string OPERATIONS = "OPERATIONS.CSV";
                public const string DB_COMMUNICATIONS = "DB COMMUNICATIONS.CSV";
                public const string DB_NOTICE = "DB NOTICE.CSV";
                public const string DB_ALLOCATIONS = "DB ALLOCATIONS.CSV";
                public const string DB_WHERE_CONDITIONS = "DB WHERE CONDITIONS.CSV";
                public const string DB_ORDER_BY_CONDITIONS = "DB ORDER BY CONDITIONS.CSV";
                public const string EXTERNAL_COMMUNICATIONS = "EXTERNAL COMMUNICATIONS.CSV";
                public const string DEVICES = "DEVICES.CSV";
                public const string DEVICE_TAGS = "DEVICE TAGS.CSV";
                public const string DEVICE_TAG_COMPONENTS = "DEVICE TAG COMPONENTS.CSV";
                public const string SERVERS = "SERVERS.CSV";
                public const string ACCESS_TABLES = "ACCESS TABLES.CSV";
                public const string ACCESS_FIELDS = "ACCESS FIELDS.CSV";
                public const string NETWORK = "NETWORK.CSV";
                public const string LOCAL_VARIABLES = "LOCAL VARIABLES.CSV";
                public const string GLOBAL_VARIABLES = "GLOBAL VARIABLES.CSV";
                public const string DB_BUFFER = "DB BUFFER.CSV";
                public const string SECURITY = "SECURITY.CSV";
                public const string USERS = "USERS.CSV";
                public const string MATRIX_LED = "MATRIX LED.CSV";
            }

            /// <summary>
            /// The words ENABLE and DISABLE. Tool.Flag uses the numbers 1 and 0, and Unit.Flag uses
            /// the bytes 0x01 and 0x00, so the same switch has three spellings across the PD
            /// classes.
            /// </summary>
            public static class Flag
            {
                public const string ENABLE = "ENABLE";
                public const string DISABLE = "DISABLE";
            }

            /// <summary>
            /// 各CSVファイルの列順
            /// </summary>
            public static class Sort
            {
                /// <summary>
                /// Keys 1 to 12. Each value becomes a dictionary key of Init.ACCESS_FIELDS during
                /// type initialization, so renumbering one here changes the key that Init and every
                /// reader use.
                /// </summary>
                public static class ACCESS_FIELDS
                {
                    public const UInt16 ACCESS_TABLE_ID = 1;
                    public const UInt16 ACCESS_FIELD_ID = 2;
                    public const UInt16 ACCESS_FIELD_NAME = 3;
                    public const UInt16 DB_FIELD_NAME = 4;
                    public const UInt16 ACCESS_FIELD_DATA_TYPE = 5;
                    public const UInt16 ACCESS_FIELD_PRECISION = 6;
                    public const UInt16 ACCESS_FIELD_DEFAULT = 7;
                    public const UInt16 DEFAULT_VALUE_TYPE = 8;
                    public const UInt16 DEFAULT_VALUE_MACRO_TYPE = 9;
                    public const UInt16 ACCESS_FIELD_DEFAULT_VALUE = 10;
                    public const UInt16 ACCESS_FIELD_DEFAULT_VALUE_TYPE = 11;
                    public const UInt16 ACCESS_FIELD_DIRECTION = 12;
                }

                /// <summary>
                /// Keys 1 to 6. The values are unique within the class, which the Add calls in
                /// Init.ACCESS_TABLES require.
                /// </summary>
                public static class ACCESS_TABLES
                {
                    public const UInt16 ACCESS_TABLE_ID = 1;
                    public const UInt16 ACCESS_TABLE_NAME = 2;
                    public const UInt16 COMMENT = 3;
                    public const UInt16 SERVER_ID = 4;
                    public const UInt16 ACCESS_TABLE_TYPE = 5;
                    public const UInt16 DB_TABLE_NAME = 6;
                }

                /// <summary>
                /// Keys 1 to 4. JOB_ID, ROUTINE_TYPE and ACTION_ID take the numbers 1 to 3, the
                /// same numbers seven other Sort classes give them.
                /// </summary>
                public static class ACTIONS
                {
                    public const UInt16 JOB_ID = 1;
                    public const UInt16 ROUTINE_TYPE = 2;
                    public const UInt16 ACTION_ID = 3;
                    public const UInt16 ACTION_TYPE = 4;
                }

                /// <summary>
                /// Keys 1 to 13 with no gaps. The value block runs from ALLOCATE_VALUE_TYPE 7 to
                /// ALLOCATE_VALUE_CONSTANT_TYPE 13.
                /// </summary>
                public static class DB_ALLOCATIONS
                {
                    public const UInt16 JOB_ID = 1;
                    public const UInt16 ROUTINE_TYPE = 2;
                    public const UInt16 ACTION_ID = 3;
                    public const UInt16 ALLOCATE_ID = 4;
                    public const UInt16 ACCESS_FIELD_ID = 5;
                    public const UInt16 ALLOCATE_DIRECTION = 6;
                    public const UInt16 ALLOCATE_VALUE_TYPE = 7;
                    public const UInt16 ALLOCATE_VALUE_SYSTEM_VARIABLE_TYPE = 8;
                    public const UInt16 ALLOCATE_VALUE_MACRO_TYPE = 9;
                    public const UInt16 ALLOCATE_VALUE_ID = 10;
                    public const UInt16 ALLOCATE_VALUE_COMPONENT_ID = 11;
                    public const UInt16 ALLOCATE_VALUE_CONSTANT = 12;
                    public const UInt16 ALLOCATE_VALUE_CONSTANT_TYPE = 13;
                }

                /// <summary>
                /// Keys 1 to 28. From 11 onward the type, id and component id constants repeat in
                /// threes, and the 11 + 3n + k pattern noted at Init.DB_BUFFER holds only while
                /// they stay consecutive.
                /// </summary>
                public static class DB_BUFFER
                {
                    public const UInt16 DB_BUFFER_ID = 1;
                    public const UInt16 USE_DB_BUFFER = 2;
                    public const UInt16 DB_BUFFER_NAME = 3;
                    public const UInt16 DB_BUFFER_SIZE = 4;
                    public const UInt16 RESEND = 5;
                    public const UInt16 RESEND_TIMING = 6;
                    public const UInt16 DAY = 7;
                    public const UInt16 RESEND_HOUR = 8;
                    public const UInt16 RESEND_MINUTE = 9;
                    public const UInt16 RECOVERY_BEHAVIOR = 10;
                    public const UInt16 RESEND_REQUEST_TYPE = 11;
                    public const UInt16 RESEND_REQUEST_ID = 12;
                    public const UInt16 RESEND_REQUEST_COMPONENT_ID = 13;
                    public const UInt16 CLEAR_REQUEST_TYPE = 14;
                    public const UInt16 CLEAR_REQUEST_ID = 15;
                    public const UInt16 CLEAR_REQUEST_COMPONENT_ID = 16;
                    public const UInt16 STATUS_TYPE = 17;
                    public const UInt16 STATUS_ID = 18;
                    public const UInt16 STATUS_COMPONENT_ID = 19;
                    public const UInt16 BUFFERING_NUMBER_TYPE = 20;
                    public const UInt16 BUFFERING_NUMBER_ID = 21;
                    public const UInt16 BUFFERING_NUMBER_COMPONENT_ID = 22;
                    public const UInt16 USAGE_RATE_TYPE = 23;
                    public const UInt16 USAGE_RATE_ID = 24;
                    public const UInt16 USAGE_RATE_COMPONENT_ID = 25;
                    public const UInt16 DB_BUFFER_FULL_TYPE = 26;
                    public const UInt16 DB_BUFFER_FULL_ID = 27;
                    public const UInt16 DB_BUFFER_FULL_COMPONENT_ID = 28;
                }

                /// <summary>
                /// Keys 1 to 19. ACCESS_TABLE_ID is 5 here but 1 in ACCESS_TABLES and
                /// ACCESS_FIELDS.
                /// </summary>
                public static class DB_COMMUNICATIONS
                {
                    public const UInt16 JOB_ID = 1;
                    public const UInt16 ROUTINE_TYPE = 2;
                    public const UInt16 ACTION_ID = 3;
                    public const UInt16 DB_COMMUNICATION_TYPE = 4;
                    public const UInt16 ACCESS_TABLE_ID = 5;
                    public const UInt16 RECORD_NUMBER_NOTICE = 6;
                    public const UInt16 MAXIMUM_RECORD_NUMBER = 7;
                    public const UInt16 DEFAULT_VALUE_SET = 8;
                    public const UInt16 ZERO_VALUE_SET = 9;
                    public const UInt16 INSERT_WITH_FAILURE = 10;
                    public const UInt16 FIRST_RECORD_SELECT = 11;
                    public const UInt16 RETURN_VALUE_NOTICE = 12;
                    public const UInt16 NO_TARGET_BEHAVIOR = 13;
                    public const UInt16 NO_TARGET_NOTICE = 14;
                    public const UInt16 NO_TARGET_ZERO_VALUE_SET = 15;
                    public const UInt16 MULTIPLE_TARGET_BEHAVIOR = 16;
                    public const UInt16 MULTIPLE_TARGET_NOTICE = 17;
                    public const UInt16 OVERFLOW_BEHAVIOR = 18;
                    public const UInt16 OVERFLOW_NOTCE = 19;
                }

                /// <summary>
                /// Keys 1 to 15. Every key from 4 onward carries the DB_NOTICE_ prefix, whereas the
                /// matching ROUTINE_NOTICE keys begin with NOTICE_.
                /// </summary>
                public static class DB_NOTICE
                {
                    public const UInt16 JOB_ID = 1;
                    public const UInt16 ROUTINE_TYPE = 2;
                    public const UInt16 ACTION_ID = 3;
                    public const UInt16 DB_NOTICE_TYPE = 4;
                    public const UInt16 DB_NOTICE_DESTINATION_TYPE = 5;
                    public const UInt16 DB_NOTICE_DESTINATION_SYSTEM_VARIABLE_TYPE = 6;
                    public const UInt16 DB_NOTICE_DESTINATION_ID = 7;
                    public const UInt16 DB_NOTICE_DESTINATION_COMPONENT_ID = 8;
                    public const UInt16 DB_NOTICE_VALUE_TYPE = 9;
                    public const UInt16 DB_NOTICE_VALUE_SYSTEM_VARIABLE_TYPE = 10;
                    public const UInt16 DB_NOTICE_VALUE_MACRO_TYPE = 11;
                    public const UInt16 DB_NOTICE_VALUE_ID = 12;
                    public const UInt16 DB_NOTICE_VALUE_COMPONENT_ID = 13;
                    public const UInt16 DB_NOTICE_VALUE_CONSTANT = 14;
                    public const UInt16 DB_NOTICE_CONSTANT_TYPE = 15;
                }

                /// <summary>
                /// Keys 1 to 6, the shortest list among the DB_ classes.
                /// </summary>
                public static class DB_ORDER_BY_CONDITIONS
                {
                    public const UInt16 JOB_ID = 1;
                    public const UInt16 ROUTINE_TYPE = 2;
                    public const UInt16 ACTION_ID = 3;
                    public const UInt16 ORDER_BY_ID = 4;
                    public const UInt16 ACCESS_FIELD_ID = 5;
                    public const UInt16 ORDER_TYPE = 6;
                }

                /// <summary>
                /// Keys 1 to 13, the same count as DB_ALLOCATIONS, though the same number means
                /// different columns in the two. For example, 6 is ACCESS_FIELD_ID here and
                /// ALLOCATE_DIRECTION there.
                /// </summary>
                public static class DB_WHERE_CONDITIONS
                {
                    public const UInt16 JOB_ID = 1;
                    public const UInt16 ROUTINE_TYPE = 2;
                    public const UInt16 ACTION_ID = 3;
                    public const UInt16 WHERE_ID = 4;
                    public const UInt16 JOIN_TYPE = 5;
                    public const UInt16 ACCESS_FIELD_ID = 6;
                    public const UInt16 FILTER_TYPE = 7;
                    public const UInt16 FILTER_VALUE_TYPE = 8;
                    public const UInt16 FILTER_VALUE_MACRO_TYPE = 9;
                    public const UInt16 FILTER_VALUE_ID = 10;
                    public const UInt16 FILTER_VALUE_COMPONENT_ID = 11;
                    public const UInt16 FILTER_VALUE_CONSTANT = 12;
                    public const UInt16 FILTER_VALUE_CONSTANT_TYPE = 13;
                }

                /// <summary>
                /// Keys 1 to 22. The four D_ keys, 19 to 22, follow DIFFERENT_NETWORK at 18.
                /// </summary>
                public static class DEVICES
                {
                    public const UInt16 DEVICES_ID = 1;
                    public const UInt16 DEVICES_NAME = 2;
                    public const UInt16 COMMENT = 3;
                    public const UInt16 DEVICES_TYPE = 4;
                    public const UInt16 MULTIPLE_CPU_NUMBER = 5;
                    public const UInt16 SINGLE_NETWORK = 6;
                    public const UInt16 SOURCE_UNIT_TYPE = 7;
                    public const UInt16 SOURCE_VIA_ROUTING_SYSTEM = 8;
                    public const UInt16 SOURCE_IO_ADDRESS = 9;
                    public const UInt16 SOURCE_STATION_NUMBER = 10;
                    public const UInt16 ROUTING_SYSTEM_IP_ADDRESS = 11;
                    public const UInt16 ROUTING_SYSTEM_UNIT_TYPE = 12;
                    public const UInt16 ROUTING_SYSTEM_STATION_NUMBER = 13;
                    public const UInt16 ROUTING_SYSTEM_NETWORK_NUMBER = 14;
                    public const UInt16 DESTINATION_IP_ADDRESS = 15;
                    public const UInt16 DESTINATION_STATION_NUMBER = 16;
                    public const UInt16 DESTINATION_NETWORK_NUMBER = 17;
                    public const UInt16 DIFFERENT_NETWORK = 18;
                    public const UInt16 D_SOURCE_UNIT_TYPE = 19;
                    public const UInt16 D_SOURCE_IO_ADDRESS = 20;
                    public const UInt16 D_DESTINATION_STATION_NUMBER = 21;
                    public const UInt16 D_DESTINATION_NETWORK_NUMBER = 22;
                }

                /// <summary>
                /// Keys 1 to 9. DEVICE_TAG_ID is 1 here and also 1 in DEVICE_TAG_COMPONENTS.
                /// </summary>
                public static class DEVICE_TAGS
                {
                    public const UInt16 DEVICE_TAG_ID = 1;
                    public const UInt16 DEVICE_TAG_NAME = 2;
                    public const UInt16 COMMENT = 3;
                    public const UInt16 READ_ONLY = 4;
                    public const UInt16 USE_DEVICE_TAG_ARRAY = 5;
                    public const UInt16 ARRAY_SIZE = 6;
                    public const UInt16 ARRAY_TYPE = 7;
                    public const UInt16 USE_BLOCK_SIZE = 8;
                    public const UInt16 BLOCK_SIZE = 9;
                }

                /// <summary>
                /// Keys 1 to 7. STRING_SIZE is 7 here but 5 in LOCAL_VARIABLES and
                /// GLOBAL_VARIABLES.
                /// </summary>
                public static class DEVICE_TAG_COMPONENTS
                {
                    public const UInt16 DEVICE_TAG_ID = 1;
                    public const UInt16 DEVICE_TAG_COMPONENT_ID = 2;
                    public const UInt16 DEVICE_TAG_COMPONENT_NAME = 3;
                    public const UInt16 DEVICES_ID = 4;
                    public const UInt16 DEVICE_MEMORY_NAME = 5;
                    public const UInt16 DEVICE_TAG_COMPONENT_DATA_TYPE = 6;
                    public const UInt16 STRING_SIZE = 7;
                }

                /// <summary>
                /// Keys 1 to 29. RETURN_VALUE_NOTICE is 7 here and 12 in DB_COMMUNICATIONS, another
                /// name with a different number in each file.
                /// </summary>
                public static class EXTERNAL_COMMUNICATIONS
                {
                    public const UInt16 JOB_ID = 1;
                    public const UInt16 ROUTINE_TYPE = 2;
                    public const UInt16 ACTION_ID = 3;
                    public const UInt16 SERVER_ID = 4;
                    public const UInt16 SEND_COMMAND = 5;
                    public const UInt16 WAIT_RETURN = 6;
                    public const UInt16 RETURN_VALUE_NOTICE = 7;
                    public const UInt16 RETURN_VALUE_CHECK = 8;
                    public const UInt16 RETURN_VALUE_TYPE = 9;
                    public const UInt16 RETURN_VALUE_ID = 10;
                    public const UInt16 RETURN_VALUE_COMPONENT_ID = 11;
                    public const UInt16 BASELINE_VALUE_TYPE = 12;
                    public const UInt16 BASELINE_VALUE_ID = 13;
                    public const UInt16 BASELINE_VALUE_COMPONENT_ID = 14;
                    public const UInt16 BASELINE_VALUE_CONSTANT = 15;
                    public const UInt16 BASELINE_VALUE_CONSTANT_TYPE = 16;
                    public const UInt16 IRREGULAR_RETURN_BEHAVIOR = 17;
                    public const UInt16 IRREGULAR_RETURN_NOTICE = 18;
                    public const UInt16 IRREGULAR_DESTINATION_TYPE = 19;
                    public const UInt16 IRREGULAR_DESTINATION_SYSTEM_VARIABLE_TYPE = 20;
                    public const UInt16 IRREGULAR_DESTINATION_ID = 21;
                    public const UInt16 IRREGULAR_DESTINATION_COMPONENT_ID = 22;
                    public const UInt16 IRREGULAR_VALUE_TYPE = 23;
                    public const UInt16 IRREGULAR_VALUE_SYSTEM_VARIABLE_TYPE = 24;
                    public const UInt16 IRREGULAR_VALUE_MACRO_TYPE = 25;
                    public const UInt16 IRREGULAR_VALUE_ID = 26;
                    public const UInt16 IRREGULAR_VALUE_COMPONENT_ID = 27;
                    public const UInt16 IRREGULAR_VALUE_CONSTANT = 28;
                    public const UInt16 IRREGULAR_VALUE_CONSTANT_TYPE = 29;
                }

                /// <summary>
                /// Keys 1 to 5, the same numbers as LOCAL_VARIABLES.
                /// </summary>
                public static class GLOBAL_VARIABLES
                {
                    public const UInt16 GLOBAL_VARIABLE_ID = 1;
                    public const UInt16 GLOBAL_VARIABLE_NAME = 2;
                    public const UInt16 COMMENT = 3;
                    public const UInt16 GLOBAL_VARIABLE_DATA_TYPE = 4;
                    public const UInt16 STRING_SIZE = 5;
                }

                /// <summary>
                /// Keys 1 to 31. The monitoring interval is spread over four keys, 13 to 16:
                /// interval type, seconds, milliseconds and scale.
                /// </summary>
                public static class JOBS
                {
                    public const UInt16 JOB_ID = 1;
                    public const UInt16 JOB_NAME = 2;
                    public const UInt16 COMMENT = 3;
                    public const UInt16 JOB_COMPOSITION = 4;
                    public const UInt16 PRE_ROUTINE = 5;
                    public const UInt16 PRE_ROUTINE_NUMBER = 6;
                    public const UInt16 POST_ROUTINE = 7;
                    public const UInt16 POST_ROUTINE_NUMBER = 8;
                    public const UInt16 TRIGGER_CONDITION_TYPE = 9;
                    public const UInt16 CONDITION_JOIN_TYPE = 10;
                    public const UInt16 TRIGGER_BUFFERING = 11;
                    public const UInt16 MONITORING_TYPE = 12;
                    public const UInt16 MONITORING_INTERVAL_TYPE = 13;
                    public const UInt16 MONITORING_INTERVAL_SECOND = 14;
                    public const UInt16 MONITORING_INTERVAL_MILLISECOND = 15;
                    public const UInt16 MONITORING_INTERVAL_SCALE = 16;
                    public const UInt16 MONITORING_TARGET = 17;
                    public const UInt16 FAILED_PRE_ROUTINE_BEHAVIOR = 18;
                    public const UInt16 FAILED_PRE_ROUTINE = 19;
                    public const UInt16 FAILED_MAIN_ROUTINE_BEHAVIOR = 20;
                    public const UInt16 FAILED_MAIN_ROUTINE = 21;
                    public const UInt16 ABORT_MAIN_ROUTINE_BEHAVIOR = 22;
                    public const UInt16 DB_BUFFERING = 23;
                    public const UInt16 OCCURED_DB_BUFFERING_BEHAVIOR = 24;
                    public const UInt16 OCCURED_DB_BUFFERING = 25;
                    public const UInt16 FAILED_POST_ROUTINE = 26;
                    public const UInt16 INHIBIT_JOB_ACTIVATION = 27;
                    public const UInt16 OUTPUT_EVENT_LOG = 28;
                    public const UInt16 OUTPUT_DETAIL_LOG = 29;
                    public const UInt16 INHIBIT_DEVICES_OUTPUT = 30;
                    public const UInt16 INHIBIT_DB_OUTPUT = 31;
                }

                /// <summary>
                /// Keys 1 to 5. COMMENT is 3 here, as in DEVICES, DEVICE_TAGS, SERVERS,
                /// ACCESS_TABLES, JOBS and GLOBAL_VARIABLES, but 2 in PROJECT.
                /// </summary>
                public static class LOCAL_VARIABLES
                {
                    public const UInt16 LOCAL_VARIABLE_ID = 1;
                    public const UInt16 LOCAL_VARIABLE_NAME = 2;
                    public const UInt16 COMMENT = 3;
                    public const UInt16 LOCAL_VARIABLE_DATA_TYPE = 4;
                    public const UInt16 STRING_SIZE = 5;
                }

                /// <summary>
                /// Keys 1 to 3, for the file "MATRIX LED.CSV", whose name has a space where this
                /// identifier has an underscore.
                /// </summary>
                public static class MATRIX_LED
                {
                    public const UInt16 DEFAULT_DISPLAY_MODE = 1;
                    public const UInt16 FORCE_SWITCHING = 2;
                    public const UInt16 HIGHLIGHT_DISPLAY = 3;
                }

                /// <summary>
                /// Keys 1 to 11. Inserting a column into the CH1 group would shift every CH2 key
                /// and HOST_NAME, and all readers would pick up the shift through these constants.
                /// </summary>
                public static class NETWORK
                {
                    public const UInt16 CH1 = 1;
                    public const UInt16 CH1_IP_ADDRESS = 2;
                    public const UInt16 CH1_SUBNET_MASK = 3;
                    public const UInt16 CH1_DEFAULT_GATEWAY = 4;
                    public const UInt16 CH1_SECONDARY_GATEWAY = 5;
                    public const UInt16 CH2 = 6;
                    public const UInt16 CH2_IP_ADDRESS = 7;
                    public const UInt16 CH2_SUBNET_MASK = 8;
                    public const UInt16 CH2_DEFAULT_GATEWAY = 9;
                    public const UInt16 CH2_SECONDARY_GATEWAY = 10;
                    public const UInt16 HOST_NAME = 11;
                }

                /// <summary>
                /// Keys 1 to 23. Each FIRST_MEMBER_ key is 7 less than the SECOND_MEMBER_ key of
                /// the same suffix.
                /// </summary>
                public static class OPERATIONS
                {
                    public const UInt16 JOB_ID = 1;
                    public const UInt16 ROUTINE_TYPE = 2;
                    public const UInt16 ACTION_ID = 3;
                    public const UInt16 OPERATION_ID = 4;
                    public const UInt16 ASSIGN_MEMBER_TYPE = 5;
                    public const UInt16 ASSIGN_MEMBER_SYSTEM_VARIABLE_TYPE = 6;
                    public const UInt16 ASSIGN_MEMBER_ID = 7;
                    public const UInt16 ASSIGN_MEMBER_COMPONENT_ID = 8;
                    public const UInt16 OPERATION_TYPE = 9;
                    public const UInt16 FIRST_MEMBER_TYPE = 10;
                    public const UInt16 FIRST_MEMBER_SYSTEM_VARIABLE_TYPE = 11;
                    public const UInt16 FIRST_MEMBER_MACRO_TYPE = 12;
                    public const UInt16 FIRST_MEMBER_ID = 13;
                    public const UInt16 FIRST_MEMBER_COMPONENT_ID = 14;
                    public const UInt16 FIRST_MEMBER_CONSTANT = 15;
                    public const UInt16 FIRST_MEMBER_CONSTANT_TYPE = 16;
                    public const UInt16 SECOND_MEMBER_TYPE = 17;
                    public const UInt16 SECOND_MEMBER_SYSTEM_VARIABLE_TYPE = 18;
                    public const UInt16 SECOND_MEMBER_MACRO_TYPE = 19;
                    public const UInt16 SECOND_MEMBER_ID = 20;
                    public const UInt16 SECOND_MEMBER_COMPONENT_ID = 21;
                    public const UInt16 SECOND_MEMBER_CONSTANT = 22;
                    public const UInt16 SECOND_MEMBER_CONSTANT_TYPE = 23;
                }

                /// <summary>
                /// Keys 1 and 2. HEADER_FORMAT has its own [PROJECT NAME] line, which is separate
                /// from these keyed columns.
                /// </summary>
                public static class PROJECT
                {
                    public const UInt16 PROJECT_NAME = 1;
                    public const UInt16 COMMENT = 2;
                }

                /// <summary>
                /// Keys 1 to 14. Unlike the DB_ classes there is no ROUTINE_TYPE or ACTION_ID key,
                /// only JOB_ID at 1.
                /// </summary>
                public static class ROUTINE_NOTICE
                {
                    public const UInt16 JOB_ID = 1;
                    public const UInt16 NOTICE_TYPE = 2;
                    public const UInt16 NOTICE_ID = 3;
                    public const UInt16 NOTICE_DESTINATION_TYPE = 4;
                    public const UInt16 NOTICE_DESTINATION_SYSTEM_VARIABLE_TYPE = 5;
                    public const UInt16 NOTICE_DESTINATION_ID = 6;
                    public const UInt16 NOTICE_DESTINATION_COMPONENT_ID = 7;
                    public const UInt16 NOTICE_VALUE_TYPE = 8;
                    public const UInt16 NOTICE_VALUE_SYSTEM_VARIABLE_TYPE = 9;
                    public const UInt16 NOTICE_VALUE_MACRO_TYPE = 10;
                    public const UInt16 NOTICE_VALUE_ID = 11;
                    public const UInt16 NOTICE_VALUE_COMPONENT_ID = 12;
                    public const UInt16 NOTICE_VALUE_CONSTANT = 13;
                    public const UInt16 NOTICE_VALUE_CONSTANT_TYPE = 14;
                }

                /// <summary>
                /// A single key, USER_AUTHENTICATION, with the value 1.
                /// </summary>
                public static class SECURITY
                {
                    public const UInt16 USER_AUTHENTICATION = 1;
                }

                /// <summary>
                /// Keys 1 to 15. USER_NAME is 9 and PASSWORD is 10 here, against 2 and 3 in USERS.
                /// </summary>
                public static class SERVERS
                {
                    public const UInt16 SERVER_ID = 1;
                    public const UInt16 SERVER_NAME = 2;
                    public const UInt16 COMMENT = 3;
                    public const UInt16 SERVER_TYPE = 4;
                    public const UInt16 SERVER_IP_ADDRESS = 5;
                    public const UInt16 SERVER_PORT_NUMBER = 6;
                    public const UInt16 SERVER_TIMEOUT = 7;
                    public const UInt16 DATA_SOURCE_NAME = 8;
                    public const UInt16 USER_NAME = 9;
                    public const UInt16 PASSWORD = 10;
                    public const UInt16 DB_TYPE = 11;
                    public const UInt16 ACCESS_ERROR_NOTICE = 12;
                    public const UInt16 ACCESS_ERROR_NOTICE_TYPE = 13;
                    public const UInt16 ACCESS_ERROR_NOTICE_ID = 14;
                    public const UInt16 ACCESS_ERROR_NOTICE_COMPONENT_ID = 15;
                }

                /// <summary>
                /// Keys 1 to 39, the largest Sort class. The UP_ and DOWN_ keys (27 to 32) follow
                /// the BASE_ keys (24 to 26) in the same hour, minute, second order.
                /// </summary>
                public static class TRIGGER_CONDITIONS
                {
                    public const UInt16 JOB_ID = 1;
                    public const UInt16 CONDITION_ID = 2;
                    public const UInt16 CONDITION_TYPE = 3;
                    public const UInt16 DETAIL_CONDITION_TYPE = 4;
                    public const UInt16 MONITORING_TARGET_TYPE = 5;
                    public const UInt16 MONITORING_TARGET_ID = 6;
                    public const UInt16 MONITORING_TARGET_COMPONENT_ID = 7;
                    public const UInt16 COMPARING_TYPE = 8;
                    public const UInt16 COMPARING_TARGET_TYPE = 9;
                    public const UInt16 COMPARING_TARGET_MACRO_TYPE = 10;
                    public const UInt16 COMPARING_TARGET_ID = 11;
                    public const UInt16 COMPARING_TARGET_COMPONENT_ID = 12;
                    public const UInt16 COMPARING_TARGET_CONSTANT = 13;
                    public const UInt16 COMPARING_TARGET_CONSTANT_TYPE = 14;
                    public const UInt16 START_REQUEST_TYPE = 15;
                    public const UInt16 START_REQUEST_ID = 16;
                    public const UInt16 START_REQUEST_COMPONENT_ID = 17;
                    public const UInt16 END_RESPONSE_TYPE = 18;
                    public const UInt16 END_RESPONSE_ID = 19;
                    public const UInt16 END_RESPONSE_COMPONENT_ID = 20;
                    public const UInt16 TIMER_TIME_INTERVAL = 21;
                    public const UInt16 CLOCK_TIME_INTERVAL = 22;
                    public const UInt16 CLOCK_TIME_INTERVAL_TYPE = 23;
                    public const UInt16 BASE_HOUR = 24;
                    public const UInt16 BASE_MINUTE = 25;
                    public const UInt16 BASE_SECOND = 26;
                    public const UInt16 UP_HOUR = 27;
                    public const UInt16 UP_MINUTE = 28;
                    public const UInt16 UP_SECOND = 29;
                    public const UInt16 DOWN_HOUR = 30;
                    public const UInt16 DOWN_MINUTE = 31;
                    public const UInt16 DOWN_SECOND = 32;
                    public const UInt16 MONTH = 33;
                    public const UInt16 DATE = 34;
                    public const UInt16 WEEK = 35;
                    public const UInt16 DAY = 36;
                    public const UInt16 OWN_UNIT_WAKEUP = 37;
                    public const UInt16 OWN_UNIT_RESTART = 38;
                    public const UInt16 CONTROL_CPU_STATE = 39;
                }

                /// <summary>
                /// Keys 1 to 3. The Sort classes are declared in alphabetical order, while Init and
                /// FileName follow file order, so a new file's entries go in different places in
                /// the two lists.
                /// </summary>
                public static class USERS
                {
                    public const UInt16 USER_ID = 1;
                    public const UInt16 USER_NAME = 2;
                    public const UInt16 PASSWORD = 3;
                }
            }
        }
    }
}
