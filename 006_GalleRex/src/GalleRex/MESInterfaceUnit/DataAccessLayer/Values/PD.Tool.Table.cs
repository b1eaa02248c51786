/*
 * Gives the short table-name strings of the tool's data, 37 in all. Each constant has the same
 * identifier as a nested class in Tool.Field that lists that table's field names, so Table.X and
 * Field.X pair by name. Field also has BASELINE_DATAS, MEMBERS and STRUCTURES, which have no
 * constant here.
 */
namespace GalleRex.MESInterfaceUnit.DataAccessLayer.Values
{
    static partial class PD
    {
        static partial class Tool
        {
            public static class Table
            {
                public const string DEVICES = "DEV";
                public const string DEVICE_TAGS = "DEV_TAG";
                public const string COMPONENTS = "CMPNT";
                public const string SERVERS = "SRV";
                public const string ACCESS_TABLES = "ACS_TBL";
                public const string FIELDS = "FLD";
                public const string JOBS = "JOB";
                /// <summary>
                /// Several strings begin with another whole string from this list: "JOB" with
                /// "JOB_NTC", "DB_BUF" with "DB_BUF_REQ" and "DB_BUF_NTC", and "NET" with "NET_CH".
                /// A prefix test on a table name can therefore match more than one table.
                /// </summary>
                public const string JOBS_NOTICE_DATA = "JOB_NTC";
                public const string TRIGGER_CONDITIONS = "TRG_CND";
                public const string TRIGGER_MONITOR = "TRG_MNTR";
                public const string TRIGGER_VALUE_CHANGED = "TRG_VLCG";
                public const string TRIGGER_HANDSHAKE = "TRG_HNDSHK";
                public const string TRIGGER_APPOINT = "TRG_APPNT";
                public const string TRIGGER_CYCLE = "TRG_CYCL";
                public const string TRIGGER_UNIT = "TRG_UNT";
                public const string ACTIONS = "ACT";
                public const string DB_COMMUNICATIONS = "DB_COM";
                public const string ALLOCATIONS = "ALLOC";
                public const string WHERE_CONDITIONS = "WHR_CND";
                public const string ORDER_BY_CONDITIONS = "ODR_BY_CND";
                public const string DB_NOTICE_DATA = "DB_NTC_DAT";
                public const string OPERATIONS = "OP";
                public const string EXTERNAL_COMMUNICATIONS = "EXT_COM";
                public const string EXTERNAL_NOTICE_DATA = "EXT_NTC_DAT";
                public const string NETWORK = "NET";
                public const string NETWORK_CHANNELS = "NET_CH";
                public const string LOCAL_VARIABLES = "LCL_VAR";
                public const string GLOBAL_VARIABLES = "GLBL_VAR";
                public const string SYSTEM_VARIABLES = "SYS_VAR";
                public const string DB_BUFFERS = "DB_BUF";
                public const string DB_BUFFERS_REQUEST = "DB_BUF_REQ";
                public const string DB_BUFFERS_NOTICE = "DB_BUF_NTC";
                public const string SECURITY = "SCRTY";
                public const string USERS = "USR";
                public const string CONNECTIONS = "CNCT";
                public const string MATRIX_LED = "MTRX_LED";
                public const string PROJECT_INFO = "PRJ_INFO";
            }
        }
    }
}
