/*
 * Holds the header text for every column of the CSV files that make up a project file, as string
 * constants grouped by table. The part of each constant name before the double underscore is the
 * name of the FNAME constant for the file that holds the column. The part after it is the header
 * text with spaces and hyphens turned into underscores. Many texts repeat across tables, such as
 * "COMMENT" or "TARGET DEVICE NO", so a header is unique only within its own file, and the prefix,
 * not the string, tells the tables apart.
 */
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    /// <summary>
    /// Only compile-time constants live here, so callers read them through the type name. Changing
    /// a string changes the header text of that column wherever the constant is used, while other
    /// constants with the same text stay as they are.
    /// </summary>
    internal class CNAME
    {
        // プロジェクトファイル中のCSVファイルの列名
        internal const string PROJECT__PROJECT_NAME = "PROJECT NAME";
        internal const string PROJECT__COMMENT = "COMMENT";
        internal const string PROJECT__CSV_FORMAT_VERSION = "CSV FORMAT VERSION";
        /// <summary>
        /// TARGET_DEVICE.CSV has 25 columns, the second widest table after DB_COMMUNICATION. Its
        /// key text "TARGET DEVICE NO" is repeated exactly by
        /// DEVICE_TAG_COMPONENT__TARGET_DEVICE_NO, so both files carry a column of that name. The
        /// ROUTED and TARGET sets share the same four suffixes: MODULE TYPE, IP ADDRESS, NETWORK
        /// NUM and STATION NUM.
        /// </summary>
        internal const string TARGET_DEVICE__TARGET_DEVICE_NO = "TARGET DEVICE NO";
        internal const string TARGET_DEVICE__TARGET_DEVICE_NAME = "TARGET DEVICE NAME";
        internal const string TARGET_DEVICE__COMMENT = "COMMENT";
        internal const string TARGET_DEVICE__DEVICE_TYPE = "DEVICE TYPE";
        internal const string TARGET_DEVICE__MULTIPLE_CPU = "MULTIPLE CPU";
        internal const string TARGET_DEVICE__SINGLE_NETWORK = "SINGLE NETWORK";
        internal const string TARGET_DEVICE__SOURCE_MODULE_TYPE = "SOURCE MODULE TYPE";
        internal const string TARGET_DEVICE__SOURCE_ROUTE = "SOURCE ROUTE";
        internal const string TARGET_DEVICE__SOURCE_START_IO_NUM = "SOURCE START IO NUM";
        internal const string TARGET_DEVICE__SOURCE_STATION_NUM = "SOURCE STATION NUM";
        internal const string TARGET_DEVICE__ROUTED_IP_ADDRESS = "ROUTED IP ADDRESS";
        internal const string TARGET_DEVICE__ROUTED_MODULE_TYPE = "ROUTED MODULE TYPE";
        internal const string TARGET_DEVICE__ROUTED_NETWORK_NUM = "ROUTED NETWORK NUM";
        internal const string TARGET_DEVICE__ROUTED_STATION_NUM = "ROUTED STATION NUM";
        internal const string TARGET_DEVICE__TARGET_MODULE_TYPE = "TARGET MODULE TYPE";
        internal const string TARGET_DEVICE__TARGET_IP_ADDRESS = "TARGET IP ADDRESS";
        internal const string TARGET_DEVICE__TARGET_NETWORK_NUM = "TARGET NETWORK NUM";
        internal const string TARGET_DEVICE__TARGET_STATION_NUM = "TARGET STATION NUM";
        internal const string TARGET_DEVICE__DIFFERENT_NETWORK = "DIFFERENT NETWORK";
        internal const string TARGET_DEVICE__RELAY_MODULE_TYPE = "RELAY MODULE TYPE";
        internal const string TARGET_DEVICE__RELAY_START_IO_NUM = "RELAY START IO NUM";
        /// <summary>
        /// The hyphen in "CO-EX" is part of the header text, while the identifiers spell it with an
        /// underscore. A search for CO_EX in a CSV header therefore finds nothing.
        /// </summary>
        internal const string TARGET_DEVICE__CO_EX_NETWORK_NUM = "CO-EX NETWORK NUM";
        internal const string TARGET_DEVICE__CO_EX_STATION_NUM = "CO-EX STATION NUM";
        internal const string TARGET_DEVICE__GLOBAL_LABEL_SETTING = "GLOBAL LABEL SETTING";
        internal const string TARGET_DEVICE__GLOBAL_LABEL_PATH_SETTING = "GLOBAL LABEL PATH SETTING";
        /// <summary>
        /// DEVICE_TAG.CSV has nine columns. Its "TAG NO" text is identical to
        /// DEVICE_TAG_COMPONENT__TAG_NO, which gives both files a column of that exact name.
        /// </summary>
        internal const string DEVICE_TAG__TAG_NO = "TAG NO";
        internal const string DEVICE_TAG__TAG_NAME = "TAG NAME";
        internal const string DEVICE_TAG__COMMENT = "COMMENT";
        internal const string DEVICE_TAG__PROTECT_DATA_WRITING = "PROTECT DATA WRITING";
        internal const string DEVICE_TAG__ARRAY_TAG_SETTING = "ARRAY TAG SETTING";
        internal const string DEVICE_TAG__ARRAY_SIZE = "ARRAY SIZE";
        internal const string DEVICE_TAG__ARRAY_TYPE = "ARRAY TYPE";
        internal const string DEVICE_TAG__SPECIFY_BLOCK_SIZE = "SPECIFY BLOCK SIZE";
        internal const string DEVICE_TAG__ARRAY_BLOCK_SIZE = "ARRAY BLOCK SIZE";
        /// <summary>
        /// DEVICE_TAG_COMPONENT.CSV repeats two key texts from other tables, "TAG NO" and "TARGET
        /// DEVICE NO", beside its own "COMPONENT NO". Its DATA TYPE and LENGTH columns share their
        /// text with the two variable tables.
        /// </summary>
        internal const string DEVICE_TAG_COMPONENT__TAG_NO = "TAG NO";
        internal const string DEVICE_TAG_COMPONENT__COMPONENT_NO = "COMPONENT NO";
        internal const string DEVICE_TAG_COMPONENT__COMPONENT_NAME = "COMPONENT NAME";
        internal const string DEVICE_TAG_COMPONENT__TARGET_DEVICE_NO = "TARGET DEVICE NO";
        internal const string DEVICE_TAG_COMPONENT__DEVICE_MEMORY = "DEVICE MEMORY";
        internal const string DEVICE_TAG_COMPONENT__DATA_TYPE = "DATA TYPE";
        internal const string DEVICE_TAG_COMPONENT__LENGTH = "LENGTH";
        internal const string DEVICE_TAG_COMPONENT__GLOBAL_LABEL = "GLOBAL LABEL";
        /// <summary>
        /// LOCAL_VARIABLE and GLOBAL_VARIABLE use the same five header texts in the same order.
        /// Only the file name, FNAME.LOCAL_VARIABLE or FNAME.GLOBAL_VARIABLE, separates the two.
        /// </summary>
        internal const string LOCAL_VARIABLE__VARIABLE_NO = "VARIABLE NO";
        internal const string LOCAL_VARIABLE__VARIABLE_NAME = "VARIABLE NAME";
        internal const string LOCAL_VARIABLE__COMMENT = "COMMENT";
        internal const string LOCAL_VARIABLE__DATA_TYPE = "DATA TYPE";
        internal const string LOCAL_VARIABLE__LENGTH = "LENGTH";
        internal const string GLOBAL_VARIABLE__VARIABLE_NO = "VARIABLE NO";
        internal const string GLOBAL_VARIABLE__VARIABLE_NAME = "VARIABLE NAME";
        internal const string GLOBAL_VARIABLE__COMMENT = "COMMENT";
        internal const string GLOBAL_VARIABLE__DATA_TYPE = "DATA TYPE";
        internal const string GLOBAL_VARIABLE__LENGTH = "LENGTH";
        /// <summary>
        /// TARGET_SERVER.CSV has 15 columns. "TARGET SERVER NO" reappears in ACCESS_TABLE and
        /// EXTERNAL_COMMUNICATION, and "NOTICE DST" reappears in JOB_NOTICE and TRIGGER_CONDITION.
        /// "USER NAME" and "PASSWORD" are the same texts the USER table uses.
        /// </summary>
        internal const string TARGET_SERVER__TARGET_SERVER_NO = "TARGET SERVER NO";
        internal const string TARGET_SERVER__TARGET_SERVER_NAME = "TARGET SERVER NAME";
        internal const string TARGET_SERVER__COMMENT = "COMMENT";
        internal const string TARGET_SERVER__SERVER_TYPE = "SERVER TYPE";
        internal const string TARGET_SERVER__ACCESS_TYPE = "ACCESS TYPE";
        internal const string TARGET_SERVER__IP_ADDRESS = "IP ADDRESS";
        internal const string TARGET_SERVER__PORT_NUM = "PORT NUM";
        internal const string TARGET_SERVER__COMMUNICATION_TIMEOUT = "COMMUNICATION TIMEOUT";
        internal const string TARGET_SERVER__DB_ACCESS_TIMEOUT = "DB ACCESS TIMEOUT";
        internal const string TARGET_SERVER__DATA_SOURCE_NAME = "DATA SOURCE NAME";
        internal const string TARGET_SERVER__USER_NAME = "USER NAME";
        internal const string TARGET_SERVER__PASSWORD = "PASSWORD";
        internal const string TARGET_SERVER__DATABASE_TYPE = "DATABASE TYPE";
        internal const string TARGET_SERVER__NOTIFY_ACCESS_ERROR = "NOTIFY ACCESS ERROR";
        internal const string TARGET_SERVER__NOTICE_DST = "NOTICE DST";
        /// <summary>
        /// ACCESS_TABLE.CSV carries "TARGET SERVER NO", the same text as the TARGET_SERVER key. Its
        /// own "ACCESS TABLE NO" text is reused by ACCESS_FIELD and DB_COMMUNICATION.
        /// </summary>
        internal const string ACCESS_TABLE__ACCESS_TABLE_NO = "ACCESS TABLE NO";
        internal const string ACCESS_TABLE__ACCESS_TABLE_NAME = "ACCESS TABLE NAME";
        internal const string ACCESS_TABLE__COMMENT = "COMMENT";
        internal const string ACCESS_TABLE__TARGET_SERVER_NO = "TARGET SERVER NO";
        internal const string ACCESS_TABLE__TABLE_PROC_TYPE = "TABLE PROC TYPE";
        internal const string ACCESS_TABLE__DB_TABLE_NAME = "DB TABLE NAME";
        /// <summary>
        /// ACCESS_FIELD.CSV carries both "ACCESS TABLE NO" and its own "ACCESS FIELD NO". The
        /// latter text is reused by DB_ASSIGNMENT, DB_NARROWING_DOWN and DB_SORTING_ORDER.
        /// </summary>
        internal const string ACCESS_FIELD__ACCESS_TABLE_NO = "ACCESS TABLE NO";
        internal const string ACCESS_FIELD__ACCESS_FIELD_NO = "ACCESS FIELD NO";
        internal const string ACCESS_FIELD__ACCESS_FIELD_NAME = "ACCESS FIELD NAME";
        internal const string ACCESS_FIELD__DB_FIELD_NAME = "DB FIELD NAME";
        internal const string ACCESS_FIELD__DATA_TYPE = "DATA TYPE";
        internal const string ACCESS_FIELD__PRECISION_HOLD = "PRECISION HOLD";
        internal const string ACCESS_FIELD__DEFAULT_VALUE_SETTING = "DEFAULT VALUE SETTING";
        internal const string ACCESS_FIELD__DEFAULT_VALUE = "DEFAULT VALUE";
        internal const string ACCESS_FIELD__DIRECTION = "DIRECTION";
        /// <summary>
        /// JOB.CSV has 23 columns. "ACCESS TYPE" here is the same text as
        /// TARGET_SERVER__ACCESS_TYPE, so the two differ only by file.
        /// </summary>
        internal const string JOB__JOB_NO = "JOB NO";
        internal const string JOB__JOB_NAME = "JOB NAME";
        internal const string JOB__COMMENT = "COMMENT";
        internal const string JOB__JOB_CONFIGURATION = "JOB CONFIGURATION";
        internal const string JOB__PRE_ACTION_NUM = "PRE ACTION NUM";
        internal const string JOB__POST_ACTION_NUM = "POST ACTION NUM";
        internal const string JOB__TRIGGER_CONFIGURATION = "TRIGGER CONFIGURATION";
        internal const string JOB__TRIGGER_COMBINATION = "TRIGGER COMBINATION";
        internal const string JOB__TRIGGER_BUFFERING = "TRIGGER BUFFERING";
        internal const string JOB__ACCESS_TYPE = "ACCESS TYPE";
        internal const string JOB__ACCESS_INTERVAL = "ACCESS INTERVAL";
        internal const string JOB__ACCESS_INTERVAL_UNIT = "ACCESS INTERVAL UNIT";
        internal const string JOB__READING_TARGET = "READING TARGET";
        internal const string JOB__PRE_FAIL_OPERATION = "PRE FAIL OPERATION";
        internal const string JOB__MAIN_FAIL_OPERATION = "MAIN FAIL OPERATION";
        internal const string JOB__MAIN_ABORT_OPERATION = "MAIN ABORT OPERATION";
        internal const string JOB__DB_BUFFERING_SETTING = "DB BUFFERING SETTING";
        internal const string JOB__DB_BUFFERING_OPERATION = "DB BUFFERING OPERATION";
        internal const string JOB__WORKING_HISTORY = "WORKING HISTORY";
        internal const string JOB__DETAILED_LOG = "DETAILED LOG";
        internal const string JOB__INHIBIT_OUTPUT_DEVICE = "INHIBIT OUTPUT DEVICE";
        internal const string JOB__INHIBIT_OUTPUT_SERVER = "INHIBIT OUTPUT SERVER";
        internal const string JOB__INHIBIT_JOB_EXECUTION = "INHIBIT JOB EXECUTION";
        /// <summary>
        /// JOB_NOTICE.CSV has four columns, and none of them ends in NO.
        /// </summary>
        internal const string JOB_NOTICE__NOTICE_TYPE = "NOTICE TYPE";
        internal const string JOB_NOTICE__NOTICE_SETTING = "NOTICE SETTING";
        internal const string JOB_NOTICE__NOTICE_DST = "NOTICE DST";
        internal const string JOB_NOTICE__NOTICE_DATA = "NOTICE DATA";
        /// <summary>
        /// TRIGGER_CONDITION.CSV has 23 columns. "CONDITION" and "COMPARISON TARGET" match the
        /// DB_NARROWING_DOWN texts exactly. REQUEST SRC2 and NOTICE DST2 differ from REQUEST SRC
        /// and NOTICE DST only by the trailing digit.
        /// </summary>
        internal const string TRIGGER_CONDITION__TRIGGER_NO = "TRIGGER NO";
        internal const string TRIGGER_CONDITION__EVENT_CONDITION_TYPE = "EVENT CONDITION TYPE";
        internal const string TRIGGER_CONDITION__DETAIL_TYPE = "DETAIL TYPE";
        internal const string TRIGGER_CONDITION__MONITORING_TARGET = "MONITORING TARGET";
        internal const string TRIGGER_CONDITION__CONDITION = "CONDITION";
        internal const string TRIGGER_CONDITION__COMPARISON_TARGET = "COMPARISON TARGET";
        internal const string TRIGGER_CONDITION__MONTH = "MONTH";
        internal const string TRIGGER_CONDITION__DAY = "DAY";
        internal const string TRIGGER_CONDITION__WEEK = "WEEK";
        /// <summary>
        /// "MON-SUN" keeps its hyphen in the header text, while the identifier spells it MON_SUN.
        /// </summary>
        internal const string TRIGGER_CONDITION__MON_SUN = "MON-SUN";
        internal const string TRIGGER_CONDITION__START_TIME = "START TIME";
        internal const string TRIGGER_CONDITION__END_TIME = "END TIME";
        internal const string TRIGGER_CONDITION__TIMER_INTERVAL = "TIMER INTERVAL";
        internal const string TRIGGER_CONDITION__TIME_INTERVAL = "TIME INTERVAL";
        internal const string TRIGGER_CONDITION__TIME_INTERVAL_UNIT = "TIME INTERVAL UNIT";
        internal const string TRIGGER_CONDITION__REFERENCE_TIME = "REFERENCE TIME";
        internal const string TRIGGER_CONDITION__MESIF_MODULE_STARTUP = "MESIF MODULE STARTUP";
        internal const string TRIGGER_CONDITION__MESIF_FUNC_RESTART = "MESIF FUNC RESTART";
        internal const string TRIGGER_CONDITION__CONTROL_CPU_STATUS = "CONTROL CPU STATUS";
        internal const string TRIGGER_CONDITION__REQUEST_SRC = "REQUEST SRC";
        internal const string TRIGGER_CONDITION__NOTICE_DST = "NOTICE DST";
        internal const string TRIGGER_CONDITION__REQUEST_SRC2 = "REQUEST SRC2";
        internal const string TRIGGER_CONDITION__NOTICE_DST2 = "NOTICE DST2";
        /// <summary>
        /// OPERATION.CSV has five columns: a number, a substitution item, an operator and two
        /// operand items.
        /// </summary>
        internal const string OPERATION__OPERATION_NO = "OPERATION NO";
        internal const string OPERATION__SUBSTITUTION_ITEM = "SUBSTITUTION ITEM";
        internal const string OPERATION__OPERATOR = "OPERATOR";
        internal const string OPERATION__FIRST_ITEM = "FIRST ITEM";
        internal const string OPERATION__SECOND_ITEM = "SECOND ITEM";
        /// <summary>
        /// DB_COMMUNICATION.CSV is the widest table, with 26 columns. It carries "ACCESS TABLE NO",
        /// the same text as the ACCESS_TABLE key.
        /// </summary>
        internal const string DB_COMMUNICATION__DB_COMMUNICATION_TYPE = "DB COMMUNICATION TYPE";
        internal const string DB_COMMUNICATION__ACCESS_TABLE_NO = "ACCESS TABLE NO";
        internal const string DB_COMMUNICATION__RECORD_NUM_NOTICE = "RECORD NUM NOTICE";
        internal const string DB_COMMUNICATION__RECORD_NUM_DST = "RECORD NUM DST";
        internal const string DB_COMMUNICATION__SELECTED_RECORD_NUM_DST = "SELECTED RECORD NUM DST";
        internal const string DB_COMMUNICATION__SET_MAX_RECORD_NUM = "SET MAX RECORD NUM";
        internal const string DB_COMMUNICATION__MAX_RECORD_NUM = "MAX RECORD NUM";
        internal const string DB_COMMUNICATION__M_SELECT_ZERO_CLEAR = "M-SELECT ZERO CLEAR";
        internal const string DB_COMMUNICATION__SET_DEFAULT_VALUE = "SET DEFAULT VALUE";
        internal const string DB_COMMUNICATION__RETURN_VALUE_NOTICE = "RETURN VALUE NOTICE";
        internal const string DB_COMMUNICATION__RETURN_VALUE_DST = "RETURN VALUE DST";
        /// <summary>
        /// NO RECORD, M-RECORDS and OVERFLOW each have OPERATION, NOTICE, NOTICE DST and NOTICE
        /// DATA columns, and NO RECORD adds ZERO CLEAR. The MISMATCH columns of
        /// EXTERNAL_COMMUNICATION follow the same four-part pattern.
        /// </summary>
        internal const string DB_COMMUNICATION__NO_RECORD_OPERATION = "NO RECORD OPERATION";
        internal const string DB_COMMUNICATION__NO_RECORD_NOTICE = "NO RECORD NOTICE";
        internal const string DB_COMMUNICATION__NO_RECORD_NOTICE_DST = "NO RECORD NOTICE DST";
        internal const string DB_COMMUNICATION__NO_RECORD_NOTICE_DATA = "NO RECORD NOTICE DATA";
        internal const string DB_COMMUNICATION__NO_RECORD_ZERO_CLEAR = "NO RECORD ZERO CLEAR";
        internal const string DB_COMMUNICATION__M_RECORDS_OPERATION = "M-RECORDS OPERATION";
        internal const string DB_COMMUNICATION__M_RECORDS_NOTICE = "M-RECORDS NOTICE";
        internal const string DB_COMMUNICATION__M_RECORDS_NOTICE_DST = "M-RECORDS NOTICE DST";
        internal const string DB_COMMUNICATION__M_RECORDS_NOTICE_DATA = "M-RECORDS NOTICE DATA";
        internal const string DB_COMMUNICATION__OVERFLOW_OPERATION = "OVERFLOW OPERATION";
        internal const string DB_COMMUNICATION__OVERFLOW_NOTICE = "OVERFLOW NOTICE";
        internal const string DB_COMMUNICATION__OVERFLOW_NOTICE_DST = "OVERFLOW NOTICE DST";
        internal const string DB_COMMUNICATION__OVERFLOW_NOTICE_DATA = "OVERFLOW NOTICE DATA";
        internal const string DB_COMMUNICATION__SELECT_FROM_FIRST = "SELECT FROM FIRST";
        internal const string DB_COMMUNICATION__INSERT_NEW_RECORD = "INSERT NEW RECORD";
        /// <summary>
        /// DB_ASSIGNMENT, DB_NARROWING_DOWN and DB_SORTING_ORDER each have their own NO column. All
        /// three also carry "ACCESS FIELD NO", the same text as ACCESS_FIELD__ACCESS_FIELD_NO.
        /// </summary>
        internal const string DB_ASSIGNMENT__ASSIGNMENT_NO = "ASSIGNMENT NO";
        internal const string DB_ASSIGNMENT__ACCESS_FIELD_NO = "ACCESS FIELD NO";
        internal const string DB_ASSIGNMENT__ASSIGNMENT_DATA = "ASSIGNMENT DATA";
        internal const string DB_NARROWING_DOWN__NARROWING_DOWN_NO = "NARROWING DOWN NO";
        internal const string DB_NARROWING_DOWN__COMBINATION = "COMBINATION";
        internal const string DB_NARROWING_DOWN__ACCESS_FIELD_NO = "ACCESS FIELD NO";
        internal const string DB_NARROWING_DOWN__CONDITION = "CONDITION";
        internal const string DB_NARROWING_DOWN__COMPARISON_TARGET = "COMPARISON TARGET";
        internal const string DB_SORTING_ORDER__SORTING_ORDER_NO = "SORTING ORDER NO";
        internal const string DB_SORTING_ORDER__ACCESS_FIELD_NO = "ACCESS FIELD NO";
        internal const string DB_SORTING_ORDER__ORDER = "ORDER";
        /// <summary>
        /// EXTERNAL_COMMUNICATION.CSV has 11 columns. Its "TARGET SERVER NO" is the same text as
        /// the TARGET_SERVER key.
        /// </summary>
        internal const string EXTERNAL_COMMUNICATION__TARGET_SERVER_NO = "TARGET SERVER NO";
        internal const string EXTERNAL_COMMUNICATION__EXECUTION_COMMAND = "EXECUTION COMMAND";
        internal const string EXTERNAL_COMMUNICATION__WAIT_COMPLETION = "WAIT COMPLETION";
        internal const string EXTERNAL_COMMUNICATION__NOTIFY_RETURN_VALUE = "NOTIFY RETURN VALUE";
        internal const string EXTERNAL_COMMUNICATION__RETURN_VALUE = "RETURN VALUE";
        internal const string EXTERNAL_COMMUNICATION__JUDGE_RESULT = "JUDGE RESULT";
        internal const string EXTERNAL_COMMUNICATION__EXPECTED_VALUE = "EXPECTED VALUE";
        internal const string EXTERNAL_COMMUNICATION__MISMATCH_OPERATION = "MISMATCH OPERATION";
        internal const string EXTERNAL_COMMUNICATION__MISMATCH_NOTICE = "MISMATCH NOTICE";
        internal const string EXTERNAL_COMMUNICATION__MISMATCH_NOTICE_DST = "MISMATCH NOTICE DST";
        internal const string EXTERNAL_COMMUNICATION__MISMATCH_NOTICE_DATA = "MISMATCH NOTICE DATA";
        /// <summary>
        /// The CH1 and CH2 columns mirror each other, each with USE, IP ADDRESS and SUBNET MASK.
        /// The gateway and host name columns are shared by both.
        /// </summary>
        internal const string NETWORK__USE_CH1 = "USE CH1";
        internal const string NETWORK__CH1_IP_ADDRESS = "CH1 IP ADDRESS";
        internal const string NETWORK__CH1_SUBNET_MASK = "CH1 SUBNET MASK";
        internal const string NETWORK__USE_CH2 = "USE CH2";
        internal const string NETWORK__CH2_IP_ADDRESS = "CH2 IP ADDRESS";
        internal const string NETWORK__CH2_SUBNET_MASK = "CH2 SUBNET MASK";
        internal const string NETWORK__GATEWAY_SETTING = "GATEWAY SETTING";
        internal const string NETWORK__DEFAULT_GATEWAY = "DEFAULT GATEWAY";
        internal const string NETWORK__HOST_NAME = "HOST NAME";
        /// <summary>
        /// DB_BUFFER.CSV has 12 columns. Four of them end in NOTICE DST: STATUS, NUM, FULL and USE
        /// RATE.
        /// </summary>
        internal const string DB_BUFFER__DB_BUFFER_NO = "DB BUFFER NO";
        internal const string DB_BUFFER__USE_DB_BUFFER = "USE DB BUFFER";
        internal const string DB_BUFFER__DB_BUFFER_NAME = "DB BUFFER NAME";
        internal const string DB_BUFFER__DB_BUFFER_SIZE = "DB BUFFER SIZE";
        internal const string DB_BUFFER__RESEND_AUTO = "RESEND AUTO";
        internal const string DB_BUFFER__OPERATION_RECOVERY = "OPERATION RECOVERY";
        internal const string DB_BUFFER__RESEND_REQUEST = "RESEND REQUEST";
        internal const string DB_BUFFER__CLEAR_REQUEST = "CLEAR REQUEST";
        internal const string DB_BUFFER__STATUS_NOTICE_DST = "STATUS NOTICE DST";
        internal const string DB_BUFFER__NUM_NOTICE_DST = "NUM NOTICE DST";
        internal const string DB_BUFFER__FULL_NOTICE_DST = "FULL NOTICE DST";
        internal const string DB_BUFFER__USE_RATE_NOTICE_DST = "USE RATE NOTICE DST";
        /// <summary>
        /// SECURITY.CSV is the only table with a single column.
        /// </summary>
        internal const string SECURITY__USE_USER_AUTH = "USE USER AUTH";
        /// <summary>
        /// USER.CSV uses "USER NAME" and "PASSWORD", the same texts as the matching TARGET_SERVER
        /// columns.
        /// </summary>
        internal const string USER__ACCOUNT_NO = "ACCOUNT NO";
        internal const string USER__USER_NAME = "USER NAME";
        internal const string USER__PASSWORD = "PASSWORD";
        /// <summary>
        /// DOT_MATRIX_LED.CSV has three columns.
        /// </summary>
        internal const string DOT_MATRIX_LED__DEFAULT_MODE = "DEFAULT MODE";
        internal const string DOT_MATRIX_LED__SWITCH_FORCIBLY = "SWITCH FORCIBLY";
        internal const string DOT_MATRIX_LED__HIGHLIGHT_DISPLAY = "HIGHLIGHT DISPLAY";

        /// <summary>
        /// The constructor does nothing, because every member is a constant that needs no instance.
        /// </summary>
        public CNAME()
        {
        }
    }
}
