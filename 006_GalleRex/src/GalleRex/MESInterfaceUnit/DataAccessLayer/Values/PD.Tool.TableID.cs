/*
 * Table ID constants for the tool project data, and an enum that gives the same numbers the names
 * used for table kinds. TAB_NUMBER_FUNC divides an ID into a function number, which separates the
 * regular tables from the high IDs. FileTypeForUnit holds the output data type numbers for unit
 * files.
 */
using System;

namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Values
{
    static partial class PD
    {
        static partial class Tool
        {
            /// <summary>
            /// Numeric table IDs for the tool data, mostly spaced 100 apart so that related IDs can
            /// sit between them, as 1050 does.
            /// </summary>
            public static class TableID
            {
                /// <summary>
                /// IDs are UInt32 so that DBPrjKindEnum, based on uint, can take them without
                /// casts. The enum takes its values from here, so changing one number changes both.
                /// </summary>
                public const UInt32 DEVICES = 100;
                public const UInt32 DEVICE_TAGS = 200;
                public const UInt32 COMPONENTS = 300;
                public const UInt32 SERVERS = 400;
                public const UInt32 ACCESS_TABLES = 500;
                public const UInt32 FIELDS = 600;
                public const UInt32 JOBS = 700;
                public const UInt32 JOBS_NOTICE_DATA = 800;
                public const UInt32 TRIGGER_CONDITIONS = 900;
                public const UInt32 TRIGGER_MONITOR = 1000;
                /// <summary>
                /// 1050 lies between the trigger monitor and handshake IDs, and like every regular
                /// ID it divides by TAB_NUMBER_FUNC to 0.
                /// </summary>
                public const UInt32 TRIGGER_VALUE_CHANGED = 1050;
                public const UInt32 TRIGGER_HANDSHAKE = 1100;
                public const UInt32 TRIGGER_APPOINT = 1200;
                public const UInt32 TRIGGER_CYCLE = 1300;
                public const UInt32 TRIGGER_UNIT = 1400;
                public const UInt32 ACTIONS = 1500;
                public const UInt32 DB_COMMUNICATIONS = 1600;
                public const UInt32 ALLOCATIONS = 1700;
                public const UInt32 WHERE_CONDITIONS = 1800;
                public const UInt32 ORDER_BY_CONDITIONS = 1900;
                public const UInt32 DB_NOTICE_DATA = 2000;
                public const UInt32 OPERATIONS = 2100;
                public const UInt32 EXTERNAL_COMMUNICATIONS = 2200;
                public const UInt32 EXTERNAL_NOTICE_DATA = 2300;
                /// <summary>
                /// 2400, 3300, 3400 and 3700 are not assigned.
                /// </summary>
                public const UInt32 NETWORK = 2500;
                public const UInt32 NETWORK_CHANNELS = 2600;
                public const UInt32 LOCAL_VARIABLES = 2700;
                public const UInt32 GLOBAL_VARIABLES = 2800;
                public const UInt32 SYSTEM_VARIABLES = 2900;
                public const UInt32 DB_BUFFERS = 3000;
                public const UInt32 DB_BUFFERS_REQUEST = 3100;
                public const UInt32 DB_BUFFERS_NOTICE = 3200;
                public const UInt32 SECURITY = 3500;
                public const UInt32 USERS = 3600;
                public const UInt32 MATRIX_LED = 3800;
                /// <summary>
                /// A small value set apart from the table ranges, apparently used to leave a table
                /// out of the CRC.
                /// </summary>
                public const UInt32 NO_TARGET_CRC = 9;
                /// <summary>
                /// Items from here on sit far above the regular table range.
                /// </summary>
                public const UInt32 PROJECT_INFO = 93900;
                /// <summary>
                /// Any new ID from 90000 to 99999 would also divide by TAB_NUMBER_FUNC to 9, and
                /// one from 100000 upward would not.
                /// </summary>
                public const UInt32 CONNECTIONS = 99900;
                public const UInt32 ADDIN_VERSION_INFO = 99990;
                public const UInt32 ADDIN_ACCESSORY = 100000;
                public const UInt32 ADDIN_DATA_ADDRESS = 100100;
            }

            /// <summary>
            /// .mu2 ファイル内のテーブル種別（テーブル見出しの tableType）。値は TableID のもの
            /// </summary>
            public enum DBPrjKindEnum : uint
            {
                /// <summary>
                /// Each member copies its TableID value, so casting a stored uint to this enum
                /// yields the matching name. A number not listed still casts without error and
                /// simply matches no member.
                /// </summary>
                PDTBL_DEVICE = TableID.DEVICES,
                PDTBL_TAG = TableID.DEVICE_TAGS,
                PDTBL_COMPONENT = TableID.COMPONENTS,
                PDTBL_SERVER = TableID.SERVERS,
                PDTBL_ACCESS = TableID.ACCESS_TABLES,
                PDTBL_FIELD = TableID.FIELDS,
                PDTBL_JOB = TableID.JOBS,
                PDTBL_NOTIC = TableID.JOBS_NOTICE_DATA,
                PDTBL_TRGCND = TableID.TRIGGER_CONDITIONS,
                PDTBL_TRGWCH = TableID.TRIGGER_MONITOR,
                PDTBL_TRGWCHVAL = TableID.TRIGGER_VALUE_CHANGED,
                PDTBL_TRGHSK = TableID.TRIGGER_HANDSHAKE,
                PDTBL_TRGSET = TableID.TRIGGER_APPOINT,
                PDTBL_TRGCYC = TableID.TRIGGER_CYCLE,
                PDTBL_TRGSCH = TableID.TRIGGER_UNIT,
                PDTBL_ACTION = TableID.ACTIONS,
                PDTBL_DBCOMM = TableID.DB_COMMUNICATIONS,
                PDTBL_ALLOCATION = TableID.ALLOCATIONS,
                PDTBL_WHERECND = TableID.WHERE_CONDITIONS,
                PDTBL_DBORDERBY = TableID.ORDER_BY_CONDITIONS,
                PDTBL_NOTICE = TableID.DB_NOTICE_DATA,
                PDTBL_OPE = TableID.OPERATIONS,
                PDTBL_EXTCOMM = TableID.EXTERNAL_COMMUNICATIONS,
                PDTBL_OPE_EXN = TableID.EXTERNAL_NOTICE_DATA,
                PDTBL_NETWORK = TableID.NETWORK,
                PDTBL_NETCHANNEL = TableID.NETWORK_CHANNELS,
                PDTBL_VARLOC = TableID.LOCAL_VARIABLES,
                PDTBL_VARGLOB = TableID.GLOBAL_VARIABLES,
                PDTBL_VARSYS = TableID.SYSTEM_VARIABLES,
                PDTBL_BUFF = TableID.DB_BUFFERS,
                PDTBL_BUFFREQ = TableID.DB_BUFFERS_REQUEST,
                PDTBL_BUFFNOT = TableID.DB_BUFFERS_NOTICE,
                PDTBL_SECURITY = TableID.SECURITY,
                PDTBL_USER = TableID.USERS,
                PDTLB_MATRIXLED = TableID.MATRIX_LED,
                /// <summary>
                /// Under integer division by TAB_NUMBER_FUNC, 93900, 99900 and 99990 give 9, the
                /// value of PDTBL_IGNORE_TO_CRC, while 100000 and 100100 give 10.
                /// </summary>
                PDTBL_PROJECT = TableID.PROJECT_INFO,
                PDTBL_CONNECT = TableID.CONNECTIONS,
                PDTBL_ADDIN_VERINF = TableID.ADDIN_VERSION_INFO,
                PDTBL_ADDIN_ACCESSORY = TableID.ADDIN_ACCESSORY,
                PDTBL_ADDIN_DATAADDR = TableID.ADDIN_DATA_ADDRESS,
                /// <summary>
                /// tableType / TAB_NUMBER_FUNC がこの値（9xxxx）のテーブルは CRC の対象外
                /// </summary>
                PDTBL_IGNORE_TO_CRC = TableID.NO_TARGET_CRC,
            }

            /// <summary>
            /// tableType を機能番号（上位桁）にする除数
            /// </summary>
            public const UInt32 TAB_NUMBER_FUNC = 10000;
        }

        /// <summary>
        /// ファイル出力データ型
        /// </summary>
        public static class FileTypeForUnit
        {
            /// <summary>
            /// UNIT_ONESHOT and TOOL agree with PD.FileType, but DIAGNOSIS is 17 here and 32 there.
            /// </summary>
            public const UInt32 UNIT = 0;
            /// <summary>
            /// The values form two adjacent pairs, 0 and 1, then 16 and 17. As plain constants
            /// rather than an enum, they place no limit on which numbers callers pass.
            /// </summary>
            public const UInt32 UNIT_ONESHOT =1;
            public const UInt32 TOOL = 16;
            public const UInt32 DIAGNOSIS = 17;
        }
    }
}
