/*
 * Lists the error codes that the unit management client reports, grouped by hundreds into general,
 * communication, connection, host file and unit file errors. The data access layer names that
 * follow are aliases that share those values, while the names from 1000 on have values of their
 * own. Because an alias and its code are the same value, Enum.ToString may return either name, and
 * an equality test cannot tell them apart.
 */
namespace GalleRex.MESInterfaceUnit
{
    /// <summary>
    /// Error codes of UnitManageClientException. Codes 100 to 199 are communication errors, which
    /// each operation reports with its own message.
    /// </summary>
    public enum UnitManageClientError
    {
        /// <summary>
        /// General failures lie below 100, outside every category range.
        /// </summary>
        GENERAL_ERROR = 1,
        UNKNOWN_ERROR = 2,

        // 通信エラー
        TIMEOUT = 100,
        IO_ERROR = 101,
        DISCONNECTED = 102,
        ABORTED_BY_PEER = 103,
        INVALID_REQUEST = 104,
        INVALID_RESPONSE = 105,

        // 接続エラー
        CONNECT_REFUSED = 200,
        /// <summary>
        /// Codes in the 200s come from setting up a connection, codes in the 300s from files on the
        /// host, and codes in the 400s from files on the unit.
        /// </summary>
        INVALID_USER = 201,
        INVALID_PASSWORD = 202,
        CONNECT_OVER = 203,
        CONNECT_ALREADY = 204,
        CONNECT_UNIT_ERROR = 205,
        UNIT_NOT_FOUND = 206,
        MANY_UNIT_FOUND = 207,

        // ホスト(パソコン)側ファイルエラー
        HOST_FILE_NOT_FOUND = 300,
        HOST_PATH_TOO_LONG = 301,
        HOST_BAD_PATHNAME = 302,
        HOST_FILE_IO_ERROR = 303,
        HOST_FILE_ACCESS_DENIED = 304,
        HOST_READONLY_FILE = 305,
        HOST_DISK_FULL = 306,
        NOT_ALLOC_MEMORY = 307,

        // ユニット側ファイルエラー
        UNIT_NO_MEMORY = 400,
        UNIT_FILE_IO_ERROR = 401,
        UNIT_FILE_NOT_OPENED = 402,
        UNIT_PATH_TOO_LONG = 403,
        UNIT_BAD_PATHNAME = 404,
        UNIT_FILE_NOT_FOUND = 405,
        UNIT_FILE_ACCESS_DENIED = 406,
        UNIT_IS_NOT_FILE = 407,
        UNIT_IS_NOT_DIR = 408,
        UNIT_READONLY_FILE = 409,
        UNIT_DISK_FULL = 410,
        UNIT_DISK_DISABLE = 411,
        UNIT_FILE_EXIST = 412,
        UNIT_DIR_EXIST = 413,

        // Names the data access layer sorts errors by. Those that describe one of the codes above
        // are that code; each switch or table there uses distinct codes.
        AccessFailedSendRouting = IO_ERROR,
        AccessFailedReceiveRouting = DISCONNECTED,
        AccessFailedConnectRouting = CONNECT_REFUSED,
        AccessFailedTimeout = TIMEOUT,
        AccessFailedLinking = CONNECT_OVER,
        AccessFailedPeer = ABORTED_BY_PEER,
        AccessFailedToolApp = INVALID_REQUEST,
        AccessFailedUnkownData = INVALID_RESPONSE,
        AccessFailedApplication = CONNECT_UNIT_ERROR,
        /// <summary>
        /// These two names equal INVALID_USER and INVALID_PASSWORD, so any test for either login
        /// failure also matches them.
        /// </summary>
        AccessFailedUnitParam = INVALID_USER,
        AccessFailedUnit = INVALID_PASSWORD,
        AccessFailedMemory = NOT_ALLOC_MEMORY,
        AccessFailedLocal = HOST_FILE_IO_ERROR,
        AccessTransferFileNone = UNIT_FILE_NOT_FOUND,
        AccessTransferFlashFileExistDeny = UNIT_FILE_EXIST,
        AccessTransferDiskFull = UNIT_DISK_FULL,
        AccessTransferFlashFileOverwriteDeny = UNIT_READONLY_FILE,
        UNITERROR_INVALID_PARAMETTER = INVALID_REQUEST,
        UNITERROR_INVALID_ANSWER = INVALID_RESPONSE,
        UNITERROR_UNIT_NOT_CONNECT = CONNECT_REFUSED,
        UNITERROR_CONNECTED_BUT_AFTER = CONNECT_ALREADY,
        /// <summary>
        /// UNITERROR_SOCKET_SEND_FAIL, UNITERROR_SEND_FAIL and AccessFailedSendRouting all equal
        /// IO_ERROR and cannot be told apart at run time.
        /// </summary>
        UNITERROR_SOCKET_SEND_FAIL = IO_ERROR,
        UNITERROR_SEND_FAIL = IO_ERROR,
        UNITERROR_SOCKET_RECEIVE_FAIL = DISCONNECTED,
        UNITERROR_SOCKET_SENDTIMEOUT = TIMEOUT,
        UNITERROR_NO_SD = UNIT_DISK_DISABLE,

        // Names of the data access layer for failures that this client does not raise.
        AccessFailedCommon = 1000,
        /// <summary>
        /// Values from 1000 on lie above every category range, so none of them equals a code in the
        /// groups above. No name has the value 1009.
        /// </summary>
        AccessTransferCreateFailedInputFileDir = 1001,
        AccessTransferCreateFailedInputFile = 1002,
        AccessTransferOutputFileNotSettings = 1003,
        AccessTransferCreateFailedOutputFile = 1004,
        AccessTransferReadFailedOutputFile = 1005,
        AccessTransferWriteFailedOutputFile = 1006,
        AccessTransferMemoryFailedOutputFile = 1007,
        AccessTransferOutputFileLimitOver = 1008,
        UNITERROR_OPEN = 1010,
        UNITERROR_OIDTABLE_UNDEFINED = 1011,
        UNITERROR_NODEID_ANALYSIS_FAIL = 1012,
        UNITERROR_UNIT_NOT_DECIDE_FINISH = 1013,
        UNITERROR_SOCKET_SELECT_FAIL = 1014,
        UNITERROR_SOCKET_IOCTL_FAIL = 1015,
        UNITERROR_NOT_IP_ADDRESS = 1016,
        UNITERROR_CAN_NOT_RESET = 1017,
        UNITERROR_NOT_ENOUGH_FILESIZE = 1018,
        UNITERROR_PROJECT_IS_WRONG = 1019,
        UNITERROR_PROGRESS_ERROR = 1020,
        UNITERROR_ROWSIZE_LARGE = 1021,
        UNITERROR_BAD_FORMAT_LIST = 1022,
        UNITERROR_ANALYZE_DISPLAYINFO = 1023,
        NG_MESSAGE_SEND_BUSY = 1024,
        WARN_PROJECT_VERIFICATION_FAIL = 1025,
        MES_GETFILE_FAILED_HISTORY_CREATING = 1026,
        /// <summary>
        /// A new name needs a value not yet used; otherwise it silently becomes an alias of an
        /// existing code.
        /// </summary>
        UNIT_HISTORY_ACQUISITION_ERROR = 1027,
    }
}
