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
                public const UInt32 CONNECTIONS = 99900;
                public const UInt32 ADDIN_VERSION_INFO = 99990;
                public const UInt32 ADDIN_ACCESSORY = 100000;
                public const UInt32 ADDIN_DATA_ADDRESS = 100100;
            }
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
            public const UInt32 UNIT_ONESHOT =1;
            public const UInt32 TOOL = 16;
            public const UInt32 DIAGNOSIS = 17;
        }
    }
}
