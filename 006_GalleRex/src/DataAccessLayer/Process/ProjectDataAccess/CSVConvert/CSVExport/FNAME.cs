/*
 * Holds the file name of each CSV inside a project file. Every value is the constant's own name
 * followed by ".CSV". Each name here matches a prefix of the CNAME column constants, which pairs
 * every file with its columns.
 */
namespace DataAccessLayer.Process.ProjectDataAccess.CSVConvert.CSVExport
{
    internal class FNAME
    {
        // プロジェクトファイル中のCSVファイル名
        internal const string PROJECT = "PROJECT.CSV";
        internal const string TARGET_DEVICE = "TARGET_DEVICE.CSV";
        internal const string DEVICE_TAG = "DEVICE_TAG.CSV";
        internal const string DEVICE_TAG_COMPONENT = "DEVICE_TAG_COMPONENT.CSV";
        internal const string LOCAL_VARIABLE = "LOCAL_VARIABLE.CSV";
        internal const string GLOBAL_VARIABLE = "GLOBAL_VARIABLE.CSV";
        internal const string TARGET_SERVER = "TARGET_SERVER.CSV";
        internal const string ACCESS_TABLE = "ACCESS_TABLE.CSV";
        internal const string ACCESS_FIELD = "ACCESS_FIELD.CSV";
        internal const string JOB = "JOB.CSV";
        internal const string JOB_NOTICE = "JOB_NOTICE.CSV";
        internal const string TRIGGER_CONDITION = "TRIGGER_CONDITION.CSV";
        internal const string OPERATION = "OPERATION.CSV";
        internal const string DB_COMMUNICATION = "DB_COMMUNICATION.CSV";
        internal const string DB_ASSIGNMENT = "DB_ASSIGNMENT.CSV";
        internal const string DB_NARROWING_DOWN = "DB_NARROWING_DOWN.CSV";
        internal const string DB_SORTING_ORDER = "DB_SORTING_ORDER.CSV";
        internal const string EXTERNAL_COMMUNICATION = "EXTERNAL_COMMUNICATION.CSV";
        internal const string NETWORK = "NETWORK.CSV";
        internal const string DB_BUFFER = "DB_BUFFER.CSV";
        internal const string SECURITY = "SECURITY.CSV";
        internal const string USER = "USER.CSV";
        internal const string DOT_MATRIX_LED = "DOT_MATRIX_LED.CSV";

        /// <summary>
        /// The constructor does nothing, because only constants are declared.
        /// </summary>
        public FNAME()
        {
        }
    }
}
